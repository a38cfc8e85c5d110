/*
 * A form for editing one configuration parameter, found by the keys "Configuraciones" and
 * "PuntosPersonalizados", which stores a name in Valor1 and a formula in Valor2. The constructor
 * fetches the parameter once. The Load handler copies its values into the two text boxes. The save
 * handler then inserts a new parameter or modifies the loaded one. The formula is built by
 * appending text to its box: typed numbers, operator signs, parentheses and bracketed tokens.
 * Exceptions in the Load and save handlers are shown in a message box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

using Calnevik.Exceptions;
using Calnevik.WinControls;

using Obrilin.Exceptions;

namespace Obrilin
{
    public class frmPuntosPersonalizados : CalnevikSoftForm
    {
        /// <summary>
        /// Holds the loaded parameter, or null when none exists; null makes the next save insert
        /// rather than modify.
        /// </summary>
        Obrilin.Entidades.Parametro objPuntosPersonalizados;
        private Label label4;
        private MaskedTextBox txtNombreClub;
        private CalnevikButton btnGuardar;
        private CalnevikButton btnSalir;
        private Label label2;
        private MaskedTextBox txtFormula;
        private GroupBox groupBox1;
        private Label label1;
        private CalnevikButton calnevikButton10;
        private CalnevikButton calnevikButton9;
        private CalnevikButton calnevikButton8;
        private CalnevikButton calnevikButton7;
        private CalnevikButton calnevikButton6;
        private CalnevikButton calnevikButton5;
        private CalnevikButton calnevikButton4;
        private CalnevikButton calnevikButton3;
        private CalnevikButton calnevikButton2;
        private CalnevikButton calnevikButton1;
        private MaskedTextBox maskedTextBox1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmPuntosPersonalizados()
        {
            InitializeComponent();

            #region Obtengo el parámetro de configuración de los puntos

            // Runs before the Load handler, which relies on this field already being set; the
            // result may be null.
            objPuntosPersonalizados = Obrilin.Administradores.Entidad.AdmParametro.ObtenerParametroPorClaves("Configuraciones", "PuntosPersonalizados");

            #endregion
        }

        private void ConvertirRadianesToAngulo_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = "Puntos Personalizados";
                
                // With no stored parameter, both boxes keep their empty designer text.
                if (objPuntosPersonalizados != null)
                {
                    txtNombreClub.Text = objPuntosPersonalizados.Valor1;
                    txtFormula.Text = objPuntosPersonalizados.Valor2;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an exactly empty name is rejected; the formula box is not checked and may
                // be saved empty.
                if(txtNombreClub.Text == String.Empty)
                    throw new Exception("Debe ingresar un nombre para el club.");


                if (objPuntosPersonalizados == null)
                {
                    objPuntosPersonalizados = new Obrilin.Entidades.Parametro();

                    // The new id is one above the current maximum, e.g. a maximum of 7 gives 8.
                    objPuntosPersonalizados.IdParametro = Obrilin.Administradores.Entidad.AdmParametro.ObtenerParametroMaxId() + 1;
                    objPuntosPersonalizados.Nombre = "Configuraciones";
                    objPuntosPersonalizados.Parametro1 = "PuntosPersonalizados";
                    objPuntosPersonalizados.Valor1 = txtNombreClub.Text;
                    objPuntosPersonalizados.Valor2 = txtFormula.Text;
                   
                    // The field keeps this object after inserting, so a second click takes the
                    // modify branch instead of inserting again.
                    Obrilin.Administradores.Entidad.AdmParametro.InsertarParametro(objPuntosPersonalizados);
                }
                else
                {

                    // Mutates the same object fetched in the constructor before passing it to the
                    // modify call.
                    objPuntosPersonalizados.Valor1 = txtNombreClub.Text; 
                    objPuntosPersonalizados.Valor2 = txtFormula.Text;
                    Obrilin.Administradores.Entidad.AdmParametro.ModificarParametro(objPuntosPersonalizados);
                }
                MessageBox.Show("Se guardaron los cambios exitosamente", "Obrilin");

           
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Obrilin");
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void calnevikButton1_Click(object sender, EventArgs e)
        {
            // Appends the number box text with no separator and leaves that box filled, e.g.
            // "[DISTANCIA]*" plus "2" gives "[DISTANCIA]*2".
            txtFormula.Text += maskedTextBox1.Text;
        }

        /// <summary>
        /// The inserted text is the button caption itself, so changing a caption changes what lands
        /// in the formula.
        /// </summary>
        private void calnevikButtonOperador_Click(object sender, EventArgs e)
        {
            // Each operator button (*, -, +, /) appends its own sign.
            txtFormula.Text += ((Button)sender).Text;
        }

        private void calnevikButton2_Click(object sender, EventArgs e)
        {
            txtFormula.Text += "(";
        }

        private void calnevikButton6_Click(object sender, EventArgs e)
        {
            txtFormula.Text += ")";
        }

        private void calnevikButton8_Click(object sender, EventArgs e)
        {
            // Tokens are appended literally in brackets and saved as part of Valor2.
            txtFormula.Text += "[DISTANCIA]";

        }

        private void calnevikButton9_Click(object sender, EventArgs e)
        {
            txtFormula.Text += "[CANTIPALOMAS]";

        }

        private void calnevikButton10_Click(object sender, EventArgs e)
        {
            txtFormula.Text += "[CANTIPUESTOS]";

        }  

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the Load event to ConvertirRadianesToAngulo_Load and the
        /// Guardar button to button1_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.label4 = new System.Windows.Forms.Label();
            this.txtNombreClub = new System.Windows.Forms.MaskedTextBox();
            this.btnGuardar = new Calnevik.WinControls.CalnevikButton();
            this.btnSalir = new Calnevik.WinControls.CalnevikButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFormula = new System.Windows.Forms.MaskedTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
            this.calnevikButton1 = new Calnevik.WinControls.CalnevikButton();
            this.calnevikButton2 = new Calnevik.WinControls.CalnevikButton();
            this.calnevikButton3 = new Calnevik.WinControls.CalnevikButton();
            this.calnevikButton4 = new Calnevik.WinControls.CalnevikButton();
            this.calnevikButton5 = new Calnevik.WinControls.CalnevikButton();
            this.calnevikButton6 = new Calnevik.WinControls.CalnevikButton();
            this.calnevikButton7 = new Calnevik.WinControls.CalnevikButton();
            this.calnevikButton8 = new Calnevik.WinControls.CalnevikButton();
            this.calnevikButton9 = new Calnevik.WinControls.CalnevikButton();
            this.calnevikButton10 = new Calnevik.WinControls.CalnevikButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(4, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Descenso de puntos";
            // 
            // txtNombreClub
            // 
            this.txtNombreClub.Location = new System.Drawing.Point(164, 84);
            this.txtNombreClub.Name = "txtNombreClub";
            this.txtNombreClub.Size = new System.Drawing.Size(339, 20);
            this.txtNombreClub.TabIndex = 4;
            // 
            // btnGuardar
            // 
            this.btnGuardar.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnGuardar.FocusRectangleEnabled = true;
            this.btnGuardar.ForeColor = System.Drawing.SystemColors.WindowText;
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
            this.btnGuardar.Location = new System.Drawing.Point(7, 210);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.OffsetPressedContent = true;
            this.btnGuardar.Size = new System.Drawing.Size(103, 20);
            this.btnGuardar.StretchImage = false;
            this.btnGuardar.TabIndex = 5;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.TextDropShadow = false;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnSalir.FocusRectangleEnabled = true;
            this.btnSalir.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnSalir.Image = null;
            this.btnSalir.ImageBorderColor = System.Drawing.Color.White;
            this.btnSalir.ImageBorderEnabled = false;
            this.btnSalir.ImageDropShadow = true;
            this.btnSalir.ImageFocused = null;
            this.btnSalir.ImageInactive = null;
            this.btnSalir.ImageMouseOver = null;
            this.btnSalir.ImageNormal = null;
            this.btnSalir.ImagePressed = null;
            this.btnSalir.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnSalir.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnSalir.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnSalir.Location = new System.Drawing.Point(535, 210);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.OffsetPressedContent = true;
            this.btnSalir.Size = new System.Drawing.Size(103, 20);
            this.btnSalir.StretchImage = false;
            this.btnSalir.TabIndex = 9;
            this.btnSalir.Text = "Salir";
            this.btnSalir.TextDropShadow = false;
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(7, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Fórmula";
            // 
            // txtFormula
            // 
            this.txtFormula.Location = new System.Drawing.Point(108, 21);
            this.txtFormula.Name = "txtFormula";
            this.txtFormula.Size = new System.Drawing.Size(495, 20);
            this.txtFormula.TabIndex = 12;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.calnevikButton10);
            this.groupBox1.Controls.Add(this.calnevikButton9);
            this.groupBox1.Controls.Add(this.calnevikButton8);
            this.groupBox1.Controls.Add(this.calnevikButton7);
            this.groupBox1.Controls.Add(this.calnevikButton6);
            this.groupBox1.Controls.Add(this.calnevikButton5);
            this.groupBox1.Controls.Add(this.calnevikButton4);
            this.groupBox1.Controls.Add(this.calnevikButton3);
            this.groupBox1.Controls.Add(this.calnevikButton2);
            this.groupBox1.Controls.Add(this.calnevikButton1);
            this.groupBox1.Controls.Add(this.maskedTextBox1);
            this.groupBox1.Controls.Add(this.txtFormula);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(6, 109);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(632, 95);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Fórmula para obtener Primer Puesto";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(139, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(388, 24);
            this.label1.TabIndex = 19;
            this.label1.Text = "Configuración de Puntos Personalizados";
            // 
            // maskedTextBox1
            // 
            this.maskedTextBox1.Location = new System.Drawing.Point(380, 61);
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.Size = new System.Drawing.Size(132, 20);
            this.maskedTextBox1.TabIndex = 13;
            // 
            // calnevikButton1
            // 
            this.calnevikButton1.BorderColor = System.Drawing.Color.DarkBlue;
            this.calnevikButton1.FocusRectangleEnabled = true;
            this.calnevikButton1.ForeColor = System.Drawing.SystemColors.WindowText;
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
            this.calnevikButton1.Location = new System.Drawing.Point(523, 61);
            this.calnevikButton1.Name = "calnevikButton1";
            this.calnevikButton1.OffsetPressedContent = true;
            this.calnevikButton1.Size = new System.Drawing.Size(103, 20);
            this.calnevikButton1.StretchImage = false;
            this.calnevikButton1.TabIndex = 14;
            this.calnevikButton1.Text = "Ingresar Número";
            this.calnevikButton1.TextDropShadow = false;
            this.calnevikButton1.UseVisualStyleBackColor = true;
            this.calnevikButton1.Click += new System.EventHandler(this.calnevikButton1_Click);
            // 
            // calnevikButton2
            // 
            this.calnevikButton2.BorderColor = System.Drawing.Color.DarkBlue;
            this.calnevikButton2.FocusRectangleEnabled = true;
            this.calnevikButton2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.calnevikButton2.Image = null;
            this.calnevikButton2.ImageBorderColor = System.Drawing.Color.White;
            this.calnevikButton2.ImageBorderEnabled = false;
            this.calnevikButton2.ImageDropShadow = true;
            this.calnevikButton2.ImageFocused = null;
            this.calnevikButton2.ImageInactive = null;
            this.calnevikButton2.ImageMouseOver = null;
            this.calnevikButton2.ImageNormal = null;
            this.calnevikButton2.ImagePressed = null;
            this.calnevikButton2.InnerBorderColor = System.Drawing.Color.LightGray;
            this.calnevikButton2.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.calnevikButton2.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.calnevikButton2.Location = new System.Drawing.Point(1, 61);
            this.calnevikButton2.Name = "calnevikButton2";
            this.calnevikButton2.OffsetPressedContent = true;
            this.calnevikButton2.Size = new System.Drawing.Size(18, 20);
            this.calnevikButton2.StretchImage = false;
            this.calnevikButton2.TabIndex = 15;
            this.calnevikButton2.Text = "(";
            this.calnevikButton2.TextDropShadow = false;
            this.calnevikButton2.UseVisualStyleBackColor = true;
            this.calnevikButton2.Click += new System.EventHandler(this.calnevikButton2_Click);
            // 
            // calnevikButton3
            // 
            this.calnevikButton3.BorderColor = System.Drawing.Color.DarkBlue;
            this.calnevikButton3.FocusRectangleEnabled = true;
            this.calnevikButton3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.calnevikButton3.Image = null;
            this.calnevikButton3.ImageBorderColor = System.Drawing.Color.White;
            this.calnevikButton3.ImageBorderEnabled = false;
            this.calnevikButton3.ImageDropShadow = true;
            this.calnevikButton3.ImageFocused = null;
            this.calnevikButton3.ImageInactive = null;
            this.calnevikButton3.ImageMouseOver = null;
            this.calnevikButton3.ImageNormal = null;
            this.calnevikButton3.ImagePressed = null;
            this.calnevikButton3.InnerBorderColor = System.Drawing.Color.LightGray;
            this.calnevikButton3.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.calnevikButton3.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.calnevikButton3.Location = new System.Drawing.Point(86, 61);
            this.calnevikButton3.Name = "calnevikButton3";
            this.calnevikButton3.OffsetPressedContent = true;
            this.calnevikButton3.Size = new System.Drawing.Size(17, 20);
            this.calnevikButton3.StretchImage = false;
            this.calnevikButton3.TabIndex = 16;
            this.calnevikButton3.Click += new System.EventHandler(this.calnevikButtonOperador_Click);
            this.calnevikButton3.Text = "*";
            this.calnevikButton3.TextDropShadow = false;
            this.calnevikButton3.UseVisualStyleBackColor = true;
            // 
            // calnevikButton4
            // 
            this.calnevikButton4.BorderColor = System.Drawing.Color.DarkBlue;
            this.calnevikButton4.FocusRectangleEnabled = true;
            this.calnevikButton4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.calnevikButton4.Image = null;
            this.calnevikButton4.ImageBorderColor = System.Drawing.Color.White;
            this.calnevikButton4.ImageBorderEnabled = false;
            this.calnevikButton4.ImageDropShadow = true;
            this.calnevikButton4.ImageFocused = null;
            this.calnevikButton4.ImageInactive = null;
            this.calnevikButton4.ImageMouseOver = null;
            this.calnevikButton4.ImageNormal = null;
            this.calnevikButton4.ImagePressed = null;
            this.calnevikButton4.InnerBorderColor = System.Drawing.Color.LightGray;
            this.calnevikButton4.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.calnevikButton4.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.calnevikButton4.Location = new System.Drawing.Point(65, 61);
            this.calnevikButton4.Name = "calnevikButton4";
            this.calnevikButton4.OffsetPressedContent = true;
            this.calnevikButton4.Size = new System.Drawing.Size(15, 20);
            this.calnevikButton4.StretchImage = false;
            this.calnevikButton4.TabIndex = 17;
            this.calnevikButton4.Click += new System.EventHandler(this.calnevikButtonOperador_Click);
            this.calnevikButton4.Text = "-";
            this.calnevikButton4.TextDropShadow = false;
            this.calnevikButton4.UseVisualStyleBackColor = true;
            // 
            // calnevikButton5
            // 
            this.calnevikButton5.BorderColor = System.Drawing.Color.DarkBlue;
            this.calnevikButton5.FocusRectangleEnabled = true;
            this.calnevikButton5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.calnevikButton5.Image = null;
            this.calnevikButton5.ImageBorderColor = System.Drawing.Color.White;
            this.calnevikButton5.ImageBorderEnabled = false;
            this.calnevikButton5.ImageDropShadow = true;
            this.calnevikButton5.ImageFocused = null;
            this.calnevikButton5.ImageInactive = null;
            this.calnevikButton5.ImageMouseOver = null;
            this.calnevikButton5.ImageNormal = null;
            this.calnevikButton5.ImagePressed = null;
            this.calnevikButton5.InnerBorderColor = System.Drawing.Color.LightGray;
            this.calnevikButton5.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.calnevikButton5.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.calnevikButton5.Location = new System.Drawing.Point(45, 61);
            this.calnevikButton5.Name = "calnevikButton5";
            this.calnevikButton5.OffsetPressedContent = true;
            this.calnevikButton5.Size = new System.Drawing.Size(15, 20);
            this.calnevikButton5.StretchImage = false;
            this.calnevikButton5.TabIndex = 18;
            this.calnevikButton5.Click += new System.EventHandler(this.calnevikButtonOperador_Click);
            this.calnevikButton5.Text = "+";
            this.calnevikButton5.TextDropShadow = false;
            this.calnevikButton5.UseVisualStyleBackColor = true;
            // 
            // calnevikButton6
            // 
            this.calnevikButton6.BorderColor = System.Drawing.Color.DarkBlue;
            this.calnevikButton6.FocusRectangleEnabled = true;
            this.calnevikButton6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.calnevikButton6.Image = null;
            this.calnevikButton6.ImageBorderColor = System.Drawing.Color.White;
            this.calnevikButton6.ImageBorderEnabled = false;
            this.calnevikButton6.ImageDropShadow = true;
            this.calnevikButton6.ImageFocused = null;
            this.calnevikButton6.ImageInactive = null;
            this.calnevikButton6.ImageMouseOver = null;
            this.calnevikButton6.ImageNormal = null;
            this.calnevikButton6.ImagePressed = null;
            this.calnevikButton6.InnerBorderColor = System.Drawing.Color.LightGray;
            this.calnevikButton6.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.calnevikButton6.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.calnevikButton6.Location = new System.Drawing.Point(24, 61);
            this.calnevikButton6.Name = "calnevikButton6";
            this.calnevikButton6.OffsetPressedContent = true;
            this.calnevikButton6.Size = new System.Drawing.Size(17, 20);
            this.calnevikButton6.StretchImage = false;
            this.calnevikButton6.TabIndex = 19;
            this.calnevikButton6.Text = ")";
            this.calnevikButton6.TextDropShadow = false;
            this.calnevikButton6.UseVisualStyleBackColor = true;
            this.calnevikButton6.Click += new System.EventHandler(this.calnevikButton6_Click);
            // 
            // calnevikButton7
            // 
            this.calnevikButton7.BorderColor = System.Drawing.Color.DarkBlue;
            this.calnevikButton7.FocusRectangleEnabled = true;
            this.calnevikButton7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.calnevikButton7.Image = null;
            this.calnevikButton7.ImageBorderColor = System.Drawing.Color.White;
            this.calnevikButton7.ImageBorderEnabled = false;
            this.calnevikButton7.ImageDropShadow = true;
            this.calnevikButton7.ImageFocused = null;
            this.calnevikButton7.ImageInactive = null;
            this.calnevikButton7.ImageMouseOver = null;
            this.calnevikButton7.ImageNormal = null;
            this.calnevikButton7.ImagePressed = null;
            this.calnevikButton7.InnerBorderColor = System.Drawing.Color.LightGray;
            this.calnevikButton7.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.calnevikButton7.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.calnevikButton7.Location = new System.Drawing.Point(108, 61);
            this.calnevikButton7.Name = "calnevikButton7";
            this.calnevikButton7.OffsetPressedContent = true;
            this.calnevikButton7.Size = new System.Drawing.Size(18, 20);
            this.calnevikButton7.StretchImage = false;
            this.calnevikButton7.TabIndex = 20;
            this.calnevikButton7.Click += new System.EventHandler(this.calnevikButtonOperador_Click);
            this.calnevikButton7.Text = "/";
            this.calnevikButton7.TextDropShadow = false;
            this.calnevikButton7.UseVisualStyleBackColor = true;
            // 
            // calnevikButton8
            // 
            this.calnevikButton8.BorderColor = System.Drawing.Color.DarkBlue;
            this.calnevikButton8.FocusRectangleEnabled = true;
            this.calnevikButton8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.calnevikButton8.Image = null;
            this.calnevikButton8.ImageBorderColor = System.Drawing.Color.White;
            this.calnevikButton8.ImageBorderEnabled = false;
            this.calnevikButton8.ImageDropShadow = true;
            this.calnevikButton8.ImageFocused = null;
            this.calnevikButton8.ImageInactive = null;
            this.calnevikButton8.ImageMouseOver = null;
            this.calnevikButton8.ImageNormal = null;
            this.calnevikButton8.ImagePressed = null;
            this.calnevikButton8.InnerBorderColor = System.Drawing.Color.LightGray;
            this.calnevikButton8.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.calnevikButton8.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.calnevikButton8.Location = new System.Drawing.Point(130, 61);
            this.calnevikButton8.Name = "calnevikButton8";
            this.calnevikButton8.OffsetPressedContent = true;
            this.calnevikButton8.Size = new System.Drawing.Size(79, 20);
            this.calnevikButton8.StretchImage = false;
            this.calnevikButton8.TabIndex = 21;
            this.calnevikButton8.Text = "Distancia";
            this.calnevikButton8.TextDropShadow = false;
            this.calnevikButton8.UseVisualStyleBackColor = true;
            this.calnevikButton8.Click += new System.EventHandler(this.calnevikButton8_Click);
            // 
            // calnevikButton9
            // 
            this.calnevikButton9.BorderColor = System.Drawing.Color.DarkBlue;
            this.calnevikButton9.FocusRectangleEnabled = true;
            this.calnevikButton9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.calnevikButton9.Image = null;
            this.calnevikButton9.ImageBorderColor = System.Drawing.Color.White;
            this.calnevikButton9.ImageBorderEnabled = false;
            this.calnevikButton9.ImageDropShadow = true;
            this.calnevikButton9.ImageFocused = null;
            this.calnevikButton9.ImageInactive = null;
            this.calnevikButton9.ImageMouseOver = null;
            this.calnevikButton9.ImageNormal = null;
            this.calnevikButton9.ImagePressed = null;
            this.calnevikButton9.InnerBorderColor = System.Drawing.Color.LightGray;
            this.calnevikButton9.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.calnevikButton9.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.calnevikButton9.Location = new System.Drawing.Point(213, 61);
            this.calnevikButton9.Name = "calnevikButton9";
            this.calnevikButton9.OffsetPressedContent = true;
            this.calnevikButton9.Size = new System.Drawing.Size(77, 20);
            this.calnevikButton9.StretchImage = false;
            this.calnevikButton9.TabIndex = 22;
            this.calnevikButton9.Text = "Canti Palomas";
            this.calnevikButton9.TextDropShadow = false;
            this.calnevikButton9.UseVisualStyleBackColor = true;
            this.calnevikButton9.Click += new System.EventHandler(this.calnevikButton9_Click);
            // 
            // calnevikButton10
            // 
            this.calnevikButton10.BorderColor = System.Drawing.Color.DarkBlue;
            this.calnevikButton10.FocusRectangleEnabled = true;
            this.calnevikButton10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.calnevikButton10.Image = null;
            this.calnevikButton10.ImageBorderColor = System.Drawing.Color.White;
            this.calnevikButton10.ImageBorderEnabled = false;
            this.calnevikButton10.ImageDropShadow = true;
            this.calnevikButton10.ImageFocused = null;
            this.calnevikButton10.ImageInactive = null;
            this.calnevikButton10.ImageMouseOver = null;
            this.calnevikButton10.ImageNormal = null;
            this.calnevikButton10.ImagePressed = null;
            this.calnevikButton10.InnerBorderColor = System.Drawing.Color.LightGray;
            this.calnevikButton10.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.calnevikButton10.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.calnevikButton10.Location = new System.Drawing.Point(296, 61);
            this.calnevikButton10.Name = "calnevikButton10";
            this.calnevikButton10.OffsetPressedContent = true;
            this.calnevikButton10.Size = new System.Drawing.Size(78, 20);
            this.calnevikButton10.StretchImage = false;
            this.calnevikButton10.TabIndex = 23;
            this.calnevikButton10.Text = "Canti Puestos";
            this.calnevikButton10.TextDropShadow = false;
            this.calnevikButton10.UseVisualStyleBackColor = true;
            this.calnevikButton10.Click += new System.EventHandler(this.calnevikButton10_Click);
            // 
            // frmPuntosPersonalizados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(652, 245);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.txtNombreClub);
            this.Controls.Add(this.label4);
            this.Name = "frmPuntosPersonalizados";
            this.Text = "Puntos Personalizados";
            this.Load += new System.EventHandler(this.ConvertirRadianesToAngulo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
