namespace RenneLia.ReportForms.Lists
{
    partial class frmPurchaseList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPurchaseList));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbMonthlySummary = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDefaultSuppliers = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 622);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1255, 18);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 39);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 583);
            this.pnlMain.TabIndex = 36;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbMonthlySummary,
            this.toolStripSeparator1,
            this.tsbDefaultSuppliers});
            this.toolStrip1.Location = new System.Drawing.Point(125, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(931, 25);
            this.toolStrip1.TabIndex = 37;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbMonthlySummary
            // 
            this.tsbMonthlySummary.AutoToolTip = false;
            this.tsbMonthlySummary.BackColor = System.Drawing.SystemColors.Info;
            this.tsbMonthlySummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMonthlySummary.Image = ((System.Drawing.Image)(resources.GetObject("tsbMonthlySummary.Image")));
            this.tsbMonthlySummary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMonthlySummary.Name = "tsbMonthlySummary";
            this.tsbMonthlySummary.Size = new System.Drawing.Size(161, 22);
            this.tsbMonthlySummary.Text = "Monthly Purchase Summary";
            this.tsbMonthlySummary.Click += new System.EventHandler(this.tsbMonthlySummary_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbDefaultSuppliers
            // 
            this.tsbDefaultSuppliers.AutoToolTip = false;
            this.tsbDefaultSuppliers.BackColor = System.Drawing.SystemColors.Info;
            this.tsbDefaultSuppliers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDefaultSuppliers.Image = ((System.Drawing.Image)(resources.GetObject("tsbDefaultSuppliers.Image")));
            this.tsbDefaultSuppliers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDefaultSuppliers.Name = "tsbDefaultSuppliers";
            this.tsbDefaultSuppliers.Size = new System.Drawing.Size(110, 22);
            this.tsbDefaultSuppliers.Text = "Defaulter Suppliers";
            this.tsbDefaultSuppliers.Click += new System.EventHandler(this.tsbDefaultSuppliers_Click);
            // 
            // frmPurchaseList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmPurchaseList";
            this.Text = "Purchase List";
            this.Title = "Purchase List";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPurchaseList_FormClosed);
            this.Load += new System.EventHandler(this.frmPurchaseList_Load);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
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
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbMonthlySummary;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbDefaultSuppliers;
    }
}
