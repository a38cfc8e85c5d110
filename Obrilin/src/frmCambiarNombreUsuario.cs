/*
 * Lets the user change their user name: the form shows the current name from the Usuario passed in
 * and takes the new name twice. It hands the old name and both entries to
 * AdmActividad.GuardarNuevoNombreDeUsuario, then closes the first open form so the program shuts
 * down. Every failure, including the empty-field checks, reaches the user as a message box through
 * the catch blocks.
 */
using System;
using System.Windows.Forms;
using Obrilin.Entidades;
using Obrilin.Administradores.Actividad;
using Parametros;
using Usuario = Obrilin.Entidades.Usuario;

namespace Obrilin
{
    public partial class frmCambiarNombreUsuario : Calnevik.WinControls.CalnevikSoftForm
    {
        Usuario objUsuario;
        
        public frmCambiarNombreUsuario( Usuario objUsuario)
        {
            InitializeComponent();
            this.objUsuario = objUsuario;
        }

        private void ConvertirRadianesToAngulo_Load(object sender, EventArgs e)
        {
            try
            {
                txtPassword.Text = objUsuario.UserName;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Throwing here reuses the catch below to show the message; text made only of
                // spaces passes both checks.
                if (txtPasswordNuevo.Text == string.Empty) throw (new Exception("Debe ingresar el nombre de usuario nuevo."));
                if (txtPasswordNuevoRepetir.Text == string.Empty) throw (new Exception("Debe repetir el ingreso del nombre de usuario nuevo"));
                AdmActividad.GuardarNuevoNombreDeUsuario(objUsuario.UserName, txtPasswordNuevo.Text, txtPasswordNuevoRepetir.Text);
                MessageBox.Show("El nuevo Nombre de Usuario se guardó exitosamente\nObrilin se cerrará para que los cambios sean efectuados.", "Obrilin");
                // Application.OpenForms[0] must be a frmPrincipal; otherwise the cast throws and
                // the error is shown instead.
                frmPrincipal frmPrincipal = (frmPrincipal)Application.OpenForms[0];
                frmPrincipal.Close();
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
    }
}
