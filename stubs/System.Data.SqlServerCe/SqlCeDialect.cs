// Stands in for the SQL Server Compact 4.0 query processor's dialect and column types: rewrites the
// SQL Compact forms the callers use into SQLite's, and gives values back as SQL Compact types.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    internal static class SqlCeDialect
    {
        private const RegexOptions Opt = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;
        private static readonly Regex sTop = new Regex(@"\A(\s*SELECT)(\s+DISTINCT)?\s+TOP\s*\(\s*(\d+)\s*\)", Opt);
        private static readonly Regex sIdentity = new Regex(@"\b\w+\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)\s+PRIMARY\s+KEY\b", Opt);
        private static readonly Regex sNonClustered = new Regex(@"\A(\s*CREATE\s+(UNIQUE\s+)?)NONCLUSTERED\s+", Opt);
        private static readonly Regex sTextType = new Regex(@"\b(nvarchar|nchar)\s*\(\s*\d+\s*\)|\b(ntext|uniqueidentifier)\b", Opt);
        private static readonly Regex sCreateTable = new Regex(@"\A\s*CREATE\s+TABLE\b", Opt);
        private static readonly Regex sCount = new Regex(@"\A\s*COUNT\s*\(", Opt);
        private static readonly Regex sFrom = new Regex(@"\GFROM\b", Opt);

        /// <summary>
        /// SELECT TOP(n) becomes a trailing LIMIT n; bigint IDENTITY(1,1) PRIMARY KEY an AUTOINCREMENT
        /// rowid key; CREATE NONCLUSTERED INDEX a plain index. Text and GUID columns get NOCASE, since
        /// SQL Compact compares them without case.
        /// </summary>
        public static string Translate(string sql)
        {
            Match top = sTop.Match(sql);
            if (top.Success)
                sql = top.Groups[1].Value + top.Groups[2].Value + sql.Substring(top.Length) + "\r\nLIMIT " + top.Groups[3].Value;
            sql = sNonClustered.Replace(sql, "$1");
            if (sCreateTable.IsMatch(sql))
            {
                sql = sIdentity.Replace(sql, "INTEGER PRIMARY KEY AUTOINCREMENT");
                sql = sTextType.Replace(sql, "$0 COLLATE NOCASE");
            }
            return sql;
        }

        /// <summary>
        /// Marks the result columns written as COUNT(...) in the outer select list: SQL Compact gives
        /// those as int, where SQLite gives a 64-bit integer.
        /// </summary>
        public static bool[] CountColumns(string sql)
        {
            var result = new List<bool>();
            Match m = Regex.Match(sql, @"\A\s*SELECT\s+(DISTINCT\s+)?", Opt);
            if (!m.Success)
                return result.ToArray();
            int depth = 0, start = m.Length;
            for (int i = start; i < sql.Length; i++)
            {
                char c = sql[i];
                bool end = depth == 0 && char.IsWhiteSpace(sql[i - 1]) && sFrom.IsMatch(sql, i);
                if (c == '(')
                    depth++;
                else if (c == ')')
                    depth--;
                if (end || (depth == 0 && c == ','))
                {
                    result.Add(sCount.IsMatch(sql.Substring(start, i - start)));
                    start = i + 1;
                    if (end)
                        break;
                }
            }
            return result.ToArray();
        }

        /// <summary>The CLR type SQL Compact gives for a declared column type (SQLite storage class for expressions).</summary>
        public static Type ClrType(string typeName, bool isCount)
        {
            if (isCount)
                return typeof(int);
            switch (typeName.ToLowerInvariant())
            {
                case "bigint": case "integer": return typeof(long);
                case "int": return typeof(int);
                case "smallint": return typeof(short);
                case "tinyint": return typeof(byte);
                case "bit": return typeof(bool);
                case "uniqueidentifier": return typeof(Guid);
                case "real": case "float": return typeof(double);
                case "varbinary": case "binary": case "image": case "blob": return typeof(byte[]);
                default: return typeof(string);
            }
        }

        /// <summary>Converts a value read from SQLite to the column's SQL Compact type.</summary>
        public static object FromDb(object value, Type type)
        {
            if (value == null || value is DBNull)
                return DBNull.Value;
            if (type == typeof(Guid))
                return value is byte[] bytes ? new Guid(bytes) : new Guid((string)value);
            if (type == typeof(bool))
                return Convert.ToInt64(value) != 0;
            if (type == typeof(byte[]) || value is byte[])
                return value;
            return Convert.ChangeType(value, type, Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts a parameter value to what SQLite stores for the parameter's SQL Compact type: GUIDs as
        /// lower-case text, bits as 0/1, integers by size. Text and binary longer than Size are cut.
        /// </summary>
        public static object ToDb(object value, SqlDbType type, int size)
        {
            if (value == null || value is DBNull)
                return DBNull.Value;
            var ic = Globalization.CultureInfo.InvariantCulture;
            switch (type)
            {
                case SqlDbType.UniqueIdentifier:
                    return (value is Guid g ? g : new Guid(Convert.ToString(value, ic))).ToString();
                case SqlDbType.Bit:
                    return Convert.ToBoolean(value, ic) ? 1L : 0L;
                case SqlDbType.BigInt:
                    return Convert.ToInt64(value, ic);
                case SqlDbType.Int:
                    return (long)Convert.ToInt32(value, ic);
                case SqlDbType.SmallInt:
                    return (long)Convert.ToInt16(value, ic);
                case SqlDbType.TinyInt:
                    return (long)Convert.ToByte(value, ic);
                case SqlDbType.NVarChar: case SqlDbType.NChar: case SqlDbType.NText:
                    string text = Convert.ToString(value, ic);
                    return (size > 0 && text.Length > size) ? text.Substring(0, size) : text;
                case SqlDbType.VarBinary: case SqlDbType.Binary: case SqlDbType.Image:
                    byte[] data = (byte[])value;
                    if (size > 0 && data.Length > size)
                        Array.Resize(ref data, size);
                    return data;
                default:
                    return value;
            }
        }
    }
}
