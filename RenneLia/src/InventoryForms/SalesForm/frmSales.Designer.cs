namespace RenneLia.InventoryForms.SalesForm
{
    partial class frmSales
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
        private System.Windows.Forms.ToolStrip toolStrip1;       
        private RenneLia.CoreControls.UserControls.CustomToolStripButton btnNewSale;
        private RenneLia.CustomControls.NormalPanel pnlBody;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSales));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNewSale = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSundryDebtors = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbProduct = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBooks = new System.Windows.Forms.ToolStripDropDownButton();
            this.dayBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cashBankBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.salesRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.creditorsLedgerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debtorsLedgerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otherAccountLedgerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsddbVouchers = new System.Windows.Forms.ToolStripDropDownButton();
            this.receipttoolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.paymenttoolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.salesReturntoolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.pOSSalesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbUpdateEwayBill = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnResetBillNumber = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.pnlBody = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbDuplicate = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.tsbSalesOrderSeperator = new System.Windows.Forms.ToolStripSeparator();
            this.tsbConfigurePrint = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAttachment = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbTaxSummary = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDeliveryChallan = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSalesOrder = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 958);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.normalPanelFooter.Size = new System.Drawing.Size(1882, 48);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(1231, 0);
            this.lblHelp.Margin = new System.Windows.Forms.Padding(12, 0, 12, 0);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
            this.btnNewSale,
            this.toolStripSeparator1,
            this.tsbSundryDebtors,
            this.toolStripSeparator2,
            this.tsbProduct,
            this.toolStripSeparator12,
            this.tsbBooks,
            this.toolStripSeparator4,
            this.tsddbVouchers,
            this.toolStripSeparator5,
            this.tsbUpdateEwayBill,
            this.toolStripSeparator7,
            this.btnResetBillNumber,
            this.toolStripSeparator6});
            this.toolStrip1.Location = new System.Drawing.Point(26, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip1.Size = new System.Drawing.Size(928, 34);
            this.toolStrip1.TabIndex = 33;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnNewSale
            // 
            this.btnNewSale.AutoToolTip = false;
            this.btnNewSale.BackColor = System.Drawing.SystemColors.Info;
            this.btnNewSale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnNewSale.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnNewSale.Image = ((System.Drawing.Image)(resources.GetObject("btnNewSale.Image")));
            this.btnNewSale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewSale.Name = "btnNewSale";
            this.btnNewSale.Size = new System.Drawing.Size(102, 29);
            this.btnNewSale.Text = "New Sales";
            this.btnNewSale.Click += new System.EventHandler(this.btnNewSale_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 34);
            // 
            // tsbSundryDebtors
            // 
            this.tsbSundryDebtors.AutoToolTip = false;
            this.tsbSundryDebtors.BackColor = System.Drawing.SystemColors.Info;
            this.tsbSundryDebtors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSundryDebtors.Image = ((System.Drawing.Image)(resources.GetObject("tsbSundryDebtors.Image")));
            this.tsbSundryDebtors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSundryDebtors.Name = "tsbSundryDebtors";
            this.tsbSundryDebtors.Size = new System.Drawing.Size(100, 29);
            this.tsbSundryDebtors.Text = "New Buyer";
            this.tsbSundryDebtors.Click += new System.EventHandler(this.tsbSundryDebtors_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 34);
            // 
            // tsbProduct
            // 
            this.tsbProduct.BackColor = System.Drawing.SystemColors.Info;
            this.tsbProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbProduct.Image = ((System.Drawing.Image)(resources.GetObject("tsbProduct.Image")));
            this.tsbProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProduct.Name = "tsbProduct";
            this.tsbProduct.Size = new System.Drawing.Size(114, 29);
            this.tsbProduct.Text = "New Product";
            this.tsbProduct.Click += new System.EventHandler(this.tsbProduct_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 34);
            // 
            // tsbBooks
            // 
            this.tsbBooks.AutoToolTip = false;
            this.tsbBooks.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBooks.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
            this.dayBookToolStripMenuItem,
            this.cashBankBookToolStripMenuItem,
            this.toolStripSeparator10,
            this.salesRegisterToolStripMenuItem,
            this.toolStripMenuItem1,
            this.creditorsLedgerToolStripMenuItem,
            this.debtorsLedgerToolStripMenuItem,
            this.otherAccountLedgerToolStripMenuItem});
            this.tsbBooks.Image = ((System.Drawing.Image)(resources.GetObject("tsbBooks.Image")));
            this.tsbBooks.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBooks.Name = "tsbBooks";
            this.tsbBooks.Size = new System.Drawing.Size(149, 29);
            this.tsbBooks.Text = "Account &Books";
            this.tsbBooks.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // dayBookToolStripMenuItem
            // 
            this.dayBookToolStripMenuItem.Name = "dayBookToolStripMenuItem";
            this.dayBookToolStripMenuItem.Size = new System.Drawing.Size(288, 34);
            this.dayBookToolStripMenuItem.Text = "Day Book";
            this.dayBookToolStripMenuItem.Click += new System.EventHandler(this.dayBookToolStripMenuItem_Click);
            // 
            // cashBankBookToolStripMenuItem
            // 
            this.cashBankBookToolStripMenuItem.Name = "cashBankBookToolStripMenuItem";
            this.cashBankBookToolStripMenuItem.Size = new System.Drawing.Size(288, 34);
            this.cashBankBookToolStripMenuItem.Text = "Cash Book";
            this.cashBankBookToolStripMenuItem.Click += new System.EventHandler(this.cashBankBookToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(285, 6);
            // 
            // salesRegisterToolStripMenuItem
            // 
            this.salesRegisterToolStripMenuItem.Name = "salesRegisterToolStripMenuItem";
            this.salesRegisterToolStripMenuItem.Size = new System.Drawing.Size(288, 34);
            this.salesRegisterToolStripMenuItem.Text = "Sales Register";
            this.salesRegisterToolStripMenuItem.Click += new System.EventHandler(this.salesRegisterToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(285, 6);
            // 
            // creditorsLedgerToolStripMenuItem
            // 
            this.creditorsLedgerToolStripMenuItem.Name = "creditorsLedgerToolStripMenuItem";
            this.creditorsLedgerToolStripMenuItem.Size = new System.Drawing.Size(288, 34);
            this.creditorsLedgerToolStripMenuItem.Text = "Creditors Ledger";
            this.creditorsLedgerToolStripMenuItem.Click += new System.EventHandler(this.creditorsLedgerToolStripMenuItem_Click);
            // 
            // debtorsLedgerToolStripMenuItem
            // 
            this.debtorsLedgerToolStripMenuItem.Name = "debtorsLedgerToolStripMenuItem";
            this.debtorsLedgerToolStripMenuItem.Size = new System.Drawing.Size(288, 34);
            this.debtorsLedgerToolStripMenuItem.Text = "Debtors Ledger";
            this.debtorsLedgerToolStripMenuItem.Click += new System.EventHandler(this.debtorsLedgerToolStripMenuItem_Click);
            // 
            // otherAccountLedgerToolStripMenuItem
            // 
            this.otherAccountLedgerToolStripMenuItem.Name = "otherAccountLedgerToolStripMenuItem";
            this.otherAccountLedgerToolStripMenuItem.Size = new System.Drawing.Size(288, 34);
            this.otherAccountLedgerToolStripMenuItem.Text = "Other Account Ledger";
            this.otherAccountLedgerToolStripMenuItem.Click += new System.EventHandler(this.otherLedgerToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 34);
            // 
            // tsddbVouchers
            // 
            this.tsddbVouchers.AutoToolTip = false;
            this.tsddbVouchers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddbVouchers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
            this.receipttoolStripMenuItem6,
            this.paymenttoolStripMenuItem5,
            this.toolStripSeparator15,
            this.salesReturntoolStripMenuItem10,
            this.toolStripMenuItem2,
            this.pOSSalesToolStripMenuItem});
            this.tsddbVouchers.Image = ((System.Drawing.Image)(resources.GetObject("tsddbVouchers.Image")));
            this.tsddbVouchers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbVouchers.Name = "tsddbVouchers";
            this.tsddbVouchers.Size = new System.Drawing.Size(102, 29);
            this.tsddbVouchers.Text = "&Vouchers";
            // 
            // receipttoolStripMenuItem6
            // 
            this.receipttoolStripMenuItem6.Name = "receipttoolStripMenuItem6";
            this.receipttoolStripMenuItem6.Size = new System.Drawing.Size(210, 34);
            this.receipttoolStripMenuItem6.Text = "Receipt";
            this.receipttoolStripMenuItem6.Click += new System.EventHandler(this.receiptToolStripMenuItem_Click);
            // 
            // paymenttoolStripMenuItem5
            // 
            this.paymenttoolStripMenuItem5.Name = "paymenttoolStripMenuItem5";
            this.paymenttoolStripMenuItem5.Size = new System.Drawing.Size(210, 34);
            this.paymenttoolStripMenuItem5.Text = "Payment";
            this.paymenttoolStripMenuItem5.Click += new System.EventHandler(this.paymentToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(207, 6);
            // 
            // salesReturntoolStripMenuItem10
            // 
            this.salesReturntoolStripMenuItem10.Name = "salesReturntoolStripMenuItem10";
            this.salesReturntoolStripMenuItem10.Size = new System.Drawing.Size(210, 34);
            this.salesReturntoolStripMenuItem10.Text = "Sales Return";
            this.salesReturntoolStripMenuItem10.Click += new System.EventHandler(this.salesReturntoolStripMenuItem10_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(207, 6);
            // 
            // pOSSalesToolStripMenuItem
            // 
            this.pOSSalesToolStripMenuItem.Name = "pOSSalesToolStripMenuItem";
            this.pOSSalesToolStripMenuItem.Size = new System.Drawing.Size(210, 34);
            this.pOSSalesToolStripMenuItem.Text = "POS Sales";
            this.pOSSalesToolStripMenuItem.Click += new System.EventHandler(this.pOSSalesToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 34);
            // 
            // tsbUpdateEwayBill
            // 
            this.tsbUpdateEwayBill.AutoToolTip = false;
            this.tsbUpdateEwayBill.BackColor = System.Drawing.SystemColors.Info;
            this.tsbUpdateEwayBill.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbUpdateEwayBill.Image = ((System.Drawing.Image)(resources.GetObject("tsbUpdateEwayBill.Image")));
            this.tsbUpdateEwayBill.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpdateEwayBill.Name = "tsbUpdateEwayBill";
            this.tsbUpdateEwayBill.Size = new System.Drawing.Size(145, 29);
            this.tsbUpdateEwayBill.Text = "Update EWaybill";
            this.tsbUpdateEwayBill.Click += new System.EventHandler(this.tsbUpdateEwayBill_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 34);
            // 
            // btnResetBillNumber
            // 
            this.btnResetBillNumber.AutoToolTip = false;
            this.btnResetBillNumber.BackColor = System.Drawing.SystemColors.Info;
            this.btnResetBillNumber.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnResetBillNumber.Image = ((System.Drawing.Image)(resources.GetObject("btnResetBillNumber.Image")));
            this.btnResetBillNumber.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnResetBillNumber.Name = "btnResetBillNumber";
            this.btnResetBillNumber.Size = new System.Drawing.Size(155, 29);
            this.btnResetBillNumber.Text = "Reset Bill Number";
            this.btnResetBillNumber.Click += new System.EventHandler(this.btnResetBillNumber_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 34);
            // 
            // pnlBody
            // 
            this.pnlBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 93);
            this.pnlBody.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1765, 865);
            this.pnlBody.TabIndex = 34;
            this.pnlBody.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBody_Paint);
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.SystemColors.Window;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
            this.tsbDuplicate,
            this.tsbSalesOrderSeperator,
            this.tsbConfigurePrint,
            this.toolStripSeparator23,
            this.tsbAttachment,
            this.toolStripSeparator8,
            this.tsbTaxSummary,
            this.toolStripSeparator3,
            this.tsbDeliveryChallan,
            this.toolStripSeparator9,
            this.tsbSalesOrder});
            this.toolStrip2.Location = new System.Drawing.Point(1765, 93);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip2.Size = new System.Drawing.Size(117, 865);
            this.toolStrip2.TabIndex = 35;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbDuplicate
            // 
            this.tsbDuplicate.AutoToolTip = false;
            this.tsbDuplicate.BackColor = System.Drawing.SystemColors.Window;
            this.tsbDuplicate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDuplicate.Image = ((System.Drawing.Image)(resources.GetObject("tsbDuplicate.Image")));
            this.tsbDuplicate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDuplicate.Name = "tsbDuplicate";
            this.tsbDuplicate.Size = new System.Drawing.Size(110, 29);
            this.tsbDuplicate.Text = "Duplicate";
            this.tsbDuplicate.Click += new System.EventHandler(this.tsbDuplicate_Click);
            // 
            // tsbSalesOrderSeperator
            // 
            this.tsbSalesOrderSeperator.Name = "tsbSalesOrderSeperator";
            this.tsbSalesOrderSeperator.Size = new System.Drawing.Size(110, 6);
            // 
            // tsbConfigurePrint
            // 
            this.tsbConfigurePrint.AutoToolTip = false;
            this.tsbConfigurePrint.BackColor = System.Drawing.SystemColors.Window;
            this.tsbConfigurePrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbConfigurePrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbConfigurePrint.Image")));
            this.tsbConfigurePrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbConfigurePrint.Name = "tsbConfigurePrint";
            this.tsbConfigurePrint.Size = new System.Drawing.Size(110, 29);
            this.tsbConfigurePrint.Text = "Config. Print";
            this.tsbConfigurePrint.Click += new System.EventHandler(this.tsbConfigurePrint_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(110, 6);
            // 
            // tsbAttachment
            // 
            this.tsbAttachment.AutoToolTip = false;
            this.tsbAttachment.BackColor = System.Drawing.SystemColors.Window;
            this.tsbAttachment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAttachment.Image = ((System.Drawing.Image)(resources.GetObject("tsbAttachment.Image")));
            this.tsbAttachment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAttachment.Name = "tsbAttachment";
            this.tsbAttachment.Size = new System.Drawing.Size(110, 29);
            this.tsbAttachment.Text = "Attachment";
            this.tsbAttachment.Click += new System.EventHandler(this.tsbAttachment_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(110, 6);
            // 
            // tsbTaxSummary
            // 
            this.tsbTaxSummary.AutoToolTip = false;
            this.tsbTaxSummary.BackColor = System.Drawing.SystemColors.Window;
            this.tsbTaxSummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbTaxSummary.Image = ((System.Drawing.Image)(resources.GetObject("tsbTaxSummary.Image")));
            this.tsbTaxSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTaxSummary.Name = "tsbTaxSummary";
            this.tsbTaxSummary.Size = new System.Drawing.Size(110, 29);
            this.tsbTaxSummary.Text = "Tax Summ.";
            this.tsbTaxSummary.Click += new System.EventHandler(this.tsbTaxSummary_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(110, 6);
            // 
            // tsbDeliveryChallan
            // 
            this.tsbDeliveryChallan.AutoToolTip = false;
            this.tsbDeliveryChallan.BackColor = System.Drawing.SystemColors.Window;
            this.tsbDeliveryChallan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDeliveryChallan.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsbDeliveryChallan.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeliveryChallan.Image")));
            this.tsbDeliveryChallan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeliveryChallan.Name = "tsbDeliveryChallan";
            this.tsbDeliveryChallan.Size = new System.Drawing.Size(110, 29);
            this.tsbDeliveryChallan.Text = "Challan";
            this.tsbDeliveryChallan.Click += new System.EventHandler(this.tsbDeliveryChallan_Click_1);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(110, 6);
            // 
            // tsbSalesOrder
            // 
            this.tsbSalesOrder.AutoToolTip = false;
            this.tsbSalesOrder.BackColor = System.Drawing.SystemColors.Window;
            this.tsbSalesOrder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSalesOrder.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsbSalesOrder.Image = ((System.Drawing.Image)(resources.GetObject("tsbSalesOrder.Image")));
            this.tsbSalesOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSalesOrder.Name = "tsbSalesOrder";
            this.tsbSalesOrder.Size = new System.Drawing.Size(110, 29);
            this.tsbSalesOrder.Text = "Sales Order";
            this.tsbSalesOrder.Click += new System.EventHandler(this.tsbSalesOrder_Click);
            // 
            // frmSales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1882, 1006);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.toolStrip2);
            this.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.Name = "frmSales";
            this.Text = "Sales";
            this.Title = "Sales";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSales_FormClosed);
            this.Enter += new System.EventHandler(this.frmSales_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSales_KeyDown);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.toolStrip2, 0);
            this.Controls.SetChildIndex(this.pnlBody, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripDropDownButton tsbBooks;
        private System.Windows.Forms.ToolStripMenuItem dayBookToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cashBankBookToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem salesRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem creditorsLedgerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debtorsLedgerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem otherAccountLedgerToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton tsddbVouchers;
        private System.Windows.Forms.ToolStripMenuItem paymenttoolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem receipttoolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem salesReturntoolStripMenuItem10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbSundryDebtors;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton btnResetBillNumber;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel tsbProduct;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbUpdateEwayBill;
        private System.Windows.Forms.ToolStripMenuItem pOSSalesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbDeliveryChallan;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;           
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbConfigurePrint;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbDuplicate;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbSalesOrder;
        private System.Windows.Forms.ToolStripSeparator tsbSalesOrderSeperator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbAttachment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbTaxSummary;
    }
}
