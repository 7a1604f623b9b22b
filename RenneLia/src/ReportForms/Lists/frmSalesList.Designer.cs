namespace RenneLia.ReportForms.Lists
{
    partial class frmSalesList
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSalesList));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbDefaulterList = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMonthlySummary = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMultiPrintSalesVoucher = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMark = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDelete = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 958);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.normalPanelFooter.Size = new System.Drawing.Size(1924, 48);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 69);
            this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1924, 27);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(1526, 0);
            this.lblHelp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 96);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(5);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1924, 862);
            this.pnlMain.TabIndex = 36;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbDefaulterList,
            this.toolStripSeparator5,
            this.tsbMonthlySummary,
            this.toolStripSeparator4,
            this.tsbMultiPrintSalesVoucher,
            this.toolStripSeparator2,
            this.toolStripSeparator1,
            this.tsbMark,
            this.toolStripSeparator3,
            this.tsbDelete});
            this.toolStrip1.Location = new System.Drawing.Point(179, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip1.Size = new System.Drawing.Size(1466, 34);
            this.toolStrip1.TabIndex = 36;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbDefaulterList
            // 
            this.tsbDefaulterList.AutoToolTip = false;
            this.tsbDefaulterList.BackColor = System.Drawing.SystemColors.Info;
            this.tsbDefaulterList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDefaulterList.Image = ((System.Drawing.Image)(resources.GetObject("tsbDefaulterList.Image")));
            this.tsbDefaulterList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDefaulterList.Name = "tsbDefaulterList";
            this.tsbDefaulterList.Size = new System.Drawing.Size(166, 29);
            this.tsbDefaulterList.Text = "Defaulter Accounts";
            this.tsbDefaulterList.Click += new System.EventHandler(this.tsbDefaulterList_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 34);
            // 
            // tsbMonthlySummary
            // 
            this.tsbMonthlySummary.AutoToolTip = false;
            this.tsbMonthlySummary.BackColor = System.Drawing.SystemColors.Info;
            this.tsbMonthlySummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMonthlySummary.Image = ((System.Drawing.Image)(resources.GetObject("tsbMonthlySummary.Image")));
            this.tsbMonthlySummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMonthlySummary.Name = "tsbMonthlySummary";
            this.tsbMonthlySummary.Size = new System.Drawing.Size(208, 29);
            this.tsbMonthlySummary.Text = "Monthly Sales Summary";
            this.tsbMonthlySummary.Click += new System.EventHandler(this.tsbMonthlySummary_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 34);
            // 
            // tsbMultiPrintSalesVoucher
            // 
            this.tsbMultiPrintSalesVoucher.AutoToolTip = false;
            this.tsbMultiPrintSalesVoucher.BackColor = System.Drawing.SystemColors.Info;
            this.tsbMultiPrintSalesVoucher.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMultiPrintSalesVoucher.Image = ((System.Drawing.Image)(resources.GetObject("tsbMultiPrintSalesVoucher.Image")));
            this.tsbMultiPrintSalesVoucher.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMultiPrintSalesVoucher.Name = "tsbMultiPrintSalesVoucher";
            this.tsbMultiPrintSalesVoucher.Size = new System.Drawing.Size(190, 29);
            this.tsbMultiPrintSalesVoucher.Text = "Print Multiple Invoices";
            this.tsbMultiPrintSalesVoucher.Click += new System.EventHandler(this.tsbMultiPrintSalesVoucher_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 34);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 34);
            // 
            // tsbMark
            // 
            this.tsbMark.AutoToolTip = false;
            this.tsbMark.BackColor = System.Drawing.SystemColors.Info;
            this.tsbMark.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMark.Image = ((System.Drawing.Image)(resources.GetObject("tsbMark.Image")));
            this.tsbMark.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMark.Name = "tsbMark";
            this.tsbMark.Size = new System.Drawing.Size(56, 29);
            this.tsbMark.Text = "Mark";
            this.tsbMark.Click += new System.EventHandler(this.tsbMark_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 34);
            // 
            // tsbDelete
            // 
            this.tsbDelete.AutoToolTip = false;
            this.tsbDelete.BackColor = System.Drawing.SystemColors.Info;
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelete.Image")));
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(162, 29);
            this.tsbDelete.Text = "<-- Delete Marked";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // frmSalesList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1924, 1006);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(10, 14, 10, 14);
            this.Name = "frmSalesList";
            this.Text = "Sale List";
            this.Title = "Sale List";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSalesListList_FormClosed);
            this.Load += new System.EventHandler(this.frmSalesList_Load);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbDefaulterList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbMonthlySummary;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbMark;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbMultiPrintSalesVoucher;
    }
}
