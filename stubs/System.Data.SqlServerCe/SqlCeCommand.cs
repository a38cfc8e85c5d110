// Stand-in for SqlCeCommand of Microsoft SQL Server Compact (System.Data.SqlServerCe). It runs text commands
// through Mono.Data.Sqlite. What SQLite reads otherwise is translated: SELECT @@IDENTITY, and the
// 'M/D/YYYY H:M:S' date literals that Calnevik's XmlHelper writes, which are stored as ISO dates. The
// BACKUP DATABASE ... TO DISK and RESTORE DATABASE ... FROM DISK statements copy the database file; the
// script that ends other sessions finds none on a single-user file. Like SQL Server Compact, it has no
// stored procedures.
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : DbCommand
    {
        private static readonly Regex FechaLiteral = new Regex(@"'(\d{1,2})/(\d{1,2})/(\d{1,4}) (\d{1,2}):(\d{1,2}):(\d{1,2})'");
        private static readonly Regex CopiaDeSeguridad = new Regex(@"^\s*(BACKUP|RESTORE)\s+DATABASE\s.*?\s(?:TO|FROM)\s+DISK\s*=\s*(?:N?'((?:[^']|'')*)'|(@\w+))",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();
        private SqlCeTransaction transaction;
        private CommandType commandType = CommandType.Text;

        public SqlCeCommand()
        {
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText { get; set; }

        public override int CommandTimeout { get; set; }

        public override CommandType CommandType
        {
            get { return commandType; }
            set
            {
                if (value == CommandType.StoredProcedure)
                    throw new ArgumentException("SQL Server Compact no admite procedimientos almacenados (CommandType.StoredProcedure).");
                commandType = value;
            }
        }

        public new SqlCeConnection Connection { get; set; }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (SqlCeConnection)value; }
        }

        public new SqlCeParameterCollection Parameters
        {
            get { return parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameters; }
        }

        public new SqlCeTransaction Transaction
        {
            get { return transaction; }
            set
            {
                if (value != null && value.Terminada)
                    throw new InvalidOperationException("La transacción ya fue confirmada o deshecha.");
                transaction = value;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return Transaction; }
            set { Transaction = (SqlCeTransaction)value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        public override void Cancel()
        {
        }

        /// <summary>
        /// Does nothing here, whereas SQL Server Compact prepares the command on the data source.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new SqlCeParameter();
        }

        public override int ExecuteNonQuery()
        {
            Match copia = CopiaDeSeguridad.Match(CommandText ?? string.Empty);
            if (copia.Success)
            {
                string ruta = copia.Groups[2].Success ? copia.Groups[2].Value.Replace("''", "'") : Convert.ToString(parameters[copia.Groups[3].Value].Value);
                ComprobarConexion();
                if (copia.Groups[1].Value.ToUpperInvariant() == "BACKUP")
                    File.Copy(Connection.Archivo, ruta, true);
                else
                    Connection.Restaurar(ruta);
                return -1;
            }
            // The script that ends the other sessions of a server database: a database file has none.
            if (CommandText.IndexOf("sysprocesses", StringComparison.OrdinalIgnoreCase) >= 0)
                return -1;
            using (SqliteCommand cmd = CrearComando()) return cmd.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand cmd = CrearComando()) return cmd.ExecuteScalar();
        }

        public new SqlCeDataReader ExecuteReader()
        {
            return new SqlCeDataReader(CrearComando().ExecuteReader());
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            // Through DbCommand.ExecuteReader this returns the Mono.Data.Sqlite reader itself,
            // whereas SQL Server Compact returns a SqlCeDataReader.
            return CrearComando().ExecuteReader(behavior);
        }

        private void ComprobarConexion()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("El comando necesita una conexión abierta.");
        }

        private SqliteCommand CrearComando()
        {
            ComprobarConexion();
            string sql = FechaLiteral.Replace(CommandText, f => "'" + new DateTime(int.Parse(f.Groups[3].Value), int.Parse(f.Groups[1].Value),
                int.Parse(f.Groups[2].Value), int.Parse(f.Groups[4].Value), int.Parse(f.Groups[5].Value), int.Parse(f.Groups[6].Value))
                .ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'");
            sql = Regex.Replace(sql, @"@@IDENTITY\b", "last_insert_rowid()", RegexOptions.IgnoreCase);
            SqliteCommand cmd = Connection.Sqlite.CreateCommand();
            cmd.CommandText = sql;
            if (CommandTimeout > 0) cmd.CommandTimeout = CommandTimeout;
            if (transaction != null) cmd.Transaction = transaction.Sqlite;
            foreach (SqlCeParameter p in parameters)
            {
                // Only the parameters the text names are bound.
                if (!Regex.IsMatch(sql, Regex.Escape(p.ParameterName) + @"(?!\w)")) continue;
                cmd.Parameters.Add(new SqliteParameter(p.ParameterName, p.DbType) { Value = p.Value ?? DBNull.Value, Direction = p.Direction });
            }
            return cmd;
        }
    }
}
