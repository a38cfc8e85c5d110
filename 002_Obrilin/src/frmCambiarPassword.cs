namespace Obrilin
{
	// PLACEHOLDER: to be replaced by the real form.
	public class frmCambiarPassword : Calnevik.WinControls.CalnevikSoftForm
	{
		public frmCambiarPassword(Obrilin.Entidades.Usuario objUsuario) { }
	}
}
