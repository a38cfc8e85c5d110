/*
 * Wraps a fixed set of stored procedures for bonificaciones behind static methods: lookups by id,
 * by one to four column name and value pairs, by puesto and tipo, and for all rows; deletes in the
 * same shapes; a maximum-id query; an insert; and an update. Each call builds its parameters on
 * the connection exposed by ContextZ.CurrentConnection, runs one procedure through
 * EjecutarSPfromXML, and returns the first table, one scalar, or nothing. No state is kept between
 * calls beyond that shared connection, so the methods can be called in any order. Failures come
 * back as ObrilinTechException carrying the procedure name and the argument values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Calnevik.DAC.SqlServerCe;
using Obrilin.Entidades;
using Obrilin.Exceptions;


namespace Obrilin.DAC
{
	/// <summary>
	/// Static data access for Bonificaciones. Every method follows the same steps: open a local
	/// context, take the current connection, clear parameters, add this call's parameters, run the
	/// stored procedure, and wrap any failure in ObrilinTechException.
	/// </summary>
	public static class BonificacionesDAC
	{
		/// <summary>
		/// Returns the first table produced by ObtenerBonificacionesPorId for the given id; whether
		/// that table holds zero, one or more rows depends only on the procedure.
		/// </summary>
		public static DataTable ObtenerBonificacionesPorId(System.Int32 idBonificacion)
		{
			// The procedure name is held in a local because both catch blocks also record it with
			// AgregarSP.
			string myProc = "[dbo].[ObtenerBonificacionesPorId]";
			try
			{
				// The context is built before CurrentConnection is read, and the connection is
				// then taken from the static property rather than from this local instance.
				ContextZ contexto = new ContextZ(TXMode.Local, true);
				DataAccess conexion = ContextZ.CurrentConnection;
				// The connection comes from a shared static property and each CrearParam adds to
				// it, so parameters are cleared first to keep another call's parameters out of
				// this one.
				conexion.removeParams();
				// Int32 and Decimal parameters in this class are created with size 0, while string
				// parameters get an explicit length.
				conexion.CrearParam("@IdBonificacion",  CalnevikDbType.Int32,  0, ParameterDirection.Input, idBonificacion);
				DataSet res = conexion.EjecutarSPfromXML(myProc);
				// Only the first table of the DataSet is returned. If the procedure yields no
				// result set, Tables[0] throws IndexOutOfRangeException, and the general catch
				// below wraps it as UnhandledException.
				return res.Tables[0];
			}
			catch(SqlException sqlEx)
			{
				// Every SqlException, whatever its cause, is tagged PrimaryKeyError here. The
				// original exception is passed as the third argument so its details travel with
				// the wrapper.
				ObrilinTechException ex = new ObrilinTechException("Error al Obtener Bonificaciones Por Id: " + sqlEx.Message, ObrilinTechException.TipoError.PrimaryKeyError, sqlEx);
				// The argument values are attached in the order of the method's signature, so the
				// logged values can be matched to the call.
				ex.AgregarValorParametros(idBonificacion);
				ex.AgregarSP(myProc);
				// An exception thrown from a catch clause is not seen by the sibling
				// catch(Exception) below, so a SQL failure is wrapped exactly once.
				throw ex;
			}
			catch(Exception ex)
			{
				// This catches everything that is not a SqlException. That includes an
				// ObrilinTechException raised inside the try block, which gets wrapped a second
				// time with UnhandledException.
				ObrilinTechException mex = new ObrilinTechException("Error al Obtener Bonificaciones Por Id: " + ex.Message, ObrilinTechException.TipoError.UnhandledException, ex);
				mex.AgregarValorParametros(idBonificacion);
				mex.AgregarSP(myProc);
				throw mex;
			}
		}
		//--------------------------------------------------------------
		public static DataTable ObtenerBonificacionesPorCampo(string nombreCampo, string valorCampo)
		{
			// Sends a column name and a value as two strings and returns the first table. How the
			// procedure uses the name to filter is decided on the server side, not here.
			string myProc = "[dbo].[ObtenerBonificacionesPorCampo]";
			try
			{
				ContextZ contexto = new ContextZ(TXMode.Local, true);
				DataAccess conexion = ContextZ.CurrentConnection;
				conexion.removeParams();
				// Column names are sized 100 and values 1000, and the same sizes are used in every
				// Campo and Campos overload, including the delete methods.
				conexion.CrearParam("@nombreCampo",  CalnevikDbType.String,  100, ParameterDirection.Input, nombreCampo);
				conexion.CrearParam("@valorCampo",  CalnevikDbType.String,  1000, ParameterDirection.Input, valorCampo);
				DataSet res = conexion.EjecutarSPfromXML(myProc);
				// As in the lookup by id, an empty match gives an empty table only if the
				// procedure still returns a result set; no result set at all ends in the wrapped
				// IndexOutOfRangeException.
				return res.Tables[0];
			}
			catch(SqlException sqlEx)
			{
				ObrilinTechException ex = new ObrilinTechException("Error al Obtener Bonificaciones Por Campo: " + sqlEx.Message, ObrilinTechException.TipoError.PrimaryKeyError, sqlEx);
				ex.AgregarValorParametros(nombreCampo, valorCampo);
				ex.AgregarSP(myProc);
				throw ex;
			}
			catch(Exception ex)
			{
				ObrilinTechException mex = new ObrilinTechException("Error al Obtener Bonificaciones Por Campo: " + ex.Message, ObrilinTechException.TipoError.UnhandledException, ex);
				mex.AgregarValorParametros(nombreCampo, valorCampo);
				mex.AgregarSP(myProc);
				throw mex;
			}

		}
		//--------------------------------------------------------------
		public static DataTable ObtenerBonificacionesPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
		{
			// This is the two-pair overload. The overloads are chosen by argument count, and this
			// one calls the unsuffixed Campos procedure while the three- and four-pair versions
			// call procedures ending in 3 and 4.
			string myProc = "[dbo].[ObtenerBonificacionesPorCampos]";
			try
			{
				ContextZ contexto = new ContextZ(TXMode.Local, true);
				DataAccess conexion = ContextZ.CurrentConnection;
				conexion.removeParams();
				// Each name parameter is added before its value, pair by pair. The delete
				// overloads below add them the other way round.
				conexion.CrearParam("@nombreCampo",  CalnevikDbType.String,  100, ParameterDirection.Input, nombreCampo);
				conexion.CrearParam("@valorCampo",  CalnevikDbType.String,  1000, ParameterDirection.Input, valorCampo);
				conexion.CrearParam("@nombreCampo2",  CalnevikDbType.String,  100, ParameterDirection.Input, nombreCampo2);
				conexion.CrearParam("@valorCampo2",  CalnevikDbType.String,  1000, ParameterDirection.Input, valorCampo2);
				DataSet res = conexion.EjecutarSPfromXML(myProc);
				return res.Tables[0];
			}
			catch(SqlException sqlEx)
			{
				ObrilinTechException ex = new ObrilinTechException("Error al Obtener Bonificaciones Por Campos: " + sqlEx.Message, ObrilinTechException.TipoError.PrimaryKeyError, sqlEx);
				// All four strings are recorded on failure, so a failed call can be matched to the
				// exact pair of filters that were sent.
				ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
				ex.AgregarSP(myProc);
				throw ex;
			}
			catch(Exception ex)
			{
				ObrilinTechException mex = new ObrilinTechException("Error al Obtener Bonificaciones Por Campos: " + ex.Message, ObrilinTechException.TipoError.UnhandledException, ex);
				mex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
				mex.AgregarSP(myProc);
				throw mex;
			}

		}
		//--------------------------------------------------------------
		public static DataTable ObtenerBonificacionesPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
		{
			// The three-pair overload targets its own procedure, ObtenerBonificacionesPorCampos3,
			// and passes six string parameters named with suffixes 2 and 3.
			string myProc = "[dbo].[ObtenerBonificacionesPorCampos3]";
			try
			{
				ContextZ contexto = new ContextZ(TXMode.Local, true);
				DataAccess conexion = ContextZ.CurrentConnection;
				conexion.removeParams();
				conexion.CrearParam("@nombreCampo",  CalnevikDbType.String,  100, ParameterDirection.Input, nombreCampo);
				conexion.CrearParam("@valorCampo",  CalnevikDbType.String,  1000, ParameterDirection.Input, valorCampo);
				conexion.CrearParam("@nombreCampo2",  CalnevikDbType.String,  100, ParameterDirection.Input, nombreCampo2);
				conexion.CrearParam("@valorCampo2",  CalnevikDbType.String,  1000, ParameterDirection.Input, valorCampo2);
				conexion.CrearParam("@nombreCampo3",  CalnevikDbType.String,  100, ParameterDirection.Input, nombreCampo3);
				conexion.CrearParam("@valorCampo3",  CalnevikDbType.String,  1000, ParameterDirection.Input, valorCampo3);
				DataSet res = conexion.EjecutarSPfromXML(myProc);
				return res.Tables[0];
			}
			catch(SqlException sqlEx)
			{
				// The message says "Campos 3" so the text alone shows which overload failed, even
				// before the recorded procedure name is read.
				ObrilinTechException ex = new ObrilinTechException("Error al Obtener Bonificaciones Por Campos 3: " + sqlEx.Message, ObrilinTechException.TipoError.PrimaryKeyError, sqlEx);
				ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
				ex.AgregarSP(myProc);
				throw ex;
			}
			catch(Exception ex)
			{
				ObrilinTechException mex = new ObrilinTechException("Error al Obtener Bonificaciones Por Campos 3: " + ex.Message, ObrilinTechException.TipoError.UnhandledException, ex);
				mex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
				mex.AgregarSP(myProc);
				throw mex;
			}

		}
		//--------------------------------------------------------------
		public static DataTable ObtenerBonificacionesPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
		{
			// The four-pair overload targets ObtenerBonificacionesPorCampos4 and sends eight
			// string parameters. Adding a fifth pair would need both a new overload here and a new
			// procedure.
			string myProc = "[dbo].[ObtenerBonificacionesPorCampos4]";
			try
			{
				ContextZ contexto = new ContextZ(TXMode.Local, true);
				DataAccess conexion = ContextZ.CurrentConnection;
				conexion.removeParams();
				conexion.CrearParam("@nombreCampo",  CalnevikDbType.String,  100, ParameterDirection.Input, nombreCampo);
				conexion.CrearParam("@valorCampo",  CalnevikDbType.String,  1000, ParameterDirection.Input, valorCampo);
				conexion.CrearParam("@nombreCampo2",  CalnevikDbType.String,  100, ParameterDirection.Input, nombreCampo2);
				conexion.CrearParam("@valorCampo2",  CalnevikDbType.String,  1000, ParameterDirection.Input, valorCampo2);
				conexion.CrearParam("@nombreCampo3",  CalnevikDbType.String,  100, ParameterDirection.Input, nombreCampo3);
				conexion.CrearParam("@valorCampo3",  CalnevikDbType.String,  1000, ParameterDirection.Input, valorCampo3);
				conexion.CrearParam("@nombreCampo4",  CalnevikDbType.String,  100, ParameterDirection.Input, nombreCampo4);
				conexion.CrearParam("@valorCampo4",  CalnevikDbType.String,  1000, ParameterDirection.Input, valorCampo4);
				DataSet res = conexion.EjecutarSPfromXML(myProc);
				return res.Tables[0];
			}
			catch(SqlException sqlEx)
			{
				ObrilinTechException ex = new ObrilinTechException("Error al Obtener Bonificaciones Por Campos 4: " + sqlEx.Message, ObrilinTechException.TipoError.PrimaryKeyError, sqlEx);
				// The recorded values follow the signature order, alternating name and value, even
				// though the parameters were created the same way.
				ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
				ex.AgregarSP(myProc);
				throw ex;
			}
			catch(Exception ex)
			{
				ObrilinTechException mex = new ObrilinTechException("Error al Obtener Bonificaciones Por Campos 4: " + ex.Message, ObrilinTechException.TipoError.UnhandledException, ex);
				mex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
				mex.AgregarSP(myProc);
				throw mex;
			}

		}
		//--------------------------------------------------------------
		public static DataTable ObtenerBonificacionesTodos()
		{
			// Takes no arguments and returns the first table of ObtenerBonificacionesTodos. The
			// clear step below still matters, so no leftover parameters from an earlier call are
			// sent with this parameterless procedure.
			string myProc = "[dbo].[ObtenerBonificacionesTodos]";
			try
			{
				ContextZ contexto = new ContextZ(TXMode.Local, true);
				DataAccess conexion = ContextZ.CurrentConnection;
				conexion.removeParams();
				DataSet res = conexion.EjecutarSPfromXML(myProc);
				return res.Tables[0];
			}
			catch(SqlException sqlEx)
			{
				ObrilinTechException ex = new ObrilinTechException("Error al Obtener Bonificaciones Todos: " + sqlEx.Message, ObrilinTechException.TipoError.PrimaryKeyError, sqlEx);
				// AgregarValorParametros is called with no values here because this procedure
				// takes no arguments; only the procedure name is added as context.
				ex.AgregarValorParametros();
				ex.AgregarSP(myProc);
				throw ex;
			}
			catch(Exception ex)
			{
				ObrilinTechException mex = new ObrilinTechException("Error al Obtener Bonificaciones Todos: " + ex.Message, ObrilinTechException.TipoError.UnhandledException, ex);
				mex.AgregarValorParametros();
				mex.AgregarSP(myProc);
				throw mex;
			}
		}
		//-----------------------------------------------------------
		public static int ObtenerBonificacionesMaxId()
		{
			// Reads a single scalar, the first column of the first row of the first table, and
			// turns it into an int.
			string myProc = "[dbo].[ObtenerBonificacionesMaxId]";
			try
			{
				ContextZ contexto = new ContextZ(TXMode.Local, true);
				DataAccess conexion = ContextZ.CurrentConnection;
				conexion.removeParams();
				DataSet ds = conexion.EjecutarSPfromXML(myProc);
				// If the procedure returns no table, or a table with no rows, this indexing throws
				// IndexOutOfRangeException. The general catch wraps that as UnhandledException
				// rather than returning a default.
				object obj = ds.Tables[0].Rows[0][0];
				// Convert.ToInt32 throws InvalidCastException for DBNull, which also ends as
				// UnhandledException. A decimal value is rounded to the nearest even integer, so
				// 2.5 gives 2 and 3.5 gives 4.
				int res = Convert.ToInt32(obj);
				return res;
			}
			catch(SqlException sqlEx)
			{
				ObrilinTechException ex = new ObrilinTechException("Error al Obtener Bonificaciones MaxId: " + sqlEx.Message, ObrilinTechException.TipoError.PrimaryKeyError, sqlEx);
				ex.AgregarValorParametros();
				ex.AgregarSP(myProc);
				throw ex;
			}
			catch(Exception ex)
			{
				ObrilinTechException mex = new ObrilinTechException("Error al Obtener Bonificaciones MaxId: " + ex.Message, ObrilinTechException.TipoError.UnhandledException, ex);
				mex.AgregarValorParametros();
				mex.AgregarSP(myProc);
				throw mex;
			}
		}
		//------------------------------------------------------------
		public static void EliminarBonificaciones(System.Int32 idBonificacion)
		{
			// Deletes through EliminarBonificacionesPorId. No row count is read back, so an id
			// that matches nothing completes without any signal here.
			string myProc = "[dbo].[EliminarBonificacionesPorId]";
			try
			{
				ContextZ contexto = new ContextZ(TXMode.Local, true);
				DataAccess conexion = ContextZ.CurrentConnection;
				conexion.removeParams();
				conexion.CrearParam("@IdBonificacion",  CalnevikDbType.Int32,  0, ParameterDirection.Input, idBonificacion);
				// The DataSet returned by EjecutarSPfromXML is discarded; only an exception tells
				// the caller that the delete did not run.
				conexion.EjecutarSPfromXML(myProc);
			}
			catch(SqlException sqlEx)
			{
				ObrilinTechException ex = new ObrilinTechException("Error al Eliminar Bonificaciones Por Id: " + sqlEx.Message, ObrilinTechException.TipoError.PrimaryKeyError, sqlEx);
				ex.AgregarValorParametros(idBonificacion);
				ex.AgregarSP(myProc);
				throw ex;
			}
			catch(Exception ex)
			{
				ObrilinTechException mex = new ObrilinTechException("Error al Eliminar Bonificaciones Por Id: " + ex.Message, ObrilinTechException.TipoError.UnhandledException, ex);
				mex.AgregarValorParametros(idBonificacion);
				mex.AgregarSP(myProc);
				throw mex;
			}
		}
		//-------------------------------------------------------------
		public static void EliminarBonificacionesPorCampo(string nombreCampo, string valorCampo)
		{
			// Deletes by one column name and value pair with the same 100 and 1000 sizes as the
			// lookups. Nothing is returned, so the number of rows removed is not visible to the
			// caller.
			string myProc = "[dbo].[EliminarBonificacionesPorCampo]";
			try
			{
				ContextZ contexto = new ContextZ(TXMode.Local, true);
				DataAccess conexion = ContextZ.CurrentConnection;
				conexion.removeParams();
				conexion.CrearParam("@nombreCampo",  CalnevikDbType.String,  100, ParameterDirection.Input, nombreCampo);
				conexion.CrearParam("@valorCampo",  CalnevikDbType.String,  1000, ParameterDirection.Input, valorCampo);
				conexion.EjecutarSPfromXML(myProc);
			}
			catch(SqlException sqlEx)
			{
				ObrilinTechException ex = new ObrilinTechException("Error al Eliminar Bonificaciones Por Campo: " + sqlEx.Message, ObrilinTechException.TipoError.PrimaryKeyError, sqlEx);
				ex.AgregarValorParametros(nombreCampo, valorCampo);
				ex.AgregarSP(myProc);
				throw ex;
			}
			catch(Exception ex)
			{
				ObrilinTechException mex = new ObrilinTechException("Error al Eliminar Bonificaciones Por Campo: " + ex.Message, ObrilinTechException.TipoError.UnhandledException, ex);
				mex.AgregarValorParametros(nombreCampo, valorCampo);
				mex.AgregarSP(myProc);
				throw mex;
			}
		}
		//-------------------------------------------------------------
		public static void EliminarBonificacionesPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
		{
			// The delete overloads add each value parameter before its name parameter, which is
			// the reverse of the Obtener overloads. Both use the same parameter names.
			string myProc = "[dbo].[EliminarBonificacionesPorCampos]";
			try
			{
				ContextZ contexto = new ContextZ(TXMode.Local, true);
				DataAccess conexion = ContextZ.CurrentConnection;
				conexion.removeParams();
				conexion.CrearParam("@valorCampo",  CalnevikDbType.String,  1000, ParameterDirection.Input, valorCampo);
				conexion.CrearParam("@nombreCampo",  CalnevikDbType.String,  100, ParameterDirection.Input, nombreCampo);
				conexion.CrearParam("@valorCampo2",  CalnevikDbType.String,  1000, ParameterDirection.Input, valorCampo2);
				conexion.CrearParam("@nombreCampo2",  CalnevikDbType.String,  100, ParameterDirection.Input, nombreCampo2);
				conexion.EjecutarSPfromXML(myProc);
			}
			catch(SqlException sqlEx)
			{
				ObrilinTechException ex = new ObrilinTechException("Error al Eliminar Bonificaciones Por Campos: " + sqlEx.Message, ObrilinTechException.TipoError.PrimaryKeyError, sqlEx);
				// The logged values are in signature order, name then value, not in the order the
				// parameters were created above.
				ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
				ex.AgregarSP(myProc);
				throw ex;
			}
			catch(Exception ex)
			{
				ObrilinTechException mex = new ObrilinTechException("Error al Eliminar Bonificaciones Por Campos: " + ex.Message, ObrilinTechException.TipoError.UnhandledException, ex);
				mex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
				mex.AgregarSP(myProc);
				throw mex;
			}
		}
		//-------------------------------------------------------------
		public static void EliminarBonificacionesPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
		{
			// The three-pair delete targets EliminarBonificacionesPorCampos3 and keeps the
			// value-before-name order for every pair.
			string myProc = "[dbo].[EliminarBonificacionesPorCampos3]";
			try
			{
				ContextZ contexto = new ContextZ(TXMode.Local, true);
				DataAccess conexion = ContextZ.CurrentConnection;
				conexion.removeParams();
				conexion.CrearParam("@valorCampo",  CalnevikDbType.String,  1000, ParameterDirection.Input, valorCampo);
				conexion.CrearParam("@nombreCampo",  CalnevikDbType.String,  100, ParameterDirection.Input, nombreCampo);
				conexion.CrearParam("@valorCampo2",  CalnevikDbType.String,  1000, ParameterDirection.Input, valorCampo2);
				conexion.CrearParam("@nombreCampo2",  CalnevikDbType.String,  100, ParameterDirection.Input, nombreCampo2);
				conexion.CrearParam("@valorCampo3",  CalnevikDbType.String,  1000, ParameterDirection.Input, valorCampo3);
				conexion.CrearParam("@nombreCampo3",  CalnevikDbType.String,  100, ParameterDirection.Input, nombreCampo3);
				conexion.EjecutarSPfromXML(myProc);
			}
			catch(SqlException sqlEx)
			{
				ObrilinTechException ex = new ObrilinTechException("Error al Eliminar Bonificaciones Por Campos 3: " + sqlEx.Message, ObrilinTechException.TipoError.PrimaryKeyError, sqlEx);
				ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
				ex.AgregarSP(myProc);
				throw ex;
			}
			catch(Exception ex)
			{
				ObrilinTechException mex = new ObrilinTechException("Error al Eliminar Bonificaciones Por Campos 3: " + ex.Message, ObrilinTechException.TipoError.UnhandledException, ex);
				mex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
				mex.AgregarSP(myProc);
				throw mex;
			}
		}
		//-------------------------------------------------------------
		public static void EliminarBonificacionesPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
		{
			// The four-pair delete targets EliminarBonificacionesPorCampos4 and sends eight string
			// parameters, named with suffixes 2 through 4.
			string myProc = "[dbo].[EliminarBonificacionesPorCampos4]";
			try
			{
				ContextZ contexto = new ContextZ(TXMode.Local, true);
				DataAccess conexion = ContextZ.CurrentConnection;
				conexion.removeParams();
				conexion.CrearParam("@valorCampo",  CalnevikDbType.String,  1000, ParameterDirection.Input, valorCampo);
				conexion.CrearParam("@nombreCampo",  CalnevikDbType.String,  100, ParameterDirection.Input, nombreCampo);
				conexion.CrearParam("@valorCampo2",  CalnevikDbType.String,  1000, ParameterDirection.Input, valorCampo2);
				conexion.CrearParam("@nombreCampo2",  CalnevikDbType.String,  100, ParameterDirection.Input, nombreCampo2);
				conexion.CrearParam("@valorCampo3",  CalnevikDbType.String,  1000, ParameterDirection.Input, valorCampo3);
				conexion.CrearParam("@nombreCampo3",  CalnevikDbType.String,  100, ParameterDirection.Input, nombreCampo3);
				conexion.CrearParam("@valorCampo4",  CalnevikDbType.String,  1000, ParameterDirection.Input, valorCampo4);
				conexion.CrearParam("@nombreCampo4",  CalnevikDbType.String,  100, ParameterDirection.Input, nombreCampo4);
				conexion.EjecutarSPfromXML(myProc);
			}
			catch(SqlException sqlEx)
			{
				ObrilinTechException ex = new ObrilinTechException("Error al Eliminar Bonificaciones Por Campos 4: " + sqlEx.Message, ObrilinTechException.TipoError.PrimaryKeyError, sqlEx);
				ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
				ex.AgregarSP(myProc);
				throw ex;
			}
			catch(Exception ex)
			{
				ObrilinTechException mex = new ObrilinTechException("Error al Eliminar Bonificaciones Por Campos 4: " + ex.Message, ObrilinTechException.TipoError.UnhandledException, ex);
				mex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
				mex.AgregarSP(myProc);
				throw mex;
			}
		}
		//-----------------------------------------------------------
		public static void EliminarBonificacionesTodos()
		{
			// Calls EliminarBonificacionesTodos with no parameters, so no argument from this side
			// narrows what the procedure affects.
			string myProc = "[dbo].[EliminarBonificacionesTodos]";
			try
			{
				ContextZ contexto = new ContextZ(TXMode.Local, true);
				DataAccess conexion = ContextZ.CurrentConnection;
				conexion.removeParams();
				conexion.EjecutarSPfromXML(myProc);
			}
			catch(SqlException sqlEx)
			{
				ObrilinTechException ex = new ObrilinTechException("Error al Eliminar Bonificaciones Todos: " + sqlEx.Message, ObrilinTechException.TipoError.PrimaryKeyError, sqlEx);
				// The record is empty of values, matching the parameterless call, so only the
				// procedure name identifies the failure.
				ex.AgregarValorParametros();
				ex.AgregarSP(myProc);
				throw ex;
			}
			catch(Exception ex)
			{
				ObrilinTechException mex = new ObrilinTechException("Error al Eliminar Bonificaciones Todos: " + ex.Message, ObrilinTechException.TipoError.UnhandledException, ex);
				mex.AgregarValorParametros();
				mex.AgregarSP(myProc);
				throw mex;
			}
		}
		//--------------------------------------------------------------
		public static void InsertarBonificaciones(System.Int32 idTorneo, string puesto, string tipoBonificacion, System.Decimal valor)
		{
			// Inserts a row from torneo id, puesto, tipo and valor. No id parameter is sent and no
			// key is read back; the method returns nothing.
			string myProc = "[dbo].[InsertarBonificaciones]";
			try
			{
				ContextZ contexto = new ContextZ(TXMode.Local, true);
				DataAccess conexion = ContextZ.CurrentConnection;
				conexion.removeParams();
				// The parameters follow the signature order: IdTorneo, Puesto, TipoBonificacion,
				// then Valor.
				conexion.CrearParam("@IdTorneo",  CalnevikDbType.Int32,  0, ParameterDirection.Input, idTorneo);
				conexion.CrearParam("@Puesto",  CalnevikDbType.String,  100, ParameterDirection.Input, puesto);
				conexion.CrearParam("@TipoBonificacion",  CalnevikDbType.String,  100, ParameterDirection.Input, tipoBonificacion);
				// Valor is sent as Decimal with size 0; precision and scale are not set on this
				// call.
				conexion.CrearParam("@Valor",  CalnevikDbType.Decimal,  0, ParameterDirection.Input, valor);
				conexion.EjecutarSPfromXML(myProc);
			}
			catch(SqlException sqlEx)
			{
				ObrilinTechException ex = new ObrilinTechException("Error al Insertar Bonificaciones: " + sqlEx.Message, ObrilinTechException.TipoError.PrimaryKeyError, sqlEx);
				// All four inputs, including the decimal, are kept on the exception for diagnosis.
				ex.AgregarValorParametros(idTorneo, puesto, tipoBonificacion, valor);
				ex.AgregarSP(myProc);
				throw ex;
			}
			catch(Exception ex)
			{
				ObrilinTechException mex = new ObrilinTechException("Error al Insertar Bonificaciones: " + ex.Message, ObrilinTechException.TipoError.UnhandledException, ex);
				mex.AgregarValorParametros(idTorneo, puesto, tipoBonificacion, valor);
				mex.AgregarSP(myProc);
				throw mex;
			}
		}
		//---------------------------------------------------------------
		public static void ModificarBonificaciones(System.Int32 idBonificacion, System.Int32 idTorneo, string puesto, string tipoBonificacion, System.Decimal valor)
		{
			// Updates by IdBonificacion, sending the same four fields as InsertarBonificaciones
			// plus the id as the first parameter.
			string myProc = "[dbo].[ModificarBonificaciones]";
			try
			{
				ContextZ contexto = new ContextZ(TXMode.Local, true);
				DataAccess conexion = ContextZ.CurrentConnection;
				conexion.removeParams();
				conexion.CrearParam("@IdBonificacion",  CalnevikDbType.Int32,  0, ParameterDirection.Input, idBonificacion);
				conexion.CrearParam("@IdTorneo",  CalnevikDbType.Int32,  0, ParameterDirection.Input, idTorneo);
				conexion.CrearParam("@Puesto",  CalnevikDbType.String,  100, ParameterDirection.Input, puesto);
				conexion.CrearParam("@TipoBonificacion",  CalnevikDbType.String,  100, ParameterDirection.Input, tipoBonificacion);
				conexion.CrearParam("@Valor",  CalnevikDbType.Decimal,  0, ParameterDirection.Input, valor);
				// As with the deletes, the result is discarded, so an id with no matching row is
				// not reported from this method.
				conexion.EjecutarSPfromXML(myProc);
			}
			catch(SqlException sqlEx)
			{
				ObrilinTechException ex = new ObrilinTechException("Error al Modificar Bonificaciones: " + sqlEx.Message, ObrilinTechException.TipoError.PrimaryKeyError, sqlEx);
				// The recorded values begin with idBonificacion, so a failed update shows which
				// row was targeted.
				ex.AgregarValorParametros(idBonificacion, idTorneo, puesto, tipoBonificacion, valor);
				ex.AgregarSP(myProc);
				throw ex;
			}
			catch(Exception ex)
			{
				ObrilinTechException mex = new ObrilinTechException("Error al Modificar Bonificaciones: " + ex.Message, ObrilinTechException.TipoError.UnhandledException, ex);
				mex.AgregarValorParametros(idBonificacion, idTorneo, puesto, tipoBonificacion, valor);
				mex.AgregarSP(myProc);
				throw mex;
			}
		}
		//---------------------------------------------------------------
		public static DataTable BuscarBonificaciones(string puesto, string tipoBonificacion)
		{
			// Searches by puesto and tipoBonificacion, each sized 100 like the insert and update,
			// and returns the first table.
			string myProc = "[dbo].[BuscarBonificaciones]";
			try
			{
				ContextZ contexto = new ContextZ(TXMode.Local, true);
				DataAccess conexion = ContextZ.CurrentConnection;
				conexion.removeParams();
				conexion.CrearParam("@Puesto",  CalnevikDbType.String,  100, ParameterDirection.Input, puesto);
				conexion.CrearParam("@TipoBonificacion",  CalnevikDbType.String,  100, ParameterDirection.Input, tipoBonificacion);
				DataSet res = conexion.EjecutarSPfromXML(myProc);
				// A result set with no rows gives an empty table; a missing result set ends in the
				// wrapped IndexOutOfRangeException, as in the other lookups.
				return res.Tables[0];
			}
			catch(SqlException sqlEx)
			{
				ObrilinTechException ex = new ObrilinTechException("Error al Buscar Bonificaciones: " + sqlEx.Message, ObrilinTechException.TipoError.PrimaryKeyError, sqlEx);
				ex.AgregarValorParametros(puesto, tipoBonificacion);
				ex.AgregarSP(myProc);
				throw ex;
			}
			catch(Exception ex)
			{
				ObrilinTechException mex = new ObrilinTechException("Error al Buscar Bonificaciones: " + ex.Message, ObrilinTechException.TipoError.UnhandledException, ex);
				mex.AgregarValorParametros(puesto, tipoBonificacion);
				mex.AgregarSP(myProc);
				throw mex;
			}
		}
	}
}
