/*
 * Runs the stored procedures for the parameter table through static methods. There are lookups by
 * id, by one to four column name and value pairs, by eleven columns, or for every row. Other
 * methods read the maximum id, delete by the same criteria, insert, and update. Every method runs
 * the same steps: build a ContextZ, take the DataAccess from the static
 * ContextZ.CurrentConnection, clear its parameters, add typed input parameters, and call
 * EjecutarSPfromXML with the procedure name. Lookups return the first DataTable of the resulting
 * DataSet, and the other methods discard it. Failures are rethrown as ObrilinTechException, tagged
 * E1 for SqlException and E2 for anything else, with the procedure name and the argument values
 * attached.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Calnevik.DAC.SqlServerCe;
using Obrilin.Exceptions;

namespace Obrilin.DAC
{
    /// <summary>
    /// Provee los metodos para interactuar en la BDD (tablaParametro)
    /// </summary>
    public static class ParametroDAC
    {
        /// <summary>
        /// Busca un parametro por medio del numero de id
        /// </summary>
        /// <param name="idParametro">Clave primaria</param>
        /// <returns>Datatable con el resultado</returns>
        public static DataTable ObtenerParametroPorId(int idParametro)
        {
            // The procedure name sits in a local declared before the try, so both catch blocks can
            // hand it to AgregarSP. Every method below uses this same layout.
            string strSPNAme = "[dbo].[ObtenerParametrosPorId]";
            ContextZ objContext;
            DataAccess var_DataAccess;
            DataSet objDS;

            try
            {
                // A fresh ContextZ is built on each call with TXMode.On and true. The DataAccess
                // used afterwards is read from the static ContextZ.CurrentConnection right after
                // this construction, not from the new object itself.
                objContext = new ContextZ(TXMode.On, true);
                var_DataAccess = ContextZ.CurrentConnection;

                // The DataAccess comes from a static property shared by every method here.
                // Clearing its parameter list first means only the parameters added below go with
                // this procedure call.
                var_DataAccess.removeParams();
                // The id goes in as an Int32 input. Size 0 is passed because an int has a fixed
                // width. Any int, zero or negative included, is sent unchanged, since no range
                // check happens here.
                var_DataAccess.CrearParam("@idParametro", CalnevikDbType.Int32, 0, ParameterDirection.Input, idParametro);
                
                // The procedure's output arrives as a DataSet, and only its first table is used
                // below.
                objDS = var_DataAccess.EjecutarSPfromXML(strSPNAme);
                
                // If the DataSet holds no tables, Tables[0] throws IndexOutOfRangeException, which
                // the general catch wraps as E2. An empty table is returned unchanged, so callers
                // must check Rows.Count themselves.
                return objDS.Tables[0];
            }
            catch (SqlException SQLexc)
            {
                // SqlException is caught here and tagged E1. The new message is the fixed prefix
                // followed by the driver's message, and the caught exception is passed as the
                // third constructor argument.
                ObrilinTechException xcp = new ObrilinTechException("Error al Obtener Parametro Por Id: " + SQLexc.Message, ObrilinTechException.TipoError.E1, SQLexc);
                // The failing id goes to AgregarValorParametros and the procedure name to
                // AgregarSP, so the exception carries both the input and the procedure it
                // targeted.
                xcp.AgregarValorParametros(idParametro);
                xcp.AgregarSP(strSPNAme);

                // A new exception is thrown rather than rethrowing, so callers only ever see
                // ObrilinTechException from this method.
                throw xcp;
            }
            catch (Exception Exc)
            {
                // Every other exception lands here as E2, such as IndexOutOfRangeException from
                // Tables[0] or NullReferenceException if no DataSet came back. This catch has to
                // follow the SqlException one, because C# rejects a general catch placed before a
                // more specific one.
                ObrilinTechException xcp = new ObrilinTechException("Error al Obtener Parametro Por Id: " + Exc.Message, ObrilinTechException.TipoError.E2, Exc);
                xcp.AgregarValorParametros(idParametro);
                xcp.AgregarSP(strSPNAme);

                // Throwing xcp starts a new stack trace at this point. The original trace reaches
                // the caller only through whatever the constructor does with its third argument.
                throw xcp;
            }
        }



        /// <summary>
        /// Busca todos los parametros por medio del nombre del campo y valor del campo
        /// </summary>
        /// <param name="nombreCampo">Campo a buscar</param>
        /// <param name="valorCampo">Valor del campo a buscar</param>
        /// <returns>Datatable con el resultado</returns>
        public static DataTable ObtenerParametroPorCampo(string nombreCampo, string valorCampo)
        {
            // Same steps as the id lookup, but the procedure filters on one column name and value
            // pair, both passed as strings.
            string strSPNAme = "[dbo].[ObtenerParametrosPorCampo]";
            ContextZ objContext;
            DataAccess var_DataAccess;
            DataSet objDS;

            try
            {
                objContext = new ContextZ(TXMode.On, true);
                var_DataAccess = ContextZ.CurrentConnection;

                var_DataAccess.removeParams();
                // Column names are declared VarChar of size 100 and values VarChar of size 1000.
                // Every by-field lookup and delete below uses these same sizes. No null or empty
                // check happens before the strings reach CrearParam.
                var_DataAccess.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                var_DataAccess.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);

                objDS = var_DataAccess.EjecutarSPfromXML(strSPNAme);

                // Returns the first table, with the same Tables[0] behaviour as the id lookup when
                // none exists.
                return objDS.Tables[0];
            }
            catch (SqlException SQLexc)
            {
                ObrilinTechException xcp = new ObrilinTechException("Error al Obtener Parametro Por Campo: " + SQLexc.Message, ObrilinTechException.TipoError.E1, SQLexc);
                // Both strings are recorded in signature order, name first, then value.
                xcp.AgregarValorParametros(nombreCampo, valorCampo);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
            catch (Exception Exc)
            {
                // E2 covers anything that is not a SqlException, such as a missing result table or
                // a failure in building the context.
                ObrilinTechException xcp = new ObrilinTechException("Error al Obtener Parametro Por Campo: " + Exc.Message, ObrilinTechException.TipoError.E2, Exc);
                xcp.AgregarValorParametros(nombreCampo, valorCampo);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
        }
        /// <summary>
        /// Buca por un par de campos
        /// </summary>
        /// <param name="nombreCampo">Campo 1</param>
        /// <param name="valorCampo">Valor campo 1</param>
        /// <param name="nombreCampo2">Campo 2</param>
        /// <param name="valorCampo2">valor campo 2</param>
        /// <returns>Datatable con el resultado</returns>
        public static DataTable ObtenerParametroPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            // Overload for two name and value pairs. C# chooses among the
            // ObtenerParametroPorCampos overloads by argument count alone (4, 6 or 8 strings), and
            // each overload calls a different procedure.
            string strSPNAme = "[dbo].[ObtenerParametrosPorCampos]";
            ContextZ objContext;
            DataAccess var_DataAccess;
            DataSet objDS;

            try
            {
                objContext = new ContextZ(TXMode.On, true);
                var_DataAccess = ContextZ.CurrentConnection;

                var_DataAccess.removeParams();
                var_DataAccess.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                var_DataAccess.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                // The second pair uses the same 100 and 1000 sizes as the first, under parameter
                // names ending in 2.
                var_DataAccess.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
                var_DataAccess.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
                
                objDS = var_DataAccess.EjecutarSPfromXML(strSPNAme);

                // The first table of the result is returned. A DataSet with no tables ends in the
                // E2 catch.
                return objDS.Tables[0];
            }
            catch (SqlException SQLexc)
            {
                ObrilinTechException xcp = new ObrilinTechException("Error al Obtener Parametro Por Campos: " + SQLexc.Message, ObrilinTechException.TipoError.E1, SQLexc);
                // All four strings are recorded in signature order: name then value for each pair.
                xcp.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
            catch (Exception Exc)
            {
                // Same E2 wrapping as the one-pair lookup. The message prefix says "Campos"
                // without a number, which separates it from the three- and four-pair overloads.
                ObrilinTechException xcp = new ObrilinTechException("Error al Obtener Parametro Por Campos: " + Exc.Message, ObrilinTechException.TipoError.E2, Exc);
                xcp.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
        }        

        /// <summary>
        /// Busca por tres campos
        /// </summary>
        /// <param name="nombreCampo">Nombre campo 1</param>
        /// <param name="valorCampo">Valor 1</param>
        /// <param name="nombreCampo2">Nombre campo 2</param>
        /// <param name="valorCampo2">Valor 2</param>
        /// <param name="nombreCampo3">Nombre campo 3</param>
        /// <param name="valorCampo3">Valor 3</param>
        /// <returns>Datatable con el resultado</returns>
        public static DataTable ObtenerParametroPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            // Six-string overload. Its procedure name ends in 3 and its messages say "Campos 3",
            // so its errors can be told apart from the two-pair version.
            string strSPNAme = "[dbo].[ObtenerParametrosPorCampos3]";
            ContextZ objContext;
            DataAccess var_DataAccess;
            DataSet objDS;

            try
            {
                objContext = new ContextZ(TXMode.On, true);
                var_DataAccess = ContextZ.CurrentConnection;

                var_DataAccess.removeParams();
                var_DataAccess.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                var_DataAccess.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                var_DataAccess.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
                var_DataAccess.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
                // The third pair keeps the 100 and 1000 sizing, with names ending in 3.
                var_DataAccess.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo3);
                var_DataAccess.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo3);
              

                objDS = var_DataAccess.EjecutarSPfromXML(strSPNAme);

                // The first result table is returned as is, empty or not.
                return objDS.Tables[0];
            }
            catch (SqlException SQLexc)
            {
                ObrilinTechException xcp = new ObrilinTechException("Error al Obtener Parametro Por Campos 3: " + SQLexc.Message, ObrilinTechException.TipoError.E1, SQLexc);
                // All six strings are recorded in signature order, so the three pairs can be read
                // back as name, value, name, value, name, value.
                xcp.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
            catch (Exception Exc)
            {
                // Non-SQL failures are tagged E2 and carry the same six values and procedure name
                // as the E1 path.
                ObrilinTechException xcp = new ObrilinTechException("Error al Obtener Parametro Por Campos 3: " + Exc.Message, ObrilinTechException.TipoError.E2, Exc);
                xcp.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
        }

        /// <summary>
        /// Busca por cuatro campos
        /// </summary>
        /// <param name="nombreCampo">Nombre del campo 1</param>
        /// <param name="valorCampo">valor del campo 1</param>
        /// <param name="nombreCampo2">Nombre del campo 2</param>
        /// <param name="valorCampo2">valor del campo 2</param>
        /// <param name="nombreCampo3">Nombre del campo 3</param>
        /// <param name="valorCampo3">valor del campo 3</param>
        /// <param name="nombreCampo4">Nombre del campo 4</param>
        /// <param name="valorCampo4">valor del campo 4</param>
        /// <returns>Datatable con el resultado</returns>
        public static DataTable ObtenerParametroPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            // Eight-string overload. It calls the procedure whose name ends in 4, and its messages
            // say "Campos 4".
            string strSPNAme = "[dbo].[ObtenerParametrosPorCampos4]";
            ContextZ objContext;
            DataAccess var_DataAccess;
            DataSet objDS;

            try
            {
                objContext = new ContextZ(TXMode.On, true);
                var_DataAccess = ContextZ.CurrentConnection;

                var_DataAccess.removeParams();
                var_DataAccess.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                var_DataAccess.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                var_DataAccess.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
                var_DataAccess.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
                var_DataAccess.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo3);
                var_DataAccess.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo3);
                // The fourth pair follows the same sizing as the first three, with names ending in
                // 4.
                var_DataAccess.CrearParam("@nombreCampo4", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo4);
                var_DataAccess.CrearParam("@valorCampo4", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo4);


                objDS = var_DataAccess.EjecutarSPfromXML(strSPNAme);

                // As in the other lookups, only Tables[0] is returned, and any further result sets
                // in the DataSet are ignored.
                return objDS.Tables[0];
            }
            catch (SqlException SQLexc)
            {
                ObrilinTechException xcp = new ObrilinTechException("Error al Obtener Parametro Por Campos 4: " + SQLexc.Message, ObrilinTechException.TipoError.E1, SQLexc);
                // All eight strings are recorded in signature order.
                xcp.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
            catch (Exception Exc)
            {
                // Same E2 path as the other overloads, with the "Campos 4" prefix.
                ObrilinTechException xcp = new ObrilinTechException("Error al Obtener Parametro Por Campos 4: " + Exc.Message, ObrilinTechException.TipoError.E2, Exc);
                xcp.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
        }

        /// <summary>
        /// Devuelve todos los casos de la bdd
        /// </summary>
        /// <returns>Datatable con el resultado</returns>
        public static DataTable ObtenerParametroTodos()
        {
            // Takes no input and returns every row the procedure yields. Nothing here pages or
            // limits the row count.
            string strSPNAme = "[dbo].[ObtenerParametrosTodos]";
            ContextZ objContext;
            DataAccess var_DataAccess;
            DataSet objDS;

            try
            {
                objContext = new ContextZ(TXMode.On, true);
                var_DataAccess = ContextZ.CurrentConnection;

                // The list is still cleared even though no parameters are added, so nothing left
                // on the shared DataAccess goes with this call.
                var_DataAccess.removeParams();
                
                objDS = var_DataAccess.EjecutarSPfromXML(strSPNAme);

                // Only the first table of the result is handed back.
                return objDS.Tables[0];
            }
            catch (SqlException SQLexc)
            {
                ObrilinTechException xcp = new ObrilinTechException("Error al Obtener Parametro Todos: " + SQLexc.Message, ObrilinTechException.TipoError.E1, SQLexc);
                // Called with no arguments because this method has no inputs to record.
                xcp.AgregarValorParametros();
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
            catch (Exception Exc)
            {
                // Failures other than SqlException are tagged E2, with only the procedure name to
                // identify them.
                ObrilinTechException xcp = new ObrilinTechException("Error al Obtener Parametro Todos: " + Exc.Message, ObrilinTechException.TipoError.E2, Exc);
                xcp.AgregarValorParametros();
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
        }
        /// <summary>
        /// Devuelve el maximo idParametro de la tabla
        /// </summary>
        /// <returns>Maximo idParametro</returns>
        public static int ObtenerParametroMaxId()
        {
            // Returns a single number instead of a table: the first cell of the first result
            // table, run through Convert.ToInt32. That conversion also accepts numeric strings and
            // fractional numbers, rounding halves to the even neighbour. For example, "17" becomes
            // 17, 41.5 becomes 42, and 42.5 also becomes 42.
            string strSPNAme = "[dbo].[ObtenerParametrosMaxId]";
            ContextZ objContext;
            DataAccess var_DataAccess;
            // Declared Int32 to match the int return type, so the full range of int ids can be
            // read back.
            Int32 intValorMaximo;

            try
            {
                // Same context setup as the other methods, so this read shares the static
                // connection with them.
                objContext = new ContextZ(TXMode.On, true);
                var_DataAccess = ContextZ.CurrentConnection;

                // The list is cleared even though this procedure gets no parameters.
                var_DataAccess.removeParams();

                // The first cell of the first row of the first result set is converted to Int32,
                // so a maximum outside the int range throws OverflowException, which the general catch wraps
                // as E2. If the procedure returns no rows, Rows[0] throws. If the cell is DBNull,
                // Convert.ToInt32 throws InvalidCastException. Both of those are also wrapped as
                // E2.
                intValorMaximo = Convert.ToInt32(var_DataAccess.EjecutarSPfromXML(strSPNAme).Tables[0].Rows[0][0]);
                // The Int32 is returned as is, so callers see any value in the int range.
                return intValorMaximo; ;
            }
            catch (SqlException SQLexc)
            {
                // Only errors raised while SQL Server runs the procedure arrive here as E1.
                // Indexing and conversion failures go to the general catch.
                ObrilinTechException xcp = new ObrilinTechException("Error al Obtener Parametro MaxId: " + SQLexc.Message, ObrilinTechException.TipoError.E1, SQLexc);
                xcp.AgregarValorParametros();
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
            catch (Exception Exc)
            {
                ObrilinTechException xcp = new ObrilinTechException("Error al Obtener Parametro MaxId: " + Exc.Message, ObrilinTechException.TipoError.E2, Exc);
                xcp.AgregarValorParametros();
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
        }

        /// <summary>
        /// Elimina un parametro por el numero de id
        /// </summary>
        /// <param name="idParametro">Clave primaria a eliminar</param>
        public static void EliminarParametro(int idParametro)
        {
            // Runs the delete procedure for a single id. The DataSet returned by EjecutarSPfromXML
            // is discarded, so the caller gets no row count. A missing id produces no error unless
            // the procedure itself raises one.
            string strSPNAme = "[dbo].[EliminarParametrosPorId]";
            ContextZ objContext;
            DataAccess var_DataAccess;
            
            try
            {
                objContext = new ContextZ(TXMode.On, true);
                var_DataAccess = ContextZ.CurrentConnection;

                var_DataAccess.removeParams();
                // Same Int32 input with size 0 as the id lookup.
                var_DataAccess.CrearParam("@idParametro", CalnevikDbType.Int32, 0, ParameterDirection.Input, idParametro);

                // The return value is not kept. Success here means only that no exception was
                // thrown.
                var_DataAccess.EjecutarSPfromXML(strSPNAme);
            }
            catch (SqlException SQLexc)
            {
                ObrilinTechException xcp = new ObrilinTechException("Error al Eliminar Parametro Por Id: " + SQLexc.Message, ObrilinTechException.TipoError.E1, SQLexc);
                // The id that was meant to be deleted travels with the exception.
                xcp.AgregarValorParametros(idParametro);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
            catch (Exception Exc)
            {
                // Any non-SQL failure, including one while building the context, is wrapped as E2
                // with the same id and procedure name.
                ObrilinTechException xcp = new ObrilinTechException("Error al Eliminar Parametro Por Id: " + Exc.Message, ObrilinTechException.TipoError.E2, Exc);
                xcp.AgregarValorParametros(idParametro);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
        }

        /// <summary>
        /// Eliminar por un campo
        /// </summary>
        /// <param name="nombreCampo">Nombre campo</param>
        /// <param name="valorCampo">Valor campo</param>
        public static void EliminarParametroPorCampo(string nombreCampo, string valorCampo)
        {
            // Deletes by one column name and value pair, using the same sizes as the matching
            // lookup.
            string strSPNAme = "[dbo].[EliminarParametrosPorCampo]";
            ContextZ objContext;
            DataAccess var_DataAccess;

            try
            {
                objContext = new ContextZ(TXMode.On, true);
                var_DataAccess = ContextZ.CurrentConnection;

                var_DataAccess.removeParams();
                // Name is size 100 and value is size 1000, as in ObtenerParametroPorCampo.
                var_DataAccess.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                var_DataAccess.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);

                // The result is dropped, so how many rows matched is not reported to the caller.
                var_DataAccess.EjecutarSPfromXML(strSPNAme);
            }
            catch (SqlException SQLexc)
            {
                ObrilinTechException xcp = new ObrilinTechException("Error al Eliminar Parametro Por Campo: " + SQLexc.Message, ObrilinTechException.TipoError.E1, SQLexc);
                // Name and value are recorded in signature order.
                xcp.AgregarValorParametros(nombreCampo, valorCampo);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
            catch (Exception Exc)
            {
                // Wrapped as E2 with the same two values and procedure name as the E1 path.
                ObrilinTechException xcp = new ObrilinTechException("Error al Eliminar Parametro Por Campo: " + Exc.Message, ObrilinTechException.TipoError.E2, Exc);
                xcp.AgregarValorParametros(nombreCampo, valorCampo);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
        }

        /// <summary>
        /// Eliminar por un par de campos
        /// </summary>
        /// <param name="nombreCampo">campo 1</param>
        /// <param name="valorCampo">Valor 1</param>
        /// <param name="nombreCampo2">Campo 2</param>
        /// <param name="valorCampo2">Valor 2</param>
        public static void EliminarParametroPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            // Deletes by two name and value pairs. As with the lookups, the delete overloads are
            // chosen by argument count.
            string strSPNAme = "[dbo].[EliminarParametrosPorCampos]";
            ContextZ objContext;
            DataAccess var_DataAccess;

            try
            {
                objContext = new ContextZ(TXMode.On, true);
                var_DataAccess = ContextZ.CurrentConnection;

                var_DataAccess.removeParams();
                // Here each pair is added value first, then name. The sizes stay 1000 for values
                // and 100 for names.
                var_DataAccess.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                var_DataAccess.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                var_DataAccess.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
                var_DataAccess.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);

                // The DataSet that comes back is not used.
                var_DataAccess.EjecutarSPfromXML(strSPNAme);
            }
            catch (SqlException SQLexc)
            {
                ObrilinTechException xcp = new ObrilinTechException("Error al Eliminar Parametro Por Campos: " + SQLexc.Message, ObrilinTechException.TipoError.E1, SQLexc);
                // The recorded arguments follow the signature order (name, value), not the order
                // in which the parameters were added above.
                xcp.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
            catch (Exception Exc)
            {
                // E2 path with the same four values.
                ObrilinTechException xcp = new ObrilinTechException("Error al Eliminar Parametro Por Campos: " + Exc.Message, ObrilinTechException.TipoError.E2, Exc);
                xcp.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
        }

        /// <summary>
        /// Eliminar por tres campos
        /// </summary>
        /// <param name="nombreCampo">Campo 1</param>
        /// <param name="valorCampo">Valor 1</param>
        /// <param name="nombreCampo2">Campo 2</param>
        /// <param name="valorCampo2">Valor 2</param>
        /// <param name="nombreCampo3">Campo 3</param>
        /// <param name="valorCampo3">Valor 3</param>
        public static void EliminarParametroPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            // Three-pair delete. The procedure and message suffix 3 mark it apart from the other
            // overloads.
            string strSPNAme = "[dbo].[EliminarParametrosPorCampos3]";
            ContextZ objContext;
            DataAccess var_DataAccess;

            try
            {
                objContext = new ContextZ(TXMode.On, true);
                var_DataAccess = ContextZ.CurrentConnection;

                var_DataAccess.removeParams();
                // Value-then-name order again for each of the three pairs, with the usual 1000 and
                // 100 sizes.
                var_DataAccess.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                var_DataAccess.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                var_DataAccess.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
                var_DataAccess.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
                var_DataAccess.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo3);
                var_DataAccess.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo3);

                // Nothing from the execution is returned to the caller.
                var_DataAccess.EjecutarSPfromXML(strSPNAme);
            }
            catch (SqlException SQLexc)
            {
                ObrilinTechException xcp = new ObrilinTechException("Error al Eliminar Parametro Por Campos 3: " + SQLexc.Message, ObrilinTechException.TipoError.E1, SQLexc);
                // All six arguments are recorded in signature order.
                xcp.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
            catch (Exception Exc)
            {
                // E2 wrapping with the "Campos 3" prefix.
                ObrilinTechException xcp = new ObrilinTechException("Error al Eliminar Parametro Por Campos 3: " + Exc.Message, ObrilinTechException.TipoError.E2, Exc);
                xcp.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
        }

        /// <summary>
        /// Eliminar por cuatro campos
        /// </summary>
        /// <param name="nombreCampo">Campo 1</param>
        /// <param name="valorCampo">Valor 1</param>
        /// <param name="nombreCampo2">Campo 2</param>
        /// <param name="valorCampo2">Valor 2</param>
        /// <param name="nombreCampo3">Campo 3</param>
        /// <param name="valorCampo3">Valor 3</param>
        /// <param name="nombreCampo4">Campo 4</param>
        /// <param name="valorCampo4">Valor 4</param>
        public static void EliminarParametroPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            // Four-pair delete, calling the procedure whose name ends in 4.
            string strSPNAme = "[dbo].[EliminarParametrosPorCampos4]";
            ContextZ objContext;
            DataAccess var_DataAccess;

            try
            {
                objContext = new ContextZ(TXMode.On, true);
                var_DataAccess = ContextZ.CurrentConnection;

                var_DataAccess.removeParams();
                // The eight parameters are added as four value-then-name pairs, with names ending
                // in nothing, 2, 3 and 4.
                var_DataAccess.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                var_DataAccess.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                var_DataAccess.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
                var_DataAccess.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
                var_DataAccess.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo3);
                var_DataAccess.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo3);
                var_DataAccess.CrearParam("@valorCampo4", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo4);
                var_DataAccess.CrearParam("@nombreCampo4", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo4);

                // The result is discarded, as in every delete here.
                var_DataAccess.EjecutarSPfromXML(strSPNAme);
            }
            catch (SqlException SQLexc)
            {
                ObrilinTechException xcp = new ObrilinTechException("Error al Eliminar Parametro Por Campos 4: " + SQLexc.Message, ObrilinTechException.TipoError.E1, SQLexc);
                // All eight arguments are recorded in signature order, regardless of the order in
                // which they were added.
                xcp.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
            catch (Exception Exc)
            {
                // E2 wrapping with the "Campos 4" prefix.
                ObrilinTechException xcp = new ObrilinTechException("Error al Eliminar Parametro Por Campos 4: " + Exc.Message, ObrilinTechException.TipoError.E2, Exc);
                xcp.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
        }

        /// <summary>
        /// Eliminar todo
        /// </summary>
        public static void EliminarParametroTodos()
        {
            // Runs the procedure for deleting every row. It takes no input, and this code asks for
            // no confirmation.
            string strSPNAme = "[dbo].[EliminarParametrosTodos]";
            ContextZ objContext;
            DataAccess var_DataAccess;

            try
            {
                objContext = new ContextZ(TXMode.On, true);
                var_DataAccess = ContextZ.CurrentConnection;

                // The list is cleared so no earlier parameters go with this call.
                var_DataAccess.removeParams();
                
                // The output is discarded. A completed call means only that no exception was
                // raised.
                var_DataAccess.EjecutarSPfromXML(strSPNAme);
            }
            catch (SqlException SQLexc)
            {
                ObrilinTechException xcp = new ObrilinTechException("Error al Eliminar Parametro Todos: " + SQLexc.Message, ObrilinTechException.TipoError.E1, SQLexc);
                // No argument values exist to record, so only the procedure name is attached.
                xcp.AgregarValorParametros();
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
            catch (Exception Exc)
            {
                // Non-SQL failures are wrapped as E2 with just the procedure name.
                ObrilinTechException xcp = new ObrilinTechException("Error al Eliminar Parametro Todos: " + Exc.Message, ObrilinTechException.TipoError.E2, Exc);
                xcp.AgregarValorParametros();
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
        }
        /// <summary>
        /// Inserta un parametroa la bdd
        /// </summary>
        /// <param name="idParametro">Clave primaria</param>
        /// <param name="nombre">Nombre</param>
        /// <param name="parametro1">Dato 1</param>
        /// <param name="parametro2">Dato 2</param>
        /// <param name="parametro3">Dato 3</param>
        /// <param name="parametro4">Dato 4</param>
        /// <param name="idioma">Idioma</param>
        /// <param name="descripcion">Descripcion</param>
        /// <param name="valor1">valor 1</param>
        /// <param name="valor2">Valor 2</param>
        /// <param name="valor3">Valor 3</param>
        /// <param name="valor4">Valor 4</param>
        public static void InsertarParametro(int idParametro, string nombre, string parametro1, string parametro2, string parametro3
            , string parametro4, string idioma, string descripcion, string valor1, string valor2, string valor3, string valor4)
        {
            // Inserts one row from twelve arguments. The caller supplies the id, because nothing
            // here generates or checks it.
            string strSPNAme = "[dbo].[InsertarParametros]";
            ContextZ objContext;
            DataAccess var_DataAccess;

            try
            {
                objContext = new ContextZ(TXMode.On, true);
                var_DataAccess = ContextZ.CurrentConnection;

                var_DataAccess.removeParams();
                // The caller's id goes in as Int32 with size 0, exactly as in the lookups and
                // deletes.
                var_DataAccess.CrearParam("@idParametro", CalnevikDbType.Int32, 0, ParameterDirection.Input, idParametro);
                // Nombre, the four Parametro fields and Idioma are each declared VarChar of size
                // 100.
                var_DataAccess.CrearParam("@Nombre", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombre);
                var_DataAccess.CrearParam("@Parametro1", CalnevikDbType.VarChar, 100, ParameterDirection.Input, parametro1);
                var_DataAccess.CrearParam("@Parametro2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, parametro2);
                var_DataAccess.CrearParam("@Parametro3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, parametro3);
                var_DataAccess.CrearParam("@Parametro4", CalnevikDbType.VarChar, 100, ParameterDirection.Input, parametro4);
                var_DataAccess.CrearParam("@Idioma", CalnevikDbType.VarChar, 100, ParameterDirection.Input, idioma);
                // Descripcion gets size 2147483647, which is int.MaxValue, the largest value the
                // int size argument can hold. This contrasts with the 100 and 200 used for the
                // other text fields.
                var_DataAccess.CrearParam("@Descripcion", CalnevikDbType.VarChar, 2147483647, ParameterDirection.Input, descripcion);
                // The four valor fields are declared VarChar of size 200, twice the size of the
                // Parametro fields.
                var_DataAccess.CrearParam("@valor1", CalnevikDbType.VarChar, 200, ParameterDirection.Input, valor1);
                var_DataAccess.CrearParam("@valor2", CalnevikDbType.VarChar, 200, ParameterDirection.Input, valor2);
                var_DataAccess.CrearParam("@valor3", CalnevikDbType.VarChar, 200, ParameterDirection.Input, valor3);
                var_DataAccess.CrearParam("@valor4", CalnevikDbType.VarChar, 200, ParameterDirection.Input, valor4);

                // The insert's DataSet is not used, so no generated key or row count reaches the
                // caller.
                var_DataAccess.EjecutarSPfromXML(strSPNAme);
            }
            catch (SqlException SQLexc)
            {
                ObrilinTechException xcp = new ObrilinTechException("Error al Insertar Parametro: " + SQLexc.Message, ObrilinTechException.TipoError.E1, SQLexc);
                // All twelve arguments are recorded, with the int id first, in signature order.
                xcp.AgregarValorParametros(idParametro, nombre, parametro1, parametro2, parametro3, parametro4, idioma, descripcion, valor1, valor2, valor3, valor4);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
            catch (Exception Exc)
            {
                // Non-SQL failures are wrapped as E2 with the same twelve values.
                ObrilinTechException xcp = new ObrilinTechException("Error al Insertar Parametro: " + Exc.Message, ObrilinTechException.TipoError.E2, Exc);
                xcp.AgregarValorParametros(idParametro, nombre, parametro1, parametro2, parametro3, parametro4, idioma, descripcion, valor1, valor2, valor3, valor4);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
        }

        /// <summary>
        /// Modifica un parametroa la bdd
        /// </summary>
        /// <param name="idParametro">Clave primaria</param>
        /// <param name="nombre">Nombre</param>
        /// <param name="parametro1">Dato 1</param>
        /// <param name="parametro2">Dato 2</param>
        /// <param name="parametro3">Dato 3</param>
        /// <param name="parametro4">Dato 4</param>
        /// <param name="idioma">Idioma</param>
        /// <param name="descripcion">Descripcion</param>
        /// <param name="valor1">valor 1</param>
        /// <param name="valor2">Valor 2</param>
        /// <param name="valor3">Valor 3</param>
        /// <param name="valor4">Valor 4</param>
        public static void ModificarParametro(int idParametro, string nombre, string parametro1, string parametro2, string parametro3
            , string parametro4, string idioma, string descripcion, string valor1, string valor2, string valor3, string valor4)
        {
            // Updates a row with the same twelve arguments and sizes as the insert. The id picks
            // the row and goes to a different procedure.
            string strSPNAme = "[dbo].[ModificarParametros]";
            ContextZ objContext;
            DataAccess var_DataAccess;

            try
            {
                objContext = new ContextZ(TXMode.On, true);
                var_DataAccess = ContextZ.CurrentConnection;

                var_DataAccess.removeParams();
                // The id is the first parameter, an Int32 with size 0, followed by the same eleven
                // text fields as the insert.
                var_DataAccess.CrearParam("@idParametro", CalnevikDbType.Int32, 0, ParameterDirection.Input, idParametro);
                var_DataAccess.CrearParam("@Nombre", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombre);
                var_DataAccess.CrearParam("@Parametro1", CalnevikDbType.VarChar, 100, ParameterDirection.Input, parametro1);
                var_DataAccess.CrearParam("@Parametro2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, parametro2);
                var_DataAccess.CrearParam("@Parametro3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, parametro3);
                var_DataAccess.CrearParam("@Parametro4", CalnevikDbType.VarChar, 100, ParameterDirection.Input, parametro4);
                var_DataAccess.CrearParam("@Idioma", CalnevikDbType.VarChar, 100, ParameterDirection.Input, idioma);
                // Descripcion again uses int.MaxValue as its size, matching the insert.
                var_DataAccess.CrearParam("@Descripcion", CalnevikDbType.VarChar, 2147483647, ParameterDirection.Input, descripcion);
                var_DataAccess.CrearParam("@valor1", CalnevikDbType.VarChar, 200, ParameterDirection.Input, valor1);
                var_DataAccess.CrearParam("@valor2", CalnevikDbType.VarChar, 200, ParameterDirection.Input, valor2);
                var_DataAccess.CrearParam("@valor3", CalnevikDbType.VarChar, 200, ParameterDirection.Input, valor3);
                var_DataAccess.CrearParam("@valor4", CalnevikDbType.VarChar, 200, ParameterDirection.Input, valor4);

                // The result is discarded. An update of an id that does not exist raises nothing
                // here unless the procedure does.
                var_DataAccess.EjecutarSPfromXML(strSPNAme);
            }
            catch (SqlException SQLexc)
            {
                ObrilinTechException xcp = new ObrilinTechException("Error al Modificar Parametro: " + SQLexc.Message, ObrilinTechException.TipoError.E1, SQLexc);
                // All twelve values are recorded so the failing update can be identified.
                xcp.AgregarValorParametros(idParametro, nombre, parametro1, parametro2, parametro3, parametro4, idioma, descripcion, valor1, valor2, valor3, valor4);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
            catch (Exception Exc)
            {
                // E2 wrapping with the "Modificar" prefix.
                ObrilinTechException xcp = new ObrilinTechException("Error al Modificar Parametro: " + Exc.Message, ObrilinTechException.TipoError.E2, Exc);
                xcp.AgregarValorParametros(idParametro, nombre, parametro1, parametro2, parametro3, parametro4, idioma, descripcion, valor1, valor2, valor3, valor4);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
        }

        /// <summary>
        /// Busca un parametro por distintos criterios
        /// </summary>
        /// <param name="nombre">Nombre</param>
        /// <param name="parametro1">Dato 1</param>
        /// <param name="parametro2">Dato 2</param>
        /// <param name="parametro3">Dato 3</param>
        /// <param name="parametro4">Dato 4</param>
        /// <param name="idioma">Idioma</param>
        /// <param name="descripcion">Descripcion</param>
        /// <param name="valor1">valor 1</param>
        /// <param name="valor2">Valor 2</param>
        /// <param name="valor3">Valor 3</param>
        /// <param name="valor4">Valor 4</param>
        /// <returns>Datatable con el resultado</returns>
        public static DataTable BuscarParametro(string nombre, string parametro1, string parametro2, string parametro3
            , string parametro4, string idioma, string descripcion, string valor1, string valor2, string valor3, string valor4)
        {
            // Searches by the eleven text columns. Unlike the insert and update, it takes no id.
            string strSPNAme = "[dbo].[BuscarParametros]";
            ContextZ objContext;
            DataAccess var_DataAccess;
            DataSet objDS;

            try
            {
                objContext = new ContextZ(TXMode.On, true);
                var_DataAccess = ContextZ.CurrentConnection;

                var_DataAccess.removeParams();
                // Each criterion is passed as a plain input with the same size as in the insert.
                // How empty or null criteria are treated is left to the procedure.
                var_DataAccess.CrearParam("@Nombre", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombre);
                var_DataAccess.CrearParam("@Parametro1", CalnevikDbType.VarChar, 100, ParameterDirection.Input, parametro1);
                var_DataAccess.CrearParam("@Parametro2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, parametro2);
                var_DataAccess.CrearParam("@Parametro3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, parametro3);
                var_DataAccess.CrearParam("@Parametro4", CalnevikDbType.VarChar, 100, ParameterDirection.Input, parametro4);
                var_DataAccess.CrearParam("@Idioma", CalnevikDbType.VarChar, 100, ParameterDirection.Input, idioma);
                // Descripcion as a search criterion keeps the int.MaxValue size used by the insert
                // and update.
                var_DataAccess.CrearParam("@Descripcion", CalnevikDbType.VarChar, 2147483647, ParameterDirection.Input, descripcion);
                var_DataAccess.CrearParam("@valor1", CalnevikDbType.VarChar, 200, ParameterDirection.Input, valor1);
                var_DataAccess.CrearParam("@valor2", CalnevikDbType.VarChar, 200, ParameterDirection.Input, valor2);
                var_DataAccess.CrearParam("@valor3", CalnevikDbType.VarChar, 200, ParameterDirection.Input, valor3);
                var_DataAccess.CrearParam("@valor4", CalnevikDbType.VarChar, 200, ParameterDirection.Input, valor4);

                // This is the only text search whose DataSet result is kept.
                objDS = var_DataAccess.EjecutarSPfromXML(strSPNAme);

                // The first table is returned. An empty table simply means no row matched.
                return objDS.Tables[0];
            }
            catch (SqlException SQLexc)
            {
                ObrilinTechException xcp = new ObrilinTechException("Error al Buscar Parametro: " + SQLexc.Message, ObrilinTechException.TipoError.E1, SQLexc);
                // Eleven values are recorded, without an id, because this method takes none.
                xcp.AgregarValorParametros(nombre, parametro1, parametro2, parametro3, parametro4, idioma, descripcion, valor1, valor2, valor3, valor4);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
            catch (Exception Exc)
            {
                // Non-SQL failures are wrapped as E2 with the "Buscar" prefix and the same eleven
                // values.
                ObrilinTechException xcp = new ObrilinTechException("Error al Buscar Parametro: " + Exc.Message, ObrilinTechException.TipoError.E2, Exc);
                xcp.AgregarValorParametros(nombre, parametro1, parametro2, parametro3, parametro4, idioma, descripcion, valor1, valor2, valor3, valor4);
                xcp.AgregarSP(strSPNAme);

                throw xcp;
            }
        }
    }
}
