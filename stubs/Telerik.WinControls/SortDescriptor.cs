// Stand-in for SortDescriptor of Telerik's WinForms data layer, built on Windows Forms: it names the column
// (or, when no column has that name, the field) by which RadGridView orders the rows of its DataSource.
using System.ComponentModel;

namespace Telerik.WinControls.Data
{
    public class SortDescriptor
    {
        public string PropertyName { get; set; }

        public ListSortDirection Direction { get; set; }
    }
}
