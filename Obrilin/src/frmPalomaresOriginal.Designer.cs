namespace Obrilin
{
    partial class frmPalomaresOriginal
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn2 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn3 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn4 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn5 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn6 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn7 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn8 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn9 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn10 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn2 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor1 = new Telerik.WinControls.Data.SortDescriptor();
            this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.radButton1 = new Calnevik.WinControls.CalnevikButton();
            this.btnGuardar = new Calnevik.WinControls.CalnevikButton();
            this.btnHistorial = new Calnevik.WinControls.CalnevikButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnCancelar = new Calnevik.WinControls.CalnevikButton();
            this.btnNuevo = new Calnevik.WinControls.CalnevikButton();
            this.radButton2 = new Calnevik.WinControls.CalnevikButton();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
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
            this.radGridView1.Location = new System.Drawing.Point(12, 150);
            // 
            // 
            // 
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.AllowDeleteRow = false;
            gridViewTextBoxColumn1.FieldName = "idPalomar";
            gridViewTextBoxColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn1.HeaderText = "Id Palomar";
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "IdPalomar";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 63;
            gridViewTextBoxColumn2.FieldName = "Nombre";
            gridViewTextBoxColumn2.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn2.HeaderText = "Nombre";
            gridViewTextBoxColumn2.Name = "Nombre";
            gridViewTextBoxColumn2.Width = 130;
            gridViewTextBoxColumn3.FieldName = "Direccion";
            gridViewTextBoxColumn3.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn3.HeaderText = "Dirección";
            gridViewTextBoxColumn3.Name = "Direccion";
            gridViewTextBoxColumn3.Width = 131;
            gridViewDecimalColumn1.DataType = typeof(decimal);
            gridViewDecimalColumn1.DecimalPlaces = 6;
            gridViewDecimalColumn1.FieldName = "latitud";
            gridViewDecimalColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDecimalColumn1.HeaderText = "Latitud";
            gridViewDecimalColumn1.Name = "Latitud";
            gridViewDecimalColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewDecimalColumn1.Width = 83;
            gridViewDecimalColumn2.DataType = typeof(int);
            gridViewDecimalColumn2.DecimalPlaces = 0;
            gridViewDecimalColumn2.FieldName = "LatitudGrado";
            gridViewDecimalColumn2.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDecimalColumn2.HeaderText = "Lat. Grado";
            gridViewDecimalColumn2.Name = "LatitudGrado";
            gridViewDecimalColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewDecimalColumn2.Width = 75;
            gridViewDecimalColumn3.DataType = typeof(int);
            gridViewDecimalColumn3.DecimalPlaces = 0;
            gridViewDecimalColumn3.FieldName = "LatitudMinuto";
            gridViewDecimalColumn3.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDecimalColumn3.HeaderText = "Lat. Minuto";
            gridViewDecimalColumn3.Name = "LatitudMinuto";
            gridViewDecimalColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewDecimalColumn3.Width = 75;
            gridViewDecimalColumn4.DataType = typeof(int);
            gridViewDecimalColumn4.DecimalPlaces = 0;
            gridViewDecimalColumn4.FieldName = "LatitudSegundo";
            gridViewDecimalColumn4.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDecimalColumn4.HeaderText = "Lat. Segundo";
            gridViewDecimalColumn4.Name = "LatitudSegundo";
            gridViewDecimalColumn4.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewDecimalColumn4.Width = 75;
            gridViewDecimalColumn5.DataType = typeof(decimal);
            gridViewDecimalColumn5.DecimalPlaces = 6;
            gridViewDecimalColumn5.FieldName = "Longitud";
            gridViewDecimalColumn5.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDecimalColumn5.HeaderText = "Longitud";
            gridViewDecimalColumn5.Name = "Longitud";
            gridViewDecimalColumn5.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewDecimalColumn5.Width = 80;
            gridViewDecimalColumn6.DataType = typeof(int);
            gridViewDecimalColumn6.DecimalPlaces = 0;
            gridViewDecimalColumn6.FieldName = "LongitudGrado";
            gridViewDecimalColumn6.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDecimalColumn6.HeaderText = "Long. Grados";
            gridViewDecimalColumn6.Name = "LongitudGrado";
            gridViewDecimalColumn6.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewDecimalColumn6.Width = 75;
            gridViewDecimalColumn7.DataType = typeof(int);
            gridViewDecimalColumn7.DecimalPlaces = 0;
            gridViewDecimalColumn7.FieldName = "LongitudMinuto";
            gridViewDecimalColumn7.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDecimalColumn7.HeaderText = "Long. Minutos";
            gridViewDecimalColumn7.Name = "LongitudMinuto";
            gridViewDecimalColumn7.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewDecimalColumn7.Width = 75;
            gridViewDecimalColumn8.DataType = typeof(int);
            gridViewDecimalColumn8.DecimalPlaces = 0;
            gridViewDecimalColumn8.FieldName = "LongitudSegundo";
            gridViewDecimalColumn8.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDecimalColumn8.HeaderText = "Long. Segundos";
            gridViewDecimalColumn8.Name = "LongitudSegundo";
            gridViewDecimalColumn8.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewDecimalColumn8.Width = 75;
            gridViewDecimalColumn9.DataType = typeof(decimal);
            gridViewDecimalColumn9.FieldName = "angulo";
            gridViewDecimalColumn9.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDecimalColumn9.HeaderText = "Angulo";
            gridViewDecimalColumn9.Name = "Angulo";
            gridViewDecimalColumn9.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewDecimalColumn9.Width = 99;
            gridViewDecimalColumn9.IsVisible = false;
            gridViewDecimalColumn10.DataType = typeof(decimal);
            gridViewDecimalColumn10.DecimalPlaces = 0;
            gridViewDecimalColumn10.FieldName = "Distancia";
            gridViewDecimalColumn10.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDecimalColumn10.HeaderText = "Distancia en Metros";
            gridViewDecimalColumn10.Name = "Distancia";
            gridViewDecimalColumn10.IsVisible = false;
            gridViewDecimalColumn10.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewDecimalColumn10.Width = 113;
            gridViewTextBoxColumn4.FieldName = "Observaciones";
            gridViewTextBoxColumn4.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn4.HeaderText = "Observaciones";
            gridViewTextBoxColumn4.Name = "Observaciones";
            gridViewTextBoxColumn4.Width = 244;
            gridViewDateTimeColumn1.DataType = typeof(System.DateTime);
            gridViewDateTimeColumn1.FieldName = "FechaAlta";
            gridViewDateTimeColumn1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            gridViewDateTimeColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDateTimeColumn1.FormatString = "{0:dd/MM/yyyy}";
            gridViewDateTimeColumn1.HeaderText = "Fecha de Alta";
            gridViewDateTimeColumn1.Name = "FechaAlta";
            gridViewDateTimeColumn1.ReadOnly = true;
            gridViewDateTimeColumn1.Width = 94;
            gridViewDateTimeColumn2.DataType = typeof(System.DateTime);
            gridViewDateTimeColumn2.FieldName = "FechaBaja";
            gridViewDateTimeColumn2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            gridViewDateTimeColumn2.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDateTimeColumn2.FormatString = "{0:dd/MM/yyyy}";
            gridViewDateTimeColumn2.HeaderText = "Fecha de Baja";
            gridViewDateTimeColumn2.Name = "FechaBaja";
            gridViewDateTimeColumn2.ReadOnly = true;
            gridViewDateTimeColumn2.Width = 107;
            gridViewDateTimeColumn2.IsVisible = false;
            this.radGridView1.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.radGridView1.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.radGridView1.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.radGridView1.MasterTemplate.Columns.Add(gridViewDecimalColumn2);
            this.radGridView1.MasterTemplate.Columns.Add(gridViewDecimalColumn3);
            this.radGridView1.MasterTemplate.Columns.Add(gridViewDecimalColumn4);
            this.radGridView1.MasterTemplate.Columns.Add(gridViewDecimalColumn6);
            this.radGridView1.MasterTemplate.Columns.Add(gridViewDecimalColumn7);
            this.radGridView1.MasterTemplate.Columns.Add(gridViewDecimalColumn8);
            this.radGridView1.MasterTemplate.Columns.Add(gridViewDecimalColumn9);
            this.radGridView1.MasterTemplate.Columns.Add(gridViewDecimalColumn10);
            this.radGridView1.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.radGridView1.MasterTemplate.Columns.Add(gridViewDateTimeColumn1);
            this.radGridView1.MasterTemplate.Columns.Add(gridViewDateTimeColumn2);
            sortDescriptor1.Direction = System.ComponentModel.ListSortDirection.Descending;
            sortDescriptor1.PropertyName = "Distancia";
            this.radGridView1.MasterTemplate.SortDescriptors.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor1});
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radGridView1.RootElement.ForeColor = System.Drawing.Color.Black;
            this.radGridView1.RootElement.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.ShowGroupPanel = false;
            this.radGridView1.Size = new System.Drawing.Size(747, 300);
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
            this.radButton1.Location = new System.Drawing.Point(359, 457);
            this.radButton1.Name = "radButton1";
            this.radButton1.OffsetPressedContent = true;
            this.radButton1.Size = new System.Drawing.Size(106, 24);
            this.radButton1.StretchImage = false;
            this.radButton1.TabIndex = 1;
            this.radButton1.Text = "Palomar No Activo";
            this.radButton1.TextDropShadow = false;
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnGuardar.FocusRectangleEnabled = true;
            this.btnGuardar.Image = null;
            this.btnGuardar.ImageBorderColor = System.Drawing.Color.White;
            this.btnGuardar.ImageBorderEnabled = false;
            this.btnGuardar.ImageDropShadow = true;
            this.btnGuardar.ImageFocused = null;
            this.btnGuardar.ImageInactive = null;
            this.btnGuardar.ImageMouseOver = null;
            this.btnGuardar.ImageNormal = null;
            this.btnGuardar.ImagePressed = null;
            this.btnGuardar.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnGuardar.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnGuardar.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnGuardar.Location = new System.Drawing.Point(566, 457);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.OffsetPressedContent = true;
            this.btnGuardar.Size = new System.Drawing.Size(96, 24);
            this.btnGuardar.StretchImage = false;
            this.btnGuardar.TabIndex = 2;
            this.btnGuardar.Text = "Guardar Cambios";
            this.btnGuardar.TextDropShadow = false;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnHistorial
            // 
            this.btnHistorial.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnHistorial.FocusRectangleEnabled = true;
            this.btnHistorial.Image = null;
            this.btnHistorial.ImageBorderColor = System.Drawing.Color.White;
            this.btnHistorial.ImageBorderEnabled = false;
            this.btnHistorial.ImageDropShadow = true;
            this.btnHistorial.ImageFocused = null;
            this.btnHistorial.ImageInactive = null;
            this.btnHistorial.ImageMouseOver = null;
            this.btnHistorial.ImageNormal = null;
            this.btnHistorial.ImagePressed = null;
            this.btnHistorial.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnHistorial.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnHistorial.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnHistorial.Location = new System.Drawing.Point(14, 457);
            this.btnHistorial.Name = "btnHistorial";
            this.btnHistorial.OffsetPressedContent = true;
            this.btnHistorial.Size = new System.Drawing.Size(123, 24);
            this.btnHistorial.StretchImage = false;
            this.btnHistorial.TabIndex = 2;
            this.btnHistorial.Text = "Historial de Palomares";
            this.btnHistorial.TextDropShadow = false;
            this.btnHistorial.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(105, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(282, 24);
            this.label1.TabIndex = 6;
            this.label1.Text = "Administración de Palomares";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Obrilin.Properties.Resources.palomar;
            this.pictureBox1.InitialImage = global::Obrilin.Properties.Resources.RosaVientos;
            this.pictureBox1.Location = new System.Drawing.Point(30, 36);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(69, 90);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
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
            this.btnCancelar.Location = new System.Drawing.Point(665, 457);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.OffsetPressedContent = true;
            this.btnCancelar.Size = new System.Drawing.Size(96, 24);
            this.btnCancelar.StretchImage = false;
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.TextDropShadow = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click_1);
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
            this.btnNuevo.Location = new System.Drawing.Point(468, 457);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.OffsetPressedContent = true;
            this.btnNuevo.Size = new System.Drawing.Size(96, 24);
            this.btnNuevo.StretchImage = false;
            this.btnNuevo.TabIndex = 2;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.TextDropShadow = false;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // radButton2
            // 
            this.radButton2.BorderColor = System.Drawing.Color.DarkBlue;
            this.radButton2.FocusRectangleEnabled = true;
            this.radButton2.Image = null;
            this.radButton2.ImageBorderColor = System.Drawing.Color.White;
            this.radButton2.ImageBorderEnabled = false;
            this.radButton2.ImageDropShadow = true;
            this.radButton2.ImageFocused = null;
            this.radButton2.ImageInactive = null;
            this.radButton2.ImageMouseOver = null;
            this.radButton2.ImageNormal = null;
            this.radButton2.ImagePressed = null;
            this.radButton2.InnerBorderColor = System.Drawing.Color.LightGray;
            this.radButton2.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.radButton2.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.radButton2.Location = new System.Drawing.Point(141, 457);
            this.radButton2.Name = "radButton2";
            this.radButton2.OffsetPressedContent = true;
            this.radButton2.Size = new System.Drawing.Size(123, 24);
            this.radButton2.StretchImage = false;
            this.radButton2.TabIndex = 3;
            this.radButton2.Text = "Imprimir";
            this.radButton2.TextDropShadow = false;
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // frmPalomaresOriginal
            // 
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(778, 542);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.btnNuevo);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.btnHistorial);
            this.Controls.Add(this.radGridView1);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmPalomaresOriginal";
            this.Text = "Administración de Palomares";
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadGridView radGridView1;
        private Calnevik.WinControls.CalnevikButton radButton1;
        private Calnevik.WinControls.CalnevikButton btnGuardar;
        private Calnevik.WinControls.CalnevikButton btnHistorial;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Calnevik.WinControls.CalnevikButton btnCancelar;
        private Calnevik.WinControls.CalnevikButton btnNuevo;
        private Calnevik.WinControls.CalnevikButton radButton2;

    }
}
