using System;
using System.Data;
using Calnevik.DAC.SqlServerCe;
using Calnevik.Exceptions;
using Obrilin.Exceptions;

namespace Obrilin.DAC
{
	/// <summary>
	/// DAC DE SubLinea
	/// </summary>
	public class SubLineaDAC
	{
		#region Queries
		/// <summary>
		/// Devuelve DataTable con todos los registros de SubLinea
		/// </summary>
		/// <returns>DataTable</returns>
		public static DataTable ObtenerListadoSubLineas()
		{
			string spName;
			spName = "[dbo].[ObtenerListadoSubLineas]";

			try
			{
				ContextZ miContexto = new ContextZ(TXMode.ContextMode, true);
				DataAccess miAcceso = ContextZ.CurrentConnection;
				// The parameter collection lives on ContextZ.CurrentConnection and persists
				// between calls. Parameters left by an earlier call on the same connection would
				// be sent to this procedure too, so the collection is cleared before any parameter
				// is added.
				miAcceso.removeParams();//limpio la colección de parámetros
				DataSet Datos = miAcceso.EjecutarSPfromXML(spName);
				// Only the first table of the DataSet is returned. If the procedure produces no
				// result set, indexing Tables[0] throws, and the failure is wrapped under
				// NotSpecified.
				return Datos.Tables[0];
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al obtener Listado de Sub Lineas: " + ex.Message,
					CalnevikTechException.TipoError.BaseDatos,
					ex);
				// Passing no values records that the procedure received no parameters.
				ma.AgregarValorParametros();
				// The procedure name is attached so the failure can be traced to the exact
				// procedure that ran.
				ma.AgregarSP(spName);
				// The original exception travels as the inner exception of the one thrown here, so
				// its stack and details remain available to the caller.
				throw ma;

			}
			catch (Exception ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al obtener Listado de Sub Lineas: " + ex.Message,
					CalnevikTechException.TipoError.NotSpecified,
					ex);
				ma.AgregarValorParametros();
				ma.AgregarSP(spName);
				throw ma;

			}
		}

		/// <summary>
		/// Obtiene los datos de SubLinea según su ID
		/// </summary>
		/// <param name="idSublinea">Id de la SubLinea a recibir</param>
		/// <returns>DataTable con los datos de la SubLinea</returns>
		public static DataTable ObtenerSubLineaPorId(int idSublinea)
		{
			string spName;
			spName = "[dbo].[ObtenerSubLineaPorId]";

			try
			{
				ContextZ miContexto = new ContextZ(TXMode.ContextMode, true);
				DataAccess miAcceso = ContextZ.CurrentConnection;
				miAcceso.removeParams();//limpio la colección de parámetros
				// Parameter names must match the procedure's declared parameters exactly. The id
				// is sent as an integer, where the size argument of 0 has no effect on the value.
				miAcceso.CrearParam("@IdSublinea", CalnevikDbType.Integer, 0, ParameterDirection.Input, idSublinea);

				DataSet Datos = miAcceso.EjecutarSPfromXML(spName);
				return Datos.Tables[0];
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Obtener SubLinea Por Id: " + ex.Message,
					CalnevikTechException.TipoError.BaseDatos,
					ex);
				// The recorded values are the method arguments in signature order, so the log
				// shows exactly what the caller passed.
				ma.AgregarValorParametros(idSublinea);
				ma.AgregarSP(spName);
				throw ma;

			}
			catch (Exception ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Obtener SubLinea Por Id: " + ex.Message,
					CalnevikTechException.TipoError.NotSpecified,
					ex);
				ma.AgregarValorParametros(idSublinea);
				ma.AgregarSP(spName);
				throw ma;

			}
		}

        /// <summary>
        /// Obtiene los datos de Sub Linea según su Linea
        /// </summary>
        /// <param name="idLinea">Id de la Linea a recibir</param>
        /// <returns>DataTable con los datos de la SubLinea</returns>
        public static DataTable ObtenerSubLineaPorLinea(int idLinea)
        {
            string spName;
            spName = "[dbo].[ObtenerSubLineasPorLinea]";

            try
            {
                ContextZ miContexto = new ContextZ(TXMode.ContextMode, true);
                DataAccess miAcceso = ContextZ.CurrentConnection;
                miAcceso.removeParams();//limpio la colección de parámetros
                // The parent line id is sent under the name @idLinea. The procedure named here is
                // ObtenerSubLineasPorLinea, in the plural, which differs from the method name.
                miAcceso.CrearParam("@idLinea", CalnevikDbType.VarChar, 100, ParameterDirection.Input, idLinea);

                DataSet Datos = miAcceso.EjecutarSPfromXML(spName);
                return Datos.Tables[0];
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ObrilinTechException ma = new ObrilinTechException(
                    "Error al Obtener SubLinea Por Linea: " + ex.Message,
                    CalnevikTechException.TipoError.BaseDatos,
                    ex);
                ma.AgregarValorParametros(idLinea);
                ma.AgregarSP(spName);
                throw ma;
            }

            catch (Exception ex)
            {
                ObrilinTechException ma = new ObrilinTechException(
                    "Error al Obtener SubLinea Por Linea: " + ex.Message,
                    CalnevikTechException.TipoError.NotSpecified,
                    ex);
                ma.AgregarValorParametros(idLinea);
                ma.AgregarSP(spName);
                throw ma;
            }
        }

		/// <summary>
		/// Obtiene los datos de SubLinea en base al campo indicado
		/// </summary>
		/// <param name="nombreCampo">Nombre del campo por el que se realiza el filtrado</param>
		/// <param name="valorCampo">Valor del campo de filtrado</param>
		/// <returns>DataTable con los datos de SubLinea</returns>
		public static DataTable ObtenerSubLineaPorCampo(string nombreCampo, string valorCampo)
		{
			string spName;
			spName = "[dbo].[ObtenerSubLineaPorCampo]";

			try
			{
				ContextZ miContexto = new ContextZ(TXMode.ContextMode, true);
				DataAccess miAcceso = ContextZ.CurrentConnection;
				miAcceso.removeParams();//limpio la colección de parámetros
				// The field name is sent to the procedure as data, with a declared size of 100.
				// Choosing which column the name selects is left entirely to the procedure.
				miAcceso.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
				// Filter values are declared with a size of 1000, so longer values do not fit the
				// declared parameter.
				miAcceso.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);

				DataSet Datos = miAcceso.EjecutarSPfromXML(spName);
				return Datos.Tables[0];
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Obtener SubLinea Por Campo: " + ex.Message,
					CalnevikTechException.TipoError.BaseDatos,
					ex);
				ma.AgregarValorParametros(nombreCampo,
					valorCampo);
				ma.AgregarSP(spName);
				throw ma;

			}
			catch (Exception ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Obtener SubLinea Por Campo: " + ex.Message,
					CalnevikTechException.TipoError.NotSpecified,
					ex);
				ma.AgregarValorParametros(nombreCampo,
					valorCampo);
				ma.AgregarSP(spName);
				throw ma;

			}
		}

		/// <summary>
		/// Obtiene los datos de SubLinea en base a dos campos parámetro
		/// </summary>
		/// <param name="nombreCampo">Nombre del primer campo por el que se realizará el filtrado</param>
		/// <param name="valorCampo">Valor del primer campo de filtrado</param>
		/// <param name="nombreCampo2">Nombre del segundo campo por el que se realizará el filtrado</param>
		/// <param name="valorCampo2">Valor del segundo campo de filtrado</param>
		/// <returns>DataTable con los datos de SubLinea</returns>
		public static DataTable ObtenerSubLineaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
		{
			string spName;
			// Each overload with a different number of filters calls its own procedure:
			// ObtenerSubLineaPorCampos for two filters, then the ones with suffix 3 and 4. A
			// caller picks the procedure by the number of pairs supplied.
			spName = "[dbo].[ObtenerSubLineaPorCampos]";

			try
			{
				ContextZ miContexto = new ContextZ(TXMode.ContextMode, true);
				DataAccess miAcceso = ContextZ.CurrentConnection;
				miAcceso.removeParams();//limpio la colección de parámetros
				miAcceso.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
				miAcceso.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
				miAcceso.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
				miAcceso.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);

				DataSet Datos = miAcceso.EjecutarSPfromXML(spName);
				return Datos.Tables[0];
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Obtener SubLinea Por Campos: " + ex.Message,
					CalnevikTechException.TipoError.BaseDatos,
					ex);
				// The values are recorded as name, value pairs in the order the caller gave them.
				ma.AgregarValorParametros(nombreCampo,
					valorCampo,
					nombreCampo2,
					valorCampo2);
				ma.AgregarSP(spName);
				throw ma;

			}
			catch (Exception ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Obtener SubLinea Por Campos: " + ex.Message,
					CalnevikTechException.TipoError.NotSpecified,
					ex);
				ma.AgregarValorParametros(nombreCampo,
					valorCampo,
					nombreCampo2,
					valorCampo2);
				ma.AgregarSP(spName);
				throw ma;

			}
		}

		/// <summary>
		/// Obtiene los datos de SubLinea en base a tres campos parámetro
		/// </summary>
		/// <param name="nombreCampo">Nombre del primer campo por el que se realizará el filtrado</param>
		/// <param name="valorCampo">Valor del primer campo de filtrado</param>
		/// <param name="nombreCampo2">Nombre del segundo campo por el que se realizará el filtrado</param>
		/// <param name="valorCampo2">Valor del segundo campo de filtrado</param>
		/// <param name="nombreCampo3">Nombre del tercer campo por el que se realizará el filtrado</param>
		/// <param name="valorCampo3">Valor del tercer campo de filtrado</param>
		/// <returns>DataTable con los datos de SubLinea</returns>
		public static DataTable ObtenerSubLineaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
		{
			string spName;
			// The three-pair overload calls the procedure with suffix 3. Its parameter names
			// continue the pattern with the suffixes 2 and 3.
			spName = "[dbo].[ObtenerSubLineaPorCampos3]";

			try
			{
				ContextZ miContexto = new ContextZ(TXMode.ContextMode, true);
				DataAccess miAcceso = ContextZ.CurrentConnection;
				miAcceso.removeParams();//limpio la colección de parámetros
				miAcceso.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
				miAcceso.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
				miAcceso.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
				miAcceso.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
				miAcceso.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo3);
				miAcceso.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo3);

				DataSet Datos = miAcceso.EjecutarSPfromXML(spName);
				return Datos.Tables[0];
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Obtener SubLinea Por Campos 3: " + ex.Message,
					CalnevikTechException.TipoError.BaseDatos,
					ex);
				ma.AgregarValorParametros(nombreCampo,
					valorCampo,
					nombreCampo2,
					valorCampo2,
					nombreCampo3,
					valorCampo3);
				ma.AgregarSP(spName);
				throw ma;

			}
			catch (Exception ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Obtener SubLinea Por Campos 3: " + ex.Message,
					CalnevikTechException.TipoError.NotSpecified,
					ex);
				ma.AgregarValorParametros(nombreCampo,
					valorCampo,
					nombreCampo2,
					valorCampo2,
					nombreCampo3,
					valorCampo3);
				ma.AgregarSP(spName);
				throw ma;

			}
		}

		/// <summary>
		/// Obtiene los datos de SubLinea en base a cuatro campos parámetro
		/// </summary>
		/// <param name="nombreCampo">Nombre del primer campo por el que se realizará el filtrado</param>
		/// <param name="valorCampo">Valor del primer campo de filtrado</param>
		/// <param name="nombreCampo2">Nombre del segundo campo por el que se realizará el filtrado</param>
		/// <param name="valorCampo2">Valor del segundo campo de filtrado</param>
		/// <param name="nombreCampo3">Nombre del tercer campo por el que se realizará el filtrado</param>
		/// <param name="valorCampo3">Valor del tercer campo de filtrado</param>
		/// <param name="nombreCampo4">Nombre del cuarto campo por el que se realizará el filtrado</param>
		/// <param name="valorCampo4">Valor del cuarto campo de filtrado</param>
		/// <returns>DataTable con los datos de SubLinea</returns>
		public static DataTable ObtenerSubLineaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
		{
			string spName;
			// The four-pair overload calls the procedure with suffix 4. All eight parameters are
			// sent, even when a caller intends fewer filters.
			spName = "[dbo].[ObtenerSubLineaPorCampos4]";

			try
			{
				ContextZ miContexto = new ContextZ(TXMode.ContextMode, true);
				DataAccess miAcceso = ContextZ.CurrentConnection;
				miAcceso.removeParams();//limpio la colección de parámetros
				miAcceso.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
				miAcceso.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
				miAcceso.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
				miAcceso.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
				miAcceso.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo3);
				miAcceso.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo3);
				miAcceso.CrearParam("@nombreCampo4", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo4);
				miAcceso.CrearParam("@valorCampo4", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo4);

				DataSet Datos = miAcceso.EjecutarSPfromXML(spName);
				return Datos.Tables[0];
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Obtener SubLinea Por Campos 4: " + ex.Message,
					CalnevikTechException.TipoError.BaseDatos,
					ex);
				ma.AgregarValorParametros(nombreCampo,
					valorCampo,
					nombreCampo2,
					valorCampo2,
					nombreCampo3,
					valorCampo3,
					nombreCampo4,
					valorCampo4);
				ma.AgregarSP(spName);
				throw ma;

			}
			catch (Exception ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Obtener SubLinea Por Campos 4: " + ex.Message,
					CalnevikTechException.TipoError.NotSpecified,
					ex);
				ma.AgregarValorParametros(nombreCampo,
					valorCampo,
					nombreCampo2,
					valorCampo2,
					nombreCampo3,
					valorCampo3,
					nombreCampo4,
					valorCampo4);
				ma.AgregarSP(spName);
				throw ma;

			}
		}

		/// <summary>
		/// Obtiene los datos de SubLinea
		/// </summary>
		/// <returns>DataTable con los datos de SubLinea</returns>
		public static DataTable ObtenerSubLineaTodos()
		{
			string spName;
			// The procedure takes no parameters. The full result set is returned as its first
			// table.
			spName = "[dbo].[ObtenerSubLineaTodos]";

			try
			{
				ContextZ miContexto = new ContextZ(TXMode.ContextMode, true);
				DataAccess miAcceso = ContextZ.CurrentConnection;
				miAcceso.removeParams();//limpio la colección de parámetros

				DataSet Datos = miAcceso.EjecutarSPfromXML(spName);
				return Datos.Tables[0];
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Obtener SubLinea Todos: " + ex.Message,
					CalnevikTechException.TipoError.BaseDatos,
					ex);
				ma.AgregarValorParametros();
				ma.AgregarSP(spName);
				throw ma;

			}
			catch (Exception ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Obtener SubLinea Todos: " + ex.Message,
					CalnevikTechException.TipoError.NotSpecified,
					ex);
				ma.AgregarValorParametros();
				ma.AgregarSP(spName);
				throw ma;

			}
		}

		/// <summary>
		/// Obtiene el máximo Id de SubLinea
		/// </summary>
		/// <returns>Valor int con el máximo Id ya incrementado para permitir dar de alta un registro</returns>
		public static int ObtenerSubLineaMaxId()
		{
            string spName;
            spName = "[dbo].[ObtenerSubLineaMaxId]";

            try
            {
                ContextZ miContexto = new ContextZ(TXMode.ContextMode, true);
                DataAccess miAcceso = ContextZ.CurrentConnection;
                miAcceso.removeParams();//limpio la colección de parámetros

                // The first column of the first row of the first table is read. If the procedure
                // returns no rows, the index fails before conversion and the failure is rethrown
                // under the NotSpecified category.
                int result = Convert.ToInt32(miAcceso.EjecutarSPfromXML(spName).Tables[0].Rows[0][0]);

                return result;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                ObrilinTechException ma = new ObrilinTechException(
                    "Error al Obtener SubLinea MaxId: " + ex.Message,
                    CalnevikTechException.TipoError.BaseDatos,
                    ex);
                ma.AgregarValorParametros();
                ma.AgregarSP(spName);
                throw ma;

            }
            catch (Exception ex)
            {
                ObrilinTechException ma = new ObrilinTechException(
                    "Error al Obtener SubLinea MaxId: " + ex.Message,
                    CalnevikTechException.TipoError.NotSpecified,
                    ex);
                ma.AgregarValorParametros();
                ma.AgregarSP(spName);
                throw ma;

            }			
		}
		#endregion

		#region STORED PROCEDURES DE ELIMINACION
		/// <summary>
		/// Elimina un registro de SubLinea según el Id especificado
		/// </summary>
		/// <param name="idSublinea">Id del registro a eliminar</param>
		public static void EliminarSubLinea(int idSublinea)
		{
			string spName;
			spName = "[dbo].[EliminarSubLineaPorId]";

			try
			{
				ContextZ miContexto = new ContextZ(TXMode.ContextMode, true);
				DataAccess miAcceso = ContextZ.CurrentConnection;
				miAcceso.removeParams();//limpio la colección de parámetros
				miAcceso.CrearParam("@IdSublinea", CalnevikDbType.Integer, 0, ParameterDirection.Input, idSublinea);

				// The result of the delete is discarded, so the caller cannot tell from this
				// method whether any row matched the id.
				miAcceso.EjecutarSPfromXML(spName);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Eliminar SubLinea Por Id: " + ex.Message,
					CalnevikTechException.TipoError.BaseDatos,
					ex);
				ma.AgregarValorParametros(idSublinea);
				ma.AgregarSP(spName);
				throw ma;

			}
			catch (Exception ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Eliminar SubLinea Por Id: " + ex.Message,
					CalnevikTechException.TipoError.NotSpecified,
					ex);
				ma.AgregarValorParametros(idSublinea);
				ma.AgregarSP(spName);
				throw ma;

			}
		}

		/// <summary>
		/// Elimina la SubLinea en base al campo parámetro
		/// </summary>
		/// <param name="nombreCampo">Nombre del campo por el que se realizará el filtrado</param>
		/// <param name="valorCampo">Valor del campo de filtrado</param>
		public static void EliminarSubLineaPorCampo(string nombreCampo, string valorCampo)
		{
			string spName;
			// Deletion by field sends the same name and value pair as the matching query. How the
			// procedure interprets the pair decides which rows are removed.
			spName = "[dbo].[EliminarSubLineaPorCampo]";

			try
			{		
				ContextZ miContexto = new ContextZ(TXMode.ContextMode, true);
				DataAccess miAcceso = ContextZ.CurrentConnection;
				miAcceso.removeParams();//limpio la colección de parámetros
				miAcceso.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
				miAcceso.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);

				miAcceso.EjecutarSPfromXML(spName);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Eliminar SubLinea Por Campo: " + ex.Message,
					CalnevikTechException.TipoError.BaseDatos,
					ex);
				ma.AgregarValorParametros(nombreCampo,
					valorCampo);
				ma.AgregarSP(spName);
				throw ma;

			}
			catch (Exception ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Eliminar SubLinea Por Campo: " + ex.Message,
					CalnevikTechException.TipoError.NotSpecified,
					ex);
				ma.AgregarValorParametros(nombreCampo,
					valorCampo);
				ma.AgregarSP(spName);
				throw ma;

			}
		}	

		/// <summary>
		/// Elimina la SubLinea en base a dos campos parámetro
		/// </summary>
		/// <param name="nombreCampo">Nombre del primer campo por el que se realizará el filtrado</param>
		/// <param name="valorCampo">Valor del primer campo de filtrado</param>
		/// <param name="nombreCampo2">Nombre del segundo campo por el que se realizará el filtrado</param>
		/// <param name="valorCampo2">Valor del segundo campo de filtrado</param>
		public static void EliminarSubLineaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
		{
			string spName;
			spName = "[dbo].[EliminarSubLineaPorCampos]";

			try
			{		
				ContextZ miContexto = new ContextZ(TXMode.ContextMode, true);
				DataAccess miAcceso = ContextZ.CurrentConnection;
				miAcceso.removeParams();//limpio la colección de parámetros
				// Parameters are added value first, then name, and each is bound by its name. The
				// procedure therefore receives them by name, not by position.
				miAcceso.CrearParam("@valorCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo);
				miAcceso.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo);
				miAcceso.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo2);
				miAcceso.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo2);

				miAcceso.EjecutarSPfromXML(spName);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Eliminar SubLinea Por Campos: " + ex.Message,
					CalnevikTechException.TipoError.BaseDatos,
					ex);
				// The recorded values follow the method signature, name before value. This differs
				// from the order in which the parameters were added above.
				ma.AgregarValorParametros(nombreCampo,
					valorCampo,
					nombreCampo2,
					valorCampo2);
				ma.AgregarSP(spName);
				throw ma;

			}
			catch (Exception ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Eliminar SubLinea Por Campos: " + ex.Message,
					CalnevikTechException.TipoError.NotSpecified,
					ex);
				ma.AgregarValorParametros(nombreCampo,
					valorCampo,
					nombreCampo2,
					valorCampo2);
				ma.AgregarSP(spName);
				throw ma;

			}
		}	

		/// <summary>
		/// Elimina la SubLinea en base a tres campos parámetro
		/// </summary>
		/// <param name="nombreCampo">Nombre del primer campo por el que se realizará el filtrado</param>
		/// <param name="valorCampo">Valor del primer campo de filtrado</param>
		/// <param name="nombreCampo2">Nombre del segundo campo por el que se realizará el filtrado</param>
		/// <param name="valorCampo2">Valor del segundo campo de filtrado</param>
		/// <param name="nombreCampo3">Nombre del tercer campo por el que se realizará el filtrado</param>
		/// <param name="valorCampo3">Valor del tercer campo de filtrado</param>
		public static void EliminarSubLineaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
		{
			string spName;
			// The three-pair deletion calls the procedure with suffix 3. The parameter names
			// follow the same pattern as the three-pair query.
			spName = "[dbo].[EliminarSubLineaPorCampos3]";

			try
			{		
				ContextZ miContexto = new ContextZ(TXMode.ContextMode, true);
				DataAccess miAcceso = ContextZ.CurrentConnection;
				miAcceso.removeParams();//limpio la colección de parámetros
				miAcceso.CrearParam("@valorCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo);
				miAcceso.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo);
				miAcceso.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo2);
				miAcceso.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo2);
				miAcceso.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo3);
				miAcceso.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo3);

				miAcceso.EjecutarSPfromXML(spName);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Eliminar SubLinea Por Campos 3: " + ex.Message,
					CalnevikTechException.TipoError.BaseDatos,
					ex);
				ma.AgregarValorParametros(nombreCampo,
					valorCampo,
					nombreCampo2,
					valorCampo2,
					nombreCampo3,
					valorCampo3);
				ma.AgregarSP(spName);
				throw ma;

			}
			catch (Exception ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Eliminar SubLinea Por Campos 3: " + ex.Message,
					CalnevikTechException.TipoError.NotSpecified,
					ex);
				ma.AgregarValorParametros(nombreCampo,
					valorCampo,
					nombreCampo2,
					valorCampo2,
					nombreCampo3,
					valorCampo3);
				ma.AgregarSP(spName);
				throw ma;

			}
		}	

		/// <summary>
		/// Elimina la SubLinea en base a cuatro campos parámetro
		/// </summary>
		/// <param name="nombreCampo">Nombre del primer campo por el que se realizará el filtrado</param>
		/// <param name="valorCampo">Valor del primer campo de filtrado</param>
		/// <param name="nombreCampo2">Nombre del segundo campo por el que se realizará el filtrado</param>
		/// <param name="valorCampo2">Valor del segundo campo de filtrado</param>
		/// <param name="nombreCampo3">Nombre del tercer campo por el que se realizará el filtrado</param>
		/// <param name="valorCampo3">Valor del tercer campo de filtrado</param>
		/// <param name="nombreCampo4">Nombre del cuarto campo por el que se realizará el filtrado</param>
		/// <param name="valorCampo4">Valor del cuarto campo de filtrado</param>
		public static void EliminarSubLineaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
		{
			string spName;
			// The four-pair deletion calls the procedure with suffix 4. All eight parameters are
			// sent together.
			spName = "[dbo].[EliminarSubLineaPorCampos4]";

			try
			{		
				ContextZ miContexto = new ContextZ(TXMode.ContextMode, true);
				DataAccess miAcceso = ContextZ.CurrentConnection;
				miAcceso.removeParams();//limpio la colección de parámetros
				miAcceso.CrearParam("@valorCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo);
				miAcceso.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo);
				miAcceso.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo2);
				miAcceso.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo2);
				miAcceso.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo3);
				miAcceso.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo3);
				miAcceso.CrearParam("@valorCampo4", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo4);
				miAcceso.CrearParam("@nombreCampo4", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo4);

				miAcceso.EjecutarSPfromXML(spName);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Eliminar SubLinea Por Campos 4: " + ex.Message,
					CalnevikTechException.TipoError.BaseDatos,
					ex);
				ma.AgregarValorParametros(nombreCampo,
					valorCampo,
					nombreCampo2,
					valorCampo2,
					nombreCampo3,
					valorCampo3,
					nombreCampo4,
					valorCampo4);
				ma.AgregarSP(spName);
				throw ma;

			}
			catch (Exception ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Eliminar SubLinea Por Campos 4: " + ex.Message,
					CalnevikTechException.TipoError.NotSpecified,
					ex);
				ma.AgregarValorParametros(nombreCampo,
					valorCampo,
					nombreCampo2,
					valorCampo2,
					nombreCampo3,
					valorCampo3,
					nombreCampo4,
					valorCampo4);
				ma.AgregarSP(spName);
				throw ma;

			}
		}	

		/// <summary>
		/// Elimina TODOS los registros de la tabla SubLinea
		/// </summary>
		public static void EliminarSubLineaTodos()
		{
			string spName;
			spName = "[dbo].[EliminarSubLineaTodos]";

			try
			{		
				ContextZ miContexto = new ContextZ(TXMode.ContextMode, true);
				DataAccess miAcceso = ContextZ.CurrentConnection;
				miAcceso.removeParams();//limpio la colección de parámetros

				// Because there are no parameters, only the procedure name and an empty value list
				// end up in any failure.
				miAcceso.EjecutarSPfromXML(spName);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Eliminar SubLinea Todos: " + ex.Message,
					CalnevikTechException.TipoError.BaseDatos,
					ex);
				ma.AgregarValorParametros();
				ma.AgregarSP(spName);
				throw ma;

			}
			catch (Exception ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Eliminar SubLinea Todos: " + ex.Message,
					CalnevikTechException.TipoError.NotSpecified,
					ex);
				ma.AgregarValorParametros();
				ma.AgregarSP(spName);
				throw ma;

			}
		}
		#endregion

		#region STORED PROCEDURES GENERICOS
		/// <summary>
		/// Ejecuta un alta de SubLinea
		/// </summary>
		/// <param name="idSubLinea">Nuevo IdSubLinea</param>
		/// <param name="idLinea">Nuevo IdLinea</param>
		/// <param name="nombre">Datos del Nombre</param>
		/// <param name="descripcion">Datos de Descripcion</param>
		public static void InsertarSubLinea(int idSubLinea, System.Nullable<int> idLinea, string nombre, string descripcion)
		{
			string spName;
			spName = "[dbo].[InsertarSubLinea]";
			try
			{
				ContextZ miContexto = new ContextZ(TXMode.ContextMode, true);
				DataAccess miAcceso = ContextZ.CurrentConnection;
				miAcceso.removeParams();//limpio la colección de parámetros
				// The new id is sent as an integer input. A duplicate id is reported by the
				// procedure or the database and is rethrown under BaseDatos.
				miAcceso.CrearParam("@IdSubLinea", CalnevikDbType.Integer, 0, ParameterDirection.Input, idSubLinea);
				// The parent line is a nullable int and is handed over as is. Converting a null
				// value to a database value is left to CrearParam.
				miAcceso.CrearParam("@IdLinea", CalnevikDbType.Integer, 0, ParameterDirection.Input, idLinea);
				// Name and description are both declared with a size of 100.
				miAcceso.CrearParam("@Nombre", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombre);
				miAcceso.CrearParam("@Descripcion", CalnevikDbType.VarChar, 100, ParameterDirection.Input, descripcion);
				miAcceso.EjecutarSPfromXML(spName);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Insertar SubLinea: " + ex.Message,
					CalnevikTechException.TipoError.BaseDatos,
					ex);
				// The nullable parent line is recorded in the log in the same position it holds in
				// the signature.
				ma.AgregarValorParametros(idSubLinea,
					idLinea,
					nombre,
					descripcion);
				ma.AgregarSP(spName);
				throw ma;
			}
			catch (Exception ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Insertar SubLinea: " + ex.Message,
					CalnevikTechException.TipoError.NotSpecified,
					ex);
				ma.AgregarValorParametros(idSubLinea,
					idLinea,
					nombre,
					descripcion);
				ma.AgregarSP(spName);
				throw ma;
			}
		}

		/// <summary>
		/// Ejecuta una modificación de SubLinea
		/// </summary>
		/// <param name="idSublinea">Identificador del registro a editar</param>
		/// <param name="idLinea">Datos del IdLinea</param>
		/// <param name="nombre">Datos del Nombre</param>
		/// <param name="descripcion">Datos de Descripcion</param>
		public static void ModificarSubLinea(int idSublinea, System.Nullable<int> idLinea, string nombre, string descripcion)
		{
			string spName;
			spName = "[dbo].[ModificarSubLinea]";
			try
			{
				ContextZ miContexto = new ContextZ(TXMode.ContextMode, true);
				DataAccess miAcceso = ContextZ.CurrentConnection;
				miAcceso.removeParams();//limpio la colección de parámetros
				// The record to modify is identified by @IdSublinea. Every other column is sent in
				// full, so the procedure receives the complete new state of the row.
				miAcceso.CrearParam("@IdSublinea", CalnevikDbType.Integer, 0, ParameterDirection.Input, idSublinea);
				// As in the insert, a null parent line is handed to CrearParam unchanged.
				miAcceso.CrearParam("@IdLinea", CalnevikDbType.Integer, 0, ParameterDirection.Input, idLinea);
				miAcceso.CrearParam("@Nombre", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombre);
				miAcceso.CrearParam("@Descripcion", CalnevikDbType.VarChar, 100, ParameterDirection.Input, descripcion);
				miAcceso.EjecutarSPfromXML(spName);
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Modificar SubLinea: " + ex.Message,
					CalnevikTechException.TipoError.BaseDatos,
					ex);
				ma.AgregarValorParametros(idSublinea,
					idLinea,
					nombre,
					descripcion);
				ma.AgregarSP(spName);
				throw ma;
			}
			catch (Exception ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Modificar SubLinea: " + ex.Message,
					CalnevikTechException.TipoError.NotSpecified,
					ex);
				ma.AgregarValorParametros(idSublinea,
					idLinea,
					nombre,
					descripcion);
				ma.AgregarSP(spName);
				throw ma;
			}
		}

		/// <summary>
		/// Ejecuta una búsqueda de SubLinea
		/// </summary>
		/// <param name="nombre">Cadena del Nombre</param>
		/// <param name="descripcion">Cadena de Descripcion</param>
		/// <returns>DataTable con los resultados</returns>
		public static DataTable BuscarSubLinea(string nombre, string descripcion)
		{
			string spName;
			spName = "[dbo].[BuscarSubLinea]";

			try
			{
				ContextZ miContexto = new ContextZ(TXMode.ContextMode, true);
				DataAccess miAcceso = ContextZ.CurrentConnection;
				miAcceso.removeParams();//limpio la colección de parámetros
				// The search sends name and description as plain strings. How they are matched,
				// exactly or in part, is decided by the procedure.
				miAcceso.CrearParam("@Nombre", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombre);
				miAcceso.CrearParam("@Descripcion", CalnevikDbType.VarChar, 100, ParameterDirection.Input, descripcion);

				DataSet Datos = miAcceso.EjecutarSPfromXML(spName);
				// An empty search result still yields a table, provided the procedure returns a
				// result set. In that case the table simply has no rows.
				return Datos.Tables[0];
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Buscar SubLinea: " + ex.Message,
					CalnevikTechException.TipoError.BaseDatos,
					ex);
				// Both search strings are recorded in the log, including null values.
				ma.AgregarValorParametros(nombre,
					descripcion);
				ma.AgregarSP(spName);
				throw ma;

			}
			catch (Exception ex)
			{
				ObrilinTechException ma = new ObrilinTechException(
					"Error al Buscar SubLinea: " + ex.Message,
					CalnevikTechException.TipoError.NotSpecified,
					ex);
				ma.AgregarValorParametros(nombre,
					descripcion);
				ma.AgregarSP(spName);
				throw ma;

			}
		}
		#endregion
	}
}
