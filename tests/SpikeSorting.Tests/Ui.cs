using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SpikeSorting.Tests
{
    /// <summary>
    /// Reaches the forms' private controls and handlers, pumps the message loop while a worker
    /// runs, and answers modal dialogs from inside their own loop.
    /// </summary>
    static class Ui
    {
        public static T Campo<T>(object objeto, string nombre)
        {
            return (T)objeto.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objeto);
        }

        /// <summary>
        /// Raises a control's event the way user input does, through its protected On... method.
        /// </summary>
        public static void Disparar(Control control, string evento, EventArgs argumentos)
        {
            control.GetType().GetMethod("On" + evento, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { argumentos });
        }

        public static void Esperar(Func<bool> condicion, int segundos = 120)
        {
            DateTime limite = DateTime.Now.AddSeconds(segundos);
            while (!condicion())
            {
                if (DateTime.Now > limite)
                    throw new TimeoutException();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// For each answer in turn, waits for a modal dialog and presses its button with that
        /// text; "file:PATH" types PATH into a file dialog and accepts it. Dispose to stop answering.
        /// </summary>
        public static IDisposable Responder(params string[] respuestas)
        {
            var pendientes = new Queue<string>(respuestas);
            Action intento = () =>
            {
                Form dialogo = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None);
                if (dialogo == null || pendientes.Count == 0)
                    return;
                string respuesta = pendientes.Dequeue();
                string[] botones = { respuesta };
                if (respuesta.StartsWith("file:"))
                {
                    Todos(dialogo).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = respuesta.Substring(5);
                    botones = new[] { "Open", "Save" };
                }
                Todos(dialogo).OfType<Button>().First(b => botones.Contains(b.Text.Replace("&", ""))).PerformClick();
            };
            Control buzon = new Control();
            _ = buzon.Handle;
            return new System.Threading.Timer(_ =>
            {
                if (pendientes.Count > 0)
                    buzon.BeginInvoke(intento);
            }, null, 20, 20);
        }

        /// <summary>
        /// Clicks a button as a user can: only while it is enabled. A worker that the click starts
        /// reports back on the button's thread and waits there until each report is handled:
        /// under Mono a modal dialog returns only once the message queue is empty, and a worker
        /// that reports every sample would keep it full, so a Stop would land only after the work.
        /// </summary>
        public static void Pulsar(Button boton)
        {
            if (!boton.Enabled)
                throw new InvalidOperationException(boton.Name + " is disabled");
            SynchronizationContext.SetSynchronizationContext(new Contexto(boton));
            boton.PerformClick();
        }

        class Contexto : SynchronizationContext
        {
            readonly Control control;

            public Contexto(Control control)
            {
                this.control = control;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                control.Invoke(d, state);
            }
        }

        static IEnumerable<Control> Todos(Control padre)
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
