namespace RenneLia.ReportForms
{
    partial class frmBOMList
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
            // frmBOMList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1064, 418);
            this.Name = "frmBOMList";
            this.Text = "List Bill of Materials";
            this.Title = "List Bill of Materials";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBOMList_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
