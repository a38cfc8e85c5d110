namespace Obrilin
{
	// PLACEHOLDER: to be replaced by the real form.
	public class frmResultadosPorPalomaIngreso : Calnevik.WinControls.CalnevikSoftForm
	{
		public frmResultadosPorPalomaIngreso() { }
	}
}
