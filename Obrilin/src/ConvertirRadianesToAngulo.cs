/*
 * Takes an angle in decimal degrees and shows it as whole degrees, whole minutes and seconds in
 * read-only boxes. The button handler validates the text, splits the absolute value and reports
 * any error in a message box, leaving earlier results untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calnevik.Framework;
using Obrilin.Exceptions;

namespace Obrilin
{
	/// <summary>
	/// Convierte un ángulo en grados decimales a grados, minutos y segundos; es la inversa de
	/// frmConvertirAnguloToRadianes.
	/// </summary>
	public class ConvertirRadianesToAngulo : Calnevik.WinControls.CalnevikSoftForm
	{
		private MaskedTextBox txtDecimal;
		private MaskedTextBox txtGrados;
		private MaskedTextBox txtMinutos;
		private MaskedTextBox txtSegundos;
		private Calnevik.WinControls.CalnevikButton button1;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;

		public ConvertirRadianesToAngulo()
		{
			InitializeComponent();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			try
			{
				if (!Utiles.EsDecimal(txtDecimal.Text)) throw new ObrilinFuncException("El Ángulo Decimal debe ser un valor numérico.");
				// The sign goes on the degrees, as ConvertirGradosMinutosSegundosaDecimales reads it:
				// -34.5 gives -34° 30' 0".
				decimal valor = Convert.ToDecimal(txtDecimal.Text);
				// Worked on the absolute value: 12.3456 gives 12 degrees and minutes 20.736, then
				// seconds 0.736 × 60 = 44.16.
				decimal grados = decimal.Truncate(Math.Abs(valor));
				decimal minutos = (Math.Abs(valor) - grados) * 60;
				decimal segundos = (minutos - decimal.Truncate(minutos)) * 60;

				txtGrados.Text = (grados * Math.Sign(valor)).ToString();
				txtMinutos.Text = decimal.Truncate(minutos).ToString();
				// Seconds are rounded to at most two decimals with trailing zeros dropped, so
				// 44.16 shows as "44.16" and 30.0 as "30".
				txtSegundos.Text = segundos.ToString("0.##");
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

		private void InitializeComponent()
		{
			this.txtDecimal = new MaskedTextBox();
			this.txtGrados = new MaskedTextBox();
			this.txtMinutos = new MaskedTextBox();
			this.txtSegundos = new MaskedTextBox();
			this.button1 = new Calnevik.WinControls.CalnevikButton();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.SuspendLayout();
			this.label4.AutoSize = true;
			this.label4.BackColor = Color.Transparent;
			this.label4.Location = new Point(12, 32);
			this.label4.Text = "Ángulo Decimal";
			this.txtDecimal.Location = new Point(10, 50);
			this.txtDecimal.Name = "txtDecimal";
			this.txtDecimal.Size = new Size(280, 23);
			this.txtDecimal.TabIndex = 0;
			this.button1.Location = new Point(84, 88);
			this.button1.Name = "button1";
			this.button1.Size = new Size(142, 24);
			this.button1.TabIndex = 1;
			this.button1.Text = "Convertir";
			this.button1.Click += new EventHandler(button1_Click);
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.Location = new Point(26, 131);
			this.label1.Text = "Grados";
			this.label2.AutoSize = true;
			this.label2.BackColor = Color.Transparent;
			this.label2.Location = new Point(133, 131);
			this.label2.Text = "Minutos";
			this.label3.AutoSize = true;
			this.label3.BackColor = Color.Transparent;
			this.label3.Location = new Point(232, 131);
			this.label3.Text = "Segundos";
			this.txtGrados.Location = new Point(14, 149);
			this.txtGrados.Name = "txtGrados";
			this.txtGrados.ReadOnly = true;
			this.txtGrados.Size = new Size(68, 23);
			this.txtMinutos.Location = new Point(122, 149);
			this.txtMinutos.Name = "txtMinutos";
			this.txtMinutos.ReadOnly = true;
			this.txtMinutos.Size = new Size(68, 23);
			this.txtSegundos.Location = new Point(225, 149);
			this.txtSegundos.Name = "txtSegundos";
			this.txtSegundos.ReadOnly = true;
			this.txtSegundos.Size = new Size(68, 23);
			this.BodyBackColor = Color.LightBlue;
			this.BodyForeColor = Color.LightBlue;
			this.AutoScaleDimensions = new SizeF(6F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(397, 198);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtDecimal);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtGrados);
			this.Controls.Add(this.txtMinutos);
			this.Controls.Add(this.txtSegundos);
			this.Name = "ConvertirRadianesToAngulo";
			this.Text = "Convertir Decimal a Ángulo";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
