namespace RenneLia.ReportForms
{
    partial class frmDashboard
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDashboard));
            this.pnlBody = new RenneLia.CustomControls.NormalPanel();
            this.normalPanelProductSummary = new RenneLia.CustomControls.NormalPanel();
            this.normalPanelTopSellingProducts = new RenneLia.CustomControls.NormalPanel();
            this.normalPanelStateMonthlySales = new RenneLia.CustomControls.NormalPanel();
            this.normalPanelStateSummary = new RenneLia.CustomControls.NormalPanel();
            this.normalPanelDashboardSummary = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbBuyerCategorization = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 645);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1251, 34);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 29);
            this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1251, 20);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(996, 0);
            // 
            // pnlBody
            // 
            this.pnlBody.AutoScroll = true;
            this.pnlBody.Controls.Add(this.normalPanelProductSummary);
            this.pnlBody.Controls.Add(this.normalPanelTopSellingProducts);
            this.pnlBody.Controls.Add(this.normalPanelStateMonthlySales);
            this.pnlBody.Controls.Add(this.normalPanelStateSummary);
            this.pnlBody.Controls.Add(this.normalPanelDashboardSummary);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 49);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1251, 596);
            this.pnlBody.TabIndex = 35;
            // 
            // normalPanelProductSummary
            // 
            this.normalPanelProductSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanelProductSummary.Location = new System.Drawing.Point(0, 1106);
            this.normalPanelProductSummary.Name = "normalPanelProductSummary";
            this.normalPanelProductSummary.Size = new System.Drawing.Size(1234, 242);
            this.normalPanelProductSummary.TabIndex = 4;
            // 
            // normalPanelTopSellingProducts
            // 
            this.normalPanelTopSellingProducts.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanelTopSellingProducts.Location = new System.Drawing.Point(0, 642);
            this.normalPanelTopSellingProducts.Name = "normalPanelTopSellingProducts";
            this.normalPanelTopSellingProducts.Size = new System.Drawing.Size(1234, 464);
            this.normalPanelTopSellingProducts.TabIndex = 3;
            // 
            // normalPanelStateMonthlySales
            // 
            this.normalPanelStateMonthlySales.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanelStateMonthlySales.Location = new System.Drawing.Point(0, 400);
            this.normalPanelStateMonthlySales.Name = "normalPanelStateMonthlySales";
            this.normalPanelStateMonthlySales.Size = new System.Drawing.Size(1234, 242);
            this.normalPanelStateMonthlySales.TabIndex = 2;
            // 
            // normalPanelStateSummary
            // 
            this.normalPanelStateSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanelStateSummary.Location = new System.Drawing.Point(0, 158);
            this.normalPanelStateSummary.Name = "normalPanelStateSummary";
            this.normalPanelStateSummary.Size = new System.Drawing.Size(1234, 242);
            this.normalPanelStateSummary.TabIndex = 1;
            // 
            // normalPanelDashboardSummary
            // 
            this.normalPanelDashboardSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanelDashboardSummary.Location = new System.Drawing.Point(0, 0);
            this.normalPanelDashboardSummary.Name = "normalPanelDashboardSummary";
            this.normalPanelDashboardSummary.Size = new System.Drawing.Size(1234, 158);
            this.normalPanelDashboardSummary.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbBuyerCategorization,
            this.toolStripSeparator1});
            this.toolStrip1.Location = new System.Drawing.Point(130, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(917, 25);
            this.toolStrip1.TabIndex = 37;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbBuyerCategorization
            // 
            this.tsbBuyerCategorization.AutoToolTip = false;
            this.tsbBuyerCategorization.BackColor = System.Drawing.SystemColors.Info;
            this.tsbBuyerCategorization.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBuyerCategorization.Image = ((System.Drawing.Image)(resources.GetObject("tsbBuyerCategorization.Image")));
            this.tsbBuyerCategorization.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBuyerCategorization.Name = "tsbBuyerCategorization";
            this.tsbBuyerCategorization.Size = new System.Drawing.Size(149, 22);
            this.tsbBuyerCategorization.Text = "MIS -Buyer Categorization";
            this.tsbBuyerCategorization.Click += new System.EventHandler(this.tsbBuyerCategorization_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // frmDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1251, 679);
            this.Controls.Add(this.pnlBody);
            this.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
            this.Name = "frmDashboard";
            this.Text = "Dashboard";
            this.Title = "Dashboard";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlBody, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.pnlBody.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        private RenneLia.CustomControls.NormalPanel pnlBody;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbBuyerCategorization;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private RenneLia.CustomControls.NormalPanel normalPanelDashboardSummary;
        private RenneLia.CustomControls.NormalPanel normalPanelStateSummary;
        private RenneLia.CustomControls.NormalPanel normalPanelStateMonthlySales;
        private RenneLia.CustomControls.NormalPanel normalPanelTopSellingProducts;
        private RenneLia.CustomControls.NormalPanel normalPanelProductSummary;
    }
}
