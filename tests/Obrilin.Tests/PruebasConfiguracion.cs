/*
 * Drives the windows of the Configuraciones menu as a user would and then checks the database
 * through the administrators. Ingresar, Reiniciar and Abrir form a sequence: a login opens the
 * main window, a menu item opens an MDI child, and a restart discards the session so the next
 * login reads the stored data again. Pulsar clicks a button and hands back the list
 * Dialogos.Responder gathers, which the tests read as the texts of the message windows shown. The
 * tests that log in call Reiniciar first or last, so no window or context from the previous
 * session is left behind.
 */
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using Calnevik.WinControls;
using Obrilin.Administradores.Actividad;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Xunit;

namespace Obrilin.Tests
{
    /// <summary>
    /// Las ventanas del menú Configuraciones: opciones, contraseña, nombre de usuario, copia de
    /// respaldo y restauración.
    /// </summary>
    public class PruebasConfiguracion : BaseDeDatos
    {
        /// <summary>La ventana principal después de ingresar.</summary>
        private static frmPrincipal Ingresar(string usuario, string password)
        {
            // Showing the main window brings up the login dialog. The callback closes any other
            // window that appears and fills only frmLogin.
            frmPrincipal principal = new frmPrincipal();
            Dialogos.Responder(() => principal.Show(), ventana =>
            {
                if (!(ventana is frmLogin)) { ventana.Close(); return; }
                Dialogos.Despues(ventana, () =>
                {
                    Dialogos.Control<TextBox>(ventana, "txtUsuario").Text = usuario;
                    Dialogos.Control<TextBox>(ventana, "txtPassword").Text = password;
                    Dialogos.Control<Button>(ventana, "btnAceptar").PerformClick();
                    // If the login window is still visible after Aceptar, as with wrong
                    // credentials, Cancelar is pressed so that it closes.
                    if (ventana.Visible) Dialogos.Control<Button>(ventana, "btnCancelar").PerformClick();
                });
            });
            return principal;
        }

        /// <summary>
        /// Como un nuevo arranque del programa: sin las ventanas ni los contextos de la sesión
        /// anterior, cuya conexión se cerró con la ventana principal.
        /// </summary>
        private static void Reiniciar()
        {
            // The forms are copied with ToList first, because closing a form removes it from
            // Application.OpenForms while the loop is still running.
            foreach (Form ventana in Application.OpenForms.Cast<Form>().ToList()) ventana.Close();
            // Clearing the "TX_CTX" slot of the CallContext drops the context of the old session,
            // so the next login starts a fresh one.
            CallContext.SetData("TX_CTX", null);
        }

        /// <summary>Abre la opción del menú Configuraciones y devuelve la ventana que abrió.</summary>
        private static Form Abrir(frmPrincipal principal, string opcion)
        {
            // Each Single throws unless exactly one item has that text, so a renamed menu entry
            // makes the test fail here.
            principal.Menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "Configuraciones")
                .MenuItems.Cast<MenuItem>().Single(m => m.Text == opcion).PerformClick();
            // The window the item opened is returned only if it is the sole MDI child of the main
            // window.
            return principal.MdiChildren.Single();
        }

        /// <summary>
        /// Clicks the named button inside Dialogos.Responder. The optional responder decides what
        /// happens to each dialog the click opens.
        /// </summary>
        private static List<string> Pulsar(Form ventana, string boton, System.Action<Form> responder = null)
        {
            return Dialogos.Responder(() => Dialogos.Control<Button>(ventana, boton).PerformClick(), responder);
        }

        [Fact]
        public void LasOpcionesGuardadasLasLeeElCalculo()
        {
            // The city is stored as -34° 55' 0" latitude and -57° 57' 30" longitude, in degree,
            // minute and second fields.
            AdmActividad.InsertarCiudad(new Parametro(0, "Ciudades", "La Plata", "-34", "55", "0", "", "", "-57", "57", "30", ""));
            frmConfiguraciones ventana = new frmConfiguraciones();
            ventana.Show();
            // With no city chosen, saving shows exactly one message, the one asking for the
            // reference city.
            Assert.Contains("Debe seleccionar la Ciudad de referencia.", Pulsar(ventana, "btnGuardar").Single());

            // The city dialog is answered by pressing its "Seleccionar" button, which picks the
            // city inserted above.
            Pulsar(ventana, "btnCiudad", Dialogos.Pulsar("Seleccionar"));
            Dialogos.Control<ComboBox>(ventana, "cmbUnidad").SelectedItem = "M";
            Dialogos.Control<NumericUpDown>(ventana, "nudDecimales").Value = 2;
            Assert.Contains("Las configuraciones se guardaron exitosamente", Pulsar(ventana, "btnGuardar").Single());
            ventana.Close();

            Parametro ciudad;
            decimal latitud, longitud;
            AdmCalculo.ValidarCiudadReferencia(out ciudad, out latitud, out longitud);
            // The calculation turns degrees, minutes and seconds into a decimal: -34 - 55/60 =
            // -34.9167 and -57 - 57/60 - 30/3600 = -57.9583, rounded to four places.
            Assert.Equal(new object[] { "La Plata", -34.9167m, -57.9583m }, new object[] { ciudad.Valor1, decimal.Round(latitud, 4), decimal.Round(longitud, 4) });

            // Al abrirla de nuevo muestra lo guardado, y guardar otra vez modifica las mismas filas.
            ventana = new frmConfiguraciones();
            ventana.Show();
            // The reopened window formats the stored latitude back into degree, minute and second
            // text and restores the unit and the decimals.
            Assert.Equal(new object[] { "La Plata", "-34° 55' 0\"", "M", 2m }, new object[] { Dialogos.Control<TextBox>(ventana, "txtCiudad").Text,
                Dialogos.Control<TextBox>(ventana, "txtLatitud").Text, Dialogos.Control<ComboBox>(ventana, "cmbUnidad").SelectedItem, Dialogos.Control<NumericUpDown>(ventana, "nudDecimales").Value });
            Dialogos.Control<ComboBox>(ventana, "cmbUnidad").SelectedItem = "KM";
            Pulsar(ventana, "btnGuardar");
            ventana.Close();
            Assert.Equal(4L, Consultar("SELECT COUNT(*) FROM Parametros WHERE Nombre = 'Configuraciones'"));
            // The "Configuraciones" row keeps the unit in Valor1 and the number of decimals as
            // text in Valor2. "KM" shows that the second save replaced the "M" from the first.
            Assert.Equal(new[] { "KM", "2" }, new[] { AdmParametro.ObtenerParametroPorClaves("Configuraciones", "Configuraciones").Valor1, AdmParametro.ObtenerParametroPorClaves("Configuraciones", "Configuraciones").Valor2 });
        }

        [Fact]
        public void LaContrasenaCambiaSoloConLaActualCorrecta()
        {
            // Uses the default "admin"/"admin" account.
            frmPrincipal principal = Ingresar("admin", "admin");
            Form ventana = Abrir(principal, "Cambiar Contraseña");
            System.Func<string, string, string, string> guardar = (actual, nueva, repetida) =>
            {
                Dialogos.Control<CalnevikTextBox>(ventana, "txtPassword").Text = actual;
                Dialogos.Control<CalnevikTextBox>(ventana, "txtPasswordNuevo").Text = nueva;
                Dialogos.Control<CalnevikTextBox>(ventana, "txtPasswordNuevoRepetir").Text = repetida;
                return Pulsar(ventana, "btnGuardar").Single();
            };
            // Cases in order: an empty new password is refused first, then a wrong current
            // password, and only the third call saves.
            Assert.Contains("Debe ingresar la contraseña nueva.", guardar("admin", "", ""));
            Assert.Contains("La contraseña actual es incorrecta", guardar("otra", "nueva", "nueva"));
            Assert.Contains("La nueva contraseña se guardó exitosamente", guardar("admin", "nueva", "nueva"));

            Reiniciar();
            // After the restart the old password no longer finds the user, and the new one logs in
            // as the same user name.
            Assert.Null(AdmUsuario.ObtenerUsuarioPorUsuarioyPassword("admin", "admin"));
            Assert.Equal("admin", Ingresar("admin", "nueva").objUsuario.UserName);
            // Closes the new session so that no window or context is carried into the next test.
            Reiniciar();
        }

        [Fact]
        public void ElNombreNuevoEsElQueIngresa()
        {
            // El programa toma su primera ventana abierta como la principal.
            Reiniciar();
            frmPrincipal principal = Ingresar("admin", "admin");
            Form ventana = Abrir(principal, "Cambiar Nombre de Usuario");
            // These two boxes, despite their names, hold the new user name and its repetition.
            Dialogos.Control<CalnevikTextBox>(ventana, "txtPasswordNuevo").Text = "club";
            Dialogos.Control<CalnevikTextBox>(ventana, "txtPasswordNuevoRepetir").Text = "club";
            Assert.Contains("El nuevo Nombre de Usuario se guardó exitosamente", Pulsar(ventana, "btnGuardar").Single());
            // El programa se cierra para que el cambio valga desde el próximo ingreso.
            Assert.False(principal.Visible);

            Reiniciar();
            // The old name no longer finds a user. The password is unchanged, so "club" logs in
            // with "admin".
            Assert.Null(AdmUsuario.ObtenerUsuarioPorId("admin"));
            Assert.Equal("club", Ingresar("club", "admin").objUsuario.UserName);
            Reiniciar();
        }

        [Fact]
        public void LaRestauracionDevuelveLosDatosDeLaCopia()
        {
            // Sets the connection string of ParametrosBase from the app settings before the backup
            // and restore windows run.
            Parametros.ParametrosBase.StrConn = ConfigurationManager.AppSettings["CalnevikSqlServerCeConnString"];
            string copia = Path.Combine(Path.GetTempPath(), "ObrilinPrueba.bak");
            // Deleting any earlier file means the backup is written fresh by this run.
            File.Delete(copia);
            AdmActividad.InsertarCiudad(new Parametro(0, "Ciudades", "La Plata", "34", "55", "0", "", "", "57", "57", "0", ""));

            frmBackUpBD respaldo = new frmBackUpBD();
            respaldo.Show();
            // Saving without a destination is refused with a single message before the path is
            // filled in.
            Assert.Contains("Debe ingresar una carpeta destino", Pulsar(respaldo, "btnGuardar").Single());
            Dialogos.Control<MaskedTextBox>(respaldo, "txtCarpetaDestino").Text = copia;
            Assert.Contains("Se ha realizado la copia de respaldo", Pulsar(respaldo, "btnGuardar").Single());
            respaldo.Close();

            // These changes come after the copy, so restoring must undo both of them: the second
            // city and the new password.
            AdmActividad.InsertarCiudad(new Parametro(0, "Ciudades", "Junín", "34", "35", "0", "", "", "60", "57", "0", ""));
            AdmActividad.GuardarNuevoPassword("admin", "admin", "nueva", "nueva");

            frmRestaurarBD restaurar = new frmRestaurarBD();
            restaurar.Show();
            Dialogos.Control<MaskedTextBox>(restaurar, "txtCarpetaDestino").Text = copia;
            // Only the confirmation window titled "Restaurar Base de Datos" is answered with "Si".
            // Any other window is closed, and the final message is the last text gathered.
            List<string> textos = Pulsar(restaurar, "btnGuardar", v => { if (v.Text == "Restaurar Base de Datos") Dialogos.Pulsar("Si")(v); else v.Close(); });
            Assert.Contains("Se ha restaurado la copia de la base de datos.", textos.Last());
            restaurar.Close();

            // Only La Plata remains among the cities and the original password works again, so the
            // database came back from the copy.
            Assert.Equal(new[] { "La Plata" }, AdmParametro.ObtenerParametroPorCampo("Nombre", "Ciudades").Select(p => p.Parametro1));
            Assert.NotNull(AdmUsuario.ObtenerUsuarioPorUsuarioyPassword("admin", "admin"));
        }
    }
}
