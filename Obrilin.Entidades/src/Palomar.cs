/*
 * Holds a palomar's details, including latitude and longitude as Decimal values that can also be
 * read and written as integer grado, minuto and segundo parts. The part properties keep no state
 * of their own. Each getter splits the stored Decimal through
 * MetodosComunes.ConvertirRadianToAngulo, and each setter rebuilds the whole Decimal through
 * MetodosComunes.ConvertirAnguloToRadian from the new part plus the two current ones. Every
 * instance also starts with an empty Marcadas list and a new PalomarPorCarrera in Reloj, and
 * ToString returns the name.
 */
using System;
using System.Collections;

namespace Obrilin.Entidades
{
    public class Palomar
    {
        public Palomar()
        {
        }

        /// <summary>
        /// Stores codigoPalomar as IdPalomar. The Marcadas list and Reloj come from their field
        /// initializers, not from arguments.
        /// </summary>
        public Palomar(Int32 codigoPalomar, String nombre, String direccion, Decimal latitud, Decimal longitud, Decimal angulo, Decimal distancia, DateTime fechaAlta, DateTime fechaBaja, String observaciones)
        {
            this.idPalomar = codigoPalomar;
            this.nombre = nombre;
            this.direccion = direccion;
            this.latitud = latitud;
            this.longitud = longitud;
            this.angulo = angulo;
            this.distancia = distancia;
            this.observaciones = observaciones;
            this.fechaAlta = fechaAlta;
            this.fechaBaja = fechaBaja;
        }

        private Int32 idPalomar;

        public Int32 IdPalomar
        {
            get { return idPalomar; }
            set { idPalomar = value; }
        }
        private String nombre;

        public String Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }
        private String direccion;

        public String Direccion
        {
            get { return direccion; }
            set { direccion = value; }
        }
        private Decimal latitud;

        public Decimal Latitud
        {
            get { return latitud; }
            set { latitud = value; }
        }
        /// <summary>
        /// Getter y setter que obtiene/establece los grados de la latitud del palomar 
        /// </summary>
        public Int32 LatitudGrado
        {
            // Splits the whole stored latitud on each read and keeps only the grado part,
            // discarding minuto and segundo.
            get { 
                Int32 grado, minuto, segundo;
                MetodosComunes.ConvertirRadianToAngulo(latitud, out grado, out minuto, out segundo);
                return grado;            
            }
            set {
                // Both other parts are read through their getters before the assignment runs, so
                // they come from the old latitud. Setting grado, then minuto, then segundo
                // therefore updates one part at a time, with each call re-deriving the other two
                // from the latest stored value. Convert.ToInt32 on an Int32 returns it unchanged.
                latitud = MetodosComunes.ConvertirAnguloToRadian(Convert.ToInt32(value), LatitudMinuto, LatitudSegundo);
            }
        }
        /// <summary>
        /// Getter y setter que obtiene/establece los minutos de la latitud del palomar 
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
                // Same rebuild as for grado: LatitudGrado and LatitudSegundo are taken from the
                // current latitud, and then latitud is replaced.
                latitud = MetodosComunes.ConvertirAnguloToRadian(LatitudGrado, Convert.ToInt32(value), LatitudSegundo);
            }
        }
        /// <summary>
        /// Getter y setter que obtiene/establece los segundos de la latitud del palomar 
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
        /// Getter y setter que obtiene/establece los grados de la longitud del palomar 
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
                // Mirrors the latitud setters on longitud. Each set makes three conversion calls:
                // one split inside each of the two getters, and one rebuild.
                longitud = MetodosComunes.ConvertirAnguloToRadian(Convert.ToInt32(value), LongitudMinuto, LongitudSegundo);
            }
        }
        /// <summary>
        /// Getter y setter que obtiene/establece los minutos de la longitud del palomar 
        /// </summary>
        public Int32 LongitudMinuto
        {
            get
            {
                Int32 grado, minuto, segundo;
                MetodosComunes.ConvertirRadianToAngulo(longitud, out grado,out minuto, out segundo);
                return minuto;
            }
            set
            {
                longitud = MetodosComunes.ConvertirAnguloToRadian(LongitudGrado, Convert.ToInt32(value), LongitudSegundo);
            }
        }
        /// <summary>
        /// Getter y setter que obtiene/establece los segundos de la longitud del palomar 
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
        /// <summary>
        /// Angulo and Distancia are stored as given; nothing in this class computes them from the
        /// coordinates.
        /// </summary>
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
        private DateTime fechaAlta;

        public DateTime FechaAlta
        {
            get { return fechaAlta; }
            set { fechaAlta = value; }
        }
        /// <summary>
        /// Non-nullable, so the empty constructor leaves it at DateTime.MinValue rather than null.
        /// </summary>
        private DateTime fechaBaja;

        public DateTime FechaBaja
        {
            get { return fechaBaja; }
            set { fechaBaja = value; }
        }
        /// <summary>
        /// Starts as an empty list on every construction, so callers can add items without a null
        /// check. The setter can still replace it with null.
        /// </summary>
        private ArrayList marcadas = new ArrayList();

        public ArrayList Marcadas
        {
            get { return marcadas; }
            set { marcadas = value; }
        }
        /// <summary>
        /// A new PalomarPorCarrera for each Palomar, with all ids 0 and all dates at
        /// DateTime.MinValue until they are filled.
        /// </summary>
        private PalomarPorCarrera reloj = new PalomarPorCarrera();
        public PalomarPorCarrera Reloj
        {
            get { return reloj; }
            set { reloj = value; }
        }

        public override String ToString()
        {
            // Returns null for an object made with the empty constructor, since nombre has no
            // default.
            return nombre;
        }
    }
}
