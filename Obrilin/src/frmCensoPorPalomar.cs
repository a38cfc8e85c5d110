/*
 * Windows Forms dialog that lists and edits the census of ring numbers for one tournament and one
 * loft. On load it shows both names, switches to single-entry mode and fills the grid through
 * CargarGrilla. CargarGrilla fetches the list from AdmCenso and ConfigurarGrilla rebuilds a
 * one-column grid, keeping each Censo in its row's RowSource. The Cargar button adds either one
 * ring or a from/to range through AdmActividad, and the Eliminar button removes the selected row's
 * Censo after a confirmation. Each change that succeeds reloads the grid, and every handler turns
 * exceptions into message boxes.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Obrilin.Entidades;
using DevAge.Drawing.VisualElements;
using DevAge.Drawing;
using Obrilin.Administradores.Entidad;
using Calnevik.Framework;
using Resultado = Calnevik.Framework.Resultado;
using Calnevik.WinControls.MessageBoxEx;
using Obrilin;
using Obrilin.Exceptions;
using Obrilin.Administradores.Actividad;

namespace Obrilin
{
    public class frmCensoPorPalomar : Calnevik.WinControls.CalnevikSoftForm
    {
        /// <summary>
        /// Tournament and loft given to the constructor; every load and insert filters by their
        /// ids.
        /// </summary>
        private Torneo objTorneo;
        private Palomar objPalomar;
        /// <summary>
        /// Last list loaded by CargarGrilla, replaced on each reload; grid row i shows element i-1.
        /// </summary>
        private List<Censo> arrCenso = new List<Censo>();
        /// <summary>
        /// Stores the tournament and loft after building the controls and hooks Load, so Form1_Load
        /// reads them only once the form is shown; a null argument surfaces there as the "Error
        /// Inesperado" message.
        /// </summary>
        public frmCensoPorPalomar(Torneo objTorneo, Palomar objPalomar)
        {
            try
            {
                InitializeComponent();
                this.Load += new EventHandler(Form1_Load);
                this.objTorneo = objTorneo;
                this.objPalomar = objPalomar;
            }
            catch (ObrilinFuncException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exTech)
            {
                MessageBox.Show(exTech.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Inesperado: " + ex.Message, "Obrilin");
            } 
        }

        /// <summary>
        /// Calls radioButton1_CheckedChanged directly, so the text boxes are set up for single
        /// entry whether or not setting Checked raises CheckedChanged; the handler ignores its
        /// arguments, so passing null is fine.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                radioButton1_CheckedChanged(null, null);
                radioButton1.Checked = true;
                txtTorne.Text = this.objTorneo.Nombre;
                txtPalomar.Text = this.objPalomar.Nombre;
                // Exceptions rethrown by CargarGrilla end in this method's catch blocks.
                CargarGrilla();
            }
            catch (ObrilinFuncException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exTech)
            {
                MessageBox.Show(exTech.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Inesperado: " + ex.Message, "Obrilin");
            } 

        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (ObrilinFuncException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exTech)
            {
                MessageBox.Show(exTech.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            } 
        }      

        /// <summary>
        /// Wired to btnEliminar's Click in InitializeComponent despite its name; it deletes the
        /// Censo stored in the selected row's RowSource.
        /// </summary>
        private void btnNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                SourceGrid.Grid.GridRow gridRow = this.grid1.CurrentRow;
                // With no selected row there is nothing to delete, so a functional exception shows
                // the prompt message instead.
                if (gridRow == null)
                    throw new ObrilinFuncException("Debe seleccionar la paloma que desea eliminar del censo.");

                Censo objCenso = (Censo)gridRow.RowSource;
                MessageBoxEx messageDialog = new MessageBoxEx();
                messageDialog.Text = "¿Esta seguro de eliminar la paloma del censo?";
                messageDialog.AddButton(new MessageBoxExButton("Si", "si"));
                messageDialog.AddButton(new MessageBoxExButton("No", "no"));

                // Show returns the value of the pressed button; only "si" deletes, so "no" or
                // closing the dialog leaves the census unchanged.
                string retorno = messageDialog.Show();

                if (retorno == "si")
                {
                    AdmCenso.EliminarCenso(objCenso);
                    // The grid is rebuilt from the store rather than removing the row locally,
                    // keeping rows and arrCenso aligned.
                    CargarGrilla();
                }
            }
            catch (ObrilinFuncException exFunc)
            {
                MessageBox.Show(exFunc.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exTech)
            {
                MessageBox.Show(exTech.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Inesperado: " + ex.Message, "Obrilin");
            } 
        }

        #region Atributos y propiedades
        System.ComponentModel.IContainer components = null;

        #region DesignerCode
        private Label label1;
        private PictureBox pictureBox1;
        private Calnevik.WinControls.CalnevikButton btnCancelar;
        private Calnevik.WinControls.CalnevikButton btnEliminar;
        private Label lblTorneo;
        private TextBox txtTorne;
        private Label txtTorneo;
        private SourceGrid.Grid grid1;
        private Label label2;
        private TextBox txtPalomar;
        private Label label3;
        private GroupBox groupBox1;
        private RadioButton radioButton1;
        private TextBox txtAnillo;
        private TextBox txtAnilloHasta;
        private TextBox txtAnilloDesde;
        private Label label6;
        private Label label5;
        private Label label4;
        private RadioButton radioButton2;
        private Calnevik.WinControls.CalnevikButton calnevikButton1;
        #endregion        
        #endregion

        #region Metodos
        /// <summary>
        /// Designer layout: the three ring text boxes start read-only and disabled until a mode
        /// handler unlocks them, and the two action buttons are hooked to btnNuevo_Click and
        /// calnevikButton1_Click here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtTorne = new System.Windows.Forms.TextBox();
            this.txtTorneo = new System.Windows.Forms.Label();
            this.btnCancelar = new Calnevik.WinControls.CalnevikButton();
            this.btnEliminar = new Calnevik.WinControls.CalnevikButton();
            this.grid1 = new SourceGrid.Grid();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPalomar = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.txtAnilloHasta = new System.Windows.Forms.TextBox();
            this.txtAnilloDesde = new System.Windows.Forms.TextBox();
            this.txtAnillo = new System.Windows.Forms.TextBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.calnevikButton1 = new Calnevik.WinControls.CalnevikButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(119, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(229, 24);
            this.label1.TabIndex = 8;
            this.label1.Text = "Censo del Campeonato";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.InitialImage = global::Obrilin.Properties.Resources.trofeo;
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
            this.btnCancelar.Location = new System.Drawing.Point(282, 523);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.OffsetPressedContent = true;
            this.btnCancelar.Size = new System.Drawing.Size(100, 24);
            this.btnCancelar.StretchImage = false;
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Salir";
            this.btnCancelar.TextDropShadow = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnEliminar
            // 
            this.btnEliminar.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnEliminar.FocusRectangleEnabled = true;
            this.btnEliminar.Image = null;
            this.btnEliminar.ImageBorderColor = System.Drawing.Color.White;
            this.btnEliminar.ImageBorderEnabled = false;
            this.btnEliminar.ImageDropShadow = true;
            this.btnEliminar.ImageFocused = null;
            this.btnEliminar.ImageInactive = null;
            this.btnEliminar.ImageMouseOver = null;
            this.btnEliminar.ImageNormal = null;
            this.btnEliminar.ImagePressed = null;
            this.btnEliminar.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnEliminar.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnEliminar.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnEliminar.Location = new System.Drawing.Point(19, 523);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.OffsetPressedContent = true;
            this.btnEliminar.Size = new System.Drawing.Size(85, 24);
            this.btnEliminar.StretchImage = false;
            this.btnEliminar.TabIndex = 2;
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.TextDropShadow = false;
            this.btnEliminar.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // grid1
            // 
            this.grid1.EnableSort = true;
            this.grid1.Location = new System.Drawing.Point(19, 294);
            this.grid1.Name = "grid1";
            this.grid1.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid1.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid1.Size = new System.Drawing.Size(213, 223);
            this.grid1.TabIndex = 32;
            this.grid1.TabStop = true;
            this.grid1.ToolTipText = "";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(16, 152);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 12);
            this.label2.TabIndex = 33;
            this.label2.Text = "Palomar";
            // 
            // txtPalomar
            // 
            this.txtPalomar.Location = new System.Drawing.Point(166, 146);
            this.txtPalomar.MaxLength = 100;
            this.txtPalomar.Name = "txtPalomar";
            this.txtPalomar.ReadOnly = true;
            this.txtPalomar.Size = new System.Drawing.Size(175, 23);
            this.txtPalomar.TabIndex = 34;
            this.txtPalomar.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(162, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 24);
            this.label3.TabIndex = 35;
            this.label3.Text = "Por Palomar";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.txtAnilloHasta);
            this.groupBox1.Controls.Add(this.txtAnilloDesde);
            this.groupBox1.Controls.Add(this.txtAnillo);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Location = new System.Drawing.Point(19, 175);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(363, 113);
            this.groupBox1.TabIndex = 36;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Cargar Censo";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(167, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 15);
            this.label6.TabIndex = 43;
            this.label6.Text = "Anillo";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(134, 85);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 15);
            this.label5.TabIndex = 42;
            this.label5.Text = "Anillo Hasta";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(134, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 15);
            this.label4.TabIndex = 41;
            this.label4.Text = "Anillo Desde";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(13, 53);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(91, 19);
            this.radioButton2.TabIndex = 40;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Carga Masiva";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // txtAnilloHasta
            // 
            this.txtAnilloHasta.Location = new System.Drawing.Point(208, 82);
            this.txtAnilloHasta.MaxLength = 100;
            this.txtAnilloHasta.Name = "txtAnilloHasta";
            this.txtAnilloHasta.ReadOnly = true;
            this.txtAnilloHasta.Size = new System.Drawing.Size(143, 23);
            this.txtAnilloHasta.TabIndex = 39;
            this.txtAnilloHasta.TabStop = false;
            // 
            // txtAnilloDesde
            // 
            this.txtAnilloDesde.Location = new System.Drawing.Point(208, 53);
            this.txtAnilloDesde.MaxLength = 100;
            this.txtAnilloDesde.Name = "txtAnilloDesde";
            this.txtAnilloDesde.ReadOnly = true;
            this.txtAnilloDesde.Size = new System.Drawing.Size(143, 23);
            this.txtAnilloDesde.TabIndex = 38;
            this.txtAnilloDesde.TabStop = false;
            // 
            // txtAnillo
            // 
            this.txtAnillo.Location = new System.Drawing.Point(208, 24);
            this.txtAnillo.MaxLength = 100;
            this.txtAnillo.Name = "txtAnillo";
            this.txtAnillo.ReadOnly = true;
            this.txtAnillo.Size = new System.Drawing.Size(143, 23);
            this.txtAnillo.TabIndex = 37;
            this.txtAnillo.TabStop = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(13, 24);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(104, 19);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Carga Individual";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // calnevikButton1
            // 
            this.calnevikButton1.BorderColor = System.Drawing.Color.DarkBlue;
            this.calnevikButton1.FocusRectangleEnabled = true;
            this.calnevikButton1.Image = null;
            this.calnevikButton1.ImageBorderColor = System.Drawing.Color.White;
            this.calnevikButton1.ImageBorderEnabled = false;
            this.calnevikButton1.ImageDropShadow = true;
            this.calnevikButton1.ImageFocused = null;
            this.calnevikButton1.ImageInactive = null;
            this.calnevikButton1.ImageMouseOver = null;
            this.calnevikButton1.ImageNormal = null;
            this.calnevikButton1.ImagePressed = null;
            this.calnevikButton1.InnerBorderColor = System.Drawing.Color.LightGray;
            this.calnevikButton1.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.calnevikButton1.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.calnevikButton1.Location = new System.Drawing.Point(297, 294);
            this.calnevikButton1.Name = "calnevikButton1";
            this.calnevikButton1.OffsetPressedContent = true;
            this.calnevikButton1.Size = new System.Drawing.Size(85, 24);
            this.calnevikButton1.StretchImage = false;
            this.calnevikButton1.TabIndex = 37;
            this.calnevikButton1.Text = "Cargar";
            this.calnevikButton1.TextDropShadow = false;
            this.calnevikButton1.Click += new System.EventHandler(this.calnevikButton1_Click);
            // 
            // frmCensoPorPalomar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(405, 561);
            this.Controls.Add(this.calnevikButton1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPalomar);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.txtTorne);
            this.Controls.Add(this.txtTorneo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "frmCensoPorPalomar";
            this.Text = "Censo del Campeonato Por Palomar";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Implementacion
        /// <summary>
        /// Replaces arrCenso with the loft's census for this tournament, then redraws the grid;
        /// exceptions are rethrown so the calling handler's catch blocks report them.
        /// </summary>
        private void CargarGrilla()
        {
            try
            {
                this.arrCenso = null;
                this.arrCenso = AdmCenso.ObtenerCensoPorPalomar(this.objTorneo.IdTorneo, objPalomar.IdPalomar);
                ConfigurarGrilla();
            }
            catch (ObrilinFuncException exFunc)
            {
                throw exFunc;
            }
            catch (ObrilinTechException exTech)
            {
                throw exTech;
            }
            catch (Exception exGen)
            {
                throw exGen;
            }
        }

        /// <summary>
        /// Row 0 is the header and data rows start at 1, so with three entries rows 1, 2 and 3 show
        /// arrCenso[0], [1] and [2]; an empty list leaves only the header.
        /// </summary>
        private void ConfigurarGrilla()
        {
            // Clearing also removes the header row, which is why it is inserted again below.
            this.grid1.Rows.Clear();

            SourceGrid.Cells.Views.ColumnHeader columnBase = new SourceGrid.Cells.Views.ColumnHeader();

            DevAge.Drawing.VisualElements.ColumnHeader vHeaderBackground = new DevAge.Drawing.VisualElements.ColumnHeader();
            vHeaderBackground.BackColor = Color.LightBlue;
            vHeaderBackground.Border = DevAge.Drawing.RectangleBorder.NoBorder;
            columnBase.Background = vHeaderBackground;

            columnBase.ForeColor = Color.Black;

            //Cabecera de Columna   
            this.grid1.ColumnsCount = 1;
            this.grid1.Rows.Insert(0);

            this.grid1[0, 0] = new SourceGrid.Cells.ColumnHeader("Nro Paloma");
            this.grid1[0, 0].View = columnBase;
            this.grid1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grid1.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid1.Selection.EnableMultiSelection = false;

            // One editor with EditableMode.None is shared by every data cell, making the ring
            // numbers read-only in the grid.
            SourceGrid.Cells.Editors.EditorBase disableIntEditor = new SourceGrid.Cells.Editors.EditorBase(typeof(string));
            disableIntEditor.EditableMode = SourceGrid.EditableMode.None;

            for (int i = 1; i < this.arrCenso.Count + 1; i++)
            {
                Censo objCenso = this.arrCenso[i - 1];
                this.grid1.Rows.Insert(i);
                this.grid1[i, 0] = new SourceGrid.Cells.Cell(objCenso.NroPaloma.ToString(), disableIntEditor);
                // The Censo kept here is what btnNuevo_Click casts back and deletes.
                this.grid1.Rows[i].RowSource = objCenso;
            }

            this.grid1.AutoSizeCells();            
        }
        #endregion

        /// <summary>
        /// Single-entry mode: unlocks txtAnillo and clears and locks both range boxes; it does not
        /// look at sender or Checked, so it runs the same whichever way the button's state changed.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            this.txtAnillo.Enabled = true;
            this.txtAnillo.ReadOnly = false;
            this.txtAnilloDesde.Enabled = false;
            this.txtAnilloDesde.Text = string.Empty;
            this.txtAnilloDesde.ReadOnly = true;
            this.txtAnilloHasta.Enabled = false;
            this.txtAnilloHasta.Text = string.Empty;
            this.txtAnilloHasta.ReadOnly = true;
        }

        /// <summary>
        /// Range mode: clears and locks txtAnillo and unlocks the from/to boxes, again without
        /// checking the button's state.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            this.txtAnillo.Enabled = false;
            this.txtAnillo.ReadOnly = true;
            this.txtAnillo.Text = string.Empty;
            this.txtAnilloDesde.Enabled = true;
            this.txtAnilloDesde.ReadOnly = false;
            this.txtAnilloHasta.Enabled = true;
            this.txtAnilloHasta.ReadOnly = false;
        }

        /// <summary>
        /// Adds to the census according to the checked mode; each validation throws a functional
        /// exception, so the first failed check shows its message and nothing is inserted.
        /// </summary>
        private void calnevikButton1_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.radioButton1.Checked)
                {
                    // The empty check comes before the numeric check so a blank box gets its own
                    // message.
                    if (this.txtAnillo.Text == string.Empty)
                        throw new ObrilinFuncException("Debe Ingresar el anillo de la paloma");

                    if (!Utiles.EsNumerico(this.txtAnillo.Text))
                        throw new ObrilinFuncException("El anillo de la paloma debe ser un número.");

                    // Convert.ToInt32 throws OverflowException for digits beyond the Int32 range,
                    // which ends in the general catch.
                    Censo objCenso = new Censo(0, Convert.ToInt32(this.txtAnillo.Text), this.objTorneo.IdTorneo, this.objPalomar.IdPalomar);

                    AdmActividad.InsertarPalomaCenso(objCenso);

                    this.CargarGrilla();
                    // Cleared only after the insert and reload succeed, because an exception skips
                    // this line and leaves the text for correction.
                    this.txtAnillo.Text = string.Empty;
                }
                else
                {
                    if (this.txtAnilloDesde.Text == string.Empty)
                        throw new ObrilinFuncException("Debe Ingresar el anillo de la paloma desde");

                    if (this.txtAnilloHasta.Text == string.Empty)
                        throw new ObrilinFuncException("Debe Ingresar el anillo de la paloma hasta");

                    if (!Utiles.EsNumerico(this.txtAnilloDesde.Text))
                        throw new ObrilinFuncException("El anillo de la paloma desde debe ser un número.");

                    if (!Utiles.EsNumerico(this.txtAnilloHasta.Text))
                        throw new ObrilinFuncException("El anillo de la paloma hasta debe ser un número.");


                    // The whole range is sent in one call, which reports problems through the
                    // returned Resultado instead of throwing.
                    Resultado result = AdmActividad.InsertarPalomasCensoDesdeHasta(Convert.ToInt32(this.txtAnilloDesde.Text), Convert.ToInt32(this.txtAnilloHasta.Text), this.objTorneo.IdTorneo, objPalomar.IdPalomar);

                    // On success both boxes are cleared and the grid reloaded; on failure the
                    // input stays and the grid is not reloaded.
                    if (result.ResultadoOK)
                    {
                        this.txtAnilloDesde.Text = string.Empty;
                        this.txtAnilloHasta.Text = string.Empty;
                        this.CargarGrilla();
                    }
                    else
                    {
                        MessageBoxEx messageDialog = new MessageBoxEx();
                        messageDialog.Caption = "Obrilin";
                        // Set before MensajesErrorToString is read, so the listed errors are
                        // joined with a line break.
                        result.SeparadorDeMensajes = " \n";

                        messageDialog.Text = "No se puede realizar la carga masiva ya que existen errores. ";
                        messageDialog.AddTexto(new MessageBoxExText("Errores", result.MensajesErrorToString));
                        messageDialog.Show();
                    }
                }
            }
            catch (ObrilinFuncException exFunc)
            {
                MessageBox.Show(exFunc.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exTech)
            {
                MessageBox.Show(exTech.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Inesperado: " + ex.Message, "Obrilin");
            } 
        }
    }
}
