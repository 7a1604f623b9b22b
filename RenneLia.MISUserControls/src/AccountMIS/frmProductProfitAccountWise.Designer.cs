namespace RenneLia.MISUserControls.AccountMIS
{
    partial class frmProductProfitAccountWise
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductProfitAccountWise));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbInvoiceWiseProfit = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.pnlFooter.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlListMain.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.toolStrip1);
            this.pnlFooter.Location = new System.Drawing.Point(0, 460);
            this.pnlFooter.Size = new System.Drawing.Size(1162, 30);
            this.pnlFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Location = new System.Drawing.Point(1036, 0);
            this.pnlLeft.Size = new System.Drawing.Size(126, 439);
            // 
            // pnlListMain
            // 
            this.pnlListMain.Size = new System.Drawing.Size(1036, 439);
            // 
            // pnlChart
            // 
            this.pnlChart.Location = new System.Drawing.Point(0, 228);
            this.pnlChart.Size = new System.Drawing.Size(1036, 211);
            // 
            // boldLabel1
            // 
            this.boldLabel1.Size = new System.Drawing.Size(124, 22);
            this.boldLabel1.Text = "Account Wise Profit";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbInvoiceWiseProfit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(962, 25);
            this.toolStrip1.TabIndex = 35;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbInvoiceWiseProfit
            // 
            this.tsbInvoiceWiseProfit.AutoToolTip = false;
            this.tsbInvoiceWiseProfit.BackColor = System.Drawing.SystemColors.Info;
            this.tsbInvoiceWiseProfit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbInvoiceWiseProfit.Image = ((System.Drawing.Image)(resources.GetObject("tsbInvoiceWiseProfit.Image")));
            this.tsbInvoiceWiseProfit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInvoiceWiseProfit.Name = "tsbInvoiceWiseProfit";
            this.tsbInvoiceWiseProfit.Size = new System.Drawing.Size(109, 22);
            this.tsbInvoiceWiseProfit.Text = "Invoice Wise Profit";
            this.tsbInvoiceWiseProfit.Click += new System.EventHandler(this.tsbInvoiceWiseProfit_Click);
            // 
            // frmProductProfitAccountWise
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1162, 490);
            this.IsBusyToLoadCompany = false;
            this.Name = "frmProductProfitAccountWise";
            this.Text = "Account Wise Product Profit";
            this.FormClosedCompleted += new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(this.frmProductProfitAccountWise_FormClosedCompleted);
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlListMain.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbInvoiceWiseProfit;
    }
}
