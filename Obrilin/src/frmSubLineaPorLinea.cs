using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Calnevik.Exceptions;
using Calnevik.Framework;
using Resultado = Obrilin.Entidades.Resultado;
using Calnevik.WinControls;
using Calnevik.WinControls.MessageBoxEx;
using Obrilin.Administradores.Actividad;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Obrilin.Exceptions;
using System.Drawing.Printing;

namespace Obrilin
{
    public class frmSubLineaPorLinea : CalnevikSoftForm
    {
        private Linea objLinea;
        private Torneo objTorneo;
        private RadGridView radGridView1;
        private CalnevikButton radButton1;
        private CalnevikButton btnCarreras;
        private CalnevikButton btnTablaDePosiciones;
        private CalnevikButton btnGuardar;
        private Label label1;
        private PictureBox pictureBox1;
        private CalnevikButton btnCancelar;
        private CalnevikButton btnNuevo;
        private Label lblTorneo;
        private System.Windows.Forms.TextBox txtLinea;
        private System.Windows.Forms.Label lblLinea;
        private System.Windows.Forms.TextBox txtTorne;
        private System.Windows.Forms.Label txtTorneo;
        /// <summary>
        /// This holds the SubLinea objects bound to the grid. CargarGrilla replaces it with the
        /// list from AdmSubLineas, and Nuevo appends to it.
        /// </summary>
        private System.Collections.ArrayList arrSource = new ArrayList();
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmSubLineaPorLinea(int idLinea)
        {
            try
            {
                this.InitializeComponent();

                this.radGridView1.GridElement.RowHeight = 18;

                this.Load += new EventHandler(this.Form1_Load);

                // The line is loaded first because its IdTorneo is needed to fetch the tournament.
                // A failure is only reported in a message box, so the form still opens with
                // whichever object is still null.
                this.objLinea = AdmLineas.ObtenerLineaPorId(idLinea);

                this.objTorneo = AdmTorneos.ObtenerTorneoPorId(objLinea.IdTorneo);
                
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

        public Linea ObjLinea
        {
            get { return this.objLinea; }
            set { this.objLinea = value; }
        }

        public Torneo ObjTorneo
        {
            get { return this.objTorneo; }
            set { this.objTorneo = value; }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            GridViewTextBoxColumn gridViewTextBoxColumn1 = new GridViewTextBoxColumn();
            GridViewComboBoxColumn gridViewComboBoxColumn1 = new GridViewComboBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn2 = new GridViewTextBoxColumn();
            this.radGridView1 = new RadGridView();
            this.radButton1 = new CalnevikButton();
            this.btnCarreras = new CalnevikButton();
            this.btnTablaDePosiciones = new CalnevikButton();
            this.lblTorneo = new System.Windows.Forms.Label();
            this.btnGuardar = new CalnevikButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtLinea = new System.Windows.Forms.TextBox();
            this.lblLinea = new System.Windows.Forms.Label();
            this.txtTorne = new System.Windows.Forms.TextBox();
            this.txtTorneo = new System.Windows.Forms.Label();
            this.btnCancelar = new CalnevikButton();
            this.btnNuevo = new CalnevikButton();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // radGridView1
            // 
            this.radGridView1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(191)), ((System.Byte)(219)), ((System.Byte)(255)));
            this.radGridView1.Cursor = System.Windows.Forms.Cursors.Default;
            // 
            // 
            // 
            this.radGridView1.EnableHotTracking = false;
            this.radGridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radGridView1.ForeColor = System.Drawing.Color.Black;
            this.radGridView1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radGridView1.Location = new System.Drawing.Point(12, 116);
            // 
            // 
            // 
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.AllowDeleteRow = false;
            gridViewTextBoxColumn1.FieldName = "idSubLinea";
            gridViewTextBoxColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn1.HeaderText = "Id Sub-Línea";
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "IdSubLinea";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 76;
            gridViewComboBoxColumn1.FieldName = "Nombre";
            gridViewComboBoxColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewComboBoxColumn1.HeaderText = "Nombre";
            gridViewComboBoxColumn1.Name = "Nombre";
            gridViewComboBoxColumn1.Width = 220;
            gridViewComboBoxColumn1.DisplayMember = null;
            gridViewComboBoxColumn1.ValueMember = null;
            gridViewTextBoxColumn2.FieldName = "Descripcion";
            gridViewTextBoxColumn2.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn2.HeaderText = "Descripción";
            gridViewTextBoxColumn2.Name = "Descripcion";
            gridViewTextBoxColumn2.Width = 320;
            this.radGridView1.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewComboBoxColumn1,
            gridViewTextBoxColumn2});
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radGridView1.RootElement.ForeColor = System.Drawing.Color.Black;
            this.radGridView1.RootElement.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.ShowGroupPanel = false;
            this.radGridView1.Size = new System.Drawing.Size(561, 224);
            this.radGridView1.TabIndex = 0;
            this.radGridView1.Text = "radGridView1";
            // 
            // radButton1
            // 
            this.radButton1.BorderColor = System.Drawing.Color.DarkBlue;
            this.radButton1.FocusRectangleEnabled = true;
            this.radButton1.Image = null;
            this.radButton1.ImageBorderColor = System.Drawing.Color.White;
            this.radButton1.ImageBorderEnabled = false;
            this.radButton1.ImageDropShadow = true;
            this.radButton1.ImageFocused = null;
            this.radButton1.ImageInactive = null;
            this.radButton1.ImageMouseOver = null;
            this.radButton1.ImageNormal = null;
            this.radButton1.ImagePressed = null;
            this.radButton1.InnerBorderColor = System.Drawing.Color.LightGray;
            this.radButton1.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.radButton1.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.radButton1.Location = new System.Drawing.Point(326, 350);
            this.radButton1.Name = "radButton1";
            this.radButton1.OffsetPressedContent = true;
            this.radButton1.Size = new System.Drawing.Size(60, 24);
            this.radButton1.StretchImage = false;
            this.radButton1.TabIndex = 1;
            this.radButton1.Text = "Eliminar";
            this.radButton1.TextDropShadow = false;
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // btnCarreras
            // 
            this.btnCarreras.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnCarreras.FocusRectangleEnabled = true;
            this.btnCarreras.Image = null;
            this.btnCarreras.ImageBorderColor = System.Drawing.Color.White;
            this.btnCarreras.ImageBorderEnabled = false;
            this.btnCarreras.ImageDropShadow = true;
            this.btnCarreras.ImageFocused = null;
            this.btnCarreras.ImageInactive = null;
            this.btnCarreras.ImageMouseOver = null;
            this.btnCarreras.ImageNormal = null;
            this.btnCarreras.ImagePressed = null;
            this.btnCarreras.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnCarreras.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnCarreras.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnCarreras.Location = new System.Drawing.Point(126, 350);
            this.btnCarreras.Name = "btnCarreras";
            this.btnCarreras.OffsetPressedContent = true;
            this.btnCarreras.Size = new System.Drawing.Size(132, 24);
            this.btnCarreras.StretchImage = false;
            this.btnCarreras.TabIndex = 2;
            this.btnCarreras.Text = "Carreras de la Categoría";
            this.btnCarreras.TextDropShadow = false;
            this.btnCarreras.Click += new System.EventHandler(this.btnDetalle_Click);
            // 
            // btnTablaDePosiciones
            // 
            this.btnTablaDePosiciones.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnTablaDePosiciones.FocusRectangleEnabled = true;
            this.btnTablaDePosiciones.Image = null;
            this.btnTablaDePosiciones.ImageBorderColor = System.Drawing.Color.White;
            this.btnTablaDePosiciones.ImageBorderEnabled = false;
            this.btnTablaDePosiciones.ImageDropShadow = true;
            this.btnTablaDePosiciones.ImageFocused = null;
            this.btnTablaDePosiciones.ImageInactive = null;
            this.btnTablaDePosiciones.ImageMouseOver = null;
            this.btnTablaDePosiciones.ImageNormal = null;
            this.btnTablaDePosiciones.ImagePressed = null;
            this.btnTablaDePosiciones.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnTablaDePosiciones.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnTablaDePosiciones.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnTablaDePosiciones.Location = new System.Drawing.Point(12, 350);
            this.btnTablaDePosiciones.Name = "btnTablaDePosiciones";
            this.btnTablaDePosiciones.OffsetPressedContent = true;
            this.btnTablaDePosiciones.Size = new System.Drawing.Size(111, 24);
            this.btnTablaDePosiciones.StretchImage = false;
            this.btnTablaDePosiciones.TabIndex = 3;
            this.btnTablaDePosiciones.Text = "Tabla de Posiciones";
            this.btnTablaDePosiciones.TextDropShadow = false;
            this.btnTablaDePosiciones.Click += new System.EventHandler(this.btnTablaDePosiciones_Click);
            // 
            // lblTorneo
            // 
            this.lblTorneo.Location = new System.Drawing.Point(0, 0);
            this.lblTorneo.Name = "lblTorneo";
            this.lblTorneo.Size = new System.Drawing.Size(2, 2);
            this.lblTorneo.TabIndex = 0;
            // 
            // btnGuardar
            // 
            this.btnGuardar.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnGuardar.FocusRectangleEnabled = true;
            this.btnGuardar.Image = null;
            this.btnGuardar.ImageBorderColor = System.Drawing.Color.White;
            this.btnGuardar.ImageBorderEnabled = false;
            this.btnGuardar.ImageDropShadow = true;
            this.btnGuardar.ImageFocused = null;
            this.btnGuardar.ImageInactive = null;
            this.btnGuardar.ImageMouseOver = null;
            this.btnGuardar.ImageNormal = null;
            this.btnGuardar.ImagePressed = null;
            this.btnGuardar.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnGuardar.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnGuardar.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnGuardar.Location = new System.Drawing.Point(451, 350);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.OffsetPressedContent = true;
            this.btnGuardar.Size = new System.Drawing.Size(60, 24);
            this.btnGuardar.StretchImage = false;
            this.btnGuardar.TabIndex = 2;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.TextDropShadow = false;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.Location = new System.Drawing.Point(122, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(288, 24);
            this.label1.TabIndex = 32;
            this.label1.Text = "Administracion de Categorías";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.InitialImage = global::Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.Location = new System.Drawing.Point(24, 33);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(78, 72);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 31;
            this.pictureBox1.TabStop = false;
            // 
            // txtLinea
            // 
            this.txtLinea.Location = new System.Drawing.Point(395, 93);
            this.txtLinea.MaxLength = 100;
            this.txtLinea.Name = "txtLinea";
            this.txtLinea.ReadOnly = true;
            this.txtLinea.Size = new System.Drawing.Size(175, 23);
            this.txtLinea.TabIndex = 34;
            this.txtLinea.TabStop = false;
            // 
            // lblLinea
            // 
            this.lblLinea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblLinea.Location = new System.Drawing.Point(296, 93);
            this.lblLinea.Name = "lblLinea";
            this.lblLinea.Size = new System.Drawing.Size(52, 18);
            this.lblLinea.TabIndex = 36;
            this.lblLinea.Text = "Línea";
            // 
            // txtTorne
            // 
            this.txtTorne.Location = new System.Drawing.Point(395, 73);
            this.txtTorne.MaxLength = 100;
            this.txtTorne.Name = "txtTorne";
            this.txtTorne.ReadOnly = true;
            this.txtTorne.Size = new System.Drawing.Size(175, 23);
            this.txtTorne.TabIndex = 33;
            this.txtTorne.TabStop = false;
            // 
            // txtTorneo
            // 
            this.txtTorneo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtTorneo.Location = new System.Drawing.Point(296, 73);
            this.txtTorneo.Name = "txtTorneo";
            this.txtTorneo.Size = new System.Drawing.Size(90, 16);
            this.txtTorneo.TabIndex = 35;
            this.txtTorneo.Text = "Campeonato";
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
            this.btnCancelar.Location = new System.Drawing.Point(514, 350);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.OffsetPressedContent = true;
            this.btnCancelar.Size = new System.Drawing.Size(59, 24);
            this.btnCancelar.StretchImage = false;
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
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
            this.btnNuevo.Location = new System.Drawing.Point(388, 350);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.OffsetPressedContent = true;
            this.btnNuevo.Size = new System.Drawing.Size(60, 24);
            this.btnNuevo.StretchImage = false;
            this.btnNuevo.TabIndex = 2;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.TextDropShadow = false;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // frmSubLineaPorLinea
            // 
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(586, 382);
            this.Controls.Add(this.btnNuevo);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnTablaDePosiciones);
            this.Controls.Add(this.txtLinea);
            this.Controls.Add(this.lblLinea);
            this.Controls.Add(this.btnCarreras);
            this.Controls.Add(this.txtTorne);
            this.Controls.Add(this.radGridView1);
            this.Controls.Add(this.txtTorneo);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmSubLineaPorLinea";
            this.Text = "Categorías por Línea";
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                ((GridViewComboBoxColumn)this.radGridView1.Columns["Nombre"]).DataSource = Calnevik.Framework.Enumeraciones.ObtenerArrayListFromEnum(typeof(Linea.TipoLineas));
                ((GridViewComboBoxColumn)this.radGridView1.Columns["Nombre"]).DisplayMember = "Value";
                ((GridViewComboBoxColumn)this.radGridView1.Columns["Nombre"]).ValueMember = "Value";

                // objTorneo and objLinea are set in the constructor. If loading them failed there,
                // they stay null and this line throws; the catch below shows that message.
                this.txtTorne.Text = objTorneo.Nombre;
                this.txtLinea.Text = objLinea.Nombre;
                CargarGrilla();

                // A cell spacing of -1 makes neighbouring cell borders overlap instead of doubling
                // up.
                this.radGridView1.GridElement.CellSpacing = -1;
                this.radGridView1.GridElement.Text = "";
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

        private void btnDetalle_Click(object sender, EventArgs e)
        {
            try
            {
                if(this.radGridView1.CurrentRow == null)
                    MessageBox.Show("Debe seleccionar una Categoría", "Obrilin");
                else
                {
                    // The selected row's bound item is cast straight to SubLinea. This relies on
                    // the grid always being bound to the list of SubLinea objects built by
                    // CargarGrilla or Nuevo.
                    SubLinea subLinea = (SubLinea)this.radGridView1.CurrentRow.DataBoundItem;
                    Obrilin.frmCarrerasPorSubLinea frm = new frmCarrerasPorSubLinea(subLinea.IdSubLinea);
                    frm.StartPosition = FormStartPosition.CenterParent;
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

        private void radButton1_Click(object sender, EventArgs e)
        {
            try
            {
                if(this.radGridView1.CurrentRow == null)
                    MessageBox.Show("Debe seleccionar una Categoría", "Obrilin");
                else
                {
                    DialogResult resultado = MessageBox.Show("¿Desea Eliminar la Categoría seleccionada?","Obrilin", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if(resultado == DialogResult.OK)
                    {
                        // A row that was added with Nuevo has not been saved yet, so its
                        // idSubLinea cell holds 0. Only rows with a stored id reach the
                        // delete path.
                        if(Convert.ToInt32(this.radGridView1.CurrentRow.Cells["idSubLinea"].Value) != 0)
                        {
                            SubLinea subLinea = (SubLinea)this.radGridView1.CurrentRow.DataBoundItem;
                        
                            // The DataTable is only used to count rows. The result-type name is
                            // passed as its enum string.
                            DataTable dt = AdmResultados.ObtenerPosicionesPorSubLinea(subLinea.IdSubLinea, Resultado.TipoDeResultado.Campeonato.ToString());

                            // The prompt is built before the count check but is only shown when
                            // results exist.
                            MessageBoxEx msgboxex = new MessageBoxEx("La Categoría tiene carreras calculadas, ¿Desea eliminarla de todas formas? ", "Obrilin");
                        
                            msgboxex.AddButton(new MessageBoxExButton("Si", "si"));
                            msgboxex.AddButton(new MessageBoxExButton("No", "no"));

                            bool deleteSubLinea = true;

                            // Results come back for this category only under the championship
                            // result type. Any returned row means computed results exist, so the
                            // extra Si/No prompt is shown. An empty table deletes without a second
                            // question.
                            if (dt.Rows.Count != 0)
                            {
                                deleteSubLinea = false;
                                // Only the "si" button value confirms the delete. Closing the box
                                // or pressing No leaves the category in place.
                                if (msgboxex.Show() == "si")
                                {
                                    deleteSubLinea = true;
                                }
                            }

                            if (deleteSubLinea)
                            {
                                AdmActividad.EliminarSubLinea(subLinea);

                                MessageBox.Show("La Categoría se eliminó exitosamente", "Obrilin");
                                // After a delete the grid is reloaded from storage, which adds the
                                // placeholder row again if that was the last category.
                                CargarGrilla();
                            }
                        }
                        else
                            MessageBox.Show("No se puede eliminar la Categoría ya que la misma no se encuentra guardada", "Obrilin");
                    }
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

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                if(this.radGridView1.CurrentRow == null)
                    MessageBox.Show("Debe seleccionar una Categoría", "Obrilin");
                else
                {
                    DialogResult resultado = MessageBox.Show("¿Desea guardar los cambios realizados?","Obrilin", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if(resultado == DialogResult.OK)
                    {
                        SubLinea subLinea = (SubLinea)this.radGridView1.CurrentRow.DataBoundItem;
                        // Both owner ids are copied from the current line just before saving. A
                        // new row has no line or tournament of its own until this point.
                        subLinea.IdLinea = this.ObjLinea.IdLinea;
                        subLinea.IdTorneo = objLinea.IdTorneo;

                        // An IdSubLinea of 0 marks a row that has never been stored, such as the
                        // placeholder from Nuevo or from an empty load, so it is inserted. Any
                        // other id is updated in place.
                        if(subLinea.IdSubLinea == 0)
                        {
                            AdmSubLineas.InsertarSubLinea(subLinea);
                            MessageBox.Show("La nueva Categoría se guardó exitosamente", "Obrilin");
                        }
                        else
                        {
                            AdmSubLineas.ModificarSubLinea(subLinea);
                            MessageBox.Show("Se realizó la modificación exitosamente", "Obrilin");
                        }
                        // Only after a save; cancelling the confirmation keeps unsaved edits and
                        // Nuevo rows.
                        CargarGrilla();
                    }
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

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancelar just reloads from storage, so unsaved grid edits and Nuevo rows are
                // dropped.
                CargarGrilla();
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

        private void btnTablaDePosiciones_Click(object sender, EventArgs e)
        {
            try
            {
                if(this.radGridView1.CurrentRow == null)
                    MessageBox.Show("Debe seleccionar una Categoría", "Obrilin");
                else
                {
                    SubLinea subLinea = (SubLinea)this.radGridView1.CurrentRow.DataBoundItem;
                    // The standings always open in category mode with the championship result
                    // type, the same type the delete check looks at.
                    Obrilin.frmTablaPosiciones frm = new frmTablaPosiciones(frmTablaPosiciones.TipoTabla.SUBLINEA, subLinea.IdSubLinea, Resultado.TipoDeResultado.Campeonato);
                    frm.StartPosition = FormStartPosition.CenterParent;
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

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing DataSource first makes the grid rebind to the same ArrayList. Rebinding
                // the identical instance would not pick up the appended item.
                this.radGridView1.DataSource = null;
                SubLinea sub = new SubLinea();
                // A new category starts as ADULTAS, which is a value the Nombre combo column
                // offers, so the cell shows a valid choice.
                sub.Nombre = Linea.TipoLineas.ADULTAS.ToString();

                // The row is appended to the current list, so unsaved edits in the other rows are
                // kept until the next reload.
                arrSource.Add(sub);
                this.radGridView1.DataSource = arrSource;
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

        private void CargarGrilla()
        {
            try
            {
                this.arrSource = null;
                this.arrSource = AdmSubLineas.ObtenerSubLineasPorLineas(this.objLinea.IdLinea);

                // When the line has no categories, one unsaved ADULTAS row is added. The grid is
                // never empty, so CurrentRow normally points at something Guardar can save.
                if(this.arrSource.Count == 0)
                {
                    SubLinea sub = new SubLinea();
                    sub.Nombre = Linea.TipoLineas.ADULTAS.ToString();

                    this.arrSource.Add(sub);
                }
                // The grid is reset to null before rebinding so it refreshes even when the list
                // instance is unchanged.
                this.radGridView1.DataSource = null;
                this.radGridView1.DataSource = this.arrSource;
            }
            catch (ObrilinFuncException ex)
           {
               // Errors are rethrown to the calling handler, which shows them to the user. Throw
               // ex resets the stack trace to this method.
               throw ex;
           }
            catch (ObrilinTechException ex)
           {
               throw ex;
           }
            catch (Exception ex)
           {
               throw ex;
           }
        }		
    }
}
