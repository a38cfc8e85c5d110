/*
 * Shows the active Palomar records from AdmPalomares.ObtenerPalomaresActivos in radGridView1 and
 * lets the user add, save, deactivate and print them. The grid is bound to the list in arrSource.
 * Adding a row appends to that list and rebinds it. Save, deactivate, cancel and closing the
 * history dialog all refill the grid through CargarGrilla, which replaces arrSource with a fresh
 * list and drops any unsaved edits. Each handler shows ObrilinFuncException and
 * ObrilinTechException with MensajePublico and any other exception with Message, so errors never
 * escape the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Calnevik.WinControls;
using Obrilin.Administradores.Actividad;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Obrilin.Exceptions;

using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using System.Diagnostics;


namespace Obrilin
{
    public partial class frmPalomaresOriginal : CalnevikSoftForm
    {
        public frmPalomaresOriginal()
        {
            try
            {
                InitializeComponent();
                // The row height is set after InitializeComponent because the grid element only
                // exists once the designer code has run.
                radGridView1.GridElement.RowHeight = 18;
                // The Load handler is attached here rather than in the designer, so the first data
                // load happens when the form is shown, not while it is being constructed.
                this.Load += new EventHandler(Form1_Load);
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
        /// The list bound to the grid. btnNuevo_Click appends to it, and CargarGrilla replaces it,
        /// which discards any rows that were never saved.
        /// </summary>
        private List<Palomar> arrSource = new List<Palomar>();

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // The grid's SortDescriptor orders the bound rows by Distancia in descending
                // order.
                arrSource = AdmPalomares.ObtenerPalomaresActivos();
                radGridView1.DataSource = arrSource;
                radGridView1.GridElement.CellSpacing = -1; // establece las líneas de separación de columnas
                radGridView1.GridElement.Text = string.Empty; // evita que se despliegue el título principal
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
                MessageBox.Show("Error Inesperado: " + ex.Message, "Obrilin");
            }
        }

        /// <summary>
        /// Cancel does not undo edits field by field. It reloads the active records, so all unsaved
        /// edits and new rows are lost.
        /// </summary>
        private void btnCancelar_Click_1(object sender, EventArgs e)
        {
            try
            {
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

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is unbound and then bound again so that it rebuilds its rows and shows
                // the item appended to the list.
                radGridView1.DataSource = null;

                Palomar nuevo = new Palomar();

                // A new record starts with today as FechaAlta and DateTime.MaxValue.Date as
                // FechaBaja. Its id is not set here, and btnGuardar_Click relies on that id being
                // 0 to choose an insert.
                nuevo.FechaAlta = DateTime.Today.Date;
                nuevo.FechaBaja = DateTime.MaxValue.Date;
                arrSource.Add(nuevo);

                radGridView1.DataSource = arrSource;

                // The row is taken by position (Count - 1), not by its bound item.
                Telerik.WinControls.UI.GridViewRowInfo row = radGridView1.Rows[radGridView1.Rows.Count - 1];

                row.IsCurrent = true;
                row.IsSelected = true;
                // Index 1 is Nombre, because the hidden IdPalomar column is the first one added in
                // the designer. Selecting both the cell and the column puts the edit focus on the
                // name.
                row.Cells[1].IsSelected = true; // la columna 1 es la del nombre
                radGridView1.CurrentColumn = radGridView1.Columns[1]; // y me lo deja parado donde espero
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
        /// This is wired to btnHistorial. It opens the history dialog modally and reloads
        /// afterwards, because the dialog may change which records are active.
        /// </summary>
        private void btnSalir_Click(object sender, EventArgs e)
        {
            try
            {
                frmHistorialPalomares frm = new frmHistorialPalomares();
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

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

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                // Every save works on the current row only. Edits made to other rows stay in the
                // list until the next reload discards them.
                if (radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar un Palomar", "Obrilin");
                
                }
                else
                {

                    DialogResult ds = MessageBox.Show("¿Desea Guardar los Cambios?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (ds == DialogResult.OK)
                    {
                        

                        // A row added with Nuevo has id 0, so it is inserted. Convert.ToInt32 also
                        // turns a null cell value into 0. For example, a row with id 7 goes to
                        // ModificarPalomar, while a new row with id 0 goes to InsertarPalomar.
                        if (Convert.ToInt32(radGridView1.CurrentRow.Cells["idPalomar"].Value) == 0) // Si es cero agrego uno nuevo
                        {
                            // The grid is bound to a List<Palomar>, so DataBoundItem is the record
                            // object itself, including any edits the user made in the cells.
                            Palomar rec = (Palomar)radGridView1.CurrentRow.DataBoundItem;

                            // Only null values are rejected. The exception is caught below and its
                            // MensajePublico is shown, so nothing is saved in that case.
                            if (rec.Nombre == null)
                            {
                                throw new ObrilinFuncException("Debe ingresar un nombre");
                            }

                            if (rec.Direccion == null)
                            {
                                throw new ObrilinFuncException("Debe ingresar una dirección");
                            }

                            AdmPalomares.InsertarPalomar(rec);

                            MessageBox.Show("Se guardaron los cambios del nuevo Palomar", "Obrilin");
                            // The grid is reloaded so the inserted record appears as it was
                            // stored, with its assigned id.
                            CargarGrilla();
                        }
                        else // sino modifico uno existente
                        {
                            Palomar rec = (Palomar)radGridView1.CurrentRow.DataBoundItem;
                            if (rec.Nombre == null)
                            {
                                throw new ObrilinFuncException("Debe ingresar un nombre");
                            }

                            if (rec.Direccion == null)
                            {
                                throw new ObrilinFuncException("Debe ingresar una dirección");
                            }


                            AdmPalomares.ModificarPalomar(rec);

                            MessageBox.Show("Se guardaron los cambios", "Obrilin");
                            CargarGrilla();                              
                        }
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

        /// <summary>
        /// This is the "Palomar No Activo" button. It passes the current row's id to
        /// AdmPalomares.EliminarPalomar and then reloads the active records.
        /// </summary>
        private void radButton1_Click(object sender, EventArgs e)
        {
            try
            {
                
                if (radGridView1.CurrentRow == null)
                {
                    MessageBox.Show("Debe seleccionar un Palomar", "Obrilin");

                }
                else
                {

                    DialogResult ds = MessageBox.Show("¿Desea Eliminar el palomar Seleccionado?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (ds == DialogResult.OK)
                    {
                        
                        // If the id cell is null, nothing is sent and no message is shown after
                        // the confirmation.
                        if (radGridView1.CurrentRow.Cells["idPalomar"].Value != null)
                        {
                            
                            // Only IdPalomar is filled in. The other fields of this Palomar keep
                            // their default values.
                            Palomar nuevo = new Palomar();
                            nuevo.IdPalomar = Convert.ToInt32(radGridView1.CurrentRow.Cells["idPalomar"].Value);
                            AdmPalomares.EliminarPalomar(nuevo);

                            MessageBox.Show("Se dió de baja el Palomar exitosamente", "Obrilin");
                            CargarGrilla();
                        }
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

        /// <summary>
        /// Every failure while exporting is shown with the same prefix. There is no separate
        /// handling for the Obrilin exception types here.
        /// </summary>
        private void radButton2_Click(object sender, EventArgs e)
        {
            try
            {
                Exportar_pdf();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al generar documento: " + ex.Message);
            }
        }


        /// <summary>
        /// Callers depend on exceptions coming out of this method. Each catch rethrows, so the
        /// calling click handler's own catches display the message.
        /// </summary>
        private void CargarGrilla()
        {
            try
            {
                // Clearing DataSource first makes the grid rebuild from the new list instead of
                // keeping rows from the old one.
                radGridView1.DataSource = null;

                arrSource = AdmPalomares.ObtenerPalomaresActivos();

                radGridView1.DataSource = arrSource;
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

        /// <summary>
        /// Writes a landscape A4 PDF with 10-point margins, containing a title and the grid
        /// contents, then opens it with the program associated with the file type.
        /// </summary>
        private void Exportar_pdf()
        {
            try
            {
                Random r = new Random();

                Document documento = new Document(PageSize.A4.Rotate(), 10, 10, 10, 10);


                // The path is relative to the current working directory, and the Resultados folder
                // must already exist or FileStream throws. Example: if r.Next() returns 12345, the
                // file is Resultados\Obrilin12345.pdf. With OpenOrCreate, a repeated random number
                // writes over an existing file of that name.
                string nombreArchivo = @"Resultados\Obrilin" + r.Next().ToString() + ".pdf";

                FileStream file = new FileStream(nombreArchivo, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);

                
                // The writer attaches to the document before Open so that everything added
                // afterwards is written to the file.
                PdfWriter writer = PdfWriter.GetInstance(documento, file); // HASTA ACÁ SOLO ES DECLARAR COSAS...


                // ACÁ COMIENZO A CREAR EL DOCUMENTO:
                documento.Open();

                Phrase titulo = new Phrase("Listado de Palomares");

                documento.Add(titulo);

                // The grid is passed in as it is, so the printout follows the grid's current rows
                // and their order. The title phrase has already been added before it.
                AdmImpresion.GenerarDocumento(documento, this.radGridView1);

                documento.Close();

                // The document is closed first so the PDF is complete on disk before the viewer
                // opens it.
                Process.Start(nombreArchivo);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }        

    }
}
