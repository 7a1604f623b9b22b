namespace RenneLia.Login
{
    partial class frmRetrievePassword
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
            this.txtEmailId = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblPassword = new RenneLia.CustomControls.BoldLabel();
            this.btnRetrieve = new RenneLia.CustomControls.NormalButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.txtLoginId);
            this.pnlMain.Controls.Add(this.txtEmailId);
            this.pnlMain.Controls.Add(this.lblPassword);
            this.pnlMain.Controls.Add(this.btnRetrieve);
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
            // txtEmailId
            // 
            this.txtEmailId.Location = new System.Drawing.Point(20, 75);
            this.txtEmailId.Name = "txtEmailId";
            this.txtEmailId.Size = new System.Drawing.Size(460, 40);
            this.txtEmailId.TabIndex = 1;
            this.txtEmailId.Label = "E-mail Id";
            this.txtEmailId.ShowLabel = true;
            this.txtEmailId.RequiredField = true;
            this.txtEmailId.IsEmailField = true;
            this.txtEmailId.MaxLength = 100;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(20, 140);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "";
            this.lblPassword.AutoSize = true;
            // 
            // btnRetrieve
            // 
            this.btnRetrieve.Location = new System.Drawing.Point(270, 200);
            this.btnRetrieve.Name = "btnRetrieve";
            this.btnRetrieve.Size = new System.Drawing.Size(97, 35);
            this.btnRetrieve.TabIndex = 3;
            this.btnRetrieve.Text = "&Retrieve";
            this.btnRetrieve.Click += new System.EventHandler(this.btnRetrieve_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(383, 200);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmRetrievePassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "frmRetrievePassword";
            this.ClientSize = new System.Drawing.Size(520, 300);
            this.Text = "Retrieve Password";
            this.CancelButton = this.btnClose;
            this.Enter += new System.EventHandler(this.frmRetrievePassword_Enter);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRetrievePassword_FormClosed);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.ctlGistTextBox txtLoginId;
        private RenneLia.CustomControls.ctlGistTextBox txtEmailId;
        private RenneLia.CustomControls.BoldLabel lblPassword;
        private RenneLia.CustomControls.NormalButton btnRetrieve;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
