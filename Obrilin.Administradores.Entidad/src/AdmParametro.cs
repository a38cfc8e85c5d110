/*
 * Maps rows returned by ParametroDAC into Parametro objects and passes lookups, deletes, inserts,
 * updates and searches through to that data-access class. Every read builds its objects through
 * CrearParametro, one DataRow at a time. List queries return an empty list when nothing matches,
 * and single lookups return null. Object-based overloads unpack the Parametro and call the
 * field-based overload of the same name, so one failure can pass through two catch layers and
 * collect argument values at each. The class holds no state; every member is static and works only
 * on its arguments and what ParametroDAC returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Obrilin.DAC;
using Obrilin.Entidades;
using Obrilin.Exceptions;

namespace Obrilin.Administradores.Entidad
{
    /// <summary>
    /// Business layer over ParametroDAC. Every public method follows the same pattern:
    /// ObrilinFuncException and ObrilinTechException are rethrown after the call's arguments are
    /// attached, and any other exception is wrapped in a ObrilinTechException of type DBError with
    /// the same arguments attached.
    /// </summary>
    public static class AdmParametro
    {

        #region Método CrearParametro

        /// <summary>
        /// Builds one Parametro from a row by reading twelve named columns. idParametro goes
        /// through its string form into Convert.ToInt32, so a stored 7 becomes "7" and then 7. A
        /// DBNull id becomes "" and makes Convert.ToInt32 throw FormatException. The text columns
        /// turn DBNull into an empty string, not null.
        /// </summary>
        public static Parametro CrearParametro(DataRow row)
        {
            try
            {
                // The arguments follow the constructor's positional order: id, nombre, parametro1
                // to parametro4, idioma, descripcion, valor1 to valor4. This is the same order
                // InsertarParametro and ModificarParametro take, so a column read into the wrong
                // slot would silently swap fields rather than fail.
                Parametro _objParametro = new Parametro(Convert.ToInt32(row["idParametro"].ToString()),row["nombre"].ToString(),row["parametro1"].ToString(),row["parametro2"].ToString(),row["parametro3"].ToString(),row["parametro4"].ToString(),row["idioma"].ToString(),row["descripcion"].ToString(),row["valor1"].ToString(),row["valor2"].ToString(),row["valor3"].ToString(),row["valor4"].ToString());
                return _objParametro;
            }
            catch (ObrilinFuncException ex)
            {

                // The whole DataRow is attached as the argument value, so the failing record can
                // be inspected from the exception.
                ex.AgregarValorParametros(row);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros(row);
                throw ex;
            }
            catch (Exception ex)
            {
                // Conversion failures and a missing column name (the DataRow indexer throws
                // ArgumentException) land here too. They are reported as DBError with the original
                // exception kept as the inner one.
                ObrilinTechException exc = new ObrilinTechException("Error al Crear Parametro: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros(row);
                throw exc;
            }

        }
        #endregion

        #region Métodos ObtenerParametroPorId

        /// <summary>
        /// Returns null for no match and the mapped object for exactly one match. More than one row
        /// raises a plain Exception, which the general catch below turns into a DBError whose
        /// message ends in "Existen mas items de los esperados".
        /// </summary>
        public static Parametro ObtenerParametroPorId(Int32 idParametro)
        {
            try
            {
                DataTable TablaParametro = ParametroDAC.ObtenerParametroPorId(idParametro);
                // The else holds a nested if, so with one row neither branch exits and control
                // falls through to the mapping line. With two or more rows the throw leaves the
                // try.
                if (TablaParametro.Rows.Count == 0)
                    return null;
                else
                    if (TablaParametro.Rows.Count > 1)
                        throw new Exception("Existen mas items de los esperados");

                // Reached only when the table has exactly one row.
                return CrearParametro(TablaParametro.Rows[0]);
            }
            catch (ObrilinFuncException ex)
            {

                ex.AgregarValorParametros(idParametro);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros(idParametro);
                throw ex;
            }
            catch (Exception ex)
            {
                // A ObrilinTechException raised inside CrearParametro is caught by the second
                // catch above, not here. It then carries both the row that CrearParametro attached
                // and this idParametro.
                ObrilinTechException exc = new ObrilinTechException("Error al Obtener Parametro Por Id: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros(idParametro);
                throw exc;
            }


        }
        #endregion

        #region Métodos ObtenerParametroPorCampo

        /// <summary>
        /// Returns a new list holding one Parametro per returned row, in table order. When no rows
        /// match it returns an empty list, never null. The column name and value go to ParametroDAC
        /// unchanged.
        /// </summary>
        public static List<Parametro> ObtenerParametroPorCampo(string nombreCampo, string valorCampo)
        {
            List<Parametro> LstParametro = new List<Parametro>();
            try
            {

                DataTable TablaParametro = ParametroDAC.ObtenerParametroPorCampo(nombreCampo, valorCampo);
                if ((TablaParametro.Rows.Count == 0))
                    return LstParametro;

                // If any row fails to map, the exception leaves the loop and the rows already
                // mapped are dropped. The caller gets either the full list or an exception, never
                // a partial list.
                foreach (DataRow row in TablaParametro.Rows)
                {
                    Parametro _objParametro = AdmParametro.CrearParametro(row);
                    LstParametro.Add(_objParametro);
                }
                return LstParametro;
            }
            catch (ObrilinFuncException ex)
            {

                ex.AgregarValorParametros(nombreCampo,valorCampo);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros(nombreCampo,valorCampo);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exc = new ObrilinTechException("Error al Obtener Parametro Por Campo: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros(nombreCampo,valorCampo);
                throw exc;
            }


        }
        #endregion

        #region Métodos ObtenerParametroPorCampos

        /// <summary>
        /// Same flow as ObtenerParametroPorCampo, but with two name/value pairs passed to
        /// ParametroDAC in the order given. The result is an empty list when nothing is returned.
        /// </summary>
        public static List<Parametro> ObtenerParametroPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            List<Parametro> LstParametro = new List<Parametro>();
            try
            {

                DataTable TablaParametro = ParametroDAC.ObtenerParametroPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                if ((TablaParametro.Rows.Count == 0))
                    return LstParametro;

                foreach (DataRow row in TablaParametro.Rows)
                {
                    Parametro _objParametro = AdmParametro.CrearParametro(row);
                    LstParametro.Add(_objParametro);
                }
                return LstParametro;
            }
            catch (ObrilinFuncException ex)
            {

                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw ex;
            }
            catch (Exception ex)
            {
                // The message text matches the two-pair delete's style; the three- and four-pair
                // overloads add " 3" and " 4" so the error text shows which overload failed.
                ObrilinTechException exc = new ObrilinTechException("Error al Obtener Parametro Por Campos: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw exc;
            }


        }

        /// <summary>
        /// Three-pair variant. It has the same empty-list, row-by-row mapping and all-or-nothing
        /// behaviour as the two-pair overload.
        /// </summary>
        public static List<Parametro> ObtenerParametroPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            List<Parametro> LstParametro = new List<Parametro>();
            try
            {

                DataTable TablaParametro = ParametroDAC.ObtenerParametroPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                if ((TablaParametro.Rows.Count == 0))
                    return LstParametro;

                foreach (DataRow row in TablaParametro.Rows)
                {
                    Parametro _objParametro = AdmParametro.CrearParametro(row);
                    LstParametro.Add(_objParametro);
                }
                return LstParametro;
            }
            catch (ObrilinFuncException ex)
            {

                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exc = new ObrilinTechException("Error al Obtener Parametro Por Campos 3: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw exc;
            }


        }

        /// <summary>
        /// Four-pair variant of the same query and mapping pattern.
        /// </summary>
        public static List<Parametro> ObtenerParametroPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            List<Parametro> LstParametro = new List<Parametro>();
            try
            {

                DataTable TablaParametro = ParametroDAC.ObtenerParametroPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                if ((TablaParametro.Rows.Count == 0))
                    return LstParametro;

                foreach (DataRow row in TablaParametro.Rows)
                {
                    Parametro _objParametro = AdmParametro.CrearParametro(row);
                    LstParametro.Add(_objParametro);
                }
                return LstParametro;
            }
            catch (ObrilinFuncException ex)
            {

                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exc = new ObrilinTechException("Error al Obtener Parametro Por Campos 4: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw exc;
            }


        }
        #endregion

        #region Métodos ObtenerParametroTodos

        /// <summary>
        /// Loads every row ParametroDAC returns with no filter and maps each one. With no arguments
        /// to record, the catches call AgregarValorParametros with an empty argument list.
        /// </summary>
        public static List<Parametro> ObtenerParametroTodos()
        {
            try
            {
                // Here the list is created inside the try, unlike the other list queries. This
                // does not change the result, because on failure the list is discarded either way.
                List<Parametro> LstParametro = new List<Parametro>();
                DataTable TablaParametro = ParametroDAC.ObtenerParametroTodos();
                if ((TablaParametro.Rows.Count == 0))
                    return LstParametro;

                foreach (DataRow row in TablaParametro.Rows)
                {
                    Parametro _objParametro = AdmParametro.CrearParametro(row);
                    LstParametro.Add(_objParametro);
                }
                return LstParametro;
            }
            catch (ObrilinFuncException ex)
            {

                ex.AgregarValorParametros();
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros();
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exc = new ObrilinTechException("Error al Obtener Parametro Todos: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros();
                throw exc;
            }


        }
        #endregion

        #region Metodos ObtenerParametroPorClaves

        /// <summary>
        /// Looks up one Parametro by calling the two-pair field query with the fixed column names
        /// "Nombre" and "Parametro1". nombreParametros is matched against the first and clave
        /// against the second. Unlike ObtenerParametroPorId, extra matches do not raise an error;
        /// only the first row returned is mapped.
        /// </summary>
        public static Parametro ObtenerParametroPorClaves(string nombreParametros, string clave)
        {
            try
            {
                DataTable TablaParametro = ParametroDAC.ObtenerParametroPorCampos("Nombre", nombreParametros, "Parametro1", clave);
                if (TablaParametro.Rows.Count == 0)
                    return null;
               
                // The return inside the loop ends the method on the first row, so later rows are
                // never read or mapped.
                foreach (DataRow row in TablaParametro.Rows)
                {
                    Parametro _objParametro = AdmParametro.CrearParametro(row);
                    return _objParametro;
                }
                return null;
            }
            catch (ObrilinFuncException ex)
            {

                ex.AgregarValorParametros(nombreParametros, clave);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros(nombreParametros, clave);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exc = new ObrilinTechException("Error al Obtener Parametro Por Claves: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros(nombreParametros, clave);
                throw exc;
            }


        }
        #endregion

        #region Método ObtenerParametroMaxId

        /// <summary>
        /// Returns ParametroDAC's maximum id as is. InsertarParametro(Parametro) adds one to it to
        /// get the id of a new record.
        /// </summary>
        public static Int32 ObtenerParametroMaxId()
        {
            try
            {
                return ParametroDAC.ObtenerParametroMaxId();
            }
            catch (ObrilinFuncException ex)
            {

                ex.AgregarValorParametros();
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros();
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exc = new ObrilinTechException("Error al Obtener Parametro MaxId: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros();
                throw exc;
            }

        }
        #endregion

        #region Métodos EliminarParametro

        /// <summary>
        /// Deletes by id through ParametroDAC. The method returns nothing, so the caller cannot
        /// tell how many rows were removed.
        /// </summary>
        public static void EliminarParametro(Int32 idParametro)
        {
            try
            {
                ParametroDAC.EliminarParametro(idParametro);
            }
            catch (ObrilinFuncException ex)
            {

                ex.AgregarValorParametros(idParametro);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros(idParametro);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exc = new ObrilinTechException("Error al Eliminar Parametro Por Id: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros(idParametro);
                throw exc;
            }


        }
        /// <summary>
        /// Uses only IdParametro from the object; the other fields play no part in the delete. A
        /// null objParametro throws NullReferenceException, which becomes a DBError. Errors from
        /// the id overload arrive as Obrilin exceptions that already hold the id, and they gain the
        /// object as well.
        /// </summary>
        public static void EliminarParametro(Parametro objParametro)
        {
            try
            {
                AdmParametro.EliminarParametro(objParametro.IdParametro);
            }
            catch (ObrilinFuncException ex)
            {

                ex.AgregarValorParametros(objParametro);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros(objParametro);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exc = new ObrilinTechException("Error al Eliminar Parametro: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros(objParametro);
                throw exc;
            }

        }

        /// <summary>
        /// Deletes whatever ParametroDAC matches for one column name and value, both passed through
        /// unchanged.
        /// </summary>
        public static void EliminarParametroPorCampo(string nombreCampo, string valorCampo)
        {
            try
            {

                ParametroDAC.EliminarParametroPorCampo(nombreCampo, valorCampo);
            }
            catch (ObrilinFuncException ex)
            {

                ex.AgregarValorParametros(nombreCampo, valorCampo);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros(nombreCampo, valorCampo);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exc = new ObrilinTechException("Error al Eliminar Parametro Por Campo: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros(nombreCampo, valorCampo);
                throw exc;
            }


        }

        /// <summary>
        /// Two-pair delete. The pairs go to ParametroDAC in the order given, with nothing added or
        /// checked here.
        /// </summary>
        public static void EliminarParametroPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            try
            {
                ParametroDAC.EliminarParametroPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
            }
            catch (ObrilinFuncException ex)
            {

                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exc = new ObrilinTechException("Error al Eliminar Parametro Por Campos: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw exc;
            }


        }

        /// <summary>
        /// Three-pair delete, following the same pattern as the two-pair overload.
        /// </summary>
        public static void EliminarParametroPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            try
            {
                ParametroDAC.EliminarParametroPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
            }
            catch (ObrilinFuncException ex)
            {

                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exc = new ObrilinTechException("Error al Eliminar Parametro Por Campos 3: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw exc;
            }


        }

        /// <summary>
        /// Four-pair delete, following the same pattern.
        /// </summary>
        public static void EliminarParametroPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            try
            {
                ParametroDAC.EliminarParametroPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
            }
            catch (ObrilinFuncException ex)
            {

                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exc = new ObrilinTechException("Error al Eliminar Parametro Por Campos 4: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw exc;
            }

        }

        /// <summary>
        /// Calls ParametroDAC's delete with no filter and no arguments. Its catches therefore
        /// record no argument values.
        /// </summary>
        public static void EliminarParametroTodos()
        {
            try
            {

                ParametroDAC.EliminarParametroTodos();
            }
            catch (ObrilinFuncException ex)
            {

                ex.AgregarValorParametros();
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros();
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exc = new ObrilinTechException("Error al Eliminar Parametro Todos: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros();
                throw exc;
            }


        }

        #endregion

        #region Métodos InsertarParametro

        /// <summary>
        /// Inserts using the id the caller supplies; nothing here checks whether that id is already
        /// taken. InsertarParametro(Parametro) reaches this overload after computing the id itself.
        /// </summary>
        public static void InsertarParametro(int idParametro, string nombre, string parametro1, string parametro2, string parametro3, string parametro4, string idioma, string descripcion, string valor1, string valor2, string valor3, string valor4)
        {
            try
            {
                ParametroDAC.InsertarParametro(idParametro, nombre, parametro1, parametro2, parametro3, parametro4, idioma, descripcion, valor1, valor2, valor3, valor4);
            }
            catch (ObrilinFuncException ex)
            {

                ex.AgregarValorParametros(idParametro, nombre, parametro1, parametro2, parametro3, parametro4, idioma, descripcion, valor1, valor2, valor3, valor4);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros(idParametro, nombre, parametro1, parametro2, parametro3, parametro4, idioma, descripcion, valor1, valor2, valor3, valor4);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exc = new ObrilinTechException("Error al Insertar Parametro: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros(idParametro, nombre, parametro1, parametro2, parametro3, parametro4, idioma, descripcion, valor1, valor2, valor3, valor4);
                throw exc;
            }
        }

        /// <summary>
        /// Gives the record a new id, inserts it, and returns the same instance it was given, now
        /// changed. For example, if ObtenerParametroMaxId returns 41, the object gets 42 and is
        /// inserted with it. A null objParametro fails on the first statement and is wrapped as
        /// DBError.
        /// </summary>
        public static Parametro InsertarParametro(Parametro objParametro)
        {
            try
            {
                // The id is written to the object before the insert runs. If the insert then
                // fails, the caller's object still holds the new id when the exception arrives.
                objParametro.IdParametro = AdmParametro.ObtenerParametroMaxId() + 1;
                // Goes through the field-based overload, so a failure there collects the twelve
                // field values first and then this object.
                InsertarParametro(objParametro.IdParametro, objParametro.Nombre, objParametro.Parametro1, objParametro.Parametro2, objParametro.Parametro3, objParametro.Parametro4, objParametro.Idioma, objParametro.Descripcion, objParametro.Valor1, objParametro.Valor2, objParametro.Valor3, objParametro.Valor4);
                return objParametro;
            }
            catch (ObrilinFuncException ex)
            {

                ex.AgregarValorParametros(objParametro);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros(objParametro);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exc = new ObrilinTechException("Error al Insertar Parametro: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros(objParametro);
                throw exc;
            }

        }
        #endregion

        #region Métodos ModificarParametro

        /// <summary>
        /// Passes all twelve values to ParametroDAC.ModificarParametro in the same order as the
        /// insert. Nothing is read back or returned, so the caller gets no confirmation of what was
        /// changed.
        /// </summary>
        public static void ModificarParametro(int idParametro, string nombre, string parametro1, string parametro2, string parametro3, string parametro4, string idioma, string descripcion, string valor1, string valor2, string valor3, string valor4)
        {
            try
            {
                ParametroDAC.ModificarParametro(idParametro, nombre, parametro1, parametro2, parametro3, parametro4, idioma, descripcion, valor1, valor2, valor3, valor4);
            }
            catch (ObrilinFuncException ex)
            {

                ex.AgregarValorParametros(idParametro, nombre, parametro1, parametro2, parametro3, parametro4, idioma, descripcion, valor1, valor2, valor3, valor4);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros(idParametro, nombre, parametro1, parametro2, parametro3, parametro4, idioma, descripcion, valor1, valor2, valor3, valor4);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exc = new ObrilinTechException("Error al Modificar Parametro: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros(idParametro, nombre, parametro1, parametro2, parametro3, parametro4, idioma, descripcion, valor1, valor2, valor3, valor4);
                throw exc;
            }
        }

        /// <summary>
        /// Unpacks every field, including IdParametro as it stands. Unlike the object insert, no
        /// new id is computed here. A null objParametro throws NullReferenceException, which
        /// becomes a DBError carrying the null.
        /// </summary>
        public static void ModificarParametro(Parametro objParametro)
        {
            try
            {
                AdmParametro.ModificarParametro(objParametro.IdParametro, objParametro.Nombre, objParametro.Parametro1, objParametro.Parametro2, objParametro.Parametro3, objParametro.Parametro4, objParametro.Idioma, objParametro.Descripcion, objParametro.Valor1, objParametro.Valor2, objParametro.Valor3, objParametro.Valor4);
            }
            catch (ObrilinFuncException ex)
            {

                ex.AgregarValorParametros(objParametro);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros(objParametro);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exc = new ObrilinTechException("Error al Modificar Parametro: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros(objParametro);
                throw exc;
            }

        }
        #endregion

        #region Métodos BuscarParametro

        /// <summary>
        /// Sends eleven criteria, every field except the id, to ParametroDAC.BuscarParametro and
        /// maps each returned row. It gives an empty list when nothing comes back, and a failure on
        /// any row discards the whole result.
        /// </summary>
        public static List<Parametro> BuscarParametro(string nombre, string parametro1, string parametro2, string parametro3, string parametro4, string idioma, string descripcion, string valor1, string valor2, string valor3, string valor4)
        {
            List<Parametro> LstParametro = new List<Parametro>();
            try
            {
                DataTable TablaParametro = ParametroDAC.BuscarParametro(nombre, parametro1, parametro2, parametro3, parametro4, idioma, descripcion, valor1, valor2, valor3, valor4);
                if ((TablaParametro.Rows.Count == 0))
                    return LstParametro;

                foreach (DataRow row in TablaParametro.Rows)
                {
                    // Maps the row and appends it in one line, keeping table order in the returned
                    // list.
                    Parametro _objParametro = AdmParametro.CrearParametro(row); LstParametro.Add(_objParametro);
                }
                return LstParametro;
            }
            catch (ObrilinFuncException ex)
            {

                ex.AgregarValorParametros(nombre, parametro1, parametro2, parametro3, parametro4, idioma, descripcion, valor1, valor2, valor3, valor4);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {

                ex.AgregarValorParametros(nombre, parametro1, parametro2, parametro3, parametro4, idioma, descripcion, valor1, valor2, valor3, valor4);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exc = new ObrilinTechException("Error al Buscar Parametro: " + ex.Message, ObrilinTechException.TipoError.DBError, ex);
                exc.AgregarValorParametros(nombre, parametro1, parametro2, parametro3, parametro4, idioma, descripcion, valor1, valor2, valor3, valor4);
                throw exc;
            }
        }
        #endregion


    }
}
