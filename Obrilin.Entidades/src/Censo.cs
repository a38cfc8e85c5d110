/*
 * Holds one censo entry that ties a nroPaloma to a torneo and a palomar by integer ids, as fields
 * behind plain get/set properties.
 */
using System;

namespace Obrilin.Entidades
{
    /// <summary>
    /// Marked Serializable, so binary formatters copy its four private int fields; the
    /// parameterless constructor leaves all of them at 0.
    /// </summary>
    [Serializable()]
    public class Censo
    {

        public Censo()
        {

        }

        public Censo(Int32 idCenso, Int32 nroPaloma, Int32 idTorneo, Int32 idPalomar)
        {
            this.idCenso = idCenso;
            this.nroPaloma = nroPaloma;
            this.idTorneo = idTorneo;
            this.idPalomar = idPalomar;
        }

        private Int32 idCenso;

        public Int32 IdCenso
        {
            get { return idCenso; }
            set { idCenso = value; }
        }
        private Int32 nroPaloma;

        public Int32 NroPaloma
        {
            get { return nroPaloma; }
            set { nroPaloma = value; }
        }
        private Int32 idTorneo;

        public Int32 IdTorneo
        {
            get { return idTorneo; }
            set { idTorneo = value; }
        }
        private Int32 idPalomar;

        public Int32 IdPalomar
        {
            get { return idPalomar; }
            set { idPalomar = value; }
        }
    }
}
