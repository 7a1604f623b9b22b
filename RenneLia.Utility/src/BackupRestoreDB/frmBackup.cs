/*
 * Shows the configured database and backup folder, lists earlier backups, and takes a new backup
 * on demand through BackupRestoreOperations. Load fills the labels and the history, and disables
 * Backup when no connection can be read. Shown runs after Load and takes the automatic backup only
 * when forceAutoBackup is set and the button is still enabled. It closes the window only if that
 * backup succeeded, so a failure stays on screen with its error.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using RenneLia.Common;
using RenneLia.CustomControls;

namespace RenneLia.Utility.BackupRestoreDB
{
    /// <summary>
    /// Backs up the configured database into the backup folder and lists the earlier backups.
    /// Opened as a tab by WindowManager (BackupDatabase) and by the older main menu. With
    /// forceAutoBackup the backup is taken as soon as the window is shown, and the window closes
    /// when it succeeded.
    /// </summary>
    public class frmBackup : BaseWindow
    {
        #region Private Fields

        /// <summary>
        /// Set once by the constructor and read only in frmBackup_Shown.
        /// </summary>
        private readonly bool forceAutoBackup;
        private readonly BackupRestoreOperations backupRestoreOperations;
        private BigBoldLabel lblTitle;
        private BoldLabel lblDatabase;
        private BoldLabel lblBackupFolder;
        private ListView listViewHistory;
        private SaveButton btnBackup;
        private CloseButton btnClose;

        #endregion

        #region Constructor

        public frmBackup()
            : this(false)
        {
        }

        public frmBackup(bool forceAutoBackup)
        {
            this.forceAutoBackup = forceAutoBackup;
            this.backupRestoreOperations = new BackupRestoreOperations();
            InitializeComponent();
            DonotConfirmForClose = true;
        }

        #endregion

        #region Private Methods

        private void InitializeComponent()
        {
            this.lblTitle = new BigBoldLabel { Text = "Backup Database", Location = new Point(20, 15), AutoSize = true };
            this.lblDatabase = new BoldLabel { Location = new Point(20, 60), Size = new Size(760, 20) };
            this.lblBackupFolder = new BoldLabel { Location = new Point(20, 85), Size = new Size(760, 20) };
            this.btnBackup = new SaveButton { Text = "Backup Now", Location = new Point(20, 115), Size = new Size(130, 32) };
            this.btnClose = new CloseButton { Text = "Close", Location = new Point(160, 115), Size = new Size(100, 32) };
            this.listViewHistory = new ListView
            {
                Location = new Point(20, 160),
                Size = new Size(760, 300),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom,
                View = View.Details,
                FullRowSelect = true,
                HideSelection = false
            };
            this.listViewHistory.Columns.Add("Backup Date", 160);
            this.listViewHistory.Columns.Add("Database", 250);
            this.listViewHistory.Columns.Add("Backup File", 340);
            this.btnBackup.Click += new EventHandler(this.btnBackup_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Controls.Add(this.listViewHistory);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.lblBackupFolder);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.lblTitle);
            this.ClientSize = new Size(800, 480);
            this.Text = "Backup";
            this.Load += new EventHandler(this.frmBackup_Load);
            this.Shown += new EventHandler(this.frmBackup_Shown);
        }

        private void BindHistory()
        {
            // Cleared first so that a rebind after a backup replaces the rows rather than
            // appending to them.
            this.listViewHistory.Items.Clear();
            foreach (BackupHistoryEntity backup in this.backupRestoreOperations.GetBackupHistory())
            {
                var item = new ListViewItem(backup.BackupDate.ToString("dd-MM-yyyy HH:mm:ss"));
                item.SubItems.Add(backup.DatabaseName);
                item.SubItems.Add(backup.FilePath);
                item.Tag = backup;
                this.listViewHistory.Items.Add(item);
            }
        }

        /// <summary>
        /// Returns true when the backup was taken.
        /// </summary>
        private bool TakeBackup()
        {
            // The button stays in its wait state for the whole backup; finally restores it on
            // success and on failure alike.
            this.btnBackup.SetWait();
            try
            {
                string backupFile = this.backupRestoreOperations.Backup();
                // Rebinding after Backup returns makes the new file appear in the list before the
                // message is shown.
                BindHistory();
                ShowMessage(this.btnBackup, "Backup", string.Format("Backup saved to {0}", backupFile), MessageBoxIcon.Information);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception becomes an error message and a false result, which keeps an
                // automatic-backup window open.
                ShowMessage(this.btnBackup, "Backup failed", ex.Message, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                this.btnBackup.WaitOver();
            }
        }

        #endregion

        #region Events

        private void frmBackup_Load(object sender, EventArgs e)
        {
            try
            {
                DatabaseConnection connection = BackupRestoreOperations.GetConnection();
                this.lblDatabase.Text = string.Format("Database: {0}", connection.DatabaseName);
            }
            catch (InvalidOperationException ex)
            {
                this.lblDatabase.Text = ex.Message;
                // Only InvalidOperationException is caught here. With the button disabled, neither
                // a click nor the automatic backup in frmBackup_Shown can start a backup.
                this.btnBackup.Enabled = false;
            }
            this.lblBackupFolder.Text = string.Format("Backup folder: {0}", BackupRestoreOperations.BackupFolder);
            BindHistory();
        }

        private void frmBackup_Shown(object sender, EventArgs e)
        {
            if (this.forceAutoBackup && this.btnBackup.Enabled && TakeBackup())
            {
                Close();
            }
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            TakeBackup();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
