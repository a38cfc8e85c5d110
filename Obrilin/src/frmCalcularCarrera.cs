/*
 * Lists races that can still be calculated in a grid and lets the user start calculating, create
 * or delete the selected race. Load fills the grid through CargarGrilla, and the create and delete
 * handlers call it again so the grid shows their changes. Calculating looks up the race and its
 * tournament, may ask about bonuses on the first race, checks whether the race is already
 * calculated, then opens frmCargarSuelta for that race id and closes this form. Each handler shows
 * errors in a message box: the public message for the two Obrilin exception types, the plain
 * message for anything else.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections.Generic;
using Calnevik.WinControls.MessageBoxEx;
using Obrilin.Entidades;
using Obrilin.Administradores.Actividad;
using Obrilin.Administradores.Entidad;
using Obrilin.Exceptions;
using Calnevik.WinControls;


namespace Obrilin
{
    /// <summary>
    /// Summary description for frmCalcularCarrera.
    /// </summary>
    public class frmCalcularCarrera : CalnevikSoftForm
    {
        /// <summary>
        /// Bound to AdmCarreras.ObtenerCarrerasCalcular; the id column is hidden, the grid is
        /// read-only and rows are sorted by Linea.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView radGridView1;
        /// <summary>
        /// Starts the calculation of the selected race, not a standings table.
        /// </summary>
        private Calnevik.WinControls.CalnevikButton btnTablaDePosiciones;
        private System.Windows.Forms.Label lblTorneo;
        /// <summary>
        /// Opens the new-race dialog.
        /// </summary>
        private Calnevik.WinControls.CalnevikButton radButton1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Deletes the selected race after confirmation.
        /// </summary>
        private Calnevik.WinControls.CalnevikButton calnevikButton1;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Errors during setup are shown to the user instead of thrown, so the form is still created
    /// even if setup fails part way.
    /// </summary>
    public frmCalcularCarrera()
    {
      
      try
      {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
          // Row height is set in code after InitializeComponent, because the grid element exists
          // only once the designer code has run.
          this.radGridView1.GridElement.RowHeight = 18;
          // The Load handler is attached here rather than in the designer code, so the grid is
          // filled only when the form is first shown.
          this.Load += new System.EventHandler(this.Form1_Load);
          }
          catch (ObrilinFuncException mfe)
          {
              MessageBox.Show(mfe.MensajePublico, "Obrilin");
          }
          catch (ObrilinTechException mte)
          {
              MessageBox.Show(mte.MensajePublico, "Obrilin");
          }
          catch (Exception ex)
          {
              MessageBox.Show(ex.Message, "Obrilin");
          }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // The designer components are released only on an explicit Dispose, not when called from a
      // finalizer.
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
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
          this.lblTorneo = new System.Windows.Forms.Label();
          this.radButton1 = new Calnevik.WinControls.CalnevikButton();
          this.label1 = new System.Windows.Forms.Label();
          this.pictureBox1 = new System.Windows.Forms.PictureBox();
          this.label2 = new System.Windows.Forms.Label();
          this.label3 = new System.Windows.Forms.Label();
          this.calnevikButton1 = new Calnevik.WinControls.CalnevikButton();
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
          this.radGridView1.Location = new System.Drawing.Point(12, 95);
          // 
          // 
          // 
          this.radGridView1.MasterTemplate.AllowAddNewRow = false;
          this.radGridView1.MasterTemplate.AllowDeleteRow = false;
          this.radGridView1.MasterTemplate.AllowEditRow = false;
          gridViewTextBoxColumn1.FieldName = "idCarrera";
          gridViewTextBoxColumn1.FormatInfo = new System.Globalization.CultureInfo("");
          gridViewTextBoxColumn1.HeaderText = "Id Carrera";
          gridViewTextBoxColumn1.IsVisible = false;
          gridViewTextBoxColumn1.Name = "IdCarrera";
          gridViewTextBoxColumn1.ReadOnly = true;
          gridViewTextBoxColumn1.Width = 58;
          gridViewTextBoxColumn2.FieldName = "Nombre";
          gridViewTextBoxColumn2.FormatInfo = new System.Globalization.CultureInfo("");
          gridViewTextBoxColumn2.HeaderText = "Nombre";
          gridViewTextBoxColumn2.Name = "Nombre";
          gridViewTextBoxColumn2.Width = 176;
          gridViewTextBoxColumn3.FieldName = "Torneo";
          gridViewTextBoxColumn3.FormatInfo = new System.Globalization.CultureInfo("");
          gridViewTextBoxColumn3.HeaderText = "Torneo";
          gridViewTextBoxColumn3.Name = "Torneo";
          gridViewTextBoxColumn3.Width = 206;
          gridViewDecimalColumn1.DataType = typeof(decimal);
          gridViewDecimalColumn1.FieldName = "Linea";
          gridViewDecimalColumn1.FormatInfo = new System.Globalization.CultureInfo("");
          gridViewDecimalColumn1.HeaderText = "Línea";
          gridViewDecimalColumn1.Name = "Linea";
          gridViewDecimalColumn1.ReadOnly = true;
          gridViewDecimalColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
          gridViewDecimalColumn1.Width = 166;
          gridViewTextBoxColumn4.FieldName = "Sublinea";
          gridViewTextBoxColumn4.FormatInfo = new System.Globalization.CultureInfo("");
          gridViewTextBoxColumn4.HeaderText = "Categoría";
          gridViewTextBoxColumn4.Name = "SubLínea";
          gridViewTextBoxColumn4.Width = 179;
          this.radGridView1.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewDecimalColumn1,
            gridViewTextBoxColumn4});
          sortDescriptor1.PropertyName = "Linea";
          this.radGridView1.MasterTemplate.SortDescriptors.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor1});
          this.radGridView1.Name = "radGridView1";
          this.radGridView1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
          this.radGridView1.ReadOnly = true;
          this.radGridView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
          this.radGridView1.RootElement.ForeColor = System.Drawing.Color.Black;
          this.radGridView1.RootElement.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
          this.radGridView1.ShowGroupPanel = false;
          this.radGridView1.Size = new System.Drawing.Size(767, 272);
          this.radGridView1.TabIndex = 0;
          this.radGridView1.Text = "radGridView1";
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
          this.btnTablaDePosiciones.Location = new System.Drawing.Point(623, 428);
          this.btnTablaDePosiciones.Name = "btnTablaDePosiciones";
          this.btnTablaDePosiciones.OffsetPressedContent = true;
          this.btnTablaDePosiciones.Size = new System.Drawing.Size(159, 24);
          this.btnTablaDePosiciones.StretchImage = false;
          this.btnTablaDePosiciones.TabIndex = 3;
          this.btnTablaDePosiciones.Text = "Iniciar Cálculo de la Carrera";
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
          this.radButton1.Location = new System.Drawing.Point(180, 428);
          this.radButton1.Name = "radButton1";
          this.radButton1.OffsetPressedContent = true;
          this.radButton1.Size = new System.Drawing.Size(159, 24);
          this.radButton1.StretchImage = false;
          this.radButton1.TabIndex = 4;
          this.radButton1.Text = "Crear Carrera Nueva";
          this.radButton1.TextDropShadow = false;
          this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
          // 
          // label1
          // 
          this.label1.AutoSize = true;
          this.label1.BackColor = System.Drawing.Color.Transparent;
          this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
          this.label1.Location = new System.Drawing.Point(92, 48);
          this.label1.Name = "label1";
          this.label1.Size = new System.Drawing.Size(195, 24);
          this.label1.TabIndex = 43;
          this.label1.Text = "Cálculo de Carreras";
          // 
          // pictureBox1
          // 
          this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
          this.pictureBox1.Image = global::Obrilin.Properties.Resources.trofeo;
          this.pictureBox1.InitialImage = global::Obrilin.Properties.Resources.trofeo;
          this.pictureBox1.Location = new System.Drawing.Point(30, 31);
          this.pictureBox1.Name = "pictureBox1";
          this.pictureBox1.Size = new System.Drawing.Size(56, 55);
          this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
          this.pictureBox1.TabIndex = 42;
          this.pictureBox1.TabStop = false;
          // 
          // label2
          // 
          this.label2.AutoSize = true;
          this.label2.BackColor = System.Drawing.Color.Transparent;
          this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
          this.label2.Location = new System.Drawing.Point(11, 379);
          this.label2.Name = "label2";
          this.label2.Size = new System.Drawing.Size(546, 16);
          this.label2.TabIndex = 44;
          this.label2.Text = "Sólo apareceran para calcular todas las carreras de los campeonatos en estado \"Ac" +
              "tivo\". ";
          // 
          // label3
          // 
          this.label3.AutoSize = true;
          this.label3.BackColor = System.Drawing.Color.Transparent;
          this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
          this.label3.Location = new System.Drawing.Point(11, 395);
          this.label3.Name = "label3";
          this.label3.Size = new System.Drawing.Size(627, 16);
          this.label3.TabIndex = 45;
          this.label3.Text = "Aquellos Campeonatos que se encuentren en estado \"Finalizado\", ya no podrán recalc" +
              "ular sus carreras.";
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
          this.calnevikButton1.Location = new System.Drawing.Point(14, 428);
          this.calnevikButton1.Name = "calnevikButton1";
          this.calnevikButton1.OffsetPressedContent = true;
          this.calnevikButton1.Size = new System.Drawing.Size(159, 24);
          this.calnevikButton1.StretchImage = false;
          this.calnevikButton1.TabIndex = 46;
          this.calnevikButton1.Text = "Eliminar Carrera";
          this.calnevikButton1.TextDropShadow = false;
          this.calnevikButton1.Click += new System.EventHandler(this.CalnevikButton_Click);
          // 
          // frmCalcularCarrera
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.BodyBackColor = System.Drawing.Color.LightBlue;
          this.BodyForeColor = System.Drawing.Color.LightBlue;
          this.ClientSize = new System.Drawing.Size(796, 468);
          this.Controls.Add(this.calnevikButton1);
          this.Controls.Add(this.radButton1);
          this.Controls.Add(this.label3);
          this.Controls.Add(this.label2);
          this.Controls.Add(this.label1);
          this.Controls.Add(this.pictureBox1);
          this.Controls.Add(this.btnTablaDePosiciones);
          this.Controls.Add(this.radGridView1);
          this.Name = "frmCalcularCarrera";
          this.Text = "Calcular Carrera";
          ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
          this.ResumeLayout(false);
          this.PerformLayout();

    }
    #endregion

    /// <summary>
    /// CargarGrilla rethrows its exceptions, so any data-loading failure ends up in these catch
    /// blocks and is shown here.
    /// </summary>
    private void Form1_Load(object sender, System.EventArgs e)
    {
      try
      {

          this.CargarGrilla();
          // Applied after data binding so the spacing also covers the rows just loaded.
          this.radGridView1.GridElement.CellSpacing = -1;
            
      }
      catch (ObrilinFuncException mfe)
      {
          MessageBox.Show(mfe.MensajePublico, "Obrilin");
      }
      catch (ObrilinTechException mte)
      {
          MessageBox.Show(mte.MensajePublico, "Obrilin");
      }
      catch (Exception ex)
      {
          MessageBox.Show(ex.Message, "Obrilin");
      }

    }

    /// <summary>
    /// Runs the calculation flow for the selected row; every path that continues ends by opening
    /// frmCargarSuelta and closing this form.
    /// </summary>
    private void btnTablaDePosiciones_Click(object sender, System.EventArgs e)
    {
        try
        {
            if (this.radGridView1.CurrentRow != null)
            {
                // The race id comes from the hidden id column of the current row, not from the
                // visible columns.
                int idCarrera = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["idCarrera"].Value);
                Carrera carrera = AdmCarreras.ObtenerCarreraPorId(idCarrera);
                Torneo torneo = AdmTorneos.ObtenerTorneoPorId(carrera.IdTorneo);

                bool ingresar = true;

                // Before the first calculation of a tournament the user is asked whether bonuses
                // were loaded. Only an exact "No" cancels; any other dialog result lets the flow
                // continue.
                if (AdmActividad.EsLaPrimerCarreraACalcular(torneo))
                {
                    string mensajeCenso = string.Empty;
                    // The census part of the question is added only when the tournament's census
                    // type is PALOMAR; otherwise the suffix stays empty.
                    if (torneo.IdTipoCenso == (int)Torneo.TipoCenso.PALOMAR)
                    {
                        mensajeCenso = " y el Censo de Palomas";
                    }

                    MessageBoxEx box = new MessageBoxEx("Se encuentra a punto de calcular la primera carrera del torneo. \n¿ Ya cargo las bonificaciones" + mensajeCenso + " ? \nRecuerde que al calcular una carrera ya no prodrá cargarlos para el resto del Campeonato.", "Obrilin");
                    box.AddButton(new MessageBoxExButton("Si", "Si"));
                    box.AddButton(new MessageBoxExButton("No", "No"));
                    string resultado = box.Show(this);
                    if (resultado == "No")
                    {
                        ingresar = false;
                    }
                }

                if (ingresar)
                {
                    // A race that is not yet calculated goes straight to the release form. An
                    // already calculated race needs an explicit "Si" before it is calculated
                    // again.
                    if (!AdmActividad.LaCarreraEstaCalculada(carrera))
                    {
                        frmCargarSuelta carrSuelt = new frmCargarSuelta(idCarrera);
                        carrSuelt.StartPosition = FormStartPosition.CenterScreen;
                        // The release form is shown modelessly and this form closes right away, so
                        // the calculation continues there with only the race id.
                        carrSuelt.Show();
                        this.Close();

                    }
                    else
                    {
                        MessageBoxEx box = new MessageBoxEx("La carrera ya se encuentra cálculada. \n¿ Desea volver a calcularla ?", "Obrilin");
                        box.AddButton(new MessageBoxExButton("Si", "Si"));
                        box.AddButton(new MessageBoxExButton("No", "No"));
                        string resultado = box.Show(this);
                        if (resultado == "Si")
                        {
                            frmCargarSuelta carrSuelt = new frmCargarSuelta(idCarrera);
                            carrSuelt.StartPosition = FormStartPosition.CenterScreen;
                            carrSuelt.Show();
                            this.Close();

                        }
                    }


                }

            }
            else
            {
                // Without a selected row a functional exception is thrown, and the catch below
                // turns it into a message box.
                throw new ObrilinFuncException("Debe Seleccionar una carrera");
            }

        }
        catch( ObrilinFuncException mfe )
        {
          MessageBox.Show( mfe.MensajePublico, "Obrilin" );
        }
        catch( ObrilinTechException mte )
        {
          MessageBox.Show( mte.MensajePublico, "Obrilin" );
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "Obrilin");
        }

    }

    /// <summary>
    /// Opens the new-race form.
    /// </summary>
    private void radButton1_Click(object sender, System.EventArgs e)
    {
        try
        {

            frmNuevaCarrera frm = new frmNuevaCarrera();
            frm.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog blocks until the new-race form closes, so the reload below sees any race
            // it created. The reload runs even when nothing was created.
            frm.ShowDialog();

            this.CargarGrilla();

        }
        catch (ObrilinFuncException mfe)
        {
            MessageBox.Show(mfe.MensajePublico, "Obrilin");
        }
        catch (ObrilinTechException mte)
        {
            MessageBox.Show(mte.MensajePublico, "Obrilin");
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "Obrilin");
        }
    }


    /// <summary>
    /// Replaces the grid's data source with the current list of races to calculate. Every exception
    /// is passed on to the caller, and each caller shows it to the user.
    /// </summary>
    private void CargarGrilla()
    {
        try
        {
            this.radGridView1.DataSource = AdmCarreras.ObtenerCarrerasCalcular();

        }
        catch (ObrilinFuncException mfege)
        {
            throw mfege;
        }
        catch (ObrilinTechException mtege)
        {
            throw mtege;
        }
        catch (Exception ex)
        {
            throw ex;
        }

    }

    /// <summary>
    /// Deletes the selected race. The confirmation text depends on whether the race is already
    /// calculated, because a calculated race also loses its release, markings, points and results.
    /// </summary>
    private void CalnevikButton_Click(object sender, System.EventArgs e)
    {
        try
        {
            if (this.radGridView1.CurrentRow != null)
            {
                int idCarrera = Convert.ToInt32(this.radGridView1.CurrentRow.Cells["idCarrera"].Value);
                Carrera carrera = AdmCarreras.ObtenerCarreraPorId(idCarrera);

                bool eliminar = true;
                //Me fijo si la carrera esta calculada, pq segun lo que este o no calculado, le tendría que preguntar algo e informar.
                if (AdmActividad.LaCarreraEstaCalculada(carrera))
                {


                    MessageBoxEx box = new MessageBoxEx("¿ Esta seguro que desea eliminar la carrera ?. \nLa misma se encuentra calculada, y todos sus datos de suelta, marcadas, puntos y resultados se perderán", "Obrilin");
                    box.AddButton(new MessageBoxExButton("Si", "Si"));
                    box.AddButton(new MessageBoxExButton("No", "No"));
                    string resultado = box.Show(this);
                    // As in the recalculation flow, only an exact "Si" deletes the race. Any other
                    // result of the dialog keeps it.
                    if (resultado != "Si")
                    {
                        eliminar = false;
                    }
                }
                else
                {
                    // An uncalculated race gets the shorter confirmation and needs the same exact
                    // "Si" to be deleted.
                    MessageBoxEx box = new MessageBoxEx("¿ Esta seguro que desea eliminar la carrera ?.", "Obrilin");
                    box.AddButton(new MessageBoxExButton("Si", "Si"));
                    box.AddButton(new MessageBoxExButton("No", "No"));
                    string resultado = box.Show(this);
                    if (resultado != "Si")
                    {
                        eliminar = false;
                    }
                }


                // Deletion and reload run only after a confirmed "Si", so the deleted race leaves
                // the grid at once.
                if (eliminar)
                {
                    //Borro la carrera y todos sus datos
                    AdmActividad.EliminarCarrera(carrera);

                    //Recargo la grilla..
                    this.CargarGrilla();
                }




            }
            else
            {
                // Same no-selection rule as the calculation flow: the functional exception is
                // shown by the catch below.
                throw new ObrilinFuncException("Debe Seleccionar una carrera");
            }





        }
        catch (ObrilinFuncException mfe)
        {
            MessageBox.Show(mfe.MensajePublico, "Obrilin");
        }
        catch (ObrilinTechException mte)
        {
            MessageBox.Show(mte.MensajePublico, "Obrilin");
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "Obrilin");
        }
    }


  }
}
