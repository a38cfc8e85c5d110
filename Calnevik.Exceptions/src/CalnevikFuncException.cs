using System;

namespace Calnevik.Exceptions
{
    /// <summary>
    /// Represents a class for handling functional exceptions.
    /// </summary>
    public class CalnevikFuncException : CalnevikException
    {
        /// <summary>
        /// Initializes a new instance of the CalnevikFuncException class with the specified functional message.
        /// </summary>
        /// <param name="mensajePublico">The functional message for the exception.</param>
        public CalnevikFuncException(string mensajePublico)
        {
            // TipoExcepcion is always "Funcional" in every constructor of this class, which lets
            // handlers tell business-rule errors apart by this string.
            this.TipoExcepcion = "Funcional";
            this.MensajePublico = mensajePublico;
        }
        /// <summary>
        /// Initializes a new instance of the CalnevikFuncException class with the specified functional message, special treatment flag, and exception ID.
        /// </summary>
        /// <param name="mensajePublico">The functional message for the exception.</param>
        /// <param name="tratamientoEspecial">Whether to treat the exception specially.</param>
        /// <param name="idExcepcion">The ID of the exception.</param>
        public CalnevikFuncException(string mensajePublico, bool tratamientoEspecial, string idExcepcion)
        {
            this.TipoExcepcion = "Funcional";
            this.MensajePublico = mensajePublico;
            // TratamientoEspecial and IdException are set only by this overload; in the other
            // constructors they keep their defaults.
            this.TratamientoEspecial = tratamientoEspecial;
            // IdException holds the caller's identifier unchanged, and null is accepted as given.
            this.IdException = idExcepcion;
        }
        /// <summary>
        /// Initializes a new instance of the CalnevikFuncException class with the specified public message and internal message.
        /// </summary>
        /// <param name="mensajePublico">The public message for the exception.</param>
        /// <param name="mensajeInterno">The internal message for the exception.</param>
        public CalnevikFuncException(string mensajePublico, string mensajeInterno)
        {
            this.TipoExcepcion = "Funcional";
            this.MensajePublico = mensajePublico;
            this.MensajeInterno = mensajeInterno;
        }
        /// <summary>
        /// Initializes a new instance of the CalnevikFuncException class with the specified public message and inner exception.
        /// </summary>
        /// <param name="mensajePublico">The public message for the exception.</param>
        /// <param name="ex">The inner exception.</param>
        public CalnevikFuncException(string mensajePublico, Exception ex)
        {
            this.TipoExcepcion = "Funcional";
            this.MensajePublico = mensajePublico;
            // DescripcionError copies ex.Message, so ex must not be null or this constructor
            // throws NullReferenceException.
            this.DescripcionError = ex.Message;
            // The cause is kept in ExceptionOriginal, which preserves its type and stack trace for
            // handlers.
            this.ExceptionOriginal = ex;
        }
        /// <summary>
        /// Initializes a new instance of the CalnevikFuncException class with the specified public message, inner exception, and internal message.
        /// </summary>
        /// <param name="mensajePublico">The public message for the exception.</param>
        /// <param name="ex">The inner exception.</param>
        /// <param name="mensajeInterno">The internal message for the exception.</param>
        public CalnevikFuncException(string mensajePublico, Exception ex, string mensajeInterno)
        {
            this.TipoExcepcion = "Funcional";
            this.MensajePublico = mensajePublico;
            // Same rule as above: ex must not be null, because its Message is read before anything
            // else is stored.
            this.DescripcionError = ex.Message;
            this.MensajeInterno = mensajeInterno;
            this.ExceptionOriginal = ex;
        }

        /// <summary>
        /// Logging hook; performs no action for this exception type.
        /// </summary>
        public override void Loguear()
        {

        }

    }
}
