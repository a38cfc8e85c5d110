/*
 * Looks up named settings in an XML file at XML\XMLConfiguraciones.xml under the application base
 * directory, reloading the file through UtilesXML on every call. A key must match the name
 * attribute of a Configuracion element exactly. The first match's text wins, and no match yields
 * an empty string.
 */
using System;


namespace Calnevik.Framework
{
    public class ConfiguracionesComunes
    {
        private static string path = AppDomain.CurrentDomain.BaseDirectory + "XML" + "\\" + "XMLConfiguraciones.xml";

        /// <summary>
        /// Prefixes the base directory to the setting's text, so a missing key returns the bare
        /// base directory.
        /// </summary>
        public static string PathSP(string key)
        {
            try
            {
                return AppDomain.CurrentDomain.BaseDirectory + GetElementByKey(key, path);
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
        }


        private static string GetElementByKey(string key, string path)
        {
            System.Xml.XmlDocument ObjXSource = UtilesXML.ObtenerArchivoXML(path);
            string val = string.Empty;

            foreach (System.Xml.XmlNode element in ObjXSource.GetElementsByTagName("Configuracion"))
            {
                // An element without a name attribute makes this line throw
                // NullReferenceException.
                if (element.Attributes["name"].Value == key)
                {

                    val = element.InnerText;
                    break;
                }
            }
            return val;
        }

        public static string GetElementByKey(string key)
        {
            string fullPath = path;
            System.Xml.XmlDocument ObjXSource = UtilesXML.ObtenerArchivoXML(fullPath);
            string val = string.Empty;

            foreach (System.Xml.XmlNode element in ObjXSource.GetElementsByTagName("Configuracion"))
            {
                if (element.Attributes["name"].Value == key)
                {

                    val = element.InnerText;
                    break;
                }
            }
            return val;
        }


    }
}
