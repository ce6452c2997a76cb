// Stands in for SQL Server Compact 4.0's SqlCeException, SqlCeError, SqlCeErrorCollection and
// SqlCeInvalidDatabaseFormatException. SQLite errors are carried over with SQL Compact native numbers.
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>One engine error: its native number and text.</summary>
    public class SqlCeError
    {
        internal SqlCeError(int nativeError, string message)
        {
            NativeError = nativeError;
            Message = message;
        }

        public int NativeError { get; }

        public string Message { get; }

        public override string ToString()
        {
            return "SqlCeError " + NativeError + ": " + Message;
        }
    }

    /// <summary>The errors of one SqlCeException.</summary>
    public class SqlCeErrorCollection
    {
        private readonly List<SqlCeError> mErrors = new List<SqlCeError>();

        internal SqlCeErrorCollection(SqlCeError error)
        {
            mErrors.Add(error);
        }

        public int Count => mErrors.Count;

        public SqlCeError this[int index] => mErrors[index];
    }

    /// <summary>An error raised by the engine.</summary>
    public class SqlCeException : DbException
    {
        // Native numbers the callers act on.
        internal const int DatabaseCorrupted = 25017, KeyDuplicate = 25016, RecordTooBig = 25027, CantAllocatePage = 25015,
            FileAccessDenied = 25039, ObsoleteFormat = 25045, FileNotFound = 25046, LockTimeout = 25090,
            FileExists = 25114, QueryError = 25501;

        internal SqlCeException(int nativeError, string message, Exception inner = null)
            : base(message, inner)
        {
            Errors = new SqlCeErrorCollection(new SqlCeError(nativeError, message));
        }

        public SqlCeErrorCollection Errors { get; }

        public int NativeError => Errors[0].NativeError;

        /// <summary>Turns a SQLite error into the SQL Compact error of the same kind.</summary>
        internal static SqlCeException From(SqliteException ex)
        {
            int native;
            switch (ex.SqliteErrorCode & 0xFF)
            {
                case 11: case 26: native = DatabaseCorrupted; break; // SQLITE_CORRUPT, SQLITE_NOTADB
                case 13: native = CantAllocatePage; break; // SQLITE_FULL: Max Database Size or the disk reached
                case 5: case 6: native = LockTimeout; break; // SQLITE_BUSY, SQLITE_LOCKED
                case 3: case 8: case 14: native = FileAccessDenied; break; // SQLITE_PERM, SQLITE_READONLY, SQLITE_CANTOPEN
                case 18: native = RecordTooBig; break; // SQLITE_TOOBIG
                case 19: native = (ex.SqliteExtendedErrorCode == 1555 || ex.SqliteExtendedErrorCode == 2067) ? KeyDuplicate : QueryError; break;
                default: native = QueryError; break;
            }
            return new SqlCeException(native, ex.Message, ex);
        }

        /// <summary>Runs the action, turning a SQLite error into a SqlCeException.</summary>
        internal static T Guard<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (SqliteException ex)
            {
                throw From(ex);
            }
        }
    }

    /// <summary>The file is not in a format this engine opens; SqlCeEngine.Upgrade may bring it up to date.</summary>
    public class SqlCeInvalidDatabaseFormatException : SqlCeException
    {
        internal SqlCeInvalidDatabaseFormatException(string message, Exception inner)
            : base(ObsoleteFormat, message, inner)
        {
        }
    }
}
