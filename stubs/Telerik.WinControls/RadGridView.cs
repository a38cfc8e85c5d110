// Stand-in for Telerik's RadGridView, built on Windows Forms: a control filled by a DataGridView. It shows
// its DataSource (a DataTable or a list of objects) one item a row, in the columns the form defines, each cell
// holding the item's FieldName value (empty when the item has no such field), ordered by the template's sort
// descriptors; the first row is made current. Rows and cells are read in the order shown. A value edited in a
// cell is written back to its item; a combo box column's value is picked in a drop-down list laid over the
// cell. Clicks and key presses on the grid are raised as the control's own; Enter ends the edit and is raised
// as a key press without moving to the next row.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public class RadControl : Control
    {
        public RadElement RootElement { get; } = new RadElement();
    }

    public class RadGridView : RadControl, ISupportInitialize
    {
        private readonly Grilla grilla = new Grilla();
        private readonly ComboBox lista = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
        private object dataSource;

        public RadGridView()
        {
            grilla.Dock = DockStyle.Fill;
            grilla.AllowUserToAddRows = false;
            grilla.AllowUserToDeleteRows = false;
            grilla.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grilla.MultiSelect = false;
            grilla.Click += (sender, e) => OnClick(e);
            grilla.KeyPress += (sender, e) => OnKeyPress(e);
            grilla.CellFormatting += Formatear;
            grilla.CellValueChanged += Escribir;
            grilla.CellBeginEdit += Desplegar;
            lista.SelectionChangeCommitted += (sender, e) => grilla.Focus();
            lista.Leave += Elegir;
            grilla.Controls.Add(lista);
            Controls.Add(grilla);
            MasterTemplate = new MasterGridViewTemplate(grilla);
            GridElement = new RadGridViewElement(grilla);
            Rows = new GridViewRowCollection(grilla, Columns);
        }

        public MasterGridViewTemplate MasterTemplate { get; }

        public RadGridViewElement GridElement { get; }

        public GridViewColumnCollection Columns
        {
            get { return MasterTemplate.Columns; }
        }

        public GridViewRowCollection Rows { get; }

        public int ColumnCount
        {
            get { return Columns.Count; }
        }

        public int RowCount
        {
            get { return grilla.Rows.Count; }
        }

        public bool ReadOnly
        {
            set { grilla.ReadOnly = value; }
        }

        // Rows are not grouped and not lit under the mouse, so these flags are kept and change nothing.
        public bool ShowGroupPanel { get; set; }

        public bool EnableHotTracking { get; set; }

        public GridViewRowInfo CurrentRow
        {
            get { return grilla.CurrentRow == null ? null : new GridViewRowInfo(grilla.CurrentRow, Columns); }
        }

        public GridViewColumn CurrentColumn
        {
            set
            {
                if (grilla.CurrentRow != null) grilla.CurrentCell = grilla.CurrentRow.Cells[value.Columna.Index];
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                grilla.Rows.Clear();
                IList elementos = value is IListSource ? ((IListSource)value).GetList() : (IList)value;
                if (elementos == null) return;
                IEnumerable<object> items = elementos.Cast<object>();
                // Each stable sort keeps the order of the next descriptor within equal values, so the
                // first descriptor ends up deciding first.
                foreach (SortDescriptor orden in Enumerable.Reverse(MasterTemplate.SortDescriptors))
                {
                    GridViewDataColumn columna = Columns[orden.PropertyName] ?? new GridViewTextBoxColumn { FieldName = orden.PropertyName };
                    Func<object, IComparable> clave = item => columna.Leer(item) as IComparable;
                    items = orden.Direction == ListSortDirection.Ascending ? items.OrderBy(clave) : items.OrderByDescending(clave);
                }
                foreach (object item in items.ToList())
                {
                    int fila = grilla.Rows.Add(Columns.Select(columna => columna.Leer(item)).ToArray());
                    grilla.Rows[fila].Tag = item;
                }
                if (grilla.Rows.Count > 0) Rows[0].IsCurrent = true;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            grilla.BackgroundColor = BackColor;
        }

        private void Formatear(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            GridViewDataColumn columna = Columns[e.ColumnIndex];
            if (columna is GridViewComboBoxColumn)
            {
                e.Value = ((GridViewComboBoxColumn)columna).Mostrar(e.Value);
                e.FormattingApplied = true;
            }
            else if (columna.Formato != null && e.Value != null)
            {
                e.Value = string.Format(columna.FormatInfo, columna.Formato, e.Value);
                e.FormattingApplied = true;
            }
        }

        private void Escribir(object sender, DataGridViewCellEventArgs e)
        {
            // A row gets its item only after its values are in, so filling the grid writes nothing back.
            object item = e.RowIndex < 0 ? null : grilla.Rows[e.RowIndex].Tag;
            PropertyDescriptor propiedad = Columns[e.ColumnIndex].Propiedad(item);
            if (propiedad != null && !propiedad.IsReadOnly) propiedad.SetValue(item, grilla[e.ColumnIndex, e.RowIndex].Value);
        }

        // A combo box cell is edited in the drop-down list, laid over the cell, instead of as text.
        private void Desplegar(object sender, DataGridViewCellCancelEventArgs e)
        {
            GridViewComboBoxColumn columna = Columns[e.ColumnIndex] as GridViewComboBoxColumn;
            if (columna == null) return;
            e.Cancel = true;
            lista.DataSource = null;
            lista.DisplayMember = columna.DisplayMember;
            lista.ValueMember = columna.ValueMember;
            lista.DataSource = columna.DataSource;
            lista.Tag = grilla[e.ColumnIndex, e.RowIndex];
            object valor = grilla[e.ColumnIndex, e.RowIndex].Value;
            if (valor == null) lista.SelectedIndex = -1; else lista.SelectedValue = valor;
            lista.Bounds = grilla.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            lista.Visible = true;
            lista.Focus();
        }

        // The entry picked is the cell's value once the list loses the focus.
        private void Elegir(object sender, EventArgs e)
        {
            if (lista.SelectedIndex >= 0) ((DataGridViewCell)lista.Tag).Value = lista.SelectedValue;
            lista.Visible = false;
        }

        private class Grilla : DataGridView
        {
            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                if (keyData != Keys.Enter) return base.ProcessCmdKey(ref msg, keyData);
                EndEdit();
                ((RadGridView)Parent).OnKeyPress(new KeyPressEventArgs('\r'));
                return true;
            }
        }
    }

    public class RadGridViewElement : RadElement
    {
        private readonly DataGridView grilla;

        internal RadGridViewElement(DataGridView grilla)
        {
            this.grilla = grilla;
        }

        public int RowHeight
        {
            set { grilla.RowTemplate.Height = value; }
        }

        public int CellSpacing { get; set; }
    }

    public class MasterGridViewTemplate : ISupportInitialize
    {
        private readonly DataGridView grilla;

        internal MasterGridViewTemplate(DataGridView grilla)
        {
            this.grilla = grilla;
            Columns = new GridViewColumnCollection(grilla);
        }

        public GridViewColumnCollection Columns { get; }

        public List<SortDescriptor> SortDescriptors { get; } = new List<SortDescriptor>();

        public bool AllowEditRow
        {
            set { grilla.ReadOnly = !value; }
        }

        // Clicking a column header sorts the rows by it unless sorting is off.
        public bool EnableSorting
        {
            set
            {
                foreach (GridViewDataColumn columna in Columns)
                {
                    columna.Columna.SortMode = value ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                }
            }
        }

        // The grid never adds or deletes rows itself, offers no grouping, filtering or column chooser and keeps
        // its columns in place, so these flags are kept and change nothing.
        public bool AllowAddNewRow { get; set; }

        public bool AllowDeleteRow { get; set; }

        public bool AllowColumnChooser { get; set; }

        public bool AllowColumnReorder { get; set; }

        public bool AllowDragToGroup { get; set; }

        public bool EnableFiltering { get; set; }

        public bool EnableGrouping { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class GridViewRowCollection
    {
        private readonly DataGridView grilla;
        private readonly GridViewColumnCollection columnas;

        internal GridViewRowCollection(DataGridView grilla, GridViewColumnCollection columnas)
        {
            this.grilla = grilla;
            this.columnas = columnas;
        }

        public int Count
        {
            get { return grilla.Rows.Count; }
        }

        public GridViewRowInfo this[int indice]
        {
            get { return new GridViewRowInfo(grilla.Rows[indice], columnas); }
        }
    }

    public class GridViewRowInfo
    {
        private readonly DataGridViewRow fila;

        internal GridViewRowInfo(DataGridViewRow fila, GridViewColumnCollection columnas)
        {
            this.fila = fila;
            Cells = new GridViewCellInfoCollection(fila, columnas);
        }

        public object DataBoundItem
        {
            get { return fila.Tag; }
        }

        public GridViewCellInfoCollection Cells { get; }

        public bool IsSelected
        {
            set { fila.Selected = value; }
        }

        // The row becomes current at its first visible cell.
        public bool IsCurrent
        {
            set
            {
                if (value) fila.DataGridView.CurrentCell = fila.Cells.Cast<DataGridViewCell>().First(celda => celda.OwningColumn.Visible);
            }
        }
    }

    public class GridViewCellInfoCollection
    {
        private readonly DataGridViewRow fila;
        private readonly GridViewColumnCollection columnas;

        internal GridViewCellInfoCollection(DataGridViewRow fila, GridViewColumnCollection columnas)
        {
            this.fila = fila;
            this.columnas = columnas;
        }

        public GridViewCellInfo this[int indice]
        {
            get { return new GridViewCellInfo(fila.Cells[indice], columnas[indice]); }
        }

        public GridViewCellInfo this[string nombre]
        {
            get { return this[columnas.IndexOf(columnas[nombre])]; }
        }
    }

    public class GridViewCellInfo
    {
        private readonly DataGridViewCell celda;

        internal GridViewCellInfo(DataGridViewCell celda, GridViewDataColumn columna)
        {
            this.celda = celda;
            ColumnInfo = columna;
        }

        public GridViewDataColumn ColumnInfo { get; }

        public object Value
        {
            get { return celda.Value; }
        }

        public bool IsSelected
        {
            set { celda.Selected = value; }
        }
    }
}
