using System.Data.Common;

namespace Calnevik.Framework
{
    /// <summary>
    /// Cadena de conexión armada a partir de un texto, a la que se le puede cambiar la contraseña.
    /// </summary>
    public class SqlConnectionString
    {
        public enum TipoConnString
        {
            RawString
        }

        private DbConnectionStringBuilder builder = new DbConnectionStringBuilder();

        public SqlConnectionString(TipoConnString tipo, string connString)
        {
            builder.ConnectionString = connString;
        }

        public string Password
        {
            set { builder["Password"] = value; }
        }

        public string ConnectionString
        {
            get { return builder.ConnectionString; }
        }
    }
}
