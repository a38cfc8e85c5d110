/*
 * Edits the bonus rows of one championship in a Telerik grid bound to an ArrayList of
 * Bonificaciones. Load fills the two combo columns, positions from the TiposPuestos enum and score
 * types from AdmBonificaciones, and reads the rows through CargarGrilla. Nuevo appends an unsaved
 * row with id 0, and Guardar inserts or updates the current row depending on that id. Guardar and
 * Eliminar first call ValidarSinCarrerasCalculadas, which refuses any change once the championship
 * has results. Cancelar and every successful save or delete reload from the database, dropping
 * unsaved rows and edits.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Obrilin.Exceptions;
using Telerik.WinControls.UI;

namespace Obrilin
{
	/// <summary>
	/// Las bonificaciones del campeonato: el puesto, el tipo de puntaje y el valor de cada una.
	/// Una vez calculada una carrera del campeonato ya no se cambian.
	/// </summary>
	public class frmBonificacionesPorTorneo : Calnevik.WinControls.CalnevikSoftForm
	{
		private Label label1;
		private Label lblTorneo;
		private RadGridView radGridView1;
		private Calnevik.WinControls.CalnevikButton btnNuevo;
		private Calnevik.WinControls.CalnevikButton btnGuardar;
		private Calnevik.WinControls.CalnevikButton btnEliminar;
		private Calnevik.WinControls.CalnevikButton btnCancelar;
		private Calnevik.WinControls.CalnevikButton btnSalir;
		/// <summary>
		/// Its IdTorneo filters the query in CargarGrilla and is stamped on each new row.
		/// </summary>
		private Torneo objTorneo;
		/// <summary>
		/// The grid's data source; rows added by Nuevo exist only in this list until saved, and
		/// CargarGrilla replaces the whole list.
		/// </summary>
		private ArrayList arrSource = new ArrayList();

		public frmBonificacionesPorTorneo(Torneo objTorneo)
		{
			InitializeComponent();
			this.objTorneo = objTorneo;
			// Set after InitializeComponent, because that is where the grid is created.
			radGridView1.GridElement.RowHeight = 18;
			this.Load += new EventHandler(Form1_Load);
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			try
			{
				lblTorneo.Text = objTorneo.Nombre;
				(radGridView1.Columns["Puesto"] as GridViewComboBoxColumn).DataSource = Calnevik.Framework.Enumeraciones.ObtenerArrayListFromEnum(typeof(Bonificaciones.TiposPuestos));
				(radGridView1.Columns["TipoBonificacion"] as GridViewComboBoxColumn).DataSource = AdmBonificaciones.ObtenerTiposPuntaje();
				CargarGrilla();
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

		private void btnNuevo_Click(object sender, EventArgs e)
		{
			// A new row has id 0, which marks it unsaved. Its position is the numeric value of
			// PRIMERO as a string, its type is the name of PUNTOS, and its value is 0.
			arrSource.Add(new Bonificaciones(0, objTorneo.IdTorneo, ((int)Bonificaciones.TiposPuestos.PRIMERO).ToString(), Bonificaciones.TiposPuntaje.PUNTOS.ToString(), 0));
			// Clearing and reassigning the source makes the grid rebuild its rows from the list,
			// which now includes the new item.
			radGridView1.DataSource = null;
			radGridView1.DataSource = arrSource;
			// The new item is last in the list, so with rows in list order it is the last grid
			// row; making it current lets Guardar pick it up.
			GridViewRowInfo row = radGridView1.Rows[radGridView1.Rows.Count - 1];
			row.IsCurrent = true;
			row.IsSelected = true;
		}

		private void btnGuardar_Click(object sender, EventArgs e)
		{
			try
			{
				if (radGridView1.CurrentRow == null)
				{
					MessageBox.Show("Debe seleccionar una Bonificación", "Obrilin");
					return;
				}
				// Checked before reading the row, so nothing is written once the championship has
				// results.
				ValidarSinCarrerasCalculadas();

				// DataBoundItem is the list object the grid edits, so edits made in the cells are
				// already on bon.
				Bonificaciones bon = (Bonificaciones)radGridView1.CurrentRow.DataBoundItem;
				if (bon.IdBonificacion == 0)
					AdmBonificaciones.InsertarBonificaciones(bon);
				else
					AdmBonificaciones.ModificarBonificaciones(bon);
				MessageBox.Show("Se guardaron los cambios", "Obrilin");
				// Reloading brings an inserted row back with the id stored in the database, so a
				// second Guardar on it updates instead of inserting again.
				CargarGrilla();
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

		private void btnEliminar_Click(object sender, EventArgs e)
		{
			try
			{
				if (radGridView1.CurrentRow == null)
				{
					MessageBox.Show("Debe seleccionar una Bonificación", "Obrilin");
					return;
				}
				ValidarSinCarrerasCalculadas();

				Bonificaciones bon = (Bonificaciones)radGridView1.CurrentRow.DataBoundItem;
				// An unsaved row cannot be deleted here; Cancelar discards it by reloading.
				if (bon.IdBonificacion == 0)
					throw new ObrilinFuncException("No se puede eliminar la bonificación ya que la misma no se encuentra guardada");

				// The confirmation comes only after every check has passed, so a delete that would
				// be refused never prompts.
				if (MessageBox.Show("¿Desea eliminar la bonificación seleccionada?", "Obrilin", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{
					AdmBonificaciones.EliminarBonificaciones(bon);
					MessageBox.Show("La Bonificación se eliminó exitosamente", "Obrilin");
					CargarGrilla();
				}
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

		private void btnCancelar_Click(object sender, EventArgs e)
		{
			try
			{
				// Reloading from the database discards unsaved rows and any edits not yet saved.
				CargarGrilla();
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

		// Al calcular la primera carrera se avisa que las bonificaciones ya no podrán cargarse.
		private void ValidarSinCarrerasCalculadas()
		{
			// Results are queried on every call, so a race calculated elsewhere while this form is
			// open also blocks changes.
			if (AdmResultados.ObtenerResultadosPorTorneo(objTorneo.IdTorneo).Rows.Count != 0)
				throw new ObrilinFuncException("No se pueden modificar las bonificaciones ya que el campeonato tiene carreras calculadas");
		}

		private void btnSalir_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void CargarGrilla()
		{
			arrSource = AdmBonificaciones.ObtenerBonificacionesPorCampo("IdTorneo", objTorneo.IdTorneo.ToString());
			radGridView1.DataSource = null;
			radGridView1.DataSource = arrSource;
		}

		private void InitializeComponent()
		{
			GridViewComboBoxColumn colPuesto = new GridViewComboBoxColumn();
			GridViewComboBoxColumn colTipo = new GridViewComboBoxColumn();
			GridViewDecimalColumn colValor = new GridViewDecimalColumn();
			this.label1 = new Label();
			this.lblTorneo = new Label();
			this.radGridView1 = new RadGridView();
			this.btnNuevo = new Calnevik.WinControls.CalnevikButton();
			this.btnGuardar = new Calnevik.WinControls.CalnevikButton();
			this.btnEliminar = new Calnevik.WinControls.CalnevikButton();
			this.btnCancelar = new Calnevik.WinControls.CalnevikButton();
			this.btnSalir = new Calnevik.WinControls.CalnevikButton();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold);
			this.label1.Location = new Point(12, 35);
			this.label1.Text = "Bonificaciones del Campeonato";
			this.lblTorneo.AutoSize = true;
			this.lblTorneo.BackColor = Color.Transparent;
			this.lblTorneo.Location = new Point(14, 65);
			this.lblTorneo.Name = "lblTorneo";
			colPuesto.DisplayMember = "Value";
			colPuesto.FieldName = "NombrePuesto";
			colPuesto.HeaderText = "Puesto";
			colPuesto.Name = "Puesto";
			colPuesto.ValueMember = "Value";
			colPuesto.Width = 130;
			colTipo.DisplayMember = "Value";
			colTipo.FieldName = "TipoBonificacion";
			colTipo.HeaderText = "Tipo de Bonificación";
			colTipo.Name = "TipoBonificacion";
			colTipo.ValueMember = "Value";
			colTipo.Width = 130;
			colValor.DecimalPlaces = 2;
			colValor.FieldName = "Valor";
			colValor.HeaderText = "Valor";
			colValor.Name = "Valor";
			colValor.TextAlignment = ContentAlignment.MiddleRight;
			this.radGridView1.MasterTemplate.Columns.AddRange(colPuesto, colTipo, colValor);
			this.radGridView1.Location = new Point(12, 90);
			this.radGridView1.BackColor = Color.FromArgb(191, 219, 255);
			this.radGridView1.Name = "radGridView1";
			this.radGridView1.ShowGroupPanel = false;
			this.radGridView1.Size = new Size(420, 250);
			this.btnNuevo.Location = new Point(12, 350);
			this.btnNuevo.Name = "btnNuevo";
			this.btnNuevo.Size = new Size(96, 24);
			this.btnNuevo.Text = "Nuevo";
			this.btnNuevo.Click += new EventHandler(btnNuevo_Click);
			this.btnGuardar.Location = new Point(120, 350);
			this.btnGuardar.Name = "btnGuardar";
			this.btnGuardar.Size = new Size(96, 24);
			this.btnGuardar.Text = "Guardar";
			this.btnGuardar.Click += new EventHandler(btnGuardar_Click);
			this.btnEliminar.Location = new Point(228, 350);
			this.btnEliminar.Name = "btnEliminar";
			this.btnEliminar.Size = new Size(96, 24);
			this.btnEliminar.Text = "Eliminar";
			this.btnEliminar.Click += new EventHandler(btnEliminar_Click);
			this.btnCancelar.Location = new Point(336, 350);
			this.btnCancelar.Name = "btnCancelar";
			this.btnCancelar.Size = new Size(96, 24);
			this.btnCancelar.Text = "Cancelar";
			this.btnCancelar.Click += new EventHandler(btnCancelar_Click);
			this.btnSalir.Location = new Point(336, 384);
			this.btnSalir.Name = "btnSalir";
			this.btnSalir.Size = new Size(96, 24);
			this.btnSalir.Text = "Salir";
			this.btnSalir.Click += new EventHandler(btnSalir_Click);
			this.BodyBackColor = Color.LightBlue;
			this.BodyForeColor = Color.LightBlue;
			this.ClientSize = new Size(444, 420);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblTorneo);
			this.Controls.Add(this.radGridView1);
			this.Controls.Add(this.btnNuevo);
			this.Controls.Add(this.btnGuardar);
			this.Controls.Add(this.btnEliminar);
			this.Controls.Add(this.btnCancelar);
			this.Controls.Add(this.btnSalir);
			this.Name = "frmBonificacionesPorTorneo";
			this.Text = "Bonificaciones";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
