/*
 * Holds one user profile with its id, name, description and active flag, as plain read-write
 * properties.
 */
using System;

namespace Obrilin.Entidades
{
    /// <summary>
    /// Perfil de usuario.
    /// </summary>
    public class Perfil
    {

        /// <summary>
        /// Copies each argument into its field with no checks; a null name or description stays
        /// null.
        /// </summary>
        public Perfil(Int32 idPerfil, String nombre, String descripcion, Boolean activo)
        {
            this.idPerfil = idPerfil;
            this.nombre = nombre;
            this.descripcion = descripcion;
            this.activo = activo;
        }

        private Int32 idPerfil;

        public Int32 IdPerfil
        {
            get { return idPerfil; }
            set { idPerfil = value; }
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
        /// Activo only stores the flag; nothing in this class filters out inactive profiles.
        /// </summary>
        private Boolean activo;

        public Boolean Activo
        {
            get { return activo; }
            set { activo = value; }
        }
    }
}
