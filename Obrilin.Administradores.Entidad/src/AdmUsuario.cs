/*
 * Turns user records from the UsuarioDAC data-access layer into Usuario objects, and passes
 * insert, update, delete and search requests back to that layer. Read methods get a DataTable,
 * hand each row to CrearUsuario, and return a single user, null, or a list that is empty rather
 * than null when nothing matches. Every method uses the same error pattern. ObrilinFuncException
 * and ObrilinTechException are rethrown after the call's arguments are attached with
 * AgregarValorParametros. Any other exception is wrapped in an ObrilinTechException of type
 * TECNICO_INESPERADO with a message prefix specific to that method. The class holds no fields, so
 * no call depends on another having run first.
 */
namespace Obrilin.Administradores.Entidad
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using Obrilin.DAC;
    using Obrilin.Entidades;
    using Obrilin.Exceptions;
    using Calnevik.Exceptions;
    using Calnevik.Framework;

    /// <summary>
    /// The Usuario overloads of InsertarUsuario, ModificarUsuario and EliminarUsuario only unpack
    /// the object and call the parameter overloads. Both entry points therefore end in the same
    /// single UsuarioDAC call.
    /// </summary>
    public static class AdmUsuario
    {
        /// <summary>
        /// Builds one Usuario from a row that must have the columns userName, password, nombre,
        /// apellido, rol, activo and idPerfil. A missing column makes the DataRow indexer throw,
        /// and the general catch below wraps that error. Every read method here goes through this
        /// method, so a change to the column set or to the constructor's argument order affects all
        /// of them.
        /// </summary>
        public static Usuario CrearUsuario(DataRow row)
        {
            try
            {
                // rol and idPerfil are turned into text before conversion, so a stored 3 becomes
                // "3" and then 3. A DBNull there becomes an empty string, and Convert.ToInt32
                // rejects it with a FormatException. activo is converted directly, so a DBNull in
                // that column fails with an InvalidCastException. The argument order must match
                // the Usuario constructor: userName, password, nombre, apellido, rol, activo,
                // idPerfil.
                return new Usuario(row["userName"].ToString(), row["password"].ToString(), row["nombre"].ToString(), row["apellido"].ToString(), Convert.ToInt32(row["rol"].ToString()), Convert.ToBoolean(row["activo"]), Convert.ToInt32(row["idPerfil"].ToString()));
            }
            catch (ObrilinFuncException ex)
            {
                // A project functional exception raised while reading the row keeps its type. The
                // whole row is attached so the failing input appears with the error.
                ex.AgregarValorParametros(row);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                // The two specific catches come before the general one, so project exceptions pass
                // through with their own type and are not wrapped a second time.
                ex.AgregarValorParametros(row);
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other failure, such as a FormatException from the numeric conversions,
                // becomes a TECNICO_INESPERADO technical exception. The original stays as the
                // inner exception, and its message follows the "Error al Crear Usuario: " prefix.
                ObrilinTechException zex = new ObrilinTechException("Error al Crear Usuario: " + ex.Message, CalnevikTechException.TipoError.TECNICO_INESPERADO, ex);
                zex.AgregarValorParametros(row);
                throw zex;
            }
        }

        /// <summary>
        /// Treats userName as a key. Zero rows gives null, exactly one row gives the built Usuario,
        /// and more than one row is an error.
        /// </summary>
        public static Usuario ObtenerUsuarioPorId(string userName)
        {
            try
            {
                DataTable dt = UsuarioDAC.ObtenerUsuarioPorId(userName);

                // The duplicate case throws a plain Exception inside this try, so this method's
                // own general catch takes it. It reaches the caller as an ObrilinTechException
                // with the message "Error al Obtener Usuario Por Id: Existen mas items de los
                // esperados".
                if (dt.Rows.Count == 0)
                    return null;
                else if (dt.Rows.Count > 1)
                    throw new Exception("Existen mas items de los esperados");
                else
                    return CrearUsuario(dt.Rows[0]);
            }
            catch (ObrilinFuncException ex)
            {
                // An exception from CrearUsuario already has the row attached, so by the time it
                // leaves here it carries both the row and the userName.
                ex.AgregarValorParametros(userName);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(userName);
                throw ex;
            }
            catch (Exception ex)
            {
                // Covers failures from the DAC call, such as a null DataTable giving a
                // NullReferenceException on dt.Rows, and the duplicate-row exception raised above.
                ObrilinTechException zex = new ObrilinTechException("Error al Obtener Usuario Por Id: " + ex.Message, CalnevikTechException.TipoError.TECNICO_INESPERADO, ex);
                zex.AgregarValorParametros(userName);
                throw zex;
            }
        }

        /// <summary>
        /// Returns every user whose named field matches the value. nombreCampo and valorCampo go to
        /// the DAC unchanged, so the DAC decides how the field name is read. The list keeps the
        /// DataTable's row order.
        /// </summary>
        public static List<Usuario> ObtenerUsuarioPorCampo(string nombreCampo, string valorCampo)
        {
            List<Usuario> lstRetorno = new List<Usuario>();

            try
            {
                DataTable dt = UsuarioDAC.ObtenerUsuarioPorCampo(nombreCampo, valorCampo);

                // Returning early on zero rows gives the same empty list the loop would give.
                // Callers always get a list, never null.
                if (dt.Rows.Count == 0)
                    return lstRetorno;

                foreach (DataRow dr in dt.Rows)
                {
                    // One bad row stops the whole call. The exception from CrearUsuario leaves the
                    // loop, and no partial list is returned.
                    Usuario obj = CrearUsuario(dr);

                    lstRetorno.Add(obj);
                }

                return lstRetorno;
            }
            catch (ObrilinFuncException ex)
            {
                // The field name and the value are both attached, so the error shows which column
                // was queried as well as the value searched for.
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
                // Foreign exceptions, for example from the DAC query, are wrapped with the "Por
                // Campo" prefix and both arguments.
                ObrilinTechException zex = new ObrilinTechException("Error al Obtener Usuario Por Campo: " + ex.Message, CalnevikTechException.TipoError.TECNICO_INESPERADO, ex);
                zex.AgregarValorParametros(nombreCampo, valorCampo);
                throw zex;
            }
        }

        /// <summary>
        /// Looks up a user by the fixed field names "UserName" and "password" through the two-field
        /// DAC query, and returns null when nothing matches. Unlike ObtenerUsuarioPorId, finding
        /// more than one matching row is not treated as an error.
        /// </summary>
        public static Usuario ObtenerUsuarioPorUsuarioyPassword(string nombreUsuario, string password)
        {
            try
            {
                DataTable dt = UsuarioDAC.ObtenerUsuarioPorCampos("UserName", nombreUsuario, "password", password);

                if (dt.Rows.Count == 0)
                    return null;

                // The loop returns on its first pass. Only the first matching row is turned into a
                // Usuario; later rows never go through CrearUsuario.
                foreach (DataRow dr in dt.Rows)
                {
                    Usuario obj = CrearUsuario(dr);

                    return obj;
                }

                return null;
            }
            catch (ObrilinFuncException ex)
            {
                // The password argument is replaced by "***" in what this method attaches, while
                // the user name is kept as given.
                ex.AgregarValorParametros(nombreUsuario, "***");
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(nombreUsuario, "***");
                throw ex;
            }
            catch (Exception ex)
            {
                // The prefix names both credentials, but only nombreUsuario and the masked
                // placeholder are attached to the wrapped exception.
                ObrilinTechException zex = new ObrilinTechException("Error al Obtener Usuario Por Nombre de Usuario y Password: " + ex.Message, CalnevikTechException.TipoError.TECNICO_INESPERADO, ex);
                zex.AgregarValorParametros(nombreUsuario, "***");
                throw zex;
            }
        }

        /// <summary>
        /// Two-field filter. Each name and value pair is matched by position, so giving valorCampo2
        /// in place of nombreCampo2 would query with the value as a field name.
        /// </summary>
        public static List<Usuario> ObtenerUsuarioPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            List<Usuario> lstRetorno = new List<Usuario>();

            try
            {
                DataTable dt = UsuarioDAC.ObtenerUsuarioPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2);

                // An empty result gives an empty list, the same as in the one-field reader.
                if (dt.Rows.Count == 0)
                    return lstRetorno;

                foreach (DataRow dr in dt.Rows)
                {
                    Usuario obj = CrearUsuario(dr);

                    lstRetorno.Add(obj);
                }

                return lstRetorno;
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
                // The prefixes "Por Campos", "Por Campos 3" and "Por Campos 4" tell which overload
                // failed when the three variants are compared in logs.
                ObrilinTechException zex = new ObrilinTechException("Error al Obtener Usuario Por Campos: " + ex.Message, CalnevikTechException.TipoError.TECNICO_INESPERADO, ex);
                zex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw zex;
            }
        }

        /// <summary>
        /// Three-field filter. It has the same structure as the two-field version, with a third
        /// pair passed through to the matching DAC overload.
        /// </summary>
        public static List<Usuario> ObtenerUsuarioPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            List<Usuario> lstRetorno = new List<Usuario>();

            try
            {
                DataTable dt = UsuarioDAC.ObtenerUsuarioPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);

                if (dt.Rows.Count == 0)
                    return lstRetorno;

                foreach (DataRow dr in dt.Rows)
                {
                    Usuario obj = CrearUsuario(dr);

                    lstRetorno.Add(obj);
                }

                return lstRetorno;
            }
            catch (ObrilinFuncException ex)
            {
                // All six arguments are attached in call order, so pairs can be read back from the
                // parameter list.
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
                ObrilinTechException zex = new ObrilinTechException("Error al Obtener Usuario Por Campos 3: " + ex.Message, CalnevikTechException.TipoError.TECNICO_INESPERADO, ex);
                zex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw zex;
            }
        }

        /// <summary>
        /// Four-field filter. It is the widest reader overload, and every pair is passed through to
        /// the DAC unchanged.
        /// </summary>
        public static List<Usuario> ObtenerUsuarioPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            List<Usuario> lstRetorno = new List<Usuario>();

            try
            {
                DataTable dt = UsuarioDAC.ObtenerUsuarioPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);

                if (dt.Rows.Count == 0)
                    return lstRetorno;

                foreach (DataRow dr in dt.Rows)
                {
                    Usuario obj = CrearUsuario(dr);

                    lstRetorno.Add(obj);
                }

                return lstRetorno;
            }
            catch (ObrilinFuncException ex)
            {
                // All eight arguments are attached in call order, matching the pairing used in the
                // DAC call.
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
                ObrilinTechException zex = new ObrilinTechException("Error al Obtener Usuario Por Campos 4: " + ex.Message, CalnevikTechException.TipoError.TECNICO_INESPERADO, ex);
                zex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw zex;
            }
        }

        /// <summary>
        /// Loads every user row. Here the list is created inside the try, which has no visible
        /// effect because the catches never return a value.
        /// </summary>
        public static List<Usuario> ObtenerUsuarioTodos()
        {
            try
            {
                List<Usuario> lstRetorno = new List<Usuario>();

                // The DAC call takes no filter arguments, so the returned table decides the size
                // of the list; there is no limit here.
                DataTable dt = UsuarioDAC.ObtenerUsuarioTodos();

                if (dt.Rows.Count == 0)
                    return lstRetorno;

                foreach (DataRow dr in dt.Rows)
                {
                    Usuario obj = CrearUsuario(dr);

                    lstRetorno.Add(obj);
                }

                return lstRetorno;
            }
            catch (ObrilinFuncException ex)
            {
                // With no arguments to record, AgregarValorParametros is called empty, so these
                // errors carry only their message and inner exception.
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
                ObrilinTechException zex = new ObrilinTechException("Error al Obtener Usuario Todos: " + ex.Message, CalnevikTechException.TipoError.TECNICO_INESPERADO, ex);
                zex.AgregarValorParametros();
                throw zex;
            }
        }

        /// <summary>
        /// Deletes by userName through the DAC. Nothing is read back, so the caller is not told
        /// whether a row existed.
        /// </summary>
        public static void EliminarUsuario(string userName)
        {
            try
            {
                UsuarioDAC.EliminarUsuario(userName);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(userName);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(userName);
                throw ex;
            }
            catch (Exception ex)
            {
                // The prefix says "Por Id" although the key passed is userName, matching the
                // naming of ObtenerUsuarioPorId.
                ObrilinTechException zex = new ObrilinTechException("Error al Eliminar Usuario Por Id: " + ex.Message, CalnevikTechException.TipoError.TECNICO_INESPERADO, ex);
                zex.AgregarValorParametros(userName);
                throw zex;
            }
        }


        /// <summary>
        /// Deletes using only objUsuario.UserName; the other properties are ignored. A null
        /// objUsuario throws a NullReferenceException on that property read, and the general catch
        /// wraps it.
        /// </summary>
        public static void EliminarUsuario(Usuario objUsuario)
        {

            try
            {
                AdmUsuario.EliminarUsuario(objUsuario.UserName);
            }
            catch (ObrilinFuncException ex)
            {
                // Exceptions from the string overload already carry userName. This catch also
                // attaches the whole Usuario as they pass outward.
                ex.AgregarValorParametros(objUsuario);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(objUsuario);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException zex = new ObrilinTechException("Error al Eliminar Usuario: " + ex.Message, CalnevikTechException.TipoError.TECNICO_INESPERADO, ex);
                zex.AgregarValorParametros(objUsuario);
                throw zex;
            }
        }

        /// <summary>
        /// Deletes users matching one field value. As in the readers, the field name and value go
        /// to the DAC unchanged.
        /// </summary>
        public static void EliminarUsuarioPorCampo(string nombreCampo, string valorCampo)
        {
            try
            {
                UsuarioDAC.EliminarUsuarioPorCampo(nombreCampo, valorCampo);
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
                ObrilinTechException zex = new ObrilinTechException("Error al Eliminar Usuario Por Campo: " + ex.Message, CalnevikTechException.TipoError.TECNICO_INESPERADO, ex);
                zex.AgregarValorParametros(nombreCampo, valorCampo);
                throw zex;
            }
        }

        /// <summary>
        /// Two-field delete, with the same positional pairing of names and values as the two-field
        /// reader.
        /// </summary>
        public static void EliminarUsuarioPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            try
            {
                UsuarioDAC.EliminarUsuarioPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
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
                ObrilinTechException zex = new ObrilinTechException("Error al Eliminar Usuario Por Campos: " + ex.Message, CalnevikTechException.TipoError.TECNICO_INESPERADO, ex);
                zex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw zex;
            }
        }

        /// <summary>
        /// Three-field delete. Each pair is forwarded in order to the matching DAC overload.
        /// </summary>
        public static void EliminarUsuarioPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            try
            {
                UsuarioDAC.EliminarUsuarioPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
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
                ObrilinTechException zex = new ObrilinTechException("Error al Eliminar Usuario Por Campos 3: " + ex.Message, CalnevikTechException.TipoError.TECNICO_INESPERADO, ex);
                zex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw zex;
            }
        }

        /// <summary>
        /// Four-field delete. It is the widest delete overload, and it adds no checks of its own
        /// before the DAC call.
        /// </summary>
        public static void EliminarUsuarioPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            try
            {
                UsuarioDAC.EliminarUsuarioPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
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
                ObrilinTechException zex = new ObrilinTechException("Error al Eliminar Usuario Por Campos 4: " + ex.Message, CalnevikTechException.TipoError.TECNICO_INESPERADO, ex);
                zex.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw zex;
            }
        }

        /// <summary>
        /// Calls the DAC delete with no filter arguments, so errors from it carry no parameter
        /// values.
        /// </summary>
        public static void EliminarUsuarioTodos()
        {
            try
            {
                UsuarioDAC.EliminarUsuarioTodos();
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
                ObrilinTechException zex = new ObrilinTechException("Error al Eliminar Usuario Todos: " + ex.Message, CalnevikTechException.TipoError.TECNICO_INESPERADO, ex);
                zex.AgregarValorParametros();
                throw zex;
            }
        }

        /// <summary>
        /// Inserts using the same seven values, in the same order, that CrearUsuario reads back.
        /// rol and idPerfil are ints and activo is a bool.
        /// </summary>
        public static void InsertarUsuario(string userName, string password, string nombre, string apellido, int rol, bool activo, int idPerfil)
        {
            try
            {
                UsuarioDAC.InsertarUsuario(userName, password, nombre, apellido, rol, activo, idPerfil);
            }
            catch (ObrilinFuncException ex)
            {
                // The password is masked as "***". The other six values are attached in the same
                // order as the parameters.
                ex.AgregarValorParametros(userName, "***", nombre, apellido, rol, activo, idPerfil);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(userName, "***", nombre, apellido, rol, activo, idPerfil);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException zex = new ObrilinTechException("Error al Insertar Usuario: " + ex.Message, CalnevikTechException.TipoError.TECNICO_INESPERADO, ex);
                zex.AgregarValorParametros(userName, "***", nombre, apellido, rol, activo, idPerfil);
                throw zex;
            }
        }

        /// <summary>
        /// Inserts through the parameter overload, then returns a new Usuario built from the same
        /// property values. Nothing is read back from the database, so the result holds exactly
        /// what was sent and is a separate instance from the input.
        /// </summary>
        public static Usuario InsertarUsuario(Usuario objUsuario)
        {
            try
            {
                AdmUsuario.InsertarUsuario(objUsuario.UserName, objUsuario.Password, objUsuario.Nombre, objUsuario.Apellido, objUsuario.Rol, objUsuario.Activo, objUsuario.IdPerfil);

                return new Usuario(objUsuario.UserName, objUsuario.Password, objUsuario.Nombre, objUsuario.Apellido, objUsuario.Rol, objUsuario.Activo, objUsuario.IdPerfil);
            }
            catch (ObrilinFuncException ex)
            {
                // Inner-call exceptions already carry the masked parameter list. This catch
                // attaches objUsuario as well.
                ex.AgregarValorParametros(objUsuario);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(objUsuario);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException zex = new ObrilinTechException("Error al Insertar Usuario: " + ex.Message, CalnevikTechException.TipoError.TECNICO_INESPERADO, ex);
                zex.AgregarValorParametros(objUsuario);
                throw zex;
            }
        }

        /// <summary>
        /// Updates using the same seven values and order as InsertarUsuario. userName is passed
        /// like any other value, so the DAC decides which row it selects.
        /// </summary>
        public static void ModificarUsuario(string userName, string password, string nombre, string apellido, int rol, bool activo, int idPerfil)
        {
            try
            {
                UsuarioDAC.ModificarUsuario(userName, password, nombre, apellido, rol, activo, idPerfil);
            }
            catch (ObrilinFuncException ex)
            {
                // The password is masked here too, so update failures record the user's other
                // values but not the password argument.
                ex.AgregarValorParametros(userName, "***", nombre, apellido, rol, activo, idPerfil);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(userName, "***", nombre, apellido, rol, activo, idPerfil);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException zex = new ObrilinTechException("Error al Modificar Usuario: " + ex.Message, CalnevikTechException.TipoError.TECNICO_INESPERADO, ex);
                zex.AgregarValorParametros(userName, "***", nombre, apellido, rol, activo, idPerfil);
                throw zex;
            }
        }

        /// <summary>
        /// Unpacks every property of objUsuario into the parameter overload. A null objUsuario
        /// fails on the first property read and is wrapped by the general catch.
        /// </summary>
        public static void ModificarUsuario(Usuario objUsuario)
        {
            try
            {
                AdmUsuario.ModificarUsuario(objUsuario.UserName, objUsuario.Password, objUsuario.Nombre, objUsuario.Apellido, objUsuario.Rol, objUsuario.Activo, objUsuario.IdPerfil);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(objUsuario);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(objUsuario);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException zex = new ObrilinTechException("Error al Modificar Usuario: " + ex.Message, CalnevikTechException.TipoError.TECNICO_INESPERADO, ex);
                zex.AgregarValorParametros(objUsuario);
                throw zex;
            }
        }

        /// <summary>
        /// Searches by several optional criteria at once and returns an empty list when nothing
        /// matches. activo is a nullable bool passed through as is, so the DAC can tell null apart
        /// from false.
        /// </summary>
        public static List<Usuario> BuscarUsuario(string userName, string password, string nombre, string apellido, bool? activo)
        {
            List<Usuario> lstRetorno = new List<Usuario>();

            try
            {
                DataTable dt = UsuarioDAC.BuscarUsuario(userName, password, nombre, apellido, activo);

                if (dt.Rows.Count == 0)
                    return lstRetorno;

                foreach (DataRow dr in dt.Rows)
                {
                    Usuario obj = CrearUsuario(dr);

                    lstRetorno.Add(obj);
                }

                return lstRetorno;
            }
            catch (ObrilinFuncException ex)
            {
                // The password criterion is masked, and activo is attached as the nullable value
                // it came in as.
                ex.AgregarValorParametros(userName, "***", nombre, apellido, activo);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(userName, "***", nombre, apellido, activo);
                throw ex;
            }
            catch (Exception ex)
            {
                // Foreign failures from the search, including any from CrearUsuario that were not
                // project exceptions, get the "Error al Buscar Usuario" prefix.
                ObrilinTechException zex = new ObrilinTechException("Error al Buscar Usuario: " + ex.Message, CalnevikTechException.TipoError.TECNICO_INESPERADO, ex);
                zex.AgregarValorParametros(userName, "***", nombre, apellido, activo);
                throw zex;
            }
        }
    }
}
