/*
 * Exercises the Calnevik WinForms controls on their own, without a database. It covers the values
 * MessageBoxEx returns, where it places its buttons, how CalnevikButton scales, and which owned
 * forms remain after a dialog closes. Modal calls are kept from blocking: a timer, or
 * Dialogos.Responder, closes or answers each window.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calnevik.WinControls;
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

            // "Si" makes Show return that button's value, "si". With a null text the timer closes
            // the window, and the test expects the value of the button built with true,
            // "cancelar".
            Assert.Equal("si", Responder(mensaje, "Si"));
            Assert.Equal("cancelar", Responder(mensaje, null));
        }

        [Theory]
        [InlineData("Un mensaje de varias líneas.\nLa última es más larga que el ancho de la ventana, así que se parte en dos al mostrarse.", "Si", "No")]
        [InlineData("¿Desea cambiar el estado de la carrera?", "Finalizada", "Suspendida", "Cancelar")]
        public void LosBotonesDeUnMensajeQuedanDentroDeLaVentana(string texto, params string[] botones)
        {
            MessageBoxEx mensaje = new MessageBoxEx(texto, "Obrilin");
            foreach (string boton in botones) mensaje.AddButton(new MessageBoxExButton(boton, boton));
            bool[] adentro = null;
            Dialogos.Responder(() => mensaje.Show(), ventana =>
            {
                // Each button's bounds are mapped to screen coordinates and back to the window's
                // client area, then tested against ClientRectangle. The result is all true only if
                // every button lies fully inside the window.
                adentro = Dialogos.Controles<Button>(ventana).Select(boton =>
                    ventana.ClientRectangle.Contains(ventana.RectangleToClient(boton.RectangleToScreen(boton.ClientRectangle)))).ToArray();
                ventana.Close();
            });
            // Comparing with one true per requested button also fails if the window holds a
            // different number of buttons.
            Assert.Equal(botones.Select(b => true), adentro);
        }

        [Fact]
        public void UnBotonAutoescaladoSeMueveConSuVentanaYConservaSuAlto()
        {
            using (CalnevikButton boton = new CalnevikButton { Bounds = new Rectangle(10, 540, 100, 21) })
            {
                // Scaling by (1, 0.9) moves the top from 540 to 486 (540 × 0.9). The left and
                // width stay the same because the horizontal factor is 1, and the height stays 21
                // rather than 18.9.
                boton.Scale(new SizeF(1f, 0.9f));
                Assert.Equal(new Rectangle(10, 486, 100, 21), boton.Bounds);
            }
        }

        [Fact]
        public void UnDialogoCerradoSueltaLasVentanasDeMensajeQueMostro()
        {
            using (CalnevikSoftForm dialogo = new CalnevikSoftForm())
            {
                dialogo.Shown += delegate
                {
                    // BeginInvoke defers the work until ShowDialog's message loop is running, so
                    // the MessageBox and the Close take place inside the modal dialog.
                    dialogo.BeginInvoke((MethodInvoker)delegate
                    {
                        Dialogos.Responder(() => MessageBox.Show("La carrera se guardó con éxito."));
                        dialogo.Close();
                    });
                };
                dialogo.ShowDialog();

                // After the dialog closes, no message window is left among its owned forms.
                Assert.Empty(dialogo.OwnedForms);
            }
        }

        /// <summary>
        /// Muestra el mensaje y, desde un timer, presiona el botón con ese texto o, si no lo hay, cierra
        /// la ventana, de modo que Show siempre termina.
        /// </summary>
        private static string Responder(MessageBoxEx mensaje, string textoBoton)
        {
            using (Timer timer = new Timer())
            {
                // Every 100 ms the timer acts on the form opened last, which is taken to be the
                // message window. It repeats until Show returns, because the timer keeps running
                // until the using block disposes it.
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

        /// <summary>
        /// Searches the control tree depth-first and returns the first Button whose Text equals the
        /// given text exactly, or null.
        /// </summary>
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
