/*
 * Runs the advanced settings dialog for the spike-sorting program, covering data loading, spike
 * detection, genetic algorithm and wavelet parameters. On construction it fills every text box and
 * radio button from the static values in VariablesGlobales, and the Default button can overwrite
 * them with fixed values without saving anything. Save first runs ValidarConfiguracion, which
 * stops at the first field it rejects. Only when that returns an empty message does
 * GuardarConfiguracion hand each field's text, under a key name, to
 * FrmSpikeSorting.ModificarParametro. After a successful save the user is asked whether to
 * restart, and the shared flag VariablesGlobales.boton_reset_activado records that choice.
 */
using System;
using System.Windows.Forms;
using WindowsFormsApplication1;

namespace NameSpcSpikeSorting
{
    /// <summary>
    /// Fixed-size dialog whose title bar has no close, minimize or maximize buttons, because
    /// InitializeComponent turns them off. Enter is mapped to Save through AcceptButton and Escape
    /// to Cancel through CancelButton.
    /// </summary>
    public class frm_Configuracion : Form
    {
        private System.Windows.Forms.GroupBox grpBox_General;
        private System.Windows.Forms.GroupBox grpBox_DeteccionSpikes;
        private System.Windows.Forms.GroupBox grpBox_CaracterizacionWavelets;
        private System.Windows.Forms.GroupBox grpBox_AlgoritmoGenetico;
        private System.Windows.Forms.GroupBox grpBox_CargaDeDatos;
        private System.Windows.Forms.Button btn_Cancelar;
        private System.Windows.Forms.Button btn_GuardarConfig;
        private System.Windows.Forms.Label lbl_LineasEncabezado;
        private System.Windows.Forms.TextBox txt_LineasEncabezado;
        private System.Windows.Forms.Label lbl_CantidadLineas;
        private System.Windows.Forms.TextBox txt_CantidadLineas;
        private System.Windows.Forms.Label lbl_LineasPieDePagina;
        private System.Windows.Forms.TextBox txt_LineasPieDePagina;
        private System.Windows.Forms.TextBox txtIteraciones;
        private System.Windows.Forms.TextBox txtCromosomas;
        private System.Windows.Forms.Label lbl_Iteraciones;
        private System.Windows.Forms.Label lbl_Cromosomas;
        private System.Windows.Forms.Label lbl_TasaMutacion;
        private System.Windows.Forms.Label lbl_TasaCrossover;
        private System.Windows.Forms.TextBox txtTasaMutacion;
        private System.Windows.Forms.TextBox txtTasaCruza;
        private System.Windows.Forms.Label lbl_Kmax;
        private System.Windows.Forms.Label lbl_Kmin;
        private System.Windows.Forms.TextBox txtKmax;
        private System.Windows.Forms.TextBox txtKmin;
        private System.Windows.Forms.TextBox txtEscalas;
        private System.Windows.Forms.Label lbl_Escalas;
        private System.Windows.Forms.RadioButton rdB_Ambos;
        private System.Windows.Forms.RadioButton rdB_Negativo;
        private System.Windows.Forms.RadioButton rdB_Positivo;
        private System.Windows.Forms.Label lbl_TipoDeUmbral;
        private System.Windows.Forms.Label lbl_FS;
        private System.Windows.Forms.TextBox txt_FS;
        private System.Windows.Forms.TextBox txtSemillaRandom;
        private System.Windows.Forms.TextBox txtEntradasGenes;
        private System.Windows.Forms.Label lbl_EntradasGenes;
        private System.Windows.Forms.TextBox txtPuntosPostEvento;
        private System.Windows.Forms.Label lbl_PuntosPostEvento;
        private System.Windows.Forms.Label lbl_UmbralDetMax;
        private System.Windows.Forms.Label lbl_PeriodoRefMin;
        private System.Windows.Forms.TextBox txtUmbralDetMax;
        private System.Windows.Forms.TextBox txtPeriodoRefMin;
        private System.Windows.Forms.TextBox txtPuntosPreEvento;
        private System.Windows.Forms.TextBox txtUmbralDetMin;
        private System.Windows.Forms.Label lbl_PuntosPreEvemto;
        private System.Windows.Forms.Label lbl_UmbralDetMin;
        private System.Windows.Forms.Label lbl_SemillaRandom;
        private System.Windows.Forms.TextBox txtMax_Spikes_AGraficar;
        private System.Windows.Forms.Label lbl_Max_Spikes_AGraficar;
        private System.Windows.Forms.Label lbl_UnidadAmplitud;
        private System.Windows.Forms.TextBox txt_UnidadAmplitud;
        private System.Windows.Forms.Button btn_PorDefecto;
        private System.Windows.Forms.TextBox txtDistanciaEntreClusters;
        private System.Windows.Forms.Label lbl_Distancia_Entre_Clusters;
        /// <summary>
        /// Designer container. It stays null unless components are added to it, which is why
        /// Dispose checks it before disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before CargarConfiguracion, because CargarConfiguracion
        /// writes into the controls it creates. Focus starts on Cancel, so an Enter pressed right
        /// after opening activates the focused Cancel button rather than Save.
        /// </summary>
        public frm_Configuracion()
        {
            this.InitializeComponent();
            this.ActiveControl = this.btn_Cancelar;

            this.CargarConfiguracion();
        }

        /// <summary>
        /// Validates the form, saves it, and then either restarts the application or closes the
        /// dialog.
        /// </summary>
        private void btn_GuardarConfig_Click(object sender, EventArgs e)   // Guarda la configuracion de los textbox y radio buttons en el archivo de configuracion
        {
            String mensaje_error = "";
            bool res = false;

            mensaje_error = ValidarConfiguracion();

            // ValidarConfiguracion returns an empty string when every check passes, so any other
            // text is an error message. It has already moved focus to the field at fault, so the
            // user lands on it after closing the message box.
            if (mensaje_error.Trim() != "")
            {
                MessageBox.Show(mensaje_error, "Attention",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);
            }

            else
            {
                // Reached only with a fully validated form. A false result means
                // GuardarConfiguracion caught an exception from one of its ModificarParametro
                // calls.
                res = GuardarConfiguracion();

                if (res == true)
                {
                    // The flag is cleared first and set to true only when the user picks Yes.
                    // Otherwise a value left over from an earlier save could stay set.
                    VariablesGlobales.boton_reset_activado = false;
                    DialogResult respuesta = DialogResult.None;

                    respuesta = MessageBox.Show("The configuration has been saved successfully. It is necessary to restart the application for the changes to take effect. Do you want to restart it now?", "Attention",
                                          MessageBoxButtons.YesNo,
                                          MessageBoxIcon.Exclamation,
                                          MessageBoxDefaultButton.Button1);

                    if (respuesta == DialogResult.Yes)
                    {
                        // The flag is set before the new process is launched, so it already holds
                        // true while Application.Exit shuts this instance down.
                        VariablesGlobales.boton_reset_activado = true;
                        // Starts a second copy of the same executable and then asks this one to
                        // exit, so the two instances briefly overlap. Choosing No leaves the saved
                        // values unused until the next start, as the prompt above tells the user.
                        System.Diagnostics.Process.Start(Application.ExecutablePath);
                        Application.Exit();
                    }
                    else
                    {
                        this.Close();
                    }
                }
                else
                {
                    // Shown when GuardarConfiguracion returns false. Any ModificarParametro calls
                    // that ran before the failing one are not rolled back here.
                    MessageBox.Show("The configuration could not be saved correctly. Verify that the App.config.xml file exists and is not in use by another application", "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand,
                                    MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Checks the fields in a fixed order and returns the message for the first failure, or an
        /// empty string if all pass. Each failing branch also makes the offending box the
        /// ActiveControl. For most integer fields the order is: EsNumero, then EsEntero, then a
        /// lower bound using Convert.ToInt32, then the blank test. Because the chain is else-if, a
        /// later conversion only ever sees text that an earlier check accepted.
        /// </summary>
        public String ValidarConfiguracion()
        {
            String mensaje_error = "";

            #region "TXT - Carga de datos" vacios, tipo de dato y rango

            // EsNumero runs before EsEntero so the user gets a different message for letters
            // ("abc") than for a decimal ("20.5").
            if (!EsNumero(txtPuntosPreEvento.Text))
            {
                mensaje_error = "You must enter only numbers for the Pre Event Points";
                this.ActiveControl = txtPuntosPreEvento;
                return mensaje_error;
            }
            else if (!EsEntero(txtPuntosPreEvento.Text))
            {
                mensaje_error = "You must enter only whole numbers for the Pre Event Points";
                this.ActiveControl = txtPuntosPreEvento;
                return mensaje_error;
            }
            else if (Convert.ToInt32(txtPuntosPreEvento.Text) < 1)
            {
                // Reached only after EsEntero succeeded, so the conversion in the condition above
                // cannot throw. Zero and negative counts end up here.
                mensaje_error = "The number of Pre Event Points cannot be less than 1";
                this.ActiveControl = txtPuntosPreEvento;
                return mensaje_error;
            }
            else if (txtPuntosPreEvento.Text == "" || txtPuntosPreEvento.Text.Trim() == "")
            {
                mensaje_error = "You must enter a value for Pre Event Points";
                this.ActiveControl = txtPuntosPreEvento;
                return mensaje_error;
            }
            else if (!EsNumero(txtPuntosPostEvento.Text))
            {
                mensaje_error = "You must enter only numbers for the Post Event Points";
                this.ActiveControl = txtPuntosPostEvento;
                return mensaje_error;
            }
            else if (!EsEntero(txtPuntosPostEvento.Text))
            {
                mensaje_error = "You must enter only whole numbers for the Post Event Points";
                this.ActiveControl = txtPuntosPostEvento;
                return mensaje_error;
            }
            else if (Convert.ToInt32(txtPuntosPostEvento.Text) < 1)
            {
                mensaje_error = "The number of Post Event Points cannot be less than 1";
                this.ActiveControl = txtPuntosPostEvento;
                return mensaje_error;
            }
            else if (txtPuntosPostEvento.Text == "" || txtPuntosPostEvento.Text.Trim() == "")
            {
                mensaje_error = "You must enter a value for Post Event Points";
                this.ActiveControl = txtPuntosPostEvento;
                return mensaje_error;
            }
            else if (!EsNumero(txtEntradasGenes.Text))
            {
                mensaje_error = "You must enter only numbers for the Inputs / Genes value";
                this.ActiveControl = txtEntradasGenes;
                return mensaje_error;
            }
            else if (!EsEntero(txtEntradasGenes.Text))
            {
                mensaje_error = "You must enter only whole numbers for the value of Inputs / Genes";
                this.ActiveControl = txtEntradasGenes;
                return mensaje_error;
            }
            else if (Convert.ToInt32(txtEntradasGenes.Text) < 1)
            {
                // The lower bound of 1 applies to Inputs / Genes just as it does to the pre- and
                // post-event point counts.
                mensaje_error = "The number of Inputs / Genes cannot be less than 1";
                this.ActiveControl = txtEntradasGenes;
                return mensaje_error;
            }
            else if (txtEntradasGenes.Text == "" || txtEntradasGenes.Text.Trim() == "")
            {
                mensaje_error = "You must enter a value for Inputs / Genes";
                this.ActiveControl = txtEntradasGenes;
                return mensaje_error;
            }
            else if (Convert.ToInt32(txtEntradasGenes.Text) > Convert.ToInt32(txtPuntosPreEvento.Text) + Convert.ToInt32(txtPuntosPostEvento.Text))
            {
                // Compares three values that have all passed their own checks. With the defaults
                // of 20 pre-event points and 20 post-event points, Genes may be at most 40: a
                // value of 10 passes, while 41 is rejected here.
                mensaje_error = "The number of Inputs / Genes cannot be greater than the sum of the Pre and Post event points";
                this.ActiveControl = txtEntradasGenes;
                return mensaje_error;
            }

            #endregion

            #region "TXT - Detección de spikes" vacios, tipo de dato y rango

            else if (!EsNumero(txtMax_Spikes_AGraficar.Text))
            {
                // Plotted spikes must be a whole number of at least 1, for example "400"; "400.5"
                // fails EsEntero.
                mensaje_error = "You must enter only numbers for the number of plottet spikes value";
                this.ActiveControl = txtMax_Spikes_AGraficar;
                return mensaje_error;
            }
            else if (!EsEntero(txtMax_Spikes_AGraficar.Text))
            {
                mensaje_error = "You must enter only whole numbers for the number of plottet spikes value";
                this.ActiveControl = txtMax_Spikes_AGraficar;
                return mensaje_error;
            }
            else if (Convert.ToInt32(txtMax_Spikes_AGraficar.Text) < 1)
            {
                mensaje_error = "The number of plottet spikes cannot be less than 1";
                this.ActiveControl = txtMax_Spikes_AGraficar;
                return mensaje_error;
            }
            else if (txtMax_Spikes_AGraficar.Text == "" || txtMax_Spikes_AGraficar.Text.Trim() == "")
            {
                mensaje_error = "You must enter a value for the number of plottet spikes";
                this.ActiveControl = txtMax_Spikes_AGraficar;
                return mensaje_error;
            }
            else if (!EsNumero(txtKmin.Text))
            {
                mensaje_error = "You must enter only numbers for the value of Min. clusters Kmin value";
                this.ActiveControl = txtKmin;
                return mensaje_error;
            }
            else if (!EsEntero(txtKmin.Text))
            {
                mensaje_error = "You must enter only whole numbers for the number of Min. clusters Kmin value";
                this.ActiveControl = txtKmin;
                return mensaje_error;
            }
            else if (Convert.ToInt32(txtKmin.Text) < 1)
            {
                // Kmin and Kmax share the same rules; each must be a whole number of at least 1
                // before the two are compared.
                mensaje_error = "The number of Min. clusters Kmin cannot be less than 1";
                this.ActiveControl = txtKmin;
                return mensaje_error;
            }
            else if (txtKmin.Text == "" || txtKmin.Text.Trim() == "")
            {
                mensaje_error = "You must enter a value for the number of Min. clusters Kmin";
                this.ActiveControl = txtKmin;
                return mensaje_error;
            }
            else if (!EsNumero(txtKmax.Text))
            {
                mensaje_error = "You must enter only numbers for the value ofMax. clusters Kmax value";
                this.ActiveControl = txtKmax;
                return mensaje_error;
            }
            else if (!EsEntero(txtKmax.Text))
            {
                mensaje_error = "You must enter only whole numbers for the number of Max. clusters Kmax value";
                this.ActiveControl = txtKmax;
                return mensaje_error;
            }
            else if (Convert.ToInt32(txtKmax.Text) < 1)
            {
                mensaje_error = "The number of Max. clusters Kmax cannot be less than 1";
                this.ActiveControl = txtKmax;
                return mensaje_error;
            }
            else if (txtKmax.Text == "" || txtKmax.Text.Trim() == "")
            {
                mensaje_error = "You must enter a value for the number of Max. clusters Kmax";
                this.ActiveControl = txtKmax;
                return mensaje_error;
            }
            else if (Convert.ToInt32(txtKmin.Text) > Convert.ToInt32(txtKmax.Text))
            {
                // Runs only after both values passed their own checks. Kmin 3 with Kmax 2 fails
                // and focuses Kmin, while equal values such as 4 and 4 pass.
                mensaje_error = "The minimum number of Kmin clusters cannot be greater than the maximum number of Kmax clusters";
                this.ActiveControl = txtKmin;
                return mensaje_error;
            }

            #endregion

            #region "TXT - Caracterización wavelets" vacios, tipo de dato y rango

            else if (!EsNumero(txtTasaCruza.Text))
            {
                mensaje_error = "You must enter only numbers for the Crossing rate value";
                this.ActiveControl = txtTasaCruza;
                return mensaje_error;
            }
            else if (Convert.ToDouble(txtTasaCruza.Text) < 0 || Convert.ToDouble(txtTasaCruza.Text) > 1)
            {
                // The bounds are inclusive: 0 and 1 pass, while -0.1 and 1.01 fail.
                mensaje_error = "The crossing rate value must be between 0 and 1";
                this.ActiveControl = txtTasaCruza;
                return mensaje_error;
            }
            else if (txtTasaCruza.Text == "" || txtTasaCruza.Text.Trim() == "")
            {
                mensaje_error = "You must enter a value for the crossing rate";
                this.ActiveControl = txtTasaCruza;
                return mensaje_error;
            }
            else if (!EsNumero(txtTasaMutacion.Text))
            {
                mensaje_error = "You must enter only numbers for the mutation rate value";
                this.ActiveControl = txtTasaMutacion;
                return mensaje_error;
            }
            else if (Convert.ToDouble(txtTasaMutacion.Text) < 0 || Convert.ToDouble(txtTasaMutacion.Text) > 1)
            {
                mensaje_error = "The mutation rate value must be between 0 and 1";
                this.ActiveControl = txtTasaMutacion;
                return mensaje_error;
            }
            else if (txtTasaMutacion.Text == "" || txtTasaMutacion.Text.Trim() == "")
            {
                mensaje_error = "You must enter a value for the mutation rate";
                this.ActiveControl = txtTasaMutacion;
                return mensaje_error;
            }
            else if (!EsNumero(txtCromosomas.Text))
            {
                mensaje_error = "You must enter only numbers in the value of chromosomes";
                this.ActiveControl = txtCromosomas;
                return mensaje_error;
            }
            else if (!EsEntero(txtCromosomas.Text))
            {
                mensaje_error = "You must enter only whole numbers for the value of chromosomes";
                this.ActiveControl = txtCromosomas;
                return mensaje_error;
            }
            else if (Convert.ToInt32(txtCromosomas.Text) < 2)
            {
                // Chromosomes has a minimum of 2 rather than 1; with 1, this message is shown.
                mensaje_error = "The number of chromosomes cannot be less than 2";
                this.ActiveControl = txtCromosomas;
                return mensaje_error;
            }
            else if (txtCromosomas.Text == "" || txtCromosomas.Text.Trim() == "")
            {
                mensaje_error = "You must enter a value for chromosomes";
                this.ActiveControl = txtCromosomas;
                return mensaje_error;
            }
            else if (!EsNumero(txtIteraciones.Text))
            {
                mensaje_error = "You must enter only numbers in the value of iterations";
                this.ActiveControl = txtIteraciones;
                return mensaje_error;
            }
            else if (!EsEntero(txtIteraciones.Text))
            {
                mensaje_error = "You must enter only integers for the value of iterations";
                this.ActiveControl = txtIteraciones;
                return mensaje_error;
            }
            else if (Convert.ToInt32(txtIteraciones.Text) < 1)
            {
                mensaje_error = "The number of iterations cannot be less than 1";
                this.ActiveControl = txtIteraciones;
                return mensaje_error;
            }
            else if (txtIteraciones.Text == "" || txtIteraciones.Text.Trim() == "")
            {
                mensaje_error = "You must enter a value for iterations";
                this.ActiveControl = txtIteraciones;
                return mensaje_error;
            }
            else if (txtSemillaRandom.Text == "" || txtSemillaRandom.Text.Trim() == "")
            {
                // For the seed, blank text is caught before the numeric test, so it gets its own
                // message. Zero and negative whole numbers such as -5 are accepted.
                mensaje_error = "You must enter a value for the random seed (default 0)";
                this.ActiveControl = txtSemillaRandom;
                return mensaje_error;
            }
            else if (!EsNumero(txtSemillaRandom.Text))
            {
                mensaje_error = "You must enter only numbers for the random seed";
                this.ActiveControl = txtSemillaRandom;
                return mensaje_error;
            }
            else if (!EsEntero(txtSemillaRandom.Text) || Convert.ToInt32(txtSemillaRandom.Text) < int.MinValue || Convert.ToInt32(txtSemillaRandom.Text) > int.MaxValue)
            {
                // EsEntero uses Int32.TryParse, so text outside the Int32 range, such as
                // "3000000000", already fails that test and gets this message.
                mensaje_error = "The random seed must be a whole number and be in the range -2147483647 to 2147483647";
                this.ActiveControl = txtSemillaRandom;
                return mensaje_error;
            }
            else if (txt_UnidadAmplitud.Text == "" || txt_UnidadAmplitud.Text.Trim() == "")
            {
                // Blank unit text gets the same message as a wrong unit in the branch below.
                mensaje_error = "You must enter at least one of the 3 possible amplitude unit values \u200B\u200B(V - mV - uV)";
                this.ActiveControl = txt_UnidadAmplitud;
                return mensaje_error;
            }
            else if (txt_UnidadAmplitud.Text != "V" && txt_UnidadAmplitud.Text != "mV" && txt_UnidadAmplitud.Text != "uV")
            {
                // The comparison is exact and case-sensitive with no trimming. Only "V", "mV" and
                // "uV" pass; "MV", "mv" and " mV" are rejected.
                mensaje_error = "You must enter at least one of the 3 possible amplitude unit values \u200B\u200B(V - mV - uV)";
                this.ActiveControl = txt_UnidadAmplitud;
                return mensaje_error;
            }

            #endregion

            // El nro de canales solo no se valida porque si ya llego a este punto es porque pudieron cargar datos y por lo tanto el numero es correcto

            else return mensaje_error;
        }

        /// <summary>
        /// Accepts text that parses as an Int32 or else as a double, both with the current culture.
        /// For example, "20" passes the first parse, "2.5" fails it but passes the second, and
        /// "abc" or empty text fails both and returns false.
        /// </summary>
        public static bool EsNumero(string valor)  // Chequea que el dato sea numérico
        {
            int valor_int;
            double valor_double;

            if (!Int32.TryParse(valor, out valor_int))
            {
                if (!double.TryParse(valor, out valor_double))
                    return false;
                else
                    return true;
            }
            else
                return true;
        }

        /// <summary>
        /// Accepts only text that Int32.TryParse reads, so "2.0", "1e3" and values beyond the Int32
        /// range return false even though EsNumero accepts them.
        /// </summary>
        public static bool EsEntero(string valor)  // Chequea que el dato sea formato entero y no de punto flotante
        {
            int valor_int;

            if (!Int32.TryParse(valor, out valor_int))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Only fills the controls; nothing is written until the user presses Save and validation
        /// passes. These values fit the validation rules, since Genes 10 is no more than 20 + 20
        /// and Kmin 1 is no more than Kmax 6.
        /// </summary>
        public void CargarConfiguracionPorDefecto()
        {
            txt_CantidadLineas.Text = "500000";
            txt_LineasEncabezado.Text = "0";
            txt_LineasPieDePagina.Text = "0";
            txt_FS.Text = "20000";
            txt_UnidadAmplitud.Text = "mV";

            // All three radio buttons are set explicitly, so the result does not depend on which
            // one was checked before.
            rdB_Ambos.Checked = true;
            rdB_Positivo.Checked = false;
            rdB_Negativo.Checked = false;

            txtPeriodoRefMin.Text = "1.5";
            txtUmbralDetMax.Text = "50";
            txtUmbralDetMin.Text = "2.5";
            txtPuntosPreEvento.Text = "20";
            txtPuntosPostEvento.Text = "20";

            txtCromosomas.Text = "30";
            txtIteraciones.Text = "200";
            txtKmin.Text = "1";
            txtKmax.Text = "6";
            txtTasaCruza.Text = "0.2";
            txtTasaMutacion.Text = "0.4";
            txtSemillaRandom.Text = "0";
            txtMax_Spikes_AGraficar.Text = "400";
            txtDistanciaEntreClusters.Text = "0.5";

            // Caracterizacion Wavelets

            txtEntradasGenes.Text = "10";
            txtEscalas.Text = "4";
        }

        /// <summary>
        /// Copies the current global values into the controls as text. Numbers go through ToString
        /// and so follow the current culture's formatting, which the parsing in
        /// ValidarConfiguracion also uses.
        /// </summary>
        public void CargarConfiguracion()
        {
            #region "Carga de datos"

            // El nro de canales solo no se carga porque ese dato se calcula
            txt_CantidadLineas.Text = VariablesGlobales.max_cant_lineas.ToString();
            txt_LineasEncabezado.Text = VariablesGlobales.lineas_encabezado.ToString();
            txt_LineasPieDePagina.Text = VariablesGlobales.lineas_piedepagina.ToString();
            txt_FS.Text = VariablesGlobales.fs.ToString();
            txt_UnidadAmplitud.Text = VariablesGlobales.unidad_amplitud;

            #endregion

            #region "Detección de spikes"

            // Only "pos", "neg" and "both" check a button. Any other value leaves whatever
            // InitializeComponent set, and GuardarConfiguracion then writes "both" because neither
            // Positivo nor Negativo is checked.
            switch (VariablesGlobales.deteccion)
            {
                case "pos":
                    rdB_Positivo.Checked = true;
                    break;

                case "neg":
                    rdB_Negativo.Checked = true;
                    break;

                case "both":
                    rdB_Ambos.Checked = true;
                    break;
            }

            // Spike-detection values are shown here; the refractory period and both thresholds are
            // not checked by ValidarConfiguracion.
            txtPeriodoRefMin.Text = VariablesGlobales.ref_ms.ToString();
            txtUmbralDetMax.Text = VariablesGlobales.stdmax.ToString();
            txtUmbralDetMin.Text = VariablesGlobales.stdmin.ToString();
            txtPuntosPreEvento.Text = VariablesGlobales.w_pre.ToString();
            txtPuntosPostEvento.Text = VariablesGlobales.w_post.ToString();

            #endregion

            #region "Algoritmo genético"

            // The genetic algorithm values populate the fields that ValidarConfiguracion checks
            // most closely: chromosomes, iterations, Kmin, Kmax, both rates, the seed and plotted
            // spikes.
            txtCromosomas.Text = VariablesGlobales.cromosomas.ToString();
            txtIteraciones.Text = VariablesGlobales.iteraciones.ToString();
            txtKmin.Text = VariablesGlobales.kmin.ToString();
            txtKmax.Text = VariablesGlobales.kmax.ToString();
            txtTasaCruza.Text = VariablesGlobales.tcruza.ToString();
            txtTasaMutacion.Text = VariablesGlobales.tmutacion.ToString();
            txtSemillaRandom.Text = VariablesGlobales.semilla_random.ToString();
            txtMax_Spikes_AGraficar.Text = VariablesGlobales.max_spikes_agraficar.ToString();
            txtDistanciaEntreClusters.Text = VariablesGlobales.rel_dist_clusters.ToString();

            #endregion

            #region "Caracterización wavelets"

            // Genes is shown in the wavelet group, but ValidarConfiguracion checks it against the
            // pre- and post-event points from the detection group.
            txtEntradasGenes.Text = VariablesGlobales.entradas.ToString();
            txtEscalas.Text = VariablesGlobales.escalas.ToString();

            #endregion
        }

        /// <summary>
        /// Writes every field through FrmSpikeSorting.ModificarParametro as raw text, one key per
        /// field, and returns true only if no call throws. The keys are the same names
        /// CargarConfiguracion reads from VariablesGlobales, except "tasa_cruza" and
        /// "tasa_mutacion", which are read back as tcruza and tmutacion. The calls run in order and
        /// stop at the first exception.
        /// </summary>
        public bool GuardarConfiguracion()
        {
            bool res = true;

            try
            {
                #region "Carga de datos"

                // Max lines, header lines, bottom lines and sample rate are passed exactly as
                // typed; ValidarConfiguracion does not check them.
                FrmSpikeSorting.ModificarParametro("max_cant_lineas", txt_CantidadLineas.Text);
                FrmSpikeSorting.ModificarParametro("lineas_encabezado", txt_LineasEncabezado.Text);
                FrmSpikeSorting.ModificarParametro("lineas_piedepagina", txt_LineasPieDePagina.Text);
                FrmSpikeSorting.ModificarParametro("fs", txt_FS.Text);
                FrmSpikeSorting.ModificarParametro("unidad_amplitud", txt_UnidadAmplitud.Text);

                #endregion

                #region "Detección de spikes"

                // Maps the radio buttons back to the same three strings that CargarConfiguracion
                // switches on. "both" is the fallback whenever neither of the other two is
                // checked.
                if (rdB_Positivo.Checked)
                {
                    FrmSpikeSorting.ModificarParametro("deteccion", "pos");
                }
                else if (rdB_Negativo.Checked)
                {
                    FrmSpikeSorting.ModificarParametro("deteccion", "neg");
                }
                else
                {
                    FrmSpikeSorting.ModificarParametro("deteccion", "both");
                }

                FrmSpikeSorting.ModificarParametro("ref_ms", txtPeriodoRefMin.Text);
                FrmSpikeSorting.ModificarParametro("stdmax", txtUmbralDetMax.Text);
                FrmSpikeSorting.ModificarParametro("stdmin", txtUmbralDetMin.Text);
                FrmSpikeSorting.ModificarParametro("w_pre", txtPuntosPreEvento.Text);
                FrmSpikeSorting.ModificarParametro("w_post", txtPuntosPostEvento.Text);

                #endregion

                #region "Algoritmo genético"

                FrmSpikeSorting.ModificarParametro("cromosomas", txtCromosomas.Text);
                FrmSpikeSorting.ModificarParametro("iteraciones", txtIteraciones.Text);
                FrmSpikeSorting.ModificarParametro("kmin", txtKmin.Text);
                FrmSpikeSorting.ModificarParametro("kmax", txtKmax.Text);
                FrmSpikeSorting.ModificarParametro("tasa_cruza", txtTasaCruza.Text);
                FrmSpikeSorting.ModificarParametro("tasa_mutacion", txtTasaMutacion.Text);
                FrmSpikeSorting.ModificarParametro("semilla_random", txtSemillaRandom.Text);
                FrmSpikeSorting.ModificarParametro("max_spikes_agraficar", txtMax_Spikes_AGraficar.Text);
                FrmSpikeSorting.ModificarParametro("rel_dist_clusters", txtDistanciaEntreClusters.Text);

                #endregion

                #region "Caracterización wavelets"

                FrmSpikeSorting.ModificarParametro("escalas", txtEscalas.Text);
                FrmSpikeSorting.ModificarParametro("entradas", txtEntradasGenes.Text);

                #endregion
            }
            catch
            {
                // Any exception from any call lands here and only turns into false; the exception
                // itself is discarded.
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Closes the dialog without saving; edits made in the text boxes are lost.
        /// </summary>
        private void btn_Cancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Asks for confirmation before overwriting the fields. The default button is No (Button2),
        /// so pressing Enter on the prompt keeps the current values.
        /// </summary>
        private void btn_PorDefecto_Click(object sender, EventArgs e)
        {
            DialogResult respuesta = DialogResult.None;

            respuesta = MessageBox.Show("Do you want to set the default parameters?", "Attention",
                                 MessageBoxButtons.YesNo,
                                 MessageBoxIcon.Warning,
                                 MessageBoxDefaultButton.Button2);

            if (respuesta == DialogResult.Yes)
            {
                // Replaces only the displayed values; the stored configuration changes only if
                // Save is pressed afterwards.
                this.CargarConfiguracionPorDefecto();
            }
        }

        /// <summary>
        /// Disposes the designer container when it exists, then lets Form release the controls it
        /// owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five group boxes and their labels, text boxes, buttons and radio buttons,
        /// wires the three button Click handlers, and sets the Save and Cancel buttons as the
        /// form's Accept and Cancel buttons. Layout is suspended while the controls are added and
        /// resumed at the end, so the form is arranged once rather than after every change.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpBox_General = new System.Windows.Forms.GroupBox();
            this.btn_PorDefecto = new System.Windows.Forms.Button();
            this.btn_Cancelar = new System.Windows.Forms.Button();
            this.btn_GuardarConfig = new System.Windows.Forms.Button();
            this.grpBox_DeteccionSpikes = new System.Windows.Forms.GroupBox();
            this.txtPuntosPostEvento = new System.Windows.Forms.TextBox();
            this.lbl_PuntosPostEvento = new System.Windows.Forms.Label();
            this.lbl_UmbralDetMax = new System.Windows.Forms.Label();
            this.lbl_PeriodoRefMin = new System.Windows.Forms.Label();
            this.txtUmbralDetMax = new System.Windows.Forms.TextBox();
            this.txtPeriodoRefMin = new System.Windows.Forms.TextBox();
            this.txtPuntosPreEvento = new System.Windows.Forms.TextBox();
            this.txtUmbralDetMin = new System.Windows.Forms.TextBox();
            this.lbl_PuntosPreEvemto = new System.Windows.Forms.Label();
            this.lbl_UmbralDetMin = new System.Windows.Forms.Label();
            this.lbl_TipoDeUmbral = new System.Windows.Forms.Label();
            this.rdB_Ambos = new System.Windows.Forms.RadioButton();
            this.rdB_Negativo = new System.Windows.Forms.RadioButton();
            this.rdB_Positivo = new System.Windows.Forms.RadioButton();
            this.grpBox_CaracterizacionWavelets = new System.Windows.Forms.GroupBox();
            this.txtEntradasGenes = new System.Windows.Forms.TextBox();
            this.lbl_EntradasGenes = new System.Windows.Forms.Label();
            this.txtEscalas = new System.Windows.Forms.TextBox();
            this.lbl_Escalas = new System.Windows.Forms.Label();
            this.grpBox_AlgoritmoGenetico = new System.Windows.Forms.GroupBox();
            this.txtDistanciaEntreClusters = new System.Windows.Forms.TextBox();
            this.lbl_Distancia_Entre_Clusters = new System.Windows.Forms.Label();
            this.txtMax_Spikes_AGraficar = new System.Windows.Forms.TextBox();
            this.lbl_Max_Spikes_AGraficar = new System.Windows.Forms.Label();
            this.txtSemillaRandom = new System.Windows.Forms.TextBox();
            this.lbl_SemillaRandom = new System.Windows.Forms.Label();
            this.lbl_Kmax = new System.Windows.Forms.Label();
            this.lbl_Kmin = new System.Windows.Forms.Label();
            this.txtKmax = new System.Windows.Forms.TextBox();
            this.txtKmin = new System.Windows.Forms.TextBox();
            this.txtTasaMutacion = new System.Windows.Forms.TextBox();
            this.txtTasaCruza = new System.Windows.Forms.TextBox();
            this.lbl_TasaMutacion = new System.Windows.Forms.Label();
            this.lbl_TasaCrossover = new System.Windows.Forms.Label();
            this.lbl_Iteraciones = new System.Windows.Forms.Label();
            this.lbl_Cromosomas = new System.Windows.Forms.Label();
            this.txtIteraciones = new System.Windows.Forms.TextBox();
            this.txtCromosomas = new System.Windows.Forms.TextBox();
            this.grpBox_CargaDeDatos = new System.Windows.Forms.GroupBox();
            this.lbl_UnidadAmplitud = new System.Windows.Forms.Label();
            this.txt_UnidadAmplitud = new System.Windows.Forms.TextBox();
            this.lbl_FS = new System.Windows.Forms.Label();
            this.txt_FS = new System.Windows.Forms.TextBox();
            this.lbl_LineasPieDePagina = new System.Windows.Forms.Label();
            this.txt_LineasPieDePagina = new System.Windows.Forms.TextBox();
            this.lbl_LineasEncabezado = new System.Windows.Forms.Label();
            this.txt_LineasEncabezado = new System.Windows.Forms.TextBox();
            this.lbl_CantidadLineas = new System.Windows.Forms.Label();
            this.txt_CantidadLineas = new System.Windows.Forms.TextBox();
            this.grpBox_General.SuspendLayout();
            this.grpBox_DeteccionSpikes.SuspendLayout();
            this.grpBox_CaracterizacionWavelets.SuspendLayout();
            this.grpBox_AlgoritmoGenetico.SuspendLayout();
            this.grpBox_CargaDeDatos.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBox_General
            // 
            this.grpBox_General.Controls.Add(this.btn_PorDefecto);
            this.grpBox_General.Controls.Add(this.btn_Cancelar);
            this.grpBox_General.Controls.Add(this.btn_GuardarConfig);
            this.grpBox_General.Controls.Add(this.grpBox_DeteccionSpikes);
            this.grpBox_General.Controls.Add(this.grpBox_CaracterizacionWavelets);
            this.grpBox_General.Controls.Add(this.grpBox_AlgoritmoGenetico);
            this.grpBox_General.Controls.Add(this.grpBox_CargaDeDatos);
            this.grpBox_General.Location = new System.Drawing.Point(12, 12);
            this.grpBox_General.Name = "grpBox_General";
            this.grpBox_General.Size = new System.Drawing.Size(773, 515);
            this.grpBox_General.TabIndex = 0;
            this.grpBox_General.TabStop = false;
            this.grpBox_General.Text = "Advanced Options";
            // 
            // btn_PorDefecto
            // 
            this.btn_PorDefecto.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_PorDefecto.Location = new System.Drawing.Point(340, 460);
            this.btn_PorDefecto.Name = "btn_PorDefecto";
            this.btn_PorDefecto.Size = new System.Drawing.Size(93, 44);
            this.btn_PorDefecto.TabIndex = 29;
            this.btn_PorDefecto.Text = "&Default";
            this.btn_PorDefecto.UseVisualStyleBackColor = true;
            this.btn_PorDefecto.Click += new System.EventHandler(this.btn_PorDefecto_Click);
            // 
            // btn_Cancelar
            // 
            this.btn_Cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancelar.Location = new System.Drawing.Point(476, 460);
            this.btn_Cancelar.Name = "btn_Cancelar";
            this.btn_Cancelar.Size = new System.Drawing.Size(93, 44);
            this.btn_Cancelar.TabIndex = 30;
            this.btn_Cancelar.Text = "&Cancel";
            this.btn_Cancelar.UseVisualStyleBackColor = true;
            this.btn_Cancelar.Click += new System.EventHandler(this.btn_Cancelar_Click);
            // 
            // btn_GuardarConfig
            // 
            this.btn_GuardarConfig.Location = new System.Drawing.Point(204, 460);
            this.btn_GuardarConfig.Name = "btn_GuardarConfig";
            this.btn_GuardarConfig.Size = new System.Drawing.Size(93, 44);
            this.btn_GuardarConfig.TabIndex = 28;
            this.btn_GuardarConfig.Text = "&Save";
            this.btn_GuardarConfig.UseVisualStyleBackColor = true;
            this.btn_GuardarConfig.Click += new System.EventHandler(this.btn_GuardarConfig_Click);
            // 
            // grpBox_DeteccionSpikes
            // 
            this.grpBox_DeteccionSpikes.Controls.Add(this.txtPuntosPostEvento);
            this.grpBox_DeteccionSpikes.Controls.Add(this.lbl_PuntosPostEvento);
            this.grpBox_DeteccionSpikes.Controls.Add(this.lbl_UmbralDetMax);
            this.grpBox_DeteccionSpikes.Controls.Add(this.lbl_PeriodoRefMin);
            this.grpBox_DeteccionSpikes.Controls.Add(this.txtUmbralDetMax);
            this.grpBox_DeteccionSpikes.Controls.Add(this.txtPeriodoRefMin);
            this.grpBox_DeteccionSpikes.Controls.Add(this.txtPuntosPreEvento);
            this.grpBox_DeteccionSpikes.Controls.Add(this.txtUmbralDetMin);
            this.grpBox_DeteccionSpikes.Controls.Add(this.lbl_PuntosPreEvemto);
            this.grpBox_DeteccionSpikes.Controls.Add(this.lbl_UmbralDetMin);
            this.grpBox_DeteccionSpikes.Controls.Add(this.lbl_TipoDeUmbral);
            this.grpBox_DeteccionSpikes.Controls.Add(this.rdB_Ambos);
            this.grpBox_DeteccionSpikes.Controls.Add(this.rdB_Negativo);
            this.grpBox_DeteccionSpikes.Controls.Add(this.rdB_Positivo);
            this.grpBox_DeteccionSpikes.Location = new System.Drawing.Point(6, 174);
            this.grpBox_DeteccionSpikes.Name = "grpBox_DeteccionSpikes";
            this.grpBox_DeteccionSpikes.Size = new System.Drawing.Size(378, 273);
            this.grpBox_DeteccionSpikes.TabIndex = 5;
            this.grpBox_DeteccionSpikes.TabStop = false;
            this.grpBox_DeteccionSpikes.Text = "Detection Parameters";
            // 
            // txtPuntosPostEvento
            // 
            this.txtPuntosPostEvento.Location = new System.Drawing.Point(210, 219);
            this.txtPuntosPostEvento.Name = "txtPuntosPostEvento";
            this.txtPuntosPostEvento.Size = new System.Drawing.Size(150, 20);
            this.txtPuntosPostEvento.TabIndex = 13;
            this.txtPuntosPostEvento.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_PuntosPostEvento
            // 
            this.lbl_PuntosPostEvento.AutoSize = true;
            this.lbl_PuntosPostEvento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PuntosPostEvento.Location = new System.Drawing.Point(6, 221);
            this.lbl_PuntosPostEvento.Name = "lbl_PuntosPostEvento";
            this.lbl_PuntosPostEvento.Size = new System.Drawing.Size(121, 13);
            this.lbl_PuntosPostEvento.TabIndex = 41;
            this.lbl_PuntosPostEvento.Text = "Post-event points:";
            // 
            // lbl_UmbralDetMax
            // 
            this.lbl_UmbralDetMax.AutoSize = true;
            this.lbl_UmbralDetMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_UmbralDetMax.Location = new System.Drawing.Point(6, 152);
            this.lbl_UmbralDetMax.Name = "lbl_UmbralDetMax";
            this.lbl_UmbralDetMax.Size = new System.Drawing.Size(177, 13);
            this.lbl_UmbralDetMax.TabIndex = 40;
            this.lbl_UmbralDetMax.Text = "Max. threshold: ";
            // 
            // lbl_PeriodoRefMin
            // 
            this.lbl_PeriodoRefMin.AutoSize = true;
            this.lbl_PeriodoRefMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PeriodoRefMin.Location = new System.Drawing.Point(6, 129);
            this.lbl_PeriodoRefMin.Name = "lbl_PeriodoRefMin";
            this.lbl_PeriodoRefMin.Size = new System.Drawing.Size(170, 13);
            this.lbl_PeriodoRefMin.TabIndex = 39;
            this.lbl_PeriodoRefMin.Text = "Min. refractory period (msec):";
            // 
            // txtUmbralDetMax
            // 
            this.txtUmbralDetMax.Location = new System.Drawing.Point(210, 150);
            this.txtUmbralDetMax.Name = "txtUmbralDetMax";
            this.txtUmbralDetMax.Size = new System.Drawing.Size(150, 20);
            this.txtUmbralDetMax.TabIndex = 10;
            this.txtUmbralDetMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtPeriodoRefMin
            // 
            this.txtPeriodoRefMin.Location = new System.Drawing.Point(210, 127);
            this.txtPeriodoRefMin.Name = "txtPeriodoRefMin";
            this.txtPeriodoRefMin.Size = new System.Drawing.Size(150, 20);
            this.txtPeriodoRefMin.TabIndex = 9;
            this.txtPeriodoRefMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtPuntosPreEvento
            // 
            this.txtPuntosPreEvento.Location = new System.Drawing.Point(210, 196);
            this.txtPuntosPreEvento.Name = "txtPuntosPreEvento";
            this.txtPuntosPreEvento.Size = new System.Drawing.Size(150, 20);
            this.txtPuntosPreEvento.TabIndex = 12;
            this.txtPuntosPreEvento.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtUmbralDetMin
            // 
            this.txtUmbralDetMin.Location = new System.Drawing.Point(210, 173);
            this.txtUmbralDetMin.Name = "txtUmbralDetMin";
            this.txtUmbralDetMin.Size = new System.Drawing.Size(150, 20);
            this.txtUmbralDetMin.TabIndex = 11;
            this.txtUmbralDetMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_PuntosPreEvemto
            // 
            this.lbl_PuntosPreEvemto.AutoSize = true;
            this.lbl_PuntosPreEvemto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PuntosPreEvemto.Location = new System.Drawing.Point(6, 198);
            this.lbl_PuntosPreEvemto.Name = "lbl_PuntosPreEvemto";
            this.lbl_PuntosPreEvemto.Size = new System.Drawing.Size(115, 13);
            this.lbl_PuntosPreEvemto.TabIndex = 34;
            this.lbl_PuntosPreEvemto.Text = "Pre-event points:";
            // 
            // lbl_UmbralDetMin
            // 
            this.lbl_UmbralDetMin.AutoSize = true;
            this.lbl_UmbralDetMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_UmbralDetMin.Location = new System.Drawing.Point(6, 175);
            this.lbl_UmbralDetMin.Name = "lbl_UmbralDetMin";
            this.lbl_UmbralDetMin.Size = new System.Drawing.Size(176, 13);
            this.lbl_UmbralDetMin.TabIndex = 33;
            this.lbl_UmbralDetMin.Text = "Min. threshold: ";
            // 
            // lbl_TipoDeUmbral
            // 
            this.lbl_TipoDeUmbral.AutoSize = true;
            this.lbl_TipoDeUmbral.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TipoDeUmbral.Location = new System.Drawing.Point(4, 38);
            this.lbl_TipoDeUmbral.Name = "lbl_TipoDeUmbral";
            this.lbl_TipoDeUmbral.Size = new System.Drawing.Size(95, 13);
            this.lbl_TipoDeUmbral.TabIndex = 15;
            this.lbl_TipoDeUmbral.Text = "Threshold type:";
            // 
            // rdB_Ambos
            // 
            this.rdB_Ambos.AutoSize = true;
            this.rdB_Ambos.Location = new System.Drawing.Point(114, 82);
            this.rdB_Ambos.Name = "rdB_Ambos";
            this.rdB_Ambos.Size = new System.Drawing.Size(57, 17);
            this.rdB_Ambos.TabIndex = 8;
            this.rdB_Ambos.TabStop = true;
            this.rdB_Ambos.Text = "Both";
            this.rdB_Ambos.UseVisualStyleBackColor = true;
            // 
            // rdB_Negativo
            // 
            this.rdB_Negativo.AutoSize = true;
            this.rdB_Negativo.Location = new System.Drawing.Point(114, 59);
            this.rdB_Negativo.Name = "rdB_Negativo";
            this.rdB_Negativo.Size = new System.Drawing.Size(68, 17);
            this.rdB_Negativo.TabIndex = 7;
            this.rdB_Negativo.TabStop = true;
            this.rdB_Negativo.Text = "Negative";
            this.rdB_Negativo.UseVisualStyleBackColor = true;
            // 
            // rdB_Positivo
            // 
            this.rdB_Positivo.AutoSize = true;
            this.rdB_Positivo.Location = new System.Drawing.Point(114, 36);
            this.rdB_Positivo.Name = "rdB_Positivo";
            this.rdB_Positivo.Size = new System.Drawing.Size(62, 17);
            this.rdB_Positivo.TabIndex = 6;
            this.rdB_Positivo.TabStop = true;
            this.rdB_Positivo.Text = "Positive";
            this.rdB_Positivo.UseVisualStyleBackColor = true;
            // 
            // grpBox_CaracterizacionWavelets
            // 
            this.grpBox_CaracterizacionWavelets.Controls.Add(this.txtEntradasGenes);
            this.grpBox_CaracterizacionWavelets.Controls.Add(this.lbl_EntradasGenes);
            this.grpBox_CaracterizacionWavelets.Controls.Add(this.txtEscalas);
            this.grpBox_CaracterizacionWavelets.Controls.Add(this.lbl_Escalas);
            this.grpBox_CaracterizacionWavelets.Location = new System.Drawing.Point(395, 303);
            this.grpBox_CaracterizacionWavelets.Name = "grpBox_CaracterizacionWavelets";
            this.grpBox_CaracterizacionWavelets.Size = new System.Drawing.Size(378, 79);
            this.grpBox_CaracterizacionWavelets.TabIndex = 1;
            this.grpBox_CaracterizacionWavelets.TabStop = false;
            this.grpBox_CaracterizacionWavelets.Text = "Characterization - Wavelets";
            // 
            // txtEntradasGenes
            // 
            this.txtEntradasGenes.Location = new System.Drawing.Point(214, 41);
            this.txtEntradasGenes.Name = "txtEntradasGenes";
            this.txtEntradasGenes.Size = new System.Drawing.Size(150, 20);
            this.txtEntradasGenes.TabIndex = 24;
            this.txtEntradasGenes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_EntradasGenes
            // 
            this.lbl_EntradasGenes.AutoSize = true;
            this.lbl_EntradasGenes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_EntradasGenes.Location = new System.Drawing.Point(8, 45);
            this.lbl_EntradasGenes.Name = "lbl_EntradasGenes";
            this.lbl_EntradasGenes.Size = new System.Drawing.Size(111, 13);
            this.lbl_EntradasGenes.TabIndex = 28;
            this.lbl_EntradasGenes.Text = "Genes:";
            // 
            // txtEscalas
            // 
            this.txtEscalas.Location = new System.Drawing.Point(214, 18);
            this.txtEscalas.Name = "txtEscalas";
            this.txtEscalas.Size = new System.Drawing.Size(150, 20);
            this.txtEscalas.TabIndex = 23;
            this.txtEscalas.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_Escalas
            // 
            this.lbl_Escalas.AutoSize = true;
            this.lbl_Escalas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Escalas.Location = new System.Drawing.Point(8, 20);
            this.lbl_Escalas.Name = "lbl_Escalas";
            this.lbl_Escalas.Size = new System.Drawing.Size(55, 13);
            this.lbl_Escalas.TabIndex = 25;
            this.lbl_Escalas.Text = "Scale:";
            // 
            // grpBox_AlgoritmoGenetico
            // 
            this.grpBox_AlgoritmoGenetico.Controls.Add(this.txtDistanciaEntreClusters);
            this.grpBox_AlgoritmoGenetico.Controls.Add(this.lbl_Distancia_Entre_Clusters);
            this.grpBox_AlgoritmoGenetico.Controls.Add(this.txtMax_Spikes_AGraficar);
            this.grpBox_AlgoritmoGenetico.Controls.Add(this.lbl_Max_Spikes_AGraficar);
            this.grpBox_AlgoritmoGenetico.Controls.Add(this.txtSemillaRandom);
            this.grpBox_AlgoritmoGenetico.Controls.Add(this.lbl_SemillaRandom);
            this.grpBox_AlgoritmoGenetico.Controls.Add(this.lbl_Kmax);
            this.grpBox_AlgoritmoGenetico.Controls.Add(this.lbl_Kmin);
            this.grpBox_AlgoritmoGenetico.Controls.Add(this.txtKmax);
            this.grpBox_AlgoritmoGenetico.Controls.Add(this.txtKmin);
            this.grpBox_AlgoritmoGenetico.Controls.Add(this.txtTasaMutacion);
            this.grpBox_AlgoritmoGenetico.Controls.Add(this.txtTasaCruza);
            this.grpBox_AlgoritmoGenetico.Controls.Add(this.lbl_TasaMutacion);
            this.grpBox_AlgoritmoGenetico.Controls.Add(this.lbl_TasaCrossover);
            this.grpBox_AlgoritmoGenetico.Controls.Add(this.lbl_Iteraciones);
            this.grpBox_AlgoritmoGenetico.Controls.Add(this.lbl_Cromosomas);
            this.grpBox_AlgoritmoGenetico.Controls.Add(this.txtIteraciones);
            this.grpBox_AlgoritmoGenetico.Controls.Add(this.txtCromosomas);
            this.grpBox_AlgoritmoGenetico.Location = new System.Drawing.Point(390, 19);
            this.grpBox_AlgoritmoGenetico.Name = "grpBox_AlgoritmoGenetico";
            this.grpBox_AlgoritmoGenetico.Size = new System.Drawing.Size(378, 238);
            this.grpBox_AlgoritmoGenetico.TabIndex = 2;
            this.grpBox_AlgoritmoGenetico.TabStop = false;
            this.grpBox_AlgoritmoGenetico.Text = "Genetic algorithm";
            // 
            // txtDistanciaEntreClusters
            // 
            this.txtDistanciaEntreClusters.Location = new System.Drawing.Point(214, 203);
            this.txtDistanciaEntreClusters.Name = "txtDistanciaEntreClusters";
            this.txtDistanciaEntreClusters.Size = new System.Drawing.Size(150, 20);
            this.txtDistanciaEntreClusters.TabIndex = 22;
            this.txtDistanciaEntreClusters.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_Distancia_Entre_Clusters
            // 
            this.lbl_Distancia_Entre_Clusters.AutoSize = true;
            this.lbl_Distancia_Entre_Clusters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Distancia_Entre_Clusters.Location = new System.Drawing.Point(8, 205);
            this.lbl_Distancia_Entre_Clusters.Name = "lbl_Distancia_Entre_Clusters";
            this.lbl_Distancia_Entre_Clusters.Size = new System.Drawing.Size(197, 13);
            this.lbl_Distancia_Entre_Clusters.TabIndex = 35;
            this.lbl_Distancia_Entre_Clusters.Text = "Distance ratio between clusters:";
            // 
            // txtMax_Spikes_AGraficar
            // 
            this.txtMax_Spikes_AGraficar.Location = new System.Drawing.Point(214, 180);
            this.txtMax_Spikes_AGraficar.Name = "txtMax_Spikes_AGraficar";
            this.txtMax_Spikes_AGraficar.Size = new System.Drawing.Size(150, 20);
            this.txtMax_Spikes_AGraficar.TabIndex = 21;
            this.txtMax_Spikes_AGraficar.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_Max_Spikes_AGraficar
            // 
            this.lbl_Max_Spikes_AGraficar.AutoSize = true;
            this.lbl_Max_Spikes_AGraficar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Max_Spikes_AGraficar.Location = new System.Drawing.Point(8, 182);
            this.lbl_Max_Spikes_AGraficar.Name = "lbl_Max_Spikes_AGraficar";
            this.lbl_Max_Spikes_AGraficar.Size = new System.Drawing.Size(177, 13);
            this.lbl_Max_Spikes_AGraficar.TabIndex = 33;
            this.lbl_Max_Spikes_AGraficar.Text = "Plotted spikes:";
            // 
            // txtSemillaRandom
            // 
            this.txtSemillaRandom.Location = new System.Drawing.Point(214, 157);
            this.txtSemillaRandom.Name = "txtSemillaRandom";
            this.txtSemillaRandom.Size = new System.Drawing.Size(150, 20);
            this.txtSemillaRandom.TabIndex = 20;
            this.txtSemillaRandom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_SemillaRandom
            // 
            this.lbl_SemillaRandom.AutoSize = true;
            this.lbl_SemillaRandom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SemillaRandom.Location = new System.Drawing.Point(8, 159);
            this.lbl_SemillaRandom.Name = "lbl_SemillaRandom";
            this.lbl_SemillaRandom.Size = new System.Drawing.Size(96, 13);
            this.lbl_SemillaRandom.TabIndex = 31;
            this.lbl_SemillaRandom.Text = "Random seed:";
            // 
            // lbl_Kmax
            // 
            this.lbl_Kmax.AutoSize = true;
            this.lbl_Kmax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Kmax.Location = new System.Drawing.Point(8, 90);
            this.lbl_Kmax.Name = "lbl_Kmax";
            this.lbl_Kmax.Size = new System.Drawing.Size(170, 13);
            this.lbl_Kmax.TabIndex = 28;
            this.lbl_Kmax.Text = "Max. clusters Kmax:";
            // 
            // lbl_Kmin
            // 
            this.lbl_Kmin.AutoSize = true;
            this.lbl_Kmin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Kmin.Location = new System.Drawing.Point(8, 67);
            this.lbl_Kmin.Name = "lbl_Kmin";
            this.lbl_Kmin.Size = new System.Drawing.Size(166, 13);
            this.lbl_Kmin.TabIndex = 27;
            this.lbl_Kmin.Text = "Min. clusters Kmin:";
            // 
            // txtKmax
            // 
            this.txtKmax.Location = new System.Drawing.Point(214, 88);
            this.txtKmax.Name = "txtKmax";
            this.txtKmax.Size = new System.Drawing.Size(150, 20);
            this.txtKmax.TabIndex = 17;
            this.txtKmax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtKmin
            // 
            this.txtKmin.Location = new System.Drawing.Point(214, 65);
            this.txtKmin.Name = "txtKmin";
            this.txtKmin.Size = new System.Drawing.Size(150, 20);
            this.txtKmin.TabIndex = 16;
            this.txtKmin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTasaMutacion
            // 
            this.txtTasaMutacion.Location = new System.Drawing.Point(214, 134);
            this.txtTasaMutacion.Name = "txtTasaMutacion";
            this.txtTasaMutacion.Size = new System.Drawing.Size(150, 20);
            this.txtTasaMutacion.TabIndex = 19;
            this.txtTasaMutacion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTasaCruza
            // 
            this.txtTasaCruza.Location = new System.Drawing.Point(214, 111);
            this.txtTasaCruza.Name = "txtTasaCruza";
            this.txtTasaCruza.Size = new System.Drawing.Size(150, 20);
            this.txtTasaCruza.TabIndex = 18;
            this.txtTasaCruza.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_TasaMutacion
            // 
            this.lbl_TasaMutacion.AutoSize = true;
            this.lbl_TasaMutacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TasaMutacion.Location = new System.Drawing.Point(8, 136);
            this.lbl_TasaMutacion.Name = "lbl_TasaMutacion";
            this.lbl_TasaMutacion.Size = new System.Drawing.Size(112, 13);
            this.lbl_TasaMutacion.TabIndex = 18;
            this.lbl_TasaMutacion.Text = "Mutation rate: ";
            // 
            // lbl_TasaCrossover
            // 
            this.lbl_TasaCrossover.AutoSize = true;
            this.lbl_TasaCrossover.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TasaCrossover.Location = new System.Drawing.Point(8, 113);
            this.lbl_TasaCrossover.Name = "lbl_TasaCrossover";
            this.lbl_TasaCrossover.Size = new System.Drawing.Size(96, 13);
            this.lbl_TasaCrossover.TabIndex = 17;
            this.lbl_TasaCrossover.Text = "Crossing rate: ";
            // 
            // lbl_Iteraciones
            // 
            this.lbl_Iteraciones.AutoSize = true;
            this.lbl_Iteraciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Iteraciones.Location = new System.Drawing.Point(8, 44);
            this.lbl_Iteraciones.Name = "lbl_Iteraciones";
            this.lbl_Iteraciones.Size = new System.Drawing.Size(109, 13);
            this.lbl_Iteraciones.TabIndex = 14;
            this.lbl_Iteraciones.Text = "Iterations:";
            // 
            // lbl_Cromosomas
            // 
            this.lbl_Cromosomas.AutoSize = true;
            this.lbl_Cromosomas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Cromosomas.Location = new System.Drawing.Point(8, 21);
            this.lbl_Cromosomas.Name = "lbl_Cromosomas";
            this.lbl_Cromosomas.Size = new System.Drawing.Size(116, 13);
            this.lbl_Cromosomas.TabIndex = 13;
            this.lbl_Cromosomas.Text = "Chromosomes:";
            // 
            // txtIteraciones
            // 
            this.txtIteraciones.Location = new System.Drawing.Point(214, 42);
            this.txtIteraciones.Name = "txtIteraciones";
            this.txtIteraciones.Size = new System.Drawing.Size(150, 20);
            this.txtIteraciones.TabIndex = 15;
            this.txtIteraciones.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtCromosomas
            // 
            this.txtCromosomas.Location = new System.Drawing.Point(214, 19);
            this.txtCromosomas.Name = "txtCromosomas";
            this.txtCromosomas.Size = new System.Drawing.Size(150, 20);
            this.txtCromosomas.TabIndex = 14;
            this.txtCromosomas.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // grpBox_CargaDeDatos
            // 
            this.grpBox_CargaDeDatos.Controls.Add(this.lbl_UnidadAmplitud);
            this.grpBox_CargaDeDatos.Controls.Add(this.txt_UnidadAmplitud);
            this.grpBox_CargaDeDatos.Controls.Add(this.lbl_FS);
            this.grpBox_CargaDeDatos.Controls.Add(this.txt_FS);
            this.grpBox_CargaDeDatos.Controls.Add(this.lbl_LineasPieDePagina);
            this.grpBox_CargaDeDatos.Controls.Add(this.txt_LineasPieDePagina);
            this.grpBox_CargaDeDatos.Controls.Add(this.lbl_LineasEncabezado);
            this.grpBox_CargaDeDatos.Controls.Add(this.txt_LineasEncabezado);
            this.grpBox_CargaDeDatos.Controls.Add(this.lbl_CantidadLineas);
            this.grpBox_CargaDeDatos.Controls.Add(this.txt_CantidadLineas);
            this.grpBox_CargaDeDatos.Location = new System.Drawing.Point(6, 19);
            this.grpBox_CargaDeDatos.Name = "grpBox_CargaDeDatos";
            this.grpBox_CargaDeDatos.Size = new System.Drawing.Size(378, 149);
            this.grpBox_CargaDeDatos.TabIndex = 1;
            this.grpBox_CargaDeDatos.TabStop = false;
            this.grpBox_CargaDeDatos.Text = "Upload Data";
            // 
            // lbl_UnidadAmplitud
            // 
            this.lbl_UnidadAmplitud.AutoSize = true;
            this.lbl_UnidadAmplitud.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_UnidadAmplitud.Location = new System.Drawing.Point(4, 113);
            this.lbl_UnidadAmplitud.Name = "lbl_UnidadAmplitud";
            this.lbl_UnidadAmplitud.Size = new System.Drawing.Size(182, 13);
            this.lbl_UnidadAmplitud.TabIndex = 13;
            this.lbl_UnidadAmplitud.Text = "Amplitude Units (V - mV - uV): ";
            // 
            // txt_UnidadAmplitud
            // 
            this.txt_UnidadAmplitud.Location = new System.Drawing.Point(210, 111);
            this.txt_UnidadAmplitud.Name = "txt_UnidadAmplitud";
            this.txt_UnidadAmplitud.Size = new System.Drawing.Size(150, 20);
            this.txt_UnidadAmplitud.TabIndex = 5;
            this.txt_UnidadAmplitud.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_FS
            // 
            this.lbl_FS.AutoSize = true;
            this.lbl_FS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_FS.Location = new System.Drawing.Point(4, 90);
            this.lbl_FS.Name = "lbl_FS";
            this.lbl_FS.Size = new System.Drawing.Size(151, 13);
            this.lbl_FS.TabIndex = 11;
            this.lbl_FS.Text = "Sample rate: ";
            // 
            // txt_FS
            // 
            this.txt_FS.Location = new System.Drawing.Point(210, 88);
            this.txt_FS.Name = "txt_FS";
            this.txt_FS.Size = new System.Drawing.Size(150, 20);
            this.txt_FS.TabIndex = 4;
            this.txt_FS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_LineasPieDePagina
            // 
            this.lbl_LineasPieDePagina.AutoSize = true;
            this.lbl_LineasPieDePagina.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_LineasPieDePagina.Location = new System.Drawing.Point(4, 67);
            this.lbl_LineasPieDePagina.Name = "lbl_LineasPieDePagina";
            this.lbl_LineasPieDePagina.Size = new System.Drawing.Size(133, 13);
            this.lbl_LineasPieDePagina.TabIndex = 9;
            this.lbl_LineasPieDePagina.Text = "Bottom lines: ";
            // 
            // txt_LineasPieDePagina
            // 
            this.txt_LineasPieDePagina.Location = new System.Drawing.Point(210, 65);
            this.txt_LineasPieDePagina.Name = "txt_LineasPieDePagina";
            this.txt_LineasPieDePagina.Size = new System.Drawing.Size(150, 20);
            this.txt_LineasPieDePagina.TabIndex = 3;
            this.txt_LineasPieDePagina.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_LineasEncabezado
            // 
            this.lbl_LineasEncabezado.AutoSize = true;
            this.lbl_LineasEncabezado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_LineasEncabezado.Location = new System.Drawing.Point(4, 44);
            this.lbl_LineasEncabezado.Name = "lbl_LineasEncabezado";
            this.lbl_LineasEncabezado.Size = new System.Drawing.Size(143, 13);
            this.lbl_LineasEncabezado.TabIndex = 7;
            this.lbl_LineasEncabezado.Text = "Header lines: ";
            // 
            // txt_LineasEncabezado
            // 
            this.txt_LineasEncabezado.Location = new System.Drawing.Point(210, 42);
            this.txt_LineasEncabezado.Name = "txt_LineasEncabezado";
            this.txt_LineasEncabezado.Size = new System.Drawing.Size(150, 20);
            this.txt_LineasEncabezado.TabIndex = 2;
            this.txt_LineasEncabezado.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbl_CantidadLineas
            // 
            this.lbl_CantidadLineas.AutoSize = true;
            this.lbl_CantidadLineas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CantidadLineas.Location = new System.Drawing.Point(4, 21);
            this.lbl_CantidadLineas.Name = "lbl_CantidadLineas";
            this.lbl_CantidadLineas.Size = new System.Drawing.Size(182, 13);
            this.lbl_CantidadLineas.TabIndex = 5;
            this.lbl_CantidadLineas.Text = "Max. lines: ";
            // 
            // txt_CantidadLineas
            // 
            this.txt_CantidadLineas.Location = new System.Drawing.Point(210, 19);
            this.txt_CantidadLineas.Name = "txt_CantidadLineas";
            this.txt_CantidadLineas.Size = new System.Drawing.Size(150, 20);
            this.txt_CantidadLineas.TabIndex = 1;
            this.txt_CantidadLineas.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // frm_Configuracion
            // 
            this.AcceptButton = this.btn_GuardarConfig;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancelar;
            this.ClientSize = new System.Drawing.Size(794, 534);
            this.ControlBox = false;
            this.Controls.Add(this.grpBox_General);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_Configuracion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Advanced Settings";
            this.grpBox_General.ResumeLayout(false);
            this.grpBox_DeteccionSpikes.ResumeLayout(false);
            this.grpBox_DeteccionSpikes.PerformLayout();
            this.grpBox_CaracterizacionWavelets.ResumeLayout(false);
            this.grpBox_CaracterizacionWavelets.PerformLayout();
            this.grpBox_AlgoritmoGenetico.ResumeLayout(false);
            this.grpBox_AlgoritmoGenetico.PerformLayout();
            this.grpBox_CargaDeDatos.ResumeLayout(false);
            this.grpBox_CargaDeDatos.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
