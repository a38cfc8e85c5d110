/*
 * Shows and edits the arrival records (Marcada objects) of one loft in one race, together with
 * that loft's clock data for the race and its distance to the release point. The constructor loads
 * the clock record. Form1_Load fills the grid and, if no clock exists, opens frmCargarReloj
 * modally, closing this form if a new query still finds none. The grid is bound to arrSource,
 * which CargarGrilla replaces with a fresh list from AdmMarcadas and to which btnNuevo appends
 * blank records. Saving, whether by button or by Enter in the grid, works on the current row: it
 * validates, then inserts or modifies depending on IdMarcada.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Collections;
using Calnevik.WinControls;
using Obrilin.Entidades;
using Obrilin.Exceptions;
using Calnevik.Exceptions;
using Obrilin.Administradores.Entidad;
using Obrilin.Administradores.Actividad;


namespace Obrilin
{
	/// <summary>
    /// Descripción breve de frmMarcadasPorPalomar.
	/// </summary>
    public class frmMarcadasPorPalomar : CalnevikSoftForm
	{
        #region Atributos

        /// <summary>
        /// Loft whose arrivals are listed; its Reloj property is overwritten from
        /// AdmPalomarPorCarrera in the constructor, in Form1_Load and after the clock dialog in
        /// btnModificarReloj_Click.
        /// </summary>
        private Palomar objPalomar;
        private Carrera objCarrera;
        /// <summary>
        /// Default hour for blank rows created by btnNuevo_Click and CargarGrilla; if the caller
        /// never sets HoraBaseMarcadas it stays default(DateTime).
        /// </summary>
        private DateTime horaBaseMarcadas;
        /// <summary>
        /// Grid data source holding Marcada objects; CargarGrilla swaps in a new instance on every
        /// reload, and btnNuevo_Click appends to whichever instance is current.
        /// </summary>
        private ArrayList arrSource = new ArrayList();
        private Telerik.WinControls.UI.RadGridView radGridView1;
        private Torneo objTorneo;
        private Calnevik.WinControls.CalnevikButton radButton1;
        private Calnevik.WinControls.CalnevikButton btnGuardarC;
        private System.Windows.Forms.Label marcadas;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Calnevik.WinControls.CalnevikButton btnNuevo;
        private Calnevik.WinControls.CalnevikButton btnCancelar;
        private System.Windows.Forms.TextBox txtPalomar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtHoraApertura;
        private System.Windows.Forms.TextBox txtTipoDesvio;
        private System.Windows.Forms.TextBox txtFechaApertura;
        private System.Windows.Forms.TextBox txtSegundos;
        private System.Windows.Forms.TextBox txtHoraCierre;
        private System.Windows.Forms.TextBox txtFechaCierre;
        private Calnevik.WinControls.CalnevikButton btnModificarReloj;
        private System.Windows.Forms.Label lblLinea;
        private System.Windows.Forms.Label radLabel4;
        private System.Windows.Forms.Label lblAnguloAjuste;
        private System.Windows.Forms.Label radLabel1;
        private System.Windows.Forms.Label radLabel3;
        private System.Windows.Forms.Label radLabel7;
        private System.Windows.Forms.Label radLabel6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDistancia;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Set by the code that opens the form, before Load, so that the first blank row already
        /// gets the intended hour.
        /// </summary>
        public DateTime HoraBaseMarcadas
        {
            set { horaBaseMarcadas = value; }
            get { return horaBaseMarcadas; }
        }

        #endregion Atributos

        #region Constructor

        /// <summary>
        /// Constructor de ventana.
        /// </summary>
        public frmMarcadasPorPalomar(Palomar palomar, Carrera carrera, Torneo objTorneo)
        {
            // Exceptions here are rethrown, so a failing clock lookup reaches whoever creates the
            // form instead of a message box.
            try
            {
                InitializeComponent();

                // The column is found by its Name "Anillo Paloma"; renaming it in
                // InitializeComponent makes the lookup return null and the DataType assignment
                // throw.
                radGridView1.GridElement.RowHeight = 18;
                ((GridViewDecimalColumn)this.radGridView1.MasterTemplate.Columns["Anillo Paloma"]).DataType = typeof(int);

                this.objCarrera = carrera;
                this.objPalomar = palomar;
                this.objTorneo = objTorneo;

                // A null Reloj here means no clock is stored for this race and loft, which is what
                // Form1_Load tests to decide whether to ask for one.
                this.objPalomar.Reloj = AdmPalomarPorCarrera.ObtenerPalomarPorCarreraPorCampos
                    (this.objCarrera.IdCarrera, this.objPalomar.IdPalomar);

                // Enter pressed in the grid is routed to btnGuardarC_Click, so rows can be saved
                // without the mouse.
                this.radGridView1.KeyPress += new KeyPressEventHandler(this.radGridView1_KeyPress);
            }
            catch (ObrilinFuncException ex)
            {
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Metodos
		/// <summary>
		/// Grid columns bind by FieldName to Marcada properties; the IdMarcada and Especial columns
		/// are hidden, and AllowAddNewRow is false, so new rows come only from btnNuevo_Click or
		/// CargarGrilla.
		/// </summary>
		private void InitializeComponent()
		{
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn2 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn2 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.radButton1 = new Calnevik.WinControls.CalnevikButton();
            this.btnGuardarC = new Calnevik.WinControls.CalnevikButton();
            this.marcadas = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnNuevo = new Calnevik.WinControls.CalnevikButton();
            this.btnCancelar = new Calnevik.WinControls.CalnevikButton();
            this.txtPalomar = new System.Windows.Forms.TextBox();
            this.lblLinea = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnModificarReloj = new Calnevik.WinControls.CalnevikButton();
            this.txtHoraApertura = new System.Windows.Forms.TextBox();
            this.radLabel4 = new System.Windows.Forms.Label();
            this.lblAnguloAjuste = new System.Windows.Forms.Label();
            this.txtTipoDesvio = new System.Windows.Forms.TextBox();
            this.txtFechaApertura = new System.Windows.Forms.TextBox();
            this.radLabel1 = new System.Windows.Forms.Label();
            this.txtSegundos = new System.Windows.Forms.TextBox();
            this.txtHoraCierre = new System.Windows.Forms.TextBox();
            this.txtFechaCierre = new System.Windows.Forms.TextBox();
            this.radLabel3 = new System.Windows.Forms.Label();
            this.radLabel7 = new System.Windows.Forms.Label();
            this.radLabel6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDistancia = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // radGridView1
            // 
            this.radGridView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.radGridView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.radGridView1.EnableHotTracking = false;
            this.radGridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radGridView1.ForeColor = System.Drawing.Color.Black;
            this.radGridView1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radGridView1.Location = new System.Drawing.Point(12, 220);
            // 
            // 
            // 
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.AllowDeleteRow = false;
            gridViewTextBoxColumn1.FieldName = "idMarcada";
            gridViewTextBoxColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn1.HeaderText = "Id Marcada";
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "IdMarcada";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 82;
            gridViewDecimalColumn1.DataType = typeof(int);
            gridViewDecimalColumn1.DecimalPlaces = 0;
            gridViewDecimalColumn1.FieldName = "AnilloPaloma";
            gridViewDecimalColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDecimalColumn1.HeaderText = "Anillo Paloma";
            gridViewDecimalColumn1.Name = "Anillo Paloma";
            gridViewDecimalColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewDecimalColumn1.Width = 106;
            gridViewDateTimeColumn1.DataType = typeof(System.DateTime);
            gridViewDateTimeColumn1.FieldName = "horaMarcada";
            gridViewDateTimeColumn1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            gridViewDateTimeColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDateTimeColumn1.FormatString = "{0:HH:mm:ss}";
            gridViewDateTimeColumn1.HeaderText = "Hora de Marcada";
            gridViewDateTimeColumn1.Name = "HoraMarcada";
            gridViewDateTimeColumn1.Width = 128;
            gridViewDateTimeColumn2.DataType = typeof(System.DateTime);
            gridViewDateTimeColumn2.FieldName = "FechaMarcada";
            gridViewDateTimeColumn2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            gridViewDateTimeColumn2.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDateTimeColumn2.FormatString = "{0:dd/MM/yyyy}";
            gridViewDateTimeColumn2.HeaderText = "Fecha de Marcada";
            gridViewDateTimeColumn2.Name = "FechaMarcada";
            gridViewDateTimeColumn2.Width = 124;
            gridViewCheckBoxColumn1.FieldName = "CorreLimitado";
            gridViewCheckBoxColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewCheckBoxColumn1.HeaderText = "Limitado";
            gridViewCheckBoxColumn1.MinWidth = 20;
            gridViewCheckBoxColumn1.Name = "Limitado";
            gridViewCheckBoxColumn1.Width = 62;
            gridViewCheckBoxColumn2.FieldName = "CorreEspecial";
            gridViewCheckBoxColumn2.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewCheckBoxColumn2.HeaderText = "Especial";
            gridViewCheckBoxColumn2.MinWidth = 20;
            gridViewCheckBoxColumn2.Name = "Especial";
            gridViewCheckBoxColumn2.Width = 62;
            gridViewCheckBoxColumn2.IsVisible = false;
            this.radGridView1.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewDecimalColumn1,
            gridViewDateTimeColumn1,
            gridViewDateTimeColumn2,
            gridViewCheckBoxColumn1,
            gridViewCheckBoxColumn2});
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radGridView1.RootElement.ForeColor = System.Drawing.Color.Black;
            this.radGridView1.RootElement.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.ShowGroupPanel = false;
            this.radGridView1.Size = new System.Drawing.Size(550, 278);
            this.radGridView1.TabIndex = 0;
            this.radGridView1.Text = "radGridView1";
            // 
            // radButton1
            // 
            this.radButton1.BorderColor = System.Drawing.Color.DarkBlue;
            this.radButton1.FocusRectangleEnabled = true;
            this.radButton1.Image = null;
            this.radButton1.ImageBorderColor = System.Drawing.Color.White;
            this.radButton1.ImageBorderEnabled = false;
            this.radButton1.ImageDropShadow = true;
            this.radButton1.ImageFocused = null;
            this.radButton1.ImageInactive = null;
            this.radButton1.ImageMouseOver = null;
            this.radButton1.ImageNormal = null;
            this.radButton1.ImagePressed = null;
            this.radButton1.InnerBorderColor = System.Drawing.Color.LightGray;
            this.radButton1.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.radButton1.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.radButton1.Location = new System.Drawing.Point(125, 504);
            this.radButton1.Name = "radButton1";
            this.radButton1.OffsetPressedContent = true;
            this.radButton1.Size = new System.Drawing.Size(64, 24);
            this.radButton1.StretchImage = false;
            this.radButton1.TabIndex = 1;
            this.radButton1.Text = "Eliminar";
            this.radButton1.TextDropShadow = false;
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // btnGuardarC
            // 
            this.btnGuardarC.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnGuardarC.FocusRectangleEnabled = true;
            this.btnGuardarC.Image = null;
            this.btnGuardarC.ImageBorderColor = System.Drawing.Color.White;
            this.btnGuardarC.ImageBorderEnabled = false;
            this.btnGuardarC.ImageDropShadow = true;
            this.btnGuardarC.ImageFocused = null;
            this.btnGuardarC.ImageInactive = null;
            this.btnGuardarC.ImageMouseOver = null;
            this.btnGuardarC.ImageNormal = null;
            this.btnGuardarC.ImagePressed = null;
            this.btnGuardarC.ImeMode = System.Windows.Forms.ImeMode.On;
            this.btnGuardarC.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnGuardarC.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnGuardarC.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnGuardarC.Location = new System.Drawing.Point(259, 504);
            this.btnGuardarC.Name = "btnGuardarC";
            this.btnGuardarC.OffsetPressedContent = true;
            this.btnGuardarC.Size = new System.Drawing.Size(64, 24);
            this.btnGuardarC.StretchImage = false;
            this.btnGuardarC.TabIndex = 2;
            this.btnGuardarC.Text = "Guardar";
            this.btnGuardarC.TextDropShadow = false;
            this.btnGuardarC.Click += new System.EventHandler(this.btnGuardarC_Click);
            // 
            // marcadas
            // 
            this.marcadas.AutoSize = true;
            this.marcadas.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.marcadas.Location = new System.Drawing.Point(90, 32);
            this.marcadas.Name = "marcadas";
            this.marcadas.Size = new System.Drawing.Size(191, 24);
            this.marcadas.TabIndex = 34;
            this.marcadas.Text = "Carga de Marcadas";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.InitialImage = global::Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.Location = new System.Drawing.Point(17, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(66, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 33;
            this.pictureBox1.TabStop = false;
            // 
            // btnNuevo
            // 
            this.btnNuevo.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnNuevo.FocusRectangleEnabled = true;
            this.btnNuevo.Image = null;
            this.btnNuevo.ImageBorderColor = System.Drawing.Color.White;
            this.btnNuevo.ImageBorderEnabled = false;
            this.btnNuevo.ImageDropShadow = true;
            this.btnNuevo.ImageFocused = null;
            this.btnNuevo.ImageInactive = null;
            this.btnNuevo.ImageMouseOver = null;
            this.btnNuevo.ImageNormal = null;
            this.btnNuevo.ImagePressed = null;
            this.btnNuevo.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnNuevo.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnNuevo.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnNuevo.Location = new System.Drawing.Point(192, 504);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.OffsetPressedContent = true;
            this.btnNuevo.Size = new System.Drawing.Size(64, 24);
            this.btnNuevo.StretchImage = false;
            this.btnNuevo.TabIndex = 2;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.TextDropShadow = false;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnCancelar.FocusRectangleEnabled = true;
            this.btnCancelar.Image = null;
            this.btnCancelar.ImageBorderColor = System.Drawing.Color.White;
            this.btnCancelar.ImageBorderEnabled = false;
            this.btnCancelar.ImageDropShadow = true;
            this.btnCancelar.ImageFocused = null;
            this.btnCancelar.ImageInactive = null;
            this.btnCancelar.ImageMouseOver = null;
            this.btnCancelar.ImageNormal = null;
            this.btnCancelar.ImagePressed = null;
            this.btnCancelar.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnCancelar.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnCancelar.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnCancelar.Location = new System.Drawing.Point(328, 504);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.OffsetPressedContent = true;
            this.btnCancelar.Size = new System.Drawing.Size(64, 24);
            this.btnCancelar.StretchImage = false;
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.TextDropShadow = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // txtPalomar
            // 
            this.txtPalomar.Location = new System.Drawing.Point(364, 60);
            this.txtPalomar.MaxLength = 100;
            this.txtPalomar.Name = "txtPalomar";
            this.txtPalomar.ReadOnly = true;
            this.txtPalomar.Size = new System.Drawing.Size(197, 23);
            this.txtPalomar.TabIndex = 37;
            this.txtPalomar.TabStop = false;
            // 
            // lblLinea
            // 
            this.lblLinea.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinea.Location = new System.Drawing.Point(235, 65);
            this.lblLinea.Name = "lblLinea";
            this.lblLinea.Size = new System.Drawing.Size(123, 13);
            this.lblLinea.TabIndex = 38;
            this.lblLinea.Text = "Marcadas del Palomar:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnModificarReloj);
            this.groupBox1.Controls.Add(this.txtHoraApertura);
            this.groupBox1.Controls.Add(this.radLabel4);
            this.groupBox1.Controls.Add(this.lblAnguloAjuste);
            this.groupBox1.Controls.Add(this.txtTipoDesvio);
            this.groupBox1.Controls.Add(this.txtFechaApertura);
            this.groupBox1.Controls.Add(this.radLabel1);
            this.groupBox1.Controls.Add(this.txtSegundos);
            this.groupBox1.Controls.Add(this.txtHoraCierre);
            this.groupBox1.Controls.Add(this.txtFechaCierre);
            this.groupBox1.Controls.Add(this.radLabel3);
            this.groupBox1.Controls.Add(this.radLabel7);
            this.groupBox1.Controls.Add(this.radLabel6);
            this.groupBox1.Location = new System.Drawing.Point(12, 86);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(383, 128);
            this.groupBox1.TabIndex = 39;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datos del Reloj";
            // 
            // btnModificarReloj
            // 
            this.btnModificarReloj.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnModificarReloj.FocusRectangleEnabled = true;
            this.btnModificarReloj.Image = null;
            this.btnModificarReloj.ImageBorderColor = System.Drawing.Color.White;
            this.btnModificarReloj.ImageBorderEnabled = false;
            this.btnModificarReloj.ImageDropShadow = true;
            this.btnModificarReloj.ImageFocused = null;
            this.btnModificarReloj.ImageInactive = null;
            this.btnModificarReloj.ImageMouseOver = null;
            this.btnModificarReloj.ImageNormal = null;
            this.btnModificarReloj.ImagePressed = null;
            this.btnModificarReloj.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnModificarReloj.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnModificarReloj.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnModificarReloj.Location = new System.Drawing.Point(290, 93);
            this.btnModificarReloj.Name = "btnModificarReloj";
            this.btnModificarReloj.OffsetPressedContent = true;
            this.btnModificarReloj.Size = new System.Drawing.Size(87, 24);
            this.btnModificarReloj.StretchImage = false;
            this.btnModificarReloj.TabIndex = 78;
            this.btnModificarReloj.Text = "Modificar";
            this.btnModificarReloj.TextDropShadow = false;
            this.btnModificarReloj.Click += new System.EventHandler(this.btnModificarReloj_Click);
            // 
            // txtHoraApertura
            // 
            this.txtHoraApertura.Location = new System.Drawing.Point(281, 43);
            this.txtHoraApertura.MaxLength = 100;
            this.txtHoraApertura.Name = "txtHoraApertura";
            this.txtHoraApertura.ReadOnly = true;
            this.txtHoraApertura.Size = new System.Drawing.Size(98, 23);
            this.txtHoraApertura.TabIndex = 76;
            this.txtHoraApertura.TabStop = false;
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel4.Location = new System.Drawing.Point(189, 46);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(80, 16);
            this.radLabel4.TabIndex = 74;
            this.radLabel4.Text = "Hora Apertura";
            // 
            // lblAnguloAjuste
            // 
            this.lblAnguloAjuste.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnguloAjuste.Location = new System.Drawing.Point(189, 71);
            this.lblAnguloAjuste.Name = "lblAnguloAjuste";
            this.lblAnguloAjuste.Size = new System.Drawing.Size(68, 16);
            this.lblAnguloAjuste.TabIndex = 73;
            this.lblAnguloAjuste.Text = "Tipo Desvío";
            // 
            // txtTipoDesvio
            // 
            this.txtTipoDesvio.Location = new System.Drawing.Point(281, 67);
            this.txtTipoDesvio.MaxLength = 100;
            this.txtTipoDesvio.Name = "txtTipoDesvio";
            this.txtTipoDesvio.ReadOnly = true;
            this.txtTipoDesvio.Size = new System.Drawing.Size(98, 23);
            this.txtTipoDesvio.TabIndex = 77;
            this.txtTipoDesvio.TabStop = false;
            // 
            // txtFechaApertura
            // 
            this.txtFechaApertura.Location = new System.Drawing.Point(281, 18);
            this.txtFechaApertura.MaxLength = 100;
            this.txtFechaApertura.Name = "txtFechaApertura";
            this.txtFechaApertura.ReadOnly = true;
            this.txtFechaApertura.Size = new System.Drawing.Size(98, 23);
            this.txtFechaApertura.TabIndex = 75;
            this.txtFechaApertura.TabStop = false;
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel1.Location = new System.Drawing.Point(188, 20);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(87, 16);
            this.radLabel1.TabIndex = 72;
            this.radLabel1.Text = "Fecha Apertura";
            // 
            // txtSegundos
            // 
            this.txtSegundos.Location = new System.Drawing.Point(83, 67);
            this.txtSegundos.MaxLength = 100;
            this.txtSegundos.Name = "txtSegundos";
            this.txtSegundos.ReadOnly = true;
            this.txtSegundos.Size = new System.Drawing.Size(98, 23);
            this.txtSegundos.TabIndex = 71;
            this.txtSegundos.TabStop = false;
            // 
            // txtHoraCierre
            // 
            this.txtHoraCierre.Location = new System.Drawing.Point(83, 42);
            this.txtHoraCierre.MaxLength = 100;
            this.txtHoraCierre.Name = "txtHoraCierre";
            this.txtHoraCierre.ReadOnly = true;
            this.txtHoraCierre.Size = new System.Drawing.Size(98, 23);
            this.txtHoraCierre.TabIndex = 70;
            this.txtHoraCierre.TabStop = false;
            // 
            // txtFechaCierre
            // 
            this.txtFechaCierre.Location = new System.Drawing.Point(83, 18);
            this.txtFechaCierre.MaxLength = 100;
            this.txtFechaCierre.Name = "txtFechaCierre";
            this.txtFechaCierre.ReadOnly = true;
            this.txtFechaCierre.Size = new System.Drawing.Size(98, 23);
            this.txtFechaCierre.TabIndex = 69;
            this.txtFechaCierre.TabStop = false;
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel3.Location = new System.Drawing.Point(5, 70);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(59, 16);
            this.radLabel3.TabIndex = 66;
            this.radLabel3.Text = "Segundos";
            // 
            // radLabel7
            // 
            this.radLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel7.Location = new System.Drawing.Point(3, 21);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(74, 16);
            this.radLabel7.TabIndex = 67;
            this.radLabel7.Text = "Fecha Cierre";
            // 
            // radLabel6
            // 
            this.radLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel6.Location = new System.Drawing.Point(4, 45);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(67, 16);
            this.radLabel6.TabIndex = 68;
            this.radLabel6.Text = "Hora Cierre";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtDistancia);
            this.groupBox2.Location = new System.Drawing.Point(397, 86);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(164, 128);
            this.groupBox2.TabIndex = 40;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Datos del Palomar";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(134, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 15);
            this.label2.TabIndex = 80;
            this.label2.Text = "KM";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(153, 20);
            this.label1.TabIndex = 79;
            this.label1.Text = "Distancia al punto de suelta";
            // 
            // txtDistancia
            // 
            this.txtDistancia.Location = new System.Drawing.Point(6, 45);
            this.txtDistancia.MaxLength = 100;
            this.txtDistancia.Name = "txtDistancia";
            this.txtDistancia.ReadOnly = true;
            this.txtDistancia.Size = new System.Drawing.Size(122, 23);
            this.txtDistancia.TabIndex = 79;
            this.txtDistancia.TabStop = false;
            // 
            // frmMarcadasPorPalomar
            // 
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(575, 540);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtPalomar);
            this.Controls.Add(this.lblLinea);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnNuevo);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.marcadas);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnGuardarC);
            this.Controls.Add(this.radGridView1);
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmMarcadasPorPalomar";
            this.Text = "Carga de Marcadas Por Palomar";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Metodos

        #region Eventos

        #region Form1_Load
        /// <summary>
        /// Source Load de esta ventana.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // Steps run in order: grid, loft name, clock (asked for if missing), then distance;
            // any exception stops the rest and shows a message.
            try
            {
                CargarGrilla();

                this.txtPalomar.Text = this.objPalomar.Nombre;

                // Grid appearance tweaks applied after the first bind.
                this.radGridView1.GridElement.CellSpacing = -1;
                this.radGridView1.GridElement.Text = "";

                // Without a clock the user must enter one in the modal dialog; the record is then
                // queried again rather than read from the dialog.
                if (this.objPalomar.Reloj == null)
                {
                    frmCargarReloj frmReloj = new frmCargarReloj(this.objPalomar, this.objCarrera);
                    frmReloj.StartPosition = FormStartPosition.CenterParent;
                    frmReloj.ShowDialog();

                    this.objPalomar.Reloj = AdmPalomarPorCarrera.ObtenerPalomarPorCarreraPorCampos
                        (this.objCarrera.IdCarrera, this.objPalomar.IdPalomar);

                    // Close does not end this method, so the distance lookup below still runs
                    // after it returns.
                    if (this.objPalomar.Reloj == null)
                        this.Close();
                    else
                    {
                        // The same six fields are filled in three places (here, the else branch
                        // and btnModificarReloj_Click); a change to the clock display must be made
                        // in all three.
                        txtFechaCierre.Text = this.objPalomar.Reloj.FechaCierre.ToShortDateString();
                        txtHoraCierre.Text = this.objPalomar.Reloj.HoraCierre.ToShortTimeString();
                        txtFechaApertura.Text = this.objPalomar.Reloj.FechaApertura.ToShortDateString();
                        txtHoraApertura.Text = this.objPalomar.Reloj.HoraApertura.ToShortTimeString();
                        txtTipoDesvio.Text = this.objPalomar.Reloj.Desvio;
                        txtSegundos.Text = this.objPalomar.Reloj.Valor.ToString();
                    }
                }
                else
                {
                    txtFechaCierre.Text = this.objPalomar.Reloj.FechaCierre.ToShortDateString();
                    txtHoraCierre.Text = this.objPalomar.Reloj.HoraCierre.ToShortTimeString();
                    txtFechaApertura.Text = this.objPalomar.Reloj.FechaApertura.ToShortDateString();
                    txtHoraApertura.Text = this.objPalomar.Reloj.HoraApertura.ToShortTimeString();
                    txtTipoDesvio.Text = this.objPalomar.Reloj.Desvio;
                    txtSegundos.Text = this.objPalomar.Reloj.Valor.ToString();
                }

                // Distance comes from AdmActividad using tournament, race and loft, and is shown
                // with plain ToString next to the "KM" label.
                this.txtDistancia.Text = AdmActividad.ObtenerDistanciaAlPalomarEnKM(this.objTorneo, this.objCarrera, this.objPalomar).ToString();

                
            }
            catch (ObrilinFuncException ex)
            {
                // Functional and technical exceptions carry a user-facing MensajePublico; any
                // other exception shows its raw Message.
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
			catch (ObrilinTechException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
        }

        #endregion 

        #region RadButton_Click
        /// <summary>
        /// Deletes the current row's arrival after an OK/Cancel confirmation.
        /// </summary>
        private void radButton1_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With no current row there is nothing to delete, so the handler stops before
                // asking.
                if (this.radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar una marcada"
                    , "Obrilin");

                    return;
                }

                DialogResult dr = MessageBox.Show("¿Desea eliminar la Marcada seleccionado?"
                    , "Obrilin", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (dr == DialogResult.OK)
                {
                    Marcada objMarcada = (Marcada)this.radGridView1.CurrentRow.DataBoundItem;

                    // IdMarcada 0 marks a row that exists only in the grid, such as one added by
                    // btnNuevo_Click, so no database delete is attempted.
                    if (objMarcada.IdMarcada == 0)
                    {
                        MessageBox.Show("La marcada seleccionada no se puede eliminar ya que no se encuentra guardada", "Obrilin");
                    }
                    else
                    {
                        AdmMarcadas.EliminarMarcada(objMarcada);
                        MessageBox.Show("La marcada se eliminó exitosamente", "Obrilin");
                    }
                        

                   
                }

                // The grid is reloaded even when the user cancels, which discards any unsaved rows
                // or edits.
                CargarGrilla();
            }
            catch (ObrilinFuncException ex)
            {
                MessageBox.Show(ex.MensajePublico
                    , "Obrilin");
            }
			catch (ObrilinTechException ex)
            {
                MessageBox.Show(ex.MensajePublico
                    , "Obrilin");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
        }

        #endregion 

        #region btnGuardarC_Click

        /// <summary>
        /// Saves the current row: validates with the race's release, the race and the tournament,
        /// then inserts or updates.
        /// </summary>
        private void btnGuardarC_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar una Marcada"
                        , "Obrilin");

                    return;
                }

                Marcada objMarcada = (Marcada)this.radGridView1.CurrentRow.DataBoundItem;

                // A blank ring number is rejected before validation or any database call. The
                // message reaches the user through the ObrilinFuncException handler.
                if (!objMarcada.AnilloPaloma.HasValue) throw new ObrilinFuncException("Debe ingresar el anillo de la paloma");

                // New rows get the loft and race ids before validation, since the grid never fills
                // them. Validation precedes the write in both branches, so a validation exception
                // skips the write.
                if (objMarcada.IdMarcada == 0)
                {
                    objMarcada.IdPalomar = this.objPalomar.IdPalomar;
                    objMarcada.IdCarrera = this.objCarrera.IdCarrera;

                    AdmMarcadas.ValidarMarcada(objMarcada, this.objCarrera.Suelta, this.objCarrera,this.objTorneo);
                    AdmMarcadas.InsertarMarcada(objMarcada);
                                        
                }
                else
                {
                    AdmMarcadas.ValidarMarcada(objMarcada, this.objCarrera.Suelta, this.objCarrera, this.objTorneo);
                    AdmMarcadas.ModificarMarcada(objMarcada);
                }

                // After a save the grid is reloaded and a new blank row is appended and focused.
                // For example, with 3 stored records the grid then shows 4 rows, the 4th current,
                // ready for the next ring number.
                CargarGrilla();

                this.btnNuevo_Click(null, EventArgs.Empty);
            }
            catch (ObrilinFuncException ex)
            {
				MessageBox.Show(ex.MensajePublico
					, "Obrilin");
            }
			catch (ObrilinTechException ex)
            {
				MessageBox.Show(ex.MensajePublico
					, "Obrilin");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
        }
        
        #endregion

        #region btnCancelar_Click

        /// <summary>
        /// Reloads from the database, dropping unsaved rows and edits; the form stays open.
        /// </summary>
        private void btnCancelar_Click(object sender, System.EventArgs e)
        {
            try
            {
                CargarGrilla();
            }
            catch (ObrilinFuncException ex)
            {
				MessageBox.Show(ex.MensajePublico
					, "Obrilin");
            }
			catch (ObrilinTechException ex)
            {
				MessageBox.Show(ex.MensajePublico
					, "Obrilin");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
        }
        
        #endregion

        #region btnNuevo_Click

        private void btnNuevo_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The grid is detached while the list changes and rebound afterward so that it
                // shows the added item.
                this.radGridView1.DataSource = null;

                // Blank record pre-filled with the base hour and the race's start date.
                Marcada frm = new Marcada();
                frm.HoraMarcada = this.HoraBaseMarcadas;
                frm.FechaMarcada = this.objCarrera.Suelta.FechaLargada;

                arrSource.Add(frm);
                this.radGridView1.DataSource = arrSource;

                // The appended record is the last row; with 3 rows before, it is Rows[3]. Column
                // index 1 is "Anillo Paloma" (index 0 is the hidden id), so the cursor lands on
                // the ring cell.
                GridViewRowInfo row = this.radGridView1.Rows[this.radGridView1.Rows.Count - 1];
                row.IsCurrent = true;
                row.IsSelected = true;
                row.Cells[1].IsSelected = true;
                this.radGridView1.CurrentColumn = this.radGridView1.Columns[1];
            }
            catch (ObrilinFuncException ex)
            {
				MessageBox.Show(ex.MensajePublico
					, "Obrilin");
            }
            catch (ObrilinTechException ex)
            {
                // Only this handler logs technical exceptions before showing them.
                ex.Loguear();
				MessageBox.Show(ex.MensajePublico
					, "Obrilin");
            }
            catch (Exception ex)
            {
				MessageBox.Show("Error inesperado: "+ex.Message
					, "Obrilin"); 
            }
        }

         #endregion


        #region radGridView1_KeyPress

        /// <summary>
        /// btnGuardarC_Click handles its own exceptions, so these catch blocks see only failures of
        /// the key check itself.
        /// </summary>
        private void radGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    this.btnGuardarC_Click(null, EventArgs.Empty);
                }
            }
            catch (ObrilinFuncException ex)
            {
				MessageBox.Show(ex.MensajePublico
					, "Obrilin");
            }
			catch (ObrilinTechException ex)
            {
				MessageBox.Show(ex.MensajePublico
					, "Obrilin");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
        }

        #endregion
        #endregion

        #region CargarGrilla

        /// <summary>
        /// Replaces arrSource with the stored arrivals of this race and loft. If there are none,
        /// one blank row dated to the release is added so the grid is never empty. Exceptions are
        /// rethrown to the calling handler, which shows them.
        /// </summary>
        private void CargarGrilla()
        {
            try
            {
                this.arrSource = null;

                this.arrSource = AdmMarcadas.ObtenerMarcadasPorCarreraPalomar(this.objCarrera.IdCarrera, this.objPalomar.IdPalomar);

                if (this.arrSource.Count == 0)
                {
                    Marcada objMarcada = new Marcada();
                    objMarcada.FechaMarcada = this.objCarrera.Suelta.FechaLargada;
                    objMarcada.HoraMarcada = this.HoraBaseMarcadas;                    

                    arrSource.Add(objMarcada);
                }

                // Clearing the data source first makes the grid drop its old binding before the
                // new list is attached.
                this.radGridView1.DataSource = null;
                this.radGridView1.DataSource = this.arrSource;
            }
            catch (ObrilinFuncException ex)
            {
                throw ex;
            }
            catch (ObrilinTechException ex)

            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// Opens the clock dialog for this race and loft, then queries the clock again and
        /// refreshes the six clock fields. If the query returns null, reading its fields throws and
        /// the generic handler shows the message.
        /// </summary>
        private void btnModificarReloj_Click(object sender, EventArgs e)
        {
            try
            {
                    frmCargarReloj frmReloj = new frmCargarReloj(this.objPalomar, this.objCarrera);
                    frmReloj.StartPosition = FormStartPosition.CenterParent;
                    frmReloj.ShowDialog();

                    this.objPalomar.Reloj = AdmPalomarPorCarrera.ObtenerPalomarPorCarreraPorCampos
                        (this.objCarrera.IdCarrera, this.objPalomar.IdPalomar);

                    txtFechaCierre.Text = this.objPalomar.Reloj.FechaCierre.ToShortDateString();
                    txtHoraCierre.Text = this.objPalomar.Reloj.HoraCierre.ToShortTimeString();
                    txtFechaApertura.Text = this.objPalomar.Reloj.FechaApertura.ToShortDateString();
                    txtHoraApertura.Text = this.objPalomar.Reloj.HoraApertura.ToShortTimeString();
                    txtTipoDesvio.Text = this.objPalomar.Reloj.Desvio;
                    txtSegundos.Text = this.objPalomar.Reloj.Valor.ToString();

            }
            catch (ObrilinFuncException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }
        }

        
    }
}
