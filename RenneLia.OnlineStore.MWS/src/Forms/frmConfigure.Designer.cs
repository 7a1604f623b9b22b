namespace RenneLia.OnlineStore.MWS.Forms
{
    partial class frmConfigure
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
            this.lblSellerId = new System.Windows.Forms.Label();
            this.txtSellerId = new System.Windows.Forms.TextBox();
            this.lblMarketplaceId = new System.Windows.Forms.Label();
            this.txtMarketplaceId = new System.Windows.Forms.TextBox();
            this.lblAccessKey = new System.Windows.Forms.Label();
            this.txtAccessKey = new System.Windows.Forms.TextBox();
            this.lblSecretKey = new System.Windows.Forms.Label();
            this.txtSecretKey = new System.Windows.Forms.TextBox();
            this.lblServiceURL = new System.Windows.Forms.Label();
            this.txtServiceURL = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "Configure";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lblSellerId);
            this.pnlMain.Controls.Add(this.txtSellerId);
            this.pnlMain.Controls.Add(this.lblMarketplaceId);
            this.pnlMain.Controls.Add(this.txtMarketplaceId);
            this.pnlMain.Controls.Add(this.lblAccessKey);
            this.pnlMain.Controls.Add(this.txtAccessKey);
            this.pnlMain.Controls.Add(this.lblSecretKey);
            this.pnlMain.Controls.Add(this.txtSecretKey);
            this.pnlMain.Controls.Add(this.lblServiceURL);
            this.pnlMain.Controls.Add(this.txtServiceURL);
            this.pnlMain.Controls.Add(this.btnSave);
            this.pnlMain.Controls.Add(this.btnClose);
            this.pnlMain.Size = new System.Drawing.Size(484, 230);
            // 
            // lblSellerId
            // 
            this.lblSellerId.AutoSize = true;
            this.lblSellerId.Location = new System.Drawing.Point(24, 27);
            this.lblSellerId.Name = "lblSellerId";
            this.lblSellerId.TabIndex = 0;
            this.lblSellerId.Text = "Seller Id :";
            // 
            // txtSellerId
            // 
            this.txtSellerId.Location = new System.Drawing.Point(130, 24);
            this.txtSellerId.Name = "txtSellerId";
            this.txtSellerId.Size = new System.Drawing.Size(320, 20);
            this.txtSellerId.TabIndex = 1;
            // 
            // lblMarketplaceId
            // 
            this.lblMarketplaceId.AutoSize = true;
            this.lblMarketplaceId.Location = new System.Drawing.Point(24, 57);
            this.lblMarketplaceId.Name = "lblMarketplaceId";
            this.lblMarketplaceId.TabIndex = 2;
            this.lblMarketplaceId.Text = "Marketplace Id :";
            // 
            // txtMarketplaceId
            // 
            this.txtMarketplaceId.Location = new System.Drawing.Point(130, 54);
            this.txtMarketplaceId.Name = "txtMarketplaceId";
            this.txtMarketplaceId.Size = new System.Drawing.Size(320, 20);
            this.txtMarketplaceId.TabIndex = 3;
            // 
            // lblAccessKey
            // 
            this.lblAccessKey.AutoSize = true;
            this.lblAccessKey.Location = new System.Drawing.Point(24, 87);
            this.lblAccessKey.Name = "lblAccessKey";
            this.lblAccessKey.TabIndex = 4;
            this.lblAccessKey.Text = "Access Key :";
            // 
            // txtAccessKey
            // 
            this.txtAccessKey.Location = new System.Drawing.Point(130, 84);
            this.txtAccessKey.Name = "txtAccessKey";
            this.txtAccessKey.Size = new System.Drawing.Size(320, 20);
            this.txtAccessKey.TabIndex = 5;
            // 
            // lblSecretKey
            // 
            this.lblSecretKey.AutoSize = true;
            this.lblSecretKey.Location = new System.Drawing.Point(24, 117);
            this.lblSecretKey.Name = "lblSecretKey";
            this.lblSecretKey.TabIndex = 6;
            this.lblSecretKey.Text = "Secret Key :";
            // 
            // txtSecretKey
            // 
            this.txtSecretKey.Location = new System.Drawing.Point(130, 114);
            this.txtSecretKey.Name = "txtSecretKey";
            this.txtSecretKey.PasswordChar = '*';
            this.txtSecretKey.Size = new System.Drawing.Size(320, 20);
            this.txtSecretKey.TabIndex = 7;
            // 
            // lblServiceURL
            // 
            this.lblServiceURL.AutoSize = true;
            this.lblServiceURL.Location = new System.Drawing.Point(24, 147);
            this.lblServiceURL.Name = "lblServiceURL";
            this.lblServiceURL.TabIndex = 8;
            this.lblServiceURL.Text = "Service URL :";
            // 
            // txtServiceURL
            // 
            this.txtServiceURL.Location = new System.Drawing.Point(130, 144);
            this.txtServiceURL.Name = "txtServiceURL";
            this.txtServiceURL.Size = new System.Drawing.Size(320, 20);
            this.txtServiceURL.TabIndex = 9;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(294, 184);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 26);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(375, 184);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmConfigure
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(484, 300);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigure";
            this.Text = "Marketplace Configuration";
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSellerId;
        private System.Windows.Forms.TextBox txtSellerId;
        private System.Windows.Forms.Label lblMarketplaceId;
        private System.Windows.Forms.TextBox txtMarketplaceId;
        private System.Windows.Forms.Label lblAccessKey;
        private System.Windows.Forms.TextBox txtAccessKey;
        private System.Windows.Forms.Label lblSecretKey;
        private System.Windows.Forms.TextBox txtSecretKey;
        private System.Windows.Forms.Label lblServiceURL;
        private System.Windows.Forms.TextBox txtServiceURL;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
