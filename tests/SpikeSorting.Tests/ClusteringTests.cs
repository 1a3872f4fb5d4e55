/*
 * Runs loading, detection and genetic clustering through the main form on one shared signal of
 * 6000 values with 24 spikes of three shapes. It then checks that each shape lands in one cluster
 * and that the cluster charts, scroll bar and show-all box agree with conteospikesclas. It also
 * checks that test_ks counts its last gap and that export writes one line per spike.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WindowsFormsApplication1;
using Xunit;

namespace SpikeSorting.Tests
{
    /// <summary>
    /// Clustering and the jobs that follow it: browsing the clusters and export.
    /// </summary>
    public class ClusteringTests
    {
        static readonly Senal senal = new Senal(6000, 24);

        /// <summary>
        /// Settings go in after Flujo.Abrir because building the form reloads them from
        /// configuration; every test here then runs with the same seed and iteration count.
        /// </summary>
        static FrmSpikeSorting Agrupar(int max_spikes_agraficar = 400)
        {
            var form = Flujo.Abrir();
            VariablesGlobales.max_spikes_agraficar = max_spikes_agraficar;
            VariablesGlobales.lineas_encabezado = 2;
            VariablesGlobales.stdmin = 6;
            VariablesGlobales.iteraciones = 20;
            VariablesGlobales.semilla_random = 5;
            Flujo.Cargar(form, senal.Escribir());
            Flujo.Detectar(form);
            Flujo.Agrupar(form);
            return form;
        }

        /// <summary>
        /// Column 0 of spikesclasificados is the label a spike got, the same value conteospikesclas
        /// lists in its column 0.
        /// </summary>
        static double Etiqueta(int spike)
        {
            return VariablesGlobales.spikesclasificados[spike, 0];
        }

        [Fact]
        public void Cada_forma_queda_en_un_cluster_con_su_grafico()
        {
            using (var form = Agrupar())
            {
                for (int forma = 0; forma < 3; forma++)
                {
                    var spikes = Enumerable.Range(0, senal.Picos.Count).Where(i => senal.Formas[i] == forma);
                    // Each shape must give one label only; the test does not require the three
                    // shapes' labels to differ.
                    Assert.Single(spikes.Select(Etiqueta).Distinct());
                }

                int k = VariablesGlobales.conteospikesclas.GetLength(0);
                // solucion[1] holds the same cluster count k, as a double.
                Assert.Equal(VariablesGlobales.solucion[1], k);
                for (int c = 0; c < 3; c++)
                {
                    Chart grafico = Ui.Campo<Chart>(form, "chrt_kN" + (c + 1));
                    Assert.Equal(c < k, grafico.Visible);
                    if (c < k)
                    {
                        int etiqueta = VariablesGlobales.conteospikesclas[c, 0], cantidad = VariablesGlobales.conteospikesclas[c, 1];
                        Assert.Equal("K " + etiqueta + ", n = " + cantidad, grafico.Titles[0].Text);
                        Assert.Equal(Enumerable.Range(0, senal.Picos.Count).Count(i => Etiqueta(i) == etiqueta), cantidad);
                        Assert.Equal(cantidad, grafico.Series.Count);
                    }
                }
                Assert.True(Ui.Campo<Button>(form, "btm_Exportar").Enabled);
                Assert.Equal("&Re-execute Clustering", Ui.Campo<Button>(form, "btn_ClusteringGenetico").Text);
            }
        }

        [Fact]
        public void La_barra_muestra_un_spike_y_ver_todos_los_vuelve_a_mostrar()
        {
            using (var form = Agrupar(max_spikes_agraficar: 3))
            {
                Chart grafico = Ui.Campo<Chart>(form, "chrt_kN1");
                HScrollBar barra = Ui.Campo<HScrollBar>(form, "hScrollBar1");
                CheckBox todos = Ui.Campo<CheckBox>(form, "chkB_VerTotalSpikesConfig1");
                // With the cap at 3 the chart draws three series though the cluster holds more
                // rows, and the bar's Maximum is 2.
                Assert.True(VariablesGlobales.spikeskN1.GetLength(0) > 3);
                Assert.Equal(3, grafico.Series.Count);
                Assert.Equal(2, barra.Maximum);

                // Setting Value from code raises no Scroll event, so one is raised explicitly; the
                // form's handler must then enable series 2 alone and clear the show-all box.
                barra.Value = 2;
                Ui.Disparar(barra, "Scroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 2));
                Assert.False(todos.Checked);
                Assert.Equal(new[] { 2 }, Enumerable.Range(0, grafico.Series.Count).Where(i => grafico.Series[i].Enabled));

                todos.Checked = true;
                Assert.All(grafico.Series, s => Assert.True(s.Enabled));
            }
        }

        [Fact]
        public void El_test_ks_cuenta_el_ultimo_termino()
        {
            // Mean 25.667 and sample deviation 13.880 put 39 at z = 0.9606, and the largest gap is
            // the last one: 1 - Φ(0.9606) = 0.16838. Without it the statistic is 0.14960.
            using (var form = new FrmSpikeSorting())
                Assert.Equal(0.16838, form.test_ks(new double[] { 2, 19, 25, 31, 38, 39 }), 5);
        }

        [Fact]
        public void Exporta_indice_tiempo_en_ms_y_cluster_de_cada_spike()
        {
            using (var form = Agrupar())
            {
                // A Guid name keeps this file apart from other runs.
                string archivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
                using (Ui.Responder("Yes", "file:" + archivo, "OK"))
                    Ui.Pulsar(Ui.Campo<Button>(form, "btm_Exportar"));

                string[] lineas = File.ReadAllLines(archivo);
                // Each line holds the sample index, the time at 20 samples per ms from fs = 20000
                // (sample 1000 gives 50) and the label; 24 spikes make 25 lines with the header.
                Assert.Equal("N°;Time(ms);Cluster", lineas[0]);
                Assert.Equal(senal.Picos.Count + 1, lineas.Length);
                for (int i = 0; i < senal.Picos.Count; i++)
                {
                    string[] campos = lineas[i + 1].Split(';');
                    Assert.Equal(senal.Picos[i].ToString(), campos[0]);
                    Assert.Equal(senal.Picos[i] / 20.0, double.Parse(campos[1]), 6);
                    Assert.Equal(Etiqueta(i).ToString(), campos[2]);
                }
            }
        }
    }
}
