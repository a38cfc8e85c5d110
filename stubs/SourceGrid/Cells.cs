// Stand-in for the cells, editors and views of the SourceGrid library, which no package registry serves.
// Built on Windows Forms: a cell placed in a Grid becomes a DataGridView cell (a combo box cell for a
// ComboBox editor), and its Value reads that cell, so edits made in the grid are read back.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace SourceGrid.Cells
{
    public class Cell
    {
        private readonly object valor;
        private DataGridViewCell celda;

        public Cell(object value, Type type) : this(value, new Editors.EditorBase(type))
        {
        }

        public Cell(object value, Editors.EditorBase editor)
        {
            valor = value;
            Editor = editor;
        }

        internal Editors.EditorBase Editor { get; private set; }

        public object Value
        {
            get { return celda.Value; }
        }

        public Views.Cell View
        {
            set
            {
                if (value.Background != null)
                    celda.Style.BackColor = value.Background.BackColor;
                if (!value.ForeColor.IsEmpty)
                    celda.Style.ForeColor = value.ForeColor;
            }
        }

        internal DataGridViewCell CrearCelda()
        {
            Editors.ComboBox combo = Editor as Editors.ComboBox;
            if (combo == null)
                return new DataGridViewTextBoxCell();
            DataGridViewComboBoxCell celdaCombo = new DataGridViewComboBoxCell();
            foreach (object opcion in combo.StandardValues)
                celdaCombo.Items.Add(opcion);
            return celdaCombo;
        }

        internal void Ubicar(DataGridViewCell celda)
        {
            this.celda = celda;
            celda.Tag = this;
            celda.Value = valor;
            if (Editor != null)
            {
                celda.ValueType = Editor.Tipo;
                celda.ReadOnly = Editor.EditableMode == EditableMode.None;
            }
        }
    }

    public class ColumnHeader : Cell
    {
        public ColumnHeader(object value) : base(value, (Editors.EditorBase)null)
        {
        }
    }
}

namespace SourceGrid.Cells.Editors
{
    public class EditorBase
    {
        public EditorBase(Type type)
        {
            Tipo = type;
            // Like the DataGridView, a cell starts editing on a key press or F2.
            EditableMode = EditableMode.AnyKey | EditableMode.F2Key;
        }

        internal Type Tipo { get; private set; }

        public EditableMode EditableMode { get; set; }
    }

    public class ComboBox : EditorBase
    {
        public ComboBox(Type type) : base(type)
        {
        }

        public ICollection StandardValues { get; set; }
    }
}

namespace SourceGrid.Cells.Views
{
    public class Cell
    {
        public DevAge.Drawing.VisualElements.ColumnHeader Background { get; set; }

        public Color ForeColor { get; set; }
    }

    public class ColumnHeader : Cell
    {
    }

    public class ComboBox : Cell
    {
        public static ComboBox Default = new ComboBox();
    }
}

// The forms import these namespaces without using any of their types.
namespace SourceGrid.Cells.Models
{
    internal class Marcador
    {
    }
}

namespace SourceGrid.Cells.Controllers
{
    internal class Marcador
    {
    }
}

namespace SourceGrid.Cells.Virtual
{
    internal class Marcador
    {
    }
}
