/*
 * Checks for a newer version on a BackgroundWorker when the form loads and again on Check Again,
 * then shows the result on the UI thread. The installed version, turned into one number from
 * Major, Minor and Build, is compared with UpgradeVersionId. Only a larger published id enables
 * Update Now. Check Again stays disabled while a check runs, and Update Now stays disabled unless
 * the last finished check found a newer version.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using RenneLia.Classes;

namespace RenneLia.Forms.OtherForms
{
    /// <summary>
    /// Tells whether a newer version is published in the update metadata (AppSetting
    /// LorraDorMetadata, read by UpgradeManager.CheckAutoUpgrade) and, when there is one, starts
    /// OnlineUpdater.exe beside the program and closes the program so the updater can replace it.
    /// </summary>
    public partial class frmUpdateOnline : BaseWindow
    {
        /// <summary>
        /// Result of the last finished check; null when the check threw or returned no entity.
        /// </summary>
        OnlineAutoUpgradeEntity onlineAutoUpgradeEntity;
        string currentVersion;

        public frmUpdateOnline()
        {
            InitializeComponent();
            DonotConfirmForClose = true;
            var versionInfo = Assembly.GetExecutingAssembly().GetName().Version;
            // Written as frmHome writes it for ctlOnlineAutoUpgrade: Major, Minor and Build joined.
            currentVersion = string.Format("{0}{1}{2}", versionInfo.Major, versionInfo.Minor, versionInfo.Build);
            lblCurrentVersion.Text = string.Format("Installed version: {0}.{1}.{2}", versionInfo.Major, versionInfo.Minor, versionInfo.Build);
            lblUpgradeVersionTitle.Text = "Checking for updates...";
            lblUpgradeDetails.Text = string.Empty;
            lblFileDetails.Text = string.Empty;
            btnUpdate.Enabled = false;
        }

        private void frmUpdateOnline_Load(object sender, EventArgs e)
        {
            // RunWorkerAsync throws while the worker is still busy, so no second check is started
            // during a running one.
            if (!backgroundWorkerCheckUpdate.IsBusy)
            {
                backgroundWorkerCheckUpdate.RunWorkerAsync();
            }
        }

        private void backgroundWorkerCheckUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread, so it only hands the entity back through e.Result. A missing
            // or non-boolean SingleUserMode setting throws here and arrives as e.Error.
            e.Result = new UpgradeManager().CheckAutoUpgrade(bool.Parse(ConfigurationManager.AppSettings["SingleUserMode"]));
        }

        private void backgroundWorkerCheckUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result is read only when e.Error is null, because reading it after a failure
            // throws.
            onlineAutoUpgradeEntity = e.Error == null ? e.Result as OnlineAutoUpgradeEntity : null;
            if (onlineAutoUpgradeEntity == null || onlineAutoUpgradeEntity.IsError)
            {
                lblUpgradeVersionTitle.Text = "The update information could not be read. Check the internet connection and try again.";
                btnCheck.Enabled = true;
                return;
            }
            // For example, version 2.1.5 gives 215: an UpgradeVersionId of 216 shows the details
            // and enables Update Now, while 215 or less reports the latest version.
            if (Convert.ToInt32(currentVersion) < onlineAutoUpgradeEntity.UpgradeVersionId)
            {
                lblUpgradeVersionTitle.Text = onlineAutoUpgradeEntity.UpgradeVersionTitle;
                lblUpgradeDetails.Text = onlineAutoUpgradeEntity.UpgradeDetails;
                lblFileDetails.Text = onlineAutoUpgradeEntity.FileDetails;
                btnUpdate.Enabled = true;
            }
            else
            {
                lblUpgradeVersionTitle.Text = "You have the latest version.";
            }
            btnCheck.Enabled = true;
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            if (!backgroundWorkerCheckUpdate.IsBusy)
            {
                // Both buttons are turned off and the labels reset before the worker starts;
                // RunWorkerCompleted turns Check Again back on and enables Update Now only when a
                // newer version is found.
                btnCheck.Enabled = false;
                btnUpdate.Enabled = false;
                lblUpgradeVersionTitle.Text = "Checking for updates...";
                lblUpgradeDetails.Text = string.Empty;
                lblFileDetails.Text = string.Empty;
                backgroundWorkerCheckUpdate.RunWorkerAsync();
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            string updateOnlineFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "OnlineUpdater.exe");
            if (!File.Exists(updateOnlineFile))
            {
                ShowMessage(btnUpdate, "Update Online", "OnlineUpdater.exe was not found beside the program.", MessageBoxIcon.Error);
                return;
            }
            // The updater is started before Application.Exit, and the server log is written in
            // between. When the file is missing, the message is shown and the program keeps
            // running.
            Process.Start(updateOnlineFile);
            SyncServerLog.AddLogToServer("Online Update Started");
            Application.Exit();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
