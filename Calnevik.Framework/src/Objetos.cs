/*
 * Reads a public property by name through reflection and returns valorDefault when obj is null or
 * the read fails.
 */
using System;

namespace Calnevik.Framework
{

    public class Objetos
    {
        public static object ObtenerCampoObjeto(object obj, string nombreCampo, object valorDefault) 
        {
            try
            {
                if (obj == null) return valorDefault;
                Type t = obj.GetType();
                System.Reflection.MemberInfo[] info = t.GetMember(nombreCampo);
                // A missing member, a field or other non-property member, or a getter that throws
                // all end in the catch and give valorDefault.
                System.Reflection.PropertyInfo pri = (System.Reflection.PropertyInfo)info[0];
                object value = pri.GetValue(obj, new object[] { });
                return value;

            }

            catch (Exception)
            {
                
                return valorDefault;
            }
        
        }


    }
}
