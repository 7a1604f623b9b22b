/*
 * Drives the application's home screen, whose designer layout holds a splash panel, a strip of
 * first-run buttons and the main tile menu. The constructor starts a database version check and
 * loads screen settings while the splash shows. When the base class raises CompanyLoadCompleted,
 * VerifyConditionToActivateMenu uses the stored connection string and the global business and user
 * ids to pick one of four states: configure database, create company, log in, or full menu. The
 * tile handlers mostly check the user role, then open other windows through WindowManager or
 * launch external files. Several child windows report back through close events that re-run the
 * same state check.
 */
using EasyTabs;
using RenneLia.EventArguments;
using RenneLia.BaseDialogs;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Login;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using RenneLia.BAL.UserBAL;
using RenneLia.CompanyDialogs;
using System.Drawing.Drawing2D;
using System.Linq;
using RenneLia.Configurations;
using RenneLia.Utility.BackupRestoreDB;
using RenneLia.Controls;
using RenneLia.Classes;
using RenneLia.BusinessEntities;
using RenneLia.Properties;
using Resources = RenneLia.Common.Resources.GistResource;
using RenneLia.Business;
using System.Configuration;
using RenneLia.Utility.ImportExcelData;
using RenneLia.CommonUserControls;
using RenneLia.Utility.UpgradeDatabase;
using RenneLia.Utility.AddIns;


namespace RenneLia.Menu
{
    public partial class frmHome : BaseMenuWindowForm
    {
        #region Private Members

        /// <summary>
        /// Entry menu window opened by btnMain_Click; kept so its FormClosed handler can be
        /// detached again when it closes.
        /// </summary>
        private frmMainEntryMenu entryMenu;
        /// <summary>
        /// Login window from the last btnLogin_Click; LoginForm_LoginSuccessEvent unsubscribes from
        /// it through this field.
        /// </summary>
        private Login.frmLogin loginForm;
        /// <summary>
        /// Set to false after the first full-menu Enter, so focus moves to the F2 tile only once.
        /// </summary>
        private bool showAllMenuFirstTime = true;
        /// <summary>
        /// Written on a background thread by BackgroundWorkerDefaultLogin_DoWork; becomes empty
        /// when that lookup throws.
        /// </summary>
        private string loginId;
        /// <summary>
        /// Cleared by btnLogin_Click, so a later Enter event does not open the login window a
        /// second time while the user is still logged out.
        /// </summary>
        private bool showLogin = true;
        /// <summary>
        /// Filled by backgroundWorkerCheckDBVersion_DoWork and read in its completed handler; an
        /// empty value means no upgrade step runs there.
        /// </summary>
        private string databaseVersion = string.Empty;
        /// <summary>
        /// Set just before the form closes for an online update; frmMainMenu_FormClosed reads it to
        /// skip the upgrade prompt and the hide-and-log step.
        /// </summary>
        private bool isOnlineUpdateClick = false;
        /// <summary>
        /// Created on first use and then reused, so later clicks show the same installer dialog
        /// again.
        /// </summary>
        private Utility.AddIns.frmAddInsInstaller addInsInstallerForm;
        /// <summary>
        /// Created before CheckForDBUpgrade runs in the constructor, because both the synchronous
        /// upgrade and the background version check call it.
        /// </summary>
        private UpgradeManager upgradeManagerControl;
        /// <summary>
        /// Built on first click, added to this form's controls and wired once; later clicks only
        /// rebind and show it.
        /// </summary>
        private ctlAttachment attachmentControl;
        /// <summary>
        /// Set once the entry menu has been opened; nothing in this class clears it, so Update
        /// Online stays blocked for the rest of this form's life.
        /// </summary>
        private bool isMainMenuOpen = false;
        #endregion


        #region Costructor
        /// <summary>
        /// The order of steps matters: the upgrade manager and the version-check worker must exist
        /// before CheckForDBUpgrade, and every worker needs its handlers attached before any
        /// RunWorkerAsync call.
        /// </summary>
        public frmHome()
        {

            InitializeComponent();
            // Repeats the designer's None setting, so the fixed pixel positions used by the
            // centering code are not rescaled.
            AutoScaleMode = AutoScaleMode.None;
            upgradeManagerControl = new UpgradeManager(); ;
            backgroundWorkerCheckDBVersion = new BackgroundWorker();
            DonotConfirmForClose = true;

            this.Text = "LorraDor® (v6.0)";
            // The SingleUserMode app setting must hold "true" or "false"; bool.Parse throws on a
            // missing or other value, and that would stop the form from being built.
            lblSingleMultiUser.Text = bool.Parse(ConfigurationManager.AppSettings["SingleUserMode"]) ? "CE Version 6.0" : "MU Version 6.0";

            // Every first-run button starts hidden; VerifyConditionToActivateMenu later shows only
            // the ones that fit the detected state.
            btnLogin.Visible = false;
            btnInitDBConfigurations.Visible = false;
            lbRestoreBackup.Visible = false;
            btnInitialCreateCompany.Visible = false;




            // The base class raises this event when company loading ends; the handler is where the
            // home screen leaves the splash state.
            CompanyLoadCompleted += frmCompanyLoad_LoadCompleted;
            backgroundWorkerCheckDBVersion.DoWork += new DoWorkEventHandler(backgroundWorkerCheckDBVersion_DoWork);
            backgroundWorkerCheckDBVersion.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerCheckDBVersion_RunWorkerCompleted);
            // These workers are declared in the designer file but not created there, so they must
            // be built here before any handler uses them.
            backgroundWorkerLoadConfig = new BackgroundWorker();
            backgroundWorkerLoadConfig.DoWork += new DoWorkEventHandler(backgroundWorkerLoadConfig_DoWork);
            backgroundWorkerDefaultLogin = new BackgroundWorker();
            backgroundWorkerDefaultLogin.DoWork += new DoWorkEventHandler(this.BackgroundWorkerDefaultLogin_DoWork);
            // The splash is visible and the menu panel hidden until RemoveSplash swaps them.
            panelSplash.Visible = true;
            panelMain.Visible = false;
            pictureBoxLogo2.Visible = false;
            CheckForDBUpgrade();
            LoadHardwareConfigs();
        }

        /// <summary>
        /// Runs on a worker thread and looks up the first user id of the current business. Any
        /// exception is swallowed and the id becomes empty, so a failed lookup never reaches the UI
        /// thread.
        /// </summary>
        private void BackgroundWorkerDefaultLogin_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var lock_BAL = new LoginOperationsBAL();
                loginId = lock_BAL.GetFirstUserId(GlobalVariables.BusinessId);
                SyncServerLog.AddLogToServer("Login Screen Start");
            }
            catch
            {
                loginId = string.Empty;
            }
        }

        /// <summary>
        /// Replaces the designer's default footer images with two fixed images and places them side
        /// by side around the footer's center. With a 1370-wide footer and 80-wide images, the
        /// first starts at 685 - 40 = 645 and the second at 725.
        /// </summary>
        private void SetBusinessTypeImage()
        {
            BusinessTypeImage1.Image = RenneLia.Properties.Resources.Pharma_Injection;
            BusinessTypeImage2.Image = RenneLia.Properties.Resources.Pharma_Medicine_Tablets;
            BusinessTypeImage1.Visible = true;
            BusinessTypeImage2.Visible = true;


            BusinessTypeImage1.Left = (pnlFooterDetails.Width / 2) - BusinessTypeImage1.Width / 2;
            BusinessTypeImage2.Left = BusinessTypeImage1.Left + BusinessTypeImage1.Width;
        }

        /// <summary>
        /// Makes sure the hardware settings folder exists, then loads the saved screen-resolution
        /// settings into GlobalVariables, or a new default object when no file is there. Any
        /// exception is swallowed, and the global value is then left as it was.
        /// </summary>
        private void LoadHardwareConfigs()
        {
            try
            {
                var settings = new SystemSettings();
                var configfileName = System.IO.Path.Combine(settings.HardwareSettingsPath, settings.ScreenFileName);
                if (!Directory.Exists(settings.HardwareSettingsPath))
                {
                    Directory.CreateDirectory(settings.HardwareSettingsPath);
                }
                if (File.Exists(configfileName))
                {
                    GlobalVariables.ScreenResolutionConfig = new SerializeObject().DeSerialize<ScreenResolutionConfig>(configfileName);
                }
                else
                {
                    GlobalVariables.ScreenResolutionConfig = new ScreenResolutionConfig();
                }
            }
            catch
            {
                Console.WriteLine("Ignore error");
            }
        }

        #endregion


        #region background worker

        /// <summary>
        /// Runs on a worker thread so loading the entry menu's configuration does not block the UI
        /// thread while the entry menu opens.
        /// </summary>
        private void backgroundWorkerLoadConfig_DoWork(object sender, DoWorkEventArgs e)
        {

            frmMainEntryMenu.LoadAllConfigurations();
            SyncServerLog.AddLogToServer("Main Menu From Home Screen Clicked");
        }

        /// <summary>
        /// Runs after the version check; it does nothing when the worker threw. The assembly
        /// version is joined as Major, Minor and Build with no separator, so 6.0.12 becomes "6012".
        /// A database version such as "6.0.11" has its dots removed and becomes 6011 before it
        /// reaches UpgradeDatabase.
        /// </summary>
        private void backgroundWorkerCheckDBVersion_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                var versionInfo = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                if (!string.IsNullOrEmpty(databaseVersion))
                {
                    upgradeManagerControl.UpgradeDatabase(long.Parse(databaseVersion.Replace(".", string.Empty)), string.Format("{0}{1}{2}", versionInfo.Major, versionInfo.Minor, versionInfo.Build));
                }

                // The online-upgrade control is created only once and docked left in the footer;
                // BringToFront puts it first in docking order among the footer controls.
                if (onlineAutoUpgradeControl == null)
                {
                    onlineAutoUpgradeControl = new ctlOnlineAutoUpgrade(string.Format("{0}{1}{2}", versionInfo.Major, versionInfo.Minor, versionInfo.Build), bool.Parse(ConfigurationManager.AppSettings["SingleUserMode"]));
                    onlineAutoUpgradeControl.BackColor = BackColor;
                    onlineAutoUpgradeControl.Dock = DockStyle.Left;
                    pnlFooterDetails.Controls.Add(onlineAutoUpgradeControl);
                    onlineAutoUpgradeControl.BringToFront();
                }
            }

        }

        /// <summary>
        /// Only fetches the version on the worker thread; the upgrade itself runs in the completed
        /// handler on the UI thread.
        /// </summary>
        private void backgroundWorkerCheckDBVersion_DoWork(object sender, DoWorkEventArgs e)
        {
            databaseVersion = upgradeManagerControl.GetDatabaseVersionToUpgrade();
        }

        #endregion

        #region backup and restore operation
        /// <summary>
        /// Static so other windows can open the backup window; forceAutoBackup is passed through to
        /// WindowManager unchanged.
        /// </summary>
        public static void ShowBackup(bool forceAutoBackup = false)
        {
            var backupDB = (Utility.BackupRestoreDB.frmBackup)WindowManager.OpenWindow(WindowManager.WindowInstances.BackupDatabase, true, true, forceAutoBackup, false);
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Centers the splash on the primary screen's working area, not on the form. For example,
        /// on a 1366-wide area the 216-wide panel gets Left 683 - 108 = 575.
        /// </summary>
        private void SetSplashPosition()
        {

            panelSplash.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width / 2 - panelSplash.Width / 2;
            panelSplash.Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / 2 - panelSplash.Height / 2;
            pictureBoxLogo.Left = panelSplash.Width / 2 - pictureBoxLogo.Width / 2;
            panelSplash.BringToFront();
        }

        /// <summary>
        /// Shows the menu panel and hides the splash. Whether the menu tiles respond depends on the
        /// Enabled flags set by the state methods.
        /// </summary>
        private void RemoveSplash()
        {
            panelMain.Visible = true;
            panelSplash.Visible = false;
        }

        /// <summary>
        /// Centers the first-run strip horizontally on the form's current width.
        /// </summary>
        private void SetInitialPanelPosition()
        {
            pnlInitialConfigurations.Left = Width / 2 - pnlInitialConfigurations.Width / 2;
        }

        /// <summary>
        /// Opens the restore window and then closes the home screen.
        /// </summary>
        private void ShowRestore()
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.RestoreDatabase, true, false);
            Close();
        }

        /// <summary>
        /// Hides any pending message, then picks the screen state. The event args are passed on
        /// because VerifyConditionToActivateMenu checks them for a worker error.
        /// </summary>
        private void frmCompanyLoad_LoadCompleted(object sender, EventArgs e)
        {
            Refresh();
            HideMessage();
            VerifyConditionToActivateMenu(e);
            RemoveSplash();
        }

        /// <summary>
        /// Checks the exe version before the background check starts. An empty installed version
        /// from the registry is treated as 0, so every upgrade step is attempted. When
        /// UpgradeDatabase returns true, the background version check is not started at all.
        /// </summary>
        private void CheckForDBUpgrade()
        {
            var versionInfo = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            string exeFileVersion = string.Format("{0}{1}{2}", versionInfo.Major, versionInfo.Minor, versionInfo.Build);
            bool needToKillApp = false;
            if (UpgradeOperations.IsUpgradeRequired(exeFileVersion))
            {
                string installedVersion = RegistryOperations.GetInstalledVersion().Replace(".", string.Empty);
                needToKillApp = upgradeManagerControl.UpgradeDatabase(long.Parse(!string.IsNullOrEmpty(installedVersion) ? installedVersion : "0"), exeFileVersion);
            }
            if (!backgroundWorkerCheckDBVersion.IsBusy && !needToKillApp)
                backgroundWorkerCheckDBVersion.RunWorkerAsync();
        }


        /// <summary>
        /// First-run state with a database but no company: only Create Company is shown, and both
        /// the tile panel and the F-key tiles stay disabled.
        /// </summary>
        private void ShowCreateBusiness()
        {
            panelMain.Enabled = false;
            btnLogin.Visible = false;
            btnInitDBConfigurations.Visible = false;
            lbRestoreBackup.Visible = false;
            btnInitialCreateCompany.Visible = true;
            panelMainButtons.Enabled = false;
            RemoveSplash();
            ShowMessage(Resources.CreateACompanyToProceed);
        }


        /// <summary>
        /// State with no stored connection string: only Configure Database and the Restore Backup
        /// link are offered.
        /// </summary>
        private void ShowToConfigureDatabase()
        {
            btnInitDBConfigurations.Visible = true;
            lbRestoreBackup.Visible = true;
            btnInitialCreateCompany.Visible = false;
            panelMain.Enabled = false;
            btnLogin.Visible = false;
            RemoveSplash();
            ShowMessage(Resources.DatabaseConfigurationNotFound);
        }

        /// <summary>
        /// State with a business but no logged-in user. The F-key tiles are enabled while the lower
        /// tiles stay disabled, and the login window opens at once through btnLogin_Click.
        /// </summary>
        private void ShowToLogin()
        {
            panelMain.Enabled = false;
            btnLogin.Visible = true;
            btnInitialCreateCompany.Visible = false;
            panelMainButtons.Enabled = true;
            ShowMessage(Resources.LoginToProceed);

            if (WindowState != FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Maximized;
            }

            btnLogin_Click(this, new EventArgs());
        }

        /// <summary>
        /// Logged-in state: all first-run controls are hidden and both tile panels are enabled.
        /// </summary>
        private void ShowAllMenu()
        {
            HideMessage();
            panelMainButtons.Enabled = true;
            btnInitDBConfigurations.Visible = false;
            lbRestoreBackup.Visible = false;
            btnInitialCreateCompany.Visible = false;
            panelMain.Enabled = true;
            panelMain.Enabled = true;
            btnLogin.Visible = false;
            btnLogin.Enabled=true;
        }

        /// <summary>
        /// Picks the screen state in a fixed order: no connection string, then business without
        /// user, then business with user, then neither id. In that last case, a worker error
        /// carried in e sends the user to database configuration instead of company creation.
        /// </summary>
        private void VerifyConditionToActivateMenu(EventArgs e)
        {
            var connectionString = RegistryOperations.GetConnectionString();
            if (string.IsNullOrEmpty(connectionString))
            {
                ShowToConfigureDatabase();
                return;
            }
            if (GlobalVariables.BusinessId != Guid.Empty && GlobalVariables.UserId == Guid.Empty)
            {
                ShowToLogin();
                btnLogin.Focus();
            }

            else if (GlobalVariables.BusinessId != Guid.Empty && GlobalVariables.UserId != Guid.Empty)
            {
                // Puts the second logo 5 pixels above the menu panel, centered over the title.
                // With the designer values (panel top 153, logo height 127) the logo top is 21.
                pictureBoxLogo2.Top = panelMain.Top - pictureBoxLogo2.Height - 5;
                pictureBoxLogo2.Left = lblMainMenuTitle.Left + panelMain.Left + lblMainMenuTitle.Width / 2 - pictureBoxLogo2.Width / 2;
                pictureBoxLogo2.Visible = true;

                ShowAllMenu();
            }
            else if (!string.IsNullOrEmpty(connectionString) && GlobalVariables.BusinessId == Guid.Empty && GlobalVariables.UserId == Guid.Empty)
            {
                var ee = e as RunWorkerCompletedEventArgs;
                if (ee != null && ee.Error != null)
                {
                    ShowToConfigureDatabase();
                    return;
                }
                ShowCreateBusiness();
                btnInitialCreateCompany.Focus();
            }

        }

        #endregion

        #region Form Events
        /// <summary>
        /// Sizes the form to the primary working area and re-centers the panels each time the form
        /// is entered. With a 749-high, 1370-wide form, panelMain.Top = 374 - 203 - 50 + 50 = 171
        /// and Left = 685 - 476 = 209. Left is clamped to 0 on screens narrower than the 952-wide
        /// panel.
        /// </summary>
        private void frmMainMenu_Enter(object sender, EventArgs e)
        {

            Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
            Height = Screen.PrimaryScreen.WorkingArea.Height;
            WindowState = FormWindowState.Normal;
            SetInitialPanelPosition();
            panelMain.Top = Height / 2 - panelMain.Height / 2 - pnlFooterDetails.Height / 2 + 50;
            panelMain.Left = Width / 2 - panelMain.Width / 2;
            if (panelMain.Left < 0)
                panelMain.Left = 0;
            // The showLogin check keeps Enter from reopening the login window after the user has
            // already been sent there once.
            if (GlobalVariables.BusinessId != Guid.Empty && GlobalVariables.UserId == Guid.Empty && showLogin == true)
            {
                ShowToLogin();
                btnLogin.Focus();
            }
            else if (GlobalVariables.BusinessId != Guid.Empty && GlobalVariables.UserId != Guid.Empty)
            {
                ShowAllMenu();
                if (showAllMenuFirstTime)
                {
                    showAllMenuFirstTime = false;
                    panelMainButtons.Focus();
                    btnMain.Focus();
                }
            }
            SetBusinessTypeImage();
        }

        /// <summary>
        /// F-key shortcuts work only while the top tile panel is enabled; when it is disabled, only
        /// Escape is handled, and it closes the form.
        /// </summary>
        private void frmMainMenu_KeyDown(object sender, KeyEventArgs e)
        {
            if (panelMainButtons.Enabled == true)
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
                        // F4 calls the initial database button handler, which hides that button.
                        // It applies the same role check as btnConfigureDatabase_Click first.
                        if (Convert.ToInt16(GlobalVariables.UserRole) != 0 && GlobalVariables.UserRole != Enums.Role.Administrator)
                        {
                            ShowMessage(btnMain, Resources.UnAuthoriseTitle, Resources.UnAuthorisedMsg, MessageBoxIcon.Information);
                            break;
                        }
                        btnInitDBConfigurations_Click(sender, e);
                        break;
                    case Keys.F5:
                        btnBusiness_Click(sender, e);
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
        /// Load sets the splash position and adds the tenant branding. The menu itself appears only
        /// after CompanyLoadCompleted.
        /// </summary>
        private void frmMainMenu_Load(object sender, EventArgs e)
        {
            SetBusinessTypeImage();
            SetSplashPosition();
            LoadTenantDetails();
            pnlInitialConfigurations.BackColor = BackColor;
            panelMainButtons.BackColor = BackColor;
        }

        /// <summary>
        /// Fills the footer's right-docked tenant panel with a branding control that takes the
        /// form's background color.
        /// </summary>
        private void LoadTenantDetails()
        {
            var control = new ctlTenantBranding();
            control.BackColor = BackColor;
            control.Dock = DockStyle.Fill;
            pnlTenant.Controls.Add(control);
        }
        #endregion

        /// <summary>
        /// Tells WindowManager the main menu has closed. If an auto-upgrade is pending and the
        /// close was not for an online update, the flag is reset and a prompt is shown. Otherwise,
        /// a normal close hides the form and logs the event.
        /// </summary>
        private void frmMainMenu_FormClosed(object sender, FormClosedEventArgs e)
        {
            WindowManager.WindowClosed(WindowManager.WindowInstances.MainMenu);
            if (!isOnlineUpdateClick && onlineAutoUpgradeControl != null && onlineAutoUpgradeControl.IsAutoUpgradeAvailable)
            {
                onlineAutoUpgradeControl.IsAutoUpgradeAvailable = false;
                MessageBox.Show("New version available. Please upgrade", "Upgrade");
            }
            else
            {
                if (!isOnlineUpdateClick)
                {
                    Visible = false;
                    SyncServerLog.AddLogToServer("Home Screen Closed");
                }
            }
        }


        /// <summary>
        /// Only administrators may edit the company. In single-user mode, a business marked as
        /// external in the attached-database list needs a Yes confirmation before the company
        /// window opens.
        /// </summary>
        private void btnBusiness_Click(object sender, EventArgs e)
        {
            if (GlobalVariables.UserRole != Enums.Role.Administrator)
            {
                ShowMessage(btnMain, Resources.UnAuthoriseTitle, Resources.UnAuthorisedMsg, MessageBoxIcon.Information);
                return;
            }
            var attachedDatabaseConfigPath = new SystemSettings().AttachedDatabaseConfigPath;
            if (File.Exists(attachedDatabaseConfigPath) && bool.Parse(ConfigurationManager.AppSettings["SingleUserMode"]))
            {
                var serializer = new SerializeObject();
                var listData = serializer.DeSerialize<List<AttachDatabaseEntity>>(attachedDatabaseConfigPath);
                if (listData != null)
                {
                    AttachDatabaseEntity entity = listData.Where(w => w.BusinessId == GlobalVariables.BusinessId).FirstOrDefault();
                    if (entity != null && entity.IsExternal)
                    {
                        if (MessageBox.Show("You are going to Add/Update business detail of external database. Are you sure?", "External Database", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {

                        }
                        else
                            return;
                    }
                }
            }
            AddUpdateBusiness();
        }

        /// <summary>
        /// Opens the company window, loads the current business when one is set, and re-checks the
        /// screen state after it closes.
        /// </summary>
        private void AddUpdateBusiness()
        {
            var business = (frmBusiness)WindowManager.OpenWindow(WindowManager.WindowInstances.Company, true, false);
            if (GlobalVariables.BusinessId != Guid.Empty)
            {
                business.LoadSavedCompany(GlobalVariables.BusinessId);
            }
            business.FormClosedCompleted += new EventHandler<WindowCloseEventArgs>(businessAndDBConfig_FormClosedCompleted);
            SyncServerLog.AddLogToServer("Business Screen Start");
        }

        /// <summary>
        /// Detaches itself first, so each opened window triggers the check only once. The state is
        /// re-evaluated only when the closed window reports a connection string.
        /// </summary>
        void businessAndDBConfig_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            e.Form.FormClosedCompleted -= new EventHandler<WindowCloseEventArgs>(businessAndDBConfig_FormClosedCompleted);
            if (e.Form.IsConnectionStringFound)
                VerifyConditionToActivateMenu(e);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Starts the first-user lookup unless it is already running, then opens the login window
        /// and listens for a successful login.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
                showLogin = false;
                try
                {
                    if (!backgroundWorkerDefaultLogin.IsBusy)
                        backgroundWorkerDefaultLogin.RunWorkerAsync();
                }
                catch
                {
                    loginId = string.Empty;
                }
            loginForm = (Login.frmLogin)WindowManager.OpenWindow(WindowManager.WindowInstances.Login, true, false);
            loginForm.LoginSuccessEvent += new EventHandler<SaveEventArgs>(this.LoginForm_LoginSuccessEvent);
        }

        /// <summary>
        /// Hides the login button after success and detaches the handler, so a reused login window
        /// does not fire it twice.
        /// </summary>
        void LoginForm_LoginSuccessEvent(object sender, SaveEventArgs e)
        {
            btnLogin.Visible = false;
            loginForm.LoginSuccessEvent -= new EventHandler<SaveEventArgs>(this.LoginForm_LoginSuccessEvent);
        }

        /// <summary>
        /// Role gate shared by most tiles: it passes when the role's numeric value is 0 or the role
        /// is Administrator, and shows an unauthorized message otherwise.
        /// </summary>
        private void btnConfigureDatabase_Click(object sender, EventArgs e)
        {

            if (Convert.ToInt16(GlobalVariables.UserRole) != 0 && GlobalVariables.UserRole != Enums.Role.Administrator)
            {
                ShowMessage(btnMain, Resources.UnAuthoriseTitle, Resources.UnAuthorisedMsg, MessageBoxIcon.Information);
                return;
            }
            ConfigureDatabase();
        }

        /// <summary>
        /// The database configuration window uses the same close handler as the company window, so
        /// a new connection string moves the screen to its next state.
        /// </summary>
        private void ConfigureDatabase()
        {
            var businessAndDBConfig = (frmDatabaseConfigurations)WindowManager.OpenWindow(WindowManager.WindowInstances.DatabaseConfigurations, true, false);
            businessAndDBConfig.FormClosedCompleted += new EventHandler<WindowCloseEventArgs>(businessAndDBConfig_FormClosedCompleted);
            SyncServerLog.AddLogToServer("Configure Database Start");
        }

        private void btnCompany_Click(object sender, EventArgs e)
        {
            AddUpdateBusiness();
        }

        /// <summary>
        /// Starts loading the configuration in the background, warns when the year is closed, and
        /// writes the menu file for this business id if it does not exist yet. It then opens the
        /// entry menu and disables the tile panel until that window closes.
        /// </summary>
        private void btnMain_Click(object sender, EventArgs e)
        {
            isMainMenuOpen = true;
            if (!backgroundWorkerLoadConfig.IsBusy)
            {
                backgroundWorkerLoadConfig.RunWorkerAsync();
            }

            if (GlobalVariables.IsClosedYear)
            {
                ShowMessage(btnMain, Resources.FinancialYearCloseTitle, Resources.FinancialYearCloseMessage, MessageBoxIcon.Information);
            }

            if (!File.Exists(System.IO.Path.Combine(RenneLia.Common.Settings.SettingVariables.SystemSettings.MenuFilePath, GlobalVariables.BusinessId.ToString())))
            {
                MenuXMLWriter menuWriter = new MenuXMLWriter(false);
                menuWriter.WriteMenu();
            }

            entryMenu = (frmMainEntryMenu)WindowManager.OpenWindow(WindowManager.WindowInstances.MainEntry, true, false);
            entryMenu.FormClosed += new FormClosedEventHandler(EntryMenu_FormClosed);
            panelMain.Enabled = false;
        }

        /// <summary>
        /// Re-enables the tiles that btnMain_Click disabled and detaches itself.
        /// </summary>
        void EntryMenu_FormClosed(object sender, FormClosedEventArgs e)
        {
            entryMenu.FormClosed -= new FormClosedEventHandler(EntryMenu_FormClosed);
            panelMain.Enabled = true;
        }

        private void btnFinancialYear_Click(object sender, EventArgs e)
        {

            if (GlobalVariables.UserRole != Enums.Role.Administrator)
            {
                ShowMessage(btnMain, Resources.UnAuthoriseTitle, Resources.UnAuthorisedMsg, MessageBoxIcon.Information);
                return;
            }
            var financialYear = (frmFinancialYear)WindowManager.OpenWindow(WindowManager.WindowInstances.FinancialYear, true, false);
        }

        /// <summary>
        /// Refuses to run once the entry menu has been opened. Otherwise it flags the close as an
        /// online update, opens the update window and closes the home screen.
        /// </summary>
        private void btnUpdateOnline_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt16(GlobalVariables.UserRole) != 0 && GlobalVariables.UserRole != Enums.Role.Administrator)
            {
                ShowMessage(btnMain, Resources.UnAuthoriseTitle, Resources.UnAuthorisedMsg, MessageBoxIcon.Information);
                return;
            }
            if (isMainMenuOpen == true)
            {
                MessageBox.Show("Can't update.\n Try after restarting software. Login and then click 'Update Online' button.");
                return;
            }
            isOnlineUpdateClick = true;
            WindowManager.OpenWindow(WindowManager.WindowInstances.UpdateOnline, true, true);
            Close();
            SyncServerLog.AddLogToServer("Update Online Clicked");
        }

        /// <summary>
        /// Shows the installer modally, so the home screen waits until it is dismissed.
        /// </summary>
        private void btnAddInsManager_Click(object sender, EventArgs e)
        {
            if (addInsInstallerForm == null)
            {
                addInsInstallerForm = new frmAddInsInstaller();
            }
            addInsInstallerForm.ShowDialog();
        }

        /// <summary>
        /// Opens the import dialog modally for the current business name and logs the click after
        /// the dialog closes.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt16(GlobalVariables.UserRole) != 0 && GlobalVariables.UserRole != Enums.Role.Administrator)
            {
                ShowMessage(btnMain, Resources.UnAuthoriseTitle, Resources.UnAuthorisedMsg, MessageBoxIcon.Information);
                return;
            }
            var intity = new frmImportMain(GlobalVariables.BusinessName);
            intity.ShowDialog();
            SyncServerLog.AddLogToServer("Import Data Clicked");
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt16(GlobalVariables.UserRole) != 0 && GlobalVariables.UserRole != Enums.Role.Administrator)
            {
                ShowMessage(btnMain, Resources.UnAuthoriseTitle, Resources.UnAuthorisedMsg, MessageBoxIcon.Information);
                return;
            }
            ShowBackup();

        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt16(GlobalVariables.UserRole) != 0 && GlobalVariables.UserRole != Enums.Role.Administrator)
            {
                ShowMessage(btnMain, Resources.UnAuthoriseTitle, Resources.UnAuthorisedMsg, MessageBoxIcon.Information);
                return;
            }
            ShowRestore();

        }

        /// <summary>
        /// The initial database button hides itself before opening the configuration window, and
        /// the close handler re-checks the state.
        /// </summary>
        private void btnInitDBConfigurations_Click(object sender, EventArgs e)
        {
            btnInitDBConfigurations.Visible = false;
            ConfigureDatabase();
        }

        /// <summary>
        /// The Quick Pay tile is wired to this handler in the designer; it opens the QuickPay_Sync
        /// window with no role check.
        /// </summary>
        private void btnErrorLogs_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.QuickPay_Sync, true, false);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt16(GlobalVariables.UserRole) != 0 && GlobalVariables.UserRole != Enums.Role.Administrator)
            {
                ShowMessage(btnMain, Resources.UnAuthoriseTitle, Resources.UnAuthorisedMsg, MessageBoxIcon.Information);
                return;
            }
            WindowManager.ShowExportGSTR();
            SyncServerLog.AddLogToServer("Export Data Clicked");
        }

        private void frmHome_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void lbRestoreBackup_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            ShowRestore();
        }

        /// <summary>
        /// Opens a search page in the default browser through the shell.
        /// </summary>
        private void lnkDemoVideos_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(@"https://www.youtube.com/results?search_query=lorrador");
        }

        private void lnkLorraDor_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(@"http://www.erp-vendor.example/");
        }

        private void customLinkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            btnAddInsManager_Click(sender, e);
        }

        private void lbConfigureData_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {

        }

        private void frmHome_FormClosedCompleted(object sender, WindowCloseEventArgs e)
        {

        }

        /// <summary>
        /// Launches a helper executable from the application folder with the business id as its
        /// only argument. Nothing happens when the file is missing.
        /// </summary>
        private void btnAI_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt16(GlobalVariables.UserRole) != 0 && GlobalVariables.UserRole != Enums.Role.Administrator)
            {
                ShowMessage(btnAI, Resources.UnAuthoriseTitle, Resources.UnAuthorisedMsg, MessageBoxIcon.Information);
                return;
            }
            string fileName = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "Gist.AI.exe");
            if (File.Exists(fileName))
            {
                System.Diagnostics.Process.Start(fileName, Convert.ToString(GlobalVariables.BusinessId));
            }
        }

        private void lbUpdateOnline_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            btnUpdateOnline_Click(sender, e);
        }

        /// <summary>
        /// Passes six quoted arguments: user, year, business, year start, year end and business
        /// name. Double quotes inside the name are escaped, so A "B" Co is sent as "A \"B\" Co"; a
        /// null name becomes an empty string.
        /// </summary>
        private void btnMarketPlace_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt16(GlobalVariables.UserRole) != 0 && GlobalVariables.UserRole != Enums.Role.Administrator)
            {
                ShowMessage(btnMarketPlace, Resources.UnAuthoriseTitle, Resources.UnAuthorisedMsg, MessageBoxIcon.Information);
                return;
            }
            string fileName = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "OnlineStore.MWS.exe");
            if (File.Exists(fileName))
            {
                System.Diagnostics.Process.Start(fileName, string.Format(@"""{0}"" ""{1}"" ""{2}"" ""{3}"" ""{4}"" ""{5}""",
                    Convert.ToString(GlobalVariables.UserId)
                    , Convert.ToString(GlobalVariables.YearId)
                    , Convert.ToString(GlobalVariables.BusinessId)
                    , Convert.ToString(GlobalVariables.YearStartDate)
                    , Convert.ToString(GlobalVariables.YearEndDate)
                    , (Convert.ToString(GlobalVariables.BusinessName) ?? string.Empty).Replace("\"", "\\\"")));
            }
        }

        /// <summary>
        /// Checks that the workbook exists first; in single-user mode an existing file is still
        /// refused. Otherwise the user is warned about the required office version before the file
        /// opens through the shell.
        /// </summary>
        private void btnExcelLoader_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt16(GlobalVariables.UserRole) != 0 && GlobalVariables.UserRole != Enums.Role.Administrator)
            {
                ShowMessage(btnExcelLoader, Resources.UnAuthoriseTitle, Resources.UnAuthorisedMsg, MessageBoxIcon.Information);
                return;
            }
            string fileName = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "App_data", "Excel-Loader.xlsm");
            if (File.Exists(fileName))
            {
                if (bool.Parse(ConfigurationManager.AppSettings["SingleUserMode"]))
                {
                    ShowMessage("Feature not supported in CE version.");
                    return;
                }
                MessageBox.Show("Excel loader works with office 2013 or above version. \n\nClick OK to confinue..");
                System.Diagnostics.Process.Start(fileName);
            }
            else
            {
                ShowMessage("File not found Excel-Loader.xlsm");
            }
        }

        /// <summary>
        /// Reuses one attachment control: it is created, wired and added to the form only once,
        /// then rebound and shown as a popup on every click.
        /// </summary>
        private void btnAttachment_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt16(GlobalVariables.UserRole) != 0 && GlobalVariables.UserRole != Enums.Role.Administrator)
            {
                ShowMessage(btnMarketPlace, Resources.UnAuthoriseTitle, Resources.UnAuthorisedMsg, MessageBoxIcon.Information);
                return;
            }
            if (attachmentControl == null)
            {
                attachmentControl = new ctlAttachment();
                attachmentControl.SaveEvent += new EventHandler<SaveEventArgs>(AttachmentControl_SaveEvent);
                attachmentControl.CloseEvent += new EventHandler<WindowCloseEventArgs>(AttachmentControl_CloseEvent);
                Controls.Add(attachmentControl);
            }
            attachmentControl.BindAttachments();
            ShowPopup(attachmentControl);
            attachmentControl.Focus();
        }

        /// <summary>
        /// Closing or saving the popup hides it and gives focus back to the form.
        /// </summary>
        private void AttachmentControl_CloseEvent(object sender, WindowCloseEventArgs e)
        {
            HidePopup();
            Focus();
        }

        private void AttachmentControl_SaveEvent(object sender, SaveEventArgs e)
        {
            HidePopup();
            Focus();

        }
    }
}
