using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.ComponentModel;
using System.Net;
using System.Security.Principal;

namespace Calnevik.Exceptions
{
	/// <summary>
	/// Summary description for CalnevikException.
	/// </summary>
	public abstract class CalnevikException : System.Exception
	{
        //Campos 
        private bool tratamientoEspecial;
        private string idException ;
        private string codigoError ;
        private string nativeError ;
        private string mensajePublico ;
        private string message;
        private string mensajeInterno ;
        private string descripcionError ;

        private string nombreAplicacion ;

        private string netBios ;
        private string metodo ;
        private string valorParametros ;
        private string pilaLlamadas ;
        private string nombreMaquina ;
        private string nombreUsuario ;
        private string versionOS;
        private string versionFramework  ;
        private string tipoExcepcion ;
        private DateTime fecha ;
        private string storedProcedure ;
        private string linkInterno ;
        private string resolucion;
        private string mensajeOriginal;
        private Exception exceptionOriginal;

        /// <summary>
        /// Ocurre cuando se se ejecuta tecEx.Loguear()
        /// </summary>
        [Description("Ocurre cuando se se ejecuta tecEx.Loguear()")]
        public event onLoging OnLog;
        /// <summary>
        /// Delegados
        /// </summary>
        public delegate void onLoging();



        /// <summary>
        /// Permite lanzar el evento relacionado a si se produce un log de la excepción
        /// </summary>
		public abstract void Loguear ();
		/// <summary>
		/// Every value captured here is taken when the exception is constructed, not when it is
		/// thrown or logged.
		/// </summary>
		public CalnevikException()
		{
            // Frame 3 skips ObtenerMetodoActual, this constructor and one derived constructor, so
            // Metodo names the method that created the exception only when the derived constructor
            // calls this one directly. Another constructor level in between shifts the result up
            // the chain.
            this.metodo = ObtenerMetodoActual(3);
            // This is local time, not UTC.
            this.fecha = DateTime.Now;
            this.versionOS = ObtenerSistemaOperativoActual();
            // Each helper used here catches its own failure and returns error text, so a failing
            // lookup leaves text in that field, not null.
            this.nombreMaquina = ObtenerNombreMaquina();
            this.netBios = ObtenerNetBios();
            this.nombreUsuario = ObtenerNombreUsuario();
            this.nombreAplicacion = ObtenerNombreAplicacion();
            this.versionFramework = ObtenerVersionFramework();
		}

        /// <summary>
        /// Indica wether si se debe hacer un tratamiento especial de esta excepción para loguearla
        /// </summary>
        public bool TratamientoEspecial
        {
            get
            {
                return this.tratamientoEspecial;
            }
            set
            {
                this.tratamientoEspecial = value;
            }
        }

        /// <summary>
        /// Identificador del error (correlativ0)
        /// </summary>
        public string IdException
        {
            get
            {
                return this.idException;
            }
            set
            {
                this.idException = value;
            }
        }

        /// <summary>
        /// Por ejemplo código text "ERR001"
        /// </summary>
        public string  CodigoError
        {
            get
            {
                return this.codigoError;
            }
            set
            {
                this.codigoError= value;
            }
        }

        /// <summary>
        /// Por ejemplo código de error de SQL (código numérico)
        /// </summary>
        public string  NativeError
        {
            get
            {
                return this.nativeError;
            }
            set
            {
                this.nativeError = value;
            }
        }

        /// <summary>
        /// Mensaje mostrado en MessageBox, Web Services y páginas Web.
        /// </summary>
        public string MensajePublico
        {
            get
            {
                return this.mensajePublico;
            }
            set
            {
                this.mensajePublico = value;
                // base.Message is captured before Message is redirected. Because this class only
                // calls the parameterless base constructor, it holds the framework's default text.
                this.mensajeOriginal = base.Message;
                this.message = value;
            }
        }
        /// <summary>
        /// Returns only what MensajePublico stored, and is null until MensajePublico has been set.
        /// </summary>
        public override string Message
        {
            get{return this.message;}
        }

        /// <summary>
        /// Mensaje mostrado en los log
        /// </summary>
        public string  MensajeInterno
        {
            get
            {
                return this.mensajeInterno;
            }
            set
            {
                this.mensajeInterno = value;
            }
        }

        /// <summary>
        /// Descripción más plesca de esta Excepción
        /// </summary>
        public string  DescripcionError
        {
            get
            {
                return this.descripcionError;
            }
            set
            {
                this.descripcionError = value;
            }
        }

        /// <summary>
        /// Nombres de la Aplicación.
        /// </summary>
        public string NombreAplicacion
        {
            set
            {
                this.nombreAplicacion = value;
            }
            get
            {
                return this.nombreAplicacion;
            }

        }


        

        /// <summary>
        /// NetBios de la máquina que ocasiona el error
        /// </summary>
        public string NetBios
        {
            get
            {
                return this.netBios;
            }
        }

        /// <summary>
        /// Nombre del método que no pudo efectuarse debido a la excepción
        /// </summary>
        public string  Metodo
        {
            get
            {
                return this.metodo;
            }

        }

        public string  ValorParametros
        {
            get
            {
                return this.valorParametros;
            }
          
        }

        /// <summary>
        /// Funciona que ha generado la llamada del método que produjo la excepcion, 
        /// seguido de los metodos de los cuales fue llamada anteriormente
        /// </summary>
        public string  PilaLlamadas
        {
            get
            {
                return this.pilaLlamadas;
            }
            set
            {
                this.pilaLlamadas = value;
            }
        }

        /// <summary>
        /// Nombre de la máquina que ocasiono la excepción
        /// </summary>
        public string NombreMaquina
        {
            get
            {
                return this.nombreMaquina;
            }
        }

        /// <summary>
        /// Nombre de usuario que genero la excepción
        /// </summary>
        public string NombreUsuario
        {
            get
            {
                return this.nombreUsuario;
            }
        }

        /// <summary>
        /// Versión del Sistema Operativo
        /// </summary>
        public string VersionOS
        {
            get
            {
                return this.versionOS;
            }
        }

        /// <summary>
        /// Versión del Framework
        /// </summary>
        public string VersionFramework
        {
            get
            {
                return this.versionFramework;
            }
        }

        /// <summary>
        /// Tipo de exepcion generada (Database Exception/ Application Error/ WebService Error/ WebForm Error)
        /// </summary>
        public string TipoExcepcion
        {
            get
            {
                return this.tipoExcepcion;
            }
            set
            {
                this.tipoExcepcion = value;
            }
        }

        /// <summary>
        /// Fecha en que se generó la exception
        /// </summary>
        public DateTime Fecha
        {
            get
            {
                return this.fecha;
            }
            set
            {
                this.fecha = value;
            }
        }

        /// <summary>
        ///El stored procedure que esta ligado a este error.
        /// </summary>
        public string StoredProcedure
        {
            get
            {
                return this.storedProcedure; 
            }
            set
            {
                this.storedProcedure = value;
            }

        }


        /// <summary>
        /// Uri de la excepcion que fue guardada en el log interno, es util 
        /// cuando se realiza la notificación por mail, se le puede mostrar al usuario
        /// mediante el url
        /// </summary>
        public string LinkInterno
        {
            get
            {
                return this.linkInterno;
            }
            set
            {
                this.linkInterno = value;
            }

        }

        /// <summary>
        /// El mensaje detallado a mostrar sobre el error generado por la excepción.
        /// </summary>
        public string Resolucion
        {
            get
            {
                return this.resolucion;
            }
            set
            {
                this.resolucion = value;
            }
        }
        /// <summary>
        /// El mensaje original, seteado normalmente
        /// </summary>
        public string MensajeOriginal
        {
            get
            {
                return this.mensajeOriginal;
            }
            set
            {
                this.mensajeOriginal = value;
            }
        }

        public Exception ExceptionOriginal
        {
            get
            {
                return this.exceptionOriginal;
            }
            set
            {
                this.exceptionOriginal = value;
            }
        }


        /// <summary>
        /// The catch stores its text in the same property, so StoredProcedure always ends up
        /// holding a string.
        /// </summary>
        public void  AgregarSP(string sp)
        {
            try
            {
                this.StoredProcedure = sp;
            }
            catch (Exception e)
            {
                this.StoredProcedure = "Error al setear Stored Procedure: " + e.Message;

            }

        }

        /// <summary>
        /// Metodo que permite obtener una pila de llamadas y los valores de los 
        /// parametros de la llamada a procedimientos, metodos, funciones o clases.
        /// </summary>
        /// <param name="parameters">
        /// Parametros de entrada a un metodo u otro procedimiento.
        /// </param>
        public void  AgregarValorParametros(params object[] parameters)
        {


            StringBuilder param = new StringBuilder();

            ArrayList paramsArray = new ArrayList();

            try
            {

                paramsArray = ParametrosToArray(parameters);

                foreach (string p in paramsArray)
                {

                    param.Append(p);

                    param.Append("; ");

                }



                // Frame 2 skips ObtenerNombreMetodo and this method, so this is the caller's name
                // without its signature. For a call from Clientes.Guardar with id 5 it gives
                // "Clientes.Guardar(System.Int32 id=5; )".
                string pilaLlamadasActual = this.ObtenerNombreMetodo(2) + "(" + param.ToString() + ")";

                // New entries go in front, so the chain reads newest caller first, e.g. "B.M(...)
                // - A.N(...)". A repeat is dropped only when the chain equals that single entry
                // exactly.
                if (string.IsNullOrEmpty(this.pilaLlamadas))

                    this.pilaLlamadas = pilaLlamadasActual;

                else if (pilaLlamadas != pilaLlamadasActual)

                    this.pilaLlamadas = ObtenerNombreMetodo(2) + "(" + param.ToString() + ")" + " - " + this.pilaLlamadas;


                // ValorParametros is written at most once, by the first call made from the method
                // that created the exception. Metodo holds a full signature, so both sides come
                // from ObtenerMetodoActual for the comparison to hold.
                if (ValorParametros ==  null)
                {
                    // Frame 2 here is this method's caller, the same depth used for Metodo in the
                    // constructor, once the extra constructor frame is taken out.
                    if ( Metodo == ObtenerMetodoActual(2))
                    {
                        this.valorParametros = ObtenerNombreMetodo(2) + "(" + param.ToString() + ")";
                    }
                }



            }
            catch (Exception err)
            {
                // A failure replaces the whole accumulated chain with the error text.
                this.pilaLlamadas = "Error al agregar pila de llamadas" + err.Message;
            }

        }



        /// <summary>
        /// Método que retorna una cadena en formato string
        /// con los nombres y tipos de parametros  que se pasan por parametros a dicho método.
        /// </summary>
        /// <param name="frame">
        /// Nivel de la pila de llamadas, 
        /// 0 para el metodo que se esta ejecutando actualmente, 1 para la
        /// llamada anterior, 2 para la llamada anterior de la llamada anterior, etc.
        /// </param>
        private static string ObtenerMetodoActual(int frame)
        {
                        
            try
            {
                StackTrace trace = new StackTrace();
                // GetFrame returns null when the stack is shallower than frame. The resulting
                // exception is caught and the error text is returned as the method name.
                MethodBase method = trace.GetFrame(frame).GetMethod();
                StringBuilder stringBuilder = new StringBuilder();

                stringBuilder.Append(method.DeclaringType.FullName + "." + method.Name);

                StringBuilder args = new StringBuilder();
                foreach (ParameterInfo pi in method.GetParameters())
                {
                    args.Append(pi.ParameterType.Name + " " + pi.Name + ", ");
                }

                if (args.Length == 0)
                {
                    stringBuilder.Append("()");
                }
                else
                {
                    // Cuts the trailing ", " left by the loop, giving e.g. "Ns.Clase.Guardar(Int32
                    // id, String nombre)".
                    stringBuilder.Append("(" + args.ToString().Substring(0, args.Length - 2) + ")");
                }

                return (stringBuilder.ToString());

            }
            catch (Exception err)
            {
                return "Error al obtener el método actual" + err.Message;
            }

        }

        /// <summary>
        /// Metodo que retorna el sistema operativo actual
        /// </summary>
        private static string ObtenerSistemaOperativoActual()
        {
            try
            {

                return Environment.OSVersion.ToString();

            }
            catch (Exception err)
            {
                return "Error al obtener el Sistema Operativo actual" + err.Message;
            }

        }

        /// <summary>
        /// Metodo que retorna la versión del Framework actual
        /// </summary>
        private static  string ObtenerVersionFramework()
        {
            try
            {

                return Environment.Version.ToString();

            }
            catch (Exception err)
            {
                return "Error al obtener el Framework actual" + err.Message;
            }

        }

        /// <summary>
        /// Metodo que retorna el nombre de host de la máquina actual
        /// </summary>
        private static string ObtenerNombreMaquina()
        {
            try
            {
                //recupera el host del computador local que esta en el SO actual
                string hostName = Dns.GetHostName();
                return hostName;

            }
            catch (Exception err)
            {
                return "Error al obtener el nombre de la máquina" + err.Message;
            }

        }

        /// <summary>
        /// Metodo que obtiene el nombre de la aplicación actual
        /// </summary>
        private static string ObtenerNombreAplicacion()
        {
            try
            {
                //obtiene el CodeBase de la aplicacion actual
                string codebase = System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase;
                return "Nombre de la Aplicacion";


            }
            catch (Exception err)
            {
                return "Error al obtener el Nombre de la Aplicacion" + err.Message;

            }
        }

        /// <summary>
        /// Metodo que retorna el nombre de usuario que esta en el SO actual
        /// </summary>
        private static string ObtenerNombreUsuario()
        {
            try
            {
                //se recibe la configracion del usuario actual
                WindowsIdentity winId = WindowsIdentity.GetCurrent();
                // This is the Windows account of the running process or thread, which under
                // impersonation or a service differs from the interactive user.
                return winId.Name;

            }
            catch (Exception err)
            {
                return "Error al obtener el Nombre de usuario" + err.Message;

            }

        }

        /// <summary>
        /// Metodo que obtiene el netbios de una maquina
        /// </summary>
        private static string ObtenerNetBios()
        {
            try
            {

                // This is the host name that the name "LocalHost" resolves to, which can differ
                // from Dns.GetHostName.
                return Dns.GetHostByName("LocalHost").HostName;

            }
            catch (Exception err)
            {
                return "Error al obtener el NetBios" + err.Message;


            }
        }


        /// <summary>
        ///Método que retorna el nombre completo del método de la pila de llamadas indicado
        /// </summary>
        /// <param name="frame">Por lo general este valor es 2, apunta al método llamador de este método</param>
        /// <returns>Devuelve nombre del método actual</returns>
        private  string ObtenerNombreMetodo(int frame) 
        {

            try
            {
                StackTrace trace = new StackTrace();
                MethodBase method = trace.GetFrame(frame).GetMethod();
                StringBuilder stringBuilder = new StringBuilder();

                stringBuilder.Append(method.DeclaringType.FullName + "." + method.Name);


                return stringBuilder.ToString();

            }
            catch (Exception err)
            {
                return "Error al obtener Nombre de Metodo " + err.Message;
            }

        }

        /// <summary>
        /// Metodo que toma los parámetros de entrada de cualquier método y genera un ArrayList
        /// con el nombre de los parámetros y sus respectivos valores como string.
        /// </summary>
        public static ArrayList ParametrosToArray(params object[] parameters) 
        {
            ArrayList returnArrayList = new ArrayList();
            int numeroParametro = -1;

            try
            {


                foreach (object parameter in parameters)
                {
                    string tipoValorSerializado;

                    //contador para encontrar el nombre del parámetro a buscar

                    numeroParametro++;


                    // A null argument throws here, and the catch below discards the whole list,
                    // not just that entry. A null array does the same at the foreach.
                    tipoValorSerializado = parameter.GetType().ToString();

                    tipoValorSerializado += " " + ObtenerNombreParametro(numeroParametro);

                    string valor = SerializeObject(parameter);

                    //Se saca de la cadena todo lo que tenga que ver con la cabecera del XML
                    valor = valor.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", string.Empty);
                    // These literals must match the serializer's output character for character,
                    // or the header and namespace text stay inside the value.
                    valor = valor.Replace("xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", string.Empty);
                    // Each entry reads type, name and value, e.g. "System.Int32 id=5" or
                    // "System.String nombre=Ana".
                    tipoValorSerializado += "=" + valor;

                    returnArrayList.Add(tipoValorSerializado);

                }

                return returnArrayList;

            }
            catch (Exception)
            {
                // Any failure yields an empty list, so AgregarValorParametros then records the
                // caller with empty parentheses.
                return new ArrayList();
            }

        }


        /// <summary>
        ///Método que obtiene el nombre de los parametros de la firma del metodo base
        /// </summary>
        /// <param name="param"></param>
        /// <returns>Cadena con los nombres de todos los parametros de la firma del metodo base</returns>
        private static string ObtenerNombreParametro(int param)
        {
            try
            {

                StackTrace trace = new StackTrace();
                // Frame 3 skips this method, ParametrosToArray and AgregarValorParametros, so
                // names come from the signature of whoever called AgregarValorParametros. Values
                // must be passed in signature order. On a direct call to ParametrosToArray, frame
                // 3 is a different method and the names will not match.
                MethodBase method = trace.GetFrame(3).GetMethod();
                // An index past the signature's parameter count throws and is caught, so the entry
                // carries the error text where the name would be.
                return method.GetParameters()[param].Name;

            }
            catch (Exception err)
            {
                return "Error al obtener nombre del parámetro" + err.Message;
            }

        }

        /// <summary>
        /// Método que retorna el XML de una clase serializada.
        /// </summary>
        /// <param name="obj">Clase a serializar.</param>
        private static string SerializeObject(object obj)
        {
            try
            {
                // The check uses the full type name, so only these nine types are written with
                // ToString. Any other type, including Byte, Single, Guid and enums, goes through
                // XmlSerializer.
                if (obj.GetType().ToString() == "System.Int16"
                    || obj.GetType().ToString() == "System.Int32"
                    || obj.GetType().ToString() == "System.Int64"
                    || obj.GetType().ToString() == "System.String"
                    || obj.GetType().ToString() == "System.Decimal"
                    || obj.GetType().ToString() == "System.Char"
                    || obj.GetType().ToString() == "System.Boolean"
                    || obj.GetType().ToString() == "System.DateTime"
                    || obj.GetType().ToString() == "System.Double")
                {
                    return obj.ToString();
                }
                else
                {
                    string retorno = string.Empty;
                    XmlSerializer serializer = null;

                    MemoryStream memStream = new MemoryStream();
                    // XmlSerializer needs a public type with a public parameterless constructor.
                    // Otherwise the catch below puts the quoted failure text in place of the
                    // value.
                    serializer = new XmlSerializer(obj.GetType());
                    XmlTextWriter xmlTextWriter = new XmlTextWriter(memStream, Encoding.UTF8);
                    serializer.Serialize(xmlTextWriter, obj);
                    // BaseStream is the same memStream passed to the writer, so its bytes hold the
                    // serialized document.
                    memStream = (MemoryStream)xmlTextWriter.BaseStream;
                    retorno = UTF8ByteArrayToString((memStream.ToArray()));
                    return retorno;
                }
            }
            catch (Exception err)
            {
                return "'No se pudo serializar:" + err.Message + "'";
            }


        }


        /// <summary>
        ///Método que convierte un arreglo de bytes en UTF8 a cadena
        /// </summary>
        /// <param name="characters">Bytes a convertir</param>
        /// <returns>Cadena obtenida de los bytes</returns>
        private static string UTF8ByteArrayToString(byte[] characters)
        {
            
            UTF8Encoding encoding = new UTF8Encoding();
            string constructedString = encoding.GetString(characters);
            return constructedString;
            
        }
        
        /// <summary>
        ///Método que convierte a arreglo de bytes en UTF8.
        /// </summary>
        /// <param name="pXmlString">Cadena que se convertira.</param>
        /// <returns>Arreglo de byte en formato UTF8</returns>
        private static byte[] StringToUTF8ByteArray(string pXmlString)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] byteArray = encoding.GetBytes(pXmlString);
            return byteArray;
        }
	}
}
