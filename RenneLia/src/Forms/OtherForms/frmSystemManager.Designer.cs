namespace RenneLia.Forms.OtherForms
{
    partial class frmSystemManager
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSystemManager));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbStateMaster = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCurrencyMaster = new System.Windows.Forms.ToolStripButton();
            this.normalPanel1 = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 588);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbStateMaster,
            this.toolStripSeparator1,
            this.tsbCurrencyMaster});
            this.toolStrip1.Location = new System.Drawing.Point(1156, 40);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(99, 548);
            this.toolStrip1.TabIndex = 33;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbStateMaster
            // 
            this.tsbStateMaster.AutoToolTip = false;
            this.tsbStateMaster.BackColor = System.Drawing.SystemColors.Info;
            this.tsbStateMaster.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbStateMaster.Image = ((System.Drawing.Image)(resources.GetObject("tsbStateMaster.Image")));
            this.tsbStateMaster.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStateMaster.Name = "tsbStateMaster";
            this.tsbStateMaster.Size = new System.Drawing.Size(96, 19);
            this.tsbStateMaster.Text = "State Master";
            this.tsbStateMaster.Click += new System.EventHandler(this.tsbStateMaster_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(96, 6);
            // 
            // tsbCurrencyMaster
            // 
            this.tsbCurrencyMaster.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCurrencyMaster.Image = ((System.Drawing.Image)(resources.GetObject("tsbCurrencyMaster.Image")));
            this.tsbCurrencyMaster.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCurrencyMaster.Name = "tsbCurrencyMaster";
            this.tsbCurrencyMaster.Size = new System.Drawing.Size(96, 19);
            this.tsbCurrencyMaster.Text = "Currency Master";
            this.tsbCurrencyMaster.Click += new System.EventHandler(this.tsbCurrencyMaster_Click);
            // 
            // normalPanel1
            // 
            this.normalPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanel1.Location = new System.Drawing.Point(0, 40);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new System.Drawing.Size(1156, 548);
            this.normalPanel1.TabIndex = 34;
            // 
            // frmSystemManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Controls.Add(this.normalPanel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmSystemManager";
            this.Text = "System Data Manager";
            this.Title = "System Data Manager";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.toolStrip1, 0);
            this.Controls.SetChildIndex(this.normalPanel1, 0);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbStateMaster;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbCurrencyMaster;
        private RenneLia.CustomControls.NormalPanel normalPanel1;
    }
}
