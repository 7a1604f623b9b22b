namespace RenneLia.Reports
{
    partial class frmPurchaseRegister
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPurchaseRegister));
            this.boldLabel2 = new RenneLia.CustomControls.BoldLabel();
            this.lblTotalAmount = new RenneLia.CustomControls.BoldLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSalesReturnRegister = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPurchaseRegisterWOItem = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSalesRegister = new System.Windows.Forms.ToolStripButton();
            this.pnlFooter.SuspendLayout();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.lblTotalAmount);
            this.pnlFooter.Controls.Add(this.boldLabel2);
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
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1255, 23);
            // 
            // boldLabel2
            // 
            this.boldLabel2.AutoSize = true;
            this.boldLabel2.Location = new System.Drawing.Point(596, 4);
            this.boldLabel2.Name = "boldLabel2";
            this.boldLabel2.Size = new System.Drawing.Size(34, 13);
            this.boldLabel2.TabIndex = 0;
            this.boldLabel2.Text = "Total:";
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.AutoSize = true;
            this.lblTotalAmount.Location = new System.Drawing.Point(664, 4);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Size = new System.Drawing.Size(28, 13);
            this.lblTotalAmount.TabIndex = 1;
            this.lblTotalAmount.Text = "0.00";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSalesReturnRegister,
            this.toolStripSeparator4,
            this.tsbPurchaseRegisterWOItem,
            this.toolStripSeparator9,
            this.tsbSalesRegister});
            this.toolStrip1.Location = new System.Drawing.Point(135, 1);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(416, 25);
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
            // tsbPurchaseRegisterWOItem
            // 
            this.tsbPurchaseRegisterWOItem.AutoToolTip = false;
            this.tsbPurchaseRegisterWOItem.BackColor = System.Drawing.SystemColors.Info;
            this.tsbPurchaseRegisterWOItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPurchaseRegisterWOItem.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tsbPurchaseRegisterWOItem.Image = ((System.Drawing.Image)(resources.GetObject("tsbPurchaseRegisterWOItem.Image")));
            this.tsbPurchaseRegisterWOItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPurchaseRegisterWOItem.Name = "tsbPurchaseRegisterWOItem";
            this.tsbPurchaseRegisterWOItem.Size = new System.Drawing.Size(159, 22);
            this.tsbPurchaseRegisterWOItem.Text = "Purchase Register W/O Item";
            this.tsbPurchaseRegisterWOItem.Click += new System.EventHandler(this.tsbPurchaseRegisterWOItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSalesRegister
            // 
            this.tsbSalesRegister.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSalesRegister.Image = ((System.Drawing.Image)(resources.GetObject("tsbSalesRegister.Image")));
            this.tsbSalesRegister.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSalesRegister.Name = "tsbSalesRegister";
            this.tsbSalesRegister.Size = new System.Drawing.Size(82, 22);
            this.tsbSalesRegister.Text = "Sales Register";
            this.tsbSalesRegister.ToolTipText = "Sales Register";
            this.tsbSalesRegister.Click += new System.EventHandler(this.tsbSalesRegister_Click);
            // 
            // frmPurchaseRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmPurchaseRegister";
            this.Text = "Purchase Register";
            this.Title = "Purchase Register";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmReport_FormClosed);
            this.Load += new System.EventHandler(this.frmReport_Load);
            this.Enter += new System.EventHandler(this.frmReportList_Enter);
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.BoldLabel lblTotalAmount;
        private RenneLia.CustomControls.BoldLabel boldLabel2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbSalesReturnRegister;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbPurchaseRegisterWOItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton tsbSalesRegister;
    }
}
