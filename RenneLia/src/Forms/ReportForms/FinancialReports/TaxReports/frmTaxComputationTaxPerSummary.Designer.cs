namespace RenneLia.Forms.ReportForms.FinancialReports.TaxReports
{
    using System.Windows.Forms;
    partial class frmTaxComputationTaxPerSummary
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaxComputationTaxPerSummary));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbStateBreakups = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.tsbHSNSummary = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 588);
            this.normalPanelFooter.Margin = new Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 29);
            this.pnlHeaderTitle.Margin = new Padding(3, 4, 3, 4);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1255, 18);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 47);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 541);
            this.pnlMain.TabIndex = 35;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbStateBreakups,
            this.toolStripSeparator5,
            this.tsbHSNSummary});
            this.toolStrip1.Location = new System.Drawing.Point(128, 1);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(229, 25);
            this.toolStrip1.TabIndex = 38;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbStateBreakups
            // 
            this.tsbStateBreakups.AutoToolTip = false;
            this.tsbStateBreakups.BackColor = System.Drawing.SystemColors.Info;
            this.tsbStateBreakups.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbStateBreakups.Image = (System.Drawing.Image)(resources.GetObject("tsbStateBreakups.Image"));
            this.tsbStateBreakups.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStateBreakups.Name = "tsbStateBreakups";
            this.tsbStateBreakups.Size = new System.Drawing.Size(91, 22);
            this.tsbStateBreakups.Text = "State Summary";
            this.tsbStateBreakups.Click += new System.EventHandler(this.tsbStateBreakups_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbHSNSummary
            // 
            this.tsbHSNSummary.AutoToolTip = false;
            this.tsbHSNSummary.BackColor = System.Drawing.SystemColors.Info;
            this.tsbHSNSummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbHSNSummary.Image = (System.Drawing.Image)(resources.GetObject("tsbHSNSummary.Image"));
            this.tsbHSNSummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHSNSummary.Name = "tsbHSNSummary";
            this.tsbHSNSummary.Size = new System.Drawing.Size(89, 22);
            this.tsbHSNSummary.Text = "HSN Summary";
            this.tsbHSNSummary.Click += new System.EventHandler(this.tsbHSNSummary_Click);
            // 
            // frmTaxComputationTaxPerSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Controls.Add(this.pnlMain);
            this.Margin = new Padding(3, 9, 3, 9);
            this.Name = "frmTaxComputationTaxPerSummary";
            this.Text = "Tax Computation % Summary";
            this.Title = "Tax Computation % Summary";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTaxComputationTaxPerSummary_FormClosed);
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
        private ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbStateBreakups;
        private ToolStripSeparator toolStripSeparator5;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbHSNSummary;

    }
}
