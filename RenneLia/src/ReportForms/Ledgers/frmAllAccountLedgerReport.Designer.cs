namespace RenneLia.ReportForms.Ledgers
{
    partial class frmAllAccountLedgerReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAllAccountLedgerReport));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
            this.lblCreditTotal = new RenneLia.CustomControls.BoldLabel();
            this.lblDebitTotal = new RenneLia.CustomControls.BoldLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbDuplicate = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbHide = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tdbDelete = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbInventoryDetail = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.normalPanel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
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
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 29);
            this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1255, 18);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.normalPanel2);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 47);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 575);
            this.pnlMain.TabIndex = 36;
            // 
            // normalPanel2
            // 
            this.normalPanel2.Controls.Add(this.lblCreditTotal);
            this.normalPanel2.Controls.Add(this.lblDebitTotal);
            this.normalPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel2.Location = new System.Drawing.Point(0, 545);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new System.Drawing.Size(1255, 30);
            this.normalPanel2.TabIndex = 0;
            // 
            // lblCreditTotal
            // 
            this.lblCreditTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCreditTotal.Location = new System.Drawing.Point(1035, 4);
            this.lblCreditTotal.Name = "lblCreditTotal";
            this.lblCreditTotal.Size = new System.Drawing.Size(157, 23);
            this.lblCreditTotal.TabIndex = 1;
            this.lblCreditTotal.Text = "Credit Total: 0.00";
            this.lblCreditTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDebitTotal
            // 
            this.lblDebitTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDebitTotal.Location = new System.Drawing.Point(839, 4);
            this.lblDebitTotal.Name = "lblDebitTotal";
            this.lblDebitTotal.Size = new System.Drawing.Size(157, 23);
            this.lblDebitTotal.TabIndex = 0;
            this.lblDebitTotal.Text = "Debit Total: 0.00";
            this.lblDebitTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbDuplicate,
            this.toolStripSeparator3,
            this.tsbHide,
            this.toolStripSeparator2,
            this.tdbDelete,
            this.toolStripSeparator5,
            this.toolStripSeparator4,
            this.tsbInventoryDetail});
            this.toolStrip1.Location = new System.Drawing.Point(128, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(923, 25);
            this.toolStrip1.TabIndex = 36;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbDuplicate
            // 
            this.tsbDuplicate.AutoToolTip = false;
            this.tsbDuplicate.BackColor = System.Drawing.SystemColors.Info;
            this.tsbDuplicate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDuplicate.Enabled = false;
            this.tsbDuplicate.Image = ((System.Drawing.Image)(resources.GetObject("tsbDuplicate.Image")));
            this.tsbDuplicate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDuplicate.Name = "tsbDuplicate";
            this.tsbDuplicate.Size = new System.Drawing.Size(92, 22);
            this.tsbDuplicate.Text = "Duplicate Copy";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbHide
            // 
            this.tsbHide.AutoToolTip = false;
            this.tsbHide.BackColor = System.Drawing.SystemColors.Info;
            this.tsbHide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbHide.Enabled = false;
            this.tsbHide.Image = ((System.Drawing.Image)(resources.GetObject("tsbHide.Image")));
            this.tsbHide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHide.Name = "tsbHide";
            this.tsbHide.Size = new System.Drawing.Size(36, 22);
            this.tsbHide.Text = "Hide";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tdbDelete
            // 
            this.tdbDelete.AutoToolTip = false;
            this.tdbDelete.BackColor = System.Drawing.SystemColors.Info;
            this.tdbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tdbDelete.Enabled = false;
            this.tdbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tdbDelete.Image")));
            this.tdbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tdbDelete.Name = "tdbDelete";
            this.tdbDelete.Size = new System.Drawing.Size(44, 22);
            this.tdbDelete.Text = "Delete";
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
            // tsbInventoryDetail
            // 
            this.tsbInventoryDetail.AutoToolTip = false;
            this.tsbInventoryDetail.BackColor = System.Drawing.SystemColors.Info;
            this.tsbInventoryDetail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbInventoryDetail.Image = ((System.Drawing.Image)(resources.GetObject("tsbInventoryDetail.Image")));
            this.tsbInventoryDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInventoryDetail.Name = "tsbInventoryDetail";
            this.tsbInventoryDetail.Size = new System.Drawing.Size(99, 22);
            this.tsbInventoryDetail.Text = "Inventory Details";
            this.tsbInventoryDetail.Click += new System.EventHandler(this.tsbInventoryDetail_Click);
            // 
            // frmAllAccountLedgerReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmAllAccountLedgerReport";
            this.Text = "All Accounts Ledger";
            this.Title = "All Accounts Ledger";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLedgerReport_FormClosed);
            this.Enter += new System.EventHandler(this.frmLedgerReport_Enter);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.normalPanel2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.NormalPanel normalPanel2;
        private RenneLia.CustomControls.BoldLabel lblDebitTotal;
        private RenneLia.CustomControls.BoldLabel lblCreditTotal;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tdbDelete;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbDuplicate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbInventoryDetail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbHide;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    }
}
