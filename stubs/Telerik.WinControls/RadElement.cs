// Stand-in for RadElement of Telerik's WinForms controls, built on Windows Forms: the element tree that
// Telerik draws inside its controls. The forms only set its look (text, colours, padding, sizing), which the
// Windows Forms controls of these stand-ins draw in their own way, so the values are kept and change nothing.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum RadAutoSizeMode
    {
        WrapAroundChildren
    }

    public class RadElement
    {
        public string Text { get; set; }

        public Color ForeColor { get; set; }

        public Padding Padding { get; set; }

        public RadAutoSizeMode AutoSizeMode { get; set; }
    }
}
