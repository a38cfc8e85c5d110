/*
 * Reads, searches, inserts, updates and deletes province rows by calling SQL Server stored
 * procedures, with one public static method per procedure. Every method follows the same order:
 * construct a ContextZ, read the static ContextZ.CurrentConnection, call removeParams, add input
 * parameters with CrearParam, then run the procedure with EjecutarSPfromXML. Read methods return
 * the first DataTable of the resulting DataSet, while InsertarProvincia and ObtenerProvinciaMaxId
 * convert the first cell of that table to an int. Any exception is caught and rethrown as an
 * ObrilinTechException carrying a Spanish message prefix, an SQL or TECNICO error type, the call's
 * argument values and the procedure name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Calnevik.Exceptions;
using Calnevik.DAC.SqlServerCe;

namespace Obrilin.DAC
{
    /// <summary>
    /// Clase ProvinciaDAC con los Métodos de acceso a datos.
    /// </summary>
    public static class ProvinciaDAC
    {
        /// <summary>
        /// Método ObtenerProvinciaPorId: Método que recibe como parámetros los campos correspondientes y devuelve un datatable
        /// </summary>
        public static DataTable ObtenerProvinciaPorId(int idProvincia)
        {
            // The procedure name is a const in each method. The same string is both executed and
            // attached to the wrapped exception by AgregarSP in both catch blocks, so the two
            // always name the same procedure.
            const string strStoredProcedure = "[dbo].[ObtenerProvinciasPorId]";
            try
            {
                // ContextZ is constructed with TXMode.TNoMTS and true before the static
                // CurrentConnection is read. Every method in this class repeats these two steps in
                // this order, so a change to how the connection is obtained has to be made in each
                // method.
                var context = new ContextZ(TXMode.TNoMTS, true);
                var data = ContextZ.CurrentConnection;
                // CurrentConnection is a static property that every method here reads. For that
                // reason removeParams is called on it before any CrearParam, so the parameters
                // added next are the ones meant for this procedure.
                data.removeParams();

                // The id is sent as an Int with size 0. The Int and Boolean parameters in this
                // class all use size 0, while the VarChar ones carry an explicit length.
                data.CrearParam("@IdProvincia", CalnevikDbType.Int, 0, ParameterDirection.Input, idProvincia);

                var dataSet = data.EjecutarSPfromXML(strStoredProcedure);

                // Only the first table of the returned DataSet is handed back. If the procedure
                // yields no table, Tables[0] throws IndexOutOfRangeException, which the general
                // catch below wraps as TECNICO.
                return dataSet.Tables[0];
            }
            catch (SqlException ex)
            {
                // SqlException is caught first and tagged TipoError.SQL. C# requires this more
                // specific clause to come before catch (Exception). For example, a SqlException
                // whose Message is "Timeout expired" becomes an ObrilinTechException with the
                // message "Error al Obtener Provincia Por Id: Timeout expired", and the original
                // exception is passed to its constructor.
                var ztex = new Exceptions.ObrilinTechException("Error al Obtener Provincia Por Id: " + ex.Message, CalnevikTechException.TipoError.SQL, ex);
                // The call's arguments are attached in signature order, so the wrapped exception
                // holds the id that was sent to the procedure.
                ztex.AgregarValorParametros(idProvincia);
                ztex.AgregarSP(strStoredProcedure);
                // A new ObrilinTechException is thrown instead of rethrowing ex, so callers of
                // this class receive this type whatever failed underneath.
                throw ztex;
            }
            catch (Exception ex)
            {
                // Anything that is not a SqlException lands here, including failures from
                // ContextZ, CrearParam or the Tables[0] lookup. It gets TipoError.TECNICO with the
                // same prefix, parameter values and procedure name as the SQL branch.
                var ztex = new Exceptions.ObrilinTechException("Error al Obtener Provincia Por Id: " + ex.Message, CalnevikTechException.TipoError.TECNICO, ex);
                ztex.AgregarValorParametros(idProvincia);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
        }

        /// <summary>
        /// Método ObtenerPorCampo: Método que recibe como parámetros los campos correspondientes y devuelve un datatable
        /// </summary>
        public static DataTable ObtenerProvinciaPorCampo(String nombreCampo, String valorCampo)
        {
            // Both the column name and its value go to the procedure as parameters. This method
            // does no check on either string, so null or empty values reach CrearParam unchanged.
            const string strStoredProcedure = "[dbo].[ObtenerProvinciasPorCampo]";
            try
            {
                var context = new ContextZ(TXMode.TNoMTS, true);
                var data = ContextZ.CurrentConnection;
                data.removeParams();

                // Column names are declared with length 100 and values with length 1000. All the
                // read overloads that take name/value pairs use this same pair of sizes.
                data.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                data.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);

                var dataSet = data.EjecutarSPfromXML(strStoredProcedure);

                // The first table is returned as it comes, so a filter that matches nothing gives
                // back whatever table the procedure produced, possibly with no rows.
                return dataSet.Tables[0];
            }
            catch (SqlException ex)
            {
                // The message suffix "Por Campo" sets this lookup apart from the by-id and
                // multi-field lookups, since all of them share the same exception type and error
                // codes.
                var ztex = new Exceptions.ObrilinTechException("Error al Obtener Provincia Por Campo: " + ex.Message, CalnevikTechException.TipoError.SQL, ex);
                // Name and value are recorded in the order nombreCampo, valorCampo, which matches
                // the method signature.
                ztex.AgregarValorParametros(nombreCampo, valorCampo);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
            catch (Exception ex)
            {
                // Failures that are not SqlException, such as a missing result table, are tagged
                // TECNICO here with the same two recorded values.
                var ztex = new Exceptions.ObrilinTechException("Error al Obtener Provincia Por Campo: " + ex.Message, CalnevikTechException.TipoError.TECNICO, ex);
                ztex.AgregarValorParametros(nombreCampo, valorCampo);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
        }

        /// <summary>
        /// Método ObtenerProvinciaPorCampos: Método que recibe como parámetros los campos correspondientes y devuelve un datatable
        /// </summary>
        public static DataTable ObtenerProvinciaPorCampos(String nombreCampo, String valorCampo, String nombreCampo2, String valorCampo2)
        {
            // This four-string overload runs ObtenerProvinciasPorCampos, and the six- and
            // eight-string overloads run ObtenerProvinciasPorCampos3 and
            // ObtenerProvinciasPorCampos4. The compiler picks the overload from the argument
            // count. For example, a call with six strings ("a","1","b","2","c","3") goes to the
            // Campos3 procedure with three name/value pairs.
            const string strStoredProcedure = "[dbo].[ObtenerProvinciasPorCampos]";
            try
            {
                var context = new ContextZ(TXMode.TNoMTS, true);
                var data = ContextZ.CurrentConnection;
                data.removeParams();

                // Pairs are added as name then value, the first pair before the second. The second
                // pair's parameter names carry the suffix 2, and each keeps the 100/1000 lengths.
                data.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                data.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                data.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
                data.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);

                var dataSet = data.EjecutarSPfromXML(strStoredProcedure);

                // As in the single-field lookup, only Tables[0] is returned, and an empty DataSet
                // throws before reaching the caller.
                return dataSet.Tables[0];
            }
            catch (SqlException ex)
            {
                // All four strings are recorded in signature order, so the wrapped exception shows
                // both name/value pairs that were sent.
                var ztex = new Exceptions.ObrilinTechException("Error al Obtener Provincia Por Campos: " + ex.Message, CalnevikTechException.TipoError.SQL, ex);
                ztex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
            catch (Exception ex)
            {
                var ztex = new Exceptions.ObrilinTechException("Error al Obtener Provincia Por Campos: " + ex.Message, CalnevikTechException.TipoError.TECNICO, ex);
                ztex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
        }

        /// <summary>
        /// Método ObtenerProvinciaPorCampos: Método que recibe como parámetros los campos correspondientes y devuelve un datatable
        /// </summary>
        public static DataTable ObtenerProvinciaPorCampos(String nombreCampo, String valorCampo, String nombreCampo2, String valorCampo2, String nombreCampo3, String valorCampo3)
        {
            // Six strings select this overload and the procedure with the suffix 3. The exception
            // messages say "Por Campos 3", which lets the three-pair case be told apart from the
            // two-pair one.
            const string strStoredProcedure = "[dbo].[ObtenerProvinciasPorCampos3]";
            try
            {
                var context = new ContextZ(TXMode.TNoMTS, true);
                var data = ContextZ.CurrentConnection;
                data.removeParams();

                // The three pairs are created in order, name before value, with the suffixes none,
                // 2 and 3.
                data.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                data.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                data.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
                data.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
                data.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo3);
                data.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo3);

                var dataSet = data.EjecutarSPfromXML(strStoredProcedure);

                // Only the first table is returned, as in the other multi-field lookups.
                return dataSet.Tables[0];
            }
            catch (SqlException ex)
            {
                // Six values are attached in signature order, one name/value pair after another.
                var ztex = new Exceptions.ObrilinTechException("Error al Obtener Provincia Por Campos 3: " + ex.Message, CalnevikTechException.TipoError.SQL, ex);
                ztex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
            catch (Exception ex)
            {
                var ztex = new Exceptions.ObrilinTechException("Error al Obtener Provincia Por Campos 3: " + ex.Message, CalnevikTechException.TipoError.TECNICO, ex);
                ztex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
        }

        /// <summary>
        /// Método ObtenerProvinciaPorCampos: Método que recibe como parámetros los campos correspondientes y devuelve un datatable
        /// </summary>
        public static DataTable ObtenerProvinciaPorCampos(String nombreCampo, String valorCampo, String nombreCampo2, String valorCampo2, String nombreCampo3, String valorCampo3, String nombreCampo4, String valorCampo4)
        {
            // Eight strings select this overload and ObtenerProvinciasPorCampos4. It is the
            // largest filter these read methods support; four pairs is the limit in this class.
            const string strStoredProcedure = "[dbo].[ObtenerProvinciasPorCampos4]";
            try
            {
                var context = new ContextZ(TXMode.TNoMTS, true);
                var data = ContextZ.CurrentConnection;
                data.removeParams();

                // Four pairs are sent, each name with length 100 and each value with length 1000,
                // in the order of the signature.
                data.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                data.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                data.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
                data.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
                data.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo3);
                data.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo3);
                data.CrearParam("@nombreCampo4", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo4);
                data.CrearParam("@valorCampo4", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo4);

                var dataSet = data.EjecutarSPfromXML(strStoredProcedure);

                // The first table of the result is returned, and a missing table throws and is
                // wrapped as TECNICO.
                return dataSet.Tables[0];
            }
            catch (SqlException ex)
            {
                // The "Por Campos 4" suffix and all eight argument values identify this overload
                // in the wrapped exception.
                var ztex = new Exceptions.ObrilinTechException("Error al Obtener Provincia Por Campos 4: " + ex.Message, CalnevikTechException.TipoError.SQL, ex);
                ztex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
            catch (Exception ex)
            {
                var ztex = new Exceptions.ObrilinTechException("Error al Obtener Provincia Por Campos 4: " + ex.Message, CalnevikTechException.TipoError.TECNICO, ex);
                ztex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
        }

        /// <summary>
        /// Método ObtenerTodos: Método que devuelve un datatable con todos los datos de la tabla
        /// </summary>
        public static DataTable ObtenerProvinciaTodos()
        {
            // No filter parameters are added, but removeParams still runs before execution,
            // keeping the same order of steps as every other method.
            const string strStoredProcedure = "[dbo].[ObtenerProvinciasTodos]";
            try
            {
                var context = new ContextZ(TXMode.TNoMTS, true);
                var data = ContextZ.CurrentConnection;
                data.removeParams();

                var dataSet = data.EjecutarSPfromXML(strStoredProcedure);

                // The whole first table is returned, with no paging or filtering done in this
                // code.
                return dataSet.Tables[0];
            }
            catch (SqlException ex)
            {
                var ztex = new Exceptions.ObrilinTechException("Error al Obtener Provincia Todos: " + ex.Message, CalnevikTechException.TipoError.SQL, ex);
                // AgregarValorParametros is called with no arguments because this procedure takes
                // none. The call is kept so that every wrapped exception goes through the same
                // steps.
                ztex.AgregarValorParametros();
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
            catch (Exception ex)
            {
                var ztex = new Exceptions.ObrilinTechException("Error al Obtener Provincia Todos: " + ex.Message, CalnevikTechException.TipoError.TECNICO, ex);
                ztex.AgregarValorParametros();
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
        }

        /// <summary>
        /// Método ObtenerMaxId: Método que devuelve un campo entero con el máximo de la tabla
        /// </summary>
        public static int ObtenerProvinciaMaxId()
        {
            // Returns one converted number instead of a table, read from the first cell of the
            // first row of the result.
            const string strStoredProcedure = "[dbo].[ObtenerProvinciasMaxId]";
            try
            {
                var context = new ContextZ(TXMode.TNoMTS, true);
                var data = ContextZ.CurrentConnection;
                data.removeParams();

                // The first cell of the first result table goes through Convert.ToInt32. A value
                // that cannot be converted throws, which the general catch wraps as TECNICO.
                return Convert.ToInt32(data.EjecutarSPfromXML(strStoredProcedure).Tables[0].Rows[0][0]);
            }
            catch (SqlException ex)
            {
                // A SqlException raised while the procedure runs is wrapped as SQL, before any
                // conversion is attempted.
                var ztex = new Exceptions.ObrilinTechException("Error al Obtener Provincia MaxId: " + ex.Message, CalnevikTechException.TipoError.SQL, ex);
                ztex.AgregarValorParametros();
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
            catch (Exception ex)
            {
                // This clause is also reached when the procedure returns no table or a table with
                // no rows, because Tables[0] or Rows[0] then throws IndexOutOfRangeException.
                var ztex = new Exceptions.ObrilinTechException("Error al Obtener Provincia MaxId: " + ex.Message, CalnevikTechException.TipoError.TECNICO, ex);
                ztex.AgregarValorParametros();
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
        }

        /// <summary>
        /// Método EliminarPorId: Método que elimina un registro en la tabla por el campos correspondiente
        /// </summary>
        public static void EliminarProvincia(int idProvincia)
        {
            // Runs the delete procedure and discards the DataSet that EjecutarSPfromXML returns.
            // No row count reaches the caller, so only an exception shows that something went
            // wrong.
            const string strStoredProcedure = "[dbo].[EliminarProvinciasPorId]";
            try
            {
                var context = new ContextZ(TXMode.TNoMTS, true);
                var data = ContextZ.CurrentConnection;
                data.removeParams();

                // The id is sent as an Int with size 0, the same way ObtenerProvinciaPorId sends
                // it.
                data.CrearParam("@IdProvincia", CalnevikDbType.Int, 0, ParameterDirection.Input, idProvincia);

                data.EjecutarSPfromXML(strStoredProcedure);
            }
            catch (SqlException ex)
            {
                // SQL errors from the delete, such as a constraint failure raised by the server,
                // are tagged SQL with the id attached.
                var ztex = new Exceptions.ObrilinTechException("Error al Eliminar Provincia Por Id: " + ex.Message, CalnevikTechException.TipoError.SQL, ex);
                ztex.AgregarValorParametros(idProvincia);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
            catch (Exception ex)
            {
                var ztex = new Exceptions.ObrilinTechException("Error al Eliminar Provincia Por Id: " + ex.Message, CalnevikTechException.TipoError.TECNICO, ex);
                ztex.AgregarValorParametros(idProvincia);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
        }

        /// <summary>
        /// Método EliminarPorCampo: Método que elimina un registro en la tabla por el campos correspondiente
        /// </summary>
        public static void EliminarProvinciaPorCampo(String nombreCampo, String valorCampo)
        {
            // Deletes through a single name/value pair. Like the read version, it passes both
            // strings to the procedure without checking them.
            const string strStoredProcedure = "[dbo].[EliminarProvinciasPorCampo]";
            try
            {
                var context = new ContextZ(TXMode.TNoMTS, true);
                var data = ContextZ.CurrentConnection;
                data.removeParams();

                // Here the name is created before the value, unlike the two- to four-pair delete
                // overloads, which create each value first.
                data.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                data.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);

                data.EjecutarSPfromXML(strStoredProcedure);
            }
            catch (SqlException ex)
            {
                // The recorded order is nombreCampo then valorCampo, the same as the signature.
                var ztex = new Exceptions.ObrilinTechException("Error al Eliminar Provincia Por Campo: " + ex.Message, CalnevikTechException.TipoError.SQL, ex);
                ztex.AgregarValorParametros(nombreCampo, valorCampo);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
            catch (Exception ex)
            {
                var ztex = new Exceptions.ObrilinTechException("Error al Eliminar Provincia Por Campo: " + ex.Message, CalnevikTechException.TipoError.TECNICO, ex);
                ztex.AgregarValorParametros(nombreCampo, valorCampo);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
        }

        /// <summary>
        /// Método EliminarPorCampos: Método que elimina un registro en la tabla por los campos correspondientes
        /// </summary>
        public static void EliminarProvinciaPorCampos(String nombreCampo, String valorCampo, String nombreCampo2, String valorCampo2)
        {
            // Four strings select this two-pair delete, which runs EliminarProvinciasPorCampos.
            const string strStoredProcedure = "[dbo].[EliminarProvinciasPorCampos]";
            try
            {
                var context = new ContextZ(TXMode.TNoMTS, true);
                var data = ContextZ.CurrentConnection;
                data.removeParams();

                // In the delete overloads, each value is created before its name. Here the value
                // is declared with size 1000 and the name with size 100, as in the read overloads.
                data.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                data.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                data.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
                data.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);

                // The result is ignored, so a delete that matches no rows looks the same to the
                // caller as one that removes some.
                data.EjecutarSPfromXML(strStoredProcedure);
            }
            catch (SqlException ex)
            {
                var ztex = new Exceptions.ObrilinTechException("Error al Eliminar Provincia Por Campos: " + ex.Message, CalnevikTechException.TipoError.SQL, ex);
                // Arguments are recorded in signature order, name before value, even though the
                // parameters above were created value first.
                ztex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
            catch (Exception ex)
            {
                var ztex = new Exceptions.ObrilinTechException("Error al Eliminar Provincia Por Campos: " + ex.Message, CalnevikTechException.TipoError.TECNICO, ex);
                ztex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
        }

        /// <summary>
        /// Método EliminarPorCampos: Método que elimina un registro en la tabla por los campos correspondientes
        /// </summary>
        public static void EliminarProvinciaPorCampos(String nombreCampo, String valorCampo, String nombreCampo2, String valorCampo2, String nombreCampo3, String valorCampo3)
        {
            // Six strings select this three-pair delete against EliminarProvinciasPorCampos3.
            const string strStoredProcedure = "[dbo].[EliminarProvinciasPorCampos3]";
            try
            {
                var context = new ContextZ(TXMode.TNoMTS, true);
                var data = ContextZ.CurrentConnection;
                data.removeParams();

                data.CrearParam("@valorCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo);
                data.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo);
                data.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo2);
                data.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo2);
                data.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo3);
                data.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo3);

                // As with the other deletes, the DataSet is not read, and only an exception
                // signals failure.
                data.EjecutarSPfromXML(strStoredProcedure);
            }
            catch (SqlException ex)
            {
                var ztex = new Exceptions.ObrilinTechException("Error al Eliminar Provincia Por Campos 3: " + ex.Message, CalnevikTechException.TipoError.SQL, ex);
                // The exception records the six arguments in signature order, name before value,
                // whatever order the parameters were created in.
                ztex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
            catch (Exception ex)
            {
                var ztex = new Exceptions.ObrilinTechException("Error al Eliminar Provincia Por Campos 3: " + ex.Message, CalnevikTechException.TipoError.TECNICO, ex);
                ztex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
        }

        /// <summary>
        /// Método EliminarPorCampos: Método que elimina un registro en la tabla por los campos correspondientes
        /// </summary>
        public static void EliminarProvinciaPorCampos(String nombreCampo, String valorCampo, String nombreCampo2, String valorCampo2, String nombreCampo3, String valorCampo3, String nombreCampo4, String valorCampo4)
        {
            // Eight strings select this four-pair delete against EliminarProvinciasPorCampos4.
            const string strStoredProcedure = "[dbo].[EliminarProvinciasPorCampos4]";
            try
            {
                var context = new ContextZ(TXMode.TNoMTS, true);
                var data = ContextZ.CurrentConnection;
                data.removeParams();

                data.CrearParam("@valorCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo);
                data.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo);
                data.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo2);
                data.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo2);
                data.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo3);
                data.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo3);
                data.CrearParam("@valorCampo4", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo4);
                data.CrearParam("@nombreCampo4", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo4);

                // The result is discarded here as well, so the method gives no sign of how many
                // rows were removed.
                data.EjecutarSPfromXML(strStoredProcedure);
            }
            catch (SqlException ex)
            {
                var ztex = new Exceptions.ObrilinTechException("Error al Eliminar Provincia Por Campos 4: " + ex.Message, CalnevikTechException.TipoError.SQL, ex);
                // All eight arguments are attached, with the suffix "Por Campos 4" in the message
                // telling this overload apart.
                ztex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
            catch (Exception ex)
            {
                var ztex = new Exceptions.ObrilinTechException("Error al Eliminar Provincia Por Campos 4: " + ex.Message, CalnevikTechException.TipoError.TECNICO, ex);
                ztex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
        }

        /// <summary>
        /// Método EliminarTodos: Método que elimina todos los registros de la tabla
        /// </summary>
        public static void EliminarProvinciaTodos()
        {
            // Runs EliminarProvinciasTodos with no parameters and ignores its result. As with the
            // other deletes, only an exception tells the caller something went wrong.
            const string strStoredProcedure = "[dbo].[EliminarProvinciasTodos]";
            try
            {
                var context = new ContextZ(TXMode.TNoMTS, true);
                var data = ContextZ.CurrentConnection;
                data.removeParams();

                data.EjecutarSPfromXML(strStoredProcedure);
            }
            catch (SqlException ex)
            {
                var ztex = new Exceptions.ObrilinTechException("Error al Eliminar Provincia Todos: " + ex.Message, CalnevikTechException.TipoError.SQL, ex);
                // The parameter list attached to the exception is empty because the method takes
                // no arguments.
                ztex.AgregarValorParametros();
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
            catch (Exception ex)
            {
                var ztex = new Exceptions.ObrilinTechException("Error al Eliminar Provincia Todos: " + ex.Message, CalnevikTechException.TipoError.TECNICO, ex);
                ztex.AgregarValorParametros();
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
        }

        /// <summary>
        /// Método Insertar: Método que inserta un registro en la tabla
        /// </summary>
        public static int InsertarProvincia(int idProvincia, String nombre, String descripcion, bool activo)
        {
            // The caller supplies the id, which is sent as @IdProvincia with the name, description
            // and active flag. The int returned is whatever the procedure puts in the first cell
            // of its first result table.
            const string strStoredProcedure = "[dbo].[InsertarProvincias]";
            try
            {
                var context = new ContextZ(TXMode.TNoMTS, true);
                var data = ContextZ.CurrentConnection;
                data.removeParams();

                data.CrearParam("@IdProvincia", CalnevikDbType.Int, 0, ParameterDirection.Input, idProvincia);
                // Nombre is declared with length 100 and Descripcion with length 300.
                // ModificarProvincia and BuscarProvincia use the same two lengths, so changing a
                // column size means editing all three methods.
                data.CrearParam("@Nombre", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombre);
                data.CrearParam("@Descripcion", CalnevikDbType.VarChar, 300, ParameterDirection.Input, descripcion);
                // The bool is sent as a Boolean with size 0, like the Int id.
                data.CrearParam("@Activo", CalnevikDbType.Boolean, 0, ParameterDirection.Input, activo);

                // Convert.ToInt32 is applied to the first cell of the first result table. It throws
                // if that value cannot be converted, and the general catch wraps that as TECNICO.
                return Convert.ToInt32(data.EjecutarSPfromXML(strStoredProcedure).Tables[0].Rows[0][0]);
            }
            catch (SqlException ex)
            {
                // SQL errors, such as a duplicate id rejected by the server, are tagged SQL with
                // all four input values attached.
                var ztex = new Exceptions.ObrilinTechException("Error al Insertar Provincia: " + ex.Message, CalnevikTechException.TipoError.SQL, ex);
                ztex.AgregarValorParametros(idProvincia, nombre, descripcion, activo);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
            catch (Exception ex)
            {
                // Conversion failures on the returned cell, a missing result row and non-SQL
                // errors all end up here as TECNICO.
                var ztex = new Exceptions.ObrilinTechException("Error al Insertar Provincia: " + ex.Message, CalnevikTechException.TipoError.TECNICO, ex);
                ztex.AgregarValorParametros(idProvincia, nombre, descripcion, activo);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
        }

        /// <summary>
        /// Método Modificar: Método que modifica un registro en la tabla por los campos correspondientes
        /// </summary>
        public static void ModificarProvincia(int idProvincia, String nombre, String descripcion, bool activo)
        {
            // Sends the same four parameters as InsertarProvincia, with the same types and
            // lengths, to ModificarProvincias, and returns nothing.
            const string strStoredProcedure = "[dbo].[ModificarProvincias]";
            try
            {
                var context = new ContextZ(TXMode.TNoMTS, true);
                var data = ContextZ.CurrentConnection;
                data.removeParams();

                data.CrearParam("@IdProvincia", CalnevikDbType.Int, 0, ParameterDirection.Input, idProvincia);
                data.CrearParam("@Nombre", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombre);
                data.CrearParam("@Descripcion", CalnevikDbType.VarChar, 300, ParameterDirection.Input, descripcion);
                data.CrearParam("@Activo", CalnevikDbType.Boolean, 0, ParameterDirection.Input, activo);

                // The DataSet is ignored, so an update whose id matches no row is not detected by
                // this method.
                data.EjecutarSPfromXML(strStoredProcedure);
            }
            catch (SqlException ex)
            {
                // The id, name, description and flag are recorded in signature order, so the
                // wrapped exception shows the values that were to be written.
                var ztex = new Exceptions.ObrilinTechException("Error al Modificar Provincia: " + ex.Message, CalnevikTechException.TipoError.SQL, ex);
                ztex.AgregarValorParametros(idProvincia, nombre, descripcion, activo);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
            catch (Exception ex)
            {
                var ztex = new Exceptions.ObrilinTechException("Error al Modificar Provincia: " + ex.Message, CalnevikTechException.TipoError.TECNICO, ex);
                ztex.AgregarValorParametros(idProvincia, nombre, descripcion, activo);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
        }

        /// <summary>
        /// Método Buscar: Método que busca un registro en la tabla. Devuelve un DataTable
        /// </summary>
        public static DataTable BuscarProvincia(String nombre, String descripcion, Boolean? activo)
        {
            // activo is a Boolean?, so a caller can leave it unset. When it has no value, boxing
            // it to object for CrearParam and AgregarValorParametros produces a null reference.
            const string strStoredProcedure = "[dbo].[BuscarProvincias]";
            try
            {
                var context = new ContextZ(TXMode.TNoMTS, true);
                var data = ContextZ.CurrentConnection;
                data.removeParams();

                // Unlike Insertar and Modificar, no id parameter is sent here; only the three
                // search fields go to the procedure.
                data.CrearParam("@Nombre", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombre);
                data.CrearParam("@Descripcion", CalnevikDbType.VarChar, 300, ParameterDirection.Input, descripcion);
                data.CrearParam("@Activo", CalnevikDbType.Boolean, 0, ParameterDirection.Input, activo);

                var dataSet = data.EjecutarSPfromXML(strStoredProcedure);

                // The first table is returned like in the other lookups, and a missing table is
                // wrapped as TECNICO.
                return dataSet.Tables[0];
            }
            catch (SqlException ex)
            {
                var ztex = new Exceptions.ObrilinTechException("Error al Buscar Provincia: " + ex.Message, CalnevikTechException.TipoError.SQL, ex);
                // activo is boxed here too, so an unset filter is recorded as null next to the two
                // strings.
                ztex.AgregarValorParametros(nombre, descripcion, activo);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
            catch (Exception ex)
            {
                // Non-SQL failures of the search are tagged TECNICO with the same three recorded
                // values and the procedure name.
                var ztex = new Exceptions.ObrilinTechException("Error al Buscar Provincia: " + ex.Message, CalnevikTechException.TipoError.TECNICO, ex);
                ztex.AgregarValorParametros(nombre, descripcion, activo);
                ztex.AgregarSP(strStoredProcedure);
                throw ztex;
            }
        }
    }
}
