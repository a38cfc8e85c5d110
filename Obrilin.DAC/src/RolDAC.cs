/*
 * Wraps each role stored procedure in its own static method. Every method builds a ContextZ with
 * TXMode.RequiresNew, takes the DataAccess from ContextZ.CurrentConnection, clears its parameters,
 * adds typed input parameters and runs the procedure through EjecutarSPfromXML. Readers return the
 * first DataTable of the resulting DataSet, while ObtenerRolMaxId and InsertarRol convert the
 * first cell of that table to int. The delete and update methods discard the result. Every failure
 * leaves as an ObrilinTechException that keeps the original exception, the call's arguments and
 * the procedure name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Calnevik.DAC.SqlServerCe;
using Obrilin.Exceptions;

namespace Obrilin.DAC
{
	/// <summary>
	/// Has no fields; the only state the methods share is the DataAccess exposed by
	/// ContextZ.CurrentConnection, whose parameter list each method resets before adding its own.
	/// </summary>
	public static class RolDAC
	{		
		/// <summary>
		/// Returns the first table the procedure produces, possibly with no rows; any failure is
		/// rethrown as ObrilinTechException carrying the id and the procedure name.
		/// </summary>
		public static DataTable ObtenerRolPorId(int idRol)
		{
			// Declared outside the try so that both catch blocks can attach the procedure name to
			// the exception they build.
			string nombreSP = "[dbo].[ObtenerRolesPorId]";
			try
			{
				// The context is constructed with TXMode.RequiresNew and true before
				// CurrentConnection is read, so the connection taken on the next line is read only
				// after this context exists.
				ContextZ ctx = new ContextZ(TXMode.RequiresNew, true);
				DataAccess da = ContextZ.CurrentConnection;
				// Cleared first because the DataAccess comes from a static property and may still
				// hold parameters from an earlier call; skipping this could send stale or
				// duplicate parameters to the procedure.
				da.removeParams();
				// idRol is passed unchanged with no range check, so zero or negative ids reach the
				// procedure and yield whatever table it returns.
				da.CrearParam("@IdRol",CalnevikDbType.Int ,0,ParameterDirection.Input,idRol);
                
				DataSet ds=da.EjecutarSPfromXML(nombreSP);
				// Only the first table is returned and any further result sets are dropped; a
				// DataSet with no tables makes the indexer throw, which the general catch below
				// wraps.
				return ds.Tables[0];
			}
			catch (SqlException e)
			{
				// SqlException must be caught ahead of Exception for C# to accept the more
				// specific clause; it is tagged SQLError, while every other failure becomes
				// GeneralError. The message is the fixed prefix followed by the inner exception's
				// text.
				ObrilinTechException exc = new ObrilinTechException("Error al Obtener Rol Por Id: " + e.Message, ObrilinTechException.TipoError.SQLError, e);
				// Records the id that was sent, so the exception shows which call failed.
				exc.AgregarValorParametros(idRol);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
			catch(Exception e)
			{
				// Reached by non-SQL failures such as an empty DataSet; the exception thrown from
				// the SqlException block above does not come here, because sibling catch clauses
				// do not catch each other's throws.
				ObrilinTechException exc = new ObrilinTechException("Error al Obtener Rol Por Id: " + e.Message, ObrilinTechException.TipoError.GeneralError, e);
				exc.AgregarValorParametros(idRol);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
		}
        
		/// <summary>
		/// Sends a column name and a value as plain strings and leaves the matching to the
		/// procedure; the name is sized to 100 characters and the value to 1000.
		/// </summary>
		public static DataTable ObtenerRolPorCampo(String nombreCampo, String valorCampo)
		{
			string nombreSP = "[dbo].[ObtenerRolesPorCampo]";
			try
			{
				ContextZ ctx = new ContextZ(TXMode.RequiresNew, true);
				DataAccess da = ContextZ.CurrentConnection;
				da.removeParams();
				da.CrearParam("@nombreCampo",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombreCampo);
				da.CrearParam("@valorCampo",CalnevikDbType.VarChar,1000,ParameterDirection.Input,valorCampo);
                
				DataSet ds=da.EjecutarSPfromXML(nombreSP);
				return ds.Tables[0];
			}
			catch (SqlException e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Obtener Rol Por Campo: " + e.Message, ObrilinTechException.TipoError.SQLError, e);
				// Arguments are recorded in signature order, name then value.
				exc.AgregarValorParametros(nombreCampo,valorCampo);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
			catch(Exception e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Obtener Rol Por Campo: " + e.Message, ObrilinTechException.TipoError.GeneralError, e);
				exc.AgregarValorParametros(nombreCampo,valorCampo);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
		}
        
		/// <summary>
		/// Two-pair overload bound to its own procedure; each overload hard-codes a procedure name
		/// that matches its number of pairs.
		/// </summary>
		public static DataTable ObtenerRolPorCampos(String nombreCampo,String valorCampo,String nombreCampo2,String valorCampo2)
		{
			string nombreSP = "[dbo].[ObtenerRolesPorCampos]";
			try
			{
				ContextZ ctx = new ContextZ(TXMode.RequiresNew, true);
				DataAccess da = ContextZ.CurrentConnection;
				da.removeParams();
				da.CrearParam("@nombreCampo",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombreCampo);
				da.CrearParam("@valorCampo",CalnevikDbType.VarChar,1000,ParameterDirection.Input,valorCampo);
				da.CrearParam("@nombreCampo2",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombreCampo2);
				da.CrearParam("@valorCampo2",CalnevikDbType.VarChar,1000,ParameterDirection.Input,valorCampo2);
                
				// As in the single-pair version, a procedure that produces no result set makes
				// Tables[0] throw, and this is reported as GeneralError.
				DataSet ds=da.EjecutarSPfromXML(nombreSP);
				return ds.Tables[0];
			}
			catch (SqlException e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Obtener Rol Por Campos: " + e.Message, ObrilinTechException.TipoError.SQLError, e);
				exc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
			catch(Exception e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Obtener Rol Por Campos: " + e.Message, ObrilinTechException.TipoError.GeneralError, e);
				exc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
		}
        
		/// <summary>
		/// Three-pair overload bound to ObtenerRolesPorCampos3; each pair is sent as a name
		/// followed by its value, for indexes 1 to 3.
		/// </summary>
		public static DataTable ObtenerRolPorCampos(String nombreCampo,String valorCampo,String nombreCampo2,String valorCampo2,String nombreCampo3,String valorCampo3)
		{
			string nombreSP = "[dbo].[ObtenerRolesPorCampos3]";
			try
			{
				ContextZ ctx = new ContextZ(TXMode.RequiresNew, true);
				DataAccess da = ContextZ.CurrentConnection;
				da.removeParams();
				da.CrearParam("@nombreCampo",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombreCampo);
				da.CrearParam("@valorCampo",CalnevikDbType.VarChar,1000,ParameterDirection.Input,valorCampo);
				da.CrearParam("@nombreCampo2",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombreCampo2);
				da.CrearParam("@valorCampo2",CalnevikDbType.VarChar,1000,ParameterDirection.Input,valorCampo2);
				da.CrearParam("@nombreCampo3",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombreCampo3);
				da.CrearParam("@valorCampo3",CalnevikDbType.VarChar,1000,ParameterDirection.Input,valorCampo3);
                
				DataSet ds=da.EjecutarSPfromXML(nombreSP);
				return ds.Tables[0];
			}
			catch (SqlException e)
			{
				// The "3" in the prefix lets logs tell this overload apart from the two-pair one,
				// which shares the rest of the message.
				ObrilinTechException exc = new ObrilinTechException("Error al Obtener Rol Por Campos 3: " + e.Message, ObrilinTechException.TipoError.SQLError, e);
				exc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
			catch(Exception e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Obtener Rol Por Campos 3: " + e.Message, ObrilinTechException.TipoError.GeneralError, e);
				exc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
		}
        
		/// <summary>
		/// Four-pair overload; a fifth pair would need another overload and another procedure,
		/// because each overload fixes its procedure name and parameter set.
		/// </summary>
		public static DataTable ObtenerRolPorCampos(String nombreCampo,String valorCampo,String nombreCampo2,String valorCampo2,String nombreCampo3,String valorCampo3,String nombreCampo4,String valorCampo4)
		{
			string nombreSP = "[dbo].[ObtenerRolesPorCampos4]";
			try
			{
				ContextZ ctx = new ContextZ(TXMode.RequiresNew, true);
				DataAccess da = ContextZ.CurrentConnection;
				da.removeParams();
				da.CrearParam("@nombreCampo",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombreCampo);
				da.CrearParam("@valorCampo",CalnevikDbType.VarChar,1000,ParameterDirection.Input,valorCampo);
				da.CrearParam("@nombreCampo2",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombreCampo2);
				da.CrearParam("@valorCampo2",CalnevikDbType.VarChar,1000,ParameterDirection.Input,valorCampo2);
				da.CrearParam("@nombreCampo3",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombreCampo3);
				da.CrearParam("@valorCampo3",CalnevikDbType.VarChar,1000,ParameterDirection.Input,valorCampo3);
				da.CrearParam("@nombreCampo4",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombreCampo4);
				da.CrearParam("@valorCampo4",CalnevikDbType.VarChar,1000,ParameterDirection.Input,valorCampo4);
                
				DataSet ds=da.EjecutarSPfromXML(nombreSP);
				return ds.Tables[0];
			}
			catch (SqlException e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Obtener Rol Por Campos 4: " + e.Message, ObrilinTechException.TipoError.SQLError, e);
				exc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3,nombreCampo4,valorCampo4);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
			catch(Exception e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Obtener Rol Por Campos 4: " + e.Message, ObrilinTechException.TipoError.GeneralError, e);
				exc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3,nombreCampo4,valorCampo4);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
		}
        
        
		/// <summary>
		/// Sends no parameters, but removeParams still runs so that leftovers from an earlier call
		/// are not passed to this procedure.
		/// </summary>
		public static DataTable ObtenerRolTodos()
		{
			string nombreSP = "[dbo].[ObtenerRolesTodos]";
			try
			{
				ContextZ ctx = new ContextZ(TXMode.RequiresNew, true);
				DataAccess da = ContextZ.CurrentConnection;
				da.removeParams();
                
				DataSet ds=da.EjecutarSPfromXML(nombreSP);
				// Returns the whole first table; the indexer either returns a table or throws, so
				// a caller never gets null from here.
				return ds.Tables[0];
			}
			catch (SqlException e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Obtener Rol Todos: " + e.Message, ObrilinTechException.TipoError.SQLError, e);
				// Called with no arguments, so the exception records an empty parameter list next
				// to the procedure name.
				exc.AgregarValorParametros();
				exc.AgregarSP(nombreSP);
				throw exc;
			}
			catch(Exception e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Obtener Rol Todos: " + e.Message, ObrilinTechException.TipoError.GeneralError, e);
				exc.AgregarValorParametros();
				exc.AgregarSP(nombreSP);
				throw exc;
			}
		}
        
		/// <summary>
		/// Returns the first cell of the first row of the first table as an int.
		/// </summary>
		public static int ObtenerRolMaxId()
		{
			string nombreSP = "[dbo].[ObtenerRolesMaxId]";
			try
			{
				ContextZ ctx = new ContextZ(TXMode.RequiresNew, true);
				DataAccess da = ContextZ.CurrentConnection;
				da.removeParams();
				// Convert.ToInt32 accepts any convertible cell: an int 42 gives 42, the string
				// "42" also gives 42, and a decimal 7.5 rounds to 8. A DBNull cell throws
				// InvalidCastException, and a table without rows throws on Rows[0]; both end in
				// the GeneralError branch rather than returning 0.
				int maxId = Convert.ToInt32(da.EjecutarSPfromXML(nombreSP).Tables[0].Rows[0][0]);
				return maxId;
			}
			catch (SqlException e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Obtener Rol MaxId: " + e.Message, ObrilinTechException.TipoError.SQLError, e); 
				exc.AgregarValorParametros();
				exc.AgregarSP(nombreSP);
				throw exc;
			}
			catch(Exception e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Obtener Rol MaxId: " + e.Message, ObrilinTechException.TipoError.GeneralError, e); 
				exc.AgregarValorParametros();
				exc.AgregarSP(nombreSP);
				throw exc;
			}
		}
        
		/// <summary>
		/// Returns nothing and ignores the DataSet the procedure produces, so callers cannot tell
		/// from here whether a row was removed; only an exception signals failure.
		/// </summary>
		public static void EliminarRol(int idRol)
		{
			string nombreSP = "[dbo].[EliminarRolesPorId]";
			try
			{
				ContextZ ctx = new ContextZ(TXMode.RequiresNew, true);
				DataAccess da = ContextZ.CurrentConnection;
				da.removeParams();
				da.CrearParam("@IdRol",CalnevikDbType.Int ,0,ParameterDirection.Input,idRol);
                
				da.EjecutarSPfromXML(nombreSP);
			}
			catch (SqlException e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Eliminar Rol Por Id: " + e.Message, ObrilinTechException.TipoError.SQLError, e);
				exc.AgregarValorParametros(idRol);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
			catch(Exception e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Eliminar Rol Por Id: " + e.Message, ObrilinTechException.TipoError.GeneralError, e);
				exc.AgregarValorParametros(idRol);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
		}
        
		/// <summary>
		/// Same parameter shape and sizes as ObtenerRolPorCampo, but runs the delete procedure and
		/// returns nothing.
		/// </summary>
		public static void EliminarRolPorCampo(String nombreCampo, String valorCampo)
		{
			string nombreSP = "[dbo].[EliminarRolesPorCampo]";
			try
			{
				ContextZ ctx = new ContextZ(TXMode.RequiresNew, true);
				DataAccess da = ContextZ.CurrentConnection;
				da.removeParams();
				da.CrearParam("@nombreCampo",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombreCampo);
				da.CrearParam("@valorCampo",CalnevikDbType.VarChar,1000,ParameterDirection.Input,valorCampo);
                
				da.EjecutarSPfromXML(nombreSP);
			}
			catch (SqlException e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Eliminar Rol Por Campo: " + e.Message, ObrilinTechException.TipoError.SQLError, e);
				exc.AgregarValorParametros(nombreCampo,valorCampo);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
			catch(Exception e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Eliminar Rol Por Campo: " + e.Message, ObrilinTechException.TipoError.GeneralError, e);
				exc.AgregarValorParametros(nombreCampo,valorCampo);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
		}
        
		public static void EliminarRolPorCampos(String nombreCampo,String valorCampo,String nombreCampo2,String valorCampo2)
		{
			string nombreSP = "[dbo].[EliminarRolesPorCampos]";
			try
			{
				ContextZ ctx = new ContextZ(TXMode.RequiresNew, true);
				DataAccess da = ContextZ.CurrentConnection;
				da.removeParams();
				// Parameters are added value first, then name, the reverse of the reading
				// overloads; each is still added under its own name, so any change should keep
				// every name paired with its own argument.
				da.CrearParam("@valorCampo",CalnevikDbType.VarChar,1000,ParameterDirection.Input,valorCampo);
				da.CrearParam("@nombreCampo",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombreCampo);
				da.CrearParam("@valorCampo2",CalnevikDbType.VarChar,1000,ParameterDirection.Input,valorCampo2);
				da.CrearParam("@nombreCampo2",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombreCampo2);
                
				da.EjecutarSPfromXML(nombreSP);
			}
			catch (SqlException e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Eliminar Rol Por Campos: " + e.Message, ObrilinTechException.TipoError.SQLError, e);
				// The exception records the arguments in signature order, name before value, which
				// differs from the order in which the parameters were added above.
				exc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
			catch(Exception e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Eliminar Rol Por Campos: " + e.Message, ObrilinTechException.TipoError.GeneralError, e);
				exc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
		}
        
		/// <summary>
		/// Three-pair delete overload bound to EliminarRolesPorCampos3, with the same
		/// value-then-name ordering as the two-pair version.
		/// </summary>
		public static void EliminarRolPorCampos(String nombreCampo,String valorCampo,String nombreCampo2,String valorCampo2,String nombreCampo3,String valorCampo3)
		{
			string nombreSP = "[dbo].[EliminarRolesPorCampos3]";
			try
			{
				ContextZ ctx = new ContextZ(TXMode.RequiresNew, true);
				DataAccess da = ContextZ.CurrentConnection;
				da.removeParams();
				da.CrearParam("@valorCampo",CalnevikDbType.VarChar,1000,ParameterDirection.Input,valorCampo);
				da.CrearParam("@nombreCampo",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombreCampo);
				da.CrearParam("@valorCampo2",CalnevikDbType.VarChar,1000,ParameterDirection.Input,valorCampo2);
				da.CrearParam("@nombreCampo2",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombreCampo2);
				da.CrearParam("@valorCampo3",CalnevikDbType.VarChar,1000,ParameterDirection.Input,valorCampo3);
				da.CrearParam("@nombreCampo3",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombreCampo3);
                
				da.EjecutarSPfromXML(nombreSP);
			}
			catch (SqlException e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Eliminar Rol Por Campos 3: " + e.Message, ObrilinTechException.TipoError.SQLError, e);
				exc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
			catch(Exception e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Eliminar Rol Por Campos 3: " + e.Message, ObrilinTechException.TipoError.GeneralError, e);
				exc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
		}
        
		/// <summary>
		/// Four-pair delete overload; like its reading counterpart, it fixes both its procedure
		/// name and its parameter set.
		/// </summary>
		public static void EliminarRolPorCampos(String nombreCampo,String valorCampo,String nombreCampo2,String valorCampo2,String nombreCampo3,String valorCampo3,String nombreCampo4,String valorCampo4)
		{
			string nombreSP = "[dbo].[EliminarRolesPorCampos4]";
			try
			{
				ContextZ ctx = new ContextZ(TXMode.RequiresNew, true);
				DataAccess da = ContextZ.CurrentConnection;
				da.removeParams();
				da.CrearParam("@valorCampo",CalnevikDbType.VarChar,1000,ParameterDirection.Input,valorCampo);
				da.CrearParam("@nombreCampo",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombreCampo);
				da.CrearParam("@valorCampo2",CalnevikDbType.VarChar,1000,ParameterDirection.Input,valorCampo2);
				da.CrearParam("@nombreCampo2",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombreCampo2);
				da.CrearParam("@valorCampo3",CalnevikDbType.VarChar,1000,ParameterDirection.Input,valorCampo3);
				da.CrearParam("@nombreCampo3",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombreCampo3);
				da.CrearParam("@valorCampo4",CalnevikDbType.VarChar,1000,ParameterDirection.Input,valorCampo4);
				da.CrearParam("@nombreCampo4",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombreCampo4);
                
				da.EjecutarSPfromXML(nombreSP);
			}
			catch (SqlException e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Eliminar Rol Por Campos 4: " + e.Message, ObrilinTechException.TipoError.SQLError, e);
				exc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3,nombreCampo4,valorCampo4);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
			catch(Exception e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Eliminar Rol Por Campos 4: " + e.Message, ObrilinTechException.TipoError.GeneralError, e);
				exc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3,nombreCampo4,valorCampo4);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
		}
        
		/// <summary>
		/// Takes no filter, so what gets removed is decided entirely by the procedure.
		/// </summary>
		public static void EliminarRolTodos()
		{
			string nombreSP = "[dbo].[EliminarRolesTodos]";
			try
			{
				ContextZ ctx = new ContextZ(TXMode.RequiresNew, true);
				DataAccess da = ContextZ.CurrentConnection;
				da.removeParams();
                
				da.EjecutarSPfromXML(nombreSP);
			}
			catch (SqlException e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Eliminar Rol Todos: " + e.Message, ObrilinTechException.TipoError.SQLError, e);
				exc.AgregarValorParametros();
				exc.AgregarSP(nombreSP);
				throw exc;
			}
			catch(Exception e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Eliminar Rol Todos: " + e.Message, ObrilinTechException.TipoError.GeneralError, e);
				exc.AgregarValorParametros();
				exc.AgregarSP(nombreSP);
				throw exc;
			}
		}
        
		/// <summary>
		/// Sends the caller's idRol with the name and description, and returns the int the
		/// procedure places in the first cell of its first table, not idRol itself.
		/// </summary>
		public static int InsertarRol(int idRol,String nombre,String descripcion)
		{
			string nombreSP = "[dbo].[InsertarRoles]";
			try
			{
				ContextZ ctx = new ContextZ(TXMode.RequiresNew, true);
				DataAccess da = ContextZ.CurrentConnection;
				da.removeParams();
				da.CrearParam("@IdRol",CalnevikDbType.Int ,0,ParameterDirection.Input,idRol);
				da.CrearParam("@Nombre",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombre);
				// Description is sized to 300 characters and name to 100, the same sizes
				// ModificarRol and BuscarRol use.
				da.CrearParam("@Descripcion",CalnevikDbType.VarChar,300,ParameterDirection.Input,descripcion);
                
				// If the procedure returns no row, Rows[0] throws and the insert surfaces as
				// GeneralError; a DBNull cell fails in Convert.ToInt32 in the same way.
				int insertedId= Convert.ToInt32(da.EjecutarSPfromXML(nombreSP).Tables[0].Rows[0][0]);
				return insertedId;
			}
			catch (SqlException e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Insertar Rol: " + e.Message, ObrilinTechException.TipoError.SQLError, e);
				// idRol, nombre and descripcion are recorded in signature order, so the exception
				// shows exactly what was sent.
				exc.AgregarValorParametros(idRol,nombre,descripcion);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
			catch(Exception e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Insertar Rol: " + e.Message, ObrilinTechException.TipoError.GeneralError, e);
				exc.AgregarValorParametros(idRol,nombre,descripcion);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
		}
        
		/// <summary>
		/// Takes the same three parameters as InsertarRol but discards the result, so no id or row
		/// count comes back to the caller.
		/// </summary>
		public static void ModificarRol(int idRol,String nombre,String descripcion)
		{
			string nombreSP = "[dbo].[ModificarRoles]";
			try
			{
				ContextZ ctx = new ContextZ(TXMode.RequiresNew, true);
				DataAccess da = ContextZ.CurrentConnection;
				da.removeParams();
				da.CrearParam("@IdRol",CalnevikDbType.Int ,0,ParameterDirection.Input,idRol);
				da.CrearParam("@Nombre",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombre);
				da.CrearParam("@Descripcion",CalnevikDbType.VarChar,300,ParameterDirection.Input,descripcion);
                
				da.EjecutarSPfromXML(nombreSP);
			}
			catch (SqlException e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Modificar Rol: " + e.Message, ObrilinTechException.TipoError.SQLError, e);
				exc.AgregarValorParametros(idRol,nombre,descripcion);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
			catch(Exception e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Modificar Rol: " + e.Message, ObrilinTechException.TipoError.GeneralError, e);
				exc.AgregarValorParametros(idRol,nombre,descripcion);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
		}
        
		/// <summary>
		/// Filters by name and description using the same sizes as InsertarRol; how empty or null
		/// criteria are treated is up to the procedure, and its first result table is returned as
		/// it stands.
		/// </summary>
		public static DataTable BuscarRol(String nombre,String descripcion)
		{
			string nombreSP = "[dbo].[BuscarRoles]";
			try
			{
				ContextZ ctx = new ContextZ(TXMode.RequiresNew, true);
				DataAccess da = ContextZ.CurrentConnection;
				da.removeParams();
				da.CrearParam("@Nombre",CalnevikDbType.VarChar,100,ParameterDirection.Input,nombre);
				da.CrearParam("@Descripcion",CalnevikDbType.VarChar,300,ParameterDirection.Input,descripcion);
                
				DataSet ds=da.EjecutarSPfromXML(nombreSP);
				return ds.Tables[0];
			}
			catch (SqlException e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Buscar Rol: " + e.Message, ObrilinTechException.TipoError.SQLError, e);
				exc.AgregarValorParametros(nombre,descripcion);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
			catch(Exception e)
			{
				ObrilinTechException exc = new ObrilinTechException("Error al Buscar Rol: " + e.Message, ObrilinTechException.TipoError.GeneralError, e);
				exc.AgregarValorParametros(nombre,descripcion);
				exc.AgregarSP(nombreSP);
				throw exc;
			}
		}

  	}
}
