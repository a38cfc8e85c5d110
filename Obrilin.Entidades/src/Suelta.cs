/*
 * Holds a suelta: its fecha and hora de largada, place, coordinates, distance and angle, the
 * puesta and salida times for each day, wind data in a Viento object, a minimum speed and a base
 * PalomarPorCarrera. Coordinates work as in Palomar: Decimal latitud and longitud, with grado,
 * minuto and segundo parts derived on read and rebuilt on write through MetodosComunes. The long
 * constructor copies most arguments and builds the two child objects from the rest, while the
 * empty one relies on field initializers. VueloMinimoEnKmPorHora is the only value computed here.
 */
using System;

namespace Obrilin.Entidades
{
    public class Suelta
    {
        /// <summary>
        /// DERECHA is 1 and IZQUIERDA is 2, but the constructor passes sentido to Viento as a
        /// String, so no enum value reaches it from here.
        /// </summary>
        public enum SentidoAngulos
        {
            DERECHA = 1,
            IZQUIERDA = 2
        }

        /// <summary>
        /// Only viento needs setting here, because its field has no initializer. The six day times,
        /// calcularViento, maximoCarreraAnormal, vueloMinimo and relojBase come from their
        /// initializers.
        /// </summary>
        public Suelta()
        {
            this.viento = new Viento();
        }

        /// <summary>
        /// Field initializers run first and this body then overwrites them, so each puesta and
        /// salida time takes its argument and the blank relojBase is replaced. calcularViento is
        /// not a parameter and stays false.
        /// </summary>
        public Suelta(Int32 idSuelta, DateTime fechaDeLargada, DateTime horaDeLargada, String lugarSuelta, Decimal latitudSuelta, Decimal longitudSuelta, Decimal distanciaSuelta, Decimal anguloSuelta, String observacion, DateTime puesta1er, DateTime salida2do, DateTime puesta2do, DateTime salida3er, DateTime puesta3er, DateTime salida4to, String vientoDesde, String CarreraDesde, String intensidad, Decimal anguloAjuste, String sentido, Int32 maximoCarreraAnormal, DateTime FechaCierre, DateTime HoraCierre, DateTime FechaApertura, DateTime horaApertura, Decimal vueloMinimo)
        {
            this.idSuelta = idSuelta;
            this.fechaLargada = fechaDeLargada;
            this.horaLargada = horaDeLargada;
            this.lugar = lugarSuelta;
            this.latitud = latitudSuelta;
            this.longitud = longitudSuelta;
            this.distancia = distanciaSuelta;
            this.angulo = anguloSuelta;
            this.observaciones = observacion;
            this.puesta1erDia = puesta1er;
            this.salida2doDia = salida2do;
            this.puesta2doDia = puesta2do;
            this.salida3erDia = salida3er;
            // Goes through the Puesta3erDia property, which writes the same field with no extra
            // logic.
            this.Puesta3erDia = puesta3er;
            this.salida4toDia = salida4to;
            this.maximoCarreraAnormal = maximoCarreraAnormal;
            // vientoDesde, CarreraDesde, intensidad, anguloAjuste and sentido are passed to a new
            // Viento, with a leading 0 and a trailing "0"; the Viento constructor decides what
            // they mean.
            this.viento = new Viento(0, vientoDesde, CarreraDesde, intensidad, anguloAjuste, sentido,"0");
            // Only the cierre and apertura dates and times come from arguments. The three ids are
            // 0, desvio is an empty string and valor is 0.
            this.relojBase = new PalomarPorCarrera(0, 0, 0, FechaCierre, HoraCierre, FechaApertura, horaApertura, "", 0);
            this.vueloMinimo = vueloMinimo;
        }

        private Int32 idSuelta;

        public Int32 IdSuelta
        {
            get { return idSuelta; }
            set { idSuelta = value; }
        }
        private DateTime fechaLargada;

        public DateTime FechaLargada
        {
            get { return fechaLargada; }
            set { fechaLargada = value; }
        }
        private DateTime horaLargada;

        public DateTime HoraLargada
        {
            get { return horaLargada; }
            set { horaLargada = value; }
        }
        private String lugar;

        public String Lugar
        {
            get { return lugar; }
            set { lugar = value; }
        }
        private Decimal latitud;

        public Decimal Latitud
        {
            get { return latitud; }
            set { latitud = value; }
        }

        /// <summary>
        /// Getter y setter que obtiene/establece los grados de la latitud de la suelta
        /// </summary>
        public Int32 LatitudGrado
        {
            get
            {
                Int32 grado, minuto, segundo;
                // Same split as in Palomar: the whole latitud is converted on each read, and only
                // the requested part is kept.
                MetodosComunes.ConvertirRadianToAngulo(latitud, out grado, out minuto, out segundo);
                return grado;
            }
            set
            {
                // The other two parts are read from the old latitud before it is replaced, so
                // setting the parts one after another updates them one at a time.
                latitud = MetodosComunes.ConvertirAnguloToRadian(Convert.ToInt32(value), LatitudMinuto, LatitudSegundo);
            }
        }
        /// <summary>
        /// Getter y setter que obtiene/establece los minutos de la latitud de la suelta
        /// </summary>
        public Int32 LatitudMinuto
        {
            get
            {
                Int32 grado, minuto, segundo;
                MetodosComunes.ConvertirRadianToAngulo(latitud, out grado, out minuto, out segundo);
                return minuto;
            }
            set
            {
                latitud = MetodosComunes.ConvertirAnguloToRadian(LatitudGrado, Convert.ToInt32(value), LatitudSegundo);
            }
        }
        /// <summary>
        /// Getter y setter que obtiene/establece los segundos de la latitud de la suelta
        /// </summary>
        public Int32 LatitudSegundo
        {
            get
            {
                Int32 grado, minuto, segundo;
                MetodosComunes.ConvertirRadianToAngulo(latitud, out grado, out minuto, out segundo);
                return segundo;
            }
            set
            {
                latitud = MetodosComunes.ConvertirAnguloToRadian(LatitudGrado, LatitudMinuto, Convert.ToInt32(value));
            }
        }
        private Decimal longitud;

        public Decimal Longitud
        {
            get { return longitud; }
            set { longitud = value; }
        }

        /// <summary>
        /// Getter y setter que obtiene/establece los grados de la longitud de la suelta
        /// </summary>
        public Int32 LongitudGrado
        {
            get
            {
                Int32 grado, minuto, segundo;
                MetodosComunes.ConvertirRadianToAngulo(longitud, out grado, out minuto, out segundo);
                return grado;
            }
            set
            {
                // The longitud parts follow the latitud pattern: each setter makes two split calls
                // and one rebuild.
                longitud = MetodosComunes.ConvertirAnguloToRadian(Convert.ToInt32(value), LongitudMinuto, LongitudSegundo);
            }
        }
        /// <summary>
        /// Getter y setter que obtiene/establece los minutos de la longitud de la suelta
        /// </summary>
        public Int32 LongitudMinuto
        {
            get
            {
                Int32 grado, minuto, segundo;
                MetodosComunes.ConvertirRadianToAngulo(longitud, out grado, out minuto, out segundo);
                return minuto;
            }
            set
            {
                longitud = MetodosComunes.ConvertirAnguloToRadian(LongitudGrado, Convert.ToInt32(value), LongitudSegundo);
            }
        }
        /// <summary>
        /// Getter y setter que obtiene/establece los segundos de la longitud de la suelta
        /// </summary>
        public Int32 LongitudSegundo
        {
            get
            {
                Int32 grado, minuto, segundo;
                MetodosComunes.ConvertirRadianToAngulo(longitud, out grado, out minuto, out segundo);
                return segundo;
            }
            set
            {
                longitud = MetodosComunes.ConvertirAnguloToRadian(LongitudGrado, LongitudMinuto, Convert.ToInt32(value));
            }
        }
        private Decimal angulo;

        public Decimal Angulo
        {
            get { return angulo; }
            set { angulo = value; }
        }
        private Decimal distancia;

        public Decimal Distancia
        {
            get { return distancia; }
            set { distancia = value; }
        }
        private String observaciones;

        public String Observaciones
        {
            get { return observaciones; }
            set { observaciones = value; }
        }
        /// <summary>
        /// Has no initializer, but both constructors assign it, so it is non-null after
        /// construction unless the setter stores null.
        /// </summary>
        private Viento viento;

        public Viento Viento
        {
            get { return viento; }
            set { viento = value; }
        }
        /// <summary>
        /// Convert.ToDateTime parses a time-only string with the current culture and fills the date
        /// part with the current date, so only the time of day matters in these six defaults.
        /// </summary>
        private DateTime puesta1erDia = Convert.ToDateTime("08:00:00 PM");

        public DateTime Puesta1erDia
        {
            get { return puesta1erDia; }
            set { puesta1erDia = value; }
        }
        private DateTime salida2doDia = Convert.ToDateTime("05:00:00 AM");

        public DateTime Salida2doDia
        {
            get { return salida2doDia; }
            set { salida2doDia = value; }
        }
        private DateTime puesta2doDia = Convert.ToDateTime("08:00:00 PM");

        public DateTime Puesta2doDia
        {
            get { return puesta2doDia; }
            set { puesta2doDia = value; }
        }
        private DateTime salida3erDia = Convert.ToDateTime("05:00:00 AM");

        public DateTime Salida3erDia
        {
            get { return salida3erDia; }
            set { salida3erDia = value; }
        }
        private DateTime puesta3erDia = Convert.ToDateTime("08:00:00 PM");

        public DateTime Puesta3erDia
        {
            get { return puesta3erDia; }
            set { puesta3erDia = value; }
        }
        private DateTime salida4toDia = Convert.ToDateTime("05:00:00 AM");

        public DateTime Salida4toDia
        {
            get { return salida4toDia; }
            set { salida4toDia = value; }
        }
        /// <summary>
        /// Starts false on every construction; no constructor takes it, so only the setter changes
        /// it.
        /// </summary>
        private Boolean calcularViento = false;

        public Boolean CalcularViento
        {
            get { return calcularViento; }
            set { calcularViento = value; }
        }
        /// <summary>
        /// The long constructor copies its argument here; the empty one leaves it at 0.
        /// </summary>
        private Int32 maximoCarreraAnormal = 0;

        public Int32 MaximoCarreraAnormal
        {
            get { return maximoCarreraAnormal; }
            set { maximoCarreraAnormal = value; }
        }
        /// <summary>
        /// VueloMinimoEnKmPorHora reads this value as metres per minute.
        /// </summary>
        private Decimal vueloMinimo = 0;

        public Decimal VueloMinimo
        {
            get { return vueloMinimo; }
            set { vueloMinimo = value; }
        }

        public Decimal VueloMinimoEnKmPorHora
        {
            // Computed on each read and never stored. There is no setter, so change VueloMinimo
            // instead.
            get { return ConvertirMetrosPorMinutoaKmPorHora(vueloMinimo); }
        }

        /// <summary>
        /// Divides by 1000 and then multiplies by 60, which is the same as multiplying by 0.06. For
        /// example, 1200 gives 1.2 and then 72, and the default 0 gives 0.
        /// </summary>
        private static Decimal ConvertirMetrosPorMinutoaKmPorHora(Decimal valorMetrosMinuto)
        {
            Decimal valorKmMinuto = valorMetrosMinuto / 1000;
            Decimal valorKmHora = valorKmMinuto * 60;
            return valorKmHora;
        }

        /// <summary>
        /// The long constructor replaces this blank instance, while the empty constructor keeps it,
        /// so RelojBase is not null unless a caller sets it to null.
        /// </summary>
        private PalomarPorCarrera relojBase = new PalomarPorCarrera();
        public PalomarPorCarrera RelojBase
        {
            get { return relojBase; }
            set { relojBase = value; }
        }
    }
}
