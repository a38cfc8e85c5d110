// Stand-in for the parts of the DevAge library (SourceGrid's companion) that the forms use, which no package
// registry serves. Built on Windows Forms and System.ComponentModel: a BoundList is a BindingList over the
// caller's list, which a DataGridView can show, and a header background gives its color to the header cells.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevAge.ComponentModel
{
    public interface IBoundList
    {
    }

    public class BoundList<T> : BindingList<T>, IBoundList
    {
        public BoundList(IList<T> list) : base(list)
        {
        }
    }
}

namespace DevAge.Drawing
{
    // Header cells are drawn by the DataGridView; a border given to a header background is not drawn.
    public struct RectangleBorder
    {
        public static RectangleBorder NoBorder = new RectangleBorder();
    }
}

namespace DevAge.Drawing.VisualElements
{
    public class ColumnHeader
    {
        public Color BackColor { get; set; }

        public RectangleBorder Border { get; set; }
    }
}
