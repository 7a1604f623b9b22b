/*
 * Checks a configured metadata address for a newer application release, and upgrades the local
 * database by handing the embedded SQL scripts for its provider to UpgradeOperations.
 * CheckAutoUpgrade downloads XML into a DataSet and follows one chain of links: from the first
 * Versions row, by Versions_Id to Upgrade rows, then by Upgrade_Id to rows of the provider table.
 * The result comes back in an OnlineAutoUpgradeEntity, and any exception only sets its IsError
 * flag. UpgradeDatabase reads the connection from the registry to choose the SQL Server or SQL
 * Compact script list, filters it against the old version, runs it, and on success calls
 * MenuXMLWriter.DeleteMenu.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

using RenneLia.Common;
using RenneLia.Menu;
using RenneLia.Utility.UpgradeDatabase;
using System.Configuration;

namespace RenneLia.Classes
{
    /// <summary>
    /// Holds no state, so each call builds its own WebClient, DataSet and script list, and
    /// instances can be created freely per use.
    /// </summary>
    public class UpgradeManager
    {
        /// <summary>
        /// isSingleUser picks which provider table supplies the download details: true reads SQLSE,
        /// false reads SQLSERVER. The method never throws to the caller; it returns the entity with
        /// whatever fields were filled before any failure.
        /// </summary>
        public OnlineAutoUpgradeEntity CheckAutoUpgrade(bool isSingleUser)
        {
            // Created outside the try block so that the catch can flag it and the same object is
            // returned on both the success and the failure path.
            OnlineAutoUpgradeEntity onlineAutoUpgrade = new OnlineAutoUpgradeEntity();

            try
            {
                // The using block disposes the WebClient whether the download succeeds or throws.
                using (WebClient client = new WebClient())
                {
                string xml = string.Empty;
                // Sends the current Windows user's credentials, so the download also works where
                // the metadata host requires integrated authentication.
                client.UseDefaultCredentials = true;
                // The address comes from the LorraDorMetadata app setting; if that key is absent
                // the address is null, DownloadString throws, and the catch below sets IsError.
                // Network and HTTP errors end the same way.
                xml = client.DownloadString(ConfigurationManager.AppSettings["LorraDorMetadata"]);

                // An empty response is not an error: the entity is returned with all fields unset
                // and IsError still false, which callers can't tell apart from "no upgrade data".
                if (!string.IsNullOrEmpty(xml))
                {
                    // ReadXml takes a stream here, so the downloaded text is turned back into
                    // UTF-8 bytes in memory rather than written to disk.
                    using (MemoryStream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)))
                    {
                        using (DataSet dataSet = new DataSet())
                        {
                            // For nested XML elements, DataSet inference creates one table per
                            // element and adds parent key columns such as Versions_Id and
                            // Upgrade_Id; the Select filters below depend on those columns.
                            dataSet.ReadXml(stream);

                            // When the XML yields no tables, nothing is filled and IsError stays
                            // false, the same outcome as an empty response.
                            if (dataSet != null && dataSet.Tables != null && dataSet.Tables.Count > 0)
                            {
                                // Looking up a missing table by name gives null, and the first
                                // access to its rows then throws; the catch reports that as
                                // IsError rather than as a missing upgrade.
                                DataTable dataTableVersion = dataSet.Tables["Versions"];
                                DataTable dataTableUpgrade = dataSet.Tables["Upgrade"];
                                // Only one provider table is read per call, so a single-user
                                // install never sees SQLSERVER details, and a multi-user install
                                // never sees SQLSE details.
                                DataTable dataTableSQLSE = dataSet.Tables[(isSingleUser ? "SQLSE" : "SQLSERVER")];

                                // Only the first Versions row is used; if the table has no rows,
                                // Rows[0] throws and the result is flagged as an error.
                                string versionsId = Convert.ToString(dataTableVersion.Rows[0]["Versions_Id"]);
                                string majorVerison = Convert.ToString(dataTableVersion.Rows[0]["MajorVersion"]);
                                string minorVersion = Convert.ToString(dataTableVersion.Rows[0]["MinorVersion"]);
                                string revision = Convert.ToString(dataTableVersion.Rows[0]["Revision"]);

                                // The version number is built by joining the three parts as text
                                // before parsing. Major 6, minor 0, revision 0 gives "600" and
                                // then 600, but major 5, minor 10, revision 2 gives 5102. A
                                // non-numeric part makes Convert.ToInt32 throw, which ends in
                                // IsError.
                                onlineAutoUpgrade.UpgradeVersionId = Convert.ToInt32(majorVerison + minorVersion + revision);
                                // The title keeps the dotted form of the same parts, so it stays
                                // readable even when the joined number does not.
                                onlineAutoUpgrade.UpgradeVersionTitle = string.Format("NEW UPGRADE {0}.{1}.{2} IS AVAILABLE", majorVerison, minorVersion, revision);

                                // versionsId is placed into the filter text unquoted, so the
                                // comparison works when the inferred column value is numeric text.
                                foreach (DataRow upgradeDataRecord in dataTableUpgrade.Select("Versions_Id=" + versionsId))
                                {
                                    string upgradeId = Convert.ToString(upgradeDataRecord["Upgrade_Id"]);

                                    // Each matching provider row overwrites all five fields, so
                                    // when several rows match, the last one processed decides the
                                    // values. When none match, the file fields stay null while the
                                    // version title and id are already set.
                                    foreach (DataRow sqlDataRecord in dataTableSQLSE.Select("Upgrade_Id=" + upgradeId))
                                    {
                                        // FileDetails repeats the name and size in one display
                                        // string, and FileName and FileSize carry them separately
                                        // for later use.
                                        onlineAutoUpgrade.FileDetails = string.Format("File Name: {0} Size: {1}", sqlDataRecord["DownloadFileName"], sqlDataRecord["DownloadSize"]);
                                        // Trim removes the whitespace that surrounds element text
                                        // when the XML is indented.
                                        onlineAutoUpgrade.UpgradeDetails = Convert.ToString(sqlDataRecord["UpgradeDetails"]).Trim();
                                        onlineAutoUpgrade.FileName = Convert.ToString(sqlDataRecord["DownloadFileName"]);
                                        onlineAutoUpgrade.FileSize = Convert.ToString(sqlDataRecord["DownloadSize"]);
                                        // Copied as text from the metadata without any checking in
                                        // this method.
                                        onlineAutoUpgrade.CommandPostDownload = Convert.ToString(sqlDataRecord["CommandPostDownload"]);
                                    }
                                }
                            }
                        }
                    }
                }
                }
            }
            catch (Exception)
            {
                // Every exception type is swallowed here; fields assigned before the failure keep
                // their values, so callers should check IsError first.
                onlineAutoUpgrade.IsError = true;
            }

            // A non-null entity is always returned, whichever path is taken.
            return onlineAutoUpgrade;
        }

        /// <summary>
        /// Delegates to CompanySqlHelperBAL, so the format of the returned version string is
        /// whatever that method produces.
        /// </summary>
        public string GetDatabaseVersionToUpgrade()
        {
            return new RenneLia.BAL.SqlHelper.CompanySqlHelperBAL().GetDatabaseVersion();
        }

        /// <summary>
        /// oldVersion selects which scripts run, and currentVersion is passed on to
        /// UpgradeOperations unchanged. currentVersion must not be null, because its Length is read
        /// below outside any try block. Returns the success flag from UpgradeOperations.
        /// </summary>
        public bool UpgradeDatabase(long oldVersion, string currentVersion)
        {
            // Stays empty when the registry connection is null or names another provider; in that
            // case UpgradeOperations is still called, with an empty list.
            List<UpgradeDatabaseEntity> upgradeVersions = new List<UpgradeDatabaseEntity>();

            // The provider stored with the saved connection decides which set of embedded scripts
            // applies, since the SQL Server and SQL Compact scripts are separate resources.
            DatabaseConnection connection = RegistryOperations.GetConnectionFromRegistry();

            #region SQlSvr

            // Entries are listed in ascending Version order, and the Where filter below keeps that
            // order. A new script is added as one more entry at the end, with its Version number
            // and its DBResource member.
            if (connection != null && connection.DatabaseProvider == RegistryOperations.DatabaseProvider.SQLServerDatabase)
            {
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 328, DBScript = DBResource.SqlSvr328 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 329, DBScript = DBResource.SqlSvr329 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 330, DBScript = DBResource.SqlSvr330 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 331, DBScript = DBResource.SqlSvr331 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 332, DBScript = DBResource.SqlSvr332 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 333, DBScript = DBResource.SqlSvr333 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 334, DBScript = DBResource.SqlSvr334 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 335, DBScript = DBResource.SqlSvr335 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 336, DBScript = DBResource.SqlSvr336 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 337, DBScript = DBResource.SqlSvr337 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 338, DBScript = DBResource.SqlSvr338 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 410, DBScript = DBResource.SqlSvr410 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 411, DBScript = DBResource.SqlSvr411 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 412, DBScript = DBResource.SqlSvr412 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 413, DBScript = DBResource.SqlSvr413 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 414, DBScript = DBResource.SqlSvr414 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 415, DBScript = DBResource.SqlSvr415 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 416, DBScript = DBResource.SqlSvr416 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 417, DBScript = DBResource.SqlSvr417 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 418, DBScript = DBResource.SqlSvr418 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 419, DBScript = DBResource.SqlSvr419 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 420, DBScript = DBResource.SqlSvr420 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 421, DBScript = DBResource.SqlSvr421 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 422, DBScript = DBResource.SqlSvr422 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 423, DBScript = DBResource.SqlSvr423 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 424, DBScript = DBResource.SqlSvr424 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 425, DBScript = DBResource.SqlSvr425 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 426, DBScript = DBResource.SqlSvr426 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 427, DBScript = DBResource.SqlSvr427 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 428, DBScript = DBResource.SqlSvr428 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 429, DBScript = DBResource.SqlSvr429 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 430, DBScript = DBResource.SqlSvr430 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 431, DBScript = DBResource.SqlSvr431 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 432, DBScript = DBResource.SqlSvr432 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 433, DBScript = DBResource.SqlSvr433 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 434, DBScript = DBResource.SqlSvr434 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 435, DBScript = DBResource.SqlSvr435 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 436, DBScript = DBResource.SqlSvr436 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 437, DBScript = DBResource.SqlSvr437 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 438, DBScript = DBResource.SqlSvr438 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 439, DBScript = DBResource.SqlSvr439 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 440, DBScript = DBResource.SqlSvr440 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 451, DBScript = DBResource.SqlSvr451 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 452, DBScript = DBResource.SqlSvr452 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 453, DBScript = DBResource.SqlSvr453 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 454, DBScript = DBResource.SqlSvr454 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 455, DBScript = DBResource.SqlSvr455 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 456, DBScript = DBResource.SqlSvr456 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 457, DBScript = DBResource.SqlSvr457 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 458, DBScript = DBResource.SqlSvr458 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 459, DBScript = DBResource.SqlSvr459 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 500, DBScript = DBResource.SqlSvr500 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 510, DBScript = DBResource.SqlSvr510 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 511, DBScript = DBResource.SqlSvr511 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 512, DBScript = DBResource.SqlSvr512 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 513, DBScript = DBResource.SqlSvr513 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 514, DBScript = DBResource.SqlSvr514 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 515, DBScript = DBResource.SqlSvr515 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 516, DBScript = DBResource.SqlSvr516 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 517, DBScript = DBResource.SqlSvr517 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 518, DBScript = DBResource.SqlSvr518 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 519, DBScript = DBResource.SqlSvr519 });
                // 600 is the highest SQL Server entry, so any oldVersion above it that passes the
                // length test below selects no scripts.
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 600, DBScript = DBResource.SqlSvr600 });
            }

            #endregion

            #region CE SQL

            else if (connection != null && connection.DatabaseProvider == RegistryOperations.DatabaseProvider.SqlCompactDatabase)
            {
                // The SQL Compact list starts at 272, with versions below 328 that have no SQL
                // Server counterpart, and it has no entry for 410. From 411 onward the two lists
                // hold the same versions.
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 272, DBScript = DBResource.SqlCE272 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 273, DBScript = DBResource.SqlCE273 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 276, DBScript = DBResource.SqlCE276 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 320, DBScript = DBResource.SqlCE320 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 321, DBScript = DBResource.SqlCE321 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 322, DBScript = DBResource.SqlCE322 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 323, DBScript = DBResource.SqlCE323 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 324, DBScript = DBResource.SqlCE324 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 326, DBScript = DBResource.SqlCE326 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 327, DBScript = DBResource.SqlCE327 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 328, DBScript = DBResource.SqlCE328 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 329, DBScript = DBResource.SqlCE329 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 330, DBScript = DBResource.SqlCE330 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 331, DBScript = DBResource.SqlCE331 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 332, DBScript = DBResource.SqlCE332 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 333, DBScript = DBResource.SqlCE333 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 334, DBScript = DBResource.SqlCE334 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 335, DBScript = DBResource.SqlCE335 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 336, DBScript = DBResource.SqlCE336 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 337, DBScript = DBResource.SqlCE337 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 338, DBScript = DBResource.SqlCE338 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 411, DBScript = DBResource.SqlCE411 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 412, DBScript = DBResource.SqlCE412 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 413, DBScript = DBResource.SqlCE413 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 414, DBScript = DBResource.SqlCE414 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 415, DBScript = DBResource.SqlCE415 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 416, DBScript = DBResource.SqlCE416 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 417, DBScript = DBResource.SqlCE417 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 418, DBScript = DBResource.SqlCE418 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 419, DBScript = DBResource.SqlCE419 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 420, DBScript = DBResource.SqlCE420 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 421, DBScript = DBResource.SqlCE421 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 422, DBScript = DBResource.SqlCE422 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 423, DBScript = DBResource.SqlCE423 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 424, DBScript = DBResource.SqlCE424 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 425, DBScript = DBResource.SqlCE425 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 426, DBScript = DBResource.SqlCE426 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 427, DBScript = DBResource.SqlCE427 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 428, DBScript = DBResource.SqlCE428 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 429, DBScript = DBResource.SqlCE429 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 430, DBScript = DBResource.SqlCE430 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 431, DBScript = DBResource.SqlCE431 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 432, DBScript = DBResource.SqlCE432 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 433, DBScript = DBResource.SqlCE433 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 434, DBScript = DBResource.SqlCE434 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 435, DBScript = DBResource.SqlCE435 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 436, DBScript = DBResource.SqlCE436 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 437, DBScript = DBResource.SqlCE437 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 438, DBScript = DBResource.SqlCE438 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 439, DBScript = DBResource.SqlCE439 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 440, DBScript = DBResource.SqlCE440 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 451, DBScript = DBResource.SqlCE451 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 452, DBScript = DBResource.SqlCE452 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 453, DBScript = DBResource.SqlCE453 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 454, DBScript = DBResource.SqlCE454 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 455, DBScript = DBResource.SqlCE455 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 456, DBScript = DBResource.SqlCE456 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 457, DBScript = DBResource.SqlCE457 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 458, DBScript = DBResource.SqlCE458 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 459, DBScript = DBResource.SqlCE459 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 500, DBScript = DBResource.SqlCE500 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 510, DBScript = DBResource.SqlCE510 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 511, DBScript = DBResource.SqlCE511 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 512, DBScript = DBResource.SqlCE512 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 513, DBScript = DBResource.SqlCE513 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 514, DBScript = DBResource.SqlCE514 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 515, DBScript = DBResource.SqlCE515 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 516, DBScript = DBResource.SqlCE516 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 517, DBScript = DBResource.SqlCE517 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 518, DBScript = DBResource.SqlCE518 });
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 519, DBScript = DBResource.SqlCE519 });
                // Both lists end at 600, so the two providers reach the same highest script
                // version.
                upgradeVersions.Add(new UpgradeDatabaseEntity() { Version = 600, DBScript = DBResource.SqlCE600 });
            }

            #endregion
            // Replaced in both branches below; the initial empty list is never used as is.
            List<UpgradeDatabaseEntity> lstUpgradeVersion = new List<UpgradeDatabaseEntity>();
            // Compares digit counts, not values. With oldVersion 5102 (four digits) and
            // currentVersion "600" (three characters), every script in the list is selected. With
            // oldVersion 515 and "600", the else branch is taken instead.
            if (oldVersion.ToString().Length > currentVersion.Length)
            {
                // ToList copies the list, so the chosen scripts are a separate list from
                // upgradeVersions.
                lstUpgradeVersion = upgradeVersions.ToList();
            }
            else
            { 
                 // Uses >=, so the script numbered the same as oldVersion is included. For
                 // oldVersion 515 this yields 515, 516, 517, 518, 519 and 600. For oldVersion 441
                 // it yields 451 onward, because no script lies between 440 and 451.
                 lstUpgradeVersion = upgradeVersions.Where(w => w.Version >= oldVersion).ToList();  
            }

            // How the scripts are applied, and how currentVersion is used, is decided inside
            // UpgradeOperations; this method only passes the filtered list along and reads its
            // result.
            bool success = new UpgradeOperations().UpgradeDatabase(currentVersion, lstUpgradeVersion);

            if (success)
            {
                // Called only after a successful upgrade; a failed upgrade leaves the menu
                // untouched.
                MenuXMLWriter.DeleteMenu();
            }

            return success;
        }
    }

    /// <summary>
    /// Filled by CheckAutoUpgrade. Every field can be unset on return, even when IsError is false.
    /// </summary>
    public class OnlineAutoUpgradeEntity
    {
        /// <summary>
        /// Dotted display text built from the Versions row, for example "NEW UPGRADE 6.0.0 IS
        /// AVAILABLE".
        /// </summary>
        public string UpgradeVersionTitle { get; set; }
        
        /// <summary>
        /// The joined digits of major, minor and revision, for example 600. It is 0 when the
        /// metadata was empty, held no tables, or failed before that step.
        /// </summary>
        public int UpgradeVersionId { get; set; }
                
        /// <summary>
        /// Taken from the last matching provider row's DownloadFileName, or null when no provider
        /// row matched.
        /// </summary>
        public string FileName { get; set; }
        
        /// <summary>
        /// Kept as the text found in the metadata; no unit or number parsing is applied here.
        /// </summary>
        public string FileSize { get; set; }
        
        /// <summary>
        /// Combined text of the file name and size from that same provider row.
        /// </summary>
        public string FileDetails { get; set; }
        
        /// <summary>
        /// Trimmed on assignment.
        /// </summary>
        public string UpgradeDetails { get; set; }
        
        /// <summary>
        /// Text copied from the CommandPostDownload column of the last matching provider row.
        /// </summary>
        public string CommandPostDownload { get; set; }
        
        /// <summary>
        /// Set to true only in the catch block of CheckAutoUpgrade. It stays false when no upgrade
        /// data is found, so it separates failures from an empty result.
        /// </summary>
        public bool IsError { get; set; }
    }
}
