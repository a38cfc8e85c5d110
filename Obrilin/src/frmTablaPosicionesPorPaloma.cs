/*
 * Shows a read-only grid of positions, with Puesto, NroPaloma and CantiPuestos columns, for one
 * tournament, one line or one sub-line, as chosen by TipoTabla. The constructor loads the chosen
 * entity and its parents into fields. Form1_Load then uses those fields to fill the header boxes
 * and to bind the grid to the matching AdmResultados query with the ROE result type. The same
 * fields drive the later handlers: btnImprimir_Click writes the header and grid to a PDF, and
 * txtDetalle_Click opens frmResultadosPorPaloma for the selected row, filtered at the same level.
 * Each handler reports errors in a message box instead of letting them escape.
 */
namespace Obrilin
{
    #region NameSpaces del sistema

    using System;
    using System.Data;
    using System.Windows.Forms;

    #endregion

    #region NameSpaces del BussinesEntity

    using Obrilin.Administradores.Entidad;
    using Obrilin.Entidades;

    #endregion

    public class frmTablaPosicionesPorPaloma: Calnevik.WinControls.CalnevikSoftForm
    {
        /// <summary>
        /// Level of the table. It selects the entity chain loaded in the constructor, the query in
        /// Form1_Load, the PDF title and the filter passed to the detail form.
        /// </summary>
        private TipoTabla tipoTabla;
        /// <summary>
        /// Filled by the constructor: objTorneo for every level, objLinea for LINEA and SUBLINEA,
        /// and objSubLinea only for SUBLINEA. Each handler reads only the fields that its level
        /// sets.
        /// </summary>
        private Torneo objTorneo;
        private Linea objLinea;
        private SubLinea objSubLinea;

        #region Designer Generated Code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The levels nest as the constructor's lookups show: a sub-line points to its line through
        /// IdLinea, and a line points to its tournament through IdTorneo.
        /// </summary>
        public enum TipoTabla
        {
            TORNEO ,
            LINEA ,
            SUBLINEA,
        }

        private Telerik.WinControls.UI.RadGridView radGridView1;
        private System.Windows.Forms.Label lblTorneo;
        private Calnevik.WinControls.CalnevikButton btnImprimir;
        private System.Windows.Forms.Label radLabel5;
        private System.Windows.Forms.TextBox txtCantiPalomares;
        private System.Windows.Forms.Label txtTorneo;
        private System.Windows.Forms.TextBox txtTorne;
        private System.Windows.Forms.Label lblLinea;
        private System.Windows.Forms.TextBox txtLinea;
        private System.Windows.Forms.Label lblSubLinea;
        private System.Windows.Forms.TextBox txtSubLinea;
        private System.Windows.Forms.Label label1;
        private PictureBox pictureBox1;
        private Calnevik.WinControls.CalnevikButton txtDetalle;


        /// <summary>
        /// id is the key of the entity that matches tipoTabla. For a line or sub-line the parents
        /// are then fetched, so the load and the export can show every name up the chain. Lookup
        /// errors are reported and swallowed, so the form is still returned to the caller.
        /// </summary>
        public frmTablaPosicionesPorPaloma(TipoTabla tipoTabla, int id)
        {
            try
            {
                this.InitializeComponent();
                // This must run after InitializeComponent, because radGridView1 is only created
                // there.
                this.radGridView1.GridElement.RowHeight = 18;
                // Binding waits for Load, which fires when the form is shown, after the fields
                // below have been assigned.
                this.Load += new EventHandler(this.Form1_Load);
                this.tipoTabla = tipoTabla;

                if (tipoTabla == TipoTabla.TORNEO)
                {
                    this.objTorneo = AdmTorneos.ObtenerTorneoPorId(id);
                }
                else if (tipoTabla == TipoTabla.LINEA)
                {
                    this.objLinea = AdmLineas.ObtenerLineaPorId(id);
                    this.objTorneo = AdmTorneos.ObtenerTorneoPorId(this.objLinea.IdTorneo);
                }
                else if (tipoTabla == TipoTabla.SUBLINEA)
                {
                    // The order matters here: each lookup needs the id read from the object
                    // fetched before it.
                    this.objSubLinea = AdmSubLineas.ObtenerSubLineasPorId(id);
                    this.objLinea = AdmLineas.ObtenerLineaPorId(this.objSubLinea.IdLinea);
                    this.objTorneo = AdmTorneos.ObtenerTorneoPorId(this.objLinea.IdTorneo);
                }
            }
            catch (Exceptions.ObrilinFuncException fu)
            {
                MessageBox.Show(fu.MensajePublico, "Obrilin");
            }
            catch (Exceptions.ObrilinTechException tu)
            {
                MessageBox.Show(tu.MensajePublico, "Obrilin");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Obrilin");
            }
        }

        #region Windows Form Designer generado

        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor1 = new Telerik.WinControls.Data.SortDescriptor();
            this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.lblTorneo = new System.Windows.Forms.Label();
            this.btnImprimir = new Calnevik.WinControls.CalnevikButton();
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
            this.txtDetalle = new Calnevik.WinControls.CalnevikButton();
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
            this.radGridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radGridView1.ForeColor = System.Drawing.Color.Black;
            this.radGridView1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radGridView1.Location = new System.Drawing.Point(15, 158);
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.AllowDeleteRow = false;
            this.radGridView1.MasterTemplate.AllowDragToGroup = false;
            this.radGridView1.MasterTemplate.AllowEditRow = false;
            gridViewTextBoxColumn1.FieldName = "Puesto";
            gridViewTextBoxColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn1.HeaderText = "Puesto";
            gridViewTextBoxColumn1.Name = "Puestos";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn1.Width = 71;
            gridViewTextBoxColumn2.FieldName = "IdPalomar";
            gridViewTextBoxColumn2.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn2.HeaderText = "Id Palomar";
            gridViewTextBoxColumn2.IsVisible = false;
            gridViewTextBoxColumn2.Name = "IdPalomar";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn2.Width = 56;
            gridViewTextBoxColumn3.FieldName = "NroPaloma";
            gridViewTextBoxColumn3.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn3.HeaderText = "Nro. Paloma";
            gridViewTextBoxColumn3.Name = "NroPaloma";
            gridViewTextBoxColumn3.Width = 84;
            gridViewTextBoxColumn4.FieldName = "CantiPuestos";
            gridViewTextBoxColumn4.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn4.HeaderText = "Cantidad Puestos";
            gridViewTextBoxColumn4.Name = "CantiPuestos";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn4.Width = 100;
            this.radGridView1.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4});
            this.radGridView1.MasterTemplate.EnableGrouping = false;
            this.radGridView1.MasterTemplate.EnableSorting = false;
            sortDescriptor1.PropertyName = "NroPuesto";
            this.radGridView1.MasterTemplate.SortDescriptors.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor1});
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.ReadOnly = true;
            this.radGridView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radGridView1.RootElement.ForeColor = System.Drawing.Color.Black;
            this.radGridView1.RootElement.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.ShowGroupPanel = false;
            this.radGridView1.Size = new System.Drawing.Size(550, 300);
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
            this.btnImprimir.Location = new System.Drawing.Point(476, 462);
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
            this.radLabel5.Location = new System.Drawing.Point(15, 465);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(160, 17);
            this.radLabel5.TabIndex = 16;
            this.radLabel5.Text = "Cantidad de Palomas: ";
            // 
            // txtCantiPalomares
            // 
            this.txtCantiPalomares.Location = new System.Drawing.Point(158, 462);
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
            this.txtTorneo.Location = new System.Drawing.Point(271, 90);
            this.txtTorneo.Name = "txtTorneo";
            this.txtTorneo.Size = new System.Drawing.Size(113, 16);
            this.txtTorneo.TabIndex = 29;
            this.txtTorneo.Text = "Campeonato";
            // 
            // txtTorne
            // 
            this.txtTorne.Location = new System.Drawing.Point(390, 87);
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
            this.lblLinea.Location = new System.Drawing.Point(272, 111);
            this.lblLinea.Name = "lblLinea";
            this.lblLinea.Size = new System.Drawing.Size(76, 16);
            this.lblLinea.TabIndex = 30;
            this.lblLinea.Text = "Línea";
            // 
            // txtLinea
            // 
            this.txtLinea.Location = new System.Drawing.Point(390, 107);
            this.txtLinea.MaxLength = 100;
            this.txtLinea.Name = "txtLinea";
            this.txtLinea.ReadOnly = true;
            this.txtLinea.Size = new System.Drawing.Size(175, 23);
            this.txtLinea.TabIndex = 22;
            this.txtLinea.TabStop = false;
            // 
            // txtSubLinea
            // 
            this.txtSubLinea.Location = new System.Drawing.Point(390, 127);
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
            this.lblSubLinea.Location = new System.Drawing.Point(271, 131);
            this.lblSubLinea.Name = "lblSubLinea";
            this.lblSubLinea.Size = new System.Drawing.Size(85, 16);
            this.lblSubLinea.TabIndex = 31;
            this.lblSubLinea.Text = "Categoría";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(97, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(394, 20);
            this.label1.TabIndex = 8;
            this.label1.Text = "Tabla de Posiciones Por Cantidad de Puestos";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.InitialImage = global::Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.Location = new System.Drawing.Point(18, 32);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(63, 56);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // txtDetalle
            // 
            this.txtDetalle.BorderColor = System.Drawing.Color.DarkBlue;
            this.txtDetalle.FocusRectangleEnabled = true;
            this.txtDetalle.Image = null;
            this.txtDetalle.ImageBorderColor = System.Drawing.Color.White;
            this.txtDetalle.ImageBorderEnabled = false;
            this.txtDetalle.ImageDropShadow = true;
            this.txtDetalle.ImageFocused = null;
            this.txtDetalle.ImageInactive = null;
            this.txtDetalle.ImageMouseOver = null;
            this.txtDetalle.ImageNormal = null;
            this.txtDetalle.ImagePressed = null;
            this.txtDetalle.InnerBorderColor = System.Drawing.Color.LightGray;
            this.txtDetalle.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.txtDetalle.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.txtDetalle.Location = new System.Drawing.Point(381, 462);
            this.txtDetalle.Name = "txtDetalle";
            this.txtDetalle.OffsetPressedContent = true;
            this.txtDetalle.Size = new System.Drawing.Size(89, 24);
            this.txtDetalle.StretchImage = false;
            this.txtDetalle.TabIndex = 9;
            this.txtDetalle.Text = "Detalle";
            this.txtDetalle.TextDropShadow = false;
            this.txtDetalle.Click += new System.EventHandler(this.txtDetalle_Click);
            // 
            // frmTablaPosicionesPorPaloma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(582, 511);
            this.Controls.Add(this.txtDetalle);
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
            this.Name = "frmTablaPosicionesPorPaloma";
            this.Text = "Tabla de Posiciones Por Cantidad de Puestos de la Paloma";
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // The tournament name is shown at every level. The line and sub-line boxes are
                // hidden or filled depending on how deep the table goes.
                this.txtTorne.Text = this.objTorneo.Nombre;

                if (this.tipoTabla == TipoTabla.TORNEO)
                {
                    this.lblLinea.Visible = false;
                    this.txtLinea.Visible = false;
                    this.lblSubLinea.Visible = false;
                    this.txtSubLinea.Visible = false;
                   this.radGridView1.DataSource = AdmResultados.ObtenerPosicionesPorCantiPuestosPorTorneo(this.objTorneo.IdTorneo,Resultado.TipoDeResultado.ROE.ToString());
                }
                else if (this.tipoTabla == TipoTabla.LINEA)
                {
                    this.txtLinea.Text = this.objLinea.Nombre;
                    this.lblSubLinea.Visible = false;
                    this.txtSubLinea.Visible = false;
                    this.radGridView1.DataSource = AdmResultados.ObtenerPosicionesPorCantiPuestosPorLinea(this.objLinea.IdLinea,Resultado.TipoDeResultado.ROE.ToString());
                }
                else
                {
                    this.txtLinea.Text = this.objLinea.Nombre;
                    this.txtSubLinea.Text = this.objSubLinea.Nombre;
                     this.radGridView1.DataSource = AdmResultados.ObtenerPosicionesPorCantiPuestosPorSubLinea(this.objSubLinea.IdSubLinea,Resultado.TipoDeResultado.ROE.ToString());
                }
                // The cast assumes the query returns a DataTable; any other data source throws
                // here, and the catch closes the form. For example, a result of 12 rows shows 12
                // as the pigeon count.
                this.txtCantiPalomares.Text = ((DataTable)this.radGridView1.DataSource).Rows.Count.ToString();
                this.radGridView1.GridElement.CellSpacing = -1;
            }
            catch (Exceptions.ObrilinFuncException fu)
            {
                MessageBox.Show(fu.MensajePublico, "Obrilin");
                // Closing inside Load stops a form whose data failed to load from staying open.
                this.Close();
            }
            catch (Exceptions.ObrilinTechException tu)
            {
                MessageBox.Show(tu.MensajePublico, "Obrilin");
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
                this.Close();
            }
        }

        /// <summary>
        /// Errors that Exportar_pdf rethrows are reported here, so a failed export leaves the form
        /// open.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                this.Exportar_pdf();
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
                // The random number only makes file names differ between exports. The path is
                // relative to the working directory, so the Resultados folder must exist there or
                // the FileStream constructor throws. With OpenOrCreate, a name already in use is
                // opened rather than refused.
                var rast = new Random();
                var doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 10, 10, 10, 10);
                var file = @"Resultados\Obrilin" + rast.Next().ToString() + ".pdf";
                var fileStream = new System.IO.FileStream(file, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);

                var writer =
                iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fileStream);
                doc.Open();

                iTextSharp.text.Chunk c;
                // The title names every level, from the current one up to the tournament.
                if (this.tipoTabla == TipoTabla.TORNEO)
                {
                    c = new iTextSharp.text.Chunk("Tabla de Posiciones de Palomas Por Cantidad de Puestos del Campeonato: " + this.objTorneo.Nombre, iTextSharp.text.FontFactory.GetFont("ARIAL", 14));
                }
                else if (this.tipoTabla == TipoTabla.LINEA)
                {
                    c = new iTextSharp.text.Chunk("Tabla de Posiciones de Palomas Por Cantidad de Puestos de la Línea: " + this.objLinea.Nombre + " del campeonato: " + this.objTorneo.Nombre, iTextSharp.text.FontFactory.GetFont("ARIAL", 14));
                }
                else
                {
                    c = new iTextSharp.text.Chunk("Tabla de Posiciones de Palomas Por Cantidad de Puestos de la Categoría: " + this.objSubLinea.Nombre + " - Línea: " + this.objLinea.Nombre + " - Campeonato: " + this.objTorneo.Nombre, iTextSharp.text.FontFactory.GetFont("ARIAL", 14));
                }

                var p = new iTextSharp.text.Paragraph(c);
                p.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                doc.Add(p);

                doc.Add(new iTextSharp.text.Paragraph(new iTextSharp.text.Chunk(" ", iTextSharp.text.FontFactory.GetFont("ARIAL", 10))));
                // IdEstado and IdTipoCalculo are printed as stored. Only the scoring system is
                // turned into a name, through AdmTorneos.ObtenerNombreTiposDePuntaje.
                doc.Add(new iTextSharp.text.Paragraph(new iTextSharp.text.Chunk("Estado del Campeonato: " + this.objTorneo.IdEstado, iTextSharp.text.FontFactory.GetFont("ARIAL", 10))));
                doc.Add(new iTextSharp.text.Paragraph(new iTextSharp.text.Chunk("Tipo de Cálculo: " + this.objTorneo.IdTipoCalculo, iTextSharp.text.FontFactory.GetFont("ARIAL", 10))));
                doc.Add(new iTextSharp.text.Paragraph(new iTextSharp.text.Chunk("Sistema de Puntajes: " + AdmTorneos.ObtenerNombreTiposDePuntaje(this.objTorneo.SistemaDePuntaje), iTextSharp.text.FontFactory.GetFont("ARIAL", 10))));
                doc.Add(new iTextSharp.text.Paragraph(new iTextSharp.text.Chunk(" ", iTextSharp.text.FontFactory.GetFont("ARIAL", 10))));

                // The grid rows are written after the header lines. The document is closed before
                // the file is launched, so its content is complete on disk.
                AdmImpresion.GenerarDocumento(doc, this.radGridView1);
                doc.Close();
                // Opens the finished file with the shell's default handler for .pdf files.
                System.Diagnostics.Process.Start(file);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void txtDetalle_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null when the grid has no rows or no row is selected.
                if (this.radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar una Paloma", "Obrilin");
                    return;
                }

                // The cell is found by the column Name, which InitializeComponent sets to
                // NroPaloma. Renaming that column makes this lookup fail.
                var idPaloma = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["NroPaloma"].Value);
                var nombre = this.radGridView1.CurrentRow.Cells[2].Value.ToString();

                frmResultadosPorPaloma frm;
                // Only the current level's id is passed, in the third, fourth or fifth argument,
                // and the other two stay null. The detail form therefore filters at the same level
                // as this table, with the same ROE result type.
                if (this.tipoTabla == TipoTabla.TORNEO)
                {
                    frm = new frmResultadosPorPaloma(idPaloma, string.Empty, this.objTorneo.IdTorneo, null, null, null, string.Empty,Resultado.TipoDeResultado.ROE.ToString());
                }
                else if (this.tipoTabla == TipoTabla.LINEA)
                {
                    frm = new frmResultadosPorPaloma(idPaloma, string.Empty, null, this.objLinea.IdLinea, null, null, string.Empty,Resultado.TipoDeResultado.ROE.ToString());
                }
                else
                {
                    frm = new frmResultadosPorPaloma(idPaloma, string.Empty, null, null, this.objSubLinea.IdSubLinea, null, string.Empty,Resultado.TipoDeResultado.ROE.ToString());
                }

                frm.StartPosition = FormStartPosition.CenterParent;
                // The form is shown modally, so this table stays blocked until the detail form
                // closes.
                frm.ShowDialog();
            }
            catch (Exceptions.ObrilinFuncException fu)
            {
                MessageBox.Show(fu.MensajePublico, "Obrilin");
            }
            catch (Exceptions.ObrilinTechException tu)
            {
                MessageBox.Show(tu.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }
        }
    }
}
