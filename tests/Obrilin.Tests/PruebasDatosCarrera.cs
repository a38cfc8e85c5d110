/*
 * Stores and reads the data of a championship through the administrators: clocks and marks per
 * palomar and race, the census, results scored by AdmCalculo, and the standings built from them.
 * The NuevoTorneo, NuevoPalomar and NuevaCarrera helpers, imported with using static, create the
 * rows that the census, marks and results refer to. Llegada builds results like those the
 * calculation receives, each paired with a real mark. The last test checks that the scoring tables
 * contain rows for the last places.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using Obrilin.Administradores.Actividad;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Obrilin.Exceptions;
using Xunit;
using static Obrilin.Tests.PruebasDatosEntidades;

namespace Obrilin.Tests
{
    /// <summary>
    /// Lo que se guarda y se lee al correr un campeonato: censo, relojes, marcadas, resultados con
    /// sus puntos y las tablas de posiciones.
    /// </summary>
    public class PruebasDatosCarrera : BaseDeDatos
    {
        /// <summary>
        /// A fixed day, so every stored and compared time is built from the same date.
        /// </summary>
        private static readonly DateTime Dia = new DateTime(2024, 9, 14);

        [Fact]
        public void RelojYMarcadasDeUnPalomarEnUnaCarrera()
        {
            Carrera carrera = NuevaCarrera(NuevoTorneo("Apertura", 3), 0, 0, "Junín");
            Palomar palomar = NuevoPalomar("Los Pinos", -34.9m);
            // The apertura is the last time passed, at 21:00:30 of the day. The deviation is
            // "ADELANTO" with value 12.
            AdmPalomarPorCarrera.InsertarPalomarPorCarrera(carrera.IdCarrera, palomar.IdPalomar, Dia.AddHours(-4), Dia.AddHours(-4),
                Dia.AddHours(21), Dia.AddHours(21).AddSeconds(30), "ADELANTO", 12);
            PalomarPorCarrera reloj = AdmPalomarPorCarrera.ObtenerPalomarPorCarreraPorCampos(carrera.IdCarrera, palomar.IdPalomar);
            // The returned row has id 1, and the apertura, deviation and value it stored.
            Assert.Equal(new object[] { 1, Dia.AddHours(21).AddSeconds(30), "ADELANTO", 12 },
                new object[] { reloj.IdPalomarPorCarrera, reloj.HoraApertura, reloj.Desvio, reloj.Valor });
            reloj.Valor = -5;
            AdmPalomarPorCarrera.ModificarPalomarPorCarrera(reloj);
            // The negative value is accepted and read back after the modification.
            Assert.Equal(-5, AdmPalomarPorCarrera.ObtenerPalomarPorCarreraPorCampos(carrera.IdCarrera, palomar.IdPalomar).Valor);

            Marcada primera = AdmMarcadas.InsertarMarcada(new Marcada(0, palomar.IdPalomar, carrera.IdCarrera, 1234, Dia, Dia.AddHours(11).AddSeconds(42), true, false));
            AdmMarcadas.InsertarMarcada(new Marcada(0, palomar.IdPalomar, carrera.IdCarrera, 1235, Dia, Dia.AddHours(12), false, true));
            primera.AnilloPaloma = 1236;
            AdmMarcadas.ModificarMarcada(primera);
            // The marks are flattened into one sequence. The mark with id 1 adds its time, the
            // others only ring and flags, and the expected order puts the modified first mark
            // first. Ring 1236 shows the change was saved.
            Assert.Equal(new object[] { 1236, Dia.AddHours(11).AddSeconds(42), true, false, 1235, false, true },
                AdmMarcadas.ObtenerMarcadasPorCarreraPalomar(carrera.IdCarrera, palomar.IdPalomar).Cast<Marcada>()
                    .SelectMany(m => m.IdMarcada == 1 ? new object[] { m.AnilloPaloma, m.HoraMarcada, m.CorreLimitado, m.CorreEspecial }
                        : new object[] { m.AnilloPaloma, m.CorreLimitado, m.CorreEspecial }));

            AdmMarcadas.EliminarMarcada(primera);
            // Existence is looked up by ring, so the deleted 1236 is gone while 1235 stays.
            Assert.False(AdmMarcadas.ExisteMarcadaPalomaEnCarrera(1236, carrera.IdCarrera));
            Assert.True(AdmMarcadas.ExisteMarcadaPalomaEnCarrera(1235, carrera.IdCarrera));
        }

        [Fact]
        public void ElCensoNoRepiteAnillosEnUnCampeonato()
        {
            Torneo torneo = NuevoTorneo("Apertura", 3);
            Palomar pinos = NuevoPalomar("Los Pinos", -34.9m);
            Palomar ombu = NuevoPalomar("El Ombú", -35.5m);
            // Adds rings 100 to 104, five in all, to Los Pinos.
            Assert.True(AdmActividad.InsertarPalomasCensoDesdeHasta(100, 104, torneo.IdTorneo, pinos.IdPalomar).ResultadoOK);
            // Ring 102 is already in this tournament's census under another palomar, so the insert
            // throws ObrilinFuncException. Ring 200, which is new, goes in.
            Assert.Throws<ObrilinFuncException>(() => AdmActividad.InsertarPalomaCenso(new Censo(0, 102, torneo.IdTorneo, ombu.IdPalomar)));
            AdmActividad.InsertarPalomaCenso(new Censo(0, 200, torneo.IdTorneo, ombu.IdPalomar));

            // Deletes the first census row of Los Pinos. The rings that remain, 101–104, show that
            // ring 100 came first.
            AdmCenso.EliminarCenso(AdmCenso.ObtenerCensoPorPalomar(torneo.IdTorneo, pinos.IdPalomar)[0]);
            Assert.Equal(new[] { 101, 102, 103, 104 }, AdmCenso.ObtenerCensoPorPalomar(torneo.IdTorneo, pinos.IdPalomar).Select(c => c.NroPaloma));
            Assert.Equal(new[] { 200 }, AdmCenso.ObtenerCensoPorPalomar(torneo.IdTorneo, ombu.IdPalomar).Select(c => c.NroPaloma));
        }

        /// <summary>
        /// Inserts a mark at 11:00 of the day and returns a Resultado that refers to it, with
        /// distance 100 and a fixed time. The Resultado itself is not stored:
        /// CalcularPuntosInsertarResultados stores it.
        /// </summary>
        private static Resultado Llegada(Carrera carrera, Palomar palomar, int anillo, string tipo, decimal velocidad)
        {
            Marcada marcada = AdmMarcadas.InsertarMarcada(new Marcada(0, palomar.IdPalomar, carrera.IdCarrera, anillo, Dia, Dia.AddHours(11), false, false));
            return new Resultado { IdTorneo = carrera.IdTorneo, IdLinea = 0, IdSubLinea = 0, IdCarrera = carrera.IdCarrera, IdSuelta = 0,
                IdMarcada = marcada.IdMarcada, TipoResultado = tipo, DistanciaRecorrida = 100m, Velocidad = velocidad, Tiempo = "1:40:00" };
        }

        /// <summary>
        /// Dos carreras de un campeonato con tabla de puntajes y 5 puntos extra al primer puesto,
        /// puntuadas e insertadas como lo hace el cálculo. En la primera llegan A, B, C y otra de A
        /// (sin puntos); en la segunda C, A y B. Con cualquier tabla que baje con el puesto, A suma
        /// más que C y C más que B.
        /// </summary>
        [Fact]
        public void LasTablasDePosicionesOrdenanPorPuntosDelTipoPedido()
        {
            string normal = Resultado.TipoDeResultado.Normal.ToString();
            string limitado = Resultado.TipoDeResultado.RELIMITADO.ToString();
            Torneo torneo = NuevoTorneo("Apertura", 3);
            // Gives 5 extra points to place "1" of this tournament.
            AdmBonificaciones.InsertarBonificaciones(torneo.IdTorneo, "1", Bonificaciones.TiposPuntaje.PUNTOS.ToString(), 5m);
            // Reloads the bonuses into the Torneo object, because the calculation reads them from
            // torneo.Bonificaciones.
            torneo.Bonificaciones = AdmBonificaciones.ObtenerBonificacionesPorCampo("IdTorneo", torneo.IdTorneo.ToString());
            Palomar a = NuevoPalomar("Los Pinos", -34.9m), b = NuevoPalomar("El Ombú", -35.5m), c = NuevoPalomar("La Loma", -35m);
            Carrera primera = NuevaCarrera(torneo, 0, 0, "Junín"), segunda = NuevaCarrera(torneo, 0, 0, "Pergamino");
            foreach (Carrera carrera in new[] { primera, segunda })
            {
                carrera.CantiPuestos = 3;
                carrera.Suelta = new Suelta { Distancia = 100m };
            }
            AdmCalculo.CalcularPuntosInsertarResultados(new ArrayList { Llegada(primera, a, 11, normal, 1200m), Llegada(primera, b, 21, normal, 1100m),
                Llegada(primera, c, 31, normal, 1000m), Llegada(primera, a, 12, normal, 900m) }, primera, torneo);
            AdmCalculo.CalcularPuntosInsertarResultados(new ArrayList { Llegada(segunda, c, 31, normal, 1200m), Llegada(segunda, a, 11, normal, 1100m),
                Llegada(segunda, b, 21, normal, 1000m) }, segunda, torneo);
            // A separate call stores one RELIMITADO result for El Ombú in the second race. Only
            // that palomar then appears in the limited standings.
            AdmCalculo.CalcularPuntosInsertarResultados(new ArrayList { Llegada(segunda, b, 22, limitado, 1000m) }, segunda, torneo);

            DataTable posiciones = AdmResultados.ObtenerPosicionesPorTorneo(torneo.IdTorneo, normal);
            // Los Pinos places 1st and 2nd, La Loma 3rd and 1st, and El Ombú 2nd and 3rd. Summed,
            // this ranks Los Pinos, La Loma and El Ombú.
            Assert.Equal(new[] { "1 Los Pinos", "2 La Loma", "3 El Ombú" }, posiciones.Rows.Cast<DataRow>().Select(r => r["Puesto"] + " " + r["Nombre"]));
            Assert.Equal(new[] { "El Ombú" }, AdmResultados.ObtenerPosicionesPorTorneo(torneo.IdTorneo, limitado).Rows.Cast<DataRow>().Select(r => r["Nombre"]));
            // Per pigeon, rings 11, 31 and 21 lead in the same order. Ring 12 scored nothing.
            Assert.Equal(new object[] { 11, 31, 21 }, AdmResultados.ObtenerPosicionesPorPuntosPalomaPorTorneo(torneo.IdTorneo, normal).Rows.Cast<DataRow>().Select(r => r["NroPaloma"]));
            // Each palomar scored in two places, read back as long values.
            Assert.Equal(new object[] { 2L, 2L, 2L }, AdmResultados.ObtenerPosicionesPorCantiPuestosPorPalomarPorTorneo(torneo.IdTorneo, normal).Rows.Cast<DataRow>().Select(r => r["CantiPuestos"]));

            var llegadas = AdmResultados.ObtenerResultadosPorCarreraList(primera.IdCarrera, normal);
            Assert.Equal(new[] { "1 Los Pinos 11", "2 El Ombú 21", "3 La Loma 31", "4 Los Pinos 12" }, llegadas.Select(r => r.NroPuesto + " " + r.NombrePalomar + " " + r.NroPaloma));
            // The fourth arrival is stored with type Normal_SIN_PUNTOS and 0 points, while the
            // first three earn falling, positive points.
            Assert.Equal(new object[] { normal + "_SIN_PUNTOS", 0m }, new object[] { llegadas[3].TipoResultado, llegadas[3].Puntos });
            Assert.True(llegadas[0].Puntos > llegadas[1].Puntos && llegadas[1].Puntos > llegadas[2].Puntos && llegadas[2].Puntos > 0);

            AdmResultados.EliminarResultadosPorCarrera(segunda.IdCarrera);
            Assert.False(AdmActividad.LaCarreraEstaCalculada(segunda));
            // Deleting the second race's results marks it as not calculated, and leaves the four
            // results of the first race.
            Assert.Equal(4, AdmResultados.ObtenerResultadosPorTorneo(torneo.IdTorneo).Rows.Count);
        }

        [Fact]
        public void LasTablasDePuntajesCubrenTodosLosPuestosYDistancias()
        {
            DataTable ensenada = AdmPuntaje.ObtenerPuntajeTablaPuntajeEnsenada();
            DataTable vicenteLopez = AdmPuntaje.ObtenerPuntajeTablaPuntajeVicenteLopez();
            // Ensenada has 30 rows and Vicente López 100. Asking for the last place, under the
            // column for 900 and under Columna11, still gives positive points.
            Assert.Equal(new[] { 30, 100 }, new[] { ensenada.Rows.Count, vicenteLopez.Rows.Count });
            Assert.True(AdmPuntajes.ObtenerPuntajePuesto(ensenada, AdmPuntajes.ObtenerColumna(900m), 30) > 0);
            Assert.True(AdmPuntajes.ObtenerPuntajePuesto(vicenteLopez, "Columna11", 100) > 0);
        }
    }
}
