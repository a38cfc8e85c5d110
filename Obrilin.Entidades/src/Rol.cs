/*
 * Holds one role: id, name and description, with no active flag, unlike the other entities here.
 */
using System;

namespace Obrilin.Entidades
{
    /// <summary>
    /// Rol de usuario.
    /// </summary>
    public class Rol
    {

        /// <summary>
        /// Stores the three arguments as given; every property can be changed afterwards through
        /// its setter.
        /// </summary>
        public Rol(Int32 idRol, String nombre, String descripcion)
        {
            this.idRol = idRol;
            this.nombre = nombre;
            this.descripcion = descripcion;
        }

        private Int32 idRol;

        public Int32 IdRol
        {
            get { return idRol; }
            set { idRol = value; }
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
    }
}
