using System;
using System.Data;
using System.Data.SqlClient;

using Calnevik.DAC.SqlServerCe;
using Calnevik.Exceptions;

using Obrilin.Entidades;
using Obrilin.Exceptions;

namespace Obrilin.DAC
{
    /// <summary>
    /// Capa acceso a datos para la funcionalidad Marcada
    /// </summary>
    public class MarcadaDAC
    {
        /// <summary>
        /// Obtener Marcadas por Carrera-Palomar
        /// </summary>
        /// <param name="idCarrera">Id de la carrera</param>
        /// <param name="idPalomar">Id del palomar</param>
        /// <exception cref="CalnevikTechException">Levantada cuando ocurre un error</exception>
        public  static DataTable ObtenerMarcadasPorCarreraPalomar(int  idCarrera, int  idPalomar)
        {
           // The name is declared outside the try so that both catch blocks can attach it to the
           // exception they build.
           string nameSP = "[dbo].[ObtenerMarcadasPorPalomarCarrera]";
           
           // The connection comes from the static ContextZ.CurrentConnection rather than being
           // created here, so its parameter collection is cleared before use. Parameters left over
           // from an earlier call would otherwise be sent to this procedure as well.
           try
           {
               //Creo Contexto Transaccional
               ContextZ cntxtZ = new ContextZ(TXMode.NoTransaction, true);
                
               // Obtengo conexión actual del contexto transaccional
               DataAccess currentCon = ContextZ.CurrentConnection;
               
               //Limpio la colección de parametros que pasaran al SP
               currentCon.removeParams();

               //Agrego los parametros
               
               currentCon.CrearParam("@idCarrera", CalnevikDbType.Int, 100, ParameterDirection.Input, idCarrera);
                
               // The value is an int and is sent as CalnevikDbType.Int. Both ids are passed through as
               // given, with no range check here.
               currentCon.CrearParam("@idPalomar", CalnevikDbType.Int, 1000, ParameterDirection.Input, idPalomar);
               
               //Recorro la base de datos

               DataSet ds = currentCon.EjecutarSPfromXML(nameSP);

               // Only the first result set returned by the stored procedure is used. If the
               // procedure returns no result set at all, Tables[0] throws outside SQL Server, so
               // the general catch reports it as MSG_FATAL rather than MSG_SEVERO.
               return ds.Tables[0];
 
           }
           catch (SqlException se)
           {
               // SqlException has to be caught before Exception. In the other order the compiler
               // rejects this clause as unreachable. Errors raised by SQL Server are logged as
               // MSG_SEVERO, and every other failure as MSG_FATAL.
               ObrilinTechException fEx = new ObrilinTechException("Error al obtener Marcadas Por Carrera-Palomar: " + se.Message, ObrilinTechException.TipoError.MSG_SEVERO, se);
               // The values are recorded in the same order as the method's parameters, so the
               // logged values line up with the signature.
               fEx.AgregarValorParametros(idCarrera, idPalomar);
               fEx.AgregarSP(nameSP);
               // The original exception travels as the inner exception, and its message is also
               // copied into the new message, so callers only ever see ObrilinTechException.
               throw fEx;
           }
           catch (Exception ex)
           {
               // This clause catches everything that is not a SqlException, including errors
               // thrown while building parameters or reading the returned tables.
               ObrilinTechException fEx = new ObrilinTechException("Error al obtener Marcadas por Carrera-Palomar: " + ex.Message, ObrilinTechException.TipoError.MSG_FATAL, ex);
               fEx.AgregarValorParametros(idCarrera, idPalomar);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }

        }

        /// <summary>
        /// Obtener Marcadas por Carrera
        /// </summary>
        /// <param name="idCarrera">Id de la carrera</param>
        /// <exception cref="CalnevikTechException">Levantada cuando ocurre un error</exception>
        public  static DataTable ObtenerMarcadasPorCarrera(int  idCarrera)
        {
           // The name is declared outside the try so that both catch blocks can record it.
           string nameSP = "[dbo].[ObtenerMarcadasPorCarrera]";
           
           // Same pattern as the other methods: the shared context connection is cleared of
           // previous parameters before this procedure's parameter is added.
           try
           {
               //Creo Contexto Transaccional
               ContextZ cntxtZ = new ContextZ(TXMode.NoTransaction, true);
                
               // Obtengo conexión actual del contexto transaccional
               DataAccess currentCon = ContextZ.CurrentConnection;
               
               //Limpio la colección de parametros que pasaran al SP
               currentCon.removeParams();

               //Agrego los parametros
               
               currentCon.CrearParam("@idCarrera", CalnevikDbType.Int, 100, ParameterDirection.Input, idCarrera);
               
               //Recorro la base de datos

               DataSet ds = currentCon.EjecutarSPfromXML(nameSP);

               // Only the first result set is read. A procedure that returns none makes Tables[0]
               // throw, and the general catch reports that as MSG_FATAL.
               return ds.Tables[0];
 
           }
           catch (SqlException se)
           {
               // Errors coming from SQL Server are MSG_SEVERO, and all other failures are
               // MSG_FATAL. SqlException must stay first to be reachable.
               ObrilinTechException fEx = new ObrilinTechException("Error al Obtener Marcadas Por Carrera: " + se.Message, ObrilinTechException.TipoError.MSG_SEVERO, se);
               fEx.AgregarValorParametros(idCarrera);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }
           catch (Exception ex)
           {
               ObrilinTechException fEx = new ObrilinTechException("Error al Obtener Marcadas por Carrera: " + ex.Message, ObrilinTechException.TipoError.MSG_FATAL, ex);
               fEx.AgregarValorParametros(idCarrera);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }

        }

        /// <summary>
        /// Obtener Marcada por Campo
        /// </summary>
        /// <param name="nombreCampo">Nombre del campo</param>
        /// <param name="valorCampo">Valor del campo</param>
        /// <exception cref="CalnevikTechException">Levantada cuando ocurre un error</exception>
        public  static DataTable ObtenerMarcadaPorCampo(string  nombreCampo, string  valorCampo)
        {
           // The name is declared outside the try so that both catch blocks can record it.
           string nameSP = "[dbo].[ObtenerMarcadaPorCampo]";
           
           try
           {
               //Creo Contexto Transaccional
               ContextZ cntxtZ = new ContextZ(TXMode.NoTransaction, true);
                
               // Obtengo conexión actual del contexto transaccional
               DataAccess currentCon = ContextZ.CurrentConnection;
               
               //Limpio la colección de parametros que pasaran al SP
               currentCon.removeParams();

               //Agrego los parametros
               
               currentCon.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                
               // The field name and its value are both sent as plain parameters. How the name is
               // applied is decided inside the stored procedure.
               currentCon.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
               
               //Recorro la base de datos

               DataSet ds = currentCon.EjecutarSPfromXML(nameSP);

               // Only the first result set is read. A missing result set is reported as MSG_FATAL
               // by the general catch, not as a SQL error.
               return ds.Tables[0];
 
           }
           catch (SqlException se)
           {
               // Both the field name and the value are recorded, so the log shows exactly which
               // lookup failed.
               ObrilinTechException fEx = new ObrilinTechException("Error al Obtener Marcada Por Campo: " + se.Message, ObrilinTechException.TipoError.MSG_SEVERO, se);
               fEx.AgregarValorParametros(nombreCampo, valorCampo);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }
           catch (Exception ex)
           {
               ObrilinTechException fEx = new ObrilinTechException("Error al Obtener Marcada Por Campo: " + ex.Message, ObrilinTechException.TipoError.MSG_FATAL, ex);
               fEx.AgregarValorParametros(nombreCampo, valorCampo);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }

        }

        /// <summary>
        /// Obtener Marcada por Campos
        /// </summary>
        /// <param name="nombreCampo">Nombre del campo 1</param>
        /// <param name="valorCampo">Valor del campo 1</param>
        /// <param name="nombreCampo2">Nombre del campo 2</param>
        /// <param name="valorCampo2">Valor del campo 2</param>
        /// <exception cref="CalnevikTechException">Levantada cuando ocurre un error</exception>
        public  static DataTable ObtenerMarcadaPorCampos(string  nombreCampo, string  valorCampo, string  nombreCampo2, string  valorCampo2)
        {
           // The two-pair overload calls the procedure with no numeric suffix. The three- and
           // four-pair overloads call the procedures ending in 3 and 4.
           string nameSP = "[dbo].[ObtenerMarcadaPorCampos]";
           
           try
           {
               //Creo Contexto Transaccional
               ContextZ cntxtZ = new ContextZ(TXMode.NoTransaction, true);
                
               // Obtengo conexión actual del contexto transaccional
               DataAccess currentCon = ContextZ.CurrentConnection;
               
               //Limpio la colección de parametros que pasaran al SP
               currentCon.removeParams();

               //Agrego los parametros
               
               currentCon.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                
               // Pairs are added in name-then-value order for each field number. This order is the
               // same in all the read overloads.
               currentCon.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                
               currentCon.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
                
               currentCon.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
               
               //Recorro la base de datos

               DataSet ds = currentCon.EjecutarSPfromXML(nameSP);

               // Only the first result set is read. A missing result set is reported as MSG_FATAL
               // by the general catch.
               return ds.Tables[0];
 
           }
           catch (SqlException se)
           {
               ObrilinTechException fEx = new ObrilinTechException("Error al Obtener Marcada Por Campos: " + se.Message, ObrilinTechException.TipoError.MSG_SEVERO, se);
               fEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }
           catch (Exception ex)
           {
               ObrilinTechException fEx = new ObrilinTechException("Error al Obtener Marcada Por Campos: " + ex.Message, ObrilinTechException.TipoError.MSG_FATAL, ex);
               fEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }

        }

        /// <summary>
        /// Obtener Marcada por Campos 3
        /// </summary>
        /// <param name="nombreCampo">Nombre del campo 1</param>
        /// <param name="valorCampo">Valor del campo 1</param>
        /// <param name="nombreCampo2">Nombre del campo 2</param>
        /// <param name="valorCampo2">Valor del campo 2</param>
        /// <param name="nombreCampo3">Nombre del campo 3</param>
        /// <param name="valorCampo3">Valor del campo 3</param>
        /// <exception cref="CalnevikTechException">Levantada cuando ocurre un error</exception>
        public  static DataTable ObtenerMarcadaPorCampos(string  nombreCampo, string  valorCampo, string  nombreCampo2, string  valorCampo2, string  nombreCampo3, string  valorCampo3)
        {
           // This overload calls the procedure whose name ends in 3. Changing the number of pairs
           // here means changing which procedure is called.
           string nameSP = "[dbo].[ObtenerMarcadaPorCampos3]";
           
           try
           {
               //Creo Contexto Transaccional
               ContextZ cntxtZ = new ContextZ(TXMode.NoTransaction, true);
                
               // Obtengo conexión actual del contexto transaccional
               DataAccess currentCon = ContextZ.CurrentConnection;
               
               //Limpio la colección de parametros que pasaran al SP
               currentCon.removeParams();

               //Agrego los parametros
               
               currentCon.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                
               currentCon.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                
               currentCon.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
                
               currentCon.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
                
               currentCon.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo3);
                
               currentCon.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo3);
               
               //Recorro la base de datos

               DataSet ds = currentCon.EjecutarSPfromXML(nameSP);

               // Only the first result set is read. A missing result set is reported as MSG_FATAL
               // by the general catch.
               return ds.Tables[0];
 
           }
           catch (SqlException se)
           {
               ObrilinTechException fEx = new ObrilinTechException("Error al Obtener Marcada Por Campos 3: " + se.Message, ObrilinTechException.TipoError.MSG_SEVERO, se);
               fEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }
           catch (Exception ex)
           {
               ObrilinTechException fEx = new ObrilinTechException("Error al Obtener Marcada Por Campos 3: " + ex.Message, ObrilinTechException.TipoError.MSG_FATAL, ex);
               fEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }

        }

        /// <summary>
        /// Obtener Marcada por Campos 4
        /// </summary>
        /// <param name="nombreCampo">Nombre del campo 1</param>
        /// <param name="valorCampo">Valor del campo 1</param>
        /// <param name="nombreCampo2">Nombre del campo 2</param>
        /// <param name="valorCampo2">Valor del campo 2</param>
        /// <param name="nombreCampo3">Nombre del campo 3</param>
        /// <param name="valorCampo3">Valor del campo 3</param>
        /// <param name="nombreCampo4">Nombre del campo 4</param>
        /// <param name="valorCampo4">Valor del campo 4</param>
        /// <exception cref="CalnevikTechException">Levantada cuando ocurre un error</exception>
        public  static DataTable ObtenerMarcadaPorCampos(string  nombreCampo, string  valorCampo, string  nombreCampo2, string  valorCampo2, string  nombreCampo3, string  valorCampo3, string  nombreCampo4, string  valorCampo4)
        {
           // This overload calls the procedure whose name ends in 4. It shares its method name
           // with the two- and three-pair overloads and is chosen by argument count.
           string nameSP = "[dbo].[ObtenerMarcadaPorCampos4]";
           
           try
           {
               //Creo Contexto Transaccional
               ContextZ cntxtZ = new ContextZ(TXMode.NoTransaction, true);
                
               // Obtengo conexión actual del contexto transaccional
               DataAccess currentCon = ContextZ.CurrentConnection;
               
               //Limpio la colección de parametros que pasaran al SP
               currentCon.removeParams();

               //Agrego los parametros
               
               currentCon.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                
               currentCon.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                
               currentCon.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
                
               currentCon.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
                
               currentCon.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo3);
                
               currentCon.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo3);
                
               currentCon.CrearParam("@nombreCampo4", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo4);
                
               currentCon.CrearParam("@valorCampo4", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo4);
               
               //Recorro la base de datos

               DataSet ds = currentCon.EjecutarSPfromXML(nameSP);

               // Only the first result set is read. A missing result set is reported as MSG_FATAL
               // by the general catch.
               return ds.Tables[0];
 
           }
           catch (SqlException se)
           {
               ObrilinTechException fEx = new ObrilinTechException("Error al Obtener Marcada Por Campos 4: " + se.Message, ObrilinTechException.TipoError.MSG_SEVERO, se);
               fEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }
           catch (Exception ex)
           {
               ObrilinTechException fEx = new ObrilinTechException("Error al Obtener Marcada Por Campos 4: " + ex.Message, ObrilinTechException.TipoError.MSG_FATAL, ex);
               fEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }

        }

        /// <summary>
        /// Obtener Marcada MaxId
        /// </summary>
        /// <exception cref="CalnevikTechException">Levantada cuando ocurre un error</exception>
        public  static int  ObtenerMarcadaMaxId()
        {
           // No parameters are added. The procedure is expected to return a single value in the
           // first column of the first row.
           string nameSP = "[dbo].[ObtenerMarcadaMaxId]";
           
           // Convert.ToInt32 throws on DBNull, so a stored procedure that returns NULL (for
           // example on an empty table) produces a fatal error rather than 0. A result with no
           // rows fails on Rows[0] and ends up in the general catch as MSG_FATAL, not as a SQL
           // error.
           try
           {
               //Creo Contexto Transaccional
               ContextZ cntxtZ = new ContextZ(TXMode.NoTransaction, true);
                
               // Obtengo conexión actual del contexto transaccional
               DataAccess currentCon = ContextZ.CurrentConnection;
               
               //Limpio la colección de parametros que pasaran al SP
               currentCon.removeParams();
               
               //Recorro la base de datos

               int valor = Convert.ToInt32(currentCon.EjecutarSPfromXML(nameSP).Tables[0].Rows[0][0]);

               return valor;

           }
           catch (SqlException se)
           {
               // This method has no inputs, so an empty parameter list is recorded.
               ObrilinTechException fEx = new ObrilinTechException("Error al Obtener Marcada MaxId: " + se.Message, ObrilinTechException.TipoError.MSG_SEVERO, se);
               fEx.AgregarValorParametros();
               fEx.AgregarSP(nameSP);
               throw fEx;
           }
           catch (Exception ex)
           {
               ObrilinTechException fEx = new ObrilinTechException("Error al Obtener Marcada MaxId: " + ex.Message, ObrilinTechException.TipoError.MSG_FATAL, ex);
               fEx.AgregarValorParametros();
               fEx.AgregarSP(nameSP);
               throw fEx;
           }

        }

        /// <summary>
        /// Insertar Marcada
        /// </summary>
        /// <param name="objMarcada">Entidad de la tabla Marcada</param>
        /// <exception cref="CalnevikTechException">Levantada cuando ocurre un error</exception>
        public  static void InsertarMarcada(Marcada objMarcada)
        {
           // The id is sent in by the caller rather than returned by the procedure, so it must
           // already be set on objMarcada before the call.
           string nameSP = "[dbo].[InsertarMarcada]";
           
            // If objMarcada is null, reading its first property throws NullReferenceException. The
            // general catch reports that as MSG_FATAL and records the null object.
            try
            {
                  //Creo Contexto Transaccional
                  ContextZ cntxtZ = new ContextZ(TXMode.NoTransaction, true);

                  // Obtengo conexión actual del contexto transaccional
                  DataAccess currentCon = ContextZ.CurrentConnection;

                  //Limpio la colección de parametros que pasaran al SP
                  currentCon.removeParams();

                  //Agrego los parametros
                  currentCon.CrearParam("@IdMarcada", CalnevikDbType.Decimal, 0, ParameterDirection.Input, objMarcada.IdMarcada);
                
                  // Ids are sent as CalnevikDbType.Decimal with size 0 even though the entity carries
                  // them as numeric fields. The same types are used by ModificarMarcada and must
                  // match the procedure's declared parameters.
                  currentCon.CrearParam("@IdCarrera", CalnevikDbType.Decimal, 0, ParameterDirection.Input, objMarcada.IdCarrera);
                
                  currentCon.CrearParam("@NroAnilloGoma", CalnevikDbType.Decimal, 0, ParameterDirection.Input, 0);
                
                  currentCon.CrearParam("@NroPaloma", CalnevikDbType.Decimal, 0, ParameterDirection.Input, objMarcada.AnilloPaloma);
                
                  currentCon.CrearParam("@IdPalomar", CalnevikDbType.Decimal, 0, ParameterDirection.Input, objMarcada.IdPalomar);
                
                  // SmallDateTime keeps only minutes and rounds the seconds. For example, 14:32:29
                  // is stored as 14:32, and 14:32:30 becomes 14:33. Its range is 1900-01-01 to
                  // 2079-06-06, and a value outside that range fails in SQL Server and is reported
                  // as MSG_SEVERO.
                  currentCon.CrearParam("@FechaMarcada", CalnevikDbType.SmallDateTime, 0, ParameterDirection.Input, objMarcada.FechaMarcada);
                
                  // The time is sent as its own SmallDateTime, so it is rounded to the minute
                  // independently of the date.
                  currentCon.CrearParam("@HoraMarcada", CalnevikDbType.SmallDateTime, 0, ParameterDirection.Input, objMarcada.HoraMarcada);
                
                  // Both flags are sent as Bit, so the procedure receives 1 or 0.
                  currentCon.CrearParam("@CorreLimitado", CalnevikDbType.Bit, 0, ParameterDirection.Input, objMarcada.CorreLimitado);
                  currentCon.CrearParam("@CorreEspecial", CalnevikDbType.Bit, 0, ParameterDirection.Input, objMarcada.CorreEspecial);
                
               //Recorro la base de datos
               currentCon.EjecutarSPfromXML(nameSP);

           }
           catch (SqlException se)
           {
               // The whole entity is recorded rather than its individual fields, so the log
               // carries every value that was sent.
               ObrilinTechException fEx = new ObrilinTechException("Error al insertar Marcada: " + se.Message, ObrilinTechException.TipoError.MSG_SEVERO, se);
               fEx.AgregarValorParametros(objMarcada);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }
           catch (Exception ex)
           {
               ObrilinTechException fEx = new ObrilinTechException("Error al insertar Marcada: " + ex.Message, ObrilinTechException.TipoError.MSG_FATAL, ex);
               fEx.AgregarValorParametros(objMarcada);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }

        }

        /// <summary>
        /// Modificar Marcada
        /// </summary>
        /// <param name="objMarcada">Entidad de la tabla Marcada</param>
        /// <exception cref="CalnevikTechException">Levantada cuando ocurre un error</exception>
        public  static void ModificarMarcada(Marcada objMarcada)
        {
           // This method sends exactly the same parameter set as InsertarMarcada. The two must be
           // kept in step with each other and with their procedures.
           string nameSP = "[dbo].[ModificarMarcada]";
           
            // A null objMarcada fails on the first property read and is reported as MSG_FATAL.
            try
            {
                  //Creo Contexto Transaccional
                  ContextZ cntxtZ = new ContextZ(TXMode.NoTransaction, true);

                  // Obtengo conexión actual del contexto transaccional
                  DataAccess currentCon = ContextZ.CurrentConnection;

                  //Limpio la colección de parametros que pasaran al SP
                  currentCon.removeParams();

                  //Agrego los parametros
                  currentCon.CrearParam("@IdMarcada", CalnevikDbType.Decimal, 0, ParameterDirection.Input, objMarcada.IdMarcada);
                
                  currentCon.CrearParam("@IdCarrera", CalnevikDbType.Decimal, 0, ParameterDirection.Input, objMarcada.IdCarrera);
                
                  currentCon.CrearParam("@NroAnilloGoma", CalnevikDbType.Decimal, 0, ParameterDirection.Input, 0);
                
                  currentCon.CrearParam("@NroPaloma", CalnevikDbType.Decimal, 0, ParameterDirection.Input, objMarcada.AnilloPaloma);
                
                  currentCon.CrearParam("@IdPalomar", CalnevikDbType.Decimal, 0, ParameterDirection.Input, objMarcada.IdPalomar);
                
                  // SmallDateTime rounds to the minute. For example, 09:15:45 is stored as 09:16.
                  currentCon.CrearParam("@FechaMarcada", CalnevikDbType.SmallDateTime, 0, ParameterDirection.Input, objMarcada.FechaMarcada);
                
                  currentCon.CrearParam("@HoraMarcada", CalnevikDbType.SmallDateTime, 0, ParameterDirection.Input, objMarcada.HoraMarcada);
                
                  currentCon.CrearParam("@CorreLimitado", CalnevikDbType.Bit, 0, ParameterDirection.Input, objMarcada.CorreLimitado);
                  currentCon.CrearParam("@CorreEspecial", CalnevikDbType.Bit, 0, ParameterDirection.Input, objMarcada.CorreEspecial);
                
               //Recorro la base de datos
               currentCon.EjecutarSPfromXML(nameSP);

           }
           catch (SqlException se)
           {
               // The procedure's result is discarded, so the only signal this method gives the
               // caller is whether an exception is thrown.
               ObrilinTechException fEx = new ObrilinTechException("Error al modificar Marcada: " + se.Message, ObrilinTechException.TipoError.MSG_SEVERO, se);
               fEx.AgregarValorParametros(objMarcada);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }
           catch (Exception ex)
           {
               ObrilinTechException fEx = new ObrilinTechException("Error al modificar Marcada: " + ex.Message, ObrilinTechException.TipoError.MSG_FATAL, ex);
               fEx.AgregarValorParametros(objMarcada);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }

        }

        /// <summary>
        /// Eliminar Marcada por Id
        /// </summary>
        /// <param name="idMarcada">Id de la Marcada</param>
        /// <exception cref="CalnevikTechException">Levantada cuando ocurre un error</exception>
        public  static void EliminarMarcada(int  idMarcada)
        {
           // The int id is sent as Decimal, matching the type InsertarMarcada uses for the same
           // parameter.
           string nameSP = "[dbo].[EliminarMarcadaPorId]";
           
            // No result is read back, so a call with an id that matches no row returns normally.
            try
            {
                  //Creo Contexto Transaccional
                  ContextZ cntxtZ = new ContextZ(TXMode.NoTransaction, true);

                  // Obtengo conexión actual del contexto transaccional
                  DataAccess currentCon = ContextZ.CurrentConnection;

                  //Limpio la colección de parametros que pasaran al SP
                  currentCon.removeParams();

                  //Agrego los parametros
                  currentCon.CrearParam("@IdMarcada", CalnevikDbType.Decimal, 0, ParameterDirection.Input, idMarcada);
                
               //Recorro la base de datos
               currentCon.EjecutarSPfromXML(nameSP);

           }
           catch (SqlException se)
           {
               // Only the id is recorded, since it is the only input.
               ObrilinTechException fEx = new ObrilinTechException("Error al Eliminar Marcada Por Id: " + se.Message, ObrilinTechException.TipoError.MSG_SEVERO, se);
               fEx.AgregarValorParametros(idMarcada);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }
           catch (Exception ex)
           {
               ObrilinTechException fEx = new ObrilinTechException("Error al Eliminar Marcada Por Id: " + ex.Message, ObrilinTechException.TipoError.MSG_FATAL, ex);
               fEx.AgregarValorParametros(idMarcada);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }
        }

        /// <summary>
        /// Eliminar Marcada por Campo
        /// </summary>
        /// <param name="nombreCampo">Nombre del campo</param>
        /// <param name="valorCampo">Valor del campo</param>
        /// <exception cref="CalnevikTechException">Levantada cuando ocurre un error</exception>
        public  static void EliminarMarcadaPorCampo(string  nombreCampo, string  valorCampo)
        {
           // The field name and value are sent as separate parameters, and the procedure decides
           // which rows they select.
           string nameSP = "[dbo].[EliminarMarcadaPorCampo]";
           
            // No result is read back, so a filter that matches nothing returns normally.
            try
            {
                  //Creo Contexto Transaccional
                  ContextZ cntxtZ = new ContextZ(TXMode.NoTransaction, true);

                  // Obtengo conexión actual del contexto transaccional
                  DataAccess currentCon = ContextZ.CurrentConnection;

                  //Limpio la colección de parametros que pasaran al SP
                  currentCon.removeParams();

                  //Agrego los parametros
                  currentCon.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                
                  currentCon.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                
               //Recorro la base de datos
               currentCon.EjecutarSPfromXML(nameSP);

           }
           catch (SqlException se)
           {
               ObrilinTechException fEx = new ObrilinTechException("Error al Eliminar Marcada Por Campo: " + se.Message, ObrilinTechException.TipoError.MSG_SEVERO, se);
               fEx.AgregarValorParametros(nombreCampo, valorCampo);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }
           catch (Exception ex)
           {
               ObrilinTechException fEx = new ObrilinTechException("Error al Eliminar Marcada Por Campo: " + ex.Message, ObrilinTechException.TipoError.MSG_FATAL, ex);
               fEx.AgregarValorParametros(nombreCampo, valorCampo);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }
        }

        /// <summary>
        /// Eliminar Marcada por Campos
        /// </summary>
        /// <param name="nombreCampo">Nombre del campo 1</param>
        /// <param name="valorCampo">Valor del campo 1</param>
        /// <param name="nombreCampo2">Nombre del campo 2</param>
        /// <param name="valorCampo2">Valor del campo 2</param>
        /// <exception cref="CalnevikTechException">Levantada cuando ocurre un error</exception>
        public  static void EliminarMarcadaPorCampos(string  nombreCampo, string  valorCampo, string  nombreCampo2, string  valorCampo2)
        {
           // The two-pair delete calls the procedure with no numeric suffix. The three- and
           // four-pair overloads call the procedures ending in 3 and 4.
           string nameSP = "[dbo].[EliminarMarcadaPorCampos]";
           
            // Here each pair is added value first, then name. Parameters are bound by name, so
            // this order differs from the read methods without changing which value each name
            // receives.
            try
            {
                  //Creo Contexto Transaccional
                  ContextZ cntxtZ = new ContextZ(TXMode.NoTransaction, true);

                  // Obtengo conexión actual del contexto transaccional
                  DataAccess currentCon = ContextZ.CurrentConnection;

                  //Limpio la colección de parametros que pasaran al SP
                  currentCon.removeParams();

                  //Agrego los parametros
                  currentCon.CrearParam("@valorCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo);
                
                  currentCon.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo);
                
                  currentCon.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo2);
                
                  currentCon.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo2);
                
               //Recorro la base de datos
               currentCon.EjecutarSPfromXML(nameSP);

           }
           catch (SqlException se)
           {
               // The logged values follow the method signature's name-then-value order, not the
               // order in which the parameters were added.
               ObrilinTechException fEx = new ObrilinTechException("Error al Eliminar Marcada Por Campos: " + se.Message, ObrilinTechException.TipoError.MSG_SEVERO, se);
               fEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }
           catch (Exception ex)
           {
               ObrilinTechException fEx = new ObrilinTechException("Error al Eliminar Marcada Por Campos: " + ex.Message, ObrilinTechException.TipoError.MSG_FATAL, ex);
               fEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }
        }

        /// <summary>
        /// Eliminar Marcada Por Campos 3
        /// </summary>
        /// <param name="nombreCampo">Nombre Campo 1</param>
        /// <param name="valorCampo">Valor Campo 1</param>
        /// <param name="nombreCampo2">Nombre Campo 2</param>
        /// <param name="valorCampo2">Valor Campo 2</param>
        /// <param name="nombreCampo3">Nombre Campo 3</param>
        /// <param name="valorCampo3">Valor Campo 3</param>
        /// <exception cref="CalnevikTechException">Levantada cuando ocurre un error</exception>
        public  static void EliminarMarcadaPorCampos(string  nombreCampo, string  valorCampo, string  nombreCampo2, string  valorCampo2, string  nombreCampo3, string  valorCampo3)
        {
           // This overload calls the procedure whose name ends in 3 and is chosen by argument
           // count.
           string nameSP = "[dbo].[EliminarMarcadaPorCampos3]";
           
            try
            {
                  //Creo Contexto Transaccional
                  ContextZ cntxtZ = new ContextZ(TXMode.NoTransaction, true);

                  // Obtengo conexión actual del contexto transaccional
                  DataAccess currentCon = ContextZ.CurrentConnection;

                  //Limpio la colección de parametros que pasaran al SP
                  currentCon.removeParams();

                  //Agrego los parametros
                  currentCon.CrearParam("@valorCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo);
                
                  currentCon.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo);
                
                  currentCon.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo2);
                
                  currentCon.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo2);
                
                  currentCon.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo3);
                
                  currentCon.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo3);
                
               //Recorro la base de datos
               currentCon.EjecutarSPfromXML(nameSP);

           }
           catch (SqlException se)
           {
               // The logged order follows the signature, not the order in which the parameters
               // were added.
               ObrilinTechException fEx = new ObrilinTechException("Error al Eliminar Marcada Por Campos 3: " + se.Message, ObrilinTechException.TipoError.MSG_SEVERO, se);
               fEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }
           catch (Exception ex)
           {
               ObrilinTechException fEx = new ObrilinTechException("Error al Eliminar Marcada Por Campos 3: " + ex.Message, ObrilinTechException.TipoError.MSG_FATAL, ex);
               fEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }
        }

        /// <summary>
        /// Eliminar Marcada Por Campos 4
        /// </summary>
        /// <param name="nombreCampo">Nombre Campo 1</param>
        /// <param name="valorCampo">Valor Campo 1</param>
        /// <param name="nombreCampo2">Nombre Campo 2</param>
        /// <param name="valorCampo2">Valor Campo 2</param>
        /// <param name="nombreCampo3">Nombre Campo 3</param>
        /// <param name="valorCampo3">Valor Campo 3</param>
        /// <param name="nombreCampo4">Nombre Campo 4</param>
        /// <param name="valorCampo4">Valor Campo 4</param>
        /// <exception cref="CalnevikTechException">Levantada cuando ocurre un error</exception>
        public  static void EliminarMarcadaPorCampos(string  nombreCampo, string  valorCampo, string  nombreCampo2, string  valorCampo2, string  nombreCampo3, string  valorCampo3, string  nombreCampo4, string  valorCampo4)
        {
           // This overload calls the procedure whose name ends in 4 and is chosen by argument
           // count.
           string nameSP = "[dbo].[EliminarMarcadaPorCampos4]";
           
            try
            {
                  //Creo Contexto Transaccional
                  ContextZ cntxtZ = new ContextZ(TXMode.NoTransaction, true);

                  // Obtengo conexión actual del contexto transaccional
                  DataAccess currentCon = ContextZ.CurrentConnection;

                  //Limpio la colección de parametros que pasaran al SP
                  currentCon.removeParams();

                  //Agrego los parametros
                  currentCon.CrearParam("@valorCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo);
                
                  currentCon.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo);
                
                  currentCon.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo2);
                
                  currentCon.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo2);
                
                  currentCon.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo3);
                
                  currentCon.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo3);
                
                  currentCon.CrearParam("@valorCampo4", CalnevikDbType.VarChar, 100, ParameterDirection.Input, valorCampo4);
                
                  currentCon.CrearParam("@nombreCampo4", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, nombreCampo4);
                
               //Recorro la base de datos
               currentCon.EjecutarSPfromXML(nameSP);

           }
           catch (SqlException se)
           {
               // The logged order follows the signature, not the order in which the parameters
               // were added.
               ObrilinTechException fEx = new ObrilinTechException("Error al Eliminar Marcada Por Campos 4: " + se.Message, ObrilinTechException.TipoError.MSG_SEVERO, se);
               fEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }
           catch (Exception ex)
           {
               ObrilinTechException fEx = new ObrilinTechException("Error al Eliminar Marcada Por Campos 4: " + ex.Message, ObrilinTechException.TipoError.MSG_FATAL, ex);
               fEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
               fEx.AgregarSP(nameSP);
               throw fEx;
           }
        }

        /// <summary>
        /// Eliminar Marcada Todos
        /// </summary>
        /// <exception cref="CalnevikTechException">Levantada cuando ocurre un error</exception>
        public  static void EliminarMarcadaTodos()
        {
           // No parameters are sent, so nothing here limits which rows the procedure removes.
           string nameSP = "[dbo].[EliminarMarcadaTodos]";
           
            // The parameter collection is still cleared, because the shared connection would
            // otherwise pass leftover parameters to a procedure that takes none.
            try
            {
                  //Creo Contexto Transaccional
                  ContextZ cntxtZ = new ContextZ(TXMode.NoTransaction, true);

                  // Obtengo conexión actual del contexto transaccional
                  DataAccess currentCon = ContextZ.CurrentConnection;

                  //Limpio la colección de parametros que pasaran al SP
                  currentCon.removeParams();
                
               //Recorro la base de datos
               currentCon.EjecutarSPfromXML(nameSP);

           }
           catch (SqlException se)
           {
               // This method has no inputs, so an empty parameter list is recorded.
               ObrilinTechException fEx = new ObrilinTechException("Error al Eliminar Marcada Todos: " + se.Message, ObrilinTechException.TipoError.MSG_SEVERO, se);
               fEx.AgregarValorParametros();
               fEx.AgregarSP(nameSP);
               throw fEx;
           }
           catch (Exception ex)
           {
               ObrilinTechException fEx = new ObrilinTechException("Error al Eliminar Marcada Todos: " + ex.Message, ObrilinTechException.TipoError.MSG_FATAL, ex);
               fEx.AgregarValorParametros();
               fEx.AgregarSP(nameSP);
               throw fEx;
           }
        }

    }
}
