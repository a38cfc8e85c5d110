/*
 * Builds a CarreraTorneo for one race id by loading the race, then its tournament, and the line
 * and sub-line only when the tournament's IdCompeticion matches CON_LINEAS. Every failure is
 * rethrown with the race id attached.
 */
using Obrilin.DAC;
using Obrilin.Entidades;
using Obrilin.Exceptions;
using System;

namespace Obrilin.Administradores.Entidad {
    public class AdmCarreraTorneo {
        public static CarreraTorneo ObtenerCarreraTorneoPorIdCarrera(int idCarrera) {
            CarreraTorneo car = new CarreraTorneo();
            ObrilinTechException e;
            try {
                car.Carrera = AdmCarreras.ObtenerCarreraPorId(idCarrera);
                // The tournament id comes from the race loaded just above, so the two lookups must
                // run in this order.
                car.Torneo = AdmTorneos.ObtenerTorneoPorId(car.Carrera.IdTorneo);
                if (car.Torneo.IdCompeticion == Convert.ToInt32(Torneo.TipoTorneo.CON_LINEAS))
                {
                    car.Linea = AdmLineas.ObtenerLineaPorId(car.Carrera.IdLinea);
                    car.SubLinea = AdmSubLineas.ObtenerSubLineasPorId(car.Carrera.IdSubLinea);
                }
                return car;
            }
            catch (ObrilinFuncException mf)
            {
                mf.AgregarValorParametros(idCarrera);
                throw mf;
            }
            catch (ObrilinTechException mt)
            {
                mt.AgregarValorParametros(idCarrera);
                throw mt;
            }
            catch (Exception exc)
            {
                // Any other exception is wrapped as a database-category technical error, with the
                // original kept as the inner exception.
                e = new ObrilinTechException("Error al obtener CarreraTorneoPorIdCarrera: " + exc.Message, ObrilinTechException.TipoError.Error_BaseDeDatos, exc);
                e.AgregarValorParametros(idCarrera);
                throw e;
            }
        }
    }
}
