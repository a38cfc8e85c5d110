using System;

namespace Calnevik.Framework
{
    /// <summary>
    /// Esta clase contiene las funciones base del sistema.
    /// </summary>
    public class Utiles
    {
        /// <summary>
        /// Comprueba que los caracteres sean números.
        /// </summary>
        public static bool EsNumerico(string numero)
        {
            // Uses int.Parse in the current culture. It accepts surrounding spaces and a sign. It
            // rejects decimals, null, and values outside the Int32 range.
            try
            {
                int resultado = int.Parse(numero);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Comprueba que los caracteres sean números decimales.
        /// </summary>
        public static bool EsDecimal(string numero)
        {
            // Uses decimal.Parse in the current culture, so thousands separators are accepted and
            // the decimal separator depends on the machine.
            try
            {
                decimal resultado = decimal.Parse(numero);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Comprueba que los caracteres sean números con punto flotante.
        /// </summary>
        public static bool EsDouble(string numero)
        {
            // Uses double.Parse in the current culture, so exponent notation such as "1E3" is also
            // accepted.
            try
            {
                double resultado = double.Parse(numero);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Obtiene el nombre de la impresora por defecto.
        /// </summary>
        public static string ObtenerImpresoraDefecto()
        {
            // Returns the first installed printer flagged as default. Returns an empty string when
            // no printers are installed or none is flagged.
            for (int i = 0; i < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; i++)
            {
                // IsDefaultPrinter refers to the PrinterName set on this instance, so each
                // candidate is checked through its own settings object.
                System.Drawing.Printing.PrinterSettings printers = new System.Drawing.Printing.PrinterSettings();
                printers.PrinterName = System.Drawing.Printing.PrinterSettings.InstalledPrinters[i].ToString();
                if (printers.IsDefaultPrinter)
                {
                    return System.Drawing.Printing.PrinterSettings.InstalledPrinters[i].ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// Comprueba que la variable: 
        /// <para>No sea nula</para>
        /// <para>No este vacia</para>
        /// <para>No sea igual al valor</para>
        /// </summary>
        /// <param name="valor">Valor comparador</param>
        /// <param name="variable">Variable</param>
        /// <returns></returns>
        public static bool EsNuloOrVacioOrValor(string valor, object variable)
        {
            // Returns true when variable is null, when its ToString() is empty, or when its
            // ToString() equals valor exactly (case-sensitive). Otherwise returns false.
            if (variable == null)
            {
                return true;
            }
            else if (variable.ToString() == string.Empty)
            {
                return true;
            }
            else if (variable.ToString() == valor)
            {
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Esta función comprueba que el booleano no tenga el valor: "null", "" o "False".
        /// <para> Retorna "True" si NO existe ninguno de los 3 escenarios (null, vacio o false).</para>
        /// <para> Retorna "False", cuando CUALQUIERA de los 3 escenarios ocurre.</para>
        /// </summary>
        /// <param name="booleano"></param>
        /// <returns></returns>
        public static bool EsFalsoOrVacio(bool? booleano)
        {
            // Returns false only for true. Both null and false return true.
            if (booleano == null)
            {
                return true;
            }
            else if (booleano.Value == true)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Esta función convierte el objeto Date a un string. 
        /// Se obtiene la fecha con formato "NumeroDeDia/NumeroDelMes/Año". 
        /// Ejemplo: "28/05/2007",
        /// </summary>
        public static string DateToString(DateTime? date)
        {
            if (date == null)
            {
                return string.Empty;
            }
            // ToShortDateString follows the current culture, so "28/05/2007" appears only under
            // day-first regional settings.
            return date.Value.ToShortDateString();
        }

        /// <summary>
        /// Esta función convierte el objeto Time a un string. 
        /// Se obtiene la hora con formato "Hora:Minutos:SegundosAMPM". 
        /// Ejemplo: "8:25:57 PM",
        /// </summary>
        public static string TimeToString(DateTime? date)
        {
            if (date == null)
            {
                return string.Empty;
            }
            // The time format also follows the current culture.
            return date.Value.ToShortTimeString();
        }

        /// <summary>
        /// Esta función pasa un texto a un número entero.
        /// <para>Si falla, retorna el número por defecto: defaultNumber.</para>
        /// </summary>
        public static int StringToInt(string str, int defaultNumber)
        {
            try
            {
                // Convert.ToInt32 turns a null string into 0, not defaultNumber. Unparsable or
                // out-of-range text returns defaultNumber. The decimal and long versions behave
                // the same way.
                int result = Convert.ToInt32(str);
                return result;
            }
            catch
            {
                return defaultNumber;
            }
        }

        /// <summary>
        /// Esta función pasa un texto a un número decimal.
        /// <para>Si falla, retorna el número por defecto: defaultNumber.</para>
        /// </summary>
        public static decimal StringToDecimal(string str, decimal defaultNumber)
        {
            try
            {
                decimal result = Convert.ToDecimal(str);
                return result;
            }
            catch
            {
                return defaultNumber;
            }
        }

        /// <summary>
        /// Esta función pasa un texto a un número Long.
        /// <para>Si falla, retorna el número por defecto: defaultNumber.</para>
        /// </summary>
        public static long StringToLong(string str, long defaultNumber)
        {
            try
            {
                long result = Convert.ToInt64(str);
                return result;
            }
            catch
            {
                return defaultNumber;
            }
        }

        /// <summary>
        /// Esta función pasa un texto a un valor booleano.
        /// <para>Si falla, retorna el número por defecto: defaultNumber.</para>
        /// </summary>
        public static bool StringToBoolean(string valor, bool defaultNumber)
        {
            try
            {
                // Accepts only "True" or "False" in any case, with surrounding spaces allowed. "1"
                // and "0" return the default. Null gives false.
                bool result = Convert.ToBoolean(valor);
                return result;
            }
            catch
            {
                return defaultNumber;
            }
        }

        public static int IntToInt(int? str, int defaultNumber)
        {
            try
            {
                // A null argument is boxed as null and converts to 0, not to defaultNumber. The
                // decimal and long versions do the same, and the boolean version gives false.
                int result = Convert.ToInt32(str);
                return result;
            }
            catch
            {
                return defaultNumber;
            }
        }

        public static decimal DecimalToDecimal(decimal? dec, decimal defaultNumber)
        {
            try
            {
                decimal result = Convert.ToDecimal(dec);
                return result;
            }
            catch
            {
                return defaultNumber;
            }
        }

        public static long LongToLong(long? str, long defaultNumber)
        {
            try
            {
                long result = Convert.ToInt64(str);
                return result;
            }
            catch
            {
                return defaultNumber;
            }
        }

        public static bool BooleanToBoolean(bool? valor, bool defaultNumber)
        {
            try
            {
                bool result = Convert.ToBoolean(valor);
                return result;
            }
            catch
            {
                return defaultNumber;
            }
        }
    }
}
