using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Obrilin.Tests
{
    /// <summary>
    /// Corre una acción de un formulario que puede abrir ventanas modales (mensajes, confirmaciones,
    /// otros formularios) y las contesta desde un temporizador, como lo haría el usuario.
    /// </summary>
    public static class Dialogos
    {
        /// <summary>
        /// Cada ventana modal nueva se entrega a responder, que debe cerrarla (por defecto se cierra).
        /// Devuelve los textos de las ventanas que se abrieron.
        /// </summary>
        public static List<string> Responder(Action accion, Action<Form> responder = null)
        {
            List<string> textos = new List<string>();
            HashSet<Form> vistos = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer temporizador = new Timer { Interval = 50 };
            temporizador.Tick += (s, e) =>
            {
                foreach (Form ventana in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (vistos.Contains(ventana) || !ventana.Visible || !ventana.Modal) continue;
                    vistos.Add(ventana);
                    textos.Add(Texto(ventana));
                    if (responder != null) responder(ventana); else ventana.Close();
                }
            };
            temporizador.Start();
            try { accion(); }
            finally { temporizador.Stop(); temporizador.Dispose(); }
            return textos;
        }

        /// <summary>Contesta pulsando el botón con ese texto, después de que el temporizador vuelve.</summary>
        public static Action<Form> Pulsar(string texto)
        {
            return ventana => Despues(ventana, () => Controles<Button>(ventana).First(b => b.Text.Replace("&", "") == texto).PerformClick());
        }

        /// <summary>Hace algo en la ventana desde su propio ciclo de mensajes, fuera del temporizador.</summary>
        public static void Despues(Form ventana, Action accion)
        {
            ventana.BeginInvoke(accion);
        }

        /// <summary>El título y todo el texto que muestra la ventana.</summary>
        public static string Texto(Form ventana)
        {
            IEnumerable<string> campos = ventana.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(c => c.FieldType == typeof(string)).Select(c => (string)c.GetValue(ventana));
            return string.Join("\n", new[] { ventana.Text }.Concat(campos).Concat(Controles<Control>(ventana).Select(c => c.Text)));
        }

        public static IEnumerable<T> Controles<T>(Control raiz) where T : Control
        {
            foreach (Control hijo in raiz.Controls)
            {
                if (hijo is T) yield return (T)hijo;
                foreach (T nieto in Controles<T>(hijo)) yield return nieto;
            }
        }

        /// <summary>El control con ese nombre.</summary>
        public static T Control<T>(Control raiz, string nombre) where T : Control
        {
            return (T)raiz.Controls.Find(nombre, true)[0];
        }
    }
}
