/*
 * Shows every championship (Torneo) in a read-only grid and opens dialogs for the one selected. On
 * load, lookup lists are attached to the combo-box columns so stored ids show as text.
 * CargarGrilla then binds the full list and calls the grid's click handler, which sets the
 * navigation button's caption and whether it is enabled. Each button handler requires a current
 * row whose Torneo has a nonzero IdTorneo, then either opens a modal dialog or, for deletion,
 * removes the championship and reloads the grid. Every handler catches exceptions and shows them
 * in a message box, while CargarGrilla rethrows so that its caller shows the message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obrilin.Entidades;
using Calnevik.Framework;
using Resultado = Obrilin.Entidades.Resultado;
using Obrilin.Administradores.Actividad;

namespace Obrilin
{
    /// <summary>
    /// The grid, four buttons, a picture and a title make up the form; the buttons act on whichever
    /// grid row is current.
    /// </summary>
    public class frmHistorialTorneos : Calnevik.WinControls.CalnevikSoftForm
    {
        private System.ComponentModel.IContainer components = null;

        private Telerik.WinControls.UI.RadGridView radGridView1;
        private Calnevik.WinControls.CalnevikButton radButton1;
        private Calnevik.WinControls.CalnevikButton radButton2;
        private Calnevik.WinControls.CalnevikButton btnCarreras;
        /// <summary>
        /// Holds the list last returned by AdmTorneos.ObtenerTorneosTodos and bound to the grid;
        /// each row's DataBoundItem is cast back to Torneo from it.
        /// </summary>
        private System.Collections.ArrayList arrSource = new System.Collections.ArrayList();
        private PictureBox pictureBox1;
        private Label label1;
        private Calnevik.WinControls.CalnevikButton radButton5;
       
       

        /// <summary>
        /// Builds the controls and defers all data loading to the Load event, so lookups and the
        /// championship list are fetched only when the form is shown.
        /// </summary>
        public frmHistorialTorneos()
        {
            try
            {
                // This must come first, because radGridView1 is null until InitializeComponent
                // creates it and the next line dereferences it.
                InitializeComponent();
                this.radGridView1.GridElement.RowHeight = 18;
                this.Load += new EventHandler(this.Form1_Load);

            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                // A failure here is only reported; the form object is still returned to its
                // creator, possibly without its Load handler attached.
                MessageBox.Show(mEx.MensajePublico, "Obrilin");
            }
            catch (Obrilin.Exceptions.ObrilinTechException mEx)
            {
                MessageBox.Show(mEx.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }
        }

        /// <summary>
        /// Column FieldName values bind to Torneo properties, while column Name values
        /// ("TipoTorneo", "TipoCalculo", "Estado", "Puntajes", "Ajuste", "Censos") are the keys
        /// Form1_Load uses to find the combo columns, so renaming either breaks binding or makes
        /// the lookups in Form1_Load return null. Rows are sorted by Nombre, and IdTorneo,
        /// TipoCenso and FechaBaja are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn2 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn3 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn4 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn5 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn6 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn2 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor1 = new Telerik.WinControls.Data.SortDescriptor();
            this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.radButton1 = new Calnevik.WinControls.CalnevikButton();
            this.radButton2 = new Calnevik.WinControls.CalnevikButton();
            this.btnCarreras = new Calnevik.WinControls.CalnevikButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radButton5 = new Calnevik.WinControls.CalnevikButton();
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
            this.radGridView1.Location = new System.Drawing.Point(12, 120);
            // 
            // 
            // 
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.AllowDeleteRow = false;
            gridViewTextBoxColumn1.FieldName = "idTorneo";
            gridViewTextBoxColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn1.HeaderText = "Id Torneo";
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "IdTorneo";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 82;
            gridViewTextBoxColumn2.FieldName = "Nombre";
            gridViewTextBoxColumn2.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn2.HeaderText = "Nombre";
            gridViewTextBoxColumn2.Name = "Nombre";
            gridViewTextBoxColumn2.Width = 201;
            gridViewComboBoxColumn1.DisplayMember = null;
            gridViewComboBoxColumn1.FieldName = "IdCompeticion";
            gridViewComboBoxColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewComboBoxColumn1.HeaderText = "Tipo de Torneo";
            gridViewComboBoxColumn1.Name = "TipoTorneo";
            gridViewComboBoxColumn1.ValueMember = null;
            gridViewComboBoxColumn1.Width = 127;
            gridViewComboBoxColumn2.DisplayMember = null;
            gridViewComboBoxColumn2.FieldName = "IdTipoCalculo";
            gridViewComboBoxColumn2.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewComboBoxColumn2.HeaderText = "Tipo de Cálculo";
            gridViewComboBoxColumn2.Name = "TipoCalculo";
            gridViewComboBoxColumn2.ValueMember = null;
            gridViewComboBoxColumn2.Width = 131;
            gridViewComboBoxColumn3.DisplayMember = null;
            gridViewComboBoxColumn3.FieldName = "idEstado";
            gridViewComboBoxColumn3.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewComboBoxColumn3.HeaderText = "Estado";
            gridViewComboBoxColumn3.Name = "Estado";
            gridViewComboBoxColumn3.ReadOnly = true;
            gridViewComboBoxColumn3.ValueMember = null;
            gridViewComboBoxColumn3.Width = 94;
            gridViewComboBoxColumn4.DisplayMember = null;
            gridViewComboBoxColumn4.FieldName = "SistemaDePuntaje";
            gridViewComboBoxColumn4.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewComboBoxColumn4.HeaderText = "Tipo de Puntaje";
            gridViewComboBoxColumn4.Name = "Puntajes";
            gridViewComboBoxColumn4.ReadOnly = true;
            gridViewComboBoxColumn4.ValueMember = null;
            gridViewComboBoxColumn4.Width = 150;
            gridViewComboBoxColumn5.DisplayMember = null;
            gridViewComboBoxColumn5.ReadOnly = true;
            gridViewComboBoxColumn5.FieldName = "IdTipoAjuste";
            gridViewComboBoxColumn5.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewComboBoxColumn5.HeaderText = "Tipo de Ajuste";
            gridViewComboBoxColumn5.Name = "Ajuste";
            gridViewComboBoxColumn5.ValueMember = null;
            gridViewComboBoxColumn5.Width = 150;
            gridViewComboBoxColumn6.DisplayMember = null;
            gridViewComboBoxColumn6.ReadOnly = true;
            gridViewComboBoxColumn6.FieldName = "IdTipoCenso";
            gridViewComboBoxColumn6.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewComboBoxColumn6.HeaderText = "Tipo de Censo";
            gridViewComboBoxColumn6.Name = "Censos";
            gridViewComboBoxColumn6.IsVisible = false;
            gridViewComboBoxColumn6.ValueMember = null;
            gridViewComboBoxColumn6.Width = 150;
            gridViewDateTimeColumn1.DataType = typeof(System.DateTime);
            gridViewDateTimeColumn1.FieldName = "FechaInicio";
            gridViewDateTimeColumn1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            gridViewDateTimeColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDateTimeColumn1.FormatString = "{0:dd/MM/yyyy}";
            gridViewDateTimeColumn1.HeaderText = "Fecha de Inicio";
            gridViewDateTimeColumn1.Name = "FechaInicio";
            gridViewDateTimeColumn1.ReadOnly = true;
            gridViewDateTimeColumn1.Width = 94;
            gridViewDateTimeColumn2.DataType = typeof(System.DateTime);
            gridViewDateTimeColumn2.FieldName = "FechaFin";
            gridViewDateTimeColumn2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            gridViewDateTimeColumn2.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDateTimeColumn2.FormatString = "{0:dd/MM/yyyy}";
            gridViewDateTimeColumn2.HeaderText = "Fecha de Baja";
            gridViewDateTimeColumn2.Name = "FechaBaja";
            gridViewDateTimeColumn2.ReadOnly = true;
            gridViewDateTimeColumn2.Width = 107;
            gridViewDateTimeColumn2.IsVisible = false;
            this.radGridView1.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewComboBoxColumn1,
            gridViewComboBoxColumn2,
            gridViewComboBoxColumn3,
            gridViewComboBoxColumn4,
            gridViewComboBoxColumn5,
            gridViewComboBoxColumn6,
            gridViewDateTimeColumn1,
            gridViewDateTimeColumn2});
            sortDescriptor1.PropertyName = "Nombre";
            this.radGridView1.MasterTemplate.SortDescriptors.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor1});
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.ReadOnly = true;
            this.radGridView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radGridView1.Click += new System.EventHandler(this.radGridView1_Click);
            this.radGridView1.RootElement.ForeColor = System.Drawing.Color.Black;
            this.radGridView1.RootElement.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.ShowGroupPanel = false;
            this.radGridView1.Size = new System.Drawing.Size(779, 337);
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
            this.radButton1.Location = new System.Drawing.Point(708, 473);
            this.radButton1.Name = "radButton1";
            this.radButton1.OffsetPressedContent = true;
            this.radButton1.Size = new System.Drawing.Size(79, 24);
            this.radButton1.StretchImage = false;
            this.radButton1.TabIndex = 1;
            this.radButton1.Text = "Eliminar";
            this.radButton1.TextDropShadow = false;
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // radButton2
            // 
            this.radButton2.BorderColor = System.Drawing.Color.DarkBlue;
            this.radButton2.FocusRectangleEnabled = true;
            this.radButton2.Image = null;
            this.radButton2.ImageBorderColor = System.Drawing.Color.White;
            this.radButton2.ImageBorderEnabled = false;
            this.radButton2.ImageDropShadow = true;
            this.radButton2.ImageFocused = null;
            this.radButton2.ImageInactive = null;
            this.radButton2.ImageMouseOver = null;
            this.radButton2.ImageNormal = null;
            this.radButton2.ImagePressed = null;
            this.radButton2.InnerBorderColor = System.Drawing.Color.LightGray;
            this.radButton2.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.radButton2.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.radButton2.Location = new System.Drawing.Point(13, 473);
            this.radButton2.Name = "radButton2";
            this.radButton2.OffsetPressedContent = true;
            this.radButton2.Size = new System.Drawing.Size(98, 24);
            this.radButton2.StretchImage = false;
            this.radButton2.TabIndex = 3;
            this.radButton2.Text = "Tabla General";
            this.radButton2.TextDropShadow = false;
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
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
            this.btnCarreras.Location = new System.Drawing.Point(115, 473);
            this.btnCarreras.Name = "btnCarreras";
            this.btnCarreras.OffsetPressedContent = true;
            this.btnCarreras.Size = new System.Drawing.Size(98, 24);
            this.btnCarreras.StretchImage = false;
            this.btnCarreras.TabIndex = 4;
            this.btnCarreras.Text = "Líneas del Torneo";
            this.btnCarreras.TextDropShadow = false;
            this.btnCarreras.Click += new System.EventHandler(this.radButton3_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.InitialImage = global::Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.Location = new System.Drawing.Point(24, 40);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(78, 72);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(122, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(249, 24);
            this.label1.TabIndex = 6;
            this.label1.Text = "Historial de Campeonatos";
            // 
            // radButton5
            // 
            this.radButton5.BorderColor = System.Drawing.Color.DarkBlue;
            this.radButton5.FocusRectangleEnabled = true;
            this.radButton5.Image = null;
            this.radButton5.ImageBorderColor = System.Drawing.Color.White;
            this.radButton5.ImageBorderEnabled = false;
            this.radButton5.ImageDropShadow = true;
            this.radButton5.ImageFocused = null;
            this.radButton5.ImageInactive = null;
            this.radButton5.ImageMouseOver = null;
            this.radButton5.ImageNormal = null;
            this.radButton5.ImagePressed = null;
            this.radButton5.InnerBorderColor = System.Drawing.Color.LightGray;
            this.radButton5.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.radButton5.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.radButton5.Location = new System.Drawing.Point(219, 473);
            this.radButton5.Name = "radButton5";
            this.radButton5.OffsetPressedContent = true;
            this.radButton5.Size = new System.Drawing.Size(98, 24);
            this.radButton5.StretchImage = false;
            this.radButton5.TabIndex = 7;
            this.radButton5.Text = "Bonificaciones";
            this.radButton5.TextDropShadow = false;
            this.radButton5.Click += new System.EventHandler(this.radButton5_Click);
            // 
            // frmHistorialTorneos
            // 
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(796, 525);
            this.Controls.Add(this.radButton5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.btnCarreras);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.radGridView1);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmHistorialTorneos";
            this.Text = "Historial de Campeonatos";
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
      
        /// <summary>
        /// Each lookup column's DisplayMember is "Value". TipoCalculo and Estado also use "Value"
        /// as ValueMember, so the row's field is matched against the list's text entries; the other
        /// four columns match against "Key".
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            try
            {
                (radGridView1.Columns["TipoTorneo"] as Telerik.WinControls.UI.GridViewComboBoxColumn).DataSource = Administradores.Entidad.AdmTorneos.ObtenerTiposDeTorneo();
                (radGridView1.Columns["TipoTorneo"] as Telerik.WinControls.UI.GridViewComboBoxColumn).DisplayMember = "Value";
                (radGridView1.Columns["TipoTorneo"] as Telerik.WinControls.UI.GridViewComboBoxColumn).ValueMember = "Key";
                (radGridView1.Columns["TipoCalculo"] as Telerik.WinControls.UI.GridViewComboBoxColumn).DataSource = Administradores.Entidad.AdmTorneos.ObtenerTiposCalculo();
                (radGridView1.Columns["TipoCalculo"] as Telerik.WinControls.UI.GridViewComboBoxColumn).DisplayMember = "Value";
                (radGridView1.Columns["TipoCalculo"] as Telerik.WinControls.UI.GridViewComboBoxColumn).ValueMember = "Value";
                (radGridView1.Columns["Estado"] as Telerik.WinControls.UI.GridViewComboBoxColumn).DataSource = Administradores.Entidad.AdmTorneos.ObtenerEstadosTorneos();
                (radGridView1.Columns["Estado"] as Telerik.WinControls.UI.GridViewComboBoxColumn).DisplayMember = "Value";
                (radGridView1.Columns["Estado"] as Telerik.WinControls.UI.GridViewComboBoxColumn).ValueMember = "Value";
                (radGridView1.Columns["Puntajes"] as Telerik.WinControls.UI.GridViewComboBoxColumn).DataSource = Administradores.Entidad.AdmTorneos.ObtenerTiposDePuntaje();
                (radGridView1.Columns["Puntajes"] as Telerik.WinControls.UI.GridViewComboBoxColumn).DisplayMember = "Value";
                (radGridView1.Columns["Puntajes"] as Telerik.WinControls.UI.GridViewComboBoxColumn).ValueMember = "Key";
                (radGridView1.Columns["Ajuste"] as Telerik.WinControls.UI.GridViewComboBoxColumn).DataSource = Calnevik.Framework.Enumeraciones.ObtenerArrayListFromEnum(typeof(Entidades.Torneo.TipoAjuste));
                (radGridView1.Columns["Ajuste"] as Telerik.WinControls.UI.GridViewComboBoxColumn).DisplayMember = "Value";
                (radGridView1.Columns["Ajuste"] as Telerik.WinControls.UI.GridViewComboBoxColumn).ValueMember = "Key";
                (radGridView1.Columns["Censos"] as Telerik.WinControls.UI.GridViewComboBoxColumn).DataSource = Calnevik.Framework.Enumeraciones.ObtenerArrayListFromEnum(typeof(Entidades.Torneo.TipoCenso));
                (radGridView1.Columns["Censos"] as Telerik.WinControls.UI.GridViewComboBoxColumn).DisplayMember = "Value";
                (radGridView1.Columns["Censos"] as Telerik.WinControls.UI.GridViewComboBoxColumn).ValueMember = "Key";


                // The grid is filled only after every combo column has its source and members set.
                CargarGrilla();
                radGridView1.GridElement.CellSpacing = -1;
                radGridView1.GridElement.Text = "";
            }


            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                // If any lookup or the load fails, the remaining steps are skipped and the grid
                // stays as far as it got, possibly empty.
                MessageBox.Show(mEx.MensajePublico, "Obrilin");
            }
            catch (Obrilin.Exceptions.ObrilinTechException mEx)
            {
                MessageBox.Show(mEx.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }

        }
        // eliminar
        private void radButton1_Click(object sender, System.EventArgs e)
        {
            // Deletes the current championship after an OK/Cancel prompt; a row with IdTorneo 0 is
            // refused with a message instead of being sent to AdmActividad.
            try
            {
                if (radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar un campeonato", "Obrilin");
                }
                else
                {
                    DialogResult dr = MessageBox.Show("¿Desea eliminar el campeonato seleccionado?", "Obrilin", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (dr == DialogResult.OK)
                    {
                        // The cast holds because the grid is bound to arrSource, whose items are
                        // Torneo objects.
                        Torneo objT = (Torneo)radGridView1.CurrentRow.DataBoundItem;

                        if (objT.IdTorneo == 0)
                        {
                            MessageBox.Show("El campeonato seleccionado no se puede eliminar ya que no se encuentra guardado", "Obrilin");
                        }
                        else
                        {
                            AdmActividad.EliminarTorneo(objT);
                            MessageBox.Show("El Campeonato se eliminó exitosamente", "Obrilin");
                        }
                    }
                    // The reload runs after both OK and Cancel, and also after the unsaved-row
                    // message, so the grid is refetched on every path past the null check.
                    CargarGrilla();
                }
            }


            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                MessageBox.Show(mEx.MensajePublico, "Obrilin");
            }
            catch (Obrilin.Exceptions.ObrilinTechException mEx)
            {
                MessageBox.Show(mEx.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }

        }

        //ir a las sublíneas o carreras
        private void radButton3_Click(object sender, System.EventArgs e)
        {
            // Opens either the races or the lines dialog, chosen purely by the button's current
            // caption, which radGridView1_Click sets per row.
            try
            {
                if (radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar un Campeonato", "Obrilin");
                    return;
                }

                Torneo objT = (Torneo)radGridView1.CurrentRow.DataBoundItem;
                if (objT.IdTorneo == 0)
                {
                    // The caption is spliced into the text, e.g. "No se puede ir a las Carreras
                    // del Campeonato...".
                    MessageBox.Show("No se puede ir a las " + this.btnCarreras.Text + " del Campeonato ya que los cambios no se encuentran guardados", "Obrilin");
                    return;
                }

                // If the caption is still the designer's "Líneas del Torneo" (radGridView1_Click
                // has not set it yet), neither branch matches and the click does nothing.
                if (this.btnCarreras.Text == "Líneas")
                {
                    frmLineasPorTorneo frmLT = new frmLineasPorTorneo();
                    frmLT.ObjTorneo = objT;
                    frmLT.StartPosition = FormStartPosition.CenterParent;
                    frmLT.ShowDialog();
                }
                else if (this.btnCarreras.Text == "Carreras")
                {
                    frmCarrerasPorSubLinea frmCxL = new frmCarrerasPorSubLinea(0);
                    frmCxL.ObjTorneo = objT;
                    frmCxL.StartPosition = FormStartPosition.CenterParent;
                    frmCxL.ShowDialog();
                }
            }


            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                MessageBox.Show(mEx.MensajePublico, "Obrilin");
            }
            catch (Obrilin.Exceptions.ObrilinTechException mEx)
            {
                MessageBox.Show(mEx.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }

        }

        // realizar la tabla de posiciones
        private void radButton2_Click(object sender, System.EventArgs e)
        {
            // Opens the standings table in TORNEO mode with INTERMEDIA results, identifying the
            // championship by its id rather than by the object.
            try
            {
                if (radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar una Campeonato", "Obrilin");
                    return;
                }

                Torneo objT = (Torneo)radGridView1.CurrentRow.DataBoundItem;
                if (objT.IdTorneo == 0)
                {
                    // Unsaved rows have no id to query standings by, so the dialog is not opened.
                    MessageBox.Show("No se puede ver la tabla de posiciones del Campeonato ya que el mismo no se encuentran guardados", "Obrilin");
                    return;
                }

                frmTablaPosiciones frm = new frmTablaPosiciones(frmTablaPosiciones.TipoTabla.TORNEO, objT.IdTorneo, Resultado.TipoDeResultado.INTERMEDIA);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

            }


            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                MessageBox.Show(mEx.MensajePublico, "Obrilin");
            }
            catch (Obrilin.Exceptions.ObrilinTechException mEx)
            {
                MessageBox.Show(mEx.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }

        }

        /// <summary>
        /// Opens the bonuses dialog for the selected championship, passing the whole Torneo object
        /// rather than its id.
        /// </summary>
        private void radButton5_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar una Campeonato", "Obrilin");
                    return;
                }

                Torneo objT = (Torneo)radGridView1.CurrentRow.DataBoundItem;
                if (objT.IdTorneo == 0)
                {
                    // As with the other buttons, IdTorneo 0 marks a row that is not saved, and the
                    // dialog is refused.
                    MessageBox.Show("No se pueden las bonificaciones del Campeonato ya que el mismo no se encuentra guardado", "Obrilin");
                    return;
                }

                frmBonificacionesPorTorneo frm = new frmBonificacionesPorTorneo(objT);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

            }


            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                MessageBox.Show(mEx.MensajePublico, "Obrilin");
            }
            catch (Obrilin.Exceptions.ObrilinTechException mEx)
            {
                MessageBox.Show(mEx.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }

        }

        /// <summary>
        /// Besides handling real clicks, this is called from CargarGrilla with null sender and
        /// args, which it never reads. It only updates btnCarreras; the other buttons validate the
        /// selection themselves.
        /// </summary>
        private void radGridView1_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With no current row the button is disabled but keeps its previous caption.
                if (radGridView1.CurrentRow == null)
                {
                    this.btnCarreras.Enabled = false;
                    return;
                }

                // Saved-row check matching the button handlers: id 0 leaves the button disabled.
                Torneo objT = (Torneo)radGridView1.CurrentRow.DataBoundItem;
                if (objT.IdTorneo == 0)
                {
                    this.btnCarreras.Enabled = false;
                    return;
                }

                // The button caption set here is what radButton3_Click compares against, so
                // "Carreras" and "Líneas" must match those string checks exactly; a SIMPLE
                // championship opens its races, any other kind opens its lines.
                if (objT.IdCompeticion == Convert.ToInt32(Torneo.TipoTorneo.SIMPLE))
                {
                    this.btnCarreras.Text = "Carreras";
                    this.btnCarreras.Enabled = true;
                }
                else
                {
                    this.btnCarreras.Text = "Líneas";
                    this.btnCarreras.Enabled = true;
                }
            }


            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                MessageBox.Show(mEx.MensajePublico, "Obrilin");
            }
            catch (Obrilin.Exceptions.ObrilinTechException mEx)
            {
                MessageBox.Show(mEx.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }


        }

        
        /// <summary>
        /// Reloads every championship from AdmTorneos, rebinds the grid and refreshes btnCarreras
        /// for the row that is current after rebinding. It is called on load and after each delete
        /// attempt.
        /// </summary>
        private void CargarGrilla()
        {
            try
            {
                arrSource = null;
                arrSource = Administradores.Entidad.AdmTorneos.ObtenerTorneosTodos();

                // Clearing DataSource first forces a full rebind even if the same list instance is
                // returned.
                this.radGridView1.DataSource = null;
                this.radGridView1.DataSource = arrSource;

                // Rebinding can change or clear the current row, so the button state is recomputed
                // here rather than left from the previous selection.
                radGridView1_Click(null, null);
            }
            catch (Obrilin.Exceptions.ObrilinFuncException mEx)
            {
                // Errors are passed up so that the calling event handler shows the message box;
                // this method never shows one itself.
                throw mEx;
            }
            catch (Obrilin.Exceptions.ObrilinTechException mEx)
            {
                throw mEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
