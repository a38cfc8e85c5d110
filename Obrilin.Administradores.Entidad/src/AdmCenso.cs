/*
 * Turns the census rows that the CensoDAC data-access calls return as DataTables into Censo
 * entities, and passes inserts, updates and deletes through to those same calls. Reads follow one
 * path: the DAC call yields a DataTable, each DataRow goes through CrearCenso, and the results are
 * gathered into a list, or reduced to a single object or a bool for the by-id and existence
 * checks. Every method runs its body under the same three catches. The project's functional and
 * technical exceptions are handed the method's arguments through AgregarValorParametros and
 * rethrown, and any other exception becomes an ObrilinTechException of type BaseDatos whose
 * message puts a fixed prefix before the original one. The class keeps no state; the Censo
 * overloads for delete, insert and update unpack the object and call their scalar siblings, and
 * the insert first computes the new id from the current maximum.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace Obrilin.Administradores.Entidad
{
    /// <summary>
    /// Static class with no fields, so nothing is cached between calls: every read goes back to the
    /// database, and each caller gets newly built Censo instances.
    /// </summary>
    public static class AdmCenso
    {
        #region METODOS PARA CREAR OBJETOS ENTIDAD
        /// <summary>
        /// Builds one Censo from a row by reading the columns idCenso, nroPaloma, idTorneo and
        /// idPalomar, passed in that order to the constructor, so the row must carry all four.
        /// </summary>
        public static Obrilin.Entidades.Censo CrearCenso(DataRow row)
        {
            try
            {
                // Each cell is turned to text and parsed back as an int, so a value 7 from any
                // integer column becomes "7" and then 7. Text that is empty, fractional such as
                // "3.5", or out of int range throws FormatException or OverflowException. A
                // missing column throws ArgumentException from the row indexer. All of these end
                // in the general catch below.
                return new Obrilin.Entidades.Censo(Convert.ToInt32(row["idCenso"].ToString()), Convert.ToInt32(row["nroPaloma"].ToString()), Convert.ToInt32(row["idTorneo"].ToString()), Convert.ToInt32(row["idPalomar"].ToString()));
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                // An exception already in the project's own types is not wrapped again; it is
                // handed the row being read and goes back up.
                exFunc.AgregarValorParametros(row);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros(row);
                throw exTech;
            }
            catch (Exception ex)
            {
                // Everything else, such as a FormatException from parsing, becomes an
                // ObrilinTechException whose message is "Error al Crear Censo: " followed by the
                // original message, with the original passed along as the third argument.
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al Crear Censo: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros(row);
                throw exTech;
            }
        }
        #endregion

        #region METODO PARA OBTENER OBJETOS DE LA BASE DE DATOS
        /// <summary>
        /// Este método retorna un objeto Censo de la base de datos cuyo Id del objeto sea idCenso.
        /// </summary>
        /// <param name="idCenso"></param>
        /// <returns></returns>
        public static Obrilin.Entidades.Censo ObtenerCensoPorId(int idCenso)
        {
            try
            {
                // Looks the census up by id through the data layer; the number of rows in the
                // returned table decides the outcome below.
                DataTable table = Obrilin.DAC.CensoDAC.ObtenerCensoPorId(idCenso);
                if (table.Rows.Count == 0)
                {
                    // No matching row is not treated as an error: callers get null and must check
                    // for it.
                    return null;
                }
                else if (table.Rows.Count > 1)
                {
                    // Two or more rows for one id are rejected. This plain Exception is caught by
                    // this same method's general catch, so the caller sees an ObrilinTechException
                    // with the message "Error al Obtener Censo Por Id: Existen mas items de los
                    // esperados".
                    throw new Exception("Existen mas items de los esperados");
                }
                // Exactly one row remains at this point. A conversion failure inside CrearCenso
                // arrives already as an ObrilinTechException, so it goes through the second catch
                // and is handed idCenso on top of the row CrearCenso gave it.
                return CrearCenso(table.Rows[0]);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(idCenso);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros(idCenso);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al Obtener Censo Por Id: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros(idCenso);
                throw exTech;
            }
        }

        /// <summary>
        /// Este método retorna una lista de objetos Censo de la base de datos segun si el campo elegido tiene el valor pasado por parametro.
        /// </summary>
        /// <param name="nombreCampo"></param>
        /// <param name="valorCampo"></param>
        /// <returns></returns>
        public static List<Obrilin.Entidades.Censo> ObtenerCensoPorCampo(string nombreCampo, string valorCampo)
        {
            // The list is created before the try; when nothing matches, this empty list is
            // returned, so the method never returns null.
            List<Obrilin.Entidades.Censo> lst = new List<Obrilin.Entidades.Censo>();
            try
            {
                // The field name and value are passed on as given, both as strings; how they
                // become a filter is decided by CensoDAC.
                DataTable table = Obrilin.DAC.CensoDAC.ObtenerCensoPorCampo(nombreCampo, valorCampo);
                // The early return for an empty table gives the same result the loop would, an
                // empty list, so this branch only shortens the path.
                if (table.Rows.Count == 0)
                {
                    return lst;
                }
                else
                {
                    // Rows are converted in table order. If any row fails to convert, the whole
                    // call throws and the entries already added are lost with the list.
                    foreach (DataRow row in table.Rows)
                    {
                        Obrilin.Entidades.Censo obj = CrearCenso(row);
                        lst.Add(obj);
                    }
                }
                return lst;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(nombreCampo, valorCampo);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros(nombreCampo, valorCampo);
                throw exTech;
            }
            catch (Exception ex)
            {
                // Any exception outside the project types gets the prefix "Error al Obtener Censo
                // Por Campo: ", and the two strings are attached as parameters.
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al Obtener Censo Por Campo: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros(nombreCampo, valorCampo);
                throw exTech;
            }
        }

        /// <summary>
        /// Este método retorna una lista de objetos Censo de la base de datos segun si los campos elegidos tienen el valor pasado por parametro.
        /// </summary>
        /// <param name="nombreCampo"></param>
        /// <param name="valorCampo"></param>
        /// <param name="nombreCampo2"></param>
        /// <param name="valorCampo2"></param>
        /// <returns></returns>
        public static List<Obrilin.Entidades.Censo> ObtenerCensoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            // Same shape as the one-field lookup, except that two name/value pairs go to the DAC
            // together.
            List<Obrilin.Entidades.Censo> lst = new List<Obrilin.Entidades.Censo>();
            try
            {
                // The pairs reach the DAC in the order received; the field names are free text
                // from the caller and are not checked here.
                DataTable table = Obrilin.DAC.CensoDAC.ObtenerCensoPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                if (table.Rows.Count == 0)
                {
                    return lst;
                }
                else
                {
                    foreach (DataRow row in table.Rows)
                    {
                        Obrilin.Entidades.Censo obj = CrearCenso(row);
                        lst.Add(obj);
                    }
                }
                return lst;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al Obtener Censo Por Campos: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw exTech;
            }
        }

        /// <summary>
        /// Este método retorna una lista de objetos Censo de la base de datos de un palomar de un determinado torneo.
        /// </summary>
        /// <param name="idTorneo"></param>
        /// <param name="idPalomar"></param>
        /// <returns></returns>
        public static List<Obrilin.Entidades.Censo> ObtenerCensoPorPalomar(int idTorneo, int idPalomar)
        {
            List<Obrilin.Entidades.Censo> lst = new List<Obrilin.Entidades.Censo>();
            try
            {
                // The two ints are converted to their decimal text and paired with fixed field
                // names, so idTorneo 3 and idPalomar 12 become the call ("IdTorneo", "3",
                // "IdPalomar", "12"). These literals must match what CensoDAC accepts, because
                // nothing here checks them.
                DataTable table = Obrilin.DAC.CensoDAC.ObtenerCensoPorCampos("IdTorneo", idTorneo.ToString(), "IdPalomar", idPalomar.ToString());
                if (table.Rows.Count == 0)
                {
                    return lst;
                }
                else
                {
                    foreach (DataRow row in table.Rows)
                    {
                        Obrilin.Entidades.Censo obj = CrearCenso(row);
                        lst.Add(obj);
                    }
                }
                return lst;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                // Here the ints themselves, not their text, are handed to the exception.
                exFunc.AgregarValorParametros(idTorneo, idPalomar);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros(idTorneo, idPalomar);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al Obtener Censo Por Palomar: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros(idTorneo, idPalomar);
                throw exTech;
            }
        }

        /// <summary>
        /// Este método verifica que la paloma se encuentre censada en el torneo por un palomar.
        /// </summary>
        /// <param name="idTorneo"></param>
        /// <param name="nroPaloma"></param>
        /// <returns></returns>
        public static bool ExistePalomaCensadas(int idTorneo, int nroPaloma)
        {
            try
            {
                // Only the row count of this query is used, so the rows are never passed to
                // CrearCenso and their column values cannot make this method fail on conversion.
                DataTable table = Obrilin.DAC.CensoDAC.ObtenerCensoPorCampos("IdTorneo", idTorneo.ToString(), "NroPaloma", nroPaloma.ToString());
                if (table.Rows.Count == 0)
                {
                    return false;
                }
                // One row or more gives true. For example, idTorneo 5 and nroPaloma 1001 ask the
                // DAC with ("IdTorneo", "5", "NroPaloma", "1001"), and a single row returned, from
                // whichever palomar, is enough.
                return true;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(idTorneo, nroPaloma);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros(idTorneo, nroPaloma);
                throw exTech;
            }
            catch (Exception ex)
            {
                // The message here uses its own prefix, "Error al comprobar si la paloma se
                // encuentra Censada: ", followed by the original message.
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al comprobar si la paloma se encuentra Censada: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros(idTorneo, nroPaloma);
                throw exTech;
            }
        }

        /// <summary>
        /// Este método verifica que la paloma se encuentre censada en un palomar y en un torneo.
        /// </summary>
        /// <param name="idTorneo"></param>
        /// <param name="idPalomar"></param>
        /// <param name="nroPaloma"></param>
        /// <returns></returns>
        public static bool ExistePalomaCensadaEnPalomar(int idTorneo, int idPalomar, int nroPaloma)
        {
            try
            {
                // Uses the three-pair DAC overload with IdTorneo, IdPalomar and NroPaloma in that
                // order; any returned row counts as a match, and its data is never read.
                DataTable table = Obrilin.DAC.CensoDAC.ObtenerCensoPorCampos("IdTorneo", idTorneo.ToString(), "IdPalomar", idPalomar.ToString(), "NroPaloma", nroPaloma.ToString());
                if (table.Rows.Count == 0)
                    return false;
                return true;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(idTorneo, idPalomar, nroPaloma);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros(idTorneo, idPalomar, nroPaloma);
                throw exTech;
            }
            catch (Exception ex)
            {
                // Wrapped like the other checks, with this method's own prefix and all three ints
                // attached.
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al comprobar si Existe Paloma Censada En Palomar: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros(idTorneo, idPalomar, nroPaloma);
                throw exTech;
            }
        }

        /// <summary>
        /// Este método retorna una lista de objetos Censo de la base de datos segun si los campos elegidos tienen el valor pasado por parametro.
        /// </summary>
        /// <param name="nombreCampo"></param>
        /// <param name="valorCampo"></param>
        /// <param name="nombreCampo2"></param>
        /// <param name="valorCampo2"></param>
        /// <param name="nombreCampo3"></param>
        /// <param name="valorCampo3"></param>
        /// <returns></returns>
        public static List<Obrilin.Entidades.Censo> ObtenerCensoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            // Three-pair lookup; apart from the extra pair and the "Campos 3" in its error prefix,
            // it behaves like the two-pair version.
            List<Obrilin.Entidades.Censo> lst = new List<Obrilin.Entidades.Censo>();
            try
            {
                // The six strings go to the DAC in pair order without any check on the names.
                DataTable table = Obrilin.DAC.CensoDAC.ObtenerCensoPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                if (table.Rows.Count == 0)
                {
                    return lst;
                }
                else
                {
                    foreach (DataRow row in table.Rows)
                    {
                        Obrilin.Entidades.Censo obj = CrearCenso(row);
                        lst.Add(obj);
                    }
                }
                return lst;

            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al Obtener Censo Por Campos 3: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw exTech;
            }
        }

        /// <summary>
        /// Este método retorna una lista de objetos Censo de la base de datos segun si los campos elegidos tienen el valor pasado por parametro.
        /// </summary>
        /// <param name="nombreCampo"></param>
        /// <param name="valorCampo"></param>
        /// <param name="nombreCampo2"></param>
        /// <param name="valorCampo2"></param>
        /// <param name="nombreCampo3"></param>
        /// <param name="valorCampo3"></param>
        /// <param name="nombreCampo4"></param>
        /// <param name="valorCampo4"></param>
        /// <returns></returns>
        public static List<Obrilin.Entidades.Censo> ObtenerCensoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            // Four-pair lookup; apart from the fourth pair and the "Campos 4" in its error prefix,
            // it matches the other field lookups.
            List<Obrilin.Entidades.Censo> lst = new List<Obrilin.Entidades.Censo>();
            try
            {
                // The DAC receives all eight strings in the order given.
                DataTable table = Obrilin.DAC.CensoDAC.ObtenerCensoPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                if (table.Rows.Count == 0)
                {
                    return lst;
                }
                else
                {
                    foreach (DataRow row in table.Rows)
                    {
                        Obrilin.Entidades.Censo obj = CrearCenso(row);
                        lst.Add(obj);
                    }
                }
                return lst;

            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al Obtener Censo Por Campos 4: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw exTech;
            }
        }

        /// <summary>
        /// Este método retorna una lista de todos los objetos Censo de la base de datos.
        /// </summary>
        /// <returns></returns>
        public static List<Obrilin.Entidades.Censo> ObtenerCensoTodos()
        {
            try
            {
                // Unlike in the filtered lookups, the list is created inside the try; the result
                // is the same, since every path out of the try either returns it or throws.
                List<Obrilin.Entidades.Censo> lst = new List<Obrilin.Entidades.Censo>();
                // Loads the whole table with no filter, so the time and memory this takes grow
                // with every census row stored.
                DataTable table = Obrilin.DAC.CensoDAC.ObtenerCensoTodos();
                if (table.Rows.Count == 0)
                {
                    return lst;
                }
                else
                {
                    foreach (DataRow row in table.Rows)
                    {
                        Obrilin.Entidades.Censo obj = CrearCenso(row);
                        lst.Add(obj);
                    }
                }
                return lst;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                // There are no arguments to attach, so AgregarValorParametros is called with none.
                exFunc.AgregarValorParametros();
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros();
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al Obtener Censo Todos: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros();
                throw exTech;
            }
        }

        /// <summary>
        /// Este método retorna el valor maximo del Id de la tabla.
        /// </summary>
        /// <returns></returns>
        public static int ObtenerCensoMaxId()
        {
            try
            {
                // Returns the integer the data layer reports as the highest id;
                // InsertarCenso(Censo) relies on it to choose the next id.
                return Obrilin.DAC.CensoDAC.ObtenerCensoMaxId();
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros();
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros();
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al Obtener Censo MaxId: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros();
                throw exTech;
            }
        }
        #endregion

        #region METODOS PARA ELIMINAR OBJETOS DE LA BASE DE DATOS
        /// <summary>
        /// Este método elimina un objeto Censo de la base de datos cuyo Id del objeto sea idCenso.
        /// </summary>
        /// <param name="idCenso"></param>
        public static void EliminarCenso(int idCenso)
        {
            try
            {
                // Deletes by id straight through the DAC. Nothing here reads the row first, so any
                // reaction to an unknown id would have to come from CensoDAC.
                Obrilin.DAC.CensoDAC.EliminarCenso(idCenso);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(idCenso);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros(idCenso);
                throw exTech;
            }
            catch (Exception ex)
            {
                // The prefix "Error al Eliminar Censo Por Id: " separates this failure from the
                // object overload's "Error al Eliminar Censo: ".
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Censo Por Id: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros(idCenso);
                throw exTech;
            }
        }

        /// <summary>
        /// Este método elimina un objeto Censo de la base de datos.
        /// </summary>
        /// <param name="objCenso"></param>
        public static void EliminarCenso(Obrilin.Entidades.Censo objCenso)
        {
            try
            {
                // Only IdCenso is read from the object; its other properties play no part in the
                // delete. A null objCenso throws NullReferenceException here, which the general
                // catch wraps.
                EliminarCenso(objCenso.IdCenso);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                // An error from the id overload arrives already as a project exception. It goes
                // through this catch and is handed objCenso after having been handed idCenso
                // inside that call.
                exFunc.AgregarValorParametros(objCenso);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros(objCenso);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Censo: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros(objCenso);
                throw exTech;
            }
        }

        /// <summary>
        /// Este método elimina los objetos Censo de la base de datos segun si el campo elegido tiene el valor pasado por parametro.
        /// </summary>
        /// <param name="nombreCampo"></param>
        /// <param name="valorCampo"></param>
        public static void EliminarCensoPorCampo(string nombreCampo, string valorCampo)
        {
            try
            {
                // Passes the pair through unchanged. Nothing is read back, so the caller gets no
                // count of removed rows.
                Obrilin.DAC.CensoDAC.EliminarCensoPorCampo(nombreCampo, valorCampo);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(nombreCampo, valorCampo);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros(nombreCampo, valorCampo);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Censo Por Campo: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros(nombreCampo, valorCampo);
                throw exTech;
            }
        }

        /// <summary>
        /// Este método elimina los objetos Censo de la base de datos segun si los campos elegidos tienen el valor pasado por parametro.
        /// </summary>
        /// <param name="nombreCampo"></param>
        /// <param name="valorCampo"></param>
        /// <param name="nombreCampo2"></param>
        /// <param name="valorCampo2"></param>
        public static void EliminarCensoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            try
            {
                // Two-pair delete; the pairs go to the DAC in the order received, as in the
                // matching two-pair lookup.
                Obrilin.DAC.CensoDAC.EliminarCensoPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Censo Por Campos: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw exTech;
            }
        }

        /// <summary>
        /// Este método elimina los objetos Censo de la base de datos segun si los campos elegidos tienen el valor pasado por parametro.
        /// </summary>
        /// <param name="nombreCampo"></param>
        /// <param name="valorCampo"></param>
        /// <param name="nombreCampo2"></param>
        /// <param name="valorCampo2"></param>
        /// <param name="nombreCampo3"></param>
        /// <param name="valorCampo3"></param>
        public static void EliminarCensoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            try
            {
                // Three-pair delete; the "Campos 3" in its error prefix tells it apart from the
                // two-pair and four-pair versions.
                Obrilin.DAC.CensoDAC.EliminarCensoPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Censo Por Campos 3: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw exTech;
            }
        }

        /// <summary>
        /// Este método elimina los objetos Censo de la base de datos segun si los campos elegidos tienen el valor pasado por parametro.
        /// </summary>
        /// <param name="nombreCampo"></param>
        /// <param name="valorCampo"></param>
        /// <param name="nombreCampo2"></param>
        /// <param name="valorCampo2"></param>
        /// <param name="nombreCampo3"></param>
        /// <param name="valorCampo3"></param>
        /// <param name="nombreCampo4"></param>
        /// <param name="valorCampo4"></param>
        public static void EliminarCensoPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            try
            {
                // Four-pair delete, passing all eight strings through in order.
                Obrilin.DAC.CensoDAC.EliminarCensoPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Censo Por Campos 4: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw exTech;
            }
        }

        /// <summary>
        /// Este método elimina todos los objetos Censo de la tabla Censo de la base de datos. 
        /// </summary>
        public static void EliminarCensoTodos()
        {
            try
            {
                // Empties the census table through the DAC; this layer applies no filter and asks
                // for no confirmation.
                Obrilin.DAC.CensoDAC.EliminarCensoTodos();
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros();
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros();
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Censo Todos: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros();
                throw exTech;
            }
        }
        #endregion

        #region METODOS PARA INSERTAR OBJETOS DE LA BASE DE DATOS
        /// <summary>
        /// Este método inserta un objeto Censo en la base de datos.
        /// </summary>
        /// <param name="idCenso"></param>
        /// <param name="nroPaloma"></param>
        /// <param name="idTorneo"></param>
        /// <param name="idPalomar"></param> 
        public static void InsertarCenso(int idCenso, int nroPaloma, int idTorneo, int idPalomar)
        {
            try
            {
                // The id is taken as given, not generated; the object overload below is the one
                // that generates it.
                Obrilin.DAC.CensoDAC.InsertarCenso(idCenso, nroPaloma, idTorneo, idPalomar);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(idCenso, nroPaloma, idTorneo, idPalomar);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros(idCenso, nroPaloma, idTorneo, idPalomar);
                throw exTech;
            }
            catch (Exception ex)
            {
                // Shares the prefix "Error al Insertar Censo: " with the object overload, so the
                // attached parameters are what show which of the two failed.
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al Insertar Censo: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros(idCenso, nroPaloma, idTorneo, idPalomar);
                throw exTech;
            }
        }

        /// <summary>
        /// Este método inserta un objeto Censo en la base de datos.
        /// </summary>
        /// <param name="objCenso"></param>
        public static Obrilin.Entidades.Censo InsertarCenso(Obrilin.Entidades.Censo objCenso)
        {
            try
            {
                // The next id is the current maximum plus one: if ObtenerCensoMaxId returns 41,
                // the new row gets 42. The read must come before the insert, because the insert
                // needs the id as an argument. In C#'s default unchecked context, a maximum of
                // int.MaxValue would wrap to int.MinValue.
                int idCensoNew = ObtenerCensoMaxId() + 1;
                // objCenso.IdCenso is ignored; only the bird number, tournament and palomar come
                // from the argument.
                InsertarCenso(idCensoNew, objCenso.NroPaloma, objCenso.IdTorneo, objCenso.IdPalomar);
                // A new Censo is returned instead of changing objCenso, so the caller learns the
                // assigned id only from the return value; the object passed in keeps its old
                // IdCenso.
                return new Obrilin.Entidades.Censo(idCensoNew, objCenso.NroPaloma, objCenso.IdTorneo, objCenso.IdPalomar);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                // Errors from the max-id read or from the insert arrive already as project
                // exceptions, so here they are handed objCenso on top of what those methods
                // attached.
                exFunc.AgregarValorParametros(objCenso);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros(objCenso);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al Insertar Censo: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros(objCenso);
                throw exTech;
            }
        }
        #endregion

        #region METODOS PARA MODIFICAR OBJETOS DE LA BASE DE DATOS
        /// <summary>
        /// Este método modifica un objeto Censo en la base de datos.
        /// </summary>
        /// <param name="idCenso"></param>
        /// <param name="nroPaloma"></param>
        /// <param name="idTorneo"></param>
        /// <param name="idPalomar"></param> 
        public static void ModificarCenso(int idCenso, int nroPaloma, int idTorneo, int idPalomar)
        {
            try
            {
                // Forwards the four values to the DAC, which decides which row changes and how a
                // missing one is handled.
                Obrilin.DAC.CensoDAC.ModificarCenso(idCenso, nroPaloma, idTorneo, idPalomar);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(idCenso, nroPaloma, idTorneo, idPalomar);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros(idCenso, nroPaloma, idTorneo, idPalomar);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al Modificar Censo: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros(idCenso, nroPaloma, idTorneo, idPalomar);
                throw exTech;
            }
        }

        /// <summary>
        /// Este metodo modifica un objeto Censo en la base de datos.
        /// </summary>
        /// <param name="objCenso"></param>
        public static void ModificarCenso(Obrilin.Entidades.Censo objCenso)
        {
            try
            {
                // Unlike the insert overload, this one sends objCenso.IdCenso as it stands,
                // together with the other three properties. A null objCenso fails here and is
                // wrapped by the general catch.
                ModificarCenso(objCenso.IdCenso, objCenso.NroPaloma, objCenso.IdTorneo, objCenso.IdPalomar);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(objCenso);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                exTech.AgregarValorParametros(objCenso);
                throw exTech;
            }
            catch (Exception ex)
            {
                // Uses the same prefix as the scalar overload, "Error al Modificar Censo: ", so
                // the message alone does not show which overload failed; the attached parameters
                // do.
                Obrilin.Exceptions.ObrilinTechException exTech = new Obrilin.Exceptions.ObrilinTechException("Error al Modificar Censo: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.BaseDatos, ex);
                exTech.AgregarValorParametros(objCenso);
                throw exTech;
            }
        }
        #endregion
    }
}
