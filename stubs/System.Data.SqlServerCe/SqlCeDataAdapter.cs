// Stands in for SQL Server Compact 4.0's SqlCeDataAdapter: fills DataSets from a query.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    /// <summary>Fills DataSet tables (or pages of them) from a select query on a connection.</summary>
    public class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection)
        {
            SelectCommand = new SqlCeCommand { CommandText = selectCommandText, Connection = selectConnection };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                SelectCommand?.Dispose();
            base.Dispose(disposing);
        }
    }
}
