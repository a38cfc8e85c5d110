/*
 * Exercises the configuration data against the database the base class provides: cities and
 * options kept as Parametro rows, the wind adjustment table, the initial user's login and renames,
 * and the error log, each written through the Adm managers and read back.
 */
using System.Linq;
using Obrilin.Administradores.Actividad;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Obrilin.Exceptions;
using Xunit;

namespace Obrilin.Tests
{
    /// <summary>
    /// Datos de configuración: ciudades y opciones, la tabla de vientos, los usuarios y el registro
    /// de errores.
    /// </summary>
    public class PruebasDatosConfiguracion : BaseDeDatos
    {
        [Fact]
        public void CiudadesYOpcionesSeGuardanComoParametros()
        {
            // La Plata is kept in a variable so the same object can later be modified and then
            // deleted.
            Parametro laPlata = new Parametro(0, "Ciudades", "La Plata", "34", "55", "0", "", "", "57", "57", "0", "");
            AdmActividad.InsertarCiudad(laPlata);
            AdmActividad.InsertarCiudad(new Parametro(0, "Ciudades", "Junín", "34", "35", "0", "", "", "60", "57", "0", ""));
            laPlata.Parametro3 = "56";
            AdmActividad.ModificarCiudad(laPlata);
            // The row is read back by id 1, the id the test expects for the first city it
            // inserted.
            Assert.Equal("56", AdmParametro.ObtenerParametroPorId(1).Parametro3);

            Assert.Null(AdmParametro.ObtenerParametroPorClaves("Configuraciones", "CiudadReferencia"));
            AdmParametro.InsertarParametro(new Parametro(0, "Configuraciones", "CiudadReferencia", "", "", "", "", "", "La Plata", "", "", ""));
            Assert.Equal("La Plata", AdmParametro.ObtenerParametroPorClaves("Configuraciones", "CiudadReferencia").Valor1);

            AdmParametro.EliminarParametro(laPlata);
            // Searching Nombre for "Ciudades" leaves only Junín, since La Plata was deleted and
            // CiudadReferencia is filed under Configuraciones.
            Assert.Equal(new[] { "Junín" }, AdmParametro.ObtenerParametroPorCampo("Nombre", "Ciudades").Select(p => p.Parametro1));
        }

        [Fact]
        public void CadaCombinacionDeVientoTieneSuAjuste()
        {
            // One row is expected for each of 16 × 16 × 4 = 1024 combinations of the three keys
            // BuscarViento takes.
            Assert.Equal(16 * 16 * 4, AdmVientos.ObtenerVientos().Count);
            Viento viento = AdmVientos.BuscarViento("SUR", "NORTE", "FUERTE");
            // The literal 0m matters because a boxed decimal 0 does not equal a boxed int 0.
            Assert.Equal(new object[] { 0m, "DERECHA" }, new object[] { viento.Ajuste, viento.DireccionDesviacion });
            // A strength outside the table yields null.
            Assert.Null(AdmVientos.BuscarViento("SUR", "NORTE", "HURACANADO"));

            viento.Ajuste = 15;
            viento.DireccionDesviacion = "IZQUIERDA";
            AdmVientos.ModificarViento(viento);
            Viento leido = AdmVientos.BuscarViento("SUR", "NORTE", "FUERTE");
            Assert.Equal(new object[] { 15m, "IZQUIERDA" }, new object[] { leido.Ajuste, leido.DireccionDesviacion });
        }

        [Fact]
        public void ElUsuarioInicialEntraYCambiaSuClaveYSuNombre()
        {
            Assert.NotNull(AdmUsuario.ObtenerUsuarioPorUsuarioyPassword("admin", "admin"));
            Assert.Null(AdmUsuario.ObtenerUsuarioPorUsuarioyPassword("admin", "otra"));

            AdmActividad.GuardarNuevoPassword("admin", "admin", "clave", "clave");
            AdmActividad.GuardarNuevoNombreDeUsuario("admin", "club", "club");
            Usuario usuario = AdmUsuario.ObtenerUsuarioPorUsuarioyPassword("club", "clave");
            // The password changes under the old name before the rename, so the new name logs in
            // with the new password.
            Assert.Equal(new object[] { "Administrador", 1, true, 1 }, new object[] { usuario.Nombre, usuario.Rol, usuario.Activo, usuario.IdPerfil });
            Assert.Null(AdmUsuario.ObtenerUsuarioPorId("admin"));
        }

        [Fact]
        public void LosErroresTecnicosQuedanRegistrados()
        {
            new ObrilinTechException("Falla, de prueba", ObrilinTechException.TipoError.Sistema).Loguear();
            // The comma in the message must come back whole in MensajePublico.
            Assert.Equal("Falla, de prueba", Consultar("SELECT MensajePublico FROM LogErrores"));
        }
    }
}
