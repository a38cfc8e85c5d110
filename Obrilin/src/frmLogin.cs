/*
 * Checks a typed name and password through AdmUsuario. A user is accepted only when one is found
 * and is active: the user is stored in Usuario, DialogResult becomes OK and the form closes. Any
 * failure shows a message box and leaves the form open for another try, while Cancel closes with
 * DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Obrilin.Exceptions;

namespace Obrilin
{
	/// <summary>
	/// Ingreso al sistema: devuelve DialogResult.OK sólo para un usuario activo cuyo nombre y
	/// contraseña coinciden; en otro caso dice por qué y queda abierta.
	/// </summary>
	public class frmLogin : Calnevik.WinControls.CalnevikSoftForm
	{
		private Label lblUsuario;
		private Label lblPassword;
		private TextBox txtUsuario;
		private TextBox txtPassword;
		private Calnevik.WinControls.CalnevikButton btnAceptar;
		private Calnevik.WinControls.CalnevikButton btnCancelar;

		/// <summary>
		/// El usuario que ingresó, una vez aceptado.
		/// </summary>
		public Usuario Usuario;

		public frmLogin()
		{
			InitializeComponent();
		}

		private void btnAceptar_Click(object sender, EventArgs e)
		{
			// Each check throws so that the matching catch shows the message. An empty name is
			// reported before an empty password, and an inactive user is reported only after the
			// pair matched.
			try
			{
				if (txtUsuario.Text == string.Empty) throw new ObrilinFuncException("Debe ingresar el nombre de usuario.");
				if (txtPassword.Text == string.Empty) throw new ObrilinFuncException("Debe ingresar la contraseña.");

				Usuario objUsuario = AdmUsuario.ObtenerUsuarioPorUsuarioyPassword(txtUsuario.Text, txtPassword.Text);
				if (objUsuario == null) throw new ObrilinFuncException("El nombre de usuario o la contraseña son incorrectos.");
				if (!objUsuario.Activo) throw new ObrilinFuncException("El usuario no está activo.");

				// Usuario is set before Close, so a caller reading it after an OK result finds the
				// accepted user.
				Usuario = objUsuario;
				DialogResult = DialogResult.OK;
				Close();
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
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void InitializeComponent()
		{
			this.lblUsuario = new Label();
			this.lblPassword = new Label();
			this.txtUsuario = new TextBox();
			this.txtPassword = new TextBox();
			this.btnAceptar = new Calnevik.WinControls.CalnevikButton();
			this.btnCancelar = new Calnevik.WinControls.CalnevikButton();
			this.SuspendLayout();
			this.lblUsuario.AutoSize = true;
			this.lblUsuario.BackColor = Color.Transparent;
			this.lblUsuario.Location = new Point(20, 23);
			this.lblUsuario.Text = "Usuario";
			this.lblPassword.AutoSize = true;
			this.lblPassword.BackColor = Color.Transparent;
			this.lblPassword.Location = new Point(20, 58);
			this.lblPassword.Text = "Contraseña";
			this.txtUsuario.Location = new Point(110, 20);
			this.txtUsuario.Name = "txtUsuario";
			this.txtUsuario.Size = new Size(170, 23);
			this.txtUsuario.TabIndex = 0;
			this.txtPassword.Location = new Point(110, 55);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new Size(170, 23);
			this.txtPassword.TabIndex = 1;
			this.btnAceptar.Location = new Point(60, 95);
			this.btnAceptar.Name = "btnAceptar";
			this.btnAceptar.Size = new Size(100, 24);
			this.btnAceptar.TabIndex = 2;
			this.btnAceptar.Text = "Aceptar";
			this.btnAceptar.Click += new EventHandler(btnAceptar_Click);
			this.btnCancelar.Location = new Point(170, 95);
			this.btnCancelar.Name = "btnCancelar";
			this.btnCancelar.Size = new Size(100, 24);
			this.btnCancelar.TabIndex = 3;
			this.btnCancelar.Text = "Cancelar";
			this.btnCancelar.Click += new EventHandler(btnCancelar_Click);
			this.BodyBackColor = Color.LightBlue;
			this.BodyForeColor = Color.LightBlue;
			this.AcceptButton = this.btnAceptar;
			this.AutoScaleDimensions = new SizeF(6F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(310, 140);
			this.Controls.Add(this.lblUsuario);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.txtUsuario);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.btnAceptar);
			this.Controls.Add(this.btnCancelar);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLogin";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Obrilin - Ingreso al sistema";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
