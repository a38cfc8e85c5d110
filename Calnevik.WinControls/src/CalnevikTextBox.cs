using System.Drawing;
using System.Windows.Forms;

namespace Calnevik.WinControls
{
    /// <summary>
    /// Control que aloja un TextBox ocupando todo su interior menos el Padding; como UserControl admite
    /// un fondo transparente alrededor del texto
    /// </summary>
    public class CalnevikTextBox : UserControl
    {
        private TextBox txtTexto = new TextBox();

        /// <summary>
        /// Constructor del control
        /// </summary>
        public CalnevikTextBox()
        {
            txtTexto.BorderStyle = BorderStyle.None;
            txtTexto.Dock = DockStyle.Fill;
            this.Controls.Add(txtTexto);
        }

        #region Propiedades del texto
        public override string Text { get { return txtTexto.Text; } set { txtTexto.Text = value; } }
        public char PasswordChar { get { return txtTexto.PasswordChar; } set { txtTexto.PasswordChar = value; } }
        public bool UseSystemPasswordChar { get { return txtTexto.UseSystemPasswordChar; } set { txtTexto.UseSystemPasswordChar = value; } }
        public int MaxLength { get { return txtTexto.MaxLength; } set { txtTexto.MaxLength = value; } }
        public bool Multiline { get { return txtTexto.Multiline; } set { txtTexto.Multiline = value; } }
        public bool ReadOnly { get { return txtTexto.ReadOnly; } set { txtTexto.ReadOnly = value; } }
        public Color TextBoxColor { get { return txtTexto.BackColor; } set { txtTexto.BackColor = value; } }
        #endregion

        #region Propiedades de apariencia que fija el diseñador
        // Colores de borde y edición y la lista desplegable; el texto se dibuja con el estilo estándar
        public Color BorderColor { get; set; }
        public Color FocusBorderColor { get; set; }
        public Color DisableColor { get; set; }
        public Color EditingColor { get; set; }
        public bool ChangeColorEditing { get; set; }
        public int PopupWidth { get; set; }
        public Color SelectedItemBackColor { get; set; }
        public Color SelectedItemForeColor { get; set; }
        public ToolStripRenderer Renderer { get; set; }
        #endregion
    }
}
