/*
 * Reads twelve integer boxes holding the degrees, minutes and seconds of the latitude and
 * longitude of two points. It then shows the distance that
 * AdmCalculo.CalculaDistanciaDeCoordenadas returns, rounded to three decimals, with " km"
 * appended. A non-numeric box stops the process with a functional message before any calculation
 * runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calnevik.Framework;
using Obrilin.Administradores.Actividad;
using Obrilin.Exceptions;

namespace Obrilin
{
	/// <summary>
	/// Distancia en kilómetros entre dos puntos dados por su latitud y longitud en grados, minutos
	/// y segundos.
	/// </summary>
	public class frmCalcularDistancia : Calnevik.WinControls.CalnevikSoftForm
	{
		private MaskedTextBox txtLatGrados1;
		private MaskedTextBox txtLatMinutos1;
		private MaskedTextBox txtLatSegundos1;
		private MaskedTextBox txtLongGrados1;
		private MaskedTextBox txtLongMinutos1;
		private MaskedTextBox txtLongSegundos1;
		private MaskedTextBox txtLatGrados2;
		private MaskedTextBox txtLatMinutos2;
		private MaskedTextBox txtLatSegundos2;
		private MaskedTextBox txtLongGrados2;
		private MaskedTextBox txtLongMinutos2;
		private MaskedTextBox txtLongSegundos2;
		/// <summary>
		/// A read-only output box that receives the formatted result.
		/// </summary>
		private MaskedTextBox txtDistancia;
		private Calnevik.WinControls.CalnevikButton btnCalcular;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;

		public frmCalcularDistancia()
		{
			InitializeComponent();
		}

		private void btnCalcular_Click(object sender, EventArgs e)
		{
			try
			{
				// In the order CalculaDistanciaDeCoordenadas takes them; the sign of each coordinate
				// goes on its degrees.
				MaskedTextBox[] campos = { txtLatGrados1, txtLatMinutos1, txtLatSegundos1, txtLongGrados1, txtLongMinutos1, txtLongSegundos1, txtLatGrados2, txtLatMinutos2, txtLatSegundos2, txtLongGrados2, txtLongMinutos2, txtLongSegundos2 };
				// Each index in valores matches the same index in campos: 0 to 5 are the first
				// point and 6 to 11 the second.
				int[] valores = new int[campos.Length];
				for (int i = 0; i < campos.Length; i++)
				{
					// Boxes are checked in array order and the first failing one throws. If
					// EsNumerico accepts a text that Convert.ToInt32 rejects, the conversion error
					// is shown by the general catch instead.
					if (!Utiles.EsNumerico(campos[i].Text)) throw new ObrilinFuncException("Los grados, minutos y segundos de las coordenadas deben ser valores numéricos enteros.");
					valores[i] = Convert.ToInt32(campos[i].Text);
				}
				decimal distancia = AdmCalculo.CalculaDistanciaDeCoordenadas(valores[0], valores[1], valores[2], valores[3], valores[4], valores[5], valores[6], valores[7], valores[8], valores[9], valores[10], valores[11]);
				// Math.Round on a decimal uses round-half-to-even, so 1.2345 becomes 1.234.
				// ToString uses the current culture's decimal separator.
				txtDistancia.Text = Math.Round(distancia, 3).ToString() + " km";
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
			this.txtLatGrados1 = new MaskedTextBox();
			this.txtLatMinutos1 = new MaskedTextBox();
			this.txtLatSegundos1 = new MaskedTextBox();
			this.txtLongGrados1 = new MaskedTextBox();
			this.txtLongMinutos1 = new MaskedTextBox();
			this.txtLongSegundos1 = new MaskedTextBox();
			this.txtLatGrados2 = new MaskedTextBox();
			this.txtLatMinutos2 = new MaskedTextBox();
			this.txtLatSegundos2 = new MaskedTextBox();
			this.txtLongGrados2 = new MaskedTextBox();
			this.txtLongMinutos2 = new MaskedTextBox();
			this.txtLongSegundos2 = new MaskedTextBox();
			this.txtDistancia = new MaskedTextBox();
			this.btnCalcular = new Calnevik.WinControls.CalnevikButton();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.label6 = new Label();
			this.label7 = new Label();
			this.label8 = new Label();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.Location = new Point(130, 32);
			this.label1.Text = "Grados";
			this.label2.AutoSize = true;
			this.label2.BackColor = Color.Transparent;
			this.label2.Location = new Point(190, 32);
			this.label2.Text = "Minutos";
			this.label3.AutoSize = true;
			this.label3.BackColor = Color.Transparent;
			this.label3.Location = new Point(250, 32);
			this.label3.Text = "Segundos";
			this.label4.AutoSize = true;
			this.label4.BackColor = Color.Transparent;
			this.label4.Location = new Point(10, 53);
			this.label4.Text = "Latitud Punto 1";
			this.label5.AutoSize = true;
			this.label5.BackColor = Color.Transparent;
			this.label5.Location = new Point(10, 83);
			this.label5.Text = "Longitud Punto 1";
			this.label6.AutoSize = true;
			this.label6.BackColor = Color.Transparent;
			this.label6.Location = new Point(10, 123);
			this.label6.Text = "Latitud Punto 2";
			this.label7.AutoSize = true;
			this.label7.BackColor = Color.Transparent;
			this.label7.Location = new Point(10, 153);
			this.label7.Text = "Longitud Punto 2";
			this.label8.AutoSize = true;
			this.label8.BackColor = Color.Transparent;
			this.label8.Location = new Point(10, 228);
			this.label8.Text = "Distancia";
			this.txtLatGrados1.Location = new Point(130, 50);
			this.txtLatGrados1.Name = "txtLatGrados1";
			this.txtLatGrados1.Size = new Size(50, 23);
			this.txtLatGrados1.TabIndex = 0;
			this.txtLatMinutos1.Location = new Point(190, 50);
			this.txtLatMinutos1.Name = "txtLatMinutos1";
			this.txtLatMinutos1.Size = new Size(50, 23);
			this.txtLatMinutos1.TabIndex = 1;
			this.txtLatSegundos1.Location = new Point(250, 50);
			this.txtLatSegundos1.Name = "txtLatSegundos1";
			this.txtLatSegundos1.Size = new Size(50, 23);
			this.txtLatSegundos1.TabIndex = 2;
			this.txtLongGrados1.Location = new Point(130, 80);
			this.txtLongGrados1.Name = "txtLongGrados1";
			this.txtLongGrados1.Size = new Size(50, 23);
			this.txtLongGrados1.TabIndex = 3;
			this.txtLongMinutos1.Location = new Point(190, 80);
			this.txtLongMinutos1.Name = "txtLongMinutos1";
			this.txtLongMinutos1.Size = new Size(50, 23);
			this.txtLongMinutos1.TabIndex = 4;
			this.txtLongSegundos1.Location = new Point(250, 80);
			this.txtLongSegundos1.Name = "txtLongSegundos1";
			this.txtLongSegundos1.Size = new Size(50, 23);
			this.txtLongSegundos1.TabIndex = 5;
			this.txtLatGrados2.Location = new Point(130, 120);
			this.txtLatGrados2.Name = "txtLatGrados2";
			this.txtLatGrados2.Size = new Size(50, 23);
			this.txtLatGrados2.TabIndex = 6;
			this.txtLatMinutos2.Location = new Point(190, 120);
			this.txtLatMinutos2.Name = "txtLatMinutos2";
			this.txtLatMinutos2.Size = new Size(50, 23);
			this.txtLatMinutos2.TabIndex = 7;
			this.txtLatSegundos2.Location = new Point(250, 120);
			this.txtLatSegundos2.Name = "txtLatSegundos2";
			this.txtLatSegundos2.Size = new Size(50, 23);
			this.txtLatSegundos2.TabIndex = 8;
			this.txtLongGrados2.Location = new Point(130, 150);
			this.txtLongGrados2.Name = "txtLongGrados2";
			this.txtLongGrados2.Size = new Size(50, 23);
			this.txtLongGrados2.TabIndex = 9;
			this.txtLongMinutos2.Location = new Point(190, 150);
			this.txtLongMinutos2.Name = "txtLongMinutos2";
			this.txtLongMinutos2.Size = new Size(50, 23);
			this.txtLongMinutos2.TabIndex = 10;
			this.txtLongSegundos2.Location = new Point(250, 150);
			this.txtLongSegundos2.Name = "txtLongSegundos2";
			this.txtLongSegundos2.Size = new Size(50, 23);
			this.txtLongSegundos2.TabIndex = 11;
			this.btnCalcular.Location = new Point(130, 188);
			this.btnCalcular.Name = "btnCalcular";
			this.btnCalcular.Size = new Size(170, 24);
			this.btnCalcular.TabIndex = 12;
			this.btnCalcular.Text = "Calcular Distancia";
			this.btnCalcular.Click += new EventHandler(btnCalcular_Click);
			this.txtDistancia.Location = new Point(130, 225);
			this.txtDistancia.Name = "txtDistancia";
			this.txtDistancia.ReadOnly = true;
			this.txtDistancia.Size = new Size(170, 23);
			this.txtDistancia.TabIndex = 13;
			this.BodyBackColor = Color.LightBlue;
			this.BodyForeColor = Color.LightBlue;
			this.AutoScaleDimensions = new SizeF(6F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(330, 270);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.txtLatGrados1);
			this.Controls.Add(this.txtLatMinutos1);
			this.Controls.Add(this.txtLatSegundos1);
			this.Controls.Add(this.txtLongGrados1);
			this.Controls.Add(this.txtLongMinutos1);
			this.Controls.Add(this.txtLongSegundos1);
			this.Controls.Add(this.txtLatGrados2);
			this.Controls.Add(this.txtLatMinutos2);
			this.Controls.Add(this.txtLatSegundos2);
			this.Controls.Add(this.txtLongGrados2);
			this.Controls.Add(this.txtLongMinutos2);
			this.Controls.Add(this.txtLongSegundos2);
			this.Controls.Add(this.btnCalcular);
			this.Controls.Add(this.txtDistancia);
			this.Name = "frmCalcularDistancia";
			this.Text = "Calcular Distancia por Coordenadas";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
