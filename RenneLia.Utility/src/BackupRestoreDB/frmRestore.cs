/*
 * Restores the configured database from a backup chosen in the history list or from a file picked
 * in a dialog. Both paths end in RestoreFrom, which asks for confirmation before
 * BackupRestoreOperations.Restore replaces the database. When Load cannot read the connection it
 * disables both Restore and Other File; that also blocks double-click restores, because
 * btnRestore_Click checks the button's state. singleUserMode only decides which file filter the
 * picker offers.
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
    /// Restores the configured database from a backup: one from the backup history, or a file the
    /// user picks (an .sdf in single user mode, a SQL Server .bak otherwise). Opened as a tab by
    /// WindowManager (RestoreDatabase) and by the older main menu.
    /// </summary>
    public class frmRestore : BaseWindow
    {
        #region Private Fields

        private readonly bool singleUserMode;
        private readonly BackupRestoreOperations backupRestoreOperations;
        private BigBoldLabel lblTitle;
        private BoldLabel lblDatabase;
        private HintLabel lblHint;
        private ListView listViewHistory;
        private NormalButton btnBrowse;
        private SaveButton btnRestore;
        private CloseButton btnClose;
        private OpenFileDialog openFileDialog1;

        #endregion

        #region Constructor

        /// <summary>
        /// The parameterless constructor chooses single user mode, so its picker offers .sdf files
        /// first.
        /// </summary>
        public frmRestore()
            : this(true)
        {
        }

        public frmRestore(bool singleUserMode)
        {
            this.singleUserMode = singleUserMode;
            this.backupRestoreOperations = new BackupRestoreOperations();
            InitializeComponent();
            DonotConfirmForClose = true;
        }

        #endregion

        #region Private Methods

        private void InitializeComponent()
        {
            this.lblTitle = new BigBoldLabel { Text = "Restore Database", Location = new Point(20, 15), AutoSize = true };
            this.lblDatabase = new BoldLabel { Location = new Point(20, 60), Size = new Size(760, 20) };
            this.lblHint = new HintLabel { Text = "Select a backup and click Restore. The database is replaced by the backup; close every other window using it first.", Location = new Point(20, 85), Size = new Size(760, 20) };
            this.btnRestore = new SaveButton { Text = "Restore", Location = new Point(20, 115), Size = new Size(130, 32) };
            this.btnBrowse = new NormalButton { Text = "Other File...", Location = new Point(160, 115), Size = new Size(120, 32) };
            this.btnClose = new CloseButton { Text = "Close", Location = new Point(290, 115), Size = new Size(100, 32) };
            this.openFileDialog1 = new OpenFileDialog();
            this.listViewHistory = new ListView
            {
                Location = new Point(20, 160),
                Size = new Size(760, 300),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom,
                View = View.Details,
                FullRowSelect = true,
                HideSelection = false,
                MultiSelect = false
            };
            this.listViewHistory.Columns.Add("Backup Date", 160);
            this.listViewHistory.Columns.Add("Database", 250);
            this.listViewHistory.Columns.Add("Backup File", 340);
            this.btnRestore.Click += new EventHandler(this.btnRestore_Click);
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.listViewHistory.DoubleClick += new EventHandler(this.btnRestore_Click);
            this.Controls.Add(this.listViewHistory);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.lblTitle);
            this.ClientSize = new Size(800, 480);
            this.Text = "Restore";
            this.Load += new EventHandler(this.frmRestore_Load);
        }

        private void BindHistory()
        {
            this.listViewHistory.Items.Clear();
            foreach (BackupHistoryEntity backup in this.backupRestoreOperations.GetBackupHistory())
            {
                var item = new ListViewItem(backup.BackupDate.ToString("dd-MM-yyyy HH:mm:ss"));
                item.SubItems.Add(backup.DatabaseName);
                item.SubItems.Add(backup.FilePath);
                item.Tag = backup;
                this.listViewHistory.Items.Add(item);
            }
            // The first row is preselected so Restore works at once on the first backup the
            // history returns. With an empty history nothing is selected, and Restore asks the
            // user to choose.
            if (this.listViewHistory.Items.Count > 0)
            {
                this.listViewHistory.Items[0].Selected = true;
            }
        }

        private void RestoreFrom(string backupFile)
        {
            // Any answer but Yes, including closing the box, leaves the database untouched.
            if (System.Windows.Forms.MessageBox.Show(this, string.Format("The database will be replaced by the backup '{0}'. Continue?", backupFile), "Restore", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            // The wait state is cleared in finally whether the restore succeeds or throws.
            this.btnRestore.SetWait();
            try
            {
                this.backupRestoreOperations.Restore(backupFile);
                ShowMessage(this.btnRestore, "Restore", "The database has been restored. Log in again to work on it.", MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Errors of any type from Restore are shown as a message and not rethrown, so the
                // window stays usable.
                ShowMessage(this.btnRestore, "Restore failed", ex.Message, MessageBoxIcon.Error);
            }
            finally
            {
                this.btnRestore.WaitOver();
            }
        }

        #endregion

        #region Events

        private void frmRestore_Load(object sender, EventArgs e)
        {
            try
            {
                DatabaseConnection connection = BackupRestoreOperations.GetConnection();
                this.lblDatabase.Text = string.Format("Database: {0}", connection.DatabaseName);
            }
            catch (InvalidOperationException ex)
            {
                this.lblDatabase.Text = ex.Message;
                this.btnRestore.Enabled = false;
                this.btnBrowse.Enabled = false;
            }
            BindHistory();
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            // Needed because the list's DoubleClick also calls this handler, and a disabled button
            // does not block that path by itself.
            if (!this.btnRestore.Enabled)
            {
                return;
            }
            if (this.listViewHistory.SelectedItems.Count == 0)
            {
                ShowMessage(this.btnRestore, "Restore", "Select a backup from the list, or pick another file.", MessageBoxIcon.Information);
                return;
            }
            // With MultiSelect off there is at most one selected row, and the Tag set in
            // BindHistory carries the full path passed to RestoreFrom.
            RestoreFrom(((BackupHistoryEntity)this.listViewHistory.SelectedItems[0].Tag).FilePath);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Clearing FileName stops the previous pick from being offered again, and the dialog
            // opens in the backup folder.
            this.openFileDialog1.FileName = string.Empty;
            this.openFileDialog1.InitialDirectory = BackupRestoreOperations.BackupFolder;
            this.openFileDialog1.Filter = this.singleUserMode ? "Database backup (*.sdf)|*.sdf|All files (*.*)|*.*" : "SQL Server backup (*.bak)|*.bak|All files (*.*)|*.*";
            // Cancel, or a name that is not an existing file, ends without a restore or a message.
            if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK && File.Exists(this.openFileDialog1.FileName))
            {
                RestoreFrom(this.openFileDialog1.FileName);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
