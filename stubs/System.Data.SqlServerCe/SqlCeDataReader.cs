// Stands in for SQL Server Compact 4.0's SqlCeDataReader and SqlCeResultSet: rows come back with
// the CLR types SQL Compact gives for the columns (Guid, long, byte, short, bool, int for COUNT).
using System.Collections;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>A forward-only reader over a query's rows.</summary>
    public class SqlCeDataReader : DbDataReader
    {
        private readonly SqliteDataReader mInner;
        private readonly bool[] mCountColumns;
        private readonly IDisposable mOwner;

        internal SqlCeDataReader(SqliteDataReader inner, bool[] countColumns, IDisposable owner)
        {
            mInner = inner;
            mCountColumns = countColumns ?? new bool[0];
            mOwner = owner;
        }

        public override int Depth => 0;
        public override int FieldCount => mInner.FieldCount;
        public override bool HasRows => mInner.HasRows;
        public override bool IsClosed => mInner.IsClosed;
        public override int RecordsAffected => mInner.RecordsAffected;
        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));

        public override bool Read() => SqlCeException.Guard(() => mInner.Read());

        public override bool NextResult() => SqlCeException.Guard(() => mInner.NextResult());

        public override object GetValue(int ordinal) => SqlCeException.Guard(() => SqlCeDialect.FromDb(mInner.GetValue(ordinal), GetFieldType(ordinal)));

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
                values[i] = GetValue(i);
            return count;
        }

        public override Type GetFieldType(int ordinal)
        {
            return SqlCeDialect.ClrType(mInner.GetDataTypeName(ordinal), ordinal < mCountColumns.Length && mCountColumns[ordinal]);
        }

        public override string GetDataTypeName(int ordinal) => mInner.GetDataTypeName(ordinal);
        public override string GetName(int ordinal) => mInner.GetName(ordinal);
        public override int GetOrdinal(string name) => mInner.GetOrdinal(name);
        public override bool IsDBNull(int ordinal) => mInner.IsDBNull(ordinal);
        public override bool GetBoolean(int ordinal) => (bool)GetValue(ordinal);
        public override byte GetByte(int ordinal) => (byte)GetValue(ordinal);
        public override char GetChar(int ordinal) => GetString(ordinal)[0];
        public override DateTime GetDateTime(int ordinal) => Convert.ToDateTime(GetValue(ordinal));
        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(GetValue(ordinal));
        public override double GetDouble(int ordinal) => Convert.ToDouble(GetValue(ordinal));
        public override float GetFloat(int ordinal) => Convert.ToSingle(GetValue(ordinal));
        public override Guid GetGuid(int ordinal) => (Guid)GetValue(ordinal);
        public override short GetInt16(int ordinal) => (short)GetValue(ordinal);
        /// <summary>
        /// Convert lets these getters read any numeric column, where SQL Server Compact's typed
        /// getters do no conversion and expect the column's own type.
        /// </summary>
        public override int GetInt32(int ordinal) => Convert.ToInt32(GetValue(ordinal));
        public override long GetInt64(int ordinal) => Convert.ToInt64(GetValue(ordinal));
        public override string GetString(int ordinal) => (string)GetValue(ordinal);
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
        public override DataTable GetSchemaTable() => mInner.GetSchemaTable();

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            return Copy((byte[])GetValue(ordinal), dataOffset, buffer, bufferOffset, length);
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            return Copy(GetString(ordinal).ToCharArray(), dataOffset, buffer, bufferOffset, length);
        }

        private static long Copy<T>(T[] data, long dataOffset, T[] buffer, int bufferOffset, int length)
        {
            if (buffer == null)
                return data.Length;
            int count = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            Array.Copy(data, dataOffset, buffer, bufferOffset, count);
            return count;
        }

        public override void Close()
        {
            mInner.Close();
            mOwner?.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }

    /// <summary>The rows of ExecuteResultSet; it owns its statement and frees it when disposed.</summary>
    public class SqlCeResultSet : SqlCeDataReader
    {
        /// <summary>
        /// Only reads forward like its base, unlike SQL Server Compact's SqlCeResultSet, which can
        /// also scroll and update rows.
        /// </summary>
        internal SqlCeResultSet(SqliteDataReader inner, bool[] countColumns, IDisposable owner)
            : base(inner, countColumns, owner)
        {
        }
    }
}
