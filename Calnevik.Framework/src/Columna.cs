/*
 * Describes one column of tabular data for export: the source column it maps to, a display
 * heading, a length, and a FormatoTexto that decides how each cell value is rendered as text.
 * Callers pick a constructor and can change any value later through the setters.
 */
namespace Calnevik.Framework
{
    // Esta clase es para identificar las columnas de de un DataTable, con el propósito de exportar información a Excel.
    public class Columna
    {
        private string mappingName;
        private string nombreVisible;
        private int longitud;
        /// <summary>
        /// Each instance starts with its own default FormatoTexto, so a column built without one
        /// renders its values as plain strings, unchanged.
        /// </summary>
        private FormatoTexto formatoTexto = new FormatoTexto();

        public Columna(string mappingName)
        {
            this.MappingName = mappingName;
        }

        /// <summary>
        /// Longitud stays 0 here and in every other constructor that takes no length.
        /// </summary>
        public Columna(string mappingName, string nombreVisible)
        {
            this.mappingName = mappingName;
            this.nombreVisible =  nombreVisible;
        }

        /// <summary>
        /// Passing null replaces the default formatter with null.
        /// </summary>
        public Columna(string mappingName, string nombreVisible, FormatoTexto formatoDelTexto)
        {
            this.mappingName = mappingName;
            this.nombreVisible = nombreVisible;
            this.FormatoTexto = formatoDelTexto;
        }

        public Columna(string mappingName, string nombreVisible, int longitud)
        {
            this.mappingName = mappingName;
            this.nombreVisible = nombreVisible;
            this.longitud = longitud;
        }

        public Columna(string mappingName, string nombreVisible, int longitud, FormatoTexto formatoDelTexto)
        {
            this.mappingName = mappingName;
            this.nombreVisible = nombreVisible;
            this.longitud = longitud;
            this.FormatoTexto = formatoDelTexto;
        }

        public string MappingName
        {
            get { return mappingName; }
            set { mappingName = value; }
        }

        public string NombreVisible
        {
            get { return nombreVisible; }
            set { nombreVisible = value; }
        }

        public int Longitud
        {
            get { return longitud; }
            set { longitud = value; }
        }

        public FormatoTexto FormatoTexto
        {
            get { return formatoTexto; }
            set { formatoTexto = value; }
        }

    }
}
