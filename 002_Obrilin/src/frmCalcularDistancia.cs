namespace Obrilin
{
	// PLACEHOLDER: to be replaced by the real form.
	public class frmCalcularDistancia : Calnevik.WinControls.CalnevikSoftForm
	{
		public frmCalcularDistancia() { }
	}
}
