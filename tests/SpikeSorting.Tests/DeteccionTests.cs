using System;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

namespace SpikeSorting.Tests
{
    public class DeteccionTests
    {
        static readonly Senal senal = new Senal(6000, 24);

        /// <summary>
        /// Shape 0 peaks upwards, shape 1 downwards, and shape 2 has a small upward lobe before its
        /// downward peak: pos finds shapes 0 and 2, neg shapes 1 and 2, both all three.
        /// </summary>
        [Theory]
        [InlineData("pos", new[] { 0, 2 })]
        [InlineData("neg", new[] { 1, 2 })]
        [InlineData("both", new[] { 0, 1, 2 })]
        public void Detecta_los_spikes_plantados_en_el_sentido_elegido(string deteccion, int[] formas)
        {
            using (var form = Flujo.Abrir())
            {
                VariablesGlobales.lineas_encabezado = 2;
                VariablesGlobales.deteccion = deteccion;
                VariablesGlobales.stdmin = 6;
                Flujo.Cargar(form, senal.Escribir());
                Flujo.Detectar(form);

                int[] esperados = Enumerable.Range(0, senal.Picos.Count).Where(i => formas.Contains(senal.Formas[i])).Select(i => senal.Picos[i]).ToArray();
                uint[] index = VariablesGlobales.index;
                Assert.Equal(esperados.Length, index.Length);
                for (int i = 0; i < index.Length; i++)
                    Assert.InRange((int)index[i], esperados[i] - 4, esperados[i] + 1);
                if (deteccion == "both")
                    Assert.Equal(senal.Picos, index.Select(i => (int)i));

                // Each spike row is the window around its own index: the sample at the peak
                // (column w_pre - 1) has the sign of the shape planted there.
                Assert.Equal(index.Length, VariablesGlobales.spikes.GetLength(0));
                Assert.Equal((int)(VariablesGlobales.w_pre + VariablesGlobales.w_post), VariablesGlobales.spikes.GetLength(1));
                for (int i = 0; i < index.Length; i++)
                {
                    double pico = VariablesGlobales.spikes[i, VariablesGlobales.w_pre - 1];
                    Assert.Equal(Math.Sign(senal.Valores[index[i]]), Math.Sign(pico));
                }
                Assert.Equal(index.Length.ToString(), Ui.Campo<Label>(form, "lbl_NSpikes").Text);
                Assert.Equal(index.Length, VariablesGlobales.inspk.GetLength(0));
                Assert.Equal((int)VariablesGlobales.entradas, VariablesGlobales.inspk.GetLength(1));
                Assert.True(Ui.Campo<Button>(form, "btn_ClusteringGenetico").Enabled);
                Assert.False(Ui.Campo<Button>(form, "btn_Selec_Spikes").Enabled);
            }
        }

        [Fact]
        public void Con_menos_de_15_spikes_el_clustering_queda_apagado()
        {
            using (var form = Flujo.Abrir())
            {
                VariablesGlobales.lineas_encabezado = 2;
                VariablesGlobales.stdmin = 6;
                Flujo.Cargar(form, new Senal(3000, 10).Escribir());
                using (Ui.Responder("OK"))
                    Flujo.Detectar(form);

                Assert.Equal(10, VariablesGlobales.spikes.GetLength(0));
                Assert.False(Ui.Campo<Button>(form, "btn_ClusteringGenetico").Enabled);
                Assert.False(Ui.Campo<Button>(form, "btn_Selec_Spikes").Enabled);
            }
        }

        /// <summary>
        /// After Stop detection the button starts a new detection, and that one starts clean: the
        /// index that an earlier run left longer (set here before the first click) must not
        /// survive into the new result.
        /// </summary>
        [Fact]
        public void Tras_parar_la_deteccion_una_nueva_empieza_limpia()
        {
            var corta = new Senal(4000, 20);
            using (var form = Flujo.Abrir())
            {
                VariablesGlobales.lineas_encabezado = 2;
                VariablesGlobales.stdmin = 6;
                Flujo.Cargar(form, corta.Escribir());
                VariablesGlobales.index = new uint[200];
                VariablesGlobales.indexTemp = new uint[200];
                var boton = Ui.Campo<Button>(form, "btn_Selec_Spikes");

                Ui.Pulsar(boton);
                using (Ui.Responder("Yes"))
                    Ui.Pulsar(boton);
                Flujo.Esperar(form, "BckGWorkerDSpikes");
                Assert.Equal("Detection cancelled", Ui.Campo<Label>(form, "lbl_estado").Text);
                Assert.Equal("Detect spikes", boton.Text);

                Flujo.Detectar(form);
                Assert.Equal(corta.Picos, VariablesGlobales.index.Select(i => (int)i));
                Assert.Equal(VariablesGlobales.index.Length, VariablesGlobales.spikes.GetLength(0));
                Assert.True(Ui.Campo<Button>(form, "btn_ClusteringGenetico").Enabled);
            }
        }
    }
}
