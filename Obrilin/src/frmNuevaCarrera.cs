/*
 * Windows form that creates a race (Carrera) inside an active championship. Loading fills the
 * championship list. Choosing a championship of type CON_LINEAS shows and fills the line list, and
 * choosing a line then fills the sub-line list; any other type hides and unbinds both. Guardar
 * validates the inputs, builds a pending Carrera and passes it to AdmCarreras.InsertarCarrera. The
 * load, selection and save handlers show any exception in a message box titled "Obrilin" instead
 * of letting it escape: the public message for the project's own exceptions, and Message for any
 * other.
 */
using System;
using System.Windows.Forms;
using Obrilin.Administradores.Actividad;
using Obrilin.Administradores.Entidad;
using Obrilin.Exceptions;
using Obrilin.Entidades;
namespace Obrilin
{
    public class frmNuevaCarrera : Calnevik.WinControls.CalnevikSoftForm
    {
        private Calnevik.WinControls.CalnevikButton btnSalir;
        private Label label1;
        private Label lblLineas;
        private PictureBox pictureBox1;
        private Label txtTorneo;
        private Label lblLinea;
        private TextBox txtNombre;
        private Calnevik.WinControls.CalnevikButton radButton1;
        private Label lblSubLinea;
        private TextBox txtDescrip;
        private Label radLabel2;
        private ComboBox cmbPrueba;
        private ComboBox cmbLineas;
        private ComboBox cmbSubLineas;
        private Label radLabel3;
        private Label radLabel4;
        private Calnevik.WinControls.CalnevikButton calnevikButton1;
        private System.ComponentModel.IContainer components = null;

        public frmNuevaCarrera()
        {
            InitializeComponent();
            // Load is subscribed here, after InitializeComponent, so the combos already exist when
            // Form1_Load runs on first display.
            this.Load += new System.EventHandler(Form1_Load);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                System.Collections.ArrayList Torneos = AdmTorneos.ObtenerTorneosActivos();
                // Binding the list can raise cmbPrueba.SelectedIndexChanged, which runs before
                // DisplayMember and ValueMember are set. That handler reads SelectedItem directly,
                // so it does not depend on them.
                cmbPrueba.DataSource = Torneos;
                // ValueMember stays empty when no active championship is returned. The save check
                // in radButton1_Click relies on that.
                if (Torneos.Count > 0)
                {
                    cmbPrueba.DisplayMember = "Nombre";
                    cmbPrueba.ValueMember = "IdTorneo";
                }
            }
            catch (ObrilinFuncException exf)
            {
                MessageBox.Show(exf.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exf)
            {
                MessageBox.Show(exf.MensajePublico, "Obrilin");
            }
            catch (Exception exf)
            {
                MessageBox.Show(exf.Message, "Obrilin");
            }
        }
        
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblLineas = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtTorneo = new System.Windows.Forms.Label();
            this.lblLinea = new System.Windows.Forms.Label();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.radButton1 = new Calnevik.WinControls.CalnevikButton();
            this.lblSubLinea = new System.Windows.Forms.Label();
            this.txtDescrip = new System.Windows.Forms.TextBox();
            this.radLabel2 = new System.Windows.Forms.Label();
            this.cmbPrueba = new System.Windows.Forms.ComboBox();
            this.cmbLineas = new System.Windows.Forms.ComboBox();
            this.cmbSubLineas = new System.Windows.Forms.ComboBox();
            this.radLabel3 = new System.Windows.Forms.Label();
            this.radLabel4 = new System.Windows.Forms.Label();
            this.calnevikButton1 = new Calnevik.WinControls.CalnevikButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(105, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(199, 24);
            this.label1.TabIndex = 41;
            this.label1.Text = "Creación de Carrera";
            // 
            // lblLineas
            // 
            this.lblLineas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLineas.Location = new System.Drawing.Point(3, 169);
            this.lblLineas.Name = "lblLineas";
            this.lblLineas.Size = new System.Drawing.Size(91, 18);
            this.lblLineas.TabIndex = 47;
            this.lblLineas.Text = "Línea";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.InitialImage = global::Obrilin.Properties.Resources.trofeo;
            this.pictureBox1.Location = new System.Drawing.Point(16, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(78, 72);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 40;
            this.pictureBox1.TabStop = false;
            // 
            // txtTorneo
            // 
            this.txtTorneo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTorneo.Location = new System.Drawing.Point(3, 116);
            this.txtTorneo.Name = "txtTorneo";
            this.txtTorneo.Size = new System.Drawing.Size(51, 14);
            this.txtTorneo.TabIndex = 45;
            this.txtTorneo.Text = "Nombre ";
            // 
            // lblLinea
            // 
            this.lblLinea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLinea.Location = new System.Drawing.Point(3, 142);
            this.lblLinea.Name = "lblLinea";
            this.lblLinea.Size = new System.Drawing.Size(91, 15);
            this.lblLinea.TabIndex = 46;
            this.lblLinea.Text = "Campeonato";
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new System.Drawing.Point(89, 112);
            this.txtNombre.MaxLength = 100;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(175, 23);
            this.txtNombre.TabIndex = 42;
            this.txtNombre.TabStop = false;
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
            this.radButton1.Location = new System.Drawing.Point(401, 282);
            this.radButton1.Name = "radButton1";
            this.radButton1.OffsetPressedContent = true;
            this.radButton1.Size = new System.Drawing.Size(90, 24);
            this.radButton1.StretchImage = false;
            this.radButton1.TabIndex = 3;
            this.radButton1.Text = "Guardar";
            this.radButton1.TextDropShadow = false;
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // lblSubLinea
            // 
            this.lblSubLinea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubLinea.Location = new System.Drawing.Point(3, 199);
            this.lblSubLinea.Name = "lblSubLinea";
            this.lblSubLinea.Size = new System.Drawing.Size(91, 14);
            this.lblSubLinea.TabIndex = 48;
            this.lblSubLinea.Text = "Sub Línea";
            // 
            // txtDescrip
            // 
            this.txtDescrip.Location = new System.Drawing.Point(412, 112);
            this.txtDescrip.MaxLength = 100;
            this.txtDescrip.Name = "txtDescrip";
            this.txtDescrip.Size = new System.Drawing.Size(175, 23);
            this.txtDescrip.TabIndex = 43;
            this.txtDescrip.TabStop = false;
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel2.Location = new System.Drawing.Point(305, 116);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(100, 16);
            this.radLabel2.TabIndex = 46;
            this.radLabel2.Text = "Descripción";
            // 
            // cmbPrueba
            // 
            this.cmbPrueba.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrueba.Location = new System.Drawing.Point(89, 139);
            this.cmbPrueba.MaxLength = 100;
            this.cmbPrueba.Name = "cmbPrueba";
            this.cmbPrueba.Size = new System.Drawing.Size(175, 23);
            this.cmbPrueba.TabIndex = 43;
            this.cmbPrueba.TabStop = false;
            this.cmbPrueba.SelectedIndexChanged += new System.EventHandler(this.cmbPrueba_SelectedIndexChanged);
            // 
            // cmbLineas
            // 
            this.cmbLineas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineas.Location = new System.Drawing.Point(89, 166);
            this.cmbLineas.MaxLength = 100;
            this.cmbLineas.Name = "cmbLineas";
            this.cmbLineas.Size = new System.Drawing.Size(175, 23);
            this.cmbLineas.TabIndex = 49;
            this.cmbLineas.TabStop = false;
            this.cmbLineas.SelectedIndexChanged += new System.EventHandler(this.cmbLineas_SelectedIndexChanged);
            // 
            // cmbSubLineas
            // 
            this.cmbSubLineas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubLineas.Location = new System.Drawing.Point(89, 193);
            this.cmbSubLineas.MaxLength = 100;
            this.cmbSubLineas.Name = "cmbSubLineas";
            this.cmbSubLineas.Size = new System.Drawing.Size(175, 23);
            this.cmbSubLineas.TabIndex = 50;
            this.cmbSubLineas.TabStop = false;
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel3.Location = new System.Drawing.Point(3, 241);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(584, 17);
            this.radLabel3.TabIndex = 49;
            this.radLabel3.Text = "En caso de que el Campeonato / Línea / Sub Línea no exista, debe crearlo desde la " +
    "opción";
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel4.Location = new System.Drawing.Point(3, 258);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(301, 17);
            this.radLabel4.TabIndex = 50;
            this.radLabel4.Text = "de menú Administración de Campeonatos";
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
            this.calnevikButton1.Location = new System.Drawing.Point(497, 282);
            this.calnevikButton1.Name = "calnevikButton1";
            this.calnevikButton1.OffsetPressedContent = true;
            this.calnevikButton1.Size = new System.Drawing.Size(90, 24);
            this.calnevikButton1.StretchImage = false;
            this.calnevikButton1.TabIndex = 51;
            this.calnevikButton1.Text = "Salir";
            this.calnevikButton1.TextDropShadow = false;
            this.calnevikButton1.Click += new System.EventHandler(this.calnevikButton1_Click);
            // 
            // frmNuevaCarrera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(598, 350);
            this.Controls.Add(this.calnevikButton1);
            this.Controls.Add(this.radLabel4);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.cmbSubLineas);
            this.Controls.Add(this.cmbLineas);
            this.Controls.Add(this.cmbPrueba);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.txtDescrip);
            this.Controls.Add(this.lblSubLinea);
            this.Controls.Add(this.radButton1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblLineas);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtTorneo);
            this.Controls.Add(this.lblLinea);
            this.Controls.Add(this.txtNombre);
            this.Name = "frmNuevaCarrera";
            this.Text = "Nueva Carrera";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void btnSalir_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
              try
            {
                // Only an exactly empty name is rejected, so a name of just spaces is accepted.
                if (txtNombre.Text == string.Empty)
                    throw new ObrilinFuncException("Debe ingresar un nombre");

                // This tests the ValueMember property name, not the selection. It is empty only
                // when Form1_Load found no championships.
                if (cmbPrueba.ValueMember.ToString() == string.Empty)
                    throw new ObrilinFuncException("Debe seleccionar el campeonato al que pertenece");

                // The cast assumes every item in the bound ArrayList is a Torneo.
                Torneo Torneo = (Torneo)cmbPrueba.SelectedItem;

                Carrera Carrera = new Carrera();
                Carrera.Nombre = txtNombre.Text;
                Carrera.Descripcion = txtDescrip.Text;
                // SelectedValue is the IdTorneo column named by ValueMember, boxed as an object,
                // so it is converted to int.
                Carrera.IdTorneo = Convert.ToInt32(cmbPrueba.SelectedValue);
                Carrera.IdEstado = (int)Carrera.CarreraEstados.PENDIENTE;

                // Line and sub-line are required, and copied to the race, only for CON_LINEAS
                // championships. For any other type, IdLinea and IdSubLinea are left as the new
                // Carrera sets them.
                if (Torneo.IdCompeticion == Convert.ToInt16(Torneo.TipoTorneo.CON_LINEAS))
                {
                    // cmbPrueba_SelectedIndexChanged sets ValueMember only when the championship
                    // has at least one line.
                    if (cmbLineas.ValueMember.ToString() == string.Empty)
                        throw new ObrilinFuncException("Debe seleccionar la línea a la cual pertenece la carrera");

                    // The sub-line is checked by its displayed Text, which is empty when the list
                    // has no items.
                    if (cmbSubLineas.Text.ToString() == string.Empty)
                        throw new ObrilinFuncException("Debe seleccionar la sub línea a la cual pertenece la carrera");

                    Carrera.IdLinea = Convert.ToInt32(cmbLineas.SelectedValue);
                    Carrera.IdSubLinea = Convert.ToInt32(cmbSubLineas.SelectedValue);
                }

                // The success message appears only if the insert returns without throwing. The
                // form stays open with its inputs kept.
                AdmCarreras.InsertarCarrera(Carrera);
                MessageBox.Show("La carrera se creó exitosamente","Obrilin");

            }
            catch (ObrilinFuncException exf)
            {
                MessageBox.Show(exf.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exf)
            {
                MessageBox.Show(exf.MensajePublico, "Obrilin");
            }
            catch (Exception exf)
            {
                MessageBox.Show(exf.Message, "Obrilin");
            }
        }

        /// <summary>
        /// Runs on every change of championship, including the change raised when Form1_Load binds
        /// the list.
        /// </summary>
        private void cmbPrueba_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                Torneo Torneo = (Torneo)cmbPrueba.SelectedItem;

                if (Torneo.IdCompeticion == Convert.ToInt16(Torneo.TipoTorneo.CON_LINEAS))
                {
                    lblLineas.Visible = true;
                    lblSubLinea.Visible = true;
                    cmbLineas.Visible = true;
                    cmbSubLineas.Visible = true;

                    // Unbinding both lists first drops lines and sub-lines that belong to the
                    // previously selected championship.
                    cmbLineas.DataSource = null;
                    cmbSubLineas.DataSource = null;

                    System.Collections.ArrayList Lineas = AdmLineas.ObtenerLineasPorIdTorneo(Torneo.IdTorneo);

                    // Binding the lines raises cmbLineas_SelectedIndexChanged, which loads the
                    // sub-lines of the first line.
                    cmbLineas.DataSource = Lineas;
                    if (Lineas.Count > 0)
                    {
                        cmbLineas.ValueMember = "IdLinea";
                        cmbLineas.DisplayMember = "Nombre";
                    }
                }
                else
                {
                    // For championships without lines, the controls are hidden and unbound.
                    // radButton1_Click does not read them for these championships anyway.
                    lblLineas.Visible = false;
                    lblSubLinea.Visible = false;
                    cmbLineas.Visible = false;
                    cmbSubLineas.Visible = false;

                    cmbLineas.DataSource = null;
                    cmbSubLineas.DataSource = null;



                }
            }
            catch (ObrilinFuncException exf)
            {
                MessageBox.Show(exf.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exf)
            {
                MessageBox.Show(exf.MensajePublico, "Obrilin");
            }
            catch (Exception exf)
            {
                MessageBox.Show(exf.Message, "Obrilin");
            }
       
        }

        private void cmbLineas_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is null after DataSource is set to null or bound to an empty list.
                // In that case the sub-line list is left as cmbPrueba_SelectedIndexChanged cleared
                // it.
                Linea Linea = (Linea)cmbLineas.SelectedItem;

                if(Linea != null)
                { 
                    // Sub-lines are fetched by the selected line's IdLinea, and the same
                    // bind-then-name-columns pattern as the other lists is used.
                    System.Collections.ArrayList SubLineas = AdmSubLineas.ObtenerSubLineasPorLineas(Linea.IdLinea);
                    cmbSubLineas.DataSource = SubLineas;
                    if (SubLineas.Count > 0)
                    {
                        cmbSubLineas.ValueMember = "IdSubLinea";
                        cmbSubLineas.DisplayMember = "Nombre";
                    }
                }
            }
            catch (ObrilinFuncException exf)
            {
                MessageBox.Show(exf.MensajePublico, "Obrilin");
            }
            catch (ObrilinTechException exf)
            {
                MessageBox.Show(exf.MensajePublico, "Obrilin");
            }
            catch (Exception exf)
            {
                MessageBox.Show(exf.Message, "Obrilin");
            }
        }

        /// <summary>
        /// The Salir button closes the form without saving anything.
        /// </summary>
        private void calnevikButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
