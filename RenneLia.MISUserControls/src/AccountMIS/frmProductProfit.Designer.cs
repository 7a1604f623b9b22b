namespace RenneLia.MISUserControls.AccountMIS
{
    partial class frmProductProfit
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
            this.pnlLeft.SuspendLayout();
            this.pnlListMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Location = new System.Drawing.Point(0, 460);
            this.pnlFooter.Size = new System.Drawing.Size(1162, 30);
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
            this.boldLabel1.Text = "Products Profit";
            // 
            // frmProductProfit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1162, 490);
            this.Name = "frmProductProfit";
            this.Text = "Product Profit";
            this.pnlLeft.ResumeLayout(false);
            this.pnlListMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
