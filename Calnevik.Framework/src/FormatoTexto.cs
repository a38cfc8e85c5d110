/*
 * Turns a raw cell string into display text according to a chosen data type. ObtenerTexto reads
 * the settings held in the properties and takes one branch per TipoDato. Numbers are parsed and
 * rounded, currency also gets a symbol on one side, and dates and times are parsed with an exact
 * input pattern. A value that fails to convert comes back exactly as it was given.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace Calnevik.Framework
{
    public class FormatoTexto
    {
        public FormatoTexto()
        {
        }

        public enum Alineacion
        {
            DERECHA = 0,
            IZQUIERDA = 1            
        }

        public enum TipoDeDato
        {
            STRING = 0,
            DECIMAL = 1,
            ENTERO = 2,
            MONEDA = 3,
            FECHA = 4,
            HORA = 5
        }

        /// <summary>
        /// STRING is the default, so a new instance returns every input unchanged.
        /// </summary>
        private TipoDeDato tipoDato = TipoDeDato.STRING;
        public TipoDeDato TipoDato
        {
            get { return tipoDato; }
            set { tipoDato = value; }
        }
        
        /// <summary>
        /// Kept for callers; ObtenerTexto does not read it.
        /// </summary>
        private ContentAlignment alineacion = ContentAlignment.MiddleLeft;
        public ContentAlignment AlineacionTexto
        {
            get { return alineacion; }
            set { alineacion = value; }
        }
        
        private int cantidadDecimales = 2;
        public int CantidadDecimales
        {
            get { return cantidadDecimales; }
            set { cantidadDecimales = value; }
        }
        
        private string signoMoneda = "$";
        public string SignoMoneda
        {
            get { return signoMoneda; }
            set { signoMoneda = value; }
        }
        
        private Alineacion alineacionSigno = Alineacion.IZQUIERDA;
        public Alineacion AlineacionSigno
        {
            get { return alineacionSigno; }
            set { alineacionSigno = value; }
        }

        /// <summary>
        /// Shared by the FECHA and HORA branches; input must match this pattern exactly or it is
        /// returned untouched.
        /// </summary>
        private string formatoFechaEntrada = "yyyyMMdd";
        public string FormatoFechaEntrada
        {
            get { return formatoFechaEntrada; }
            set { formatoFechaEntrada = value; }
        }

        private string formatoFechaSalida = "yyyyMMdd";
        public string FormatoFechaSalida
        {
            get { return formatoFechaSalida; }
            set { formatoFechaSalida = value; }
        }

        public string ObtenerTexto(string texto)
        {
            try
            {
                if (tipoDato == TipoDeDato.STRING)
                {
                    return texto;
                }
                if (tipoDato == TipoDeDato.MONEDA)
                {
                    string resultado = string.Empty;
                    // Convert.ToDecimal parses with the current culture, so the accepted decimal
                    // separator depends on machine settings.
                    Decimal val = System.Convert.ToDecimal(texto);
                    // Math.Round on decimal rounds halves to even: with 2 places, 2.345 becomes
                    // 2.34. Example: "12.3456" becomes 12.35, then "$ 12.35" with the sign on the
                    // left.
                    val = Math.Round(val, cantidadDecimales);
                    // ToString adds no trailing zeros, so 5.1 stays "5.1".
                    resultado = val.ToString();
                    if (this.AlineacionSigno == Alineacion.IZQUIERDA)
                        resultado = this.signoMoneda + " " + resultado;
                    else
                        resultado = resultado + " " + this.signoMoneda;
                    return resultado;
                }
                if (tipoDato == TipoDeDato.HORA)
                {
                    string resultado = string.Empty;
                    DateTime fechaTemp = DateTime.ParseExact(texto, formatoFechaEntrada, CultureInfo.InvariantCulture);
                    // With the default pattern "yyyyMMdd" the parsed time is always midnight,
                    // since the pattern has no time fields.
                    resultado = fechaTemp.ToShortTimeString();
                    return resultado;
                }
                if (tipoDato == TipoDeDato.FECHA)
                {
                    string resultado = string.Empty;
                    DateTime fechaTemp = DateTime.ParseExact(texto, formatoFechaEntrada, CultureInfo.InvariantCulture);
                    resultado = fechaTemp.ToString(this.FormatoFechaSalida);
                    return resultado;
                }
                if (tipoDato == TipoDeDato.ENTERO)
                {
                    string resultado = string.Empty;
                    Decimal val = System.Convert.ToDecimal(texto);
                    // Halves round to even here too: "2.5" gives "2" and "3.5" gives "4".
                    val = Math.Round(val, 0);
                    resultado = val.ToString();
                    return resultado;
                }
                if (tipoDato == TipoDeDato.DECIMAL)
                {
                    string resultado = string.Empty;
                    Decimal val = System.Convert.ToDecimal(texto);
                    val = Math.Round(val, cantidadDecimales);
                    resultado = val.ToString();
                    return resultado;
                }

                return texto;
            }
            catch (Exception)
            {
                // An empty or malformed value lands here and is echoed back as is.
                return texto;
            }

        }

    }
}
