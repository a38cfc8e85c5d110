using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Obrilin.Administradores.Actividad;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Telerik.WinControls.UI;
using Xunit;
using static Obrilin.Tests.PruebasDatosEntidades;

namespace Obrilin.Tests
{
    /// <summary>
    /// Las ventanas de resultados sobre un campeonato chico con sus carreras ya calculadas: el
    /// resultado de una carrera, sus marcadas, las tablas de posiciones del campeonato, de una
    /// línea y de una categoría, los resultados de una paloma o de un palomar y sus PDF.
    /// </summary>
    public class PruebasResultados : BaseDeDatos
    {
        private static readonly DateTime Dia = new DateTime(2024, 9, 14);
        private Palomar[] palomares;
        private Torneo torneo;

        /// <summary>
        /// Campeonato "Apertura": línea Norte con las categorías Adultos (Junín, Pergamino) y
        /// Pichones (Rojas, Salto), línea Sur con Mayores (Azul). El anillo dice el palomar: 11 y 12
        /// de Los Pinos, 21 de El Ombú, 31 de La Loma. Sólo Junín está finalizada. Con dos puestos
        /// pagados por carrera puntúan los dos primeros y el tercero queda sin puntos.
        /// </summary>
        public PruebasResultados()
        {
            AdmParametro.InsertarParametro(new Parametro(0, "Configuraciones", "CiudadReferencia", "", "", "", "", "", "La Plata", "", "", ""));
            AdmParametro.InsertarParametro(new Parametro(0, "Configuraciones", "CiudadLatitud", "", "", "", "", "", "-34", "55", "0", ""));
            AdmParametro.InsertarParametro(new Parametro(0, "Configuraciones", "CiudadLongitud", "", "", "", "", "", "-57", "57", "0", ""));
            torneo = NuevoTorneo("Apertura", 3);
            palomares = new[] { NuevoPalomar("Los Pinos", -34.9m), NuevoPalomar("El Ombú", -35.5m), NuevoPalomar("La Loma", -35m) };
            Linea norte = AdmLineas.InsertarLinea(new Linea(0, torneo.IdTorneo, "Norte", ""));
            Linea sur = AdmLineas.InsertarLinea(new Linea(0, torneo.IdTorneo, "Sur", ""));
            SubLinea adultos = AdmSubLineas.InsertarSubLinea(new SubLinea(0, norte.IdLinea, "Adultos", "", torneo.IdTorneo));
            SubLinea pichones = AdmSubLineas.InsertarSubLinea(new SubLinea(0, norte.IdLinea, "Pichones", "", torneo.IdTorneo));
            SubLinea mayores = AdmSubLineas.InsertarSubLinea(new SubLinea(0, sur.IdLinea, "Mayores", "", torneo.IdTorneo));
            AdmCarreras.FinalizarCarrera(Correr(adultos, "Junín", new[] { 11, 21, 12 }, new[] { 21 }, new[] { 12, 31 }));
            Correr(adultos, "Pergamino", new[] { 11 }, new int[0], new int[0]);
            Correr(pichones, "Rojas", new[] { 21, 31 }, new int[0], new int[0]);
            Correr(pichones, "Salto", new[] { 21 }, new int[0], new int[0]);
            Correr(mayores, "Azul", new int[0], new int[0], new[] { 31 });
        }

        /// <summary>
        /// Una carrera con su suelta, las marcadas de los anillos que corren y, por cada tipo, sus
        /// llegadas de la más veloz a la más lenta, puntuadas e insertadas como lo hace el cálculo.
        /// </summary>
        private Carrera Correr(SubLinea categoria, string nombre, int[] normal, int[] limitado, int[] especial)
        {
            Carrera carrera = NuevaCarrera(torneo, categoria.IdLinea, categoria.IdSubLinea, nombre);
            carrera.CantiPalomas = 10;
            carrera.CantiPuestos = 2;
            carrera.Suelta = new Suelta(0, Dia, Dia.AddHours(7), nombre, -34.58m, -60.95m, 100m, 275m, "", Dia.AddHours(19), Dia.AddDays(1).AddHours(7),
                Dia.AddDays(1).AddHours(19), Dia.AddDays(2).AddHours(7), Dia.AddDays(2).AddHours(19), Dia.AddDays(3).AddHours(7), "NORTE", "SUR", "LEVE", 0m,
                "DERECHA", 0, Dia.AddHours(-4), Dia.AddHours(-4), Dia.AddHours(21), Dia.AddHours(21), 0m);
            AdmActividad.ActualizarCarrera(carrera, torneo);
            int[] anillos = normal.Union(limitado).Union(especial).ToArray();
            Marcada[] marcadas = anillos.Select((anillo, i) => AdmMarcadas.InsertarMarcada(new Marcada(0, palomares[anillo / 10 - 1].IdPalomar,
                carrera.IdCarrera, anillo, Dia, Dia.AddHours(11).AddMinutes(i), limitado.Contains(anillo), especial.Contains(anillo)))).ToArray();
            foreach (var tipo in new[] { Tuple.Create(Resultado.TipoDeResultado.CARRERA, normal), Tuple.Create(Resultado.TipoDeResultado.LIMITADO, limitado),
                Tuple.Create(Resultado.TipoDeResultado.ESPECIAL, especial) })
            {
                AdmCalculo.CalcularPuntosInsertarResultados(new ArrayList(tipo.Item2.Select((anillo, i) => new Resultado { IdTorneo = torneo.IdTorneo,
                    IdLinea = carrera.IdLinea, IdSubLinea = carrera.IdSubLinea, IdCarrera = carrera.IdCarrera, IdSuelta = carrera.IdSuelta,
                    IdMarcada = marcadas[Array.IndexOf(anillos, anillo)].IdMarcada, TipoResultado = tipo.Item1.ToString(), DistanciaRecorrida = 100m,
                    Velocidad = 1200m - 100 * i, Tiempo = "4:00:00", Auxiliar = "" }).ToArray()), carrera, torneo);
            }
            return carrera;
        }

        /// <summary>Las filas de la grilla de la ventana, cada una con esas columnas separadas por espacios.</summary>
        private static string[] Filas(Form ventana, params string[] columnas)
        {
            RadGridView grilla = Dialogos.Control<RadGridView>(ventana, "radGridView1");
            return Enumerable.Range(0, grilla.Rows.Count).Select(i => string.Join(" ", columnas.Select(c => grilla.Rows[i].Cells[c].Value))).ToArray();
        }

        /// <summary>Hace actual la fila de la grilla cuya columna tiene ese valor.</summary>
        private static void Elegir(Form ventana, string columna, object valor)
        {
            RadGridView grilla = Dialogos.Control<RadGridView>(ventana, "radGridView1");
            Enumerable.Range(0, grilla.Rows.Count).Select(i => grilla.Rows[i]).First(f => f.Cells[columna].Value.Equals(valor)).IsCurrent = true;
        }

        private static void Pulsar(Form ventana, string boton)
        {
            Assert.Empty(Dialogos.Responder(() => Dialogos.Control<Button>(ventana, boton).PerformClick()));
        }

        /// <summary>Pulsa el botón, que abre una ventana no modal, y la devuelve.</summary>
        private static T Abrir<T>(Form ventana, string boton) where T : Form
        {
            Pulsar(ventana, boton);
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Pulsa el botón, que abre una ventana modal, y devuelve esas columnas de sus filas y el
        /// texto que muestra.
        /// </summary>
        private static string[] Modal(Form ventana, string boton, out string texto, params string[] columnas)
        {
            string[] filas = null;
            texto = Dialogos.Responder(() => Dialogos.Control<Button>(ventana, boton).PerformClick(), modal =>
            {
                filas = Filas(modal, columnas);
                modal.Close();
            }).Single();
            return filas;
        }

        private static T Mostrar<T>(T ventana) where T : Form
        {
            Assert.Empty(Dialogos.Responder(ventana.Show));
            return ventana;
        }

        /// <summary>
        /// Las siete tablas de posiciones del alcance elegido en la lista, cada una como sus filas
        /// separadas por comas: general, limitado, especial, cantidad de puestos por paloma (y por
        /// palomar), puntos por paloma (y por palomar). La lista oculta los botones de las de
        /// cantidad de puestos y del especial, que se abren con el mismo alcance.
        /// </summary>
        private static string[] Tablas(Form lista, int tipoTabla, int id)
        {
            string palomar = "Nombre del Palomar";
            Form[] tablas =
            {
                Abrir<frmTablaPosiciones>(lista, "btnTablaDePosiciones"),
                Abrir<frmTablaPosiciones>(lista, "btnLimitado"),
                Mostrar(new frmTablaPosiciones((frmTablaPosiciones.TipoTabla)tipoTabla, id, Resultado.TipoDeResultado.ESPECIAL)),
                Mostrar(new frmTablaPosicionesPorPaloma((frmTablaPosicionesPorPaloma.TipoTabla)tipoTabla, id)),
                Mostrar(new frmTablaPosicionesPorPalomaPorPalomar((frmTablaPosicionesPorPalomaPorPalomar.TipoTabla)tipoTabla, id)),
                Abrir<frmTablaPosicionesPorPuntosPaloma>(lista, "calnevikButton1"),
                Abrir<frmTablaPosicionesPorPuntosPalomaPorPalomar>(lista, "btnTablaPorPuntosPaloma"),
            };
            string[][] columnas = { new[] { palomar }, new[] { palomar }, new[] { palomar }, new[] { "NroPaloma", "CantiPuestos" },
                new[] { palomar, "NroPaloma", "CantiPuestos" }, new[] { "NroPaloma" }, new[] { palomar, "NroPaloma" } };
            return tablas.Select((tabla, i) => string.Join(", ", Filas(tabla, columnas[i]))).ToArray();
        }

        [Fact]
        public void ElResultadoDeUnaCarreraVaEnOrdenDeVelocidadYMuestraSusMarcadasYLaHistoriaDeUnaPaloma()
        {
            frmCarrerasFinalizadas finalizadas = Mostrar(new frmCarrerasFinalizadas());
            frmResultadoCarreras resultado = Abrir<frmResultadoCarreras>(finalizadas, "btnTablaDePosiciones");
            Assert.Equal(new[] { "1 Los Pinos 11", "2 El Ombú 21", "3 Los Pinos 12" }, Filas(resultado, "NroPuesto", "Nombre ", "NroPaloma"));
            Assert.Equal(new[] { "1 El Ombú 21" }, Filas(Abrir<frmResultadoCarreras>(finalizadas, "btnLimitado"), "NroPuesto", "Nombre ", "NroPaloma"));

            Assert.Equal(new[] { "Los Pinos 11 False False", "El Ombú 21 True False", "Los Pinos 12 False True", "La Loma 31 False True" },
                Modal(resultado, "radButton2", out _, "Nombre", "NroPaloma", "CorreLimitado", "CorreEspecial"));

            Elegir(resultado, "NroPaloma", 21);
            Assert.Equal(new[] { "Junín 1", "Junín 2", "Rojas 1", "Salto 1" }, Modal(resultado, "radButton1", out string texto, "Carrera", "NroPuesto"));
            Assert.Contains("\n21\nPalomar\nEl Ombú\n", texto);
        }

        [Fact]
        public void LasTablasDelCampeonatoSumanTodasSusLineas()
        {
            frmListaTorneos lista = Mostrar(new frmListaTorneos());
            Assert.Equal(new[] { "El Ombú, Los Pinos, La Loma", "El Ombú", "La Loma, Los Pinos", "21 3, 11 2, 31 1",
                "El Ombú 21 3, Los Pinos 11 2, La Loma 31 1", "21, 11, 31", "El Ombú 21, Los Pinos 11, La Loma 31" }, Tablas(lista, 0, torneo.IdTorneo));
        }

        [Fact]
        public void LasTablasDeUnaLineaSumanSusCategorias()
        {
            frmListaLineas lista = Mostrar(new frmListaLineas());
            Elegir(lista, "Nombre", "Norte");
            Assert.Equal(new[] { "El Ombú, Los Pinos, La Loma", "El Ombú", "Los Pinos, La Loma", "21 3, 11 2, 31 1",
                "El Ombú 21 3, Los Pinos 11 2, La Loma 31 1", "21, 11, 31", "El Ombú 21, Los Pinos 11, La Loma 31" }, Tablas(lista, 1, 1));
        }

        [Fact]
        public void LasTablasDeUnaCategoriaSumanSusCarrerasYElDetalleDaLosResultadosDelPalomar()
        {
            frmListaSubLineas lista = Mostrar(new frmListaSubLineas());
            Elegir(lista, "Nombre", "Adultos");
            Assert.Equal(new[] { "Los Pinos, El Ombú", "El Ombú", "Los Pinos, La Loma", "11 2, 21 1",
                "Los Pinos 11 2, El Ombú 21 1", "11, 21", "Los Pinos 11, El Ombú 21" }, Tablas(lista, 2, 1));

            frmTablaPosiciones general = Abrir<frmTablaPosiciones>(lista, "btnTablaDePosiciones");
            Assert.Equal(new[] { "Junín 1 11", "Junín 3 12", "Pergamino 1 11" }, Modal(general, "txtDetalle", out string texto, "Carrera", "NroPuesto", "NroPaloma"));
            Assert.Contains("\nLos Pinos\n", texto);
        }

        [Fact]
        public void LosResultadosPorPalomaPidenUnAnilloNumerico()
        {
            frmResultadosPorPalomaIngreso ingreso = Mostrar(new frmResultadosPorPalomaIngreso());
            TextBox anillo = Dialogos.Control<TextBox>(ingreso, "txtAnillo");
            foreach (string texto in new[] { "", "3a" })
            {
                anillo.Text = texto;
                Assert.Contains(texto == "" ? "Debe Ingresar el anillo de la paloma" : "El anillo de la paloma debe ser un número.",
                    Dialogos.Responder(() => Dialogos.Control<Button>(ingreso, "btnBuscar").PerformClick()).Single());
            }
            anillo.Text = "31";
            Assert.Equal(new[] { "Junín 2", "Rojas 2", "Azul 1" }, Modal(ingreso, "btnBuscar", out _, "Carrera", "NroPuesto"));
        }

        /// <summary>Pulsa Imprimir y devuelve el texto del PDF nuevo que queda en Resultados.</summary>
        internal static string Imprimir(Form ventana)
        {
            string[] antes = Directory.GetFiles("Resultados");
            Dialogos.Responder(() => Dialogos.Control<Button>(ventana, "btnImprimir").PerformClick());
            Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + Directory.GetFiles("Resultados").Except(antes).Single() + "\" -")
                { UseShellExecute = false, RedirectStandardOutput = true });
            return Regex.Replace(pdftotext.StandardOutput.ReadToEnd(), @"\s+", " ");
        }

        /// <summary>
        /// Cada Imprimir deja en Resultados un PDF nuevo cuyas filas empiezan como las de la grilla.
        /// Después el programa lo abre con el visor del sistema; lo que pase con eso (Mono no encuentra
        /// visor en esta máquina) no se mira aquí.
        /// </summary>
        [Fact]
        public void ImprimirEscribeElPdfConLasFilasDeLaGrilla()
        {
            if (Directory.Exists("Resultados")) Directory.Delete("Resultados", true);
            Directory.CreateDirectory("Resultados");
            Form[] ventanas =
            {
                Abrir<frmResultadoCarreras>(Mostrar(new frmCarrerasFinalizadas()), "btnTablaDePosiciones"),
                Mostrar(new frmTablaPosiciones(frmTablaPosiciones.TipoTabla.TORNEO, torneo.IdTorneo, Resultado.TipoDeResultado.NORMAL)),
                Mostrar(new frmTablaPosicionesPorPaloma(frmTablaPosicionesPorPaloma.TipoTabla.TORNEO, torneo.IdTorneo)),
                Mostrar(new frmTablaPosicionesPorPalomaPorPalomar(frmTablaPosicionesPorPalomaPorPalomar.TipoTabla.TORNEO, torneo.IdTorneo)),
                Mostrar(new frmTablaPosicionesPorPuntosPaloma(frmTablaPosicionesPorPuntosPaloma.TipoTabla.TORNEO, torneo.IdTorneo)),
                Mostrar(new frmTablaPosicionesPorPuntosPalomaPorPalomar(frmTablaPosicionesPorPuntosPalomaPorPalomar.TipoTabla.TORNEO, torneo.IdTorneo)),
            };
            foreach (Form ventana in ventanas)
            {
                string texto = Imprimir(ventana);
                Assert.Contains("Sistema de Puntajes: Tabla De Puntajes", texto);
                string[] columnas = Dialogos.Control<RadGridView>(ventana, "radGridView1").Columns.Where(c => c.IsVisible).Take(3).Select(c => c.Name).ToArray();
                string[] filas = Filas(ventana, columnas);
                Assert.NotEmpty(filas);
                Assert.All(filas, fila => Assert.Contains(fila, texto));
            }
        }
    }
}
