/*
 * Maps profile data between the PerfilDAC data layer and Perfil objects. Reads fetch a DataTable
 * from PerfilDAC and convert each row through CrearPerfil, so every read returns fully built
 * Perfil objects rather than raw rows. The overloads that take a Perfil unpack its four properties
 * and call the matching value overload, so a failure collects parameter values at two levels. The
 * class has no fields and keeps no state between calls, so methods can be called in any order.
 */
namespace Obrilin.Administradores.Entidad
{
    #region Imports
    using System;
    using System.Collections.Generic;
    using System.Data;

    using Calnevik.Exceptions;

    using Obrilin.Exceptions;
    using Obrilin.Entidades;
    using Obrilin.DAC;
    #endregion

    /// <summary>
    /// Turns profile rows into Perfil objects and forwards each operation to PerfilDAC. Every
    /// method follows one error pattern: the two Obrilin exception types are rethrown unchanged
    /// after the call's arguments are added to them. Any other exception is wrapped in a
    /// ObrilinTechException of type ErrorDAOConectado that carries the same arguments.
    /// </summary>
    public static class AdmPerfil
    {
        /// <summary>
        /// Builds one Perfil from the columns idPerfil, nombre, descripcion and activo, read by
        /// name. A missing column makes the indexer throw. For example, an idPerfil cell holding 7
        /// becomes the string "7" and then the Int32 7. A DBNull in nombre or descripcion becomes
        /// an empty string through ToString, while a DBNull in activo makes Convert.ToBoolean
        /// throw. A DBNull in idPerfil also throws, because the empty string from ToString cannot
        /// be parsed.
        /// </summary>
        public static Perfil CrearPerfil(DataRow row)
        {
            try
            {
                // The id is first turned into text and then parsed, so a numeric cell of any
                // integer type, or a string cell such as "12", converts the same way. A value
                // outside the Int32 range throws OverflowException.
                Perfil objPerfil = new Perfil(
                Convert.ToInt32(row["idPerfil"].ToString()),
                row["nombre"].ToString(),
                row["descripcion"].ToString(),
                Convert.ToBoolean(row["activo"]));

                return objPerfil;
            }
            catch (ObrilinFuncException ex)
            {
                // The catch order matters. The two Obrilin types must come before the general
                // catch so an error that is already wrapped keeps its own message and stack via
                // throw. Otherwise it would be wrapped a second time.
                ex.AgregarValorParametros(row);
                throw;
            }
            catch (ObrilinTechException ex)
            {
                // The try block holds only framework calls and the Perfil constructor, so these
                // two Obrilin branches are reached only when that constructor raises one of those
                // types.
                ex.AgregarValorParametros(row);
                throw;
            }
            catch (Exception ex)
            {
                // Any conversion failure ends up here. For example, an idPerfil of "abc" raises
                // FormatException, which becomes "Error al Crear Perfil: " followed by its
                // message, with the whole row attached. Callers that loop over rows then catch
                // this as an ObrilinTechException and add their own arguments after the row.
                ObrilinTechException milEx = new ObrilinTechException("Error al Crear Perfil: " + ex.Message, ObrilinTechException.TipoError.ErrorDAOConectado, ex);
                milEx.AgregarValorParametros(row);
                throw milEx;
            }
        }


        /// <summary>
        /// Looks up a single profile by id and returns null when nothing matches, so callers must
        /// check for null before using the result.
        /// </summary>
        public static Perfil ObtenerPerfilPorId(Int32 idPerfil)
        {
            try
            {
                DataTable RespuestaTabla = DAC.PerfilDAC.ObtenerPerfilPorId(idPerfil);
                // Zero rows mean not found and give null. This differs from the list methods
                // below, which return an empty list in the same case.
                if (RespuestaTabla.Rows.Count == 0) return null;
                // Two or more rows for one id is treated as a failure. This plain Exception is
                // caught by the general catch below and reaches the caller as a
                // ObrilinTechException with idPerfil attached.
                if (RespuestaTabla.Rows.Count > 1) throw new Exception("Existen mas items de los esperados");
                // When this row fails to convert, CrearPerfil throws an ObrilinTechException that
                // already carries the row. It is caught by the ObrilinTechException branch below,
                // which adds idPerfil as well, so the error ends up holding both the row and the
                // id.
                return CrearPerfil(RespuestaTabla.Rows[0]);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idPerfil);
                throw;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idPerfil);
                throw;
            }
            catch (Exception ex)
            {
                // This branch handles framework errors thrown directly in the try block, including
                // the duplicate-row exception above. Its message becomes "Error al Obtener Perfil
                // Por Id: Existen mas items de los esperados".
                ObrilinTechException milEx = new ObrilinTechException("Error al Obtener Perfil Por Id: " + ex.Message, ObrilinTechException.TipoError.ErrorDAOConectado, ex);
                milEx.AgregarValorParametros(idPerfil);
                throw milEx;
            }
        }

        /// <summary>
        /// Filters profiles on one column and value pair and returns all matching rows in the order
        /// the DataTable lists them. nombreCampo and valorCampo are forwarded unchanged, and no
        /// check is made on them here.
        /// </summary>
        public static List<Perfil> ObtenerPerfilPorCampo(string nombreCampo, string valorCampo)
        {
            // The list is created before the try block. It is only ever returned when no exception
            // occurs, so a caller never sees a partly filled list.
            List<Perfil> listaPerfil = new List<Perfil>();

            try
            {
                DataTable RespuestaTabla = PerfilDAC.ObtenerPerfilPorCampo(nombreCampo, valorCampo);
                // With no rows, the method returns the same empty list the loop would produce,
                // never null.
                if (RespuestaTabla.Rows.Count == 0) return listaPerfil;
                foreach (DataRow row in RespuestaTabla.Rows)
                {
                    // One bad row aborts the whole call: CrearPerfil throws, the rows already
                    // added are dropped along with the list, and the caller gets the exception
                    // with the row, nombreCampo and valorCampo attached.
                    Perfil objPerfil = CrearPerfil(row);
                    listaPerfil.Add(objPerfil);
                }
                return listaPerfil;
            }
            catch (ObrilinFuncException ex)
            {
                // These values come after anything a failing CrearPerfil attached, so the row
                // values are followed by the field name and value.
                ex.AgregarValorParametros(nombreCampo, valorCampo);
                throw;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(nombreCampo, valorCampo);
                throw;
            }
            catch (Exception ex)
            {
                ObrilinTechException milEx = new ObrilinTechException("Error al Obtener Perfil Por Campo: " + ex.Message, ObrilinTechException.TipoError.ErrorDAOConectado, ex);
                milEx.AgregarValorParametros(nombreCampo, valorCampo);
                throw milEx;
            }
        }

        /// <summary>
        /// Two-pair form of the field filter. Both pairs go to PerfilDAC in the same order they
        /// arrive, and the results are built row by row exactly as in the one-pair form.
        /// </summary>
        public static List<Perfil> ObtenerPerfilPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            List<Perfil> listaPerfil = new List<Perfil>();

            try
            {
                DataTable RespuestaTabla = PerfilDAC.ObtenerPerfilPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                if (RespuestaTabla.Rows.Count == 0) return listaPerfil;
                foreach (DataRow row in RespuestaTabla.Rows)
                {
                    Perfil objPerfil = CrearPerfil(row);
                    listaPerfil.Add(objPerfil);
                }
                return listaPerfil;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw;
            }
            catch (Exception ex)
            {
                // The three overloads share this method name, so the message wording is the only
                // thing that tells them apart. This one has no number, while the three- and
                // four-pair forms end in "Campos 3" and "Campos 4".
                ObrilinTechException milEx = new ObrilinTechException("Error al Obtener Perfil Por Campos: " + ex.Message, ObrilinTechException.TipoError.ErrorDAOConectado, ex);
                milEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw milEx;
            }
        }

        /// <summary>
        /// Three-pair form of the field filter. Apart from the extra pair and the "Campos 3"
        /// message, it behaves the same as the two-pair overload.
        /// </summary>
        public static List<Perfil> ObtenerPerfilPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            List<Perfil> listaPerfil = new List<Perfil>();

            try
            {
                DataTable RespuestaTabla = PerfilDAC.ObtenerPerfilPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                if (RespuestaTabla.Rows.Count == 0) return listaPerfil;
                foreach (DataRow row in RespuestaTabla.Rows)
                {
                    Perfil objPerfil = CrearPerfil(row);
                    listaPerfil.Add(objPerfil);
                }
                return listaPerfil;
            }
            catch (ObrilinFuncException ex)
            {
                // All six strings are attached in argument order, so the values stay grouped as
                // name and value pairs when the error is read.
                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw;
            }
            catch (Exception ex)
            {
                ObrilinTechException milEx = new ObrilinTechException("Error al Obtener Perfil Por Campos 3: " + ex.Message, ObrilinTechException.TipoError.ErrorDAOConectado, ex);
                milEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw milEx;
            }
        }

        /// <summary>
        /// Four-pair form of the field filter. It is the widest variant: it forwards eight strings
        /// to PerfilDAC and reports "Campos 4" when a failure is wrapped.
        /// </summary>
        public static List<Perfil> ObtenerPerfilPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2,
                                                        string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            List<Perfil> listaPerfil = new List<Perfil>();

            try
            {
                DataTable RespuestaTabla = PerfilDAC.ObtenerPerfilPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                if (RespuestaTabla.Rows.Count == 0) return listaPerfil;
                foreach (DataRow row in RespuestaTabla.Rows)
                {
                    Perfil objPerfil = CrearPerfil(row);
                    listaPerfil.Add(objPerfil);
                }
                return listaPerfil;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw;
            }
            catch (Exception ex)
            {
                ObrilinTechException milEx = new ObrilinTechException("Error al Obtener Perfil Por Campos 4: " + ex.Message, ObrilinTechException.TipoError.ErrorDAOConectado, ex);
                milEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw milEx;
            }
        }
        
        /// <summary>
        /// Returns every profile PerfilDAC gives back, converted in table order. Here the list is
        /// created inside the try block, which does not change the result because it is only
        /// returned on success.
        /// </summary>
        public static List<Perfil> ObtenerPerfilTodos()
        {
            try
            {
                List<Perfil> listaPerfil = new List<Perfil>();

                DataTable RespuestaTabla = PerfilDAC.ObtenerPerfilTodos();
                if (RespuestaTabla.Rows.Count == 0) return listaPerfil;
                foreach (DataRow row in RespuestaTabla.Rows)
                {
                    Perfil objPerfil = CrearPerfil(row);
                    listaPerfil.Add(objPerfil);
                }
                return listaPerfil;
            }
            catch (ObrilinFuncException ex)
            {
                // The method takes no arguments, so AgregarValorParametros is called with none,
                // and the rethrown error keeps whatever the data layer or CrearPerfil already
                // attached.
                ex.AgregarValorParametros();
                throw;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros();
                throw;
            }
            catch (Exception ex)
            {
                ObrilinTechException milEx = new ObrilinTechException("Error al Obtener Perfil Todos: " + ex.Message, ObrilinTechException.TipoError.ErrorDAOConectado, ex);
                milEx.AgregarValorParametros();
                throw milEx;
            }
        }

        /// <summary>
        /// Returns the Int32 from PerfilDAC.ObtenerPerfilMaxId as it is, adding only the shared
        /// error handling.
        /// </summary>
        public static Int32 ObtenerPerfilMaxId()
        {
            try
            {
                // No check or adjustment is made on the value here, so whatever PerfilDAC returns
                // for an empty table reaches the caller unchanged.
                return PerfilDAC.ObtenerPerfilMaxId();
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros();
                throw;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros();
                throw;
            }
            catch (Exception ex)
            {
                ObrilinTechException milEx = new ObrilinTechException("Error al Obtener Perfil MaxId: " + ex.Message, ObrilinTechException.TipoError.ErrorDAOConectado, ex);
                milEx.AgregarValorParametros();
                throw milEx;
            }
        }

        /// <summary>
        /// Deletes by id. Nothing is returned and no row count is read here, so an id that matches
        /// nothing raises no error at this level.
        /// </summary>
        public static void EliminarPerfil(Int32 idPerfil)
        {
            try
            {
                // Any failure in the delete comes back tagged with idPerfil. The object overload
                // above relies on that when it adds the whole Perfil on top.
                PerfilDAC.EliminarPerfil(idPerfil);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idPerfil);
                throw;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idPerfil);
                throw;
            }
            catch (Exception ex)
            {
                ObrilinTechException milEx = new ObrilinTechException("Error al Eliminar Perfil Por Id: " + ex.Message, ObrilinTechException.TipoError.ErrorDAOConectado, ex);
                milEx.AgregarValorParametros(idPerfil);
                throw milEx;
            }
        }

        /// <summary>
        /// Delegates to the id overload. An error from that call arrives here already as a Obrilin
        /// exception, so it holds the id and then also the whole object.
        /// </summary>
        public static void EliminarPerfil(Perfil objPerfil)
        {
            try
            {
                // A null objPerfil throws NullReferenceException on this property read. The
                // general catch below wraps it with the message "Error al Eliminar Perfil".
                EliminarPerfil(objPerfil.IdPerfil);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(objPerfil);
                throw;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(objPerfil);
                throw;
            }
            catch (Exception ex)
            {
                ObrilinTechException milEx = new ObrilinTechException("Error al Eliminar Perfil: " + ex.Message, ObrilinTechException.TipoError.ErrorDAOConectado, ex);
                milEx.AgregarValorParametros(objPerfil);
                throw milEx;
            }
        }

        /// <summary>
        /// Deletes the rows where one column matches a value. The name and value go to PerfilDAC
        /// unchanged, and no check on them is made here.
        /// </summary>
        public static void EliminarPerfilPorCampo(string nombreCampo, string valorCampo)
        {
            try
            {
                PerfilDAC.EliminarPerfilPorCampo(nombreCampo, valorCampo);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(nombreCampo, valorCampo);
                throw;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(nombreCampo, valorCampo);
                throw;
            }
            catch (Exception ex)
            {
                ObrilinTechException milEx = new ObrilinTechException("Error al Eliminar Perfil Por Campo: " + ex.Message, ObrilinTechException.TipoError.ErrorDAOConectado, ex);
                milEx.AgregarValorParametros(nombreCampo, valorCampo);
                throw milEx;
            }
        }

        /// <summary>
        /// Two-pair form of the field delete. Like the other deletes, it returns nothing and reads
        /// no affected-row count.
        /// </summary>
        public static void EliminarPerfilPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            try
            {
                PerfilDAC.EliminarPerfilPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw;
            }
            catch (Exception ex)
            {
                ObrilinTechException milEx = new ObrilinTechException("Error al Eliminar Perfil Por Campos: " + ex.Message, ObrilinTechException.TipoError.ErrorDAOConectado, ex);
                milEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw milEx;
            }
        }

        /// <summary>
        /// Three-pair form of the field delete. It forwards six strings in order and labels a
        /// wrapped error "Campos 3".
        /// </summary>
        public static void EliminarPerfilPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2,
                                                                string nombreCampo3, string valorCampo3)
        {
            try
            {
                PerfilDAC.EliminarPerfilPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw;
            }
            catch (Exception ex)
            {
                ObrilinTechException milEx = new ObrilinTechException("Error al Eliminar Perfil Por Campos 3: " + ex.Message, ObrilinTechException.TipoError.ErrorDAOConectado, ex);
                milEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw milEx;
            }
        }

        /// <summary>
        /// Four-pair form of the field delete. Its error message ends in "Campos 4", which tells it
        /// apart from the shorter overloads.
        /// </summary>
        public static void EliminarPerfilPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2,
                        string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            try
            {
                PerfilDAC.EliminarPerfilPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw;
            }
            catch (Exception ex)
            {
                ObrilinTechException milEx = new ObrilinTechException("Error al Eliminar Perfil Por Campos 4: " + ex.Message, ObrilinTechException.TipoError.ErrorDAOConectado, ex);
                milEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw milEx;
            }
        }
        
        /// <summary>
        /// Forwards a full delete to PerfilDAC with no argument and no confirmation step at this
        /// level, so a call goes straight through.
        /// </summary>
        public static void EliminarPerfilTodos()
        {
            try
            {
                PerfilDAC.EliminarPerfilTodos();
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros();
                throw;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros();
                throw;
            }
            catch (Exception ex)
            {
                ObrilinTechException milEx = new ObrilinTechException("Error al Eliminar Perfil Todos: " + ex.Message, ObrilinTechException.TipoError.ErrorDAOConectado, ex);
                milEx.AgregarValorParametros();
                throw milEx;
            }
        }


        /// <summary>
        /// Inserts a profile with an id chosen by the caller. The Int32 from
        /// PerfilDAC.InsertarPerfil is passed back as it is.
        /// </summary>
        public static Int32 InsertarPerfil(Int32 idPerfil, string nombre, string descripcion, bool activo)
        {
            try
            {
                return PerfilDAC.InsertarPerfil(idPerfil, nombre, descripcion, activo);
            }
            catch (ObrilinFuncException ex)
            {
                // All four values, including the bool, are attached, so the error shows exactly
                // what was sent for insertion.
                ex.AgregarValorParametros(idPerfil, nombre, descripcion, activo);
                throw;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idPerfil, nombre, descripcion, activo);
                throw;
            }
            catch (Exception ex)
            {
                ObrilinTechException milEx = new ObrilinTechException("Error al Insertar Perfil: " + ex.Message, ObrilinTechException.TipoError.ErrorDAOConectado, ex);
                milEx.AgregarValorParametros(idPerfil, nombre, descripcion, activo);
                throw milEx;
            }
        }

        /// <summary>
        /// Inserts from a Perfil by unpacking its properties into the value overload and then
        /// returns a new Perfil.
        /// </summary>
        public static Perfil InsertarPerfil(Perfil objPerfil)
        {
            try
            {
                // When the insert fails, the value overload throws an Obrilin exception that
                // already carries the four values. It is caught by the Obrilin branches below,
                // which add objPerfil, so it is not wrapped a second time.
                Int32 NewRegID = InsertarPerfil(objPerfil.IdPerfil, objPerfil.Nombre, objPerfil.Descripcion, objPerfil.Activo);
                // The object returned is built from objPerfil's own four properties, so its
                // IdPerfil is the id the caller supplied.
                Perfil newPerfil = new Perfil(objPerfil.IdPerfil, objPerfil.Nombre, objPerfil.Descripcion, objPerfil.Activo);
                return newPerfil;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(objPerfil);
                throw;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(objPerfil);
                throw;
            }
            catch (Exception ex)
            {
                // Only errors thrown in this try block outside the inner call reach this branch,
                // such as a NullReferenceException from a null objPerfil.
                ObrilinTechException milEx = new ObrilinTechException("Error al Insertar Perfil: " + ex.Message, ObrilinTechException.TipoError.ErrorDAOConectado, ex);
                milEx.AgregarValorParametros(objPerfil);
                throw milEx;
            }
        }

        /// <summary>
        /// Updates the profile with idPerfil, setting the other three values. Nothing is returned,
        /// and no row count is checked at this level.
        /// </summary>
        public static void ModificarPerfil(Int32 idPerfil, string nombre, string descripcion, bool activo)
        {
            try
            {
                PerfilDAC.ModificarPerfil(idPerfil, nombre, descripcion, activo);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idPerfil, nombre, descripcion, activo);
                throw;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idPerfil, nombre, descripcion, activo);
                throw;
            }
            catch (Exception ex)
            {
                ObrilinTechException milEx = new ObrilinTechException("Error al Modificar Perfil: " + ex.Message, ObrilinTechException.TipoError.ErrorDAOConectado, ex);
                milEx.AgregarValorParametros(idPerfil, nombre, descripcion, activo);
                throw milEx;
            }
        }

        public static void ModificarPerfil(Perfil objPerfil)
        {
            try
            {
                // Inner errors arrive already wrapped with the four values. The branches below
                // then add the whole object, giving a two-level record like the one in the object
                // delete.
                ModificarPerfil(objPerfil.IdPerfil, objPerfil.Nombre, objPerfil.Descripcion, objPerfil.Activo);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(objPerfil);
                throw;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(objPerfil);
                throw;
            }
            catch (Exception ex)
            {
                // The message matches the value overload's message, so the parameter list attached
                // to the error, not the text, shows which level wrapped it.
                ObrilinTechException milEx = new ObrilinTechException("Error al Modificar Perfil: " + ex.Message, ObrilinTechException.TipoError.ErrorDAOConectado, ex);
                milEx.AgregarValorParametros(objPerfil);
                throw milEx;
            }
        }

        /// <summary>
        /// Searches on up to three criteria. activo is nullable, so a caller can pass no flag at
        /// all. What PerfilDAC does with a null criterion is decided there.
        /// </summary>
        public static List<Perfil> BuscarPerfil(string nombre, string descripcion, Nullable<Boolean> activo)
        {
            List<Perfil> listaPerfil = new List<Perfil>();

            try
            {   
                // All three arguments, including a null activo, go to PerfilDAC unchanged.
                DataTable RespuestaTabla = PerfilDAC.BuscarPerfil(nombre, descripcion, activo);

                if (RespuestaTabla.Rows.Count == 0)
                    return listaPerfil;

                // Conversion follows the same steps as the field filters: every row goes through
                // CrearPerfil, and one bad row aborts the whole search.
                foreach (DataRow row in RespuestaTabla.Rows)
                {
                    Perfil objPerfil = CrearPerfil(row);
                    listaPerfil.Add(objPerfil);
                }

                return listaPerfil;
            }
            catch (ObrilinFuncException ex)
            {
                // A nullable activo with no value becomes a null reference when passed as an
                // object, so a null is what gets attached in that case.
                ex.AgregarValorParametros(nombre, descripcion, activo);
                throw;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(nombre, descripcion, activo);
                throw;
            }
            catch (Exception ex)
            {
                ObrilinTechException milEx = new ObrilinTechException("Error al Buscar Perfil: " + ex.Message, ObrilinTechException.TipoError.ErrorDAOConectado, ex);
                milEx.AgregarValorParametros(nombre, descripcion, activo);
                throw milEx;
            }
        }
    }
}
