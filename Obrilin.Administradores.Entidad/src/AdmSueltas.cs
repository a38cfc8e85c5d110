/*
 * Static operations that read, insert, update and validate Suelta records, moving values between
 * the Suelta entity and SueltasDAC. ObtenerSueltaPorId maps one DataTable row into a new Suelta,
 * and InsertarSuelta and ModificarSuelta unpack the entity, including its Viento and RelojBase
 * parts, into the same long argument list for the data layer. ValidarSuelta checks a Suelta
 * against the Torneo's calculation and adjustment types, using EsVueloMinimo and configuration
 * values read through AdmParametro. InsertarSuelta and ModificarSuelta do not call ValidarSuelta
 * themselves, so the caller must validate first. No state is kept between calls, and each method
 * attaches its arguments to the project exceptions it catches and wraps any other exception as a
 * critical ObrilinTechException.
 */
using System;
using System.Collections;
using System.Data;

using Obrilin.Entidades;
using Obrilin.DAC;
using Obrilin.Administradores.Entidad;
using Obrilin.Exceptions;

using Calnevik.Exceptions;

namespace Obrilin.Administradores.Entidad
{
    /// <summary>
    /// Método de la clase <c>AdmSueltas</c>
    /// </summary>
    public class AdmSueltas
    {
        #region "Métodos"

        /// <summary>
        /// Método <c>ObtenerSueltaPorId</c>
        /// Obtiene una Suelta
        /// </summary>
        /// <param name="idSuelta">Id de la Suelta</param>
        public static Suelta ObtenerSueltaPorId(int idSuelta)
        {
            // On success the caller always gets a newly built Suelta, never null; every failure
            // comes out as an exception.
            try
            {
                // Only the first row is read. If the id matches no row, Rows[0] throws and the
                // general catch wraps it as a critical ObrilinTechException carrying the id.
                DataTable tabla = SueltasDAC.ObtenerSueltaPorId(idSuelta);

                decimal VueloMinimo = 0;
                // A null VueloMinimo column becomes 0, so a missing value reads the same as an
                // entered zero. Every other column is converted directly and a null there throws,
                // which ends as a ObrilinTechException.
                if (!Convert.IsDBNull(tabla.Rows[0]["VueloMinimo"])) VueloMinimo = Convert.ToDecimal(tabla.Rows[0]["VueloMinimo"]);

                //Entidad
                Suelta objSuelta = new Suelta(Convert.ToInt32(tabla.Rows[0]["IdSuelta"]),
                                                Convert.ToDateTime(tabla.Rows[0]["FechaLargada"]),
                                                Convert.ToDateTime(tabla.Rows[0]["HoraLargada"]),
                                                tabla.Rows[0]["lugar"].ToString(),
                                                Convert.ToDecimal(tabla.Rows[0]["latitud"]),
                                                Convert.ToDecimal(tabla.Rows[0]["longitud"]),
                                                Convert.ToDecimal(tabla.Rows[0]["distancia"]),
                                                Convert.ToDecimal(tabla.Rows[0]["angulo"]),
                                                tabla.Rows[0]["observaciones"].ToString(),
                                                Convert.ToDateTime(tabla.Rows[0]["puestaSol1erDia"]),
                                                Convert.ToDateTime(tabla.Rows[0]["SalidaSol2doDia"]),
                                                Convert.ToDateTime(tabla.Rows[0]["PuestaSol2doDia"]),
                                                Convert.ToDateTime(tabla.Rows[0]["SalidaSol3erDia"]),
                                                Convert.ToDateTime(tabla.Rows[0]["puestaSol3erDia"]),
                                                Convert.ToDateTime(tabla.Rows[0]["SalidaSol4toDia"]),
                                                tabla.Rows[0]["vientoDesde"].ToString(),
                                                tabla.Rows[0]["carreraDesde"].ToString(),
                                                tabla.Rows[0]["intensidad"].ToString(),
                                                Convert.ToDecimal(tabla.Rows[0]["anguloAjuste"]), 
                                                tabla.Rows[0]["sentido"].ToString(), 
                                                Convert.ToInt32(tabla.Rows[0]["MaximoCarreraAnormal"]),
                                                Convert.ToDateTime(tabla.Rows[0]["FechaCierre"]),                                                
                                                Convert.ToDateTime(tabla.Rows[0]["HoraCierre"]),                                                
                                                Convert.ToDateTime(tabla.Rows[0]["FechaApertura"]),                                                
                                                Convert.ToDateTime(tabla.Rows[0]["HoraApertura"]),VueloMinimo);

                // The returned object is built only from the row, so later changes to it do not
                // reach the database until ModificarSuelta is called.
                return objSuelta;
            }
            catch (ObrilinFuncException Ex)
            {
                // Known exceptions get the call arguments attached and are rethrown. Anything else
                // is wrapped as a critical ObrilinTechException.
                Ex.AgregarValorParametros(idSuelta);
                throw Ex;
            }
            catch (ObrilinTechException Ex)
            {
                Ex.AgregarValorParametros(idSuelta);
                throw Ex;
            }
            catch (Exception Ex)
            {
                // The new message joins a fixed prefix with the inner message, and the original
                // exception is kept as the inner exception so its details are not lost.
                ObrilinTechException nEx = new ObrilinTechException("Error al obtener Suelta por Id: " + Ex.Message, CalnevikTechException.TipoError.Critico, Ex);
                nEx.AgregarValorParametros(idSuelta);
                throw nEx;
            }
        }

        /// <summary>
        /// Método <c>InsertarSuelta</c>
        /// Inserta una suelta en la Base de datos
        /// </summary>
        public static Suelta InsertarSuelta(Obrilin.Entidades.Suelta objSuelta)
        {
            // Viento and RelojBase are read through member access inside the try, so if either is
            // null the NullReferenceException is wrapped as a critical ObrilinTechException.
            try
            {
                // The new id is the current highest id plus one, so with a maximum of 41 the new
                // Suelta gets 42. The id is written onto the caller's object before the insert
                // runs, so it stays changed even if the insert then fails.
                objSuelta.IdSuelta = SueltasDAC.ObtenerSueltaMaxId() + 1;

                // The argument order must match the parameter order of SueltasDAC.InsertarSuelta
                // exactly; most values are DateTime or decimal, so a swapped pair would still
                // compile.
                SueltasDAC.InsertarSuelta(objSuelta.IdSuelta, objSuelta.FechaLargada, objSuelta.HoraLargada, objSuelta.Lugar, objSuelta.Latitud, objSuelta.Longitud,
                                          objSuelta.Distancia, objSuelta.Angulo, objSuelta.Observaciones, objSuelta.Puesta1erDia, objSuelta.Puesta3erDia, objSuelta.Salida2doDia,
                                          objSuelta.Salida3erDia, objSuelta.Salida4toDia, objSuelta.Puesta2doDia, objSuelta.Viento.DireccionDesviacion, objSuelta.Viento.VientoDesde,
                                          objSuelta.Viento.CarreraDesde, objSuelta.Viento.Intensidad, objSuelta.Viento.Ajuste, objSuelta.RelojBase.FechaCierre,
                                          objSuelta.RelojBase.HoraCierre, objSuelta.RelojBase.FechaApertura, objSuelta.RelojBase.HoraApertura, objSuelta.MaximoCarreraAnormal,
                                          objSuelta.VueloMinimo);
                // The same instance that was passed in is returned, now carrying its new IdSuelta.
                return objSuelta;
            }
            catch (ObrilinFuncException Ex)
            {
                // The whole Suelta is attached to the exception so the failing values can be seen
                // in the logs.
                Ex.AgregarValorParametros(objSuelta);
                throw Ex;
            }
            catch (ObrilinTechException Ex)
            {
                Ex.AgregarValorParametros(objSuelta);
                throw Ex;
            }
            catch (Exception Ex)
            {
                // Any other failure, including one from the max-id lookup, is reported as critical
                // with the inner message added to the text.
                ObrilinTechException nEx = new ObrilinTechException("Error al insertar Suelta: " + Ex.Message, CalnevikTechException.TipoError.Critico, Ex);
                nEx.AgregarValorParametros(objSuelta);
                throw nEx;
            }
        }

        /// <summary>
        /// Método <c>ModificarSuelta</c>
        /// Modifica una suelta en la Base de datos
        /// </summary>
        public static void ModificarSuelta(Obrilin.Entidades.Suelta objSuelta)
        {
            // The row to update is chosen by objSuelta.IdSuelta, so the object should come from
            // ObtenerSueltaPorId or InsertarSuelta.
            try
            {
                // The argument list matches the one built in InsertarSuelta, with the existing id;
                // any change to one list must be made in the other as well.
                SueltasDAC.ModificarSuelta(objSuelta.IdSuelta, objSuelta.FechaLargada, objSuelta.HoraLargada, objSuelta.Lugar, objSuelta.Latitud, objSuelta.Longitud,
                                           objSuelta.Distancia, objSuelta.Angulo, objSuelta.Observaciones, objSuelta.Puesta1erDia, objSuelta.Puesta3erDia, objSuelta.Salida2doDia,
                                           objSuelta.Salida3erDia, objSuelta.Salida4toDia, objSuelta.Puesta2doDia, objSuelta.Viento.DireccionDesviacion, objSuelta.Viento.VientoDesde,
                                           objSuelta.Viento.CarreraDesde, objSuelta.Viento.Intensidad, objSuelta.Viento.Ajuste, objSuelta.RelojBase.FechaCierre,
                                           objSuelta.RelojBase.HoraCierre, objSuelta.RelojBase.FechaApertura, objSuelta.RelojBase.HoraApertura, objSuelta.MaximoCarreraAnormal,
                                           objSuelta.VueloMinimo);
            }
            catch (ObrilinFuncException Ex)
            {
                Ex.AgregarValorParametros(objSuelta);
                throw Ex;
            }
            catch (ObrilinTechException Ex)
            {
                Ex.AgregarValorParametros(objSuelta);
                throw Ex;
            }
            catch (Exception Ex)
            {
                // Unlike the other methods, this message does not include the inner message; the
                // original exception is still attached as the inner one.
                ObrilinTechException nEx = new ObrilinTechException("Error al Modificar Suelta", CalnevikTechException.TipoError.Critico, Ex);
                nEx.AgregarValorParametros(objSuelta);
                throw nEx;
            }
        }

        /// <summary>
        /// This checks a release against its tournament's rules. The first broken rule throws a
        /// ObrilinFuncException with a message meant for the user.
        /// </summary>
        public static bool ValidarSuelta(Suelta objSuelta, Torneo objTorneo)
        {
            // A null objSuelta or objTorneo causes a NullReferenceException on the first check,
            // which ends as a critical ObrilinTechException, not as a user message.
            try
            {
               
                // Only null and empty are rejected; a Lugar made of spaces passes.
                if (objSuelta.Lugar == null || objSuelta.Lugar == String.Empty)
                    throw new ObrilinFuncException("Debe ingresar el lugar de suelta.");

                // DateTime.MinValue is the default of an unset DateTime, so this detects a date
                // that was never entered.
                if (objSuelta.FechaLargada == DateTime.MinValue)
                    throw new ObrilinFuncException("Debe ingresar la Fecha de Suelta.");

                // The calculation type is stored as a string and compared with the enum member's
                // name, so it must match that spelling exactly.
                if (objTorneo.IdTipoCalculo == Torneo.TipoCalculo.ROSAVIENTOS.ToString())                
                {
                    if (objSuelta.Distancia == 0)
                    {
                        throw new ObrilinFuncException("Al ser un Torneo con el tipo de competición Rosa de los Vientos debe ingresar la distancia del punto de suelta");
                    }
                }

                // A latitude or longitude of exactly 0 is treated as not entered, so a point on
                // the equator or the prime meridian is rejected.
                if (objTorneo.IdTipoCalculo == Torneo.TipoCalculo.COORDENADAS.ToString())                
                {
                    if (objSuelta.Latitud == 0)
                    {
                        throw new ObrilinFuncException("Al ser un Torneo con el tipo de competición Simple debe ingresar la latitud del punto de suelta");
                    }
                    if (objSuelta.Longitud == 0)
                    {
                        throw new ObrilinFuncException("Al ser un Torneo con el tipo de competición Simple debe ingresar la longitud del punto de suelta");
                    }
                }

                // Only the time of day is compared, not the date; for example, Salida 06:30 and
                // Puesta 19:45 pass, while Salida 20:00 and Puesta 19:45 throw.
                if (objSuelta.Salida2doDia.TimeOfDay > objSuelta.Puesta2doDia.TimeOfDay)
                    throw new ObrilinFuncException("La fecha de Salida del segundo día no puede ser anterior al horario de Puesta del sol");

                // Same time-of-day rule as for the second day, using the third day's values.
                if (objSuelta.Salida3erDia.TimeOfDay > objSuelta.Puesta3erDia.TimeOfDay)
                    throw new ObrilinFuncException("La fecha de Salida del tercer día no puede ser anterior al horario de Puesta del sol");

                // Only the date parts are compared here, so a clock closing later on the same day
                // as the start still passes.
                if (objSuelta.RelojBase.FechaCierre.Date > objSuelta.FechaLargada.Date)
                    throw new ObrilinFuncException("La fecha de Cierre del Reloj no puede ser posterior a la Fecha de largada.");

                // The hours are compared only when the start and the clock opening fall on the
                // same date. For example, with both on the same day, a start at 08:00 and an
                // opening at 07:30 throw, while an opening on a later date is accepted at any
                // hour.
                if (objSuelta.FechaLargada.Date == objSuelta.RelojBase.FechaApertura.Date)
                {
                    if (objSuelta.HoraLargada.TimeOfDay > objSuelta.RelojBase.HoraApertura.TimeOfDay)
                    {
                        throw new ObrilinFuncException("La hora de apertura del reloj no puede ser anterior a la hora de largada.");
                    }
                }

                // This comparison uses the full DateTime values, so any time stored in FechaCierre
                // or FechaApertura also takes part.
                if (objSuelta.RelojBase.FechaCierre > objSuelta.RelojBase.FechaApertura)
                    throw new ObrilinFuncException("La fecha de Cierre del Reloj no puede ser superior a la Fecha de Apertura de los relojes");

                // The flag is computed once and then drives the minimum-flight checks below.
                bool esVueloMinimo = false;
                if (EsVueloMinimo(objTorneo))                
                {
                    esVueloMinimo = true;
                }

                // With a minimum-flight adjustment, a VueloMinimo of 0 counts as not entered;
                // ObtenerSueltaPorId also turns a null column into 0, so a stored null fails here
                // too.
                if (esVueloMinimo && (objSuelta.VueloMinimo == 0 || objSuelta.VueloMinimo == 0))                
                {
                    throw new ObrilinFuncException("Al ser un Torneo con el tipo de Ajuste Vuelo Mínimo debe ingresar la velocidad de vuelo mínimo.");
                }

                // The configuration lookups run for every tournament, but a missing value causes
                // an error only when the flag is set.
                Parametro parametro = AdmParametro.ObtenerParametroPorClaves("Configuraciones", "CiudadReferencia");
                if (esVueloMinimo && parametro == null)                
                {
                    throw new ObrilinFuncException("Al ser un Torneo con el tipo de Ajuste Vuelo Mínimo debe ingresar la ciudad de referencia. Ingrese a la opción Configuraciones/opciones.");
                }

                // The reference city's latitude is required only for a minimum-flight adjustment,
                // like the city itself.
                Parametro parametro2 = AdmParametro.ObtenerParametroPorClaves("Configuraciones", "CiudadLatitud");
                if (esVueloMinimo && parametro2 == null)                
                {
                    throw new ObrilinFuncException("Al ser un Torneo con el tipo de Ajuste Vuelo Mínimo debe ingresar la latitud de la ciudad de referencia. Ingrese a la opción Configuraciones/opciones.");
                }

                // Same rule for the reference city's longitude; this is the last check before the
                // method succeeds.
                Parametro parametro3 = AdmParametro.ObtenerParametroPorClaves("Configuraciones", "CiudadLongitud");
                if (esVueloMinimo && parametro3 == null)                
                {
                    throw new ObrilinFuncException("Al ser un Torneo con el tipo de Ajuste Vuelo Mínimo debe ingresar la longitud de la ciudad de referencia. Ingrese a la opción Configuraciones/opciones.");
                }             

                // The method never returns false; every broken rule throws instead, so callers
                // only need to handle the exception.
                return true;
            }
            catch (ObrilinFuncException Ex)
            {
                // Both the Suelta and the Torneo are attached, so a failed check can be traced to
                // the exact values that were tested.
                Ex.AgregarValorParametros(objSuelta, objTorneo);
                throw Ex;
            }
            catch (ObrilinTechException Ex)
            {
                Ex.AgregarValorParametros(objSuelta, objTorneo);
                throw Ex;
            }
            catch (Exception Ex)
            {
                // Unexpected errors during validation, such as a failing parameter lookup, become
                // critical technical errors rather than messages for the user.
                ObrilinTechException nEx = new ObrilinTechException("Error al validar la suelta: " + Ex.Message, CalnevikTechException.TipoError.Critico, Ex);
                nEx.AgregarValorParametros(objSuelta, objTorneo);
                throw nEx;
            }
        }

        /// <summary>
        /// Método <c>ObtenerSentidosAngulos</c>
        /// Obtiene los tipos de Sentidos de los Angulos en un Arraylist
        /// </summary>
        public static ArrayList ObtenerSentidosAngulos()
        {
            // The list is built fresh on each call, so callers may change it without affecting
            // others.
            ArrayList tiposSentidosAngulos = new ArrayList();

            try
            {
                // Enum.GetNames returns the names ordered by the enum's underlying values.
                String[] lasDescripciones = Enum.GetNames(typeof(Obrilin.Entidades.Suelta.SentidoAngulos));

                for (int i = 0; i < lasDescripciones.Length; i++)
                {
                    // Keys are positions starting at 1, not the enum's own values; with three
                    // names the keys are 1, 2 and 3, and they line up with the enum values only if
                    // those also run 1, 2, 3 in that order.
                    tiposSentidosAngulos.Add(new DictionaryEntry(i + 1, lasDescripciones[i]));
                }

                return tiposSentidosAngulos;
            }
            catch (ObrilinFuncException Ex)
            {
                // No arguments are attached because the method takes none.
                Ex.AgregarValorParametros();
                throw Ex;
            }
            catch (ObrilinTechException Ex)
            {
                Ex.AgregarValorParametros();
                throw Ex;
            }
            catch (Exception Ex)
            {
                ObrilinTechException nEx = new ObrilinTechException("Error al obtener Sentido Angulos", CalnevikTechException.TipoError.Critico, Ex);
                nEx.AgregarValorParametros();
                throw nEx;
            }
        }

        /// <summary>
        /// Método <c>EsVueloMinimo</c>
        /// Obtiene si un Torneo es Vuelo Minimo.
        /// </summary>
        /// <param name="objTorneo">Torneo</param>
        public static bool EsVueloMinimo(Torneo objTorneo)
        {
            try
            {
                // Two adjustment types count as minimum flight; IdTipoAjuste is an int compared
                // with the enum cast to int, so the stored numbers must match the enum values.
                if (objTorneo.IdTipoAjuste == (int)Torneo.TipoAjuste.VUELO_MINIMO || objTorneo.IdTipoAjuste == (int)Torneo.TipoAjuste.VUELO_MINIMO_CORDOBA)
                {
                    return true;
                }
                return false;
            }
            catch (ObrilinTechException Ex)
            {
                // There is no separate catch for ObrilinFuncException; if one were ever thrown
                // here it would be wrapped by the general catch below.
                Ex.AgregarValorParametros(objTorneo);
                throw Ex;
            }
            catch (Exception Ex)
            {
                // A null objTorneo ends here as a critical ObrilinTechException, and ValidarSuelta
                // then rethrows it with its own arguments added.
                ObrilinTechException nEx = new ObrilinTechException("Error al Comprobar si es Vuelo Minimo: " + Ex.Message, CalnevikTechException.TipoError.Critico, Ex);
                nEx.AgregarValorParametros(objTorneo);
                throw nEx;
            }
        }     
       
        #endregion

    }

}
