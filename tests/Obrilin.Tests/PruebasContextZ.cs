/*
 * Checks how inserts, through the administrators, reach the data file under different ContextZ
 * transaction modes. A separate raw query checks what has been stored. Each test starts from the
 * BaseDeDatos base class and counts Palomares rows after commit, rollback or a refused operation.
 */
using System;
using Calnevik.DAC.SqlServerCe;
using Obrilin.Administradores.Actividad;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Xunit;

namespace Obrilin.Tests
{
    /// <summary>
    /// Las reglas de ContextZ y DataAccess sobre el archivo de datos.
    /// </summary>
    public class PruebasContextZ : BaseDeDatos
    {
        /// <summary>
        /// Counts the Palomares rows through Consultar instead of the administrators, so it sees
        /// only what has reached the file.
        /// </summary>
        private static long Palomares()
        {
            return (long)Consultar("SELECT COUNT(*) FROM Palomares");
        }

        [Fact]
        public void UnaLlamadaSueltaQuedaGrabadaParaOtraConexion()
        {
            // Inserted without any ContextZ. The test name says the change counts as recorded for
            // the other connection.
            PruebasDatosEntidades.NuevoPalomar("Los Pinos", -34.9m);
            Assert.Equal("Los Pinos", Consultar("SELECT Nombre FROM Palomares"));
        }

        [Fact]
        public void CommitConservaYRollbackDescartaEnCadaContextoTransaccional()
        {
            ContextZ primero = new ContextZ(TXMode.Commitable);
            PruebasDatosEntidades.NuevoPalomar("Los Pinos", -34.9m);
            // Rolling back the first context removes its insert, so the count is zero.
            primero.Rollback();
            Assert.Equal(0L, Palomares());

            ContextZ segundo = new ContextZ(TXMode.Commitable);
            PruebasDatosEntidades.NuevoPalomar("El Ombú", -35.5m);
            segundo.Commit();
            Assert.Equal(1L, Palomares());

            // Un contexto posterior a uno ya confirmado sigue siendo transaccional.
            ContextZ tercero = new ContextZ(TXMode.None);
            PruebasDatosEntidades.NuevoPalomar("La Loma", -36m);
            tercero.Rollback();
            // The count stays at 1: the rollback discards La Loma even though the mode is None.
            Assert.Equal(1L, Palomares());
        }

        [Fact]
        public void UnCensoRechazadoNoDejaLaTransaccionAbierta()
        {
            Torneo torneo = PruebasDatosEntidades.NuevoTorneo("Apertura", 3);
            Palomar pinos = PruebasDatosEntidades.NuevoPalomar("Los Pinos", -34.9m);
            AdmActividad.InsertarPalomaCenso(new Censo(0, 101, torneo.IdTorneo, pinos.IdPalomar));
            // The range 100–102 contains 101, which is already in the census, so the batch is
            // refused. Afterwards, inserting another palomar still works and both palomares are
            // counted.
            Assert.False(AdmActividad.InsertarPalomasCensoDesdeHasta(100, 102, torneo.IdTorneo, pinos.IdPalomar).ResultadoOK);
            PruebasDatosEntidades.NuevoPalomar("El Ombú", -35.5m);
            Assert.Equal(2L, Palomares());
        }
    }
}
