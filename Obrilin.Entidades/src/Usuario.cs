/*
 * Holds one user's login name, password, names, role, active flag and profile id as plain
 * read-write properties.
 */
using System;

namespace Obrilin.Entidades
{
    /// <summary>
    /// Usuario del sistema; UserName es su clave.
    /// </summary>
    public class Usuario
    {

        /// <summary>
        /// Copies all seven arguments into their fields with no checks; rol comes before activo and
        /// idPerfil is last, so swapped integer arguments still compile.
        /// </summary>
        public Usuario(String userName, String password, String nombre, String apellido, Int32 rol, Boolean activo, Int32 idPerfil)
        {
            this.userName = userName;
            this.password = password;
            this.nombre = nombre;
            this.apellido = apellido;
            this.rol = rol;
            this.activo = activo;
            this.idPerfil = idPerfil;
        }

        private String userName;

        public String UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        private String password;

        public String Password
        {
            get { return password; }
            set { password = value; }
        }

        private String nombre;

        public String Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }

        private String apellido;

        public String Apellido
        {
            get { return apellido; }
            set { apellido = value; }
        }

        /// <summary>
        /// The role is kept as a number, not a Rol object; this class never loads the Rol it refers
        /// to.
        /// </summary>
        private Int32 rol;

        public Int32 Rol
        {
            get { return rol; }
            set { rol = value; }
        }

        private Boolean activo;

        public Boolean Activo
        {
            get { return activo; }
            set { activo = value; }
        }

        /// <summary>
        /// The profile is likewise just a number; the class does not load the Perfil.
        /// </summary>
        private Int32 idPerfil;

        public Int32 IdPerfil
        {
            get { return idPerfil; }
            set { idPerfil = value; }
        }
    }
}
