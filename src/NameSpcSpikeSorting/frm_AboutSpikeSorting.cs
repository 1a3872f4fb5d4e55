/*
 * Shows a fixed-size dialog with a bold title, a short description and one Close button. The
 * button is both AcceptButton and CancelButton, so Enter and Escape press it like a click, and its
 * handler closes the window.
 */
using System;
using System.Windows.Forms;

namespace NameSpcSpikeSorting
{
    /// <summary>
    /// About window opened from Help > About. FrmSpikeSorting finds an open one by its Name, so
    /// only one copy is shown at a time.
    /// </summary>
    public class frm_AboutSpikeSorting : Form
    {
        private System.Windows.Forms.Label lbl_Titulo;
        private System.Windows.Forms.Label lbl_Descripcion;
        private System.Windows.Forms.Button btn_Cerrar;
        private System.ComponentModel.IContainer components = null;

        public frm_AboutSpikeSorting()
        {
            this.InitializeComponent();
        }

        private void btn_Cerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbl_Titulo = new System.Windows.Forms.Label();
            this.lbl_Descripcion = new System.Windows.Forms.Label();
            this.btn_Cerrar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Titulo
            // 
            this.lbl_Titulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Titulo.Location = new System.Drawing.Point(12, 15);
            this.lbl_Titulo.Name = "lbl_Titulo";
            this.lbl_Titulo.Size = new System.Drawing.Size(360, 25);
            this.lbl_Titulo.TabIndex = 0;
            this.lbl_Titulo.Text = "Spike Sorting";
            this.lbl_Titulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Descripcion
            // 
            this.lbl_Descripcion.Location = new System.Drawing.Point(12, 50);
            this.lbl_Descripcion.Name = "lbl_Descripcion";
            this.lbl_Descripcion.Size = new System.Drawing.Size(360, 45);
            this.lbl_Descripcion.TabIndex = 1;
            this.lbl_Descripcion.Text = "Detects the spikes of a recorded neural signal, characterizes them with wavelets and sorts them into clusters with a genetic algorithm.";
            this.lbl_Descripcion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Cerrar
            // 
            this.btn_Cerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cerrar.Location = new System.Drawing.Point(146, 105);
            this.btn_Cerrar.Name = "btn_Cerrar";
            this.btn_Cerrar.Size = new System.Drawing.Size(93, 44);
            this.btn_Cerrar.TabIndex = 2;
            this.btn_Cerrar.Text = "&Close";
            this.btn_Cerrar.UseVisualStyleBackColor = true;
            this.btn_Cerrar.Click += new System.EventHandler(this.btn_Cerrar_Click);
            // 
            // frm_AboutSpikeSorting
            // 
            this.AcceptButton = this.btn_Cerrar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cerrar;
            this.ClientSize = new System.Drawing.Size(384, 161);
            this.Controls.Add(this.lbl_Titulo);
            this.Controls.Add(this.lbl_Descripcion);
            this.Controls.Add(this.btn_Cerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_AboutSpikeSorting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About Spike Sorting";
            this.ResumeLayout(false);

        }
    }
}
