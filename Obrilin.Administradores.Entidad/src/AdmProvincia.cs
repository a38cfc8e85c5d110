/*
 * Maps province rows from ProvinciaDAC into Provincia objects and passes deletes, inserts and
 * updates through to the same data layer. Reads take a DataTable, send each row through
 * CrearProvincia and return either one object or a list; writes hand their values straight to the
 * data layer. Overloads that take a Provincia call the value-based overloads, so a failure is
 * annotated at each level it passes: the exception carries the inner call's arguments first and
 * the outer call's after them. The class keeps no state, so its methods need no particular call
 * order.
 */
namespace Obrilin.Administradores.Entidad
{
    /// <summary>
    /// Static facade over ProvinciaDAC. Every public method follows one pattern: call the data
    /// layer, turn rows into Provincia objects, and on failure attach the call's arguments to the
    /// exception before it propagates. Any exception that is not already a Obrilin functional or
    /// technical error is wrapped as a ObrilinTechException of type Persistencia, keeping the
    /// original as the inner exception.
    /// </summary>
    public static class AdmProvincia
    {
        #region Private
        /// <summary>
        /// Builds one Provincia from a row that must have the columns idProvincia, nombre,
        /// descripcion and activo. If a column is missing, the DataRow indexer throws and the
        /// general catch wraps the error. Every read method in this class maps rows only through
        /// here, so the column names used for reads are fixed in this one place.
        /// </summary>
        public static Obrilin.Entidades.Provincia CrearProvincia(System.Data.DataRow row)
        {
            try
            {

                // The id goes through ToString before Convert.ToInt32, so a stored 12 becomes "12"
                // and then 12, while a DBNull becomes an empty string and fails with a
                // FormatException. A DBNull nombre or descripcion becomes an empty string instead
                // of failing. activo is converted directly: true or any nonzero number gives true,
                // and a DBNull throws.
                Obrilin.Entidades.Provincia objProvincia = new  Obrilin.Entidades.Provincia(System.Convert.ToInt32(row["idProvincia"].ToString()), row["nombre"].ToString(), row["descripcion"].ToString(), System.Convert.ToBoolean(row["activo"]));
                return objProvincia;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                // The row itself is attached, so a failure records the data that could not be
                // mapped. Callers then append their own arguments after it.
                mEx.AgregarValorParametros(row);
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException tEx)
            {
                tEx.AgregarValorParametros(row);
                throw tEx;
            }
            catch (System.Exception Ex)
            {
                // Conversion and column errors are not Obrilin exceptions, so they end up here.
                // The "Error al Crear Provincia: " prefix reaches the caller unchanged, because
                // the callers' Obrilin catches rethrow the same object instead of wrapping it
                // again.
                Obrilin.Exceptions.ObrilinTechException tEx = new  Obrilin.Exceptions.ObrilinTechException("Error al Crear Provincia: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Persistencia, Ex);
                tEx.AgregarValorParametros(row);
                throw tEx;
            }
        }
        #endregion
        #region Public

        #region ObtenerPor
        /// <summary>
        /// Looks up one province by key. It returns the mapped Provincia, or null when no row
        /// matches, so callers must check for null rather than expect an exception for an unknown
        /// id.
        /// </summary>
        public static Obrilin.Entidades.Provincia ObtenerProvinciaPorId(int idProvincia)
        {
            try
            {
                System.Data.DataTable dt = Obrilin.DAC.ProvinciaDAC.ObtenerProvinciaPorId(idProvincia);
                // An empty table is not an error here, unlike the duplicate-row case just below.
                if (dt.Rows.Count == 0) return null;
                // More than one row for one id is treated as a failure, not resolved by picking a
                // row. The general catch below turns this into a ObrilinTechException whose
                // message starts with "Error al Obtener Provincia Por Id: ".
                if (dt.Rows.Count > 1) throw new System.Exception("Existen mas items de los esperados");
                // If mapping fails, CrearProvincia's exception already holds the row. It reaches
                // the Obrilin catches below, which append idProvincia, so the recorded parameters
                // are the row followed by the id.
                return CrearProvincia(dt.Rows[0]);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                // A functional error keeps its type and message; the id is added and the same
                // exception object is thrown again.
                mEx.AgregarValorParametros(idProvincia);
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException tEx)
            {
                tEx.AgregarValorParametros(idProvincia);
                throw tEx;
            }
            catch (System.Exception Ex)
            {
                // Any other failure ends up here, such as a data-layer exception of another type
                // or the duplicate-row exception above. It becomes a technical Persistencia error
                // that keeps the original as the inner exception.
                Obrilin.Exceptions.ObrilinTechException tEx = new  Obrilin.Exceptions.ObrilinTechException("Error al Obtener Provincia Por Id: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Persistencia, Ex);
                tEx.AgregarValorParametros(idProvincia);
                throw tEx;
            }
        }

        /// <summary>
        /// Filters by one column name and value, both passed unchanged to ProvinciaDAC. The result
        /// is never null; no matches give an empty list.
        /// </summary>
        public static System.Collections.Generic.List<Obrilin.Entidades.Provincia> ObtenerProvinciaPorCampo(string nombreCampo, string valorCampo)
        {
            System.Collections.Generic.List<Obrilin.Entidades.Provincia> lista = new System.Collections.Generic.List<Obrilin.Entidades.Provincia>();
            try
            {
                System.Data.DataTable dt = Obrilin.DAC.ProvinciaDAC.ObtenerProvinciaPorCampo(nombreCampo, valorCampo);
                // The early return gives the same empty list the loop would, so it only skips the
                // iteration.
                if (dt.Rows.Count == 0) return lista;
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    // Mapping is all or nothing. If the third row fails, the exception propagates
                    // and the two objects already added are lost along with the list.
                    Obrilin.Entidades.Provincia objProvincia = CrearProvincia(row);
                    lista.Add(objProvincia);
                    
                }

                return lista;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                // When CrearProvincia failed, its row is already attached, so the parameters read
                // row, nombreCampo, valorCampo.
                mEx.AgregarValorParametros(nombreCampo, valorCampo);
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException tEx)
            {
                tEx.AgregarValorParametros(nombreCampo, valorCampo);
                throw tEx;
            }
            catch (System.Exception Ex)
            {
                // This prefix names the query rather than the mapping. Mapping failures arrive
                // already wrapped with the CrearProvincia prefix and pass through the catches
                // above, so the message shows which step failed.
                Obrilin.Exceptions.ObrilinTechException tEx = new  Obrilin.Exceptions.ObrilinTechException("Error al Obtener Provincia Por Campo: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Persistencia, Ex);
                tEx.AgregarValorParametros(nombreCampo, valorCampo);
                throw tEx;
            }
        }

        /// <summary>
        /// Filters on two name and value pairs. They go to ProvinciaDAC in the order given and are
        /// attached to any exception in that same order.
        /// </summary>
        public static System.Collections.Generic.List<Obrilin.Entidades.Provincia> ObtenerProvinciaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            System.Collections.Generic.List<Obrilin.Entidades.Provincia> lista = new System.Collections.Generic.List<Obrilin.Entidades.Provincia>();
            try
            {
                System.Data.DataTable dt = Obrilin.DAC.ProvinciaDAC.ObtenerProvinciaPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                // No rows give an empty list, never null, as in the one-pair overload.
                if (dt.Rows.Count == 0) return lista;
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    Obrilin.Entidades.Provincia objProvincia = CrearProvincia(row);
                    lista.Add(objProvincia);
                    
                }

                return lista;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                mEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException tEx)
            {
                tEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw tEx;
            }
            catch (System.Exception Ex)
            {
                // This message carries no number, while the three- and four-pair overloads end in
                // 3 and 4, so the message alone shows which overload failed.
                Obrilin.Exceptions.ObrilinTechException tEx = new  Obrilin.Exceptions.ObrilinTechException("Error al Obtener Provincia Por Campos: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Persistencia, Ex);
                tEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw tEx;
            }
        }

        /// <summary>
        /// Same flow as the two-pair overload, with a third name and value pair added.
        /// </summary>
        public static System.Collections.Generic.List<Obrilin.Entidades.Provincia> ObtenerProvinciaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            System.Collections.Generic.List<Obrilin.Entidades.Provincia> lista = new System.Collections.Generic.List<Obrilin.Entidades.Provincia>();
            try
            {
                System.Data.DataTable dt = Obrilin.DAC.ProvinciaDAC.ObtenerProvinciaPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                if (dt.Rows.Count == 0) return lista;
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    Obrilin.Entidades.Provincia objProvincia = CrearProvincia(row);
                    lista.Add(objProvincia);
                    
                }

                return lista;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                // Six values are attached, name then value for each pair, in call order.
                mEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException tEx)
            {
                tEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw tEx;
            }
            catch (System.Exception Ex)
            {
                Obrilin.Exceptions.ObrilinTechException tEx = new  Obrilin.Exceptions.ObrilinTechException("Error al Obtener Provincia Por Campos 3: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Persistencia, Ex);
                tEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw tEx;
            }
        }

        /// <summary>
        /// The four-pair variant is the widest filter this class offers. It follows the same
        /// mapping and error path as the smaller overloads.
        /// </summary>
        public static System.Collections.Generic.List<Obrilin.Entidades.Provincia> ObtenerProvinciaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            System.Collections.Generic.List<Obrilin.Entidades.Provincia> lista = new System.Collections.Generic.List<Obrilin.Entidades.Provincia>();
            try
            {
                System.Data.DataTable dt = Obrilin.DAC.ProvinciaDAC.ObtenerProvinciaPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                if (dt.Rows.Count == 0) return lista;
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    Obrilin.Entidades.Provincia objProvincia = CrearProvincia(row);
                    lista.Add(objProvincia);
                    
                }

                return lista;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                // Eight values are attached pair by pair, after any row that CrearProvincia
                // already recorded.
                mEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException tEx)
            {
                tEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw tEx;
            }
            catch (System.Exception Ex)
            {
                // The trailing 4 tells this failure apart from the two- and three-pair queries.
                Obrilin.Exceptions.ObrilinTechException tEx = new  Obrilin.Exceptions.ObrilinTechException("Error al Obtener Provincia Por Campos 4: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Persistencia, Ex);
                tEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw tEx;
            }
        }

        /// <summary>
        /// Loads every row from ProvinciaDAC and maps each one. An empty table gives an empty list,
        /// not null.
        /// </summary>
        public static System.Collections.Generic.List<Obrilin.Entidades.Provincia> ObtenerProvinciaTodos()
        {
            try
            {
                // Unlike in the filtered methods, the list is created inside the try. This does
                // not change the result, because a failure never returns the list.
                System.Collections.Generic.List<Obrilin.Entidades.Provincia> lista = new System.Collections.Generic.List<Obrilin.Entidades.Provincia>();
                System.Data.DataTable dt = Obrilin.DAC.ProvinciaDAC.ObtenerProvinciaTodos();
                if (dt.Rows.Count == 0) return lista;
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    Obrilin.Entidades.Provincia objProvincia = CrearProvincia(row);
                    lista.Add(objProvincia);
                    
                }

                return lista;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                // The call passes no values because this method takes none.
                mEx.AgregarValorParametros();
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException tEx)
            {
                tEx.AgregarValorParametros();
                throw tEx;
            }
            catch (System.Exception Ex)
            {
                // Query failures get this prefix. Mapping failures keep the CrearProvincia prefix
                // from the catch above.
                Obrilin.Exceptions.ObrilinTechException tEx = new  Obrilin.Exceptions.ObrilinTechException("Error al Obtener Provincia Todos: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Persistencia, Ex);
                tEx.AgregarValorParametros();
                throw tEx;
            }
        }
        #endregion

        #region Funciones

        /// <summary>
        /// Returns the integer from ProvinciaDAC unchanged. No row mapping takes place, so only
        /// data-layer failures reach these handlers.
        /// </summary>
        public static int ObtenerProvinciaMaxId()
        {
            try
            {
                return Obrilin.DAC.ProvinciaDAC.ObtenerProvinciaMaxId();
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                // With no arguments to record, the exception is rethrown with nothing added from
                // this method.
                mEx.AgregarValorParametros();
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException tEx)
            {
                tEx.AgregarValorParametros();
                throw tEx;
            }
            catch (System.Exception Ex)
            {
                // Any non-Obrilin failure from the data layer is wrapped with the MaxId prefix and
                // kept as the inner exception.
                Obrilin.Exceptions.ObrilinTechException tEx = new  Obrilin.Exceptions.ObrilinTechException("Error al Obtener Provincia MaxId: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Persistencia, Ex);
                tEx.AgregarValorParametros();
                throw tEx;
            }

        }
        #endregion

        #region Actualizaciones
        /// <summary>
        /// Deletes by key through ProvinciaDAC. This method checks nothing itself, so whatever the
        /// data layer does when no row has that id reaches the caller as is.
        /// </summary>
        public static void EliminarProvincia(int idProvincia)
        {
            try
            {
                Obrilin.DAC.ProvinciaDAC.EliminarProvincia(idProvincia);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                mEx.AgregarValorParametros(idProvincia);
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException tEx)
            {
                tEx.AgregarValorParametros(idProvincia);
                throw tEx;
            }
            catch (System.Exception Ex)
            {
                Obrilin.Exceptions.ObrilinTechException tEx = new  Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Provincia Por Id: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Persistencia, Ex);
                tEx.AgregarValorParametros(idProvincia);
                throw tEx;
            }
        }

        /// <summary>
        /// Deletes using only the object's IdProvincia; its other properties play no part in
        /// choosing the row.
        /// </summary>
        public static void EliminarProvincia(Obrilin.Entidades.Provincia objProvincia)
        {
            try
            {
                // Delegates to the id overload, which already wraps any general exception and
                // attaches the id. A failure from the data layer therefore reaches these handlers
                // as a Obrilin exception, and the object is appended after the id. The resulting
                // parameter list reads idProvincia, then objProvincia. Only errors raised here,
                // such as a null objProvincia, reach the general catch below.
                AdmProvincia.EliminarProvincia(objProvincia.IdProvincia);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                mEx.AgregarValorParametros(objProvincia);
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException tEx)
            {
                tEx.AgregarValorParametros(objProvincia);
                throw tEx;
            }
            catch (System.Exception Ex)
            {
                // The message lacks the "Por Id" of the id overload, so the prefix shows whether
                // the failure started in this method or in the overload it calls.
                Obrilin.Exceptions.ObrilinTechException tEx = new  Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Provincia: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Persistencia, Ex);
                tEx.AgregarValorParametros(objProvincia);
                throw tEx;
            }
        }

        /// <summary>
        /// Deletes by one column filter. The name and value reach ProvinciaDAC unchanged, so the
        /// data layer decides which rows are removed.
        /// </summary>
        public static void EliminarProvinciaPorCampo(string nombreCampo, string valorCampo)
        {
            try
            {
                Obrilin.DAC.ProvinciaDAC.EliminarProvinciaPorCampo(nombreCampo, valorCampo);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                // Both filter values are attached, so a failed delete records exactly which
                // condition was used.
                mEx.AgregarValorParametros(nombreCampo, valorCampo);
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException tEx)
            {
                tEx.AgregarValorParametros(nombreCampo, valorCampo);
                throw tEx;
            }
            catch (System.Exception Ex)
            {
                Obrilin.Exceptions.ObrilinTechException tEx = new  Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Provincia Por Campo: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Persistencia, Ex);
                tEx.AgregarValorParametros(nombreCampo, valorCampo);
                throw tEx;
            }
        }

        /// <summary>
        /// Two-pair delete, passed to ProvinciaDAC in the order given.
        /// </summary>
        public static void EliminarProvinciaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            try
            {
                Obrilin.DAC.ProvinciaDAC.EliminarProvinciaPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                mEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException tEx)
            {
                tEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw tEx;
            }
            catch (System.Exception Ex)
            {
                // As with the reads, the two-pair message has no number while the three- and
                // four-pair messages end in 3 and 4.
                Obrilin.Exceptions.ObrilinTechException tEx = new  Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Provincia Por Campos: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Persistencia, Ex);
                tEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw tEx;
            }
        }

        /// <summary>
        /// Three-pair delete with the same error handling as the smaller overloads.
        /// </summary>
        public static void EliminarProvinciaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            try
            {
                Obrilin.DAC.ProvinciaDAC.EliminarProvinciaPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                mEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException tEx)
            {
                tEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw tEx;
            }
            catch (System.Exception Ex)
            {
                Obrilin.Exceptions.ObrilinTechException tEx = new  Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Provincia Por Campos 3: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Persistencia, Ex);
                tEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw tEx;
            }
        }

        /// <summary>
        /// Four-pair delete. All eight strings go to ProvinciaDAC and are attached to any exception
        /// in call order.
        /// </summary>
        public static void EliminarProvinciaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            try
            {
                Obrilin.DAC.ProvinciaDAC.EliminarProvinciaPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                mEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException tEx)
            {
                tEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw tEx;
            }
            catch (System.Exception Ex)
            {
                Obrilin.Exceptions.ObrilinTechException tEx = new  Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Provincia Por Campos 4: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Persistencia, Ex);
                tEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw tEx;
            }
        }

        /// <summary>
        /// Removes all rows through ProvinciaDAC, with no filter and no check in this method, so
        /// the caller must decide whether it may run.
        /// </summary>
        public static void EliminarProvinciaTodos()
        {
            try
            {
                Obrilin.DAC.ProvinciaDAC.EliminarProvinciaTodos();
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                mEx.AgregarValorParametros();
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException tEx)
            {
                tEx.AgregarValorParametros();
                throw tEx;
            }
            catch (System.Exception Ex)
            {
                Obrilin.Exceptions.ObrilinTechException tEx = new  Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Provincia Todos: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Persistencia, Ex);
                tEx.AgregarValorParametros();
                throw tEx;
            }
        }

        /// <summary>
        /// Passes the four values to ProvinciaDAC and returns its integer result unchanged. The
        /// caller supplies idProvincia, since nothing in this method produces one.
        /// </summary>
        public static int InsertarProvincia(int idProvincia, string nombre, string descripcion, bool activo)
        {
            try
            {
                return Obrilin.DAC.ProvinciaDAC.InsertarProvincia(idProvincia, nombre, descripcion, activo);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                mEx.AgregarValorParametros(idProvincia, nombre, descripcion, activo);
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException tEx)
            {
                tEx.AgregarValorParametros(idProvincia, nombre, descripcion, activo);
                throw tEx;
            }
            catch (System.Exception Ex)
            {
                // The object overload below uses the same prefix. The attached parameters, four
                // values here or the object there, show which level wrapped the error.
                Obrilin.Exceptions.ObrilinTechException tEx = new  Obrilin.Exceptions.ObrilinTechException("Error al Insertar Provincia: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Persistencia, Ex);
                tEx.AgregarValorParametros(idProvincia, nombre, descripcion, activo);
                throw tEx;
            }
        }

        /// <summary>
        /// Inserts through the value overload, then returns a new Provincia built from the
        /// argument's four properties. The caller gets a separate instance holding the same values
        /// it passed in.
        /// </summary>
        public static Obrilin.Entidades.Provincia InsertarProvincia(Obrilin.Entidades.Provincia objProvincia)
        {
            try
            {
                // Failures from the value overload arrive already wrapped with the four values,
                // and the object is appended after them. A null objProvincia fails on the property
                // access before any insert, and the general catch below wraps it.
                int idGenerado = InsertarProvincia(objProvincia.IdProvincia, objProvincia.Nombre, objProvincia.Descripcion, objProvincia.Activo);
                return new  Obrilin.Entidades.Provincia(objProvincia.IdProvincia, objProvincia.Nombre, objProvincia.Descripcion, objProvincia.Activo);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                mEx.AgregarValorParametros(objProvincia);
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException tEx)
            {
                tEx.AgregarValorParametros(objProvincia);
                throw tEx;
            }
            catch (System.Exception Ex)
            {
                Obrilin.Exceptions.ObrilinTechException tEx = new  Obrilin.Exceptions.ObrilinTechException("Error al Insertar Provincia: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Persistencia, Ex);
                tEx.AgregarValorParametros(objProvincia);
                throw tEx;
            }
        }

        /// <summary>
        /// Updates the row identified by idProvincia. All four values are sent to ProvinciaDAC
        /// together.
        /// </summary>
        public static void ModificarProvincia(int idProvincia, string nombre, string descripcion, bool activo)
        {
            try
            {
                Obrilin.DAC.ProvinciaDAC.ModificarProvincia(idProvincia, nombre, descripcion, activo);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                mEx.AgregarValorParametros(idProvincia, nombre, descripcion, activo);
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException tEx)
            {
                tEx.AgregarValorParametros(idProvincia, nombre, descripcion, activo);
                throw tEx;
            }
            catch (System.Exception Ex)
            {
                // The object overload below uses this same prefix, so only the attached parameters
                // tell the two levels apart.
                Obrilin.Exceptions.ObrilinTechException tEx = new  Obrilin.Exceptions.ObrilinTechException("Error al Modificar Provincia: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Persistencia, Ex);
                tEx.AgregarValorParametros(idProvincia, nombre, descripcion, activo);
                throw tEx;
            }
        }

        /// <summary>
        /// Delegates like the insert and delete object overloads. Data-layer failures come back
        /// wrapped with the four values and the object is appended; a null argument fails on the
        /// property access and is wrapped here.
        /// </summary>
        public static void ModificarProvincia(Obrilin.Entidades.Provincia objProvincia)
        {
            try
            {
                ModificarProvincia(objProvincia.IdProvincia, objProvincia.Nombre, objProvincia.Descripcion, objProvincia.Activo);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                mEx.AgregarValorParametros(objProvincia);
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException tEx)
            {
                tEx.AgregarValorParametros(objProvincia);
                throw tEx;
            }
            catch (System.Exception Ex)
            {
                Obrilin.Exceptions.ObrilinTechException tEx = new  Obrilin.Exceptions.ObrilinTechException("Error al Modificar Provincia: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Persistencia, Ex);
                tEx.AgregarValorParametros(objProvincia);
                throw tEx;
            }
        }

        /// <summary>
        /// Searches by nombre, descripcion and a nullable activo, all passed unchanged to
        /// ProvinciaDAC. How null or empty values are matched is decided there.
        /// </summary>
        public static System.Collections.Generic.List<Obrilin.Entidades.Provincia> BuscarProvincia(string nombre, string descripcion, bool? activo)
        {
            System.Collections.Generic.List<Obrilin.Entidades.Provincia> lista = new System.Collections.Generic.List<Obrilin.Entidades.Provincia>();
            try
            {
                System.Data.DataTable dt = Obrilin.DAC.ProvinciaDAC.BuscarProvincia(nombre, descripcion, activo);
                // No matches give an empty list, so callers can iterate the result without a null
                // check.
                if (dt.Rows.Count == 0) return lista;
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    // A row that fails to map aborts the whole search, and the caller receives no
                    // partial results.
                    Obrilin.Entidades.Provincia objProvincia = CrearProvincia(row);
                    lista.Add(objProvincia);
                    
                }

                return lista;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                // The three search arguments are attached after any row that CrearProvincia
                // recorded, in the order nombre, descripcion, activo.
                mEx.AgregarValorParametros(nombre, descripcion, activo);
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException tEx)
            {
                tEx.AgregarValorParametros(nombre, descripcion, activo);
                throw tEx;
            }
            catch (System.Exception Ex)
            {
                // Query and mapping failures stay distinguishable here, since mapping errors keep
                // the CrearProvincia prefix.
                Obrilin.Exceptions.ObrilinTechException tEx = new  Obrilin.Exceptions.ObrilinTechException("Error al Buscar Provincia: " + Ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Persistencia, Ex);
                tEx.AgregarValorParametros(nombre, descripcion, activo);
                throw tEx;
            }
        }
        #endregion
        #endregion
    }
}
