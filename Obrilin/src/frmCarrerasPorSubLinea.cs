using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Calnevik.Exceptions;
using Calnevik.WinControls.MessageBoxEx;
using Obrilin.Administradores.Actividad;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Obrilin.Exceptions;
using Telerik.WinControls.UI;
namespace Obrilin
{
	/// <summary>
	/// Lists the races of one category, or of a whole championship when no category is given. Rows
	/// are Carrera objects held in arrSource, and a row whose IdCarrera is 0 has not been stored
	/// yet.
	/// </summary>
	public class frmCarrerasPorSubLinea : Calnevik.WinControls.CalnevikSoftForm
	{
		#region Inicializacion Windows Forms
		private SubLinea objSubLinea;
		private Linea objLinea;
		private Torneo objTorneo;
		private System.Collections.ArrayList arrSource = new System.Collections.ArrayList();
		private Telerik.WinControls.UI.RadGridView radGridView1;
		private Calnevik.WinControls.CalnevikButton btnGuardar;
		private Calnevik.WinControls.CalnevikButton btnTablaDePosiciones;
		private System.Windows.Forms.Label lblTorneo;
		private Calnevik.WinControls.CalnevikButton btnEliminar;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblSubLinea;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TextBox txtSubLinea;
		private System.Windows.Forms.TextBox txtLinea;
		private System.Windows.Forms.Label lblLinea;
		private System.Windows.Forms.TextBox txtTorne;
		private System.Windows.Forms.Label txtTorneo;
		private Calnevik.WinControls.CalnevikButton btnCancelar;
		private Calnevik.WinControls.CalnevikButton btnNuevo;
		private Calnevik.WinControls.CalnevikButton btnCambiarEstado;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
   
		/// <summary>
		/// An idSubLinea of 0 leaves objSubLinea, objLinea and objTorneo null, which puts the form
		/// in championship mode. In that mode the caller must set ObjTorneo before the form loads,
		/// because Load and CargarGrilla read objTorneo. Any lookup failure is shown in a message
		/// box and the form is still built.
		/// </summary>
		public frmCarrerasPorSubLinea(int idSubLinea)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				this.radGridView1.GridElement.RowHeight = 18;
				this.Load += new System.EventHandler(this.Form1_Load);
				if (idSubLinea != 0)
				{
					this.objSubLinea = AdmSubLineas.ObtenerSubLineasPorId(idSubLinea);
					// The category, its line and its championship are resolved in a chain, so each
					// lookup needs the id from the one before it.
					this.ObjLinea = AdmLineas.ObtenerLineaPorId(this.objSubLinea.IdLinea);
					this.objTorneo = AdmTorneos.ObtenerTorneoPorId(ObjLinea.IdTorneo);
				}
			}
			catch (ObrilinFuncException exF)
			{
				MessageBox.Show( exF.MensajePublico,  "Obrilin");
			}
			catch (ObrilinTechException exT)
			{
				MessageBox.Show(exT.MensajePublico, "Obrilin");
			}	
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}
		public Obrilin.Entidades.SubLinea ObjSubLinea
		{
			set { objSubLinea = value; }
			get{ return objSubLinea; }
		}
		public Obrilin.Entidades.Linea ObjLinea
		{
			set { objLinea = value; }
			get { return objLinea; }
		}
		public Torneo ObjTorneo
		{
			get { return objTorneo; }
			set { objTorneo = value; }
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
			
			
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.Data.SortDescriptor sortDescriptor1 = new Telerik.WinControls.Data.SortDescriptor();
			this.btnGuardar = new Calnevik.WinControls.CalnevikButton();
			this.btnTablaDePosiciones = new Calnevik.WinControls.CalnevikButton();
			this.lblTorneo = new System.Windows.Forms.Label();
			this.btnEliminar = new Calnevik.WinControls.CalnevikButton();
			this.label1 = new System.Windows.Forms.Label();
			this.lblSubLinea = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.txtSubLinea = new System.Windows.Forms.TextBox();
			this.txtLinea = new System.Windows.Forms.TextBox();
			this.lblLinea = new System.Windows.Forms.Label();
			this.txtTorne = new System.Windows.Forms.TextBox();
			this.txtTorneo = new System.Windows.Forms.Label();
			this.btnCancelar = new Calnevik.WinControls.CalnevikButton();
			this.btnNuevo = new Calnevik.WinControls.CalnevikButton();
			this.btnCambiarEstado = new Calnevik.WinControls.CalnevikButton();
			
			
			((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// radGridView1
			// 
			this.radGridView1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(191)), ((System.Byte)(219)), ((System.Byte)(255)));
			this.radGridView1.Cursor = System.Windows.Forms.Cursors.Default;
			this.radGridView1.EnableHotTracking = false;
			this.radGridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.radGridView1.ForeColor = System.Drawing.Color.Black;
			this.radGridView1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radGridView1.Location = new System.Drawing.Point(12, 127);
			// 
			// radGridView1.MasterTemplate
			// 
			this.radGridView1.MasterTemplate.AllowAddNewRow = false;
			this.radGridView1.MasterTemplate.AllowDeleteRow = false;
			gridViewTextBoxColumn1.FieldName = "idCarrera";
			gridViewTextBoxColumn1.FormatInfo = new System.Globalization.CultureInfo("");
			gridViewTextBoxColumn1.HeaderText = "Id Carrera";
			gridViewTextBoxColumn1.IsVisible = false;
			gridViewTextBoxColumn1.Name = "IdCarrera";
			gridViewTextBoxColumn1.ReadOnly = true;
			gridViewTextBoxColumn1.Width = 58;
			gridViewTextBoxColumn2.FieldName = "Nombre";
			gridViewTextBoxColumn2.FormatInfo = new System.Globalization.CultureInfo("");
			gridViewTextBoxColumn2.HeaderText = "Nombre";
			gridViewTextBoxColumn2.Name = "Nombre";
			gridViewTextBoxColumn2.Width = 163;
			gridViewTextBoxColumn3.FieldName = "Descripcion";
			gridViewTextBoxColumn3.FormatInfo = new System.Globalization.CultureInfo("");
			gridViewTextBoxColumn3.HeaderText = "Descripción";
			gridViewTextBoxColumn3.Name = "Descripcion";
			gridViewTextBoxColumn3.Width = 201;
			gridViewComboBoxColumn1.DisplayMember = null;
			gridViewComboBoxColumn1.FieldName = "IdEstado";
			gridViewComboBoxColumn1.FormatInfo = new System.Globalization.CultureInfo("");
			gridViewComboBoxColumn1.HeaderText = "Estado";
			gridViewComboBoxColumn1.Name = "Estado";
			gridViewComboBoxColumn1.ReadOnly = true;
			gridViewComboBoxColumn1.ValueMember = null;
			gridViewComboBoxColumn1.Width = 92;
			gridViewTextBoxColumn4.FieldName = "CantiPalomas";
			gridViewTextBoxColumn4.FormatInfo = new System.Globalization.CultureInfo("");
			gridViewTextBoxColumn4.HeaderText = "Cantidad Palomas";
			gridViewTextBoxColumn4.HeaderTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			gridViewTextBoxColumn4.Name = "CantiPalomas";
			gridViewTextBoxColumn4.ReadOnly = true;
			gridViewTextBoxColumn4.Width = 92;
			gridViewTextBoxColumn5.FieldName = "CantiPuestos";
			gridViewTextBoxColumn5.FormatInfo = new System.Globalization.CultureInfo("");
			gridViewTextBoxColumn5.HeaderText = "Cantidad Puestos";
			gridViewTextBoxColumn5.Name = "CantiPuestos";
			gridViewTextBoxColumn5.ReadOnly = true;
			gridViewTextBoxColumn5.Width = 101;
			gridViewTextBoxColumn6.FieldName = "Observaciones";
			gridViewTextBoxColumn6.FormatInfo = new System.Globalization.CultureInfo("");
			gridViewTextBoxColumn6.HeaderText = "Observaciones";
			gridViewTextBoxColumn6.Name = "Observaciones";
			gridViewTextBoxColumn6.Width = 130;
			this.radGridView1.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewComboBoxColumn1,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6});
			sortDescriptor1.PropertyName = "column1";
			this.radGridView1.MasterTemplate.SortDescriptors.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor1});
			this.radGridView1.Name = "radGridView1";
			this.radGridView1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.radGridView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.radGridView1.RootElement.ForeColor = System.Drawing.Color.Black;
			this.radGridView1.RootElement.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.radGridView1.ShowGroupPanel = false;
			this.radGridView1.Size = new System.Drawing.Size(742, 251);
			this.radGridView1.TabIndex = 0;
			this.radGridView1.Text = "radGridView1";
			// btnGuardar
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
			this.btnGuardar.Location = new System.Drawing.Point(632, 385);
			this.btnGuardar.Name = "btnGuardar";
			this.btnGuardar.OffsetPressedContent = true;
			this.btnGuardar.Size = new System.Drawing.Size(60, 24);
			this.btnGuardar.StretchImage = false;
			this.btnGuardar.TabIndex = 1;
			this.btnGuardar.Text = "Guardar";
			this.btnGuardar.TextDropShadow = false;
			this.btnGuardar.Click += new System.EventHandler(this.radButton1_Click);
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
			this.btnTablaDePosiciones.Location = new System.Drawing.Point(12, 384);
			this.btnTablaDePosiciones.Name = "btnTablaDePosiciones";
			this.btnTablaDePosiciones.OffsetPressedContent = true;
			this.btnTablaDePosiciones.Size = new System.Drawing.Size(144, 24);
			this.btnTablaDePosiciones.StretchImage = false;
			this.btnTablaDePosiciones.TabIndex = 3;
			this.btnTablaDePosiciones.Text = "Resultados de la Carrera";
			this.btnTablaDePosiciones.TextDropShadow = false;
			this.btnTablaDePosiciones.Click += new System.EventHandler(this.btnTablaDePosiciones_Click);
			// 
			// lblTorneo
			// 
			this.lblTorneo.Location = new System.Drawing.Point(0, 0);
			this.lblTorneo.Name = "lblTorneo";
			this.lblTorneo.Size = new System.Drawing.Size(2, 2);
			this.lblTorneo.TabIndex = 0;
			// 
			// btnEliminar
			// 
			this.btnEliminar.BorderColor = System.Drawing.Color.DarkBlue;
			this.btnEliminar.FocusRectangleEnabled = true;
			this.btnEliminar.Image = null;
			this.btnEliminar.ImageBorderColor = System.Drawing.Color.White;
			this.btnEliminar.ImageBorderEnabled = false;
			this.btnEliminar.ImageDropShadow = true;
			this.btnEliminar.ImageFocused = null;
			this.btnEliminar.ImageInactive = null;
			this.btnEliminar.ImageMouseOver = null;
			this.btnEliminar.ImageNormal = null;
			this.btnEliminar.ImagePressed = null;
			this.btnEliminar.InnerBorderColor = System.Drawing.Color.LightGray;
			this.btnEliminar.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.btnEliminar.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.btnEliminar.Location = new System.Drawing.Point(507, 385);
			this.btnEliminar.Name = "btnEliminar";
			this.btnEliminar.OffsetPressedContent = true;
			this.btnEliminar.Size = new System.Drawing.Size(60, 24);
			this.btnEliminar.StretchImage = false;
			this.btnEliminar.TabIndex = 2;
			this.btnEliminar.Text = "Eliminar";
			this.btnEliminar.TextDropShadow = false;
			this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(96, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(263, 24);
			this.label1.TabIndex = 33;
			this.label1.Text = "Administración de Carreras";
			// 
			// lblSubLinea
			// 
			this.lblSubLinea.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSubLinea.Location = new System.Drawing.Point(500, 57);
			this.lblSubLinea.Name = "lblSubLinea";
			this.lblSubLinea.Size = new System.Drawing.Size(59, 16);
			this.lblSubLinea.TabIndex = 39;
			this.lblSubLinea.Text = "Categoría";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::Obrilin.Properties.Resources.trofeo;
			this.pictureBox1.InitialImage = global::Obrilin.Properties.Resources.trofeo;
			this.pictureBox1.Location = new System.Drawing.Point(12, 30);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(78, 72);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 32;
			this.pictureBox1.TabStop = false;
			// 
			// txtSubLinea
			// 
			this.txtSubLinea.Location = new System.Drawing.Point(579, 56);
			this.txtSubLinea.MaxLength = 100;
			this.txtSubLinea.Name = "txtSubLinea";
			this.txtSubLinea.ReadOnly = true;
			this.txtSubLinea.Size = new System.Drawing.Size(175, 20);
			this.txtSubLinea.TabIndex = 36;
			this.txtSubLinea.TabStop = false;
			// 
			// txtLinea
			// 
			this.txtLinea.Location = new System.Drawing.Point(579, 79);
			this.txtLinea.MaxLength = 100;
			this.txtLinea.Name = "txtLinea";
			this.txtLinea.ReadOnly = true;
			this.txtLinea.Size = new System.Drawing.Size(175, 20);
			this.txtLinea.TabIndex = 35;
			this.txtLinea.TabStop = false;
			// 
			// lblLinea
			// 
			this.lblLinea.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLinea.Location = new System.Drawing.Point(501, 81);
			this.lblLinea.Name = "lblLinea";
			this.lblLinea.Size = new System.Drawing.Size(35, 16);
			this.lblLinea.TabIndex = 38;
			this.lblLinea.Text = "Línea";
			// 
			// txtTorne
			// 
			this.txtTorne.Location = new System.Drawing.Point(579, 102);
			this.txtTorne.MaxLength = 100;
			this.txtTorne.Name = "txtTorne";
			this.txtTorne.ReadOnly = true;
			this.txtTorne.Size = new System.Drawing.Size(175, 20);
			this.txtTorne.TabIndex = 34;
			this.txtTorne.TabStop = false;
			// 
			// txtTorneo
			// 
			this.txtTorneo.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtTorneo.Location = new System.Drawing.Point(501, 104);
			this.txtTorneo.Name = "txtTorneo";
			this.txtTorneo.Size = new System.Drawing.Size(73, 16);
			this.txtTorneo.TabIndex = 37;
			this.txtTorneo.Text = "Campeonato";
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
			this.btnCancelar.Location = new System.Drawing.Point(694, 385);
			this.btnCancelar.Name = "btnCancelar";
			this.btnCancelar.OffsetPressedContent = true;
			this.btnCancelar.Size = new System.Drawing.Size(60, 24);
			this.btnCancelar.StretchImage = false;
			this.btnCancelar.TabIndex = 2;
			this.btnCancelar.Text = "Cancelar";
			this.btnCancelar.TextDropShadow = false;
			this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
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
			this.btnNuevo.Location = new System.Drawing.Point(570, 385);
			this.btnNuevo.Name = "btnNuevo";
			this.btnNuevo.OffsetPressedContent = true;
			this.btnNuevo.Size = new System.Drawing.Size(60, 24);
			this.btnNuevo.StretchImage = false;
			this.btnNuevo.TabIndex = 3;
			this.btnNuevo.Text = "Nuevo";
			this.btnNuevo.TextDropShadow = false;
			this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
			// 
			// btnCambiarEstado
			// 
			this.btnCambiarEstado.BorderColor = System.Drawing.Color.DarkBlue;
			this.btnCambiarEstado.FocusRectangleEnabled = true;
			this.btnCambiarEstado.Image = null;
			this.btnCambiarEstado.ImageBorderColor = System.Drawing.Color.White;
			this.btnCambiarEstado.ImageBorderEnabled = false;
			this.btnCambiarEstado.ImageDropShadow = true;
			this.btnCambiarEstado.ImageFocused = null;
			this.btnCambiarEstado.ImageInactive = null;
			this.btnCambiarEstado.ImageMouseOver = null;
			this.btnCambiarEstado.ImageNormal = null;
			this.btnCambiarEstado.ImagePressed = null;
			this.btnCambiarEstado.InnerBorderColor = System.Drawing.Color.LightGray;
			this.btnCambiarEstado.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.btnCambiarEstado.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.btnCambiarEstado.Location = new System.Drawing.Point(397, 385);
			this.btnCambiarEstado.Name = "btnCambiarEstado";
			this.btnCambiarEstado.OffsetPressedContent = true;
			this.btnCambiarEstado.Size = new System.Drawing.Size(104, 24);
			this.btnCambiarEstado.StretchImage = false;
			this.btnCambiarEstado.TabIndex = 40;
			this.btnCambiarEstado.Text = "Cambiar Estado";
			this.btnCambiarEstado.TextDropShadow = false;
			this.btnCambiarEstado.Click += new System.EventHandler(this.btnCambiarEstado_Click);
			// 
			// frmCarrerasPorSubLinea
			// 
			this.BackColor = System.Drawing.Color.LightBlue;
			this.BodyBackColor = System.Drawing.Color.LightBlue;
			this.BodyForeColor = System.Drawing.Color.LightBlue;
			this.ClientSize = new System.Drawing.Size(757, 420);
			this.Controls.Add(this.btnCambiarEstado);
			this.Controls.Add(this.btnNuevo);
			this.Controls.Add(this.btnCancelar);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnEliminar);
			this.Controls.Add(this.lblSubLinea);
			this.Controls.Add(this.btnTablaDePosiciones);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnGuardar);
			this.Controls.Add(this.txtSubLinea);
			this.Controls.Add(this.radGridView1);
			this.Controls.Add(this.txtLinea);
			this.Controls.Add(this.txtTorneo);
			this.Controls.Add(this.lblLinea);
			this.Controls.Add(this.txtTorne);
			this.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "frmCarrerasPorSubLinea";
			this.Text = "Carreras por Categoría";
			((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Eventos
		/// <summary>
		/// The state column's list is bound before the rows, so IdEstado values show as text
		/// (Value) and not as raw keys.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			try
			{
				//consulto los posibles estados de una carrera
				((GridViewComboBoxColumn)this.radGridView1.Columns["Estado"]).DataSource = AdmCarreras.ObtenerEstadosCarreras();
				((GridViewComboBoxColumn)this.radGridView1.Columns["Estado"]).DisplayMember = "Value";
				((GridViewComboBoxColumn)this.radGridView1.Columns["Estado"]).ValueMember = "Key";
				this.txtTorne.Text= this.objTorneo.Nombre;
				// With no category, the category and line fields are hidden and only the
				// championship name is shown.
				if (this.objSubLinea == null)
				{
					this.txtLinea.Visible=false;
					this.txtSubLinea.Visible=false;
					this.lblLinea.Visible=false;
					this.lblSubLinea.Visible=false;
					this.Text = "Carreras del Campeonato";
				}
				else
				{
					this.txtSubLinea.Text = this.objSubLinea.Nombre;
					this.txtLinea.Text=this.objLinea.Nombre;
				}
				this.CargarGrilla();
				// CargarGrilla has already bound the grid, so this assignment repeats that
				// binding.
				radGridView1.DataSource=arrSource;
				radGridView1.GridElement.CellSpacing = -1;
			}
			catch (ObrilinFuncException exF)
			{
				MessageBox.Show( exF.MensajePublico,  "Obrilin");
			}
			catch (ObrilinTechException exT)
			{
				MessageBox.Show(exT.MensajePublico, "Obrilin");
			}	
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}

		/// <summary>
		/// Saves only the selected row. An IdCarrera of 0 is inserted and any other value is
		/// updated.
		/// </summary>
		private void radButton1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.radGridView1.CurrentRow == null)
				{
					MessageBox.Show("Debe seleccionar una Carrera" , "Obrilin");
				}
				else
				{
					DialogResult result = MessageBox.Show("¿Desea guardar los cambios realizados?","Obrilin",MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
					if (result==DialogResult.OK)
					{
						Obrilin.Entidades.Carrera objCarrera = (Obrilin.Entidades.Carrera)this.radGridView1.CurrentRow.DataBoundItem;
						if (objCarrera.IdCarrera==0)
						{
							AdmCarreras.InsertarCarrera(objCarrera);
							MessageBox.Show("La nueva carrera se guardó exitosamente", "Obrilin");
						}
						else
						{
							AdmCarreras.ModificarCarrera(objCarrera);
							MessageBox.Show("La modificación se realizó exitosamente", "Obrilin");
						}   
						// Only after a save; without confirmation, edits and rows added with
						// Nuevo stay.
						CargarGrilla();
					}
				}
			}
			catch (ObrilinFuncException exF)
			{
				MessageBox.Show( exF.MensajePublico,  "Obrilin");

			}
			catch (ObrilinTechException exT)
			{
				MessageBox.Show(exT.MensajePublico, "Obrilin");
			}	
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}

		/// <summary>
		/// Unsaved rows cannot be deleted. A race that already has results asks for a second
		/// confirmation.
		/// </summary>
		private void btnEliminar_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.radGridView1.CurrentRow == null)
				{
					MessageBox.Show("Debe seleccionar una Carrera" , "Obrilin");
				}
				else
				{
					DialogResult result = MessageBox.Show("¿Esta seguro que desea eliminar la carrera?","Obrilin",MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
					if (result==DialogResult.OK)
					{
						Obrilin.Entidades.Carrera objCarrera = (Obrilin.Entidades.Carrera)this.radGridView1.CurrentRow.DataBoundItem;
						if (objCarrera.IdCarrera==0)
						{
							MessageBox.Show("No se puede eliminar la carrera debido a que aún no se encuentra guardada", "Obrilin");
						}
						else
						{
							// Results are looked up by the time-in-minutes result type only, so
							// that lookup alone decides whether the race counts as calculated.
							DataTable dtResultados = AdmResultados.ObtenerResultadosPorCarrera(objCarrera.IdCarrera,Obrilin.Entidades.Resultado.TipoDeResultado.TIEMPO_MINUTOS.ToString());
							//si la carrera esta calculada se le avisa al usuario para ver si quiere eliminarla de todas formas
							MessageBoxEx msgEx = new MessageBoxEx("La Carrera esta calculada, ¿Desea eliminarla de todas formas? ","Obrilin");
							msgEx.AddButton(new MessageBoxExButton("Si","si"));
							msgEx.AddButton(new MessageBoxExButton("No","no"));
							bool eliminar = true;
							// With no result rows the race is deleted after the first
							// confirmation, without the second dialog.
							if(dtResultados.Rows.Count!=0)//existe algun resultado de esa carrera (carrera calculada)
							{
								eliminar=false;
								if(msgEx.Show()=="si")
									eliminar=true;
							}
							if (eliminar)
							{
								AdmActividad.EliminarCarrera(objCarrera);
								MessageBox.Show("La carrera se eliminó exitosamente", "Obrilin");
							}
						}
					}
					CargarGrilla();
				}
			}
			catch (ObrilinFuncException exF)
			{
				MessageBox.Show( exF.MensajePublico,  "Obrilin");
			}
			catch (ObrilinTechException exT)
			{
				MessageBox.Show(exT.MensajePublico, "Obrilin");
			}	
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}	

		/// <summary>
		/// Cancelar reloads the saved races, as in the lines and categories windows, so unsaved grid
		/// edits and Nuevo rows are dropped.
		/// </summary>
		private void btnCancelar_Click(object sender, System.EventArgs e)
		{
			try
			{
				CargarGrilla();
			}
			catch (ObrilinFuncException exF)
			{
				MessageBox.Show( exF.MensajePublico,  "Obrilin");
			}
			catch (ObrilinTechException exT)
			{
				MessageBox.Show(exT.MensajePublico, "Obrilin");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}

		/// <summary>
		/// Opens the results only for a race in the FINALIZADA state.
		/// </summary>
		private void btnTablaDePosiciones_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.radGridView1.CurrentRow == null)
				{
					MessageBox.Show("Debe seleccionar una Carrera" , "Obrilin");
				}
				else
				{
					Obrilin.Entidades.Carrera objCarrera = (Obrilin.Entidades.Carrera)this.radGridView1.CurrentRow.DataBoundItem;
					if (objCarrera.IdEstado== Convert.ToInt16(Obrilin.Entidades.Carrera.CarreraEstados.FINALIZADA))
					{
						frmResultadoCarreras frm = new frmResultadoCarreras(objCarrera.IdCarrera ,Obrilin.Entidades.Resultado.TipoDeResultado.TIEMPO_MINUTOS);
						frm.StartPosition =  FormStartPosition.CenterParent;
						frm.ShowDialog();
					}
					else throw new ObrilinFuncException("La carrera no se encuentra calculada");
				}
			}
			catch (ObrilinFuncException exF)
			{
				MessageBox.Show( exF.MensajePublico,  "Obrilin");
			}
			catch (ObrilinTechException exT)
			{
				MessageBox.Show(exT.MensajePublico, "Obrilin");
			}	
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}

		/// <summary>
		/// Appends a blank, unsaved race that is marked as not started. Only Guardar stores it, and
		/// any later reload drops it.
		/// </summary>
		private void btnNuevo_Click(object sender, System.EventArgs e)
		{
			try
			{
				// ArrayList raises no change notifications, so the grid is unbound and rebound to
				// make the added row appear.
				this.radGridView1.DataSource=null;
				Carrera carrera=new Carrera();
				carrera.IdTorneo = this.objTorneo.IdTorneo;
				carrera.IdEstado =Convert.ToInt32( Obrilin.Entidades.Carrera.CarreraEstados.PENDIENTE);
				// In championship mode the new race has no line or category.
				if (this.objSubLinea != null)
				{
					carrera.IdLinea= this.objSubLinea.IdLinea ;
					carrera.IdSubLinea = this.objSubLinea.IdSubLinea;
				}
				arrSource.Add(carrera);
				radGridView1.DataSource=arrSource;
			}
			catch (ObrilinFuncException exF)
			{
				MessageBox.Show( exF.MensajePublico,  "Obrilin");
			}
			catch (ObrilinTechException exT)
			{
				MessageBox.Show(exT.MensajePublico, "Obrilin");
			}	
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}

		/// <summary>
		/// Offers only FINALIZADA and SUSPENDIDA as target states, and unsaved races are refused.
		/// </summary>
		private void btnCambiarEstado_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.radGridView1.CurrentRow == null)
				{
					MessageBox.Show("Debe seleccionar una Carrera" , "Obrilin");
				}
				else
				{
					Obrilin.Entidades.Carrera objCarrera = (Obrilin.Entidades.Carrera)this.radGridView1.CurrentRow.DataBoundItem;
					if (objCarrera.IdCarrera==0)
					{
						MessageBox.Show("No se puede modificar el estado de la carrera ya que la misma no se encuentra guardada", "Obrilin");
					}
					else
					{
						// The cancel value must differ from every state name passed to ToString,
						// or cancel would be read as a state.
						string cancelButtonName = "cancelar";
						MessageBoxEx msgEx = new MessageBoxEx("¿Desea cambiar el estado de la carrera?", "Obrilin");
						
						msgEx.AddButton(new MessageBoxExButton("Finalizada", Obrilin.Entidades.Carrera.CarreraEstados.FINALIZADA.ToString()));
						msgEx.AddButton(new MessageBoxExButton("Suspendida", Obrilin.Entidades.Carrera.CarreraEstados.SUSPENDIDA.ToString()));
						msgEx.AddButton(new MessageBoxExButton ("Cancelar", cancelButtonName, true));
						// Show returns the value of the button that was pressed, not its caption.
						string estado= msgEx.Show(this);
						if (estado != cancelButtonName)
						{
							if(estado==Obrilin.Entidades.Carrera.CarreraEstados.FINALIZADA.ToString())
							{
								AdmCarreras.FinalizarCarrera(objCarrera);
							}
							else if (estado==Obrilin.Entidades.Carrera.CarreraEstados.SUSPENDIDA.ToString())
							{
								AdmCarreras.SuspenderCarrera(objCarrera);
							}
							MessageBox.Show("Se realizó la modificación exitosamente", "Obrilin");
						}
					}
					CargarGrilla();
				}
			}
			catch (ObrilinFuncException exF)
			{
				MessageBox.Show( exF.MensajePublico,  "Obrilin");
			}
			catch (ObrilinTechException exT)
			{
				MessageBox.Show(exT.MensajePublico, "Obrilin");
			}	
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}
		#endregion

		#region Metodos
		/// <summary>
		/// Replaces arrSource with a fresh list from storage, so rows held by the old list are
		/// dropped. Errors are rethrown for the calling handler to display.
		/// </summary>
		private void CargarGrilla()
		{
			try 
			{
				arrSource=null; 
				if (this.objSubLinea == null)
				{
					arrSource= AdmCarreras.ObtenerCarrerasPorTorneo(this.objTorneo.IdTorneo); 
					// When no races exist, one unsaved, not-started race is added so the grid
					// always has a row to edit and save.
					if(arrSource.Count==0)
					{
						Carrera carrera=new Carrera();
						carrera.IdTorneo = this.objTorneo.IdTorneo;
						carrera.IdEstado = Convert.ToInt32( Obrilin.Entidades.Carrera.CarreraEstados.PENDIENTE);
						arrSource.Add(carrera);
					}
				}
				else
				{
					arrSource= AdmCarreras.ObtenerCarrerasPorSubLineas(this.ObjSubLinea.IdSubLinea); 
					if(arrSource.Count==0)
					{
						Carrera carrera=new Carrera();
						carrera.IdLinea=this.ObjSubLinea.IdLinea;
						carrera.IdSubLinea = this.objSubLinea.IdSubLinea;
						// Here the championship id is taken from the category, whereas the
						// championship branch uses objTorneo.
						carrera.IdTorneo = this.objSubLinea.IdTorneo;
						carrera.IdEstado = Convert.ToInt32( Obrilin.Entidades.Carrera.CarreraEstados.PENDIENTE);
						arrSource.Add(carrera);
					}
				}
				// Clearing DataSource first forces the grid to rebuild its rows even when the same
				// list type is assigned again.
				this.radGridView1.DataSource=null;
				this.radGridView1.DataSource=arrSource;
			} 
			catch(ObrilinFuncException exF) 
			{
				throw exF;
			}
			catch(ObrilinTechException exT) 
			{
				throw exT;
			}
			catch (Exception ex)
			{
				throw ex;
			}	
		}
		#endregion
	}
}
