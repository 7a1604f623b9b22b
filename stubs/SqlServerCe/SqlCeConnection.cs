// Stands in for System.Data.SqlServerCe.SqlCeConnection (SQL Server Compact 4.0): a connection to a local database
// file. Hands on to System.Data.SQLite's SQLiteConnection; the SQL CE connection string is taken unchanged
// (SqliteGlue rewrites Password / Max Database Size / backslash paths when it opens).
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        private readonly SQLiteConnection connection;
        private string connectionString;

        public SqlCeConnection()
            : this(string.Empty)
        {
        }

        public SqlCeConnection(string connectionString)
        {
            SqliteGlue.Register();
            this.connection = new SQLiteConnection();
            this.ConnectionString = connectionString;
        }

        internal SQLiteConnection InnerConnection
        {
            get { return this.connection; }
        }

        // as given: SQLiteConnection would give back the rewritten string once opened
        public override string ConnectionString
        {
            get { return this.connectionString; }
            set
            {
                this.connectionString = value ?? string.Empty;
                this.connection.ConnectionString = this.connectionString;
            }
        }

        public override string Database
        {
            get { return this.connection.Database; }
        }

        public override string DataSource
        {
            get { return this.connection.DataSource; }
        }

        public override string ServerVersion
        {
            get { return this.connection.ServerVersion; }
        }

        private bool disposed;

        public override ConnectionState State
        {
            // A disposed SQL CE connection reports Closed; SQLite's would throw.
            get { return this.disposed ? ConnectionState.Closed : this.connection.State; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            this.connection.ChangeDatabase(databaseName);
        }

        public override void Open()
        {
            this.connection.Open();
        }

        public override void Close()
        {
            if (this.disposed)
            {
                return;
            }
            this.connection.Close();
        }

        public new SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand { Connection = this };
        }

        protected override DbCommand CreateDbCommand()
        {
            return this.CreateCommand();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // SQLite knows only Serializable and ReadCommitted; SQL CE's default is ReadCommitted.
            return this.connection.BeginTransaction(isolationLevel == IsolationLevel.Serializable ? IsolationLevel.Serializable : IsolationLevel.ReadCommitted);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !this.disposed)
            {
                this.disposed = true;
                this.connection.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
