/*
 * Lists the sub-lines (categories) in a read-only Telerik grid and opens ranking windows for the
 * selected row. The constructor builds the controls and subscribes to Load. On Load, CargarGrilla
 * binds the grid to AdmSubLineas.ObtenerListadoSubLineas. Each button handler reads the id cell of
 * the grid's current row and opens a separate, non-modal table window for SUBLINEA with that id.
 * Every failure ends in a message box: ObrilinFuncException and ObrilinTechException show
 * MensajePublico, and any other exception shows Message.
 */
using System;

using Calnevik.WinControls;
using Telerik.WinControls.UI;
using System.Windows.Forms;

using Obrilin.Administradores.Entidad;
using Obrilin.Exceptions;

namespace Obrilin
{
	/// <summary>
	/// Derives from CalnevikSoftForm, whose BodyBackColor and BodyForeColor are set at the end of
	/// InitializeComponent.
	/// </summary>
	public class frmListaSubLineas : CalnevikSoftForm
	{
		#region ControlesVentana

		/// <summary>
		/// The hidden IdSubLinea column holds the key that every button handler passes on to the
		/// table windows.
		/// </summary>
		private RadGridView radGridView1;
		private CalnevikButton btnTablaDePosiciones;
		private System.ComponentModel.IContainer components = null;
		//---------------------------------------------

		#endregion

	    public frmListaSubLineas()
		{
			// Errors from building the controls are only shown, not rethrown, so the form is still
			// created even if InitializeComponent stops partway.
			try
			{
				InitializeComponent();
				#region ConfigurarGrilla
				//Change to default row height (wich is 28)
				radGridView1.GridElement.RowHeight = 18;

				#endregion ConfigurarGrilla

                // Subscribed after InitializeComponent so the grid exists when CargarGrilla runs,
                // and data is fetched only when the form is first loaded.
                this.Load += Form1_Load;
			}
			catch(ObrilinFuncException mfex)
			{
				MessageBox.Show(mfex.MensajePublico,"Obrilin");
			}
			catch(ObrilinTechException mtex)
			{
				MessageBox.Show(mtex.MensajePublico,"Obrilin");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}

		/// <summary>
		/// Run the form designer generated code
		/// </summary>
		private void InitializeComponent()
		{
			GridViewTextBoxColumn gridViewTextBoxColumn1 = new GridViewTextBoxColumn();
			GridViewTextBoxColumn gridViewTextBoxColumn2 = new GridViewTextBoxColumn();
			GridViewTextBoxColumn gridViewTextBoxColumn3 = new GridViewTextBoxColumn();
			GridViewDecimalColumn gridViewTextBoxColumn4 = new GridViewDecimalColumn();
			GridViewComboBoxColumn gridViewTextBoxColumn5 = new GridViewComboBoxColumn();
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
			this.radGridView1.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
			this.radGridView1.Cursor = System.Windows.Forms.Cursors.Default;
			this.radGridView1.EnableHotTracking = false;
			this.radGridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.radGridView1.ForeColor = System.Drawing.Color.Black;
			this.radGridView1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radGridView1.Location = new System.Drawing.Point(12, 60);
			// 
			// 
			// 
			this.radGridView1.MasterTemplate.AllowAddNewRow = false;
			this.radGridView1.MasterTemplate.AllowDeleteRow = false;
			this.radGridView1.MasterTemplate.AllowEditRow = false;
			gridViewTextBoxColumn1.FieldName = "IdSubLinea";
			gridViewTextBoxColumn1.FormatInfo = new System.Globalization.CultureInfo("");
			gridViewTextBoxColumn1.HeaderText = "Id SubLinea";
			gridViewTextBoxColumn1.IsVisible = false;
			gridViewTextBoxColumn1.Name = "IdSubLinea";
			gridViewTextBoxColumn1.ReadOnly = true;
			gridViewTextBoxColumn1.Width = 58;
			gridViewTextBoxColumn2.FieldName = "Nombre";
			gridViewTextBoxColumn2.FormatInfo = new System.Globalization.CultureInfo("");
			gridViewTextBoxColumn2.HeaderText = "Nombre";
			gridViewTextBoxColumn2.Name = "Nombre";
			gridViewTextBoxColumn2.Width = 242;
			gridViewTextBoxColumn3.FieldName = "ano";
			gridViewTextBoxColumn3.FormatInfo = new System.Globalization.CultureInfo("");
			gridViewTextBoxColumn3.HeaderText = "Año";
			gridViewTextBoxColumn3.IsVisible = false;
			gridViewTextBoxColumn3.Name = "Ano";
			gridViewTextBoxColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			gridViewTextBoxColumn3.Width = 64;
			gridViewTextBoxColumn4.DataType = typeof(decimal);
			gridViewTextBoxColumn4.FieldName = "Linea";
			gridViewTextBoxColumn4.FormatInfo = new System.Globalization.CultureInfo("");
			gridViewTextBoxColumn4.HeaderText = "Línea";
			gridViewTextBoxColumn4.Name = "Linea";
			gridViewTextBoxColumn4.ReadOnly = true;
			gridViewTextBoxColumn4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			gridViewTextBoxColumn4.Width = 156;
			gridViewTextBoxColumn5.DisplayMember = null;
			gridViewTextBoxColumn5.FieldName = "Torneo";
			gridViewTextBoxColumn5.FormatInfo = new System.Globalization.CultureInfo("");
			gridViewTextBoxColumn5.HeaderText = "Campeonato";
			gridViewTextBoxColumn5.Name = "Torneo";
			gridViewTextBoxColumn5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			gridViewTextBoxColumn5.ValueMember = null;
			gridViewTextBoxColumn5.Width = 211;
			this.radGridView1.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5});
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
			this.radGridView1.Size = new System.Drawing.Size(698, 301);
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
			this.btnTablaDePosiciones.Location = new System.Drawing.Point(17, 368);
			this.btnTablaDePosiciones.Name = "btnTablaDePosiciones";
			this.btnTablaDePosiciones.OffsetPressedContent = true;
			this.btnTablaDePosiciones.Size = new System.Drawing.Size(221, 24);
			this.btnTablaDePosiciones.StretchImage = false;
			this.btnTablaDePosiciones.TabIndex = 3;
			this.btnTablaDePosiciones.Text = "Tabla de Posiciones de la Categoría";
			this.btnTablaDePosiciones.TextDropShadow = false;
			this.btnTablaDePosiciones.Click += new System.EventHandler(this.btnTablaDePosiciones_Click);
			// 
			// lblTitulo
			// 
			this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitulo.Location = new System.Drawing.Point(12, 30);
			this.lblTitulo.Name = "lblTitulo";
			this.lblTitulo.Size = new System.Drawing.Size(355, 26);
			this.lblTitulo.TabIndex = 4;
			this.lblTitulo.Text = "Tablas de Posiciones de las Categorías";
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
			this.btnTablaPorPuntosPaloma.Location = new System.Drawing.Point(17, 398);
			this.btnTablaPorPuntosPaloma.Name = "btnTablaPorPuntosPaloma";
			this.btnTablaPorPuntosPaloma.OffsetPressedContent = true;
			this.btnTablaPorPuntosPaloma.Size = new System.Drawing.Size(221, 24);
			this.btnTablaPorPuntosPaloma.StretchImage = false;
			this.btnTablaPorPuntosPaloma.TabIndex = 8;
			this.btnTablaPorPuntosPaloma.Text = "Tabla de Puntos Por Paloma Por Palomar";
			this.btnTablaPorPuntosPaloma.TextDropShadow = false;
			this.btnTablaPorPuntosPaloma.Click += new System.EventHandler(this.CalnevikButton_Click);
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
			this.btnTablaPorCantPuestos.Location = new System.Drawing.Point(244, 398);
			this.btnTablaPorCantPuestos.Name = "btnTablaPorCantPuestos";
			this.btnTablaPorCantPuestos.OffsetPressedContent = true;
			this.btnTablaPorCantPuestos.Size = new System.Drawing.Size(221, 24);
			this.btnTablaPorCantPuestos.StretchImage = false;
			this.btnTablaPorCantPuestos.TabIndex = 7;
			this.btnTablaPorCantPuestos.Text = "Tabla Por Cantidad Puestos Por Palomar";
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
			this.btnEspecial.Location = new System.Drawing.Point(244, 458);
			this.btnEspecial.Name = "btnEspecial";
			this.btnEspecial.OffsetPressedContent = true;
			this.btnEspecial.Size = new System.Drawing.Size(221, 24);
			this.btnEspecial.StretchImage = false;
			this.btnEspecial.TabIndex = 10;
			this.btnEspecial.Text = "Tabla de Posiciones del Especial";
			this.btnEspecial.TextDropShadow = false;
			this.btnEspecial.Visible = false;
			this.btnEspecial.Click += new System.EventHandler(this.CalnevikButton_Click_1);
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
			this.btnLimitado.Location = new System.Drawing.Point(17, 458);
			this.btnLimitado.Name = "btnLimitado";
			this.btnLimitado.OffsetPressedContent = true;
			this.btnLimitado.Size = new System.Drawing.Size(221, 24);
			this.btnLimitado.StretchImage = false;
			this.btnLimitado.TabIndex = 9;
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
			this.calnevikButton1.Location = new System.Drawing.Point(17, 428);
			this.calnevikButton1.Name = "calnevikButton1";
			this.calnevikButton1.OffsetPressedContent = true;
			this.calnevikButton1.Size = new System.Drawing.Size(221, 24);
			this.calnevikButton1.StretchImage = false;
			this.calnevikButton1.TabIndex = 12;
			this.calnevikButton1.Text = "Tabla de Puntos Por Paloma";
			this.calnevikButton1.TextDropShadow = false;
			this.calnevikButton1.Click += new System.EventHandler(this.CalnevikButton_Click_2);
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
			this.calnevikButton2.Location = new System.Drawing.Point(244, 428);
			this.calnevikButton2.Name = "calnevikButton2";
			this.calnevikButton2.OffsetPressedContent = true;
			this.calnevikButton2.Size = new System.Drawing.Size(221, 24);
			this.calnevikButton2.StretchImage = false;
			this.calnevikButton2.TabIndex = 11;
			this.calnevikButton2.Text = "Tabla Por Cantidad Puestos ";
			this.calnevikButton2.TextDropShadow = false;
			this.calnevikButton2.Visible = false;
			this.calnevikButton2.Click += new System.EventHandler(this.calnevikButton2_Click);
			// 
			// frmListaSubLineas
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightBlue;
			this.BodyBackColor = System.Drawing.Color.LightBlue;
			this.BodyForeColor = System.Drawing.Color.LightBlue;
			this.ClientSize = new System.Drawing.Size(722, 494);
			this.Controls.Add(this.calnevikButton1);
			this.Controls.Add(this.calnevikButton2);
			this.Controls.Add(this.btnEspecial);
			this.Controls.Add(this.btnLimitado);
			this.Controls.Add(this.btnTablaPorPuntosPaloma);
			this.Controls.Add(this.btnTablaPorCantPuestos);
			this.Controls.Add(this.lblTitulo);
			this.Controls.Add(this.btnTablaDePosiciones);
			this.Controls.Add(this.radGridView1);
			this.Name = "frmListaSubLineas";
			this.Text = "Tablas de Posiciones de las Categorías";
			((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
			this.ResumeLayout(false);

		}
		private Label lblTitulo;
		
		private Label lblTorneo;
		private CalnevikButton btnTablaPorPuntosPaloma;
		/// <summary>
		/// Starts hidden, as do btnEspecial and calnevikButton2; their Click handlers stay wired,
		/// so making them visible is enough to enable them.
		/// </summary>
		private CalnevikButton btnTablaPorCantPuestos;
		private CalnevikButton btnEspecial;
		private CalnevikButton btnLimitado;
		private CalnevikButton calnevikButton1;
		private CalnevikButton calnevikButton2;

		private void Form1_Load(object sender, EventArgs e)
		{
			try
			{
				CargarGrilla();
				// Set only after binding succeeds; if CargarGrilla throws, this line is skipped
				// and the message box is shown instead.
				this.radGridView1.GridElement.CellSpacing = -1;
			}
			catch(ObrilinFuncException mfex)
			{
				MessageBox.Show(mfex.MensajePublico,"Obrilin");
			}
			catch(ObrilinTechException mtex)
			{
				MessageBox.Show(mtex.MensajePublico,"Obrilin");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}

		private void btnTablaDePosiciones_Click(object sender, EventArgs e)
		{
			try
			{
				// CurrentRow is null when the list is empty or nothing is selected; the exception
				// thrown below is caught in this method and shown as a message.
				if(this.radGridView1.CurrentRow != null)
				{
					// Convert.ToInt32 turns a null cell value into 0 and a DBNull or non-numeric
					// value into an exception. For example, a cell holding 7 gives idSubLinea = 7.
					int idSubLinea = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["idSubLinea"].Value);

					// Same window and table kind as btnLimitado and btnEspecial; only the result
					// type differs (NORMAL here, LIMITADO and ESPECIAL there).
					frmTablaPosiciones fTablaPosiciones = new frmTablaPosiciones(frmTablaPosiciones.TipoTabla.SUBLINEA, idSubLinea, Obrilin.Entidades.Resultado.TipoDeResultado.NORMAL);

					fTablaPosiciones.StartPosition = FormStartPosition.CenterScreen;
					// Non-modal: every click opens another window, and this form stays usable.
					fTablaPosiciones.Show();
		
				}
				else
					throw new ObrilinFuncException("Debe Seleccionar una Categoría.");
			}
			catch(ObrilinFuncException mfex)
			{
				MessageBox.Show(mfex.MensajePublico,"Obrilin");
			}
			catch(ObrilinTechException mtex)
			{
				MessageBox.Show(mtex.MensajePublico,"Obrilin");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}
		
		#region Metodos Propios
		/// <summary>
		/// Only lets exceptions pass up. Form1_Load, its caller, is where they are shown to the
		/// user.
		/// </summary>
		private void CargarGrilla()
		{
			try
			{
				// Grid columns pick up data through their FieldName values (IdSubLinea, Nombre,
				// ano, Linea, Torneo), so returned items need matching properties for those cells
				// to fill.
				this.radGridView1.DataSource = AdmSubLineas.ObtenerListadoSubLineas();
			}
			catch(ObrilinFuncException mfex)
			{
				throw mfex;

			}
			catch(ObrilinTechException mtex)
			{
				throw mtex;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion

		/// <summary>
		/// Click handler of the initially hidden btnTablaPorCantPuestos; opens the
		/// per-pigeon-per-loft window.
		/// </summary>
		private void btnTablaPorCantPuestos_Click(object sender, EventArgs e)
		{
			try
			{
				if(this.radGridView1.CurrentRow != null)
				{
					int idSubLinea = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["idSubLinea"].Value);

					frmTablaPosicionesPorPalomaPorPalomar fTablaPosiciones = new frmTablaPosicionesPorPalomaPorPalomar(frmTablaPosicionesPorPalomaPorPalomar.TipoTabla.SUBLINEA, idSubLinea);

					fTablaPosiciones.StartPosition = FormStartPosition.CenterScreen;
					fTablaPosiciones.Show();
		
				}
				else
					throw new ObrilinFuncException("Debe Seleccionar una Categoría");
			}
			catch(ObrilinFuncException mfex)
			{
				MessageBox.Show(mfex.MensajePublico,"Obrilin");
			}
			catch(ObrilinTechException mtex)
			{
				MessageBox.Show(mtex.MensajePublico,"Obrilin");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}

		/// <summary>
		/// Click handler of btnTablaPorPuntosPaloma, despite its generic name.
		/// </summary>
		private void CalnevikButton_Click(object sender, EventArgs e)
		{
			try
			{
				if(this.radGridView1.CurrentRow != null)
				{
					int idSubLinea = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["idSubLinea"].Value);

					// This window type takes only the table kind and id, with no result type.
					frmTablaPosicionesPorPuntosPalomaPorPalomar fTablaPosiciones = new frmTablaPosicionesPorPuntosPalomaPorPalomar(frmTablaPosicionesPorPuntosPalomaPorPalomar.TipoTabla.SUBLINEA, idSubLinea);

					fTablaPosiciones.StartPosition = FormStartPosition.CenterScreen;
					fTablaPosiciones.Show();
		
				}
				else
					throw new ObrilinFuncException("Debe Seleccionar una Categoría");
			}
			catch(ObrilinFuncException mfex)
			{
				MessageBox.Show(mfex.MensajePublico,"Obrilin");
			}
			catch(ObrilinTechException mtex)
			{
				MessageBox.Show(mtex.MensajePublico,"Obrilin");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}

		/// <summary>
		/// Click handler of btnLimitado; it mirrors btnTablaDePosiciones_Click but passes
		/// TipoDeResultado.LIMITADO.
		/// </summary>
		private void btnLimitado_Click(object sender, EventArgs e)
		{
			try
			{
				if(this.radGridView1.CurrentRow != null)
				{
					int idSubLinea = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["idSubLinea"].Value);

					frmTablaPosiciones fTablaPosiciones = new frmTablaPosiciones(frmTablaPosiciones.TipoTabla.SUBLINEA, idSubLinea, Obrilin.Entidades.Resultado.TipoDeResultado.LIMITADO);

					fTablaPosiciones.StartPosition = FormStartPosition.CenterScreen;
					fTablaPosiciones.Show();
		
				}
				else
					throw new ObrilinFuncException("Debe Seleccionar una Categoría.");
			}
			catch(ObrilinFuncException mfex)
			{
				MessageBox.Show(mfex.MensajePublico,"Obrilin");
			}
			catch(ObrilinTechException mtex)
			{
				MessageBox.Show(mtex.MensajePublico,"Obrilin");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}

		/// <summary>
		/// Click handler of the initially hidden btnEspecial; passes TipoDeResultado.ESPECIAL to
		/// the same ranking window.
		/// </summary>
		private void CalnevikButton_Click_1(object sender, EventArgs e)
		{
			try
			{
				if(this.radGridView1.CurrentRow != null)
				{
					int idSubLinea = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["idSubLinea"].Value);

					frmTablaPosiciones fTablaPosiciones = new frmTablaPosiciones(frmTablaPosiciones.TipoTabla.SUBLINEA, idSubLinea, Obrilin.Entidades.Resultado.TipoDeResultado.ESPECIAL);

					fTablaPosiciones.StartPosition = FormStartPosition.CenterScreen;
					fTablaPosiciones.Show();
		
				}
				else
					throw new ObrilinFuncException("Debe Seleccionar una Categoría.");
			}
			catch(ObrilinFuncException mfex)
			{
				MessageBox.Show(mfex.MensajePublico,"Obrilin");
			}
			catch(ObrilinTechException mtex)
			{
				MessageBox.Show(mtex.MensajePublico,"Obrilin");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}

		/// <summary>
		/// Click handler of the initially hidden calnevikButton2 ("Tabla Por Cantidad Puestos").
		/// </summary>
		private void calnevikButton2_Click(object sender, EventArgs e)
		{
			try
			{
				if(this.radGridView1.CurrentRow != null)
				{
					int idSubLinea = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["idSubLinea"].Value);
                    
					// Same pattern as the other handlers: SUBLINEA plus the selected id, with no
					// result type.
					frmTablaPosicionesPorPaloma fTablaPosiciones = new frmTablaPosicionesPorPaloma (frmTablaPosicionesPorPaloma.TipoTabla.SUBLINEA, idSubLinea);

					fTablaPosiciones.StartPosition = FormStartPosition.CenterScreen;
					fTablaPosiciones.Show();
		
				}
				else
					throw new ObrilinFuncException("Debe Seleccionar una Categoría");
			}
			catch(ObrilinFuncException mfex)
			{
				MessageBox.Show(mfex.MensajePublico,"Obrilin");
			}
			catch(ObrilinTechException mtex)
			{
				MessageBox.Show(mtex.MensajePublico,"Obrilin");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}

        /// <summary>
        /// Click handler of calnevikButton1 ("Tabla de Puntos Por Paloma"), the visible button in
        /// the third row.
        /// </summary>
        private void CalnevikButton_Click_2(object sender, EventArgs e)
        {
            try
            {
                if (this.radGridView1.CurrentRow != null)
                {
                    int idSubLinea = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["idSubLinea"].Value);

                    // Differs from CalnevikButton_Click only in the window type, which here is not
                    // per loft.
                    frmTablaPosicionesPorPuntosPaloma fTablaPosiciones = new frmTablaPosicionesPorPuntosPaloma(frmTablaPosicionesPorPuntosPaloma.TipoTabla.SUBLINEA, idSubLinea);

                    fTablaPosiciones.StartPosition = FormStartPosition.CenterScreen;
                    fTablaPosiciones.Show();

                }
                else
                    throw new ObrilinFuncException("Debe Seleccionar una Categoría");
            }
            catch (ObrilinFuncException mfex)
            {
                MessageBox.Show(mfex.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException mtex)
            {
                MessageBox.Show(mtex.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }
        }

    }
}
