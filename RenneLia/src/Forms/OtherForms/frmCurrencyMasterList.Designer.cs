namespace RenneLia.Forms.OtherForms
{
    partial class frmCurrencyMasterList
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
            this.SuspendLayout();
            // 
            // frmCurrencyMasterList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Name = "frmCurrencyMasterList";
            this.Text = "Currency List";
            Title = "Currency List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCurrencyMasterList_FormClosed);
            this.Enter += new System.EventHandler(this.frmCurrencyMasterList_Enter);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
