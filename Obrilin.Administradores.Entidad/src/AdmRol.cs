/*
 * Maps rows of the Rol table, as RolDAC returns them, to Obrilin.Entidades.Rol objects, and passes
 * inserts, updates and deletes through to RolDAC. Every read that returns rows sends each DataRow
 * through CrearRol, so the column names idRol, nombre and descripcion are read in one place. Each
 * public method uses the same error pattern: ObrilinFuncException and ObrilinTechException get the
 * call's arguments through AgregarValorParametros and are rethrown, and any other exception is
 * wrapped in a new ObrilinTechException of type Sevcd with a message for that method. The entity
 * overloads of EliminarRol, InsertarRol and ModificarRol call the scalar overloads, so one error
 * can pass through two handlers. The class is static and keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Obrilin.DAC;
using Obrilin.Exceptions;

namespace Obrilin.Administradores.Entidad
{
    // ============================================================
    // Administrador AdmRol V1.0
    // Gestiona las operaciones de negocio sobre la entidad Rol
    // ============================================================
    public static class AdmRol
    {
        // ============================================================
        // CrearRol
        // ------------------------------------------------------------
        // Convierte un registro DataRow provisto por la capa DAC
        // en una entidad Rol utilizable por la lógica de negocio.
        // ============================================================
        public static Obrilin.Entidades.Rol CrearRol(DataRow row)
        {
            // The idRol column is turned into text and then parsed. A DBNull value, whose ToString
            // is an empty string, or non-numeric text makes Convert.ToInt32 throw FormatException,
            // and a number outside the int range throws OverflowException. A DBNull in nombre or
            // descripcion does not fail and becomes an empty string. A row without one of the
            // three columns makes the DataRow indexer throw. Each of these ends in the last catch
            // below. For example, an idRol value of 42 becomes the text "42" and the entity gets
            // 42.
            try
            {
                // Crear el objeto entidad Rol con los valores obtenidos del DataRow
                Obrilin.Entidades.Rol objRol = new Obrilin.Entidades.Rol(
                    Convert.ToInt32(row["idRol"].ToString()),
                    row["nombre"].ToString(),
                    row["descripcion"].ToString()
                );

                return objRol;
            }
            catch (ObrilinFuncException ex)
            {
                // ObrilinFuncException and ObrilinTechException are caught before the general
                // Exception so that errors that already have a type are not wrapped again. This
                // block only attaches the row and rethrows the error.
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
                // Failures from the parse or the indexer become an ObrilinTechException. Its
                // message is this prefix plus the original message, and the original exception is
                // its InnerException, so the first cause can still be reached. For example, a
                // FormatException from idRol gives a message starting "Error al Crear Rol: ".
                ObrilinTechException newEx = new ObrilinTechException(
                    "Error al Crear Rol: " + ex.Message,
                    ObrilinTechException.TipoError.Sevcd,
                    ex
                );
                // All three branches attach the row, so the caller can see which record could not
                // be converted, whatever kind of exception it was.
                newEx.AgregarValorParametros(row);
                throw newEx;
            }
        }

        // ============================================================
        // ObtenerRolPorId
        // ------------------------------------------------------------
        // Recupera un único rol filtrado por su identificador (Id).
        // - Devuelve el rol encontrado o null si no existe.
        // - Lanza excepción si el resultado contiene más de un registro.
        // ============================================================
        public static Obrilin.Entidades.Rol ObtenerRolPorId(int idRol)
        {
            // There are three outcomes: zero rows gives null, exactly one row gives its entity,
            // and more than one row is an error rather than a choice of the first row. Callers
            // must therefore check for null.
            try
            {
                // 1. Ejecutar la consulta en la capa DAC
                DataTable table = RolDAC.ObtenerRolPorId(idRol);
                // 2. Validar resultados
                if (table.Rows.Count == 0)
                    return null;                                                   // No se encontró registro
                // This plain Exception is thrown inside the try, so the last catch of this same
                // method wraps it. The caller sees an ObrilinTechException with the message "Error
                // al Obtener Rol Por Id: Existen mas items de los esperados", the idRol attached,
                // and this Exception as InnerException.
                if (table.Rows.Count > 1)
                    throw new Exception("Existen mas items de los esperados");
                // 3. Convertir el primer registro en entidad Rol
                return CrearRol(table.Rows[0]);
            }
            catch (ObrilinFuncException ex)
            {
                // Typed exceptions from RolDAC or CrearRol keep their type and message; only idRol
                // is added here.
                ex.AgregarValorParametros(idRol);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                // An ObrilinTechException that CrearRol has already given the row reaches this
                // point and is given idRol too, so it passes through AgregarValorParametros twice.
                ex.AgregarValorParametros(idRol);
                throw ex;
            }
            catch (Exception ex)
            {
                // This catch handles the duplicate-row Exception above and any other untyped
                // failure raised while the table is queried or counted.
                ObrilinTechException newEx = new ObrilinTechException(
                    "Error al Obtener Rol Por Id: " + ex.Message,
                    ObrilinTechException.TipoError.Sevcd,
                    ex
                );
                // idRol is attached in every branch, so each exception that leaves this method
                // carries it, whether or not the query ran.
                newEx.AgregarValorParametros(idRol);
                throw newEx;
            }
        }

        // ============================================================
        // ObtenerRolPorCampo
        // ------------------------------------------------------------
        // Obtiene una lista de roles filtrados por un campo específico.
        // ============================================================
        public static List<Obrilin.Entidades.Rol> ObtenerRolPorCampo(string nombreCampo, string valorCampo)
        {
            // The list is created before the try but is returned only on success. If any row fails
            // in CrearRol, the exception leaves the method and the rows already converted are
            // dropped, so a caller gets every row or none.
            List<Obrilin.Entidades.Rol> lista = new List<Obrilin.Entidades.Rol>();
            // nombreCampo and valorCampo go to RolDAC unchanged. RolDAC decides how they become a
            // filter and what an unknown field name does.
            try
            {
                // 1. Ejecutar la consulta en DAC
                DataTable table = RolDAC.ObtenerRolPorCampo(nombreCampo, valorCampo);
                // 2. Si no hay resultados, retorna lista vacía
                if (table.Rows.Count == 0)
                    return lista;
                // 3. Convertir cada registro a una entidad Rol
                foreach (DataRow row in table.Rows)
                {
                    // Rows are converted in the DataTable's order, so the list keeps the order
                    // RolDAC returned.
                    Obrilin.Entidades.Rol objRol = CrearRol(row);
                    lista.Add(objRol);
                }

                // With no rows, the early return above gives the same empty list the loop would
                // produce. The result is never null: the method returns a list or throws.
                return lista;
            }
            catch (ObrilinFuncException ex)
            {
                // Both arguments are attached in parameter order, the field name and then its
                // value.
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
                // The message prefix names the single-field overload. The two-, three- and
                // four-field versions use "Por Campos", "Por Campos 3" and "Por Campos 4", so the
                // message shows which overload failed.
                ObrilinTechException newEx = new ObrilinTechException(
                    "Error al Obtener Rol Por Campo: " + ex.Message,
                    ObrilinTechException.TipoError.Sevcd,
                    ex
                );
                // The wrapped exception carries the same name and value pair as the typed
                // branches, so every path out of the method records the filter that was used.
                newEx.AgregarValorParametros(nombreCampo, valorCampo);
                throw newEx;
            }
        }

        // ============================================================
        // ObtenerRolPorCampos
        // ------------------------------------------------------------
        // Obtiene roles filtrando por 2 campos.
        // ============================================================
        public static List<Obrilin.Entidades.Rol> ObtenerRolPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            // The flow matches ObtenerRolPorCampo with a second name and value pair. All four
            // strings go to RolDAC as given, and a failure while converting any row drops the
            // whole list.
            List<Obrilin.Entidades.Rol> lista = new List<Obrilin.Entidades.Rol>();
            try
            {
                // 1. Ejecutar la consulta en DAC
                DataTable table = RolDAC.ObtenerRolPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                // 2. Si no hay resultados, retorna lista vacía
                if (table.Rows.Count == 0)
                    return lista;
                // 3. Convertir cada registro a una entidad Rol
                foreach (DataRow row in table.Rows)
                {
                    Obrilin.Entidades.Rol objRol = CrearRol(row);
                    lista.Add(objRol);
                }

                return lista;
            }
            catch (ObrilinFuncException ex)
            {
                // The four strings are attached in parameter order, first pair then second pair,
                // so the attached values can be read as the filter.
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
                // This overload's prefix has no count suffix, unlike the three- and four-field
                // versions; it is the only "Por Campos" message without a number.
                ObrilinTechException newEx = new ObrilinTechException(
                    "Error al Obtener Rol Por Campos: " + ex.Message,
                    ObrilinTechException.TipoError.Sevcd,
                    ex
                );
                newEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw newEx;
            }
        }

        // ============================================================
        // ObtenerRolPorCampos
        // ------------------------------------------------------------
        // Obtiene roles filtrando por 3 campos.
        // ============================================================
        public static List<Obrilin.Entidades.Rol> ObtenerRolPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            // Three name and value pairs. The list is built the same way as in the smaller
            // overloads: it is returned whole or not at all.
            List<Obrilin.Entidades.Rol> lista = new List<Obrilin.Entidades.Rol>();
            try
            {
                // 1. Ejecutar la consulta en DAC
                DataTable table = RolDAC.ObtenerRolPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                // 2. Si no hay resultados, retorna lista vacía
                if (table.Rows.Count == 0)
                    return lista;
                // 3. Convertir cada registro a una entidad Rol
                foreach (DataRow row in table.Rows)
                {
                    Obrilin.Entidades.Rol objRol = CrearRol(row);
                    lista.Add(objRol);
                }

                return lista;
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
                ObrilinTechException newEx = new ObrilinTechException(
                    "Error al Obtener Rol Por Campos 3: " + ex.Message,
                    ObrilinTechException.TipoError.Sevcd,
                    ex
                );
                // All six arguments are attached, in parameter order, to the wrapped exception, as
                // in the typed branches above.
                newEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw newEx;
            }
        }

        // ============================================================
        // ObtenerRolPorCampos
        // ------------------------------------------------------------
        // Obtiene roles filtrando por 4 campos.
        // ============================================================
        public static List<Obrilin.Entidades.Rol> ObtenerRolPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            // Four name and value pairs is the widest filter in this class. Another condition
            // would need a new overload here and a matching one in RolDAC.
            List<Obrilin.Entidades.Rol> lista = new List<Obrilin.Entidades.Rol>();
            try
            {
                // 1. Ejecutar la consulta en DAC
                DataTable table = RolDAC.ObtenerRolPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                // 2. Si no hay resultados, retorna lista vacía
                if (table.Rows.Count == 0)
                    return lista;
                // 3. Convertir cada registro a una entidad Rol
                foreach (DataRow row in table.Rows)
                {
                    Obrilin.Entidades.Rol objRol = CrearRol(row);
                    lista.Add(objRol);
                }

                return lista;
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
                ObrilinTechException newEx = new ObrilinTechException(
                    "Error al Obtener Rol Por Campos 4: " + ex.Message,
                    ObrilinTechException.TipoError.Sevcd,
                    ex
                );
                // The eight strings are attached in order name, value, name2, value2 and so on,
                // the same order in which RolDAC received them.
                newEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw newEx;
            }
        }

        // ============================================================
        // ObtenerRolTodos
        // ------------------------------------------------------------
        // Recupera todos los roles existentes.
        // ============================================================
        public static List<Obrilin.Entidades.Rol> ObtenerRolTodos()
        {
            // Unlike the filtered reads, the list is created inside the try. No catch reads it, so
            // the placement makes no difference.
            try
            {
                // 1. Crear lista contenedora
                List<Obrilin.Entidades.Rol> lista = new List<Obrilin.Entidades.Rol>();
                // 2. Ejecutar consulta en DAC
                DataTable table = RolDAC.ObtenerRolTodos();
                // 3. Si no hay resultados, retornar lista vacía
                if (table.Rows.Count == 0)
                    return lista;
                // 4. Convertir cada registro en una entidad Rol
                foreach (DataRow row in table.Rows)
                {
                    // Each row of the full table goes through CrearRol, so one row with a bad
                    // idRol makes the whole call fail instead of skipping that row.
                    Obrilin.Entidades.Rol objRol = CrearRol(row);
                    lista.Add(objRol);
                }

                return lista;
            }
            catch (ObrilinFuncException ex)
            {
                // There are no arguments to record, so AgregarValorParametros is called with none.
                // The exception still passes through it as in the other methods.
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
                ObrilinTechException newEx = new ObrilinTechException(
                    "Error al Obtener Rol Todos: " + ex.Message,
                    ObrilinTechException.TipoError.Sevcd,
                    ex
                );
                newEx.AgregarValorParametros();
                throw newEx;
            }
        }

        // ============================================================
        // ObtenerRolMaxId
        // ------------------------------------------------------------
        // Recupera el Maximo Id insertado de toda la tabla Rol.
        // ============================================================
        public static int ObtenerRolMaxId()
        {
            // The int from RolDAC is returned as is, with no check or adjustment here. RolDAC
            // decides what an empty table gives.
            try
            {
                // 1. Ejecutar la query en el DAC
                int returnValue = RolDAC.ObtenerRolMaxId();

                return returnValue;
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
                // Any untyped failure is wrapped with the prefix "Error al Obtener Rol MaxId: ".
                // No default value is returned instead, so callers always get a number or an
                // exception.
                ObrilinTechException newEx = new ObrilinTechException(
                    "Error al Obtener Rol MaxId: " + ex.Message,
                    ObrilinTechException.TipoError.Sevcd,
                    ex
                );
                newEx.AgregarValorParametros();
                throw newEx;
            }
        }

        // ============================================================
        // EliminarRol
        // ------------------------------------------------------------
        // Elimina un rol por su identificador.
        // ============================================================
        public static void EliminarRol(int idRol)
        {
            // Only RolDAC decides what happens when idRol matches no row; nothing is returned or
            // checked here.
            try
            {
                // 1. Ejecutar la eliminación en el DAC
                RolDAC.EliminarRol(idRol);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idRol);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idRol);
                throw ex;
            }
            catch (Exception ex)
            {
                // An untyped error from RolDAC is wrapped here with the message "Error al Eliminar
                // Rol Por Id: ...". When EliminarRol(Rol) called this overload, the outer method
                // receives the result as an ObrilinTechException and does not wrap it again.
                ObrilinTechException newEx = new ObrilinTechException(
                    "Error al Eliminar Rol Por Id: " + ex.Message,
                    ObrilinTechException.TipoError.Sevcd,
                    ex
                );
                newEx.AgregarValorParametros(idRol);
                throw newEx;
            }
        }

        // ============================================================
        // EliminarRol
        // ------------------------------------------------------------
        // Elimina un rol a partir de su entidad completa.
        // ============================================================
        public static void EliminarRol(Obrilin.Entidades.Rol objRol)
        {
            // Only IdRol is used, so Nombre and Descripcion of objRol play no part in the delete.
            // A null objRol throws NullReferenceException when IdRol is read, and the last catch
            // wraps it as "Error al Eliminar Rol: ...".
            try
            {
                // 1. Delegar la eliminación al método EliminarRol(idRol). 
                EliminarRol(objRol.IdRol);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(objRol);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                // Errors from the id overload arrive here already carrying idRol and get the whole
                // entity as well.
                ex.AgregarValorParametros(objRol);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException newEx = new ObrilinTechException(
                    "Error al Eliminar Rol: " + ex.Message,
                    ObrilinTechException.TipoError.Sevcd,
                    ex
                );
                newEx.AgregarValorParametros(objRol);
                throw newEx;
            }
        }

        // ============================================================
        // EliminarRolPorCampo
        // ------------------------------------------------------------
        // Elimina registros de la tabla Rol filtrando por un campo específico.
        // ============================================================
        public static void EliminarRolPorCampo(string nombreCampo, string valorCampo)
        {
            // RolDAC applies the delete to every row that matches the pair. The method is void, so
            // the caller learns nothing about how many rows went.
            try
            {
                // 1. Ejecutar la eliminación en el DAC
                RolDAC.EliminarRolPorCampo(nombreCampo, valorCampo);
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
                // Untyped errors get the prefix "Error al Eliminar Rol Por Campo: ", which keeps
                // this single-field delete apart from the multi-field ones in the message.
                ObrilinTechException newEx = new ObrilinTechException(
                    "Error al Eliminar Rol Por Campo: " + ex.Message,
                    ObrilinTechException.TipoError.Sevcd,
                    ex
                );
                newEx.AgregarValorParametros(nombreCampo, valorCampo);
                throw newEx;
            }
        }

        // ============================================================
        // EliminarRolPorCampos
        // ------------------------------------------------------------
        // Elimina registros de la tabla Rol filtrando por 2 campos.
        // ============================================================
        public static void EliminarRolPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            // The flow matches EliminarRolPorCampo with a second pair. All four strings go to
            // RolDAC as given, and any filtering rules live there.
            try
            {
                // 1. Ejecutar la eliminación en el DAC
                RolDAC.EliminarRolPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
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
                ObrilinTechException newEx = new ObrilinTechException(
                    "Error al Eliminar Rol Por Campos: " + ex.Message,
                    ObrilinTechException.TipoError.Sevcd,
                    ex
                );
                newEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw newEx;
            }
        }

        // ============================================================
        // EliminarRolPorCampos
        // ------------------------------------------------------------
        // Elimina registros de la tabla Rol filtrando por 3 campos.
        // ============================================================
        public static void EliminarRolPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            // Three pairs; the same delegation as the smaller delete overloads, with the six
            // strings passed in order.
            try
            {
                // 1. Ejecutar la eliminación en el DAC
                RolDAC.EliminarRolPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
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
                // The "Por Campos 3" suffix in the message marks this three-pair overload, as on
                // the read side.
                ObrilinTechException newEx = new ObrilinTechException(
                    "Error al Eliminar Rol Por Campos 3: " + ex.Message,
                    ObrilinTechException.TipoError.Sevcd,
                    ex
                );
                newEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw newEx;
            }
        }

        // ============================================================
        // EliminarRolPorCampos
        // ------------------------------------------------------------
        // Elimina registros de la tabla Rol filtrando por 4 campos.
        // ============================================================
        public static void EliminarRolPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            // Four pairs, the widest delete filter here; the eight strings are passed to RolDAC in
            // parameter order.
            try
            {
                // 1. Ejecutar la eliminación en el DAC
                RolDAC.EliminarRolPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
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
                ObrilinTechException newEx = new ObrilinTechException(
                    "Error al Eliminar Rol Por Campos 4: " + ex.Message,
                    ObrilinTechException.TipoError.Sevcd,
                    ex
                );
                newEx.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw newEx;
            }
        }

        // ============================================================
        // EliminarRolTodos
        // ------------------------------------------------------------
        // Elimina la totalidad de filas de la tabla Rol.
        // ============================================================
        public static void EliminarRolTodos()
        {
            // There is no filter and no confirmation step here; the call goes straight to RolDAC,
            // so callers must guard it themselves.
            try
            {
                // 1. Ejecutar la eliminación en el DAC
                RolDAC.EliminarRolTodos();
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
                ObrilinTechException newEx = new ObrilinTechException(
                    "Error al Eliminar Rol Todos: " + ex.Message,
                    ObrilinTechException.TipoError.Sevcd,
                    ex
                );
                newEx.AgregarValorParametros();
                throw newEx;
            }
        }

        // ============================================================
        // InsertarRol
        // ------------------------------------------------------------
        // Da de alta un nuevo rol en el sistema a partir de sus
        // datos básicos (Id, nombre y descripción).
        // Retorna el valor devuelto por la capa DAC.
        // ============================================================
        public static int InsertarRol(int idRol, string nombre, string descripcion)
        {
            // The caller supplies idRol; this method does not generate one. The int from RolDAC is
            // returned unchanged.
            try
            {
                // 1. Delegar a la capa DAC la inserción en la B.D
                return RolDAC.InsertarRol(
                    idRol,
                    nombre,
                    descripcion
                );
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idRol, nombre, descripcion);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idRol, nombre, descripcion);
                throw ex;
            }
            catch (Exception ex)
            {
                // The wrap keeps idRol, nombre and descripcion, so a failed insert, for example of
                // a duplicate id, can be traced to the values sent.
                ObrilinTechException newEx = new ObrilinTechException(
                    "Error al Insertar Rol: " + ex.Message,
                    ObrilinTechException.TipoError.Sevcd,
                    ex
                );
                newEx.AgregarValorParametros(idRol, nombre, descripcion);
                throw newEx;
            }
        }

        // ============================================================
        // InsertarRol
        // ------------------------------------------------------------
        // Inserta un nuevo rol a partir de una entidad Rol.
        // Retorna una nueva instancia con los datos del rol insertado.
        // ============================================================
        public static Obrilin.Entidades.Rol InsertarRol(Obrilin.Entidades.Rol objRol)
        {
            // A null objRol throws NullReferenceException at the first property read, before
            // RolDAC is called, and is wrapped as "Error al Insertar Rol: ...".
            try
            {
                // 1. Insertar el rol en la base de datos utilizando los valores de la entidad
                int returnValue = InsertarRol(
                    objRol.IdRol,
                    objRol.Nombre,
                    objRol.Descripcion
                );
                // 2. Crear una nueva entidad con los datos del rol insertado
                Obrilin.Entidades.Rol returnRol = new Obrilin.Entidades.Rol(
                    objRol.IdRol,
                    objRol.Nombre,
                    objRol.Descripcion
                );

                // The returned entity is a new object built from objRol's own three values, not
                // read back from the database. For input (5, "Admin", "x") it holds 5, "Admin" and
                // "x".
                return returnRol;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(objRol);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                // An error already wrapped by the scalar InsertarRol, whose message also starts
                // with "Error al Insertar Rol: ", arrives here typed and only gets objRol
                // attached.
                ex.AgregarValorParametros(objRol);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException newEx = new ObrilinTechException(
                    "Error al Insertar Rol: " + ex.Message,
                    ObrilinTechException.TipoError.Sevcd,
                    ex
                );
                newEx.AgregarValorParametros(objRol);
                throw newEx;
            }
        }

        // ============================================================
        // ModificarRol
        // ------------------------------------------------------------
        // Actualiza los datos de un rol (por ejemplo, cambio de nombre
        // o descripción) en base al Id proporcionado.
        // ============================================================
        public static void ModificarRol(int idRol, string nombre, string descripcion)
        {
            // All three values go to RolDAC together, and this method has no way to update one
            // field alone. What an idRol with no matching row does is decided in RolDAC.
            try
            {
                // 1. Delegar a la capa DAC la modificación en la B.D
                RolDAC.ModificarRol(
                    idRol,
                    nombre,
                    descripcion
                );
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idRol, nombre, descripcion);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idRol, nombre, descripcion);
                throw ex;
            }
            catch (Exception ex)
            {
                // The prefix "Error al Modificar Rol: " is shared with the entity overload; the
                // attached parameters show which one raised the error.
                ObrilinTechException newEx = new ObrilinTechException(
                    "Error al Modificar Rol: " + ex.Message,
                    ObrilinTechException.TipoError.Sevcd,
                    ex
                );
                newEx.AgregarValorParametros(idRol, nombre, descripcion);
                throw newEx;
            }
        }

        // ============================================================
        // ModificarRol
        // ------------------------------------------------------------
        // Modifica un rol utilizando los datos contenidos en un objeto Rol.
        // ============================================================
        public static void ModificarRol(Obrilin.Entidades.Rol objRol)
        {
            // objRol's three properties are copied into the scalar overload. A null objRol throws
            // NullReferenceException here and is wrapped as "Error al Modificar Rol: ...".
            try
            {
                // 1. Delegar la actualización al método ModificarRol(...)
                ModificarRol(
                    objRol.IdRol,
                    objRol.Nombre,
                    objRol.Descripcion
                );
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(objRol);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                // Errors from the scalar overload already carry idRol, nombre and descripcion, and
                // the entity is added to them.
                ex.AgregarValorParametros(objRol);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException newEx = new ObrilinTechException(
                    "Error al Modificar Rol: " + ex.Message,
                    ObrilinTechException.TipoError.Sevcd,
                    ex
                );
                newEx.AgregarValorParametros(objRol);
                throw newEx;
            }
        }

        // ============================================================
        // BuscarRol
        // ------------------------------------------------------------
        // Realiza una búsqueda de roles utilizando los filtros
        // Nombre y Descripción.
        // Retorna una lista con los roles que cumplen los criterios.
        // ============================================================
        public static List<Obrilin.Entidades.Rol> BuscarRol(string nombre, string descripcion)
        {
            // The two filters go to RolDAC as given. RolDAC decides how they match and how empty
            // or null filters are handled.
            List<Obrilin.Entidades.Rol> lista = new List<Obrilin.Entidades.Rol>();
            try
            {
                // 1. Ejecutar la consulta de búsqueda en la capa DAC
                DataTable table = RolDAC.BuscarRol(nombre, descripcion);
                // 2. Si no se encontraron registros, devolver la lista vacía
                if (table.Rows.Count == 0)
                    return lista;
                // 3. Convertir cada fila del DataTable a una entidad Rol y agregarla a la lista
                foreach (DataRow row in table.Rows)
                {
                    // Rows are converted one by one in RolDAC's order, and one row that cannot be
                    // converted stops the whole search.
                    Obrilin.Entidades.Rol objRol = CrearRol(row);
                    lista.Add(objRol);
                }

                return lista;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(nombre, descripcion);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(nombre, descripcion);
                throw ex;
            }
            catch (Exception ex)
            {
                // Untyped failures are wrapped with the prefix "Error al Buscar Rol: " and both
                // filter values attached, as in the typed branches.
                ObrilinTechException newEx = new ObrilinTechException(
                    "Error al Buscar Rol: " + ex.Message,
                    ObrilinTechException.TipoError.Sevcd,
                    ex
                );
                newEx.AgregarValorParametros(nombre, descripcion);
                throw newEx;
            }
        }
    }
}
