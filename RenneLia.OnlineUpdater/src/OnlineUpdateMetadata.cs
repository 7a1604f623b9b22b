using System;
using System.Data;
using System.IO;
using System.Net;
using System.Reflection;

namespace RenneLia.OnlineUpdater
{
    /// <summary>
    /// The newest version named by the update metadata (AppSetting LorraDorMetadata): the XML read by
    /// the main program's UpgradeManager, with the tables Versions, Upgrade and SQLSE or SQLSERVER.
    /// </summary>
    public class OnlineUpdateMetadata
    {
        public int UpgradeVersionId { get; private set; }
        public string UpgradeVersionTitle { get; private set; }
        public string UpgradeDetails { get; private set; }
        public string DownloadUrl { get; private set; }

        /// <summary>
        /// Reads the metadata; the download file name is taken relative to the metadata address.
        /// </summary>
        public static OnlineUpdateMetadata Read(string metadataUrl, bool isSingleUser)
        {
            OnlineUpdateMetadata metadata = new OnlineUpdateMetadata();
            using (WebClient client = new WebClient())
            using (DataSet dataSet = new DataSet())
            {
                dataSet.ReadXml(new StringReader(client.DownloadString(metadataUrl)));
                DataRow version = dataSet.Tables["Versions"].Rows[0];
                string major = Convert.ToString(version["MajorVersion"]);
                string minor = Convert.ToString(version["MinorVersion"]);
                string revision = Convert.ToString(version["Revision"]);
                // The same rule as UpgradeManager: the three parts written one after another.
                metadata.UpgradeVersionId = Convert.ToInt32(major + minor + revision);
                metadata.UpgradeVersionTitle = string.Format("NEW UPGRADE {0}.{1}.{2} IS AVAILABLE", major, minor, revision);
                foreach (DataRow upgrade in dataSet.Tables["Upgrade"].Select("Versions_Id=" + version["Versions_Id"]))
                {
                    foreach (DataRow file in dataSet.Tables[isSingleUser ? "SQLSE" : "SQLSERVER"].Select("Upgrade_Id=" + upgrade["Upgrade_Id"]))
                    {
                        metadata.UpgradeDetails = Convert.ToString(file["UpgradeDetails"]).Trim();
                        metadata.DownloadUrl = new Uri(new Uri(metadataUrl), Convert.ToString(file["DownloadFileName"])).AbsoluteUri;
                    }
                }
            }
            return metadata;
        }

        /// <summary>
        /// The installed version, written as frmHome writes it (Major, Minor, Build), of the main
        /// program beside this updater.
        /// </summary>
        public static int GetInstalledVersionId(string directory)
        {
            string mainProgram = Path.Combine(directory, "RenneLia.exe");
            if (!File.Exists(mainProgram))
            {
                mainProgram = Path.Combine(directory, "RenneLia.dll");
            }
            if (!File.Exists(mainProgram))
            {
                return 0;
            }
            Version version = AssemblyName.GetAssemblyName(mainProgram).Version;
            return Convert.ToInt32(string.Format("{0}{1}{2}", version.Major, version.Minor, version.Build));
        }

        public bool IsNewerThan(int installedVersionId)
        {
            return installedVersionId < UpgradeVersionId && !string.IsNullOrEmpty(DownloadUrl);
        }
    }
}
