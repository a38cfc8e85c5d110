/*
 * Sits between callers and DepartamentoDAC and turns its DataTable results into Departamento
 * entities, one row at a time through CrearDepartamento, while write calls pass their values
 * straight through. Every method follows the same three-catch pattern. Obrilin functional and
 * technical exceptions get that call's arguments attached and are thrown on. Any other exception
 * is wrapped in an ObrilinTechException whose message starts with a prefix unique to the method.
 * The overloads that take a Departamento delegate to their scalar siblings, so one failure can
 * collect arguments from both levels. The class holds no fields, so calls share no state and need
 * no particular order.
 */
#region Using Directives

using System;
using System.Data;
using System.Collections.Generic;
using Obrilin.DAC;
using Obrilin.Entidades;
using Obrilin.Exceptions;

#endregion

namespace Obrilin.Administradores.Entidad
{
    public static class AdmDepartamento
    {
        /// <summary>
        /// Builds one entity from a result row by column name: idDepartamento, idProvincia, nombre
        /// and activo, passed to the constructor in that order. The ints are parsed from the
        /// column's string form, so a column holding 12 or "12" both give 12, while "12.5" throws a
        /// FormatException. A null nombre does not fail, because DBNull's ToString gives an empty
        /// string, so the entity gets "" rather than null. A missing column makes the row indexer
        /// throw, and that exception is wrapped by the general catch below.
        /// </summary>
        public static Departamento CrearDepartamento(DataRow row)
        {
            try
            {
                // A null idDepartamento or idProvincia turns into an empty string through ToString
                // and makes Convert.ToInt32 throw a FormatException. A null "activo" makes
                // Convert.ToBoolean throw an InvalidCastException. Either one lands in the general
                // catch below and comes out as a ObrilinTechException.
                Departamento objDepartamento = new Departamento(Convert.ToInt32(row["idDepartamento"].ToString()), Convert.ToInt32(row["idProvincia"].ToString()), row["nombre"].ToString(), Convert.ToBoolean(row["activo"]));
                return objDepartamento;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                // Obrilin exceptions are not wrapped again. The same instance gets this call's
                // parameters appended and is thrown on, so callers can catch by the original
                // Obrilin type.
                Obrilin.Exceptions.ObrilinFuncException nexFunc = exFunc;
                nexFunc.AgregarValorParametros(row);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                // Handles an ObrilinTechException raised while the entity is built. Like the
                // functional branch above, it is thrown on with the row attached rather than
                // wrapped.
                Obrilin.Exceptions.ObrilinTechException nexTech = exTech;
                nexTech.AgregarValorParametros(row);
                throw exTech;
            }
            catch (Exception ex)
            {
                // Any failure that is not already a Obrilin exception is wrapped with
                // ControladoDevDatos, keeping the original as the inner exception. The offending
                // row is attached as the parameter value.
                Obrilin.Exceptions.ObrilinTechException nexTech = new Obrilin.Exceptions.ObrilinTechException("Error al Crear Departamento: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ControladoDevDatos, ex);
                nexTech.AgregarValorParametros(row);
                throw nexTech;
            }
        }
        /// <summary>
        /// Returns the single department with the given id, or null when none exists, so callers
        /// must check for null before using the result.
        /// </summary>
        public static Departamento ObtenerDepartamentoPorId(int idDepartamento)
        {
            try
            {  
                DataTable dt = DepartamentoDAC.ObtenerDepartamentoPorId(idDepartamento);
                // No match is not an error here: an empty table yields null, not an exception.
                // This differs from the list methods below, which return an empty list.
                if (dt.Rows.Count == 0) return null;
                // More than one row for a single id is treated as an error rather than picking one
                // row. The plain Exception thrown here is caught by this method's own general
                // catch and wrapped as a ObrilinTechException that carries the id.
                if (dt.Rows.Count > 1) throw new Exception("Existen mas items de los esperados");
                // If the row cannot be converted, CrearDepartamento throws an ObrilinTechException
                // that already carries the row. That exception is caught by this method's
                // technical branch, which adds the id as well. For example, a bad row for id 7
                // surfaces with both the row and 7 attached and keeps its "Error al Crear
                // Departamento" message.
                return CrearDepartamento(dt.Rows[0]);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                Obrilin.Exceptions.ObrilinFuncException nexFunc = exFunc;
                nexFunc.AgregarValorParametros(idDepartamento);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                // Reached both when the DAC call raises a technical exception and when
                // CrearDepartamento's wrapped failure comes back up. In either case the id is
                // added to the same exception instance.
                Obrilin.Exceptions.ObrilinTechException nexTech = exTech;
                nexTech.AgregarValorParametros(idDepartamento);
                throw exTech;
            }
            catch (Exception ex)
            {
                // Also catches the "Existen mas items de los esperados" exception thrown above. A
                // duplicate id therefore surfaces as "Error al Obtener Departamento Por Id:
                // Existen mas items de los esperados".
                Obrilin.Exceptions.ObrilinTechException nexTech = new Obrilin.Exceptions.ObrilinTechException("Error al Obtener Departamento Por Id: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ControladoDevDatos, ex);
                nexTech.AgregarValorParametros(idDepartamento);
                throw nexTech;
            }
        }
        /// <summary>
        /// Returns every department the DAC finds for one field name and value pair. Both strings
        /// go to DepartamentoDAC unchanged, and this method does no checking of its own on the
        /// field name.
        /// </summary>
        public static System.Collections.Generic.List<Obrilin.Entidades.Departamento> ObtenerDepartamentoPorCampo(String nombreCampo, String valorCampo)
        {
            List<Obrilin.Entidades.Departamento> lst = new List<Obrilin.Entidades.Departamento>();
            try
            {                
                DataTable dt = DepartamentoDAC.ObtenerDepartamentoPorCampo(nombreCampo, valorCampo);
                // An empty result gives an empty list, never null, so callers can iterate without
                // a null check.
                if (dt.Rows.Count == 0) return lst;
                foreach (DataRow dtDepartamentoDataRow in dt.Rows)
                {
                    // Conversion happens row by row with no skipping. The first row that fails
                    // aborts the whole call, and the rows already added are discarded with the
                    // list.
                    Obrilin.Entidades.Departamento objDepartamento = CrearDepartamento(dtDepartamentoDataRow);
                    lst.Add(objDepartamento);
                }
                return lst;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                Obrilin.Exceptions.ObrilinFuncException nexFunc = exFunc;
                nexFunc.AgregarValorParametros(nombreCampo, valorCampo);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = exTech;
                // The field name and value go on the exception alongside whatever
                // CrearDepartamento attached. A bad row therefore ends up carrying the row
                // followed by nombreCampo and valorCampo.
                nexTech.AgregarValorParametros(nombreCampo, valorCampo);
                throw exTech;
            }
            catch (Exception ex)
            {
                // The message prefix tells this single-pair lookup apart from the multi-pair
                // overloads. A failure whose Message is "X" becomes "Error al Obtener Departamento
                // Por Campo: X".
                Obrilin.Exceptions.ObrilinTechException nexTech = new Obrilin.Exceptions.ObrilinTechException("Error al Obtener Departamento Por Campo: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ControladoDevDatos, ex);
                nexTech.AgregarValorParametros(nombreCampo, valorCampo);
                throw nexTech;
            }
        }
        /// <summary>
        /// Same as the single-field lookup, but with two name and value pairs handed to the DAC in
        /// the order given. Empty results and row failures are handled the same way.
        /// </summary>
        public static System.Collections.Generic.List<Obrilin.Entidades.Departamento> ObtenerDepartamentoPorCampos(String nombreCampo, String valorCampo, String nombreCampo2, String valorCampo2)
        {
            List<Obrilin.Entidades.Departamento> lst = new List<Obrilin.Entidades.Departamento>();
            try
            {                
                DataTable dt = DepartamentoDAC.ObtenerDepartamentoPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                if (dt.Rows.Count == 0) return lst;
                foreach (DataRow dtDepartamentoDataRow in dt.Rows)
                {
                    Obrilin.Entidades.Departamento objDepartamento = CrearDepartamento(dtDepartamentoDataRow);
                    lst.Add(objDepartamento);
                }
                return lst;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                Obrilin.Exceptions.ObrilinFuncException nexFunc = exFunc;
                nexFunc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = exTech;
                nexTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw exTech;
            }
            catch (Exception ex)
            {
                // This message carries no number, while the three-pair and four-pair overloads
                // below add "3" and "4", so the message alone shows which overload failed.
                Obrilin.Exceptions.ObrilinTechException nexTech = new Obrilin.Exceptions.ObrilinTechException("Error al Obtener Departamento Por Campos: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ControladoDevDatos, ex);
                nexTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw nexTech;
            }
        }
        /// <summary>
        /// Three-pair variant of the field lookup. All six strings are forwarded positionally, so a
        /// swapped name and value reach the DAC as swapped.
        /// </summary>
        public static System.Collections.Generic.List<Obrilin.Entidades.Departamento> ObtenerDepartamentoPorCampos(String nombreCampo, String valorCampo, String nombreCampo2, String valorCampo2, String nombreCampo3, String valorCampo3)
        {
            List<Obrilin.Entidades.Departamento> lst = new List<Obrilin.Entidades.Departamento>();
            try
            {                
                DataTable dt = DepartamentoDAC.ObtenerDepartamentoPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                if (dt.Rows.Count == 0) return lst;
                foreach (DataRow dtDepartamentoDataRow in dt.Rows)
                {
                    Obrilin.Entidades.Departamento objDepartamento = CrearDepartamento(dtDepartamentoDataRow);
                    lst.Add(objDepartamento);
                }
                return lst;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                Obrilin.Exceptions.ObrilinFuncException nexFunc = exFunc;
                nexFunc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = exTech;
                nexTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw exTech;
            }
            catch (Exception ex)
            {
                // For example, an exception with Message "X" inside this overload becomes "Error
                // al Obtener Departamento Por Campos 3: X" with all six strings attached.
                Obrilin.Exceptions.ObrilinTechException nexTech = new Obrilin.Exceptions.ObrilinTechException("Error al Obtener Departamento Por Campos 3: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ControladoDevDatos, ex);
                nexTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw nexTech;
            }
        }
        /// <summary>
        /// Four-pair variant of the field lookup. It uses the same empty-list and
        /// abort-on-first-bad-row behaviour as the other list methods.
        /// </summary>
        public static System.Collections.Generic.List<Obrilin.Entidades.Departamento> ObtenerDepartamentoPorCampos(String nombreCampo, String valorCampo, String nombreCampo2, String valorCampo2, String nombreCampo3, String valorCampo3, String nombreCampo4, String valorCampo4)
        {
            List<Obrilin.Entidades.Departamento> lst = new List<Obrilin.Entidades.Departamento>();
            try
            {                
                DataTable dt = DepartamentoDAC.ObtenerDepartamentoPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                if (dt.Rows.Count == 0) return lst;
                foreach (DataRow dtDepartamentoDataRow in dt.Rows)
                {
                    Obrilin.Entidades.Departamento objDepartamento = CrearDepartamento(dtDepartamentoDataRow);
                    lst.Add(objDepartamento);
                }
                return lst;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                Obrilin.Exceptions.ObrilinFuncException nexFunc = exFunc;
                nexFunc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = exTech;
                nexTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = new Obrilin.Exceptions.ObrilinTechException("Error al Obtener Departamento Por Campos 4: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ControladoDevDatos, ex);
                nexTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw nexTech;
            }
        }
        /// <summary>
        /// Returns every department the DAC returns, converted in table order. With no arguments,
        /// nothing but the row, when conversion fails, ends up attached to the exception.
        /// </summary>
        public static System.Collections.Generic.List<Obrilin.Entidades.Departamento> ObtenerDepartamentoTodos()
        {
            try
            {
                // Unlike the other list methods, the list is created inside the try. The outcome
                // is the same, because a failure never returns a partial list in either form.
                List<Obrilin.Entidades.Departamento> lst = new List<Obrilin.Entidades.Departamento>();
                DataTable dt = DepartamentoDAC.ObtenerDepartamentoTodos();
                if (dt.Rows.Count == 0) return lst;
                foreach (DataRow dtDepartamentoDataRow in dt.Rows)
                {
                    Obrilin.Entidades.Departamento objDepartamento = CrearDepartamento(dtDepartamentoDataRow);
                    lst.Add(objDepartamento);
                }
                return lst;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                Obrilin.Exceptions.ObrilinFuncException nexFunc = exFunc;
                nexFunc.AgregarValorParametros();
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = exTech;
                nexTech.AgregarValorParametros();
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = new Obrilin.Exceptions.ObrilinTechException("Error al Obtener Departamento Todos: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ControladoDevDatos, ex);
                nexTech.AgregarValorParametros();
                throw nexTech;
            }
        }
        /// <summary>
        /// Returns whatever DepartamentoDAC reports as the highest id. No conversion or empty-table
        /// handling happens here, so the value for an empty table is whatever the DAC returns.
        /// </summary>
        public static Int32 ObtenerDepartamentoMaxId()
        {
            try
            {
                Int32 max = DepartamentoDAC.ObtenerDepartamentoMaxId();
                return max;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                Obrilin.Exceptions.ObrilinFuncException nexFunc = exFunc;
                // The call takes no arguments, so AgregarValorParametros is called with none. This
                // keeps the enrichment step uniform with the other methods.
                nexFunc.AgregarValorParametros();
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = exTech;
                nexTech.AgregarValorParametros();
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = new Obrilin.Exceptions.ObrilinTechException("Error al Obtener Departamento MaxId: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ControladoDevDatos, ex);
                nexTech.AgregarValorParametros();
                throw nexTech;
            }
        }
        /// <summary>
        /// Deletes by id through the DAC. The method neither checks that the id exists nor reports
        /// how many rows were affected, so deleting a missing id gives the caller no signal from
        /// this layer.
        /// </summary>
        public static void EliminarDepartamento(Int32 idDepartamento)
        {
            try
            { 
                DepartamentoDAC.EliminarDepartamento(idDepartamento);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                Obrilin.Exceptions.ObrilinFuncException nexFunc = exFunc;
                nexFunc.AgregarValorParametros(idDepartamento);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = exTech;
                nexTech.AgregarValorParametros(idDepartamento);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = new Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Departamento Por Id: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ControladoDevDatos, ex);
                nexTech.AgregarValorParametros(idDepartamento);
                throw nexTech; 
             }
        }
        /// <summary>
        /// Deletes the department with the given entity's id. Only IdDepartamento is read, so the
        /// entity's other values play no part in which row is removed.
        /// </summary>
        public static void EliminarDepartamento(Obrilin.Entidades.Departamento objDepartamento)
        {
            try
            {
                // A null argument throws a NullReferenceException here, which the general catch
                // wraps as "Error al Eliminar Departamento: ..." with null attached. A failure
                // inside the id overload is already an ObrilinTechException carrying the id, so
                // the technical branch below adds the entity after it.
                EliminarDepartamento(objDepartamento.IdDepartamento);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                Obrilin.Exceptions.ObrilinFuncException nexFunc = exFunc;
                nexFunc.AgregarValorParametros(objDepartamento);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = exTech;
                nexTech.AgregarValorParametros(objDepartamento);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = new Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Departamento: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ControladoDevDatos, ex);
                nexTech.AgregarValorParametros(objDepartamento);
                throw nexTech; 
             }
        }
        /// <summary>
        /// Deletes the rows matching one field name and value pair. The strings are forwarded
        /// unchanged, and which rows match is decided by the DAC.
        /// </summary>
        public static void EliminarDepartamentoPorCampo(String nombreCampo, String valorCampo)
        {
            try
            { 
                DepartamentoDAC.EliminarDepartamentoPorCampo(nombreCampo, valorCampo);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                Obrilin.Exceptions.ObrilinFuncException nexFunc = exFunc;
                nexFunc.AgregarValorParametros(nombreCampo, valorCampo);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = exTech;
                nexTech.AgregarValorParametros(nombreCampo, valorCampo);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = new Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Departamento Por Campo: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ControladoDevDatos, ex);
                nexTech.AgregarValorParametros(nombreCampo, valorCampo);
                throw nexTech; 
             }
        }
        /// <summary>
        /// Two-pair delete. Arguments and error handling mirror the two-pair lookup, but the
        /// message prefix says "Eliminar".
        /// </summary>
        public static void EliminarDepartamentoPorCampos(String nombreCampo, String valorCampo, String nombreCampo2, String valorCampo2)
        {
            try
            { 
                DepartamentoDAC.EliminarDepartamentoPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                Obrilin.Exceptions.ObrilinFuncException nexFunc = exFunc;
                nexFunc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = exTech;
                nexTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = new Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Departamento Por Campos: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ControladoDevDatos, ex);
                nexTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw nexTech; 
             }
        }
        /// <summary>
        /// Three-pair delete. All six strings are forwarded positionally and attached to any
        /// exception in the same order.
        /// </summary>
        public static void EliminarDepartamentoPorCampos(String nombreCampo, String valorCampo, String nombreCampo2, String valorCampo2, String nombreCampo3, String valorCampo3)
        {
            try
            { 
                DepartamentoDAC.EliminarDepartamentoPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                Obrilin.Exceptions.ObrilinFuncException nexFunc = exFunc;
                nexFunc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = exTech;
                nexTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = new Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Departamento Por Campos 3: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ControladoDevDatos, ex);
                nexTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw nexTech; 
             }
        }
        /// <summary>
        /// Four-pair delete. The "Por Campos 4" message prefix identifies this overload when it
        /// fails.
        /// </summary>
        public static void EliminarDepartamentoPorCampos(String nombreCampo, String valorCampo, String nombreCampo2, String valorCampo2, String nombreCampo3, String valorCampo3, String nombreCampo4, String valorCampo4)
        {
            try
            { 
                DepartamentoDAC.EliminarDepartamentoPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                Obrilin.Exceptions.ObrilinFuncException nexFunc = exFunc;
                nexFunc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = exTech;
                nexTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = new Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Departamento Por Campos 4: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ControladoDevDatos, ex);
                nexTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw nexTech; 
             }
        }
        /// <summary>
        /// Deletes every department through the DAC. This layer asks for no argument and no
        /// confirmation, so each call goes straight through.
        /// </summary>
        public static void EliminarDepartamentoTodos()
        {
            try
            { 
                DepartamentoDAC.EliminarDepartamentoTodos();
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                Obrilin.Exceptions.ObrilinFuncException nexFunc = exFunc;
                nexFunc.AgregarValorParametros();
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = exTech;
                nexTech.AgregarValorParametros();
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = new Obrilin.Exceptions.ObrilinTechException("Error al Eliminar Departamento Todos: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ControladoDevDatos, ex);
                nexTech.AgregarValorParametros();
                throw nexTech; 
             }
        }
        /// <summary>
        /// Inserts with a caller-supplied idDepartamento; this layer does not generate or check
        /// ids. All four values are attached to any exception so that the failing insert can be
        /// reproduced.
        /// </summary>
        public static Int32 InsertarDepartamento(Int32 idDepartamento, Int32 idProvincia, String nombre, Boolean activo)
        {
            try
            {
                // The DAC's Int32 result is returned to the caller as is, without interpretation
                // here.
                Int32 retorno = Obrilin.DAC.DepartamentoDAC.InsertarDepartamento(idDepartamento, idProvincia, nombre, activo);
                return retorno;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                Obrilin.Exceptions.ObrilinFuncException nexFunc = exFunc;
                nexFunc.AgregarValorParametros(idDepartamento, idProvincia, nombre, activo);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = exTech;
                nexTech.AgregarValorParametros(idDepartamento, idProvincia, nombre, activo);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = new Obrilin.Exceptions.ObrilinTechException("Error al Insertar Departamento: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ControladoDevDatos, ex);
                nexTech.AgregarValorParametros(idDepartamento, idProvincia, nombre, activo);
                throw nexTech; 
             }
        }
        /// <summary>
        /// Inserts the entity's four values through the scalar overload. Errors from that overload
        /// arrive carrying the scalar values, and the entity is then added after them.
        /// </summary>
        public static Obrilin.Entidades.Departamento InsertarDepartamento(Obrilin.Entidades.Departamento objDepartamento)
        {
            try
            {
                Int32 idRetorno;
                idRetorno = InsertarDepartamento(objDepartamento.IdDepartamento, objDepartamento.IdProvincia, objDepartamento.Nombre, objDepartamento.Activo);
                // The returned entity is a new instance carrying the same four values as the
                // argument, not the instance the caller passed in.
                Obrilin.Entidades.Departamento retorno = new Obrilin.Entidades.Departamento(objDepartamento.IdDepartamento, objDepartamento.IdProvincia, objDepartamento.Nombre, objDepartamento.Activo);
                return retorno;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                Obrilin.Exceptions.ObrilinFuncException nexFunc = exFunc;
                nexFunc.AgregarValorParametros(objDepartamento);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = exTech;
                nexTech.AgregarValorParametros(objDepartamento);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = new Obrilin.Exceptions.ObrilinTechException("Error al Insertar Departamento: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ControladoDevDatos, ex);
                nexTech.AgregarValorParametros(objDepartamento);
                throw nexTech; 
             }
        }
        /// <summary>
        /// Updates a department through the DAC with all four values. Every field is sent on each
        /// call, so a caller changing only nombre must still supply the current idProvincia and
        /// activo.
        /// </summary>
        public static void ModificarDepartamento(Int32 idDepartamento, Int32 idProvincia, String nombre, Boolean activo)
        {
            try
            { 
                Obrilin.DAC.DepartamentoDAC.ModificarDepartamento(idDepartamento, idProvincia, nombre, activo);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                Obrilin.Exceptions.ObrilinFuncException nexFunc = exFunc;
                nexFunc.AgregarValorParametros(idDepartamento, idProvincia, nombre, activo);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = exTech;
                nexTech.AgregarValorParametros(idDepartamento, idProvincia, nombre, activo);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = new Obrilin.Exceptions.ObrilinTechException("Error al Modificar Departamento: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ControladoDevDatos, ex);
                nexTech.AgregarValorParametros(idDepartamento, idProvincia, nombre, activo);
                throw nexTech; 
             }
        }
        /// <summary>
        /// Updates from an entity by passing its four properties to the scalar overload. A null
        /// entity is wrapped as "Error al Modificar Departamento" with null attached.
        /// </summary>
        public static void ModificarDepartamento(Obrilin.Entidades.Departamento objDepartamento)
        {
            try
            { 
                ModificarDepartamento(objDepartamento.IdDepartamento, objDepartamento.IdProvincia, objDepartamento.Nombre, objDepartamento.Activo);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                Obrilin.Exceptions.ObrilinFuncException nexFunc = exFunc;
                nexFunc.AgregarValorParametros(objDepartamento);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = exTech;
                nexTech.AgregarValorParametros(objDepartamento);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = new Obrilin.Exceptions.ObrilinTechException("Error al Modificar Departamento: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ControladoDevDatos, ex);
                nexTech.AgregarValorParametros(objDepartamento);
                throw nexTech; 
             }
        }
        /// <summary>
        /// Searches by nombre and an optional activo flag, then converts each returned row as the
        /// other list methods do. An empty result gives an empty list.
        /// </summary>
        public static System.Collections.Generic.List<Obrilin.Entidades.Departamento> BuscarDepartamento(String nombre, Nullable<Boolean> activo)
        {
            List<Obrilin.Entidades.Departamento> lst = new List<Obrilin.Entidades.Departamento>();
            try
            {                
                // A null activo is passed to the DAC as null rather than being turned into true or
                // false, so how an absent flag filters is left to the DAC.
                DataTable dt = DepartamentoDAC.BuscarDepartamento(nombre, activo);
                if (dt.Rows.Count == 0) return lst;
                foreach (DataRow dtDepartamentoDataRow in dt.Rows)
                {
                    Obrilin.Entidades.Departamento objDepartamento = CrearDepartamento(dtDepartamentoDataRow);
                    lst.Add(objDepartamento);
                }
                return lst;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException exFunc)
            {
                Obrilin.Exceptions.ObrilinFuncException nexFunc = exFunc;
                // activo is attached as given, so a null flag shows up as null among the recorded
                // parameters.
                nexFunc.AgregarValorParametros(nombre, activo);
                throw exFunc;
            }
            catch (Obrilin.Exceptions.ObrilinTechException exTech)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = exTech;
                nexTech.AgregarValorParametros(nombre, activo);
                throw exTech;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException nexTech = new Obrilin.Exceptions.ObrilinTechException("Error al Buscar Departamento: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.ControladoDevDatos, ex);
                nexTech.AgregarValorParametros(nombre, activo);
                throw nexTech;
            }
        }
    }
}
