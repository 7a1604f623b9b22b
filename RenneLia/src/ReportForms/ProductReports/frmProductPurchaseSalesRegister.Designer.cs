namespace RenneLia.ReportForms.ProductReports
{
	partial class frmProductPurchaseSalesRegister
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
			this.lblAccountName = new RenneLia.CustomControls.BoldLabel();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.panelOpeningBalance.SuspendLayout();
			this.pnlHeaderTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Location = new System.Drawing.Point(0, 49);
			this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.splitContainer1.Size = new System.Drawing.Size(1258, 403);
			this.splitContainer1.SplitterDistance = 275;
			this.splitContainer1.SplitterWidth = 5;
			// 
			// panelOpeningBalance
			// 
			this.panelOpeningBalance.Controls.Add(this.lblAccountName);
			this.panelOpeningBalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panelOpeningBalance.Size = new System.Drawing.Size(1256, 27);
			// 
			// normalPanelFooter
			// 
			this.normalPanelFooter.Location = new System.Drawing.Point(0, 452);
			this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.normalPanelFooter.Size = new System.Drawing.Size(1258, 34);
			// 
			// pnlHeaderTitle
			// 
			this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 29);
			this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.pnlHeaderTitle.Size = new System.Drawing.Size(1258, 20);
			// 
			// lblHelp
			// 
			this.lblHelp.Location = new System.Drawing.Point(1003, 0);
			// 
			// lblAccountName
			// 
			this.lblAccountName.AutoSize = true;
			this.lblAccountName.Location = new System.Drawing.Point(12, 3);
			this.lblAccountName.Name = "lblAccountName";
			this.lblAccountName.Size = new System.Drawing.Size(34, 13);
			this.lblAccountName.TabIndex = 1;
			this.lblAccountName.Text = ".........";
			// 
			// frmProductPurchaseSalesRegister
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1258, 486);
			this.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
			this.Name = "frmProductPurchaseSalesRegister";
			this.Text = "Product Purchase/Sales Details";
			this.Title = "Product Purchase/Sales Details";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProductPurchaseSalesRegister_FormClosed);
			this.Load += new System.EventHandler(this.frmProductPurchaseSalesRegister_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProductPurchaseSalesRegister_KeyDown);
			this.splitContainer1.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.panelOpeningBalance.ResumeLayout(false);
			this.panelOpeningBalance.PerformLayout();
			this.pnlHeaderTitle.ResumeLayout(false);
			this.pnlHeaderTitle.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private RenneLia.CustomControls.BoldLabel lblAccountName;
	}
}
