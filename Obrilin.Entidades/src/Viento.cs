/*
 * Holds one wind adjustment: where the wind and the race come from, its intensity, a decimal
 * adjustment, the deviation side and a quadrant. The text fields start as string.Empty rather than
 * null, so an instance from the parameterless constructor can have string methods called on them,
 * though the full constructor stores whatever it is given, null included.
 */
namespace Obrilin.Entidades
{
    public class Viento
	{
		private int idViento = 0;
		private string vientoDesde = string.Empty;
		private string carreraDesde = string.Empty;
		private string intensidad = string.Empty;
		private decimal ajuste = 0;
		private string direccionDesviacion = string.Empty;
		private string cuadrante = string.Empty;

		/// <summary>
		/// DERECHA is 1 and IZQUIERDA 2, so 0 names no member.
		/// </summary>
		public enum DireccionViento
		{
			DERECHA = 1,
			IZQUIERDA = 2
		}

		/// <summary>
		/// Members have no values, so FUERTE is 0 and NULO is 3; the Intensidad field is a string,
		/// not this enum.
		/// </summary>
		public enum IntensidadViento
		{
			FUERTE,
			REGULAR,
			LEVE,
			NULO
		}


		public Viento()
		{
		}

		public Viento(int idViento, string vientoDesde, string carreraDesde, string intensidad, decimal ajuste, string direccionDesviacion, string cuadrante)
		{
            this.idViento = idViento;
            this.vientoDesde = vientoDesde;
			this.carreraDesde = carreraDesde;
			this.intensidad = intensidad;
			this.ajuste = ajuste;
            this.direccionDesviacion = direccionDesviacion;
			this.cuadrante = cuadrante;
		}

        public int IdViento 
		{
            get { return idViento; }
            set { idViento = value; }
		}
        public string VientoDesde
        {
            get { return vientoDesde; }
            set { vientoDesde = value; }
        }
        public string CarreraDesde
        {
            get { return carreraDesde; }
            set { carreraDesde = value; }
        }
        public string Intensidad
        {
            get { return intensidad; }
            set { intensidad = value; }
        }
        public decimal Ajuste
        {
            get { return ajuste; }
            set { ajuste = value; }
        }
        public string DireccionDesviacion
        {
            get { return direccionDesviacion; }
            set { direccionDesviacion = value; }
        }
        public string Cuadrante
        {
            get { return cuadrante; }
            set { cuadrante = value; }
        }
	}
}
