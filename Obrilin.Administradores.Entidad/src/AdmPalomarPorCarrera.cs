/*
 * Maps the DataTables that PalomarPorCarreraDAC returns into PalomarPorCarrera objects, and passes
 * inserts, updates and deletes straight through to that DAC. Every read path sends each row
 * through CrearPalomarPorCarrera, so the column names, the conversions and the constructor errors
 * take one shape. A constructor failure gathers parameter values twice: once in
 * CrearPalomarPorCarrera and again in the calling reader's catch. The object overloads of insert,
 * modify and delete unpack properties and call the value overload or the DAC. The class keeps no
 * state and needs no call order; single-row readers return null on no match, list readers an empty
 * ArrayList.
 */
#region AdmPalomarPorCarrera Using

using System;
using System.Data;
using System.Collections;

using Obrilin.DAC;
using Obrilin.Entidades;
using Obrilin.Exceptions;
using Calnevik.Exceptions;

#endregion

namespace Obrilin.Administradores.Entidad
{
    /// <summary>
    /// Static facade over PalomarPorCarreraDAC. Every method uses the same error policy.
    /// ObrilinFuncException and ObrilinTechException get the call's parameter values added and are
    /// rethrown with "throw;", which keeps the stack trace. Any other exception is wrapped in a
    /// ObrilinTechException of type DESCONOCIDO, with the original as inner exception, so callers
    /// only ever see those two types.
    /// </summary>
    public static class AdmPalomarPorCarrera
    {
        /// <summary>
        /// Builds an instance from values that are already converted and does no database work;
        /// every reader in this class creates its objects through this call. When a reader calls
        /// it, a constructor exception leaves here as an Obrilin type carrying these nine values.
        /// The reader's own catch then matches that type and appends the reader's parameters as
        /// well.
        /// </summary>
        public static PalomarPorCarrera CrearPalomarPorCarrera(int idPalomarPorCarrera, int idCarrera, int idPalomar, DateTime fechaCierre, DateTime horaCierre, DateTime fechaApertura, DateTime horaApertura, string desvio, int valor)
        {
            // The try covers only the constructor call, so every exception caught below comes from
            // PalomarPorCarrera's constructor.
            try
            {
                PalomarPorCarrera objPalomarPorCarrera = new PalomarPorCarrera(idPalomarPorCarrera, idCarrera, idPalomar, fechaCierre, horaCierre, fechaApertura, horaApertura, desvio, valor);
                return objPalomarPorCarrera;
            }
            catch (ObrilinFuncException e)
            {
                e.AgregarValorParametros(idPalomarPorCarrera, idCarrera, idPalomar, fechaCierre, horaCierre, fechaApertura, horaApertura, desvio, valor);
                throw;
            }
            catch (ObrilinTechException e)
            {
                e.AgregarValorParametros(idPalomarPorCarrera, idCarrera, idPalomar, fechaCierre, horaCierre, fechaApertura, horaApertura, desvio, valor);
                throw;
            }
            catch (Exception e)
            {
                // Constructor failures that are not Obrilin exceptions end up here. The original
                // message is appended to the text so it stays visible even if only Message is
                // logged.
                ObrilinTechException ex = new ObrilinTechException("Error al Crear PalomarPorCarrera: " + e.Message, ObrilinTechException.TipoError.DESCONOCIDO, e);
                // The wrapper gets the same nine values as the two Obrilin branches, so callers
                // see the same parameter data whichever branch ran.
                ex.AgregarValorParametros(idPalomarPorCarrera, idCarrera, idPalomar, fechaCierre, horaCierre, fechaApertura, horaApertura, desvio, valor);
                // Using throw ex is fitting here because ex is a new object; the original stack
                // trace survives as its inner exception.
                throw ex;
            }
        }

        /// <summary>
        /// Reads one row by its IdPalomarPorCarrera value. Zero rows returns null, so callers must
        /// check for null before use. Two or more rows raise a plain Exception inside the try,
        /// which the last catch below turns into an ObrilinTechException of type DESCONOCIDO.
        /// </summary>
        public static PalomarPorCarrera ObtenerPalomarPorCarreraPorId(int idPalomarPorCarrera)
        {
            // Each column is read as text and converted back, so Convert.ToInt32 and
            // Convert.ToDateTime parse it with the current culture. A NULL column is DBNull, whose
            // ToString gives an empty string, and both conversions throw FormatException on it.
            // For example, a row whose Valor is NULL fails the whole call as DESCONOCIDO instead
            // of yielding 0. Desvio is the only column that takes an empty string without failing.
            try
            {
                // Ejecuta la consulta SQL
                DataTable objResultado = PalomarPorCarreraDAC.ObtenerPalomarPorCarreraPorId(idPalomarPorCarrera);

                // Validamos si trae datos para crear el PalomarPorCarrera
                if (objResultado.Rows.Count == 0)
                    return null;
                else
                    if (objResultado.Rows.Count > 1)
                        throw new Exception("Existen mas items de los esperados");

                // Crea el objeto con los datos del consulta SQL
                PalomarPorCarrera objPalomarPorCarrera = AdmPalomarPorCarrera.CrearPalomarPorCarrera(Convert.ToInt32(objResultado.Rows[0]["IdPalomarPorCarrera"].ToString()),
                                                                                                                Convert.ToInt32(objResultado.Rows[0]["IdCarrera"].ToString()),
                                                                                                                Convert.ToInt32(objResultado.Rows[0]["IdPalomar"].ToString()),
                                                                                                                Convert.ToDateTime(objResultado.Rows[0]["FechaCierre"].ToString()),
                                                                                                                Convert.ToDateTime(objResultado.Rows[0]["HoraCierre"].ToString()), Convert.ToDateTime(objResultado.Rows[0]["FechaApertura"].ToString()), Convert.ToDateTime(objResultado.Rows[0]["HoraApertura"].ToString()), objResultado.Rows[0]["Desvio"].ToString(), Convert.ToInt32(objResultado.Rows[0]["Valor"].ToString()));

                return objPalomarPorCarrera;
            }
            catch (ObrilinFuncException e)
            {
                // An Obrilin exception here comes from the DAC or from CrearPalomarPorCarrera,
                // which has already attached its nine values; this adds the looked-up id on top.
                e.AgregarValorParametros(idPalomarPorCarrera);
                throw;
            }
            catch (ObrilinTechException e)
            {
                e.AgregarValorParametros(idPalomarPorCarrera);
                throw;
            }
            catch (Exception e)
            {
                // Reached for the duplicate-row Exception thrown above and for conversion errors
                // such as FormatException. With two matching rows the message reads "Error al
                // Obtener PalomarPorCarrera Por Id: Existen mas items de los esperados".
                ObrilinTechException ex = new ObrilinTechException("Error al Obtener PalomarPorCarrera Por Id: " + e.Message, ObrilinTechException.TipoError.DESCONOCIDO, e);
                ex.AgregarValorParametros(idPalomarPorCarrera);
                throw ex;
            }
        }

         /// <summary>
         /// Looks up the row for one carrera and one palomar, passing the fixed column names
         /// IdCarrera and IdPalomar with the ids as text: idCarrera 7 and idPalomar 12 become
         /// ("IdCarrera", "7") and ("IdPalomar", "12"). Unlike the lookup by id it does not check
         /// the row count: with several matches it returns the first row in DAC order, and with
         /// none it returns null. Called with int arguments, this overload is chosen over the
         /// string overloads below, which return lists.
         /// </summary>
         public static PalomarPorCarrera ObtenerPalomarPorCarreraPorCampos(int idCarrera, int idPalomar)
        {
            try
            {

                // Ejecuta la consulta SQL
                DataTable objResultado = PalomarPorCarreraDAC.ObtenerPalomarPorCarreraPorCampos("IdCarrera",idCarrera.ToString(), "IdPalomar",idPalomar.ToString());

                //Valida si trae datos para crear el PalomarPorCarrera
                if (objResultado.Rows.Count == 0)
                    return null;

                // Crea el objeto con los datos del consulta SQL
                PalomarPorCarrera objPalomarPorCarrera = AdmPalomarPorCarrera.CrearPalomarPorCarrera(Convert.ToInt32(objResultado.Rows[0]["IdPalomarPorCarrera"].ToString()), Convert.ToInt32(objResultado.Rows[0]["IdCarrera"].ToString()), Convert.ToInt32(objResultado.Rows[0]["IdPalomar"].ToString()), Convert.ToDateTime(objResultado.Rows[0]["FechaCierre"].ToString()), Convert.ToDateTime(objResultado.Rows[0]["HoraCierre"].ToString()), Convert.ToDateTime(objResultado.Rows[0]["FechaApertura"].ToString()), Convert.ToDateTime(objResultado.Rows[0]["HoraApertura"].ToString()), Convert.ToString(objResultado.Rows[0]["Desvio"].ToString()), Convert.ToInt32(objResultado.Rows[0]["Valor"].ToString()));

                // Convert.ToString on the Desvio text returns that same string, so this path
                // yields the same values as the lookup by id.
                return objPalomarPorCarrera;
            }
            catch (ObrilinFuncException e)
            {
                // Only the two ids are recorded; the column names are fixed in the code above and
                // so add nothing.
                e.AgregarValorParametros(idCarrera, idPalomar);
                throw;
            }
            catch (ObrilinTechException e)
            {
                e.AgregarValorParametros(idCarrera, idPalomar);
                throw;
            }
            catch (Exception e)
            {
                ObrilinTechException ex = new ObrilinTechException("Error al Obtener PalomarPorCarrera Por Campos Carrera y Palomar: " + e.Message, ObrilinTechException.TipoError.DESCONOCIDO, e);
                ex.AgregarValorParametros(idCarrera, idPalomar);
                throw ex;
            }
        }

        /// <summary>
        /// Returns every row the DAC yields for the column named nombreCampo and the text
        /// valorCampo; both strings reach the DAC unchanged, so the name must be a column the DAC
        /// accepts. The result is never null, and its elements are stored as object, so callers
        /// cast each one back to PalomarPorCarrera.
        /// </summary>
        public static ArrayList ObtenerPalomarPorCarreraPorCampo(string nombreCampo, string valorCampo)
        {
            // Created before the try so the empty-result branch can return it. If any row fails to
            // convert, the exception leaves the method and the rows already added are dropped, so
            // callers never receive a partial list.
            ArrayList objListaPalomarPorCarrera = new ArrayList();

            try
            {
                // Ejecuta la consulta SQL
                DataTable objResultado = PalomarPorCarreraDAC.ObtenerPalomarPorCarreraPorCampo(nombreCampo, valorCampo);

                // Verifica que traiga datos para ir cargando los PalomarPorCarrera
                if (objResultado.Rows.Count == 0)
                    return objListaPalomarPorCarrera;
                else
                    // Recorre los datos para cargar la lista con los PalomarPorCarrera
                    foreach (DataRow objRegistro in objResultado.Rows)
                    {

                        // Crea el objeto con los datos del consulta SQL
                        PalomarPorCarrera objPalomarPorCarrera = AdmPalomarPorCarrera.CrearPalomarPorCarrera(Convert.ToInt32(objRegistro["IdPalomarPorCarrera"].ToString()), Convert.ToInt32(objRegistro["IdCarrera"].ToString()), Convert.ToInt32(objRegistro["IdPalomar"].ToString()), Convert.ToDateTime(objRegistro["FechaCierre"].ToString()), Convert.ToDateTime(objRegistro["HoraCierre"].ToString()), Convert.ToDateTime(objRegistro["FechaApertura"].ToString()), Convert.ToDateTime(objRegistro["HoraApertura"].ToString()), objRegistro["Desvio"].ToString(), Convert.ToInt32(objRegistro["Valor"].ToString()));

                        // Agrega el PalomarPorCarrera a la lista
                        objListaPalomarPorCarrera.Add(objPalomarPorCarrera);
                    }

                // Elements keep the order of the rows in the DataTable.
                return objListaPalomarPorCarrera;
            }
            catch (ObrilinFuncException e)
            {
                // Both strings are attached so a failed lookup shows which column and which text
                // were used.
                e.AgregarValorParametros(nombreCampo, valorCampo);
                throw;
            }
            catch (ObrilinTechException e)
            {
                e.AgregarValorParametros(nombreCampo, valorCampo);
                throw;
            }
            catch (Exception e)
            {
                ObrilinTechException ex = new ObrilinTechException("Error al Obtener PalomarPorCarrera Por Campo: " + e.Message, ObrilinTechException.TipoError.DESCONOCIDO, e);
                ex.AgregarValorParametros(nombreCampo, valorCampo);
                throw ex;
            }
        }

        /// <summary>
        /// Same row-to-object loop as ObtenerPalomarPorCarreraPorCampo, with two name and value
        /// pairs handed to the DAC in the order given. It is chosen over the int overload above
        /// only when all four arguments are strings, and it returns every matching row instead of
        /// the first.
        /// </summary>
        public static ArrayList ObtenerPalomarPorCarreraPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            ArrayList objListaPalomarPorCarrera = new ArrayList();

            try
            {
                // Ejecuta la consulta SQL
                DataTable objResultado = PalomarPorCarreraDAC.ObtenerPalomarPorCarreraPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2);

                // Verifica que traiga datos para ir cargando los PalomarPorCarrera
                if (objResultado.Rows.Count == 0)
                    return objListaPalomarPorCarrera;
                else
                    // Recorre los datos para cargar la lista con los PalomarPorCarrera
                    foreach (DataRow objRegistro in objResultado.Rows)
                    {

                        // Crea el objeto con los datos del consulta SQL
                        PalomarPorCarrera objPalomarPorCarrera = AdmPalomarPorCarrera.CrearPalomarPorCarrera(Convert.ToInt32(objRegistro["IdPalomarPorCarrera"].ToString()), Convert.ToInt32(objRegistro["IdCarrera"].ToString()), Convert.ToInt32(objRegistro["IdPalomar"].ToString()), Convert.ToDateTime(objRegistro["FechaCierre"].ToString()), Convert.ToDateTime(objRegistro["HoraCierre"].ToString()), Convert.ToDateTime(objRegistro["FechaApertura"].ToString()), Convert.ToDateTime(objRegistro["HoraApertura"].ToString()), Convert.ToString(objRegistro["Desvio"].ToString()), Convert.ToInt32(objRegistro["Valor"].ToString()));

                        // Agrega el PalomarPorCarrera a la lista
                        objListaPalomarPorCarrera.Add(objPalomarPorCarrera);
                    }

                return objListaPalomarPorCarrera;
            }
            catch (ObrilinFuncException e)
            {
                // All four strings are recorded, in the order they were passed.
                e.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw;
            }
            catch (ObrilinTechException e)
            {
                e.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw;
            }
            catch (Exception e)
            {
                // The message differs from the three-pair overload only by that overload's
                // trailing "3", which tells the two apart in a log.
                ObrilinTechException ex = new ObrilinTechException("Error al Obtener PalomarPorCarrera Por Campos: " + e.Message, ObrilinTechException.TipoError.DESCONOCIDO, e);
                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw ex;
            }
        }

        /// <summary>
        /// Takes three name and value pairs and otherwise follows the two-pair overload: an empty
        /// list when nothing matches, one element per row otherwise, and the whole call fails if
        /// any row cannot be converted.
        /// </summary>
        public static ArrayList ObtenerPalomarPorCarreraPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            ArrayList objListaPalomarPorCarrera = new ArrayList();

            try
            {
                // Ejecuta la consulta SQL
                DataTable objResultado = PalomarPorCarreraDAC.ObtenerPalomarPorCarreraPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);

                // Verifica que traiga datos para ir cargando los PalomarPorCarrera
                if (objResultado.Rows.Count == 0)
                    return objListaPalomarPorCarrera;
                else
                    // Recorre los datos para cargar la lista con los PalomarPorCarrera
                    foreach (DataRow objRegistro in objResultado.Rows)
                    {

                        // Crea el objeto con los datos del consulta SQL
                        PalomarPorCarrera objPalomarPorCarrera = AdmPalomarPorCarrera.CrearPalomarPorCarrera(Convert.ToInt32(objRegistro["IdPalomarPorCarrera"].ToString()), Convert.ToInt32(objRegistro["IdCarrera"].ToString()), Convert.ToInt32(objRegistro["IdPalomar"].ToString()), Convert.ToDateTime(objRegistro["FechaCierre"].ToString()), Convert.ToDateTime(objRegistro["HoraCierre"].ToString()), Convert.ToDateTime(objRegistro["FechaApertura"].ToString()), Convert.ToDateTime(objRegistro["HoraApertura"].ToString()), Convert.ToString(objRegistro["Desvio"].ToString()), Convert.ToInt32(objRegistro["Valor"].ToString()));

                        // Agrega el PalomarPorCarrera a la lista
                        objListaPalomarPorCarrera.Add(objPalomarPorCarrera);
                    }

                return objListaPalomarPorCarrera;
            }
            catch (ObrilinFuncException e)
            {
                e.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw;
            }
            catch (ObrilinTechException e)
            {
                e.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw;
            }
            catch (Exception e)
            {
                ObrilinTechException ex = new ObrilinTechException("Error al Obtener PalomarPorCarrera Por Campos 3: " + e.Message, ObrilinTechException.TipoError.DESCONOCIDO, e);
                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw ex;
            }
        }

        /// <summary>
        /// Builds the list of desvío choices from the PalomarPorCarrera.TiposDesvio enum alone,
        /// without touching the database. Each entry is a DictionaryEntry whose Key is a boxed int
        /// position and whose Value is a member name.
        /// </summary>
        public static ArrayList ObtenerTiposDesvios()
        {
            ArrayList objListaDesvios = new ArrayList();

            try
            {
                // Enum.GetNames orders the names by their underlying values, so the positions
                // below follow that order and not the order of declaration.
                var aarayDesvios = Enum.GetNames(typeof(PalomarPorCarrera.TiposDesvio));

                for (int i = 0; i < aarayDesvios.Length; i++)
                {
                    // The key is the position plus one, not the member's numeric value: an enum
                    // with three names gives keys 1, 2 and 3 whatever numbers the members hold.
                    // Code that maps a key back to TiposDesvio has to go through the name or use
                    // this same position scheme.
                    objListaDesvios.Add(new DictionaryEntry(i+1, aarayDesvios[i]));
                }


                return objListaDesvios;
            }
            catch (ObrilinFuncException e)
            {
                e.AgregarValorParametros();
                throw;
            }
            catch (ObrilinTechException e)
            {
                e.AgregarValorParametros();
                throw;
            }
            catch (Exception e)
            {
                ObrilinTechException ex = new ObrilinTechException("Error al obtener Tipos Desvíos: " + e.Message, ObrilinTechException.TipoError.DESCONOCIDO, e);
                ex.AgregarValorParametros();
                throw ex;
            }
        }

        /// <summary>
        /// Loads every row the DAC returns, with no filter, and maps each one like the filtered
        /// readers do, so a NULL in any column other than Desvio, in any row, makes the whole call
        /// fail.
        /// </summary>
        public static ArrayList ObtenerPalomarPorCarrera()
        {

            // Here the list is declared inside the try; callers see no difference, since it is
            // only returned from within the try.
            try
            {
                // Inicializa Lista de PalomarPorCarrera
                ArrayList objListaPalomarPorCarrera = new ArrayList();

                // Ejecuta la consulta SQL
                DataTable objResultado = PalomarPorCarreraDAC.ObtenerPalomarPorCarrera();

                // Verifica que traiga datos para ir cargando los PalomarPorCarrera
                if (objResultado.Rows.Count == 0)
                    return objListaPalomarPorCarrera;
                else
                    // Recorre los datos para cargar la lista con los PalomarPorCarrera
                    foreach (DataRow objRegistro in objResultado.Rows)
                    {
                        // Crea el objeto con los datos del consulta SQL
                       PalomarPorCarrera objPalomarPorCarrera = AdmPalomarPorCarrera.CrearPalomarPorCarrera(Convert.ToInt32(objRegistro["IdPalomarPorCarrera"].ToString()), Convert.ToInt32(objRegistro["IdCarrera"].ToString()), Convert.ToInt32(objRegistro["IdPalomar"].ToString()), Convert.ToDateTime(objRegistro["FechaCierre"].ToString()), Convert.ToDateTime(objRegistro["HoraCierre"].ToString()), Convert.ToDateTime(objRegistro["FechaApertura"].ToString()), Convert.ToDateTime(objRegistro["HoraApertura"].ToString()), objRegistro["Desvio"].ToString(), Convert.ToInt32(objRegistro["Valor"].ToString()));

                        // Agrega el PalomarPorCarrera a la lista
                        objListaPalomarPorCarrera.Add(objPalomarPorCarrera);
                    }

                return objListaPalomarPorCarrera;
            }
            catch (ObrilinFuncException e)
            {
                e.AgregarValorParametros();
                throw;
            }
            catch (ObrilinTechException e)
            {
                e.AgregarValorParametros();
                throw;
            }
            catch (Exception e)
            {
                ObrilinTechException ex = new ObrilinTechException("Error al Obtener PalomarPorCarrera Todos: " + e.Message, ObrilinTechException.TipoError.DESCONOCIDO, e);
                ex.AgregarValorParametros();
                throw ex;
            }
        }

        /// <summary>
        /// Passes the id straight to the DAC. Nothing here checks that a row existed, and the
        /// method returns nothing that would show it.
        /// </summary>
        public static void EliminarPalomarPorCarreraPorId(int idPalomarPorCarrera)
        {
            try
            {
                // Ejecuta el borrado del PalomarPorCarrera
                PalomarPorCarreraDAC.EliminarPalomarPorCarreraPorId(idPalomarPorCarrera);
            }
            catch (ObrilinFuncException e)
            {
                e.AgregarValorParametros(idPalomarPorCarrera);
                throw;
            }
            catch (ObrilinTechException e)
            {
                e.AgregarValorParametros(idPalomarPorCarrera);
                throw;
            }
            catch (Exception e)
            {
                ObrilinTechException ex = new ObrilinTechException("Error al Eliminar PalomarPorCarrera Por Id: " + e.Message, ObrilinTechException.TipoError.DESCONOCIDO, e);
                ex.AgregarValorParametros(idPalomarPorCarrera);
                throw ex;
            }
        }

        /// <summary>
        /// Deletes by the object's IdPalomarPorCarrera; the other properties are not used. It calls
        /// EliminarPalomarPorCarreraPorId, so a delete failure arrives here already as an Obrilin
        /// exception carrying the id, and the catches below add the whole object on top. A null
        /// argument throws NullReferenceException when the id is read, which the last catch wraps
        /// as DESCONOCIDO.
        /// </summary>
        public static void EliminarPalomarPorCarrera(PalomarPorCarrera objPalomarPorCarrera)
        {
            try
            {
                // Envia a Borrar el PalomarPorCarrera por id
                EliminarPalomarPorCarreraPorId(objPalomarPorCarrera.IdPalomarPorCarrera);
            }
            catch (ObrilinFuncException e)
            {
                e.AgregarValorParametros(objPalomarPorCarrera);
                throw;
            }
            catch (ObrilinTechException e)
            {
                e.AgregarValorParametros(objPalomarPorCarrera);
                throw;
            }
            catch (Exception e)
            {
                // Only failures in this method itself, such as a null argument, reach this branch;
                // errors from the id overload were already turned into Obrilin types.
                ObrilinTechException ex = new ObrilinTechException("Error al Eliminar PalomarPorCarrera: " + e.Message, ObrilinTechException.TipoError.DESCONOCIDO, e);
                ex.AgregarValorParametros(objPalomarPorCarrera);
                throw ex;
            }
        }

        /// <summary>
        /// The column name and the value go to the DAC as given, so which rows are removed depends
        /// on how the DAC applies the pair.
        /// </summary>
        public static void EliminarPalomarPorCarreraPorCampo(string nombreCampo, string valorCampo)
        {
            try
            {
                PalomarPorCarreraDAC.EliminarPalomarPorCarreraPorCampo(nombreCampo, valorCampo);
            }
            catch (ObrilinFuncException e)
            {
                e.AgregarValorParametros(nombreCampo, valorCampo);
                throw;
            }
            catch (ObrilinTechException e)
            {
                e.AgregarValorParametros(nombreCampo, valorCampo);
                throw;
            }
            catch (Exception e)
            {
                ObrilinTechException ex = new ObrilinTechException("Error al Eliminar PalomarPorCarrera Por Campo: " + e.Message, ObrilinTechException.TipoError.DESCONOCIDO, e);
                ex.AgregarValorParametros(nombreCampo, valorCampo);
                throw ex;
            }
        }

        /// <summary>
        /// Two pairs passed in order; this and the three-pair overload below differ only in how
        /// many pairs reach the DAC.
        /// </summary>
        public static void EliminarPalomarPorCarreraPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            try
            {
                PalomarPorCarreraDAC.EliminarPalomarPorCarreraPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
            }
           catch (ObrilinFuncException e)
            {
               e.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw;
            }
            catch (ObrilinTechException e)
            {
                e.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw;
            }
            catch (Exception e)
            {
                ObrilinTechException ex = new ObrilinTechException("Error al Eliminar PalomarPorCarrera Por Campos: " + e.Message, ObrilinTechException.TipoError.DESCONOCIDO, e);
                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw ex;
            }
        }

        /// <summary>
        /// Three pairs passed in order, with the same error handling as the one- and two-pair
        /// deletes.
        /// </summary>
        public static void EliminarPalomarPorCarreraPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            try
            {
                PalomarPorCarreraDAC.EliminarPalomarPorCarreraPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
            }
            catch (ObrilinFuncException e)
            {
                e.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw;
            }
            catch (ObrilinTechException e)
            {
                e.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw;
            }
            catch (Exception e)
            {
                ObrilinTechException ex = new ObrilinTechException("Error al Eliminar PalomarPorCarrera Por Campos 3: " + e.Message, ObrilinTechException.TipoError.DESCONOCIDO, e);
                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw ex;
            }
        }

        /// <summary>
        /// Takes no filter arguments and calls the DAC's delete that has none either.
        /// </summary>
        public static void EliminarPalomarPorCarrera_Todos()
        {
            try
            {
                PalomarPorCarreraDAC.EliminarPalomarPorCarrera_Todos();
            }
            catch (ObrilinFuncException e)
            {
                e.AgregarValorParametros();
                throw;
            }
            catch (ObrilinTechException e)
            {
                e.AgregarValorParametros();
                throw;
            }
            catch (Exception e)
            {
                ObrilinTechException ex = new ObrilinTechException("Error al Eliminar PalomarPorCarrera Todos: " + e.Message, ObrilinTechException.TipoError.DESCONOCIDO, e);
                ex.AgregarValorParametros();
                throw ex;
            }
        }

        /// <summary>
        /// Takes no IdPalomarPorCarrera: the new row's id is not chosen here and is not returned. A
        /// caller that needs it must read it back afterwards;
        /// ObtenerPalomarPorCarreraPorCampos(idCarrera, idPalomar) is one lookup in this class that
        /// can do so.
        /// </summary>
        public static void InsertarPalomarPorCarrera(int idCarrera, int idPalomar, DateTime fechaCierre, DateTime horaCierre, DateTime fechaApertura, DateTime horaApertura, string desvio, int valor)
        {
            try
            {
                PalomarPorCarreraDAC.InsertarPalomarPorCarrera(idCarrera, idPalomar, fechaCierre, horaCierre, fechaApertura, horaApertura, desvio, valor);
            }
            catch (ObrilinFuncException e)
            {
                e.AgregarValorParametros(idCarrera, idPalomar, fechaCierre, horaCierre, fechaApertura, horaApertura, desvio, valor);
                throw;
            }
            catch (ObrilinTechException e)
            {
                e.AgregarValorParametros(idCarrera, idPalomar, fechaCierre, horaCierre, fechaApertura, horaApertura, desvio, valor);
                throw;
            }
            catch (Exception e)
            {
                ObrilinTechException ex = new ObrilinTechException("Error al Insertar PalomarPorCarrera: " + e.Message, ObrilinTechException.TipoError.DESCONOCIDO, e);
                ex.AgregarValorParametros(idCarrera, idPalomar, fechaCierre, horaCierre, fechaApertura, horaApertura, desvio, valor);
                throw ex;
            }
        }

        /// <summary>
        /// Unpacks the object into the value overload above, so its IdPalomarPorCarrera is not
        /// sent. It returns the same instance without setting any property on it, so the id it
        /// carries is whatever the caller put there beforehand.
        /// </summary>
        public static PalomarPorCarrera InsertarPalomarPorCarrera(PalomarPorCarrera objPalomarPorCarrera)
        {
            try
            {
                // Failures from this call are already Obrilin exceptions carrying the eight
                // values, because the value overload wraps everything; the catches below then add
                // the whole object.
                AdmPalomarPorCarrera.InsertarPalomarPorCarrera(objPalomarPorCarrera.IdCarrera, objPalomarPorCarrera.IdPalomar, objPalomarPorCarrera.FechaCierre, objPalomarPorCarrera.HoraCierre, objPalomarPorCarrera.FechaApertura, objPalomarPorCarrera.HoraApertura, objPalomarPorCarrera.Desvio, objPalomarPorCarrera.Valor);

                return objPalomarPorCarrera;
            }
            catch (ObrilinFuncException e)
            {
                e.AgregarValorParametros(objPalomarPorCarrera);
                throw;
            }
            catch (ObrilinTechException e)
            {
                e.AgregarValorParametros(objPalomarPorCarrera);
                throw;
            }
            catch (Exception e)
            {
                ObrilinTechException ex = new ObrilinTechException("Error al Insertar PalomarPorCarrera: " + e.Message, ObrilinTechException.TipoError.DESCONOCIDO, e);
                ex.AgregarValorParametros(objPalomarPorCarrera);
                throw ex;
            }
        }

        /// <summary>
        /// Passes the id and the eight other values to the DAC and returns nothing, so callers
        /// cannot tell from here whether any row matched.
        /// </summary>
        public static void ModificarPalomarPorCarrera(int idPalomarPorCarrera, int idCarrera, int idPalomar, DateTime fechaCierre, DateTime horaCierre, DateTime fechaApertura, DateTime horaApertura, string desvio, int valor)
        {
            try
            {
                PalomarPorCarreraDAC.ModificarPalomarPorCarrera(idPalomarPorCarrera, idCarrera, idPalomar, fechaCierre, horaCierre, fechaApertura, horaApertura, desvio, valor);
            }
            catch (ObrilinFuncException e)
            {
                e.AgregarValorParametros(idPalomarPorCarrera, idCarrera, idPalomar, fechaCierre, horaCierre, fechaApertura, horaApertura, desvio, valor);
                throw;
            }
            catch (ObrilinTechException e)
            {
                e.AgregarValorParametros(idPalomarPorCarrera, idCarrera, idPalomar, fechaCierre, horaCierre, fechaApertura, horaApertura, desvio, valor);
                throw;
            }
            catch (Exception e)
            {
                ObrilinTechException ex = new ObrilinTechException("Error al Modificar PalomarPorCarrera: " + e.Message, ObrilinTechException.TipoError.DESCONOCIDO, e);
                ex.AgregarValorParametros(idPalomarPorCarrera, idCarrera, idPalomar, fechaCierre, horaCierre, fechaApertura, horaApertura, desvio, valor);
                throw ex;
            }
        }

        /// <summary>
        /// Calls the DAC directly instead of the value overload, so DAC failures are wrapped only
        /// once, here. After the update it builds a second instance from the same property values
        /// through CrearPalomarPorCarrera; callers get a new object with the same content, not a
        /// fresh read from the database.
        /// </summary>
        public static PalomarPorCarrera ModificarPalomarPorCarrera(PalomarPorCarrera objPalomarPorCarrera)
        {
            try
            {
                // Actualiza Datos del PalomarPorCarrera
                PalomarPorCarreraDAC.ModificarPalomarPorCarrera(objPalomarPorCarrera.IdPalomarPorCarrera, objPalomarPorCarrera.IdCarrera, objPalomarPorCarrera.IdPalomar, objPalomarPorCarrera.FechaCierre, objPalomarPorCarrera.HoraCierre, objPalomarPorCarrera.FechaApertura, objPalomarPorCarrera.HoraApertura, objPalomarPorCarrera.Desvio, objPalomarPorCarrera.Valor);

                // Crea Objeto PalomarPorCarrera
                PalomarPorCarrera objPalomarPorCarreraNuevo = AdmPalomarPorCarrera.CrearPalomarPorCarrera(objPalomarPorCarrera.IdPalomarPorCarrera, objPalomarPorCarrera.IdCarrera, objPalomarPorCarrera.IdPalomar, objPalomarPorCarrera.FechaCierre, objPalomarPorCarrera.HoraCierre, objPalomarPorCarrera.FechaApertura, objPalomarPorCarrera.HoraApertura, objPalomarPorCarrera.Desvio, objPalomarPorCarrera.Valor);
                // If CrearPalomarPorCarrera throws, the update above has already run, so an
                // exception from this method does not mean the row was left unchanged.
                return objPalomarPorCarreraNuevo;
            }
            catch (ObrilinFuncException e)
            {
                e.AgregarValorParametros(objPalomarPorCarrera);
                throw;
            }
            catch (ObrilinTechException e)
            {
                e.AgregarValorParametros(objPalomarPorCarrera);
                throw;
            }
            catch (Exception e)
            {
                ObrilinTechException ex = new ObrilinTechException("Error al Modificar PalomarPorCarrera: " + e.Message, ObrilinTechException.TipoError.DESCONOCIDO, e);
                ex.AgregarValorParametros(objPalomarPorCarrera);
                throw ex;
            }
        }

        /// <summary>
        /// Returns the rows the DAC's search yields for the given desvío text; how the text is
        /// matched is up to the DAC. The mapping, the empty-list result and the all-or-nothing
        /// failure match the other list readers.
        /// </summary>
        public static ArrayList BuscarPalomarPorCarrera(string desvio)
        {
            ArrayList objListaPalomarPorCarrera = new ArrayList();

            try
            {
                // Ejecuta la consulta SQL
                DataTable objResultado = PalomarPorCarreraDAC.BuscarPalomarPorCarrera(desvio);

                // Verifica que traiga datos para ir cargando los PalomarPorCarrera
                if (objResultado.Rows.Count == 0)
                    return objListaPalomarPorCarrera;
                else
                    // Recorre los datos para cargar la lista con los PalomarPorCarrera
                    foreach (DataRow objRegistro in objResultado.Rows)
                    {

                        // Crea el objeto con los datos del consulta SQL
                        PalomarPorCarrera objPalomarPorCarrera = AdmPalomarPorCarrera.CrearPalomarPorCarrera(Convert.ToInt32(objRegistro["IdPalomarPorCarrera"].ToString()), Convert.ToInt32(objRegistro["IdCarrera"].ToString()), Convert.ToInt32(objRegistro["IdPalomar"].ToString()), Convert.ToDateTime(objRegistro["FechaCierre"].ToString()), Convert.ToDateTime(objRegistro["HoraCierre"].ToString()), Convert.ToDateTime(objRegistro["FechaApertura"].ToString()), Convert.ToDateTime(objRegistro["HoraApertura"].ToString()), objRegistro["Desvio"].ToString(), Convert.ToInt32(objRegistro["Valor"].ToString()));

                        // Agrega el PalomarPorCarrera a la lista
                        objListaPalomarPorCarrera.Add(objPalomarPorCarrera);
                    }

                return objListaPalomarPorCarrera;
            }
            catch (ObrilinFuncException e)
            {
                e.AgregarValorParametros(desvio);
                throw;
            }
            catch (ObrilinTechException e)
            {
                e.AgregarValorParametros(desvio);
                throw;
            }
            catch (Exception e)
            {
                ObrilinTechException ex = new ObrilinTechException("Error al Buscar PalomarPorCarrera: " + e.Message, ObrilinTechException.TipoError.DESCONOCIDO, e);
                ex.AgregarValorParametros(desvio);
                throw ex;
            }
        }

        /// <summary>
        /// Returns the DAC's integer as it is, with no conversion or check here; what it gives for
        /// an empty table is decided in the DAC.
        /// </summary>
        public static int ObtenerPalomarPorCarreraMaxId()
        {
            try
            {
                return PalomarPorCarreraDAC.ObtenerPalomarPorCarreraMaxId();
            }
            catch (ObrilinFuncException e)
            {
                e.AgregarValorParametros();
                throw;
            }
            catch (ObrilinTechException e)
            {
                e.AgregarValorParametros();
                throw;
            }
            catch (Exception e)
            {
                ObrilinTechException ex = new ObrilinTechException("Error al Obtener PalomarPorCarrera MaxId: " + e.Message, ObrilinTechException.TipoError.DESCONOCIDO, e);
                ex.AgregarValorParametros();
                throw ex;
            }
        }
    }
}
