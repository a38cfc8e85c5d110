using System;
using System.Windows.Forms;

namespace Obrilin
{
	/// <summary>
	/// Abre las ventanas del menú como hijas de la ventana principal y las cierra todas al cerrar
	/// la sesión.
	/// </summary>
	public static class GestionFormularios
	{
		private static Form formPrincipal;

		public static void SetFormPrincipalMDI(Form form)
		{
			formPrincipal = form;
		}

		/// <summary>
		/// Abre una ventana nueva del tipo pedido, que debe tener un constructor sin parámetros.
		/// </summary>
		public static void AbrirFormulario(Type tipoFormulario)
		{
			Form formulario = (Form)Activator.CreateInstance(tipoFormulario);
			formulario.MdiParent = formPrincipal;
			formulario.Show();
		}

		public static void CerrarTodos()
		{
			foreach (Form formulario in formPrincipal.MdiChildren)
				formulario.Close();
		}
	}
}
