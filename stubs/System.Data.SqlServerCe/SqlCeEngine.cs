// Stands in for SQL Server Compact 4.0's SqlCeEngine (create, verify, repair, compact, upgrade a
// database file) and its RepairOption. The file is a SQLite database.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>How Repair treats rows it cannot read.</summary>
    public enum RepairOption
    {
        /// <summary>Rows that cannot be read are dropped.</summary>
        DeleteCorruptedRows = 0,
        /// <summary>Every row must be read back, else Repair fails and leaves the file as it was.</summary>
        RecoverCorruptedRows = 1,
    }

    /// <summary>File-level operations on the database named by a connection string.</summary>
    public class SqlCeEngine : IDisposable
    {
        public SqlCeEngine(string connectionString)
        {
            LocalConnectionString = connectionString;
        }

        public string LocalConnectionString { get; set; }

        /// <summary>Creates a new, empty database file; the file must not exist yet.</summary>
        public void CreateDatabase()
        {
            Settings settings = Settings.Parse(LocalConnectionString);
            if (File.Exists(settings.Path))
                throw new SqlCeException(SqlCeException.FileExists, "The database file already exists: " + settings.Path);
            using (SqliteConnection connection = OpenSqlite(settings, SqliteOpenMode.ReadWriteCreate))
                Exec(connection, "PRAGMA user_version = 0");
        }

        /// <summary>True when the engine's integrity check finds the file sound.</summary>
        public bool Verify()
        {
            try
            {
                using (SqliteConnection connection = OpenSqlite(Settings.Parse(LocalConnectionString), SqliteOpenMode.ReadOnly))
                using (SqliteCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandText = "PRAGMA integrity_check";
                    var lines = new List<string>();
                    using (SqliteDataReader rdr = cmd.ExecuteReader())
                        while (rdr.Read())
                            lines.Add(rdr.GetString(0));
                    return lines.Count == 1 && lines[0] == "ok";
                }
            }
            catch (SqliteException)
            {
                return false;
            }
            catch (SqlCeException)
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the file from what can be read of it: the schema, then each table's rows by rowid,
        /// then the indexes. A null connection string repairs this engine's file.
        /// </summary>
        public void Repair(string connectionString, RepairOption options)
        {
            Settings settings = Settings.Parse(connectionString ?? LocalConnectionString);
            string temp = settings.Path + ".repair";
            File.Delete(temp);
            try
            {
                using (SqliteConnection src = OpenSqlite(settings, SqliteOpenMode.ReadOnly))
                using (SqliteConnection dst = OpenSqlite(new Settings { Path = temp }, SqliteOpenMode.ReadWriteCreate))
                {
                    var schema = new List<string[]>();
                    try
                    {
                        using (SqliteCommand cmd = src.CreateCommand())
                        {
                            // Tables first, indexes after the rows are in.
                            cmd.CommandText = "SELECT type, name, sql FROM sqlite_master WHERE sql IS NOT NULL AND name NOT LIKE 'sqlite_%' ORDER BY type = 'index'";
                            using (SqliteDataReader rdr = cmd.ExecuteReader())
                                while (rdr.Read())
                                    schema.Add(new[] { rdr.GetString(0), rdr.GetString(1), rdr.GetString(2) });
                        }
                    }
                    catch (SqliteException ex)
                    {
                        if (options == RepairOption.RecoverCorruptedRows)
                            throw SqlCeException.From(ex);
                        schema.Clear();
                    }

                    using (SqliteTransaction tx = dst.BeginTransaction())
                    {
                        foreach (string[] entry in schema)
                        {
                            Exec(dst, entry[2]);
                            if (entry[0] == "table")
                                CopyRows(src, dst, entry[1], options == RepairOption.RecoverCorruptedRows);
                        }
                        tx.Commit();
                    }
                }
                File.Copy(temp, settings.Path, true);
            }
            finally
            {
                File.Delete(temp);
            }
        }

        /// <summary>
        /// Copies a table's rows in rowid order. A read error skips ahead one rowid at a time up to the
        /// highest rowid known; in strict mode it fails instead. Rowids start at 1 (IDENTITY keys).
        /// </summary>
        private static void CopyRows(SqliteConnection src, SqliteConnection dst, string table, bool strict)
        {
            var columns = new List<string>();
            using (SqliteCommand info = dst.CreateCommand())
            {
                info.CommandText = "PRAGMA table_info([" + table + "])";
                using (SqliteDataReader rdr = info.ExecuteReader())
                    while (rdr.Read())
                        columns.Add("[" + rdr.GetString(1) + "]");
            }
            long max = TryScalar(src, "SELECT MAX(rowid) FROM [" + table + "]", table)
                ?? TryScalar(src, "SELECT seq FROM sqlite_sequence WHERE name = @t", table) ?? 0;

            using (SqliteCommand insert = dst.CreateCommand())
            using (SqliteCommand select = src.CreateCommand())
            {
                insert.CommandText = "INSERT INTO [" + table + "] (" + string.Join(", ", columns) + ") VALUES (@p" + string.Join(", @p", Numbers(columns.Count)) + ")";
                for (int i = 0; i < columns.Count; i++)
                    insert.Parameters.Add(new SqliteParameter("@p" + i, null));
                select.CommandText = "SELECT rowid, * FROM [" + table + "] WHERE rowid > @last ORDER BY rowid";
                SqliteParameter last = select.Parameters.AddWithValue("@last", 0L);
                while (true)
                {
                    try
                    {
                        using (SqliteDataReader rdr = select.ExecuteReader())
                            while (rdr.Read())
                            {
                                for (int i = 0; i < columns.Count; i++)
                                    insert.Parameters[i].Value = rdr.GetValue(i + 1);
                                insert.ExecuteNonQuery();
                                last.Value = rdr.GetInt64(0);
                            }
                        return;
                    }
                    catch (SqliteException ex)
                    {
                        if (strict)
                            throw SqlCeException.From(ex);
                        if ((long)last.Value >= max)
                            return;
                        last.Value = (long)last.Value + 1;
                    }
                }
            }
        }

        private static string[] Numbers(int count)
        {
            var numbers = new string[count];
            for (int i = 0; i < count; i++)
                numbers[i] = i.ToString();
            return numbers;
        }

        private static long? TryScalar(SqliteConnection connection, string sql, string table)
        {
            try
            {
                using (SqliteCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.Parameters.AddWithValue("@t", table);
                    object value = cmd.ExecuteScalar();
                    return (value == null || value is DBNull) ? (long?)null : Convert.ToInt64(value);
                }
            }
            catch (SqliteException)
            {
                return null;
            }
        }

        /// <summary>
        /// Rewrites the file in place without free pages; the callers compact a file onto itself (the same
        /// or a null destination).
        /// </summary>
        public void Compact(string destConnectionString)
        {
            Settings settings = Settings.Parse(LocalConnectionString);
            if (destConnectionString != null && Path.GetFullPath(Settings.Parse(destConnectionString).Path) != Path.GetFullPath(settings.Path))
                throw new NotSupportedException("Compacting into another file is not supported.");
            using (SqliteConnection connection = OpenSqlite(settings, SqliteOpenMode.ReadWrite))
                Exec(connection, "VACUUM");
        }

        /// <summary>Rewrites the file in this engine's current format; a file that is no database fails as corrupted.</summary>
        public void Upgrade()
        {
            using (SqliteConnection connection = OpenSqlite(Settings.Parse(LocalConnectionString), SqliteOpenMode.ReadWrite))
                Exec(connection, "VACUUM");
        }

        public void Dispose()
        {
        }

        /// <summary>Opens a SQLite connection on the file; Max Database Size (MB) caps its page count.</summary>
        internal static SqliteConnection OpenSqlite(Settings settings, SqliteOpenMode mode)
        {
            EnsureProvider();
            var builder = new SqliteConnectionStringBuilder { DataSource = settings.Path, Mode = mode, Pooling = false };
            var connection = new SqliteConnection(builder.ToString());
            try
            {
                connection.Open();
                if (settings.MaxSizeMb > 0 && mode != SqliteOpenMode.ReadOnly)
                {
                    long pageSize = Convert.ToInt64(Scalar(connection, "PRAGMA page_size"));
                    Exec(connection, "PRAGMA max_page_count = " + (settings.MaxSizeMb * 1048576 / pageSize));
                }
            }
            catch (SqliteException ex)
            {
                connection.Dispose();
                throw SqlCeException.From(ex);
            }
            catch
            {
                connection.Dispose();
                throw;
            }
            return connection;
        }

        private static readonly object sProviderLock = new object();
        private static bool sProviderSet;

        /// <summary>
        /// Points SQLitePCLRaw at the e_sqlite3 native library, once per AppDomain. Mono looks for
        /// libe_sqlite3.so beside the provider assembly, which a shadow-copying host (xunit) or another
        /// AppDomain's base folder lacks; it gets a link there to the file the process loaded first (kept in
        /// a process-wide variable), since a second copy of SQLite in one process breaks.
        /// </summary>
        private static void EnsureProvider()
        {
            lock (sProviderLock)
            {
                if (sProviderSet)
                    return;
                string target = Path.Combine(Path.GetDirectoryName(typeof(SQLitePCL.SQLite3Provider_e_sqlite3).Assembly.Location), LibraryFile);
                string source = Environment.GetEnvironmentVariable(LibraryVariable)
                    ?? Path.Combine(Path.GetDirectoryName(new Uri(typeof(SqlCeEngine).Assembly.CodeBase).LocalPath), LibraryFile);
                if (!File.Exists(target) && File.Exists(source) && symlink(source, target) != 0)
                    File.Copy(source, target);
                SQLitePCL.raw.SetProvider(new SQLitePCL.SQLite3Provider_e_sqlite3());
                if (Environment.GetEnvironmentVariable(LibraryVariable) == null)
                    Environment.SetEnvironmentVariable(LibraryVariable, File.Exists(source) ? source : target);
                sProviderSet = true;
            }
        }

        private const string LibraryFile = "libe_sqlite3.so", LibraryVariable = "SQLCE_STANDIN_E_SQLITE3";

        [DllImport("libc", SetLastError = true)]
        private static extern int symlink(string path, string linkPath);

        private static object Scalar(SqliteConnection connection, string sql)
        {
            using (SqliteCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = sql;
                return cmd.ExecuteScalar();
            }
        }

        internal static void Exec(SqliteConnection connection, string sql)
        {
            using (SqliteCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = sql;
                SqlCeException.Guard(cmd.ExecuteNonQuery);
            }
        }

        /// <summary>The connection string keys the engine reads.</summary>
        internal sealed class Settings
        {
            public string Path;
            public bool ReadOnly;
            public long MaxSizeMb;

            public static Settings Parse(string connectionString)
            {
                var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
                object value;
                if (builder.TryGetValue("Password", out value) && !string.IsNullOrEmpty(value as string))
                    throw new NotSupportedException("Encrypted databases are not supported.");
                var settings = new Settings();
                if (builder.TryGetValue("Data Source", out value))
                    settings.Path = (string)value;
                if (builder.TryGetValue("Mode", out value))
                    settings.ReadOnly = string.Equals(((string)value).Trim(), "Read Only", StringComparison.OrdinalIgnoreCase);
                if (builder.TryGetValue("Max Database Size", out value))
                    settings.MaxSizeMb = Convert.ToInt64(value);
                if (string.IsNullOrEmpty(settings.Path))
                    throw new ArgumentException("The connection string names no Data Source.");
                return settings;
            }
        }
    }
}
