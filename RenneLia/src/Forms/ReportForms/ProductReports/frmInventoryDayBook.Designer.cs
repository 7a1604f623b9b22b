namespace RenneLia.Forms.ReportForms.ProductReports
{
    partial class frmInventoryDayBook
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInventoryDayBook));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.lblProductName = new RenneLia.CustomControls.BoldLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbInventoryDayBookSummary = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbProductPurchaseSalesSummary = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelOpeningBalance.SuspendLayout();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 39);
            this.splitContainer1.Size = new System.Drawing.Size(1255, 549);
            this.splitContainer1.SplitterDistance = 429;
            // 
            // panelOpeningBalance
            // 
            this.panelOpeningBalance.Controls.Add(this.lblProductName);
            this.panelOpeningBalance.Size = new System.Drawing.Size(1253, 31);
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 588);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1255, 18);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 21);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 599);
            this.pnlMain.TabIndex = 35;
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Location = new System.Drawing.Point(5, 6);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(205, 13);
            this.lblProductName.TabIndex = 1;
            this.lblProductName.Text = "All Products [F6 - Select/Change Product]";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbInventoryDayBookSummary,
            this.toolStripSeparator5,
            this.tsbProductPurchaseSalesSummary});
            this.toolStrip1.Location = new System.Drawing.Point(130, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(296, 25);
            this.toolStrip1.TabIndex = 37;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbInventoryDayBookSummary
            // 
            this.tsbInventoryDayBookSummary.AutoToolTip = false;
            this.tsbInventoryDayBookSummary.BackColor = System.Drawing.SystemColors.Info;
            this.tsbInventoryDayBookSummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbInventoryDayBookSummary.Image = ((System.Drawing.Image)(resources.GetObject("tsbInventoryDayBookSummary.Image")));
            this.tsbInventoryDayBookSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInventoryDayBookSummary.Name = "tsbInventoryDayBookSummary";
            this.tsbInventoryDayBookSummary.Size = new System.Drawing.Size(91, 22);
            this.tsbInventoryDayBookSummary.Text = "Daily Summary";
            this.tsbInventoryDayBookSummary.Click += new System.EventHandler(this.tsbInventoryDayBookSummary_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbProductPurchaseSalesSummary
            // 
            this.tsbProductPurchaseSalesSummary.AutoToolTip = false;
            this.tsbProductPurchaseSalesSummary.BackColor = System.Drawing.SystemColors.Info;
            this.tsbProductPurchaseSalesSummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbProductPurchaseSalesSummary.Image = ((System.Drawing.Image)(resources.GetObject("tsbProductPurchaseSalesSummary.Image")));
            this.tsbProductPurchaseSalesSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProductPurchaseSalesSummary.Name = "tsbProductPurchaseSalesSummary";
            this.tsbProductPurchaseSalesSummary.Size = new System.Drawing.Size(187, 22);
            this.tsbProductPurchaseSalesSummary.Text = "Product Purchase Sales Summary";
            this.tsbProductPurchaseSalesSummary.Click += new System.EventHandler(this.tsbProductPurchaseSalesSummary_Click);
            // 
            // frmInventoryDayBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmInventoryDayBook";
            this.Text = "Product Day Book";
            this.Title = "Product Day Book";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosedCompleted += new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(this.frmInventoryDayBook_FormClosedCompleted);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProductStockDailySummary_KeyDown);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelOpeningBalance.ResumeLayout(false);
            this.panelOpeningBalance.PerformLayout();
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.BoldLabel lblProductName;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbInventoryDayBookSummary;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbProductPurchaseSalesSummary;
    }
}
