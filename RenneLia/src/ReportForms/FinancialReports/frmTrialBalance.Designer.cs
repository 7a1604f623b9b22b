namespace RenneLia.ReportForms.FinancialReports
{
    partial class frmTrialBalance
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
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.pnlBody = new RenneLia.CustomControls.NormalPanel();
            this.pnlFooter = new RenneLia.CustomControls.NormalPanel();
            this.lblCreditTotal = new RenneLia.CustomControls.NormalLabel();
            this.lblDebitTotal = new RenneLia.CustomControls.NormalLabel();
            this.boldLabel2 = new RenneLia.CustomControls.BoldLabel();
            this.pnlHeader = new RenneLia.CustomControls.NormalPanel();
            this.pnlParticulars = new RenneLia.CustomControls.NormalPanel();
            this.lblParticulars = new RenneLia.CustomControls.BoldLabel();
            this.pnlDebitCredit = new RenneLia.CustomControls.NormalPanel();
            this.pnlDebitCreditAmount = new RenneLia.CustomControls.NormalPanel();
            this.normalLabel4 = new RenneLia.CustomControls.NormalLabel();
            this.normalLabel3 = new RenneLia.CustomControls.NormalLabel();
            this.normalLabel1 = new RenneLia.CustomControls.NormalLabel();
            this.pnlClosing = new RenneLia.CustomControls.NormalPanel();
            this.normalLabel2 = new RenneLia.CustomControls.NormalLabel();
            this.lblYearName = new RenneLia.CustomControls.NormalLabel();
            this.lblCompany = new RenneLia.CustomControls.BoldLabel();
            this.pnlHeaderTitle.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlParticulars.SuspendLayout();
            this.pnlDebitCredit.SuspendLayout();
            this.pnlDebitCreditAmount.SuspendLayout();
            this.pnlClosing.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 457);
            this.normalPanelFooter.Size = new System.Drawing.Size(1248, 34);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1248, 20);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(993, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlBody);
            this.pnlMain.Controls.Add(this.pnlFooter);
            this.pnlMain.Controls.Add(this.pnlHeader);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 41);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1248, 416);
            this.pnlMain.TabIndex = 35;
            // 
            // pnlBody
            // 
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 97);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1248, 287);
            this.pnlBody.TabIndex = 1;
            // 
            // pnlFooter
            // 
            this.pnlFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFooter.Controls.Add(this.lblCreditTotal);
            this.pnlFooter.Controls.Add(this.lblDebitTotal);
            this.pnlFooter.Controls.Add(this.boldLabel2);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 384);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1248, 32);
            this.pnlFooter.TabIndex = 2;
            // 
            // lblCreditTotal
            // 
            this.lblCreditTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCreditTotal.Location = new System.Drawing.Point(1109, 6);
            this.lblCreditTotal.Name = "lblCreditTotal";
            this.lblCreditTotal.Size = new System.Drawing.Size(125, 17);
            this.lblCreditTotal.TabIndex = 3;
            this.lblCreditTotal.Text = "0.00";
            this.lblCreditTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDebitTotal
            // 
            this.lblDebitTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDebitTotal.Location = new System.Drawing.Point(943, 6);
            this.lblDebitTotal.Name = "lblDebitTotal";
            this.lblDebitTotal.Size = new System.Drawing.Size(150, 17);
            this.lblDebitTotal.TabIndex = 2;
            this.lblDebitTotal.Text = "0.00";
            this.lblDebitTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // boldLabel2
            // 
            this.boldLabel2.AutoSize = true;
            this.boldLabel2.Location = new System.Drawing.Point(47, 6);
            this.boldLabel2.Name = "boldLabel2";
            this.boldLabel2.Size = new System.Drawing.Size(90, 13);
            this.boldLabel2.TabIndex = 1;
            this.boldLabel2.Text = "G r a n d  T o t a l";
            // 
            // pnlHeader
            // 
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.pnlParticulars);
            this.pnlHeader.Controls.Add(this.pnlDebitCredit);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1248, 97);
            this.pnlHeader.TabIndex = 0;
            // 
            // pnlParticulars
            // 
            this.pnlParticulars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlParticulars.Controls.Add(this.lblParticulars);
            this.pnlParticulars.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlParticulars.Location = new System.Drawing.Point(0, 0);
            this.pnlParticulars.Name = "pnlParticulars";
            this.pnlParticulars.Size = new System.Drawing.Size(955, 95);
            this.pnlParticulars.TabIndex = 0;
            // 
            // lblParticulars
            // 
            this.lblParticulars.AutoSize = true;
            this.lblParticulars.Location = new System.Drawing.Point(46, 33);
            this.lblParticulars.Name = "lblParticulars";
            this.lblParticulars.Size = new System.Drawing.Size(86, 13);
            this.lblParticulars.TabIndex = 0;
            this.lblParticulars.Text = "P a r t i c u l a r s";
            // 
            // pnlDebitCredit
            // 
            this.pnlDebitCredit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDebitCredit.Controls.Add(this.pnlDebitCreditAmount);
            this.pnlDebitCredit.Controls.Add(this.pnlClosing);
            this.pnlDebitCredit.Controls.Add(this.lblYearName);
            this.pnlDebitCredit.Controls.Add(this.lblCompany);
            this.pnlDebitCredit.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDebitCredit.Location = new System.Drawing.Point(955, 0);
            this.pnlDebitCredit.Name = "pnlDebitCredit";
            this.pnlDebitCredit.Size = new System.Drawing.Size(291, 95);
            this.pnlDebitCredit.TabIndex = 1;
            // 
            // pnlDebitCreditAmount
            // 
            this.pnlDebitCreditAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDebitCreditAmount.Controls.Add(this.normalLabel4);
            this.pnlDebitCreditAmount.Controls.Add(this.normalLabel3);
            this.pnlDebitCreditAmount.Controls.Add(this.normalLabel1);
            this.pnlDebitCreditAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDebitCreditAmount.Location = new System.Drawing.Point(0, 68);
            this.pnlDebitCreditAmount.Name = "pnlDebitCreditAmount";
            this.pnlDebitCreditAmount.Size = new System.Drawing.Size(289, 25);
            this.pnlDebitCreditAmount.TabIndex = 3;
            // 
            // normalLabel4
            // 
            this.normalLabel4.AutoSize = true;
            this.normalLabel4.Location = new System.Drawing.Point(227, 3);
            this.normalLabel4.Name = "normalLabel4";
            this.normalLabel4.Size = new System.Drawing.Size(34, 13);
            this.normalLabel4.TabIndex = 2;
            this.normalLabel4.Text = "Credit";
            // 
            // normalLabel3
            // 
            this.normalLabel3.AutoSize = true;
            this.normalLabel3.Location = new System.Drawing.Point(84, 3);
            this.normalLabel3.Name = "normalLabel3";
            this.normalLabel3.Size = new System.Drawing.Size(32, 13);
            this.normalLabel3.TabIndex = 1;
            this.normalLabel3.Text = "Debit";
            // 
            // normalLabel1
            // 
            this.normalLabel1.AutoSize = true;
            this.normalLabel1.Location = new System.Drawing.Point(149, -1);
            this.normalLabel1.Name = "normalLabel1";
            this.normalLabel1.Size = new System.Drawing.Size(9, 13);
            this.normalLabel1.TabIndex = 0;
            this.normalLabel1.Text = "|";
            // 
            // pnlClosing
            // 
            this.pnlClosing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlClosing.Controls.Add(this.normalLabel2);
            this.pnlClosing.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlClosing.Location = new System.Drawing.Point(0, 46);
            this.pnlClosing.Name = "pnlClosing";
            this.pnlClosing.Size = new System.Drawing.Size(289, 22);
            this.pnlClosing.TabIndex = 2;
            // 
            // normalLabel2
            // 
            this.normalLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalLabel2.Location = new System.Drawing.Point(0, 0);
            this.normalLabel2.Name = "normalLabel2";
            this.normalLabel2.Size = new System.Drawing.Size(287, 20);
            this.normalLabel2.TabIndex = 0;
            this.normalLabel2.Text = "Closing Balance";
            this.normalLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblYearName
            // 
            this.lblYearName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblYearName.Location = new System.Drawing.Point(0, 23);
            this.lblYearName.Name = "lblYearName";
            this.lblYearName.Size = new System.Drawing.Size(289, 23);
            this.lblYearName.TabIndex = 1;
            this.lblYearName.Text = "For 1-Apr-2015";
            this.lblYearName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCompany
            // 
            this.lblCompany.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCompany.Location = new System.Drawing.Point(0, 0);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(289, 23);
            this.lblCompany.TabIndex = 0;
            this.lblCompany.Text = "Company Number ABCD";
            this.lblCompany.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmTrialBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Cornsilk;
            this.ClientSize = new System.Drawing.Size(1248, 491);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmTrialBalance";
            this.Text = "Trial Balance";
            this.Title = "Trial Balance";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTrialBalance_FormClosed);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlParticulars.ResumeLayout(false);
            this.pnlParticulars.PerformLayout();
            this.pnlDebitCredit.ResumeLayout(false);
            this.pnlDebitCreditAmount.ResumeLayout(false);
            this.pnlDebitCreditAmount.PerformLayout();
            this.pnlClosing.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.NormalPanel pnlBody;
        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private RenneLia.CustomControls.NormalPanel pnlFooter;
        private RenneLia.CustomControls.NormalPanel pnlParticulars;
        private RenneLia.CustomControls.NormalPanel pnlDebitCredit;
        private RenneLia.CustomControls.BoldLabel lblParticulars;
        private RenneLia.CustomControls.BoldLabel lblCompany;
        private RenneLia.CustomControls.NormalLabel lblYearName;
        private RenneLia.CustomControls.NormalPanel pnlClosing;
        private RenneLia.CustomControls.NormalPanel pnlDebitCreditAmount;
        private RenneLia.CustomControls.NormalLabel normalLabel1;
        private RenneLia.CustomControls.NormalLabel normalLabel2;
        private RenneLia.CustomControls.NormalLabel normalLabel4;
        private RenneLia.CustomControls.NormalLabel normalLabel3;
        private RenneLia.CustomControls.BoldLabel boldLabel2;
        private RenneLia.CustomControls.NormalLabel lblCreditTotal;
        private RenneLia.CustomControls.NormalLabel lblDebitTotal;
    }
}
