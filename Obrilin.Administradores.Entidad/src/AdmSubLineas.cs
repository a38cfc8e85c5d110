/*
 * Reads, creates, updates and deletes sub-line records through SubLineaDAC. Lookups turn DataTable
 * rows into SubLinea objects, and the "Completa" variants also attach race lists from AdmCarreras.
 * Each method uses the same three catch blocks. An ObrilinFuncException or ObrilinTechException
 * gets the call's arguments appended through AgregarValorParametros and is rethrown. Any other
 * exception is wrapped in a new ObrilinTechException of type BaseDatos. The "Completa" methods
 * call the plain lookups, so the row-mapping rules of ObtenerSubLineasPorId and
 * ObtenerSubLineasPorLineas also apply to them.
 */
using System;
using System.Data;
using System.Collections;
using Obrilin.DAC;
using Obrilin.Exceptions;
using Obrilin.Entidades;

namespace Obrilin.Administradores.Entidad
{
    /// <summary>
    /// Business rules for sub-lines: every public method passes through to SubLineaDAC and turns
    /// failures into Obrilin typed exceptions that carry the call's arguments.
    /// </summary>
    public class AdmSubLineas
    {
        //Obtener
        public static SubLinea ObtenerSubLineasPorId(int idSubLinea)
        {
            DataTable dtSubLineaTmp = null;
            SubLinea objSubLineaTmp = null;

            try
            {
                // The DAC returns a table, so a match arrives as rows and is not filtered further
                // here.
                dtSubLineaTmp = SubLineaDAC.ObtenerSubLineaPorId(idSubLinea);

                // Only the first row is read, so an id with no match makes Rows[0] throw; that
                // lands in the general catch and surfaces as a database-type ObrilinTechException.
                // IdLinea and IdTorneo go through ToString before Convert.ToInt32, so a null
                // column gives an empty string, which fails to parse instead of becoming zero.
                objSubLineaTmp = new SubLinea(idSubLinea, Convert.ToInt32(dtSubLineaTmp.Rows[0]["IdLinea"].ToString()), dtSubLineaTmp.Rows[0]["Nombre"].ToString(), dtSubLineaTmp.Rows[0]["descripcion"].ToString(), Convert.ToInt32(dtSubLineaTmp.Rows[0]["IdTorneo"].ToString()));
                // The race list is attached here, so even this plain lookup returns a SubLinea
                // with Carreras filled.
                objSubLineaTmp.Carreras = AdmCarreras.ObtenerCarrerasPorSubLineas(objSubLineaTmp.IdSubLinea);

                return objSubLineaTmp;
            }
            catch (ObrilinFuncException fe)
            {
                // Obrilin exceptions raised inside, including those from AdmCarreras, keep their
                // own message and type and only gain idSubLinea as a parameter value.
                fe.AgregarValorParametros(idSubLinea);
                throw fe;
            }
            catch (ObrilinTechException te)
            {
                te.AgregarValorParametros(idSubLinea);
                throw te;
            }
            catch (Exception ex)
            {
                // Any other failure lands here, such as an index error from an empty table or a
                // FormatException from an id column. It is reported as a database error carrying
                // idSubLinea.
                ObrilinTechException e = new ObrilinTechException("Error al obtener SubLinea por Id", ObrilinTechException.TipoError.BaseDatos, ex);
                e.AgregarValorParametros(idSubLinea);
                throw e;
            }
        }
        public static SubLinea ObtenerSubLineaCompletaPorId(int idSubLinea)
        {
            SubLinea objSubLineaTmp;

            try
            {
                objSubLineaTmp = ObtenerSubLineasPorId(idSubLinea);
                // ObtenerSubLineasPorId has already filled Carreras, so this call fetches the list
                // again and replaces it.
                objSubLineaTmp.Carreras = AdmCarreras.ObtenerCarrerasPorSubLineas(objSubLineaTmp.IdSubLinea);

                return objSubLineaTmp;
            }
            catch (ObrilinFuncException fe)
            {
                fe.AgregarValorParametros(idSubLinea);
                throw fe;
            }
            catch (ObrilinTechException te)
            {
                te.AgregarValorParametros(idSubLinea);
                throw te;
            }
            catch (Exception ex)
            {
                ObrilinTechException e = new ObrilinTechException("Error al obtener SubLinea por Id", ObrilinTechException.TipoError.BaseDatos, ex);
                e.AgregarValorParametros(idSubLinea);
                throw e;
            }
        }
        public static ArrayList ObtenerSubLineasCompletaPorLinea(int idLinea)
        {  
            // This empty list is discarded when the lookup below assigns its result.
            ArrayList objLineasTmp = new ArrayList();
            
            try
            {
                objLineasTmp = ObtenerSubLineasPorLineas(idLinea);

                // Each sub-line costs one AdmCarreras call. A failure on any of them aborts the
                // whole call, so no partial list is returned.
                foreach (SubLinea _objSubLineasTmp in objLineasTmp)
                {
                    _objSubLineasTmp.Carreras = AdmCarreras.ObtenerCarrerasPorSubLineas(_objSubLineasTmp.IdSubLinea);
                }

                return objLineasTmp;
            }
            catch (ObrilinFuncException fe)
            {
                fe.AgregarValorParametros(idLinea);
                throw fe;
            }
            catch (ObrilinTechException te)
            {
                te.AgregarValorParametros(idLinea);
                throw te;
            }
            catch (Exception ex)
            {
                ObrilinTechException e = new ObrilinTechException("Error al obtener SubLineas Completas por Torneo", ObrilinTechException.TipoError.BaseDatos, ex);
                e.AgregarValorParametros(idLinea);
                throw e;
            }
        }
        public static ArrayList ObtenerSubLineasPorLineas(int idLinea)
        {
            DataTable dtSubLineasTmp;
            ArrayList objSubLineasTmp = new ArrayList();
            SubLinea objSubLineaTmp;

            try
            {
                // The lookup by line returns zero or more rows. An empty table yields an empty
                // ArrayList rather than an error.
                dtSubLineasTmp = SubLineaDAC.ObtenerSubLineaPorLinea(idLinea);

                foreach (DataRow drCategoriaTmp in dtSubLineasTmp.Rows)
                {
                    // IdLinea comes from the argument, not from the row, and Carreras is left
                    // unset. A null IdSubLinea or IdTorneo in any row becomes an empty string that
                    // fails Convert.ToInt32 and fails the whole call.
                    objSubLineaTmp = new SubLinea(Convert.ToInt32(drCategoriaTmp["IdSubLinea"].ToString()), idLinea, drCategoriaTmp["Nombre"].ToString(), drCategoriaTmp["descripcion"].ToString(), Convert.ToInt32(drCategoriaTmp["IdTorneo"].ToString()));
                    objSubLineasTmp.Add(objSubLineaTmp);
                }

                return objSubLineasTmp;
            }
            catch (ObrilinFuncException fe)
            {
                fe.AgregarValorParametros(idLinea);
                throw fe;
            }
            catch (ObrilinTechException te)
            {
                te.AgregarValorParametros(idLinea);
                throw te;
            }
            catch (Exception ex)
            {
                ObrilinTechException e = new ObrilinTechException("Error al obtener Lineas por Torneo", ObrilinTechException.TipoError.BaseDatos, ex);
                e.AgregarValorParametros(idLinea);
                throw e;
            }
        }
        public static DataTable ObtenerListadoSubLineas()
        {
            try
            {
                // The DAC table is returned as is, with no mapping to SubLinea objects.
                return SubLineaDAC.ObtenerListadoSubLineas();
            }
            catch (ObrilinFuncException fe)
            {
                // AgregarValorParametros is called with no arguments because this method takes
                // none.
                fe.AgregarValorParametros();
                throw fe;
            }
            catch (ObrilinTechException te)
            {
                te.AgregarValorParametros();
                throw te;
            }
            catch (Exception ex)
            {
                // Unlike most wrappers here, this message also embeds the inner exception's
                // message text.
                ObrilinTechException e = new ObrilinTechException("Error al obtener Listado de Sub Lineas: " + ex.Message, ObrilinTechException.TipoError.BaseDatos, ex);
                e.AgregarValorParametros();
                throw e;
            }
        }

        //Manejo
        public static SubLinea InsertarSubLinea(SubLinea objSubLinea)
        {
            try
            {
                // The new id is the current maximum plus one. For example, a maximum of 12 gives
                // 13. The passed object is changed in place, and that same instance is returned.
                objSubLinea.IdSubLinea = SubLineaDAC.ObtenerSubLineaMaxId() + 1;

                // Only id, line, name and description are sent, so IdTorneo on the object is not
                // stored by this call.
                SubLineaDAC.InsertarSubLinea(objSubLinea.IdSubLinea, objSubLinea.IdLinea, objSubLinea.Nombre, objSubLinea.Descripcion);
                
                return objSubLinea;
            }
            catch (ObrilinFuncException fe)
            {
                // If the insert fails, objSubLinea already holds the computed id, and that id is
                // what the exception records.
                fe.AgregarValorParametros(objSubLinea);
                throw fe;
            }
            catch (ObrilinTechException te)
            {
                te.AgregarValorParametros(objSubLinea);
                throw te;
            }
            catch (Exception ex)
            {
                ObrilinTechException e = new ObrilinTechException("Error al insertar SubLinea", ObrilinTechException.TipoError.BaseDatos, ex);
                e.AgregarValorParametros(objSubLinea);
                throw e;
            }
        }
        public static void ModificarSubLinea(SubLinea objSubLinea)
        {
            try
            {
                // The same four fields as in the insert are sent, keyed by IdSubLinea. IdTorneo
                // and Carreras are not passed.
                SubLineaDAC.ModificarSubLinea(objSubLinea.IdSubLinea, objSubLinea.IdLinea,objSubLinea.Nombre, objSubLinea.Descripcion);
            }
            catch (ObrilinFuncException fe)
            {
                fe.AgregarValorParametros(objSubLinea);
                throw fe;
            }
            catch (ObrilinTechException te)
            {
                te.AgregarValorParametros(objSubLinea);
                throw te;
            }
            catch (Exception ex)
            {
                ObrilinTechException e = new ObrilinTechException("Error al Modificar SubLínea", ObrilinTechException.TipoError.BaseDatos, ex);
                e.AgregarValorParametros(objSubLinea);
                throw e;
            }

        }
        public static void EliminarSubLinea(SubLinea objSubLinea)
        {
            try
            {
                // Only IdSubLinea is read from the object, but the whole object is attached to any
                // exception below.
                SubLineaDAC.EliminarSubLinea(objSubLinea.IdSubLinea);
            }
            catch (ObrilinFuncException fe)
            {
                fe.AgregarValorParametros(objSubLinea);
                throw fe;
            }
            catch (ObrilinTechException te)
            {
                te.AgregarValorParametros(objSubLinea);
                throw te;
            }
            catch (Exception ex)
            {
                ObrilinTechException e = new ObrilinTechException("Error al Eliminar SubLínea", ObrilinTechException.TipoError.BaseDatos, ex);
                e.AgregarValorParametros(objSubLinea);
                throw e;
            }
        }
        public static void EliminarSubLineasPorLinea(int idLinea)
        {
            try
            {
                // The deletion is expressed as a field name and a string value. For example,
                // idLinea 7 becomes ("IdLinea", "7").
                SubLineaDAC.EliminarSubLineaPorCampo("IdLinea",idLinea.ToString());
            }
            catch (ObrilinFuncException fe)
            {
                fe.AgregarValorParametros(idLinea);
                throw fe;
            }
            catch (ObrilinTechException te)
            {
                te.AgregarValorParametros(idLinea);
                throw te;
            }
            catch (Exception ex)
            {
                // As in the listing method, the inner message is appended to the text, and idLinea
                // is recorded as the parameter value.
                ObrilinTechException e = new ObrilinTechException("Error al Eliminar Categorías por Línea: " + ex.Message, ObrilinTechException.TipoError.BaseDatos, ex);
                e.AgregarValorParametros(idLinea);
                throw e;
            }
        }
    }
}
