/*
 * Holds a linea record: its id, the id of its torneo, a name and a description, plus an untyped
 * ArrayList exposed as SubLineas, all through plain get/set properties.
 */
using System;
using System.Collections;

namespace Obrilin.Entidades
{
    public class Linea
    {
        /// <summary>
        /// Members have no explicit values, so they are 0, 1 and 2 in declaration order.
        /// </summary>
        public enum TipoLineas
        { 
            PICHONES,
            ADULTAS,
            MIXTA
        }

        public Linea()
        {
        }

        public Linea(Int32 idLinea, Int32 idTorneo, String nombre , String descripcion)
        {
            this.idLinea = idLinea;
            this.idTorneo = idTorneo;
            this.nombre = nombre;
            this.descripcion = descripcion;
        }
        private Int32 idLinea;

        public Int32 IdLinea
        {
            get { return idLinea; }
            set { idLinea = value; }
        }
        private Int32 idTorneo;

        public Int32 IdTorneo
        {
            get { return idTorneo; }
            set { idTorneo = value; }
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
        /// Neither constructor creates this list, so it stays null until a caller assigns one.
        /// Because it is an ArrayList, its items come back as object and need a cast when read.
        /// </summary>
        private ArrayList subLineas;

        public ArrayList SubLineas
        {
            get { return subLineas; }
            set { subLineas = value; }
        }
    }
}
