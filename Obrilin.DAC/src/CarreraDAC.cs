using System;
using Obrilin.Entidades;
using Calnevik.DAC.SqlServerCe;
using System.Data;
using Calnevik.Exceptions;
using Obrilin.Exceptions;

namespace Obrilin.DAC
{
    /// <summary>
    /// Static data-access class for races. Every method follows the same steps: it opens a
    /// ContextZ, takes the connection from the static ContextZ.CurrentConnection, clears its
    /// parameters, adds the inputs and runs a stored procedure. Any failure is rethrown as a
    /// ObrilinTechException carrying the procedure name and the argument values.
    /// </summary>
    public class CarreraDAC
    {
    
        /// <summary>
        /// Obtiene un datatable con el registro cuyo atributo IdCarrera coincida con el parametro pasado
        /// </summary>
        /// <param name="idCarrera">Clave primaria.</param>
        /// <returns>Un DataTable con el resultado de la busqueda.</returns>
        public static DataTable ObtenerCarreraPorId(Int32 idCarrera)
        {
            string miSP = "[dbo].[ObtenerCarrerasPorId]";

            try
            {
                ContextZ context = new ContextZ(TXMode.AutomaticConnection, true);
                DataAccess dataAccess = ContextZ.CurrentConnection;
                // The connection comes from a static property rather than from this call, so
                // parameters left by an earlier call are removed before any are added. Without
                // this, stale parameters could be sent to this procedure.
                dataAccess.removeParams();


                // The parameter name must match the one declared by the stored procedure. The size
                // is 0 because it is a fixed-size integer.
                dataAccess.CrearParam("@IdCarrera", CalnevikDbType.Int, 0, ParameterDirection.Input, idCarrera);

                DataSet resultado = dataAccess.EjecutarSPfromXML(miSP);
                // Only the first table of the result set is returned. If the procedure yields no
                // table, this indexer throws, and the error is wrapped as Otro below.
                DataTable tabla = resultado.Tables[0];

                return tabla;
            }
            catch (System.Data.SqlClient.SqlException Ex)
            {
                // The original exception is kept as the inner exception, and its message is
                // appended so the wrapper reads on its own.
                ObrilinTechException exSQL = new ObrilinTechException("Error al obtener Carreras Por Id: " + Ex.Message, CalnevikTechException.TipoError.SQL, Ex);
                // The arguments are recorded together with the procedure name so a failure can be
                // reproduced from the log alone.
                exSQL.AgregarValorParametros(idCarrera);
                exSQL.AgregarSP(miSP);
                throw exSQL;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exOtro = new ObrilinTechException("Error al obtener Carreras Por Id: " + Ex.Message, CalnevikTechException.TipoError.Otro, Ex);
                exOtro.AgregarValorParametros(idCarrera);
                exOtro.AgregarSP(miSP);
                throw exOtro;
            }            
        }

        /// <summary>
        /// Obtiene un datatable con los registros cuyo atributo IdSubLinea coincida con el parametro pasado
        /// </summary>
        /// <param name="idSubLinea">Identificador de la sublinea.</param>
        /// <returns>Un DataTable con el resultado de la busqueda.</returns>
        public static DataTable ObtenerCarrerasPorSubLineas(Int32 idSubLinea)
        {
            // Returns every race linked to the given sub-line. An id with no matches is expected
            // to give an empty table rather than an error.
            string miSP = "[dbo].[ObtenerCarrerasPorSubLinea]";

            try
            {
                ContextZ context = new ContextZ(TXMode.AutomaticConnection, true);
                DataAccess dataAccess = ContextZ.CurrentConnection;
                dataAccess.removeParams();


                dataAccess.CrearParam("@IdSubLinea", CalnevikDbType.Int, 0, ParameterDirection.Input, idSubLinea);

                DataSet resultado = dataAccess.EjecutarSPfromXML(miSP);
                DataTable tabla = resultado.Tables[0];

                return tabla;
            }
            catch (System.Data.SqlClient.SqlException Ex)
            {
                ObrilinTechException exSQL = new ObrilinTechException("Error al obtener Carreras Por SubLinea: " + Ex.Message, CalnevikTechException.TipoError.SQL, Ex);
                exSQL.AgregarValorParametros(idSubLinea);
                exSQL.AgregarSP(miSP);
                throw exSQL;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exOtro = new ObrilinTechException("Error al obtener Carreras Por SubLinea: " + Ex.Message, CalnevikTechException.TipoError.Otro, Ex);
                exOtro.AgregarValorParametros(idSubLinea);
                exOtro.AgregarSP(miSP);
                throw exOtro;
            }            
        }

        /// <summary>
        /// Obtiene un datatable con los registros cuyo atributo IdTorneo coincida con el parametro pasado
        /// </summary>
        /// <param name="idTorneo">Identificador del torneo.</param>
        /// <returns>Un DataTable con el resultado de la busqueda.</returns>
        public static DataTable ObtenerCarrerasPorTorneo(Int32 idTorneo)
        {
            // Returns the races of one tournament, read from the first result table.
            string miSP = "[dbo].[ObtenerCarrerasPorTorneo]";

            try
            {
                ContextZ context = new ContextZ(TXMode.AutomaticConnection, true);
                DataAccess dataAccess = ContextZ.CurrentConnection;
                dataAccess.removeParams();


                dataAccess.CrearParam("@IdTorneo", CalnevikDbType.Int, 0, ParameterDirection.Input, idTorneo);

                DataSet resultado = dataAccess.EjecutarSPfromXML(miSP);
                DataTable tabla = resultado.Tables[0];

                return tabla;
            }
            catch (System.Data.SqlClient.SqlException Ex)
            {
                ObrilinTechException exSQL = new ObrilinTechException("Error al obtener Carreras Por Premio: " + Ex.Message, CalnevikTechException.TipoError.SQL, Ex);
                exSQL.AgregarValorParametros(idTorneo);
                exSQL.AgregarSP(miSP);
                throw exSQL;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exOtro = new ObrilinTechException("Error al obtener Carreras Por Premio: " + Ex.Message, CalnevikTechException.TipoError.Otro, Ex);
                exOtro.AgregarValorParametros(idTorneo);
                exOtro.AgregarSP(miSP);
                throw exOtro;
            }            
        }

        /// <summary>
        /// Obtiene un datatable con los registros de carreras a calcular.
        /// </summary>
        /// <returns>Un DataTable con la lista de las carreras a calcular.</returns>
        public static DataTable ObtenerCarrerasCalcular()
        {
            // This procedure takes no inputs. The parameters are still cleared so that nothing
            // from an earlier call on the shared connection is sent with it.
            string miSP = "[dbo].[ObtenerCarrerasCalcular]";

            try
            {
                ContextZ context = new ContextZ(TXMode.AutomaticConnection, true);
                DataAccess dataAccess = ContextZ.CurrentConnection;
                dataAccess.removeParams();
                DataSet resultado = dataAccess.EjecutarSPfromXML(miSP);
                DataTable tabla = resultado.Tables[0];

                return tabla;
            }
            catch (System.Data.SqlClient.SqlException Ex)
            {
                ObrilinTechException exSQL = new ObrilinTechException("Error al obtener Carreras a Calcular: " + Ex.Message, CalnevikTechException.TipoError.SQL, Ex);
                // The call is made with no arguments, so the exception records only the procedure
                // name.
                exSQL.AgregarValorParametros();
                exSQL.AgregarSP(miSP);
                throw exSQL;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exOtro = new ObrilinTechException("Error al obtener Carreras a Calcular: " + Ex.Message, CalnevikTechException.TipoError.Otro, Ex);
                exOtro.AgregarValorParametros();
                exOtro.AgregarSP(miSP);
                throw exOtro;
            }            
        }

        /// <summary>
        /// Obtiene un datatable con los registros cuyo atributo IdEstado coincida con el parametro pasado
        /// </summary>
        /// <param name="idEstado">Identificador del estado.</param>
        /// <returns>Un DataTable con el resultado de la busqueda.</returns>
        public static DataTable ObtenerCarrerasPorEstado(Int32 idEstado)
        {
            // Returns the races whose state id matches. The meaning of each state value is defined
            // in the database, not here.
            string miSP = "[dbo].[ObtenerCarrerasPorEstado]";

            try
            {
                ContextZ context = new ContextZ(TXMode.AutomaticConnection, true);
                DataAccess dataAccess = ContextZ.CurrentConnection;
                dataAccess.removeParams();


                dataAccess.CrearParam("@IdEstado", CalnevikDbType.Int, 0, ParameterDirection.Input, idEstado);

                DataSet resultado = dataAccess.EjecutarSPfromXML(miSP);
                DataTable tabla = resultado.Tables[0];

                return tabla;
            }
            catch (System.Data.SqlClient.SqlException Ex)
            {
                ObrilinTechException exSQL = new ObrilinTechException("Error al obtener Carreras por estado: " + Ex.Message, CalnevikTechException.TipoError.SQL, Ex);
                exSQL.AgregarValorParametros(idEstado);
                exSQL.AgregarSP(miSP);
                throw exSQL;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exOtro = new ObrilinTechException("Error al obtener Carreras por estado: " + Ex.Message, CalnevikTechException.TipoError.Otro, Ex);
                exOtro.AgregarValorParametros(idEstado);
                exOtro.AgregarSP(miSP);
                throw exOtro;
            }
        }

        /// <summary>
        /// Modifica el estado de la carrera pasada como objeto.
        /// </summary>
        /// <param name="objCarrera">Entidad a modificar.</param>
        public static void ModificarEstadoCarrera(Carrera objCarrera)
        {
            string miSP = "[dbo].[ModificarEstadoCarrera]";
            try
            {

                ContextZ context = new ContextZ(TXMode.AutomaticConnection, true);

                DataAccess dataAccess = ContextZ.CurrentConnection;
                dataAccess.removeParams();

                dataAccess.CrearParam("@IdCarrera", CalnevikDbType.Int, 0, ParameterDirection.Input, objCarrera.IdCarrera);
                dataAccess.CrearParam("@IdEstado", CalnevikDbType.Int, 0, ParameterDirection.Input, objCarrera.IdEstado);

                // The returned DataSet is not read. The call is made only for its effect on the
                // database.
                DataSet dataResult = dataAccess.EjecutarSPfromXML(miSP);
               
            }
            catch (System.Data.SqlClient.SqlException Ex)
            {
                ObrilinTechException exSQL = new ObrilinTechException("Error al Modificar Estado Carrera: " + Ex.Message, CalnevikTechException.TipoError.SQL, Ex);
                // The whole entity is recorded rather than the two values sent, so the log shows
                // the state the caller held.
                exSQL.AgregarValorParametros(objCarrera);
                exSQL.AgregarSP(miSP);
                throw exSQL;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exOtro = new ObrilinTechException("Error al Modificar Estado Carrera: " + Ex.Message, CalnevikTechException.TipoError.Otro, Ex);
                exOtro.AgregarValorParametros(objCarrera);
                exOtro.AgregarSP(miSP);
                throw exOtro;
            }
		}
        
        /// <summary>
        /// Actualiza la suelta y las cantidades de la carrera indicada.
        /// </summary>
        /// <param name="idCarrera">Clave primaria.</param>
        /// <param name="idSuelta">Atributo a modificar.</param>
        /// <param name="cantiPalomas">Atributo a modificar.</param>
        /// <param name="cantiPuestos">Atributo a modificar.</param>
        public static void ActualizarCarreraSuelta(int idCarrera, int idSuelta, int cantiPalomas, int cantiPuestos)
        {
            // Links a release to a race and sets the pigeon and place counts in one procedure
            // call. All four values are required integers, so none of them can be sent as null.
            string miSP = "[dbo].[ActualizarCarreraSuelta]";
            try
            {

                ContextZ context = new ContextZ(TXMode.AutomaticConnection, true);

                DataAccess dataAccess = ContextZ.CurrentConnection;
                dataAccess.removeParams();

                // These parameter names start with lower case, unlike the other methods. They must
                // match the names declared by this procedure.
                dataAccess.CrearParam("@idCarrera", CalnevikDbType.Int, 0, ParameterDirection.Input, idCarrera);
                dataAccess.CrearParam("@idSuelta", CalnevikDbType.Int, 0, ParameterDirection.Input, idSuelta);
                dataAccess.CrearParam("@cantiPalomas", CalnevikDbType.Int, 0, ParameterDirection.Input, cantiPalomas);
                dataAccess.CrearParam("@cantiPuestos", CalnevikDbType.Int, 0, ParameterDirection.Input, cantiPuestos);


                DataSet dataResult = dataAccess.EjecutarSPfromXML(miSP);

            }
            catch (System.Data.SqlClient.SqlException Ex)
            {
                ObrilinTechException exSQL = new ObrilinTechException("Error al Actualizar Carrera Suelta: " + Ex.Message, CalnevikTechException.TipoError.SQL, Ex);
                exSQL.AgregarValorParametros(idCarrera, idSuelta);
                exSQL.AgregarSP(miSP);
                throw exSQL;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exOtro = new ObrilinTechException("Error al Actualizar Carrera Suelta: " + Ex.Message, CalnevikTechException.TipoError.Otro, Ex);
                exOtro.AgregarValorParametros(idCarrera, idSuelta);
                exOtro.AgregarSP(miSP);
                throw exOtro;
            }
        }

        /// <summary>
        /// Elimina el registro cuyo atributo IdCarrera coincida con el parametro pasado.
        /// </summary>        
        /// <param name="idCarrera">Clave primaria.</param>
        public static void EliminarCarreras(Int32 idCarrera)
        {
            // Deletes by primary key. An id with no matching row is left to the procedure to
            // handle.
            string miSP = "[dbo].[EliminarCarrerasPorId]";
            try
            {

                ContextZ context = new ContextZ(TXMode.AutomaticConnection, true);

                DataAccess dataAccess = ContextZ.CurrentConnection;
                dataAccess.removeParams();
                dataAccess.CrearParam("@IdCarrera", CalnevikDbType.Int, 0, ParameterDirection.Input, idCarrera);
                dataAccess.EjecutarSPfromXML(miSP);

            }
            catch (System.Data.SqlClient.SqlException Ex)
            {
                ObrilinTechException exSQL = new ObrilinTechException("Error al Eliminar Carreras Por Id: " + Ex.Message, CalnevikTechException.TipoError.SQL, Ex);
                exSQL.AgregarValorParametros(idCarrera);
                exSQL.AgregarSP(miSP);
                throw exSQL;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exOtro = new ObrilinTechException("Error al Eliminar Carreras Por Id: " + Ex.Message, CalnevikTechException.TipoError.Otro, Ex);
                exOtro.AgregarValorParametros(idCarrera);
                exOtro.AgregarSP(miSP);
                throw exOtro;
            }            
        }

        /// <summary>
        /// Elimina los registros cuyo atributo correspondiente al campo pasado
        /// por parametro, coincida con el valor que se le pasa tambien como parametro.
        /// </summary>        
        /// <param name="nombreCampo">Campo de la tabla</param>
        /// <param name="valorCampo">Valor a comparar</param>
        public static void EliminarCarrerasPorCampo(string nombreCampo, string valorCampo)
        {
            // Deletes the rows where the named column equals the given value. The column name and
            // the value are both passed as strings, so the procedure decides how to compare them.
            string miSP = "[dbo].[EliminarCarrerasPorCampo]";
            try
            {

                ContextZ context = new ContextZ(TXMode.AutomaticConnection, true);

                DataAccess dataAccess = ContextZ.CurrentConnection;
                dataAccess.removeParams();
                // The column name is limited to 100 characters and the value to 1000.
                dataAccess.CrearParam("@nombreCampo", CalnevikDbType.String, 100, ParameterDirection.Input, nombreCampo);
                dataAccess.CrearParam("@valorCampo", CalnevikDbType.String, 1000, ParameterDirection.Input, valorCampo);
                dataAccess.EjecutarSPfromXML(miSP);

            }
            catch (System.Data.SqlClient.SqlException Ex)
            {
                ObrilinTechException exSQL = new ObrilinTechException("Error al Eliminar Carreras Por Campo: " + Ex.Message, CalnevikTechException.TipoError.SQL, Ex);
                exSQL.AgregarValorParametros(nombreCampo, valorCampo);
                exSQL.AgregarSP(miSP);
                throw exSQL;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exOtro = new ObrilinTechException("Error al Eliminar Carreras Por Campo: " + Ex.Message, CalnevikTechException.TipoError.Otro, Ex);
                exOtro.AgregarValorParametros(nombreCampo, valorCampo);
                exOtro.AgregarSP(miSP);
                throw exOtro;
            }            
        }

        /// <summary>
        /// Elimina los registros cuyos atributos correspondientes a los campos pasados
        /// por parametro, coincidan con los valores que se le pasan tambien como parametro.
        /// </summary>
        /// <param name="valorCampo">Valor a comparar</param>
        /// <param name="nombreCampo">Campo de la tabla</param>
        /// <param name="valorCampo2">Valor a comparar</param>
        /// <param name="nombreCampo2">Campo de la tabla</param>
        public static void EliminarCarrerasPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            // This overload takes two column/value pairs and uses a different procedure from the
            // one-pair version. The overloads differ only in the number of pairs.
            string miSP = "[dbo].[EliminarCarrerasPorCampos]";
            try
            {
                ContextZ context = new ContextZ(TXMode.AutomaticConnection, true);
                DataAccess dataAccess = ContextZ.CurrentConnection;
                dataAccess.removeParams();
                // The parameters are added by name, so the order in which they are created does
                // not have to follow the method signature.
                dataAccess.CrearParam("@valorCampo", CalnevikDbType.String, 100, ParameterDirection.Input, valorCampo);
                dataAccess.CrearParam("@nombreCampo", CalnevikDbType.String, 1000, ParameterDirection.Input, nombreCampo);
                dataAccess.CrearParam("@valorCampo2", CalnevikDbType.String, 100, ParameterDirection.Input, valorCampo2);
                dataAccess.CrearParam("@nombreCampo2", CalnevikDbType.String, 1000, ParameterDirection.Input, nombreCampo2);
                dataAccess.EjecutarSPfromXML(miSP);
            }
            catch (System.Data.SqlClient.SqlException Ex)
            {
                ObrilinTechException exSQL = new ObrilinTechException("Error al Eliminar Carreras Por Campos: " + Ex.Message, CalnevikTechException.TipoError.SQL, Ex);
                exSQL.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                exSQL.AgregarSP(miSP);
                throw exSQL;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exOtro = new ObrilinTechException("Error al Eliminar Carreras Por Campos: " + Ex.Message, CalnevikTechException.TipoError.Otro, Ex);
                exOtro.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                exOtro.AgregarSP(miSP);
                throw exOtro;
            }            
        }

       /// <summary>
        /// Elimina los registros cuyos atributos correspondientes a los campos pasados
        /// por parametro, coincidan con los valores que se le pasan tambien como parametro.
        /// </summary>
        /// <param name="valorCampo">Valor a comparar</param>
        /// <param name="nombreCampo">Campo de la tabla</param>
        /// <param name="valorCampo2">Valor a comparar</param>
        /// <param name="nombreCampo2">Campo de la tabla</param>
        /// <param name="valorCampo3">Valor a comparar</param>
        /// <param name="nombreCampo3">Campo de la tabla</param>
        public static void EliminarCarrerasPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            // The three-pair overload calls its own procedure, whose name ends in 3.
            string miSP = "[dbo].[EliminarCarrerasPorCampos3]";
            try
            {
                ContextZ context = new ContextZ(TXMode.AutomaticConnection, true);
                DataAccess dataAccess = ContextZ.CurrentConnection;
                dataAccess.removeParams();
                dataAccess.CrearParam("@valorCampo", CalnevikDbType.String, 100, ParameterDirection.Input, valorCampo);
                dataAccess.CrearParam("@nombreCampo", CalnevikDbType.String, 1000, ParameterDirection.Input, nombreCampo);
                dataAccess.CrearParam("@valorCampo2", CalnevikDbType.String, 100, ParameterDirection.Input, valorCampo2);
                dataAccess.CrearParam("@nombreCampo2", CalnevikDbType.String, 1000, ParameterDirection.Input, nombreCampo2);
                dataAccess.CrearParam("@valorCampo3", CalnevikDbType.String, 100, ParameterDirection.Input, valorCampo3);
                dataAccess.CrearParam("@nombreCampo3", CalnevikDbType.String, 1000, ParameterDirection.Input, nombreCampo3);
                dataAccess.EjecutarSPfromXML(miSP);
            }
            catch (System.Data.SqlClient.SqlException Ex)
            {
                ObrilinTechException exSQL = new ObrilinTechException("Error al Eliminar Carreras Por Campos 3: " + Ex.Message, CalnevikTechException.TipoError.SQL, Ex);
                exSQL.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                exSQL.AgregarSP(miSP);
                throw exSQL;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exOtro = new ObrilinTechException("Error al Eliminar Carreras Por Campos 3: " + Ex.Message, CalnevikTechException.TipoError.Otro, Ex);
                exOtro.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                exOtro.AgregarSP(miSP);
                throw exOtro;
            }            
        }

        /// <summary>
        /// Elimina los registros cuyos atributos correspondientes a los campos pasados
        /// por parametro, coincidan con los valores que se le pasan tambien como parametro.
        /// </summary>
        /// <param name="valorCampo">Valor a comparar</param>
        /// <param name="nombreCampo">Campo de la tabla</param>
        /// <param name="valorCampo2">Valor a comparar</param>
        /// <param name="nombreCampo2">Campo de la tabla</param>
        /// <param name="valorCampo3">Valor a comparar</param>
        /// <param name="nombreCampo3">Campo de la tabla</param>
        /// <param name="valorCampo4">Valor a comparar</param>
        /// <param name="nombreCampo4">Campo de la tabla</param>
        public static void EliminarCarrerasPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            // The four-pair overload calls its own procedure, whose name ends in 4.
            string miSP = "[dbo].[EliminarCarrerasPorCampos4]";
            try
            {
                ContextZ context = new ContextZ(TXMode.AutomaticConnection, true);
                DataAccess dataAccess = ContextZ.CurrentConnection;
                dataAccess.removeParams();
                dataAccess.CrearParam("@valorCampo", CalnevikDbType.String, 100, ParameterDirection.Input, valorCampo);
                dataAccess.CrearParam("@nombreCampo", CalnevikDbType.String, 1000, ParameterDirection.Input, nombreCampo);
                dataAccess.CrearParam("@valorCampo2", CalnevikDbType.String, 100, ParameterDirection.Input, valorCampo2);
                dataAccess.CrearParam("@nombreCampo2", CalnevikDbType.String, 1000, ParameterDirection.Input, nombreCampo2);
                dataAccess.CrearParam("@valorCampo3", CalnevikDbType.String, 100, ParameterDirection.Input, valorCampo3);
                dataAccess.CrearParam("@nombreCampo3", CalnevikDbType.String, 1000, ParameterDirection.Input, nombreCampo3);
                dataAccess.CrearParam("@valorCampo4", CalnevikDbType.String, 100, ParameterDirection.Input, valorCampo4);
                dataAccess.CrearParam("@nombreCampo4", CalnevikDbType.String, 1000, ParameterDirection.Input, nombreCampo4);
                dataAccess.EjecutarSPfromXML(miSP);
            }
            catch (System.Data.SqlClient.SqlException Ex)
            {
                ObrilinTechException exSQL = new ObrilinTechException("Error al Eliminar Carreras Por Campos 4: " + Ex.Message, CalnevikTechException.TipoError.SQL, Ex);
                exSQL.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                exSQL.AgregarSP(miSP);
                throw exSQL;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exOtro = new ObrilinTechException("Error al Eliminar Carreras Por Campos 4: " + Ex.Message, CalnevikTechException.TipoError.Otro, Ex);
                exOtro.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                exOtro.AgregarSP(miSP);
                throw exOtro;
            }            
        }

        /// <summary>
        /// Elimina todos los registros de la entidad mapeada.
        /// </summary>
        public static void EliminarCarrerasTodos()
        {
            // Removes every race row without any filter. Nothing in this method asks for
            // confirmation, so the caller must decide whether to call it.
            string miSP = "[dbo].[EliminarCarrerasTodos]";
            try
            {

                ContextZ context = new ContextZ(TXMode.AutomaticConnection, true);

                DataAccess dataAccess = ContextZ.CurrentConnection;
                dataAccess.removeParams();
                // Only the procedure is executed. No parameters are added after the clear.
                dataAccess.EjecutarSPfromXML(miSP);

            }
            catch (System.Data.SqlClient.SqlException Ex)
            {
                ObrilinTechException exSQL = new ObrilinTechException("Error al Eliminar Carreras Todos: " + Ex.Message, CalnevikTechException.TipoError.SQL, Ex);
                exSQL.AgregarValorParametros();
                exSQL.AgregarSP(miSP);
                throw exSQL;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exOtro = new ObrilinTechException("Error al Eliminar Carreras Todos: " + Ex.Message, CalnevikTechException.TipoError.Otro, Ex);
                exOtro.AgregarValorParametros();
                exOtro.AgregarSP(miSP);
                throw exOtro;
            }            
        }

        /// <summary>
        /// Inserta un registro con los datos pasados por parametro.
        /// </summary>
        /// <param name="idCarrera">Clave primaria.</param>
        /// <param name="idTorneo">Atributo a insertar.</param>
        /// <param name="idLinea">Atributo a insertar.</param>
        /// <param name="idSubLinea">Atributo a insertar.</param>
        /// <param name="idSuelta">Atributo a insertar.</param>
        /// <param name="nombre">Atributo a insertar.</param>
        /// <param name="descripcion">Atributo a insertar.</param>
        /// <param name="cantiPalomas">Atributo a insertar.</param>
        /// <param name="idEstado">Atributo a insertar.</param>
        /// <param name="observaciones">Atributo a insertar.</param>
        /// <param name="cantiPuestos">Atributo a insertar.</param>
        public static void InsertarCarreras(int idCarrera, Nullable<int> idTorneo, Nullable<int> idLinea, Nullable<int> idSubLinea, Nullable<int> idSuelta, string nombre, string descripcion, Nullable<int> cantiPalomas, Nullable<int> idEstado, string observaciones, Nullable<int> cantiPuestos)
        {
            // The id is supplied by the caller, not generated by the database. Callers can base it
            // on ObtenerCarrerasMaxId, for example a maximum of 41 giving the new id 42.
            string miSP = "[dbo].[InsertarCarreras]";
            try
            {

                ContextZ context = new ContextZ(TXMode.AutomaticConnection, true);

                DataAccess dataAccess = ContextZ.CurrentConnection;
                dataAccess.removeParams();
                // IdCarrera and IdSuelta use CalnevikDbType.Int32 while the other ids use Int. Both
                // are integer types, and the parameter names must still match the procedure.
                dataAccess.CrearParam("@IdCarrera", CalnevikDbType.Int32, 0, ParameterDirection.Input, idCarrera);
                // These values are Nullable<int>, so a foreign key or count can be passed without
                // a value. The value is handed to CrearParam as it is.
                dataAccess.CrearParam("@IdTorneo", CalnevikDbType.Int, 0, ParameterDirection.Input, idTorneo);
                dataAccess.CrearParam("@IdLinea", CalnevikDbType.Int, 0, ParameterDirection.Input, idLinea);
                dataAccess.CrearParam("@IdSubLinea", CalnevikDbType.Int, 0, ParameterDirection.Input, idSubLinea);
                dataAccess.CrearParam("@IdSuelta", CalnevikDbType.Int32, 0, ParameterDirection.Input, idSuelta);
                // The text fields are limited to 100 characters for Nombre and 200 for Descripcion
                // and observaciones.
                dataAccess.CrearParam("@Nombre", CalnevikDbType.String, 100, ParameterDirection.Input, nombre);
                dataAccess.CrearParam("@Descripcion", CalnevikDbType.String, 200, ParameterDirection.Input, descripcion);
                dataAccess.CrearParam("@CantiPalomas", CalnevikDbType.Int, 0, ParameterDirection.Input, cantiPalomas);
                dataAccess.CrearParam("@IdEstado", CalnevikDbType.Int, 0, ParameterDirection.Input, idEstado);
                dataAccess.CrearParam("@observaciones", CalnevikDbType.String, 200, ParameterDirection.Input, observaciones);
                dataAccess.CrearParam("@CantiPuestos", CalnevikDbType.Int, 0, ParameterDirection.Input, cantiPuestos);
                dataAccess.EjecutarSPfromXML(miSP);

            }
            catch (System.Data.SqlClient.SqlException Ex)
            {
                ObrilinTechException exSQL = new ObrilinTechException("Error al Insertar Carreras: " + Ex.Message, CalnevikTechException.TipoError.SQL, Ex);
                // These are the values recorded when the insert fails.
                exSQL.AgregarValorParametros(idTorneo, idLinea, idSubLinea, idSuelta, nombre, descripcion, cantiPalomas, idEstado, observaciones, cantiPuestos);
                exSQL.AgregarSP(miSP);
                throw exSQL;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exOtro = new ObrilinTechException("Error al Insertar Carreras: " + Ex.Message, CalnevikTechException.TipoError.Otro, Ex);
                exOtro.AgregarValorParametros(idTorneo, idLinea, idSubLinea, idSuelta, nombre, descripcion, cantiPalomas, idEstado, observaciones, cantiPuestos);
                exOtro.AgregarSP(miSP);
                throw exOtro;
            }            
        }

        /// <summary>
        /// Modifica el registro cuyo atributo IdCarrera coincida con el parametro pasado
        /// con los valores de los demas parametros.
        /// </summary>        
        /// <param name="idCarrera">Clave primaria.</param>
        /// <param name="idTorneo">Atributo a modificar.</param>
        /// <param name="idLinea">Atributo a modificar.</param>
        /// <param name="idSubLinea">Atributo a modificar.</param>
        /// <param name="idSuelta">Atributo a modificar.</param>
        /// <param name="nombre">Atributo a modificar.</param>
        /// <param name="descripcion">Atributo a modificar.</param>
        /// <param name="cantiPalomas">Atributo a modificar.</param>
        /// <param name="idEstado">Atributo a modificar.</param>
        /// <param name="observaciones">Atributo a modificar.</param>
        /// <param name="cantiPuestos">Atributo a modificar.</param>
        public static void ModificarCarreras(int idCarrera, Nullable<int> idTorneo, Nullable<int> idLinea, Nullable<int> idSubLinea, Nullable<int> idSuelta, string nombre, string descripcion, Nullable<int> cantiPalomas, Nullable<int> idEstado, string observaciones, Nullable<int> cantiPuestos)
        {
            // Overwrites every column of the race with the given id, so fields the caller leaves
            // null are sent as null too. To change only the state, use ModificarEstadoCarrera
            // instead.
            string miSP = "[dbo].[ModificarCarreras]";
            try
            {

                ContextZ context = new ContextZ(TXMode.AutomaticConnection, true);

                DataAccess dataAccess = ContextZ.CurrentConnection;
                dataAccess.removeParams();
                dataAccess.CrearParam("@IdCarrera", CalnevikDbType.Int, 0, ParameterDirection.Input, idCarrera);
                dataAccess.CrearParam("@IdTorneo", CalnevikDbType.Int, 0, ParameterDirection.Input, idTorneo);
                dataAccess.CrearParam("@IdLinea", CalnevikDbType.Int, 0, ParameterDirection.Input, idLinea);
                dataAccess.CrearParam("@IdSubLinea", CalnevikDbType.Int, 0, ParameterDirection.Input, idSubLinea);
                dataAccess.CrearParam("@IdSuelta", CalnevikDbType.Int32, 0, ParameterDirection.Input, idSuelta);
                dataAccess.CrearParam("@Nombre", CalnevikDbType.String, 100, ParameterDirection.Input, nombre);
                dataAccess.CrearParam("@Descripcion", CalnevikDbType.String, 200, ParameterDirection.Input, descripcion);
                dataAccess.CrearParam("@CantiPalomas", CalnevikDbType.Int, 0, ParameterDirection.Input, cantiPalomas);
                dataAccess.CrearParam("@IdEstado", CalnevikDbType.Int, 0, ParameterDirection.Input, idEstado);
                dataAccess.CrearParam("@observaciones", CalnevikDbType.String, 200, ParameterDirection.Input, observaciones);
                dataAccess.CrearParam("@CantiPuestos", CalnevikDbType.Int, 0, ParameterDirection.Input, cantiPuestos);
                dataAccess.EjecutarSPfromXML(miSP);

            }
            catch (System.Data.SqlClient.SqlException Ex)
            {
                ObrilinTechException exSQL = new ObrilinTechException("Error al Modificar Carreras: " + Ex.Message, CalnevikTechException.TipoError.SQL, Ex);
                // All eleven arguments, including the key, are recorded with the failure.
                exSQL.AgregarValorParametros(idCarrera, idTorneo, idLinea, idSubLinea, idSuelta, nombre, descripcion, cantiPalomas, idEstado, observaciones, cantiPuestos);
                exSQL.AgregarSP(miSP);
                throw exSQL;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exOtro = new ObrilinTechException("Error al Modificar Carreras: " + Ex.Message, CalnevikTechException.TipoError.Otro, Ex);
                exOtro.AgregarValorParametros(idCarrera, idTorneo, idLinea, idSubLinea, idSuelta, nombre, descripcion, cantiPalomas, idEstado, observaciones, cantiPuestos);
                exOtro.AgregarSP(miSP);
                throw exOtro;
            }            
        }

        /// <summary>
        /// Obtiene el mayor IdCarrera registrado.
        /// </summary>
        /// <returns>El mayor IdCarrera.</returns>
        public static int ObtenerCarrerasMaxId()
        {
            string miSP = "[dbo].[ObtenerCarrerasMaxId]";

            try
            {
                ContextZ context = new ContextZ(TXMode.AutomaticConnection, true);
                DataAccess dataAccess = ContextZ.CurrentConnection;
                dataAccess.removeParams();
                // The first column of the first row is taken as the id. If the procedure returns
                // no rows, Rows[0] throws an IndexOutOfRangeException. If the value is DBNull, for
                // example when the table is empty and MAX yields NULL, Convert.ToInt32 throws an
                // InvalidCastException. Either failure reaches the general catch below and is
                // rethrown as a ObrilinTechException of type Otro, so callers never receive a
                // default of zero.
                Int32 resultado = Convert.ToInt32(dataAccess.EjecutarSPfromXML(miSP).Tables[0].Rows[0][0]);

                return resultado;
            }
            catch (System.Data.SqlClient.SqlException Ex)
            {
                ObrilinTechException exSQL = new ObrilinTechException("Error al Obtener Carreras MaxId: " + Ex.Message, CalnevikTechException.TipoError.SQL, Ex);
                exSQL.AgregarValorParametros();
                exSQL.AgregarSP(miSP);
                throw exSQL;
            }
            catch (Exception Ex)
            {
                ObrilinTechException exOtro = new ObrilinTechException("Error al Obtener Carreras MaxId: " + Ex.Message, CalnevikTechException.TipoError.Otro, Ex);
                exOtro.AgregarValorParametros();
                exOtro.AgregarSP(miSP);
                throw exOtro;
            }            
        }

    }
}
