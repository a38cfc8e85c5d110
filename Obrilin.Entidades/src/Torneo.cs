/*
 * Describes a tournament: state, calculation type, scoring system, name, year, competition, start
 * and end dates, adjustment and census types, plus two untyped lists named Lineas and
 * Bonificaciones. The enums give the numeric codes, but IdEstado and IdTipoCalculo are stored as
 * strings and the other codes as plain ints, so callers convert between them. Both lists are
 * created empty by field initializers, so either constructor yields usable empty lists.
 */
using System;

namespace Obrilin.Entidades
{
	public class Torneo
	{
		#region Constantes para datos de la tabla

        /// <summary>
        /// Codes start at 1, so default(TorneoEstado) is 0 and names no member; since IdEstado is a
        /// string, ACTIVO corresponds to the text "1".
        /// </summary>
        public enum TorneoEstado
		{
			ACTIVO = 1,
			CONCLUIDO = 2,
            SUSPENDIDO = 3
        }

        public enum TipoTorneo
		{
			CON_LINEAS = 1,
			SIMPLE = 2
        }

		/// <summary>
		/// No member has the value 1; NINGUNO is 0, which matches the field default of
		/// idTipoAjuste.
		/// </summary>
		public enum TipoAjuste
		{
			NINGUNO = 0,
			VUELO_MINIMO_CORDOBA = 2,
			VUELO_MINIMO = 3,
        }

        public enum TipoCalculo
		{
			COORDENADAS = 1,
            ROSAVIENTOS = 2
        }

		/// <summary>
		/// NINGUNO is 0, which matches the field default of idTipoCenso.
		/// </summary>
		public enum TipoCenso
		{
			NINGUNO = 0,
			PALOMAR = 1
		}

		/// <summary>
		/// Codes run from 1 to 15 without gaps; SistemaDePuntaje is a plain int, and neither its
		/// setter nor the constructor checks it against this range.
		/// </summary>
		public enum TiposPuntaje
		{
            DISTANCIA_Y_TIEMPO = 1,
            PORCENTAJE_DE_VELOCIDAD = 2,
            TABLA_DE_PUNTAJES = 3,
            PUNTAJE_CORDOBA = 4,
            VICENTE_LOPEZ = 5, 
            PERSONALIZADO = 6,
            KMs_CORRIDOS = 7,
            KMs_Y_PALOMAS = 8,
            TRADICIONAL = 9,
            DISTANCIA_TIEMPO_Y_PALOMAS = 10,
            TOPES = 11,
            PORCENTAJES = 12,
            GRUPOS = 13,
            FIJOS = 14,
            ACUMULACION_DE_PUNTOS = 15
		}
		#endregion

		#region Atributos
		private int idTorneo;
		private string idEstado;
		private string idTipoCalculo;
		private int sistemaDePuntaje;
		private string nombre;
		private int ano;
		private int idCompeticion;
		private DateTime fechaInicio;
        private DateTime fechaFin;
		private int idTipoAjuste = 0;
        private int idTipoCenso=0;
		private System.Collections.ArrayList lineas = new System.Collections.ArrayList();
		private System.Collections.ArrayList bonificaciones = new System.Collections.ArrayList();
		#endregion

		#region Constructores
        public Torneo()
		{
        }
        /// <summary>
        /// The tipoPuntaje argument goes to SistemaDePuntaje; the lists are not parameters and stay
        /// empty.
        /// </summary>
        public Torneo(int idTorneo, string idEstado, string idTipoCalculo, int tipoPuntaje, string nombre, int ano, int idCompeticion, DateTime fechaInicio, DateTime fechaFin, int idTipoAjuste, int idTipoCenso)
		{
			this.idTorneo = idTorneo;
			this.idEstado = idEstado;
			this.idTipoCalculo = idTipoCalculo;
			this.nombre = nombre;
			this.ano = ano;
			this.idCompeticion = idCompeticion;
			this.fechaInicio = fechaInicio;
			this.fechaFin = fechaFin;
            this.sistemaDePuntaje = tipoPuntaje;
            this.idTipoAjuste = idTipoAjuste;
            this.idTipoCenso = idTipoCenso;
		}
		#endregion

		#region Propiedades
		public int IdTorneo
        {
            get { return idTorneo; }
            set { idTorneo = value; }

		}

		public string IdEstado
        {
            get { return idEstado; }
            set { idEstado = value; }

		}

		public string IdTipoCalculo
        {
            get { return idTipoCalculo; }
            set { idTipoCalculo = value; }

		}

		public int IdTipoAjuste
        {
            get { return idTipoAjuste; }
            set { idTipoAjuste = value; }

        }

        public int IdTipoCenso
		{
			get { return idTipoCenso; }
			set { idTipoCenso = value; }
		}

		public int SistemaDePuntaje
		{
			get { return sistemaDePuntaje; }
			set { sistemaDePuntaje = value; }
		}
        public string Nombre
        {
            get { return nombre; }
            set { nombre = value; }

		}

		public int Ano
        {
            get { return ano; }
            set { ano = value; }

		}

		public int IdCompeticion
        {
            get { return idCompeticion; }
            set { idCompeticion = value; }

		}

        public DateTime FechaInicio
        {
			get { return fechaInicio; }
			set { fechaInicio = value; }

		}

        public DateTime FechaFin
        {
			get { return fechaFin; }
			set { fechaFin = value; }

		}

		/// <summary>
		/// The setter replaces the list object itself, including with null, after which reading
		/// Lineas returns null.
		/// </summary>
		public System.Collections.ArrayList Lineas
		{
			get
			{
				return lineas;
			}
			set
			{
				lineas = value;
			}
		}
		
		public System.Collections.ArrayList Bonificaciones
		{
			get
			{
				return bonificaciones;
			}
			set
			{
				bonificaciones = value;
			}
		}
		#endregion
	}
}
