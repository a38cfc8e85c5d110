using System;
using Obrilin.Entidades;
using Obrilin.Exceptions;
using Calnevik.DAC.SqlServerCe;
using Calnevik.Exceptions;
using System.Data.SqlClient;
using System.Data;
using TipoError = Calnevik.Exceptions.CalnevikTechException.TipoError;

namespace Obrilin.DAC
{
    /// <summary>
    /// Static data-access class for race-loft records. Every method runs one stored procedure on
    /// the current connection and turns any failure into a ObrilinTechException that carries the
    /// procedure name and the argument values.
    /// </summary>
    public static class PalomarPorCarreraDAC
    {
        /// <summary> Método <c>ObtenerPalomarPorCarreraPorId</c> con parámetros  </summary>
        /// <param name="idPalomarPorCarrera">Parámetro de tipo: int </param>
        /// <returns> <c>ObtenerPalomarPorCarreraPorId</c> El valor devuelto por el método</returns> 
        public static DataTable ObtenerPalomarPorCarreraPorId(int idPalomarPorCarrera)
        {
            // The procedure name is declared outside the try so that both catch blocks can attach
            // it to the exception they throw.
            string nombreStoredProcedure = "[dbo].[ObtenerPalomarPorCarreraPorId]";
            try
            {
                // A context is opened with transactions enabled before the current connection is
                // read. The connection used on the next line is the one this context makes
                // current.
                ContextZ myTx = new ContextZ(TXMode.Enabled, true);
                DataAccess ctx = ContextZ.CurrentConnection;
                //Limpio los parámetros:
                ctx.removeParams();
                //Creo cada parámetro:
                ctx.CrearParam("@IdPalomarPorCarrera", CalnevikDbType.Int, 0, ParameterDirection.Input, idPalomarPorCarrera);
                //Pido los datos al Stored Procedure:
                DataSet ds = ctx.EjecutarSPfromXML(nombreStoredProcedure);
                // Only the first result set is returned. If the procedure returns no result set,
                // the indexer throws, and the general catch below reports it as a Base error
                // rather than a DB error.
                return ds.Tables[0];
            }
            catch (SqlException ex)
            {
                // The SqlException catch must stay before the general Exception catch. The
                // compiler rejects the reverse order, and this order is what gives database
                // failures the DB error type.
                ObrilinTechException Ex = new ObrilinTechException("Error al Obtener PalomarPorCarrera Por Id: " + ex.Message, TipoError.DB, ex);
                // Only the argument is recorded here, without its parameter name, so the values on
                // the exception are read by position.
                Ex.AgregarValorParametros(idPalomarPorCarrera);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
            catch (Exception ex)
            {
                // Any non-SQL failure inside the try lands here, including errors from the
                // data-access layer itself and index errors on the returned DataSet. These are
                // tagged as Base.
                ObrilinTechException Ex = new ObrilinTechException("Error al Obtener PalomarPorCarrera Por Id: " + ex.Message, TipoError.Base, ex);
                Ex.AgregarValorParametros(idPalomarPorCarrera);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
        }

        /// <summary> Método <c>ObtenerPalomarPorCarreraPorCampo</c> con parámetros  </summary>
        /// <param name="nombreCampo">Parámetro de tipo: string </param>
        /// <param name="valorCampo">Parámetro de tipo: string </param>
        /// <returns> <c>ObtenerPalomarPorCarreraPorCampo</c> El valor devuelto por el método</returns> 
        public static DataTable ObtenerPalomarPorCarreraPorCampo(string nombreCampo, string valorCampo)
        {
            // Both the field name and the field value are sent as nvarchar of size 100 here. The
            // two-field and three-field searches give the values size 1000.
            string nombreStoredProcedure = "[dbo].[ObtenerPalomarPorCarreraPorCampo]";
            try
            {
                ContextZ myTx = new ContextZ(TXMode.Enabled, true);
                DataAccess ctx = ContextZ.CurrentConnection;
                //Limpio los parámetros:
                ctx.removeParams();
                //Creo cada parámetro:
                ctx.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                // The field name and the field value are passed as separate parameters. How the
                // pair is applied is up to the stored procedure.
                ctx.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, valorCampo);
                //Pido los datos al Stored Procedure:
                DataSet ds = ctx.EjecutarSPfromXML(nombreStoredProcedure);
                return ds.Tables[0];
            }
            catch (SqlException ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Obtener PalomarPorCarrera Por Campo: " + ex.Message, TipoError.DB, ex);
                Ex.AgregarValorParametros(nombreCampo, valorCampo);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Obtener PalomarPorCarrera Por Campo: " + ex.Message, TipoError.Base, ex);
                Ex.AgregarValorParametros(nombreCampo, valorCampo);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
        }

        /// <summary> Método <c>ObtenerPalomarPorCarreraPorCampos</c> con parámetros  </summary>
        /// <param name="nombreCampo">Parámetro de tipo: string </param>
        /// <param name="valorCampo">Parámetro de tipo: string </param>
        /// <param name="nombreCampo2">Parámetro de tipo: string </param>
        /// <param name="valorCampo2">Parámetro de tipo: string </param>
        /// <returns> <c>ObtenerPalomarPorCarreraPorCampos</c> El valor devuelto por el método</returns> 
        public static DataTable ObtenerPalomarPorCarreraPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            // This overload and the six-argument overload share a method name but call different
            // procedures. The six-argument version calls the procedure ending in 3.
            string nombreStoredProcedure = "[dbo].[ObtenerPalomarPorCarreraPorCampos]";
            try
            {
                ContextZ myTx = new ContextZ(TXMode.Enabled, true);
                DataAccess ctx = ContextZ.CurrentConnection;
                //Limpio los parámetros:
                ctx.removeParams();
                //Creo cada parámetro:
                ctx.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                // Values are declared with size 1000, and field names with size 100.
                ctx.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
                ctx.CrearParam("@nombreCampo2", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo2);
                ctx.CrearParam("@valorCampo2", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo2);
                //Pido los datos al Stored Procedure:
                DataSet ds = ctx.EjecutarSPfromXML(nombreStoredProcedure);
                return ds.Tables[0];
            }
            catch (SqlException ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Obtener PalomarPorCarrera Por Campos: " + ex.Message, TipoError.DB, ex);
                // Values are recorded in pairs, in the same order as the method signature: name,
                // value, name2, value2.
                Ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Obtener PalomarPorCarrera Por Campos: " + ex.Message, TipoError.Base, ex);
                Ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
        }

        /// <summary> Método <c>ObtenerPalomarPorCarreraPorCampos</c> con parámetros  </summary>
        /// <param name="nombreCampo">Parámetro de tipo: string </param>
        /// <param name="valorCampo">Parámetro de tipo: string </param>
        /// <param name="nombreCampo2">Parámetro de tipo: string </param>
        /// <param name="valorCampo2">Parámetro de tipo: string </param>
        /// <param name="nombreCampo3">Parámetro de tipo: string </param>
        /// <param name="valorCampo3">Parámetro de tipo: string </param>
        /// <returns> <c>ObtenerPalomarPorCarreraPorCampos</c> El valor devuelto por el método</returns> 
        public static DataTable ObtenerPalomarPorCarreraPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            // The procedure name ends in 3, and so do the error messages in this overload ("Campos
            // 3"). That suffix is what separates it from the two-field overload in logs.
            string nombreStoredProcedure = "[dbo].[ObtenerPalomarPorCarreraPorCampos3]";
            try
            {
                ContextZ myTx = new ContextZ(TXMode.Enabled, true);
                DataAccess ctx = ContextZ.CurrentConnection;
                //Limpio los parámetros:
                ctx.removeParams();
                //Creo cada parámetro:
                ctx.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                ctx.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
                ctx.CrearParam("@nombreCampo2", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo2);
                ctx.CrearParam("@valorCampo2", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo2);
                ctx.CrearParam("@nombreCampo3", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo3);
                ctx.CrearParam("@valorCampo3", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo3);
                //Pido los datos al Stored Procedure:
                DataSet ds = ctx.EjecutarSPfromXML(nombreStoredProcedure);
                return ds.Tables[0];
            }
            catch (SqlException ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Obtener PalomarPorCarrera Por Campos 3: " + ex.Message, TipoError.DB, ex);
                // All six arguments are recorded in signature order, so the third pair comes last.
                Ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Obtener PalomarPorCarrera Por Campos 3: " + ex.Message, TipoError.Base, ex);
                Ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
        }

        /// <summary> Método <c>ObtenerPalomarPorCarrera</c> sin parámetros  </summary>
        /// <returns> <c>ObtenerPalomarPorCarrera</c> El valor devuelto por el método</returns> 
        public static DataTable ObtenerPalomarPorCarrera()
        {
            string nombreStoredProcedure = "[dbo].[ObtenerPalomarPorCarreraTodos]";
            try
            {
                ContextZ myTx = new ContextZ(TXMode.Enabled, true);
                // The parameter list is still cleared even though none are added, so no parameters
                // left over from an earlier call on the shared connection are sent.
                DataAccess ctx = ContextZ.CurrentConnection;
                //Limpio los parámetros:
                ctx.removeParams();
                //Pido los datos al Stored Procedure:
                DataSet ds = ctx.EjecutarSPfromXML(nombreStoredProcedure);
                return ds.Tables[0];
            }
            catch (SqlException ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Obtener PalomarPorCarrera Todos: " + ex.Message, TipoError.DB, ex);
                // Called with no arguments, so the exception holds an empty list of values.
                Ex.AgregarValorParametros();
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Obtener PalomarPorCarrera Todos: " + ex.Message, TipoError.Base, ex);
                Ex.AgregarValorParametros();
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
        }

        /// <summary> Método <c>EliminarPalomarPorCarreraPorId</c> con parámetros  </summary>
        /// <param name="idPalomarPorCarrera">Parámetro de tipo: int </param>
        public static void EliminarPalomarPorCarreraPorId(int idPalomarPorCarrera)
        {
            // Nothing is returned. A missing id is not reported here unless the procedure itself
            // raises an error.
            string nombreStoredProcedure = "[dbo].[EliminarPalomarPorCarreraPorId]";
            try
            {
                ContextZ myTx = new ContextZ(TXMode.Enabled, true);
                DataAccess ctx = ContextZ.CurrentConnection;
                //Limpio los parámetros:
                ctx.removeParams();
                //Creo cada parámetro:
                ctx.CrearParam("@IdPalomarPorCarrera", CalnevikDbType.Int, 0, ParameterDirection.Input, idPalomarPorCarrera);
                //Ejecuto el Stored Procedure:
                ctx.EjecutarSPfromXML(nombreStoredProcedure);
            }
            catch (SqlException ex)
            {
                // Delete failures are wrapped the same way as reads. A DB error here means the
                // procedure or the connection failed.
                ObrilinTechException Ex = new ObrilinTechException("Error al Eliminar PalomarPorCarrera Por Id: " + ex.Message, TipoError.DB, ex);
                Ex.AgregarValorParametros(idPalomarPorCarrera);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Eliminar PalomarPorCarrera Por Id: " + ex.Message, TipoError.Base, ex);
                Ex.AgregarValorParametros(idPalomarPorCarrera);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
        }

        /// <summary> Método <c>EliminarPalomarPorCarreraPorCampo</c> con parámetros  </summary>
        /// <param name="nombreCampo">Parámetro de tipo: string </param>
        /// <param name="valorCampo">Parámetro de tipo: string </param>
        public static void EliminarPalomarPorCarreraPorCampo(string nombreCampo, string valorCampo)
        {
            // As in the single-field search, both parameters are nvarchar of size 100.
            string nombreStoredProcedure = "[dbo].[EliminarPalomarPorCarreraPorCampo]";
            try
            {
                ContextZ myTx = new ContextZ(TXMode.Enabled, true);
                DataAccess ctx = ContextZ.CurrentConnection;
                //Limpio los parámetros:
                ctx.removeParams();
                //Creo cada parámetro:
                ctx.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                // The value goes to the procedure unchanged. Matching rows are decided by the
                // procedure.
                ctx.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, valorCampo);
                //Ejecuto el Stored Procedure:
                ctx.EjecutarSPfromXML(nombreStoredProcedure);
            }
            catch (SqlException ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Eliminar PalomarPorCarrera Por Campo: " + ex.Message, TipoError.DB, ex);
                Ex.AgregarValorParametros(nombreCampo, valorCampo);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Eliminar PalomarPorCarrera Por Campo: " + ex.Message, TipoError.Base, ex);
                Ex.AgregarValorParametros(nombreCampo, valorCampo);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
        }

        /// <summary> Método <c>EliminarPalomarPorCarreraPorCampos</c> con parámetros  </summary>
        /// <param name="nombreCampo">Parámetro de tipo: string </param>
        /// <param name="valorCampo">Parámetro de tipo: string </param>
        /// <param name="nombreCampo2">Parámetro de tipo: string </param>
        /// <param name="valorCampo2">Parámetro de tipo: string </param>
        public static void EliminarPalomarPorCarreraPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            // This is the two-field delete. The overload below with three pairs calls the
            // procedure ending in 3.
            string nombreStoredProcedure = "[dbo].[EliminarPalomarPorCarreraPorCampos]";
            try
            {
                ContextZ myTx = new ContextZ(TXMode.Enabled, true);
                DataAccess ctx = ContextZ.CurrentConnection;
                //Limpio los parámetros:
                ctx.removeParams();
                //Creo cada parámetro:
                ctx.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                // Size 1000 for the values, as in the two-field search.
                ctx.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
                ctx.CrearParam("@nombreCampo2", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo2);
                ctx.CrearParam("@valorCampo2", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo2);
                //Ejecuto el Stored Procedure:
                ctx.EjecutarSPfromXML(nombreStoredProcedure);
            }
            catch (SqlException ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Eliminar PalomarPorCarrera Por Campos: " + ex.Message, TipoError.DB, ex);
                Ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Eliminar PalomarPorCarrera Por Campos: " + ex.Message, TipoError.Base, ex);
                Ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
        }

        /// <summary> Método <c>EliminarPalomarPorCarreraPorCampos</c> con parámetros  </summary>
        /// <param name="nombreCampo">Parámetro de tipo: string </param>
        /// <param name="valorCampo">Parámetro de tipo: string </param>
        /// <param name="nombreCampo2">Parámetro de tipo: string </param>
        /// <param name="valorCampo2">Parámetro de tipo: string </param>
        /// <param name="nombreCampo3">Parámetro de tipo: string </param>
        /// <param name="valorCampo3">Parámetro de tipo: string </param>
        public static void EliminarPalomarPorCarreraPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            // This is the three-field delete. Its messages carry "Campos 3" to match the procedure
            // name.
            string nombreStoredProcedure = "[dbo].[EliminarPalomarPorCarreraPorCampos3]";
            try
            {
                ContextZ myTx = new ContextZ(TXMode.Enabled, true);
                DataAccess ctx = ContextZ.CurrentConnection;
                //Limpio los parámetros:
                ctx.removeParams();
                //Creo cada parámetro:
                ctx.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                ctx.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
                ctx.CrearParam("@nombreCampo2", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo2);
                ctx.CrearParam("@valorCampo2", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo2);
                ctx.CrearParam("@nombreCampo3", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo3);
                ctx.CrearParam("@valorCampo3", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo3);
                //Ejecuto el Stored Procedure:
                ctx.EjecutarSPfromXML(nombreStoredProcedure);
            }
            catch (SqlException ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Eliminar PalomarPorCarrera Por Campos 3: " + ex.Message, TipoError.DB, ex);
                Ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Eliminar PalomarPorCarrera Por Campos 3: " + ex.Message, TipoError.Base, ex);
                Ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
        }

        /// <summary> Método <c>EliminarPalomarPorCarrera_Todos</c> sin parámetros  </summary>
        public static void EliminarPalomarPorCarrera_Todos()
        {
            string nombreStoredProcedure = "[dbo].[EliminarPalomarPorCarreraTodos]";
            try
            {
                // Opened in the same way as the other methods, with transactions enabled.
                ContextZ myTx = new ContextZ(TXMode.Enabled, true);
                DataAccess ctx = ContextZ.CurrentConnection;
                //Limpio los parámetros:
                ctx.removeParams();
                //Ejecuto el Stored Procedure:
                ctx.EjecutarSPfromXML(nombreStoredProcedure);
            }
            catch (SqlException ex)
            {
                // Only the procedure name identifies this failure, because there are no arguments
                // to record.
                ObrilinTechException Ex = new ObrilinTechException("Error al Eliminar PalomarPorCarrera Todos: " + ex.Message, TipoError.DB, ex);
                Ex.AgregarValorParametros();
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Eliminar PalomarPorCarrera Todos: " + ex.Message, TipoError.Base, ex);
                Ex.AgregarValorParametros();
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
        }

        /// <summary> Método <c>InsertarPalomarPorCarrera</c> con parámetros  </summary>
        /// <param name="idCarrera">Parámetro de tipo: int </param>
        /// <param name="idPalomar">Parámetro de tipo: int </param>
        /// <param name="fechaCierre">Parámetro de tipo: DateTime </param>
        /// <param name="horaCierre">Parámetro de tipo: DateTime </param>
        /// <param name="fechaApertura">Parámetro de tipo: DateTime </param>
        /// <param name="horaApertura">Parámetro de tipo: DateTime </param>
        /// <param name="desvio">Parámetro de tipo: string </param>
        /// <param name="valor">Parámetro de tipo: int </param>
        public static void InsertarPalomarPorCarrera(int idCarrera, int idPalomar, DateTime fechaCierre, DateTime horaCierre, DateTime fechaApertura, DateTime horaApertura, string desvio, int valor)
        {
            // Insert takes no id and returns none. To read a new id, callers would need another
            // call, such as ObtenerPalomarPorCarreraMaxId.
            string nombreStoredProcedure = "[dbo].[InsertarPalomarPorCarrera]";
            try
            {
                // The insert runs inside the same kind of context as the reads.
                ContextZ myTx = new ContextZ(TXMode.Enabled, true);
                DataAccess ctx = ContextZ.CurrentConnection;
                //Limpio los parámetros:
                ctx.removeParams();
                //Creo cada parámetro:
                ctx.CrearParam("@IdCarrera", CalnevikDbType.Int, 0, ParameterDirection.Input, idCarrera);
                // Parameters are added in the order of the method signature. The procedure binds
                // them by name.
                ctx.CrearParam("@IdPalomar", CalnevikDbType.Int, 0, ParameterDirection.Input, idPalomar);
                // Date and time for closing are sent as two separate DateTime parameters. Each one
                // carries a full DateTime value.
                ctx.CrearParam("@FechaCierre", CalnevikDbType.DateTime, 0, ParameterDirection.Input, fechaCierre);
                ctx.CrearParam("@HoraCierre", CalnevikDbType.DateTime, 0, ParameterDirection.Input, horaCierre);
                // Opening follows the same pattern: a date parameter and a separate time
                // parameter.
                ctx.CrearParam("@FechaApertura", CalnevikDbType.DateTime, 0, ParameterDirection.Input, fechaApertura);
                ctx.CrearParam("@HoraApertura", CalnevikDbType.DateTime, 0, ParameterDirection.Input, horaApertura);
                // Desvio is a string of size 100, not a number.
                ctx.CrearParam("@Desvio", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, desvio);
                // Valor is an int passed through as it is.
                ctx.CrearParam("@Valor", CalnevikDbType.Int, 0, ParameterDirection.Input, valor);
                //Ejecuto el Stored Procedure:
                ctx.EjecutarSPfromXML(nombreStoredProcedure);
            }
            catch (SqlException ex)
            {
                // All eight arguments are recorded in signature order, which helps when finding
                // which value the database rejected.
                ObrilinTechException Ex = new ObrilinTechException("Error al Insertar PalomarPorCarrera: " + ex.Message, TipoError.DB, ex);
                Ex.AgregarValorParametros(idCarrera, idPalomar, fechaCierre, horaCierre, fechaApertura, horaApertura, desvio, valor);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Insertar PalomarPorCarrera: " + ex.Message, TipoError.Base, ex);
                Ex.AgregarValorParametros(idCarrera, idPalomar, fechaCierre, horaCierre, fechaApertura, horaApertura, desvio, valor);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
        }

        /// <summary> Método <c>ModificarPalomarPorCarrera</c> con parámetros  </summary>
        /// <param name="idPalomarPorCarrera">Parámetro de tipo: int </param>
        /// <param name="idCarrera">Parámetro de tipo: int </param>
        /// <param name="idPalomar">Parámetro de tipo: int </param>
        /// <param name="fechaCierre">Parámetro de tipo: DateTime </param>
        /// <param name="horaCierre">Parámetro de tipo: DateTime </param>
        /// <param name="fechaApertura">Parámetro de tipo: DateTime </param>
        /// <param name="horaApertura">Parámetro de tipo: DateTime </param>
        /// <param name="desvio">Parámetro de tipo: string </param>
        /// <param name="valor">Parámetro de tipo: int </param>
        public static void ModificarPalomarPorCarrera(int idPalomarPorCarrera, int idCarrera, int idPalomar, DateTime fechaCierre, DateTime horaCierre, DateTime fechaApertura, DateTime horaApertura, string desvio, int valor)
        {
            // The update sends the record id first, followed by the same eight fields as the
            // insert.
            string nombreStoredProcedure = "[dbo].[ModificarPalomarPorCarrera]";
            try
            {
                ContextZ myTx = new ContextZ(TXMode.Enabled, true);
                DataAccess ctx = ContextZ.CurrentConnection;
                //Limpio los parámetros:
                ctx.removeParams();
                //Creo cada parámetro:
                ctx.CrearParam("@IdPalomarPorCarrera", CalnevikDbType.Int, 0, ParameterDirection.Input, idPalomarPorCarrera);
                ctx.CrearParam("@IdCarrera", CalnevikDbType.Int, 0, ParameterDirection.Input, idCarrera);
                ctx.CrearParam("@IdPalomar", CalnevikDbType.Int, 0, ParameterDirection.Input, idPalomar);
                ctx.CrearParam("@FechaCierre", CalnevikDbType.DateTime, 0, ParameterDirection.Input, fechaCierre);
                ctx.CrearParam("@HoraCierre", CalnevikDbType.DateTime, 0, ParameterDirection.Input, horaCierre);
                ctx.CrearParam("@FechaApertura", CalnevikDbType.DateTime, 0, ParameterDirection.Input, fechaApertura);
                ctx.CrearParam("@HoraApertura", CalnevikDbType.DateTime, 0, ParameterDirection.Input, horaApertura);
                ctx.CrearParam("@Desvio", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, desvio);
                ctx.CrearParam("@Valor", CalnevikDbType.Int, 0, ParameterDirection.Input, valor);
                //Ejecuto el Stored Procedure:
                ctx.EjecutarSPfromXML(nombreStoredProcedure);
            }
            catch (SqlException ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Modificar PalomarPorCarrera: " + ex.Message, TipoError.DB, ex);
                // Nine values are recorded, with the id first, in signature order.
                Ex.AgregarValorParametros(idPalomarPorCarrera, idCarrera, idPalomar, fechaCierre, horaCierre, fechaApertura, horaApertura, desvio, valor);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Modificar PalomarPorCarrera: " + ex.Message, TipoError.Base, ex);
                Ex.AgregarValorParametros(idPalomarPorCarrera, idCarrera, idPalomar, fechaCierre, horaCierre, fechaApertura, horaApertura, desvio, valor);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
        }

        /// <summary> Método <c>BuscarPalomarPorCarrera</c> con parámetros  </summary>
        /// <param name="desvio">Parámetro de tipo: string </param>
        /// <returns> <c>BuscarPalomarPorCarrera</c> El valor devuelto por el método</returns> 
        public static DataTable BuscarPalomarPorCarrera(string desvio)
        {
            // The search is by Desvio only, sent as nvarchar of size 100.
            string nombreStoredProcedure = "[dbo].[BuscarPalomarPorCarrera]";
            try
            {
                ContextZ myTx = new ContextZ(TXMode.Enabled, true);
                DataAccess ctx = ContextZ.CurrentConnection;
                //Limpio los parámetros:
                ctx.removeParams();
                //Creo cada parámetro:
                ctx.CrearParam("@Desvio", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, desvio);
                //Pido los datos al Stored Procedure:
                DataSet ds = ctx.EjecutarSPfromXML(nombreStoredProcedure);
                // Only the first result set is returned. An empty table means no match, not an
                // error.
                return ds.Tables[0];
            }
            catch (SqlException ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Buscar PalomarPorCarrera: " + ex.Message, TipoError.DB, ex);
                Ex.AgregarValorParametros(desvio);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Buscar PalomarPorCarrera: " + ex.Message, TipoError.Base, ex);
                Ex.AgregarValorParametros(desvio);
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
        }

        /// <summary> Método <c>ObtenerPalomarPorCarreraMaxId</c> sin parámetros  </summary>
        /// <returns> <c>ObtenerPalomarPorCarreraMaxId</c> El valor devuelto por el método</returns> 
        public static int ObtenerPalomarPorCarreraMaxId()
        {
            // Returns a single scalar value read from the first cell of the first result set.
            string nombreStoredProcedure = "[dbo].[ObtenerPalomarPorCarreraMaxId]";
            // Declared outside the try, but only assigned and returned inside it.
            int maxId;
            try
            {
                ContextZ myTx = new ContextZ(TXMode.Enabled, true);
                DataAccess ctx = ContextZ.CurrentConnection;
                //Limpio los parámetros:
                ctx.removeParams();
                //Pido los datos al Stored Procedure:
                DataSet ds = ctx.EjecutarSPfromXML(nombreStoredProcedure);
                // Reads row 0, column 0. If there are no rows, the indexer throws. If the cell is
                // DBNull, Convert.ToInt32 throws InvalidCastException. If the value does not fit
                // in an int, it throws OverflowException. All three end up in the Base catch. A
                // decimal value is rounded to the nearest even number, so 41.5 becomes 42 and 42.5
                // also becomes 42.
                maxId = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                return maxId;
            }
            catch (SqlException ex)
            {
                // Database failures while reading the maximum id are tagged as DB. Conversion
                // failures on the returned cell are tagged as Base.
                ObrilinTechException Ex = new ObrilinTechException("Error al Obtener PalomarPorCarrera MaxId: " + ex.Message, TipoError.DB, ex);
                Ex.AgregarValorParametros();
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException Ex = new ObrilinTechException("Error al Obtener PalomarPorCarrera MaxId: " + ex.Message, TipoError.Base, ex);
                Ex.AgregarValorParametros();
                Ex.AgregarSP(nombreStoredProcedure);
                throw Ex;
            }
        }
    }
}
