/*
 * Holds one department row: its id, the id of the province it belongs to, its name and whether it
 * is active.
 */
using System;

namespace Obrilin.Entidades
{
    /// <summary>
    /// Departamento de una provincia.
    /// </summary>
    public class Departamento
    {

        /// <summary>
        /// Sets every field from its argument; neither the constructor nor the setters check the
        /// values, so a null name or any id is kept as given.
        /// </summary>
        public Departamento(Int32 idDepartamento, Int32 idProvincia, String nombre, Boolean activo)
        {
            this.idDepartamento = idDepartamento;
            this.idProvincia = idProvincia;
            this.nombre = nombre;
            this.activo = activo;
        }

        private Int32 idDepartamento;

        public Int32 IdDepartamento
        {
            get { return idDepartamento; }
            set { idDepartamento = value; }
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

        private Boolean activo;

        public Boolean Activo
        {
            get { return activo; }
            set { activo = value; }
        }
    }
}
