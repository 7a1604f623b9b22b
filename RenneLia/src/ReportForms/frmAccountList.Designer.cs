using RenneLia.CoreControls.UserControls;

namespace RenneLia.ReportForms
{
    partial class frmAccountList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccountList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbMerge = new CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMark = new CustomToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDelete = new CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Location = new System.Drawing.Point(0, 599);
            this.pnlFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlFooter.Size = new System.Drawing.Size(1255, 25);
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 624);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 30);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 29);
            this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1255, 20);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbMerge,
            this.toolStripSeparator1,
            this.tsbMark,
            this.toolStripSeparator4,
            this.tsbDelete});
            this.toolStrip1.Location = new System.Drawing.Point(130, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(921, 25);
            this.toolStrip1.TabIndex = 40;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbMerge
            // 
            this.tsbMerge.AutoToolTip = false;
            this.tsbMerge.BackColor = System.Drawing.SystemColors.Info;
            this.tsbMerge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMerge.Image = ((System.Drawing.Image)(resources.GetObject("tsbMerge.Image")));
            this.tsbMerge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMerge.Name = "tsbMerge";
            this.tsbMerge.Size = new System.Drawing.Size(98, 22);
            this.tsbMerge.Text = "Merge Accounts";
            this.tsbMerge.Click += new System.EventHandler(this.tsbMerge_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbMark
            // 
            this.tsbMark.AutoToolTip = false;
            this.tsbMark.BackColor = System.Drawing.SystemColors.Info;
            this.tsbMark.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMark.Image = ((System.Drawing.Image)(resources.GetObject("tsbMark.Image")));
            this.tsbMark.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMark.Name = "tsbMark";
            this.tsbMark.Size = new System.Drawing.Size(38, 22);
            this.tsbMark.Text = "Mark";
            this.tsbMark.Click += new System.EventHandler(this.tsbMark_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbDelete
            // 
            this.tsbDelete.AutoToolTip = false;
            this.tsbDelete.BackColor = System.Drawing.SystemColors.Info;
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelete.Image")));
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(108, 22);
            this.tsbDelete.Text = "<-- Delete Marked";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // frmAccountList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
            this.Name = "frmAccountList";
            this.Text = "Account List";
            this.Title = "Account List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAccountList_FormClosed);
            this.Enter += new System.EventHandler(this.frmAccountList_Enter);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private CustomToolStripButton tsbMerge;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private CustomToolStripButton tsbMark;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private CustomToolStripButton tsbDelete;
    }
}
