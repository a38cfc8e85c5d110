/*
 * Lets the user pick a destination file through a save dialog and then calls the SQL Server CE
 * helper to back up the database named by the application's connection string into that file. The
 * path box is read-only, so the "Buscar Destino" button is the way to fill it. Saving while it is
 * blank raises a functional error. Every error is shown in a message box and the form stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calnevik.WinControls;
using Obrilin.Exceptions;

namespace Obrilin
{
	/// <summary>
	/// Copia de respaldo de la base de datos del programa en el archivo que elige el usuario;
	/// frmRestaurarBD la vuelve a poner.
	/// </summary>
	public class frmBackUpBD : CalnevikSoftForm
	{
		private Label label1;
		private Label label4;
		/// <summary>
		/// Holds the full file path chosen in the dialog, file name included, not just a folder.
		/// </summary>
		private MaskedTextBox txtCarpetaDestino;
		private CalnevikButton calnevikButton1;
		private CalnevikButton btnGuardar;
		private CalnevikButton btnSalir;
		private SaveFileDialog saveFileDialog1;

		public frmBackUpBD()
		{
			InitializeComponent();
		}

		private void btnGuardar_Click(object sender, EventArgs e)
		{
			try
			{
				// Trim makes a whitespace-only text count as empty; since the box is read-only, in
				// practice it is blank only until a file has been chosen.
				if (this.txtCarpetaDestino.Text.Trim() == string.Empty)
					throw new ObrilinFuncException("Debe ingresar una carpeta destino, donde se guardará la copia de respaldo.");
				// The backup is written to exactly the path returned by the dialog, extension
				// included.
				Calnevik.DAC.SqlServerCe.Helper.RealizarCopiaDeSeguridad(Parametros.ParametrosBase.StrConn, this.txtCarpetaDestino.Text);
				MessageBox.Show("Se ha realizado la copia de respaldo de la base de datos.", "Copia de Respaldo de Base de Datos", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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

		private void calnevikButton1_Click(object sender, EventArgs e)
		{
			this.saveFileDialog1.Filter = "Archivos de BackUp(*.BAK)|*.BAK|Todos los archivos (*.*)|*.*";
			// Cancelling the dialog leaves any previously chosen path in place.
			if (this.saveFileDialog1.ShowDialog(this) == DialogResult.OK)
			{
				this.txtCarpetaDestino.Text = this.saveFileDialog1.FileName;
			}
		}

		private void btnSalir_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.label4 = new Label();
			this.txtCarpetaDestino = new MaskedTextBox();
			this.calnevikButton1 = new CalnevikButton();
			this.btnGuardar = new CalnevikButton();
			this.btnSalir = new CalnevikButton();
			this.saveFileDialog1 = new SaveFileDialog();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
			this.label1.Location = new Point(3, 33);
			this.label1.Text = "Debe indicar el archivo donde se guardará la copia de respaldo de la base de datos.";
			this.label4.AutoSize = true;
			this.label4.BackColor = Color.Transparent;
			this.label4.Location = new Point(4, 111);
			this.label4.Text = "Archivo de la copia de Respaldo:";
			this.txtCarpetaDestino.Location = new Point(174, 108);
			this.txtCarpetaDestino.Name = "txtCarpetaDestino";
			this.txtCarpetaDestino.ReadOnly = true;
			this.txtCarpetaDestino.Size = new Size(407, 23);
			this.txtCarpetaDestino.TabIndex = 0;
			this.calnevikButton1.Location = new Point(587, 107);
			this.calnevikButton1.Name = "calnevikButton1";
			this.calnevikButton1.Size = new Size(103, 24);
			this.calnevikButton1.TabIndex = 1;
			this.calnevikButton1.Text = "Buscar Destino";
			this.calnevikButton1.Click += new EventHandler(this.calnevikButton1_Click);
			this.btnGuardar.Location = new Point(6, 165);
			this.btnGuardar.Name = "btnGuardar";
			this.btnGuardar.Size = new Size(153, 24);
			this.btnGuardar.TabIndex = 2;
			this.btnGuardar.Text = "Realizar Copia de Respaldo";
			this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
			this.btnSalir.Location = new Point(587, 165);
			this.btnSalir.Name = "btnSalir";
			this.btnSalir.Size = new Size(103, 24);
			this.btnSalir.TabIndex = 3;
			this.btnSalir.Text = "Salir";
			this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
			this.BodyBackColor = Color.LightBlue;
			this.BodyForeColor = Color.LightBlue;
			this.AutoScaleDimensions = new SizeF(6F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(708, 205);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtCarpetaDestino);
			this.Controls.Add(this.calnevikButton1);
			this.Controls.Add(this.btnGuardar);
			this.Controls.Add(this.btnSalir);
			this.Name = "frmBackUpBD";
			this.Text = "Copia de Respaldo de Base de Datos";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
