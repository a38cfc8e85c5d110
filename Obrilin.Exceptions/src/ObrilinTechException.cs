/*
 * Writes a technical exception's details, including its TipoError, to an error log through the
 * stored procedure InsertarLogErrores. The constructors forward the public message and tipo to
 * CalnevikTechException and fill MensajeInterno or DescripcionError. Loguear then clears the
 * current connection's parameters, adds one input parameter per field and executes the procedure.
 * It follows the same steps as ObrilinFuncException but also sends @Usuario, sends the real error
 * type and allows 300 characters for @parametros.
 */
using System;
using System.Data;
using Calnevik.Exceptions;
using Calnevik.DAC.SqlServerCe;

namespace Obrilin.Exceptions
{
    public class ObrilinTechException : CalnevikTechException
    {
        public ObrilinTechException(string mensajePublico, TipoError tipo) : base(mensajePublico, tipo) { }
        public ObrilinTechException(string mensajePublico, TipoError tipo, string mensajeInterno)
            : base(mensajePublico, tipo) { MensajeInterno = mensajeInterno; }

        /// <summary>
        /// Sets the same fields as the overload that takes ex before mensajeInterno; only the
        /// argument order differs. A null ex throws because ex.Message is read.
        /// </summary>
        public ObrilinTechException(string mensajePublico, TipoError tipo, string mensajeInterno, Exception ex)
            : base(mensajePublico, tipo) { DescripcionError = ex.Message; MensajeInterno = mensajeInterno; }

        public ObrilinTechException(string mensajePublico, TipoError tipo, Exception ex)
            : base(mensajePublico, tipo) { DescripcionError = ex.Message; }

        public ObrilinTechException(string mensajePublico, TipoError tipo, Exception ex, string mensajeInterno)
            : base(mensajePublico, tipo) { DescripcionError = ex.Message; MensajeInterno = mensajeInterno; }

        public override void Loguear()
        {

            String storedLogErrores = "InsertarLogErrores";
            try
            {
                ContextZ context = new ContextZ(TXMode.ConnectionOnly,false);

                DataAccess dac = ContextZ.CurrentConnection;

                // Clears any parameters left on the shared connection before this call's set is
                // added.
                dac.removeParams();
                dac.CrearParam("@fecha", CalnevikDbType.DateTime, 0, ParameterDirection.Input, Fecha);
                // @Usuario is always sent as an empty string here.
                dac.CrearParam("@Usuario", CalnevikDbType.Varchar, 100, ParameterDirection.Input, string.Empty);
                dac.CrearParam("@aplicacion", CalnevikDbType.Varchar, 100, ParameterDirection.Input, NombreAplicacion);
                dac.CrearParam("@tipo", CalnevikDbType.Varchar, 100, ParameterDirection.Input, TipoExcepcion);
                // The TipoError value is sent by its enum name, for example the name of whatever
                // member tipo held.
                dac.CrearParam("@tipoerror", CalnevikDbType.Varchar, 100, ParameterDirection.Input, Tipo.ToString());
                dac.CrearParam("@mensajepublico", CalnevikDbType.Varchar, 200, ParameterDirection.Input, MensajePublico);
                dac.CrearParam("@Metodo", CalnevikDbType.Varchar, 200, ParameterDirection.Input, Metodo);
                // This variant declares @parametros as 300 characters, while ObrilinFuncException
                // declares 200.
                dac.CrearParam("@parametros", CalnevikDbType.Varchar, 300, ParameterDirection.Input, ValorParametros);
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
                // Executes InsertarLogErrores with the parameters added above.
                dac.EjecutarSPfromXML(storedLogErrores);
                
            }
            catch (Exception ex)
            {
                // Catches any exception raised while logging, so Loguear returns normally even
                // when the insert fails.
                string error = ex.Message;
            }
        }
    }
}
