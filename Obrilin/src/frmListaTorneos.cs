/*
 * Shows every tournament in a read-only grid and opens one standings window for the selected row.
 * The grid is filled when the form loads: the Load handler first binds the competition-type combo
 * column to a key/value list, then loads the tournament rows through CargarGrilla. Each button
 * handler follows the same pattern. It reads idTorneo from the grid's current row, builds a
 * results form for that tournament, centers it and shows it without blocking this form. Errors are
 * never rethrown from handlers: the two Obrilin exception types show their MensajePublico, and any
 * other exception shows its Message, in a message box titled "Obrilin".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Calnevik.WinControls;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Obrilin.Exceptions;

namespace Obrilin
{
    public class frmListaTorneos : CalnevikSoftForm
    {
        /// <summary>
        /// Its current row is the only source of the tournament id that every button handler passes
        /// to the results forms.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView radGridView1;
        private CalnevikButton btnTablaDePosiciones;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Label lblTorneo;
        private CalnevikButton btnTablaPorCantPuestos;
        private CalnevikButton btnTablaPorPuntosPaloma;
        private CalnevikButton btnLimitado;
        private CalnevikButton btnEspecial;
        private CalnevikButton calnevikButton1;
        private CalnevikButton calnevikButton2;

        private System.ComponentModel.IContainer components = null;

        public frmListaTorneos()
        {
            try
            {
                InitializeComponent();
                // Set after InitializeComponent because the grid element exists only once the
                // designer code has built the grid.
                this.radGridView1.GridElement.RowHeight = 18;
                // Loading data is deferred to the Load event, so the constructor only builds
                // controls; a failure here is reported in a message box and the form is still
                // created.
                this.Load += new EventHandler(Form1_Load);

            }
            catch (ObrilinFuncException e) { MessageBox.Show(e.MensajePublico, "Obrilin"); }
            catch (ObrilinTechException t) { MessageBox.Show(t.MensajePublico, "Obrilin"); }
            catch (Exception e) { MessageBox.Show(e.Message, "Obrilin"); }
        }

        /// <summary>
        /// Defines five columns bound by FieldName. The id column is hidden, and the competition
        /// column is a combo whose display and value members stay null until the Load handler fills
        /// them. Three of the buttons start hidden (btnTablaPorCantPuestos, btnEspecial,
        /// calnevikButton2), so only four table choices are visible.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn3 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn3 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor8 = new Telerik.WinControls.Data.SortDescriptor();
            this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.btnTablaDePosiciones = new Calnevik.WinControls.CalnevikButton();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.lblTorneo = new System.Windows.Forms.Label();
            this.btnTablaPorCantPuestos = new Calnevik.WinControls.CalnevikButton();
            this.btnTablaPorPuntosPaloma = new Calnevik.WinControls.CalnevikButton();
            this.btnLimitado = new Calnevik.WinControls.CalnevikButton();
            this.btnEspecial = new Calnevik.WinControls.CalnevikButton();
            this.calnevikButton1 = new Calnevik.WinControls.CalnevikButton();
            this.calnevikButton2 = new Calnevik.WinControls.CalnevikButton();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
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
            this.radGridView1.Location = new System.Drawing.Point(12, 55);
            // 
            // 
            // 
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.AllowDeleteRow = false;
            this.radGridView1.MasterTemplate.AllowEditRow = false;
            gridViewTextBoxColumn3.FieldName = "idTorneo";
            gridViewTextBoxColumn3.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn3.HeaderText = "Id Torneo";
            gridViewTextBoxColumn3.IsVisible = false;
            gridViewTextBoxColumn3.Name = "IdTorneo";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 58;
            gridViewTextBoxColumn4.FieldName = "Nombre";
            gridViewTextBoxColumn4.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn4.HeaderText = "Nombre";
            gridViewTextBoxColumn4.Name = "Nombre";
            gridViewTextBoxColumn4.Width = 192;
            gridViewTextBoxColumn5.FieldName = "idEstado";
            gridViewTextBoxColumn5.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn5.HeaderText = "Estado";
            gridViewTextBoxColumn5.Name = "Estado";
            gridViewTextBoxColumn5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn5.Width = 123;
            gridViewDecimalColumn3.DataType = typeof(decimal);
            gridViewDecimalColumn3.FieldName = "idTipoCalculo";
            gridViewDecimalColumn3.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDecimalColumn3.HeaderText = "Tipo de Cálculo";
            gridViewDecimalColumn3.Name = "TipoCalculo";
            gridViewDecimalColumn3.ReadOnly = true;
            gridViewDecimalColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewDecimalColumn3.Width = 110;
            gridViewComboBoxColumn3.DisplayMember = null;
            gridViewComboBoxColumn3.FieldName = "IdCompeticion";
            gridViewComboBoxColumn3.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewComboBoxColumn3.HeaderText = "Tipo de Competición";
            gridViewComboBoxColumn3.Name = "TipoCompeticion";
            gridViewComboBoxColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewComboBoxColumn3.ValueMember = null;
            gridViewComboBoxColumn3.Width = 133;
            this.radGridView1.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewDecimalColumn3,
            gridViewComboBoxColumn3});
            sortDescriptor8.PropertyName = "CantiPalomas";
            this.radGridView1.MasterTemplate.SortDescriptors.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor8});
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.ReadOnly = true;
            this.radGridView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radGridView1.RootElement.ForeColor = System.Drawing.Color.Black;
            this.radGridView1.RootElement.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.ShowGroupPanel = false;
            this.radGridView1.Size = new System.Drawing.Size(583, 301);
            this.radGridView1.TabIndex = 0;
            this.radGridView1.Text = "radGridView1";
            // 
            // btnTablaDePosiciones
            // 
            this.btnTablaDePosiciones.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnTablaDePosiciones.FocusRectangleEnabled = true;
            this.btnTablaDePosiciones.Image = null;
            this.btnTablaDePosiciones.ImageBorderColor = System.Drawing.Color.White;
            this.btnTablaDePosiciones.ImageBorderEnabled = false;
            this.btnTablaDePosiciones.ImageDropShadow = true;
            this.btnTablaDePosiciones.ImageFocused = null;
            this.btnTablaDePosiciones.ImageInactive = null;
            this.btnTablaDePosiciones.ImageMouseOver = null;
            this.btnTablaDePosiciones.ImageNormal = null;
            this.btnTablaDePosiciones.ImagePressed = null;
            this.btnTablaDePosiciones.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnTablaDePosiciones.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnTablaDePosiciones.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnTablaDePosiciones.Location = new System.Drawing.Point(17, 359);
            this.btnTablaDePosiciones.Name = "btnTablaDePosiciones";
            this.btnTablaDePosiciones.OffsetPressedContent = true;
            this.btnTablaDePosiciones.Size = new System.Drawing.Size(221, 24);
            this.btnTablaDePosiciones.StretchImage = false;
            this.btnTablaDePosiciones.TabIndex = 3;
            this.btnTablaDePosiciones.Text = "Tabla de Posiciones del Campeonato";
            this.btnTablaDePosiciones.TextDropShadow = false;
            this.btnTablaDePosiciones.Click += new System.EventHandler(this.btnTablaDePosiciones_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new System.Drawing.Point(13, 26);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(349, 26);
            this.lblTitulo.TabIndex = 4;
            this.lblTitulo.Text = "Tablas de Posiciones de Campeonatos";
            // 
            // lblTorneo
            // 
            this.lblTorneo.Location = new System.Drawing.Point(0, 0);
            this.lblTorneo.Name = "lblTorneo";
            this.lblTorneo.Size = new System.Drawing.Size(2, 2);
            this.lblTorneo.TabIndex = 0;
            // 
            // btnTablaPorCantPuestos
            // 
            this.btnTablaPorCantPuestos.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnTablaPorCantPuestos.FocusRectangleEnabled = true;
            this.btnTablaPorCantPuestos.Image = null;
            this.btnTablaPorCantPuestos.ImageBorderColor = System.Drawing.Color.White;
            this.btnTablaPorCantPuestos.ImageBorderEnabled = false;
            this.btnTablaPorCantPuestos.ImageDropShadow = true;
            this.btnTablaPorCantPuestos.ImageFocused = null;
            this.btnTablaPorCantPuestos.ImageInactive = null;
            this.btnTablaPorCantPuestos.ImageMouseOver = null;
            this.btnTablaPorCantPuestos.ImageNormal = null;
            this.btnTablaPorCantPuestos.ImagePressed = null;
            this.btnTablaPorCantPuestos.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnTablaPorCantPuestos.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnTablaPorCantPuestos.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnTablaPorCantPuestos.Location = new System.Drawing.Point(244, 389);
            this.btnTablaPorCantPuestos.Name = "btnTablaPorCantPuestos";
            this.btnTablaPorCantPuestos.OffsetPressedContent = true;
            this.btnTablaPorCantPuestos.Size = new System.Drawing.Size(221, 24);
            this.btnTablaPorCantPuestos.StretchImage = false;
            this.btnTablaPorCantPuestos.TabIndex = 5;
            this.btnTablaPorCantPuestos.Text = "Tabla Por Cantidad Puestos Por Palomar";
            this.btnTablaPorCantPuestos.TextDropShadow = false;
            this.btnTablaPorCantPuestos.Visible = false;
            this.btnTablaPorCantPuestos.Click += new System.EventHandler(this.calnevikButton1_Click);
            // 
            // btnTablaPorPuntosPaloma
            // 
            this.btnTablaPorPuntosPaloma.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnTablaPorPuntosPaloma.FocusRectangleEnabled = true;
            this.btnTablaPorPuntosPaloma.Image = null;
            this.btnTablaPorPuntosPaloma.ImageBorderColor = System.Drawing.Color.White;
            this.btnTablaPorPuntosPaloma.ImageBorderEnabled = false;
            this.btnTablaPorPuntosPaloma.ImageDropShadow = true;
            this.btnTablaPorPuntosPaloma.ImageFocused = null;
            this.btnTablaPorPuntosPaloma.ImageInactive = null;
            this.btnTablaPorPuntosPaloma.ImageMouseOver = null;
            this.btnTablaPorPuntosPaloma.ImageNormal = null;
            this.btnTablaPorPuntosPaloma.ImagePressed = null;
            this.btnTablaPorPuntosPaloma.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnTablaPorPuntosPaloma.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnTablaPorPuntosPaloma.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnTablaPorPuntosPaloma.Location = new System.Drawing.Point(17, 389);
            this.btnTablaPorPuntosPaloma.Name = "btnTablaPorPuntosPaloma";
            this.btnTablaPorPuntosPaloma.OffsetPressedContent = true;
            this.btnTablaPorPuntosPaloma.Size = new System.Drawing.Size(221, 24);
            this.btnTablaPorPuntosPaloma.StretchImage = false;
            this.btnTablaPorPuntosPaloma.TabIndex = 6;
            this.btnTablaPorPuntosPaloma.Text = "Tabla de Puntos Por Paloma Por Palomar";
            this.btnTablaPorPuntosPaloma.TextDropShadow = false;
            this.btnTablaPorPuntosPaloma.Click += new System.EventHandler(this.calnevikButton2_Click);
            // 
            // btnLimitado
            // 
            this.btnLimitado.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnLimitado.FocusRectangleEnabled = true;
            this.btnLimitado.Image = null;
            this.btnLimitado.ImageBorderColor = System.Drawing.Color.White;
            this.btnLimitado.ImageBorderEnabled = false;
            this.btnLimitado.ImageDropShadow = true;
            this.btnLimitado.ImageFocused = null;
            this.btnLimitado.ImageInactive = null;
            this.btnLimitado.ImageMouseOver = null;
            this.btnLimitado.ImageNormal = null;
            this.btnLimitado.ImagePressed = null;
            this.btnLimitado.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnLimitado.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnLimitado.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnLimitado.Location = new System.Drawing.Point(17, 450);
            this.btnLimitado.Name = "btnLimitado";
            this.btnLimitado.OffsetPressedContent = true;
            this.btnLimitado.Size = new System.Drawing.Size(221, 24);
            this.btnLimitado.StretchImage = false;
            this.btnLimitado.TabIndex = 7;
            this.btnLimitado.Text = "Tabla de Posiciones del Limitado";
            this.btnLimitado.TextDropShadow = false;
            this.btnLimitado.Click += new System.EventHandler(this.btnLimitado_Click);
            // 
            // btnEspecial
            // 
            this.btnEspecial.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnEspecial.FocusRectangleEnabled = true;
            this.btnEspecial.Image = null;
            this.btnEspecial.ImageBorderColor = System.Drawing.Color.White;
            this.btnEspecial.ImageBorderEnabled = false;
            this.btnEspecial.ImageDropShadow = true;
            this.btnEspecial.ImageFocused = null;
            this.btnEspecial.ImageInactive = null;
            this.btnEspecial.ImageMouseOver = null;
            this.btnEspecial.ImageNormal = null;
            this.btnEspecial.ImagePressed = null;
            this.btnEspecial.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnEspecial.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnEspecial.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnEspecial.Location = new System.Drawing.Point(244, 450);
            this.btnEspecial.Name = "btnEspecial";
            this.btnEspecial.OffsetPressedContent = true;
            this.btnEspecial.Size = new System.Drawing.Size(221, 24);
            this.btnEspecial.StretchImage = false;
            this.btnEspecial.TabIndex = 8;
            this.btnEspecial.Text = "Tabla de Posiciones del Especial";
            this.btnEspecial.TextDropShadow = false;
            this.btnEspecial.Visible = false;
            this.btnEspecial.Click += new System.EventHandler(this.btnEspecial_Click);
            // 
            // calnevikButton1
            // 
            this.calnevikButton1.BorderColor = System.Drawing.Color.DarkBlue;
            this.calnevikButton1.FocusRectangleEnabled = true;
            this.calnevikButton1.Image = null;
            this.calnevikButton1.ImageBorderColor = System.Drawing.Color.White;
            this.calnevikButton1.ImageBorderEnabled = false;
            this.calnevikButton1.ImageDropShadow = true;
            this.calnevikButton1.ImageFocused = null;
            this.calnevikButton1.ImageInactive = null;
            this.calnevikButton1.ImageMouseOver = null;
            this.calnevikButton1.ImageNormal = null;
            this.calnevikButton1.ImagePressed = null;
            this.calnevikButton1.InnerBorderColor = System.Drawing.Color.LightGray;
            this.calnevikButton1.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.calnevikButton1.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.calnevikButton1.Location = new System.Drawing.Point(17, 419);
            this.calnevikButton1.Name = "calnevikButton1";
            this.calnevikButton1.OffsetPressedContent = true;
            this.calnevikButton1.Size = new System.Drawing.Size(221, 24);
            this.calnevikButton1.StretchImage = false;
            this.calnevikButton1.TabIndex = 10;
            this.calnevikButton1.Text = "Tabla de Puntos Por Paloma";
            this.calnevikButton1.TextDropShadow = false;
            this.calnevikButton1.Click += new System.EventHandler(this.calnevikButton1_Click_1);
            // 
            // calnevikButton2
            // 
            this.calnevikButton2.BorderColor = System.Drawing.Color.DarkBlue;
            this.calnevikButton2.FocusRectangleEnabled = true;
            this.calnevikButton2.Image = null;
            this.calnevikButton2.ImageBorderColor = System.Drawing.Color.White;
            this.calnevikButton2.ImageBorderEnabled = false;
            this.calnevikButton2.ImageDropShadow = true;
            this.calnevikButton2.ImageFocused = null;
            this.calnevikButton2.ImageInactive = null;
            this.calnevikButton2.ImageMouseOver = null;
            this.calnevikButton2.ImageNormal = null;
            this.calnevikButton2.ImagePressed = null;
            this.calnevikButton2.InnerBorderColor = System.Drawing.Color.LightGray;
            this.calnevikButton2.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.calnevikButton2.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.calnevikButton2.Location = new System.Drawing.Point(244, 419);
            this.calnevikButton2.Name = "calnevikButton2";
            this.calnevikButton2.OffsetPressedContent = true;
            this.calnevikButton2.Size = new System.Drawing.Size(221, 24);
            this.calnevikButton2.StretchImage = false;
            this.calnevikButton2.TabIndex = 9;
            this.calnevikButton2.Text = "Tabla Por Cantidad Puestos ";
            this.calnevikButton2.TextDropShadow = false;
            this.calnevikButton2.Visible = false;
            this.calnevikButton2.Click += new System.EventHandler(this.calnevikButton2_Click_1);
            // 
            // frmListaTorneos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(619, 503);
            this.Controls.Add(this.calnevikButton1);
            this.Controls.Add(this.calnevikButton2);
            this.Controls.Add(this.btnEspecial);
            this.Controls.Add(this.btnLimitado);
            this.Controls.Add(this.btnTablaPorPuntosPaloma);
            this.Controls.Add(this.btnTablaPorCantPuestos);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.btnTablaDePosiciones);
            this.Controls.Add(this.radGridView1);
            this.Name = "frmListaTorneos";
            this.Text = "Tablas de Posiciones de los Campeonatos";
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // The combo column is given its lookup list before the rows are bound. Each row's
                // IdCompeticion is then matched against the list's Key and shown as its Value
                // text.
                this.Text = "Tablas de Posiciones de los Campeonatos";
                ((GridViewComboBoxColumn)this.radGridView1.Columns["TipoCompeticion"]).DataSource = AdmTorneos.ObtenerTiposDeTorneo();
                ((GridViewComboBoxColumn)this.radGridView1.Columns["TipoCompeticion"]).DisplayMember = "Value";
                ((GridViewComboBoxColumn)this.radGridView1.Columns["TipoCompeticion"]).ValueMember = "Key";

                // Exceptions from CargarGrilla surface here and are shown to the user, leaving the
                // grid empty.
                CargarGrilla();
                this.radGridView1.GridElement.CellSpacing = -1;

            }
            catch (ObrilinFuncException ex) { MessageBox.Show(ex.MensajePublico, "Obrilin"); }
            catch (ObrilinTechException t) { MessageBox.Show(t.MensajePublico, "Obrilin"); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Obrilin"); }
        }

        /// <summary>
        /// Se abre la ventana de la tabla de posiciones del Torneo Seleccionado en la primera columna de la grilla
        /// </summary>
        private void btnTablaDePosiciones_Click(object sender, EventArgs e)
        {
            // An empty selection is turned into an ObrilinFuncException and caught a few lines
            // below, so the user only sees the message. The same shape repeats in every handler.
            try { 
                // Proválido si hay un torneo seleccionado
                if(this.radGridView1.CurrentRow!=null)
                {   
                    // Convert.ToInt32 turns a null cell value into 0. A non-numeric value throws,
                    // and the general catch shows its Message.
                    int idTorneo=Convert.ToInt32(this.radGridView1.CurrentRow.Cells["idTorneo"].Value);
                    // NORMAL selects the general standings. btnLimitado and btnEspecial open this
                    // same form type with LIMITADO and ESPECIAL instead.
                    frmTablaPosiciones frm = new frmTablaPosiciones(frmTablaPosiciones.TipoTabla.TORNEO,idTorneo,Resultado.TipoDeResultado.NORMAL);
                    frm.StartPosition =FormStartPosition.CenterScreen;
                    // Show is non-modal, so several tables for different tournaments can stay open
                    // while this list remains usable.
                    frm.Show();
                }
                else 
                    throw new ObrilinFuncException("Debe Seleccionar un campeonato");
            }
            catch (ObrilinFuncException ex) { MessageBox.Show(ex.MensajePublico, "Obrilin"); }
            catch (ObrilinTechException t) { MessageBox.Show(t.MensajePublico, "Obrilin"); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Obrilin"); }        
        }

        /// <summary>
        /// Runs from the visible btnTablaPorPuntosPaloma button and opens the
        /// points-per-pigeon-per-loft table for the selected tournament.
        /// </summary>
        private void calnevikButton2_Click(object sender, EventArgs e)
        {
            try
            {
                // Pro si hay un torneo seleccionado
                if (this.radGridView1.CurrentRow != null)
                {
                    int idTorneo = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["idTorneo"].Value);
                    frmTablaPosicionesPorPuntosPalomaPorPalomar frm = new frmTablaPosicionesPorPuntosPalomaPorPalomar(frmTablaPosicionesPorPuntosPalomaPorPalomar.TipoTabla.TORNEO, idTorneo);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.Show();
                }
                else
                    throw new ObrilinFuncException("Debe Seleccionar un campeonato");
            }
            catch (ObrilinFuncException ex) { MessageBox.Show(ex.MensajePublico, "Obrilin"); }
            catch (ObrilinTechException t) { MessageBox.Show(t.MensajePublico, "Obrilin"); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Obrilin"); }
        }

        /// <summary>
        /// Runs from btnTablaPorCantPuestos, which starts hidden, so this handler only fires if
        /// that button is made visible.
        /// </summary>
        private void calnevikButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // Pro si hay un torneo seleccionado
                if (this.radGridView1.CurrentRow != null)
                {
                    int idTorneo = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["idTorneo"].Value);
                    frmTablaPosicionesPorPalomaPorPalomar frm = new frmTablaPosicionesPorPalomaPorPalomar(frmTablaPosicionesPorPalomaPorPalomar.TipoTabla.TORNEO, idTorneo);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.Show();
                }
                else
                    throw new ObrilinFuncException("Debe Seleccionar un campeonato");
            }
            catch (ObrilinFuncException ex) { MessageBox.Show(ex.MensajePublico, "Obrilin"); }
            catch (ObrilinTechException t) { MessageBox.Show(t.MensajePublico, "Obrilin"); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Obrilin"); }        
        }

        /// <summary>
        /// Wired to calnevikButton1: points per pigeon.
        /// </summary>
        private void calnevikButton1_Click_1(object sender, EventArgs e)
        {
             try
            {
                // Pro si hay un torneo seleccionado
                if (this.radGridView1.CurrentRow != null)
                {
                    int idTorneo = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["idTorneo"].Value);
                    // Opens the per-pigeon points table scoped to the whole tournament, as the
                    // TORNEO table type requests.
                    frmTablaPosicionesPorPuntosPaloma frm = new frmTablaPosicionesPorPuntosPaloma(frmTablaPosicionesPorPuntosPaloma.TipoTabla.TORNEO, idTorneo);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.Show();
                }
                else
                    throw new ObrilinFuncException("Debe Seleccionar un campeonato");
            }
            catch (ObrilinFuncException ex) { MessageBox.Show(ex.MensajePublico, "Obrilin"); }
            catch (ObrilinTechException t) { MessageBox.Show(t.MensajePublico, "Obrilin"); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Obrilin"); }        
        }

        /// <summary>
        /// Wired to calnevikButton2, which is hidden at design time: places count table.
        /// </summary>
        private void calnevikButton2_Click_1(object sender, EventArgs e)
        {

              try
            {
                // Proválido si hay un torneo seleccionado
                if (this.radGridView1.CurrentRow != null)
                {
                    int idTorneo = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["idTorneo"].Value);
                    // Opens frmTablaPosicionesPorPaloma for the selected tournament in its TORNEO
                    // mode.
                    frmTablaPosicionesPorPaloma frm = new frmTablaPosicionesPorPaloma(frmTablaPosicionesPorPaloma.TipoTabla.TORNEO, idTorneo);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.Show();
                }
                else
                    throw new ObrilinFuncException("Debe Seleccionar un campeonato");
            }
            catch (ObrilinFuncException ex) { MessageBox.Show(ex.MensajePublico, "Obrilin"); }
            catch (ObrilinTechException t) { MessageBox.Show(t.MensajePublico, "Obrilin"); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Obrilin"); }        
        }

        /// <summary>
        /// Opens the same standings form as btnTablaDePosiciones_Click, and only the LIMITADO
        /// result type differs.
        /// </summary>
        private void btnLimitado_Click(object sender, EventArgs e)
        {
            try
            {
                // Proválido si hay un torneo seleccionado
                if (this.radGridView1.CurrentRow != null)
                {
                    int idTorneo = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["idTorneo"].Value);
                    frmTablaPosiciones frm = new frmTablaPosiciones(frmTablaPosiciones.TipoTabla.TORNEO, idTorneo, Resultado.TipoDeResultado.LIMITADO);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.Show();
                }
                else
                    throw new ObrilinFuncException("Debe Seleccionar un campeonato");
            }
            catch (ObrilinFuncException ex) { MessageBox.Show(ex.MensajePublico, "Obrilin"); }
            catch (ObrilinTechException t) { MessageBox.Show(t.MensajePublico, "Obrilin"); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Obrilin"); }        
        }

        /// <summary>
        /// btnEspecial starts hidden, so this runs only once that button is shown. It passes
        /// ESPECIAL to the shared standings form.
        /// </summary>
        private void btnEspecial_Click(object sender, EventArgs e)
        {
            try { 
                // Proválido si hay un torneo seleccionado
                if(this.radGridView1.CurrentRow!=null)
                {   
                    int idTorneo = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["idTorneo"].Value);
                    frmTablaPosiciones frm = new frmTablaPosiciones(frmTablaPosiciones.TipoTabla.TORNEO, idTorneo, Resultado.TipoDeResultado.ESPECIAL);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.Show();
                }
                else
                    throw new ObrilinFuncException("Debe Seleccionar un campeonato.");
            }
            catch (ObrilinFuncException ex) { MessageBox.Show(ex.MensajePublico, "Obrilin"); }
            catch (ObrilinTechException t) { MessageBox.Show(t.MensajePublico, "Obrilin"); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Obrilin"); }        
        }

        /// <summary>
        /// Replaces the grid's DataSource with the full tournament list. Each catch rethrows what
        /// it caught, so failures reach the caller (Form1_Load), which shows them.
        /// </summary>
        private void CargarGrilla()
        {
            try { this.radGridView1.DataSource = AdmTorneos.ObtenerTorneosTodos(); }
            catch (ObrilinFuncException e) { throw e; }
            catch (ObrilinTechException t) { throw t; }
            catch (Exception e) { throw e; }
        }
    }
}
