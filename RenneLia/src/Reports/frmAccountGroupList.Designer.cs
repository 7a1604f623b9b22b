namespace RenneLia.Reports
{
    partial class frmAccountGroupList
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmAccountGroupList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Name = "frmAccountGroupList";
            this.Text = "Account Group List";
            this.Title = "List of Account Groups";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAccountGroupReport_FormClosed);
            this.Load += new System.EventHandler(this.frmAccountGroupReport_Load);
            this.Enter += new System.EventHandler(this.frmAccountGroupList_Enter);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
