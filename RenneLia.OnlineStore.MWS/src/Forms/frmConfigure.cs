/*
 * Lets the user enter a business's seller id, marketplace id, access key, secret key and service
 * address, and writes them to that business's own file. The caller must call LoadConfiguration
 * before showing the form, because that call stores the business id used for both the file name
 * and the saved entity. It also fills the boxes when the passed configuration belongs to that
 * business. Save checks the required fields, encrypts both keys, serializes the entity and closes
 * with OK.
 */
using System;
using System.Windows.Forms;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.OnlineStore.MWS.SqlHelper;

namespace RenneLia.OnlineStore.MWS.Forms
{
    /// <summary>
    /// Edits the chosen business's marketplace account and saves it, keys encrypted, to
    /// %AppData%\Gist\MWS\Configuration_[BusinessId].obj, the file frmMain loads.
    /// </summary>
    public partial class frmConfigure : frmBaseForm
    {
        /// <summary>
        /// Set only by LoadConfiguration; Save uses it unchecked for the file name and the entity's
        /// BusinessId.
        /// </summary>
        private Guid businessId;

        public frmConfigure()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The configuration may be null when none has been saved yet; it is only read here, never
        /// changed, since frmMain keeps it with decrypted keys.
        /// </summary>
        public void LoadConfiguration(MWSConfigurationEntity configuration, string businessName, Guid businessId)
        {
            this.businessId = businessId;
            this.lblTitle.Text = string.Format("Configure - {0}", businessName);
            // A configuration saved for another business leaves the boxes empty, so its keys are
            // not shown under this business's name.
            if (configuration != null && configuration.BusinessId == businessId)
            {
                txtSellerId.Text = configuration.SellerId;
                txtMarketplaceId.Text = configuration.MarketplaceId;
                txtAccessKey.Text = configuration.AccessKey;
                txtSecretKey.Text = configuration.SecretKey;
                txtServiceURL.Text = configuration.ServiceURL;
            }
        }

        /// <summary>
        /// Runs from the Save button and also from Enter, since btnSave is the form's AcceptButton.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Marketplace id and service URL may be left blank; text that is only whitespace
            // counts as missing.
            if (string.IsNullOrWhiteSpace(txtSellerId.Text) || string.IsNullOrWhiteSpace(txtAccessKey.Text) || string.IsNullOrWhiteSpace(txtSecretKey.Text))
            {
                MessageBox.Show("Enter the Seller Id, Access Key and Secret Key.");
                return;
            }
            try
            {
                SystemSettings ss = new SystemSettings();
                // Every value is trimmed, so stray spaces are not stored; only the two keys pass
                // through EncryptionOperations.Encrypt.
                MWSConfigurationEntity configuration = new MWSConfigurationEntity
                {
                    BusinessId = this.businessId,
                    SellerId = txtSellerId.Text.Trim(),
                    MarketplaceId = txtMarketplaceId.Text.Trim(),
                    AccessKey = EncryptionOperations.Encrypt(txtAccessKey.Text.Trim()),
                    SecretKey = EncryptionOperations.Encrypt(txtSecretKey.Text.Trim()),
                    ServiceURL = txtServiceURL.Text.Trim()
                };
                // The path is MWSFilePath from SystemSettings with an underscore, the business id
                // and ".obj" appended, so each business has its own file.
                new SerializeObject().Serialize(configuration, $"{ss.MWSFilePath}_{businessId}.obj");
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Any failure in encrypting or writing is shown here, and the form stays open with
                // what was typed.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// btnClose is also the CancelButton with DialogResult Cancel, so Esc comes here as well
        /// and the caller sees Cancel rather than OK.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
