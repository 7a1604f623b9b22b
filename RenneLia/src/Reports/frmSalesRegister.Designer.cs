namespace RenneLia.Reports
{
    partial class frmSalesRegister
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSalesRegister));
            this.boldLabel2 = new RenneLia.CustomControls.BoldLabel();
            this.lblTotalAmount = new RenneLia.CustomControls.BoldLabel();
            this.tsbSalesReturnRegister = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPurchaseRegister = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSalesRegisterWOItem = new System.Windows.Forms.ToolStripButton();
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
            // 
            // boldLabel2
            // 
            this.boldLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.boldLabel2.AutoSize = true;
            this.boldLabel2.Location = new System.Drawing.Point(954, 3);
            this.boldLabel2.Name = "boldLabel2";
            this.boldLabel2.Size = new System.Drawing.Size(34, 13);
            this.boldLabel2.TabIndex = 0;
            this.boldLabel2.Text = "Total:";
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalAmount.AutoSize = true;
            this.lblTotalAmount.Location = new System.Drawing.Point(1022, 3);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Size = new System.Drawing.Size(28, 13);
            this.lblTotalAmount.TabIndex = 1;
            this.lblTotalAmount.Text = "0.00";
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
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSalesReturnRegister,
            this.toolStripSeparator4,
            this.tsbPurchaseRegister,
            this.toolStripSeparator9,
            this.tsbSalesRegisterWOItem});
            this.toolStrip1.Location = new System.Drawing.Point(131, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(416, 25);
            this.toolStrip1.TabIndex = 36;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSalesRegisterWOItem
            // 
            this.tsbSalesRegisterWOItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSalesRegisterWOItem.Image = ((System.Drawing.Image)(resources.GetObject("tsbSalesRegisterWOItem.Image")));
            this.tsbSalesRegisterWOItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSalesRegisterWOItem.Name = "tsbSalesRegisterWOItem";
            this.tsbSalesRegisterWOItem.Size = new System.Drawing.Size(137, 22);
            this.tsbSalesRegisterWOItem.Text = "Sales Register W/O Item";
            this.tsbSalesRegisterWOItem.Click += new System.EventHandler(this.tsbSalesRegisterWOItem_Click);
            // 
            // frmSalesRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmSalesRegister";
            this.Text = "Sales Register";
            this.Title = "Sales Register";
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
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbPurchaseRegister;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton tsbSalesRegisterWOItem;
    }
}
