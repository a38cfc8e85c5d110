using System;
using System.Data;
using Obrilin.Entidades;
using Obrilin.Exceptions;
using Calnevik.Exceptions;
using System.Data.SqlClient;
using Calnevik.DAC.SqlServerCe;

namespace Obrilin.DAC
{
    /// <summary>
    /// Data access for race results. Every method follows the same order: open a context, clear the
    /// parameters, create them in order, run the named stored procedure, and return the first
    /// table. Every failure is rethrown as a ObrilinTechException carrying the arguments and the
    /// procedure name.
    /// </summary>
    public class ResultadosDAC
    {
        #region Resultados por Torneo
        #region Posiciones
        #region Posiciones Por Distancia Recorrida
        #region Por Palomar

        /// <summary>
        ///     Metodo que se encarga de obtener las Posiciones de las
        ///     Carreras de un Torneo segun la Distancia Recorrida por la Paloma.
        /// </summary>
        /// <param name="idTorneo">Torneo a evaluar</param>
        /// <param name="tipoResultado">Constante que define si el valor es el de Regreso o Vuelo.</param>
        /// <returns>Tabla de Posiciones del Torneo</returns>
        public static DataTable ObtenerPosicionesPorTorneo(int idTorneo, String tipoResultado)
        {
            // Standings of a tournament by distance flown, optionally filtered by result type.
            const string storedProcedureXml = "[dbo].[ObtenerPosicionesPorTorneo]";
            var ds = new DataSet();

            try
            {
                var ctx = new ContextZ(TXMode.Basic, false);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                // Parameters left on the shared connection object by an earlier call are cleared
                // first, so only the ones created below are sent with this procedure.
                dataAccessD.removeParams();
                dataAccessD.CrearParam("@idTorneo", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idTorneo);
                // An empty tipoResultado is turned into null here, so the procedure receives ""
                // and null the same way. Only the exact empty string is converted; a value of
                // spaces is passed on unchanged. The converted value is also what the exception
                // records if the call fails.
                if (tipoResultado == string.Empty)
                    tipoResultado = null;
                dataAccessD.CrearParam("@TipoResultado", CalnevikDbType.NVarChar,
                    100, ParameterDirection.Input, tipoResultado);

                ds = dataAccessD.EjecutarSPfromXML(storedProcedureXml);

                // Only the first result set is returned. If the procedure returns none, the index
                // throws and is wrapped as a Tecnico error by the general catch below.
                return ds.Tables[0];
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener posiciones por Torneo: " + daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                // The exception records the values that were sent, so a failure can be reproduced
                // with the same arguments.
                ex.AgregarValorParametros(idTorneo, tipoResultado);
                // The same constant is used for the call and for the error record, so the record
                // always names the procedure that actually ran.
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener posiciones por Torneo: " + error.Message,
                    CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(idTorneo, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }

        #endregion

        #region Por Linea

        /// <summary>
        ///     Metodo que se encarga de obtener la Tabla de Posiciones
        ///     de las Carreras por Linea segun la Distancia Recorrida por la Paloma.
        /// </summary>
        /// <param name="idLinea">Linea a evaluar</param>
        /// <param name="tipoResultado">Constante que define si el valor es el de Regreso o Vuelo.</param>
        /// <returns>Tabla de Posiciones de la Linea</returns>
        public static DataTable ObtenerPosicionesPorLinea(int idLinea, String tipoResultado)
        {
            // Standings of a line by distance flown. The steps and the handling of an empty result
            // type are the same as for the tournament version.
            const string storedProcedureXml = "[dbo].[ObtenerPosicionesPorLinea]";
            var ds = new DataSet();

            try
            {
                var ctx = new ContextZ(TXMode.Basic, false);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();
                dataAccessD.CrearParam("@idLinea", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idLinea);
                if (tipoResultado == string.Empty)
                    tipoResultado = null;
                dataAccessD.CrearParam("@TipoResultado", CalnevikDbType.NVarChar,
                    100, ParameterDirection.Input, tipoResultado);

                ds = dataAccessD.EjecutarSPfromXML(storedProcedureXml);

                return ds.Tables[0];
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener Posiciones por Línea: " + daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                ex.AgregarValorParametros(idLinea, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener Posiciones Por Línea: " +
                    error.Message, CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(idLinea, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }

        #endregion

        #region Por SubLinea

        /// <summary>
        ///     Metodo que se encarga de obtener la Tabla de Posiciones
        ///     de las Carreras por SubLinea segun la Distancia Recorrida por la Paloma.
        /// </summary>
        /// <param name="idSubLinea">SubLinea a evaluar</param>
        /// <param name="tipoResultado">Constante que define si el valor es el de Regreso o Vuelo.</param>
        /// <returns>Tabla de Posiciones de la SubLinea</returns>
        public static DataTable ObtenerPosicionesPorSubLinea(int idSubLinea, String tipoResultado)
        {
            // Standings of a sub-line by distance flown, following the same order of steps as the
            // tournament version.
            const string storedProcedureXml = "[dbo].[ObtenerPosicionesPorSubLinea]";
            var ds = new DataSet();

            try
            {
                var ctx = new ContextZ(TXMode.Basic, false);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();
                dataAccessD.CrearParam("@idSubLinea", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idSubLinea);
                if (tipoResultado == string.Empty)
                    tipoResultado = null;
                dataAccessD.CrearParam("@TipoResultado", CalnevikDbType.NVarChar,
                    100, ParameterDirection.Input, tipoResultado);

                ds = dataAccessD.EjecutarSPfromXML(storedProcedureXml);

                return ds.Tables[0];
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener Posiciones por Sub Línea: " + daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                ex.AgregarValorParametros(idSubLinea, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener Posiciones Por Sub Línea: " +
                    error.Message, CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(idSubLinea, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }

        #endregion

        #endregion

        #region Posiciones Por Distancia Recorrida Y Puestos Ocupados

        #region Por Palomar

        /// <summary>
        ///     Metodo que se encarga de obtener las Posiciones de las
        ///     Carreras de un Torneo segun la Distancia Recorrida por la Paloma.
        ///     En caso de que dos palomas tengan la misma distancia, gana la que le haya ganado
        ///     mas palomas.
        /// </summary>
        /// <param name="idTorneo">Torneo a evaluar</param>
        /// <param name="tipoResultado">Constante que define si el valor es el de Regreso o Vuelo.</param>
        /// <returns>Tabla de Posiciones del Torneo</returns>
        public static DataTable ObtenerPosicionesPorCantPuestosPorPalomarPorTorneo(int idTorneo, String tipoResultado)
        {
            // Standings of a tournament by distance and places taken, grouped per loft. Note the
            // procedure name differs from the method name.
            const string storedProcedureXml = "[dbo].[ObtenerPosicionesPorCantiPuestosPorPalomaPorPalomarPorTorneo]";
            var ds = new DataSet();

            try
            {
                var ctx = new ContextZ(TXMode.Basic, false);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();
                dataAccessD.CrearParam("@idTorneo", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idTorneo);
                if (tipoResultado == string.Empty)
                    tipoResultado = null;
                dataAccessD.CrearParam("@TipoResultado", CalnevikDbType.NVarChar,
                    100, ParameterDirection.Input, tipoResultado);

                ds = dataAccessD.EjecutarSPfromXML(storedProcedureXml);

                return ds.Tables[0];
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener posiciones por cantidad de puestos  por Torneo: " + daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                ex.AgregarValorParametros(idTorneo, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener posiciones por cantidad de puestos por Torneo: " + error.Message,
                    CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(idTorneo, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }

        #endregion

        #region Por Linea

        /// <summary>
        ///     Metodo que se encarga de obtener la Tabla de Posiciones
        ///     de las Carreras por Linea segun la Distancia Recorrida por la Paloma.
        ///     En caso de que dos palomas tengan la misma distancia, gana la que le haya ganado
        ///     mas palomas.
        /// </summary>
        /// <param name="idLinea">Linea a evaluar</param>
        /// <param name="tipoResultado">Constante que define si el valor es el de Regreso o Vuelo.</param>
        /// <returns>Tabla de Posiciones de la Linea</returns>
        public static DataTable ObtenerPosicionesPorCantPuestosPorPalomarPorLinea(int idLinea, String tipoResultado)
        {
            // Line standings by distance and places, grouped per loft. The empty result type is
            // sent as null.
            const string storedProcedureXml = "[dbo].[ObtenerPosicionesPorCantiPuestosPorPalomaPorPalomarPorLinea]";
            var ds = new DataSet();

            try
            {
                var ctx = new ContextZ(TXMode.Basic, false);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();
                dataAccessD.CrearParam("@idLinea", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idLinea);
                if (tipoResultado == string.Empty)
                    tipoResultado = null;
                dataAccessD.CrearParam("@TipoResultado", CalnevikDbType.NVarChar,
                    100, ParameterDirection.Input, tipoResultado);

                ds = dataAccessD.EjecutarSPfromXML(storedProcedureXml);

                return ds.Tables[0];
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener Posiciones por cantidad de puestos por Línea: " + daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                ex.AgregarValorParametros(idLinea, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener Posiciones Por Cantidad de Puestos Por Línea: " +
                    error.Message, CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(idLinea, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }

        #endregion

        #region Por SubLinea

        /// <summary>
        ///     Metodo que se encarga de obtener la Tabla de Posiciones
        ///     de las Carreras por SubLinea segun la Distancia Recorrida por la Paloma.
        ///     En caso de que dos palomas tengan la misma distancia, gana la que le haya ganado
        ///     mas palomas.
        /// </summary>
        /// <param name="idSubLinea">SubLinea a evaluar</param>
        /// <param name="tipoResultado">Constante que define si el valor es el de Regreso o Vuelo.</param>
        /// <returns>Tabla de Posiciones de la SubLinea</returns>
        public static DataTable ObtenerPosicionesPorCantPuestosPorPalomarPorSubLinea(int idSubLinea,
            String tipoResultado)
        {
            // Sub-line standings by distance and places, grouped per loft.
            const string storedProcedureXml = "[dbo].[ObtenerPosicionesPorCantiPuestosPorPalomaPorPalomarPorSubLinea]";
            var ds = new DataSet();

            try
            {
                var ctx = new ContextZ(TXMode.Basic, false);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();
                dataAccessD.CrearParam("@idSubLinea", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idSubLinea);
                if (tipoResultado == string.Empty)
                    tipoResultado = null;
                dataAccessD.CrearParam("@TipoResultado", CalnevikDbType.NVarChar,
                    100, ParameterDirection.Input, tipoResultado);

                ds = dataAccessD.EjecutarSPfromXML(storedProcedureXml);

                return ds.Tables[0];
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener Posiciones por Cantidad de Puestos Por Sub Línea: " + daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                ex.AgregarValorParametros(idSubLinea, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener Posiciones por Cantidad de Puestos Por Sub Línea: " +
                    error.Message, CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(idSubLinea, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }

        #endregion

        #endregion

        #region Posiciones Por Distancia Recorrida Y Puestos Ocupados

        /// <summary>
        ///     Metodo que se encarga de obtener las Posiciones de las
        ///     Carreras de un Torneo segun la Distancia Recorrida por la Paloma.
        ///     En caso de que dos palomas tengan la misma distancia, gana la que le haya ganado
        ///     mas palomas.
        /// </summary>
        /// <param name="idTorneo">Torneo a evaluar</param>
        /// <param name="tipoResultado">Constante que define si el valor es el de Regreso o Vuelo.</param>
        /// <returns>Tabla de Posiciones del Torneo</returns>
        public static DataTable ObtenerPosicionesPorCantPuestosPorTorneo(int idTorneo, String tipoResultado)
        {
            // Tournament standings by distance and places per bird, without the loft grouping used
            // by the per-loft variant above.
            const string storedProcedureXml = "[dbo].[ObtenerPosicionesPorCantiPuestosPorPalomaPorTorneo]";
            var ds = new DataSet();

            try
            {
                var ctx = new ContextZ(TXMode.Basic, false);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();
                dataAccessD.CrearParam("@idTorneo", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idTorneo);
                if (tipoResultado == string.Empty)
                    tipoResultado = null;
                dataAccessD.CrearParam("@TipoResultado", CalnevikDbType.NVarChar,
                    100, ParameterDirection.Input, tipoResultado);

                ds = dataAccessD.EjecutarSPfromXML(storedProcedureXml);

                return ds.Tables[0];
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener posiciones por cantidad de puestos  por Torneo: " + daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                ex.AgregarValorParametros(idTorneo, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener posiciones por cantidad de puestos por Torneo: " + error.Message,
                    CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(idTorneo, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }

        #endregion

        #region Por Linea

        /// <summary>
        ///     Metodo que se encarga de obtener la Tabla de Posiciones
        ///     de las Carreras por Linea segun la Distancia Recorrida por la Paloma.
        ///     En caso de que dos palomas tengan la misma distancia, gana la que le haya ganado
        ///     mas palomas.
        /// </summary>
        /// <param name="idLinea">Linea a evaluar</param>
        /// <param name="tipoResultado">Constante que define si el valor es el de Regreso o Vuelo.</param>
        /// <returns>Tabla de Posiciones de la Linea</returns>
        public static DataTable ObtenerPosicionesPorCantPuestosPorLinea(int idLinea, String tipoResultado)
        {
            // Line standings by distance and places per bird.
            const string storedProcedureXml = "[dbo].[ObtenerPosicionesPorCantiPuestosPorPalomaPorLinea]";
            var ds = new DataSet();

            try
            {
                var ctx = new ContextZ(TXMode.Basic, false);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();
                dataAccessD.CrearParam("@idLinea", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idLinea);
                if (tipoResultado == string.Empty)
                    tipoResultado = null;
                dataAccessD.CrearParam("@TipoResultado", CalnevikDbType.NVarChar,
                    100, ParameterDirection.Input, tipoResultado);

                ds = dataAccessD.EjecutarSPfromXML(storedProcedureXml);

                return ds.Tables[0];
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener Posiciones por cantidad de puestos por Línea: " + daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                ex.AgregarValorParametros(idLinea, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener Posiciones Por Cantidad de Puestos Por Línea: " +
                    error.Message, CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(idLinea, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }

        #endregion

        #region Por SubLinea

        /// <summary>
        ///     Metodo que se encarga de obtener la Tabla de Posiciones
        ///     de las Carreras por SubLinea segun la Distancia Recorrida por la Paloma.
        ///     En caso de que dos palomas tengan la misma distancia, gana la que le haya ganado
        ///     mas palomas.
        /// </summary>
        /// <param name="idSubLinea">SubLinea a evaluar</param>
        /// <param name="tipoResultado">Constante que define si el valor es el de Regreso o Vuelo.</param>
        /// <returns>Tabla de Posiciones de la SubLinea</returns>
        public static DataTable ObtenerPosicionesPorCantPuestosPorSubLinea(int idSubLinea, String tipoResultado)
        {
            // Sub-line standings by distance and places per bird.
            const string storedProcedureXml = "[dbo].[ObtenerPosicionesPorCantiPuestosPorPalomaPorSubLinea]";
            var ds = new DataSet();

            try
            {
                var ctx = new ContextZ(TXMode.Basic, false);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();
                dataAccessD.CrearParam("@idSubLinea", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idSubLinea);
                if (tipoResultado == string.Empty)
                    tipoResultado = null;
                dataAccessD.CrearParam("@TipoResultado", CalnevikDbType.NVarChar,
                    100, ParameterDirection.Input, tipoResultado);

                ds = dataAccessD.EjecutarSPfromXML(storedProcedureXml);

                return ds.Tables[0];
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener Posiciones por Cantidad de Puestos Por Sub Línea: " + daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                ex.AgregarValorParametros(idSubLinea, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener Posiciones por Cantidad de Puestos Por Sub Línea: " +
                    error.Message, CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(idSubLinea, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }

        #endregion

        #endregion

        #region Posiciones Por Puntos Ganados

        #region Por Palomar

        /// <summary>
        ///     Metodo que se encarga de obtener las Posiciones de las
        ///     Carreras de un Torneo segun los puntos ganados por la Paloma.
        /// </summary>
        /// <param name="idTorneo">Torneo a evaluar</param>
        /// <param name="tipoResultado">Constante que define si el valor es el de Regreso o Vuelo.</param>
        /// <returns>Tabla de Posiciones del Torneo</returns>
        public static DataTable ObtenerPosicionesPorPuntosPalomaPorPalomarPorTorneo(int idTorneo, String tipoResultado)
        {
            // Tournament standings by points earned, grouped per loft.
            const string storedProcedureXml = "[dbo].[ObtenerPosicionesPorPuntosPalomaPorPalomarPorTorneo]";
            var ds = new DataSet();

            try
            {
                var ctx = new ContextZ(TXMode.Basic, false);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();
                dataAccessD.CrearParam("@idTorneo", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idTorneo);
                if (tipoResultado == string.Empty)
                    tipoResultado = null;
                dataAccessD.CrearParam("@TipoResultado", CalnevikDbType.NVarChar,
                    100, ParameterDirection.Input, tipoResultado);

                ds = dataAccessD.EjecutarSPfromXML(storedProcedureXml);

                return ds.Tables[0];
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener posiciones por puntos obtenidos de una paloma en un Torneo: " +
                    daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                ex.AgregarValorParametros(idTorneo, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener posiciones por puntos obtenidos de una paloma en un Torneo: " + error.Message,
                    CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(idTorneo, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }

        #endregion

        #region Por Linea

        /// <summary>
        ///     Metodo que se encarga de obtener la Tabla de Posiciones
        ///     de las Carreras por Linea segun los puntos ganados por la Paloma.
        /// </summary>
        /// <param name="idLinea">Linea a evaluar</param>
        /// <param name="tipoResultado">Constante que define si el valor es el de Regreso o Vuelo.</param>
        /// <returns>Tabla de Posiciones de la Linea</returns>
        public static DataTable ObtenerPosicionesPorPuntosPalomaPorPalomarPorLinea(int idLinea, String tipoResultado)
        {
            // Line standings by points earned, grouped per loft.
            const string storedProcedureXml = "[dbo].[ObtenerPosicionesPorPuntosPalomaPorPalomarPorLinea]";
            var ds = new DataSet();

            try
            {
                var ctx = new ContextZ(TXMode.Basic, false);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();
                dataAccessD.CrearParam("@idLinea", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idLinea);
                if (tipoResultado == string.Empty)
                    tipoResultado = null;
                dataAccessD.CrearParam("@TipoResultado", CalnevikDbType.NVarChar,
                    100, ParameterDirection.Input, tipoResultado);

                ds = dataAccessD.EjecutarSPfromXML(storedProcedureXml);

                return ds.Tables[0];
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener Posiciones por puntos obtenidos de una paloma en una Línea: " +
                    daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                ex.AgregarValorParametros(idLinea, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener Posiciones por puntos obtenidos de una paloma en una Línea: " +
                    error.Message, CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(idLinea, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }

        #endregion

        #region Por SubLinea

        /// <summary>
        ///     Metodo que se encarga de obtener la Tabla de Posiciones
        ///     de las Carreras por SubLinea segun los puntos ganados por la Paloma.
        /// </summary>
        /// <param name="idSubLinea">SubLinea a evaluar</param>
        /// <param name="tipoResultado">Constante que define si el valor es el de Regreso o Vuelo.</param>
        /// <returns>Tabla de Posiciones de la SubLinea</returns>
        public static DataTable ObtenerPosicionesPorPuntosPalomaPorPalomarSubLinea(int idSubLinea, String tipoResultado)
        {
            // Sub-line standings by points earned, grouped per loft.
            const string storedProcedureXml = "[dbo].[ObtenerPosicionesPorPuntosPalomaPorPalomarPorSubLinea]";
            var ds = new DataSet();

            try
            {
                var ctx = new ContextZ(TXMode.Basic, false);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();
                dataAccessD.CrearParam("@idSubLinea", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idSubLinea);
                if (tipoResultado == string.Empty)
                    tipoResultado = null;
                dataAccessD.CrearParam("@TipoResultado", CalnevikDbType.NVarChar,
                    100, ParameterDirection.Input, tipoResultado);

                ds = dataAccessD.EjecutarSPfromXML(storedProcedureXml);

                return ds.Tables[0];
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener Posiciones por puntos obtenidos de una paloma en una SubLinea: " +
                    daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                // Only the sub-line id is recorded on this error, not the result type.
                ex.AgregarValorParametros(idSubLinea);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener Posiciones por puntos obtenidos de una paloma en una SubLinea: " +
                    error.Message, CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(idSubLinea);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }

        #endregion

        #endregion

        #region Posiciones Por Puntos Ganados

        /// <summary>
        ///     Metodo que se encarga de obtener las Posiciones de las
        ///     Carreras de un Torneo segun los puntos ganados por la Paloma.
        /// </summary>
        /// <param name="idTorneo">Torneo a evaluar</param>
        /// <param name="tipoResultado">Constante que define si el valor es el de Regreso o Vuelo.</param>
        /// <returns>Tabla de Posiciones del Torneo</returns>
        public static DataTable ObtenerPosicionesPorPuntosPalomaPorTorneo(int idTorneo, String tipoResultado)
        {
            // Tournament standings by points earned per bird.
            const string storedProcedureXml = "[dbo].[ObtenerPosicionesPorPuntosPalomaPorTorneo]";
            var ds = new DataSet();

            try
            {
                var ctx = new ContextZ(TXMode.Basic, false);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();
                dataAccessD.CrearParam("@idTorneo", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idTorneo);
                if (tipoResultado == string.Empty)
                    tipoResultado = null;
                dataAccessD.CrearParam("@TipoResultado", CalnevikDbType.NVarChar,
                    100, ParameterDirection.Input, tipoResultado);

                ds = dataAccessD.EjecutarSPfromXML(storedProcedureXml);

                return ds.Tables[0];
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener posiciones por puntos obtenidos de una paloma en un Torneo: " +
                    daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                ex.AgregarValorParametros(idTorneo, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener posiciones por puntos obtenidos de una paloma en un Torneo: " + error.Message,
                    CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(idTorneo, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }


        /// <summary>
        ///     Metodo que se encarga de obtener la Tabla de Posiciones
        ///     de las Carreras por Linea segun los puntos ganados por la Paloma.
        /// </summary>
        /// <param name="idLinea">Linea a evaluar</param>
        /// <param name="tipoResultado">Constante que define si el valor es el de Regreso o Vuelo.</param>
        /// <returns>Tabla de Posiciones de la Linea</returns>
        public static DataTable ObtenerPosicionesPorPuntosPalomaPorLinea(int idLinea, String tipoResultado)
        {
            // Line standings by points earned per bird.
            const string storedProcedureXml = "[dbo].[ObtenerPosicionesPorPuntosPalomaPorLinea]";
            var ds = new DataSet();

            try
            {
                var ctx = new ContextZ(TXMode.Basic, false);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();
                dataAccessD.CrearParam("@idLinea", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idLinea);
                if (tipoResultado == string.Empty)
                    tipoResultado = null;
                dataAccessD.CrearParam("@TipoResultado", CalnevikDbType.NVarChar,
                    100, ParameterDirection.Input, tipoResultado);

                ds = dataAccessD.EjecutarSPfromXML(storedProcedureXml);

                return ds.Tables[0];
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener Posiciones por puntos obtenidos de una paloma en una Línea: " +
                    daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                ex.AgregarValorParametros(idLinea, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener Posiciones por puntos obtenidos de una paloma en una Línea: " +
                    error.Message, CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(idLinea, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }

        /// <summary>
        ///     Metodo que se encarga de obtener la Tabla de Posiciones
        ///     de las Carreras por SubLinea segun los puntos ganados por la Paloma.
        /// </summary>
        /// <param name="idSubLinea">SubLinea a evaluar</param>
        /// <param name="tipoResultado">Constante que define si el valor es el de Regreso o Vuelo.</param>
        /// <returns>Tabla de Posiciones de la SubLinea</returns>
        public static DataTable ObtenerPosicionesPorPuntosPalomaSubLinea(int idSubLinea, String tipoResultado)
        {
            // Sub-line standings by points earned per bird.
            const string storedProcedureXml = "[dbo].[ObtenerPosicionesPorPuntosPalomaPorSubLinea]";
            var ds = new DataSet();

            try
            {
                var ctx = new ContextZ(TXMode.Basic, false);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();
                dataAccessD.CrearParam("@idSubLinea", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idSubLinea);
                if (tipoResultado == string.Empty)
                    tipoResultado = null;
                dataAccessD.CrearParam("@TipoResultado", CalnevikDbType.NVarChar,
                    100, ParameterDirection.Input, tipoResultado);

                ds = dataAccessD.EjecutarSPfromXML(storedProcedureXml);

                return ds.Tables[0];
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener Posiciones por puntos obtenidos de una paloma en una SubLinea: " +
                    daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                // Only the sub-line id is recorded here, without the result type.
                ex.AgregarValorParametros(idSubLinea);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener Posiciones por puntos obtenidos de una paloma en una SubLinea: " +
                    error.Message, CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(idSubLinea);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }

        #endregion

        #endregion

        #region Resultados

        #region Alta y Eliminacion de Resultados

        /// <summary>
        ///     Metodo encargado de insertar un Resultado en la base de datos.
        /// </summary>
        /// <param name="objResultado">Entidad perteneciente al Objeto a insertar.</param>
        public static void InsertarResultado(Resultado objResultado)
        {
            // Inserts one result. The parameters are created in the order the procedure is called
            // with, and each value is taken as it is from the entity except for the rounded
            // floats.
            const string storedProcedureXml = "[dbo].[InsertarResultados]";
            try
            {
                // This context is created with true as its second argument. The reads and deletes
                // in this class pass false; only this method and ObtenerResultadosMaxId pass true.
                var ctx = new ContextZ(TXMode.Basic, true);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();

                // The id is sent by the caller rather than generated here. ObtenerResultadosMaxId
                // is the method in this class that supplies the highest id stored so far.
                dataAccessD.CrearParam("@IdResultado", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, objResultado.IdResultado);
                dataAccessD.CrearParam("@IdTorneo", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, objResultado.IdTorneo);
                dataAccessD.CrearParam("@IdLinea", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, objResultado.IdLinea);
                dataAccessD.CrearParam("@IdSubLinea", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, objResultado.IdSubLinea);
                dataAccessD.CrearParam("@IdCarrera", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, objResultado.IdCarrera);
                dataAccessD.CrearParam("@IdSuelta", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, objResultado.IdSuelta);
                dataAccessD.CrearParam("@IdMarcada", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, objResultado.IdMarcada);
                // The result type is sent here without the empty-to-null conversion used by the
                // reads.
                dataAccessD.CrearParam("@TipoResultado", CalnevikDbType.NVarChar,
                    100, ParameterDirection.Input, objResultado.TipoResultado);
                dataAccessD.CrearParam("@NroPuesto", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, objResultado.NroPuesto);
                dataAccessD.CrearParam("@Puntos", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, objResultado.Puntos);
                // Distance is rounded to six decimals before it is sent as a Float, so 123.4567891
                // is stored as 123.456789. Math.Round rounds midpoints to even by default.
                dataAccessD.CrearParam("@DistanciaRecorrida", CalnevikDbType.Float, 0,
                    ParameterDirection.Input, Math.Round(objResultado.DistanciaRecorrida, 6));
                dataAccessD.CrearParam("@TiempoVuelo", CalnevikDbType.NVarChar,
                    100, ParameterDirection.Input, objResultado.Tiempo);
                dataAccessD.CrearParam("@Auxiliar", CalnevikDbType.NVarChar,
                    100, ParameterDirection.Input, objResultado.Auxiliar);
                // Speed is rounded to six decimals the same way, so 61.23456789 becomes 61.234568.
                dataAccessD.CrearParam("@Velocidad", CalnevikDbType.Float, 0,
                    ParameterDirection.Input, Math.Round(objResultado.Velocidad, 6));
                // The result set is discarded, because an insert returns nothing this method uses.
                dataAccessD.EjecutarSPfromXML(storedProcedureXml);
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al insertar Resultado: " + daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                // The whole entity is recorded on failure instead of its separate fields.
                ex.AgregarValorParametros(objResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al insertar Resultado: " + error.Message,
                    CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(objResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }

        /// <summary>
        ///     Metodo encargado de eliminar los Resultados de un Torneo.
        /// </summary>
        /// <param name="idTorneo">Identificador del Torneo a Eliminar los Resultados.</param>
        public static void EliminarResultadosPorTorneo(int idTorneo)
        {
            // Deletes every result of a tournament. Calling it for a tournament with no results
            // runs the procedure all the same.
            const string storedProcedureXml = "[dbo].[EliminarResultadosPorTorneo]";
            try
            {
                var ctx = new ContextZ(TXMode.Basic, false);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();
                dataAccessD.CrearParam("@idTorneo", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idTorneo);
                dataAccessD.EjecutarSPfromXML(storedProcedureXml);
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al Eliminar Resultados por Torneo: " + daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                ex.AgregarValorParametros(idTorneo);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al Eliminar Resultados por Torneo: " + error.Message,
                    CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(idTorneo);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }

        /// <summary>
        ///     Metodo encargado de eliminar los Resultados de una Carrera.
        /// </summary>
        /// <param name="idCarrera">Identificador de la Carrera a Eliminar los Resultados.</param>
        public static void EliminarResultadosPorCarrera(int idCarrera)
        {
            // Deletes every result of a race, with the same steps as the tournament deletion.
            const string storedProcedureXml = "[dbo].[EliminarResultadosPorCarrera]";
            try
            {
                var ctx = new ContextZ(TXMode.Basic, false);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();
                dataAccessD.CrearParam("@idCarrera", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idCarrera);
                dataAccessD.EjecutarSPfromXML(storedProcedureXml);
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al Eliminar Resultados por Carrera: " + daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                ex.AgregarValorParametros(idCarrera);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al Eliminar Resultados por Carrera: " + error.Message,
                    CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(idCarrera);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }

        #endregion

        #region Auxiliares

        /// <summary>
        ///     Metodo encargado de obtener los resultados por Torneo.
        /// </summary>
        /// <param name="idTorneo">Identificador del Torneo.</param>
        public static DataTable ObtenerResultadosPorTorneo(int idTorneo)
        {
            // Every result of a tournament. There is no result type filter here.
            const string storedProcedureXml = "[dbo].[ObtenerResultadosPorTorneo]";
            var ds = new DataSet();

            try
            {
                var ctx = new ContextZ(TXMode.Basic, false);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();
                dataAccessD.CrearParam("@idTorneo", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idTorneo);

                ds = dataAccessD.EjecutarSPfromXML(storedProcedureXml);

                // Only the first result set is returned. A missing table throws and is wrapped as
                // a Tecnico error.
                return ds.Tables[0];
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener resultados por Torneo: " + daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                ex.AgregarValorParametros(idTorneo);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener resultados por Torneo: " + error.Message,
                    CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(idTorneo);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }
        
        /// <summary>
        ///     Metodo encargado de obtener los resultados por Carrera.
        /// </summary>
        /// <param name="idCarrera">Identificador de la Carrera.</param>
        /// <param name="tipoResultado">Tipo de Resultado Requerido</param>
        public static DataTable ObtenerResultadosPorCarrera(int idCarrera, String tipoResultado)
        {
            // Results of one race, optionally filtered by result type.
            const string storedProcedureXml = "[dbo].[ObtenerResultadosPorCarrera]";
            var ds = new DataSet();

            try
            {
                var ctx = new ContextZ(TXMode.Basic, false);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();

                // The empty-to-null conversion is done before the parameters are created here. The
                // order has no effect on the values sent.
                if (tipoResultado == string.Empty)
                    tipoResultado = null;

                dataAccessD.CrearParam("@idCarrera", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idCarrera);
                dataAccessD.CrearParam("@TipoResultado", CalnevikDbType.NVarChar,
                    100, ParameterDirection.Input, tipoResultado);

                ds = dataAccessD.EjecutarSPfromXML(storedProcedureXml);

                return ds.Tables[0];
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener resultados por Carrera: " + daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                ex.AgregarValorParametros(idCarrera, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener resultados por Carrera: " + error.Message,
                    CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(idCarrera, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }

        /// <summary>
        ///     Metodo encargado de obtener los resultados de una Paloma en
        ///     particular en una o mas Carreras considerando todos los parametros.
        /// </summary>
        /// <param name="nroPaloma">Numero de Paloma a Buscar</param>
        /// <param name="idTorneo">Id del Torneo a Buscar</param>
        /// <param name="idLinea">Id de la Linea a Buscar</param>
        /// <param name="idSublinea">Id de la SubLinea a Buscar</param>
        /// <param name="idPalomar">Id del Palomar a Buscar</param>
        /// <param name="tipoResultado">Tipo de Resultado Requerido</param>
        public static DataTable ObtenerResultadosPorPaloma(int? nroPaloma, int? idTorneo, int? idLinea, int? idSublinea,
            int? idPalomar, String tipoResultado)
        {
            // Results of a bird, filtered by any combination of tournament, line, sub-line and
            // loft.
            const string storedProcedureXml = "[dbo].[ObtenerResultadosPorPaloma]";
            var ds = new DataSet();

            try
            {
                var ctx = new ContextZ(TXMode.Basic, false);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();
                // The bird number goes to a parameter named @AnilloPaloma. Every filter in this
                // method is a nullable int, so any of them may be sent as null.
                dataAccessD.CrearParam("@AnilloPaloma", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, nroPaloma);
                dataAccessD.CrearParam("@IdTorneo", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idTorneo);
                dataAccessD.CrearParam("@IdLinea", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idLinea);
                dataAccessD.CrearParam("@IdSubLinea", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idSublinea);
                dataAccessD.CrearParam("@IdPalomar", CalnevikDbType.Int, 0,
                    ParameterDirection.Input, idPalomar);

                // An empty result type is sent as null, like the other filters.
                if (tipoResultado == string.Empty)
                    tipoResultado = null;
                dataAccessD.CrearParam("@TipoResultado", CalnevikDbType.NVarChar,
                    100, ParameterDirection.Input, tipoResultado);

                ds = dataAccessD.EjecutarSPfromXML(storedProcedureXml);

                return ds.Tables[0];
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener resultados por Paloma: " + daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                // All six filters are recorded, with nulls as they were passed in.
                ex.AgregarValorParametros(nroPaloma, idTorneo, idLinea, idSublinea, idPalomar, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al obtener resultados por Paloma: " + error.Message,
                    CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(nroPaloma, idTorneo, idLinea, idSublinea, idPalomar, tipoResultado);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }

        }


        #endregion

        #endregion

        #region Varios

        /// <summary>
        ///     Metodo que obtiene el MaxId para la tabla resultado
        ///     para luego registrar nuevos resultados y que sean relacionados
        ///     correctamente.
        /// </summary>
        /// <returns>Ultimo id de la tabla resultados.</returns>
        public static int ObtenerResultadosMaxId()
        {
            // Reads the highest result id stored so far. It takes no parameters.
            const string storedProcedureXml = "[dbo].[ObtenerResultadosMaxId]";

            try
            {
                // This context is created with true, like the one in InsertarResultado, and unlike
                // the other reads in this class.
                var ctx = new ContextZ(TXMode.Basic, true);
                DataAccess dataAccessD = ContextZ.CurrentConnection;

                dataAccessD.removeParams();


                // This takes the first column of the first row of the first table. If the
                // procedure returns no table or no rows, the indexing throws. If the value is
                // DBNull, Convert.ToInt32 throws InvalidCastException. Either case reaches the
                // general catch and is rethrown as a Tecnico error, never as 0.
                int idResultado = Convert.ToInt32(dataAccessD
                    .EjecutarSPfromXML(storedProcedureXml).Tables[0].Rows[0][0]);

                return idResultado;
            }
            catch (SqlException daoError)
            {
                var ex = new ObrilinTechException(
                    "Error al Obtener Resultados MaxId: " + daoError.Message,
                    CalnevikTechException.TipoError.Dao, daoError);
                // An empty array is recorded because the procedure takes no arguments.
                ex.AgregarValorParametros(new object[0]);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
            catch (Exception error)
            {
                var ex = new ObrilinTechException(
                    "Error al Obtener Resultados MaxId: " + error.Message,
                    CalnevikTechException.TipoError.Tecnico, error);
                ex.AgregarValorParametros(new object[0]);
                ex.AgregarSP(storedProcedureXml);
                throw ex;
            }
        }

        #endregion
    }
}
