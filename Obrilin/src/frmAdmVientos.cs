/*
 * Shows the winds returned by AdmVientos.ObtenerVientos in an editable SourceGrid, saves edited
 * rows through AdmVientos.ModificarViento, and exports the grid to a PDF. CargarGrilla rebuilds
 * the grid on Load and again on Cancelar, replacing arrSource and binding each data row to its
 * Viento. The save and export handlers then read the grid back, so they depend on CargarGrilla
 * having run. Errors from any handler end in a message box instead of leaving the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Calnevik.WinControls;
using Obrilin.Administradores.Entidad;
using Obrilin.Exceptions;
using Obrilin.Entidades;

namespace Obrilin
{
    public class frmAdmVientos : CalnevikSoftForm
    {
        private CalnevikButton btnGuardarC;
        private CalnevikButton btnCancelar;
        private PictureBox pictureBox1;
        private Label label1;
        private CalnevikButton btnImprimir;
        private SourceGrid.Grid grid1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Winds from the last CargarGrilla. Its Count sets how many data rows (1..Count, after
        /// header row 0) the save loop walks, so it must match the rows in the grid.
        /// </summary>
        private System.Collections.ArrayList arrSource = new System.Collections.ArrayList();

        public frmAdmVientos()
        {
            try
            {
                InitializeComponent();
                // The grid is filled on Load, not here, so a loading error is reported by
                // Form1_Load's handlers and the form still opens.
                this.Load += new EventHandler(Form1_Load);
            }
            catch (ObrilinFuncException oEx)
            {
                MessageBox.Show(oEx.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException oEx)
            {
                MessageBox.Show(oEx.MensajePublico, "Obrilin");
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Obrilin");
            }

        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnGuardarC = new Calnevik.WinControls.CalnevikButton();
            this.btnCancelar = new Calnevik.WinControls.CalnevikButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnImprimir = new Calnevik.WinControls.CalnevikButton();
            this.grid1 = new SourceGrid.Grid();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnGuardarC
            // 
            this.btnGuardarC.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnGuardarC.FocusRectangleEnabled = true;
            this.btnGuardarC.Image = null;
            this.btnGuardarC.ImageBorderColor = System.Drawing.Color.White;
            this.btnGuardarC.ImageBorderEnabled = false;
            this.btnGuardarC.ImageDropShadow = true;
            this.btnGuardarC.ImageFocused = null;
            this.btnGuardarC.ImageInactive = null;
            this.btnGuardarC.ImageMouseOver = null;
            this.btnGuardarC.ImageNormal = null;
            this.btnGuardarC.ImagePressed = null;
            this.btnGuardarC.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnGuardarC.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnGuardarC.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnGuardarC.Location = new System.Drawing.Point(315, 400);
            this.btnGuardarC.Name = "btnGuardarC";
            this.btnGuardarC.OffsetPressedContent = true;
            this.btnGuardarC.Size = new System.Drawing.Size(79, 24);
            this.btnGuardarC.StretchImage = false;
            this.btnGuardarC.TabIndex = 2;
            this.btnGuardarC.Text = "Guardar";
            this.btnGuardarC.TextDropShadow = false;
            this.btnGuardarC.Click += new System.EventHandler(this.btnGuardarC_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnCancelar.FocusRectangleEnabled = true;
            this.btnCancelar.Image = null;
            this.btnCancelar.ImageBorderColor = System.Drawing.Color.White;
            this.btnCancelar.ImageBorderEnabled = false;
            this.btnCancelar.ImageDropShadow = true;
            this.btnCancelar.ImageFocused = null;
            this.btnCancelar.ImageInactive = null;
            this.btnCancelar.ImageMouseOver = null;
            this.btnCancelar.ImageNormal = null;
            this.btnCancelar.ImagePressed = null;
            this.btnCancelar.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnCancelar.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnCancelar.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnCancelar.Location = new System.Drawing.Point(400, 400);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.OffsetPressedContent = true;
            this.btnCancelar.Size = new System.Drawing.Size(79, 24);
            this.btnCancelar.StretchImage = false;
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.TextDropShadow = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::Obrilin.Properties.Resources.vientos;
            this.pictureBox1.InitialImage = global::Obrilin.Properties.Resources.RosaVientos;
            this.pictureBox1.Location = new System.Drawing.Point(12, 32);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(76, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(94, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(254, 24);
            this.label1.TabIndex = 5;
            this.label1.Text = "Administración de Vientos";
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
            this.btnImprimir.Location = new System.Drawing.Point(12, 400);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.OffsetPressedContent = true;
            this.btnImprimir.Size = new System.Drawing.Size(79, 24);
            this.btnImprimir.StretchImage = false;
            this.btnImprimir.TabIndex = 4;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.TextDropShadow = false;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // grid1
            // 
            this.grid1.EnableSort = true;
            this.grid1.Location = new System.Drawing.Point(12, 102);
            this.grid1.Name = "grid1";
            this.grid1.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid1.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid1.Size = new System.Drawing.Size(467, 292);
            this.grid1.TabIndex = 6;
            this.grid1.TabStop = true;
            this.grid1.ToolTipText = "";
            // 
            // frmAdmVientos
            // 
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(516, 455);
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnGuardarC);
            this.Name = "frmAdmVientos";
            this.Text = "Administración de Vientos";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

       

         #region Eventos
        
        private void Form1_Load(object sender, EventArgs e)
        {
            // Both Obrilin exception types show MensajePublico; any other exception shows its raw
            // Message.
            try
            {
                CargarGrilla();
            }
            catch (ObrilinFuncException oEx)
            {
                MessageBox.Show(oEx.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException oEx)
            {
                MessageBox.Show(oEx.MensajePublico, "Obrilin");
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Obrilin");
            }

        }

        /// <summary>
        /// Saving needs both a current row and a non-empty row selection, or an
        /// ObrilinFuncException's message is shown and nothing is saved. Past that check, every
        /// data row is examined, not only the selected one.
        /// </summary>
        private void btnGuardarC_Click(object sender, EventArgs e)
        {
            try
            {
                int[] aRegiones = grid1.Selection.GetSelectionRegion().GetRowsIndex();
                if (grid1.CurrentRow == null)
                    throw new ObrilinFuncException("Debe Seleccionar un viento");

                if (aRegiones.Length == 0)
                    throw new ObrilinFuncException("Debe Seleccionar un viento");

                SourceGrid.Grid.GridRow oRow = grid1.Rows[aRegiones[0]];

                // Every row whose cells differ from its wind (the row's RowSource, so a sorted grid
                // still matches) is saved; column 0 (Carrera Desde) is read-only.
                for (int i = 1; i <= arrSource.Count; i++)
                {
                    Viento oViento = (Viento)grid1.Rows[i].RowSource;
                    // Convert.ToString turns a null cell into an empty string, so a wind whose
                    // field is null compares as changed and is saved with an empty string.
                    string vientoDesde = Convert.ToString(grid1[i, 1].Value);
                    string intensidad = Convert.ToString(grid1[i, 2].Value);
                    // A null cell converts to 0. Text that is not a number throws, and the general
                    // handler shows its message; rows before it have already been saved, since
                    // each row is written as it is found.
                    decimal ajuste = Convert.ToDecimal(grid1[i, 3].Value);
                    string direccion = Convert.ToString(grid1[i, 4].Value);
                    // Any one differing field is enough. For example, an Ajuste edited from 1.5 to
                    // 2 makes the row count as changed, and all four fields are written back.
                    if (vientoDesde != oViento.VientoDesde || intensidad != oViento.Intensidad || ajuste != oViento.Ajuste || direccion != oViento.DireccionDesviacion)
                    {
                        // The Viento in arrSource is changed in place before ModificarViento, so
                        // it keeps the new values even if that call throws.
                        oViento.VientoDesde = vientoDesde;
                        oViento.Intensidad = intensidad;
                        oViento.Ajuste = ajuste;
                        oViento.DireccionDesviacion = direccion;
                        AdmVientos.ModificarViento(oViento);
                    }
                }
                // Shown whether or not any row actually changed.
                MessageBox.Show("Se guardaron los cambios", "Obrilin");
            }
            catch (ObrilinFuncException oEx)
            {
                MessageBox.Show(oEx.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException oEx)
            {
                MessageBox.Show(oEx.MensajePublico, "Obrilin");
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Obrilin");
            }

        }

        /// <summary>
        /// Discards unsaved edits by rebuilding the grid from a fresh ObtenerVientos result.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {

                CargarGrilla();          

            }
             catch (ObrilinFuncException oEx)
            {
                MessageBox.Show(oEx.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException oEx)
            {
                MessageBox.Show(oEx.MensajePublico, "Obrilin");
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Obrilin");
            }



        }

        //Cargo la grilla de vientos
        private void CargarGrilla()
        {
            try
            {
                // Any exception below goes to the caller (Form1_Load or btnCancelar_Click), which
                // shows it.
                arrSource = null;
                arrSource = AdmVientos.ObtenerVientos();
                // Limits column 4 to two values. Editing starts on focus, a single click, any key,
                // or F2.
                SourceGrid.Cells.Editors.ComboBox cmbbxDireccion = 
                    new SourceGrid.Cells.Editors.ComboBox(typeof(string));
                cmbbxDireccion.StandardValues = new string[] { "DERECHA", "IZQUIERDA" };
                cmbbxDireccion.EditableMode = SourceGrid.EditableMode.Focus | SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.AnyKey | SourceGrid.EditableMode.F2Key;

                // One header view is shared by all five header cells.
                SourceGrid.Cells.Views.ColumnHeader oViewHeader = new SourceGrid.Cells.Views.ColumnHeader();
                DevAge.Drawing.VisualElements.ColumnHeader oVeHeader = new DevAge.Drawing.VisualElements.ColumnHeader();
                oVeHeader.BackColor = System.Drawing.Color.LightBlue;
                oVeHeader.Border = DevAge.Drawing.RectangleBorder.NoBorder;
                oViewHeader.Background = oVeHeader;
                oViewHeader.ForeColor = System.Drawing.Color.Black;


                // Zero rows clears the previous load. Six columns are made, but only columns 0–4
                // get a header and cells, so column 5 stays empty.
                grid1.RowsCount = 0;
                grid1.ColumnsCount = 6;
                // The header takes row 0, so data rows start at row 1.
                grid1.Rows.Insert(0);

              

                // asigno los encabezados
                grid1[0, 0] = new SourceGrid.Cells.ColumnHeader("Carrera Desde");
                grid1[0, 0].View = oViewHeader;
                grid1[0, 1] = new SourceGrid.Cells.ColumnHeader("Viento Desde");
                grid1[0, 1].View = oViewHeader;
                grid1[0, 2] = new SourceGrid.Cells.ColumnHeader("Intensidad");
                grid1[0, 2].View = oViewHeader;
                grid1[0, 3] = new SourceGrid.Cells.ColumnHeader("Ajuste");
                grid1[0, 3].View = oViewHeader;
                grid1[0, 4] = new SourceGrid.Cells.ColumnHeader("Dirección Viento");
                grid1[0, 4].View = oViewHeader;


                grid1.BorderStyle = BorderStyle.Fixed3D;

                //Preparo la selección
               
                grid1.SelectionMode = SourceGrid.GridSelectionMode.Row;
                // With row selection and multi-select off, a click selects one whole row.
                grid1.Selection.EnableMultiSelection = false;

                //Defino un editor para las celdas de solo texto
                SourceGrid.Cells.Editors.EditorBase oEditorsSoloTexto =
                    new SourceGrid.Cells.Editors.EditorBase(typeof(string));
                // Used only for column 0; this is what blocks editing there.
                oEditorsSoloTexto.EditableMode = SourceGrid.EditableMode.None;

                //Creo los registros  
                for (int i = 1; i <= arrSource.Count; i++)
                {
                    // Row i holds wind i-1 because of the header row; for example, the third wind
                    // (index 2) goes to row 3.
                    Viento oViento = (Viento)arrSource[i - 1];
                    grid1.Rows.Insert(i);
                    grid1[i, 0] = new SourceGrid.Cells.Cell(oViento.CarreraDesde, oEditorsSoloTexto);
                    grid1[i, 1] = new SourceGrid.Cells.Cell(oViento.VientoDesde, typeof(string));
                    grid1[i, 2] = new SourceGrid.Cells.Cell(oViento.Intensidad, typeof(string));
                    // Typed as decimal so the cell editor parses what is typed into a decimal.
                    grid1[i, 3] = new SourceGrid.Cells.Cell(oViento.Ajuste, typeof(decimal));
                    grid1[i, 4] = new SourceGrid.Cells.Cell(oViento.DireccionDesviacion, cmbbxDireccion);
                    grid1[i, 4].View = SourceGrid.Cells.Views.ComboBox.Default;
                    // Binds the row to its wind; the save loop reads it back from here.
                    grid1.Rows[i].RowSource = oViento;
                }

                // Run once after all rows exist, so column widths fit the full content.
                grid1.AutoSizeCells();

            }
            catch (Exceptions.ObrilinFuncException oEx)
            {
                throw oEx;
            }
            catch (Exceptions.ObrilinTechException oEx)
            {
                throw oEx;
            }
            catch (System.Exception oEx)
            {
                throw oEx;
            }
        }


        //Genero el documento pdf
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                // Any export error is shown with the prefix "Error al generar documento: ".
                Exportar_pdf();
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show("Error al generar documento: " + Ex.Message);
            }
        }
      
        private void Exportar_pdf()
        {
            try
            {
                Random generarNombre = new Random();
                // Landscape A4 with 10-point margins on every side.
                Document pdfDoc = new Document(PageSize.A4.Rotate(), 10f, 10f, 10f, 10f);
                // The path is relative to the working directory, so the Resultados folder must
                // already exist or the FileStream throws. Random.Next is never negative, giving a
                // name like Resultados\Obrilin123456.pdf.
                string nombreArchivo = "Resultados\\" + "Obrilin" + generarNombre.Next().ToString() + ".pdf";
                // The file is opened with read-write sharing, and this stream becomes the PDF
                // writer's output.
                System.IO.FileStream fichero = new System.IO.FileStream(nombreArchivo,
                    System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
                // Binds the document to the stream; it must precede Open, or nothing is written.
                PdfWriter oWriterPDF = PdfWriter.GetInstance(pdfDoc, fichero);

                pdfDoc.Open();
                
                Phrase frase1 = new Phrase("Administración de vientos");
                pdfDoc.Add(frase1);                

                // The wind table under the title: the grid's header row (row 0), then its rows in
                // the order the grid shows them.
                PdfPTable tabla = new PdfPTable(grid1.ColumnsCount);
                tabla.WidthPercentage = 100;
                // The first row added (the grid's header) is treated as the table header and
                // repeated on each page.
                tabla.HeaderRows = 1;
                for (int fila = 0; fila < grid1.RowsCount; fila++)
                    for (int columna = 0; columna < grid1.ColumnsCount; columna++)
                        tabla.AddCell(grid1[fila, columna] == null ? string.Empty : Convert.ToString(grid1[fila, columna].Value));
                pdfDoc.Add(tabla);

                // Finishes the PDF; it must come before the file is opened for viewing.
                pdfDoc.Close();               

                // Opens the new file with the default program for PDFs.
                System.Diagnostics.Process.Start(nombreArchivo);
                
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }
     
       #endregion
    }
}
