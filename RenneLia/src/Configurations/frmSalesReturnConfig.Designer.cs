namespace RenneLia.SalesReturnConfig.Configurations
{
    partial class frmSalesReturnConfig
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
            this.txtSkipDateInput = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.txtSkipDateInput);
            // 
            // txtSkipDateInput
            // 
            this.txtSkipDateInput.Location = new System.Drawing.Point(20, 150);
            this.txtSkipDateInput.Name = "txtSkipDateInput";
            this.txtSkipDateInput.Size = new System.Drawing.Size(440, 38);
            this.txtSkipDateInput.TabIndex = 3;
            this.txtSkipDateInput.Label = "Skip Date Input";
            this.txtSkipDateInput.ShowLabel = true;
            this.txtSkipDateInput.RequiredField = false;
            this.txtSkipDateInput.IsBooleanValue = true;
            // 
            // txtDefaultAccount
            // 
            this.txtDefaultAccount.Location = new System.Drawing.Point(20, 195);
            this.txtDefaultAccount.TabIndex = 4;
            this.txtDefaultAccount.Label = "Default Sales Return Account";
            // 
            // txtDefaultDiscountAccount
            // 
            this.txtDefaultDiscountAccount.Location = new System.Drawing.Point(20, 247);
            this.txtDefaultDiscountAccount.TabIndex = 5;
            // 
            // txtDefaultRoundOffAccount
            // 
            this.txtDefaultRoundOffAccount.Location = new System.Drawing.Point(20, 299);
            this.txtDefaultRoundOffAccount.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(250, 371);
            this.btnSave.TabIndex = 7;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(363, 371);
            this.btnClose.TabIndex = 8;
            // 
            // frmSalesReturnConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmSalesReturnConfig";
            this.ClientSize = new System.Drawing.Size(520, 441);
            this.Text = "Sales Return Configuration";
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.ctlGistTextBox txtSkipDateInput;
    }
}
