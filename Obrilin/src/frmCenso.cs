/*
 * Shows a Torneo's name and a one-column, read-only grid of the active Palomar entries, and opens
 * a per-Palomar census dialog for the selected row. The constructor stores the Torneo and
 * subscribes to Load. On load, the name goes into the read-only text box, CargarGrilla fetches the
 * active Palomar list into arrSource, and ConfigurarGrilla builds the rows. Each row carries its
 * Palomar as RowSource, and btnNuevo_Click reads it back and hands it, with the Torneo, to
 * frmCensoPorPalomar. The event handlers show exceptions in message boxes, while CargarGrilla
 * passes them up to Form1_Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obrilin.Entidades;
using Obrilin.Administradores.Actividad;
using Obrilin.Exceptions;
using Obrilin.Administradores.Entidad;
using Calnevik.Exceptions;
using Calnevik.WinControls;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Virtual;
using SourceGrid.Cells.Models;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Controllers;


namespace Obrilin
{
    public class frmCenso : CalnevikSoftForm
    {
        #region Atributos
        /// <summary>
        /// Set once in the constructor, shown on load, and passed to every frmCensoPorPalomar
        /// opened from this form.
        /// </summary>
        private Torneo objTorneo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Calnevik.WinControls.CalnevikButton btnCancelar;
        private Calnevik.WinControls.CalnevikButton btnNuevo;
        private System.Windows.Forms.Label lblTorneo;
        private System.Windows.Forms.TextBox txtTorne;
        private System.Windows.Forms.Label txtTorneo;
        private SourceGrid.Grid grid1;
        /// <summary>
        /// CargarGrilla replaces this list. Grid row r shows element r-1, because row 0 is the
        /// header.
        /// </summary>
        private List<Palomar> arrSource = new List<Palomar>();
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor

        public frmCenso(Torneo objTorneo)
        {
            try
            {
                InitializeComponent();
                // The grid fills in Form1_Load rather than here, so objTorneo is already assigned
                // when the form is shown.
                this.Load += new System.EventHandler(this.Form1_Load);
                this.objTorneo = objTorneo;
            }
            catch (ObrilinFuncException mExc)
            {
                MessageBox.Show(mExc.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException mtExc)
            {
                MessageBox.Show(mtExc.MensajePublico, "Obrilin");
            }
            catch (Exception exc)
            {
                MessageBox.Show("Error Inesperado: " + exc.Message, "Obrilin");
            }
        }

        #endregion

        #region Diseño

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtTorne = new System.Windows.Forms.TextBox();
            this.txtTorneo = new System.Windows.Forms.Label();
            this.btnCancelar = new Calnevik.WinControls.CalnevikButton();
            this.btnNuevo = new Calnevik.WinControls.CalnevikButton();
            this.grid1 = new SourceGrid.Grid();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(119, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(232, 24);
            this.label1.TabIndex = 8;
            this.label1.Text = "Censo Por Campeonato";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.InitialImage = Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.Location = new System.Drawing.Point(19, 29);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(78, 72);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // txtTorne
            // 
            this.txtTorne.Location = new System.Drawing.Point(167, 117);
            this.txtTorne.MaxLength = 100;
            this.txtTorne.Name = "txtTorne";
            this.txtTorne.ReadOnly = true;
            this.txtTorne.Size = new System.Drawing.Size(175, 23);
            this.txtTorne.TabIndex = 30;
            this.txtTorne.TabStop = false;
            // 
            // txtTorneo
            // 
            this.txtTorneo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTorneo.Location = new System.Drawing.Point(16, 121);
            this.txtTorneo.Name = "txtTorneo";
            this.txtTorneo.Size = new System.Drawing.Size(199, 16);
            this.txtTorneo.TabIndex = 31;
            this.txtTorneo.Text = "Censo del campeonato";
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
            this.btnCancelar.Location = new System.Drawing.Point(233, 417);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.OffsetPressedContent = true;
            this.btnCancelar.Size = new System.Drawing.Size(100, 24);
            this.btnCancelar.StretchImage = false;
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Salir";
            this.btnCancelar.TextDropShadow = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnNuevo
            // 
            this.btnNuevo.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnNuevo.FocusRectangleEnabled = true;
            this.btnNuevo.Image = null;
            this.btnNuevo.ImageBorderColor = System.Drawing.Color.White;
            this.btnNuevo.ImageBorderEnabled = false;
            this.btnNuevo.ImageDropShadow = true;
            this.btnNuevo.ImageFocused = null;
            this.btnNuevo.ImageInactive = null;
            this.btnNuevo.ImageMouseOver = null;
            this.btnNuevo.ImageNormal = null;
            this.btnNuevo.ImagePressed = null;
            this.btnNuevo.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnNuevo.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnNuevo.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnNuevo.Location = new System.Drawing.Point(15, 417);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.OffsetPressedContent = true;
            this.btnNuevo.Size = new System.Drawing.Size(148, 24);
            this.btnNuevo.StretchImage = false;
            this.btnNuevo.TabIndex = 2;
            this.btnNuevo.Text = "Cargar Censo Por Palomar";
            this.btnNuevo.TextDropShadow = false;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // grid1
            // 
            this.grid1.EnableSort = true;
            this.grid1.Location = new System.Drawing.Point(82, 150);
            this.grid1.Name = "grid1";
            this.grid1.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid1.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid1.Size = new System.Drawing.Size(213, 261);
            this.grid1.TabIndex = 32;
            this.grid1.TabStop = true;
            this.grid1.ToolTipText = "";
            // 
            // frmCenso
            // 
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(384, 484);
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.btnNuevo);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.txtTorne);
            this.Controls.Add(this.txtTorneo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmCenso";
            this.Text = "Censo Por Campeonato";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Metodos
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // If objTorneo is null, the NullReferenceException is caught by the generic
                // handler and the grid is not loaded.
                txtTorne.Text = objTorneo.Nombre;          
                CargarGrilla();
            }
            catch (ObrilinFuncException mExc)
            {
                MessageBox.Show(mExc.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException mtExc)
            {
                MessageBox.Show(mtExc.MensajePublico, "Obrilin");
            }
            catch (Exception exc)
            {
                MessageBox.Show("Error Inesperado: " + exc.Message, "Obrilin");
            }
        }
        //Cierra el formulario
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (ObrilinFuncException mExc)
            {
                MessageBox.Show(mExc.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException mtExc)
            {
                MessageBox.Show(mtExc.MensajePublico, "Obrilin");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Obrilin");
            }
        }       
        private void btnNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                
                // CurrentRow is null when no row is selected, which becomes the functional message
                // below.
                Grid.GridRow gridRow = (Grid.GridRow)grid1.CurrentRow;

                if (gridRow == null)
                    throw new ObrilinFuncException("Debe seleccionar un palomar al cual le cargará el censo");

                // ConfigurarGrilla stored the Palomar entity as RowSource, so this cast recovers
                // the object behind the selected name.
                Palomar objPalomar = (Palomar)gridRow.RowSource;
                frmCensoPorPalomar frmCensoPorPalomar = new frmCensoPorPalomar(objTorneo, objPalomar);
                // ShowDialog blocks until the census dialog closes. The grid is not reloaded
                // afterwards.
                frmCensoPorPalomar.ShowDialog();

            }
            catch (ObrilinFuncException mExc)
            {
                MessageBox.Show(mExc.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException mtExc)
            {
                MessageBox.Show(mtExc.MensajePublico, "Obrilin");
            }
            catch (Exception exc)
            {
                MessageBox.Show("Error Inesperado: " + exc.Message, "Obrilin");
            }
        }


        private void CargarGrilla()
        {
            try
            {
                arrSource = null; ;
                // Replaces any previous list with the active Palomar entries before the grid is
                // built from it.
                arrSource = AdmPalomares.ObtenerPalomaresActivos();
                ConfigurarGrilla();
            }
            catch (ObrilinFuncException mExc)
            {
                // These rethrows send errors to Form1_Load, which displays them.
                throw mExc;
            }
            catch (ObrilinTechException mtExc)
            {
                throw mtExc;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        private void ConfigurarGrilla()
        {
            // Preparo la grilla
            // Estilo para los encabezados
            SourceGrid.Cells.Views.ColumnHeader columnHeaderStyle = new SourceGrid.Cells.Views.ColumnHeader();
            // This visual element gives the header cell a light blue background with no border.
            DevAge.Drawing.VisualElements.ColumnHeader backg = new DevAge.Drawing.VisualElements.ColumnHeader();
            backg.BackColor = Color.LightBlue;
            backg.Border = DevAge.Drawing.RectangleBorder.NoBorder;
            columnHeaderStyle.Background = backg;
            columnHeaderStyle.ForeColor = Color.Black;

            // La grilla tendrá 1 columna
            grid1.ColumnsCount = 1;            
            // Row 0 holds the header. FixedRows = 1 keeps it in place while data rows scroll.
            grid1.Rows.Insert(0); // Una linea para los títulos
            grid1.FixedRows = 1;
            // Insertamos los títulos

            // Columna 0
            grid1[0, 0] = new SourceGrid.Cells.ColumnHeader("Nombre del Palomar");
            grid1[0, 0].View = columnHeaderStyle;
            // Configuramos el estilo de la grilla
            grid1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;            
            // Whole-row, single selection makes CurrentRow identify exactly one Palomar for
            // btnNuevo_Click.
            grid1.SelectionMode = GridSelectionMode.Row;
            grid1.Selection.EnableMultiSelection = false;            
            // Editor
            EditorBase editor = new EditorBase(typeof(string));
            // EditableMode.None makes every data cell read-only. One editor instance is shared by
            // all rows.
            editor.EditableMode = EditableMode.None;           
            // Data rows run from 1 to arrSource.Count. For example, three Palomar entries fill
            // rows 1, 2 and 3 from indices 0, 1 and 2. An empty list leaves only the header row.
            int r = 1;
            

            // Filas
            // r es la fila
            for (r = 1; r <= arrSource.Count; r++)
            {
                // Obtenemos la entidad
                Palomar palomar = arrSource[r-1];             
                // Inserto la fila en el grid
                grid1.Rows.Insert(r);

                // Insertamos los datos de la entidad en la grilla

                grid1[r, 0] = new SourceGrid.Cells.Cell(palomar.Nombre, editor);
               
                // Links the row to its entity so a selection can be mapped back to a Palomar.
                grid1.Rows[r].RowSource = palomar;
            }
            // Runs after every row is inserted, so the column width fits the longest name.
            grid1.AutoSizeCells();
        }
        #endregion
    }
}
