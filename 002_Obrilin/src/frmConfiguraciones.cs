namespace Obrilin
{
	// PLACEHOLDER: to be replaced by the real form.
	public class frmConfiguraciones : Calnevik.WinControls.CalnevikSoftForm
	{
		public frmConfiguraciones() { }
	}
}
