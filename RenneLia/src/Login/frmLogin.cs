/*
 * Lists the known businesses, lets the user pick a business and financial year, then checks the
 * credentials on a background thread and publishes the session into GlobalVariables. The
 * constructor fills the company list from the database and, in single-user mode, from the
 * attached-database config file, then seeds the selection from GlobalVariables. Clicking a company
 * can switch the database connection and always reloads its financial year into the form's fields.
 * Login copies the credentials into fields, runs AuthenticateUser on a worker, and the completion
 * handler copies the user's permissions, resets the business/year globals, starts the
 * config-loading worker, raises LoginSuccessEvent and closes the form.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.UserBAL;
using RenneLia.BaseDialogs;
using RenneLia.BusinessEntities;
using RenneLia.BusinessLayer;
using RenneLia.BusinessLayer.AccountManagement.Vouchers;
using RenneLia.CommonEntities;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.CoreControls.EventArguments;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Enums;
using RenneLia.EventArguments;
using RenneLia.Master.UserEntities;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Business;
using RenneLia.Menu;
using RenneLia.Classes;
using RenneLia.BAL.Masters.AccountMastersBAL;
using Settings = RenneLia.Common.Settings;
using RenneLia.BAL.BusinessBAL;

namespace RenneLia.Login
{
    public partial class frmLogin : BaseMenuWindowForm
    {
        /// <summary>
        /// Session date shown in lblCurrentDate; the date picker replaces it through
        /// OnDateRangeChange, and a successful login copies it to GlobalVariables.CurrentDate.
        /// </summary>
        private DateTime currentDate;
        /// <summary>
        /// The selected business and year. The constructor seeds them from GlobalVariables,
        /// SetSelectedCompanyLogin replaces them, and the login completion handler passes the year
        /// values on to ResetGlobalVariableForBusinessAndYear.
        /// </summary>
        private Guid financialYearId;
        private Guid businessId;
        private DateTime startFinancialYearDate;
        private DateTime endFinancialYearDate;
        private bool isClosedYear;
        private string businessName;
        /// <summary>
        /// Custom format string for the year labels; it starts from the DefaultDateFormat app
        /// setting and is later taken from the selected company's hidden third list column.
        /// </summary>
        private string dateformat;

        /// <summary>
        /// Copied from the text boxes on the UI thread before the worker starts, so the worker
        /// never reads controls.
        /// </summary>
        private string loginName;
        private string password;
        /// <summary>
        /// Written by the authentication worker and read by its completion handler; null there
        /// means the login failed.
        /// </summary>
        private UserEntity user;

        /// <summary>
        /// Loads configuration caches after a successful login and has no completion handler, so it
        /// can keep running after this form closes.
        /// </summary>
        private BackgroundWorker backgroundWorkerLoadConfig;
        private BackgroundWorker backgroundWorkerAuthenticateAndLoad;

        /// <summary>
        /// Raised with DialogAnswer OK only on a successful login, just before the form closes.
        /// </summary>
        public event EventHandler<SaveEventArgs> LoginSuccessEvent;

        public frmLogin()
        {
            InitializeComponent();

            // The guard keeps the designer from running database reads, registry access and config
            // parsing.
            if (!this.DesignMode)
            {
                backgroundWorkerLoadConfig = new BackgroundWorker();
                backgroundWorkerLoadConfig.DoWork += backgroundWorkerLoadConfig_DoWork;

                backgroundWorkerAuthenticateAndLoad = new BackgroundWorker();
                backgroundWorkerAuthenticateAndLoad.DoWork += BackgroundWorkerAuthenticateAndLoad_DoWork;
                backgroundWorkerAuthenticateAndLoad.RunWorkerCompleted += BackgroundWorkerAuthenticateAndLoad_RunWorkerCompleted;

                OnDateRangeChange += frmLogin_OnDateRangeChange;

                // Built before the globals are copied; clicking lblEstimate rebuilds the list with
                // the estimate flag set to true.
                BindCompany(false);
                dateformat = ConfigurationManager.AppSettings.Get("DefaultDateFormat");
                businessId = GlobalVariables.BusinessId;
                financialYearId = GlobalVariables.YearId;
                businessName = GlobalVariables.BusinessName;
                startFinancialYearDate = GlobalVariables.YearStartDate;
                endFinancialYearDate = GlobalVariables.YearEndDate;
                isClosedYear = GlobalVariables.IsClosedYear;
                currentDate = DateTime.Now;

                HideSelectedCompanyName();
                listViewCompany.BackColor = this.BackColor;

                SetLoginImage();

                // SingleUserMode must parse as a boolean ("True"/"False", any case); a missing or
                // other value makes bool.Parse throw here and in every later check of the same
                // setting.
                pbLoadCompany.Visible = bool.Parse(ConfigurationManager.AppSettings["SingleUserMode"]);
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns. Controls are re-enabled first, so both the
        /// failure and the success path leave the form usable.
        /// </summary>
        private void BackgroundWorkerAuthenticateAndLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.btnLogin.Text = "Login";
            this.btnLogin.Enabled = true;
            this.btnClose.Enabled = true;
            this.pnlCompanies.Enabled = true;

            // On failure the form stays open and the error message goes out with txtLoginName, so
            // MessageBox_MessageClose can put focus back there.
            if (user == null)
            {
                this.ShowMessage(txtLoginName, GistResource.LoginErrTitle, GistResource.LoginErrMessage, MessageBoxIcon.Error);
                SyncServerLog.AddLogToServer("Login Screen Authentication Failed", false);
            }
            else
            {
                try
                {
                    // New permission objects replace whatever a previous session left behind.
                    GlobalVariables.UserActionPermissions = new UserActionPermissions();
                    GlobalVariables.UserPermissions = new System.Collections.Generic.Dictionary<int, bool>();

                    GlobalVariables.UserId = user.UId;
                    GlobalVariables.CurrentDate = currentDate;
                    // The role is taken from the user's first UserRoles entry only.
                    GlobalVariables.UserRole = (Role)user.UserRoles.FirstOrDefault().RoleId;
                    GlobalVariables.UserPassword = user.Password;
                    GlobalVariables.UserFullName = user.FirstName + " " + user.LastName;
                    GlobalVariables.LoginName = user.LoginId;
                    GlobalVariables.CurrentCulture = new CultureInfo("en-IN");
                    // Defaults to 1 when the setting is absent or empty; otherwise it is parsed as
                    // an integer, so "3" gives 3.
                    GlobalVariables.OpenSearchListMinlength = string.IsNullOrEmpty(ConfigurationManager.AppSettings["OpenSearchListMinlength"]) ? 1 : int.Parse(ConfigurationManager.AppSettings["OpenSearchListMinlength"]);
                    // Unset nullable flags fall back to permissive values: add, update, edit and
                    // delete rights default to true, the two Cant* restrictions default to false,
                    // and MaxFilterDays defaults to -365.
                    GlobalVariables.UserActionPermissions.AddUpdateAccount = user.AddUpdateAccount.HasValue ? user.AddUpdateAccount.Value : true;
                    GlobalVariables.UserActionPermissions.AddUpdateInventory = user.AddUpdateInventory.HasValue ? user.AddUpdateInventory.Value : true;
                    GlobalVariables.UserActionPermissions.AddUpdateMaster = user.AddUpdateMaster.HasValue ? user.AddUpdateMaster.Value : true;
                    GlobalVariables.UserActionPermissions.CanEditSales = user.CanEditSales.HasValue ? user.CanEditSales.Value : true;
                    GlobalVariables.UserActionPermissions.DeleteAccount = user.DeleteAccount.HasValue ? user.DeleteAccount.Value : true;
                    GlobalVariables.UserActionPermissions.DeleteInventory = user.DeleteInventory.HasValue ? user.DeleteInventory.Value : true;
                    GlobalVariables.UserActionPermissions.DeleteMaster = user.DeleteMaster.HasValue ? user.DeleteMaster.Value : true;
                    GlobalVariables.UserActionPermissions.MaxFilterDays = user.MaxBackDaysFilter.HasValue ? user.MaxBackDaysFilter.Value : -365;
                    GlobalVariables.UserActionPermissions.CantChangeSalesRate = user.CantChangeSalesRate.HasValue ? user.CantChangeSalesRate.Value : false;
                    GlobalVariables.UserActionPermissions.CantChangeSalesInvoiceNumber = user.CantChangeSalesInvoiceNumber.HasValue ? user.CantChangeSalesInvoiceNumber.Value : false;

                    // The reset below takes the business id, country and name from
                    // Settings.SettingVariables.Business rather than from this form's fields; only
                    // the year values come from the fields.
                    frmMainEntryMenu.LoadBusinessConfigurations(businessId);
                    new CompanySqlHelperBAL().SetSelectedCompany(businessId, financialYearId);


                    base.ResetGlobalVariableForBusinessAndYear(Settings.SettingVariables.Business.BusinessId, (short)Settings.SettingVariables.Business.CountryId, Settings.SettingVariables.Business.BusinessDetail.BusinessName, financialYearId, startFinancialYearDate, endFinancialYearDate, isClosedYear);

                    // RunWorkerAsync throws InvalidOperationException on a busy worker, so a load
                    // still running from an earlier login is left alone.
                    if (backgroundWorkerLoadConfig.IsBusy == false)
                    {
                        backgroundWorkerLoadConfig.RunWorkerAsync();
                    }
                }
                finally
                {
                    this.HideWait();
                }
                // The event is raised after the config worker has started, and the form then
                // closes.
                if (this.LoginSuccessEvent != null)
                    this.LoginSuccessEvent(this, new SaveEventArgs { DialogAnswer = DialogResult.OK });
                this.Close();
            }
            this.HideWait();
        }

        private void BackgroundWorkerAuthenticateAndLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread and uses only the fields captured by btnLogin_Click and
            // the selected businessId.
            user = new LoginOperationsBAL().AuthenticateUser(businessId, loginName, password);
        }

        private void SetLoginImage()
        {
            pictureUserLogin.Image = RenneLia.Properties.Resources.Pharma_User;
        }

        /// <summary>
        /// Runs off the UI thread. LoadUserPermission depends on GlobalVariables.UserId, BusinessId
        /// and YearId, which the completion handler sets before starting this worker.
        /// </summary>
        private void backgroundWorkerLoadConfig_DoWork(object sender, DoWorkEventArgs e)
        {
            frmMainEntryMenu.LoadAccountsInventoryConfigurations();
            frmMainEntryMenu.VoucherEntityLoadCache();
            LoadUserPermission();
            SyncServerLog.AddLogToServer("After Authentication Loading Config", false);
        }

        /// <summary>
        /// The start of the picked range becomes the session date and is shown at once.
        /// </summary>
        void frmLogin_OnDateRangeChange(object sender, FilterDateRangeEventArgs e)
        {
            currentDate = e.StartDate;
            lblCurrentDate.Text = currentDate.ToLongDateString();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The credentials are captured now because the worker reads the fields. pnlCompanies is
        /// disabled so the business cannot change while authentication runs; the completion handler
        /// enables it again.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.loginName = txtLoginName.Text;
            this.password = txtPassword.Text;
            this.pnlCompanies.Enabled = false;

            // Both values are required; an empty one shows the same error as a failed login and
            // starts no worker.
            if (string.IsNullOrEmpty(loginName) || string.IsNullOrEmpty(password))
            {
                this.ShowMessage(txtLoginName, GistResource.LoginErrTitle, GistResource.LoginErrMessage, MessageBoxIcon.Error);
                return;
            }

            // Login and Close stay disabled until the completion handler runs.
            this.btnLogin.Text = "Validating..";
            
            this.btnLogin.Enabled = false;
            this.btnClose.Enabled = false;

            this.ShowWait();
            if (!backgroundWorkerAuthenticateAndLoad.IsBusy)
            {
                backgroundWorkerAuthenticateAndLoad.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Refocuses the user id box after an error message and unsubscribes, so the handler fires
        /// once for each message shown.
        /// </summary>
        public override void MessageBox_MessageClose(object sender, MsgBoxFormCloseEventArgs e)
        {
            txtLoginName.SetFocus();
            base.MessageBox.MessageClose -= MessageBox_MessageClose;
        }

        private void tbtnChangeCompany_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Refills GlobalVariables.UserPermissions, keyed by permission enum value. It clears an
        /// existing dictionary rather than replacing it. Rows without an EnumValue are skipped, and
        /// for a duplicate key the first row wins: rows (12, true) then (12, false) leave 12 mapped
        /// to true.
        /// </summary>
        private void LoadUserPermission()
        {
            if (GlobalVariables.UserPermissions == null)
                GlobalVariables.UserPermissions = new System.Collections.Generic.Dictionary<int, bool>();
            else
                GlobalVariables.UserPermissions.Clear();

            foreach (var item in new UserOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetUserPermissions(GlobalVariables.UserId))
            {
                if (item.EnumValue.HasValue)
                    if (!GlobalVariables.UserPermissions.ContainsKey(item.EnumValue.Value))
                        GlobalVariables.UserPermissions.Add(item.EnumValue.Value, item.Allow);
            }
        }

        /// <summary>
        /// Column 0 gets the list width minus 120, and column 1 is 100 wide and right-aligned.
        /// Column 2 has width 0, so the date format is hidden but still read by SetBusinessName and
        /// listViewCompany_Click. existingBusinessIds maps list position to business id and is used
        /// only to tell which attached entries are already listed.
        /// </summary>
        private void BindCompany(bool showEstimate)
        {
            var connection = RegistryOperations.GetConnectionFromRegistry();
            System.Collections.Generic.Dictionary<int, Guid> existingBusinessIds = new System.Collections.Generic.Dictionary<int, Guid>();

            System.Collections.ObjectModel.ReadOnlyCollection<BusinessHelperEntity> businesses = new CompanySqlHelperBAL().GetAllBusiness(showEstimate);

            listViewCompany.Columns.Clear();
            listViewCompany.Columns.Add("Company", listViewCompany.Width - 120);
            listViewCompany.Columns.Add("Business Type", 100, HorizontalAlignment.Right);
            listViewCompany.Columns.Add("Date Format", 0);
            listViewCompany.HeaderStyle = ColumnHeaderStyle.None;
            listViewCompany.Items.Clear();
            int intExisting = 0;
            var item = new ListViewItem();
            foreach (var business in businesses)
            {
                // Every database-listed business is given the current registry connection's
                // database name as its path.
                business.CompactDatabasePath = connection.DatabaseName;
                item = new ListViewItem(business.BusinessName);
                item.SubItems.Add(business.SelectedBusinessTypeName);
                item.SubItems.Add(business.DateFormat);
                item.Tag = business;
                // Businesses with estimates enabled are drawn in red.
                if (business.EnableEstimate)
                    item.ForeColor = System.Drawing.Color.Red;
                existingBusinessIds.Add(intExisting, business.BusinessId);
                listViewCompany.Items.Add(item);
                intExisting++;
            }

            string configPath = new Settings.SystemSettings().AttachedDatabaseConfigPath;

            // In single-user mode the attached-database config file is merged into the list.
            if (File.Exists(configPath) && bool.Parse(ConfigurationManager.AppSettings["SingleUserMode"]))
            {
                SerializeObject so = new SerializeObject();
                System.Collections.Generic.List<AttachDatabaseEntity> lstConfig = so.DeSerialize<System.Collections.Generic.List<AttachDatabaseEntity>>(configPath);
                if (lstConfig != null)
                {
                    foreach (var config in lstConfig)
                    {
                        // An entry not yet listed is added with its own path in the Tag, but only
                        // if its database file exists.
                        if (!existingBusinessIds.ContainsValue(config.BusinessId))
                        {
                            item = new ListViewItem(config.BusinessName);
                            item.SubItems.Add(config.IsExternal ? "External" : config.SelectedBusinessTypeName);
                            item.SubItems.Add(config.DateFormat);
                            item.Tag = new BusinessHelperEntity { BusinessId = config.BusinessId, SelectedBusinessTypeName = config.SelectedBusinessTypeName, BusinessName = config.BusinessName, DateFormat = config.DateFormat, EnableEstimate = config.IsEstimate, IsExternal = config.IsExternal, CompactDatabasePath = config.Path };

                            if (config.IsEstimate)
                            {
                                item.ForeColor = System.Drawing.Color.Red;
                                item.ToolTipText = "External + Estimate";
                            }

                            if (File.Exists(config.Path))
                                listViewCompany.Items.Add(item);
                        }
                        else
                        {
                            // An entry already listed gets its path and IsExternal flag
                            // overwritten from the config, and it is removed from the list when
                            // that file is missing.
                            item = listViewCompany.Items.Cast<ListViewItem>().FirstOrDefault(i => ((BusinessHelperEntity)i.Tag).BusinessId == config.BusinessId);
                            if (item == null)
                                continue;
                            var tag = item.Tag as BusinessHelperEntity;
                            tag.CompactDatabasePath = config.Path;
                            tag.IsExternal = config.IsExternal;
                            item.Tag = tag;
                            if (!File.Exists(config.Path))
                                listViewCompany.Items.Remove(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-centres the layout each time the form is entered. With pnlMain 1810×865 and pnlLogin
        /// 307 high, pnlLogin.Top = 432 − 153 = 279; the 3-wide mid line goes to 905 − 1 = 904, so
        /// pnlCompanies becomes 894 wide. All of these use integer division.
        /// </summary>
        private void frmLogin_Enter(object sender, EventArgs e)
        {
            SetBusinessName();
            this.pnlLogin.Top = (this.pnlMain.Height / 2) - (this.pnlLogin.Height / 2);
            this.groupBoxMidLine.Left = (this.pnlMain.Width / 2) - (this.groupBoxMidLine.Width / 2);
            this.pnlCompanies.Width = groupBoxMidLine.Left - 10;
            this.pnlCompanies.Top = (this.pnlMain.Height / 2) - (this.pnlCompanies.Height / 2);
            // Only the two visible columns are resized; the hidden date-format column keeps width
            // 0.
            listViewCompany.Columns[0].Width = listViewCompany.Width / 2;
            listViewCompany.Columns[1].Width = (listViewCompany.Width / 2) - 20;
            lblCurrentDate.Text = currentDate.ToLongDateString();
            pictureUserLogin.Left = pnlLogin.Left + pnlLogin.Width / 2 - pictureUserLogin.Width / 2;
        }

        /// <summary>
        /// Selects and bolds the list row whose business id matches businessId and regular-fonts
        /// every other row. The matching row's hidden column also supplies dateformat before the
        /// year labels are formatted with it.
        /// </summary>
        private void SetBusinessName()
        {
            this.lblLoginTitle.Text = string.Format("Login To [{0}]", businessName);
            foreach (ListViewItem listItem in listViewCompany.Items)
            {
                var business = listItem.Tag as BusinessHelperEntity;
                if (listItem.Tag != null && this.businessId == business.BusinessId)
                {
                    listItem.Selected = true;
                    this.dateformat = listItem.SubItems[2].Text;
                    listItem.Font = new System.Drawing.Font(listItem.Font, System.Drawing.FontStyle.Bold);
                }
                else
                    listItem.Font = new System.Drawing.Font(listItem.Font, System.Drawing.FontStyle.Regular);
            }

            lblSelectedFinancialYear.Text = string.Format("{0} To {1} [Click To Change]", startFinancialYearDate.ToString(dateformat), endFinancialYearDate.ToString(dateformat));
            lblFinancialYear.Text = string.Format("{0} To {1}", startFinancialYearDate.ToString(dateformat), endFinancialYearDate.ToString(dateformat));
        }

        private void frmLogin_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Centres the logo over the company list's width, 20 pixels from the top.
        /// </summary>
        private void frmLogin_Load(object sender, EventArgs e)
        {
            listViewCompany.BackColor = this.BackColor;

            pictureBoxLogo.Left = ((listViewCompany.Width / 2) - (pictureBoxLogo.Width / 2));
            pictureBoxLogo.Top = 20;
        }

        private void linkLabelChangePassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void lnkForgetPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        /// <summary>
        /// Drops all subscribers so nothing is called after close, then tells WindowManager the
        /// login window is gone.
        /// </summary>
        private void frmLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.LoginSuccessEvent != null)
            {
                this.LoginSuccessEvent -= this.LoginSuccessEvent;
                this.LoginSuccessEvent = null;
            }
            WindowManager.WindowClosed(WindowManager.WindowInstances.Login);
        }

        private void btnRetrievePassword_Click(object sender, EventArgs e)
        {
            var window = (frmRetrievePassword)WindowManager.OpenWindow(WindowManager.WindowInstances.RetrievePassword);
        }

        private void btnChangePassword_Click(object sender, EventArgs e)
        {
            var window = (frmChangePassword)WindowManager.OpenWindow(WindowManager.WindowInstances.ChangePassword);
        }

        /// <summary>
        /// Applies the clicked company. In single-user mode the connection is switched to the
        /// company's database first. An empty path skips the existence check, while a path to a
        /// missing file throws FileNotFoundException, which is rethrown after HideWait runs.
        /// </summary>
        private void listViewCompany_Click(object sender, EventArgs e)
        {
            this.ShowWait();
            try
            {
                if (listViewCompany.SelectedItems != null && listViewCompany.SelectedItems.Count > 0)
                {
                    var selectedBusiness = listViewCompany.SelectedItems[0].Tag as BusinessHelperEntity;

                    businessId = selectedBusiness.BusinessId;

                    if (bool.Parse(ConfigurationManager.AppSettings["SingleUserMode"]))
                    { 
                        if (!string.IsNullOrEmpty(selectedBusiness.CompactDatabasePath) && !File.Exists(selectedBusiness.CompactDatabasePath))
                            throw new FileNotFoundException();

                        SetCompactDBConnectionString(selectedBusiness.CompactDatabasePath);
                    }

                    // The list text is the business name, and the hidden column supplies its date
                    // format.
                    SetSelectedCompanyLogin(businessId, listViewCompany.SelectedItems[0].Text, listViewCompany.SelectedItems[0].SubItems[2].Text);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.HideWait();
            }
        }

        /// <summary>
        /// Points the application at a SQL Server Compact file. It writes the connection to the
        /// registry, then rebuilds BaseClass.ConnectionStringInfo from the registry.
        /// </summary>
        private void SetCompactDBConnectionString(string databasePath)
        {
            var connection = new DatabaseConnection();
            connection.AuthenticationType = RegistryOperations.AuthenticationType.SQLServer;
            connection.DatabaseProvider = RegistryOperations.DatabaseProvider.SqlCompactDatabase;
            connection.DatabaseName = databasePath;
            connection.HostName = string.Empty;
            connection.Password = "<compact-db-password>";
            connection.UserId = string.Empty;

            RegistryOperations.WriteConnectionToRegistry(connection);
            

            // The connection string is read back from the registry, so the write above must come
            // first.
            BaseClass.ConnectionStringInfo = new ConnectionInfo { DatabaseProvider = (short)connection.DatabaseProvider, ConnectionString = RegistryOperations.GetConnectionString() };
        }

        /// <summary>
        /// Uses the business's selected financial year, or its latest year when none is selected,
        /// and copies its dates, id and closed flag into the form's fields. SetBusinessName then
        /// rewrites the year labels with the new dateformat, adding the click hint to the link
        /// label, and focus moves to the user id.
        /// </summary>
        public void SetSelectedCompanyLogin(Guid businessId, string businessName, string dateFormat)
        {
            var balFinancialYear = new FinancialYearOperationsBAL(businessId, GlobalVariables.UserId);

            FinancialYearEntity financialYear = balFinancialYear.GetSelectedFinancialYear(businessId);
            if (financialYear == null)
                financialYear = balFinancialYear.GetMaxFinancialYears(businessId);

            this.businessId = businessId;
            this.businessName = businessName;
            this.dateformat = dateFormat;

            this.startFinancialYearDate = financialYear.YearStart;
            this.endFinancialYearDate = financialYear.YearEnd;
            this.financialYearId = financialYear.YearId;
            this.isClosedYear = financialYear.IsClosed;

            this.lblSelectedFinancialYear.Text = string.Format("{0} To {1}", startFinancialYearDate.ToString(dateformat), endFinancialYearDate.ToString(dateformat));
            SetBusinessName();
            this.txtLoginName.SetFocus();
        }

        /// <summary>
        /// Opens the year picker for the current business and closes this form.
        /// </summary>
        private void lblSelectedFinancialYear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmListFinancialYear frmList = (frmListFinancialYear)WindowManager.OpenWindow(WindowManager.WindowInstances.FinancialYearSelect);
            frmList.BindList(businessId, businessName);
            this.Close();
        }

        /// <summary>
        /// Enter acts like a click, so the company list can be used from the keyboard.
        /// </summary>
        private void listViewCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                listViewCompany_Click(sender, e);
            }
        }

        private void pnlMain_Enter(object sender, EventArgs e)
        {
            txtLoginName.SetFocus();
        }

        private void lblEstimate_Click(object sender, EventArgs e)
        {
            BindCompany(true);
        }

        private void pictureUserLogin_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Seeds the base date picker with the session date; the picked value comes back through
        /// frmLogin_OnDateRangeChange.
        /// </summary>
        private void lblCurrentDate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.StartDate = currentDate;
            GlobalVariables.CurrentDate = currentDate;
            base.ShowDate();
        }

        /// <summary>
        /// Deletion needs a selected row and a Yes answer. If DeleteBusiness succeeds in
        /// single-user mode, every attached-config entry with that business id is removed and the
        /// file is rewritten. The connection then switches to the first remaining entry's path;
        /// with none left it is unchanged. The form closes after any successful delete.
        /// </summary>
        private void btnDeleteCompany_Click(object sender, EventArgs e)
        {
            if (listViewCompany.Items.Count > 0 && listViewCompany.SelectedItems != null && listViewCompany.SelectedItems.Count > 0 && System.Windows.Forms.MessageBox.Show(string.Format("Do you want to delete business/company '{0}' ? ", listViewCompany.SelectedItems[0].Text), "Delete Business", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                var businessOperations = new BusinessOperationsBAL();
                BusinessHelperEntity business = listViewCompany.SelectedItems[0].Tag as BusinessHelperEntity;
                if (businessOperations.DeleteBusiness(business.BusinessId))
                {
                    if (bool.Parse(ConfigurationManager.AppSettings["SingleUserMode"]))
                    { 
                        Settings.SystemSettings systemSettings = new Settings.SystemSettings();
                        SerializeObject so = new SerializeObject();
                        string configPath = systemSettings.AttachedDatabaseConfigPath;
                        if (File.Exists(configPath))
                        {
                            System.Collections.Generic.List<AttachDatabaseEntity> lstConfig = so.DeSerialize<System.Collections.Generic.List<AttachDatabaseEntity>>(configPath);
                            System.Collections.Generic.List<AttachDatabaseEntity> lstNewConfig = lstConfig != null ? lstConfig.Where(w => w.BusinessId == business.BusinessId).ToList() : null;

                            if (lstConfig != null && lstNewConfig != null)
                            {
                                foreach (var item in lstNewConfig.ToList())
                                    lstConfig.Remove(item);

                                so.Serialize(lstConfig, configPath);
                            }
                            if (lstConfig != null && lstConfig.Count > 0)
                                SetCompactDBConnectionString(lstConfig[0].Path);
                        }
                    }
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Opens the attach-database window and closes this form.
        /// </summary>
        private void pbImport_Click(object sender, EventArgs e)
        {
            WindowManager.OpenWindow(WindowManager.WindowInstances.Attach_Database);
            this.Close();
        }
    }
}
