/*
 * Main MDI window of the application: on load it shows a login dialog and, only after an OK
 * result, stores the returned user, shows the user name in the status bar, registers itself with
 * GestionFormularios and builds the menu bar in code. Every menu entry is wired to one handler,
 * Menu_onClick, which dispatches on the string set in each entry's CodeOption to open a child
 * form, close the session or close the window. The logged-in user kept in objUsuario is passed to
 * the forms that change the password or the user name. Closing the window releases database
 * connections through AdmActividad.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Obrilin
{
	public class frmPrincipal : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set only in Principal_Load after a successful login; it stays null if the login dialog
		/// is cancelled, and Menu_onClick passes it as it is to the password and user name forms.
		/// </summary>
		public Obrilin.Entidades.Usuario objUsuario;
		
		#region Componentes

		/// <summary>
		/// Empty designer entry at index 0 of mnuPrincipal; the menus built by CrearMenu are
		/// appended after it.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItem;
		/// <summary>
		/// Menu bar assigned to this.Menu in InitializeComponent and filled by CrearMenu; it is
		/// created with components, so Dispose releases it with the container.
		/// </summary>
		private System.Windows.Forms.MainMenu mnuPrincipal;
		public System.Windows.Forms.ToolStripStatusLabel estadoLabelLogin;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.StatusStrip statusStrip;
		public System.Windows.Forms.ToolStripStatusLabel estadoLabel;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolTip toolTip;
		public System.Windows.Forms.StatusBar stbEstado;
		public System.Windows.Forms.StatusBarPanel stbPanelIzq;
		public System.Windows.Forms.StatusBarPanel stbPanelMedio;
		/// <summary>
		/// Receives the logged-in user name in Principal_Load.
		/// </summary>
		public System.Windows.Forms.StatusBarPanel stbPanelUsuario;
		public System.Windows.Forms.StatusBarPanel stbPanelFecha;
		public System.Windows.Forms.StatusBarPanel stbPanelHora;
		public System.Windows.Forms.Timer temporizadorStock;
		public System.Windows.Forms.NotifyIcon notificacion;
		/// <summary>
		/// Container that owns the main menu, tooltip, notify icon and timer created with it in
		/// InitializeComponent; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion
		
		#region Constructor & Destructor

		/// <summary>
		/// InitializeComponent must run first: it creates the menu bar and status panels that
		/// Principal_Load and CrearMenu write to, and attaches the Load and FormClosed handlers.
		/// </summary>
		public frmPrincipal()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		#endregion

		#region Manejo de Eventos de Controles

		/// <summary>
		/// Runs when the form first loads, and the whole session depends on the login dialog shown
		/// here.
		/// </summary>
		private void Principal_Load(object sender, System.EventArgs e)
		{
			try
			{
				frmLogin frmLogin = new frmLogin();
				// Any result other than OK closes the main form without setting objUsuario or
				// building the menu.
				if (frmLogin.ShowDialog() == DialogResult.OK)
				{
					this.objUsuario = frmLogin.Usuario;
					this.stbPanelUsuario.Text = this.objUsuario.UserName;
					// Called before CrearMenu, so it has already run before any menu click can
					// reach GestionFormularios.
					GestionFormularios.SetFormPrincipalMDI(this);
					// CrearMenu only appends items, so a second call would add every menu again;
					// it is called once here, after login.
					CrearMenu();
				}
				else
					this.Close();
			}
			catch (Obrilin.Exceptions.ObrilinFuncException ex)
			{
				// Functional errors show only their public message and are not logged.
				MessageBox.Show(ex.MensajePublico, "Obrilin");
			}
			catch (Obrilin.Exceptions.ObrilinTechException ex)
			{
				// Technical errors are logged first, then the same kind of public message is
				// shown.
				ex.Loguear();
				MessageBox.Show(ex.MensajePublico, "Obrilin");
			}
			catch (Exception ex)
			{
				// Any other exception shows its raw message; the specific Obrilin exception types
				// have to be caught above this general clause for their handlers to be reached.
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}
		
		/// <summary>
		/// Builds the top-level menus in code and adds them to mnuPrincipal. Each leaf gets a
		/// CodeOption string that Menu_onClick compares exactly, so a new entry needs the same
		/// string in both places. The top-level items carry the same click handler but get no
		/// CodeOption here.
		/// </summary>
		public void CrearMenu()
		{
			#region 1. Sección Principal
			Calnevik.WinControls.MenuItem.MenuItem mnuOpciones = new Calnevik.WinControls.MenuItem.MenuItem("General",new System.EventHandler(Menu_onClick));

			// - Administración de palomares
			Calnevik.WinControls.MenuItem.MenuItem mnuPalomares = new Calnevik.WinControls.MenuItem.MenuItem("Administración de Palomares",new System.EventHandler(Menu_onClick));
			mnuPalomares.CodeOption = "mnuPalomares";
			mnuOpciones.MenuItems.Add(mnuPalomares);

			Calnevik.WinControls.MenuItem.MenuItem mnuAdmTorneos = new Calnevik.WinControls.MenuItem.MenuItem("Administración de Campeonatos",new System.EventHandler(Menu_onClick));
			mnuAdmTorneos.CodeOption = "mnuAdmTorneos";
			mnuOpciones.MenuItems.Add(mnuAdmTorneos);
			
			Calnevik.WinControls.MenuItem.MenuItem mnuAdmVientos = new Calnevik.WinControls.MenuItem.MenuItem("Administración de Vientos",new System.EventHandler(Menu_onClick));
			mnuAdmVientos.CodeOption = "mnuAdmVientos";
			mnuOpciones.MenuItems.Add(mnuAdmVientos);

			Calnevik.WinControls.MenuItem.MenuItem mnuEvento = new Calnevik.WinControls.MenuItem.MenuItem("Administración de Ciudades",new System.EventHandler(Menu_onClick));
			// The CodeOption, not the variable name, decides the case in Menu_onClick: this entry
			// reaches the mnuCiudades case.
			mnuEvento.CodeOption = "mnuCiudades";
			mnuOpciones.MenuItems.Add(mnuEvento);

			// Cerrar Sesión and the Salir entry below are handled inside Menu_onClick itself
			// instead of opening a form.
			Calnevik.WinControls.MenuItem.MenuItem mnuCerrarSesion = new Calnevik.WinControls.MenuItem.MenuItem("Cerrar Sesión",new System.EventHandler(Menu_onClick));
			mnuCerrarSesion.CodeOption = "mnuCerrarSesion";
			mnuOpciones.MenuItems.Add(mnuCerrarSesion);

			Calnevik.WinControls.MenuItem.MenuItem mnuSalir = new Calnevik.WinControls.MenuItem.MenuItem("Salir",new System.EventHandler(Menu_onClick));
			mnuSalir.CodeOption = "mnuSalir";
			mnuOpciones.MenuItems.Add(mnuSalir);

			// Adding to mnuPrincipal appends, so the order of the sections here is their order on
			// the menu bar, after the empty designer item.
			mnuPrincipal.MenuItems.Add(mnuOpciones);
			#endregion Sección Principal

			#region 2. Sección Calcular Carrera
			Calnevik.WinControls.MenuItem.MenuItem mnuCalcularEvento = new Calnevik.WinControls.MenuItem.MenuItem("Calculos",new System.EventHandler(Menu_onClick));
			
			Calnevik.WinControls.MenuItem.MenuItem mnuAdmCalcularCarrera = new Calnevik.WinControls.MenuItem.MenuItem("Calcular Carrera",new System.EventHandler(Menu_onClick));
			mnuAdmCalcularCarrera.CodeOption = "mnuAdmCalcularCarrera";
			mnuCalcularEvento.MenuItems.Add(mnuAdmCalcularCarrera);

			mnuPrincipal.MenuItems.Add(mnuCalcularEvento);
			#endregion Sección Calcular Carrera

			#region 3. Sección Herramientas
			Calnevik.WinControls.MenuItem.MenuItem mnuHerramientas = new Calnevik.WinControls.MenuItem.MenuItem("Herramientas",new System.EventHandler(Menu_onClick));
			Calnevik.WinControls.MenuItem.MenuItem mnuConvertirAngulosRadianes = new Calnevik.WinControls.MenuItem.MenuItem("Convertir Ángulos a Decimal",new System.EventHandler(Menu_onClick));
			// This CodeOption selects frmConvertirAnguloToRadianes in Menu_onClick.
			mnuConvertirAngulosRadianes.CodeOption = "mnuConvertirRadianToAngulo";
			mnuHerramientas.MenuItems.Add(mnuConvertirAngulosRadianes);

			Calnevik.WinControls.MenuItem.MenuItem mnuConvertirDecimalAngulos = new Calnevik.WinControls.MenuItem.MenuItem("Convertir Decimal a Ángulos",new System.EventHandler(Menu_onClick));
			// This CodeOption selects ConvertirRadianesToAngulo in Menu_onClick.
			mnuConvertirDecimalAngulos.CodeOption = "mnuConvertirAngulosToDecimal";
			mnuHerramientas.MenuItems.Add(mnuConvertirDecimalAngulos);

			Calnevik.WinControls.MenuItem.MenuItem mnuCalcularDistancia = new Calnevik.WinControls.MenuItem.MenuItem("Calcular Distancia por Coordenadas",new System.EventHandler(Menu_onClick));
			mnuCalcularDistancia.CodeOption = "mnuCalcularDistancias";
			mnuHerramientas.MenuItems.Add(mnuCalcularDistancia);

			mnuPrincipal.MenuItems.Add(mnuHerramientas);
			#endregion Sección Herramientas


			#region 4. Sección Resultados
			Calnevik.WinControls.MenuItem.MenuItem mnuResultados = new Calnevik.WinControls.MenuItem.MenuItem("Resultados",new System.EventHandler(Menu_onClick));

			Calnevik.WinControls.MenuItem.MenuItem mnuCarrerasFinalizadas = new Calnevik.WinControls.MenuItem.MenuItem("Resultados de Carreras",new System.EventHandler(Menu_onClick));
			mnuCarrerasFinalizadas.CodeOption = "mnuCarrerasFinalizadas";
			mnuResultados.MenuItems.Add(mnuCarrerasFinalizadas);
			
			Calnevik.WinControls.MenuItem.MenuItem mnuListaTorneos = new Calnevik.WinControls.MenuItem.MenuItem("Tablas de Posiciones de los Campeonatos",new System.EventHandler(Menu_onClick));
			mnuListaTorneos.CodeOption = "mnuListaTorneos";
			mnuResultados.MenuItems.Add(mnuListaTorneos);

			Calnevik.WinControls.MenuItem.MenuItem mnuListaLineas = new Calnevik.WinControls.MenuItem.MenuItem("Tablas de Posiciones de Líneas",new System.EventHandler(Menu_onClick));
			mnuListaLineas.CodeOption = "mnuListaLineas";
			mnuResultados.MenuItems.Add(mnuListaLineas);

			Calnevik.WinControls.MenuItem.MenuItem mnuListaSubLineas = new Calnevik.WinControls.MenuItem.MenuItem("Tablas de Posiciones de Categorías",new System.EventHandler(Menu_onClick));
			mnuListaSubLineas.CodeOption = "mnuListaSubLineas";
			mnuResultados.MenuItems.Add(mnuListaSubLineas);
			
			Calnevik.WinControls.MenuItem.MenuItem mnuResultadosPalomas = new Calnevik.WinControls.MenuItem.MenuItem("Resultados Por Paloma",new System.EventHandler(Menu_onClick));
			mnuResultadosPalomas.CodeOption = "mnuResultadosPalomas";
			mnuResultados.MenuItems.Add(mnuResultadosPalomas);

			mnuPrincipal.MenuItems.Add(mnuResultados);
			#endregion Sección Resultados


			#region 05. Sección Configuración
			Calnevik.WinControls.MenuItem.MenuItem mnuConfiguracion = new Calnevik.WinControls.MenuItem.MenuItem("Configuraciones",new System.EventHandler(Menu_onClick));

			Calnevik.WinControls.MenuItem.MenuItem mnuOpcConfig = new Calnevik.WinControls.MenuItem.MenuItem("Opciones",new System.EventHandler(Menu_onClick));
			mnuOpcConfig.CodeOption = "mnuOpciones";
			mnuConfiguracion.MenuItems.Add(mnuOpcConfig);

			Calnevik.WinControls.MenuItem.MenuItem mnuCambiarPassword = new Calnevik.WinControls.MenuItem.MenuItem("Cambiar Contraseña",new System.EventHandler(Menu_onClick));
			mnuCambiarPassword.CodeOption = "mnuCambiarPassword";
			mnuConfiguracion.MenuItems.Add(mnuCambiarPassword);

			Calnevik.WinControls.MenuItem.MenuItem mnuCambiarNombreUsuario = new Calnevik.WinControls.MenuItem.MenuItem("Cambiar Nombre de Usuario",new System.EventHandler(Menu_onClick));
			mnuCambiarNombreUsuario.CodeOption = "mnuCambiarNombreUsuario";
			mnuConfiguracion.MenuItems.Add(mnuCambiarNombreUsuario);

			Calnevik.WinControls.MenuItem.MenuItem mnuPuntosPers = new Calnevik.WinControls.MenuItem.MenuItem("Puntos Personalizados",new System.EventHandler(Menu_onClick));
			mnuPuntosPers.CodeOption = "mnuPuntosPersonalizados";
			mnuConfiguracion.MenuItems.Add(mnuPuntosPers);

			Calnevik.WinControls.MenuItem.MenuItem mnuBackUpBD = new Calnevik.WinControls.MenuItem.MenuItem("Copia de Respaldo de Base de Datos",new System.EventHandler(Menu_onClick));
			mnuBackUpBD.CodeOption = "mnuBackUpBD";
			mnuConfiguracion.MenuItems.Add(mnuBackUpBD);

			Calnevik.WinControls.MenuItem.MenuItem mnuRestaurarBD = new Calnevik.WinControls.MenuItem.MenuItem("Restaurar Base de Datos desde Copia de Respaldo",new System.EventHandler(Menu_onClick));
			mnuRestaurarBD.CodeOption = "mnuRestaurarBD";
			mnuConfiguracion.MenuItems.Add(mnuRestaurarBD);

			mnuPrincipal.MenuItems.Add(mnuConfiguracion);
			#endregion Sección Configuración

			#region 07. Sección Ayuda
			Calnevik.WinControls.MenuItem.MenuItem mnuAyuda = new Calnevik.WinControls.MenuItem.MenuItem("Ayuda",new System.EventHandler(Menu_onClick));

			Calnevik.WinControls.MenuItem.MenuItem mnuAcerca = new Calnevik.WinControls.MenuItem.MenuItem("Acerca de Obrilin",new System.EventHandler(Menu_onClick));
			mnuAcerca.CodeOption = "mnuAcerca";
			mnuAyuda.MenuItems.Add(mnuAcerca);

			mnuPrincipal.MenuItems.Add(mnuAyuda);
			#endregion Sección Ayuda
		}

		/// <summary>
		/// Single click handler for every item built by CrearMenu. Most cases pass a form type to
		/// GestionFormularios.AbrirFormulario; the password, user name and city cases build the
		/// form themselves so they can pass constructor arguments, which creates a new instance on
		/// each click.
		/// </summary>
		private void Menu_onClick(object sender, System.EventArgs e)
		{
			try
			{
				// A sender of any other type throws InvalidCastException here, which the catch
				// below turns into a message box.
				Calnevik.WinControls.MenuItem.MenuItem opcionMenu = (Calnevik.WinControls.MenuItem.MenuItem) sender;
				// A CodeOption that matches no case, such as a top-level item's, does nothing.
				switch (opcionMenu.CodeOption)
				{
					case "mnuPalomares":
						GestionFormularios.AbrirFormulario(typeof(frmPalomaresOriginal));
						break;
					case "mnuAdmVientos":
						GestionFormularios.AbrirFormulario(typeof(frmAdmVientos));
						break;
					case "mnuEvento":
						GestionFormularios.AbrirFormulario(typeof(frmCalcularCarrera));
						break;
					case "mnuAdmTorneos":
						GestionFormularios.AbrirFormulario(typeof(frmAdmTorneos));
						break;
					case "mnuAdmCalcularCarrera":
						GestionFormularios.AbrirFormulario(typeof(frmCalcularCarrera));
						break;
					case "mnuAcerca":
						GestionFormularios.AbrirFormulario(typeof(frmAcercaDe));
						break;
					case "mnuConvertirAngulosToDecimal":
						GestionFormularios.AbrirFormulario(typeof(ConvertirRadianesToAngulo));
						break;
					case "mnuConvertirRadianToAngulo":
						GestionFormularios.AbrirFormulario(typeof(frmConvertirAnguloToRadianes));
						break;
					case "mnuCalcularDistancias":
						GestionFormularios.AbrirFormulario(typeof(frmCalcularDistancia));
						break;
					case "mnuCarrerasFinalizadas":
						GestionFormularios.AbrirFormulario(typeof(frmCarrerasFinalizadas));
						break;
					case "mnuListaTorneos":
						GestionFormularios.AbrirFormulario(typeof(frmListaTorneos));
						break;
					case "mnuListaLineas":
						GestionFormularios.AbrirFormulario(typeof(frmListaLineas));
						break;
					case "mnuListaSubLineas":
						GestionFormularios.AbrirFormulario(typeof(frmListaSubLineas));
						break;
					case "mnuResultadosPalomas":
						GestionFormularios.AbrirFormulario(typeof(frmResultadosPorPalomaIngreso));
						break;
					case "mnuOpciones":
						GestionFormularios.AbrirFormulario(typeof(frmConfiguraciones));
						break;
					case "mnuCambiarPassword":
						// Gets the logged-in user from objUsuario; setting MdiParent makes it a
						// child window inside this form.
						frmCambiarPassword p = new frmCambiarPassword(this.objUsuario);
						p.MdiParent = this;
						p.StartPosition = FormStartPosition.CenterParent;
						p.Show();
						break;
					case "mnuCambiarNombreUsuario":
						frmCambiarNombreUsuario f = new frmCambiarNombreUsuario(this.objUsuario);
						f.MdiParent = this;
						f.StartPosition = FormStartPosition.CenterParent;
						f.Show();
						break;
					case "mnuPuntosPersonalizados":
						GestionFormularios.AbrirFormulario(typeof(frmPuntosPersonalizados));
						break;
					case "mnuCiudades":
						// Built directly with a constructor argument instead of through
						// GestionFormularios, and shown as an MDI child centred on this form.
						frmAdmCiudades fc = new frmAdmCiudades(1);
						fc.MdiParent = this;
						fc.StartPosition = FormStartPosition.CenterParent;
						fc.Show();
						break;
					case "mnuCerrarSesion":
					{
						//Se cierran todas las ventanas abiertas del sistema
						DialogResult dr = MessageBox.Show("¿Está seguro que desea cerrar su sesión? \nEsto cerrará todos los formularios abiertos y puede \nperder la información que no haya guardado.","Obrilin",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
						// Button2 makes No the default, so pressing Enter keeps the session; all
						// windows are closed through GestionFormularios.CerrarTodos only when the
						// answer is Yes.
						if(dr == DialogResult.Yes)
							GestionFormularios.CerrarTodos();
						
						break;
					}
					case "mnuBackUpBD":
						GestionFormularios.AbrirFormulario(typeof(frmBackUpBD));
						break;
					case "mnuRestaurarBD":
						GestionFormularios.AbrirFormulario(typeof(frmRestaurarBD));
						break;
					case "mnuSalir":
					{
						// Closing the main window raises FormClosed, so frmPrincipal_FormClosed
						// then closes the database connections.
						Close();
						break;
					}
				}
			}
			catch (Exception ex)
			{
				// Errors from any menu action are only shown as a message and are not logged,
				// unlike the technical errors in Principal_Load.
				MessageBox.Show(ex.Message, "Obrilin");
			}
		}

		#endregion
		
		#region Métodos de Sistema
		
		/// <summary>
		/// Con esta función cerramos las conexiones a la BD
		/// </summary>
		private void frmPrincipal_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
		    try
		    {
	    	   // Attached to FormClosed in InitializeComponent, so it runs however the window is
	    	   // closed, including by Salir or by closing after a cancelled login.
	    	   Obrilin.Administradores.Actividad.AdmActividad.CerrarConexiones();
	    	}
	    	catch(Exception err)
		    {
    			// A failure here only shows a message; the form is already closed and nothing is
    			// retried.
    			MessageBox.Show("Error inesperado: "+err.Message, "Obrilin");
    		}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only when disposing is true, that is from an explicit
			// Dispose call and not from a finalizer.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			// The base call runs in both cases so the form still releases its own controls and
			// window resources.
			base.Dispose( disposing );
		}
	
		#endregion
		#region Código generado por el Diseñador de Windows Forms

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menuItem = new System.Windows.Forms.MenuItem();
			this.mnuPrincipal = new System.Windows.Forms.MainMenu(this.components);
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.estadoLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.estadoLabelLogin = new System.Windows.Forms.ToolStripStatusLabel();
			this.stbEstado = new System.Windows.Forms.StatusBar();
			this.stbPanelIzq = new System.Windows.Forms.StatusBarPanel();
			this.stbPanelMedio = new System.Windows.Forms.StatusBarPanel();
			this.stbPanelUsuario = new System.Windows.Forms.StatusBarPanel();
			this.stbPanelFecha = new System.Windows.Forms.StatusBarPanel();
			this.stbPanelHora = new System.Windows.Forms.StatusBarPanel();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.notificacion = new System.Windows.Forms.NotifyIcon(this.components);
			this.temporizadorStock = new System.Windows.Forms.Timer(this.components);
			this.statusStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.stbPanelIzq)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stbPanelMedio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stbPanelUsuario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stbPanelFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stbPanelHora)).BeginInit();
			this.SuspendLayout();
			// 
			// menuItem
			// 
			this.menuItem.Index = 0;
			this.menuItem.Text = "";
			// 
			// mnuPrincipal
			// 
			this.mnuPrincipal.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			menuItem});
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel,
			this.toolStripStatusLabel1,
			this.estadoLabel,
			this.toolStripStatusLabel2,
			this.estadoLabelLogin});
			this.statusStrip.Location = new System.Drawing.Point(0, 562);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(1157, 22);
			this.statusStrip.TabIndex = 2;
			this.statusStrip.Text = "StatusStrip";
			// 
			// toolStripStatusLabel
			// 
			this.toolStripStatusLabel.Name = "toolStripStatusLabel";
			this.toolStripStatusLabel.Size = new System.Drawing.Size(40, 17);
			this.toolStripStatusLabel.Text = "Estado";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(17, 17);
			this.toolStripStatusLabel1.Text = " | ";
			// 
			// estadoLabel
			// 
			this.estadoLabel.AutoToolTip = true;
			this.estadoLabel.Name = "estadoLabel";
			this.estadoLabel.Size = new System.Drawing.Size(62, 17);
			this.estadoLabel.Text = "lblMensajes";
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(17, 17);
			this.toolStripStatusLabel2.Text = " | ";
			// 
			// estadoLabelLogin
			// 
			this.estadoLabelLogin.Name = "estadoLabelLogin";
			this.estadoLabelLogin.Size = new System.Drawing.Size(90, 17);
			this.estadoLabelLogin.Text = "Usuario logueado";
			// 
			// stbEstado
			// 
			this.stbEstado.Location = new System.Drawing.Point(0, 568);
			this.stbEstado.Name = "stbEstado";
			this.stbEstado.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
			this.stbPanelIzq,
			this.stbPanelMedio,
			this.stbPanelUsuario,
			this.stbPanelFecha,
			this.stbPanelHora});
			this.stbEstado.ShowPanels = true;
			this.stbEstado.Size = new System.Drawing.Size(1157, 16);
			this.stbEstado.SizingGrip = false;
			this.stbEstado.TabIndex = 1;
			// 
			// stbPanelIzq
			// 
			this.stbPanelIzq.MinWidth = 200;
			this.stbPanelIzq.Name = "stbPanelIzq";
			this.stbPanelIzq.Width = 200;
			// 
			// stbPanelMedio
			// 
			this.stbPanelMedio.MinWidth = 400;
			this.stbPanelMedio.Name = "stbPanelMedio";
			this.stbPanelMedio.Width = 400;
			// 
			// stbPanelUsuario
			// 
			this.stbPanelUsuario.MinWidth = 100;
			this.stbPanelUsuario.Name = "stbPanelUsuario";
			this.stbPanelUsuario.Width = 130;
			// 
			// stbPanelFecha
			// 
			this.stbPanelFecha.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.stbPanelFecha.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.stbPanelFecha.MinWidth = 200;
			this.stbPanelFecha.Name = "stbPanelFecha";
			this.stbPanelFecha.Width = 200;
			// 
			// stbPanelHora
			// 
			this.stbPanelHora.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.stbPanelHora.Name = "stbPanelHora";
			this.stbPanelHora.Width = 90;
			// 
			// notificacion
			// 
			this.notificacion.Text = "Obrilin";
			this.notificacion.Visible = true;
			// 
			// frmPrincipal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1157, 584);
			this.Controls.Add(this.stbEstado);
			this.IsMdiContainer = true;
			this.Menu = this.mnuPrincipal;
			this.Name = "frmPrincipal";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Obrilin - Versión 1.0 Club Ejemplo";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.Principal_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPrincipal_FormClosed);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.stbPanelIzq)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stbPanelMedio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stbPanelUsuario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stbPanelFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stbPanelHora)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
