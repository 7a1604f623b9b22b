using RenneLia.Common;
using System;
using System.Data;

namespace RenneLia.OnlineStore.MWS.DAL
{
    /// <summary>
    /// This class is common for all DAL classes which implements its methods.
    /// Use to create/open/close a connection for Database.
    /// <example>
    /// Uses in DAL classes
    /// <code>
    /// using(MWSSqlHelper sqlHelper=new MWSSqlHelper())
    /// {
    /// }
    /// </code>
    /// </example>
    /// </summary>
    public class MWSSqlHelper : IDisposable
    {
        /// <summary>
        /// Each instance owns one connection, which its Dispose closes and disposes.
        /// </summary>
        private IDbConnection connection;

        public Guid BusinessId { get; private set; }

        public DatabaseConnection DatabaseConnection { get; private set; }

        public MWSSqlHelper()
        {
            // The connection is only created here. The first query opens it.
            connection = RegistryOperations.GetDbConnectionObject();
            DatabaseConnection = RegistryOperations.GetConnectionFromRegistry();
        }

        /// <summary>
        /// Automatic called to dispose the connection object
        /// </summary>
        ~MWSSqlHelper()
        {
            DisposeConnection();
        }

        /// <summary>
        /// Returns the connection object
        /// </summary>
        /// <returns>IDbConnection</returns>
        internal IDbConnection GetConnection()
        {
            return connection;
        }

        /// <summary>
        /// Close and then dispose the connection
        /// </summary>
        private void DisposeConnection()
        {
            if (connection != null)
            {
                CloseConnection();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Opens the connection if it is closed.
        /// </summary>
        private void OpenConnection()
        {
            // Only a Closed connection is opened, so calling this again on an open connection does
            // nothing.
            if (connection != null && connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
        }

        /// <summary>
        /// Closes the connection if it is opened.
        /// </summary>
        private void CloseConnection()
        {
            if (connection != null && connection.State == ConnectionState.Open)
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Select and return the data from Database.This will accept the sql text as parameter
        /// </summary>
        /// <param name="query"></param>
        /// <returns>IDataReader</returns>
        internal IDataReader GetDataReader(string query)
        {
            // Unlike ExecuteNoneQuery, this leaves the connection open because the returned reader
            // reads through it. The connection closes only when the helper is disposed, so callers
            // must finish reading inside the helper's using block.
            try
            {
                OpenConnection();
                IDbCommand command = connection.CreateCommand();
                command.Connection = connection;
                command.CommandText = query;
                return command.ExecuteReader();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Accepts the query as input parameter get executes at the database.
        /// This will not return any value
        /// </summary>
        /// <param name="query"></param>
        internal void ExecuteNoneQuery(string query)
        {
            // The finally block closes the connection even when the command fails. A later call on
            // the same helper opens it again through OpenConnection.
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
                CloseConnection();
            }
        }

        /// <summary>
        /// Closes the connection before disposing it. An instance cannot run queries after this.
        /// </summary>
        public void Dispose()
        {
            DisposeConnection();
        }
    }
}
