/*
 * Static text helpers: a case-insensitive substring test and a wrapper that tries several
 * candidates, a letter-by-letter comparison that Ordernar uses for sorting, title casing of words
 * and sentences, an upper-case check, and conversion of numbers to Spanish words in capitals. Most
 * helpers catch exceptions and return false or an empty string instead; EsTextoMayusculo has no
 * such guard. Number conversion parses the string once, then recurses through a private double
 * overload.
 */
using System;

namespace Calnevik.Framework
{
    public class Texto
    {
       
        /// <summary>
        /// Comprueba si el texto principal contiene alguno de los textos pasados en los parámetros. Devuelve "true" si el texto contiene alguno de los textos.
        /// <param name="textoOriginal">Texto original o principal para comprar</param>
        /// <param name="posiblesTextos">Texto a buscar en el texto original</param>
        /// </summary>
        public static bool TextoContieneTexto(string textoOriginal, params string[] posiblesTextos)
        {
            // Never set to true; a match returns straight from the loop, so reaching the end means
            // no candidate matched.
            bool estaOK = false;
            try
            {
                // A null candidate array throws inside the try and yields false; a null or empty
                // candidate makes Like return false and the loop moves on.
                foreach (string texto in posiblesTextos)
                {
                    if (Texto.Like(textoOriginal, texto))
                        return true;
                }
            }
            catch
            {

            }

            return estaOK;
        }

        /// <summary>
        /// Comprueba si el texto principal contiene el texto del valor. Devuelve "true" si el texto contiene el valor.
        /// <param name="texto">Texto original o principal para comprar</param>
        /// <param name="valor">Texto a buscar en el texto original</param>
        /// </summary>
        public static bool Like(string texto, string valor)
        {
            try
            {
                // Only the text is trimmed, not the value, so spaces in the value must match
                // exactly.
                string textoMayusculas = texto.ToUpper().Trim();
                string valorMayusculas = valor.ToUpper();

                // The test works by length: removing every occurrence of the value shortens the
                // text only if it occurs. Example: Like(" hola mundo ", "Mun") gives "HOLA MUNDO"
                // (10 characters), then "HOLA DO" (7), so the result is true.
                int longitudTextoSinEspacios = texto.Trim().Length;
                // String.Replace throws for an empty value, so Like("abc", "") returns false
                // through the catch; null arguments end there too.
                string textoClausulaWhere = textoMayusculas.Replace(valorMayusculas, string.Empty);
                int longitudClausulaWhere = textoClausulaWhere.Length;

                if (longitudTextoSinEspacios == longitudClausulaWhere)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true when texto1 sorts after texto2, comparing first characters without case and
        /// recursing on the rest while they match. Example: "Casa" against "cama": 'c' and 'a'
        /// match, then 's' (20) beats 'm' (13), so true.
        /// </summary>
        public static bool EsMayor(string texto1, string texto2)
        {
            try
            {
                // When either string runs out, Substring throws and the catch returns false, so
                // equal strings, or one that is a prefix of the other, give false in both
                // directions.
                if (texto1.Substring(0, 1).ToLower() == texto2.Substring(0, 1).ToLower())
                {
                    return Texto.EsMayor(texto1.Substring(1), texto2.Substring(1));
                }
                else
                {
                    // Characters outside the table score 99, so digits, spaces, punctuation and
                    // accented letters sort after every letter, and any two of them compare as not
                    // greater either way.
                    int caracter1 = ObtenerNumeroLetra(texto1.Substring(0, 1));
                    int caracter2 = ObtenerNumeroLetra(texto2.Substring(0, 1));
                    if (caracter1 > caracter2) return true;
                    else return false;
                }
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Maps a letter in either case to a rank, with ñ between n and o; EsMayor only compares
        /// these ranks, so only their order matters.
        /// </summary>
        private static int ObtenerNumeroLetra(string letra)
        {
            try
            {
                switch (letra.ToLower())
                {
                    case "a":
                        return 1;
                    case "b":
                        return 2;
                    case "c":
                        return 3;
                    case "d":
                        return 4;
                    case "e":
                        return 5;
                    case "f":
                        return 6;
                    case "g":
                        return 7;
                    case "h":
                        return 8;
                    case "i":
                        return 9;
                    case "j":
                        return 10;
                    case "k":
                        return 11;
                    case "l":
                        return 12;
                    case "m":
                        return 13;
                    case "n":
                        return 14;
                    case "ñ":
                        return 15;
                    case "o":
                        return 16;
                    case "p":
                        return 17;
                    case "q":
                        return 18;
                    case "r":
                        return 19;
                    case "s":
                        return 20;
                    case "t":
                        return 21;
                    case "u":
                        return 23;
                    case "v":
                        return 24;
                    case "w":
                        return 25;
                    case "x":
                        return 26;
                    case "y":
                        return 27;
                    case "z":
                        return 28;
                    default:
                        // Any other single character, and an empty string, gets 99; null throws on
                        // ToLower and also ends with 99.
                        return 99;
                }
            }
            catch
            {
                return 99;
            }
        }

        /// <summary>
        /// Retorna el texto pasado en Formato Titulo
        /// </summary>
        public static string PalabraToTitulo(string palabra)
        {
            try
            {
                // Everything after the first character is lowercased, so "eJEMPLO" becomes
                // "Ejemplo"; an empty or blank word gives an empty string and null ends in the
                // catch.
                string palabraLower = palabra.ToLower().Trim();
                string resultado = string.Empty;
                if (palabraLower.Length == 1)
                {
                    resultado = palabraLower[0].ToString().ToUpper();
                }
                else if (palabraLower.Length > 1)
                {
                    resultado = palabraLower[0].ToString().ToUpper() + palabraLower.Substring(1);

                }
                return resultado;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Esta función pasa cada palabra de la oración a Formato Título.
        /// <para>Parametros: Oración o Texto.</para>
        /// <para>"reemplazarGuionesPorEspacios": Cuando es TRUE, los guiones bajos, medios y simples, son reemplazados por un espacio.</para>
        /// </summary>
        public static string TextoToTitulo(string texto, bool reemplazarGuionesPorEspacios)
        {
            try
            {
                // The whole sentence is lowercased first, so each word ends with only its first
                // letter in capitals.
                string tituloMinusculas = texto.ToLower().Trim();
                if (reemplazarGuionesPorEspacios)
                {
                    tituloMinusculas = tituloMinusculas.Replace("-", " ");
                    tituloMinusculas = tituloMinusculas.Replace("_", " ");
                }
                char[] separadores = { ' ' };
                // Consecutive spaces yield empty entries, which become empty strings, so the
                // original spacing survives.
                string[] arrayPalabras = tituloMinusculas.Split(separadores);
                string resultado = string.Empty;
                foreach (string palabra in arrayPalabras)
                {
                    // A space follows every word, so the result ends with a trailing space.
                    // Example: TextoToTitulo("mi_casa-AZUL", true) gives "Mi Casa Azul ".
                    resultado += Texto.PalabraToTitulo(palabra) + " ";
                }
                return resultado;

            }
            catch
            {
                return string.Empty;
            }
        }

        public static bool EsTextoMayusculo(string texto)
        {
            // No try block, so null throws NullReferenceException; text without letters, such as
            // "123" or "", counts as upper case.
            if (texto.Trim() == texto.Trim().ToUpper())
            {
                return true;
            }

            return false;
        }

        #region [NUMEROS A TEXTO]
        /// <summary>
        /// Convierte un numero a un equivalente en texto
        /// </summary>
        /// <param name="num">Numero a convertir</param>
        /// <returns>Numero convertido a texto</returns>
        public static string ConvertirNumeroToTexto(string num)
        {
            string res, backup;
            string parteEntera = "";
            long Num;
            int parteDecimal;
            double numero;
            try
            {
                numero = Convert.ToDouble(num);
            }
            catch
            {
                return "";
            }
            // Truncation goes toward zero, so for -5.25 the whole part is -5.
            Num = Convert.ToInt64(Math.Truncate(numero));
            // Convert.ToInt32 rounds to the nearest integer, absorbing binary error such as
            // 45.00000000000028 for 123.45.
            parteDecimal = Convert.ToInt32(Math.Round((numero - Num) * 100, 2));

            // Only a positive hundredths value is appended, so negative numbers and whole numbers
            // get no fraction. Example: "123.45" gives "CIENTO VEINTITRES CON 45/100".
            if (parteDecimal > 0)
            {
                parteEntera = " CON " + parteDecimal.ToString() + "/100";
            }

            // Passing a double binds the call to the private overload rather than to this one.
            res = ConvertirNumeroToTexto(Convert.ToDouble(Num)) + parteEntera;

            return res;
        }

        /// <summary>
        /// Convierte un numero a un texto equivalente 
        /// </summary>
        /// <param name="value">Nùmero a convertir</param>
        /// <returns>Texto convertido</returns>
        private static string ConvertirNumeroToTexto(double value)
        {
            // Builds the words recursively from smaller parts: fixed words up to 15 and for round
            // tens and hundreds, joined prefixes for 16 to 29, "Y" between tens and units up to
            // 99, and scales of thousand, million and billion above. Example: 45 gives "CUARENTA Y
            // CINCO" and 250 gives "DOSCIENTOS CINCUENTA".
            string Num2Text = "";
            value = Math.Truncate(value);
            // Negative values are written as "MENOS" followed by the words for the absolute value.
            if (value < 0) Num2Text = "MENOS " + ConvertirNumeroToTexto(-value);
            else if (value == 0) Num2Text = "CERO";
            else if (value == 1) Num2Text = "UNO";
            else if (value == 2) Num2Text = "DOS";
            else if (value == 3) Num2Text = "TRES";
            else if (value == 4) Num2Text = "CUATRO";
            else if (value == 5) Num2Text = "CINCO";
            else if (value == 6) Num2Text = "SEIS";
            else if (value == 7) Num2Text = "SIETE";
            else if (value == 8) Num2Text = "OCHO";
            else if (value == 9) Num2Text = "NUEVE";
            else if (value == 10) Num2Text = "DIEZ";
            else if (value == 11) Num2Text = "ONCE";
            else if (value == 12) Num2Text = "DOCE";
            else if (value == 13) Num2Text = "TRECE";
            else if (value == 14) Num2Text = "CATORCE";
            else if (value == 15) Num2Text = "QUINCE";
            else if (value < 20)
                Num2Text = "DIECI" + ConvertirNumeroToTexto(value - 10);
            else if (value == 20) Num2Text = "VEINTE";
            else if (value < 30)
                Num2Text = "VEINTI" + ConvertirNumeroToTexto(value - 20);
            else if (value == 30) Num2Text = "TREINTA";
            else if (value == 40) Num2Text = "CUARENTA";
            else if (value == 50) Num2Text = "CINCUENTA";
            else if (value == 60) Num2Text = "SESENTA";
            else if (value == 70) Num2Text = "SETENTA";
            else if (value == 80) Num2Text = "OCHENTA";
            else if (value == 90) Num2Text = "NOVENTA";
            else if (value < 100)
                Num2Text = ConvertirNumeroToTexto(Math.Truncate(value / 10) * 10) + " Y " + ConvertirNumeroToTexto(value % 10);
            else if (value == 100) Num2Text = "CIEN";
            else if (value < 200)
                Num2Text = "CIENTO " + ConvertirNumeroToTexto(value - 100);
            else if ((value == 200) || (value == 300) || (value == 400) || (value == 600) || (value == 800))
                Num2Text = ConvertirNumeroToTexto(Math.Truncate(value / 100)) + "CIENTOS";
            else if (value == 500) Num2Text = "QUINIENTOS";
            else if (value == 700) Num2Text = "SETECIENTOS";
            else if (value == 900) Num2Text = "NOVECIENTOS";
            else if (value < 1000)
                Num2Text = ConvertirNumeroToTexto(Math.Truncate(value / 100) * 100) + " " + ConvertirNumeroToTexto(value % 100);
            else if (value == 1000)
                Num2Text = "MIL";
            else if (value < 2000)
                Num2Text = "MIL " + ConvertirNumeroToTexto(value % 1000);
            else if (value < 1000000)
            {
                // Example: 2500 gives "DOS MIL", then the remainder 500 adds " QUINIENTOS".
                Num2Text = ConvertirNumeroToTexto(Math.Truncate(value / 1000)) + " MIL";
                // A zero remainder adds nothing, so 3000 is just "TRES MIL".
                if ((value % 1000) > 0) Num2Text = Num2Text + " " + ConvertirNumeroToTexto(value % 1000);
            }
            else if (value == 1000000)
                Num2Text = "UN MILLON";
            else if (value < 2000000)
                Num2Text = "UN MILLON " + ConvertirNumeroToTexto(value % 1000000);
            else if (value < 1000000000000)
            {
                Num2Text = ConvertirNumeroToTexto(Math.Truncate(value / 1000000)) + " MILLONES ";
                // The remainder is found by subtracting the whole millions: for 2500000 the
                // millions read "DOS" and the rest "QUINIENTOS MIL".
                if ((value - Math.Truncate(value / 1000000) * 1000000) > 0) Num2Text = Num2Text + " " + ConvertirNumeroToTexto(value - Math.Truncate(value / 1000000) * 1000000);
            }
            else if (value == 1000000000000) Num2Text = "UN BILLON";
            else if (value < 2000000000000) Num2Text = "UN BILLON " + ConvertirNumeroToTexto(value - Math.Truncate(value / 1000000000000) * 1000000000000);
            else
            {
                // At two billones (2 × 10^12) and above, the count of billones is itself converted
                // recursively, so large counts nest further scale words.
                Num2Text = ConvertirNumeroToTexto(Math.Truncate(value / 1000000000000)) + " BILLONES";
                if ((value - Math.Truncate(value / 1000000000000) * 1000000000000) > 0) Num2Text = Num2Text + " " + ConvertirNumeroToTexto(value - Math.Truncate(value / 1000000000000) * 1000000000000);
            }
            return Num2Text;

        }

        #endregion


    }
}
