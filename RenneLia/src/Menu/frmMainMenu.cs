using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EasyTabs;
using Melrobex.ErrorLogging;
using RenneLia.Business;
using RenneLia.CompanyDialogs;
using RenneLia.Configurations;
using RenneLia.CoreControls.OtherControls;
using RenneLia.Enums;
using RenneLia.EventArguments;
using RenneLia.Utility.ImportExcelData;
using RenneLia.Utility.ImportExportExcelData.ExcelUserControls;
using RenneLia.Utility.UpgradeDatabase;
using RenneLia.BaseDialogs;
using RenneLia.Common;
using RenneLia.UI;

namespace RenneLia.Menu
{
    public partial class frmMainMenu : BaseMenuWindowForm
    {
        #region Variables

        /// <summary>
        /// The background worker load configuration
        /// </summary>
        BackgroundWorker backgroundWorkerLoadConfig;

        /// <summary>
        /// The background worker check database version
        /// </summary>
        BackgroundWorker backgroundWorkerCheckDBVersion;

        private bool showAllMenuFirstTime = true;

        private bool showLogin = true;

        /// <summary>
        /// The install prerequisites control
        /// </summary>
        ctlInstallPrerequisites installPrerequisitesControl;

        /// <summary>
        /// The database version
        /// </summary>
        private string databaseVersion = string.Empty;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="frmMainMenu"/> class.
        /// </summary>
        public frmMainMenu()
        {
            InitializeComponent();

            backgroundWorkerCheckDBVersion = new BackgroundWorker();

            DonotConfirmForClose = true;

            Text = "LorraDor";

            // All three initial buttons start hidden; VerifyConditionToActivateMenu decides which
            // one to show.
            btnLogin.Visible = false;
            btnInitDBConfigurations.Visible = false; ;
            btnInitialCreateCompany.Visible = false;

            CompanyLoadCompleted += frmCompanyLoad_LoadCompleted;

            backgroundWorkerCheckDBVersion.DoWork += backgroundWorkerCheckDBVersion_DoWork;

            backgroundWorkerCheckDBVersion.RunWorkerCompleted += backgroundWorkerCheckDBVersion_RunWorkerCompleted;

            backgroundWorkerLoadConfig = new BackgroundWorker();

            backgroundWorkerLoadConfig.DoWork += backgroundWorkerLoadConfig_DoWork;

            // The designer leaves the splash hidden, so it is shown here and stays up until the
            // company load completes.
            panelSplash.Visible = true;

            panelMain.Visible = false;
        }

        #endregion

        #region Global Events

        /// <summary>
        /// Handles the DoWork event of the backgroundWorkerLoadConfig control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DoWorkEventArgs"/> instance containing the event data.</param>
        void backgroundWorkerLoadConfig_DoWork(object sender, DoWorkEventArgs e)
        {
            frmMainEntryMenu.LoadAllConfigurations();
        }

        /// <summary>
        /// Handles the RunWorkerCompleted event of the backgroundWorkerCheckDBVersion control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        void backgroundWorkerCheckDBVersion_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If the version query failed, no upgrade is tried from this path.
            if (e.Error == null)
            {
                Version localVersion = Assembly.GetExecutingAssembly().GetName().Version;

                // Major, Minor and Build are joined without separators, so version 2.6.0 becomes
                // "260" and 2.4.1 becomes "241", the same digit form as the Version numbers of the
                // upgrade scripts.
                string currentLocalVersion = string.Format("{0}{1}{2}", localVersion.Major, localVersion.Minor, localVersion.Build);

                // An empty database version means no upgrade from this path.
                if (!string.IsNullOrEmpty(databaseVersion))
                {
                    // Dots are removed before parsing, so "2.4.1" compares as 241; any other
                    // non-digit character makes long.Parse throw.
                    UpgradeDatabase(long.Parse(databaseVersion.Replace(".", string.Empty)), currentLocalVersion);
                }
            }
        }

        /// <summary>
        /// Handles the DoWork event of the backgroundWorkerCheckDBVersion control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DoWorkEventArgs"/> instance containing the event data.</param>
        void backgroundWorkerCheckDBVersion_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; the value is only read in the RunWorkerCompleted handler,
            // after this method has returned.
            databaseVersion = new Common.Utility.DirectQueryExecuter().GetDatabaseVersion();
        }

        /// <summary>
        /// Shows the backup.
        /// </summary>
        public static void ShowBackup()
        {
            // Static so it can be called without an instance; the tab goes into the shared window
            // and is selected at once.
            TitleBarTab newTab = new TitleBarTab(clsUIGlobalVariables.Window)
            {
                Content = new Utility.BackupRestoreDB.frmBackup() { WindowState = FormWindowState.Maximized },
                ShowCloseButton = true
            };
            clsUIGlobalVariables.Window.Tabs.Add(newTab);
            clsUIGlobalVariables.Window.SelectedTab = newTab;
        }

        /// <summary>
        /// Sets the splash position.
        /// </summary>
        private void SetSplashPosition()
        {
            // Integer centring: with Width 1255 and a splash width of 257 this gives 627 - 128 =
            // 499.
            panelSplash.Left = Width / 2 - panelSplash.Width / 2;
            panelSplash.Top = Height / 2 - panelSplash.Height / 2;
            panelSplash.BringToFront();
        }

        /// <summary>
        /// Removes the splash.
        /// </summary>
        private void RemoveSplash()
        {
            panelMain.Visible = true;
            panelSplash.Visible = false;
        }

        /// <summary>
        /// Sets the initial panel position.
        /// </summary>
        private void SetInitialPanelPosition()
        {
            pnlInitialConfigurations.Left = Width / 2 - pnlInitialConfigurations.Width / 2;
        }

        /// <summary>
        /// Shows the restore.
        /// </summary>
        private void ShowRestore()
        {
            TitleBarTab newTab = new TitleBarTab(clsUIGlobalVariables.Window)
            {
                Content = new Utility.BackupRestoreDB.frmRestore() { WindowState = FormWindowState.Maximized },
                ShowCloseButton = true
            };
            clsUIGlobalVariables.Window.Tabs.Add(newTab);
            clsUIGlobalVariables.Window.SelectedTab = newTab;

            // Unlike backup, restore closes this form after the restore tab is opened.
            Close();
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Handles the LoadCompleted event of the frmCompanyLoad control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        void frmCompanyLoad_LoadCompleted(object sender, EventArgs e)
        {
            Refresh();

            HideMessage();

            // The button and panel state is set before the splash is removed, so the main panel
            // first appears already in the right state.
            VerifyConditionToActivateMenu(e);

            RemoveSplash();

            Version localVersion = Assembly.GetExecutingAssembly().GetName().Version;

            string currentLocalVersion = string.Format("{0}{1}{2}", localVersion.Major, localVersion.Minor, localVersion.Build);

            bool isUpgradeRequired = false;

            if (UpgradeOperations.IsUpgradeRequired(currentLocalVersion))
            {
                string dbVersion = RegistryOperations.GetInstalledVersion().Replace(".", string.Empty);

                // An empty installed version is treated as 0, which keeps every script in the
                // filter below.
                isUpgradeRequired = UpgradeDatabase(long.Parse(!string.IsNullOrEmpty(dbVersion) ? dbVersion : "0"), currentLocalVersion);
            }

            // The background version check runs only when no upgrade was done here; the IsBusy
            // guard is needed because RunWorkerAsync throws while the worker is still running.
            if (!backgroundWorkerCheckDBVersion.IsBusy && !isUpgradeRequired)
            {
                backgroundWorkerCheckDBVersion.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Upgrades the database.
        /// </summary>
        /// <param name="oldVersion">The old version.</param>
        /// <param name="currentVersion">The current version.</param>
        /// <returns></returns>
        private bool UpgradeDatabase(long oldVersion, string currentVersion)
        {
            List<UpgradeDatabaseEntity> dataList = new List<UpgradeDatabaseEntity>();

            DatabaseConnection connection = RegistryOperations.GetConnectionFromRegistry();

            if (connection != null && connection.DatabaseProvider == RegistryOperations.DatabaseProvider.SQLServerDatabase)
            {
            }
            else if (connection != null && connection.DatabaseProvider == RegistryOperations.DatabaseProvider.SqlCompactDatabase)
            {
                // Each Version uses the joined Major, Minor and Build digits and the list is kept
                // in ascending order; a new script needs a Version in the same form.
                dataList.Add(new UpgradeDatabaseEntity() { Version = 201, DBScript = RenneLia.DBResource.SqlCE201 });
                dataList.Add(new UpgradeDatabaseEntity() { Version = 220, DBScript = RenneLia.DBResource.SqlCE220 });
                dataList.Add(new UpgradeDatabaseEntity() { Version = 230, DBScript = RenneLia.DBResource.SqlCE230 });
                dataList.Add(new UpgradeDatabaseEntity() { Version = 240, DBScript = RenneLia.DBResource.SqlCE240 });
                dataList.Add(new UpgradeDatabaseEntity() { Version = 241, DBScript = RenneLia.DBResource.SqlCE241 });
                dataList.Add(new UpgradeDatabaseEntity() { Version = 242, DBScript = RenneLia.DBResource.SqlCE242 });
                dataList.Add(new UpgradeDatabaseEntity() { Version = 243, DBScript = RenneLia.DBResource.SqlCE243 });
                dataList.Add(new UpgradeDatabaseEntity() { Version = 245, DBScript = RenneLia.DBResource.SqlCE245 });
                dataList.Add(new UpgradeDatabaseEntity() { Version = 250, DBScript = RenneLia.DBResource.SqlCE250 });
                dataList.Add(new UpgradeDatabaseEntity() { Version = 260, DBScript = RenneLia.DBResource.SqlCE260 });
            }

            // If the old version has more digits than the current one, every script runs;
            // otherwise only scripts whose Version is at or above the old version run, so the
            // script matching the old version is applied again. For old 241 and current "260" that
            // is 241, 242, 243, 245, 250 and 260; for old 2410 against "260" it is all ten; for
            // old 0 it is also all ten.
            List<UpgradeDatabaseEntity> upgradeDatabase = oldVersion.ToString().Length > currentVersion.Length ? dataList.ToList() : dataList.Where(w => w.Version >= oldVersion).ToList();

            bool isUpgraded = new UpgradeOperations().UpgradeDatabase(currentVersion, upgradeDatabase);

            if (isUpgraded)
            {
                // Deleting the menu file after a successful upgrade makes btnMain_Click write a
                // new one, because it only writes the file when none exists.
                MenuXMLWriter.DeleteMenu();
            }
            return isUpgraded;
        }

        /// <summary>
        /// Shows the create business.
        /// </summary>
        private void ShowCreateBusiness()
        {
            panelMain.Enabled = false;
            btnLogin.Visible = false;
            btnInitDBConfigurations.Visible = false; ;
            btnInitialCreateCompany.Visible = true;

            panelMainButtons.Enabled = false;

            RemoveSplash();

            ShowMessage(Common.Resources.GistResource.CreateACompanyToProceed);
        }

        /// <summary>
        /// Shows to configure database.
        /// </summary>
        private void ShowToConfigureDatabase()
        {
            btnInitDBConfigurations.Visible = true;

            // The prerequisites control appears only in the database setup state; ShowAllMenu
            // hides it again.
            ShowInstallPreRequisitesSoftwares();

            btnInitialCreateCompany.Visible = false;
            panelMain.Enabled = false;
            btnLogin.Visible = false;

            RemoveSplash();

            ShowMessage(Common.Resources.GistResource.DatabaseConfigurationNotFound);
        }

        /// <summary>
        /// Shows to login.
        /// </summary>
        private void ShowToLogin()
        {
            panelMain.Enabled = false;
            btnLogin.Visible = true;
            btnInitialCreateCompany.Visible = false;

            panelMainButtons.Enabled = true;

            ShowMessage(Common.Resources.GistResource.LoginToProceed);

            // Opening the login window immediately also clears showLogin through btnLogin_Click.
            btnLogin_Click(this, new EventArgs());
        }

        /// <summary>
        /// Shows all menu.
        /// </summary>
        private void ShowAllMenu()
        {
            HideMessage();

            panelMainButtons.Enabled = true;

            btnInitDBConfigurations.Visible = false;
            btnInitialCreateCompany.Visible = false;

            if (installPrerequisitesControl != null)
            {
                installPrerequisitesControl.Visible = false;
            }

            panelMain.Enabled = true;

            panelMain.Enabled = true;
            btnLogin.Visible = false;
            btnLogin.Enabled = true;
        }

        /// <summary>
        /// Verifys the condition to activate menu.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void VerifyConditionToActivateMenu(EventArgs e)
        {
            string connectionString = RegistryOperations.GetConnectionString();

            // With no connection string, none of the business or user checks below are made.
            if (string.IsNullOrEmpty(connectionString))
            {
                ShowToConfigureDatabase();
                return;
            }

            // Business set without a user leads to login, both set lead to the full menu, and
            // neither set leads to company creation or database setup. A user without a business
            // matches no branch and leaves the screen as it is.
            if (GlobalVariables.BusinessId != Guid.Empty && GlobalVariables.UserId == Guid.Empty)
            {
                ShowToLogin();
                btnLogin.Focus();
            }
            else if (GlobalVariables.BusinessId != Guid.Empty && GlobalVariables.UserId != Guid.Empty)
            {
                ShowAllMenu();
            }
            else if (!string.IsNullOrEmpty(connectionString) && GlobalVariables.BusinessId == Guid.Empty && GlobalVariables.UserId == Guid.Empty)
            {
                // The event data is only checked for an error when it is
                // RunWorkerCompletedEventArgs; an error there sends the user to database setup
                // instead of company creation.
                RunWorkerCompletedEventArgs runWorkerCompletedEventArgs = e as RunWorkerCompletedEventArgs;

                if (runWorkerCompletedEventArgs != null && runWorkerCompletedEventArgs.Error != null)
                {
                    ShowToConfigureDatabase();
                }
                else
                {
                    ShowCreateBusiness();
                    btnInitialCreateCompany.Focus();
                }
            }
        }

        /// <summary>
        /// Handles the Enter event of the frmMainMenu control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void frmMainMenu_Enter(object sender, EventArgs e)
        {
            SetSplashPosition();

            SetInitialPanelPosition();

            panelMain.Left = Width / 2 - panelMain.Width / 2;

            // showLogin is cleared once the login window has been opened, so later Enter events do
            // not open it again.
            if (GlobalVariables.BusinessId != Guid.Empty && GlobalVariables.UserId == Guid.Empty && showLogin)
            {
                ShowToLogin();
                btnLogin.Focus();
            }
            else if (GlobalVariables.BusinessId != Guid.Empty && GlobalVariables.UserId != Guid.Empty)
            {
                ShowAllMenu();

                // Focus moves to btnMain only the first time the full menu is shown, so later
                // Enter events leave the user's focus where it is.
                if (showAllMenuFirstTime)
                {
                    showAllMenuFirstTime = false;

                    panelMainButtons.Focus();
                    btnMain.Focus();
                }
            }
        }

        /// <summary>
        /// Handles the KeyDown event of the frmMainMenu control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs" /> instance containing the event data.</param>
        private void frmMainMenu_KeyDown(object sender, KeyEventArgs e)
        {
            // Function keys work only while the main buttons are enabled; Escape always closes the
            // form. KeyPreview is set in the designer so the form sees these keys before its child
            // controls do.
            if (panelMainButtons.Enabled)
            {
                switch (e.KeyCode)
                {
                    case Keys.F2:

                        btnMain_Click(sender, e);

                        break;

                    case Keys.F3:

                        btnFinancialYear_Click(sender, e);

                        break;

                    case Keys.F4:

                        // F4 goes through btnInitDBConfigurations_Click, which also hides the
                        // initial Configure Database button. A logged-in user who is not the
                        // admin is refused first.
                        if (Convert.ToInt16(GlobalVariables.UserRole) != 0 && GlobalVariables.UserRole != Role.Admin)
                        {
                            ShowMessage(btnMain, Common.Resources.GistResource.UnAuthoriseTitle, Common.Resources.GistResource.UnAuthorisedMsg, MessageBoxIcon.Asterisk);
                            break;
                        }
                        btnInitDBConfigurations_Click(sender, e);

                        break;

                    case Keys.F5:

                        btnBusiness_Click(sender, e);

                        break;

                    case Keys.Escape:

                        btnExit_Click(sender, e);

                        break;
                }
            }
            else
            {
                if (e.KeyCode == Keys.Escape)
                {
                    btnExit_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Handles the Load event of the frmMainMenu control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void frmMainMenu_Load(object sender, EventArgs e)
        {
            SetSplashPosition();
        }

        /// <summary>
        /// Handles the FormClosed event of the frmMainMenu control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FormClosedEventArgs" /> instance containing the event data.</param>
        private void frmMainMenu_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells the window manager that the main menu instance is gone.
            clsWindowManager.WindowClosed(clsWindowManager.WindowInstances.MainMenu);
        }

        /// <summary>
        /// BTNs the business_ click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnBusiness_Click(object sender, EventArgs e)
        {
            // Business settings are for administrators only; the initial Create Company button
            // uses btnCompany_Click, which has no role check and is used before any login.
            if (GlobalVariables.UserRole != Role.Admin)
            {
                ShowMessage(btnMain, Common.Resources.GistResource.UnAuthoriseTitle, Common.Resources.GistResource.UnAuthorisedMsg, MessageBoxIcon.Asterisk);
                return;
            }

            AddUpdateBusiness();
        }

        private void AddUpdateBusiness()
        {
            frmBusiness frmBusiness = (frmBusiness)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Company, true, false);

            if (GlobalVariables.BusinessId != Guid.Empty)
            {
                frmBusiness.LoadSavedCompany(GlobalVariables.BusinessId);
            }

            frmBusiness.FormClosedCompleted += businessAndDBConfig_FormClosedCompleted;
        }

        void businessAndDBConfig_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            // The handler removes itself, so opening the same window again does not stack
            // handlers.
            e.Form.FormClosedCompleted -= businessAndDBConfig_FormClosedCompleted;
        }

        /// <summary>
        /// BTNs the exit_ click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// BTNs the login_ click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Cleared before opening so that frmMainMenu_Enter stops opening the login window on
            // its own.
            showLogin = false;
            clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.Login, true, false);
        }

        /// <summary>
        /// BTNs the configure database_ click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnConfigureDatabase_Click(object sender, EventArgs e)
        {
            if (GlobalVariables.UserRole != Role.Admin)
            {
                ShowMessage(btnMain, Common.Resources.GistResource.UnAuthoriseTitle, Common.Resources.GistResource.UnAuthorisedMsg, MessageBoxIcon.Asterisk);
                return;
            }

            ConfigureDatabase();
        }

        private void ConfigureDatabase()
        {
            frmDatabaseConfigurations frmDatabaseConfigurations = (frmDatabaseConfigurations)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.DatabaseConfigurations, true, false);

            frmDatabaseConfigurations.FormClosedCompleted += businessAndDBConfig_FormClosedCompleted;
        }

        /// <summary>
        /// BTNs the company_ click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnCompany_Click(object sender, EventArgs e)
        {
            AddUpdateBusiness();
        }

        /// <summary>
        /// BTNs the main_ click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnMain_Click(object sender, EventArgs e)
        {
            // Configurations load in the background without being awaited, so the main entry
            // window can open before loading ends; IsBusy keeps a second click from starting the
            // worker twice.
            if (!backgroundWorkerLoadConfig.IsBusy)
            {
                backgroundWorkerLoadConfig.RunWorkerAsync();
            }

            // The closed-year message only informs the user; the main entry window still opens
            // afterwards.
            if (GlobalVariables.IsClosedYear)
            {
                ShowMessage(btnMain, Common.Resources.GistResource.FinancialYearCloseTitle, Common.Resources.GistResource.FinancialYearCloseMessage, MessageBoxIcon.Asterisk);
            }

            // There is one menu file per business, named by its BusinessId under the configured
            // menu folder.
            string menuLoad = Path.Combine(Common.Settings.SettingVariables.SystemSettings.MenuFilePath, GlobalVariables.BusinessId.ToString());

            if (!File.Exists(menuLoad))
            {
                MenuXMLWriter menuWriter = new MenuXMLWriter(false);

                menuWriter.WriteMenu();
            }

            frmMainEntryMenu frmMainEntryMenu = (frmMainEntryMenu)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.MainEntry, true, false);
        }

        /// <summary>
        /// BTNs the financial year_ click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnFinancialYear_Click(object sender, EventArgs e)
        {
            if (GlobalVariables.UserRole != Role.Admin)
            {
                ShowMessage(btnMain, Common.Resources.GistResource.UnAuthoriseTitle, Common.Resources.GistResource.UnAuthorisedMsg, MessageBoxIcon.Asterisk);
                return;
            }

            frmFinancialYear frmFinancialYear = (frmFinancialYear)clsWindowManager.OpenWindow(clsWindowManager.WindowInstances.FinancialYear, true, false);
        }

        /// <summary>
        /// BTNs the update online_ click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnUpdateOnline_Click(object sender, EventArgs e)
        {
            string currentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            string updateOnlineFile = Path.Combine(currentDirectory, "OnlineUpdater.exe");

            if (File.Exists(updateOnlineFile))
            {
                // This form closes only when the updater file was found and started.
                Process process = Process.Start(updateOnlineFile);

                Close();
            }
        }

        /// <summary>
        /// BTNs the contact us_ click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnContactUs_Click(object sender, EventArgs e)
        {
            Process.Start(@"http://www.product-home.example/");
        }

        /// <summary>
        /// BTNs the import_ click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            new frmImportMain(GlobalVariables.BusinessName).ShowDialog();
        }

        /// <summary>
        /// BTNs the backup_ click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            ShowBackup();
        }

        /// <summary>
        /// BTNs the restore_ click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            ShowRestore();
        }

        /// <summary>
        /// BTNs the init connection configurations_ click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnInitDBConfigurations_Click(object sender, EventArgs e)
        {
            btnInitDBConfigurations.Visible = false;
            ConfigureDatabase();
        }

        /// <summary>
        /// Handles the Click event of the btnErrorLogs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnErrorLogs_Click(object sender, EventArgs e)
        {
            // Starting a folder path opens it in the shell; nothing happens when the folder is
            // missing.
            if (Directory.Exists(ErrorLogger.ErrorPath))
            {
                Process.Start(ErrorLogger.ErrorPath);
            }
        }

        /// <summary>
        /// Shows the install pre requisites softwares.
        /// </summary>
        private void ShowInstallPreRequisitesSoftwares()
        {
            // The control is created and added once, then only moved and brought to the front on
            // later calls.
            if (installPrerequisitesControl == null)
            {
                installPrerequisitesControl = new ctlInstallPrerequisites()
                {
                    Visible = true
                };

                Controls.Add(installPrerequisitesControl);
            }

            // Kept 50 px from the right edge, with its top placed three of its own heights above
            // the bottom edge.
            installPrerequisitesControl.Left = Width - installPrerequisitesControl.Width - 50;
            installPrerequisitesControl.Top = Height - installPrerequisitesControl.Height * 3;
            installPrerequisitesControl.BringToFront();
        }

        /// <summary>
        /// Handles the Click event of the btnExport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            new frmExcelExportWizard(GlobalVariables.BusinessName).ShowDialog();
        }

        #endregion
    }
}
