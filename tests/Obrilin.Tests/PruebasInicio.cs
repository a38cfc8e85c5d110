/*
 * Drives the startup windows through the Dialogos helpers: the splash must close itself in time,
 * the login form rejects an empty and a wrong password before admitting admin, and the main
 * window's menus open their forms as MDI children, also from the merged copy of a maximized child.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Obrilin.Tests
{
    /// <summary>
    /// El arranque: presentación, ingreso, ventana principal con su menú y las ventanas que abre.
    /// </summary>
    public class PruebasInicio : BaseDeDatos
    {
        [Fact]
        public void LaPresentacionSeCierraSola()
        {
            Stopwatch reloj = Stopwatch.StartNew();
            // The 5-second backup timer only ends a splash that never closed itself, and the range
            // check below then fails.
            Dialogos.Responder(() => new frmSplash(1).ShowDialog(), ventana =>
            {
                Timer reserva = new Timer { Interval = 5000 };
                reserva.Tick += (s, e) => { reserva.Stop(); ventana.Close(); };
                reserva.Start();
            });
            Assert.InRange(reloj.Elapsed.TotalSeconds, 0.5, 4);
        }

        /// <summary>
        /// Fills the login fields and presses Aceptar, once per attempt on the same form.
        /// </summary>
        private static void Ingresar(Form login, string usuario, string password)
        {
            Dialogos.Control<TextBox>(login, "txtUsuario").Text = usuario;
            Dialogos.Control<TextBox>(login, "txtPassword").Text = password;
            Dialogos.Control<Button>(login, "btnAceptar").PerformClick();
        }

        [Fact]
        public void ElIngresoDaLaVentanaPrincipalConSuMenu()
        {
            frmPrincipal principal = new frmPrincipal();
            var textos = Dialogos.Responder(() => principal.Show(), ventana =>
            {
                // Attempts run after the login form is shown, and any other window that appears is
                // closed at once.
                if (ventana is frmLogin)
                    Dialogos.Despues(ventana, () =>
                    {
                        Ingresar(ventana, "admin", "");
                        Ingresar(ventana, "admin", "mal");
                        Ingresar(ventana, "admin", "admin");
                    });
                else
                    ventana.Close();
            });
            // Entries 1 and 2 of the collected texts are expected to be the answers to the empty
            // and the wrong password.
            Assert.Contains("Debe ingresar la contraseña.", textos[1]);
            Assert.Contains("El nombre de usuario o la contraseña son incorrectos.", textos[2]);
            Assert.Equal("admin", principal.objUsuario.UserName);
            // The first top-level menu item has empty text.
            Assert.Equal(new[] { "", "General", "Calculos", "Herramientas", "Resultados", "Configuraciones", "Ayuda" },
                principal.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));

            // Cada opción abre su ventana dentro de la principal.
            MenuItem general = principal.Menu.MenuItems[1];
            Dialogos.Responder(() => general.MenuItems.Cast<MenuItem>().First(m => m.Text == "Administración de Campeonatos").PerformClick());
            Assert.IsType<frmAdmTorneos>(principal.MdiChildren.Single());

            // Con una ventana maximizada, el menú que se ve es la copia combinada con el de esa ventana.
            Form torneos = principal.MdiChildren.Single();
            torneos.WindowState = FormWindowState.Maximized;
            // Once the child is maximized, its MergedMenu holds copies of the main items, and
            // clicking a copy must still open a window inside the main one.
            MenuItem copiaGeneral = torneos.MergedMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "General");
            Dialogos.Responder(() => copiaGeneral.MenuItems.Cast<MenuItem>().First(m => m.Text == "Administración de Vientos").PerformClick());
            Assert.Contains(principal.MdiChildren, ventana => ventana is frmAdmVientos);
            principal.Close();
        }
    }
}
