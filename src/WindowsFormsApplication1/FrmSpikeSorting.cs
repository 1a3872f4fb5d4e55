/*
 * Loads numeric settings from the application configuration into VariablesGlobales, lets the user
 * pick a data file, reads its lines into the global datos vector, and provides the numeric
 * routines that turn detected spikes into wavelet features. CargarParametros must run before
 * loading, because LeerArchivo takes its line limits and header and footer sizes from those
 * globals. ElegirArchivo stores the path that LeerArchivo opens. Wave_caract runs a Haar wavelet
 * decomposition on each spike (wavelet_descomp → ObtenerIndices, convdown → Matrix_Conv), scores
 * every coefficient position with test_ks, which uses erf, and keeps the positions that score
 * highest.
 */
#define LOG
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Configuration;
using System.Security.Cryptography;


namespace WindowsFormsApplication1
{
    public partial class FrmSpikeSorting : Form
    {
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ayudaToolStripMenuItem;
        private System.Windows.Forms.Button btn_CargarDatos;
        private System.Windows.Forms.Button btn_Salir;
        private System.Windows.Forms.Button btn_ClusteringGenetico;
        private System.Windows.Forms.Panel pnl_SpikeSorting;
        private System.Windows.Forms.FolderBrowserDialog fldBrwD;
        private System.Windows.Forms.ToolStripMenuItem opcionesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem acercaDeToolStripMenuItem;
        private System.Windows.Forms.Button btn_Selec_Spikes;
        private System.Windows.Forms.ToolStripMenuItem configuraciónToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog OFileDlg1;
        private System.Windows.Forms.Panel pnl_grp1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chrt_Senial;
        private System.Windows.Forms.Panel pnl_grp2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chrt_kN2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chrt_kN1;
        private System.Windows.Forms.CheckBox chkB_Grilla_Datos;
        private System.Windows.Forms.CheckBox chkB_UmbralMax;
        private System.Windows.Forms.CheckBox chkB_Umbral;
        private System.Windows.Forms.Label lbl_porcentaje;
        private System.Windows.Forms.Button btm_Exportar;
        private System.ComponentModel.BackgroundWorker BckGWorkerAGenetico;
        private System.Windows.Forms.DataVisualization.Charting.Chart chrt_kN3;
        private System.Windows.Forms.CheckBox chkB_Leyenda_Datos;
        private System.Windows.Forms.GroupBox grpBox_KN1;
        private System.Windows.Forms.CheckBox chkB_VerTotalSpikesConfig1;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.GroupBox grpBox_KN3;
        private System.Windows.Forms.CheckBox chkB_VerTotalSpikesConfig3;
        private System.Windows.Forms.HScrollBar hScrollBar3;
        private System.Windows.Forms.GroupBox grpBox_KN2;
        private System.Windows.Forms.CheckBox chkB_VerTotalSpikesConfig2;
        private System.Windows.Forms.HScrollBar hScrollBar2;
        /// <summary>
        /// Started from btn_CargarDatos_Click with cancellation and progress reporting switched on;
        /// the Stop loading branch of that handler calls CancelAsync on it.
        /// </summary>
        private System.ComponentModel.BackgroundWorker BckGWorkerCDatos;
        private System.ComponentModel.BackgroundWorker BckGWorkerDSpikes;
        private System.Windows.Forms.Label lbl_NSpikes;
        private System.Windows.Forms.Label lbl_NSpikesLeyenda;
        private System.Windows.Forms.Label lbl_NLineas;
        private System.Windows.Forms.Label lbl_NLineasLeyenda;
        private System.Windows.Forms.Label lbl_Resultado_Target1;
        private System.Windows.Forms.Label lbl_Resultado_Target3;
        private System.Windows.Forms.Label lbl_Resultado_Target2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chrt_Resultados1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chrt_Resultados3;
        private System.Windows.Forms.DataVisualization.Charting.Chart chrt_Resultados2;
        private System.Windows.Forms.Label lbl_estado;
        private System.Windows.Forms.ProgressBar prgBar;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first so the controls exist. CargarParametros then fills the
        /// globals, so a setting that is missing or cannot be converted throws while the form is
        /// being built.
        /// </summary>
        public FrmSpikeSorting()
        {
            InitializeComponent();
            CargarParametros();
        }

        /// <summary>
        /// Each setting is read as text by LeerParametro and converted to the global's type.
        /// Double.Parse and Convert use the current culture, so the decimal separator in the file
        /// must match it. A missing key returns the fixed message text from LeerParametro, and
        /// converting that text throws FormatException. The method returns true whenever it does
        /// not throw.
        /// </summary>
        public static bool CargarParametros()
        {
            VariablesGlobales.max_cant_lineas = System.Convert.ToUInt64(LeerParametro("max_cant_lineas"));
            VariablesGlobales.lineas_encabezado = System.Convert.ToUInt64(LeerParametro("lineas_encabezado"));
            VariablesGlobales.lineas_piedepagina = System.Convert.ToUInt64(LeerParametro("lineas_piedepagina"));
            VariablesGlobales.fs = Double.Parse(LeerParametro("fs"));
            VariablesGlobales.unidad_amplitud = LeerParametro("unidad_amplitud");
            VariablesGlobales.deteccion = LeerParametro("deteccion");
            VariablesGlobales.ref_ms = Double.Parse(LeerParametro("ref_ms"));
            VariablesGlobales.stdmax = System.Convert.ToDouble(LeerParametro("stdmax"));
            VariablesGlobales.stdmin = System.Convert.ToDouble(LeerParametro("stdmin"));
            VariablesGlobales.w_pre = System.Convert.ToUInt32(LeerParametro("w_pre"));
            VariablesGlobales.w_post = System.Convert.ToUInt32(LeerParametro("w_post"));
            VariablesGlobales.cromosomas = System.Convert.ToInt32(LeerParametro("cromosomas"));
            VariablesGlobales.iteraciones = System.Convert.ToInt32(LeerParametro("iteraciones"));
            VariablesGlobales.kmin = System.Convert.ToInt32(LeerParametro("kmin"));
            VariablesGlobales.kmax = System.Convert.ToInt32(LeerParametro("kmax"));
            VariablesGlobales.tcruza = System.Convert.ToDouble(LeerParametro("tasa_cruza"));
            VariablesGlobales.tmutacion = System.Convert.ToDouble(LeerParametro("tasa_mutacion"));
            VariablesGlobales.semilla_random = System.Convert.ToInt32(LeerParametro("semilla_random"));
            VariablesGlobales.max_spikes_agraficar = System.Convert.ToInt32(LeerParametro("max_spikes_agraficar"));
            VariablesGlobales.rel_dist_clusters = System.Convert.ToDouble(LeerParametro("rel_dist_clusters"));
            VariablesGlobales.escalas = System.Convert.ToDouble(LeerParametro("escalas"));
            VariablesGlobales.entradas = System.Convert.ToUInt32(LeerParametro("entradas"));
            // Refractory period in samples, rounded down: ref_ms 1.5 at fs 24000 Hz gives 1.5 × 24
            // = 36 samples. This depends on fs and ref_ms already being loaded by the lines above.
            VariablesGlobales.reff = System.Convert.ToInt32(Math.Floor(VariablesGlobales.ref_ms * ((VariablesGlobales.fs) / 1000)));
            return true;
        }
        
        /// <summary>
        /// Returns the appSettings value, or a fixed message string when the key is absent or the
        /// configuration cannot be read. Callers that convert the result therefore fail at
        /// conversion, not here.
        /// </summary>
        public static string LeerParametro(string key)
        {
            try
            {
                return ConfigurationManager.AppSettings[key] ?? "Parámetro no encontrado";
            }
            catch (ConfigurationErrorsException)
            {
                return "Error leyendo la configuración de aplicación";
            }
        }
       
        /// <summary>
        /// Only updates a key that already exists; it never adds one. Returns the stored value on
        /// success, or one of two message strings otherwise.
        /// </summary>
        public static string ModificarParametro(String key, String value)
        {
            try
            {
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                KeyValueConfigurationCollection settings = configuration.AppSettings.Settings;
                if (settings[key] == null)
                {
                    return "Parámetro no encontrado";
                }
                else
                {
                    settings[key].Value = value;
                    configuration.Save(ConfigurationSaveMode.Modified);
                    // ConfigurationManager.AppSettings caches the section. Without this refresh,
                    // LeerParametro would keep returning the old value for the rest of the run.
                    ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);
                    return settings[key].Value;
                }
            }
            catch (ConfigurationErrorsException)
            {
                return "Error escribiendo la configuración de aplicación";
            }
        }

        /// <summary>
        /// The button's Text works as the state of the load cycle. "&amp;Load data" starts loading,
        /// "&amp;Stop loading" cancels it, and "&amp;Reset" restarts the program. The comparisons
        /// are exact, mnemonic ampersand included, so renaming the text breaks the branching.
        /// </summary>
        private void btn_CargarDatos_Click(object sender, EventArgs e)
        {
            if (btn_CargarDatos.Text == "&Load data")
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None; //instancio el cuadro de mensaje
                result = MessageBox.Show("The currently set sample rate is " + VariablesGlobales.fs.ToString() + " Hz.\nDo you want to modify it?", "Attention", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    // Answering Yes only opens the configuration menu item; no file is loaded, and
                    // the user has to press Load data again.
                    configuraciónToolStripMenuItem.PerformClick();
                }
                else
                {
                    if (ElegirArchivo())
                    {
                        // From here the button switches to "&Stop loading" and Exit is disabled,
                        // so the form cannot close mid-load through that button.
                        this.Text = "Spike Sorting - " + VariablesGlobales.nombre_archivo;
                        lbl_estado.Visible = true;
                        Estado("Uploading data");
                        btn_CargarDatos.Text = "&Stop loading";
                        this.Cursor = Cursors.WaitCursor;
                        btn_CargarDatos.Update();
                        btn_Salir.Enabled = false;
                        // The progress bar maximum is the configured line limit; Convert.ToInt32
                        // throws OverflowException if max_cant_lineas exceeds int.MaxValue.
                        InicializarBarraProgreso(Convert.ToInt32(VariablesGlobales.max_cant_lineas));
                        // Both flags must be set before RunWorkerAsync; CancelAsync and
                        // ReportProgress throw on a worker that does not support them.
                        BckGWorkerCDatos.WorkerSupportsCancellation = true;
                        BckGWorkerCDatos.WorkerReportsProgress = true;
                        BckGWorkerCDatos.RunWorkerAsync();
                    }
                }
            }
            else if (btn_CargarDatos.Text == "&Reset")
            {
                // The flag is cleared first and set true only after the user confirms, just before
                // the new process is started and this one exits.
                VariablesGlobales.boton_reset_activado = false;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None; //instancio el cuadro de mensaje
                result = MessageBox.Show("Are you sure you want to restart the application?", "Attention", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    VariablesGlobales.boton_reset_activado = true;
                    // The new instance is launched before Exit so it starts even though this
                    // process is shutting down.
                    System.Diagnostics.Process.Start(System.Windows.Forms.Application.ExecutablePath);
                    System.Windows.Forms.Application.Exit();
                }                
            }
            else if(btn_CargarDatos.Text == "&Stop loading")
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None; //instancio el cuadro de mensaje
                result = MessageBox.Show("Do you really want to cancel the data upload process?", "Attention", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    // CancelAsync only raises CancellationPending; the load stops only when the
                    // worker's code checks it. The UI is reset right away without waiting for
                    // that.
                    BckGWorkerCDatos.CancelAsync();
                    btn_CargarDatos.Text = "&Load data";
                    lbl_NLineasLeyenda.Visible = false;
                    lbl_NLineas.Visible = false;
                    lbl_NLineas.Text = "0";
                    btn_Salir.Enabled = true; 
                }
            }
        }

        /// <summary>
        /// Returns true and stores both the full path and the bare file name only when the dialog
        /// closes with OK; on cancel, the globals keep their previous values.
        /// </summary>
        private bool ElegirArchivo()
        {
            bool bolretorno = false;
            this.OFileDlg1.DefaultExt = "txt";
            this.OFileDlg1.Title = "Select the file with the acquired data";
            this.OFileDlg1.Filter = "Text Files (.txt)|*.txt|Comma Separated File (*.csv)|*.csv";

            if (this.OFileDlg1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                bolretorno = true;
                VariablesGlobales.nombre_archivo_completo = this.OFileDlg1.FileName;
                VariablesGlobales.nombre_archivo = this.OFileDlg1.SafeFileName;  // nombre del archivo sin la ruta 
            }
            else
            {
                bolretorno = false;
            }
            return bolretorno;
        }

        /// <summary>
        /// Reads at most max_cant_lineas lines, skips the first lineas_encabezado, and parses each
        /// non-blank line as one double straight into VariablesGlobales.datos[x]. datos always
        /// keeps one spare slot past the last value, because the array grows by one only after a
        /// successful parse. This requires datos to have at least one element on entry. Returns
        /// false after showing a message when fewer than 20 slots remain or any exception occurs.
        /// </summary>
        public bool LeerArchivo()
        {
            
            // The reader is created before the try block, so a missing or locked file throws to
            // the caller instead of reaching the message box below.
            StreamReader objReader = new StreamReader(VariablesGlobales.nombre_archivo_completo);
            int x = 0;
            string texto;
            ulong i;
            Int64 p = 0;
            bool bolretorno = true;
            try
            {
                //Proceso de datos de archivo
                 x= 0;
                i = 1;
                // inicioLineas keeps the value count at the start of each of the last
                // lineas_piedepagina lines, so the footer can be cut by lines, numeric or not.
                int[] inicioLineas = new int[Math.Max(1UL, VariablesGlobales.lineas_piedepagina)];
                while (!objReader.EndOfStream && i <= VariablesGlobales.max_cant_lineas)
                {
                    inicioLineas[i % (ulong)inicioLineas.Length] = x;
                    texto = objReader.ReadLine();
                    if (i > VariablesGlobales.lineas_encabezado)
                    {
                        if (texto != null && texto.Trim() != "")
                        {
                            // The parse targets the spare slot. If it fails, TryParse writes 0
                            // there and x does not advance, so the next line overwrites that slot.
                            // The array only grows after a success.
                            if (Double.TryParse(texto, out VariablesGlobales.datos[x]))
                            {
                                Array.Resize(ref VariablesGlobales.datos, VariablesGlobales.datos.Length + 1);
                                x = x + 1;
                            }
                        }
                    }
                    i += 1;
                }

                if (VariablesGlobales.lineas_piedepagina != 0 && objReader.EndOfStream)
                {
                    // The footer is the file's last lineas_piedepagina lines, so it is cut only
                    // when reading reached the end: the values those lines added are subtracted
                    // from the array length, which at this point includes the spare slot, and the
                    // slot that becomes the spare one is cleared. A negative result is clamped to
                    // 0, which empties the vector.
                    ulong primeraLineaPie = i - Math.Min(i - 1, VariablesGlobales.lineas_piedepagina);
                    // Example: x = 7 values and Length 8 (7 values plus the spare slot), with the
                    // footer lines starting at count 5. Then p = 8 − (7 − 5) = 6, which keeps 5
                    // values and a new spare slot.
                    p = (VariablesGlobales.datos.Length - (x - inicioLineas[primeraLineaPie % (ulong)inicioLineas.Length]));
                    if (p < 0)
                    {
                        p = 0;
                    }
                    Array.Resize(ref VariablesGlobales.datos, Convert.ToInt32(p));
                    if (VariablesGlobales.datos.Length > 0) { VariablesGlobales.datos[VariablesGlobales.datos.Length - 1] = 0; }
                }
                // The count includes the spare slot, so at least 19 parsed values are needed to
                // continue.
                if (VariablesGlobales.datos.Length < 20)
                {
                    MessageBox.Show("Reading values \u200B\u200Bwith the parameters configured in App.config.xml returned less than 20 inserts into the data vector. Correct the parameters or use a larger data file to be able to continue with the process", "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    bolretorno = false;
                }
                
            }
            catch (Exception ex)
            {
                // Any failure, including an index error when datos starts empty, is shown with the
                // exception's Source as the caption, and the method returns false; the finally
                // block still closes the reader.
                MessageBox.Show(ex.Message, ex.Source);
                bolretorno = false;
            }
            finally
            {
                objReader.Close();
            }
            return bolretorno;
        }

        /// <summary>
        /// Returns a new array of the same length; the input is not modified.
        /// </summary>
        public Double[] AbsVector(Double[] vector)
        {
            Double[] vectorresultado = new Double[1];
            Array.Resize(ref vectorresultado, vector.Length);
            for (int i = 0; i < vector.Length; i++)
            {
                vectorresultado[i] = Math.Abs(vector[i]);
            }
            return vectorresultado;

        }

        /// <summary>
        /// Sorts the caller's array in place, so its order changes after the call. Example: {3, 1,
        /// 2, 4} sorts to 1, 2, 3, 4, and the even length gives (2 + 3) / 2 = 2.5. An empty array
        /// indexes position −1 and throws.
        /// </summary>
        public Double Mediana(Double[] vector)
        {
            Double retorno = 0;
            Array.Sort(vector);
            if (vector.Length % 2 == 0)
            {
                retorno = (vector[vector.Length / 2 - 1] + vector[vector.Length / 2]) / 2;
            }
            else
            {
                retorno = vector[vector.Length / 2];
            }
            return retorno;
        }

        /// <summary>
        /// Plain arithmetic mean; for an empty array the double division 0/0 gives NaN.
        /// </summary>
        public Double Media(Double[] vector)
        {
            Double medvector = 0;
            for (int i = 0; i < vector.Length; i++)
            {
                medvector = medvector + vector[i];
            }
            return medvector / vector.Length;
        }

        /// <summary>
        /// Sample standard deviation with an n − 1 denominator. Example: {2, 4, 6} has mean 4 and
        /// squared deviations summing to 8; 8 / 2 = 4, and the square root is 2. Average() throws
        /// on an empty array, and a single element gives 0/0 = NaN.
        /// </summary>
        public Double STD(Double[] vector)
        {
            Double media = 0;
            Double sumatoria = 0;
            media = vector.Average(); //media
            for (int i = 0; i < vector.Length; i++)
            {
                sumatoria = sumatoria + System.Math.Pow((vector[i] - media), 2);   //se eleva cada componente a la 2
            }

            return Math.Sqrt(sumatoria / (vector.Length - 1));  // se calcula la raiz de la sumatoria de los componentes elevados a 2

        }

        /// <summary>
        /// Scans positions desde to hasta, 1-based and inclusive, in two passes: one to count the
        /// matches, one to fill an array sized count + 1. It returns the 0-based index plus plus
        /// for each match. The extra slot is trimmed when anything matched; otherwise the result is
        /// the single value −999999999. Example: {5, 1, 7}, range 1 to 3, criterio 1, condicion 4
        /// gives {0, 2}. A criterio other than 1, 2 or 3 always yields the −999999999 result.
        /// </summary>
        public int[] Buscar(Double[] vector, int desde, int hasta, int criterio, double condicion, int plus = 0)
        {

            int[] retorno = new int[1]; 
            int arrayindice = 0;
            int elementosencontrados = 0;
            bool bol_entro = false;
            switch (criterio)
            {
                case 1://mayor
                    for (int i = (desde-1); i < hasta; i++)
                    {
                        if (vector[i] > condicion)
                        {
                            elementosencontrados++;
                        }
                    }
                    Array.Resize(ref retorno, retorno.Length + elementosencontrados);
                    for (int i = (desde-1); i < hasta; i++)
                    {
                        if (vector[i] > condicion)
                        {
                            retorno[arrayindice] = i + plus;
                            arrayindice = arrayindice + 1;
                            bol_entro = true;
                        }
                    }
                    break;
                case 2://menor
                    for (int i = (desde-1); i < hasta; i++)
                    {
                        if (vector[i] < condicion)
                        {
                            elementosencontrados++;
                        }
                    }
                    Array.Resize(ref retorno, retorno.Length + elementosencontrados);
                    for (int i = (desde-1); i < hasta; i++)
                    {
                        if (vector[i] < condicion)
                        {
                            retorno[arrayindice] = i + plus;
                            arrayindice = arrayindice + 1;
                            bol_entro = true;
                        }
                    }
                    break;
                case 3://igual
                    for (int i = (desde-1); i < hasta; i++)
                    {
                        if (vector[i] == condicion)
                        {
                            elementosencontrados++;
                        }
                    }
                    Array.Resize(ref retorno, retorno.Length + elementosencontrados);
                    for (int i = (desde-1); i < hasta; i++)
                    {
                        if (vector[i] == condicion)
                        {
                            retorno[arrayindice] = i + plus;
                            arrayindice = arrayindice + 1;
                            bol_entro = true;
                        }
                    }
                    break;
            }
            if (bol_entro == true)
            {
                Array.Resize(ref retorno, retorno.Length - 1);
            }
            else
            {
                retorno[0] = -999999999;
            }

            return retorno;

        }

        /// <summary>
        /// Copies positions desde to hasta, 1-based and inclusive, growing the array one slot at a
        /// time with a spare slot that is trimmed at the end. An empty range returns {−999999999}.
        /// Example: desde 2, hasta 4 returns vector[1], vector[2] and vector[3].
        /// </summary>
        public Double[] RecortarVector(Double[] vector, int desde, int hasta)
        {
            Double[] vectorretorno = new Double[1];
            int arrayindice = 0;
            bool bol_entro = false;

            for (int i = (desde-1); i < hasta; i++)
            {
                    vectorretorno[arrayindice] = vector[i];
                    Array.Resize(ref vectorretorno, vectorretorno.Length  +1);
                    arrayindice = arrayindice + 1;
                    bol_entro = true;
            }

            if (bol_entro == true)
            {
                Array.Resize(ref vectorretorno, vectorretorno.Length - 1);
            }
            else
            {
                vectorretorno[0] = -999999999;
            }

            return vectorretorno;
        }

        /// <summary>
        /// Converts the sample positions in VariablesGlobales.index to milliseconds as index / fs ×
        /// 1000; for example, 240 at fs 24000 becomes 10 ms.
        /// </summary>
        public Double[] IndicesAms()
        {
            Double[] retorno = new double[0];
            Array.Resize(ref retorno, VariablesGlobales.index.Length);
            retorno.Initialize();
            for (int i = 0; i < retorno.Length; i++)
            {
                retorno[i] = VariablesGlobales.index[i] / VariablesGlobales.fs * 1000;
            }
            return retorno;

        }       

        /// <summary>
        /// Treats each row of VariablesGlobales.spikes as one spike of lod samples and decomposes
        /// it with wavelet_descomp over escalas levels. Each coefficient position then becomes a
        /// column across all spikes and is scored by test_ks. The result keeps, for every spike,
        /// the entradas columns with the highest scores, highest first, rounded to 4 decimals.
        /// </summary>
        public double[,] Wave_caract()
        {
            double[,] coeficientesSeleccionados, coeficientes;
            double[] coeficientesTemp = new double[0];
            double[] spikeTemp = new double[0];
            double[] columna = new double[0];
            int lod = 0;
            int col = 0;
            double stdvector = 0;
            double min = 0;
            double max = 0;
            double[] estadisticoKS = new double[0];
            double[] KStemp = new double[0];
            bool rep = true;
            int repaux = 0;
            col = VariablesGlobales.spikes.GetLength(0);
            lod = VariablesGlobales.spikes.GetLength(1);
            coeficientes = new double[col, lod];
            coeficientes.Initialize();
            spikeTemp = new double[lod];
            spikeTemp.Initialize();
            columna = new double[col];
            columna.Initialize();

            for (int i = 0; i < col; i++)
            {
                for (int R = 0; R < lod; R++)
                {
                    spikeTemp[R] = VariablesGlobales.spikes[i, R];
                }
                // The copy below reads lod coefficients, so the decomposition must return at least
                // that many. That holds when the length halves evenly at every level; for example,
                // 64 samples over 4 levels gives details of 32 + 16 + 8 + 4 plus 4 approximations,
                // 64 in all.
                coeficientesTemp = wavelet_descomp(spikeTemp, VariablesGlobales.escalas);
                //En CoeficientesTemp vienen los coeficientes ya ordenados, entonces en la Matriz coeficientes guardo los datos directamente
                for (int R = 0; R < lod; R++)
                {
                    coeficientes[i, R] = coeficientesTemp[R];
                }
            }

            for (int i = 0; i < lod; i++)
            {
                columna.Initialize();
                for (int R = 0; R < columna.Length; R++)//Creo el Vector columna en el que almaceno el valor de cada uno de los coeficientes de cada una de las spikes. 
                {                                       //Esto es xq de cada Spikes tengo un coeficiente con el mismo ordinal i
                    columna[R] = coeficientes[R, i];
                }
                // Outliers are cut at mean ± 3 standard deviations with strict bounds. For
                // example, a column with mean 0 and standard deviation 1 keeps only values inside
                // (−3, 3). A constant column has a standard deviation of 0, keeps nothing, and so
                // scores 0.
                stdvector = STD(columna) * 3;
                min = columna.Average() - stdvector;
                max = columna.Average() + stdvector;
                repaux = 0;
                Array.Resize(ref estadisticoKS, 0);
                int elementosencontrados = 0;
                for (int R = 0; R < columna.Length; R++)// tomo todos los valores que esten entre el mínimo y el máximo
                {
                    if (columna[R] > min && columna[R] < max)
                    {
                        elementosencontrados++;
                    }
                }
                Array.Resize(ref estadisticoKS, estadisticoKS.Length + elementosencontrados);
                for (int R = 0; R < columna.Length; R++)//tomo todos los valores que esten entre el mínimo y el máximo
                {
                    if (columna[R] > min && columna[R] < max)
                    {
                        estadisticoKS[repaux] = columna[R];
                        repaux = repaux + 1;
                    }
                }
                // A column scores only when more than 10 values survive the cut; otherwise it gets
                // 0 and sorts to the bottom.
                if (estadisticoKS.Length > 10)// a partir de más de 10 resultados aplica el algoritmo test KS
                {
                    // KStemp grows by one slot per column, so KStemp[i] is always the slot just
                    // added.
                    Array.Resize(ref KStemp, KStemp.Length + 1);
                    KStemp[i] = test_ks(estadisticoKS);
                }
                else
                {
                    Array.Resize(ref KStemp, KStemp.Length + 1);
                    KStemp[i] = 0;
                }
            }

            //Para Ordenar el vector y que no se mescle con los datos guardados en coeficientes, agrego el vector creado al vector KStemp que tmb tiene su tabla asociada
            double[] vectorIndice = new double[KStemp.Length];
            for (int R = 0; R < vectorIndice.Length; R++)
            {
                vectorIndice[R] = R;
            }

            double datoretorno = 0;
            double guardandoindice = 0;
            rep = true;
            //Ordenar y guardar las posiciones de ordenamiento
            while (rep)
            {
                rep = false;
                for (int a = 0; a < KStemp.Length - 1; a++)
                {
                    if (KStemp[a] > KStemp[a + 1])
                    {
                        datoretorno = KStemp[a + 1];
                        KStemp[a + 1] = KStemp[a];
                        KStemp[a] = datoretorno;
                        guardandoindice = vectorIndice[a + 1];
                        vectorIndice[a + 1] = vectorIndice[a];
                        vectorIndice[a] = guardandoindice;
                        rep = true;
                    }
                }
            }

            // ordenados en forma inverso elijo los VariablesGlobales.entradas mas significativos
            double[] entradasvector = new double[VariablesGlobales.entradas];

            // Reads from the end of the ascending order, so the first chosen column has the
            // largest score. This requires entradas ≤ lod; otherwise the index goes negative.
            for (int i = 0; i < VariablesGlobales.entradas; i++)
            {
                entradasvector[i] = vectorIndice[lod - 1 - i];
            }

            // tomo la matriz y escojo los coeficientes mas representativos
            coeficientesSeleccionados = new double[col, Convert.ToInt32(VariablesGlobales.entradas)];
            coeficientesSeleccionados.Initialize();
            for (int i = 0; i < col; i++)
            {
                for (int a = 0; a < VariablesGlobales.entradas; a++)
                {
                    coeficientesSeleccionados[i, a] = Math.Round(coeficientes[i, System.Convert.ToInt32(entradasvector[a])], 4);
                }
            }

            return coeficientesSeleccionados;
        }


        /// <summary>
        /// Computes a Kolmogorov–Smirnov-style distance between the sample's empirical CDF and a
        /// normal CDF with the sample's own mean and standard deviation, and returns the largest
        /// gap. It sorts the caller's array in place. Example: {1, 2, 3} has steps 0, 1/3, 2/3, 1
        /// and z-values −1, 0, 1, so Φ ≈ 0.159, 0.5, 0.841. The largest gap is |2/3 − 0.841| ≈
        /// 0.175.
        /// </summary>
        public double test_ks(double[] vector)
        {
            double[] vectoraux = new double[0];
            double[] nuevovectoraux;
            double[] cumulativo = new double[0];
            double[] n = new double[0];
            double[] NouM;
            double media = 0;
            double std = 0;
            double cuenta = 0;
            double x = 0;
            double m = 0;
            double[] error1;
            double[] diferencia1;
            double[] diferencia2;
            double[] rdiferencia1;
            double[] rdiferencia2;
            double maximiza = 0;

            cuenta = vector.Length;
            Array.Sort(vector);

            Array.Resize(ref vectoraux, Convert.ToInt32(cuenta));
            for (int i = 0; i < cuenta; i++)
            {
                // Empirical CDF height after each sorted value: (i + 1) / n, so 1/3, 2/3, 1 for
                // three values.
                vectoraux[i] = ((i + 1) / cuenta);
            }


            n = vector.Distinct().ToArray();


            // When values repeat, each distinct value keeps the height of its last occurrence in
            // sorted order, where the empirical CDF lands after the whole run. Distinct() preserves
            // that sorted order, so n lines up with vector run by run.
            if (vector.Length != n.Length)
            {

                int j = 0;
                nuevovectoraux = new double[n.Length];
                for (int i = 0; i < vector.Length; i++)
                {
                    // A height is kept only where a run of equal values ends. Example: sorted {1,
                    // 1, 2} gives heights 1/3, 2/3, 1. At i = 0 the next value equals n[0] and is
                    // skipped; i = 1 keeps 2/3; i = 2 keeps 1. The result is {2/3, 1}.
                    if (i == vector.Length - 1 || vector[i + 1] != n[j])
                    {
                        nuevovectoraux[j] = vectoraux[i];
                        j++;
                    }
                    if (j == n.Length)
                    {
                        break;
                    }
                }
                vectoraux = nuevovectoraux;
                // cumulativo has a leading 0, so cumulativo[k] is the CDF just before distinct
                // value k and cumulativo[k + 1] is the CDF just after it.
                Array.Resize(ref cumulativo, vectoraux.Length + 1);
                cumulativo[0] = 0;
                for (int i = 0; i < vectoraux.Length; i++)
                {
                    cumulativo[i + 1] = vectoraux[i];
                }
            }
            else
            {
                Array.Resize(ref cumulativo, vectoraux.Length + 1);
                cumulativo[0] = 0;
                for (int i = 0; i < vectoraux.Length; i++)
                {
                    cumulativo[i + 1] = vectoraux[i];
                }
            }

            media = vector.Average();
            std = STD(vector);

            NouM = new double[n.Length];
            for (int i = 0; i < n.Length; i++)
            {
                NouM[i] = (n[i] - media) / std;
            }

            x = 0;
            // Mean 0 and standard deviation 1, because the values were already standardized above.
            m = 1;
            error1 = new double[NouM.Length];
            for (int i = 0; i < NouM.Length; i++)
            {
                // Standard normal CDF written as Φ(z) = 0.5 · erfc(−z / √2).
                error1[i] = 0.5 * erfc(-(NouM[i] - x) / (Math.Sqrt(2) * m));
            }

            diferencia1 = new double[error1.Length];
            diferencia2 = new double[error1.Length];
            // Gap below each step, between F before the value and Φ.
            for (int i = 0; i < error1.Length; i++)
            {
                diferencia1[i] = cumulativo[i] - error1[i];
            }

            // Gap above each step, between F after the value and Φ; together with diferencia1,
            // this covers both sides of every jump in the step function.
            for (int i = 1; i <= error1.Length; i++)
            {
                diferencia2[i - 1] = cumulativo[i] - error1[i - 1];
            }
            rdiferencia1 = AbsVector(diferencia1);
            rdiferencia2 = AbsVector(diferencia2);
            maximiza = Math.Max(rdiferencia1.Max(), rdiferencia2.Max());
            return maximiza;

        }

        public double erfc(double x)
        {
            //' Error Function: erfc(x) = 1-erf(x)
            return 1 - erf(x);

        }

        /// <summary>
        /// Polynomial approximation of erf, computed for |x| with the sign applied at the end,
        /// using erf(−x) = −erf(x).
        /// </summary>
        public double erf(double x)
        {
            //' constants
            double vara1 = 0.254829592;
            double vara2 = -0.284496736;
            double vara3 = 1.421413741;
            double vara4 = -1.453152027;
            double vara5 = 1.061405429;
            double p = 0.3275911;

            //' Save the sign of x
            int sign = 1; if (x < 0.0) sign = -1;
            x = Math.Abs(x);

            //' A&S formula 7.1.26
            double t = 1.0 / (1.0 + p * x);
            // For x = 0, t = 1 and the coefficients sum to 1, so y = 0 and erf(0) = 0 exactly.
            double y = 1.0 - (((((vara5 * t + vara4) * t) + vara3) * t + vara2) * t + vara1) * t * Math.Exp(-x * x);
            return sign * y;
        }

        /// <summary>
        /// Haar decomposition over n levels, using 0.7071 as 1/√2. Each level extends the signal by
        /// repeating its first and last sample, filters it with the low-pass and high-pass pair,
        /// and keeps every second output. The low-pass result becomes the next level's input. The
        /// return value is [final approximation, deepest detail, …, first detail]. Example: the
        /// pair x0 = 3, x1 = 1 gives approximation 0.7071 × 4 ≈ 2.83 and detail 0.7071 × 2 ≈ 1.41.
        /// </summary>
        public double[] wavelet_descomp(double[] vector, double n)
        {
            double[] TiLo = { 0.7071, 0.7071 };
            double[] TiHi = { -0.7071, 0.7071 };
            double[] S = new double[1];
            double level = 0;
            double lf = 0;
            double lx = 0;
            double first = 0;
            double last = 0;
            double[] aca;
            double[] d = new double[0];
            S[0] = vector.Length;
            level = 0;
            for (int i = 0; i < n; i++)
            {
                lf = TiLo.Length;//tam del filtro
                lx = vector.Length;//tam del vector
                first = lf - 1;//ultimo valor disponnible
                // For 8 samples and a 2-tap filter, last = 9. The extended signal of 10 samples
                // convolves to 11 values, and convdown keeps the middle 9 before downsampling them
                // to 4.
                last = lx + lf - 1;//ultimo valor que debe ser calculado

                //se calcular el índice de cada elemento a ser calculado
                double[] indices = ObtenerIndices(lx, 1);
                double[] x = new double[indices.Length];
                //se realiza la recopilación de los datos necesarios para realiaar la convolución
                for (int j = 0; j < indices.Length; j++)
                {
                    x[j] = vector[Convert.ToInt32(indices[j])];
                }
                // se realiza las dos convolución y el downsampling
                vector = convdown(x, TiLo, last, level);
                aca = convdown(x, TiHi, last, level);
                //se reagrupa los coeficientes de los diferentes niveles. d= aca + d
                d = ConcatenarVectores(aca, d);
                S = AgregaValorAVector(aca.Length, S, 1);
            }
            //al concluir el ciclo se debe agregar los ultimos coeficientes calculados, los correspondientes a la primera fila haci abajo agregar el angulo c a la izq
            d = ConcatenarVectores(vector, d);

            //al finalizar se encontrar los elementos antes mencionados en los vectores vector y d, y la cantidad de elementos de cada etapa en S 
            S = AgregaValorAVector(vector.Length, S, 1);
            return d;
        }

        /// <summary>
        /// Convolves xvec with fvec in full, trims the result symmetrically to lenKEPT values when
        /// lenKEPT is a whole number from 0 up to below the full length, and then keeps every
        /// second value. Downsampling starts at the 2nd value for an even shift and at the 1st for
        /// an odd one.
        /// </summary>
        public double[] convdown(double[] xvec, double[] fvec, double lenKEPT, double shift)
        {
            double[,] silen = new double[0, 0];
            double[] silenvector = new double[0];
            double[] vector = new double[0];
            double[,] x = new double[0, 0];
            double[,] f = new double[0, 0];
            double lx = 0;
            double lf = 1;
            double first = 0;
            double middle = 0;
            double last = 0;
            int j = 0;

            x = VectorAMatriz(xvec, 1);
            f = VectorAMatriz(fvec, 1);
            silen = Matrix_Conv(x, f); //en esta instancia lo que hacemos es obtener la convolución
            silenvector = MatrizAVector(silen);



            lx = silenvector.Length;

            if (lenKEPT >= 0 && lenKEPT < lx && lenKEPT == Math.Floor(lenKEPT))
            {
                // Example: 11 full values with lenKEPT 9 gives first = 1, so positions 2 to 10
                // (1-based) are kept, dropping one value from each end.
                first = (lx - lenKEPT) / 2;
                middle = 1 + Math.Floor(first);
                last = lx - Math.Ceiling(first);
                silenvector = RecortarVector(silenvector, Convert.ToInt32(middle), Convert.ToInt32(last));
            }
            else
            {
                middle = lf;
                last = lenKEPT;
            }
            j = 0;
            // Taking 1-based positions 2, 4, 6, … from the trimmed result pairs consecutive input
            // samples, such as x1 with x0, then x3 with x2.
            for (int R = 2 - (Convert.ToInt32(shift) % 2); R <= silenvector.Length; R += 2)
            {
                Array.Resize(ref vector, vector.Length + 1);
                vector[j] = (silenvector[R - 1]);
                j++;
            }
            return vector;
        }

        /// <summary>
        /// ubicacion 1 places valor in front and 2 places it at the end. Any other value returns a
        /// zero-filled array one longer than the input.
        /// </summary>
        public double[] AgregaValorAVector(double valor, double[] vector, int ubicacion)
        {
            double[] vectorafunction = new double[vector.Length + 1];


            switch (ubicacion)
            {
                case 1:
                    vectorafunction[0] = valor;
                    for (int i = 1; i < vector.Length + 1; i++)
                    {
                        vectorafunction[i] = vector[i - 1];
                    }
                    break;
                case 2:
                    for (int i = 0; i < vector.Length; i++)
                    {
                        vectorafunction[i] = vector[i];
                    }
                    vectorafunction[vector.Length] = valor;
                    break;
            }
            return vectorafunction;
        }

        /// <summary>
        /// Returns vector1 followed by vector2 in a new array; either may be empty.
        /// </summary>
        public double[] ConcatenarVectores(double[] vector1, double[] vector2)
        {
            double[] vectorretorno = new double[vector1.Length + vector2.Length];
            for (int i = 0; i < vector1.Length; i++)
            {
                vectorretorno[i] = vector1[i];
            }
            for (int i = vector1.Length; i < vector1.Length + vector2.Length; i++)
            {
                vectorretorno[i] = vector2[i - vector1.Length];
            }
            return vectorretorno;

        }

        /// <summary>
        /// Reads the first column when there are more rows than columns, and the first row
        /// otherwise, including for square matrices. All other cells are ignored.
        /// </summary>
        public double[] MatrizAVector(double[,] matriz)
        {
            double[] vector;
            int mxaux = 0;
            int xm = 0;
            int yM = 0;
            xm = matriz.GetLength(0);
            yM = matriz.GetLength(1);
            //define size
            mxaux = Math.Max(xm, yM);
            vector = new double[mxaux];
            for (int i = 0; i < mxaux; i++)
            {
                if (xm > yM)
                {
                    vector[i] = matriz[i, 0];
                }
                else
                {
                    vector[i] = matriz[0, i];
                }
            }

            return vector;
            //returns the vector
        }

        /// <summary>
        /// tipo 1 builds a 1×n row matrix; any other tipo builds an n×1 column.
        /// </summary>
        public double[,] VectorAMatriz(double[] vector, int tipo)
        {
            double[,] matriz;
            // tipo 1 de forma horizontal, otro valor en columna
            if (tipo == 1)
            {
                matriz = new double[1, vector.Length];
                int i = 0;
                while (i < vector.Length)
                {
                    matriz[0, i] = vector[i];
                    i++;
                }
            }
            else
            {
                matriz = new double[vector.Length, 1];
                int i = 0;
                while (i < vector.Length)
                {
                    matriz[i, 0] = vector[i];
                    i++;
                }
            }
            //return data in matrix format
            return matriz;
        }

        /// <summary>
        /// Returns a new matrix with rows and columns swapped; the input is not changed.
        /// </summary>
        public double[,] TransponerMatriz(double[,] matriz)
        {
            double[,] matrizretorno = new double[matriz.GetLength(1), matriz.GetLength(0)];

            for (int j = 0; j < matriz.GetLength(1); j++)
            {
                int i = 0;
                while (i < matriz.GetLength(0))
                {
                    matrizretorno[j, i] = matriz[i, j];
                    i++;
                }
            }

            return matrizretorno;
        }

        /// <summary>
        /// Builds the index list for symmetric extension: lf indices counting down to 0, then 0 to
        /// lx−1, then lx−1 counting down lf times. For example, lx 4 with lf 1 gives [0, 0, 1, 2,
        /// 3, 3], and lx 4 with lf 2 gives [1, 0, 0, 1, 2, 3, 3, 2].
        /// </summary>
        public double[] ObtenerIndices(double lx, double lf)
        {
            double[] vector = new double[0];
            int j = 0;



            j = 0;
            for (int R = Convert.ToInt32(lf) - 1; R > -1; R--)
            {
                Array.Resize(ref vector, vector.Length + 1);
                vector[j] = R;
                j++;
            }

            j = vector.Length;
            for (int R = 0; R < lx; R++)
            {
                Array.Resize(ref vector, vector.Length + 1);
                vector[j] = R;
                j++;
            }

            j = vector.Length;
            for (int R = Convert.ToInt32(lx) - 1; R > lx - lf - 1; R--)
            {
                Array.Resize(ref vector, vector.Length + 1);
                vector[j] = R;
                j++;
            }

            // Only when the signal is shorter than the filter: every index is folded by repeated
            // reflection until it lies between 1 and lx.
            if (lx < lf)
            {

                for (int i = 0; i < vector.Length; i++)
                {
                    if (vector[i] < 1)
                    {
                        vector[i] = (1 - vector[i]);
                    }
                }

                bool bol_repite = true;
                while (bol_repite)
                {
                    bol_repite = false;
                    for (int i = 0; i < vector.Length; i++)
                    {
                        if (vector[i] > lx)
                        {
                            vector[i] = 2 * lx + 1 - vector[i];
                            bol_repite = true;
                        }
                        if (vector[i] < 1)
                        {
                            vector[i] = 1 - vector[i];
                            bol_repite = true;
                        }
                    }
                }
            }
            return vector;

        }

        /// <summary>
        /// Full 2-D convolution producing (rowsA + rowsB − 1) × (colsA + colsB − 1) for non-empty
        /// inputs. Each output cell sums over every position in the output range and skips pairs
        /// that fall outside A or B. Example: the row [1, 2] convolved with [1, 1] gives [1, 3, 2].
        /// </summary>
        public double[,] Matrix_Conv(double[,] A, double[,] B)
        {
            double[,] BoA;
            double valor = 0;
            int lxoA, lyoA, lxoB, lyoB, lxoC;
            int lyoC = 0;
            lxoA = A.GetLength(0);
            lyoA = A.GetLength(1);
            lxoB = B.GetLength(0);
            lyoB = B.GetLength(1);

            lxoC = Math.Max(lxoA, lxoB);
            lxoC = Math.Max(lxoC, lxoA + lxoB - 1);
            lyoC = Math.Max(lyoA, lyoB);//define el tamalo de la matriz C que almacenará el producto de la convolución
            lyoC = Math.Max(lyoA + lyoB - 1, lyoC);

            //define the combined matrix
            BoA = new double[lxoC, lyoC];
            //genera el producto de convolución
            //Y guarda el valor en C
            for (int j = 0; j < lxoC; j++)
            {
                int i = 0;
                while (i < lyoC)
                {
                    valor = 0;
                    for (int x = 0; x < lxoC; x++)
                    {
                        for (int y = 0; y < lyoC; y++)
                        {
                            // These conditions keep the index into B, at (j − x, i − y), inside
                            // B's bounds.
                            if ((j - x) >= 0 && !((i - y) < 0) && !((j - x) >= lxoB))
                            {
                                // This keeps the second half of the B bound check and also
                                // requires (x, y) to lie inside A, since the loops run over the
                                // larger output size.
                                if (!((i - y) >= lyoB) && x < lxoA && y < lyoA)
                                {
                                    valor = valor + (A[x, y] * B[j - x, i - y]);
                                }
                            }
                        }
                    }
                    BoA[j, i] = valor;
                    i++;
                }
            }
            return BoA;
        }
    }
}
