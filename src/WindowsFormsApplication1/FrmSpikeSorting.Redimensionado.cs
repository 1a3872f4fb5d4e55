/*
 * Scales the spike-sorting form's layout to the primary screen, using 1920x1080 as the reference
 * size. Redimensionar runs when the form is first shown. It stores the screen size and the width
 * and height ratios in VariablesGlobales, then scales the left button column and the fonts and
 * shrinks the form to a narrow strip. RedimensionarPanelInferior then takes width and height
 * ratios, widens and centres the form, and lays out the three chart columns and pnl_grp2. It reads
 * the screen size that Redimensionar stored, so Redimensionar must run before it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;



namespace WindowsFormsApplication1
{
	public partial class FrmSpikeSorting : System.Windows.Forms.Form
	{
		/// <summary>
		/// Every coordinate below is a reference-layout value multiplied by the matching ratio.
		/// Convert.ToInt16 rounds halves to the even integer, and it throws OverflowException above
		/// 32767.
		/// </summary>
		public void RedimensionarPanelInferior(double RAncho, double RAlto)
		{
			// Both branches lay out the child controls in the same way. The flag changes only the
			// form height (1025 or 565), the panel height (935 or 475) and the Y position of
			// pnl_grp2 (476 or 19).
			if (VariablesGlobales.existe_panel_superior)
			{

				// At 1920x1080 (RAncho = RAlto = 1) this gives XX = floor((1920 - 1751) / 2) = 84
				// and YY = floor((1080 - 1025) / 2) = 27, which centres the form on the screen.
				// The centring uses the global AnchoActual and AltoActual, so Redimensionar must
				// have run first to set them.
				int XX = Convert.ToInt16(Math.Floor((VariablesGlobales.AnchoActual - (1751 * RAncho)) / 2));
				int YY = Convert.ToInt16(Math.Floor((VariablesGlobales.AltoActual - (1025 * RAlto)) / 2));
				this.Location = new System.Drawing.Point(XX, YY);



				// Worked example at ratio 1.5: 1751*1.5 = 2626.5 rounds to 2626 and 1025*1.5 =
				// 1537.5 rounds to 1538, so odd pixel totals can differ by one from a plain
				// round-half-up.
				this.Size = new System.Drawing.Size(Convert.ToInt16(1751 * RAncho), Convert.ToInt16(1025 * RAlto));
				// The panel is 44 narrower and 90 shorter than the form, the same margins as
				// Redimensionar's 183/139 and 565/475 pairs.
				this.pnl_SpikeSorting.Size = new System.Drawing.Size(Convert.ToInt16(1707 * RAncho), Convert.ToInt16(935 * RAlto));


				// The three kN charts sit at X 18, 527 and 1036 with width 486, which leaves a
				// 23-unit gap between columns.
				this.chrt_kN1.Size = new System.Drawing.Size(Convert.ToInt16(486 * RAncho), Convert.ToInt16(343 * RAlto));
				this.chrt_kN1.Location = new System.Drawing.Point(Convert.ToInt16(18 * RAncho), Convert.ToInt16(18 * RAlto));

				this.chrt_kN2.Size = new System.Drawing.Size(Convert.ToInt16(486 * RAncho), Convert.ToInt16(343 * RAlto));
				this.chrt_kN2.Location = new System.Drawing.Point(Convert.ToInt16(527 * RAncho), Convert.ToInt16(18 * RAlto));

				this.chrt_kN3.Size = new System.Drawing.Size(Convert.ToInt16(486 * RAncho), Convert.ToInt16(343 * RAlto));
				this.chrt_kN3.Location = new System.Drawing.Point(Convert.ToInt16(1036 * RAncho), Convert.ToInt16(18 * RAlto));

				// The result charts use the same width but are taller (400). Their middle column
				// starts at 530 rather than 527.
				this.chrt_Resultados1.Size = new System.Drawing.Size(Convert.ToInt16(486 * RAncho), Convert.ToInt16(400 * RAlto));
				this.chrt_Resultados1.Location = new System.Drawing.Point(Convert.ToInt16(18 * RAncho), Convert.ToInt16(18 * RAlto));

				this.chrt_Resultados2.Size = new System.Drawing.Size(Convert.ToInt16(486 * RAncho), Convert.ToInt16(400 * RAlto));
				this.chrt_Resultados2.Location = new System.Drawing.Point(Convert.ToInt16(530 * RAncho), Convert.ToInt16(18 * RAlto));

				this.chrt_Resultados3.Size = new System.Drawing.Size(Convert.ToInt16(486 * RAncho), Convert.ToInt16(400 * RAlto));
				this.chrt_Resultados3.Location = new System.Drawing.Point(Convert.ToInt16(1036 * RAncho), Convert.ToInt16(18 * RAlto));

				// The group boxes start at Y 367, 6 units below the bottom of the kN charts (18 +
				// 343 = 361), and they share the chart columns' X positions.
				this.grpBox_KN1.Size = new System.Drawing.Size(Convert.ToInt16(486 * RAncho), Convert.ToInt16(54 * RAlto));
				this.grpBox_KN1.Location = new System.Drawing.Point(Convert.ToInt16(18 * RAncho), Convert.ToInt16(367 * RAlto));

				this.grpBox_KN2.Size = new System.Drawing.Size(Convert.ToInt16(486 * RAncho), Convert.ToInt16(54 * RAlto));
				this.grpBox_KN2.Location = new System.Drawing.Point(Convert.ToInt16(527 * RAncho), Convert.ToInt16(367 * RAlto));

				this.grpBox_KN3.Size = new System.Drawing.Size(Convert.ToInt16(486 * RAncho), Convert.ToInt16(54 * RAlto));
				this.grpBox_KN3.Location = new System.Drawing.Point(Convert.ToInt16(1036 * RAncho), Convert.ToInt16(367 * RAlto));

				// Location is relative to the parent control, so giving all three scroll bars the
				// same values puts each one at the same offset inside its own parent.
				this.hScrollBar1.Size = new System.Drawing.Size(Convert.ToInt16(80 * RAncho), Convert.ToInt16(37 * RAlto));
				this.hScrollBar1.Location = new System.Drawing.Point(Convert.ToInt16(207 * RAncho), Convert.ToInt16(13 * RAlto));

				this.hScrollBar2.Size = new System.Drawing.Size(Convert.ToInt16(80 * RAncho), Convert.ToInt16(37 * RAlto));
				this.hScrollBar2.Location = new System.Drawing.Point(Convert.ToInt16(207 * RAncho), Convert.ToInt16(13 * RAlto));

				this.hScrollBar3.Size = new System.Drawing.Size(Convert.ToInt16(80 * RAncho), Convert.ToInt16(37 * RAlto));
				this.hScrollBar3.Location = new System.Drawing.Point(Convert.ToInt16(207 * RAncho), Convert.ToInt16(13 * RAlto));

				// Only the check boxes' positions are scaled here. Their size is left as it is,
				// and Redimensionar sets their font.
				this.chkB_VerTotalSpikesConfig1.Location = new System.Drawing.Point(Convert.ToInt16(15 * RAncho), Convert.ToInt16(23 * RAlto));
				this.chkB_VerTotalSpikesConfig2.Location = new System.Drawing.Point(Convert.ToInt16(15 * RAncho), Convert.ToInt16(23 * RAlto));
				this.chkB_VerTotalSpikesConfig3.Location = new System.Drawing.Point(Convert.ToInt16(15 * RAncho), Convert.ToInt16(23 * RAlto));

				// Each target label sits 79 units right of its kN chart column (18, 527 and 1036
				// become 97, 606 and 1115).
				this.lbl_Resultado_Target1.Size = new System.Drawing.Size(Convert.ToInt16(328 * RAncho), Convert.ToInt16(163 * RAlto));
				this.lbl_Resultado_Target1.Location = new System.Drawing.Point(Convert.ToInt16(97 * RAncho), Convert.ToInt16(111 * RAlto));

				this.lbl_Resultado_Target2.Size = new System.Drawing.Size(Convert.ToInt16(328 * RAncho), Convert.ToInt16(163 * RAlto));
				this.lbl_Resultado_Target2.Location = new System.Drawing.Point(Convert.ToInt16(606 * RAncho), Convert.ToInt16(111 * RAlto));

				this.lbl_Resultado_Target3.Size = new System.Drawing.Size(Convert.ToInt16(328 * RAncho), Convert.ToInt16(163 * RAlto));
				this.lbl_Resultado_Target3.Location = new System.Drawing.Point(Convert.ToInt16(1115 * RAncho), Convert.ToInt16(111 * RAlto));


				// In this branch pnl_grp2 is pushed 457 units lower than in the other branch,
				// while the form and the panel each grow by 460.
				this.pnl_grp2.Location = new System.Drawing.Point(Convert.ToInt16(136 * RAncho), Convert.ToInt16(476 * RAlto));
				this.pnl_grp2.Size = new System.Drawing.Size(Convert.ToInt16(1548 * RAncho), Convert.ToInt16(435 * RAlto));
				this.pnl_grp2.Visible = true;
			}
			else
			{

				// With both ratios at 1, the shorter form gives YY = floor((1080 - 565) / 2) =
				// 257, and XX stays 84.
				int XX = Convert.ToInt16(Math.Floor((VariablesGlobales.AnchoActual - (1751 * RAncho)) / 2));
				int YY = Convert.ToInt16(Math.Floor((VariablesGlobales.AltoActual - (565 * RAlto)) / 2));
				this.Location = new System.Drawing.Point(XX, YY);


				this.Size = new System.Drawing.Size(Convert.ToInt16(1751 * RAncho), Convert.ToInt16(565 * RAlto));
				this.pnl_SpikeSorting.Size = new System.Drawing.Size(Convert.ToInt16(1707 * RAncho), Convert.ToInt16(475 * RAlto));


				this.chrt_kN1.Size = new System.Drawing.Size(Convert.ToInt16(486 * RAncho), Convert.ToInt16(343 * RAlto));
				this.chrt_kN1.Location = new System.Drawing.Point(Convert.ToInt16(18 * RAncho), Convert.ToInt16(18 * RAlto));

				this.chrt_kN2.Size = new System.Drawing.Size(Convert.ToInt16(486 * RAncho), Convert.ToInt16(343 * RAlto));
				this.chrt_kN2.Location = new System.Drawing.Point(Convert.ToInt16(527 * RAncho), Convert.ToInt16(18 * RAlto));

				this.chrt_kN3.Size = new System.Drawing.Size(Convert.ToInt16(486 * RAncho), Convert.ToInt16(343 * RAlto));
				this.chrt_kN3.Location = new System.Drawing.Point(Convert.ToInt16(1036 * RAncho), Convert.ToInt16(18 * RAlto));

				this.chrt_Resultados1.Size = new System.Drawing.Size(Convert.ToInt16(486 * RAncho), Convert.ToInt16(400 * RAlto));
				this.chrt_Resultados1.Location = new System.Drawing.Point(Convert.ToInt16(18 * RAncho), Convert.ToInt16(18 * RAlto));

				this.chrt_Resultados2.Size = new System.Drawing.Size(Convert.ToInt16(486 * RAncho), Convert.ToInt16(400 * RAlto));
				this.chrt_Resultados2.Location = new System.Drawing.Point(Convert.ToInt16(530 * RAncho), Convert.ToInt16(18 * RAlto));

				this.chrt_Resultados3.Size = new System.Drawing.Size(Convert.ToInt16(486 * RAncho), Convert.ToInt16(400 * RAlto));
				this.chrt_Resultados3.Location = new System.Drawing.Point(Convert.ToInt16(1036 * RAncho), Convert.ToInt16(18 * RAlto));

				this.grpBox_KN1.Size = new System.Drawing.Size(Convert.ToInt16(486 * RAncho), Convert.ToInt16(54 * RAlto));
				this.grpBox_KN1.Location = new System.Drawing.Point(Convert.ToInt16(18 * RAncho), Convert.ToInt16(367 * RAlto));

				this.grpBox_KN2.Size = new System.Drawing.Size(Convert.ToInt16(486 * RAncho), Convert.ToInt16(54 * RAlto));
				this.grpBox_KN2.Location = new System.Drawing.Point(Convert.ToInt16(527 * RAncho), Convert.ToInt16(367 * RAlto));

				this.grpBox_KN3.Size = new System.Drawing.Size(Convert.ToInt16(486 * RAncho), Convert.ToInt16(54 * RAlto));
				this.grpBox_KN3.Location = new System.Drawing.Point(Convert.ToInt16(1036 * RAncho), Convert.ToInt16(367 * RAlto));

				this.hScrollBar1.Size = new System.Drawing.Size(Convert.ToInt16(80 * RAncho), Convert.ToInt16(37 * RAlto));
				this.hScrollBar1.Location = new System.Drawing.Point(Convert.ToInt16(207 * RAncho), Convert.ToInt16(13 * RAlto));

				this.hScrollBar2.Size = new System.Drawing.Size(Convert.ToInt16(80 * RAncho), Convert.ToInt16(37 * RAlto));
				this.hScrollBar2.Location = new System.Drawing.Point(Convert.ToInt16(207 * RAncho), Convert.ToInt16(13 * RAlto));

				this.hScrollBar3.Size = new System.Drawing.Size(Convert.ToInt16(80 * RAncho), Convert.ToInt16(37 * RAlto));
				this.hScrollBar3.Location = new System.Drawing.Point(Convert.ToInt16(207 * RAncho), Convert.ToInt16(13 * RAlto));

				this.chkB_VerTotalSpikesConfig1.Location = new System.Drawing.Point(Convert.ToInt16(15 * RAncho), Convert.ToInt16(23 * RAlto));
				this.chkB_VerTotalSpikesConfig2.Location = new System.Drawing.Point(Convert.ToInt16(15 * RAncho), Convert.ToInt16(23 * RAlto));
				this.chkB_VerTotalSpikesConfig3.Location = new System.Drawing.Point(Convert.ToInt16(15 * RAncho), Convert.ToInt16(23 * RAlto));

				this.lbl_Resultado_Target1.Size = new System.Drawing.Size(Convert.ToInt16(328 * RAncho), Convert.ToInt16(163 * RAlto));
				this.lbl_Resultado_Target1.Location = new System.Drawing.Point(Convert.ToInt16(97 * RAncho), Convert.ToInt16(111 * RAlto));

				this.lbl_Resultado_Target2.Size = new System.Drawing.Size(Convert.ToInt16(328 * RAncho), Convert.ToInt16(163 * RAlto));
				this.lbl_Resultado_Target2.Location = new System.Drawing.Point(Convert.ToInt16(606 * RAncho), Convert.ToInt16(111 * RAlto));

				this.lbl_Resultado_Target3.Size = new System.Drawing.Size(Convert.ToInt16(328 * RAncho), Convert.ToInt16(163 * RAlto));
				this.lbl_Resultado_Target3.Location = new System.Drawing.Point(Convert.ToInt16(1115 * RAncho), Convert.ToInt16(111 * RAlto));


				// Here pnl_grp2 is placed near the top of the panel, at Y 19.
				this.pnl_grp2.Location = new System.Drawing.Point(Convert.ToInt16(136 * RAncho), Convert.ToInt16(19 * RAlto));
				this.pnl_grp2.Size = new System.Drawing.Size(Convert.ToInt16(1548 * RAncho), Convert.ToInt16(435 * RAlto));
				this.pnl_grp2.Visible = true;
			}







		}

		//Función para redimensionar a RESOLUCIONES EN 16:9 (resoluciones grandes tipo 4K, pero si se trata dejar en 16:9
		public void Redimensionar()
		{
			// The font size stays at 8.25 points for primary screens at least 1920 pixels wide.
			// The checks below lower it for narrower screens.
			float fact_letra = 8.25F;
			System.Windows.Forms.Screen primaryScreen = System.Windows.Forms.Screen.PrimaryScreen;
			// Bounds covers the whole primary screen, taskbar included. Other monitors are
			// ignored.
			VariablesGlobales.AnchoActual = primaryScreen.Bounds.Width;
			VariablesGlobales.AltoActual = primaryScreen.Bounds.Height;
			// The ratios are stored globally for other code to pass to RedimensionarPanelInferior.
			// At 1280x720 both come out as 2/3, so a 93x44 button becomes 62x29.
			VariablesGlobales.RAncho = VariablesGlobales.AnchoActual / (double)1920;
			VariablesGlobales.RAlto = VariablesGlobales.AltoActual / (double)1080;


			this.btn_CargarDatos.Size = new System.Drawing.Size(Convert.ToInt16(93 * VariablesGlobales.RAncho), Convert.ToInt16(44 * VariablesGlobales.RAlto));
			this.btn_CargarDatos.Location = new System.Drawing.Point(Convert.ToInt16(23 * VariablesGlobales.RAncho), Convert.ToInt16(23 * VariablesGlobales.RAlto));

			this.btn_Selec_Spikes.Size = new System.Drawing.Size(Convert.ToInt16(93 * VariablesGlobales.RAncho), Convert.ToInt16(44 * VariablesGlobales.RAlto));
			this.btn_Selec_Spikes.Location = new System.Drawing.Point(Convert.ToInt16(23 * VariablesGlobales.RAncho), Convert.ToInt16(83 * VariablesGlobales.RAlto));

			this.btn_ClusteringGenetico.Size = new System.Drawing.Size(Convert.ToInt16(93 * VariablesGlobales.RAncho), Convert.ToInt16(44 * VariablesGlobales.RAlto));
			this.btn_ClusteringGenetico.Location = new System.Drawing.Point(Convert.ToInt16(23 * VariablesGlobales.RAncho), Convert.ToInt16(143 * VariablesGlobales.RAlto));

			this.btm_Exportar.Size = new System.Drawing.Size(Convert.ToInt16(93 * VariablesGlobales.RAncho), Convert.ToInt16(44 * VariablesGlobales.RAlto));
			this.btm_Exportar.Location = new System.Drawing.Point(Convert.ToInt16(23 * VariablesGlobales.RAncho), Convert.ToInt16(203 * VariablesGlobales.RAlto));

			this.btn_Salir.Size = new System.Drawing.Size(Convert.ToInt16(93 * VariablesGlobales.RAncho), Convert.ToInt16(44 * VariablesGlobales.RAlto));
			this.btn_Salir.Location = new System.Drawing.Point(Convert.ToInt16(23 * VariablesGlobales.RAncho), Convert.ToInt16(263 * VariablesGlobales.RAlto));

			this.prgBar.Size = new System.Drawing.Size(Convert.ToInt16(93 * VariablesGlobales.RAncho), Convert.ToInt16(24 * VariablesGlobales.RAlto));
			this.prgBar.Location = new System.Drawing.Point(Convert.ToInt16(23 * VariablesGlobales.RAncho), Convert.ToInt16(358 * VariablesGlobales.RAlto));

			this.lbl_estado.Size = new System.Drawing.Size(Convert.ToInt16(93 * VariablesGlobales.RAncho), Convert.ToInt16(44 * VariablesGlobales.RAlto));
			this.lbl_estado.Location = new System.Drawing.Point(Convert.ToInt16(23 * VariablesGlobales.RAncho), Convert.ToInt16(395 * VariablesGlobales.RAlto));



			// The width ranges are disjoint, so at most one assignment applies. For example, a
			// 1366-wide screen falls in the 1200–1499 band and gets 6.25.
			if (VariablesGlobales.AnchoActual < 1920 & VariablesGlobales.AnchoActual >= 1500)
				fact_letra = 7.25F;
			if (VariablesGlobales.AnchoActual < 1500 & VariablesGlobales.AnchoActual >= 1200)
				fact_letra = 6.25F;
			if (VariablesGlobales.AnchoActual < 1200 & VariablesGlobales.AnchoActual >= 1000)
				fact_letra = 5.25F;
			if (VariablesGlobales.AnchoActual < 1000)
				fact_letra = 4F;





			this.btn_CargarDatos.Font = new System.Drawing.Font("Microsoft Sans Serif", fact_letra, System.Drawing.FontStyle.Regular);
			this.btn_Selec_Spikes.Font = new System.Drawing.Font("Microsoft Sans Serif", fact_letra, System.Drawing.FontStyle.Regular);
			this.btn_ClusteringGenetico.Font = new System.Drawing.Font("Microsoft Sans Serif", fact_letra, System.Drawing.FontStyle.Regular);
			this.btm_Exportar.Font = new System.Drawing.Font("Microsoft Sans Serif", fact_letra, System.Drawing.FontStyle.Regular);
			this.btn_Salir.Font = new System.Drawing.Font("Microsoft Sans Serif", fact_letra, System.Drawing.FontStyle.Regular);
			this.lbl_estado.Font = new System.Drawing.Font("Microsoft Sans Serif", fact_letra, System.Drawing.FontStyle.Bold);
			this.lbl_NLineasLeyenda.Font = new System.Drawing.Font("Microsoft Sans Serif", fact_letra, System.Drawing.FontStyle.Bold);
			this.lbl_NLineas.Font = new System.Drawing.Font("Microsoft Sans Serif", fact_letra, System.Drawing.FontStyle.Bold);

			this.chkB_Umbral.Font = new System.Drawing.Font("Microsoft Sans Serif", fact_letra, System.Drawing.FontStyle.Bold);
			this.chkB_UmbralMax.Font = new System.Drawing.Font("Microsoft Sans Serif", fact_letra, System.Drawing.FontStyle.Bold);
			this.chkB_Grilla_Datos.Font = new System.Drawing.Font("Microsoft Sans Serif", fact_letra, System.Drawing.FontStyle.Bold);
			this.chkB_Leyenda_Datos.Font = new System.Drawing.Font("Microsoft Sans Serif", fact_letra, System.Drawing.FontStyle.Bold);
			this.lbl_NSpikesLeyenda.Font = new System.Drawing.Font("Microsoft Sans Serif", fact_letra, System.Drawing.FontStyle.Bold);
			this.lbl_NSpikes.Font = new System.Drawing.Font("Microsoft Sans Serif", fact_letra, System.Drawing.FontStyle.Bold);
			this.chkB_VerTotalSpikesConfig1.Font = new System.Drawing.Font("Microsoft Sans Serif", fact_letra, System.Drawing.FontStyle.Regular);
			this.chkB_VerTotalSpikesConfig2.Font = new System.Drawing.Font("Microsoft Sans Serif", fact_letra, System.Drawing.FontStyle.Regular);
			this.chkB_VerTotalSpikesConfig3.Font = new System.Drawing.Font("Microsoft Sans Serif", fact_letra, System.Drawing.FontStyle.Regular);
			// The result labels use a font 3.75 points larger than the rest: 12 at full width, 10
			// on a 1366-wide screen.
			this.lbl_Resultado_Target1.Font = new System.Drawing.Font("Microsoft Sans Serif", fact_letra + 3.75F, System.Drawing.FontStyle.Bold);
			this.lbl_Resultado_Target2.Font = new System.Drawing.Font("Microsoft Sans Serif", fact_letra + 3.75F, System.Drawing.FontStyle.Bold);
			this.lbl_Resultado_Target3.Font = new System.Drawing.Font("Microsoft Sans Serif", fact_letra + 3.75F, System.Drawing.FontStyle.Bold);







			// The panel narrows to just the button column (139 wide). RedimensionarPanelInferior
			// later widens it to 1707 and shows pnl_grp2.
			this.pnl_SpikeSorting.Size = new System.Drawing.Size(Convert.ToInt16(139 * VariablesGlobales.RAncho), Convert.ToInt16(475 * VariablesGlobales.RAlto));
			this.pnl_SpikeSorting.Location = new System.Drawing.Point(Convert.ToInt16(12 * VariablesGlobales.RAncho), Convert.ToInt16(35 * VariablesGlobales.RAlto));
			// Update forces an immediate repaint of the panel's invalidated areas, so it redraws
			// before the form itself is resized.
			this.pnl_SpikeSorting.Update();


			// At the reference size the form becomes a 183x565 strip. Its location is not changed
			// here.
			this.Size = new System.Drawing.Size(Convert.ToInt16(183 * VariablesGlobales.RAncho), Convert.ToInt16(565 * VariablesGlobales.RAlto));

			this.Update();

		}


		/// <summary>
		/// The handler is empty, so the layout is not scaled while the form loads.
		/// </summary>
		private void FrmSpikeSorting_Load(object sender, System.EventArgs e)
		{


		}

		/// <summary>
		/// Shown fires the first time the form is displayed. The form therefore appears at its
		/// designer size and is scaled only after that.
		/// </summary>
		private void FrmSpikeSorting_Shown(object sender, System.EventArgs e)
		{
			this.Redimensionar();
		}






		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// disposing is true only for an explicit Dispose call. The designer's components
			// container is released only then, and base.Dispose runs in both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}




	}
}
