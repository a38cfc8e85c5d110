/*
 * Converts race records from the CarreraDAC data layer into Carrera objects and sends Carrera
 * changes back to it. Every method is static and no state is kept between calls. The readers map
 * DataTable rows to Carrera instances, and the single-race and list readers also load the related
 * Suelta through AdmSueltas when IdSuelta is nonzero. The writers pass either the object's fields
 * or one id and a column name straight to CarreraDAC. Every method handles errors the same way:
 * ObrilinFuncException and ObrilinTechException get the call's arguments attached and are
 * rethrown, and any other exception is wrapped in a new ObrilinTechException whose message names
 * the operation.
 */
using System;
using System.Data;
using System.Collections;
using Obrilin.Entidades;
using Calnevik.Exceptions;
using Obrilin.Exceptions;
using Obrilin.DAC;
using Parametros;
using Calnevik.Framework;

namespace Obrilin.Administradores.Entidad
{
    /// <summary>
    /// Declares no fields, so the only state involved sits behind CarreraDAC and AdmSueltas, and
    /// its methods can be called in any order.
    /// </summary>
    public class AdmCarreras
    {
        /// <summary>
        /// Builds a Carrera from a row the caller already holds, without going to the data layer.
        /// Seven optional integer columns fall back to 0, and the row is attached to any exception
        /// so the failing data can be seen in the error.
        /// </summary>
        public static Carrera CrearCarrera(DataRow row)
        {
            try
            {
                Carrera objCarrera;
                int idTorneo = 0;
                // A DBNull value turns into an empty string through ToString, so a null column and
                // a blank one both leave the default 0. For example, idTorneo = DBNull gives
                // idTorneo = 0, while idTorneo = 7 gives 7. The same test is repeated for each
                // optional column below.
                if (row["idTorneo"].ToString() != string.Empty)
                {
                    idTorneo = System.Convert.ToInt32(row["idTorneo"]);
                }
                int idLinea = 0;
                if (row["idLinea"].ToString() != string.Empty)
                {
                    idLinea = System.Convert.ToInt32(row["idLinea"]);
                }
                int idSubLinea = 0;
                if (row["idSubLinea"].ToString() != string.Empty)
                {
                    idSubLinea = System.Convert.ToInt32(row["idSubLinea"]);
                }
                int idSuelta = 0;
                if (row["idSuelta"].ToString() != string.Empty)
                {
                    idSuelta = System.Convert.ToInt32(row["idSuelta"]);
                }
                int cantiPalomas = 0;
                if (row["cantiPalomas"].ToString() != string.Empty)
                {
                    cantiPalomas = System.Convert.ToInt32(row["cantiPalomas"]);
                }
                int idEstado = 0;
                if (row["idEstado"].ToString() != string.Empty)
                {
                    idEstado = System.Convert.ToInt32(row["idEstado"]);
                }
                int cantiPuestos = 0;
                if (row["cantiPuestos"].ToString() != string.Empty)
                {
                    cantiPuestos = System.Convert.ToInt32(row["cantiPuestos"]);
                }

                // idCarrera is converted without a blank check, so a null there makes
                // Convert.ToInt32 throw InvalidCastException, which the last catch wraps as a
                // technical error. The last three arguments are fixed at 0, 0 and null, and Suelta
                // is not loaded here, unlike in the query-based readers below.
                objCarrera = new Carrera(System.Convert.ToInt32(row["idCarrera"])
                                      ,idLinea
                                      ,idSubLinea
                                      ,idTorneo
                                      ,idSuelta
                                      , row["nombre"].ToString(), row["descripcion"].ToString()
                                      , cantiPalomas
                                      , row["observaciones"].ToString()
                                      , idEstado
                                      , cantiPuestos
                                      , 0
                                      , 0
                                      , null);

                return objCarrera;
            }
            catch (ObrilinFuncException FuncEx)
            {
                // Functional errors keep their type and message; only the input row is added as
                // context before the exception goes back to the caller.
                FuncEx.AgregarValorParametros(new Object[] { row });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                // Technical errors raised further down get the same row context and keep their
                // original message.
                TechEx.AgregarValorParametros(new Object[] { row });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                // Any other failure, such as a failed conversion, becomes a technical
                // ObrilinTechException. The original exception is kept as the inner one and its
                // message is added to the text.
                ObrilinTechException TechEx = new ObrilinTechException("Error al Crear Carrera: " + Ex.Message, CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { row });
                throw TechEx;
            }
        }

        /// <summary>
        /// Loads one race by id and fills in its Suelta. It throws instead of returning null when
        /// no row exists.
        /// </summary>
        public static Carrera ObtenerCarreraPorId(int idCarrera)
        {
            try
            {
                // If no row comes back, an ObrilinFuncException is thrown. The first catch below
                // catches it, adds idCarrera and rethrows it, so the caller gets a functional "not
                // found" error and not a technical one.
                DataTable dtb = CarreraDAC.ObtenerCarreraPorId(idCarrera);

                //controlar
                if (dtb.Rows.Count == 0)
                    throw new ObrilinFuncException("No se encontró la carrera id " + idCarrera);

                // CantiPuestos is the only column checked against DBNull here, so a null value
                // gives 0 and not an exception.
                int cantiPuestos = 0;
                if(dtb.Rows[0]["CantiPuestos"] != System.DBNull.Value)
                    cantiPuestos = System.Convert.ToInt32(dtb.Rows[0]["CantiPuestos"]); 

                // Only the first row is read, even if the query returns more. A DBNull in any
                // column other than CantiPuestos makes Convert.ToInt32 throw, and that is reported
                // as a technical error.
                Carrera objCarrera = new Carrera(idCarrera
                                      , System.Convert.ToInt32(dtb.Rows[0]["IdLinea"])
                                      , System.Convert.ToInt32(dtb.Rows[0]["IdSubLinea"])
					                  , System.Convert.ToInt32(dtb.Rows[0]["IdTorneo"])
                                      , System.Convert.ToInt32(dtb.Rows[0]["IdSuelta"])
                                      , dtb.Rows[0]["Nombre"].ToString(), dtb.Rows[0]["descripcion"].ToString()
                                      , System.Convert.ToInt32(dtb.Rows[0]["CantiPalomas"])
                                      , dtb.Rows[0]["observaciones"].ToString()
                                      , System.Convert.ToInt32(dtb.Rows[0]["IdEstado"])
                                      , cantiPuestos, 0, 0, null);
                // IdSuelta = 0 is treated as no suelta, which leaves the Suelta property as the
                // constructor set it. Any other value costs one extra call to AdmSueltas, and a
                // failure in that call goes through this method's catches.
                if (objCarrera.IdSuelta != 0)
                {
                    objCarrera.Suelta = AdmSueltas.ObtenerSueltaPorId(objCarrera.IdSuelta);
                }
                return objCarrera;
            }
            catch (ObrilinFuncException FuncEx)
            {
                // Adds the requested id to the functional error, including the "not found" error
                // thrown above.
                FuncEx.AgregarValorParametros(new Object[] { idCarrera });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                // Technical errors from the data layer or from AdmSueltas get the same id
                // attached.
                TechEx.AgregarValorParametros(new Object[] { idCarrera });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                // Unlike most wrappers in this class, this message does not include the inner
                // exception's message. The inner exception is still kept.
                ObrilinTechException TechEx = new ObrilinTechException("Error al obtener Carrera por Id", CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { idCarrera });
                throw TechEx;
            }
        }

        /// <summary>
        /// Returns an ArrayList of Carrera objects for one sub-line. An empty query result gives an
        /// empty list, not an exception.
        /// </summary>
        public static ArrayList ObtenerCarrerasPorSubLineas(int idSubLinea)
        {
            try
            {
                // A new list is built on every call, so callers can change it freely.
                DataTable dtb = CarreraDAC.ObtenerCarrerasPorSubLineas(idSubLinea);
                ArrayList carreras = new ArrayList();
                foreach (DataRow row in dtb.Rows)
                {
                    // As in ObtenerCarreraPorId, only CantiPuestos may be null; the other integer
                    // columns must hold values.
                    int cantiPuestos = 0;
                    if (row["CantiPuestos"] != System.DBNull.Value)
                        cantiPuestos = System.Convert.ToInt32(row["CantiPuestos"]); 

                    // The sub-line id comes from the method argument, not from the row's
                    // IdSubLinea column.
                    Carrera objCarrera = new Carrera(System.Convert.ToInt32(row["IdCarrera"])
                                          , System.Convert.ToInt32(row["IdLinea"]), idSubLinea
					                      , System.Convert.ToInt32(row["IdTorneo"])
                                          , System.Convert.ToInt32(row["IdSuelta"])
                                          , row["Nombre"].ToString(), row["descripcion"].ToString()
                                          , System.Convert.ToInt32(row["CantiPalomas"])
                                          , row["observaciones"].ToString()
                                          , System.Convert.ToInt32(row["IdEstado"]), cantiPuestos, 0, 0, null);
                    // Each row with a nonzero IdSuelta triggers its own AdmSueltas lookup. For
                    // example, 10 rows where 7 have a suelta make 7 extra calls. If any lookup
                    // fails, the whole list is discarded and the error is rethrown.
                    if (objCarrera.IdSuelta != 0)
                    {
                        objCarrera.Suelta = AdmSueltas.ObtenerSueltaPorId(objCarrera.IdSuelta);
                    }

                    carreras.Add(objCarrera);
                }
                return carreras;
            }
            catch (ObrilinFuncException FuncEx)
            {
                // The sub-line id is the only context attached, not the row being processed when
                // the error happened.
                FuncEx.AgregarValorParametros(new Object[] { idSubLinea });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                TechEx.AgregarValorParametros(new Object[] { idSubLinea });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                
                // The wrapper's message leaves out the inner exception's message; the inner
                // exception itself is still kept.
                ObrilinTechException TechEx = new ObrilinTechException("Error al obtener Carreras por SubLinea", CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { idSubLinea });
                throw TechEx;
            }
        }

        /// <summary>
        /// Same mapping as ObtenerCarrerasPorSubLineas, but filtered by tournament, and IdSubLinea
        /// is read from each row.
        /// </summary>
        public static ArrayList ObtenerCarrerasPorTorneo(int idTorneo)
        {
            try
            {
                DataTable dtb = CarreraDAC.ObtenerCarrerasPorTorneo(idTorneo);
                ArrayList carreras = new ArrayList();
                foreach (DataRow row in dtb.Rows)
                {
                    int cantiPuestos = 0;
                    if (row["CantiPuestos"] != System.DBNull.Value)
                        cantiPuestos = System.Convert.ToInt32(row["CantiPuestos"]); 

                    // Every column except CantiPuestos goes through Convert.ToInt32 directly, so a
                    // null IdSubLinea or IdSuelta stops the whole list with a technical error.
                    Carrera objCarrera = new Carrera(System.Convert.ToInt32(row["IdCarrera"])
                                          , System.Convert.ToInt32(row["IdLinea"]), System.Convert.ToInt32(row["IdSubLinea"])
					                      , System.Convert.ToInt32(row["IdTorneo"]), System.Convert.ToInt32(row["IdSuelta"])
                                          , row["Nombre"].ToString(), row["descripcion"].ToString()
                                          , System.Convert.ToInt32(row["CantiPalomas"])
                                          , row["observaciones"].ToString()
                                          , System.Convert.ToInt32(row["IdEstado"]), cantiPuestos, 0, 0, null);
                    // A suelta is loaded only for rows with a nonzero IdSuelta, one call per row.
                    if (objCarrera.IdSuelta != 0)
                    {
                        objCarrera.Suelta = AdmSueltas.ObtenerSueltaPorId(objCarrera.IdSuelta);
                    }

                    carreras.Add(objCarrera);
                }
                return carreras;
            }
            catch (ObrilinFuncException FuncEx)
            {
                // Errors carry only the tournament id as context.
                FuncEx.AgregarValorParametros(new Object[] { idTorneo });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                TechEx.AgregarValorParametros(new Object[] { idTorneo });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                // The inner message is added to the text, so the cause shows without opening the
                // inner exception.
                ObrilinTechException TechEx = new ObrilinTechException("Error al obtener Carreras por Premio: " + Ex.Message, CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { idTorneo });
                throw TechEx;
            }
        }

        /// <summary>
        /// Returns the raw DataTable from the data layer without turning its rows into Carrera
        /// objects. The selection of races is done entirely inside CarreraDAC.
        /// </summary>
        public static DataTable ObtenerCarrerasCalcular()
        {
            try
            {
                return CarreraDAC.ObtenerCarrerasCalcular();
            }
            catch (ObrilinFuncException FuncEx)
            {
                // Nothing is passed in, so an empty argument array is attached.
                FuncEx.AgregarValorParametros(new Object[] { });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                TechEx.AgregarValorParametros(new Object[] { });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                ObrilinTechException TechEx = new ObrilinTechException("Error al obtener Carreras a Calcular: " + Ex.Message, CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { });
                throw TechEx;
            }
        }

        /// <summary>
        /// Fetches the same table as ObtenerCarrerasCalcular and then passes it through
        /// DataTableHelp.ExcluirRow with the IdCarrera column and the given id.
        /// </summary>
        public static DataTable ObtenerCarrerasCalcularExcluir(int idCarreraExcluir)
        {
            try
            {
                DataTable dtb = CarreraDAC.ObtenerCarrerasCalcular();
                // The id is passed as its string form, for example 15 becomes "15". The table the
                // helper returns replaces the local reference and is what the caller gets.
                dtb = DataTableHelp.ExcluirRow(dtb, "IdCarrera", idCarreraExcluir.ToString());
                return dtb;
            }
            catch (ObrilinFuncException FuncEx)
            {
                // The excluded id is the only context attached.
                FuncEx.AgregarValorParametros(new Object[] { idCarreraExcluir });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                TechEx.AgregarValorParametros(new Object[] { idCarreraExcluir });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                ObrilinTechException TechEx = new ObrilinTechException("Error al obtener Carreras a Calcular Excluir: " + Ex.Message, CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { idCarreraExcluir });
                throw TechEx;
            }
        }

        /// <summary>
        /// Returns a raw DataTable of races whose state matches the FINALIZADA member of
        /// Carrera.CarreraEstados.
        /// </summary>
        public static DataTable ObtenerCarrerasFinalizadas()
        {
            try
            {
                // The enum member is converted to its underlying integer, and that number is what
                // the data layer filters on.
                return CarreraDAC.ObtenerCarrerasPorEstado(System.Convert.ToInt32(Carrera.CarreraEstados.FINALIZADA));
            }
            catch (ObrilinFuncException FuncEx)
            {
                FuncEx.AgregarValorParametros(new Object[] { });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                TechEx.AgregarValorParametros(new Object[] { });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                // Any failure, including one from the data layer, ends here with the inner message
                // added.
                ObrilinTechException TechEx = new ObrilinTechException("Error al obtener Carreras Finalizadas: " + Ex.Message, CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { });
                throw TechEx;
            }
        }

        /// <summary>
        /// Builds key/name pairs from the names of Carrera.CarreraEstados, for example to fill a
        /// selection list. It does not use the data layer.
        /// </summary>
        public static ArrayList ObtenerEstadosCarreras()
        {
            ArrayList array = new ArrayList();
            try
            {
                // Enum.GetNames returns the names in the order of their underlying values.
                string[] Estados = Enum.GetNames(typeof(Carrera.CarreraEstados));
                DictionaryEntry[] dictionaryEntry = new DictionaryEntry[Estados.Length];

                for (int i = 0; i < Estados.Length; i++)
                {
                    // Each key comes from the name's position plus one, not from the enum's value.
                    // The first name gets key 1, the second key 2, and so on.
                    array.Add(new DictionaryEntry(i+1, Estados[i]));
                }
                return array;
            }
            catch (ObrilinFuncException FuncEx)
            {
                // The catches follow the class-wide pattern, with no arguments to attach.
                FuncEx.AgregarValorParametros(new Object[] { });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                TechEx.AgregarValorParametros(new Object[] { });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                ObrilinTechException TechEx = new ObrilinTechException("Error al obtener Torneos vigentes", CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { });
                throw TechEx;
            }
        }

        /// <summary>
        /// Same construction as ObtenerEstadosCarreras, applied to Carrera.Cuadrantes.
        /// </summary>
        public static ArrayList ObtenerCuadrantes()
        {
            ArrayList array = new ArrayList();
            try
            {
                string[] Estados = Enum.GetNames(typeof(Carrera.Cuadrantes));
                DictionaryEntry[] dictionaryEntry = new DictionaryEntry[Estados.Length];

                for (int i = 0; i < Estados.Length; i++)
                {
                    // The keys are again based on position: index 0 gives key 1. A name's key
                    // shifts if members are reordered in the enum.
                    array.Add(new DictionaryEntry(i + 1, Estados[i]));
                }
                return array;
            }
            catch (ObrilinFuncException FuncEx)
            {
                FuncEx.AgregarValorParametros(new Object[] { });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                TechEx.AgregarValorParametros(new Object[] { });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                // The wrapped message names the quadrant lookup and adds the inner message.
                ObrilinTechException TechEx = new ObrilinTechException("Error al obtener Cuadrantes: " + Ex.Message, CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { });
                throw TechEx;
            }
        }

        /// <summary>
        /// Gives the race a new id, stores it and returns the same object it was given, now holding
        /// that id.
        /// </summary>
        public static Carrera InsertarCarrera(Carrera objCarrera)
        {
            try
            {
                // The new id is one more than the current highest id from the data layer. For
                // example, a maximum of 41 gives 42. The id is set on the object before the
                // insert, so it stays set even if the insert fails.
                objCarrera.IdCarrera = CarreraDAC.ObtenerCarrerasMaxId()+1;

                // Argument order follows CarreraDAC.InsertarCarreras: IdTorneo comes before
                // IdLinea and IdEstado before Observaciones, which differs from the Carrera
                // constructor order.
                CarreraDAC.InsertarCarreras(objCarrera.IdCarrera,
                                      objCarrera.IdTorneo, objCarrera.IdLinea, objCarrera.IdSubLinea, objCarrera.IdSuelta,
                                      objCarrera.Nombre, objCarrera.Descripcion, objCarrera.CantiPalomas,
                                      objCarrera.IdEstado, objCarrera.Observaciones, objCarrera.CantiPuestos);
                return objCarrera;
            }
            catch (ObrilinFuncException FuncEx)
            {
                // The whole object, including the id given above, is attached to any error.
                FuncEx.AgregarValorParametros(new Object[] { objCarrera });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                TechEx.AgregarValorParametros(new Object[] { objCarrera });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                ObrilinTechException TechEx = new ObrilinTechException("Error al insertar el Carrera: " + Ex.Message, CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { objCarrera });
                throw TechEx;
            }
        }

        /// <summary>
        /// Writes every stored field of the race, matched by IdCarrera. The object is not validated
        /// here; ValidarCarrera is a separate call.
        /// </summary>
        public static void ModificarCarrera(Carrera objCarrera)
        {
            try
            {
                // Uses the same argument order as the insert, with IdTorneo before IdLinea and
                // IdEstado before Observaciones.
                CarreraDAC.ModificarCarreras(objCarrera.IdCarrera,
                                            objCarrera.IdTorneo, objCarrera.IdLinea, objCarrera.IdSubLinea, objCarrera.IdSuelta, objCarrera.Nombre, objCarrera.Descripcion, objCarrera.CantiPalomas,
                                            objCarrera.IdEstado, objCarrera.Observaciones, objCarrera.CantiPuestos);
            }
            catch (ObrilinFuncException FuncEx)
            {
                FuncEx.AgregarValorParametros(new Object[] { objCarrera });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                TechEx.AgregarValorParametros(new Object[] { objCarrera });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                ObrilinTechException TechEx = new ObrilinTechException("Error al Modificar Carrera: " + Ex.Message, CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { objCarrera });
                throw TechEx;
            }
        }

        /// <summary>
        /// Moves the race to the FINALIZADA state. The state is set on the caller's object first,
        /// so the object keeps the new state even if the data call throws.
        /// </summary>
        public static void FinalizarCarrera(Carrera objCarrera)
        {
            try
            {
               // The enum member is stored in its integer form, matching the value
               // ObtenerCarrerasFinalizadas queries for.
               objCarrera.IdEstado = System.Convert.ToInt32(Carrera.CarreraEstados.FINALIZADA);
               CarreraDAC.ModificarEstadoCarrera(objCarrera);
            }
            catch (ObrilinFuncException FuncEx)
            {
                FuncEx.AgregarValorParametros(new Object[] { objCarrera });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                TechEx.AgregarValorParametros(new Object[] { objCarrera });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                ObrilinTechException TechEx = new ObrilinTechException("Error al Finalizar Carrera: " + Ex.Message, CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { objCarrera });
                throw TechEx;
            }
        }

        /// <summary>
        /// Same pattern as FinalizarCarrera, but with the SUSPENDIDA state. The whole object is
        /// passed to the data layer, not just its id.
        /// </summary>
        public static void SuspenderCarrera(Carrera objCarrera)
        {
            try
            {
                // This changes the caller's object in place before anything is saved.
                objCarrera.IdEstado = System.Convert.ToInt32(Carrera.CarreraEstados.SUSPENDIDA);
                CarreraDAC.ModificarEstadoCarrera(objCarrera);
            }
            catch (ObrilinFuncException FuncEx)
            {
                FuncEx.AgregarValorParametros(new Object[] { objCarrera });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                TechEx.AgregarValorParametros(new Object[] { objCarrera });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                ObrilinTechException TechEx = new ObrilinTechException("Error al suspender Carrera: " + Ex.Message, CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { objCarrera });
                throw TechEx;
            }
        }

        /// <summary>
        /// Saves whatever IdEstado the object already holds, without checking it against
        /// Carrera.CarreraEstados. Use it when the state is set by the caller and not by one of the
        /// two methods above.
        /// </summary>
        public static void ModificarEstadoCarrera(Carrera objCarrera)
        {
            try
            {
                CarreraDAC.ModificarEstadoCarrera(objCarrera);
            }
            catch (ObrilinFuncException FuncEx)
            {
                FuncEx.AgregarValorParametros(new Object[] { objCarrera });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                TechEx.AgregarValorParametros(new Object[] { objCarrera });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                ObrilinTechException TechEx = new ObrilinTechException("Error al Modificar Estado Carrera: " + Ex.Message, CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { objCarrera });
                throw TechEx;
            }
        }

        /// <summary>
        /// Passes the suelta id and both counts for one race straight to the data layer. It does
        /// not check that the race or the suelta exists.
        /// </summary>
        public static void ActualizarCarreraSuelta(int idCarrera, int idSuelta, int cantiPalomas, int cantiPuestos)
        {
            try
            {
                CarreraDAC.ActualizarCarreraSuelta(idCarrera, idSuelta, cantiPalomas, cantiPuestos);
            }
            catch (ObrilinFuncException FuncEx)
            {
                // All four arguments are attached in the same order as the parameters.
                FuncEx.AgregarValorParametros(new Object[] { idCarrera, idSuelta, cantiPalomas, cantiPuestos });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                TechEx.AgregarValorParametros(new Object[] { idCarrera, idSuelta, cantiPalomas, cantiPuestos });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                ObrilinTechException TechEx = new ObrilinTechException("Error al Actualizar Suelda de Carrera: " + Ex.Message, CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { idCarrera, idSuelta, cantiPalomas, cantiPuestos });
                throw TechEx;
            }
        }

        /// <summary>
        /// Only IdCarrera from the object is used for the delete, but the whole object is attached
        /// to any error.
        /// </summary>
        public static void EliminarCarrera(Carrera objCarrera)
        {
            try
            {
                CarreraDAC.EliminarCarreras(objCarrera.IdCarrera);
            }
            catch (ObrilinFuncException FuncEx)
            {
                FuncEx.AgregarValorParametros(new Object[] { objCarrera });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                TechEx.AgregarValorParametros(new Object[] { objCarrera });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                ObrilinTechException TechEx = new ObrilinTechException("Error al Eliminar Carrera: " + Ex.Message, CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { objCarrera });
                throw TechEx;
            }
        }

        /// <summary>
        /// Bulk delete through the generic EliminarCarrerasPorCampo, giving the column name
        /// IdTorneo and the id as a string. For example, idTorneo 3 is sent as "IdTorneo" and "3".
        /// </summary>
        public static void EliminarCarrerasPorTorneo(int idTorneo)
        {
            try
            {
                // The column name is fixed in code, so only the value depends on the caller.
                CarreraDAC.EliminarCarrerasPorCampo("IdTorneo", idTorneo.ToString());
            }
            catch (ObrilinFuncException FuncEx)
            {
                FuncEx.AgregarValorParametros(new Object[] { idTorneo });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                TechEx.AgregarValorParametros(new Object[] { idTorneo });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                ObrilinTechException TechEx = new ObrilinTechException("Error al Eliminar Carreras por Torneo: " + Ex.Message, CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { idTorneo });
                throw TechEx;
            }
        }

        /// <summary>
        /// Same bulk delete as EliminarCarrerasPorTorneo, keyed on the IdLinea column.
        /// </summary>
        public static void EliminarCarrerasPorLinea(int idLinea)
        {
            try
            {
                CarreraDAC.EliminarCarrerasPorCampo("IdLinea", idLinea.ToString());
            }
            catch (ObrilinFuncException FuncEx)
            {
                FuncEx.AgregarValorParametros(new Object[] { idLinea });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                TechEx.AgregarValorParametros(new Object[] { idLinea });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                ObrilinTechException TechEx = new ObrilinTechException("Error al eliminar Carreras por Línea: " + Ex.Message, CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { idLinea });
                throw TechEx;
            }
        }

        /// <summary>
        /// Same bulk delete, keyed on the IdSubLinea column.
        /// </summary>
        public static void EliminarCarrerasPorSubLinea(int idSubLinea)
        {
            try
            {
                CarreraDAC.EliminarCarrerasPorCampo("IdSubLinea", idSubLinea.ToString());
            }
            catch (ObrilinFuncException FuncEx)
            {
                FuncEx.AgregarValorParametros(new Object[] { idSubLinea });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                TechEx.AgregarValorParametros(new Object[] { idSubLinea });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                ObrilinTechException TechEx = new ObrilinTechException("Error al Eliminar Carreras por SubLinea: " + Ex.Message, CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { idSubLinea });
                throw TechEx;
            }
        }

        /// <summary>
        /// Same bulk delete, keyed on the IdSuelta column.
        /// </summary>
        public static void EliminarCarrerasPorSuelta(int idSuelta)
        {
            try
            {
                CarreraDAC.EliminarCarrerasPorCampo("IdSuelta", idSuelta.ToString());
            }
            catch (ObrilinFuncException FuncEx)
            {
                FuncEx.AgregarValorParametros(new Object[] { idSuelta });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                TechEx.AgregarValorParametros(new Object[] { idSuelta });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                ObrilinTechException TechEx = new ObrilinTechException("Error al Eliminar Carreras por Suuelta: " + Ex.Message, CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { idSuelta });
                throw TechEx;
            }
        }

        /// <summary>
        /// Checks only the name. It returns true or throws and never returns false, so callers need
        /// the catch, not the return value.
        /// </summary>
        public static bool ValidarCarrera(Carrera objCarrera)
        {
            try
            {
                // A null or empty name fails, but a name of only spaces passes. A null objCarrera
                // causes a NullReferenceException, which the last catch turns into a technical
                // error.
                if (objCarrera.Nombre == null || objCarrera.Nombre == string.Empty)
                    throw new ObrilinFuncException("Debe ingresar un nombre");
                
                // Reached only when the name check passes; no other field is checked.
                return true;
            }
            catch (ObrilinFuncException FuncEx)
            {
                // The "Debe ingresar un nombre" error thrown above lands here, gets the object
                // attached and goes back to the caller as a functional error.
                FuncEx.AgregarValorParametros(new Object[] { objCarrera });
                throw FuncEx;
            }
            catch (ObrilinTechException TechEx)
            {
                TechEx.AgregarValorParametros(new Object[] { objCarrera });
                throw TechEx;
            }
            catch (Exception Ex)
            {
                ObrilinTechException TechEx = new ObrilinTechException("Error al validar Carrera: " + Ex.Message, CalnevikTechException.TipoError.Tecnico, Ex);
                TechEx.AgregarValorParametros(new Object[] { objCarrera });
                throw TechEx;
            }
        }
    }
}
