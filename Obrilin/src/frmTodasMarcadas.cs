/*
 * Shows every marking of the given race in a read-only grid, with the championship and race names
 * above it. The constructor keeps both objects and hooks Form1_Load, which queries AdmMarcadas by
 * the race's IdCarrera. Any exception during loading shows a message and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Obrilin.Exceptions;

namespace Obrilin
{
	/// <summary>
	/// Todas las marcadas de una carrera, de todos los palomares.
	/// </summary>
	public class frmTodasMarcadas : Calnevik.WinControls.CalnevikSoftForm
	{
		private Carrera objCarrera;
		private Torneo objTorneo;

		private RadGridView radGridView1;
		private Label lblTorneo;
		private TextBox txtTorneo;
		private Label lblCarrera;
		private TextBox txtCarrera;

		public frmTodasMarcadas(Carrera objCarrera, Torneo objTorneo)
		{
			InitializeComponent();
			this.radGridView1.GridElement.RowHeight = 18;
			this.Load += new EventHandler(this.Form1_Load);
			this.objCarrera = objCarrera;
			this.objTorneo = objTorneo;
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			try
			{
				// Both objects are first read here rather than in the constructor. A null one
				// therefore throws inside the try, and the general catch shows the message and
				// closes the form.
				txtTorneo.Text = objTorneo.Nombre;
				txtCarrera.Text = objCarrera.Nombre;
				radGridView1.DataSource = AdmMarcadas.ObtenerMarcadasPorCarrera(objCarrera.IdCarrera);
				radGridView1.GridElement.CellSpacing = -1;
			}
			catch (ObrilinFuncException ex)
			{
				MessageBox.Show(ex.MensajePublico, "Obrilin");
				this.Close();
			}
			catch (ObrilinTechException ex)
			{
				MessageBox.Show(ex.MensajePublico, "Obrilin");
				this.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
				this.Close();
			}
		}

		private void InitializeComponent()
		{
			GridViewTextBoxColumn colPalomar = new GridViewTextBoxColumn();
			GridViewTextBoxColumn colPaloma = new GridViewTextBoxColumn();
			GridViewDateTimeColumn colFecha = new GridViewDateTimeColumn();
			GridViewDateTimeColumn colHora = new GridViewDateTimeColumn();
			GridViewCheckBoxColumn colLimitado = new GridViewCheckBoxColumn();
			GridViewCheckBoxColumn colEspecial = new GridViewCheckBoxColumn();
			this.radGridView1 = new RadGridView();
			this.lblTorneo = new Label();
			this.txtTorneo = new TextBox();
			this.lblCarrera = new Label();
			this.txtCarrera = new TextBox();
			((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
			this.SuspendLayout();
			this.radGridView1.BackColor = Color.FromArgb(191, 219, 255);
			this.radGridView1.EnableHotTracking = false;
			this.radGridView1.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.radGridView1.ForeColor = Color.Black;
			this.radGridView1.Location = new Point(12, 75);
			this.radGridView1.MasterTemplate.AllowAddNewRow = false;
			this.radGridView1.MasterTemplate.AllowDeleteRow = false;
			this.radGridView1.MasterTemplate.AllowEditRow = false;
			colPalomar.FieldName = "Nombre";
			colPalomar.HeaderText = "Nombre Palomar";
			colPalomar.Name = "Nombre";
			colPalomar.Width = 170;
			colPaloma.FieldName = "NroPaloma";
			colPaloma.HeaderText = "Nro Paloma";
			colPaloma.Name = "NroPaloma";
			colPaloma.Width = 80;
			colFecha.FieldName = "FechaMarcada";
			colFecha.FormatString = "{0:dd/MM/yyyy}";
			colFecha.HeaderText = "Fecha Marcada";
			colFecha.Name = "FechaMarcada";
			colFecha.Width = 90;
			colHora.FieldName = "HoraMarcada";
			colHora.FormatString = "{0:HH:mm:ss}";
			colHora.HeaderText = "Hora Marcada";
			colHora.Name = "HoraMarcada";
			colHora.Width = 90;
			colLimitado.FieldName = "CorreLimitado";
			colLimitado.HeaderText = "Corre Limitado";
			colLimitado.Name = "CorreLimitado";
			colLimitado.Width = 90;
			colEspecial.FieldName = "CorreEspecial";
			colEspecial.HeaderText = "Corre Especial";
			colEspecial.Name = "CorreEspecial";
			colEspecial.Width = 90;
			this.radGridView1.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
			colPalomar, colPaloma, colFecha, colHora, colLimitado, colEspecial});
			this.radGridView1.MasterTemplate.EnableGrouping = false;
			this.radGridView1.Name = "radGridView1";
			this.radGridView1.ReadOnly = true;
			this.radGridView1.ShowGroupPanel = false;
			this.radGridView1.Size = new Size(660, 300);
			this.radGridView1.TabIndex = 0;
			this.lblTorneo.AutoSize = true;
			this.lblTorneo.BackColor = Color.Transparent;
			this.lblTorneo.Location = new Point(12, 41);
			this.lblTorneo.Text = "Campeonato";
			this.txtTorneo.Location = new Point(90, 38);
			this.txtTorneo.Name = "txtTorneo";
			this.txtTorneo.ReadOnly = true;
			this.txtTorneo.Size = new Size(220, 23);
			this.lblCarrera.AutoSize = true;
			this.lblCarrera.BackColor = Color.Transparent;
			this.lblCarrera.Location = new Point(330, 41);
			this.lblCarrera.Text = "Carrera";
			this.txtCarrera.Location = new Point(390, 38);
			this.txtCarrera.Name = "txtCarrera";
			this.txtCarrera.ReadOnly = true;
			this.txtCarrera.Size = new Size(220, 23);
			this.BodyBackColor = Color.LightBlue;
			this.BodyForeColor = Color.LightBlue;
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(684, 390);
			this.Controls.Add(this.lblTorneo);
			this.Controls.Add(this.txtTorneo);
			this.Controls.Add(this.lblCarrera);
			this.Controls.Add(this.txtCarrera);
			this.Controls.Add(this.radGridView1);
			this.Name = "frmTodasMarcadas";
			this.Text = "Marcadas de la Carrera";
			((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
