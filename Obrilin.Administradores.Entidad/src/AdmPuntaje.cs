/*
 * Reads the score tables through PuntajeDAC, one public method per table code, and returns each as
 * a DataTable; any failure reaches the caller as an Obrilin exception that carries the requested
 * code.
 */
using System;
using Obrilin.Exceptions;
using Calnevik.Exceptions;
using Obrilin.DAC;
using Obrilin.Entidades;
using System.Data;

namespace Obrilin.Administradores.Entidad{

	/// <summary>
	/// Tablas de puntajes por puesto: cada fila tiene su Puesto y las columnas Columna1..Columna15,
	/// y el Codigo de la tabla a la que pertenece.
	/// </summary>
	public class AdmPuntaje{
		public static DataTable ObtenerPuntajeTablaPuntajeEnsenada(){
			return ObtenerPuntajeTabla(Puntaje.CodigosPuntaje.ENSENADA);
		}

		public static DataTable ObtenerPuntajeTablaPuntajeVicenteLopez(){
			return ObtenerPuntajeTabla(Puntaje.CodigosPuntaje.VICENTE_LOPEZ);
		}

		/// <summary>
		/// Filters on the Codigo column using the enum's integer value as text, so a member whose
		/// value is 2 is sent as "2"; known Obrilin exceptions get the code added and are thrown
		/// again.
		/// </summary>
		private static DataTable ObtenerPuntajeTabla(Puntaje.CodigosPuntaje codigo){
            try {
                return PuntajeDAC.ObtenerPuntajePorCampo("Codigo", ((int)codigo).ToString());
            }
            catch (ObrilinFuncException mfe) {
                mfe.AgregarValorParametros(codigo);
                throw mfe;
            }
            catch (ObrilinTechException mte) {
                mte.AgregarValorParametros(codigo);
                throw mte;
            }
            catch (Exception e) {
                // Any other error becomes a critical ObrilinTechException that keeps the original
                // as its inner exception and appends its message.
                ObrilinTechException mte = new ObrilinTechException("Error al obtener la tabla de puntajes: " + e.Message, CalnevikTechException.TipoError.TipoCritico, e);
                mte.AgregarValorParametros(codigo);
                throw mte;
            }
		}
	}
}
