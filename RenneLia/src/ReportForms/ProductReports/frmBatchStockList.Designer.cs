#pragma warning disable CS0108
namespace RenneLia.ReportForms.ProductReports
#pragma warning restore CS0108
{
    #pragma warning disable CS0108
    partial class frmBatchStockList
        #pragma warning restore CS0108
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBatchStockList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbBatchProductTotalStock = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 39);
            this.splitContainer1.Size = new System.Drawing.Size(1255, 583);
            this.splitContainer1.SplitterDistance = 419;
            // 
            // panelOpeningBalance
            // 
            this.panelOpeningBalance.Size = new System.Drawing.Size(1253, 26);
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 622);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1255, 18);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbBatchProductTotalStock});
            this.toolStrip1.Location = new System.Drawing.Point(128, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(218, 25);
            this.toolStrip1.TabIndex = 37;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbBatchProductTotalStock
            // 
            this.tsbBatchProductTotalStock.AutoToolTip = false;
            this.tsbBatchProductTotalStock.BackColor = System.Drawing.SystemColors.Info;
            this.tsbBatchProductTotalStock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBatchProductTotalStock.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsbBatchProductTotalStock.Image = ((System.Drawing.Image)(resources.GetObject("tsbBatchProductTotalStock.Image")));
            this.tsbBatchProductTotalStock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBatchProductTotalStock.Name = "tsbBatchProductTotalStock";
            this.tsbBatchProductTotalStock.Size = new System.Drawing.Size(175, 22);
            this.tsbBatchProductTotalStock.Text = "Batch Wise Product Total Stock";
            this.tsbBatchProductTotalStock.Click += new System.EventHandler(this.tsbBatchProductTotalStock_Click);
            // 
            // frmForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Name = "frmBatchStockList";
            this.Text = "Product Batch List";
            this.Title = "Product Batch List";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmForm_FormClosed);
            this.Load += new System.EventHandler(this.frmFrom_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbBatchProductTotalStock;
    }
}
