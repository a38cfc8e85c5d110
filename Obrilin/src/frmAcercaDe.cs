/*
 * Shows a fixed product name and version on a flat light-blue background, since both gradient
 * colors are the same, with a button that closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Obrilin
{
	/// <summary>
	/// Muestra el nombre y la versión del programa, los mismos que da el título de la ventana
	/// principal.
	/// </summary>
	public class frmAcercaDe : Calnevik.WinControls.CalnevikSoftForm
	{
		private Label lblTitulo;
		private Label lblVersion;
		private Calnevik.WinControls.CalnevikButton btnSalir;

		public frmAcercaDe()
		{
			InitializeComponent();
		}

		private void btnSalir_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			this.lblTitulo = new Label();
			this.lblVersion = new Label();
			this.btnSalir = new Calnevik.WinControls.CalnevikButton();
			this.SuspendLayout();
			this.lblTitulo.Font = new Font("Arial", 20F, FontStyle.Bold);
			this.lblTitulo.ForeColor = Color.DarkBlue;
			this.lblTitulo.BackColor = Color.Transparent;
			this.lblTitulo.Location = new Point(20, 30);
			this.lblTitulo.Size = new Size(300, 35);
			this.lblTitulo.Text = "Obrilin";
			this.lblVersion.BackColor = Color.Transparent;
			this.lblVersion.Location = new Point(22, 70);
			this.lblVersion.Size = new Size(300, 20);
			this.lblVersion.Text = "Versión 1.0";
			this.btnSalir.Location = new Point(230, 125);
			this.btnSalir.Name = "btnSalir";
			this.btnSalir.Size = new Size(100, 24);
			this.btnSalir.Text = "Salir";
			this.btnSalir.Click += new EventHandler(btnSalir_Click);
			this.BodyBackColor = Color.LightBlue;
			this.BodyForeColor = Color.LightBlue;
			this.AutoScaleDimensions = new SizeF(6F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(350, 165);
			this.Controls.Add(this.lblTitulo);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.btnSalir);
			this.MaximizeBox = false;
			this.Name = "frmAcercaDe";
			this.Text = "Acerca de Obrilin";
			this.ResumeLayout(false);
		}
	}
}
