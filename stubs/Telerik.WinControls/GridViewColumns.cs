// Stand-in for the columns of Telerik's RadGridView, built on Windows Forms: each column owns the
// DataGridViewColumn that shows it in the grid's inner DataGridView, and its name, header, width, visibility,
// alignment and read-only state are those of that column. FieldName names the field of the bound items that
// the column shows; text typed in a cell becomes a value of that field's type.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class GridViewColumn
    {
        internal readonly DataGridViewColumn Columna;

        internal GridViewColumn(DataGridViewColumn columna)
        {
            Columna = columna;
            columna.Tag = this;
        }

        public string Name
        {
            get { return Columna.Name; }
            set { Columna.Name = value; }
        }

        public string HeaderText
        {
            get { return Columna.HeaderText; }
            set { Columna.HeaderText = value; }
        }

        public int Width
        {
            get { return Columna.Width; }
            set { Columna.Width = value; }
        }

        public int MinWidth
        {
            set { Columna.MinimumWidth = value; }
        }

        public bool IsVisible
        {
            get { return Columna.Visible; }
            set { Columna.Visible = value; }
        }

        public bool ReadOnly
        {
            set { Columna.ReadOnly = value; }
        }

        // ContentAlignment and DataGridViewContentAlignment give each alignment the same number.
        public ContentAlignment HeaderTextAlignment
        {
            set { Columna.HeaderCell.Style.Alignment = (DataGridViewContentAlignment)value; }
        }

        // The column's class; AdmImpresion reads its Name to find the check box columns.
        public Type RadObjectType
        {
            get { return GetType(); }
        }
    }

    public abstract class GridViewDataColumn : GridViewColumn
    {
        // A composite format such as "{0:dd/MM/yyyy}" for the values shown, or null to show them as they are.
        internal string Formato;

        internal GridViewDataColumn(DataGridViewColumn columna) : base(columna)
        {
        }

        internal GridViewDataColumn() : this(new DataGridViewTextBoxColumn { CellTemplate = new Celda() })
        {
        }

        public string FieldName { get; set; }

        public Type DataType { get; set; }

        public CultureInfo FormatInfo { get; set; }

        public string FormatString
        {
            set { Formato = value; }
        }

        public ContentAlignment TextAlignment
        {
            set { Columna.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)value; }
        }

        // The item's field that the column shows, found ignoring case ("idTorneo" is the field IdTorneo), or null.
        internal PropertyDescriptor Propiedad(object item)
        {
            return string.IsNullOrEmpty(FieldName) || item == null ? null : TypeDescriptor.GetProperties(item).Find(FieldName, true);
        }

        internal object Leer(object item)
        {
            PropertyDescriptor propiedad = Propiedad(item);
            return propiedad == null ? null : propiedad.GetValue(item);
        }
    }

    // A text cell whose typed text becomes a value of the type of the row item's field, read with the column's
    // culture (and dates with the column's format); text that gives no such value leaves the cell as it was.
    internal class Celda : DataGridViewTextBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            GridViewDataColumn columna = (GridViewDataColumn)OwningColumn.Tag;
            PropertyDescriptor propiedad = columna.Propiedad(OwningRow.Tag);
            string texto = formattedValue as string;
            if (propiedad == null || texto == null) return texto;
            Type tipo = Nullable.GetUnderlyingType(propiedad.PropertyType) ?? propiedad.PropertyType;
            DateTime fecha;
            try
            {
                if (texto.Length == 0 && tipo != typeof(string)) return null;
                if (tipo == typeof(DateTime) && columna.Formato != null && DateTime.TryParseExact(texto,
                    columna.Formato.Substring(3, columna.Formato.Length - 4), columna.FormatInfo, DateTimeStyles.None, out fecha)) return fecha;
                return Convert.ChangeType(texto, tipo, columna.FormatInfo);
            }
            catch (Exception)
            {
                return Value;
            }
        }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
    }

    public class GridViewDecimalColumn : GridViewDataColumn
    {
        // Numbers are shown with that many decimals; text values are shown as they are.
        public int DecimalPlaces
        {
            set { Formato = "{0:F" + value + "}"; }
        }
    }

    public class GridViewDateTimeColumn : GridViewDataColumn
    {
        // Dates are edited as text in FormatString's pattern, so the picker format is kept and changes nothing.
        public DateTimePickerFormat Format { get; set; }
    }

    // The cells hold the items' values and show the DisplayMember of the DataSource entry whose ValueMember
    // equals them; RadGridView picks a new value in a drop-down list.
    public class GridViewComboBoxColumn : GridViewDataColumn
    {
        public object DataSource { get; set; }

        public string DisplayMember { get; set; }

        public string ValueMember { get; set; }

        internal object Mostrar(object valor)
        {
            foreach (object entrada in (IEnumerable)DataSource ?? new object[0])
            {
                if (Equals(Miembro(entrada, ValueMember), valor)) return Miembro(entrada, DisplayMember);
            }
            return valor;
        }

        private static object Miembro(object entrada, string miembro)
        {
            return string.IsNullOrEmpty(miembro) ? entrada : TypeDescriptor.GetProperties(entrada).Find(miembro, true).GetValue(entrada);
        }
    }

    public class GridViewCheckBoxColumn : GridViewDataColumn
    {
        public GridViewCheckBoxColumn() : base(new DataGridViewCheckBoxColumn())
        {
        }
    }

    public class GridViewColumnCollection : Collection<GridViewDataColumn>
    {
        private readonly DataGridView grilla;

        internal GridViewColumnCollection(DataGridView grilla)
        {
            this.grilla = grilla;
        }

        // The forms write some names in another case ("idCarrera" for the column "IdCarrera"), so case is ignored.
        public GridViewDataColumn this[string nombre]
        {
            get
            {
                foreach (GridViewDataColumn columna in this)
                {
                    if (string.Equals(columna.Name, nombre, StringComparison.OrdinalIgnoreCase)) return columna;
                }
                return null;
            }
        }

        public void AddRange(params GridViewDataColumn[] columnas)
        {
            foreach (GridViewDataColumn columna in columnas) Add(columna);
        }

        protected override void InsertItem(int index, GridViewDataColumn item)
        {
            base.InsertItem(index, item);
            grilla.Columns.Insert(index, item.Columna);
        }
    }
}
