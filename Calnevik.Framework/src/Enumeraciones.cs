/*
 * Reflection helpers that turn enum types into lists of DictionaryEntry pairs, look up names and
 * texts by value, and filter such lists by their Value text. The enum readers walk the type's
 * fields from index 1, unbox each constant as int, and pair it with its name or with its
 * StringValueAttribute text. That text comes from ObtenerString, which caches hits in a static
 * Hashtable shared by all callers. Lookups by text go through ObtenerDictionaryEntryFromValue,
 * whose ("vacio", "vacio") entry stands for not found.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calnevik.Framework
{
    public class Enumeraciones
    {
        /// <summary>
        /// Key is the int value and Value is the constant's name, so an enum Color { Rojo = 1,
        /// Verde = 2 } gives (1, "Rojo") and (2, "Verde"). A type that is not an enum gives null.
        /// </summary>
        public static List<DictionaryEntry> ObtenerArrayListFromEnum(Type enumType)
        {
            List<DictionaryEntry> Colection = new List<DictionaryEntry>();

            if (enumType.IsEnum == false) return null;

            System.Reflection.FieldInfo[] EnumVariables =
                       enumType.GetFields();

            DictionaryEntry[] pairs =
                  new DictionaryEntry[EnumVariables.Length - 1];

            // Index 0 is skipped on the basis that the enum's instance value__ field comes first
            // in GetFields. The remaining fields are the named constants.
            for (int i = 1; i < EnumVariables.Length; i++)
            {
                String name = EnumVariables[i].Name;

                // Unboxing to int works only for int-based enums. An enum based on byte, long or
                // any other type throws InvalidCastException here.
                int value =
                     (int)EnumVariables[i].GetValue(null);

                Colection.Add(new DictionaryEntry(value, name));

            }
            return Colection;
        }

        /// <summary>
        /// Returns the first constant found whose value equals valor, so when aliases share a
        /// value, the first one found is returned. No match gives an empty string.
        /// </summary>
        public static string ObtenerStringDesdeEnum(Type enumType, int valor)
        {

            if (enumType.IsEnum == false) return string.Empty;

            System.Reflection.FieldInfo[] EnumVariables =
                       enumType.GetFields();

            DictionaryEntry[] pairs =
                  new DictionaryEntry[EnumVariables.Length - 1];

            for (int i = 1; i < EnumVariables.Length; i++)
            {
                String name = EnumVariables[i].Name;

                int value =
                     (int)EnumVariables[i].GetValue(null);

                if (valor == value) return name;

            }
            return string.Empty;
        }

        /// <summary>
        /// Result order follows values, not the list. Each value is matched case-insensitively
        /// against entry Values, unmatched ones are dropped, and a repeated value adds its entry
        /// again. An entry whose own Value is "vacio" is treated as unmatched, and an exception
        /// returns the entries gathered so far.
        /// </summary>
        public static List<DictionaryEntry> FiltrarArrayListFromDictionaryEntrysValues(List<DictionaryEntry> arrEnumeradores, params string[] values)
        {

            List<DictionaryEntry> Colection = new List<DictionaryEntry>();

            try
            {
                foreach (string value in values)
                {
                    DictionaryEntry enumerador = ObtenerDictionaryEntryFromValue(arrEnumeradores, value);
                    if (enumerador.Value.ToString() != "vacio")
                        Colection.Add(enumerador);
                }
            }
            catch
            {

                return Colection;
            }

            return Colection;

        }

        /// <summary>
        /// Compares the ToString of each Value with value, both upper-cased with the current
        /// culture, and returns the first match. No match, or a null that throws, gives the
        /// ("vacio", "vacio") entry. An exception ends the search even if a later entry would have
        /// matched.
        /// </summary>
        public static DictionaryEntry ObtenerDictionaryEntryFromValue(List<DictionaryEntry> list, string value)
        {
            try
            {
                foreach (DictionaryEntry enumerador in list)
                {
                    if (enumerador.Value.ToString().ToUpper() == value.ToUpper())
                        return enumerador;
                }
            }
            catch
            {
                return new DictionaryEntry("vacio", "vacio");

            }

            return new DictionaryEntry("vacio", "vacio");

        }


        /// <summary>
        /// Copies the list, then for each value removes the first entry equal to its match.
        /// DictionaryEntry compares by Key and Value, so a second identical entry stays. If an
        /// exception occurs, the copy is returned as far as removal got.
        /// </summary>
        public static List<DictionaryEntry> ExcluirValoresFromListDictionaryEntrys(List<DictionaryEntry> arrEnumeradores, params string[] values)
        {

            List<DictionaryEntry> Colection = new List<DictionaryEntry>();

            try
            {
                DictionaryEntry t;
                foreach (DictionaryEntry enumerador in arrEnumeradores)
                {
                    t = enumerador;
                    Colection.Add(t);
                }

                foreach (string value in values)
                {

                    t = ObtenerDictionaryEntryFromValue(arrEnumeradores, value);
                    if (t.Value.ToString() != "vacio")
                        Colection.Remove(t);
                }
            }
            catch
            {

                return Colection;
            }

            return Colection;

        }

        /// <summary>
        /// Maps each enum value to its StringValueAttribute and is shared process-wide. Entries are
        /// only ever added, and only for values that carry the attribute.
        /// </summary>
        private static Hashtable _stringValues = new Hashtable();

        /// <summary>
        /// Retrieves the corresponding <seealso cref="StringValueAttribute"/> for the given enum value.
        /// </summary>
        /// <param name="value">The enum value.</param>
        /// <returns></returns>
        public static string ObtenerString(Enum value)
        {

            // Returns null when the constant has no StringValueAttribute. A value that is not a
            // single named constant, such as an undefined number, makes GetField return null, and
            // the attribute lookup then throws NullReferenceException.
            string output = null;
            Type type = value.GetType();


            //Check first in our cached results...
            if (_stringValues.ContainsKey(value))
                output = (_stringValues[value] as StringValueAttribute).Value;

            else
            {
                //Look for our 'StringValueAttribute' 
                //in the field's custom attributes

                System.Reflection.FieldInfo fi = type.GetField(value.ToString());

                StringValueAttribute[] attrs =
                      fi.GetCustomAttributes(typeof(StringValueAttribute),
                                              false) as StringValueAttribute[];



                if (attrs.Length > 0)
                { _stringValues.Add(value, attrs[0]); output = attrs[0].Value; }



            }


            return output;

        }


        /// <summary>
        /// A null valor or a non-enum type gives an empty string. Otherwise the result is the
        /// matching constant's attribute text, or its name when it has no attribute.
        /// </summary>
        public static string ObtenerStringValueDesdeEnum(Type enumType, int? valor)
        {

            if (enumType.IsEnum == false) return string.Empty;
            if (!valor.HasValue) return string.Empty;

            System.Reflection.FieldInfo[] EnumVariables =
                       enumType.GetFields();

            DictionaryEntry[] pairs =
                  new DictionaryEntry[EnumVariables.Length - 1];

            for (int i = 1; i < EnumVariables.Length; i++)
            {
                String name = EnumVariables[i].Name;

                int value =
                     (int)EnumVariables[i].GetValue(null);

                if (valor == value)
                {
                    Enum enumerador = (Enum)Enum.Parse(enumType, name, true);
                    string descripcion = ObtenerString(enumerador);
                    if (descripcion == null) descripcion = enumerador.ToString();
                    return descripcion;
                }

            }
            return string.Empty;
        }

        /// <summary>
        /// Each Key is the constant's name, and each Value is its attribute text or, without one,
        /// its name. The PorId variant below uses the int value as the Key instead.
        /// </summary>
        public static List<DictionaryEntry> ObtenerArrFromEnumStringValuesPorTexto(Type enumType)
        {
            List<DictionaryEntry> Colection = new List<DictionaryEntry>();

            if (enumType.IsEnum == false) return null;

            System.Reflection.FieldInfo[] EnumVariables =
                       enumType.GetFields();

            DictionaryEntry[] pairs =
                  new DictionaryEntry[EnumVariables.Length - 1];

            for (int i = 1; i < EnumVariables.Length; i++)
            {
                String name = EnumVariables[i].Name;
                Enum enumerador = (Enum)Enum.Parse(enumType, name, true);
                string t = ObtenerString(enumerador);
                if (t == null) t = enumerador.ToString();
                Colection.Add(new DictionaryEntry(name, t));

            }
            return Colection;
        }

        public static List<DictionaryEntry> ObtenerArrFromEnumStringValuesPorId(Type enumType)
        {
            List<DictionaryEntry> Colection = new List<DictionaryEntry>();

            if (enumType.IsEnum == false) return null;

            System.Reflection.FieldInfo[] EnumVariables =
                       enumType.GetFields();

            DictionaryEntry[] pairs =
                  new DictionaryEntry[EnumVariables.Length - 1];

            for (int i = 1; i < EnumVariables.Length; i++)
            {
                String name = EnumVariables[i].Name;
                Enum enumerador = (Enum)Enum.Parse(enumType, name, true);
                string t = ObtenerString(enumerador);
                if (t == null) t = enumerador.ToString();

                int value =
                     (int)EnumVariables[i].GetValue(null);

                Colection.Add(new DictionaryEntry(value, t));

            }
            return Colection;
        }

    }
}
