// Stand-in for SqlCeConnection of Microsoft SQL Server Compact (System.Data.SqlServerCe), which no package
// registry serves and which does not run here. It opens the database file named by Data Source in the
// connection string through Mono.Data.Sqlite; other keywords (Initial Catalog, ...) are accepted and ignored.
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        private string connectionString = string.Empty;

        internal SqliteConnection Sqlite { get; private set; }

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? string.Empty; }
        }

        /// <summary>The database file named by Data Source.</summary>
        internal string Archivo
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
                object archivo;
                if (!builder.TryGetValue("Data Source", out archivo) || string.IsNullOrEmpty((string)archivo))
                    throw new InvalidOperationException("La cadena de conexión no tiene Data Source.");
                return (string)archivo;
            }
        }

        public override int ConnectionTimeout
        {
            get { return 0; }
        }

        public override string Database
        {
            get { return string.Empty; }
        }

        public override string DataSource
        {
            get { return Archivo; }
        }

        public override string ServerVersion
        {
            get { return Sqlite == null ? string.Empty : Sqlite.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return Sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        public override void Open()
        {
            if (Sqlite != null) throw new InvalidOperationException("La conexión ya está abierta.");
            string archivo = Archivo;
            // SQL Server Compact opens existing database files only.
            if (!File.Exists(archivo)) throw new FileNotFoundException("No se encontró el archivo de base de datos.", archivo);
            SqliteConnection sqlite = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = archivo }.ConnectionString);
            sqlite.Open();
            Sqlite = sqlite;
        }

        public override void Close()
        {
            if (Sqlite == null) return;
            Sqlite.Dispose();
            Sqlite = null;
        }

        /// <summary>
        /// The isolationLevel argument is ignored: the SQLite transaction opens at its own default
        /// level, whereas SQL Server Compact applies the level passed.
        /// </summary>
        public new SqlCeTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            if (Sqlite == null) throw new InvalidOperationException("La conexión está cerrada.");
            return new SqlCeTransaction(this, Sqlite.BeginTransaction());
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return BeginTransaction(isolationLevel);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("SQL Server Compact no cambia de base de datos.");
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCeCommand(null, this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the rows of a copy made by BACKUP back into every table of this database, inside one
        /// transaction, so every connection of the program reads the restored data.
        /// </summary>
        internal void Restaurar(string copia)
        {
            if (!File.Exists(copia)) throw new FileNotFoundException("No se encontró la copia de respaldo.", copia);
            using (SqliteCommand cmd = Sqlite.CreateCommand())
            {
                cmd.CommandText = "ATTACH DATABASE @copia AS copia";
                cmd.Parameters.Add(new SqliteParameter("@copia", copia));
                cmd.ExecuteNonQuery();
                try
                {
                    cmd.CommandText = "SELECT name FROM copia.sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%'";
                    DataTable tablas = new DataTable();
                    using (SqliteDataReader reader = cmd.ExecuteReader()) tablas.Load(reader);
                    using (SqliteTransaction tx = Sqlite.BeginTransaction())
                    {
                        foreach (DataRow tabla in tablas.Rows)
                        {
                            string nombre = "\"" + ((string)tabla[0]).Replace("\"", "\"\"") + "\"";
                            // Tables are matched by name, and INSERT ... SELECT * copies columns
                            // by position, so each table of the copy must exist here with the same
                            // columns in the same order.
                            cmd.CommandText = "DELETE FROM main." + nombre + "; INSERT INTO main." + nombre + " SELECT * FROM copia." + nombre;
                            cmd.ExecuteNonQuery();
                        }
                        tx.Commit();
                    }
                }
                finally
                {
                    cmd.CommandText = "DETACH DATABASE copia";
                    cmd.Parameters.Clear();
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
