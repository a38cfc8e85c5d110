/*
 * Reads and updates wind records through stored procedures. Each static method builds a context on
 * the current transaction mode, takes the connection from ContextZ.CurrentConnection, clears its
 * parameters, adds its own and runs the procedure. ObtenerVientos and BuscarViento return the
 * first result table, and ModificarViento ignores any result. BuscarViento and ModificarViento
 * wrap failures in an ObrilinTechException that carries the input values and the procedure name,
 * while ObtenerVientos rethrows what it catches.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Obrilin.Entidades;
using Calnevik.DAC.SqlServerCe;
using Obrilin.Exceptions;

namespace Obrilin.DAC
{
    public class VientosDAC
    {
        public static DataTable ObtenerVientos()
        {
            string storedProcedure = "[dbo].[ObtenerVientosTodos]";

            try
            {
                // The connection below is read from ContextZ, not from ctx, after this context has
                // been created.
                ContextZ ctx = new ContextZ(TXMode.Current, true);

                //inicializo los parametros con valor x default
                DataAccess da = ContextZ.CurrentConnection;
                // Clears parameters already on the connection so the procedure gets only this
                // call's parameters, which here are none.
                da.removeParams();

                //lamada al sp
                DataSet ds = da.EjecutarSPfromXML(storedProcedure);

                // Only the first result set is returned, and any others are dropped. If the
                // procedure returns no table, this indexer throws, and the general catch below
                // handles it.
                return ds.Tables[0];
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The three filters are sent unchanged as 100-character NVarChar inputs, so any filtering
        /// or empty-value handling happens inside the procedure.
        /// </summary>
        public static DataTable BuscarViento(string vientoDesde, string carreraDesde, string intensidad)
        {
            string storedProcedure = "[dbo].[BuscarVientos]";
            try
            {
                ContextZ ctx = new ContextZ(TXMode.Current, true);

                //inicializo los parametros con valor x default
                DataAccess da = ContextZ.CurrentConnection;

                // Clearing first keeps parameters from an earlier call on the same connection from
                // being sent with these three.
                da.removeParams();
                da.CrearParam("@VientoDesde", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, vientoDesde);
                da.CrearParam("@CarreraDesde", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, carreraDesde);
                da.CrearParam("@Intensidad", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, intensidad);

                //lamada al sp
                DataSet ds = da.EjecutarSPfromXML(storedProcedure);

                return ds.Tables[0];
            }
            catch (SqlException ex)
            {
                // Database errors are marked Tecnico, and every other error is marked Desconocido
                // below.
                ObrilinTechException exTech = new ObrilinTechException("Error al buscar viento: " + ex.Message, ObrilinTechException.TipoError.Tecnico, ex);
                // Values are attached in the same order as the parameters, so the error shows what
                // the search sent.
                exTech.AgregarValorParametros(vientoDesde, carreraDesde, intensidad);
                exTech.AgregarSP(storedProcedure);
                throw exTech;
            }
            catch (Exception ex)
            {
                ObrilinTechException exTech = new ObrilinTechException("Error al buscar viento: " + ex.Message, ObrilinTechException.TipoError.Desconocido, ex);
                exTech.AgregarValorParametros(vientoDesde, carreraDesde, intensidad);
                exTech.AgregarSP(storedProcedure);
                throw exTech;
            }
        }

        public static void ModificarViento(Viento objViento)
        {
            string storedProcedure = "[dbo].[ModificarVientos]";
            try
            {
                ContextZ ctx = new ContextZ(TXMode.Current, true);

                //inicializo los parametros con valor x default
                DataAccess da = ContextZ.CurrentConnection;

                da.removeParams();
                // Integer parameters pass size 0, while text parameters pass 100.
                da.CrearParam("@IdViento", CalnevikDbType.Int, 0, ParameterDirection.Input, objViento.IdViento);
                da.CrearParam("@VientoDesde", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, objViento.VientoDesde);
                da.CrearParam("@CarreraDesde", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, objViento.CarreraDesde);
                da.CrearParam("@Intensidad", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, objViento.Intensidad);
                da.CrearParam("@Ajuste", CalnevikDbType.Int, 0, ParameterDirection.Input, objViento.Ajuste);
                // The entity's DireccionDesviacion property is sent as @Direccion.
                da.CrearParam("@Direccion", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, objViento.DireccionDesviacion);
                da.CrearParam("@cuadrante", CalnevikDbType.NVarChar, 100, ParameterDirection.Input, objViento.Cuadrante);

                // The returned DataSet is discarded because an update only needs the procedure to
                // succeed.
                da.EjecutarSPfromXML(storedProcedure);
            }
            catch (SqlException ex)
            {
                ObrilinTechException exTech = new ObrilinTechException("Error al Modificar Viento: " + ex.Message, ObrilinTechException.TipoError.Tecnico, ex);
                // The whole Viento is attached rather than single fields, unlike the search's
                // error path.
                exTech.AgregarValorParametros(objViento);
                exTech.AgregarSP(storedProcedure);
                throw exTech;
            }
            catch (Exception ex)
            {
                ObrilinTechException exTech = new ObrilinTechException("Error al Modificar Viento: " + ex.Message, ObrilinTechException.TipoError.Desconocido, ex);
                exTech.AgregarValorParametros(objViento);
                exTech.AgregarSP(storedProcedure);
                throw exTech;
            }
        }
    }
}
