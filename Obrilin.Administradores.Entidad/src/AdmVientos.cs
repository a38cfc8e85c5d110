/*
 * Reads wind adjustments from VientosDAC into Viento entities, finds one by vientoDesde,
 * carreraDesde and intensidad, writes changes back, and lists the Viento.DireccionViento and
 * Viento.IntensidadViento names as numbered pairs. Methods share no state and use one error
 * pattern: ObrilinFuncException and ObrilinTechException get the arguments attached and are
 * rethrown, and other exceptions become a critical ObrilinTechException with the original inside.
 */
using System;
using Obrilin.Exceptions;
using Parametros;
using Calnevik.Exceptions;
using Obrilin.DAC;
using Obrilin.Entidades;
using System.Data;
using System.Collections;

namespace Obrilin.Administradores.Entidad{

	/// <summary>
	/// Every member is static and no fields are declared.
	/// </summary>
	public class AdmVientos{
		public static ArrayList ObtenerVientos(){
			DataTable dtViento;
			ArrayList vientos = new ArrayList();
            try {
                dtViento = VientosDAC.ObtenerVientos();
                foreach (DataRow row in dtViento.Rows) {
                    // Each row needs all seven columns; IdViento and ajuste are converted straight
                    // from the cell, so a DBNull in either throws and the whole list is abandoned.
                    Viento v = new Viento(Convert.ToInt32(row["IdViento"]), row["VientoDesde"].ToString(), row["CarreraDesde"].ToString(), row["Intensidad"].ToString(), Convert.ToDecimal(row["ajuste"]), row["direccion"].ToString(), row["cuadrante"].ToString());
                    vientos.Add(v);
                }
                return vientos;
            }
            catch (ObrilinFuncException mfe) {
                mfe.AgregarValorParametros();
                throw mfe;
            }
            catch (ObrilinTechException mte) {
                mte.AgregarValorParametros();
                throw mte;
            }
            catch (Exception e) {
                // This message leaves out e.Message; the cause is reached only through the inner
                // exception.
                ObrilinTechException mte = new ObrilinTechException("Error al obtener Vientos", CalnevikTechException.TipoError.TipoCritico, e);
                mte.AgregarValorParametros();
                throw mte;
            }
		}

        /// <summary>
        /// Returns the Viento for the first row VientosDAC.BuscarViento yields, or null when there
        /// is none; any further rows are ignored.
        /// </summary>
        public static Viento BuscarViento(string vientoDesde, string carreraDesde, string intensidad)
        {
            DataTable dtViento;
            try
            {
                dtViento = VientosDAC.BuscarViento(vientoDesde,carreraDesde,intensidad);
                foreach (DataRow row in dtViento.Rows)
                {
                    Viento v = new Viento(Convert.ToInt32(row["IdViento"]), row["VientoDesde"].ToString(), row["CarreraDesde"].ToString(), row["Intensidad"].ToString(), Convert.ToDecimal(row["ajuste"]), row["direccion"].ToString(), row["cuadrante"].ToString());
                    // Returning inside the loop stops after the first row.
                    return v;
                }
                // An empty result is not an error; callers must handle null.
                return null;
            }

            catch (ObrilinFuncException mfe)
            {
                mfe.AgregarValorParametros(vientoDesde, carreraDesde, intensidad);
                throw mfe;
            }
            catch (ObrilinTechException mte)
            {
                mte.AgregarValorParametros(vientoDesde, carreraDesde, intensidad);
                throw mte;
            }
            catch (Exception e)
            {
                ObrilinTechException mte = new ObrilinTechException("Error al buscar viento: " + e.Message, CalnevikTechException.TipoError.TipoCritico, e);
                mte.AgregarValorParametros(vientoDesde, carreraDesde, intensidad);
                throw mte;
            }
        }

        #region Conjuntos

        /// <summary>
        /// Pairs each Viento.DireccionViento name with its 1-based position from Enum.GetNames, so
        /// the third name gets key 3 whatever the member's numeric value is.
        /// </summary>
        public static ArrayList ObtenerDireccionAjuste()
        {
            ArrayList direcciones = new ArrayList();
            try
            {
                DictionaryEntry[] de = new DictionaryEntry[Enum.GetNames(typeof(Viento.DireccionViento)).Length];
                String[] s = Enum.GetNames(typeof(Viento.DireccionViento));
                for (int i = 0; i < s.Length; i++)
                {
                    direcciones.Add(new DictionaryEntry(i + 1, s[i]));
                }
                return direcciones;
            }
            catch (ObrilinFuncException mfe)
            {
                mfe.AgregarValorParametros();
                throw mfe;
            }
            catch (ObrilinTechException mte)
            {
                mte.AgregarValorParametros();
                throw mte;
            }
            catch (Exception e)
            {
                ObrilinTechException mte = new ObrilinTechException("Error al obtener Direccion Ajuste: " + e.Message, CalnevikTechException.TipoError.TipoCritico, e);
                mte.AgregarValorParametros();
                throw mte;
            }
        }
        
        /// <summary>
        /// Same numbering for Viento.IntensidadViento: keys start at 1 and follow the order
        /// Enum.GetNames returns.
        /// </summary>
        public static ArrayList ObtenerIntensidadVientos()
        {
            ArrayList intensidades = new ArrayList();
            try
            {
                DictionaryEntry[] de = new DictionaryEntry[Enum.GetNames(typeof(Viento.IntensidadViento)).Length];
                String[] s = Enum.GetNames(typeof(Viento.IntensidadViento));
                for (int i = 0; i < s.Length; i++)
                {
                    intensidades.Add(new DictionaryEntry(i + 1, s[i]));
                }
                return intensidades;
            }
            catch (ObrilinFuncException mfe)
            {
                mfe.AgregarValorParametros();
                throw mfe;
            }
            catch (ObrilinTechException mte)
            {
                mte.AgregarValorParametros();
                throw mte;
            }
            catch (Exception e)
            {
                ObrilinTechException mte = new ObrilinTechException("Error al obtener Intensidad Vientos: " + e.Message, CalnevikTechException.TipoError.TipoCritico, e);
                mte.AgregarValorParametros();
                throw mte;
            }
        }
        #endregion
        /// <summary>
        /// Passes the whole entity to VientosDAC.ModificarViento; on failure the entity itself is
        /// attached as the parameter.
        /// </summary>
        public static void  ModificarViento(Obrilin.Entidades.Viento objViento){
            try {
                VientosDAC.ModificarViento(objViento);
            }
            catch (ObrilinFuncException mfe) {
                mfe.AgregarValorParametros(objViento);
                throw mfe;
            }
            catch (ObrilinTechException mte) {
                mte.AgregarValorParametros(objViento);
                throw mte;
            }
            catch (Exception e) {
                ObrilinTechException mte = new ObrilinTechException("Error al Modificar Viento: " + e.Message, CalnevikTechException.TipoError.TipoCritico, e);
                mte.AgregarValorParametros(objViento);
                throw mte;
            }	
		}
	}
}
