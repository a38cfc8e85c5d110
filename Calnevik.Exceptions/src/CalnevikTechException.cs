using System;

namespace Calnevik.Exceptions
{
    /// <summary>
    /// Represents a class for handling Calnevik technical exceptions.
    /// </summary>
    public class CalnevikTechException : CalnevikException
    {
        /// <summary>
        /// Backing field for Tipo; it stays at its default value (WARNING, the first enum member)
        /// until a constructor assigns it.
        /// </summary>
        private TipoError tipo;

        /// <summary>
        /// Gets or sets the type of error.
        /// </summary>
        public TipoError Tipo
        {
            get { return tipo; }
            set { tipo = value; }
        }

        /// <summary>
        /// Initializes a new instance of the CalnevikTechException class with the specified public message and error type.
        /// </summary>
        /// <param name="mensajePublico">The public message for the exception.</param>
        /// <param name="tipo">The type of error.</param>
        public CalnevikTechException(string mensajePublico, TipoError tipo)
        {
            // TipoExcepcion is a plain string, so code that compares against "Tecnica" must use
            // this exact spelling.
            this.TipoExcepcion = "Tecnica";
            // MensajePublico is the text meant for users, which is why it is required by every
            // constructor.
            this.MensajePublico = mensajePublico;
            this.Tipo = tipo;
        }
        /// <summary>
        /// Initializes a new instance of the CalnevikTechException class with the specified public message, error type, special treatment flag, and exception ID.
        /// </summary>
        /// <param name="mensajePublico">The public message for the exception.</param>
        /// <param name="tipo">The type of error.</param>
        /// <param name="tratamientoEspecial">Whether to treat the exception specially.</param>
        /// <param name="idExcepcion">The ID of the exception.</param>
        public CalnevikTechException(string mensajePublico, TipoError tipo, bool tratamientoEspecial, string idExcepcion)
        {
            this.TipoExcepcion = "Tecnica";
            this.MensajePublico = mensajePublico;
            this.Tipo = tipo;
            this.TratamientoEspecial = tratamientoEspecial;
            this.IdException = idExcepcion;
        }

        /// <summary>
        /// Initializes a new instance of the CalnevikTechException class with the specified public message, error type, and internal message.
        /// </summary>
        /// <param name="mensajePublico">The public message for the exception.</param>
        /// <param name="tipo">The type of error.</param>
        /// <param name="mensajeInterno">The internal message for the exception.</param>
        public CalnevikTechException(string mensajePublico, TipoError tipo, string mensajeInterno)
        {
            // MensajeInterno holds detail kept apart from the message shown to users.
            this.TipoExcepcion = "Tecnica";
            this.MensajePublico = mensajePublico;
            this.MensajeInterno = mensajeInterno;
            this.Tipo = tipo;
        }

        /// <summary>
        /// Initializes a new instance of the CalnevikTechException class with the specified public message, error type, internal message, and inner exception.
        /// </summary>
        /// <param name="mensajePublico">The public message for the exception.</param>
        /// <param name="tipo">The type of error.</param>
        /// <param name="mensajeInterno">The internal message for the exception.</param>
        /// <param name="ex">The inner exception.</param>
        public CalnevikTechException(string mensajePublico, TipoError tipo, string mensajeInterno, Exception ex)
        {
            // Every constructor that takes a cause copies ex.Message first, so ex must not be null
            // or a NullReferenceException is raised here instead.
            this.TipoExcepcion = "Tecnica";
            this.MensajePublico = mensajePublico;
            // DescripcionError captures the cause's message at construction time, so later changes
            // to ExceptionOriginal do not alter it.
            this.DescripcionError = ex.Message;
            this.MensajeInterno = mensajeInterno;
            this.Tipo = tipo;
            // Keeping the cause in ExceptionOriginal preserves its type and stack trace for
            // whoever handles this exception.
            this.ExceptionOriginal = ex;
        }

        /// <summary>
        /// Initializes a new instance of the CalnevikTechException class with the specified public message, error type, and inner exception.
        /// </summary>
        /// <param name="mensajePublico">The public message for the exception.</param>
        /// <param name="tipo">The type of error.</param>
        /// <param name="ex">The inner exception.</param>
        public CalnevikTechException(string mensajePublico, TipoError tipo, Exception ex)
        {
            this.TipoExcepcion = "Tecnica";
            this.MensajePublico = mensajePublico;
            this.DescripcionError = ex.Message;
            this.Tipo = tipo;
            this.ExceptionOriginal = ex;
        }

        /// <summary>
        /// Initializes a new instance of the CalnevikTechException class with the specified public message, error type, inner exception, and internal message.
        /// </summary>
        /// <param name="mensajePublico">The public message for the exception.</param>
        /// <param name="tipo">The type of error.</param>
        /// <param name="ex">The inner exception.</param>
        /// <param name="mensajeInterno">The internal message for the exception.</param>
        public CalnevikTechException(string mensajePublico, TipoError tipo, Exception ex, string mensajeInterno)
        {
            // This overload matches the one above with the last two arguments swapped; both leave
            // the instance in the same state.
            this.TipoExcepcion = "Tecnica";
            this.MensajePublico = mensajePublico;
            this.DescripcionError = ex.Message;
            this.MensajeInterno = mensajeInterno;
            this.Tipo = tipo;
            this.ExceptionOriginal = ex;
        }

        /// <summary>
        /// Logging hook; performs no action for this exception type.
        /// </summary>
        public override void Loguear()
        {
        }

        /// <summary>
        /// Enum for different types of errors.
        /// </summary>
        public enum TipoError
        {
            /// <summary>
            /// Member order fixes the underlying numbers, with WARNING = 0 as the default, so
            /// reordering changes stored or compared numeric values.
            /// </summary>
            WARNING, BD, FATAL, ARCHIVO, MOTORCALCULO, ARCHIVOCONFIG,
            // Nombres con que lo llaman las demás capas.
            ADO = BD, Base = BD, BaseDatos = BD, BaseDeDatos = BD, Dao = BD, DB = BD, DBError = BD,
            Error_BaseDeDatos = BD, ERRORBASE = BD, ErrorDAOConectado = BD, ErrorEnBD = BD, Persistencia = BD,
            PrimaryKeyError = BD, SQL = BD, SQLError = BD, SQLFailure = BD,
            TECH = MOTORCALCULO,
            ControladoDevDatos = FATAL, Critico = FATAL, Desconocido = FATAL, DESCONOCIDO = FATAL, E1 = FATAL,
            E2 = FATAL, ERROR = FATAL, FalloTecnico = FATAL, Fatal = FATAL, GeneralError = FATAL,
            GenericFailure = FATAL, GENERICO = FATAL, MSG_FATAL = FATAL, MSG_SEVERO = FATAL, NO_IDENTIFICADO = FATAL,
            NotSpecified = FATAL, Otro = FATAL, PROGRAMACION = FATAL, Sevcd = FATAL, Sistema = FATAL, Tech = FATAL,
            Tecnica = FATAL, Tecnico = FATAL, TECNICO = FATAL, TECNICO_INESPERADO = FATAL, TipoCritico = FATAL,
            UnhandledException = FATAL
        }




    }
}
