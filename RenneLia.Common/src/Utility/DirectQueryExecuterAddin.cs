/*
 * Runs fixed queries over the connection that the constructor takes from RegistryOperations. They
 * read the selected business, the selected financial year of a business and the installed database
 * version, and they write a new version. Each method opens the connection if it is closed, runs
 * one command and closes the connection again. The read methods keep only the first row and return
 * null, or an empty string, when no row matches.
 */
using System;
using System.Data;

namespace RenneLia.Common.Utility
{
    public partial class DirectQueryExecuter
    {
        /// <summary>
        /// Gets the selected business details.
        /// </summary>
        /// <returns>Tuple object</returns>
        public Tuple<Guid, string, short> GetSelectedCompanies()
        {
            OpenConnection();
            Tuple<Guid, string, short> tupleObject = null;
            // Only SQL Server gets the "Business." schema prefix, giving
            // Business.BusinessConfiguration; any other provider queries the bare
            // BusinessConfiguration.
            string tableSchema = (databaseConnection.DatabaseProvider == RegistryOperations.DatabaseProvider.SQLServerDatabase) ? "Business." : string.Empty;
            using (IDbCommand command = connection.CreateCommand())
            {
                command.Connection = connection;
                command.CommandText = String.Format("SELECT BusinessId,BusinessName,CountryId FROM {0}BusinessConfiguration WHERE IsSelected=1", tableSchema);
                IDataReader reader = command.ExecuteReader();
                // The loop breaks after one row, so if several businesses have IsSelected=1, the
                // first row the reader returns wins.
                while (reader.Read())
                {
                    // Each value goes through a string before parsing. A CountryId outside
                    // -32768..32767 makes short.Parse throw, and so does a BusinessId that is not
                    // a Guid.
                    tupleObject = new Tuple<Guid, string, short>(Guid.Parse(Convert.ToString(reader["BusinessId"])), Convert.ToString(reader["BusinessName"]), short.Parse(Convert.ToString(reader["CountryId"])));
                    break;
                }
            }
            CloseConnection();
            return tupleObject;
        }

        /// <summary>
        /// Gets the selected financial year.
        /// </summary>
        /// <param name="businessId">Indicates the business id.</param>
        /// <returns>Tuple object</returns>
        public Tuple<Guid, DateTime, DateTime, bool> GetSelectedYear(Guid businessId)
        {
            OpenConnection();
            Tuple<Guid, DateTime, DateTime, bool> tupleObject = null;
            string tableSchema = (databaseConnection.DatabaseProvider == RegistryOperations.DatabaseProvider.SQLServerDatabase) ? "Accounts." : string.Empty;
            using (IDbCommand command = connection.CreateCommand())
            {
                command.Connection = connection;
                // The Guid is written into the SQL text, inside quotes, in its default hyphenated
                // form.
                command.CommandText = String.Format("SELECT YearId,YearStart,YearEnd,IsClosed FROM {0}FinancialYears WHERE IsSelected=1 AND BusinessId='{1}'", tableSchema, businessId);
                IDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // Convert.ToBoolean turns IsClosed into a bool, so a bit value of 1 gives
                    // true.
                    tupleObject = new Tuple<Guid, DateTime, DateTime, bool>(Guid.Parse(Convert.ToString(reader["YearId"])), Convert.ToDateTime(reader["YearStart"]), Convert.ToDateTime(reader["YearEnd"]), Convert.ToBoolean(reader["IsClosed"]));
                    break;
                }
            }
            CloseConnection();
            return tupleObject;
        }

        /// <summary>
        /// Gets the installed database version.
        /// </summary>
        /// <returns>string object</returns>
        public string GetDatabaseVersion()
        {
            OpenConnection();
            string version = string.Empty;
            // With no connection object the query is skipped and the empty string is returned.
            if (connection != null)
            {
                using (IDbCommand command = connection.CreateCommand())
                {
                    command.Connection = connection;
                    command.CommandText = "SELECT Version FROM VersionInstalled";
                    IDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        version = Convert.ToString(reader["Version"]);
                        break;
                    }
                }
                CloseConnection();
            }
            return version;
        }

        /// <summary>
        /// Updates the database version.
        /// </summary>
        /// <param name="version">Indicates the database version.</param>
        public void UpdateDatabaseVersion(string version)
        {
            OpenConnection();
            using (IDbCommand command = connection.CreateCommand())
            {
                command.Connection = connection;
                // The UPDATE has no WHERE clause, so it sets Version on every row of
                // VersionInstalled.
                command.CommandText = "UPDATE VersionInstalled SET Version=@Version";
                IDbDataParameter versionParameter = command.CreateParameter();
                versionParameter.ParameterName = "@Version";
                // A null version becomes DBNull, so the column is set to NULL.
                versionParameter.Value = (object)version ?? DBNull.Value;
                command.Parameters.Add(versionParameter);
                command.ExecuteNonQuery();
            }
            CloseConnection();
        }
    }
}
