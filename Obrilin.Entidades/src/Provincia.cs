/*
 * Holds one province with its id, name, description and active flag; Departamento refers to a
 * province through an IdProvincia of the same type.
 */
using System;

namespace Obrilin.Entidades
{
    /// <summary>
    /// Provincia.
    /// </summary>
    public class Provincia
    {

        /// <summary>
        /// Copies each argument into its field unchecked, so any id and a null name or description
        /// are kept as given.
        /// </summary>
        public Provincia(Int32 idProvincia, String nombre, String descripcion, Boolean activo)
        {
            this.idProvincia = idProvincia;
            this.nombre = nombre;
            this.descripcion = descripcion;
            this.activo = activo;
        }

        private Int32 idProvincia;

        public Int32 IdProvincia
        {
            get { return idProvincia; }
            set { idProvincia = value; }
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

        private Boolean activo;

        public Boolean Activo
        {
            get { return activo; }
            set { activo = value; }
        }
    }
}
