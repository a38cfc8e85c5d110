/*
 * Turns result rows from ResultadosDAC into Resultado objects and forwards result queries, inserts
 * and deletes to ResultadosDAC. CrearResultado maps one DataRow, column by column, into a
 * Resultado. It treats empty or DBNull cells as null or zero. ObtenerResultadosPorCarreraList
 * calls it once per row of a race's results. Every ObtenerPosiciones* query gets a DataTable from
 * ResultadosDAC, passes it through DataTableHelp.AgregarColumnaReferencia with "Puesto", and
 * returns the table that comes back. The class keeps no fields, so calls share no state and need
 * no set order.
 */
using System;
using Calnevik.Exceptions;
using Obrilin.Exceptions;
using Obrilin.Entidades;
using System.Data;
using Obrilin.DAC;
using System.Collections.Generic;
using Parametros;
using Calnevik.Framework;
using Resultado = Obrilin.Entidades.Resultado;

namespace Obrilin.Administradores.Entidad
{
    /// <summary>
    /// Static entry points for race results. Every method sends known exception types back up with
    /// its call arguments attached, and wraps any other exception in a ObrilinTechException.
    /// </summary>
    public class AdmResultados
    {
        /// <summary>
        /// Builds one Resultado from a result row. The row must hold every column read below,
        /// because indexing a column that is missing throws, and that error ends up wrapped as
        /// ObrilinTechException. The columns idResultado, tipoResultado, tiempoVuelo and Nombre are
        /// read with no emptiness check. A DBNull idResultado makes Convert.ToDecimal throw. The
        /// three string columns become "" when DBNull, because DBNull.ToString() returns an empty
        /// string.
        /// </summary>
        public static Resultado CrearResultado(DataRow row)
        {
            Resultado objResultado;
            try
            {
                // Optional ids start as null and are converted only when the cell's text is not
                // empty. Since DBNull.Value.ToString() is "", this one test skips both DBNull and
                // empty-string cells. For example, DBNull leaves idTorneo null, and 15 gives 15m.
                // Text that is not numeric makes Convert.ToDecimal throw, which reaches the
                // general catch.
                decimal? idTorneo = null;

                if (row["idTorneo"].ToString() != string.Empty)
                {
                    idTorneo = Convert.ToDecimal(row["idTorneo"]);
                }


                // Same empty-text rule as idTorneo: a blank or DBNull idLinea stays null.
                decimal? idLinea = null;

                if (row["idLinea"].ToString() != string.Empty)
                {
                    idLinea = Convert.ToDecimal(row["idLinea"]);
                }


                // Same rule: a blank or DBNull idSubLinea stays null.
                decimal? idSubLinea = null;

                if (row["idSubLinea"].ToString() != string.Empty)
                {
                    idSubLinea = Convert.ToDecimal(row["idSubLinea"]);
                }


                // Same rule: a blank or DBNull idCarrera stays null.
                decimal? idCarrera = null;

                if (row["idCarrera"].ToString() != string.Empty)
                {
                    idCarrera = Convert.ToDecimal(row["idCarrera"]);
                }


                // Same rule: a blank or DBNull idSuelta stays null.
                decimal? idSuelta = null;

                if (row["idSuelta"].ToString() != string.Empty)
                {
                    idSuelta = Convert.ToDecimal(row["idSuelta"]);
                }


                // Same rule: a blank or DBNull idMarcada stays null.
                decimal? idMarcada = null;

                if (row["idMarcada"].ToString() != string.Empty)
                {
                    idMarcada = Convert.ToDecimal(row["idMarcada"]);
                }

                // The placing is a plain int, so a blank or DBNull nroPuesto becomes 0 rather than
                // null. Callers cannot tell a missing placing from a stored 0.
                int puesto = 0;

                if (row["nroPuesto"].ToString() != string.Empty)
                {
                    puesto = Convert.ToInt32(row["nroPuesto"]);
                }


                // Points stay nullable, unlike the placing, so a blank or DBNull cell reaches the
                // constructor as null.
                decimal? puntos = null;

                if (row["puntos"].ToString() != string.Empty)
                {
                    puntos = Convert.ToDecimal(row["puntos"]);
                }


                // Only DBNull falls back to Resultado.valorDefaultAuxiliar. Unlike the numeric
                // columns, this check compares with DBNull.Value directly, so an empty string in
                // Auxiliar is kept as "" and is not replaced by the default.
                string auxiliar = Resultado.valorDefaultAuxiliar;
                if (row["Auxiliar"] != DBNull.Value)
                {
                    auxiliar = row["Auxiliar"].ToString();
                }

                // Distance defaults to 0 when the cell is blank or DBNull, so the constructor
                // always gets a decimal, never null.
                decimal distanciaRecorrida = 0;

                if (row["distanciaRecorrida"].ToString() != string.Empty)
                {
                    distanciaRecorrida = Convert.ToDecimal(row["distanciaRecorrida"]);
                }

                // Speed follows the same rule as distance: a blank or DBNull cell gives 0.
                decimal velocidad = 0;

                if (row["velocidad"].ToString() != string.Empty)
                {
                    velocidad = Convert.ToDecimal(row["velocidad"]);
                }

                // The pigeon number defaults to 0 and is converted only when the cell is not
                // DBNull. This column is checked against DBNull rather than through ToString().
                int nroPaloma = 0;

                if (row["nropaloma"] != null && row["nropaloma"] != DBNull.Value)
                    nroPaloma = Convert.ToInt32(row["nropaloma"]);

                // The marking date stays null when the cell is DBNull. Otherwise it is converted
                // with Convert.ToDateTime, which throws for a value that is not a date.
                DateTime? fechaMarcada = null;

                if (row["fechaMarcada"] != null && row["fechaMarcada"] != DBNull.Value)
                    fechaMarcada = Convert.ToDateTime(row["fechaMarcada"]);

                // The marking time is read as a full DateTime too, and stays null for DBNull.
                DateTime? horaMarcada = null;

                if (row["horaMarcada"] != null && row["horaMarcada"] != DBNull.Value)
                    horaMarcada = Convert.ToDateTime(row["horaMarcada"]);

                // The constructor is positional, so the argument order here must match Resultado's
                // parameter order. tiempoVuelo goes in as text, exactly as ToString() renders the
                // cell, and idResultado is converted without a null check. The cleaned values from
                // the steps above fill the rest.
                objResultado = new Resultado(Convert.ToDecimal(row["idResultado"]), idTorneo, idLinea, idSubLinea, idCarrera, idSuelta, idMarcada, row["tipoResultado"].ToString(),
                    puesto, puntos, distanciaRecorrida, row["tiempoVuelo"].ToString(), auxiliar, velocidad, row["Nombre"].ToString(), fechaMarcada, horaMarcada, nroPaloma);
                
                return objResultado;
            }
            catch (ObrilinFuncException ex)
            {
                // Known project exceptions get the source row attached before they are rethrown,
                // so the log shows which record failed.
                ex.AgregarValorParametros(row);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                // Same handling for technical exceptions thrown inside the mapping: the row is
                // attached and the exception is rethrown.
                ex.AgregarValorParametros(row);
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other failure is wrapped in ObrilinTechException with the original exception
                // as inner. That includes a missing column, a cast from DBNull or bad number or
                // date text. The original message is appended to the prefix, and the row is
                // attached.
                ObrilinTechException exepcion = new ObrilinTechException("Error al Crear Resultados: " + ex.Message, CalnevikTechException.TipoError.Tech, ex);
                exepcion.AgregarValorParametros(row);
                throw exepcion;
            }
        }

        /// <summary>
        /// Rankings for a whole tournament. The DAC table is passed with the column name "Puesto"
        /// to DataTableHelp.AgregarColumnaReferencia, and the table that call returns is what the
        /// caller gets.
        /// </summary>
        public static DataTable ObtenerPosicionesPorTorneo(int idTorneo, string tipoResultado)
        {
            DataTable objResultados;
            try
            {
                // The tournament id and result type go to the DAC unchanged. This method does no
                // filtering or sorting of its own.
                objResultados = ResultadosDAC.ObtenerPosicionesPorTorneo(idTorneo, tipoResultado);
                // The variable is reassigned from the helper's return value, so the caller gets
                // whatever table the helper returns.
                objResultados = DataTableHelp.AgregarColumnaReferencia(objResultados, "Puesto");
                return objResultados;
            }
            catch (ObrilinFuncException ex)
            {
                // Both arguments are attached so the failing query can be identified from the
                // exception alone.
                ex.AgregarValorParametros(idTorneo, tipoResultado);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idTorneo, tipoResultado);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exepcion = new ObrilinTechException("Error al Obtener Posiciones Por Torneo: " + ex.Message, CalnevikTechException.TipoError.Tech, ex);
                exepcion.AgregarValorParametros(idTorneo, tipoResultado);
                throw exepcion;
            }
        }

        /// <summary>
        /// Same flow as the tournament ranking, but the line id selects the query: DAC table first,
        /// then the "Puesto" helper step.
        /// </summary>
        public static DataTable ObtenerPosicionesPorLinea(int idLinea, string tipoResultado)
        {
            DataTable objResultados;
            try
            {
                objResultados = ResultadosDAC.ObtenerPosicionesPorLinea(idLinea, tipoResultado);
                objResultados = DataTableHelp.AgregarColumnaReferencia(objResultados, "Puesto");
                return objResultados;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idLinea, tipoResultado);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idLinea, tipoResultado);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exepcion = new ObrilinTechException("Error al Obtener Posiciones Por Línea: " + ex.Message, CalnevikTechException.TipoError.Tech, ex);
                exepcion.AgregarValorParametros(idLinea, tipoResultado);
                throw exepcion;
            }
        }

        /// <summary>
        /// Same flow for a sub-line: ResultadosDAC.ObtenerPosicionesPorSubLinea, then the "Puesto"
        /// helper step, then the table is returned.
        /// </summary>
        public static DataTable ObtenerPosicionesPorSubLinea(int idSubLinea, string tipoResultado)
        {
            DataTable objResultados;
            try
            {
                objResultados = ResultadosDAC.ObtenerPosicionesPorSubLinea(idSubLinea, tipoResultado);
                objResultados = DataTableHelp.AgregarColumnaReferencia(objResultados, "Puesto");
                return objResultados;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idSubLinea, tipoResultado);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idSubLinea, tipoResultado);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exepcion = new ObrilinTechException("Error al Obtener Posiciones Por Sub Línea: " + ex.Message, CalnevikTechException.TipoError.Tech, ex);
                exepcion.AgregarValorParametros(idSubLinea, tipoResultado);
                throw exepcion;
            }
        }

        /// <summary>
        /// Tournament ranking from the placings-per-palomar DAC query. The table goes through the
        /// same "Puesto" helper step before it is returned.
        /// </summary>
        public static DataTable ObtenerPosicionesPorCantiPuestosPorPalomarPorTorneo(int idTorneo, string tipoResultado)
        {
            DataTable objResultados;
            try
            {
                objResultados = ResultadosDAC.ObtenerPosicionesPorCantPuestosPorPalomarPorTorneo(idTorneo, tipoResultado);
                objResultados = DataTableHelp.AgregarColumnaReferencia(objResultados, "Puesto");
                return objResultados;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idTorneo, tipoResultado);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idTorneo, tipoResultado);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exepcion = new ObrilinTechException("Error al Obtener Posiciones Por Cantidad Puestos Por Torneo: " + ex.Message, CalnevikTechException.TipoError.Tech, ex);
                exepcion.AgregarValorParametros(idTorneo, tipoResultado);
                throw exepcion;
            }
        }

        /// <summary>
        /// Line-level version of the placings-per-palomar ranking, with the same DAC-then-helper
        /// sequence.
        /// </summary>
        public static DataTable ObtenerPosicionesPorCantiPuestosPorPalomarPorLinea(int idLinea, string tipoResultado)
        {
            DataTable objResultados;
            try
            {
                objResultados = ResultadosDAC.ObtenerPosicionesPorCantPuestosPorPalomarPorLinea(idLinea, tipoResultado);
                objResultados = DataTableHelp.AgregarColumnaReferencia(objResultados, "Puesto");
                return objResultados;
            }
            catch (ObrilinFuncException ex)
            {
                // In this handler only the line id is attached to ObrilinFuncException, while the
                // other two handlers attach both arguments.
                ex.AgregarValorParametros(idLinea);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idLinea, tipoResultado);
                throw ex;
            }
            catch (Exception ex)
            {
                // The message here is only the prefix. The cause is still reachable through the
                // inner exception.
                ObrilinTechException exepcion = new ObrilinTechException("Error al Obtener Posiciones Por Cantidad Puestos Por Línea: ", CalnevikTechException.TipoError.Tech, ex);
                exepcion.AgregarValorParametros(idLinea, tipoResultado);
                throw exepcion;
            }
        }

        /// <summary>
        /// Sub-line version of the placings-per-palomar ranking. It appends the inner message, as
        /// most handlers here do.
        /// </summary>
        public static DataTable ObtenerPosicionesPorCantiPuestosPorPalomarPorSubLinea(int idSubLinea, string tipoResultado)
        {
            DataTable objResultados;
            try
            {
                objResultados = ResultadosDAC.ObtenerPosicionesPorCantPuestosPorPalomarPorSubLinea(idSubLinea, tipoResultado);
                objResultados = DataTableHelp.AgregarColumnaReferencia(objResultados, "Puesto");
                return objResultados;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idSubLinea, tipoResultado);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idSubLinea, tipoResultado);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exepcion = new ObrilinTechException("Error al Obtener Posiciones Por Cantidad Puestos Por Sub Línea: " + ex.Message, CalnevikTechException.TipoError.Tech, ex);
                exepcion.AgregarValorParametros(idSubLinea, tipoResultado);
                throw exepcion;
            }
        }

        /// <summary>
        /// Tournament ranking from the placings-count DAC query, with no per-palomar grouping. The
        /// table gets the "Puesto" helper step like the other rankings.
        /// </summary>
        public static DataTable ObtenerPosicionesPorCantiPuestosPorTorneo(int idTorneo, string tipoResultado)
        {
            DataTable objResultados;
            try
            {
                objResultados = ResultadosDAC.ObtenerPosicionesPorCantPuestosPorTorneo(idTorneo, tipoResultado);
                objResultados = DataTableHelp.AgregarColumnaReferencia(objResultados, "Puesto");
                return objResultados;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idTorneo, tipoResultado);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idTorneo, tipoResultado);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exepcion = new ObrilinTechException("Error al Obtener Posiciones Por Cantidad Puestos Por Torneo: " + ex.Message, CalnevikTechException.TipoError.Tech, ex);
                exepcion.AgregarValorParametros(idTorneo, tipoResultado);
                throw exepcion;
            }
        }

        /// <summary>
        /// Line-level placings-count ranking: DAC query, then the "Puesto" helper step.
        /// </summary>
        public static DataTable ObtenerPosicionesPorCantiPuestosPorLinea(int idLinea, string tipoResultado)
        {
            DataTable objResultados;
            try
            {
                objResultados = ResultadosDAC.ObtenerPosicionesPorCantPuestosPorLinea(idLinea, tipoResultado);
                objResultados = DataTableHelp.AgregarColumnaReferencia(objResultados, "Puesto");
                return objResultados;
            }
            catch (ObrilinFuncException ex)
            {
                // Only idLinea is attached on this path, matching the per-palomar line method
                // above.
                ex.AgregarValorParametros(idLinea);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idLinea, tipoResultado);
                throw ex;
            }
            catch (Exception ex)
            {
                // The message is only the prefix. The underlying message stays in the inner
                // exception.
                ObrilinTechException exepcion = new ObrilinTechException("Error al Obtener Posiciones Por Cantidad Puestos Por Línea: ", CalnevikTechException.TipoError.Tech, ex);
                exepcion.AgregarValorParametros(idLinea, tipoResultado);
                throw exepcion;
            }
        }

        /// <summary>
        /// Sub-line placings-count ranking, with the same DAC-then-helper flow.
        /// </summary>
        public static DataTable ObtenerPosicionesPorCantiPuestosPorSubLinea(int idSubLinea, string tipoResultado)
        {
            DataTable objResultados;
            try
            {
                objResultados = ResultadosDAC.ObtenerPosicionesPorCantPuestosPorSubLinea(idSubLinea, tipoResultado);
                objResultados = DataTableHelp.AgregarColumnaReferencia(objResultados, "Puesto");
                return objResultados;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idSubLinea, tipoResultado);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idSubLinea, tipoResultado);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exepcion = new ObrilinTechException("Error al Obtener Posiciones Por Cantidad Puestos Por Sub Línea: " + ex.Message, CalnevikTechException.TipoError.Tech, ex);
                exepcion.AgregarValorParametros(idSubLinea, tipoResultado);
                throw exepcion;
            }
        }

        /// <summary>
        /// Tournament ranking by pigeon points, grouped per palomar by the DAC query. The "Puesto"
        /// helper step runs on the result before it is returned.
        /// </summary>
        public static DataTable ObtenerPosicionesPorPuntosPalomaPorPalomarPorTorneo(int idTorneo, string tipoResultado)
        {
            DataTable objResultados;
            try
            {
                objResultados = ResultadosDAC.ObtenerPosicionesPorPuntosPalomaPorPalomarPorTorneo(idTorneo, tipoResultado);
                objResultados = DataTableHelp.AgregarColumnaReferencia(objResultados, "Puesto");
                return objResultados;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idTorneo, tipoResultado);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idTorneo, tipoResultado);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exepcion = new ObrilinTechException("Error al Obtener Posiciones Palomas por Puntos Por Torneo: " + ex.Message, CalnevikTechException.TipoError.Tech,
                    ex);
                exepcion.AgregarValorParametros(idTorneo, tipoResultado);
                throw exepcion;
            }
        }

        /// <summary>
        /// Line-level pigeon-points-per-palomar ranking: DAC query, then the "Puesto" helper step.
        /// </summary>
        public static DataTable ObtenerPosicionesPorPuntosPalomaPorPalomarPorLinea(int idLinea, string tipoResultado)
        {
            DataTable objResultados;
            try
            {
                objResultados = ResultadosDAC.ObtenerPosicionesPorPuntosPalomaPorPalomarPorLinea(idLinea, tipoResultado);
                objResultados = DataTableHelp.AgregarColumnaReferencia(objResultados, "Puesto");
                return objResultados;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idLinea, tipoResultado);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idLinea, tipoResultado);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exepcion = new ObrilinTechException("Error al Obtener Posiciones Palomas por Puntos Por Línea: " + ex.Message, CalnevikTechException.TipoError.Tech,
                    ex);
                exepcion.AgregarValorParametros(idLinea, tipoResultado);
                throw exepcion;
            }
        }

        /// <summary>
        /// Sub-line pigeon-points-per-palomar ranking. It calls
        /// ResultadosDAC.ObtenerPosicionesPorPuntosPalomaPorPalomarSubLinea, a method whose name
        /// lacks the "Por" before "SubLinea".
        /// </summary>
        public static DataTable ObtenerPosicionesPorPuntosPalomaPorPalomarPorSubLinea(int idSubLinea, string tipoResultado)
        {
            DataTable objResultados;
            try
            {
                objResultados = ResultadosDAC.ObtenerPosicionesPorPuntosPalomaPorPalomarSubLinea(idSubLinea, tipoResultado);
                objResultados = DataTableHelp.AgregarColumnaReferencia(objResultados, "Puesto");
                return objResultados;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idSubLinea, tipoResultado);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idSubLinea, tipoResultado);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exepcion = new ObrilinTechException("Error al Obtener Posiciones Palomas por Puntos Por Sub Línea: " + ex.Message, CalnevikTechException.TipoError.Tech,
                    ex);
                exepcion.AgregarValorParametros(idSubLinea, tipoResultado);
                throw exepcion;
            }
        }

        /// <summary>
        /// Tournament ranking by pigeon points with no palomar grouping. Its failure message prefix
        /// is the same as the per-palomar tournament variant, so the arguments and stack
        /// distinguish the two.
        /// </summary>
        public static DataTable ObtenerPosicionesPorPuntosPalomaPorTorneo(int idTorneo, string tipoResultado)
        {
            DataTable objResultados;
            try
            {
                objResultados = ResultadosDAC.ObtenerPosicionesPorPuntosPalomaPorTorneo(idTorneo, tipoResultado);
                objResultados = DataTableHelp.AgregarColumnaReferencia(objResultados, "Puesto");
                return objResultados;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idTorneo, tipoResultado);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idTorneo, tipoResultado);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exepcion = new ObrilinTechException("Error al Obtener Posiciones Palomas por Puntos Por Torneo: " + ex.Message, CalnevikTechException.TipoError.Tech,
                    ex);
                exepcion.AgregarValorParametros(idTorneo, tipoResultado);
                throw exepcion;
            }
        }

        /// <summary>
        /// Line-level pigeon-points ranking. Its error prefix matches the per-palomar line method.
        /// </summary>
        public static DataTable ObtenerPosicionesPorPuntosPalomaPorLinea(int idLinea, string tipoResultado)
        {
            DataTable objResultados;
            try
            {
                objResultados = ResultadosDAC.ObtenerPosicionesPorPuntosPalomaPorLinea(idLinea, tipoResultado);
                objResultados = DataTableHelp.AgregarColumnaReferencia(objResultados, "Puesto");
                return objResultados;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idLinea, tipoResultado);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idLinea, tipoResultado);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exepcion = new ObrilinTechException("Error al Obtener Posiciones Palomas por Puntos Por Línea: " + ex.Message, CalnevikTechException.TipoError.Tech,
                    ex);
                exepcion.AgregarValorParametros(idLinea, tipoResultado);
                throw exepcion;
            }
        }

        /// <summary>
        /// Sub-line pigeon-points ranking. It calls
        /// ResultadosDAC.ObtenerPosicionesPorPuntosPalomaSubLinea, and the helper step follows.
        /// </summary>
        public static DataTable ObtenerPosicionesPorPuntosPalomaPorSubLinea(int idSubLinea, string tipoResultado)
        {
            DataTable objResultados;
            try
            {
                objResultados = ResultadosDAC.ObtenerPosicionesPorPuntosPalomaSubLinea(idSubLinea, tipoResultado);
                objResultados = DataTableHelp.AgregarColumnaReferencia(objResultados, "Puesto");
                return objResultados;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idSubLinea, tipoResultado);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idSubLinea, tipoResultado);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exepcion = new ObrilinTechException("Error al Obtener Posiciones Palomas por Puntos Por Sub Línea: " + ex.Message, CalnevikTechException.TipoError.Tech,
                    ex);
                exepcion.AgregarValorParametros(idSubLinea, tipoResultado);
                throw exepcion;
            }
        }

        /// <summary>
        /// Returns a race's results as Resultado objects instead of a DataTable, mapping each row
        /// with CrearResultado. The list is created before the try, so an empty query yields an
        /// empty list and never null. One bad row aborts the whole call. CrearResultado first
        /// attaches that row to its exception, then the matching handler here also attaches
        /// idCarrera and tipoResultado.
        /// </summary>
        public static List<Resultado> ObtenerResultadosPorCarreraList(int idCarrera, string tipoResultado)
        {
            List<Resultado> list = new List<Resultado>();
            try
            {
                DataTable dt = ResultadosDAC.ObtenerResultadosPorCarrera(idCarrera, tipoResultado);

                // Early exit for a table with no rows. It returns the same empty list the loop
                // would have left.
                if (dt.Rows.Count == 0)
                    return list;

                // Rows are mapped in the order the DAC table lists them, so the list keeps the
                // query's order.
                foreach (DataRow row in dt.Rows)
                {
                    Resultado resultado = CrearResultado(row);
                    list.Add(resultado);
                }
                return list;
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idCarrera, tipoResultado);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idCarrera, tipoResultado);
                throw ex;
            }
            catch (Exception ex)
            {
                // This handler catches only exception types other than the two project ones. A
                // failure from CrearResultado is never wrapped twice, because CrearResultado
                // always throws one of those two types.
                ObrilinTechException exepcion = new ObrilinTechException("Error al obtener  Lista de Resultados Por Carrera: " + ex.Message, CalnevikTechException.TipoError.Tech, ex);
                exepcion.AgregarValorParametros(idCarrera, tipoResultado);
                throw exepcion;
            }         
        }

        /// <summary>
        /// Returns the raw DAC table for a race. Unlike the rankings, it skips the "Puesto" helper
        /// step, and unlike the list variant it does no conversion.
        /// </summary>
        public static DataTable ObtenerResultadosPorCarrera(int idCarrera, string tipoResultado)
        {
            try
            {
                return ResultadosDAC.ObtenerResultadosPorCarrera(idCarrera, tipoResultado);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idCarrera, tipoResultado);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idCarrera, tipoResultado);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exepcion = new ObrilinTechException("Error al obtener Resultados de Carrera: " + ex.Message, CalnevikTechException.TipoError.Tech, ex);
                exepcion.AgregarValorParametros(idCarrera, tipoResultado);
                throw exepcion;
            }
        }

        /// <summary>
        /// Returns all results of a tournament straight from the DAC, with no result-type filter
        /// and no extra column step.
        /// </summary>
        public static DataTable ObtenerResultadosPorTorneo(int idTorneo)
        {
            try
            {
                return ResultadosDAC.ObtenerResultadosPorTorneo(idTorneo);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idTorneo);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idTorneo);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exepcion = new ObrilinTechException("Error al obtener Resultados de Torneo: " + ex.Message, CalnevikTechException.TipoError.Tech, ex);
                exepcion.AgregarValorParametros(idTorneo);
                throw exepcion;
            }
        }

        /// <summary>
        /// Every filter is nullable and goes to the DAC unchanged. How a null filter narrows the
        /// query is decided there, not here.
        /// </summary>
        public static DataTable ObtenerResultadosPorPaloma(int? nroPaloma, int? idTorneo, int? idLinea, int? idSublinea, int? idPalomar, string tipoResultado)
        {
            try
            {
                return ResultadosDAC.ObtenerResultadosPorPaloma(nroPaloma, idTorneo, idLinea, idSublinea, idPalomar, tipoResultado);
            }
            catch (ObrilinFuncException ex)
            {
                // All six filters, nulls included, are attached so the exact query combination is
                // recorded.
                ex.AgregarValorParametros(nroPaloma, idTorneo, idLinea, idSublinea, idPalomar, tipoResultado);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(nroPaloma, idTorneo, idLinea, idSublinea, idPalomar, tipoResultado);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exepcion = new ObrilinTechException("Error al obtener Resultados por Paloma: " + ex.Message, CalnevikTechException.TipoError.Tech, ex);

                exepcion.AgregarValorParametros(nroPaloma, idTorneo, idLinea, idSublinea, idPalomar, tipoResultado);
                throw exepcion;
            }
        }

        /// <summary>
        /// Gives the passed object a new IdResultado and inserts it. The instance returned is the
        /// same one passed in, now holding its new id.
        /// </summary>
        public static Resultado InsertarResultado(Resultado objResultado)
        {
            try
            {
                // The id is the current maximum plus one, read before the insert. For example, a
                // maximum of 41 gives 42. The object is changed before
                // ResultadosDAC.InsertarResultado runs, so if the insert fails the object still
                // carries the new id.
                objResultado.IdResultado = ResultadosDAC.ObtenerResultadosMaxId() + 1;

                ResultadosDAC.InsertarResultado(objResultado);
                return objResultado;
            }
            catch (ObrilinFuncException ex)
            {
                // The whole Resultado is attached, so the logged details include the id assigned
                // just above.
                ex.AgregarValorParametros(objResultado);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(objResultado);
                throw ex;
            }
            catch (Exception ex)
            {
                ObrilinTechException exepcion = new ObrilinTechException("Error al insertar el resulado: " + ex.Message, CalnevikTechException.TipoError.Tech, ex);
                exepcion.AgregarValorParametros(objResultado);
                throw exepcion;
            }
        }

        /// <summary>
        /// Removes a race's results through the DAC and returns nothing. Success is shown only by
        /// the absence of an exception.
        /// </summary>
        public static void EliminarResultadosPorCarrera(int idCarrera)
        {
            try
            {
                ResultadosDAC.EliminarResultadosPorCarrera(idCarrera);                
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idCarrera);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idCarrera);
                throw ex;
            }
            catch (Exception ex)
            {
                // This message has no inner text appended. The cause is still available as the
                // inner exception.
                ObrilinTechException exepcion = new ObrilinTechException("Error al Eliminar resultados por Carrera", CalnevikTechException.TipoError.Tech, ex);
                exepcion.AgregarValorParametros(idCarrera);
                throw exepcion;
            }
        }

        /// <summary>
        /// Removes every result of a tournament through the DAC. Its errors are handled the same
        /// way as the race-level delete.
        /// </summary>
        public static void EliminarResultadosPorTorneo(int idTorneo)
        {
            try
            {
                ResultadosDAC.EliminarResultadosPorTorneo(idTorneo);
            }
            catch (ObrilinFuncException ex)
            {
                ex.AgregarValorParametros(idTorneo);
                throw ex;
            }
            catch (ObrilinTechException ex)
            {
                ex.AgregarValorParametros(idTorneo);
                throw ex;
            }
            catch (Exception ex)
            {
                // As in the race-level delete, the cause of the failure lives only in the inner
                // exception.
                ObrilinTechException exepcion = new ObrilinTechException("Error al Eliminar resultados por Torneo", CalnevikTechException.TipoError.Tech, ex);
                exepcion.AgregarValorParametros(idTorneo);
                throw exepcion;
            }
        }
    }
}
