/*
 * Lists the palomares returned by AdmPalomares.ObtenerPalomaresDadosDeBaja in a read-only grid
 * sorted by Nombre. After the user confirms, it passes the selected row's Palomar to
 * AdmPalomares.ActivarPalomar and then reloads the grid from the same query.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Obrilin.Exceptions;
using Telerik.WinControls.UI;

namespace Obrilin
{
	/// <summary>
	/// Los palomares dados de baja; el elegido vuelve a estar activo.
	/// </summary>
	public class frmHistorialPalomares : Calnevik.WinControls.CalnevikSoftForm
	{
		private Label label1;
		private RadGridView radGridView1;
		private Calnevik.WinControls.CalnevikButton btnActivar;
		private Calnevik.WinControls.CalnevikButton btnSalir;

		public frmHistorialPalomares()
		{
			InitializeComponent();
			// This is set after InitializeComponent, once the grid element exists.
			radGridView1.GridElement.RowHeight = 18;
			this.Load += new EventHandler(Form1_Load);
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			try
			{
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

		private void btnActivar_Click(object sender, EventArgs e)
		{
			try
			{
				// CurrentRow is null when the grid has no rows, so the cast below is never reached
				// without a selection.
				if (radGridView1.CurrentRow == null)
				{
					MessageBox.Show("Debe seleccionar un Palomar", "Obrilin");
					return;
				}

				if (MessageBox.Show("¿Desea activar el palomar seleccionado?", "Obrilin", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{
					// DataBoundItem is the object from the list that CargarGrilla bound.
					AdmPalomares.ActivarPalomar((Palomar)radGridView1.CurrentRow.DataBoundItem);
					MessageBox.Show("Se activó el Palomar exitosamente", "Obrilin");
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

		private void btnSalir_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void CargarGrilla()
		{
			// Clearing the source first makes the grid rebind even if the query returns the same
			// list instance.
			radGridView1.DataSource = null;
			radGridView1.DataSource = AdmPalomares.ObtenerPalomaresDadosDeBaja();
		}

		private void InitializeComponent()
		{
			GridViewTextBoxColumn colNombre = new GridViewTextBoxColumn();
			GridViewTextBoxColumn colDireccion = new GridViewTextBoxColumn();
			GridViewDateTimeColumn colAlta = new GridViewDateTimeColumn();
			GridViewDateTimeColumn colBaja = new GridViewDateTimeColumn();
			GridViewTextBoxColumn colObservaciones = new GridViewTextBoxColumn();
			Telerik.WinControls.Data.SortDescriptor orden = new Telerik.WinControls.Data.SortDescriptor();
			this.label1 = new Label();
			this.radGridView1 = new RadGridView();
			this.btnActivar = new Calnevik.WinControls.CalnevikButton();
			this.btnSalir = new Calnevik.WinControls.CalnevikButton();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold);
			this.label1.Location = new Point(12, 40);
			this.label1.Text = "Historial de Palomares";
			colNombre.FieldName = "Nombre";
			colNombre.HeaderText = "Nombre";
			colNombre.Name = "Nombre";
			colNombre.Width = 150;
			colDireccion.FieldName = "Direccion";
			colDireccion.HeaderText = "Dirección";
			colDireccion.Name = "Direccion";
			colDireccion.Width = 150;
			colAlta.FieldName = "FechaAlta";
			colAlta.FormatString = "{0:dd/MM/yyyy}";
			colAlta.HeaderText = "Fecha de Alta";
			colAlta.Name = "FechaAlta";
			colBaja.FieldName = "FechaBaja";
			colBaja.FormatString = "{0:dd/MM/yyyy}";
			colBaja.HeaderText = "Fecha de Baja";
			colBaja.Name = "FechaBaja";
			colObservaciones.FieldName = "Observaciones";
			colObservaciones.HeaderText = "Observaciones";
			colObservaciones.Name = "Observaciones";
			colObservaciones.Width = 150;
			this.radGridView1.MasterTemplate.Columns.AddRange(colNombre, colDireccion, colAlta, colBaja, colObservaciones);
			orden.PropertyName = "Nombre";
			this.radGridView1.MasterTemplate.SortDescriptors.AddRange(new Telerik.WinControls.Data.SortDescriptor[] { orden });
			this.radGridView1.Location = new Point(12, 80);
			this.radGridView1.BackColor = Color.FromArgb(191, 219, 255);
			this.radGridView1.Name = "radGridView1";
			this.radGridView1.ReadOnly = true;
			this.radGridView1.ShowGroupPanel = false;
			this.radGridView1.Size = new Size(700, 300);
			this.btnActivar.Location = new Point(592, 390);
			this.btnActivar.Name = "btnActivar";
			this.btnActivar.Size = new Size(120, 24);
			this.btnActivar.Text = "Activar Palomar";
			this.btnActivar.Click += new EventHandler(btnActivar_Click);
			this.btnSalir.Location = new Point(466, 390);
			this.btnSalir.Name = "btnSalir";
			this.btnSalir.Size = new Size(120, 24);
			this.btnSalir.Text = "Salir";
			this.btnSalir.Click += new EventHandler(btnSalir_Click);
			this.BodyBackColor = Color.LightBlue;
			this.BodyForeColor = Color.LightBlue;
			this.ClientSize = new Size(724, 425);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.radGridView1);
			this.Controls.Add(this.btnActivar);
			this.Controls.Add(this.btnSalir);
			this.Name = "frmHistorialPalomares";
			this.Text = "Historial de Palomares";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
