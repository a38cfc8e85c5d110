using System;
using System.Xml;

namespace Calnevik.Framework
{
    public class UtilesXML
    {
        /// <summary>
        /// Esta función crear una instancia de el documento XML con un archivo XML.
        /// <para> Retorna un XMLDocument que esta cargado con un archivo XML.</para>
        /// </summary>
        public static XmlDocument ObtenerArchivoXML(string path)
        {
            try
            {
                XmlDocument documento = new XmlDocument();
                // With no resolver, DTDs and external entities referenced by the file are not
                // fetched. Load failures propagate to the caller.
                documento.XmlResolver = null;
                documento.Load(path);
                return documento;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static string ObtenerValorNodoDeXmlSimple(XmlDocument archivoXML, string nodo)
        {
            try
            {
                // nodo is an XPath expression and only the first match is used. No match returns
                // null, and reading InnerText then throws.
                XmlNode xmlNode = archivoXML.SelectSingleNode(nodo);
                return xmlNode.InnerText;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Esta función recibe los datos para buscar un valor en un XML. Se debe especificar el nodo el subNodo.
        /// </summary>
        /// <param name="archivoXML">Archivo XML cargado en un objeto XML</param>
        /// <param name="nodo">Nombre del Nodo principal. Ejemplo : /Configuracion/servidorSQL</param>
        /// <param name="subNodo">Nombre de un subNodo del nodo anterior. Ejemplo en subServidor: "//Name" </param>
        public static string ObtenerValorNodoDeXmlCompuesto(XmlDocument archivoXML, string nodo, string subNodo)
        {
            try
            {
                XmlNode xmlNode = archivoXML.SelectSingleNode(nodo);
                // subNodo is evaluated from the found node. A "//" prefix still searches the whole
                // document, not just under nodo.
                XmlNode xmlSubNode = xmlNode.SelectSingleNode(subNodo);
                return xmlSubNode.InnerText;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
