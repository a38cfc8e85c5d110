/*
 * Static conversion helpers used across the framework: table and list data to typed arrays or
 * DataTables, objects to XML fragments, degree-minute-second angles to decimal degrees, integers
 * to Roman numerals, speed units, UTF-8 text to bytes and back, and images to and from byte
 * arrays. Calculos relies on the angle conversion for its coordinate overloads, and
 * DataGridViewToDataTable relies on ArrayListToDataTable. The Roman numeral helpers share one
 * lookup table, rebuilt on each call, and pass the trailing digits of a number down from the
 * five-digit helper to the one-digit helper. No state is kept between calls.
 */
using System;
using System.Collections;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using System.Text;
using System.Globalization;
using System.Reflection;
using System.Drawing;

namespace Calnevik.Framework
{
    public class Conversiones
    {
        /// <summary>
        /// Both null and DBNull.Value map to false. Anything else goes through Convert.ToBoolean,
        /// so nonzero numbers give true, and strings other than True or False in any case raise
        /// FormatException, which is rethrown.
        /// </summary>
        public static bool ConvertirObjectToBoolean(object obj)
        {
            bool activo = false;

            if (obj == null) return false;
            if (obj == System.DBNull.Value) return false;

            try
            {
              activo=  Convert.ToBoolean(obj);
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
            return activo;
        }

        /// <summary>
        /// Returns one typed array per column, in column order, each holding that column's values
        /// in row order. For example, a table with an Int32 column and a String column over 3 rows
        /// gives { int[3], string[3] }. Columns are matched by type name only, and any type other
        /// than Int16, Int32, Int64, Decimal, Double, String or DateTime throws.
        /// </summary>
        public static Array[] ConvertDataTabletoArrays(DataTable dtSource)
        {
            Array[]  returnArray = new Array[dtSource.Columns.Count];
            int intCounter = 0;
            int i;

            int j = dtSource.Rows.Count;
            intCounter = 0;

            // intCounter is both the column's slot in the result and its index into each row, so
            // it must advance exactly once per column, at the end of the loop.
            foreach (DataColumn column in dtSource.Columns)
            {
                if (column.DataType.Name == "Int16")
                {
                    short[] int16data = new short[j];
                    i = 0;
                    foreach (DataRow dr in dtSource.Rows)
                    {
                        int16data[i] = (short)dr[intCounter];
                        i += 1;
                    }
                    returnArray[intCounter] = int16data;

                }
                else if (column.DataType.Name == "Int32")
                {
                    int[] intData = new int[j];
                    i = 0;
                    foreach (DataRow dr in dtSource.Rows)
                    {
                        intData[i] = (int)dr[intCounter];
                        i += 1;
                    }
                    returnArray[intCounter] = intData;
                }

                else if (column.DataType.Name == "Int64")
                {
                    long[] longData = new long[j];
                    i = 0;
                    foreach (DataRow dr in dtSource.Rows)
                    {
                        longData[i] = (long)dr[intCounter];
                        i += 1;
                    }
                    returnArray[intCounter] = longData;
                }

                else if (column.DataType.Name == "Decimal")
                {
                    decimal[] decimaldata = new decimal[j];
                    i = 0;
                    foreach (DataRow dr in dtSource.Rows)
                    {
                        decimaldata[i] = (decimal)dr[intCounter];
                        i += 1;
                    }
                    returnArray[intCounter] = decimaldata;
                }

                else if (column.DataType.Name == "Double")
                {
                    double[] doubledata = new double[j];
                    i = 0;
                    foreach (DataRow dr in dtSource.Rows)
                    {
                        doubledata[i] = (double)dr[intCounter];
                        i += 1;
                    }
                    returnArray[intCounter] = doubledata;
                }

                else if (column.DataType.Name == "String")
                {
                    string[] stringdata = new string[j];
                    i = 0;
                    foreach (DataRow dr in dtSource.Rows)
                    {
                        // Only String columns tolerate DBNull, which becomes null here. A DBNull
                        // in any other column fails its cast with InvalidCastException.
                        if (dr[intCounter] == DBNull.Value || dr[intCounter] == null)
                        {
                            stringdata[i] = null;
                        }
                        else
                        {
                            stringdata[i] = (string)dr[intCounter];
                        }
                        i += 1;
                    }
                    returnArray[intCounter] = stringdata;
                }

                else if (column.DataType.Name == "DateTime")
                {
                    DateTime[] datetimedata = new DateTime[j];
                    i = 0;
                    foreach (DataRow dr in dtSource.Rows)
                    {
                        datetimedata[i] = (DateTime)dr[intCounter];
                        i += 1;
                    }
                    returnArray[intCounter] = datetimedata;
                }

                else
                {
                    throw new Exception("No coincide el tipo de dato esperado.");
                }

                intCounter += 1;
            }
            return returnArray;
        }

        /// <summary>
        /// Serializes with the runtime type of o, so o must not be null and that type must be
        /// serializable by XmlSerializer.
        /// </summary>
        public static string SerializarObjeto(object o)
        {
            XmlSerializer xSer = new XmlSerializer(o.GetType()); 

            // set up a string writer to receive output
            StringWriter stringWriter =
                new StringWriter(System.Globalization.CultureInfo.InvariantCulture);
            // set up an XmlTextWriter to write to the StringWriter
            XmlTextWriter xOut = new XmlTextWriter(stringWriter);

            xSer.Serialize(xOut, o);

            XmlDocument xmld = new XmlDocument ( );
            xmld.LoadXml (stringWriter.ToString());
            // FirstChild is the XML declaration the serializer writes, and its sibling is the root
            // element. Returning that element's InnerXml drops the root tag, so an object whose
            // Name property is "a" yields <Name>a</Name>.
            string returnxml = xmld.FirstChild.NextSibling.InnerXml;

            return returnxml;
        }

        #region Table to ArrayList

        /// <summary>
        /// Column names and types come from the public properties of the first element only. An
        /// empty list gives a table with no columns and no rows.
        /// </summary>
        public static DataTable ArrayListToDataTable(ArrayList array)
        {
            DataTable dt = new DataTable();

            if (array.Count > 0)
            {
                object obj = array[0];
                foreach (PropertyInfo pi in obj.GetType().GetProperties())
                {
                    dt.Columns.Add(pi.Name, pi.PropertyType);
                }
            }

            foreach (object obj2 in array)
            {
                DataRow dr = dt.NewRow();
                foreach (DataColumn dc in dt.Columns)
                {
                    // Members are looked up on each element's own type. Elements of other types
                    // fill only the columns they share by name, and the rest stay DBNull.
                    Type type = obj2.GetType();
                    MemberInfo[] mi = type.GetMember(dc.ColumnName);
                    object value;
                    if (mi.Length != 0)
                    {
                        switch (mi[0].MemberType)
                        {
                            case MemberTypes.Property:
                                PropertyInfo pri = (PropertyInfo)mi[0];
                                // The getter is tried first with an empty index array and, if that
                                // throws, again with null.
                                try
                                {
                                    value = pri.GetValue(obj2, new object[] { });
                                }
                                catch
                                {
                                    value = pri.GetValue(obj2, null);
                                }
                                break;
                            case MemberTypes.Field:
                                FieldInfo fi = (FieldInfo)mi[0];
                                value = fi.GetValue(obj2);
                                break;
                            // A member of that name that is neither a property nor a field, such
                            // as a method, throws NotImplementedException.
                            default:
                                throw new NotImplementedException();
                        }

                            dr[dc] = value;
                    }
                }

                dt.Rows.Add(dr);
            }

            return dt;
        }

        #endregion

        #region DataGridView a Datatable o DataSet
        /// <summary>
        /// Returns the first table of a DataSet (or an empty table if it has none), a DataTable as
        /// is, or an ArrayList converted by ArrayListToDataTable. Any other DataSource, including
        /// null, gives a new empty table. In the DataSet and DataTable cases this is the grid's own
        /// table instance, so changes to it reach the grid's data.
        /// </summary>
        public static DataTable DataGridViewToDataTable(DataGridView dataGridView, string pFullPath_toExport, string nameSheet)
        {

                DataTable dt = new DataTable();

                if (dataGridView.DataSource is DataSet)
                {
                    if (((DataSet)dataGridView.DataSource).Tables.Count > 0)
                        dt = ((DataSet)dataGridView.DataSource).Tables[0];
                    else
                        dt = new System.Data.DataTable();
                }
                else if (dataGridView.DataSource is DataTable)
                {
                    dt = (DataTable)dataGridView.DataSource;
                }

                else if (dataGridView.DataSource is ArrayList)
                {
                    ArrayList colec = (ArrayList)dataGridView.DataSource;
                    dt = ArrayListToDataTable(colec);

                }


                return dt;

          
        }

        #endregion

        #region metodo para convertir grados en decimales a formato minutos segundos.
        /// <summary>
        /// Metodo que Convierte los gradosm minutos y segundos a un decimal
        /// </summary>
        /// <param name="grados"></param>
        /// <param name="minutos"></param>
        /// <param name="segundos"></param>
        /// <returns></returns>
        public static decimal ConvertirGradosMinutosSegundosaDecimales(int grados, int minutos, int segundos)
        {
            try
            {
                decimal deflectorGrado = 1;
                // The sign comes from degrees alone. Integer division gives ±1, and zero degrees
                // keeps +1, so (0, -30, 0) gives -0.5.
                if (grados != 0)
                    deflectorGrado = grados / Math.Abs(grados);

                decimal minutosEnGrado = minutos / (decimal)60;

                decimal segundosEnGrado = segundos / (decimal)3600;

                // Example: (-33, 30, 36) gives 33 + 0.5 + 0.01 = 33.51, which then becomes -33.51.
                // Minutes and seconds are added with their own sign, not their absolute value.
                decimal valorEnGrados = Math.Abs(grados) + minutosEnGrado + segundosEnGrado;

                valorEnGrados *= deflectorGrado;

                return valorEnGrados;
            }
            catch (Exception ex)
            {
                // If degrees is int.MinValue, Math.Abs throws OverflowException, which surfaces
                // wrapped in this ArgumentException.
                throw new System.ArgumentException("Error al convertir fechas", ex);
            }


        }
        #endregion
        #region Metodo para converir a numeros romanos.

        /// <summary>
        /// The length of pNumero's text picks the helper. 0 gives "", and texts of six or more
        /// characters also give "". Shorter negative numbers throw FormatException when the minus
        /// sign is parsed as a digit, so only 0 to 99999 convert.
        /// </summary>
        public static string ConvertirNumeroToRomano(int pNumero)
        {
            string conversion = "";

            switch (pNumero.ToString().Length)
            {
                case 1:
                    conversion += ConvierteUno(pNumero.ToString());
                    break;

                case 2:
                    conversion += ConvierteDos(pNumero.ToString());
                    break;

                case 3:
                    conversion += ConvierteTres(pNumero.ToString());
                    break;

                case 4:
                    conversion += ConvierteCuatro(pNumero.ToString());
                    break;

                case 5:
                    conversion += ConvierteCinco(pNumero.ToString());
                    break;
            }

            return conversion;
        }

        private static string ConvierteUno(string pNumero)
        {
            string[] strRomano;

            strRomano = InicializarMatrizDeNrosRomanos();

            return strRomano[int.Parse(pNumero)];
        }

        /// <summary>
        /// Handles the last two digits. A tens digit d maps to table entry d + 9, and a zero tens
        /// digit adds nothing, so "94" gives "XC" + "IV".
        /// </summary>
        private static string ConvierteDos(string pNumero)
        {
            string[] romano;
            romano = InicializarMatrizDeNrosRomanos();
            string conversionDecenas = "";
            string decena = pNumero.ToString().Substring(0, 1);
            string numerosRomanoRestante = "";

            if (int.Parse(decena) > 0)
            {
                conversionDecenas = romano[int.Parse(decena) + 9];
            }

            numerosRomanoRestante = ConvierteUno(pNumero.ToString().Substring(1, 1));

            return conversionDecenas + numerosRomanoRestante;
        }

        private static string ConvierteTres(string pNumero)
        {
            string[] romano = InicializarMatrizDeNrosRomanos();

            string resultado = "";
            string strConversionRestante = "";

            if (int.Parse(pNumero.ToString().Substring(0, 1)) > 0)
            {               
            // A hundreds digit d maps to entry d + 18, so "994" gives "CM" followed by
            // ConvierteDos("94").
            resultado += romano[int.Parse(pNumero.ToString().Substring(0, 1)) + 18];
            }

            strConversionRestante = ConvierteDos(pNumero.ToString().Substring(1, 2));

            return resultado + strConversionRestante; 
        }

        /// <summary>
        /// A thousands digit d maps to entry d + 27, so 1994 becomes "M" + "CM" + "XC" + "IV" =
        /// "MCMXCIV".
        /// </summary>
        private static string ConvierteCuatro(string pNumero)
        {
            string[] romano = InicializarMatrizDeNrosRomanos();
            string resultado = "";
            string restoNumeros = "";

            if (int.Parse(pNumero.ToString().Substring(0, 1)) > 0)
            {
                resultado += romano[ int.Parse(pNumero.ToString().Substring(0, 1)) + 27];
            }

            restoNumeros += ConvierteTres(pNumero.Substring(1, 3));

            return resultado + restoNumeros;
        }

        private static string ConvierteCinco(string pNumero)
        {
            string[] romano = InicializarMatrizDeNrosRomanos();
            string resultado = "";
            string restoNumeros = "";

            // There is no zero check here because the leading digit of a five-digit positive
            // number is never 0. Digit d maps to entry d + 36.
            resultado += romano[int.Parse(pNumero.ToString().Substring(0, 1)) + 36];

            restoNumeros += ConvierteCuatro(pNumero.Substring(1, 4));

            return resultado + restoNumeros;
        }

        /// <summary>
        /// The table is laid out in rows of nine: units at 1 to 9, tens at 10 to 18, hundreds at 19
        /// to 27, thousands at 28 to 36 and ten-thousands at 37 to 45. Each entry is indexed by
        /// digit plus its row's offset. Index 0 is the empty string used for a zero units digit,
        /// and values of 4000 and above use the parenthesised forms.
        /// </summary>
        private static string[] InicializarMatrizDeNrosRomanos()
        {
            string[] romano = new string[50];

            // Primera Columna
            romano[0] = "";
            romano[1] = "I";
            romano[2] = "II";
            romano[3] = "III";
            romano[4] = "IV";
            romano[5] = "V";
            romano[6] = "VI";
            romano[7] = "VII";
            romano[8] = "VIII";
            romano[9] = "IX";

            //Segunda Columna
            romano[10] = "X";
            romano[11] = "XX";
            romano[12] = "XXX";
            romano[13] = "XL";
            romano[14] = "L";
            romano[15] = "LX";
            romano[16] = "LXX";
            romano[17] = "LXXX";
            romano[18] = "XC";

            //Tercera Columna
            romano[19] = "C";
            romano[20] = "CC";
            romano[21] = "CCC";
            romano[22] = "CD";
            romano[23] = "D";
            romano[24] = "DC";
            romano[25] = "DCC";
            romano[26] = "DCCC";
            romano[27] = "CM";

            //Cuarta Columna
            romano[28] = "M";
            romano[29] = "MM";
            romano[30] = "MMM";
            romano[31] = "M(V)";
            romano[32] = "(V)";
            romano[33] = "(V)M";
            romano[34] = "(V)MM";
            romano[35] = "(V)MMM";
            romano[36] = "M(X)";

            //Quinta columna
            romano[37] = "(X)";
            romano[38] = "(XX)";
            romano[39] = "(XXX)";
            romano[40] = "(XL)";
            romano[41] = "(L)";
            romano[42] = "(LX)";
            romano[43] = "(LXX)";
            romano[44] = "(LXXX)";
            romano[45] = "(XC)";

            return romano;
        }
        #endregion



        public static decimal ConvertirMetrosPorMinutoaKmPorHora(decimal valorMetrosMinuto)
        {
            decimal valorKmHora;
            decimal valorCalculo;
            // Example: 1000 m/min is 1 km per minute, and times 60 gives 60 km/h.
            valorCalculo = (valorMetrosMinuto / 1000);
            valorKmHora = (valorCalculo * 60);

            return valorKmHora;
        }


        public static decimal ConvertirKmPorHoraaMetrosPorMinuto(decimal kmPorHora)
        {
            // Inverse of the method above: 60 km/h gives 60000 / 60 = 1000 m/min. Divisions that
            // do not come out even are rounded to decimal's 28 to 29 significant digits, so 1 km/h
            // gives 16.666…67.
            decimal valor = (kmPorHora * 1000);
            decimal devolver = (valor / 60);
            return devolver;
        }
        
        /// <summary>
        /// Encodes as UTF-8; GetBytes never adds a byte-order mark, and a null string throws
        /// ArgumentNullException.
        /// </summary>
        public static  byte[] StringToByteArray(string texto)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetBytes(texto);
        }

        /// <summary>
        /// Writes each byte as two uppercase hex digits, high nibble first. Values 0 to 9 add 0x30
        /// to reach '0' to '9', and 10 to 15 add 0x37 to reach 'A' to 'F'. Example: { 0x1F, 0xA0 }
        /// gives "0x1FA0", and an empty array gives "0x".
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
            string returnValue = new string(c);
            return "0x" + returnValue;
        }


        /// <summary>
        /// Decodes UTF-8. This UTF8Encoding replaces invalid byte sequences with U+FFFD instead of
        /// throwing.
        /// </summary>
        public static string ByteArrayToString(Byte[] byteArray)
        {
            string StringData;
            UTF8Encoding encoding = new UTF8Encoding();
            StringData = encoding.GetString(byteArray);
            return StringData;
        }


        /// <summary>
        /// The MemoryStream is left undisposed because GDI+ needs the source stream to stay open
        /// for the Image's lifetime. Bytes that are not a supported image make FromStream throw
        /// ArgumentException.
        /// </summary>
        public static Image ConvertirByteToImagen(byte[] p)
        {
            MemoryStream mem = new MemoryStream(p);
            Image img = Image.FromStream(mem);

            return img;
        }


        /// <summary>
        /// The bytes load back through ConvertirByteToImagen, but JPEG re-encoding is lossy and has
        /// no alpha channel, so pixels and transparency may differ from the source.
        /// </summary>
        public static byte[] ConvertirImagenToByteArray(System.Drawing.Image image)
        {
            
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            // Always stored as JPEG, whatever the source format. ToArray copies only the bytes
            // written.
            image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            return ms.ToArray();
        }
    } 
}
