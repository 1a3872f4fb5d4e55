using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SpikeSorting.Tests
{
    /// <summary>
    /// Reaches the forms' private controls and workers, pumps the message loop while a worker
    /// runs, and answers modal dialogs from inside their own loop.
    /// </summary>
    static class Ui
    {
        public static T Campo<T>(object objeto, string nombre)
        {
            return (T)objeto.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objeto);
        }

        public static void Esperar(Func<bool> condicion, int segundos = 120)
        {
            DateTime limite = DateTime.Now.AddSeconds(segundos);
            while (!condicion())
            {
                if (DateTime.Now > limite)
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Starts a timer that, for each answer in turn, waits for a modal dialog and presses its
        /// button with that text. An answer "file:PATH" types PATH into a file dialog and
        /// accepts it.
        /// </summary>
        public static System.Windows.Forms.Timer Responder(params string[] respuestas)
        {
            var pendientes = new System.Collections.Generic.Queue<string>(respuestas);
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialogo = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialogo == null || pendientes.Count == 0)
                    return;
                string respuesta = pendientes.Dequeue();
                Console.WriteLine("dialog " + dialogo.GetType().FullName + " '" + dialogo.Text + "' -> " + respuesta);
                Button boton = Todos(dialogo).OfType<Button>().First(b => b.Text.Replace("&", "") == respuesta);
                boton.PerformClick();
                if (pendientes.Count == 0)
                    timer.Stop();
            };
            timer.Start();
            return timer;
        }

        static System.Collections.Generic.IEnumerable<Control> Todos(Control padre)
        {
            foreach (Control hijo in padre.Controls)
            {
                yield return hijo;
                foreach (Control nieto in Todos(hijo))
                    yield return nieto;
            }
        }
    }
}
