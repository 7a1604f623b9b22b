namespace RenneLia.InventoryForms
{
    partial class frmBuyerDiscount
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private global::RenneLia.CustomControls.NormalPanel pnlMain;
        #region Windows Form Designer generated code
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBuyerDiscount));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbBuyersProductDiscount = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.normalPanelFooter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 706);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(12, 14, 12, 14);
            this.normalPanelFooter.Size = new System.Drawing.Size(1832, 48);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(1205, 0);
            this.lblHelp.Margin = new System.Windows.Forms.Padding(12, 0, 12, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 82);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1832, 624);
            this.pnlMain.TabIndex = 34;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbBuyersProductDiscount,
            this.toolStripSeparator4});
            this.toolStrip1.Location = new System.Drawing.Point(34, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip1.Size = new System.Drawing.Size(282, 34);
            this.toolStrip1.TabIndex = 35;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbBuyersProductDiscount
            // 
            this.tsbBuyersProductDiscount.AutoToolTip = false;
            this.tsbBuyersProductDiscount.BackColor = System.Drawing.SystemColors.Info;
            this.tsbBuyersProductDiscount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBuyersProductDiscount.Image = ((System.Drawing.Image)(resources.GetObject("tsbBuyersProductDiscount.Image")));
            this.tsbBuyersProductDiscount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBuyersProductDiscount.Name = "tsbBuyersProductDiscount";
            this.tsbBuyersProductDiscount.Size = new System.Drawing.Size(257, 29);
            this.tsbBuyersProductDiscount.Text = "Buyer\'s Product Wise Discount";
            this.tsbBuyersProductDiscount.Click += new System.EventHandler(this.tsbBuyersProductDiscount_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 34);
            // 
            // frmBuyerDiscount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1832, 754);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(46, 63, 46, 63);
            this.Name = "frmBuyerDiscount";
            this.Text = "Party/Buyer Discount";
            this.Title = "Party/Buyer Sales Discount";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBuyerDiscount_FormClosed);
            this.Load += new System.EventHandler(this.frmBuyerDiscount_Load);
            this.Enter += new System.EventHandler(this.frmBuyerDiscount_Enter);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private InventoryControls.SalesControls.ctlBuyerWiseDiscount buyerWiseDiscount;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbBuyersProductDiscount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
