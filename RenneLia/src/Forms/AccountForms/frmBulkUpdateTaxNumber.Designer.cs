namespace RenneLia.Forms.AccountForms
{
    partial class frmBulkUpdateTaxNumber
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBulkUpdateTaxNumber));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNewDebtor = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnNewCreditor = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 906);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(9, 11, 9, 11);
            this.normalPanelFooter.Size = new System.Drawing.Size(1882, 48);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(1198, 0);
            this.lblHelp.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 84);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1882, 822);
            this.pnlMain.TabIndex = 33;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewDebtor,
            this.toolStripSeparator1,
            this.btnNewCreditor});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip1.Size = new System.Drawing.Size(1720, 34);
            this.toolStrip1.TabIndex = 33;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnNewDebtor
            // 
            this.btnNewDebtor.AutoToolTip = false;
            this.btnNewDebtor.BackColor = System.Drawing.SystemColors.Info;
            this.btnNewDebtor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnNewDebtor.Image = ((System.Drawing.Image)(resources.GetObject("btnNewDebtor.Image")));
            this.btnNewDebtor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewDebtor.Name = "btnNewDebtor";
            this.btnNewDebtor.Size = new System.Drawing.Size(187, 29);
            this.btnNewDebtor.Text = "New Debtors (Buyers)";
            this.btnNewDebtor.Click += new System.EventHandler(this.btnNewDebtor_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 34);
            // 
            // btnNewCreditor
            // 
            this.btnNewCreditor.AutoToolTip = false;
            this.btnNewCreditor.BackColor = System.Drawing.SystemColors.Info;
            this.btnNewCreditor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnNewCreditor.Image = ((System.Drawing.Image)(resources.GetObject("btnNewCreditor.Image")));
            this.btnNewCreditor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewCreditor.Name = "btnNewCreditor";
            this.btnNewCreditor.Size = new System.Drawing.Size(216, 29);
            this.btnNewCreditor.Text = "New Creditors (Suppliers)";
            this.btnNewCreditor.Click += new System.EventHandler(this.btnNewCredtor_Click);
            // 
            // frmBulkUpdateTaxNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1882, 954);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(27, 32, 27, 32);
            this.Name = "frmBulkUpdateTaxNumber";
            this.Text = "Bulk Update GSTIN/Tax Number";
            this.Title = "Bulk Update GSTIN/Tax Number";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBulkUpdateTaxNumber_FormClosed);
            this.Load += new System.EventHandler(this.frmBulkUpdateTaxNumber_Load);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton btnNewDebtor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton btnNewCreditor;
    }
}
