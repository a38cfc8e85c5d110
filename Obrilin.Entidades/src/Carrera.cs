/*
 * Holds the data of one carrera as plain fields behind get/set properties, with two nested enums
 * for its state codes and sixteen compass sectors. Nothing is computed here: each property reads
 * or writes its backing field directly, and the full constructor copies its arguments and sets
 * Punta. Links to other records are kept as integer ids for torneo, linea, sublinea and suelta.
 * The Suelta object sits beside IdSuelta with no code keeping the two in step. No call order is
 * required.
 */
using System;

namespace Obrilin.Entidades
{
    public class Carrera
    {
        /// <summary>
        /// State codes start at 1, so an IdEstado of 0, which the empty constructor leaves, matches
        /// no member. The state is stored as an Int32 in idEstado, so compare it with a cast such
        /// as (Int32)CarreraEstados.FINALIZADA, which is 2.
        /// </summary>
        public enum CarreraEstados
        {
            PENDIENTE = 1,
            FINALIZADA = 2,
            SUSPENDIDA = 3
        }

        /// <summary>
        /// Sixteen members numbered 0 to 15 with no gaps. Going up in value, the names turn from
        /// NORTE toward OESTE, SUR and ESTE and end at NOR_NORESTE, so (value + 1) % 16 gives the
        /// next member in this order, with 15 wrapping to 0.
        /// </summary>
        public enum Cuadrantes
        {
            NORTE = 0,
            NOR_NOROESTE = 1,
            NOROESTE = 2,
            OESTE_NOROESTE = 3,
            OESTE = 4,
            OESTE_SUDOESTE = 5,
            SUDOESTE = 6,
            SUD_SUDOESTE = 7,
            SUR = 8,
            SUD_SUDESTE = 9,
            SUDESTE = 10,
            ESTE_SUDESTE = 11,
            ESTE = 12,
            ESTE_NORESTE = 13,
            NORESTE = 14,
            NOR_NORESTE = 15
        }

        /// <summary>
        /// Leaves every field at its default: ids and counts are 0, strings are null (Punta
        /// included), and Suelta and FechaCalculo are null.
        /// </summary>
        public Carrera()
        {

        }

        /// <summary>
        /// Copies each argument into its field. Suelta is not set and stays null, since only its id
        /// is stored, and Punta starts as an empty string rather than null.
        /// </summary>
        public Carrera(Int32 idCarrera, Int32 idLinea, Int32 idsublinea, Int32 idTorneo, Int32 idSuelta, String nombre, String desc, Int32 cantiPalomas,
                       String observaciones, Int32 idEstado, Int32 cantiPuestos, Int32 cantiPuestosLimitado, Int32 cantiPuestosEspecial, DateTime? fechaCalculo)
        {
            this.idCarrera = idCarrera;
            this.idSubLinea = idsublinea;
            this.idLinea = idLinea;
            this.idTorneo = idTorneo;
            this.idSuelta = idSuelta;
            this.nombre = nombre;
            this.descripcion = desc;
            this.cantiPalomas = cantiPalomas;
            this.Observaciones = observaciones;
            this.idEstado = idEstado;
            this.CantiPuestos = cantiPuestos;
            this.cantiPuestosEspecial = cantiPuestosEspecial;
            this.CantiPuestosLimitado = cantiPuestosLimitado;
            this.FechaCalculo = fechaCalculo;
            this.Punta = String.Empty;
        }

        private Int32 idCarrera;
        private Int32 idTorneo;
        private Int32 idLinea;
        private Int32 idSubLinea;
        private Int32 idSuelta;
        /// <summary>
        /// Set only through the Suelta property, because neither constructor fills it; assigning it
        /// does not change idSuelta.
        /// </summary>
        private Suelta suelta;
        private String nombre;
        private String punta;
        private String descripcion;
        private Int32 cantiPalomas;
        private Int32 cantiPuestos;
        private Int32 idEstado;
        private String observaciones;
        /// <summary>
        /// Nullable, so it stays null unless a value is passed to the constructor or assigned
        /// later.
        /// </summary>
        private Nullable<DateTime> fechaCalculo;
        private Int32 cantiPuestosEspecial;
        private Int32 cantiPuestosLimitado;

        public Int32 IdCarrera
        {
            get { return idCarrera; }
            set { idCarrera = value; }
        }
        
        public Int32 IdTorneo
        {
            get { return idTorneo; }
            set { idTorneo = value; }
        }
        
        public Int32 IdLinea
        {
            get { return idLinea; }
            set { idLinea = value; }
        }
        
        public Int32 IdSubLinea
        {
            get { return idSubLinea; }
            set { idSubLinea = value; }
        }
        
        public Int32 IdSuelta
        {
            get { return idSuelta; }
            set { idSuelta = value; }
        }
        
        public Suelta Suelta
        {
            get { return suelta; }
            set { suelta = value; }
        }
                
        public String Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }
        
        public String Punta
        {
            get { return punta; }
            set { punta = value; }
        }
        
        public String Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }
        
        public Int32 CantiPalomas
        {
            get { return cantiPalomas; }
            set { cantiPalomas = value; }
        }
       
        public Int32 CantiPuestos
        {
            get { return cantiPuestos; }
            set { cantiPuestos = value; }
        }
        
        public Int32 IdEstado
        {
            get { return idEstado; }
            set { idEstado = value; }
        }

        public String Observaciones
        {
            get { return observaciones; }
            set { observaciones = value; }
        }
        public Nullable<DateTime> FechaCalculo
        {
            get { return fechaCalculo; }
            set { fechaCalculo = value; }
        }
        public Int32 CantiPuestosEspecial
        {
            get { return cantiPuestosEspecial; }
            set { cantiPuestosEspecial = value; }
        }
        public Int32 CantiPuestosLimitado
        {
            get { return cantiPuestosLimitado; }
            set { cantiPuestosLimitado = value; }
        }
    }
}
