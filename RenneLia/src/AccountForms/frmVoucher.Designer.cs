namespace RenneLia.AccountForms
{
    partial class frmVoucher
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVoucher));
            this.panelFormMain = new RenneLia.CustomControls.NormalPanel();
            this.customToolStrip1 = new RenneLia.CoreControls.UserControls.CustomToolStrip();
            this.tsbNewVoucher = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.sundryDebtorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.suncryCreditorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bankAccountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cashAndOtherAccountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsddbVouchers = new System.Windows.Forms.ToolStripDropDownButton();
            this.paymentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receiptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.bankWithdrawalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bankDepositToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.journalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.salesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.salesReturnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseReturnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBooks = new System.Windows.Forms.ToolStripDropDownButton();
            this.dayBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cashBankBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bankBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.salesRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbLedger = new System.Windows.Forms.ToolStripDropDownButton();
            this.debtorsLedgerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.creditorsLedgerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.otherLedgerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRCMSummary = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbConvertVoucher = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmConvertPayment = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmConvertReceipt = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmConvertBankDeposit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmConvertBankWithdrawal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbVoucherRenumbering = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbConfigurePrint = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.normalPanelFooter.SuspendLayout();
            this.customToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.customToolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 622);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.customToolStrip1, 0);
            // 
            // panelFormMain
            // 
            this.panelFormMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFormMain.Location = new System.Drawing.Point(0, 40);
            this.panelFormMain.Name = "panelFormMain";
            this.panelFormMain.Size = new System.Drawing.Size(1255, 582);
            this.panelFormMain.TabIndex = 31;
            this.panelFormMain.Paint += new System.Windows.Forms.PaintEventHandler(this.panelFormMain_Paint);
            // 
            // customToolStrip1
            // 
            this.customToolStrip1.BackColor = System.Drawing.SystemColors.Info;
            this.customToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.customToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNewVoucher,
            this.toolStripSeparator9,
            this.toolStripSeparator3,
            this.toolStripDropDownButton1,
            this.toolStripSeparator11,
            this.tsddbVouchers,
            this.toolStripSeparator5,
            this.toolStripSeparator4,
            this.tsbBooks,
            this.toolStripSeparator7,
            this.toolStripSeparator8,
            this.tsbLedger,
            this.toolStripSeparator10,
            this.tsbRCMSummary,
            this.toolStripSeparator18,
            this.tsbConvertVoucher,
            this.toolStripSeparator17,
            this.toolStripSeparator6,
            this.tsbVoucherRenumbering,
            this.toolStripSeparator16,
            this.tsbConfigurePrint,
            this.toolStripSeparator19});
            this.customToolStrip1.Location = new System.Drawing.Point(22, 2);
            this.customToolStrip1.Name = "customToolStrip1";
            this.customToolStrip1.Size = new System.Drawing.Size(949, 25);
            this.customToolStrip1.TabIndex = 0;
            this.customToolStrip1.Text = "customToolStrip1";
            // 
            // tsbNewVoucher
            // 
            this.tsbNewVoucher.AutoToolTip = false;
            this.tsbNewVoucher.BackColor = System.Drawing.SystemColors.Info;
            this.tsbNewVoucher.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNewVoucher.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbNewVoucher.Image = ((System.Drawing.Image)(resources.GetObject("tsbNewVoucher.Image")));
            this.tsbNewVoucher.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNewVoucher.Name = "tsbNewVoucher";
            this.tsbNewVoucher.Size = new System.Drawing.Size(69, 22);
            this.tsbNewVoucher.Text = "&New Entry";
            this.tsbNewVoucher.Click += new System.EventHandler(this.tsbNewVoucher_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.AutoToolTip = false;
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sundryDebtorsToolStripMenuItem,
            this.suncryCreditorsToolStripMenuItem,
            this.bankAccountToolStripMenuItem,
            this.toolStripMenuItem1,
            this.cashAndOtherAccountToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(92, 22);
            this.toolStripDropDownButton1.Text = "New &Account";
            // 
            // sundryDebtorsToolStripMenuItem
            // 
            this.sundryDebtorsToolStripMenuItem.Name = "sundryDebtorsToolStripMenuItem";
            this.sundryDebtorsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.sundryDebtorsToolStripMenuItem.Text = "Sundry Debtors";
            this.sundryDebtorsToolStripMenuItem.Click += new System.EventHandler(this.sundryDebtorsToolStripMenuItem_Click);
            // 
            // suncryCreditorsToolStripMenuItem
            // 
            this.suncryCreditorsToolStripMenuItem.Name = "suncryCreditorsToolStripMenuItem";
            this.suncryCreditorsToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.suncryCreditorsToolStripMenuItem.Text = "Suncry Creditors";
            this.suncryCreditorsToolStripMenuItem.Click += new System.EventHandler(this.suncryCreditorsToolStripMenuItem_Click);
            // 
            // bankAccountToolStripMenuItem
            // 
            this.bankAccountToolStripMenuItem.Name = "bankAccountToolStripMenuItem";
            this.bankAccountToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.bankAccountToolStripMenuItem.Text = "Bank Account";
            this.bankAccountToolStripMenuItem.Click += new System.EventHandler(this.bankAccountToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(201, 6);
            // 
            // cashAndOtherAccountToolStripMenuItem
            // 
            this.cashAndOtherAccountToolStripMenuItem.Name = "cashAndOtherAccountToolStripMenuItem";
            this.cashAndOtherAccountToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.cashAndOtherAccountToolStripMenuItem.Text = "Cash and Other Account";
            this.cashAndOtherAccountToolStripMenuItem.Click += new System.EventHandler(this.cashAndOtherAccountToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // tsddbVouchers
            // 
            this.tsddbVouchers.AutoToolTip = false;
            this.tsddbVouchers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddbVouchers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.paymentToolStripMenuItem,
            this.receiptToolStripMenuItem,
            this.toolStripSeparator15,
            this.bankWithdrawalToolStripMenuItem,
            this.bankDepositToolStripMenuItem,
            this.toolStripSeparator12,
            this.journalToolStripMenuItem,
            this.toolStripSeparator13,
            this.salesToolStripMenuItem,
            this.purchaseToolStripMenuItem,
            this.toolStripSeparator14,
            this.salesReturnToolStripMenuItem,
            this.purchaseReturnToolStripMenuItem});
            this.tsddbVouchers.Image = ((System.Drawing.Image)(resources.GetObject("tsddbVouchers.Image")));
            this.tsddbVouchers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbVouchers.Name = "tsddbVouchers";
            this.tsddbVouchers.Size = new System.Drawing.Size(68, 22);
            this.tsddbVouchers.Text = "&Vouchers";
            // 
            // paymentToolStripMenuItem
            // 
            this.paymentToolStripMenuItem.Name = "paymentToolStripMenuItem";
            this.paymentToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.paymentToolStripMenuItem.Text = "Payment";
            this.paymentToolStripMenuItem.Click += new System.EventHandler(this.paymentToolStripMenuItem_Click);
            // 
            // receiptToolStripMenuItem
            // 
            this.receiptToolStripMenuItem.Name = "receiptToolStripMenuItem";
            this.receiptToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.receiptToolStripMenuItem.Text = "Receipt";
            this.receiptToolStripMenuItem.Click += new System.EventHandler(this.receiptToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(160, 6);
            // 
            // bankWithdrawalToolStripMenuItem
            // 
            this.bankWithdrawalToolStripMenuItem.Name = "bankWithdrawalToolStripMenuItem";
            this.bankWithdrawalToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.bankWithdrawalToolStripMenuItem.Text = "Bank Withdrawal";
            this.bankWithdrawalToolStripMenuItem.Click += new System.EventHandler(this.bankWithdrawalToolStripMenuItem_Click);
            // 
            // bankDepositToolStripMenuItem
            // 
            this.bankDepositToolStripMenuItem.Name = "bankDepositToolStripMenuItem";
            this.bankDepositToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.bankDepositToolStripMenuItem.Text = "Bank Deposit";
            this.bankDepositToolStripMenuItem.Click += new System.EventHandler(this.bankDepositToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(160, 6);
            // 
            // journalToolStripMenuItem
            // 
            this.journalToolStripMenuItem.Name = "journalToolStripMenuItem";
            this.journalToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.journalToolStripMenuItem.Text = "Journal";
            this.journalToolStripMenuItem.Click += new System.EventHandler(this.journalToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(160, 6);
            // 
            // salesToolStripMenuItem
            // 
            this.salesToolStripMenuItem.Name = "salesToolStripMenuItem";
            this.salesToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.salesToolStripMenuItem.Text = "Sales";
            this.salesToolStripMenuItem.Click += new System.EventHandler(this.salesToolStripMenuItem_Click);
            // 
            // purchaseToolStripMenuItem
            // 
            this.purchaseToolStripMenuItem.Name = "purchaseToolStripMenuItem";
            this.purchaseToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.purchaseToolStripMenuItem.Text = "Purchase";
            this.purchaseToolStripMenuItem.Click += new System.EventHandler(this.purchaseToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(160, 6);
            // 
            // salesReturnToolStripMenuItem
            // 
            this.salesReturnToolStripMenuItem.Name = "salesReturnToolStripMenuItem";
            this.salesReturnToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.salesReturnToolStripMenuItem.Text = "Sales Return";
            this.salesReturnToolStripMenuItem.Click += new System.EventHandler(this.salesReturnToolStripMenuItem_Click);
            // 
            // purchaseReturnToolStripMenuItem
            // 
            this.purchaseReturnToolStripMenuItem.Name = "purchaseReturnToolStripMenuItem";
            this.purchaseReturnToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.purchaseReturnToolStripMenuItem.Text = "Purchase Return";
            this.purchaseReturnToolStripMenuItem.Click += new System.EventHandler(this.purchaseReturnToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbBooks
            // 
            this.tsbBooks.AutoToolTip = false;
            this.tsbBooks.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBooks.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dayBookToolStripMenuItem,
            this.toolStripSeparator1,
            this.cashBankBookToolStripMenuItem,
            this.bankBookToolStripMenuItem,
            this.toolStripSeparator2,
            this.salesRegisterToolStripMenuItem,
            this.purchaseRegisterToolStripMenuItem});
            this.tsbBooks.Image = ((System.Drawing.Image)(resources.GetObject("tsbBooks.Image")));
            this.tsbBooks.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBooks.Name = "tsbBooks";
            this.tsbBooks.Size = new System.Drawing.Size(100, 22);
            this.tsbBooks.Text = "Account &Books";
            this.tsbBooks.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // dayBookToolStripMenuItem
            // 
            this.dayBookToolStripMenuItem.Name = "dayBookToolStripMenuItem";
            this.dayBookToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.dayBookToolStripMenuItem.Text = "Day Book";
            this.dayBookToolStripMenuItem.Click += new System.EventHandler(this.dayBookToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(164, 6);
            // 
            // cashBankBookToolStripMenuItem
            // 
            this.cashBankBookToolStripMenuItem.Name = "cashBankBookToolStripMenuItem";
            this.cashBankBookToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.cashBankBookToolStripMenuItem.Text = "Cash Book";
            this.cashBankBookToolStripMenuItem.Click += new System.EventHandler(this.cashBankBookToolStripMenuItem_Click);
            // 
            // bankBookToolStripMenuItem
            // 
            this.bankBookToolStripMenuItem.Name = "bankBookToolStripMenuItem";
            this.bankBookToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.bankBookToolStripMenuItem.Text = "Bank Book";
            this.bankBookToolStripMenuItem.Click += new System.EventHandler(this.bankBookToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(164, 6);
            // 
            // salesRegisterToolStripMenuItem
            // 
            this.salesRegisterToolStripMenuItem.Name = "salesRegisterToolStripMenuItem";
            this.salesRegisterToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.salesRegisterToolStripMenuItem.Text = "Sales Register";
            this.salesRegisterToolStripMenuItem.Click += new System.EventHandler(this.salesRegisterToolStripMenuItem_Click);
            // 
            // purchaseRegisterToolStripMenuItem
            // 
            this.purchaseRegisterToolStripMenuItem.Name = "purchaseRegisterToolStripMenuItem";
            this.purchaseRegisterToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.purchaseRegisterToolStripMenuItem.Text = "Purchase Register";
            this.purchaseRegisterToolStripMenuItem.Click += new System.EventHandler(this.purchaseRegisterToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbLedger
            // 
            this.tsbLedger.AutoToolTip = false;
            this.tsbLedger.BackColor = System.Drawing.SystemColors.Info;
            this.tsbLedger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbLedger.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.debtorsLedgerToolStripMenuItem,
            this.creditorsLedgerToolStripMenuItem,
            this.toolStripMenuItem2,
            this.otherLedgerToolStripMenuItem});
            this.tsbLedger.Image = ((System.Drawing.Image)(resources.GetObject("tsbLedger.Image")));
            this.tsbLedger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLedger.Name = "tsbLedger";
            this.tsbLedger.Size = new System.Drawing.Size(109, 22);
            this.tsbLedger.Text = "Account &Ledgers";
            this.tsbLedger.Click += new System.EventHandler(this.tsbLedger_Click);
            // 
            // debtorsLedgerToolStripMenuItem
            // 
            this.debtorsLedgerToolStripMenuItem.Name = "debtorsLedgerToolStripMenuItem";
            this.debtorsLedgerToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.debtorsLedgerToolStripMenuItem.Text = "Debtors Ledger";
            this.debtorsLedgerToolStripMenuItem.Click += new System.EventHandler(this.debtorsLedgerToolStripMenuItem_Click);
            // 
            // creditorsLedgerToolStripMenuItem
            // 
            this.creditorsLedgerToolStripMenuItem.Name = "creditorsLedgerToolStripMenuItem";
            this.creditorsLedgerToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.creditorsLedgerToolStripMenuItem.Text = "Creditors Ledger";
            this.creditorsLedgerToolStripMenuItem.Click += new System.EventHandler(this.creditorsLedgerToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(158, 6);
            // 
            // otherLedgerToolStripMenuItem
            // 
            this.otherLedgerToolStripMenuItem.Name = "otherLedgerToolStripMenuItem";
            this.otherLedgerToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.otherLedgerToolStripMenuItem.Text = "Other Ledger";
            this.otherLedgerToolStripMenuItem.Click += new System.EventHandler(this.otherLedgerToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbRCMSummary
            // 
            this.tsbRCMSummary.AutoToolTip = false;
            this.tsbRCMSummary.BackColor = System.Drawing.SystemColors.Info;
            this.tsbRCMSummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRCMSummary.Image = ((System.Drawing.Image)(resources.GetObject("tsbRCMSummary.Image")));
            this.tsbRCMSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRCMSummary.Name = "tsbRCMSummary";
            this.tsbRCMSummary.Size = new System.Drawing.Size(91, 22);
            this.tsbRCMSummary.Text = "RCM Summary";
            this.tsbRCMSummary.Click += new System.EventHandler(this.tsbRCMSummary_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbConvertVoucher
            // 
            this.tsbConvertVoucher.AutoToolTip = false;
            this.tsbConvertVoucher.BackColor = System.Drawing.SystemColors.Info;
            this.tsbConvertVoucher.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbConvertVoucher.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmConvertPayment,
            this.tsmConvertReceipt,
            this.tsmConvertBankDeposit,
            this.tsmConvertBankWithdrawal});
            this.tsbConvertVoucher.Image = ((System.Drawing.Image)(resources.GetObject("tsbConvertVoucher.Image")));
            this.tsbConvertVoucher.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbConvertVoucher.Name = "tsbConvertVoucher";
            this.tsbConvertVoucher.Size = new System.Drawing.Size(78, 22);
            this.tsbConvertVoucher.Text = "Convert To";
            // 
            // tsmConvertPayment
            // 
            this.tsmConvertPayment.Name = "tsmConvertPayment";
            this.tsmConvertPayment.Size = new System.Drawing.Size(163, 22);
            this.tsmConvertPayment.Text = "Payment";
            this.tsmConvertPayment.Click += new System.EventHandler(this.tsmConvertPayment_Click);
            // 
            // tsmConvertReceipt
            // 
            this.tsmConvertReceipt.Name = "tsmConvertReceipt";
            this.tsmConvertReceipt.Size = new System.Drawing.Size(163, 22);
            this.tsmConvertReceipt.Text = "Receipt";
            this.tsmConvertReceipt.Click += new System.EventHandler(this.tsmConvertReceipt_Click);
            // 
            // tsmConvertBankDeposit
            // 
            this.tsmConvertBankDeposit.Name = "tsmConvertBankDeposit";
            this.tsmConvertBankDeposit.Size = new System.Drawing.Size(163, 22);
            this.tsmConvertBankDeposit.Text = "Bank Deposit";
            this.tsmConvertBankDeposit.Click += new System.EventHandler(this.tsmConvertBankDeposit_Click);
            // 
            // tsmConvertBankWithdrawal
            // 
            this.tsmConvertBankWithdrawal.Name = "tsmConvertBankWithdrawal";
            this.tsmConvertBankWithdrawal.Size = new System.Drawing.Size(163, 22);
            this.tsmConvertBankWithdrawal.Text = "Bank Withdrawal";
            this.tsmConvertBankWithdrawal.Click += new System.EventHandler(this.tsmConvertBankWithdrawal_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbVoucherRenumbering
            // 
            this.tsbVoucherRenumbering.AutoToolTip = false;
            this.tsbVoucherRenumbering.BackColor = System.Drawing.SystemColors.Info;
            this.tsbVoucherRenumbering.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbVoucherRenumbering.Image = ((System.Drawing.Image)(resources.GetObject("tsbVoucherRenumbering.Image")));
            this.tsbVoucherRenumbering.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbVoucherRenumbering.Name = "tsbVoucherRenumbering";
            this.tsbVoucherRenumbering.Size = new System.Drawing.Size(129, 22);
            this.tsbVoucherRenumbering.Text = "Voucher Renumbering";
            this.tsbVoucherRenumbering.Click += new System.EventHandler(this.tsbVoucherRenumbering_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbConfigurePrint
            // 
            this.tsbConfigurePrint.AutoToolTip = false;
            this.tsbConfigurePrint.BackColor = System.Drawing.SystemColors.Info;
            this.tsbConfigurePrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbConfigurePrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbConfigurePrint.Image")));
            this.tsbConfigurePrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbConfigurePrint.Name = "tsbConfigurePrint";
            this.tsbConfigurePrint.Size = new System.Drawing.Size(92, 22);
            this.tsbConfigurePrint.Text = "Configure Print";
            this.tsbConfigurePrint.Click += new System.EventHandler(this.tsbConfigurePrint_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(6, 25);
            // 
            // frmVoucher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.panelFormMain);
            this.Name = "frmVoucher";
            this.Text = "Voucher";
            this.Title = "Voucher";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmVoucher_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmVoucher_KeyDown);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.panelFormMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.customToolStrip1.ResumeLayout(false);
            this.customToolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion



        private RenneLia.CustomControls.NormalPanel panelFormMain;
        private RenneLia.CoreControls.UserControls.CustomToolStrip customToolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripDropDownButton tsbBooks;
        private System.Windows.Forms.ToolStripMenuItem dayBookToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cashBankBookToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salesRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripDropDownButton tsddbVouchers;
        private System.Windows.Forms.ToolStripMenuItem paymentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem receiptToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bankWithdrawalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bankDepositToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem journalToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem salesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salesReturnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseReturnToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem bankBookToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem sundryDebtorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem suncryCreditorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bankAccountToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cashAndOtherAccountToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton tsbLedger;
        private System.Windows.Forms.ToolStripMenuItem debtorsLedgerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem creditorsLedgerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem otherLedgerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbNewVoucher;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbConfigurePrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripDropDownButton tsbConvertVoucher;
        private System.Windows.Forms.ToolStripMenuItem tsmConvertPayment;
        private System.Windows.Forms.ToolStripMenuItem tsmConvertReceipt;
        private System.Windows.Forms.ToolStripMenuItem tsmConvertBankDeposit;
        private System.Windows.Forms.ToolStripMenuItem tsmConvertBankWithdrawal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbVoucherRenumbering;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbRCMSummary;
    }
}
