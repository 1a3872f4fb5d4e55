/*
 * Builds the main form and checks that its constructor has already read the configuration. It then
 * shows the form and checks the narrow button strip, sized from a 1920×1080 layout scaled to the
 * primary screen, with both panel groups hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SpikeSorting.Tests
{
    public class ArranqueTests
    {
        [Fact]
        public void Abre_con_la_configuracion_y_se_muestra_como_tira_de_botones()
        {
            using (var form = new FrmSpikeSorting())
            {
                Assert.Equal(20000, VariablesGlobales.fs);
                Assert.Equal(30, VariablesGlobales.reff);
                Assert.Equal("both", VariablesGlobales.deteccion);

                form.Show();
                Application.DoEvents();

                // On a 1280×720 screen both ratios are 2/3, so the expected size is 122×377, since
                // Convert.ToInt16 rounds 376.67 up.
                double rAncho = Screen.PrimaryScreen.Bounds.Width / 1920.0;
                double rAlto = Screen.PrimaryScreen.Bounds.Height / 1080.0;
                Assert.Equal(new Size(Convert.ToInt16(183 * rAncho), Convert.ToInt16(565 * rAlto)), form.Size);
                Assert.Equal(Convert.ToInt16(139 * rAncho), Ui.Campo<Panel>(form, "pnl_SpikeSorting").Width);
                Assert.False(Ui.Campo<Panel>(form, "pnl_grp1").Visible);
                Assert.False(Ui.Campo<Panel>(form, "pnl_grp2").Visible);
            }
        }
    }
}
