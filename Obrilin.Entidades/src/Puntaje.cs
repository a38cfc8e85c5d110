/*
 * Holds one puntaje row: an id, a string codigo, a puesto and fifteen nullable decimal columns,
 * each behind a plain get/set property. The constructor takes the columns in order and assigns
 * parameter columnaN to field columnaN. Callers must therefore pass all fifteen by position, using
 * null for a missing value. Nothing in the class reads, checks or totals the columns.
 */
using System;

namespace Obrilin.Entidades
{
    /// <summary>
    /// Serializable, so all eighteen private fields go through binary formatters, and nullable
    /// decimals keep their null.
    /// </summary>
    [Serializable()]
    public class Puntaje
    {
        /// <summary>
        /// Declares the values 1 and 2, but Codigo is a string, so a caller must convert between
        /// the two; no conversion is defined here.
        /// </summary>
        public enum CodigosPuntaje
        {
            ENSENADA = 1,
            VICENTE_LOPEZ = 2
        }

        public Puntaje()
        {
        }

        /// <summary>
        /// All eighteen arguments go straight into fields. Because the parameters are decimal?, an
        /// int argument converts implicitly, so passing 5 for columna3 stores 5m.
        /// </summary>
        public Puntaje(int idPuntaje, string codigo, int puesto, decimal? columna1, decimal? columna2, decimal? columna3, decimal? columna4, decimal? columna5, decimal? columna6, decimal? columna7, decimal? columna8, decimal? columna9, decimal? columna10, decimal? columna11, decimal? columna12, decimal? columna13, decimal? columna14, decimal? columna15)
        {
            this.idPuntaje = idPuntaje;
            this.codigo = codigo;
            this.puesto = puesto;
            this.columna1 = columna1;
            this.columna2 = columna2;
            this.columna3 = columna3;
            this.columna4 = columna4;
            this.columna5 = columna5;
            this.columna6 = columna6;
            this.columna7 = columna7;
            this.columna8 = columna8;
            this.columna9 = columna9;
            this.columna10 = columna10;
            this.columna11 = columna11;
            this.columna12 = columna12;
            this.columna13 = columna13;
            this.columna14 = columna14;
            this.columna15 = columna15;
        }

        private int idPuntaje;

        public int IdPuntaje
        {
            get { return idPuntaje; }
            set { idPuntaje = value; }
        }
        /// <summary>
        /// Null when the empty constructor is used.
        /// </summary>
        private string codigo;

        public string Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }
        /// <summary>
        /// A plain int, so the empty constructor leaves it at 0 while every column stays null.
        /// </summary>
        private int puesto;

        public int Puesto
        {
            get { return puesto; }
            set { puesto = value; }
        }
        /// <summary>
        /// Null and 0 are distinct here: null is what the empty constructor leaves, while 0m is a
        /// stored zero. Arithmetic on a null column gives null under C# lifted operators; for
        /// example, Columna1 + Columna2 is null if either one is null.
        /// </summary>
        private decimal? columna1;

        public decimal? Columna1
        {
            get { return columna1; }
            set { columna1 = value; }
        }
        private decimal? columna2;

        public decimal? Columna2
        {
            get { return columna2; }
            set { columna2 = value; }
        }
        private decimal? columna3;

        public decimal? Columna3
        {
            get { return columna3; }
            set { columna3 = value; }
        }
        private decimal? columna4;

        public decimal? Columna4
        {
            get { return columna4; }
            set { columna4 = value; }
        }
        private decimal? columna5;

        public decimal? Columna5
        {
            get { return columna5; }
            set { columna5 = value; }
        }
        private decimal? columna6;

        public decimal? Columna6
        {
            get { return columna6; }
            set { columna6 = value; }
        }
        private decimal? columna7;

        public decimal? Columna7
        {
            get { return columna7; }
            set { columna7 = value; }
        }
        private decimal? columna8;

        public decimal? Columna8
        {
            get { return columna8; }
            set { columna8 = value; }
        }
        private decimal? columna9;

        public decimal? Columna9
        {
            get { return columna9; }
            set { columna9 = value; }
        }
        private decimal? columna10;

        public decimal? Columna10
        {
            get { return columna10; }
            set { columna10 = value; }
        }
        private decimal? columna11;

        public decimal? Columna11
        {
            get { return columna11; }
            set { columna11 = value; }
        }
        private decimal? columna12;

        public decimal? Columna12
        {
            get { return columna12; }
            set { columna12 = value; }
        }
        private decimal? columna13;

        public decimal? Columna13
        {
            get { return columna13; }
            set { columna13 = value; }
        }
        private decimal? columna14;

        public decimal? Columna14
        {
            get { return columna14; }
            set { columna14 = value; }
        }
        private decimal? columna15;

        public decimal? Columna15
        {
            get { return columna15; }
            set { columna15 = value; }
        }
    }
}
