/*
 * Borderless window that closes itself when its timer first fires, after the given number of
 * seconds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Obrilin
{
	/// <summary>
	/// Ventana de presentación: muestra el nombre y la versión del programa y se cierra sola
	/// pasados los segundos indicados.
	/// </summary>
	public class frmSplash : Form
	{
		private Label lblTitulo;
		private Label lblVersion;
		private Timer temporizador;

		public frmSplash(int segundos)
		{
			InitializeComponent();
			// Interval is in milliseconds, so 3 seconds gives 3000. The Windows Forms timer
			// rejects values below 1, so zero or negative seconds throw here.
			temporizador.Interval = segundos * 1000;
			temporizador.Start();
		}

		private void temporizador_Tick(object sender, EventArgs e)
		{
			// Stopped before Close so the tick does not repeat.
			temporizador.Stop();
			Close();
		}

		private void InitializeComponent()
		{
			this.lblTitulo = new Label();
			this.lblVersion = new Label();
			this.temporizador = new Timer();
			this.SuspendLayout();
			this.lblTitulo.Font = new Font("Arial", 28F, FontStyle.Bold);
			this.lblTitulo.ForeColor = Color.DarkBlue;
			this.lblTitulo.Location = new Point(0, 50);
			this.lblTitulo.Size = new Size(420, 50);
			this.lblTitulo.Text = "Obrilin";
			this.lblTitulo.TextAlign = ContentAlignment.MiddleCenter;
			this.lblVersion.Font = new Font("Arial", 10F);
			this.lblVersion.Location = new Point(0, 110);
			this.lblVersion.Size = new Size(420, 25);
			this.lblVersion.Text = "Versión 1.0 Club Ejemplo";
			this.lblVersion.TextAlign = ContentAlignment.MiddleCenter;
			this.temporizador.Tick += new EventHandler(temporizador_Tick);
			this.BackColor = Color.LightBlue;
			this.ClientSize = new Size(420, 200);
			this.Controls.Add(this.lblTitulo);
			this.Controls.Add(this.lblVersion);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "frmSplash";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Obrilin";
			this.ResumeLayout(false);
		}
	}
}
