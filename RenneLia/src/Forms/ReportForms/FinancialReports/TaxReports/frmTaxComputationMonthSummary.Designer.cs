namespace RenneLia.Forms.ReportForms.FinancialReports.TaxReports
{
    partial class frmTaxComputationMonthSummary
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaxComputationMonthSummary));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbExportGSTR = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnTaxColumnerSalesReport = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbColumnerPurReport = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 588);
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
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 47);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 541);
            this.pnlMain.TabIndex = 35;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExportGSTR,
            this.toolStripSeparator5,
            this.btnTaxColumnerSalesReport,
            this.toolStripSeparator1,
            this.tsbColumnerPurReport});
            this.toolStrip1.Location = new System.Drawing.Point(128, 1);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(439, 25);
            this.toolStrip1.TabIndex = 39;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbExportGSTR
            // 
            this.tsbExportGSTR.AutoToolTip = false;
            this.tsbExportGSTR.BackColor = System.Drawing.SystemColors.Info;
            this.tsbExportGSTR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbExportGSTR.Image = ((System.Drawing.Image)(resources.GetObject("tsbExportGSTR.Image")));
            this.tsbExportGSTR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExportGSTR.Name = "tsbExportGSTR";
            this.tsbExportGSTR.Size = new System.Drawing.Size(75, 22);
            this.tsbExportGSTR.Text = "Export GSTR";
            this.tsbExportGSTR.Click += new System.EventHandler(this.tsbExportGSTR_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // btnTaxColumnerSalesReport
            // 
            this.btnTaxColumnerSalesReport.AutoToolTip = false;
            this.btnTaxColumnerSalesReport.BackColor = System.Drawing.SystemColors.Info;
            this.btnTaxColumnerSalesReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnTaxColumnerSalesReport.Image = ((System.Drawing.Image)(resources.GetObject("btnTaxColumnerSalesReport.Image")));
            this.btnTaxColumnerSalesReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTaxColumnerSalesReport.Name = "btnTaxColumnerSalesReport";
            this.btnTaxColumnerSalesReport.Size = new System.Drawing.Size(159, 22);
            this.btnTaxColumnerSalesReport.Text = "Columner Tax Report (Sales)";
            this.btnTaxColumnerSalesReport.Click += new System.EventHandler(this.btnTaxColumnerSalesReport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbColumnerPurReport
            // 
            this.tsbColumnerPurReport.AutoToolTip = false;
            this.tsbColumnerPurReport.BackColor = System.Drawing.SystemColors.Info;
            this.tsbColumnerPurReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbColumnerPurReport.Image = ((System.Drawing.Image)(resources.GetObject("tsbColumnerPurReport.Image")));
            this.tsbColumnerPurReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbColumnerPurReport.Name = "tsbColumnerPurReport";
            this.tsbColumnerPurReport.Size = new System.Drawing.Size(181, 22);
            this.tsbColumnerPurReport.Text = "Columner Tax Report (Purchase)";
            this.tsbColumnerPurReport.Click += new System.EventHandler(this.tsbColumnerPurReport_Click);
            // 
            // frmTaxComputationMonthSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
            this.Name = "frmTaxComputationMonthSummary";
            this.Text = "Tax Computation Monthly Summary";
            this.Title = "Tax Computation Monthly Summary";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTaxComputationMonthSummary_FormClosed);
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
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbExportGSTR;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton btnTaxColumnerSalesReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbColumnerPurReport;
    }
}
