using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Obrilin
{
    partial class frmCambiarNombreUsuario
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label4 = new System.Windows.Forms.Label();
            this.btnGuardar = new Calnevik.WinControls.CalnevikButton();
            this.btnSalir = new Calnevik.WinControls.CalnevikButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPasswordNuevoRepetir = new Calnevik.WinControls.CalnevikTextBox();
            this.txtPasswordNuevo = new Calnevik.WinControls.CalnevikTextBox();
            this.txtPassword = new Calnevik.WinControls.CalnevikTextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(34, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(267, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "Formulario Para el cambio de Nombre de Usuario.";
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
            this.btnGuardar.Location = new System.Drawing.Point(5, 202);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.OffsetPressedContent = true;
            this.btnGuardar.Size = new System.Drawing.Size(103, 23);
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
            this.btnSalir.Location = new System.Drawing.Point(349, 202);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.OffsetPressedContent = true;
            this.btnSalir.Size = new System.Drawing.Size(103, 23);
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
            this.label2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(7, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(145, 15);
            this.label2.TabIndex = 11;
            this.label2.Text = "Nombre de Usuario Actual";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(8, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(147, 15);
            this.label5.TabIndex = 13;
            this.label5.Text = "Nombre de Usuario Nuevo";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(7, 85);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(183, 15);
            this.label6.TabIndex = 15;
            this.label6.Text = "Repita Nombre de Usuario Nuevo";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPasswordNuevoRepetir);
            this.groupBox1.Controls.Add(this.txtPasswordNuevo);
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(5, 73);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(447, 123);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Cambio de Nombre de Usuario";
            // 
            // txtPasswordNuevoRepetir
            // 
            this.txtPasswordNuevoRepetir.BackColor = System.Drawing.Color.Transparent;
            this.txtPasswordNuevoRepetir.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.txtPasswordNuevoRepetir.ChangeColorEditing = true;
            this.txtPasswordNuevoRepetir.DisableColor = System.Drawing.Color.LightGray;
            this.txtPasswordNuevoRepetir.EditingColor = System.Drawing.Color.Gold;
            this.txtPasswordNuevoRepetir.FocusBorderColor = System.Drawing.Color.Yellow;
            this.txtPasswordNuevoRepetir.Font = new System.Drawing.Font("Arial", 9F);
            this.txtPasswordNuevoRepetir.Location = new System.Drawing.Point(196, 82);
            this.txtPasswordNuevoRepetir.MaxLength = 32767;
            this.txtPasswordNuevoRepetir.Multiline = false;
            this.txtPasswordNuevoRepetir.Name = "txtPasswordNuevoRepetir";
            this.txtPasswordNuevoRepetir.Padding = new System.Windows.Forms.Padding(4);
            this.txtPasswordNuevoRepetir.PasswordChar = '\0';
            this.txtPasswordNuevoRepetir.PopupWidth = 120;
            this.txtPasswordNuevoRepetir.ReadOnly = false;
            this.txtPasswordNuevoRepetir.Renderer = null;
            this.txtPasswordNuevoRepetir.SelectedItemBackColor = System.Drawing.SystemColors.Highlight;
            this.txtPasswordNuevoRepetir.SelectedItemForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtPasswordNuevoRepetir.Size = new System.Drawing.Size(215, 23);
            this.txtPasswordNuevoRepetir.TabIndex = 29;
            this.txtPasswordNuevoRepetir.TextBoxColor = System.Drawing.Color.White;
            this.txtPasswordNuevoRepetir.UseSystemPasswordChar = false;
            // 
            // txtPasswordNuevo
            // 
            this.txtPasswordNuevo.BackColor = System.Drawing.Color.Transparent;
            this.txtPasswordNuevo.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.txtPasswordNuevo.ChangeColorEditing = true;
            this.txtPasswordNuevo.DisableColor = System.Drawing.Color.LightGray;
            this.txtPasswordNuevo.EditingColor = System.Drawing.Color.Gold;
            this.txtPasswordNuevo.FocusBorderColor = System.Drawing.Color.Yellow;
            this.txtPasswordNuevo.Font = new System.Drawing.Font("Arial", 9F);
            this.txtPasswordNuevo.Location = new System.Drawing.Point(196, 53);
            this.txtPasswordNuevo.MaxLength = 32767;
            this.txtPasswordNuevo.Multiline = false;
            this.txtPasswordNuevo.Name = "txtPasswordNuevo";
            this.txtPasswordNuevo.Padding = new System.Windows.Forms.Padding(4);
            this.txtPasswordNuevo.PasswordChar = '\0';
            this.txtPasswordNuevo.PopupWidth = 120;
            this.txtPasswordNuevo.ReadOnly = false;
            this.txtPasswordNuevo.Renderer = null;
            this.txtPasswordNuevo.SelectedItemBackColor = System.Drawing.SystemColors.Highlight;
            this.txtPasswordNuevo.SelectedItemForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtPasswordNuevo.Size = new System.Drawing.Size(215, 23);
            this.txtPasswordNuevo.TabIndex = 28;
            this.txtPasswordNuevo.TextBoxColor = System.Drawing.Color.White;
            this.txtPasswordNuevo.UseSystemPasswordChar = false;
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.Transparent;
            this.txtPassword.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.txtPassword.ChangeColorEditing = true;
            this.txtPassword.DisableColor = System.Drawing.Color.LightGray;
            this.txtPassword.EditingColor = System.Drawing.Color.Gold;
            this.txtPassword.Enabled = false;
            this.txtPassword.FocusBorderColor = System.Drawing.Color.Yellow;
            this.txtPassword.Font = new System.Drawing.Font("Arial", 9F);
            this.txtPassword.Location = new System.Drawing.Point(196, 24);
            this.txtPassword.MaxLength = 32767;
            this.txtPassword.Multiline = false;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Padding = new System.Windows.Forms.Padding(4);
            this.txtPassword.PasswordChar = '\0';
            this.txtPassword.PopupWidth = 120;
            this.txtPassword.ReadOnly = false;
            this.txtPassword.Renderer = null;
            this.txtPassword.SelectedItemBackColor = System.Drawing.SystemColors.Highlight;
            this.txtPassword.SelectedItemForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtPassword.Size = new System.Drawing.Size(215, 23);
            this.txtPassword.TabIndex = 27;
            this.txtPassword.TextBoxColor = System.Drawing.Color.White;
            this.txtPassword.UseSystemPasswordChar = false;
            // 
            // frmCambiarNombreUsuario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(460, 240);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.label4);
            this.Name = "frmCambiarNombreUsuario";
            this.Text = "Cambiar Nombre de Usuario";
            this.Load += new System.EventHandler(this.ConvertirRadianesToAngulo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label4;
        private Calnevik.WinControls.CalnevikButton btnGuardar;
        private Calnevik.WinControls.CalnevikButton btnSalir;
        private Label label2;
        private Label label5;
        private Label label6;
        private GroupBox groupBox1;
        private Calnevik.WinControls.CalnevikTextBox txtPasswordNuevoRepetir;
        private Calnevik.WinControls.CalnevikTextBox txtPasswordNuevo;
        private Calnevik.WinControls.CalnevikTextBox txtPassword;
    }
}
