/*
 * Describes one bonus of a tournament: the finishing place it applies to, a bonus type and a
 * decimal value, each kept in a plain settable field. The place is stored as a string holding the
 * number of a TiposPuestos member. NombrePuesto converts between that number and the member name
 * through EnumConverter, so callers can work with either form.
 */
using System;

namespace Obrilin.Entidades
{
    [Serializable]
    public class Bonificaciones
    {
        public enum TiposPuestos
        {
            /// <summary>
            /// Negative and zero codes cover the cases without a numbered place: OTRO_DIA has no
            /// value of its own, so it takes the next one after -1, which is 0.
            /// </summary>
            EN_EL_DIA = -1,
            OTRO_DIA,
            //No dejar espacios entre PRIMERO y el ultimo ya que levanta una lista basada en enteros
            PRIMERO = 1,
            SEGUNDO,
            TERCERO,
            CUARTO,
            QUINTO,
            SEXTO,
            SEPTIMO,
            OCTAVO,
            NOVENO,
            DECIMO,
            DECIMO_PRIMERO,
            DECIMO_SEGUNDO,
            DECIMO_TERCERO,
            DECIMO_CUARTO,
            DECIMO_QUINTO,
            DECIMO_SEXTO,
            DECIMO_SEPTIMO,
            DECIMO_OCTAVO,
            DECIMO_NOVENO,
            VEINTE
        }

        /// <summary>
        /// No values are given, so the members are 0, 1 and 2; this is a different enum from
        /// Torneo.TiposPuntaje, which starts at 1.
        /// </summary>
        public enum TiposPuntaje
        {
            PUNTOS,
            PORCENTAJE,
            ULTIMO_PUESTO
        }


        public Bonificaciones()
        {
        }

        /// <summary>
        /// Only the tournament is set; place and type stay null and the value stays 0 until
        /// assigned.
        /// </summary>
        public Bonificaciones(int idTorneo)
        {
            this.idTorneo = idTorneo;
        }

        public Bonificaciones(int idBonificacion, int idTorneo, string puesto, string tipoBonificacion, decimal valor)
        {
            this.idBonificacion = idBonificacion;
            this.idTorneo = idTorneo;
            this.puesto = puesto;
            this.tipoBonificacion = tipoBonificacion;
            this.valor = valor;
        }

        private int idBonificacion;

        public int IdBonificacion
        {
            get { return idBonificacion; }
            set { idBonificacion = value; }
        }

        private int idTorneo;

        public int IdTorneo
        {
            get { return idTorneo; }
            set { idTorneo = value; }
        }

        private string puesto;

        /// <summary>
        /// Holds the place number as text, for example "3" for TERCERO or "-1" for EN_EL_DIA.
        /// </summary>
        public string Puesto
        {
            get { return puesto; }
            set { puesto = value; }
        }

        public string NombrePuesto
        {
            get 
            {
                System.ComponentModel.EnumConverter enumConverter = new System.ComponentModel.EnumConverter(typeof(TiposPuestos));
                string strPuesto = enumConverter.ConvertToString(this.puesto);
                return strPuesto;
            }
            set 
            {
                System.ComponentModel.EnumConverter enumConverter = new System.ComponentModel.EnumConverter(typeof(TiposPuestos));
                // Setting "TERCERO" parses to the member, Convert.ToInt32 gives 3 and "3" is
                // stored; a name that is not a member makes the converter throw before puesto is
                // assigned, so it keeps its old value.
                Int32 intPuesto = System.Convert.ToInt32(enumConverter.ConvertFromString(value));
                puesto = intPuesto.ToString();
            }
        }

        
        private string tipoBonificacion;

        public string TipoBonificacion
        {
            get { return tipoBonificacion; }
            set { tipoBonificacion = value; }
        }

        

        private decimal valor;

        public decimal Valor
        {
            get { return valor; }
            set { valor = value; }
        }

    }
}
