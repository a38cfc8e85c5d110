/*
 * Sorts a list of objects in place by the value of one named property, read through reflection, in
 * ascending or descending order. Neighbouring items are compared with Texto.EsMayor when the
 * property is a string and as decimals otherwise, and swapped when out of order. Any reflection or
 * conversion error is rethrown as a single new exception.
 */
using System;
using System.Collections;
using System.Reflection;

namespace Calnevik.Framework
{
 public class Ordernar
    {
        /// <summary>
        /// ASC and desc share the values of Ascendente and Descendente, so a check against
        /// Descendente matches both spellings.
        /// </summary>
        public enum Orden
        {
            Ascendente,
            Descendente,
            ASC = Ascendente,
            desc = Descendente
        }


        /// <summary>
        /// A bubble sort: the given ArrayList itself is reordered and the same instance is
        /// returned. An empty or single-item list passes through untouched.
        /// </summary>
        public static ArrayList Ordenar(ArrayList arrObjetos, string propiedad, Orden orden)
        {
            try
            {
                string tipoPropiedad = string.Empty;

                // Runs Count passes; each pass carries the largest remaining item (smallest when
                // descending) to the end. Example ascending [3,1,2]: the first pass swaps 3 with
                // 1, then 3 with 2, giving [1,2,3].
                for (int x = 0; x < arrObjetos.Count; x++)
                {
                    for (int i = 0; i < arrObjetos.Count - 1; i++)
                    {

                        object objeto1 = arrObjetos[i];
                        Type type1 = objeto1.GetType();
                        // If the name matches no member, mi1[0] throws; if it names a field or
                        // method, the cast throws; both end in the catch.
                        MemberInfo[] mi1 = type1.GetMember(propiedad);
                        PropertyInfo pi1 = (PropertyInfo)mi1[0];
                        object valorPropiedad1 = pi1.GetValue(objeto1, new object[] { });
                        // The runtime type name, lowercased, picks the comparison below.
                        tipoPropiedad = pi1.PropertyType.Name;

                        object objeto2 = arrObjetos[i + 1];
                        Type type2 = objeto1.GetType();
                        MemberInfo[] mi2 = type2.GetMember(propiedad);
                        PropertyInfo pi2 = (PropertyInfo)mi1[0];
                        object valorPropiedad2 = pi2.GetValue(objeto2, new object[] { });

                        // Ordenar descendente
                        if (orden == Orden.Descendente)
                        {
                            // Only System.String properties go through Texto.EsMayor; any other
                            // type goes through Convert.ToDecimal, which turns null into 0 and
                            // throws for values such as DateTime.
                            if (tipoPropiedad.ToLower() == "string")
                            {
                                // Descending text swaps when the second item sorts after the
                                // first.
                                if (Texto.EsMayor(valorPropiedad2.ToString(), valorPropiedad1.ToString()))
                                {
                                    object temp;
                                    temp = arrObjetos[i];
                                    arrObjetos[i] = arrObjetos[i + 1];
                                    arrObjetos[i + 1] = temp;
                                }
                            }
                            else
                            {
                                // Ordenar descendente por números
                                if (Convert.ToDecimal(valorPropiedad1) < Convert.ToDecimal(valorPropiedad2))
                                {
                                    object temp;
                                    temp = arrObjetos[i];
                                    arrObjetos[i] = arrObjetos[i + 1];
                                    arrObjetos[i + 1] = temp;
                                }
                            }
                        }
                        else
                        {
                            // Ascending text swaps when the first item sorts after the second.
                            if (tipoPropiedad.ToLower() == "string")
                            {
                                if (Texto.EsMayor(valorPropiedad1.ToString(), valorPropiedad2.ToString()))
                                {
                                    object temp;
                                    temp = arrObjetos[i];
                                    arrObjetos[i] = arrObjetos[i + 1];
                                    arrObjetos[i + 1] = temp;
                                }
                            }
                            else
                            {

                                // Ordenar ascendente por números
                                if (Convert.ToDecimal(valorPropiedad1) > Convert.ToDecimal(valorPropiedad2))
                                {
                                    object temp;
                                    temp = arrObjetos[i];
                                    arrObjetos[i] = arrObjetos[i + 1];
                                    arrObjetos[i + 1] = temp;
                                }
                            }
                        }
                        
                    }
                }

                return arrObjetos;
            }
            catch (Exception e)
            {
                 // The new exception carries only the combined message; the caught one is not
                 // attached.
                 throw new Exception("Error al ordenar objeto. " + e.Message);
            }
        }
    }

}
