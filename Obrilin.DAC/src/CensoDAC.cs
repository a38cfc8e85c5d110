/*
 * Wraps a fixed set of SQL Server stored procedures that read, delete, insert and update census
 * rows, and exposes each one as a static method with typed arguments. Every method follows the
 * same sequence: create a ContextZ with TXMode.Required, take the DataAccess from the static
 * ContextZ.CurrentConnection, clear its parameters, add named parameters and call
 * EjecutarSPfromXML. Query methods return the first table of the resulting DataSet, or one integer
 * read from it, while command methods discard the result. The filter overloads take one to four
 * name/value pairs, and each pair count maps to its own procedure. Failures are split so SQL
 * Server errors are tagged TipoError.SQL and all others TipoError.Sistema, with the original
 * exception kept as the inner one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Obrilin.Exceptions;
using Calnevik.DAC.SqlServerCe;

namespace Obrilin.DAC
{
    /// <summary>
    /// Static gateway for census records. Each public method runs one stored procedure, and any
    /// failure is rethrown as ObrilinTechException carrying the procedure name and the argument
    /// values.
    /// </summary>
    public static class CensoDAC
    {

        #region Consultas

        /// <summary>
        /// Returns the first table produced by ObtenerCensosPorId for the given id. This method
        /// adds no not-found check, so whatever rows the procedure returns are passed through
        /// unchanged, and callers must test Rows.Count themselves.
        /// </summary>
        public static DataTable ObtenerCensoPorId(int idCenso)
        {
            // Declared outside the try so both catch blocks can attach the procedure name to the
            // exception they build.
            string spName = "[dbo].[ObtenerCensosPorId]";
            try
            {
                // The connection is read from the static ContextZ.CurrentConnection, not from the
                // xContextZ instance, immediately after the context is opened with
                // TXMode.Required.
                ContextZ xContextZ = new ContextZ(TXMode.Required, true);
                DataAccess da = ContextZ.CurrentConnection;

                // The DataAccess comes from a static property, so it may still hold parameters
                // from an earlier call; clearing them first means only the parameters added below
                // reach the procedure.
                da.removeParams();
                // Int parameters are created with size 0, while the string parameters elsewhere in
                // this class use explicit NVarChar lengths.
                da.CrearParam("@IdCenso", CalnevikDbType.Int, 0, ParameterDirection.Input, idCenso);

                // EjecutarSPfromXML receives only the procedure name; the arguments it sends are
                // the ones just added to da.
                DataSet dt = da.EjecutarSPfromXML(spName)
;
                // Tables[0] throws IndexOutOfRangeException if the procedure returned no result
                // set; that error lands in the general catch and is reported as TipoError.Sistema,
                // not SQL.
                return dt.Tables[0];
            }
            catch (SqlException ex)
            {
                // SqlException is caught first because it derives from Exception; C# rejects a
                // derived-type catch placed after its base, so the two blocks must stay in this
                // order. The message reads 'Error al Obtener Censo Por Id: ' followed by the
                // server's own text.
                var exception = new ObrilinTechException("Error al Obtener Censo Por Id: " + ex.Message, 
                    Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                // Records the argument values and then the procedure name on the exception before
                // it is thrown, so a logged failure shows exactly what was sent.
                exception.AgregarValorParametros(idCenso);
                exception.AgregarSP(spName);
                throw exception;
            }
            catch (Exception ex)
            {
                // Catches everything that is not a SqlException, including errors raised while
                // creating the context, adding parameters or reading Tables[0]; the original
                // exception is kept as the inner exception.
                var exception = new ObrilinTechException("Error al Obtener Censo Por Id: " + ex.Message,
                    Calnevik.Exceptions.CalnevikTechException.TipoError.Sistema, ex);
                exception.AgregarValorParametros(idCenso);
                exception.AgregarSP(spName);
                throw exception;
            }
        }


        /// <summary>
        /// Filters census rows by one column name and one value, both passed as strings. The column
        /// name travels as a parameter value, so the ObtenerCensosPorCampo procedure decides how it
        /// is used; this method neither checks the name nor converts the value to the column's
        /// type.
        /// </summary>
        public static DataTable ObtenerCensoPorCampo(string nombreCampo, string valorCampo)
        {
            string spName = "[dbo].[ObtenerCensosPorCampo]";
            try
            {
                ContextZ xContextZ = new ContextZ(TXMode.Required, true);
                DataAccess da = ContextZ.CurrentConnection;

                da.removeParams();
                // Column names are sent as NVarChar(100) and values as NVarChar(1000); every
                // name/value method in this class uses these same lengths.
                da.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);

                DataSet dt = da.EjecutarSPfromXML(spName)
;
                return dt.Tables[0];
            }
            catch (SqlException ex)
            {
                var exception = new ObrilinTechException("Error al Obtener Censo Por Campo: " + ex.Message, 
                    Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                // Argument values are recorded in signature order, each name before its value,
                // which matches the parameter order used above.
                exception.AgregarValorParametros(nombreCampo, valorCampo);
                exception.AgregarSP(spName);
                throw exception;
            }
            catch (Exception ex)
            {
                var exception = new ObrilinTechException("Error al Obtener Censo Por Campo: " + ex.Message,
                    Calnevik.Exceptions.CalnevikTechException.TipoError.Sistema, ex);
                exception.AgregarValorParametros(nombreCampo, valorCampo);
                exception.AgregarSP(spName);
                throw exception;
            }
        }


		
		/// <summary>
		/// Two-pair filter. This overload calls the unsuffixed procedure, while the three- and
		/// four-pair overloads call procedures ending in 3 and 4. For example,
		/// nombreCampo='IdTorneo', valorCampo='5', nombreCampo2='IdPalomar', valorCampo2='2' sends
		/// four NVarChar parameters, with the numbers passed as text.
		/// </summary>
		public static DataTable ObtenerCensoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            // This name differs from the one-pair procedure only by its final 's', so the two are
            // easy to confuse when editing.
            string spName = "[dbo].[ObtenerCensosPorCampos]";
            try
            {
                ContextZ xContextZ = new ContextZ(TXMode.Required, true);
                DataAccess da = ContextZ.CurrentConnection;

                da.removeParams();
                da.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
                // Parameter names follow the pattern @nombreCampoN/@valorCampoN, with no suffix on
                // the first pair; the procedure has to declare matching names.
                da.CrearParam("@nombreCampo2", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo2);
                da.CrearParam("@valorCampo2", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo2);

                DataSet dt = da.EjecutarSPfromXML(spName)
;
                return dt.Tables[0];
            }
            catch (SqlException ex)
            {
                var exception = new ObrilinTechException("Error al Obtener Censo Por Campos: " + ex.Message, 
                    Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                exception.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                exception.AgregarSP(spName);
                throw exception;
            }
            catch (Exception ex)
            {
                var exception = new ObrilinTechException("Error al Obtener Censo Por Campos: " + ex.Message,
                    Calnevik.Exceptions.CalnevikTechException.TipoError.Sistema, ex);
                exception.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                exception.AgregarSP(spName);
                throw exception;
            }
        }


        /// <summary>
        /// Three-pair overload. C# chooses among the ObtenerCensoPorCampos overloads by argument
        /// count, so a call with six strings runs this method and ObtenerCensosPorCampos3.
        /// </summary>
        public static DataTable ObtenerCensoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            string spName = "[dbo].[ObtenerCensosPorCampos3]";
            try
            {
                ContextZ xContextZ = new ContextZ(TXMode.Required, true);
                DataAccess da = ContextZ.CurrentConnection;

                da.removeParams();
                da.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
                da.CrearParam("@nombreCampo2", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo2);
                da.CrearParam("@valorCampo2", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo2);
                da.CrearParam("@nombreCampo3", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo3);
                da.CrearParam("@valorCampo3", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo3);

                // Result handling is the same as in the one- and two-pair versions: only the first
                // table is returned, and any further result sets are dropped.
                DataSet dt = da.EjecutarSPfromXML(spName)
;
                return dt.Tables[0];
            }
            catch (SqlException ex)
            {
                // The message says 'Campos 3', so the pair count shows in logs even though the
                // overloads share one method name.
                var exception = new ObrilinTechException("Error al Obtener Censo Por Campos 3: " + ex.Message, 
                    Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                exception.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                exception.AgregarSP(spName);
                throw exception;
            }
            catch (Exception ex)
            {
                var exception = new ObrilinTechException("Error al Obtener Censo Por Campos 3: " + ex.Message,
                    Calnevik.Exceptions.CalnevikTechException.TipoError.Sistema, ex);
                exception.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                exception.AgregarSP(spName);
                throw exception;
            }
        }


        /// <summary>
        /// Four-pair overload calling ObtenerCensosPorCampos4. This class has no five-pair variant,
        /// so a larger filter needs both a new overload and a new procedure.
        /// </summary>
        public static DataTable ObtenerCensoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            string spName = "[dbo].[ObtenerCensosPorCampos4]";
            try
            {
                ContextZ xContextZ = new ContextZ(TXMode.Required, true);
                DataAccess da = ContextZ.CurrentConnection;

                da.removeParams();
                da.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
                da.CrearParam("@nombreCampo2", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo2);
                da.CrearParam("@valorCampo2", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo2);
                da.CrearParam("@nombreCampo3", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo3);
                da.CrearParam("@valorCampo3", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo3);
                da.CrearParam("@nombreCampo4", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo4);
                da.CrearParam("@valorCampo4", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo4);

                DataSet dt = da.EjecutarSPfromXML(spName)
;
                return dt.Tables[0];
            }
            catch (SqlException ex)
            {
                var exception = new ObrilinTechException("Error al Obtener Censo Por Campos 4: " + ex.Message, 
                    Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                exception.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                exception.AgregarSP(spName);
                throw exception;
            }
            catch (Exception ex)
            {
                var exception = new ObrilinTechException("Error al Obtener Censo Por Campos 4: " + ex.Message,
                    Calnevik.Exceptions.CalnevikTechException.TipoError.Sistema, ex);
                exception.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                exception.AgregarSP(spName);
                throw exception;
            }
        }


        /// <summary>
        /// Returns the first table of ObtenerCensosTodos. There is no filtering or paging in this
        /// method, so the whole result set is loaded into memory as one DataTable.
        /// </summary>
        public static DataTable ObtenerCensoTodos()
        {
            string spName = "[dbo].[ObtenerCensosTodos]";
            try
            {
                ContextZ xContextZ = new ContextZ(TXMode.Required, true);
                DataAccess da = ContextZ.CurrentConnection;

                // Called even though no parameters follow, so nothing left on the shared
                // DataAccess is sent to a procedure that takes none.
                da.removeParams();

                DataSet dt = da.EjecutarSPfromXML(spName)
;
                return dt.Tables[0];
            }
            catch (SqlException ex)
            {
                var exception = new ObrilinTechException("Error al Obtener Censo Todos: " + ex.Message, 
                    Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                // Called with no arguments, keeping the same two-step tagging used by the methods
                // that do take arguments.
                exception.AgregarValorParametros();
                exception.AgregarSP(spName);
                throw exception;
            }
            catch (Exception ex)
            {
                var exception = new ObrilinTechException("Error al Obtener Censo Todos: " + ex.Message,
                    Calnevik.Exceptions.CalnevikTechException.TipoError.Sistema, ex);
                exception.AgregarValorParametros();
                exception.AgregarSP(spName);
                throw exception;
            }
        }

        /// <summary>
        /// Reads a single integer: the first column of the first row of the first table returned by
        /// ObtenerCensosMaxId.
        /// </summary>
        public static Int32 ObtenerCensoMaxId()
        {
            string spName = "[dbo].[ObtenerCensosMaxId]";
            try
            {
                ContextZ xContextZ = new ContextZ(TXMode.Required, true);
                DataAccess da = ContextZ.CurrentConnection;

                da.removeParams();

                // Convert.ToInt32 accepts int, long or decimal cells. A DBNull cell, such as a MAX
                // over an empty table, throws InvalidCastException; a value above Int32.MaxValue
                // throws OverflowException; and a result with no rows throws
                // IndexOutOfRangeException at Rows[0]. All three are reported as
                // TipoError.Sistema.
                Int32 id = Convert.ToInt32(da.EjecutarSPfromXML(spName)
.Tables[0].Rows[0][0]);

                return id;
            }
            catch (SqlException ex)
            {
                var exception = new ObrilinTechException("Error al Obtener Censo MaxId: " + ex.Message, 
                    Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                exception.AgregarValorParametros();
                exception.AgregarSP(spName);
                throw exception;
            }
            catch (Exception ex)
            {
                var exception = new ObrilinTechException("Error al Obtener Censo MaxId: " + ex.Message,
                    Calnevik.Exceptions.CalnevikTechException.TipoError.Sistema, ex);
                exception.AgregarValorParametros();
                exception.AgregarSP(spName);
                throw exception;
            }
        }

		#endregion
		
		#region Comandos.
		
				
		/// <summary>
		/// Deletes through EliminarCensosPorId and returns nothing. The procedure's result is
		/// discarded, so the caller gets no count of deleted rows, and an id that matches nothing
		/// is not reported here.
		/// </summary>
		public static void EliminarCenso(int idCenso)
        {
            string spName = "[dbo].[EliminarCensosPorId]";
            try
            {
                ContextZ xContextZ = new ContextZ(TXMode.Required, true);
                DataAccess da = ContextZ.CurrentConnection;
				
                da.removeParams();
                da.CrearParam("@IdCenso", CalnevikDbType.Int, 0, ParameterDirection.Input, idCenso);

                da.EjecutarSPfromXML(spName)
;
            }
            catch (SqlException ex)
            {
                var exception = new ObrilinTechException("Error al Eliminar Censo Por Id: " + ex.Message, 
                    Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                exception.AgregarValorParametros(idCenso);
                exception.AgregarSP(spName);
                throw exception;
            }
            catch (Exception ex)
            {
                var exception = new ObrilinTechException("Error al Eliminar Censo Por Id: " + ex.Message,
                    Calnevik.Exceptions.CalnevikTechException.TipoError.Sistema, ex);
                exception.AgregarValorParametros(idCenso);
                exception.AgregarSP(spName);
                throw exception;
            }
        }
		
				
		/// <summary>
		/// Deletes every row that the EliminarCensosPorCampo procedure matches for one name/value
		/// pair; how many rows that is depends entirely on the procedure and on the value given.
		/// </summary>
		public static void EliminarCensoPorCampo(string nombreCampo, string valorCampo)
        {
            string spName = "[dbo].[EliminarCensosPorCampo]";
            try
            {
                ContextZ xContextZ = new ContextZ(TXMode.Required, true);
                DataAccess da = ContextZ.CurrentConnection;
				
                da.removeParams();
                da.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);

                // The returned DataSet is ignored, so the only signal of failure is an exception.
                da.EjecutarSPfromXML(spName)
;
            }
            catch (SqlException ex)
            {
                var exception = new ObrilinTechException("Error al Eliminar Censo Por Campo: " + ex.Message, 
                    Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                exception.AgregarValorParametros(nombreCampo, valorCampo);
                exception.AgregarSP(spName);
                throw exception;
            }
            catch (Exception ex)
            {
                var exception = new ObrilinTechException("Error al Eliminar Censo Por Campo: " + ex.Message,
                    Calnevik.Exceptions.CalnevikTechException.TipoError.Sistema, ex);
                exception.AgregarValorParametros(nombreCampo, valorCampo);
                exception.AgregarSP(spName);
                throw exception;
            }
        }
		
		
		/// <summary>
		/// Two-pair delete. Unlike the query overloads, each value parameter is added before its
		/// name. Every parameter still carries its own @ name, and the exception records arguments
		/// in signature order.
		/// </summary>
		public static void EliminarCensoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            string spName = "[dbo].[EliminarCensosPorCampos]";
            try
            {
                ContextZ xContextZ = new ContextZ(TXMode.Required, true);
                DataAccess da = ContextZ.CurrentConnection;
				
                da.removeParams();
                // This value-before-name order is repeated in the three- and four-pair deletes.
                da.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
                da.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo2", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo2);
                da.CrearParam("@nombreCampo2", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo2);

                da.EjecutarSPfromXML(spName)
;
            }
            catch (SqlException ex)
            {
                var exception = new ObrilinTechException("Error al Eliminar Censo Por Campos: " + ex.Message, 
                    Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                // Logged order here is name, value, name, value, which differs from the order the
                // parameters were added above.
                exception.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                exception.AgregarSP(spName);
                throw exception;
            }
            catch (Exception ex)
            {
                var exception = new ObrilinTechException("Error al Eliminar Censo Por Campos: " + ex.Message,
                    Calnevik.Exceptions.CalnevikTechException.TipoError.Sistema, ex);
                exception.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                exception.AgregarSP(spName);
                throw exception;
            }
        }


		/// <summary>
		/// Three-pair delete through EliminarCensosPorCampos3, chosen over the other overloads
		/// because it takes six string arguments.
		/// </summary>
		public static void EliminarCensoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            string spName = "[dbo].[EliminarCensosPorCampos3]";
            try
            {
                ContextZ xContextZ = new ContextZ(TXMode.Required, true);
                DataAccess da = ContextZ.CurrentConnection;
				
                da.removeParams();
                da.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
                da.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo2", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo2);
                da.CrearParam("@nombreCampo2", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo2);
                da.CrearParam("@valorCampo3", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo3);
                da.CrearParam("@nombreCampo3", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo3);

                da.EjecutarSPfromXML(spName)
;
            }
            catch (SqlException ex)
            {
                var exception = new ObrilinTechException("Error al Eliminar Censo Por Campos 3: " + ex.Message, 
                    Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                exception.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                exception.AgregarSP(spName);
                throw exception;
            }
            catch (Exception ex)
            {
                var exception = new ObrilinTechException("Error al Eliminar Censo Por Campos 3: " + ex.Message,
                    Calnevik.Exceptions.CalnevikTechException.TipoError.Sistema, ex);
                exception.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                exception.AgregarSP(spName);
                throw exception;
            }
        }


        /// <summary>
        /// Four-pair delete through EliminarCensosPorCampos4, the largest filter this class offers.
        /// </summary>
        public static void EliminarCensoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            string spName = "[dbo].[EliminarCensosPorCampos4]";
            try
            {
                ContextZ xContextZ = new ContextZ(TXMode.Required, true);
                DataAccess da = ContextZ.CurrentConnection;
				
                da.removeParams();
                da.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
                da.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo2", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo2);
                da.CrearParam("@nombreCampo2", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo2);
                da.CrearParam("@valorCampo3", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo3);
                da.CrearParam("@nombreCampo3", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo3);
                da.CrearParam("@valorCampo4", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo4);
                da.CrearParam("@nombreCampo4", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo4);

                da.EjecutarSPfromXML(spName)
;
            }
            catch (SqlException ex)
            {
                var exception = new ObrilinTechException("Error al Eliminar Censo Por Campos 4: " + ex.Message, 
                    Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                exception.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                exception.AgregarSP(spName);
                throw exception;
            }
            catch (Exception ex)
            {
                var exception = new ObrilinTechException("Error al Eliminar Censo Por Campos 4: " + ex.Message,
                    Calnevik.Exceptions.CalnevikTechException.TipoError.Sistema, ex);
                exception.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                exception.AgregarSP(spName);
                throw exception;
            }
        }
		

		/// <summary>
		/// Runs EliminarCensosTodos with no arguments. Nothing in this method asks for confirmation
		/// or limits the scope, so one call reaches whatever that procedure removes.
		/// </summary>
		public static void EliminarCensoTodos()
        {
            string spName = "[dbo].[EliminarCensosTodos]";
            try
            {
                ContextZ xContextZ = new ContextZ(TXMode.Required, true);
                DataAccess da = ContextZ.CurrentConnection;

                da.removeParams();

                da.EjecutarSPfromXML(spName)
;
            }
            catch (SqlException ex)
            {
                var exception = new ObrilinTechException("Error al Eliminar Censo Todos: " + ex.Message, 
                    Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                exception.AgregarValorParametros();
                exception.AgregarSP(spName);
                throw exception;
            }
            catch (Exception ex)
            {
                var exception = new ObrilinTechException("Error al Eliminar Censo Todos: " + ex.Message,
                    Calnevik.Exceptions.CalnevikTechException.TipoError.Sistema, ex);
                exception.AgregarValorParametros();
                exception.AgregarSP(spName);
                throw exception;
            }
        }
		
		
		/// <summary>
		/// Inserts one census row from four integers. The caller supplies idCenso; this method
		/// neither generates it nor reads it back, and ObtenerCensoMaxId is the only method in this
		/// class that reports the highest id.
		/// </summary>
		public static void InsertarCenso(int idCenso, int nroPaloma, int idTorneo, int idPalomar)
        {
            string spName = "[dbo].[InsertarCensos]";
            try
            {
                ContextZ xContextZ = new ContextZ(TXMode.Required, true);
                DataAccess da = ContextZ.CurrentConnection;
				
                da.removeParams();
                // All four values are sent as Int parameters with size 0. None is checked here, so
                // zero or negative ids reach the procedure unchanged.
                da.CrearParam("@IdCenso", CalnevikDbType.Int, 0, ParameterDirection.Input, idCenso);
                da.CrearParam("@NroPaloma", CalnevikDbType.Int, 0, ParameterDirection.Input, nroPaloma);
                da.CrearParam("@IdTorneo", CalnevikDbType.Int, 0, ParameterDirection.Input, idTorneo);
                da.CrearParam("@IdPalomar", CalnevikDbType.Int, 0, ParameterDirection.Input, idPalomar);

                da.EjecutarSPfromXML(spName)
;
            }
            catch (SqlException ex)
            {
                var exception = new ObrilinTechException("Error al Insertar Censo: " + ex.Message, 
                    Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                // All four integers are recorded, so the log of a failed insert shows the full row
                // that was attempted.
                exception.AgregarValorParametros(idCenso, nroPaloma, idTorneo, idPalomar);
                exception.AgregarSP(spName);
                throw exception;
            }
            catch (Exception ex)
            {
                var exception = new ObrilinTechException("Error al Insertar Censo: " + ex.Message,
                    Calnevik.Exceptions.CalnevikTechException.TipoError.Sistema, ex);
                exception.AgregarValorParametros(idCenso, nroPaloma, idTorneo, idPalomar);
                exception.AgregarSP(spName);
                throw exception;
            }
        }
		
		
		/// <summary>
		/// Takes the same four integer parameters, in the same order, as InsertarCenso, and differs
		/// only in the procedure it runs (ModificarCensos) and its message text. How idCenso is
		/// matched is decided by that procedure.
		/// </summary>
		public static void ModificarCenso(int idCenso, int nroPaloma, int idTorneo, int idPalomar)
        {
            string spName = "[dbo].[ModificarCensos]";
            try
            {
                ContextZ xContextZ = new ContextZ(TXMode.Required, true);
                DataAccess da = ContextZ.CurrentConnection;
				
                da.removeParams();
                da.CrearParam("@IdCenso", CalnevikDbType.Int, 0, ParameterDirection.Input, idCenso);
                da.CrearParam("@NroPaloma", CalnevikDbType.Int, 0, ParameterDirection.Input, nroPaloma);
                da.CrearParam("@IdTorneo", CalnevikDbType.Int, 0, ParameterDirection.Input, idTorneo);
                da.CrearParam("@IdPalomar", CalnevikDbType.Int, 0, ParameterDirection.Input, idPalomar);

                // No row count is read back, so an idCenso that matches nothing does not surface
                // here unless the procedure raises an error.
                da.EjecutarSPfromXML(spName)
;
            }
            catch (SqlException ex)
            {
                var exception = new ObrilinTechException("Error al Modificar Censo: " + ex.Message, 
                    Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, ex);
                exception.AgregarValorParametros(idCenso, nroPaloma, idTorneo, idPalomar);
                exception.AgregarSP(spName);
                throw exception;
            }
            catch (Exception ex)
            {
                var exception = new ObrilinTechException("Error al Modificar Censo: " + ex.Message,
                    Calnevik.Exceptions.CalnevikTechException.TipoError.Sistema, ex);
                exception.AgregarValorParametros(idCenso, nroPaloma, idTorneo, idPalomar);
                exception.AgregarSP(spName);
                throw exception;
            }
        }
		
		#endregion
    }
}
