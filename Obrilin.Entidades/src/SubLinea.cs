/*
 * Holds a sublinea record keyed by its own id plus the ids of its linea and torneo, with a name, a
 * description and an untyped ArrayList of carreras, all through plain get/set properties.
 */
using System;
using System.Collections;

namespace Obrilin.Entidades
{
    public class SubLinea
    {
        public SubLinea()
        {
        }

        /// <summary>
        /// The first parameter, subLinea, is the id and is stored as IdSubLinea. Carreras is not
        /// set here.
        /// </summary>
        public SubLinea(Int32 subLinea, Int32 idLinea, String nombre, String desc, Int32 idTorneo)
        {
            this.idSubLinea = subLinea;
            this.idLinea = idLinea;
            this.nombre = nombre;
            this.descripcion = desc;
            this.idTorneo = idTorneo;
        }

        private Int32 idTorneo;

        public Int32 IdTorneo
        {
            get { return idTorneo; }
            set { idTorneo = value; }
        }

        private Int32 idLinea;

        public Int32 IdLinea
        {
            get { return idLinea; }
            set { idLinea = value; }
        }
        private Int32 idSubLinea;

        public Int32 IdSubLinea
        {
            get { return idSubLinea; }
            set { idSubLinea = value; }
        }
        private String nombre;

        public String Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }
        private String descripcion;

        public String Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }
        /// <summary>
        /// Stays null until a list is assigned; its items come back as object and need a cast.
        /// </summary>
        private ArrayList carreras;

        public ArrayList Carreras
        {
            get { return carreras; }
            set { carreras = value; }
        }

    }
}
