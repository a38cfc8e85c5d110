using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Windows;

namespace Calnevik.Framework
{
    /// <summary>
    /// Static helpers that reshape DataTables. Most of them change the table passed in and return
    /// that same instance, but some return a new table. Each method says which.
    /// </summary>
    public class DataTableHelp
    {
        /// <summary>
        /// Returns a new table with the same schema, holding copies of the rows that match filtro.
        /// The source table is left unchanged.
        /// </summary>
        public static DataTable FiltrarDataTable(DataTable dt, string filtro, string orden)
        {
            try
            {
                DataTable dtFiltrada = dt.Clone();
                DataRow[] dtr;

                // An empty orden selects with the filter alone. Any other value is passed to
                // Select as a sort expression, such as "Nombre DESC".
                if (orden == string.Empty)
                    dtr = dt.Select(filtro);
                else
                    dtr = dt.Select(filtro, orden);

                foreach (DataRow fila in dtr)
                {
                    // ImportRow copies values and row state into the clone, so the source rows
                    // stay attached to their own table.
                    dtFiltrada.ImportRow(fila);
                }

                return dtFiltrada;

            }
            catch (Exception ex)
            {
                throw new Exception("Error al Filtrar DataTable - " + ex.Source + " - " + ex.Message);
            }
        }

        /// <summary>
        /// Convierte un datatable a la inversa(Columna1->Fila1 | Fila1->Columna1)
        /// </summary>
        /// <param name="source"></param>
        /// <param name="nombreTablaPivot"></param>
        /// <returns></returns>
        public static DataTable PivotearDataTable(DataTable source, string nombreTablaPivot)
        {
            // Output layout: the first column, named nombreTablaPivot, lists the source column
            // names from index 1 on. Each source row then becomes one column, named after its
            // first cell. Example: a source of 3 rows by 4 columns gives 3 rows by 4 columns (1
            // label column plus 3 row columns).
            DataTable tepivot = new DataTable();

            #region Pivot
            //crear la primera columna

            tepivot.Columns.Add(nombreTablaPivot);
            //depende las filas se crean las columnas necesarias

            foreach (DataRow myRow in source.Rows)
            {
                // Column names come from row values, so two source rows with the same first cell
                // make Columns.Add throw DuplicateNameException.
                tepivot.Columns.Add(myRow[0].ToString());
            }

            DataRow myRowNew;
            //llenar la primera columna con las columnas que faltan

            //en el dt ddest me voy a copiar las cabeceras de las filas
            //compiezo en 1 porque en 0 esta la cabecera
            for (int j = 1; j < source.Columns.Count; j++)
            {

                // One output row for each source column after the first. Source column 0 only
                // supplies the output column names.
                myRowNew = tepivot.NewRow();
                //se pone el nombre de la columna en la primera columna[0]
                //la descripcion de la columna col 0 en j=1 (2da columna)
                myRowNew[0] = source.Columns[j].ColumnName;
                //en este caso 2-1 =1
                //entonces pongo esta en la col 0
                tepivot.Rows.Add(myRowNew);
            }

            //inviertir las filas por columnas
            for (int j = 0; j < source.Rows.Count; j++)
            {
                // Source cell [j][i] goes to output row i-1, column j+1. For example, source row
                // 0, column 1 lands at output row 0, column 1, because output column 0 holds the
                // labels.
                for (int i = 1; i < source.Columns.Count; i++)
                {
                    //tener en cuenta que la segunda col no es un original ya que en 0 estan las cabeceras
                    //este       i - 1  + 1 :: para correjir las columnas
                    tepivot.Rows[i - 1][j + 1] = source.Rows[j][i];
                }
            }
            // Marks every output row Unchanged before the table is returned.
            tepivot.AcceptChanges();

            return tepivot;
            #endregion
        }


        /// <summary>
        /// Convierte un datatable a la inversa(Columna1->Fila1 | Fila1->Columna1), pero con 
        /// 2 columnas(Una que hay que excluir)
        /// </summary>
        /// <param name="source"></param>
        /// <param name="nombreTablaPivot"></param>
        /// <returns></returns>
        public static DataTable PivotearDataTableDosColumnas(DataTable source, string nombreTablaPivot)
        {
            // Output layout: column 0 holds labels, column 1 is named after source column 0, and
            // then there is one column per distinct value of source column 1. Source columns from
            // index 2 on become the output rows.
            DataTable tepivot = new DataTable();

            #region Pivot
            //crear la primera columna

            tepivot.Columns.Add(nombreTablaPivot);
            //depende las filas se crean las columnas necesarias
            tepivot.Columns.Add(source.Columns[0].ColumnName);
            foreach (DataRow myRow in source.Rows)
            {
                // The name check ignores case, so values that differ only in case share one
                // column.
                if (!DataTableHelp.ExisteColumna(tepivot, myRow[1].ToString()))
                    tepivot.Columns.Add(myRow[1].ToString());
            }

            DataRow myRowNew;
            //llenar la primera columna con las columnas que faltan

            //en el dt ddest me voy a copiar las cabeceras de las filas
            //compiezo en 2, y con ObtenerValorDistintosColumnas()
            for (int j = 2; j < source.Columns.Count; j++)
            {

                // One row for each source column from index 2 on, labelled with its title-cased
                // name.
                myRowNew = tepivot.NewRow();
                //se pone el nombre de la columna en la primera columna[0]
                //la descripcion de la columna col 0 en j=1 (2da columna)
                myRowNew[0] = Texto.TextoToTitulo(source.Columns[j].ColumnName, true);
                //en este caso 2-1 =1
                //entonces pongo esta en la col 0
                tepivot.Rows.Add(myRowNew);
            }
            // Each pass writes a distinct value of source column 0 into column 1 of every output
            // row. Later passes overwrite earlier ones, so column 1 ends up holding the last
            // distinct value.
            foreach (string myRow in DataTableHelp.ObtenerValorDistintosColumnas(source, source.Columns[0].ColumnName))
            {
                for (int i = 0; i < source.Columns.Count - 2; i++)
                {
                    tepivot.Rows[i][1] = myRow;
                }

            }
            //inviertir las filas por columnas
            for (int i = 0; i < source.Rows.Count; i++)
            {
                // Source row i fills output column i+2, and source column j fills output row j-2.
                // For example, source row 0, column 2 goes to output row 0, column 2.
                for (int j = 2; j < source.Columns.Count; j++)
                {
                    //tener en cuenta que la segunda col no es un original ya que en 0 estan las cabeceras
                    //este       i - 1  + 1 :: para correjir las columnas
                    tepivot.Rows[j - 2][i + 2] = source.Rows[i][j];
                }
            }
            tepivot.AcceptChanges();

            return tepivot;
            #endregion
        }

        /// <summary>
        /// //Agrega una columna de referencia a un datatable, ejemplo(1,2,3,4)
        /// </summary>
        /// <param name="source"></param>
        /// <param name="nombreColReferencia"></param>
        /// <returns></returns>
        public static DataTable AgregarColumnaReferencia(DataTable source, string nombreColReferencia)
        {
            // Modifies and returns the same table. A column added by name alone has type string,
            // so the numbers are stored as text "1", "2" and so on.
            source.Columns.Add(nombreColReferencia);
            for (int i = 0; i < source.Rows.Count; i++)
            {
                // The new column is the last one, so Count-1 addresses it. Numbering starts at 1
                // and follows the current row order.
                source.Rows[i][source.Columns.Count - 1] = (i + 1);
            }
            return source;
        }

        /// <summary>
        /// Agrega una columna al Final de un datatable con el nombre de la columna insertar
        /// pasada por parametro con el total de las filas de las columnas numericas
        /// </summary>
        /// <param name="source">DataTable fuente al que se le agregara la columna</param>
        /// <param name="nombreNuevaColumna">Nombre de la columna</param>
        /// <param name="columnasTotales">Columnas que se deben tener en cuenta para la suma</param>
        /// <returns>Resultado</returns>
        public static DataTable AgregarColumnaTotalesDataTable(DataTable source
                                                            , string nombreNuevaColumna
                                                            , List<Columna> columnasTotales)
        {

            //Declarar nueva columna y darle el nombre enviado por parametro
            source.Columns.Add(new DataColumn(nombreNuevaColumna));

            // Modifies source in place. Only columns whose name matches a NombreVisible in
            // columnasTotales (ignoring case) are summed, and DBNull counts as 0. Example: 2.5,
            // null and 4 give 6.5.
            double totalFila;
            double valorCantidad;
            foreach (DataRow dr in source.Rows)
            {
                totalFila = 0;

                for (int j = 0; j < source.Columns.Count; j++)
                {
                    valorCantidad = 0;
                    //no se hace la suma de la columna insertada
                    if (source.Columns[j].ColumnName != nombreNuevaColumna)
                    {
                        //Si es columna que hay que sumar
                        if (AdmColumna.ExisteColumna(columnasTotales, source.Columns[j].ColumnName))
                        {
                            if (dr[source.Columns[j].ColumnName] != DBNull.Value)
                            {
                                valorCantidad = Convert.ToDouble(dr[source.Columns[j].ColumnName]);
                                totalFila += valorCantidad;
                            }
                        }
                    }
                }
                dr[nombreNuevaColumna] = totalFila;
            }
            // AcceptChanges marks all rows Unchanged, which also clears any pending row states the
            // caller had.
            source.AcceptChanges();

            return source;
        }

        /// <summary>
        /// Insertar una fila al final de un DataTable
        /// </summary>
        /// <param name="source"></param>
        /// <param name="nombreColDescripcion">columna descripcion, ej: Total</param>
        /// <param name="textoColDescripcion">Solo vale para la columna descripcion, en las otras no se inserta texto</param>
        /// <returns></returns>
        public static DataTable AgregarFilaTotalesDataTable(DataTable source, string nombreColDescripcion, string textoColDescripcion, List<Columna> columnasTotales)
        {
            // Works on a copy, so source is unchanged. The result has exactly one extra row, added
            // at the end.
            DataTable dtCopyRow = source.Copy();
            DataRow dr = dtCopyRow.NewRow();

            // nombreColDescripcion must be an existing column. It is never summed, even when
            // listed in columnasTotales.
            dr[nombreColDescripcion] = textoColDescripcion;

            for (int j = 0; j < source.Columns.Count; j++)
            {
                double totalCol = 0;
                if (source.Columns[j].ColumnName != nombreColDescripcion)
                {
                    if (AdmColumna.ExisteColumna(columnasTotales, source.Columns[j].ColumnName))
                    {
                        double valorCantidad = 0;
                        foreach (DataRow drx in source.Rows)
                        {
                            if (drx[source.Columns[j].ColumnName] != DBNull.Value)
                            {
                                valorCantidad = Convert.ToDouble(drx[source.Columns[j].ColumnName]);
                                totalCol += valorCantidad;
                            }
                        }
                        // Columns that are not listed stay DBNull in the total row. Example: 10,
                        // null and 5 give 15.
                        dr[source.Columns[j].ColumnName] = totalCol;
                    }
                }

            }

            dtCopyRow.Rows.Add(dr);
            dtCopyRow.AcceptChanges();
            return dtCopyRow;
        }
        /// <summary>
        /// Excluir la fila que contenga el valor pasado por parametro en la columna nombreColId
        /// </summary>
        /// <param name="source"></param>
        /// <param name="nombreColId"></param>
        /// <param name="textoColDescripcion"></param>
        /// <returns></returns>
        public static DataTable ExcluirRow(DataTable source, string nombreColId, string textoColDescripcion)
        {

            // Removes only the first row whose value matches exactly, case included. The break is
            // required because removing a row during foreach invalidates the enumerator.
            foreach (DataRow dr in source.Rows)
            {
                if ((dr[nombreColId] != DBNull.Value) && (dr[nombreColId].ToString() == textoColDescripcion))
                {
                    source.Rows.Remove(dr);
                    break;
                }
            }
            return source;
        }

        /// <summary>
        /// Hay ocaciones que el DataTable tiene valiores en la columna que no se puede hacer el pivot, 
        /// este metodo los convierte a un mismo tipo de datos 
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="nombreColumna"></param>
        /// <returns></returns>
        public static DataTable ReemplazarTipoDatoColumnaPorString(DataTable dt, string nombreColumna)
        {
            // Returns a new table in which the named column has type string. The other columns
            // keep their types and values.
            try
            {
                //Hace una copia de la estructura del datatable
                DataTable dtEstructutura = dt.Clone();

                //vuelvo a declarar el dataType de la columna que me intereza(aunque anteriormente le haya hecho
                //un tostring() a esta columna, esta me lo toma eso olo como un object debido a que es un valor
                //Object no box)
                dtEstructutura.Columns[nombreColumna].DataType = typeof(string);

                // Rows are built fresh, so their state in the result is Added rather than the
                // source state.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow drVacio = dtEstructutura.NewRow();
                    string nomColumna = dt.Rows[i][nombreColumna].ToString();

                    drVacio[nombreColumna] = nomColumna;

                    //Importa los otros valores de las columnas
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (dt.Columns[j].ColumnName != nombreColumna)
                            drVacio[j] = dt.Rows[i][j];
                    }
                    dtEstructutura.Rows.Add(drVacio);
                }

                return dtEstructutura;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// retorna true si el nombre de la columna del mapeo existe en la lista de los nombre de columnas
        /// </summary>
        /// <param name="columnas">Listado de los nombres de columnas</param>
        /// <param name="nombreMapeoColumna">nombre de la columna que se quiere verificar si existe</param>
        /// <returns>true o false si existe o no</returns>
        public static bool ExisteColumna(List<string> columnas, string nombreMapeoColumna)
        {

            // The comparison ignores case and uses the current culture through ToLower. A null
            // entry in the list throws.
            foreach (string myRow in columnas)
            {
                if (myRow.ToLower() == nombreMapeoColumna.ToLower())
                    return true;
            }
            return false;
        }
        /// <summary>
        /// retorna true si el nombre de la columna del mapeo existe en la lista de los nombre de columnas
        /// </summary>
        /// <param name="columnas">Listado de los nombres de columnas</param>
        /// <param name="nombreMapeoColumna">nombre de la columna que se quiere verificar si existe</param>
        /// <returns>true o false si existe o no</returns>
        public static bool ExisteColumna(DataTable dt, string nombreMapeoColumna)
        {

            foreach (DataColumn myRow in dt.Columns)
            {
                if (myRow.ColumnName.ToLower() == nombreMapeoColumna.ToLower())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Remover Filas de un datatable con filtro de una columna y un listado de las filas a remover
        /// </summary>
        /// <param name="dtSource">DataTable del filtro</param>
        /// <param name="nombreColumna">Nombres de todas las columnas</param>
        /// <param name="rowsRemover">Nombres de las filas a remover</param> 
        /// <returns>El mismo dttable con los valores de las filas removidos</returns>
        public static DataTable FiltrarRows(DataTable dtSource, string nombreColumna, List<string> rowsRemover)
        {
            try
            {
                // For each name, removes only the first row whose value matches after trimming and
                // upper-casing. Removing duplicates takes repeated entries in rowsRemover. The
                // break is required because Remove runs inside foreach.
                foreach (string rowRemovers in rowsRemover)
                {
                    foreach (DataRow dr in dtSource.Rows)
                    {
                        //Sie el valor de la columna es igual al nombre del registro a eliminar
                        if (dr[nombreColumna].ToString().Trim().ToUpper() == rowRemovers.Trim().ToUpper())
                        {
                            dtSource.Rows.Remove(dr);
                            break;
                        }
                    }
                }

                return dtSource;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// True on the first row whose value matches, ignoring case.
        /// </summary>
        public static bool ExisteRow(DataTable dt, string columnaNombre, string valor)
        {
            foreach (DataRow dr in dt.Rows)
            {
                if ((dr[columnaNombre].ToString().ToLower() == valor.ToLower()))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Retorna un listado de las columnas con los valores distintos de un DataTable
        /// </summary>
        /// <param name="dt">Datatable del cual se obtendran los valores</param>
        /// <param name="nombreMapeoColumna">Nombre de la columna del DataTable</param>
        /// <returns>Listado de los valores distintos</returns>
        public static List<string> ObtenerValorDistintosColumnas(DataTable dt, string nombreMapeoColumna)
        {
            // Keeps the order in which values first appear. The check ignores case, so the first
            // spelling seen is the one kept.
            List<string> valoresColumna = new List<string>();

            foreach (DataRow dr in dt.Rows)
            {
                if (!DataTableHelp.ExisteColumna(valoresColumna, dr[nombreMapeoColumna].ToString()))
                {
                    valoresColumna.Add(dr[nombreMapeoColumna].ToString());
                }
            }
            return valoresColumna;
        }

        /// <summary>
        /// Formatear el dataTable y retornarlo
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="lista"></param>
        /// <returns></returns>
        public static DataTable FormatearDataTable(DataTable dt, List<Columna> lista)
        {
            // The loop runs over a copy because dt is replaced inside it.
            DataTable dtTemporal = dt.Copy();

            foreach (DataColumn dc in dtTemporal.Columns)
            {
                //Si existe la columna
                if (AdmColumna.ExisteColumna(lista, dc.ColumnName))
                {
                    //Obtener la columna de la lista
                    Columna col = AdmColumna.ObtenerColumnaDeLista(lista, dc.ColumnName);

                    // Each matched column is turned into string first, because formatted text
                    // would not fit a numeric or date column. dt becomes a new table on each call.
                    dt = DataTableHelp.ReemplazarTipoDatoColumnaPorString(dt, dc.ColumnName);
                    foreach (DataRow dr in dt.Rows)
                    {
                        //Cambia los valores de las columnas y los deja Tipo Moneda, Entero, Fecha
                        dr[dc.ColumnName] = col.FormatoTexto.ObtenerTexto(dr[dc.ColumnName].ToString());
                    }

                }
            }

            // Second pass: a column whose Caption matches a MappingName is renamed to its
            // NombreVisible, and any other column is removed. The loop iterates a copy because
            // columns are removed from dt.
            DataTable dtTemporal2 = dt.Copy();
            foreach (DataColumn dc in dtTemporal2.Columns)
            {
                bool Existe = false;
                string mapeoColumna = string.Empty;

                foreach (Columna mapeo in lista)
                {
                    // Caption equals ColumnName unless it was set separately.
                    if (dc.Caption.ToUpper() == mapeo.MappingName.ToUpper())
                    {
                        Existe = true;
                        mapeoColumna = mapeo.NombreVisible;
                        break;
                    }
                }
                if (Existe == false)
                {
                    dt.Columns.Remove(dc.ColumnName.ToString());
                    Existe = false;
                }
                else
                {
                    dt.Columns[dc.ColumnName].ColumnName = mapeoColumna;
                }
            }

            return dt;
        }


        /// <summary>
        /// Generar un Datatable de 4 X 10
        /// </summary>
        /// <returns></returns>
        public static DataTable GenerarDataTable4x10()
        {
            // Four string columns named "ColumnaZ 0" to "ColumnaZ 3", and ten rows of non-negative
            // random integers stored as text.
            DataTable dt1 = new DataTable();
            for (int i = 0; i <= 3; i++)
            {
                dt1.Columns.Add(new DataColumn("ColumnaZ " + i, typeof(string)));
            }
            for (int i = 0; i <= 9; i++)
            {
                DataRow dr = dt1.NewRow();
                Random r = new Random();

                foreach (DataColumn dc in dt1.Columns)

                    dr[dc.ColumnName] = Convert.ToString(r.Next());

                dt1.Rows.Add(dr);
            }
            return dt1;

        }
    }
}
