/*
 * Runs SQL text against the connection that RegistryOperations supplies, and one shared connection
 * is kept for each instance. GetDataReader and ExecuteNoneQuery open that shared connection on
 * demand. The reader path leaves it open for the caller, and the non-query path closes it
 * afterwards. ExecuteDataSet instead builds a fresh connection from the same connection string. It
 * picks the SQL Server Compact client or the SQL Server client by the provider read from the
 * registry.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CT = RenneLia.Common.RegistryOperations.DatabaseProvider;
using CommonReg = RenneLia.Common.RegistryOperations;
using System.Data.SqlServerCe;

namespace RenneLia.AI.DAL
{
    /// <summary>
    /// Keeps one connection for its lifetime; call Dispose to close it.
    /// </summary>
    public class SqlHelperDAL : IDisposable
    {
        private IDbConnection connection = null;
        public Guid BusinessId { get; private set; }

        public RenneLia.Common.DatabaseConnection DatabaseConnection { get; private set; }
        public SqlHelperDAL()
        {
            connection = Common.RegistryOperations.GetDbConnectionObject();
            DatabaseConnection = CommonReg.GetConnectionFromRegistry();
        }

        internal IDbConnection GetConnection()
        {
            return this.connection;
        }

        private void DisposeConnection()
        {
            if (connection != null)
            {
                CloseConnection();
                connection.Dispose();
            }
        }

        private void OpenConnection()
        {
            // Only a Closed connection is opened, so calling this again while the connection is
            // already open does nothing.
            if (connection != null && connection.State == ConnectionState.Closed)
                connection.Open();
        }

        private void CloseConnection()
        {
            if (connection != null && connection.State == ConnectionState.Open)
                connection.Close();
        }

        /// <summary>
        /// The returned reader keeps using the shared connection, which stays open until the
        /// finally block of ExecuteNoneQuery or Dispose closes it.
        /// </summary>
        internal IDataReader GetDataReader(string query)
        {
            try
            {
                OpenConnection();
                IDbCommand dbCommand = connection.CreateCommand();
                dbCommand.Connection = connection;
                dbCommand.CommandText = query;
                return dbCommand.ExecuteReader();
            }
            catch
            {
                throw;
            }
        }

        internal void ExecuteNoneQuery(string query)
        {
            try
            {
                OpenConnection();
                using (IDbCommand command = connection.CreateCommand())
                {
                    command.Connection = connection;
                    command.CommandText = query;
                    command.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Closing in finally puts the shared connection back to Closed whether the command
                // succeeds or throws.
                CloseConnection();
            }
        }

        internal DataSet ExecuteDataSet(string query)
        {
            try
            {
                DataSet dsGistData = new DataSet();
                // SqlCeConnection and SqlConnection come from separate client libraries, so the
                // adapter type has to match the provider that the registry names.
                if (this.DatabaseConnection.DatabaseProvider == CT.SqlCompactDatabase)
                {
                    using (SqlCeConnection cn = new SqlCeConnection(connection.ConnectionString))
                    {
                        SqlCeDataAdapter adapter = new SqlCeDataAdapter(query, cn);
                        // Fill opens the closed connection itself and closes it again, so the
                        // explicit Close and the using block only end a connection that is already
                        // closed.
                        adapter.Fill(dsGistData); cn.Close();
                    }
                }
                else
                {
                    using (SqlConnection cn = new SqlConnection(connection.ConnectionString))
                    {
                        SqlDataAdapter adapter = new SqlDataAdapter(query, cn);
                        adapter.Fill(dsGistData); cn.Close();
                    }
                }
                return dsGistData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Dispose()
        {
            this.DisposeConnection();
        }
    }
}
