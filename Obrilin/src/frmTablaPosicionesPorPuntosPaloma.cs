/*
 * Shows a points-per-pigeon standings table for a championship, a line or a category, and lets the
 * user print it to PDF or open one pigeon's results. The constructor loads the entity chain for
 * the chosen level; the Load handler fills the header boxes, hides the ones that don't apply, and
 * binds the grid to the "Real" results for that level. The print and detail handlers read the same
 * tipoTabla and entity fields, so both depend on the constructor having filled them first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using SourceGrid;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;

using Obrilin.Administradores;
using Obrilin.Administradores.Entidad;
using Obrilin.Administradores.Actividad;
using Obrilin.Entidades;
using Calnevik.WinControls;
using Obrilin.Exceptions;



using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Obrilin
{
    public class frmTablaPosicionesPorPuntosPaloma : CalnevikSoftForm
    {
        #region Atributos

        private RadGridView radGridView1;
        private System.Windows.Forms.Label lblTorneo;
        private CalnevikButton btnImprimir;
        private System.Windows.Forms.Label radLabel5;
        private System.Windows.Forms.TextBox txtCantiPalomares;

        private System.Windows.Forms.Label txtTorneo;
        private System.Windows.Forms.TextBox txtTorne;
        private System.Windows.Forms.Label lblLinea;
        private System.Windows.Forms.TextBox txtLinea;
        private System.Windows.Forms.Label lblSubLinea;
        private System.Windows.Forms.TextBox txtSubLinea;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private CalnevikButton btnCargarResultados;
        /// <summary>
        /// Decides which entity fields get filled: TORNEO fills only objTorneo, LINEA fills
        /// objLinea and objTorneo, and SUBLINEA fills all three. Fields that don't apply stay null.
        /// </summary>
        private TipoTabla tipoTabla;
        private Torneo objTorneo;
        private Linea objLinea;
        private SubLinea objSubLinea;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tipoTabla"></param>
        /// <param name="id"></param>
        public frmTablaPosicionesPorPuntosPaloma(TipoTabla tipoTabla, int id)
        {
            // Errors are shown but construction still finishes, so the entity fields may stay
            // null. Load then fails on objTorneo.Nombre, and its generic catch closes the form.
            try
            {
                InitializeComponent();
                // Set after InitializeComponent, because the grid only exists from that point.
                radGridView1.GridElement.RowHeight = 18;
                // Binding is deferred to Load, which runs after the constructor has chosen
                // tipoTabla and loaded the entities.
                this.Load += new EventHandler(Form1_Load);

                this.tipoTabla = tipoTabla;

                if (tipoTabla == TipoTabla.TORNEO)
                {
                    objTorneo = AdmTorneos.ObtenerTorneoPorId(id);
                }
                else if (tipoTabla == TipoTabla.LINEA)
                {
                    objLinea = AdmLineas.ObtenerLineaPorId(id);
                    // Walks up from the line to its championship, so the header and the PDF title
                    // can show the championship name.
                    objTorneo = AdmTorneos.ObtenerTorneoPorId(objLinea.IdTorneo);
                }
                else if (tipoTabla == TipoTabla.SUBLINEA)
                {
                    // Each lookup uses the result of the one before it: category to line via
                    // IdLinea, then line to championship via IdTorneo.
                    objSubLinea = AdmSubLineas.ObtenerSubLineasPorId(id);
                    objLinea = AdmLineas.ObtenerLineaPorId(objSubLinea.IdLinea);
                    objTorneo = AdmTorneos.ObtenerTorneoPorId(objLinea.IdTorneo);
                }
            }
            catch (ObrilinFuncException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException newEx)
            {
                MessageBox.Show(newEx.MensajePublico, "Obrilin");
            }
            catch (Exception newEx)
            {
                MessageBox.Show(newEx.Message, "Obrilin");
            }
        }
        #endregion

        #region Metodos

        #region InitializeComponent
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewDataColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewDataColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewDataColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewDataColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor1 = new Telerik.WinControls.Data.SortDescriptor();
            this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.lblTorneo = new System.Windows.Forms.Label();
            this.btnImprimir = new CalnevikButton();
            this.radLabel5 = new System.Windows.Forms.Label();
            this.txtCantiPalomares = new System.Windows.Forms.TextBox();
            this.txtTorneo = new System.Windows.Forms.Label();
            this.txtTorne = new System.Windows.Forms.TextBox();
            this.lblLinea = new System.Windows.Forms.Label();
            this.txtLinea = new System.Windows.Forms.TextBox();
            this.txtSubLinea = new System.Windows.Forms.TextBox();
            this.lblSubLinea = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnCargarResultados = new CalnevikButton();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // radGridView1
            // 
            this.radGridView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.radGridView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.radGridView1.EnableHotTracking = false;
            this.radGridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radGridView1.ForeColor = System.Drawing.Color.Black;
            this.radGridView1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radGridView1.Location = new System.Drawing.Point(15, 158);
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.AllowDeleteRow = false;
            this.radGridView1.MasterTemplate.AllowDragToGroup = false;
            this.radGridView1.MasterTemplate.AllowEditRow = false;
            gridViewDataColumn1.FieldName = "Puesto";
            gridViewDataColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDataColumn1.HeaderText = "Puesto";
            gridViewDataColumn1.Name = "Puestos";
            gridViewDataColumn1.ReadOnly = true;
            gridViewDataColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewDataColumn1.Width = 71;
            gridViewDataColumn2.FieldName = "IdPalomar";
            gridViewDataColumn2.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDataColumn2.HeaderText = "Id Palomar";
            gridViewDataColumn2.IsVisible = false;
            gridViewDataColumn2.Name = "IdPalomar";
            gridViewDataColumn2.ReadOnly = true;
            gridViewDataColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewDataColumn2.Width = 56;
            gridViewDataColumn3.FieldName = "NroPaloma";
            gridViewDataColumn3.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDataColumn3.HeaderText = "Nro. Paloma";
            gridViewDataColumn3.Name = "NroPaloma";
            gridViewDataColumn3.Width = 84;
            gridViewDataColumn4.FieldName = "Puntaje";
            gridViewDataColumn4.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDataColumn4.HeaderText = "Puntaje";
            gridViewDataColumn4.Name = "Puntaje";
            gridViewDataColumn4.ReadOnly = true;
            gridViewDataColumn4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewDataColumn4.Width = 71;
            this.radGridView1.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewDataColumn1,
            gridViewDataColumn2,
            gridViewDataColumn3,
            gridViewDataColumn4});
            this.radGridView1.MasterTemplate.EnableGrouping = false;
            this.radGridView1.MasterTemplate.EnableSorting = false;
            sortDescriptor1.PropertyName = "NroPuesto";
            this.radGridView1.MasterTemplate.SortDescriptors.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor1});
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.ReadOnly = true;
            this.radGridView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // 
            // 
            this.radGridView1.RootElement.ForeColor = System.Drawing.Color.Black;
            this.radGridView1.RootElement.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.ShowGroupPanel = false;
            this.radGridView1.Size = new System.Drawing.Size(500, 300);
            this.radGridView1.TabIndex = 0;
            this.radGridView1.Text = "radGridView1";
            // 
            // lblTorneo
            // 
            this.lblTorneo.Location = new System.Drawing.Point(0, 0);
            this.lblTorneo.Name = "lblTorneo";
            this.lblTorneo.Size = new System.Drawing.Size(2, 2);
            this.lblTorneo.TabIndex = 0;
            // 
            // btnImprimir
            // 
            this.btnImprimir.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnImprimir.FocusRectangleEnabled = true;
            this.btnImprimir.Image = null;
            this.btnImprimir.ImageBorderColor = System.Drawing.Color.White;
            this.btnImprimir.ImageBorderEnabled = false;
            this.btnImprimir.ImageDropShadow = true;
            this.btnImprimir.ImageFocused = null;
            this.btnImprimir.ImageInactive = null;
            this.btnImprimir.ImageMouseOver = null;
            this.btnImprimir.ImageNormal = null;
            this.btnImprimir.ImagePressed = null;
            this.btnImprimir.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnImprimir.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnImprimir.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnImprimir.Location = new System.Drawing.Point(425, 462);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.OffsetPressedContent = true;
            this.btnImprimir.Size = new System.Drawing.Size(89, 24);
            this.btnImprimir.StretchImage = false;
            this.btnImprimir.TabIndex = 8;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.TextDropShadow = false;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // radLabel5
            // 
            this.radLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel5.Location = new System.Drawing.Point(15, 462);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(147, 16);
            this.radLabel5.TabIndex = 16;
            this.radLabel5.Text = "Cantidad de Palomas";
            // 
            // txtCantiPalomares
            // 
            this.txtCantiPalomares.Location = new System.Drawing.Point(168, 462);
            this.txtCantiPalomares.MaxLength = 100;
            this.txtCantiPalomares.Name = "txtCantiPalomares";
            this.txtCantiPalomares.ReadOnly = true;
            this.txtCantiPalomares.Size = new System.Drawing.Size(50, 23);
            this.txtCantiPalomares.TabIndex = 21;
            this.txtCantiPalomares.TabStop = false;
            // 
            // txtTorneo
            // 
            this.txtTorneo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTorneo.Location = new System.Drawing.Point(233, 94);
            this.txtTorneo.Name = "txtTorneo";
            this.txtTorneo.Size = new System.Drawing.Size(89, 16);
            this.txtTorneo.TabIndex = 29;
            this.txtTorneo.Text = "Campeonato";
            // 
            // txtTorne
            // 
            this.txtTorne.Location = new System.Drawing.Point(339, 92);
            this.txtTorne.MaxLength = 100;
            this.txtTorne.Name = "txtTorne";
            this.txtTorne.ReadOnly = true;
            this.txtTorne.Size = new System.Drawing.Size(175, 23);
            this.txtTorne.TabIndex = 21;
            this.txtTorne.TabStop = false;
            // 
            // lblLinea
            // 
            this.lblLinea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinea.Location = new System.Drawing.Point(233, 115);
            this.lblLinea.Name = "lblLinea";
            this.lblLinea.Size = new System.Drawing.Size(63, 16);
            this.lblLinea.TabIndex = 30;
            this.lblLinea.Text = "Línea";
            // 
            // txtLinea
            // 
            this.txtLinea.Location = new System.Drawing.Point(339, 112);
            this.txtLinea.MaxLength = 100;
            this.txtLinea.Name = "txtLinea";
            this.txtLinea.ReadOnly = true;
            this.txtLinea.Size = new System.Drawing.Size(175, 23);
            this.txtLinea.TabIndex = 22;
            this.txtLinea.TabStop = false;
            // 
            // txtSubLinea
            // 
            this.txtSubLinea.Location = new System.Drawing.Point(339, 132);
            this.txtSubLinea.MaxLength = 100;
            this.txtSubLinea.Name = "txtSubLinea";
            this.txtSubLinea.ReadOnly = true;
            this.txtSubLinea.Size = new System.Drawing.Size(175, 23);
            this.txtSubLinea.TabIndex = 23;
            this.txtSubLinea.TabStop = false;
            // 
            // lblSubLinea
            // 
            this.lblSubLinea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubLinea.Location = new System.Drawing.Point(233, 138);
            this.lblSubLinea.Name = "lblSubLinea";
            this.lblSubLinea.Size = new System.Drawing.Size(82, 13);
            this.lblSubLinea.TabIndex = 31;
            this.lblSubLinea.Text = "Categoría";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(122, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(346, 20);
            this.label1.TabIndex = 8;
            this.label1.Text = "Tabla de Posiciones Por Puntos Paloma";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.InitialImage = global::Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.Location = new System.Drawing.Point(18, 38);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(78, 72);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // btnCargarResultados
            // 
            this.btnCargarResultados.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnCargarResultados.FocusRectangleEnabled = true;
            this.btnCargarResultados.Image = null;
            this.btnCargarResultados.ImageBorderColor = System.Drawing.Color.White;
            this.btnCargarResultados.ImageBorderEnabled = false;
            this.btnCargarResultados.ImageDropShadow = true;
            this.btnCargarResultados.ImageFocused = null;
            this.btnCargarResultados.ImageInactive = null;
            this.btnCargarResultados.ImageMouseOver = null;
            this.btnCargarResultados.ImageNormal = null;
            this.btnCargarResultados.ImagePressed = null;
            this.btnCargarResultados.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnCargarResultados.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnCargarResultados.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnCargarResultados.Location = new System.Drawing.Point(330, 462);
            this.btnCargarResultados.Name = "txtDetalle";
            this.btnCargarResultados.OffsetPressedContent = true;
            this.btnCargarResultados.Size = new System.Drawing.Size(89, 24);
            this.btnCargarResultados.StretchImage = false;
            this.btnCargarResultados.TabIndex = 9;
            this.btnCargarResultados.Text = "Detalle";
            this.btnCargarResultados.TextDropShadow = false;
            this.btnCargarResultados.Click += new System.EventHandler(this.btnDetalle_Click);
            // 
            // frmTablaPosicionesPorPuntosPaloma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(537, 518);
            this.Controls.Add(this.btnCargarResultados);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblSubLinea);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtSubLinea);
            this.Controls.Add(this.txtLinea);
            this.Controls.Add(this.lblLinea);
            this.Controls.Add(this.txtTorne);
            this.Controls.Add(this.txtTorneo);
            this.Controls.Add(this.txtCantiPalomares);
            this.Controls.Add(this.radLabel5);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.radGridView1);
            this.Name = "frmTablaPosicionesPorPuntosPaloma";
            this.Text = "Tabla de Posiciones";
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Eventos
        /// <summary>
        /// Evento que ocurre en la carga de la forma
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                txtTorne.Text = objTorneo.Nombre;

                // Hides the line and category boxes at championship level, because nothing fills
                // them there.
                if (this.tipoTabla == TipoTabla.TORNEO)
                {
                    this.lblLinea.Visible = false;
                    this.txtLinea.Visible = false;
                    this.lblSubLinea.Visible = false;
                    this.txtSubLinea.Visible = false;

                    // Each level calls its own AdmResultados query with the level's id, always
                    // asking for the "Real" result type.
                    this.radGridView1.DataSource = AdmResultados.ObtenerPosicionesPorPuntosPalomaPorTorneo(objTorneo.IdTorneo, Resultado.TipoDeResultado.Real.ToString());
                }
                else if (this.tipoTabla == TipoTabla.LINEA)
                {
                    txtLinea.Text = objLinea.Nombre;
                    this.lblSubLinea.Visible = false;
                    this.txtSubLinea.Visible = false;

                    this.radGridView1.DataSource = AdmResultados.ObtenerPosicionesPorPuntosPalomaPorLinea(objLinea.IdLinea, Resultado.TipoDeResultado.Real.ToString());
                }
                else
                {
                    txtLinea.Text = objLinea.Nombre;
                    txtSubLinea.Text = objSubLinea.Nombre;

                    this.radGridView1.DataSource = AdmResultados.ObtenerPosicionesPorPuntosPalomaPorSubLinea(objSubLinea.IdSubLinea, Resultado.TipoDeResultado.Real.ToString());
                }

                // Assumes the query returned a DataTable; any other source throws
                // InvalidCastException, which the generic catch handles. With 12 rows the box
                // shows "12".
                txtCantiPalomares.Text = ((DataTable)this.radGridView1.DataSource).Rows.Count.ToString();

                this.radGridView1.GridElement.CellSpacing = -1;
            }
            catch (ObrilinFuncException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
                // Closes the form after reporting the error, since it has no table to show.
                this.Close();
            }
            catch (ObrilinTechException newEx)
            {
                MessageBox.Show(newEx.MensajePublico, "Obrilin");
                this.Close();
            }
            catch (Exception newEx)
            {
                MessageBox.Show("Error Inesperado: " + newEx.Message, "Obrilin");
                 this.Close();
            }
        }

        /// <summary>
        /// Imprimir listado de Resultados
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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

        private void Exportar_pdf()
        {
            try
            {
                // The random number gives repeated prints distinct file names. The relative path
                // resolves against the working directory, so the Resultados folder must exist
                // there or FileStream throws.
                Random aleatorio = new Random();
                Document documento = new Document(PageSize.A4, 10f, 10f, 10f, 10f);
                //Aqui el nombre y lugar del archivo.
                string strNombre = @"Resultados\Obrilin" + aleatorio.Next().ToString() + ".pdf";

                FileStream archivo = new FileStream(strNombre, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                // Binds the writer to the stream; this must happen before documento.Open, or
                // nothing gets written.
                PdfWriter.GetInstance(documento, archivo);
                documento.Open();

                String titulo;
                // The title names every level above the one shown, using the same entity fields
                // the constructor filled.
                if (this.tipoTabla == TipoTabla.TORNEO)
                {
                    titulo = "Tabla de Posiciones del Campeonato: " + objTorneo.Nombre;
                }
                else if (this.tipoTabla == TipoTabla.LINEA)
                {
                    titulo = "Tabla de Posiciones de la Línea: " + objLinea.Nombre + " del campeonato: " + objTorneo.Nombre;
                }
                else
                {
                    titulo = "Tabla de Posiciones de la Categoría: " + objSubLinea.Nombre + " - Línea: " + objLinea.Nombre + " - Campeonato: " + objTorneo.Nombre;
                }

                Chunk titulo1 = new Chunk(titulo, FontFactory.GetFont("ARIAL", 14));
                Paragraph p = new Paragraph(titulo1);
                p.Alignment = Element.ALIGN_CENTER;
                documento.Add(p);

                documento.Add(new Paragraph(new Chunk(" ", FontFactory.GetFont("ARIAL", 10))));
                // The state and calculation type are printed as raw ids, while the scoring system
                // is turned into a name by AdmTorneos.
                documento.Add(new Paragraph(new Chunk("Estado del Campeonato: " + objTorneo.IdEstado, FontFactory.GetFont("ARIAL", 10))));
                documento.Add(new Paragraph(new Chunk("Tipo de Cálculo: " + objTorneo.IdTipoCalculo, FontFactory.GetFont("ARIAL", 10))));
                documento.Add(new Paragraph(new Chunk("Sistema de Puntajes: " + AdmTorneos.ObtenerNombreTiposDePuntaje(objTorneo.SistemaDePuntaje), FontFactory.GetFont("ARIAL", 10))));
                documento.Add(new Paragraph(new Chunk(" ", FontFactory.GetFont("ARIAL", 10))));

                // The grid's rows are rendered after the header paragraphs, so the PDF follows
                // what the grid currently holds.
                AdmImpresion.GenerarDocumento(documento, this.radGridView1);

                // Closing finishes the PDF; it has to come before Process.Start so the file that
                // opens is complete.
                documento.Close();

                // Opens the generated file with whatever program the system associates with PDFs.
                System.Diagnostics.Process.Start(strNombre);
            }
            catch (Exception ex)
            {
                // Passes the error on to btnImprimir_Click, which shows it to the user.
                throw ex;
            }
        }


        #endregion
        #endregion Metodos

        private void btnDetalle_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null when no row is selected, for example when the grid is empty.
                if (this.radGridView1.CurrentRow == null)
                {
                    System.Windows.Forms.MessageBox.Show("Debe seleccionar una Paloma", "Obrilin");
                }
                else
                {
                    // The NroPaloma cell value is the pigeon id passed on; a non-numeric value
                    // makes Convert throw, which the generic catch reports.
                    int idPaloma = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["NroPaloma"].Value);

                    // PINTO EL FRM RESULTADOS
                    frmResultadosPorPaloma Frm;

                    // Exactly one of the championship, line or category ids is passed, matching
                    // tipoTabla, so the detail form is scoped to the same level as this table.
                    if (tipoTabla == TipoTabla.TORNEO)
                    {
                        Frm = new frmResultadosPorPaloma(idPaloma, string.Empty, this.objTorneo.IdTorneo, null, null, null, string.Empty, Resultado.TipoDeResultado.Real.ToString());
                    }
                    else if (tipoTabla == TipoTabla.LINEA)
                    {
                        Frm = new frmResultadosPorPaloma(idPaloma, string.Empty, null, this.objLinea.IdLinea, null, null, string.Empty, Resultado.TipoDeResultado.Real.ToString());
                    }
                    else
                    {
                        Frm = new frmResultadosPorPaloma(idPaloma, string.Empty, null, null, this.objSubLinea.IdSubLinea, null, string.Empty, Resultado.TipoDeResultado.Real.ToString());
                    }

                    Frm.StartPosition = FormStartPosition.CenterParent;
                    // Shown modally, so this table waits until the detail form is closed.
                    Frm.ShowDialog();
                }
            }
            catch (ObrilinFuncException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException newEx)
            {
                MessageBox.Show(newEx.MensajePublico, "Obrilin");
            }
            catch (Exception newEx)
            {
                MessageBox.Show(newEx.Message, "Obrilin");
            }
        }

        /// <summary>
        /// Selects the grouping level; its values match the three branches in the constructor, in
        /// Load, in the PDF title and in btnDetalle_Click.
        /// </summary>
        public enum TipoTabla : int
        {
            TORNEO = 0,
            LINEA = 1,
            SUBLINEA = 2,
        }
    }
}
