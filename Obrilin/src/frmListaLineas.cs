/*
 * Lists lines in a read-only Telerik grid and opens standings windows for the line the user has
 * selected. Loading happens in the form's Load event: `Form1_Load` calls `CargarGrilla`, which
 * binds the grid to whatever `AdmLineas.ObtenerListadoLineas` returns. Each button handler reads
 * the hidden `idLinea` cell of the grid's current row and opens one standings form, positioned in
 * the center of the screen. Three of those standings views come from `frmTablaPosiciones`, each
 * with a different `TipoDeResultado`; the others use per-pigeon forms. The handlers share only the
 * grid's current row, and each one catches its own errors and shows them in a message box titled
 * "Obrilin".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calnevik.WinControls;
using Calnevik.Exceptions;
using Obrilin.Exceptions;
using Obrilin.Administradores.Entidad;
using Obrilin.Administradores.Actividad;
using static Obrilin.Entidades.Resultado;

namespace Obrilin
{
    /// <summary>
    /// Window derived from `CalnevikSoftForm`. Its controls exist only after `InitializeComponent`
    /// runs, so any code that touches them must come after that call.
    /// </summary>
    public class frmListaLineas : CalnevikSoftForm
    {
        #region Designer
        /// <summary>
        /// Grid whose columns bind by `FieldName` to the properties of the listed items. The
        /// `idLinea` column is hidden, but every button handler reads its cell to know which line
        /// to open.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView radGridView1;
        private CalnevikButton btnTablaDePosiciones;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Label lblTorneo;
        private Calnevik.WinControls.CalnevikButton btnTablaPorPuntosPaloma;
        private Calnevik.WinControls.CalnevikButton btnTablaPorCantPuestos;
        private CalnevikButton btnEspecial;
        private CalnevikButton btnLimitado;
        private CalnevikButton calnevikButton1;
        private CalnevikButton calnevikButton2;
        private System.ComponentModel.IContainer components = null;
        #endregion 

        /// <summary>
        /// Builds the controls, adjusts the grid, and subscribes to Load so the data is fetched
        /// when the form is first shown rather than here. Any exception is shown to the user
        /// instead of being propagated, so the caller still gets an instance even if setup fails
        /// partway.
        /// </summary>
        public frmListaLineas()
        {
            try 
            {
                InitializeComponent();
                // Set after `InitializeComponent` because `GridElement` belongs to the grid, which
                // does not exist before that call.
                radGridView1.GridElement.RowHeight = 18;
                this.Load += new EventHandler(Form1_Load);
            }
            catch (ObrilinFuncException ObrilinFuncEx)
            {
                MessageBox.Show(ObrilinFuncEx.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException ObrilinTechEx)
            {
                MessageBox.Show(ObrilinTechEx.MensajePublico, "Obrilin");
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Obrilin");
            }
        }
        
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates four grid columns and the buttons. The grid forbids adding, deleting and editing
        /// rows, but filtering is enabled. Three buttons start with `Visible` set to false:
        /// `btnTablaPorCantPuestos`, `btnEspecial` and `calnevikButton2`. Their handlers can only
        /// run if something makes them visible.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor1 = new Telerik.WinControls.Data.SortDescriptor();
            this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.btnTablaDePosiciones = new Calnevik.WinControls.CalnevikButton();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.lblTorneo = new System.Windows.Forms.Label();
            this.btnTablaPorPuntosPaloma = new Calnevik.WinControls.CalnevikButton();
            this.btnTablaPorCantPuestos = new Calnevik.WinControls.CalnevikButton();
            this.btnEspecial = new Calnevik.WinControls.CalnevikButton();
            this.btnLimitado = new Calnevik.WinControls.CalnevikButton();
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
            this.radGridView1.Location = new System.Drawing.Point(12, 60);
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.AllowDeleteRow = false;
            this.radGridView1.MasterTemplate.AllowEditRow = false;
            gridViewTextBoxColumn1.FieldName = "idLinea";
            gridViewTextBoxColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn1.HeaderText = "Id Linea";
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "IdLinea";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 58;
            gridViewTextBoxColumn2.FieldName = "Nombre";
            gridViewTextBoxColumn2.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn2.HeaderText = "Nombre";
            gridViewTextBoxColumn2.Name = "Nombre";
            gridViewTextBoxColumn2.Width = 233;
            gridViewTextBoxColumn3.FieldName = "ano";
            gridViewTextBoxColumn3.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn3.HeaderText = "Año";
            gridViewTextBoxColumn3.Name = "Ano";
            gridViewTextBoxColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn3.Width = 123;
            gridViewDecimalColumn1.DataType = typeof(decimal);
            gridViewDecimalColumn1.FieldName = "Torneo";
            gridViewDecimalColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDecimalColumn1.HeaderText = "Torneo";
            gridViewDecimalColumn1.Name = "Torneo";
            gridViewDecimalColumn1.ReadOnly = true;
            gridViewDecimalColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewDecimalColumn1.Width = 195;
            this.radGridView1.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.radGridView1.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.radGridView1.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.radGridView1.MasterTemplate.Columns.Add(gridViewDecimalColumn1);
            this.radGridView1.MasterTemplate.EnableFiltering = true;
            sortDescriptor1.PropertyName = "CantiPalomas";
            this.radGridView1.MasterTemplate.SortDescriptors.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor1});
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
            this.btnTablaDePosiciones.Location = new System.Drawing.Point(14, 381);
            this.btnTablaDePosiciones.Name = "btnTablaDePosiciones";
            this.btnTablaDePosiciones.OffsetPressedContent = true;
            this.btnTablaDePosiciones.Size = new System.Drawing.Size(221, 24);
            this.btnTablaDePosiciones.StretchImage = false;
            this.btnTablaDePosiciones.TabIndex = 3;
            this.btnTablaDePosiciones.Text = "Tabla de Posiciones de la Línea";
            this.btnTablaDePosiciones.TextDropShadow = false;
            this.btnTablaDePosiciones.Click += new System.EventHandler(this.btnTablaDePosiciones_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new System.Drawing.Point(14, 29);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(285, 26);
            this.lblTitulo.TabIndex = 4;
            this.lblTitulo.Text = "Tablas de Posiciones de Líneas";
            // 
            // lblTorneo
            // 
            this.lblTorneo.Location = new System.Drawing.Point(0, 0);
            this.lblTorneo.Name = "lblTorneo";
            this.lblTorneo.Size = new System.Drawing.Size(2, 2);
            this.lblTorneo.TabIndex = 0;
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
            this.btnTablaPorPuntosPaloma.Location = new System.Drawing.Point(14, 411);
            this.btnTablaPorPuntosPaloma.Name = "btnTablaPorPuntosPaloma";
            this.btnTablaPorPuntosPaloma.OffsetPressedContent = true;
            this.btnTablaPorPuntosPaloma.Size = new System.Drawing.Size(221, 24);
            this.btnTablaPorPuntosPaloma.StretchImage = false;
            this.btnTablaPorPuntosPaloma.TabIndex = 8;
            this.btnTablaPorPuntosPaloma.Text = "Tabla de Posiciones de Puntos Por Paloma";
            this.btnTablaPorPuntosPaloma.TextDropShadow = false;
            this.btnTablaPorPuntosPaloma.Click += new System.EventHandler(this.btnTablaPorPuntosPaloma_Click);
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
            this.btnTablaPorCantPuestos.Location = new System.Drawing.Point(241, 411);
            this.btnTablaPorCantPuestos.Name = "btnTablaPorCantPuestos";
            this.btnTablaPorCantPuestos.OffsetPressedContent = true;
            this.btnTablaPorCantPuestos.Size = new System.Drawing.Size(221, 24);
            this.btnTablaPorCantPuestos.StretchImage = false;
            this.btnTablaPorCantPuestos.TabIndex = 7;
            this.btnTablaPorCantPuestos.Text = "Tabla de Posiciones Por Cantidad Puestos";
            this.btnTablaPorCantPuestos.TextDropShadow = false;
            this.btnTablaPorCantPuestos.Visible = false;
            this.btnTablaPorCantPuestos.Click += new System.EventHandler(this.btnTablaPorCantPuestos_Click);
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
            this.btnEspecial.Location = new System.Drawing.Point(241, 471);
            this.btnEspecial.Name = "btnEspecial";
            this.btnEspecial.OffsetPressedContent = true;
            this.btnEspecial.Size = new System.Drawing.Size(221, 24);
            this.btnEspecial.StretchImage = false;
            this.btnEspecial.TabIndex = 12;
            this.btnEspecial.Text = "Tabla de Posiciones del Especial";
            this.btnEspecial.TextDropShadow = false;
            this.btnEspecial.Visible = false;
            this.btnEspecial.Click += new System.EventHandler(this.CalnevikButton_Click);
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
            this.btnLimitado.Location = new System.Drawing.Point(14, 471);
            this.btnLimitado.Name = "btnLimitado";
            this.btnLimitado.OffsetPressedContent = true;
            this.btnLimitado.Size = new System.Drawing.Size(221, 24);
            this.btnLimitado.StretchImage = false;
            this.btnLimitado.TabIndex = 11;
            this.btnLimitado.Text = "Tabla de Posiciones del Limitado";
            this.btnLimitado.TextDropShadow = false;
            this.btnLimitado.Click += new System.EventHandler(this.btnLimitado_Click);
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
            this.calnevikButton1.Location = new System.Drawing.Point(14, 441);
            this.calnevikButton1.Name = "calnevikButton1";
            this.calnevikButton1.OffsetPressedContent = true;
            this.calnevikButton1.Size = new System.Drawing.Size(221, 24);
            this.calnevikButton1.StretchImage = false;
            this.calnevikButton1.TabIndex = 14;
            this.calnevikButton1.Text = "Tabla de Puntos Por Paloma";
            this.calnevikButton1.TextDropShadow = false;
            this.calnevikButton1.Click += new System.EventHandler(this.CalnevikButton_Click_1);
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
            this.calnevikButton2.Location = new System.Drawing.Point(241, 441);
            this.calnevikButton2.Name = "calnevikButton2";
            this.calnevikButton2.OffsetPressedContent = true;
            this.calnevikButton2.Size = new System.Drawing.Size(221, 24);
            this.calnevikButton2.StretchImage = false;
            this.calnevikButton2.TabIndex = 13;
            this.calnevikButton2.Text = "Tabla Por Cantidad Puestos ";
            this.calnevikButton2.TextDropShadow = false;
            this.calnevikButton2.Visible = false;
            this.calnevikButton2.Click += new System.EventHandler(this.calnevikButton2_Click);
            // 
            // frmListaLineas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(613, 509);
            this.Controls.Add(this.calnevikButton1);
            this.Controls.Add(this.calnevikButton2);
            this.Controls.Add(this.btnEspecial);
            this.Controls.Add(this.btnLimitado);
            this.Controls.Add(this.btnTablaPorPuntosPaloma);
            this.Controls.Add(this.btnTablaPorCantPuestos);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.btnTablaDePosiciones);
            this.Controls.Add(this.radGridView1);
            this.Name = "frmListaLineas";
            this.Text = "Tabla de Posiciones de Líneas";
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        
        #region Métodos Locales
        
        /// <summary>
        /// Load handler. It is the single place where errors from `CargarGrilla` are turned into
        /// messages, because `CargarGrilla` rethrows everything it catches.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // If loading throws, the `CellSpacing` line below is skipped and the grid keeps no
                // data source.
                CargarGrilla();
                radGridView1.GridElement.CellSpacing = -1;
            }
            catch (ObrilinFuncException ObrilinFuncEx)
            {
                MessageBox.Show(ObrilinFuncEx.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException ObrilinTechEx)
            {
                MessageBox.Show(ObrilinTechEx.MensajePublico, "Obrilin");
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Obrilin");
            }
        }
      
        /// <summary>
        /// Opens the general standings for the selected line, using `TipoDeResultado.NORMAL`. The
        /// `btnLimitado` and `btnEspecial` handlers follow the same steps and differ only in the
        /// result type they pass.
        /// </summary>
        private void btnTablaDePosiciones_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null when the grid has no rows or no selection; the else branch
                // then raises a ObrilinFuncException so the user sees the "Debe Seleccionar una
                // Línea" message instead of a crash.
                if (radGridView1.CurrentRow != null)
                {
                    // `Convert.ToInt32` turns a null cell value into 0, and a non-numeric value
                    // throws a `FormatException`, which the generic catch shows as `Ex.Message`.
                    // For example, a cell holding 12 yields `idLinea` 12, which is passed to the
                    // standings form.
                    int idLinea = Convert.ToInt32(radGridView1.CurrentRow.Cells["idLinea"].Value);
                    
                    frmTablaPosiciones frmTP = new frmTablaPosiciones(frmTablaPosiciones.TipoTabla.LINEA, idLinea, TipoDeResultado.NORMAL);
                    frmTP.StartPosition = FormStartPosition.CenterScreen;
                    // `Show` is non-modal, so this list stays usable and several standings windows
                    // can be open at the same time, even for the same line.
                    frmTP.Show();

                }
                else
                    throw new ObrilinFuncException("Debe Seleccionar una Línea.");
            }
            catch (ObrilinFuncException ObrilinFuncEx)
            {
                MessageBox.Show(ObrilinFuncEx.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException ObrilinTechEx)
            {
                MessageBox.Show(ObrilinTechEx.MensajePublico, "Obrilin");
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Obrilin");
            }

        }
             
        /// <summary>
        /// Binds the grid to the line listing. It handles no errors itself: each catch rethrows, so
        /// callers such as `Form1_Load` decide how the error is presented.
        /// </summary>
        private void CargarGrilla()
        {
            try
            {
                radGridView1.DataSource = AdmLineas.ObtenerListadoLineas();
            }
            catch (ObrilinFuncException ObrilinFuncEx)
            {
                throw ObrilinFuncEx;
            }
            catch (ObrilinTechException ObrilinTechEx)
            {
                throw ObrilinTechEx;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Handler for the hidden `btnTablaPorCantPuestos` button. It opens the per-pigeon,
        /// per-loft table for the selected line, passing only the table type and the line id.
        /// </summary>
        private void btnTablaPorCantPuestos_Click(object sender, EventArgs e)
        {
            try
            {
                // With no current row, it raises the same "Debe Seleccionar una Línea." message as
                // the other handlers.
                if (radGridView1.CurrentRow != null)
                {
                    int idLinea = Convert.ToInt32(radGridView1.CurrentRow.Cells["idLinea"].Value);
                   
                    frmTablaPosicionesPorPalomaPorPalomar frmTP = new frmTablaPosicionesPorPalomaPorPalomar(frmTablaPosicionesPorPalomaPorPalomar.TipoTabla.LINEA, idLinea);
                    frmTP.StartPosition = FormStartPosition.CenterScreen;
                    frmTP.Show();
                }
                else
                    throw new ObrilinFuncException("Debe Seleccionar una Línea.");
            }
            catch (ObrilinFuncException ObrilinFuncEx)
            {
                MessageBox.Show(ObrilinFuncEx.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException ObrilinTechEx)
            {
                MessageBox.Show(ObrilinTechEx.MensajePublico, "Obrilin");
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Obrilin");
            }
        }

        /// <summary>
        /// Opens the per-pigeon points table grouped by loft for the selected line. Its
        /// missing-selection message has no trailing period, unlike most of the other handlers.
        /// </summary>
        private void btnTablaPorPuntosPaloma_Click(object sender, EventArgs e)
        {
            try
            {
                // Same current-row check as the other handlers.
                if (radGridView1.CurrentRow != null)
                {
                    int idLinea = Convert.ToInt32(radGridView1.CurrentRow.Cells["idLinea"].Value);
                    
                    frmTablaPosicionesPorPuntosPalomaPorPalomar frmTP = new frmTablaPosicionesPorPuntosPalomaPorPalomar(frmTablaPosicionesPorPuntosPalomaPorPalomar.TipoTabla.LINEA, idLinea);
                    frmTP.StartPosition = FormStartPosition.CenterScreen;
                    frmTP.Show();
                }
                else
                    throw new ObrilinFuncException("Debe Seleccionar una Línea");     
            }
            catch (ObrilinFuncException ObrilinFuncEx)
            {
                MessageBox.Show(ObrilinFuncEx.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException ObrilinTechEx)
            {
                MessageBox.Show(ObrilinTechEx.MensajePublico, "Obrilin");
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Obrilin");
            }

        }
            
        /// <summary>
        /// Opens `frmTablaPosiciones` for the selected line with `TipoDeResultado.LIMITADO`.
        /// Selection and error handling are the same as in `btnTablaDePosiciones_Click`.
        /// </summary>
        private void btnLimitado_Click(object sender, EventArgs e)
        {
            try
            {
                if (radGridView1.CurrentRow != null)
                {
                    int idLinea = Convert.ToInt32(radGridView1.CurrentRow.Cells["idLinea"].Value);
                
                    // Only the third argument separates this table from the normal and special
                    // ones.
                    frmTablaPosiciones frmTP = new frmTablaPosiciones(frmTablaPosiciones.TipoTabla.LINEA, idLinea, TipoDeResultado.LIMITADO);
                    frmTP.StartPosition = FormStartPosition.CenterScreen;
                    frmTP.Show();

                }
                else
                    throw new ObrilinFuncException("Debe Seleccionar una Línea.");
            }
            catch (ObrilinFuncException ObrilinFuncEx)
            {
                MessageBox.Show(ObrilinFuncEx.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException ObrilinTechEx)
            {
                MessageBox.Show(ObrilinTechEx.MensajePublico, "Obrilin");
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Obrilin");
            }
        }

        /// <summary>
        /// Wired to the hidden `btnEspecial` button, despite its generic name. It opens
        /// `frmTablaPosiciones` with `TipoDeResultado.ESPECIAL` for the selected line.
        /// </summary>
        private void CalnevikButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (radGridView1.CurrentRow != null)
                {
                    int idLinea = Convert.ToInt32(radGridView1.CurrentRow.Cells["idLinea"].Value);
                    
                    // Only the third argument separates this table from the normal and limited
                    // ones.
                    frmTablaPosiciones frmTP = new frmTablaPosiciones(frmTablaPosiciones.TipoTabla.LINEA, idLinea, TipoDeResultado.ESPECIAL);
                    frmTP.StartPosition = FormStartPosition.CenterScreen;
                    frmTP.Show();

                }
                else
                    throw new ObrilinFuncException("Debe Seleccionar una Línea.");
            }
            catch (ObrilinFuncException ObrilinFuncEx)
            {
                MessageBox.Show(ObrilinFuncEx.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException ObrilinTechEx)
            {
                MessageBox.Show(ObrilinTechEx.MensajePublico, "Obrilin");
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Obrilin");
            }

        }
         
        /// <summary>
        /// Wired to calnevikButton2, which starts hidden; it opens the per-pigeon placings count
        /// table.
        /// </summary>
        private void calnevikButton2_Click(object sender, EventArgs e)
        {
            // The error handling matches the other handlers: functional and technical exceptions
            // show `MensajePublico`, and anything else shows `Message`.
            try
            {
                if (radGridView1.CurrentRow != null)
                {
                    int idLinea = Convert.ToInt32(radGridView1.CurrentRow.Cells["idLinea"].Value);

                    // Unlike `frmTablaPosiciones`, this form takes no result type, only the table
                    // type and the line id.
                    frmTablaPosicionesPorPaloma frmTP = new frmTablaPosicionesPorPaloma(frmTablaPosicionesPorPaloma.TipoTabla.LINEA, idLinea);
                    frmTP.StartPosition = FormStartPosition.CenterScreen;
                    frmTP.Show();
                }
                else
                    throw new ObrilinFuncException("Debe Seleccionar una Línea.");
            }
            catch (ObrilinFuncException ObrilinFuncEx)
            {
                MessageBox.Show(ObrilinFuncEx.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException ObrilinTechEx)
            {
                MessageBox.Show(ObrilinTechEx.MensajePublico, "Obrilin");
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Obrilin");
            }
        }

      
        /// <summary>
        /// Wired to calnevikButton1; it opens the per-pigeon points table without grouping by loft.
        /// </summary>
        private void CalnevikButton_Click_1(object sender, EventArgs e)
        {
            // The selection check and conversion match `btnTablaDePosiciones_Click`, so an empty
            // grid produces the selection message rather than an exception from reading the cell.
            try
            {
                if (radGridView1.CurrentRow != null)
                {
                    int idLinea = Convert.ToInt32(radGridView1.CurrentRow.Cells["idLinea"].Value);

                    // Like the other per-pigeon forms, this one is built from the table type and
                    // the line id alone.
                    frmTablaPosicionesPorPuntosPaloma frmTP = new frmTablaPosicionesPorPuntosPaloma(frmTablaPosicionesPorPuntosPaloma.TipoTabla.LINEA, idLinea);
                    frmTP.StartPosition = FormStartPosition.CenterScreen;
                    frmTP.Show();
                }
                else
                    throw new ObrilinFuncException("Debe Seleccionar una Línea");
            }
            catch (ObrilinFuncException ObrilinFuncEx)
            {
                MessageBox.Show(ObrilinFuncEx.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException ObrilinTechEx)
            {
                MessageBox.Show(ObrilinTechEx.MensajePublico, "Obrilin");
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Obrilin");
            }
        }

        #endregion
    }
}
