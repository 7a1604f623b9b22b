// Stands in for System.Data.SqlServerCe.SqlCeDataAdapter (SQL Server Compact 4.0): fills a DataSet from a query.
// DbDataAdapter does the work over SqlCeCommand (System.Data.SQLite underneath).
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection)
        {
            this.SelectCommand = new SqlCeCommand(selectCommandText, selectConnection);
        }
    }
}
