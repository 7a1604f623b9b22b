using System.Data;

namespace RenneLia.Common.Utility
{
    /// <summary>
    /// Class to execute direct queries.
    /// </summary>
    public partial class DirectQueryExecuter
    {
        /// <summary>
        /// Database connection.
        /// </summary>
        private DatabaseConnection databaseConnection = null;
        /// <summary>
        /// Disposable connection object.
        /// </summary>
        private IDbConnection connection = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DirectQueryExecuter()
        {
            // The connection object is created here but only opened on demand by each query
            // method, which closes it again afterwards.
            connection = RegistryOperations.GetDbConnectionObject();
            databaseConnection = RegistryOperations.GetConnectionFromRegistry();
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~DirectQueryExecuter()
        {
            // The finalizer is the only place the connection is disposed, so it stays allocated
            // until garbage collection runs.
            if (connection != null) { CloseConnection(); connection.Dispose(); }
        }

        /// <summary>
        /// Opens database connection if not open.
        /// </summary>
        private void OpenConnection() { if (connection != null && connection.State == ConnectionState.Closed) { connection.Open(); } }
        
        /// <summary>
        /// Closes database connection if not closed.
        /// </summary>
        private void CloseConnection() { if (connection != null && connection.State == ConnectionState.Open) { connection.Close(); } }

    }
}
