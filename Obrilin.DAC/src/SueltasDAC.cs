/*
 * Static wrappers turn each release query, delete, insert, update or search into a call to one
 * fixed stored procedure, and return the first result table when the method returns anything.
 * Every method runs the same steps in the same order: construct a ContextZ with TXMode.Auto, read
 * the static ContextZ.CurrentConnection, call removeParams, add typed input parameters with
 * CrearParam, then call EjecutarSPfromXML. The DataAccess object comes from a static property
 * rather than being created locally, so consecutive calls may share it, and removeParams is called
 * before the first CrearParam in every method. The query methods return ds.Tables[0] as it is, and
 * ObtenerSueltaMaxId reads one cell from it. The delete, insert and update methods ignore the
 * DataSet. Failures are wrapped in two ways: SqlException becomes TipoError.SQLFailure and any
 * other exception becomes TipoError.GenericFailure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Calnevik.DAC.SqlServerCe;
using Obrilin.Exceptions;

namespace Obrilin.DAC
{
	/// <summary>
	/// Data access for releases. Every method runs one stored procedure through the current
	/// ContextZ connection. Any failure is rethrown as a ObrilinTechException that carries the
	/// procedure name and the argument values.
	/// </summary>
	public class SueltasDAC
	{
        /// <summary>
        /// Returns the first result table of ObtenerSueltaPorId for one id. The table is passed
        /// back as the procedure produced it, with no check on its row count, so callers must
        /// handle both zero rows and more than one row.
        /// </summary>
        public static DataTable ObtenerSueltaPorId(decimal idSuelta)
        {
            // Declared outside the try so that both catch blocks can still reach it and record it
            // with AgregarSP.
            string strSP = "[dbo].[ObtenerSueltaPorId]";
            try
            {
                // The ContextZ is constructed before ContextZ.CurrentConnection is read on the
                // next line. Every method in the class keeps this order, and a change should
                // preserve it.
                ContextZ con = new ContextZ(TXMode.Auto, true);
                DataAccess da = ContextZ.CurrentConnection;
                // Called before any parameter is added, so that the procedure is sent only the
                // parameters created in this method and not ones from an earlier call on the same
                // DataAccess.
                da.removeParams();
                // The decimal id is bound with CalnevikDbType.Money and size 0. EliminarSuelta
                // uses the same binding for its id.
                da.CrearParam("@IdSuelta", CalnevikDbType.Money, 0, ParameterDirection.Input, idSuelta);
                // Runs strSP with the parameter list built above and returns a DataSet holding
                // whatever result sets the procedure produced.
                DataSet ds = da.EjecutarSPfromXML(strSP);
                // If the DataSet has no tables, the indexer throws IndexOutOfRangeException. The
                // second catch block below wraps it as GenericFailure.
                return ds.Tables[0];
            }
            catch (SqlException e)
            {
                // SqlException is caught before the general Exception handler, so database errors
                // are tagged SQLFailure. The message is the fixed prefix followed by e.Message,
                // and e goes in as the third constructor argument. Callers therefore receive an
                // ObrilinTechException rather than the SqlException itself.
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Obtener Suelta Por Id: " + e.Message, ObrilinTechException.TipoError.SQLFailure, e);
                zamatechexception.AgregarValorParametros(idSuelta);
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
            catch (Exception e)
            {
                // Catches everything else raised in the try, such as an exception from the
                // Tables[0] lookup or from CrearParam. An exception thrown inside the SqlException
                // handler above is not caught here, because both handlers belong to the same try.
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Obtener Suelta Por Id: " + e.Message, ObrilinTechException.TipoError.GenericFailure, e);
                zamatechexception.AgregarValorParametros(idSuelta);
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
        }

        /// <summary>
        /// Queries by one field-name/value pair, both passed as text to ObtenerSueltaPorCampo. The
        /// procedure decides what the name refers to and how the value is compared.
        /// </summary>
        public static DataTable ObtenerSueltaPorCampo(string nombreCampo, string valorCampo)
        {
            string strSP = "[dbo].[ObtenerSueltaPorCampo]";
            try
            {
                ContextZ con = new ContextZ(TXMode.Auto, true);
                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();
                // The name is declared with size 100 and the value with size 1000. The 2-, 3- and
                // 4-pair query overloads below use the same sizes for each pair.
                da.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
                DataSet ds = da.EjecutarSPfromXML(strSP);
                return ds.Tables[0];
            }
            catch (SqlException e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Obtener Suelta Por Campo: " + e.Message, ObrilinTechException.TipoError.SQLFailure, e);
                // Arguments are recorded in signature order, name then value, so the exception
                // shows exactly what the caller passed.
                zamatechexception.AgregarValorParametros(nombreCampo,valorCampo);
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
            catch (Exception e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Obtener Suelta Por Campo: " + e.Message, ObrilinTechException.TipoError.GenericFailure, e);
                zamatechexception.AgregarValorParametros(nombreCampo,valorCampo);
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
        }

        /// <summary>
        /// Overload for two name/value pairs. Overloads are told apart only by argument count: 4, 6
        /// or 8 strings select ObtenerSueltaPorCampos, ObtenerSueltaPorCampos3 or
        /// ObtenerSueltaPorCampos4.
        /// </summary>
        public static DataTable ObtenerSueltaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            // The procedure for two pairs has no numeric suffix, unlike the 3- and 4-pair
            // procedures.
            string strSP = "[dbo].[ObtenerSueltaPorCampos]";
            try
            {
                ContextZ con = new ContextZ(TXMode.Auto, true);
                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();
                da.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
                da.CrearParam("@nombreCampo2", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo2);
                da.CrearParam("@valorCampo2", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo2);
                // All four parameters go in one call, so the procedure receives both pairs
                // together.
                DataSet ds = da.EjecutarSPfromXML(strSP);
                return ds.Tables[0];
            }
            catch (SqlException e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Obtener Suelta Por Campos: " + e.Message, ObrilinTechException.TipoError.SQLFailure, e);
                zamatechexception.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2);
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
            catch (Exception e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Obtener Suelta Por Campos: " + e.Message, ObrilinTechException.TipoError.GenericFailure, e);
                zamatechexception.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2);
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
        }

        /// <summary>
        /// Overload for three pairs, sent to the procedure with suffix 3. The error message also
        /// carries "3", so a logged failure shows which overload ran.
        /// </summary>
        public static DataTable ObtenerSueltaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            string strSP = "[dbo].[ObtenerSueltaPorCampos3]";
            try
            {
                ContextZ con = new ContextZ(TXMode.Auto, true);
                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();
                da.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
                da.CrearParam("@nombreCampo2", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo2);
                da.CrearParam("@valorCampo2", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo2);
                da.CrearParam("@nombreCampo3", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo3);
                da.CrearParam("@valorCampo3", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo3);
                DataSet ds = da.EjecutarSPfromXML(strSP);
                return ds.Tables[0];
            }
            catch (SqlException e)
            {
                // Records all six arguments in pair order: nombreCampo, valorCampo, then the
                // second and third pairs.
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Obtener Suelta Por Campos 3: " + e.Message, ObrilinTechException.TipoError.SQLFailure, e);
                zamatechexception.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3);
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
            catch (Exception e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Obtener Suelta Por Campos 3: " + e.Message, ObrilinTechException.TipoError.GenericFailure, e);
                zamatechexception.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3);
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
        }

        public static DataTable ObtenerSueltaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            string strSP = "[dbo].[ObtenerSueltaPorCampos4]";
            try
            {
                ContextZ con = new ContextZ(TXMode.Auto, true);
                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();
                da.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo);
                da.CrearParam("@nombreCampo2", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo2);
                da.CrearParam("@valorCampo2", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo2);
                da.CrearParam("@nombreCampo3", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo3);
                da.CrearParam("@valorCampo3", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo3);
                da.CrearParam("@nombreCampo4", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo4);
                da.CrearParam("@valorCampo4", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, valorCampo4);
                DataSet ds = da.EjecutarSPfromXML(strSP);
                // Returns the first result table without inspecting it, as the smaller overloads
                // do.
                return ds.Tables[0];
            }
            catch (SqlException e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Obtener Suelta Por Campos 4: " + e.Message, ObrilinTechException.TipoError.SQLFailure, e);
                zamatechexception.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3,nombreCampo4,valorCampo4);
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
            catch (Exception e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Obtener Suelta Por Campos 4: " + e.Message, ObrilinTechException.TipoError.GenericFailure, e);
                zamatechexception.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3,nombreCampo4,valorCampo4);
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
        }

        /// <summary>
        /// Returns the whole first result table of ObtenerSueltaTodos, with no filter or paging
        /// applied here.
        /// </summary>
        public static DataTable ObtenerSueltaTodos()
        {
            string strSP = "[dbo].[ObtenerSueltaTodos]";
            try
            {
                ContextZ con = new ContextZ(TXMode.Auto, true);
                DataAccess da = ContextZ.CurrentConnection;
                // No parameters are added, but the list is still cleared first, so anything left
                // on the DataAccess from an earlier call is not sent with this procedure.
                da.removeParams();
                DataSet ds = da.EjecutarSPfromXML(strSP);
                return ds.Tables[0];
            }
            catch (SqlException e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Obtener Suelta Todos: " + e.Message, ObrilinTechException.TipoError.SQLFailure, e);
                // Called with no arguments because there are none to record. Every wrapped
                // exception in this class still passes through the same AgregarValorParametros
                // then AgregarSP steps.
                zamatechexception.AgregarValorParametros();
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
            catch (Exception e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Obtener Suelta Todos: " + e.Message, ObrilinTechException.TipoError.GenericFailure, e);
                zamatechexception.AgregarValorParametros();
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
        }

        /// <summary>
        /// Returns the first cell of the first row of ObtenerSueltaMaxId's result, converted to
        /// int.
        /// </summary>
        public static int ObtenerSueltaMaxId()
        {
            string strSP = "[dbo].[ObtenerSueltaMaxId]";
            try
            {
                ContextZ con = new ContextZ(TXMode.Auto, true);
                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();

                // Takes Tables[0].Rows[0][0]. If that cell holds the int 57, the method returns
                // 57. A decimal 12.5 becomes 12, because Convert.ToInt32 rounds halves to the even
                // neighbour. A DBNull cell makes Convert.ToInt32 throw InvalidCastException, and a
                // table with no rows throws IndexOutOfRangeException. Both end up as
                // GenericFailure in the second catch.
                int iRetorno = Convert.ToInt32((da.EjecutarSPfromXML(strSP)).Tables[0].Rows[0][0]);
                return iRetorno;
            }
            catch (SqlException e)
            {
                // Only an exception from the procedure itself lands here. Conversion and indexing
                // errors from the line above go to the general handler.
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Obtener Suelta MaxId: " + e.Message, ObrilinTechException.TipoError.SQLFailure, e);
                zamatechexception.AgregarValorParametros();
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
            catch (Exception e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Obtener Suelta MaxId: " + e.Message, ObrilinTechException.TipoError.GenericFailure, e);
                zamatechexception.AgregarValorParametros();
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
        }

        /// <summary>
        /// Deletes by id through EliminarSueltaPorId and returns nothing. The only signal to the
        /// caller is whether an exception is thrown, so an id that matches no row looks the same as
        /// a successful delete unless the procedure raises an error.
        /// </summary>
        public static void EliminarSuelta(decimal idSuelta)
        {
            string strSP = "[dbo].[EliminarSueltaPorId]";
            try
            {
                ContextZ con = new ContextZ(TXMode.Auto, true);
                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();
                // The id is bound as Money with size 0, matching ObtenerSueltaPorId.
                da.CrearParam("@IdSuelta", CalnevikDbType.Money, 0, ParameterDirection.Input,idSuelta);
                // The call is made for its effect on the database; the returned DataSet is not
                // read.
                DataSet ds = da.EjecutarSPfromXML(strSP);
            }
            catch (SqlException e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Eliminar Suelta Por Id: " + e.Message, ObrilinTechException.TipoError.SQLFailure, e);
                zamatechexception.AgregarValorParametros(idSuelta);
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
            catch (Exception e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Eliminar Suelta Por Id: " + e.Message, ObrilinTechException.TipoError.GenericFailure, e);
                zamatechexception.AgregarValorParametros(idSuelta);
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
        }

        /// <summary>
        /// Deletes through one field-name/value pair. Which rows are removed is decided by
        /// EliminarSueltaPorCampo from the two strings passed in.
        /// </summary>
        public static void EliminarSueltaPorCampo(string nombreCampo, string valorCampo)
        {
            string strSP = "[dbo].[EliminarSueltaPorCampo]";
            try
            {
                ContextZ con = new ContextZ(TXMode.Auto, true);
                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();
                da.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input,valorCampo);
                // As in the other delete methods, any result set the procedure returns is not
                // read.
                DataSet ds = da.EjecutarSPfromXML(strSP);
            }
            catch (SqlException e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Eliminar Suelta Por Campo: " + e.Message, ObrilinTechException.TipoError.SQLFailure, e);
                zamatechexception.AgregarValorParametros(nombreCampo,valorCampo);
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
            catch (Exception e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Eliminar Suelta Por Campo: " + e.Message, ObrilinTechException.TipoError.GenericFailure, e);
                zamatechexception.AgregarValorParametros(nombreCampo,valorCampo);
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
        }

        public static void EliminarSueltaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            string strSP = "[dbo].[EliminarSueltaPorCampos]";
            try
            {
                ContextZ con = new ContextZ(TXMode.Auto, true);
                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();
                // Sizes are given per parameter in this call; each value/name pair is added as a
                // pair before the next pair.
                da.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, valorCampo);
                da.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input,nombreCampo);
                da.CrearParam("@valorCampo2", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, valorCampo2);
                da.CrearParam("@nombreCampo2", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input,nombreCampo2);
                DataSet ds = da.EjecutarSPfromXML(strSP);
            }
            catch (SqlException e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Eliminar Suelta Por Campos: " + e.Message, ObrilinTechException.TipoError.SQLFailure, e);
                // Records arguments in signature order, name then value, which is not the order
                // the parameters were created in above.
                zamatechexception.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2);
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
            catch (Exception e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Eliminar Suelta Por Campos: " + e.Message, ObrilinTechException.TipoError.GenericFailure, e);
                zamatechexception.AgregarValorParametros(nombreCampo,valorCampo, nombreCampo2, valorCampo2);
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
        }

        /// <summary>
        /// Three-pair delete through EliminarSueltaPorCampos3, selected by the six-string
        /// signature.
        /// </summary>
        public static void EliminarSueltaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            string strSP = "[dbo].[EliminarSueltaPorCampos3]";
            try
            {
                ContextZ con = new ContextZ(TXMode.Auto, true);
                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();
                // Each pair is added value-first, then name, and the three pairs follow one after
                // another.
                da.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, valorCampo);
                da.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, nombreCampo);
                da.CrearParam("@valorCampo2", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, valorCampo2);
                da.CrearParam("@nombreCampo2", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input, nombreCampo2);
                da.CrearParam("@valorCampo3", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, valorCampo3);
                da.CrearParam("@nombreCampo3", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input,nombreCampo3);
                DataSet ds = da.EjecutarSPfromXML(strSP);
            }
            catch (SqlException e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Eliminar Suelta Por Campos 3: " + e.Message, ObrilinTechException.TipoError.SQLFailure, e);
                // The recorded argument order follows the method signature, pair by pair.
                zamatechexception.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3);
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
            catch (Exception e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Eliminar Suelta Por Campos 3: " + e.Message, ObrilinTechException.TipoError.GenericFailure, e);
                zamatechexception.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3);
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
        }

        /// <summary>
        /// Four-pair delete through EliminarSueltaPorCampos4, the widest delete overload.
        /// </summary>
        public static void EliminarSueltaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            string strSP = "[dbo].[EliminarSueltaPorCampos4]";
            try
            {
                ContextZ con = new ContextZ(TXMode.Auto, true);
                DataAccess da = ContextZ.CurrentConnection;
                da.removeParams();
                // Parameters are created in value/name order for each of the four pairs, in pair
                // order 1 to 4.
                da.CrearParam("@valorCampo", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, valorCampo);
                da.CrearParam("@nombreCampo", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input,nombreCampo);
                da.CrearParam("@valorCampo2", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, valorCampo2);
                da.CrearParam("@nombreCampo2", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input,nombreCampo2);
                da.CrearParam("@valorCampo3", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, valorCampo3);
                da.CrearParam("@nombreCampo3", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input,nombreCampo3);
                da.CrearParam("@valorCampo4", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, valorCampo4);
                da.CrearParam("@nombreCampo4", CalnevikDbType.NVarChar, 1000, ParameterDirection.Input,nombreCampo4);
                DataSet ds = da.EjecutarSPfromXML(strSP);
            }
            catch (SqlException e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Eliminar Suelta Por Campos 4: " + e.Message, ObrilinTechException.TipoError.SQLFailure, e);
                zamatechexception.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3,nombreCampo4,valorCampo4);
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
            catch (Exception e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Eliminar Suelta Por Campos 4: " + e.Message, ObrilinTechException.TipoError.GenericFailure, e);
                zamatechexception.AgregarValorParametros(nombreCampo,valorCampo,nombreCampo2,valorCampo2,nombreCampo3,valorCampo3,nombreCampo4,valorCampo4);
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
        }

        /// <summary>
        /// Runs EliminarSueltaTodos with no parameters. No condition is passed from here, so what
        /// it removes depends entirely on the procedure.
        /// </summary>
        public static void EliminarSueltaTodos()
        {
            string strSP = "[dbo].[EliminarSueltaTodos]";
            try
            {
                ContextZ con = new ContextZ(TXMode.Auto, true);
                DataAccess da = ContextZ.CurrentConnection;
                // The list is cleared even with no parameters to add, for the same reason as in
                // ObtenerSueltaTodos.
                da.removeParams();
                DataSet ds = da.EjecutarSPfromXML(strSP);
            }
            catch (SqlException e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Eliminar Suelta Todos: " + e.Message, ObrilinTechException.TipoError.SQLFailure, e);
                zamatechexception.AgregarValorParametros();
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
            catch (Exception e)
            {
                ObrilinTechException zamatechexception = new ObrilinTechException("Error al Eliminar Suelta Todos: " + e.Message, ObrilinTechException.TipoError.GenericFailure, e);
                zamatechexception.AgregarValorParametros();
                zamatechexception.AgregarSP(strSP);
                throw zamatechexception;
            }
        }

		/// <summary>
		/// Sends 26 values to InsertarSuelta. The id is supplied by the caller as a non-nullable
		/// Int32 and is not generated here. Every other value type is nullable and the strings may
		/// be null; how a null is sent is decided by CrearParam.
		/// </summary>
		public static void InsertarSuelta(Int32 idSuelta, DateTime? fechaLargada, DateTime? horaLargada, String lugar, decimal? latitud, decimal? longitud, decimal? distancia, decimal? angulo, String observaciones, DateTime? puestaSol1erDia, DateTime? puestaSol3erDia, DateTime? salidaSol2doDia, DateTime? salidaSol3erDia, DateTime? salidaSol4toDia, DateTime? puestaSol2doDia, String sentido, String vientoDesde, String carreraDesde, String intensidad, decimal? anguloAjuste, DateTime? fechaCierre, DateTime? horaCierre, DateTime? fechaApertura, DateTime? horaApertura, Int32? maximoCarreraAnormal, decimal? vueloMinimo)
		{
			string strSP = "[dbo].[InsertarSuelta]";
			try
			{
				ContextZ con = new ContextZ(TXMode.Auto, true);
				DataAccess da = ContextZ.CurrentConnection;
				da.removeParams();
				// Unlike the Obtener and Eliminar methods, the id here is bound as Int rather than
				// Money.
				da.CrearParam("@IdSuelta", CalnevikDbType.Int, 0, ParameterDirection.Input, idSuelta);
				// Dates and times are separate parameters, for example FechaLargada and
				// HoraLargada. Each one carries a complete DateTime value, and any combining is
				// left to the procedure.
				da.CrearParam("@FechaLargada", CalnevikDbType.DateTime, 0, ParameterDirection.Input, fechaLargada);
				da.CrearParam("@HoraLargada", CalnevikDbType.DateTime, 0, ParameterDirection.Input, horaLargada);
				// Text sizes set here are 100 for Lugar, 200 for Observaciones, 50 for sentido and
				// 100 for the wind, race and intensity fields. BuscarSuelta uses the same sizes
				// for those six fields.
				da.CrearParam("@Lugar", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, lugar);
				// Coordinates, distance and angles, including AnguloAjuste and VueloMinimo, are
				// sent as nullable decimals bound with CalnevikDbType.Money.
				da.CrearParam("@Latitud", CalnevikDbType.Money, 0, ParameterDirection.Input, latitud);
				da.CrearParam("@Longitud", CalnevikDbType.Money, 0, ParameterDirection.Input, longitud);
				da.CrearParam("@Distancia", CalnevikDbType.Money, 0, ParameterDirection.Input, distancia);
				da.CrearParam("@Angulo", CalnevikDbType.Money, 0, ParameterDirection.Input, angulo);
				da.CrearParam("@Observaciones", CalnevikDbType.NVarChar, 200, ParameterDirection.Input, observaciones);
				// The sunrise and sunset values are added in the same order as the signature lists
				// them: puestaSol1erDia, puestaSol3erDia, the three SalidaSol values, then
				// PuestaSol2doDia.
				da.CrearParam("@puestaSol1erDia", CalnevikDbType.DateTime, 0, ParameterDirection.Input, puestaSol1erDia);
				da.CrearParam("@puestaSol3erDia", CalnevikDbType.DateTime, 0, ParameterDirection.Input, puestaSol3erDia);
				da.CrearParam("@SalidaSol2doDia", CalnevikDbType.DateTime, 0, ParameterDirection.Input, salidaSol2doDia);
				da.CrearParam("@SalidaSol3erDia", CalnevikDbType.DateTime, 0, ParameterDirection.Input, salidaSol3erDia);
				da.CrearParam("@SalidaSol4toDia", CalnevikDbType.DateTime, 0, ParameterDirection.Input, salidaSol4toDia);
				da.CrearParam("@PuestaSol2doDia", CalnevikDbType.DateTime, 0, ParameterDirection.Input, puestaSol2doDia);
				da.CrearParam("@sentido", CalnevikDbType.NVarChar, 50, ParameterDirection.Input, sentido);
				da.CrearParam("@vientoDesde", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, vientoDesde);
				da.CrearParam("@carreraDesde", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, carreraDesde);
				da.CrearParam("@intensidad", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, intensidad);
				da.CrearParam("@AnguloAjuste", CalnevikDbType.Money, 0, ParameterDirection.Input, anguloAjuste);
				da.CrearParam("@FechaCierre", CalnevikDbType.DateTime, 0, ParameterDirection.Input, fechaCierre);
				da.CrearParam("@HoraCierre", CalnevikDbType.DateTime, 0, ParameterDirection.Input, horaCierre);
				da.CrearParam("@FechaApertura", CalnevikDbType.DateTime, 0, ParameterDirection.Input, fechaApertura);
				da.CrearParam("@HoraApertura", CalnevikDbType.DateTime, 0, ParameterDirection.Input, horaApertura);
				// The only nullable integer in the list, bound as Int.
				da.CrearParam("@maximoCarreraAnormal", CalnevikDbType.Int, 0, ParameterDirection.Input, maximoCarreraAnormal);
				da.CrearParam("@VueloMinimo", CalnevikDbType.Money, 0, ParameterDirection.Input, vueloMinimo);
				// The DataSet is not read, so an id or value generated by the procedure does not
				// reach the caller.
				DataSet ds = da.EjecutarSPfromXML(strSP);
	        }
	        catch (SqlException e)
	        {
				ObrilinTechException zamatechexception = new ObrilinTechException("Error al Insertar Suelta: " + e.Message, ObrilinTechException.TipoError.SQLFailure, e);
				// All 26 arguments are recorded in signature order, so the exception shows the
				// full row the caller tried to insert.
				zamatechexception.AgregarValorParametros(idSuelta,fechaLargada,horaLargada,lugar,latitud,longitud,distancia,angulo,observaciones,puestaSol1erDia,puestaSol3erDia,salidaSol2doDia,salidaSol3erDia,salidaSol4toDia,puestaSol2doDia,sentido,vientoDesde,carreraDesde,intensidad,anguloAjuste,fechaCierre,horaCierre,fechaApertura,horaApertura,maximoCarreraAnormal,vueloMinimo);
				zamatechexception.AgregarSP(strSP);
				throw zamatechexception;
			}
			catch (Exception e)
			{
				ObrilinTechException zamatechexception = new ObrilinTechException("Error al Insertar Suelta: " + e.Message, ObrilinTechException.TipoError.GenericFailure, e);
				zamatechexception.AgregarValorParametros(idSuelta,fechaLargada,horaLargada,lugar,latitud,longitud,distancia,angulo,observaciones,puestaSol1erDia,puestaSol3erDia,salidaSol2doDia,salidaSol3erDia,salidaSol4toDia,puestaSol2doDia,sentido,vientoDesde,carreraDesde,intensidad,anguloAjuste,fechaCierre,horaCierre,fechaApertura,horaApertura,maximoCarreraAnormal,vueloMinimo);
				zamatechexception.AgregarSP(strSP);
				throw zamatechexception;
			}
		}

		/// <summary>
		/// Takes the same 26 arguments and creates the same parameters as InsertarSuelta; only the
		/// procedure name and the error message differ. A column added to one of the two must be
		/// added to both lists and to both AgregarValorParametros calls.
		/// </summary>
		public static void ModificarSuelta(Int32 idSuelta, DateTime? fechaLargada, DateTime? horaLargada, String lugar, decimal? latitud, decimal? longitud, decimal? distancia, decimal? angulo, String observaciones, DateTime? puestaSol1erDia, DateTime? puestaSol3erDia, DateTime? salidaSol2doDia, DateTime? salidaSol3erDia, DateTime? salidaSol4toDia, DateTime? puestaSol2doDia, String sentido, String vientoDesde, String carreraDesde, String intensidad, decimal? anguloAjuste, DateTime? fechaCierre, DateTime? horaCierre, DateTime? fechaApertura, DateTime? horaApertura, Int32? maximoCarreraAnormal, decimal? vueloMinimo)
		{
			string strSP = "[dbo].[ModificarSuelta]";
			try
			{
				ContextZ con = new ContextZ(TXMode.Auto, true);
				DataAccess da = ContextZ.CurrentConnection;
				da.removeParams();
				// idSuelta identifies the release for the procedure and is bound as Int, as in
				// InsertarSuelta.
				da.CrearParam("@IdSuelta", CalnevikDbType.Int, 0, ParameterDirection.Input, idSuelta);
				da.CrearParam("@FechaLargada", CalnevikDbType.DateTime, 0, ParameterDirection.Input, fechaLargada);
				da.CrearParam("@HoraLargada", CalnevikDbType.DateTime, 0, ParameterDirection.Input, horaLargada);
				da.CrearParam("@Lugar", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, lugar);
				da.CrearParam("@Latitud", CalnevikDbType.Money, 0, ParameterDirection.Input, latitud);
				da.CrearParam("@Longitud", CalnevikDbType.Money, 0, ParameterDirection.Input, longitud);
				da.CrearParam("@Distancia", CalnevikDbType.Money, 0, ParameterDirection.Input, distancia);
				da.CrearParam("@Angulo", CalnevikDbType.Money, 0, ParameterDirection.Input, angulo);
				da.CrearParam("@Observaciones", CalnevikDbType.NVarChar, 200, ParameterDirection.Input, observaciones);
				da.CrearParam("@puestaSol1erDia", CalnevikDbType.DateTime, 0, ParameterDirection.Input, puestaSol1erDia);
				da.CrearParam("@puestaSol3erDia", CalnevikDbType.DateTime, 0, ParameterDirection.Input, puestaSol3erDia);
				da.CrearParam("@SalidaSol2doDia", CalnevikDbType.DateTime, 0, ParameterDirection.Input, salidaSol2doDia);
				da.CrearParam("@SalidaSol3erDia", CalnevikDbType.DateTime, 0, ParameterDirection.Input, salidaSol3erDia);
				da.CrearParam("@SalidaSol4toDia", CalnevikDbType.DateTime, 0, ParameterDirection.Input, salidaSol4toDia);
				da.CrearParam("@PuestaSol2doDia", CalnevikDbType.DateTime, 0, ParameterDirection.Input, puestaSol2doDia);
				da.CrearParam("@sentido", CalnevikDbType.NVarChar, 50, ParameterDirection.Input, sentido);
				da.CrearParam("@vientoDesde", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, vientoDesde);
				da.CrearParam("@carreraDesde", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, carreraDesde);
				da.CrearParam("@intensidad", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, intensidad);
				da.CrearParam("@AnguloAjuste", CalnevikDbType.Money, 0, ParameterDirection.Input, anguloAjuste);
				da.CrearParam("@FechaCierre", CalnevikDbType.DateTime, 0, ParameterDirection.Input, fechaCierre);
				da.CrearParam("@HoraCierre", CalnevikDbType.DateTime, 0, ParameterDirection.Input, horaCierre);
				da.CrearParam("@FechaApertura", CalnevikDbType.DateTime, 0, ParameterDirection.Input, fechaApertura);
				da.CrearParam("@HoraApertura", CalnevikDbType.DateTime, 0, ParameterDirection.Input, horaApertura);
				da.CrearParam("@maximoCarreraAnormal", CalnevikDbType.Int, 0, ParameterDirection.Input, maximoCarreraAnormal);
				da.CrearParam("@VueloMinimo", CalnevikDbType.Money, 0, ParameterDirection.Input, vueloMinimo);
				// The update's outcome is seen only through exceptions; no row count or result set
				// reaches the caller.
				DataSet ds = da.EjecutarSPfromXML(strSP);
	        }
	        catch (SqlException e)
	        {
				ObrilinTechException zamatechexception = new ObrilinTechException("Error al Modificar Suelta: " + e.Message, ObrilinTechException.TipoError.SQLFailure, e);
				// Records the full set of 26 values, in the same order as InsertarSuelta records
				// them.
				zamatechexception.AgregarValorParametros(idSuelta,fechaLargada,horaLargada,lugar,latitud,longitud,distancia,angulo,observaciones,puestaSol1erDia,puestaSol3erDia,salidaSol2doDia,salidaSol3erDia,salidaSol4toDia,puestaSol2doDia,sentido,vientoDesde,carreraDesde,intensidad,anguloAjuste,fechaCierre,horaCierre,fechaApertura,horaApertura,maximoCarreraAnormal,vueloMinimo);
				zamatechexception.AgregarSP(strSP);
				throw zamatechexception;
			}
			catch (Exception e)
			{
				ObrilinTechException zamatechexception = new ObrilinTechException("Error al Modificar Suelta: " + e.Message, ObrilinTechException.TipoError.GenericFailure, e);
				zamatechexception.AgregarValorParametros(idSuelta,fechaLargada,horaLargada,lugar,latitud,longitud,distancia,angulo,observaciones,puestaSol1erDia,puestaSol3erDia,salidaSol2doDia,salidaSol3erDia,salidaSol4toDia,puestaSol2doDia,sentido,vientoDesde,carreraDesde,intensidad,anguloAjuste,fechaCierre,horaCierre,fechaApertura,horaApertura,maximoCarreraAnormal,vueloMinimo);
				zamatechexception.AgregarSP(strSP);
				throw zamatechexception;
			}
		}

		/// <summary>
		/// Searches by six text fields and returns the first result table. How empty or null
		/// filters are treated is up to BuscarSuelta.
		/// </summary>
		public static DataTable BuscarSuelta(string lugar, string observaciones, string sentido, string vientoDesde, string carreraDesde, string intensidad)
		{
			string strSP = "[dbo].[BuscarSuelta]";
			try
			{
				ContextZ con = new ContextZ(TXMode.Auto, true);
				DataAccess da = ContextZ.CurrentConnection;
				da.removeParams();
				// Filter parameters use the same names and sizes as the matching columns in
				// InsertarSuelta and ModificarSuelta.
				da.CrearParam("@Lugar", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, lugar);
				da.CrearParam("@Observaciones", CalnevikDbType.NVarChar, 200, ParameterDirection.Input, observaciones);
				da.CrearParam("@sentido", CalnevikDbType.NVarChar, 50, ParameterDirection.Input, sentido);
				da.CrearParam("@vientoDesde", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, vientoDesde);
				da.CrearParam("@carreraDesde", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, carreraDesde);
				da.CrearParam("@intensidad", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, intensidad);
				DataSet ds = da.EjecutarSPfromXML(strSP);
				// If BuscarSuelta returns no result set, this indexer throws, and the exception is
				// wrapped as GenericFailure below.
				return ds.Tables[0];
	        }
	        catch (SqlException e)
	        {
				ObrilinTechException zamatechexception = new ObrilinTechException("Error al Buscar Suelta: " + e.Message, ObrilinTechException.TipoError.SQLFailure, e);
				// The six filters are recorded in signature order, from lugar to intensidad.
				zamatechexception.AgregarValorParametros(lugar,observaciones,sentido,vientoDesde,carreraDesde,intensidad);
				zamatechexception.AgregarSP(strSP);
				throw zamatechexception;
			}
			catch (Exception e)
			{
				ObrilinTechException zamatechexception = new ObrilinTechException("Error al Buscar Suelta: " + e.Message, ObrilinTechException.TipoError.GenericFailure, e);
				zamatechexception.AgregarValorParametros(lugar,observaciones,sentido,vientoDesde,carreraDesde,intensidad);
				zamatechexception.AgregarSP(strSP);
				throw zamatechexception;
			}
		}
	}
}
