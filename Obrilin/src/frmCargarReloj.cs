/*
 * A dialog for entering one loft's clock for one race: the closing and opening dates and times, a
 * value in seconds (0 to 1000) and a deviation type. The constructor stores the loft and race. The
 * Load handler fills the deviation list and the pickers. The save button either inserts a new
 * loft-per-race record through AdmPalomarPorCarrera or updates the loft's existing Reloj, then
 * closes. Errors from any step are shown in a message box instead of propagating.
 */
using System;
using System.Windows.Forms;
using Obrilin.Entidades;
using Obrilin.Administradores;
using Obrilin.Exceptions;
using Calnevik.WinControls;
using Obrilin.Administradores.Entidad;

namespace Obrilin
{
	public class frmCargarReloj : CalnevikSoftForm
	{
		#region Declaraciones
		private CalnevikButton btnContinuar;
		private Label lblTorneo;
		private Label radLabel1;
		private Label lblNombrePalomar;
		private CalnevikButton radButton2;
		private GroupBox groupBox1;
		private Telerik.WinControls.UI.RadDateTimePicker txtHoraApertura;
		private Telerik.WinControls.UI.RadDateTimePicker txtHoraCierre;
		private Telerik.WinControls.UI.RadDateTimePicker txtFechaApertura;
		private Label radLabel25;
		private Telerik.WinControls.UI.RadDateTimePicker txtFechaCierre;
		private Label radLabel26;
		private Label radLabel23;
		private Label radLabel24;
		private Label Segundos;
		private ComboBox cmbIntensidad;
		private Telerik.WinControls.UI.RadSpinEditor txtValor;
		private Label radLabel2;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Set only by the constructor. The Load and save handlers both need them, so they must not
		/// be null.
		/// </summary>
		private Carrera objCarrera;
		private Palomar objPalomar;
		#endregion

		/// <summary>
		/// The handlers read these two objects, so they must be assigned before the form is shown.
		/// </summary>
		public frmCargarReloj(Palomar objetoPalomar, Carrera objetoCarrera)
		{
			try
			{
				InitializeComponent();
				this.Load += new System.EventHandler(this.Form1_Load);
				objCarrera = objetoCarrera;
				objPalomar = objetoPalomar;
			}
			catch (ObrilinFuncException ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.MensajePublico, "Obrilin");
			}
			catch (ObrilinTechException ext2)
			{
				System.Windows.Forms.MessageBox.Show(ext2.MensajePublico, "Obrilin");
			}
			catch (Exception ex2)
			{
				System.Windows.Forms.MessageBox.Show(ex2.Message, "Obrilin");
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnContinuar = new Calnevik.WinControls.CalnevikButton();
            this.lblTorneo = new System.Windows.Forms.Label();
            this.radLabel1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtHoraApertura = new Telerik.WinControls.UI.RadDateTimePicker();
            this.txtHoraCierre = new Telerik.WinControls.UI.RadDateTimePicker();
            this.txtFechaApertura = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radLabel25 = new System.Windows.Forms.Label();
            this.txtFechaCierre = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radLabel26 = new System.Windows.Forms.Label();
            this.radLabel23 = new System.Windows.Forms.Label();
            this.radLabel24 = new System.Windows.Forms.Label();
            this.lblNombrePalomar = new System.Windows.Forms.Label();
            this.radButton2 = new Calnevik.WinControls.CalnevikButton();
            this.radLabel2 = new System.Windows.Forms.Label();
            this.Segundos = new System.Windows.Forms.Label();
            this.cmbIntensidad = new System.Windows.Forms.ComboBox();
            this.txtValor = new Telerik.WinControls.UI.RadSpinEditor();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHoraApertura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHoraCierre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaApertura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaCierre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValor)).BeginInit();
            this.SuspendLayout();
            // 
            // btnContinuar
            // 
            this.btnContinuar.BorderColor = System.Drawing.Color.DarkBlue;
            this.btnContinuar.FocusRectangleEnabled = true;
            this.btnContinuar.Image = null;
            this.btnContinuar.ImageBorderColor = System.Drawing.Color.White;
            this.btnContinuar.ImageBorderEnabled = false;
            this.btnContinuar.ImageDropShadow = true;
            this.btnContinuar.ImageFocused = null;
            this.btnContinuar.ImageInactive = null;
            this.btnContinuar.ImageMouseOver = null;
            this.btnContinuar.ImageNormal = null;
            this.btnContinuar.ImagePressed = null;
            this.btnContinuar.InnerBorderColor = System.Drawing.Color.LightGray;
            this.btnContinuar.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.btnContinuar.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.btnContinuar.Location = new System.Drawing.Point(316, 202);
            this.btnContinuar.Name = "btnContinuar";
            this.btnContinuar.OffsetPressedContent = true;
            this.btnContinuar.Size = new System.Drawing.Size(111, 24);
            this.btnContinuar.StretchImage = false;
            this.btnContinuar.TabIndex = 3;
            this.btnContinuar.Text = "Guardar y Cerrar";
            this.btnContinuar.TextDropShadow = false;
            this.btnContinuar.Click += new System.EventHandler(this.btnContinuar_Click);
            // 
            // lblTorneo
            // 
            this.lblTorneo.Location = new System.Drawing.Point(0, 0);
            this.lblTorneo.Name = "lblTorneo";
            this.lblTorneo.Size = new System.Drawing.Size(2, 2);
            this.lblTorneo.TabIndex = 0;
            // 
            // radLabel1
            // 
            this.radLabel1.CausesValidation = false;
            this.radLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel1.Location = new System.Drawing.Point(10, 36);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(189, 22);
            this.radLabel1.TabIndex = 5;
            this.radLabel1.Text = "Reloj del Palomar: ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radLabel2);
            this.groupBox1.Controls.Add(this.Segundos);
            this.groupBox1.Controls.Add(this.cmbIntensidad);
            this.groupBox1.Controls.Add(this.txtValor);
            this.groupBox1.Controls.Add(this.txtHoraApertura);
            this.groupBox1.Controls.Add(this.txtHoraCierre);
            this.groupBox1.Controls.Add(this.txtFechaApertura);
            this.groupBox1.Controls.Add(this.radLabel25);
            this.groupBox1.Controls.Add(this.txtFechaCierre);
            this.groupBox1.Controls.Add(this.radLabel26);
            this.groupBox1.Controls.Add(this.radLabel23);
            this.groupBox1.Controls.Add(this.radLabel24);
            this.groupBox1.Location = new System.Drawing.Point(9, 75);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(418, 121);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Cierre y Apertura de Relojes";
            // 
            // txtHoraApertura
            // 
            this.txtHoraApertura.Culture = new System.Globalization.CultureInfo("es-ES");
            this.txtHoraApertura.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.txtHoraApertura.Location = new System.Drawing.Point(306, 55);
            this.txtHoraApertura.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.txtHoraApertura.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txtHoraApertura.Name = "txtHoraApertura";
            this.txtHoraApertura.NullDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txtHoraApertura.Size = new System.Drawing.Size(97, 21);
            this.txtHoraApertura.TabIndex = 10;
            this.txtHoraApertura.TabStop = false;
            this.txtHoraApertura.Text = "radDateTimePicker2";
            this.txtHoraApertura.Value = new System.DateTime(2010, 8, 29, 12, 16, 17, 125);
            // 
            // txtHoraCierre
            // 
            this.txtHoraCierre.Culture = new System.Globalization.CultureInfo("es-ES");
            this.txtHoraCierre.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.txtHoraCierre.Location = new System.Drawing.Point(83, 53);
            this.txtHoraCierre.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.txtHoraCierre.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txtHoraCierre.Name = "txtHoraCierre";
            this.txtHoraCierre.NullDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txtHoraCierre.Size = new System.Drawing.Size(97, 21);
            this.txtHoraCierre.TabIndex = 6;
            this.txtHoraCierre.TabStop = false;
            this.txtHoraCierre.Text = "radDateTimePicker2";
            this.txtHoraCierre.Value = new System.DateTime(2010, 8, 29, 12, 16, 17, 125);
            // 
            // txtFechaApertura
            // 
            this.txtFechaApertura.Culture = new System.Globalization.CultureInfo("es-ES");
            this.txtFechaApertura.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaApertura.Location = new System.Drawing.Point(306, 26);
            this.txtFechaApertura.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.txtFechaApertura.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txtFechaApertura.Name = "txtFechaApertura";
            this.txtFechaApertura.NullDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txtFechaApertura.Size = new System.Drawing.Size(97, 21);
            this.txtFechaApertura.TabIndex = 9;
            this.txtFechaApertura.TabStop = false;
            this.txtFechaApertura.Text = "radDateTimePicker1";
            this.txtFechaApertura.Value = new System.DateTime(2010, 8, 29, 12, 16, 10, 0);
            // 
            // radLabel25
            // 
            this.radLabel25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel25.Location = new System.Drawing.Point(195, 54);
            this.radLabel25.Name = "radLabel25";
            this.radLabel25.Size = new System.Drawing.Size(99, 16);
            this.radLabel25.TabIndex = 7;
            this.radLabel25.Text = "Hora Apertura";
            // 
            // txtFechaCierre
            // 
            this.txtFechaCierre.Culture = new System.Globalization.CultureInfo("es-ES");
            this.txtFechaCierre.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaCierre.Location = new System.Drawing.Point(83, 26);
            this.txtFechaCierre.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.txtFechaCierre.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txtFechaCierre.Name = "txtFechaCierre";
            this.txtFechaCierre.NullDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.txtFechaCierre.Size = new System.Drawing.Size(97, 21);
            this.txtFechaCierre.TabIndex = 5;
            this.txtFechaCierre.TabStop = false;
            this.txtFechaCierre.Text = "txtFechaCierre";
            this.txtFechaCierre.Value = new System.DateTime(2010, 8, 29, 12, 16, 10, 0);
            // 
            // radLabel26
            // 
            this.radLabel26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel26.Location = new System.Drawing.Point(195, 28);
            this.radLabel26.Name = "radLabel26";
            this.radLabel26.Size = new System.Drawing.Size(99, 16);
            this.radLabel26.TabIndex = 8;
            this.radLabel26.Text = "Fecha Apertura";
            // 
            // radLabel23
            // 
            this.radLabel23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel23.Location = new System.Drawing.Point(4, 54);
            this.radLabel23.Name = "radLabel23";
            this.radLabel23.Size = new System.Drawing.Size(72, 16);
            this.radLabel23.TabIndex = 3;
            this.radLabel23.Text = "Hora Cierre";
            // 
            // radLabel24
            // 
            this.radLabel24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel24.Location = new System.Drawing.Point(2, 28);
            this.radLabel24.Name = "radLabel24";
            this.radLabel24.Size = new System.Drawing.Size(84, 16);
            this.radLabel24.TabIndex = 4;
            this.radLabel24.Text = "Fecha Cierre";
            // 
            // lblNombrePalomar
            // 
            this.lblNombrePalomar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombrePalomar.Location = new System.Drawing.Point(178, 36);
            this.lblNombrePalomar.Name = "lblNombrePalomar";
            this.lblNombrePalomar.Size = new System.Drawing.Size(164, 22);
            this.lblNombrePalomar.TabIndex = 6;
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
            this.radButton2.Location = new System.Drawing.Point(9, 202);
            this.radButton2.Name = "radButton2";
            this.radButton2.OffsetPressedContent = true;
            this.radButton2.Size = new System.Drawing.Size(111, 24);
            this.radButton2.StretchImage = false;
            this.radButton2.TabIndex = 4;
            this.radButton2.Text = "Salir";
            this.radButton2.TextDropShadow = false;
            this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel2.Location = new System.Drawing.Point(195, 87);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(63, 16);
            this.radLabel2.TabIndex = 8;
            this.radLabel2.Text = "Desvío";
            // 
            // Segundos
            // 
            this.Segundos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Segundos.Location = new System.Drawing.Point(6, 87);
            this.Segundos.Name = "Segundos";
            this.Segundos.Size = new System.Drawing.Size(65, 16);
            this.Segundos.TabIndex = 4;
            this.Segundos.Text = "Segundos";
            // 
            // cmbIntensidad
            // 
            this.cmbIntensidad.Location = new System.Drawing.Point(278, 86);
            this.cmbIntensidad.Name = "cmbIntensidad";
            this.cmbIntensidad.Size = new System.Drawing.Size(125, 21);
            this.cmbIntensidad.TabIndex = 17;
            this.cmbIntensidad.Text = "cmbDesvios";
            this.cmbIntensidad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // txtValor
            // 
            this.txtValor.Location = new System.Drawing.Point(83, 86);
            this.txtValor.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtValor.Name = "txtValor";
						this.txtValor.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.txtValor.ShowBorder = true;
            this.txtValor.Size = new System.Drawing.Size(97, 20);
            this.txtValor.TabIndex = 16;
            this.txtValor.TabStop = false;
            // 
            // frmCargarReloj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BodyBackColor = System.Drawing.Color.LightBlue;
            this.BodyForeColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(444, 254);
            this.Controls.Add(this.lblNombrePalomar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.radButton2);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.btnContinuar);
            this.Name = "frmCargarReloj";
            this.Text = "Carga del Reloj";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHoraApertura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHoraCierre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaApertura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaCierre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValor)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

		private void Form1_Load(object sender, System.EventArgs e)
		{
				try
				{
						// Both members are "Value", so the SelectedValue assignment below matches
						// items by the same text that Desvio stores and that save reads from Text.
						this.cmbIntensidad.DataSource = AdmPalomarPorCarrera.ObtenerTiposDesvios();
						this.cmbIntensidad.DisplayMember = "Value";
						this.cmbIntensidad.ValueMember = "Value";
						// With no clock yet, the pickers start from the race release's base clock.
						// The seconds value and deviation type keep their control defaults.
						if (objPalomar.Reloj == null)
						{
								txtFechaCierre.Value = objCarrera.Suelta.RelojBase.FechaCierre;
								txtHoraCierre.Value = objCarrera.Suelta.RelojBase.HoraCierre;
								txtFechaApertura.Value = objCarrera.Suelta.RelojBase.FechaApertura;
								txtHoraApertura.Value = objCarrera.Suelta.RelojBase.HoraApertura;
						}
						else
						{
								txtFechaCierre.Value = objPalomar.Reloj.FechaCierre;
								txtHoraCierre.Value = objPalomar.Reloj.HoraCierre;
								txtFechaApertura.Value = objPalomar.Reloj.FechaApertura;
								txtHoraApertura.Value = objPalomar.Reloj.HoraApertura;
								txtValor.Value = objPalomar.Reloj.Valor;
								this.cmbIntensidad.SelectedValue = objPalomar.Reloj.Desvio;
						}
						lblNombrePalomar.Text = objPalomar.Nombre;
				}
				catch (ObrilinFuncException ex)
				{
						System.Windows.Forms.MessageBox.Show(ex.MensajePublico, "Obrilin");
				}
				catch (ObrilinTechException ex2)
				{
						System.Windows.Forms.MessageBox.Show(ex2.MensajePublico, "Obrilin");
				}
				catch (Exception ex3)
				{
						System.Windows.Forms.MessageBox.Show(ex3.Message, "Obrilin");
				}

		}

		/// <summary>
		/// Closes without saving anything.
		/// </summary>
		private void radButton2_Click(object sender, System.EventArgs e)
		{
				Close();
		}

		private void btnContinuar_Click(object sender, System.EventArgs e)
		{
				try
				{
						// A loft with no Reloj gets a new record. Otherwise the existing clock
						// object is edited and persisted.
						if (objPalomar.Reloj == null)
								AdmPalomarPorCarrera.InsertarPalomarPorCarrera
									(this.objCarrera.IdCarrera, this.objPalomar.IdPalomar, txtFechaCierre.Value, txtHoraCierre.Value, txtFechaApertura.Value, txtHoraApertura.Value, cmbIntensidad.Text, Convert.ToInt32(txtValor.Value));
						else
						{
								// These assignments change the loft's Reloj before persisting. If
								// ModificarPalomarPorCarrera throws, the object keeps the edited
								// values while the form stays open.
								objPalomar.Reloj.FechaCierre = this.txtFechaCierre.Value;
								objPalomar.Reloj.HoraCierre = this.txtHoraCierre.Value;
								objPalomar.Reloj.FechaApertura = this.txtFechaApertura.Value;
								objPalomar.Reloj.HoraApertura = this.txtHoraApertura.Value;
								// Convert.ToInt32 on a decimal rounds halves to even, so 2.5
								// becomes 2 and 3.5 becomes 4.
								objPalomar.Reloj.Valor = Convert.ToInt32(this.txtValor.Value);
								objPalomar.Reloj.Desvio = this.cmbIntensidad.Text;
								AdmPalomarPorCarrera.ModificarPalomarPorCarrera(objPalomar.Reloj);
						}
						// Reached only when the insert or update did not throw. On an error the
						// message is shown and the user can retry.
						this.Close();
				}

				catch (ObrilinFuncException ex)
				{
						System.Windows.Forms.MessageBox.Show(ex.MensajePublico, "Obrilin");
				}
				catch (ObrilinTechException ex2)
				{
						System.Windows.Forms.MessageBox.Show(ex2.MensajePublico, "Obrilin");
				}
				catch (Exception ex3)
				{
						System.Windows.Forms.MessageBox.Show(ex3.Message, "Obrilin");
				}
		}
	}
}
