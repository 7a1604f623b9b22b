namespace RenneLia.Configurations
{
    partial class frmReturnConfigBase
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
            this.txtWarnOnNegativeStock = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtUseCRDR = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtEnableAccountSelection = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDefaultAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDefaultDiscountAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDefaultRoundOffAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.txtWarnOnNegativeStock);
            this.pnlMain.Controls.Add(this.txtUseCRDR);
            this.pnlMain.Controls.Add(this.txtEnableAccountSelection);
            this.pnlMain.Controls.Add(this.txtDefaultAccount);
            this.pnlMain.Controls.Add(this.txtDefaultDiscountAccount);
            this.pnlMain.Controls.Add(this.txtDefaultRoundOffAccount);
            this.pnlMain.Controls.Add(this.btnSave);
            this.pnlMain.Controls.Add(this.btnClose);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.TabIndex = 0;
            // 
            // txtWarnOnNegativeStock
            // 
            this.txtWarnOnNegativeStock.Location = new System.Drawing.Point(20, 15);
            this.txtWarnOnNegativeStock.Name = "txtWarnOnNegativeStock";
            this.txtWarnOnNegativeStock.Size = new System.Drawing.Size(440, 38);
            this.txtWarnOnNegativeStock.TabIndex = 0;
            this.txtWarnOnNegativeStock.Label = "Warn On Negative Stock";
            this.txtWarnOnNegativeStock.ShowLabel = true;
            this.txtWarnOnNegativeStock.RequiredField = false;
            this.txtWarnOnNegativeStock.IsBooleanValue = true;
            this.txtWarnOnNegativeStock.IsFirstObject = true;
            // 
            // txtUseCRDR
            // 
            this.txtUseCRDR.Location = new System.Drawing.Point(20, 60);
            this.txtUseCRDR.Name = "txtUseCRDR";
            this.txtUseCRDR.Size = new System.Drawing.Size(440, 38);
            this.txtUseCRDR.TabIndex = 1;
            this.txtUseCRDR.Label = "Use Cr / Dr";
            this.txtUseCRDR.ShowLabel = true;
            this.txtUseCRDR.RequiredField = false;
            this.txtUseCRDR.IsBooleanValue = true;
            // 
            // txtEnableAccountSelection
            // 
            this.txtEnableAccountSelection.Location = new System.Drawing.Point(20, 105);
            this.txtEnableAccountSelection.Name = "txtEnableAccountSelection";
            this.txtEnableAccountSelection.Size = new System.Drawing.Size(440, 38);
            this.txtEnableAccountSelection.TabIndex = 2;
            this.txtEnableAccountSelection.Label = "Enable Account Selection";
            this.txtEnableAccountSelection.ShowLabel = true;
            this.txtEnableAccountSelection.RequiredField = false;
            this.txtEnableAccountSelection.IsBooleanValue = true;
            // 
            // txtDefaultAccount
            // 
            this.txtDefaultAccount.Location = new System.Drawing.Point(20, 150);
            this.txtDefaultAccount.Name = "txtDefaultAccount";
            this.txtDefaultAccount.Size = new System.Drawing.Size(440, 40);
            this.txtDefaultAccount.TabIndex = 3;
            this.txtDefaultAccount.ShowLabel = true;
            this.txtDefaultAccount.RequiredField = true;
            this.txtDefaultAccount.ListviewOnFocus = true;
            this.txtDefaultAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.LIST_SEARCH;
            // 
            // txtDefaultDiscountAccount
            // 
            this.txtDefaultDiscountAccount.Location = new System.Drawing.Point(20, 202);
            this.txtDefaultDiscountAccount.Name = "txtDefaultDiscountAccount";
            this.txtDefaultDiscountAccount.Size = new System.Drawing.Size(440, 40);
            this.txtDefaultDiscountAccount.TabIndex = 4;
            this.txtDefaultDiscountAccount.Label = "Default Discount Account";
            this.txtDefaultDiscountAccount.ShowLabel = true;
            this.txtDefaultDiscountAccount.RequiredField = true;
            this.txtDefaultDiscountAccount.ListviewOnFocus = true;
            this.txtDefaultDiscountAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.LIST_SEARCH;
            // 
            // txtDefaultRoundOffAccount
            // 
            this.txtDefaultRoundOffAccount.Location = new System.Drawing.Point(20, 254);
            this.txtDefaultRoundOffAccount.Name = "txtDefaultRoundOffAccount";
            this.txtDefaultRoundOffAccount.Size = new System.Drawing.Size(440, 40);
            this.txtDefaultRoundOffAccount.TabIndex = 5;
            this.txtDefaultRoundOffAccount.Label = "Default Round Off Account";
            this.txtDefaultRoundOffAccount.ShowLabel = true;
            this.txtDefaultRoundOffAccount.RequiredField = true;
            this.txtDefaultRoundOffAccount.ListviewOnFocus = true;
            this.txtDefaultRoundOffAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.LIST_SEARCH;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(250, 326);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(363, 326);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmReturnConfigBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "frmReturnConfigBase";
            this.ClientSize = new System.Drawing.Size(520, 396);
            this.CancelButton = this.btnClose;
            this.Load += new System.EventHandler(this.frmReturnConfigBase_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmReturnConfigBase_FormClosed);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected RenneLia.CustomControls.NormalPanel pnlMain;
        protected RenneLia.CustomControls.ctlGistTextBox txtWarnOnNegativeStock;
        protected RenneLia.CustomControls.ctlGistTextBox txtUseCRDR;
        protected RenneLia.CustomControls.ctlGistTextBox txtEnableAccountSelection;
        protected RenneLia.CustomControls.ctlGistTextBox txtDefaultAccount;
        protected RenneLia.CustomControls.ctlGistTextBox txtDefaultDiscountAccount;
        protected RenneLia.CustomControls.ctlGistTextBox txtDefaultRoundOffAccount;
        protected RenneLia.CustomControls.SaveButton btnSave;
        protected RenneLia.CustomControls.CloseButton btnClose;
    }
}
