using RenneLia.CoreControls.BaseDialogs;
using RenneLia.CustomControls;
using RenneLia.CoreControls.UserControls;

namespace RenneLia.ReportForms.LedgersNBooks
{
    partial class frmAccountBalanceListReport : BaseReportForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private NormalPanel pnlMain;
        private NormalPanel pnlFooter;
        private BoldLabel lblCreditTotal;
        private BoldLabel lblDebitTotal;
        private BoldLabel lblTotalOpening;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private CustomToolStripButton tsbAllDebtorsLedger;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private CustomToolStripButton tsbAllCreditorsLedger;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private CustomToolStripButton tsbAllOtherLedger;
        private BoldLabel lblTotalBalance;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccountBalanceListReport));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.pnlFooter = new RenneLia.CustomControls.NormalPanel();
            this.lblTotalBalance = new RenneLia.CustomControls.BoldLabel();
            this.lblTotalOpening = new RenneLia.CustomControls.BoldLabel();
            this.lblCreditTotal = new RenneLia.CustomControls.BoldLabel();
            this.lblDebitTotal = new RenneLia.CustomControls.BoldLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbAllDebtorsLedger = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAllCreditorsLedger = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAllOtherLedger = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 460);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1243, 34);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1243, 20);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(988, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 41);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1243, 382);
            this.pnlMain.TabIndex = 35;
            // 
            // pnlFooter
            // 
            this.pnlFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFooter.Controls.Add(this.lblTotalBalance);
            this.pnlFooter.Controls.Add(this.lblTotalOpening);
            this.pnlFooter.Controls.Add(this.lblCreditTotal);
            this.pnlFooter.Controls.Add(this.lblDebitTotal);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 423);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1243, 37);
            this.pnlFooter.TabIndex = 36;
            // 
            // lblTotalBalance
            // 
            this.lblTotalBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalBalance.AutoSize = true;
            this.lblTotalBalance.Location = new System.Drawing.Point(1076, 8);
            this.lblTotalBalance.Name = "lblTotalBalance";
            this.lblTotalBalance.Size = new System.Drawing.Size(100, 13);
            this.lblTotalBalance.TabIndex = 3;
            this.lblTotalBalance.Text = "Total Balance: 0.00";
            // 
            // lblTotalOpening
            // 
            this.lblTotalOpening.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalOpening.AutoSize = true;
            this.lblTotalOpening.Location = new System.Drawing.Point(565, 8);
            this.lblTotalOpening.Name = "lblTotalOpening";
            this.lblTotalOpening.Size = new System.Drawing.Size(101, 13);
            this.lblTotalOpening.TabIndex = 2;
            this.lblTotalOpening.Text = "Total Opening: 0.00";
            // 
            // lblCreditTotal
            // 
            this.lblCreditTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCreditTotal.AutoSize = true;
            this.lblCreditTotal.Location = new System.Drawing.Point(910, 8);
            this.lblCreditTotal.Name = "lblCreditTotal";
            this.lblCreditTotal.Size = new System.Drawing.Size(88, 13);
            this.lblCreditTotal.TabIndex = 1;
            this.lblCreditTotal.Text = "Total Credit: 0.00";
            // 
            // lblDebitTotal
            // 
            this.lblDebitTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDebitTotal.AutoSize = true;
            this.lblDebitTotal.Location = new System.Drawing.Point(739, 8);
            this.lblDebitTotal.Name = "lblDebitTotal";
            this.lblDebitTotal.Size = new System.Drawing.Size(86, 13);
            this.lblDebitTotal.TabIndex = 0;
            this.lblDebitTotal.Text = "Total Debit: 0.00";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAllDebtorsLedger,
            this.toolStripSeparator1,
            this.tsbAllCreditorsLedger,
            this.toolStripSeparator2,
            this.tsbAllOtherLedger});
            this.toolStrip1.Location = new System.Drawing.Point(127, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(917, 25);
            this.toolStrip1.TabIndex = 37;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbAllDebtorsLedger
            // 
            this.tsbAllDebtorsLedger.AutoToolTip = false;
            this.tsbAllDebtorsLedger.BackColor = System.Drawing.SystemColors.Info;
            this.tsbAllDebtorsLedger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAllDebtorsLedger.Image = ((System.Drawing.Image)(resources.GetObject("tsbAllDebtorsLedger.Image")));
            this.tsbAllDebtorsLedger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAllDebtorsLedger.Name = "tsbAllDebtorsLedger";
            this.tsbAllDebtorsLedger.Size = new System.Drawing.Size(108, 22);
            this.tsbAllDebtorsLedger.Text = "All Debtors Ledger";
            this.tsbAllDebtorsLedger.Click += new System.EventHandler(this.tsbAllDebtorsLedger_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbAllCreditorsLedger
            // 
            this.tsbAllCreditorsLedger.AutoToolTip = false;
            this.tsbAllCreditorsLedger.BackColor = System.Drawing.SystemColors.Info;
            this.tsbAllCreditorsLedger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAllCreditorsLedger.Image = ((System.Drawing.Image)(resources.GetObject("tsbAllCreditorsLedger.Image")));
            this.tsbAllCreditorsLedger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAllCreditorsLedger.Name = "tsbAllCreditorsLedger";
            this.tsbAllCreditorsLedger.Size = new System.Drawing.Size(115, 22);
            this.tsbAllCreditorsLedger.Text = "All Creditors Ledger";
            this.tsbAllCreditorsLedger.Click += new System.EventHandler(this.tsbAllCreditorsLedger_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbAllOtherLedger
            // 
            this.tsbAllOtherLedger.AutoToolTip = false;
            this.tsbAllOtherLedger.BackColor = System.Drawing.SystemColors.Info;
            this.tsbAllOtherLedger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAllOtherLedger.Image = ((System.Drawing.Image)(resources.GetObject("tsbAllOtherLedger.Image")));
            this.tsbAllOtherLedger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAllOtherLedger.Name = "tsbAllOtherLedger";
            this.tsbAllOtherLedger.Size = new System.Drawing.Size(97, 22);
            this.tsbAllOtherLedger.Text = "All Other Ledger";
            this.tsbAllOtherLedger.Click += new System.EventHandler(this.tsbAllOtherLedger_Click);
            // 
            // frmAccountBalanceListReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1243, 494);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlFooter);
            this.Name = "frmAccountBalanceListReport";
            this.Text = "Ledger Summary";
            this.Title = "Ledger Summary";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGroupLedgerSummary_FormClosed);
            this.Load += new System.EventHandler(this.frmGroupLedgerSummary_Load);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
