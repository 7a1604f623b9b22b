namespace RenneLia.AccountForms
{
    partial class frmAccount
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccount));
            this.panelMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new RenneLia.CoreControls.UserControls.CustomToolStrip();
            this.tsbNewAccount = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSundryDebtors = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSundryCreditors = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBankAccounts = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbOtherAccounts = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBulkUpdateTaxNumber = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBulkUpdateOpening = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbConvertDebtorCreditors = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 701);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(827, 0);
            // 
            // panelMain
            // 
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 55);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1255, 646);
            this.panelMain.TabIndex = 31;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Info;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNewAccount,
            this.toolStripSeparator1,
            this.toolStripSeparator2,
            this.toolStripButton1,
            this.toolStripSeparator3,
            this.toolStripSeparator4,
            this.tsbSundryDebtors,
            this.toolStripSeparator5,
            this.tsbSundryCreditors,
            this.toolStripSeparator6,
            this.tsbBankAccounts,
            this.toolStripSeparator7,
            this.tsbOtherAccounts,
            this.toolStripSeparator9,
            this.toolStripSeparator8,
            this.tsbBulkUpdateTaxNumber,
            this.toolStripSeparator11,
            this.tsbBulkUpdateOpening,
            this.toolStripSeparator10,
            this.tsbConvertDebtorCreditors});
            this.toolStrip1.Location = new System.Drawing.Point(31, 4);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1020, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbNewAccount
            // 
            this.tsbNewAccount.AutoToolTip = false;
            this.tsbNewAccount.BackColor = System.Drawing.SystemColors.Info;
            this.tsbNewAccount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNewAccount.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbNewAccount.Image = ((System.Drawing.Image)(resources.GetObject("tsbNewAccount.Image")));
            this.tsbNewAccount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNewAccount.Name = "tsbNewAccount";
            this.tsbNewAccount.Size = new System.Drawing.Size(86, 22);
            this.tsbNewAccount.Text = "New Account";
            this.tsbNewAccount.Click += new System.EventHandler(this.tsbNewAccount_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoToolTip = false;
            this.toolStripButton1.BackColor = System.Drawing.SystemColors.Info;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(92, 22);
            this.toolStripButton1.Text = "Account Group";
            this.toolStripButton1.Click += new System.EventHandler(this.tsbAccountGroup_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSundryDebtors
            // 
            this.tsbSundryDebtors.AutoToolTip = false;
            this.tsbSundryDebtors.BackColor = System.Drawing.SystemColors.Info;
            this.tsbSundryDebtors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSundryDebtors.Image = ((System.Drawing.Image)(resources.GetObject("tsbSundryDebtors.Image")));
            this.tsbSundryDebtors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSundryDebtors.Name = "tsbSundryDebtors";
            this.tsbSundryDebtors.Size = new System.Drawing.Size(92, 22);
            this.tsbSundryDebtors.Text = "Sundry Debtors";
            this.tsbSundryDebtors.Click += new System.EventHandler(this.tsbSundryDebtors_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSundryCreditors
            // 
            this.tsbSundryCreditors.AutoToolTip = false;
            this.tsbSundryCreditors.BackColor = System.Drawing.SystemColors.Info;
            this.tsbSundryCreditors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSundryCreditors.Image = ((System.Drawing.Image)(resources.GetObject("tsbSundryCreditors.Image")));
            this.tsbSundryCreditors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSundryCreditors.Name = "tsbSundryCreditors";
            this.tsbSundryCreditors.Size = new System.Drawing.Size(99, 22);
            this.tsbSundryCreditors.Text = "Sundry Creditors";
            this.tsbSundryCreditors.Click += new System.EventHandler(this.tsbSundryCreditors_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbBankAccounts
            // 
            this.tsbBankAccounts.AutoToolTip = false;
            this.tsbBankAccounts.BackColor = System.Drawing.SystemColors.Info;
            this.tsbBankAccounts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBankAccounts.Image = ((System.Drawing.Image)(resources.GetObject("tsbBankAccounts.Image")));
            this.tsbBankAccounts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBankAccounts.Name = "tsbBankAccounts";
            this.tsbBankAccounts.Size = new System.Drawing.Size(90, 22);
            this.tsbBankAccounts.Text = "Bank Accounts";
            this.tsbBankAccounts.Click += new System.EventHandler(this.tsbBankAccounts_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbOtherAccounts
            // 
            this.tsbOtherAccounts.AutoToolTip = false;
            this.tsbOtherAccounts.BackColor = System.Drawing.SystemColors.Info;
            this.tsbOtherAccounts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbOtherAccounts.Image = ((System.Drawing.Image)(resources.GetObject("tsbOtherAccounts.Image")));
            this.tsbOtherAccounts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOtherAccounts.Name = "tsbOtherAccounts";
            this.tsbOtherAccounts.Size = new System.Drawing.Size(94, 22);
            this.tsbOtherAccounts.Text = "Other Accounts";
            this.tsbOtherAccounts.Click += new System.EventHandler(this.tsbOtherAccounts_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbBulkUpdateTaxNumber
            // 
            this.tsbBulkUpdateTaxNumber.AutoToolTip = false;
            this.tsbBulkUpdateTaxNumber.BackColor = System.Drawing.SystemColors.Info;
            this.tsbBulkUpdateTaxNumber.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBulkUpdateTaxNumber.Image = ((System.Drawing.Image)(resources.GetObject("tsbBulkUpdateTaxNumber.Image")));
            this.tsbBulkUpdateTaxNumber.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBulkUpdateTaxNumber.Name = "tsbBulkUpdateTaxNumber";
            this.tsbBulkUpdateTaxNumber.Size = new System.Drawing.Size(108, 22);
            this.tsbBulkUpdateTaxNumber.Text = "GST/Tax (Multiple)";
            this.tsbBulkUpdateTaxNumber.Click += new System.EventHandler(this.tsbBulkUpdateTaxNumber_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbBulkUpdateOpening
            // 
            this.tsbBulkUpdateOpening.AutoToolTip = false;
            this.tsbBulkUpdateOpening.BackColor = System.Drawing.SystemColors.Info;
            this.tsbBulkUpdateOpening.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBulkUpdateOpening.Image = ((System.Drawing.Image)(resources.GetObject("tsbBulkUpdateOpening.Image")));
            this.tsbBulkUpdateOpening.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBulkUpdateOpening.Name = "tsbBulkUpdateOpening";
            this.tsbBulkUpdateOpening.Size = new System.Drawing.Size(153, 22);
            this.tsbBulkUpdateOpening.Text = "Opening Update (Multiple)";
            this.tsbBulkUpdateOpening.Click += new System.EventHandler(this.tsbBulkUpdateOpening_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbConvertDebtorCreditors
            // 
            this.tsbConvertDebtorCreditors.AutoToolTip = false;
            this.tsbConvertDebtorCreditors.BackColor = System.Drawing.SystemColors.Info;
            this.tsbConvertDebtorCreditors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbConvertDebtorCreditors.Image = ((System.Drawing.Image)(resources.GetObject("tsbConvertDebtorCreditors.Image")));
            this.tsbConvertDebtorCreditors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbConvertDebtorCreditors.Name = "tsbConvertDebtorCreditors";
            this.tsbConvertDebtorCreditors.Size = new System.Drawing.Size(128, 22);
            this.tsbConvertDebtorCreditors.Text = "Convert Account Type";
            this.tsbConvertDebtorCreditors.Click += new System.EventHandler(this.tsbConvertDebtorCreditors_Click);
            // 
            // frmAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanClear = true;
            this.CanDelete = true;
            this.CanList = true;
            this.CanPrint = true;
            this.CanSearch = true;
            this.ClientSize = new System.Drawing.Size(1255, 733);
            this.Controls.Add(this.panelMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmAccount";
            this.Text = "Account";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAccount_FormClosed);
            this.Enter += new System.EventHandler(this.frmAccount_Enter);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.panelMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.NormalPanel panelMain;
        private RenneLia.CoreControls.UserControls.CustomToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbNewAccount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbSundryDebtors;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbSundryCreditors;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbBankAccounts;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbOtherAccounts;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbBulkUpdateTaxNumber;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbConvertDebtorCreditors;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbBulkUpdateOpening;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
    }
}
