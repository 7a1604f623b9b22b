using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;

using RenneLia.Common;
using RenneLia.Common.Settings;

namespace RenneLia.Utility.BackupRestoreDB
{
    /// <summary>
    /// One backup taken by BackupRestoreOperations.Backup, as kept in the backup history file.
    /// </summary>
    [Serializable]
    public class BackupHistoryEntity
    {
        public DateTime BackupDate { get; set; }

        /// <summary>
        /// The database the backup was taken from: the .sdf path (SQL Server Compact) or the
        /// database name (SQL Server).
        /// </summary>
        public string DatabaseName { get; set; }

        public string FilePath { get; set; }

        public short DatabaseProvider { get; set; }
    }

    /// <summary>
    /// Backs up and restores the database of the configured connection (RegistryOperations). A SQL
    /// Server Compact database is one file, which is copied into %AppData%\Gist\Backup and copied
    /// back on restore; a SQL Server database is backed up with BACKUP DATABASE into the same folder
    /// and restored with RESTORE DATABASE. Every backup is recorded in Backup.History there.
    /// </summary>
    public class BackupRestoreOperations
    {
        #region Properties

        public static string BackupFolder
        {
            get { return SettingVariables.SystemSettings.BackupHistoryPath; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The configured connection, or an InvalidOperationException when none is set up.
        /// </summary>
        public static DatabaseConnection GetConnection()
        {
            DatabaseConnection connection = RegistryOperations.GetConnectionFromRegistry();
            if (connection == null || string.IsNullOrEmpty(connection.DatabaseName))
            {
                throw new InvalidOperationException("No database is configured.");
            }
            return connection;
        }

        /// <summary>
        /// Takes a backup of the configured database and records it in the history. Returns the
        /// backup file.
        /// </summary>
        public string Backup()
        {
            DatabaseConnection connection = GetConnection();
            if (!Directory.Exists(BackupFolder))
            {
                Directory.CreateDirectory(BackupFolder);
            }

            string stamp = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            string backupFile;
            if (connection.DatabaseProvider == RegistryOperations.DatabaseProvider.SqlCompactDatabase)
            {
                if (!File.Exists(connection.DatabaseName))
                {
                    throw new FileNotFoundException("The database file was not found.", connection.DatabaseName);
                }
                backupFile = Path.Combine(BackupFolder, string.Format("{0}_{1}{2}", Path.GetFileNameWithoutExtension(connection.DatabaseName), stamp, Path.GetExtension(connection.DatabaseName)));
                File.Copy(connection.DatabaseName, backupFile, false);
            }
            else
            {
                backupFile = Path.Combine(BackupFolder, string.Format("{0}_{1}.bak", connection.DatabaseName, stamp));
                ExecuteOnServer(RegistryOperations.GetConnectionString(), "BACKUP DATABASE @DatabaseName TO DISK=@FilePath WITH INIT", connection.DatabaseName, backupFile);
            }

            List<BackupHistoryEntity> history = ReadHistory();
            history.Add(new BackupHistoryEntity
            {
                BackupDate = DateTime.Now,
                DatabaseName = connection.DatabaseName,
                FilePath = backupFile,
                DatabaseProvider = (short)connection.DatabaseProvider
            });
            new SerializeObject().Serialize(history, SettingVariables.SystemSettings.BackupHistoryFileName);
            return backupFile;
        }

        /// <summary>
        /// The recorded backups whose file still exists, newest first.
        /// </summary>
        public List<BackupHistoryEntity> GetBackupHistory()
        {
            return ReadHistory().Where(w => File.Exists(w.FilePath)).OrderByDescending(o => o.BackupDate).ToList();
        }

        /// <summary>
        /// Puts the backup file back in place of the configured database. Every connection to it
        /// must be closed first; SQL Server connection pools are cleared here.
        /// </summary>
        public void Restore(string backupFile)
        {
            if (string.IsNullOrEmpty(backupFile) || !File.Exists(backupFile))
            {
                throw new FileNotFoundException("The backup file was not found.", backupFile);
            }

            DatabaseConnection connection = GetConnection();
            if (connection.DatabaseProvider == RegistryOperations.DatabaseProvider.SqlCompactDatabase)
            {
                if (string.Equals(Path.GetFullPath(backupFile), Path.GetFullPath(connection.DatabaseName), StringComparison.OrdinalIgnoreCase))
                {
                    throw new InvalidOperationException("The backup file is the database itself.");
                }
                File.Copy(backupFile, connection.DatabaseName, true);
            }
            else
            {
                SqlConnection.ClearAllPools();
                var builder = new SqlConnectionStringBuilder(RegistryOperations.GetConnectionString()) { InitialCatalog = "master" };
                ExecuteOnServer(builder.ConnectionString, "RESTORE DATABASE @DatabaseName FROM DISK=@FilePath WITH REPLACE", connection.DatabaseName, backupFile);
            }
        }

        #endregion

        #region Private Methods

        private static List<BackupHistoryEntity> ReadHistory()
        {
            string historyFile = SettingVariables.SystemSettings.BackupHistoryFileName;
            List<BackupHistoryEntity> history = null;
            if (File.Exists(historyFile))
            {
                history = new SerializeObject().DeSerialize<List<BackupHistoryEntity>>(historyFile);
            }
            return history ?? new List<BackupHistoryEntity>();
        }

        private static void ExecuteOnServer(string connectionString, string query, string databaseName, string filePath)
        {
            using (var sqlConnection = new SqlConnection(connectionString))
            {
                sqlConnection.Open();
                using (SqlCommand command = sqlConnection.CreateCommand())
                {
                    command.CommandText = query;
                    command.CommandTimeout = 0;
                    command.Parameters.Add("@DatabaseName", SqlDbType.NVarChar, 128).Value = databaseName;
                    command.Parameters.Add("@FilePath", SqlDbType.NVarChar, 260).Value = filePath;
                    command.ExecuteNonQuery();
                }
            }
        }

        #endregion
    }
}
