/*
 * Holds one user name in a static property shared process-wide, starting empty.
 */
namespace Parametros
{
    public class Usuario
    {
        public static string NombreUsuario { get; set; } = string.Empty;
    }
}
