/*
 * Renders a WinForms DataGridView or a Telerik RadGridView as a full-width iTextSharp PdfPTable
 * and adds it to a document that the caller supplies. Each GenerarDocumento overload first gets
 * column widths from its matching GetTamañoColumnas, so the table keeps the on-screen proportions.
 * It then writes one header row and one row per grid row. The RadGridView path skips hidden
 * columns, so its width array, header cells and data cells must walk the columns in the same order
 * and test IsVisible the same way.
 */
using System.Windows.Forms;

using iTextSharp;
using iTextSharp.text.pdf;

using Telerik.WinControls.UI;

using Calnevik;
using Calnevik.Framework;

namespace Obrilin
{
    public class AdmImpresion
    {
        /// <summary>
        /// Copies every column, hidden or not, using ToString for cell text and empty text for
        /// nulls; styling comes only from DefaultCell, so header cells get the border of 2 and body
        /// cells the border of 1.
        /// </summary>
        public void GenerarDocumento(iTextSharp.text.Document document, DataGridView dataGridView1)
        {
            iTextSharp.text.pdf.PdfPTable table = new PdfPTable(dataGridView1.ColumnCount);
            table.DefaultCell.Padding = 3;
            // Grid pixel widths act as relative widths: columns of 100, 50 and 50 pixels get 50%,
            // 25% and 25% of the table, which WidthPercentage stretches to the full page width.
            float[] ancho = GetTamañoColumnas(dataGridView1);
            table.SetWidths(ancho);
            table.WidthPercentage = 100;

            table.DefaultCell.BorderWidth = 2;
            table.DefaultCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;

            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                table.AddCell(dataGridView1.Columns[i].HeaderText);
            }
            // The first row repeats at the top of each page that the table spans.
            table.HeaderRows = 1;

            table.DefaultCell.BorderWidth = 1;

            for (int j = 0; j < dataGridView1.RowCount; j++)
            {
                for (int k = 0; k < dataGridView1.ColumnCount; k++)
                {
                    table.AddCell(dataGridView1[k, j].Value == null ? string.Empty : dataGridView1[k, j].Value.ToString());
                }
                table.CompleteRow();
            }

            document.Add(table);
        }


        /// <summary>
        /// Same layout as the DataGridView overload, but for visible columns only and with explicit
        /// Arial 8 cells, bold for headers and normal for data; it returns the document it was
        /// given.
        /// </summary>
        public static iTextSharp.text.Document GenerarDocumento(iTextSharp.text.Document document, RadGridView dataGridView1)
        {
            // contador becomes the table's column count, so the width array and every data row
            // must have exactly this many entries.
            int contador = 0;
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                if (dataGridView1.Columns[i].IsVisible) contador++;
            }
            iTextSharp.text.pdf.PdfPTable table = new PdfPTable(contador);
            table.DefaultCell.Padding = 3;
            float[] ancho = GetTamañoColumnas(dataGridView1, contador);
            table.SetWidths(ancho);
            table.WidthPercentage = 100;

            table.DefaultCell.BorderWidth = 2;
            table.DefaultCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                if (dataGridView1.Columns[i].IsVisible) table.AddCell(new PdfPCell(new iTextSharp.text.Phrase(dataGridView1.Columns[i].HeaderText, iTextSharp.text.FontFactory.GetFont("Arial", 8, iTextSharp.text.Font.BOLD))));
            }
            table.HeaderRows = 1;
            table.DefaultCell.BorderWidth = 1;

            for (int j = 0; j < dataGridView1.RowCount; j++)
            {

                for (int k = 0; k < dataGridView1.ColumnCount; k++)
                {
                    if (dataGridView1.Columns[k].IsVisible)
                    {
                        // Checkbox columns print Si only when the value's text is true in any
                        // case, so a bool true, whose text is True, prints Si; null and every
                        // other value print No.
                        if (dataGridView1.Rows[j].Cells[k].ColumnInfo.RadObjectType.Name == "GridViewCheckBoxColumn")
                        {
                            if (dataGridView1.Rows[j].Cells[k].Value == null)
                            {
                                table.AddCell(new PdfPCell(new iTextSharp.text.Phrase("No", iTextSharp.text.FontFactory.GetFont("Arial", 8, iTextSharp.text.Font.NORMAL))));
                            }
                            else
                            {
                                if (dataGridView1.Rows[j].Cells[k].Value.ToString().ToLower() == "true")
                                {
                                    table.AddCell(new PdfPCell(new iTextSharp.text.Phrase("Si", iTextSharp.text.FontFactory.GetFont("Arial", 8, iTextSharp.text.Font.NORMAL))));
                                }
                                else
                                    table.AddCell(new PdfPCell(new iTextSharp.text.Phrase("No", iTextSharp.text.FontFactory.GetFont("Arial", 8, iTextSharp.text.Font.NORMAL))));
                            }
                        }
                        else
                        {
                            if (dataGridView1.Rows[j].Cells[k].Value == null)
                            {
                                table.AddCell(string.Empty);
                            }
                            else
                            {
                                // A column whose name Texto.Like matches against fecha or hora
                                // must hold DateTime values, or the cast throws; dates print in
                                // the current culture's short date format and times in its long
                                // time format.
                                if (Texto.Like(dataGridView1.Rows[j].Cells[k].ColumnInfo.Name.ToUpper(), "fecha"))
                                {
                                    string fecha = ((System.DateTime)dataGridView1.Rows[j].Cells[k].Value).ToShortDateString();
                                    table.AddCell(new PdfPCell(new iTextSharp.text.Phrase(fecha, iTextSharp.text.FontFactory.GetFont("Arial", 8, iTextSharp.text.Font.NORMAL))));
                                }
                                else if (Texto.Like(dataGridView1.Rows[j].Cells[k].ColumnInfo.Name.ToUpper(),"hora"))
                                {
                                    string hora = ((System.DateTime)dataGridView1.Rows[j].Cells[k].Value).ToLongTimeString();
                                    table.AddCell(new PdfPCell(new iTextSharp.text.Phrase(hora, iTextSharp.text.FontFactory.GetFont("Arial", 8, iTextSharp.text.Font.NORMAL))));
                                }
                                else
                                    table.AddCell(new PdfPCell(new iTextSharp.text.Phrase(dataGridView1.Rows[j].Cells[k].Value.ToString(), iTextSharp.text.FontFactory.GetFont("Arial", 8, iTextSharp.text.Font.NORMAL))));
                            }
                        }
                    }

                }
                table.CompleteRow();
            }
            document.Add(table);
            return (document);
        }




        public static float[] GetTamañoColumnas(DataGridView dg)
        {
            float[] values = new float[dg.ColumnCount];
            for (int i = 0; i < dg.ColumnCount; i++)
            {
                values[i] = dg.Columns[i].Width;

            }
            return values;
        }
        
        /// <summary>
        /// Packs visible widths into an array of length contador; indice advances only on visible
        /// columns, so widths 80, hidden 40 and 120 give 80, 120.
        /// </summary>
        public static float[] GetTamañoColumnas(RadGridView grid, int contador)
        {
            float[] values = new float[contador];
            int indice = 0;
            for (int i = 0; i < grid.ColumnCount; i++)
            {
                if (grid.Columns[i].IsVisible) 
                {
                    values[indice] = grid.Columns[i].Width;
                    indice++;
                }
             }
            return values;
        }

    }
}
