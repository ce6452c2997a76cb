// Stands in for SQL Server Compact 4.0's SqlCeCommand and ResultSetOptions. The SQL is run as
// written, after SqlCeDialect rewrites the SQL Compact forms it uses.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>Options for ExecuteResultSet.</summary>
    [Flags]
    public enum ResultSetOptions
    {
        None = 0,
        Scrollable = 2,
    }

    /// <summary>A SQL statement on a SqlCeConnection, with its parameters.</summary>
    public class SqlCeCommand : DbCommand
    {
        private SqliteCommand mInner;
        private string mText;
        private bool[] mCountColumns;

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new SqlCeConnection Connection { get; set; }
        public new SqlCeParameterCollection Parameters { get; } = new SqlCeParameterCollection();

        protected override DbConnection DbConnection { get => Connection; set => Connection = (SqlCeConnection)value; }
        protected override DbParameterCollection DbParameterCollection => Parameters;
        protected override DbTransaction DbTransaction { get; set; }

        protected override DbParameter CreateDbParameter() => new SqlCeParameter(null, SqlDbType.NVarChar);

        public override void Cancel()
        {
        }

        /// <summary>Compiles the statement, so SQL errors show here.</summary>
        public override void Prepare() => SqlCeException.Guard(() => { Sync().Prepare(); return 0; });

        public override int ExecuteNonQuery() => SqlCeException.Guard(() => Sync().ExecuteNonQuery());

        /// <summary>The first column of the first row (as SQL Compact types it), or null when there is no row.</summary>
        public override object ExecuteScalar()
        {
            using (SqlCeDataReader rdr = ExecuteReader())
                return rdr.Read() ? rdr.GetValue(0) : null;
        }

        public new SqlCeDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);

        public new SqlCeDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new SqlCeDataReader(SqlCeException.Guard(() => Sync().ExecuteReader(behavior)), mCountColumns, null);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => ExecuteReader(behavior);

        /// <summary>Runs the query on its own statement, so the result set stays readable after this command is disposed.</summary>
        public SqlCeResultSet ExecuteResultSet(ResultSetOptions options)
        {
            Sync();
            SqliteCommand own = Connection.Inner.CreateCommand();
            own.CommandText = mInner.CommandText;
            Bind(own);
            return new SqlCeResultSet(SqlCeException.Guard(() => own.ExecuteReader()), mCountColumns, own);
        }

        private SqliteCommand Sync()
        {
            if (Connection == null)
                throw new InvalidOperationException("The command has no connection.");
            SqliteConnection connection = Connection.Inner;
            if (mInner == null || mInner.Connection != connection)
            {
                mInner?.Dispose();
                mInner = connection.CreateCommand();
                mText = null;
            }
            if (mText != CommandText)
            {
                mText = CommandText;
                mInner.CommandText = SqlCeDialect.Translate(CommandText);
                mCountColumns = SqlCeDialect.CountColumns(mInner.CommandText);
            }
            Bind(mInner);
            return mInner;
        }

        private void Bind(SqliteCommand command)
        {
            command.Parameters.Clear();
            foreach (SqlCeParameter p in Parameters)
                command.Parameters.AddWithValue(p.ParameterName, SqlCeDialect.ToDb(p.Value, p.SqlDbType, p.Size));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mInner?.Dispose();
                mInner = null;
            }
            base.Dispose(disposing);
        }
    }
}
