// Stand-in for SqlCeDataAdapter and SqlCeDataReader of Microsoft SQL Server Compact
// (System.Data.SqlServerCe): they fill DataSets and read rows of a SqlCeCommand run by Mono.Data.Sqlite.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
    }

    public sealed class SqlCeDataReader : IDisposable
    {
        private readonly DbDataReader reader;

        internal SqlCeDataReader(DbDataReader reader)
        {
            this.reader = reader;
        }

        public object this[int index]
        {
            get { return reader[index]; }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public void Close()
        {
            reader.Close();
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}
