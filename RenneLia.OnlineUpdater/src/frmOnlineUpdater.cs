using System;
using System.Configuration;
using System.Windows.Forms;

namespace RenneLia.OnlineUpdater
{
    /// <summary>
    /// Host of ctlUpdater: reads the update metadata, tells whether a newer version exists and, if
    /// so, offers its download through ctlUpdater, which installs into this program's folder.
    /// </summary>
    public partial class frmOnlineUpdater : Form
    {
        public frmOnlineUpdater()
        {
            InitializeComponent();
        }

        private void frmOnlineUpdater_Load(object sender, EventArgs e)
        {
            try
            {
                OnlineUpdateMetadata metadata = OnlineUpdateMetadata.Read(ConfigurationManager.AppSettings["LorraDorMetadata"],
                    bool.Parse(ConfigurationManager.AppSettings["SingleUserMode"]));
                if (metadata.IsNewerThan(OnlineUpdateMetadata.GetInstalledVersionId(AppDomain.CurrentDomain.BaseDirectory)))
                {
                    lblStatus.Text = metadata.UpgradeVersionTitle + "  " + metadata.UpgradeDetails;
                    ctlUpdater updater = new ctlUpdater(metadata.DownloadUrl, string.Empty, true);
                    updater.Dock = DockStyle.Fill;
                    Controls.Add(updater);
                    updater.BringToFront();
                }
                else
                {
                    lblStatus.Text = "LorraDor is up to date.";
                }
            }
            catch (Exception ex)
            {
                lblStatus.Text = "The update information could not be read: " + ex.Message;
            }
        }
    }
}
