/*
 * Shows the active lofts from AdmPalomares in a SourceGrid and lets the user append a blank
 * Palomar, save the current row, reload, open the history dialog and export a one-line PDF.
 * arrSource is the list the grid is bound to. Load and CargarGrilla replace it with a fresh fetch
 * and rebind, while btnNuevo_Click adds to it in place. A reload therefore drops rows and edits
 * that were not saved. Errors from CargarGrilla and Exportar_pdf are rethrown to the click handler
 * that called them, which shows them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Calnevik.WinControls;
using SourceGrid;
using DevAge.ComponentModel;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Obrilin.Exceptions;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Obrilin
{
    /// <summary>
    /// Screen that lists active pigeon lofts in a grid and lets the user add, save, open the
    /// history and print. Every handler catches the two Obrilin exception types first and shows
    /// their public message. Any other exception shows its raw Message.
    /// </summary>
    public class frmPalomares : CalnevikSoftForm
    {
        #region Graphic User Interface
        private CalnevikButton radButton1;
        private CalnevikButton btnGuardar;
        private CalnevikButton btnHistorial;
        private Label label1;
        private PictureBox pictureBox1;
        private CalnevikButton btnCancelar;
        private CalnevikButton btnNuevo;
        private CalnevikButton radButton2;
        private SourceGrid.DataGrid dataGrid1;

        /// <summary>
        /// Backing list of the grid's BoundList. It is replaced on every reload, so a row appended
        /// by btnNuevo_Click lasts only until the next Load or CargarGrilla.
        /// </summary>
        List<Palomar> arrSource = new List<Palomar>();

        private System.ComponentModel.IContainer components = null;

        public frmPalomares()
        {
            try
            {
                InitializeComponent();
                // Load is hooked only after InitializeComponent returns. If InitializeComponent
                // throws, the message is shown and the grid is never filled.
                this.Load +=new EventHandler(Form1_Load);
                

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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// Designer layout. btnHistorial runs btnSalir_Click and btnCancelar runs
        /// btnCancelar_Click_1. The grid has one fixed header row, no sorting and whole-row
        /// selection, and btnGuardar_Click reads its CurrentRow.
        /// </summary>
        private void InitializeComponent()
        {
            this.radButton1 = new Calnevik.WinControls.CalnevikButton();
            this.btnGuardar = new Calnevik.WinControls.CalnevikButton();
            this.btnHistorial = new Calnevik.WinControls.CalnevikButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnCancelar = new Calnevik.WinControls.CalnevikButton();
            this.btnNuevo = new Calnevik.WinControls.CalnevikButton();
            this.radButton2 = new Calnevik.WinControls.CalnevikButton();
            this.dataGrid1 = new SourceGrid.DataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();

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
            this.radButton1.Location = new System.Drawing.Point(356, 422);
            this.radButton1.Name = "radButton1";
            this.radButton1.OffsetPressedContent = true;
            this.radButton1.Size = new System.Drawing.Size(106, 24);
            this.radButton1.StretchImage = false;
            this.radButton1.TabIndex = 1;
            this.radButton1.Text = "Palomar No Activo";
            this.radButton1.TextDropShadow = false;
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            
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
            this.btnGuardar.Location = new System.Drawing.Point(563, 422);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.OffsetPressedContent = true;
            this.btnGuardar.Size = new System.Drawing.Size(96, 24);
            this.btnGuardar.StretchImage = false;
            this.btnGuardar.TabIndex = 2;
            this.btnGuardar.Text = "Guardar Cambios";
            this.btnGuardar.TextDropShadow = false;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            
            //
            // btnHistorial
            //
            this.btnHistorial.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnHistorial.FocusRectangleEnabled = true;
            this.btnHistorial.Image = null;
            this.btnHistorial.ImageBorderColor = System.Drawing.Color.White;
            this.btnHistorial.ImageBorderEnabled = false;
            this.btnHistorial.ImageDropShadow = true;
            this.btnHistorial.ImageFocused = null;
            this.btnHistorial.ImageInactive = null;
            this.btnHistorial.ImageMouseOver = null;
            this.btnHistorial.ImageNormal = null;
            this.btnHistorial.ImagePressed = null;
            this.btnHistorial.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnHistorial.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnHistorial.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnHistorial.Location = new System.Drawing.Point(11, 422);
            this.btnHistorial.Name = "btnHistorial";
            this.btnHistorial.OffsetPressedContent = true;
            this.btnHistorial.Size = new System.Drawing.Size(123, 24);
            this.btnHistorial.StretchImage = false;
            this.btnHistorial.TabIndex = 2;
            this.btnHistorial.Text = "Historial de Palomares";
            this.btnHistorial.TextDropShadow = false;
            this.btnHistorial.Click += new System.EventHandler(this.btnSalir_Click);
            
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(118, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(282, 24);
            this.label1.TabIndex = 6;
            this.label1.Text = "Administración de Palomares";
            
            //
            // pictureBox1
            //
            this.pictureBox1.Image = global::Obrilin.Properties.Resources.palomar;
            this.pictureBox1.InitialImage = global::Obrilin.Properties.Resources.RosaVientos;
            this.pictureBox1.Location = new System.Drawing.Point(43, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 76);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            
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
            this.btnCancelar.Location = new System.Drawing.Point(662, 422);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.OffsetPressedContent = true;
            this.btnCancelar.Size = new System.Drawing.Size(96, 24);
            this.btnCancelar.StretchImage = false;
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.TextDropShadow = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click_1);
            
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
            this.btnNuevo.Location = new System.Drawing.Point(465, 422);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.OffsetPressedContent = true;
            this.btnNuevo.Size = new System.Drawing.Size(96, 24);
            this.btnNuevo.StretchImage = false;
            this.btnNuevo.TabIndex = 2;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.TextDropShadow = false;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            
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
            this.radButton2.Location = new System.Drawing.Point(138, 422);
            this.radButton2.Name = "radButton2";
            this.radButton2.OffsetPressedContent = true;
            this.radButton2.Size = new System.Drawing.Size(123, 24);
            this.radButton2.StretchImage = false;
            this.radButton2.TabIndex = 3;
            this.radButton2.Text = "Imprimir";
            this.radButton2.TextDropShadow = false;
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            
            //
            // dataGrid1
            //
            this.dataGrid1.DeleteQuestionMessage = "Are you sure to delete all the selected rows?";
            this.dataGrid1.EnableSort = false;
            this.dataGrid1.FixedRows = 1;
            this.dataGrid1.Location = new System.Drawing.Point(11, 125);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.dataGrid1.Size = new System.Drawing.Size(747, 281);
            this.dataGrid1.TabIndex = 8;
            this.dataGrid1.TabStop = true;
            this.dataGrid1.ToolTipText = "";

            //
            // frmPalomares
            //
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(780, 502);
            this.Controls.Add(this.dataGrid1);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.btnNuevo);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.btnHistorial);
            this.Name = "frmPalomares";
            this.Text = "Administración de Palomares";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        #region Events
        private void Form1_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Does the same fetch and bind as CargarGrilla, but with its own catch blocks, so
                // a load failure shows a message instead of leaving the Load event.
                arrSource = AdmPalomares.ObtenerPalomaresActivos();
                IBoundList source = new BoundList<Palomar>(arrSource);
                dataGrid1.DataSource = source;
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
        private void btnCancelar_Click_1(object sender, System.EventArgs e)
        {
            try
            {
                // The reload replaces arrSource with a new fetch. Any row added with Nuevo and any
                // edit made in the grid since the last save are discarded.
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
        private void btnNuevo_Click(object sender, System.EventArgs e)
        {
            try
            {
                Palomar paloma = new Palomar();
                // A new loft starts with today's date as FechaAlta and with the largest date
                // DateTime can hold as FechaBaja.
                paloma.FechaAlta = DateTime.Today.Date;
                paloma.FechaBaja = DateTime.MaxValue.Date;

                // The row is added in place to arrSource, which the current BoundList wraps,
                // rather than by a reload. Nothing is stored until Guardar inserts it.
                arrSource.Add(paloma);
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
        private void btnSalir_Click(object sender, System.EventArgs e)
        {
            try
            {
                frmHistorialPalomares objHistorial = new frmHistorialPalomares();
                objHistorial.StartPosition = FormStartPosition.CenterParent;
                // ShowDialog blocks until the history window closes. The grid is then reloaded
                // from AdmPalomares.
                objHistorial.ShowDialog();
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
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                // Does the same reload as btnCancelar_Click_1.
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
        /// <summary>
        /// Saving needs a current row in the grid and an OK in the confirmation box. If either is
        /// missing, it returns without saving. A ObrilinFuncException raised by the name or address
        /// checks is caught below, and its public message is shown.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGrid1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar un Palomar", "Obrilin");
                    return;

                }
                else
                {
                    DialogResult result = MessageBox.Show("¿Desea Guardar los Cambios?", "Warning", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question);
                    if (result == DialogResult.OK)
                    {

                        Palomar palomar;

                        // If the current row is not a Palomar, the cast throws and the general
                        // catch shows its raw message.
                        palomar = (Palomar)dataGrid1.CurrentRow;


                        // Only a null value is rejected here. The throw jumps straight to the
                        // ObrilinFuncException catch, so InsertarPalomar is not reached.
                        if (palomar.Nombre == null)
                        {
                            throw new ObrilinFuncException("Debe ingresar un nombre");
                        }

                        if (palomar.Direccion == null)
                        {
                            throw new ObrilinFuncException("Debe ingresar una dirección");
                        }

                        AdmPalomares.InsertarPalomar(palomar);
                        MessageBox.Show("Se guardaron los cambios del nuevo Palomar", "Obrilin");
                        // After the insert, the grid is reloaded, and arrSource is replaced with
                        // the stored active lofts.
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
        private void radButton1_Click(object sender, EventArgs e)
        {
            try
            {
                bool seleccion = false;
                if (seleccion == false)
                {
                    MessageBox.Show("Debe seleccionar un Palomar", "Obrilin");
                    return;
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

        private void radButton2_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler has only a general catch. Any exception from the export, including
                // the Obrilin ones, is shown as its Message after a fixed prefix.
                Exportar_pdf();
            } 
            catch (Exception ex)
            {
                MessageBox.Show("Error al generar documento: " + ex.Message);
            }
        }
        #endregion

        #region Others
        private void CargarGrilla()
        {
            try
            {
                // A new list and a new BoundList are built on each call, so the grid keeps no rows
                // from the previous binding. Exceptions pass up to the calling handler.
                arrSource = AdmPalomares.ObtenerPalomaresActivos();
                dataGrid1.DataSource = new BoundList<Palomar>(arrSource);
            }
            catch (ObrilinFuncException ex)
            {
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
        private void Exportar_pdf()
        {
            try
            {
                // The PDF is placed under Resultados, relative to the process's current directory,
                // and named Obrilin plus Random.Next(), a non-negative int. For example, 48213
                // gives Resultados\Obrilin48213.pdf. OpenOrCreate opens an existing file with that
                // name instead of failing.
                Random aleatorio = new Random();

                // step 1
                Document document = new Document(PageSize.A4.Rotate(), 10, 10, 10, 10);

                //se crea el archivo
                String file = "Resultados\\Obrilin" + aleatorio.Next().ToString() + ".pdf";

                //se pone en modo lectura escritura el archivo
                FileStream reader = new FileStream(file, System.IO.FileMode.OpenOrCreate,System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
                
                // step 2
                PdfWriter.GetInstance(document, reader);

                // step 3
                document.Open();

                // step 4
                Phrase inicial = new Phrase("Listado de Palomares");
                // The landscape A4 page holds only this single phrase.
                document.Add(inicial);
                // Close finishes the PDF before Process.Start opens the file.
                document.Close();
                //se lanza el pdf
                System.Diagnostics.Process.Start(file);
            }
            catch (Exception ex)
            {
                // Rethrown to radButton2_Click, which shows it with its prefix.
                throw ex;
            }
        }
        #endregion
    }
}
