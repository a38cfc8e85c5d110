/*
 * Holds process-wide paths to working and error folders and log files as static settable
 * properties, each empty until assigned.
 */
namespace Parametros
{
    public class CarpetasDeTrabajo
    {
        public static string ArchivoErroresMic { get; set; } = string.Empty;

        public static string CarpetaErrores { get; set; } = string.Empty;
        public static string CarpetaTrabajo { get; set; } = string.Empty;
        public static string ArchivoFileLog { get; set; } = string.Empty;
    }
}
