namespace RenneLia.ReportForms
{
    partial class frmUserList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbPermissions;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbPermissions = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Location = new System.Drawing.Point(0, 890);
            this.pnlFooter.Margin = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.pnlFooter.Size = new System.Drawing.Size(1924, 53);
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 943);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.normalPanelFooter.Size = new System.Drawing.Size(1924, 63);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 69);
            this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1924, 35);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(1526, 0);
            this.lblHelp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPermissions});
            this.toolStrip1.Location = new System.Drawing.Point(179, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip1.Size = new System.Drawing.Size(1466, 38);
            this.toolStrip1.TabIndex = 37;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbPermissions
            // 
            this.tsbPermissions.AutoToolTip = false;
            this.tsbPermissions.BackColor = System.Drawing.SystemColors.Info;
            this.tsbPermissions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPermissions.Image = ((System.Drawing.Image)(resources.GetObject("tsbPermissions.Image")));
            this.tsbPermissions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPermissions.Name = "tsbPermissions";
            this.tsbPermissions.Size = new System.Drawing.Size(178, 33);
            this.tsbPermissions.Text = "Manage Permissions";
            this.tsbPermissions.Click += new System.EventHandler(this.tsbPermissions_Click);
            // 
            // frmUserList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1924, 1006);
            this.Margin = new System.Windows.Forms.Padding(17, 23, 17, 23);
            this.Name = "frmUserList";
            this.Text = "User List";
            Title = "User List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmUserList_FormClosed);
            this.Enter += new System.EventHandler(this.frmUserList_Enter);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
