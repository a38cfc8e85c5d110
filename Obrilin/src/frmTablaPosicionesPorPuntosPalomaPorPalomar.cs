/*
 * Shows a per-pigeon points ranking, with each pigeon's loft, for one of three scopes chosen by
 * the TipoTabla and id passed to the constructor: a championship, a line or a category. The
 * constructor walks the id upward to load the category, line and championship objects. Form1_Load
 * fills the header boxes, hides fields the scope does not use, and binds the grid to the matching
 * AdmResultados query using the POSICIONES result type. Imprimir writes that grid to a PDF and
 * opens it. Detalle opens the selected pigeon's results for the same scope.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Calnevik.WinControls;
using Telerik.WinControls.UI;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Obrilin.Exceptions;
using Calnevik.Exceptions;
using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Calnevik.Framework;
using Resultado = Obrilin.Entidades.Resultado;
using Obrilin.Administradores.Actividad;


namespace Obrilin
{
    public class frmTablaPosicionesPorPuntosPalomaPorPalomar : CalnevikSoftForm
    {
        private RadGridView radGridView1;
        private Label lblTorneo;
        private CalnevikButton btnImprimir;
        private Label radLabel5;
        private TextBox txtCantiPalomares;
        private Label txtTorneo;
        private TextBox txtTorne;
        private Label lblLinea;
        private TextBox txtLinea;
        private Label lblSubLinea;
        private TextBox txtSubLinea;
        private Label label1;
        private PictureBox pictureBox1;
        private CalnevikButton txtDetalle;
        /// <summary>
        /// Chosen once, in the constructor. Every handler branches on it, and each treats any value
        /// other than TORNEO or LINEA as SUBLINEA.
        /// </summary>
        private frmTablaPosicionesPorPuntosPalomaPorPalomar.TipoTabla tipoTabla;
        /// <summary>
        /// objTorneo is loaded for every scope. objLinea stays null for TORNEO, and objSubLinea
        /// stays null unless SUBLINEA, so only the matching branches may read them.
        /// </summary>
        private Torneo objTorneo;
        private Linea objLinea;
        private SubLinea objSubLinea;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The meaning of id depends on tipoTabla: it is a championship, line or category id.
        /// </summary>
        public frmTablaPosicionesPorPuntosPalomaPorPalomar(frmTablaPosicionesPorPuntosPalomaPorPalomar.TipoTabla tipoTabla, int id)
        {
            
            try
            {
                this.InitializeComponent();
                this.radGridView1.GridElement.RowHeight = 18;
                // Queries run when the form is shown, not while it is built, so they need the
                // objects loaded below.
                this.Load += new EventHandler(this.Form1_Load);
                this.tipoTabla = tipoTabla;

                // Resolution goes upward. For SUBLINEA it takes three lookups: the category gives
                // IdLinea, and the line gives IdTorneo.
                if (tipoTabla == TipoTabla.TORNEO)
                {
                    this.objTorneo = AdmTorneos.ObtenerTorneoPorId(id);
                }
                else if (tipoTabla == TipoTabla.LINEA)
                {
                    this.objLinea = Obrilin.Administradores.Entidad.AdmLineas.ObtenerLineaPorId(id);
                    this.objTorneo = AdmTorneos.ObtenerTorneoPorId(objLinea.IdTorneo);
                }
                else if (tipoTabla == TipoTabla.SUBLINEA)
                {
                    this.objSubLinea = AdmSubLineas.ObtenerSubLineasPorId(id);
                    this.objLinea = Obrilin.Administradores.Entidad.AdmLineas.ObtenerLineaPorId(objSubLinea.IdLinea);
                    this.objTorneo = AdmTorneos.ObtenerTorneoPorId(objLinea.IdTorneo);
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

        /// <summary>
        /// The grid columns bind by FieldName to Puesto, IdPalomar, Nombre, NroPaloma and Puntaje.
        /// IdPalomar is hidden, and sorting is off, so rows keep the query's order.
        /// txtDetalle_Click reads the column named NroPaloma, and the loft name from index 2.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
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
            this.radGridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radGridView1.ForeColor = System.Drawing.Color.Black;
            this.radGridView1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radGridView1.Location = new System.Drawing.Point(15, 158);
            // 
            // radGridView1
            // 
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
            gridViewTextBoxColumn3.FieldName = "Nombre";
            gridViewTextBoxColumn3.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn3.HeaderText = "Nombre del Palomar";
            gridViewTextBoxColumn3.Name = "Nombre del Palomar";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn3.Width = 233;
            gridViewTextBoxColumn4.FieldName = "NroPaloma";
            gridViewTextBoxColumn4.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn4.HeaderText = "Nro. Paloma";
            gridViewTextBoxColumn4.Name = "NroPaloma";
            gridViewTextBoxColumn4.Width = 84;
            gridViewTextBoxColumn5.FieldName = "Puntaje";
            gridViewTextBoxColumn5.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn5.HeaderText = "Puntaje";
            gridViewTextBoxColumn5.Name = "Puntaje";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn5.Width = 71;
            this.radGridView1.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5});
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
            this.radLabel5.Text = "Cantidad de Palomas: ";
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
            this.txtDetalle.Location = new System.Drawing.Point(330, 462);
            this.txtDetalle.Name = "txtDetalle";
            this.txtDetalle.OffsetPressedContent = true;
            this.txtDetalle.Size = new System.Drawing.Size(89, 24);
            this.txtDetalle.StretchImage = false;
            this.txtDetalle.TabIndex = 9;
            this.txtDetalle.Text = "Detalle";
            this.txtDetalle.TextDropShadow = false;
            this.txtDetalle.Click += new System.EventHandler(this.txtDetalle_Click);
            // 
            // frmTablaPosicionesPorPuntosPalomaPorPalomar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(537, 518);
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
            this.Name = "frmTablaPosicionesPorPuntosPaloma";
            this.Text = "Tabla de Posiciones";
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // This runs for every scope. The line and category boxes are filled or hidden in
                // the branches below.
                txtTorne.Text = objTorneo.Nombre;
                if (tipoTabla == TipoTabla.TORNEO)
                {
                    lblLinea.Visible = false;
                    txtLinea.Visible = false;
                    lblSubLinea.Visible = false;
                    txtSubLinea.Visible = false;
                    radGridView1.DataSource = AdmResultados.ObtenerPosicionesPorPuntosPalomaPorPalomarPorTorneo(objTorneo.IdTorneo, Resultado.TipoDeResultado.POSICIONES.ToString());
                }
                else if (tipoTabla == TipoTabla.LINEA)
                {
                    txtLinea.Text = objLinea.Nombre;
                    lblSubLinea.Visible = false;
                    txtSubLinea.Visible = false;
                    radGridView1.DataSource = AdmResultados.ObtenerPosicionesPorPuntosPalomaPorPalomarPorLinea(objLinea.IdLinea, Resultado.TipoDeResultado.POSICIONES.ToString());
                }
                else
                {
                    txtLinea.Text = objLinea.Nombre;
                    txtSubLinea.Text = objSubLinea.Nombre;
                    radGridView1.DataSource = AdmResultados.ObtenerPosicionesPorPuntosPalomaPorPalomarPorSubLinea(objSubLinea.IdSubLinea, Resultado.TipoDeResultado.POSICIONES.ToString());
                }
                // This cast assumes the query returns a DataTable. The row count is shown as the
                // number of pigeons.
                txtCantiPalomares.Text = ((DataTable)radGridView1.DataSource).Rows.Count.ToString();
                this.radGridView1.GridElement.CellSpacing = -1;
            }
            catch (ObrilinFuncException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
                Close();
            }
            catch (ObrilinTechException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Inesperado: " + ex.Message, "Obrilin");
                Close();
            }
        }



        private void btnImprimir_Click(object sender, EventArgs e)
        {

            try
            {

                // Any exception from the export, including a missing folder or a locked file, ends
                // up in this message.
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

                // A random suffix gives each export its own file name under the relative
                // Resultados folder. That folder must already exist, or the FileStream constructor
                // throws.
                Random r = new Random();
                            
                Document document = new Document(PageSize.A4, 10, 10, 10, 10);

                string ruta = "Resultados\\Obrilin" + r.Next().ToString() + ".pdf";
                System.IO.FileStream archivo = new System.IO.FileStream(ruta, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
                PdfWriter writer = PdfWriter.GetInstance(document, archivo);

                // iTextSharp only accepts Add calls after Open.
                document.Open();

                Chunk entrenamiento;
                // The title names the scope and its parents. For a category that is category, then
                // line, then championship.
                if (tipoTabla == TipoTabla.TORNEO)
                {
                    entrenamiento = new Chunk("Tabla de Posiciones del Campeonato: " + objTorneo.Nombre, FontFactory.GetFont("ARIAL", 14));
                }
                else if (tipoTabla == frmTablaPosicionesPorPuntosPalomaPorPalomar.TipoTabla.LINEA)
                {
                    entrenamiento = new Chunk("Tabla de Posiciones de la Línea: " + objLinea.Nombre + " del campeonato: " + objTorneo.Nombre, FontFactory.GetFont("ARIAL", 14));
                }
                else
                {
                    entrenamiento = new Chunk("Tabla de Posiciones de la Categoría: " + objSubLinea.Nombre + " - Línea: " + objLinea.Nombre + " - Campeonato: " + objTorneo.Nombre, FontFactory.GetFont("ARIAL", 14));
                }

                Paragraph p = new Paragraph(entrenamiento);
                p.Alignment = Element.ALIGN_CENTER;
                document.Add(p);

                document.Add(new Paragraph(new Chunk(" ", FontFactory.GetFont("ARIAL", 10))));// Párrafo vacio.

                // These two lines print the raw IdEstado and IdTipoCalculo values. Only the
                // scoring system is turned into a name, through AdmTorneos.
                document.Add(new Paragraph(new Chunk("Estado del Campeonato: " + objTorneo.IdEstado, FontFactory.GetFont("ARIAL", 10))));
                document.Add(new Paragraph(new Chunk("Tipo de Cálculo: " + objTorneo.IdTipoCalculo, FontFactory.GetFont("ARIAL", 10))));
                document.Add(new Paragraph(new Chunk("Sistema de Puntajes: " + AdmTorneos.ObtenerNombreTiposDePuntaje(objTorneo.SistemaDePuntaje), FontFactory.GetFont("ARIAL", 10))));
                document.Add(new Paragraph(new Chunk(" ", FontFactory.GetFont("ARIAL", 10))));// Párrafo vacio.

                // The table comes from the grid itself, so the PDF matches what is bound on
                // screen.
                AdmImpresion.GenerarDocumento(document, radGridView1);

                // Closing the document finishes the PDF before the default viewer opens the path
                // below.
                document.Close();

                System.Diagnostics.Process.Start(ruta);
            }
            catch (Exception ex)
            {
                // The exception is rethrown so that btnImprimir_Click shows it.
                throw ex;
            }

        }

        private void txtDetalle_Click(object sender, EventArgs e)
        {
            try
            {

                // CurrentRow is null when the grid has no rows or nothing is selected.
                if (this.radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar una Paloma", "Obrilin");
                }
                else
                {
                    // The value is looked up by column name. A non-numeric value makes
                    // Convert.ToInt32 throw, and the generic catch shows it.
                    int IdPaloma = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["NroPaloma"].Value);
                    // Index 2 counts the hidden IdPalomar column, so it points to "Nombre del
                    // Palomar".
                    string NombrePalomar = this.radGridView1.CurrentRow.Cells[2].Value.ToString();
                    
                    frmResultadosPorPaloma frm = null;
                    // Exactly one of the championship, line or category ids is passed, matching
                    // the scope, and the other two are null.
                    if (tipoTabla == TipoTabla.TORNEO)
                    {
                        frm = new frmResultadosPorPaloma(IdPaloma, NombrePalomar, objTorneo.IdTorneo, null, null, null, string.Empty, Resultado.TipoDeResultado.POSICIONES.ToString());
                    }
                    else if (tipoTabla == frmTablaPosicionesPorPuntosPalomaPorPalomar.TipoTabla.LINEA)
                    {
                        frm = new frmResultadosPorPaloma(IdPaloma, NombrePalomar, null, objLinea.IdLinea, null, null, string.Empty, Resultado.TipoDeResultado.POSICIONES.ToString());
                    }
                    else
                    {
                        frm = new frmResultadosPorPaloma(IdPaloma, NombrePalomar, null, null, objSubLinea.IdSubLinea, null, string.Empty, Resultado.TipoDeResultado.POSICIONES.ToString());
                    }
                    frm.StartPosition = FormStartPosition.CenterParent;


                    // The dialog is modal, so the table stays as it is until the detail form
                    // closes.
                    frm.ShowDialog();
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
        /// <summary>
        /// TORNEO is a championship, LINEA a line in it, and SUBLINEA a category within a line.
        /// </summary>
        public enum TipoTabla
        {
            TORNEO,
            LINEA,
            SUBLINEA

        }
    }
}
