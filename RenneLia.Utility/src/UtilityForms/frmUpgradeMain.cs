/*
 * Lets the user point the program at an older database and records that database's own version as
 * the installed one. The provider is fixed when the dialog opens, from the stored connection or
 * else the SingleUserMode setting. It decides both the layout (file browse or name entry) and the
 * checks on Migrate. Migrate validates the entry, builds a connection that reuses the stored host
 * and credentials, and checks that it opens. It then reads the version table, and only after that
 * writes the connection and the version to the registry.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using RenneLia.Common;

namespace RenneLia.Utility.UpgradeDatabase
{
    /// <summary>
    /// Migrates a database made by an older version of the program: the connection is pointed at
    /// the old database (an .sdf file in single user mode, a database on the configured server
    /// otherwise) and its recorded version becomes the installed version, so that the upgrade at the
    /// next start (UpgradeOperations.IsUpgradeRequired / UpgradeDatabase) brings it up to date. The
    /// database configuration screen closes the program after this dialog.
    /// </summary>
    public class frmUpgradeMain : Form
    {
        #region Private Fields

        private Label lblInfo;
        private Label lblDatabase;
        private TextBox txtDatabase;
        private Button btnBrowse;
        private Button btnMigrate;
        private Button btnClose;
        private Label lblStatus;
        private OpenFileDialog openFileDialog1;
        private readonly RegistryOperations.DatabaseProvider databaseProvider;
        private readonly DatabaseConnection currentConnection;

        #endregion

        #region Constructor

        public frmUpgradeMain()
        {
            this.currentConnection = RegistryOperations.GetConnectionFromRegistry();
            string singleUserMode = ConfigurationManager.AppSettings["SingleUserMode"];
            // A stored connection decides the provider. Without one, a missing SingleUserMode
            // setting or 'true' means the compact file database, and 'false' means the server. The
            // setting must parse as a boolean, or bool.Parse throws here.
            this.databaseProvider = this.currentConnection != null
                ? this.currentConnection.DatabaseProvider
                : (singleUserMode == null || bool.Parse(singleUserMode) ? RegistryOperations.DatabaseProvider.SqlCompactDatabase : RegistryOperations.DatabaseProvider.SQLServerDatabase);
            InitializeComponent();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The same dialog serves both providers. For a compact database the entry is a file path
        /// with a Browse button; for a server it is a database name typed by hand.
        /// </summary>
        private void InitializeComponent()
        {
            bool compact = this.databaseProvider == RegistryOperations.DatabaseProvider.SqlCompactDatabase;
            this.lblInfo = new Label
            {
                Location = new Point(12, 12),
                Size = new Size(560, 48),
                Text = "Choose the database of the older version. The program then closes; start it again and the database is upgraded to this version."
            };
            this.lblDatabase = new Label { Location = new Point(12, 72), AutoSize = true, Text = compact ? "Database file" : "Database name" };
            this.txtDatabase = new TextBox { Location = new Point(110, 69), Size = new Size(360, 20) };
            this.btnBrowse = new Button { Location = new Point(476, 67), Size = new Size(96, 24), Text = "Browse...", Visible = compact };
            this.lblStatus = new Label { Location = new Point(12, 100), Size = new Size(560, 40) };
            this.btnMigrate = new Button { Location = new Point(396, 146), Size = new Size(86, 28), Text = "Migrate" };
            this.btnClose = new Button { Location = new Point(486, 146), Size = new Size(86, 28), Text = "Close", DialogResult = DialogResult.Cancel };
            this.openFileDialog1 = new OpenFileDialog { Filter = "Database (*.sdf)|*.sdf|All files (*.*)|*.*" };
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnMigrate.Click += new EventHandler(this.btnMigrate_Click);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.txtDatabase);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnMigrate);
            this.Controls.Add(this.btnClose);
            this.AcceptButton = this.btnMigrate;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(584, 186);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Migrate Old Database";
        }

        /// <summary>
        /// The version the database records in VersionInstalled, or empty when it records none.
        /// </summary>
        private static string ReadDatabaseVersion(string connectionString, RegistryOperations.DatabaseProvider provider)
        {
            // The server provider gets a SqlClient connection; every other provider value is
            // treated as a compact database.
            IDbConnection connection = provider == RegistryOperations.DatabaseProvider.SQLServerDatabase
                ? (IDbConnection)new System.Data.SqlClient.SqlConnection(connectionString)
                : new System.Data.SqlServerCe.SqlCeConnection(connectionString);
            using (connection)
            {
                connection.Open();
                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT Version FROM VersionInstalled";
                    // ExecuteScalar gives the first column of the first row, or null when the
                    // table is empty, so an empty table and a null Version both read as an empty
                    // string. A missing table throws, and the caller reports it.
                    object version = command.ExecuteScalar();
                    return version == null || version == DBNull.Value ? string.Empty : Convert.ToString(version).Trim();
                }
            }
        }

        #endregion

        #region Events

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtDatabase.Text = this.openFileDialog1.FileName;
            }
        }

        private void btnMigrate_Click(object sender, EventArgs e)
        {
            string database = this.txtDatabase.Text.Trim();
            if (database.Length == 0)
            {
                this.lblStatus.Text = "Enter the old database.";
                this.txtDatabase.Focus();
                return;
            }
            // Checks run in this order: an entry, then the file for the compact provider, then a
            // stored server connection, whose host and credentials the server case needs.
            if (this.databaseProvider == RegistryOperations.DatabaseProvider.SqlCompactDatabase && !File.Exists(database))
            {
                this.lblStatus.Text = "The database file was not found.";
                return;
            }
            if (this.databaseProvider == RegistryOperations.DatabaseProvider.SQLServerDatabase && this.currentConnection == null)
            {
                this.lblStatus.Text = "Configure the database server first.";
                return;
            }

            // Only the database name comes from the dialog. Authentication, host, user and
            // password are copied from the stored connection. When there is none, they default to
            // SQL Server authentication with empty values, which only the compact path reaches.
            var connection = new DatabaseConnection
            {
                DatabaseProvider = this.databaseProvider,
                AuthenticationType = this.currentConnection != null ? this.currentConnection.AuthenticationType : RegistryOperations.AuthenticationType.SQLServer,
                HostName = this.currentConnection != null ? this.currentConnection.HostName : string.Empty,
                UserId = this.currentConnection != null ? this.currentConnection.UserId : string.Empty,
                Password = this.currentConnection != null ? this.currentConnection.Password : string.Empty,
                DatabaseName = database
            };

            // An empty result means the database could not be opened; otherwise the returned
            // string is used for the version query.
            string connectionString = RegistryOperations.IsValidConnection(connection.DatabaseProvider, connection.AuthenticationType, connection.HostName, connection.UserId, connection.Password, connection.DatabaseName);
            if (string.IsNullOrEmpty(connectionString))
            {
                this.lblStatus.Text = "The database could not be opened.";
                return;
            }

            string oldVersion;
            // The version is read before anything is written, so the stored connection and version
            // stay unchanged when the chosen database has no VersionInstalled table.
            try
            {
                oldVersion = ReadDatabaseVersion(connectionString, connection.DatabaseProvider);
            }
            catch (Exception ex)
            {
                this.lblStatus.Text = string.Format("This is not a database of the program: {0}", ex.Message);
                return;
            }

            // The connection is written first, then the version; both come from the same validated
            // database. An empty version is stored as it is, while the message shows 'unknown'.
            RegistryOperations.WriteConnectionToRegistry(connection);
            RegistryOperations.SetInstalledVersion(oldVersion);
            System.Windows.Forms.MessageBox.Show(this, string.Format("The database (version {0}) is now the working database. The program will close; start it again to upgrade the database.", oldVersion.Length == 0 ? "unknown" : oldVersion), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
    }
}
