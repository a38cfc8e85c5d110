// Stand-in for SqlCeTransaction of Microsoft SQL Server Compact (System.Data.SqlServerCe): a transaction of
// the Mono.Data.Sqlite connection underneath.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection connection;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction sqlite)
        {
            this.connection = connection;
            Sqlite = sqlite;
        }

        internal SqliteTransaction Sqlite { get; private set; }

        /// <summary>True once committed or rolled back.</summary>
        internal bool Terminada { get; private set; }

        protected override DbConnection DbConnection
        {
            get { return Terminada ? null : connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            // This gives the SQLite transaction's level, not the one passed to BeginTransaction,
            // which this stub ignores.
            get { return Sqlite.IsolationLevel; }
        }

        public override void Commit()
        {
            if (Terminada) throw new InvalidOperationException("La transacción ya terminó.");
            Sqlite.Commit();
            Terminada = true;
        }

        public override void Rollback()
        {
            if (Terminada) throw new InvalidOperationException("La transacción ya terminó.");
            Sqlite.Rollback();
            Terminada = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Sqlite.Dispose();
                Terminada = true;
            }
            base.Dispose(disposing);
        }
    }
}
