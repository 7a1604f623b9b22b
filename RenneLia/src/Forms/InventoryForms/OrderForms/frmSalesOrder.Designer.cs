namespace RenneLia.Forms.InventoryForms.OrderForms
{
    partial class frmSalesOrder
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSalesOrder));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.customToolStripButton1 = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAccount = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbProduct = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPurchase = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbProductStock = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDeliveryChallan = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbOrderConfig = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 457);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1212, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(784, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 55);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1212, 402);
            this.pnlMain.TabIndex = 33;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customToolStripButton1,
            this.toolStripSeparator1,
            this.toolStripSeparator2,
            this.tsbAccount,
            this.toolStripSeparator3,
            this.tsbProduct,
            this.toolStripSeparator4,
            this.tsbPurchase,
            this.toolStripSeparator5,
            this.tsbProductStock,
            this.toolStripSeparator6,
            this.tsbDeliveryChallan,
            this.toolStripSeparator8,
            this.toolStripSeparator7,
            this.tsbOrderConfig});
            this.toolStrip1.Location = new System.Drawing.Point(7, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(602, 25);
            this.toolStrip1.TabIndex = 34;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // customToolStripButton1
            // 
            this.customToolStripButton1.AutoToolTip = false;
            this.customToolStripButton1.BackColor = System.Drawing.SystemColors.Info;
            this.customToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.customToolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("customToolStripButton1.Image")));
            this.customToolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.customToolStripButton1.Name = "customToolStripButton1";
            this.customToolStripButton1.Size = new System.Drawing.Size(68, 22);
            this.customToolStripButton1.Text = "&New Order";
            this.customToolStripButton1.Click += new System.EventHandler(this.customToolStripButton1_Click);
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
            // tsbAccount
            // 
            this.tsbAccount.AutoToolTip = false;
            this.tsbAccount.BackColor = System.Drawing.SystemColors.Info;
            this.tsbAccount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAccount.Image = ((System.Drawing.Image)(resources.GetObject("tsbAccount.Image")));
            this.tsbAccount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAccount.Name = "tsbAccount";
            this.tsbAccount.Size = new System.Drawing.Size(133, 22);
            this.tsbAccount.Text = "Buyer (Sundry Debtors)";
            this.tsbAccount.Click += new System.EventHandler(this.tsbAccount_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbProduct
            // 
            this.tsbProduct.AutoToolTip = false;
            this.tsbProduct.BackColor = System.Drawing.SystemColors.Info;
            this.tsbProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbProduct.Image = ((System.Drawing.Image)(resources.GetObject("tsbProduct.Image")));
            this.tsbProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProduct.Name = "tsbProduct";
            this.tsbProduct.Size = new System.Drawing.Size(53, 22);
            this.tsbProduct.Text = "Product";
            this.tsbProduct.Click += new System.EventHandler(this.tsbProduct_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPurchase
            // 
            this.tsbPurchase.AutoToolTip = false;
            this.tsbPurchase.BackColor = System.Drawing.SystemColors.Info;
            this.tsbPurchase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPurchase.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbPurchase.Image = ((System.Drawing.Image)(resources.GetObject("tsbPurchase.Image")));
            this.tsbPurchase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPurchase.Name = "tsbPurchase";
            this.tsbPurchase.Size = new System.Drawing.Size(39, 22);
            this.tsbPurchase.Text = "Sales";
            this.tsbPurchase.Click += new System.EventHandler(this.tsbSales_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbProductStock
            // 
            this.tsbProductStock.AutoToolTip = false;
            this.tsbProductStock.BackColor = System.Drawing.SystemColors.Info;
            this.tsbProductStock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbProductStock.Image = ((System.Drawing.Image)(resources.GetObject("tsbProductStock.Image")));
            this.tsbProductStock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProductStock.Name = "tsbProductStock";
            this.tsbProductStock.Size = new System.Drawing.Size(85, 22);
            this.tsbProductStock.Text = "Product Stock";
            this.tsbProductStock.Click += new System.EventHandler(this.tsbProductStock_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbDeliveryChallan
            // 
            this.tsbDeliveryChallan.AutoToolTip = false;
            this.tsbDeliveryChallan.BackColor = System.Drawing.SystemColors.Info;
            this.tsbDeliveryChallan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDeliveryChallan.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbDeliveryChallan.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeliveryChallan.Image")));
            this.tsbDeliveryChallan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeliveryChallan.Name = "tsbDeliveryChallan";
            this.tsbDeliveryChallan.Size = new System.Drawing.Size(100, 22);
            this.tsbDeliveryChallan.Text = "Delivery Challan";
            this.tsbDeliveryChallan.Click += new System.EventHandler(this.tsbDeliveryChallan_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbOrderConfig
            // 
            this.tsbOrderConfig.AutoToolTip = false;
            this.tsbOrderConfig.BackColor = System.Drawing.SystemColors.Info;
            this.tsbOrderConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbOrderConfig.Image = ((System.Drawing.Image)(resources.GetObject("tsbOrderConfig.Image")));
            this.tsbOrderConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOrderConfig.Name = "tsbOrderConfig";
            this.tsbOrderConfig.Size = new System.Drawing.Size(64, 22);
            this.tsbOrderConfig.Text = "Configure";
            this.tsbOrderConfig.Click += new System.EventHandler(this.tsbOrderConfig_Click);
            // 
            // frmSalesOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1212, 489);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmSalesOrder";
            this.Text = "Sales Order";
            this.Title = "Sales Order";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSalesOrder_FormClosed);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton customToolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbProduct;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbAccount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbPurchase;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbProductStock;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbDeliveryChallan;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbOrderConfig;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    }
}
