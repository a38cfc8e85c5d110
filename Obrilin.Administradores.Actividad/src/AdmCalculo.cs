using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Obrilin.Entidades;
using Obrilin.Administradores.Entidad;
using Calnevik.DAC.SqlServerCe;
using Calnevik.Exceptions;
using Calnevik.Framework;
using Resultado = Obrilin.Entidades.Resultado;
using Parametro = Obrilin.Entidades.Parametro;
using Obrilin.Exceptions;

namespace Obrilin.Administradores.Actividad
{
    public class AdmCalculo
    {
        /// <summary>
        /// Builds three result sets for the race: all arrivals, those with CorreLimitado, and those
        /// with CorreEspecial. Each set is ranked and scored on its own. All database writes share
        /// one ContextZ, so any failure rolls back both the deleted old results and the inserted
        /// new ones.
        /// </summary>
        public static void CalcularCarrera(Carrera objCarrera, Torneo objTorneo, ArrayList arrPalomares)
        {
            ArrayList arrResultados = new ArrayList();
            ArrayList arrResultadosResExtra = new ArrayList();
            ArrayList arrResultadosResEspecial = new ArrayList();

            bool ejecutarOrdernarPorPuestoOriginal = true;

            // Contexto: En caso de que intente tomar determinada cantidad de puestos utilizando un tipo de ajuste minimo 70Km o fca, la idea es que no lance una
            //excepción y simplemente no ordene los puestos de acuerdo a la velocidad, siino que lo haga de acuerdo a las marcas en donde esten los puestos calculados con esos ajustes
            ContextZ contextzCarrera = new ContextZ(TXMode.None, false);
            try
            {
                // Validation also loads each loft's Marcadas, which both calculators iterate. It
                // must therefore run before any calculation.
                ValidarDatosCarrera(objCarrera, objTorneo, arrPalomares);

                // Old results are removed first, so recalculating a race does not duplicate rows.
                // The deletion is only kept if Commit is reached.
                AdmResultados.EliminarResultadosPorCarrera(objCarrera.IdCarrera);

                objTorneo.Bonificaciones = AdmBonificaciones.ObtenerBonificacionesPorCampo("IdTorneo", objTorneo.IdTorneo.ToString());

                Parametro unidadMedida = AdmParametro.ObtenerParametroPorClaves("Configuraciones","Configuraciones");

                // IdTipoCalculo is compared as the enum's name. A tournament matching neither name
                // leaves all three lists empty, so no results are saved, but the race is still
                // finalised.
                if(objTorneo.IdTipoCalculo == Torneo.TipoCalculo.ROSAVIENTOS.ToString())
                {
                    arrResultados = CalcularCarreraRosaDeLosVientos(objCarrera, objTorneo, arrPalomares, Resultado.TipoDeResultado.Normal.ToString(), unidadMedida);
                    arrResultadosResExtra = CalcularCarreraRosaDeLosVientos(objCarrera, objTorneo, arrPalomares, Resultado.TipoDeResultado.RELIMITADO.ToString(), unidadMedida);
                    arrResultadosResEspecial = CalcularCarreraRosaDeLosVientos(objCarrera, objTorneo, arrPalomares, Resultado.TipoDeResultado.ESPECIAL.ToString(), unidadMedida);
                }
                else if (objTorneo.IdTipoCalculo == Torneo.TipoCalculo.COORDENADAS.ToString())
                {
                    arrResultados = CalcularCarreraPorCoordenadas(objCarrera, objTorneo, arrPalomares, Resultado.TipoDeResultado.Normal.ToString(), unidadMedida);
                    arrResultadosResExtra = CalcularCarreraPorCoordenadas(objCarrera, objTorneo, arrPalomares, Resultado.TipoDeResultado.RELIMITADO.ToString(), unidadMedida);
                    arrResultadosResEspecial = CalcularCarreraPorCoordenadas(objCarrera, objTorneo, arrPalomares, Resultado.TipoDeResultado.ESPECIAL.ToString(), unidadMedida);

                    // Any non-zero adjustment type on a coordinates tournament switches ranking to
                    // OrderPuestosVueloMinimo. That method depends on the Auxiliar value set by
                    // the FCA calculator.
                    if(objTorneo.IdTipoAjuste != (int)Torneo.TipoAjuste.NINGUNO)
                        ejecutarOrdernarPorPuestoOriginal = false;
                }

                ArrayList arrResultadosOrdenadosPorPuesto = new ArrayList();
                ArrayList arrResultadosResExtraOrdenadosPorPuesto = new ArrayList();
                ArrayList arrResultadosResEspecialOrdenadosPorPuesto = new ArrayList();

                if (ejecutarOrdernarPorPuestoOriginal)
                {
                    // Ranking is by Velocidad, descending. The sorted list order becomes NroPuesto
                    // in CalcularPuntosInsertarResultados.
                    arrResultadosOrdenadosPorPuesto = Calnevik.Framework.Ordernar.Ordenar(arrResultados, "Velocidad", Calnevik.Framework.Ordernar.Orden.desc);
                    arrResultadosResExtraOrdenadosPorPuesto = Calnevik.Framework.Ordernar.Ordenar(arrResultadosResExtra, "Velocidad", Calnevik.Framework.Ordernar.Orden.desc);
                    arrResultadosResEspecialOrdenadosPorPuesto = Calnevik.Framework.Ordernar.Ordenar(arrResultadosResEspecial, "Velocidad", Calnevik.Framework.Ordernar.Orden.desc);
                }
                else
                {
                    arrResultadosOrdenadosPorPuesto = OrderPuestosVueloMinimo(arrResultados);
                    arrResultadosResExtraOrdenadosPorPuesto = OrderPuestosVueloMinimo(arrResultadosResExtra);
                    arrResultadosResEspecialOrdenadosPorPuesto = OrderPuestosVueloMinimo(arrResultadosResEspecial);
                }

                CalcularPuntosInsertarResultados(arrResultadosOrdenadosPorPuesto, objCarrera, objTorneo);
                CalcularPuntosInsertarResultados(arrResultadosResExtraOrdenadosPorPuesto, objCarrera, objTorneo);
                CalcularPuntosInsertarResultados(arrResultadosResEspecialOrdenadosPorPuesto, objCarrera, objTorneo);

                //Finalización de la carrera
                AdmCarreras.FinalizarCarrera(objCarrera);
                contextzCarrera.Commit();
            }
            catch (ObrilinFuncException mfuncExc)
            {
                contextzCarrera.Rollback();
                mfuncExc.AgregarValorParametros(objCarrera, objTorneo, arrPalomares);
                // Functional and technical exceptions have the call arguments attached and are
                // rethrown. Any other exception is wrapped as technical, after the rollback.
                throw mfuncExc;
            }
            catch (ObrilinTechException mtechExc)
            {
                contextzCarrera.Rollback();
                mtechExc.AgregarValorParametros(objCarrera, objTorneo, arrPalomares);
                throw mtechExc;
            }
            catch (Exception exc)
            {
                contextzCarrera.Rollback();
                ObrilinTechException objException = new ObrilinTechException("Error al calcular Carrera: " + exc.Message, CalnevikTechException.TipoError.TECH, exc);
                objException.AgregarValorParametros(objCarrera, objTorneo, arrPalomares);
                throw objException;
            }
        }

        /// <summary>
        /// Expects results already in ranking order. Numbers them from 1 and saves each one. Points
        /// are computed only for positions up to CantiPuestos.
        /// Every later result is saved with 0 points and "_SIN_PUNTOS" added to its type.
        /// </summary>
        public static void CalcularPuntosInsertarResultados(ArrayList arrResultados, Carrera objCarrera, Torneo objTorneo)
        {
            try
            {
                // An empty category saves nothing. This also avoids indexing [0] below.
                if(arrResultados.Count == 0)
                    return;

                int cantidadMarcadasDeCarrera = 0;
                int cantidadMarcadasFueraDelDia = 0;
                bool ordernarPorVComparadasEnAjustes = true;
                int countForPuestos = 0;

                foreach (Resultado objResultado in arrResultados)
                {
                    // Counts same-day and later-day arrivals among the first CantiPuestos results.
                    // If CantiPuestos is 0, nothing is counted.
                    if (countForPuestos != objCarrera.CantiPuestos) // Cantidad de Puestos
                    {
                        countForPuestos += 1;

                        if (objResultado.EntroEnElDia)
                            cantidadMarcadasDeCarrera += 1;
                        else
                            cantidadMarcadasFueraDelDia += 1;
                    }
                    else
                    {
                        break;
                    }
                }

                // When a later-day arrival falls within the scoring places, the flag passed to
                // AdmPuntajes stays true only if MaximoCarreraAnormal is set and the same-day
                // arrivals exceed it. With no later-day arrivals, the flag stays true.
                if (cantidadMarcadasFueraDelDia > 0)
                {
                    if (objCarrera.Suelta.MaximoCarreraAnormal != 0 && cantidadMarcadasDeCarrera > objCarrera.Suelta.MaximoCarreraAnormal)
                    {
                        ordernarPorVComparadasEnAjustes = true;
                    }
                    else
                    {
                        ordernarPorVComparadasEnAjustes = false;
                    }
                }

                //Attributos que se mandan para calcular puntos
                Resultado objResultadoPrimero = (Resultado)arrResultados[0];
                Resultado objResultadoUltimo = null;
            
                // The reference for the last place is the CantiPuestos-th result, or the final
                // result when there are fewer. Example: CantiPuestos 10 with 25 results uses index
                // 9. If CantiPuestos is 0 with results present, this reads index -1 and throws.
                if (objCarrera.CantiPuestos < arrResultados.Count)
                {
                    objResultadoUltimo = (Resultado)arrResultados[objCarrera.CantiPuestos - 1];
                }
                else
                {
                    objResultadoUltimo = (Resultado)arrResultados[arrResultados.Count - 1];
                }

                int countPuesto = 0;
                foreach (Resultado objResultado in arrResultados)
                {
                    if (countPuesto < objCarrera.CantiPuestos)
                    {
                        countPuesto += 1;

                        objResultado.NroPuesto = countPuesto;

                        int Puntos = AdmPuntajes.CalcularPuntosPuesto(objTorneo, objResultado, ordernarPorVComparadasEnAjustes, objCarrera, objResultadoPrimero, objResultadoUltimo);
                        objResultado.Puntos = Puntos;
                        AdmResultados.InsertarResultado(objResultado);
                    }
                    else
                    {
                        countPuesto += 1;

                        objResultado.NroPuesto = countPuesto;

                        objResultado.Puntos = 0;
                        // The suffix changes TipoResultado, so rows saved without points can be
                        // told apart from scored rows of the same category.
                        objResultado.TipoResultado = objResultado.TipoResultado + "_SIN_PUNTOS";
                        AdmResultados.InsertarResultado(objResultado);
                    }
                }
            }
            catch (ObrilinFuncException mfuncExc)
            {
                mfuncExc.AgregarValorParametros(arrResultados, objCarrera, objTorneo);
                throw mfuncExc;
            }
            catch (ObrilinTechException mtechExc)
            {
                mtechExc.AgregarValorParametros(arrResultados, objCarrera, objTorneo);
                throw mtechExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException objException = new ObrilinTechException("Error Calcular Puntos: " + exc.Message, CalnevikTechException.TipoError.TECH, exc);
                objException.AgregarValorParametros(arrResultados, objCarrera, objTorneo);
                throw objException;
            }
        }

        /// <summary>
        /// Throws a functional error if no loft is selected, or if any selected loft has no
        /// markings for this race. The loop stops at the first empty loft.
        /// </summary>
        public static void ValidarDatosCarrera(Carrera objCarrera, Torneo objTorneo, ArrayList arrPalomares)
        {
            try
            {
                if (arrPalomares.Count == 0)
                    throw new ObrilinFuncException("Debe seleccionar al menos un palomar para realizar el cálculo");

                // Valido q todos los palomares hayan sido marcados correctamente.
                foreach (Palomar objPalomar in arrPalomares)
                {
                    objPalomar.Marcadas = AdmMarcadas.ObtenerMarcadasPorCarreraPalomar(objCarrera.IdCarrera,objPalomar.IdPalomar);
                    
                    if (objPalomar.Marcadas.Count == 0)
                        throw new ObrilinFuncException("El Palomar " + objPalomar.Nombre + " no tiene marcadas. En caso de que no concurse, no lo seleccione.");
                }
            }
            catch (ObrilinFuncException mfuncExc)
            {
                mfuncExc.AgregarValorParametros(objCarrera, objTorneo, arrPalomares);
                throw mfuncExc;
            }
            catch (ObrilinTechException mtechExc)
            {
                mtechExc.AgregarValorParametros(objCarrera, objTorneo, arrPalomares);
                throw mtechExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException objException = new ObrilinTechException("Error al Validar Datos", CalnevikTechException.TipoError.TECH, exc);
                objException.AgregarValorParametros(objCarrera, objTorneo, arrPalomares);
                throw objException;
            }
        }

        #region METODOS CALCULO CARRERA ROSA DE LOS VIENTOS
        public static int ObtenerHoraEnSegundos(DateTime? hora)
        {
            try
            {
                // Keeps only the time of day (h*3600 + m*60 + s) and drops the date and fractions
                // of a second. Example: 14:05:30 gives 50730. A null value throws and is wrapped.
                int horaEnSeg = hora.Value.Hour * 3600;//Horas en segundos
                int minutosEnSeg = hora.Value.Minute * 60;//Minutos en segundo
                int horaEnSegundos = horaEnSeg + minutosEnSeg + hora.Value.Second;

                return horaEnSegundos;
            }
            catch (ObrilinTechException mtechExc)
            {
                mtechExc.AgregarValorParametros(hora);
                throw mtechExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException objException = new ObrilinTechException("Error convertir a hora en segundos", CalnevikTechException.TipoError.TECH, exc);
                objException.AgregarValorParametros(hora);
                throw objException;
            }
        }

        /// <summary>
        /// The only check is that the marking date is not before the release date. The time of day
        /// is not compared, and the same instance is returned.
        /// </summary>
        public static Marcada ValidarHoraFechaMarcada(Carrera objCarrera, Marcada objMarcada)
        {
            try
            {
                int diferenciaDias = ObtenerDiferenciaFechasEnDias(objMarcada.FechaMarcada, objCarrera.Suelta.FechaLargada);
                if (diferenciaDias == -1)
                {
                    ObrilinFuncException objException = new ObrilinFuncException("La marcada de la paloma: "+objMarcada.AnilloPaloma+" no puede ser anterior a la fecha de largada.");
                    objException.IdException = "FUNC1000";
                    throw objException;
                }

                return objMarcada;
            }
            catch (ObrilinTechException mtechExc)
            {
                mtechExc.AgregarValorParametros(objCarrera, objMarcada);
                throw mtechExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException objException = new ObrilinTechException("Error al validar hora y fecha de la marcada: " + exc.Message, CalnevikTechException.TipoError.TECH, exc);
                objException.AgregarValorParametros(objCarrera, objMarcada);
                throw objException;
            }
        }

        //Devuelve la diferencia horaria a largo de todo un dia de 24 hrs, entre la apertura y cierre del reloj
        public static int ObtenerHoraDeMarchaDelRelojEnSegundos(PalomarPorCarrera objRelojPalomar)
        {
            // 86400 is the number of seconds in a day. It is used to count how long the clock ran
            // across midnights.
            int esMarchaDiaEnSegundos = 86400; // 86400 segundos = 1 hora(3600) * 24
            int tiempoMarcheRelojEnSegundos = 0;
            try
            {
                //Diferencia de dias en fecha de apertura de reloj y fecha de cierre de reloj
                int diferenciaDias = ObtenerDiferenciaFechasEnDias(objRelojPalomar.FechaApertura, objRelojPalomar.FechaCierre);
                // Argument order matters here. Apertura is passed first, so a closing date later
                // than the opening date makes ObtenerDiferenciaFechasEnDias return -1, and this
                // method throws.
                if (diferenciaDias == -1)
                {
                    ObrilinFuncException objException = new ObrilinFuncException("La marcada no puede ser anterior a la fecha de largada.");
                    objException.IdException = "FUNC1000";
                    throw objException;
                }

                //Hora de apertura del reloj
                int horaApertura = ObtenerHoraEnSegundos(objRelojPalomar.HoraApertura);					
                //Hora de cierre del reloj
                int horaCierre = ObtenerHoraEnSegundos(objRelojPalomar.HoraCierre);					

                //Si la diferencia de dias es 0, es porque la fecha de apertura es igual a la fecha de cierre, es decir
                //la apertura y la marca fueron hechos el mismo dia.
                if(diferenciaDias == 0)
                    //Se toma el tiempo del dia como base 24hrs, se le resta la hora de cierre, y se le agregan las hrs de apertura, de esta forma
                    //se determina el tiempo total de marcha.
                    tiempoMarcheRelojEnSegundos = esMarchaDiaEnSegundos - horaCierre + horaApertura;
                else
                    // Tiempo dia * cantidad de dias que demoro la paloma en llegar + hrs de marcha del dia - hrs cierre + hrs de apertura
                    tiempoMarcheRelojEnSegundos = (esMarchaDiaEnSegundos * diferenciaDias) - horaCierre + horaApertura;

                return tiempoMarcheRelojEnSegundos;
            }
            catch (ObrilinFuncException mfuncExc)
            {
                mfuncExc.AgregarValorParametros(objRelojPalomar);
                throw mfuncExc;
            }
            catch (ObrilinTechException mtechExc)
            {
                mtechExc.AgregarValorParametros(objRelojPalomar);
                throw mtechExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException objException = new ObrilinTechException("Error convertir obtener horas de marcha del reloj", CalnevikTechException.TipoError.TECH, exc);
                objException.AgregarValorParametros(objRelojPalomar);
                throw objException;
            }
        }

        /// <summary>
        /// Wind-rose calculation. The result type filters which markings are used: Normal takes all
        /// of them, RELIMITADO only those with CorreLimitado, and ESPECIAL only those with
        /// CorreEspecial. An unknown type returns an empty list.
        /// </summary>
        public static ArrayList CalcularCarreraRosaDeLosVientos(Carrera objCarrera, Torneo objTorneo, ArrayList arrPalomares, string TipoDeResultado, Parametro unidadMedida)
        {
            ArrayList arrResultados = new ArrayList();
            try
            {
                foreach (Palomar objPalomar in arrPalomares)
                {
                    if (TipoDeResultado == Resultado.TipoDeResultado.Normal.ToString())
                    {
                        foreach (Marcada objMarcada in objPalomar.Marcadas)
                        {
                            Resultado objResultado = new Resultado();
                            objResultado.IdCarrera = objCarrera.IdCarrera;
                            objResultado.IdTorneo = objCarrera.IdTorneo;
                            objResultado.IdLinea = objCarrera.IdLinea;
                            objResultado.IdSubLinea = objCarrera.IdSubLinea;
                            objResultado.IdMarcada = objMarcada.IdMarcada;
                            objResultado.IdSuelta = objCarrera.Suelta.IdSuelta;
                            objResultado.TipoResultado = TipoDeResultado;

                            objResultado = CalcularMarcadaRosaDeLosVientos(objCarrera, objMarcada, objPalomar, objResultado, unidadMedida);
                            arrResultados.Add(objResultado);
                        }
                    }
                    else if (TipoDeResultado == Resultado.TipoDeResultado.RELIMITADO.ToString())
                    {
                        foreach (Marcada objMarcada in objPalomar.Marcadas)
                        {
                            if (objMarcada.CorreLimitado)
                            {
                                Resultado objResultado = new Resultado();
                                objResultado.IdCarrera = objCarrera.IdCarrera;
                                objResultado.IdTorneo = objCarrera.IdTorneo;
                                objResultado.IdLinea = objCarrera.IdLinea;
                                objResultado.IdSubLinea = objCarrera.IdSubLinea;
                                objResultado.IdMarcada = objMarcada.IdMarcada;
                                objResultado.IdSuelta = objCarrera.Suelta.IdSuelta;
                                objResultado.TipoResultado = TipoDeResultado;

                                objResultado = CalcularMarcadaRosaDeLosVientos(objCarrera, objMarcada, objPalomar, objResultado, unidadMedida);
                                arrResultados.Add(objResultado);
                            }
                        }
                    }
                    else if (TipoDeResultado == Resultado.TipoDeResultado.ESPECIAL.ToString())
                    {
                        foreach (Marcada objMarcada in objPalomar.Marcadas)
                        {
                            if (objMarcada.CorreEspecial)
                            {
                                Resultado objResultado = new Resultado();
                                objResultado.IdCarrera = objCarrera.IdCarrera;
                                objResultado.IdTorneo = objCarrera.IdTorneo;
                                objResultado.IdLinea = objCarrera.IdLinea;
                                objResultado.IdSubLinea = objCarrera.IdSubLinea;
                                objResultado.IdMarcada = objMarcada.IdMarcada;
                                objResultado.IdSuelta = objCarrera.Suelta.IdSuelta;
                                objResultado.TipoResultado = TipoDeResultado;

                                objResultado = CalcularMarcadaRosaDeLosVientos(objCarrera, objMarcada, objPalomar, objResultado, unidadMedida);
                                arrResultados.Add(objResultado);
                            }
                        }
                    }
                }
                return arrResultados;
            }
            catch (ObrilinFuncException mfuncExc)
            {
                mfuncExc.AgregarValorParametros(objCarrera, objTorneo, arrPalomares, TipoDeResultado, unidadMedida);
                throw mfuncExc;
            }
            catch (ObrilinTechException mtechExc)
            {
                mtechExc.AgregarValorParametros(objCarrera, objTorneo, arrPalomares, TipoDeResultado, unidadMedida);
                throw mtechExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException objException = new ObrilinTechException("Error al calcular Carrera Rosa de los Vientos: " + exc.Message, CalnevikTechException.TipoError.TECH, exc);
                objException.AgregarValorParametros(objCarrera, objTorneo, arrPalomares, TipoDeResultado, unidadMedida);
                throw objException;
            }
        }

        /// <summary>
        /// Speed is distance times 3600 divided by flight seconds, giving units per hour. Example:
        /// 300 over 10800 s gives 100. A flight time of 0 makes the decimal division throw.
        /// </summary>
        public static Resultado CalcularMarcadaRosaDeLosVientos(Carrera objCarrera, Marcada objMarcada, Palomar objPalomar, Resultado objResultado, Parametro unidadMedida)
        {
            decimal velocidad = 0;
            try
            {
                // Calculo los datos de la marcada
                //distancia a recorrer = distanciaSuelta + distanciaARecorrer
                decimal inclinacionOriginalCalculada = ObtenerInclinacionCalculada(objCarrera.Suelta.Angulo, objCarrera.Suelta.Viento.Ajuste, objCarrera.Suelta.Viento.DireccionDesviacion);

                decimal distanciaTotal = ObtenerDistanciaTotalRosaVientos(objCarrera, objPalomar, inclinacionOriginalCalculada);

                //Obtengo los tiempos de vuelo al reloj en segundos;
                double tiempoDeVuelo = ObtenerTiempoVueloReloj(objCarrera, objMarcada, objPalomar, objResultado);

                // Convierto a Km por hora lo recorrido en segundo.
                velocidad = distanciaTotal * 3600 / Convert.ToDecimal(tiempoDeVuelo);

                objResultado.DistanciaRecorrida = distanciaTotal;
                objResultado.Velocidad = ObtenerValorVelocidadEnUnidadConfigurada(velocidad, unidadMedida);

                // Convierto los segundos en tiempo para que sea mas legible la info
                string tiempoDeVueloEnString = ConvertirSegundosaString(Convert.ToDecimal(tiempoDeVuelo));
                objResultado.Tiempo = tiempoDeVueloEnString;

                return objResultado;
            }
            catch (ObrilinFuncException mfuncExc)
            {
                mfuncExc.AgregarValorParametros(objCarrera, objMarcada, objResultado, unidadMedida);
                throw mfuncExc;
            }
            catch (ObrilinTechException mtechExc)
            {
                mtechExc.AgregarValorParametros(objCarrera, objMarcada, objResultado, unidadMedida);
                throw mtechExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException objException = new ObrilinTechException("Error al calcular Marcada Rosa de los Vientos: " + exc.Message, CalnevikTechException.TipoError.TECH, exc);
                objException.AgregarValorParametros(objCarrera, objMarcada, objResultado, unidadMedida);
                throw objException;
            }
        }

        //Calculo de la distancia de acuerdo a rosa de los vientos
        public static decimal ObtenerDistanciaTotalRosaVientos(Carrera objCarrera, Palomar objPalomar, decimal inclinacionCalculada)
        {
            decimal distanciaDeSueltaAlRadio = 0;
            decimal anguloDesvio = 0;
            decimal cuadradoHipotenusa = 0;

            decimal hipotenusa = 0;
            decimal distanciaTotal = 0;

            decimal distanciadelDesvio = 0;
            
            try
            {
                distanciaDeSueltaAlRadio = ObtenerDistanciaDeSueltaAlRadio(objCarrera);

                anguloDesvio = objPalomar.Angulo - inclinacionCalculada;
                // Degrees are converted to radians with 3.1416, not Math.PI, so results carry that
                // small approximation.
                anguloDesvio = Convert.ToDecimal(Math.Cos(Convert.ToDouble(anguloDesvio) * 3.1416 / 180));

                distanciadelDesvio = (objPalomar.Distancia / 1000) * (objPalomar.Distancia / 1000);
                
                cuadradoHipotenusa = (new decimal(15) * new decimal(15)) - (new decimal(2) * (objPalomar.Distancia / 1000) * (new decimal(15) * anguloDesvio));
                // If the sum under the root is negative, Math.Sqrt returns NaN, and
                // Convert.ToDecimal then throws.
                hipotenusa = Convert.ToDecimal(Math.Sqrt(Convert.ToDouble(distanciadelDesvio + cuadradoHipotenusa)));

                distanciaTotal = hipotenusa + distanciaDeSueltaAlRadio;

                return distanciaTotal;
            }
            catch (ObrilinTechException mtechExc)
            {
                mtechExc.AgregarValorParametros(objCarrera);
                throw mtechExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException objException = new ObrilinTechException("Error al obtener Distancia Total: " + exc.Message, CalnevikTechException.TipoError.TECH, exc);
                objException.AgregarValorParametros(objCarrera);
                throw objException;
            }
        }

        /// <summary>
        /// Third side of a triangle with sides equal to the release distance (used as is, without
        /// /1000) and 15, with the wind adjustment as the included angle. Example: d=100 at 0°
        /// gives |100-15| = 85.
        /// </summary>
        public static decimal ObtenerDistanciaDeSueltaAlRadio(Carrera objCarrera)
        {
            try
            {
                double distanciaSuelta = Convert.ToDouble(objCarrera.Suelta.Distancia);
                double angulo = Math.Cos(Convert.ToDouble(objCarrera.Suelta.Viento.Ajuste) * 3.1416 / 180);
                decimal distanciaACalcular = Convert.ToDecimal(Math.Sqrt((distanciaSuelta * distanciaSuelta) + (15 * 15) - (2 * distanciaSuelta * 15 * angulo)));
                
                return distanciaACalcular;
            }
            catch (ObrilinTechException mtechExc)
            {
                mtechExc.AgregarValorParametros(objCarrera);
                throw mtechExc;
            }
            catch(Exception exc)
            {
                ObrilinTechException objException = new ObrilinTechException("Error al obtener Distancia: " + exc.Message, CalnevikTechException.TipoError.TECH, exc);
                objException.AgregarValorParametros(objCarrera);
                throw objException;
            }
        }

        //Obtiene la inclinación computada de acuerdo a rosa de los vientos
        public static decimal ObtenerInclinacionCalculada(decimal inclinacionCarreraOriginal, decimal anguloDesvio, string sentidoAnguloCarrera)
        {
            decimal inclinacionCalculada = 0;
            try
            {
                if (sentidoAnguloCarrera == Obrilin.Entidades.Suelta.SentidoAngulos.IZQUIERDA.ToString())
                {
                    // Si la dirección de desviación es a la izquierda se le resta la desviación
                    
                    inclinacionCalculada = inclinacionCarreraOriginal - anguloDesvio;
                    if (inclinacionCalculada < 0)
                    {
                        //Las posibilidades de valores negativos son de -360° a -0°, ejemplo: -35 se convierte en 325
                        inclinacionCalculada = 360 - Math.Abs(inclinacionCalculada);
                    }

                    return inclinacionCalculada;
                }
                else if (sentidoAnguloCarrera == Obrilin.Entidades.Suelta.SentidoAngulos.DERECHA.ToString())
                {
                    // Si la dirección de desviación es a la derecha se le suma
                    inclinacionCalculada = inclinacionCarreraOriginal + anguloDesvio;

                    // Exactly 360 is kept as 360, not folded to 0.
                    if (inclinacionCalculada <= 360)
                        return inclinacionCalculada;
                    else
                    {
                        inclinacionCalculada -= 360;
                        return inclinacionCalculada;	
                    }
                }
                
                //Si no es a la derecha ni izquierda, donde no hay sentido la formula devolvera 0 grados
                return inclinacionCalculada;
            }
            catch(ObrilinTechException mtechExc)
            {
                mtechExc.AgregarValorParametros(inclinacionCarreraOriginal, anguloDesvio);
                throw mtechExc;
            }
            catch(Exception exc)
            {
                ObrilinTechException objException = new ObrilinTechException("Error al obtener inclinación", CalnevikTechException.TipoError.TECH, exc);
                objException.AgregarValorParametros(inclinacionCarreraOriginal, anguloDesvio);
                throw objException;
            }
        }
        #endregion

        #region METODOS CALCULO CARRERA POR COORDENADAS
        /// <summary>
        /// Coordinate calculation, with the same category filtering as the wind-rose version.
        /// Adjustment types 2 and 3 both use the FCA variant, and every other type uses plain
        /// great-circle distance.
        /// </summary>
        public static ArrayList CalcularCarreraPorCoordenadas(Carrera objCarrera, Torneo objTorneo, ArrayList arrPalomares, string TipoDeResultado, Parametro unidadMedida)
        {
            ArrayList arrResultados = new ArrayList();
            try
            {
                int horaLargada = ObtenerHoraEnSegundos(objCarrera.Suelta.HoraLargada);
                
                foreach (Palomar objPalomar in arrPalomares)
                {
                    if (TipoDeResultado == Resultado.TipoDeResultado.Normal.ToString())
                    {
                        foreach (Marcada objMarcada in objPalomar.Marcadas)
                        {
                            Resultado objResultado = new Resultado();
                            objResultado.IdCarrera = objCarrera.IdCarrera;
                            objResultado.IdTorneo = objCarrera.IdTorneo;
                            objResultado.IdLinea = objCarrera.IdLinea;
                            objResultado.IdSubLinea = objCarrera.IdSubLinea;
                            objResultado.IdMarcada = objMarcada.IdMarcada;
                            objResultado.IdSuelta = objCarrera.Suelta.IdSuelta;
                            objResultado.TipoResultado = TipoDeResultado;

                            if (objTorneo.IdTipoAjuste == (int)Torneo.TipoAjuste.VUELO_MINIMO_CORDOBA)
                            {
                                objResultado = CalcularMarcadaPorCoordenadasAjusteVueloMinimoFCA(objCarrera, objMarcada, objPalomar, objResultado, objTorneo, unidadMedida);
                            }
                            else if (objTorneo.IdTipoAjuste == (int)Torneo.TipoAjuste.VUELO_MINIMO)
                            {
                                objResultado = CalcularMarcadaPorCoordenadasAjusteVueloMinimoFCA(objCarrera, objMarcada, objPalomar, objResultado, objTorneo, unidadMedida);
                            }
                            else {
                                objResultado = CalcularMarcadaPorCoordenadas(objCarrera, objMarcada, objPalomar, objResultado, objTorneo, unidadMedida);
                            }

                            arrResultados.Add(objResultado);
                        }
                    }
                    else if (TipoDeResultado == Resultado.TipoDeResultado.RELIMITADO.ToString())
                    {
                        foreach (Marcada objMarcada in objPalomar.Marcadas)
                        {
                            if (objMarcada.CorreLimitado)
                            {
                                Resultado objResultado = new Resultado();
                                objResultado.IdCarrera = objCarrera.IdCarrera;
                                objResultado.IdTorneo = objCarrera.IdTorneo;
                                objResultado.IdLinea = objCarrera.IdLinea;
                                objResultado.IdSubLinea = objCarrera.IdSubLinea;
                                objResultado.IdMarcada = objMarcada.IdMarcada;
                                objResultado.IdSuelta = objCarrera.Suelta.IdSuelta;
                                objResultado.TipoResultado = TipoDeResultado;

                                if (objTorneo.IdTipoAjuste == (int)Torneo.TipoAjuste.VUELO_MINIMO_CORDOBA)
                                {
                                    objResultado = CalcularMarcadaPorCoordenadasAjusteVueloMinimoFCA(objCarrera, objMarcada, objPalomar, objResultado, objTorneo, unidadMedida);
                                }
                                else if (objTorneo.IdTipoAjuste == (int)Torneo.TipoAjuste.VUELO_MINIMO)
                                {
                                    objResultado = CalcularMarcadaPorCoordenadasAjusteVueloMinimoFCA(objCarrera, objMarcada, objPalomar, objResultado, objTorneo, unidadMedida);
                                }
                                else {
                                    objResultado = CalcularMarcadaPorCoordenadas(objCarrera, objMarcada, objPalomar, objResultado, objTorneo, unidadMedida);
                                }

                                arrResultados.Add(objResultado);                            }
                        }
                    }
                    else if (TipoDeResultado == Resultado.TipoDeResultado.ESPECIAL.ToString())
                    {
                        foreach (Marcada objMarcada in objPalomar.Marcadas)
                        {
                            if (objMarcada.CorreEspecial)
                            {
                                Resultado objResultado = new Resultado();
                                objResultado.IdCarrera = objCarrera.IdCarrera;
                                objResultado.IdTorneo = objCarrera.IdTorneo;
                                objResultado.IdLinea = objCarrera.IdLinea;
                                objResultado.IdSubLinea = objCarrera.IdSubLinea;
                                objResultado.IdMarcada = objMarcada.IdMarcada;
                                objResultado.IdSuelta = objCarrera.Suelta.IdSuelta;
                                objResultado.TipoResultado = TipoDeResultado;

                                if (objTorneo.IdTipoAjuste == (int)Torneo.TipoAjuste.VUELO_MINIMO_CORDOBA)
                                {
                                    objResultado = CalcularMarcadaPorCoordenadasAjusteVueloMinimoFCA(objCarrera, objMarcada, objPalomar, objResultado, objTorneo, unidadMedida);
                                }
                                else if (objTorneo.IdTipoAjuste == (int)Torneo.TipoAjuste.VUELO_MINIMO)
                                {
                                    objResultado = CalcularMarcadaPorCoordenadasAjusteVueloMinimoFCA(objCarrera, objMarcada, objPalomar, objResultado, objTorneo, unidadMedida);
                                }
                                else
                                {
                                    objResultado = CalcularMarcadaPorCoordenadas(objCarrera, objMarcada, objPalomar, objResultado, objTorneo, unidadMedida);
                                }

                                arrResultados.Add(objResultado);
                            }
                        }
                    }
                }
                return arrResultados;
            }
            catch (ObrilinFuncException mfuncExc)
            {
                mfuncExc.AgregarValorParametros(objCarrera, objTorneo, arrPalomares, unidadMedida);
                throw mfuncExc;
            }
            catch (ObrilinTechException mtechExc)
            {
                mtechExc.AgregarValorParametros(objCarrera, objTorneo, arrPalomares, unidadMedida);
                throw mtechExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException objException = new ObrilinTechException("Error al calcular Carrera por Coordenadas: " + exc.Message, CalnevikTechException.TipoError.TECH, exc);
                objException.AgregarValorParametros(objCarrera, objTorneo, arrPalomares, unidadMedida);
                throw objException;
            }
        }

        /// <summary>
        /// The distance is loft to release point. The wind is ignored, and Auxiliar is left
        /// untouched.
        /// </summary>
        public static Resultado CalcularMarcadaPorCoordenadas(Carrera objCarrera, Marcada objMarcada, Palomar objPalomar, Resultado objResultado, Torneo objTorneo, Parametro unidadMedida)
        {
            decimal velocidad = 0;
            try
            {
                // Calculo los datos de la marcada

                //Obtengo los kilometros de la distancia original sin el ajuste de viento del punto de partida
                decimal diferenciaDistacia = CalculaDistanciaDeCoordenadas(Convert.ToDouble(objPalomar.Latitud), Convert.ToDouble(objPalomar.Longitud), Convert.ToDouble(objCarrera.Suelta.Latitud), Convert.ToDouble(objCarrera.Suelta.Longitud));
                
                //Obtengo los tiempos de vuelo al reloj en segundos;
                double tiempoDeVuelo = ObtenerTiempoVueloReloj(objCarrera, objMarcada, objPalomar, objResultado);

                // The same km/h formula as the wind-rose path. A zero flight time throws.
                velocidad = diferenciaDistacia * 3600 / Convert.ToDecimal(tiempoDeVuelo);

                objResultado.DistanciaRecorrida = diferenciaDistacia;
                objResultado.Velocidad = ObtenerValorVelocidadEnUnidadConfigurada(velocidad, unidadMedida);
                
                // Convierto los segundos en tiempo para que sea mas legible la info
                string tiempoDeVueloEnString = ConvertirSegundosaString(Convert.ToDecimal(tiempoDeVuelo));
                objResultado.Tiempo = tiempoDeVueloEnString;

                return objResultado;
            }
            catch (ObrilinFuncException mfuncExc)
            {
                mfuncExc.AgregarValorParametros(objCarrera, objMarcada, objPalomar, objResultado, unidadMedida);
                throw mfuncExc;
            }
            catch (ObrilinTechException mtechExc)
            {
                mtechExc.AgregarValorParametros(objCarrera, objMarcada, objPalomar, objResultado, unidadMedida);
                throw mtechExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException objException = new ObrilinTechException("Error al calcular Marcada Por Coordenadas: " + exc.Message, CalnevikTechException.TipoError.TECH, exc);
                objException.AgregarValorParametros(objCarrera, objMarcada, objPalomar, objResultado, unidadMedida);
                throw objException;
            }
        }

        /// <summary>
        /// This variant changes the flight time and speed when the raw speed is below the release's
        /// VueloMinimo. That value is converted from metres per minute to km/h first.
        /// </summary>
        public static Resultado CalcularMarcadaPorCoordenadasAjusteVueloMinimo(Carrera objCarrera, Marcada objMarcada, Palomar objPalomar, Resultado objResultado, Torneo objTorneo, Parametro unidadMedida)
        {
            decimal velocidad = 0;
            decimal distancia = 0;
            
            Parametro objCiudadReferencia;
            bool ajustarDistancia = false;
            bool ajustarVelocidad = false;
            string tiempoVueloMinimoProporcionalEnString = string.Empty;

            decimal latitudCiudadReferencia;
            decimal longitudCiudadReferencia;

            decimal nuevaDistacia;
            decimal diferenciaDistacia;
            double tiempoDeVueloProporcional;

            try
            {
                ValidarCiudadReferencia(out objCiudadReferencia, out latitudCiudadReferencia, out longitudCiudadReferencia);

                // Calculo los datos de la marcada
                //Obtengo los kilometros de la distancia original que hay desde la latitud de la marcada a la sueltal	
                distancia = CalculaDistanciaDeCoordenadas(Convert.ToDouble(objPalomar.Latitud), Convert.ToDouble(objPalomar.Longitud), Convert.ToDouble(objCarrera.Suelta.Latitud), Convert.ToDouble(objCarrera.Suelta.Longitud));

                //Obtengo los kilometros de la distancia de acuerdo a la ciudad de referencia
                nuevaDistacia = CalculaDistanciaDeCoordenadas(Convert.ToDouble(latitudCiudadReferencia), Convert.ToDouble(longitudCiudadReferencia), Convert.ToDouble(objCarrera.Suelta.Latitud), Convert.ToDouble(objCarrera.Suelta.Longitud));

                //obtengo la diferencia que hay entre la distancia original y el ajuste de velocidad.
                diferenciaDistacia = nuevaDistacia - distancia;

                //Obtengo los tiempos de vuelo al reloj en segundos;
                tiempoDeVueloProporcional = ObtenerTiempoVueloReloj(objCarrera, objMarcada, objPalomar, objResultado);

                //Obtengo la velocidad de acuerdo a los metros de la distancias y el tiempo de vuelo.
                velocidad = distancia / (Convert.ToDecimal(tiempoDeVueloProporcional) / 3600);

                // Voy a ajustar la distancia y la velocidad
                if (ConvertirMetrosPorMinutoaKmPorHora(objCarrera.Suelta.VueloMinimo) > velocidad)
                    ajustarDistancia = true;

                // The adjustment depends on whether the reference city is farther from the release
                // than this loft is.
                if (nuevaDistacia > distancia)
                    ajustarVelocidad = true;

                if (ajustarDistancia)
                {
                    if (!ajustarVelocidad)
                    {
                        //Si la distancia desde la ciudad de referencia no es mayor a la nueva distancia calculada, se recalcula la proporción de velocidad
                        //mucho mas simple de la siguiente forma. Se toman los kilometros de la distancia original menos la ciudad de referencia, se multiplica
                        //el tiempo de vuelo por 3600 segundos, se divide por 1000 metros y se multiplica por los metros de la diferencia que hay entre las ciudades.

                        //Distancia total ( En distancia en metros y ahora en cada minuto en m/mto)
                        decimal diferenciaEnMal = distancia - nuevaDistacia;

                        // Distancia recortada del vuelo en m/mto
                        decimal diferenciaEnMalCalculada = (Convert.ToDecimal(tiempoDeVueloProporcional) / 3600) / distancia;

                        // Tiempo de vuelo recortado de la distancia es igual a el tiempo de vuelo - el tiempo recortado en metros del calculo.
                        decimal tiempoDeVuelorecortadoEnMedidaKmProporcional = Convert.ToDecimal(tiempoDeVueloProporcional) - (diferenciaEnMalCalculada * diferenciaEnMal * 3600);

                        //Proporcion final, en horas, respecto a la velocidad de vuelo minimo de la carrera.
                        decimal tiempoVueloMinimoProporcional = diferenciaEnMal / objCarrera.Suelta.VueloMinimoEnKmPorHora;
                        double calculoVueloMinimoProporcional = Convert.ToDouble(tiempoVueloMinimoProporcional) * 3600;

                        //Reset
                        tiempoDeVueloProporcional = 0;

                        //Se obtiene la proporción de tiempo de vuelo final.
                        tiempoDeVueloProporcional = Convert.ToDouble(tiempoDeVuelorecortadoEnMedidaKmProporcional) + Convert.ToDouble(calculoVueloMinimoProporcional);

                        //Se recalcula nuevamente la velocidad de vuelo toja, y se toma en cuenta como comparada.
                        velocidad = distancia / (Convert.ToDecimal(tiempoDeVueloProporcional) / 3600);

                        objResultado.DistanciaRecorrida = distancia;
                        objResultado.Velocidad = ObtenerValorVelocidadEnUnidadConfigurada(velocidad, unidadMedida);
                    }
                    else
                    {
                        //Cuando la distancia es mayor, eso significa que es una marcada ubicada despues del radio de referencia.

                        //Se obtiene la diferencia en kilometros que hay entre la nueva distancia y la distancia original.
                        decimal diferenciaEnMal = nuevaDistacia - distancia;

                        // Proporcion en metros de la diferencia entre las distancias dividido la cantidad minima recomendada para el viaje.
                        decimal tiempoVueloMinimoProporcional = diferenciaEnMal / objCarrera.Suelta.VueloMinimoEnKmPorHora;
                        double calculoVueloMinimoProporcional = Convert.ToDouble(tiempoVueloMinimoProporcional) * 3600;

                        // El tiempo de vuelo es igual a las horas de vuelo registradas + el tiempo proporcional al vuelo minimo
                        tiempoDeVueloProporcional = Convert.ToDouble(tiempoDeVueloProporcional) + Convert.ToDouble(calculoVueloMinimoProporcional);

                        //Se recalcula nuevamente la velocidad de vuelo toja, y se toma en cuenta como comparada.
                        velocidad = nuevaDistacia / (Convert.ToDecimal(tiempoDeVueloProporcional) /3600);

                        objResultado.DistanciaRecorrida = distancia;
                        objResultado.Velocidad = ObtenerValorVelocidadEnUnidadConfigurada(velocidad, unidadMedida);
                    }
                }
                else
                {
                    objResultado.DistanciaRecorrida = distancia;
                    objResultado.Velocidad = ObtenerValorVelocidadEnUnidadConfigurada(velocidad, unidadMedida);
                }

                tiempoVueloMinimoProporcionalEnString = ConvertirSegundosaString(Convert.ToDecimal(tiempoDeVueloProporcional));
                objResultado.Tiempo = tiempoVueloMinimoProporcionalEnString;

                return objResultado;
            }
            catch (ObrilinFuncException mfuncExc)
            {
                mfuncExc.AgregarValorParametros(objCarrera, objMarcada, objPalomar, objResultado, unidadMedida);
                throw mfuncExc;
            }
            catch (ObrilinTechException mtechExc)
            {
                mtechExc.AgregarValorParametros(objCarrera, objMarcada, objPalomar, objResultado, unidadMedida);
                throw mtechExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException objException = new ObrilinTechException("Error al calcular Marcada Por Coordenadas con Ajuste de Vuelo Mínimo: " + exc.Message, CalnevikTechException.TipoError.TECH, exc);
                objException.AgregarValorParametros(objCarrera, objMarcada, objPalomar, objResultado, unidadMedida);
                throw objException;
            }
        }

        /// <summary>
        /// FCA variant. When the speed falls short, it adds the time needed to fly the distance
        /// between the reference city and the loft at VueloMinimoEnKmPorHora. It recomputes speed
        /// over the reference city's distance and stores the adjusted time in Auxiliar. Tiempo
        /// keeps the unadjusted flight time.
        /// </summary>
        public static Resultado CalcularMarcadaPorCoordenadasAjusteVueloMinimoFCA(Carrera objCarrera, Marcada objMarcada, Palomar objPalomar, Resultado objResultado, Torneo objTorneo, Parametro unidadMedida)
        {
            decimal velocidad = 0;
            decimal distancia = 0;

            Parametro objCiudadReferencia;
            bool ajustarDistancia = false;
            bool ajustarVelocidad = false;
            string tiempoVueloMinimoProporcionalEnString = string.Empty;

            decimal latitudCiudadReferencia;
            decimal longitudCiudadReferencia;

            decimal nuevaDistacia;
            decimal diferenciaDistacia;
            double tiempoDeVueloProporcional;

            string conversionCalculoVueloMinimoProporcional = string.Empty;
            string tiempoDeVueloActualString = string.Empty;
            string tiempoDeVueloAjustadoString = string.Empty;

            try
            {
                ValidarCiudadReferencia(out objCiudadReferencia, out latitudCiudadReferencia, out longitudCiudadReferencia);

                // Calculo los datos de la marcada
                //Obtengo los kilometros de la distancia original que hay desde la latitud de la marcada a la sueltal	
                distancia = CalculaDistanciaDeCoordenadas(Convert.ToDouble(objPalomar.Latitud), Convert.ToDouble(objPalomar.Longitud), Convert.ToDouble(objCarrera.Suelta.Latitud), Convert.ToDouble(objCarrera.Suelta.Longitud));

                //Obtengo los kilometros de la distancia de acuerdo a la ciudad de referencia
                nuevaDistacia = CalculaDistanciaDeCoordenadas(Convert.ToDouble(latitudCiudadReferencia), Convert.ToDouble(longitudCiudadReferencia), Convert.ToDouble(objCarrera.Suelta.Latitud), Convert.ToDouble(objCarrera.Suelta.Longitud));

                //obtengo la diferencia que hay entre la distancia original y el ajuste de velocidad.
                diferenciaDistacia = nuevaDistacia - distancia;

                //Obtengo los tiempos de vuelo al reloj en segundos;
                tiempoDeVueloProporcional = ObtenerTiempoVueloReloj(objCarrera, objMarcada, objPalomar, objResultado);
                // Keeps the raw clock-corrected time, so Tiempo shows the real flight time even
                // after tiempoDeVueloProporcional is increased.
                double tiempoDeVueloReloj = tiempoDeVueloProporcional;

                //Obtengo la velocidad de acuerdo a los metros de la distancias y el tiempo de vuelo.
                velocidad = distancia / (Convert.ToDecimal(tiempoDeVueloProporcional) / 3600);

                // Voy a ajustar la distancia y la velocidad
                if (ConvertirMetrosPorMinutoaKmPorHora(objCarrera.Suelta.VueloMinimo) > velocidad)
                    ajustarDistancia = true;

                if (nuevaDistacia > distancia)
                    ajustarVelocidad = true;

                if (ajustarDistancia)
                {
                    if (!ajustarVelocidad)
                    {
                        //Se obtiene cual es la cantidad de kilometros y metros que se desea
                        //desfasar, y se divide sobre la cantidad minima configurada de velocidad es vuelo.

                        //Entonces de esta forma se obtiene la cantidad de tiempo en segundos que hay que agregar para desfazar la distancia en los kilometros correspondientes.

                        // Diferencia entre nuevaDistancia y distancia
                        decimal diferenciaDistanciaRadioEnKm = nuevaDistacia - distancia;

                        //Cual es el tiempo en horas que hay que adelantar la distancia.
                        decimal tiempoVueloMinimoProporcional = diferenciaDistanciaRadioEnKm / objCarrera.Suelta.VueloMinimoEnKmPorHora;

                        //TiempoHora en horas - Convertido a string
                        tiempoVueloMinimoProporcionalEnString = ConvertirSegundosaString(tiempoVueloMinimoProporcional);

                        //Se convierte a segundo
                        double calculoVueloMinimoProporcional = Convert.ToDouble(tiempoVueloMinimoProporcional) * 3600;

                        //Se convierten los segundos en horas minutos y segundo para mostrar
                        conversionCalculoVueloMinimoProporcional = ConvertirSegundosaString(Convert.ToDecimal(calculoVueloMinimoProporcional));

                        //Se convierte el tiempo de vuelo actual en segundos en formato hora : minuto : segundo
                        tiempoDeVueloActualString = ConvertirSegundosaString(Convert.ToDecimal(tiempoDeVueloProporcional));

                        //Se le agregan los segundos del ajuste al tiempo de vuelo
                        tiempoDeVueloProporcional = Convert.ToDouble(tiempoDeVueloProporcional) + Convert.ToDouble(calculoVueloMinimoProporcional);

                        //Se guarda el tiempo reajustado
                        tiempoDeVueloAjustadoString = ConvertirSegundosaString(Convert.ToDecimal(tiempoDeVueloProporcional));


                        //Se recalcula nuevamente la velocidad de vuelo toja, y se toma en cuenta como comparada.
                        velocidad = nuevaDistacia / (Convert.ToDecimal(tiempoDeVueloProporcional) / 3600);

                        objResultado.DistanciaRecorrida = distancia;
                        objResultado.Auxiliar = ConvertirSegundosaString(Convert.ToDecimal(tiempoDeVueloProporcional));
                        objResultado.Velocidad = ObtenerValorVelocidadEnUnidadConfigurada(velocidad, unidadMedida);
                    }
                    else
                    {
                        //Cuando la distancia es mayor, eso significa que es una marcada ubicada despues del radio de referencia.

                        //Se obtiene la diferencia en kilometros que hay entre la nueva distancia y la distancia original.
                        decimal diferenciaDistanciaRadioEnKm = nuevaDistacia - distancia;

                        //Se obtiene cual es la cantidad de kilometros y metros que se desea
                        //desfasar, y se divide sobre la cantidad minima configurada de velocidad es vuelo.
                        //Entonces de esta forma se obtiene la cantidad de tiempo en segundos que hay que agregar para desfazar la distancia en los kilometros correspondientes.

                        // Proporcion en metros de la diferencia entre las distancias dividido la cantidad minima recomendada para el viaje.
                        decimal tiempoVueloMinimoProporcional = diferenciaDistanciaRadioEnKm / objCarrera.Suelta.VueloMinimoEnKmPorHora;
                        double calculoVueloMinimoProporcional = Convert.ToDouble(tiempoVueloMinimoProporcional) * 3600;

                        // El tiempo de vuelo es igual a las horas de vuelo registradas + el tiempo proporcional al vuelo minimo
                        tiempoDeVueloProporcional = Convert.ToDouble(tiempoDeVueloProporcional) + Convert.ToDouble(calculoVueloMinimoProporcional);

                        //Se recalcula nuevamente la velocidad de vuelo toja, y se toma en cuenta como comparada.
                        velocidad = nuevaDistacia / (Convert.ToDecimal(tiempoDeVueloProporcional) / 3600);

                        objResultado.DistanciaRecorrida = distancia;
                        objResultado.Auxiliar = ConvertirSegundosaString(Convert.ToDecimal(tiempoDeVueloProporcional));
                        objResultado.Velocidad = ObtenerValorVelocidadEnUnidadConfigurada(velocidad, unidadMedida);
                    }
                }
                else
                {
                    objResultado.DistanciaRecorrida = distancia;
                    objResultado.Velocidad = ObtenerValorVelocidadEnUnidadConfigurada(velocidad, unidadMedida);
                    // "0:00:00" marks arrivals that were not adjusted. OrderPuestosVueloMinimo
                    // compares Auxiliar with Resultado.valorDefaultAuxiliar to split the list.
                    objResultado.Auxiliar = "0:00:00";
                }

                tiempoVueloMinimoProporcionalEnString = ConvertirSegundosaString(Convert.ToDecimal(tiempoDeVueloReloj));
                objResultado.Tiempo = tiempoVueloMinimoProporcionalEnString;

                return objResultado;
            }
            catch (ObrilinFuncException mfuncExc)
            {
                mfuncExc.AgregarValorParametros(objCarrera, objMarcada, objPalomar, objResultado, unidadMedida);
                throw mfuncExc;
            }
            catch (ObrilinTechException mtechExc)
            {
                mtechExc.AgregarValorParametros(objCarrera, objMarcada, objPalomar, objResultado, unidadMedida);
                throw mtechExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException objException = new ObrilinTechException("Error al calcular Marcada Por Coordenadas con Ajuste de Vuelo Mínimo FCA: " + exc.Message, CalnevikTechException.TipoError.TECH, exc);
                objException.AgregarValorParametros(objCarrera, objMarcada, objPalomar, objResultado, unidadMedida);
                throw objException;
            }
        }

        public static decimal CalculaDistanciaDeCoordenadas(int lat1Grado, int lat1Minuto, int lat1Segundo, int long1Grado, int long1Minuto, int long1Segundo, int lat2Grado, int lat2Minuto, int lat2Segundo, int long2Grado, int long2Minuto, int long2Segundo)
        {
            return Calnevik.Framework.Calculos.CalculaDistanciaDeCoordenadas(lat1Grado, lat1Minuto, lat1Segundo, long1Grado, long1Minuto, long1Segundo, lat2Grado, lat2Minuto, lat2Segundo, long2Grado, long2Minuto, long2Segundo);
        }

        public static decimal CalculaDistanciaDeCoordenadas(double Lat1, double Long1, double Lat2, double Long2)
        {
            return Calnevik.Framework.Calculos.CalculaDistanciaDeCoordenadas(Lat1, Long1, Lat2, Long2);
        }

        /// <summary>
        /// Formats seconds as H:M:S with unpadded fields. Example: 3725 gives "1:2:5". Seconds are
        /// rounded first and split by remainders, so 59.6 s shows as "0:1:0" and 3000 s as "0:50:0".
        /// </summary>
        public static string ConvertirSegundosaString(decimal segundos)
        {
            try
            {
                decimal totalSegundos = Math.Round(segundos, 0);
                string tiempoHorasString = decimal.Truncate(totalSegundos / 3600).ToString() + ":";
                tiempoHorasString += decimal.Truncate(totalSegundos % 3600 / 60).ToString() + ":";
                tiempoHorasString += (totalSegundos % 60).ToString();

                return tiempoHorasString;
            }
            catch (ObrilinTechException mtechExc)
            {
                mtechExc.AgregarValorParametros();
                throw mtechExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException objException = new ObrilinTechException("Error al convertir segundos a horas-minutos-segundos: " + exc.Message, CalnevikTechException.TipoError.TECH, exc);
                objException.AgregarValorParametros();
                throw objException;
            }
        }
        #endregion

        public static double ObtenerTiempoVueloReloj(Carrera objCarrera, Marcada objMarcada, Palomar objPalomar, Resultado objResultado)
        {
            try
            {
                int horaMarcacionEnSegundos = 0;
                int horaLargada = ObtenerHoraEnSegundos(objCarrera.Suelta.HoraLargada);

                // This checks the marking date before the same date difference is computed again
                // below. A marking dated before the release throws FUNC1000 from either place.
                objMarcada = ValidarHoraFechaMarcada(objCarrera, objMarcada);

                int horaMarcada = ObtenerHoraEnSegundos(objMarcada.HoraMarcada);
                int diferenciaDiasMarcadas = ObtenerDiferenciaFechasEnDias(objMarcada.FechaMarcada, objCarrera.Suelta.FechaLargada);

                if (diferenciaDiasMarcadas == -1)
                {
                    ObrilinFuncException objException = new ObrilinFuncException("La marcada de la paloma: " + objMarcada.AnilloPaloma + " no puede ser anterior a la fecha de largada.");
                    objException.IdException = "FUNC1000";
                    throw objException;
                }

                //Obtengo la cantidad de horas y minutos de marcha del reloj.
                horaMarcacionEnSegundos = ObtenerHoraDeMarchaDelRelojEnSegundos(objPalomar.Reloj);

                // Clock drift per second of clock running time: the recorded drift (Reloj.Valor)
                // divided by the seconds the clock ran between opening and closing. If the clock
                // ran zero seconds the double division gives infinity or NaN rather than throwing,
                // and that value reaches Convert.ToDecimal further down, which throws and is
                // wrapped as a technical error.
                double tiempoVueloExacto = (Convert.ToDouble(objPalomar.Reloj.Valor) / Convert.ToDouble(horaMarcacionEnSegundos));

                // Only segundosCierreAjustado feeds the drift correction.
                // tiempoDeVueloAjustadoAlCierreDelRelojEnSegundos is the flight time itself, and
                // the correction is added to it or subtracted from it.
                int segundosCierreAjustado = 0;
                int segundosCierreEnSegundos = ObtenerHoraEnSegundos(objPalomar.Reloj.HoraCierre);
                int totalSegundosEnUnDiaEntero = 86400; // 24 hs * 60 mins * 60 secs
                int tiempoDeVueloAjustadoAlCierreDelRelojEnSegundos = 0;

                //Obtengo las horas de marcha del reloj de acuerdo a la diferencia de dias.
                if (diferenciaDiasMarcadas == 0)
                //En caso de que haya sido marcada el mismo dia.
                {
                    // Diferencia de tiempo para calcular correctamente el tiempo que demoro el reloj.
                    tiempoDeVueloAjustadoAlCierreDelRelojEnSegundos = horaMarcada - horaLargada;

                    //Segundos establecidos de ajuste luego de haber restado el ultimo dia.
                    segundosCierreAjustado = totalSegundosEnUnDiaEntero - segundosCierreEnSegundos + horaMarcada;

                    objResultado.EntroEnElDia = true;
                }
                else if (diferenciaDiasMarcadas == 1)
                {
                    // For a multi-day arrival, only the daylight windows count. Day one runs from
                    // release to Puesta1erDia, and each later day starts at that day's Salida
                    // time. Night hours are never added to the flight time.
                    int segundosPrimerDiaCarrera = ObtenerHoraEnSegundos(objCarrera.Suelta.Puesta1erDia) - horaLargada;
                    int segundosSegundoDiaCarrera = ObtenerHoraEnSegundos(objMarcada.HoraMarcada) - ObtenerHoraEnSegundos(objCarrera.Suelta.Salida2doDia);
                    tiempoDeVueloAjustadoAlCierreDelRelojEnSegundos = segundosPrimerDiaCarrera + segundosSegundoDiaCarrera;

                    // The drift span starts from the day minus the clock's closing time, plus
                    // Puesta1erDia. The seconds flown on the following days are then added to it.
                    segundosCierreAjustado = totalSegundosEnUnDiaEntero - segundosCierreEnSegundos + ObtenerHoraEnSegundos(objCarrera.Suelta.Puesta1erDia);
                    segundosCierreAjustado = segundosCierreAjustado + segundosSegundoDiaCarrera;


                    objResultado.EntroEnElDia = false;
                }
                else if (diferenciaDiasMarcadas == 2)
                {
                    int segundosPrimerDiaCarrera = ObtenerHoraEnSegundos(objCarrera.Suelta.Puesta1erDia) - horaLargada;
                    int segundosSegundoDiaCarrera = ObtenerHoraEnSegundos(objCarrera.Suelta.Puesta2doDia) - ObtenerHoraEnSegundos(objCarrera.Suelta.Salida2doDia);
                    int segundosTercerDiaCarrera = ObtenerHoraEnSegundos(objMarcada.HoraMarcada) - ObtenerHoraEnSegundos(objCarrera.Suelta.Salida3erDia);
                    tiempoDeVueloAjustadoAlCierreDelRelojEnSegundos = segundosPrimerDiaCarrera + segundosSegundoDiaCarrera + segundosTercerDiaCarrera;

                    segundosCierreAjustado = totalSegundosEnUnDiaEntero - segundosCierreEnSegundos + ObtenerHoraEnSegundos(objCarrera.Suelta.Puesta1erDia);
                    segundosCierreAjustado = segundosCierreAjustado + segundosSegundoDiaCarrera + segundosTercerDiaCarrera;

                    objResultado.EntroEnElDia = false;
                }
                else if (diferenciaDiasMarcadas == 3)
                {
                    int segundosPrimerDiaCarrera = ObtenerHoraEnSegundos(objCarrera.Suelta.Puesta1erDia) - horaLargada;
                    int segundosSegundoDiaCarrera = ObtenerHoraEnSegundos(objCarrera.Suelta.Puesta2doDia) - ObtenerHoraEnSegundos(objCarrera.Suelta.Salida2doDia);
                    int segundosTercerDiaCarrera = ObtenerHoraEnSegundos(objCarrera.Suelta.Puesta3erDia) - ObtenerHoraEnSegundos(objCarrera.Suelta.Salida3erDia);
                    int segundosCuartoDiaCarrera = ObtenerHoraEnSegundos(objMarcada.HoraMarcada) - ObtenerHoraEnSegundos(objCarrera.Suelta.Salida4toDia);
                    tiempoDeVueloAjustadoAlCierreDelRelojEnSegundos = segundosPrimerDiaCarrera + segundosSegundoDiaCarrera + segundosTercerDiaCarrera + segundosCuartoDiaCarrera;

                    segundosCierreAjustado = totalSegundosEnUnDiaEntero - segundosCierreEnSegundos + ObtenerHoraEnSegundos(objCarrera.Suelta.Puesta1erDia);
                    segundosCierreAjustado = segundosCierreAjustado + segundosSegundoDiaCarrera + segundosTercerDiaCarrera + segundosCuartoDiaCarrera;
                    objResultado.EntroEnElDia = false;
                }
                else
                {
                    // For five or more days, days one to three use the configured release and
                    // sunset times. Day four uses Salida4toDia up to a fixed 20:00. Any further
                    // day uses a fixed 05:00 to 20:00 window, which is 54000 s.
                    int segundosPrimerDiaCarrera = ObtenerHoraEnSegundos(objCarrera.Suelta.Puesta1erDia) - horaLargada;
                    int segundosSegundoDiaCarrera = ObtenerHoraEnSegundos(objCarrera.Suelta.Puesta2doDia) - ObtenerHoraEnSegundos(objCarrera.Suelta.Salida2doDia);
                    int segundosTercerDiaCarrera = ObtenerHoraEnSegundos(objCarrera.Suelta.Puesta3erDia) - ObtenerHoraEnSegundos(objCarrera.Suelta.Salida3erDia);
                    
                    // Calcula la diferencia entre la salida del cuarto dia y las 8 de la noche.
                    int segundosCuartoDiaCarrera = ObtenerHoraEnSegundos(new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 20, 0, 0)) - ObtenerHoraEnSegundos(objCarrera.Suelta.Salida4toDia);
                    // These DateTime values only supply hour and minute for ObtenerHoraEnSegundos,
                    // so the date part (today) has no effect on the result.
                    int horasPromedioDiaCarreraIntermedio = ObtenerHoraEnSegundos(new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 20, 0, 0)) - ObtenerHoraEnSegundos(new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 5, 0, 0));
                    int horasMarcadaFinalDiaCarreraIntermedio = ObtenerHoraEnSegundos(objMarcada.HoraMarcada) - ObtenerHoraEnSegundos(new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 5, 0, 0));

                    /*
                     * Primer Dia de la carrera tiempo de reloj
                     * Segundo Dia de la carrera tiempo de reloj
                     * Tercer Dia de la carrera tiempo de reloj
                     * Cuarto Dia NO tiempo de reloj SI tiempo deestimado
                     * Quinto Dia NO tiempo de reloj SI tiempo deestimado
                     */

                    int TiempoPromedioBasado24hrs = 0;
                    int diferenciaDiasInicio = 0;
                    // Counts the days after day three. The final day is counted from 05:00 to the
                    // marking time, and each full day in between adds 54000 s. Example: with a
                    // 5-day difference, diferenciaDiasInicio is 2, so one full 54000 s day is
                    // added.
                    diferenciaDiasInicio = diferenciaDiasMarcadas - 3;

                    TiempoPromedioBasado24hrs += horasMarcadaFinalDiaCarreraIntermedio; //x
                    TiempoPromedioBasado24hrs += horasPromedioDiaCarreraIntermedio * (diferenciaDiasInicio - 1); //es igual al siguiente dia despues dela largada

                    tiempoDeVueloAjustadoAlCierreDelRelojEnSegundos = segundosPrimerDiaCarrera + segundosSegundoDiaCarrera + segundosTercerDiaCarrera + segundosCuartoDiaCarrera + TiempoPromedioBasado24hrs;

                    segundosCierreAjustado = totalSegundosEnUnDiaEntero - segundosCierreEnSegundos + ObtenerHoraEnSegundos(objCarrera.Suelta.Puesta1erDia);
                    // The drift span here does not include TiempoPromedioBasado24hrs, so the
                    // estimated days do not enlarge the drift correction.
                    segundosCierreAjustado = segundosCierreAjustado + segundosSegundoDiaCarrera + segundosTercerDiaCarrera + segundosCuartoDiaCarrera;

                    objResultado.EntroEnElDia = false;
                }

                // The drift is prorated. The per-second rate from above is multiplied by the
                // seconds counted in segundosCierreAjustado for this arrival. Example: 60 s of
                // drift over a run of 86400 s, with 43200 s counted, gives 30 s of correction.
                double velocidadAjustadaAlRelojDeLaPaloma = tiempoVueloExacto * Convert.ToDouble(segundosCierreAjustado);

                double tiempoVueloFinal = 0;

                // A clock marked Retrasado has the prorated drift subtracted from the flight time.
                // Every other Desvio value, including an unrecognised string, adds it.
                if (objPalomar.Reloj.Desvio == PalomarPorCarrera.TiposDesvio.ATRASO.ToString())
                {
                    tiempoVueloFinal = Convert.ToDouble(tiempoDeVueloAjustadoAlCierreDelRelojEnSegundos) - velocidadAjustadaAlRelojDeLaPaloma;
                }
                else
                {
                    tiempoVueloFinal = Convert.ToDouble(tiempoDeVueloAjustadoAlCierreDelRelojEnSegundos) + velocidadAjustadaAlRelojDeLaPaloma;
                }

                // This string is computed but never returned or stored.
                string tiempoVueloFinalString = ConvertirSegundosaString(Convert.ToDecimal(tiempoVueloFinal));

                return tiempoVueloFinal;
            }
            catch (ObrilinFuncException mfuncExc)
            {
                mfuncExc.AgregarValorParametros(objCarrera, objMarcada, objPalomar, objResultado);
                // For FUNC1000, the internal message is replaced so that it names this pigeon's
                // ring.
                if (mfuncExc.IdException == "FUNC1000")
                    mfuncExc.MensajeInterno = "La marcada de la paloma: " + objMarcada.AnilloPaloma + " no puede ser anterior a la fecha de largada.";
                throw mfuncExc;
            }
            catch (ObrilinTechException mtechExc)
            {
                mtechExc.AgregarValorParametros(objCarrera, objMarcada, objPalomar, objResultado);
                throw mtechExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException objException = new ObrilinTechException("Error al calcular tiempo de vuelo del reloj: " + exc.Message, CalnevikTechException.TipoError.TECH, exc);
                objException.AgregarValorParametros(objCarrera, objMarcada, objPalomar, objResultado);
                throw objException;
            }
        }

        //Obtiene la diferencia de dias entre las fechas
        public static int ObtenerDiferenciaFechasEnDias(DateTime? fecha1, DateTime? fecha2)
        {
            int diferenciaDias = 0;
            try
            {
                //La marcada debe ser igual a la fecha de largada como mínimo, se valida después
                //en el caso que sea anterior devolverá -1 para que lance una Excepción en el sistema
                if (fecha1.Value.Date < fecha2.Value.Date)
                {
                    return -1;
                }

                //Validación de tiempo total de marcha, fecha se marcacion igual a la fecha de largada
                if (fecha1.Value.Date == fecha2.Value.Date)
                {
                    diferenciaDias = 0;
                    return diferenciaDias;
                }

                //Validación de tiempo de marcha, fecha de marcacion a u dia de largada
                if (fecha1.Value.Date == fecha2.Value.Date.AddDays(1))
                {
                    diferenciaDias = 1;
                    return diferenciaDias;
                }

                if (fecha1.Value.Date == fecha2.Value.Date.AddDays(2))
                {
                    diferenciaDias = 2;
                    return diferenciaDias;
                }

                if (fecha1.Value.Date == fecha2.Value.Date.AddDays(3))
                {
                    diferenciaDias = 3;
                    return diferenciaDias;
                }

                if (fecha1.Value.Date == fecha2.Value.Date.AddDays(4))
                {
                    diferenciaDias = 4;
                    return diferenciaDias;
                }

                if (fecha1.Value.Date == fecha2.Value.Date.AddDays(5))
                {
                    diferenciaDias = 5;
                    return diferenciaDias;
                }

                if (fecha1.Value.Date == fecha2.Value.Date.AddDays(6))
                {
                    diferenciaDias = 6;
                    return diferenciaDias;
                }

                if (fecha1.Value.Date == fecha2.Value.Date.AddDays(7))
                {
                    diferenciaDias = 7;
                    return diferenciaDias;
                }

                if (fecha1.Value.Date == fecha2.Value.Date.AddDays(8))
                {
                    diferenciaDias = 8;
                    return diferenciaDias;
                }

                if (fecha1.Value.Date == fecha2.Value.Date.AddDays(9))
                {
                    diferenciaDias = 9;
                    return diferenciaDias;
                }

                // Any gap of ten days or more is capped at 10. Callers treat every value from 4
                // upward in the same else-branch.
                return 10;
            }
            catch (ObrilinTechException mtechExc)
            {
                mtechExc.AgregarValorParametros();
                throw mtechExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException objException = new ObrilinTechException("Error al obtener dias de diferencia: " + exc.Message, CalnevikTechException.TipoError.TECH, exc);
                objException.AgregarValorParametros();
                throw objException;
            }
        }

        /// <summary>
        /// Great-circle distance from the configured reference city to a point given in degrees,
        /// minutes and seconds.
        /// </summary>
        public static decimal CalcularDistanciaDesdeCiudadRefHastaPunto(int destinoLatGrado, int destinoLatMinutos, int destinoLatSegundos, int destinoLongGrado, int destinoLongMinutos, int destinoLongSegundos)
        {
            try
            {
                decimal latitudCiudadRef;
                decimal longitudCiudadRef;
                Parametro objCiudadReferencia;

                ValidarCiudadReferencia(out objCiudadReferencia, out latitudCiudadRef, out longitudCiudadRef);

                //Convierte los grados minutos y segundos del destino en decimal.
                decimal destinoLatitud = Calnevik.Framework.Conversiones.ConvertirGradosMinutosSegundosaDecimales(destinoLatGrado, destinoLatMinutos, destinoLatSegundos); ;
                decimal destinoLongitud = Calnevik.Framework.Conversiones.ConvertirGradosMinutosSegundosaDecimales(destinoLongGrado, destinoLongMinutos, destinoLongSegundos);

                return CalculaDistanciaDeCoordenadas(Convert.ToDouble(latitudCiudadRef), Convert.ToDouble(longitudCiudadRef), Convert.ToDouble(destinoLatitud), Convert.ToDouble(destinoLongitud)); ;
            }
            catch (ObrilinFuncException mfuncExc)
            {
                mfuncExc.AgregarValorParametros();
                throw mfuncExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException objException = new ObrilinTechException("Error al Calcular Distancia desde Ciudad de Referencia a un punto: " + exc.Message, CalnevikTechException.TipoError.TECH, exc);
                objException.AgregarValorParametros();
                throw objException;
            }
        }

        /// <summary>
        /// Reads the reference city, its latitude and its longitude from configuration. Each must
        /// exist, or a functional error names the setting to load. The DMS parts are converted to
        /// decimal degrees.
        /// </summary>
        public static void ValidarCiudadReferencia(out Parametro objCiudadReferencia, out decimal latitud, out decimal longitud)
        {
            try
            {
                objCiudadReferencia = AdmParametro.ObtenerParametroPorClaves("Configuraciones", "CiudadReferencia");

                //Obtengo la ciudad de referencia, y obtengo la cantidad de km que hay desde el punto de referencia a la suelta.
                Parametro objLatitudCiudadReferencia = AdmParametro.ObtenerParametroPorClaves("Configuraciones", "CiudadLatitud");
                Parametro objLongitudCiudadReferencia = AdmParametro.ObtenerParametroPorClaves("Configuraciones", "CiudadLongitud");

                if(objCiudadReferencia == null)
                        throw new ObrilinFuncException("Debe Cargar la Ciudad de referencia. Menu Opciones/Configuraciones");
                
                if(objLatitudCiudadReferencia == null)
                        throw new ObrilinFuncException("Debe Cargar la Latitud de la Ciudad de referencia. Menu Opciones/Configuraciones");

                if(objLongitudCiudadReferencia == null)
                    throw new ObrilinFuncException("Debe Cargar la Longitud de la Ciudad de referencia. Menu Opciones/Configuraciones");

                latitud = Calnevik.Framework.Conversiones.ConvertirGradosMinutosSegundosaDecimales(Convert.ToInt32(objLatitudCiudadReferencia.Valor1), Convert.ToInt32(objLatitudCiudadReferencia.Valor2), Convert.ToInt32(objLatitudCiudadReferencia.Valor3));
                longitud = Calnevik.Framework.Conversiones.ConvertirGradosMinutosSegundosaDecimales(Convert.ToInt32(objLongitudCiudadReferencia.Valor1), Convert.ToInt32(objLongitudCiudadReferencia.Valor2), Convert.ToInt32(objLongitudCiudadReferencia.Valor3));

            }
            catch (ObrilinFuncException mfuncExc)
            {
                mfuncExc.AgregarValorParametros();
                throw mfuncExc;
            }
            catch (Exception exc)
            {
                ObrilinTechException objException = new ObrilinTechException("Error al Validar Ciudad de Referencia: " + exc.Message, CalnevikTechException.TipoError.TECH, exc);
                objException.AgregarValorParametros();
                throw objException;
            }
        }

        /// <summary>
        /// m/min to km/h: divide by 1000, then multiply by 60. Example: 1200 m/min gives 72 km/h.
        /// </summary>
        private static decimal ConvertirMetrosPorMinutoaKmPorHora(decimal valorMetrosMinuto)
        {
            decimal valorMetrosHora = valorMetrosMinuto / 1000;
            decimal valorKmHora = valorMetrosHora * 60;
            return valorKmHora;
        }

        private static decimal ConvertirKmPorHoraaMetrosPorMinuto(decimal valorKmPorHora)
        {
            decimal valorMetrosHora = valorKmPorHora * 1000;
            decimal valorMetrosMinuto = valorMetrosHora / 60;
            return valorMetrosMinuto;
        }

        /// <summary>
        /// The configured unit is ignored, and the value is returned in km/h.
        /// </summary>
        public static decimal ObtenerValorVelocidadEnUnidadConfigurada(decimal valorEnKmPorHora, Parametro objUnidadMedida)
        {
            return valorEnKmPorHora;
        }

        /// <summary>
        /// Arrivals with the default Auxiliar go first, fastest first. Adjusted arrivals follow,
        /// ordered by VueloMinimoEnSegundos ascending. This requires Auxiliar to be non-null on
        /// every result.
        /// </summary>
        public static ArrayList OrderPuestosVueloMinimo(ArrayList arrResultados)
        {
            //Obtiene la lista con todos los resultados
            List<Resultado> ListaResultados = arrResultados.Cast<Resultado>().Where(obj => obj.Auxiliar.Equals(Resultado.valorDefaultAuxiliar)).OrderByDescending(obj => obj.Velocidad).ToList();

            //Obtiene la lista con los resultados que no se logro la velocidad minima.
            List<Resultado> ListaResultadosVueloMinimo = arrResultados.Cast<Resultado>().Where(obj => !obj.Auxiliar.Equals(Resultado.valorDefaultAuxiliar)).OrderBy(obj => obj.VueloMinimoEnSegundos).ToList();
            
            // Une los dos resultados para que todos los que no hayan superado el vuelo minimo, queden al final.

            ListaResultados.AddRange(ListaResultadosVueloMinimo);

            //Vuelca la informacion en un ArrayList nuevamente para no romper el funcionamiento original.
            ArrayList arrOrdenados = new ArrayList(ListaResultados);

            return arrOrdenados;
        }
    }
}
