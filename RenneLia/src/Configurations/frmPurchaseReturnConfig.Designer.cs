namespace RenneLia.PurchaseReturnConfig.Configurations
{
    partial class frmPurchaseReturnConfig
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
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDefaultAccount
            // 
            this.txtDefaultAccount.Label = "Default Purchase Return Account";
            // 
            // frmPurchaseReturnConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmPurchaseReturnConfig";
            this.ClientSize = new System.Drawing.Size(520, 396);
            this.Text = "Purchase Return Configuration";
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
