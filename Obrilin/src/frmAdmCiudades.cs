/*
 * Shows the stored city parameters in an editable grid and lets the user add, save, delete, print
 * or pick one. The constructor records a mode in estadoForm. Form1_Load then calls CargarGrilla,
 * which fills arrSource from AdmParametro and binds it to the grid, and adjusts the buttons for
 * mode 3. Each button handler reads the grid's current row back as a Parametro and calls
 * AdmActividad or AdmParametro. After storage changes it reloads through CargarGrilla, so the grid
 * and arrSource stay in step. In mode 3 the chosen row is left in objCiudad.
 */
namespace Obrilin
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Obrilin.Administradores.Actividad;
    using Obrilin.Administradores.Entidad;
    using Telerik.WinControls.Data;
    using Telerik.WinControls.UI;
    using Calnevik.WinControls;
    using Obrilin.Entidades;
    using System.Diagnostics;
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using Color = System.Drawing.Color;

    public class frmAdmCiudades : CalnevikSoftForm
    {
        /// <summary>
        /// Bound only to arrSource or to null, so every DataBoundItem read from its rows is a
        /// Parametro.
        /// </summary>
        private RadGridView radGridView1;
        private CalnevikButton btnGuardarC;
        private CalnevikButton btnNuevo;
        private CalnevikButton btnEliminar;
        private CalnevikButton btnCancelar;
        private Label label1;
        private CalnevikButton btnImprimir;
        /// <summary>
        /// The button labelled Salir; its handler closes the form without touching objCiudad.
        /// </summary>
        private CalnevikButton calnevikButton1;
        private PictureBox pictureBox1;
        private Label lblTexto;        
        /// <summary>
        /// Starts at 1 and is replaced by the constructor argument; Form1_Load and
        /// btnCancelar_Click both branch on it.
        /// </summary>
        private int estadoForm = 1;                
        /// <summary>
        /// Assigned in one place only, btnCancelar_Click, to the Parametro of the current row.
        /// </summary>
        public Parametro objCiudad = null;                
        /// <summary>
        /// Backing list for the grid. CargarGrilla replaces it with a fresh list, and
        /// btnNuevo_Click appends to it, so a Nueva row lives only here until it is saved or a
        /// reload drops it.
        /// </summary>
        private List<Parametro> arrSource = new List<Parametro>();
        private IContainer components = null;   

        /// <summary>
        /// estadoForm selects the mode: 1 for maintenance, 3 for picking a city. Any other value
        /// hides no buttons and leaves Cancelar without an action.
        /// </summary>
        public frmAdmCiudades(int estadoForm)
        {
            try
            {
                // Creates radGridView1 and the buttons, so it has to run before the next line
                // touches the grid's GridElement.
                this.InitializeComponent();
                //REalizamos modificaciones de tipografía
                this.radGridView1.GridElement.RowHeight = 18;
                // Load fires when the form is first shown, after the constructor has already
                // stored estadoForm, so Form1_Load sees the final mode.
                this.Load += new EventHandler(this.Form1_Load);
                this.estadoForm = estadoForm;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException ex)
            {
                // Both Obrilin exception types are shown through MensajePublico; any other
                // exception falls back to its Message. The form is still returned to the caller
                // either way.
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (Obrilin.Exceptions.ObrilinTechException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }
        }

        /// <summary>
        /// Builds the controls in code. The grid gets eight columns bound by FieldName to Parametro
        /// properties: IdParametro hidden and read-only, the city name in Parametro1, latitude
        /// degrees, minutes and seconds in Parametro2 to Parametro4, and longitude in Valor1 to
        /// Valor3. The coordinate columns are decimal columns whose DataType is string, matching
        /// the text values btnNuevo_Click assigns. BeginInit and EndInit bracket the setup so the
        /// grid and picture box take it in one step.
        /// </summary>
        private void InitializeComponent()
        {            
            GridViewTextBoxColumn GridViewTextBoxColumn1 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn GridViewTextBoxColumn2 = new GridViewTextBoxColumn();
            GridViewDecimalColumn GridViewDecimalColumn1 = new GridViewDecimalColumn();
            GridViewDecimalColumn GridViewDecimalColumn2 = new GridViewDecimalColumn();
            GridViewDecimalColumn GridViewDecimalColumn3 = new GridViewDecimalColumn();
            GridViewDecimalColumn GridViewDecimalColumn4 = new GridViewDecimalColumn();
            GridViewDecimalColumn GridViewDecimalColumn5 = new GridViewDecimalColumn();
            GridViewDecimalColumn GridViewDecimalColumn6 = new GridViewDecimalColumn();
            SortDescriptor SortDescriptor1 = new SortDescriptor();
            this.radGridView1 = new RadGridView();
            this.btnGuardarC = new CalnevikButton();
            this.btnCancelar = new CalnevikButton();
            this.label1 = new Label();
            this.btnImprimir = new CalnevikButton();
            this.calnevikButton1 = new CalnevikButton();
            this.btnNuevo = new CalnevikButton();
            this.btnEliminar = new CalnevikButton();
            this.pictureBox1 = new PictureBox();
            this.lblTexto = new Label();
            ((ISupportInitialize)this.radGridView1).BeginInit();
            ((ISupportInitialize)this.radGridView1.MasterTemplate).BeginInit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.radGridView1.BackColor = Color.FromArgb(0xbf, 0xdb, 0xff);
            this.radGridView1.Cursor = Cursors.Default;
            this.radGridView1.EnableHotTracking = false;
            this.radGridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.radGridView1.ForeColor = Color.Black;
            this.radGridView1.ImeMode = ImeMode.NoControl;
            this.radGridView1.Location = new Point(10, 100);
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.AllowDeleteRow = false;
            GridViewTextBoxColumn1.FieldName = "IdParametro";
            GridViewTextBoxColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            GridViewTextBoxColumn1.HeaderText = "Id Parametro";
            GridViewTextBoxColumn1.IsVisible = false;
            GridViewTextBoxColumn1.Name = "IdParametro";
            GridViewTextBoxColumn1.ReadOnly = true;
            GridViewTextBoxColumn1.Width = 0x52;
            GridViewTextBoxColumn2.FieldName = "Parametro1";
            GridViewTextBoxColumn2.FormatInfo = new System.Globalization.CultureInfo("");
            GridViewTextBoxColumn2.HeaderText = "Ciudad";
            GridViewTextBoxColumn2.Name = "Parametro1";
            GridViewTextBoxColumn2.Width = 100;
            GridViewDecimalColumn1.DecimalPlaces = 0;
            GridViewDecimalColumn1.DataType = typeof(string);
            GridViewDecimalColumn1.FieldName = "Parametro2";
            GridViewDecimalColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            GridViewDecimalColumn1.HeaderText = "Lat. Grados";
            GridViewDecimalColumn1.Name = "Parametro2";
            GridViewDecimalColumn1.TextAlignment = ContentAlignment.MiddleCenter;
            GridViewDecimalColumn1.Width = 0x52;
            GridViewDecimalColumn2.DecimalPlaces = 0;
            GridViewDecimalColumn2.FieldName = "Parametro3";
            GridViewDecimalColumn2.DataType = typeof(string);
            GridViewDecimalColumn2.FormatInfo = new System.Globalization.CultureInfo("");
            GridViewDecimalColumn2.HeaderText = "Lat. Minutos";
            GridViewDecimalColumn2.Name = "Parametro3";
            GridViewDecimalColumn2.TextAlignment = ContentAlignment.MiddleRight;
            GridViewDecimalColumn2.Width = 0x52;
            GridViewDecimalColumn3.DecimalPlaces = 0;
            GridViewDecimalColumn3.FieldName = "Parametro4";
            GridViewDecimalColumn3.DataType = typeof(string);
            GridViewDecimalColumn3.FormatInfo = new System.Globalization.CultureInfo("");
            GridViewDecimalColumn3.HeaderText = "Lat. Segundos";
            GridViewDecimalColumn3.Name = "Parametro4";
            GridViewDecimalColumn3.TextAlignment = ContentAlignment.MiddleRight;
            GridViewDecimalColumn3.Width = 0x52;
            GridViewDecimalColumn4.DecimalPlaces = 0;
            GridViewDecimalColumn4.FieldName = "Valor1";
            GridViewDecimalColumn4.FormatInfo = new System.Globalization.CultureInfo("");
            GridViewDecimalColumn4.HeaderText = "Long. Grados";
            GridViewDecimalColumn4.Name = "Valor1";
            GridViewDecimalColumn4.TextAlignment = ContentAlignment.MiddleRight;
            GridViewDecimalColumn4.Width = 0x52;
            GridViewDecimalColumn4.DataType = typeof(string);
            GridViewDecimalColumn5.DecimalPlaces = 0;
            GridViewDecimalColumn5.FieldName = "Valor2";
            GridViewDecimalColumn5.FormatInfo = new System.Globalization.CultureInfo("");
            GridViewDecimalColumn5.HeaderText = "Long. Minutos";
            GridViewDecimalColumn5.Name = "Valor2";
            GridViewDecimalColumn5.DataType = typeof(string);
            GridViewDecimalColumn5.TextAlignment = ContentAlignment.MiddleRight;
            GridViewDecimalColumn5.Width = 0x52;
            GridViewDecimalColumn6.DecimalPlaces = 0;
            GridViewDecimalColumn6.FieldName = "Valor3";
            GridViewDecimalColumn6.FormatInfo = new System.Globalization.CultureInfo("");
            GridViewDecimalColumn6.HeaderText = "Long. Segundos";
            GridViewDecimalColumn6.Name = "Valor3";
            GridViewDecimalColumn6.DataType = typeof(string);
            GridViewDecimalColumn6.TextAlignment = ContentAlignment.MiddleRight;
            GridViewDecimalColumn6.Width = 0x52;
            GridViewDataColumn[] columns = new GridViewDataColumn[] { GridViewTextBoxColumn1, GridViewTextBoxColumn2, GridViewDecimalColumn1, GridViewDecimalColumn2, GridViewDecimalColumn3, GridViewDecimalColumn4, GridViewDecimalColumn5, GridViewDecimalColumn6 };
            this.radGridView1.MasterTemplate.Columns.AddRange(columns);
            SortDescriptor1.PropertyName = "Nombre";
            this.radGridView1.MasterTemplate.SortDescriptors.AddRange(new SortDescriptor[] { SortDescriptor1 });
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.Padding = new Padding(0, 0, 0, 1);
            this.radGridView1.RightToLeft = RightToLeft.No;
            this.radGridView1.RootElement.ForeColor = Color.Black;
            this.radGridView1.RootElement.Padding = new Padding(0, 0, 0, 1);
            this.radGridView1.ShowGroupPanel = false;
            this.radGridView1.Size = new Size(0x2a3, 0x11f);
            this.radGridView1.TabIndex = 0;
            this.radGridView1.Text = "radGridView1";
            this.radGridView1.Click += new EventHandler(this.radGridView1_Click);
            this.btnGuardarC.BorderColor = Color.DarkBlue;
            this.btnGuardarC.FocusRectangleEnabled = true;
            this.btnGuardarC.Image = null;
            this.btnGuardarC.ImageBorderColor = Color.White;
            this.btnGuardarC.ImageBorderEnabled = false;
            this.btnGuardarC.ImageDropShadow = true;
            this.btnGuardarC.ImageFocused = null;
            this.btnGuardarC.ImageInactive = null;
            this.btnGuardarC.ImageMouseOver = null;
            this.btnGuardarC.ImageNormal = null;
            this.btnGuardarC.ImagePressed = null;
            this.btnGuardarC.InnerBorderColor = Color.LightGray;
            this.btnGuardarC.InnerBorderColor_Focus = Color.LightBlue;
            this.btnGuardarC.InnerBorderColor_MouseOver = Color.Gold;
            this.btnGuardarC.Location = new Point(0x157, 400);
            this.btnGuardarC.Name = "btnGuardarC";
            this.btnGuardarC.OffsetPressedContent = true;
            this.btnGuardarC.Size = new Size(0x4f, 0x18);
            this.btnGuardarC.StretchImage = false;
            this.btnGuardarC.TabIndex = 2;
            this.btnGuardarC.Text = "Guardar";
            this.btnGuardarC.TextDropShadow = false;
            this.btnGuardarC.Click += new EventHandler(this.btnGuardarC_Click);
            this.btnCancelar.BorderColor = Color.DarkBlue;
            this.btnCancelar.FocusRectangleEnabled = true;
            this.btnCancelar.Image = null;
            this.btnCancelar.ImageBorderColor = Color.White;
            this.btnCancelar.ImageBorderEnabled = false;
            this.btnCancelar.ImageDropShadow = true;
            this.btnCancelar.ImageFocused = null;
            this.btnCancelar.ImageInactive = null;
            this.btnCancelar.ImageMouseOver = null;
            this.btnCancelar.ImageNormal = null;
            this.btnCancelar.ImagePressed = null;
            this.btnCancelar.InnerBorderColor = Color.LightGray;
            this.btnCancelar.InnerBorderColor_Focus = Color.LightBlue;
            this.btnCancelar.InnerBorderColor_MouseOver = Color.Gold;
            this.btnCancelar.Location = new Point(0x202, 400);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.OffsetPressedContent = true;
            this.btnCancelar.Size = new Size(0x4f, 0x18);
            this.btnCancelar.StretchImage = false;
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.TextDropShadow = false;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.label1.Location = new Point(0x5e, 0x35);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x110, 0x18);
            this.label1.TabIndex = 5;
            this.label1.Text = "Administración de Ciudades";
            this.btnImprimir.BorderColor = Color.DarkBlue;
            this.btnImprimir.FocusRectangleEnabled = true;
            this.btnImprimir.Image = null;
            this.btnImprimir.ImageBorderColor = Color.White;
            this.btnImprimir.ImageBorderEnabled = false;
            this.btnImprimir.ImageDropShadow = true;
            this.btnImprimir.ImageFocused = null;
            this.btnImprimir.ImageInactive = null;
            this.btnImprimir.ImageMouseOver = null;
            this.btnImprimir.ImageNormal = null;
            this.btnImprimir.ImagePressed = null;
            this.btnImprimir.InnerBorderColor = Color.LightGray;
            this.btnImprimir.InnerBorderColor_Focus = Color.LightBlue;
            this.btnImprimir.InnerBorderColor_MouseOver = Color.Gold;
            this.btnImprimir.Location = new Point(12, 400);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.OffsetPressedContent = true;
            this.btnImprimir.Size = new Size(0x4f, 0x18);
            this.btnImprimir.StretchImage = false;
            this.btnImprimir.TabIndex = 4;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.TextDropShadow = false;
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            this.calnevikButton1.BorderColor = Color.DarkBlue;
            this.calnevikButton1.FocusRectangleEnabled = true;
            this.calnevikButton1.Image = null;
            this.calnevikButton1.ImageBorderColor = Color.White;
            this.calnevikButton1.ImageBorderEnabled = false;
            this.calnevikButton1.ImageDropShadow = true;
            this.calnevikButton1.ImageFocused = null;
            this.calnevikButton1.ImageInactive = null;
            this.calnevikButton1.ImageMouseOver = null;
            this.calnevikButton1.ImageNormal = null;
            this.calnevikButton1.ImagePressed = null;
            this.calnevikButton1.InnerBorderColor = Color.LightGray;
            this.calnevikButton1.InnerBorderColor_Focus = Color.LightBlue;
            this.calnevikButton1.InnerBorderColor_MouseOver = Color.Gold;
            this.calnevikButton1.Location = new Point(0x257, 400);
            this.calnevikButton1.Name = "calnevikButton1";
            this.calnevikButton1.OffsetPressedContent = true;
            this.calnevikButton1.Size = new Size(0x4f, 0x18);
            this.calnevikButton1.StretchImage = false;
            this.calnevikButton1.TabIndex = 6;
            this.calnevikButton1.Text = "Salir";
            this.calnevikButton1.TextDropShadow = false;
            this.calnevikButton1.Click += new EventHandler(this.calnevikButton1_Click);
            this.btnNuevo.BorderColor = Color.DarkBlue;
            this.btnNuevo.FocusRectangleEnabled = true;
            this.btnNuevo.Image = null;
            this.btnNuevo.ImageBorderColor = Color.White;
            this.btnNuevo.ImageBorderEnabled = false;
            this.btnNuevo.ImageDropShadow = true;
            this.btnNuevo.ImageFocused = null;
            this.btnNuevo.ImageInactive = null;
            this.btnNuevo.ImageMouseOver = null;
            this.btnNuevo.ImageNormal = null;
            this.btnNuevo.ImagePressed = null;
            this.btnNuevo.InnerBorderColor = Color.LightGray;
            this.btnNuevo.InnerBorderColor_Focus = Color.LightBlue;
            this.btnNuevo.InnerBorderColor_MouseOver = Color.Gold;
            this.btnNuevo.Location = new Point(0x102, 400);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.OffsetPressedContent = true;
            this.btnNuevo.Size = new Size(0x4f, 0x18);
            this.btnNuevo.StretchImage = false;
            this.btnNuevo.TabIndex = 3;
            this.btnNuevo.Text = "Nueva";
            this.btnNuevo.TextDropShadow = false;
            this.btnNuevo.Click += new EventHandler(this.btnNuevo_Click);
            this.btnEliminar.BorderColor = Color.DarkBlue;
            this.btnEliminar.FocusRectangleEnabled = true;
            this.btnEliminar.Image = null;
            this.btnEliminar.ImageBorderColor = Color.White;
            this.btnEliminar.ImageBorderEnabled = false;
            this.btnEliminar.ImageDropShadow = true;
            this.btnEliminar.ImageFocused = null;
            this.btnEliminar.ImageInactive = null;
            this.btnEliminar.ImageMouseOver = null;
            this.btnEliminar.ImageNormal = null;
            this.btnEliminar.ImagePressed = null;
            this.btnEliminar.InnerBorderColor = Color.LightGray;
            this.btnEliminar.InnerBorderColor_Focus = Color.LightBlue;
            this.btnEliminar.InnerBorderColor_MouseOver = Color.Gold;
            this.btnEliminar.Location = new Point(0x1ad, 400);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.OffsetPressedContent = true;
            this.btnEliminar.Size = new Size(0x4f, 0x18);
            this.btnEliminar.StretchImage = false;
            this.btnEliminar.TabIndex = 3;
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.TextDropShadow = false;
            this.btnEliminar.Click += new EventHandler(this.btnEliminar_Click);
            this.pictureBox1.Image = Obrilin.Properties.Resources.ciudad;
            this.pictureBox1.InitialImage = Obrilin.Properties.Resources.RosaVientos;
            this.pictureBox1.Location = new Point(0x17, 0x1c);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x44, 0x42);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            this.lblTexto.AutoSize = true;
            this.lblTexto.Location = new Point(0x102, 0x1b1);
            this.lblTexto.Name = "lblTexto";
            this.lblTexto.Size = new Size(0x163, 0xf);
            this.lblTexto.TabIndex = 12;
            this.lblTexto.Text = "Debe seleccionar la ciudad y luego presionar sobre el botón Seleccionar.";
            this.lblTexto.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightBlue;
            this.BodyBackColor = Color.LightBlue;
            this.BodyForeColor = Color.LightBlue;
            base.ClientSize = new Size(0x2b5, 0x1ca);
            base.Controls.Add(this.lblTexto);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.calnevikButton1);
            base.Controls.Add(this.btnImprimir);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btnCancelar);
            base.Controls.Add(this.btnGuardarC);
            base.Controls.Add(this.btnEliminar);
            base.Controls.Add(this.btnNuevo);
            base.Controls.Add(this.radGridView1);
            this.MinimumSize = new Size(690, 0x1b6);
            base.Name = "frmAdmCiudades";
            this.Text = "Administración de Ciudades";
            ((ISupportInitialize)this.radGridView1.MasterTemplate).EndInit();
            ((ISupportInitialize)this.radGridView1).EndInit();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // Fills the grid first; if CargarGrilla throws, control jumps to the catches below
                // and the mode 3 button changes are skipped as well.
                this.CargarGrilla();
                this.radGridView1.GridElement.CellSpacing = -1;
                this.radGridView1.GridElement.Text = "";
                // Selection mode hides printing and deleting and repurposes Cancelar as
                // Seleccionar, matching the branch in btnCancelar_Click.
                if (this.estadoForm == 3)
                {
                    this.btnImprimir.Visible = false;
                    this.btnEliminar.Visible = false;
                    this.btnCancelar.Text = "Seleccionar";
                    this.lblTexto.Visible = true;
                }
            }
            catch (Obrilin.Exceptions.ObrilinFuncException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (Obrilin.Exceptions.ObrilinTechException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }
        }

        private void radGridView1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends only the Parametro of the current row. The reload that follows replaces arrSource,
        /// so edits typed into other rows are replaced by the stored values.
        /// </summary>
        private void btnGuardarC_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null when the grid has no rows, for example after a load that
                // returned no cities.
                if (this.radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar una ciudad", "Obrilin");
                }
                else
                {
                    DialogResult result = MessageBox.Show("¿Desea guardar los cambios realizados?", "Obrilin", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.OK)
                    {
                        // The cast holds because the grid's only data source is arrSource, a
                        // List<Parametro>, and the edits made in the grid are already in this
                        // object.
                        Parametro parametro = (Parametro)this.radGridView1.CurrentRow.DataBoundItem;
                        // An IdParametro of 0 marks a row added by Nueva that has not yet been
                        // stored, so it is inserted. Any other value is an update to an existing
                        // city.
                        if (parametro.IdParametro == 0)
                        {
                            AdmActividad.InsertarCiudad(parametro);
                            MessageBox.Show("La nueva ciudad se guardó exitosamente", "Obrilin");
                        }
                        else
                        {
                            AdmActividad.ModificarCiudad(parametro);
                            MessageBox.Show("Se realizó la modificación exitosamente", "Obrilin");
                        }
                        // Only after a save; cancelling the dialog keeps unsaved new rows and
                        // in-grid edits.
                        this.CargarGrilla();
                    }
                }
            }
            catch (Obrilin.Exceptions.ObrilinFuncException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (Obrilin.Exceptions.ObrilinTechException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                // estadoForm 1 is the maintenance mode, where this button discards pending edits
                // by reloading. In mode 3 the same button acts as Seleccionar. Any other value
                // does nothing here.
                if (this.estadoForm == 1)
                {
                    this.CargarGrilla();
                }
                else if (this.estadoForm == 3)
                {
                    if (this.radGridView1.CurrentRow == null)
                    {
                        MessageBox.Show("Debe Seleccionar una Ciudad", "Obrilin");
                    }
                    else
                    {
                        // In selection mode the caller reads objCiudad after the form closes. It
                        // stays null if the user leaves with Salir or the window close box.
                        this.objCiudad = (Parametro)this.radGridView1.CurrentRow.DataBoundItem;
                        base.Close();
                    }
                }
            }
            catch (Obrilin.Exceptions.ObrilinFuncException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (Obrilin.Exceptions.ObrilinTechException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }
        }

        /// <summary>
        /// Closes without saving; pending grid edits and any Nueva row exist only in memory and go
        /// with the form.
        /// </summary>
        private void calnevikButton1_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is unbound before the list changes and rebound after, so the new item
                // shows up as the last row. The row is then made current so that Guardar acts on
                // it.
                this.radGridView1.DataSource = null;
                // No IdParametro is set here, because Guardar and Eliminar treat a Parametro whose
                // IdParametro is 0 as unsaved.
                Parametro item = new Parametro();
                item.Nombre = "Ciudades";
                item.Parametro1 = "Nombre Ciudad";
                // Every coordinate starts as the text "0", since the grid's coordinate columns
                // hold string values.
                item.Parametro2 = "0";
                item.Parametro3 = "0";
                item.Parametro4 = "0";
                item.Valor1 = "0";
                item.Valor2 = "0";
                item.Valor3 = "0";
                this.arrSource.Add(item);
                this.radGridView1.DataSource = this.arrSource;
                // The appended item is the last element of arrSource. For example, with 5 cities
                // loaded, the new row is Rows[5].
                GridViewRowInfo info1 = this.radGridView1.Rows[this.radGridView1.Rows.Count - 1];
                info1.IsCurrent = true;
                info1.IsSelected = true;
                // Cell and column index 1 are Parametro1, the Ciudad column, because index 0 is
                // the hidden IdParametro. Focusing it puts the user on the placeholder name first.
                info1.Cells[1].IsSelected = true;
                this.radGridView1.CurrentColumn = this.radGridView1.Columns[1];
            }
            catch (Obrilin.Exceptions.ObrilinFuncException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (Obrilin.Exceptions.ObrilinTechException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar una Ciudad", "Obrilin");
                }
                else
                {
                    DialogResult result = MessageBox.Show("¿Esta seguro que desea eliminar la Ciudad?", "Obrilin", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.OK)
                    {
                        Parametro parametro = (Parametro)this.radGridView1.CurrentRow.DataBoundItem;
                        // A row with IdParametro 0 exists only in the in-memory list, so there is
                        // nothing to remove from storage.
                        if (parametro.IdParametro == 0)
                        {
                            MessageBox.Show("No se puede eliminar la Ciudad debido a que aún no se encuentra guardada", "Obrilin");
                        }
                        else
                        {
                            // Deletion goes through AdmParametro, while insert and update in
                            // btnGuardarC_Click go through AdmActividad.
                            AdmParametro.EliminarParametro(parametro);
                            MessageBox.Show("La ciudad se eliminó exitosamente", "Obrilin");
                        }
                    }
                    // The grid is reloaded whatever the answer, so an unsaved Nueva row disappears
                    // even though the message above says it cannot be deleted.
                    this.CargarGrilla();
                }
            }
            catch (Obrilin.Exceptions.ObrilinFuncException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (Obrilin.Exceptions.ObrilinTechException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }
        }

        /// <summary>
        /// Loads the cities into the grid and passes any failure on to the calling handler, which
        /// shows the message.
        /// </summary>
        private void CargarGrilla()
        {
            try
            {
                // If the query below throws, arrSource stays null while the grid keeps showing the
                // previous list until the next successful load.
                this.arrSource = null;
                // Cities are the parameters whose Nombre is "Ciudades". New rows in btnNuevo_Click
                // set the same Nombre so they load here once saved.
                this.arrSource = AdmParametro.ObtenerParametroPorCampo("Nombre", "Ciudades");
                this.radGridView1.DataSource = null;
                this.radGridView1.DataSource = this.arrSource;
            }
            catch (Obrilin.Exceptions.ObrilinFuncException ex)
            {
                throw ex;
            }
            catch (Obrilin.Exceptions.ObrilinTechException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // Exportar_pdf passes every failure on, so a missing Resultados folder or a file
                // that cannot be opened ends up in this message.
                this.Exportar_pdf();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al generar documento: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes a heading and the grid contents to a PDF under Resultados, then opens it;
        /// failures go back to btnImprimir_Click.
        /// </summary>
        private void Exportar_pdf()
        {
            try
            {		
			    // Next returns a non-negative int, so a file name looks like
			    // Resultados\Obrilin1234567.pdf.
			    Random Rnd = new Random();
                // An A4 page with a 10-point margin on each side.
                Document PDF = new Document(PageSize.A4, 10, 10, 10, 10);
                string path = "Resultados\\Obrilin" + Rnd.Next().ToString() + ".pdf";
                // The file name takes a random number so each export gets a new file, but a
                // repeated number reuses the existing file. OpenOrCreate does not truncate, so a
                // shorter report written over a longer one keeps the old trailing bytes. The
                // relative "Resultados" folder resolves against the current directory and must
                // already exist.
                FileStream ReportStream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                // The writer has to be attached to the document before Open, so that everything
                // added afterwards is written into ReportStream.
                PdfWriter.GetInstance(PDF, ReportStream);
                PDF.Open();
                Phrase pPhrase = new Phrase("Administración de Ciudades");

                PDF.Add(pPhrase);

                // The heading phrase is added before the grid contents, so it appears at the top
                // of the first page.
                AdmImpresion.GenerarDocumento(PDF, this.radGridView1);

                PDF.Close();
                // Opens the generated PDF with the shell's default handler for .pdf files. This
                // only works after Close has flushed the document.
                System.Diagnostics.Process.Start(path);
                
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Disposes components when it holds anything, then lets the base form dispose the controls
        /// added to Controls in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
