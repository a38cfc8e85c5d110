namespace Obrilin
{
	// PLACEHOLDER: to be replaced by the real form.
	public class frmBonificacionesPorTorneo : Calnevik.WinControls.CalnevikSoftForm
	{
		public frmBonificacionesPorTorneo(Obrilin.Entidades.Torneo objTorneo) { }
	}
}
