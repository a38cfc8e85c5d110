/*
 * Takes the current password and the new one typed twice for the user passed in, and hands all
 * three, with the user name, to AdmActividad.GuardarNuevoPassword. The form closes only if that
 * call returns without throwing; otherwise the message is shown and the typed values stay so the
 * user can correct them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Obrilin.Administradores.Actividad;
using Obrilin.Exceptions;
using Usuario = Obrilin.Entidades.Usuario;

namespace Obrilin
{
	/// <summary>
	/// Cambio de la contraseña del usuario que ingresó; las reglas están en
	/// AdmActividad.GuardarNuevoPassword, que dice por qué rechaza el cambio.
	/// </summary>
	public class frmCambiarPassword : Calnevik.WinControls.CalnevikSoftForm
	{
		/// <summary>
		/// Only its UserName is used, to identify the account whose password changes.
		/// </summary>
		private Usuario objUsuario;
		private Label label4;
		private GroupBox groupBox1;
		private Label label2;
		private Label label5;
		private Label label6;
		private Calnevik.WinControls.CalnevikTextBox txtPassword;
		private Calnevik.WinControls.CalnevikTextBox txtPasswordNuevo;
		private Calnevik.WinControls.CalnevikTextBox txtPasswordNuevoRepetir;
		private Calnevik.WinControls.CalnevikButton btnGuardar;
		private Calnevik.WinControls.CalnevikButton btnSalir;

		public frmCambiarPassword(Usuario objUsuario)
		{
			InitializeComponent();
			this.objUsuario = objUsuario;
		}

		private void btnGuardar_Click(object sender, EventArgs e)
		{
			try
			{
				// The login refuses an empty password, so an empty new one would lock the user out.
				if (txtPasswordNuevo.Text == string.Empty) throw new ObrilinFuncException("Debe ingresar la contraseña nueva.");
				// The texts go untrimmed, so spaces count as characters. Comparing the new
				// password with its repetition is left to GuardarNuevoPassword; only an empty new
				// password is checked here.
				AdmActividad.GuardarNuevoPassword(objUsuario.UserName, txtPassword.Text, txtPasswordNuevo.Text, txtPasswordNuevoRepetir.Text);
				MessageBox.Show("La nueva contraseña se guardó exitosamente", "Obrilin");
				// Reached only after a successful save.
				this.Close();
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

		private void InitializeComponent()
		{
			this.label4 = new Label();
			this.groupBox1 = new GroupBox();
			this.label2 = new Label();
			this.label5 = new Label();
			this.label6 = new Label();
			this.txtPassword = new Calnevik.WinControls.CalnevikTextBox();
			this.txtPasswordNuevo = new Calnevik.WinControls.CalnevikTextBox();
			this.txtPasswordNuevoRepetir = new Calnevik.WinControls.CalnevikTextBox();
			this.btnGuardar = new Calnevik.WinControls.CalnevikButton();
			this.btnSalir = new Calnevik.WinControls.CalnevikButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			this.label4.AutoSize = true;
			this.label4.BackColor = Color.Transparent;
			this.label4.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold);
			this.label4.Location = new Point(34, 40);
			this.label4.Text = "Formulario Para el cambio de Contraseña.";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(7, 27);
			this.label2.Text = "Contraseña Actual";
			this.label5.AutoSize = true;
			this.label5.Location = new Point(7, 56);
			this.label5.Text = "Contraseña Nueva";
			this.label6.AutoSize = true;
			this.label6.Location = new Point(7, 85);
			this.label6.Text = "Repita Contraseña Nueva";
			this.txtPassword.Location = new Point(196, 24);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new Size(215, 23);
			this.txtPassword.TabIndex = 0;
			this.txtPasswordNuevo.Location = new Point(196, 53);
			this.txtPasswordNuevo.Name = "txtPasswordNuevo";
			this.txtPasswordNuevo.PasswordChar = '*';
			this.txtPasswordNuevo.Size = new Size(215, 23);
			this.txtPasswordNuevo.TabIndex = 1;
			this.txtPasswordNuevoRepetir.Location = new Point(196, 82);
			this.txtPasswordNuevoRepetir.Name = "txtPasswordNuevoRepetir";
			this.txtPasswordNuevoRepetir.PasswordChar = '*';
			this.txtPasswordNuevoRepetir.Size = new Size(215, 23);
			this.txtPasswordNuevoRepetir.TabIndex = 2;
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.txtPassword);
			this.groupBox1.Controls.Add(this.txtPasswordNuevo);
			this.groupBox1.Controls.Add(this.txtPasswordNuevoRepetir);
			this.groupBox1.Location = new Point(5, 73);
			this.groupBox1.Size = new Size(447, 123);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.Text = "Cambio de Contraseña";
			this.btnGuardar.Location = new Point(5, 202);
			this.btnGuardar.Name = "btnGuardar";
			this.btnGuardar.Size = new Size(103, 24);
			this.btnGuardar.TabIndex = 1;
			this.btnGuardar.Text = "Guardar";
			this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
			this.btnSalir.Location = new Point(349, 202);
			this.btnSalir.Name = "btnSalir";
			this.btnSalir.Size = new Size(103, 24);
			this.btnSalir.TabIndex = 2;
			this.btnSalir.Text = "Salir";
			this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
			this.BodyBackColor = Color.LightBlue;
			this.BodyForeColor = Color.LightBlue;
			this.AutoScaleDimensions = new SizeF(6F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(458, 235);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnGuardar);
			this.Controls.Add(this.btnSalir);
			this.Name = "frmCambiarPassword";
			this.Text = "Cambiar Contraseña";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
