/*
 * Wraps SQL Server stored procedures on department rows as static methods that read, search,
 * insert, update and delete them. Every method follows one path: create a ContextZ, take the
 * DataAccess object from ContextZ.CurrentConnection, clear its parameters, add typed input
 * parameters, then run the procedure through EjecutarStored, EjecutarScalar or EjecutarSPfromXML.
 * Reads return the first table of the resulting DataSet, and the max-id and insert methods convert
 * a scalar to int. On any failure each method throws ObrilinTechException carrying a message
 * prefix, an error kind, the argument values and the procedure name.
 */
#region Using
using System;
using System.Data;
using System.Data.SqlClient;
using Obrilin.Entidades;
using Calnevik.DAC.SqlServerCe;
using Obrilin.Exceptions;
#endregion




namespace Obrilin.DAC
{
    /// <summary>
    /// Acceso a datos de Departamentos.
    /// </summary>    
    public static class DepartamentoDAC
    {

        #region MetodosPersonalizados
        #region ObtenerPorId
		
        /// <summary>
        /// Obtiene el DataTable de departamentos a partir de un parametro de busqueda el Id 
        /// </summary>
        /// <param name="idDepartamento">Id del Departamento a leer</param>
        /// <returns>DataTable con el contenido de todos los campos de la tabla Departamentos</returns>        
		public static DataTable ObtenerDepartamentoPorId(int idDepartamento)
		{
            #region Opciones Generales
            // The procedure name is declared outside the try block so that both catch blocks can
            // still pass it to AgregarSP. The bracketed, schema-qualified form is handed unchanged
            // to EjecutarStored.
            string stored = "[dbo].[ObtenerDepartamentosPorId]";
            try
            {
                // A ContextZ is created with TXMode.NoContextZ and true before the connection is
                // read. Every method in this class keeps this order, so a new method should also
                // construct ContextZ before it reads ContextZ.CurrentConnection.
                ContextZ tx = new ContextZ(TXMode.NoContextZ, true);
                // DataAccess is not created here. It is read from the static
                // ContextZ.CurrentConnection, so the same object may serve other calls.
                DataAccess DA = ContextZ.CurrentConnection;
                // Clearing parameters first matters because DA is obtained rather than created.
                // Without this step, parameters left from an earlier call on the same object would
                // be sent along with @IdDepartamento.
                DA.removeParams();

                // Size 0 is what this class passes for every Int and Bit parameter, while NVarChar
                // parameters get 100, 250 or 1000.
                DA.CrearParam("@IdDepartamento", Calnevik.DAC.SqlServerCe.CalnevikDbType.Int, 0, ParameterDirection.Input, idDepartamento);
				
				// EjecutarStored returns a DataSet, but only its first table is used, so any
				// further result sets the procedure produces are dropped.
				DataSet ds = DA.EjecutarStored(stored);
                // If the DataSet holds no tables, Tables[0] throws IndexOutOfRangeException. That
                // is not a SqlException, so it reaches the general catch and is reported with
                // TipoError.Base.
                return ds.Tables[0];
            }
            catch (SqlException SQLe)
            {
                // Errors raised as System.Data.SqlClient.SqlException are tagged
                // TipoError.Tecnica, and the driver's message is appended to the Spanish prefix.
                // This catch must stay ahead of catch (Exception), since C# rejects a catch clause
                // that an earlier one already covers.
                ObrilinTechException myEx = new ObrilinTechException("Error al Obtener Departamento Por Id: " + SQLe.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnica, SQLe);
                // The argument is attached so that the error record shows which id failed. For
                // example, ObtenerDepartamentoPorId(7) would record 7.
                myEx.AgregarValorParametros(idDepartamento);
                // AgregarSP records the name held in stored, so the error points to the exact
                // procedure that was called.
                myEx.AgregarSP(stored);
                // A new exception is thrown with the original kept as the inner exception. Callers
                // therefore see ObrilinTechException, never the raw exception.
                throw myEx;
            }
            catch (Exception e)
            {
                // Anything else lands here and is wrapped with TipoError.Base instead of Tecnica,
                // with the original kept as the inner exception. That includes failures in
                // ContextZ, in CrearParam, or in the Tables[0] index.
                ObrilinTechException myEx = new ObrilinTechException("Error al Obtener Departamento Por Id: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Base, e);
				myEx.AgregarValorParametros(idDepartamento);
                myEx.AgregarSP(stored);
                // The new exception's stack trace starts at this throw. The stack of the failure
                // itself is reachable only through the inner exception.
                throw myEx;
            }
            #endregion
		}
		
		#endregion
        #region ObtenerPorCampo
		
        /// <summary>
        /// Obtiene el DataTable de departamentos a partir de un parametro de busqueda un campo dado
        /// </summary>
        /// <param name="nombreCampo">Nombre del Campo a usar como criterio de buqueda</param>
        /// <param name="valorCampo">Valor del campo a usar como criterio de buqueda</param>
        /// <returns>DataTable con el contenido de todos los campos de la tabla Departamentos</returns>        
		public static DataTable ObtenerDepartamentoPorCampo(string nombreCampo, string valorCampo)
		{
            #region Opciones Generales
			// Single-criterion lookup: both the column name and its value are sent to this
			// procedure as data.
			string stored = "[dbo].[ObtenerDepartamentosPorCampo]";
            try
            {
                ContextZ tx = new ContextZ(TXMode.NoContextZ, true);
                DataAccess DA = ContextZ.CurrentConnection;
                // This clearing step keeps the two-parameter call from inheriting parameters that
                // an earlier call left on the shared DataAccess object.
                DA.removeParams();

                // The column name is capped at 100 characters and the value at 1000, both as
                // NVarChar. How the name is matched against the table's columns is defined in the
                // procedure, not in this method.
                DA.CrearParam("@nombreCampo", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                DA.CrearParam("@valorCampo", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
				
				// The rows are returned exactly as the procedure produced them. This method
				// applies no extra filtering and does not check the row count.
				DataSet ds = DA.EjecutarStored(stored);
                return ds.Tables[0];
            }
            catch (SqlException SQLe)
            {
                ObrilinTechException myEx = new ObrilinTechException("Error al Obtener Departamento Por Campo: " + SQLe.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnica, SQLe);
                // Both arguments are recorded in signature order, name first and then value, so
                // the error record reads like the call.
                myEx.AgregarValorParametros(nombreCampo, valorCampo);
                myEx.AgregarSP(stored);
                throw myEx;
            }
            catch (Exception e)
            {
                ObrilinTechException myEx = new ObrilinTechException("Error al Obtener Departamento Por Campo: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Base, e);
				myEx.AgregarValorParametros(nombreCampo, valorCampo);
                myEx.AgregarSP(stored);
                throw myEx;
            }
            #endregion
		}
		
		#endregion
        #region ObtenerPorCampos

        /// <summary>
        /// Obtiene el DataTable de departamentos a partir de un parametro de busqueda un campo dado (multiple)
        /// </summary>
        /// <param name="nombreCampo">Nombre del Campo 1 a usar como criterio de buqueda</param>
        /// <param name="valorCampo">Valor del campo 1 a usar como criterio de buqueda</param>
        /// <param name="nombreCampo2">Nombre del Campo 2 a usar como criterio de buqueda</param>
        /// <param name="valorCampo2">Valor del campo 2 a usar como criterio de buqueda</param>
        /// <returns>DataTable con el contenido de todos los campos de la tabla Departamentos</returns>        
		public static DataTable ObtenerDepartamentoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
		{
            #region Opciones Generales
			// This four-string overload and the six- and eight-string overloads below share one
			// method name but call three different procedures. C# picks the overload by argument
			// count, so passing two name/value pairs always reaches this one.
			string stored = "[dbo].[ObtenerDepartamentosPorCampos]";
            try
            {
                ContextZ tx = new ContextZ(TXMode.NoContextZ, true);
                DataAccess DA = ContextZ.CurrentConnection;
                DA.removeParams();

                // Each pair is sent as a @nombreCampo/@valorCampo parameter with the same 100 and
                // 1000 limits as the single-field search. The first pair carries no numeric
                // suffix.
                DA.CrearParam("@nombreCampo", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                DA.CrearParam("@valorCampo", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
                DA.CrearParam("@nombreCampo2", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo2);
                DA.CrearParam("@valorCampo2", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo2);
				
				DataSet ds = DA.EjecutarStored(stored);
                return ds.Tables[0];
            }
            catch (SqlException SQLe)
            {
                ObrilinTechException myEx = new ObrilinTechException("Error al Obtener Departamento Por Campos: " + SQLe.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnica, SQLe);
                // All four arguments are recorded, so an error report shows both criteria.
                myEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                myEx.AgregarSP(stored);
                throw myEx;
            }
            catch (Exception e)
            {
                ObrilinTechException myEx = new ObrilinTechException("Error al Obtener Departamento Por Campos: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Base, e);
				myEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                myEx.AgregarSP(stored);
                throw myEx;
            }
            #endregion
		}
		/// <summary>
		/// Obtiene el DataTable de departamentos a partir de un parametro de busqueda un campo dado (multiple)
		/// </summary>
		/// <param name="nombreCampo">Nombre del Campo 1 a usar como criterio de buqueda</param>
		/// <param name="valorCampo">Valor del campo 1 a usar como criterio de buqueda</param>
		/// <param name="nombreCampo2">Nombre del Campo 2 a usar como criterio de buqueda</param>
		/// <param name="valorCampo2">Valor del campo 2 a usar como criterio de buqueda</param>
		/// <param name="nombreCampo3">Nombre del Campo 3 a usar como criterio de buqueda</param>
		/// <param name="valorCampo3">Valor del campo 3 a usar como criterio de buqueda</param>
		/// <returns>DataTable con el contenido de todos los campos de la tabla Departamentos</returns>        
		public static DataTable ObtenerDepartamentoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
		{
			#region Opciones Generales
			// Worked example: ObtenerDepartamentoPorCampos("Nombre", "A", "Activo", "1",
			// "IdProvincia", "3") resolves to this overload. It runs
			// ObtenerDepartamentosPorCampos3 with six parameters.
			string stored = "[dbo].[ObtenerDepartamentosPorCampos3]";
			try
			{
				ContextZ tx = new ContextZ(TXMode.NoContextZ, true);
				DataAccess DA = ContextZ.CurrentConnection;
				DA.removeParams();

				// Parameter names follow the two-pair overload, with a 3 suffix added for the
				// third pair.
				DA.CrearParam("@nombreCampo", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
				DA.CrearParam("@valorCampo", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
				DA.CrearParam("@nombreCampo2", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo2);
				DA.CrearParam("@valorCampo2", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo2);
				DA.CrearParam("@nombreCampo3", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo3);
				DA.CrearParam("@valorCampo3", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo3);
				
				DataSet ds = DA.EjecutarStored(stored);
				return ds.Tables[0];
			}
			catch (SqlException SQLe)
			{
				// The message prefix ends in "Campos 3". This tells this overload's errors apart
				// from the two- and four-pair overloads that share the method name.
				ObrilinTechException myEx = new ObrilinTechException("Error al Obtener Departamento Por Campos 3: " + SQLe.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnica, SQLe);
				myEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
				myEx.AgregarSP(stored);
				throw myEx;
			}
			catch (Exception e)
			{
				ObrilinTechException myEx = new ObrilinTechException("Error al Obtener Departamento Por Campos 3: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Base, e);
				myEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
				myEx.AgregarSP(stored);
				throw myEx;
			}
			#endregion
		}

		/// <summary>
		/// Obtiene el DataTable de departamentos a partir de un parametro de busqueda un campo dado (multiple)
		/// </summary>
		/// <param name="nombreCampo">Nombre del Campo 1 a usar como criterio de buqueda</param>
		/// <param name="valorCampo">Valor del campo 1 a usar como criterio de buqueda</param>
		/// <param name="nombreCampo2">Nombre del Campo 2 a usar como criterio de buqueda</param>
		/// <param name="valorCampo2">Valor del campo 2 a usar como criterio de buqueda</param>
		/// <param name="nombreCampo3">Nombre del Campo 3 a usar como criterio de buqueda</param>
		/// <param name="valorCampo3">Valor del campo 3 a usar como criterio de buqueda</param>
		/// <param name="nombreCampo4">Nombre del Campo 4 a usar como criterio de buqueda</param>
		/// <param name="valorCampo4">Valor del campo 4 a usar como criterio de buqueda</param>
		/// <returns>DataTable con el contenido de todos los campos de la tabla Departamentos</returns>        
		public static DataTable ObtenerDepartamentoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3,
			string nombreCampo4, string valorCampo4)
		{
			#region Opciones Generales
			// The eight-string overload runs the PorCampos4 procedure. Its layout matches the
			// three-pair version, with one more name/value pair.
			string stored = "[dbo].[ObtenerDepartamentosPorCampos4]";
			try
			{
				ContextZ tx = new ContextZ(TXMode.NoContextZ, true);
				DataAccess DA = ContextZ.CurrentConnection;
				DA.removeParams();

				// Names go in as @nombreCampo through @nombreCampo4 and values as @valorCampo
				// through @valorCampo4, with the unsuffixed pair first.
				DA.CrearParam("@nombreCampo", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
				DA.CrearParam("@valorCampo", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
				DA.CrearParam("@nombreCampo2", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo2);
				DA.CrearParam("@valorCampo2", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo2);
				DA.CrearParam("@nombreCampo3", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo3);
				DA.CrearParam("@valorCampo3", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo3);
				DA.CrearParam("@nombreCampo4", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo4);
				DA.CrearParam("@valorCampo4", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo4);
				
				DataSet ds = DA.EjecutarStored(stored);
				return ds.Tables[0];
			}
			catch (SqlException SQLe)
			{
				// The "Campos 4" prefix and the eight recorded arguments identify this overload in
				// error reports.
				ObrilinTechException myEx = new ObrilinTechException("Error al Obtener Departamento Por Campos 4: " + SQLe.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnica, SQLe);
				myEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
				myEx.AgregarSP(stored);
				throw myEx;
			}
			catch (Exception e)
			{
				ObrilinTechException myEx = new ObrilinTechException("Error al Obtener Departamento Por Campos 4: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Base, e);
				myEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
				myEx.AgregarSP(stored);
				throw myEx;
			}
			#endregion
		}

		#endregion
        #region ObtenerTodos

        /// <summary>
        /// Obtiene el DataTable de todos los departamentos
        /// </summary>        
        /// <returns>DataTable con el contenido de todos los campos de la tabla Departamentos</returns> 		
		public static DataTable ObtenerDepartamentoTodos()
		{            
            #region Opciones Generales
            // This method takes no arguments, so the parameter list is only cleared and the
            // procedure receives no parameters at all.
            string stored = "[dbo].[ObtenerDepartamentosTodos]";
            try
            {
                ContextZ tx = new ContextZ(TXMode.NoContextZ, true);
                DataAccess DA = ContextZ.CurrentConnection;
                // Without this clear, parameters from an earlier call that are still on the
                // DataAccess object would be sent to a procedure that takes none.
                DA.removeParams();
				DataSet ds = DA.EjecutarStored(stored);
                // Every row in the first table is returned; no paging or limit is applied in this
                // method.
                return ds.Tables[0];
            }
            catch (SqlException SQLe)
            {
                ObrilinTechException myEx = new ObrilinTechException("Error al Obtener Departamento Todos: " + SQLe.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnica, SQLe);
                // Called with no arguments, since there are none to record. The procedure name is
                // still attached next.
                myEx.AgregarValorParametros();
                myEx.AgregarSP(stored);
                throw myEx;
            }
            catch (Exception e)
            {
                ObrilinTechException myEx = new ObrilinTechException("Error al Obtener Departamento Todos: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Base, e);
                myEx.AgregarValorParametros();
                myEx.AgregarSP(stored);
                throw myEx;
            }
            #endregion
		}
		
		#endregion
        #region ObtenerMaxId
		
        /// <summary>
        /// Obtiene el mayor identificador del Campo IdDepartamento
        /// </summary>        
        /// <returns>El Max IdDepartamento</returns>        
		public static int ObtenerDepartamentoMaxId()
		{            
            #region Opciones Generales
            // This method returns an int instead of a table; the procedure's scalar result is
            // converted below.
            string stored = "[dbo].[ObtenerDepartamentosMaxId]";
            try
            {
                ContextZ tx = new ContextZ(TXMode.NoContextZ, true);
                DataAccess DA = ContextZ.CurrentConnection;
                DA.removeParams();
				// Convert.ToInt32(object) returns 0 when EjecutarScalar gives null. It throws
				// InvalidCastException when it gives DBNull.Value, and that exception reaches the
				// general catch as TipoError.Base. A value above Int32.MaxValue, such as a bigint
				// of 3000000000, throws OverflowException and takes the same route.
				int devolver = Convert.ToInt32(DA.EjecutarScalar(stored));
                return devolver;
            }
            catch (SqlException SQLe)
            {
                ObrilinTechException myEx = new ObrilinTechException("Error al Obtener Departamento MaxId: " + SQLe.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnica, SQLe);
                myEx.AgregarValorParametros();
                myEx.AgregarSP(stored);
                throw myEx;
            }
            catch (Exception e)
            {
                ObrilinTechException myEx = new ObrilinTechException("Error al Obtener Departamento MaxId: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Base, e);
                myEx.AgregarValorParametros();
                myEx.AgregarSP(stored);
                throw myEx;
            }
            #endregion
		}
		
		#endregion
        #region EliminarPorId

        /// <summary>
        /// Método que Elimina un Departamento a partir de su Id
        /// </summary>        
		public static void EliminarDepartamento(int idDepartamento)
		{
            #region Opciones Generales
            // Deletion by id. Nothing is returned, so the caller gets no count of removed rows
            // from this method.
            string stored = "[dbo].[EliminarDepartamentosPorId]";
            try
            {
                ContextZ tx = new ContextZ(TXMode.NoContextZ, true);
                DataAccess DA = ContextZ.CurrentConnection;
                DA.removeParams();

                DA.CrearParam("@IdDepartamento", Calnevik.DAC.SqlServerCe.CalnevikDbType.Int, 0, ParameterDirection.Input, idDepartamento);
				
				// Write operations in this class go through EjecutarSPfromXML rather than
				// EjecutarStored, and any result the procedure produces is not read here.
				DA.EjecutarSPfromXML(stored);
            }
            catch (SqlException SQLe)
            {
                ObrilinTechException myEx = new ObrilinTechException("Error al Eliminar Departamento Por Id: " + SQLe.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnica, SQLe);
                // The id is recorded so that a failed delete can be traced to the row it targeted.
                myEx.AgregarValorParametros(idDepartamento);
                myEx.AgregarSP(stored);
                throw myEx;
            }
            catch (Exception e)
            {
                ObrilinTechException myEx = new ObrilinTechException("Error al Eliminar Departamento Por Id: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Base, e);
				myEx.AgregarValorParametros(idDepartamento);
                myEx.AgregarSP(stored);
                throw myEx;
            }
            #endregion
		}

		/// <summary>
		/// Método que Elimina a Departamentos por Campo
		/// </summary>        
		public static void EliminarDepartamentoPorCampo(string nombreCampo, string valorCampo)
		{
            #region Opciones Generales
            // Deletes whatever rows the procedure matches for one column name and value. The
            // procedure decides how many rows match, and this method does not report the count.
            string stored = "[dbo].[EliminarDepartamentosPorCampo]";
            try
            {
                ContextZ tx = new ContextZ(TXMode.NoContextZ, true);
                DataAccess DA = ContextZ.CurrentConnection;
                DA.removeParams();

                // These use the same 100/1000 NVarChar limits as ObtenerDepartamentoPorCampo, so a
                // criterion sent to that read is sent the same way here.
                DA.CrearParam("@nombreCampo", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                DA.CrearParam("@valorCampo", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
				
				DA.EjecutarSPfromXML(stored);
            }
            catch (SqlException SQLe)
            {
				ObrilinTechException myEx = new ObrilinTechException("Error al Eliminar Departamento Por Campo: " + SQLe.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnica, SQLe);
                myEx.AgregarValorParametros(nombreCampo, valorCampo);
                myEx.AgregarSP(stored);
                throw myEx;
            }
            catch (Exception e)
            {
                ObrilinTechException myEx = new ObrilinTechException("Error al Eliminar Departamento Por Campo: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Base, e);
				myEx.AgregarValorParametros(nombreCampo, valorCampo);
                myEx.AgregarSP(stored);
                throw myEx;
            }
            #endregion
		}

		/// <summary>
		/// Método que Elimina a Departamentos por Campo que coincidan alguno de los criterios (OR)
		/// </summary>        
		public static void EliminarDepartamentoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
		{
			#region Opciones Generales
			// Two-pair delete running EliminarDepartamentosPorCampos. As with the reads, the
			// overload is chosen by argument count.
			string stored = "[dbo].[EliminarDepartamentosPorCampos]";
			try
			{
				ContextZ tx = new ContextZ(TXMode.NoContextZ, true);
				DataAccess DA = ContextZ.CurrentConnection;
				DA.removeParams();

				// Here each value parameter is added before its name parameter, the reverse of the
				// read methods. The error record below still lists the arguments in signature
				// order.
				DA.CrearParam("@valorCampo", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
				DA.CrearParam("@nombreCampo", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
				DA.CrearParam("@valorCampo2", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo2);
				DA.CrearParam("@nombreCampo2", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo2);
				
				DA.EjecutarSPfromXML(stored);
			}
			catch (SqlException SQLe)
			{
				ObrilinTechException myEx = new ObrilinTechException("Error al Eliminar Departamento Por Campos: " + SQLe.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnica, SQLe);
				// Arguments are recorded as name, value, name2, value2, not in the order the
				// parameters were added above.
				myEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
				myEx.AgregarSP(stored);
				throw myEx;
			}
			catch (Exception e)
			{
				ObrilinTechException myEx = new ObrilinTechException("Error al Eliminar Departamento Por Campos: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Base, e);
				myEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
				myEx.AgregarSP(stored);
				throw myEx;
			}
			#endregion
		}
		/// <summary>
		/// Método que Elimina a Departamentos por Campo que coincidan alguno de los criterios (OR)
		/// </summary>        
		public static void EliminarDepartamentoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, 
			string valorCampo3)
		{
			#region Opciones Generales
			// Three-pair delete: a call with six strings reaches this overload and runs
			// EliminarDepartamentosPorCampos3.
			string stored = "[dbo].[EliminarDepartamentosPorCampos3]";
			try
			{
				ContextZ tx = new ContextZ(TXMode.NoContextZ, true);
				DataAccess DA = ContextZ.CurrentConnection;
				DA.removeParams();

				// Pairs are added value first, as in the two-pair delete, with suffixes 2 and 3
				// for the later pairs.
				DA.CrearParam("@valorCampo", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
				DA.CrearParam("@nombreCampo", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
				DA.CrearParam("@valorCampo2", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo2);
				DA.CrearParam("@nombreCampo2", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo2);
				DA.CrearParam("@valorCampo3", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo3);
				DA.CrearParam("@nombreCampo3", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo3);
				
				DA.EjecutarSPfromXML(stored);
			}
			catch (SqlException SQLe)
			{
				// The "Campos 3" prefix marks this overload in error messages.
				ObrilinTechException myEx = new ObrilinTechException("Error al Eliminar Departamento Por Campos 3: " + SQLe.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnica, SQLe);
				myEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
				myEx.AgregarSP(stored);
				throw myEx;
			}
			catch (Exception e)
			{
				ObrilinTechException myEx = new ObrilinTechException("Error al Eliminar Departamento Por Campos 3: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Base, e);
				myEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
				myEx.AgregarSP(stored);
				throw myEx;
			}
			#endregion
		}

		/// <summary>
		/// Método que Elimina a Departamentos por Campo que coincidan alguno de los criterios (OR)
		/// </summary>        
		public static void EliminarDepartamentoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, 
			string valorCampo3, string nombreCampo4, string valorCampo4)
		{
			#region Opciones Generales
			// Four-pair delete running EliminarDepartamentosPorCampos4, reached by calls with
			// eight strings.
			string stored = "[dbo].[EliminarDepartamentosPorCampos4]";
			try
			{
				ContextZ tx = new ContextZ(TXMode.NoContextZ, true);
				DataAccess DA = ContextZ.CurrentConnection;
				DA.removeParams();

				// The value-then-name order continues through the fourth pair, eight parameters in
				// all.
				DA.CrearParam("@valorCampo", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
				DA.CrearParam("@nombreCampo", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
				DA.CrearParam("@valorCampo2", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo2);
				DA.CrearParam("@nombreCampo2", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo2);
				DA.CrearParam("@valorCampo3", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo3);
				DA.CrearParam("@nombreCampo3", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo3);
				DA.CrearParam("@valorCampo4", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo4);
				DA.CrearParam("@nombreCampo4", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo4);
				
				DA.EjecutarSPfromXML(stored);
			}
			catch (SqlException SQLe)
			{
				ObrilinTechException myEx = new ObrilinTechException("Error al Eliminar Departamento Por Campos 4: " + SQLe.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnica, SQLe);
				// All eight arguments are recorded in signature order.
				myEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
				myEx.AgregarSP(stored);
				throw myEx;
			}
			catch (Exception e)
			{
				ObrilinTechException myEx = new ObrilinTechException("Error al Eliminar Departamento Por Campos 4: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Base, e);
				myEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
				myEx.AgregarSP(stored);
				throw myEx;
			}
			#endregion
		}
		#endregion
        #region EliminarTodos

        /// <summary>
        /// Método que Elimina A TODOS los Departamentos
        /// </summary>        
		public static void EliminarDepartamentoTodos()
		{
            #region Opciones Generales
            // Runs a procedure that takes no parameters. Nothing in this method asks for
            // confirmation or limits which rows are removed.
            string stored = "[dbo].[EliminarDepartamentosTodos]";
            try
            {
                ContextZ tx = new ContextZ(TXMode.NoContextZ, true);
                DataAccess DA = ContextZ.CurrentConnection;
                // Parameters are still cleared so that leftovers are not passed to a procedure
                // that expects none.
                DA.removeParams();
				
				DA.EjecutarSPfromXML(stored);
            }
            catch (SqlException SQLe)
            {
                ObrilinTechException myEx = new ObrilinTechException("Error al Eliminar Departamento Todos: " + SQLe.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnica, SQLe);
                myEx.AgregarValorParametros();
                myEx.AgregarSP(stored);
                throw myEx;
            }
            catch (Exception e)
            {
                ObrilinTechException myEx = new ObrilinTechException("Error al Eliminar Departamento Todos: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Base, e);
                myEx.AgregarValorParametros();
                myEx.AgregarSP(stored);
                throw myEx;
            }
            #endregion
		}
		
		#endregion
        #region Insertar
        /// <summary>
        /// Método que Inserta un Departamento. Retorna el id del campo clave.
        /// </summary>        
        public static int InsertarDepartamento(int idDepartamento, int idProvincia, string nombre, bool activo)
		{
            #region Opciones Generales
            // The id is passed in as @IdDepartamento and an int is also read back from the
            // procedure's scalar result. The returned value therefore comes from the procedure,
            // not from the argument.
            string stored = "[dbo].[InsertarDepartamentos]";
            try
            {
                ContextZ tx = new ContextZ(TXMode.NoContextZ, true);
                DataAccess DA = ContextZ.CurrentConnection;
                DA.removeParams();

                DA.CrearParam("@IdDepartamento", Calnevik.DAC.SqlServerCe.CalnevikDbType.Int, 0, ParameterDirection.Input, idDepartamento);
                DA.CrearParam("@IdProvincia", Calnevik.DAC.SqlServerCe.CalnevikDbType.Int, 0, ParameterDirection.Input, idProvincia);
                // Nombre is limited to 250 characters, the same size BuscarDepartamento uses for
                // its name filter.
                DA.CrearParam("@Nombre", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 250, ParameterDirection.Input, nombre);
                // activo is a plain bool here, unlike the nullable one in BuscarDepartamento, so
                // this Bit parameter always carries true or false.
                DA.CrearParam("@Activo", Calnevik.DAC.SqlServerCe.CalnevikDbType.Bit, 0, ParameterDirection.Input, activo);
				
				// The scalar is converted with Convert.ToInt32. A null result gives 0, while a
				// DBNull result throws InvalidCastException, which the general catch wraps as
				// TipoError.Base.
				int devolver = Convert.ToInt32(DA.EjecutarScalar(stored));
                return devolver;
            }
            catch (SqlException SQLe)
            {
                ObrilinTechException myEx = new ObrilinTechException("Error al Insertar Departamento: " + SQLe.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnica, SQLe);
                // All four arguments, including nombre and activo, are recorded in signature
                // order.
                myEx.AgregarValorParametros(idDepartamento, idProvincia, nombre, activo);
                myEx.AgregarSP(stored);
                throw myEx;
            }
            catch (Exception e)
            {
                ObrilinTechException myEx = new ObrilinTechException("Error al Insertar Departamento: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Base, e);
				myEx.AgregarValorParametros(idDepartamento, idProvincia, nombre, activo);
                myEx.AgregarSP(stored);
                throw myEx;
            }
            #endregion
		}

		#endregion
        #region Modificar

        /// <summary>
        /// Método que Modifica un Departamento
        /// </summary>        
        public static void ModificarDepartamento(int idDepartamento, int idProvincia, string nombre, bool activo)
		{
            #region Opciones Generales
            // Uses the same four parameters as InsertarDepartamento but runs through
            // EjecutarSPfromXML with no return value. The caller cannot tell from this method
            // whether a row with idDepartamento existed.
            string stored = "[dbo].[ModificarDepartamentos]";
            try
            {
                ContextZ tx = new ContextZ(TXMode.NoContextZ, true);
                DataAccess DA = ContextZ.CurrentConnection;
                DA.removeParams();

                // idDepartamento identifies the row, and the other three carry the new values
                // under the same names and sizes as the insert.
                DA.CrearParam("@IdDepartamento", Calnevik.DAC.SqlServerCe.CalnevikDbType.Int, 0, ParameterDirection.Input, idDepartamento);
                DA.CrearParam("@IdProvincia", Calnevik.DAC.SqlServerCe.CalnevikDbType.Int, 0, ParameterDirection.Input, idProvincia);
                DA.CrearParam("@Nombre", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 250, ParameterDirection.Input, nombre);
                DA.CrearParam("@Activo", Calnevik.DAC.SqlServerCe.CalnevikDbType.Bit, 0, ParameterDirection.Input, activo);
				
				DA.EjecutarSPfromXML(stored);
            }
            catch (SqlException SQLe)
            {
                ObrilinTechException myEx = new ObrilinTechException("Error al Modificar Departamento: " + SQLe.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnica, SQLe);
                // The recorded values match the insert's record, so insert and update failures
                // read alike.
                myEx.AgregarValorParametros(idDepartamento, idProvincia, nombre, activo);
                myEx.AgregarSP(stored);
                throw myEx;
            }
            catch (Exception e)
            {
                ObrilinTechException myEx = new ObrilinTechException("Error al Modificar Departamento: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Base, e);
				myEx.AgregarValorParametros(idDepartamento, idProvincia, nombre, activo);
                myEx.AgregarSP(stored);
                throw myEx;
            }
            #endregion
		}
		

		#endregion

        #region Buscar        
        /// <summary>
        /// Método que Busca a Departamentos según diferentes criterios
        /// </summary>
        public static System.Data.DataTable BuscarDepartamento(string nombre, Nullable<bool> activo)
        {
            #region Opciones Generales
            // Search with two filters: nombre is a string that may be null, and activo is a
            // Nullable<bool>.
            string stored = "[dbo].[BuscarDepartamentos]";
            try
            {
                ContextZ tx = new ContextZ(TXMode.NoContextZ, true);
                DataAccess DA = ContextZ.CurrentConnection;
                DA.removeParams();

                DA.CrearParam("@Nombre", Calnevik.DAC.SqlServerCe.CalnevikDbType.NVarChar, 250, ParameterDirection.Input, nombre);
                // activo is handed to CrearParam as the Nullable<bool> itself. What a null filter
                // means is left to CrearParam and the procedure.
                DA.CrearParam("@Activo", Calnevik.DAC.SqlServerCe.CalnevikDbType.Bit, 0, ParameterDirection.Input, activo);
                                
                DataSet ds = DA.EjecutarStored(stored);
                // The matching rows are returned as the first table of the result, as in the other
                // reads.
                return ds.Tables[0];
            }
            catch (SqlException SQLe)
            {
                ObrilinTechException myEx = new ObrilinTechException("Error al Buscar Departamento: " + SQLe.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnica, SQLe);
                // Both filter values are passed to the record exactly as given, nulls included.
                myEx.AgregarValorParametros(nombre, activo);
                myEx.AgregarSP(stored);
                throw myEx;
            }
            catch (Exception e)
            {
                ObrilinTechException myEx = new ObrilinTechException("Error al Buscar Departamento: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Base, e);
                myEx.AgregarValorParametros(nombre, activo);
                myEx.AgregarSP(stored);
                throw myEx;
            }
            #endregion
        }
        #endregion
        #endregion
    }
}
