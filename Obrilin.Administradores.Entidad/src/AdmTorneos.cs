/*
 * Moves tournament (Torneo) data between TorneoDAC and callers. CrearTorneo turns one DataRow into
 * a Torneo, and the read methods get a DataTable from TorneoDAC and map each row through it. The
 * write methods pass entity fields back to TorneoDAC. Other methods build lookup lists from
 * Torneo's nested enums. Most methods share one error pattern: ObrilinFuncException and
 * ObrilinTechException get the method's arguments appended through AgregarValorParametros and are
 * rethrown, while any other exception is wrapped in a new ObrilinTechException of type ERRORBASE
 * that keeps the original as its inner exception.
 */
using System;
using System.Collections;
using System.Data;
using Obrilin.DAC;
using Obrilin.Entidades;
using Obrilin.Exceptions;
using Parametros;


namespace Obrilin.Administradores.Entidad
{
	/// <summary>
	/// Stateless: every member is static and holds no fields, so calls need no setup or ordering
	/// beyond what TorneoDAC itself requires.
	/// </summary>
	public class AdmTorneos
	{
		/// <summary>
		/// Maps one row to a Torneo, giving nullable columns defaults so the constructor always
		/// gets a value; it is the single mapping point used by ObtenerTorneoPorId,
		/// ObtenerTorneosActivos and ObtenerTorneosTodos.
		/// </summary>
		public static Entidades.Torneo CrearTorneo(DataRow dr)
		{
			try
			{
				// A null FechaFin or FechaInicio becomes DateTime.MaxValue, so code reading these
				// dates sees MaxValue rather than a null for a missing date.
				DateTime dtmFechaFin = DateTime.MaxValue;
				if ( !(Convert.IsDBNull(dr["FechaFin"])) )
					dtmFechaFin = Convert.ToDateTime(dr["FechaFin"]);

				DateTime dtmFechaInicio = DateTime.MaxValue;
				if ( !(Convert.IsDBNull(dr["FechaInicio"])) )
					dtmFechaInicio = Convert.ToDateTime(dr["FechaInicio"]);

				// A null competition type maps to ValoresGenerales.EnteroNulo, but null
				// idTipoAjuste and idTipoCenso map to 0, so for those two a stored 0 and a null
				// look the same once loaded.
				int idTipoCompeticion = ValoresGenerales.EnteroNulo;
				if (!Convert.IsDBNull(dr["idtipoCompeticion"]))
					idTipoCompeticion = Convert.ToInt32(dr["idtipoCompeticion"]);

				int idTipoAjuste = 0;
				if (!Convert.IsDBNull(dr["idTipoAjuste"]))
					idTipoAjuste = Convert.ToInt32(dr["idTipoAjuste"]);

				int idTipoCenso = 0;
				if (!Convert.IsDBNull(dr["idTipoCenso"]))
					idTipoCenso = Convert.ToInt32(dr["idTipoCenso"]);

				// These columns are read without a DBNull check. A null id, idTipoPuntaje or ano
				// fails conversion and surfaces as the wrapped ObrilinTechException below.
				// idTipoPuntaje is narrowed to Int16, so values above 32767 also fail.
				Entidades.Torneo objTorneo = new Obrilin.Entidades.Torneo(Convert.ToInt32(dr["IdTorneo"].ToString()), 
																							 dr["idEstado"].ToString(), 
																							 dr["idTipoCalculo"].ToString(), 
																							 Convert.ToInt16(dr["idTipoPuntaje"].ToString()), 
																							 dr["Nombre"].ToString(), 
																							 Convert.ToInt32(dr["ano"].ToString()), 
																							 idTipoCompeticion, 
																							 dtmFechaInicio, 
																							 dtmFechaFin, 
																							 idTipoAjuste,
																							 idTipoCenso);

				return objTorneo;

			}
			catch (ObrilinFuncException exp)
			{
				exp.AgregarValorParametros(new object[] { dr });
				throw exp;
			}
			catch(ObrilinTechException exp)
			{
				exp.AgregarValorParametros(new object[] {dr});
				throw exp;
			}
			catch(Exception exp)
			{
				// The new message appends the original exception's message, and the original is
				// kept as the inner exception, so the first cause stays reachable.
				ObrilinTechException exceptionNueva = new ObrilinTechException("Error al Crear Torneo Por Row: " + exp.Message, ObrilinTechException.TipoError.ERRORBASE, exp);
				exceptionNueva.AgregarValorParametros(new object[] {dr});
				throw exceptionNueva;
			}
		}
		
		/// <summary>
		/// Loads one tournament by id through TorneoDAC and CrearTorneo.
		/// </summary>
		public static Entidades.Torneo ObtenerTorneoPorId(int idTorneo)
		{
			try
			{
                DataTable dtTorneo = TorneoDAC.ObtenerTorneoPorId(idTorneo);
				// An empty result raises ObrilinFuncException; if several rows come back, only the
				// first is mapped and the rest are ignored.
				if(dtTorneo.Rows.Count == 0)
					throw new ObrilinFuncException("No se encontró el torneo id " + idTorneo);
				else
					return CrearTorneo(dtTorneo.Rows[0]);
			}
			catch (ObrilinFuncException exp)
			{
				// The not-found exception thrown above is caught here too, so it leaves with
				// idTorneo appended. An error from CrearTorneo leaves with both the row and the id
				// appended, one set at each level.
				exp.AgregarValorParametros(new object[] {idTorneo});
				throw exp;
			}
			catch(ObrilinTechException exp)
			{
				exp.AgregarValorParametros(new object[] {idTorneo});
				throw exp;
			}
			catch(Exception exp)
			{
				ObrilinTechException exceptionNueva = new ObrilinTechException("Error al obtener Torneos Por Id: " + exp.Message, ObrilinTechException.TipoError.ERRORBASE, exp);
				exceptionNueva.AgregarValorParametros(new object[] {idTorneo});
				throw exceptionNueva;
			}
		}


		/// <summary>
		/// Returns one Torneo per row of TorneoDAC.ObtenerTorneosActivos, in the row order the
		/// table gives.
		/// </summary>
		public static ArrayList ObtenerTorneosActivos()
		{
			try
			{
				DataTable dtTorneos = TorneoDAC.ObtenerTorneosActivos();
				ArrayList arrTorneos = new ArrayList();
				// An empty table yields an empty ArrayList. If any row fails in CrearTorneo, the
				// whole call throws and no partial list is returned.
				foreach(DataRow dr in dtTorneos.Rows)
				{
					arrTorneos.Add(CrearTorneo(dr));
				}
				return arrTorneos;

			}
			catch (ObrilinFuncException exp)
			{
				// The method takes no arguments, so an empty parameter array is appended to keep
				// the error pattern uniform.
				exp.AgregarValorParametros(new object[] {});
				throw exp;
			}
			catch(ObrilinTechException exp)
			{
				exp.AgregarValorParametros(new object[] {});
				throw exp;
			}
			catch(Exception exp)
			{
				ObrilinTechException exceptionNueva = new ObrilinTechException("Error al obtener Torneos vigentes", ObrilinTechException.TipoError.ERRORBASE, exp);
				exceptionNueva.AgregarValorParametros(new object[] {});
				throw exceptionNueva;
			}
		}
		
		/// <summary>
		/// Same mapping as ObtenerTorneosActivos but over TorneoDAC.ObtenerTorneoTodos; one bad row
		/// aborts the whole list here as well.
		/// </summary>
		public static ArrayList ObtenerTorneosTodos()
		{
			try
			{
				DataTable dtTorneos = TorneoDAC.ObtenerTorneoTodos();
				ArrayList arrTorneos = new ArrayList();
				foreach(DataRow dr in dtTorneos.Rows)
				{
					arrTorneos.Add(CrearTorneo(dr));
				}
				return arrTorneos;

			}
			catch (ObrilinFuncException exp)
			{
				exp.AgregarValorParametros(new object[] {});
				throw exp;
			}
			catch(ObrilinTechException exp)
			{
				exp.AgregarValorParametros(new object[] {});
				throw exp;
			}
			catch(Exception exp)
			{
				ObrilinTechException exceptionNueva = new ObrilinTechException("Error al obtener Todos los Torneos: " + exp.Message, ObrilinTechException.TipoError.ERRORBASE, exp);
				exceptionNueva.AgregarValorParametros(new object[] {});
				throw exceptionNueva;
			}
		}

        /// <summary>
        /// Builds a state list from TorneoEstado's member names, in the order Enum.GetNames returns
        /// them.
        /// </summary>
        public static ArrayList ObtenerEstadosTorneos()
		{
			ArrayList ListaEstados=new ArrayList();

			try
			{

				string[] values = Enum.GetNames(typeof(Entidades.Torneo.TorneoEstado));
				DictionaryEntry[] elements = new DictionaryEntry[values.Length];
				for(int i = 0; i < values.Length; i++)
				{
					// The key is the position plus one, not the enum member's numeric value. For
					// example, with three names the keys are 1, 2 and 3, whatever numbers the
					// members themselves hold.
					ListaEstados.Add(new DictionaryEntry(i+1,values[i]));
				}
				return ListaEstados;
			}
			catch (ObrilinFuncException exp)
			{
				exp.AgregarValorParametros(new object[] {});
				throw exp;
			}
			catch(ObrilinTechException exp)
			{
				exp.AgregarValorParametros(new object[] {});
				throw exp;
			}
			catch(Exception exp)
			{
				ObrilinTechException exceptionNueva = new ObrilinTechException("Error al obtener Torneos vigentes", ObrilinTechException.TipoError.ERRORBASE, exp);
				exceptionNueva.AgregarValorParametros(new object[] {});
				throw exceptionNueva;
			}
		}

		/// <summary>
		/// Same position-keyed list as ObtenerEstadosTorneos, built from TipoCalculo's names, which
		/// are left unchanged.
		/// </summary>
		public static ArrayList ObtenerTiposCalculo()
		{
			ArrayList ListaTArrayList=new ArrayList();

			try
			{

				string[] values = Enum.GetNames(typeof(Entidades.Torneo.TipoCalculo));
				DictionaryEntry[] elements = new DictionaryEntry[values.Length];
				for(int i = 0; i < values.Length; i++)
				{
					ListaTArrayList.Add(new DictionaryEntry(i+1,values[i]));
				}
				return ListaTArrayList;
			}
			catch (ObrilinFuncException exp)
			{
				exp.AgregarValorParametros(new object[] {});
				throw exp;
			}
			catch(ObrilinTechException exp)
			{
				exp.AgregarValorParametros(new object[] {});
				throw exp;
			}
			catch(Exception exp)
			{
				ObrilinTechException exceptionNueva = new ObrilinTechException("Error al obtener Torneos vigentes", ObrilinTechException.TipoError.ERRORBASE, exp);
				exceptionNueva.AgregarValorParametros(new object[] {});
				throw exceptionNueva;
			}
		}

		/// <summary>
		/// Position-keyed list of TipoTorneo names for display.
		/// </summary>
		public static ArrayList ObtenerTiposDeTorneo()
		{
			ArrayList TiposTorneo=new ArrayList();
			try
			{
				string[] values = Enum.GetNames(typeof(Entidades.Torneo.TipoTorneo));
				DictionaryEntry[] elements = new DictionaryEntry[values.Length];
				for(int i = 0; i < values.Length; i++)
				{
					// Underscores in the name become spaces in the entry's value, while the key
					// stays position plus one.
					TiposTorneo.Add(new DictionaryEntry((i+1),(values[i].Replace("_"," "))));
				}
				return TiposTorneo;
			}
			catch (ObrilinFuncException exp)
			{
				exp.AgregarValorParametros(new object[] {});
				throw exp;
			}
			catch(ObrilinTechException exp)
			{
				exp.AgregarValorParametros(new object[] {});
				throw exp;
			}
			catch(Exception exp)
			{
				ObrilinTechException exceptionNueva = new ObrilinTechException("Error al obtener Tipos de Torneos: " + exp.Message, ObrilinTechException.TipoError.ERRORBASE, exp);
				exceptionNueva.AgregarValorParametros(new object[] {});
				throw exceptionNueva;
			}
		}

		/// <summary>
		/// Position-keyed list of TiposPuntaje names, with underscores shown as spaces.
		/// </summary>
		public static ArrayList ObtenerTiposDePuntaje()
		{
			ArrayList TiposTorneo=new ArrayList();
			try
			{
				string[] values = Enum.GetNames(typeof(Entidades.Torneo.TiposPuntaje));
				DictionaryEntry[] elements = new DictionaryEntry[values.Length];
				for(int i = 0; i < values.Length; i++)
				{
					// For example, a member named ACUMULACION_DE_PUNTOS is stored with the value
					// "ACUMULACION DE PUNTOS"; its key is its position in the name list plus one.
					TiposTorneo.Add(new DictionaryEntry((i+1),(values[i].Replace("_"," "))));
				}
				return TiposTorneo;
			}
			catch (ObrilinFuncException exp)
			{
				exp.AgregarValorParametros(new object[] {});
				throw exp;
			}
			catch(Exception exp)
			{
				// This method has no separate ObrilinTechException handler, so such an exception
				// lands here and is wrapped inside a new ObrilinTechException.
				ObrilinTechException exceptionNueva = new ObrilinTechException("Error al obtener Tipos de Puntajes: " + exp.Message, ObrilinTechException.TipoError.ERRORBASE, exp);
				exceptionNueva.AgregarValorParametros(new object[] {});
				throw exceptionNueva;
			}
		}

		/// <summary>
		/// Returns the display name for a scoring-type number, passing the enum member's name
		/// through TextoToTitulo with true.
		/// </summary>
		public static string ObtenerNombreTiposDePuntaje(int id)
		{
			try
			{
				// The five named members are matched first; any other defined value goes through
				// the same TextoToTitulo call, and a number not defined in TiposPuntaje returns
				// String.Empty rather than throwing.
				if (id == (int)Entidades.Torneo.TiposPuntaje.TOPES)
					return Calnevik.Framework.Texto.TextoToTitulo(Entidades.Torneo.TiposPuntaje.TOPES.ToString(), true);
				else if (id == (int)Entidades.Torneo.TiposPuntaje.PORCENTAJES)
					return Calnevik.Framework.Texto.TextoToTitulo(Entidades.Torneo.TiposPuntaje.PORCENTAJES.ToString(), true);
				else if (id == (int)Entidades.Torneo.TiposPuntaje.GRUPOS)
					return Calnevik.Framework.Texto.TextoToTitulo(Entidades.Torneo.TiposPuntaje.GRUPOS.ToString(), true);
				else if (id == (int)Entidades.Torneo.TiposPuntaje.FIJOS)
					return Calnevik.Framework.Texto.TextoToTitulo(Entidades.Torneo.TiposPuntaje.FIJOS.ToString(), true);
				else if (id == (int)Entidades.Torneo.TiposPuntaje.ACUMULACION_DE_PUNTOS)
					return Calnevik.Framework.Texto.TextoToTitulo(Entidades.Torneo.TiposPuntaje.ACUMULACION_DE_PUNTOS.ToString(), true);
				else
					return Enum.IsDefined(typeof(Entidades.Torneo.TiposPuntaje), id) ? Calnevik.Framework.Texto.TextoToTitulo(((Entidades.Torneo.TiposPuntaje)id).ToString(), true) : String.Empty;
			}
			catch(Exception exp)
			{
				// This is the method's only handler, so ObrilinFuncException and
				// ObrilinTechException are wrapped here too, instead of being rethrown with
				// parameters appended.
				ObrilinTechException exceptionNueva = new ObrilinTechException("Error al obtener Tipos de Puntajes: " + exp.Message, ObrilinTechException.TipoError.ERRORBASE, exp);
				exceptionNueva.AgregarValorParametros(new object[] {});
				throw exceptionNueva;
			}
		}
		
		/// <summary>
		/// Creates a tournament and returns the same object with the IdEstado and IdTorneo that
		/// were written.
		/// </summary>
		public static Entidades.Torneo InsertarTorneo(Entidades.Torneo objTorneo)
		{
			try
			{
				// Every new tournament starts in ACTIVO, whatever state the caller set. The
				// state is stored as the enum member's name, not its number.
				objTorneo.IdEstado = Entidades.Torneo.TorneoEstado.ACTIVO.ToString();
				// The new id is the current maximum plus one. For example, if the highest stored
				// id is 41, the tournament is inserted as 42.
				objTorneo.IdTorneo = TorneoDAC.ObtenerTorneoMaxId() + 1;
				
				// The arguments are positional, so their order must match
				// TorneoDAC.InsertarTorneo; SistemaDePuntaje is passed after IdCompeticion.
				TorneoDAC.InsertarTorneo(objTorneo.IdTorneo, objTorneo.IdEstado, objTorneo.IdTipoCalculo, objTorneo.Nombre, objTorneo.Ano, objTorneo.FechaInicio, objTorneo.FechaFin, objTorneo.IdCompeticion,objTorneo.SistemaDePuntaje, objTorneo.IdTipoAjuste, objTorneo.IdTipoCenso );
				return objTorneo;
			}
			catch (ObrilinFuncException exp)
			{
				exp.AgregarValorParametros(new object[] {objTorneo});
				throw exp;
			}
			catch(ObrilinTechException exp)
			{
				exp.AgregarValorParametros(new object[] {objTorneo});
				throw exp;
			}
			catch(Exception exp)
			{
				ObrilinTechException exceptionNueva = new ObrilinTechException("Error al insertar el torneo: " + exp.Message, ObrilinTechException.TipoError.ERRORBASE, exp);
				exceptionNueva.AgregarValorParametros(new object[] {objTorneo});
				throw exceptionNueva;
			}
		}

		/// <summary>
		/// Only IdTorneo is sent to TorneoDAC, so the other fields of the object have no effect on
		/// the delete.
		/// </summary>
		public static void EliminarTorneo(Entidades.Torneo objTorneo)
		{
			try
			{
				TorneoDAC.EliminarTorneo(objTorneo.IdTorneo);
			}
			catch (ObrilinFuncException exp)
			{
				exp.AgregarValorParametros(new object[] {objTorneo});
				throw exp;
			}
			catch(ObrilinTechException exp)
			{
				exp.AgregarValorParametros(new object[] {objTorneo});
				throw exp;
			}
			catch(Exception exp)
			{
				ObrilinTechException exceptionNueva = new ObrilinTechException("Error al Eliminar Torneo: " + exp.Message, ObrilinTechException.TipoError.ERRORBASE, exp);
				exceptionNueva.AgregarValorParametros(new object[] {objTorneo});
				throw exceptionNueva;
			}
		}
	
		/// <summary>
		/// The whole object goes to TorneoDAC.FinalizarTorneo; which fields change is decided
		/// there, not here.
		/// </summary>
		public static void FinalizarTorneo(Entidades.Torneo objTorneo)
		{
			try
			{
				TorneoDAC.FinalizarTorneo(objTorneo);
			}
			catch (ObrilinFuncException exp)
			{
				exp.AgregarValorParametros(new object[] {objTorneo});
				throw exp;
			}
			catch(ObrilinTechException exp)
			{
				exp.AgregarValorParametros(new object[] {objTorneo});
				throw exp;
			}
			catch(Exception exp)
			{
				ObrilinTechException exceptionNueva = new ObrilinTechException("Error al Finalizar Torneo: " + exp.Message, ObrilinTechException.TipoError.ERRORBASE, exp);
				exceptionNueva.AgregarValorParametros(new object[] {objTorneo});
				throw exceptionNueva;
			}
		}

		/// <summary>
		/// Passes the object through to TorneoDAC.SuspenderTorneo with the same error handling as
		/// FinalizarTorneo.
		/// </summary>
		public static void SuspenderTorneo(Entidades.Torneo objTorneo)
		{
			try
			{
				TorneoDAC.SuspenderTorneo(objTorneo);
			}
			catch (ObrilinFuncException exp)
			{
				exp.AgregarValorParametros(new object[] {objTorneo});
				throw exp;
			}
			catch(ObrilinTechException exp)
			{
				exp.AgregarValorParametros(new object[] {objTorneo});
				throw exp;
			}
			catch(Exception exp)
			{
				ObrilinTechException exceptionNueva = new ObrilinTechException("Error al Suspender Torneo: " + exp.Message, ObrilinTechException.TipoError.ERRORBASE, exp);
				exceptionNueva.AgregarValorParametros(new object[] {objTorneo});
				throw exceptionNueva;
			}
		}

		/// <summary>
		/// Returns true or throws. It never returns false, so callers only need to catch
		/// ObrilinFuncException to detect invalid data.
		/// </summary>
		public static bool ValidarTorneo(Entidades.Torneo objTorneo)
		{
			try
			{
				// Only null or empty is rejected, so a name made of spaces passes.
				if(objTorneo.Nombre == null || objTorneo.Nombre == string.Empty)
					throw new ObrilinFuncException("Debe ingresar un nombre");
				if(objTorneo.IdTipoCalculo == null || objTorneo.IdTipoCalculo == string.Empty)
					throw new ObrilinFuncException("Debe ingresar un Tipo de Cálculo");
				// A competition type of 0 counts as missing; any other number, including values
				// not in TipoTorneo, passes.
				if(objTorneo.IdCompeticion == 0 )
					throw new ObrilinFuncException("Debe ingresar un Tipo de Torneo");
				return true;
			}
			catch (ObrilinFuncException exp)
			{
				exp.AgregarValorParametros(new object[] {objTorneo});
				throw exp;
			}
			catch(ObrilinTechException exp)
			{
				exp.AgregarValorParametros(new object[] {objTorneo});
				throw exp;
			}
			catch( Exception exp)
			{
				// The wrapped message mentions inserting, whatever operation called the
				// validation.
				ObrilinTechException exceptionNueva = new ObrilinTechException("Error al insertar el torneo", ObrilinTechException.TipoError.ERRORBASE, exp);
				exceptionNueva.AgregarValorParametros(new object[] {objTorneo});
				throw exceptionNueva;
			}
		}

		/// <summary>
		/// Writes every field back by IdTorneo, IdEstado included as the object holds it, unlike
		/// InsertarTorneo, which forces ACTIVO. ValidarTorneo is not called here.
		/// </summary>
		public static void ModificarTorneo(Entidades.Torneo objTorneo)
		{
			try
			{
				TorneoDAC.ModificarTorneo(objTorneo.IdTorneo, objTorneo.IdEstado, objTorneo.IdTipoCalculo, objTorneo.Nombre, objTorneo.Ano, objTorneo.FechaInicio, objTorneo.FechaFin, objTorneo.IdCompeticion, objTorneo.SistemaDePuntaje, objTorneo.IdTipoAjuste, objTorneo.IdTipoCenso);
			}
			catch (ObrilinFuncException exp)
			{
				exp.AgregarValorParametros(new object[] {objTorneo});
				throw exp;
			}
			catch(ObrilinTechException exp)
			{
				exp.AgregarValorParametros(new object[] {objTorneo});
				throw exp;
			}
			catch(Exception exp)
			{
                ObrilinTechException exceptionNueva = new ObrilinTechException("Error al Modificar Torneo: " + exp.Message, ObrilinTechException.TipoError.ERRORBASE, exp);
				exceptionNueva.AgregarValorParametros(new object[] {objTorneo});
				throw exceptionNueva;
			}
		}
	}
}
