namespace RenneLia.Forms.ReportForms.RegisterReports
{
    partial class frmSalesRegisterWOItem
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSalesRegisterWOItem));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSalesReturnRegister = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSalesRegisterWithItem = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPurchaseRegister = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 588);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 29);
            this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1255, 18);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 47);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 541);
            this.pnlMain.TabIndex = 35;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSalesReturnRegister,
            this.toolStripSeparator4,
            this.tsbSalesRegisterWithItem,
            this.toolStripSeparator1,
            this.tsbPurchaseRegister,
            this.toolStripSeparator9});
            this.toolStrip1.Location = new System.Drawing.Point(131, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(336, 25);
            this.toolStrip1.TabIndex = 37;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSalesReturnRegister
            // 
            this.tsbSalesReturnRegister.AutoToolTip = false;
            this.tsbSalesReturnRegister.BackColor = System.Drawing.SystemColors.Info;
            this.tsbSalesReturnRegister.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSalesReturnRegister.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsbSalesReturnRegister.Image = ((System.Drawing.Image)(resources.GetObject("tsbSalesReturnRegister.Image")));
            this.tsbSalesReturnRegister.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSalesReturnRegister.Name = "tsbSalesReturnRegister";
            this.tsbSalesReturnRegister.Size = new System.Drawing.Size(120, 22);
            this.tsbSalesReturnRegister.Text = "Sales Return Register";
            this.tsbSalesReturnRegister.Click += new System.EventHandler(this.tsbSalesReturnRegister_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSalesRegisterWithItem
            // 
            this.tsbSalesRegisterWithItem.AutoToolTip = false;
            this.tsbSalesRegisterWithItem.BackColor = System.Drawing.SystemColors.Info;
            this.tsbSalesRegisterWithItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSalesRegisterWithItem.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsbSalesRegisterWithItem.Image = ((System.Drawing.Image)(resources.GetObject("tsbSalesRegisterWithItem.Image")));
            this.tsbSalesRegisterWithItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSalesRegisterWithItem.Name = "tsbSalesRegisterWithItem";
            this.tsbSalesRegisterWithItem.Size = new System.Drawing.Size(82, 22);
            this.tsbSalesRegisterWithItem.Text = "Sales Register";
            this.tsbSalesRegisterWithItem.Click += new System.EventHandler(this.tsbSalesRegisterWithItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbPurchaseRegister
            // 
            this.tsbPurchaseRegister.AutoToolTip = false;
            this.tsbPurchaseRegister.BackColor = System.Drawing.SystemColors.Info;
            this.tsbPurchaseRegister.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPurchaseRegister.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsbPurchaseRegister.Image = ((System.Drawing.Image)(resources.GetObject("tsbPurchaseRegister.Image")));
            this.tsbPurchaseRegister.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPurchaseRegister.Name = "tsbPurchaseRegister";
            this.tsbPurchaseRegister.Size = new System.Drawing.Size(104, 22);
            this.tsbPurchaseRegister.Text = "Purchase Register";
            this.tsbPurchaseRegister.Click += new System.EventHandler(this.tsbPurchaseRegister_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // frmSalesRegisterWOItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmSalesRegisterWOItem";
            this.Text = "Sales Register W/o Items";
            this.Title = "Sales Register W/o Items";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosedCompleted += new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(this.frmAccountRegister_FormClosedCompleted);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbSalesReturnRegister;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbPurchaseRegister;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbSalesRegisterWithItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
