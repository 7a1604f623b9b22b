namespace RenneLia.Forms.OtherForms
{
    partial class frmQuickPaySync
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQuickPaySync));
            this.pnlBody = new RenneLia.CustomControls.NormalPanel();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.chkFullRefresh = new System.Windows.Forms.CheckBox();
            this.lblVisitWebsite = new RenneLia.CustomControls.BigBoldLabel();
            this.lblSyncStatus = new RenneLia.CustomControls.BoldLabel();
            this.normalProgressBar1 = new RenneLia.CustomControls.NormalProgressBar();
            this.boldLabel4 = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel3 = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel2 = new RenneLia.CustomControls.BoldLabel();
            this.btnSync = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.boldLabel1 = new RenneLia.CustomControls.BoldLabel();
            this.bigBoldLabel1 = new RenneLia.CustomControls.BigBoldLabel();
            this.backgroundWorkerQueryData = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerSync = new System.ComponentModel.BackgroundWorker();
            this.hintLabel2 = new RenneLia.CustomControls.HintLabel();
            this.lblLaunchCRM = new RenneLia.CustomControls.BigBoldLabel();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.hintLabel2);
            this.pnlBody.Controls.Add(this.lblLaunchCRM);
            this.pnlBody.Controls.Add(this.hintLabel1);
            this.pnlBody.Controls.Add(this.chkFullRefresh);
            this.pnlBody.Controls.Add(this.lblVisitWebsite);
            this.pnlBody.Controls.Add(this.lblSyncStatus);
            this.pnlBody.Controls.Add(this.normalProgressBar1);
            this.pnlBody.Controls.Add(this.boldLabel4);
            this.pnlBody.Controls.Add(this.boldLabel3);
            this.pnlBody.Controls.Add(this.boldLabel2);
            this.pnlBody.Controls.Add(this.btnSync);
            this.pnlBody.Controls.Add(this.btnClose);
            this.pnlBody.Controls.Add(this.boldLabel1);
            this.pnlBody.Controls.Add(this.bigBoldLabel1);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 45);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1490, 587);
            this.pnlBody.TabIndex = 24;
            // 
            // hintLabel1
            // 
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new System.Drawing.Point(661, 78);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(610, 104);
            this.hintLabel1.TabIndex = 11;
            this.hintLabel1.Text = "QuickPay is an online platform to track bill dues and send reminders to customers. You can also generate payment links and share it with your customers to process payments online.";
            // 
            // chkFullRefresh
            // 
            this.chkFullRefresh.AutoSize = true;
            this.chkFullRefresh.Location = new System.Drawing.Point(173, 333);
            this.chkFullRefresh.Name = "chkFullRefresh";
            this.chkFullRefresh.Size = new System.Drawing.Size(121, 24);
            this.chkFullRefresh.TabIndex = 10;
            this.chkFullRefresh.Text = "Full Refresh";
            this.chkFullRefresh.UseVisualStyleBackColor = true;
            // 
            // lblVisitWebsite
            // 
            this.lblVisitWebsite.AutoSize = true;
            this.lblVisitWebsite.Font = new System.Drawing.Font("Calibri", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVisitWebsite.ForeColor = System.Drawing.Color.Blue;
            this.lblVisitWebsite.Location = new System.Drawing.Point(660, 24);
            this.lblVisitWebsite.Name = "lblVisitWebsite";
            this.lblVisitWebsite.Size = new System.Drawing.Size(242, 29);
            this.lblVisitWebsite.TabIndex = 9;
            this.lblVisitWebsite.Text = "Visit QuickPay Website";
            this.lblVisitWebsite.Click += new System.EventHandler(this.lblVisitWebsite_Click);
            // 
            // lblSyncStatus
            // 
            this.lblSyncStatus.AutoSize = true;
            this.lblSyncStatus.Location = new System.Drawing.Point(183, 299);
            this.lblSyncStatus.Name = "lblSyncStatus";
            this.lblSyncStatus.Size = new System.Drawing.Size(95, 20);
            this.lblSyncStatus.TabIndex = 8;
            this.lblSyncStatus.Text = "Processing..";
            this.lblSyncStatus.Visible = false;
            // 
            // normalProgressBar1
            // 
            this.normalProgressBar1.Location = new System.Drawing.Point(171, 293);
            this.normalProgressBar1.Name = "normalProgressBar1";
            this.normalProgressBar1.Size = new System.Drawing.Size(379, 31);
            this.normalProgressBar1.TabIndex = 7;
            this.normalProgressBar1.Visible = false;
            // 
            // boldLabel4
            // 
            this.boldLabel4.AutoSize = true;
            this.boldLabel4.Location = new System.Drawing.Point(168, 234);
            this.boldLabel4.Name = "boldLabel4";
            this.boldLabel4.Size = new System.Drawing.Size(103, 20);
            this.boldLabel4.TabIndex = 6;
            this.boldLabel4.Text = "Sales Entries";
            // 
            // boldLabel3
            // 
            this.boldLabel3.AutoSize = true;
            this.boldLabel3.Location = new System.Drawing.Point(168, 184);
            this.boldLabel3.Name = "boldLabel3";
            this.boldLabel3.Size = new System.Drawing.Size(76, 20);
            this.boldLabel3.TabIndex = 5;
            this.boldLabel3.Text = "Accounts";
            // 
            // boldLabel2
            // 
            this.boldLabel2.AutoSize = true;
            this.boldLabel2.Location = new System.Drawing.Point(168, 138);
            this.boldLabel2.Name = "boldLabel2";
            this.boldLabel2.Size = new System.Drawing.Size(118, 20);
            this.boldLabel2.TabIndex = 4;
            this.boldLabel2.Text = "Financial Years";
            // 
            // btnSync
            // 
            this.btnSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSync.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSync.Image = ((System.Drawing.Image)(resources.GetObject("btnSync.Image")));
            this.btnSync.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSync.Location = new System.Drawing.Point(172, 366);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(158, 56);
            this.btnSync.TabIndex = 3;
            this.btnSync.Text = "Sync Data";
            this.btnSync.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(392, 366);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(158, 56);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // boldLabel1
            // 
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Location = new System.Drawing.Point(168, 96);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Size = new System.Drawing.Size(129, 20);
            this.boldLabel1.TabIndex = 1;
            this.boldLabel1.Text = "Company Details";
            // 
            // bigBoldLabel1
            // 
            this.bigBoldLabel1.AutoSize = true;
            this.bigBoldLabel1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bigBoldLabel1.Location = new System.Drawing.Point(22, 24);
            this.bigBoldLabel1.Name = "bigBoldLabel1";
            this.bigBoldLabel1.Size = new System.Drawing.Size(222, 29);
            this.bigBoldLabel1.TabIndex = 0;
            this.bigBoldLabel1.Text = "Data Sync For Below:";
            // 
            // backgroundWorkerQueryData
            // 
            this.backgroundWorkerQueryData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerQueryData_DoWork);
            this.backgroundWorkerQueryData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerQueryData_RunWorkerCompleted);
            // 
            // backgroundWorkerSync
            // 
            this.backgroundWorkerSync.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerSync_DoWork);
            this.backgroundWorkerSync.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerSync_RunWorkerCompleted);
            // 
            // hintLabel2
            // 
            this.hintLabel2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel2.Location = new System.Drawing.Point(661, 268);
            this.hintLabel2.Name = "hintLabel2";
            this.hintLabel2.Size = new System.Drawing.Size(610, 106);
            this.hintLabel2.TabIndex = 13;
            this.hintLabel2.Text = "Manage enquiries, leads, quotations and customers online. You need to signup seperatly to use CRM online platform.";
            // 
            // lblLaunchCRM
            // 
            this.lblLaunchCRM.AutoSize = true;
            this.lblLaunchCRM.Font = new System.Drawing.Font("Calibri", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLaunchCRM.ForeColor = System.Drawing.Color.Blue;
            this.lblLaunchCRM.Location = new System.Drawing.Point(660, 214);
            this.lblLaunchCRM.Name = "lblLaunchCRM";
            this.lblLaunchCRM.Size = new System.Drawing.Size(197, 29);
            this.lblLaunchCRM.TabIndex = 12;
            this.lblLaunchCRM.Text = "Visit CRM Website";
            this.lblLaunchCRM.Click += new System.EventHandler(this.lblLaunchCRM_Click);
            // 
            // frmQuickPaySync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1490, 632);
            this.Controls.Add(this.pnlBody);
            this.IsBusyToLoadCompany = false;
            this.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.Name = "frmQuickPaySync";
            this.Text = "Sync Data";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Controls.SetChildIndex(this.pnlBody, 0);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlBody;
        private RenneLia.CustomControls.CloseButton btnClose;
        private RenneLia.CustomControls.BoldLabel boldLabel1;
        private RenneLia.CustomControls.BigBoldLabel bigBoldLabel1;
        private RenneLia.CustomControls.SaveButton btnSync;
        private RenneLia.CustomControls.BoldLabel boldLabel4;
        private RenneLia.CustomControls.BoldLabel boldLabel3;
        private RenneLia.CustomControls.BoldLabel boldLabel2;
        private RenneLia.CustomControls.NormalProgressBar normalProgressBar1;
        private RenneLia.CustomControls.BoldLabel lblSyncStatus;
        private System.ComponentModel.BackgroundWorker backgroundWorkerQueryData;
        private System.ComponentModel.BackgroundWorker backgroundWorkerSync;
        private RenneLia.CustomControls.BigBoldLabel lblVisitWebsite;
        private System.Windows.Forms.CheckBox chkFullRefresh;
        private RenneLia.CustomControls.HintLabel hintLabel1;
        private RenneLia.CustomControls.HintLabel hintLabel2;
        private RenneLia.CustomControls.BigBoldLabel lblLaunchCRM;
    }
}
