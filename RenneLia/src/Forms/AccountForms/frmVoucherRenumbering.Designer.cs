namespace RenneLia.Forms.AccountForms
{
    partial class frmVoucherRenumbering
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
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 588);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 40);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 548);
            this.pnlMain.TabIndex = 33;
            // 
            // frmVoucherRenumbering
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmVoucherRenumbering";
            this.Text = "Voucher Renumbering";
            this.Title = "Voucher Renumbering";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosedCompleted += new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(this.frmVoucherRenumbering_FormClosedCompleted);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.ResumeLayout(false);
        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
    }
}
