/*
 * Opens the Tools windows for converting angles both ways and for distance between coordinates.
 * Each test fills text boxes by name, clicks the button and reads the results back. Pulsar runs
 * the click inside Dialogos.Responder and returns the texts of any dialogs shown, so an empty list
 * means no error message. Control names, not types, locate each field.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Obrilin.Tests
{
    /// <summary>
    /// Las herramientas del menú Herramientas: conversión de ángulos en los dos sentidos y distancia
    /// entre coordenadas.
    /// </summary>
    public class PruebasHerramientas
    {
        private static void Escribir(Form ventana, string campo, object valor)
        {
            Dialogos.Control<Control>(ventana, campo).Text = valor.ToString();
        }

        private static string Leer(Form ventana, string campo)
        {
            return Dialogos.Control<Control>(ventana, campo).Text;
        }

        private static List<string> Pulsar(Form ventana, string boton)
        {
            // The list holds every dialog text shown during the click. The tests check whether it
            // is empty, has one entry, or what that entry says.
            return Dialogos.Responder(() => Dialogos.Control<Button>(ventana, boton).PerformClick());
        }

        [Fact]
        public void AnguloAGradosDecimales()
        {
            frmConvertirAnguloToRadianes ventana = new frmConvertirAnguloToRadianes();
            ventana.Show();
            // With the fields empty, exactly one message appears and the decimal field stays
            // blank.
            Assert.Single(Pulsar(ventana, "button1"));
            Assert.Equal("", Leer(ventana, "txtDecimal"));

            Escribir(ventana, "txtGrados", 30);
            Escribir(ventana, "txtMinutos", 15);
            Escribir(ventana, "txtSegundos", 36);
            Assert.Empty(Pulsar(ventana, "button1"));
            // 30 degrees, 15 minutes and 36 seconds is 30 + 15/60 + 36/3600 = 30 + 0.25 + 0.01,
            // which is 30.26.
            Assert.Equal(30.26m, decimal.Parse(Leer(ventana, "txtDecimal")));

            // El signo de los grados vale para todo el ángulo.
            Escribir(ventana, "txtGrados", -30);
            Pulsar(ventana, "button1");
            Assert.Equal(-30.26m, decimal.Parse(Leer(ventana, "txtDecimal")));
            ventana.Close();
        }

        [Fact]
        public void GradosDecimalesAAngulo()
        {
            ConvertirRadianesToAngulo ventana = new ConvertirRadianesToAngulo();
            ventana.Show();
            Escribir(ventana, "txtDecimal", "treinta");
            Assert.Contains("El Ángulo Decimal debe ser un valor numérico.", Pulsar(ventana, "button1").Single());

            Escribir(ventana, "txtDecimal", 34.5m);
            Pulsar(ventana, "button1");
            // 34.5 splits into 34 degrees, and 0.5 × 60 = 30 minutes with nothing left for
            // seconds.
            Assert.Equal(new[] { "34", "30", "0" }, new[] { Leer(ventana, "txtGrados"), Leer(ventana, "txtMinutos"), Leer(ventana, "txtSegundos") });

            // El signo va en los grados, como lo lee la conversión inversa.
            Escribir(ventana, "txtDecimal", -30.26m);
            Pulsar(ventana, "button1");
            // Converting -30.26 back gives 15 minutes and 36 seconds, as in the other direction,
            // with only the degrees negative.
            Assert.Equal(new[] { "-30", "15", "36" }, new[] { Leer(ventana, "txtGrados"), Leer(ventana, "txtMinutos"), Leer(ventana, "txtSegundos") });
            ventana.Close();
        }

        [Fact]
        public void DistanciaEntreDosCoordenadas()
        {
            frmCalcularDistancia ventana = new frmCalcularDistancia();
            ventana.Show();
            // All twelve fields for the two points are filled with 0. Each field name is built
            // from the coordinate, the part and the point number.
            foreach (string punto in new[] { "1", "2" })
                foreach (string coordenada in new[] { "txtLat", "txtLong" })
                    foreach (string parte in new[] { "Grados", "Minutos", "Segundos" })
                        Escribir(ventana, coordenada + parte + punto, 0);
            // With one field blank, a single message about whole numbers is shown.
            Escribir(ventana, "txtLongSegundos2", "");
            Assert.Contains("deben ser valores numéricos enteros", Pulsar(ventana, "btnCalcular").Single());

            // Un grado de meridiano sobre un radio de 6371 km.
            Escribir(ventana, "txtLongSegundos2", 0);
            Escribir(ventana, "txtLatGrados2", -1);
            Assert.Empty(Pulsar(ventana, "btnCalcular"));
            // 6371 × π / 180 is about 111.195. The " km" suffix is removed before the text is
            // parsed.
            Assert.Equal(111.195m, decimal.Parse(Leer(ventana, "txtDistancia").Replace(" km", "")));
            ventana.Close();
        }
    }
}
