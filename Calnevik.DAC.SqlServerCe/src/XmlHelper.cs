/*
 * Builds literal SQL from an XML catalog: GenerarConsultaSQL finds the StoredProcedure element by
 * name, rewrites operator shorthand and checks the declared Parametro elements against the
 * supplied list, and ParsearSQL then replaces each parameter name in the text with a formatted
 * literal. Values are written into the SQL rather than bound, so all quoting and formatting happen
 * here.
 */
using System;
using System.Xml;
using System.Collections.Generic;
 
namespace Calnevik.DAC.SqlServerCe
{
 	public class XmlHelper
 	{
 	    public static string GenerarConsultaSQL(string pathXML, string nombreSP, List<Calnevik.Framework.Parametro> parametros) 
 		{
 			XmlDocument xml = new XmlDocument();
 			xml.Load(pathXML);
 
 			XmlNodeList storeNodes = xml.GetElementsByTagName("StoredProcedure");
 
 			string consultaSQL = string.Empty;
 			foreach (XmlNode store in storeNodes)
 			{
 				// Names match case-insensitively and the first match wins; every StoredProcedure
 				// element up to the match needs a NombreSP attribute.
 				if (store.Attributes["NombreSP"].Value.ToUpper() == nombreSP.ToUpper())
 				{
 					XmlNodeList consultaSQLNodes = store.SelectNodes("ConsultaSQL");
 					
 					if (!consultaSQLNodes.Count.Equals(1)) throw new Exception("No se encontró la consulta SQL en el XML, verifique el formato del Archivo XML");
 
 					consultaSQL = consultaSQLNodes[0].InnerText;
 					
 					// Rewrites shorthand into comparison operators, two-character forms only: "a
 					// +- b" becomes "a <> b" and "x =- 5" becomes "x <= 5". Because "--" turns
 					// into "<", SQL line comments cannot be used in the query text.
 					consultaSQL = consultaSQL.Replace("+=", ">=");
 					consultaSQL = consultaSQL.Replace("-=", "<=");
 					consultaSQL = consultaSQL.Replace("=+", ">=");
 				    consultaSQL = consultaSQL.Replace("=-", "<=");
 					consultaSQL = consultaSQL.Replace("++", ">");
 					consultaSQL = consultaSQL.Replace("--", "<");
 					consultaSQL = consultaSQL.Replace("+-", "<>");
 					consultaSQL = consultaSQL.Replace("-+", "<>");
 					// Line breaks and tabs become spaces, so the query reaches the command as a
 					// single line.
 					consultaSQL = consultaSQL.Replace("\n", " ");
 					consultaSQL = consultaSQL.Replace("\t", " ");
 					consultaSQL = consultaSQL.Replace("\r", " ");
 
 					XmlNodeList parametrosNodes = store.SelectNodes("Parametro");
 
 					ValidarParametros(parametrosNodes, ref parametros);
 
 					break;
 				}
 			}
 			if (consultaSQL == string.Empty) throw new Exception("No se encontro el Stored Procedure");
 			return ParsearSQL(consultaSQL, parametros);
 		}
 
 		private static void ValidarParametros(XmlNodeList xmlParametros, ref List<Calnevik.Framework.Parametro> parametros) 
 		{
 			bool existeParametro = false;
 
 			// Counts must match exactly, and each XML Parametro's Nombre must equal a supplied
 			// name case-sensitively; a Tipo of COLUMNA, in any case, retags that parameter so
 			// ParsearSQL inserts its value unquoted.
 			if (xmlParametros.Count != parametros.Count) throw new Exception("Cantidad de Parámetros invalidos");
 
 			foreach (XmlNode parametroXml in xmlParametros)
 			{
 				existeParametro = false;
                foreach(Calnevik.Framework.Parametro p in parametros)
                {
                    if (parametroXml.Attributes["Nombre"].Value == p.Nombre)
                    {
                        if(parametroXml.Attributes["Tipo"].Value.ToString().ToUpper() == "COLUMNA")
                             p.TipoDato = "COLUMNA";
                        existeParametro = true;
                        break;
                    }
                }
 				if (!existeParametro) throw new Exception("Nombre de parámetros incorrectos");
 			}
 		}
 
 
 		private static string ParsearSQL(string consultaSql, List<Calnevik.Framework.Parametro> parametros) 
 		{
 			string SQL = consultaSql;
 			// Longest names are replaced first, so with @Id and @IdCliente both present, replacing
 			// @Id cannot alter @IdCliente; Replace substitutes every occurrence, including any
 			// inside string literals.
 			parametros = OrdenarParametrosPorLongitud(parametros);
 			
            if (parametros.Count != 0)
 			    for (int i = 0; i < parametros.Count; i++) 
 			    {
 				    string val = string.Empty;
 				    if(parametros[i].Valor != null) 
 				    {
 					    val = parametros[i].Valor.ToString();
                     }
                    else
                    {
                        val = "NULL";
                     }

                    string tipoDato = parametros[i].TipoDato;

                    if (val != "NULL")
                    {
                        if (Calnevik.Framework.Texto.Like(tipoDato.Trim().ToUpper(), "DATE") || Calnevik.Framework.Texto.Like(tipoDato.Trim().ToUpper(), "DATETIME"))
                        {
                            val = "'" + ConvertDate(val) + "'";
                        }
                        else
                        {
                            if (tipoDato.Trim().ToUpper() == "COLUMNA")
                            {
                                // no hay nada por hacer, dejo a val tal cual vino.
                            }
                            else
                                if (tipoDato.Trim().ToUpper() == "BINARY")
                                {
                                    // BINARY values are cast back to byte[] and written as an
                                    // unquoted hex literal.
                                    byte[] bytes = (byte[])parametros[i].Valor;
                                    val = ByteArrayToHex(bytes); 
                                }
                                else
                                {
                                    // Single quotes inside the literal are doubled; for non-string
                                    // values, commas become dots, so a decimal printed as 3,5
                                    // under a comma-decimal culture is written as '3.5'.
                                    val = "'" + val.Replace("'", "''") + "'";
                                    if (!(parametros[i].Valor is string))
                                        val = val.Replace(",", ".");
                                }
                        }
                    }

 				    SQL = SQL.Replace(parametros[i].Nombre, val);
 			    }
 			return SQL;
 		}
 
 		/// <summary>
 		/// Bubble sort in place, longest name first; the caller's list is reordered too, and names
 		/// of equal length keep their relative order because only strictly shorter ones are
 		/// swapped.
 		/// </summary>
 		private static List<Calnevik.Framework.Parametro> OrdenarParametrosPorLongitud(List<Calnevik.Framework.Parametro> parametrosOriginales) 
 		{
 			for (int i = 0; i < parametrosOriginales.Count; i++)
 			{
 				for (int j = 0; j < parametrosOriginales.Count - 1; j++)
 				{
 					if (parametrosOriginales[j].Nombre.Length < parametrosOriginales[j+1].Nombre.Length) 
 					{
 						Calnevik.Framework.Parametro aux = parametrosOriginales[j];
 						parametrosOriginales[j] = parametrosOriginales[j+1];
 						parametrosOriginales[j+1] = aux;
 					}
 				}
 			}
 			return parametrosOriginales;
 		}

        private static string ConvertDate(string value)
        {
            DateTime valueNeat = Convert.ToDateTime(value);

            // Month first, without zero padding, as month/day/year hour:minute:second; fractions
            // of a second are dropped.
            return valueNeat.Month  + "/" + valueNeat.Day + "/" + valueNeat.Year + " " + valueNeat.Hour + ":" + valueNeat.Minute + ":" + valueNeat.Second;
        }

        /// <summary>
        /// Each byte becomes two uppercase hex digits: adding 0x30 maps 0 to 9 onto '0' to '9', and
        /// adding 0x37 maps 10 to 15 onto 'A' to 'F'. For example, 0xAF gives high nibble 10, which
        /// becomes 'A', and low nibble 15, which becomes 'F'. An empty array yields just "0x".
        /// </summary>
        private static string ByteArrayToHex(byte[] barray) 
        { 
            char[] c = new char[barray.Length * 2]; 
            byte b; 
            for (int i = 0; i < barray.Length; ++i) 
            { 
                b = ((byte)(barray[i] >> 4)); 
                c[i * 2] = (char)(b > 9 ? b + 0x37 : b + 0x30); 
                b = ((byte)(barray[i] & 0xF)); 
                c[i * 2 + 1] = (char)(b > 9 ? b + 0x37 : b + 0x30); 
            }
            string chain = new String(c);
            return "0x" + chain; 
        }
 	}
}
