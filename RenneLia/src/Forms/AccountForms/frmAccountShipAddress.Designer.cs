namespace RenneLia.Forms.AccountForms
{
    partial class frmAccountShipAddress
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
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 543);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.normalPanelFooter.Size = new System.Drawing.Size(1379, 67);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(695, 0);
            this.lblHelp.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 84);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1379, 459);
            this.pnlMain.TabIndex = 33;
            // 
            // frmAccountShipAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1379, 610);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(18, 21, 18, 21);
            this.Name = "frmAccountShipAddress";
            this.Text = "Shipping Address";
            this.Title = "Shipping Address";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.ResumeLayout(false);
        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
    }
}
