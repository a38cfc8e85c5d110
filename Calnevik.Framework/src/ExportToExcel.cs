namespace Calnevik.Framework
{
    // Esta clase permite exportar un DataTable a excel.
    public class ExportToExcel
    {
        /// <summary>
        /// Construction sets no state and has no side effects.
        /// </summary>
        public ExportToExcel()
        {
        }

    }
}
