using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

using RenneLia.Common;

namespace RenneLia.Utility.UpgradeDatabase
{
    /// <summary>
    /// Brings the configured database up to the program's version: runs the upgrade scripts newer
    /// than the version the database records, then records the new version in VersionInstalled and
    /// through RegistryOperations.SetInstalledVersion.
    /// </summary>
    public class UpgradeOperations
    {
        private const string BatchSeparator = @"^\s*GO\s*$";

        /// <summary>
        /// True when a database is configured and the installed version (registry or config.obj) is
        /// missing, written in another form (a different number of digits), or older than the given
        /// joined Major, Minor and Build version.
        /// </summary>
        public static bool IsUpgradeRequired(string version)
        {
            if (RegistryOperations.GetConnectionFromRegistry() == null)
            {
                return false;
            }

            string installedVersion = Digits(RegistryOperations.GetInstalledVersion());
            string currentVersion = Digits(version);
            long installed;
            long current;
            if (!long.TryParse(currentVersion, out current))
            {
                return false;
            }
            if (!long.TryParse(installedVersion, out installed) || installedVersion.Length != currentVersion.Length)
            {
                return true;
            }
            return installed < current;
        }

        /// <summary>
        /// Runs, in ascending Version order, each script whose Version is above the version the
        /// database records (every given script when none is recorded or it is written in another
        /// form), each in its own transaction and split on GO lines, then records currentVersion.
        /// Returns false, leaving the recorded version unchanged, when no database is configured or a
        /// script fails.
        /// </summary>
        public bool UpgradeDatabase(string currentVersion, List<UpgradeDatabaseEntity> upgradeScripts)
        {
            IDbConnection connection = RegistryOperations.GetDbConnectionObject();
            if (connection == null)
            {
                return false;
            }

            using (connection)
            {
                try
                {
                    connection.Open();
                    string databaseVersion = Digits(GetDatabaseVersion(connection));
                    long installed;
                    bool hasInstalled = long.TryParse(databaseVersion, out installed);

                    foreach (UpgradeDatabaseEntity upgradeScript in (upgradeScripts ?? new List<UpgradeDatabaseEntity>()).OrderBy(o => o.Version))
                    {
                        if (hasInstalled && databaseVersion.Length == upgradeScript.Version.ToString().Length && upgradeScript.Version <= installed)
                        {
                            continue;
                        }
                        RunScript(connection, upgradeScript.DBScript);
                    }

                    SetDatabaseVersion(connection, Digits(currentVersion));
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Database upgrade failed: " + ex.Message);
                    return false;
                }
            }

            RegistryOperations.SetInstalledVersion(Digits(currentVersion));
            return true;
        }

        private static void RunScript(IDbConnection connection, string script)
        {
            if (string.IsNullOrWhiteSpace(script))
            {
                return;
            }

            using (IDbTransaction transaction = connection.BeginTransaction())
            {
                try
                {
                    foreach (string batch in Regex.Split(script, BatchSeparator, RegexOptions.IgnoreCase | RegexOptions.Multiline))
                    {
                        if (batch.Trim() == string.Empty)
                        {
                            continue;
                        }
                        using (IDbCommand command = connection.CreateCommand())
                        {
                            command.Transaction = transaction;
                            command.CommandText = batch;
                            command.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }

        private static string GetDatabaseVersion(IDbConnection connection)
        {
            using (IDbCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT Version FROM VersionInstalled";
                object version = command.ExecuteScalar();
                return version == null || version == DBNull.Value ? string.Empty : Convert.ToString(version);
            }
        }

        private static void SetDatabaseVersion(IDbConnection connection, string version)
        {
            using (IDbCommand command = connection.CreateCommand())
            {
                command.CommandText = "UPDATE VersionInstalled SET Version=@Version";
                AddParameter(command, "@Version", version);
                if (command.ExecuteNonQuery() > 0)
                {
                    return;
                }
            }
            using (IDbCommand command = connection.CreateCommand())
            {
                command.CommandText = "INSERT INTO VersionInstalled (Version) VALUES (@Version)";
                AddParameter(command, "@Version", version);
                command.ExecuteNonQuery();
            }
        }

        private static void AddParameter(IDbCommand command, string name, string value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = DbType.String;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        private static string Digits(string version)
        {
            return (version ?? string.Empty).Replace(".", string.Empty).Trim();
        }
    }
}
