namespace Obrilin
{
	// PLACEHOLDER: to be replaced by the real form.
	public class frmResultadosPorPaloma : Calnevik.WinControls.CalnevikSoftForm
	{
		public frmResultadosPorPaloma(int? nroPaloma, string nombrePalomar, int? idTorneo, int? idLinea, int? idSubLinea, int? idPalomar, string tipo, string tipoResultado) { }
	}
}
