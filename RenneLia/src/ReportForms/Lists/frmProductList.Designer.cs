namespace RenneLia.ReportForms.Lists
{
    partial class frmProductList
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductList));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbBatch = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMonthlyBalanceSummary = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbProductProfit = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPartyProductProfit = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMergeProduct = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMergeBatch = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMark = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDelete = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.pnlFooter = new RenneLia.CustomControls.NormalPanel();
            this.lblProductZeroStockCOunt = new RenneLia.CustomControls.BoldLabel();
            this.lblOpeningValue = new RenneLia.CustomControls.BoldLabel();
            this.lblProductCount = new RenneLia.CustomControls.BoldLabel();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 622);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1255, 18);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 39);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 551);
            this.pnlMain.TabIndex = 24;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbBatch,
            this.toolStripSeparator6,
            this.tsbMonthlyBalanceSummary,
            this.toolStripSeparator1,
            this.tsbProductProfit,
            this.toolStripSeparator2,
            this.tsbPartyProductProfit,
            this.toolStripSeparator3,
            this.tsbMergeProduct,
            this.toolStripSeparator7,
            this.tsbMergeBatch,
            this.toolStripSeparator5,
            this.tsbMark,
            this.toolStripSeparator4,
            this.tsbDelete});
            this.toolStrip1.Location = new System.Drawing.Point(127, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(929, 25);
            this.toolStrip1.TabIndex = 38;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbBatch
            // 
            this.tsbBatch.AutoToolTip = false;
            this.tsbBatch.BackColor = System.Drawing.SystemColors.Info;
            this.tsbBatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBatch.Image = ((System.Drawing.Image)(resources.GetObject("tsbBatch.Image")));
            this.tsbBatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBatch.Name = "tsbBatch";
            this.tsbBatch.Size = new System.Drawing.Size(132, 22);
            this.tsbBatch.Text = "Manage Product Batch";
            this.tsbBatch.Click += new System.EventHandler(this.tsbBatch_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbMonthlyBalanceSummary
            // 
            this.tsbMonthlyBalanceSummary.AutoToolTip = false;
            this.tsbMonthlyBalanceSummary.BackColor = System.Drawing.SystemColors.Info;
            this.tsbMonthlyBalanceSummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMonthlyBalanceSummary.Image = ((System.Drawing.Image)(resources.GetObject("tsbMonthlyBalanceSummary.Image")));
            this.tsbMonthlyBalanceSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMonthlyBalanceSummary.Name = "tsbMonthlyBalanceSummary";
            this.tsbMonthlyBalanceSummary.Size = new System.Drawing.Size(145, 22);
            this.tsbMonthlyBalanceSummary.Text = "Product Monthly Balance";
            this.tsbMonthlyBalanceSummary.Click += new System.EventHandler(this.tsbMonthlyBalanceSummary_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbProductProfit
            // 
            this.tsbProductProfit.AutoToolTip = false;
            this.tsbProductProfit.BackColor = System.Drawing.SystemColors.Info;
            this.tsbProductProfit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbProductProfit.Image = ((System.Drawing.Image)(resources.GetObject("tsbProductProfit.Image")));
            this.tsbProductProfit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProductProfit.Name = "tsbProductProfit";
            this.tsbProductProfit.Size = new System.Drawing.Size(85, 22);
            this.tsbProductProfit.Text = "Product Profit";
            this.tsbProductProfit.Click += new System.EventHandler(this.tsbProductProfit_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPartyProductProfit
            // 
            this.tsbPartyProductProfit.AutoToolTip = false;
            this.tsbPartyProductProfit.BackColor = System.Drawing.SystemColors.Info;
            this.tsbPartyProductProfit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPartyProductProfit.Image = ((System.Drawing.Image)(resources.GetObject("tsbPartyProductProfit.Image")));
            this.tsbPartyProductProfit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPartyProductProfit.Name = "tsbPartyProductProfit";
            this.tsbPartyProductProfit.Size = new System.Drawing.Size(143, 22);
            this.tsbPartyProductProfit.Text = "Party Wise Product Profit";
            this.tsbPartyProductProfit.Click += new System.EventHandler(this.tsbPartyProductProfit_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbMergeProduct
            // 
            this.tsbMergeProduct.AutoToolTip = false;
            this.tsbMergeProduct.BackColor = System.Drawing.SystemColors.Info;
            this.tsbMergeProduct.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMergeProduct.Image = ((System.Drawing.Image)(resources.GetObject("tsbMergeProduct.Image")));
            this.tsbMergeProduct.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMergeProduct.Name = "tsbMergeProduct";
            this.tsbMergeProduct.Size = new System.Drawing.Size(95, 22);
            this.tsbMergeProduct.Text = "Merge Products";
            this.tsbMergeProduct.Click += new System.EventHandler(this.tsbMergeProduct_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbMergeBatch
            // 
            this.tsbMergeBatch.AutoToolTip = false;
            this.tsbMergeBatch.BackColor = System.Drawing.SystemColors.Info;
            this.tsbMergeBatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMergeBatch.Image = ((System.Drawing.Image)(resources.GetObject("tsbMergeBatch.Image")));
            this.tsbMergeBatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMergeBatch.Name = "tsbMergeBatch";
            this.tsbMergeBatch.Size = new System.Drawing.Size(78, 22);
            this.tsbMergeBatch.Text = "Merge Batch";
            this.tsbMergeBatch.Visible = false;
            this.tsbMergeBatch.Click += new System.EventHandler(this.tsbMergeBatch_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbMark
            // 
            this.tsbMark.AutoToolTip = false;
            this.tsbMark.BackColor = System.Drawing.SystemColors.Info;
            this.tsbMark.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMark.Image = ((System.Drawing.Image)(resources.GetObject("tsbMark.Image")));
            this.tsbMark.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMark.Name = "tsbMark";
            this.tsbMark.Size = new System.Drawing.Size(38, 22);
            this.tsbMark.Text = "Mark";
            this.tsbMark.Click += new System.EventHandler(this.tsbMark_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbDelete
            // 
            this.tsbDelete.AutoToolTip = false;
            this.tsbDelete.BackColor = System.Drawing.SystemColors.Info;
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelete.Image")));
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(108, 22);
            this.tsbDelete.Text = "<-- Delete Marked";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFooter.Controls.Add(this.lblProductZeroStockCOunt);
            this.pnlFooter.Controls.Add(this.lblOpeningValue);
            this.pnlFooter.Controls.Add(this.lblProductCount);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 590);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1255, 32);
            this.pnlFooter.TabIndex = 35;
            // 
            // lblProductZeroStockCOunt
            // 
            this.lblProductZeroStockCOunt.AutoSize = true;
            this.lblProductZeroStockCOunt.Location = new System.Drawing.Point(335, 6);
            this.lblProductZeroStockCOunt.Name = "lblProductZeroStockCOunt";
            this.lblProductZeroStockCOunt.Size = new System.Drawing.Size(103, 13);
            this.lblProductZeroStockCOunt.TabIndex = 2;
            this.lblProductZeroStockCOunt.Text = "Zero Stock Count: 0";
            // 
            // lblOpeningValue
            // 
            this.lblOpeningValue.AutoSize = true;
            this.lblOpeningValue.Location = new System.Drawing.Point(783, 6);
            this.lblOpeningValue.Name = "lblOpeningValue";
            this.lblOpeningValue.Size = new System.Drawing.Size(89, 13);
            this.lblOpeningValue.TabIndex = 1;
            this.lblOpeningValue.Text = "Opening Value: 0";
            // 
            // lblProductCount
            // 
            this.lblProductCount.AutoSize = true;
            this.lblProductCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblProductCount.Location = new System.Drawing.Point(0, 0);
            this.lblProductCount.Name = "lblProductCount";
            this.lblProductCount.Size = new System.Drawing.Size(87, 13);
            this.lblProductCount.TabIndex = 0;
            this.lblProductCount.Text = "Product Count: 0";
            // 
            // frmProductList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlFooter);
            this.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
            this.Name = "frmProductList";
            this.Text = "List Product";
            this.Title = "List Product";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProductList_FormClosed);
            this.Enter += new System.EventHandler(this.frmProductList_Enter);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbMonthlyBalanceSummary;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbProductProfit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbPartyProductProfit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbMark;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbDelete;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbMergeProduct;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbBatch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private RenneLia.CustomControls.NormalPanel pnlFooter;
        private RenneLia.CustomControls.BoldLabel lblProductZeroStockCOunt;
        private RenneLia.CustomControls.BoldLabel lblOpeningValue;
        private RenneLia.CustomControls.BoldLabel lblProductCount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbMergeBatch;
    }
}
