/*
 * Loads a generated file through the main form and checks the values kept, the count shown, the
 * plotted points and the buttons that loading switches. A file of ten values must be refused,
 * leaving the button on "&Load data" and detection off.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WindowsFormsApplication1;
using Xunit;

namespace SpikeSorting.Tests
{
    public class CargaTests
    {
        [Fact]
        public void Carga_los_valores_entre_encabezado_y_pie_y_los_grafica()
        {
            var senal = new Senal(500, 2);
            using (var form = Flujo.Abrir())
            {
                // Set after opening, since building the form reloads them from configuration.
                VariablesGlobales.lineas_encabezado = 2;
                VariablesGlobales.lineas_piedepagina = 2;
                Flujo.Cargar(form, senal.Escribir(2, "9999", "8888"));

                // The values, then the spare trailing slot at 0.
                Assert.Equal(senal.Valores.Concat(new[] { 0.0 }), VariablesGlobales.datos);
                // The label counts the 500 values read, one less than datos.Length, which holds
                // the spare slot.
                Assert.Equal("500", Ui.Campo<Label>(form, "lbl_NLineas").Text);
                Assert.True(Ui.Campo<Label>(form, "lbl_NLineas").Visible);
                // The chart plots all 501 entries, including the trailing 0.
                Assert.Equal(VariablesGlobales.datos.Length, Ui.Campo<Chart>(form, "chrt_Senial").Series["Data"].Points.Count);
                Assert.Equal("&Reset", Ui.Campo<Button>(form, "btn_CargarDatos").Text);
                Assert.True(Ui.Campo<Button>(form, "btn_Selec_Spikes").Enabled);
            }
        }

        [Fact]
        public void Un_archivo_con_menos_de_20_valores_se_rechaza()
        {
            string archivo = Path.GetTempFileName();
            File.WriteAllLines(archivo, Enumerable.Range(1, 10).Select(i => i.ToString()));
            using (var form = Flujo.Abrir())
            {
                Flujo.Cargar(form, archivo, "OK");

                Assert.Equal("&Load data", Ui.Campo<Button>(form, "btn_CargarDatos").Text);
                Assert.False(Ui.Campo<Button>(form, "btn_Selec_Spikes").Enabled);
            }
        }
    }
}
