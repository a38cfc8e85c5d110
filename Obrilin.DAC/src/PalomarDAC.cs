/*
 * Provides static methods that each run one named stored procedure against Palomar records. The
 * procedures cover lookups by state, by id, by one to four field name/value pairs, by search text
 * and by maximum id, plus deletes, activation, insert and update. Every method follows the same
 * order: build a ContextZ in AutoCommit mode, read the static ContextZ.CurrentConnection, clear
 * its parameters, add input parameters, then call EjecutarSPfromXML with the procedure name.
 * Lookups return the first table of the resulting DataSet, and the max-id method converts that
 * table's first cell to an int. Failures are rethrown as ObrilinTechException tagged SQL for
 * SqlException and GENERICO otherwise, and most of them carry the inner exception, the arguments
 * and the procedure name; two methods near the top handle errors differently, as noted at their
 * catch blocks.
 */
using System;
using System.Data;
using Calnevik.DAC.SqlServerCe;
using System.Data.SqlClient;
using Obrilin.Entidades;
using Obrilin.Exceptions;
using Calnevik.DAC.SqlServerCe;
namespace Obrilin.DAC
{
    /// <summary>
    /// Clase para realizar el acceso a datos.
    /// </summary>
    public class PalomarDAC
    {


        /// <summary>
        /// Método que Obtiene Palomares y los devuelve en una tabla. 
        /// </summary>
        /// <returns>Tabla con la entidad Palomar </returns>
        public static DataTable ObtenerPalomaresDadosDeBaja()
        {
            // The procedure takes no parameters, and the caller receives its first result set as
            // it comes back.
            string sp = "[dbo].[ObtenerPalomaresDadosDeBaja]";
            try
            {
                // A fresh ContextZ is built in AutoCommit mode on every call, before the static
                // CurrentConnection is read, so the connection used is whatever that static
                // exposes once construction has run.
                ContextZ miCtx = new ContextZ(TXMode.AutoCommit, true);
                // The connection comes from a static property rather than from the context
                // instance, so every method in this class works on the same shared connection
                // object.
                DataAccess oConnection = ContextZ.CurrentConnection;
                // Parameters are added to the connection object itself, so any parameters it
                // already holds are cleared first; otherwise parameters left over from an earlier
                // call would be sent along with this procedure.
                oConnection.removeParams();                
                // Runs the procedure named in sp with whatever parameters are on the connection at
                // this moment, and returns the results as a DataSet.
                DataSet ds = oConnection.EjecutarSPfromXML(sp);

                // Only the first table is returned. If the procedure yields no result set,
                // indexing Tables[0] throws IndexOutOfRangeException, which the general catch
                // below passes on.
                return ds.Tables[0];
            }
            catch (SqlException ex)
            {
                // This method rethrows the caught exception as it is. Every other method wraps it
                // in a ObrilinTechException, so callers of this one see a raw SqlException or
                // other exception type.
                throw ex;
            }
            catch (Exception ex)
            {
                // Non-SQL failures are rethrown without wrapping as well, so a missing result
                // table also reaches the caller as a plain IndexOutOfRangeException.
                throw ex;
            }
        }

        /// <summary>
        /// Método que Obtiene Palomares y los devuelve en una tabla. 
        /// </summary>
        /// <returns>Tabla con la entidad Palomar </returns>
        public static DataTable ObtenerPalomaresActivos()
        {
            // This has the same no-parameter shape as the method above but calls a different
            // procedure, so the active list and the retired list come from separate queries.
            string sp = "[dbo].[ObtenerPalomaresVigentes]";
            try
            {
                // The context and connection setup is the same as in the other methods. This setup
                // is what lets removeParams and CrearParam below act on the shared connection.
                ContextZ miCtx = new ContextZ(TXMode.AutoCommit, true);
                DataAccess oConnection = ContextZ.CurrentConnection;
                oConnection.removeParams();
                // No CrearParam call comes between clearing and execution, so the procedure runs
                // with an empty parameter list.
                DataSet ds = oConnection.EjecutarSPfromXML(sp);

                // If the procedure returns a result set with no rows, the caller gets an empty
                // table and no exception.
                return ds.Tables[0];
            }
            catch (SqlException ex)
            {
                // The wrapper carries only the message text and the SQL kind. No inner exception,
                // argument values or procedure name are attached, unlike the methods further down.
                throw new ObrilinTechException("Error al obtener Palomares Activos: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL);
            }
            catch (Exception ex)
            {
                // Any other failure, such as a DataSet with no tables, gets the GENERICO kind
                // under the same message prefix.
                throw new ObrilinTechException("Error al obtener Palomares Activos: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.GENERICO);
            }
        }

        /// <summary>
        /// Método que Elimina un registro de Palomar
        /// param name="objPalomar"
        /// </summary>
        public static void EliminarPalomar(Palomar objPalomar)
        {
            // The method takes the whole entity, but the procedure receives only its id.
            string sp = "[dbo].[EliminarPalomar]";
            try
            {
                ContextZ miCtx = new ContextZ(TXMode.AutoCommit, true);
                DataAccess oConnection = ContextZ.CurrentConnection;
                oConnection.removeParams();
                // Only IdPalomar is read from the entity, sent as a 32-bit integer with size 0. If
                // objPalomar is null, a NullReferenceException is raised here, and the general
                // catch wraps it.
                oConnection.CrearParam("@idPalomar", CalnevikDbType.Int32, 0, ParameterDirection.Input, objPalomar.IdPalomar);
                // The returned DataSet is not read. Success is signalled only by the method
                // returning without an exception.
                DataSet ds = oConnection.EjecutarSPfromXML(sp);
            }
            catch (SqlException ex)
            {
                // From here on the original exception is passed as the inner exception, so its
                // stack trace and SQL error details stay reachable from the wrapper.
                ObrilinTechException techException = new ObrilinTechException("Error al Eliminar Palomar: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                // The whole entity, not only its id, is recorded as the parameter value for
                // diagnostics.
                techException.AgregarValorParametros(objPalomar);
                // The procedure name is recorded last and then the wrapper is thrown. Every later
                // catch block in the class follows this same construct, record arguments, record
                // procedure, throw sequence.
                techException.AgregarSP(sp); throw techException;
            }
            catch (Exception ex)
            {
                // This path covers non-SQL failures such as a null entity. They get the GENERICO
                // kind with the same message prefix and the same recorded data.
                ObrilinTechException techException = new ObrilinTechException("Error al Eliminar Palomar: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.GENERICO, ex);
                techException.AgregarValorParametros(objPalomar);
                techException.AgregarSP(sp); throw techException;
            }
        }

        /// <summary>
        /// Método que Activa un registro de Palomar
        /// param name="objPalomar"
        /// </summary>
        public static void ActivarPalomar(Palomar objPalomar)
        {
            // The method mirrors EliminarPalomar: same single parameter, same error handling, a
            // different procedure.
            string sp = "[dbo].[ActivarPalomar]";
            try
            {
                ContextZ miCtx = new ContextZ(TXMode.AutoCommit, true);
                DataAccess oConnection = ContextZ.CurrentConnection;
                oConnection.removeParams();
                // The procedure receives only the entity's IdPalomar, as Int32 with size 0,
                // exactly as in the delete above.
                oConnection.CrearParam("@idPalomar", CalnevikDbType.Int32, 0, ParameterDirection.Input, objPalomar.IdPalomar);
                // The method has no return value. The procedure's effect is assumed to have
                // happened when no exception propagates.
                DataSet ds = oConnection.EjecutarSPfromXML(sp);
            }
            catch (SqlException ex)
            {
                // The SQL failure is wrapped with the original exception, the entity and the
                // procedure name.
                ObrilinTechException techException = new ObrilinTechException("Error al Activar Palomar: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                techException.AgregarValorParametros(objPalomar);
                techException.AgregarSP(sp); throw techException;
            }
            catch (Exception ex)
            {
                // Other failures, including a null entity, are wrapped the same way under the
                // GENERICO kind.
                ObrilinTechException techException = new ObrilinTechException("Error al Activar Palomar: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.GENERICO, ex);
                techException.AgregarValorParametros(objPalomar);
                techException.AgregarSP(sp); throw techException;
            }
        }

        /// <summary>
        /// Método que Obtiene un registro de Palomares por Id.
        /// param name="idPalomar"
        /// return Tabla con un registro
        /// </summary>
        public static DataTable ObtenerPalomaresPorId(System.Decimal idPalomar)
        {
            // This lookup takes the id as System.Decimal, while the delete-by-id method further
            // down takes an int.
            string sp = "[dbo].[ObtenerPalomaresPorId]";
            try
            {
                ContextZ miCtx = new ContextZ(TXMode.AutoCommit, true);
                DataAccess oConnection = ContextZ.CurrentConnection;
                oConnection.removeParams();
                // The id is sent as CalnevikDbType.Decimal with size 0, matching the argument
                // type. For example, a caller passing 7m sends the decimal 7, whereas
                // EliminarPalomares sends its id as Int32.
                oConnection.CrearParam("@IdPalomar", CalnevikDbType.Decimal, 0, ParameterDirection.Input, idPalomar);
                DataSet ds = oConnection.EjecutarSPfromXML(sp);

                // The whole first table is returned, not a single row. The caller must check
                // Rows.Count, because a missing id can give an empty table.
                return ds.Tables[0];
            }
            catch (SqlException ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Obtener Palomares Por Id: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                // The decimal id is the only recorded argument.
                techException.AgregarValorParametros(idPalomar);
                techException.AgregarSP(sp); throw techException;
            }
            catch (Exception ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Obtener Palomares Por Id: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.GENERICO, ex);
                techException.AgregarValorParametros(idPalomar);
                techException.AgregarSP(sp); throw techException;
            }
        }

        /// <summary>
        /// Método que Obtiene un registro de Palomares por Campo.
        /// param name="nombreCampo"
        /// param name="valorCampo"
        /// return Tabla con un registro
        /// </summary>
        public static DataTable ObtenerPalomaresPorCampo(string nombreCampo, string valorCampo)
        {
            // The caller chooses the column name at run time, and the procedure receives that name
            // and the value to compare as two strings.
            string sp = "[dbo].[ObtenerPalomaresPorCampo]";
            try
            {
                ContextZ miCtx = new ContextZ(TXMode.AutoCommit, true);
                DataAccess oConnection = ContextZ.CurrentConnection;
                oConnection.removeParams();
                // The column name is sent as a string of size 100 and its value as a string of
                // size 1000. The same sizes are used for every name and value pair in the class.
                oConnection.CrearParam("@nombreCampo", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo);
                oConnection.CrearParam("@valorCampo", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo);
                DataSet ds = oConnection.EjecutarSPfromXML(sp);

                // The first table holds every row the procedure matched, which may be none.
                return ds.Tables[0];
            }
            catch (SqlException ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Obtener Palomares Por Campo: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                // Both the field name and its value are recorded, in signature order.
                techException.AgregarValorParametros(nombreCampo, valorCampo);
                techException.AgregarSP(sp); throw techException;
            }
            catch (Exception ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Obtener Palomares Por Campo: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.GENERICO, ex);
                techException.AgregarValorParametros(nombreCampo, valorCampo);
                techException.AgregarSP(sp); throw techException;
            }
        }

        /// <summary>
        /// Método que Obtiene un registro de Palomares por Campos.
        /// param name="nombreCampo"
        /// param name="valorCampo"
        /// param name="nombreCampo2"
        /// param name="valorCampo2"
        /// return Tabla con uno o varios registros
        /// </summary>
        public static DataTable ObtenerPalomaresPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            // This overload is selected by passing four strings and runs the two-pair procedure.
            string sp = "[dbo].[ObtenerPalomaresPorCampos]";
            try
            {
                ContextZ miCtx = new ContextZ(TXMode.AutoCommit, true);
                DataAccess oConnection = ContextZ.CurrentConnection;
                oConnection.removeParams();
                // Each pair is added name first, then value. The Eliminar overloads further down
                // add the same parameters value first.
                oConnection.CrearParam("@nombreCampo", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo);
                oConnection.CrearParam("@valorCampo", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo);
                oConnection.CrearParam("@nombreCampo2", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo2);
                // The second pair uses the suffix 2 on both parameter names. A pair whose value is
                // null is still sent, because every CrearParam call runs unconditionally.
                oConnection.CrearParam("@valorCampo2", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo2);
                DataSet ds = oConnection.EjecutarSPfromXML(sp);

                // The caller receives the first table of the result; any filtering beyond the two
                // pairs is left to the caller.
                return ds.Tables[0];
            }
            catch (SqlException ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Obtener Palomares Por Campos: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                // Arguments are recorded in signature order: name, value, name, value.
                techException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                techException.AgregarSP(sp); throw techException;
            }
            catch (Exception ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Obtener Palomares Por Campos: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.GENERICO, ex);
                techException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                techException.AgregarSP(sp); throw techException;
            }
        }

        /// <summary>
        /// Método que Obtiene un registro de Palomares por Campos.
        /// param name="nombreCampo"
        /// param name="valorCampo"
        /// param name="nombreCampo2"
        /// param name="valorCampo2"
        /// param name="nombreCampo3"
        /// param name="valorCampo3"
        /// return Tabla con uno o varios registros
        /// </summary>
        public static DataTable ObtenerPalomaresPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            // C# picks this overload for six string arguments. It targets the procedure whose name
            // ends in 3, so each pair count maps to its own procedure.
            string sp = "[dbo].[ObtenerPalomaresPorCampos3]";
            try
            {
                ContextZ miCtx = new ContextZ(TXMode.AutoCommit, true);
                DataAccess oConnection = ContextZ.CurrentConnection;
                oConnection.removeParams();
                oConnection.CrearParam("@nombreCampo", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo);
                oConnection.CrearParam("@valorCampo", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo);
                oConnection.CrearParam("@nombreCampo2", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo2);
                oConnection.CrearParam("@valorCampo2", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo2);
                // The third pair follows the same pattern, with sizes of 100 for the name and 1000
                // for the value.
                oConnection.CrearParam("@nombreCampo3", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo3);
                oConnection.CrearParam("@valorCampo3", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo3);
                DataSet ds = oConnection.EjecutarSPfromXML(sp);

                // A result set with no rows gives an empty table here as well.
                return ds.Tables[0];
            }
            catch (SqlException ex)
            {
                // The message suffix "Campos 3" separates this overload's errors from those of the
                // two-pair version, which shares the rest of the text.
                ObrilinTechException techException = new ObrilinTechException("Error al Obtener Palomares Por Campos 3: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                techException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                techException.AgregarSP(sp); throw techException;
            }
            catch (Exception ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Obtener Palomares Por Campos 3: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.GENERICO, ex);
                // All six strings are recorded, including any that are null or empty.
                techException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                techException.AgregarSP(sp); throw techException;
            }
        }

        /// <summary>
        /// Método que Obtiene un registro de Palomares por Campos.
        /// param name="nombreCampo"
        /// param name="valorCampo"
        /// param name="nombreCampo2"
        /// param name="valorCampo2"
        /// param name="nombreCampo3"
        /// param name="valorCampo3"
        /// param name="nombreCampo4"
        /// param name="valorCampo4"
        /// return Tabla con uno o varios registros
        /// </summary>
        public static DataTable ObtenerPalomaresPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            // Eight string arguments select this overload and the procedure whose name ends in 4.
            // This is the largest number of pairs the class supports.
            string sp = "[dbo].[ObtenerPalomaresPorCampos4]";
            try
            {
                ContextZ miCtx = new ContextZ(TXMode.AutoCommit, true);
                DataAccess oConnection = ContextZ.CurrentConnection;
                oConnection.removeParams();
                oConnection.CrearParam("@nombreCampo", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo);
                oConnection.CrearParam("@valorCampo", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo);
                oConnection.CrearParam("@nombreCampo2", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo2);
                oConnection.CrearParam("@valorCampo2", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo2);
                oConnection.CrearParam("@nombreCampo3", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo3);
                oConnection.CrearParam("@valorCampo3", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo3);
                // The fourth pair completes the set, giving eight parameters in name, value order.
                oConnection.CrearParam("@nombreCampo4", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo4);
                oConnection.CrearParam("@valorCampo4", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo4);
                DataSet ds = oConnection.EjecutarSPfromXML(sp);

                // As with the other lookups, only the first table of the DataSet reaches the
                // caller.
                return ds.Tables[0];
            }
            catch (SqlException ex)
            {
                // The SQL failure is wrapped with the message suffix "Campos 4", the inner
                // exception, all eight arguments and the procedure name.
                ObrilinTechException techException = new ObrilinTechException("Error al Obtener Palomares Por Campos 4: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                techException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                techException.AgregarSP(sp); throw techException;
            }
            catch (Exception ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Obtener Palomares Por Campos 4: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.GENERICO, ex);
                techException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                techException.AgregarSP(sp); throw techException;
            }
        }

        /// <summary>
        /// Método que Obtiene todos los registros de Palomares y los devuelve en una tabla.
        /// return Tabla de Palomares.
        /// </summary>
        public static DataTable ObtenerPalomaresTodos()
        {
            // The procedure is called with no parameters, so the whole table as that procedure
            // returns it comes back in one DataTable.
            string sp = "[dbo].[ObtenerPalomaresTodos]";
            try
            {
                ContextZ miCtx = new ContextZ(TXMode.AutoCommit, true);
                DataAccess oConnection = ContextZ.CurrentConnection;
                oConnection.removeParams();
                // With no filter applied here, the size of the result depends only on the table
                // contents.
                DataSet ds = oConnection.EjecutarSPfromXML(sp);

                // If the procedure returns no result set, the general catch below wraps the
                // resulting IndexOutOfRangeException as GENERICO.
                return ds.Tables[0];
            }
            catch (SqlException ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Obtener Palomares Todos: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                // The call has no arguments because the procedure takes none. The exception still
                // records the procedure name on the next line.
                techException.AgregarValorParametros();
                techException.AgregarSP(sp); throw techException;
            }
            catch (Exception ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Obtener Palomares Todos: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.GENERICO, ex);
                techException.AgregarValorParametros();
                techException.AgregarSP(sp); throw techException;
            }
        }

        /// <summary>
        /// Método que Obtiene la Clave maxima de Palomares y la devuelve en un entero.
        /// </summary>
        public static int ObtenerPalomaresMaxId()
        {
            // The method returns a scalar instead of a table, read from the first cell of the
            // first result set.
            string sp = "[dbo].[ObtenerPalomaresMaxId]";
            try
            {
                ContextZ miCtx = new ContextZ(TXMode.AutoCommit, true);
                DataAccess oConnection = ContextZ.CurrentConnection;
                oConnection.removeParams();
                // As in the other methods, the procedure runs with an empty parameter list.
                DataSet ds = oConnection.EjecutarSPfromXML(sp);
                // The value is read from row 0, column 0. Convert.ToInt32 accepts any numeric
                // cell: a decimal 41.0 gives 41, and a fractional value rounds to the nearest
                // integer with ties to even, so 2.5 gives 2. A DBNull cell throws
                // InvalidCastException, an empty table throws IndexOutOfRangeException, and a
                // value beyond the int range throws OverflowException. All three reach the
                // GENERICO catch instead of returning a default.
                int maxid = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                return maxid;
            }
            catch (SqlException ex)
            {
                // Only SqlException gets the SQL kind. Conversion and indexing errors from the
                // line above are handled by the next catch.
                ObrilinTechException techException = new ObrilinTechException("Error al Obtener Palomares MaxId: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                techException.AgregarValorParametros();
                techException.AgregarSP(sp); throw techException;
            }
            catch (Exception ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Obtener Palomares MaxId: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.GENERICO, ex);
                techException.AgregarValorParametros();
                techException.AgregarSP(sp); throw techException;
            }
        }

        /// <summary>
        /// Eliminar un Registro de Palomares por su Clave.
        /// param name="idPalomar"
        /// </summary>
        public static void EliminarPalomares(int idPalomar)
        {
            // This procedure is separate from the one that EliminarPalomar calls, and it takes a
            // plain int rather than an entity.
            string sp = "[dbo].[EliminarPalomaresPorId]";
            try
            {
                ContextZ miCtx = new ContextZ(TXMode.AutoCommit, true);
                DataAccess oConnection = ContextZ.CurrentConnection;
                oConnection.removeParams();
                // The id is sent as Int32 with size 0, unlike the Decimal used by
                // ObtenerPalomaresPorId for the same parameter name.
                oConnection.CrearParam("@IdPalomar", CalnevikDbType.Int32, 0, ParameterDirection.Input, idPalomar);
                DataSet ds = oConnection.EjecutarSPfromXML(sp);
            }
            catch (SqlException ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Eliminar Palomares Por Id: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                // The int id is the only recorded argument.
                techException.AgregarValorParametros(idPalomar);
                techException.AgregarSP(sp); throw techException;
            }
            catch (Exception ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Eliminar Palomares Por Id: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.GENERICO, ex);
                techException.AgregarValorParametros(idPalomar);
                techException.AgregarSP(sp); throw techException;
            }
        }

        /// <summary>
        /// Eliminar un Registro de Palomares por un Campo.
        /// param name="nombreCampo"
        /// param name="valorCampo"
        /// </summary>
        public static void EliminarPalomaresPorCampo(string nombreCampo, string valorCampo)
        {
            // The caller supplies the column name, so which rows are removed depends on the
            // procedure's handling of that name and value.
            string sp = "[dbo].[EliminarPalomaresPorCampo]";
            try
            {
                ContextZ miCtx = new ContextZ(TXMode.AutoCommit, true);
                DataAccess oConnection = ContextZ.CurrentConnection;
                oConnection.removeParams();
                // The string sizes match the lookup by one field: 100 for the name and 1000 for
                // the value.
                oConnection.CrearParam("@nombreCampo", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo);
                oConnection.CrearParam("@valorCampo", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo);
                // The DataSet is not inspected, so the caller gets no count of removed rows.
                DataSet ds = oConnection.EjecutarSPfromXML(sp);
            }
            catch (SqlException ex)
            {
                // The field name and value are recorded in signature order.
                ObrilinTechException techException = new ObrilinTechException("Error al Eliminar Palomares Por Campo: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                techException.AgregarValorParametros(nombreCampo, valorCampo);
                techException.AgregarSP(sp); throw techException;
            }
            catch (Exception ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Eliminar Palomares Por Campo: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.GENERICO, ex);
                techException.AgregarValorParametros(nombreCampo, valorCampo);
                techException.AgregarSP(sp); throw techException;
            }
        }

        /// <summary>
        /// Eliminar un Registro de Palomares por Campos.
        /// param name="nombreCampo"
        /// param name="valorCampo"
        /// param name="nombreCampo2"
        /// param name="valorCampo2"
        /// </summary>
        public static void EliminarPalomaresPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            // This overload is selected by four strings and runs the two-pair delete procedure.
            string sp = "[dbo].[EliminarPalomaresPorCampos]";
            try
            {
                ContextZ miCtx = new ContextZ(TXMode.AutoCommit, true);
                DataAccess oConnection = ContextZ.CurrentConnection;
                oConnection.removeParams();
                // Here each value parameter is created before its name parameter, the reverse of
                // the matching Obtener overload. The parameter names and sizes are the same.
                oConnection.CrearParam("@valorCampo", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo);
                oConnection.CrearParam("@nombreCampo", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo);
                oConnection.CrearParam("@valorCampo2", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo2);
                oConnection.CrearParam("@nombreCampo2", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo2);
                // The DataSet from the call is left unused.
                DataSet ds = oConnection.EjecutarSPfromXML(sp);
            }
            catch (SqlException ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Eliminar Palomares Por Campos: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                // The recorded arguments keep signature order even though the parameters were
                // created value first.
                techException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                techException.AgregarSP(sp); throw techException;
            }
            catch (Exception ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Eliminar Palomares Por Campos: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.GENERICO, ex);
                techException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                techException.AgregarSP(sp); throw techException;
            }
        }

        /// <summary>
        /// Eliminar un Registro de Palomares por Campos.
        /// param name="nombreCampo"
        /// param name="valorCampo"
        /// param name="nombreCampo2"
        /// param name="valorCampo2"
        /// param name="nombreCampo3"
        /// param name="valorCampo3"
        /// </summary>
        public static void EliminarPalomaresPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            // Six strings select this overload and the delete procedure whose name ends in 3.
            string sp = "[dbo].[EliminarPalomaresPorCampos3]";
            try
            {
                ContextZ miCtx = new ContextZ(TXMode.AutoCommit, true);
                DataAccess oConnection = ContextZ.CurrentConnection;
                oConnection.removeParams();
                // The value-first creation order continues through all three pairs.
                oConnection.CrearParam("@valorCampo", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo);
                oConnection.CrearParam("@nombreCampo", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo);
                oConnection.CrearParam("@valorCampo2", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo2);
                oConnection.CrearParam("@nombreCampo2", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo2);
                oConnection.CrearParam("@valorCampo3", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo3);
                oConnection.CrearParam("@nombreCampo3", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo3);
                // The method has no return value; success is signalled only by the absence of an
                // exception.
                DataSet ds = oConnection.EjecutarSPfromXML(sp);
            }
            catch (SqlException ex)
            {
                // The "Campos 3" suffix separates these errors from those of the two-pair delete.
                ObrilinTechException techException = new ObrilinTechException("Error al Eliminar Palomares Por Campos 3: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                techException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                techException.AgregarSP(sp); throw techException;
            }
            catch (Exception ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Eliminar Palomares Por Campos 3: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.GENERICO, ex);
                techException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                techException.AgregarSP(sp); throw techException;
            }
        }

        /// <summary>
        /// Eliminar un Registro de Palomares por Campos.
        /// param name="nombreCampo"
        /// param name="valorCampo"
        /// param name="nombreCampo2"
        /// param name="valorCampo2"
        /// param name="nombreCampo3"
        /// param name="valorCampo3"
        /// param name="nombreCampo4"
        /// param name="valorCampo4"
        /// </summary>
        public static void EliminarPalomaresPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            // Eight strings select this overload and the delete procedure whose name ends in 4,
            // the largest form.
            string sp = "[dbo].[EliminarPalomaresPorCampos4]";
            try
            {
                ContextZ miCtx = new ContextZ(TXMode.AutoCommit, true);
                DataAccess oConnection = ContextZ.CurrentConnection;
                oConnection.removeParams();
                // The four pairs are again created value first, using the same sizes as every
                // other pair in the class.
                oConnection.CrearParam("@valorCampo", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo);
                oConnection.CrearParam("@nombreCampo", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo);
                oConnection.CrearParam("@valorCampo2", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo2);
                oConnection.CrearParam("@nombreCampo2", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo2);
                oConnection.CrearParam("@valorCampo3", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo3);
                oConnection.CrearParam("@nombreCampo3", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo3);
                oConnection.CrearParam("@valorCampo4", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo4);
                oConnection.CrearParam("@nombreCampo4", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo4);
                // Execution follows only after all eight parameters are on the shared connection.
                DataSet ds = oConnection.EjecutarSPfromXML(sp);
            }
            catch (SqlException ex)
            {
                // All eight arguments are recorded alongside the inner SqlException and the
                // procedure name.
                ObrilinTechException techException = new ObrilinTechException("Error al Eliminar Palomares Por Campos 4: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                techException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                techException.AgregarSP(sp); throw techException;
            }
            catch (Exception ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Eliminar Palomares Por Campos 4: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.GENERICO, ex);
                techException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                techException.AgregarSP(sp); throw techException;
            }
        }

        /// <summary>
        /// Eliminar todos los registros de Palomares.        
        /// </summary>
        public static void EliminarPalomaresTodos()
        {
            // No filter is sent, so this code narrows nothing; the effect is whatever the
            // procedure does unconditionally.
            string sp = "[dbo].[EliminarPalomaresTodos]";
            try
            {
                ContextZ miCtx = new ContextZ(TXMode.AutoCommit, true);
                DataAccess oConnection = ContextZ.CurrentConnection;
                // Clearing still matters here, so that no parameters left from an earlier call
                // travel with a procedure that expects none.
                oConnection.removeParams();
                // The result is not read, so the method returns the same way whether or not rows
                // existed.
                DataSet ds = oConnection.EjecutarSPfromXML(sp);
            }
            catch (SqlException ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Eliminar Palomares Todos: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                // No arguments are recorded, because the method takes none.
                techException.AgregarValorParametros();
                techException.AgregarSP(sp); throw techException;
            }
            catch (Exception ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Eliminar Palomares Todos: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.GENERICO, ex);
                techException.AgregarValorParametros();
                techException.AgregarSP(sp); throw techException;
            }
        }

        /// <summary>
        /// Insertar un registro de Palomares.
        /// param name="idPalomar"
        /// param name="nombre"
        /// param name="direccion"
        /// param name="latitud"
        /// param name="longitud"
        /// param name="angulo"
        /// param name="distancia"      
        /// param name="fechaAlta"  
        /// param name="fechaBaja"  
        /// param name="observaciones"          
        /// </summary>
        public static void InsertarPalomares(System.Int32 idPalomar, System.String nombre, System.String direccion, Nullable<System.Decimal> latitud, Nullable<System.Decimal> longitud, Nullable<System.Decimal> angulo, Nullable<System.Decimal> distancia, Nullable<System.DateTime> fechaAlta, Nullable<System.DateTime> fechaBaja, System.String observaciones)
        {
            // The caller provides the new record's id, and nothing in this method asks the
            // database for a key.
            string sp = "[dbo].[InsertarPalomares]";
            try
            {
                ContextZ miCtx = new ContextZ(TXMode.AutoCommit, true);
                DataAccess oConnection = ContextZ.CurrentConnection;
                oConnection.removeParams();
                // The id is sent as Int32. The remaining nine parameters follow in the same order
                // as the method's signature.
                oConnection.CrearParam("@IdPalomar", CalnevikDbType.Int32, 200, ParameterDirection.Input, idPalomar);
                // Nombre is sent with size 200 and Direccion with size 100. BuscarPalomares and
                // ModificarPalomares use the same sizes for these columns.
                oConnection.CrearParam("@Nombre", CalnevikDbType.String, 200, ParameterDirection.Input, nombre);
                oConnection.CrearParam("@Direccion", CalnevikDbType.String, 100, ParameterDirection.Input, direccion);
                // The four coordinate and measurement values are nullable decimals, sent as they
                // are with size 0. A caller may leave any of them unset.
                oConnection.CrearParam("@Latitud", CalnevikDbType.Decimal, 0, ParameterDirection.Input, latitud);
                oConnection.CrearParam("@Longitud", CalnevikDbType.Decimal, 0, ParameterDirection.Input, longitud);
                oConnection.CrearParam("@Angulo", CalnevikDbType.Decimal, 0, ParameterDirection.Input, angulo);
                oConnection.CrearParam("@Distancia", CalnevikDbType.Decimal, 0, ParameterDirection.Input, distancia);
                // Both dates are nullable. A record can therefore be inserted with an empty
                // FechaBaja, and a later update can fill it in.
                oConnection.CrearParam("@FechaAlta", CalnevikDbType.DateTime, 0, ParameterDirection.Input, fechaAlta);
                oConnection.CrearParam("@FechaBaja", CalnevikDbType.DateTime, 0, ParameterDirection.Input, fechaBaja);
                // Observaciones is sent with size 400, matching the update and search methods.
                oConnection.CrearParam("@Observaciones", CalnevikDbType.String, 400, ParameterDirection.Input, observaciones);
                DataSet ds = oConnection.EjecutarSPfromXML(sp);
            }
            catch (SqlException ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Insertar Palomares: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                // All ten arguments are recorded in signature order, including those that are
                // null.
                techException.AgregarValorParametros(idPalomar, nombre, direccion, latitud, longitud, angulo, distancia, fechaAlta, fechaBaja, observaciones);
                techException.AgregarSP(sp); throw techException;
            }
            catch (Exception ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Insertar Palomares: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.GENERICO, ex);
                techException.AgregarValorParametros(idPalomar, nombre, direccion, latitud, longitud, angulo, distancia, fechaAlta, fechaBaja, observaciones);
                techException.AgregarSP(sp); throw techException;
            }
        }


        /// <summary>
        /// Modificar el registro de Palomares
        /// param name="idPalomar"
        /// param name="nombre"
        /// param name="direccion"
        /// param name="latitud"
        /// param name="longitud"
        /// param name="angulo"
        /// param name="distancia"      
        /// param name="fechaAlta"  
        /// param name="fechaBaja"  
        /// param name="observaciones"             
        /// </summary>
        public static void ModificarPalomares(System.Int32 idPalomar, System.String nombre, System.String direccion, Nullable<System.Decimal> latitud, Nullable<System.Decimal> longitud, Nullable<System.Decimal> angulo, Nullable<System.Decimal> distancia, Nullable<System.DateTime> fechaAlta, Nullable<System.DateTime> fechaBaja, System.String observaciones)
        {
            // The update takes the same ten arguments as the insert and sends the same parameter
            // names. The id tells the procedure which record to change.
            string sp = "[dbo].[ModificarPalomares]";
            try
            {
                ContextZ miCtx = new ContextZ(TXMode.AutoCommit, true);
                DataAccess oConnection = ContextZ.CurrentConnection;
                oConnection.removeParams();
                // The id is sent as Int32 with size 0, while the insert passes 200 for the same
                // parameter.
                oConnection.CrearParam("@IdPalomar", CalnevikDbType.Int32, 0, ParameterDirection.Input, idPalomar);
                oConnection.CrearParam("@Nombre", CalnevikDbType.String, 200, ParameterDirection.Input, nombre);
                oConnection.CrearParam("@Direccion", CalnevikDbType.String, 100, ParameterDirection.Input, direccion);
                oConnection.CrearParam("@Latitud", CalnevikDbType.Decimal, 0, ParameterDirection.Input, latitud);
                oConnection.CrearParam("@Longitud", CalnevikDbType.Decimal, 0, ParameterDirection.Input, longitud);
                oConnection.CrearParam("@Angulo", CalnevikDbType.Decimal, 0, ParameterDirection.Input, angulo);
                oConnection.CrearParam("@Distancia", CalnevikDbType.Decimal, 0, ParameterDirection.Input, distancia);
                // Every column, including both dates, is always sent. A null therefore reaches the
                // procedure as an explicit value, not as an omitted parameter.
                oConnection.CrearParam("@FechaAlta", CalnevikDbType.DateTime, 0, ParameterDirection.Input, fechaAlta);
                oConnection.CrearParam("@FechaBaja", CalnevikDbType.DateTime, 0, ParameterDirection.Input, fechaBaja);
                oConnection.CrearParam("@Observaciones", CalnevikDbType.String, 400, ParameterDirection.Input, observaciones);
                // No count of affected rows is read, so an id that matches nothing does not by
                // itself raise an error here.
                DataSet ds = oConnection.EjecutarSPfromXML(sp);
            }
            catch (SqlException ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Modificar Palomares: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                // The full set of ten arguments is recorded, so the failing update can be rebuilt
                // from the exception.
                techException.AgregarValorParametros(idPalomar, nombre, direccion, latitud, longitud, angulo, distancia, fechaAlta, fechaBaja, observaciones);
                techException.AgregarSP(sp); throw techException;
            }
            catch (Exception ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Modificar Palomares: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.GENERICO, ex);
                techException.AgregarValorParametros(idPalomar, nombre, direccion, latitud, longitud, angulo, distancia, fechaAlta, fechaBaja, observaciones);
                techException.AgregarSP(sp); throw techException;
            }
        }

        /// <summary>
        /// Buscar Palomares.
        /// param name="nombre"
        /// param name="direccion"
        /// param name="observaciones"
        /// </summary>
        /// <returns>Datatable.</returns>
        public static System.Data.DataTable BuscarPalomares(System.String nombre, System.String direccion, System.String observaciones)
        {
            // Three free-text criteria go to one search procedure, which decides how they are
            // matched and how null or empty values are treated.
            string sp = "[dbo].[BuscarPalomares]";
            try
            {
                ContextZ miCtx = new ContextZ(TXMode.AutoCommit, true);
                DataAccess oConnection = ContextZ.CurrentConnection;
                oConnection.removeParams();
                // The three search parameters use the same names and sizes as the insert and
                // update methods.
                oConnection.CrearParam("@Nombre", CalnevikDbType.String, 200, ParameterDirection.Input, nombre);
                oConnection.CrearParam("@Direccion", CalnevikDbType.String, 100, ParameterDirection.Input, direccion);
                oConnection.CrearParam("@Observaciones", CalnevikDbType.String, 400, ParameterDirection.Input, observaciones);
                DataSet ds = oConnection.EjecutarSPfromXML(sp);

                // Matching rows come back in the first table, which may be empty.
                return ds.Tables[0];
            }
            catch (SqlException ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Buscar Palomares: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                // The three criteria are recorded in signature order along with the procedure
                // name.
                techException.AgregarValorParametros(nombre, direccion, observaciones);
                techException.AgregarSP(sp); throw techException;
            }
            catch (Exception ex)
            {
                ObrilinTechException techException = new ObrilinTechException("Error al Buscar Palomares: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.GENERICO, ex);
                techException.AgregarValorParametros(nombre, direccion, observaciones);
                techException.AgregarSP(sp); throw techException;
            }
        }

    }
}
