/*
 * Converts an angle typed as degrees, minutes and seconds into a single decimal-degree value on a
 * fixed-size form. A click on the button reads the three input boxes, combines them and writes the
 * result into the lower box. Any parse failure is reported in a message box instead.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace Obrilin
{
	public class frmConvertirAnguloToRadianes : Calnevik.WinControls.CalnevikSoftForm
	{
		private System.Windows.Forms.MaskedTextBox txtSegundos;
		private System.Windows.Forms.MaskedTextBox txtMinutos;
		private System.Windows.Forms.MaskedTextBox txtGrados;
		private Calnevik.WinControls.CalnevikButton button1;
		private System.Windows.Forms.MaskedTextBox txtDecimal;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Dispose releases this only when disposing and it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmConvertirAnguloToRadianes()
		{
           InitializeComponent();
		   // Must follow InitializeComponent, which sets the designer title.
		   Text = "Convertir Ángulo a Radianes";	
		}

		protected override void Dispose(bool disposing)
		{
			if( disposing && this.components != null )
			this.components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Runs on each click of button1, which InitializeComponent subscribes.
		/// </summary>
		void button1_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Each field is parsed with the current culture; empty or non-numeric text throws
				// before txtDecimal is touched.
				decimal grados   = System.Convert.ToDecimal(txtGrados.Text);
				decimal minutos  = System.Convert.ToDecimal(txtMinutos.Text);
				decimal segundos = System.Convert.ToDecimal(txtSegundos.Text);
				// Result stays in degrees and uses decimal arithmetic: 30° 15' 36" gives 30 +
				// 15/60 + 36/3600 = 30.26. The sign of the degrees (at 0°, of the minutes or
				// seconds) is the sign of the whole angle, so -30° 15' 36" gives -30.26.
				decimal signo    = (grados < 0 || (grados == 0 && (minutos < 0 || segundos < 0))) ? -1 : 1;
				// Taking Abs of every part means the signs of the minutes and seconds only count
				// at zero degrees; for example 0° -15' 36" gives -(0.25 + 0.01) = -0.26.
				decimal valor    = signo * (Math.Abs(grados) + Math.Abs(minutos)/60 + Math.Abs(segundos) /3600);
					
				// Reached only after all three parses succeed, so a failed parse leaves the
				// previous result in place.
				txtDecimal.Text = valor.ToString();
			}
			catch (System.Exception ex)
			{
				// Any exception, such as a format or overflow error from ToDecimal, is shown by
				// its message alone, and the input fields are left unchanged.
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtSegundos = new System.Windows.Forms.MaskedTextBox();
			this.txtMinutos = new System.Windows.Forms.MaskedTextBox();
			this.txtGrados = new System.Windows.Forms.MaskedTextBox();
			this.button1 = new Calnevik.WinControls.CalnevikButton();
			this.txtDecimal = new System.Windows.Forms.MaskedTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txtSegundos
			// 
			this.txtSegundos.Location = new System.Drawing.Point(225, 50);
			this.txtSegundos.Name = "txtSegundos";
			this.txtSegundos.Size = new System.Drawing.Size(68, 23);
			this.txtSegundos.TabIndex = 17;
			// 
			// txtMinutos
			// 
			this.txtMinutos.Location = new System.Drawing.Point(122, 50);
			this.txtMinutos.Name = "txtMinutos";
			this.txtMinutos.Size = new System.Drawing.Size(68, 23);
			this.txtMinutos.TabIndex = 16;
			// 
			// txtGrados
			// 
			this.txtGrados.Location = new System.Drawing.Point(14, 50);
			this.txtGrados.Name = "txtGrados";
			this.txtGrados.Size = new System.Drawing.Size(68, 23);
			this.txtGrados.TabIndex = 15;
			// 
			// button1
			// 
			this.button1.BorderColor = System.Drawing.Color.DarkBlue;
			this.button1.FocusRectangleEnabled = true;
			this.button1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.button1.Image = null;
			this.button1.ImageBorderColor = System.Drawing.Color.White;
			this.button1.ImageBorderEnabled = false;
			this.button1.ImageDropShadow = true;
			this.button1.ImageFocused = null;
			this.button1.ImageInactive = null;
			this.button1.ImageMouseOver = null;
			this.button1.ImageNormal = null;
			this.button1.ImagePressed = null;
			this.button1.InnerBorderColor = System.Drawing.Color.LightGray;
			this.button1.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.button1.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.button1.Location = new System.Drawing.Point(84, 88);
			this.button1.Name = "button1";
			this.button1.OffsetPressedContent = true;
			this.button1.Size = new System.Drawing.Size(142, 23);
			this.button1.StretchImage = false;
			this.button1.TabIndex = 14;
			this.button1.Text = "Convertir";
			this.button1.TextDropShadow = false;
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(button1_Click);
			// 
			// txtDecimal
			// 
			this.txtDecimal.Location = new System.Drawing.Point(10, 149);
			this.txtDecimal.Name = "txtDecimal";
			this.txtDecimal.Size = new System.Drawing.Size(280, 23);
			this.txtDecimal.TabIndex = 13;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label4.Location = new System.Drawing.Point(12, 131);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(84, 15);
			this.label4.TabIndex = 12;
			this.label4.Text = "Ángulo Decimal";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label3.Location = new System.Drawing.Point(232, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(52, 15);
			this.label3.TabIndex = 11;
			this.label3.Text = "Segundos";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label2.Location = new System.Drawing.Point(133, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(46, 15);
			this.label2.TabIndex = 10;
			this.label2.Text = "Minutos";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label1.Location = new System.Drawing.Point(26, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 15);
			this.label1.TabIndex = 9;
			this.label1.Text = "Grados";
			// 
			// frmConvertirAnguloToRadianes
			// 
			this.BodyBackColor = System.Drawing.Color.LightBlue;
			this.BodyForeColor = System.Drawing.Color.LightBlue;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(397, 198);
			this.Controls.Add(this.txtSegundos);
			this.Controls.Add(this.txtMinutos);
			this.Controls.Add(this.txtGrados);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.txtDecimal);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.MaximumSize = new System.Drawing.Size(397, 198);
			this.MinimumSize = new System.Drawing.Size(397, 198);
			this.Name = "frmConvertirAnguloToRadianes";
			this.Text = "frmConvertirAnguloToRadianes";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}



}
