namespace Obrilin
{
	// PLACEHOLDER: to be replaced by the real form.
	public class frmHistorialPalomares : Calnevik.WinControls.CalnevikSoftForm
	{
		public frmHistorialPalomares() { }
	}
}
