namespace RenneLia.Forms.BusinessForms
{
    partial class frmBusinessEstimate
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
            this.lblBusinessName = new RenneLia.CustomControls.BoldLabel();
            this.txtEnableEstimate = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtPassword = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtConfirmPassword = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lblBusinessName);
            this.pnlMain.Controls.Add(this.txtEnableEstimate);
            this.pnlMain.Controls.Add(this.txtPassword);
            this.pnlMain.Controls.Add(this.txtConfirmPassword);
            this.pnlMain.Controls.Add(this.btnSave);
            this.pnlMain.Controls.Add(this.btnClose);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.TabIndex = 0;
            // 
            // lblBusinessName
            // 
            this.lblBusinessName.Location = new System.Drawing.Point(20, 10);
            this.lblBusinessName.Name = "lblBusinessName";
            this.lblBusinessName.TabIndex = 0;
            this.lblBusinessName.Text = "";
            this.lblBusinessName.AutoSize = true;
            // 
            // txtEnableEstimate
            // 
            this.txtEnableEstimate.Location = new System.Drawing.Point(20, 40);
            this.txtEnableEstimate.Name = "txtEnableEstimate";
            this.txtEnableEstimate.Size = new System.Drawing.Size(460, 40);
            this.txtEnableEstimate.TabIndex = 1;
            this.txtEnableEstimate.Label = "Enable Estimate";
            this.txtEnableEstimate.ShowLabel = true;
            this.txtEnableEstimate.RequiredField = false;
            this.txtEnableEstimate.IsBooleanValue = true;
            this.txtEnableEstimate.IsFirstObject = true;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(20, 95);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(460, 40);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.Label = "Estimate Password";
            this.txtPassword.ShowLabel = true;
            this.txtPassword.RequiredField = false;
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.MaxLength = 50;
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.Location = new System.Drawing.Point(20, 150);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.Size = new System.Drawing.Size(460, 40);
            this.txtConfirmPassword.TabIndex = 3;
            this.txtConfirmPassword.Label = "Confirm Password";
            this.txtConfirmPassword.ShowLabel = true;
            this.txtConfirmPassword.RequiredField = false;
            this.txtConfirmPassword.PasswordChar = '*';
            this.txtConfirmPassword.MaxLength = 50;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(270, 220);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(383, 220);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmBusinessEstimate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "frmBusinessEstimate";
            this.ClientSize = new System.Drawing.Size(520, 320);
            this.Text = "Business Estimate";
            this.CancelButton = this.btnClose;
            this.Load += new System.EventHandler(this.frmBusinessEstimate_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBusinessEstimate_FormClosed);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.BoldLabel lblBusinessName;
        private RenneLia.CustomControls.ctlGistTextBox txtEnableEstimate;
        private RenneLia.CustomControls.ctlGistTextBox txtPassword;
        private RenneLia.CustomControls.ctlGistTextBox txtConfirmPassword;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
