using System;

namespace Calnevik.WinControls.MenuItem
{
    /// <summary>
    /// Opción de menú que guarda el código con el que se identifica al hacer clic
    /// </summary>
    public class MenuItem : System.Windows.Forms.MenuItem
    {
        /// <summary>
        /// Crea la opción con su texto y el manejador del clic
        /// </summary>
        public MenuItem(string text, EventHandler onClick) : base(text, onClick)
        {
        }

        /// <summary>
        /// Código de la opción
        /// </summary>
        public string CodeOption { get; set; }

        /// <summary>
        /// La copia que hace el formulario al combinar su menú con el de una ventana hija maximizada
        /// es también una opción con su código, para que el manejador del clic la reconozca
        /// </summary>
        public override System.Windows.Forms.MenuItem CloneMenu()
        {
            MenuItem copia = new MenuItem(null, null) { CodeOption = this.CodeOption };
            copia.CloneMenu(this);
            return copia;
        }
    }
}
