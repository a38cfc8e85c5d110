namespace Obrilin
{
	// PLACEHOLDER: to be replaced by the real form.
	public class frmTodasMarcadas : Calnevik.WinControls.CalnevikSoftForm
	{
		public frmTodasMarcadas(Obrilin.Entidades.Carrera objCarrera, Obrilin.Entidades.Torneo objTorneo) { }
	}
}
