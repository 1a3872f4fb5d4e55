using System;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class FrmSpikeSorting : Form
    {
        #region Genetic clustering
        /// <summary>
        /// Método principal para el Algoritmo genético
        /// </summary>
        private void BckGWorkerAGenetico_DoWork(object sender, DoWorkEventArgs e)
        {
            // The genetic run reads all of its inputs from VariablesGlobales, so they must be set
            // before the worker starts; inspk is indexed as [spike, feature], and its second
            // dimension gives the per-centre length used below.
            double[,] inspk = VariablesGlobales.inspk;
            int cromosomas = VariablesGlobales.cromosomas;
            int kmin = VariablesGlobales.kmin;
            int kmax = VariablesGlobales.kmax;
            int iteraciones = VariablesGlobales.iteraciones;
            double tcruza = VariablesGlobales.tcruza;
            double tmutacion = VariablesGlobales.tmutacion;
            int filas = inspk.GetLength(1);
            Array.Resize(ref VariablesGlobales.solucion, 0);
            // The best solution is laid out as a flat vector of kmax centres of filas values each,
            // plus three extra slots, so it can hold a solution for any k from kmin to kmax. For
            // example, filas = 10 and kmax = 5 give 53 elements.
            VariablesGlobales.solucion = new double[((filas * kmax) + 3)];
            VariablesGlobales.solucion.Initialize();
            // The ranges are computed once from the data and passed to Mutacion, so mutated genes
            // are drawn against the same bounds for every k.
            double[,] rangos = CalcularRangos(inspk);
            double[,,] poblacion;
            double[,] dist;
            // Every k from kmin through kmax inclusive gets its own freshly generated population;
            // nothing from the population of one k is carried over into the next.
            for (int k = kmin; k < kmax + 1; k++)
            {
                poblacion = GenerarCromosomas(inspk, k, filas, cromosomas);
                for (int i = 0; i < iteraciones; i++)
                {
                    // The result of CalcularDistCentros is read below as dist[0,0] (converted to
                    // an int) and dist[0,1], and it is handed whole to GenerarCopias, so its
                    // layout has to match what those calls expect.
                    dist = CalcularDistCentros(poblacion, inspk);
                    // The save and copy step only runs when procesar_solucion is set; when it is
                    // not, the loop still does crossover and mutation on the same population.
                    if (VariablesGlobales.procesar_solucion)
                    {
                        // The solution is saved before GenerarCopias rebuilds the population, so
                        // it is taken from the population that dist was computed for.
                        GuardarSolucion(poblacion, Convert.ToInt32(dist[0, 0]), dist[0, 1], k, filas);
                        poblacion = GenerarCopias(poblacion, dist, cromosomas, k, filas);
                    }
                    poblacion = Crossover(poblacion, tcruza, k, cromosomas, filas);
                    poblacion = Mutacion(poblacion, tmutacion, k, cromosomas, filas, rangos);
                    // One progress report is sent per iteration, and ProgressChanged advances the
                    // bar by one step for each. The bar's step count therefore has to agree with
                    // (kmax - kmin + 1) * iteraciones for it to fill exactly.
                    BckGWorkerAGenetico.ReportProgress(i);
                    // Cancellation is checked only after a full generation has finished, so a stop
                    // request can wait up to one generation before it takes effect.
                    if (BckGWorkerAGenetico.CancellationPending) { e.Cancel = true; return; }
                }
            }
            // This value serves as an end marker, not a percentage. ProgressChanged compares
            // against the same literal to fill the bar, so both places have to change together.
            BckGWorkerAGenetico.ReportProgress(1493214750);
        }

        /// <summary>
        /// El algoritmo genetico retorna el porcentaje de realización del process
        /// </summary>
        private void BckGWorkerAGenetico_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The end marker fills the bar completely; every other report moves it forward by one
            // step, whatever value it carries.
            if (e.ProgressPercentage == 1493214750) { this.prgBar.Value = this.prgBar.Maximum; } else { this.prgBar.PerformStep(); }
        }

        /// <summary>
        /// El algoritmo genético verifica si ocurrieron errores en el proceso, fué cancelado, o se ejecutó correctamente
        /// </summary>
        private void BckGWorkerAGenetico_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
                Estado("Clustering canceled");
                this.btn_ClusteringGenetico.Enabled = true;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            else if (e.Error != null)
            {
                MessageBox.Show("There was an error in the execution of the clustering. Details: " + e.Error.ToString());
                this.btn_ClusteringGenetico.Text = "&Clustering";
                Estado("Clustering error");
                this.btn_ClusteringGenetico.Enabled = true;
                this.btm_Exportar.Enabled = true;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            else
            {
                Estado("Clustering finished");
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                Estado("Sorting spikes..");
                // Spikes have to be classified before plotting, because GraficarClustering reads
                // the per-cluster arrays and counts that this call fills in.
                ClasificarSpikes(VariablesGlobales.spikes, VariablesGlobales.inspk, VariablesGlobales.solucion, VariablesGlobales.indexMS);
                this.Cursor = System.Windows.Forms.Cursors.Default;
                 Estado("Classified spikes");
                 // Index 1 of the solution is read here as the number of clusters found. Only
                 // three charts exist, so any clusters past the third are not drawn.
                 if (VariablesGlobales.solucion[1] > 3)
                 {
                     string msj = "Detected " + VariablesGlobales.solucion[1].ToString() + " Clusters-Neurons in Clustering; only 3 will be graphed. Retry again modifying the configuration parameters or changing the data set";
                     MessageBox.Show(msj, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                Estado("Ploting clusters..");
                RedimensionarPanelInferior(VariablesGlobales.RAncho, VariablesGlobales.RAlto);
                // Only the three per-cluster arrays are passed in; the 800 and
                // max_spikes_agraficar arguments are handed to the plotting routine as they are.
                GraficarClustering(VariablesGlobales.conteospikesclas, VariablesGlobales.spikeskN1, VariablesGlobales.spikeskN2, VariablesGlobales.spikeskN3, 800, VariablesGlobales.max_spikes_agraficar, VariablesGlobales.unidad_amplitud);
                Estado("Ploted clusters");
                this.btn_ClusteringGenetico.Text = "&Re-execute Clustering";
                this.btn_ClusteringGenetico.Enabled = true;
                this.btn_Salir.Enabled = true;
                this.btn_CargarDatos.Enabled = true;
                this.btm_Exportar.Enabled = true;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            return;
        }
        #endregion


        #region Mouse Pointer
        /// <summary>
        /// Evento que controla el cursor del mouse mientras el programa proceso clustering
        /// Mientras el cursor está sobre este control . El cursor del mouse se habilita
        /// </summary>
        private void btn_ClusteringGenetico_MouseMove(object sender, MouseEventArgs e)
        {
            // These cursor handlers recognise a running clustering by the button's caption, so
            // they depend on that caption staying exactly "&Stop clustering".
            if (this.btn_ClusteringGenetico.Text == "&Stop clustering")
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Evento que controla el cursor del mouse mientras el programa proceso clustering
        /// Cuando el cursor no está sobre el control. El cursor vuelve a forma de espera
        /// </summary>
        private void btn_ClusteringGenetico_MouseLeave(object sender, EventArgs e)
        {
            if (this.btn_ClusteringGenetico.Text == "&Stop clustering")
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// Evento que controla el cursor del mouse mientras el programa proceso clustering
        /// Mientras el cursor está sobre este control . El cursor del mouse se habilita
        /// </summary>
        private void chkB_Umbral_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.btn_ClusteringGenetico.Text == "&Stop clustering")
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Evento que controla el cursor del mouse mientras el programa proceso clustering
        /// Cuando el cursor no está sobre el control. El cursor vuelve a forma de espera
        /// </summary>
        private void chkB_Umbral_MouseLeave(object sender, EventArgs e)
        {
            if (this.btn_ClusteringGenetico.Text == "&Stop clustering")
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// Evento que controla el cursor del mouse mientras el programa proceso clustering
        /// Mientras el cursor está sobre este control . El cursor del mouse se habilita
        /// </summary>
        private void chkB_UmbralMax_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.btn_ClusteringGenetico.Text == "&Stop clustering")
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Evento que controla el cursor del mouse mientras el programa proceso clustering
        /// Cuando el cursor no está sobre el control. El cursor vuelve a forma de espera
        /// </summary>
        private void chkB_UmbralMax_MouseLeave(object sender, EventArgs e)
        {
            if (this.btn_ClusteringGenetico.Text == "&Stop clustering")
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// Evento que controla el cursor del mouse mientras el programa proceso clustering
        /// Cuando el cursor no está sobre el control. El cursor vuelve a forma de espera
        /// </summary>
        private void chkB_Grilla_Datos_MouseLeave(object sender, EventArgs e)
        {
            if (this.btn_ClusteringGenetico.Text == "&Stop clustering")
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// Evento que controla el cursor del mouse mientras el programa proceso clustering
        /// Mientras el cursor está sobre este control . El cursor del mouse se habilita
        /// </summary>
        private void chkB_Grilla_Datos_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.btn_ClusteringGenetico.Text == "&Stop clustering")
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Muestra u oculta la leyenda del gráfico de datos según el estado del control
        /// </summary>
        private void chkB_Leyenda_Datos_CheckedChanged(object sender, EventArgs e)
        {
            if (chkB_Leyenda_Datos.Checked)
            {
                GraficarLeyenda();
            }
            else
            {
                DesGraficarLeyenda();
            }
        }

        /// <summary>
        /// Evento que controla el cursor del mouse mientras el programa proceso clustering
        /// Mientras el cursor está sobre este control . El cursor del mouse se habilita
        /// </summary>
        private void chkB_Leyenda_Datos_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.btn_ClusteringGenetico.Text == "&Stop clustering")
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Evento que controla el cursor del mouse mientras el programa proceso clustering
        /// Cuando el cursor no está sobre el control. El cursor vuelve a forma de espera
        /// </summary>
        private void chkB_Leyenda_Datos_MouseLeave(object sender, EventArgs e)
        {
            if (this.btn_ClusteringGenetico.Text == "&Stop clustering")
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// Evento que controla el cursor del mouse mientras el programa proceso la detección
        /// Cuando el cursor no está sobre el control. El cursor vuelve a forma de espera
        /// </summary>
        private void btn_Selec_Spikes_MouseLeave(object sender, EventArgs e)
        {
            // Detection in progress is recognised in the same way, by the caption "&Stop
            // detection" on the button.
            if (this.btn_Selec_Spikes.Text == "&Stop detection")
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// Evento que controla el cursor del mouse mientras el programa proceso la detección
        /// Mientras el cursor está sobre este control . El cursor del mouse se habilita
        /// </summary>
        private void btn_Selec_Spikes_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.btn_Selec_Spikes.Text == "&Stop detection")
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Evento de cambio de la barra de scroll (configuracion 1)
        /// </summary>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            // Moving the scroll bar turns off "view all" first, then leaves only the series whose
            // index equals the scroll value visible. The scroll range therefore has to match the
            // chart's series count.
            this.chkB_VerTotalSpikesConfig1.Checked = false;
            for (int i = 0; i < this.chrt_kN1.Series.Count; i++)
            {
                if (this.hScrollBar1.Value == i)
                {
                    this.chrt_kN1.Series[i].Enabled = true;
                }
                else
                {
                    this.chrt_kN1.Series[i].Enabled = false;
                }
            }
        }

        /// <summary>
        /// Evento de cambio de la barra de scroll (configuracion 2)
        /// </summary>
        private void hScrollBar2_Scroll(object sender, ScrollEventArgs e)
        {
            this.chkB_VerTotalSpikesConfig2.Checked = false;
            for (int i = 0; i < this.chrt_kN2.Series.Count; i++)
            {
                if (this.hScrollBar2.Value == i)
                {
                    this.chrt_kN2.Series[i].Enabled = true;
                }
                else
                {
                    this.chrt_kN2.Series[i].Enabled = false;
                }
            }
        }

        /// <summary>
        /// Evento de cambio de la barra de scroll (configuracion 3)
        /// </summary>
        private void hScrollBar3_Scroll(object sender, ScrollEventArgs e)
        {
            this.chkB_VerTotalSpikesConfig3.Checked = false;
            for (int i = 0; i < this.chrt_kN3.Series.Count; i++)
            {
                if (this.hScrollBar3.Value == i)
                {
                    this.chrt_kN3.Series[i].Enabled = true;
                }
                else
                {
                    this.chrt_kN3.Series[i].Enabled = false;
                }
            }
        }

        /// <summary>
        /// Acciones al hacer checked/unchecked sobre la opcion "Ver todos" (configuracion 1)
        /// </summary>
        private void chkB_VerTodos1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkB_VerTotalSpikesConfig1.Checked)
            {
                for (int i = 0; i < this.chrt_kN1.Series.Count; i++)
                {
                    this.chrt_kN1.Series[i].Enabled = true;
                }
            }
            else
            {
                // When "view all" is unchecked, the view falls back to the single series chosen by
                // the scroll bar.
                for (int i = 0; i < this.chrt_kN1.Series.Count; i++)
                {
                    if (this.hScrollBar1.Value == i)
                    {
                        this.chrt_kN1.Series[i].Enabled = true;
                    }
                    else
                    {
                        this.chrt_kN1.Series[i].Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Acciones al hacer checked/unchecked sobre la opcion "Ver todos" (configuracion 2)
        /// </summary>
        private void chkB_VerTodos2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkB_VerTotalSpikesConfig2.Checked)
            {
                for (int i = 0; i < this.chrt_kN2.Series.Count; i++)
                {
                    this.chrt_kN2.Series[i].Enabled = true;
                }
            }
            else
            {
                for (int i = 0; i < this.chrt_kN2.Series.Count; i++)
                {
                    if (this.hScrollBar2.Value == i)
                    {
                        this.chrt_kN2.Series[i].Enabled = true;
                    }
                    else
                    {
                        this.chrt_kN2.Series[i].Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Acciones al hacer checked/unchecked sobre la opcion "Ver todos" (configuracion 3)
        /// </summary>
        private void chkB_VerTodos3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkB_VerTotalSpikesConfig3.Checked)
            {
                for (int i = 0; i < this.chrt_kN3.Series.Count; i++)
                {
                    this.chrt_kN3.Series[i].Enabled = true;
                }
            }
            else
            {
                for (int i = 0; i < this.chrt_kN3.Series.Count; i++)
                {
                    if (this.hScrollBar3.Value == i)
                    {
                        this.chrt_kN3.Series[i].Enabled = true;
                    }
                    else
                    {
                        this.chrt_kN3.Series[i].Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// This returns the midpoint of the most populated of n_bins equal-width bins spanning the
        /// data range, with the min and max rounded to two decimals. For example, values from 0 to
        /// 10 with n_bins = 5 give bins 2 wide; if most values fall in [4,6), it returns 5. The
        /// input must be non-empty, and n_bins must be greater than zero.
        /// </summary>
        public double CalcularModaRangos(double[] IntervalokN, uint n_bins)
        {
            double Moda = 0;
            double MinimoIntervalo = Math.Round(Enumerable.Min(IntervalokN), 2);
            double MaximoIntervalo = Math.Round(Enumerable.Max(IntervalokN), 2);
            double RangoTotal = Math.Round(MaximoIntervalo - MinimoIntervalo, 2);
            double RangoUnitario = RangoTotal / n_bins;
            double[,] Rango = new double[n_bins, 2];
            int[] RepeticionesRango = new int[n_bins];
            double s = MinimoIntervalo;
            int indexRango = 0, val = 0, indexModa = 0;
            double A = 0, B = 0;
            RepeticionesRango.Initialize();
            for (int j = 0; j < n_bins; j++)
            {
                Rango[j, 0] = s;
                // The last bin ends exactly at the maximum, so rounding drift in s cannot leave
                // the largest value outside every bin.
                if (j == n_bins - 1)
                {
                    Rango[j, 1] = MaximoIntervalo;
                }
                else
                {
                    Rango[j, 1] = s + RangoUnitario;
                }
                s = s + RangoUnitario;
            }
            for (int i = 0; i < IntervalokN.Length; i++)
            {
                indexRango = BuscaRango(Rango, IntervalokN[i]);
                RepeticionesRango[indexRango] = RepeticionesRango[indexRango] + 1;
            }

            // When two bins tie, IndexOf picks the first, so the lower bin wins.
            val = Enumerable.Max(RepeticionesRango);
            indexModa = Array.IndexOf(RepeticionesRango, val);
            A = Rango[indexModa, 0];
            B = Rango[indexModa, 1];
            Moda = (A + B) / 2;
            return Moda;
        }

        /// <summary>
        /// Bins are half-open [a,b), except the last, which takes every value from its start up,
        /// so a max that was rounded down still falls in it. A value that falls in no bin (for
        /// example, below a min that was rounded up) is counted in bin 0.
        /// </summary>
        public int BuscaRango(double[,] rangos, double valorAbuscar)
        {
            int indexRango = 0;
            for (int i = 0; i < rangos.GetLength(0); i++)
            {
                if (i == rangos.GetLength(0) - 1)
                {
                    if (valorAbuscar >= rangos[i, 0])
                    {
                        indexRango = i;
                        break;
                    }
                }
                else
                {
                    if (valorAbuscar >= rangos[i, 0] && valorAbuscar < rangos[i, 1])
                    {
                        indexRango = i;
                        break;
                    }
                }
            }
            return indexRango;
        }

        /// <summary>
        /// Values are rounded to whole numbers and the most frequent one is returned. Because the
        /// array is sorted first, a tie goes to the smallest value. The counting is quadratic in
        /// the input length, and the input must be non-empty.
        /// </summary>
        public double CalcularModa(double[] IntervalokN)
        {
            double Moda = 0;
            int cantRep = 0;
            int val = 0;
            int indMAximo = 0;
            double[] Vectortemp = new double[IntervalokN.Length];
            double[] distintos = new double[0];
            int[] repeticiones = new int[0];
            int i = 0, j = 0;
            for (i = 0; i < IntervalokN.Length; i++)
            {
                Vectortemp[i] = Math.Round(IntervalokN[i], 0);
            }
            Array.Sort(Vectortemp);
            for (i = 0; i < Vectortemp.Length; i++)
            {
                if (!Array.Exists(distintos, elemento => elemento == Vectortemp[i]))
                {
                    Array.Resize(ref distintos, distintos.Length + 1);
                    Array.Resize(ref repeticiones, repeticiones.Length + 1);
                    distintos[distintos.Length - 1] = Vectortemp[i];
                    cantRep = 0;
                    for (j = 0; j < Vectortemp.Length; j++)
                    {
                        if (Vectortemp[i] == Vectortemp[j])
                        {
                            cantRep = cantRep + 1;
                        }
                    }
                    repeticiones[distintos.Length - 1] = cantRep;
                }
            }
            val = Enumerable.Max(repeticiones);
            indMAximo = Array.IndexOf(repeticiones, val);
            Moda = distintos[indMAximo];
            return Moda;
        }

        /// <summary>
        /// This returns the differences between consecutive values in column 0. The result has one
        /// element fewer than there are rows; for example, rows at 10, 25 and 45 give [15, 20]. The
        /// input needs at least one row.
        /// </summary>
        public double[] GenerarIntervalos(double[,] spikeskN)
        {
            double[] ResultadoInterValoskN = new double[spikeskN.GetLength(0) - 1];
            for (int i = 0; i < spikeskN.GetLength(0) - 1; i++)
            {
                ResultadoInterValoskN[i] = spikeskN[i + 1, 0] - spikeskN[i, 0];
            }
            return ResultadoInterValoskN;
        }
        #endregion
        /// <summary>
        /// La BackGroundWorker de presentación retorna el porcentaje del process
        /// </summary>
        private void BckGWorkerTarget_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 1493214750) { this.prgBar.Value = this.prgBar.Maximum; } else { this.prgBar.PerformStep(); }
        }

        #region Upload Data
        /// <summary>
        /// El método desde donde se carga el archivo de datos en el vector de datos
        /// </summary>
        private void BckGWorkerCDatos_DoWork(object sender, DoWorkEventArgs e)
        {
            StreamReader myFile = new StreamReader(VariablesGlobales.nombre_archivo_completo);
            string inputLine;
            UInt64 cant_lineas;
            Int64 largo_sin_pie = 0;
            // The data vector is rebuilt from scratch here: it is sized to max_cant_lineas + 1 up
            // front and then trimmed once reading ends.
            Array.Resize(ref VariablesGlobales.datos, 1);
            VariablesGlobales.datos[0] = 0;
            int IndexNuevoVector = 0;
            cant_lineas = 1;
            Array.Resize(ref VariablesGlobales.datos, VariablesGlobales.datos.Length + Convert.ToInt32(VariablesGlobales.max_cant_lineas));
            // cant_lineas counts every physical line read, including header lines and lines that
            // fail to parse, so max_cant_lineas limits lines read rather than values stored.
            // inicioLineas keeps the value count at the start of each of the last
            // lineas_piedepagina lines, so the footer can be cut by lines, numeric or not.
            int[] inicioLineas = new int[Math.Max(1UL, VariablesGlobales.lineas_piedepagina)];
            while (!myFile.EndOfStream && cant_lineas <= VariablesGlobales.max_cant_lineas)
            {
                inicioLineas[cant_lineas % (UInt64)inicioLineas.Length] = IndexNuevoVector;
                inputLine = myFile.ReadLine();
                // The first lineas_encabezado lines are skipped. Blank lines and lines that don't
                // parse are also skipped without leaving a gap, because the index only moves
                // forward when a parse succeeds.
                if (cant_lineas > VariablesGlobales.lineas_encabezado)
                {
                    if (inputLine != null && inputLine.Trim() != "")
                    {
                        // TryParse uses the current culture, so which decimal separator is
                        // accepted depends on the machine's settings.
                        if (double.TryParse(inputLine, out VariablesGlobales.datos[IndexNuevoVector]))
                        {
                            IndexNuevoVector++;
                        }
                    }
                }
                cant_lineas++;
                BckGWorkerCDatos.ReportProgress(Convert.ToInt32(cant_lineas));
                if (BckGWorkerCDatos.CancellationPending) { e.Cancel = true; myFile.Close(); return; }
            }
            // The vector is trimmed to the parsed values plus one trailing element; the completion
            // handler subtracts that extra element when it shows the count.
            Array.Resize(ref VariablesGlobales.datos, IndexNuevoVector + 1);
            BckGWorkerCDatos.ReportProgress(Convert.ToInt32(VariablesGlobales.max_cant_lineas));
            if (VariablesGlobales.lineas_piedepagina != 0 && myFile.EndOfStream)
            {
                // The footer is the file's last lineas_piedepagina lines, so it is cut only when
                // reading reached the end: the values those lines added are dropped (all of them
                // if the file is no longer than the footer), and the slot that becomes the spare
                // trailing one is cleared so it stays 0 as without a footer. The length is clamped
                // at zero so the resize never receives a negative size.
                UInt64 primeraLineaPie = cant_lineas - Math.Min(cant_lineas - 1, VariablesGlobales.lineas_piedepagina);
                largo_sin_pie = VariablesGlobales.datos.Length - (IndexNuevoVector - inicioLineas[primeraLineaPie % (UInt64)inicioLineas.Length]);
                if (largo_sin_pie < 0)
                {
                    largo_sin_pie = 0;
                }
                Array.Resize(ref VariablesGlobales.datos, Convert.ToInt32(largo_sin_pie));
                if (VariablesGlobales.datos.Length > 0) { VariablesGlobales.datos[VariablesGlobales.datos.Length - 1] = 0; }
            }
            // Fewer than 20 values is treated as a failed load and reported as a cancellation.
            myFile.Close();
            if (VariablesGlobales.datos.Length < 20)
            {
                MessageBox.Show("Reading values \u200B\u200Bwith the parameters configured in App.config.xml returned less than 20 inserts into the data vector. Correct the parameters or use a larger data file to be able to continue with the process", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// La BackGroundWorker de la carga de datos retorna el porcentaje de realización del process de la carga
        /// </summary>
        private void BckGWorkerCDatos_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The load signals completion by reporting max_cant_lineas. A progress report during
            // reading that happens to equal that value also fills the bar.
            if (e.ProgressPercentage == Convert.ToInt32(VariablesGlobales.max_cant_lineas)) { this.prgBar.Value = this.prgBar.Maximum; } else { this.prgBar.PerformStep(); }
        }

        /// <summary>
        /// La BackGroundWorker de carga de datos verifica si ocurrieron errores en el proceso, fué cancelado, o se ejecutó correctamente
        /// </summary>
        private void BckGWorkerCDatos_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
                Estado("Upload data cancelled");
                this.btn_CargarDatos.Text = "&Load data";
                this.btn_CargarDatos.Enabled = true;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            else if (e.Error != null)
            {
                MessageBox.Show("There was an error loading data. Details: " + e.Error.ToString());
                this.btn_CargarDatos.Text = "&Load data";
                Estado("Load failed");
                this.btn_CargarDatos.Enabled = true;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            else
            {
                this.btn_Selec_Spikes.Enabled = true;
                // The number shown is the length minus one, which leaves out the extra element
                // added during trimming.
                this.lbl_NLineas.Text = (VariablesGlobales.datos.Length - 1).ToString();
                this.lbl_NLineasLeyenda.Visible = true;
                this.lbl_NLineas.Visible = true;
                Estado("Data upload finished");

                VariablesGlobales.graficar_datos = false;
                // Above one million values, the user is asked before plotting, with "No" as the
                // default button; graficar_datos records whether the data was plotted.
                if ((VariablesGlobales.datos.Length - 1) > 1000000)
                {
                    DialogResult respuesta = DialogResult.None;
                    respuesta = MessageBox.Show("\"It is not recommended to plot this amount of data as it is highly anti-performing. Do you still want to graph the loaded data?", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                    if (respuesta == DialogResult.Yes)
                    {
                        VariablesGlobales.graficar_datos = true;
                        RedimensionarPanelSuperior(VariablesGlobales.RAncho, VariablesGlobales.RAlto);
                        Estado("Ploting data..");
                        DesGraficarGrilla();
                        GraficarDatos(VariablesGlobales.datos, VariablesGlobales.unidad_amplitud);
                        Estado("Plot finished");
                    }
                    else
                    {
                        VariablesGlobales.graficar_datos = false;
                    }
                }
                else
                {
                    VariablesGlobales.graficar_datos = true;
                    RedimensionarPanelSuperior(VariablesGlobales.RAncho, VariablesGlobales.RAlto);
                    Estado("Ploting data..");
                    DesGraficarGrilla();
                    GraficarDatos(VariablesGlobales.datos, VariablesGlobales.unidad_amplitud);
                    Estado("Data ploted");
                }
                this.btn_CargarDatos.Text = "&Reset";
                this.btn_Salir.Enabled = true;
                this.btn_CargarDatos.Enabled = true;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            return;
        }
        #endregion
    }
}
