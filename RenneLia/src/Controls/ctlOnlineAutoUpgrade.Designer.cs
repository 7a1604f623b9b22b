namespace RenneLia.Controls
{
    partial class ctlOnlineAutoUpgrade
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.ComponentModel.BackgroundWorker backgroundWorkerCheckUpdate;
        private RenneLia.CustomControls.NormalLabel lblFileDetails;
        private RenneLia.CustomControls.BoldLabel lblUpgradeVersionTitle;
        private RenneLia.CustomControls.NormalLabel lblUpgradeDetails;
        private System.Windows.Forms.Timer timer1;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblFileDetails = new RenneLia.CustomControls.NormalLabel();
            this.lblUpgradeVersionTitle = new RenneLia.CustomControls.BoldLabel();
            this.lblUpgradeDetails = new RenneLia.CustomControls.NormalLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblFileDetails
            // 
            this.lblFileDetails.AutoSize = true;
            this.lblFileDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFileDetails.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblFileDetails.Location = new System.Drawing.Point(0, 13);
            this.lblFileDetails.Name = "lblFileDetails";
            this.lblFileDetails.Size = new System.Drawing.Size(19, 13);
            this.lblFileDetails.TabIndex = 0;
            this.lblFileDetails.Text = "....";
            // 
            // lblUpgradeVersionTitle
            // 
            this.lblUpgradeVersionTitle.AutoSize = true;
            this.lblUpgradeVersionTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUpgradeVersionTitle.ForeColor = System.Drawing.Color.Green;
            this.lblUpgradeVersionTitle.Location = new System.Drawing.Point(0, 0);
            this.lblUpgradeVersionTitle.Name = "lblUpgradeVersionTitle";
            this.lblUpgradeVersionTitle.Size = new System.Drawing.Size(16, 13);
            this.lblUpgradeVersionTitle.TabIndex = 1;
            this.lblUpgradeVersionTitle.Text = "...";
            // 
            // lblUpgradeDetails
            // 
            this.lblUpgradeDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUpgradeDetails.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblUpgradeDetails.Location = new System.Drawing.Point(0, 26);
            this.lblUpgradeDetails.Name = "lblUpgradeDetails";
            this.lblUpgradeDetails.Size = new System.Drawing.Size(502, 93);
            this.lblUpgradeDetails.TabIndex = 2;
            this.lblUpgradeDetails.Text = "....";
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            // 
            // ctlOnlineAutoUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.lblUpgradeDetails);
            this.Controls.Add(this.lblFileDetails);
            this.Controls.Add(this.lblUpgradeVersionTitle);
            this.Name = "ctlOnlineAutoUpgrade";
            this.Size = new System.Drawing.Size(502, 119);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
