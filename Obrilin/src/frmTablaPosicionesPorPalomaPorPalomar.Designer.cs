namespace Obrilin
{
    partial class frmTablaPosicionesPorPalomaPorPalomar
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor1 = new Telerik.WinControls.Data.SortDescriptor();
            this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.lblTorneo = new System.Windows.Forms.Label();
            this.btnImprimir = new Calnevik.WinControls.CalnevikButton();
            this.radLabel5 = new System.Windows.Forms.Label();
            this.txtCantiPalomares = new System.Windows.Forms.TextBox();
            this.txtTorneo = new System.Windows.Forms.Label();
            this.txtTorne = new System.Windows.Forms.TextBox();
            this.lblLinea = new System.Windows.Forms.Label();
            this.txtLinea = new System.Windows.Forms.TextBox();
            this.txtSubLinea = new System.Windows.Forms.TextBox();
            this.lblSubLinea = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtDetalle = new Calnevik.WinControls.CalnevikButton();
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
            this.radGridView1.Location = new System.Drawing.Point(15, 158);
            // 
            // 
            // 
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.AllowDeleteRow = false;
            this.radGridView1.MasterTemplate.AllowDragToGroup = false;
            this.radGridView1.MasterTemplate.AllowEditRow = false;
            gridViewTextBoxColumn1.FieldName = "Puesto";
            gridViewTextBoxColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn1.HeaderText = "Puesto";
            gridViewTextBoxColumn1.Name = "Puestos";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn1.Width = 71;
            gridViewTextBoxColumn2.FieldName = "IdPalomar";
            gridViewTextBoxColumn2.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn2.HeaderText = "Id Palomar";
            gridViewTextBoxColumn2.IsVisible = false;
            gridViewTextBoxColumn2.Name = "IdPalomar";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn2.Width = 56;
            gridViewTextBoxColumn3.FieldName = "Nombre";
            gridViewTextBoxColumn3.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn3.HeaderText = "Nombre del Palomar";
            gridViewTextBoxColumn3.Name = "Nombre del Palomar";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn3.Width = 233;
            gridViewTextBoxColumn4.FieldName = "NroPaloma";
            gridViewTextBoxColumn4.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn4.HeaderText = "Nro. Paloma";
            gridViewTextBoxColumn4.Name = "NroPaloma";
            gridViewTextBoxColumn4.Width = 84;
            gridViewTextBoxColumn5.FieldName = "CantiPuestos";
            gridViewTextBoxColumn5.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn5.HeaderText = "Cantidad Puestos";
            gridViewTextBoxColumn5.Name = "CantiPuestos";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn5.Width = 100;
            this.radGridView1.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5});
            this.radGridView1.MasterTemplate.EnableGrouping = false;
            this.radGridView1.MasterTemplate.EnableSorting = false;
            sortDescriptor1.PropertyName = "NroPuesto";
            this.radGridView1.MasterTemplate.SortDescriptors.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor1});
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.ReadOnly = true;
            this.radGridView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // 
            // 
            this.radGridView1.RootElement.ForeColor = System.Drawing.Color.Black;
            this.radGridView1.RootElement.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.ShowGroupPanel = false;
            this.radGridView1.Size = new System.Drawing.Size(550, 300);
            this.radGridView1.TabIndex = 0;
            this.radGridView1.Text = "radGridView1";
            // 
            // lblTorneo
            // 
            this.lblTorneo.Location = new System.Drawing.Point(0, 0);
            this.lblTorneo.Name = "lblTorneo";
            this.lblTorneo.Size = new System.Drawing.Size(2, 2);
            this.lblTorneo.TabIndex = 0;
            // 
            // btnImprimir
            // 
            this.btnImprimir.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnImprimir.FocusRectangleEnabled = true;
            this.btnImprimir.Image = null;
            this.btnImprimir.ImageBorderColor = System.Drawing.Color.White;
            this.btnImprimir.ImageBorderEnabled = false;
            this.btnImprimir.ImageDropShadow = true;
            this.btnImprimir.ImageFocused = null;
            this.btnImprimir.ImageInactive = null;
            this.btnImprimir.ImageMouseOver = null;
            this.btnImprimir.ImageNormal = null;
            this.btnImprimir.ImagePressed = null;
            this.btnImprimir.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnImprimir.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnImprimir.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnImprimir.Location = new System.Drawing.Point(476, 462);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.OffsetPressedContent = true;
            this.btnImprimir.Size = new System.Drawing.Size(89, 24);
            this.btnImprimir.StretchImage = false;
            this.btnImprimir.TabIndex = 8;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.TextDropShadow = false;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // radLabel5
            // 
            this.radLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel5.Location = new System.Drawing.Point(15, 465);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(160, 17);
            this.radLabel5.TabIndex = 16;
            this.radLabel5.Text = "Cantidad de Palomas: ";
            // 
            // txtCantiPalomares
            // 
            this.txtCantiPalomares.Location = new System.Drawing.Point(158, 462);
            this.txtCantiPalomares.MaxLength = 100;
            this.txtCantiPalomares.Name = "txtCantiPalomares";
            this.txtCantiPalomares.ReadOnly = true;
            this.txtCantiPalomares.Size = new System.Drawing.Size(50, 23);
            this.txtCantiPalomares.TabIndex = 21;
            this.txtCantiPalomares.TabStop = false;
            // 
            // txtTorneo
            // 
            this.txtTorneo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTorneo.Location = new System.Drawing.Point(271, 90);
            this.txtTorneo.Name = "txtTorneo";
            this.txtTorneo.Size = new System.Drawing.Size(113, 16);
            this.txtTorneo.TabIndex = 29;
            this.txtTorneo.Text = "Campeonato";
            // 
            // txtTorne
            // 
            this.txtTorne.Location = new System.Drawing.Point(390, 87);
            this.txtTorne.MaxLength = 100;
            this.txtTorne.Name = "txtTorne";
            this.txtTorne.ReadOnly = true;
            this.txtTorne.Size = new System.Drawing.Size(175, 23);
            this.txtTorne.TabIndex = 21;
            this.txtTorne.TabStop = false;
            // 
            // lblLinea
            // 
            this.lblLinea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinea.Location = new System.Drawing.Point(272, 111);
            this.lblLinea.Name = "lblLinea";
            this.lblLinea.Size = new System.Drawing.Size(76, 16);
            this.lblLinea.TabIndex = 30;
            this.lblLinea.Text = "Línea";
            // 
            // txtLinea
            // 
            this.txtLinea.Location = new System.Drawing.Point(390, 107);
            this.txtLinea.MaxLength = 100;
            this.txtLinea.Name = "txtLinea";
            this.txtLinea.ReadOnly = true;
            this.txtLinea.Size = new System.Drawing.Size(175, 23);
            this.txtLinea.TabIndex = 22;
            this.txtLinea.TabStop = false;
            // 
            // txtSubLinea
            // 
            this.txtSubLinea.Location = new System.Drawing.Point(390, 127);
            this.txtSubLinea.MaxLength = 100;
            this.txtSubLinea.Name = "txtSubLinea";
            this.txtSubLinea.ReadOnly = true;
            this.txtSubLinea.Size = new System.Drawing.Size(175, 23);
            this.txtSubLinea.TabIndex = 23;
            this.txtSubLinea.TabStop = false;
            // 
            // lblSubLinea
            // 
            this.lblSubLinea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubLinea.Location = new System.Drawing.Point(271, 131);
            this.lblSubLinea.Name = "lblSubLinea";
            this.lblSubLinea.Size = new System.Drawing.Size(85, 16);
            this.lblSubLinea.TabIndex = 31;
            this.lblSubLinea.Text = "Categoría";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(97, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(394, 20);
            this.label1.TabIndex = 8;
            this.label1.Text = "Tabla de Posiciones Por Cantidad de Puestos";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.InitialImage = global::Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.Location = new System.Drawing.Point(18, 32);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(63, 56);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // txtDetalle
            // 
            this.txtDetalle.BorderColor = System.Drawing.Color.DarkBlue;
            this.txtDetalle.FocusRectangleEnabled = true;
            this.txtDetalle.Image = null;
            this.txtDetalle.ImageBorderColor = System.Drawing.Color.White;
            this.txtDetalle.ImageBorderEnabled = false;
            this.txtDetalle.ImageDropShadow = true;
            this.txtDetalle.ImageFocused = null;
            this.txtDetalle.ImageInactive = null;
            this.txtDetalle.ImageMouseOver = null;
            this.txtDetalle.ImageNormal = null;
            this.txtDetalle.ImagePressed = null;
            this.txtDetalle.InnerBorderColor = System.Drawing.Color.LightGray;
            this.txtDetalle.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.txtDetalle.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.txtDetalle.Location = new System.Drawing.Point(381, 462);
            this.txtDetalle.Name = "txtDetalle";
            this.txtDetalle.OffsetPressedContent = true;
            this.txtDetalle.Size = new System.Drawing.Size(89, 24);
            this.txtDetalle.StretchImage = false;
            this.txtDetalle.TabIndex = 9;
            this.txtDetalle.Text = "Detalle";
            this.txtDetalle.TextDropShadow = false;
            this.txtDetalle.Click += new System.EventHandler(this.txtDetalle_Click);
            // 
            // frmTablaPosicionesPorPalomaPorPalomar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(582, 511);
            this.Controls.Add(this.txtDetalle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblSubLinea);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtSubLinea);
            this.Controls.Add(this.txtLinea);
            this.Controls.Add(this.lblLinea);
            this.Controls.Add(this.txtTorne);
            this.Controls.Add(this.txtTorneo);
            this.Controls.Add(this.txtCantiPalomares);
            this.Controls.Add(this.radLabel5);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.radGridView1);
            this.Name = "frmTablaPosicionesPorPaloma";
            this.Text = "Tabla de Posiciones Por Cantidad de Puestos de la Paloma";
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.UI.RadGridView radGridView1;
        private System.Windows.Forms.Label lblTorneo;
        private Calnevik.WinControls.CalnevikButton btnImprimir;
        private System.Windows.Forms.Label radLabel5;
        private System.Windows.Forms.TextBox txtCantiPalomares;
        private System.Windows.Forms.Label txtTorneo;
        private System.Windows.Forms.TextBox txtTorne;
        private System.Windows.Forms.Label lblLinea;
        private System.Windows.Forms.TextBox txtLinea;
        private System.Windows.Forms.Label lblSubLinea;
        private System.Windows.Forms.TextBox txtSubLinea;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Calnevik.WinControls.CalnevikButton txtDetalle;
    }
}
