/*
 * Derives the local configuration layout from a single root: the current user's application-data
 * folder plus a "Gist" subfolder, fixed in the constructor. Folder properties append a subfolder
 * name to that root. File properties append a file name to a folder property, so changing the root
 * moves every derived path with it. Some members return only a bare file name and leave the caller
 * to pick the folder. Nothing here creates directories or checks that they exist.
 */
namespace RenneLia.Common.Settings
{
    using System;
    using System.IO;

    public class SystemSettings
    {
        #region Fields

        /// <summary>
        /// Assigned only through the private setter, from the constructor.
        /// </summary>
        private string settingPath;

        #endregion

        #region Constructor

        public SystemSettings()
        {
            // For example, if the ApplicationData folder is R, the root becomes R\Gist on Windows
            // and DatabaseConnectionFileName becomes R\Gist\config.obj.
            this.SettingPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Gist");
        }

        #endregion

        #region Properties

        public string SettingPath
        {
            get
            {
                return this.settingPath;
            }

            // With a private setter, the root cannot be changed once the object is built.
            private set
            {
                this.settingPath = value;
            }
        }

        public string PrintedBarcodeHistoryFilePath
        {
            get
            {
                // The Barcode folder also holds PrintedBarcodeHistoryFileName and
                // BarcodeMarginSettingFile below.
                return Path.Combine(this.SettingPath, "Barcode");
            }
        }

        public string MWSPath
        {
            get
            {
                return Path.Combine(this.SettingPath, "MWS");
            }
        }

        public string MWSFilePath
        {
            get
            {
                // Nested one level deeper than MWSPath: root\MWS\Configuration.
                return Path.Combine(this.MWSPath, "Configuration");
            }
        }

        public string ChatSettingPath
        {
            get
            {
                // The three-part Combine yields a full file path, root\Chat\Settings.xml, not a
                // folder.
                return Path.Combine(SettingPath, "Chat", "Settings.xml");
            }
        }

        public string MLSettingPath
        {
            get
            {
                return Path.Combine(this.SettingPath, "AI");
            }
        }

        public string AIUploadConfigFileName
        {
            get
            {
                // Only a bare file name; a caller must combine it with a folder.
                return "UploadConfig.obj";
            }
        }

        public string PrintedBarcodeHistoryFileName
        {
            get
            {
                return Path.Combine(PrintedBarcodeHistoryFilePath, "PrintedBarcode.obj");
            }
        }
        public string BarcodeMarginSettingFile
        {
            get
            {
                return Path.Combine(PrintedBarcodeHistoryFilePath, "BarcodeMarginSetting.obj");
            }
        }

        public string MenuFilePath
        {
            get
            {
                return Path.Combine(this.SettingPath, "Menu");
            }
        }

        public string DatabaseConnectionPath
        {
            get
            {
                return Path.Combine(SettingPath, "DBConfig");
            }
        }

        public string AttachedDatabaseConfigPath
        {
            get
            {
                // Lives inside the DBConfig folder, whereas DatabaseConnectionFileName sits
                // directly under the root.
                return Path.Combine(DatabaseConnectionPath, "AttachedDatabase.obj");
            }
        }

        public string DatabaseConnectionFileName
        {
            get
            {
                // Placed at root\config.obj, not under DatabaseConnectionPath.
                return Path.Combine(SettingPath, "config.obj");
            }
        }

        public string EntryMenuFileName
        {
            get
            {
                // Only a bare file name, with no directory attached.
                return "EntryMenu.obj";
            }
        }

        public string ReportSettingPath
        {
            get
            {
                return Path.Combine(SettingPath, "ReportSettings");
            }
        }

        public string HardwareSettingsPath 
        {
            get
            {
                return Path.Combine(SettingPath, "HardwareSettings");
            }
        }

        public string ScreenFileName
        {
            get
            {
                // Like ReportSettingFileName, DotmetrixFileName and the two report names below,
                // this returns only a file name, and the caller supplies the folder.
                return "Screen.obj";
            }
        }

        public string ReportSettingFileName
        {
            get
            {
                return "Setting.obj";
            }
        }

        public string DotmetrixFileName
        {
            get
            {
                return "dotmetrix.obj";
            }
        }

        public string CustomSalesInvoiceFileName
        {
            get
            {
                return "_CustomizedSalesInvoice.rdlc";
            }
        }

        public string ChequePrintingFileName
        {
            get
            {
                return "ChequePrinting.rdlc";
            }
        }

        public string BackupHistoryPath
        {
            get
            {
                return Path.Combine(this.SettingPath, "Backup");
            }
        }

        public string BackupHistoryFileName
        {
            get
            {
                // Gives root\Backup\Backup.History.
                return Path.Combine(BackupHistoryPath, "Backup.History");
            }
        }

        public string BuyerCategorySettingPath
        {
            get
            {
                return System.IO.Path.Combine(SettingPath, "BuyerCategorySetting");
            }
        }
        #endregion
    }
}
