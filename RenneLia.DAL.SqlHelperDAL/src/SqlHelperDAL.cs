using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using RenneLia.DAL.SqlHelperDAL.Entities;
using DatabaseConnection = RenneLia.Common.DatabaseConnection;
using RegistryOperations = RenneLia.Common.RegistryOperations;

namespace RenneLia.DAL.SqlHelperDAL
{
    /// <summary>
    /// Runs raw SQL on the database the saved connection settings name (RegistryOperations):
    /// SQL Server or SQL Server Compact. Keeps one connection for its lifetime; readers leave it
    /// open, and Dispose closes it. Between BeginTransaction and Commit/RollbackTransaction every
    /// command of this instance runs in that transaction and the connection stays open.
    /// </summary>
    public class SqlHelperDAL : IDisposable
    {
        private IDbConnection connection = null;
        private IDbTransaction transaction = null;
        private DatabaseConnection databaseConnection = null;
        private bool disposed = false;

        public SqlHelperDAL()
        {
            // Both come from the same saved settings: the provider decides the data adapter, the
            // connection object is already of that provider.
            this.databaseConnection = RegistryOperations.GetConnectionFromRegistry();
            this.connection = RegistryOperations.GetDbConnectionObject();
        }

        /// <summary>
        /// The connection of this instance, for a caller that wants a later reader on the same
        /// connection.
        /// </summary>
        public IDbConnection GetConnection()
        {
            return this.connection;
        }

        #region Transactions

        public void BeginTransaction()
        {
            this.OpenConnection(this.GetOwnConnection());
            this.transaction = this.connection.BeginTransaction();
        }

        public void CommitTransaction()
        {
            if (this.transaction != null)
            {
                this.transaction.Commit();
                this.EndTransaction();
            }
        }

        public void RollbackTransaction()
        {
            if (this.transaction != null)
            {
                try
                {
                    this.transaction.Rollback();
                }
                finally
                {
                    this.EndTransaction();
                }
            }
        }

        private void EndTransaction()
        {
            this.transaction.Dispose();
            this.transaction = null;
            this.CloseConnection();
        }

        #endregion

        #region Readers

        /// <summary>
        /// The reader keeps the connection open; the caller closes the reader, the connection
        /// stays open until Dispose.
        /// </summary>
        public IDataReader GetDataReader(string query)
        {
            return this.GetDataReader(query, null, null);
        }

        public IDataReader GetDataReader(string query, List<SqlParametersEntity> parameters)
        {
            return this.GetDataReader(query, parameters, null);
        }

        /// <summary>
        /// Runs on dbConnection when one is given (e.g. from GetConnection of another instance),
        /// otherwise on this instance's connection.
        /// </summary>
        public IDataReader GetDataReader(string query, List<SqlParametersEntity> parameters, IDbConnection dbConnection)
        {
            IDbCommand command = this.CreateCommand(query, parameters, dbConnection ?? this.GetOwnConnection());
            return command.ExecuteReader();
        }

        #endregion

        #region Commands

        /// <summary>
        /// Runs one statement and closes the connection again, unless a transaction is open.
        /// </summary>
        public void ExecuteNoneQuery(string query)
        {
            this.ExecuteNoneQuery(query, null, true);
        }

        /// <summary>
        /// Runs one statement with its parameters (none when null). closeConnection closes the
        /// connection afterwards; inside a transaction it stays open until Commit or Rollback.
        /// </summary>
        public void ExecuteNoneQuery(string query, List<SqlParametersEntity> parameters, bool closeConnection)
        {
            try
            {
                using (IDbCommand command = this.CreateCommand(query, parameters, this.GetOwnConnection()))
                {
                    command.ExecuteNonQuery();
                }
            }
            finally
            {
                if (closeConnection && this.transaction == null)
                {
                    this.CloseConnection();
                }
            }
        }

        /// <summary>
        /// Fills a DataSet with the result of the query (one table per result set).
        /// </summary>
        public DataSet ExecuteDataSet(string query)
        {
            IDbConnection dbConnection = this.GetOwnConnection();
            DataSet dataSet = new DataSet();
            IDbDataAdapter adapter;
            if (this.databaseConnection != null && this.databaseConnection.DatabaseProvider == RegistryOperations.DatabaseProvider.SQLServerDatabase)
            {
                adapter = new SqlDataAdapter(query, (SqlConnection)dbConnection);
            }
            else
            {
                adapter = new SqlCeDataAdapter(query, (SqlCeConnection)dbConnection);
            }

            adapter.SelectCommand.Transaction = this.transaction;
            adapter.Fill(dataSet);
            return dataSet;
        }

        #endregion

        #region Connection

        private IDbConnection GetOwnConnection()
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }

            if (this.connection == null)
            {
                throw new InvalidOperationException("No database connection is configured.");
            }

            return this.connection;
        }

        private IDbCommand CreateCommand(string query, List<SqlParametersEntity> parameters, IDbConnection dbConnection)
        {
            this.OpenConnection(dbConnection);
            IDbCommand command = dbConnection.CreateCommand();
            command.CommandText = query;
            if (dbConnection == this.connection)
            {
                command.Transaction = this.transaction;
            }

            if (parameters != null)
            {
                foreach (SqlParametersEntity parameter in parameters)
                {
                    IDbDataParameter dbParameter = command.CreateParameter();
                    dbParameter.ParameterName = parameter.ParameterName.StartsWith("@") ? parameter.ParameterName : "@" + parameter.ParameterName;
                    dbParameter.DbType = parameter.DbType;
                    dbParameter.Value = parameter.Value ?? DBNull.Value;
                    command.Parameters.Add(dbParameter);
                }
            }

            return command;
        }

        private void OpenConnection(IDbConnection dbConnection)
        {
            if (dbConnection.State == ConnectionState.Closed)
            {
                dbConnection.Open();
            }
        }

        private void CloseConnection()
        {
            if (this.connection != null && this.connection.State != ConnectionState.Closed)
            {
                this.connection.Close();
            }
        }

        public void Dispose()
        {
            if (!this.disposed)
            {
                // An open transaction that was neither committed nor rolled back is rolled back
                // when its connection closes.
                if (this.transaction != null)
                {
                    this.transaction.Dispose();
                    this.transaction = null;
                }

                if (this.connection != null)
                {
                    this.CloseConnection();
                    this.connection.Dispose();
                    this.connection = null;
                }

                this.disposed = true;
            }
        }

        #endregion
    }
}
