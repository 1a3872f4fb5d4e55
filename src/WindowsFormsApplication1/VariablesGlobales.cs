/*
 * Keeps the program's shared state as plain static fields with no logic, so every form reads and
 * writes the same values. A stage's results mean something only after that stage has run. Building
 * FrmSpikeSorting reloads the parameters from configuration, so the tests change them only after
 * opening the form.
 */
namespace WindowsFormsApplication1
{
    /// <summary>
    /// Estado compartido por todos los formularios: los parámetros leídos del archivo de
    /// configuración y los resultados de cada etapa (carga, detección, caracterización y
    /// clustering). datos, index e indexTemp empiezan con un elemento porque la carga y la
    /// detección escriben en la posición 0 antes de agrandar el arreglo.
    /// </summary>
    public static class VariablesGlobales
    {
        #region Parámetros
        public static ulong max_cant_lineas;
        /// <summary>
        /// Lines skipped at the start and end of the data file; with 2 footer lines, CargaTests'
        /// "9999" and "8888" never reach datos.
        /// </summary>
        public static ulong lineas_encabezado;
        public static ulong lineas_piedepagina;
        /// <summary>
        /// At 20000 the export shows 20 samples per ms, so sample 1000 is written as 50.
        /// </summary>
        public static double fs;
        public static string unidad_amplitud;
        public static string deteccion;
        public static double ref_ms;
        public static int reff;
        public static double stdmax;
        public static double stdmin;
        public static uint w_pre;
        public static uint w_post;
        public static int cromosomas;
        public static int iteraciones;
        public static int kmin;
        public static int kmax;
        public static double tcruza;
        public static double tmutacion;
        public static int semilla_random;
        /// <summary>
        /// Caps the series drawn per cluster chart: set to 3, chrt_kN1 draws three series while
        /// spikeskN1 holds more rows.
        /// </summary>
        public static int max_spikes_agraficar;
        public static double rel_dist_clusters;
        public static double escalas;
        public static uint entradas;
        #endregion

        #region Carga de datos
        public static string nombre_archivo;
        public static string nombre_archivo_completo;
        public static double[] datos = new double[1];
        public static bool graficar_datos;
        #endregion

        #region Detección de spikes
        public static double DesvioEstandard;
        public static double Ruido_STD_detect;
        public static double Ruido_STD_sort;
        public static double Umbral;
        public static double UmbralMax;
        public static int nspk;
        public static uint[] index = new uint[1];
        public static uint[] indexTemp = new uint[1];
        public static double[] indexMS;
        /// <summary>
        /// One row per spike of w_pre + w_post samples, with the peak at column w_pre - 1.
        /// </summary>
        public static double[,] spikes;
        public static double[,] spikesTemp;
        public static double[,] spikesTemp2;
        #endregion

        #region Clustering
        public static double[,] inspk;
        public static double[] solucion;
        public static bool procesar_solucion;
        /// <summary>
        /// Column 0 is the cluster label of each spike, in the order of index.
        /// </summary>
        public static double[,] spikesclasificados;
        /// <summary>
        /// One row per cluster: column 0 its label, column 1 how many spikes carry it.
        /// </summary>
        public static int[,] conteospikesclas;
        public static double[,] spikeskN1;
        public static double[,] spikeskN2;
        public static double[,] spikeskN3;
        #endregion

        #region Pantalla y botones
        public static int AnchoActual;
        public static int AltoActual;
        public static double RAncho;
        public static double RAlto;
        public static bool existe_panel_superior;
        public static bool boton_salir_activado;
        public static bool boton_reset_activado;
        #endregion
    }
}
