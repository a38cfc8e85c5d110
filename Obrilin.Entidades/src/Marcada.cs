/*
 * Holds one marcada: nullable ids of a palomar and a carrera, the bird number, a date and a time,
 * and two Boolean flags named after limitado and especial runs. Every property just reads or
 * writes its field.
 */
using System;

namespace Obrilin.Entidades
{
    public class Marcada
    {
        public Marcada()
        {
        }

        /// <summary>
        /// Stores nroPaloma in anilloPaloma. HoraMarcadas is not a parameter and keeps the time set
        /// by its field initializer.
        /// </summary>
        public Marcada(Int32 idMarcada, Int32? idPalomar, Int32? idCarrera, Int32? nroPaloma, DateTime? fecha, DateTime? hora, Boolean correLimitado, Boolean correEspecial)
        {
            this.idCarrera = idCarrera;
            this.idMarcada = idMarcada;
            this.idPalomar = idPalomar;
            this.anilloPaloma = nroPaloma;
            this.fechaMarcada = fecha;
            this.horaMarcada = hora;
            this.correLimitado = correLimitado;
            this.correEspecial = correEspecial;
        }

        private Int32 idMarcada;

        public Int32 IdMarcada
        {
            get { return idMarcada; }
            set { idMarcada = value; }
        }
        /// <summary>
        /// The ids, the number and the date and time are nullable, so a record can lack any of
        /// them. The empty constructor leaves them all null and both flags false.
        /// </summary>
        private Int32? idCarrera;

        public Int32? IdCarrera
        {
            get { return idCarrera; }
            set { idCarrera = value; }
        }
        private Int32? idPalomar;

        public Int32? IdPalomar
        {
            get { return idPalomar; }
            set { idPalomar = value; }
        }
        private Int32? anilloPaloma;

        public Int32? AnilloPaloma
        {
            get { return anilloPaloma; }
            set { anilloPaloma = value; }
        }

        private Boolean correLimitado;

        public Boolean CorreLimitado
        {
            get { return correLimitado; }
            set { correLimitado = value; }
        }

        private Boolean correEspecial;

        public Boolean CorreEspecial
        {
            get { return correEspecial; }
            set { correEspecial = value; }
        }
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

        /// <summary>
        /// This initializer runs on every construction, before either constructor body.
        /// HoraMarcadas therefore starts as the local time of day when the object was created,
        /// independent of HoraMarcada; for example, an object built at 14:05:30 starts with
        /// 14:05:30.
        /// </summary>
        private TimeSpan horaMarcadas = DateTime.Now.TimeOfDay;

        public TimeSpan HoraMarcadas
        {
            get { return horaMarcadas; }
            set { horaMarcadas = value; }
        }
    }
}
