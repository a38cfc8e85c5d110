using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Calnevik.Exceptions;
using Obrilin.Administradores.Actividad;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Telerik.WinControls.UI;
using Xunit;
using static Obrilin.Tests.PruebasDatosEntidades;

namespace Obrilin.Tests
{
    /// <summary>
    /// El cálculo de una carrera: su suelta, el reloj y las marcadas de cada palomar, y los
    /// resultados con sus velocidades, puestos y puntos.
    /// </summary>
    public class PruebasCalculo : BaseDeDatos
    {
        private static readonly DateTime Dia = new DateTime(2024, 9, 14);
        private static readonly string Normal = Resultado.TipoDeResultado.Normal.ToString();

        // Km de un grado de latitud sobre un meridiano (radio de 6371 Km). Los palomares de
        // NuevoPalomar y las sueltas de estas pruebas están sobre el mismo meridiano.
        private const decimal Grado = 111.19492664m;

        private static Torneo Campeonato(Torneo.TipoCalculo calculo, int sistema, int ajuste)
        {
            return AdmTorneos.InsertarTorneo(new Torneo(0, "", calculo.ToString(), sistema, "Apertura", 2024, 2, Dia.AddMonths(-6), Dia.AddMonths(3), ajuste, 0));
        }

        private static void CiudadDeReferencia()
        {
            foreach (string[] p in new[] { new[] { "CiudadReferencia", "Junín", "", "" }, new[] { "CiudadLatitud", "-34", "30", "0" }, new[] { "CiudadLongitud", "-57", "57", "0" } })
                AdmParametro.InsertarParametro(new Parametro(0, "Configuraciones", p[0], "", "", "", "", "", p[1], p[2], p[3], ""));
        }

        /// <summary>
        /// Carrera con su suelta guardada: largada el día a las 7 en -33.5 de latitud, 180° y
        /// distancia dada desde el centro; relojes cerrados la víspera a las 20 y abiertos a las 20.
        /// </summary>
        private static Carrera CarreraConSuelta(Torneo torneo, decimal distancia, int puestos)
        {
            Carrera carrera = NuevaCarrera(torneo, 0, 0, "Junín");
            carrera.CantiPalomas = 100;
            carrera.CantiPuestos = puestos;
            carrera.Suelta = new Suelta { Lugar = "Junín", FechaLargada = Dia, HoraLargada = Dia.AddHours(7), Latitud = -33.5m, Longitud = -57.95m, Distancia = distancia, Angulo = 180 };
            carrera.Suelta.Viento.DireccionDesviacion = "DERECHA";
            carrera.Suelta.RelojBase = new PalomarPorCarrera(0, 0, 0, Dia.AddDays(-1), Dia.AddHours(-4), Dia, Dia.AddHours(20), "", 0);
            return AdmActividad.ActualizarCarrera(carrera, torneo);
        }

        /// <summary>Una marcada, y el reloj del palomar (sin desvío) si no lo tiene.</summary>
        private static void Llegada(Carrera carrera, Palomar palomar, int anillo, DateTime hora, bool limitado = false, bool especial = false)
        {
            if (AdmPalomarPorCarrera.ObtenerPalomarPorCarreraPorCampos(carrera.IdCarrera, palomar.IdPalomar) == null)
                AdmPalomarPorCarrera.InsertarPalomarPorCarrera(carrera.IdCarrera, palomar.IdPalomar, Dia.AddDays(-1), Dia.AddHours(-4), Dia, Dia.AddHours(20), "ADELANTO", 0);
            AdmMarcadas.InsertarMarcada(new Marcada(0, palomar.IdPalomar, carrera.IdCarrera, anillo, hora.Date, hora, limitado, especial));
        }

        /// <summary>Calcula como la ventana de la suelta, con el reloj de cada palomar.</summary>
        private static List<Resultado> Calcular(Carrera carrera, Torneo torneo, string tipo, params Palomar[] palomares)
        {
            foreach (Palomar palomar in palomares)
                palomar.Reloj = AdmPalomarPorCarrera.ObtenerPalomarPorCarreraPorCampos(carrera.IdCarrera, palomar.IdPalomar);
            AdmCalculo.CalcularCarrera(carrera, torneo, new ArrayList(palomares));
            return AdmResultados.ObtenerResultadosPorCarreraList(carrera.IdCarrera, tipo);
        }

        /// <summary>Calcular Carrera, la carrera, Iniciar Cálculo y "Si" a lo que pregunte.</summary>
        private static frmCargarSuelta AbrirSuelta()
        {
            frmCalcularCarrera calcular = new frmCalcularCarrera();
            calcular.Show();
            Dialogos.Responder(() => Dialogos.Control<Button>(calcular, "btnTablaDePosiciones").PerformClick(), Dialogos.Pulsar("Si"));
            return Application.OpenForms.OfType<frmCargarSuelta>().Last();
        }

        private static void Poner(Form ventana, string nombre, DateTime valor)
        {
            Dialogos.Control<DateTimePicker>(ventana, nombre).Value = valor;
        }

        private static void Poner(Form ventana, string nombre, decimal valor)
        {
            Dialogos.Control<NumericUpDown>(ventana, nombre).Value = valor;
        }

        private static void Participan(Form suelta, params int[] filas)
        {
            foreach (int fila in filas) Dialogos.Controles<DataGridView>(suelta).Single()[0, fila].Value = true;
        }

        private static List<string> Calcular(Form suelta)
        {
            return Dialogos.Responder(() => Dialogos.Control<Button>(suelta, "btnCalcular").PerformClick());
        }

        private static decimal Velocidad(decimal grados, decimal segundos)
        {
            return Math.Round(grados * Grado * 3600 / segundos, 2);
        }

        [Fact]
        public void LaCarreraSeCalculaDesdeSuSueltaConElRelojYLasMarcadasDeCadaPalomar()
        {
            CiudadDeReferencia(); // la pide frmResultadoCarreras en las carreras por coordenadas
            Torneo torneo = Campeonato(Torneo.TipoCalculo.COORDENADAS, 1, 0);
            Palomar ombu = NuevoPalomar("El Ombú", -35m), loma = NuevoPalomar("La Loma", -34m), pinos = NuevoPalomar("Los Pinos", -34.5m);
            Carrera carrera = NuevaCarrera(torneo, 0, 0, "Junín");
            Llegada(carrera, ombu, 21, Dia.AddHours(9));
            Llegada(carrera, loma, 31, Dia.AddHours(7).AddMinutes(50));

            frmCargarSuelta suelta = AbrirSuelta();
            Dialogos.Control<TextBox>(suelta, "txtLugar").Text = "Junín";
            Poner(suelta, "txtFechaLargada", Dia);
            Poner(suelta, "txtHoraLargada", Dia.AddHours(7));
            Poner(suelta, "txtLatitud", -33.5m);
            Poner(suelta, "txtLongitud", -57.95m);
            Poner(suelta, "txtDistancia", 150);
            Poner(suelta, "txtCantiPalomas", 30);
            Poner(suelta, "txtCantiPuestos", 3);
            Poner(suelta, "txtFechaCierre", Dia.AddDays(-1));
            Poner(suelta, "txtHoraCierre", Dia.AddHours(-4));
            Poner(suelta, "txtFechaApertura", Dia);
            Poner(suelta, "txtHoraApertura", Dia.AddHours(20));

            // Los Pinos (los palomares van por nombre): su reloj, que empieza con el cierre y la
            // apertura de la suelta y atrasó 60 s; su marcada; y el reloj otra vez, para modificarlo.
            Dialogos.Control<RadGridView>(suelta, "radGridView1").Rows[2].IsCurrent = true;
            List<string> desvios = new List<string>();
            Action<Form> responder = null;
            responder = ventana => Dialogos.Despues(ventana, () =>
            {
                // Mono muestra las marcadas antes de que su Load abra el reloj: se espera al reloj.
                if (ventana is frmMarcadasPorPalomar && Application.OpenForms.OfType<frmCargarReloj>().Any())
                    responder(ventana);
                else if (ventana is frmCargarReloj)
                {
                    ComboBox desvio = Dialogos.Control<ComboBox>(ventana, "cmbIntensidad");
                    desvios.Add(desvio.Text);
                    if (desvios.Count == 1)
                    {
                        desvio.SelectedIndex = 1;
                        Poner(ventana, "txtValor", 60);
                    }
                    Dialogos.Control<Button>(ventana, "btnContinuar").PerformClick();
                }
                else if (ventana is frmMarcadasPorPalomar)
                {
                    Marcada marcada = (Marcada)Dialogos.Control<RadGridView>(ventana, "radGridView1").CurrentRow.DataBoundItem;
                    marcada.AnilloPaloma = 11;
                    marcada.HoraMarcada = Dia.AddHours(8.5);
                    Dialogos.Control<Button>(ventana, "btnGuardarC").PerformClick();
                    Dialogos.Control<Button>(ventana, "btnModificarReloj").PerformClick();
                    ventana.Close();
                }
                else
                    ventana.Close();
            });
            Dialogos.Responder(() => Dialogos.Control<Button>(suelta, "btnMarcadas").PerformClick(), responder);
            PalomarPorCarrera reloj = AdmPalomarPorCarrera.ObtenerPalomarPorCarreraPorCampos(carrera.IdCarrera, pinos.IdPalomar);
            Assert.Equal(new object[] { "ADELANTO", "ATRASO", "ATRASO", 60, 20 }, new object[] { desvios[0], desvios[1], reloj.Desvio, reloj.Valor, reloj.HoraCierre.Hour });

            Participan(suelta, 0, 1, 2);
            Assert.Contains("La carrera se calculó correctamente", Calcular(suelta).Single());

            // El Ombú vuela 1.5° en 2 h; Los Pinos 1° en 1:30, menos el atraso de su reloj por las
            // 12:30 h de marcha hasta la marcada; La Loma 0.5° en 50 minutos.
            object[] esperado = { "El Ombú 21", Velocidad(1.5m, 7200), "Los Pinos 11", Velocidad(1, 5400 - 60m * 45000 / 86400), "La Loma 31", Velocidad(0.5m, 3000) };
            Func<object[]> resultados = () => AdmResultados.ObtenerResultadosPorCarreraList(carrera.IdCarrera, Normal)
                .SelectMany(r => new object[] { r.NombrePalomar + " " + r.NroPaloma, Math.Round(r.Velocidad, 2) }).ToArray();
            Assert.Equal(esperado, resultados());
            Assert.Equal(carrera.IdCarrera, AdmCarreras.ObtenerCarrerasFinalizadas().Rows[0]["idCarrera"]);
            Assert.Equal("El Ombú", AdmResultados.ObtenerPosicionesPorTorneo(torneo.IdTorneo, Normal).Rows[0]["Nombre"]);

            // Calcularla otra vez, con la suelta que se guardó, reemplaza los resultados.
            suelta = AbrirSuelta();
            Participan(suelta, 0, 1, 2);
            Calcular(suelta);
            Assert.Equal(esperado, resultados());

            frmResultadoCarreras ventanaResultados = new frmResultadoCarreras(carrera.IdCarrera, Resultado.TipoDeResultado.Normal);
            Assert.Empty(Dialogos.Responder(() => ventanaResultados.Show()));
            Assert.Equal(3, Dialogos.Control<RadGridView>(ventanaResultados, "radGridView1").Rows.Count);
            ventanaResultados.Close();
        }

        [Fact]
        public void EliminarCarreraBorraLaCarreraSoloConSi()
        {
            Torneo torneo = Campeonato(Torneo.TipoCalculo.ROSAVIENTOS, 9, 0);
            Palomar norte = AdmPalomares.InsertarPalomar(new Palomar(0, "Norte", "", 0, 0, 180, 5000, Dia, DateTime.MaxValue.Date, ""));
            Carrera carrera = CarreraConSuelta(torneo, 300, 3);
            Llegada(carrera, norte, 1, Dia.AddHours(10));
            frmCalcularCarrera calcular = new frmCalcularCarrera();
            calcular.Show();
            Button eliminar = Dialogos.Control<Button>(calcular, "calnevikButton1");

            // Cerrar la pregunta sin contestarla deja la carrera, también una vez calculada.
            Dialogos.Responder(() => eliminar.PerformClick());
            Calcular(carrera, torneo, Normal, norte);
            Dialogos.Responder(() => eliminar.PerformClick());
            Assert.True(AdmActividad.LaCarreraEstaCalculada(carrera));
            Dialogos.Responder(() => eliminar.PerformClick(), Dialogos.Pulsar("Si"));
            Assert.Equal(0, Dialogos.Control<RadGridView>(calcular, "radGridView1").Rows.Count);
            calcular.Close();
        }

        [Fact]
        public void SinSueltaCompletaCiudadDeReferenciaPalomaresYMarcadasLaCarreraNoSeCalcula()
        {
            Torneo torneo = Campeonato(Torneo.TipoCalculo.COORDENADAS, 9, (int)Torneo.TipoAjuste.VUELO_MINIMO);
            NuevoPalomar("Los Pinos", -34.5m);
            Carrera carrera = NuevaCarrera(torneo, 0, 0, "Junín");
            frmCargarSuelta suelta = AbrirSuelta();

            Assert.Contains("La velocidad mínima es insuficiente", Calcular(suelta).Single());
            Poner(suelta, "txtVueloMinimo", 1000);
            Assert.Contains("Debe ingresar la cantidad de Palomas que compitieron", Calcular(suelta).Single());
            Dialogos.Control<TextBox>(suelta, "txtLugar").Text = "Junín";
            Poner(suelta, "txtLatitud", -33.5m);
            Poner(suelta, "txtLongitud", -57.95m);
            Poner(suelta, "txtCantiPalomas", 30);
            Poner(suelta, "txtCantiPuestos", 3);
            Assert.Contains("debe ingresar la ciudad de referencia", Calcular(suelta).Single());
            CiudadDeReferencia();
            Assert.Contains("Debe seleccionar al menos un palomar para realizar el cálculo", Calcular(suelta).Single());
            Participan(suelta, 0);
            Assert.Contains("El Palomar Los Pinos no tiene marcadas", Calcular(suelta).Single());
            Assert.False(AdmActividad.LaCarreraEstaCalculada(carrera));
            suelta.Close();
        }

        [Fact]
        public void EnRosaDeLosVientosLaSueltaGuardaElAnguloYElAjusteDeLaTablaDeVientos()
        {
            Viento viento = AdmVientos.BuscarViento("SUR", "NORTE", "LEVE");
            viento.Ajuste = 15;
            viento.DireccionDesviacion = "IZQUIERDA";
            AdmVientos.ModificarViento(viento);
            NuevoPalomar("Los Pinos", -34.5m);
            Carrera carrera = NuevaCarrera(Campeonato(Torneo.TipoCalculo.ROSAVIENTOS, 9, 0), 0, 0, "Junín");

            frmCargarSuelta suelta = AbrirSuelta();
            Dialogos.Control<TextBox>(suelta, "txtLugar").Text = "Junín";
            Poner(suelta, "txtDistancia", 300);
            Poner(suelta, "txtAngulo", 180);
            Poner(suelta, "txtCantiPalomas", 30);
            Poner(suelta, "txtCantiPuestos", 3);
            Dialogos.Control<ComboBox>(suelta, "cmbVientoDesde").SelectedValue = "SUR";
            Dialogos.Control<ComboBox>(suelta, "cmbIntensidad").SelectedValue = "LEVE";
            Assert.Contains("La suelta se guardó correctamente", Dialogos.Responder(() => Dialogos.Control<Button>(suelta, "btnGuardar").PerformClick()).Single());
            suelta.Close();

            Suelta guardada = AdmCarreras.ObtenerCarreraPorId(carrera.IdCarrera).Suelta;
            Assert.Equal(new object[] { 300m, 180m, "SUR", "NORTE", "LEVE", 15m, "IZQUIERDA" }, new object[] { guardada.Distancia, guardada.Angulo,
                guardada.Viento.VientoDesde, guardada.Viento.CarreraDesde, guardada.Viento.Intensidad, guardada.Viento.Ajuste, guardada.Viento.DireccionDesviacion });
        }

        [Fact]
        public void ElTiempoDeVueloCorrigeElDesvioDelRelojYCuentaSoloLasHorasDeSol()
        {
            // Sol por defecto: puesta a las 20 y salida a las 5.
            Carrera carrera = new Carrera { Suelta = new Suelta { FechaLargada = Dia, HoraLargada = Dia.AddHours(7) } };
            Palomar palomar = new Palomar { Reloj = new PalomarPorCarrera(0, 0, 0, Dia.AddDays(-1), Dia.AddHours(-4), Dia, Dia.AddHours(20), "ADELANTO", 864) };
            Func<DateTime, double> vuelo = llegada => AdmCalculo.ObtenerTiempoVueloReloj(carrera, new Marcada(0, 1, 1, 7, llegada.Date, llegada, false, false), palomar, new Resultado());

            // 3 h de vuelo; el reloj marchó 24 h y se desvió 864 s, de los que 504 corresponden a las
            // 14 h de marcha hasta la marcada.
            Assert.Equal(10800 + 504, vuelo(Dia.AddHours(10)), 6);
            palomar.Reloj.Desvio = "ATRASO";
            Assert.Equal(10800 - 504, vuelo(Dia.AddHours(10)), 6);

            // Al día siguiente cuentan de la largada a la puesta y de la salida a la marcada; a los
            // cinco días, cada día entero cuenta de 5 a 20.
            palomar.Reloj.Valor = 0;
            Assert.Equal((13 + 3) * 3600, vuelo(Dia.AddDays(1).AddHours(8)));
            Assert.Equal((13 + 15 + 15 + 15 + 15 + 3) * 3600, vuelo(Dia.AddDays(5).AddHours(8)));
            Assert.Contains("La marcada de la paloma: 7 no puede ser anterior a la fecha de largada.",
                ((CalnevikException)Record.Exception(() => vuelo(Dia.AddDays(-1).AddHours(8)))).MensajePublico);
        }

        [Fact]
        public void EnRosaDeLosVientosLimitadoYEspecialSeOrdenanYPuntuanAparte()
        {
            Torneo torneo = Campeonato(Torneo.TipoCalculo.ROSAVIENTOS, 9, 0);
            // A 5 Km del centro, en el ángulo de la carrera y en el opuesto.
            Palomar norte = AdmPalomares.InsertarPalomar(new Palomar(0, "Norte", "", 0, 0, 180, 5000, Dia, DateTime.MaxValue.Date, ""));
            Palomar sur = AdmPalomares.InsertarPalomar(new Palomar(0, "Sur", "", 0, 0, 0, 5000, Dia, DateTime.MaxValue.Date, ""));
            Carrera carrera = CarreraConSuelta(torneo, 300, 3);
            Llegada(carrera, norte, 1, Dia.AddHours(10), limitado: true);
            Llegada(carrera, norte, 2, Dia.AddHours(11), especial: true);
            Llegada(carrera, sur, 3, Dia.AddHours(10.5), true, true);

            // La suelta, a 300 Km del centro, queda a 285 del radio de 15 Km; de ahí hay 10 Km al
            // palomar de su lado y 20 al del opuesto. Tradicional a 300 Km: 300 puntos y 3 menos por puesto.
            Func<string, string[]> resultados = tipo => AdmResultados.ObtenerResultadosPorCarreraList(carrera.IdCarrera, tipo)
                .Select(r => r.NroPuesto + " " + r.NroPaloma + " " + Math.Round(r.DistanciaRecorrida) + " " + r.Puntos).ToArray();
            Calcular(carrera, torneo, Normal, norte, sur);
            Assert.Equal(new[] { "1 1 295 300", "2 3 305 297", "3 2 295 294" }, resultados(Normal));
            Assert.Equal(new[] { "1 1 295 300", "2 3 305 297" }, resultados(Resultado.TipoDeResultado.RELIMITADO.ToString()));
            Assert.Equal(new[] { "1 3 305 300", "2 2 295 297" }, resultados(Resultado.TipoDeResultado.ESPECIAL.ToString()));
        }

        [Fact]
        public void CadaSistemaDePuntajePuntuaLosPuestosConSuFormula()
        {
            Torneo torneo = Campeonato(Torneo.TipoCalculo.COORDENADAS, 1, 0);
            Palomar ombu = NuevoPalomar("El Ombú", -35m), pinos = NuevoPalomar("Los Pinos", -34.5m), loma = NuevoPalomar("La Loma", -34m);
            Carrera carrera = CarreraConSuelta(torneo, 450, 3);
            foreach (Palomar palomar in new[] { ombu, pinos, loma })
                Llegada(carrera, palomar, palomar.IdPalomar, Dia.AddHours(7).AddMinutes(110));

            // 450 Km, 100 palomas, 3 puestos; todos vuelan 1:50, así que los otros van a 2/3 y 1/3
            // de la velocidad del primero. Las tablas dan la columna de 401 a 450 Km.
            Func<DataTable, string, string> tabla = (puntajes, columna) => string.Join(" ", new[] { 1, 2, 3 }.Select(p => Convert.ToInt32(puntajes.Select("Puesto = " + p)[0][columna])));
            string[] esperados =
            {
                "1: 24 16 8",       // (5 por distancia + 3 por horas de vuelo) por puesto desde el último
                "2: 450 300 150",   // la distancia por la velocidad relativa al primero
                "3: " + tabla(AdmPuntaje.ObtenerPuntajeTablaPuntajeEnsenada(), "Columna7"),
                "4: 15 10 5",       // 5 por puesto desde el último
                "5: " + tabla(AdmPuntaje.ObtenerPuntajeTablaPuntajeVicenteLopez(), "Columna5"),
                "6: " + tabla(AdmPuntaje.ObtenerPuntajeTablaPuntajeVicenteLopez(), "Columna5"),
                "7: 450 446 442",   // los Km, 4 menos por puesto
                "8: 550 545 540",   // Km y palomas, 5 menos por puesto
                "9: 450 445 440",   // los Km, 5 menos por puesto
                "10: 660 642 624",  // 110 minutos de vuelo, Km y palomas, 18 menos por puesto
            };
            foreach (string esperado in esperados)
            {
                torneo.SistemaDePuntaje = Convert.ToInt32(esperado.Split(':')[0]);
                Assert.Equal(esperado, torneo.SistemaDePuntaje + ": " + string.Join(" ", Calcular(carrera, torneo, Normal, ombu, pinos, loma).Select(r => r.Puntos)));
            }
        }

        [Fact]
        public void LasBonificacionesVanPorPuestoYEnCarrerasAnormalesPorDiaDeLlegada()
        {
            Torneo torneo = Campeonato(Torneo.TipoCalculo.COORDENADAS, 9, 0);
            AdmBonificaciones.InsertarBonificaciones(torneo.IdTorneo, "1", "PUNTOS", 5);
            AdmBonificaciones.InsertarBonificaciones(torneo.IdTorneo, "2", "PORCENTAJE", 40);
            AdmBonificaciones.InsertarBonificaciones(torneo.IdTorneo, "-1", "PUNTOS", 3);       // en el día
            AdmBonificaciones.InsertarBonificaciones(torneo.IdTorneo, "0", "ULTIMO_PUESTO", 1); // otro día
            Palomar ombu = NuevoPalomar("El Ombú", -35m), pinos = NuevoPalomar("Los Pinos", -34.5m), loma = NuevoPalomar("La Loma", -34m);
            Carrera carrera = CarreraConSuelta(torneo, 450, 3);
            Llegada(carrera, ombu, 21, Dia.AddHours(8.5));
            Llegada(carrera, pinos, 11, Dia.AddHours(8.5));
            Llegada(carrera, loma, 31, Dia.AddDays(1).AddHours(6));

            // Tradicional a 450 Km: 450, 445 y 440, y 445 el último puesto. Un puesto con puntos llegó
            // al otro día, así que la carrera es anormal: suman también las de día de llegada.
            Assert.Equal(new decimal?[] { 450 + 5 + 3, 445 * 40 / 100 + 3, 440 + 445 }, Calcular(carrera, torneo, Normal, ombu, pinos, loma).Select(r => r.Puntos));
            // Con más puestos en el día que el máximo de carrera anormal, la carrera es normal.
            carrera.Suelta.MaximoCarreraAnormal = 1;
            Assert.Equal(new decimal?[] { 450 + 5, 445 * 40 / 100, 440 }, Calcular(carrera, torneo, Normal, ombu, pinos, loma).Select(r => r.Puntos));
        }
    }
}
