/*
 * Checks that the ring box is filled and numeric, then opens frmResultadosPorPaloma modally for
 * that number. Every other filter is null or empty, so the results are not narrowed by
 * championship, line, sub-line or loft. Validation failures show a message box and keep this form
 * open for another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calnevik.Framework;
using Obrilin.Exceptions;

namespace Obrilin
{
	/// <summary>
	/// Pide el número de anillo de una paloma y muestra todos sus resultados.
	/// </summary>
	public class frmResultadosPorPalomaIngreso : Calnevik.WinControls.CalnevikSoftForm
	{
		private Label lblAnillo;
		private TextBox txtAnillo;
		private Calnevik.WinControls.CalnevikButton btnBuscar;

		public frmResultadosPorPalomaIngreso()
		{
			InitializeComponent();
		}

		private void btnBuscar_Click(object sender, EventArgs e)
		{
			try
			{
				if (txtAnillo.Text == string.Empty)
					throw new ObrilinFuncException("Debe Ingresar el anillo de la paloma");

				if (!Utiles.EsNumerico(txtAnillo.Text))
					throw new ObrilinFuncException("El anillo de la paloma debe ser un número.");

				// An empty tipo is not "Palomar", so the pigeon box stays visible. A number
				// outside the Int32 range makes Convert.ToInt32 throw OverflowException, which the
				// last catch shows.
				frmResultadosPorPaloma frm = new frmResultadosPorPaloma(Convert.ToInt32(txtAnillo.Text), string.Empty, null, null, null, null, string.Empty, string.Empty);
				frm.StartPosition = FormStartPosition.CenterParent;
				frm.ShowDialog();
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

		private void InitializeComponent()
		{
			this.lblAnillo = new Label();
			this.txtAnillo = new TextBox();
			this.btnBuscar = new Calnevik.WinControls.CalnevikButton();
			this.SuspendLayout();
			this.lblAnillo.AutoSize = true;
			this.lblAnillo.BackColor = Color.Transparent;
			this.lblAnillo.Location = new Point(20, 43);
			this.lblAnillo.Text = "Anillo de la Paloma";
			this.txtAnillo.Location = new Point(140, 40);
			this.txtAnillo.Name = "txtAnillo";
			this.txtAnillo.Size = new Size(120, 23);
			this.txtAnillo.TabIndex = 0;
			this.btnBuscar.Location = new Point(80, 80);
			this.btnBuscar.Name = "btnBuscar";
			this.btnBuscar.Size = new Size(140, 24);
			this.btnBuscar.TabIndex = 1;
			this.btnBuscar.Text = "Ver Resultados";
			this.btnBuscar.Click += new EventHandler(btnBuscar_Click);
			this.BodyBackColor = Color.LightBlue;
			this.BodyForeColor = Color.LightBlue;
			this.AcceptButton = this.btnBuscar;
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(300, 125);
			this.Controls.Add(this.lblAnillo);
			this.Controls.Add(this.txtAnillo);
			this.Controls.Add(this.btnBuscar);
			this.Name = "frmResultadosPorPalomaIngreso";
			this.Text = "Resultados Por Paloma";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
