using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace WindowsFormsApplication1
{
    public partial class FrmSpikeSorting : Form
    {
      
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend5 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend6 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea7 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend7 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSpikeSorting));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.opcionesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configuraciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ayudaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acercaDeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_CargarDatos = new System.Windows.Forms.Button();
            this.btn_Salir = new System.Windows.Forms.Button();
            this.btn_ClusteringGenetico = new System.Windows.Forms.Button();
            this.pnl_SpikeSorting = new System.Windows.Forms.Panel();
            this.btm_Exportar = new System.Windows.Forms.Button();
            this.lbl_estado = new System.Windows.Forms.Label();
            this.lbl_porcentaje = new System.Windows.Forms.Label();
            this.pnl_grp2 = new System.Windows.Forms.Panel();
            this.chrt_Resultados3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chrt_Resultados2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chrt_Resultados1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.grpBox_KN3 = new System.Windows.Forms.GroupBox();
            this.chkB_VerTotalSpikesConfig3 = new System.Windows.Forms.CheckBox();
            this.hScrollBar3 = new System.Windows.Forms.HScrollBar();
            this.grpBox_KN2 = new System.Windows.Forms.GroupBox();
            this.chkB_VerTotalSpikesConfig2 = new System.Windows.Forms.CheckBox();
            this.hScrollBar2 = new System.Windows.Forms.HScrollBar();
            this.grpBox_KN1 = new System.Windows.Forms.GroupBox();
            this.chkB_VerTotalSpikesConfig1 = new System.Windows.Forms.CheckBox();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.chrt_kN3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chrt_kN2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chrt_kN1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.pnl_grp1 = new System.Windows.Forms.Panel();
            this.lbl_NLineas = new System.Windows.Forms.Label();
            this.lbl_NLineasLeyenda = new System.Windows.Forms.Label();
            this.lbl_NSpikes = new System.Windows.Forms.Label();
            this.lbl_NSpikesLeyenda = new System.Windows.Forms.Label();
            this.chkB_Leyenda_Datos = new System.Windows.Forms.CheckBox();
            this.chkB_Grilla_Datos = new System.Windows.Forms.CheckBox();
            this.chkB_UmbralMax = new System.Windows.Forms.CheckBox();
            this.chkB_Umbral = new System.Windows.Forms.CheckBox();
            this.chrt_Senial = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.btn_Selec_Spikes = new System.Windows.Forms.Button();
            this.lbl_Resultado_Target1 = new System.Windows.Forms.Label();
            this.lbl_Resultado_Target2 = new System.Windows.Forms.Label();
            this.lbl_Resultado_Target3 = new System.Windows.Forms.Label();
            this.fldBrwD = new System.Windows.Forms.FolderBrowserDialog();
            this.OFileDlg1 = new System.Windows.Forms.OpenFileDialog();
            this.BckGWorkerAGenetico = new System.ComponentModel.BackgroundWorker();
            this.BckGWorkerCDatos = new System.ComponentModel.BackgroundWorker();
            this.BckGWorkerDSpikes = new System.ComponentModel.BackgroundWorker();
            this.prgBar = new System.Windows.Forms.ProgressBar();
            this.menuStrip1.SuspendLayout();
            this.pnl_SpikeSorting.SuspendLayout();
            this.pnl_grp2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chrt_Resultados3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chrt_Resultados2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chrt_Resultados1)).BeginInit();
            this.grpBox_KN3.SuspendLayout();
            this.grpBox_KN2.SuspendLayout();
            this.grpBox_KN1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chrt_kN3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chrt_kN2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chrt_kN1)).BeginInit();
            this.pnl_grp1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chrt_Senial)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.opcionesToolStripMenuItem,
            this.ayudaToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(163, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // opcionesToolStripMenuItem
            // 
            this.opcionesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configuraciónToolStripMenuItem});
            this.opcionesToolStripMenuItem.Name = "opcionesToolStripMenuItem";
            this.opcionesToolStripMenuItem.Size = new System.Drawing.Size(69, 20);
            this.opcionesToolStripMenuItem.Text = "&Options";
            // 
            // configuraciónToolStripMenuItem
            // 
            this.configuraciónToolStripMenuItem.Name = "configuraciónToolStripMenuItem";
            this.configuraciónToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.configuraciónToolStripMenuItem.Text = "Advanced settings";
            this.configuraciónToolStripMenuItem.Click += new System.EventHandler(this.configuraciónToolStripMenuItem_Click);
            // 
            // ayudaToolStripMenuItem
            // 
            this.ayudaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.acercaDeToolStripMenuItem});
            this.ayudaToolStripMenuItem.Name = "ayudaToolStripMenuItem";
            this.ayudaToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.ayudaToolStripMenuItem.Text = "Help";
            // 
            // acercaDeToolStripMenuItem
            // 
            this.acercaDeToolStripMenuItem.Name = "acercaDeToolStripMenuItem";
            this.acercaDeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.acercaDeToolStripMenuItem.Text = "About ";
            this.acercaDeToolStripMenuItem.Click += new System.EventHandler(this.acercaDeToolStripMenuItem_Click);
            // 
            // btn_CargarDatos
            // 
            this.btn_CargarDatos.Location = new System.Drawing.Point(23, 23);
            this.btn_CargarDatos.Name = "btn_CargarDatos";
            this.btn_CargarDatos.Size = new System.Drawing.Size(93, 44);
            this.btn_CargarDatos.TabIndex = 1;
            this.btn_CargarDatos.Text = "&Load data";
            this.btn_CargarDatos.UseVisualStyleBackColor = true;
            this.btn_CargarDatos.Click += new System.EventHandler(this.btn_CargarDatos_Click);
            this.btn_CargarDatos.MouseLeave += new System.EventHandler(this.btn_CargarDatos_MouseLeave);
            this.btn_CargarDatos.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_CargarDatos_MouseMove);
            // 
            // btn_Salir
            // 
            this.btn_Salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Salir.Location = new System.Drawing.Point(23, 263);
            this.btn_Salir.Name = "btn_Salir";
            this.btn_Salir.Size = new System.Drawing.Size(93, 44);
            this.btn_Salir.TabIndex = 3;
            this.btn_Salir.Text = "&Exit";
            this.btn_Salir.UseVisualStyleBackColor = true;
            this.btn_Salir.Click += new System.EventHandler(this.btn_Salir_Click_1);
            // 
            // btn_ClusteringGenetico
            // 
            this.btn_ClusteringGenetico.Enabled = false;
            this.btn_ClusteringGenetico.Location = new System.Drawing.Point(23, 143);
            this.btn_ClusteringGenetico.Name = "btn_ClusteringGenetico";
            this.btn_ClusteringGenetico.Size = new System.Drawing.Size(93, 44);
            this.btn_ClusteringGenetico.TabIndex = 3;
            this.btn_ClusteringGenetico.Text = "&Clustering";
            this.btn_ClusteringGenetico.UseVisualStyleBackColor = true;
            this.btn_ClusteringGenetico.Click += new System.EventHandler(this.btn_ClusteringGenetico_Click);
            this.btn_ClusteringGenetico.MouseLeave += new System.EventHandler(this.btn_ClusteringGenetico_MouseLeave);
            this.btn_ClusteringGenetico.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_ClusteringGenetico_MouseMove);
            // 
            // pnl_SpikeSorting
            // 
            this.pnl_SpikeSorting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_SpikeSorting.Controls.Add(this.btm_Exportar);
            this.pnl_SpikeSorting.Controls.Add(this.lbl_estado);
            this.pnl_SpikeSorting.Controls.Add(this.lbl_porcentaje);
            this.pnl_SpikeSorting.Controls.Add(this.pnl_grp2);
            this.pnl_SpikeSorting.Controls.Add(this.pnl_grp1);
            this.pnl_SpikeSorting.Controls.Add(this.btn_Selec_Spikes);
            this.pnl_SpikeSorting.Controls.Add(this.prgBar);
            this.pnl_SpikeSorting.Controls.Add(this.btn_ClusteringGenetico);
            this.pnl_SpikeSorting.Controls.Add(this.btn_Salir);
            this.pnl_SpikeSorting.Controls.Add(this.btn_CargarDatos);
            this.pnl_SpikeSorting.Location = new System.Drawing.Point(12, 35);
            this.pnl_SpikeSorting.Name = "pnl_SpikeSorting";
            this.pnl_SpikeSorting.Size = new System.Drawing.Size(139, 475);
            this.pnl_SpikeSorting.TabIndex = 5;
            // 
            // btm_Exportar
            // 
            this.btm_Exportar.Enabled = false;
            this.btm_Exportar.Location = new System.Drawing.Point(23, 203);
            this.btm_Exportar.Name = "btm_Exportar";
            this.btm_Exportar.Size = new System.Drawing.Size(93, 44);
            this.btm_Exportar.TabIndex = 4;
            this.btm_Exportar.Text = "&Export";
            this.btm_Exportar.UseVisualStyleBackColor = true;
            this.btm_Exportar.Click += new System.EventHandler(this.btn_Exportar_Click);
            // 
            // lbl_porcentaje
            // 
            this.lbl_porcentaje.AutoSize = true;
            this.lbl_porcentaje.Location = new System.Drawing.Point(27, 312);
            this.lbl_porcentaje.Name = "lbl_porcentaje";
            this.lbl_porcentaje.Size = new System.Drawing.Size(0, 13);
            this.lbl_porcentaje.TabIndex = 11;
            // 
            // pnl_grp2
            // 
            this.pnl_grp2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_grp2.Controls.Add(this.chrt_Resultados3);
            this.pnl_grp2.Controls.Add(this.chrt_Resultados2);
            this.pnl_grp2.Controls.Add(this.chrt_Resultados1);
            this.pnl_grp2.Controls.Add(this.grpBox_KN3);
            this.pnl_grp2.Controls.Add(this.grpBox_KN2);
            this.pnl_grp2.Controls.Add(this.grpBox_KN1);
            this.pnl_grp2.Controls.Add(this.chrt_kN3);
            this.pnl_grp2.Controls.Add(this.chrt_kN2);
            this.pnl_grp2.Controls.Add(this.chrt_kN1);
            this.pnl_grp2.Location = new System.Drawing.Point(136, 476);
            this.pnl_grp2.Name = "pnl_grp2";
            this.pnl_grp2.Size = new System.Drawing.Size(1548, 435);
            this.pnl_grp2.TabIndex = 7;
            this.pnl_grp2.Visible = false;
            // 
            // chrt_Resultados3
            // 
            chartArea1.Area3DStyle.Enable3D = true;
            chartArea1.Area3DStyle.LightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.None;
            chartArea1.Area3DStyle.WallWidth = 0;
            chartArea1.Name = "ChartArea1";
            this.chrt_Resultados3.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chrt_Resultados3.Legends.Add(legend1);
            this.chrt_Resultados3.Location = new System.Drawing.Point(1036, 18);
            this.chrt_Resultados3.Name = "chrt_Resultados3";
            series1.ChartArea = "ChartArea1";
            series1.CustomProperties = "DrawingStyle=Emboss";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chrt_Resultados3.Series.Add(series1);
            this.chrt_Resultados3.Size = new System.Drawing.Size(486, 400);
            this.chrt_Resultados3.TabIndex = 19;
            this.chrt_Resultados3.Text = "chart1";
            this.chrt_Resultados3.Visible = false;
            // 
            // chrt_Resultados2
            // 
            chartArea2.Area3DStyle.Enable3D = true;
            chartArea2.Area3DStyle.LightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.None;
            chartArea2.Area3DStyle.WallWidth = 0;
            chartArea2.Name = "ChartArea1";
            this.chrt_Resultados2.ChartAreas.Add(chartArea2);
            legend2.Name = "Legend1";
            this.chrt_Resultados2.Legends.Add(legend2);
            this.chrt_Resultados2.Location = new System.Drawing.Point(530, 18);
            this.chrt_Resultados2.Name = "chrt_Resultados2";
            series2.ChartArea = "ChartArea1";
            series2.CustomProperties = "DrawingStyle=Emboss";
            series2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            this.chrt_Resultados2.Series.Add(series2);
            this.chrt_Resultados2.Size = new System.Drawing.Size(486, 400);
            this.chrt_Resultados2.TabIndex = 18;
            this.chrt_Resultados2.Text = "chart1";
            this.chrt_Resultados2.Visible = false;
            // 
            // chrt_Resultados1
            // 
            chartArea3.Area3DStyle.Enable3D = true;
            chartArea3.Area3DStyle.LightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.None;
            chartArea3.Area3DStyle.WallWidth = 0;
            chartArea3.Name = "ChartArea1";
            this.chrt_Resultados1.ChartAreas.Add(chartArea3);
            legend3.Name = "Legend1";
            this.chrt_Resultados1.Legends.Add(legend3);
            this.chrt_Resultados1.Location = new System.Drawing.Point(18, 18);
            this.chrt_Resultados1.Name = "chrt_Resultados1";
            series3.ChartArea = "ChartArea1";
            series3.CustomProperties = "DrawingStyle=Emboss";
            series3.Legend = "Legend1";
            series3.Name = "Series1";
            this.chrt_Resultados1.Series.Add(series3);
            this.chrt_Resultados1.Size = new System.Drawing.Size(486, 400);
            this.chrt_Resultados1.TabIndex = 17;
            this.chrt_Resultados1.Text = "chart1";
            this.chrt_Resultados1.Visible = false;
            // 
            // grpBox_KN3
            // 
            this.grpBox_KN3.Controls.Add(this.chkB_VerTotalSpikesConfig3);
            this.grpBox_KN3.Controls.Add(this.hScrollBar3);
            this.grpBox_KN3.Location = new System.Drawing.Point(1036, 367);
            this.grpBox_KN3.Name = "grpBox_KN3";
            this.grpBox_KN3.Size = new System.Drawing.Size(486, 54);
            this.grpBox_KN3.TabIndex = 13;
            this.grpBox_KN3.TabStop = false;
            // 
            // chkB_VerTotalSpikesConfig3
            // 
            this.chkB_VerTotalSpikesConfig3.AutoSize = true;
            this.chkB_VerTotalSpikesConfig3.Checked = true;
            this.chkB_VerTotalSpikesConfig3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkB_VerTotalSpikesConfig3.Location = new System.Drawing.Point(15, 23);
            this.chkB_VerTotalSpikesConfig3.Name = "chkB_VerTotalSpikesConfig3";
            this.chkB_VerTotalSpikesConfig3.Size = new System.Drawing.Size(177, 17);
            this.chkB_VerTotalSpikesConfig3.TabIndex = 13;
            this.chkB_VerTotalSpikesConfig3.Text = "Show all spikes";
            this.chkB_VerTotalSpikesConfig3.UseVisualStyleBackColor = true;
            this.chkB_VerTotalSpikesConfig3.CheckedChanged += new System.EventHandler(this.chkB_VerTodos3_CheckedChanged);
            // 
            // hScrollBar3
            // 
            this.hScrollBar3.Location = new System.Drawing.Point(207, 13);
            this.hScrollBar3.Name = "hScrollBar3";
            this.hScrollBar3.Size = new System.Drawing.Size(80, 37);
            this.hScrollBar3.TabIndex = 10;
            this.hScrollBar3.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar3_Scroll);
            // 
            // grpBox_KN2
            // 
            this.grpBox_KN2.Controls.Add(this.chkB_VerTotalSpikesConfig2);
            this.grpBox_KN2.Controls.Add(this.hScrollBar2);
            this.grpBox_KN2.Location = new System.Drawing.Point(527, 367);
            this.grpBox_KN2.Name = "grpBox_KN2";
            this.grpBox_KN2.Size = new System.Drawing.Size(486, 54);
            this.grpBox_KN2.TabIndex = 12;
            this.grpBox_KN2.TabStop = false;
            this.grpBox_KN2.Visible = false;
            // 
            // chkB_VerTotalSpikesConfig2
            // 
            this.chkB_VerTotalSpikesConfig2.AutoSize = true;
            this.chkB_VerTotalSpikesConfig2.Checked = true;
            this.chkB_VerTotalSpikesConfig2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkB_VerTotalSpikesConfig2.Location = new System.Drawing.Point(15, 23);
            this.chkB_VerTotalSpikesConfig2.Name = "chkB_VerTotalSpikesConfig2";
            this.chkB_VerTotalSpikesConfig2.Size = new System.Drawing.Size(177, 17);
            this.chkB_VerTotalSpikesConfig2.TabIndex = 13;
            this.chkB_VerTotalSpikesConfig2.Text = "Show all spikes";
            this.chkB_VerTotalSpikesConfig2.UseVisualStyleBackColor = true;
            this.chkB_VerTotalSpikesConfig2.CheckedChanged += new System.EventHandler(this.chkB_VerTodos2_CheckedChanged);
            // 
            // hScrollBar2
            // 
            this.hScrollBar2.Location = new System.Drawing.Point(207, 13);
            this.hScrollBar2.Name = "hScrollBar2";
            this.hScrollBar2.Size = new System.Drawing.Size(80, 37);
            this.hScrollBar2.TabIndex = 10;
            this.hScrollBar2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar2_Scroll);
            // 
            // grpBox_KN1
            // 
            this.grpBox_KN1.Controls.Add(this.chkB_VerTotalSpikesConfig1);
            this.grpBox_KN1.Controls.Add(this.hScrollBar1);
            this.grpBox_KN1.Location = new System.Drawing.Point(18, 367);
            this.grpBox_KN1.Name = "grpBox_KN1";
            this.grpBox_KN1.Size = new System.Drawing.Size(486, 54);
            this.grpBox_KN1.TabIndex = 11;
            this.grpBox_KN1.TabStop = false;
            this.grpBox_KN1.Visible = false;
            // 
            // chkB_VerTotalSpikesConfig1
            // 
            this.chkB_VerTotalSpikesConfig1.AutoSize = true;
            this.chkB_VerTotalSpikesConfig1.Checked = true;
            this.chkB_VerTotalSpikesConfig1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkB_VerTotalSpikesConfig1.Location = new System.Drawing.Point(15, 23);
            this.chkB_VerTotalSpikesConfig1.Name = "chkB_VerTotalSpikesConfig1";
            this.chkB_VerTotalSpikesConfig1.Size = new System.Drawing.Size(177, 17);
            this.chkB_VerTotalSpikesConfig1.TabIndex = 13;
            this.chkB_VerTotalSpikesConfig1.Text = "Show all spikes";
            this.chkB_VerTotalSpikesConfig1.UseVisualStyleBackColor = true;
            this.chkB_VerTotalSpikesConfig1.CheckedChanged += new System.EventHandler(this.chkB_VerTodos1_CheckedChanged);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Location = new System.Drawing.Point(207, 13);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(80, 37);
            this.hScrollBar1.TabIndex = 10;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // chrt_kN3
            // 
            chartArea4.Name = "ChartArea1";
            this.chrt_kN3.ChartAreas.Add(chartArea4);
            legend4.Enabled = false;
            legend4.Name = "Legend1";
            this.chrt_kN3.Legends.Add(legend4);
            this.chrt_kN3.Location = new System.Drawing.Point(1036, 18);
            this.chrt_kN3.Name = "chrt_kN3";
            this.chrt_kN3.Size = new System.Drawing.Size(486, 343);
            this.chrt_kN3.TabIndex = 2;
            this.chrt_kN3.Text = "chart1";
            // 
            // chrt_kN2
            // 
            chartArea5.Name = "ChartArea1";
            this.chrt_kN2.ChartAreas.Add(chartArea5);
            legend5.Enabled = false;
            legend5.Name = "Legend1";
            this.chrt_kN2.Legends.Add(legend5);
            this.chrt_kN2.Location = new System.Drawing.Point(527, 18);
            this.chrt_kN2.Name = "chrt_kN2";
            this.chrt_kN2.Size = new System.Drawing.Size(486, 343);
            this.chrt_kN2.TabIndex = 1;
            this.chrt_kN2.Text = "chart1";
            // 
            // chrt_kN1
            // 
            chartArea6.Name = "ChartArea1";
            this.chrt_kN1.ChartAreas.Add(chartArea6);
            legend6.Enabled = false;
            legend6.Name = "Legend1";
            this.chrt_kN1.Legends.Add(legend6);
            this.chrt_kN1.Location = new System.Drawing.Point(18, 18);
            this.chrt_kN1.Name = "chrt_kN1";
            this.chrt_kN1.Size = new System.Drawing.Size(486, 343);
            this.chrt_kN1.TabIndex = 0;
            this.chrt_kN1.Text = "chart1";
            // 
            // pnl_grp1
            // 
            this.pnl_grp1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_grp1.Controls.Add(this.lbl_NLineas);
            this.pnl_grp1.Controls.Add(this.lbl_NLineasLeyenda);
            this.pnl_grp1.Controls.Add(this.lbl_NSpikes);
            this.pnl_grp1.Controls.Add(this.lbl_NSpikesLeyenda);
            this.pnl_grp1.Controls.Add(this.chkB_Leyenda_Datos);
            this.pnl_grp1.Controls.Add(this.chkB_Grilla_Datos);
            this.pnl_grp1.Controls.Add(this.chkB_UmbralMax);
            this.pnl_grp1.Controls.Add(this.chkB_Umbral);
            this.pnl_grp1.Controls.Add(this.chrt_Senial);
            this.pnl_grp1.Location = new System.Drawing.Point(136, 19);
            this.pnl_grp1.Name = "pnl_grp1";
            this.pnl_grp1.Size = new System.Drawing.Size(1548, 435);
            this.pnl_grp1.TabIndex = 6;
            this.pnl_grp1.Visible = false;
            // 
            // lbl_NLineas
            // 
            this.lbl_NLineas.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_NLineas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_NLineas.Location = new System.Drawing.Point(1410, 74);
            this.lbl_NLineas.Name = "lbl_NLineas";
            this.lbl_NLineas.Size = new System.Drawing.Size(93, 44);
            this.lbl_NLineas.TabIndex = 21;
            this.lbl_NLineas.Text = "0";
            this.lbl_NLineas.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_NLineas.Visible = false;
            // 
            // lbl_NLineasLeyenda
            // 
            this.lbl_NLineasLeyenda.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_NLineasLeyenda.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_NLineasLeyenda.Location = new System.Drawing.Point(1410, 13);
            this.lbl_NLineasLeyenda.Name = "lbl_NLineasLeyenda";
            this.lbl_NLineasLeyenda.Size = new System.Drawing.Size(93, 44);
            this.lbl_NLineasLeyenda.TabIndex = 20;
            this.lbl_NLineasLeyenda.Text = "Uploded data";
            this.lbl_NLineasLeyenda.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_NLineasLeyenda.Visible = false;
            // 
            // lbl_NSpikes
            // 
            this.lbl_NSpikes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_NSpikes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_NSpikes.Location = new System.Drawing.Point(1410, 375);
            this.lbl_NSpikes.Name = "lbl_NSpikes";
            this.lbl_NSpikes.Size = new System.Drawing.Size(93, 44);
            this.lbl_NSpikes.TabIndex = 19;
            this.lbl_NSpikes.Text = "0";
            this.lbl_NSpikes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_NSpikes.Visible = false;
            // 
            // lbl_NSpikesLeyenda
            // 
            this.lbl_NSpikesLeyenda.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_NSpikesLeyenda.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_NSpikesLeyenda.Location = new System.Drawing.Point(1410, 314);
            this.lbl_NSpikesLeyenda.Name = "lbl_NSpikesLeyenda";
            this.lbl_NSpikesLeyenda.Size = new System.Drawing.Size(93, 44);
            this.lbl_NSpikesLeyenda.TabIndex = 18;
            this.lbl_NSpikesLeyenda.Text = "Detected Spikes";
            this.lbl_NSpikesLeyenda.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_NSpikesLeyenda.Visible = false;
            // 
            // chkB_Leyenda_Datos
            // 
            this.chkB_Leyenda_Datos.AutoSize = true;
            this.chkB_Leyenda_Datos.Checked = true;
            this.chkB_Leyenda_Datos.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkB_Leyenda_Datos.Location = new System.Drawing.Point(1410, 259);
            this.chkB_Leyenda_Datos.Name = "chkB_Leyenda_Datos";
            this.chkB_Leyenda_Datos.Size = new System.Drawing.Size(86, 17);
            this.chkB_Leyenda_Datos.TabIndex = 17;
            this.chkB_Leyenda_Datos.Text = "Show Legend";
            this.chkB_Leyenda_Datos.UseVisualStyleBackColor = true;
            this.chkB_Leyenda_Datos.Visible = false;
            this.chkB_Leyenda_Datos.CheckedChanged += new System.EventHandler(this.chkB_Leyenda_Datos_CheckedChanged);
            this.chkB_Leyenda_Datos.MouseLeave += new System.EventHandler(this.chkB_Leyenda_Datos_MouseLeave);
            this.chkB_Leyenda_Datos.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chkB_Leyenda_Datos_MouseMove);
            // 
            // chkB_Grilla_Datos
            // 
            this.chkB_Grilla_Datos.AutoSize = false;
            this.chkB_Grilla_Datos.Location = new System.Drawing.Point(1410, 290);
            this.chkB_Grilla_Datos.Name = "chkB_Grilla_Datos";
            this.chkB_Grilla_Datos.Size = new System.Drawing.Size(117, 25);
            this.chkB_Grilla_Datos.TabIndex = 16;
            this.chkB_Grilla_Datos.Text = "Show Grid";
            this.chkB_Grilla_Datos.UseVisualStyleBackColor = true;
            this.chkB_Grilla_Datos.Visible = false;
            this.chkB_Grilla_Datos.CheckedChanged += new System.EventHandler(this.chkB_Grilla_Datos_CheckedChanged);
            this.chkB_Grilla_Datos.MouseLeave += new System.EventHandler(this.chkB_Grilla_Datos_MouseLeave);
            this.chkB_Grilla_Datos.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chkB_Grilla_Datos_MouseMove);
            // 
            // chkB_UmbralMax
            // 
            this.chkB_UmbralMax.AutoSize = true;
            this.chkB_UmbralMax.Location = new System.Drawing.Point(1410, 187);
            this.chkB_UmbralMax.Name = "chkB_UmbralMax";
            this.chkB_UmbralMax.Size = new System.Drawing.Size(117, 17);
            this.chkB_UmbralMax.TabIndex = 15;
            this.chkB_UmbralMax.Text = "Show Max. \nThreshold";
            this.chkB_UmbralMax.UseVisualStyleBackColor = true;
            this.chkB_UmbralMax.Visible = false;
            this.chkB_UmbralMax.CheckedChanged += new System.EventHandler(this.chkB_UmbralMax_CheckedChanged);
            this.chkB_UmbralMax.MouseLeave += new System.EventHandler(this.chkB_UmbralMax_MouseLeave);
            this.chkB_UmbralMax.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chkB_UmbralMax_MouseMove);
            // 
            // chkB_Umbral
            // 
            this.chkB_Umbral.AutoSize = true;
            this.chkB_Umbral.Location = new System.Drawing.Point(1410, 151);
            this.chkB_Umbral.Name = "chkB_Umbral";
            this.chkB_Umbral.Size = new System.Drawing.Size(78, 17);
            this.chkB_Umbral.TabIndex = 14;
            this.chkB_Umbral.Text = "Show Min. \nThreshold";
            this.chkB_Umbral.UseVisualStyleBackColor = true;
            this.chkB_Umbral.Visible = false;
            this.chkB_Umbral.CheckedChanged += new System.EventHandler(this.chkB_Umbral_CheckedChanged);
            this.chkB_Umbral.MouseLeave += new System.EventHandler(this.chkB_Umbral_MouseLeave);
            this.chkB_Umbral.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chkB_Umbral_MouseMove);
            // 
            // chrt_Senial
            // 
            chartArea7.Name = "ChartArea1";
            this.chrt_Senial.ChartAreas.Add(chartArea7);
            this.chrt_Senial.Cursor = System.Windows.Forms.Cursors.Cross;
            legend7.Name = "Legend1";
            this.chrt_Senial.Legends.Add(legend7);
            this.chrt_Senial.Location = new System.Drawing.Point(16, 13);
            this.chrt_Senial.Name = "chrt_Senial";
            this.chrt_Senial.Size = new System.Drawing.Size(1376, 406);
            this.chrt_Senial.TabIndex = 0;
            this.chrt_Senial.Text = "chart1";
            // 
            // btn_Selec_Spikes
            // 
            this.btn_Selec_Spikes.Enabled = false;
            this.btn_Selec_Spikes.Location = new System.Drawing.Point(23, 83);
            this.btn_Selec_Spikes.Name = "btn_Selec_Spikes";
            this.btn_Selec_Spikes.Size = new System.Drawing.Size(93, 44);
            this.btn_Selec_Spikes.TabIndex = 2;
            this.btn_Selec_Spikes.Text = "Detect spikes";
            this.btn_Selec_Spikes.UseVisualStyleBackColor = true;
            this.btn_Selec_Spikes.Click += new System.EventHandler(this.btn_Selec_Spikes_Click);
            this.btn_Selec_Spikes.MouseLeave += new System.EventHandler(this.btn_Selec_Spikes_MouseLeave);
            this.btn_Selec_Spikes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_Selec_Spikes_MouseMove);
            // 
            // lbl_Resultado_Target1
            // 
            this.lbl_Resultado_Target1.Location = new System.Drawing.Point(0, 0);
            this.lbl_Resultado_Target1.Name = "lbl_Resultado_Target1";
            this.lbl_Resultado_Target1.Size = new System.Drawing.Size(100, 23);
            this.lbl_Resultado_Target1.TabIndex = 0;
            // 
            // lbl_Resultado_Target2
            // 
            this.lbl_Resultado_Target2.Location = new System.Drawing.Point(0, 0);
            this.lbl_Resultado_Target2.Name = "lbl_Resultado_Target2";
            this.lbl_Resultado_Target2.Size = new System.Drawing.Size(100, 23);
            this.lbl_Resultado_Target2.TabIndex = 0;
            // 
            // lbl_Resultado_Target3
            // 
            this.lbl_Resultado_Target3.Location = new System.Drawing.Point(0, 0);
            this.lbl_Resultado_Target3.Name = "lbl_Resultado_Target3";
            this.lbl_Resultado_Target3.Size = new System.Drawing.Size(100, 23);
            this.lbl_Resultado_Target3.TabIndex = 0;
            // 
            // BckGWorkerAGenetico
            // 
            this.BckGWorkerAGenetico.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BckGWorkerAGenetico_DoWork);
            this.BckGWorkerAGenetico.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BckGWorkerAGenetico_ProgressChanged);
            this.BckGWorkerAGenetico.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BckGWorkerAGenetico_RunWorkerCompleted);
            // 
            // BckGWorkerCDatos
            // 
            this.BckGWorkerCDatos.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BckGWorkerCDatos_DoWork);
            this.BckGWorkerCDatos.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BckGWorkerCDatos_ProgressChanged);
            this.BckGWorkerCDatos.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BckGWorkerCDatos_RunWorkerCompleted);
            // 
            // BckGWorkerDSpikes
            // 
            this.BckGWorkerDSpikes.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BckGWorkerDSpikes_DoWork);
            this.BckGWorkerDSpikes.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BckGWorkerDSpikes_ProgressChanged);
            this.BckGWorkerDSpikes.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BckGWorkerDSpikes_RunWorkerCompleted);
            // 
            // lbl_estado
            // 
            this.lbl_estado.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_estado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_estado.Location = new System.Drawing.Point(23, 395);
            this.lbl_estado.Name = "lbl_estado";
            this.lbl_estado.Size = new System.Drawing.Size(93, 44);
            this.lbl_estado.TabIndex = 9;
            this.lbl_estado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_estado.Visible = false;
            // 
            // prgBar
            // 
            this.prgBar.Location = new System.Drawing.Point(23, 358);
            this.prgBar.Name = "prgBar";
            this.prgBar.Size = new System.Drawing.Size(93, 24);
            this.prgBar.TabIndex = 5;
            this.prgBar.Visible = false;
            // 
            // FrmSpikeSorting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(163, 522);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.pnl_SpikeSorting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSpikeSorting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Spike Sorting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSpikeSorting_FormClosing);
            this.Load += new System.EventHandler(this.FrmSpikeSorting_Load);
            this.Shown += new System.EventHandler(this.FrmSpikeSorting_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnl_SpikeSorting.ResumeLayout(false);
            this.pnl_SpikeSorting.PerformLayout();
            this.pnl_grp2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chrt_Resultados3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chrt_Resultados2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chrt_Resultados1)).EndInit();
            this.grpBox_KN3.ResumeLayout(false);
            this.grpBox_KN3.PerformLayout();
            this.grpBox_KN2.ResumeLayout(false);
            this.grpBox_KN2.PerformLayout();
            this.grpBox_KN1.ResumeLayout(false);
            this.grpBox_KN1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chrt_kN3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chrt_kN2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chrt_kN1)).EndInit();
            this.pnl_grp1.ResumeLayout(false);
            this.pnl_grp1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chrt_Senial)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
