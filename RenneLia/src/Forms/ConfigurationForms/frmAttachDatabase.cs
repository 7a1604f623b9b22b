/*
 * Reads the business list from a chosen database file by pointing the shared connection at that
 * file for a moment, then puts the previous connection back and merges the result into the
 * serialized attached-database list. Each business in the file becomes an external entry with the
 * file's full path, replacing any entry that has the same BusinessId. Businesses of the main
 * database that are not listed yet are added as non-external entries pointing at the previous
 * connection's DatabaseName. The swap changes both the registry and
 * BaseClass.ConnectionStringInfo, so the failure and success paths both restore them. On success
 * this form closes and the login window opens.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.SqlHelper;
using RenneLia.BusinessEntities;
using RenneLia.BusinessLayer;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.DAL.SqlHelperDAL.Entities;

namespace RenneLia.Forms.ConfigurationForms
{
    /// <summary>
    /// Attaches an existing database file (single user edition): the businesses in the file are read
    /// and listed in %AppData%\Gist\DBConfig\AttachedDatabase.obj as external databases beside the
    /// main database's, the stored connection is left as it was, and the login screen opens so one
    /// of them can be chosen (frmLogin then switches to the chosen business's file).
    /// </summary>
    public partial class frmAttachDatabase : BaseWindow
    {
        public frmAttachDatabase()
        {
            InitializeComponent();
            DonotConfirmForClose = true;
        }

        private void frmAttachDatabase_Load(object sender, EventArgs e)
        {
            // A missing SingleUserMode setting counts as the single user edition; only an explicit
            // false disables attaching.
            string singleUserMode = ConfigurationManager.AppSettings["SingleUserMode"];
            if (singleUserMode != null && !bool.Parse(singleUserMode))
            {
                lblHint.Text = "Attaching a database file is available in the single user edition only.";
                btnAttach.Enabled = false;
                btnBrowse.Enabled = false;
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Cleared so the dialog does not open with the last chosen file already selected.
            openFileDialog1.FileName = string.Empty;
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                txtDatabasePath.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Points the connection at the file, as frmLogin.SetCompactDBConnectionString does. The
        /// password of the current connection is kept: every database the program makes uses it.
        /// </summary>
        private static void SetCompactDBConnectionString(string databasePath, string password)
        {
            // Only the path and the password vary; the host and user id are left empty for a
            // compact database file.
            var connection = new DatabaseConnection();
            connection.AuthenticationType = RegistryOperations.AuthenticationType.SQLServer;
            connection.DatabaseProvider = RegistryOperations.DatabaseProvider.SqlCompactDatabase;
            connection.DatabaseName = databasePath;
            connection.HostName = string.Empty;
            connection.Password = password ?? string.Empty;
            connection.UserId = string.Empty;

            // GetConnectionString takes no arguments, so it is called only after the registry
            // holds the new connection, and the result is then published to BaseClass.
            RegistryOperations.WriteConnectionToRegistry(connection);

            BaseClass.ConnectionStringInfo = new ConnectionInfo { DatabaseProvider = (short)connection.DatabaseProvider, ConnectionString = RegistryOperations.GetConnectionString() };
        }

        private static void RestoreConnection(DatabaseConnection previousConnection)
        {
            // With no stored connection there is nothing to write back, and the registry keeps the
            // attached file's connection.
            if (previousConnection != null)
            {
                RegistryOperations.WriteConnectionToRegistry(previousConnection);
                BaseClass.ConnectionStringInfo = new ConnectionInfo { DatabaseProvider = (short)previousConnection.DatabaseProvider, ConnectionString = RegistryOperations.GetConnectionString() };
            }
        }

        private void btnAttach_Click(object sender, EventArgs e)
        {
            string databasePath = txtDatabasePath.Text.Trim();
            if (databasePath.Length == 0 || !File.Exists(databasePath))
            {
                ShowMessage(txtDatabasePath, "Attach Database", "Choose an existing database file.", MessageBoxIcon.Information);
                return;
            }
            // The full path is stored so the saved entries do not depend on the current working
            // directory.
            databasePath = Path.GetFullPath(databasePath);

            // Read before the switch so it can be written back afterwards; its password is also
            // reused to open the attached file.
            DatabaseConnection previousConnection = RegistryOperations.GetConnectionFromRegistry();
            ReadOnlyCollection<BusinessHelperEntity> businesses;
            btnAttach.SetWait();
            try
            {
                SetCompactDBConnectionString(databasePath, previousConnection != null ? previousConnection.Password : string.Empty);
                // Runs against the attached file because ConnectionStringInfo was just replaced; a
                // file the program cannot read as its own database throws here and lands in the
                // catch.
                businesses = new CompanySqlHelperBAL().GetAllBusiness(true);
            }
            catch (Exception ex)
            {
                // Restored before the message so the program is back on its own database while the
                // error is shown.
                RestoreConnection(previousConnection);
                ShowMessage(btnAttach, "Attach Database", "The file is not a database of the program: " + ex.Message, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                btnAttach.WaitOver();
            }
            // Restored before the second GetAllBusiness below, so that call reads the main
            // database and not the attached file.
            RestoreConnection(previousConnection);

            if (businesses.Count == 0)
            {
                ShowMessage(btnAttach, "Attach Database", "The database holds no business.", MessageBoxIcon.Information);
                return;
            }

            SerializeObject serializeObject = new SerializeObject();
            string configPath = new SystemSettings().AttachedDatabaseConfigPath;
            // A missing config file or a null deserialize result starts a new empty list.
            List<AttachDatabaseEntity> attachedDatabases = File.Exists(configPath) ? serializeObject.DeSerialize<List<AttachDatabaseEntity>>(configPath) : null;
            if (attachedDatabases == null)
            {
                attachedDatabases = new List<AttachDatabaseEntity>();
            }
            foreach (BusinessHelperEntity business in businesses)
            {
                // RemoveAll followed by Add keeps one entry per BusinessId, so attaching the same
                // file again refreshes its entries with a new AttachDate instead of duplicating
                // them; an entry with that id from another file is replaced as well.
                attachedDatabases.RemoveAll(r => r.BusinessId == business.BusinessId);
                attachedDatabases.Add(new AttachDatabaseEntity
                {
                    BusinessId = business.BusinessId,
                    BusinessName = business.BusinessName,
                    AttachDate = DateTime.Now,
                    DateFormat = business.DateFormat,
                    IsEstimate = business.EnableEstimate,
                    IsExternal = true,
                    SelectedBusinessTypeName = business.SelectedBusinessTypeName,
                    Path = databasePath
                });
            }
            // The main database's businesses are listed too, as frmBusiness adds them, so they stay
            // on the login after a business of the attached file has been chosen.
            foreach (BusinessHelperEntity business in new CompanySqlHelperBAL().GetAllBusiness(true).Where(w => !attachedDatabases.Any(a => a.BusinessId == w.BusinessId)))
            {
                // The filter checks the list after the attached entries were added, so a
                // BusinessId present in both databases stays pointing at the attached file.
                attachedDatabases.Add(new AttachDatabaseEntity { BusinessId = business.BusinessId, BusinessName = business.BusinessName, AttachDate = DateTime.Now, DateFormat = business.DateFormat, IsEstimate = business.EnableEstimate, IsExternal = false, SelectedBusinessTypeName = business.SelectedBusinessTypeName, Path = previousConnection.DatabaseName });
            }
            // The whole list is written out, replacing the previous contents of the config file.
            serializeObject.Serialize(attachedDatabases, configPath);

            // Names only the businesses of the attached file, not the main database's entries
            // added above.
            System.Windows.Forms.MessageBox.Show(this, string.Format("Attached: {0}", string.Join(", ", businesses.Select(s => s.BusinessName))), "Attach Database", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
            WindowManager.OpenWindow(WindowManager.WindowInstances.Login, true);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
