/*
 * Computes the points one race entrant earns under the scoring system set on the tournament, then
 * applies the tournament's bonuses to them. CalcularPuntosPuesto picks the system from
 * objTorneo.SistemaDePuntaje. The formula systems first derive a per-race unit value
 * (puntosUltimoPuesto) from the release distance, the place count, the bird count or the
 * first-place result, and then turn the entrant's NroPuesto into points. The table systems instead
 * look the points up in a DataTable column chosen by distance. CalcularBonificacionPuesto then
 * receives the base points and the unit value, and ULTIMO_PUESTO bonuses multiply that unit value.
 * All members are static and the class has no fields; the only change made to an input is the
 * re-sorting of objTorneo.Bonificaciones.
 */
using System;
using Obrilin.Administradores.Entidad;
using System.Data;
using Calnevik.Framework;

namespace Obrilin.Administradores.Actividad
{
    /// <summary>
    /// Static scoring helpers, grouped in one region per scoring system. Every one of them reads
    /// only its arguments. Apart from ObtenerPuntajePuesto, each helper that has a try block passes
    /// its arguments to AgregarValorParametros on an ObrilinTechException before rethrowing it.
    /// </summary>
    public class AdmPuntajes
    {

        #region ZonaAzul

        /// <summary>
        /// Calcula el puntaje que obtuvo un participante
        /// </summary>
        /// <param name="objTorneo"></param>
        /// <param name="objResultado"></param>
        /// <param name="carreraNormal"></param>
        /// <returns></returns>
        public static int CalcularPuntosPuesto(Entidades.Torneo objTorneo, Entidades.Resultado objResultado, bool carreraNormal, Entidades.Carrera objCarrera, Entidades.Resultado objResultadoPrimerPuesto,  Entidades.Resultado objResultadoUltimoPuesto)
        {
            // puntosPuesto stays 0 when SistemaDePuntaje matches none of the branches below. The
            // bonus step still runs on that 0, so the result is then just the sum of the matching
            // PUNTOS bonuses: PORCENTAJE of 0 is 0, and ULTIMO_PUESTO multiplies a unit value of
            // 0.
            int puntosPuesto = 0;
            // What this value means depends on the branch taken: a distance-plus-flight-time
            // value, the last-place entrant's speed score, a 100-km band step, a last-place km
            // score, or the per-place step of the distance, time and birds system.
            int puntosUltimoPuesto = 0;

            // Each branch compares the stored int against an enum member cast to int. A
            // SistemaDePuntaje value outside the enum therefore falls through every branch.
            if (objTorneo.SistemaDePuntaje == (int)Entidades.Torneo.TiposPuntaje.DISTANCIA_Y_TIEMPO)
            {
                //Distancia y tiempo
                puntosUltimoPuesto = ObtenerPuntosUltimoPuesto(objCarrera, objResultadoPrimerPuesto);
                // The unit value comes from the release distance and the fastest result. For
                // example, a 430 km race whose winner flew 7:45 gives 5 + 10 = 15. Place 3 of 12
                // then gets (12 − 3 + 1) × 15 = 150.
                puntosPuesto= CalcularPuntosPuestoDistanciayTiempo(puntosUltimoPuesto, objTorneo, objResultado, carreraNormal, objCarrera);
            }
            else if (objTorneo.SistemaDePuntaje == (int)Entidades.Torneo.TiposPuntaje.PORCENTAJE_DE_VELOCIDAD)
            {
                //Porcentaje velocidad
                puntosUltimoPuesto = CalcularPuntosPuestoPorcentajeVelocidad(objTorneo, objResultadoUltimoPuesto, objResultadoPrimerPuesto, carreraNormal, objCarrera);
                // Under speed percentage, the unit value is the slowest entrant's own score under
                // the same formula. An ULTIMO_PUESTO bonus therefore scales with how close the
                // last place came to the winner's speed.
                puntosPuesto = CalcularPuntosPuestoPorcentajeVelocidad(objTorneo, objResultado, objResultadoPrimerPuesto, carreraNormal, objCarrera);
            }
            else if (objTorneo.SistemaDePuntaje == (int)Entidades.Torneo.TiposPuntaje.TABLA_DE_PUNTAJES)
            {
                //Tabla de puntajes ENSENADA
                DataTable dtPuestos = AdmPuntaje.ObtenerPuntajeTablaPuntajeEnsenada();
                // The Ensenada table gives the points directly, keyed by place and by a 50-km
                // distance column, and no unit value is computed.
                puntosPuesto = CalcularPuntosPuestoTablaPuntajes(objTorneo, objResultado, dtPuestos, objCarrera);
            }
            else if (objTorneo.SistemaDePuntaje == (int)Entidades.Torneo.TiposPuntaje.PUNTAJE_CORDOBA)
            {
                //Córdoba
                puntosUltimoPuesto = ObtenerPuntosUltimoPuestoCordoba(objCarrera);
                // Córdoba uses a 100-km band value as the unit. For example, 450 km gives 5, and
                // place 3 of 12 then earns (12 − 3 + 1) × 5 = 50.
                puntosPuesto = CalcularPuntosPuestoCordoba(puntosUltimoPuesto, objTorneo, objResultado, carreraNormal, objCarrera);
            }
            else if (objTorneo.SistemaDePuntaje == (int)Entidades.Torneo.TiposPuntaje.VICENTE_LOPEZ)
            {
                //Tabla de puntajes 2012                
                DataTable dtPuestos = AdmPuntaje.ObtenerPuntajeTablaPuntajeVicenteLopez();
                // The Vicente López table is read with its own column bands from
                // ObtenerCodigoPuestoVicenteLopez. Those bands differ from the Ensenada ones used
                // by ObtenerColumna.
                puntosPuesto = CalcularPuntosPuestoTablaPuntajesVicenteLopez(objTorneo, objResultado, dtPuestos, objCarrera);
            }

            else if (objTorneo.SistemaDePuntaje == (int)Entidades.Torneo.TiposPuntaje.KMs_CORRIDOS)
            {
                //KM Corridos   
                puntosUltimoPuesto =  ObtenerPuntosUltimoPuestoKmCorridos(objCarrera);
                // For example, 430.7 km and 10 places give a unit value of 430 − 4 × 8 = 398,
                // while place 3 earns 430 − 4 × 2 = 422.
                puntosPuesto = CalcularPuntosPuestoKmCorridos(puntosUltimoPuesto, objTorneo, objResultado, carreraNormal, objCarrera);
            }

            
            
            else if (objTorneo.SistemaDePuntaje == (int)Entidades.Torneo.TiposPuntaje.PERSONALIZADO)
            {
                //Tabla de puntajes 2012                
                DataTable dtPuestos = AdmPuntaje.ObtenerPuntajeTablaPuntajeVicenteLopez();
                // PERSONALIZADO fetches the same Vicente López table and goes through the same
                // lookup, so the two systems give equal points for the same distance and place.
                puntosPuesto = CalcularPuntosPuestoTablaPuntajesVicenteLopez(objTorneo, objResultado, dtPuestos, objCarrera);
            }
            else if (objTorneo.SistemaDePuntaje == (int)Entidades.Torneo.TiposPuntaje.KMs_Y_PALOMAS)
            {
                //Circuito Sud
                puntosUltimoPuesto = ObtenerPuntosUltimoPuestoCircuitoSud(objCarrera);
                // Circuito Sud adds the bird count to the distance. For example, 430 km and 250
                // birds give 680 with a step of 5, so place 4 earns 680 − 15 = 665.
                puntosPuesto = CalcularPuntosPuestoCircuitoSud(puntosUltimoPuesto, objTorneo, objResultado, carreraNormal, objCarrera);
            }
            else if (objTorneo.SistemaDePuntaje == (int)Entidades.Torneo.TiposPuntaje.TRADICIONAL)
            {
                //Tradicional
                puntosUltimoPuesto = ObtenerPuntosUltimoPuestoTradicional(objCarrera);
                // Tradicional is Circuito Sud without the bird count. For example, at 430 km place
                // 2 earns 430 − 5 = 425, and the unit value with 10 places is 430 − 5 × 8 = 390.
                puntosPuesto = CalcularPuntosPuestoTradicional(puntosUltimoPuesto, objTorneo, objResultado, carreraNormal, objCarrera);
            }
            else if (objTorneo.SistemaDePuntaje == (int)Entidades.Torneo.TiposPuntaje.DISTANCIA_TIEMPO_Y_PALOMAS)
            {
                //Distancia Tiempo y Palomas
                puntosUltimoPuesto = ObtenerVariableUltimoPuestoDistanciaTiempoyPalomas(objCarrera);
                // Here the unit value is the per-place step itself (18 at 430 km). The first-place
                // result is passed through so that its flight minutes set the top score.
                puntosPuesto = CalcularPuntosPuestoDistanciaTiempoyPalomas(puntosUltimoPuesto, objTorneo, objResultado, carreraNormal, objCarrera, objResultadoPrimerPuesto);
            }
            // Bonuses are always applied last, for every system, on top of the base points and
            // with the unit value from whichever branch ran.
            int puesto = CalcularBonificacionPuesto(puntosPuesto, objTorneo, objResultado, carreraNormal, objCarrera, puntosUltimoPuesto);
            return puesto;
        }
        #endregion ZonaAzul
        #region CalculoBonificaciones

        /// <summary>
        /// Calcula el puntaje que se le suma al participante en concepto de bonificación
        /// </summary>
        /// <param name="objTorneo"></param>
        /// <param name="objResultado"></param>
        /// <param name="carreraNormal"></param>
        /// <returns></returns>
        public static int CalcularBonificacionPuesto(Int32 puntosPuesto,Entidades.Torneo objTorneo, Entidades.Resultado objResultado, bool carreraNormal,Entidades.Carrera objCarrera, int puntosUltimoPuesto)
        {
            try
            {
                // Holds the flat PUNTOS amounts and the ULTIMO_PUESTO products as decimal, so
                // fractional values add up exactly before the single rounding at the end.
                decimal bonificadoPorcentual = 0;
                //Ordeno las bonicaciones por puesto así el primer análisis de bonificaciones
                //tiene que ver con la bonificación "Para todos los casos"
                objTorneo.Bonificaciones = Ordernar.Ordenar(objTorneo.Bonificaciones, "Puesto", Ordernar.Orden.ASC);

                // Each bonus row is tested against only one of three cases, chosen by its Puesto
                // code: the arrived-on-the-day code, the other-day code, or a place number. A row
                // that carries a day code but fails that code's condition is skipped; it is never
                // compared with NroPuesto.
                foreach (Entidades.Bonificaciones objBonificacion in objTorneo.Bonificaciones)
                {
                    //verifico si la bonificación analizada corresponde a la bonificación para cualquier puesto
                    if (objBonificacion.Puesto == Convert.ToInt32(Entidades.Bonificaciones.TiposPuestos.EN_EL_DIA).ToString())
                    {
                        // Day-based rows apply only when carreraNormal is false. In a normal race,
                        // only the place-specific rows further down can change the points.
                        if (!carreraNormal && objResultado.EntroEnElDia)
                        {
                            // TipoBonificacion is compared ordinally with the enum member names. A
                            // stored type that differs in case or spelling matches none of the
                            // three kinds and is ignored.
                            if (objBonificacion.TipoBonificacion == Entidades.Bonificaciones.TiposPuntaje.PORCENTAJE.ToString())
                            {
                                // PORCENTAJE replaces the points rather than adding to them. Valor
                                // 110 turns 200 into 220, and Valor 50 turns it into 100.
                                // Math.Round on decimal rounds halves to even, so 202 × 1.25 =
                                // 252.5 becomes 252. Several PORCENTAJE rows compound, and each
                                // one is rounded in turn.
                                puntosPuesto = (int)Math.Round(Convert.ToDecimal(puntosPuesto) * (Convert.ToDecimal(objBonificacion.Valor) / 100));
                            }
                            else if (objBonificacion.TipoBonificacion == Entidades.Bonificaciones.TiposPuntaje.PUNTOS.ToString())
                            {
                                // PUNTOS adds Valor as flat points. It is never scaled by a
                                // PORCENTAJE row, even one that comes later in the loop, because
                                // the accumulator is added only after the loop ends.
                                bonificadoPorcentual += (Convert.ToDecimal(objBonificacion.Valor));
                            }
                            else if (objBonificacion.TipoBonificacion == Entidades.Bonificaciones.TiposPuntaje.ULTIMO_PUESTO.ToString())
                            {
                                // An ULTIMO_PUESTO bonus adds Valor times the unit value of this race, e.g. 2
                                // × 11 = 22. Under the table systems the unit value is 0, so it
                                // adds nothing.
                                bonificadoPorcentual += (objBonificacion.Valor * puntosUltimoPuesto);
                            }
                        }
                    }
                    //verifico si la bonificación analizada corresponde a la bonificación para todos los puestos que hayan hecho "Mejor tiempo del día"
                    else if (objBonificacion.Puesto == Convert.ToInt32(Entidades.Bonificaciones.TiposPuestos.OTRO_DIA).ToString())
                    {
                        // The OTRO_DIA rows are the complement of the rows above: they
                        // apply in a race that is not normal, to entrants who did not arrive on
                        // the day.
                        if (!carreraNormal && !objResultado.EntroEnElDia)
                        {
                            // Same three bonus kinds as the arrived-on-the-day case, applied with
                            // the same rules.
                            if (objBonificacion.TipoBonificacion == Entidades.Bonificaciones.TiposPuntaje.PORCENTAJE.ToString())
                            {
                                // Percentage of the current points, rounded half-to-even at this
                                // step. For example, 175 × 0.9 = 157.5 becomes 158.
                                puntosPuesto = (int)Math.Round(Convert.ToDecimal(puntosPuesto) * (Convert.ToDecimal(objBonificacion.Valor) / 100));
                            }
                            else if (objBonificacion.TipoBonificacion == Entidades.Bonificaciones.TiposPuntaje.PUNTOS.ToString())
                            {
                                // Flat points, kept in the accumulator until after the loop.
                                bonificadoPorcentual += (Convert.ToDecimal(objBonificacion.Valor));
                            }
                            else if (objBonificacion.TipoBonificacion == Entidades.Bonificaciones.TiposPuntaje.ULTIMO_PUESTO.ToString())
                            {
                                // Valor times the unit value of this race. Under speed percentage
                                // that unit is the last-place entrant's score, so Valor 0.5 with a
                                // 300-point last place adds 150.
                                bonificadoPorcentual += (objBonificacion.Valor * puntosUltimoPuesto);
                            }
                        }
                    }

                    //verifico la bonificación para un puesto en particular
                    else if (objResultado.NroPuesto == Convert.ToInt32((Entidades.Bonificaciones.TiposPuestos)Convert.ToInt32(objBonificacion.Puesto)))
                    {
                        // Place rows apply in any race, normal or not. Puesto is parsed with
                        // Convert.ToInt32, so a row "3" applies only to NroPuesto 3, and a
                        // non-numeric code throws a FormatException that the catch below wraps.
                        if (objBonificacion.TipoBonificacion == Entidades.Bonificaciones.TiposPuntaje.PORCENTAJE.ToString())
                        {
                            // Applied in loop order after any day-based percentage, so the two
                            // compound. For example, 200 × 1.1 = 220, and then 220 × 1.1 = 242.
                            puntosPuesto = (int)Math.Round(Convert.ToDecimal(puntosPuesto) * (Convert.ToDecimal(objBonificacion.Valor) / 100));
                        }
                        else if (objBonificacion.TipoBonificacion == Entidades.Bonificaciones.TiposPuntaje.PUNTOS.ToString())
                        {
                            // Flat points for this exact place, added once at the end together
                            // with any day-based PUNTOS.
                            bonificadoPorcentual += (Convert.ToDecimal(objBonificacion.Valor));
                        }
                        else if (objBonificacion.TipoBonificacion == Entidades.Bonificaciones.TiposPuntaje.ULTIMO_PUESTO.ToString())
                        {
                            // For example, a unit value of 11 and Valor 3 add 33 to the
                            // accumulator.
                            bonificadoPorcentual += (objBonificacion.Valor * puntosUltimoPuesto);
                        }
                    }
                }

                
                // The summed PUNTOS and ULTIMO_PUESTO amounts are rounded once, after all PORCENTAJE
                // bonuses have been applied.
                puntosPuesto += (int)Math.Round(bonificadoPorcentual);

                // Worked case: 150 base points, a place PORCENTAJE of 110 and a PUNTOS of 7.5. The
                // percentage gives 165, then 165 + Math.Round(7.5) = 165 + 8 = 173, since 7.5
                // rounds to the even 8.
                return puntosPuesto;
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(puntosUltimoPuesto,objTorneo,objResultado,carreraNormal,objCarrera);
                // Rethrowing the same exception, after attaching the parameters, keeps a single
                // ObrilinTechException as it travels up through the nested calculations.
                throw mex;
            }
            catch (Exception ex)
            {
                // Any other failure is wrapped as a technical ObrilinTechException, with the
                // original kept as the inner exception.
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error al calcular la bonificiación: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(puntosUltimoPuesto, objTorneo, objResultado, carreraNormal, objCarrera);
                throw exT;
            }
        }
        #endregion CalculoBonificaciones
        #region Distancia y tiempo
        /// <summary>
        /// Calcula los puntos de los participantes de acuerdo a la formula de distancia y tiempo
        /// </summary>
        /// <param name="puntosUltimoPuesto"></param>
        /// <param name="objTorneo"></param>
        /// <param name="objResultado"></param>
        /// <param name="carreraNormal"></param>
        /// <param name="objCarrera"></param>
        /// <returns></returns>
        public static int CalcularPuntosPuestoDistanciayTiempo(int puntosUltimoPuesto, Entidades.Torneo objTorneo, Entidades.Resultado objResultado, bool carreraNormal, Entidades.Carrera objCarrera)
        {
            try
            {
                // Counts places from the bottom. With CantiPuestos 10, place 1 gives 10 and place
                // 10 gives 1. A NroPuesto above CantiPuestos gives 0 or a negative factor.
                int puestosDefault = objCarrera.CantiPuestos - objResultado.NroPuesto + 1;
                // Points rise by one unit value for each place above last, so the last place earns
                // exactly puntosUltimoPuesto. For example, 15 × 10 = 150 for the winner of a
                // 10-place race.
                int puntosPuesto = puestosDefault * puntosUltimoPuesto;
                return puntosPuesto;
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(puntosUltimoPuesto, objTorneo, objResultado, carreraNormal, objCarrera);
                throw mex;
            }
            catch (Exception ex)
            {
                // Any other exception is wrapped with a message naming this system, and the
                // original is kept as the inner exception.
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error al calcular puntos con el sistema Distaciancia y tiempo: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(puntosUltimoPuesto, objTorneo, objResultado, carreraNormal, objCarrera);
                throw exT;
            }

        }
        /// <summary>
        /// Obtiene los puntos para el último puesto de la carrera
        /// </summary>
        /// <param name="objCarrera"></param>
        /// <returns></returns>
        public static int ObtenerPuntosUltimoPuesto(Entidades.Carrera objCarrera, Entidades.Resultado resultadoMasVeloz)
        {
            Int32 puntosUltimoPuesto = 0;
            Int32 puntosPorDistancia = 0;
            Int32 puntosPorHorasVuelo = 0;
            try
            {
                // The distance part depends only on Suelta.Distancia, and the time part only on
                // the fastest result's Tiempo. For example, 250 km and 4:00 give 3 + 5 = 8.
                puntosPorDistancia = ObtenerPuntosPorDistancia(objCarrera);
                puntosPorHorasVuelo = ObtenerPuntosPorHorasVuelo(objCarrera, resultadoMasVeloz);
                // Both parts are small bounded ints: the time part is never above 19, and the
                // distance part grows by one every 100 km.
                puntosUltimoPuesto = puntosPorDistancia + puntosPorHorasVuelo;
                return puntosUltimoPuesto;
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(objCarrera, resultadoMasVeloz);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error obtener valor del último puesto: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(objCarrera, resultadoMasVeloz);
                throw exT;
            }
        }
        /// <summary>
        /// Obtiene los puntos de la carrera relacionados con la distancia de la carrera
        /// </summary>
        /// <param name="objCarrera"></param>
        /// <returns></returns>
        public static int ObtenerPuntosPorDistancia(Entidades.Carrera objCarrera)
        {        
            Int32 puntos=1;
            try
            {
                // Decimal division keeps the exact quotient, so 430 km becomes 4.3 with no float
                // error.
                decimal distanciaDivididaCien = objCarrera.Suelta.Distancia/100;
                // Math.Round on decimal rounds halves to even. So 250 km gives 2.5 → 2, 350 km
                // gives 3.5 → 4, and 430 km gives 4.3 → 4.
                Int32 distanciaDivididaCienRedondeado = Convert.ToInt32(Math.Round(distanciaDivididaCien));
                // The +1 means a race under 50 km still yields 1 point, and a 430 km race yields
                // 5.
                puntos = distanciaDivididaCienRedondeado + 1;//(+1)Es el 0,00 %
                return puntos;
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(objCarrera);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error obtener puntos por distancia: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(objCarrera);
                throw exT;
            }

        }
        /// <summary>
        /// Obtiene los puntos de la carrera relacionados con las horas de vuelo
        /// </summary>
        /// <param name="objCarrera"></param>
        /// <returns></returns>
        public static int ObtenerPuntosPorHorasVuelo(Entidades.Carrera objCarrera, Entidades.Resultado objResultadoMasVeloz)
        {
            try
            {
                // hora and minutos start at 0; the fallback below overrides hora only when reading
                // Tiempo fails.
                int hora = 0;
                int minutos = 0;
                DateTime dt;
                try
                {
                    // Tiempo is read as a time of day with the current culture, so "7:45" gives
                    // hour 7 and minute 45, and any seconds are ignored. For a null string,
                    // Convert.ToDateTime returns DateTime.MinValue without throwing, which reads
                    // as 0:00 and scores 1.
                    dt = Convert.ToDateTime(objResultadoMasVeloz.Tiempo);
                    hora = dt.Hour;
                    minutos = dt.Minute;
                }
                catch
                {
                    // Any failure lands here: unparsable text, hours above 23, or a null result
                    // object. It sets hora to 24, and the first test below turns that into the
                    // maximum of 19.
                    hora = 24;
                }

                // Packs the time as HHMM, so 7:45 becomes 745 and 14:10 becomes 1410.
                int tiempo = (hora * 100) + minutos;
                // The thresholds are HHMM times 50 minutes apart, from 0:50 to 14:10, and each
                // boundary is excluded: 0:50 scores 1 and 0:51 scores 2. The hour test has to come
                // first, because 16:00 packs to 1600, which would otherwise only reach the 18
                // band.
                if (hora > 15) return 19;
                else if (tiempo > 1410) return 18;
                else if (tiempo > 1320) return 17;
                else if (tiempo > 1230) return 16;
                else if (tiempo > 1140) return 15;
                else if (tiempo > 1050) return 14;
                else if (tiempo > 1000) return 13;
                else if (tiempo > 910) return 12;
                else if (tiempo > 820) return 11;
                else if (tiempo > 730) return 10;
                else if (tiempo > 640) return 9;
                else if (tiempo > 550) return 8;
                else if (tiempo > 500) return 7;
                else if (tiempo > 410) return 6;
                else if (tiempo > 320) return 5;
                else if (tiempo > 230) return 4;
                else if (tiempo > 140) return 3;
                else if (tiempo > 50) return 2;
                else return 1;

            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(objCarrera, objResultadoMasVeloz);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error obtener puntos por horas de vuelo: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(objCarrera, objResultadoMasVeloz);
                throw exT;
            }
        }
        #endregion
        #region PorcentajeVelocidad
        /// <summary>
        /// Calcula los puntajes para un participante según el criterio de PorcentajeVelocidad
        /// </summary>
        /// <param name="objTorneo"></param>
        /// <param name="objResultado"></param>
        /// <param name="objResultadoPrimerPuesto"></param>
        /// <param name="carreraNormal"></param>
        /// <param name="objCarrera"></param>
        /// <returns></returns>
        public static int CalcularPuntosPuestoPorcentajeVelocidad(Entidades.Torneo objTorneo, Entidades.Resultado objResultado, Entidades.Resultado objResultadoPrimerPuesto, bool carreraNormal, Entidades.Carrera objCarrera)
        {
            try
            {
                double distanciaCarrera = Convert.ToDouble(objCarrera.Suelta.Distancia);
                double velocidadPrimero = Convert.ToDouble(objResultadoPrimerPuesto.Velocidad);
                // This is points per unit of winner speed. For example, 400 km over a winner speed
                // of 1200 gives one third.
                double offset = distanciaCarrera / velocidadPrimero;
                double velocidadUsuario = Convert.ToDouble(objResultado.Velocidad);
                // The winner scores its own distance, and everyone else scores in proportion to
                // their speed. For example, a speed of 1140 against 1200 over 400 km gives 380.
                double puntos = offset * velocidadUsuario;

                // Math.Round on double rounds halves to even before the cast to int, so 380.5
                // becomes 380.
                return (int)Math.Round(puntos);

            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(objTorneo, objResultado, objResultadoPrimerPuesto, carreraNormal, objCarrera);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error al calcular puntos con el sistema Porcentaje Velocidad: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(objTorneo, objResultado, objResultadoPrimerPuesto, carreraNormal, objCarrera);
                throw exT;
            }
        }
        #endregion
        #region Tabla Puntaje Puesto

        /// <summary>
        /// Ensenada table scoring: ObtenerColumna picks the distance column, and
        /// ObtenerPuntajePuesto reads the entrant's row from it. Because that lookup returns 0 on
        /// any failure of its own, this method's catch blocks only see errors raised while reading
        /// the distance.
        /// </summary>
        public static int CalcularPuntosPuestoTablaPuntajes(Entidades.Torneo objTorneo, Entidades.Resultado objResultado, DataTable dtPuestos, Entidades.Carrera objCarrera)
        {
            try
            {
                // For example, a 430 km race falls in the "up to 450" band and reads "Columna7".
                string columna = ObtenerColumna(objCarrera.Suelta.Distancia);
                int puntaje = ObtenerPuntajePuesto(dtPuestos, columna, objResultado.NroPuesto);
                return puntaje;
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(objTorneo, objResultado, dtPuestos, objCarrera);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error al calcular puntos con la Tabla de Puntajes: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(objTorneo, objResultado, dtPuestos, objCarrera);
                throw exT;
            }
        }

        /// <summary>
        /// Maps the distance to "Columna1" through "Columna15" in 50-km bands, with upper bounds
        /// included. Anything up to 150 km gives "Columna1", exactly 200 gives "Columna2", and
        /// anything over 800 gives "Columna15". The returned name must match a column of the
        /// fetched table.
        /// </summary>
        public static string ObtenerColumna(decimal distanciaCarrera)
        {

            try
            {
                string columna =  "Columna";
                // The bands are tested from shortest to longest, so the first bound that is not
                // exceeded decides the column.
                if (distanciaCarrera <= 150)
                {
                    columna += "1";

                }
                else if (distanciaCarrera <= 200)
                {
                    columna += "2";
                }
                else if (distanciaCarrera <= 250)
                {
                    columna += "3";
                }
                else if (distanciaCarrera <= 300)
                {
                    columna += "4";
                }
                else if (distanciaCarrera <= 350)
                {
                    columna += "5";
                }
                else if (distanciaCarrera <= 400)
                {
                    columna += "6";
                }
                else if (distanciaCarrera <= 450)
                {
                    columna += "7";
                }
                else if (distanciaCarrera <= 500)
                {
                    columna += "8";
                }
                else if (distanciaCarrera <= 550)
                {
                    columna += "9";
                }
                else if (distanciaCarrera <= 600)
                {
                    columna += "10";
                }
                else if (distanciaCarrera <= 650)
                {
                    columna += "11";
                }
                else if (distanciaCarrera <= 700)
                {
                    columna += "12";
                }
                else if (distanciaCarrera <= 750)
                {
                    columna += "13";
                }
                else if (distanciaCarrera <= 800)
                {
                    columna += "14";
                }
                else
                {
                    columna += "15";
                }
                // The result is always the prefix followed by one band number between 1 and 15.
                return columna;
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(distanciaCarrera);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error al obtener la columna de la tabla de puntajes: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(distanciaCarrera);
                throw exT;
            }
          
        }

        /// <summary>
        /// Shared lookup for every table system. It scans the rows for one whose Puesto text equals
        /// nroPuesto, reads the named column and rounds it half-to-even. No match gives 0. So does
        /// any failure, such as a missing column, a DBNull cell or a null table, because the bare
        /// catch returns 0 instead of throwing.
        /// </summary>
        public static int ObtenerPuntajePuesto(DataTable dtPuestos, string columna, int nroPuesto)
        {
            try
            {
                decimal puntaje = 0;
                foreach (DataRow dr in dtPuestos.Rows)
                {
                    // The match is on text, so a Puesto stored as "01" does not match place 1.
                    // Only the first matching row is used.
                    if (dr["Puesto"].ToString() == nroPuesto.ToString())
                    {
                        // Convert.ToDecimal accepts numeric or numeric-text cells. A DBNull cell
                        // throws here and ends up as 0 through the catch.
                        puntaje = Convert.ToDecimal(dr[columna]);
                        break;
                    }
                }

                // For example, a cell of 12.5 rounds to 12 and 13.5 rounds to 14.
                return (int)Math.Round(puntaje);
            }
            catch
            {
                return 0;
            }
        }
        #endregion Tabla Puntaje Puesto puesto
       #region Córdoba
        /// <summary>
        /// Obtiene los puntos para el último puesto de la carrera
        /// </summary>
        /// <param name="objCarrera"></param>
        /// <returns></returns>
        public static int ObtenerPuntosUltimoPuestoCordoba(Entidades.Carrera objCarrera)
        {
            try
            {
                #region distanciacarrera
                // Unit value per 100-km band, upper bound included: up to 200 km gives 2, each
                // further 100 km adds 1, and anything over 1900 km gives 20. For example, 450 km
                // gives 5 and exactly 500 km also gives 5.
                if (objCarrera.Suelta.Distancia <= 200)
                {
                    return 2;
                }
                else if (objCarrera.Suelta.Distancia <= 300)
                {
                    return 3;
                }
                else if (objCarrera.Suelta.Distancia <= 400)
                {
                    return 4;
                }
                else if (objCarrera.Suelta.Distancia <= 500)
                {
                    return 5;
                }
                else if (objCarrera.Suelta.Distancia <= 600)
                {
                    return 6;
                }
                else if (objCarrera.Suelta.Distancia <= 700)
                {
                    return 7;
                }
                else if (objCarrera.Suelta.Distancia <= 800)
                {
                    return 8;
                }
                else if (objCarrera.Suelta.Distancia <= 900)
                {
                    return 9;
                }
                else if (objCarrera.Suelta.Distancia <= 1000)
                {
                    return 10;
                }
                else if (objCarrera.Suelta.Distancia <= 1100)
                {
                    return 11;
                }
                else if (objCarrera.Suelta.Distancia <= 1200)
                {
                    return 12;
                }
                else if (objCarrera.Suelta.Distancia <= 1300)
                {
                    return 13;
                }
                else if (objCarrera.Suelta.Distancia <= 1400)
                {
                    return 14;
                }
                else if (objCarrera.Suelta.Distancia <= 1500)
                {
                    return 15;
                }
                else if (objCarrera.Suelta.Distancia <= 1600)
                {
                    return 16;
                }
                else if (objCarrera.Suelta.Distancia <= 1700)
                {
                    return 17;
                }
                else if (objCarrera.Suelta.Distancia <= 1800)
                {
                    return 18;
                }
                else if (objCarrera.Suelta.Distancia <= 1900)
                {
                    return 19;
                }
                else
                {
                    return 20;
                }

                #endregion
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros( objCarrera);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error obtener valor del último puesto córdoba: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(objCarrera);
                throw exT;
            }
        }
        
        /// <summary>
        /// Calcula los puntos de los participantes para el sistema córdoba
        /// </summary>
        /// <param name="puntosUltimoPuesto"></param>
        /// <param name="objTorneo"></param>
        /// <param name="objResultado"></param>
        /// <param name="carreraNormal"></param>
        /// <param name="objCarrera"></param>
        /// <returns></returns>
        public static int CalcularPuntosPuestoCordoba(int puntosUltimoPuesto, Entidades.Torneo objTorneo, Entidades.Resultado objResultado, bool carreraNormal, Entidades.Carrera objCarrera)
        {
            try
            {
                // The same reversed count as distance and time: with 12 places, place 1 gives a
                // factor of 12 and place 12 gives 1.
                int puestosDefault = objCarrera.CantiPuestos - objResultado.NroPuesto + 1;
                // The last place earns exactly the band value. For example, at 450 km a 12-place
                // race pays the winner 60.
                int puntosPuesto = puestosDefault * puntosUltimoPuesto;
                return puntosPuesto;
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(puntosUltimoPuesto, objTorneo, objResultado, carreraNormal, objCarrera);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error al calcular puntos con el sistema córdoba: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(puntosUltimoPuesto, objTorneo, objResultado, carreraNormal, objCarrera);
                throw exT;
            }
        }

        #endregion

        #region Km. Corridos
        /// <summary>
        /// Obtiene los puntos para el último puesto de la carrera
        /// </summary>
        /// <param name="objCarrera"></param>
        /// <returns></returns>
        public static int ObtenerPuntosUltimoPuestoKmCorridos(Entidades.Carrera objCarrera)
        {
            try
            {
                // Whole kilometres only: 430.7 km gives 430.
                decimal km = decimal.Truncate( objCarrera.Suelta.Distancia);
                // This divides the untruncated distance, so 430.7 gives 4.307 before the
                // truncation on the next line.
                decimal kmPorPuesto = objCarrera.Suelta.Distancia / 100;
                // The step is multiplied by CantiPuestos − 2. For example, 4 × 8 = 32 for a
                // 10-place race.
                kmPorPuesto = decimal.Truncate(kmPorPuesto) *  (objCarrera.CantiPuestos - 2);
                // For example, 430 − 32 = 398. With enough places the value goes to zero or below.
                decimal puntosUltimoPuesto = km - kmPorPuesto;
                // Both operands are whole numbers here, so Convert.ToInt32 only changes the type.
                // A value outside the int range would throw an OverflowException and be wrapped
                // below.
                return Convert.ToInt32(puntosUltimoPuesto);
                
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(objCarrera);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error obtener valor del último puesto KM Corridos: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(objCarrera);
                throw exT;
            }
        }
        /// <summary>
        /// Calcula los puntos de los participantes de acuerdo a la formula de km corridos
        /// </summary>
        /// <param name="puntosUltimoPuesto"></param>
        /// <param name="objTorneo"></param>
        /// <param name="objResultado"></param>
        /// <param name="carreraNormal"></param>
        /// <param name="objCarrera"></param>
        /// <returns></returns>
        public static int CalcularPuntosPuestoKmCorridos(int puntosUltimoPuesto, Entidades.Torneo objTorneo, Entidades.Resultado objResultado, bool carreraNormal, Entidades.Carrera objCarrera)
        {
            try
            {
                // The winner's score is the truncated distance, 430 for a race of 430.7 km.
                decimal km = decimal.Truncate(objCarrera.Suelta.Distancia);
                decimal kmPorPuesto = objCarrera.Suelta.Distancia / 100;
                // Each place below first loses one truncated hundredth of the distance. For
                // example, place 3 loses 4 × 2 = 8.
                kmPorPuesto = decimal.Truncate(kmPorPuesto) *  (objResultado.NroPuesto-1);
                // For example, 430 − 8 = 422. The value is not bounded below, so places far down
                // can reach zero or negative points.
                decimal puntosPuesto = km - kmPorPuesto;
                return Convert.ToInt32(puntosPuesto);
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(puntosUltimoPuesto, objTorneo, objResultado, carreraNormal, objCarrera);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error al calcular puntos con el sistema Km Corridos: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(puntosUltimoPuesto, objTorneo, objResultado, carreraNormal, objCarrera);
                throw exT;
            }
        }
        #endregion KM Corridos
        #region Tabla Puntaje Puesto Vicente Lopez

        /// <summary>
        /// Vicente López table scoring. It uses the same row lookup as the Ensenada table, so a
        /// missing place or a bad cell also yields 0, but the column comes from the Vicente López
        /// distance bands.
        /// </summary>
        public static int CalcularPuntosPuestoTablaPuntajesVicenteLopez(Entidades.Torneo objTorneo, Entidades.Resultado objResultado, DataTable dtPuestos, Entidades.Carrera objCarrera)
        {
            try
            {
                //Obtenemos la columna correspondiente a la distancia de la carrera
                string columna = ObtenerCodigoPuestoVicenteLopez(objCarrera);
                // The lookup swallows its own errors, so only a failure while choosing the column
                // reaches the catch blocks below.
                int puntaje = ObtenerPuntajePuesto(dtPuestos, columna, objResultado.NroPuesto);
                return puntaje;
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(objTorneo, objResultado, dtPuestos, objCarrera);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error al calcular puntos con la Tabla de Puntajes Vicente Lopez: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(objTorneo, objResultado, dtPuestos, objCarrera);
                throw exT;
            }
        }

        

        /// <summary>
        /// Maps the distance to "Columna1" through "Columna11". Everything up to 250 km shares
        /// "Columna1", then 50-km bands follow with upper bounds included, and anything over 700 km
        /// gives "Columna11".
        /// </summary>
        public static string ObtenerCodigoPuestoVicenteLopez(Entidades.Carrera objCarrera)
        {
            try
            {
                string columna = "Columna";

                // Each test returns, so the first bound not exceeded wins. For example, 430 km
                // gives "Columna5" and exactly 300 km gives "Columna2".
                if (objCarrera.Suelta.Distancia <= 250)
                {
                    return columna += "1";
                }
                if (objCarrera.Suelta.Distancia <= 300)
                {
                    return columna += "2";
                }
                if (objCarrera.Suelta.Distancia <= 350)
                {
                    return columna += "3";
                }
                if (objCarrera.Suelta.Distancia <= 400)
                {
                    return columna += "4";
                }
                if (objCarrera.Suelta.Distancia <= 450)
                {
                    return columna += "5";
                }
                if (objCarrera.Suelta.Distancia <= 500)
                {
                    return columna += "6";
                }
                if (objCarrera.Suelta.Distancia <= 550)
                {
                    return columna += "7";
                }
                if (objCarrera.Suelta.Distancia <= 600)
                {
                    return columna += "8";
                }
                if (objCarrera.Suelta.Distancia <= 650)
                {
                    return columna += "9";
                }
                if (objCarrera.Suelta.Distancia <= 700)
                {
                    return columna += "10";
                }
                //Mayor a 700
                return columna += "11";
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(objCarrera);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error obtener código de puesto con el sistema Vicente Lopez: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(objCarrera);
                throw exT;
            }         
        }

        /// <summary>
        /// Maps the distance to 2 up to 200 km, 3 up to 300 km, 4 up to 700 km and 8 above that,
        /// with upper bounds included.
        /// </summary>
        public static int ObtenerPuntosUltimoPuestoVicenteLopez(Entidades.Carrera objCarrera)
        {
            try
            {
                // For example, 450 km falls in the 300–700 band and gives 4. Exactly 700 km also
                // gives 4.
                if (objCarrera.Suelta.Distancia <= 200)
                {
                    return 2;
                }
                else if (objCarrera.Suelta.Distancia <= 300)
                {
                    return 3;
                }
                else if (objCarrera.Suelta.Distancia <= 700)
                {
                    return 4;
                }
                else
                {
                    return 8;
                }
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(objCarrera);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error obtener valor del último puesto vicente Lopez: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(objCarrera);
                throw exT;
            }
        }
        #endregion --Tabla Puntaje Puesto Vicente Lopez

        #region Circuito Sud
        /// <summary>
        /// Obtiene los puntos para el último puesto de la carrera
        /// </summary>
        /// <param name="objCarrera"></param>
        /// <returns></returns>
        public static int ObtenerPuntosUltimoPuestoCircuitoSud(Entidades.Carrera objCarrera)
        {
            try
            {
                // Whole kilometres plus the bird count. For example, 430.9 km and 250 birds give
                // 680.
                decimal km = decimal.Truncate(objCarrera.Suelta.Distancia) + Convert.ToDecimal(objCarrera.CantiPalomas);
                // The step comes from the 100-km band table in ObtenerVariableCircuitoSud, for
                // example 5 at 430 km.
                decimal vx_kmPorPuesto = ObtenerVariableCircuitoSud(objCarrera);
                // The step is already an integer, so the truncation leaves it unchanged. It is
                // multiplied by CantiPuestos − 2, for example 5 × 8 = 40 for 10 places.
                decimal ctx_kmPorPuesto = decimal.Truncate(vx_kmPorPuesto) * (objCarrera.CantiPuestos-2);
                // For example, 680 − 40 = 640 for a 10-place race.
                decimal puntosUltimoPuesto = km - ctx_kmPorPuesto;
                return Convert.ToInt32(puntosUltimoPuesto);
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(objCarrera);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error obtener valor del último puesto para Circuito Sud: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(objCarrera);
                throw exT;
            }

        }
        /// <summary>
        /// Calcula los puntos de los participantes de acuerdo a la formula de Circuito Sud
        /// </summary>
        /// <param name="puntosUltimoPuesto"></param>
        /// <param name="objTorneo"></param>
        /// <param name="objResultado"></param>
        /// <param name="carreraNormal"></param>
        /// <param name="objCarrera"></param>
        /// <returns></returns>
        public static int CalcularPuntosPuestoCircuitoSud(int puntosUltimoPuesto, Entidades.Torneo objTorneo, Entidades.Resultado objResultado, bool carreraNormal, Entidades.Carrera objCarrera)
        {
            try
            {
                // The same base as the last-place value: truncated distance plus birds, so the
                // winner scores the whole sum.
                decimal km = decimal.Truncate(objCarrera.Suelta.Distancia) + Convert.ToDecimal(objCarrera.CantiPalomas);
                decimal kmPorPuesto = ObtenerVariableCircuitoSud(objCarrera);
                // Each place below first loses one step. For example, place 4 loses 5 × 3 = 15.
                kmPorPuesto = decimal.Truncate(kmPorPuesto) * (objResultado.NroPuesto -1);
                // For example, 680 − 15 = 665. The value is not bounded below for places far down.
                decimal puntosPuesto = km - kmPorPuesto;
                return Convert.ToInt32(puntosPuesto);
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(puntosUltimoPuesto, objTorneo, objResultado, carreraNormal, objCarrera);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error al calcular puntos con el sistema Circuito SUD: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(puntosUltimoPuesto, objTorneo, objResultado, carreraNormal, objCarrera);
                throw exT;
            }
        }

        /// <summary>
        /// The same 100-km bands as Córdoba and Tradicional. Up to 200 km gives 2, each further 100
        /// km adds 1, and anything over 1900 km gives 20, with upper bounds included.
        /// </summary>
        public static int ObtenerVariableCircuitoSud(Entidades.Carrera objCarrera)
        {
            try
            {
                // The bands are tested from shortest to longest, so exactly 200 km still gives 2
                // and 200.5 km gives 3.
                if (objCarrera.Suelta.Distancia <= 200)
                {
                    return 2;
                }
                else if (objCarrera.Suelta.Distancia <= 300)
                {
                    return 3;
                }
                else if (objCarrera.Suelta.Distancia <= 400)
                {
                    return 4;
                }
                else if (objCarrera.Suelta.Distancia <= 500)
                {
                    return 5;
                }
                else if (objCarrera.Suelta.Distancia <= 600)
                {
                    return 6;
                }
                else if (objCarrera.Suelta.Distancia <= 700)
                {
                    return 7;
                }
                else if (objCarrera.Suelta.Distancia <= 800)
                {
                    return 8;
                }
                else if (objCarrera.Suelta.Distancia <= 900)
                {
                    return 9;
                }
                else if (objCarrera.Suelta.Distancia <= 1000)
                {
                    return 10;
                }
                else if (objCarrera.Suelta.Distancia <= 1100)
                {
                    return 11;
                }
                else if (objCarrera.Suelta.Distancia <= 1200)
                {
                    return 12;
                }
                else if (objCarrera.Suelta.Distancia <= 1300)
                {
                    return 13;
                }
                else if (objCarrera.Suelta.Distancia <= 1400)
                {
                    return 14;
                }
                else if (objCarrera.Suelta.Distancia <= 1500)
                {
                    return 15;
                }
                else if (objCarrera.Suelta.Distancia <= 1600)
                {
                    return 16;
                }
                else if (objCarrera.Suelta.Distancia <= 1700)
                {
                    return 17;
                }
                else if (objCarrera.Suelta.Distancia <= 1800)
                {
                    return 18;
                }
                else if (objCarrera.Suelta.Distancia <= 1900)
                {
                    return 19;
                }
                else
                {
                    return 20;
                }
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(objCarrera);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error obtener valor de variable puntos Circuito Sud: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(objCarrera);
                throw exT;
            }
        }
        #endregion Circuito Sud

        #region Tradicional
        /// <summary>
        /// Obtiene los puntos para el último puesto de la carrera
        /// </summary>
        /// <param name="objCarrera"></param>
        /// <returns></returns>
        public static int ObtenerPuntosUltimoPuestoTradicional(Entidades.Carrera objCarrera)
        {
            try
            {
                // Whole kilometres only, without the bird count that Circuito Sud adds.
                decimal km = decimal.Truncate(objCarrera.Suelta.Distancia);
                // The step comes from the 100-km band table in ObtenerVariableTradicional, for
                // example 5 at 430 km.
                decimal vx_kmPorPuesto = ObtenerVariableTradicional(objCarrera);
                // The step is multiplied by CantiPuestos − 2. For example, 5 × 8 = 40 for 10
                // places.
                decimal ctx_kmPorPuesto = decimal.Truncate(vx_kmPorPuesto) * (objCarrera.CantiPuestos - 2);
                // For example, 430 − 40 = 390.
                decimal puntosUltimoPuesto = km - ctx_kmPorPuesto;
                return Convert.ToInt32(puntosUltimoPuesto);
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(objCarrera);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error obtener valor del último puesto para el sistema Tradicional: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(objCarrera);
                throw exT;
            }
        }
        /// <summary>
        /// Calcula los puntos de los participantes de acuerdo a la formula tradicional
        /// </summary>
        /// <param name="puntosUltimoPuesto"></param>
        /// <param name="objTorneo"></param>
        /// <param name="objResultado"></param>
        /// <param name="carreraNormal"></param>
        /// <param name="objCarrera"></param>
        /// <returns></returns>
        public static int CalcularPuntosPuestoTradicional(int puntosUltimoPuesto, Entidades.Torneo objTorneo, Entidades.Resultado objResultado, bool carreraNormal, Entidades.Carrera objCarrera)
        {
            try
            {
                // The winner scores the truncated distance. For example, 430.6 km gives 430.
                decimal km = decimal.Truncate(objCarrera.Suelta.Distancia);
                decimal kmPorPuesto = ObtenerVariableTradicional(objCarrera);
                // Each place below first loses one band step. For example, place 2 at 430 km loses
                // 5.
                kmPorPuesto = decimal.Truncate(kmPorPuesto) * (objResultado.NroPuesto - 1);
                // For example, 430 − 5 = 425, and place 3 gets 420.
                decimal puntosPuesto = km - kmPorPuesto;
                return Convert.ToInt32(puntosPuesto);
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(puntosUltimoPuesto, objTorneo, objResultado, carreraNormal, objCarrera);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error al calcular puntos con el sistema Tradicional: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(puntosUltimoPuesto, objTorneo, objResultado, carreraNormal, objCarrera);
                throw exT;
            }
        }
        //Variables de uso interno del sistema
        public static int ObtenerVariableTradicional(Entidades.Carrera objCarrera)
        {
            // The band values are identical to ObtenerVariableCircuitoSud: 2 up to 200 km, one
            // more per further 100 km, and 20 above 1900 km.
            try
            {
                if (objCarrera.Suelta.Distancia <= 200)
                {
                    return 2;
                }
                else if (objCarrera.Suelta.Distancia <= 300)
                {
                    return 3;
                }
                else if (objCarrera.Suelta.Distancia <= 400)
                {
                    return 4;
                }
                else if (objCarrera.Suelta.Distancia <= 500)
                {
                    return 5;
                }
                else if (objCarrera.Suelta.Distancia <= 600)
                {
                    return 6;
                }
                else if (objCarrera.Suelta.Distancia <= 700)
                {
                    return 7;
                }
                else if (objCarrera.Suelta.Distancia <= 800)
                {
                    return 8;
                }
                else if (objCarrera.Suelta.Distancia <= 900)
                {
                    return 9;
                }
                else if (objCarrera.Suelta.Distancia <= 1000)
                {
                    return 10;
                }
                else if (objCarrera.Suelta.Distancia <= 1100)
                {
                    return 11;
                }
                else if (objCarrera.Suelta.Distancia <= 1200)
                {
                    return 12;
                }
                else if (objCarrera.Suelta.Distancia <= 1300)
                {
                    return 13;
                }
                else if (objCarrera.Suelta.Distancia <= 1400)
                {
                    return 14;
                }
                else if (objCarrera.Suelta.Distancia <= 1500)
                {
                    return 15;
                }
                else if (objCarrera.Suelta.Distancia <= 1600)
                {
                    return 16;
                }
                else if (objCarrera.Suelta.Distancia <= 1700)
                {
                    return 17;
                }
                else if (objCarrera.Suelta.Distancia <= 1800)
                {
                    return 18;
                }
                else if (objCarrera.Suelta.Distancia <= 1900)
                {
                    return 19;
                }
                else
                {
                    return 20;
                }
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(objCarrera);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error obtener valor de variable puntos Tradicional: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(objCarrera);
                throw exT;
            }
        }
        #endregion Tradicional

        #region Distancia Tiempo y Palomas
        public static int CalcularPuntosPuestoDistanciaTiempoyPalomas(int puntosUltimoPuesto, Entidades.Torneo objTorneo, Entidades.Resultado objResultado, bool carreraNormal, Entidades.Carrera objCarrera, Entidades.Resultado objResultadoPrimerPuesto)
        {
            try
            {
                // The top score combines the first-place result's flight minutes, the whole
                // distance and the bird count. For example, 320 + 430 + 150 = 900.
                decimal puntosPrimerPuesto = ObtenerPuntosPrimerPuestoDistanciaTiempoyPalomas(objCarrera, objResultadoPrimerPuesto);
                // The per-place step is the distance band value, for example 18 at 430 km.
                decimal variablePuntaje = ObtenerVariableUltimoPuestoDistanciaTiempoyPalomas(objCarrera);
                // Each place below first loses one step. For example, place 3 loses 18 × 2 = 36.
                variablePuntaje = decimal.Truncate(variablePuntaje) * (objResultado.NroPuesto - 1);
                // For example, 900 − 36 = 864. The first place always gets the full top score.
                decimal puntos = puntosPrimerPuesto - variablePuntaje;
                return Convert.ToInt32(puntos);
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(puntosUltimoPuesto, objTorneo, objResultado, carreraNormal, objCarrera,objResultadoPrimerPuesto);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error al calcular puntos con el sistema de Distancia, Tiempo y Palomas: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(puntosUltimoPuesto, objTorneo, objResultado, carreraNormal, objCarrera, objResultadoPrimerPuesto);
                throw exT;
            }
        }

        //Variables de uso interno del sistema
        public static int ObtenerVariableUltimoPuestoDistanciaTiempoyPalomas(Entidades.Carrera objCarrera)
        {
            try
            {
                // The band values rise by 2 for each 100 km from 2 up to 12, with upper bounds
                // included, and the constant 10 is added on return. The result is therefore 12,
                // 14, 16, 18, 20 or 22.
                int variable = 0;
                if (objCarrera.Suelta.Distancia <= 200)
                {
                    variable = 2;
                }
                else if (objCarrera.Suelta.Distancia <= 300)
                {
                    variable = 4;
                }
                else if (objCarrera.Suelta.Distancia <= 400)
                {
                    variable = 6;
                }
                else if (objCarrera.Suelta.Distancia <= 500)
                {
                    variable = 8;
                }
                else if (objCarrera.Suelta.Distancia <= 600)
                {
                    variable = 10;
                }
                else
                {
                    variable = 12;
                }
                // For example, 430 km falls in the "up to 500" band, 8, and returns 18. Anything
                // over 600 km returns 22.
                return variable + 10;
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(objCarrera);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error obtener valor de variable ultimo puesto berazategui: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(objCarrera);
                throw exT;
            }
        }

        /// <summary>
        /// Sums three whole numbers: the flight minutes of the given result, the truncated distance
        /// and CantiPalomas. For example, "5:20", 430.6 km and 150 birds give 320 + 430 + 150 =
        /// 900.
        /// </summary>
        public static int ObtenerPuntosPrimerPuestoDistanciaTiempoyPalomas(Entidades.Carrera objCarrera, Entidades.Resultado objResultado)
        {
            try
            {
                // The explicit decimal-to-int cast truncates toward zero, so 430.6 becomes 430. A
                // distance outside the int range would throw an OverflowException and be wrapped
                // below.
                int distancia = (int)objCarrera.Suelta.Distancia;
                int cantPalomas = objCarrera.CantiPalomas;
                // An empty Tiempo contributes 0 minutes, so the top score then rests on distance
                // and birds alone.
                int minutosVuelo = ObtenerMinutosVuelo(objCarrera, objResultado);
                return minutosVuelo + distancia + cantPalomas;
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(objCarrera);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error obtener valor de puntos primer puesto berazategui: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(objCarrera);
                throw exT;
            }

        }
        
        /// <summary>
        /// Converts an "hours:minutes" Tiempo into total minutes. A null or empty Tiempo gives 0.
        /// Unlike ObtenerPuntosPorHorasVuelo, malformed text is not defaulted: it throws and is
        /// wrapped as an ObrilinTechException.
        /// </summary>
        public static int ObtenerMinutosVuelo(Entidades.Carrera objCarrera, Entidades.Resultado objResultado)
        {
            int minutosVuelo = 0;
            try
            {

                //1:44
                //['1','44']
                if (string.IsNullOrEmpty(objResultado.Tiempo)) return 0;

                // Only the first two parts are used, so seconds are ignored: "1:44:30" gives 104.
                // Text without a colon has no second part, and the read below throws
                // IndexOutOfRangeException.
                string[] durationArr = objResultado.Tiempo.Split(':');
                // Hours are not limited to a day here, so "25:10" is accepted as 1510 minutes.
                int hours = int.Parse(durationArr[0]);
                int hourToMin = hours * 60;
                int min = int.Parse(durationArr[1]);
                // For example, "2:05" gives 2 × 60 + 5 = 125. Non-numeric parts fail in int.Parse
                // with a FormatException, which the catch wraps.
                minutosVuelo = hourToMin + min;

                return minutosVuelo;
            }
            catch (Obrilin.Exceptions.ObrilinTechException mex)
            {
                mex.AgregarValorParametros(objCarrera, objResultado);
                throw mex;
            }
            catch (Exception ex)
            {
                Obrilin.Exceptions.ObrilinTechException exT = new Obrilin.Exceptions.ObrilinTechException("Error al obtener minutos vuelo: " + ex.Message, Calnevik.Exceptions.CalnevikTechException.TipoError.Tecnico, ex);
                exT.AgregarValorParametros(objCarrera, objResultado);
                throw exT;
            }
        }
        #endregion
    }
}
