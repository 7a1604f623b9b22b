namespace RenneLia.Forms.ReportForms.RegisterReports
{
    partial class frmProductPartySalesPurSummary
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
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.lblProductName = new RenneLia.CustomControls.BoldLabel();
            this.chkIncludePurchase = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelOpeningBalance.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 38);
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pnlMain);
            this.splitContainer1.Size = new System.Drawing.Size(1255, 552);
            this.splitContainer1.SplitterDistance = 378;
            // 
            // panelOpeningBalance
            // 
            this.panelOpeningBalance.Controls.Add(this.chkIncludePurchase);
            this.panelOpeningBalance.Controls.Add(this.lblProductName);
            this.panelOpeningBalance.Size = new System.Drawing.Size(1253, 26);
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 590);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 30);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1255, 17);
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1253, 376);
            this.pnlMain.TabIndex = 36;
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Location = new System.Drawing.Point(12, 3);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(163, 13);
            this.lblProductName.TabIndex = 1;
            this.lblProductName.Text = "All Products [F6 - Select Product]";
            // 
            // chkIncludePurchase
            // 
            this.chkIncludePurchase.AutoSize = true;
            this.chkIncludePurchase.Checked = true;
            this.chkIncludePurchase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIncludePurchase.Location = new System.Drawing.Point(476, 3);
            this.chkIncludePurchase.Name = "chkIncludePurchase";
            this.chkIncludePurchase.Size = new System.Drawing.Size(109, 17);
            this.chkIncludePurchase.TabIndex = 2;
            this.chkIncludePurchase.Text = "Include Purchase";
            this.chkIncludePurchase.UseVisualStyleBackColor = true;
            this.chkIncludePurchase.CheckedChanged += new System.EventHandler(this.chkIncludePurchase_CheckedChanged);
            // 
            // frmProductPartySalesPurSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Name = "frmProductPartySalesPurSummary";
            this.Text = "Product and Party Wise Purchase/Sales Summary";
            this.Title = "Product and Party Wise Purchase/Sales Summary";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosedCompleted += new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(this.frmProductSalesPurDailySummary_FormClosedCompleted);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProductSalesPurDailySummary_KeyDown);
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

        private global::RenneLia.CustomControls.NormalPanel pnlMain;
        private global::RenneLia.CustomControls.BoldLabel lblProductName;
        private System.Windows.Forms.CheckBox chkIncludePurchase;
    }
}
