/*
 * Lets the user choose a database provider, enter connection details, test them, save them to the
 * registry and then create or check the database schema. The constructor loads defaults from the
 * SingleUserMode setting and then overwrites them with any connection already in the registry.
 * Save validates the input, tests the connection, asks for confirmation, and the confirmation
 * handler writes the registry and builds the database. The fields selectedAuthType and
 * databaseProvider carry the choice from btnSave_Click to that handler. The schema methods read
 * the connection back from the registry, so the registry must be written before they run.
 */
using RenneLia.Common;
using RenneLia.EventArguments;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RenneLia.CustomControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.Classes;
using RenneLia;
using RenneLia.Common.Resources;
using RenneLia.Utility.UpgradeDatabase;
namespace RenneLia.Configurations
{
    public partial class frmDatabaseConfigurations : BaseWindow
    {
        /// <summary>
        /// Popup list that txtAuthenticationType uses for its choices; it is created hidden in the
        /// constructor, added to pnlMain and filled again by BindAuthenticationType on each Enter.
        /// </summary>
        GistListViewWithActionBar listView;
     
      
        const string ProgressLabelText = "wait....configuring database...";
        /// <summary>
        /// Template .sdf file next to the executable; btnSave_Click copies it to the chosen path
        /// when no compact database file exists there yet.
        /// </summary>
        readonly string SqlCEemptyFile;
        /// <summary>
        /// Set by btnSave_Click from the connection test; only whether it is empty is checked.
        /// </summary>
        string conString;
        /// <summary>
        /// Written by EnableDisbaleAuthenticationOptions and btnSave_Click, and read by
        /// messageBoxYesNo_MessageSave when it builds the saved connection.
        /// </summary>
        RegistryOperations.AuthenticationType selectedAuthType;
        /// <summary>
        /// Decided in btnSave_Click from the Compact DB button alone, so both the Local and Sql
        /// Server buttons produce SQLServerDatabase.
        /// </summary>
        RegistryOperations.DatabaseProvider databaseProvider;
        /// <summary>
        /// True when the constructor found a saved connection; after a successful save it decides
        /// between closing this form (first setup) and exiting the application.
        /// </summary>
        bool registryExist;
        /// <summary>
        /// Holds the database name captured when the compact handler runs, and
        /// radioButtonSqlServer_CheckedChanged puts it back.
        /// </summary>
        string oldDatabaseName;
        /// <summary>
        /// Lets frmDatabaseConfigurations_Enter skip setting focus one time; it is cleared only
        /// inside that skip branch.
        /// </summary>
        bool loadingFIrstTime;
        public frmDatabaseConfigurations()
        {
            // Built from the executable folder, so the template must ship in an SqlCEDB subfolder
            // beside the program.
            SqlCEemptyFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"SqlCEDB\GistCEEmpty.sdf");
            oldDatabaseName = string.Empty;
            loadingFIrstTime = true;
            InitializeComponent();
            // Subscribed after InitializeComponent because the text box does not exist before it.
            txtDatabaseName.OnLeave += this.TxtDatabaseName_OnLeave;
            pnlHelpFailure.Visible = false;
            // The timer runs once: after 15000 ms, timer1_Tick turns itself off and shows the help
            // panel.
            timer1.Enabled = true;
            listView = new GistListViewWithActionBar() { Width = 200, Height = 100, Visible = false };
            pnlMain.Controls.Add(listView);
            // Reads SingleUserMode from app settings; if the key is missing, ToString on null
            // throws, and a value that is not true or false makes bool.Parse throw.
            bool singleuser = bool.Parse(System.Configuration.ConfigurationManager.AppSettings["SingleUserMode"].ToString());
            // Single-user mode allows only the compact provider; otherwise only Local and Sql
            // Server can be chosen.
            radioButtonSqlCE.Enabled = singleuser;
            radioButtonSqlServer.Enabled = !singleuser;
            rbLocalDB.Enabled = !singleuser;

            txtAuthenticationType.ListviewControl = listView;
            txtAuthenticationType.ShowListviewActualSize = true;

            // Setting Checked raises CheckedChanged when the state changes, so the matching radio
            // handler runs here; for example, with singleuser true the compact handler disables
            // the server fields and fills in the default .sdf path.
            radioButtonSqlCE.Checked = singleuser;
            rbLocalDB.Checked = !singleuser;
            txtMobileNumber.TextAlign = HorizontalAlignment.Left;
          
                if (!singleuser)
                {
                    // Defaults for a multi-user install; a saved registry connection below
                    // replaces them.
                    txtHostName.Text = @"(LocalDb)\v11.0";
                    txtDatabaseName.Text = "GistDB";
                }
       
            // A saved connection overrides the defaults; the radio is checked first and the text
            // fields are filled afterwards, because the radio handlers overwrite the
            // authentication type, password and database name.
            DatabaseConnection dbconnection = RegistryOperations.GetConnectionFromRegistry();
            if (dbconnection != null)
            {
                if (dbconnection.DatabaseProvider == RegistryOperations.DatabaseProvider.SqlCompactDatabase)
                {
                    radioButtonSqlCE.Checked = true;
                }
                else
                {
                    // The test is case-sensitive, so a host saved as (localdb)\v11.0 selects the
                    // Sql Server button instead of Local.
                    if (dbconnection.HostName.Contains(@"LocalDb"))
                        rbLocalDB.Checked = true;
                    else
                        radioButtonSqlServer.Checked = true;
                }

                txtAuthenticationType.Text = dbconnection.AuthenticationType.ToString();
                // SelectedId is stored as the enum's numeric text, which
                // EnableDisbaleAuthenticationOptions and btnSave_Click turn back with short.Parse.
                txtAuthenticationType.SelectedId = Convert.ToString((short)dbconnection.AuthenticationType);
                txtHostName.Text = dbconnection.HostName;
                txtUserId.Text = dbconnection.UserId;
                txtPassword.Text = dbconnection.Password;
                txtDatabaseName.Text = dbconnection.DatabaseName;
                registryExist = true;
            }

            // Wired only after the fields are loaded, so the assignments above neither open the
            // list nor run the enable and disable logic.
            this.txtAuthenticationType.AfterSelect += new System.EventHandler<RenneLia.EventArguments.ListAfterSelectEventArgs>(this.txtAuthenticationType_AfterSelect);
            this.txtAuthenticationType.TextBoxValueChanged += new System.EventHandler<RenneLia.EventArguments.TextValueChangedEventArgs>(this.txtAuthenticationType_TextBoxValueChanged);

            // Keeps the popup list drawn above pnlConfigure, which was added to pnlMain earlier.
            listView.BringToFront();
        }

        private void TxtDatabaseName_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            // Removes every space, not only the ends; for example, " Gist DB " becomes "GistDB".
            // For the compact provider the field holds a file path, and the same rule applies to
            // it.
            txtDatabaseName.Text = txtDatabaseName.Text.Trim().Replace(" ", string.Empty);
        }

        private void txtAuthenticationType_TextBoxValueChanged(object sender, TextValueChangedEventArgs e)
        {
            // Any change of text opens the popup list.
            txtAuthenticationType.ListviewControl.Visible = true;
        }

        private void txtAuthenticationType_AfterSelect(object sender, RenneLia.EventArguments.ListAfterSelectEventArgs e)
        {
            EnableDisbaleAuthenticationOptions();
        }
        /// <summary>
        /// Rebuilds the two-item authentication list on each entry into the field; each item's Tag
        /// carries the id that becomes SelectedId.
        /// </summary>
        private void BindAuthenticationType()
        {
            txtAuthenticationType.ListviewControl.Columns.Clear();
            txtAuthenticationType.ListviewControl.Items.Clear();

            txtAuthenticationType.DoNotClearListViewItems = true;
            txtAuthenticationType.ListviewOnFocus = true;

            txtAuthenticationType.ListDataHeaders = new List<ListDataSourceHeader>();
            txtAuthenticationType.ListviewControlWidth = 200;
            txtAuthenticationType.ListviewControlHeight = 75;

            ListViewItem item;
            GistListViewWithActionBar list = txtAuthenticationType.ListviewControl;
            // The column is 20 pixels narrower than the list, so with the 200-wide list from the
            // constructor it is 180.
            list.Columns.Add("Authentication Type", list.Width - 20);

            item = new ListViewItem { Text = RegistryOperations.AuthenticationType.Windows.ToString(), Tag = "2" };
            list.Items.Add(item);

            item = new ListViewItem { Text = RegistryOperations.AuthenticationType.SQLServer.ToString(), Tag = "1" };
            list.Items.Add(item);

            txtAuthenticationType.ListviewControl.HeaderStyle = ColumnHeaderStyle.None;
            txtAuthenticationType.ListviewControl.Scrollable = false;

            // Places the list to the right of the text box: with the designer values this is 33 +
            // 20 + 542 = 595. Top uses the text box's position inside the panel (47) without
            // adding the panel's offset.
            listView.Left = txtAuthenticationType.Left + pnlConfigure.Left + txtAuthenticationType.Width;
            listView.Top = txtAuthenticationType.Top;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The form-level check and the pnlConfigure check must both pass before any file or
            // connection work starts.
            if (!ValidateInput()) return;
            if (!ValidateInput(pnlConfigure)) return;

            // Refresh repaints the wait state before the blocking file copy and connection test.
            btnSave.SetWait();
            this.Refresh();

            databaseProvider = radioButtonSqlCE.Checked ? RegistryOperations.DatabaseProvider.SqlCompactDatabase : RegistryOperations.DatabaseProvider.SQLServerDatabase;
            if (databaseProvider == RegistryOperations.DatabaseProvider.SqlCompactDatabase)
            {
                // For the compact provider the database name is a full file path; the missing
                // folder is created and the empty template is copied in, so the connection test
                // below has a file to open.
                string directory = Path.GetDirectoryName(txtDatabaseName.Text);
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                    Directory.CreateDirectory(directory);
                if (!File.Exists(txtDatabaseName.Text))
                {
                    File.Copy(SqlCEemptyFile, txtDatabaseName.Text);
                }
            }

            lblProgressDetail.Text = ProgressLabelText;
            // When nothing has been selected, selectedAuthType keeps its earlier value.
            if (txtAuthenticationType.SelectedId != null)
                selectedAuthType = (RegistryOperations.AuthenticationType)short.Parse(txtAuthenticationType.SelectedId.ToString());
            // Sql Server is tested against master because the target database may not exist yet;
            // CreateSqlDatabaseIfNotExist creates it later. The compact provider is tested against
            // the file itself.
            conString = RegistryOperations.IsValidConnection(databaseProvider, selectedAuthType, txtHostName.Text, txtUserId.Text, txtPassword.Text, databaseProvider == RegistryOperations.DatabaseProvider.SQLServerDatabase ? "master" : txtDatabaseName.Text);
            if (!string.IsNullOrEmpty(conString))
            {
                // The rest of the save runs in messageBoxYesNo_MessageSave when the confirmation
                // closes.
                ShowConfirmationMessage(this, GistResource.DatabaseConfigConfirmationTitle, GistResource.DatabaseConfigConfirmationMsg).MessageClose += new EventHandler<MsgBoxFormCloseEventArgs>(messageBoxYesNo_MessageSave);
            }
            else
            {
                ShowMessage(txtDatabaseName, GistResource.DatabaseConnectionFailedTitle, GistResource.DatabaseConnectionFailedMsg, MessageBoxIcon.Error);
                // Only after a failed test against a host containing "localdb", in any case, and
                // only when the LocalDB check reports it is absent, the user is offered the
                // prerequisites control's install routine.
                if (txtHostName.Text.ToLower().Contains("localdb") && !RegistryOperations.IsLocalDBInstalled())
                {
                    if (System.Windows.Forms.MessageBox.Show(GistResource.DatabaseInstanceNotFoundMsg, GistResource.DatabaseInstanceNotFoundTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ctlInstallPrerequisites1.AutoInstallSqlServerCompact();
                    }
                }
            }
            btnSave.WaitOver();
        }

        void messageBoxYesNo_MessageSave(object sender, MsgBoxFormCloseEventArgs e)
        {
            try
            {
                // Removed first so that each confirmation runs this handler once; every Save click
                // subscribes it again.
                e.MessageWindow.MessageClose -= new EventHandler<MsgBoxFormCloseEventArgs>(messageBoxYesNo_MessageSave);
                // Any result other than Yes or OK leaves everything unchanged.
                if (e.Result == DialogResult.Yes || e.Result == DialogResult.OK)
                {
                    lblProgressDetail.Visible = true;
                    lblProgressDetail.Refresh();
                    progressBarCreateDatabase.Visible = true;
                    // The progress bar moves from 10 to 30 here and reaches 100 in the finally
                    // block of either script method.
                    progressBarCreateDatabase.Value = 10;

                    var dbconnection = new DatabaseConnection()
                    {
                        AuthenticationType = selectedAuthType,
                        DatabaseProvider = databaseProvider,
                        DatabaseName = txtDatabaseName.Text,
                        HostName = txtHostName.Text,
                        Password = txtPassword.Text,
                        UserId = txtUserId.Text
                    };
                    // Must come before the next calls, because CreateSqlDatabaseIfNotExist and
                    // both script methods read the connection back from the registry.
                    RegistryOperations.WriteConnectionToRegistry(dbconnection);
                    CreateSqlDatabaseIfNotExist();
                    progressBarCreateDatabase.Value = 30;
                    progressBarCreateDatabase.Refresh();
                    if (dbconnection.DatabaseProvider == RegistryOperations.DatabaseProvider.SQLServerDatabase)
                    {
                        CreateSqlServerDBFromScript();
                    }
                    else
                    {
                        CreateSqlCompactDBFromScript();
                    }
                    System.Windows.Forms.MessageBox.Show(GistResource.DatabaseConnectionSuccess);
                    // On first setup, the business layer gets the new connection string and
                    // IsConnectionStringFound is set before the form closes; when a configuration
                    // existed before, the application exits instead.
                    if (!registryExist)
                    {
                        var myConnection = RegistryOperations.GetConnectionFromRegistry();
                        RenneLia.Classes.SyncServerLog.AddLogToServer(GistResource.DatabaseConnectionSuccess);
                        BusinessLayer.BaseClass.ConnectionStringInfo = new BusinessLayer.ConnectionInfo
                        {
                            DatabaseProvider = (short)myConnection.DatabaseProvider,
                            ConnectionString = RegistryOperations.GetConnectionString()
                        };
                        IsConnectionStringFound = true;

                        Close();
                    }
                    else
                        Application.Exit();
                }
            }
            catch (Exception ex)
            {
                // Any failure from the registry write, database creation or script run ends here;
                // the help panel opens only when the error log reached the server.
                ShowMessage(GistResource.ErrorWhileSavingDatabaseConnection);
                lblProgressDetail.Text = "Error";
                RenneLia.Classes.SyncServerLog.AddLogToServer("Database Configuration Error: " + ex.Message, true);
                if (RenneLia.Classes.SyncServerLog.IsSuccessLogging)
                {
                    pnlHelpFailure.Visible = true;
                    txtMobileNumber.SetFocus();
                }
                return;
            }
            finally
            {
                // Restores the Save button on success, on failure and when the user declines.
                btnSave.WaitOver();
            }
        }

        /// <summary>
        /// Does something only for Sql Server: connects to master and creates the named database if
        /// sys.databases has no entry for it. The name is passed as a parameter and wrapped by
        /// quotename, so GistDB becomes create database [GistDB].
        /// </summary>
        private void CreateSqlDatabaseIfNotExist()
        {
            DatabaseConnection dbconnection = RegistryOperations.GetConnectionFromRegistry();
            if (dbconnection != null && dbconnection.DatabaseProvider == RegistryOperations.DatabaseProvider.SQLServerDatabase)
            {
                using (SqlConnection connection = new SqlConnection(RegistryOperations.IsValidConnection(dbconnection.DatabaseProvider, dbconnection.AuthenticationType, dbconnection.HostName, dbconnection.UserId, dbconnection.Password, "master")))
                {
                    connection.Open();
                    SqlCommand command = new SqlCommand
                    {
                        Connection = connection,
                        CommandText = "if not exists(select * from sys.databases where name = @name) begin declare @sql nvarchar(max); set @sql = N'create database ' + quotename(@name); exec(@sql) end"
                    };
                    command.Parameters.AddWithValue("@name", dbconnection.DatabaseName);
                    command.ExecuteNonQuery();
                    connection.Close();
                    connection.Dispose();
                }
            }
        }
        private void txtAuthenticationType_Enter(object sender, EventArgs e)
        {
            // The list is rebuilt each time the field gains focus.
            BindAuthenticationType();
        }
        private void txtAuthenticationType_Leave(object sender, EventArgs e)
        {
            EnableDisbaleAuthenticationOptions();
        }

        /// <summary>
        /// With Windows authentication, user id and password are disabled and focus jumps from host
        /// name straight to database name; any other type enables both fields again.
        /// </summary>
        private void EnableDisbaleAuthenticationOptions()
        {
            if (txtAuthenticationType.SelectedId != null)
            {
                // SelectedId can hold either a string or a short, as rbLocalDB_CheckedChanged
                // assigns a short; ToString makes both parse.
                RegistryOperations.AuthenticationType selecteAT = (RegistryOperations.AuthenticationType)short.Parse(txtAuthenticationType.SelectedId.ToString());
                if (selecteAT == RegistryOperations.AuthenticationType.Windows)
                {
                    txtUserId.Enabled = false;
                    txtPassword.Enabled = false;
                    txtHostName.NextFocusControl = txtDatabaseName;
                }
                else
                {
                    txtUserId.Enabled = true;
                    txtPassword.Enabled = true;
                    txtHostName.NextFocusControl = txtUserId;
                }
                // Updated here when an item is selected. Save also reads SelectedId again before
                // it tests the connection.
                selectedAuthType = selecteAT;
            }

        }

        private void frmDatabaseConfigurations_Enter(object sender, EventArgs e)
        {
            // On the first entry, with the compact provider chosen and SQL CE 4.0 not reported as
            // installed, focus is left as it is a single time.
            if (loadingFIrstTime && radioButtonSqlCE.Checked && !ctlInstallPrerequisites1.IsSqlCEV40Installed())
            {
                loadingFIrstTime = false;
                return;
            }

            txtAuthenticationType.SetFocus();
        }
        private void frmDatabaseConfigurations_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells WindowManager that this window instance has closed and logs the closing to the
            // server.
            WindowManager.WindowClosed(WindowManager.WindowInstances.DatabaseConfigurations);
            RenneLia.Classes.SyncServerLog.AddLogToServer("Configure Database Closed");
        }

        /// <summary>
        /// Creates the compact schema when the VersionInstalled table is missing; otherwise it only
        /// compares the stored version with the running assembly.
        /// </summary>
        private void CreateSqlCompactDBFromScript()
        {
            string scriptlog = string.Empty;
            try
            {
                using (SqlCeConnection connection = new SqlCeConnection(RegistryOperations.GetConnectionString()))
                {
                    connection.Open();
                    SqlCeCommand command = new SqlCeCommand { Connection = connection };
                    command.CommandText = "select count(*) from INFORMATION_SCHEMA.Tables where TABLE_NAME ='VersionInstalled'";
                    object version = command.ExecuteScalar();
                    if (version == null || int.Parse(version.ToString()) == 0)
                    {
                        // Splits the embedded script on lines holding only GO, in any case and
                        // with surrounding whitespace; empty pieces between separators are
                        // skipped.
                        string regexPattern = @"^\s*GO\s*$";
                        foreach (string batchScript in Regex.Split(RenneLia.DBResource.GistDBSqlCE, regexPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline))
                        {
                            if (batchScript.Trim() != string.Empty)
                            {
                                // Remembers the batch that is running so that the catch block can
                                // write it to the console before rethrowing.
                                scriptlog = batchScript;
                                command.CommandText = batchScript;
                                command.ExecuteNonQuery();
                            }
                        }

                        // Clears the table before the insert, so exactly one version row remains.
                        command.CommandText = "Delete from VersionInstalled";
                        command.ExecuteNonQuery();

                        Version v = Assembly.GetExecutingAssembly().GetName().Version;
                        // Version parts are joined without separators; for example, 2.1.5 gives
                        // "215". This is the same format SetCurrentVersion writes to the registry.
                        string threePartVersion = string.Format("{0}{1}{2}", v.Major, v.Minor, v.Build);
                        command.CommandText = string.Format("Insert into VersionInstalled (Version) Values ('{0}')", threePartVersion);
                        command.ExecuteNonQuery();

                        command.CommandText = "Update VersionInstalled Set VersionKeyValue=@key";
                        // Stores the current date and time, encrypted by EncryptionOperations, in
                        // VersionKeyValue on every row.
                        command.Parameters.AddWithValue("@key", EncryptionOperations.Encrypt(DateTime.Now.ToString()));
                        command.ExecuteNonQuery();

                        SetCurrentVersion();
                    }
                    else
                    {
                        // With the table present, nothing is created. A row must match the
                        // current three-part version, or the mismatch message is shown and the
                        // registry version is left unchanged.
                        command.CommandText = "select count(*) from VersionInstalled where Version=@version";
                        Version current = Assembly.GetExecutingAssembly().GetName().Version;
                        command.Parameters.AddWithValue("@version", string.Format("{0}{1}{2}", current.Major, current.Minor, current.Build));
                        version = command.ExecuteScalar();
                        if (version == null || int.Parse(version.ToString()) == 0)
                        {
                            ShowMessage(txtDatabaseName, GistResource.MismatchDatabaseVersionTitle, GistResource.MismatchDatabaseVersionMsg, MessageBoxIcon.Error);
                        }
                        else
                        {
                            SetCurrentVersion();
                        }
                    }
                    connection.Close();
                    connection.Dispose();
                }
            }
            catch (Exception ex)
            {
                Console.Write(scriptlog);
                throw ex;
            }
            finally
            {
                // Runs whether the script succeeded or failed, so the bar always ends at 100.
                progressBarCreateDatabase.Value = 100;
                progressBarCreateDatabase.Refresh();
            }
        }

        /// <summary>
        /// Sql Server counterpart of the compact method: it runs the embedded script when the
        /// VersionInstalled table is missing, otherwise it checks the version.
        /// </summary>
        private void CreateSqlServerDBFromScript()
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(RegistryOperations.GetConnectionString()))
                {
                    connection.Open();
                    SqlCommand command = new SqlCommand { Connection = connection };
                    command.CommandText = "select count(*) from sysobjects where name='VersionInstalled' and xtype='U'";
                    object version = command.ExecuteScalar();
                    if (version == null || int.Parse(version.ToString()) == 0)
                    {
                        string regexPattern = @"^\s*GO\s*$";
                        foreach (string batchScript in Regex.Split(RenneLia.DBResource.GistDBSqlServer, regexPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline))
                        {
                            if (batchScript.Trim() != string.Empty)
                            {
                                command.CommandText = batchScript;
                                command.ExecuteNonQuery();
                            }
                        }
                        Version v = Assembly.GetExecutingAssembly().GetName().Version;
                        string threePartVersion = string.Format("{0}{1}{2}", v.Major, v.Minor, v.Build);
                        // One statement creates the version table with its row if the script did
                        // not create it, or otherwise overwrites the version in every existing
                        // row.
                        command.CommandText = string.Format("if not exists (select * from sysobjects where name='VersionInstalled' and xtype='U') BEGIN Create Table VersionInstalled (Version nvarchar(50)); Insert into VersionInstalled (Version) Values ('{0}'); END ELSE BEGIN Update VersionInstalled set Version='{0}' END", threePartVersion);
                        command.ExecuteNonQuery();

                        SetCurrentVersion();
                    }
                    else
                    {
                        // As in the compact method, a missing version match shows the mismatch
                        // message and leaves the registry version unchanged.
                        command.CommandText = "select count(*) from VersionInstalled where Version=@version";
                        Version current = Assembly.GetExecutingAssembly().GetName().Version;
                        command.Parameters.AddWithValue("@version", string.Format("{0}{1}{2}", current.Major, current.Minor, current.Build));
                        version = command.ExecuteScalar();
                        if (version == null || int.Parse(version.ToString()) == 0)
                        {
                            ShowMessage(txtDatabaseName, GistResource.MismatchDatabaseVersionTitle, GistResource.MismatchDatabaseVersionMsg, MessageBoxIcon.Error);
                        }
                        else
                        {
                            SetCurrentVersion();
                        }
                    }
                    connection.Close();
                    connection.Dispose();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                progressBarCreateDatabase.Value = 100;
                progressBarCreateDatabase.Refresh();
            }
        }

        /// <summary>
        /// Writes the running assembly version in the joined three-part form, for example "215", as
        /// the installed version in the registry.
        /// </summary>
        private void SetCurrentVersion()
        {
            Version v = Assembly.GetExecutingAssembly().GetName().Version;
            RegistryOperations.SetInstalledVersion(string.Format("{0}{1}{2}", v.Major, v.Minor, v.Build));
        }

        private void txtHostName_Enter(object sender, EventArgs e)
        {
            // Applies the authentication choice again when focus reaches the host name, in case
            // the selection changed without leaving the field.
            EnableDisbaleAuthenticationOptions();
        }
        private void clbDownload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens whatever DownloadSqlExpressUrl holds in app settings with the shell's default
            // handler.
            Process.Start(System.Configuration.ConfigurationManager.AppSettings["DownloadSqlExpressUrl"]);
        }

        /// <summary>
        /// CheckedChanged fires when a button is cleared as well as when it is checked, so this
        /// handler runs in both cases. It enables the server fields and restores the name saved by
        /// the compact handler.
        /// </summary>
        private void radioButtonSqlServer_CheckedChanged(object sender, EventArgs e)
        {
            txtAuthenticationType.Enabled = true;
            txtHostName.Enabled = true;
            txtUserId.Enabled = true;
            clbDownload.Visible = true;
            txtDatabaseName.Text = oldDatabaseName;
            txtPassword.Enabled = true;
            txtAuthenticationType.SetFocus();
        }

        private void radioButtonSqlCE_CheckedChanged(object sender, EventArgs e)
        {
            // Saves the current name before the compact defaults can replace it.
            oldDatabaseName = txtDatabaseName.Text;
            txtAuthenticationType.Enabled = false;
            txtHostName.Enabled = false;
            txtUserId.Enabled = false;
            clbDownload.Visible = false;
            txtPassword.Enabled = false;
            // The compact provider uses this fixed password text instead of user input.
            txtPassword.Text = "<SQLCE_DATABASE_PASSWORD>";
            if (string.IsNullOrEmpty(txtDatabaseName.Text))
                txtDatabaseName.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Gist\GistDb.sdf");
            txtDatabaseName.SetFocus();
        }
        private void lbl32BitInstall_Click(object sender, EventArgs e)
        {
            // Starts the bundled 32-bit SQL CE runtime installer and then exits the application.
            Process.Start(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"SqlCEDB\SSCERuntime_x86-ENU.exe"));
            Application.Exit();
        }

        private void lbl64BitInstall_Click(object sender, EventArgs e)
        {
            // Same as the 32-bit handler, but for the 64-bit runtime installer.
            Process.Start(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"SqlCEDB\SSCERuntime_x64-ENU.exe"));
            Application.Exit();
        }

        private void lblDeleteRegistry_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Do you want to delete database configurations?", "Delete Configuration", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                // Removes the saved configuration and exits, so the next start has no registry
                // connection.
                RegistryOperations.DeleteRegistry();
                Application.Exit();
            }
        }

        private void btnHideHelpBox_Click(object sender, EventArgs e)
        {
            // Hides the help panel and puts focus back on the database name.
            pnlHelpFailure.Visible = false;
            txtDatabaseName.SetFocus();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // The request is logged only when the number is exactly 10 characters long, even
            // though the designer allows up to 14; any other length does nothing.
            if (!string.IsNullOrEmpty(txtMobileNumber.Text) && txtMobileNumber.Text.Length == 10)
            {
                RenneLia.Classes.SyncServerLog.AddLogToServer("Need Help :" + txtMobileNumber.Text + " Email :" + txtEmailId.Text);
                pnlHelpFailure.Visible = false;
                if (RenneLia.Classes.SyncServerLog.IsSuccessLogging)
                {
                    ShowMessage("Thanks You.");
                }
                txtDatabaseName.SetFocus();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer on the first tick makes the help panel appear only once.
            timer1.Enabled = false;
            pnlHelpFailure.Visible = true;
        }

        private void rbLocalDB_CheckedChanged(object sender, EventArgs e)
        {
            txtHostName.Enabled = true;
            txtDatabaseName.Enabled = true;
            // LocalDB is always used with Windows authentication, so the type is fixed and the
            // field locked; an empty database name falls back to GistDB.
            txtAuthenticationType.Text = RegistryOperations.AuthenticationType.Windows.ToString();
            txtAuthenticationType.SelectedId = (short)RegistryOperations.AuthenticationType.Windows;
            txtAuthenticationType.Enabled = false;
            if (string.IsNullOrEmpty(txtDatabaseName.Text))
                txtDatabaseName.Text = "GistDB";
        }

        private void lnkMigrateOldDatabase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the upgrade form modally; after it closes, the closing is logged and the
            // application exits.
            frmUpgradeMain f = new RenneLia.Utility.UpgradeDatabase.frmUpgradeMain();
            f.ShowDialog();
            RenneLia.Classes.SyncServerLog.AddLogToServer("Database Migration Closed");
            Close();
            Application.Exit();
        }

    }
}
