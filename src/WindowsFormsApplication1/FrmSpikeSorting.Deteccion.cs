/*
 * Finds spikes in the loaded recording on a background worker, then hands the results back to the
 * form. The DoWork handler filters the signal, estimates its noise, and sets a detection threshold
 * and an upper amplitude limit. It picks peak positions into VariablesGlobales.index and cuts a
 * fixed window around each into the VariablesGlobales.spikes matrix. It then drops rejected rows
 * and trims the window edges. ProgressChanged and RunWorkerCompleted run on the UI side: the first
 * drives the progress bar, and the second updates the controls and starts feature extraction when
 * at least 15 spikes remain. The rest of the file holds cursor handlers, the exit confirmation and
 * the layout scaling for the top panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

/*Main Form Class: Spike Sorting*/
namespace WindowsFormsApplication1
{
    public partial class FrmSpikeSorting : Form
    {
        /// <summary>
        /// Runs on the worker thread and writes its results only into VariablesGlobales. Each
        /// cancellation check sets e.Cancel and returns at once, so a cancelled run can leave index
        /// and spikes half built.
        /// </summary>
        private void BckGWorkerDSpikes_DoWork(object sender, DoWorkEventArgs e)
        {

            double[] data_reconstruido = new double[1];
            double[] data_filtrado = new double[1];
            int[] udx_raw = new int[1];
            double[] spk_aux = new double[1];

            double[] wspk_aux = new double[1];
            double[] maximos = new double[1];

            double loc_aux = 0;
            double ma = 0;
            int udx = 0;
            int spikes_done;
            double w_spk = 0;
            int deleted = 0;
            int deleted_temp = 0;
            bool borrados = false;

            // Clear the previous run's results so that a run which stops early does not mix old
            // thresholds or indices with new ones.
            VariablesGlobales.Ruido_STD_detect = 0;
            VariablesGlobales.Ruido_STD_sort = 0;
            VariablesGlobales.Umbral = 0;
            VariablesGlobales.UmbralMax = 0;
            VariablesGlobales.DesvioEstandard = 0;
            VariablesGlobales.nspk = 0;
            VariablesGlobales.index = new uint[1];
            VariablesGlobales.indexTemp = new uint[1];

            //Filtrado del dato bruto ---------------------------------------------------     
            data_filtrado = FiltroBPF();
            // Both names refer to the same array, so the two noise estimates below always come out
            // equal. Because Array.Resize creates a new array, the padding step further down only
            // extends data_filtrado.
            data_reconstruido = data_filtrado;

            VariablesGlobales.DesvioEstandard = STD(VariablesGlobales.datos);
            // Median of the absolute samples divided by 0.6745, the usual robust estimate of the
            // noise standard deviation. For example, a median absolute value of 6.745 gives a
            // noise of 10.
            VariablesGlobales.Ruido_STD_detect = Math.Round(Mediana(AbsVector(data_reconstruido)) / 0.6745, 4);
            VariablesGlobales.Ruido_STD_sort = Math.Round(Mediana(AbsVector(data_filtrado)) / 0.6745, 4);
            // The detection threshold is a multiple of the noise, and UmbralMax is the amplitude
            // ceiling used later to reject windows. With noise 10, stdmin 5 and stdmax 50, the
            // values are Umbral 50 and UmbralMax 500.
            VariablesGlobales.Umbral = Math.Round(VariablesGlobales.stdmin * VariablesGlobales.Ruido_STD_detect, 4);
            VariablesGlobales.UmbralMax = Math.Round(VariablesGlobales.stdmax * VariablesGlobales.Ruido_STD_sort, 4);

            //-------------------------------

            if (BckGWorkerDSpikes.CancellationPending)
            {
                e.Cancel = true;
                return;
            }


            switch (VariablesGlobales.deteccion) //En VariablesGLobales.deteccion: Positivo = pos, Negativo = neg, en ambos sentidos= both
            {
                case "pos":
                    VariablesGlobales.nspk = 0; //number of spikes detected
                    // Candidates are searched only between w_pre+2 and Length-w_post-2, so every
                    // accepted peak leaves room for its full cut window.
                    udx_raw = Buscar(data_reconstruido, Convert.ToInt32(VariablesGlobales.w_pre) + 2, data_reconstruido.Length - Convert.ToInt32(VariablesGlobales.w_post) - 2, 1, VariablesGlobales.Umbral, 0);
                    loc_aux = 0;

                    for (int udxs = 0; udxs < udx_raw.Length; udxs++)
                    {
                        if (BckGWorkerDSpikes.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // Refractory rule: a candidate is considered only if it lies at least reff
                        // samples past the last accepted peak. Since loc_aux starts at 0, the
                        // first candidate must itself be at index reff or later.
                        if (udx_raw[udxs] >= loc_aux + VariablesGlobales.reff)
                        {
                            // The peak is searched in a short window of about reff/2 samples after
                            // the candidate. With reff 30, the window ends 15 samples after it.
                            spk_aux = RecortarVector(data_filtrado, udx_raw[udxs] + 1, udx_raw[udxs] + (VariablesGlobales.reff / 2 - 1) + 1);
                            ma = spk_aux.Max();
                            udx = Array.IndexOf(spk_aux, ma);
                            // A maximum at the first window position is discarded, and loc_aux
                            // stays unchanged, so the next candidate is still tested against the
                            // previous peak.
                            if (udx == 0) { }
                            else
                            {
                                // The peak position is the candidate index plus the offset of the
                                // maximum inside the window, and it becomes the new refractory
                                // reference.
                                VariablesGlobales.index[VariablesGlobales.nspk] = Convert.ToUInt32(udx) + Convert.ToUInt32(udx_raw[udxs]);
                                loc_aux = VariablesGlobales.index[VariablesGlobales.nspk];
                                // index always keeps one spare slot at the end for the next spike.
                                // That is why the array is shrunk by one after the loop.
                                Array.Resize(ref VariablesGlobales.index, VariablesGlobales.index.Length + 1);
                                VariablesGlobales.nspk = VariablesGlobales.nspk + 1;
                            }
                        }
                    }

                    // When no spike is found, index keeps its single zero element and nspk stays
                    // 0.
                    if (VariablesGlobales.index.Length > 1)
                    {
                        Array.Resize(ref VariablesGlobales.index, VariablesGlobales.index.Length - 1);
                    }

                    break;

                case "neg":
                    VariablesGlobales.nspk = 0; //number of spikes detected
                    // Same procedure as "pos" with the sign turned around: the threshold is
                    // negated, a different search mode is used, and the peak is the window
                    // minimum.
                    udx_raw = Buscar(data_reconstruido, Convert.ToInt32(VariablesGlobales.w_pre) + 2, data_reconstruido.Length - Convert.ToInt32(VariablesGlobales.w_post) - 2, 2, -VariablesGlobales.Umbral, 0);
                    loc_aux = 0;
                    for (int udxs = 0; udxs < udx_raw.Length; udxs++)
                    {
                        if (BckGWorkerDSpikes.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        if (udx_raw[udxs] >= loc_aux + VariablesGlobales.reff)
                        {
                            spk_aux = RecortarVector(data_filtrado, udx_raw[udxs] + 1, udx_raw[udxs] + (VariablesGlobales.reff / 2 - 1) + 1);
                            ma = spk_aux.Min();
                            udx = Array.IndexOf(spk_aux, ma);
                            if (udx == 0) { }
                            else
                            {
                                VariablesGlobales.index[VariablesGlobales.nspk] = Convert.ToUInt32(udx) + Convert.ToUInt32(udx_raw[udxs]);
                                loc_aux = VariablesGlobales.index[VariablesGlobales.nspk];
                                Array.Resize(ref VariablesGlobales.index, VariablesGlobales.index.Length + 1);
                                VariablesGlobales.nspk = VariablesGlobales.nspk + 1;
                            }
                        }

                    }

                    if (VariablesGlobales.index.Length > 1)
                    {
                        Array.Resize(ref VariablesGlobales.index, VariablesGlobales.index.Length - 1);
                    }

                    break;

                case "both":
                    VariablesGlobales.nspk = 0; //number of spikes detected
                    // Candidates come from the absolute signal, so crossings of either polarity
                    // count against the positive threshold.
                    udx_raw = Buscar(AbsVector(data_reconstruido), Convert.ToInt32(VariablesGlobales.w_pre) + 2, data_reconstruido.Length - Convert.ToInt32(VariablesGlobales.w_post) - 2, 1, VariablesGlobales.Umbral, 0);
                    loc_aux = 0;

                    for (int udxs = 0; udxs < udx_raw.Length; udxs++)
                    {
                       
                        if (BckGWorkerDSpikes.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        if (udx_raw[udxs] >= loc_aux + VariablesGlobales.reff)
                        {
                            spk_aux = RecortarVector(data_filtrado, udx_raw[udxs] + 1, udx_raw[udxs] + (VariablesGlobales.reff / 2 - 1) + 1);

                            // The peak is taken on magnitude, so the largest excursion in either
                            // direction marks the spike.
                            spk_aux = AbsVector(spk_aux);
                            ma = spk_aux.Max();
                            udx = Array.IndexOf(spk_aux, ma);
                            if (udx == 0) { }
                            else
                            {
                                VariablesGlobales.index[VariablesGlobales.nspk] = Convert.ToUInt32(udx) + Convert.ToUInt32(udx_raw[udxs]);
                                loc_aux = VariablesGlobales.index[VariablesGlobales.nspk];
                                Array.Resize(ref VariablesGlobales.index, VariablesGlobales.index.Length + 1);
                                VariablesGlobales.nspk = VariablesGlobales.nspk + 1;
                            }
                        }
                    }

                    if (VariablesGlobales.index.Length > 1)
                    {
                        Array.Resize(ref VariablesGlobales.index, VariablesGlobales.index.Length - 1);
                    }

                    break;

                // For an unknown option nothing is detected, and the steps below still run with no
                // spikes.
                default:
                    MessageBox.Show("Please set an option for detection type in App.config.xml (detection = pos, neg or both)\"", "Attention", MessageBoxButtons.OK);
                    break;
            }

            BckGWorkerDSpikes.ReportProgress(1);
            w_spk = VariablesGlobales.w_pre + VariablesGlobales.w_post;
            // Each row holds w_pre+w_post+4 samples: the spike window plus two extra samples at
            // each side, which are stripped at the end. A new double array starts at zero, so rows
            // that are never filled stay all zero.
            VariablesGlobales.spikes = new double[VariablesGlobales.nspk, Convert.ToInt32(w_spk) + 4];
            VariablesGlobales.spikes.Initialize();


            //Sobre el vector filtrado defino una envoltura a derecha: se agregan ceros al final del arreglo
            for (int cont = 0; cont < VariablesGlobales.w_post; cont++)
            {
                if (BckGWorkerDSpikes.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // The filtered signal is padded with w_post zeros one sample at a time, so windows
                // for peaks near the end can be cut. Progress is reported for each added sample.
                Array.Resize(ref data_filtrado, data_filtrado.Length + 1);
                data_filtrado[data_filtrado.Length - 1] = 0;
                BckGWorkerDSpikes.ReportProgress(1);
            }

            //Simboliza traspasar los indices hallados al vector index y tout court es la subrutina o funcion de cortar los espigones
            for (int cont = 0; cont < VariablesGlobales.nspk; cont++) //aqui se corren todos espigones
            {
                if (BckGWorkerDSpikes.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // The cut is kept only if its largest absolute value stays below UmbralMax. A
                // rejected spike leaves its row all zero, and the next loop picks up those rows.
                if (AbsVector(RecortarVector(data_filtrado, Convert.ToInt32(VariablesGlobales.index[cont]) - Convert.ToInt32(VariablesGlobales.w_pre) + 1, Convert.ToInt32(VariablesGlobales.index[cont]) + Convert.ToInt32(VariablesGlobales.w_post) + 1)).Max() < VariablesGlobales.UmbralMax)
                    {
                        // The wider cut, from w_pre before to w_post+3 after the peak, fills the
                        // two extra margin columns.
                        wspk_aux = RecortarVector(data_filtrado, Convert.ToInt32(VariablesGlobales.index[cont]) - Convert.ToInt32(VariablesGlobales.w_pre) + 0, Convert.ToInt32(VariablesGlobales.index[cont]) + Convert.ToInt32(VariablesGlobales.w_post) + 3);
                        for (int k = 0; k < wspk_aux.Length; k++)
                        {
                            VariablesGlobales.spikes[cont, k] = wspk_aux[k];
                        }
                    }

            }

            BckGWorkerDSpikes.ReportProgress(1);


            spikes_done = 0;
            borrados = false;
            for (int cont = 0; cont < VariablesGlobales.spikes.GetLength(0); cont++)
            {
                if (BckGWorkerDSpikes.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // A row counts as rejected when its value at column w_pre is zero. That holds for
                // every all-zero row, but it also holds for a kept row whose sample there is
                // exactly zero.
                if (VariablesGlobales.spikes[cont, (int)VariablesGlobales.w_pre] == 0)
                {
                    maximos[spikes_done] = cont;
                    Array.Resize(ref maximos, maximos.Length + 1);
                    borrados = true;
                    spikes_done++;
                }

            }
            // Drops maximos' spare slot, so its length equals the number of rows to remove. The
            // row numbers in it are ascending.
            Array.Resize(ref maximos, maximos.Length - 1);
            BckGWorkerDSpikes.ReportProgress(1);

            //implementar una matrix temporal donde colocaremos los spikes que realmente existen con memoria dinamica con spikes.Length - maximos.Length (Asi vamos redimensionando el arreglo sin que se pierdan los datos previos).
            deleted = 0;
            if (borrados == true)
            {
                // The new matrix has exactly as many rows as were not marked.
                VariablesGlobales.spikesTemp = new double[VariablesGlobales.spikes.GetLength(0) - maximos.Length, VariablesGlobales.spikes.GetLength(1)];
                for (int cont = 0; cont < VariablesGlobales.spikes.GetLength(0); cont++)
                {
                    if (BckGWorkerDSpikes.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // Array.Find returns 0 when cont is not in maximos, so this test is true for
                    // every marked row and also always for row 0. Row 0 is then settled by the
                    // inner check, and other unmarked rows fall to the else branch. For example,
                    // with maximos {2,5}, row 3 is copied, rows 2 and 5 are skipped, and row 0 is
                    // copied because maximos[0] is 2.
                    if (cont == Convert.ToInt32(Array.Find(maximos, f => f == cont)))
                    {
                        if (cont == 0)
                        {
                            // Marked rows are ascending, so row 0 was marked only if the first
                            // entry of maximos is 0.
                            if (maximos[cont] == cont)
                            {//ignore element in row
                            }
                            else
                            {
                                for (int cont2 = 0; cont2 < VariablesGlobales.spikes.GetLength(1); cont2++)
                                {
                                    VariablesGlobales.spikesTemp[deleted, cont2] = VariablesGlobales.spikes[cont, cont2];
                                }
                                deleted++;
                            }
                        }

                    }
                    else
                    {
                        for (int cont2 = 0; cont2 < VariablesGlobales.spikes.GetLength(1); cont2++)
                        {
                            VariablesGlobales.spikesTemp[deleted, cont2] = VariablesGlobales.spikes[cont, cont2];
                        }

                        deleted++;
                    }

                }
                VariablesGlobales.spikes.Initialize();
                VariablesGlobales.spikes = VariablesGlobales.spikesTemp;

                deleted_temp = 0;
                VariablesGlobales.indexTemp.Initialize();
                // The same filter is applied to the indices, so index and the rows of spikes stay
                // aligned. This relies on index.Length equaling the old row count, which holds
                // once the spare slot has been trimmed and nspk is greater than 0.
                for (int cont3 = 0; cont3 < VariablesGlobales.index.Length; cont3++)
                {
                    if (BckGWorkerDSpikes.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Same Find-based test as for the rows: marked positions are skipped, and
                    // position 0 is kept unless maximos[0] is 0.
                    if (cont3 == Convert.ToInt32(Array.Find(maximos, f => f == cont3)))
                    {
                        if (cont3 == 0)
                        {
                            if (maximos[cont3] == cont3)
                            {//ignore element in row
                            }
                            else
                            {
                                VariablesGlobales.indexTemp[deleted_temp] = VariablesGlobales.index[cont3];
                                Array.Resize(ref VariablesGlobales.indexTemp, VariablesGlobales.indexTemp.Length + 1);
                                deleted_temp++;
                            }
                        }

                    }
                    else
                    {
                        VariablesGlobales.indexTemp[deleted_temp] = VariablesGlobales.index[cont3];
                        Array.Resize(ref VariablesGlobales.indexTemp, VariablesGlobales.indexTemp.Length + 1);
                        deleted_temp++;
                    }

                }

                //eliminar el ultimo elemento que es cero added por la funcion array.resize 
                if ((VariablesGlobales.indexTemp.Length > 1) && (VariablesGlobales.indexTemp[VariablesGlobales.indexTemp.Length - 1] == 0))
                {
                    Array.Resize(ref VariablesGlobales.indexTemp, VariablesGlobales.indexTemp.Length - 1);
                }

                // The filtered list replaces index. If every row was removed, it is left as a
                // single zero.
                VariablesGlobales.index.Initialize();
                VariablesGlobales.index = VariablesGlobales.indexTemp;

            }
            //fin if de spikes borrados

            BckGWorkerDSpikes.ReportProgress(1);

            // Strips the two margin columns at each side, so each row ends at w_pre+w_post
            // samples. For example, with w_pre 20 and w_post 44, each row goes from 68 to 64
            // columns.
            if (VariablesGlobales.spikes.GetLength(1) > 4)
            {
                VariablesGlobales.spikesTemp2 = new double[VariablesGlobales.spikes.GetLength(0), VariablesGlobales.spikes.GetLength(1) - 4];
                VariablesGlobales.spikesTemp2.Initialize();
                //borrar los 2 primeros y los 2 últimos datos de la matriz spikes pasando sus valores a una matriz temporal
                for (int cont = 0; cont < VariablesGlobales.spikes.GetLength(0); cont++)
                {
                    if (BckGWorkerDSpikes.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    for (int cont2 = 2; cont2 < VariablesGlobales.spikes.GetLength(1) - 2; cont2++)
                    {
                        VariablesGlobales.spikesTemp2[cont, cont2 - 2] = VariablesGlobales.spikes[cont, cont2];
                    }
                }
                VariablesGlobales.spikes.Initialize();
                VariablesGlobales.spikes = VariablesGlobales.spikesTemp2;
            }

            //--------

            BckGWorkerDSpikes.ReportProgress(1493214750);
        }

        private void BckGWorkerDSpikes_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The large value is the marker sent at the end of DoWork, and it fills the bar. Every
            // other report advances it by one step.
            if (e.ProgressPercentage == 1493214750)
                prgBar.Value = prgBar.Maximum;
            else
                prgBar.PerformStep();
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends. On cancel or error it only restores the buttons
        /// and the cursor. On success it publishes the spike count and moves on to the next stage.
        /// </summary>
        private void BckGWorkerDSpikes_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                Estado("Detection cancelled");
                this.btn_Selec_Spikes.Text = "Detect spikes";
                this.btn_CargarDatos.Enabled = true;
                this.Cursor = Cursors.Default;
            }
            else if (e.Error != null)
            {
                MessageBox.Show("There was an error in Spike Detection. Details: " + e.Error.ToString());
                this.btn_Selec_Spikes.Text = "Detect spikes";
                Estado("Detection failed");
                this.btn_CargarDatos.Enabled = true;
                this.Cursor = Cursors.Default;
            }
            else
            {
                this.btn_CargarDatos.Text = "&Reset";
                this.btn_Selec_Spikes.Text = "Detect spikes";
                this.btn_Salir.Enabled = true;
                this.btn_CargarDatos.Enabled = true;
                // The count shown is the number of rows left after rejection, not nspk.
                this.lbl_NSpikes.Text = VariablesGlobales.spikes.GetLength(0).ToString();
                this.lbl_NSpikesLeyenda.Visible = true;
                this.lbl_NSpikes.Visible = true;

                Estado("Detección finalized");

                //GRAFICAR SPIKES DETECTADOS----------------------------
                if (VariablesGlobales.graficar_datos == true)
                {
                    this.Cursor = Cursors.WaitCursor;
                    Estado("Ploting..");
               
                    // Plotting uses the filtered index, so the markers match the rows kept in
                    // spikes.
                    GraficarSpikesDetectados(VariablesGlobales.index);
                    Estado("Spikes Ploted");
                    this.chkB_Umbral.Visible = true;
                    this.chkB_UmbralMax.Visible = true;
                    this.chkB_Grilla_Datos.Visible = true;
                    this.chkB_Leyenda_Datos.Visible = true;
                }

                //INICIO DE EJECUCIÓN DEL CLUSTERING GENETICO Y CARACTERIZACION DE SPIKES 
                this.Cursor = Cursors.Default;
                // indexMS is computed before the size check, so it is set even when the run stops
                // for having too few spikes.
                VariablesGlobales.indexMS = IndicesAms();

                // With fewer than 15 rows, both detection and clustering stay disabled, so only a
                // reset or new parameters can continue.
                if (VariablesGlobales.spikes.GetLength(0) < 15)
                {
                    this.btn_Selec_Spikes.Enabled = false;
                    Estado("Stoped");
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Execution will stop because fewer than 15 spikes have been detected. Please modify the data set or detection parameters in the App.config.xml configuration file", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                   
                    // Feature extraction runs on the final trimmed matrix, and only after that is
                    // the genetic clustering button enabled.
                    VariablesGlobales.inspk = Wave_caract();
                    this.btn_Selec_Spikes.Enabled = false;
                    this.btn_ClusteringGenetico.Enabled = true;
                    this.Cursor = Cursors.Default;


                }


            }
            // FIN Eventos del BackGround de DASpikes -----------------------------------------

        }
       
        //show the default cursor while moving the mouse over the Cargar/reset button during loading
        private void btn_CargarDatos_MouseMove(object sender, MouseEventArgs e)
        {
            // The button text "&Stop loading" means loading is in progress. While the pointer is
            // over the button, the normal cursor shows that it can still be clicked.
            if (this.btn_CargarDatos.Text == "&Stop loading")
            {
                this.Cursor = Cursors.Default;
            }
        }

        //restore the wait cursor when leaving the Cargar/reset button during loading
        private void btn_CargarDatos_MouseLeave(object sender, EventArgs e)
        {
            if (this.btn_CargarDatos.Text == "&Stop loading")
            {
                this.Cursor = Cursors.WaitCursor;
            }
        }
        // INICIO Metodos Generales
        private void FrmSpikeSorting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Confirmation is asked for only when neither the exit button nor the reset button
            // started the close. Answering No cancels the close.
            if (VariablesGlobales.boton_salir_activado == false && VariablesGlobales.boton_reset_activado == false)
            {
                DialogResult dialogrslt = DialogResult.None;
                dialogrslt = MessageBox.Show("Do you want to exit the application?", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                if (dialogrslt == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }

        }

        /// <summary>
        /// Scales the form and the top panel's controls from a base layout by the given width and
        /// height ratios. Sizes use the parameters, while label and checkbox positions use
        /// VariablesGlobales.RAncho and RAlto.
        /// </summary>
        public void RedimensionarPanelSuperior(double RAncho, double RAlto)
        {
            VariablesGlobales.existe_panel_superior = true;

            // Centres the form on the current screen size. For example, a width of 1920 with
            // RAncho 1 gives floor((1920-1751)/2) = 84. Convert.ToInt16 throws OverflowException
            // for results outside the Int16 range.
            int width_inicial = Convert.ToInt16(Math.Floor((VariablesGlobales.AnchoActual - 1751 * RAncho) / 2));
            int height_inicial = Convert.ToInt16(Math.Floor((VariablesGlobales.AltoActual - 565 * RAlto) / 2));

            Location = new Point(width_inicial, height_inicial);
            // Convert.ToInt16 rounds each scaled double to the nearest integer, so sizes can
            // differ by one pixel from a truncated value.
            this.Size = new Size(Convert.ToInt16(1751 * RAncho), Convert.ToInt16(565 * RAlto));

            this.pnl_SpikeSorting.Size = new Size(Convert.ToInt16(1707 * RAncho), Convert.ToInt16(475 * RAlto));
            this.chrt_Senial.Size = new Size(Convert.ToInt16(1376 * RAncho), Convert.ToInt16(406 * RAlto));
            
            //lbl_NLineasLeyenda
            this.lbl_NLineasLeyenda.Size = new Size(Convert.ToInt16(93 * RAncho), Convert.ToInt16(44 * RAlto));
            // Every item in the right-hand column shares the same scaled x of 1410. Only the y
            // values step down the panel.
            this.lbl_NLineasLeyenda.Location = new Point(Convert.ToInt16(1410 * VariablesGlobales.RAncho), Convert.ToInt16(13 * VariablesGlobales.RAlto));
            
            //lbl_NLineas
            this.lbl_NLineas.Size = new Size(Convert.ToInt16(93 * RAncho), Convert.ToInt16(44 * RAlto));
            this.lbl_NLineas.Location = new Point(Convert.ToInt16(1410 * VariablesGlobales.RAncho), Convert.ToInt16(74 * VariablesGlobales.RAlto));

            //chkB_Umbral
            this.chkB_Umbral.Location = new Point(Convert.ToInt16(1410 * VariablesGlobales.RAncho), Convert.ToInt16(151 * VariablesGlobales.RAlto));

            //chkB_UmbralMax
            this.chkB_UmbralMax.Location = new Point(Convert.ToInt16(1410 * VariablesGlobales.RAncho), Convert.ToInt16(187 * VariablesGlobales.RAlto));

            //chkB_Grilla_Datos
            this.chkB_Grilla_Datos.Location = new Point(Convert.ToInt16(1410 * VariablesGlobales.RAncho), Convert.ToInt16(223 * VariablesGlobales.RAlto));

            //chkB_Leyenda_Datos
            this.chkB_Leyenda_Datos.Location = new Point(Convert.ToInt16(1410 * VariablesGlobales.RAncho), Convert.ToInt16(259 * VariablesGlobales.RAlto));

            //lbl_NSpikesLeyenda
            this.lbl_NSpikesLeyenda.Size = new Size(Convert.ToInt16(93 * RAncho), Convert.ToInt16(44 * RAlto));
            this.lbl_NSpikesLeyenda.Location = new Point(Convert.ToInt16(1410 * VariablesGlobales.RAncho), Convert.ToInt16(314 * VariablesGlobales.RAlto));
            
            //lbl_NSpikes
            this.lbl_NSpikes.Size = new Size(Convert.ToInt16(93 * RAncho), Convert.ToInt16(44 * RAlto));
            this.lbl_NSpikes.Location = new Point(Convert.ToInt16(1410 * VariablesGlobales.RAncho), Convert.ToInt16(375 * VariablesGlobales.RAlto));
            
            //pnl_grp1
            this.pnl_grp1.Location = new Point(Convert.ToInt16(136 * RAncho), Convert.ToInt16(19 * RAlto));
            this.pnl_grp1.Size = new Size(Convert.ToInt16(1548 * RAncho), Convert.ToInt16(435 * RAlto));

            this.pnl_grp1.Visible = true;
        }
    }

}
