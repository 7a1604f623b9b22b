namespace RenneLia.Forms.ReportForms.ProductReports
{
    partial class frmManufacturerStockSummary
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
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 38);
            this.splitContainer1.Size = new System.Drawing.Size(1133, 417);
            this.splitContainer1.SplitterDistance = 284;
            // 
            // panelOpeningBalance
            // 
            this.panelOpeningBalance.Size = new System.Drawing.Size(1131, 26);
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 455);
            this.normalPanelFooter.Size = new System.Drawing.Size(1133, 30);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1133, 17);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(878, 0);
            // 
            // frmManufacturerStockSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1133, 485);
            this.Name = "frmManufacturerStockSummary";
            this.Text = "Manufacturer Stock Summary";
            this.Title = "Manufacturer Stock Summary";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
