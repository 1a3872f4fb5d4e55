/*
 * Builds a reproducible synthetic recording and writes it to a temporary file. The constructor
 * fills Valores with standard normal noise from a seeded Random, so equal arguments give an equal
 * signal. It then adds spikes at evenly spaced starts, cycling through three shapes, and records
 * each spike's peak sample in Picos and its shape index in Formas. Escribir writes header lines,
 * the values and an optional footer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace SpikeSorting.Tests
{
    /// <summary>
    /// A synthetic recording: low Gaussian noise with spikes of three shapes planted at known
    /// samples, written one value a line between a header and a footer.
    /// </summary>
    public class Senal
    {
        public readonly List<int> Picos = new List<int>();
        public readonly List<int> Formas = new List<int>();
        public readonly double[] Valores;

        static readonly double[][] formas =
        {
            new double[] { 0, 5, 15, 30, 15, 5, 0 },
            new double[] { 0, -5, -15, -30, -15, -5, 0 },
            new double[] { 0, 8, 16, 8, 0, -12, -30, -12, 0 },
        };

        public Senal(int muestras = 20000, int cantidad = 90, int semilla = 7)
        {
            var rnd = new Random(semilla);
            Valores = new double[muestras];
            for (int i = 0; i < muestras; i++)
            {
                // Box-Muller: standard normal noise.
                Valores[i] = Math.Sqrt(-2 * Math.Log(1 - rnd.NextDouble())) * Math.Cos(2 * Math.PI * rnd.NextDouble());
            }
            // Spikes start at sample 100 and are spread over all but the last 200 samples; for
            // example, 4000 samples and 20 spikes give a step of 190, so starts run from 100 to
            // 3710.
            int paso = (muestras - 200) / cantidad;
            for (int n = 0; n < cantidad; n++)
            {
                int inicio = 100 + n * paso;
                double[] forma = formas[n % 3];
                for (int j = 0; j < forma.Length; j++)
                    Valores[inicio + j] += forma[j];
                // The peak is the sample of largest absolute value in the shape: index 3 for the
                // first two shapes, and index 6 (the -30) for the third.
                Picos.Add(inicio + Array.IndexOf(forma, forma.OrderBy(Math.Abs).Last()));
                Formas.Add(n % 3);
            }
        }

        public string Escribir(int encabezado = 2, params string[] pie)
        {
            string archivo = Path.GetTempFileName();
            // Values use the round-trip "R" format in the current culture, so the decimal
            // separator follows the machine's settings.
            var lineas = Enumerable.Repeat("header", encabezado).Concat(Valores.Select(v => v.ToString("R", CultureInfo.CurrentCulture))).Concat(pie);
            File.WriteAllLines(archivo, lineas);
            return archivo;
        }
    }
}
