/*
 * Wraps a set of stored procedures on the score table behind static methods that read rows by
 * position, by one to four name/value pairs or all at once, read the highest id, delete with the
 * same filters, insert and update. Each call builds its own ContextZ, takes the current connection
 * from ContextZ, clears that connection's parameter list, registers typed inputs and runs one
 * procedure through EjecutarSPfromXML. Reads hand back the first table of the resulting DataSet,
 * the max-id read converts a single cell, and deletes, insert and update discard the result.
 * Errors leave as ObrilinTechException, labelled BaseDeDatos for SqlException and Tecnico for
 * anything else, carrying the procedure name and the arguments in signature order.
 */
using System;
using System.Data;
using Obrilin.Exceptions;
using Calnevik.DAC.SqlServerCe;
using Calnevik.Exceptions;

namespace Obrilin.DAC
{
    /// <summary>
    /// Static data-access class for the score table. Every method follows the same sequence: open a
    /// context, clear parameters on the shared connection, add the inputs, and run one stored
    /// procedure. Any failure is rethrown as ObrilinTechException carrying the procedure name and
    /// the argument values.
    /// </summary>
    public static class PuntajeDAC
    {
        /// <summary>
        /// Obtiene una Tabla De Puntajes Por Puesto
        /// </summary>
        /// <param name="puesto">Puesto</param>
        /// <returns>DataTable</returns>
        public static DataTable ObtenerPuntajePorId(int puesto)
        {
            // The bracketed name is both executed and stored on any exception raised below, so
            // this one constant keeps the procedure that ran and the procedure reported in the
            // error identical.
            const string spName = "[dbo].[ObtenerTablaDePuntajesPorId]";

            // Context creation, parameter setup, execution and indexing into the result all sit
            // inside the try, so a failure at any of those steps ends in one of the two handlers
            // below.
            try
            {
                // Crear el Objeto
                ContextZ ctx = new ContextZ(TXMode.TrackingAutomatic, true);
                // The connection comes from the static ContextZ.CurrentConnection, not from the
                // ctx instance. The context is constructed first and the property is read
                // afterwards, the same order every method in this class uses.
                DataAccess conn = ContextZ.CurrentConnection;

                // Quitar los Parametros
                conn.removeParams();

                // The position is sent as an Int with size 0 under @Puesto, although the procedure
                // name ends in PorId; it is the only input the procedure receives.
                conn.CrearParam("@Puesto", CalnevikDbType.Int, 0, ParameterDirection.Input, puesto);
                

                // Retornar
                DataSet ds = conn.EjecutarSPfromXML(spName);
                // Only the first table of the DataSet is returned; further result sets are
                // dropped. If the procedure yields no table, the index throws and the general
                // handler wraps that as a Tecnico error.
                return ds.Tables[0];
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                // Server-side failures are labelled BaseDeDatos. The message joins a fixed prefix
                // with the original text, e.g. "Error al Obtener Puntaje Por Id: " followed by the
                // server message, and exc is handed to the constructor alongside it.
                ObrilinTechException newExc = new ObrilinTechException("Error al Obtener Puntaje Por Id: " + exc.Message, CalnevikTechException.TipoError.BaseDeDatos, exc);
                // The argument goes onto the exception, so the input that made the call fail
                // travels with the error instead of being lost when the stack unwinds.
                newExc.AgregarValorParametros(puesto);
                newExc.AgregarSP(spName);
                // A new exception is thrown instead of rethrowing exc, so the reported stack
                // starts in this handler; the original exception has already been handed to the
                // constructor.
                throw newExc;
            }
            catch (Exception exc)
            {
                // Any other exception, such as an index error on the result or a failure inside
                // ContextZ or CrearParam, lands here and is labelled Tecnico. This clause has to
                // stay after the SqlException one, because C# rejects a general catch placed
                // before a more specific one.
                ObrilinTechException newExc = new ObrilinTechException("Error al Obtener Puntaje Por Id: " + exc.Message, CalnevikTechException.TipoError.Tecnico, exc);
                newExc.AgregarValorParametros(puesto);
                newExc.AgregarSP(spName);
                throw newExc;
            }
        }


        /// <summary>
        /// Obtiene una Tabla De Puntajes Por Campo
        /// </summary>
        /// <param name="nombreCampo">Nombre Campo</param>
        /// <param name="valorCampo">Valor Campo</param>
        /// <returns>DataTable</returns>
        public static DataTable ObtenerPuntajePorCampo(string nombreCampo, string valorCampo)
        {
            // One name/value pair goes to ObtenerTablaDePuntajesPorCampo; the
            // ObtenerPuntajePorCampos overloads below send two, three and four pairs to separate
            // procedures.
            const string spName = "[dbo].[ObtenerTablaDePuntajesPorCampo]";

            try
            {
                // Crear el Objeto
                ContextZ ctx = new ContextZ(TXMode.TrackingAutomatic, true);
                DataAccess conn = ContextZ.CurrentConnection;

                // Quitar los Parametros
                conn.removeParams();

                // The column name is sent as a VarChar parameter of size 100 and its value as one
                // of size 1000; the name travels as data in a parameter, not as part of any SQL
                // text built here.
                conn.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                conn.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                // Retornar
                DataSet ds = conn.EjecutarSPfromXML(spName);
                // The caller gets a DataTable rather than the DataSet, so any other tables the
                // procedure returns are out of its reach.
                return ds.Tables[0];
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                ObrilinTechException newExc = new ObrilinTechException("Error al Obtener Puntaje Por Campo: " + exc.Message, CalnevikTechException.TipoError.BaseDeDatos, exc);
                // Both arguments are recorded name first, then value, the same order they were
                // added as parameters.
                newExc.AgregarValorParametros(nombreCampo,valorCampo);
                newExc.AgregarSP(spName);
                throw newExc;
            }
            catch (Exception exc)
            {
                // Same prefix as the database branch; only the TipoError label separates a
                // SqlException from any other failure.
                ObrilinTechException newExc = new ObrilinTechException("Error al Obtener Puntaje Por Campo: " + exc.Message, CalnevikTechException.TipoError.Tecnico, exc);
                newExc.AgregarValorParametros(nombreCampo,valorCampo);
                newExc.AgregarSP(spName);
                throw newExc;
            }
        }


        /// <summary>
        /// Obtiene una Tabla De Puntajes Por Campo
        /// </summary>
        /// <param name="nombreCampo">Nombre Campo</param>
        /// <param name="valorCampo">Valor Campo</param>
        /// <param name="nombreCampo2">Nombre Campo2</param>
        /// <param name="valorCampo2">Valor Campo2</param>
        /// <returns>DataTable</returns>
        public static DataTable ObtenerPuntajePorCampos(string nombreCampo, string valorCampo,
                                                        string nombreCampo2, string valorCampo2)
        {
            // Overload resolution by argument count picks the procedure: four strings land here
            // and call ObtenerTablaDePuntajesPorCampos, six go to the variant ending in 3 and
            // eight to the one ending in 4.
            const string spName = "[dbo].[ObtenerTablaDePuntajesPorCampos]";

            try
            {
                // Crear el Objeto
                ContextZ ctx = new ContextZ(TXMode.TrackingAutomatic, true);
                DataAccess conn = ContextZ.CurrentConnection;

                // Quitar los Parametros
                conn.removeParams();

                // Pairs are added name then value, first pair before second, each with the same
                // 100 and 1000 size limits used by the single-pair read.
                conn.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                conn.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                conn.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
                conn.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);

                // Retornar
                DataSet ds = conn.EjecutarSPfromXML(spName);
                // As in the other reads, only Tables[0] is handed back, and a missing table
                // surfaces as a Tecnico error.
                return ds.Tables[0];
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                ObrilinTechException newExc = new ObrilinTechException("Error al Obtener Puntaje Por Campos: " + exc.Message, CalnevikTechException.TipoError.BaseDeDatos, exc);
                // All four strings are recorded in signature order: name1, value1, name2, value2.
                newExc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2);
                newExc.AgregarSP(spName);
                throw newExc;
            }
            catch (Exception exc)
            {
                // Unlike the three- and four-pair overloads, this prefix carries no count, so "Por
                // Campos" alone identifies the two-pair call in error text.
                ObrilinTechException newExc = new ObrilinTechException("Error al Obtener Puntaje Por Campos: " + exc.Message, CalnevikTechException.TipoError.Tecnico, exc);
                newExc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2);
                newExc.AgregarSP(spName);
                throw newExc;
            }
        }


        /// <summary>
        /// Obtiene una Tabla De Puntajes Por Campo
        /// </summary>
        /// <param name="nombreCampo">Nombre Campo</param>
        /// <param name="valorCampo">Valor Campo</param>
        /// <param name="nombreCampo2">Nombre Campo2</param>
        /// <param name="valorCampo2">Valor Campo2</param>
        /// <param name="nombreCampo3">Nombre Campo3</param>
        /// <param name="valorCampo3">Valor Campo3</param>
        /// <returns>DataTable</returns>
        public static DataTable ObtenerPuntajePorCampos(string nombreCampo, string valorCampo,
                                                        string nombreCampo2, string valorCampo2,
                                                        string nombreCampo3, string valorCampo3)
        {
            // Three pairs call the procedure ending in 3; a call with six strings such as
            // ("colA","x","colB","y","colC","z") resolves to this overload.
            const string spName = "[dbo].[ObtenerTablaDePuntajesPorCampos3]";

            try
            {
                // Crear el Objeto
                ContextZ ctx = new ContextZ(TXMode.TrackingAutomatic, true);
                DataAccess conn = ContextZ.CurrentConnection;

                // Quitar los Parametros
                conn.removeParams();

                // The three pairs are added in order, each as name then value, using 100
                // characters for names and 1000 for values.
                conn.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                conn.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                conn.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
                conn.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
                conn.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo3);
                conn.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo3);

                // Retornar
                DataSet ds = conn.EjecutarSPfromXML(spName);
                return ds.Tables[0];
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                // The "Campos 3" prefix tells this overload's errors apart from the two- and
                // four-pair ones, since all three share the method name.
                ObrilinTechException newExc = new ObrilinTechException("Error al Obtener Puntaje Por Campos 3: " + exc.Message, CalnevikTechException.TipoError.BaseDeDatos, exc);
                // Six values are recorded in signature order, each name directly before its value.
                newExc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3);
                newExc.AgregarSP(spName);
                throw newExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException newExc = new ObrilinTechException("Error al Obtener Puntaje Por Campos 3: " + exc.Message, CalnevikTechException.TipoError.Tecnico, exc);
                newExc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3);
                newExc.AgregarSP(spName);
                throw newExc;
            }
        }


        /// <summary>
        /// Obtiene una Tabla De Puntajes Por Campo
        /// </summary>
        /// <param name="nombreCampo">Nombre Campo</param>
        /// <param name="valorCampo">Valor Campo</param>
        /// <param name="nombreCampo2">Nombre Campo2</param>
        /// <param name="valorCampo2">Valor Campo2</param>
        /// <param name="nombreCampo3">Nombre Campo3</param>
        /// <param name="valorCampo3">Valor Campo3</param>
        /// <param name="nombreCampo4">Nombre Campo4</param>
        /// <param name="valorCampo4">Valor Campo4</param>
        /// <returns>DataTable</returns>
        public static DataTable ObtenerPuntajePorCampos(string nombreCampo, string valorCampo,
                                                        string nombreCampo2, string valorCampo2,
                                                        string nombreCampo3, string valorCampo3,
                                                        string nombreCampo4, string valorCampo4)
        {
            // Four pairs call the procedure ending in 4; eight strings resolve to this overload,
            // the largest number of pairs any read here accepts.
            const string spName = "[dbo].[ObtenerTablaDePuntajesPorCampos4]";

            try
            {
                // Crear el Objeto
                ContextZ ctx = new ContextZ(TXMode.TrackingAutomatic, true);
                DataAccess conn = ContextZ.CurrentConnection;

                // Quitar los Parametros
                conn.removeParams();

                // Eight parameters are added, pair by pair, name before value, following the same
                // size rule as the smaller overloads.
                conn.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                conn.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                conn.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
                conn.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
                conn.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo3);
                conn.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo3);
                conn.CrearParam("@nombreCampo4", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo4);
                conn.CrearParam("@valorCampo4", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo4);

                // Retornar
                DataSet ds = conn.EjecutarSPfromXML(spName);
                return ds.Tables[0];
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                // "Campos 4" in the prefix marks this overload in error messages.
                ObrilinTechException newExc = new ObrilinTechException("Error al Obtener Puntaje Por Campos 4: " + exc.Message, CalnevikTechException.TipoError.BaseDeDatos, exc);
                // Eight values are recorded, name1, value1 through name4, value4, matching the
                // parameter list.
                newExc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3,nombreCampo4,valorCampo4);
                newExc.AgregarSP(spName);
                throw newExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException newExc = new ObrilinTechException("Error al Obtener Puntaje Por Campos 4: " + exc.Message, CalnevikTechException.TipoError.Tecnico, exc);
                newExc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3,nombreCampo4,valorCampo4);
                newExc.AgregarSP(spName);
                throw newExc;
            }
        }
        

        /// <summary>
        /// Obtiene una Tabla De Puntajes en General
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable ObtenerPuntajeTodos()
        {
            // No filter is sent; the parameter list is still cleared below, so the call goes out
            // with no inputs at all.
            const string spName = "[dbo].[ObtenerTablaDePuntajesTodos]";

            try
            {
                // Crear el Objeto
                ContextZ ctx = new ContextZ(TXMode.TrackingAutomatic, true);
                DataAccess conn = ContextZ.CurrentConnection;

                // Quitar los Parametros
                conn.removeParams();

                // Retornar
                DataSet ds = conn.EjecutarSPfromXML(spName);
                // The whole first table is returned as produced by the procedure, with no
                // filtering or sorting applied here.
                return ds.Tables[0];
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                ObrilinTechException newExc = new ObrilinTechException("Error al Obtener Puntaje Todos: " + exc.Message, CalnevikTechException.TipoError.BaseDeDatos, exc);
                // AgregarValorParametros is called with no arguments, so the exception holds an
                // empty argument list alongside the procedure name.
                newExc.AgregarValorParametros();
                newExc.AgregarSP(spName);
                throw newExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException newExc = new ObrilinTechException("Error al Obtener Puntaje Todos: " + exc.Message, CalnevikTechException.TipoError.Tecnico, exc);
                newExc.AgregarValorParametros();
                newExc.AgregarSP(spName);
                throw newExc;
            }
        }


        /// <summary>
        /// Obtiene el Máximo Id Puntaje
        /// </summary>
        /// <returns>Máximo Id Puntaje</returns>
        public static int ObtenerPuntajeMaxId()
        {
            // Unlike the other reads this method returns a scalar: the cell at row 0, column 0 of
            // the first result table.
            const string spName = "[dbo].[ObtenerTablaDePuntajesMaxId]";

            try
            {
                // Crear el Objeto
                ContextZ ctx = new ContextZ(TXMode.TrackingAutomatic, true);
                // The result must contain at least one table with at least one row; otherwise
                // Tables[0] or Rows[0] throws and the Tecnico handler reports it.
                DataAccess conn = ContextZ.CurrentConnection;

                // Quitar los Parametros
                conn.removeParams();

                // Retornar
                int resultado = Convert.ToInt32(conn.EjecutarSPfromXML(spName).Tables[0].Rows[0][0]);
                // Convert.ToInt32 accepts any numeric cell type: an Int64 17 or a decimal 17 both
                // give 17, and a decimal 17.5 rounds to the even value 18. A DBNull cell throws
                // InvalidCastException, which surfaces as a Tecnico error.
                return resultado;
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                // No inputs exist, so the exception records only an empty argument list and the
                // procedure name.
                ObrilinTechException newExc = new ObrilinTechException("Error al Obtener Puntaje MaxId: " + exc.Message, CalnevikTechException.TipoError.BaseDeDatos, exc);
                newExc.AgregarValorParametros();
                newExc.AgregarSP(spName);
                throw newExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException newExc = new ObrilinTechException("Error al Obtener Puntaje MaxId: " + exc.Message, CalnevikTechException.TipoError.Tecnico, exc);
                newExc.AgregarValorParametros();
                newExc.AgregarSP(spName);
                throw newExc;
            }
        }


        /// <summary>
        /// Elimina un Puntaje Por Puesto
        /// </summary>
        /// <param name="puesto">Puesto</param>
        public static void EliminarPuntaje(int puesto)
        {
            // The procedure name ends in PorId, but the value sent is the position under @Puesto,
            // the same key the by-position read uses. The result of the call is discarded, so
            // nothing here reports how many rows were removed.
            const string spName = "[dbo].[EliminarTablaDePuntajesPorId]";

            try
            {
                // Crear el Objeto
                ContextZ ctx = new ContextZ(TXMode.TrackingAutomatic, true);
                DataAccess conn = ContextZ.CurrentConnection;

                // Quitar los Parametros
                conn.removeParams();
                // Same Int parameter, size 0, as in ObtenerPuntajePorId, so a position that reads
                // a row is sent the same way when deleting it.
                conn.CrearParam("@Puesto", CalnevikDbType.Int, 0, ParameterDirection.Input, puesto);

                // Retornar
                conn.EjecutarSPfromXML(spName);
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                // The "Eliminar" prefix separates delete failures from read failures on the same
                // key, which otherwise carry the same argument.
                ObrilinTechException newExc = new ObrilinTechException("Error al Eliminar Puntaje Por Id: " + exc.Message, CalnevikTechException.TipoError.BaseDeDatos, exc);
                newExc.AgregarValorParametros(puesto);
                newExc.AgregarSP(spName);
                throw newExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException newExc = new ObrilinTechException("Error al Eliminar Puntaje Por Id: " + exc.Message, CalnevikTechException.TipoError.Tecnico, exc);
                newExc.AgregarValorParametros(puesto);
                newExc.AgregarSP(spName);
                throw newExc;
            }
        }


        /// <summary>
        /// Elimina un Puntaje Por Campo
        /// </summary>
        /// <param name="nombreCampo">Nombre Campo</param>
        /// <param name="valorCampo">Valor Campo</param>
        public static void EliminarPuntajePorCampo(string nombreCampo, string valorCampo)
        {
            // One pair is sent to the delete procedure; as with every delete here, nothing from
            // the execution is returned to the caller.
            const string spName = "[dbo].[EliminarTablaDePuntajesPorCampo]";

            try
            {
                // Crear el Objeto
                ContextZ ctx = new ContextZ(TXMode.TrackingAutomatic, true);
                DataAccess conn = ContextZ.CurrentConnection;

                // Quitar los Parametros
                conn.removeParams();

                // The name and value use the same 100 and 1000 sizes as the matching read, so a
                // pair is defined identically for reading and deleting.
                conn.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                conn.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);

                // Retornar
                conn.EjecutarSPfromXML(spName);
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                ObrilinTechException newExc = new ObrilinTechException("Error al Eliminar Puntaje Por Campo: " + exc.Message, CalnevikTechException.TipoError.BaseDeDatos, exc);
                // The argument list is recorded name then value, matching the signature.
                newExc.AgregarValorParametros(nombreCampo,valorCampo);
                newExc.AgregarSP(spName);
                throw newExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException newExc = new ObrilinTechException("Error al Eliminar Puntaje Por Campo: " + exc.Message, CalnevikTechException.TipoError.Tecnico, exc);
                newExc.AgregarValorParametros(nombreCampo,valorCampo);
                newExc.AgregarSP(spName);
                throw newExc;
            }
        }


        /// <summary>
        /// Elimina un Puntaje Por Campo
        /// </summary>
        /// <param name="nombreCampo">Nombre Campo</param>
        /// <param name="valorCampo">Valor Campo</param>
        /// <param name="nombreCampo2">Nombre Campo2</param>
        /// <param name="valorCampo2">Valor Campo2</param>
        public static void EliminarPuntajePorCampos(string nombreCampo, string valorCampo,
                                                    string nombreCampo2, string valorCampo2)
        {
            // Two pairs go to the delete procedure whose name mirrors the two-pair read.
            const string spName = "[dbo].[EliminarTablaDePuntajesPorCampos]";

            try
            {
                // Crear el Objeto
                ContextZ ctx = new ContextZ(TXMode.TrackingAutomatic, true);
                DataAccess conn = ContextZ.CurrentConnection;

                // Quitar los Parametros
                conn.removeParams();

                // Parameters are added value first, then name, with values at 1000 characters
                // and names at 100, matching the read variant.
                conn.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                conn.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                conn.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
                conn.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);

                // Retornar
                conn.EjecutarSPfromXML(spName);
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                ObrilinTechException newExc = new ObrilinTechException("Error al Eliminar Puntaje Por Campos: " + exc.Message, CalnevikTechException.TipoError.BaseDeDatos, exc);
                // The exception lists arguments in signature order, name before value, even though
                // the parameters above were added value first; match a logged entry to this call
                // by parameter name, not by position.
                newExc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2);
                newExc.AgregarSP(spName);
                throw newExc;
            }
            catch (Exception exc)
            {
                // Non-SQL failures get the same message prefix and argument list, labelled
                // Tecnico.
                ObrilinTechException newExc = new ObrilinTechException("Error al Eliminar Puntaje Por Campos: " + exc.Message, CalnevikTechException.TipoError.Tecnico, exc);
                newExc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2);
                newExc.AgregarSP(spName);
                throw newExc;
            }
        }


        /// <summary>
        /// Elimina un Puntaje Por Campo
        /// </summary>
        /// <param name="nombreCampo">Nombre Campo</param>
        /// <param name="valorCampo">Valor Campo</param>
        /// <param name="nombreCampo2">Nombre Campo2</param>
        /// <param name="valorCampo2">Valor Campo2</param>
        /// <param name="nombreCampo3">Nombre Campo3</param>
        /// <param name="valorCampo3">Valor Campo3</param>
        public static void EliminarPuntajePorCampos(string nombreCampo, string valorCampo,
                                                    string nombreCampo2, string valorCampo2,
                                                    string nombreCampo3, string valorCampo3)
        {
            // Three pairs go to the delete procedure ending in 3; six strings resolve to this
            // overload.
            const string spName = "[dbo].[EliminarTablaDePuntajesPorCampos3]";

            try
            {
                // Crear el Objeto
                ContextZ ctx = new ContextZ(TXMode.TrackingAutomatic, true);
                DataAccess conn = ContextZ.CurrentConnection;

                // Quitar los Parametros
                conn.removeParams();

                // The value-before-name order of the two-pair delete is kept and extended to the
                // third pair.
                conn.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                conn.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                conn.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
                conn.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
                conn.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo3);
                conn.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo3);

                // Retornar
                conn.EjecutarSPfromXML(spName);
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                // "Campos 3" in the prefix tells this delete overload apart from the two- and
                // four-pair ones.
                ObrilinTechException newExc = new ObrilinTechException("Error al Eliminar Puntaje Por Campos 3: " + exc.Message, CalnevikTechException.TipoError.BaseDeDatos, exc);
                // Six arguments are recorded in signature order, not in the value-first order used
                // when adding parameters.
                newExc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3);
                newExc.AgregarSP(spName);
                throw newExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException newExc = new ObrilinTechException("Error al Eliminar Puntaje Por Campos 3: " + exc.Message, CalnevikTechException.TipoError.Tecnico, exc);
                newExc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3);
                newExc.AgregarSP(spName);
                throw newExc;
            }
        }
        

        /// <summary>
        /// Elimina un Puntaje Por Campo
        /// </summary>
        /// <param name="nombreCampo">Nombre Campo</param>
        /// <param name="valorCampo">Valor Campo</param>
        /// <param name="nombreCampo2">Nombre Campo2</param>
        /// <param name="valorCampo2">Valor Campo2</param>
        /// <param name="nombreCampo3">Nombre Campo3</param>
        /// <param name="valorCampo3">Valor Campo3</param>
        /// <param name="nombreCampo4">Nombre Campo4</param>
        /// <param name="valorCampo4">Valor Campo4</param>
        public static void EliminarPuntajePorCampos(string nombreCampo, string valorCampo,
                                                    string nombreCampo2, string valorCampo2,
                                                    string nombreCampo3, string valorCampo3,
                                                    string nombreCampo4, string valorCampo4)
        {
            // Four pairs go to the delete procedure ending in 4; eight strings resolve here.
            const string spName = "[dbo].[EliminarTablaDePuntajesPorCampos4]";

            try
            {
                // Crear el Objeto
                ContextZ ctx = new ContextZ(TXMode.TrackingAutomatic, true);
                DataAccess conn = ContextZ.CurrentConnection;

                // Quitar los Parametros
                conn.removeParams();

                // All four pairs follow the value-then-name order with sizes 1000 and 100.
                conn.CrearParam("@valorCampo", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo);
                conn.CrearParam("@nombreCampo", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo);
                conn.CrearParam("@valorCampo2", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo2);
                conn.CrearParam("@nombreCampo2", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo2);
                conn.CrearParam("@valorCampo3", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo3);
                conn.CrearParam("@nombreCampo3", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo3);
                conn.CrearParam("@valorCampo4", CalnevikDbType.VarChar, 1000, ParameterDirection.Input, valorCampo4);
                conn.CrearParam("@nombreCampo4", CalnevikDbType.VarChar, 100, ParameterDirection.Input, nombreCampo4);

                // Retornar
                conn.EjecutarSPfromXML(spName);
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                // "Campos 4" marks this overload in error text; the argument list below follows
                // the signature.
                ObrilinTechException newExc = new ObrilinTechException("Error al Eliminar Puntaje Por Campos 4: " + exc.Message, CalnevikTechException.TipoError.BaseDeDatos, exc);
                newExc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3,nombreCampo4,valorCampo4);
                newExc.AgregarSP(spName);
                throw newExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException newExc = new ObrilinTechException("Error al Eliminar Puntaje Por Campos 4: " + exc.Message, CalnevikTechException.TipoError.Tecnico, exc);
                newExc.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3,nombreCampo4,valorCampo4);
                newExc.AgregarSP(spName);
                throw newExc;
            }
        }
        

        /// <summary>
        /// Elimina todos los Puntajes
        /// </summary>
        public static void EliminarPuntajeTodos()
        {
            // No parameters reach this procedure, so nothing in this method narrows what it
            // deletes.
            const string spName = "[dbo].[EliminarTablaDePuntajesTodos]";

            try
            {
                // Crear el Objeto
                ContextZ ctx = new ContextZ(TXMode.TrackingAutomatic, true);
                DataAccess conn = ContextZ.CurrentConnection;

                // Quitar los Parametros
                conn.removeParams();

                // Retornar
                conn.EjecutarSPfromXML(spName);
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                ObrilinTechException newExc = new ObrilinTechException("Error al Eliminar Puntaje Todos: " + exc.Message, CalnevikTechException.TipoError.BaseDeDatos, exc);
                // An empty argument list is recorded, as in the other parameterless calls.
                newExc.AgregarValorParametros();
                newExc.AgregarSP(spName);
                throw newExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException newExc = new ObrilinTechException("Error al Eliminar Puntaje Todos: " + exc.Message, CalnevikTechException.TipoError.Tecnico, exc);
                newExc.AgregarValorParametros();
                newExc.AgregarSP(spName);
                throw newExc;
            }
        }
        

        /// <summary>
        /// Inserta un Puntaje
        /// </summary>
        /// <param name="idPuntaje">Id Puntaje</param>
        /// <param name="puesto">Puesto</param>
        public static void InsertarPuntaje(int idPuntaje, int puesto, decimal? columna1,
                                            decimal? columna2 , decimal? columna3 , decimal? columna4 , 
                                            decimal? columna5 , decimal? columna6 , decimal? columna7 , 
                                            decimal? columna8 , decimal? columna9 , decimal? columna10, 
                                            decimal? columna11, decimal? columna12, decimal? columna13, 
                                            decimal? columna14, decimal? columna15)
        {
            // The caller supplies both the id and the position; nothing here derives, checks or
            // reserves them, for example by calling ObtenerPuntajeMaxId.
            const string spName = "[dbo].[InsertarTablaDePuntajes]";

            try
            {
                // Crear el Objeto
                ContextZ ctx = new ContextZ(TXMode.TrackingAutomatic, true);
                DataAccess conn = ContextZ.CurrentConnection;

                // Quitar los Parametros
                conn.removeParams();

                // Parameters are added id, position, then Columna1 through Columna15 in order,
                // each @ColumnaN carrying the argument with the same number.
                conn.CrearParam("@IdPuntaje", CalnevikDbType.Int, 0, ParameterDirection.Input, idPuntaje);
                conn.CrearParam("@Puesto", CalnevikDbType.Int, 0, ParameterDirection.Input, puesto);
                // Each column is a nullable decimal sent with size 0; a null argument is passed to
                // CrearParam as it is, and how it reaches the database is left to that method.
                conn.CrearParam("@Columna1", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna1);
                conn.CrearParam("@Columna2", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna2);
                conn.CrearParam("@Columna3", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna3);
                conn.CrearParam("@Columna4", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna4);
                conn.CrearParam("@Columna5", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna5);
                conn.CrearParam("@Columna6", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna6);
                conn.CrearParam("@Columna7", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna7);
                conn.CrearParam("@Columna8", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna8);
                conn.CrearParam("@Columna9", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna9);
                conn.CrearParam("@Columna10", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna10);
                conn.CrearParam("@Columna11", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna11);
                conn.CrearParam("@Columna12", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna12);
                conn.CrearParam("@Columna13", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna13);
                conn.CrearParam("@Columna14", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna14);
                conn.CrearParam("@Columna15", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna15);

                // Retornar
                conn.EjecutarSPfromXML(spName);
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                ObrilinTechException newExc = new ObrilinTechException("Error al Insertar Puntaje: " + exc.Message, CalnevikTechException.TipoError.BaseDeDatos, exc);
                // All seventeen arguments are recorded; a null decimal? boxes to a null reference,
                // so missing columns show as null entries in the list.
                newExc.AgregarValorParametros(idPuntaje,puesto,columna1,columna2,columna3,columna4,columna5,columna6,columna7,columna8,columna9
                    ,columna10,columna11,columna12,columna13,columna14,columna15);
                newExc.AgregarSP(spName);
                throw newExc;
            }
            catch (Exception exc)
            {
                // Same prefix and argument list as the database branch, labelled Tecnico.
                ObrilinTechException newExc = new ObrilinTechException("Error al Insertar Puntaje: " + exc.Message, CalnevikTechException.TipoError.Tecnico, exc);
                newExc.AgregarValorParametros(idPuntaje,puesto,columna1,columna2,columna3,columna4,columna5,columna6,columna7,columna8,columna9
                    ,columna10,columna11,columna12,columna13,columna14,columna15);
                newExc.AgregarSP(spName);
                throw newExc;
            }
        }


        /// <summary>
        /// Modifica un Puntaje
        /// </summary>
        /// <param name="puesto">Puesto</param>
        public static void ModificarPuntaje(int puesto, decimal? columna1,
                                            decimal? columna2, decimal? columna3, decimal? columna4, 
                                            decimal? columna5, decimal? columna6, decimal? columna7, 
                                            decimal? columna8, decimal? columna9, decimal? columna10, 
                                            decimal? columna11, decimal? columna12, decimal? columna13, 
                                            decimal? columna14, decimal? columna15)
        {
            // The row to change is identified only by position; unlike the insert there is no id
            // argument.
            const string spName = "[dbo].[ModificarTablaDePuntajes]";

            try
            {
                // Crear el Objeto
                ContextZ ctx = new ContextZ(TXMode.TrackingAutomatic, true);
                DataAccess conn = ContextZ.CurrentConnection;

                // Quitar los Parametros
                conn.removeParams();

                // The position comes first, then the fifteen columns in the same order and types
                // as the insert, minus @IdPuntaje.
                conn.CrearParam("@Puesto", CalnevikDbType.Int, 0, ParameterDirection.Input, puesto);
                conn.CrearParam("@Columna1", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna1);
                conn.CrearParam("@Columna2", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna2);
                conn.CrearParam("@Columna3", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna3);
                conn.CrearParam("@Columna4", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna4);
                conn.CrearParam("@Columna5", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna5);
                conn.CrearParam("@Columna6", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna6);
                conn.CrearParam("@Columna7", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna7);
                conn.CrearParam("@Columna8", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna8);
                conn.CrearParam("@Columna9", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna9);
                conn.CrearParam("@Columna10", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna10);
                conn.CrearParam("@Columna11", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna11);
                conn.CrearParam("@Columna12", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna12);
                conn.CrearParam("@Columna13", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna13);
                conn.CrearParam("@Columna14", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna14);
                conn.CrearParam("@Columna15", CalnevikDbType.Decimal, 0, ParameterDirection.Input, columna15);

                // Retornar
                conn.EjecutarSPfromXML(spName);
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                ObrilinTechException newExc = new ObrilinTechException("Error al Modificar Puntaje: " + exc.Message, CalnevikTechException.TipoError.BaseDeDatos, exc);
                // Sixteen values are recorded: the position followed by Columna1 to Columna15.
                newExc.AgregarValorParametros(puesto,columna1,columna2,columna3,columna4,columna5,columna6,columna7,columna8,columna9,columna10
                    ,columna11,columna12,columna13,columna14,columna15);
                newExc.AgregarSP(spName);
                throw newExc;
            }
            catch (Exception exc)
            {
                // Only the TipoError label distinguishes a server-side failure from any other
                // error in this method; the message and recorded values are the same in both
                // branches.
                ObrilinTechException newExc = new ObrilinTechException("Error al Modificar Puntaje: " + exc.Message, CalnevikTechException.TipoError.Tecnico, exc);
                newExc.AgregarValorParametros(puesto,columna1,columna2,columna3,columna4,columna5,columna6,columna7,columna8,columna9,columna10
                    ,columna11,columna12,columna13,columna14,columna15);
                newExc.AgregarSP(spName);
                throw newExc;
            }
        }
    }
}
