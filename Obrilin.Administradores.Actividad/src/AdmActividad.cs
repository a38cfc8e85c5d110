/*
 * Validates and saves the tournament data (carreras, sueltas, census entries, cities, users)
 * through the Adm* data managers, runs cascading deletes, and computes the distance from a release
 * point to a palomar. Every public method follows the same error pattern: a broken rule raises
 * ObrilinFuncException, an unexpected error is wrapped in ObrilinTechException with
 * TipoError.Sistema, and the call's arguments are attached with AgregarValorParametros before
 * rethrowing. Deletes cascade from torneo to líneas, then sublíneas, then carreras. Each of those
 * levels opens its own ContextZ in Commitable mode, commits after its last step and rolls back in
 * every catch.
 */
using System;
using System.Data;
using System.Collections;
using Obrilin.Exceptions;
using Obrilin.Entidades;
using Calnevik.DAC.SqlServerCe;
using Obrilin.Administradores.Entidad;
using Calnevik.Framework;
using Parametro = Obrilin.Entidades.Parametro;

namespace Obrilin.Administradores.Actividad
{
    /// <summary>
    /// Stateless static facade; all state lives in the Adm* managers and the ambient ContextZ
    /// connection that CerrarConexiones disposes.
    /// </summary>
    public class AdmActividad
    {

        /// <summary>
        /// Saves a carrera's counts and its suelta, inserting the suelta when it is new, and
        /// returns the same objCarrera instance with its suelta ids filled in.
        /// </summary>
        public static Carrera ActualizarCarrera(Carrera objCarrera,Torneo objTorneo)
        {
            try
            {
                // Zero counts are rejected, but negative counts are not checked here.
                if (objCarrera.CantiPalomas == 0) throw new ObrilinFuncException("Debe ingresar la cantidad de Palomas que compitieron");
                if (objCarrera.CantiPuestos == 0) throw new ObrilinFuncException("Debe ingresar la cantidad de Puestos de la carrera");
                // The place limit depends on the tournament's scoring system: at most 30 places
                // with TABLA_DE_PUNTAJES and 100 with VICENTE_LOPEZ. Any other scoring system gets
                // no upper limit here, so 150 places pass only in that case.
                if (objTorneo.SistemaDePuntaje == (int)Torneo.TiposPuntaje.TABLA_DE_PUNTAJES && objCarrera.CantiPuestos > 30) throw new ObrilinFuncException("Al utilizar el sistema de puntaje Tabla de Puntajes, la cantidad de puestos no puede ser mayor a 30.");
                if (objTorneo.SistemaDePuntaje == (int)Torneo.TiposPuntaje.VICENTE_LOPEZ && objCarrera.CantiPuestos > 100) throw new ObrilinFuncException("Al utilizar el sistema de puntajes Vicente Lopez, la cantidad de puestos no puede ser mayor a 100.");

                // The suelta is validated against the torneo before anything is written, so a
                // rejected suelta leaves the database untouched.
                AdmSueltas.ValidarSuelta(objCarrera.Suelta, objTorneo);

                // IdSuelta 0 marks a suelta not yet stored; InsertarSuelta returns the stored
                // suelta and its new id is copied onto the carrera so the link below uses it.
                if (objCarrera.Suelta.IdSuelta == 0)
                {
                    objCarrera.Suelta = AdmSueltas.InsertarSuelta(objCarrera.Suelta);
                    objCarrera.IdSuelta = objCarrera.Suelta.IdSuelta;
                }
                else
                {
                    AdmSueltas.ModificarSuelta(objCarrera.Suelta);
                }

                // Runs last because it needs the suelta id, which only exists after the insert
                // above.
                AdmCarreras.ActualizarCarreraSuelta(objCarrera.IdCarrera, objCarrera.Suelta.IdSuelta, objCarrera.CantiPalomas, objCarrera.CantiPuestos);

                return objCarrera;
            }
            catch (ObrilinFuncException eFunc)
            {
                // Functional errors keep their message; only the arguments are added for
                // diagnosis.
                eFunc.AgregarValorParametros(objCarrera, objTorneo);
                throw eFunc;

            }

            catch (ObrilinTechException eTech)
            {
                eTech.AgregarValorParametros(objCarrera, objTorneo);
                throw eTech;
            }
            catch (Exception e)
            {
                // Any other error, including a NullReferenceException from a carrera without
                // Suelta, is wrapped with the original as inner exception.
                ObrilinTechException eTech = new ObrilinTechException("Error al Actualizar la Carrera: " + e.Message, ObrilinTechException.TipoError.Sistema, e);
                eTech.AgregarValorParametros(objCarrera, objTorneo);
                throw eTech;
            }

        }

        /// <summary>
        /// Deletes a torneo and everything under it inside one ContextZ. Each línea goes through
        /// EliminarLinea, which in turn removes its sublíneas and their carreras.
        /// </summary>
        public static void EliminarTorneo(Torneo objTorneo)
        {

            ContextZ context = new ContextZ(TXMode.Commitable);

            try
            {
                //Elimino Líneas del Torneo//
                ArrayList alLineas = AdmLineas.ObtenerLineasPorIdTorneo(objTorneo.IdTorneo);

                // Each child línea is deleted before the torneo itself, so the torneo row is
                // removed only after its dependents.
                foreach (Linea objLinea in alLineas)
                {
                    EliminarLinea(objLinea);
                }

                //Elimina Torneos//
                AdmTorneos.EliminarTorneo(objTorneo);

                // Commit is reached only if every nested delete returned without throwing; any
                // exception skips it and rolls back below.
                context.Commit();
            }
            catch (ObrilinFuncException eFunc)
            {
                // Each catch rolls back first and then rethrows, so the caller always sees the
                // exception after the rollback has run.
                context.Rollback();
                eFunc.AgregarValorParametros(objTorneo);
                throw eFunc;
            }
            catch (ObrilinTechException eTech)
            {
                context.Rollback();
                eTech.AgregarValorParametros(objTorneo);
                throw eTech;
            }
            catch (Exception e)
            {
                context.Rollback();
                ObrilinTechException eTech = new ObrilinTechException("Error al Eliminar Torneo: " + e.Message, ObrilinTechException.TipoError.Sistema, e);
                eTech.AgregarValorParametros(objTorneo);
                throw eTech;
            }


        }
        /// <summary>
        /// Refuses to proceed once any result exists for the torneo. Otherwise it deletes carreras,
        /// sublíneas, líneas and the torneo with bulk per-torneo calls instead of the per-item
        /// cascade that EliminarTorneo uses.
        /// </summary>
        public static void EliminarBonificacion(Torneo objTorneo)
        {
            try
            {

                //Si tiene carreras que fueran calculadas no se puede eliminar//
                DataTable dtResultados = AdmResultados.ObtenerResultadosPorTorneo(objTorneo.IdTorneo);
                // Any result row at all, for any carrera of the torneo, blocks the whole
                // operation.
                if (dtResultados.Rows.Count > 0) throw new ObrilinFuncException("No se puede eliminar el campeonato ya que tiene carreras calculadas");

                //Elimina Carreras del Torneo//
                AdmCarreras.EliminarCarrerasPorTorneo(objTorneo.IdTorneo);

                //Elimina SubLineas del Torneo//
                ArrayList alLineas = AdmLineas.ObtenerLineasPorIdTorneo(objTorneo.IdTorneo);

                // Sublíneas are removed per línea before the líneas themselves are deleted in
                // bulk.
                foreach (Linea objLinea in alLineas)
                {
                    AdmSubLineas.EliminarSubLineasPorLinea(objLinea.IdLinea);
                }

                //Elimina Líneas del Torneo//
                AdmLineas.EliminarLineasPorTorneo(objTorneo.IdTorneo);

                //Elimina Torneos//
                AdmTorneos.EliminarTorneo(objTorneo);


            }
            catch (ObrilinFuncException eFunc)
            {

                eFunc.AgregarValorParametros(objTorneo);
                throw eFunc;
            }
            catch (ObrilinTechException eTech)
            {

                eTech.AgregarValorParametros(objTorneo);
                throw eTech;
            }
            catch (Exception e)
            {

                ObrilinTechException eTech = new ObrilinTechException("Error al Eliminar Torneo: " + e.Message, ObrilinTechException.TipoError.Sistema, e);

                eTech.AgregarValorParametros(objTorneo);
                throw eTech;
            }
        }
        /// <summary>
        /// Runs the same check and the same sequence of bulk deletes as EliminarBonificacion,
        /// ending with AdmTorneos.EliminarTorneo.
        /// </summary>
        public static void GuardarBonificacion(Torneo objTorneo)
        {
            try
            {

                //Si tiene carreras que fueran calculadas no se puede eliminar//
                DataTable dtResultados = AdmResultados.ObtenerResultadosPorTorneo(objTorneo.IdTorneo);
                // As above, a single calculated result blocks every delete that follows.
                if (dtResultados.Rows.Count > 0) throw new ObrilinFuncException("No se puede eliminar el campeonato ya que tiene carreras calculadas");

                //Elimina Carreras del Torneo//
                AdmCarreras.EliminarCarrerasPorTorneo(objTorneo.IdTorneo);

                //Elimina SubLineas del Torneo//
                ArrayList alLineas = AdmLineas.ObtenerLineasPorIdTorneo(objTorneo.IdTorneo);

                foreach (Linea objLinea in alLineas)
                {
                    AdmSubLineas.EliminarSubLineasPorLinea(objLinea.IdLinea);
                }

                //Elimina Líneas del Torneo//
                AdmLineas.EliminarLineasPorTorneo(objTorneo.IdTorneo);

                //Elimina Torneos//
                AdmTorneos.EliminarTorneo(objTorneo);


            }
            catch (ObrilinFuncException eFunc)
            {

                eFunc.AgregarValorParametros(objTorneo);
                throw eFunc;
            }
            catch (ObrilinTechException eTech)
            {

                eTech.AgregarValorParametros(objTorneo);
                throw eTech;
            }
            catch (Exception e)
            {

                ObrilinTechException eTech = new ObrilinTechException("Error al Eliminar Torneo: " + e.Message, ObrilinTechException.TipoError.Sistema, e);

                eTech.AgregarValorParametros(objTorneo);
                throw eTech;
            }
        }
        /// <summary>
        /// Deletes a línea after deleting each of its sublíneas through EliminarSubLinea, all under
        /// this method's own ContextZ.
        /// </summary>
        public static void EliminarLinea(Linea objLinea)
        {
            ContextZ context = new ContextZ(TXMode.Commitable);

            try
            {
                //Elimina Sub Lineas de la Linea
                ArrayList alSubLineas = AdmSubLineas.ObtenerSubLineasPorLineas(objLinea.IdLinea);

                // Each sublínea is deleted before the línea that owns it.
                foreach (SubLinea objSubLinea in alSubLineas)
                {
                    EliminarSubLinea(objSubLinea);
                }

                //Elimina La Linea//
                AdmLineas.EliminarLinea(objLinea);

                // The línea's delete is committed only after all its sublíneas were removed
                // without error.
                context.Commit();

            }
            catch (ObrilinFuncException eFunc)
            {
                context.Rollback();
                eFunc.AgregarValorParametros(objLinea);
                throw eFunc;
            }
            catch (ObrilinTechException eTech)
            {
                context.Rollback();
                eTech.AgregarValorParametros(objLinea);
                throw eTech;
            }
            catch (Exception e)
            {
                context.Rollback();
                ObrilinTechException eTech = new ObrilinTechException("Error al Eliminar Línea: " + e.Message, ObrilinTechException.TipoError.Sistema, e);
                eTech.AgregarValorParametros(objLinea);
                throw eTech;
            }
        }

        /// <summary>
        /// Deletes every carrera of the sublínea through EliminarCarrera, then the sublínea, inside
        /// its own ContextZ.
        /// </summary>
        public static void EliminarSubLinea(SubLinea objSubLinea)
        {
            ContextZ context = new ContextZ(TXMode.Commitable);

            try
            {


                //Elimina Carreras de la Sub linea//
                ArrayList alCarreras = AdmCarreras.ObtenerCarrerasPorSubLineas(objSubLinea.IdSubLinea);

                // Each carrera is removed with its results and marcadas before the sublínea
                // itself.
                foreach (Carrera objCarrera in alCarreras)
                {
                    EliminarCarrera(objCarrera);
                }

                //Elimina La sub línea//
                AdmSubLineas.EliminarSubLinea(objSubLinea);

                context.Commit();

            }
            catch (ObrilinFuncException eFunc)
            {
                context.Rollback();
                eFunc.AgregarValorParametros(objSubLinea);
                throw eFunc;
            }
            catch (ObrilinTechException eTech)
            {
                context.Rollback();
                eTech.AgregarValorParametros(objSubLinea);
                throw eTech;
            }
            catch (Exception e)
            {
                context.Rollback();
                ObrilinTechException eTech = new ObrilinTechException("Error al Eliminar Sub Linea: " + e.Message, ObrilinTechException.TipoError.Sistema, e);
                eTech.AgregarValorParametros(objSubLinea);
                throw eTech;
            }
        }

        /// <summary>
        /// Deletes a carrera row, then its resultados, then its marcadas, committing all three
        /// together or rolling them back on any error.
        /// </summary>
        public static void EliminarCarrera(Carrera objCarrera)
        {
            ContextZ context = new ContextZ(TXMode.Commitable);

            try
            {

                //Elimina La Carrera//
                AdmCarreras.EliminarCarrera(objCarrera);

                //Elimina Resultados//
                AdmResultados.EliminarResultadosPorCarrera(objCarrera.IdCarrera);

                //Elimina Marcadas//
                AdmMarcadas.EliminarMarcadaPorCarrera(objCarrera.IdCarrera);

                // Reached only when all three deletes succeeded.
                context.Commit();
            }
            catch (ObrilinFuncException eFunc)
            {
                context.Rollback();
                eFunc.AgregarValorParametros(objCarrera);
                throw eFunc;
            }
            catch (ObrilinTechException eTech)
            {
                context.Rollback();
                eTech.AgregarValorParametros(objCarrera);
                throw eTech;
            }
            catch (Exception e)
            {
                context.Rollback();
                ObrilinTechException eTech = new ObrilinTechException("Error al Eliminar Carrera: " + e.Message, ObrilinTechException.TipoError.Sistema, e);
                eTech.AgregarValorParametros(objCarrera);
                throw eTech;
            }
        }


        /// <summary>
        /// Returns the release-to-palomar distance in km by one of two methods chosen by the
        /// torneo's calculation type.
        /// </summary>
        public static decimal ObtenerDistanciaAlPalomarEnKM(Torneo objTorneo, Carrera objCarrera, Palomar objPalomar)
        {
            try
            {
                decimal dTotalKM;

                // The torneo stores the calculation type as text, so it is compared with the enum
                // member's name; any value other than ROSAVIENTOS falls through to the coordinate
                // method.
                if (Torneo.TipoCalculo.ROSAVIENTOS.ToString() == objTorneo.IdTipoCalculo)
                {
                    // The wind-rose method first derives an inclination from the suelta's angle,
                    // the wind's adjustment and its deviation direction, then passes it with the
                    // carrera and palomar to the distance calculation.
                    dTotalKM = AdmCalculo.ObtenerDistanciaTotalRosaVientos(objCarrera, objPalomar, AdmCalculo.ObtenerInclinacionCalculada(objCarrera.Suelta.Angulo, objCarrera.Suelta.Viento.Ajuste, objCarrera.Suelta.Viento.DireccionDesviacion));
                }
                else
                {
                    // The coordinate method converts both decimal latitude/longitude pairs to
                    // double and uses the palomar's position first and the suelta's position
                    // second.
                    dTotalKM = AdmCalculo.CalculaDistanciaDeCoordenadas((double)objPalomar.Latitud, (double)objPalomar.Longitud, (double)objCarrera.Suelta.Latitud, (double)objCarrera.Suelta.Longitud);
                }

                return dTotalKM;
            }
            catch (Exception e)
            {
                // Errors are rethrown as they are, with no wrapping or attached arguments, unlike
                // the other methods here.
                throw e;
            }
        }

        /// <summary>
        /// Adds one bird to a torneo's census after checking that its number is not already
        /// registered in the torneo.
        /// </summary>
        public static void InsertarPalomaCenso(Censo objCenso)
        {
            try
            {

                // The same-palomar check runs first so that a duplicate within this palomar gets
                // its own, more specific message.
                if (AdmCenso.ExistePalomaCensadaEnPalomar(objCenso.IdTorneo, objCenso.IdPalomar, objCenso.NroPaloma)) throw new ObrilinFuncException("No se puede ingresar ya que la Paloma ya se encuentra censada por el palomar.");

                // This check looks only at the torneo and the bird number, so it also matches any
                // palomar that already registered the bird.
                if (AdmCenso.ExistePalomaCensadas(objCenso.IdTorneo, objCenso.NroPaloma)) throw new ObrilinFuncException("No se puede ingresar ya que la Paloma se encuentra censada por otro palomar.");

                AdmCenso.InsertarCenso(objCenso);

            }
            catch (ObrilinFuncException eFunc)
            {
                eFunc.AgregarValorParametros(objCenso);
                throw eFunc;
            }
            catch (ObrilinTechException eTech)
            {
                eTech.AgregarValorParametros(objCenso);
                throw eTech;
            }
            catch (Exception e)
            {
                ObrilinTechException eTech = new ObrilinTechException("Error al Insertar Paloma al Censo: " + e.Message, ObrilinTechException.TipoError.Sistema, e);
                eTech.AgregarValorParametros(objCenso);
                throw eTech;
            }
        }

        /// <summary>
        /// Registers a whole range of ring numbers for one palomar in one ContextZ. Conflicts come
        /// back as messages in the Resultado instead of as an exception, and in that case nothing
        /// is inserted.
        /// </summary>
        public static Calnevik.Framework.Resultado InsertarPalomasCensoDesdeHasta(int nroAnilloDesde, int nroAnilloHasta, int idTorneo, int idPalomar)
        {

            ContextZ context = new ContextZ(TXMode.Commitable);

            try
            {
                Calnevik.Framework.Resultado resultado = new Calnevik.Framework.Resultado();

                // The range is inclusive, so equal bounds register a single bird.
                if(nroAnilloDesde > nroAnilloHasta) throw new ObrilinFuncException("El Nro de Anillo Desde no puede ser mayor al Nro de Anillo Hasta.");
                
                // The limit is on the difference, so up to 101 rings are accepted: 1 to 101 gives
                // 100 and passes, while 1 to 102 gives 101 and is rejected.
                if(nroAnilloHasta - nroAnilloDesde > 100) throw new ObrilinFuncException("No se pueden cargar mas de 100 palomas en una sóla carga masiva. Por favor acote la diferencia entre el nro. de anillo desde y el nro de anillo hasta.");
                
                // Starts as success; any conflict found in the loop below turns it to false.
                resultado.ResultadoOK = true;
                //valido que ninguna de la palomas este repetida
                for (int i = nroAnilloDesde; i <= nroAnilloHasta; i++)
                {
                    // At most one message per ring: the same-palomar case is reported first and
                    // the other-palomar check runs only when it did not match.
                    if (AdmCenso.ExistePalomaCensadaEnPalomar(idTorneo, idPalomar, i))
                    {
                        resultado.MensajesError.Add("No se podrá cargar la Paloma Anillo " + i + " debido a que ya se encuentra censada por el palomar.");
                        resultado.ResultadoOK = false;
                    }
                    else if (AdmCenso.ExistePalomaCensadas(idTorneo, i))
                    {
                        resultado.MensajesError.Add("No se podrá cargar la Paloma Anillo " + i + " debido a que ya se encuentra censada por otro palomar.");
                        resultado.ResultadoOK = false;
                    }
                }

                // Inserts happen only after every ring passed, so a range is stored completely or
                // not at all.
                if (resultado.ResultadoOK)
                {
                    for (int i = nroAnilloDesde; i <= nroAnilloHasta; i++)
                    {
                        // Each entry is built with id 0 and the ring number as the bird number.
                        AdmCenso.InsertarCenso(new Censo(0, i, idTorneo, idPalomar));
                    }
                    // Commit covers all inserts of the range together.
                    context.Commit();
                }
                else
                    context.Rollback();

                // On conflicts the caller gets ResultadoOK false and one message per rejected
                // ring, for example two messages when rings 5 and 7 of 1 to 10 are taken.
                return resultado;
                
            }
            catch (ObrilinFuncException eFunc)
            {
                context.Rollback();
                eFunc.AgregarValorParametros(nroAnilloDesde, nroAnilloHasta, idTorneo, idPalomar);
                throw eFunc;
            }
            catch (ObrilinTechException eTech)
            {
                context.Rollback();
                eTech.AgregarValorParametros(nroAnilloDesde, nroAnilloHasta, idTorneo, idPalomar);
                throw eTech;
            }
            catch (Exception e)
            {
                context.Rollback();
                ObrilinTechException eTech = new ObrilinTechException("Error al Insertar Palomas al censo desde hasta: " + e.Message, ObrilinTechException.TipoError.Sistema, e);
                eTech.AgregarValorParametros(nroAnilloDesde, nroAnilloHasta, idTorneo, idPalomar);
                throw eTech;
            }
        }

        /// <summary>
        /// Accepts a minimum speed in meters per minute between 200 and 3000 inclusive: 3000 and
        /// 200 pass, 3001 and 150 are rejected.
        /// </summary>
        public static void ValidarVelocidadMinima(decimal velMinima)
        {
            try
            {
                if(velMinima > 3000) throw new ObrilinFuncException("La velocidad mínima es exagerada. Recuerde que debe ingresarlo en la unidad metros por minuto.");
                if(velMinima < 200) throw new ObrilinFuncException("La velocidad mínima es insuficiente. Recuerde que debe ingresarlo en la unidad metros por minuto.");
    

            }
             catch (ObrilinFuncException eFunc)
            {
                eFunc.AgregarValorParametros(velMinima);
                throw eFunc;
            }
            catch (Exception e)
            {
                ObrilinTechException eTech = new ObrilinTechException("Error al Validar Velocidad Mínima: " + e.Message, ObrilinTechException.TipoError.Sistema, e);
                eTech.AgregarValorParametros(velMinima);
                throw eTech;
            }
        }

        /// <summary>
        /// True only while the torneo has no result rows at all, of any type or carrera.
        /// </summary>
        public static bool EsLaPrimerCarreraACalcular(Torneo objTorneo)
        {
            try
            {
                //Obtengo las Carreras Calculadas//

                DataTable dtResultados = AdmResultados.ObtenerResultadosPorTorneo(objTorneo.IdTorneo);

                if (dtResultados.Rows.Count > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (ObrilinFuncException eFunc)
            {

                eFunc.AgregarValorParametros(objTorneo);
                throw eFunc;
            }
            catch (Exception e)
            {

                ObrilinTechException eTech = new ObrilinTechException("Error al Determinar si es la primer carrera a calcular: " + e.Message, ObrilinTechException.TipoError.Sistema, e);

                eTech.AgregarValorParametros(objTorneo);
                throw eTech;
            }
        }

        /// <summary>
        /// Counts only results of type Normal, so a carrera that has only results of another type
        /// is reported as not calculated.
        /// </summary>
        public static bool LaCarreraEstaCalculada(Carrera objCarrera)
        {
            try
            {
                //Obtengo las Carreras Calculadas//

                DataTable dtResultados = AdmResultados.ObtenerResultadosPorCarrera(objCarrera.IdCarrera, Obrilin.Entidades.Resultado.TipoDeResultado.Normal.ToString());

                // One Normal result row is enough for the carrera to count as calculated.
                if (dtResultados.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (ObrilinFuncException eFunc)
            {

                eFunc.AgregarValorParametros(objCarrera);
                throw eFunc;
            }
            catch (Exception e)
            {

                ObrilinTechException eTech = new ObrilinTechException("Error al Determinar si es la carrera esta calculada: " + e.Message, ObrilinTechException.TipoError.Sistema, e);

                eTech.AgregarValorParametros(objCarrera);
                throw eTech;
            }
        }

        public static bool SeCargaronLasConfiguraciones()
        {
            try
            {
              
            }
            catch (ObrilinFuncException eFunc)
            {

                eFunc.AgregarValorParametros();
                throw eFunc;
            }
            catch (ObrilinTechException eTech)
            {
              
                eTech.AgregarValorParametros();
                throw eTech;
            }
            catch (Exception e)
            {

                ObrilinTechException eTech = new ObrilinTechException("Error al Comprobar si fueron cargadas las configuraciones: " + e.Message, ObrilinTechException.TipoError.Sistema, e);
                eTech.AgregarValorParametros();
                throw eTech;
            }

            return true;
        }
        /// <summary>
        /// Validates a city stored as a Parametro: Parametro1 holds the name, Parametro2 to
        /// Parametro4 the latitude's degrees, minutes and seconds, and Valor1 to Valor3 the
        /// longitude's. Degrees are only checked for being numeric. Minutes and seconds must also
        /// be at most 60, so 60 passes and 61 fails.
        /// </summary>
        public static void ValidarCiudad(Parametro objCiudad)
        {
            try
            {
                if (objCiudad.Parametro1 == string.Empty) throw new ObrilinFuncException("Debe ingresar el nombre de la Ciudad");
                // Each numeric check comes before the matching conversion, so the conversions
                // below only see values that EsNumerico accepted.
                if (!Utiles.EsNumerico(objCiudad.Parametro2)) throw new ObrilinFuncException("Los Grados de la Latitud deben ser un valor numérico.");
                if (!Utiles.EsNumerico(objCiudad.Parametro3)) throw new ObrilinFuncException("Los Minutos de la Latitud deben ser un valor numérico.");
                if (Convert.ToInt32(objCiudad.Parametro3) > 60) throw new ObrilinFuncException("Los Minutos de la Latitud no pueden ser mayores a 60.");
                if (!Utiles.EsNumerico(objCiudad.Parametro4)) throw new ObrilinFuncException("Los Segundos de la Latitud deben ser un valor numérico.");
                if (Convert.ToInt32(objCiudad.Parametro4) > 60) throw new ObrilinFuncException("Los Segundos de la Latitud no pueden ser mayores a 60.");
                if (!Utiles.EsNumerico(objCiudad.Valor1)) throw new ObrilinFuncException("Los Grados de la Longitud deben ser un valor numérico.");
                if (!Utiles.EsNumerico(objCiudad.Valor2)) throw new ObrilinFuncException("Los Minutos de la Longitud deben ser un valor numérico.");
                if (Convert.ToInt32(objCiudad.Valor2) > 60) throw new ObrilinFuncException("Los Minutos de la Longitud no pueden ser mayores a 60.");
                if (!Utiles.EsNumerico(objCiudad.Valor3)) throw new ObrilinFuncException("Los Segundos de la Longitud deben ser un valor numérico.");
                if (Convert.ToInt32(objCiudad.Valor3) > 60) throw new ObrilinFuncException("Los Segundos de la Longitud no pueden ser mayores a 60.");
               

            }
            catch (ObrilinFuncException eFunc)
            {
                eFunc.AgregarValorParametros(objCiudad);
                throw eFunc;
            }
            catch (Exception e)
            {
                // A failing conversion or any other unexpected error ends here and is wrapped as a
                // system error.
                ObrilinTechException eTech = new ObrilinTechException("Error al Validar Ciudad: " + e.Message, ObrilinTechException.TipoError.Sistema, e);
                eTech.AgregarValorParametros(objCiudad);
                throw eTech;
            }
        }

        /// <summary>
        /// Validates first and inserts only when ValidarCiudad did not throw.
        /// </summary>
        public static void InsertarCiudad(Parametro objCiudad)
        {
            try
            {
                ValidarCiudad(objCiudad);

                AdmParametro.InsertarParametro(objCiudad);

            }
            catch (ObrilinFuncException eFunc)
            {
                eFunc.AgregarValorParametros(objCiudad);
                throw eFunc;
            }
            catch (Exception e)
            {
                // An ObrilinTechException coming from ValidarCiudad or the insert has no catch of
                // its own here, so it is wrapped again inside a new ObrilinTechException.
                ObrilinTechException eTech = new ObrilinTechException("Error al Insertar Ciudad: " + e.Message, ObrilinTechException.TipoError.Sistema, e);
                eTech.AgregarValorParametros(objCiudad);
                throw eTech;
            }
        }

        /// <summary>
        /// Same flow as InsertarCiudad, but stores the changes with ModificarParametro.
        /// </summary>
        public static void ModificarCiudad(Parametro objCiudad)
        {
            try
            {

                ValidarCiudad(objCiudad);

                AdmParametro.ModificarParametro(objCiudad);

            }
            catch (ObrilinFuncException eFunc)
            {
                eFunc.AgregarValorParametros(objCiudad);
                throw eFunc;
            }
            catch (Exception e)
            {
                ObrilinTechException eTech = new ObrilinTechException("Error al Modificar Ciudad: " + e.Message, ObrilinTechException.TipoError.Sistema, e);
                eTech.AgregarValorParametros(objCiudad);
                throw eTech;
            }
        }
        /// <summary>
        /// Changes a user's password after three checks, in order: the confirmation matches, the
        /// new password differs from the current one, and the current one matches the stored value.
        /// </summary>
        public static void GuardarNuevoPassword(string usuario, string actual, string nuevo, string nuevoRepetido)
        {
            try
            {
                //valida que el password nuevo y la confirmacion sean iguales//
                if (nuevo != nuevoRepetido) throw new ObrilinFuncException("La contraseña nueva no coincide con la contraseña nueva repetida");
                
                //valida que el password nuevo no sea igual que el actual//
                if (actual == nuevo) throw new ObrilinFuncException("La contraseña actual es igual a la contraseña nueva");

                // Fetched only after the two input checks, so those mistakes are reported without
                // a lookup.
                Usuario objUsuario = AdmUsuario.ObtenerUsuarioPorId(usuario);

                //valida que el password actual coincida con el registrado//
                if (objUsuario == null || objUsuario.Password != actual) throw new ObrilinFuncException("La contraseña actual es incorrecta");

                // The new password is stored as given; only the Password field of the fetched user
                // changes.
                objUsuario.Password = nuevo;

                AdmUsuario.ModificarUsuario(objUsuario);

            }
            catch (ObrilinFuncException eFunc)
            {
                // The three password arguments are replaced by "***" in the values attached to the
                // exception; only the user name is kept.
                eFunc.AgregarValorParametros(usuario, "***", "***", "***");
                throw eFunc;
            }
            catch (Exception e)
            {
                ObrilinTechException eTech = new ObrilinTechException("Error al Guardar Nuevo Password: " + e.Message, ObrilinTechException.TipoError.Sistema, e);
                eTech.AgregarValorParametros(usuario, "***", "***", "***");
                throw eTech;
            }
        }

        /// <summary>
        /// Renames a user by copying the record under the new name, deleting the old record and
        /// inserting the copy, all in one ContextZ so the delete and the insert commit together.
        /// </summary>
        public static void GuardarNuevoNombreDeUsuario(string usuario, string nuevo, string nuevoRepetido)
        {
            ContextZ context = new ContextZ(TXMode.Commitable);

            try
            {
                //valida que el nombre de usuario nuevo y la confirmacion sean iguales//
                if (nuevo != nuevoRepetido) throw new ObrilinFuncException("El Nombre de Usuario nuevo no coincide con el Nombre de Usuario nuevo.");

                //valida que el nombre de usuario nuevo no sea igual que el actual//
                if (usuario == nuevo) throw new ObrilinFuncException("El Nombre de Usuario actual es igual al Nombre de Usuario nuevo.");


                //Agrego el nuevo usuario//
                Usuario objUsuario = AdmUsuario.ObtenerUsuarioPorId(usuario);
                // The copy carries over password, names, role, active flag and profile; only
                // UserName is changed afterwards. If no user is found, reading UserName throws and
                // the catch below rolls back.
                Usuario objUsuarioNuevo = new Usuario(objUsuario.UserName, objUsuario.Password, objUsuario.Nombre, objUsuario.Apellido, objUsuario.Rol,objUsuario.Activo,objUsuario.IdPerfil);
                objUsuarioNuevo.UserName = nuevo;

                //Elimino el usuario//
                AdmUsuario.EliminarUsuario(objUsuario);
                // The insert follows the delete, so the old and new records never exist at the
                // same time within the transaction.
                AdmUsuario.InsertarUsuario(objUsuarioNuevo);
                context.Commit();

            }
            catch (ObrilinFuncException eFunc)
            {
                // Rollback undoes the delete when the insert or any earlier step fails.
                context.Rollback();
                eFunc.AgregarValorParametros(usuario, nuevo, nuevoRepetido);
                throw eFunc;
            }
            catch (Exception e)
            {
                context.Rollback();
                ObrilinTechException eTech = new ObrilinTechException("Error al Guardar Nuevo Nombre de Usuario: " + e.Message, ObrilinTechException.TipoError.Sistema, e);
                eTech.AgregarValorParametros(usuario, nuevo, nuevoRepetido);
                throw eTech;
            }
        }
        /// <summary>
        /// Disposes the connection that ContextZ currently holds and does nothing when there is
        /// none.
        /// </summary>
        public static void CerrarConexiones()
        {
            DataAccess db = ContextZ.CurrentConnection;
            if (db != null)
                db.Dispose();
        }
    }
}
