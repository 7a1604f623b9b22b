using System.Windows.Forms;
namespace RenneLia.Menu
{
    partial class frmHome
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private RenneLia.Controls.ctlOnlineAutoUpgrade onlineAutoUpgradeControl;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHome));
            this.btnMain = new RenneLia.CustomControls.MainTileButton();
            this.btnFinancialYear = new RenneLia.CustomControls.MainTileButton();
            this.btnOnlineUpdate = new RenneLia.CustomControls.SubTileButton();
            this.btnDBConfigurations = new RenneLia.CustomControls.MainTileButton();
            this.btnRestore = new RenneLia.CustomControls.SubTileButton();
            this.btnImport = new RenneLia.CustomControls.SubTileButton();
            this.btnBackup = new RenneLia.CustomControls.SubTileButton();
            this.btnBusiness = new RenneLia.CustomControls.MainTileButton();
            this.btnExport = new RenneLia.CustomControls.SubTileButton();
            this.btnAddInsManager = new RenneLia.CustomControls.SubTileButton();
            this.btnQuickPay = new RenneLia.CustomControls.SubTileButton();
            this.btnExit = new RenneLia.CustomControls.SubTileButton();
            this.panelMain = new System.Windows.Forms.Panel();
            this.btnMarketPlace = new RenneLia.CustomControls.SubTileButton();
            this.btnAI = new RenneLia.CustomControls.SubTileButton();
            this.btnAttachment = new RenneLia.CustomControls.SubTileButton();
            this.btnExcelLoader = new RenneLia.CustomControls.SubTileButton();
            this.panelMainButtons = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblMainMenuTitle = new RenneLia.CustomControls.BigBoldLabel();
            this.btnLogin = new RenneLia.CustomControls.NormalButton();
            this.btnInitDBConfigurations = new RenneLia.CustomControls.NormalButton();
            this.btnInitialCreateCompany = new RenneLia.CustomControls.NormalButton();
            this.panelSplash = new System.Windows.Forms.Panel();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.lblSingleMultiUser = new RenneLia.CustomControls.HintLabel();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.pnlInitialConfigurations = new System.Windows.Forms.Panel();
            this.lbRestoreBackup = new RenneLia.CustomControls.CustomLinkLabel();
            this.pnlFooterDetails = new System.Windows.Forms.Panel();
            this.pnlTenant = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BusinessTypeImage2 = new System.Windows.Forms.PictureBox();
            this.BusinessTypeImage1 = new System.Windows.Forms.PictureBox();
            this.pnlLink = new System.Windows.Forms.Panel();
            this.lnkDemoVideos = new RenneLia.CustomControls.CustomLinkLabel();
            this.lbUpdateOnline = new RenneLia.CustomControls.CustomLinkLabel();
            this.customLinkLabel1 = new RenneLia.CustomControls.CustomLinkLabel();
            this.lnkLorraDor = new RenneLia.CustomControls.CustomLinkLabel();
            this.pictureBoxLogo2 = new PictureBox();
            this.panelMain.SuspendLayout();
            this.panelMainButtons.SuspendLayout();
            this.panelSplash.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.pnlInitialConfigurations.SuspendLayout();
            this.pnlFooterDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BusinessTypeImage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BusinessTypeImage1)).BeginInit();
            this.pnlLink.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnMain
            // 
            this.btnMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,                             ((byte)(0)));
            this.btnMain.Location = new System.Drawing.Point(7, 11);
            this.btnMain.Margin = new System.Windows.Forms.Padding(2);
            this.btnMain.Name = "btnMain";
            this.btnMain.Size = new System.Drawing.Size(206, 74);
            this.btnMain.TabIndex = 1;
            this.btnMain.Text = "F2 - Main";
            this.btnMain.UseVisualStyleBackColor = false;
            this.btnMain.Click += new System.EventHandler(this.btnMain_Click);
            // 
            // btnFinancialYear
            // 
            this.btnFinancialYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,                                     ((byte)(0)));
            this.btnFinancialYear.Location = new System.Drawing.Point(224, 11);
            this.btnFinancialYear.Margin = new System.Windows.Forms.Padding(2);
            this.btnFinancialYear.Name = "btnFinancialYear";
            this.btnFinancialYear.Size = new System.Drawing.Size(206, 74);
            this.btnFinancialYear.TabIndex = 2;
            this.btnFinancialYear.Text = "F3 - Year";
            this.btnFinancialYear.UseVisualStyleBackColor = false;
            this.btnFinancialYear.Click += new System.EventHandler(this.btnFinancialYear_Click);
            // 
            // btnOnlineUpdate
            // 
            this.btnOnlineUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,                               ((byte)(0)));
            this.btnOnlineUpdate.Location = new System.Drawing.Point(46, 151);
            this.btnOnlineUpdate.Margin = new System.Windows.Forms.Padding(2);
            this.btnOnlineUpdate.Name = "btnOnlineUpdate";
            this.btnOnlineUpdate.Size = new System.Drawing.Size(209, 56);
            this.btnOnlineUpdate.TabIndex = 5;
            this.btnOnlineUpdate.Text = "Update Online";
            this.btnOnlineUpdate.UseVisualStyleBackColor = false;
            this.btnOnlineUpdate.Click += new System.EventHandler(this.btnUpdateOnline_Click);
            // 
            // btnDBConfigurations
            // 
            this.btnDBConfigurations.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,                                    ((byte)(0)));
            this.btnDBConfigurations.Location = new System.Drawing.Point(443, 11);
            this.btnDBConfigurations.Margin = new System.Windows.Forms.Padding(2);
            this.btnDBConfigurations.Name = "btnDBConfigurations";
            this.btnDBConfigurations.Size = new System.Drawing.Size(207, 74);
            this.btnDBConfigurations.TabIndex = 3;
            this.btnDBConfigurations.Text = "F4 - Database";
            this.btnDBConfigurations.UseVisualStyleBackColor = false;
            this.btnDBConfigurations.Click += new System.EventHandler(this.btnConfigureDatabase_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,                             ((byte)(0)));
            this.btnRestore.Location = new System.Drawing.Point(265, 296);
            this.btnRestore.Margin = new System.Windows.Forms.Padding(2);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(209, 56);
            this.btnRestore.TabIndex = 14;
            this.btnRestore.Text = "Restore";
            this.btnRestore.UseVisualStyleBackColor = false;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnImport
            // 
            this.btnImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,                             ((byte)(0)));
            this.btnImport.Location = new System.Drawing.Point(265, 151);
            this.btnImport.Margin = new System.Windows.Forms.Padding(2);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(209, 56);
            this.btnImport.TabIndex = 6;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,                             ((byte)(0)));
            this.btnBackup.Location = new System.Drawing.Point(46, 296);
            this.btnBackup.Margin = new System.Windows.Forms.Padding(2);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(209, 56);
            this.btnBackup.TabIndex = 13;
            this.btnBackup.Text = "Backup";
            this.btnBackup.UseVisualStyleBackColor = false;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnBusiness
            // 
            this.btnBusiness.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,                                  ((byte)(0)));
            this.btnBusiness.Location = new System.Drawing.Point(660, 11);
            this.btnBusiness.Margin = new System.Windows.Forms.Padding(2);
            this.btnBusiness.Name = "btnBusiness";
            this.btnBusiness.Size = new System.Drawing.Size(206, 74);
            this.btnBusiness.TabIndex = 4;
            this.btnBusiness.Text = "F5 - Company";
            this.btnBusiness.UseVisualStyleBackColor = false;
            this.btnBusiness.Click += new System.EventHandler(this.btnBusiness_Click);
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,                             ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(483, 151);
            this.btnExport.Margin = new System.Windows.Forms.Padding(2);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(209, 56);
            this.btnExport.TabIndex = 7;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnAddInsManager
            // 
            this.btnAddInsManager.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,                                    ((byte)(0)));
            this.btnAddInsManager.Location = new System.Drawing.Point(700, 151);
            this.btnAddInsManager.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddInsManager.Name = "btnAddInsManager";
            this.btnAddInsManager.Size = new System.Drawing.Size(209, 56);
            this.btnAddInsManager.TabIndex = 8;
            this.btnAddInsManager.Text = "Add-Ins Manager";
            this.btnAddInsManager.UseVisualStyleBackColor = false;
            this.btnAddInsManager.Click += new System.EventHandler(this.btnAddInsManager_Click);
            // 
            // btnQuickPay
            // 
            this.btnQuickPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,                             ((byte)(0)));
            this.btnQuickPay.Location = new System.Drawing.Point(483, 296);
            this.btnQuickPay.Margin = new System.Windows.Forms.Padding(2);
            this.btnQuickPay.Name = "btnQuickPay";
            this.btnQuickPay.Size = new System.Drawing.Size(209, 56);
            this.btnQuickPay.TabIndex = 15;
            this.btnQuickPay.Text = "Quick Pay";
            this.btnQuickPay.UseVisualStyleBackColor = false;
            this.btnQuickPay.Click += new System.EventHandler(this.btnErrorLogs_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,                             ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(700, 296);
            this.btnExit.Margin = new System.Windows.Forms.Padding(2);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(209, 56);
            this.btnExit.TabIndex = 16;
            this.btnExit.Text = "Exit (Esc)";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.btnMarketPlace);
            this.panelMain.Controls.Add(this.btnAI);
            this.panelMain.Controls.Add(this.btnAttachment);
            this.panelMain.Controls.Add(this.btnExcelLoader);
            this.panelMain.Controls.Add(this.panelMainButtons);
            this.panelMain.Controls.Add(this.groupBox1);
            this.panelMain.Controls.Add(this.lblMainMenuTitle);
            this.panelMain.Controls.Add(this.btnExit);
            this.panelMain.Controls.Add(this.btnQuickPay);
            this.panelMain.Controls.Add(this.btnAddInsManager);
            this.panelMain.Controls.Add(this.btnOnlineUpdate);
            this.panelMain.Controls.Add(this.btnExport);
            this.panelMain.Controls.Add(this.btnRestore);
            this.panelMain.Controls.Add(this.btnImport);
            this.panelMain.Controls.Add(this.btnBackup);
            this.panelMain.Location = new System.Drawing.Point(64, 153);
            this.panelMain.Margin = new System.Windows.Forms.Padding(2);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(952, 406);
            this.panelMain.TabIndex = 0;
            // 
            // btnMarketPlace
            // 
            this.btnMarketPlace.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,                                 ((byte)(0)));
            this.btnMarketPlace.Location = new System.Drawing.Point(700, 221);
            this.btnMarketPlace.Margin = new System.Windows.Forms.Padding(2);
            this.btnMarketPlace.Name = "btnMarketPlace";
            this.btnMarketPlace.Size = new System.Drawing.Size(209, 56);
            this.btnMarketPlace.TabIndex = 12;
            this.btnMarketPlace.Text = "E-Com Marketplace";
            this.btnMarketPlace.UseVisualStyleBackColor = false;
            this.btnMarketPlace.Click += new System.EventHandler(this.btnMarketPlace_Click);
            // 
            // btnAI
            // 
            this.btnAI.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,                             ((byte)(0)));
            this.btnAI.Location = new System.Drawing.Point(46, 221);
            this.btnAI.Margin = new System.Windows.Forms.Padding(2);
            this.btnAI.Name = "btnAI";
            this.btnAI.Size = new System.Drawing.Size(209, 56);
            this.btnAI.TabIndex = 9;
            this.btnAI.Text = "ML (Beta)";
            this.btnAI.UseVisualStyleBackColor = false;
            this.btnAI.Click += new System.EventHandler(this.btnAI_Click);
            // 
            // btnAttachment
            // 
            this.btnAttachment.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,                                    ((byte)(0)));
            this.btnAttachment.Location = new System.Drawing.Point(483, 221);
            this.btnAttachment.Margin = new System.Windows.Forms.Padding(2);
            this.btnAttachment.Name = "btnAttachment";
            this.btnAttachment.Size = new System.Drawing.Size(209, 56);
            this.btnAttachment.TabIndex = 11;
            this.btnAttachment.Text = "Attachments";
            this.btnAttachment.UseVisualStyleBackColor = false;
            this.btnAttachment.Click += new System.EventHandler(this.btnAttachment_Click);
            // 
            // btnExcelLoader
            // 
            this.btnExcelLoader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,                                    ((byte)(0)));
            this.btnExcelLoader.Location = new System.Drawing.Point(265, 221);
            this.btnExcelLoader.Margin = new System.Windows.Forms.Padding(2);
            this.btnExcelLoader.Name = "btnExcelLoader";
            this.btnExcelLoader.Size = new System.Drawing.Size(209, 56);
            this.btnExcelLoader.TabIndex = 10;
            this.btnExcelLoader.Text = "Excel Loader";
            this.btnExcelLoader.UseVisualStyleBackColor = false;
            this.btnExcelLoader.Click += new System.EventHandler(this.btnExcelLoader_Click);
            // 
            // panelMainButtons
            // 
            this.panelMainButtons.BackColor = System.Drawing.SystemColors.Window;
            this.panelMainButtons.Controls.Add(this.btnFinancialYear);
            this.panelMainButtons.Controls.Add(this.btnMain);
            this.panelMainButtons.Controls.Add(this.btnDBConfigurations);
            this.panelMainButtons.Controls.Add(this.btnBusiness);
            this.panelMainButtons.Enabled = false;
            this.panelMainButtons.Location = new System.Drawing.Point(40, 45);
            this.panelMainButtons.Margin = new System.Windows.Forms.Padding(2);
            this.panelMainButtons.Name = "panelMainButtons";
            this.panelMainButtons.Size = new System.Drawing.Size(872, 95);
            this.panelMainButtons.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(43, 27);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(869, 6);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            // 
            // lblMainMenuTitle
            // 
            this.lblMainMenuTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMainMenuTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,                                 ((byte)(0)));
            this.lblMainMenuTitle.Location = new System.Drawing.Point(0, 0);
            this.lblMainMenuTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMainMenuTitle.Name = "lblMainMenuTitle";
            this.lblMainMenuTitle.Size = new System.Drawing.Size(952, 29);
            this.lblMainMenuTitle.TabIndex = 13;
            this.lblMainMenuTitle.Text = "H  O  M  E     S  C  R  E  E  N";
            this.lblMainMenuTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnLogin
            // 
            this.btnLogin.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnLogin.Image = global::RenneLia.Properties.Resources.login_icon1;
            this.btnLogin.Location = new System.Drawing.Point(0, 0);
            this.btnLogin.Margin = new System.Windows.Forms.Padding(2);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(212, 48);
            this.btnLogin.TabIndex = 0;
            this.btnLogin.Text = "Click Here to Login";
            this.btnLogin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLogin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnInitDBConfigurations
            // 
            this.btnInitDBConfigurations.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnInitDBConfigurations.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInitDBConfigurations.ForeColor = System.Drawing.Color.Maroon;
            this.btnInitDBConfigurations.Image = ((System.Drawing.Image)(resources.GetObject("btnInitDBConfigurations.Image")));
            this.btnInitDBConfigurations.Location = new System.Drawing.Point(212, 0);
            this.btnInitDBConfigurations.Margin = new System.Windows.Forms.Padding(2);
            this.btnInitDBConfigurations.Name = "btnInitDBConfigurations";
            this.btnInitDBConfigurations.Size = new System.Drawing.Size(212, 48);
            this.btnInitDBConfigurations.TabIndex = 0;
            this.btnInitDBConfigurations.Text = "Configure Database";
            this.btnInitDBConfigurations.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnInitDBConfigurations.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnInitDBConfigurations.UseVisualStyleBackColor = true;
            this.btnInitDBConfigurations.Click += new System.EventHandler(this.btnInitDBConfigurations_Click);
            // 
            // btnInitialCreateCompany
            // 
            this.btnInitialCreateCompany.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnInitialCreateCompany.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInitialCreateCompany.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnInitialCreateCompany.Image = global::RenneLia.Properties.Resources.company_icon;
            this.btnInitialCreateCompany.Location = new System.Drawing.Point(424, 0);
            this.btnInitialCreateCompany.Margin = new System.Windows.Forms.Padding(2);
            this.btnInitialCreateCompany.Name = "btnInitialCreateCompany";
            this.btnInitialCreateCompany.Size = new System.Drawing.Size(212, 48);
            this.btnInitialCreateCompany.TabIndex = 0;
            this.btnInitialCreateCompany.Text = "Create Company";
            this.btnInitialCreateCompany.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnInitialCreateCompany.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnInitialCreateCompany.UseVisualStyleBackColor = true;
            this.btnInitialCreateCompany.Click += new System.EventHandler(this.btnCompany_Click);
            // 
            // panelSplash
            // 
            this.panelSplash.BackColor = System.Drawing.Color.Transparent;
            this.panelSplash.Controls.Add(this.pictureBoxLogo);
            this.panelSplash.Controls.Add(this.lblSingleMultiUser);
            this.panelSplash.Controls.Add(this.hintLabel1);
            this.panelSplash.Location = new System.Drawing.Point(1056, 209);
            this.panelSplash.Margin = new System.Windows.Forms.Padding(2);
            this.panelSplash.Name = "panelSplash";
            this.panelSplash.Size = new System.Drawing.Size(216, 216);
            this.panelSplash.TabIndex = 23;
            this.panelSplash.Visible = false;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxLogo.Image = global::RenneLia.Properties.Resources.Lorrador4;
            this.pictureBoxLogo.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLogo.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(216, 164);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLogo.TabIndex = 4;
            this.pictureBoxLogo.TabStop = false;
            // 
            // lblSingleMultiUser
            // 
            this.lblSingleMultiUser.BackColor = System.Drawing.Color.Transparent;
            this.lblSingleMultiUser.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSingleMultiUser.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblSingleMultiUser.Location = new System.Drawing.Point(0, 164);
            this.lblSingleMultiUser.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSingleMultiUser.Name = "lblSingleMultiUser";
            this.lblSingleMultiUser.Size = new System.Drawing.Size(216, 26);
            this.lblSingleMultiUser.TabIndex = 3;
            this.lblSingleMultiUser.Text = "single user (v6.0)";
            this.lblSingleMultiUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hintLabel1
            // 
            this.hintLabel1.BackColor = System.Drawing.SystemColors.Info;
            this.hintLabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hintLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new System.Drawing.Point(0, 190);
            this.hintLabel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(216, 26);
            this.hintLabel1.TabIndex = 2;
            this.hintLabel1.Text = "loading ............. please wait";
            this.hintLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlInitialConfigurations
            // 
            this.pnlInitialConfigurations.BackColor = System.Drawing.SystemColors.Window;
            this.pnlInitialConfigurations.Controls.Add(this.lbRestoreBackup);
            this.pnlInitialConfigurations.Controls.Add(this.btnInitialCreateCompany);
            this.pnlInitialConfigurations.Controls.Add(this.btnInitDBConfigurations);
            this.pnlInitialConfigurations.Controls.Add(this.btnLogin);
            this.pnlInitialConfigurations.Location = new System.Drawing.Point(64, 50);
            this.pnlInitialConfigurations.Margin = new System.Windows.Forms.Padding(2);
            this.pnlInitialConfigurations.Name = "pnlInitialConfigurations";
            this.pnlInitialConfigurations.Size = new System.Drawing.Size(973, 48);
            this.pnlInitialConfigurations.TabIndex = 24;
            // 
            // lbRestoreBackup
            // 
            this.lbRestoreBackup.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbRestoreBackup.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,                                 ((byte)(0)));
            this.lbRestoreBackup.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbRestoreBackup.Location = new System.Drawing.Point(739, 0);
            this.lbRestoreBackup.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbRestoreBackup.Name = "lbRestoreBackup";
            this.lbRestoreBackup.Size = new System.Drawing.Size(234, 48);
            this.lbRestoreBackup.TabIndex = 1;
            this.lbRestoreBackup.TabStop = true;
            this.lbRestoreBackup.Text = "Restore Backup";
            this.lbRestoreBackup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbRestoreBackup_LinkClicked);
            // 
            // pnlFooterDetails
            // 
            this.pnlFooterDetails.Controls.Add(this.pnlTenant);
            this.pnlFooterDetails.Controls.Add(this.groupBox2);
            this.pnlFooterDetails.Controls.Add(this.BusinessTypeImage2);
            this.pnlFooterDetails.Controls.Add(this.BusinessTypeImage1);
            this.pnlFooterDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooterDetails.Location = new System.Drawing.Point(0, 602);
            this.pnlFooterDetails.Margin = new System.Windows.Forms.Padding(2);
            this.pnlFooterDetails.Name = "pnlFooterDetails";
            this.pnlFooterDetails.Size = new System.Drawing.Size(1370, 100);
            this.pnlFooterDetails.TabIndex = 25;
            // 
            // pnlTenant
            // 
            this.pnlTenant.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTenant.Location = new System.Drawing.Point(970, 6);
            this.pnlTenant.Name = "pnlTenant";
            this.pnlTenant.Size = new System.Drawing.Size(400, 94);
            this.pnlTenant.TabIndex = 29;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Beige;
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1370, 6);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            // 
            // BusinessTypeImage2
            // 
            this.BusinessTypeImage2.Image = global::RenneLia.Properties.Resources.RestaurantFood;
            this.BusinessTypeImage2.Location = new System.Drawing.Point(380, 7);
            this.BusinessTypeImage2.Margin = new System.Windows.Forms.Padding(2);
            this.BusinessTypeImage2.Name = "BusinessTypeImage2";
            this.BusinessTypeImage2.Size = new System.Drawing.Size(80, 82);
            this.BusinessTypeImage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.BusinessTypeImage2.TabIndex = 26;
            this.BusinessTypeImage2.TabStop = false;
            this.BusinessTypeImage2.Visible = false;
            // 
            // BusinessTypeImage1
            // 
            this.BusinessTypeImage1.Image = global::RenneLia.Properties.Resources.RestaurantRawFood;
            this.BusinessTypeImage1.Location = new System.Drawing.Point(299, 7);
            this.BusinessTypeImage1.Margin = new System.Windows.Forms.Padding(2);
            this.BusinessTypeImage1.Name = "BusinessTypeImage1";
            this.BusinessTypeImage1.Size = new System.Drawing.Size(80, 82);
            this.BusinessTypeImage1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.BusinessTypeImage1.TabIndex = 27;
            this.BusinessTypeImage1.TabStop = false;
            this.BusinessTypeImage1.Visible = false;
            // 
            // pnlLink
            // 
            this.pnlLink.Controls.Add(this.lnkDemoVideos);
            this.pnlLink.Controls.Add(this.lbUpdateOnline);
            this.pnlLink.Controls.Add(this.customLinkLabel1);
            this.pnlLink.Controls.Add(this.lnkLorraDor);
            this.pnlLink.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLink.Location = new System.Drawing.Point(0, 702);
            this.pnlLink.Margin = new System.Windows.Forms.Padding(2);
            this.pnlLink.Name = "pnlLink";
            this.pnlLink.Size = new System.Drawing.Size(1370, 25);
            this.pnlLink.TabIndex = 26;
            // 
            // lnkDemoVideos
            // 
            this.lnkDemoVideos.Dock = System.Windows.Forms.DockStyle.Right;
            this.lnkDemoVideos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,                             ((byte)(0)));
            this.lnkDemoVideos.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lnkDemoVideos.Location = new System.Drawing.Point(956, 0);
            this.lnkDemoVideos.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lnkDemoVideos.Name = "lnkDemoVideos";
            this.lnkDemoVideos.Size = new System.Drawing.Size(414, 25);
            this.lnkDemoVideos.TabIndex = 3;
            this.lnkDemoVideos.TabStop = true;
            this.lnkDemoVideos.Text = "Demo && Videos: www.youtube.com";
            this.lnkDemoVideos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lnkDemoVideos.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDemoVideos_LinkClicked);
            // 
            // lbUpdateOnline
            // 
            this.lbUpdateOnline.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbUpdateOnline.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,                            ((byte)(0)));
            this.lbUpdateOnline.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbUpdateOnline.Location = new System.Drawing.Point(447, 0);
            this.lbUpdateOnline.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbUpdateOnline.Name = "lbUpdateOnline";
            this.lbUpdateOnline.Size = new System.Drawing.Size(191, 25);
            this.lbUpdateOnline.TabIndex = 5;
            this.lbUpdateOnline.TabStop = true;
            this.lbUpdateOnline.Text = "Update Online";
            this.lbUpdateOnline.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbUpdateOnline_LinkClicked);
            // 
            // customLinkLabel1
            // 
            this.customLinkLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.customLinkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,                                 ((byte)(0)));
            this.customLinkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.customLinkLabel1.Location = new System.Drawing.Point(240, 0);
            this.customLinkLabel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.customLinkLabel1.Name = "customLinkLabel1";
            this.customLinkLabel1.Size = new System.Drawing.Size(207, 25);
            this.customLinkLabel1.TabIndex = 4;
            this.customLinkLabel1.TabStop = true;
            this.customLinkLabel1.Text = "Add-Ins Manager";
            this.customLinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.customLinkLabel1_LinkClicked);
            // 
            // lnkLorraDor
            // 
            this.lnkLorraDor.Dock = System.Windows.Forms.DockStyle.Left;
            this.lnkLorraDor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,                            ((byte)(0)));
            this.lnkLorraDor.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lnkLorraDor.Location = new System.Drawing.Point(0, 0);
            this.lnkLorraDor.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lnkLorraDor.Name = "lnkLorraDor";
            this.lnkLorraDor.Size = new System.Drawing.Size(240, 25);
            this.lnkLorraDor.TabIndex = 2;
            this.lnkLorraDor.TabStop = true;
            this.lnkLorraDor.Text = "Visit: www.erp-vendor.example";
            this.lnkLorraDor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLorraDor_LinkClicked);
            // 
            // pictureBoxLogo2
            // 
            this.pictureBoxLogo2.Image = global::RenneLia.Properties.Resources.Lorrador4;
            this.pictureBoxLogo2.Location = new System.Drawing.Point(1335, 233);
            this.pictureBoxLogo2.Name = "pictureBoxLogo2";
            this.pictureBoxLogo2.Size = new System.Drawing.Size(180, 127);
            this.pictureBoxLogo2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxLogo2.TabIndex = 41;
            this.pictureBoxLogo2.TabStop = false;
            this.pictureBoxLogo2.Visible = false;
            // 
            // frmHome
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1370, 749);
            this.Controls.Add(this.pnlFooterDetails);
            this.Controls.Add(this.pictureBoxLogo2);
            this.Controls.Add(this.pnlInitialConfigurations);
            this.Controls.Add(this.pnlLink);
            this.Controls.Add(this.panelSplash);
            this.Controls.Add(this.panelMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,             ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "frmHome";
            this.Text = "LorraDor™ (v6.0)";
            this.FormClosedCompleted += new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(this.frmHome_FormClosedCompleted);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmHome_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMainMenu_FormClosed);
            this.Load += new System.EventHandler(this.frmMainMenu_Load);
            this.Enter += new System.EventHandler(this.frmMainMenu_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMainMenu_KeyDown);
            this.Controls.SetChildIndex(this.panelMain, 0);
            this.Controls.SetChildIndex(this.panelSplash, 0);
            this.Controls.SetChildIndex(this.pnlLink, 0);
            this.Controls.SetChildIndex(this.pnlInitialConfigurations, 0);
            this.Controls.SetChildIndex(this.pictureBoxLogo2, 0);
            this.Controls.SetChildIndex(this.pnlFooterDetails, 0);
            this.panelMain.ResumeLayout(false);
            this.panelMainButtons.ResumeLayout(false);
            this.panelSplash.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.pnlInitialConfigurations.ResumeLayout(false);
            this.pnlFooterDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BusinessTypeImage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BusinessTypeImage1)).EndInit();
            this.pnlLink.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CustomControls.MainTileButton btnMain;
        private CustomControls.MainTileButton btnFinancialYear;
        private CustomControls.SubTileButton btnOnlineUpdate;
        private CustomControls.MainTileButton btnDBConfigurations;
        private CustomControls.SubTileButton btnRestore;
        private CustomControls.SubTileButton btnImport;
        private CustomControls.SubTileButton btnBackup;
        private CustomControls.MainTileButton btnBusiness;
        private CustomControls.SubTileButton btnExport;
        private CustomControls.SubTileButton btnAddInsManager;
        private CustomControls.SubTileButton btnQuickPay;
        private CustomControls.SubTileButton btnExit;
        private Panel panelMain;
        private CustomControls.BigBoldLabel lblMainMenuTitle;
        private GroupBox groupBox1;
        private CustomControls.NormalButton btnLogin;
        private CustomControls.NormalButton btnInitDBConfigurations;
        private CustomControls.NormalButton btnInitialCreateCompany;
        private Panel panelMainButtons;
        private Panel panelSplash;
        private Panel pnlInitialConfigurations;
        private CustomControls.HintLabel hintLabel1;
        private CustomControls.HintLabel lblSingleMultiUser;
        private Panel pnlFooterDetails;
        private PictureBox pictureBoxLogo;
        private CustomControls.CustomLinkLabel lbRestoreBackup;
        private PictureBox BusinessTypeImage2;
        private PictureBox BusinessTypeImage1;
        private Panel pnlLink;
        private CustomControls.CustomLinkLabel lnkDemoVideos;
        private CustomControls.CustomLinkLabel lnkLorraDor;
        private CustomControls.CustomLinkLabel customLinkLabel1;
        private CustomControls.SubTileButton btnMarketPlace;
        private CustomControls.SubTileButton btnAI;
        private CustomControls.SubTileButton btnAttachment;
        private CustomControls.SubTileButton btnExcelLoader;
        private System.ComponentModel.BackgroundWorker backgroundWorkerLoadConfig;
        private System.ComponentModel.BackgroundWorker backgroundWorkerCheckDBVersion;
        private System.ComponentModel.BackgroundWorker backgroundWorkerDefaultLogin;
        private CustomControls.CustomLinkLabel lbUpdateOnline;
        private PictureBox pictureBoxLogo2;
        private GroupBox groupBox2;
        private Panel pnlTenant;
    }
}
