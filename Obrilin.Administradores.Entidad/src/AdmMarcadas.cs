/*
 * Turns marcada rows from MarcadaDAC into Marcada objects, forwards inserts, updates and deletes
 * to the same DAC, and checks a Marcada against its suelta, carrera and torneo before it is
 * stored. Most reads get a DataTable from MarcadaDAC and map each row through CrearMarcada;
 * ObtenerMarcadasPorCarrera returns the table untouched. The class holds no state beyond one
 * constant. Each public method has the same three catch blocks: Obrilin exceptions get the call's
 * arguments attached and are rethrown, and any other exception is wrapped in a critical
 * ObrilinTechException. ValidarMarcada's duplicate check applies only while IdMarcada is zero,
 * which holds until InsertarMarcada assigns an id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using Obrilin.DAC;
using Obrilin.Entidades;
using Obrilin.Exceptions;

namespace Obrilin.Administradores.Entidad
{
    public class AdmMarcadas
    {
        /// <summary>
        /// Compared with Torneo.IdTipoCenso in ValidarMarcada; only when the two match is the
        /// paloma's census looked up.
        /// </summary>
        private const int TipoCensoAnilla = 1;

           #region Metodos

         /// <summary>
         /// Builds one Marcada from a row that must have the columns idMarcada, idCarrera,
         /// nroAnilloGoma, nroPaloma, idPalomar, fechaMarcada, horaMarcada, correLimitado and
         /// correEspecial; a missing column makes the row indexer throw, and the last catch wraps
         /// that. Every list-returning read below depends on it.
         /// </summary>
         public static Marcada CrearMarcada(DataRow row)
        {
            try
            {
                // DBNull.Value.ToString() yields an empty string, so a database null leaves the
                // nullable at null, while a stored 42 becomes "42" and then 42. A column holding
                // an empty string is treated as null as well.
                int? idCarrera = null;
                if ( row["idCarrera"].ToString() != string.Empty)
                    idCarrera = Convert.ToInt32(row["idCarrera"]);

                int? nroAnilloGoma = null;
                if (row["nroAnilloGoma"].ToString() != string.Empty)
                    nroAnilloGoma = Convert.ToInt32(row["nroAnilloGoma"]);

                int? nroPaloma = null;
                if (row["nroPaloma"].ToString() != string.Empty)
                    nroPaloma = Convert.ToInt32(row["nroPaloma"]);

                int? idPalomar = null;
                if (row["idPalomar"].ToString() != string.Empty)
                    idPalomar = Convert.ToInt32(row["idPalomar"]);

                DateTime? fechaMarcada = null;
                if (row["fechaMarcada"].ToString() != string.Empty)
                    fechaMarcada = Convert.ToDateTime(row["fechaMarcada"]);

                DateTime? horaMarcada = null;
                if (row["horaMarcada"].ToString() != string.Empty)
                    horaMarcada = Convert.ToDateTime(row["horaMarcada"]);

                // The flags test for DBNull directly rather than for an empty string, and they
                // fall back to false, so a null flag reads as not set instead of staying null.
                bool correLimitado = false;
                if (row["correLimitado"] != DBNull.Value)
                    correLimitado = Convert.ToBoolean(row["correLimitado"]);

                bool correEspecial = false;
                if (row["correEspecial"] != DBNull.Value)
                    correEspecial = Convert.ToBoolean(row["correEspecial"]);


                // idMarcada is converted with no null check, so a DBNull there makes
                // Convert.ToInt32 throw InvalidCastException, which surfaces as a critical
                // ObrilinTechException. The constructor takes idPalomar before idCarrera, which
                // differs from the order in which the locals are read.
                Marcada objMarcada = new Marcada(Convert.ToInt32(row["idMarcada"]),
                                                idPalomar,
                                                idCarrera ,
                                                nroPaloma  ,
                                                fechaMarcada  ,
                                                horaMarcada,
                                                correLimitado,
                                                correEspecial
                                                );

                 return objMarcada;

            }
            catch (ObrilinFuncException exFunc)
            {
                // Project exceptions keep their type and only gain the row as diagnostic data, so
                // callers catching ObrilinFuncException still see functional errors as functional.
                exFunc.AgregarValorParametros(row);
                throw exFunc;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(row);
                throw exT;
            }
            catch (Exception ex)
            {
                // Any other failure, such as a bad cast or date format in the conversions above,
                // is wrapped with the original as its inner exception and its message appended to
                // the prefix.
                ObrilinTechException exTech = new ObrilinTechException("Error al Crear Marcada: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                exTech.AgregarValorParametros(row);
                throw exTech;
            }
        }


        /// <summary>
        /// Returns an untyped ArrayList of Marcada, so callers must cast each item. An empty result
        /// table yields an empty list.
        /// </summary>
        public static ArrayList ObtenerMarcadasPorCarreraPalomar(int idCarrera, int idPalomar)
        {
            try
            {
                DataTable dt = MarcadaDAC.ObtenerMarcadasPorCarreraPalomar(idCarrera, idPalomar);
                ArrayList marcadas = new ArrayList();
                foreach (DataRow row in dt.Rows)
                {
                    // One row that fails to convert aborts the whole call. The
                    // ObrilinTechException from CrearMarcada already carries the row, then reaches
                    // the second catch below and also gets idCarrera and idPalomar.
                    Marcada objMarcada = CrearMarcada(row);
                    marcadas.Add(objMarcada);
                }
                return marcadas;
            }
            catch (ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(idCarrera, idPalomar);
                throw exFunc;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(idCarrera, idPalomar);
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exTech = new ObrilinTechException("Error al obtener Marcadas por PalomarCarrera: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                exTech.AgregarValorParametros(idCarrera, idPalomar);
                throw exTech;
            }
        }

        /// <summary>
        /// Unlike the other reads, this hands back the DataTable as is, without building Marcada
        /// objects, so callers work with the raw columns.
        /// </summary>
        public static DataTable ObtenerMarcadasPorCarrera(int idCarrera)
        {
            try
            {
                DataTable dt = MarcadaDAC.ObtenerMarcadasPorCarrera(idCarrera);
                return dt;
            }
            catch (ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(idCarrera);
                throw exFunc;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(idCarrera);
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exTech = new ObrilinTechException("Error al obtener Marcadas por Carrera: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                exTech.AgregarValorParametros(idCarrera);
                throw exTech;
            }
        }


        /// <summary>
        /// The list is created before the try, so the early return on an empty table and the loop
        /// share it. Zero rows give an empty list, never null.
        /// </summary>
        public static List<Marcada> ObtenerMarcadaPorCampo(string nombreCampo, string valorCampo)
        {

            List<Marcada> listaMarcada = new List<Marcada>();


            try
            {
                // The column name and value reach MarcadaDAC as plain strings; how they become a
                // query condition is decided there.
                DataTable dt = MarcadaDAC.ObtenerMarcadaPorCampo(nombreCampo, valorCampo);

                if (dt.Rows.Count == 0) return listaMarcada;

                foreach (DataRow row in dt.Rows)
                {
                    Marcada objMarcada = CrearMarcada(row);
                    listaMarcada.Add(objMarcada);
                }


                return listaMarcada;

            }
            catch (ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(nombreCampo, valorCampo);
                throw exFunc;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(nombreCampo, valorCampo);
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exTech = new ObrilinTechException("Error al Obtener Marcada Por Campo: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                exTech.AgregarValorParametros(nombreCampo, valorCampo);
                throw exTech;
            }
        }



        /// <summary>
        /// Two-condition variant of the single-field read. The name/value pairs are forwarded in
        /// order to the matching MarcadaDAC overload and mapped row by row.
        /// </summary>
        public static List<Marcada> ObtenerMarcadaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {

            List<Marcada> listaMarcada = new List<Marcada>();


            try
            {
                DataTable dt = MarcadaDAC.ObtenerMarcadaPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2);

                if (dt.Rows.Count == 0) return listaMarcada;

                foreach (DataRow row in dt.Rows)
                {
                    Marcada objMarcada = CrearMarcada(row);
                    listaMarcada.Add(objMarcada);
                }
                return listaMarcada;
            }
            catch (ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw exFunc;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exTech = new ObrilinTechException("Error al Obtener Marcada Por Campos: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                exTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw exTech;
            }
        }

        /// <summary>
        /// Three-condition variant; it follows the same pairing and mapping as the two-condition
        /// one.
        /// </summary>
        public static List<Marcada> ObtenerMarcadaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            List<Marcada> listaMarcada = new List<Marcada>();
            try
            {
                DataTable dt = MarcadaDAC.ObtenerMarcadaPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                if (dt.Rows.Count == 0) return listaMarcada;

                foreach (DataRow row in dt.Rows)
                {
                    Marcada objMarcada = CrearMarcada(row);
                    listaMarcada.Add(objMarcada);
                }

                return listaMarcada;
            }
            catch (ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw exFunc;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw exT;
            }
            catch (Exception ex)
            {
                // The "3" suffix in this message, and "4" in the next overload, tell which
                // overload failed.
                ObrilinTechException exTech = new ObrilinTechException("Error al Obtener Marcada Por Campos 3: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                exTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw exTech;
            }
        }

        /// <summary>
        /// Four-condition variant; an empty table again returns the empty list created above.
        /// </summary>
        public static List<Marcada> ObtenerMarcadaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            List<Marcada> listaMarcada = new List<Marcada>();
            try
            {
                DataTable dt = MarcadaDAC.ObtenerMarcadaPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3,nombreCampo4,valorCampo4);
                if (dt.Rows.Count == 0) return listaMarcada;
                foreach (DataRow row in dt.Rows)
                {
                    Marcada objMarcada = CrearMarcada(row);
                    listaMarcada.Add(objMarcada);
                }
                return listaMarcada;
            }
            catch (ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw exFunc;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exTech = new ObrilinTechException("Error al Obtener Marcada Por Campos 4: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                exTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw exTech;
            }
        }

        /// <summary>
        /// Returns true when MarcadaDAC finds at least one row matching both the paloma number and
        /// the carrera, and false when it finds none.
        /// </summary>
        public static bool ExisteMarcadaPalomaEnCarrera(int? anilloPaloma, int idCarrera)
        {
            try
            {
                // A null anilloPaloma becomes an empty string through Nullable ToString, so the
                // query gets an empty value instead of failing here. For example, ring 1234 in
                // carrera 7 sends NroPaloma "1234" and IdCarrera "7".
                DataTable dt = MarcadaDAC.ObtenerMarcadaPorCampos("NroPaloma", anilloPaloma.ToString(), "IdCarrera", idCarrera.ToString());

                if (dt.Rows.Count != 0)
                    return true;
                else
                    return false;

            }

            catch (ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(anilloPaloma, idCarrera);
                throw exFunc;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(anilloPaloma , idCarrera);
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exTech = new ObrilinTechException("Error al obtener si la paloma ya tiene marcadas en la carrera: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                exTech.AgregarValorParametros(anilloPaloma , idCarrera);
                throw exTech;
            }
        }
        

        /// <summary>
        /// Insertar la Marcada en la base de datos.
        /// </summary>
        public static Marcada InsertarMarcada(Marcada objMarcada)
        {
            try
            {
                // The new id is the current maximum plus one, so a highest stored id of 57 gives
                // 58. It is set on objMarcada before the DAC insert call.
                objMarcada.IdMarcada = MarcadaDAC.ObtenerMarcadaMaxId() + 1;
                MarcadaDAC.InsertarMarcada(objMarcada);
                // Returning the object lets the caller read the IdMarcada just assigned.
                return objMarcada;
            }
            catch (ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(objMarcada);
                throw exFunc;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(objMarcada);
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exTech = new ObrilinTechException("Error al Insertar el Marcada: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                exTech.AgregarValorParametros(objMarcada);
                throw exTech;
            }
        }

        /// <summary>
        /// Modificar la Marcada en la base de datos.
        /// </summary>
        public static void ModificarMarcada(Marcada objMarcada)
        {
            try
            {
                // The whole object goes to MarcadaDAC, and which row it changes is decided there.
                MarcadaDAC.ModificarMarcada(objMarcada);
            }
            catch (ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(objMarcada);
                throw exFunc;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(objMarcada);
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exTech = new ObrilinTechException("Error al modificar Marcada: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                exTech.AgregarValorParametros(objMarcada);
                throw exTech;
            }
        }

        /// <summary>
        /// Elimina la Marcada de la base de datos.
        /// </summary>
        public static void EliminarMarcada(Marcada objMarcada)
        {
            try
            {

                // Only IdMarcada is used for the delete; the full object is passed to the catches
                // below as error detail.
                MarcadaDAC.EliminarMarcada(objMarcada.IdMarcada);
            }
            catch (ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(objMarcada);
                throw exFunc;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(objMarcada);
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exTech = new ObrilinTechException("Error al eliminar Marcada: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                exTech.AgregarValorParametros(objMarcada);
                throw exTech;
            }
        }

        /// <summary>
        /// Elimina la Marcada de la base de datos.
        /// </summary>

        public static void EliminarMarcadaPorCampo(string nombreCampo, string valorCampo)
        {
            try
            {
                // Removes every row matching one name/value pair, mirroring ObtenerMarcadaPorCampo
                // without returning anything.
                MarcadaDAC.EliminarMarcadaPorCampo(nombreCampo, valorCampo);
            }
            catch (ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(nombreCampo, valorCampo);
                throw exFunc;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(nombreCampo, valorCampo);
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exTech = new ObrilinTechException("Error al Eliminar Marcada Por Campo: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                exTech.AgregarValorParametros(nombreCampo, valorCampo);
                throw exTech;
            }
        }

        /// <summary>
        /// Removes all marcadas of a carrera in one call by reusing the single-field delete on
        /// column idCarrera.
        /// </summary>
        public static void EliminarMarcadaPorCarrera(int idCarrera)
        {
            try
            {
                MarcadaDAC.EliminarMarcadaPorCampo("idCarrera", idCarrera.ToString());
            }
            catch (ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(idCarrera);
                throw exFunc;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(idCarrera);
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exTech = new ObrilinTechException("Error al Eliminar Marcadas por Carrera: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                exTech.AgregarValorParametros(idCarrera);
                throw exTech;
            }
        }


        /// <summary>
        /// Two-condition delete; the pairs are forwarded in order to the matching MarcadaDAC
        /// overload.
        /// </summary>
        public static void EliminarMarcadaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2)
        {
            try
            {
                MarcadaDAC.EliminarMarcadaPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
            }
            catch (ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw exFunc;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exTech = new ObrilinTechException("Error al Eliminar Marcada Por Campos: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                exTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2);
                throw exTech;
            }
        }


        /// <summary>
        /// Three-condition delete, forwarded the same way.
        /// </summary>
        public static void EliminarMarcadaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3)
        {
            try
            {
                MarcadaDAC.EliminarMarcadaPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
            }
            catch (ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw exFunc;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exTech = new ObrilinTechException("Error al Eliminar Marcada Por Campos 3: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                exTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3);
                throw exTech;
            }
        }

        /// <summary>
        /// Four-condition delete, forwarded the same way.
        /// </summary>
        public static void EliminarMarcadaPorCampos(string nombreCampo, string valorCampo, string nombreCampo2, string valorCampo2, string nombreCampo3, string valorCampo3, string nombreCampo4, string valorCampo4)
        {
            try
            {
                MarcadaDAC.EliminarMarcadaPorCampos(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
            }
            catch (ObrilinFuncException exFunc)
            {
                exFunc.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw exFunc;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exTech = new ObrilinTechException("Error al Eliminar Marcada Por Campos 4: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                exTech.AgregarValorParametros(nombreCampo, valorCampo, nombreCampo2, valorCampo2, nombreCampo3, valorCampo3, nombreCampo4, valorCampo4);
                throw exTech;
            }
        }
        /// <summary>
        /// Elimina el todas las Marcadas de la base de datos.
        /// </summary>
        public static void EliminarMarcadaTodos()
        {
            try
            {
                // No filter is passed, so this is the widest delete in the class.
                MarcadaDAC.EliminarMarcadaTodos();
            }
            catch (ObrilinFuncException exFunc)
            {
                // The method has no arguments, so nothing is attached to the exception before it
                // is rethrown.
                exFunc.AgregarValorParametros();
                throw exFunc;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros();
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exTech = new ObrilinTechException("Error al Eliminar Marcada Todos: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                exTech.AgregarValorParametros();
                throw exTech;
            }
        }

        
        /// <summary>
        /// Valida una marcada.
        /// </summary>
        public static bool ValidarMarcada(Marcada objMarcada, Suelta objSuelta, Carrera objCarrera, Torneo objTorneo)
        {

            // Checks run in order and the first failure throws a ObrilinFuncException with a
            // user-facing message. The method returns true or throws; it never returns false.
            try
            {

                // Zero counts as a missing ring number.
                if (objMarcada.AnilloPaloma== 0 ) throw new ObrilinFuncException("Debe ingresar el Anillo de la Paloma");
                // DateTime.MinValue, the default of a DateTime, stands for a date or hour that was
                // never entered.
                if (objMarcada.FechaMarcada == DateTime.MinValue) throw new ObrilinFuncException("Debe ingresar la fecha de la Marcada");
                if (objMarcada.HoraMarcada == DateTime.MinValue) throw new ObrilinFuncException("Debe ingresar la hora de la Marcada");
                // Only the fecha is compared with the largada; HoraMarcada is not checked against
                // it here.
                if (objMarcada.FechaMarcada < objSuelta.FechaLargada ) throw new ObrilinFuncException("La fecha de Marcada no puede ser anterior a la fecha de largada");
                // The duplicate lookup runs only while IdMarcada is zero, before InsertarMarcada
                // gives it an id. An edited marcada already has an id and would otherwise find its
                // own stored row and be rejected. Because of the && short-circuit, no query runs
                // for a nonzero id.
                if (( objMarcada.IdMarcada  == 0 )&&
                     (ExisteMarcadaPalomaEnCarrera(objMarcada.AnilloPaloma , objCarrera.IdCarrera  ) ) ) 
                     throw new ObrilinFuncException("La Paloma Nro " + objMarcada.AnilloPaloma + " ya tiene una marcada en esta carrera.");

                // The && short-circuit means AdmCenso is queried only for torneos whose census
                // type equals the constant. IdPalomar and AnilloPaloma are cast to int for that
                // call.
                if ((objTorneo.IdTipoCenso == TipoCensoAnilla ) && 
                    (!AdmCenso.ExistePalomaCensadaEnPalomar(objTorneo.IdTorneo, (int)objMarcada.IdPalomar, (int)objMarcada.AnilloPaloma)))
                {
                    throw new ObrilinFuncException("La Paloma no se encuentra Censada.");
                }


                // Reached only when every check above has passed.
                return true; 

            }
            catch (ObrilinFuncException exFunc)
            {
                // The validation errors thrown above land here, get the Marcada attached and keep
                // their functional type, so callers can tell them from technical failures.
                exFunc.AgregarValorParametros( objMarcada);
                throw exFunc;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(objMarcada );
                throw exT;
            }
            catch (Exception ex)
            {
                // Any other exception, including one from the int casts above, becomes a critical
                // technical error with the Marcada attached.
                ObrilinTechException exTech = new ObrilinTechException("Error al insertar la Marcada: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                exTech.AgregarValorParametros(objMarcada );
                throw exTech;
            }
            
        }


        #endregion
    }
}
