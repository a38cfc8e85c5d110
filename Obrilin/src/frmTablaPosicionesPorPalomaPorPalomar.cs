/*
 * Shows a standings table of pigeons ranked by number of placings, scoped to a tournament, a line
 * or a category (sub-line). The constructor turns the scope id into entity objects. The Load
 * handler fills the header boxes and binds the grid to the table returned by AdmResultados. The
 * print button writes the header and grid to a PDF. The detail button opens frmResultadosPorPaloma
 * for the selected row under the same scope. tipoTabla and the three entity fields are set once in
 * the constructor and read by every handler, so each handler branches on tipoTabla the same way.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obrilin.Exceptions;
using Obrilin.Entidades;
using Obrilin.Administradores.Actividad;
using Obrilin.Administradores.Entidad;

namespace Obrilin
{
    public partial class frmTablaPosicionesPorPalomaPorPalomar : Calnevik.WinControls.CalnevikSoftForm
    {
        /// <summary>
        /// Decides how the constructor's id is read: as a tournament id, a line id or a sub-line
        /// id.
        /// </summary>
        public enum TipoTabla { TORNEO = 0, LINEA = 1, SUBLINEA = 2 };
        private TipoTabla tipoTabla;
        /// <summary>
        /// Which of these three fields get filled depends on tipoTabla: TORNEO fills only
        /// objTorneo, LINEA fills objLinea and objTorneo, and SUBLINEA fills all three. The
        /// handlers only read the fields their branch needs.
        /// </summary>
        private Torneo objTorneo = null;
        private Linea objLinea = null;
        private SubLinea objSubLinea = null;

        /// <summary>
        /// Errors are shown in a message box and not rethrown, so the form is still built, possibly
        /// with null entity fields. Form1_Load then fails on objTorneo and its catch closes the
        /// form.
        /// </summary>
        public frmTablaPosicionesPorPalomaPorPalomar(TipoTabla tipoTabla , int id)
        {
            try
            {
                InitializeComponent();

                // GridElement only exists after InitializeComponent has run, so this setting has
                // to come after that call.
                radGridView1.GridElement.RowHeight = 18;

                // Data binding is deferred to Load, so the grid is filled only when the form is
                // shown.
                this.Load += new EventHandler(Form1_Load);
                this.tipoTabla = tipoTabla;

                if (tipoTabla == TipoTabla.TORNEO)
                {
                    objTorneo = AdmTorneos.ObtenerTorneoPorId(id);
                }
                else if (tipoTabla == TipoTabla.LINEA)
                {
                    objLinea = AdmLineas.ObtenerLineaPorId(id);
                    // The tournament is looked up through the line's IdTorneo so the Campeonato
                    // box can be filled in every mode.
                    objTorneo = AdmTorneos.ObtenerTorneoPorId(objLinea.IdTorneo);
                }
                else if (tipoTabla == TipoTabla.SUBLINEA)
                {
                    // Each lookup takes its id from the object loaded before it (sub-line, then
                    // line, then tournament), so this order cannot change.
                    objSubLinea = AdmSubLineas.ObtenerSubLineasPorId(id);
                    objLinea = AdmLineas.ObtenerLineaPorId(objSubLinea.IdLinea);
                    objTorneo = AdmTorneos.ObtenerTorneoPorId(objLinea.IdTorneo);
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

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // The tournament name is shown in all three modes, since objTorneo is set in every
                // branch of the constructor.
                txtTorne.Text = objTorneo.Nombre;
                if (tipoTabla == TipoTabla.TORNEO)
                {
                    // Tournament scope has no line or category, so those label and box pairs are
                    // hidden instead of left empty.
                    lblLinea.Visible = false;
                    txtLinea.Visible = false;
                    lblSubLinea.Visible = false;
                    txtSubLinea.Visible = false;

                    // The result type is passed as the enum member's name string, not its numeric
                    // value. All three queries use the same value.
                    radGridView1.DataSource = AdmResultados.ObtenerPosicionesPorCantiPuestosPorPalomarPorTorneo(objTorneo.IdTorneo,
                                                                                            Resultado.TipoDeResultado.CANTIDAD_PUESTOS_LOCAL.ToString());
                }
                else if (tipoTabla == TipoTabla.LINEA)
                {
                    txtLinea.Text = objLinea.Nombre;
                    lblSubLinea.Visible = false;
                    txtSubLinea.Visible = false;

                    radGridView1.DataSource = AdmResultados.ObtenerPosicionesPorCantiPuestosPorPalomarPorLinea(objLinea.IdLinea,
                                                                                            Resultado.TipoDeResultado.CANTIDAD_PUESTOS_LOCAL.ToString());
                }
                else
                {
                    txtLinea.Text = objLinea.Nombre;
                    txtSubLinea.Text = objSubLinea.Nombre;
                    radGridView1.DataSource = AdmResultados.ObtenerPosicionesPorCantiPuestosPorPalomarPorSubLinea(objSubLinea.IdSubLinea,
                                                                                            Resultado.TipoDeResultado.CANTIDAD_PUESTOS_LOCAL.ToString());
                }
                // The cast requires the query to return a DataTable. Its row count is the number
                // of pigeons listed. If the cast fails, the generic catch below closes the form.
                txtCantiPalomares.Text = ((DataTable)radGridView1.DataSource).Rows.Count.ToString();
                radGridView1.GridElement.CellSpacing = -1;
            }
            catch (ObrilinFuncException ex)
            {
                // Any failure while loading leaves nothing useful to show, so each catch closes
                // the form after the message.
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

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // Exportar_pdf rethrows its errors, and they are reported here with the "Error al
                // generar documento" prefix.
                Exportar_pdf();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al generar documento: " + ex.Message);
            }
        }

        private void Exportar_pdf()
        {
            try
            {
                Random azar = new Random();
                iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 10, 10, 10, 10);

                // The relative path resolves against the current working directory, so the
                // Resultados folder must already exist there or FileStream throws. The random
                // non-negative integer keeps export names apart, but OpenOrCreate would reuse a
                // file that already has the same name.
                String sDocPath = @"Resultados\Obrilin" + azar.Next().ToString() + ".pdf";

                FileStream f = new FileStream(sDocPath,
                                        FileMode.OpenOrCreate,
                                        FileAccess.ReadWrite,
                                        FileShare.ReadWrite);


                // The writer must be attached to the document before doc.Open so that the content
                // added next goes to this stream.
                iTextSharp.text.pdf.PdfWriter wr = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, f);

                doc.Open();
                iTextSharp.text.Chunk c;
                // The title names every level of the scope, from the narrowest level up to the
                // tournament.
                if (tipoTabla == TipoTabla.TORNEO)
                {
                    c = new iTextSharp.text.Chunk("Tabla de Posiciones de Palomas Por Cantidad de Puestos del Campeonato: " + objTorneo.Nombre, iTextSharp.text.FontFactory.GetFont("ARIAL", 14));
                }
                else if (tipoTabla == TipoTabla.LINEA)
                {

                    c = new iTextSharp.text.Chunk("Tabla de Posiciones de Palomas Por Cantidad de Puestos de la Línea: " + objLinea.Nombre + " del campeonato: " + objTorneo.Nombre,
                                                  iTextSharp.text.FontFactory.GetFont("ARIAL", 14));
                }
                else
                {
                    c = new iTextSharp.text.Chunk("Tabla de Posiciones de Palomas Por Cantidad de Puestos de la Categoría: " + objSubLinea.Nombre + " - Línea: " + objLinea.Nombre + " - Campeonato: " + objTorneo.Nombre,
                                                  iTextSharp.text.FontFactory.GetFont("ARIAL", 14));
                }

                iTextSharp.text.Paragraph paragraph = new iTextSharp.text.Paragraph(c);
                paragraph.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                doc.Add(paragraph);

                doc.Add(new iTextSharp.text.Paragraph(new iTextSharp.text.Chunk(" ", iTextSharp.text.FontFactory.GetFont("ARIAL", 10))));
                // Status and calculation type are printed as stored values. Only the scoring
                // system is turned into a name, through AdmTorneos.
                doc.Add(new iTextSharp.text.Paragraph(new iTextSharp.text.Chunk("Estado del Campeonato: " + objTorneo.IdEstado, iTextSharp.text.FontFactory.GetFont("ARIAL", 10))));
                doc.Add(new iTextSharp.text.Paragraph(new iTextSharp.text.Chunk("Tipo de Cálculo: " + objTorneo.IdTipoCalculo, iTextSharp.text.FontFactory.GetFont("ARIAL", 10))));
                doc.Add(new iTextSharp.text.Paragraph(new iTextSharp.text.Chunk("Sistema de Puntajes: " + AdmTorneos.ObtenerNombreTiposDePuntaje(objTorneo.SistemaDePuntaje), iTextSharp.text.FontFactory.GetFont("ARIAL", 10))));
                doc.Add(new iTextSharp.text.Paragraph(new iTextSharp.text.Chunk(" ", iTextSharp.text.FontFactory.GetFont("ARIAL", 10))));

                // The table body is built from the grid's contents by AdmImpresion, so the PDF
                // follows the grid's columns and rows.
                AdmImpresion.GenerarDocumento(doc, this.radGridView1);

                // Closing the document finishes the PDF so the file is complete before it is
                // opened.
                doc.Close();

                // Opens the file with the program the system has registered for PDF files.
                System.Diagnostics.Process.Start(sDocPath);
            }
            catch (Exception eee)
            {
                throw eee;
            }
        }

        /// <summary>
        /// The handler name says "txt", but it is wired to the Detalle button.
        /// </summary>
        private void txtDetalle_Click(object sender, EventArgs e)
        {
            try
            {
                // With no current row there is no pigeon to show details for, so the user is asked
                // to choose one.
                if (this.radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar una Paloma", "Obrilin");
                    return;
                }

                // The pigeon number is read by column name. The name is read by index 2, which
                // counts the hidden IdPalomar column: Puesto is 0, IdPalomar is 1 and Nombre is 2.
                int _NroPaloma = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["NroPaloma"].Value);
                String _NombrePaloma = this.radGridView1.CurrentRow.Cells[2].Value.ToString();

                frmResultadosPorPaloma frm;

                // Only the id slot that matches the scope gets a value and the other two get null,
                // so the detail form filters its results the same way this table does.
                if (tipoTabla == TipoTabla.TORNEO)
                {
                    frm = new frmResultadosPorPaloma(_NroPaloma ,
                                                       _NombrePaloma ,
                                                       objTorneo.IdTorneo,
                                                       null ,
                                                       null ,
                                                       null ,
                                                       string.Empty,
                                                       Resultado.TipoDeResultado.CANTIDAD_PUESTOS_LOCAL.ToString());
                }
                else if (tipoTabla == TipoTabla.LINEA)
                {
                    frm = new frmResultadosPorPaloma(_NroPaloma,
                                                       _NombrePaloma,
                                                       null,
                                                       objLinea.IdLinea,
                                                       null,
                                                      null,
                                                       string.Empty,
                                                       Resultado.TipoDeResultado.CANTIDAD_PUESTOS_LOCAL.ToString());
                }
                else
                {
                    frm = new frmResultadosPorPaloma(_NroPaloma,
                                                   _NombrePaloma,
                                                   null,
                                                   null,
                                                   objSubLinea.IdSubLinea,
                                                   null,
                                                   string.Empty,
                                                   Resultado.TipoDeResultado.CANTIDAD_PUESTOS_LOCAL.ToString());
                }
                // Opened modally, centered on this form, so the table stays as it was until the
                // detail form is closed.
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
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
    }
}
