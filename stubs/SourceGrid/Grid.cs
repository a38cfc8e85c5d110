// Stand-in for the grid controls of the SourceGrid library (Grid, DataGrid and their rows and selection),
// which no package registry serves. Built on Windows Forms: each grid hosts a DataGridView. In Grid, row 0
// is the header row, shown as the DataGridView's column headers, and grid row r is DataGridView row r - 1.
using System;
using System.Windows.Forms;

namespace SourceGrid
{
    public enum CellOptimizeMode
    {
        ForRows
    }

    public enum GridSelectionMode
    {
        Row
    }

    [Flags]
    public enum EditableMode
    {
        None = 0,
        Focus = 1,
        SingleClick = 2,
        AnyKey = 4,
        F2Key = 8
    }

    public class GridVirtual : UserControl
    {
        internal readonly DataGridView dgv = new DataGridView();
        private bool enableSort = true;

        public GridVirtual()
        {
            dgv.Dock = DockStyle.Fill;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.RowHeadersVisible = false;
            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnAdded += delegate(object sender, DataGridViewColumnEventArgs e)
            {
                e.Column.SortMode = enableSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            };
            Controls.Add(dgv);
        }

        public bool EnableSort
        {
            set { enableSort = value; }
        }

        // The first row is the header row, shown as the column headers.
        public int FixedRows
        {
            set { dgv.ColumnHeadersVisible = value > 0; }
        }

        // Row is the only mode the forms use.
        public GridSelectionMode SelectionMode
        {
            set { dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect; }
        }

        public string ToolTipText { get; set; }
    }

    public class Grid : GridVirtual
    {
        private readonly SelectionBase selection;
        private readonly GridRows rows;

        public Grid()
        {
            selection = new SelectionBase(dgv);
            rows = new GridRows(dgv);
            // A cell whose editor opens on a single click starts editing when clicked.
            dgv.CellClick += delegate(object sender, DataGridViewCellEventArgs e)
            {
                Cells.Cell celda = e.RowIndex < 0 ? null : dgv[e.ColumnIndex, e.RowIndex].Tag as Cells.Cell;
                if (celda != null && (celda.Editor.EditableMode & EditableMode.SingleClick) != 0)
                    dgv.BeginEdit(true);
            };
        }

        public CellOptimizeMode OptimizeMode { get; set; }

        public SelectionBase Selection
        {
            get { return selection; }
        }

        public GridRows Rows
        {
            get { return rows; }
        }

        // Counts include the header row.
        public int RowsCount
        {
            get { return dgv.RowCount + 1; }
            set { dgv.RowCount = Math.Max(value - 1, 0); }
        }

        public int ColumnsCount
        {
            get { return dgv.ColumnCount; }
            set { dgv.ColumnCount = value; }
        }

        public GridRow CurrentRow
        {
            get { return dgv.CurrentRow == null ? null : new GridRow(dgv.CurrentRow); }
        }

        public Cells.Cell this[int fila, int columna]
        {
            get { return (Cells.Cell)Celda(fila, columna).Tag; }
            set
            {
                if (fila > 0)
                    dgv.Rows[fila - 1].Cells[columna] = value.CrearCelda();
                value.Ubicar(Celda(fila, columna));
            }
        }

        private DataGridViewCell Celda(int fila, int columna)
        {
            return fila == 0 ? dgv.Columns[columna].HeaderCell : dgv.Rows[fila - 1].Cells[columna];
        }

        public void AutoSizeCells()
        {
            dgv.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        public class GridRow
        {
            private readonly DataGridViewRow fila;

            internal GridRow(DataGridViewRow fila)
            {
                this.fila = fila;
            }

            public object RowSource
            {
                get { return fila.Tag; }
                set { fila.Tag = value; }
            }
        }

        public class GridRows
        {
            private readonly DataGridView dgv;

            internal GridRows(DataGridView dgv)
            {
                this.dgv = dgv;
            }

            public GridRow this[int indice]
            {
                get { return new GridRow(dgv.Rows[indice - 1]); }
            }

            // Inserting row 0 adds the header row, which the column headers always show.
            public void Insert(int indice)
            {
                if (indice > 0)
                    dgv.Rows.Insert(indice - 1, 1);
            }

            public void Clear()
            {
                dgv.Rows.Clear();
            }
        }
    }

    public class SelectionBase
    {
        private readonly DataGridView dgv;

        internal SelectionBase(DataGridView dgv)
        {
            this.dgv = dgv;
        }

        public bool EnableMultiSelection
        {
            set { dgv.MultiSelect = value; }
        }

        public RangeRegion GetSelectionRegion()
        {
            int[] filas = new int[dgv.SelectedRows.Count];
            for (int i = 0; i < filas.Length; i++)
                filas[i] = dgv.SelectedRows[i].Index + 1;
            Array.Sort(filas);
            return new RangeRegion(filas);
        }
    }

    public class RangeRegion
    {
        private readonly int[] filas;

        internal RangeRegion(int[] filas)
        {
            this.filas = filas;
        }

        public int[] GetRowsIndex()
        {
            return filas;
        }
    }

    // Shows the bound list's items, one column per public property, under the column headers.
    public class DataGrid : GridVirtual
    {
        public object DataSource
        {
            set { dgv.DataSource = value; }
        }

        public string DeleteQuestionMessage { get; set; }

        // The item of the current row, or null when there is none.
        public object CurrentRow
        {
            get { return dgv.CurrentRow == null ? null : dgv.CurrentRow.DataBoundItem; }
        }
    }
}
