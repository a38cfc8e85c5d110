/*
 * A modal dialog for editing one calendar task's date, start and end times, name and description,
 * and for reporting whether the user saved, cancelled or asked to delete it. The constructor
 * stores the owning calendar, builds and styles the controls, then keeps the item. The Load
 * handler copies that item's values into the fields. Save writes the fields back through
 * DialogResult.OK, Delete returns DialogResult.Ignore, and Cancel just closes. The all-day
 * checkbox fixes and locks the time pickers, and Save applies its own all-day times.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calnevik.Framework;

namespace Calnevik.WinControls.Calendar
{
    /// <summary>
    /// Formulario para agregar o eliminar tareas pendientes en el calendario
    /// </summary>
    public class CalendarNuevoItem : Form
    {
        #region Propiedades
        /// <summary>
        /// Elemento del calendario que se va a dibujar
        /// </summary>
        public CalendarItem item = null;
        /// <summary>
        /// Owning calendar, which supplies the button and title texts; set before ConfigurarControl
        /// runs, which reads it.
        /// </summary>
        private Calendar calendario = null;
        #endregion

        #region Controles
        private Button button1;
        private Button button2;
        private CheckBox checkBox1;
        private DateTimePicker dtpFecha;
        private TextBox txtNombre;
        private DateTimePicker dtpHoraDesde;
        private DateTimePicker dtpHoraHasta;
        private TextBox txtDescripcion;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Button btnEliminar;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor del formulario de item del calendario
        /// </summary>
        /// <param name="objCalendar">Control calendario asociado</param>
        /// <param name="item">Objeto de calendario con la información del item</param>
        public CalendarNuevoItem(Calendar objCalendar, CalendarItem item)
        {
            // Order matters: ConfigurarControl reads calendario and writes to buttons that
            // InitializeComponent creates, so both must come first.
            calendario = objCalendar;
            this.InitializeComponent();
            this.ConfigurarControl();
            // Stored after setup; the Load handler reads this item's fields when the form is
            // shown, so it has to be set before then.
            this.item = item;
        }
        #endregion

        #region ConfigurarControl
        /// <summary>
        /// Configura el color, el borde y los textos de los botones
        /// </summary>
        private void ConfigurarControl()
        {
            BackColor = Colores.ConvertirHexaColor("#C0D3EA");
            FormBorderStyle = FormBorderStyle.Fixed3D;
            // Button captions and the window title come from the calendar, replacing the
            // placeholder texts set in InitializeComponent.
            button1.Text = calendario.TextoBotonGuardarWindowsItem;
            button1.FlatAppearance.BorderSize = 0;
            button2.Text = calendario.TextoBotonCancelarWindowsItem;
            button2.FlatAppearance.BorderSize = 0;
            btnEliminar.Text = calendario.TextoBotonEliminarWindowsItem;
            btnEliminar.FlatAppearance.BorderSize = 0;
            Text = calendario.TextoTituloWindowsItem;
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Crea y ubica los controles del formulario
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.button2 = new Button();
            this.checkBox1 = new CheckBox();
            this.dtpFecha = new DateTimePicker();
            this.txtNombre = new TextBox();
            this.dtpHoraDesde = new DateTimePicker();
            this.dtpHoraHasta = new DateTimePicker();
            this.txtDescripcion = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.btnEliminar = new Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new Point(18, 267);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "btnGuardar";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(180, 267);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "btnCancelar";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(191, 48);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(80, 19);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "Todo el día";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // dtpFecha
            // 
            this.dtpFecha.Format = DateTimePickerFormat.Short;
            this.dtpFecha.Location = new Point(74, 12);
            this.dtpFecha.Name = "dtpFecha";
            this.dtpFecha.Size = new Size(109, 23);
            this.dtpFecha.TabIndex = 3;
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new Point(3, 138);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new Size(267, 23);
            this.txtNombre.TabIndex = 5;
            // 
            // dtpHoraDesde
            // 
            this.dtpHoraDesde.Format = DateTimePickerFormat.Time;
            this.dtpHoraDesde.Location = new Point(74, 45);
            this.dtpHoraDesde.Name = "dtpHoraDesde";
            this.dtpHoraDesde.Size = new Size(109, 23);
            this.dtpHoraDesde.TabIndex = 6;
            // 
            // dtpHoraHasta
            // 
            this.dtpHoraHasta.Format = DateTimePickerFormat.Time;
            this.dtpHoraHasta.Location = new Point(74, 71);
            this.dtpHoraHasta.Name = "dtpHoraHasta";
            this.dtpHoraHasta.Size = new Size(109, 23);
            this.dtpHoraHasta.TabIndex = 7;
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.Location = new Point(3, 190);
            this.txtDescripcion.Multiline = true;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new Size(267, 71);
            this.txtDescripcion.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(4, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(35, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "Fecha";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(4, 49);
            this.label2.Name = "label2";
            this.label2.Size = new Size(64, 15);
            this.label2.TabIndex = 10;
            this.label2.Text = "Hora Desde";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(4, 75);
            this.label3.Name = "label3";
            this.label3.Size = new Size(62, 15);
            this.label3.TabIndex = 11;
            this.label3.Text = "Hora Hasta";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(3, 120);
            this.label4.Name = "label4";
            this.label4.Size = new Size(106, 15);
            this.label4.TabIndex = 12;
            this.label4.Text = "Nombre de la Tarea:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(4, 172);
            this.label5.Name = "label5";
            this.label5.Size = new Size(123, 15);
            this.label5.TabIndex = 13;
            this.label5.Text = "Descripción de la Tarea:";
            // 
            // btnEliminar
            // 
            this.btnEliminar.Location = new Point(99, 267);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new Size(75, 23);
            this.btnEliminar.TabIndex = 14;
            this.btnEliminar.Text = "btnEliminar";
            this.btnEliminar.UseVisualStyleBackColor = true;
            this.btnEliminar.Click += new EventHandler(this.btnEliminar_Click);
            // 
            // CalendarNuevoItem
            // 
            this.ClientSize = new Size(281, 294);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.dtpHoraHasta);
            this.Controls.Add(this.dtpHoraDesde);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.dtpFecha);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Name = "CalendarNuevoItem";
            this.Load += new EventHandler(this.CalendarNuevoItem_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region CalendarNuevoItem_Load
        /// <summary>
        /// Carga de datos en los campos del formulario
        /// </summary>
        public void CalendarNuevoItem_Load(System.Object sender, System.EventArgs e)
        {
            // The date picker and the start-time picker both take StartDate; only the date part of
            // one and the time part of the other are used on save.
            dtpFecha.Value = item.StartDate;
            dtpHoraDesde.Value = item.StartDate;
            dtpHoraHasta.Value = item.EndDate;
            txtNombre.Text = item.Text;
            txtDescripcion.Text = item.Descripcion;
        }
        #endregion

        #region btnAceptar_Click
        /// <summary>
        /// Evento Click del botón Aceptar
        /// </summary>
        private void button1_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Set before the fields are copied so the caller sees OK once the form closes.
                DialogResult = DialogResult.OK;
               
                CalendarItem it = new CalendarItem(calendario);
                // With an existing item, its own fields are overwritten in place, so the caller's
                // reference reflects the edit.
                if (item != null) it = item;
                DateTime fecha = dtpFecha.Value;
                if (checkBox1.Checked == true)
                {
                    // All-day spans 00:00:01 to 23:59:59 of the chosen day, not the 00:00:00 start
                    // that the checkbox shows in the picker.
                    it.StartDate = new DateTime(fecha.Year, fecha.Month, fecha.Day, 0, 0, 1);
                    it.EndDate = new DateTime(fecha.Year, fecha.Month, fecha.Day, 23, 59, 59);
                }
                else
                {
                    // Combines the day from dtpFecha with the hour, minute and second of each time
                    // picker; milliseconds are dropped.
                    it.StartDate = new DateTime(fecha.Year, fecha.Month, fecha.Day, dtpHoraDesde.Value.Hour, dtpHoraDesde.Value.Minute, dtpHoraDesde.Value.Second);
                    it.EndDate = new DateTime(fecha.Year, fecha.Month, fecha.Day, dtpHoraHasta.Value.Hour, dtpHoraHasta.Value.Minute, dtpHoraHasta.Value.Second);
                }
                it.Text = txtNombre.Text;
                it.Descripcion = txtDescripcion.Text;
                it.Estado = "";
                Close();
            }
            catch (Exception ex)
            {
                // Any exception while building the dates is shown to the user by message only.
                MessageBox.Show(ex.Message, "Calendario");
            }
        }
        #endregion

        #region btnCancelar_Click
        /// <summary>
        /// Evento Click del botón Cancelar
        /// </summary>
        private void button2_Click(System.Object sender, System.EventArgs e)
        {
            // Leaves DialogResult unset, which on a modal form closes with Cancel.
            Close();
        }
        #endregion

        #region checkBox1_CheckedChanged
        /// <summary>
        /// Evento de cambio de estado del checkbox. Si marco todo el día, el horario del formulario se desactiva
        /// </summary>
        private void checkBox1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (checkBox1.Checked == true)
            {
                // Shows the full day in the pickers and locks them; unchecking re-enables them but
                // leaves these values in place.
                dtpHoraDesde.Value = new DateTime(dtpFecha.Value.Year, dtpFecha.Value.Month, dtpFecha.Value.Day, 0, 0, 0);
                dtpHoraDesde.Enabled = false;
                dtpHoraHasta.Value = new DateTime(dtpFecha.Value.Year, dtpFecha.Value.Month, dtpFecha.Value.Day, 23, 59, 59);
                dtpHoraHasta.Enabled = false;
            }
            else
            {
                dtpHoraDesde.Enabled = true;
                dtpHoraHasta.Enabled = true;
            }
        }
        #endregion

        #region btnEliminar_Click
        /// <summary>
        /// Evento Click del botón Eliminar
        /// </summary>
        private void btnEliminar_Click(System.Object sender, System.EventArgs e)
        {
            // Ignore is the result that tells the caller to delete the item, distinct from OK
            // (save) and Cancel.
            DialogResult = DialogResult.Ignore;
            Close();
        }
        #endregion
    }
}
