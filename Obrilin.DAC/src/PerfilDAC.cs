/*
 * Wraps each profile stored procedure in a static method with no state of its own; all of them
 * share only the connection object that ContextZ.CurrentConnection exposes. Reads hand back the
 * first table of the returned DataSet. The two Int32 methods convert the first cell of that table.
 * Deletes and the update discard whatever comes back. The name/value overloads come in sets of one
 * to four pairs, and each set is bound to its own procedure. A failure in any method leaves as an
 * ObrilinTechException whose severity depends only on whether the cause was a SqlException.
 */
using System;

using Calnevik.DAC.SqlServerCe;
using System.Data;
using System.Data.SqlClient;
using Obrilin.Exceptions;

namespace Obrilin.DAC
{
    /// <summary>
    /// Every method here follows one pattern: build a context, clear the parameters of the current
    /// connection, add the inputs, run one stored procedure by name, and turn any failure into a
    /// ObrilinTechException that carries the procedure name and the argument values.
    /// </summary>
    public static class PerfilDAC
    {
        #region OBTENER

        /// <summary>
        /// Returns the first result table of ObtenerPerfilesPorId for one id. The id goes in as an
        /// INTEGER with size 0, as every non-string parameter in this class does. Nothing checks
        /// the id first, so zero or negative values reach the procedure unchanged.
        /// </summary>
        public static DataTable ObtenerPerfilPorId(Int32 idPerfil)
        {
            // This bracketed, schema-qualified string is both the procedure that runs and the name
            // AgregarSP records on failure. Renaming the procedure therefore means changing only
            // this one string in the method.
            string nombreSP = "[dbo].[ObtenerPerfilesPorId]";

            try
            {
                // Every method builds the context before reading CurrentConnection. The local ctx
                // is not touched again, so the method relies only on the connection that the
                // static property exposes after this constructor has run.
                ContextZ ctx = new ContextZ(TXMode.NEW, true);

                DataAccess da = ContextZ.CurrentConnection;
                // CrearParam adds to the parameter list held by this shared connection object.
                // Clearing it first keeps parameters created by an earlier call on the same
                // connection from being sent with this procedure.
                da.removeParams();

                da.CrearParam("@IdPerfil", CalnevikDbType.INTEGER, 0, ParameterDirection.Input, idPerfil);

                // Only Tables[0] is returned and any further result sets are dropped. If the
                // procedure returns no result set at all, the indexer throws
                // IndexOutOfRangeException, and the general catch below reports that as
                // PROGRAMACION.
                DataSet ds = da.EjecutarSPfromXML(nombreSP);
                return ds.Tables[0];
            }
            catch (SqlException e)
            {
                // SqlException derives from Exception, so this catch has to stay ahead of the
                // general one; C# rejects the reverse order. Errors raised by the database are
                // classed NO_IDENTIFICADO, and e is passed as the inner exception, so its stack
                // trace and server details stay reachable.
                ObrilinTechException wEx = new ObrilinTechException("Error al Obtener Perfil Por Id: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.NO_IDENTIFICADO, e);
                // The argument values are recorded in signature order and then the procedure name.
                // Both are added before the throw, so the caller receives only the wrapper, never
                // the raw exception.
                wEx.AgregarValorParametros(idPerfil);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
            catch (Exception e)
            {
                // Anything that is not a SqlException lands here with the same message prefix and
                // the same recorded values, classed PROGRAMACION. That includes failures while
                // building parameters or while reading the result.
                ObrilinTechException wEx = new ObrilinTechException("Error al Obtener Perfil Por Id: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.PROGRAMACION, e);
                wEx.AgregarValorParametros(idPerfil);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
        }

        public static DataTable ObtenerPerfilPorCampo(String nombreCampo, String valorCampo)
        {
            string nombreSP = "[dbo].[ObtenerPerfilesPorCampo]";

            try
            {
                ContextZ ctx = new ContextZ(TXMode.NEW, true);

                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();

                da.CrearParam("@nombreCampo", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo", CalnevikDbType.STRING, 1000, ParameterDirection.Input, valorCampo);

                DataSet ds = da.EjecutarSPfromXML(nombreSP);
                // Same shape as the id lookup: the first table of the result, or
                // IndexOutOfRangeException (reported as PROGRAMACION) when the procedure returns
                // no table.
                return ds.Tables[0];
            }
            catch (SqlException e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Obtener Perfil Por Campo: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.NO_IDENTIFICADO, e);
                // Name then value, as in the signature, so the recorded list reads as one pair.
                wEx.AgregarValorParametros(nombreCampo, valorCampo);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
            catch (Exception e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Obtener Perfil Por Campo: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.PROGRAMACION, e);
                wEx.AgregarValorParametros(nombreCampo, valorCampo);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
        }
        
        public static DataTable ObtenerPerfilPorCampos(String nombreCampo, String valorCampo, String nombreCampo2, String valorCampo2)
        {
            string nombreSP = "[dbo].[ObtenerPerfilesPorCampos]";

            try
            {
                ContextZ ctx = new ContextZ(TXMode.NEW, true);

                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();

                // Every name parameter in this class is size 100 and every value parameter size
                // 1000. Widening a column used as a value means changing that size in each
                // overload that carries it.
                da.CrearParam("@nombreCampo", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo", CalnevikDbType.STRING, 1000, ParameterDirection.Input, valorCampo);
                da.CrearParam("@nombreCampo2", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombreCampo2);
                da.CrearParam("@valorCampo2", CalnevikDbType.STRING, 1000, ParameterDirection.Input, valorCampo2);

                DataSet ds = da.EjecutarSPfromXML(nombreSP);
                return ds.Tables[0];
            }
            catch (SqlException e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Obtener Perfil Por Campos: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.NO_IDENTIFICADO, e);
                // The four values are recorded in signature order, so in the exception data each
                // name sits directly before its value.
                wEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
            catch (Exception e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Obtener Perfil Por Campos: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.PROGRAMACION, e);
                wEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
        }
        
        public static DataTable ObtenerPerfilPorCampos(String nombreCampo, String valorCampo, String nombreCampo2, String valorCampo2, String nombreCampo3, String valorCampo3)
        {
            string nombreSP = "[dbo].[ObtenerPerfilesPorCampos3]";

            try
            {
                ContextZ ctx = new ContextZ(TXMode.NEW, true);

                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();

                da.CrearParam("@nombreCampo", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo", CalnevikDbType.STRING, 1000, ParameterDirection.Input, valorCampo);
                da.CrearParam("@nombreCampo2", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombreCampo2);
                da.CrearParam("@valorCampo2", CalnevikDbType.STRING, 1000, ParameterDirection.Input, valorCampo2);
                da.CrearParam("@nombreCampo3", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombreCampo3);
                da.CrearParam("@valorCampo3", CalnevikDbType.STRING, 1000, ParameterDirection.Input, valorCampo3);

                DataSet ds = da.EjecutarSPfromXML(nombreSP);
                return ds.Tables[0];
            }
            catch (SqlException e)
            {
                // Apart from the recorded procedure name, the " 3" in this message is the only
                // text that tells a failure here from one in the two-pair overload.
                ObrilinTechException wEx = new ObrilinTechException("Error al Obtener Perfil Por Campos 3: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.NO_IDENTIFICADO, e);
                wEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
            catch (Exception e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Obtener Perfil Por Campos 3: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.PROGRAMACION, e);
                wEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
        }
        
        /// <summary>
        /// Four-pair overload, bound to ObtenerPerfilesPorCampos4. It is the widest lookup offered;
        /// a fifth pair would need its own overload and procedure.
        /// </summary>
        public static DataTable ObtenerPerfilPorCampos(String nombreCampo, String valorCampo, String nombreCampo2, String valorCampo2, String nombreCampo3, String valorCampo3, String nombreCampo4, String valorCampo4)
        {
            string nombreSP = "[dbo].[ObtenerPerfilesPorCampos4]";

            try
            {
                ContextZ ctx = new ContextZ(TXMode.NEW, true);

                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();

                da.CrearParam("@nombreCampo", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo", CalnevikDbType.STRING, 1000, ParameterDirection.Input, valorCampo);
                da.CrearParam("@nombreCampo2", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombreCampo2);
                da.CrearParam("@valorCampo2", CalnevikDbType.STRING, 1000, ParameterDirection.Input, valorCampo2);
                da.CrearParam("@nombreCampo3", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombreCampo3);
                da.CrearParam("@valorCampo3", CalnevikDbType.STRING, 1000, ParameterDirection.Input, valorCampo3);
                da.CrearParam("@nombreCampo4", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombreCampo4);
                da.CrearParam("@valorCampo4", CalnevikDbType.STRING, 1000, ParameterDirection.Input, valorCampo4);

                DataSet ds = da.EjecutarSPfromXML(nombreSP);
                return ds.Tables[0];
            }
            catch (SqlException e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Obtener Perfil Por Campos 4: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.NO_IDENTIFICADO, e);
                // All eight arguments are recorded in signature order, giving four name/value
                // pairs in the exception data.
                wEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
            catch (Exception e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Obtener Perfil Por Campos 4: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.PROGRAMACION, e);
                wEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
        }
        
        /// <summary>
        /// Returns the first table produced by ObtenerPerfilesTodos, which takes no inputs from
        /// this code.
        /// </summary>
        public static DataTable ObtenerPerfilTodos()
        {
            string nombreSP = "[dbo].[ObtenerPerfilesTodos]";

            try
            {
                ContextZ ctx = new ContextZ(TXMode.NEW, true);

                DataAccess da = ContextZ.CurrentConnection;
                // This still runs with no inputs to add. Without it, parameters left on the shared
                // connection by an earlier call would be sent along with this procedure.
                da.removeParams();

                DataSet ds = da.EjecutarSPfromXML(nombreSP);
                return ds.Tables[0];
            }
            catch (SqlException e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Obtener Perfil Todos: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.NO_IDENTIFICADO, e);
                // Called with no arguments, so the exception records an empty value list next to
                // the procedure name.
                wEx.AgregarValorParametros();
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
            catch (Exception e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Obtener Perfil Todos: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.PROGRAMACION, e);
                wEx.AgregarValorParametros();
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
        }

        /// <summary>
        /// Returns one Int32 read back from ObtenerPerfilesMaxId. It takes no inputs and does not
        /// change data itself.
        /// </summary>
        public static Int32 ObtenerPerfilMaxId()
        {
            string nombreSP = "[dbo].[ObtenerPerfilesMaxId]";

            try
            {
                ContextZ ctx = new ContextZ(TXMode.NEW, true);

                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();

                // Reads the first cell of the first row of the first table. An empty table makes
                // Rows[0] throw IndexOutOfRangeException, and a DBNull cell makes Convert.ToInt32
                // throw InvalidCastException; both are reported as PROGRAMACION. A decimal 7.6 in
                // that cell comes back as 8, because Convert.ToInt32 rounds rather than truncates.
                Int32 res = Convert.ToInt32(da.EjecutarSPfromXML(nombreSP).Tables[0].Rows[0][0]);
                return res;
            }
            catch (SqlException e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Obtener Perfil MaxId: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.NO_IDENTIFICADO, e);
                wEx.AgregarValorParametros();
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
            catch (Exception e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Obtener Perfil MaxId: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.PROGRAMACION, e);
                wEx.AgregarValorParametros();
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
        }
        #endregion

        #region ELIMINAR
        /// <summary>
        /// Deletes through EliminarPerfilesPorId using the same id parameter as the lookup. The
        /// method is void, so nothing here reports how many rows, if any, were removed.
        /// </summary>
        public static void EliminarPerfil(Int32 idPerfil)
        {
            string nombreSP = "[dbo].[EliminarPerfilesPorId]";

            try
            {
                ContextZ ctx = new ContextZ(TXMode.NEW, true);

                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();

                da.CrearParam("@IdPerfil", CalnevikDbType.INTEGER, 0, ParameterDirection.Input, idPerfil);

                // The returned DataSet is not read; a normal return only means the call raised no
                // exception.
                da.EjecutarSPfromXML(nombreSP);
            }
            catch (SqlException e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Eliminar Perfil Por Id: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.NO_IDENTIFICADO, e);
                wEx.AgregarValorParametros(idPerfil);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
            catch (Exception e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Eliminar Perfil Por Id: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.PROGRAMACION, e);
                wEx.AgregarValorParametros(idPerfil);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
        }

        /// <summary>
        /// Single-pair delete through EliminarPerfilesPorCampo. Unlike the multi-pair delete
        /// overloads, it adds the name before the value.
        /// </summary>
        public static void EliminarPerfilPorCampo(String nombreCampo, String valorCampo)
        {
            string nombreSP = "[dbo].[EliminarPerfilesPorCampo]";

            try
            {
                ContextZ ctx = new ContextZ(TXMode.NEW, true);

                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();

                da.CrearParam("@nombreCampo", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo", CalnevikDbType.STRING, 1000, ParameterDirection.Input, valorCampo);

                // As in every delete, the result is discarded and an empty match is not
                // distinguished from a removal.
                da.EjecutarSPfromXML(nombreSP);
            }
            catch (SqlException e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Eliminar Perfil Por Campo: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.NO_IDENTIFICADO, e);
                wEx.AgregarValorParametros(nombreCampo, valorCampo);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
            catch (Exception e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Eliminar Perfil Por Campo: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.PROGRAMACION, e);
                wEx.AgregarValorParametros(nombreCampo, valorCampo);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
        }
        
        /// <summary>
        /// Two-pair delete, bound to EliminarPerfilesPorCampos. It uses the same parameter names
        /// and sizes as the two-pair lookup.
        /// </summary>
        public static void EliminarPerfilPorCampos(String nombreCampo, String valorCampo, String nombreCampo2, String valorCampo2)
        {
            string nombreSP = "[dbo].[EliminarPerfilesPorCampos]";

            try
            {
                ContextZ ctx = new ContextZ(TXMode.NEW, true);

                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();

                // In the delete overloads each value is added before its name, with the same
                // sizes as the lookups; parameters are matched by name, so a
                // change here should be checked against the procedure.
                da.CrearParam("@valorCampo", CalnevikDbType.STRING, 1000, ParameterDirection.Input, valorCampo);
                da.CrearParam("@nombreCampo", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo2", CalnevikDbType.STRING, 1000, ParameterDirection.Input, valorCampo2);
                da.CrearParam("@nombreCampo2", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombreCampo2);

                da.EjecutarSPfromXML(nombreSP);
            }
            catch (SqlException e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Eliminar Perfil Por Campos: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.NO_IDENTIFICADO, e);
                // Recorded in signature order, name before value, even though the parameters above
                // were created value first.
                wEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
            catch (Exception e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Eliminar Perfil Por Campos: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.PROGRAMACION, e);
                wEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
        }

        public static void EliminarPerfilPorCampos(String nombreCampo, String valorCampo, String nombreCampo2, String valorCampo2, String nombreCampo3, String valorCampo3)
        {
            string nombreSP = "[dbo].[EliminarPerfilesPorCampos3]";

            try
            {
                ContextZ ctx = new ContextZ(TXMode.NEW, true);

                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();

                da.CrearParam("@valorCampo", CalnevikDbType.STRING, 1000, ParameterDirection.Input, valorCampo);
                da.CrearParam("@nombreCampo", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo2", CalnevikDbType.STRING, 1000, ParameterDirection.Input, valorCampo2);
                da.CrearParam("@nombreCampo2", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombreCampo2);
                da.CrearParam("@valorCampo3", CalnevikDbType.STRING, 1000, ParameterDirection.Input, valorCampo3);
                da.CrearParam("@nombreCampo3", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombreCampo3);

                da.EjecutarSPfromXML(nombreSP);
            }
            catch (SqlException e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Eliminar Perfil Por Campos 3: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.NO_IDENTIFICADO, e);
                // Six values, recorded as three name/value pairs in signature order.
                wEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
            catch (Exception e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Eliminar Perfil Por Campos 3: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.PROGRAMACION, e);
                wEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
        }

        /// <summary>
        /// Four-pair delete, bound to EliminarPerfilesPorCampos4, the widest delete offered.
        /// </summary>
        public static void EliminarPerfilPorCampos(String nombreCampo, String valorCampo, String nombreCampo2, String valorCampo2, String nombreCampo3, String valorCampo3, String nombreCampo4, String valorCampo4)
        {
            string nombreSP = "[dbo].[EliminarPerfilesPorCampos4]";

            try
            {
                ContextZ ctx = new ContextZ(TXMode.NEW, true);

                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();

                da.CrearParam("@valorCampo", CalnevikDbType.STRING, 1000, ParameterDirection.Input, valorCampo);
                da.CrearParam("@nombreCampo", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo2", CalnevikDbType.STRING, 1000, ParameterDirection.Input, valorCampo2);
                da.CrearParam("@nombreCampo2", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombreCampo2);
                da.CrearParam("@valorCampo3", CalnevikDbType.STRING, 1000, ParameterDirection.Input, valorCampo3);
                da.CrearParam("@nombreCampo3", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombreCampo3);
                da.CrearParam("@valorCampo4", CalnevikDbType.STRING, 1000, ParameterDirection.Input, valorCampo4);
                da.CrearParam("@nombreCampo4", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombreCampo4);

                da.EjecutarSPfromXML(nombreSP);
            }
            catch (SqlException e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Eliminar Perfil Por Campos 4: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.NO_IDENTIFICADO, e);
                // Eight values, recorded as four name/value pairs in signature order.
                wEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
            catch (Exception e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Eliminar Perfil Por Campos 4: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.PROGRAMACION, e);
                wEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
        }
        
        /// <summary>
        /// Runs EliminarPerfilesTodos with no inputs. Nothing in this method asks for a condition
        /// or confirmation before the call.
        /// </summary>
        public static void EliminarPerfilTodos()
        {
            string nombreSP = "[dbo].[EliminarPerfilesTodos]";

            try
            {
                ContextZ ctx = new ContextZ(TXMode.NEW, true);

                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();

                // The result is discarded, as in the other deletes.
                da.EjecutarSPfromXML(nombreSP);
            }
            catch (SqlException e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Eliminar Perfil Todos: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.NO_IDENTIFICADO, e);
                wEx.AgregarValorParametros();
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
            catch (Exception e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Eliminar Perfil Todos: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.PROGRAMACION, e);
                wEx.AgregarValorParametros();
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
        }
        #endregion

        #region INSERT / UPDATE
        /// <summary>
        /// Sends the caller's idPerfil with nombre (string, size 100), descripcion (string, size
        /// 300) and activo (BOOL). It returns the Int32 read back from the procedure's result, not
        /// the idPerfil passed in, so the value returned comes from the database.
        /// </summary>
        public static Int32 InsertarPerfil(Int32 idPerfil, String nombre, String descripcion, Boolean activo)
        {
            string nombreSP = "[dbo].[InsertarPerfiles]";

            try
            {
                ContextZ ctx = new ContextZ(TXMode.NEW, true);

                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();
                
                da.CrearParam("@IdPerfil", CalnevikDbType.INTEGER, 0, ParameterDirection.Input, idPerfil);
                da.CrearParam("@Nombre", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombre);
                da.CrearParam("@Descripcion", CalnevikDbType.STRING, 300, ParameterDirection.Input, descripcion);
                // activo is a non-nullable Boolean here, so true or false is always sent; only
                // BuscarPerfil accepts a missing flag.
                da.CrearParam("@Activo", CalnevikDbType.BOOL, 0, ParameterDirection.Input, activo);
                
                // The id is read from the first cell of the first table returned; a missing
                // result or a value that cannot be converted throws and is reported as
                // PROGRAMACION.
                Int32 identity = Convert.ToInt32(da.EjecutarSPfromXML(nombreSP).Tables[0].Rows[0][0]);
                return identity;
            }
            catch (SqlException e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Insertar Perfil: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.NO_IDENTIFICADO, e);
                // The four inputs are recorded in signature order whether the failure came from
                // the call itself or from reading the returned id.
                wEx.AgregarValorParametros(idPerfil, nombre, descripcion, activo);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
            catch (Exception e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Insertar Perfil: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.PROGRAMACION, e);
                wEx.AgregarValorParametros(idPerfil, nombre, descripcion, activo);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
        }
        
        /// <summary>
        /// Uses the same four parameters, types and sizes as InsertarPerfil, but reads nothing
        /// back. A change to a column size touches both parameter lists.
        /// </summary>
        public static void ModificarPerfil(Int32 idPerfil, String nombre, String descripcion, Boolean activo)
        {
            string nombreSP = "[dbo].[ModificarPerfiles]";

            try
            {
                ContextZ ctx = new ContextZ(TXMode.NEW, true);

                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();

                da.CrearParam("@IdPerfil", CalnevikDbType.INTEGER, 0, ParameterDirection.Input, idPerfil);
                da.CrearParam("@Nombre", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombre);
                da.CrearParam("@Descripcion", CalnevikDbType.STRING, 300, ParameterDirection.Input, descripcion);
                da.CrearParam("@Activo", CalnevikDbType.BOOL, 0, ParameterDirection.Input, activo);

                // The result is discarded, so an id that matches no row is not reported here.
                da.EjecutarSPfromXML(nombreSP);
            }
            catch (SqlException e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Modificar Perfil: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.NO_IDENTIFICADO, e);
                wEx.AgregarValorParametros(idPerfil, nombre, descripcion, activo);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
            catch (Exception e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Modificar Perfil: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.PROGRAMACION, e);
                wEx.AgregarValorParametros(idPerfil, nombre, descripcion, activo);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
        }
        #endregion

        #region OTROS
        /// <summary>
        /// Searches with the same names and sizes as insert and update, minus the id. activo is
        /// bool?, so a caller can pass null, and CrearParam receives that null as given; what null
        /// or empty inputs mean for the search is decided by the procedure.
        /// </summary>
        public static DataTable BuscarPerfil(String nombre, String descripcion, bool? activo)
        {
            string nombreSP = "[dbo].[BuscarPerfiles]"; 
            
            try
            {
                ContextZ ctx = new ContextZ(TXMode.NEW, true);

                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();

                da.CrearParam("@Nombre", CalnevikDbType.STRING, 100, ParameterDirection.Input, nombre);
                da.CrearParam("@Descripcion", CalnevikDbType.STRING, 300, ParameterDirection.Input, descripcion);
                // This is the only parameter in the class built from a nullable value; CrearParam
                // decides how a null is handed to the database.
                da.CrearParam("@Activo", CalnevikDbType.BOOL, 0, ParameterDirection.Input, activo);

                DataSet ds = da.EjecutarSPfromXML(nombreSP);
                // As in the other reads, only the first result table is returned.
                return ds.Tables[0];
            }
            catch (SqlException e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Buscar Perfil: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.NO_IDENTIFICADO, e);
                // The three inputs are recorded in signature order, including a null activo.
                wEx.AgregarValorParametros(nombre, descripcion, activo);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
            catch (Exception e)
            {
                ObrilinTechException wEx = new ObrilinTechException("Error al Buscar Perfil: " + e.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.PROGRAMACION, e);
                wEx.AgregarValorParametros(nombre, descripcion, activo);
                wEx.AgregarSP(nombreSP);
                throw wEx;
            }
        }
        #endregion
    }
}
