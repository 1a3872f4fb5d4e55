using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1;

namespace SpikeSorting.Tests
{
    /// <summary>
    /// Drives the main form through its jobs as a user does: the buttons, the dialogs they open
    /// and the background workers they start.
    /// </summary>
    static class Flujo
    {
        /// <summary>
        /// Opens the main form as the program starts it, with the exit and reset flags of an
        /// earlier test cleared.
        /// </summary>
        public static FrmSpikeSorting Abrir()
        {
            var form = new FrmSpikeSorting();
            VariablesGlobales.boton_salir_activado = false;
            VariablesGlobales.boton_reset_activado = false;
            form.Show();
            return form;
        }

        /// <summary>
        /// Load data: keeps the sample rate, picks the file in the dialog and waits for the load.
        /// </summary>
        public static void Cargar(FrmSpikeSorting form, string archivo, params string[] despues)
        {
            using (Ui.Responder(new[] { "No", "file:" + archivo }.Concat(despues).ToArray()))
            {
                Ui.Pulsar(Ui.Campo<Button>(form, "btn_CargarDatos"));
                Esperar(form, "BckGWorkerCDatos");
            }
        }

        public static void Detectar(FrmSpikeSorting form)
        {
            Ui.Pulsar(Ui.Campo<Button>(form, "btn_Selec_Spikes"));
            Esperar(form, "BckGWorkerDSpikes");
        }

        public static void Agrupar(FrmSpikeSorting form)
        {
            Ui.Pulsar(Ui.Campo<Button>(form, "btn_ClusteringGenetico"));
            Esperar(form, "BckGWorkerAGenetico");
        }

        /// <summary>
        /// Pumps the message loop until the worker is done; its completion handler has then run.
        /// </summary>
        public static void Esperar(FrmSpikeSorting form, string worker)
        {
            var bw = Ui.Campo<BackgroundWorker>(form, worker);
            Ui.Esperar(() => !bw.IsBusy);
        }
    }
}
