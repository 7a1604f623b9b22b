namespace RenneLia.InventoryForms
{
    partial class frmBuyerProductDiscount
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBuyerProductDiscount));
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
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 458);
            this.normalPanelFooter.Size = new System.Drawing.Size(1221, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(670, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 40);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1221, 418);
            this.pnlMain.TabIndex = 34;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbBuyersProductDiscount,
            this.toolStripSeparator4});
            this.toolStrip1.Location = new System.Drawing.Point(22, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(148, 25);
            this.toolStrip1.TabIndex = 36;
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
            this.tsbBuyersProductDiscount.Size = new System.Drawing.Size(99, 22);
            this.tsbBuyersProductDiscount.Text = "Buyer\'s Discount";
            this.tsbBuyersProductDiscount.Click += new System.EventHandler(this.tsbBuyersProductDiscount_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // frmBuyerProductDiscount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1221, 490);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmBuyerProductDiscount";
            this.Text = "Party/Buyer Product Discount";
            this.Title = "Party/Buyer  Product  Discount";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBuyerProductDiscount_FormClosed);
            this.Load += new System.EventHandler(this.frmBuyerProductDiscount_Load);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        private InventoryControls.SalesControls.ctlBuyerProductDiscount buyerWiseDiscount;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbBuyersProductDiscount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
