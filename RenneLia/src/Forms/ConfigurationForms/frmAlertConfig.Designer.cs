namespace RenneLia.Utility.AlertUI
{
    partial class frmAlertConfig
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
            this.txtEmailHost = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtEmailPort = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtEmailSSL = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtEmailUserId = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtEmailPassword = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtEmailSenderName = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtSMSSenderId = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtSMSAuthKey = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtSalesInvoice = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtReceipt = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtPayment = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtAmountReceive = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtAmountDue = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtRepaireReceive = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtRepaireCompleted = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDailySummary = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtOwnerMobile = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.txtEmailHost);
            this.pnlMain.Controls.Add(this.txtEmailPort);
            this.pnlMain.Controls.Add(this.txtEmailSSL);
            this.pnlMain.Controls.Add(this.txtEmailUserId);
            this.pnlMain.Controls.Add(this.txtEmailPassword);
            this.pnlMain.Controls.Add(this.txtEmailSenderName);
            this.pnlMain.Controls.Add(this.txtSMSSenderId);
            this.pnlMain.Controls.Add(this.txtSMSAuthKey);
            this.pnlMain.Controls.Add(this.txtSalesInvoice);
            this.pnlMain.Controls.Add(this.txtReceipt);
            this.pnlMain.Controls.Add(this.txtPayment);
            this.pnlMain.Controls.Add(this.txtAmountReceive);
            this.pnlMain.Controls.Add(this.txtAmountDue);
            this.pnlMain.Controls.Add(this.txtRepaireReceive);
            this.pnlMain.Controls.Add(this.txtRepaireCompleted);
            this.pnlMain.Controls.Add(this.txtDailySummary);
            this.pnlMain.Controls.Add(this.txtOwnerMobile);
            this.pnlMain.Controls.Add(this.btnSave);
            this.pnlMain.Controls.Add(this.btnClose);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.TabIndex = 0;
            // 
            // txtEmailHost
            // 
            this.txtEmailHost.Location = new System.Drawing.Point(20, 15);
            this.txtEmailHost.Name = "txtEmailHost";
            this.txtEmailHost.Size = new System.Drawing.Size(440, 40);
            this.txtEmailHost.TabIndex = 0;
            this.txtEmailHost.Label = "SMTP Host";
            this.txtEmailHost.ShowLabel = true;
            this.txtEmailHost.RequiredField = false;
            this.txtEmailHost.IsFirstObject = true;
            this.txtEmailHost.NoProperCasing = true;
            // 
            // txtEmailPort
            // 
            this.txtEmailPort.Location = new System.Drawing.Point(20, 63);
            this.txtEmailPort.Name = "txtEmailPort";
            this.txtEmailPort.Size = new System.Drawing.Size(440, 40);
            this.txtEmailPort.TabIndex = 1;
            this.txtEmailPort.Label = "SMTP Port";
            this.txtEmailPort.ShowLabel = true;
            this.txtEmailPort.RequiredField = false;
            this.txtEmailPort.IsNumericOnlyField = true;
            this.txtEmailPort.MaxLength = 5;
            // 
            // txtEmailSSL
            // 
            this.txtEmailSSL.Location = new System.Drawing.Point(20, 111);
            this.txtEmailSSL.Name = "txtEmailSSL";
            this.txtEmailSSL.Size = new System.Drawing.Size(440, 40);
            this.txtEmailSSL.TabIndex = 2;
            this.txtEmailSSL.Label = "Use SSL";
            this.txtEmailSSL.ShowLabel = true;
            this.txtEmailSSL.RequiredField = false;
            this.txtEmailSSL.IsBooleanValue = true;
            // 
            // txtEmailUserId
            // 
            this.txtEmailUserId.Location = new System.Drawing.Point(20, 159);
            this.txtEmailUserId.Name = "txtEmailUserId";
            this.txtEmailUserId.Size = new System.Drawing.Size(440, 40);
            this.txtEmailUserId.TabIndex = 3;
            this.txtEmailUserId.Label = "Sender E-mail Id";
            this.txtEmailUserId.ShowLabel = true;
            this.txtEmailUserId.RequiredField = false;
            this.txtEmailUserId.IsEmailField = true;
            this.txtEmailUserId.NoProperCasing = true;
            // 
            // txtEmailPassword
            // 
            this.txtEmailPassword.Location = new System.Drawing.Point(20, 207);
            this.txtEmailPassword.Name = "txtEmailPassword";
            this.txtEmailPassword.Size = new System.Drawing.Size(440, 40);
            this.txtEmailPassword.TabIndex = 4;
            this.txtEmailPassword.Label = "Sender Password";
            this.txtEmailPassword.ShowLabel = true;
            this.txtEmailPassword.RequiredField = false;
            this.txtEmailPassword.PasswordChar = '*';
            // 
            // txtEmailSenderName
            // 
            this.txtEmailSenderName.Location = new System.Drawing.Point(20, 255);
            this.txtEmailSenderName.Name = "txtEmailSenderName";
            this.txtEmailSenderName.Size = new System.Drawing.Size(440, 40);
            this.txtEmailSenderName.TabIndex = 5;
            this.txtEmailSenderName.Label = "Sender Name";
            this.txtEmailSenderName.ShowLabel = true;
            this.txtEmailSenderName.RequiredField = false;
            // 
            // txtSMSSenderId
            // 
            this.txtSMSSenderId.Location = new System.Drawing.Point(20, 303);
            this.txtSMSSenderId.Name = "txtSMSSenderId";
            this.txtSMSSenderId.Size = new System.Drawing.Size(440, 40);
            this.txtSMSSenderId.TabIndex = 6;
            this.txtSMSSenderId.Label = "SMS Sender Id";
            this.txtSMSSenderId.ShowLabel = true;
            this.txtSMSSenderId.RequiredField = false;
            this.txtSMSSenderId.NoProperCasing = true;
            // 
            // txtSMSAuthKey
            // 
            this.txtSMSAuthKey.Location = new System.Drawing.Point(20, 351);
            this.txtSMSAuthKey.Name = "txtSMSAuthKey";
            this.txtSMSAuthKey.Size = new System.Drawing.Size(440, 40);
            this.txtSMSAuthKey.TabIndex = 7;
            this.txtSMSAuthKey.Label = "SMS Auth Key";
            this.txtSMSAuthKey.ShowLabel = true;
            this.txtSMSAuthKey.RequiredField = false;
            this.txtSMSAuthKey.NoProperCasing = true;
            // 
            // txtSalesInvoice
            // 
            this.txtSalesInvoice.Location = new System.Drawing.Point(500, 15);
            this.txtSalesInvoice.Name = "txtSalesInvoice";
            this.txtSalesInvoice.Size = new System.Drawing.Size(440, 40);
            this.txtSalesInvoice.TabIndex = 8;
            this.txtSalesInvoice.Label = "Alert On Sales Invoice";
            this.txtSalesInvoice.ShowLabel = true;
            this.txtSalesInvoice.RequiredField = false;
            this.txtSalesInvoice.IsBooleanValue = true;
            // 
            // txtReceipt
            // 
            this.txtReceipt.Location = new System.Drawing.Point(500, 63);
            this.txtReceipt.Name = "txtReceipt";
            this.txtReceipt.Size = new System.Drawing.Size(440, 40);
            this.txtReceipt.TabIndex = 9;
            this.txtReceipt.Label = "Alert On Receipt";
            this.txtReceipt.ShowLabel = true;
            this.txtReceipt.RequiredField = false;
            this.txtReceipt.IsBooleanValue = true;
            // 
            // txtPayment
            // 
            this.txtPayment.Location = new System.Drawing.Point(500, 111);
            this.txtPayment.Name = "txtPayment";
            this.txtPayment.Size = new System.Drawing.Size(440, 40);
            this.txtPayment.TabIndex = 10;
            this.txtPayment.Label = "Alert On Payment";
            this.txtPayment.ShowLabel = true;
            this.txtPayment.RequiredField = false;
            this.txtPayment.IsBooleanValue = true;
            // 
            // txtAmountReceive
            // 
            this.txtAmountReceive.Location = new System.Drawing.Point(500, 159);
            this.txtAmountReceive.Name = "txtAmountReceive";
            this.txtAmountReceive.Size = new System.Drawing.Size(440, 40);
            this.txtAmountReceive.TabIndex = 11;
            this.txtAmountReceive.Label = "Alert On Amount Received";
            this.txtAmountReceive.ShowLabel = true;
            this.txtAmountReceive.RequiredField = false;
            this.txtAmountReceive.IsBooleanValue = true;
            // 
            // txtAmountDue
            // 
            this.txtAmountDue.Location = new System.Drawing.Point(500, 207);
            this.txtAmountDue.Name = "txtAmountDue";
            this.txtAmountDue.Size = new System.Drawing.Size(440, 40);
            this.txtAmountDue.TabIndex = 12;
            this.txtAmountDue.Label = "Alert On Amount Due";
            this.txtAmountDue.ShowLabel = true;
            this.txtAmountDue.RequiredField = false;
            this.txtAmountDue.IsBooleanValue = true;
            // 
            // txtRepaireReceive
            // 
            this.txtRepaireReceive.Location = new System.Drawing.Point(500, 255);
            this.txtRepaireReceive.Name = "txtRepaireReceive";
            this.txtRepaireReceive.Size = new System.Drawing.Size(440, 40);
            this.txtRepaireReceive.TabIndex = 13;
            this.txtRepaireReceive.Label = "Alert On Repair Received";
            this.txtRepaireReceive.ShowLabel = true;
            this.txtRepaireReceive.RequiredField = false;
            this.txtRepaireReceive.IsBooleanValue = true;
            // 
            // txtRepaireCompleted
            // 
            this.txtRepaireCompleted.Location = new System.Drawing.Point(500, 303);
            this.txtRepaireCompleted.Name = "txtRepaireCompleted";
            this.txtRepaireCompleted.Size = new System.Drawing.Size(440, 40);
            this.txtRepaireCompleted.TabIndex = 14;
            this.txtRepaireCompleted.Label = "Alert On Repair Completed";
            this.txtRepaireCompleted.ShowLabel = true;
            this.txtRepaireCompleted.RequiredField = false;
            this.txtRepaireCompleted.IsBooleanValue = true;
            // 
            // txtDailySummary
            // 
            this.txtDailySummary.Location = new System.Drawing.Point(500, 351);
            this.txtDailySummary.Name = "txtDailySummary";
            this.txtDailySummary.Size = new System.Drawing.Size(440, 40);
            this.txtDailySummary.TabIndex = 15;
            this.txtDailySummary.Label = "Daily Summary To Owner";
            this.txtDailySummary.ShowLabel = true;
            this.txtDailySummary.RequiredField = false;
            this.txtDailySummary.IsBooleanValue = true;
            // 
            // txtOwnerMobile
            // 
            this.txtOwnerMobile.Location = new System.Drawing.Point(500, 399);
            this.txtOwnerMobile.Name = "txtOwnerMobile";
            this.txtOwnerMobile.Size = new System.Drawing.Size(440, 40);
            this.txtOwnerMobile.TabIndex = 16;
            this.txtOwnerMobile.Label = "Owner Mobile";
            this.txtOwnerMobile.ShowLabel = true;
            this.txtOwnerMobile.RequiredField = false;
            this.txtOwnerMobile.IsNumericOnlyField = true;
            this.txtOwnerMobile.MaxLength = 15;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(500, 470);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(613, 470);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmAlertConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "frmAlertConfig";
            this.ClientSize = new System.Drawing.Size(980, 540);
            this.Text = "Alert Configuration";
            this.CancelButton = this.btnClose;
            this.Load += new System.EventHandler(this.frmAlertConfig_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAlertConfig_FormClosed);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.ctlGistTextBox txtEmailHost;
        private RenneLia.CustomControls.ctlGistTextBox txtEmailPort;
        private RenneLia.CustomControls.ctlGistTextBox txtEmailSSL;
        private RenneLia.CustomControls.ctlGistTextBox txtEmailUserId;
        private RenneLia.CustomControls.ctlGistTextBox txtEmailPassword;
        private RenneLia.CustomControls.ctlGistTextBox txtEmailSenderName;
        private RenneLia.CustomControls.ctlGistTextBox txtSMSSenderId;
        private RenneLia.CustomControls.ctlGistTextBox txtSMSAuthKey;
        private RenneLia.CustomControls.ctlGistTextBox txtSalesInvoice;
        private RenneLia.CustomControls.ctlGistTextBox txtReceipt;
        private RenneLia.CustomControls.ctlGistTextBox txtPayment;
        private RenneLia.CustomControls.ctlGistTextBox txtAmountReceive;
        private RenneLia.CustomControls.ctlGistTextBox txtAmountDue;
        private RenneLia.CustomControls.ctlGistTextBox txtRepaireReceive;
        private RenneLia.CustomControls.ctlGistTextBox txtRepaireCompleted;
        private RenneLia.CustomControls.ctlGistTextBox txtDailySummary;
        private RenneLia.CustomControls.ctlGistTextBox txtOwnerMobile;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
