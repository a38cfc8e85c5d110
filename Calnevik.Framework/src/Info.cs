using System;
using System.Diagnostics;
using System.Reflection;

namespace Calnevik.Framework
{
    public class Info
    {
        /// <summary>
        /// Obtiene información del método que invoco a la función.
        /// </summary>
        /// <param name="fullName">
        /// Contiene el nombre completo de la clase y método
        /// <para>Ejemplo: Calnevik.PuntoDeVenta.Operaciones.LimpiarForm</para>
        /// </param>
        /// <param name="name">
        /// Contiene el nombre del método que invocó el metodo final
        /// <para>Ejemplo: LimpiarForm</para>
        /// </param>
        /// <param name="nameConParametros">
        /// Contiene el nombre completo del método con los parámetros que recibe el método
        /// <para>Ejemplo: Calnevik.PuntoDeVenta.Operaciones.LimpiarForm()</para>
        /// </param>
        public static void ObtenerMetodoActual(out string fullName, out string name,out string nameConParametros)
        {
            try
            {
                // Frame 0 is this method and frame 1 is its direct caller. If the call goes
                // through a wrapper, or the caller is inlined by the JIT, a different method is
                // reported.
                StackTrace stackTrace = new StackTrace();           // get call stack
                StackFrame stackFrame = stackTrace.GetFrame(1);      // get calling method name

                MethodBase methodBase = stackFrame.GetMethod();

                // fullName holds only the declaring type's full name. The method name is returned
                // separately in name.
                fullName = methodBase.DeclaringType.FullName; // Este contiene el nombre completo de la clase y método
                name = methodBase.Name; // Este contiene el nombre del método

                //Obtener nombre del método con los parametros recibidos
                string parameter = string.Empty;
                ParameterInfo paramInfo;
                ParameterInfo[] pi = methodBase.GetParameters();
                for (int j = 0; j < pi.Length; j++)
                {
                    paramInfo = pi[j];
                    // Parameter types use CLR short names such as Int32 and String, not C#
                    // aliases.
                    parameter = parameter + paramInfo.ParameterType.Name + " " + paramInfo.Name + ", ";
                }

                // Este contiene el nombre completo del método con unos parametros
                nameConParametros = methodBase.DeclaringType.FullName + "." + methodBase.Name + "(" + parameter + ")";

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

    }
}
