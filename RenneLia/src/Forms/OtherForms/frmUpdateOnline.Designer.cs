namespace RenneLia.Forms.OtherForms
{
    partial class frmUpdateOnline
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
            this.pnlBody = new RenneLia.CustomControls.NormalPanel();
            this.bigBoldLabel1 = new RenneLia.CustomControls.BigBoldLabel();
            this.lblCurrentVersion = new RenneLia.CustomControls.BoldLabel();
            this.lblUpgradeVersionTitle = new RenneLia.CustomControls.BigBoldLabel();
            this.lblUpgradeDetails = new RenneLia.CustomControls.NormalLabel();
            this.lblFileDetails = new RenneLia.CustomControls.HintLabel();
            this.btnCheck = new RenneLia.CustomControls.NormalButton();
            this.btnUpdate = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.backgroundWorkerCheckUpdate = new System.ComponentModel.BackgroundWorker();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.btnClose);
            this.pnlBody.Controls.Add(this.btnUpdate);
            this.pnlBody.Controls.Add(this.btnCheck);
            this.pnlBody.Controls.Add(this.lblFileDetails);
            this.pnlBody.Controls.Add(this.lblUpgradeDetails);
            this.pnlBody.Controls.Add(this.lblUpgradeVersionTitle);
            this.pnlBody.Controls.Add(this.lblCurrentVersion);
            this.pnlBody.Controls.Add(this.bigBoldLabel1);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(800, 400);
            this.pnlBody.TabIndex = 0;
            // 
            // bigBoldLabel1
            // 
            this.bigBoldLabel1.AutoSize = true;
            this.bigBoldLabel1.Location = new System.Drawing.Point(30, 25);
            this.bigBoldLabel1.Name = "bigBoldLabel1";
            this.bigBoldLabel1.TabIndex = 0;
            this.bigBoldLabel1.Text = "Update Online";
            // 
            // lblCurrentVersion
            // 
            this.lblCurrentVersion.Location = new System.Drawing.Point(30, 70);
            this.lblCurrentVersion.Name = "lblCurrentVersion";
            this.lblCurrentVersion.Size = new System.Drawing.Size(600, 20);
            this.lblCurrentVersion.TabIndex = 1;
            // 
            // lblUpgradeVersionTitle
            // 
            this.lblUpgradeVersionTitle.Location = new System.Drawing.Point(30, 105);
            this.lblUpgradeVersionTitle.Name = "lblUpgradeVersionTitle";
            this.lblUpgradeVersionTitle.Size = new System.Drawing.Size(720, 30);
            this.lblUpgradeVersionTitle.TabIndex = 2;
            // 
            // lblUpgradeDetails
            // 
            this.lblUpgradeDetails.Location = new System.Drawing.Point(30, 145);
            this.lblUpgradeDetails.Name = "lblUpgradeDetails";
            this.lblUpgradeDetails.Size = new System.Drawing.Size(720, 120);
            this.lblUpgradeDetails.TabIndex = 3;
            // 
            // lblFileDetails
            // 
            this.lblFileDetails.Location = new System.Drawing.Point(30, 270);
            this.lblFileDetails.Name = "lblFileDetails";
            this.lblFileDetails.Size = new System.Drawing.Size(720, 20);
            this.lblFileDetails.TabIndex = 4;
            // 
            // btnCheck
            // 
            this.btnCheck.Enabled = false;
            this.btnCheck.Location = new System.Drawing.Point(30, 310);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(140, 35);
            this.btnCheck.TabIndex = 5;
            this.btnCheck.Text = "Check Again";
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(180, 310);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(140, 35);
            this.btnUpdate.TabIndex = 6;
            this.btnUpdate.Text = "Update Now";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(330, 310);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 35);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // backgroundWorkerCheckUpdate
            // 
            this.backgroundWorkerCheckUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCheckUpdate_DoWork);
            this.backgroundWorkerCheckUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerCheckUpdate_RunWorkerCompleted);
            // 
            // frmUpdateOnline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.pnlBody);
            this.Name = "frmUpdateOnline";
            this.Text = "Update Online";
            this.Load += new System.EventHandler(this.frmUpdateOnline_Load);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlBody;
        private RenneLia.CustomControls.BigBoldLabel bigBoldLabel1;
        private RenneLia.CustomControls.BoldLabel lblCurrentVersion;
        private RenneLia.CustomControls.BigBoldLabel lblUpgradeVersionTitle;
        private RenneLia.CustomControls.NormalLabel lblUpgradeDetails;
        private RenneLia.CustomControls.HintLabel lblFileDetails;
        private RenneLia.CustomControls.NormalButton btnCheck;
        private RenneLia.CustomControls.SaveButton btnUpdate;
        private RenneLia.CustomControls.CloseButton btnClose;
        private System.ComponentModel.BackgroundWorker backgroundWorkerCheckUpdate;
    }
}
