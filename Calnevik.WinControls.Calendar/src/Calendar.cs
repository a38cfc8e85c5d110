using System.Windows.Forms;

namespace Calnevik.WinControls.Calendar
{
    /// <summary>
    /// Control calendario; guarda los textos que muestra la ventana de cada item.
    /// </summary>
    public class Calendar : Control
    {
        public string TextoBotonGuardarWindowsItem { get; set; } = "Aceptar";
        public string TextoBotonCancelarWindowsItem { get; set; } = "Cancelar";
        public string TextoBotonEliminarWindowsItem { get; set; } = "Eliminar";
        public string TextoTituloWindowsItem { get; set; } = "Tarea";
    }
}
