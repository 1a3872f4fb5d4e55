using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace WindowsFormsApplication1
{
    public partial class FrmSpikeSorting : Form
    {
        #region Métodos Locales

        /// <summary>
        /// Función que define los coeficientes del filtro IIR tipo butterworth.
        /// </summary>
        /// <returns></returns>
        public double[] FiltroBPF()
        {
            double[] A = new double[] { 1, -2.393, 2.0859, -0.9413, 0.2502 }; // coeficientes denominador = poles
            double[] B = new double[] { 0.1966, -0.0167, -0.3598, -0.0167, 0.1966 }; // numerador coeficientes = zeros

            double[] Datos = new double[1];
            double[] Senal_filtrada = new double[1];
            double[] Datos_out = new double[1];

            int numero_datos = VariablesGlobales.datos.Length;

            double x0;
            double xlast;

            // The filter order is one less than the longest coefficient vector: 5 coefficients
            // give order 4. The 3 * order padding length requires datos to hold more than nfact
            // samples, or the reflection loops index out of range.
            long longest_coef = Math.Max(B.Length, A.Length);
            long nfilt = longest_coef - 1;
            int nfact = Convert.ToInt32(3 * nfilt);

            // Odd reflection about the first sample: each padded value is 2*x[0] - x[j], so the
            // padding continues the signal's slope instead of starting from a step. With 4th-order
            // coefficients nfilt = 4 and nfact = 12, so 12 reflected samples are prepended in
            // reverse order, x[12] down to x[1].
            x0 = Math.Round(VariablesGlobales.datos[0] * 2.0, 4);
            int i = 0;

            /* APPEND FIRST (start) AND LAST (end) VALUES FOR INITIAL CONDITIONS */
            for (long j = nfact; j > 0; j--)
            {
                // Datos grows by one slot after every write, so after the loop it holds one spare
                // slot at index i, which the next resize then fills.
                Datos[i] = Math.Round(x0 - VariablesGlobales.datos[j], 4);

                Array.Resize(ref Datos, Datos.Length + 1);
                i++;
            }

            int k = 0;
            // Makes room for samples 0 to numero_datos - 2. The last input sample is never copied,
            // and xlast below reflects about datos[numero_datos - 2].
            Array.Resize(ref Datos, Datos.Length + (numero_datos - 2) + 1);

            for (int j = 0; j <= numero_datos - 2; j++)
            {
                Datos[i + j] = Math.Round(VariablesGlobales.datos[j], 4);
                k = i + j + 1;
                // Progress is reported once per sample and once per filter step, so the worker's
                // progress total must count every one of these calls.
                BckGWorkerDSpikes.ReportProgress(1);
            }

            xlast = Math.Round(VariablesGlobales.datos[numero_datos - 2] * 2.0, 4);

            // Odd reflection about the last copied sample, running backwards for nfact + 1
            // samples, from numero_datos - 3 down to numero_datos - 2 - nfact. This loop leaves
            // one extra trailing slot, which the resize below removes.
            for (int j = numero_datos - 3; j >= numero_datos - 2 - nfact; j--)
            {
                Datos[k] = Math.Round(xlast - VariablesGlobales.datos[j], 4);
                Array.Resize(ref Datos, Datos.Length + 1);
                k++;
            }

            Array.Resize(ref Datos, Datos.Length - 1);

            // Forward pass over the padded signal; np is the last index, so Filtro returns
            // Datos.Length samples. Reversing, filtering again and reversing back gives zero net
            // phase shift, so spike peaks stay at their original sample positions.
            Senal_filtrada = Filtro(Convert.ToInt32(nfilt), A, B, Convert.ToUInt32(Datos.Length - 1), Datos);

            Array.Reverse(Senal_filtrada);

            Senal_filtrada = Filtro(Convert.ToInt32(nfilt), A, B, Convert.ToUInt32(Senal_filtrada.Length - 1), Senal_filtrada);

            Array.Reverse(Senal_filtrada);

            BckGWorkerDSpikes.ReportProgress(1);

            Array.Resize(ref Datos_out, numero_datos);

            // Drops the nfact leading pad samples and keeps numero_datos - 1 filtered samples.
            // Datos_out is sized numero_datos and then shrunk by one, so the result is one sample
            // shorter than the input. Example: 1000 input samples give 999 output samples.
            for (int j = nfact; j <= numero_datos + nfact - 2; j++)
            {
                Datos_out[j - nfact] = Senal_filtrada[j];
                BckGWorkerDSpikes.ReportProgress(1);
            }

            Array.Resize(ref Datos_out, Datos_out.Length - 1);

            return Datos_out;
        }
        /// <summary>
        /// Función que le aplica a las series de datos un filtro tipo IIR que usa los coeficientes de una función de transferencia
        /// de un filtro tipo butterworth
        /// </summary>
        /// <param name="ord"></param>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="np"></param>
        /// <param name="x"></param>
        /// <returns></returns>
        public double[] Filtro(int ord, double[] a, double[] b, uint np, double[] x)
        {
            double[] y = new double[1];
            int i, j;
            y[0] = Math.Round(b[0] * x[0], 4);

            // Warm-up for the first ord samples, where fewer than ord past inputs exist. Only
            // terms with a non-negative index are summed, so missing history counts as zero.
            for (i = 1; i < ord + 1; i++)
            {
                Array.Resize(ref y, y.Length + 1);
                y[i] = 0;

                for (j = 0; j < i + 1; j++)
                {
                    y[i] = Math.Round(y[i] + b[j] * x[i - j], 4);
                }

                for (j = 0; j < i; j++)
                {
                    y[i] = Math.Round(y[i] - a[j + 1] * y[i - j - 1], 4);
                }
                BckGWorkerDSpikes.ReportProgress(1);
            }

            // Grows y to np + 1 entries for the steady-state part. This requires np >= ord, which
            // the padding in FiltroBPF guarantees for any input long enough to pad.
            Array.Resize(ref y, Convert.ToInt32(y.Length + (np + 1 - (ord + 1))));

            for (i = ord + 1; i < np + 1; i++)
            {
                y[i] = 0;

                for (j = 0; j < ord + 1; j++)
                {
                    y[i] = Math.Round(y[i] + b[j] * x[i - j], 4);
                }

                for (j = 0; j < ord; j++)
                {
                    y[i] = Math.Round(y[i] - a[j + 1] * y[i - j - 1], 4);
                }

                BckGWorkerDSpikes.ReportProgress(1);
            }

            return y;
        }
        /// <summary>
        /// Esta función se encarga de limpiar los datos del gráfico y ocultar los Check Box referentes a los umbrales.
        /// </summary>
        public void LimpiarGraficos()
        {
            // Titles[0] is removed whenever any series exists. This relies on GraficarDatos having
            // added the title together with the first series.
            if (chrt_Senial.Series.Count > 0)
            {
                chrt_Senial.Titles.RemoveAt(0);
                chkB_Umbral.Visible = false;
                chkB_UmbralMax.Visible = false;
                chkB_Grilla_Datos.Visible = false;
                chkB_Leyenda_Datos.Visible = false;

                while (chrt_Senial.Series.Count > 0)
                {
                    var serie = chrt_Senial.Series[0];
                    chrt_Senial.Series.Remove(serie);
                }

                chrt_Senial.Update();

            }

        }
        /// <summary>
        /// Esta función se encarga de graficar los datos que están siendo cargados, antes de ser procesados
        /// </summary>
        /// <param name="vector"></param>
        /// <param name="unidad_amplitud"></param>
        public void GraficarDatos(double[] vector, string unidad_amplitud)
        {
            chrt_Senial.ChartAreas[0].AxisX.Title = "Sample Number";
            chrt_Senial.ChartAreas[0].AxisY.Title = "Amplitude ( " + unidad_amplitud + " )";
            chrt_Senial.ChartAreas[0].AxisY.TitleFont = new Font("Microsoft Sans Serif", 11, FontStyle.Bold);
            chrt_Senial.ChartAreas[0].AxisX.TitleFont = new Font("Microsoft Sans Serif", 11, FontStyle.Bold);
            chrt_Senial.ChartAreas[0].AxisX.TitleAlignment = StringAlignment.Far;
            chrt_Senial.ChartAreas[0].AxisY.TitleAlignment = StringAlignment.Center;
            chrt_Senial.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
            chrt_Senial.ChartAreas[0].CursorX.AutoScroll = true;
            chrt_Senial.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
            chrt_Senial.ChartAreas[0].AxisY.ScaleView.Zoomable = true;
            chrt_Senial.ChartAreas[0].CursorY.AutoScroll = true;
            chrt_Senial.ChartAreas[0].CursorY.IsUserSelectionEnabled = true;

            chrt_Senial.Titles.Add("Uploaded data");
            chrt_Senial.Titles[0].Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            var Serie1 = chrt_Senial.Series.Add("Data");

            // A series with more than about a million points uses FastLine, which draws quicker
            // but supports fewer styling options than Line. The test uses the global data length
            // rather than vector.Length.
            if ((VariablesGlobales.datos.Length - 1) > 1000000)
            {
                Serie1.ChartType = SeriesChartType.FastLine;
            }
            else
            {
                Serie1.ChartType = SeriesChartType.Line;
            }

            Serie1.Color = Color.Red;

            for (int i = 0; i < vector.Length; i++)
            {
                Serie1.Points.AddXY(i, vector[i]);
            }
        }

        /// <summary>
        /// Esta función se encarga de graficar la posición del pico del spike detectado
        /// </summary>
        /// <param name="vector"></param>
        public void GraficarSpikesDetectados(uint[] vector)
        {
            var Serie3 = chrt_Senial.Series.Add("Position of Spikes");

            Serie3.ChartType = SeriesChartType.Point;
            Serie3.MarkerStyle = MarkerStyle.Triangle;
            Serie3.MarkerSize = 8;
            Serie3.Color = Color.DeepSkyBlue;

            for (int i = 0; i < vector.Length; i++)
            {
                // All markers are drawn at a fixed height of 5 standard deviations, not at the
                // signal's amplitude, so they sit in one row above the trace.
                Serie3.Points.InsertXY(i, vector[i], VariablesGlobales.DesvioEstandard * 5);
            }

        }


        /// <summary>
        /// Esta función se encarga de graficar el umbral mínimo.
        /// </summary>
        /// <param name="u"></param>
        /// <param name="largo"></param>
        /// <param name="deteccion"></param>
        public void GraficarUmbral(double u, int largo, string deteccion)
        {
            switch (deteccion)
            {
                case "pos":
                    var Serie1 = chrt_Senial.Series.Add("Min. Positive Threshold");
                    Serie1.ChartType = SeriesChartType.Line;
                    Serie1.Color = Color.Blue;

                    for (int i = 0; i < largo; i++)
                    {
                        Serie1.Points.AddXY(i, u);
                    }

                    break;


                case "neg":
                    var Serie3 = chrt_Senial.Series.Add("Min. Negative Threshold");
                    Serie3.ChartType = SeriesChartType.Line;
                    Serie3.Color = Color.LightBlue;

                    for (int i = 0; i < largo; i++)
                    {
                        Serie3.Points.AddXY(i, -u);
                    }
                    break;

                case "both":
                    var Serie5 = chrt_Senial.Series.Add("Min. Positive Threshold");
                    Serie5.ChartType = SeriesChartType.Line;
                    Serie5.Color = Color.Blue;
                    var Serie6 = chrt_Senial.Series.Add("Min. Negative Threshold");
                    Serie6.ChartType = SeriesChartType.Line;
                    Serie6.Color = Color.LightBlue;

                    for (int i = 0; i < largo; i++)
                    {
                        Serie5.Points.AddXY(i, u);
                        Serie6.Points.AddXY(i, -u);
                    }
                    break;

                default:
                    break;
            }

        }
        /// <summary>
        /// Esta función se encarga de desgraficar el umbral mínimo.
        /// </summary>
        /// <param name="deteccion"></param>
        public void DesGraficarUmbral(string deteccion)
        {
            switch (deteccion)
            {
                case "pos":
                    // The name indexer looks up the series added by GraficarUmbral, so the two
                    // methods must use the same series names. It fails if the series was never
                    // added.
                    var serie = chrt_Senial.Series["Min. Positive Threshold"];
                    chrt_Senial.Series.Remove(serie);
                    break;
                case "neg":
                    var serie2 = chrt_Senial.Series["Min. Negative Threshold"];
                    chrt_Senial.Series.Remove(serie2);
                    break;
                case "both":
                    var serie3 = chrt_Senial.Series["Min. Positive Threshold"];
                    chrt_Senial.Series.Remove(serie3);
                    var serie4 = chrt_Senial.Series["Min. Negative Threshold"];
                    chrt_Senial.Series.Remove(serie4);
                    break;
            }

        }
        /// <summary>
        /// Esta función se encarga de graficar el umbral máximo.
        /// </summary>
        /// <param name="umax"></param>
        /// <param name="largo"></param>
        /// <param name="deteccion"></param>
        public void GraficarUmbralMax(double umax, int largo, string deteccion)
        {
            switch (deteccion)
            {
                case "pos":
                    var Serie1 = chrt_Senial.Series.Add("Max. Positive Threshold");
                    Serie1.ChartType = SeriesChartType.Line;
                    Serie1.Color = Color.Green;

                    for (int i = 0; i < largo; i++)
                    {
                        Serie1.Points.AddXY(i, umax);
                    }

                    break;


                case "neg":
                    var Serie3 = chrt_Senial.Series.Add("Max. Negative Threshold");
                    Serie3.ChartType = SeriesChartType.Line;
                    Serie3.Color = Color.LightGreen;

                    for (int i = 0; i < largo; i++)
                    {
                        Serie3.Points.AddXY(i, -umax);
                    }
                    break;

                case "both":
                    var Serie5 = chrt_Senial.Series.Add("Max. Positive Threshold");
                    Serie5.ChartType = SeriesChartType.Line;
                    Serie5.Color = Color.Green;
                    var Serie6 = chrt_Senial.Series.Add("Max. Negative Threshold");
                    Serie6.ChartType = SeriesChartType.Line;
                    Serie6.Color = Color.LightGreen;

                    for (int i = 0; i < largo; i++)
                    {
                        Serie5.Points.AddXY(i, umax);
                        Serie6.Points.AddXY(i, -umax);
                    }
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// Esta función se encarga de desgraficar el umbral máximo.
        /// </summary>
        /// <param name="deteccion"></param>
        public void DesGraficarUmbralMax(string deteccion)
        {
            switch (deteccion)
            {
                case "pos":
                    // These names must match the ones GraficarUmbralMax uses when it adds the
                    // series.
                    var serie = chrt_Senial.Series["Max. Positive Threshold"];
                    chrt_Senial.Series.Remove(serie);
                    break;
                case "neg":
                    var serie2 = chrt_Senial.Series["Max. Negative Threshold"];
                    chrt_Senial.Series.Remove(serie2);
                    break;
                case "both":
                    var serie3 = chrt_Senial.Series["Max. Positive Threshold"];
                    chrt_Senial.Series.Remove(serie3);
                    var serie4 = chrt_Senial.Series["Max. Negative Threshold"];
                    chrt_Senial.Series.Remove(serie4);
                    break;
            }

        }


        /// <summary>
        /// Esta función calcula los rangos máximos y mínimos de los datos en sus respectivas dimensiones de una matriz.
        /// </summary>
        /// <param name="matriz"></param>
        /// <returns></returns>
        public double[,] CalcularRangos(double[,] matriz)
        {
            // Row 0 of the result holds the minimum of each column and row 1 holds the maximum. An
            // empty matrix (zero rows) makes Min() throw.
            int columnas = matriz.GetLength(1);
            int filas = matriz.GetLength(0);
            double[] matrizAux = new double[filas];
            double[,] rango = new double[2, columnas];

            for (int j = 0; j < columnas; j++)
            {
                for (int i = 0; i < filas; i++)
                {
                    matrizAux[i] = matriz[i, j];
                }

                rango[0, j] = matrizAux.Min();
                rango[1, j] = matrizAux.Max();
            }
            return rango;
        }
        /// <summary>
        /// Esta función se encarga de etiquetar de acuerdo al tipo de spike al que pertenezcan y con ello se clasifican.
        /// Además se realiza el conteo de spikes pertenecientes a los k clusters.
        /// </summary>
        /// <param name="spikes"></param>
        /// <param name="inspk"></param>
        /// <param name="solucion"></param>
        /// <param name="indexMS"></param>
        public void ClasificarSpikes(double[,] spikes, double[,] inspk, double[] solucion, double[] indexMS)
        {
            /* GENERACIÓN DE GENOTIPOS */
            int genes = Convert.ToInt32(solucion[2]);
            // solucion is laid out as [metric, k, genes, centroid genes...], with the genes for
            // class c stored starting at index 3 + c*genes. GuardarSolucion writes the same
            // layout.
            int class_type = Convert.ToInt32(solucion[1]);
            int p = 0;
            double[,,] gpc = new double[1, genes, class_type];
            double[] NuevaDistanciaCenEu_2 = new double[class_type];

            /* Obtenemos el número de filas y de columas de los templates de entrenamiento */
            int FilasI = inspk.GetLength(0);
            int ColumnasI = inspk.GetLength(1);

            /* Obtenemos el número de filas y de columnas de los spikes de prueba */
            int FilasT = spikes.GetLength(0);
            int ColumnasT = spikes.GetLength(1);


            /* Variables que serán usadas en cálculos posteriores */
            VariablesGlobales.spikesclasificados = new double[FilasT, (ColumnasT + 1)];
            VariablesGlobales.conteospikesclas = new int[class_type, 2];
            int sum_res = 0;
            double distminima = 0;
            int valor_distminima = 0;
            bool cambio = true;
            int cambio_aux_1 = 0;
            int cambio_aux_2 = 0;
            double[,] ClaseN1;
            double[,] ClaseN2;
            double[,] ClaseN3;
            int cn1 = 0, cn2 = 0, cn3 = 0;

            /* Inicializamos la barra de progreso. */
            InicializarBarraProgreso((FilasT * ColumnasT) +
                                    (genes * class_type) +
                                    class_type +
                                    ((ColumnasI * FilasI) * class_type) +
                                    1);

            gpc.Initialize();
            NuevaDistanciaCenEu_2.Initialize();

            /* Inicializamos una matriz auxiliar para los spikes clasificados que contiene una columna más que la matriz de spikes
             * porque agrega la columna del índice de la clase a la que pertenecen. */
            for (int i = 0; i < FilasT; i++)
            {
                for (int j = 0; j < ColumnasT; j++)
                {
                    VariablesGlobales.spikesclasificados[i, j + 1] = VariablesGlobales.spikes[i, j];
                    prgBar.PerformStep();
                }
            }
            /* Separamos los datos de las soluciones calculadas en 
             * genes * número_de_clases
             * genes = longitud_de_cada_gen
             * número_de_clases: cuántos spikes diferentes se esperan.
             */
            for (int i = 0; i < class_type; i++)
            {
                p = i * genes;
                for (int j = 0; j < genes; j++)
                {
                    gpc[0, j, i] = solucion[3 + j + p];
                    prgBar.PerformStep();
                }
            }

            VariablesGlobales.conteospikesclas.Initialize();

            /* En esta matriz que llevará los contadores de las clases usadas */
            for (int i = 0; i < class_type; i++)
            {
                VariablesGlobales.conteospikesclas[i, 0] = i + 1;
                prgBar.PerformStep();
            }

            /* Empezamos con la clasificación de los spikes de acuerdo al cromosoma ganador,
             * se hace un calculo de distancias mínimas.
             * Por supuesto, los spikes de prueba pertenecen a una clase que tiene un índice asígnado
             * de acuerdo a la ubicación del renglón en la matriz gpc*/
            while (sum_res < FilasI)
            {
                for (int j = 0; j < class_type; j++)
                {
                    double sum_cuad = 0;

                    for (int i = 0; i < ColumnasI; i++)
                    {
                        sum_cuad += Math.Pow((gpc[0, i, j] - inspk[sum_res, i]), 2);
                        prgBar.PerformStep();
                    }
                    NuevaDistanciaCenEu_2[j] = Math.Sqrt(sum_cuad);
                }
                distminima = NuevaDistanciaCenEu_2.Min();
                valor_distminima = Array.IndexOf(NuevaDistanciaCenEu_2, distminima);

                VariablesGlobales.spikesclasificados[sum_res, 0] = valor_distminima + 1;
                VariablesGlobales.conteospikesclas[valor_distminima, 1] = VariablesGlobales.conteospikesclas[valor_distminima, 1] + 1;

                sum_res++;
            }
            /* Hacemos un ordenamiento de las clases de mayor a menor según el número de spikes. Recordemos que
            *  aquí ya se tiene todo clasificado por clase, solo falta darle un orden de acuerdo al
            *  número de spikes que le pertenece.
            */
            cambio_aux_1 = 0;
            cambio_aux_2 = 0;

            // A bubble sort orders classes by descending count while keeping each label paired
            // with its count. After this, row 0 is the largest class. Equal counts keep their
            // original order.
            while (cambio)
            {
                cambio = false;

                for (int i = 0; i < class_type - 1; i++)
                {
                    if (VariablesGlobales.conteospikesclas[i, 1] < VariablesGlobales.conteospikesclas[i + 1, 1])
                    {
                        cambio_aux_1 = VariablesGlobales.conteospikesclas[i + 1, 1];
                        VariablesGlobales.conteospikesclas[i + 1, 1] = VariablesGlobales.conteospikesclas[i, 1];
                        VariablesGlobales.conteospikesclas[i, 1] = cambio_aux_1;

                        cambio_aux_2 = VariablesGlobales.conteospikesclas[i + 1, 0];
                        VariablesGlobales.conteospikesclas[i + 1, 0] = VariablesGlobales.conteospikesclas[i, 0];
                        VariablesGlobales.conteospikesclas[i, 0] = cambio_aux_2;
                        cambio = true;

                    }
                }

            }
            prgBar.PerformStep();

            /* Se separan las clases ordenadas de mayor a menor y se les relaciona de acuerdo a su índice en el vector
             * indexMS que contenía los índices de los spikes que sobrevivieron al primer etiquetamiento.
             */

            switch (class_type)
            {
                case 1:
                    ClaseN1 = new double[VariablesGlobales.conteospikesclas[0, 1], VariablesGlobales.spikesclasificados.GetLength(1)];

                    for (int i = 0; i < VariablesGlobales.spikesclasificados.GetLength(0); i++)
                    {
                        if (VariablesGlobales.spikesclasificados[i, 0] == VariablesGlobales.conteospikesclas[0, 0])
                        {
                            ClaseN1[cn1, 0] = indexMS[i];
                            for (int j = 1; j < ClaseN1.GetLength(1); j++)
                            {
                                ClaseN1[cn1, j] = VariablesGlobales.spikesclasificados[i, j];
                            }
                            cn1++;
                        }
                    }
                    double[,] ClaseN2_V1 = new double[0, 0];
                    double[,] ClaseN3_V1 = new double[0, 0];

                    VariablesGlobales.spikeskN1 = ClaseN1;
                    VariablesGlobales.spikeskN2 = ClaseN2_V1;
                    VariablesGlobales.spikeskN3 = ClaseN3_V1;
                    break;

                case 2:
                    ClaseN1 = new double[VariablesGlobales.conteospikesclas[0, 1], VariablesGlobales.spikesclasificados.GetLength(1)];
                    ClaseN2 = new double[VariablesGlobales.conteospikesclas[1, 1], VariablesGlobales.spikesclasificados.GetLength(1)];

                    for (int i = 0; i < VariablesGlobales.spikesclasificados.GetLength(0); i++)
                    {
                        if (VariablesGlobales.spikesclasificados[i, 0] == VariablesGlobales.conteospikesclas[0, 0])
                        {
                            ClaseN1[cn1, 0] = indexMS[i];
                            for (int j = 1; j < ClaseN1.GetLength(1); j++)
                            {
                                ClaseN1[cn1, j] = VariablesGlobales.spikesclasificados[i, j];
                            }
                            cn1++;
                        }
                        else if (VariablesGlobales.spikesclasificados[i, 0] == VariablesGlobales.conteospikesclas[1, 0])
                        {
                            ClaseN2[cn2, 0] = indexMS[i];
                            // The column count is taken from ClaseN1, but every class array has
                            // the same width, so the copy stays in bounds.
                            for (int j = 1; j < ClaseN1.GetLength(1); j++)
                            {
                                ClaseN2[cn2, j] = VariablesGlobales.spikesclasificados[i, j];
                            }
                            cn2++;
                        }
                    }
                    VariablesGlobales.spikeskN1 = ClaseN1;
                    VariablesGlobales.spikeskN2 = ClaseN2;
                    VariablesGlobales.spikeskN3 = new double[0, 0];
                    break;

                default://case 3
                    ClaseN1 = new double[VariablesGlobales.conteospikesclas[0, 1], VariablesGlobales.spikesclasificados.GetLength(1)];
                    ClaseN2 = new double[VariablesGlobales.conteospikesclas[1, 1], VariablesGlobales.spikesclasificados.GetLength(1)];
                    ClaseN3 = new double[VariablesGlobales.conteospikesclas[2, 1], VariablesGlobales.spikesclasificados.GetLength(1)];

                    for (int i = 0; i < VariablesGlobales.spikesclasificados.GetLength(0); i++)
                    {
                        if (VariablesGlobales.spikesclasificados[i, 0] == VariablesGlobales.conteospikesclas[0, 0])
                        {
                            ClaseN1[cn1, 0] = indexMS[i];
                            for (int j = 1; j < ClaseN1.GetLength(1); j++)
                            {
                                ClaseN1[cn1, j] = VariablesGlobales.spikesclasificados[i, j];
                            }
                            cn1++;
                        }
                        else if (VariablesGlobales.spikesclasificados[i, 0] == VariablesGlobales.conteospikesclas[1, 0])
                        {
                            ClaseN2[cn2, 0] = indexMS[i];
                            for (int j = 1; j < ClaseN1.GetLength(1); j++)
                            {
                                ClaseN2[cn2, j] = VariablesGlobales.spikesclasificados[i, j];
                            }
                            cn2++;
                        }
                        else if (VariablesGlobales.spikesclasificados[i, 0] == VariablesGlobales.conteospikesclas[2, 0])
                        {
                            ClaseN3[cn3, 0] = indexMS[i];
                            for (int j = 1; j < ClaseN1.GetLength(1); j++)
                            {
                                ClaseN3[cn3, j] = VariablesGlobales.spikesclasificados[i, j];
                            }
                            cn3++;
                        }

                    }
                    VariablesGlobales.spikeskN1 = ClaseN1;
                    VariablesGlobales.spikeskN2 = ClaseN2;
                    VariablesGlobales.spikeskN3 = ClaseN3;
                    break;
            }

        }

        /// <summary>
        /// Función que genera la matriz con los templates a usar. La función toma aleatoriamente 
        /// </summary>
        /// <param name="matriz"></param>
        /// <param name="k"></param>
        /// <param name="genes"></param>
        /// <param name="cromo"></param>
        /// <returns></returns>
        public double[,,] GenerarCromosomas(double[,] matriz, int k, int genes, int cromo)
        {
            int r = 0;
            int fil = matriz.GetLength(0);

            /* Matriz a retornar donde se almacenan todos los cromosomas generados.
             * cromo: número_de_cromosomas
             * genes: longitud_del_cromosoma (número de elementos que posee un cromosoma).
             */
            double[,,] matrizDeCromosomas = new double[cromo, genes, k];

            /* Semilla de números aleatorios */
            Random rnd = new Random(SemillaAleatorio());

            /* CICLO QUE GENERA LAS k*cromo CENTROIDES ALEATORIOS SEGUN LOS DATOS DE ENTRENAMIENTO*/
            for (int i = 0; i < cromo; i++)
            {
                for (int j = 0; j < genes; j++)
                {
                    int c = 0;
                    // For each gene, each of the k centroids takes that gene's value from an
                    // independently chosen random training row. A centroid can therefore mix
                    // features from different spikes. Requires genes <= the column count of matriz
                    // and fil > 0.
                    while (c < k)
                    {
                        r = rnd.Next(0, fil);
                        matrizDeCromosomas[i, j, c] = matriz[r, j];
                        c++;
                    }
                }
            }
            return matrizDeCromosomas;
        }

        /// <summary>
        /// Función que se encarga de calcular las distancias de cada dato de entrenamiento a cada centro del cromosoma. La función calcula posteriormente,
        /// de acuerdo a las distancias calculadas, una métrica de acuerdo a lo expuesto en la propuesta y ordena los cromosomas de menor a mayor de 
        /// acuerdo a este valor calculado. Posteriormente realiza el cálculo de relación de distancias dentro de / fuera de los clusters para las soluciones
        /// que no sean nulas (opción utilizada para finalizar el algoritmo a un número máximo dado por el usuario).
        /// </summary>
        /// <param name="matrizDeCromosomas"></param>
        /// <param name="inspk"></param>
        /// <returns></returns>
        public double[,] CalcularDistCentros(double[,,] matrizDeCromosomas, double[,] inspk)
        {
            int cpen_k = matrizDeCromosomas.GetLength(0);//cromosomaspobend_kfiles, fila indexa el cromosoma ganador
            int cpen_c = matrizDeCromosomas.GetLength(1);//cromosomaspobend_kcolumns
            int cpen_z = matrizDeCromosomas.GetLength(2);
            double[,,] centroidesPobK = new double[1, cpen_c, cpen_z];

            /* Aquí extraeremos las filas y columnas de los datos de entrenamiento. La columna indica el número
             * de datos de los rasgos característicos de los spikes.
             */
            int insp_fil = inspk.GetLength(0);
            int insp_col = inspk.GetLength(1);

            /* Matriz de distancias de puntos a centros por cromosoma. */
            double[,,] dist_spkpobk = new double[cpen_k, insp_fil, (cpen_z + 1)];
            /* Matriz de cálculo de media de distancias de puntos a centros por cada cromosoma. */
            double[,] mean_ext = new double[cpen_z, cpen_z];
            /* Matriz de contadores por cromosoma. */
            int[] mean_int = new int[cpen_z];
            int MinIndex = 0;
            double sum_res = 0;
            double[] NuevaDistanciaCenEu_2 = new double[cpen_z];
            double NuevaDistanciaCenEu_3 = 0;

            /* matriz donde guardaremos el valor de las distancias minimizadas */
            double[,] da_min = new double[cpen_k, 3];
            double AuxIntercambio;
            double AuxIntercambio2;
            bool cambio = true;
            double div_temp = 0;

            centroidesPobK.Initialize();
            NuevaDistanciaCenEu_2.Initialize();
            dist_spkpobk.Initialize();
            mean_ext.Initialize();
            mean_int.Initialize();
            da_min.Initialize();


            /* Este for es para llenar la matriz d_min que será usada en el cálculo de distancias
             * para guardar la métrica de las distancias de datos de test a centros de cada 
             * cromosoma.*/
            for (int i = 0; i < cpen_k; i++)
            {
                da_min[i, 0] = i;
            }

            /* Se realiza un bucle por cada cromosoma, donde se almacenan los centros de cada cromosma,
             * se calculan las distancias de los spikes a los centros de dicho cromosoma y las distancias
             * asociadas a cada cromosoma.
             */
            for (int index_cromosoma = 0; index_cromosoma < cpen_k; index_cromosoma++)
            {
                centroidesPobK.Initialize();

                for (int k_centroides = 0; k_centroides < cpen_z; k_centroides++)
                {
                    for (int g_genes = 0; g_genes < cpen_c; g_genes++)
                    {
                        centroidesPobK[0, g_genes, k_centroides] = matrizDeCromosomas[index_cromosoma, g_genes, k_centroides];
                    }
                }
                for (int i = 0; i < insp_fil; i++)
                {
                    for (int k_centroides = 0; k_centroides < cpen_z; k_centroides++)
                    {
                        sum_res = 0;

                        for (int alpha = 0; alpha < insp_col; alpha++)
                        {
                            sum_res = sum_res + Math.Pow((centroidesPobK[0, alpha, k_centroides] - inspk[i, alpha]), 2);
                        }
                        NuevaDistanciaCenEu_2[k_centroides] = Math.Sqrt(sum_res);
                        // Slot 0 of the third dimension holds the nearest-centroid index, and
                        // slots 1 to k hold the distance to each centroid.
                        dist_spkpobk[index_cromosoma, i, k_centroides + 1] = NuevaDistanciaCenEu_2[k_centroides];
                    }

                    NuevaDistanciaCenEu_3 = NuevaDistanciaCenEu_2.Min();

                    MinIndex = Array.IndexOf(NuevaDistanciaCenEu_2, NuevaDistanciaCenEu_3);
                    dist_spkpobk[index_cromosoma, i, 0] = MinIndex;

                    da_min[index_cromosoma, 1] = da_min[index_cromosoma, 1] + NuevaDistanciaCenEu_3;
                }
            }

            /* Rutina de ordenamiento para las distancias calculadas: de menor a mayor. */
            AuxIntercambio = 0;
            AuxIntercambio2 = 0;
            // Sorts rows by total distance, smallest first, so row 0 is the winning (most compact)
            // chromosome. GuardarSolucion and GenerarCopias both rely on this order.
            while (cambio)
            {
                cambio = false;

                for (int i = 0; i < cpen_k - 1; i++)
                {
                    if (da_min[i, 1] > da_min[i + 1, 1])
                    {
                        AuxIntercambio = da_min[i + 1, 1];
                        da_min[i + 1, 1] = da_min[i, 1];
                        da_min[i, 1] = AuxIntercambio;

                        AuxIntercambio2 = da_min[i + 1, 0];
                        da_min[i + 1, 0] = da_min[i, 0];
                        da_min[i, 0] = AuxIntercambio2;
                        cambio = true;

                    }
                }

            }

            VariablesGlobales.procesar_solucion = true;

            /* Calculo de razón de distancias dentro a cluster / fuera del cluster 
             * El objetivo de este cálculo es ajustarse a la definición de la precisión de un Cluster.
             * Se utilizará cuando el usuario marque en el checkbox "Use max. number of generations"
             */
            if (cpen_z > 1)
            {
                // Cluster validity is checked only for the winner. mean_ext[j,c] becomes the mean
                // distance of cluster c's members to centroid j. mean_int is incremented once per
                // centroid per point, so each divisor is k times the member count. This divides
                // every mean by k equally.
                int win_crm = Convert.ToInt32(da_min[0, 0]);
                for (int i = 0; i < insp_fil; i++)
                {
                    for (int j = 0; j < cpen_z; j++)
                    {
                        mean_ext[j, Convert.ToInt32(dist_spkpobk[win_crm, i, 0])] = mean_ext[j, Convert.ToInt32(dist_spkpobk[win_crm, i, 0])] + dist_spkpobk[win_crm, i, j + 1];
                        mean_int[Convert.ToInt32(dist_spkpobk[win_crm, i, 0])] = mean_int[Convert.ToInt32(dist_spkpobk[win_crm, i, 0])] + 1;
                    }
                }
                for (int i = 0; i < cpen_z; i++)
                {
                    for (int j = 0; j < cpen_z; j++)
                    {
                        if (mean_int[j] != 0)
                        {
                            mean_ext[i, j] = mean_ext[i, j] / mean_int[j];
                        }
                    }
                }

                for (int i = 0; i < cpen_z; i++)
                {
                    for (int j = 0; j < cpen_z; j++)
                    {
                        if (j != i)
                        {
                            // The solution is rejected if any between-cluster mean is zero, which
                            // would leave the ratio undefined. It is also rejected if a cluster's
                            // own spread divided by its distance to another centroid exceeds
                            // rel_dist_clusters.
                            if (mean_ext[j, i] <= 0)
                            {
                                VariablesGlobales.procesar_solucion = false;
                                break;
                            }
                            else
                            {
                                div_temp = mean_ext[i, i] / mean_ext[j, i];

                                if (div_temp > VariablesGlobales.rel_dist_clusters)
                                {
                                    VariablesGlobales.procesar_solucion = false;
                                    break;
                                }
                            }
                        }
                    }
                    if (!VariablesGlobales.procesar_solucion)
                    {
                        break;
                    }
                }
            }


            /* Fitness de cromosoma */
            if (VariablesGlobales.procesar_solucion)
            {
                for (int i = 0; i < cpen_k; i++)
                {
                    // Fitness is the worst total divided by each row's total, scaled so the best
                    // row gets floor(1 * cpen_k). Example: with cpen_k = 4 and totals 10, 20, 40,
                    // 80, the ratios are 8, 4, 2, 1 and the copy counts are 4, 2, 1, 0. A total of
                    // zero gives an infinite ratio.
                    da_min[i, 2] = da_min[cpen_k - 1, 1] / da_min[i, 1];
                }

                div_temp = da_min[0, 2];

                for (int i = 0; i < cpen_k; i++)
                {
                    da_min[i, 2] = Math.Floor((da_min[i, 2] / div_temp) * cpen_k);
                }
            }
            return da_min;
        }
        /// <summary>
        /// Función que almacena la mejor solución basado en la mínima distancia entre los centros de los cromosomas, dada por la métrica de distancia
        /// minimizada, la relación dentro/fuera de cluster y en la propuesta de índice de validación.
        /// </summary>
        /// <param name="cromosomas"></param>
        /// <param name="ncrom"></param>
        /// <param name="metrica"></param>
        /// <param name="k"></param>
        /// <param name="genes"></param>
        public void GuardarSolucion(double[,,] cromosomas, int ncrom, double metrica, int k, int genes)
        {

            int p_crm = 0;

            // A stored k and genes of zero mark an empty solution, so the first call always
            // stores. Later calls replace the solution only when the metric is strictly lower.
            // solucion must hold at least 3 + k*genes entries.
            if (VariablesGlobales.solucion[1] != 0 && VariablesGlobales.solucion[2] != 0)
            {
                if (metrica < VariablesGlobales.solucion[0])
                {

                    // The slots are cleared before writing, so no stale genes from a previous
                    // larger k remain.
                    for (int i = 0; i < VariablesGlobales.solucion.Length; i++)
                    {
                        VariablesGlobales.solucion[i] = 0;
                    }

                    VariablesGlobales.solucion[0] = metrica;
                    VariablesGlobales.solucion[1] = k;
                    VariablesGlobales.solucion[2] = genes;

                    for (int i = 0; i < cromosomas.GetLength(2); i++)
                    {
                        p_crm = i * genes;
                        for (int j = 0; j < cromosomas.GetLength(1); j++)
                        {
                            VariablesGlobales.solucion[j + 3 + p_crm] = cromosomas[ncrom, j, i];
                        }
                    }
                }
            }
            else
            {
                VariablesGlobales.solucion[0] = metrica;
                VariablesGlobales.solucion[1] = k;
                VariablesGlobales.solucion[2] = genes;

                for (int i = 0; i < cromosomas.GetLength(2); i++)
                {
                    p_crm = i * genes;
                    for (int j = 0; j < cromosomas.GetLength(1); j++)
                    {
                        VariablesGlobales.solucion[j + 3 + p_crm] = cromosomas[ncrom, j, i];
                    }
                }
            }
        }

        /// <summary>
        /// Función que se encarga de generar copias de los N cromosomas,
        /// con el fin de seleccionar cromosomas al azar y de la dimensión de la matriz de cromosomas (x columnas), pero con más filas de las que
        /// se recibieron.
        /// </summary>
        /// <param name="matrizDeCromosomas"></param>
        /// <param name="MetricasCrom"></param>
        /// <param name="cromos"></param>
        /// <param name="kactual"></param>
        /// <param name="genes"></param>
        /// <returns></returns>
        public double[,,] GenerarCopias(double[,,] matrizDeCromosomas, double[,] MetricasCrom, int cromos, int kactual, int genes)
        {
            int cant_copias = 0;
            int Suma = 0;
            int aux_crom = 0;
            double[,,] cromos_mix;
            double[,,] NuevoCromosoma = new double[cromos, genes, kactual];
            int indice_copia = 0;
            int elegido = 0;
            Random rnd2 = new Random(SemillaAleatorio());

            /* Sumamos las copias de los cromosomas que tienen distancias cercanas a 
             * la solución ganadora.
             */
            for (int i = 0; i < cromos; i++)
            {
                Suma = Suma + Convert.ToInt32(MetricasCrom[i, 2]);
            }

            cromos_mix = new double[cromos + Suma, genes, kactual];

            /* Copiamos directamente los cromosomas con menor error. */
            for (int i = 0; i < cromos; i++)
            {
                // Each chromosome gets 1 + fitness copies, so the pool holds cromos + Suma
                // chromosomes and always contains at least one copy of each. The pool is then
                // sampled uniformly, so fitter chromosomes are drawn more often. MetricasCrom is
                // expected to be in the sorted order, with column 2 already filled.
                cant_copias = Convert.ToInt32(MetricasCrom[i, 2]) + 1;
                aux_crom = Convert.ToInt32(MetricasCrom[i, 0]);
                for (int j = 0; j < cant_copias; j++)
                {
                    for (int g = 0; g < genes; g++)
                    {
                        for (int k = 0; k < kactual; k++)
                        {
                            cromos_mix[indice_copia, g, k] = matrizDeCromosomas[aux_crom, g, k];
                        }

                    }
                    indice_copia++;
                }

            }

            /* De todos los cromosomas seleccionamos una serie de estos (según el número de cromosomas P elegidos al inicio)
             *  de manera aleatoria, ya sean cromosomas copiados o no. */
            for (int i = 0; i < cromos; i++)
            {
                elegido = rnd2.Next(0, cromos_mix.GetLength(0));
                for (int j = 0; j < genes; j++)
                {
                    for (int k = 0; k < kactual; k++)
                    {
                        NuevoCromosoma[i, j, k] = cromos_mix[elegido, j, k];
                    }
                }
            }
            return NuevoCromosoma;
        }

        /// <summary>
        /// Función que devuelve un numero aleatorio que luego se obtiene a partir de esta. Si la variable devuelve 0, quiere decir que no
        /// hay ninguna semilla y entonces se evaluará la semilla a usar.
        /// </summary>
        /// <returns></returns>
        public int SemillaAleatorio()
        {
            int semilla = 0;
            if (VariablesGlobales.semilla_random == 0)
            {
                semilla = Environment.TickCount;
            }
            else
            {
                semilla = VariablesGlobales.semilla_random;
            }
            return semilla;
        }
        #endregion
    }
}
