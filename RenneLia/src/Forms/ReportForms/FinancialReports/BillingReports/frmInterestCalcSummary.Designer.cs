namespace RenneLia.Forms.ReportForms.FinancialReports.BillingReports
{
    partial class frmInterestCalcSummary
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInterestCalcSummary));
            this.pnlHeader = new RenneLia.CustomControls.NormalPanel();
            this.normalPanel3 = new RenneLia.CustomControls.NormalPanel();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.rbPaidInvoices = new System.Windows.Forms.RadioButton();
            this.rbPendingInvoices = new System.Windows.Forms.RadioButton();
            this.btnLoad = new RenneLia.CustomControls.NormalButton();
            this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
            this.hintLabel2 = new RenneLia.CustomControls.HintLabel();
            this.rb365Days = new System.Windows.Forms.RadioButton();
            this.rb30DaysMonth = new System.Windows.Forms.RadioButton();
            this.normalPanel1 = new RenneLia.CustomControls.NormalPanel();
            this.lblDateStart = new RenneLia.CustomControls.HintLabel();
            this.rbEffTranDateFrom = new System.Windows.Forms.RadioButton();
            this.rbDueDateFrom = new System.Windows.Forms.RadioButton();
            this.pnlReportMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new RenneLia.CoreControls.UserControls.CustomToolStrip();
            this.tsbBulkUpdateOpening = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAccountLedger = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCreditorLedger = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.normalPanel3.SuspendLayout();
            this.normalPanel2.SuspendLayout();
            this.normalPanel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 641);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1166, 44);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 29);
            this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1166, 24);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(911, 0);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.normalPanel3);
            this.pnlHeader.Controls.Add(this.btnLoad);
            this.pnlHeader.Controls.Add(this.normalPanel2);
            this.pnlHeader.Controls.Add(this.normalPanel1);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 53);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1166, 51);
            this.pnlHeader.TabIndex = 0;
            // 
            // normalPanel3
            // 
            this.normalPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel3.Controls.Add(this.hintLabel1);
            this.normalPanel3.Controls.Add(this.rbPaidInvoices);
            this.normalPanel3.Controls.Add(this.rbPendingInvoices);
            this.normalPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.normalPanel3.Location = new System.Drawing.Point(660, 0);
            this.normalPanel3.Name = "normalPanel3";
            this.normalPanel3.Size = new System.Drawing.Size(279, 49);
            this.normalPanel3.TabIndex = 4;
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new System.Drawing.Point(5, 4);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(72, 13);
            this.hintLabel1.TabIndex = 3;
            this.hintLabel1.Text = "Filter Records";
            // 
            // rbPaidInvoices
            // 
            this.rbPaidInvoices.AutoSize = true;
            this.rbPaidInvoices.Location = new System.Drawing.Point(134, 28);
            this.rbPaidInvoices.Name = "rbPaidInvoices";
            this.rbPaidInvoices.Size = new System.Drawing.Size(89, 17);
            this.rbPaidInvoices.TabIndex = 1;
            this.rbPaidInvoices.Text = "Paid Invoices";
            this.rbPaidInvoices.UseVisualStyleBackColor = true;
            // 
            // rbPendingInvoices
            // 
            this.rbPendingInvoices.AutoSize = true;
            this.rbPendingInvoices.Checked = true;
            this.rbPendingInvoices.Location = new System.Drawing.Point(4, 28);
            this.rbPendingInvoices.Name = "rbPendingInvoices";
            this.rbPendingInvoices.Size = new System.Drawing.Size(107, 17);
            this.rbPendingInvoices.TabIndex = 0;
            this.rbPendingInvoices.TabStop = true;
            this.rbPendingInvoices.Text = "Pending Invoices";
            this.rbPendingInvoices.UseVisualStyleBackColor = true;
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoad.Location = new System.Drawing.Point(962, 9);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(97, 35);
            this.btnLoad.TabIndex = 5;
            this.btnLoad.Text = "&Load";
            this.btnLoad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // normalPanel2
            // 
            this.normalPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel2.Controls.Add(this.hintLabel2);
            this.normalPanel2.Controls.Add(this.rb365Days);
            this.normalPanel2.Controls.Add(this.rb30DaysMonth);
            this.normalPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.normalPanel2.Location = new System.Drawing.Point(381, 0);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new System.Drawing.Size(279, 49);
            this.normalPanel2.TabIndex = 3;
            // 
            // hintLabel2
            // 
            this.hintLabel2.AutoSize = true;
            this.hintLabel2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel2.Location = new System.Drawing.Point(5, 4);
            this.hintLabel2.Name = "hintLabel2";
            this.hintLabel2.Size = new System.Drawing.Size(68, 13);
            this.hintLabel2.TabIndex = 3;
            this.hintLabel2.Text = "Interest Style";
            // 
            // rb365Days
            // 
            this.rb365Days.AutoSize = true;
            this.rb365Days.Checked = true;
            this.rb365Days.Location = new System.Drawing.Point(134, 28);
            this.rb365Days.Name = "rb365Days";
            this.rb365Days.Size = new System.Drawing.Size(96, 17);
            this.rb365Days.TabIndex = 1;
            this.rb365Days.TabStop = true;
            this.rb365Days.Text = "365 - Day Year";
            this.rb365Days.UseVisualStyleBackColor = true;
            // 
            // rb30DaysMonth
            // 
            this.rb30DaysMonth.AutoSize = true;
            this.rb30DaysMonth.Location = new System.Drawing.Point(4, 28);
            this.rb30DaysMonth.Name = "rb30DaysMonth";
            this.rb30DaysMonth.Size = new System.Drawing.Size(98, 17);
            this.rb30DaysMonth.TabIndex = 0;
            this.rb30DaysMonth.Text = "30 - Day Month";
            this.rb30DaysMonth.UseVisualStyleBackColor = true;
            // 
            // normalPanel1
            // 
            this.normalPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel1.Controls.Add(this.lblDateStart);
            this.normalPanel1.Controls.Add(this.rbEffTranDateFrom);
            this.normalPanel1.Controls.Add(this.rbDueDateFrom);
            this.normalPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.normalPanel1.Location = new System.Drawing.Point(0, 0);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new System.Drawing.Size(381, 49);
            this.normalPanel1.TabIndex = 2;
            // 
            // lblDateStart
            // 
            this.lblDateStart.AutoSize = true;
            this.lblDateStart.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblDateStart.Location = new System.Drawing.Point(2, 4);
            this.lblDateStart.Name = "lblDateStart";
            this.lblDateStart.Size = new System.Drawing.Size(68, 13);
            this.lblDateStart.TabIndex = 3;
            this.lblDateStart.Text = "Interest From";
            // 
            // rbEffTranDateFrom
            // 
            this.rbEffTranDateFrom.AutoSize = true;
            this.rbEffTranDateFrom.Location = new System.Drawing.Point(180, 29);
            this.rbEffTranDateFrom.Name = "rbEffTranDateFrom";
            this.rbEffTranDateFrom.Size = new System.Drawing.Size(107, 17);
            this.rbEffTranDateFrom.TabIndex = 1;
            this.rbEffTranDateFrom.Text = "Transaction Date";
            this.rbEffTranDateFrom.UseVisualStyleBackColor = true;
            // 
            // rbDueDateFrom
            // 
            this.rbDueDateFrom.AutoSize = true;
            this.rbDueDateFrom.Checked = true;
            this.rbDueDateFrom.Location = new System.Drawing.Point(4, 28);
            this.rbDueDateFrom.Name = "rbDueDateFrom";
            this.rbDueDateFrom.Size = new System.Drawing.Size(121, 17);
            this.rbDueDateFrom.TabIndex = 0;
            this.rbDueDateFrom.TabStop = true;
            this.rbDueDateFrom.Text = "Due Date of Invoice";
            this.rbDueDateFrom.UseVisualStyleBackColor = true;
            // 
            // pnlReportMain
            // 
            this.pnlReportMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReportMain.Location = new System.Drawing.Point(0, 104);
            this.pnlReportMain.Name = "pnlReportMain";
            this.pnlReportMain.Size = new System.Drawing.Size(1166, 537);
            this.pnlReportMain.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Info;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbBulkUpdateOpening,
            this.toolStripSeparator2,
            this.toolStripSeparator1,
            this.tsbAccountLedger,
            this.toolStripSeparator3,
            this.tsbCreditorLedger});
            this.toolStrip1.Location = new System.Drawing.Point(142, 9);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(344, 25);
            this.toolStrip1.TabIndex = 36;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbBulkUpdateOpening
            // 
            this.tsbBulkUpdateOpening.AutoToolTip = false;
            this.tsbBulkUpdateOpening.BackColor = System.Drawing.SystemColors.Info;
            this.tsbBulkUpdateOpening.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBulkUpdateOpening.Image = ((System.Drawing.Image)(resources.GetObject("tsbBulkUpdateOpening.Image")));
            this.tsbBulkUpdateOpening.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBulkUpdateOpening.Name = "tsbBulkUpdateOpening";
            this.tsbBulkUpdateOpening.Size = new System.Drawing.Size(115, 22);
            this.tsbBulkUpdateOpening.Text = "Update Master Data";
            this.tsbBulkUpdateOpening.Click += new System.EventHandler(this.tsbBulkUpdateOpening_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbAccountLedger
            // 
            this.tsbAccountLedger.AutoToolTip = false;
            this.tsbAccountLedger.BackColor = System.Drawing.SystemColors.Info;
            this.tsbAccountLedger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAccountLedger.Image = ((System.Drawing.Image)(resources.GetObject("tsbAccountLedger.Image")));
            this.tsbAccountLedger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAccountLedger.Name = "tsbAccountLedger";
            this.tsbAccountLedger.Size = new System.Drawing.Size(96, 22);
            this.tsbAccountLedger.Text = "Debtors Balance";
            this.tsbAccountLedger.Click += new System.EventHandler(this.tsbDebtorLedger_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbCreditorLedger
            // 
            this.tsbCreditorLedger.AutoToolTip = false;
            this.tsbCreditorLedger.BackColor = System.Drawing.SystemColors.Info;
            this.tsbCreditorLedger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCreditorLedger.Image = ((System.Drawing.Image)(resources.GetObject("tsbCreditorLedger.Image")));
            this.tsbCreditorLedger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCreditorLedger.Name = "tsbCreditorLedger";
            this.tsbCreditorLedger.Size = new System.Drawing.Size(103, 22);
            this.tsbCreditorLedger.Text = "Creditors Balance";
            this.tsbCreditorLedger.Click += new System.EventHandler(this.tsbCreditorLedger_Click);
            // 
            // frmInterestCalcSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1166, 685);
            this.Controls.Add(this.pnlReportMain);
            this.Controls.Add(this.pnlHeader);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmInterestCalcSummary";
            this.Text = "Payable/Receivable Interest Summary";
            this.Title = "Payable/Receivable Interest Summary";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.pnlReportMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.normalPanel3.ResumeLayout(false);
            this.normalPanel3.PerformLayout();
            this.normalPanel2.ResumeLayout(false);
            this.normalPanel2.PerformLayout();
            this.normalPanel1.ResumeLayout(false);
            this.normalPanel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private RenneLia.CustomControls.NormalPanel pnlReportMain;
        private RenneLia.CustomControls.NormalPanel normalPanel1;
        private System.Windows.Forms.RadioButton rbDueDateFrom;
        private System.Windows.Forms.RadioButton rbEffTranDateFrom;
        private RenneLia.CustomControls.NormalPanel normalPanel2;
        private System.Windows.Forms.RadioButton rb365Days;
        private System.Windows.Forms.RadioButton rb30DaysMonth;
        private RenneLia.CustomControls.HintLabel hintLabel2;
        private RenneLia.CustomControls.HintLabel lblDateStart;
        private RenneLia.CustomControls.NormalButton btnLoad;
        private RenneLia.CoreControls.UserControls.CustomToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbBulkUpdateOpening;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbAccountLedger;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbCreditorLedger;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private RenneLia.CustomControls.NormalPanel normalPanel3;
        private RenneLia.CustomControls.HintLabel hintLabel1;
        private System.Windows.Forms.RadioButton rbPaidInvoices;
        private System.Windows.Forms.RadioButton rbPendingInvoices;
    }
}
