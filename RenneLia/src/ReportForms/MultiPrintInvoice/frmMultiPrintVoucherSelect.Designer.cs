namespace RenneLia.ReportForms.MultiPrintInvoice
{
    partial class frmMultiPrintVoucherSelect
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMultiPrintVoucherSelect));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSelectUnselectAll = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrintSelected = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 906);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.normalPanelFooter.Size = new System.Drawing.Size(1924, 48);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 69);
            this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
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
            this.pnlMain.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1924, 810);
            this.pnlMain.TabIndex = 34;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSelectUnselectAll,
            this.toolStripSeparator5,
            this.tsbPrintSelected});
            this.toolStrip1.Location = new System.Drawing.Point(179, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip1.Size = new System.Drawing.Size(1466, 34);
            this.toolStrip1.TabIndex = 37;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSelectUnselectAll
            // 
            this.tsbSelectUnselectAll.AutoToolTip = false;
            this.tsbSelectUnselectAll.BackColor = System.Drawing.SystemColors.Info;
            this.tsbSelectUnselectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSelectUnselectAll.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelectUnselectAll.Image")));
            this.tsbSelectUnselectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelectUnselectAll.Name = "tsbSelectUnselectAll";
            this.tsbSelectUnselectAll.Size = new System.Drawing.Size(160, 29);
            this.tsbSelectUnselectAll.Text = "Select/Unselect All";
            this.tsbSelectUnselectAll.Click += new System.EventHandler(this.tsbSelectUnselectAll_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 34);
            // 
            // tsbPrintSelected
            // 
            this.tsbPrintSelected.AutoToolTip = false;
            this.tsbPrintSelected.BackColor = System.Drawing.SystemColors.Info;
            this.tsbPrintSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPrintSelected.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbPrintSelected.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrintSelected.Image")));
            this.tsbPrintSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrintSelected.Name = "tsbPrintSelected";
            this.tsbPrintSelected.Size = new System.Drawing.Size(132, 29);
            this.tsbPrintSelected.Text = "Print (to PDF)";
            this.tsbPrintSelected.Click += new System.EventHandler(this.tsbPrintSelected_Click);
            // 
            // frmMultiPrintVoucherSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1924, 954);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(5, 14, 5, 14);
            this.Name = "frmMultiPrintVoucherSelect";
            this.Text = "Print Voucher";
            this.Title = "Print Multiple Voucher Entries";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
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
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbSelectUnselectAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbPrintSelected;
    }
}
