/*
 * Shows finished races in a read-only grid and opens a result window for the selected race. The
 * constructor builds the controls and hooks Load, which fills the grid from
 * AdmCarreras.ObtenerCarrerasFinalizadas. Each of the three buttons reads the idCarrera cell of
 * the current row and opens frmResultadoCarreras with its own result type: Normal, Limitado or
 * Especial, the last button being hidden. Every event handler and the constructor catch their own
 * exceptions and show them in a message box titled "Obrilin", so none reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obrilin.Administradores.Entidad;
using Obrilin.Administradores.Actividad;
using Telerik.WinControls.UI;
using Calnevik.Exceptions;
using Obrilin.Entidades;
using Obrilin.Exceptions;

namespace Obrilin
{
    public class frmCarrerasFinalizadas : Calnevik.WinControls.CalnevikSoftForm
    {
        private Telerik.WinControls.UI.RadGridView radGridView1;
        private Calnevik.WinControls.CalnevikButton btnTablaDePosiciones;
        private Label lblTitulo;
        private Label lblTorneo;
        private Calnevik.WinControls.CalnevikButton btnLimitado;
        private Calnevik.WinControls.CalnevikButton btnEspecial;
        private System.ComponentModel.IContainer components = null;

        public frmCarrerasFinalizadas()
        {
            try
            {
                this.InitializeComponent();
                // Must follow InitializeComponent, since radGridView1 is still null before it and
                // this line would throw.
                this.radGridView1.GridElement.RowHeight = 18;
                // Loading data on Load rather than here lets a data failure be reported after the
                // form exists.
                this.Load += new System.EventHandler(this.Form1_Load); 
            }
            catch (ObrilinFuncException ex) { MessageBox.Show(ex.MensajePublico, "Obrilin"); }
            catch (ObrilinTechException ex) { MessageBox.Show(ex.MensajePublico, "Obrilin"); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Obrilin"); }
        }

        /// <summary>
        /// Adding, editing and deleting rows are all disabled, so the grid is only a picker for the
        /// buttons below.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor1 = new Telerik.WinControls.Data.SortDescriptor();
            this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.btnTablaDePosiciones = new Calnevik.WinControls.CalnevikButton();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.lblTorneo = new System.Windows.Forms.Label();
            this.btnLimitado = new Calnevik.WinControls.CalnevikButton();
            this.btnEspecial = new Calnevik.WinControls.CalnevikButton();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // radGridView1
            this.radGridView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.radGridView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.radGridView1.EnableHotTracking = false;
            this.radGridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.radGridView1.ForeColor = System.Drawing.Color.Black;
            this.radGridView1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radGridView1.Location = new System.Drawing.Point(12, 65);
            this.radGridView1.MasterTemplate.AllowAddNewRow = false;
            this.radGridView1.MasterTemplate.AllowDeleteRow = false;
            this.radGridView1.MasterTemplate.AllowEditRow = false;
            gridViewTextBoxColumn1.FieldName = "idCarrera";
            gridViewTextBoxColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn1.HeaderText = "Id Carrera";
            gridViewTextBoxColumn1.Name = "IdCarrera";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 58;
            gridViewTextBoxColumn2.FieldName = "Nombre";
            gridViewTextBoxColumn2.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn2.HeaderText = "Nombre";
            gridViewTextBoxColumn2.Name = "Nombre";
            gridViewTextBoxColumn2.Width = 173;
            gridViewTextBoxColumn3.FieldName = "Torneo";
            gridViewTextBoxColumn3.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn3.HeaderText = "Torneo";
            gridViewTextBoxColumn3.Name = "Torneo";
            gridViewTextBoxColumn3.Width = 217;
            gridViewDecimalColumn1.DataType = typeof(decimal);
            gridViewDecimalColumn1.FieldName = "Linea";
            gridViewDecimalColumn1.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewDecimalColumn1.HeaderText = "Línea";
            gridViewDecimalColumn1.Name = "Linea";
            gridViewDecimalColumn1.ReadOnly = true;
            gridViewDecimalColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            gridViewDecimalColumn1.Width = 136;
            gridViewTextBoxColumn4.FieldName = "Sublinea";
            gridViewTextBoxColumn4.FormatInfo = new System.Globalization.CultureInfo("");
            gridViewTextBoxColumn4.HeaderText = "Categoría";
            gridViewTextBoxColumn4.Name = "SubLínea";
            gridViewTextBoxColumn4.Width = 165;
            this.radGridView1.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewDecimalColumn1,
            gridViewTextBoxColumn4});
            sortDescriptor1.PropertyName = "CantiPalomas";
            this.radGridView1.MasterTemplate.SortDescriptors.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor1});
            this.radGridView1.Name = "radGridView1";
            this.radGridView1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.ReadOnly = true;
            this.radGridView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.radGridView1.RootElement.ForeColor = System.Drawing.Color.Black;
            this.radGridView1.RootElement.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radGridView1.ShowGroupPanel = false;
            this.radGridView1.Size = new System.Drawing.Size(767, 281);
            this.radGridView1.TabIndex = 0;
            this.radGridView1.Text = "radGridView1";
            // btnTablaDePosiciones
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
            this.btnTablaDePosiciones.Location = new System.Drawing.Point(284, 358);
            this.btnTablaDePosiciones.Name = "btnTablaDePosiciones";
            this.btnTablaDePosiciones.OffsetPressedContent = true;
            this.btnTablaDePosiciones.Size = new System.Drawing.Size(159, 24);
            this.btnTablaDePosiciones.StretchImage = false;
            this.btnTablaDePosiciones.TabIndex = 3;
            this.btnTablaDePosiciones.Text = "Resultado de la Carrera";
            this.btnTablaDePosiciones.TextDropShadow = false;
            this.btnTablaDePosiciones.Click += new System.EventHandler(this.btnTablaDePosiciones_Click);
            // lblTitulo
            this.lblTitulo.BackColor = System.Drawing.Color.Transparent;
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new System.Drawing.Point(12, 33);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(215, 26);
            this.lblTitulo.TabIndex = 4;
            this.lblTitulo.Text = "Resultados de Carreras";
            // lblTorneo
            this.lblTorneo.BackColor = System.Drawing.Color.Transparent;
            this.lblTorneo.Location = new System.Drawing.Point(13, 32);
            this.lblTorneo.Name = "lblTorneo";
            this.lblTorneo.Size = new System.Drawing.Size(2, 2);
            this.lblTorneo.TabIndex = 0;
            this.lblTorneo.Text = "asdfadfasdfffffffffffffff";
            // btnLimitado
            this.btnLimitado.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnLimitado.FocusRectangleEnabled = true;
            this.btnLimitado.Image = null;
            this.btnLimitado.ImageBorderColor = System.Drawing.Color.White;
            this.btnLimitado.ImageBorderEnabled = false;
            this.btnLimitado.ImageDropShadow = true;
            this.btnLimitado.ImageFocused = null;
            this.btnLimitado.ImageInactive = null;
            this.btnLimitado.ImageMouseOver = null;
            this.btnLimitado.ImageNormal = null;
            this.btnLimitado.ImagePressed = null;
            this.btnLimitado.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnLimitado.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnLimitado.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnLimitado.Location = new System.Drawing.Point(449, 358);
            this.btnLimitado.Name = "btnLimitado";
            this.btnLimitado.OffsetPressedContent = true;
            this.btnLimitado.Size = new System.Drawing.Size(159, 24);
            this.btnLimitado.StretchImage = false;
            this.btnLimitado.TabIndex = 5;
            this.btnLimitado.Text = "Resultado del Limitado";
            this.btnLimitado.TextDropShadow = false;
            this.btnLimitado.Click += new System.EventHandler(this.btnLimitado_Click);
            // btnEspecial
            this.btnEspecial.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnEspecial.FocusRectangleEnabled = true;
            this.btnEspecial.Image = null;
            this.btnEspecial.ImageBorderColor = System.Drawing.Color.White;
            this.btnEspecial.ImageBorderEnabled = false;
            this.btnEspecial.ImageDropShadow = true;
            this.btnEspecial.ImageFocused = null;
            this.btnEspecial.ImageInactive = null;
            this.btnEspecial.ImageMouseOver = null;
            this.btnEspecial.ImageNormal = null;
            this.btnEspecial.ImagePressed = null;
            this.btnEspecial.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnEspecial.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnEspecial.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnEspecial.Location = new System.Drawing.Point(617, 358);
            this.btnEspecial.Name = "btnEspecial";
            this.btnEspecial.OffsetPressedContent = true;
            this.btnEspecial.Size = new System.Drawing.Size(159, 24);
            this.btnEspecial.StretchImage = false;
            this.btnEspecial.TabIndex = 6;
            this.btnEspecial.Text = "Resultado Especial";
            this.btnEspecial.TextDropShadow = false;
            this.btnEspecial.Visible = false;
            this.btnEspecial.Click += new System.EventHandler(this.btnEspecial_Click);
            // frmCarrerasFinalizadas
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(798, 419);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnEspecial);
            this.Controls.Add(this.btnLimitado);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.btnTablaDePosiciones);
            this.Controls.Add(this.radGridView1);
            this.Name = "frmCarrerasFinalizadas";
            this.Text = "Resultados de Carreras";
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            try
            {
                CargarGrilla();
                // Applied after binding, once the grid has rows to lay out.
                this.radGridView1.GridElement.CellSpacing = -1;
            }
            catch (ObrilinFuncException ex) { MessageBox.Show(ex.MensajePublico, "Obrilin"); }
            catch (ObrilinTechException ex) { MessageBox.Show(ex.MensajePublico, "Obrilin"); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Obrilin"); }
        }

        private void btnLimitado_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With no current row, the thrown functional exception is caught a few lines below
                // and shown as a message, so no window opens.
                if (this.radGridView1.CurrentRow != null)
                {
                    // A null cell value converts to 0 and is passed on, while a non-numeric value
                    // throws and is shown by the last catch.
                    int idCarrera = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["idCarrera"].Value);
                    frmResultadoCarreras res = new frmResultadoCarreras(idCarrera, Resultado.TipoDeResultado.Limitado);
                    res.StartPosition = FormStartPosition.CenterScreen;
                    // Show is modeless, so several result windows may be open at once while this
                    // list stays usable.
                    res.Show();
                }
                else throw new ObrilinFuncException("Debe Seleccionar una carrera");
            }
            catch (ObrilinFuncException ex) { MessageBox.Show(ex.MensajePublico, "Obrilin"); }
            catch (ObrilinTechException ex) { MessageBox.Show(ex.MensajePublico, "Obrilin"); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Obrilin"); }
        }

        private void btnEspecial_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.radGridView1.CurrentRow != null)
                {
                    int idCarrera = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["idCarrera"].Value);
                    // Same flow as btnLimitado_Click, differing only in the result type passed.
                    frmResultadoCarreras res = new frmResultadoCarreras(idCarrera, Resultado.TipoDeResultado.Especial);
                    res.StartPosition = FormStartPosition.CenterScreen;
                    res.Show();
                }
                else throw new ObrilinFuncException("Debe Seleccionar una carrera");
            }
            catch (ObrilinFuncException ex) { MessageBox.Show(ex.MensajePublico, "Obrilin"); }
            catch (ObrilinTechException ex) { MessageBox.Show(ex.MensajePublico, "Obrilin"); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Obrilin"); }
        }

		private void btnTablaDePosiciones_Click(object sender, System.EventArgs e)
		{
            try
            {
                if (this.radGridView1.CurrentRow != null)
                {
                    int idCarrera = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["idCarrera"].Value);
                    // Same flow as btnLimitado_Click, with the Normal result type.
                    frmResultadoCarreras res = new frmResultadoCarreras(idCarrera, Resultado.TipoDeResultado.Normal);
                    res.StartPosition = FormStartPosition.CenterScreen;
                    res.Show();
                }
                else throw new ObrilinFuncException("Debe Seleccionar una carrera");
            }
            catch (ObrilinFuncException ex) { MessageBox.Show(ex.MensajePublico, "Obrilin"); }
            catch (ObrilinTechException ex) { MessageBox.Show(ex.MensajePublico, "Obrilin"); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Obrilin"); }
		}

        private void CargarGrilla()
        {
        	// Each catch rethrows, so reporting stays with the caller, Form1_Load.
        	try
			{
                // Replaces the whole data source on each call, so calling it again refreshes the
                // list.
                this.radGridView1.DataSource = AdmCarreras.ObtenerCarrerasFinalizadas();
			}
			catch (ObrilinFuncException mfexc)
			{
			    throw mfexc;
			}
			catch (ObrilinTechException mtexc)
			{
			    throw mtexc;
			}
			catch (Exception exc)
			{
			    throw exc;
			}
        }
    }
}
