using System;
using System.Collections.Generic;
using System.IO;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;

namespace RenneLia.Menu
{
    /// <summary>
    /// Caches menus per installation: one main menu file, plus one submenu file per business named
    /// by the business id, all under the configured menu folder.
    /// </summary>
    public class MenuXMLWriter
    {

        /// <summary>
        /// Variable used to determine whether menus file should be written to disk even if it already exists
        /// </summary>
        private bool overWriteFile;

        public MenuXMLWriter(bool forceOverWrite)
        {
            this.overWriteFile = forceOverWrite;
        }

        /// <summary>
        /// Write menus to a specified file
        /// </summary>
        public void WriteMenu()
        {
            WriteEntryMenu();
            WriteSubmenu();
        }

        /// <summary>
        /// Write the main menu to a file
        /// </summary>
        private void WriteEntryMenu()
        {
            // The menu is fetched before the existence check, so the query runs even when the file
            // is kept.
            List<EntryMenuEntity> entryMenu = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetEntryMenu();
            string filePath = Path.Combine(SettingVariables.SystemSettings.MenuFilePath, SettingVariables.SystemSettings.EntryMenuFileName);
            if (!File.Exists(filePath) || this.overWriteFile)
            {
                // Created here so the first write works after DeleteMenu removed the folder.
                if (!Directory.Exists(SettingVariables.SystemSettings.MenuFilePath))
                {
                    Directory.CreateDirectory(SettingVariables.SystemSettings.MenuFilePath);
                }
                SerializeObject so = new SerializeObject();
                so.Serialize<List<EntryMenuEntity>>(entryMenu, filePath);
            }
        }

        /// <summary>
        /// Write submenus of main menus to a file
        /// </summary>
        private void WriteSubmenu()
        {
            Guid businessId = GlobalVariables.BusinessId;
            List<SubMenuEntity> submenu = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetSubMenu((short)8);
            // The file has no extension and is keyed only by business, so submenus of another user
            // or year for the same business reuse this file unless overwriting.
            string filePath = Path.Combine(SettingVariables.SystemSettings.MenuFilePath, businessId.ToString());
            if (!File.Exists(filePath) || this.overWriteFile)
            {
                if (!Directory.Exists(SettingVariables.SystemSettings.MenuFilePath))
                {
                    Directory.CreateDirectory(SettingVariables.SystemSettings.MenuFilePath);
                }
                SerializeObject so = new SerializeObject();
                so.Serialize<List<SubMenuEntity>>(submenu, filePath);
            }
        }

        /// <summary>
        /// Delete the menu path directory
        /// </summary>
        public static void DeleteMenu()
        {
            if (Directory.Exists(SettingVariables.SystemSettings.MenuFilePath))
            {
                // Recursive delete removes every business's submenu file as well as the main menu.
                Directory.Delete(SettingVariables.SystemSettings.MenuFilePath, true);
            }
        }
    }
}
