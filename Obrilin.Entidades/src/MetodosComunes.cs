using System;

namespace Obrilin.Entidades
{
    class MetodosComunes
    {
     
        /// <summary>
        /// Splits a decimal angle into whole degrees, minutes and rounded seconds. For example,
        /// 30.5 gives 30°, 30', 0".
        /// </summary>
        public static void ConvertirRadianToAngulo(decimal radian, out int gra, out int min, out int seg)
		{
			decimal radianDecimal = System.Convert.ToDecimal(radian);
            
            // Truncate goes toward zero. A negative angle therefore gives negative degrees,
            // minutes and seconds.
            decimal g = decimal.Truncate(radianDecimal);
            gra = (int)g;
			decimal m = (radianDecimal - decimal.Truncate(radianDecimal)) * 60;
            decimal m2 = decimal.Truncate(m);
            min = (int)m2;
			// Seconds are rounded, not truncated, so they can reach 60. The carries below push
			// that into minutes and then degrees.
			decimal s = (m - decimal.Truncate(m)) * 60;
			decimal s2 = Math.Round(s, 0);
			seg = (int)s2;
			// For example, 10.99999 gives 59.9994 minutes and 59.96 seconds, which rounds to 60
			// and becomes 11°, 0', 0".
			if (seg == 60)
			{
				min = min + 1;
				seg = 0;
			}
			if (min == 60)
			{
				gra = gra + 1;
				min = 0;
			}
            
        }

		/// <summary>
		/// The inverse of the method above: 30°, 30', 0" gives 30 + 30/60 + 0 = 30.5. The sign of
		/// the degrees (at 0°, of the minutes or seconds) is the sign of the whole angle, so -34°, 36'
		/// and -34°, -36' both give -34.6.
		/// </summary>
		public static decimal ConvertirAnguloToRadian(int grados, int minutos, int segundos)
		{
			decimal gra = System.Convert.ToDecimal(grados);
			decimal min = System.Convert.ToDecimal(minutos);
			decimal seg = System.Convert.ToDecimal(segundos);
			decimal signo = (gra < 0 || (gra == 0 && (min < 0 || seg < 0))) ? -1 : 1;
			decimal radians = signo * (Math.Abs(gra) + (Math.Abs(min) / 60) + (Math.Abs(seg) / 3600));
			return radians;
		}

        /// <summary>
        /// Convierte la velocidad de Km por Hora a metros por minuto
        /// </summary>
        public static decimal ConvertirKmPorHoraaMetrosPorMinuto(decimal valorKmPorHora)                        
        {
            // Multiply by 1000 for metres, then divide by 60 for minutes. For example, 60 km/h
            // gives 1000.
            decimal kmEnMetros = valorKmPorHora * 1000;
            decimal metrosPorHora = kmEnMetros/60;
            return metrosPorHora;
        }
    }
}
