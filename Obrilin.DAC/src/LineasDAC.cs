/*
 * Gives static access to the Lineas table by running one named stored procedure per method.
 * Depending on the method, it returns the procedure's first result table, a single integer, or
 * nothing. Each method follows the same order of calls: create a ContextZ, read
 * ContextZ.CurrentConnection, call removeParams, add any input parameters with CrearParam, and run
 * EjecutarSPfromXML with the name held in _sp_name. The class keeps no fields, so the only state
 * shared between calls is whatever ContextZ.CurrentConnection returns. Every failure is rethrown
 * as an ObrilinTechException that carries the method's arguments and the procedure name; it is
 * classed SQL for a SqlException and Tecnico for anything else.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Obrilin.Entidades;
using Calnevik.DAC.SqlServerCe;
using Obrilin.Exceptions;
using Calnevik.Exceptions;

namespace Obrilin.DAC 
{
    /// <summary>
    /// Clase para acceder a la tabla Lineas
    /// </summary>
    public class LineasDAC
    {
        #region Consultas (SP)

        /// <summary>
        /// Obtener listado de todos los registros de la tabla Lineas
        /// </summary>
        /// <returns>Conjunto de registros pobladas con todos los datos.</returns>
        public static DataTable ObtenerListadoLineas()
        {
            // _sp_name is declared before the try so that both catch blocks can attach the
            // procedure name to the exception they build.
            string _sp_name = "[dbo].[ObtenerListadoLineas]";
            try
            {
                // The ContextZ instance is created before ContextZ.CurrentConnection is read, and
                // every method in this class keeps that order with the same arguments,
                // TXMode.TxSupported and true. A new method should copy both lines in this order.
                ContextZ ctx = new ContextZ(TXMode.TxSupported, true);
                DataAccess _dataAccess = ContextZ.CurrentConnection;

                // removeParams is called on every path before any parameter is built, including
                // methods like this one that add none. Keep it ahead of any CrearParam call added
                // later.
                _dataAccess.removeParams();

                // The procedure is run by name only; no parameters follow the removeParams call in
                // this method.
                DataSet aDataSet = _dataAccess.EjecutarSPfromXML(_sp_name);

                // Only the first table of the DataSet is returned. If the DataSet has no tables,
                // Tables[0] throws IndexOutOfRangeException, and the general catch below reports
                // it as Tecnico rather than SQL.
                return aDataSet.Tables[0];
            }
            catch (SqlException ex)
            {
                // A SqlException is wrapped with TipoError.SQL. The message is a fixed prefix
                // followed by the driver's text, so a driver message M becomes "Error al obtener
                // Listado Lineas: M".
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al obtener Listado Lineas: " + ex.Message,
                    CalnevikTechException.TipoError.SQL,
                    ex);

                // No values are passed because this method takes no arguments. Methods with
                // arguments pass them here in signature order, so the exception shows what the
                // caller supplied.
                _nex.AgregarValorParametros();

                // The procedure name is attached so the wrapped exception states which stored
                // procedure was running when the failure happened.
                _nex.AgregarSP(_sp_name);

                // A new exception is thrown, not the caught one rethrown. Callers see
                // ObrilinTechException, and the original failure is reachable only through its
                // inner exception.
                throw _nex;
            }
            catch (Exception ex)
            {
                // SqlException derives from Exception, so the SQL branch must stay above this one;
                // C# rejects the reverse order. Everything else lands here and is classed Tecnico,
                // such as an index error on the result or a null reference.
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al obtener Listado Lineas: " + ex.Message,
                    CalnevikTechException.TipoError.Tecnico,
                    ex);

                // The context recorded is the same as in the SQL branch; only the TipoError
                // differs between the two branches.
                _nex.AgregarValorParametros();

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
        }

        /// <summary>
        /// Obtener un registro por id de la tabla Lineas
        /// </summary>
        /// <returns>Conjunto de registros pobladas con todos los datos.</returns>
        public static DataTable ObtenerLineaPorId(decimal idLinea)
        {
            // The shape matches the list query, with one input parameter added. Every Int
            // parameter in this class is created with size 0.
            string _sp_name = "[dbo].[ObtenerLineaPorId]";
            try
            {
                ContextZ ctx = new ContextZ(TXMode.TxSupported, true);
                DataAccess _dataAccess = ContextZ.CurrentConnection;

                // The same clearing step runs before @IdLinea is added, so the call carries the
                // parameter created below.
                _dataAccess.removeParams();

                //Parametro de entrada
                _dataAccess.CrearParam("@IdLinea", CalnevikDbType.Int, 0, ParameterDirection.Input, idLinea);

                // The procedure may return any number of rows. This method returns the table
                // unchanged and leaves the row count for the caller to check.
                DataSet aDataSet = _dataAccess.EjecutarSPfromXML(_sp_name);

                // As elsewhere, a result without a table throws inside the try and is reported as
                // Tecnico.
                return aDataSet.Tables[0];
            }
            catch (SqlException ex)
            {
                // The message prefix names this lookup, so for a driver message M the text reads
                // "Error al Obtener Linea Por Id: M".
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Obtener Linea Por Id: " + ex.Message,
                    CalnevikTechException.TipoError.SQL,
                    ex);

                // The requested id is recorded, so the failing value can be read from the
                // exception.
                _nex.AgregarValorParametros(idLinea);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
            catch (Exception ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Obtener Linea Por Id: " + ex.Message,
                    CalnevikTechException.TipoError.Tecnico,
                    ex);

                // The general branch records the same id, so both failure kinds carry identical
                // argument context.
                _nex.AgregarValorParametros(idLinea);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
        }

        /// <summary>
        /// Obtener un registro por campo de la tabla Lineas
        /// </summary>
        /// <returns>Conjunto de registros pobladas con todos los datos.</returns>
        public static DataTable ObtenerLineaPorCampo(string nombreCampo, string valorCampo)
        {
            // Looks up rows by a column name and a value, both passed as string parameters. How
            // the name is applied is decided inside the procedure.
            string _sp_name = "[dbo].[ObtenerLineaPorCampo]";
            try
            {
                ContextZ ctx = new ContextZ(TXMode.TxSupported, true);
                DataAccess _dataAccess = ContextZ.CurrentConnection;

                _dataAccess.removeParams();

                //Parametro de entrada
                _dataAccess.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                // nombreCampo is declared VarChar with size 100 and valorCampo with size 1000.
                // Every name and value pair in the Obtener overloads below uses the same sizes.
                _dataAccess.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);

                DataSet aDataSet = _dataAccess.EjecutarSPfromXML(_sp_name);

                // Returns the first table of the result; matching several rows or none is left to
                // the caller.
                return aDataSet.Tables[0];
            }
            catch (SqlException ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Obtener Linea Por Campo: " + ex.Message,
                    CalnevikTechException.TipoError.SQL,
                    ex);

                // Both strings are recorded in argument order, name before value.
                _nex.AgregarValorParametros(nombreCampo, valorCampo);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
            catch (Exception ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Obtener Linea Por Campo: " + ex.Message,
                    CalnevikTechException.TipoError.Tecnico,
                    ex);

                _nex.AgregarValorParametros(nombreCampo, valorCampo);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
        }

        /// <summary>
        /// Obtener un registro por campos de la tabla Lineas
        /// </summary>
        /// <returns>Conjunto de registros pobladas con todos los datos.</returns>
        public static DataTable ObtenerLineaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            // The ObtenerLineaPorCampos overloads differ only in how many name and value pairs
            // they take. Two pairs run ObtenerLineaPorCampos, three run ObtenerLineaPorCampos3 and
            // four run ObtenerLineaPorCampos4.
            string _sp_name = "[dbo].[ObtenerLineaPorCampos]";
            try
            {
                ContextZ ctx = new ContextZ(TXMode.TxSupported, true);
                DataAccess _dataAccess = ContextZ.CurrentConnection;

                _dataAccess.removeParams();

                //Parametro de entrada
                _dataAccess.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                _dataAccess.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                // Parameters for the second pair carry the suffix 2 on both names, and the third
                // and fourth pairs follow the same pattern.
                _dataAccess.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
                _dataAccess.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);

                DataSet aDataSet = _dataAccess.EjecutarSPfromXML(_sp_name);

                // The result handling is identical to the single-pair lookup: first table,
                // returned as is.
                return aDataSet.Tables[0];
            }
            catch (SqlException ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Obtener Linea Por Campos: " + ex.Message,
                    CalnevikTechException.TipoError.SQL,
                    ex);

                // All four strings are recorded in signature order so the failing filter can be
                // rebuilt from the exception.
                _nex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
            catch (Exception ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Obtener Linea Por Campos: " + ex.Message,
                    CalnevikTechException.TipoError.Tecnico,
                    ex);

                _nex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
        }

        /// <summary>
        /// Obtener un registro por campos de la tabla Lineas
        /// </summary>
        /// <returns>Conjunto de registros pobladas con todos los datos.</returns>
        public static DataTable ObtenerLineaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            // Six strings select this overload. For example, ("a","1","b","2","c","3") runs
            // ObtenerLineaPorCampos3 with @nombreCampo3 = "c" and @valorCampo3 = "3".
            string _sp_name = "[dbo].[ObtenerLineaPorCampos3]";
            try
            {
                ContextZ ctx = new ContextZ(TXMode.TxSupported, true);
                DataAccess _dataAccess = ContextZ.CurrentConnection;

                _dataAccess.removeParams();

                //Parametro de entrada
                _dataAccess.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                _dataAccess.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                _dataAccess.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
                _dataAccess.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
                // The third pair keeps the 100 and 1000 sizes used by the first two.
                _dataAccess.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo3);
                _dataAccess.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo3);

                DataSet aDataSet = _dataAccess.EjecutarSPfromXML(_sp_name);

                return aDataSet.Tables[0];
            }
            catch (SqlException ex)
            {
                // The suffix "Campos 3" in the message separates this overload's errors from the
                // two-pair version, whose prefix otherwise matches.
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Obtener Linea Por Campos 3: " + ex.Message,
                    CalnevikTechException.TipoError.SQL,
                    ex);

                // All six arguments are recorded in the order the caller passed them.
                _nex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
            catch (Exception ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Obtener Linea Por Campos 3: " + ex.Message,
                    CalnevikTechException.TipoError.Tecnico,
                    ex);

                _nex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
        }

        /// <summary>
        /// Obtener un registro por campos de la tabla Lineas
        /// </summary>
        /// <returns>Conjunto de registros pobladas con todos los datos.</returns>
        public static DataTable ObtenerLineaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            // Eight strings select this overload, which runs ObtenerLineaPorCampos4 with four name
            // and value pairs.
            string _sp_name = "[dbo].[ObtenerLineaPorCampos4]";
            try
            {
                ContextZ ctx = new ContextZ(TXMode.TxSupported, true);
                DataAccess _dataAccess = ContextZ.CurrentConnection;

                _dataAccess.removeParams();

                //Parametro de entrada
                _dataAccess.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                _dataAccess.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                _dataAccess.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
                _dataAccess.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
                _dataAccess.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo3);
                _dataAccess.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo3);
                // The fourth pair completes the parameter list, one name and one value for each
                // pair the caller gave.
                _dataAccess.CrearParam("@nombreCampo4", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo4);
                _dataAccess.CrearParam("@valorCampo4", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo4);

                DataSet aDataSet = _dataAccess.EjecutarSPfromXML(_sp_name);

                return aDataSet.Tables[0];
            }
            catch (SqlException ex)
            {
                // The message ends in "Campos 4", which identifies this overload in the error
                // text.
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Obtener Linea Por Campos 4: " + ex.Message,
                    CalnevikTechException.TipoError.SQL,
                    ex);

                // All eight arguments are recorded so the complete filter appears in the
                // exception.
                _nex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
            catch (Exception ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Obtener Linea Por Campos 4: " + ex.Message,
                    CalnevikTechException.TipoError.Tecnico,
                    ex);

                _nex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
        }

        /// <summary>
        /// Obtener listado completo de la tabla Lineas
        /// </summary>
        /// <returns>Conjunto de registros pobladas con todos los datos.</returns>
        public static DataTable ObtenerLineaTodos()
        {
            // The shape matches ObtenerListadoLineas, but this method calls its own procedure,
            // ObtenerLineaTodos. Each returns whatever its procedure selects.
            string _sp_name = "[dbo].[ObtenerLineaTodos]";
            try
            {
                ContextZ ctx = new ContextZ(TXMode.TxSupported, true);
                DataAccess _dataAccess = ContextZ.CurrentConnection;

                _dataAccess.removeParams();

                DataSet aDataSet = _dataAccess.EjecutarSPfromXML(_sp_name);

                // The first table is returned; no rows are filtered or reshaped in this class.
                return aDataSet.Tables[0];
            }
            catch (SqlException ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Obtener Linea Todos: " + ex.Message,
                    CalnevikTechException.TipoError.SQL,
                    ex);

                _nex.AgregarValorParametros();

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
            catch (Exception ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Obtener Linea Todos: " + ex.Message,
                    CalnevikTechException.TipoError.Tecnico,
                    ex);

                _nex.AgregarValorParametros();

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
        }

        /// <summary>
        /// Obtener el maximo id de la tabla Lineas
        /// </summary>
        /// <returns>Valor que corresponde al id mas grande.</returns>
        public static int ObtenerLineaMaxId()
        {
            // Returns a single number instead of a table, read from the procedure's first cell.
            string _sp_name = "[dbo].[ObtenerLineaMaxId]";
            try
            {
                ContextZ ctx = new ContextZ(TXMode.TxSupported, true);
                DataAccess _dataAccess = ContextZ.CurrentConnection;

                _dataAccess.removeParams();

                // The value comes from the first column of the first row of the first table. With
                // no rows, Rows[0] throws IndexOutOfRangeException; with a DBNull value,
                // Convert.ToInt32 throws InvalidCastException; both are reported as Tecnico. A
                // decimal cell is rounded to even, so 7.5 gives 8 and 6.5 gives 6, and a value
                // outside the int range throws OverflowException.
                int id = Convert.ToInt32((_dataAccess.EjecutarSPfromXML(_sp_name)).Tables[0].Rows[0][0]);
                return id;
            }
            catch (SqlException ex)
            {
                // Conversion failures never reach this branch, since they are not SqlException;
                // only errors raised while running the procedure do.
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Obtener Linea MaxId: " + ex.Message,
                    CalnevikTechException.TipoError.SQL,
                    ex);

                _nex.AgregarValorParametros();

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
            catch (Exception ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Obtener Linea MaxId: " + ex.Message,
                    CalnevikTechException.TipoError.Tecnico,
                    ex);

                _nex.AgregarValorParametros();

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
        }

        #endregion

        #region Transaccionales (SP)

        ///<summary>
        /// Eliminar Linea en forma física
        /// </summary>
        public static void EliminarLinea(int idLinea)
        {

            // The DataSet returned by EjecutarSPfromXML is discarded, so this method reports no
            // count of deleted rows and gives no signal when no row matched.
            string _sp_name = "[dbo].[EliminarLineaPorId]";
            try
            {
                ContextZ ctx = new ContextZ(TXMode.TxSupported, true);
                DataAccess _dataAccess = ContextZ.CurrentConnection;

                _dataAccess.removeParams();

                //Parametro de entrada
                _dataAccess.CrearParam("@IdLinea", CalnevikDbType.Int, 0, ParameterDirection.Input, idLinea);

                // Only an exception tells the caller that the delete failed; a normal return
                // carries no result.
                _dataAccess.EjecutarSPfromXML(_sp_name);
            }
            catch (SqlException ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Eliminar Linea Por Id: " + ex.Message,
                    CalnevikTechException.TipoError.SQL,
                    ex);

                // The id is recorded so a failed delete names the row it targeted.
                _nex.AgregarValorParametros(idLinea);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
            catch (Exception ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Eliminar Linea Por Id: " + ex.Message,
                    CalnevikTechException.TipoError.Tecnico,
                    ex);

                _nex.AgregarValorParametros(idLinea);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
        }

        ///<summary>
        /// Eliminar LineaPorCampo en forma física
        /// </summary>
        public static void EliminarLineaPorCampo(string nombreCampo, string valorCampo)
        {

            // Deletes by a column name and value pair; the procedure decides how the name is
            // applied.
            string _sp_name = "[dbo].[EliminarLineaPorCampo]";
            try
            {
                ContextZ ctx = new ContextZ(TXMode.TxSupported, true);
                DataAccess _dataAccess = ContextZ.CurrentConnection;

                _dataAccess.removeParams();

                //Parametro de entrada
                _dataAccess.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                // For this single pair, the name is created first with size 100 and the value
                // second with size 1000.
                _dataAccess.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);

                _dataAccess.EjecutarSPfromXML(_sp_name);
            }
            catch (SqlException ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Eliminar Linea Por Campo: " + ex.Message,
                    CalnevikTechException.TipoError.SQL,
                    ex);

                // The arguments are recorded name before value, matching the signature.
                _nex.AgregarValorParametros(nombreCampo, valorCampo);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
            catch (Exception ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Eliminar Linea Por Campo: " + ex.Message,
                    CalnevikTechException.TipoError.Tecnico,
                    ex);

                _nex.AgregarValorParametros(nombreCampo, valorCampo);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
        }

        ///<summary>
        /// Eliminar LineaPorCampos en forma física
        /// </summary>
        public static void EliminarLineaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {

            // In this overload and the next two, each pair's parameters are created value first
            // and name second. The exception still records the arguments in signature order, name
            // before value.
            string _sp_name = "[dbo].[EliminarLineaPorCampos]";
            try
            {
                ContextZ ctx = new ContextZ(TXMode.TxSupported, true);
                DataAccess _dataAccess = ContextZ.CurrentConnection;

                _dataAccess.removeParams();

                //Parametro de entrada
                _dataAccess.CrearParam("@valorCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo);
                _dataAccess.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo);
                _dataAccess.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo2);
                _dataAccess.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo2);

                // As with the other deletes, the returned DataSet is not read.
                _dataAccess.EjecutarSPfromXML(_sp_name);
            }
            catch (SqlException ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Eliminar Linea Por Campos: " + ex.Message,
                    CalnevikTechException.TipoError.SQL,
                    ex);

                // The four strings are recorded in the order the caller passed them.
                _nex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
            catch (Exception ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Eliminar Linea Por Campos: " + ex.Message,
                    CalnevikTechException.TipoError.Tecnico,
                    ex);

                _nex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
        }

        ///<summary>
        /// Eliminar LineaPorCampos en forma física
        /// </summary>
        public static void EliminarLineaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {

            // Six strings select this overload, which runs EliminarLineaPorCampos3.
            string _sp_name = "[dbo].[EliminarLineaPorCampos3]";
            try
            {
                ContextZ ctx = new ContextZ(TXMode.TxSupported, true);
                DataAccess _dataAccess = ContextZ.CurrentConnection;

                _dataAccess.removeParams();

                //Parametro de entrada
                _dataAccess.CrearParam("@valorCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo);
                _dataAccess.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo);
                _dataAccess.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo2);
                _dataAccess.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo2);
                // The third pair is added value first, like the pairs before it.
                _dataAccess.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo3);
                _dataAccess.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo3);

                _dataAccess.EjecutarSPfromXML(_sp_name);
            }
            catch (SqlException ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Eliminar Linea Por Campos 3: " + ex.Message,
                    CalnevikTechException.TipoError.SQL,
                    ex);

                // The recorded order follows the signature, not the order the parameters were
                // created above.
                _nex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
            catch (Exception ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Eliminar Linea Por Campos 3: " + ex.Message,
                    CalnevikTechException.TipoError.Tecnico,
                    ex);

                _nex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
        }

        ///<summary>
        /// Eliminar LineaPorCampos en forma física
        /// </summary>
        public static void EliminarLineaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {

            // Eight strings select this overload, which runs EliminarLineaPorCampos4.
            string _sp_name = "[dbo].[EliminarLineaPorCampos4]";
            try
            {
                ContextZ ctx = new ContextZ(TXMode.TxSupported, true);
                DataAccess _dataAccess = ContextZ.CurrentConnection;

                _dataAccess.removeParams();

                //Parametro de entrada
                _dataAccess.CrearParam("@valorCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo);
                _dataAccess.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo);
                _dataAccess.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo2);
                _dataAccess.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo2);
                _dataAccess.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo3);
                _dataAccess.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo3);
                // The fourth pair follows the same value-then-name order.
                _dataAccess.CrearParam("@valorCampo4", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo4);
                _dataAccess.CrearParam("@nombreCampo4", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo4);

                _dataAccess.EjecutarSPfromXML(_sp_name);
            }
            catch (SqlException ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Eliminar Linea Por Campos 4: " + ex.Message,
                    CalnevikTechException.TipoError.SQL,
                    ex);

                // All eight arguments are recorded, so the exception shows the whole filter used
                // for the delete.
                _nex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
            catch (Exception ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Eliminar Linea Por Campos 4: " + ex.Message,
                    CalnevikTechException.TipoError.Tecnico,
                    ex);

                _nex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
        }

        ///<summary>
        /// Eliminar LineaTodos en forma física
        /// </summary>
        public static void EliminarLineaTodos()
        {

            // Runs EliminarLineaTodos with no parameters, so nothing passed from this class limits
            // which rows the procedure removes.
            string _sp_name = "[dbo].[EliminarLineaTodos]";
            try
            {
                ContextZ ctx = new ContextZ(TXMode.TxSupported, true);
                DataAccess _dataAccess = ContextZ.CurrentConnection;

                _dataAccess.removeParams();

                // As with the other deletes, nothing is returned.
                _dataAccess.EjecutarSPfromXML(_sp_name);
            }
            catch (SqlException ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Eliminar Linea Todos: " + ex.Message,
                    CalnevikTechException.TipoError.SQL,
                    ex);

                // No arguments exist to record; only the procedure name identifies the failure.
                _nex.AgregarValorParametros();

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
            catch (Exception ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Eliminar Linea Todos: " + ex.Message,
                    CalnevikTechException.TipoError.Tecnico,
                    ex);

                _nex.AgregarValorParametros();

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
        }

        ///<summary>
        /// Insertar Linea
        /// </summary>
        public static void InsertarLinea(int idLinea, int? idTorneo, string nombre, string descripcion, decimal? idTipoCompeticion)
        {

            // The caller supplies the new row's id; no id is read back after the insert.
            // ObtenerLineaMaxId is the method in this class that returns the highest id.
            string _sp_name = "[dbo].[InsertarLinea]";
            try
            {
                ContextZ ctx = new ContextZ(TXMode.TxSupported, true);
                DataAccess _dataAccess = ContextZ.CurrentConnection;

                _dataAccess.removeParams();

                //Parametro de entrada
                _dataAccess.CrearParam("@IdLinea", CalnevikDbType.Int, 0, ParameterDirection.Input, idLinea);
                // idTorneo is an int? passed unchanged; how a null reaches the procedure is
                // decided inside CrearParam.
                _dataAccess.CrearParam("@IdTorneo", CalnevikDbType.Int, 0, ParameterDirection.Input, idTorneo);
                _dataAccess.CrearParam("@Nombre", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombre);
                // Nombre and Descripcion are both declared VarChar with size 100.
                _dataAccess.CrearParam("@Descripcion", CalnevikDbType.VarChar, 100, ParameterDirection.Input, descripcion);
                // idTipoCompeticion is sent as CalnevikDbType.Int with size 0, like the other ids
                // in this call.
                _dataAccess.CrearParam("@IdTipoCompeticion", CalnevikDbType.Int, 0, ParameterDirection.Input, idTipoCompeticion);

                _dataAccess.EjecutarSPfromXML(_sp_name);
            }
            catch (SqlException ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Insertar Linea: " + ex.Message,
                    CalnevikTechException.TipoError.SQL,
                    ex);

                // All five arguments, nulls included, are recorded in signature order.
                _nex.AgregarValorParametros(idLinea, idTorneo, nombre, descripcion, idTipoCompeticion);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
            catch (Exception ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Insertar Linea: " + ex.Message,
                    CalnevikTechException.TipoError.Tecnico,
                    ex);

                _nex.AgregarValorParametros(idLinea, idTorneo, nombre, descripcion, idTipoCompeticion);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
        }

        ///<summary>
        /// Modificar Linea por ID
        /// </summary>
        public static void ModificarLinea(int idLinea, int? idTorneo, string nombre, string descripcion, int? idTipoCompeticion)
        {

            // The update sends the same five parameters as InsertarLinea, with @IdLinea
            // identifying the row; which row changes is decided by the procedure.
            string _sp_name = "[dbo].[ModificarLinea]";
            try
            {
                ContextZ ctx = new ContextZ(TXMode.TxSupported, true);
                DataAccess _dataAccess = ContextZ.CurrentConnection;

                _dataAccess.removeParams();

                //Parametro de entrada
                _dataAccess.CrearParam("@IdLinea", CalnevikDbType.Int, 0, ParameterDirection.Input, idLinea);
                _dataAccess.CrearParam("@IdTorneo", CalnevikDbType.Int, 0, ParameterDirection.Input, idTorneo);
                _dataAccess.CrearParam("@Nombre", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombre);
                _dataAccess.CrearParam("@Descripcion", CalnevikDbType.VarChar, 100, ParameterDirection.Input, descripcion);
                // In this signature idTipoCompeticion is an int?, and it is sent as Int with size
                // 0.
                _dataAccess.CrearParam("@IdTipoCompeticion", CalnevikDbType.Int, 0, ParameterDirection.Input, idTipoCompeticion);

                // The DataSet is discarded, so the method gives no sign of whether any row was
                // changed.
                _dataAccess.EjecutarSPfromXML(_sp_name);
            }
            catch (SqlException ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Modificar Linea: " + ex.Message,
                    CalnevikTechException.TipoError.SQL,
                    ex);

                // The recorded values match those sent, so a failed update can be replayed from
                // the exception.
                _nex.AgregarValorParametros(idLinea, idTorneo, nombre, descripcion, idTipoCompeticion);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
            catch (Exception ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Modificar Linea: " + ex.Message,
                    CalnevikTechException.TipoError.Tecnico,
                    ex);

                _nex.AgregarValorParametros(idLinea, idTorneo, nombre, descripcion, idTipoCompeticion);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
        }

        ///<summary>
        /// Buscar Linea por nombre y descripcion
        /// </summary>
        public static DataTable BuscarLinea(string nombre, string descripcion)
        {

            // Searches by name and description, both sent as VarChar with size 100, and returns
            // the rows the procedure selects.
            string _sp_name = "[dbo].[BuscarLinea]";
            try
            {
                ContextZ ctx = new ContextZ(TXMode.TxSupported, true);
                DataAccess _dataAccess = ContextZ.CurrentConnection;

                _dataAccess.removeParams();

                //Parametro de entrada
                _dataAccess.CrearParam("@Nombre", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombre);
                _dataAccess.CrearParam("@Descripcion", CalnevikDbType.VarChar, 100, ParameterDirection.Input, descripcion);

                DataSet aDataSet = _dataAccess.EjecutarSPfromXML(_sp_name);

                // The first table is returned as is; a result without a table throws inside the
                // try and is reported as Tecnico.
                return aDataSet.Tables[0];
            }
            catch (SqlException ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Buscar Linea: " + ex.Message,
                    CalnevikTechException.TipoError.SQL,
                    ex);

                // Both search terms are recorded, name before description.
                _nex.AgregarValorParametros(nombre, descripcion);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
            catch (Exception ex)
            {
                ObrilinTechException _nex = new ObrilinTechException(
                    "Error al Buscar Linea: " + ex.Message,
                    CalnevikTechException.TipoError.Tecnico,
                    ex);

                // The general branch records the same two terms, so every failure of this search
                // carries the same context.
                _nex.AgregarValorParametros(nombre, descripcion);

                _nex.AgregarSP(_sp_name);

                throw _nex;
            }
        }
        #endregion
    }
}
