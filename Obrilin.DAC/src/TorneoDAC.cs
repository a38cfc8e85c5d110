/*
 * Wraps the tournament stored procedures so callers get back a DataTable, a single integer or
 * nothing. The reads cover active tournaments, one by id, matches on one to four field/value
 * pairs, all rows, the highest id and a three-filter search. The writes cover finishing,
 * suspending, deleting, inserting and updating. Every method runs the same steps: it builds a
 * ContextZ, reads ContextZ.CurrentConnection, clears the parameters on that connection, binds its
 * own parameters by name if it has any, and runs the procedure through EjecutarSPfromXML. The
 * connection is not passed in, so the parameter collection on it is shared state that each method
 * resets before binding.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Calnevik.DAC.SqlServerCe;
using Obrilin.Exceptions;
using Obrilin.Entidades;

namespace Obrilin.DAC
{
	/// <summary>
	/// Static data-access methods for tournaments, one stored procedure per method. Each method
	/// obtains the current connection from a new ContextZ, clears its parameters, adds its own and
	/// executes. On failure it rethrows a ObrilinTechException tagged SQL for SqlException and ADO
	/// for anything else, with the procedure name and the argument values attached.
	/// </summary>
	public class TorneoDAC
	{
		/// <summary>
		/// The class holds no instance state and every member is static, so an instance offers
		/// nothing that the static calls do not.
		/// </summary>
		public TorneoDAC()
		{
		}

		/// <summary>
		/// Runs ObtenerTorneosVigentes with no parameters and returns the first table of the
		/// result. Unlike the other methods, its handlers rethrow the caught exception itself. A
		/// failure here therefore reaches the caller without the ObrilinTechException wrapper, the
		/// SQL/ADO tag or the procedure name.
		/// </summary>
		public static DataTable ObtenerTorneosActivos()
		{
			string g_Procedimiento = "[dbo].[ObtenerTorneosVigentes]";

			try
			{
				// The context is constructed before ContextZ.CurrentConnection is read on the next
				// line, and every method below keeps this order.
				ContextZ ctx = new ContextZ(TXMode.NoTransactionalResolveJoin, true);
				DataAccess dtaT1124 = ContextZ.CurrentConnection;

				// Clears any parameters that an earlier call left on the connection. Without this
				// step, even this parameterless call could send stale parameters to the procedure.
				dtaT1124.removeParams();

			 	DataSet dsetRetorno = dtaT1124.EjecutarSPfromXML(g_Procedimiento);
				// Only the first result set is returned. If the DataSet holds no table, Tables[0]
				// throws, and here that exception propagates unchanged.
				return dsetRetorno.Tables[0];
			}
			catch (SqlException exceptSQL)
			{
				// Both handlers pass the exception on as it is, so callers of this method see a
				// raw SqlException or other exception types.
				throw exceptSQL;
			}
			catch (Exception Ex)
			{
				throw (Ex);
			}
		}

		/// <summary>
		/// Marks a tournament as finished by sending only its IdTorneo to the procedure, and reads
		/// no result. On failure, the whole Torneo object rather than just the id is attached to
		/// the exception.
		/// </summary>
		public static void FinalizarTorneo(Torneo objTorneo)
		{
			string g_Procedimiento = "[dbo].[FinalizarTorneo]";

			try
			{
				ContextZ ctx = new ContextZ(TXMode.NoTransactionalResolveJoin, true);
				DataAccess dtaT3 = ContextZ.CurrentConnection;

				dtaT3.removeParams();

				// Integer parameters are created with size 0. If objTorneo is null, the IdTorneo
				// read throws inside the try, and the general handler reports it as an ADO error.
				dtaT3.CrearParam("@idTorneo", CalnevikDbType.Integer, 0, ParameterDirection.Input, objTorneo.IdTorneo);
				dtaT3.EjecutarSPfromXML(g_Procedimiento);
			}
			catch (SqlException exceptSQL)
			{
				// SqlException has to be caught before Exception, because the reverse order does
				// not compile. This order is what tags database errors SQL and every other
				// exception ADO.
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Finalizar Torneo: " + exceptSQL.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, exceptSQL);
				// The argument values and then the procedure name are attached before the throw,
				// so the wrapper carries what was sent and to which procedure.
				CalnevikException.AgregarValorParametros(objTorneo);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
			catch (Exception Ex)
			{
				// The original exception goes to the constructor as the third argument, so its
				// details travel with the wrapper.
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Finalizar Torneo: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ADO, Ex);
				CalnevikException.AgregarValorParametros(objTorneo);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
		}

		/// <summary>
		/// Mirrors FinalizarTorneo step for step: the id is the only parameter, no result is read,
		/// and only the procedure name and message prefix differ.
		/// </summary>
		public static void SuspenderTorneo(Torneo objTorneo)
		{
			string g_Procedimiento = "[dbo].[SuspenderTorneo]";

			try
			{
				ContextZ ctx = new ContextZ(TXMode.NoTransactionalResolveJoin, true);
				DataAccess dtaT3 = ContextZ.CurrentConnection;

				dtaT3.removeParams();

				// The parameter name matches the one FinalizarTorneo uses, so the same Torneo can
				// be sent to either procedure unchanged.
				dtaT3.CrearParam("@idTorneo", CalnevikDbType.Integer, 0, ParameterDirection.Input, objTorneo.IdTorneo);
				dtaT3.EjecutarSPfromXML(g_Procedimiento);
			}
			catch (SqlException exceptSQL)
			{
				// The message prefix is the only way to tell a suspend failure from a finish
				// failure by message text, since both carry an id-only parameter list.
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Suspender Torneo: " + exceptSQL.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, exceptSQL);
				CalnevikException.AgregarValorParametros(objTorneo);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
			catch (Exception Ex)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Suspender Torneo: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ADO, Ex);
				CalnevikException.AgregarValorParametros(objTorneo);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
		}

		/// <summary>
		/// Looks up one tournament by id through ObtenerTorneosPorId and returns the first result
		/// table as produced. Nothing here checks the row count, so an unknown id must be detected
		/// by the caller from an empty table rather than from an exception.
		/// </summary>
		public static DataTable ObtenerTorneoPorId(int idTorneo)
		{
			string g_Procedimiento = "[dbo].[ObtenerTorneosPorId]";

			try
			{
				ContextZ ctx = new ContextZ(TXMode.NoTransactionalResolveJoin, true);
				DataAccess dtaT1124 = ContextZ.CurrentConnection;

				dtaT1124.removeParams();

				dtaT1124.CrearParam("@IdTorneo", CalnevikDbType.Integer, 0, ParameterDirection.Input, idTorneo);
			 	DataSet dsetRetorno = dtaT1124.EjecutarSPfromXML(g_Procedimiento);
				return dsetRetorno.Tables[0];
			}
			catch (SqlException exceptSQL)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Obtener Torneo Por Id: " + exceptSQL.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, exceptSQL);
				// Only the integer id is recorded on failure, which is enough to replay the call.
				CalnevikException.AgregarValorParametros(idTorneo);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
			catch (Exception Ex)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Obtener Torneo Por Id: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ADO, Ex);
				CalnevikException.AgregarValorParametros(idTorneo);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
		}

		public static DataTable ObtenerTorneoPorCampo(string nombreCampo, string valorCampo)
		{
			string g_Procedimiento = "[dbo].[ObtenerTorneosPorCampo]";

			try
			{
				ContextZ ctx = new ContextZ(TXMode.NoTransactionalResolveJoin, true);
				DataAccess dtaT1124 = ContextZ.CurrentConnection;

				dtaT1124.removeParams();

				// The name parameter is bound first, then the value, each by its @-prefixed name.
				dtaT1124.CrearParam("@nombreCampo", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo);
				dtaT1124.CrearParam("@valorCampo", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo);
			 	DataSet dsetRetorno = dtaT1124.EjecutarSPfromXML(g_Procedimiento);
				return dsetRetorno.Tables[0];
			}
			catch (SqlException exceptSQL)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Obtener Torneo Por Campo: " + exceptSQL.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, exceptSQL);
				CalnevikException.AgregarValorParametros(nombreCampo, valorCampo);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
			catch (Exception Ex)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Obtener Torneo Por Campo: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ADO, Ex);
				CalnevikException.AgregarValorParametros(nombreCampo, valorCampo);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
		}

		/// <summary>
		/// The field/value overloads differ only in arity, and each one calls its own procedure.
		/// Two pairs go to ObtenerTorneosPorCampos, three to ObtenerTorneosPorCampos3 and four to
		/// ObtenerTorneosPorCampos4. Overload resolution picks by argument count, so passing six
		/// strings reaches the three-pair procedure.
		/// </summary>
		public static DataTable ObtenerTorneoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
		{
			string g_Procedimiento = "[dbo].[ObtenerTorneosPorCampos]";

			try
			{
				ContextZ ctx = new ContextZ(TXMode.NoTransactionalResolveJoin, true);
				DataAccess dtaT1124 = ContextZ.CurrentConnection;

				dtaT1124.removeParams();

				// The first pair has no suffix and the second pair uses suffix 2. The name/value
				// sizes of 100 and 1000 are repeated for each pair.
				dtaT1124.CrearParam("@nombreCampo", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo);
				dtaT1124.CrearParam("@valorCampo", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo);
				dtaT1124.CrearParam("@nombreCampo2", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo2);
				dtaT1124.CrearParam("@valorCampo2", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo2);
			 	DataSet dsetRetorno = dtaT1124.EjecutarSPfromXML(g_Procedimiento);
				return dsetRetorno.Tables[0];
			}
			catch (SqlException exceptSQL)
			{
				// The four strings are recorded in signature order, alternating name and value, so
				// the log reads as pairs.
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Obtener Torneo Por Campos: " + exceptSQL.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, exceptSQL);
				CalnevikException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
			catch (Exception Ex)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Obtener Torneo Por Campos: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ADO, Ex);
				CalnevikException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
		}

		/// <summary>
		/// Uses the same binding pattern as the two-pair lookup, with a third pair added. The
		/// message carries the suffix 3 so that failures from the overloads can be told apart.
		/// </summary>
		public static DataTable ObtenerTorneoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
		{
			string g_Procedimiento = "[dbo].[ObtenerTorneosPorCampos3]";

			try
			{
				ContextZ ctx = new ContextZ(TXMode.NoTransactionalResolveJoin, true);
				DataAccess dtaT1124 = ContextZ.CurrentConnection;

				dtaT1124.removeParams();

				dtaT1124.CrearParam("@nombreCampo", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo);
				dtaT1124.CrearParam("@valorCampo", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo);
				dtaT1124.CrearParam("@nombreCampo2", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo2);
				dtaT1124.CrearParam("@valorCampo2", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo2);
				dtaT1124.CrearParam("@nombreCampo3", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo3);
				dtaT1124.CrearParam("@valorCampo3", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo3);
			 	DataSet dsetRetorno = dtaT1124.EjecutarSPfromXML(g_Procedimiento);
				return dsetRetorno.Tables[0];
			}
			catch (SqlException exceptSQL)
			{
				// The message prefix is "Campos 3", and the recorded values list all six strings
				// in signature order.
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Obtener Torneo Por Campos 3: " + exceptSQL.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, exceptSQL);
				CalnevikException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
			catch (Exception Ex)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Obtener Torneo Por Campos 3: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ADO, Ex);
				CalnevikException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
		}

		public static DataTable ObtenerTorneoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
		{
			string g_Procedimiento = "[dbo].[ObtenerTorneosPorCampos4]";

			try
			{
				ContextZ ctx = new ContextZ(TXMode.NoTransactionalResolveJoin, true);
				DataAccess dtaT1124 = ContextZ.CurrentConnection;

				dtaT1124.removeParams();

				dtaT1124.CrearParam("@nombreCampo", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo);
				dtaT1124.CrearParam("@valorCampo", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo);
				dtaT1124.CrearParam("@nombreCampo2", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo2);
				dtaT1124.CrearParam("@valorCampo2", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo2);
				dtaT1124.CrearParam("@nombreCampo3", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo3);
				dtaT1124.CrearParam("@valorCampo3", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo3);
				dtaT1124.CrearParam("@nombreCampo4", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo4);
				dtaT1124.CrearParam("@valorCampo4", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo4);
			 	DataSet dsetRetorno = dtaT1124.EjecutarSPfromXML(g_Procedimiento);
				return dsetRetorno.Tables[0];
			}
			catch (SqlException exceptSQL)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Obtener Torneo Por Campos 4: " + exceptSQL.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, exceptSQL);
				CalnevikException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
			catch (Exception Ex)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Obtener Torneo Por Campos 4: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ADO, Ex);
				CalnevikException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
		}

		/// <summary>
		/// Returns every tournament row from ObtenerTorneosTodos. There is no filter or paging
		/// here, so the size of the table depends on the data.
		/// </summary>
		public static DataTable ObtenerTorneoTodos()
		{
			string g_Procedimiento = "[dbo].[ObtenerTorneosTodos]";

			try
			{
				ContextZ ctx = new ContextZ(TXMode.NoTransactionalResolveJoin, true);
				DataAccess dtaT1124 = ContextZ.CurrentConnection;

				dtaT1124.removeParams();

			 	DataSet dsetRetorno = dtaT1124.EjecutarSPfromXML(g_Procedimiento);
				return dsetRetorno.Tables[0];
			}
			catch (SqlException exceptSQL)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Obtener Torneo Todos: " + exceptSQL.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, exceptSQL);
				// Called with no values, so the exception still gets a parameter list, empty here,
				// in the same shape the parameterised methods use.
				CalnevikException.AgregarValorParametros();
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
			catch (Exception Ex)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Obtener Torneo Todos: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ADO, Ex);
				CalnevikException.AgregarValorParametros();
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
		}

		/// <summary>
		/// Returns the value in the first row and first column of the first table from
		/// ObtenerTorneosMaxId, converted to int.
		/// </summary>
		public static int ObtenerTorneoMaxId()
		{
			string g_Procedimiento = "[dbo].[ObtenerTorneosMaxId]";

			try
			{
				ContextZ ctx = new ContextZ(TXMode.NoTransactionalResolveJoin, true);
				DataAccess dtaT1124 = ContextZ.CurrentConnection;

				dtaT1124.removeParams();

				DataSet dsetRetorno = dtaT1124.EjecutarSPfromXML(g_Procedimiento);
				// Assumes at least one row and one column. An empty table makes Rows[0] throw, and
				// that exception lands in the general handler as an ADO error.
				object objResult = dsetRetorno.Tables[0].Rows[0][0];
				// Convert.ToInt32 accepts boxed int, long, decimal or numeric strings: a boxed 42
				// or "42" both give 42, and a decimal 42.5 rounds to even, giving 42. DBNull.Value
				// throws InvalidCastException, and a value above Int32.MaxValue throws
				// OverflowException. Both are wrapped as ADO.
				int intResult = Convert.ToInt32(objResult);
				return intResult;
			}
			catch (SqlException exceptSQL)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Obtener Torneo MaxId: " + exceptSQL.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, exceptSQL);
				CalnevikException.AgregarValorParametros();
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
			catch (Exception Ex)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Obtener Torneo MaxId: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ADO, Ex);
				CalnevikException.AgregarValorParametros();
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
		}

		/// <summary>
		/// Deletes by id through EliminarTorneosPorId. No result or affected-row count is read, so
		/// deleting an id that does not exist is not reported by this method.
		/// </summary>
		public static void EliminarTorneo(int idTorneo)
		{
			string g_Procedimiento = "[dbo].[EliminarTorneosPorId]";

			try
			{
				ContextZ ctx = new ContextZ(TXMode.NoTransactionalResolveJoin, true);
				DataAccess dtaT3 = ContextZ.CurrentConnection;

				dtaT3.removeParams();

				// The id is bound as Integer under the same name the lookup by id uses.
				dtaT3.CrearParam("@IdTorneo", CalnevikDbType.Integer, 0, ParameterDirection.Input, idTorneo);
				dtaT3.EjecutarSPfromXML(g_Procedimiento);
			}
			catch (SqlException exceptSQL)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Eliminar Torneo Por Id: " + exceptSQL.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, exceptSQL);
				CalnevikException.AgregarValorParametros(idTorneo);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
			catch (Exception Ex)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Eliminar Torneo Por Id: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ADO, Ex);
				CalnevikException.AgregarValorParametros(idTorneo);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
		}

		/// <summary>
		/// Deletes the rows matching one name/value pair. The procedure applies the match, and this
		/// method neither returns nor checks how many rows went.
		/// </summary>
		public static void EliminarTorneoPorCampo(string nombreCampo, string valorCampo)
		{
			string g_Procedimiento = "[dbo].[EliminarTorneosPorCampo]";

			try
			{
				ContextZ ctx = new ContextZ(TXMode.NoTransactionalResolveJoin, true);
				DataAccess dtaT3 = ContextZ.CurrentConnection;

				dtaT3.removeParams();

				dtaT3.CrearParam("@nombreCampo", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo);
				dtaT3.CrearParam("@valorCampo", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo);
				dtaT3.EjecutarSPfromXML(g_Procedimiento);
			}
			catch (SqlException exceptSQL)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Eliminar Torneo Por Campo: " + exceptSQL.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, exceptSQL);
				CalnevikException.AgregarValorParametros(nombreCampo, valorCampo);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
			catch (Exception Ex)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Eliminar Torneo Por Campo: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ADO, Ex);
				CalnevikException.AgregarValorParametros(nombreCampo, valorCampo);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
		}

		/// <summary>
		/// Here the value parameters are created before the name parameters, with the same sizes
		/// as the lookup overloads. Parameters are bound by name, so
		/// the creation order does not change which argument reaches which procedure parameter.
		/// </summary>
		public static void EliminarTorneoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
		{
			string g_Procedimiento = "[dbo].[EliminarTorneosPorCampos]";

			try
			{
				ContextZ ctx = new ContextZ(TXMode.NoTransactionalResolveJoin, true);
				DataAccess dtaT3 = ContextZ.CurrentConnection;

				dtaT3.removeParams();

				dtaT3.CrearParam("@valorCampo", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo);
				dtaT3.CrearParam("@nombreCampo", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo);
				dtaT3.CrearParam("@valorCampo2", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo2);
				dtaT3.CrearParam("@nombreCampo2", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo2);
				dtaT3.EjecutarSPfromXML(g_Procedimiento);
			}
			catch (SqlException exceptSQL)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Eliminar Torneo Por Campos: " + exceptSQL.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, exceptSQL);
				CalnevikException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
			catch (Exception Ex)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Eliminar Torneo Por Campos: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ADO, Ex);
				CalnevikException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
		}

		/// <summary>
		/// The three-pair delete goes to EliminarTorneosPorCampos3, keeping the arity-to-procedure
		/// scheme of the lookups.
		/// </summary>
		public static void EliminarTorneoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
		{
			string g_Procedimiento = "[dbo].[EliminarTorneosPorCampos3]";

			try
			{
				ContextZ ctx = new ContextZ(TXMode.NoTransactionalResolveJoin, true);
				DataAccess dtaT3 = ContextZ.CurrentConnection;

				dtaT3.removeParams();

				dtaT3.CrearParam("@valorCampo", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo);
				dtaT3.CrearParam("@nombreCampo", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo);
				dtaT3.CrearParam("@valorCampo2", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo2);
				dtaT3.CrearParam("@nombreCampo2", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo2);
				dtaT3.CrearParam("@valorCampo3", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo3);
				dtaT3.CrearParam("@nombreCampo3", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo3);
				dtaT3.EjecutarSPfromXML(g_Procedimiento);
			}
			catch (SqlException exceptSQL)
			{
				// The values are recorded in signature order, name before value, even though they
				// were bound value first.
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Eliminar Torneo Por Campos 3: " + exceptSQL.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, exceptSQL);
				CalnevikException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
			catch (Exception Ex)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Eliminar Torneo Por Campos 3: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ADO, Ex);
				CalnevikException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
		}

		/// <summary>
		/// The four-pair delete goes to EliminarTorneosPorCampos4. Like the other deletes, it sends
		/// each pair value first and name second, and returns nothing.
		/// </summary>
		public static void EliminarTorneoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
		{
			string g_Procedimiento = "[dbo].[EliminarTorneosPorCampos4]";

			try
			{
				ContextZ ctx = new ContextZ(TXMode.NoTransactionalResolveJoin, true);
				DataAccess dtaT3 = ContextZ.CurrentConnection;

				dtaT3.removeParams();

				dtaT3.CrearParam("@valorCampo", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo);
				dtaT3.CrearParam("@nombreCampo", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo);
				dtaT3.CrearParam("@valorCampo2", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo2);
				dtaT3.CrearParam("@nombreCampo2", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo2);
				dtaT3.CrearParam("@valorCampo3", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo3);
				dtaT3.CrearParam("@nombreCampo3", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo3);
				dtaT3.CrearParam("@valorCampo4", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo4);
				dtaT3.CrearParam("@nombreCampo4", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo4);
				dtaT3.EjecutarSPfromXML(g_Procedimiento);
			}
			catch (SqlException exceptSQL)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Eliminar Torneo Por Campos 4: " + exceptSQL.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, exceptSQL);
				CalnevikException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
			catch (Exception Ex)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Eliminar Torneo Por Campos 4: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ADO, Ex);
				CalnevikException.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
		}

		/// <summary>
		/// Removes every tournament row through a parameterless procedure. The parameter clear
		/// still matters, because leftover parameters from an earlier call would otherwise be sent
		/// along.
		/// </summary>
		public static void EliminarTorneoTodos()
		{
			string g_Procedimiento = "[dbo].[EliminarTorneosTodos]";

			try
			{
				ContextZ ctx = new ContextZ(TXMode.NoTransactionalResolveJoin, true);
				DataAccess dtaT3 = ContextZ.CurrentConnection;

				// With nothing bound after the clear, the procedure receives an empty parameter
				// list.
				dtaT3.removeParams();

				dtaT3.EjecutarSPfromXML(g_Procedimiento);
			}
			catch (SqlException exceptSQL)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Eliminar Torneo Todos: " + exceptSQL.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, exceptSQL);
				CalnevikException.AgregarValorParametros();
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
			catch (Exception Ex)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Eliminar Torneo Todos: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ADO, Ex);
				CalnevikException.AgregarValorParametros();
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
		}

		/// <summary>
		/// Inserts a tournament whose id is supplied by the caller rather than read back from the
		/// procedure. The nullable arguments let a caller leave the year, dates and type ids unset.
		/// </summary>
		public static void InsertarTorneo(int idTorneo, string idEstado, string idTipoCalculo, string nombre, int? ano, DateTime? fechaInicio, DateTime? fechaFin, int? idTipoCompeticion, int? idTipoPuntaje, int? idTipoAjuste, int? idTipoCenso)
		{
			string g_Procedimiento = "[dbo].[InsertarTorneos]";

			try
			{
				ContextZ ctx = new ContextZ(TXMode.NoTransactionalResolveJoin, true);
				DataAccess dtaT3 = ContextZ.CurrentConnection;

				dtaT3.removeParams();

				dtaT3.CrearParam("@IdTorneo", CalnevikDbType.String, 100, ParameterDirection.Input, idTorneo);
				// The state, calculation type and name are bound as strings of size 100.
				dtaT3.CrearParam("@IdEstado", CalnevikDbType.String, 100, ParameterDirection.Input, idEstado);
				dtaT3.CrearParam("@IdTipoCalculo", CalnevikDbType.String, 100, ParameterDirection.Input, idTipoCalculo);
				dtaT3.CrearParam("@Nombre", CalnevikDbType.String, 100, ParameterDirection.Input, nombre);
				// Nullable arguments are passed as given, so a null int? or DateTime? reaches
				// CrearParam as a null reference, and DataAccess decides how it is sent.
				dtaT3.CrearParam("@Ano", CalnevikDbType.Integer, 0, ParameterDirection.Input, ano);
				dtaT3.CrearParam("@FechaInicio", CalnevikDbType.DateTime, 0, ParameterDirection.Input, fechaInicio);
				dtaT3.CrearParam("@FechaFin", CalnevikDbType.DateTime, 0, ParameterDirection.Input, fechaFin);
				dtaT3.CrearParam("@IdTipoCompeticion", CalnevikDbType.Integer, 0, ParameterDirection.Input, idTipoCompeticion);
				dtaT3.CrearParam("@IdTipoPuntaje", CalnevikDbType.Integer, 0, ParameterDirection.Input, idTipoPuntaje);
				dtaT3.CrearParam("@IdTipoAjuste", CalnevikDbType.Integer, 0, ParameterDirection.Input, idTipoAjuste);
				dtaT3.CrearParam("@IdTipoCenso", CalnevikDbType.Integer, 0, ParameterDirection.Input, idTipoCenso);
				dtaT3.EjecutarSPfromXML(g_Procedimiento);
			}
			catch (SqlException exceptSQL)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Insertar Torneo: " + exceptSQL.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, exceptSQL);
				// All eleven arguments are recorded in signature order, nulls included, so the log
				// matches the call.
				CalnevikException.AgregarValorParametros(idTorneo, idEstado, idTipoCalculo, nombre, ano, fechaInicio, fechaFin, idTipoCompeticion, idTipoPuntaje, idTipoAjuste, idTipoCenso);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
			catch (Exception Ex)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Insertar Torneo: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ADO, Ex);
				CalnevikException.AgregarValorParametros(idTorneo, idEstado, idTipoCalculo, nombre, ano, fechaInicio, fechaFin, idTipoCompeticion, idTipoPuntaje, idTipoAjuste, idTipoCenso);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
		}

		/// <summary>
		/// Updates the tournament identified by idTorneo with the same eleven-field shape as the
		/// insert. All fields are sent on every call, not just the changed ones.
		/// </summary>
		public static void ModificarTorneo(int idTorneo, string idEstado, string idTipoCalculo, string nombre, decimal? ano, DateTime? fechaInicio, DateTime? fechaFin, int? idTipoCompeticion, int? idTipoPuntaje, int? idTipoAjuste, int? idTipoCenso)
		{
			string g_Procedimiento = "[dbo].[ModificarTorneos]";

			try
			{
				ContextZ ctx = new ContextZ(TXMode.NoTransactionalResolveJoin, true);
				DataAccess dtaT3 = ContextZ.CurrentConnection;

				dtaT3.removeParams();

				// The id selects the row to change and is bound as Integer.
				dtaT3.CrearParam("@IdTorneo", CalnevikDbType.Integer, 0, ParameterDirection.Input, idTorneo);
				dtaT3.CrearParam("@IdEstado", CalnevikDbType.String, 100, ParameterDirection.Input, idEstado);
				dtaT3.CrearParam("@IdTipoCalculo", CalnevikDbType.String, 100, ParameterDirection.Input, idTipoCalculo);
				dtaT3.CrearParam("@Nombre", CalnevikDbType.String, 100, ParameterDirection.Input, nombre);
				dtaT3.CrearParam("@Ano", CalnevikDbType.Integer, 0, ParameterDirection.Input, ano);
				dtaT3.CrearParam("@FechaInicio", CalnevikDbType.DateTime, 0, ParameterDirection.Input, fechaInicio);
				dtaT3.CrearParam("@FechaFin", CalnevikDbType.DateTime, 0, ParameterDirection.Input, fechaFin);
				dtaT3.CrearParam("@IdTipoCompeticion", CalnevikDbType.Integer, 0, ParameterDirection.Input, idTipoCompeticion);
				dtaT3.CrearParam("@IdTipoPuntaje", CalnevikDbType.Integer, 0, ParameterDirection.Input, idTipoPuntaje);
				dtaT3.CrearParam("@IdTipoAjuste", CalnevikDbType.Integer, 0, ParameterDirection.Input, idTipoAjuste);
				dtaT3.CrearParam("@IdTipoCenso", CalnevikDbType.Integer, 0, ParameterDirection.Input, idTipoCenso);
				dtaT3.EjecutarSPfromXML(g_Procedimiento);
			}
			catch (SqlException exceptSQL)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Modificar Torneo: " + exceptSQL.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, exceptSQL);
				// The recorded values follow the signature order, the same order the insert uses,
				// so logs from both methods line up field by field.
				CalnevikException.AgregarValorParametros(idTorneo, idEstado, idTipoCalculo, nombre, ano, fechaInicio, fechaFin, idTipoCompeticion, idTipoPuntaje, idTipoAjuste, idTipoCenso);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
			catch (Exception Ex)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Modificar Torneo: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ADO, Ex);
				CalnevikException.AgregarValorParametros(idTorneo, idEstado, idTipoCalculo, nombre, ano, fechaInicio, fechaFin, idTipoCompeticion, idTipoPuntaje, idTipoAjuste, idTipoCenso);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
		}

		/// <summary>
		/// Searches with three string filters (state, calculation type and name), each sized 100.
		/// The procedure decides how a null or empty filter is treated.
		/// </summary>
		public static DataTable BuscarTorneo(string idEstado, string idTipoCalculo, string nombre)
		{
			string g_Procedimiento = "[dbo].[BuscarTorneos]";

			try
			{
				ContextZ ctx = new ContextZ(TXMode.NoTransactionalResolveJoin, true);
				DataAccess dtaT1124 = ContextZ.CurrentConnection;

				dtaT1124.removeParams();

				dtaT1124.CrearParam("@IdEstado", CalnevikDbType.String, 100, ParameterDirection.Input, idEstado);
				dtaT1124.CrearParam("@IdTipoCalculo", CalnevikDbType.String, 100, ParameterDirection.Input, idTipoCalculo);
				dtaT1124.CrearParam("@Nombre", CalnevikDbType.String, 100, ParameterDirection.Input, nombre);
			 	DataSet dsetRetorno = dtaT1124.EjecutarSPfromXML(g_Procedimiento);
				// Only the first result table is returned, as in the other lookups.
				return dsetRetorno.Tables[0];
			}
			catch (SqlException exceptSQL)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Buscar Torneo: " + exceptSQL.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.SQL, exceptSQL);
				CalnevikException.AgregarValorParametros(idEstado, idTipoCalculo, nombre);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
			catch (Exception Ex)
			{
				ObrilinTechException CalnevikException = new ObrilinTechException("Error al Buscar Torneo: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ADO, Ex);
				CalnevikException.AgregarValorParametros(idEstado, idTipoCalculo, nombre);
				CalnevikException.AgregarSP(g_Procedimiento);
				throw (CalnevikException);
			}
		}
	}
}
