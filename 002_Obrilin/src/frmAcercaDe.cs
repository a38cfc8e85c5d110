namespace Obrilin
{
	// PLACEHOLDER: to be replaced by the real form.
	public class frmAcercaDe : Calnevik.WinControls.CalnevikSoftForm
	{
		public frmAcercaDe() { }
	}
}
