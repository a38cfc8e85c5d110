/*
 * Writes a functional exception's details to an error log by running the stored procedure
 * InsertarLogErrores through the Calnevik data-access layer. The constructors fill MensajeInterno
 * and DescripcionError, and Loguear reads them back together with the other inherited properties.
 * Loguear constructs a ContextZ, takes the static ContextZ.CurrentConnection, clears its
 * parameters, adds one input parameter per logged field and then executes the procedure.
 */
using System;
using System.Data;
using Calnevik.Exceptions;
using Calnevik.DAC.SqlServerCe;

namespace Obrilin.Exceptions
{
    public class ObrilinFuncException : CalnevikFuncException
    {
        public ObrilinFuncException(string mensajePublico) : base(mensajePublico) { }
        public ObrilinFuncException(string mensajePublico, string mensajeInterno) : base(mensajePublico) { MensajeInterno=mensajeInterno; }
        /// <summary>
        /// Only ex.Message is kept, in DescripcionError; ex itself is not passed to the base
        /// constructor, and a null ex throws NullReferenceException.
        /// </summary>
        public ObrilinFuncException(string mensajePublico, Exception ex) : base(mensajePublico) { DescripcionError = ex.Message; }
        public ObrilinFuncException(string mensajePublico,Exception ex,string mensajeInterno) : base(mensajePublico) { DescripcionError = ex.Message; MensajeInterno = mensajeInterno; }

        public override void Loguear()
        {

            // The Tech variant uses the same procedure name, so both exception kinds write to one
            // log.
            String storedLogErrores = "InsertarLogErrores";
            try
            {
                // Uses TXMode.ConnectionOnly and false; the object is not referenced again, and
                // all data access below goes through the static CurrentConnection.
                ContextZ context = new ContextZ(TXMode.ConnectionOnly,false);

                DataAccess dac = ContextZ.CurrentConnection;

                // Clears any parameters left on the connection by earlier calls, so only the ones
                // added below reach the procedure.
                dac.removeParams();
                // Size 0 is passed for the DateTime parameter; the Varchar parameters below pass
                // 100 to 2000.
                dac.CrearParam("@fecha", CalnevikDbType.DateTime, 0, ParameterDirection.Input, Fecha);

                dac.CrearParam("@aplicacion", CalnevikDbType.Varchar, 100, ParameterDirection.Input, NombreAplicacion);
                dac.CrearParam("@tipo", CalnevikDbType.Varchar, 100, ParameterDirection.Input, TipoExcepcion);
                // Functional exceptions carry no TipoError, so @tipoerror is sent as an empty
                // string, unlike ObrilinTechException, which sends Tipo.ToString(); @Usuario is
                // not sent here.
                dac.CrearParam("@tipoerror", CalnevikDbType.Varchar, 100, ParameterDirection.Input, string.Empty);
                dac.CrearParam("@mensajepublico", CalnevikDbType.Varchar, 200, ParameterDirection.Input, MensajePublico);
                dac.CrearParam("@Metodo", CalnevikDbType.Varchar, 200, ParameterDirection.Input, Metodo);
                dac.CrearParam("@parametros", CalnevikDbType.Varchar, 200, ParameterDirection.Input, ValorParametros);
                dac.CrearParam("@mensajeinterno", CalnevikDbType.Varchar, 200, ParameterDirection.Input, MensajeInterno);
                dac.CrearParam("@descripcionerror", CalnevikDbType.Varchar, 200, ParameterDirection.Input, DescripcionError);
                dac.CrearParam("@sp", CalnevikDbType.Varchar, 200, ParameterDirection.Input, StoredProcedure);
                dac.CrearParam("@pila", CalnevikDbType.Varchar, 1000, ParameterDirection.Input, StackTrace);
                dac.CrearParam("@pilaparametros", CalnevikDbType.Varchar, 2000, ParameterDirection.Input, PilaLlamadas);
                dac.CrearParam("@Resolucion", CalnevikDbType.Varchar, 200, ParameterDirection.Input, Resolucion);
                dac.CrearParam("@linkpublico", CalnevikDbType.Varchar, 200, ParameterDirection.Input, HelpLink);
                dac.CrearParam("@linkinterno", CalnevikDbType.Varchar, 200, ParameterDirection.Input, LinkInterno);
                dac.CrearParam("@versionos", CalnevikDbType.Varchar, 200, ParameterDirection.Input, VersionOS);
                dac.CrearParam("@versionframework ", CalnevikDbType.Varchar, 200, ParameterDirection.Input, VersionFramework);
                
                // Runs only after every parameter has been added; the procedure receives the
                // parameters currently on dac.
                dac.EjecutarSPfromXML(storedLogErrores);

                
            }
            catch (Exception ex)
            {
                // Any exception from building or running the call is caught here, so a failure
                // while logging does not propagate out of Loguear.
                string error = ex.Message;
            }
        }

    }
}
