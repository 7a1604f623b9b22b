// Stands in for System.Data.SqlServerCe.SqlCeCommand (SQL Server Compact 4.0). Hands on to System.Data.SQLite's
// SQLiteCommand; the SQL CE text is passed through SqlCeDialect first (TOP, ISNULL, INFORMATION_SCHEMA, '+' on strings).
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : DbCommand
    {
        private readonly SQLiteCommand command = new SQLiteCommand();
        private SqlCeConnection connection;
        private string commandText = string.Empty;

        public SqlCeCommand()
        {
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            this.CommandText = commandText;
            this.Connection = connection;
        }

        public override string CommandText
        {
            get { return this.commandText; }
            set
            {
                this.commandText = value ?? string.Empty;
                this.command.CommandText = SqlCeDialect.ToSqlite(this.commandText);
            }
        }

        public override int CommandTimeout
        {
            get { return this.command.CommandTimeout; }
            set { this.command.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return this.command.CommandType; }
            set { this.command.CommandType = value; }
        }

        public override bool DesignTimeVisible
        {
            get { return false; }
            set { }
        }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return this.command.UpdatedRowSource; }
            set { this.command.UpdatedRowSource = value; }
        }

        public new SqlCeConnection Connection
        {
            get { return this.connection; }
            set
            {
                this.connection = value;
                this.command.Connection = value == null ? null : value.InnerConnection;
            }
        }

        protected override DbConnection DbConnection
        {
            get { return this.Connection; }
            set { this.Connection = (SqlCeConnection)value; }
        }

        /// <summary>The parameters (System.Data.SQLite's collection: Add, AddWithValue, Clear...).</summary>
        public new SQLiteParameterCollection Parameters
        {
            get { return this.command.Parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return this.command.Parameters; }
        }

        /// <summary>
        /// Only a SQLiteTransaction is accepted and returned here, where SQL Server Compact's
        /// command holds a SqlCeTransaction.
        /// </summary>
        protected override DbTransaction DbTransaction
        {
            get { return this.command.Transaction; }
            set { this.command.Transaction = (SQLiteTransaction)value; }
        }

        public override void Cancel()
        {
            this.command.Cancel();
        }

        public override void Prepare()
        {
            this.command.Prepare();
        }

        protected override DbParameter CreateDbParameter()
        {
            return this.command.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return this.command.ExecuteReader(behavior);
        }

        public override int ExecuteNonQuery()
        {
            return this.command.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return this.command.ExecuteScalar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.command.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
