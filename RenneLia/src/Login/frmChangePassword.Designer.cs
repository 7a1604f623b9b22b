namespace RenneLia.Login
{
    partial class frmChangePassword
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.txtLoginId = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtOldPassword = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtNewPassword = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtConfirmPassword = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.txtLoginId);
            this.pnlMain.Controls.Add(this.txtOldPassword);
            this.pnlMain.Controls.Add(this.txtNewPassword);
            this.pnlMain.Controls.Add(this.txtConfirmPassword);
            this.pnlMain.Controls.Add(this.btnSave);
            this.pnlMain.Controls.Add(this.btnClose);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.TabIndex = 0;
            // 
            // txtLoginId
            // 
            this.txtLoginId.Location = new System.Drawing.Point(20, 20);
            this.txtLoginId.Name = "txtLoginId";
            this.txtLoginId.Size = new System.Drawing.Size(460, 40);
            this.txtLoginId.TabIndex = 0;
            this.txtLoginId.Label = "Login Id";
            this.txtLoginId.ShowLabel = true;
            this.txtLoginId.RequiredField = true;
            this.txtLoginId.IsFirstObject = true;
            this.txtLoginId.MaxLength = 50;
            this.txtLoginId.NoProperCasing = true;
            // 
            // txtOldPassword
            // 
            this.txtOldPassword.Location = new System.Drawing.Point(20, 75);
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.Size = new System.Drawing.Size(460, 40);
            this.txtOldPassword.TabIndex = 1;
            this.txtOldPassword.Label = "Old Password";
            this.txtOldPassword.ShowLabel = true;
            this.txtOldPassword.RequiredField = true;
            this.txtOldPassword.PasswordChar = '*';
            this.txtOldPassword.MaxLength = 50;
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Location = new System.Drawing.Point(20, 130);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.Size = new System.Drawing.Size(460, 40);
            this.txtNewPassword.TabIndex = 2;
            this.txtNewPassword.Label = "New Password";
            this.txtNewPassword.ShowLabel = true;
            this.txtNewPassword.RequiredField = true;
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword.MaxLength = 50;
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.Location = new System.Drawing.Point(20, 185);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.Size = new System.Drawing.Size(460, 40);
            this.txtConfirmPassword.TabIndex = 3;
            this.txtConfirmPassword.Label = "Confirm New Password";
            this.txtConfirmPassword.ShowLabel = true;
            this.txtConfirmPassword.RequiredField = true;
            this.txtConfirmPassword.PasswordChar = '*';
            this.txtConfirmPassword.MaxLength = 50;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(270, 260);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(383, 260);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmChangePassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "frmChangePassword";
            this.ClientSize = new System.Drawing.Size(520, 360);
            this.Text = "Change Password";
            this.CancelButton = this.btnClose;
            this.Enter += new System.EventHandler(this.frmChangePassword_Enter);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmChangePassword_FormClosed);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.ctlGistTextBox txtLoginId;
        private RenneLia.CustomControls.ctlGistTextBox txtOldPassword;
        private RenneLia.CustomControls.ctlGistTextBox txtNewPassword;
        private RenneLia.CustomControls.ctlGistTextBox txtConfirmPassword;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
