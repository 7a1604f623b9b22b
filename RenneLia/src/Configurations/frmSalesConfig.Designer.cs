namespace RenneLia.Configurations
{
    partial class frmSalesConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RenneLia.CustomControls.NormalPanel pnlMain;
        private InventoryControls.SalesControls.ctlSalesConfig ctlSalesConfig1;
        private RenneLia.CoreControls.UserControls.CustomToolStrip customToolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbVoucherTypeConfig;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSalesConfig));
			this.pnlMain = new RenneLia.CustomControls.NormalPanel();
			this.tsbVoucherTypeConfig = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
			this.customToolStrip1 = new RenneLia.CoreControls.UserControls.CustomToolStrip();
			this.normalPanelFooter.SuspendLayout();
			this.customToolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// normalPanelFooter
			// 
			this.normalPanelFooter.Controls.Add(this.customToolStrip1);
			this.normalPanelFooter.Location = new System.Drawing.Point(0, 698);
			this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
			this.normalPanelFooter.Size = new System.Drawing.Size(1370, 51);
			this.normalPanelFooter.Controls.SetChildIndex(this.customToolStrip1, 0);
			// 
			// lblHelp
			// 
			this.lblHelp.Location = new System.Drawing.Point(941, 0);
			this.lblHelp.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			// 
			// pnlMain
			// 
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(0, 47);
			this.pnlMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(1370, 651);
			this.pnlMain.TabIndex = 34;
			// 
			// tsbVoucherTypeConfig
			// 
			this.tsbVoucherTypeConfig.AutoToolTip = false;
			this.tsbVoucherTypeConfig.BackColor = System.Drawing.SystemColors.Info;
			this.tsbVoucherTypeConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbVoucherTypeConfig.Image = ((System.Drawing.Image)(resources.GetObject("tsbVoucherTypeConfig.Image")));
			this.tsbVoucherTypeConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbVoucherTypeConfig.Name = "tsbVoucherTypeConfig";
			this.tsbVoucherTypeConfig.Size = new System.Drawing.Size(126, 22);
			this.tsbVoucherTypeConfig.Text = "Voucher Type Settings";
			this.tsbVoucherTypeConfig.Click += new System.EventHandler(this.tsbVoucherTypeConfig_Click);
			// 
			// customToolStrip1
			// 
			this.customToolStrip1.BackColor = System.Drawing.SystemColors.Info;
			this.customToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.customToolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.customToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbVoucherTypeConfig});
			this.customToolStrip1.Location = new System.Drawing.Point(32, 5);
			this.customToolStrip1.Name = "customToolStrip1";
			this.customToolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.customToolStrip1.Size = new System.Drawing.Size(140, 25);
			this.customToolStrip1.TabIndex = 42;
			this.customToolStrip1.Text = "customToolStrip1";
			// 
			// frmSalesConfig
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1370, 749);
			this.Controls.Add(this.pnlMain);
			this.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
			this.Name = "frmSalesConfig";
			this.Text = "Sales Configurations";
			this.Title = "Sales Configurations";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSalesConfig_FormClosed);
			this.Controls.SetChildIndex(this.normalPanelFooter, 0);
			this.Controls.SetChildIndex(this.pnlMain, 0);
			this.normalPanelFooter.ResumeLayout(false);
			this.normalPanelFooter.PerformLayout();
			this.customToolStrip1.ResumeLayout(false);
			this.customToolStrip1.PerformLayout();
			this.ResumeLayout(false);

        }

        #endregion

    }
}
