/*
 * Holds one named query parameter: a name, its value as an object, and an optional type name and
 * length, all changeable after construction.
 */
namespace Calnevik.Framework
{
    // Esta clase genera un parametro (nombre - Valor) que se utiliza para realizar consultas en bases de datos.
    public class Parametro
    {
        private string nombre;
        private object valor;
        /// <summary>
        /// A free-form type name with no check applied; it stays null when the two-argument
        /// constructor is used.
        /// </summary>
        private string tipoDato;
        /// <summary>
        /// Stays 0 unless the four-argument constructor or the setter sets it.
        /// </summary>
        private int longitud;

        public Parametro(string nombre, object valor)
        {
            this.nombre = nombre;
            this.valor = valor;
        }

        public Parametro(string nombre, object valor, string tipoDeDato)
        {
            this.nombre = nombre;
            this.valor = valor;
            TipoDato = tipoDeDato;
        }
        public Parametro(string nombre, object valor, string tipoDeDato, int longitud)
        {
            this.nombre = nombre;
            this.valor = valor;
            TipoDato = tipoDeDato;
            this.longitud = longitud;
        }

        public string Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }

        public object Valor
        {
            get { return valor; }
            set { valor = value; }
        }

        public string TipoDato
        {
            get { return tipoDato; }
            set { tipoDato = value; }
        }
        public int Longitud
        {
            get { return longitud; }
            set { longitud = value; }
        }
    }
}
