/*
 * Maps bonus rules between the BonificacionesDAC data layer and Bonificaciones entities. Reads
 * turn each DataRow into an entity through CrearBonificaciones, while inserts, updates and deletes
 * pass fields straight to the DAC. The object-taking overloads unpack the entity and call the
 * field-taking overload or the DAC, so one failure can pass through two catch blocks and collect
 * both the fields and the object as parameters. Each method uses the same error pattern:
 * ObrilinFuncException and ObrilinTechException get the arguments added and are rethrown, and any
 * other exception is wrapped as a critical ObrilinTechException with the original as inner
 * exception. No state is held between calls.
 */
using System;
using System.Collections;
using System.Data;
using Obrilin.Exceptions;
using Parametros;
using Calnevik.Exceptions;
using Obrilin.Entidades;
using Obrilin.DAC;

namespace Obrilin.Administradores.Entidad {
    /// <summary>
    /// Business-layer entry points for bonus rules; every failure leaves as a ObrilinFuncException
    /// or ObrilinTechException carrying the call's arguments.
    /// </summary>
    public static class AdmBonificaciones {
        /// <summary>
        /// Builds an entity from a row with columns idBonificacion, idTorneo, puesto,
        /// tipoBonificacion and valor; ObtenerBonificaciones uses it for each row. The ids are
        /// parsed from their text form, so a DBNull id becomes an empty string and fails in
        /// Convert.ToInt32, and a DBNull valor fails in Convert.ToDecimal; either ends as a
        /// critical ObrilinTechException carrying the row.
        /// </summary>
        public static Bonificaciones CrearBonificaciones(DataRow row) {
            try {
                return new Bonificaciones(Convert.ToInt32(row["idBonificacion"].ToString()), Convert.ToInt32(row["idTorneo"].ToString()), row["puesto"].ToString(), row["tipoBonificacion"].ToString(), Convert.ToDecimal(row["valor"]));
            }
            catch (ObrilinFuncException mfe) {
                // If the constructor raises a domain error it keeps its type; only the row is
                // attached so the failure shows its input.
                mfe.AgregarValorParametros(row);
                throw mfe;
            }
            catch (ObrilinTechException mte) {
                mte.AgregarValorParametros(row);
                throw mte;
            }
            catch (Exception e) {
                // Anything else, such as a parse failure, is wrapped as critical with the original
                // kept as inner exception.
                ObrilinTechException mte = new ObrilinTechException("Error al Crear Bonificaciones: " + e.Message, CalnevikTechException.TipoError.TipoCritico, e);
                mte.AgregarValorParametros(row);
                throw mte;
            }
        }
        /// <summary>
        /// Field-by-field factory; the id lookup, the field search and ModificarBonificaciones go
        /// through it, so construction failures report the five values rather than a row.
        /// </summary>
        public static Bonificaciones CrearBonificaciones(Int32 idBonificacion, Int32 idTorneo, String puesto, String tipoBonificacion, Decimal valor) {
            try {
                return new Bonificaciones(idBonificacion, idTorneo, puesto, tipoBonificacion, valor);
            }
            catch (ObrilinFuncException mfe) {
                mfe.AgregarValorParametros(idBonificacion, idTorneo, puesto, tipoBonificacion, valor);
                throw mfe;
            }
            catch (ObrilinTechException mte) {
                mte.AgregarValorParametros(idBonificacion, idTorneo, puesto, tipoBonificacion, valor);
                throw mte;
            }
            catch (Exception e) {
                ObrilinTechException mte = new ObrilinTechException("Error al: " + e.Message, CalnevikTechException.TipoError.TipoCritico, e);
                mte.AgregarValorParametros(idBonificacion, idTorneo, puesto, tipoBonificacion, valor);
                throw mte;
            }
        }
        /// <summary>
        /// Loads a single rule by id; zero rows return null instead of throwing, so callers must
        /// check for null.
        /// </summary>
        public static Bonificaciones ObtenerBonificacionesPorId(Int32 idBonificacion) {
            try {
                DataTable bon = BonificacionesDAC.ObtenerBonificacionesPorId(idBonificacion);
                if (bon.Rows.Count == 0)
                    return null;
                // More than one row for an id is an error; this plain Exception is caught by the
                // last catch below and reaches the caller as a critical ObrilinTechException whose
                // message starts with "Error al: ".
                if (bon.Rows.Count > 1)
                    throw new Exception("Se encontraron mas items que los esperados");
                // Valor is turned into text and parsed back with Convert.ToDecimal, which reads it
                // with the current culture's number format.
                return CrearBonificaciones(Convert.ToInt32(bon.Rows[0]["IdBonificacion"].ToString()), Convert.ToInt32(bon.Rows[0]["IdTorneo"].ToString()), bon.Rows[0]["Puesto"].ToString(), bon.Rows[0]["TipoBonificacion"].ToString(), Convert.ToDecimal(bon.Rows[0]["Valor"].ToString()));
            }
            catch (ObrilinFuncException mfe) {
                mfe.AgregarValorParametros(idBonificacion);
                throw mfe;
            }
            catch (ObrilinTechException mte) {
                mte.AgregarValorParametros(idBonificacion);
                throw mte;
            }
            catch (Exception e) {
                ObrilinTechException mte = new ObrilinTechException("Error al: " + e.Message, CalnevikTechException.TipoError.TipoCritico, e);
                mte.AgregarValorParametros(idBonificacion);
                throw mte;
            }
        }
        /// <summary>
        /// Returns the rules for the rows BonificacionesDAC gives back for nombreCampo and
        /// valorCampo, as an ArrayList of Bonificaciones in row order; both strings go to the DAC
        /// as given.
        /// </summary>
        public static ArrayList ObtenerBonificacionesPorCampo(String nombreCampo, String valorCampo) {
            ArrayList bons = new ArrayList();
            try {
                DataTable dataBon = BonificacionesDAC.ObtenerBonificacionesPorCampo(nombreCampo, valorCampo);
                // No rows give an empty list, not null, unlike ObtenerBonificacionesPorId.
                if (dataBon.Rows.Count == 0)
                    return bons;
                foreach (DataRow row in dataBon.Rows) {
                    // A row that fails to convert aborts the whole call; the rules already built
                    // are dropped along with the list.
                    Bonificaciones bon = CrearBonificaciones(Convert.ToInt32(row["IdBonificacion"].ToString()), Convert.ToInt32(row["IdTorneo"].ToString()), row["Puesto"].ToString(), row["TipoBonificacion"].ToString(), Convert.ToDecimal(row["Valor"].ToString()));
                    bons.Add(bon);
                }
                return bons;
            }
            catch (ObrilinFuncException mfe) {
                mfe.AgregarValorParametros(nombreCampo, valorCampo);
                throw mfe;
            }
            catch (ObrilinTechException mte) {
                mte.AgregarValorParametros(nombreCampo, valorCampo);
                throw mte;
            }
            catch (Exception e) {
                ObrilinTechException mte = new ObrilinTechException("Error al: " + e.Message, CalnevikTechException.TipoError.TipoCritico, e);
                mte.AgregarValorParametros(nombreCampo, valorCampo);
                throw mte;
            }
        }
        /// <summary>
        /// Reads all rules through the DataRow overload of CrearBonificaciones; an empty table
        /// gives an empty list.
        /// </summary>
        public static ArrayList ObtenerBonificaciones() {
            try {
                ArrayList bons = new ArrayList();
                DataTable dataBon = BonificacionesDAC.ObtenerBonificacionesTodos();
                if (dataBon.Rows.Count == 0)
                    return bons;
                foreach (DataRow row in dataBon.Rows) {
                    Bonificaciones bon = CrearBonificaciones(row);
                    bons.Add(bon);
                }
                return bons;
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
                ObrilinTechException mte = new ObrilinTechException("Error al: " + e.Message, CalnevikTechException.TipoError.TipoCritico, e);
                mte.AgregarValorParametros();
                throw mte;
            }
        }
        /// <summary>
        /// Only the id is sent; the other fields of a rule play no part in the delete.
        /// </summary>
        public static void EliminarBonificacionesPorId(Int32 idBonificacion) {
            try {
                BonificacionesDAC.EliminarBonificaciones(idBonificacion);
            }
            catch (ObrilinFuncException mfe) {
                mfe.AgregarValorParametros(idBonificacion);
                throw mfe;
            }
            catch (ObrilinTechException mte) {
                mte.AgregarValorParametros(idBonificacion);
                throw mte;
            }
            catch (Exception e) {
                ObrilinTechException mte = new ObrilinTechException("Error al: " + e.Message, CalnevikTechException.TipoError.TipoCritico, e);
                mte.AgregarValorParametros(idBonificacion);
                throw mte;
            }
        }
        /// <summary>
        /// Deletes by the entity's IdBonificacion alone. A null argument throws
        /// NullReferenceException, which is wrapped as a critical ObrilinTechException.
        /// </summary>
        public static void EliminarBonificaciones(Bonificaciones objBonificaciones) {
            try {
                EliminarBonificacionesPorId(objBonificaciones.IdBonificacion);
                return;
            }
            catch (ObrilinFuncException mfe) {
                // An exception from EliminarBonificacionesPorId already carries the id, so the
                // whole entity is appended after it here.
                mfe.AgregarValorParametros(objBonificaciones);
                throw mfe;
            }
            catch (ObrilinTechException mte) {
                mte.AgregarValorParametros(objBonificaciones);
                throw mte;
            }
            catch (Exception e) {
                ObrilinTechException mte = new ObrilinTechException("Error al: " + e.Message, CalnevikTechException.TipoError.TipoCritico, e);
                mte.AgregarValorParametros(objBonificaciones);
                throw mte;
            }
        }
        /// <summary>
        /// Removes the rows BonificacionesDAC selects by nombreCampo and valorCampo in one call.
        /// </summary>
        public static void EliminarBonificacionesPorCampo(String nombreCampo, String valorCampo) {
            try {
                BonificacionesDAC.EliminarBonificacionesPorCampo(nombreCampo, valorCampo);
            }
            catch (ObrilinFuncException mfe) {
                mfe.AgregarValorParametros(nombreCampo, valorCampo);
                throw mfe;
            }
            catch (ObrilinTechException mte) {
                mte.AgregarValorParametros(nombreCampo, valorCampo);
                throw mte;
            }
            catch (Exception e) {
                ObrilinTechException mte = new ObrilinTechException("Error al: " + e.Message, CalnevikTechException.TipoError.TipoCritico, e);
                mte.AgregarValorParametros(nombreCampo, valorCampo);
                throw mte;
            }
        }
        /// <summary>
        /// Removes every bonus rule through the DAC, with no filter, so there are no parameters to
        /// attach on failure.
        /// </summary>
        public static void EliminarBonificaciones_todos() {
            try {
                BonificacionesDAC.EliminarBonificacionesTodos();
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
                ObrilinTechException mte = new ObrilinTechException("Error al: " + e.Message, CalnevikTechException.TipoError.TipoCritico, e);
                mte.AgregarValorParametros();
                throw mte;
            }
        }
        /// <summary>
        /// No id is taken; the DAC call creates the row and nothing here reads back its new key.
        /// </summary>
        public static void InsertarBonificaciones(Int32 idTorneo, String puesto, String tipoBonificacion, Decimal valor) {
            try {
                BonificacionesDAC.InsertarBonificaciones(idTorneo, puesto, tipoBonificacion, valor);
            }
            catch (ObrilinFuncException mfe) {
                mfe.AgregarValorParametros(idTorneo, puesto, tipoBonificacion, valor);
                throw mfe;
            }
            catch (ObrilinTechException mte) {
                mte.AgregarValorParametros(idTorneo, puesto, tipoBonificacion, valor);
                throw mte;
            }
            catch (Exception e) {
                ObrilinTechException mte = new ObrilinTechException("Error al Insertar Bonificacion: " + e.Message, CalnevikTechException.TipoError.TipoCritico, e);
                mte.AgregarValorParametros(idTorneo, puesto, tipoBonificacion, valor);
                throw mte;
            }
        }
        /// <summary>
        /// Inserts through the field overload and returns the same instance unchanged; this method
        /// does not set IdBonificacion, so it keeps whatever value the caller gave it.
        /// </summary>
        public static Bonificaciones InsertarBonificaciones(Bonificaciones objBonificaciones) {
            try {
                InsertarBonificaciones(objBonificaciones.IdTorneo, objBonificaciones.Puesto, objBonificaciones.TipoBonificacion, objBonificaciones.Valor);
                return objBonificaciones;
            }
            catch (ObrilinFuncException mfe) {
                mfe.AgregarValorParametros(objBonificaciones);
                throw mfe;
            }
            catch (ObrilinTechException mte) {
                mte.AgregarValorParametros(objBonificaciones);
                throw mte;
            }
            catch (Exception e) {
                ObrilinTechException mte = new ObrilinTechException("Error al: " + e.Message, CalnevikTechException.TipoError.TipoCritico, e);
                mte.AgregarValorParametros(objBonificaciones);
                throw mte;
            }
        }
        /// <summary>
        /// Updates the row identified by idBonificacion with the four other values.
        /// </summary>
        public static void ModificarBonificaciones(Int32 idBonificacion, Int32 idTorneo, String puesto, String tipoBonificacion, Decimal valor) {
            try {
                BonificacionesDAC.ModificarBonificaciones(idBonificacion, idTorneo, puesto, tipoBonificacion, valor);
            }
            catch (ObrilinFuncException mfe) {
                mfe.AgregarValorParametros(idBonificacion, idTorneo, puesto, tipoBonificacion, valor);
                throw mfe;
            }
            catch (ObrilinTechException mte) {
                mte.AgregarValorParametros(idBonificacion, idTorneo, puesto, tipoBonificacion, valor);
                throw mte;
            }
            catch (Exception e) {
                ObrilinTechException mte = new ObrilinTechException("Error al: " + e.Message, CalnevikTechException.TipoError.TipoCritico, e);
                mte.AgregarValorParametros(idBonificacion, idTorneo, puesto, tipoBonificacion, valor);
                throw mte;
            }
        }
        public static Bonificaciones ModificarBonificaciones(Bonificaciones objBonificaciones) {
            try {
                // The update is sent first; the result is built only if it returns normally.
                BonificacionesDAC.ModificarBonificaciones(objBonificaciones.IdBonificacion, objBonificaciones.IdTorneo, objBonificaciones.Puesto, objBonificaciones.TipoBonificacion, objBonificaciones.Valor);
                // The returned object is a new Bonificaciones made from the values just written,
                // not a reread of the stored row.
                Bonificaciones mod = CrearBonificaciones(objBonificaciones.IdBonificacion, objBonificaciones.IdTorneo, objBonificaciones.Puesto, objBonificaciones.TipoBonificacion, objBonificaciones.Valor);
                return mod;
            }
            catch (ObrilinFuncException mfe) {
                mfe.AgregarValorParametros(objBonificaciones);
                throw mfe;
            }
            catch (ObrilinTechException mte) {
                mte.AgregarValorParametros(objBonificaciones);
                throw mte;
            }
            catch (Exception e) {
                ObrilinTechException mte = new ObrilinTechException("Error al: " + e.Message, CalnevikTechException.TipoError.TipoCritico, e);
                mte.AgregarValorParametros(objBonificaciones);
                throw mte;
            }
        }
        /// <summary>
        /// Pairs each Bonificaciones.TiposPuntaje name with its 1-based position in the order
        /// Enum.GetNames returns them, which follows the members' underlying values; for a
        /// two-member enum the result is (1, first name), (2, second name). The key is that
        /// position, not the member's numeric value, so the two agree only when members are
        /// numbered 1, 2, 3 and onward.
        /// </summary>
        public static ArrayList ObtenerTiposPuntaje() {
            ArrayList tiposPuntaje = new ArrayList();
            try {
                DictionaryEntry[] de = new DictionaryEntry[Enum.GetNames(typeof(Bonificaciones.TiposPuntaje)).Length];
                String[] s = Enum.GetNames(typeof(Bonificaciones.TiposPuntaje));
                for (int i = 0; i < s.Length; i++) {
                    tiposPuntaje.Add(new DictionaryEntry(i + 1, s[i]));
                }
                return tiposPuntaje;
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
                ObrilinTechException mte = new ObrilinTechException("Error al obtener Tipos de Puntaje: " + e.Message, CalnevikTechException.TipoError.TipoCritico, e);
                mte.AgregarValorParametros();
                throw mte;
            }
        }
    }
}
