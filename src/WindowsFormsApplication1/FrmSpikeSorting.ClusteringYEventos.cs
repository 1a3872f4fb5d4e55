/*
 * Holds the operators of a genetic clustering search, the status, progress and chart helpers of
 * the spike-sorting form, and the handlers for its buttons and menus. Crossover and Mutacion each
 * rewrite a chromosome array shaped [chromosome, gene, cluster] in place and return the same
 * array, so callers can chain them. The clustering and detection buttons use their own caption as
 * run state: one caption starts a BackgroundWorker and sizes the progress bar, and the other asks
 * before cancelling it. GraficarClustering draws up to three clusters in three fixed charts.
 * CargarMatriz and VerificarResultadoClustering pair a fixed 90-point set with a check of the
 * labels a run gives it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace WindowsFormsApplication1
{
    public partial class FrmSpikeSorting : Form
    {
        //Algoritmo Genetico

        public double[,,] Crossover(double[,,] matrizDeCromosomas, double tcruza, int kactual, int cromos, int genes)
        {
            // Performs single-point crossover. Each chromosome in turn may be picked, with
            // probability tcruza, and it then swaps a leading run of genes with a randomly chosen
            // partner.
            double probabilidad = 0;
            int ccruce = 0;
            int posiciones = 0;
            // The generator is seeded by SemillaAleatorio, so repeated calls give random sequences
            // that depend on that seed.
            System.Random nd = new System.Random(SemillaAleatorio());
            double[] med = new double[kactual]; //No le asigne el tamaño máximo, sino el actual, xq en el for lo llenaba hasta kactual y tiraba excepción
            med.Initialize();
            // A partner that was already swapped can be swapped again when its own index comes up,
            // or when a later chromosome picks it.
            for (int i = 0; i < cromos; i++)
            {
                probabilidad = nd.NextDouble();
                if (probabilidad<=tcruza) 
                {
                    // Starting ccruce at i forces at least one draw and repeats until the partner
                    // differs from the current chromosome.
                    ccruce = i;
                    while (ccruce == i)
                    {
                        ccruce = nd.Next(0, cromos);
                    }
                    // Next's upper bound is exclusive, so the cut point lies in 1..genes-1. At
                    // least one gene is swapped and, when genes is over 1, at least one is kept.
                    // With genes = 4 and a draw of 2, genes 0 and 1 trade places between the pair
                    // and genes 2 and 3 stay.
                    posiciones = nd.Next(1, genes);
                    for (int gen = 0; gen < posiciones; gen++)
                    {
                        // A gene holds one value per cluster, so the swap moves all kactual values
                        // of that gene together. med is only a scratch buffer for the three-way
                        // exchange.
                        for (int j = 0; j < kactual; j++)
                        {
                            med[j] = matrizDeCromosomas[i, gen, j];
                            matrizDeCromosomas[i, gen, j] = matrizDeCromosomas[ccruce, gen, j];
                            matrizDeCromosomas[ccruce, gen, j] = med[j];
                        }
                        med.Initialize();
                    }
                }
            }
            return matrizDeCromosomas;
        }
        /// <summary>
        /// Replaces single values with fresh random ones. Each (chromosome, gene, cluster) entry is
        /// tested on its own against tmutacion, so the expected number of changes is cromos * genes
        /// * kactual * tmutacion.
        /// </summary>
        public double[,,] Mutacion(double[,,] matrizDeCromosomas, double tmutacion, int kactual, int cromos, int genes, double[,] MatrizDeRangos)
        {
            double aux = 0;
            double probabilidad = 0;
            System.Random nd = new System.Random(SemillaAleatorio());
            // Every entry gets its own probability draw, so several values of the same gene can
            // change in one call.
            for (int i = 0; i < cromos; i++)
            {
                for (int gen = 0; gen < genes; gen++)
                {
                    for (int j = 0; j < kactual; j++)
                    {
                        probabilidad = nd.NextDouble();
                        if (probabilidad<=tmutacion)
                        {
                            // MatrizDeRangos row 0 is the lower bound and row 1 the upper bound
                            // for each gene column, so it needs at least genes columns. With
                            // bounds -50 and 100 and a draw of 0.2, the new value is 0.2 * 150 -
                            // 50 = -20.
                            aux = nd.NextDouble() * (MatrizDeRangos[1, gen] - MatrizDeRangos[0, gen]) + MatrizDeRangos[0, gen];
                            // The value is rounded to 4 decimals, so mutated genes keep the same
                            // precision as the ones produced elsewhere.
                            matrizDeCromosomas[i, gen, j] = System.Math.Round(aux, 4);
                        }
                    }
                }
            }
            return matrizDeCromosomas;
        }
        //Fin algoritmo genetico


        //Barra de estado y de progreso
        public void Estado(string estado)
        {
            // Update repaints the label at once, so the new text shows even when the UI thread
            // goes straight into long work.
            lbl_estado.Text = estado;
            lbl_estado.Update();
        }
        public void InicializarBarraProgreso (int valorinicial)
        {
            // The bar counts from 1, so reaching Maximum means valorinicial - 1 steps of 1 after
            // this reset.
            prgBar.Visible = true;
            prgBar.Minimum = 1;
            prgBar.Maximum = valorinicial;
            prgBar.Value = 1;
            prgBar.Step = 1;
        }
        //Fin barra de estado y de progreso

        //Métodos para el gráfico
        public void GraficarGrilla()
        {
            // These toggle only the major grid lines of the first chart area of the signal chart.
            chrt_Senial.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            chrt_Senial.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
        }
        public void DesGraficarGrilla()
        {
            chrt_Senial.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            chrt_Senial.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
        }

        public void GraficarLeyenda()
        {
            // These show or hide only the first legend of the signal chart.
            chrt_Senial.Legends[0].Enabled = true;
        }
        public void DesGraficarLeyenda()
        {
            chrt_Senial.Legends[0].Enabled = false;
        }

        /// <summary>
        /// Draws the spikes of up to three clusters, one chart per cluster. Each row of
        /// conteospikesclas is one cluster: column 0 is its label and column 1 its spike count.
        /// Each spike is a row of its spike matrix. The incoming n_minimo_spikes value is replaced
        /// per chart by the number of rows actually drawn.
        /// </summary>
        public void GraficarClustering(int[,] conteospikesclas, double[,] spikeskN1, double[,] spikeskN2, double[,] spikeskN3, int n_minimo_spikes, int max_spikes_agraficar,string unidad_amplitud)
        {
            //-----------------
            //Para poder graficar de manera correcta, primero se calcula cuantos lugares de cluster se necesitan para graficar
            int k = conteospikesclas.GetLength(0); //Se obtiene la cantidad de cluster totales
            System.Windows.Forms.DataVisualization.Charting.Series serieactual;
            string titulok_clusClass= "";

            // All three charts stay hidden while their series are rebuilt. Only the final switch
            // makes them visible again.
            chrt_kN1.Visible = false;
            chrt_kN2.Visible = false;
            chrt_kN3.Visible = false;



            // Clearing first means that every call draws from scratch instead of adding to the
            // last result.
            chrt_kN1.Series.Clear();
            chrt_kN2.Series.Clear();
            chrt_kN3.Series.Clear();

            // The first switch sets titles and axis labels on the charts in use. A row with label
            // 2 and count 45 gives the title "K 2, n = 45". Any k of 3 or more falls to default,
            // which labels only the first three rows.
            switch (k)
            {
                case 1:

                    titulok_clusClass = "K " + conteospikesclas[0, 0] + ", " + "n = " + conteospikesclas[0, 1];
                    chrt_kN1.Titles.Clear();
                    chrt_kN1.Titles.Add(titulok_clusClass);
                    chrt_kN1.ChartAreas[0].AxisX.Title = "Sample Number";
                    chrt_kN1.ChartAreas[0].AxisY.Title = "Amplitude ( " + unidad_amplitud + " )";
                    chrt_kN1.ChartAreas[0].AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 11, System.Drawing.FontStyle.Bold);
                    chrt_kN1.ChartAreas[0].AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 11, System.Drawing.FontStyle.Bold);

                    chrt_kN1.ChartAreas[0].AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
                    chrt_kN1.ChartAreas[0].AxisY.TitleAlignment = System.Drawing.StringAlignment.Center;

                    break;
                case 2:

                    titulok_clusClass = "K " + conteospikesclas[0, 0] + ", " + "n = " + conteospikesclas[0, 1];
                    string titulok_clusClass2 = "K " + conteospikesclas[1, 0] + ", " + "n = " + conteospikesclas[1, 1];

                    chrt_kN1.Titles.Clear();
                    chrt_kN2.Titles.Clear();
                    chrt_kN1.Titles.Add(titulok_clusClass);
                    chrt_kN2.Titles.Add(titulok_clusClass2);

                    chrt_kN1.ChartAreas[0].AxisX.Title = "Sample Number";
                    chrt_kN1.ChartAreas[0].AxisY.Title = "Amplitude ( " + unidad_amplitud + " )";
                    chrt_kN1.ChartAreas[0].AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 11, System.Drawing.FontStyle.Bold);
                    chrt_kN1.ChartAreas[0].AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 11, System.Drawing.FontStyle.Bold);

                    chrt_kN1.ChartAreas[0].AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
                    chrt_kN1.ChartAreas[0].AxisY.TitleAlignment = System.Drawing.StringAlignment.Center;

                    chrt_kN2.ChartAreas[0].AxisX.Title = "Sample Number" ;
                    chrt_kN2.ChartAreas[0].AxisY.Title = "Amplitude ( " + unidad_amplitud + " )";
                    chrt_kN2.ChartAreas[0].AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 11, System.Drawing.FontStyle.Bold);
                    chrt_kN2.ChartAreas[0].AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 11, System.Drawing.FontStyle.Bold);

                    chrt_kN2.ChartAreas[0].AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
                    chrt_kN2.ChartAreas[0].AxisY.TitleAlignment = System.Drawing.StringAlignment.Center;
                    break;
                default:

                    // titulok_clusClass2 was declared in the case 2 section. C# switch sections
                    // share one scope, so default reuses the name and assigns it here.
                    titulok_clusClass = "K " + conteospikesclas[0, 0] + ", " + "n = " + conteospikesclas[0, 1];
                    titulok_clusClass2 = "K " + conteospikesclas[1, 0] + ", " + "n = " + conteospikesclas[1, 1];
                    string titulok_clusClass3 = "K " + conteospikesclas[2, 0] + ", " + "n = " + conteospikesclas[2, 1];

                    chrt_kN1.Titles.Clear();
                    chrt_kN2.Titles.Clear();
                    chrt_kN3.Titles.Clear();

                    chrt_kN1.Titles.Add(titulok_clusClass);
                    chrt_kN2.Titles.Add(titulok_clusClass2);
                    chrt_kN3.Titles.Add(titulok_clusClass3);

                    chrt_kN1.ChartAreas[0].AxisX.Title = "Sample Number";
                    chrt_kN1.ChartAreas[0].AxisY.Title = "Amplitude ( " + unidad_amplitud + " )";
                    chrt_kN1.ChartAreas[0].AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 11, System.Drawing.FontStyle.Bold);
                    chrt_kN1.ChartAreas[0].AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 11, System.Drawing.FontStyle.Bold);

                    chrt_kN1.ChartAreas[0].AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
                    chrt_kN1.ChartAreas[0].AxisY.TitleAlignment = System.Drawing.StringAlignment.Center;

                    chrt_kN2.ChartAreas[0].AxisX.Title = "Sample Number";
                    chrt_kN2.ChartAreas[0].AxisY.Title = "Amplitude ( " + unidad_amplitud + " )";
                    chrt_kN2.ChartAreas[0].AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 11, System.Drawing.FontStyle.Bold);
                    chrt_kN2.ChartAreas[0].AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 11, System.Drawing.FontStyle.Bold);

                    chrt_kN2.ChartAreas[0].AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
                    chrt_kN2.ChartAreas[0].AxisY.TitleAlignment = System.Drawing.StringAlignment.Center;

                    chrt_kN3.ChartAreas[0].AxisX.Title = "Sample Number";
                    chrt_kN3.ChartAreas[0].AxisY.Title = "Amplitude ( " + unidad_amplitud + " )";
                    chrt_kN3.ChartAreas[0].AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 11, System.Drawing.FontStyle.Bold);
                    chrt_kN3.ChartAreas[0].AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 11, System.Drawing.FontStyle.Bold);

                    chrt_kN3.ChartAreas[0].AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
                    chrt_kN3.ChartAreas[0].AxisY.TitleAlignment = System.Drawing.StringAlignment.Center;
                    break;
            }
            //-----------------
            //Ahora que ya tengo la cantidad de gráficas y las lineas de titulo, puedo empezar a graficar
            if (k > 0)
            {
                // Draws at most max_spikes_agraficar spikes. With 250 rows and a limit of 100,
                // only rows 0 to 99 become series.
                if (spikeskN1.GetLength(0) > max_spikes_agraficar)
                    n_minimo_spikes = max_spikes_agraficar;
                else
                    n_minimo_spikes = spikeskN1.GetLength(0);
                // Each spike becomes its own series, named by its row, so series i in a chart
                // matches row i of that chart's matrix.
                for (int i = 0; i < n_minimo_spikes; i++)
                {
                    serieactual = chrt_kN1.Series.Add("Serie " + i);
                    serieactual.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                    serieactual.Color = System.Drawing.Color.Blue;
                    // Column 0 is skipped, so x runs from 1 to the last column and each spike has
                    // one point fewer than its matrix has columns.
                    for (int j = 1; j < spikeskN1.GetLength(1); j++)
                        serieactual.Points.AddXY(j, spikeskN1[i, j]);
                }
            }

            // The second and third charts are filled only when at least that many clusters exist,
            // so their matrices are not read when k is smaller.
            if (k > 1)
            {
                if (spikeskN2.GetLength(0) > max_spikes_agraficar)
                    n_minimo_spikes = max_spikes_agraficar;
                else
                    n_minimo_spikes = spikeskN2.GetLength(0);

                for (int i = 0; i < n_minimo_spikes; i++)
                {
                    serieactual = chrt_kN2.Series.Add("Serie " + i);
                    serieactual.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                    serieactual.Color = System.Drawing.Color.Green;
                    for (int j = 1; j < spikeskN2.GetLength(1); j++)
                        serieactual.Points.AddXY(j, spikeskN2[i, j]);
                }
            }

            if (k > 2)
            {
                if (spikeskN3.GetLength(0) > max_spikes_agraficar)
                    n_minimo_spikes = max_spikes_agraficar;
                else
                    n_minimo_spikes = spikeskN3.GetLength(0);

                for (int i = 0; i < n_minimo_spikes; i++)
                {
                    serieactual = chrt_kN3.Series.Add("Serie " + i);
                    serieactual.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                    serieactual.Color = System.Drawing.Color.Purple;
                    for (int j = 1; j < spikeskN3.GetLength(1); j++)
                        serieactual.Points.AddXY(j, spikeskN3[i, j]);
                }
            }
            // Each scroll bar spans the series drawn in its chart, so an empty chart gives a
            // Maximum of -1.
            switch (k)
            {
                // The scroll ranges are set after the series exist, so that Maximum matches their
                // count. Minimum 0 and steps of 1 let each scroll position correspond to one
                // series index.
                case 1:
                    this.hScrollBar1.Minimum = 0;
                    this.hScrollBar1.Maximum = chrt_kN1.Series.Count - 1;
                    this.hScrollBar1.SmallChange = 1;
                    this.hScrollBar1.LargeChange = 1;
                    chrt_kN1.Visible = true;
                    grpBox_KN1.Visible = true;
                    chrt_kN2.Visible = false;
                    chrt_kN3.Visible = false;
                    grpBox_KN2.Visible = false;
                    grpBox_KN3.Visible = false;
                    break;
                case 2:
                    this.hScrollBar1.Minimum = 0;
                    this.hScrollBar1.Maximum = chrt_kN1.Series.Count - 1;
                    this.hScrollBar1.SmallChange = 1;
                    this.hScrollBar1.LargeChange = 1;
                    this.hScrollBar2.Minimum = 0;
                    this.hScrollBar2.Maximum = chrt_kN2.Series.Count - 1;
                    this.hScrollBar2.SmallChange = 1;
                    this.hScrollBar2.LargeChange = 1;
                    chrt_kN1.Visible = true;
                    chrt_kN2.Visible = true;
                    grpBox_KN1.Visible = true;
                    grpBox_KN2.Visible = true;
                    chrt_kN3.Visible = false;
                    grpBox_KN3.Visible = false;
                    break;
                default:
                    this.hScrollBar1.Minimum = 0;
                    this.hScrollBar1.Maximum = chrt_kN1.Series.Count - 1;
                    this.hScrollBar1.SmallChange = 1;
                    this.hScrollBar1.LargeChange = 1;
                    this.hScrollBar2.Minimum = 0;
                    this.hScrollBar2.Maximum = chrt_kN2.Series.Count - 1;
                    this.hScrollBar2.SmallChange = 1;
                    this.hScrollBar2.LargeChange = 1;
                    this.hScrollBar3.Minimum = 0;
                    this.hScrollBar3.Maximum = chrt_kN3.Series.Count - 1;
                    this.hScrollBar3.SmallChange = 1;
                    this.hScrollBar3.LargeChange = 1;
                    chrt_kN1.Visible = true;
                    chrt_kN2.Visible = true;
                    chrt_kN3.Visible = true;
                    grpBox_KN1.Visible = true;
                    grpBox_KN2.Visible = true;
                    grpBox_KN3.Visible = true;
                    break;
            }
        }

        //Fin de métodos para gráfico


        private void btn_ClusteringGenetico_Click(object sender, System.EventArgs e)
        {

            // The caption holds the run state. The same two captions that start a run are the ones
            // the cancel branch and a finished run set back, and the ampersand marks the keyboard
            // mnemonic.
            if (btn_ClusteringGenetico.Text == "&Clustering" || btn_ClusteringGenetico.Text == "&Re-execute Clustering")
            {
                this.Cursor = Cursors.WaitCursor;

                Estado("Clustering..");

                btn_ClusteringGenetico.Text = "&Stop clustering";

                // Export, exit and data loading stay disabled while the worker runs, so the user
                // can't leave or replace data mid-run.
                btm_Exportar.Enabled = false;
                btn_Salir.Enabled = false;
                btn_CargarDatos.Enabled = false;

                // One progress step per iteration for each candidate cluster count, so the bar
                // total is (kmax - kmin + 1) * iteraciones.
                InicializarBarraProgreso((VariablesGlobales.kmax - VariablesGlobales.kmin + 1) * VariablesGlobales.iteraciones);
                // Both worker flags have to be set before RunWorkerAsync. Without them,
                // CancelAsync and ReportProgress throw InvalidOperationException.
                BckGWorkerAGenetico.WorkerSupportsCancellation = true;
                BckGWorkerAGenetico.WorkerReportsProgress = true;
                BckGWorkerAGenetico.RunWorkerAsync();
            }
            else
            {
                if (btn_ClusteringGenetico.Text == "&Stop clustering")
                {
                    DialogResult dialogresult = DialogResult.None;
                    // The default button is No, so pressing Enter does not cancel the run.
                    dialogresult = MessageBox.Show("Do you really want to cancel the Clustering process?", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                    if (dialogresult == DialogResult.Yes)
                    {
                        // CancelAsync only requests a stop. The caption and buttons are restored
                        // right away, while the worker may still be running.
                        BckGWorkerAGenetico.CancelAsync();
                        btn_ClusteringGenetico.Text = "&Clustering";
                        btn_Salir.Enabled = true;
                        btn_CargarDatos.Enabled = true;
                    }
                }
            }
        }

        private void btn_Salir_Click_1(object sender, System.EventArgs e)
        {
            // The flag is reset first, so it is true only after the user confirms. It is set
            // before Application.Exit, so it already holds while the forms close.
            VariablesGlobales.boton_salir_activado = false;
            DialogResult dialogresult = DialogResult.None;
            dialogresult = MessageBox.Show("Do you want to exit the application?", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (dialogresult == DialogResult.Yes)
            {
                VariablesGlobales.boton_salir_activado = true;
                Application.Exit();
            }
        }

        private void acercaDeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Looks for an open About form by its Name. SingleOrDefault returns null when there is
            // none, and a new instance is shown only in that case, so the window never opens
            // twice.
            Form frm_existente = Application.OpenForms.OfType<Form>().Where(pre => pre.Name == "frm_AboutSpikeSorting").SingleOrDefault<Form>();
            if(frm_existente == null)
            {
                NameSpcSpikeSorting.frm_AboutSpikeSorting frm = new NameSpcSpikeSorting.frm_AboutSpikeSorting();
                if (!frm.IsDisposed)
                {
                    // Show(this) makes the main form its owner, and the About form stays
                    // non-modal.
                    frm.Show(this);
                }
            }
        }

        private void salirToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Unlike btn_Salir_Click_1, this exits at once without asking and without setting
            // boton_salir_activado.
            Application.Exit();
        }

        private void configuraciónToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // This uses the same single-instance lookup as the About form, keyed on the
            // configuration form's Name.
            Form frm_existente = Application.OpenForms.OfType<Form>().Where(pre => pre.Name == "frm_Configuracion").SingleOrDefault<Form>();
            if (frm_existente == null)
            {
                NameSpcSpikeSorting.frm_Configuracion frm = new NameSpcSpikeSorting.frm_Configuracion();
                if (!frm.IsDisposed)
                {
                    frm.Show(this);
                }
            }
        }

        private void btn_Selec_Spikes_Click(object sender, System.EventArgs e)
        {
            // The start caption has no ampersand, unlike the stop caption. Each comparison has to
            // match the exact text set in the other branch.
            if (btn_Selec_Spikes.Text == "Detect spikes")
            {
                this.Cursor = Cursors.WaitCursor;
                Estado("Detecting..");

                btn_Selec_Spikes.Text = "&Stop detection";

                btn_Salir.Enabled = false;
                btn_CargarDatos.Enabled = false;

                // The total adds up the steps the detection worker is expected to report. With
                // datos.Length = 1000 and w_post = 20 it is 13 + 20 + 1000 + 1000 + 1018 + 1018 =
                // 4069. Convert.ToInt32 rounds w_post to the nearest integer, with halves going to
                // even.
                InicializarBarraProgreso(13 + Convert.ToInt32(VariablesGlobales.w_post) + VariablesGlobales.datos.Length + VariablesGlobales.datos.Length + (VariablesGlobales.datos.Length + 18) + (VariablesGlobales.datos.Length + 18));

                BckGWorkerDSpikes.WorkerSupportsCancellation = true;
                BckGWorkerDSpikes.WorkerReportsProgress = true;
                BckGWorkerDSpikes.RunWorkerAsync();
            }
            else
            {
                if (btn_Selec_Spikes.Text == "&Stop detection")
                {
                    DialogResult dialogresult = DialogResult.None;
                    dialogresult = MessageBox.Show("Do you really want to cancel the Spike Detection process?", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                    if (dialogresult == DialogResult.Yes)
                    {
                        // As with clustering, the UI is reset at once, while the worker stops only
                        // when it next checks for cancellation.
                        BckGWorkerDSpikes.CancelAsync();
                        btn_Selec_Spikes.Text = "Detect spikes";
                        btn_Salir.Enabled = true;
                        btn_CargarDatos.Enabled = true;
                    }
                }
            }
        }

        private void chkB_Umbral_CheckedChanged(object sender, System.EventArgs e)
        {
            // Draws or removes the threshold line from the shared global values. The line spans
            // the whole signal, so its length comes from datos.Length.
            if (chkB_Umbral.Checked)
            {
                GraficarUmbral(VariablesGlobales.Umbral, VariablesGlobales.datos.Length, VariablesGlobales.deteccion);
            }
            else
            {
                DesGraficarUmbral(VariablesGlobales.deteccion);
            }
        }

        private void chkB_UmbralMax_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same pattern for the upper threshold, using UmbralMax.
            if (chkB_UmbralMax.Checked)
                GraficarUmbralMax(VariablesGlobales.UmbralMax, VariablesGlobales.datos.Length, VariablesGlobales.deteccion);
            else
                DesGraficarUmbralMax(VariablesGlobales.deteccion);
        }

        private void chkB_Grilla_Datos_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkB_Grilla_Datos.Checked)
                GraficarGrilla();
            else
                DesGraficarGrilla();
        }

        private void btn_Exportar_Click(object sender, System.EventArgs e)
        {
            // One row is exported per detected spike. Row i of spikesclasificados must match
            // index[i], or the cluster column is misaligned.
            int k = VariablesGlobales.index.Length;
            double[] time = new double[k];
            DialogResult dialogresult;
            for (int i = 0; i < k; i++)
            {
                // Converts a sample number to milliseconds, as IndicesAms does. With index 3000 and
                // fs 30000 the result is 100.
                time[i] = VariablesGlobales.index[i] / VariablesGlobales.fs * 1000;
            }
            // Times are computed before the user confirms, so they are ready whichever way the
            // dialog goes.
            dialogresult = MessageBox.Show("A table will be exported with the following data:\n- Sample No.\n- Appearance time (ms)\n- Assigned Cluster\n\nDo you want to continue?", "Confirm export", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if(dialogresult == DialogResult.Yes)
            {
                string ruta_completa;

                SaveFileDialog cuadro_dialogo_guardar = new SaveFileDialog();
                cuadro_dialogo_guardar.Filter = "Text file|*.txt";
                cuadro_dialogo_guardar.Title = "Save file as...";
                if(cuadro_dialogo_guardar.ShowDialog()== System.Windows.Forms.DialogResult.OK)
                {
                    ruta_completa = cuadro_dialogo_guardar.FileName;

                    // File.CreateText overwrites any existing file at the chosen path, and the
                    // using block closes it even if a write throws.
                    using (System.IO.StreamWriter outputfile = System.IO.File.CreateText(ruta_completa))
                    {
                        // Fields are separated by semicolons, with one header line. A spike at
                        // sample 3000 in cluster 2 with fs 30000 becomes "3000;100;2".
                        outputfile.WriteLine("N°;Time(ms);Cluster");
                        for (int i = 0; i < k; i++)
                        {
                            // The cluster is read from column 0 of spikesclasificados, the same
                            // column that VerificarResultadoClustering checks.
                            outputfile.WriteLine(VariablesGlobales.index[i] + ";" + time[i] + ";" + VariablesGlobales.spikesclasificados[i, 0]);

                        }
                    }
                    MessageBox.Show("The file was successfully saved to: " + ruta_completa, "File saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                else
                {
                    // Closing the save dialog without choosing a file ends here, and nothing is
                    // written.
                    MessageBox.Show("File not saved", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Export canceled", "Canceled", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }


        }

        public static void Log2(string nombre,string logMessage )
        {
            // Every log goes to a file named dist_<nombre>.txt in the Logs folder on the current
            // user's desktop. The folder and the file are created if they are missing, and the
            // file is appended to.
            nombre = "dist_" + nombre;
            // The desktop path is resolved on each call, so logs follow the current user.
            string carpeta = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "Logs");
            System.IO.Directory.CreateDirectory(carpeta);
            // Each call opens the file, appends a single line and closes it again. Lines from
            // separate calls build up in order, and every call pays for a file open.
            System.IO.TextWriter w = System.IO.File.AppendText(System.IO.Path.Combine(carpeta, nombre + ".txt"));
            w.WriteLine("{0}", logMessage);
            w.Close();

        }

        /// <summary>
        /// Returns a fixed 90 by 2 test set laid out in three blocks of 30 rows. Rows 0 to 29 lie
        /// around (10, 10), rows 30 to 59 around (30, 30) and rows 60 to 89 around (50, 50).
        /// VerificarResultadoClustering relies on this block layout.
        /// </summary>
        private double[,] CargarMatriz() //Para probar con el conjunto incial de artficial.
        {
            // The array literal must match the declared 90 by 2 size exactly, or it does not
            // compile. Changing the rows means changing both the size and the block bounds checked
            // later.
            double[,] matriz_dos_sets = new double[3 * 30, 2] { { 12.4694, 10.4647 }, { 9.5407, 10.8528 }, { 6.9877, 8.544 }, { 9.1107, 9.5271 }, { 9.6881, 14.0474 }, { 10.5521, 5.4833 }, { 9.4777, 14.4589 }, { 10.8868, 10.6751 }, { 10.7838, 12.0001 }, { 7.4986, 6.6717 }, { 8.1041, 8.8199 }, { 8.5178, 9.4439 }, { 8.9844, 10.8454 }, { 9.3588, 6.6596 }, { 10.0249, 10.9433 }, { 3.9416, 7.5743 }, { 9.086, 10.1324 }, { 12.4849, 11.3047 }, { 7.8666, 10.6541 }, { 11.8675, 12.1653 }, { 10.7006, 12.0122 }, { 9.942, 8.6982 }, { 10.3649, 10.5141 }, { 6.8699, 8.1112 }, { 9.8309, 7.3564 }, { 13.2079, 11.8497 }, { 10.1967, 10.0001 }, { 10.0827, 9.8902 }, { 8.5317, 11.8223 }, { 9.9384, 11.1892 }, { 27.0338, 31.2003 }, { 27.9595, 31.1879 }, { 29.106, 25.628 }, { 30.2193, 27.3459 }, { 32.2575, 27.118 }, { 29.4201, 30.8037 }, { 32.5231, 32.9404 }, { 30.9508, 29.3464 }, { 32.3482, 31.6246 }, { 30.2539, 31.0911 }, { 28.6864, 27.8967 }, { 27.0372, 30.7949 }, { 30.311, 28.4962 }, { 31.6371, 33.0325 }, { 29.4148, 29.9349 }, { 28.9184, 33.272 }, { 29.3827, 29.1499 }, { 27.8068, 31.1789 }, { 29.014, 29.8744 }, { 29.6385, 25.9561 }, { 30.0917, 28.0357 }, { 29.8724, 31.225 }, { 31.2227, 29.8902 }, { 30.2186, 27.7625 }, { 33.628, 28.7472 }, { 30.624, 30.499 }, { 33.609, 28.014 }, { 28.5538, 31.9499 }, { 31.0531, 28.7186 }, { 29.4795, 33.6177 }, { 47.8403, 51.2022 }, { 50.3984, 50.1846 }, { 46.9579, 53.4597 }, { 48.5527, 48.7829 }, { 48.8135, 48.5259 }, { 50.8027, 46.5002 }, { 51.8843, 51.821 }, { 50.601, 51.7342 }, { 48.539, 49.8402 }, { 51.631, 51.797 }, { 51.5978, 50.3674 }, { 50.2404, 50.5816 }, { 51.1425, 50.2259 }, { 50.8256, 50.8799 }, { 48.0261, 50.2033 }, { 51.5191, 55.5747 }, { 48.6856, 47.6667 }, { 48.7922, 46.2914 }, { 50.3539, 47.7186 }, { 49.385, 47.8133 }, { 49.7364, 49.1328 }, { 51.1907, 49.6631 }, { 52.0937, 49.5629 }, { 49.6041, 51.0827 }, { 50.6554, 50.7785 }, { 49.5234, 51.5025 }, { 50.4592, 53.5565 }, { 50.88, 52.4461 }, { 48.7663, 47.4335 }, { 50.5497, 45.3421 } };

            return matriz_dos_sets;
        }

        /// <summary>
        /// Returns true only when clustering the CargarMatriz set gives each block of 30 rows one
        /// shared label and three different labels across the blocks. The label values themselves
        /// don't matter, so labels 2, 0 and 1 pass as well as 0, 1 and 2.
        /// </summary>
        private bool VerificarResultadoClustering(double[,] spikesclasificados)
        {
            double clu_1 = 0, clu_2 = 0, clu_3 = 0;

            // Rows 0, 30 and 60 supply the reference labels, so the input needs at least 90 rows,
            // with labels in column 0.
            clu_1 = spikesclasificados[0, 0];
            clu_2 = spikesclasificados[30, 0];
            clu_3 = spikesclasificados[60, 0];
            bool cluster1_correcto = true, cluster2_correcto = true, cluster3_correcto = true;

            // Every row of a block is checked, even after a mismatch is found, and a single
            // differing row fails that block.
            for (int i = 0; i < 30; i++)
            {
                if (spikesclasificados[i, 0] != clu_1)
                    cluster1_correcto = false;
            }

            for (int i = 30; i < 60; i++)
            {
                if (spikesclasificados[i, 0] != clu_2)
                    cluster2_correcto = false;
            }
            for (int i = 60; i < 90; i++)
            {
                if (spikesclasificados[i, 0] != clu_3)
                    cluster3_correcto = false;
            }

            // Each block must carry one label, and the three labels must differ.
            if (cluster1_correcto && cluster2_correcto && cluster3_correcto && clu_1 != clu_2 && clu_2 != clu_3 && clu_1 != clu_3)
                return true;
            else
                return false;
        }

    }
}
