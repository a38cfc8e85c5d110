/*
 * Runs the entity administrators against a fresh database, the same way the forms call them. Three
 * helpers fill in fixed field values and pass id 0, then return what the insert gives back. The
 * tests use those returned objects for their ids. Each test creates its own rows, so the ids 1 and
 * 2 it asserts follow the order of its inserts. The tests chain inserts, reads, edits and state
 * changes, then check typed lists, DataTable rows or a raw count query.
 */
using System;
using System.Linq;
using Obrilin.Administradores.Actividad;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Obrilin.Exceptions;
using Xunit;

namespace Obrilin.Tests
{
    /// <summary>
    /// Palomares, campeonatos, líneas, categorías, carreras y sueltas a través de sus
    /// administradores, como los llaman los formularios, sobre una base nueva.
    /// </summary>
    public class PruebasDatosEntidades : BaseDeDatos
    {
        /// <summary>
        /// Only the name and latitude vary; FechaBaja is DateTime.MaxValue.Date, which the first
        /// test expects to read back unchanged for an active palomar.
        /// </summary>
        internal static Palomar NuevoPalomar(string nombre, decimal latitud)
        {
            return AdmPalomares.InsertarPalomar(new Palomar(0, nombre, "Calle 1", latitud, -57.95m, 12.5m, 1500.25m,
                new DateTime(2024, 3, 1), DateTime.MaxValue.Date, "obs"));
        }

        /// <summary>
        /// Every torneo here is of type COORDENADAS, year 2024, running March to December; only the
        /// name and scoring system vary.
        /// </summary>
        internal static Torneo NuevoTorneo(string nombre, int sistemaDePuntaje)
        {
            return AdmTorneos.InsertarTorneo(new Torneo(0, "", Torneo.TipoCalculo.COORDENADAS.ToString(), sistemaDePuntaje,
                nombre, 2024, 1, new DateTime(2024, 3, 1), new DateTime(2024, 12, 1), 0, 1));
        }

        /// <summary>
        /// The line and category ids may be 0, as the suelta test passes; the carrera starts in
        /// PENDIENTE with no suelta.
        /// </summary>
        internal static Carrera NuevaCarrera(Torneo torneo, int idLinea, int idSubLinea, string nombre)
        {
            return AdmCarreras.InsertarCarrera(new Carrera(0, idLinea, idSubLinea, torneo.IdTorneo, 0, nombre, "desc", 0, "obs",
                (int)Carrera.CarreraEstados.PENDIENTE, 0, 0, 0, null));
        }

        [Fact]
        public void PalomaresSeDanDeAltaModificanDanDeBajaYReactivan()
        {
            Palomar pinos = NuevoPalomar("Los Pinos", -34.91234567m);
            Palomar ombu = NuevoPalomar("El Ombú", -35.5m);
            // Ids come out 1 and 2 in insertion order, so ObtenerPalomarPorId(1) below reads Los
            // Pinos.
            Assert.Equal(new[] { 1, 2 }, new[] { pinos.IdPalomar, ombu.IdPalomar });

            Palomar leido = AdmPalomares.ObtenerPalomarPorId(1);
            // The eight-decimal latitude and the 1500.25 distance must survive the round trip
            // exactly.
            Assert.Equal(new object[] { "Los Pinos", -34.91234567m, 1500.25m, new DateTime(2024, 3, 1), DateTime.MaxValue.Date },
                new object[] { leido.Nombre, leido.Latitud, leido.Distancia, leido.FechaAlta, leido.FechaBaja });
            leido.Nombre = "Los Pinos II";
            AdmPalomares.ModificarPalomar(leido);
            // El Ombú (id 2) is expected before Los Pinos II (id 1), so the active list is not in
            // id order.
            Assert.Equal(new[] { "El Ombú", "Los Pinos II" }, AdmPalomares.ObtenerPalomaresActivos().Select(p => p.Nombre));

            // Eliminar is a soft removal: the palomar leaves the active list but shows up among
            // those dados de baja.
            AdmPalomares.EliminarPalomar(leido);
            Assert.Equal(new[] { 2 }, AdmPalomares.ObtenerPalomaresActivos().Select(p => p.IdPalomar));
            Assert.Equal(1, ((Palomar)AdmPalomares.ObtenerPalomaresDadosDeBaja()[0]).IdPalomar);

            AdmPalomares.ActivarPalomar(leido);
            // Drop removes El Ombú entirely, so after reactivating Los Pinos nothing is dado de
            // baja, and that listing throws ObrilinFuncException instead of returning empty.
            AdmPalomares.DropPalomar(ombu);
            Assert.Equal(new[] { 1 }, AdmPalomares.ObtenerPalomaresActivos().Select(p => p.IdPalomar));
            Assert.Throws<ObrilinFuncException>(() => AdmPalomares.ObtenerPalomaresDadosDeBaja());
        }

        [Fact]
        public void CampeonatosVigentesHastaFinalizarseOSuspenderse()
        {
            Torneo apertura = NuevoTorneo("Apertura", 3);
            NuevoTorneo("Clausura", 5);
            Torneo leido = AdmTorneos.ObtenerTorneoPorId(2);
            Assert.Equal(new object[] { "Clausura", "ACTIVO", "COORDENADAS", 5, 2024, new DateTime(2024, 12, 1), 1 },
                new object[] { leido.Nombre, leido.IdEstado, leido.IdTipoCalculo, leido.SistemaDePuntaje, leido.Ano, leido.FechaFin, leido.IdTipoCenso });
            leido.Nombre = "Clausura 2024";
            AdmTorneos.ModificarTorneo(leido);

            // Finalizar sets CONCLUIDO and Suspender sets SUSPENDIDO; both take the torneo out of
            // the active list, while ObtenerTorneosTodos still returns both.
            AdmTorneos.FinalizarTorneo(apertura);
            Assert.Equal(new[] { "Clausura 2024" }, AdmTorneos.ObtenerTorneosActivos().Cast<Torneo>().Select(t => t.Nombre));
            AdmTorneos.SuspenderTorneo(leido);
            Assert.Empty(AdmTorneos.ObtenerTorneosActivos());
            Assert.Equal(new[] { "CONCLUIDO", "SUSPENDIDO" }, AdmTorneos.ObtenerTorneosTodos().Cast<Torneo>().Select(t => t.IdEstado));
        }

        [Fact]
        public void LineasYCategoriasSeListanYElCampeonatoSeBorraConTodoLoSuyo()
        {
            Torneo torneo = NuevoTorneo("Apertura", 3);
            Linea linea = AdmLineas.InsertarLinea(new Linea(0, torneo.IdTorneo, "PICHONES", "desc"));
            SubLinea categoria = AdmSubLineas.InsertarSubLinea(new SubLinea(0, linea.IdLinea, "Fondo", "desc", torneo.IdTorneo));
            Carrera carrera = NuevaCarrera(torneo, linea.IdLinea, categoria.IdSubLinea, "Junín");
            // This marcada hangs off the carrera so the later cascade check also covers Marcadas.
            AdmMarcadas.InsertarMarcada(new Marcada(0, 1, carrera.IdCarrera, 11, DateTime.Today, DateTime.Now, false, false));

            linea.Descripcion = "Pichones 2024";
            AdmLineas.ModificarLinea(linea);
            Assert.Equal("Pichones 2024", ((Linea)AdmLineas.ObtenerLineasPorIdTorneo(torneo.IdTorneo)[0]).Descripcion);
            Assert.Equal(torneo.IdTorneo, AdmSubLineas.ObtenerSubLineasPorId(categoria.IdSubLinea).IdTorneo);
            // Listing rows hold id, line name, torneo year and torneo name; the sublinea listing
            // adds the parent line name before the torneo.
            Assert.Equal(new object[] { 1, "PICHONES", 2024, "Apertura" }, AdmLineas.ObtenerListadoLineas().Rows[0].ItemArray);
            Assert.Equal(new object[] { 1, "Fondo", 2024, "PICHONES", "Apertura" }, AdmSubLineas.ObtenerListadoSubLineas().Rows[0].ItemArray);
            Assert.Equal(new[] { "Junín" }, AdmCarreras.ObtenerCarrerasPorSubLineas(categoria.IdSubLinea).Cast<Carrera>().Select(c => c.Nombre));

            // La carrera 2 es del campeonato 1: trae su campeonato, su línea y su categoría.
            CarreraTorneo segunda = AdmCarreraTorneo.ObtenerCarreraTorneoPorIdCarrera(NuevaCarrera(torneo, linea.IdLinea, categoria.IdSubLinea, "Pergamino").IdCarrera);
            Assert.Equal(new[] { "Apertura", "PICHONES", "Fondo" }, new[] { segunda.Torneo.Nombre, segunda.Linea.Nombre, segunda.SubLinea.Nombre });

            // Removing the torneo through AdmActividad must also remove its lines, categories,
            // carreras and marcadas; the five counts summed must be 0, read as a long.
            AdmActividad.EliminarTorneo(torneo);
            Assert.Equal(0L, Consultar("SELECT (SELECT COUNT(*) FROM Torneos) + (SELECT COUNT(*) FROM Lineas) + (SELECT COUNT(*) FROM SubLineas) + (SELECT COUNT(*) FROM Carreras) + (SELECT COUNT(*) FROM Marcadas)"));
        }

        [Fact]
        public void LaSueltaSeGuardaConSuCarreraYSeListanLasCarrerasACalcularYFinalizadas()
        {
            Torneo torneo = NuevoTorneo("Apertura", 3);
            Torneo anterior = NuevoTorneo("Anterior", 3);
            Carrera carrera = NuevaCarrera(torneo, 0, 0, "Junín");
            NuevaCarrera(anterior, 0, 0, "Vieja");
            // Once Anterior is finalized its carrera Vieja drops out, leaving only Junín to
            // calculate; its last two columns are DBNull because no suelta has been saved yet.
            AdmTorneos.FinalizarTorneo(anterior);
            Assert.Equal(new object[] { 1, "Junín", "Apertura", DBNull.Value, DBNull.Value },
                AdmCarreras.ObtenerCarrerasCalcular().Rows.Cast<System.Data.DataRow>().Single().ItemArray);

            DateTime dia = new DateTime(2024, 9, 14);
            carrera.CantiPalomas = 40;
            carrera.CantiPuestos = 10;
            // Largada at 7:30:15 on the 14th; the Viento fields take NORTE, SUR, LEVE and DERECHA
            // in that order, and the two 21:00 values feed the reloj base.
            carrera.Suelta = new Suelta(0, dia, dia.AddHours(7.5).AddSeconds(15), "Junín", -34.58m, -60.95m, 250.5m, 275.25m, "obs",
                dia.AddHours(19), dia.AddDays(1).AddHours(7), dia.AddDays(1).AddHours(19), dia.AddDays(2).AddHours(7), dia.AddDays(2).AddHours(19),
                dia.AddDays(3).AddHours(7), "NORTE", "SUR", "LEVE", 0m, "DERECHA", 0, dia.AddHours(-4), dia.AddHours(-4), dia.AddHours(21), dia.AddHours(21), 0m);
            AdmActividad.ActualizarCarrera(carrera, torneo);
            carrera.Suelta.Lugar = "Pergamino";
            // Saving again after changing Lugar must update the same suelta: the carrera still
            // points to suelta 1, and that row reads Pergamino.
            AdmActividad.ActualizarCarrera(carrera, torneo);

            Carrera leida = AdmCarreras.ObtenerCarreraPorId(carrera.IdCarrera);
            Assert.Equal(new[] { 1, 40, 10 }, new[] { leida.IdSuelta, leida.CantiPalomas, leida.CantiPuestos });
            Suelta suelta = AdmSueltas.ObtenerSueltaPorId(1);
            // Salida4toDia is the 7:00 on day three (the 17th), the last date passed before the
            // wind fields.
            Assert.Equal(new object[] { "Pergamino", dia.AddHours(7.5).AddSeconds(15), 250.5m, "SUR", "DERECHA", dia.AddHours(21), dia.AddDays(3).AddHours(7) },
                new object[] { suelta.Lugar, suelta.HoraLargada, suelta.Distancia, suelta.Viento.CarreraDesde, suelta.Viento.DireccionDesviacion,
                    suelta.RelojBase.HoraApertura, suelta.Salida4toDia });

            // Finalizing moves the carrera into the finalized listing, which is read here by its
            // idCarrera column.
            AdmCarreras.FinalizarCarrera(leida);
            Assert.Equal(1, AdmCarreras.ObtenerCarrerasFinalizadas().Rows[0]["idCarrera"]);
        }
    }
}
