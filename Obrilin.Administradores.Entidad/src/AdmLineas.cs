/*
 * Business logic for the lines of a tournament: each static method delegates storage work to
 * LineasDAC, builds Linea objects from the returned rows and, when asked, attaches sublines
 * through AdmSubLineas. Every method follows the same error pattern. Functional and technical
 * exceptions get the call's arguments appended through AgregarValorParametros and are rethrown.
 * Any other exception is wrapped as a FalloTecnico technical exception carrying the same
 * arguments. ObtenerLineaCompletaPorId builds on ObtenerLineaPorId, while ObtenerLineasPorIdTorneo
 * uses a different AdmSubLineas call for each row.
 */
namespace Obrilin.Administradores.Entidad
{
    using System;
    using System.Collections;
    using System.Data;
    using Obrilin.DAC;
    using Obrilin.Entidades;
    using Obrilin.Exceptions;
    using Parametros;

    public class AdmLineas
    {
        public static Linea ObtenerLineaPorId(int idLinea)
        {
            try
            {
                // Only the first row is read, so the query is expected to return exactly one line
                // for the id. An empty table makes Rows[0] throw, and that exception ends up in
                // the general catch and comes back as a technical exception.
                DataTable dt = LineasDAC.ObtenerLineaPorId(idLinea);
                int idTipoCompeticion = ValoresGenerales.EnteroNulo;
                if (!Convert.IsDBNull(dt.Rows[0]["idtipoCompeticion"]))
                {
                    idTipoCompeticion = Convert.ToInt32(dt.Rows[0]["idtipoCompeticion"]);
                }
                // IdTorneo goes through ToString before ToInt32, so a null IdTorneo fails the
                // conversion and is reported as a technical failure. Nombre and descripcion are
                // copied as their string forms.
                Linea objLinea = new Linea(idLinea, Convert.ToInt32(dt.Rows[0]["IdTorneo"].ToString()), dt.Rows[0]["Nombre"].ToString(), dt.Rows[0]["descripcion"].ToString());
                return objLinea;
            }
            catch (ObrilinFuncException exF)
            {
                // When this method is called from ObtenerLineaCompletaPorId, both this catch and
                // the caller's catch call AgregarValorParametros with the same id.
                exF.AgregarValorParametros(new object[] { idLinea });
                throw exF;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(new object[] { idLinea });
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exT = new ObrilinTechException("Error al obtener Lineas por Id", ObrilinTechException.TipoError.FalloTecnico, ex);
                exT.AgregarValorParametros(new object[] { idLinea });
                throw exT;
            }
        }
        public static Linea ObtenerLineaCompletaPorId(int idLinea)
        {
            try
            {
                // The base line is loaded first and the sublines are loaded by the id it holds. A
                // missing line therefore fails here, before any subline query runs.
                Linea objLinea = ObtenerLineaPorId(idLinea);
                objLinea.SubLineas = AdmSubLineas.ObtenerSubLineasCompletaPorLinea(objLinea.IdLinea);
                return objLinea;
            }
            catch (ObrilinFuncException exF)
            {
                exF.AgregarValorParametros(new object[] { idLinea });
                throw exF;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(new object[] { idLinea });
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exT = new ObrilinTechException("Error al obtener Linea Completa por Id", ObrilinTechException.TipoError.FalloTecnico, ex);
                exT.AgregarValorParametros(new object[] { idLinea });
                throw exT;
            }
        }
        public static DataTable ObtenerListadoLineas()
        {
            try
            {
                // Returns the raw DataTable without mapping it to Linea objects, so callers depend
                // on the column names chosen by LineasDAC.
                return LineasDAC.ObtenerListadoLineas();
            }
            catch (ObrilinFuncException exF)
            {
                // There are no call arguments to record, so an empty parameter array is appended.
                exF.AgregarValorParametros(new object[0]);
                throw exF;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(new object[0]);
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exT = new ObrilinTechException("Error al obtener Listado Lineas: " + ex.Message, ObrilinTechException.TipoError.FalloTecnico, ex);
                exT.AgregarValorParametros(new object[0]);
                throw exT;
            }
        }
        public static ArrayList ObtenerLineasPorIdTorneo(int idTorneo)
        {
            ArrayList listaLineas = new ArrayList();
            try
            {
                // Filters by the column name "IdTorneo", with the tournament id passed as text.
                DataTable dt = LineasDAC.ObtenerLineaPorCampo("IdTorneo", idTorneo.ToString());
                foreach (DataRow dr in dt.Rows)
                {
                    int idTipoCompeticion = ValoresGenerales.EnteroNulo;
                    bool esNull = Convert.IsDBNull(dr["idtipoCompeticion"]);
                    if (!esNull)
                    {
                        idTipoCompeticion = Convert.ToInt32(dr["idtipoCompeticion"]);
                    }
                    // The tournament id comes from the argument rather than from the row, which is
                    // equivalent because the query filtered on that value.
                    Linea objLinea = new Linea(Convert.ToInt32(dr["IdLinea"].ToString()), idTorneo, dr["Nombre"].ToString(), dr["descripcion"].ToString());
                    // Issues one subline query per line, so a tournament with 5 lines costs 1 + 5
                    // queries. Any failure aborts the whole list and nothing partial is returned.
                    objLinea.SubLineas = AdmSubLineas.ObtenerSubLineasPorLineas(objLinea.IdLinea);
                    listaLineas.Add(objLinea);
                }
                return listaLineas;
            }
            catch (ObrilinFuncException exF)
            {
                exF.AgregarValorParametros(new object[] { idTorneo });
                throw exF;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(new object[] { idTorneo });
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exT = new ObrilinTechException("Error al obtener Lineas por Torneo", ObrilinTechException.TipoError.FalloTecnico, ex);
                exT.AgregarValorParametros(new object[] { idTorneo });
                throw exT;
            }
        }
        public static Linea InsertarLinea(Linea objLinea)
        {
            try
            {
                // The new id is the current maximum plus one, so with a highest IdLinea of 7 the
                // new line gets 8. The id is written into objLinea before the insert runs, so if
                // the insert fails the caller's object still holds that id.
                objLinea.IdLinea = LineasDAC.ObtenerLineaMaxId() + 1;
                LineasDAC.InsertarLinea(objLinea.IdLinea, objLinea.IdTorneo, objLinea.Nombre, objLinea.Descripcion, new decimal?(new decimal(0)));
            }
            catch (ObrilinFuncException exF)
            {
                exF.AgregarValorParametros(new object[] { objLinea });
                throw exF;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(new object[] { objLinea });
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exT = new ObrilinTechException("Error al insertar Linea: " + ex.Message, ObrilinTechException.TipoError.FalloTecnico, ex);
                exT.AgregarValorParametros(new object[] { objLinea });
                throw exT;
            }
            // Only reached when the insert succeeds. The same instance that was passed in is
            // returned, now carrying its assigned id.
            return objLinea;
        }
        public static void ModificarLinea(Linea objLinea)
        {
            try
            {
                // Every editable field is sent, keyed by IdLinea, so the caller must pass a fully
                // populated Linea rather than only the changed values.
                LineasDAC.ModificarLinea(objLinea.IdLinea, objLinea.IdTorneo, objLinea.Nombre, objLinea.Descripcion, new int?(0));
            }
            catch (ObrilinFuncException exF)
            {
                exF.AgregarValorParametros(new object[] { objLinea });
                throw exF;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(new object[] { objLinea });
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exT = new ObrilinTechException("Error al Modificar Línea: " + ex.Message, ObrilinTechException.TipoError.FalloTecnico, ex);
                exT.AgregarValorParametros(new object[] { objLinea });
                throw exT;
            }
        }
        public static void EliminarLinea(Linea objLinea)
        {
            try
            {
                // Only IdLinea is used for the delete. The other fields of objLinea are recorded
                // only in the exception parameters if the call fails.
                LineasDAC.EliminarLinea(objLinea.IdLinea);
            }
            catch (ObrilinFuncException exF)
            {
                exF.AgregarValorParametros(new object[] { objLinea });
                throw exF;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(new object[] { objLinea });
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exT = new ObrilinTechException("Error al Eliminar Línea", ObrilinTechException.TipoError.FalloTecnico, ex);
                exT.AgregarValorParametros(new object[] { objLinea });
                throw exT;
            }
        }
        public static void EliminarLineasPorTorneo(int idTorneo)
        {
            try
            {
                // Deletes every line whose IdTorneo matches the given id. This method issues no
                // subline deletion of its own.
                LineasDAC.EliminarLineaPorCampo("IdTorneo", idTorneo.ToString());
            }
            catch (ObrilinFuncException exF)
            {
                exF.AgregarValorParametros(new object[] { idTorneo });
                throw exF;
            }
            catch (ObrilinTechException exT)
            {
                exT.AgregarValorParametros(new object[] { idTorneo });
                throw exT;
            }
            catch (Exception ex)
            {
                ObrilinTechException exT = new ObrilinTechException("Error al Eliminar Líneas por Torneo", ObrilinTechException.TipoError.FalloTecnico, ex);
                exT.AgregarValorParametros(new object[] { idTorneo });
                throw exT;
            }
        }
    }
}
