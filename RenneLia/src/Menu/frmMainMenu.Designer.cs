namespace RenneLia.Menu
{
    partial class frmMainMenu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.btnMain = new RenneLia.CustomControls.MainTileButton();
            this.btnFinancialYear = new RenneLia.CustomControls.MainTileButton();
            this.btnOnlineUpdate = new RenneLia.CustomControls.SubTileButton();
            this.btnDBConfigurations = new RenneLia.CustomControls.MainTileButton();
            this.btnRestore = new RenneLia.CustomControls.SubTileButton();
            this.btnImport = new RenneLia.CustomControls.SubTileButton();
            this.btnBackup = new RenneLia.CustomControls.SubTileButton();
            this.btnBusiness = new RenneLia.CustomControls.MainTileButton();
            this.btnExport = new RenneLia.CustomControls.SubTileButton();
            this.btnContactUs = new RenneLia.CustomControls.SubTileButton();
            this.btnErrorLogs = new RenneLia.CustomControls.SubTileButton();
            this.btnExit = new RenneLia.CustomControls.SubTileButton();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelMainButtons = new RenneLia.CustomControls.NormalPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblMainMenuTitle = new RenneLia.CustomControls.BigBoldLabel();
            this.btnLogin = new RenneLia.CustomControls.NormalButton();
            this.btnInitDBConfigurations = new RenneLia.CustomControls.NormalButton();
            this.btnInitialCreateCompany = new RenneLia.CustomControls.NormalButton();
            this.panelSplash = new RenneLia.CustomControls.NormalPanel();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.lblProductVersion = new RenneLia.CustomControls.HintLabel();
            this.lblProductName = new RenneLia.CustomControls.BigBoldLabel();
            this.pnlInitialConfigurations = new RenneLia.CustomControls.NormalPanel();
            this.panelMain.SuspendLayout();
            this.panelMainButtons.SuspendLayout();
            this.panelSplash.SuspendLayout();
            this.pnlInitialConfigurations.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMain
            // 
            this.btnMain.AutoSize = true;
            this.btnMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMain.Location = new System.Drawing.Point(9, 9);
            this.btnMain.Name = "btnMain";
            this.btnMain.Size = new System.Drawing.Size(175, 75);
            this.btnMain.TabIndex = 1;
            this.btnMain.Text = "F2 - Main";
            this.btnMain.UseVisualStyleBackColor = false;
            this.btnMain.Click += new System.EventHandler(this.btnMain_Click);
            // 
            // btnFinancialYear
            // 
            this.btnFinancialYear.AutoSize = true;
            this.btnFinancialYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFinancialYear.Location = new System.Drawing.Point(237, 9);
            this.btnFinancialYear.Name = "btnFinancialYear";
            this.btnFinancialYear.Size = new System.Drawing.Size(175, 75);
            this.btnFinancialYear.TabIndex = 2;
            this.btnFinancialYear.Text = "F3 - Financial Year";
            this.btnFinancialYear.UseVisualStyleBackColor = false;
            this.btnFinancialYear.Click += new System.EventHandler(this.btnFinancialYear_Click);
            // 
            // btnOnlineUpdate
            // 
            this.btnOnlineUpdate.AutoSize = true;
            this.btnOnlineUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOnlineUpdate.Location = new System.Drawing.Point(76, 185);
            this.btnOnlineUpdate.Name = "btnOnlineUpdate";
            this.btnOnlineUpdate.Size = new System.Drawing.Size(175, 75);
            this.btnOnlineUpdate.TabIndex = 5;
            this.btnOnlineUpdate.Text = "Update Online";
            this.btnOnlineUpdate.UseVisualStyleBackColor = false;
            this.btnOnlineUpdate.Click += new System.EventHandler(this.btnUpdateOnline_Click);
            // 
            // btnDBConfigurations
            // 
            this.btnDBConfigurations.AutoSize = true;
            this.btnDBConfigurations.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDBConfigurations.Location = new System.Drawing.Point(468, 9);
            this.btnDBConfigurations.Name = "btnDBConfigurations";
            this.btnDBConfigurations.Size = new System.Drawing.Size(175, 75);
            this.btnDBConfigurations.TabIndex = 3;
            this.btnDBConfigurations.Text = "F4 - Database";
            this.btnDBConfigurations.UseVisualStyleBackColor = false;
            this.btnDBConfigurations.Click += new System.EventHandler(this.btnConfigureDatabase_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.AutoSize = true;
            this.btnRestore.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestore.Location = new System.Drawing.Point(307, 294);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(175, 75);
            this.btnRestore.TabIndex = 10;
            this.btnRestore.Text = "Restore";
            this.btnRestore.UseVisualStyleBackColor = false;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnImport
            // 
            this.btnImport.AutoSize = true;
            this.btnImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImport.Location = new System.Drawing.Point(307, 185);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(175, 75);
            this.btnImport.TabIndex = 6;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.AutoSize = true;
            this.btnBackup.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBackup.Location = new System.Drawing.Point(76, 294);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(175, 75);
            this.btnBackup.TabIndex = 9;
            this.btnBackup.Text = "Backup";
            this.btnBackup.UseVisualStyleBackColor = false;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnBusiness
            // 
            this.btnBusiness.AutoSize = true;
            this.btnBusiness.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBusiness.Location = new System.Drawing.Point(698, 9);
            this.btnBusiness.Name = "btnBusiness";
            this.btnBusiness.Size = new System.Drawing.Size(175, 75);
            this.btnBusiness.TabIndex = 4;
            this.btnBusiness.Text = "F5 - Business";
            this.btnBusiness.UseVisualStyleBackColor = false;
            this.btnBusiness.Click += new System.EventHandler(this.btnBusiness_Click);
            // 
            // btnExport
            // 
            this.btnExport.AutoSize = true;
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(535, 185);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(175, 75);
            this.btnExport.TabIndex = 7;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnContactUs
            // 
            this.btnContactUs.AutoSize = true;
            this.btnContactUs.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnContactUs.Location = new System.Drawing.Point(765, 185);
            this.btnContactUs.Name = "btnContactUs";
            this.btnContactUs.Size = new System.Drawing.Size(175, 75);
            this.btnContactUs.TabIndex = 8;
            this.btnContactUs.Text = "Contact Us";
            this.btnContactUs.UseVisualStyleBackColor = false;
            this.btnContactUs.Click += new System.EventHandler(this.btnContactUs_Click);
            // 
            // btnErrorLogs
            // 
            this.btnErrorLogs.AutoSize = true;
            this.btnErrorLogs.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnErrorLogs.Location = new System.Drawing.Point(535, 294);
            this.btnErrorLogs.Name = "btnErrorLogs";
            this.btnErrorLogs.Size = new System.Drawing.Size(175, 75);
            this.btnErrorLogs.TabIndex = 11;
            this.btnErrorLogs.Text = "Error Logs";
            this.btnErrorLogs.UseVisualStyleBackColor = false;
            this.btnErrorLogs.Click += new System.EventHandler(this.btnErrorLogs_Click);
            // 
            // btnExit
            // 
            this.btnExit.AutoSize = true;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(765, 294);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(175, 75);
            this.btnExit.TabIndex = 12;
            this.btnExit.Text = "Exit (Esc)";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelMainButtons);
            this.panelMain.Controls.Add(this.groupBox1);
            this.panelMain.Controls.Add(this.lblMainMenuTitle);
            this.panelMain.Controls.Add(this.btnExit);
            this.panelMain.Controls.Add(this.btnErrorLogs);
            this.panelMain.Controls.Add(this.btnContactUs);
            this.panelMain.Controls.Add(this.btnOnlineUpdate);
            this.panelMain.Controls.Add(this.btnExport);
            this.panelMain.Controls.Add(this.btnRestore);
            this.panelMain.Controls.Add(this.btnImport);
            this.panelMain.Controls.Add(this.btnBackup);
            this.panelMain.Location = new System.Drawing.Point(56, 88);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1006, 519);
            this.panelMain.TabIndex = 0;
            // 
            // panelMainButtons
            // 
            this.panelMainButtons.Controls.Add(this.btnFinancialYear);
            this.panelMainButtons.Controls.Add(this.btnMain);
            this.panelMainButtons.Controls.Add(this.btnDBConfigurations);
            this.panelMainButtons.Controls.Add(this.btnBusiness);
            this.panelMainButtons.Enabled = false;
            this.panelMainButtons.Location = new System.Drawing.Point(67, 69);
            this.panelMainButtons.Name = "panelMainButtons";
            this.panelMainButtons.Size = new System.Drawing.Size(888, 93);
            this.panelMainButtons.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(78, 41);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(860, 10);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            // 
            // lblMainMenuTitle
            // 
            this.lblMainMenuTitle.AutoSize = true;
            this.lblMainMenuTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMainMenuTitle.Location = new System.Drawing.Point(428, 4);
            this.lblMainMenuTitle.Name = "lblMainMenuTitle";
            this.lblMainMenuTitle.Size = new System.Drawing.Size(75, 20);
            this.lblMainMenuTitle.TabIndex = 13;
            this.lblMainMenuTitle.Text = "M E N U";
            // 
            // btnLogin
            // 
            this.btnLogin.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.btnLogin.Location = new System.Drawing.Point(0, 0);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(155, 34);
            this.btnLogin.TabIndex = 0;
            this.btnLogin.Text = "Click Here to Login";
            this.btnLogin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnInitDBConfigurations
            // 
            this.btnInitDBConfigurations.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnInitDBConfigurations.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInitDBConfigurations.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInitDBConfigurations.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.btnInitDBConfigurations.Location = new System.Drawing.Point(155, 0);
            this.btnInitDBConfigurations.Name = "btnInitDBConfigurations";
            this.btnInitDBConfigurations.Size = new System.Drawing.Size(147, 34);
            this.btnInitDBConfigurations.TabIndex = 0;
            this.btnInitDBConfigurations.Text = "Configure Database";
            this.btnInitDBConfigurations.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnInitDBConfigurations.UseVisualStyleBackColor = true;
            this.btnInitDBConfigurations.Click += new System.EventHandler(this.btnInitDBConfigurations_Click);
            // 
            // btnInitialCreateCompany
            // 
            this.btnInitialCreateCompany.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnInitialCreateCompany.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInitialCreateCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInitialCreateCompany.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.btnInitialCreateCompany.Location = new System.Drawing.Point(302, 0);
            this.btnInitialCreateCompany.Name = "btnInitialCreateCompany";
            this.btnInitialCreateCompany.Size = new System.Drawing.Size(235, 34);
            this.btnInitialCreateCompany.TabIndex = 0;
            this.btnInitialCreateCompany.Text = "Create a Business/Company";
            this.btnInitialCreateCompany.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnInitialCreateCompany.UseVisualStyleBackColor = true;
            this.btnInitialCreateCompany.Click += new System.EventHandler(this.btnCompany_Click);
            // 
            // panelSplash
            // 
            this.panelSplash.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSplash.Controls.Add(this.hintLabel1);
            this.panelSplash.Controls.Add(this.lblProductVersion);
            this.panelSplash.Controls.Add(this.lblProductName);
            this.panelSplash.Location = new System.Drawing.Point(966, 35);
            this.panelSplash.Name = "panelSplash";
            this.panelSplash.Size = new System.Drawing.Size(257, 144);
            this.panelSplash.TabIndex = 23;
            this.panelSplash.Visible = false;
            // 
            // hintLabel1
            // 
            this.hintLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.hintLabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hintLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hintLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new System.Drawing.Point(0, 123);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(255, 19);
            this.hintLabel1.TabIndex = 2;
            this.hintLabel1.Text = "loading ............. please wait";
            this.hintLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProductVersion
            // 
            this.lblProductVersion.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductVersion.ForeColor = System.Drawing.Color.DimGray;
            this.lblProductVersion.Location = new System.Drawing.Point(0, 59);
            this.lblProductVersion.Name = "lblProductVersion";
            this.lblProductVersion.Size = new System.Drawing.Size(255, 24);
            this.lblProductVersion.TabIndex = 1;
            this.lblProductVersion.Text = "             ERP  (beta)";
            this.lblProductVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProductName
            // 
            this.lblProductName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductName.ForeColor = System.Drawing.Color.Black;
            this.lblProductName.Location = new System.Drawing.Point(0, 0);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(255, 59);
            this.lblProductName.TabIndex = 0;
            this.lblProductName.Text = "Gist";
            this.lblProductName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlInitialConfigurations
            // 
            this.pnlInitialConfigurations.Controls.Add(this.btnInitialCreateCompany);
            this.pnlInitialConfigurations.Controls.Add(this.btnInitDBConfigurations);
            this.pnlInitialConfigurations.Controls.Add(this.btnLogin);
            this.pnlInitialConfigurations.Location = new System.Drawing.Point(135, 47);
            this.pnlInitialConfigurations.Name = "pnlInitialConfigurations";
            this.pnlInitialConfigurations.Size = new System.Drawing.Size(852, 34);
            this.pnlInitialConfigurations.TabIndex = 24;
            // 
            // frmMainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.pnlInitialConfigurations);
            this.Controls.Add(this.panelSplash);
            this.Controls.Add(this.panelMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Name = "frmMainMenu";
            this.Text = "LorraDor";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMainMenu_FormClosed);
            this.Load += new System.EventHandler(this.frmMainMenu_Load);
            this.Enter += new System.EventHandler(this.frmMainMenu_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMainMenu_KeyDown);
            this.Controls.SetChildIndex(this.panelMain, 0);
            this.Controls.SetChildIndex(this.panelSplash, 0);
            this.Controls.SetChildIndex(this.pnlInitialConfigurations, 0);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.panelMainButtons.ResumeLayout(false);
            this.panelMainButtons.PerformLayout();
            this.panelSplash.ResumeLayout(false);
            this.pnlInitialConfigurations.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private RenneLia.CustomControls.MainTileButton btnMain;
        private RenneLia.CustomControls.MainTileButton btnFinancialYear;
        private RenneLia.CustomControls.SubTileButton btnOnlineUpdate;
        private RenneLia.CustomControls.MainTileButton btnDBConfigurations;
        private RenneLia.CustomControls.SubTileButton btnRestore;
        private RenneLia.CustomControls.SubTileButton btnImport;
        private RenneLia.CustomControls.SubTileButton btnBackup;
        private RenneLia.CustomControls.MainTileButton btnBusiness;
        private RenneLia.CustomControls.SubTileButton btnExport;
        private RenneLia.CustomControls.SubTileButton btnContactUs;
        private RenneLia.CustomControls.SubTileButton btnErrorLogs;
        private RenneLia.CustomControls.SubTileButton btnExit;
        private System.Windows.Forms.Panel panelMain;
        private RenneLia.CustomControls.BigBoldLabel lblMainMenuTitle;
        private System.Windows.Forms.GroupBox groupBox1;
        private RenneLia.CustomControls.NormalButton btnLogin;
        private RenneLia.CustomControls.NormalButton btnInitDBConfigurations;
        private RenneLia.CustomControls.NormalButton btnInitialCreateCompany;
        private RenneLia.CustomControls.NormalPanel panelMainButtons;
        private RenneLia.CustomControls.NormalPanel panelSplash;
        private RenneLia.CustomControls.BigBoldLabel lblProductName;
        private RenneLia.CustomControls.HintLabel lblProductVersion;
        private RenneLia.CustomControls.NormalPanel pnlInitialConfigurations;
        private RenneLia.CustomControls.HintLabel hintLabel1;
    }
}
