/*
 * Shows the results of one race in a read-only window. The constructor loads the race, its
 * tournament and, for tournaments with lines, the line and sub-line into fields. The Load handler
 * then copies those fields into text boxes and chooses which fields to show from the tournament's
 * calculation type. It also sets up the velocity and distance columns from a stored parameter and
 * binds the grid to the result rows. The result type passed in chooses which rows are fetched and
 * changes the titles. The buttons open a history for the selected row, open every Marcada of the
 * race, or write the header fields and grid to a PDF and open it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Calnevik.Exceptions;
using Calnevik.Framework;
using Resultado = Obrilin.Entidades.Resultado;
using Parametro = Obrilin.Entidades.Parametro;
using Calnevik.WinControls;

using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Obrilin.Administradores.Actividad;
using Obrilin.Exceptions;

// reporting
using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Calnevik.WinControls.MessageBoxEx;


namespace Obrilin
{
    /// <summary>
    /// Read-only result window for one race, built from the race id and result type given to the
    /// constructor and filled when the form first loads.
    /// </summary>
    public class frmResultadoCarreras : CalnevikSoftForm
    {
        /// <summary>
        /// Race being shown, loaded in the constructor and read by every later method. If the
        /// lookup throws, it stays null, and the first use in Form1_Load throws into that method's
        /// general handler, which closes the form.
        /// </summary>
        private Carrera objCarrera;
        /// <summary>
        /// Tournament of the race. Its IdCompeticion decides whether line and category are shown,
        /// and its IdTipoCalculo decides whether wind fields or coordinates are shown.
        /// </summary>
        private Torneo objTorneo;
        /// <summary>
        /// Loaded only when the tournament is of type CON_LINEAS; otherwise it stays null.
        /// </summary>
        private Linea objLinea;
        /// <summary>
        /// Loaded together with objLinea under the same condition, from the race's IdSubLinea.
        /// </summary>
        private SubLinea objSubLinea;
        /// <summary>
        /// Result type passed in; its ToString() value selects the rows in CargarGrilla, and any
        /// value other than RESULTADO is added to the window and PDF titles.
        /// </summary>
        Resultado.TipoDeResultado tipoResultado;
        /// <summary>
        /// Result grid. Its column Names ("NroPaloma", "Velocidad", "DistanciaRecorrida",
        /// "Auxiliar") are the keys that later methods use to look the columns up.
        /// </summary>
        private RadGridView radGridView1;
        private Label lblTitulo;
        private Label lblTorneo;
        private CalnevikButton btnImprimir;
        private Label lblSentido;
        private Label lblPuesta3;
        private Label radLabel17;
        private Label lblCantiPuestos;
        private Label radLabel13;
        private Label txtSalida2;
        private Label radLabel9;
        private Label radLabel12;
        private Label txtSalida1;
        private Label lblAnguloCarrera;
        private Label radLabel3;
        private Label lblCantiPalomas;
        private Label radLabel16;
        private Label radLabel7;
        private Label radLabel6;
        private Label lblLongitud;
        private Label lblLatitud;
        private TextBox txtNombre;
        private Label radLabel15;
        private TextBox txtCantiPalomas;
        private TextBox txtLugarSuelta;
        private TextBox txtCantiPuestos;
        private TextBox txtDistancia;
        private TextBox txtDiaLargada;
        private TextBox txtHoraLargada;
        private TextBox txtObserva;
        private TextBox txtAngulo;
        private Panel panel1;
        private TextBox txtPuesta2doDia;
        private TextBox txtSalida2doDia;
        private TextBox txtPuesta1erDia;
        private TextBox txtSalida4toDia;
        private TextBox txtPuesta3erDia;
        private TextBox txtSalida3erDia;
        private Label txtTorneo;
        private TextBox txtTorne;
        private Label lblLinea;
        private TextBox txtLinea;
        private Label lblSubLinea;
        private TextBox txtSubLinea;
        private PictureBox pictureBox1;
        private TextBox txtSentido;
        private CalnevikButton radButton1;
        private Label lblViento;
        private Label lblCarrera;
        /// <summary>
        /// Shows the start point's distance. Form1_Load may overwrite it with a recomputed value,
        /// depending on the calculation type.
        /// </summary>
        private TextBox txtCarreraDesde;
        private TextBox txtVientoDesde;
        private TextBox txtAnguloAjuste;
        private Label lblAnguloAjuste;
        private Label lblIntensidad;
        private TextBox txtIntensidad;
        private CalnevikButton radButton2;
        private Label label1;
        /// <summary>
        /// Filled only for the wind-rose calculation, from AdmCalculo, and printed in the PDF under
        /// that same condition.
        /// </summary>
        private TextBox txtAnguloAjustado;
        private Label lblAnguloAjustado;
        private TextBox txtLongitudSeg;
        private TextBox txtLatitudSeg;
        private TextBox txtLongitudMinutos;
        private TextBox txtLatitudMinutos;
        private TextBox txtLongitudGrados;
        private TextBox txtLatitudGrados;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The lookups run here, before the form is shown, so Form1_Load can read the loaded
        /// objects. A failure shows a message but still returns a form whose lookup fields may be
        /// null.
        /// </summary>
        public frmResultadoCarreras(int idCarrera, Resultado.TipoDeResultado tipoResultado)
        {
            try
            {
                // Must run first because the next line uses the grid that this call creates.
                InitializeComponent();
                // Row height is set here, outside the designer code, to 18 pixels.
                this.radGridView1.GridElement.RowHeight = 18;
                // The Load handler is attached here rather than in the designer code, so it runs
                // once, on first show, after every lookup below.
                this.Load += new EventHandler(this.Form1_Load);

                objCarrera = AdmCarreras.ObtenerCarreraPorId(idCarrera);
                objTorneo = AdmTorneos.ObtenerTorneoPorId(objCarrera.IdTorneo);
                this.tipoResultado = tipoResultado;

                // ES UN CAMPEONATO
                if (objTorneo.IdCompeticion == Convert.ToInt32(Torneo.TipoTorneo.CON_LINEAS))
                {                                        
                    objLinea = AdmLineas.ObtenerLineaPorId(objCarrera.IdLinea);
                    objSubLinea = AdmSubLineas.ObtenerSubLineasPorId(objCarrera.IdSubLinea);
                }
            }
            catch (ObrilinFuncException ex)
            {
                // Project exceptions carry MensajePublico for the user; only the general handler
                // below falls back to the raw Message.
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException tex)
            {
                MessageBox.Show(tex.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }
        }

        /// <summary>
        /// Designer-generated layout. The grid columns bind by FieldName to properties of the
        /// result objects, the grid disallows adding, deleting, editing and grouping, and every
        /// value box is read-only and skipped by Tab.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn3 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn4 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn5 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor1 = new Telerik.WinControls.Data.SortDescriptor();
            this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.lblTorneo = new System.Windows.Forms.Label();
            this.btnImprimir = new Calnevik.WinControls.CalnevikButton();
            this.lblSentido = new System.Windows.Forms.Label();
            this.lblPuesta3 = new System.Windows.Forms.Label();
            this.radLabel17 = new System.Windows.Forms.Label();
            this.lblCantiPuestos = new System.Windows.Forms.Label();
            this.radLabel13 = new System.Windows.Forms.Label();
            this.txtSalida2 = new System.Windows.Forms.Label();
            this.radLabel9 = new System.Windows.Forms.Label();
            this.radLabel12 = new System.Windows.Forms.Label();
            this.txtSalida1 = new System.Windows.Forms.Label();
            this.lblAnguloCarrera = new System.Windows.Forms.Label();
            this.radLabel3 = new System.Windows.Forms.Label();
            this.lblCantiPalomas = new System.Windows.Forms.Label();
            this.radLabel16 = new System.Windows.Forms.Label();
            this.radLabel7 = new System.Windows.Forms.Label();
            this.radLabel6 = new System.Windows.Forms.Label();
            this.lblLongitud = new System.Windows.Forms.Label();
            this.lblLatitud = new System.Windows.Forms.Label();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.radLabel15 = new System.Windows.Forms.Label();
            this.txtCantiPalomas = new System.Windows.Forms.TextBox();
            this.txtLugarSuelta = new System.Windows.Forms.TextBox();
            this.txtCantiPuestos = new System.Windows.Forms.TextBox();
            this.txtDistancia = new System.Windows.Forms.TextBox();
            this.txtDiaLargada = new System.Windows.Forms.TextBox();
            this.txtHoraLargada = new System.Windows.Forms.TextBox();
            this.txtObserva = new System.Windows.Forms.TextBox();
            this.txtAngulo = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSalida4toDia = new System.Windows.Forms.TextBox();
            this.txtPuesta3erDia = new System.Windows.Forms.TextBox();
            this.txtSalida3erDia = new System.Windows.Forms.TextBox();
            this.txtPuesta2doDia = new System.Windows.Forms.TextBox();
            this.txtSalida2doDia = new System.Windows.Forms.TextBox();
            this.txtPuesta1erDia = new System.Windows.Forms.TextBox();
            this.txtTorneo = new System.Windows.Forms.Label();
            this.txtTorne = new System.Windows.Forms.TextBox();
            this.lblLinea = new System.Windows.Forms.Label();
            this.txtLinea = new System.Windows.Forms.TextBox();
            this.txtSubLinea = new System.Windows.Forms.TextBox();
            this.lblSubLinea = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtSentido = new System.Windows.Forms.TextBox();
            this.radButton1 = new Calnevik.WinControls.CalnevikButton();
            this.lblViento = new System.Windows.Forms.Label();
            this.lblCarrera = new System.Windows.Forms.Label();
            this.txtCarreraDesde = new System.Windows.Forms.TextBox();
            this.txtVientoDesde = new System.Windows.Forms.TextBox();
            this.txtAnguloAjuste = new System.Windows.Forms.TextBox();
            this.lblAnguloAjuste = new System.Windows.Forms.Label();
            this.lblIntensidad = new System.Windows.Forms.Label();
            this.txtIntensidad = new System.Windows.Forms.TextBox();
            this.radButton2 = new Calnevik.WinControls.CalnevikButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAnguloAjustado = new System.Windows.Forms.TextBox();
            this.lblAnguloAjustado = new System.Windows.Forms.Label();
            this.txtLongitudSeg = new System.Windows.Forms.TextBox();
            this.txtLatitudSeg = new System.Windows.Forms.TextBox();
            this.txtLongitudMinutos = new System.Windows.Forms.TextBox();
            this.txtLatitudMinutos = new System.Windows.Forms.TextBox();
            this.txtLongitudGrados = new System.Windows.Forms.TextBox();
            this.txtLatitudGrados = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
            this.panel1.SuspendLayout();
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
            this.radGridView1.Location = new System.Drawing.Point(15, 250);
            // 
            // 
            // 
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.AllowColumnChooser = false;
            this.radGridView1.MasterTemplate.AllowColumnReorder = false;
            this.radGridView1.MasterTemplate.AllowDeleteRow = false;
            this.radGridView1.MasterTemplate.AllowDragToGroup = false;
            this.radGridView1.MasterTemplate.AllowEditRow = false;
            gridViewTextBoxColumn1.FieldName = "NroPuesto";
            gridViewTextBoxColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn1.HeaderText = "Puesto";
            gridViewTextBoxColumn1.Name = "NroPuesto";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn2.FieldName = "NombrePalomar";
            gridViewTextBoxColumn2.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn2.HeaderText = "Nombre Palomar";
            gridViewTextBoxColumn2.Name = "Nombre ";
            gridViewTextBoxColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn2.Width = 150;
            gridViewTextBoxColumn3.FieldName = "NroPaloma";
            gridViewTextBoxColumn3.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn3.HeaderText = "Nro Paloma";
            gridViewTextBoxColumn3.Name = "NroPaloma";
            gridViewTextBoxColumn3.Width = 65;
            gridViewDecimalColumn3.DataType = typeof(decimal);
            gridViewDecimalColumn3.DecimalPlaces = 4;
            gridViewDecimalColumn3.FieldName = "Velocidad";
            gridViewDecimalColumn3.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDecimalColumn3.HeaderText = "Velocidad";
            gridViewDecimalColumn3.Name = "Velocidad";
            gridViewDecimalColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewDecimalColumn3.Width = 60;
            gridViewDecimalColumn4.DataType = typeof(decimal);
            gridViewDecimalColumn4.FieldName = "DistanciaRecorrida";
            gridViewDecimalColumn4.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDecimalColumn4.HeaderText = "Distancia";
            gridViewDecimalColumn4.Name = "DistanciaRecorrida";
            gridViewDecimalColumn4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewDecimalColumn4.Width = 55;
            gridViewTextBoxColumn4.FieldName = "Tiempo";
            gridViewTextBoxColumn4.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn4.HeaderText = "Tiempo";
            gridViewTextBoxColumn4.Name = "Tiempo";
            gridViewTextBoxColumn4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn4.Width = 65;
            gridViewTextBoxColumn5.FieldName = "Auxiliar";
            gridViewTextBoxColumn5.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn5.HeaderText = "Vuelo Mínimo";
            gridViewTextBoxColumn5.IsVisible = false;
            gridViewTextBoxColumn5.Name = "Auxiliar";
            gridViewTextBoxColumn5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn5.Width = 70;
            gridViewDecimalColumn5.DataType = typeof(System.DateTime);
            gridViewDecimalColumn5.FieldName = "FechaMarcada";
            gridViewDecimalColumn5.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDecimalColumn5.FormatString = "{0:dd/MM/yyyy}";
            gridViewDecimalColumn5.HeaderText = "Fecha Marcada";
            gridViewDecimalColumn5.Name = "FechaMarcada";
            gridViewDecimalColumn5.ReadOnly = true;
            gridViewDecimalColumn5.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewDecimalColumn5.Width = 90;
            gridViewDateTimeColumn1.DataType = typeof(System.DateTime);
            gridViewDateTimeColumn1.FieldName = "HoraMarcada";
            gridViewDateTimeColumn1.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            gridViewDateTimeColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDateTimeColumn1.FormatString = "{0:HH:mm:ss}";
            gridViewDateTimeColumn1.HeaderText = "Hora Marcada";
            gridViewDateTimeColumn1.Name = "HoraMarcada";
            gridViewDateTimeColumn1.Width = 90;
            gridViewTextBoxColumn6.FieldName = "Puntos";
            gridViewTextBoxColumn6.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn6.HeaderText = "Puntos";
            gridViewTextBoxColumn6.Name = "Puntos";
            gridViewTextBoxColumn6.ReadOnly = true;
            this.radGridView1.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewDecimalColumn3,
            gridViewDecimalColumn4,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewDecimalColumn5,
            gridViewDateTimeColumn1,
            gridViewTextBoxColumn6});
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
            this.radGridView1.Size = new System.Drawing.Size(790, 270);
            this.radGridView1.TabIndex = 0;
            this.radGridView1.Text = "radGridView1";
            // 
            // lblTitulo
            // 
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new System.Drawing.Point(122, 57);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(57, 17);
            this.lblTitulo.TabIndex = 4;
            this.lblTitulo.Text = "Carrera: ";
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
            this.btnImprimir.Location = new System.Drawing.Point(672, 529);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.OffsetPressedContent = true;
            this.btnImprimir.Size = new System.Drawing.Size(107, 24);
            this.btnImprimir.StretchImage = false;
            this.btnImprimir.TabIndex = 8;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.TextDropShadow = false;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // lblSentido
            // 
            this.lblSentido.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSentido.Location = new System.Drawing.Point(370, 176);
            this.lblSentido.Name = "lblSentido";
            this.lblSentido.Size = new System.Drawing.Size(61, 13);
            this.lblSentido.TabIndex = 25;
            this.lblSentido.Text = "Sentido";
            // 
            // lblPuesta3
            // 
            this.lblPuesta3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPuesta3.Location = new System.Drawing.Point(11, 106);
            this.lblPuesta3.Name = "lblPuesta3";
            this.lblPuesta3.Size = new System.Drawing.Size(79, 16);
            this.lblPuesta3.TabIndex = 27;
            this.lblPuesta3.Text = "Puesta 3er día";
            // 
            // radLabel17
            // 
            this.radLabel17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel17.Location = new System.Drawing.Point(32, 0);
            this.radLabel17.Name = "radLabel17";
            this.radLabel17.Size = new System.Drawing.Size(158, 22);
            this.radLabel17.TabIndex = 15;
            this.radLabel17.Text = "Puestas y Salidas del Sol";
            // 
            // lblCantiPuestos
            // 
            this.lblCantiPuestos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCantiPuestos.Location = new System.Drawing.Point(223, 533);
            this.lblCantiPuestos.Name = "lblCantiPuestos";
            this.lblCantiPuestos.Size = new System.Drawing.Size(129, 19);
            this.lblCantiPuestos.TabIndex = 19;
            this.lblCantiPuestos.Text = "Cantidad de Puestos";
            // 
            // radLabel13
            // 
            this.radLabel13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel13.Location = new System.Drawing.Point(11, 64);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Size = new System.Drawing.Size(82, 16);
            this.radLabel13.TabIndex = 24;
            this.radLabel13.Text = "Puesta 2do día";
            // 
            // txtSalida2
            // 
            this.txtSalida2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSalida2.Location = new System.Drawing.Point(11, 85);
            this.txtSalida2.Name = "txtSalida2";
            this.txtSalida2.Size = new System.Drawing.Size(75, 16);
            this.txtSalida2.TabIndex = 22;
            this.txtSalida2.Text = "Salida 3er día";
            // 
            // radLabel9
            // 
            this.radLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel9.Location = new System.Drawing.Point(17, 196);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(98, 16);
            this.radLabel9.TabIndex = 18;
            this.radLabel9.Text = "Observaciones";
            // 
            // radLabel12
            // 
            this.radLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel12.Location = new System.Drawing.Point(11, 24);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Size = new System.Drawing.Size(79, 16);
            this.radLabel12.TabIndex = 21;
            this.radLabel12.Text = "Puesta 1er día";
            // 
            // txtSalida1
            // 
            this.txtSalida1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSalida1.Location = new System.Drawing.Point(11, 44);
            this.txtSalida1.Name = "txtSalida1";
            this.txtSalida1.Size = new System.Drawing.Size(78, 16);
            this.txtSalida1.TabIndex = 17;
            this.txtSalida1.Text = "Salida 2do día";
            // 
            // lblAnguloCarrera
            // 
            this.lblAnguloCarrera.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnguloCarrera.Location = new System.Drawing.Point(121, 152);
            this.lblAnguloCarrera.Name = "lblAnguloCarrera";
            this.lblAnguloCarrera.Size = new System.Drawing.Size(92, 16);
            this.lblAnguloCarrera.TabIndex = 11;
            this.lblAnguloCarrera.Text = "Ángulo Carrera";
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel3.Location = new System.Drawing.Point(369, 84);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(103, 16);
            this.radLabel3.TabIndex = 10;
            this.radLabel3.Text = "Hora de Largada";
            // 
            // lblCantiPalomas
            // 
            this.lblCantiPalomas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCantiPalomas.Location = new System.Drawing.Point(12, 533);
            this.lblCantiPalomas.Name = "lblCantiPalomas";
            this.lblCantiPalomas.Size = new System.Drawing.Size(133, 17);
            this.lblCantiPalomas.TabIndex = 16;
            this.lblCantiPalomas.Text = "Cantidad de Palomas ";
            // 
            // radLabel16
            // 
            this.radLabel16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel16.Location = new System.Drawing.Point(12, 128);
            this.radLabel16.Name = "radLabel16";
            this.radLabel16.Size = new System.Drawing.Size(75, 16);
            this.radLabel16.TabIndex = 26;
            this.radLabel16.Text = "Salida 4to día";
            // 
            // radLabel7
            // 
            this.radLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel7.Location = new System.Drawing.Point(121, 107);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(92, 16);
            this.radLabel7.TabIndex = 12;
            this.radLabel7.Tag = "                if (this.objTorneo.IdTipoCalculo == Torneo.TipoCalculo." +
    "ROSAVIENTOS.ToString())";
            this.radLabel7.Text = "Distancia";
            // 
            // radLabel6
            // 
            this.radLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel6.Location = new System.Drawing.Point(369, 63);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(100, 13);
            this.radLabel6.TabIndex = 14;
            this.radLabel6.Text = "Día de Largada";
            // 
            // lblLongitud
            // 
            this.lblLongitud.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLongitud.Location = new System.Drawing.Point(121, 197);
            this.lblLongitud.Name = "lblLongitud";
            this.lblLongitud.Size = new System.Drawing.Size(75, 15);
            this.lblLongitud.TabIndex = 23;
            this.lblLongitud.Text = "Longitud";
            // 
            // lblLatitud
            // 
            this.lblLatitud.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLatitud.Location = new System.Drawing.Point(121, 176);
            this.lblLatitud.Name = "lblLatitud";
            this.lblLatitud.Size = new System.Drawing.Size(75, 13);
            this.lblLatitud.TabIndex = 13;
            this.lblLatitud.Text = "Latitud";
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new System.Drawing.Point(216, 58);
            this.txtNombre.MaxLength = 100;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.ReadOnly = true;
            this.txtNombre.Size = new System.Drawing.Size(150, 23);
            this.txtNombre.TabIndex = 20;
            this.txtNombre.TabStop = false;
            // 
            // radLabel15
            // 
            this.radLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel15.Location = new System.Drawing.Point(121, 84);
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.Size = new System.Drawing.Size(89, 16);
            this.radLabel15.TabIndex = 9;
            this.radLabel15.Text = "Lugar de Suelta";
            // 
            // txtCantiPalomas
            // 
            this.txtCantiPalomas.Location = new System.Drawing.Point(145, 529);
            this.txtCantiPalomas.MaxLength = 100;
            this.txtCantiPalomas.Name = "txtCantiPalomas";
            this.txtCantiPalomas.ReadOnly = true;
            this.txtCantiPalomas.Size = new System.Drawing.Size(50, 23);
            this.txtCantiPalomas.TabIndex = 21;
            this.txtCantiPalomas.TabStop = false;
            // 
            // txtLugarSuelta
            // 
            this.txtLugarSuelta.Location = new System.Drawing.Point(216, 82);
            this.txtLugarSuelta.MaxLength = 100;
            this.txtLugarSuelta.Name = "txtLugarSuelta";
            this.txtLugarSuelta.ReadOnly = true;
            this.txtLugarSuelta.Size = new System.Drawing.Size(150, 23);
            this.txtLugarSuelta.TabIndex = 21;
            this.txtLugarSuelta.TabStop = false;
            // 
            // txtCantiPuestos
            // 
            this.txtCantiPuestos.Location = new System.Drawing.Point(358, 529);
            this.txtCantiPuestos.MaxLength = 100;
            this.txtCantiPuestos.Name = "txtCantiPuestos";
            this.txtCantiPuestos.ReadOnly = true;
            this.txtCantiPuestos.Size = new System.Drawing.Size(50, 23);
            this.txtCantiPuestos.TabIndex = 22;
            this.txtCantiPuestos.TabStop = false;
            // 
            // txtDistancia
            // 
            this.txtDistancia.Location = new System.Drawing.Point(216, 105);
            this.txtDistancia.MaxLength = 100;
            this.txtDistancia.Name = "txtDistancia";
            this.txtDistancia.ReadOnly = true;
            this.txtDistancia.Size = new System.Drawing.Size(98, 23);
            this.txtDistancia.TabIndex = 21;
            this.txtDistancia.TabStop = false;
            // 
            // txtDiaLargada
            // 
            this.txtDiaLargada.Location = new System.Drawing.Point(471, 57);
            this.txtDiaLargada.MaxLength = 100;
            this.txtDiaLargada.Name = "txtDiaLargada";
            this.txtDiaLargada.ReadOnly = true;
            this.txtDiaLargada.Size = new System.Drawing.Size(98, 23);
            this.txtDiaLargada.TabIndex = 22;
            this.txtDiaLargada.TabStop = false;
            // 
            // txtHoraLargada
            // 
            this.txtHoraLargada.Location = new System.Drawing.Point(471, 80);
            this.txtHoraLargada.MaxLength = 100;
            this.txtHoraLargada.Name = "txtHoraLargada";
            this.txtHoraLargada.ReadOnly = true;
            this.txtHoraLargada.Size = new System.Drawing.Size(98, 23);
            this.txtHoraLargada.TabIndex = 23;
            this.txtHoraLargada.TabStop = false;
            // 
            // txtObserva
            // 
            this.txtObserva.Location = new System.Drawing.Point(17, 218);
            this.txtObserva.MaxLength = 400;
            this.txtObserva.Multiline = true;
            this.txtObserva.Name = "txtObserva";
            this.txtObserva.ReadOnly = true;
            this.txtObserva.Size = new System.Drawing.Size(791, 20);
            this.txtObserva.TabIndex = 21;
            this.txtObserva.TabStop = false;
            // 
            // txtAngulo
            // 
            this.txtAngulo.Location = new System.Drawing.Point(216, 149);
            this.txtAngulo.MaxLength = 100;
            this.txtAngulo.Name = "txtAngulo";
            this.txtAngulo.ReadOnly = true;
            this.txtAngulo.Size = new System.Drawing.Size(98, 23);
            this.txtAngulo.TabIndex = 26;
            this.txtAngulo.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtSalida4toDia);
            this.panel1.Controls.Add(this.txtPuesta3erDia);
            this.panel1.Controls.Add(this.radLabel16);
            this.panel1.Controls.Add(this.txtSalida3erDia);
            this.panel1.Controls.Add(this.txtPuesta2doDia);
            this.panel1.Controls.Add(this.txtSalida2doDia);
            this.panel1.Controls.Add(this.txtPuesta1erDia);
            this.panel1.Controls.Add(this.radLabel12);
            this.panel1.Controls.Add(this.txtSalida1);
            this.panel1.Controls.Add(this.radLabel17);
            this.panel1.Controls.Add(this.txtSalida2);
            this.panel1.Controls.Add(this.radLabel13);
            this.panel1.Controls.Add(this.lblPuesta3);
            this.panel1.Location = new System.Drawing.Point(573, 63);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(235, 149);
            this.panel1.TabIndex = 28;
            // 
            // txtSalida4toDia
            // 
            this.txtSalida4toDia.Location = new System.Drawing.Point(92, 122);
            this.txtSalida4toDia.MaxLength = 100;
            this.txtSalida4toDia.Name = "txtSalida4toDia";
            this.txtSalida4toDia.ReadOnly = true;
            this.txtSalida4toDia.Size = new System.Drawing.Size(129, 23);
            this.txtSalida4toDia.TabIndex = 32;
            this.txtSalida4toDia.TabStop = false;
            // 
            // txtPuesta3erDia
            // 
            this.txtPuesta3erDia.Location = new System.Drawing.Point(92, 102);
            this.txtPuesta3erDia.MaxLength = 100;
            this.txtPuesta3erDia.Name = "txtPuesta3erDia";
            this.txtPuesta3erDia.ReadOnly = true;
            this.txtPuesta3erDia.Size = new System.Drawing.Size(129, 23);
            this.txtPuesta3erDia.TabIndex = 31;
            this.txtPuesta3erDia.TabStop = false;
            // 
            // txtSalida3erDia
            // 
            this.txtSalida3erDia.Location = new System.Drawing.Point(92, 81);
            this.txtSalida3erDia.MaxLength = 100;
            this.txtSalida3erDia.Name = "txtSalida3erDia";
            this.txtSalida3erDia.ReadOnly = true;
            this.txtSalida3erDia.Size = new System.Drawing.Size(129, 23);
            this.txtSalida3erDia.TabIndex = 30;
            this.txtSalida3erDia.TabStop = false;
            // 
            // txtPuesta2doDia
            // 
            this.txtPuesta2doDia.Location = new System.Drawing.Point(92, 61);
            this.txtPuesta2doDia.MaxLength = 100;
            this.txtPuesta2doDia.Name = "txtPuesta2doDia";
            this.txtPuesta2doDia.ReadOnly = true;
            this.txtPuesta2doDia.Size = new System.Drawing.Size(129, 23);
            this.txtPuesta2doDia.TabIndex = 29;
            this.txtPuesta2doDia.TabStop = false;
            // 
            // txtSalida2doDia
            // 
            this.txtSalida2doDia.Location = new System.Drawing.Point(92, 41);
            this.txtSalida2doDia.MaxLength = 100;
            this.txtSalida2doDia.Name = "txtSalida2doDia";
            this.txtSalida2doDia.ReadOnly = true;
            this.txtSalida2doDia.Size = new System.Drawing.Size(129, 23);
            this.txtSalida2doDia.TabIndex = 28;
            this.txtSalida2doDia.TabStop = false;
            // 
            // txtPuesta1erDia
            // 
            this.txtPuesta1erDia.Location = new System.Drawing.Point(92, 21);
            this.txtPuesta1erDia.MaxLength = 100;
            this.txtPuesta1erDia.Name = "txtPuesta1erDia";
            this.txtPuesta1erDia.ReadOnly = true;
            this.txtPuesta1erDia.Size = new System.Drawing.Size(129, 23);
            this.txtPuesta1erDia.TabIndex = 27;
            this.txtPuesta1erDia.TabStop = false;
            // 
            // txtTorneo
            // 
            this.txtTorneo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTorneo.Location = new System.Drawing.Point(123, 35);
            this.txtTorneo.Name = "txtTorneo";
            this.txtTorneo.Size = new System.Drawing.Size(84, 16);
            this.txtTorneo.TabIndex = 29;
            this.txtTorneo.Text = "Campeonato";
            // 
            // txtTorne
            // 
            this.txtTorne.Location = new System.Drawing.Point(216, 34);
            this.txtTorne.MaxLength = 100;
            this.txtTorne.Name = "txtTorne";
            this.txtTorne.ReadOnly = true;
            this.txtTorne.Size = new System.Drawing.Size(150, 23);
            this.txtTorne.TabIndex = 21;
            this.txtTorne.TabStop = false;
            // 
            // lblLinea
            // 
            this.lblLinea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinea.Location = new System.Drawing.Point(367, 39);
            this.lblLinea.Name = "lblLinea";
            this.lblLinea.Size = new System.Drawing.Size(43, 15);
            this.lblLinea.TabIndex = 30;
            this.lblLinea.Text = "Línea";
            // 
            // txtLinea
            // 
            this.txtLinea.Location = new System.Drawing.Point(416, 34);
            this.txtLinea.MaxLength = 100;
            this.txtLinea.Name = "txtLinea";
            this.txtLinea.ReadOnly = true;
            this.txtLinea.Size = new System.Drawing.Size(153, 23);
            this.txtLinea.TabIndex = 22;
            this.txtLinea.TabStop = false;
            // 
            // txtSubLinea
            // 
            this.txtSubLinea.Location = new System.Drawing.Point(635, 35);
            this.txtSubLinea.MaxLength = 100;
            this.txtSubLinea.Name = "txtSubLinea";
            this.txtSubLinea.ReadOnly = true;
            this.txtSubLinea.Size = new System.Drawing.Size(159, 23);
            this.txtSubLinea.TabIndex = 23;
            this.txtSubLinea.TabStop = false;
            // 
            // lblSubLinea
            // 
            this.lblSubLinea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubLinea.Location = new System.Drawing.Point(567, 40);
            this.lblSubLinea.Name = "lblSubLinea";
            this.lblSubLinea.Size = new System.Drawing.Size(70, 17);
            this.lblSubLinea.TabIndex = 31;
            this.lblSubLinea.Text = "Categoría";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Obrilin.Properties.Resources.podio1;
            this.pictureBox1.Location = new System.Drawing.Point(15, 36);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 153);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 32;
            this.pictureBox1.TabStop = false;
            // 
            // txtSentido
            // 
            this.txtSentido.Location = new System.Drawing.Point(471, 171);
            this.txtSentido.MaxLength = 100;
            this.txtSentido.Name = "txtSentido";
            this.txtSentido.ReadOnly = true;
            this.txtSentido.Size = new System.Drawing.Size(98, 23);
            this.txtSentido.TabIndex = 27;
            this.txtSentido.TabStop = false;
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
            this.radButton1.Location = new System.Drawing.Point(443, 528);
            this.radButton1.Name = "radButton1";
            this.radButton1.OffsetPressedContent = true;
            this.radButton1.Size = new System.Drawing.Size(107, 24);
            this.radButton1.StretchImage = false;
            this.radButton1.TabIndex = 9;
            this.radButton1.Text = "Historial Paloma";
            this.radButton1.TextDropShadow = false;
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // lblViento
            // 
            this.lblViento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViento.Location = new System.Drawing.Point(371, 108);
            this.lblViento.Name = "lblViento";
            this.lblViento.Size = new System.Drawing.Size(94, 16);
            this.lblViento.TabIndex = 26;
            this.lblViento.Text = "Viento Desde";
            // 
            // lblCarrera
            // 
            this.lblCarrera.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarrera.Location = new System.Drawing.Point(121, 129);
            this.lblCarrera.Name = "lblCarrera";
            this.lblCarrera.Size = new System.Drawing.Size(92, 16);
            this.lblCarrera.TabIndex = 33;
            this.lblCarrera.Text = "Carrera Desde";
            // 
            // txtCarreraDesde
            // 
            this.txtCarreraDesde.Location = new System.Drawing.Point(216, 127);
            this.txtCarreraDesde.MaxLength = 100;
            this.txtCarreraDesde.Name = "txtCarreraDesde";
            this.txtCarreraDesde.ReadOnly = true;
            this.txtCarreraDesde.Size = new System.Drawing.Size(98, 23);
            this.txtCarreraDesde.TabIndex = 27;
            this.txtCarreraDesde.TabStop = false;
            // 
            // txtVientoDesde
            // 
            this.txtVientoDesde.Location = new System.Drawing.Point(471, 102);
            this.txtVientoDesde.MaxLength = 100;
            this.txtVientoDesde.Name = "txtVientoDesde";
            this.txtVientoDesde.ReadOnly = true;
            this.txtVientoDesde.Size = new System.Drawing.Size(98, 23);
            this.txtVientoDesde.TabIndex = 28;
            this.txtVientoDesde.TabStop = false;
            // 
            // txtAnguloAjuste
            // 
            this.txtAnguloAjuste.Location = new System.Drawing.Point(471, 148);
            this.txtAnguloAjuste.MaxLength = 100;
            this.txtAnguloAjuste.Name = "txtAnguloAjuste";
            this.txtAnguloAjuste.ReadOnly = true;
            this.txtAnguloAjuste.Size = new System.Drawing.Size(98, 23);
            this.txtAnguloAjuste.TabIndex = 29;
            this.txtAnguloAjuste.TabStop = false;
            // 
            // lblAnguloAjuste
            // 
            this.lblAnguloAjuste.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnguloAjuste.Location = new System.Drawing.Point(370, 152);
            this.lblAnguloAjuste.Name = "lblAnguloAjuste";
            this.lblAnguloAjuste.Size = new System.Drawing.Size(95, 19);
            this.lblAnguloAjuste.TabIndex = 26;
            this.lblAnguloAjuste.Text = "Ángulo Ajuste";
            // 
            // lblIntensidad
            // 
            this.lblIntensidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntensidad.Location = new System.Drawing.Point(370, 129);
            this.lblIntensidad.Name = "lblIntensidad";
            this.lblIntensidad.Size = new System.Drawing.Size(99, 18);
            this.lblIntensidad.TabIndex = 26;
            this.lblIntensidad.Text = "Intensidad";
            // 
            // txtIntensidad
            // 
            this.txtIntensidad.Location = new System.Drawing.Point(471, 125);
            this.txtIntensidad.MaxLength = 100;
            this.txtIntensidad.Name = "txtIntensidad";
            this.txtIntensidad.ReadOnly = true;
            this.txtIntensidad.Size = new System.Drawing.Size(98, 23);
            this.txtIntensidad.TabIndex = 28;
            this.txtIntensidad.TabStop = false;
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
            this.radButton2.Location = new System.Drawing.Point(559, 528);
            this.radButton2.Name = "radButton2";
            this.radButton2.OffsetPressedContent = true;
            this.radButton2.Size = new System.Drawing.Size(107, 24);
            this.radButton2.StretchImage = false;
            this.radButton2.TabIndex = 10;
            this.radButton2.Text = "Marcadas";
            this.radButton2.TextDropShadow = false;
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(320, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 18);
            this.label1.TabIndex = 34;
            this.label1.Tag = "           ";
            this.label1.Text = "KM";
            // 
            // txtAnguloAjustado
            // 
            this.txtAnguloAjustado.Location = new System.Drawing.Point(471, 194);
            this.txtAnguloAjustado.MaxLength = 100;
            this.txtAnguloAjustado.Name = "txtAnguloAjustado";
            this.txtAnguloAjustado.ReadOnly = true;
            this.txtAnguloAjustado.Size = new System.Drawing.Size(98, 23);
            this.txtAnguloAjustado.TabIndex = 35;
            this.txtAnguloAjustado.TabStop = false;
            // 
            // lblAnguloAjustado
            // 
            this.lblAnguloAjustado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnguloAjustado.Location = new System.Drawing.Point(368, 198);
            this.lblAnguloAjustado.Name = "lblAnguloAjustado";
            this.lblAnguloAjustado.Size = new System.Drawing.Size(101, 18);
            this.lblAnguloAjustado.TabIndex = 36;
            this.lblAnguloAjustado.Text = "Ángulo Ajustado";
            // 
            // txtLongitudSeg
            // 
            this.txtLongitudSeg.Location = new System.Drawing.Point(287, 195);
            this.txtLongitudSeg.MaxLength = 100;
            this.txtLongitudSeg.Name = "txtLongitudSeg";
            this.txtLongitudSeg.ReadOnly = true;
            this.txtLongitudSeg.Size = new System.Drawing.Size(28, 23);
            this.txtLongitudSeg.TabIndex = 81;
            this.txtLongitudSeg.TabStop = false;
            // 
            // txtLatitudSeg
            // 
            this.txtLatitudSeg.Location = new System.Drawing.Point(287, 172);
            this.txtLatitudSeg.MaxLength = 100;
            this.txtLatitudSeg.Name = "txtLatitudSeg";
            this.txtLatitudSeg.ReadOnly = true;
            this.txtLatitudSeg.Size = new System.Drawing.Size(28, 23);
            this.txtLatitudSeg.TabIndex = 80;
            this.txtLatitudSeg.TabStop = false;
            // 
            // txtLongitudMinutos
            // 
            this.txtLongitudMinutos.Location = new System.Drawing.Point(251, 195);
            this.txtLongitudMinutos.MaxLength = 100;
            this.txtLongitudMinutos.Name = "txtLongitudMinutos";
            this.txtLongitudMinutos.ReadOnly = true;
            this.txtLongitudMinutos.Size = new System.Drawing.Size(28, 23);
            this.txtLongitudMinutos.TabIndex = 79;
            this.txtLongitudMinutos.TabStop = false;
            // 
            // txtLatitudMinutos
            // 
            this.txtLatitudMinutos.Location = new System.Drawing.Point(251, 172);
            this.txtLatitudMinutos.MaxLength = 100;
            this.txtLatitudMinutos.Name = "txtLatitudMinutos";
            this.txtLatitudMinutos.ReadOnly = true;
            this.txtLatitudMinutos.Size = new System.Drawing.Size(28, 23);
            this.txtLatitudMinutos.TabIndex = 78;
            this.txtLatitudMinutos.TabStop = false;
            // 
            // txtLongitudGrados
            // 
            this.txtLongitudGrados.Location = new System.Drawing.Point(216, 195);
            this.txtLongitudGrados.MaxLength = 100;
            this.txtLongitudGrados.Name = "txtLongitudGrados";
            this.txtLongitudGrados.ReadOnly = true;
            this.txtLongitudGrados.Size = new System.Drawing.Size(28, 23);
            this.txtLongitudGrados.TabIndex = 77;
            this.txtLongitudGrados.TabStop = false;
            // 
            // txtLatitudGrados
            // 
            this.txtLatitudGrados.Location = new System.Drawing.Point(216, 172);
            this.txtLatitudGrados.MaxLength = 100;
            this.txtLatitudGrados.Name = "txtLatitudGrados";
            this.txtLatitudGrados.ReadOnly = true;
            this.txtLatitudGrados.Size = new System.Drawing.Size(28, 23);
            this.txtLatitudGrados.TabIndex = 76;
            this.txtLatitudGrados.TabStop = false;
            // 
            // frmResultadoCarreras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(818, 560);
            this.Controls.Add(this.txtLongitudSeg);
            this.Controls.Add(this.txtLatitudSeg);
            this.Controls.Add(this.txtLongitudMinutos);
            this.Controls.Add(this.txtLatitudMinutos);
            this.Controls.Add(this.txtLongitudGrados);
            this.Controls.Add(this.txtLatitudGrados);
            this.Controls.Add(this.lblAnguloAjustado);
            this.Controls.Add(this.txtAnguloAjustado);
            this.Controls.Add(this.txtSubLinea);
            this.Controls.Add(this.txtLinea);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.txtIntensidad);
            this.Controls.Add(this.lblIntensidad);
            this.Controls.Add(this.lblAnguloAjuste);
            this.Controls.Add(this.txtAnguloAjuste);
            this.Controls.Add(this.txtVientoDesde);
            this.Controls.Add(this.txtCarreraDesde);
            this.Controls.Add(this.lblCarrera);
            this.Controls.Add(this.lblViento);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.txtSentido);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblSubLinea);
            this.Controls.Add(this.lblLinea);
            this.Controls.Add(this.txtTorne);
            this.Controls.Add(this.txtTorneo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtAngulo);
            this.Controls.Add(this.txtObserva);
            this.Controls.Add(this.lblLongitud);
            this.Controls.Add(this.txtHoraLargada);
            this.Controls.Add(this.txtDiaLargada);
            this.Controls.Add(this.txtDistancia);
            this.Controls.Add(this.txtCantiPuestos);
            this.Controls.Add(this.txtLugarSuelta);
            this.Controls.Add(this.txtCantiPalomas);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.lblSentido);
            this.Controls.Add(this.lblCantiPuestos);
            this.Controls.Add(this.radLabel9);
            this.Controls.Add(this.lblAnguloCarrera);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.lblCantiPalomas);
            this.Controls.Add(this.radLabel7);
            this.Controls.Add(this.radLabel6);
            this.Controls.Add(this.lblLatitud);
            this.Controls.Add(this.radLabel15);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.radGridView1);
            this.Name = "frmResultadoCarreras";
            this.Text = "Resultado de la Carrera";
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Fills the form in a fixed order. It copies race, release and tournament values into the
        /// boxes, then shows or hides controls by tournament type and calculation type. Next it
        /// sets up the columns, loads the rows, and finally adjusts the window for non-standard
        /// result types. Any exception shows a message and closes the form.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = this.objCarrera.Nombre + " - Resultado de la Carrera";
                this.txtCantiPalomas.Text = this.objCarrera.CantiPalomas.ToString();
                this.txtCantiPuestos.Text = this.objCarrera.CantiPuestos.ToString();
                this.txtNombre.Text = this.objCarrera.Nombre;
                // Latitude and longitude are shown split into degrees, minutes and seconds across
                // three boxes each, exactly as stored.
                this.txtLugarSuelta.Text = this.objCarrera.Suelta.Lugar.ToString();
                this.txtLatitudGrados.Text = this.objCarrera.Suelta.LatitudGrado.ToString();
                this.txtLatitudMinutos.Text = this.objCarrera.Suelta.LatitudMinuto.ToString();
                this.txtLatitudSeg.Text = this.objCarrera.Suelta.LatitudSegundo.ToString();
                this.txtLongitudGrados.Text = this.objCarrera.Suelta.LongitudGrado.ToString();
                this.txtLongitudMinutos.Text = this.objCarrera.Suelta.LongitudMinuto.ToString();
                this.txtLongitudSeg.Text = this.objCarrera.Suelta.LongitudSegundo.ToString();
                this.txtSentido.Text = this.objCarrera.Suelta.Viento.DireccionDesviacion;
                // Short time and date strings follow the current culture of the machine.
                this.txtHoraLargada.Text = this.objCarrera.Suelta.HoraLargada.ToShortTimeString();
                this.txtDiaLargada.Text = this.objCarrera.Suelta.FechaLargada.ToShortDateString();
                this.txtAngulo.Text = this.objCarrera.Suelta.Angulo.ToString();
                this.txtDistancia.Text = this.objCarrera.Suelta.Distancia.ToString();
                this.txtObserva.Text = this.objCarrera.Suelta.Observaciones;

                this.txtAnguloAjuste.Text = this.objCarrera.Suelta.Viento.Ajuste.ToString();
                this.txtCarreraDesde.Text = this.objCarrera.Suelta.Viento.CarreraDesde;
                this.txtVientoDesde.Text = this.objCarrera.Suelta.Viento.VientoDesde;
                this.txtIntensidad.Text = this.objCarrera.Suelta.Viento.Intensidad;

                // Sunset and sunrise times for the first days of the race are shown as times only;
                // their dates are dropped.
                this.txtPuesta1erDia.Text = this.objCarrera.Suelta.Puesta1erDia.ToShortTimeString().ToString();
                this.txtPuesta2doDia.Text = this.objCarrera.Suelta.Puesta2doDia.ToShortTimeString().ToString();
                this.txtPuesta3erDia.Text = this.objCarrera.Suelta.Puesta3erDia.ToShortTimeString().ToString();
                this.txtSalida2doDia.Text = this.objCarrera.Suelta.Salida2doDia.ToShortTimeString().ToString();
                this.txtSalida3erDia.Text = this.objCarrera.Suelta.Salida3erDia.ToShortTimeString().ToString();
                this.txtSalida4toDia.Text = this.objCarrera.Suelta.Salida4toDia.ToShortTimeString().ToString();

                this.txtTorne.Text = this.objTorneo.Nombre;

                // The same CON_LINEAS test as the constructor, so the line and category boxes are
                // filled only when the objects could have been loaded.
                if (objTorneo.IdCompeticion == Convert.ToInt32(Torneo.TipoTorneo.CON_LINEAS))
                {                    
                    // Each name is written only if its lookup returned an object; a null leaves
                    // the box empty but still visible.
                    if (objLinea != null)
                    {
                        this.txtLinea.Text = this.objLinea.Nombre;
                    }

                    if (objSubLinea != null)
                    {
                        this.txtSubLinea.Text = this.objSubLinea.Nombre;
                    }
                }
                else
                {
                    // For tournaments without lines, both label and box are hidden so no empty
                    // line or category field shows.
                    this.lblLinea.Visible = false;
                    this.txtLinea.Visible = false;
                    this.lblSubLinea.Visible = false;
                    this.txtSubLinea.Visible = false;
                }

                /////////////////////////////////////////////////////////////////////////////////
                if (objTorneo.IdTipoCalculo == Torneo.TipoCalculo.ROSAVIENTOS.ToString()) // Rosa Vientos
                {
                    // The adjusted angle comes from the race angle, the wind adjustment and the
                    // deviation direction; this method does not validate any of them.
                    txtAnguloAjustado.Text = AdmCalculo.ObtenerInclinacionCalculada(this.objCarrera.Suelta.Angulo, this.objCarrera.Suelta.Viento.Ajuste, this.objCarrera.Suelta.Viento.DireccionDesviacion).ToString();

                    // Coordinates are hidden in this mode because the wind fields and adjusted
                    // angle describe the race instead.
                    this.txtLatitudGrados.Visible = false;
                    this.txtLatitudMinutos.Visible = false;
                    this.txtLatitudSeg.Visible = false;

                    this.txtLongitudGrados.Visible = false;
                    this.txtLongitudMinutos.Visible = false;
                    this.txtLongitudSeg.Visible = false;

                    lblLongitud.Visible = false;
                    lblLatitud.Visible = false;
                }
                else
                {
                    // In the other calculation modes, every wind-related label and box and the
                    // race angle are hidden, which frees the rows from y 127 to 152.
                    txtAnguloAjustado.Visible = false;
                    lblAnguloAjustado.Visible = false;

                    this.lblViento.Visible = false;
                    this.txtVientoDesde.Visible = false;
                    this.lblIntensidad.Visible = false;
                    this.txtIntensidad.Visible = false;
                    this.lblAnguloAjuste.Visible = false;
                    this.txtAnguloAjuste.Visible = false;
                    this.lblSentido.Visible = false;
                    this.txtSentido.Visible = false;
                    this.lblCarrera.Visible = false;
                    this.txtCarreraDesde.Visible = false;
                    this.txtAngulo.Visible = false;
                    this.lblAnguloCarrera.Visible = false;

                    // The latitude row moves up to y 127–129 and the longitude row to y 149–152,
                    // into the space left by the hidden "Carrera Desde" and angle rows. X
                    // positions are kept.
                    lblLatitud.Location = new Point(lblLatitud.Location.X, 129);
                    this.txtLatitudGrados.Location = new Point(txtLatitudGrados.Location.X, 127);
                    this.txtLatitudMinutos.Location = new Point(txtLatitudMinutos.Location.X, 127);
                    this.txtLatitudSeg.Location = new Point(txtLatitudSeg.Location.X, 127);

                    this.txtLongitudGrados.Location = new Point(txtLongitudGrados.Location.X, 149);
                    this.txtLongitudMinutos.Location = new Point(txtLongitudMinutos.Location.X, 149);
                    this.txtLongitudSeg.Location = new Point(txtLongitudSeg.Location.X, 149);
                    lblLongitud.Location = new Point(lblLongitud.Location.X, 152);

                    ((GridViewTextBoxColumn)radGridView1.Columns["Auxiliar"]).IsVisible = true;
                    // Outside the wind-rose calculation, the displayed distance is recomputed from
                    // the release point's degrees, minutes and seconds (the entity gives a southern
                    // point's minutes and seconds negative too; the conversion takes the sign from
                    // the degrees alone), replacing the stored
                    // Distancia shown earlier. It is formatted with three decimals, for example
                    // 512.347. The PDF reads txtDistancia, so it prints this recomputed value.
                    txtDistancia.Text = AdmCalculo.CalcularDistanciaDesdeCiudadRefHastaPunto(objCarrera.Suelta.LatitudGrado, Math.Abs(objCarrera.Suelta.LatitudMinuto), Math.Abs(objCarrera.Suelta.LatitudSegundo), objCarrera.Suelta.LongitudGrado, Math.Abs(objCarrera.Suelta.LongitudMinuto), Math.Abs(objCarrera.Suelta.LongitudSegundo)).ToString("0.000");
                }
                /////////////////////////////////////////////////////////////////////////////////////////////////////////////////////

                ConfigurarResultados();
                // Runs after ConfigurarResultados, so a field name switched there is already in
                // place when the data source binds.
                CargarGrilla();

                // Set after binding, on the grid element rather than in the designer.
                radGridView1.GridElement.CellSpacing = -1;
                                
                // Only the standard RESULTADO type shows the pigeon and place counts. Other types
                // hide them and add their name to the title.
                if (tipoResultado != Entidades.Resultado.TipoDeResultado.RESULTADO)
                {
                    this.Text = "Resultado de la Carrera - " + tipoResultado.ToString();
                    lblCantiPalomas.Visible = false;
                    txtCantiPalomas.Visible = false;
                    lblCantiPuestos.Visible = false;
                    txtCantiPuestos.Visible = false;
                }

            }
            catch (ObrilinFuncException ex)
            {
                // Closing here means a failed load never leaves a half-filled window open.
                MessageBox.Show(ex.MensajePublico, "Obrilin");
                this.Close();
            }
            catch (ObrilinTechException tex)
            {
                MessageBox.Show(tex.MensajePublico, "Obrilin");
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
                this.Close();
            }

        }

        /// <summary>
        /// Opens the results of the pigeon in the selected row, keyed by its number and loft name.
        /// The call passes null for the four following arguments and empty strings for the last
        /// two.
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // With no current row there is nothing to read, so it warns and returns without
                // opening anything.
                if (radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar una Marcada", "Obrilin");
                    return;
                }

                // Convert.ToInt32 throws on a non-numeric value, and the general handler below
                // shows its message.
                int nroPaloma = Convert.ToInt32(radGridView1.CurrentRow.Cells["NroPaloma"].Value);
                // Index 1 is the loft-name column in AddRange order. Reordering the grid columns
                // changes which value is passed here.
                string nombrePalomar = radGridView1.CurrentRow.Cells[1].Value.ToString();

                frmResultadosPorPaloma frm = new frmResultadosPorPaloma(nroPaloma, nombrePalomar, null, null, null, null, string.Empty, string.Empty);
                frm.StartPosition = FormStartPosition.CenterParent;
                // Modal, so this form waits until the history window is closed.
                frm.ShowDialog();
            }
            catch (ObrilinFuncException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException tex)
            {
                MessageBox.Show(tex.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }

        }

        /// <summary>
        /// Exportar_pdf rethrows whatever it catches, so its errors reach the user through these
        /// handlers.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                Exportar_pdf();
            }
            catch (ObrilinFuncException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException tex)
            {
                MessageBox.Show(tex.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }
        }

        /// <summary>
        /// Opens the window of every Marcada for this race, modally, passing the loaded race and
        /// tournament objects instead of their ids.
        /// </summary>
        private void radButton2_Click(object sender, EventArgs e)
        {
            try
            {                
                frmTodasMarcadas frm = new frmTodasMarcadas(objCarrera, objTorneo);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
            }
            catch (ObrilinFuncException ex)
            {
                MessageBox.Show(ex.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException tex)
            {
                MessageBox.Show(tex.MensajePublico, "Obrilin");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }


        }

        /// <summary>
        /// Binds the grid to the list returned for this race id and the result type's name. Any
        /// exception is rethrown to Form1_Load, which shows it and closes the form.
        /// </summary>
        private void CargarGrilla()
        {

            try
            {
                this.radGridView1.DataSource = AdmResultados.ObtenerResultadosPorCarreraList(objCarrera.IdCarrera, tipoResultado.ToString());
            }
            catch (ObrilinFuncException mex)
            {
                throw mex;
            }
            catch (ObrilinTechException tex)
            {
                throw tex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds an A4 PDF with 10-point margins. It holds a header block made from the on-screen
        /// boxes and the loaded objects, followed by the grid through AdmImpresion. The file is
        /// written under the relative Resultados folder and then opened.
        /// </summary>
        private void Exportar_pdf()
        {
            try
            {                
                // The document is created before the overwrite question, but it is written only if
                // the user goes on.
                Document document = new Document(iTextSharp.text.PageSize.A4, 10, 10, 10, 10);

                // LA RUTA Y NOMBRE DONDE SE CREARA EL ARCHIVO
                string archivopdf = "Resultados\\" + "Obrilin_" + this.objCarrera.Nombre + this.objCarrera.Suelta.FechaLargada.Day.ToString() + this.objCarrera.Suelta.FechaLargada.Month.ToString() + this.objCarrera.Suelta.FechaLargada.Year.ToString() + ".pdf";

                bool continuar = true;
                // Both this check and the FileStream below resolve the relative path against the
                // current directory, so they refer to the same file.
                if (System.IO.File.Exists(Directory.GetCurrentDirectory() + "\\" + archivopdf))
                {
                    // Asks before overwriting an existing PDF for this race.
                    MessageBoxEx mensajeNoStock = new MessageBoxEx("El Pdf de la carrera ya se encuentra generado, desea reemplazarlo  ?. \n");
                    mensajeNoStock.AddButton(new MessageBoxExButton("Si", "Si"));
                    mensajeNoStock.AddButton(new MessageBoxExButton("No", "No"));

                    string resultado = mensajeNoStock.Show(this);

                    // Only an answer of "No" stops the export; any other returned text goes on and
                    // overwrites.
                    if (resultado == "No")
                        continuar = false;
                }

                if (continuar)
                {
                    // FileMode.Create truncates an existing file of the same name, which is why
                    // the question above comes first.
                    FileStream file = new FileStream(archivopdf, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                    // Ties the document to the stream; from here on, everything added to the
                    // document is written into the file.
                    iTextSharp.text.pdf.PdfWriter.GetInstance(document, file);
                    document.Open();

                    //Add elements to the document here
                    // A continuación creamos el texto y le asignamos un tipo de letra, tamaño y estilo.

                    string tipoResultadoImpresion = string.Empty;

                    // Same rule as the window title: the type name is added only when the type is
                    // not RESULTADO.
                    if (tipoResultado != Entidades.Resultado.TipoDeResultado.RESULTADO)
                        tipoResultadoImpresion = " - " + tipoResultado.ToString();

                    Chunk chunk = new Chunk("Resultados de la Carrera: " + this.txtNombre.Text + tipoResultadoImpresion, FontFactory.GetFont("ARIAL", 14));
                    Paragraph paragraph = new Paragraph(chunk);
                    // 1 is iTextSharp's centred alignment, so only the title line is centred.
                    paragraph.Alignment = 1;
                    document.Add(paragraph);
                    document.Add(new Paragraph(new Chunk(" ", FontFactory.GetFont("ARIAL", 10))));
                    document.Add(new Paragraph(new Chunk("Campeonato: " + this.objTorneo.Nombre , FontFactory.GetFont("ARIAL", 10))));
                    // When the competition id is 1, the line and category names come straight from
                    // objLinea and objSubLinea rather than from the on-screen boxes.
                    if (this.objTorneo.IdCompeticion == 1)
                    {
                        document.Add(new Paragraph(new Chunk("Línea: " + this.objLinea.Nombre, FontFactory.GetFont("ARIAL", 10))));
                        document.Add(new Paragraph(new Chunk("Categoría: " + this.objSubLinea.Nombre, FontFactory.GetFont("ARIAL", 10))));
                    }
                    document.Add(new Paragraph(new Chunk(" ", FontFactory.GetFont("ARIAL", 10))));
                    document.Add(new Paragraph(new Chunk("Fecha de Largada: " + this.txtDiaLargada.Text , FontFactory.GetFont("ARIAL", 10))));
                    document.Add(new Paragraph(new Chunk("Hora de Largada: " + this.txtHoraLargada.Text , FontFactory.GetFont("ARIAL", 10))));
                    // Distance, date and time come from the on-screen boxes, so they print in the
                    // same format as shown.
                    document.Add(new Paragraph(new Chunk("Distancia en KM: " + this.txtDistancia.Text, FontFactory.GetFont("ARIAL", 10))));

                    /////////////////////////////////////////////////////////////////////////////
                    if (objTorneo.IdTipoCalculo == Torneo.TipoCalculo.ROSAVIENTOS.ToString()) // Rosa Vientos
                    {
                        // Wind-rose mode prints the wind block and adjusted angle; the other mode
                        // prints the coordinates instead, matching what Form1_Load showed.
                        document.Add(new Paragraph(new Chunk("Carrera desde: " + this.txtCarreraDesde.Text, FontFactory.GetFont("ARIAL", 10))));
                        document.Add(new Paragraph(new Chunk("Ángulo de la Carrera: " + this.objCarrera.Suelta.Angulo, FontFactory.GetFont("ARIAL", 10))));
                        document.Add(new Paragraph(new Chunk("Viento desde: " + this.txtVientoDesde.Text, FontFactory.GetFont("ARIAL", 10))));
                        document.Add(new Paragraph(new Chunk("Dirección Desviación Viento: " + this.objCarrera.Suelta.Viento.DireccionDesviacion, FontFactory.GetFont("ARIAL", 10))));
                        document.Add(new Paragraph(new Chunk("Intensidad del Viento: " + this.txtIntensidad.Text, FontFactory.GetFont("ARIAL", 10))));
                        document.Add(new Paragraph(new Chunk("Ángulo de Corrección del Viento: " + this.objCarrera.Suelta.Viento.Ajuste.ToString(), FontFactory.GetFont("ARIAL", 10))));
                        document.Add(new Paragraph(new Chunk("Ángulo Ajustado: " + this.txtAnguloAjustado.Text, FontFactory.GetFont("ARIAL", 10))));


                    }
                    else
                    {                        
                        // Each coordinate is assembled from its three boxes with degree, minute
                        // and second marks, for example 34° 36' 12''.
                        document.Add(new Paragraph(new Chunk("Latitud: " + this.txtLatitudGrados.Text + "° " + this.txtLatitudMinutos.Text + "' " + this.txtLatitudSeg.Text + "''", FontFactory.GetFont("ARIAL", 10))));
                        document.Add(new Paragraph(new Chunk("Longitud: " + this.txtLongitudGrados.Text + "° " + this.txtLongitudMinutos.Text + "' " + this.txtLongitudSeg.Text + "''", FontFactory.GetFont("ARIAL", 10))));
                    }

                    document.Add(new Paragraph(new Chunk("Cantidad de Palomas: " + this.objCarrera.CantiPalomas.ToString(), FontFactory.GetFont("ARIAL", 10))));
                    // The calculation type is printed as its stored text, while the scoring system
                    // is resolved to a name through AdmTorneos.
                    document.Add(new Paragraph(new Chunk("Tipo de Cálculo: " + this.objTorneo.IdTipoCalculo, FontFactory.GetFont("ARIAL", 10))));
                    document.Add(new Paragraph(new Chunk("Sistema de Puntajes: " + AdmTorneos.ObtenerNombreTiposDePuntaje(this.objTorneo.SistemaDePuntaje), FontFactory.GetFont("ARIAL", 10))));
                    document.Add(new Paragraph(new Chunk(" ", FontFactory.GetFont("ARIAL", 10))));

                    // The grid is passed as shown, so the column setup and hidden columns set up
                    // in Form1_Load shape the table.
                    AdmImpresion.GenerarDocumento(document, radGridView1);
                    // Closing the document finishes the PDF before the file is opened.
                    document.Close();

                    // Starts the file by its relative path, so the program associated with PDF
                    // files opens it.
                    System.Diagnostics.Process.Start(archivopdf);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }            
        }

        /// <summary>
        /// Reads the "Configuraciones" parameter: Valor1 is the unit and Valor2 the number of
        /// decimals. With no parameter, the unit is "KM" with 6 decimals. With a parameter, a
        /// non-numeric Valor2 still leaves 6.
        /// </summary>
        public void ConfigurarResultados()
        {
            Parametro par = AdmParametro.ObtenerParametroPorClaves("Configuraciones", "Configuraciones");
            string unidad = string.Empty;
            int cantidadDecimales = 6;
            
            if (par == null)
            {
                unidad = "KM";
            }
            else
            {
                unidad = par.Valor1;

                // Only a numeric Valor2 replaces the default; for example "3" gives three decimals
                // in both columns, replacing the designer's 4 on Velocidad.
                if (Utiles.EsNumerico(par.Valor2))
                {
                    cantidadDecimales = Convert.ToInt32(par.Valor2);
                }
            }

            // A unit of exactly "M" rebinds the velocity column to VelocidadEnMetrosPorMinuto;
            // every other unit keeps Velocidad. This must run before the data source is set.
            if (unidad == "M")
            {
                ((GridViewDecimalColumn)radGridView1.Columns["Velocidad"]).FieldName = "VelocidadEnMetrosPorMinuto";                
            }
            ((GridViewDecimalColumn)radGridView1.Columns["Velocidad"]).DecimalPlaces = cantidadDecimales;
            ((GridViewDecimalColumn)radGridView1.Columns["DistanciaRecorrida"]).DecimalPlaces = cantidadDecimales;            
        }

    }
}
