// Stand-in for SqlCeParameter and SqlCeParameterCollection of Microsoft SQL Server Compact
// (System.Data.SqlServerCe): the parameters a SqlCeCommand binds to its Mono.Data.Sqlite command.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeParameter : DbParameter
    {
        public SqlCeParameter()
        {
            // DbType stays String until it is set, whereas SQL Server Compact infers it from
            // Value; so a parameter whose DbType is never set reaches SQLite typed as String,
            // whatever its value.
            DbType = DbType.String;
            Direction = ParameterDirection.Input;
        }

        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            DbType = DbType.String;
        }
    }

    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        private readonly List<SqlCeParameter> lista = new List<SqlCeParameter>();

        public SqlCeParameter Add(SqlCeParameter value)
        {
            lista.Add(value);
            return value;
        }

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlCeParameter { ParameterName = parameterName, Value = value });
        }

        public new SqlCeParameter this[string parameterName]
        {
            get { return (SqlCeParameter)GetParameter(parameterName); }
        }

        public override int Count { get { return lista.Count; } }
        public override object SyncRoot { get { return ((ICollection)lista).SyncRoot; } }
        public override int Add(object value) { lista.Add((SqlCeParameter)value); return lista.Count - 1; }
        public override void AddRange(Array values) { foreach (object value in values) Add(value); }
        public override void Clear() { lista.Clear(); }
        public override bool Contains(object value) { return lista.Contains(value as SqlCeParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)lista).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return lista.GetEnumerator(); }
        public override int IndexOf(object value) { return lista.IndexOf(value as SqlCeParameter); }
        public override int IndexOf(string parameterName) { return lista.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { lista.Insert(index, (SqlCeParameter)value); }
        public override void Remove(object value) { lista.Remove(value as SqlCeParameter); }
        public override void RemoveAt(int index) { lista.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { RemoveAt(IndexOf(parameterName)); }

        protected override DbParameter GetParameter(int index) { return lista[index]; }

        protected override DbParameter GetParameter(string parameterName)
        {
            int index = IndexOf(parameterName);
            if (index < 0) throw new IndexOutOfRangeException("No existe el parámetro " + parameterName + ".");
            return lista[index];
        }

        protected override void SetParameter(int index, DbParameter value) { lista[index] = (SqlCeParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { lista[IndexOf(parameterName)] = (SqlCeParameter)value; }
    }
}
