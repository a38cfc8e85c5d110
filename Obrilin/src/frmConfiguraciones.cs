/*
 * Loads four parameters of the group "Configuraciones" into fields when the form opens, shows them
 * in read-only boxes and two controls, lets the user pick a new city through frmAdmCiudades, and
 * writes all four back on Guardar. Each field keeps the row it was loaded with, so a missing row
 * stays a new Parametro with IdParametro 0 until it is saved. A picked city changes only these
 * objects until Guardar runs, and Salir closes without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calnevik.WinControls;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Obrilin.Exceptions;

namespace Obrilin
{
	/// <summary>
	/// Opciones que leen el cálculo y los resultados, guardadas como parámetros de nombre
	/// "Configuraciones": la ciudad de referencia con su latitud y longitud (Valor1/2/3 = grados,
	/// minutos, segundos), y la unidad (Valor1) y los decimales (Valor2) de "Configuraciones".
	/// </summary>
	public class frmConfiguraciones : CalnevikSoftForm
	{
		private Parametro objCiudadReferencia;
		private Parametro objLatitud;
		private Parametro objLongitud;
		private Parametro objConfiguraciones;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private TextBox txtCiudad;
		private TextBox txtLatitud;
		private TextBox txtLongitud;
		private ComboBox cmbUnidad;
		private NumericUpDown nudDecimales;
		private CalnevikButton btnCiudad;
		private CalnevikButton btnGuardar;
		private CalnevikButton btnSalir;

		public frmConfiguraciones()
		{
			InitializeComponent();
		}

		private void frmConfiguraciones_Load(object sender, EventArgs e)
		{
			try
			{
				// All four rows must be loaded before MostrarCiudad and the control setup below,
				// because those read the fields directly.
				objCiudadReferencia = ObtenerParametro("CiudadReferencia");
				objLatitud = ObtenerParametro("CiudadLatitud");
				objLongitud = ObtenerParametro("CiudadLongitud");
				objConfiguraciones = ObtenerParametro("Configuraciones");
				MostrarCiudad();
				// Without a stored row the results show kilometres with six decimals.
				cmbUnidad.SelectedItem = objConfiguraciones.Valor1 == "M" ? "M" : "KM";
				// A stored Valor2 that is not an integer makes Convert.ToInt32 throw, and a number
				// outside 0 to 10 (the NumericUpDown range) is rejected by the setter; either one
				// ends in the catch blocks below.
				nudDecimales.Value = objConfiguraciones.IdParametro == 0 ? 6 : Convert.ToInt32(objConfiguraciones.Valor2);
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
		/// The stored row, or a new one (IdParametro 0) that Guardar inserts.
		/// </summary>
		private static Parametro ObtenerParametro(string clave)
		{
			// The remaining string arguments are empty, so MostrarCiudad and the unit check never
			// meet null on a new row.
			return AdmParametro.ObtenerParametroPorClaves("Configuraciones", clave) ?? new Parametro(0, "Configuraciones", clave, "", "", "", "", "", "", "", "", "");
		}

		private void MostrarCiudad()
		{
			txtCiudad.Text = objCiudadReferencia.Valor1;
			// With Valor1 "34", Valor2 "36" and Valor3 "12" the box shows 34° 36' 12"; an empty
			// Valor1 blanks the box whatever the other two hold.
			txtLatitud.Text = string.IsNullOrEmpty(objLatitud.Valor1) ? "" : objLatitud.Valor1 + "° " + objLatitud.Valor2 + "' " + objLatitud.Valor3 + "\"";
			txtLongitud.Text = string.IsNullOrEmpty(objLongitud.Valor1) ? "" : objLongitud.Valor1 + "° " + objLongitud.Valor2 + "' " + objLongitud.Valor3 + "\"";
		}

		private void btnCiudad_Click(object sender, EventArgs e)
		{
			// Mode 3 of frmAdmCiudades is the picker; objCiudad stays null if the user leaves
			// without choosing.
			frmAdmCiudades frm = new frmAdmCiudades(3);
			frm.ShowDialog(this);
			if (frm.objCiudad != null)
			{
				// Parametro1 becomes the city shown, Parametro2 to 4 the latitude parts and Valor1
				// to 3 the longitude parts; none of this is stored until Guardar.
				objCiudadReferencia.Valor1 = frm.objCiudad.Parametro1;
				objLatitud.Valor1 = frm.objCiudad.Parametro2;
				objLatitud.Valor2 = frm.objCiudad.Parametro3;
				objLatitud.Valor3 = frm.objCiudad.Parametro4;
				objLongitud.Valor1 = frm.objCiudad.Valor1;
				objLongitud.Valor2 = frm.objCiudad.Valor2;
				objLongitud.Valor3 = frm.objCiudad.Valor3;
				MostrarCiudad();
			}
		}

		private void btnGuardar_Click(object sender, EventArgs e)
		{
			try
			{
				// The check comes before any write, so a missing city stores none of the four
				// rows.
				if (string.IsNullOrEmpty(objCiudadReferencia.Valor1)) throw new ObrilinFuncException("Debe seleccionar la Ciudad de referencia.");
				objConfiguraciones.Valor1 = (string)cmbUnidad.SelectedItem;
				// Format "0" writes a whole number such as "6", which Load reads back with
				// Convert.ToInt32.
				objConfiguraciones.Valor2 = nudDecimales.Value.ToString("0");
				// InsertarParametro gives the row its id, so a second save from this window updates it.
				foreach (Parametro parametro in new Parametro[] { objCiudadReferencia, objLatitud, objLongitud, objConfiguraciones })
				{
					// Rows are written one at a time, so if a later call throws, the earlier ones
					// are already stored.
					if (parametro.IdParametro == 0)
						AdmParametro.InsertarParametro(parametro);
					else
						AdmParametro.ModificarParametro(parametro);
				}
				MessageBox.Show("Las configuraciones se guardaron exitosamente", "Obrilin");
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

		private void btnSalir_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new GroupBox();
			this.groupBox2 = new GroupBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.txtCiudad = new TextBox();
			this.txtLatitud = new TextBox();
			this.txtLongitud = new TextBox();
			this.cmbUnidad = new ComboBox();
			this.nudDecimales = new NumericUpDown();
			this.btnCiudad = new CalnevikButton();
			this.btnGuardar = new CalnevikButton();
			this.btnSalir = new CalnevikButton();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new Point(10, 28);
			this.label1.Text = "Ciudad";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(10, 58);
			this.label2.Text = "Latitud";
			this.label3.AutoSize = true;
			this.label3.Location = new Point(10, 88);
			this.label3.Text = "Longitud";
			this.txtCiudad.Location = new Point(90, 25);
			this.txtCiudad.Name = "txtCiudad";
			this.txtCiudad.ReadOnly = true;
			this.txtCiudad.Size = new Size(180, 23);
			this.txtLatitud.Location = new Point(90, 55);
			this.txtLatitud.Name = "txtLatitud";
			this.txtLatitud.ReadOnly = true;
			this.txtLatitud.Size = new Size(180, 23);
			this.txtLongitud.Location = new Point(90, 85);
			this.txtLongitud.Name = "txtLongitud";
			this.txtLongitud.ReadOnly = true;
			this.txtLongitud.Size = new Size(180, 23);
			this.btnCiudad.Location = new Point(280, 24);
			this.btnCiudad.Name = "btnCiudad";
			this.btnCiudad.Size = new Size(130, 24);
			this.btnCiudad.TabIndex = 0;
			this.btnCiudad.Text = "Seleccionar Ciudad";
			this.btnCiudad.Click += new EventHandler(this.btnCiudad_Click);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtCiudad);
			this.groupBox1.Controls.Add(this.txtLatitud);
			this.groupBox1.Controls.Add(this.txtLongitud);
			this.groupBox1.Controls.Add(this.btnCiudad);
			this.groupBox1.Location = new Point(10, 30);
			this.groupBox1.Size = new Size(420, 120);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.Text = "Ciudad de Referencia";
			this.label4.AutoSize = true;
			this.label4.Location = new Point(10, 28);
			this.label4.Text = "Unidad de Medida";
			this.label5.AutoSize = true;
			this.label5.Location = new Point(10, 58);
			this.label5.Text = "Cantidad de Decimales";
			this.cmbUnidad.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbUnidad.Items.AddRange(new object[] { "KM", "M" });
			this.cmbUnidad.Location = new Point(160, 25);
			this.cmbUnidad.Name = "cmbUnidad";
			this.cmbUnidad.Size = new Size(110, 23);
			this.cmbUnidad.TabIndex = 0;
			this.nudDecimales.Location = new Point(160, 55);
			this.nudDecimales.Maximum = 10;
			this.nudDecimales.Name = "nudDecimales";
			this.nudDecimales.Size = new Size(110, 23);
			this.nudDecimales.TabIndex = 1;
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.cmbUnidad);
			this.groupBox2.Controls.Add(this.nudDecimales);
			this.groupBox2.Location = new Point(10, 160);
			this.groupBox2.Size = new Size(420, 90);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.Text = "Resultados";
			this.btnGuardar.Location = new Point(10, 262);
			this.btnGuardar.Name = "btnGuardar";
			this.btnGuardar.Size = new Size(103, 24);
			this.btnGuardar.TabIndex = 2;
			this.btnGuardar.Text = "Guardar";
			this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
			this.btnSalir.Location = new Point(327, 262);
			this.btnSalir.Name = "btnSalir";
			this.btnSalir.Size = new Size(103, 24);
			this.btnSalir.TabIndex = 3;
			this.btnSalir.Text = "Salir";
			this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
			this.BodyBackColor = Color.LightBlue;
			this.BodyForeColor = Color.LightBlue;
			this.AutoScaleDimensions = new SizeF(6F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(440, 297);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.btnGuardar);
			this.Controls.Add(this.btnSalir);
			this.Name = "frmConfiguraciones";
			this.Text = "Configuraciones";
			this.Load += new EventHandler(this.frmConfiguraciones_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
