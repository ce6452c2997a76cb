// Stands in for SQL Server Compact 4.0's SqlCeConnection: an open session on one database file.
using System.Data.Common;
using System.IO;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>A connection to a database file, opened read/write or read-only as its connection string says.</summary>
    public class SqlCeConnection : DbConnection
    {
        private SqliteConnection mInner;

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString { get; set; }
        public override string Database => string.Empty;
        public override string DataSource => SqlCeEngine.Settings.Parse(ConnectionString).Path;
        /// <summary>
        /// Gives the SQLite library's version, or null while closed, where SQL Server Compact
        /// reports its own engine version.
        /// </summary>
        public override string ServerVersion => mInner?.ServerVersion;
        public override ConnectionState State => mInner?.State ?? ConnectionState.Closed;

        internal SqliteConnection Inner => mInner ?? throw new InvalidOperationException("The connection is not open.");

        /// <summary>Opens the file, which must exist. A file that is no database gives SqlCeInvalidDatabaseFormatException.</summary>
        public override void Open()
        {
            if (mInner != null)
                throw new InvalidOperationException("The connection is already open.");
            SqlCeEngine.Settings settings = SqlCeEngine.Settings.Parse(ConnectionString);
            if (!File.Exists(settings.Path))
                throw new SqlCeException(SqlCeException.FileNotFound, "The database file cannot be found: " + settings.Path);
            SqliteConnection connection = SqlCeEngine.OpenSqlite(settings, settings.ReadOnly ? SqliteOpenMode.ReadOnly : SqliteOpenMode.ReadWrite);
            try
            {
                SqlCeEngine.Exec(connection, "PRAGMA schema_version");
            }
            catch (SqlCeException ex)
            {
                connection.Dispose();
                if (ex.NativeError == SqlCeException.DatabaseCorrupted && ex.InnerException is SqliteException se && se.SqliteErrorCode == 26)
                    throw new SqlCeInvalidDatabaseFormatException(ex.Message, ex);
                throw;
            }
            mInner = connection;
        }

        public override void Close()
        {
            mInner?.Dispose();
            mInner = null;
        }

        public new SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand { Connection = this };
        }

        protected override DbCommand CreateDbCommand() => CreateCommand();

        /// <summary>
        /// Always throws in this stub, whereas SQL Server Compact's connection can change the
        /// database of an open connection.
        /// </summary>
        public override void ChangeDatabase(string databaseName) => throw new NotSupportedException();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }
}
