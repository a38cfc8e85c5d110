/*
 * Keeps the connection string and current user as static state shared across the process.
 */
using System.Security.Principal;

namespace Parametros
{
    public class ParametrosBase
    {
        private static string _strConn;
        private static Parametros.Usuario _usuario;

        public static string StrConn
        {
            get { return _strConn; }
            set { _strConn = value; }
        }

        public static Parametros.Usuario Usuario
        {
            get
            {
                if (_usuario == null) _usuario = new Parametros.Usuario();
                // Every read overwrites the static NombreUsuario with the current Windows account
                // name, even after the setter assigned another instance.
                Parametros.Usuario.NombreUsuario = WindowsIdentity.GetCurrent().Name.ToString();
                return _usuario;
            }
            set { _usuario = value; }
        }
    }
}
