namespace RenneLia.InventoryForms.PurchaseForms
{
    partial class frmPurchaseReturn
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RenneLia.CustomControls.NormalPanel pnlMain;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbNewPurchase;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbProduct;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton ctsbProductLedger;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbSundryCreditors;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripDropDownButton tsddbVouchers;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbConfigure;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton cbtnConfigPrint;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPurchaseReturn));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbNewPurchase = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbProduct = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ctsbProductLedger = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSundryCreditors = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsddbVouchers = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbConfigure = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cbtnConfigPrint = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 450);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1246, 34);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(818, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 55);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1246, 395);
            this.pnlMain.TabIndex = 34;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNewPurchase,
            this.toolStripSeparator1,
            this.toolStripSeparator2,
            this.tsbProduct,
            this.toolStripSeparator3,
            this.ctsbProductLedger,
            this.toolStripSeparator9,
            this.toolStripSeparator5,
            this.tsbSundryCreditors,
            this.toolStripSeparator4,
            this.tsddbVouchers,
            this.toolStripSeparator7,
            this.toolStripSeparator8,
            this.tsbConfigure,
            this.toolStripSeparator6,
            this.cbtnConfigPrint});
            this.toolStrip1.Location = new System.Drawing.Point(22, 4);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(623, 25);
            this.toolStrip1.TabIndex = 34;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbNewPurchase
            // 
            this.tsbNewPurchase.AutoToolTip = false;
            this.tsbNewPurchase.BackColor = System.Drawing.SystemColors.Info;
            this.tsbNewPurchase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNewPurchase.Image = ((System.Drawing.Image)(resources.GetObject("tsbNewPurchase.Image")));
            this.tsbNewPurchase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNewPurchase.Name = "tsbNewPurchase";
            this.tsbNewPurchase.Size = new System.Drawing.Size(65, 22);
            this.tsbNewPurchase.Text = "&New Entry";
            this.tsbNewPurchase.Click += new System.EventHandler(this.tsbNewPurchase_Click);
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
            // tsbProduct
            // 
            this.tsbProduct.AutoToolTip = false;
            this.tsbProduct.BackColor = System.Drawing.SystemColors.Info;
            this.tsbProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbProduct.Image = ((System.Drawing.Image)(resources.GetObject("tsbProduct.Image")));
            this.tsbProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProduct.Name = "tsbProduct";
            this.tsbProduct.Size = new System.Drawing.Size(53, 22);
            this.tsbProduct.Text = "&Product";
            this.tsbProduct.Click += new System.EventHandler(this.tsbProduct_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // ctsbProductLedger
            // 
            this.ctsbProductLedger.AutoToolTip = false;
            this.ctsbProductLedger.BackColor = System.Drawing.SystemColors.Info;
            this.ctsbProductLedger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ctsbProductLedger.Image = ((System.Drawing.Image)(resources.GetObject("ctsbProductLedger.Image")));
            this.ctsbProductLedger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ctsbProductLedger.Name = "ctsbProductLedger";
            this.ctsbProductLedger.Size = new System.Drawing.Size(85, 22);
            this.ctsbProductLedger.Text = "Product St&ock";
            this.ctsbProductLedger.Click += new System.EventHandler(this.ctsbProductStock_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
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
            this.tsbSundryCreditors.Text = "S&undry Creditors";
            this.tsbSundryCreditors.Click += new System.EventHandler(this.tsbSundryCreditors_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsddbVouchers
            // 
            this.tsddbVouchers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddbVouchers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripSeparator15,
            this.toolStripMenuItem10});
            this.tsddbVouchers.Image = ((System.Drawing.Image)(resources.GetObject("tsddbVouchers.Image")));
            this.tsddbVouchers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbVouchers.Name = "tsddbVouchers";
            this.tsddbVouchers.Size = new System.Drawing.Size(68, 22);
            this.tsddbVouchers.Text = "&Vouchers";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem5.Text = "Payment";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.paymentToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem6.Text = "Receipt";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.receiptToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(157, 6);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem10.Text = "Purchase Return";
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
            // tsbConfigure
            // 
            this.tsbConfigure.AutoToolTip = false;
            this.tsbConfigure.BackColor = System.Drawing.SystemColors.Info;
            this.tsbConfigure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbConfigure.Image = ((System.Drawing.Image)(resources.GetObject("tsbConfigure.Image")));
            this.tsbConfigure.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbConfigure.Name = "tsbConfigure";
            this.tsbConfigure.Size = new System.Drawing.Size(64, 22);
            this.tsbConfigure.Text = "Configure";
            this.tsbConfigure.Click += new System.EventHandler(this.tsbConfigure_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // cbtnConfigPrint
            // 
            this.cbtnConfigPrint.AutoToolTip = false;
            this.cbtnConfigPrint.BackColor = System.Drawing.SystemColors.Info;
            this.cbtnConfigPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cbtnConfigPrint.Image = ((System.Drawing.Image)(resources.GetObject("cbtnConfigPrint.Image")));
            this.cbtnConfigPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cbtnConfigPrint.Name = "cbtnConfigPrint";
            this.cbtnConfigPrint.Size = new System.Drawing.Size(92, 22);
            this.cbtnConfigPrint.Text = "Configure Print";
            this.cbtnConfigPrint.Click += new System.EventHandler(this.cbtnConfigPrint_Click);
            // 
            // frmPurchaseReturn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1246, 484);
            this.Controls.Add(this.pnlMain);                        
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmPurchaseReturn";
            this.Text = "Purchase Return";
            this.Title = "Purchase Return";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPurchaseReturn_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPurchaseReturn_KeyDown);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);            
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
