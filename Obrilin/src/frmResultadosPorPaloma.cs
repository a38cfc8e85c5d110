/*
 * Shows, in a read-only grid, the results AdmResultados returns for the filters handed to the
 * constructor. The constructor only stores them and hooks Form1_Load, so the query runs when the
 * form loads. Any exception during loading shows a message and closes the form. With tipo
 * "Palomar" the pigeon number box is hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Obrilin.Administradores.Entidad;
using Obrilin.Exceptions;

namespace Obrilin
{
	/// <summary>
	/// Resultados de una paloma (o de un palomar, cuando tipo es "Palomar") en el campeonato, la
	/// línea o la categoría dados; los filtros nulos no restringen y un tipo de resultado vacío los
	/// trae todos.
	/// </summary>
	public class frmResultadosPorPaloma : Calnevik.WinControls.CalnevikSoftForm
	{
		private int? nroPaloma;
		private string nombrePalomar;
		private int? idTorneo;
		private int? idLinea;
		private int? idSubLinea;
		private int? idPalomar;
		private string tipo;
		private string tipoResultado;

		private RadGridView radGridView1;
		private Label lblTitulo;
		private Label lblPaloma;
		private TextBox txtPaloma;
		private Label lblPalomar;
		private TextBox txtPalomar;

		public frmResultadosPorPaloma(int? nroPaloma, string nombrePalomar, int? idTorneo, int? idLinea, int? idSubLinea, int? idPalomar, string tipo, string tipoResultado)
		{
			InitializeComponent();
			// Set after InitializeComponent, because the grid only exists from then on.
			this.radGridView1.GridElement.RowHeight = 18;
			this.Load += new EventHandler(this.Form1_Load);
			this.nroPaloma = nroPaloma;
			this.nombrePalomar = nombrePalomar;
			this.idTorneo = idTorneo;
			this.idLinea = idLinea;
			this.idSubLinea = idSubLinea;
			this.idPalomar = idPalomar;
			this.tipo = tipo;
			this.tipoResultado = tipoResultado;
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			try
			{
				if (tipo == "Palomar")
				{
					lblTitulo.Text = "Resultados del Palomar";
					lblPaloma.Visible = false;
					txtPaloma.Visible = false;
				}
				else
				{
					// A null nroPaloma leaves the box empty, because Nullable<int>.ToString
					// returns an empty string.
					txtPaloma.Text = nroPaloma.ToString();
				}
				txtPalomar.Text = nombrePalomar;

				// Only nroPaloma, the four ids and tipoResultado reach the query. tipo and
				// nombrePalomar change only what is shown above the grid.
				radGridView1.DataSource = AdmResultados.ObtenerResultadosPorPaloma(nroPaloma, idTorneo, idLinea, idSubLinea, idPalomar, tipoResultado);
				radGridView1.GridElement.CellSpacing = -1;
			}
			catch (ObrilinFuncException ex)
			{
				// Each catch closes the form from Load, so a failed query does not leave a results
				// window open.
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
			GridViewTextBoxColumn colCarrera = new GridViewTextBoxColumn();
			GridViewTextBoxColumn colTipo = new GridViewTextBoxColumn();
			GridViewTextBoxColumn colPuesto = new GridViewTextBoxColumn();
			GridViewTextBoxColumn colPalomar = new GridViewTextBoxColumn();
			GridViewTextBoxColumn colPaloma = new GridViewTextBoxColumn();
			GridViewDecimalColumn colDistancia = new GridViewDecimalColumn();
			GridViewDecimalColumn colVelocidad = new GridViewDecimalColumn();
			GridViewTextBoxColumn colTiempo = new GridViewTextBoxColumn();
			GridViewDateTimeColumn colFecha = new GridViewDateTimeColumn();
			GridViewDateTimeColumn colHora = new GridViewDateTimeColumn();
			GridViewTextBoxColumn colPuntos = new GridViewTextBoxColumn();
			this.radGridView1 = new RadGridView();
			this.lblTitulo = new Label();
			this.lblPaloma = new Label();
			this.txtPaloma = new TextBox();
			this.lblPalomar = new Label();
			this.txtPalomar = new TextBox();
			((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
			this.SuspendLayout();
			this.radGridView1.BackColor = Color.FromArgb(191, 219, 255);
			this.radGridView1.EnableHotTracking = false;
			this.radGridView1.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.radGridView1.ForeColor = Color.Black;
			this.radGridView1.Location = new Point(12, 100);
			this.radGridView1.MasterTemplate.AllowAddNewRow = false;
			this.radGridView1.MasterTemplate.AllowDeleteRow = false;
			this.radGridView1.MasterTemplate.AllowEditRow = false;
			colCarrera.FieldName = "Carrera";
			colCarrera.HeaderText = "Carrera";
			colCarrera.Name = "Carrera";
			colCarrera.Width = 110;
			colTipo.FieldName = "TipoResultado";
			colTipo.HeaderText = "Tipo de Resultado";
			colTipo.Name = "TipoResultado";
			colTipo.Width = 110;
			colPuesto.FieldName = "NroPuesto";
			colPuesto.HeaderText = "Puesto";
			colPuesto.Name = "NroPuesto";
			colPuesto.Width = 45;
			colPalomar.FieldName = "Nombre";
			colPalomar.HeaderText = "Nombre Palomar";
			colPalomar.Name = "Nombre";
			colPalomar.Width = 120;
			colPaloma.FieldName = "NroPaloma";
			colPaloma.HeaderText = "Nro Paloma";
			colPaloma.Name = "NroPaloma";
			colPaloma.Width = 65;
			colDistancia.FieldName = "DistanciaRecorrida";
			colDistancia.DecimalPlaces = 3;
			colDistancia.HeaderText = "Distancia";
			colDistancia.Name = "DistanciaRecorrida";
			colDistancia.Width = 70;
			colVelocidad.FieldName = "Velocidad";
			colVelocidad.DecimalPlaces = 4;
			colVelocidad.HeaderText = "Velocidad";
			colVelocidad.Name = "Velocidad";
			colVelocidad.Width = 70;
			colTiempo.FieldName = "TiempoVuelo";
			colTiempo.HeaderText = "Tiempo";
			colTiempo.Name = "Tiempo";
			colTiempo.Width = 60;
			colFecha.FieldName = "FechaMarcada";
			colFecha.FormatString = "{0:dd/MM/yyyy}";
			colFecha.HeaderText = "Fecha Marcada";
			colFecha.Name = "FechaMarcada";
			colFecha.Width = 80;
			colHora.FieldName = "HoraMarcada";
			colHora.FormatString = "{0:HH:mm:ss}";
			colHora.HeaderText = "Hora Marcada";
			colHora.Name = "HoraMarcada";
			colHora.Width = 80;
			colPuntos.FieldName = "Puntos";
			colPuntos.HeaderText = "Puntos";
			colPuntos.Name = "Puntos";
			colPuntos.Width = 50;
			this.radGridView1.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
			colCarrera, colTipo, colPuesto, colPalomar, colPaloma, colDistancia, colVelocidad, colTiempo, colFecha, colHora, colPuntos});
			this.radGridView1.MasterTemplate.EnableGrouping = false;
			this.radGridView1.Name = "radGridView1";
			this.radGridView1.ReadOnly = true;
			this.radGridView1.ShowGroupPanel = false;
			this.radGridView1.Size = new Size(960, 300);
			this.radGridView1.TabIndex = 0;
			this.lblTitulo.BackColor = Color.Transparent;
			this.lblTitulo.Font = new Font("Microsoft Sans Serif", 14.25F);
			this.lblTitulo.Location = new Point(12, 33);
			this.lblTitulo.Name = "lblTitulo";
			this.lblTitulo.Size = new Size(400, 26);
			this.lblTitulo.Text = "Resultados de la Paloma";
			this.lblPaloma.AutoSize = true;
			this.lblPaloma.BackColor = Color.Transparent;
			this.lblPaloma.Location = new Point(310, 71);
			this.lblPaloma.Text = "Nro Paloma";
			this.txtPaloma.Location = new Point(390, 68);
			this.txtPaloma.Name = "txtPaloma";
			this.txtPaloma.ReadOnly = true;
			this.txtPaloma.Size = new Size(90, 23);
			this.lblPalomar.AutoSize = true;
			this.lblPalomar.BackColor = Color.Transparent;
			this.lblPalomar.Location = new Point(12, 71);
			this.lblPalomar.Text = "Palomar";
			this.txtPalomar.Location = new Point(70, 68);
			this.txtPalomar.Name = "txtPalomar";
			this.txtPalomar.ReadOnly = true;
			this.txtPalomar.Size = new Size(220, 23);
			this.BodyBackColor = Color.LightBlue;
			this.BodyForeColor = Color.LightBlue;
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(984, 415);
			this.Controls.Add(this.lblTitulo);
			this.Controls.Add(this.lblPaloma);
			this.Controls.Add(this.txtPaloma);
			this.Controls.Add(this.lblPalomar);
			this.Controls.Add(this.txtPalomar);
			this.Controls.Add(this.radGridView1);
			this.Name = "frmResultadosPorPaloma";
			this.Text = "Resultados por Paloma";
			((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
