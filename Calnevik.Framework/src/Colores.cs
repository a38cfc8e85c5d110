using System.Drawing;

namespace Calnevik.Framework
{
    public class Colores
    {
        /// <summary>
        /// Convierte un color hexadecimal, por ejemplo "#C0D3EA", en un Color.
        /// </summary>
        public static Color ConvertirHexaColor(string hexa)
        {
            return ColorTranslator.FromHtml(hexa);
        }
    }
}
