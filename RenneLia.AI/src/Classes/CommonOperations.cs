/*
 * Keeps a per-user settings folder under the roaming application-data directory, with a settings
 * file in it that holds a generated Guid. The static constructor creates the folder and file on
 * first use of the class, and GetUniqueId reads the Guid back from that file, so later calls
 * return the same value. GetURL is a separate string helper.
 */
using RenneLia.AI.DAL;
using RenneLia.AI.Entities;
using RenneLia.Common;
using System;
using System.IO;

namespace RenneLia.AI.Classes
{
    public class CommonOperations
    {
        public const string DefaultJupyterFileName = "SalesForecast";
        public const string ConfigFileName = "AI.obj";
        public static string SettingPath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Gist", "AI");
            }
        }

        /// <summary>
        /// Reading either constant does not run this constructor, because const values are compiled
        /// into the calling code; reading SettingPath or calling a method does run it.
        /// </summary>
        static CommonOperations()
        {
            if (!Directory.Exists(SettingPath))
                Directory.CreateDirectory(SettingPath);

            SettingsEntity entity;
            SerializeObject serObject = new SerializeObject();
            var configPath = Path.Combine(SettingPath, ConfigFileName);

            if (!File.Exists(configPath))
            {
                entity = new SettingsEntity
                {
                    UniqueId = Guid.NewGuid()
                };
                serObject.Serialize(entity, configPath);
            }
        }

        public static string GetURL(string url)
        {
            if (!url.EndsWith("/"))
                url = url + "/";

            return url;
        }

        public static Guid GetUniqueId()
        {
            SerializeObject serObject = new SerializeObject();
            var configPath = Path.Combine(SettingPath, ConfigFileName);
            return serObject.DeSerialize<SettingsEntity>(configPath).UniqueId;
        }
    }
}
