using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Collections.Generic;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Obrilin.Administradores.Actividad;
using Obrilin;
using Calnevik.Exceptions;
using Obrilin.Exceptions;
using Calnevik.WinControls;
using Calnevik.WinControls.MessageBoxEx;

namespace Obrilin
{
	/// <summary>
	/// Lists, edits, saves and deletes the lines of one tournament, and opens a line's categories
	/// and its standings table.
	/// </summary>
	public class frmLineasPorTorneo : CalnevikSoftForm
	{
		private Telerik.WinControls.UI.RadGridView radGridView1;
		private Calnevik.WinControls.CalnevikButton radButton1;
		private CalnevikButton btnGuardar;
		private CalnevikButton radButton2;
		private System.Windows.Forms.Label lblTorneo;
		private CalnevikButton btnGuardarC;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TextBox txtTorne;
		private System.Windows.Forms.Label txtTorneo;
		private CalnevikButton btnCancelar;
		private CalnevikButton btnNuevo;

		private Obrilin.Entidades.Torneo objTorneo;
		private System.ComponentModel.IContainer components = null;

		#region Constructor
		public frmLineasPorTorneo()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				radGridView1.GridElement.RowHeight = 18;
				// Loading is deferred to Load so that ObjTorneo can be assigned after construction
				// and before the form is shown.
				base.Load += new EventHandler(Form1_Load);
			}
			catch (ObrilinFuncException fex)
			{
				MessageBox.Show(fex.MensajePublico, "Obrilin");
			}
			catch (ObrilinTechException tex)
			{
				MessageBox.Show(tex.MensajePublico, "Obrilin");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}
		#endregion

		#region Propiedades
		/// <summary>
		/// The tournament whose lines are listed and to which saved lines are assigned; it is
		/// needed by Load and every save.
		/// </summary>
		public Obrilin.Entidades.Torneo ObjTorneo { get { return objTorneo; } set { objTorneo = value; } }
		#endregion

		#region Declaracion
		private System.Collections.ArrayList arrSource = new System.Collections.ArrayList();
		#endregion

		#region Inicializacion
		private void InitializeComponent()
		{
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
			this.radButton1 = new Calnevik.WinControls.CalnevikButton();
			this.btnGuardar = new Calnevik.WinControls.CalnevikButton();
			this.radButton2 = new Calnevik.WinControls.CalnevikButton();
			this.lblTorneo = new System.Windows.Forms.Label();
			this.btnGuardarC = new Calnevik.WinControls.CalnevikButton();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.txtTorne = new System.Windows.Forms.TextBox();
			this.txtTorneo = new System.Windows.Forms.Label();
			this.btnCancelar = new Calnevik.WinControls.CalnevikButton();
			this.btnNuevo = new Calnevik.WinControls.CalnevikButton();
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
			this.radGridView1.Location = new System.Drawing.Point(12, 104);
			// 
			// 
			// 
			this.radGridView1.MasterTemplate.AllowAddNewRow = false;
			this.radGridView1.MasterTemplate.AllowDeleteRow = false;
			gridViewTextBoxColumn1.FieldName = "idLinea";
			gridViewTextBoxColumn1.FormatInfo = new System.Globalization.CultureInfo("");
			gridViewTextBoxColumn1.HeaderText = "Id Linea";
			gridViewTextBoxColumn1.IsVisible = false;
			gridViewTextBoxColumn1.Name = "IdLinea";
			gridViewTextBoxColumn1.ReadOnly = true;
			gridViewTextBoxColumn1.Width = 57;
			gridViewTextBoxColumn2.FieldName = "Nombre";
			gridViewTextBoxColumn2.FormatInfo = new System.Globalization.CultureInfo("");
			gridViewTextBoxColumn2.HeaderText = "Nombre";
			gridViewTextBoxColumn2.Name = "Nombre";
			gridViewTextBoxColumn2.Width = 195;
			gridViewTextBoxColumn3.FieldName = "Descripcion";
			gridViewTextBoxColumn3.FormatInfo = new System.Globalization.CultureInfo("");
			gridViewTextBoxColumn3.HeaderText = "Descripción";
			gridViewTextBoxColumn3.Name = "Descripcion";
			gridViewTextBoxColumn3.Width = 226;
			this.radGridView1.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3});
			this.radGridView1.Name = "radGridView1";
			this.radGridView1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.radGridView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.radGridView1.RootElement.ForeColor = System.Drawing.Color.Black;
			this.radGridView1.RootElement.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.radGridView1.ShowGroupPanel = false;
			this.radGridView1.Size = new System.Drawing.Size(445, 234);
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
			this.radButton1.Location = new System.Drawing.Point(307, 369);
			this.radButton1.Name = "radButton1";
			this.radButton1.OffsetPressedContent = true;
			this.radButton1.Size = new System.Drawing.Size(72, 24);
			this.radButton1.StretchImage = false;
			this.radButton1.TabIndex = 1;
			this.radButton1.Text = "Eliminar";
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
			this.btnGuardar.Location = new System.Drawing.Point(139, 369);
			this.btnGuardar.Name = "btnGuardar";
			this.btnGuardar.OffsetPressedContent = true;
			this.btnGuardar.Size = new System.Drawing.Size(122, 24);
			this.btnGuardar.StretchImage = false;
			this.btnGuardar.TabIndex = 2;
			this.btnGuardar.Text = "Categorías de la Línea";
			this.btnGuardar.TextDropShadow = false;
			this.btnGuardar.Click += new System.EventHandler(this.btnDetalle_Click);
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
			this.radButton2.Location = new System.Drawing.Point(12, 369);
			this.radButton2.Name = "radButton2";
			this.radButton2.OffsetPressedContent = true;
			this.radButton2.Size = new System.Drawing.Size(125, 24);
			this.radButton2.StretchImage = false;
			this.radButton2.TabIndex = 3;
			this.radButton2.Text = "Tabla de Posiciones";
			this.radButton2.TextDropShadow = false;
			this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
			// 
			// lblTorneo
			// 
			this.lblTorneo.Location = new System.Drawing.Point(0, 0);
			this.lblTorneo.Name = "lblTorneo";
			this.lblTorneo.Size = new System.Drawing.Size(2, 2);
			this.lblTorneo.TabIndex = 0;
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
			this.btnGuardarC.InnerBorderColor = System.Drawing.Color.LightGray;
			this.btnGuardarC.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.btnGuardarC.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.btnGuardarC.Location = new System.Drawing.Point(384, 344);
			this.btnGuardarC.Name = "btnGuardarC";
			this.btnGuardarC.OffsetPressedContent = true;
			this.btnGuardarC.Size = new System.Drawing.Size(72, 24);
			this.btnGuardarC.StretchImage = false;
			this.btnGuardarC.TabIndex = 2;
			this.btnGuardarC.Text = "Guardar";
			this.btnGuardarC.TextDropShadow = false;
			this.btnGuardarC.Click += new System.EventHandler(this.btnGuardarC_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(115, 34);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(245, 24);
			this.label1.TabIndex = 8;
			this.label1.Text = "Administración de Líneas";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::Obrilin.Properties.Resources.trofeo;
			this.pictureBox1.InitialImage = global::Obrilin.Properties.Resources.trofeo;
			this.pictureBox1.Location = new System.Drawing.Point(12, 25);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(78, 72);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 7;
			this.pictureBox1.TabStop = false;
			// 
			// txtTorne
			// 
			this.txtTorne.Location = new System.Drawing.Point(283, 75);
			this.txtTorne.MaxLength = 100;
			this.txtTorne.Name = "txtTorne";
			this.txtTorne.ReadOnly = true;
			this.txtTorne.Size = new System.Drawing.Size(175, 23);
			this.txtTorne.TabIndex = 30;
			this.txtTorne.TabStop = false;
			// 
			// txtTorneo
			// 
			this.txtTorneo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTorneo.Location = new System.Drawing.Point(136, 78);
			this.txtTorneo.Name = "txtTorneo";
			this.txtTorneo.Size = new System.Drawing.Size(141, 22);
			this.txtTorneo.TabIndex = 31;
			this.txtTorneo.Text = "Líneas del campeonato";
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
			this.btnCancelar.Location = new System.Drawing.Point(384, 369);
			this.btnCancelar.Name = "btnCancelar";
			this.btnCancelar.OffsetPressedContent = true;
			this.btnCancelar.Size = new System.Drawing.Size(72, 24);
			this.btnCancelar.StretchImage = false;
			this.btnCancelar.TabIndex = 3;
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
			this.btnNuevo.Location = new System.Drawing.Point(307, 344);
			this.btnNuevo.Name = "btnNuevo";
			this.btnNuevo.OffsetPressedContent = true;
			this.btnNuevo.Size = new System.Drawing.Size(72, 24);
			this.btnNuevo.StretchImage = false;
			this.btnNuevo.TabIndex = 2;
			this.btnNuevo.Text = "Nuevo";
			this.btnNuevo.TextDropShadow = false;
			this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
			// 
			// frmLineasPorTorneo
			// 
			this.BackColor = System.Drawing.Color.LightBlue;
			this.BodyBackColor = System.Drawing.Color.LightBlue;
			this.BodyForeColor = System.Drawing.Color.LightBlue;
			this.ClientSize = new System.Drawing.Size(475, 426);
			this.Controls.Add(this.btnNuevo);
			this.Controls.Add(this.btnCancelar);
			this.Controls.Add(this.txtTorne);
			this.Controls.Add(this.txtTorneo);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.radButton1);
			this.Controls.Add(this.btnGuardarC);
			this.Controls.Add(this.radButton2);
			this.Controls.Add(this.btnGuardar);
			this.Controls.Add(this.radGridView1);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "frmLineasPorTorneo";
			this.Text = "Administración de Líneas";
			((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Inicializacion de datos
		private void Form1_Load(object sender, EventArgs e)
		{
			try
			{
				// objTorneo must be set through ObjTorneo before the form is shown; if it is null,
				// this throws and the message box shows the error instead of the list.
				txtTorne.Text = objTorneo.Nombre;
				CargarGrilla();

				this.radGridView1.GridElement.CellSpacing = -1;
				this.radGridView1.GridElement.Text = "";
			}
			catch (ObrilinFuncException fex)
			{
				MessageBox.Show(fex.MensajePublico, "Obrilin");
			}
			catch (ObrilinTechException tex)
			{
				MessageBox.Show(tex.MensajePublico, "Obrilin");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}
		#endregion

		#region Eventos

		private void btnDetalle_Click(object sender, EventArgs e)
		{
			try
			{
				if (radGridView1.CurrentRow == null)
				{
					MessageBox.Show("Debe seleccionar una Línea", "Obrilin");
					return;
				}

				// Rows are bound to Linea objects from arrSource, so the bound item can be cast
				// directly.
				Obrilin.Entidades.Linea lin = (Obrilin.Entidades.Linea)radGridView1.CurrentRow.DataBoundItem;
				frmSubLineaPorLinea frmCatLin = new frmSubLineaPorLinea(lin.IdLinea);
				frmCatLin.StartPosition = FormStartPosition.CenterParent;
				frmCatLin.ShowDialog();
			}
			catch (ObrilinFuncException fex)
			{
				MessageBox.Show(fex.MensajePublico, "Obrilin");
			}
			catch (ObrilinTechException tex)
			{
				MessageBox.Show(tex.MensajePublico, "Obrilin");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}

		private void radButton1_Click(object sender, EventArgs e)
		{
			try
			{
				if (radGridView1.CurrentRow == null)
				{
					MessageBox.Show("Debe seleccionar una Línea", "Obrilin");
					return;
				}

				DialogResult confirm = MessageBox.Show("¿Desea Eliminar la línea seleccionada?", "Obrilin", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
				if (confirm == DialogResult.OK)
				{
					// A row added by Nuevo or the blank placeholder has never been stored (its id is
					// 0), so it cannot be deleted.
					if (Convert.ToInt32(radGridView1.CurrentRow.Cells["idLinea"].Value) != 0)
					{
						Obrilin.Entidades.Linea LineaAConsultar = (Obrilin.Entidades.Linea)radGridView1.CurrentRow.DataBoundItem;

						// Only FINAL results count here. When none exist the line is deleted
						// without the second prompt; when any exist the user must answer "si" to
						// go on.
						DataTable dtBorrarResultados = AdmResultados.ObtenerPosicionesPorLinea(LineaAConsultar.IdLinea, Obrilin.Entidades.Resultado.TipoDeResultado.FINAL.ToString());
						MessageBoxEx msgBx = new MessageBoxEx("La Línea tiene carreras calculadas, ¿Desea eliminar la línea de todas formas? ", "Obrilin");
						msgBx.AddButton(new MessageBoxExButton("Si", "si"));
						msgBx.AddButton(new MessageBoxExButton("No", "no"));

						bool eliminar = true;
						if (dtBorrarResultados.Rows.Count > 0)
						{
							eliminar = false;
							if (msgBx.Show() == "si")
							{
								eliminar = true;
							}
						}

						if (eliminar)
						{
							AdmActividad.EliminarLinea(LineaAConsultar);
							MessageBox.Show("La Línea se eliminó exitosamente", "Obrilin");
							CargarGrilla();
						}
					}
					else MessageBox.Show("No se puede eliminar la línea ya que la misma no se encuentra guardada", "Obrilin");
				}
			}
			catch (ObrilinFuncException fex)
			{
				MessageBox.Show(fex.MensajePublico, "Obrilin");
			}
			catch (ObrilinTechException tex)
			{
				MessageBox.Show(tex.MensajePublico, "Obrilin");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}

		private void radButton2_Click(object sender, EventArgs e)
		{
			try
			{
				if (radGridView1.CurrentRow == null)
				{
					MessageBox.Show("Debe seleccionar una Línea", "Obrilin");
					return;
				}

				Obrilin.Entidades.Linea lin = (Obrilin.Entidades.Linea)radGridView1.CurrentRow.DataBoundItem;
				frmTablaPosiciones frmTP = new frmTablaPosiciones(frmTablaPosiciones.TipoTabla.LINEA, lin.IdLinea,Obrilin.Entidades.Resultado.TipoDeResultado.FINAL);
				frmTP.StartPosition = FormStartPosition.CenterParent;
				frmTP.ShowDialog();

			}
			catch (ObrilinFuncException fex)
			{
				MessageBox.Show(fex.MensajePublico, "Obrilin");
			}
			catch (ObrilinTechException tex)
			{
				MessageBox.Show(tex.MensajePublico, "Obrilin");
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
				CargarGrilla();
			}
			catch (ObrilinFuncException fex)
			{
				MessageBox.Show(fex.MensajePublico, "Obrilin");
			}
			catch (ObrilinTechException tex)
			{
				MessageBox.Show(tex.MensajePublico, "Obrilin");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}

		private void btnNuevo_Click(object sender, EventArgs e)
		{
			try
			{
				// The grid is unbound before the list changes and rebound after, so it rebuilds
				// its rows from arrSource and shows the new item.
				radGridView1.DataSource = null;
				Obrilin.Entidades.Linea lin = new Obrilin.Entidades.Linea();
				arrSource.Add(lin);
				radGridView1.DataSource = arrSource;

				// The new Linea was appended last, so the last row is it. Column 1 is Nombre,
				// since column 0 is the hidden id, which puts the cursor on the first editable
				// cell.
				GridViewRowInfo row = radGridView1.Rows[radGridView1.Rows.Count - 1];
				row.IsCurrent = true;
				row.IsSelected = true;
				row.Cells[1].IsSelected = true;
				radGridView1.CurrentColumn = radGridView1.Columns[1];
			}
			catch (ObrilinFuncException fex)
			{
				MessageBox.Show(fex.MensajePublico, "Obrilin");
			}
			catch (ObrilinTechException tex)
			{
				MessageBox.Show(tex.MensajePublico, "Obrilin");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}

		private void btnGuardarC_Click(object sender, EventArgs e)
		{
			try
			{
				if (radGridView1.CurrentRow == null)
				{
					MessageBox.Show("Debe seleccionar una Línea", "Obrilin");
					return;
				}

				DialogResult confirm = MessageBox.Show("¿Desea guardar los cambios realizados?", "Obrilin", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
				if (confirm == DialogResult.OK)
				{
					Obrilin.Entidades.Linea lin = (Obrilin.Entidades.Linea)radGridView1.CurrentRow.DataBoundItem;

					// The grid never shows the tournament id, so it is set from this form on every
					// save, for new and existing lines alike.
					lin.IdTorneo = this.objTorneo.IdTorneo;

					// IdLinea 0 marks a row not yet stored, such as one added by Nuevo or the
					// placeholder, so it is inserted; any other id is updated.
					if (lin.IdLinea == 0)
					{
						AdmLineas.InsertarLinea(lin);
						MessageBox.Show("La nueva Línea se guardó exitosamente", "Obrilin");
					}
					else
					{
						AdmLineas.ModificarLinea(lin);
						MessageBox.Show("Se realizó la modificación exitosamente", "Obrilin");
					}
					// Only after a save; cancelling the prompt keeps unsaved edits and rows added
					// by Nuevo.
					CargarGrilla();
				}
			}
			catch (ObrilinFuncException fex)
			{
				MessageBox.Show(fex.MensajePublico, "Obrilin");
			}
			catch (ObrilinTechException tex)
			{
				MessageBox.Show(tex.MensajePublico, "Obrilin");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}

		#endregion

		#region Metodos
		/// <summary>
		/// Reloads the divisions of objTorneo from storage, dropping unsaved grid edits. An empty
		/// result gets one blank Linea so the grid always has a row to type into; that row has
		/// IdLinea 0, so saving it inserts it.
		/// </summary>
		private void CargarGrilla()
		{
			try
			{
				arrSource = null;
				arrSource = AdmLineas.ObtenerLineasPorIdTorneo(objTorneo.IdTorneo);
				if (arrSource.Count == 0)
				{
					Obrilin.Entidades.Linea lin = new Obrilin.Entidades.Linea();
					arrSource.Add(lin);
				}

				radGridView1.DataSource = null;
				radGridView1.DataSource = arrSource;
			}
			catch (ObrilinFuncException fex)
			{
				// Errors are passed up to the calling handler, which shows them in a message box.
				throw fex;
			}
			catch (ObrilinTechException tex)
			{
				throw tex;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion
	}
}
