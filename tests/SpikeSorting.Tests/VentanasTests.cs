/*
 * Checks two behaviours of the main form's windows: the About item opens only one About window
 * however often it is clicked, and closing the form asks for confirmation first.
 */
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

namespace SpikeSorting.Tests
{
    public class VentanasTests
    {
        [Fact]
        public void Acerca_de_abre_una_sola_ventana()
        {
            using (var form = Flujo.Abrir())
            {
                var item = Ui.Campo<ToolStripMenuItem>(form, "acercaDeToolStripMenuItem");
                item.PerformClick();
                // Clicked twice so that Single below fails if a second About window was opened.
                item.PerformClick();

                Form acercaDe = Application.OpenForms.Cast<Form>().Single(f => f.Name == "frm_AboutSpikeSorting");
                Assert.Equal("Spike Sorting", Ui.Campo<Label>(acercaDe, "lbl_Titulo").Text);
                Ui.Pulsar(Ui.Campo<Button>(acercaDe, "btn_Cerrar"));
                Assert.True(acercaDe.IsDisposed);
            }
        }

        [Fact]
        public void Cerrar_pregunta_primero_y_Salir_confirmado_cierra_sin_volver_a_preguntar()
        {
            using (var form = Flujo.Abrir())
            {
                // Answering No to the close prompt must leave the form shown.
                using (Ui.Responder("No"))
                {
                    form.Close();
                    Application.DoEvents();
                }
                Assert.True(form.Visible);

                // Yes answers the exit confirmation; the queued No would answer a second prompt
                // and keep the form open, so IsDisposed shows that no second prompt appeared.
                using (Ui.Responder("Yes", "No"))
                {
                    Ui.Pulsar(Ui.Campo<Button>(form, "btn_Salir"));
                    Application.DoEvents();
                }
                Assert.True(form.IsDisposed);
            }
        }
    }
}
