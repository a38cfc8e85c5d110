/*
 * Drives library pieces the program never calls, the way a caller would: the validator in an empty
 * working folder, the calendar item form through its named controls, and the mail sender against a
 * small SMTP server on a loopback port. The tests share no database. The validation test does
 * change the process's working directory.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Calnevik.WinControls.Calendar;
using Xunit;

namespace Obrilin.Tests
{
    /// <summary>
    /// Las piezas de las bibliotecas Calnevik que el programa no llama, como las llamaría quien las use.
    /// </summary>
    public class PruebasBibliotecas
    {
        [Fact]
        public void ValidarAplicacionRechazaSinRegistro()
        {
            // A folder named by a fresh GUID is empty, and it becomes the working directory, so
            // nothing left by earlier tests or runs can be found from there.
            string carpeta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(carpeta);
            Directory.SetCurrentDirectory(carpeta);
            Calnevik.Framework.Validator.Validator validador = new Calnevik.Framework.Validator.Validator("Obrilin");
            Assert.Equal(Calnevik.Framework.Validator.Validator.Resultado.ERROR, validador.ValidarAplicacion());
        }

        /// <summary>
        /// Find with true also searches nested controls. Indexing [0] throws when no control has
        /// that name, and the cast throws when the control is of another type.
        /// </summary>
        private static T Control<T>(Form formulario, string nombre) where T : Control
        {
            return (T)formulario.Controls.Find(nombre, true)[0];
        }

        [Fact]
        public void CalendarNuevoItemEditaElItem()
        {
            Calendar calendario = new Calendar();
            CalendarItem item = new CalendarItem(calendario) { StartDate = new DateTime(2026, 5, 10, 9, 0, 0), EndDate = new DateTime(2026, 5, 10, 11, 30, 0), Text = "Suelta", Descripcion = "Rosario" };

            CalendarNuevoItem ventana = new CalendarNuevoItem(calendario, item);
            // Show, unlike ShowDialog, returns at once, so the test can fill in and click the form
            // while it stays open.
            ventana.Show();
            Assert.Equal("Suelta", Control<TextBox>(ventana, "txtNombre").Text);
            Control<TextBox>(ventana, "txtNombre").Text = "Suelta Junín";
            // Only the date changes here; the assertions below check that the item moves to that
            // day and keeps its 9:00 and 11:30 times.
            Control<DateTimePicker>(ventana, "dtpFecha").Value = new DateTime(2026, 5, 11);
            Control<Button>(ventana, "button1").PerformClick();
            Assert.Equal(DialogResult.OK, ventana.DialogResult);
            Assert.Equal(new DateTime(2026, 5, 11, 9, 0, 0), item.StartDate);
            Assert.Equal(new DateTime(2026, 5, 11, 11, 30, 0), item.EndDate);
            Assert.Equal("Suelta Junín", item.Text);

            // Todo el día: de 00:00:01 a 23:59:59 del día elegido.
            ventana = new CalendarNuevoItem(calendario, item);
            ventana.Show();
            Control<CheckBox>(ventana, "checkBox1").Checked = true;
            Control<Button>(ventana, "button1").PerformClick();
            Assert.Equal(new DateTime(2026, 5, 11, 0, 0, 1), item.StartDate);
            Assert.Equal(new DateTime(2026, 5, 11, 23, 59, 59), item.EndDate);

            // A third form on the same item: its delete button answers Ignore rather than OK.
            ventana = new CalendarNuevoItem(calendario, item);
            ventana.Show();
            Control<Button>(ventana, "btnEliminar").PerformClick();
            Assert.Equal(DialogResult.Ignore, ventana.DialogResult);
        }

        [Fact]
        public void EnviarMailEntregaAlServidorIndicado()
        {
            // Port 0 lets the system choose a free port, which is read back on the next line and
            // passed to the mail sender.
            TcpListener servidor = new TcpListener(IPAddress.Loopback, 0);
            servidor.Start();
            int puerto = ((IPEndPoint)servidor.LocalEndpoint).Port;
            StringBuilder recibido = new StringBuilder();
            // Un servidor SMTP mínimo que acepta un mensaje y guarda lo que recibe.
            Task atender = Task.Run(() =>
            {
                using (TcpClient cliente = servidor.AcceptTcpClient())
                using (NetworkStream flujo = cliente.GetStream())
                {
                    StreamReader lector = new StreamReader(flujo, Encoding.ASCII);
                    // AutoFlush sends each reply before the next read, and SMTP needs CRLF line
                    // ends.
                    StreamWriter escritor = new StreamWriter(flujo, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                    escritor.WriteLine("220 prueba");
                    string linea;
                    bool datos = false;
                    while ((linea = lector.ReadLine()) != null)
                    {
                        recibido.AppendLine(linea);
                        // Inside DATA, lines are message body. They get no reply until a lone "."
                        // ends the message.
                        if (datos)
                        {
                            if (linea == ".") { datos = false; escritor.WriteLine("250 OK"); }
                        }
                        else if (linea.StartsWith("DATA")) { datos = true; escritor.WriteLine("354 Fin con ."); }
                        else if (linea.StartsWith("QUIT")) { escritor.WriteLine("221 Adios"); break; }
                        else if (linea.StartsWith("EHLO")) escritor.WriteLine("250 prueba");
                        else escritor.WriteLine("250 OK");
                    }
                }
            });

            Calnevik.Framework.Mail.EnviarMail("club@obrilin.example", "socio@obrilin.example", "Resultados", "Primer puesto", "127.0.0.1", "club", "clave", puerto);

            // Waiting up to 10 s makes the server task finish, by QUIT or a closed connection,
            // before the StringBuilder it writes is read.
            Assert.True(atender.Wait(10000));
            servidor.Stop();
            string texto = recibido.ToString();
            Assert.Contains("MAIL FROM:<club@obrilin.example>", texto);
            Assert.Contains("RCPT TO:<socio@obrilin.example>", texto);
            Assert.Contains("Subject: Resultados", texto);
        }
    }
}
