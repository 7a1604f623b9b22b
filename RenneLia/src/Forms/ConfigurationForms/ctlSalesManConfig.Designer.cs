namespace RenneLia.Forms.MasterForms
{
    partial class ctlSalesManConfig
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.txtEnableForSales = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtEnableForPurchase = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtEnableForPaymentReceipt = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // txtEnableForSales
            // 
            this.txtEnableForSales.Location = new System.Drawing.Point(20, 20);
            this.txtEnableForSales.Name = "txtEnableForSales";
            this.txtEnableForSales.Size = new System.Drawing.Size(440, 40);
            this.txtEnableForSales.TabIndex = 0;
            this.txtEnableForSales.Label = "Salesman In Sales";
            this.txtEnableForSales.ShowLabel = true;
            this.txtEnableForSales.RequiredField = false;
            this.txtEnableForSales.IsBooleanValue = true;
            this.txtEnableForSales.IsFirstObject = true;
            // 
            // txtEnableForPurchase
            // 
            this.txtEnableForPurchase.Location = new System.Drawing.Point(20, 70);
            this.txtEnableForPurchase.Name = "txtEnableForPurchase";
            this.txtEnableForPurchase.Size = new System.Drawing.Size(440, 40);
            this.txtEnableForPurchase.TabIndex = 1;
            this.txtEnableForPurchase.Label = "Salesman In Purchase";
            this.txtEnableForPurchase.ShowLabel = true;
            this.txtEnableForPurchase.RequiredField = false;
            this.txtEnableForPurchase.IsBooleanValue = true;
            // 
            // txtEnableForPaymentReceipt
            // 
            this.txtEnableForPaymentReceipt.Location = new System.Drawing.Point(20, 120);
            this.txtEnableForPaymentReceipt.Name = "txtEnableForPaymentReceipt";
            this.txtEnableForPaymentReceipt.Size = new System.Drawing.Size(440, 40);
            this.txtEnableForPaymentReceipt.TabIndex = 2;
            this.txtEnableForPaymentReceipt.Label = "Salesman In Payment / Receipt";
            this.txtEnableForPaymentReceipt.ShowLabel = true;
            this.txtEnableForPaymentReceipt.RequiredField = false;
            this.txtEnableForPaymentReceipt.IsBooleanValue = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(250, 190);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(363, 190);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlSalesManConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtEnableForSales);
            this.Controls.Add(this.txtEnableForPurchase);
            this.Controls.Add(this.txtEnableForPaymentReceipt);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Name = "ctlSalesManConfig";
            this.Size = new System.Drawing.Size(900, 400);
            this.Load += new System.EventHandler(this.ctlSalesManConfig_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.ctlGistTextBox txtEnableForSales;
        private RenneLia.CustomControls.ctlGistTextBox txtEnableForPurchase;
        private RenneLia.CustomControls.ctlGistTextBox txtEnableForPaymentReceipt;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
