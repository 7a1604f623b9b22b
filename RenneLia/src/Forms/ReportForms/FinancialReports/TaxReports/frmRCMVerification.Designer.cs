namespace RenneLia.Forms.ReportForms.FinancialReports.TaxReports
{
    partial class frmRCMVerification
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRCMVerification));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbGSTandRCMConfig = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbJournalPosting = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 588);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1255, 18);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 39);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 549);
            this.pnlMain.TabIndex = 35;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbGSTandRCMConfig,
            this.toolStripSeparator1,
            this.tsbJournalPosting});
            this.toolStrip1.Location = new System.Drawing.Point(125, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(931, 25);
            this.toolStrip1.TabIndex = 36;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbGSTandRCMConfig
            // 
            this.tsbGSTandRCMConfig.AutoToolTip = false;
            this.tsbGSTandRCMConfig.BackColor = System.Drawing.SystemColors.Info;
            this.tsbGSTandRCMConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbGSTandRCMConfig.Image = ((System.Drawing.Image)(resources.GetObject("tsbGSTandRCMConfig.Image")));
            this.tsbGSTandRCMConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGSTandRCMConfig.Name = "tsbGSTandRCMConfig";
            this.tsbGSTandRCMConfig.Size = new System.Drawing.Size(214, 22);
            this.tsbGSTandRCMConfig.Text = "GST and RCM Accounts Configuration";
            this.tsbGSTandRCMConfig.Click += new System.EventHandler(this.tsbGSTandRCMConfig_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbJournalPosting
            // 
            this.tsbJournalPosting.AutoToolTip = false;
            this.tsbJournalPosting.BackColor = System.Drawing.SystemColors.Info;
            this.tsbJournalPosting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbJournalPosting.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbJournalPosting.Image = ((System.Drawing.Image)(resources.GetObject("tsbJournalPosting.Image")));
            this.tsbJournalPosting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbJournalPosting.Name = "tsbJournalPosting";
            this.tsbJournalPosting.Size = new System.Drawing.Size(159, 22);
            this.tsbJournalPosting.Text = "Post Journal Voucher Entry";
            // 
            // frmRCMVerification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmRCMVerification";
            this.Text = "RCM Verification";
            this.Title = "RCM Verification";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRCMVerification_FormClosed);
            this.Load += new System.EventHandler(this.frmRCMVerification_Load);
            this.Enter += new System.EventHandler(this.frmRCMVerification_Enter);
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
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbGSTandRCMConfig;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbJournalPosting;
    }
}
