/*
 * Turns loft rows from PalomarDAC into Obrilin.Entidades.Palomar objects, and passes create,
 * update, activate and delete requests from those objects back to PalomarDAC. The three read
 * methods fetch a DataTable and treat an empty result as a business error. They build each entity
 * through CrearPalomar, which maps database nulls to fixed defaults. The write methods hand entity
 * fields, or the whole entity, to the DAC. InsertarPalomar is the exception: it first assigns the
 * id itself. The class has no fields, so every call goes straight to the data layer with nothing
 * cached between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using Obrilin.Exceptions;

namespace Obrilin.Administradores.Entidad
{
    /// <summary>
    /// Static business-layer entry points for lofts. Each public method sends its errors out as
    /// ObrilinFuncException or ObrilinTechException, after AgregarValorParametros has been called
    /// on them.
    /// </summary>
    public class AdmPalomares
    {

        #region Arma Entidades

        /// <summary>
        /// Maps one loft row to an entity, reading the FechaBaja, FechaAlta, latitud, longitud,
        /// distancia, angulo, IdPalomar, Nombre, Direccion and Observaciones columns. A missing
        /// column makes the DataRow indexer throw. All three read methods share this mapping, so a
        /// change here changes every loaded loft.
        /// </summary>
        public static Obrilin.Entidades.Palomar CrearPalomar(DataRow dr)
        {
            DateTime fechaBaja;
            DateTime fechaAlta;
            decimal latitud;
            decimal longitud;
            decimal distancia;
            decimal angulo;
            Obrilin.Entidades.Palomar objObrilinPalomar;

            // A null drop date becomes DateTime.MaxValue rather than a nullable value, so code
            // that reads FechaBaja sees MaxValue for a loft with no drop date.
            if (Convert.IsDBNull(dr["FechaBaja"]))
                fechaBaja = DateTime.MaxValue;
            else
                fechaBaja = Convert.ToDateTime(dr["FechaBaja"]);

            // FechaAlta uses the same MaxValue default, so a missing start date looks like a date
            // far in the future, not an empty one.
            if (Convert.IsDBNull(dr["FechaAlta"]))
                fechaAlta = DateTime.MaxValue;
            else
                fechaAlta = Convert.ToDateTime(dr["FechaAlta"]);
            // CONTROLA QUE LA LATITUD Y LONGITUD PUEDAN SER 0
            latitud = 0;
            // Each numeric field starts at 0 and is overwritten only when its column holds a
            // value, so a null column and a stored 0 give the same value on the entity.
            if (!Convert.IsDBNull(dr["latitud"]))
                latitud = Convert.ToDecimal(dr["latitud"]);
            longitud = 0;
            if (!Convert.IsDBNull(dr["longitud"]))
                longitud = Convert.ToDecimal(dr["longitud"]);
            distancia = 0;
            if (!Convert.IsDBNull(dr["distancia"]))
                distancia = Convert.ToDecimal(dr["distancia"]);
            angulo = 0;
            if (!Convert.IsDBNull(dr["angulo"]))
                angulo = Convert.ToDecimal(dr["angulo"]);

            // The id is parsed from its string form. A null id column gives an empty string, and
            // Convert.ToInt32 then throws FormatException. The public callers wrap that as a
            // critical ObrilinTechException.
            objObrilinPalomar = new Obrilin.Entidades.Palomar(Convert.ToInt32(dr["IdPalomar"].ToString()), dr["Nombre"].ToString(), dr["Direccion"].ToString(), latitud, longitud, angulo, distancia, fechaAlta, fechaBaja, dr["Observaciones"].ToString());
            // The text columns were read with ToString, so a null Nombre, Direccion or
            // Observaciones arrives in the entity as an empty string, not null.
            return objObrilinPalomar;
        }



        /// <summary>
        /// Returns the active lofts ordered by name, or throws ObrilinFuncException when the DAC
        /// returns no rows.
        /// </summary>
        public static List<Obrilin.Entidades.Palomar> ObtenerPalomaresActivos()
        {
            DataTable tabla;
            List<Obrilin.Entidades.Palomar> arrPalomares = new List<Obrilin.Entidades.Palomar>();
            Obrilin.Entidades.Palomar objPalomar;

            try
            {
                tabla = Obrilin.DAC.PalomarDAC.ObtenerPalomaresActivos();

                // Setting the view's sort does not reorder tabla.Rows. ToTable copies the rows in
                // view order into a new table, and the loop below walks that copy. Without the
                // ToTable step, the list would come back in whatever order the DAC returned.
                tabla.DefaultView.Sort = "Nombre ASC";
                tabla = tabla.DefaultView.ToTable();
                // Zero rows counts as a business error, so callers must catch ObrilinFuncException
                // to handle "none active".
                if (tabla.Rows.Count == 0)
                    throw new ObrilinFuncException("No se encontraron Palomares Activos");

                foreach (DataRow dr in tabla.Rows)
                {
                    objPalomar = CrearPalomar(dr);

                    arrPalomares.Add(objPalomar);
                }

                return arrPalomares;
            }
            catch (ObrilinFuncException ex)
            {
                // Business errors, including the empty-result one thrown above, are rethrown as
                // the same type instead of being wrapped as technical errors. These clauses must
                // stay ahead of the general Exception clause, which would otherwise catch them
                // first.
                ex.AgregarValorParametros();
                throw ex;

            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros();
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other failure, such as a conversion error inside CrearPalomar or a DAC
                // failure that is not an Obrilin exception, becomes a critical
                // ObrilinTechException. The original is kept as the inner exception.
                ObrilinTechException objObrilinEx = new ObrilinTechException("Error al obtener Palomares vigentes", ObrilinTechException.TipoError.Critico, ex);
                objObrilinEx.AgregarValorParametros();
                throw objObrilinEx;
            }
        }



        public static Obrilin.Entidades.Palomar ObtenerPalomarPorId(int idPalomar)
        {
            try
            {
                // The int id is widened to decimal because the DAC lookup takes a decimal.
                DataTable tabla = Obrilin.DAC.PalomarDAC.ObtenerPalomaresPorId(Convert.ToDecimal(idPalomar));

                if (tabla.Rows.Count == 0)
                    throw new ObrilinFuncException("No se encontró el Palomar");

                // Only the first row is mapped; if the DAC returns several rows for the id, the
                // rest are ignored.
                Obrilin.Entidades.Palomar objPalomar = CrearPalomar(tabla.Rows[0]);

                return objPalomar;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros();
                throw ex;

            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros();
                throw ex;
            }
            catch (Exception ex)
            {
                // Unlike the list methods, this message appends the inner exception's text.
                ObrilinTechException objObrilinEx = new ObrilinTechException("Error al Obtener Palomar Por Id: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                objObrilinEx.AgregarValorParametros();
                throw objObrilinEx;
            }
        }



        /// <summary>
        /// Returns a non-generic ArrayList of Palomar in the order the DAC supplies, with no sort
        /// applied, so callers must cast each element.
        /// </summary>
        public static ArrayList ObtenerPalomaresDadosDeBaja()
        {
            DataTable tabla;
            ArrayList arrPalomares = new ArrayList();
            Obrilin.Entidades.Palomar objPalomar;

            try
            {
                tabla = Obrilin.DAC.PalomarDAC.ObtenerPalomaresDadosDeBaja();
                // As with the active list, an empty result is reported as ObrilinFuncException
                // rather than as an empty list.
                if (tabla.Rows.Count == 0)
                    throw new ObrilinFuncException("No se encontraron Palomares Dados De Baja");

                foreach (DataRow dr in tabla.Rows)
                {
                    objPalomar = CrearPalomar(dr);

                    arrPalomares.Add(objPalomar);
                }

                return arrPalomares;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros();
                throw ex;

            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros();
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException objObrilinEx = new ObrilinTechException("Error al obtener Palomares Dados De Baja", ObrilinTechException.TipoError.Critico, ex);
                objObrilinEx.AgregarValorParametros();
                throw objObrilinEx;
            }
        }

        #endregion Arma Entidades

        #region ObtenerListas

        public static Obrilin.Entidades.Palomar InsertarPalomar(Obrilin.Entidades.Palomar objPalomar)
        {
            try
            {
                // The new id is the current maximum plus one, written onto the caller's object
                // before the insert; for example, a maximum of 41 gives 42. The object keeps that
                // id even if the insert then fails.
                objPalomar.IdPalomar = Obrilin.DAC.PalomarDAC.ObtenerPalomaresMaxId() + 1;
                Obrilin.DAC.PalomarDAC.InsertarPalomares(objPalomar.IdPalomar, objPalomar.Nombre, objPalomar.Direccion, objPalomar.Latitud, objPalomar.Longitud,objPalomar.Angulo,objPalomar.Distancia, objPalomar.FechaAlta, objPalomar.FechaBaja, objPalomar.Observaciones);
                // Returns the same instance it received, now carrying the assigned id.
                return objPalomar;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(objPalomar);
                throw ex;

            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(objPalomar);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException objObrilinEx = new ObrilinTechException("Error al insertar Palomar: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                // This path calls AgregarValorParametros without the entity, while the two catches
                // above pass objPalomar.
                objObrilinEx.AgregarValorParametros();
                throw objObrilinEx;
            }

        }

        public static void EliminarPalomar(Obrilin.Entidades.Palomar objPalomar)
        {
            try
            {
                // Hands the whole entity to the DAC, whereas DropPalomar passes only IdPalomar to
                // a different DAC method, EliminarPalomares.
                Obrilin.DAC.PalomarDAC.EliminarPalomar(objPalomar);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(objPalomar);
                throw ex;

            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(objPalomar);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException objObrilinEx = new ObrilinTechException("Error al Eliminar Palomar", ObrilinTechException.TipoError.Critico, ex);
                objObrilinEx.AgregarValorParametros(objPalomar);
                throw objObrilinEx;
            }
        }

        public static void DropPalomar(Obrilin.Entidades.Palomar objPalomar)
        {
            try
            {
                // Only the id reaches the DAC here; the other fields of objPalomar are used only
                // when an error is annotated.
                Obrilin.DAC.PalomarDAC.EliminarPalomares(objPalomar.IdPalomar);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(objPalomar);
                throw ex;

            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(objPalomar);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException objObrilinEx = new ObrilinTechException("Error al Dropear Palomar", ObrilinTechException.TipoError.Critico, ex);
                objObrilinEx.AgregarValorParametros(objPalomar);
                throw objObrilinEx;
            }
        }

        public static void ActivarPalomar(Obrilin.Entidades.Palomar objPalomar)
        {
            try
            {
                // As with EliminarPalomar, the whole entity goes to the DAC, so which of its
                // fields matter is decided by PalomarDAC.ActivarPalomar.
                Obrilin.DAC.PalomarDAC.ActivarPalomar(objPalomar);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(objPalomar);
                throw ex;

            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(objPalomar);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException objObrilinEx = new ObrilinTechException("Error al Activar Palomar", ObrilinTechException.TipoError.Critico, ex);
                objObrilinEx.AgregarValorParametros(objPalomar);
                throw objObrilinEx;
            }
        }

        public static void ModificarPalomar(Obrilin.Entidades.Palomar objPalomar)
        {
            try
            {
                // Sends IdPalomar together with every other field, so the object must already
                // carry an id from ObtenerPalomarPorId, a list method or InsertarPalomar.
                Obrilin.DAC.PalomarDAC.ModificarPalomares(objPalomar.IdPalomar, objPalomar.Nombre, objPalomar.Direccion, objPalomar.Latitud, objPalomar.Longitud,objPalomar.Angulo,objPalomar.Distancia, objPalomar.FechaAlta, objPalomar.FechaBaja, objPalomar.Observaciones);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(objPalomar);
                throw ex;

            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(objPalomar);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException objObrilinEx = new ObrilinTechException("Error al Modificar Palomar: " + ex.Message, ObrilinTechException.TipoError.Critico, ex);
                objObrilinEx.AgregarValorParametros(objPalomar);
                throw objObrilinEx;
            }

        }
        #endregion ObtenerListas
    }
}
