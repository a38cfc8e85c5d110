/*
 * Holds, for one carrera and one palomar, the cierre and apertura dates and times as four separate
 * DateTime fields, plus a desvio text and an integer valor. It is plain data. Suelta builds one as
 * its RelojBase with all ids at 0, and Palomar keeps one as Reloj.
 */
using System;

namespace Obrilin.Entidades
{
    /// <summary>
    /// Serializable, so its private fields, which are all value types or strings, are carried by
    /// binary formatters.
    /// </summary>
    [Serializable()]
    public class PalomarPorCarrera
    {
        /// <summary>
        /// ADELANTO is 0 and ATRASO is 1, but Desvio is stored as a String, so callers must convert
        /// between the two; no conversion is defined here.
        /// </summary>
        public enum TiposDesvio
        {
            ADELANTO,
            ATRASO
        }

        public PalomarPorCarrera()
        {
        }

        public PalomarPorCarrera(Int32 idPalomarPorCarrera, Int32 idCarrera, Int32 idPalomar, DateTime fechaCierre, DateTime horaCierre, DateTime fechaApertura, DateTime horaApertura, String desvio, Int32 valor)
        {
            this.idPalomarPorCarrera = idPalomarPorCarrera;
            this.idCarrera = idCarrera;
            this.idPalomar = idPalomar;
            this.fechaCierre = fechaCierre;
            this.horaCierre = horaCierre;
            this.fechaApertura = fechaApertura;
            this.horaApertura = horaApertura;
            this.desvio = desvio;
            this.valor = valor;
        }

        private int idPalomarPorCarrera;

        public int IdPalomarPorCarrera
        {
            get { return idPalomarPorCarrera; }
            set { idPalomarPorCarrera = value; }
        }
        private int idCarrera;

        public int IdCarrera
        {
            get { return idCarrera; }
            set { idCarrera = value; }
        }
        private int idPalomar;

        public int IdPalomar
        {
            get { return idPalomar; }
            set { idPalomar = value; }
        }
        /// <summary>
        /// Date and time of day live in separate DateTime fields that nothing here joins. The empty
        /// constructor leaves both at DateTime.MinValue.
        /// </summary>
        private DateTime fechaCierre;

        public DateTime FechaCierre
        {
            get { return fechaCierre; }
            set { fechaCierre = value; }
        }
        private DateTime horaCierre;

        public DateTime HoraCierre
        {
            get { return horaCierre; }
            set { horaCierre = value; }
        }
        private DateTime fechaApertura;

        public DateTime FechaApertura
        {
            get { return fechaApertura; }
            set { fechaApertura = value; }
        }
        private DateTime horaApertura;

        public DateTime HoraApertura
        {
            get { return horaApertura; }
            set { horaApertura = value; }
        }
        private String desvio;

        public String Desvio
        {
            get { return desvio; }
            set { desvio = value; }
        }
        private Int32 valor;

        public Int32 Valor
        {
            get { return valor; }
            set { valor = value; }
        }
    }
}
