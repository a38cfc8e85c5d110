namespace Obrilin
{
	// PLACEHOLDER: to be replaced by the real form.
	public class frmCargarSuelta : Calnevik.WinControls.CalnevikSoftForm
	{
		public frmCargarSuelta(int idCarrera) { }
	}
}
