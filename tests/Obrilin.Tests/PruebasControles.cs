using System.Windows.Forms;
using Calnevik.WinControls.MessageBoxEx;
using Xunit;

namespace Obrilin.Tests
{
    public class PruebasControles
    {
        [Fact]
        public void MessageBoxExDevuelveElValorDelBotonPresionadoYElDelCancelarAlCerrar()
        {
            MessageBoxEx mensaje = new MessageBoxEx("¿Desea eliminar el Torneo?", "Obrilin");
            mensaje.AddButton(new MessageBoxExButton("Si", "si"));
            mensaje.AddButton(new MessageBoxExButton("Cancelar", "cancelar", true));

            Assert.Equal("si", Responder(mensaje, "Si"));
            Assert.Equal("cancelar", Responder(mensaje, null));
        }

        /// <summary>
        /// Muestra el mensaje y, desde un timer, presiona el botón con ese texto o, si no lo hay, cierra
        /// la ventana, de modo que Show siempre termina.
        /// </summary>
        private static string Responder(MessageBoxEx mensaje, string textoBoton)
        {
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    if (Application.OpenForms.Count == 0) return;
                    Form ventana = Application.OpenForms[Application.OpenForms.Count - 1];
                    Button boton = Buscar(ventana, textoBoton);
                    if (boton != null) boton.PerformClick();
                    else ventana.Close();
                };
                timer.Start();
                return mensaje.Show();
            }
        }

        private static Button Buscar(Control padre, string texto)
        {
            foreach (Control hijo in padre.Controls)
            {
                Button boton = hijo.Text == texto ? hijo as Button : Buscar(hijo, texto);
                if (boton != null) return boton;
            }
            return null;
        }
    }
}
