namespace Obrilin
{
	// PLACEHOLDER: to be replaced by the real form.
	public class ConvertirRadianesToAngulo : Calnevik.WinControls.CalnevikSoftForm
	{
		public ConvertirRadianesToAngulo() { }
	}
}
