/*
 * Checks that the signal chart's checkboxes add and remove the threshold series, the axis grids
 * and the legend. The test opens the form through Flujo, loads a 4000-sample file with 20 spikes,
 * runs detection, then toggles each checkbox and reads the chart back. The threshold checkboxes
 * are asserted visible only once detection has finished.
 */
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WindowsFormsApplication1;
using Xunit;

namespace SpikeSorting.Tests
{
    public class GraficoTests
    {
        [Fact]
        public void Las_casillas_agregan_y_quitan_umbrales_grilla_y_leyenda()
        {
            using (var form = Flujo.Abrir())
            {
                // lineas_encabezado matches the two "header" lines that Senal.Escribir writes by
                // default; both globals are set before the load starts.
                VariablesGlobales.lineas_encabezado = 2;
                VariablesGlobales.stdmin = 6;
                Flujo.Cargar(form, new Senal(4000, 20).Escribir());
                Flujo.Detectar(form);
                Chart grafico = Ui.Campo<Chart>(form, "chrt_Senial");
                CheckBox umbral = Ui.Campo<CheckBox>(form, "chkB_Umbral");
                CheckBox umbralMax = Ui.Campo<CheckBox>(form, "chkB_UmbralMax");
                Assert.True(umbral.Visible && umbralMax.Visible);

                // Each threshold is drawn as a pair of series, the positive one at the global
                // value and the negative one at its negation; only the first point of each is
                // compared.
                umbral.Checked = true;
                Assert.Equal(VariablesGlobales.Umbral, grafico.Series["Min. Positive Threshold"].Points[0].YValues[0]);
                Assert.Equal(-VariablesGlobales.Umbral, grafico.Series["Min. Negative Threshold"].Points[0].YValues[0]);
                umbralMax.Checked = true;
                Assert.Equal(VariablesGlobales.UmbralMax, grafico.Series["Max. Positive Threshold"].Points[0].YValues[0]);
                Assert.Equal(-VariablesGlobales.UmbralMax, grafico.Series["Max. Negative Threshold"].Points[0].YValues[0]);
                umbral.Checked = false;
                umbralMax.Checked = false;
                // With both boxes cleared, all four threshold series must be gone, leaving only
                // the data and spike-position series in this order.
                Assert.Equal(new[] { "Data", "Position of Spikes" }, grafico.Series.Select(s => s.Name));

                // One checkbox switches the major grid on both axes of the first chart area
                // together.
                Ui.Campo<CheckBox>(form, "chkB_Grilla_Datos").Checked = true;
                Assert.True(grafico.ChartAreas[0].AxisX.MajorGrid.Enabled && grafico.ChartAreas[0].AxisY.MajorGrid.Enabled);
                Ui.Campo<CheckBox>(form, "chkB_Grilla_Datos").Checked = false;
                Assert.False(grafico.ChartAreas[0].AxisX.MajorGrid.Enabled || grafico.ChartAreas[0].AxisY.MajorGrid.Enabled);

                // The legend box drives the Enabled flag of the first legend both ways.
                Ui.Campo<CheckBox>(form, "chkB_Leyenda_Datos").Checked = false;
                Assert.False(grafico.Legends[0].Enabled);
                Ui.Campo<CheckBox>(form, "chkB_Leyenda_Datos").Checked = true;
                Assert.True(grafico.Legends[0].Enabled);
            }
        }
    }
}
