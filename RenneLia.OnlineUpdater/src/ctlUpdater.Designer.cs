namespace RenneLia.OnlineUpdater
{
    partial class ctlUpdater
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkAgree = new System.Windows.Forms.CheckBox();
            this.lblErrorToConnect = new System.Windows.Forms.Label();
            this.btnUpdateNow = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.pnlProgress = new System.Windows.Forms.Panel();
            this.lblUpdateMessages = new System.Windows.Forms.Label();
            this.lblDestination = new System.Windows.Forms.Label();
            this.pnlProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(441, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please read below mentioned instructions before to update:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Maroon;
            this.label2.Location = new System.Drawing.Point(46, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(254, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "1) Take backup of your database.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Maroon;
            this.label3.Location = new System.Drawing.Point(46, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(540, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "2) Take backup (copy and paste)  your current LorraDor files and folders.";
            // 
            // chkAgree
            // 
            this.chkAgree.AutoSize = true;
            this.chkAgree.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAgree.Location = new System.Drawing.Point(50, 131);
            this.chkAgree.Name = "chkAgree";
            this.chkAgree.Size = new System.Drawing.Size(380, 21);
            this.chkAgree.TabIndex = 3;
            this.chkAgree.Text = "Yes I took backups and now agree to run online updater";
            this.chkAgree.UseVisualStyleBackColor = true;
            this.chkAgree.CheckedChanged += new System.EventHandler(this.chkAgree_CheckedChanged);
            // 
            // lblErrorToConnect
            // 
            this.lblErrorToConnect.AutoSize = true;
            this.lblErrorToConnect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblErrorToConnect.Location = new System.Drawing.Point(95, 237);
            this.lblErrorToConnect.Name = "lblErrorToConnect";
            this.lblErrorToConnect.Size = new System.Drawing.Size(118, 13);
            this.lblErrorToConnect.TabIndex = 6;
            this.lblErrorToConnect.Text = ".....................................";
            this.lblErrorToConnect.Visible = false;
            // 
            // btnUpdateNow
            // 
            this.btnUpdateNow.Enabled = false;
            this.btnUpdateNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateNow.Location = new System.Drawing.Point(542, 126);
            this.btnUpdateNow.Name = "btnUpdateNow";
            this.btnUpdateNow.Size = new System.Drawing.Size(179, 27);
            this.btnUpdateNow.TabIndex = 7;
            this.btnUpdateNow.Text = "Update Now";
            this.btnUpdateNow.UseVisualStyleBackColor = true;
            this.btnUpdateNow.Click += new System.EventHandler(this.btnUpdateNow_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(1, 8);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(525, 23);
            this.progressBar1.TabIndex = 8;
            // 
            // pnlProgress
            // 
            this.pnlProgress.Controls.Add(this.lblUpdateMessages);
            this.pnlProgress.Controls.Add(this.progressBar1);
            this.pnlProgress.Location = new System.Drawing.Point(98, 281);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(528, 60);
            this.pnlProgress.TabIndex = 9;
            this.pnlProgress.Visible = false;
            // 
            // lblUpdateMessages
            // 
            this.lblUpdateMessages.Location = new System.Drawing.Point(3, 34);
            this.lblUpdateMessages.Name = "lblUpdateMessages";
            this.lblUpdateMessages.Size = new System.Drawing.Size(523, 22);
            this.lblUpdateMessages.TabIndex = 9;
            this.lblUpdateMessages.Text = "Downloading...........";
            this.lblUpdateMessages.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDestination
            // 
            this.lblDestination.AutoSize = true;
            this.lblDestination.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblDestination.Location = new System.Drawing.Point(96, 265);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(118, 13);
            this.lblDestination.TabIndex = 10;
            this.lblDestination.Text = ".....................................";
            this.lblDestination.Visible = false;
            // 
            // ctlUpdater
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.pnlProgress);
            this.Controls.Add(this.btnUpdateNow);
            this.Controls.Add(this.lblErrorToConnect);
            this.Controls.Add(this.chkAgree);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "ctlUpdater";
            this.Size = new System.Drawing.Size(770, 370);
            this.pnlProgress.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkAgree;
        private System.Windows.Forms.Label lblErrorToConnect;
        private System.Windows.Forms.Button btnUpdateNow;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel pnlProgress;
        private System.Windows.Forms.Label lblUpdateMessages;
        private System.Windows.Forms.Label lblDestination;
    }
}
