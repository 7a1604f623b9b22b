/*
 * Stores and reads the database connection settings and the installed version, either in the
 * current user's registry hive or, when the DontUseSystemRegistry app setting is true, in one XML
 * file written by SerializeObject. Writers map a DatabaseConnection onto registry values or onto a
 * DatabaseRegistryConfigurationEntity. In file mode they load the existing file first, so
 * connection fields and Version survive each other's updates. Readers reverse that mapping and
 * decrypt the password, and the connection-string builders format provider-specific strings from
 * the result. The static constructor fixes RegistryVersionNumber once per process from the
 * SingleUserMode setting, and every per-version registry key path is built from it.
 */
using System;
using System.Collections.Generic;
using RegistryAccess = Microsoft.Win32.Registry;
using System.Configuration;
using SqlServerCeProvider = System.Data.SqlServerCe;
using SqlServerProvider = System.Data.SqlClient;
using System.Data;
using System.Data.SqlClient;
using RenneLia.Common.Settings;
using System.IO;

namespace RenneLia.Common
{
    /// <summary>
    /// DB Registry Operations
    /// </summary>
    public class RegistryOperations
    {
        /// <summary>
        /// Subkey names for the single-user and multi-user registry layouts.
        /// GetSingleUserConnectionFromRegistry reads the single-user name directly, whatever the
        /// mode.
        /// </summary>
        private const string SingleUserRegistryName = "GistV201";
        private const string MultiUserRegistryName = "GistV302";

        /// <summary>
        /// Names the subkey that holds connection values. The static constructor assigns it, and
        /// the private setter keeps other classes from changing it.
        /// </summary>
        public static string RegistryVersionNumber { get; private set; }

        #region Public Constructor

        /// <summary>
        /// Cononstructor
        /// </summary>
        static RegistryOperations()
        {
            // Multi-user is chosen only when SingleUserMode is present and parses to false, so a
            // missing setting means single-user. A value bool.Parse cannot read throws inside the
            // type initializer, which makes every later use of the class fail.
            RegistryVersionNumber = ConfigurationManager.AppSettings["SingleUserMode"] != null &&
               !bool.Parse(ConfigurationManager.AppSettings["SingleUserMode"]) ? MultiUserRegistryName : SingleUserRegistryName;
        }

        #endregion

        #region CRUD Operations On Registry

        /// <summary>
        /// Write DB Connection To Registry
        /// </summary>
        /// <param name="databaseConnection"></param>
        /// <returns></returns>
        public static bool WriteConnectionToRegistry(DatabaseConnection databaseConnection)
        {
            // True selects the file store. bool.Parse throws here when the setting is missing,
            // whereas the GetConnectionFromRegistry overload without arguments checks for null
            // first and falls back to the registry.
            if (bool.Parse(System.Configuration.ConfigurationManager.AppSettings["DontUseSystemRegistry"]))
            {
                // Loading the existing file first keeps the fields this method does not set,
                // notably the Version written by SetInstalledVersion.
                DatabaseRegistryConfigurationEntity databaseRegistryConfigurationEntity = GetDatabaseRegistryObject();

                if (databaseRegistryConfigurationEntity == null)
                {
                    databaseRegistryConfigurationEntity = new DatabaseRegistryConfigurationEntity();
                }

                databaseRegistryConfigurationEntity.DatabaseProvider = (short)databaseConnection.DatabaseProvider;
                // SQLServer is stored as 1 and any other type as 2. These match the enum values,
                // so the readers' cast back to AuthenticationType round-trips.
                databaseRegistryConfigurationEntity.AuthenticationType = (databaseConnection.AuthenticationType == AuthenticationType.SQLServer ? 1 : 2);
                databaseRegistryConfigurationEntity.HostName = databaseConnection.HostName;
                databaseRegistryConfigurationEntity.UserId = databaseConnection.UserId;
                // Only the result of EncryptionOperations.Encrypt is stored; every reader calls
                // Decrypt on it.
                databaseRegistryConfigurationEntity.Password = EncryptionOperations.Encrypt(databaseConnection.Password);
                databaseRegistryConfigurationEntity.DatabaseName = databaseConnection.DatabaseName;

                // SaveDatabaseRegistryObject deletes the file and rewrites it whole.
                SaveDatabaseRegistryObject(databaseRegistryConfigurationEntity);
            }
            else
            {
                // Opens the key only to see whether it exists, so values from an earlier write are
                // removed rather than merged. The handle is closed before the delete.
                Microsoft.Win32.RegistryKey regKey = RegistryAccess.CurrentUser.OpenSubKey(string.Format(@"Software\Dorbenia\{0}\SqlserverConnection", RegistryVersionNumber));

                if (regKey != null)
                {
                    regKey.Close();
                    // DeleteSubKey removes only this leaf key and throws if the key has child
                    // subkeys.
                    RegistryAccess.CurrentUser.DeleteSubKey(string.Format(@"Software\Dorbenia\{0}\SqlserverConnection", RegistryVersionNumber)); /// Delete Previous registry  
                }

                // CreateSubKey opens the key for writing and creates any missing parent keys on
                // the path.
                regKey = RegistryAccess.CurrentUser.CreateSubKey(string.Format(@"Software\Dorbenia\{0}\SqlserverConnection", RegistryVersionNumber));

                // SetValue stores an Int32 as a DWORD but turns a short into a string value. That
                // is why the readers use short.Parse on databaseProvider.
                regKey.SetValue("databaseProvider", (short)databaseConnection.DatabaseProvider);
                // This is an int, so it is stored as a DWORD, which the readers unbox straight
                // into AuthenticationType.
                regKey.SetValue("authenticationType", databaseConnection.AuthenticationType == AuthenticationType.SQLServer ? 1 : 2);
                regKey.SetValue("hostName", databaseConnection.HostName);
                regKey.SetValue("userId", databaseConnection.UserId);
                regKey.SetValue("password", EncryptionOperations.Encrypt(databaseConnection.Password));
                regKey.SetValue("databaseName", databaseConnection.DatabaseName);

                if (regKey != null)
                {
                    regKey.Close();
                }
            }
            // Always returns true; failures surface only as exceptions from the registry, file or
            // encryption calls.
            return true;
        }

        /// <summary>
        /// Delete Registry
        /// </summary>
        public static void DeleteRegistry()
        {
            // Removes the whole application tree under the current user, including every version
            // subkey and the Version value. It does nothing when the tree is absent and does not
            // touch the file store.
            Microsoft.Win32.RegistryKey regKey = RegistryAccess.CurrentUser.OpenSubKey(@"Software\Dorbenia\");

            if (regKey != null)
            {
                regKey.Close();
                RegistryAccess.CurrentUser.DeleteSubKeyTree(@"Software\Dorbenia\");
            }
        }

        #endregion

        #region Database Registry

        /// <summary>
        /// Reports whether a SQL Server LocalDB key exists under HKEY_LOCAL_MACHINE. Any exception,
        /// such as denied access, is reported as not installed.
        /// </summary>
        public static bool IsLocalDBInstalled()
        {
            try
            {
                Microsoft.Win32.RegistryKey regKey = RegistryAccess.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\MSSQL11E.LOCALDB");
                if (regKey != null)
                {
                    regKey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Get Registered Databse Connection Keys
        /// </summary>
        /// <returns></returns>
        public static List<string> GetDatabaseKeys()
        {
            // Returns the names of the direct child keys of the application key, which include the
            // version subkeys created by WriteConnectionToRegistry. The list is empty when the key
            // is missing.
            List<string> databases = new List<string>();
            Microsoft.Win32.RegistryKey regKey = RegistryAccess.CurrentUser.OpenSubKey(@"Software\Dorbenia\");

            if (regKey != null)
            {
                databases.AddRange(regKey.GetSubKeyNames()); // Get all Database Registrations
            }

            if (regKey != null)
            {
                regKey.Close();
            }

            return databases;
        }

        /// <summary>
        /// Get Installed Version
        /// </summary>
        /// <returns></returns>
        public static string GetInstalledVersion()
        {
            // In file mode this returns the stored entity's Version. That can be null when the
            // file holds only connection settings, and it is an empty string when there is no
            // file.
            if (bool.Parse(System.Configuration.ConfigurationManager.AppSettings["DontUseSystemRegistry"]))
            {
                DatabaseRegistryConfigurationEntity registryConfigurationEntity = GetDatabaseRegistryObject();
                if (registryConfigurationEntity != null)
                {
                    return registryConfigurationEntity.Version;
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                Microsoft.Win32.RegistryKey regKey = RegistryAccess.CurrentUser.OpenSubKey(@"Software\Dorbenia\");
                if (regKey != null)
                {
                    // Convert.ToString turns a missing value (null) into an empty string, so
                    // callers get an empty string both when the key is absent and when Version is
                    // unset.
                    string version = Convert.ToString(regKey.GetValue("Version"));
                    regKey.Close();
                    return version;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Returns null when the file does not exist. A file that exists but cannot be parsed makes
        /// DeSerialize throw, and the exception propagates to every public caller.
        /// </summary>
        private static DatabaseRegistryConfigurationEntity GetDatabaseRegistryObject()
        {
            DatabaseRegistryConfigurationEntity databaseRegistryConfigurationEntityObj = null;
            string filename = Path.Combine(SettingVariables.SystemSettings.DatabaseConnectionPath, SettingVariables.SystemSettings.DatabaseConnectionFileName);
            if (File.Exists(filename))
            {
                SerializeObject serializeObject = new SerializeObject();
                databaseRegistryConfigurationEntityObj = serializeObject.DeSerialize<DatabaseRegistryConfigurationEntity>(filename);
            }
            return databaseRegistryConfigurationEntityObj;

        }
        /// <summary>
        /// A null entity is ignored. Serialize creates the target directory if needed.
        /// </summary>
        private static void SaveDatabaseRegistryObject(DatabaseRegistryConfigurationEntity databaseRegistryConfigurationEntity)
        {
            if (databaseRegistryConfigurationEntity != null)
            {
                string filename = Path.Combine(SettingVariables.SystemSettings.DatabaseConnectionPath, SettingVariables.SystemSettings.DatabaseConnectionFileName);
                if (File.Exists(filename))
                {
                    File.Delete(filename);
                }
                SerializeObject serializeObject = new SerializeObject();
                serializeObject.Serialize<DatabaseRegistryConfigurationEntity>(databaseRegistryConfigurationEntity, filename);
            }
        }

        /// <summary>
        /// Set Installed Version
        /// </summary>
        /// <param name="version"></param>
        public static void SetInstalledVersion(string version)
        {
            // Uses the same load, modify and save sequence as WriteConnectionToRegistry, so the
            // connection fields survive a version update.
            if (bool.Parse(System.Configuration.ConfigurationManager.AppSettings["DontUseSystemRegistry"]))
            {
                DatabaseRegistryConfigurationEntity registryConfigurationEntity = GetDatabaseRegistryObject();
                if (registryConfigurationEntity == null)
                {
                    registryConfigurationEntity = new DatabaseRegistryConfigurationEntity();
                }
                registryConfigurationEntity.Version = version;
                SaveDatabaseRegistryObject(registryConfigurationEntity);

            }
            else
            {
                // Version sits on the application key itself, not on a version subkey, so both
                // user modes share it. CreateSubKey creates the key if it is missing.
                Microsoft.Win32.RegistryKey regKey = RegistryAccess.CurrentUser.CreateSubKey(@"Software\Dorbenia\");
                regKey.SetValue("Version", version);
                regKey.Close();
            }
        }

        /// <summary>
        /// Get DB Connection From Registry
        /// </summary>
        public static DatabaseConnection GetConnectionFromRegistry()
        {
            // Returns null when neither store holds settings, otherwise a populated
            // DatabaseConnection. Unlike the writers, a missing DontUseSystemRegistry setting
            // falls back to the registry here instead of throwing.
            DatabaseConnection databaseConnection = new DatabaseConnection();
            if (System.Configuration.ConfigurationManager.AppSettings["DontUseSystemRegistry"] != null && bool.Parse(System.Configuration.ConfigurationManager.AppSettings["DontUseSystemRegistry"]))
            {
                DatabaseRegistryConfigurationEntity databaseRegistryConfigurationEntity = GetDatabaseRegistryObject();
                if (databaseRegistryConfigurationEntity != null)
                {
                    // The stored numbers are cast without range checks, so a number outside the
                    // enums becomes an undefined enum value.
                    databaseConnection.DatabaseProvider = (DatabaseProvider)databaseRegistryConfigurationEntity.DatabaseProvider;
                    databaseConnection.AuthenticationType = (AuthenticationType)databaseRegistryConfigurationEntity.AuthenticationType;
                    databaseConnection.HostName = databaseRegistryConfigurationEntity.HostName;
                    databaseConnection.UserId = databaseRegistryConfigurationEntity.UserId;
                    // Decrypt reverses the Encrypt applied by WriteConnectionToRegistry.
                    databaseConnection.Password = EncryptionOperations.Decrypt(databaseRegistryConfigurationEntity.Password);
                    databaseConnection.DatabaseName = databaseRegistryConfigurationEntity.DatabaseName;

                }
                else
                {
                    databaseConnection = null;
                }
            }
            else
            {
                // The key depends on RegistryVersionNumber, so single-user and multi-user
                // processes read different connections.
                Microsoft.Win32.RegistryKey regKey = RegistryAccess.CurrentUser.OpenSubKey(string.Format("Software\\Dorbenia\\{0}\\SqlserverConnection", RegistryVersionNumber));

                if (regKey != null)
                {
                    // When databaseProvider is absent, the provider defaults to the full SQL
                    // Server provider.
                    if (regKey.GetValue("databaseProvider") != null)
                    {
                        databaseConnection.DatabaseProvider = (DatabaseProvider)short.Parse(regKey.GetValue("databaseProvider").ToString());
                    }
                    else
                    {
                        databaseConnection.DatabaseProvider = DatabaseProvider.SQLServerDatabase;
                    }

                    // Unboxes the stored DWORD directly. A missing value is null and the cast
                    // throws, and a value stored as a string fails the unboxing.
                    databaseConnection.AuthenticationType = (AuthenticationType)regKey.GetValue("authenticationType");
                    databaseConnection.HostName = Convert.ToString(regKey.GetValue("hostName"));
                    databaseConnection.UserId = Convert.ToString(regKey.GetValue("userId"));
                    // Convert.ToString gives an empty string for a missing value before it is
                    // decrypted.
                    databaseConnection.Password = EncryptionOperations.Decrypt(Convert.ToString(regKey.GetValue("password")));
                    databaseConnection.DatabaseName = Convert.ToString(regKey.GetValue("databaseName"));
                }
                else
                {
                    databaseConnection = null;
                }

                if (regKey != null)
                {
                    regKey.Close();
                }
            }
            return databaseConnection;
        }
        /// <summary>
        /// Get DB Connection From Registry
        /// </summary>
        public static DatabaseConnection GetSingleUserConnectionFromRegistry()
        {
            // Same as GetConnectionFromRegistry, except the registry branch always reads the
            // single-user key. The file branch is identical because the file store has no per-mode
            // split.
            DatabaseConnection databaseConnection = new DatabaseConnection();
            if (System.Configuration.ConfigurationManager.AppSettings["DontUseSystemRegistry"] != null && bool.Parse(System.Configuration.ConfigurationManager.AppSettings["DontUseSystemRegistry"]))
            {
                DatabaseRegistryConfigurationEntity databaseRegistryConfigurationEntity = GetDatabaseRegistryObject();
                if (databaseRegistryConfigurationEntity != null)
                {
                    databaseConnection.DatabaseProvider = (DatabaseProvider)databaseRegistryConfigurationEntity.DatabaseProvider;
                    databaseConnection.AuthenticationType = (AuthenticationType)databaseRegistryConfigurationEntity.AuthenticationType;
                    databaseConnection.HostName = databaseRegistryConfigurationEntity.HostName;
                    databaseConnection.UserId = databaseRegistryConfigurationEntity.UserId;
                    databaseConnection.Password = EncryptionOperations.Decrypt(databaseRegistryConfigurationEntity.Password);
                    databaseConnection.DatabaseName = databaseRegistryConfigurationEntity.DatabaseName;
                }
                else
                {
                    databaseConnection = null;
                }
            }
            else
            {
                // Uses SingleUserRegistryName directly instead of RegistryVersionNumber.
                Microsoft.Win32.RegistryKey regKey = RegistryAccess.CurrentUser.OpenSubKey(string.Format("Software\\Dorbenia\\{0}\\SqlserverConnection", SingleUserRegistryName));

                if (regKey != null)
                {
                    if (regKey.GetValue("databaseProvider") != null)
                    {
                        databaseConnection.DatabaseProvider = (DatabaseProvider)short.Parse(regKey.GetValue("databaseProvider").ToString());
                    }
                    else
                    {
                        databaseConnection.DatabaseProvider = DatabaseProvider.SQLServerDatabase;
                    }

                    databaseConnection.AuthenticationType = (AuthenticationType)regKey.GetValue("authenticationType");
                    databaseConnection.HostName = Convert.ToString(regKey.GetValue("hostName"));
                    databaseConnection.UserId = Convert.ToString(regKey.GetValue("userId"));
                    databaseConnection.Password = EncryptionOperations.Decrypt(Convert.ToString(regKey.GetValue("password")));
                    databaseConnection.DatabaseName = Convert.ToString(regKey.GetValue("databaseName"));
                }
                else
                {
                    databaseConnection = null;
                }

                if (regKey != null)
                {
                    regKey.Close();
                }
            }
            return databaseConnection;
        }

        /// <summary>
        /// Get Connection String From Registry For A Version
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static string GetConnectionFromRegistry(string version)
        {
            // Builds a connection string for the settings stored under the given version subkey
            // name and returns an empty string when nothing is stored. The version argument is
            // used only in registry mode; file mode reads the single settings file.
            string ConnectionString = string.Empty;
            DatabaseConnection databaseConnection = new DatabaseConnection();
            if (bool.Parse(System.Configuration.ConfigurationManager.AppSettings["DontUseSystemRegistry"]))
            {
                DatabaseRegistryConfigurationEntity databaseRegistryConfigurationEntity = GetDatabaseRegistryObject();
                if (databaseRegistryConfigurationEntity != null)
                {
                    databaseConnection.DatabaseProvider = (DatabaseProvider)databaseRegistryConfigurationEntity.DatabaseProvider;
                    databaseConnection.AuthenticationType = (AuthenticationType)databaseRegistryConfigurationEntity.AuthenticationType;
                    databaseConnection.HostName = databaseRegistryConfigurationEntity.HostName;
                    databaseConnection.UserId = databaseRegistryConfigurationEntity.UserId;
                    databaseConnection.Password = EncryptionOperations.Decrypt(databaseRegistryConfigurationEntity.Password);
                    databaseConnection.DatabaseName = databaseRegistryConfigurationEntity.DatabaseName;

                    // For the full SQL Server provider, Windows authentication uses integrated
                    // security; otherwise the user id and the decrypted password are embedded in
                    // the string. Unlike GetConnectionString, no Connection Timeout is added.
                    if (databaseConnection.DatabaseProvider == DatabaseProvider.SQLServerDatabase)
                    {
                        if (databaseConnection.AuthenticationType == AuthenticationType.Windows)
                        {
                            ConnectionString = string.Format(@"data source={0};initial catalog={1};integrated security=True;", databaseConnection.HostName, databaseConnection.DatabaseName);
                        }
                        else
                        {
                            ConnectionString = string.Format(@"data source={0};initial catalog={1};User Id={2}; Password={3}", databaseConnection.HostName, databaseConnection.DatabaseName, databaseConnection.UserId, databaseConnection.Password);
                        }
                    }
                    else
                    {
                        // For the compact provider, DatabaseName is the data source (a database
                        // file path for SqlCe), HostName and UserId are ignored, and the size cap
                        // is fixed at 4000 MB.
                        ConnectionString = string.Format(@"Data Source={0};Password={1};Max Database Size=4000;Persist Security Info=True;", databaseConnection.DatabaseName, databaseConnection.Password);
                    }
                }
                else
                {
                    databaseConnection = null;
                }

            }
            else
            {
                // The key path uses the caller's version name, such as one returned by
                // GetDatabaseKeys, rather than RegistryVersionNumber.
                Microsoft.Win32.RegistryKey regKey = RegistryAccess.CurrentUser.OpenSubKey(string.Format("Software\\Dorbenia\\{0}\\SqlserverConnection", version));

                if (regKey != null)
                {
                    if (regKey.GetValue("databaseProvider") != null)
                    {
                        databaseConnection.DatabaseProvider = (DatabaseProvider)short.Parse(regKey.GetValue("databaseProvider").ToString());
                    }
                    else
                    {
                        // Missing provider values default to the full provider, as in the other
                        // readers.
                        databaseConnection.DatabaseProvider = DatabaseProvider.SQLServerDatabase;
                    }

                    databaseConnection.AuthenticationType = (AuthenticationType)regKey.GetValue("authenticationType");
                    databaseConnection.HostName = Convert.ToString(regKey.GetValue("hostName"));
                    databaseConnection.UserId = Convert.ToString(regKey.GetValue("userId"));
                    databaseConnection.Password = EncryptionOperations.Decrypt(Convert.ToString(regKey.GetValue("password")));
                    databaseConnection.DatabaseName = Convert.ToString(regKey.GetValue("databaseName"));

                    if (databaseConnection.DatabaseProvider == DatabaseProvider.SQLServerDatabase)
                    {
                        if (databaseConnection.AuthenticationType == AuthenticationType.Windows)
                        {
                            ConnectionString = string.Format(@"data source={0};initial catalog={1};integrated security=True;", databaseConnection.HostName, databaseConnection.DatabaseName);
                        }
                        else
                        {
                            ConnectionString = string.Format(@"data source={0};initial catalog={1};User Id={2}; Password={3}", databaseConnection.HostName, databaseConnection.DatabaseName, databaseConnection.UserId, databaseConnection.Password);
                        }
                    }
                    else
                    {
                        ConnectionString = string.Format(@"Data Source={0};Password={1};Max Database Size=4000;Persist Security Info=True;", databaseConnection.DatabaseName, databaseConnection.Password);
                    }
                }
                else
                {
                    databaseConnection = null;
                }

                if (regKey != null)
                {
                    regKey.Close();
                }
            }
            return ConnectionString;
        }

        /// <summary>
        /// Get DB Connection String
        /// </summary>
        /// <returns></returns>
        public static string GetConnectionString()
        {
            // Loads the settings through GetConnectionFromRegistry, so it follows the same store
            // and mode selection and returns empty where that returns null.
            DatabaseConnection databaseConnection = GetConnectionFromRegistry();

            if (databaseConnection != null)
            {
                string ConnectionString = string.Empty;

                // Same layout as the versioned overload, plus Connection Timeout=45 seconds and,
                // for SQL authentication, Persist Security Info=True. Example: host srv, catalog
                // acc and Windows authentication give "data source=srv;initial
                // catalog=acc;integrated security=True;Connection Timeout=45;".
                if (databaseConnection.DatabaseProvider == DatabaseProvider.SQLServerDatabase)
                {
                    if (databaseConnection.AuthenticationType == AuthenticationType.Windows)
                    {
                        ConnectionString = string.Format(@"data source={0};initial catalog={1};integrated security=True;Connection Timeout=45;", databaseConnection.HostName, databaseConnection.DatabaseName);
                    }
                    else
                    {
                        ConnectionString = string.Format(@"data source={0};initial catalog={1};User Id={2}; Password={3};Persist Security Info=True;Connection Timeout=45;", databaseConnection.HostName, databaseConnection.DatabaseName, databaseConnection.UserId, databaseConnection.Password);
                    }
                }
                else
                {
                    // The compact string is the same as in the versioned overload: the file path
                    // from DatabaseName plus the password.
                    ConnectionString = string.Format(@"Data Source={0};Password={1};Max Database Size=4000;Persist Security Info=True;", databaseConnection.DatabaseName, databaseConnection.Password);
                }
                return ConnectionString;
            }
            return string.Empty;
        }

        /// <summary>
        /// Get DB Connection Object
        /// </summary>
        /// <returns></returns>
        public static IDbConnection GetDbConnectionObject()
        {
            // Reads the settings here to pick the connection type; GetConnectionString reads them
            // again to build the string.
            DatabaseConnection databaseConnection = GetConnectionFromRegistry();

            if (databaseConnection != null)
            {
                if (databaseConnection.DatabaseProvider == DatabaseProvider.SQLServerDatabase)
                {
                    // The connection is returned unopened, and the caller owns it and must dispose
                    // it.
                    return new SqlServerProvider.SqlConnection(GetConnectionString());
                }
                else
                {
                    return new SqlServerCeProvider.SqlCeConnection(GetConnectionString());
                }
            }
            // Null when neither store holds settings.
            return null;
        }

        #endregion

        #region Validate DB Connection

        /// <summary>
        /// Validate DB Connection
        /// </summary>
        /// <returns></returns>
        public static string IsValidConnection(DatabaseProvider databaseProvider, AuthenticationType authType, string hostName, string userId, string password, string database)
        {
            // Builds the string from the arguments, not from stored settings, and saves nothing.
            // It returns the string when a test open succeeds and an empty string otherwise.
            string ConnectionString = string.Empty;
            string ConnectionStringToCheck = string.Empty;

            // Any exception, such as an unreachable host, a rejected login or a missing compact
            // file, is caught and reported as an empty string.
            try
            {
                if (databaseProvider == DatabaseProvider.SQLServerDatabase)
                {
                    // For Windows authentication, userId and password are not used.
                    if (authType == RegistryOperations.AuthenticationType.Windows)
                    {
                        ConnectionStringToCheck = string.Format(@"data source={0};initial catalog={1};integrated security=True;", hostName, database);
                    }
                    else
                    {
                        ConnectionStringToCheck = string.Format(@"data source={0};initial catalog={1};User Id={2}; Password={3}", hostName, database, userId, password);
                    }

                    // The open is the test; using disposes the connection even when Open throws.
                    using (SqlConnection sqlConnection = new SqlConnection(ConnectionStringToCheck))
                    {
                        sqlConnection.Open();
                        sqlConnection.Close();
                    }

                    ConnectionString = ConnectionStringToCheck;
                }
                else
                {
                    // In the compact branch, the database argument is the data source; hostName
                    // and userId are not used.
                    ConnectionStringToCheck = string.Format(@"Data Source={0};Password={1};Max Database Size=4000;Persist Security Info=True;", database, password);

                    using (SqlServerCeProvider.SqlCeConnection sqlConnection = new SqlServerCeProvider.SqlCeConnection(ConnectionStringToCheck))
                    {
                        sqlConnection.Open();
                        sqlConnection.Close();
                    }

                    ConnectionString = ConnectionStringToCheck;
                }
            }
            catch
            {
                ConnectionString = string.Empty;
            }

            return ConnectionString;
        }

        #endregion

        #region Enum

        /// <summary>
        /// The numeric values are persisted as a registry DWORD and a file int, so renumbering them
        /// breaks settings that are already stored.
        /// </summary>
        public enum AuthenticationType
        {
            SQLServer = 1,
            Windows = 2
        }

        /// <summary>
        /// Persisted as a short. 1 is also the default the registry readers assume when
        /// databaseProvider is absent.
        /// </summary>
        public enum DatabaseProvider
        {
            SQLServerDatabase = 1,
            SqlCompactDatabase = 2
        }

        #endregion
    }

    /// <summary>
    /// The XML-serialized shape of the file store. XmlSerializer turns public property names into
    /// element names, so renaming a property stops existing files from filling it. The enums are
    /// kept as plain numbers and cast in RegistryOperations.
    /// </summary>
    [Serializable]
    public class DatabaseRegistryConfigurationEntity
    {
        public short DatabaseProvider { get; set; }
        public int AuthenticationType { get; set; }
        public string HostName { get; set; }
        public string UserId { get; set; }
        /// <summary>
        /// Holds the encrypted form produced by EncryptionOperations.Encrypt, never the plain
        /// password.
        /// </summary>
        public string Password { get; set; }
        public string DatabaseName { get; set; }
        /// <summary>
        /// Shares the file with the connection fields; both writers load the file first to preserve
        /// the other part.
        /// </summary>
        public string Version { get; set; }
    }
    /// <summary>
    /// Serialize Object
    /// </summary>
    public class SerializeObject
    {
        /// <summary>
        /// Writes the object as XML to fileName and creates the parent directory first; a null
        /// object writes nothing. Serializing into memory before saving means the file is written
        /// only after serialization has fully succeeded.
        /// </summary>
        public void Serialize<T>(T serializableObject, string fileName)
        {
            if (serializableObject == null)
            {
                return;
            }
            // A bare file name gives an empty directory part, which Directory.CreateDirectory
            // rejects with an exception.
            string dirpath = Path.GetDirectoryName(fileName);
            if (!Directory.Exists(dirpath))
            {
                Directory.CreateDirectory(dirpath);
            }

            try
            {
                var xmlDocument = new System.Xml.XmlDocument();
                // Uses the runtime type, so a derived instance is serialized with its own extra
                // members.
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(serializableObject.GetType());
                using (var stream = new MemoryStream())
                {
                    serializer.Serialize(stream, serializableObject);
                    stream.Position = 0;
                    xmlDocument.Load(stream);
                    xmlDocument.Save(fileName);
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Serialize Object
        /// </summary>
        /// <param name="serializableObject"></param>
        /// <returns></returns>
        public string Serialize<T>(T serializableObject)
        {
            // Returns the XML as text, or an empty string for null. StringWriter reports UTF-16,
            // so the XML declaration names utf-16.
            if (serializableObject == null)
            {
                return string.Empty;
            }

            try
            {
                var xmlDocument = new System.Xml.XmlDocument();
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(serializableObject.GetType());
                using (StringWriter sw = new StringWriter())
                {
                    serializer.Serialize(sw, serializableObject);
                    return sw.ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Descrialize an Object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public T DeSerialize<T>(string fileName)
        {
            // A null or empty name returns default(T), which is null for reference types such as
            // the entity.
            if (string.IsNullOrEmpty(fileName))
            {
                return default(T);
            }
            string fileContents = string.Empty;
            Object deserializedObject = default(T);
            try
            {
                var xmlDocument = new System.Xml.XmlDocument();
                // With a null XmlResolver, no external DTDs or entities are fetched while the file
                // loads.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(fileName);
                // Parses the loaded document's text again through a reader that prohibits DTDs, so
                // a file containing a DTD fails with an exception.
                using (StringReader stringReader = new StringReader(xmlDocument.OuterXml))
                {
                    var xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
                    using (System.Xml.XmlReader reader = new System.Xml.XmlTextReader(stringReader) { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null })
                    {
                        // XmlSerializer throws InvalidOperationException when the XML does not
                        // match T, and the catch rethrows it to the caller.
                        deserializedObject = (T)xmlSerializer.Deserialize(reader);
                        reader.Close();
                    }
                    stringReader.Close();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return (T)deserializedObject;
        }

        /// <summary>
        /// Descrialize an Object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xmlContent"></param>
        /// <returns></returns>
        public T DeSerialize<T>(string xmlContent, bool isString)
        {
            // Parses xmlContent directly instead of reading a file. The isString flag is not read;
            // it only gives this overload a signature distinct from DeSerialize<T>(string).
            if (string.IsNullOrEmpty(xmlContent))
            {
                return default(T);
            }
            string fileContents = string.Empty;
            Object deserializedObject = default(T);
            try
            {
                using (StringReader stringReader = new StringReader(xmlContent))
                {
                    var xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
                    using (System.Xml.XmlReader reader = new System.Xml.XmlTextReader(stringReader) { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null })
                    {
                        deserializedObject = (T)xmlSerializer.Deserialize(reader);
                        reader.Close();
                    }
                    stringReader.Close();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return (T)deserializedObject;
        }
    }
}
