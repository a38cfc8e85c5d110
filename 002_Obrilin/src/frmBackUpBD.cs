namespace Obrilin
{
	// PLACEHOLDER: to be replaced by the real form.
	public class frmBackUpBD : Calnevik.WinControls.CalnevikSoftForm
	{
		public frmBackUpBD() { }
	}
}
