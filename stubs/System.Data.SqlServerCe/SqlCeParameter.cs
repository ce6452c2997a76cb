// Stands in for SQL Server Compact 4.0's SqlCeParameter and SqlCeParameterCollection.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    /// <summary>A named command parameter with its SQL Compact type and size.</summary>
    public class SqlCeParameter : DbParameter
    {
        public SqlCeParameter(string parameterName, SqlDbType dbType)
            : this(parameterName, dbType, 0)
        {
        }

        public SqlCeParameter(string parameterName, SqlDbType dbType, int size)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
            Size = size;
        }

        /// <summary>
        /// SqlDbType and DbType are stored separately in this stub. Setting one leaves the other
        /// unchanged, and a parameter made by either constructor keeps DbType at its default,
        /// AnsiString. The real SqlCeParameter maps each onto the other whenever either is set.
        /// </summary>
        public SqlDbType SqlDbType { get; set; }

        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }

        /// <summary>
        /// This body is empty in this stub, while the real ResetDbType resets the parameter's type.
        /// </summary>
        public override void ResetDbType()
        {
        }
    }

    /// <summary>The parameters of one SqlCeCommand, found by position or by name.</summary>
    public class SqlCeParameterCollection : DbParameterCollection
    {
        private readonly List<SqlCeParameter> mItems = new List<SqlCeParameter>();

        public SqlCeParameter Add(string parameterName, SqlDbType type)
        {
            var p = new SqlCeParameter(parameterName, type);
            mItems.Add(p);
            return p;
        }

        public new SqlCeParameter this[string parameterName] => (SqlCeParameter)GetParameter(parameterName);

        public override int Add(object value)
        {
            mItems.Add((SqlCeParameter)value);
            return mItems.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
                Add(value);
        }

        public override void Clear() => mItems.Clear();
        public override bool Contains(object value) => mItems.Contains(value as SqlCeParameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)mItems).CopyTo(array, index);
        public override int Count => mItems.Count;
        public override IEnumerator GetEnumerator() => mItems.GetEnumerator();
        public override int IndexOf(object value) => mItems.IndexOf(value as SqlCeParameter);
        public override int IndexOf(string parameterName) => mItems.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        public override void Insert(int index, object value) => mItems.Insert(index, (SqlCeParameter)value);
        public override void Remove(object value) => mItems.Remove(value as SqlCeParameter);
        public override void RemoveAt(int index) => mItems.RemoveAt(index);
        public override void RemoveAt(string parameterName) => RemoveAt(IndexOf(parameterName));
        public override object SyncRoot => ((ICollection)mItems).SyncRoot;
        protected override DbParameter GetParameter(int index) => mItems[index];

        protected override DbParameter GetParameter(string parameterName)
        {
            int index = IndexOf(parameterName);
            if (index < 0)
                throw new IndexOutOfRangeException("No parameter named " + parameterName);
            return mItems[index];
        }

        protected override void SetParameter(int index, DbParameter value) => mItems[index] = (SqlCeParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => mItems[IndexOf(parameterName)] = (SqlCeParameter)value;
    }
}
