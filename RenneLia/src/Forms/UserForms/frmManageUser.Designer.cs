namespace RenneLia.UserManagementForms
{
    partial class frmManageUser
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
            this.txtFirstName = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtLastName = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtLoginId = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtPassword = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtConfirmPassword = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtEmailId = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtIsActive = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtRole = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.txtFirstName);
            this.pnlMain.Controls.Add(this.txtLastName);
            this.pnlMain.Controls.Add(this.txtLoginId);
            this.pnlMain.Controls.Add(this.txtPassword);
            this.pnlMain.Controls.Add(this.txtConfirmPassword);
            this.pnlMain.Controls.Add(this.txtEmailId);
            this.pnlMain.Controls.Add(this.txtIsActive);
            this.pnlMain.Controls.Add(this.txtRole);
            this.pnlMain.Controls.Add(this.btnSave);
            this.pnlMain.Controls.Add(this.btnClose);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.TabIndex = 0;
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(20, 20);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(460, 40);
            this.txtFirstName.TabIndex = 0;
            this.txtFirstName.Label = "First Name";
            this.txtFirstName.ShowLabel = true;
            this.txtFirstName.RequiredField = true;
            this.txtFirstName.IsFirstObject = true;
            this.txtFirstName.MaxLength = 50;
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(20, 70);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(460, 40);
            this.txtLastName.TabIndex = 1;
            this.txtLastName.Label = "Last Name";
            this.txtLastName.ShowLabel = true;
            this.txtLastName.RequiredField = false;
            this.txtLastName.MaxLength = 50;
            // 
            // txtLoginId
            // 
            this.txtLoginId.Location = new System.Drawing.Point(20, 120);
            this.txtLoginId.Name = "txtLoginId";
            this.txtLoginId.Size = new System.Drawing.Size(460, 40);
            this.txtLoginId.TabIndex = 2;
            this.txtLoginId.Label = "Login Id";
            this.txtLoginId.ShowLabel = true;
            this.txtLoginId.RequiredField = true;
            this.txtLoginId.MaxLength = 50;
            this.txtLoginId.NoProperCasing = true;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(20, 170);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(460, 40);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.Label = "Password";
            this.txtPassword.ShowLabel = true;
            this.txtPassword.RequiredField = true;
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.MaxLength = 50;
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.Location = new System.Drawing.Point(20, 220);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.Size = new System.Drawing.Size(460, 40);
            this.txtConfirmPassword.TabIndex = 4;
            this.txtConfirmPassword.Label = "Confirm Password";
            this.txtConfirmPassword.ShowLabel = true;
            this.txtConfirmPassword.RequiredField = true;
            this.txtConfirmPassword.PasswordChar = '*';
            this.txtConfirmPassword.MaxLength = 50;
            // 
            // txtEmailId
            // 
            this.txtEmailId.Location = new System.Drawing.Point(20, 270);
            this.txtEmailId.Name = "txtEmailId";
            this.txtEmailId.Size = new System.Drawing.Size(460, 40);
            this.txtEmailId.TabIndex = 5;
            this.txtEmailId.Label = "E-mail Id";
            this.txtEmailId.ShowLabel = true;
            this.txtEmailId.RequiredField = false;
            this.txtEmailId.IsEmailField = true;
            this.txtEmailId.MaxLength = 100;
            // 
            // txtIsActive
            // 
            this.txtIsActive.Location = new System.Drawing.Point(20, 320);
            this.txtIsActive.Name = "txtIsActive";
            this.txtIsActive.Size = new System.Drawing.Size(460, 40);
            this.txtIsActive.TabIndex = 6;
            this.txtIsActive.Label = "Is Active";
            this.txtIsActive.ShowLabel = true;
            this.txtIsActive.RequiredField = false;
            this.txtIsActive.IsBooleanValue = true;
            // 
            // txtRole
            // 
            this.txtRole.Location = new System.Drawing.Point(20, 370);
            this.txtRole.Name = "txtRole";
            this.txtRole.Size = new System.Drawing.Size(460, 40);
            this.txtRole.TabIndex = 7;
            this.txtRole.Label = "Role";
            this.txtRole.ShowLabel = true;
            this.txtRole.RequiredField = true;
            this.txtRole.ListviewOnFocus = true;
            this.txtRole.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.LIST_SEARCH;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(270, 440);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(383, 440);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmManageUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "frmManageUser";
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Text = "Manage User";
            this.CancelButton = this.btnClose;
            this.Enter += new System.EventHandler(this.frmManageUser_Enter);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmManageUser_FormClosed);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.ctlGistTextBox txtFirstName;
        private RenneLia.CustomControls.ctlGistTextBox txtLastName;
        private RenneLia.CustomControls.ctlGistTextBox txtLoginId;
        private RenneLia.CustomControls.ctlGistTextBox txtPassword;
        private RenneLia.CustomControls.ctlGistTextBox txtConfirmPassword;
        private RenneLia.CustomControls.ctlGistTextBox txtEmailId;
        private RenneLia.CustomControls.ctlGistTextBox txtIsActive;
        private RenneLia.CustomControls.ctlGistTextBox txtRole;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
