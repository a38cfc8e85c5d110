using System.Windows.Forms;
using Telerik.WinControls.UI;
namespace Obrilin
{
    partial class frmTablaPosiciones
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor2 = new Telerik.WinControls.Data.SortDescriptor();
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
            this.lblTitulo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtDetalle = new Calnevik.WinControls.CalnevikButton();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // radGridView1
            //             
            this.radGridView1.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this.radGridView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.radGridView1.EnableHotTracking = false;
            this.radGridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radGridView1.ForeColor = System.Drawing.Color.Black;
            this.radGridView1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radGridView1.Location = new System.Drawing.Point(15, 158);
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.AllowDeleteRow = false;
            this.radGridView1.MasterTemplate.AllowDragToGroup = false;
            this.radGridView1.MasterTemplate.AllowEditRow = false;
            gridViewTextBoxColumn5.FieldName = "IdPalomar";
            gridViewTextBoxColumn5.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn5.HeaderText = "Id Palomar";
            gridViewTextBoxColumn5.IsVisible = false;
            gridViewTextBoxColumn5.Name = "IdPalomar";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn5.Width = 56;
            gridViewTextBoxColumn6.FieldName = "Nombre";
            gridViewTextBoxColumn6.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn6.HeaderText = "Nombre del Palomar";
            gridViewTextBoxColumn6.Name = "Nombre del Palomar";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn6.Width = 233;
            gridViewTextBoxColumn7.FieldName = "IdTorneo";
            gridViewTextBoxColumn7.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn7.HeaderText = "Id Torneo";
            gridViewTextBoxColumn7.IsVisible = false;
            gridViewTextBoxColumn7.Name = "IdTorneo";
            gridViewTextBoxColumn7.Width = 84;
            gridViewTextBoxColumn8.FieldName = "Puntaje";
            gridViewTextBoxColumn8.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn8.HeaderText = "Puntaje";
            gridViewTextBoxColumn8.Name = "Puntaje";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn8.Width = 71;

            gridViewTextBoxColumn9.FieldName = "Puesto";
            gridViewTextBoxColumn9.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn9.HeaderText = "Puesto";
            gridViewTextBoxColumn9.Name = "Puestos";
            gridViewTextBoxColumn9.ReadOnly = true;
            gridViewTextBoxColumn8.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn8.Width = 71;
                

            this.radGridView1.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn9,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6,
            gridViewTextBoxColumn7,
            gridViewTextBoxColumn8});
            this.radGridView1.MasterTemplate.EnableGrouping = false;
            this.radGridView1.MasterTemplate.EnableSorting = false;
            sortDescriptor2.PropertyName = "NroPuesto";
            this.radGridView1.MasterTemplate.SortDescriptors.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor2});
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.ReadOnly = true;
            this.radGridView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radGridView1.RootElement.ForeColor = System.Drawing.Color.Black;
            this.radGridView1.RootElement.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.ShowGroupPanel = false;
            this.radGridView1.Size = new System.Drawing.Size(406, 298);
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
            this.btnImprimir.Location = new System.Drawing.Point(332, 461);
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
            this.radLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel5.Location = new System.Drawing.Point(15, 464);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(147, 17);
            this.radLabel5.TabIndex = 16;
            this.radLabel5.Text = "Cantidad de Palomares";
            // 
            // txtCantiPalomares
            // 
            this.txtCantiPalomares.Location = new System.Drawing.Point(168, 461);
            this.txtCantiPalomares.MaxLength = 100;
            this.txtCantiPalomares.Multiline = false;
            this.txtCantiPalomares.Name = "txtCantiPalomares";
            this.txtCantiPalomares.Padding = new System.Windows.Forms.Padding(4);
            this.txtCantiPalomares.PasswordChar = '\0';
            this.txtCantiPalomares.Size = new System.Drawing.Size(50, 23);
            this.txtCantiPalomares.TabIndex = 21;
            this.txtCantiPalomares.TabStop = false;
            this.txtCantiPalomares.ReadOnly = true;
            this.txtCantiPalomares.UseSystemPasswordChar = false;
            // 
            // txtTorneo
            // 
            this.txtTorneo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTorneo.Location = new System.Drawing.Point(125, 92);
            this.txtTorneo.Name = "txtTorneo";
            this.txtTorneo.Size = new System.Drawing.Size(116, 16);
            this.txtTorneo.TabIndex = 29;
            this.txtTorneo.Text = "Campeonato";
            // 
            // txtTorne
            // 
            this.txtTorne.Location = new System.Drawing.Point(246, 91);
            this.txtTorne.MaxLength = 100;
            this.txtTorne.Multiline = false;
            this.txtTorne.Name = "txtTorne";
            this.txtTorne.Padding = new System.Windows.Forms.Padding(4);
            this.txtTorne.PasswordChar = '\0';
            this.txtTorne.Size = new System.Drawing.Size(175, 23);
            this.txtTorne.TabIndex = 21;
            this.txtTorne.TabStop = false;
            this.txtTorne.ReadOnly = true;
            this.txtTorne.UseSystemPasswordChar = false;
            // 
            // lblLinea
            // 
            this.lblLinea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinea.Location = new System.Drawing.Point(124, 112);
            this.lblLinea.Name = "lblLinea";
            this.lblLinea.Size = new System.Drawing.Size(116, 17);
            this.lblLinea.TabIndex = 30;
            this.lblLinea.Text = "Línea";
            // 
            // txtLinea
            // 
            this.txtLinea.Location = new System.Drawing.Point(246, 111);
            this.txtLinea.MaxLength = 100;
            this.txtLinea.Multiline = false;
            this.txtLinea.Name = "txtLinea";
            this.txtLinea.Padding = new System.Windows.Forms.Padding(4);
            this.txtLinea.PasswordChar = '\0';
            this.txtLinea.ReadOnly = false;
            this.txtLinea.Size = new System.Drawing.Size(175, 23);
            this.txtLinea.TabIndex = 22;
            this.txtLinea.TabStop = false;
            this.txtLinea.ReadOnly = true;
            this.txtLinea.UseSystemPasswordChar = false;
            // 
            // txtSubLinea
            // 
            this.txtSubLinea.Location = new System.Drawing.Point(246, 131);
            this.txtSubLinea.MaxLength = 100;
            this.txtSubLinea.Multiline = false;
            this.txtSubLinea.Name = "txtSubLinea";
            this.txtSubLinea.Padding = new System.Windows.Forms.Padding(4);
            this.txtSubLinea.PasswordChar = '\0';
            this.txtSubLinea.ReadOnly = false;
            this.txtSubLinea.Size = new System.Drawing.Size(175, 23);
            this.txtSubLinea.TabIndex = 23;
            this.txtSubLinea.TabStop = false;
            this.txtSubLinea.ReadOnly = true;
            this.txtSubLinea.UseSystemPasswordChar = false;
            //
            // lblSubLinea
            // 
            this.lblSubLinea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubLinea.Location = new System.Drawing.Point(125, 136);
            this.lblSubLinea.Name = "lblSubLinea";
            this.lblSubLinea.Size = new System.Drawing.Size(116, 13);
            this.lblSubLinea.TabIndex = 31;
            this.lblSubLinea.Text = "Categoría";
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new System.Drawing.Point(126, 49);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(169, 20);
            this.lblTitulo.TabIndex = 8;
            this.lblTitulo.Text = "Tabla de Posiciones";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.InitialImage = global::Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.Location = new System.Drawing.Point(28, 36);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(78, 72);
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
            this.txtDetalle.Location = new System.Drawing.Point(237, 461);
            this.txtDetalle.Name = "txtDetalle";
            this.txtDetalle.OffsetPressedContent = true;
            this.txtDetalle.Size = new System.Drawing.Size(89, 24);
            this.txtDetalle.StretchImage = false;
            this.txtDetalle.TabIndex = 9;
            this.txtDetalle.Text = "Detalle";
            this.txtDetalle.TextDropShadow = false;            
            this.txtDetalle.Click += new System.EventHandler(this.txtDetalle_Click);

            // 
            // frmTablaPosiciones
            // 
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(442, 520);
            this.Controls.Add(this.txtDetalle);
            this.Controls.Add(this.lblTitulo);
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
            this.Name = "frmTablaPosiciones";
            this.Text = "Tabla de Posiciones";
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private RadGridView radGridView1;
        private Label lblTorneo;
        private Calnevik.WinControls.CalnevikButton btnImprimir;
        private Label radLabel5;
        private TextBox txtCantiPalomares;        
        private Label txtTorneo;
        private TextBox txtTorne;
        private Label lblLinea;
        private TextBox txtLinea;
        private Label lblSubLinea;
        private TextBox txtSubLinea;
        private Label lblTitulo;
        private PictureBox pictureBox1;
        private Calnevik.WinControls.CalnevikButton txtDetalle;
    }
}
