namespace RenneLia.Forms.BaseForms
{
    partial class BaseCustomForm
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
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 906);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(9, 11, 9, 11);
            this.normalPanelFooter.Size = new System.Drawing.Size(1882, 48);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(1255, 0);
            this.lblHelp.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            // 
            // BaseCustomForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1882, 954);
            this.Margin = new System.Windows.Forms.Padding(16, 23, 16, 23);
            this.Name = "BaseCustomForm";
            this.Text = "BaseCustomForm";
            this.Load += new System.EventHandler(this.BaseCustomForm_Load);
            this.ResumeLayout(false);
        }
    }
}
