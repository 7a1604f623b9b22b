namespace RenneLia.AccountForms
{
    partial class frmAccountGroup
    {
        private System.ComponentModel.IContainer components = null;

        private RenneLia.CustomControls.NormalPanel normalPanelMain;
        private RenneLia.CoreControls.UserControls.CustomToolStrip customToolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbNewGroup;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccountGroup));
            this.normalPanelMain = new RenneLia.CustomControls.NormalPanel();
            this.customToolStrip1 = new RenneLia.CoreControls.UserControls.CustomToolStrip();
            this.tsbNewGroup = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.customToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.customToolStrip1);
            this.normalPanelFooter.Controls.SetChildIndex(this.customToolStrip1, 0);
            // 
            // normalPanelMain
            // 
            this.normalPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanelMain.Location = new System.Drawing.Point(0, 42);
            this.normalPanelMain.Name = "normalPanelMain";
            this.normalPanelMain.Size = new System.Drawing.Size(1255, 578);
            this.normalPanelMain.TabIndex = 0;
            // 
            // customToolStrip1
            // 
            this.customToolStrip1.BackColor = System.Drawing.SystemColors.Info;
            this.customToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.customToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNewGroup});
            this.customToolStrip1.Location = new System.Drawing.Point(23, 2);
            this.customToolStrip1.Name = "customToolStrip1";
            this.customToolStrip1.Size = new System.Drawing.Size(114, 25);
            this.customToolStrip1.TabIndex = 33;
            this.customToolStrip1.Text = "customToolStrip1";
            // 
            // tsbNewGroup
            // 
            this.tsbNewGroup.AutoToolTip = false;
            this.tsbNewGroup.BackColor = System.Drawing.SystemColors.Info;
            this.tsbNewGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNewGroup.Image = ((System.Drawing.Image)(resources.GetObject("tsbNewGroup.Image")));
            this.tsbNewGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNewGroup.Name = "tsbNewGroup";
            this.tsbNewGroup.Size = new System.Drawing.Size(71, 22);
            this.tsbNewGroup.Text = "New Group";
            this.tsbNewGroup.Click += new System.EventHandler(this.tsbNewGroup_Click);
            // 
            // frmAccountGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanClear = true;
            this.CanDelete = true;
            this.CanList = true;
            this.CanSearch = true;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.normalPanelMain);
            this.Name = "frmAccountGroup";
            this.Text = "Account Group";
            this.Title = "Account Group";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAccountGroup_FormClosed);
            this.Load += new System.EventHandler(this.frmAccountGroup_Load);
            this.Enter += new System.EventHandler(this.frmAccountGroup_Enter);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.normalPanelMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.customToolStrip1.ResumeLayout(false);
            this.customToolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
