using System.Collections.Generic;

namespace Calnevik.Framework
{
    // Esta clase es utilizada para el resultado de los procesos que ejecuta el sistema. 
    // Este puede contener un 
    // Resultado, Los Mensajes asociados al resultado y un Id para localizar el proceso que resultó.
    public class Resultado
    {
        /// <summary>
        /// Starts with empty message lists, ResultadoOK false and a single space as the separator.
        /// </summary>
        public Resultado()
        { }

        public Resultado(string id)
        {
            this.id = id;
        }

        private string id;
        
        private bool resultadoOK;
        
        private string mensajeResultado;

        /// <summary>
        /// Used between messages inside each list, and also between the error group and the info
        /// group.
        /// </summary>
        private string separadorDeMensajes = " ";
        
        private List<string> mensajesInformativos = new List<string>();
        
        private List<string> mensajesError = new List<string>();

        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public string SeparadorDeMensajes
        {
            get { return separadorDeMensajes; }
            set { separadorDeMensajes = value; }
        }

        public bool ResultadoOK
        {
            get { return resultadoOK; }
            set { resultadoOK = value; }
        }

        public string MensajeResultado
        {
            get { return mensajeResultado; }
            set { mensajeResultado = value; }
        }

        /// <summary>
        /// Assigning null makes the ToString properties and CantidadMensajesTodos throw.
        /// </summary>
        public List<string> MensajesInformativos
        {
            get { return mensajesInformativos; }
            set { mensajesInformativos = value; }
        }

        public List<string> MensajesError
        {
            get { return mensajesError; }
            set { mensajesError = value; }
        }

        public string MensajesInformativosToString
        {
            get
            {
                string mensajesInfoStr = string.Empty;
                foreach (string mensaje in MensajesInformativos)
                {
                    // The separator goes only between non-empty accumulated text, so an empty
                    // first message adds no separator. Example: ["a","b"] with " | " gives "a |
                    // b".
                    if (mensajesInfoStr != string.Empty)
                    {
                        mensajesInfoStr = mensajesInfoStr + SeparadorDeMensajes + mensaje;
                    }
                    else
                        mensajesInfoStr = mensajesInfoStr + mensaje;
                }
                return mensajesInfoStr;

            }

        }

        public string MensajesErrorToString
        {
            get
            {
                string mensajesErrorStr = string.Empty;
                foreach (string mensaje in MensajesError)
                {
                    if (mensajesErrorStr != string.Empty)
                    {
                        mensajesErrorStr = mensajesErrorStr + SeparadorDeMensajes + mensaje;
                    }
                    else
                        mensajesErrorStr = mensajesErrorStr + mensaje;

                }

                return mensajesErrorStr;
            }

        }

        /// <summary>
        /// Obtiene todos los mensajes (Primero los mensaje de ERROR y luego los mensaje Informativos).
        /// <para> La propiedad: SeparadorDeMensajes, separa cada mensaje entre los mensajes de "Error" y entre los  mensajes "Informativos".
        /// Primero retorna los mensajes de Error separados por la propiedad. 
        /// Luego retorna los mensaje Informativos separados por la propiedad. 
        /// </para>
        /// </summary>
        public string MensajesToString
        {
            get
            {
                string mensajesStr = string.Empty;
                mensajesStr += this.MensajesErrorToString;
                // The separator is always inserted between the two groups. With no errors the text
                // starts with the separator, and with no messages at all it is only the separator.
                mensajesStr = mensajesStr + SeparadorDeMensajes + this.MensajesInformativosToString;
                return mensajesStr;
            }

        }

        /// <summary>
        /// Obtiene la cantidad de mensajes que contiene el resultado, 
        /// sumando todos los mensajes de Error y Mensajes Informativos.
        /// </summary>
        public int CantidadMensajesTodos
        {
            get
            {
                int cantidad = 0;
                // Empty strings count as messages.
                cantidad += MensajesInformativos.Count;
                cantidad += MensajesError.Count;
                return cantidad;
            }
        }

    }
}
