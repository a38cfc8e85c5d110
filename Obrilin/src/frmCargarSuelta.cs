/*
 * Edits the release of the race whose id is passed in and lists the active lofts in a grid with a
 * Participa checkbox. From there it saves, opens a loft's clock-and-markings form, or calculates
 * the race. Load reads the race and its championship, shows either the wind group or the
 * coordinates group according to the calculation type, fills the combos, and copies the stored
 * release, or a new one's defaults, into the controls. GuardarSuelta copies every control back
 * into the race and saves it. Marcadas and Calcular call it first, so what is on screen is stored
 * before the other form opens or the calculation runs.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Obrilin.Administradores.Actividad;
using Obrilin.Administradores.Entidad;
using Obrilin.Entidades;
using Obrilin.Exceptions;
using Telerik.WinControls.UI;

namespace Obrilin
{
	/// <summary>
	/// La suelta de una carrera, con los datos que pide el tipo de cálculo de su campeonato, y los
	/// palomares activos: de cada uno se cargan el reloj y las marcadas, y con los marcados como
	/// participantes se calcula la carrera.
	/// </summary>
	public class frmCargarSuelta : Calnevik.WinControls.CalnevikSoftForm
	{
		private int idCarrera;
		/// <summary>
		/// Loaded in Load and updated in place by GuardarSuelta, so later saves, the markings form
		/// and the calculation all use this same instance.
		/// </summary>
		private Carrera objCarrera;
		/// <summary>
		/// Its IdTipoCalculo chooses which group is shown, and it is passed to the save, the
		/// minimum-speed check and the calculation.
		/// </summary>
		private Torneo objTorneo;
		private Label lblTitulo;
		private Label lblCarrera;
		private GroupBox grpSuelta;
		private TextBox txtLugar;
		private RadDateTimePicker txtFechaLargada;
		private RadDateTimePicker txtHoraLargada;
		private RadSpinEditor txtDistancia;
		private RadSpinEditor txtCantiPalomas;
		private RadSpinEditor txtCantiPuestos;
		private RadSpinEditor txtVueloMinimo;
		private RadSpinEditor txtMaximoCarreraAnormal;
		private TextBox txtObservaciones;
		private GroupBox grpCoordenadas;
		private RadSpinEditor txtLatitud;
		private RadSpinEditor txtLongitud;
		/// <summary>
		/// Placed at the same spot as grpCoordenadas; Load makes only one of the two visible.
		/// </summary>
		private GroupBox grpViento;
		private RadSpinEditor txtAngulo;
		private ComboBox cmbVientoDesde;
		private ComboBox cmbCarreraDesde;
		private ComboBox cmbIntensidad;
		private RadSpinEditor txtAnguloAjuste;
		private ComboBox cmbSentido;
		private GroupBox grpRelojes;
		private RadDateTimePicker txtFechaCierre;
		private RadDateTimePicker txtHoraCierre;
		private RadDateTimePicker txtFechaApertura;
		private RadDateTimePicker txtHoraApertura;
		private GroupBox grpHorarios;
		private RadDateTimePicker txtPuesta1erDia;
		private RadDateTimePicker txtSalida2doDia;
		private RadDateTimePicker txtPuesta2doDia;
		private RadDateTimePicker txtSalida3erDia;
		private RadDateTimePicker txtPuesta3erDia;
		private RadDateTimePicker txtSalida4toDia;
		private Label lblPalomares;
		private RadGridView radGridView1;
		private Calnevik.WinControls.CalnevikButton btnGuardar;
		private Calnevik.WinControls.CalnevikButton btnMarcadas;
		private Calnevik.WinControls.CalnevikButton btnCalcular;

		public frmCargarSuelta(int idCarrera)
		{
			InitializeComponent();
			radGridView1.GridElement.RowHeight = 18;
			this.idCarrera = idCarrera;
			// If Load fails, its handlers close the form, so the buttons never run with objCarrera
			// or objTorneo unset.
			this.Load += new EventHandler(Form1_Load);
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			try
			{
				objCarrera = AdmCarreras.ObtenerCarreraPorId(idCarrera);
				objTorneo = AdmTorneos.ObtenerTorneoPorId(objCarrera.IdTorneo);
				lblCarrera.Text = "Carrera: " + objCarrera.Nombre + "  -  Campeonato: " + objTorneo.Nombre;

				// Rosa de los vientos calcula con el ángulo y el viento; coordenadas, con la latitud y
				// la longitud del punto de suelta.
				bool rosaVientos = objTorneo.IdTipoCalculo == Torneo.TipoCalculo.ROSAVIENTOS.ToString();
				grpViento.Visible = rosaVientos;
				grpCoordenadas.Visible = !rosaVientos;

				cmbVientoDesde.DataSource = AdmCarreras.ObtenerCuadrantes();
				cmbCarreraDesde.DataSource = AdmCarreras.ObtenerCuadrantes();
				cmbIntensidad.DataSource = AdmVientos.ObtenerIntensidadVientos();
				cmbSentido.DataSource = AdmSueltas.ObtenerSentidosAngulos();
				// Attached only after all four lists are bound, so binding fires no lookup while
				// some combos are still empty.
				cmbVientoDesde.SelectedIndexChanged += new EventHandler(Viento_SelectedIndexChanged);
				cmbCarreraDesde.SelectedIndexChanged += new EventHandler(Viento_SelectedIndexChanged);
				cmbIntensidad.SelectedIndexChanged += new EventHandler(Viento_SelectedIndexChanged);

				// Una suelta nueva toma los horarios de sol por defecto de la entidad.
				Suelta objSuelta = objCarrera.Suelta ?? new Suelta();
				// These fields are copied whether the release is new or stored.
				txtLugar.Text = objSuelta.Lugar;
				txtDistancia.Value = objSuelta.Distancia;
				txtCantiPalomas.Value = objCarrera.CantiPalomas;
				txtCantiPuestos.Value = objCarrera.CantiPuestos;
				txtVueloMinimo.Value = objSuelta.VueloMinimo;
				txtMaximoCarreraAnormal.Value = objSuelta.MaximoCarreraAnormal;
				txtObservaciones.Text = objSuelta.Observaciones;
				txtLatitud.Value = objSuelta.Latitud;
				txtLongitud.Value = objSuelta.Longitud;
				txtAngulo.Value = objSuelta.Angulo;
				txtPuesta1erDia.Value = objSuelta.Puesta1erDia;
				txtSalida2doDia.Value = objSuelta.Salida2doDia;
				txtPuesta2doDia.Value = objSuelta.Puesta2doDia;
				txtSalida3erDia.Value = objSuelta.Salida3erDia;
				txtPuesta3erDia.Value = objSuelta.Puesta3erDia;
				txtSalida4toDia.Value = objSuelta.Salida4toDia;

				// An id of 0 means the release is not stored. The date and hour pickers keep their
				// defaults, and the wind lookup runs once by hand because no handler fired while
				// the combos were bound.
				if (objSuelta.IdSuelta == 0)
				{
					Viento_SelectedIndexChanged(this, EventArgs.Empty);
				}
				else
				{
					txtFechaLargada.Value = objSuelta.FechaLargada;
					txtHoraLargada.Value = objSuelta.HoraLargada;
					txtFechaCierre.Value = objSuelta.RelojBase.FechaCierre;
					txtHoraCierre.Value = objSuelta.RelojBase.HoraCierre;
					txtFechaApertura.Value = objSuelta.RelojBase.FechaApertura;
					txtHoraApertura.Value = objSuelta.RelojBase.HoraApertura;
					// Each of these assignments can fire Viento_SelectedIndexChanged, which
					// overwrites the adjustment and direction with the table's values.
					cmbVientoDesde.SelectedValue = objSuelta.Viento.VientoDesde;
					cmbCarreraDesde.SelectedValue = objSuelta.Viento.CarreraDesde;
					cmbIntensidad.SelectedValue = objSuelta.Viento.Intensidad;
					// Después de los combos, que buscan el ajuste en la tabla de vientos.
					txtAnguloAjuste.Value = objSuelta.Viento.Ajuste;
					// Set after the combos for the same reason as the adjustment, since the
					// handler also sets the direction.
					cmbSentido.SelectedValue = objSuelta.Viento.DireccionDesviacion;
				}

				// Participa has no FieldName, so its checks live only in the grid and start empty
				// every time the form opens.
				radGridView1.DataSource = AdmPalomares.ObtenerPalomaresActivos();
			}
			catch (ObrilinFuncException ex)
			{
				MessageBox.Show(ex.MensajePublico, "Obrilin");
				this.Close();
			}
			catch (ObrilinTechException ex)
			{
				MessageBox.Show(ex.MensajePublico, "Obrilin");
				this.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Obrilin");
				this.Close();
			}
		}

		/// <summary>
		/// El ajuste y el sentido que la tabla de vientos da al viento elegido; quedan para cambiar.
		/// </summary>
		private void Viento_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Looks up by the displayed text of the three combos; with no match, the
				// adjustment and direction keep their current values.
				Viento objViento = AdmVientos.BuscarViento(cmbVientoDesde.Text, cmbCarreraDesde.Text, cmbIntensidad.Text);
				if (objViento != null)
				{
					txtAnguloAjuste.Value = objViento.Ajuste;
					cmbSentido.SelectedValue = objViento.DireccionDesviacion;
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
		/// Pasa los datos de la ventana a la carrera y su suelta y los guarda; las validaciones son las
		/// de AdmActividad.ActualizarCarrera.
		/// </summary>
		private void GuardarSuelta()
		{
			// Reusing the stored release keeps its id, so saving updates it rather than adding
			// another.
			Suelta objSuelta = objCarrera.Suelta ?? new Suelta();
			objSuelta.Lugar = txtLugar.Text;
			// Date drops the time part of the date pickers; the hour pickers are stored with their
			// full value.
			objSuelta.FechaLargada = txtFechaLargada.Value.Date;
			objSuelta.HoraLargada = txtHoraLargada.Value;
			objSuelta.Distancia = txtDistancia.Value;
			objSuelta.VueloMinimo = txtVueloMinimo.Value;
			// Convert.ToInt32 on a decimal rounds half to even, so 10.5 becomes 10.
			objSuelta.MaximoCarreraAnormal = Convert.ToInt32(txtMaximoCarreraAnormal.Value);
			objSuelta.Observaciones = txtObservaciones.Text;
			objSuelta.Latitud = txtLatitud.Value;
			objSuelta.Longitud = txtLongitud.Value;
			objSuelta.Angulo = txtAngulo.Value;
			// The wind is rebuilt from the combo texts on every save, with id 0.
			objSuelta.Viento = new Viento(0, cmbVientoDesde.Text, cmbCarreraDesde.Text, cmbIntensidad.Text, txtAnguloAjuste.Value, cmbSentido.Text, "0");
			objSuelta.Puesta1erDia = txtPuesta1erDia.Value;
			objSuelta.Salida2doDia = txtSalida2doDia.Value;
			objSuelta.Puesta2doDia = txtPuesta2doDia.Value;
			objSuelta.Salida3erDia = txtSalida3erDia.Value;
			objSuelta.Puesta3erDia = txtPuesta3erDia.Value;
			objSuelta.Salida4toDia = txtSalida4toDia.Value;
			// The base clock is rebuilt from the closing and opening pickers, with zero ids.
			objSuelta.RelojBase = new PalomarPorCarrera(0, 0, 0, txtFechaCierre.Value.Date, txtHoraCierre.Value, txtFechaApertura.Value.Date, txtHoraApertura.Value, "", 0);
			objCarrera.Suelta = objSuelta;
			objCarrera.CantiPalomas = Convert.ToInt32(txtCantiPalomas.Value);
			objCarrera.CantiPuestos = Convert.ToInt32(txtCantiPuestos.Value);

			// The minimum speed is checked only for championships that use it, and before
			// ActualizarCarrera, so a failure stores nothing. The in-memory race already holds the
			// screen values by then.
			if (AdmSueltas.EsVueloMinimo(objTorneo))
				AdmActividad.ValidarVelocidadMinima(objSuelta.VueloMinimo);

			AdmActividad.ActualizarCarrera(objCarrera, objTorneo);
		}

		private void btnGuardar_Click(object sender, EventArgs e)
		{
			try
			{
				GuardarSuelta();
				MessageBox.Show("La suelta se guardó correctamente", "Obrilin");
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
		/// Guarda la suelta, que las marcadas y el reloj toman de la carrera, y abre las marcadas del
		/// palomar elegido.
		/// </summary>
		private void btnMarcadas_Click(object sender, EventArgs e)
		{
			try
			{
				// Checked before saving, so a missing selection stores nothing.
				if (radGridView1.CurrentRow == null)
				{
					MessageBox.Show("Debe seleccionar un Palomar", "Obrilin");
					return;
				}

				GuardarSuelta();

				frmMarcadasPorPalomar frm = new frmMarcadasPorPalomar((Palomar)radGridView1.CurrentRow.DataBoundItem, objCarrera, objTorneo);
				// The markings use the release hour just saved as their base time.
				frm.HoraBaseMarcadas = objCarrera.Suelta.HoraLargada;
				frm.StartPosition = FormStartPosition.CenterParent;
				frm.ShowDialog();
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
		/// Guarda la suelta y calcula la carrera con los palomares marcados, cada uno con su reloj;
		/// las marcadas las lee el cálculo. Calculada, la carrera pasa a Resultados de Carreras.
		/// </summary>
		private void btnCalcular_Click(object sender, EventArgs e)
		{
			try
			{
				// If saving throws, no calculation is attempted.
				GuardarSuelta();

				ArrayList arrPalomares = new ArrayList();
				for (int i = 0; i < radGridView1.Rows.Count; i++)
				{
					// An unchecked cell has a null value, which Convert.ToBoolean turns into
					// false.
					if (Convert.ToBoolean(radGridView1.Rows[i].Cells["Participa"].Value))
					{
						Palomar objPalomar = (Palomar)radGridView1.Rows[i].DataBoundItem;
						// The clock for this race is set on the grid's own bound Palomar object,
						// which is then passed to the calculation.
						objPalomar.Reloj = AdmPalomarPorCarrera.ObtenerPalomarPorCarreraPorCampos(objCarrera.IdCarrera, objPalomar.IdPalomar);
						arrPalomares.Add(objPalomar);
					}
				}

				// Only checked lofts are passed; the markings are not loaded here.
				AdmCalculo.CalcularCarrera(objCarrera, objTorneo, arrPalomares);

				MessageBox.Show("La carrera se calculó correctamente. Sus resultados están en Resultados de Carreras.", "Obrilin");
				// The form closes only after a successful calculation.
				this.Close();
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

		private static Label Etiqueta(string texto, int x, int y)
		{
			Label etiqueta = new Label();
			etiqueta.AutoSize = true;
			// The 3-pixel offset lines the label text up with the control placed at the same y.
			// These labels are not kept in fields.
			etiqueta.Location = new Point(x, y + 3);
			etiqueta.Text = texto;
			return etiqueta;
		}

		private void InitializeComponent()
		{
			GridViewCheckBoxColumn colParticipa = new GridViewCheckBoxColumn();
			GridViewTextBoxColumn colNombre = new GridViewTextBoxColumn();
			this.lblTitulo = new Label();
			this.lblCarrera = new Label();
			this.grpSuelta = new GroupBox();
			this.txtLugar = new TextBox();
			this.txtFechaLargada = new RadDateTimePicker();
			this.txtHoraLargada = new RadDateTimePicker();
			this.txtDistancia = new RadSpinEditor();
			this.txtCantiPalomas = new RadSpinEditor();
			this.txtCantiPuestos = new RadSpinEditor();
			this.txtVueloMinimo = new RadSpinEditor();
			this.txtMaximoCarreraAnormal = new RadSpinEditor();
			this.txtObservaciones = new TextBox();
			this.grpCoordenadas = new GroupBox();
			this.txtLatitud = new RadSpinEditor();
			this.txtLongitud = new RadSpinEditor();
			this.grpViento = new GroupBox();
			this.txtAngulo = new RadSpinEditor();
			this.cmbVientoDesde = new ComboBox();
			this.cmbCarreraDesde = new ComboBox();
			this.cmbIntensidad = new ComboBox();
			this.txtAnguloAjuste = new RadSpinEditor();
			this.cmbSentido = new ComboBox();
			this.grpRelojes = new GroupBox();
			this.txtFechaCierre = new RadDateTimePicker();
			this.txtHoraCierre = new RadDateTimePicker();
			this.txtFechaApertura = new RadDateTimePicker();
			this.txtHoraApertura = new RadDateTimePicker();
			this.grpHorarios = new GroupBox();
			this.txtPuesta1erDia = new RadDateTimePicker();
			this.txtSalida2doDia = new RadDateTimePicker();
			this.txtPuesta2doDia = new RadDateTimePicker();
			this.txtSalida3erDia = new RadDateTimePicker();
			this.txtPuesta3erDia = new RadDateTimePicker();
			this.txtSalida4toDia = new RadDateTimePicker();
			this.lblPalomares = new Label();
			this.radGridView1 = new RadGridView();
			this.btnGuardar = new Calnevik.WinControls.CalnevikButton();
			this.btnMarcadas = new Calnevik.WinControls.CalnevikButton();
			this.btnCalcular = new Calnevik.WinControls.CalnevikButton();
			this.SuspendLayout();
			this.lblTitulo.AutoSize = true;
			this.lblTitulo.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold);
			this.lblTitulo.Location = new Point(12, 10);
			this.lblTitulo.Text = "Carga de la Suelta";
			this.lblCarrera.AutoSize = true;
			this.lblCarrera.Location = new Point(14, 40);
			this.lblCarrera.Name = "lblCarrera";
			// 
			// grpSuelta
			// 
			this.grpSuelta.Controls.Add(Etiqueta("Lugar de Suelta", 10, 22));
			this.grpSuelta.Controls.Add(Etiqueta("Fecha de Largada", 10, 49));
			this.grpSuelta.Controls.Add(Etiqueta("Hora de Largada", 10, 76));
			this.grpSuelta.Controls.Add(Etiqueta("Distancia (Km)", 10, 103));
			this.grpSuelta.Controls.Add(Etiqueta("Cantidad de Palomas", 10, 130));
			this.grpSuelta.Controls.Add(Etiqueta("Cantidad de Puestos", 10, 157));
			this.grpSuelta.Controls.Add(Etiqueta("Vuelo Mínimo (m/min)", 10, 184));
			this.grpSuelta.Controls.Add(Etiqueta("Máximo Carrera Anormal", 10, 211));
			this.grpSuelta.Controls.Add(Etiqueta("Observaciones", 10, 238));
			this.grpSuelta.Controls.Add(this.txtLugar);
			this.grpSuelta.Controls.Add(this.txtFechaLargada);
			this.grpSuelta.Controls.Add(this.txtHoraLargada);
			this.grpSuelta.Controls.Add(this.txtDistancia);
			this.grpSuelta.Controls.Add(this.txtCantiPalomas);
			this.grpSuelta.Controls.Add(this.txtCantiPuestos);
			this.grpSuelta.Controls.Add(this.txtVueloMinimo);
			this.grpSuelta.Controls.Add(this.txtMaximoCarreraAnormal);
			this.grpSuelta.Controls.Add(this.txtObservaciones);
			this.grpSuelta.Location = new Point(12, 65);
			this.grpSuelta.Size = new Size(370, 270);
			this.grpSuelta.Text = "Datos de la Suelta";
			this.txtLugar.Location = new Point(160, 22);
			this.txtLugar.MaxLength = 100;
			this.txtLugar.Name = "txtLugar";
			this.txtLugar.Size = new Size(200, 23);
			this.txtFechaLargada.Format = DateTimePickerFormat.Short;
			this.txtFechaLargada.Location = new Point(160, 49);
			this.txtFechaLargada.Name = "txtFechaLargada";
			this.txtFechaLargada.Size = new Size(110, 21);
			this.txtHoraLargada.Format = DateTimePickerFormat.Time;
			this.txtHoraLargada.Location = new Point(160, 76);
			this.txtHoraLargada.Name = "txtHoraLargada";
			this.txtHoraLargada.Size = new Size(110, 21);
			this.txtDistancia.DecimalPlaces = 3;
			this.txtDistancia.Location = new Point(160, 103);
			this.txtDistancia.Maximum = 5000;
			this.txtDistancia.Name = "txtDistancia";
			this.txtDistancia.Size = new Size(110, 21);
			this.txtCantiPalomas.Location = new Point(160, 130);
			this.txtCantiPalomas.Maximum = 100000;
			this.txtCantiPalomas.Name = "txtCantiPalomas";
			this.txtCantiPalomas.Size = new Size(110, 21);
			this.txtCantiPuestos.Location = new Point(160, 157);
			this.txtCantiPuestos.Maximum = 10000;
			this.txtCantiPuestos.Name = "txtCantiPuestos";
			this.txtCantiPuestos.Size = new Size(110, 21);
			this.txtVueloMinimo.Location = new Point(160, 184);
			this.txtVueloMinimo.Maximum = 10000;
			this.txtVueloMinimo.Name = "txtVueloMinimo";
			this.txtVueloMinimo.Size = new Size(110, 21);
			this.txtMaximoCarreraAnormal.Location = new Point(160, 211);
			this.txtMaximoCarreraAnormal.Maximum = 10000;
			this.txtMaximoCarreraAnormal.Name = "txtMaximoCarreraAnormal";
			this.txtMaximoCarreraAnormal.Size = new Size(110, 21);
			this.txtObservaciones.Location = new Point(160, 238);
			this.txtObservaciones.MaxLength = 200;
			this.txtObservaciones.Name = "txtObservaciones";
			this.txtObservaciones.Size = new Size(200, 23);
			// 
			// grpCoordenadas
			// 
			this.grpCoordenadas.Controls.Add(Etiqueta("Latitud", 10, 22));
			this.grpCoordenadas.Controls.Add(Etiqueta("Longitud", 10, 49));
			this.grpCoordenadas.Controls.Add(this.txtLatitud);
			this.grpCoordenadas.Controls.Add(this.txtLongitud);
			this.grpCoordenadas.Location = new Point(392, 65);
			this.grpCoordenadas.Size = new Size(370, 80);
			this.grpCoordenadas.Text = "Coordenadas del Punto de Suelta (grados decimales)";
			this.txtLatitud.DecimalPlaces = 6;
			this.txtLatitud.Location = new Point(160, 22);
			this.txtLatitud.Maximum = 90;
			this.txtLatitud.Minimum = -90;
			this.txtLatitud.Name = "txtLatitud";
			this.txtLatitud.Size = new Size(110, 21);
			this.txtLongitud.DecimalPlaces = 6;
			this.txtLongitud.Location = new Point(160, 49);
			this.txtLongitud.Maximum = 180;
			this.txtLongitud.Minimum = -180;
			this.txtLongitud.Name = "txtLongitud";
			this.txtLongitud.Size = new Size(110, 21);
			// 
			// grpViento
			// 
			this.grpViento.Controls.Add(Etiqueta("Ángulo Carrera", 10, 22));
			this.grpViento.Controls.Add(Etiqueta("Viento Desde", 10, 49));
			this.grpViento.Controls.Add(Etiqueta("Carrera Desde", 10, 76));
			this.grpViento.Controls.Add(Etiqueta("Intensidad", 10, 103));
			this.grpViento.Controls.Add(Etiqueta("Ángulo Ajuste", 10, 130));
			this.grpViento.Controls.Add(Etiqueta("Sentido", 10, 157));
			this.grpViento.Controls.Add(this.txtAngulo);
			this.grpViento.Controls.Add(this.cmbVientoDesde);
			this.grpViento.Controls.Add(this.cmbCarreraDesde);
			this.grpViento.Controls.Add(this.cmbIntensidad);
			this.grpViento.Controls.Add(this.txtAnguloAjuste);
			this.grpViento.Controls.Add(this.cmbSentido);
			this.grpViento.Location = new Point(392, 65);
			this.grpViento.Size = new Size(370, 188);
			this.grpViento.Text = "Ángulo y Viento";
			this.txtAngulo.DecimalPlaces = 2;
			this.txtAngulo.Location = new Point(160, 22);
			this.txtAngulo.Maximum = 360;
			this.txtAngulo.Name = "txtAngulo";
			this.txtAngulo.Size = new Size(110, 21);
			this.cmbVientoDesde.DisplayMember = "Value";
			this.cmbVientoDesde.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbVientoDesde.Location = new Point(160, 49);
			this.cmbVientoDesde.Name = "cmbVientoDesde";
			this.cmbVientoDesde.Size = new Size(160, 21);
			this.cmbVientoDesde.ValueMember = "Value";
			this.cmbCarreraDesde.DisplayMember = "Value";
			this.cmbCarreraDesde.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbCarreraDesde.Location = new Point(160, 76);
			this.cmbCarreraDesde.Name = "cmbCarreraDesde";
			this.cmbCarreraDesde.Size = new Size(160, 21);
			this.cmbCarreraDesde.ValueMember = "Value";
			this.cmbIntensidad.DisplayMember = "Value";
			this.cmbIntensidad.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbIntensidad.Location = new Point(160, 103);
			this.cmbIntensidad.Name = "cmbIntensidad";
			this.cmbIntensidad.Size = new Size(160, 21);
			this.cmbIntensidad.ValueMember = "Value";
			this.txtAnguloAjuste.DecimalPlaces = 2;
			this.txtAnguloAjuste.Location = new Point(160, 130);
			this.txtAnguloAjuste.Maximum = 360;
			this.txtAnguloAjuste.Name = "txtAnguloAjuste";
			this.txtAnguloAjuste.Size = new Size(110, 21);
			this.cmbSentido.DisplayMember = "Value";
			this.cmbSentido.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSentido.Location = new Point(160, 157);
			this.cmbSentido.Name = "cmbSentido";
			this.cmbSentido.Size = new Size(160, 21);
			this.cmbSentido.ValueMember = "Value";
			// 
			// grpRelojes
			// 
			this.grpRelojes.Controls.Add(Etiqueta("Fecha Cierre", 10, 22));
			this.grpRelojes.Controls.Add(Etiqueta("Hora Cierre", 10, 49));
			this.grpRelojes.Controls.Add(Etiqueta("Fecha Apertura", 190, 22));
			this.grpRelojes.Controls.Add(Etiqueta("Hora Apertura", 190, 49));
			this.grpRelojes.Controls.Add(this.txtFechaCierre);
			this.grpRelojes.Controls.Add(this.txtHoraCierre);
			this.grpRelojes.Controls.Add(this.txtFechaApertura);
			this.grpRelojes.Controls.Add(this.txtHoraApertura);
			this.grpRelojes.Location = new Point(12, 340);
			this.grpRelojes.Size = new Size(370, 80);
			this.grpRelojes.Text = "Cierre y Apertura de Relojes";
			this.txtFechaCierre.Format = DateTimePickerFormat.Short;
			this.txtFechaCierre.Location = new Point(95, 22);
			this.txtFechaCierre.Name = "txtFechaCierre";
			this.txtFechaCierre.Size = new Size(85, 21);
			this.txtHoraCierre.Format = DateTimePickerFormat.Time;
			this.txtHoraCierre.Location = new Point(95, 49);
			this.txtHoraCierre.Name = "txtHoraCierre";
			this.txtHoraCierre.Size = new Size(85, 21);
			this.txtFechaApertura.Format = DateTimePickerFormat.Short;
			this.txtFechaApertura.Location = new Point(280, 22);
			this.txtFechaApertura.Name = "txtFechaApertura";
			this.txtFechaApertura.Size = new Size(85, 21);
			this.txtHoraApertura.Format = DateTimePickerFormat.Time;
			this.txtHoraApertura.Location = new Point(280, 49);
			this.txtHoraApertura.Name = "txtHoraApertura";
			this.txtHoraApertura.Size = new Size(85, 21);
			// 
			// grpHorarios
			// 
			this.grpHorarios.Controls.Add(Etiqueta("Puesta 1er día", 10, 22));
			this.grpHorarios.Controls.Add(Etiqueta("Salida 2do día", 10, 49));
			this.grpHorarios.Controls.Add(Etiqueta("Puesta 2do día", 10, 76));
			this.grpHorarios.Controls.Add(Etiqueta("Salida 3er día", 190, 22));
			this.grpHorarios.Controls.Add(Etiqueta("Puesta 3er día", 190, 49));
			this.grpHorarios.Controls.Add(Etiqueta("Salida 4to día", 190, 76));
			this.grpHorarios.Controls.Add(this.txtPuesta1erDia);
			this.grpHorarios.Controls.Add(this.txtSalida2doDia);
			this.grpHorarios.Controls.Add(this.txtPuesta2doDia);
			this.grpHorarios.Controls.Add(this.txtSalida3erDia);
			this.grpHorarios.Controls.Add(this.txtPuesta3erDia);
			this.grpHorarios.Controls.Add(this.txtSalida4toDia);
			this.grpHorarios.Location = new Point(12, 425);
			this.grpHorarios.Size = new Size(370, 108);
			this.grpHorarios.Text = "Horarios del Sol";
			this.txtPuesta1erDia.Format = DateTimePickerFormat.Time;
			this.txtPuesta1erDia.Location = new Point(95, 22);
			this.txtPuesta1erDia.Name = "txtPuesta1erDia";
			this.txtPuesta1erDia.Size = new Size(85, 21);
			this.txtSalida2doDia.Format = DateTimePickerFormat.Time;
			this.txtSalida2doDia.Location = new Point(95, 49);
			this.txtSalida2doDia.Name = "txtSalida2doDia";
			this.txtSalida2doDia.Size = new Size(85, 21);
			this.txtPuesta2doDia.Format = DateTimePickerFormat.Time;
			this.txtPuesta2doDia.Location = new Point(95, 76);
			this.txtPuesta2doDia.Name = "txtPuesta2doDia";
			this.txtPuesta2doDia.Size = new Size(85, 21);
			this.txtSalida3erDia.Format = DateTimePickerFormat.Time;
			this.txtSalida3erDia.Location = new Point(280, 22);
			this.txtSalida3erDia.Name = "txtSalida3erDia";
			this.txtSalida3erDia.Size = new Size(85, 21);
			this.txtPuesta3erDia.Format = DateTimePickerFormat.Time;
			this.txtPuesta3erDia.Location = new Point(280, 49);
			this.txtPuesta3erDia.Name = "txtPuesta3erDia";
			this.txtPuesta3erDia.Size = new Size(85, 21);
			this.txtSalida4toDia.Format = DateTimePickerFormat.Time;
			this.txtSalida4toDia.Location = new Point(280, 76);
			this.txtSalida4toDia.Name = "txtSalida4toDia";
			this.txtSalida4toDia.Size = new Size(85, 21);
			// 
			// radGridView1
			// 
			this.lblPalomares.AutoSize = true;
			this.lblPalomares.Location = new Point(392, 262);
			this.lblPalomares.Text = "Marque los palomares que participan de la carrera";
			colParticipa.HeaderText = "Participa";
			colParticipa.Name = "Participa";
			colParticipa.Width = 60;
			colNombre.FieldName = "Nombre";
			colNombre.HeaderText = "Palomar";
			colNombre.Name = "Nombre";
			colNombre.ReadOnly = true;
			colNombre.Width = 250;
			this.radGridView1.MasterTemplate.AllowAddNewRow = false;
			this.radGridView1.MasterTemplate.AllowDeleteRow = false;
			this.radGridView1.MasterTemplate.Columns.AddRange(colParticipa, colNombre);
			this.radGridView1.Location = new Point(392, 282);
			this.radGridView1.Name = "radGridView1";
			this.radGridView1.ShowGroupPanel = false;
			this.radGridView1.Size = new Size(370, 251);
			this.btnGuardar.Location = new Point(12, 545);
			this.btnGuardar.Name = "btnGuardar";
			this.btnGuardar.Size = new Size(130, 24);
			this.btnGuardar.Text = "Guardar Suelta";
			this.btnGuardar.Click += new EventHandler(btnGuardar_Click);
			this.btnMarcadas.Location = new Point(392, 545);
			this.btnMarcadas.Name = "btnMarcadas";
			this.btnMarcadas.Size = new Size(170, 24);
			this.btnMarcadas.Text = "Reloj y Marcadas del Palomar";
			this.btnMarcadas.Click += new EventHandler(btnMarcadas_Click);
			this.btnCalcular.Location = new Point(632, 545);
			this.btnCalcular.Name = "btnCalcular";
			this.btnCalcular.Size = new Size(130, 24);
			this.btnCalcular.Text = "Calcular Carrera";
			this.btnCalcular.Click += new EventHandler(btnCalcular_Click);
			this.AutoScaleDimensions = new SizeF(6F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.LightBlue;
			this.BodyBackColor = Color.LightBlue;
			this.BodyForeColor = Color.LightBlue;
			this.ClientSize = new Size(775, 580);
			this.Controls.Add(this.lblTitulo);
			this.Controls.Add(this.lblCarrera);
			this.Controls.Add(this.grpSuelta);
			this.Controls.Add(this.grpCoordenadas);
			this.Controls.Add(this.grpViento);
			this.Controls.Add(this.grpRelojes);
			this.Controls.Add(this.grpHorarios);
			this.Controls.Add(this.lblPalomares);
			this.Controls.Add(this.radGridView1);
			this.Controls.Add(this.btnGuardar);
			this.Controls.Add(this.btnMarcadas);
			this.Controls.Add(this.btnCalcular);
			this.Name = "frmCargarSuelta";
			this.Text = "Cálculo de la Carrera";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
