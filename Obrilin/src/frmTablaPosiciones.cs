/*
 * Shows a standings table for a whole tournament, for one line within it, or for one category
 * (sub-line), and lets the user export it to PDF or open one palomar's detail. The constructor
 * resolves the chosen entity and its parents by id into objTorneo, objLinea and objSubLinea
 * according to tipoTabla. Form1_Load, registered by the constructor, later reads those fields to
 * fill the header boxes and bind the grid. The print and detail handlers reuse the same fields and
 * the grid's rows, so they rely on the load having completed.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using static Obrilin.Entidades.Resultado;
using Obrilin.Administradores.Actividad;
using Obrilin.Administradores.Entidad;
using Obrilin.Exceptions;
using Obrilin.Entidades;
using Calnevik.WinControls;
namespace Obrilin
{
    public partial class frmTablaPosiciones : CalnevikSoftForm
    {
        /// <summary>
        /// The meaning of id depends on tipoTabla: a torneo id, a linea id or a sublinea id. Lookup
        /// errors are shown and swallowed, so the form is still created with whatever fields were
        /// set before the failure.
        /// </summary>
        public frmTablaPosiciones(TipoTabla tipoTabla, int id, TipoDeResultado tipoResultado)
        {
            try
            {
                InitializeComponent();
                radGridView1.GridElement.RowHeight = 18;
                
                // The Load handler runs when the form is shown, after this constructor has filled
                // the fields it reads.
                this.Load += new System.EventHandler(this.Form1_Load);
                this.tipoTabla = tipoTabla;
     
                if (tipoTabla == TipoTabla.TORNEO)
                {
                    objTorneo = AdmTorneos.ObtenerTorneoPorId(id);
                }
                else if (tipoTabla == TipoTabla.LINEA)
                {
                    // For LINEA the torneo is reached through the linea's IdTorneo, so the header
                    // can still show the tournament name.
                    objLinea = AdmLineas.ObtenerLineaPorId(id);
                    objTorneo = AdmTorneos.ObtenerTorneoPorId(objLinea.IdTorneo);
                }
                else if (tipoTabla == TipoTabla.SUBLINEA)
                {
                    // For SUBLINEA the lookup walks up two levels: sublinea, then its linea, then
                    // that linea's torneo.
                    objSubLinea = AdmSubLineas.ObtenerSubLineasPorId(id);
                    objLinea = AdmLineas.ObtenerLineaPorId(objSubLinea.IdLinea);
                    objTorneo = AdmTorneos.ObtenerTorneoPorId(objLinea.IdTorneo);
                }

                // Assigned last, so a lookup exception leaves tipoResult at its default value.
                this.tipoResult = tipoResultado;
            }
            catch (ObrilinFuncException e)
            {
                System.Windows.Forms.MessageBox.Show(e.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException e)
            {
                System.Windows.Forms.MessageBox.Show(e.MensajePublico, "Obrilin");
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "Obrilin");
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // Every mode needs objTorneo; if the constructor failed to load it, this throws
                // and the catch below closes the form.
                txtTorne.Text = objTorneo.Nombre;

                // A tournament-wide table has no line or category, so both of those rows are
                // hidden.
                if (tipoTabla == TipoTabla.TORNEO)
                {
                    lblLinea.Visible = false;
                    txtLinea.Visible = false;
                    lblSubLinea.Visible = false;
                    txtSubLinea.Visible = false;

                    // The result filter is passed as the enum member's name rather than its
                    // number.
                    radGridView1.DataSource = AdmResultados.ObtenerPosicionesPorTorneo(objTorneo.IdTorneo, tipoResult.ToString());
                }
                else if (tipoTabla == TipoTabla.LINEA)
                {
                    txtLinea.Text = objLinea.Nombre;

                    lblSubLinea.Visible = false;
                    txtSubLinea.Visible = false;

                    radGridView1.DataSource = AdmResultados.ObtenerPosicionesPorLinea(objLinea.IdLinea, tipoResult.ToString());
                }
                else
                {
                    txtLinea.Text = objLinea.Nombre;
                    txtSubLinea.Text = objSubLinea.Nombre;

                    radGridView1.DataSource = AdmResultados.ObtenerPosicionesPorSubLinea(objSubLinea.IdSubLinea, tipoResult.ToString());
                }


                // The counter shows the row count of the bound DataTable, so it matches the number
                // of palomares returned, not the number of visible grid rows.
                txtCantiPalomares.Text = ((DataTable)radGridView1.DataSource).Rows.Count.ToString();
                radGridView1.GridElement.CellSpacing = -1;                

                // Only a filtered table gets a suffix, for example "Tabla de Posiciones - X" when
                // tipoResult is X.
                if (tipoResult != TipoDeResultado.Todos)
                {
                    lblTitulo.Text += " - " + tipoResult.ToString();
                }
            }            
            catch (ObrilinFuncException ex)
            {
                // The form is closed because without a tournament or data it has nothing to show.
                MessageBox.Show(ex.MensajePublico, "Obrilin");
                this.Close();
            }
            catch (ObrilinTechException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
                this.Close();
            }
        }

        /// <summary>
        /// Any exception from the export, including the one rethrown by Exportar_pdf, ends up in
        /// this message.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {

            try
            {
                Exportar_pdf();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error al generar documento: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds an A4 PDF with 10-point margins, writes a centred heading and tournament details,
        /// lets AdmImpresion.GenerarDocumento add the table from the grid, then opens the file.
        /// </summary>
        private void Exportar_pdf()
        {
            try
            {

                Random r = new Random();
                iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 10, 10, 10, 10);
                
                // The path is relative to the current working directory, so the Resultados folder
                // must already exist there or FileStream throws. A random number makes repeated
                // exports unlikely to collide.
                string archivo = "Resultados\\Obrilin" + r.Next().ToString() + ".pdf";

                FileStream file = new FileStream(archivo, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                iTextSharp.text.pdf.PdfWriter.GetInstance(doc, file);
                doc.Open();                

                string masDeUno = string.Empty;
                // For a filtered table this adds text to the heading; if tipoResult is X, masDeUno
                // becomes "del x ".
                if (tipoResult != TipoDeResultado.Todos)
                {
                    masDeUno = "del " + tipoResult.ToString().ToLower() + " ";
                }
                iTextSharp.text.Chunk chunk;
                // The heading names the chosen level and every level above it, up to the
                // tournament.
                if (tipoTabla == TipoTabla.TORNEO)
                {
                    chunk = new iTextSharp.text.Chunk("Tabla de Posiciones " + masDeUno + "del Campeonato: "  + objTorneo.Nombre, iTextSharp.text.FontFactory.GetFont("ARIAL", 12));
                }
                else if (tipoTabla == TipoTabla.LINEA)
                {
                    chunk = new iTextSharp.text.Chunk("Tabla de Posiciones " + masDeUno + "de la Línea: " + objLinea.Nombre + " del campeonato: " + objTorneo.Nombre, iTextSharp.text.FontFactory.GetFont("ARIAL", 12));
                }
                else
                {
                    chunk = new iTextSharp.text.Chunk("Tabla de Posiciones " + masDeUno + "de la Categoría: " + objSubLinea.Nombre + " - Línea: " + objLinea.Nombre + " - Campeonato: " + objTorneo.Nombre, iTextSharp.text.FontFactory.GetFont("ARIAL", 12));
                }
                iTextSharp.text.Paragraph paragraph = new iTextSharp.text.Paragraph(chunk);
                paragraph.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                doc.Add(paragraph);
                doc.Add(new iTextSharp.text.Paragraph(new iTextSharp.text.Chunk(" ", iTextSharp.text.FontFactory.GetFont("ARIAL", 10))));
                // Estado and Tipo de Cálculo are printed as the stored id values, while the
                // scoring system is turned into a name through AdmTorneos.
                doc.Add(new iTextSharp.text.Paragraph(new iTextSharp.text.Chunk("Estado del Campeonato: " + objTorneo.IdEstado, iTextSharp.text.FontFactory.GetFont("ARIAL", 10))));                                
                doc.Add(new iTextSharp.text.Paragraph(new iTextSharp.text.Chunk("Tipo de Cálculo: " + objTorneo.IdTipoCalculo, iTextSharp.text.FontFactory.GetFont("ARIAL", 10))));
                doc.Add(new iTextSharp.text.Paragraph(new iTextSharp.text.Chunk("Sistema de Puntajes: " + AdmTorneos.ObtenerNombreTiposDePuntaje(objTorneo.SistemaDePuntaje), iTextSharp.text.FontFactory.GetFont("ARIAL", 10))));
                doc.Add(new iTextSharp.text.Paragraph(new iTextSharp.text.Chunk("Fecha de la obtención de la tabla de resultados: " + DateTime.Today.ToShortDateString() + " " + DateTime.Today.ToShortTimeString(), iTextSharp.text.FontFactory.GetFont("ARIAL", 10))));
                doc.Add(new iTextSharp.text.Paragraph(new iTextSharp.text.Chunk(" ", iTextSharp.text.FontFactory.GetFont("ARIAL", 10))));

                // The table is taken from the grid control, so the PDF follows the grid's columns
                // and rows.
                AdmImpresion.GenerarDocumento(doc, radGridView1);

                // The document is closed before Process.Start so the file is fully written when
                // the default viewer opens it.
                doc.Close();
                System.Diagnostics.Process.Start(archivo);
            }
            catch (Exception ex)
            {
                // Passes the error on to btnImprimir_Click, which reports it.
                throw ex;
            }
        }

        private void txtDetalle_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null when the grid is empty or no row is selected.
                if (radGridView1.CurrentRow == null)
                {
                    System.Windows.Forms.MessageBox.Show("Debe seleccionar una Paloma", "Obrilin");
                }
                else
                {
                    // IdPalomar is read by column name from the hidden column.
                    Int32 IdPalomar = Convert.ToInt32(radGridView1.CurrentRow.Cells["IdPalomar"].Value);
                    // Index 2 follows the AddRange order Puesto, IdPalomar, Nombre, IdTorneo,
                    // Puntaje, so it is the palomar's name.
                    string nombre = radGridView1.CurrentRow.Cells[2].Value.ToString();

                    frmResultadosPorPaloma detalle;
                    // Only the id for the current level is passed; the other two level ids are
                    // null.
                    if(tipoTabla == TipoTabla.TORNEO)
                        detalle = new frmResultadosPorPaloma(null,nombre,objTorneo.IdTorneo, null, null, IdPalomar, "Palomar", tipoResult.ToString());
                    else if (tipoTabla == TipoTabla.LINEA)
                        detalle = new frmResultadosPorPaloma(null, nombre, null, objLinea.IdLinea, null, IdPalomar, "Palomar", tipoResult.ToString());
                    else
                        detalle = new frmResultadosPorPaloma(null, nombre, null, null, objSubLinea.IdSubLinea, IdPalomar, "Palomar", tipoResult.ToString());

                    detalle.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

                    // Opened modally, so this form waits until the detail window is closed.
                    detalle.ShowDialog();
                }
            }            
            catch (ObrilinFuncException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }
        }

        public enum TipoTabla 
        {
            TORNEO = 0,
            LINEA = 1,
            SUBLINEA = 2
        }

        /// <summary>
        /// Set by the constructor. objLinea stays null for TORNEO, and objSubLinea is set only for
        /// SUBLINEA.
        /// </summary>
        TipoDeResultado tipoResult;
        TipoTabla tipoTabla;
        Torneo objTorneo;
        Linea objLinea;
        SubLinea objSubLinea;
    }
}
