/*
 * Carries one result row: nullable ids of the tournament, line, sub-line, race, suelta and marcada
 * it refers to, plus place, points, distance, flight time, speed and loft data. Most members only
 * store values, but a few getters derive them: distance and speed are rounded to three decimals on
 * read, speed is also offered in metres per minute through MetodosComunes, and the auxiliar text
 * is read as an h:mm:ss span in seconds. The result type is kept as a string, while
 * TipoDeResultado lists the accepted kinds.
 */
using System;

namespace Obrilin.Entidades
{
	public class Resultado
	{
        /// <summary>
        /// Static and not readonly, so assigning it changes, for every Resultado, which auxiliar
        /// text VueloMinimoEnSegundos treats as zero; the match is exact, so "00:00:00" does not
        /// match but still parses to 0.
        /// </summary>
        public static string valorDefaultAuxiliar = "0:00:00";
        
		/// <summary>
		/// Only three distinct values exist: CARRERA 0, LIMITADO 1 and ESPECIAL 2; parsing "FINAL"
		/// or "Normal" both give 0, so which alias was used is lost once converted.
		/// </summary>
		public enum TipoDeResultado
		{
			CARRERA,
			LIMITADO,
			ESPECIAL,
			// Nombres con que lo escriben y consultan las demás capas: el mismo valor da el mismo texto.
			Normal = CARRERA, NORMAL = CARRERA, TODO = CARRERA, Todos = CARRERA, INTERMEDIA = CARRERA, FINAL = CARRERA,
			Campeonato = CARRERA, TIEMPO_MINUTOS = CARRERA, RESULTADO = CARRERA, ROE = CARRERA, Real = CARRERA,
			POSICIONES = CARRERA, CANTIDAD_PUESTOS_LOCAL = CARRERA,
			RELIMITADO = LIMITADO, Limitado = LIMITADO,
			Especial = ESPECIAL
		}

		private decimal idResultado;
        private decimal? idTorneo;
        private decimal? idLinea;
		private decimal? idSubLinea;
		private decimal? idCarrera;
		private decimal? idSuelta;
		private decimal? idMarcada;
		/// <summary>
		/// Stored as free text, not as a TipoDeResultado value, so nothing checks it against the
		/// enum.
		/// </summary>
		private string tipoResultado;
		private int nroPuesto;
		private decimal? puntos;
        private decimal distanciaRecorrida;
		private string tiempo;
		private string auxiliar;
		/// <summary>
		/// Read as kilometres per hour by VelocidadEnMetrosPorMinuto.
		/// </summary>
		private decimal velocidad = 0;
        private bool entroEnElDia = false;
        private string nombrePalomar;
        private int nroPaloma = 0;

        private DateTime? fechaMarcada;

        public DateTime? FechaMarcada
        {
            get { return fechaMarcada; }
            set { fechaMarcada = value; }
        }

        private DateTime? horaMarcada;

        public DateTime? HoraMarcada
        {
            get { return horaMarcada; }
            set { horaMarcada = value; }
        }
        
        public Resultado()
        {
        }

        /// <summary>
        /// Parameter tiempoVuelo fills Tiempo and anilloPaloma fills NroPaloma; EntroEnElDia is not
        /// a parameter and stays false.
        /// </summary>
        public Resultado(decimal idResultado, decimal? idTorneo, decimal? idLinea, decimal? idSubLinea, decimal? idCarrera, decimal? idSuelta, decimal? idMarcada, string tipoResultado, int nroPuesto, decimal? puntos, decimal distanciaRecorrida, string tiempoVuelo, string Auxiliar, decimal velocidad, string nombrePalomar, DateTime? fechaMarcada, DateTime? horaMarcada, int anilloPaloma)
        {
			this.idResultado = idResultado;
            this.idTorneo = idTorneo;
            this.idLinea = idLinea;
			this.idSubLinea = idSubLinea;
			this.idCarrera = idCarrera;
			this.idSuelta = idSuelta;
			this.idMarcada = idMarcada;
			this.tipoResultado = tipoResultado;
			this.nroPuesto = nroPuesto;
			this.puntos = puntos;
			this.distanciaRecorrida = distanciaRecorrida;
			this.tiempo = tiempoVuelo;
            this.auxiliar = Auxiliar;
            this.velocidad = velocidad;
            this.NombrePalomar = nombrePalomar;
            this.nroPaloma = anilloPaloma;
            this.fechaMarcada = fechaMarcada;
            this.horaMarcada = horaMarcada;
        }
		public decimal IdResultado
		{
			get { return idResultado; }
			set { idResultado = value; }
		}
		public decimal? IdTorneo
        {
            get { return idTorneo; }
            set { idTorneo = value; }
		}
        public decimal? IdLinea
        {
            get { return idLinea; }
            set { idLinea = value; }
        }
		public decimal? IdSubLinea
		{
			get { return idSubLinea; }
			set { idSubLinea = value; }
		}
		public decimal? IdCarrera
		{
			get { return idCarrera; }
			set { idCarrera = value; }
		}
		public decimal? IdSuelta
		{
			get { return idSuelta; }
			set { idSuelta = value; }
		}
		public decimal? IdMarcada
		{
			get { return idMarcada; }
			set { idMarcada = value; }
		}
		public string TipoResultado
		{
			get { return tipoResultado; }
			set { tipoResultado = value; }
		}
		public int NroPuesto
		{
			get { return nroPuesto; }
			set { nroPuesto = value; }
		}
		public decimal? Puntos
		{
			get { return puntos; }
			set { puntos = value; }
		}
		public decimal DistanciaRecorrida
		{
            // Only the read value is rounded, with the default banker's rounding: 12.34567 reads
            // as 12.346 and 1.0005 as 1.000, while the field keeps full precision.
            get { return Decimal.Round(distanciaRecorrida,3); }
			set { distanciaRecorrida = value; }
		}
		public string Tiempo
		{
			get { return tiempo; }
			set { tiempo = value; }
		}
		public string Auxiliar
		{
			get { return auxiliar; }
			set { auxiliar = value; }
		}
       
        public decimal VueloMinimoEnSegundos
        {
            get 
            {
                if (auxiliar == valorDefaultAuxiliar)
                    return 0;
                else
                {
                    return ConvertirStringToSegundos(auxiliar);
                }
            }
        }
        
        public decimal Velocidad
		{
            get { return Decimal.Round(velocidad,3); }
			set { velocidad = value; }
		}

        public decimal VelocidadEnMetrosPorMinuto
        {
            get 
            {
                // Uses the raw field, not the rounded Velocidad: 72 km/h becomes 72 × 1000 / 60 =
                // 1200 metres per minute.
                decimal velocidadEnMetrosPorHora = MetodosComunes.ConvertirKmPorHoraaMetrosPorMinuto(velocidad);
                return Decimal.Round(velocidadEnMetrosPorHora, 3);
            }
        }

        /// <summary>
        /// Reads h:mm:ss as seconds, for example "1:30:15" gives 3600 + 1800 + 15 = 5415; each part
        /// is parsed with the current culture and parts after the third are ignored.
        /// </summary>
        public static decimal ConvertirStringToSegundos(string vueloMinimo)
        {
            try
            {
                decimal totalSegundos = 0;

                string[] horasMinutosSegundos = vueloMinimo.Split(':');

                decimal horasEnSegundos = System.Decimal.Parse(horasMinutosSegundos[0]) * 3600;
                decimal minutosEnSegundos = System.Decimal.Parse(horasMinutosSegundos[1]) * 60;
                decimal segundos = System.Decimal.Parse(horasMinutosSegundos[2]);

                totalSegundos = horasEnSegundos + minutosEnSegundos +segundos;
                return totalSegundos;
            }
            catch (Exception)
            {
                // A null string, fewer than three parts or a part that is not a number all land
                // here and yield 0, the same as a zero-length flight.
                return 0;

            }
            
            
        }
        public bool EntroEnElDia
        {
            get { return entroEnElDia; }
            set { entroEnElDia = value; }
        }

        public string NombrePalomar
        {
            get { return nombrePalomar; }
            set { nombrePalomar = value; }
        }

        public int NroPaloma
        {
            get { return nroPaloma; }
            set { nroPaloma = value; }
        }
	}


}
