/*
 * Lets the user pick a business, points the shared database connection at the registry settings,
 * loads that business's saved marketplace configuration from disk, and opens the import and fetch
 * dialogs. Opening the business drop-down rebuilds its items. Picking one stores the business id,
 * the tax number, and the default user and year, then enables the configure and import buttons and
 * loads the configuration. The loaded configuration sits in a static field, and the fetch button
 * is enabled only while a configuration file exists for the chosen business. Each import form
 * receives the ids and tax number that were captured when the business was picked.
 */
using RenneLia.BusinessEntities;
using RenneLia.BusinessLayer;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.OnlineStore.MWS.DAL;
using RenneLia.OnlineStore.MWS.SqlHelper;
using RenneLia.OnlineStore.MWS.Forms;
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

namespace RenneLia.OnlineStore.MWS.Forms
{
    public class frmMain : frmBaseForm
    {
        #region Private variables

        /// <summary>
        /// Static, so the configuration loaded for one business stays in place across instances of
        /// this form until another business is chosen.
        /// </summary>
        static MWSConfigurationEntity ConfigurationEntity;
        /// <summary>
        /// Stays Guid.Empty until a business is picked, as do userId and yearId; the designer keeps
        /// the import button disabled until then.
        /// </summary>
        Guid businessId;
        Guid yearId;
        Guid userId;
        string businessName=string.Empty;
        /// <summary>
        /// Holds at most 15 characters and is handed unchanged to every import form.
        /// </summary>
        string lstNumber=string.Empty;

        /// <summary>
        /// Supplies the business list and the default user and year ids.
        /// </summary>
        MWSDAL dal;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbSyncSalesOrder;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbConfigure;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btnClose;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSplitButton tsbImportTaxInvoice;
        private ToolStripMenuItem b2BTaxReportToolStripMenuItem;
        private ToolStripMenuItem b2CTaxReportToolStripMenuItem;
        private ToolStripSplitButton tsdBusinessList;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem importFlipkartTaxReportToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem importSalesAndOrderMeeshoToolStripMenuItem;

        #endregion

        #region Constructors

        public frmMain()
        {
            InitializeComponent();
            // Created after InitializeComponent and used only once the business drop-down opens or
            // a business is picked.
            dal = new MWSDAL();
        }

        #endregion

        #region Bind businesses

        private void BindBusiness()
        {
            // The menu is cleared and rebuilt on every drop-down opening, so each opening rereads
            // the business list and no duplicates build up.
            tsdBusinessList.DropDownItems.Clear();

            List<BusinessConfigurationEntity> objBusinessList = dal.GetBusinessList();
            // A null list leaves the drop-down empty instead of failing.
            if (objBusinessList!=null)
            {
                foreach (BusinessConfigurationEntity business in objBusinessList)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem
                    {
                        Text = business.BusinessName,
                        Tag = business
                    };

                    // The business entity travels in Tag; the click handler casts it back, so Tag
                    // must always hold a BusinessConfigurationEntity.
                    item.Click += ToolStripMenuItem_Click;

                    tsdBusinessList.DropDownItems.Add(item);
                }
            }
        }

        /// <summary>
        /// All the fields must be set before EnableAfterBusinessSet runs, because
        /// LoadSavedConfiguration builds the configuration file name from businessId.
        /// </summary>
        private void ToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            BusinessConfigurationEntity configurationEntity = (BusinessConfigurationEntity)toolStripMenuItem.Tag; 

            this.businessId = configurationEntity.BusinessId;
            // Keeps only the last 15 characters of the tax number; a shorter value passes through
            // unchanged. A tax number of 18 characters loses its first 3, one of 15 is kept whole.
            // A null BusinessTax or LSTNo throws here.
            this.lstNumber = configurationEntity.BusinessTax.LSTNo.Length >= 15 ? configurationEntity.BusinessTax.LSTNo.Substring(configurationEntity.BusinessTax.LSTNo.Length - 15) : configurationEntity.BusinessTax.LSTNo;

            // User and year come from defaults, not from the business, so every import form gets
            // the same user and year whichever business is chosen.
            this.userId = dal.GetDefaultUserId();
            // If either lookup throws, businessId and lstNumber have already changed but the title
            // and the enabled buttons have not.
            this.yearId = dal.GetDefaultYearId();
            this.businessName = toolStripMenuItem.Text;

            // The form title and the drop-down caption both show the chosen name, so the user can
            // see which business the imports will use.
            this.Text = $"{toolStripMenuItem.Text}";
            this.tsdBusinessList.Text = toolStripMenuItem.Text;
            // Runs last, once businessId holds the new value.
            EnableAfterBusinessSet();
        }

        private void EnableAfterBusinessSet()
        {
            // Only the database name is checked; the connection string itself is read from the
            // registry separately.
            var databaseConnection = RegistryOperations.GetConnectionFromRegistry();

            if (databaseConnection == null || string.IsNullOrEmpty(databaseConnection.DatabaseName))
            {
                // Throwing here leaves the configure and import buttons disabled, because the
                // enabling lines below are never reached.
                throw new Exception("Connection not found");
            }

            // The connection info is shared through BaseClass and must be set before
            // LoadSavedConfiguration and before any of the import forms run.
            BaseClass.ConnectionStringInfo = new ConnectionInfo
            {
                DatabaseProvider = (short)databaseConnection.DatabaseProvider,
                ConnectionString = RegistryOperations.GetConnectionString()
            };

            tsbConfigure.Enabled = true;
            tsbImportTaxInvoice.Enabled = true;
            // Runs after ConnectionStringInfo is set, so the configuration loads with the new
            // connection in place.
            LoadSavedConfiguration();
           

        }
        #endregion
        #region utilities
        private void btnConfigure_Click(object sender, EventArgs e)
        {
            // The configuration is reloaded only on OK; Cancel keeps the configuration already in
            // memory.
            if (ShowConfigurationForm() == DialogResult.OK)
            {
                LoadSavedConfiguration();
            }
        }

        private DialogResult ShowConfigurationForm()
        {
            frmConfigure configure = new frmConfigure();
            // The dialog receives the shared static configuration, which can be null when no file
            // has been saved yet.
            configure.LoadConfiguration(ConfigurationEntity, businessName, businessId);
            // Blocks until the dialog closes, and its result decides whether the file is reread.
            return configure.ShowDialog();
        }


        private void LoadSavedConfiguration()
        {
            // Supplies both the folder path and the base file path for the configuration files.
            SystemSettings ss = new SystemSettings();

            //Create folder if not exists
            if (!System.IO.Directory.Exists(ss.MWSPath))
            {
                // Ensures the folder exists even when no configuration file is read afterwards.
                System.IO.Directory.CreateDirectory(ss.MWSPath);
            }

            // When no file exists for the chosen business, ConfigurationEntity is cleared and the
            // fetch button is disabled.
            if (System.IO.File.Exists($"{ss.MWSFilePath}_{businessId}.obj"))
            {
                // Each business has its own configuration file, named from the base path plus the
                // business id, so switching business reads a different file.
                ConfigurationEntity = new SerializeObject().DeSerialize<MWSConfigurationEntity>($"{ss.MWSFilePath}_{businessId}.obj");
                // The keys are held encrypted on disk and only decrypted in memory; decrypting
                // twice would corrupt them, so this runs once per deserialization.
                ConfigurationEntity.AccessKey = EncryptionOperations.Decrypt(ConfigurationEntity.AccessKey);
                // AccessKey and SecretKey are both decrypted, so the whole entity is held in plain
                // form in memory.
                ConfigurationEntity.SecretKey = EncryptionOperations.Decrypt(ConfigurationEntity.SecretKey);
                // Overwrites whatever id was stored in the file so the loaded configuration always
                // belongs to the business picked in the list.
                ConfigurationEntity.BusinessId = this.businessId;
                tsbSyncSalesOrder.Enabled = true;
            }
            else
            {
                // Clearing the static field stops a configuration from a previously chosen
                // business from being used for this one.
                ConfigurationEntity = null;
                tsbSyncSalesOrder.Enabled = false;
            }
        }
        #endregion


        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Reloads from disk before each fetch so changes saved by the configuration dialog are
            // picked up.
            LoadSavedConfiguration();

            // Receives the configuration that was just reloaded from disk.
            frmSyncMWSOrders sync = new frmSyncMWSOrders(ConfigurationEntity);
            sync.ShowDialog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsdBusinessList_DropDownOpening(object sender, EventArgs e)
        {
            BindBusiness();
        }

        private void tsbImportTaxInvoice_Click(object sender, EventArgs e)
        {

        }

        private void b2BTaxReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The ids and tax number are copied at this point, so picking another business later
            // affects only forms opened after that.
            frmImportMWSTaxReport form = new frmImportMWSTaxReport(this.userId, this.businessId, this.yearId,this.lstNumber);
            // The same form handles both Amazon reports; this flag picks between B2B and B2C.
            form.IsB2BRecord = true;
            form.ShowDialog();
        }

        private void b2CTaxReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmImportMWSTaxReport form = new frmImportMWSTaxReport(this.userId, this.businessId, this.yearId, this.lstNumber);
            // False selects the B2C layout of the shared report form.
            form.IsB2BRecord = false;

            form.ShowDialog();
          
        }

        private void tsdBusinessList_Click(object sender, EventArgs e)
        {

        }

        private void tsbImportTaxInvoice_ButtonClick(object sender, EventArgs e)
        {
            // A click on the button face only opens the menu; each import starts from its own menu
            // item.
            tsbImportTaxInvoice.ShowDropDown();
        }

        private void importFlipkartTaxReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Receives the same four values as the other import forms.
            frmImportFlipkartTaxReport form = new frmImportFlipkartTaxReport(this.userId, this.businessId, this.yearId, this.lstNumber);
           
            form.ShowDialog();
        }

        private void tsdBusinessList_ButtonClick(object sender, EventArgs e)
        {
            // Opens the list from the button face as well as from the arrow, so either part of the
            // split button shows the businesses.
            tsdBusinessList.ShowDropDown();
        }

        private void importSalesAndOrderMeeshoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Receives the same four values as the other import forms.
            frmImportMeeshoTaxReport form = new frmImportMeeshoTaxReport(this.userId, this.businessId, this.yearId, this.lstNumber);

            form.ShowDialog();
        }

        #region Designer

        /// <summary>
        /// Releases the designer's component container before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar. The import, fetch and configure buttons start disabled, and picking
        /// a business enables the first two of these through EnableAfterBusinessSet. The import
        /// menu holds three report entries plus a sales-and-order entry, split by separators.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.toolStrip1 = new ToolStrip();
            this.tsdBusinessList = new ToolStripSplitButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tsbImportTaxInvoice = new ToolStripSplitButton();
            this.b2BTaxReportToolStripMenuItem = new ToolStripMenuItem();
            this.b2CTaxReportToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.importFlipkartTaxReportToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.tsbSyncSalesOrder = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsbConfigure = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.btnClose = new ToolStripButton();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.importSalesAndOrderMeeshoToolStripMenuItem = new ToolStripMenuItem();
            this.pnlMain.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(305, 18);
            this.lblTitle.Text = "E-Commerce Market Place Data Import";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.toolStrip1);
            this.pnlMain.Size = new System.Drawing.Size(1137, 435);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsdBusinessList,
            this.toolStripSeparator4,
            this.toolStripSeparator3,
            this.tsbImportTaxInvoice,
            this.toolStripSeparator5,
            this.tsbSyncSalesOrder,
            this.toolStripSeparator1,
            this.tsbConfigure,
            this.toolStripSeparator2,
            this.btnClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1137, 26);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsdBusinessList
            // 
            this.tsdBusinessList.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.tsdBusinessList.Image = ((System.Drawing.Image)(resources.GetObject("tsdBusinessList.Image")));
            this.tsdBusinessList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsdBusinessList.Name = "tsdBusinessList";
            this.tsdBusinessList.Size = new System.Drawing.Size(253, 23);
            this.tsdBusinessList.Text = "----Select a Company/Business ---";
            this.tsdBusinessList.ButtonClick += new EventHandler(this.tsdBusinessList_ButtonClick);
            this.tsdBusinessList.DropDownOpening += new EventHandler(this.tsdBusinessList_DropDownOpening);
            this.tsdBusinessList.Click += new EventHandler(this.tsdBusinessList_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 26);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 26);
            // 
            // tsbImportTaxInvoice
            // 
            this.tsbImportTaxInvoice.DropDownItems.AddRange(new ToolStripItem[] {
            this.b2BTaxReportToolStripMenuItem,
            this.b2CTaxReportToolStripMenuItem,
            this.toolStripMenuItem1,
            this.importFlipkartTaxReportToolStripMenuItem,
            this.toolStripMenuItem2,
            this.importSalesAndOrderMeeshoToolStripMenuItem});
            this.tsbImportTaxInvoice.Enabled = false;
            this.tsbImportTaxInvoice.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbImportTaxInvoice.Image = ((System.Drawing.Image)(resources.GetObject("tsbImportTaxInvoice.Image")));
            this.tsbImportTaxInvoice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbImportTaxInvoice.Name = "tsbImportTaxInvoice";
            this.tsbImportTaxInvoice.Size = new System.Drawing.Size(203, 23);
            this.tsbImportTaxInvoice.Text = "Import Sales and Return Data";
            this.tsbImportTaxInvoice.ButtonClick += new EventHandler(this.tsbImportTaxInvoice_ButtonClick);
            this.tsbImportTaxInvoice.Click += new EventHandler(this.tsbImportTaxInvoice_Click);
            // 
            // b2BTaxReportToolStripMenuItem
            // 
            this.b2BTaxReportToolStripMenuItem.Name = "b2BTaxReportToolStripMenuItem";
            this.b2BTaxReportToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.b2BTaxReportToolStripMenuItem.Text = "Import B2B Tax Report (Amazon)";
            this.b2BTaxReportToolStripMenuItem.Click += new EventHandler(this.b2BTaxReportToolStripMenuItem_Click);
            // 
            // b2CTaxReportToolStripMenuItem
            // 
            this.b2CTaxReportToolStripMenuItem.Name = "b2CTaxReportToolStripMenuItem";
            this.b2CTaxReportToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.b2CTaxReportToolStripMenuItem.Text = "Import B2C Tax Report (Amazon)";
            this.b2CTaxReportToolStripMenuItem.Click += new EventHandler(this.b2CTaxReportToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(256, 6);
            // 
            // importFlipkartTaxReportToolStripMenuItem
            // 
            this.importFlipkartTaxReportToolStripMenuItem.Name = "importFlipkartTaxReportToolStripMenuItem";
            this.importFlipkartTaxReportToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.importFlipkartTaxReportToolStripMenuItem.Text = "Import Sales Report (Flipkart)";
            this.importFlipkartTaxReportToolStripMenuItem.Click += new EventHandler(this.importFlipkartTaxReportToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 26);
            // 
            // tsbSyncSalesOrder
            // 
            this.tsbSyncSalesOrder.Enabled = false;
            this.tsbSyncSalesOrder.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbSyncSalesOrder.Image = ((System.Drawing.Image)(resources.GetObject("tsbSyncSalesOrder.Image")));
            this.tsbSyncSalesOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSyncSalesOrder.Name = "tsbSyncSalesOrder";
            this.tsbSyncSalesOrder.Size = new System.Drawing.Size(125, 23);
            this.tsbSyncSalesOrder.Text = "Fetch Sales Order";
            this.tsbSyncSalesOrder.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
            // 
            // tsbConfigure
            // 
            this.tsbConfigure.Enabled = false;
            this.tsbConfigure.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbConfigure.Image = ((System.Drawing.Image)(resources.GetObject("tsbConfigure.Image")));
            this.tsbConfigure.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbConfigure.Name = "tsbConfigure";
            this.tsbConfigure.Size = new System.Drawing.Size(82, 23);
            this.tsbConfigure.Text = "C&onfigure";
            this.tsbConfigure.Click += new EventHandler(this.btnConfigure_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 26);
            // 
            // btnClose
            // 
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(56, 23);
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(256, 6);
            // 
            // importSalesAndOrderMeeshoToolStripMenuItem
            // 
            this.importSalesAndOrderMeeshoToolStripMenuItem.Name = "importSalesAndOrderMeeshoToolStripMenuItem";
            this.importSalesAndOrderMeeshoToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.importSalesAndOrderMeeshoToolStripMenuItem.Text = "Import Sales and Order (Meesho)";
            this.importSalesAndOrderMeeshoToolStripMenuItem.Click += new EventHandler(this.importSalesAndOrderMeeshoToolStripMenuItem_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1137, 505);
            this.Name = "frmMain";
            this.Text = "LorraDor - Ecommerce Console";
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
