/*
 * Reads, deletes, inserts, updates and searches user rows, calling one named stored procedure per
 * operation through the DataAccess object held in the static ContextZ.CurrentConnection. That
 * connection and its parameter list are reached through a static property, so each method calls
 * removeParams before adding its own parameters, which keeps values from an earlier call from
 * being sent along. Query methods return the first table of the returned DataSet, while delete,
 * insert and modify methods return nothing. Each method has two catch blocks: database exceptions
 * are tagged Tecnico and all other exceptions are tagged Fatal.
 */
using System;
using System.Data;
using Calnevik.DAC.SqlServerCe;
using Obrilin.Entidades;
using Obrilin.Exceptions;
using System.Data.SqlClient;

namespace Obrilin.DAC
{
    /// <summary>
    /// Static data-access class for user rows. Every method follows the same sequence: take the
    /// connection from ContextZ, clear its parameters, add this call's parameters, run one stored
    /// procedure, and turn any failure into a ObrilinTechException that carries the procedure name
    /// and the values passed.
    /// </summary>
    public static class UsuarioDAC
    {
        public static DataTable ObtenerUsuarioPorId(string userName)
        {
            // The procedure name is declared before the try so that both catch blocks are in its
            // scope and can attach it to the wrapped exception.
            string storedProcedure = "[dbo].[ObtenerUsuariosPorId]";

            try
            {
                // The ContextZ is constructed with TXMode.FullTransaction and true before the
                // static CurrentConnection is read. Every method in this class repeats that order.
                ContextZ context = new ContextZ(TXMode.FullTransaction, true);
                DataAccess connection = ContextZ.CurrentConnection;

                // The connection comes from a static property and its parameter list outlives a
                // single call. Without this step, parameters left over from a previous method
                // could be sent along with @UserName.
                connection.removeParams();
                connection.CrearParam("@UserName" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , userName);
                DataSet result = connection.EjecutarSPfromXML(storedProcedure);
                // Only the first table is returned. If the DataSet comes back with no tables, or
                // is null, this line throws, and the general catch rethrows the error as Fatal
                // rather than Tecnico.
                return result.Tables[0];
            }
            catch (SqlException Ex)
            {
                // A SqlException raised anywhere in the try is wrapped with TipoError.Tecnico. Its
                // message is appended to the fixed prefix, so a message M becomes "Error al
                // Obtener Usuario Por Id: M", and the original exception is passed as the third
                // argument.
                ObrilinTechException exception = new ObrilinTechException("Error al Obtener Usuario Por Id: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, Ex);
                // The snapshot lists values in the same order they were sent, so a reader of the
                // exception can match each position to its parameter.
                exception.AgregarValorParametros(new object[] { userName });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
            catch (Exception Ex)
            {
                // Any other exception, including a failed Tables[0] lookup, is wrapped as
                // TipoError.Fatal. This block must stay after the SqlException block, because C#
                // rejects a specific catch placed after a general one, and this order is what
                // separates the two error types.
                ObrilinTechException exception = new ObrilinTechException("Error al Obtener Usuario Por Id: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Fatal, Ex);
                exception.AgregarValorParametros(new object[] { userName });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
        }
        public static DataTable ObtenerUsuarioPorCampo(string nombreCampo , string valorCampo)
        {
            string storedProcedure = "[dbo].[ObtenerUsuariosPorCampo]";

            try
            {
                ContextZ context = new ContextZ(TXMode.FullTransaction, true);
                DataAccess connection = ContextZ.CurrentConnection;

                connection.removeParams();
                connection.CrearParam("@nombreCampo" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombreCampo);
                connection.CrearParam("@valorCampo" ,  CalnevikDbType.String , 1000 , ParameterDirection.Input , valorCampo);
                DataSet result = connection.EjecutarSPfromXML(storedProcedure);
                // Same first-table rule as the single-id lookup: a DataSet with no tables ends up
                // as a Fatal wrapped exception, not as an empty DataTable.
                return result.Tables[0];
            }
            catch (SqlException Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Obtener Usuario Por Campo: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, Ex);
                // Both strings are recorded even when null, in name-then-value order, matching the
                // CrearParam calls above.
                exception.AgregarValorParametros(new object[] { nombreCampo , valorCampo });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Obtener Usuario Por Campo: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Fatal, Ex);
                exception.AgregarValorParametros(new object[] { nombreCampo , valorCampo });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
        }
        public static DataTable ObtenerUsuarioPorCampos(string nombreCampo , string valorCampo , string nombreCampo2 , string valorCampo2)
        {
            string storedProcedure = "[dbo].[ObtenerUsuariosPorCampos]";

            try
            {
                ContextZ context = new ContextZ(TXMode.FullTransaction, true);
                DataAccess connection = ContextZ.CurrentConnection;

                connection.removeParams();
                // In the lookup overloads each pair is added name first and value second. The
                // first pair has no suffix, and later pairs carry 2, 3 or 4 in their parameter
                // names.
                connection.CrearParam("@nombreCampo" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombreCampo);
                connection.CrearParam("@valorCampo" ,  CalnevikDbType.String , 1000 , ParameterDirection.Input , valorCampo);
                connection.CrearParam("@nombreCampo2" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombreCampo2);
                connection.CrearParam("@valorCampo2" ,  CalnevikDbType.String , 1000 , ParameterDirection.Input , valorCampo2);
                DataSet result = connection.EjecutarSPfromXML(storedProcedure);
                return result.Tables[0];
            }
            catch (SqlException Ex)
            {
                // This prefix has no count, while the three- and four-pair overloads add "3" or
                // "4" to theirs, so a logged message shows which overload failed.
                ObrilinTechException exception = new ObrilinTechException("Error al Obtener Usuario Por Campos: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, Ex);
                exception.AgregarValorParametros(new object[] { nombreCampo , valorCampo , nombreCampo2 , valorCampo2 });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Obtener Usuario Por Campos: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Fatal, Ex);
                exception.AgregarValorParametros(new object[] { nombreCampo , valorCampo , nombreCampo2 , valorCampo2 });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
        }
        /// <summary>
        /// Same as the two-pair overload with a third pair added. Every argument is passed to
        /// CrearParam, so a pair left null is still added as a parameter rather than being dropped.
        /// </summary>
        public static DataTable ObtenerUsuarioPorCampos(string nombreCampo , string valorCampo , string nombreCampo2 , string valorCampo2 , string nombreCampo3 , string valorCampo3)
        {
            string storedProcedure = "[dbo].[ObtenerUsuariosPorCampos3]";

            try
            {
                ContextZ context = new ContextZ(TXMode.FullTransaction, true);
                DataAccess connection = ContextZ.CurrentConnection;

                connection.removeParams();
                connection.CrearParam("@nombreCampo" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombreCampo);
                connection.CrearParam("@valorCampo" ,  CalnevikDbType.String , 1000 , ParameterDirection.Input , valorCampo);
                connection.CrearParam("@nombreCampo2" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombreCampo2);
                connection.CrearParam("@valorCampo2" ,  CalnevikDbType.String , 1000 , ParameterDirection.Input , valorCampo2);
                connection.CrearParam("@nombreCampo3" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombreCampo3);
                connection.CrearParam("@valorCampo3" ,  CalnevikDbType.String , 1000 , ParameterDirection.Input , valorCampo3);
                DataSet result = connection.EjecutarSPfromXML(storedProcedure);
                return result.Tables[0];
            }
            catch (SqlException Ex)
            {
                // The prefix "Por Campos 3" names the count, so a logged error points to this
                // overload and not to the two-pair one.
                ObrilinTechException exception = new ObrilinTechException("Error al Obtener Usuario Por Campos 3: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, Ex);
                exception.AgregarValorParametros(new object[] { nombreCampo , valorCampo , nombreCampo2 , valorCampo2 , nombreCampo3 , valorCampo3 });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Obtener Usuario Por Campos 3: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Fatal, Ex);
                exception.AgregarValorParametros(new object[] { nombreCampo , valorCampo , nombreCampo2 , valorCampo2 , nombreCampo3 , valorCampo3 });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
        }
        /// <summary>
        /// Four-pair variant calling ObtenerUsuariosPorCampos4. It adds eight string parameters,
        /// names at size 100 and values at size 1000, and on failure the snapshot lists all eight
        /// in pair order.
        /// </summary>
        public static DataTable ObtenerUsuarioPorCampos(string nombreCampo , string valorCampo , string nombreCampo2 , string valorCampo2 , string nombreCampo3 , string valorCampo3 , string nombreCampo4 , string valorCampo4)
        {
            string storedProcedure = "[dbo].[ObtenerUsuariosPorCampos4]";

            try
            {
                ContextZ context = new ContextZ(TXMode.FullTransaction, true);
                DataAccess connection = ContextZ.CurrentConnection;

                connection.removeParams();
                connection.CrearParam("@nombreCampo" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombreCampo);
                connection.CrearParam("@valorCampo" ,  CalnevikDbType.String , 1000 , ParameterDirection.Input , valorCampo);
                connection.CrearParam("@nombreCampo2" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombreCampo2);
                connection.CrearParam("@valorCampo2" ,  CalnevikDbType.String , 1000 , ParameterDirection.Input , valorCampo2);
                connection.CrearParam("@nombreCampo3" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombreCampo3);
                connection.CrearParam("@valorCampo3" ,  CalnevikDbType.String , 1000 , ParameterDirection.Input , valorCampo3);
                connection.CrearParam("@nombreCampo4" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombreCampo4);
                connection.CrearParam("@valorCampo4" ,  CalnevikDbType.String , 1000 , ParameterDirection.Input , valorCampo4);
                DataSet result = connection.EjecutarSPfromXML(storedProcedure);
                return result.Tables[0];
            }
            catch (SqlException Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Obtener Usuario Por Campos 4: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, Ex);
                exception.AgregarValorParametros(new object[] { nombreCampo , valorCampo , nombreCampo2 , valorCampo2 , nombreCampo3 , valorCampo3 , nombreCampo4 , valorCampo4 });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Obtener Usuario Por Campos 4: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Fatal, Ex);
                exception.AgregarValorParametros(new object[] { nombreCampo , valorCampo , nombreCampo2 , valorCampo2 , nombreCampo3 , valorCampo3 , nombreCampo4 , valorCampo4 });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
        }
        /// <summary>
        /// Returns the first table from ObtenerUsuariosTodos. No parameters are added, but
        /// removeParams still runs so that nothing left on the shared connection is sent with this
        /// procedure.
        /// </summary>
        public static DataTable ObtenerUsuarioTodos()
        {
            string storedProcedure = "[dbo].[ObtenerUsuariosTodos]";

            try
            {
                ContextZ context = new ContextZ(TXMode.FullTransaction, true);
                DataAccess connection = ContextZ.CurrentConnection;

                connection.removeParams();
                DataSet result = connection.EjecutarSPfromXML(storedProcedure);
                return result.Tables[0];
            }
            catch (SqlException Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Obtener Usuario Todos: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, Ex);
                // The snapshot is an empty array rather than null, which keeps the
                // AgregarValorParametros call the same shape as in the other methods.
                exception.AgregarValorParametros(new object[] {});
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Obtener Usuario Todos: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Fatal, Ex);
                exception.AgregarValorParametros(new object[] {});
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
        }
        /// <summary>
        /// Deletes by user name through EliminarUsuariosPorId. The DataSet returned by
        /// EjecutarSPfromXML is discarded, so this method reports nothing about how many rows were
        /// removed. A missing user surfaces as an error only if the procedure raises one.
        /// </summary>
        public static void EliminarUsuario(string userName)
        {
            string storedProcedure = "[dbo].[EliminarUsuariosPorId]";

            try
            {
                ContextZ context = new ContextZ(TXMode.FullTransaction, true);
                DataAccess connection = ContextZ.CurrentConnection;

                connection.removeParams();
                connection.CrearParam("@UserName" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , userName);
                connection.EjecutarSPfromXML(storedProcedure);
            }
            catch (SqlException Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Eliminar Usuario Por Id: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, Ex);
                exception.AgregarValorParametros(new object[] { userName });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Eliminar Usuario Por Id: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Fatal, Ex);
                exception.AgregarValorParametros(new object[] { userName });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
        }
        /// <summary>
        /// Single-pair delete through EliminarUsuariosPorCampo, using the same sizes as the
        /// matching lookup: 100 for the name and 1000 for the value.
        /// </summary>
        public static void EliminarUsuarioPorCampo(string nombreCampo , string valorCampo)
        {
            string storedProcedure = "[dbo].[EliminarUsuariosPorCampo]";

            try
            {
                ContextZ context = new ContextZ(TXMode.FullTransaction, true);
                DataAccess connection = ContextZ.CurrentConnection;

                connection.removeParams();
                connection.CrearParam("@nombreCampo" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombreCampo);
                connection.CrearParam("@valorCampo" ,  CalnevikDbType.String , 1000 , ParameterDirection.Input , valorCampo);
                connection.EjecutarSPfromXML(storedProcedure);
            }
            catch (SqlException Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Eliminar Usuario Por Campo: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, Ex);
                exception.AgregarValorParametros(new object[] { nombreCampo , valorCampo });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Eliminar Usuario Por Campo: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Fatal, Ex);
                exception.AgregarValorParametros(new object[] { nombreCampo , valorCampo });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
        }
        /// <summary>
        /// The delete overloads mirror the lookup overloads: two, three or four pairs go to
        /// EliminarUsuariosPorCampos, EliminarUsuariosPorCampos3 and EliminarUsuariosPorCampos4.
        /// </summary>
        public static void EliminarUsuarioPorCampos(string nombreCampo , string valorCampo , string nombreCampo2 , string valorCampo2)
        {
            string storedProcedure = "[dbo].[EliminarUsuariosPorCampos]";

            try
            {
                ContextZ context = new ContextZ(TXMode.FullTransaction, true);
                DataAccess connection = ContextZ.CurrentConnection;

                connection.removeParams();
                // Here each pair's value parameter is added before its name, the reverse of the
                // lookup methods. The exception snapshot below still lists the name before the
                // value, so its order does not follow the CrearParam sequence in this method.
                connection.CrearParam("@valorCampo" ,  CalnevikDbType.String , 1000 , ParameterDirection.Input , valorCampo);
                connection.CrearParam("@nombreCampo" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombreCampo);
                connection.CrearParam("@valorCampo2" ,  CalnevikDbType.String , 1000 , ParameterDirection.Input , valorCampo2);
                connection.CrearParam("@nombreCampo2" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombreCampo2);
                connection.EjecutarSPfromXML(storedProcedure);
            }
            catch (SqlException Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Eliminar Usuario Por Campos: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, Ex);
                exception.AgregarValorParametros(new object[] { nombreCampo , valorCampo , nombreCampo2 , valorCampo2 });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Eliminar Usuario Por Campos: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Fatal, Ex);
                exception.AgregarValorParametros(new object[] { nombreCampo , valorCampo , nombreCampo2 , valorCampo2 });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
        }
        /// <summary>
        /// Three-pair delete sending six parameters to EliminarUsuariosPorCampos3, with the value
        /// added before the name in each pair.
        /// </summary>
        public static void EliminarUsuarioPorCampos(string nombreCampo , string valorCampo , string nombreCampo2 , string valorCampo2 , string nombreCampo3 , string valorCampo3)
        {
            string storedProcedure = "[dbo].[EliminarUsuariosPorCampos3]";

            try
            {
                ContextZ context = new ContextZ(TXMode.FullTransaction, true);
                DataAccess connection = ContextZ.CurrentConnection;

                connection.removeParams();
                connection.CrearParam("@valorCampo" ,  CalnevikDbType.String , 1000 , ParameterDirection.Input , valorCampo);
                connection.CrearParam("@nombreCampo" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombreCampo);
                connection.CrearParam("@valorCampo2" ,  CalnevikDbType.String , 1000 , ParameterDirection.Input , valorCampo2);
                connection.CrearParam("@nombreCampo2" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombreCampo2);
                connection.CrearParam("@valorCampo3" ,  CalnevikDbType.String , 1000 , ParameterDirection.Input , valorCampo3);
                connection.CrearParam("@nombreCampo3" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombreCampo3);
                connection.EjecutarSPfromXML(storedProcedure);
            }
            catch (SqlException Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Eliminar Usuario Por Campos 3: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, Ex);
                exception.AgregarValorParametros(new object[] { nombreCampo , valorCampo , nombreCampo2 , valorCampo2 , nombreCampo3 , valorCampo3 });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Eliminar Usuario Por Campos 3: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Fatal, Ex);
                exception.AgregarValorParametros(new object[] { nombreCampo , valorCampo , nombreCampo2 , valorCampo2 , nombreCampo3 , valorCampo3 });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
        }
        /// <summary>
        /// Four-pair delete against EliminarUsuariosPorCampos4 with eight parameters, again adding
        /// the value before the name within each pair.
        /// </summary>
        public static void EliminarUsuarioPorCampos(string nombreCampo , string valorCampo , string nombreCampo2 , string valorCampo2 , string nombreCampo3 , string valorCampo3 , string nombreCampo4 , string valorCampo4)
        {
            string storedProcedure = "[dbo].[EliminarUsuariosPorCampos4]";

            try
            {
                ContextZ context = new ContextZ(TXMode.FullTransaction, true);
                DataAccess connection = ContextZ.CurrentConnection;

                connection.removeParams();
                connection.CrearParam("@valorCampo" ,  CalnevikDbType.String , 1000 , ParameterDirection.Input , valorCampo);
                connection.CrearParam("@nombreCampo" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombreCampo);
                connection.CrearParam("@valorCampo2" ,  CalnevikDbType.String , 1000 , ParameterDirection.Input , valorCampo2);
                connection.CrearParam("@nombreCampo2" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombreCampo2);
                connection.CrearParam("@valorCampo3" ,  CalnevikDbType.String , 1000 , ParameterDirection.Input , valorCampo3);
                connection.CrearParam("@nombreCampo3" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombreCampo3);
                connection.CrearParam("@valorCampo4" ,  CalnevikDbType.String , 1000 , ParameterDirection.Input , valorCampo4);
                connection.CrearParam("@nombreCampo4" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombreCampo4);
                connection.EjecutarSPfromXML(storedProcedure);
            }
            catch (SqlException Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Eliminar Usuario Por Campos 4: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, Ex);
                exception.AgregarValorParametros(new object[] { nombreCampo , valorCampo , nombreCampo2 , valorCampo2 , nombreCampo3 , valorCampo3 , nombreCampo4 , valorCampo4 });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Eliminar Usuario Por Campos 4: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Fatal, Ex);
                exception.AgregarValorParametros(new object[] { nombreCampo , valorCampo , nombreCampo2 , valorCampo2 , nombreCampo3 , valorCampo3 , nombreCampo4 , valorCampo4 });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
        }
        /// <summary>
        /// Calls EliminarUsuariosTodos with no parameters. There is no condition in this method
        /// before the call, so every invocation runs the procedure.
        /// </summary>
        public static void EliminarUsuarioTodos()
        {
            string storedProcedure = "[dbo].[EliminarUsuariosTodos]";

            try
            {
                ContextZ context = new ContextZ(TXMode.FullTransaction, true);
                DataAccess connection = ContextZ.CurrentConnection;

                connection.removeParams();
                connection.EjecutarSPfromXML(storedProcedure);
            }
            catch (SqlException Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Eliminar Usuario Todos: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, Ex);
                exception.AgregarValorParametros(new object[] {});
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Eliminar Usuario Todos: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Fatal, Ex);
                exception.AgregarValorParametros(new object[] {});
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
        }
        /// <summary>
        /// Inserts one user through InsertarUsuarios with seven parameters: four strings at size
        /// 100, then rol, activo and idPerfil as Int32, Boolean and Int32. The password string is
        /// sent exactly as passed in; this method does not transform it.
        /// </summary>
        public static void InsertarUsuario(string userName , string password , string nombre , string apellido , int rol , bool activo , int idPerfil)
        {
            string storedProcedure = "[dbo].[InsertarUsuarios]";

            try
            {
                ContextZ context = new ContextZ(TXMode.FullTransaction, true);
                DataAccess connection = ContextZ.CurrentConnection;

                connection.removeParams();
                connection.CrearParam("@UserName" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , userName);
                connection.CrearParam("@Password" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , password);
                connection.CrearParam("@Nombre" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombre);
                connection.CrearParam("@Apellido" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , apellido);
                // The non-string parameters pass 0 as the size, where the string parameters pass
                // 100.
                connection.CrearParam("@Rol" ,  CalnevikDbType.Int32 , 0 , ParameterDirection.Input , rol);
                connection.CrearParam("@Activo" ,  CalnevikDbType.Boolean , 0 , ParameterDirection.Input , activo);
                connection.CrearParam("@IdPerfil" ,  CalnevikDbType.Int32 , 0 , ParameterDirection.Input , idPerfil);
                connection.EjecutarSPfromXML(storedProcedure);
            }
            catch (SqlException Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Insertar Usuario: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, Ex);
                // The snapshot replaces the password with the fixed "****" but keeps its slot at
                // index 1, so the list still lines up with the seven parameters. The other six
                // values are recorded as given.
                exception.AgregarValorParametros(new object[] { userName , "****" , nombre , apellido , rol , activo , idPerfil });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Insertar Usuario: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Fatal, Ex);
                exception.AgregarValorParametros(new object[] { userName , "****" , nombre , apellido , rol , activo , idPerfil });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
        }
        /// <summary>
        /// Updates a user through ModificarUsuarios. The parameter list is built exactly as in
        /// InsertarUsuario; only the procedure name and the message prefix differ.
        /// </summary>
        public static void ModificarUsuario(string userName , string password , string nombre , string apellido , int rol , bool activo , int idPerfil)
        {
            string storedProcedure = "[dbo].[ModificarUsuarios]";

            try
            {
                ContextZ context = new ContextZ(TXMode.FullTransaction, true);
                DataAccess connection = ContextZ.CurrentConnection;

                connection.removeParams();
                connection.CrearParam("@UserName" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , userName);
                connection.CrearParam("@Password" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , password);
                connection.CrearParam("@Nombre" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombre);
                connection.CrearParam("@Apellido" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , apellido);
                connection.CrearParam("@Rol" ,  CalnevikDbType.Int32 , 0 , ParameterDirection.Input , rol);
                connection.CrearParam("@Activo" ,  CalnevikDbType.Boolean , 0 , ParameterDirection.Input , activo);
                connection.CrearParam("@IdPerfil" ,  CalnevikDbType.Int32 , 0 , ParameterDirection.Input , idPerfil);
                connection.EjecutarSPfromXML(storedProcedure);
            }
            catch (SqlException Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Modificar Usuario: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, Ex);
                // As in the insert, the password is masked at index 1 of the snapshot while every
                // other value is kept, so the list has the same seven positions as the parameters
                // sent.
                exception.AgregarValorParametros(new object[] { userName , "****" , nombre , apellido , rol , activo , idPerfil });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Modificar Usuario: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Fatal, Ex);
                exception.AgregarValorParametros(new object[] { userName , "****" , nombre , apellido , rol , activo , idPerfil });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
        }
        public static DataTable BuscarUsuario(string userName , string password , string nombre , string apellido , bool? activo)
        {
            string storedProcedure = "[dbo].[BuscarUsuarios]";

            try
            {
                ContextZ context = new ContextZ(TXMode.FullTransaction, true);
                DataAccess connection = ContextZ.CurrentConnection;

                connection.removeParams();
                connection.CrearParam("@UserName" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , userName);
                connection.CrearParam("@Password" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , password);
                connection.CrearParam("@Nombre" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , nombre);
                connection.CrearParam("@Apellido" ,  CalnevikDbType.String , 100 , ParameterDirection.Input , apellido);
                // activo is a bool?, so a null reaches CrearParam as null rather than false, and
                // the snapshot below records it the same way.
                connection.CrearParam("@Activo" ,  CalnevikDbType.Boolean , 0 , ParameterDirection.Input , activo);
                DataSet result = connection.EjecutarSPfromXML(storedProcedure);
                // Same first-table rule as the other queries: a DataSet with no tables is reported
                // as Fatal through the general catch.
                return result.Tables[0];
            }
            catch (SqlException Ex)
            {
                ObrilinTechException exception = new ObrilinTechException("Error al Buscar Usuario: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, Ex);
                // Five values are recorded, with the password masked at index 1 as in the insert
                // and update snapshots.
                exception.AgregarValorParametros(new object[] { userName , "****" , nombre , apellido , activo });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
            catch (Exception Ex)
            {
                // Non-SQL failures, including a null or table-less DataSet, are tagged Fatal, with
                // the same password mask applied to the recorded values.
                ObrilinTechException exception = new ObrilinTechException("Error al Buscar Usuario: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Fatal, Ex);
                exception.AgregarValorParametros(new object[] { userName , "****" , nombre , apellido , activo });
                exception.AgregarSP(storedProcedure);
                throw exception;
            }
        }
    }
}
