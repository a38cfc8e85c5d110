/*
 * Shows the stored campeonatos (Torneo objects) in an editable grid and lets the user create,
 * save, delete and change the state of them, and open related forms for the selected row. On load,
 * each combo column gets a key/value list built from a Torneo enum, then CargarGrilla fetches the
 * list from AdmTorneos into arrSource and binds it to the grid. Every row handler casts the
 * current row's DataBoundItem to Torneo and treats IdTorneo 0 as an unsaved row, refusing actions
 * that need a stored campeonato. radGridView1_Click sets the label, enabled state and visibility
 * of the row buttons, and radButton3_Click picks its target form from that label. Delete, save,
 * state change and Cancelar all end in CargarGrilla, which discards rows added with Nuevo and any
 * unsaved edits.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using Calnevik.WinControls;
using Calnevik.Exceptions;
using Calnevik.Framework;
using Resultado = Obrilin.Entidades.Resultado;
using Calnevik.WinControls.MessageBoxEx;
using Obrilin.Entidades;
using Obrilin.Exceptions;
using Obrilin.Administradores;
using Obrilin.Administradores.Entidad;
using Obrilin.Administradores.Actividad;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;

namespace Obrilin
{
    /// <summary>
    /// Summary description for frmAdmTorneos.
    /// </summary>
    public class frmAdmTorneos : CalnevikSoftForm
    {
        /// <summary>
        /// The only data view on the form. Handlers read the selected campeonato from
        /// CurrentRow.DataBoundItem, so CurrentRow is the sole notion of "selected" here.
        /// </summary>
        private RadGridView radGridView1;
        private CalnevikButton radButton1;
        /// <summary>
        /// The list bound to the grid. CargarGrilla replaces it with a fresh list from AdmTorneos,
        /// and radButton4_Click appends unsaved Torneo objects to whichever list it currently
        /// refers to.
        /// </summary>
        private ArrayList arrSource = new ArrayList();
        private CalnevikButton radButton2;
        /// <summary>
        /// Its Text is both the visible label and the switch that radButton3_Click reads to choose
        /// which form to open. radGridView1_Click sets it to "Líneas" or "Carreras".
        /// </summary>
        private CalnevikButton btnCarreras;
        private CalnevikButton btnGuardarC;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private CalnevikButton btnCancelar;
        private CalnevikButton radButton4;
        private CalnevikButton radButton5;
        private CalnevikButton btnCambiarEstado;
        private CalnevikButton radButton3;
        /// <summary>
        /// Shown or hidden per row by radGridView1_Click, depending on the row's census type and
        /// whether it is saved.
        /// </summary>
        private CalnevikButton btnCenso;
        private System.ComponentModel.IContainer components = null;

        #region " Constructor "

        public frmAdmTorneos()
        {
            // Any exception here is shown and swallowed, so the form object is still returned to
            // its caller even if setup stopped part way.
            try
            {
                InitializeComponent();
                // The row height is set in code after InitializeComponent so the designer does not
                // override it.
                radGridView1.GridElement.RowHeight = 18;

                // Load is also wired inside InitializeComponent, so Form1_Load runs twice and the
                // grid loads twice per open.
                this.Load += new EventHandler(Form1_Load);
            }
            catch (ObrilinFuncException exc)
            {
                // Both Obrilin exception types carry a MensajePublico text meant for the user, and
                // any other exception shows its raw Message. Every event handler below repeats
                // this three-level catch.
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Obrilin");
            }

        }

        #endregion

        #region " Windows Form Designer generated code "

        /// <summary>
        /// Builds ten grid columns, each bound by FieldName to a Torneo property. Each column's
        /// Name differs from its FieldName (column "TipoTorneo" binds IdCompeticion), and
        /// Form1_Load looks columns up by Name. IdTorneo, TipoCalculo and FechaBaja are hidden, and
        /// Estado and both date columns are read-only. The grid allows no added or deleted rows of
        /// its own, so rows are only added through Nuevo and removed through Eliminar. The combo
        /// columns start with null DisplayMember and ValueMember until Form1_Load fills them.
        /// btnCarreras is wired to radButton3_Click, and radButton3 is wired to radButton3_Click_1.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn3 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn4 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn5 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn6 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn7 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn8 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn3 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn4 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor1 = new Telerik.WinControls.Data.SortDescriptor();
            this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.radButton1 = new Calnevik.WinControls.CalnevikButton();
            this.radButton2 = new Calnevik.WinControls.CalnevikButton();
            this.btnCarreras = new Calnevik.WinControls.CalnevikButton();
            this.btnGuardarC = new Calnevik.WinControls.CalnevikButton();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancelar = new Calnevik.WinControls.CalnevikButton();
            this.radButton4 = new Calnevik.WinControls.CalnevikButton();
            this.radButton5 = new Calnevik.WinControls.CalnevikButton();
            this.btnCambiarEstado = new Calnevik.WinControls.CalnevikButton();
            this.radButton3 = new Calnevik.WinControls.CalnevikButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnCenso = new Calnevik.WinControls.CalnevikButton();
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
            this.radGridView1.Location = new System.Drawing.Point(12, 100);
            // 
            // 
            // 
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.AllowDeleteRow = false;
            gridViewTextBoxColumn3.FieldName = "idTorneo";
            gridViewTextBoxColumn3.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn3.HeaderText = "Id Torneo";
            gridViewTextBoxColumn3.IsVisible = false;
            gridViewTextBoxColumn3.Name = "IdTorneo";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 82;
            gridViewTextBoxColumn4.FieldName = "Nombre";
            gridViewTextBoxColumn4.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn4.HeaderText = "Nombre";
            gridViewTextBoxColumn4.Name = "Nombre";
            gridViewTextBoxColumn4.Width = 201;
            gridViewComboBoxColumn3.DisplayMember = null;
            gridViewComboBoxColumn3.FieldName = "IdCompeticion";
            gridViewComboBoxColumn3.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewComboBoxColumn3.HeaderText = "Tipo de Torneo";
            gridViewComboBoxColumn3.Name = "TipoTorneo";
            gridViewComboBoxColumn3.ValueMember = null;
            gridViewComboBoxColumn3.Width = 127;
            gridViewComboBoxColumn4.DisplayMember = null;
            gridViewComboBoxColumn4.FieldName = "IdTipoCalculo";
            gridViewComboBoxColumn4.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewComboBoxColumn4.HeaderText = "Tipo de Cálculo";
            gridViewComboBoxColumn4.Name = "TipoCalculo";
            gridViewComboBoxColumn4.ValueMember = null;
            gridViewComboBoxColumn4.Width = 131;
            gridViewComboBoxColumn4.IsVisible = false;
            gridViewComboBoxColumn5.DisplayMember = null;
            gridViewComboBoxColumn5.FieldName = "idEstado";
            gridViewComboBoxColumn5.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewComboBoxColumn5.HeaderText = "Estado";
            gridViewComboBoxColumn5.Name = "Estado";
            gridViewComboBoxColumn5.ReadOnly = true;
            gridViewComboBoxColumn5.ValueMember = null;
            gridViewComboBoxColumn5.Width = 94;
            gridViewComboBoxColumn6.DisplayMember = null;
            gridViewComboBoxColumn6.FieldName = "SistemaDePuntaje";
            gridViewComboBoxColumn6.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewComboBoxColumn6.HeaderText = "Tipo de Puntaje";
            gridViewComboBoxColumn6.Name = "Puntajes";
            gridViewComboBoxColumn6.ValueMember = null;
            gridViewComboBoxColumn6.Width = 150;
            gridViewComboBoxColumn7.DisplayMember = null;
            gridViewComboBoxColumn7.FieldName = "IdTipoAjuste";
            gridViewComboBoxColumn7.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewComboBoxColumn7.HeaderText = "Tipo de Ajuste";
            gridViewComboBoxColumn7.Name = "Ajuste";
            gridViewComboBoxColumn7.ValueMember = null;
            gridViewComboBoxColumn7.Width = 150;
            gridViewComboBoxColumn8.DisplayMember = null;
            gridViewComboBoxColumn8.FieldName = "IdTipoCenso";
            gridViewComboBoxColumn8.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewComboBoxColumn8.HeaderText = "Tipo de Censo";
            gridViewComboBoxColumn8.Name = "Censos";
            gridViewComboBoxColumn8.ValueMember = null;
            gridViewComboBoxColumn8.Width = 150;
            gridViewDateTimeColumn3.DataType = typeof(System.DateTime);
            gridViewDateTimeColumn3.FieldName = "FechaInicio";
            gridViewDateTimeColumn3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            gridViewDateTimeColumn3.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDateTimeColumn3.FormatString = "{0:dd/MM/yyyy}";
            gridViewDateTimeColumn3.HeaderText = "Fecha de Inicio";
            gridViewDateTimeColumn3.Name = "FechaInicio";
            gridViewDateTimeColumn3.ReadOnly = true;
            gridViewDateTimeColumn3.Width = 94;
            gridViewDateTimeColumn4.DataType = typeof(System.DateTime);
            gridViewDateTimeColumn4.FieldName = "FechaFin";
            gridViewDateTimeColumn4.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            gridViewDateTimeColumn4.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDateTimeColumn4.FormatString = "{0:dd/MM/yyyy}";
            gridViewDateTimeColumn4.HeaderText = "Fecha de Baja";
            gridViewDateTimeColumn4.Name = "FechaBaja";
            gridViewDateTimeColumn4.ReadOnly = true;
            gridViewDateTimeColumn4.Width = 107;
            gridViewDateTimeColumn4.IsVisible = false;
            this.radGridView1.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewComboBoxColumn3,
            gridViewComboBoxColumn4,
            gridViewComboBoxColumn5,
            gridViewComboBoxColumn6,
            gridViewComboBoxColumn7,
            gridViewComboBoxColumn8,
            gridViewDateTimeColumn3,
            gridViewDateTimeColumn4});
            sortDescriptor1.PropertyName = "Nombre";
            this.radGridView1.MasterTemplate.SortDescriptors.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor1});
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radGridView1.RootElement.ForeColor = System.Drawing.Color.Black;
            // 
            // 
            // 
            this.radGridView1.RootElement.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.ShowGroupPanel = false;
            this.radGridView1.Size = new System.Drawing.Size(779, 301);
            this.radGridView1.TabIndex = 0;
            this.radGridView1.Text = "radGridView1";
            this.radGridView1.Click += new System.EventHandler(this.radGridView1_Click);
            // 
            // radButton1
            // 
            this.radButton1.BorderColor = System.Drawing.Color.DarkBlue;
            this.radButton1.FocusRectangleEnabled = true;
            this.radButton1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.radButton1.Location = new System.Drawing.Point(628, 414);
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
            this.radButton2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.radButton2.Location = new System.Drawing.Point(14, 414);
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
            this.btnCarreras.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.btnCarreras.Location = new System.Drawing.Point(116, 414);
            this.btnCarreras.Name = "btnCarreras";
            this.btnCarreras.OffsetPressedContent = true;
            this.btnCarreras.Size = new System.Drawing.Size(109, 24);
            this.btnCarreras.StretchImage = false;
            this.btnCarreras.TabIndex = 4;
            this.btnCarreras.Text = "Líneas del Torneo";
            this.btnCarreras.TextDropShadow = false;
            this.btnCarreras.Click += new System.EventHandler(this.radButton3_Click);
            // 
            // btnGuardarC
            // 
            this.btnGuardarC.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnGuardarC.FocusRectangleEnabled = true;
            this.btnGuardarC.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.btnGuardarC.Location = new System.Drawing.Point(628, 440);
            this.btnGuardarC.Name = "btnGuardarC";
            this.btnGuardarC.OffsetPressedContent = true;
            this.btnGuardarC.Size = new System.Drawing.Size(79, 24);
            this.btnGuardarC.StretchImage = false;
            this.btnGuardarC.TabIndex = 2;
            this.btnGuardarC.Text = "Guardar";
            this.btnGuardarC.TextDropShadow = false;
            this.btnGuardarC.Click += new System.EventHandler(this.btnGuardarC_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(111, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(312, 24);
            this.label1.TabIndex = 6;
            this.label1.Text = "Administración de Campeonatos";
            // 
            // btnCancelar
            // 
            this.btnCancelar.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnCancelar.FocusRectangleEnabled = true;
            this.btnCancelar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.btnCancelar.Location = new System.Drawing.Point(711, 440);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.OffsetPressedContent = true;
            this.btnCancelar.Size = new System.Drawing.Size(79, 24);
            this.btnCancelar.StretchImage = false;
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.TextDropShadow = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // radButton4
            // 
            this.radButton4.BorderColor = System.Drawing.Color.DarkBlue;
            this.radButton4.FocusRectangleEnabled = true;
            this.radButton4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radButton4.Image = null;
            this.radButton4.ImageBorderColor = System.Drawing.Color.White;
            this.radButton4.ImageBorderEnabled = false;
            this.radButton4.ImageDropShadow = true;
            this.radButton4.ImageFocused = null;
            this.radButton4.ImageInactive = null;
            this.radButton4.ImageMouseOver = null;
            this.radButton4.ImageNormal = null;
            this.radButton4.ImagePressed = null;
            this.radButton4.InnerBorderColor = System.Drawing.Color.LightGray;
            this.radButton4.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.radButton4.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.radButton4.Location = new System.Drawing.Point(711, 414);
            this.radButton4.Name = "radButton4";
            this.radButton4.OffsetPressedContent = true;
            this.radButton4.Size = new System.Drawing.Size(79, 24);
            this.radButton4.StretchImage = false;
            this.radButton4.TabIndex = 2;
            this.radButton4.Text = "Nuevo";
            this.radButton4.TextDropShadow = false;
            this.radButton4.Click += new System.EventHandler(this.radButton4_Click);
            // 
            // radButton5
            // 
            this.radButton5.BorderColor = System.Drawing.Color.DarkBlue;
            this.radButton5.FocusRectangleEnabled = true;
            this.radButton5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.radButton5.Location = new System.Drawing.Point(231, 414);
            this.radButton5.Name = "radButton5";
            this.radButton5.OffsetPressedContent = true;
            this.radButton5.Size = new System.Drawing.Size(103, 24);
            this.radButton5.StretchImage = false;
            this.radButton5.TabIndex = 7;
            this.radButton5.Text = "Bonificaciones";
            this.radButton5.TextDropShadow = false;
            this.radButton5.Click += new System.EventHandler(this.radButton5_Click);
            // 
            // btnCambiarEstado
            // 
            this.btnCambiarEstado.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnCambiarEstado.FocusRectangleEnabled = true;
            this.btnCambiarEstado.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCambiarEstado.Image = null;
            this.btnCambiarEstado.ImageBorderColor = System.Drawing.Color.White;
            this.btnCambiarEstado.ImageBorderEnabled = false;
            this.btnCambiarEstado.ImageDropShadow = true;
            this.btnCambiarEstado.ImageFocused = null;
            this.btnCambiarEstado.ImageInactive = null;
            this.btnCambiarEstado.ImageMouseOver = null;
            this.btnCambiarEstado.ImageNormal = null;
            this.btnCambiarEstado.ImagePressed = null;
            this.btnCambiarEstado.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnCambiarEstado.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnCambiarEstado.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnCambiarEstado.Location = new System.Drawing.Point(522, 414);
            this.btnCambiarEstado.Name = "btnCambiarEstado";
            this.btnCambiarEstado.OffsetPressedContent = true;
            this.btnCambiarEstado.Size = new System.Drawing.Size(100, 24);
            this.btnCambiarEstado.StretchImage = false;
            this.btnCambiarEstado.TabIndex = 2;
            this.btnCambiarEstado.Text = "Cambiar Estado";
            this.btnCambiarEstado.TextDropShadow = false;
            this.btnCambiarEstado.Click += new System.EventHandler(this.btnCambiarEstado_Click);
            // 
            // radButton3
            // 
            this.radButton3.BorderColor = System.Drawing.Color.DarkBlue;
            this.radButton3.FocusRectangleEnabled = true;
            this.radButton3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radButton3.Image = null;
            this.radButton3.ImageBorderColor = System.Drawing.Color.White;
            this.radButton3.ImageBorderEnabled = false;
            this.radButton3.ImageDropShadow = true;
            this.radButton3.ImageFocused = null;
            this.radButton3.ImageInactive = null;
            this.radButton3.ImageMouseOver = null;
            this.radButton3.ImageNormal = null;
            this.radButton3.ImagePressed = null;
            this.radButton3.InnerBorderColor = System.Drawing.Color.LightGray;
            this.radButton3.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.radButton3.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.radButton3.Location = new System.Drawing.Point(13, 440);
            this.radButton3.Name = "radButton3";
            this.radButton3.OffsetPressedContent = true;
            this.radButton3.Size = new System.Drawing.Size(212, 24);
            this.radButton3.StretchImage = false;
            this.radButton3.TabIndex = 8;
            this.radButton3.Text = "Historial de Campeonatos";
            this.radButton3.TextDropShadow = false;
            this.radButton3.Click += new System.EventHandler(this.radButton3_Click_1);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.InitialImage = global::Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.Location = new System.Drawing.Point(13, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(78, 72);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // btnCenso
            // 
            this.btnCenso.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnCenso.FocusRectangleEnabled = true;
            this.btnCenso.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCenso.Image = null;
            this.btnCenso.ImageBorderColor = System.Drawing.Color.White;
            this.btnCenso.ImageBorderEnabled = false;
            this.btnCenso.ImageDropShadow = true;
            this.btnCenso.ImageFocused = null;
            this.btnCenso.ImageInactive = null;
            this.btnCenso.ImageMouseOver = null;
            this.btnCenso.ImageNormal = null;
            this.btnCenso.ImagePressed = null;
            this.btnCenso.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnCenso.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnCenso.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnCenso.Location = new System.Drawing.Point(231, 440);
            this.btnCenso.Name = "btnCenso";
            this.btnCenso.OffsetPressedContent = true;
            this.btnCenso.Size = new System.Drawing.Size(103, 24);
            this.btnCenso.StretchImage = false;
            this.btnCenso.TabIndex = 9;
            this.btnCenso.Text = "Censo";
            this.btnCenso.TextDropShadow = false;
            this.btnCenso.Click += new System.EventHandler(this.btnCenso_Click);
            // 
            // frmAdmTorneos
            // 
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(806, 470);
            this.Controls.Add(this.btnCenso);
            this.Controls.Add(this.radButton3);
            this.Controls.Add(this.btnCambiarEstado);
            this.Controls.Add(this.radButton5);
            this.Controls.Add(this.radButton4);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnGuardarC);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.btnCarreras);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.radGridView1);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmAdmTorneos";
            this.Text = "Administración de Campeonatos";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region " Eventos "

        /// <summary>
        /// Binds each combo column to a list built from a Torneo enum before any rows are loaded.
        /// The ValueMember must match what the bound Torneo property stores. TipoCalculo and Estado
        /// use "Value", while TipoTorneo, Puntajes, Ajuste and Censos use "Key".
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // TipoCalculo, Puntajes and Ajuste pass their enum list through the filter helper
            // together with enum member names, and the helper decides which entries remain.
            // TipoTorneo, Estado and Censos get the full enum list.
            try
            {
                (radGridView1.Columns["TipoTorneo"] as GridViewComboBoxColumn).DataSource = Calnevik.Framework.Enumeraciones.ObtenerArrayListFromEnum(typeof(Torneo.TipoTorneo));
                (radGridView1.Columns["TipoTorneo"] as GridViewComboBoxColumn).DisplayMember = "Value";
                (radGridView1.Columns["TipoTorneo"] as GridViewComboBoxColumn).ValueMember = "Key";

                (radGridView1.Columns["TipoCalculo"] as GridViewComboBoxColumn).DataSource = Calnevik.Framework.Enumeraciones.FiltrarArrayListFromDictionaryEntrysValues(Calnevik.Framework.Enumeraciones.ObtenerArrayListFromEnum(typeof(Torneo.TipoCalculo)), "Coordenadas");
                (radGridView1.Columns["TipoCalculo"] as GridViewComboBoxColumn).DisplayMember = "Value";
                (radGridView1.Columns["TipoCalculo"] as GridViewComboBoxColumn).ValueMember = "Value";

                (radGridView1.Columns["Estado"] as GridViewComboBoxColumn).DataSource = Calnevik.Framework.Enumeraciones.ObtenerArrayListFromEnum(typeof(Torneo.TorneoEstado));
                (radGridView1.Columns["Estado"] as GridViewComboBoxColumn).DisplayMember = "Value";
                (radGridView1.Columns["Estado"] as GridViewComboBoxColumn).ValueMember = "Value";


                (radGridView1.Columns["Puntajes"] as GridViewComboBoxColumn).DataSource = Calnevik.Framework.Enumeraciones.FiltrarArrayListFromDictionaryEntrysValues(Calnevik.Framework.Enumeraciones.ObtenerArrayListFromEnum(typeof(Torneo.TiposPuntaje)), "PORCENTAJE_DE_VELOCIDAD", "KMs_CORRIDOS", "DISTANCIA_Y_TIEMPO", "KMs_Y_PALOMAS", "TRADICIONAL");
                (radGridView1.Columns["Puntajes"] as GridViewComboBoxColumn).DisplayMember = "Value";
                (radGridView1.Columns["Puntajes"] as GridViewComboBoxColumn).ValueMember = "Key";


                (radGridView1.Columns["Ajuste"] as GridViewComboBoxColumn).DataSource = Calnevik.Framework.Enumeraciones.FiltrarArrayListFromDictionaryEntrysValues(Calnevik.Framework.Enumeraciones.ObtenerArrayListFromEnum(typeof(Torneo.TipoAjuste)), "NINGUNO", "VUELO_MINIMO");
                (radGridView1.Columns["Ajuste"] as GridViewComboBoxColumn).DisplayMember = "Value";
                (radGridView1.Columns["Ajuste"] as GridViewComboBoxColumn).ValueMember = "Key";

                (radGridView1.Columns["Censos"] as GridViewComboBoxColumn).DataSource = Calnevik.Framework.Enumeraciones.ObtenerArrayListFromEnum(typeof(Torneo.TipoCenso));
                (radGridView1.Columns["Censos"] as GridViewComboBoxColumn).DisplayMember = "Value";
                (radGridView1.Columns["Censos"] as GridViewComboBoxColumn).ValueMember = "Key";


                // The grid is loaded only after every combo column has its data source, so the
                // bound values resolve to display text.
                CargarGrilla();
                // CellSpacing -1 overlaps adjacent cell borders. The grid text is cleared so no
                // caption shows over the rows.
                radGridView1.GridElement.CellSpacing = -1;
                radGridView1.GridElement.Text = "";
            }
            catch (ObrilinFuncException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Obrilin");
            }

        }

        /// <summary>
        /// Eliminar. Deletes the current campeonato after one confirmation. A second confirmation
        /// is asked for only when AdmResultados already holds results for it.
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {
            try
            {
                if (radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar un campeonato", "Obrilin");
                    return;
                }

                DialogResult res = MessageBox.Show("¿Desea eliminar el campeonato seleccionado?", "Obrilin", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (res == DialogResult.OK)
                {

                    // DataBoundItem is cast straight to Torneo. The grid is always bound to lists
                    // of Torneo (from ObtenerTorneosActivos or added by "Nuevo").
                    Torneo t = (Torneo)radGridView1.CurrentRow.DataBoundItem;
                    // A row with IdTorneo 0 exists only in arrSource, so there is nothing stored
                    // to delete.
                    if (t.IdTorneo == 0)
                    {
                        MessageBox.Show("El campeonato seleccionado no se puede eliminar ya que no se encuentra guardado", "Obrilin");
                    }
                    else
                    {
                        // The row count of this table decides whether the second question below is
                        // asked at all.
                        DataTable dtResultados = AdmResultados.ObtenerResultadosPorTorneo(t.IdTorneo);

                        // The box is built on every delete but only shown when results exist. Its
                        // Show returns the value string of the chosen button, "si" or "no".
                        MessageBoxEx frm2 = new MessageBoxEx("El Torneo tiene carreras calculadas, ¿Desea eliminar el Torneo de todas formas? ", "Obrilin");
                        frm2.AddButton(new MessageBoxExButton("Si", "si"));
                        frm2.AddButton(new MessageBoxExButton("No", "no"));
                        // Example: with 0 result rows, eliminar stays true and deletion runs
                        // without the second question. With 3 rows, it runs only if Show returns
                        // "si".
                        bool eliminar = true;
                        if (dtResultados.Rows.Count != 0)
                        {
                            eliminar = false;
                            if (frm2.Show() == "si")
                            {
                                eliminar = true;
                            }
                        }

                        // eliminar is true unless results exist and the user did not answer "si".
                        if (eliminar == true)
                        {
                            // Deletion goes through AdmActividad, while insert, update and the
                            // state changes go through AdmTorneos.
                            AdmActividad.EliminarTorneo(t);
                            MessageBox.Show("El Campeonato se eliminó exitosamente.", "Obrilin");
                            // Together with the reload after the outer if, a successful delete
                            // calls ObtenerTorneosActivos twice.
                            CargarGrilla();
                        }
                    }
                }
                // Reloads even when the user cancels or deletion is refused, so unsaved rows
                // vanish after this handler in every case.
                CargarGrilla();
            }
            catch (ObrilinFuncException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exc)
            {
                // Only this handler calls Loguear on a technical exception before showing it.
                exc.Loguear();
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Obrilin");
            }
        }

        /// <summary>
        /// Opens the lines or races form for the current campeonato, using the label that
        /// radGridView1_Click last set on btnCarreras. Only saved rows can open it.
        /// </summary>
        private void radButton3_Click(object sender, EventArgs e)
        {
            try
            {
                if (radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar un Campeonato", "Obrilin");
                    return;
                }
                else
                {
                    Torneo t = (Torneo)radGridView1.CurrentRow.DataBoundItem;

                    // The row may already be unsaved even though btnCarreras is enabled, because
                    // radGridView1_Click only runs on a grid click, on Nuevo and on a reload.
                    if (t.IdTorneo == 0)
                    {
                        // btnCarreras.Text is built into the message, so the message follows the
                        // current button label.
                        MessageBox.Show("No se puede ir a las " + btnCarreras.Text + " del Campeonato ya que los cambios no se encuentran guardados", "Obrilin");
                        return;
                    }

                    // The button text chooses the target form, and radGridView1_Click keeps it in
                    // sync with the current row. Changing the "Líneas"/"Carreras" literals there
                    // without changing them here makes this click do nothing.
                    if (btnCarreras.Text == "Líneas")
                    {
                        // ObjTorneo is set before ShowDialog so that the popup has the campeonato
                        // when it loads.
                        frmLineasPorTorneo frmCxR = new frmLineasPorTorneo();
                        frmCxR.ObjTorneo = t;
                        frmCxR.StartPosition = FormStartPosition.CenterParent; //Para hacer un pupup
                        // This runs modally, and the grid is not reloaded afterwards, so changes
                        // made in the popup that affect these rows show only after the next
                        // reload.
                        frmCxR.ShowDialog();
                    }
                    else
                    {
                        if (btnCarreras.Text == "Carreras")
                        {
                            // 0 is passed to the frmCarrerasPorSubLinea constructor. The
                            // campeonato is set through ObjTorneo.
                            frmCarrerasPorSubLinea frmCxL = new frmCarrerasPorSubLinea(0);
                            frmCxL.ObjTorneo = t;
                            frmCxL.StartPosition = FormStartPosition.CenterParent; //Para hacer un pupup
                            frmCxL.ShowDialog();
                        }
                    }



                }
            }
            catch (ObrilinFuncException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Obrilin");
            }



        }

        /// <summary>
        /// Saves only the current row. Edits made in other rows stay pending, and the reload after
        /// this save discards them. The checks run in a fixed order: stored results, then the Rosa
        /// de los Vientos rule, then confirmation, then ValidarTorneo, then insert or update.
        /// </summary>
        private void btnGuardarC_Click(object sender, EventArgs e)
        {
            try
            {
                if (radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar una Campeonato", "Obrilin");
                    return;
                }
                else
                {
                    Torneo t = (Torneo)radGridView1.CurrentRow.DataBoundItem;

                    // A campeonato with calculated races cannot be saved. For an unsaved row this
                    // asks for results of IdTorneo 0.
                    if (AdmResultados.ObtenerResultadosPorTorneo(t.IdTorneo).Rows.Count != 0)
                        throw new ObrilinFuncException("No se puede modificar el campeonato ya que tiene carreras calculadas");

                    // Rosa de los vientos calculation must have IdTipoAjuste 0. The message says
                    // the adjustment comes from the wind instead.
                    if (t.IdTipoCalculo == Torneo.TipoCalculo.ROSAVIENTOS.ToString() && t.IdTipoAjuste != (int)Torneo.TipoAjuste.NINGUNO)
                        throw new ObrilinFuncException("Un Torneo que tiene tipo de Cálculo Rosa de los Vientos no puede tener un tipo de ajuste ya que " + " el ajuste se hace por el viento. ");



                    // Asked only after both local checks pass, so the user is not asked to confirm
                    // a save that would be refused.
                    DialogResult res = MessageBox.Show("¿Desea guardar los cambios realizados?", "Obrilin", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (res == DialogResult.OK)
                    {
                        // Business validation runs only after the user confirms. A
                        // ObrilinFuncException from it is shown through MensajePublico.
                        AdmTorneos.ValidarTorneo(t);

                        // IdTorneo 0 means insert. Any other value updates the existing
                        // campeonato.
                        if (t.IdTorneo == 0)
                        {
                            // The reload below reads the list again from AdmTorneos, so the grid
                            // shows the stored row rather than the in-memory object.
                            AdmTorneos.InsertarTorneo(t);
                            MessageBox.Show("El nuevo Campeonato se guardó exitosamente", "Obrilin");
                        }
                        else
                        {
                            AdmTorneos.ModificarTorneo(t);
                            MessageBox.Show("Se realizó la modificación exitosamente", "Obrilin");
                        }
                        // Only after a save; cancelling the confirmation keeps the pending edits
                        // in the grid.
                        CargarGrilla();
                    }


                }
            }
            catch (ObrilinFuncException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Obrilin");
            }

        }

        /// <summary>
        /// Tabla General. Opens the standings for a saved campeonato, passing its IdTorneo rather
        /// than the object.
        /// </summary>
        private void radButton2_Click(object sender, EventArgs e)
        {
            try
            {
                if (radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar una Campeonato", "Obrilin");
                    return;
                }
                else
                {
                    Torneo t = (Torneo)radGridView1.CurrentRow.DataBoundItem;
                    if (t.IdTorneo == 0)
                    {
                        MessageBox.Show("No se puede ver la tabla de posiciones del Campeonato ya que el mismo no se encuentran guardados", "Obrilin");
                        return;
                    }


                    // Standings are shown for the whole campeonato with every result type.
                    frmTablaPosiciones formulario = new frmTablaPosiciones(frmTablaPosiciones.TipoTabla.TORNEO, t.IdTorneo, Resultado.TipoDeResultado.TODO);
                    formulario.StartPosition = FormStartPosition.CenterParent; //Para hacer un pupup
                    // Modal; the grid is not reloaded when it closes.
                    formulario.ShowDialog();



                }
            }
            catch (ObrilinFuncException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Obrilin");
            }
        }

        /// <summary>
        /// Bonificaciones. Opens the bonus form for a saved campeonato.
        /// </summary>
        private void radButton5_Click(object sender, EventArgs e)
        {
            try
            {
                if (radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar una Campeonato", "Obrilin");
                    return;
                }
                else
                {
                    Torneo t = (Torneo)radGridView1.CurrentRow.DataBoundItem;
                    if (t.IdTorneo == 0)
                    {
                        MessageBox.Show("No se pueden ver las bonificaciones del Campeonato ya que el mismo no se encuentra guardado", "Obrilin");
                        return;
                    }
                    // The constructor receives the whole Torneo object, not just its id.
                    frmBonificacionesPorTorneo frm = new frmBonificacionesPorTorneo(t);
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                }
            }
            catch (ObrilinFuncException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Obrilin");
            }

        }

        /// <summary>
        /// Cancelar. Discards every unsaved row and edit without asking, by reloading the list from
        /// AdmTorneos.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                CargarGrilla();
            }
            catch (ObrilinFuncException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Obrilin");
            }
        }



        /// <summary>
        /// Nuevo. Also called by CargarGrilla with null arguments when no campeonatos come back, so
        /// it must not rely on sender or e.
        /// </summary>
        private void radButton4_Click(object sender, EventArgs e)
        {
            try
            {
                // Defaults for a new row. IdTorneo stays 0, which every other handler takes to
                // mean "not saved yet". FechaFin uses DateTime.MaxValue as an open end date, and
                // the column that shows it is hidden.
                Torneo nuevo = new Torneo();
                // Converting the enum gives its underlying number. radGridView1_Click compares
                // IdCompeticion the same way against TipoTorneo.SIMPLE.
                nuevo.IdCompeticion = Convert.ToInt32(Torneo.TipoTorneo.CON_LINEAS);
                nuevo.SistemaDePuntaje = 1;
                nuevo.IdTipoCalculo = Torneo.TipoCalculo.COORDENADAS.ToString();
                nuevo.IdEstado = Torneo.TorneoEstado.ACTIVO.ToString();
                nuevo.IdTipoCenso = 0;
                nuevo.FechaInicio = DateTime.Today.Date;
                // IdTipoCalculo and IdEstado hold enum names as strings, to match the "Value"
                // ValueMember of their combo columns. The other combos bind "Key".
                nuevo.FechaFin = DateTime.MaxValue.Date;

                // Appends to whatever list arrSource refers to at this moment. When called from
                // CargarGrilla, that is the freshly fetched empty list.
                arrSource.Add(nuevo);
                // The data source is cleared first so the grid rebinds to the same list again and
                // shows the added item; setting the same reference alone may not refresh the rows.
                radGridView1.DataSource = null;
                radGridView1.DataSource = arrSource;
                // Refreshes the button state for the current row. For an unsaved row (IdTorneo 0),
                // Líneas/Carreras is disabled and Censo is hidden.
                radGridView1_Click(null, null);
                // Selects row 0, which is the first row after the "Nombre" sort, so it is the new
                // campeonato only when the grid holds just that row (for example, after an empty
                // reload).
                GridViewRowInfo info = radGridView1.Rows[0];
                // radGridView1_Click ran before this row was made current, so the button state
                // reflects the row that was current right after the rebind.
                info.IsCurrent = true;
                info.IsSelected = true;
                info.Cells[1].IsSelected = true;
                // Index 1 is the "Nombre" column, because index 0 is the hidden IdTorneo column,
                // so focus lands on the name to be typed.
                radGridView1.CurrentColumn = radGridView1.Columns[1];
            }
            catch (ObrilinFuncException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (Exception exc)
            {
                MessageBox.Show("Error inesperado: " + exc.Message, "Obrilin");
            }
        }


        /// <summary>
        /// Wired to the grid's Click event and also called directly with null arguments by
        /// radButton4_Click and CargarGrilla. It only reads CurrentRow and sets button state.
        /// </summary>
        private void radGridView1_Click(object sender, EventArgs e)
        {
            try
            {
                if (radGridView1.CurrentRow == null)
                {
                    // With no current row, only btnCarreras is disabled. btnCenso keeps its
                    // previous visibility and btnCarreras keeps its last label.
                    btnCarreras.Enabled = false;
                }
                else
                {
                    Torneo t = (Torneo)radGridView1.CurrentRow.DataBoundItem;
                    if (t.IdTorneo == 0)
                    {
                        btnCarreras.Enabled = false;
                        // The label is left unchanged for unsaved rows. The message in
                        // radButton3_Click shows whatever label was set last.
                        btnCenso.Visible = false;
                    }
                    else
                    {
                        // SIMPLE campeonatos open races directly ("Carreras"). Every other type
                        // opens lines ("Líneas").
                        if (t.IdCompeticion == Convert.ToInt32(Torneo.TipoTorneo.SIMPLE))
                        {
                            // Example: a saved SIMPLE row gets "Carreras", so radButton3_Click
                            // opens frmCarrerasPorSubLinea. A saved CON_LINEAS row gets "Líneas"
                            // and opens frmLineasPorTorneo.
                            btnCarreras.Text = "Carreras";
                            btnCarreras.Enabled = true;
                        }
                        else
                        {
                            btnCarreras.Text = "Líneas";
                            btnCarreras.Enabled = true;
                        }
                        // The census button is shown only when a census type is set. 0 means no
                        // census, which is also the default given to new rows.
                        if (t.IdTipoCenso != (int)Torneo.TipoCenso.NINGUNO)
                        {
                            btnCenso.Visible = true;
                        }
                        else { btnCenso.Visible = false; }
                    }


                }
            }
            catch (ObrilinFuncException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Obrilin");
            }
        }

        /// <summary>
        /// Cambiar Estado. Moves a saved campeonato to concluded or suspended through a
        /// three-button choice box.
        /// </summary>
        private void btnCambiarEstado_Click(object sender, EventArgs e)
        {
            try
            {
                if (radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar un Campeonato", "Obrilin");
                    return;
                }
                else
                {
                    Torneo t = (Torneo)radGridView1.CurrentRow.DataBoundItem;

                    if (t.IdTorneo == 0)
                    {
                        MessageBox.Show("No se puede modificar el estado del campeonato ya que el misma no se encuentra guardado", "Obrilin");
                    }
                    else
                    {
                        // The Cancel button returns "cancelar". Any other answer shows the success
                        // message, even if it matched neither state.
                        string cancelar = "cancelar";
                        MessageBoxEx frm = new MessageBoxEx("Seleccione el estado en que quiere poner el campeonato:", "Obrilin");
                        // Each button returns the enum name as its value, and the result is
                        // compared below using the same ToString. "Finalizada" maps to CONCLUIDO
                        // and "Suspendida" to SUSPENDIDO.
                        frm.AddButton(new MessageBoxExButton("Finalizada", Torneo.TorneoEstado.CONCLUIDO.ToString()));
                        frm.AddButton(new MessageBoxExButton("Suspendida", Torneo.TorneoEstado.SUSPENDIDO.ToString()));
                        frm.AddButton(new MessageBoxExButton("Cancelar", cancelar, true));
                        string res = frm.Show(this);

                        if (res != cancelar)
                        {
                            if (res == Torneo.TorneoEstado.CONCLUIDO.ToString())
                            {
                                // The state change is done by AdmTorneos on the Torneo object.
                                // Only the chosen state's method is called.
                                AdmTorneos.FinalizarTorneo(t);
                            }
                            else
                            {
                                if (res == Torneo.TorneoEstado.SUSPENDIDO.ToString())
                                {
                                    AdmTorneos.SuspenderTorneo(t);
                                }
                            }
                            MessageBox.Show("Se realizó la modificación exitosamente", "Obrilin");
                        }
                    }

                    // Reloads after every path, including the unsaved-row message and a cancelled
                    // choice.
                    CargarGrilla();


                }
            }
            catch (ObrilinFuncException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Obrilin");
            }

        }

        /// <summary>
        /// Historial de Campeonatos. Needs no selected row; it opens the history form and then
        /// closes this one.
        /// </summary>
        private void radButton3_Click_1(object sender, EventArgs e)
        {
            try
            {


                // Created here and shown without an owner, so it stays open after this form
                // closes.
                frmHistorialTorneos formulario = new frmHistorialTorneos();
                formulario.StartPosition = FormStartPosition.CenterScreen;
                formulario.Show();
                // The history form is opened modeless before this form closes. Closing this form
                // does not close it, because it has no owner.
                this.Close();
            }
            catch (ObrilinFuncException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Obrilin");
            }
        }

        /// <summary>
        /// Censo. The button is visible only for saved rows with a census type, but the handler
        /// checks the row again because CurrentRow can change without a grid click.
        /// </summary>
        private void btnCenso_Click(object sender, EventArgs e)
        {
            try
            {
                if (radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar una Campeonato", "Obrilin");
                    return;
                }
                else
                {
                    Torneo t = (Torneo)radGridView1.CurrentRow.DataBoundItem;
                    if (t.IdTorneo == 0)
                    {
                        MessageBox.Show("No se puede ver los datos del Censo de Palomas del Campeonato ya que el mismo no se encuentra guardado", "Obrilin");
                        return;
                    }
                    // Like the bonus form, this one receives the whole Torneo.
                    frmCenso frm = new frmCenso(t);
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                }
            }
            catch (ObrilinFuncException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exc)
            {
                MessageBox.Show(exc.MensajePublico, "Obrilin");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Obrilin");
            }
        }
        #endregion

        #region " Métodos "

        /// <summary>
        /// Fetches the campeonatos from AdmTorneos, rebinds the grid and refreshes the button
        /// state. It is called by Form1_Load, Eliminar, Guardar, Cancelar and Cambiar Estado.
        /// Exceptions are not shown here; they are rethrown to the calling handler, which shows
        /// them.
        /// </summary>
        private void CargarGrilla()
        {
            try
            {

                // The list is replaced, not cleared, so rows added with "Nuevo" and any unsaved
                // edits in the grid are thrown away on every reload.
                arrSource = null;
                arrSource = AdmTorneos.ObtenerTorneosActivos();

                // Example: when no campeonatos are stored, Count is 0, radButton4_Click adds one
                // default Torneo, and the grid ends with that single unsaved row selected.
                if (arrSource.Count == 0)
                {
                    // On an empty list this appends a fresh unsaved row to the new list and binds
                    // it, so the grid never opens empty. The rebind below binds the same list
                    // again, so that row stays.
                    radButton4_Click(null, null);
                }
                radGridView1.DataSource = null;
                radGridView1.DataSource = arrSource;
                // Sets the label, enabled state and visibility of the row buttons for whichever
                // row the grid makes current after the rebind.
                radGridView1_Click(null, null);
            }
            catch (ObrilinFuncException exc)
            {
                // Rethrowing with "throw exc" resets the stack trace. Callers show MensajePublico
                // or Message only, so the message text is kept.
                throw exc;
            }
            catch (ObrilinTechException exc)
            {
                throw exc;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion

    }
}
