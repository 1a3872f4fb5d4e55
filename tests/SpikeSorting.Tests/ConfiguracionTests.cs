/*
 * Opens the configuration window from the main form's menu and checks validation, saving and the
 * defaults button. Saving rewrites the program's own configuration file, so the tests keep its
 * text and check or restore it afterwards. A fresh AppDomain then reads the saved file back, the
 * way a restart would.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NameSpcSpikeSorting;
using WindowsFormsApplication1;
using Xunit;

namespace SpikeSorting.Tests
{
    public class ConfiguracionTests
    {
        /// <summary>
        /// The current domain's configuration file, the one the form loads and Save rewrites.
        /// </summary>
        static readonly string archivo = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;

        static frm_Configuracion AbrirConfiguracion(FrmSpikeSorting form)
        {
            Ui.Campo<ToolStripMenuItem>(form, "configuraciónToolStripMenuItem").PerformClick();
            // Single also fails the test when the menu opened no window or more than one.
            return Application.OpenForms.OfType<frm_Configuracion>().Single();
        }

        [Fact]
        public void Los_valores_de_fabrica_pasan_y_un_campo_vacio_se_rechaza()
        {
            using (var form = Flujo.Abrir())
            using (var configuracion = AbrirConfiguracion(form))
            {
                // An empty message means every field passed; a blank Kmin must give a message
                // naming it and move the focus to that box.
                Assert.Equal("", configuracion.ValidarConfiguracion());

                TextBox kmin = Ui.Campo<TextBox>(configuracion, "txtKmin");
                kmin.Text = "";
                Assert.Contains("Kmin", configuracion.ValidarConfiguracion());
                Assert.Same(kmin, configuracion.ActiveControl);
            }
        }

        [Fact]
        public void Guardar_escribe_lo_que_la_proxima_carga_lee()
        {
            // Kept so the finally block restores the factory values even after a failed assertion;
            // ArranqueTests expects fs = 20000 and reff = 30.
            string original = File.ReadAllText(archivo);
            try
            {
                using (var form = Flujo.Abrir())
                {
                    var configuracion = AbrirConfiguracion(form);
                    Ui.Campo<TextBox>(configuracion, "txt_FS").Text = "24000";
                    using (Ui.Responder("No"))
                        Ui.Pulsar(Ui.Campo<Button>(configuracion, "btn_GuardarConfig"));
                    Assert.True(configuracion.IsDisposed);
                }

                // Statics belong to one domain, so this new one starts with empty
                // VariablesGlobales and reads the file exactly as saved.
                AppDomain reinicio = AppDomain.CreateDomain("reinicio", null, new AppDomainSetup
                {
                    ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                    ConfigurationFile = archivo,
                });
                try
                {
                    reinicio.DoCallBack(CargarParametros);
                    Assert.Equal(24000.0, reinicio.GetData("fs"));
                    // Only txt_FS changed, yet reff goes from 30 to 36, the same 1.2 ratio as
                    // 24000 to 20000.
                    Assert.Equal(36, reinicio.GetData("reff"));
                    Assert.Equal("both", reinicio.GetData("deteccion"));
                }
                finally
                {
                    AppDomain.Unload(reinicio);
                }
            }
            finally
            {
                File.WriteAllText(archivo, original);
            }
        }

        /// <summary>
        /// The restart that Save asks for: the parameters read afresh from the saved file.
        /// </summary>
        static void CargarParametros()
        {
            FrmSpikeSorting.CargarParametros();
            // These statics belong to the new domain, so the values reach the test only through
            // SetData and GetData.
            AppDomain.CurrentDomain.SetData("fs", VariablesGlobales.fs);
            AppDomain.CurrentDomain.SetData("reff", VariablesGlobales.reff);
            AppDomain.CurrentDomain.SetData("deteccion", VariablesGlobales.deteccion);
        }

        [Fact]
        public void Por_defecto_llena_los_campos_y_cancelar_cierra_sin_guardar()
        {
            string original = File.ReadAllText(archivo);
            using (var form = Flujo.Abrir())
            {
                var configuracion = AbrirConfiguracion(form);
                Ui.Campo<TextBox>(configuracion, "txt_FS").Text = "1";
                Ui.Campo<RadioButton>(configuracion, "rdB_Positivo").Checked = true;
                using (Ui.Responder("Yes"))
                    Ui.Pulsar(Ui.Campo<Button>(configuracion, "btn_PorDefecto"));
                // The defaults button puts factory values back over the edited fields: 20000 and
                // detection in both directions.
                Assert.Equal("20000", Ui.Campo<TextBox>(configuracion, "txt_FS").Text);
                Assert.True(Ui.Campo<RadioButton>(configuracion, "rdB_Ambos").Checked);

                Ui.Campo<TextBox>(configuracion, "txt_FS").Text = "1";
                Ui.Pulsar(Ui.Campo<Button>(configuracion, "btn_Cancelar"));
                Assert.True(configuracion.IsDisposed);
                // Cancel writes nothing, so the file still equals the text read before.
                Assert.Equal(original, File.ReadAllText(archivo));
            }
        }
    }
}
