namespace RenneLia.ReportForms.FinancialReports
{
    partial class frmBalanceSheet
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
            this.components = new System.ComponentModel.Container();
            this.pnlBody = new RenneLia.CustomControls.NormalPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.normalPanel4 = new RenneLia.CustomControls.NormalPanel();
            this.boldLabel4 = new RenneLia.CustomControls.BoldLabel();
            this.lblLiabilityTotal = new RenneLia.CustomControls.BoldLabel();
            this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
            this.boldLabel2 = new RenneLia.CustomControls.BoldLabel();
            this.lblLiabilityDate = new RenneLia.CustomControls.BoldLabel();
            this.normalPanel5 = new RenneLia.CustomControls.NormalPanel();
            this.boldLabel5 = new RenneLia.CustomControls.BoldLabel();
            this.lblAssetTotal = new RenneLia.CustomControls.BoldLabel();
            this.normalPanel3 = new RenneLia.CustomControls.NormalPanel();
            this.boldLabel3 = new RenneLia.CustomControls.BoldLabel();
            this.lblAssetDate = new RenneLia.CustomControls.BoldLabel();
            this.lblClosingStockMethod = new RenneLia.CustomControls.BoldLabel();
            this.menuClosingMethod = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.normalPanelAccountDetail = new RenneLia.CustomControls.NormalPanel();
            this.gistTreeview1 = new RenneLia.CustomControls.GistTreeview();
            this.lblClosingStockDetail = new RenneLia.CustomControls.BoldLabel();
            this.lblMismatchEntries = new RenneLia.CustomControls.BoldLabel();
            this.normalPanelFooter.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.normalPanel4.SuspendLayout();
            this.normalPanel2.SuspendLayout();
            this.normalPanel5.SuspendLayout();
            this.normalPanel3.SuspendLayout();
            this.normalPanelAccountDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.lblMismatchEntries);
            this.normalPanelFooter.Controls.Add(this.lblClosingStockDetail);
            this.normalPanelFooter.Controls.Add(this.lblClosingStockMethod);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 458);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1240, 34);
            this.normalPanelFooter.Controls.SetChildIndex(this.lblClosingStockMethod, 0);
            this.normalPanelFooter.Controls.SetChildIndex(this.lblClosingStockDetail, 0);
            this.normalPanelFooter.Controls.SetChildIndex(this.lblMismatchEntries, 0);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1240, 20);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(985, 0);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.splitContainer1);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 41);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1240, 263);
            this.pnlBody.TabIndex = 35;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.normalPanel4);
            this.splitContainer1.Panel1.Controls.Add(this.normalPanel2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.normalPanel5);
            this.splitContainer1.Panel2.Controls.Add(this.normalPanel3);
            this.splitContainer1.Size = new System.Drawing.Size(1240, 263);
            this.splitContainer1.SplitterDistance = 616;
            this.splitContainer1.TabIndex = 0;
            // 
            // normalPanel4
            // 
            this.normalPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel4.Controls.Add(this.boldLabel4);
            this.normalPanel4.Controls.Add(this.lblLiabilityTotal);
            this.normalPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel4.Location = new System.Drawing.Point(0, 232);
            this.normalPanel4.Name = "normalPanel4";
            this.normalPanel4.Size = new System.Drawing.Size(616, 31);
            this.normalPanel4.TabIndex = 2;
            // 
            // boldLabel4
            // 
            this.boldLabel4.AutoSize = true;
            this.boldLabel4.Location = new System.Drawing.Point(12, 7);
            this.boldLabel4.Name = "boldLabel4";
            this.boldLabel4.Size = new System.Drawing.Size(31, 13);
            this.boldLabel4.TabIndex = 2;
            this.boldLabel4.Text = "Total";
            // 
            // lblLiabilityTotal
            // 
            this.lblLiabilityTotal.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLiabilityTotal.Location = new System.Drawing.Point(432, 0);
            this.lblLiabilityTotal.Name = "lblLiabilityTotal";
            this.lblLiabilityTotal.Size = new System.Drawing.Size(182, 29);
            this.lblLiabilityTotal.TabIndex = 1;
            this.lblLiabilityTotal.Text = "0.00";
            this.lblLiabilityTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // normalPanel2
            // 
            this.normalPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel2.Controls.Add(this.boldLabel2);
            this.normalPanel2.Controls.Add(this.lblLiabilityDate);
            this.normalPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanel2.Location = new System.Drawing.Point(0, 0);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new System.Drawing.Size(616, 29);
            this.normalPanel2.TabIndex = 1;
            // 
            // boldLabel2
            // 
            this.boldLabel2.AutoSize = true;
            this.boldLabel2.Location = new System.Drawing.Point(37, 5);
            this.boldLabel2.Name = "boldLabel2";
            this.boldLabel2.Size = new System.Drawing.Size(79, 13);
            this.boldLabel2.TabIndex = 1;
            this.boldLabel2.Text = "L i a b i l i t i e s";
            // 
            // lblLiabilityDate
            // 
            this.lblLiabilityDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLiabilityDate.Location = new System.Drawing.Point(342, 0);
            this.lblLiabilityDate.Name = "lblLiabilityDate";
            this.lblLiabilityDate.Size = new System.Drawing.Size(272, 27);
            this.lblLiabilityDate.TabIndex = 0;
            this.lblLiabilityDate.Text = "As of 01-04-2015";
            this.lblLiabilityDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // normalPanel5
            // 
            this.normalPanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel5.Controls.Add(this.boldLabel5);
            this.normalPanel5.Controls.Add(this.lblAssetTotal);
            this.normalPanel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel5.Location = new System.Drawing.Point(0, 232);
            this.normalPanel5.Name = "normalPanel5";
            this.normalPanel5.Size = new System.Drawing.Size(620, 31);
            this.normalPanel5.TabIndex = 3;
            // 
            // boldLabel5
            // 
            this.boldLabel5.AutoSize = true;
            this.boldLabel5.Location = new System.Drawing.Point(14, 7);
            this.boldLabel5.Name = "boldLabel5";
            this.boldLabel5.Size = new System.Drawing.Size(31, 13);
            this.boldLabel5.TabIndex = 3;
            this.boldLabel5.Text = "Total";
            // 
            // lblAssetTotal
            // 
            this.lblAssetTotal.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblAssetTotal.Location = new System.Drawing.Point(436, 0);
            this.lblAssetTotal.Name = "lblAssetTotal";
            this.lblAssetTotal.Size = new System.Drawing.Size(182, 29);
            this.lblAssetTotal.TabIndex = 2;
            this.lblAssetTotal.Text = "0.00";
            this.lblAssetTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // normalPanel3
            // 
            this.normalPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel3.Controls.Add(this.boldLabel3);
            this.normalPanel3.Controls.Add(this.lblAssetDate);
            this.normalPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanel3.Location = new System.Drawing.Point(0, 0);
            this.normalPanel3.Name = "normalPanel3";
            this.normalPanel3.Size = new System.Drawing.Size(620, 29);
            this.normalPanel3.TabIndex = 2;
            // 
            // boldLabel3
            // 
            this.boldLabel3.AutoSize = true;
            this.boldLabel3.Location = new System.Drawing.Point(27, 5);
            this.boldLabel3.Name = "boldLabel3";
            this.boldLabel3.Size = new System.Drawing.Size(53, 13);
            this.boldLabel3.TabIndex = 2;
            this.boldLabel3.Text = "A s s e t s";
            // 
            // lblAssetDate
            // 
            this.lblAssetDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblAssetDate.Location = new System.Drawing.Point(307, 0);
            this.lblAssetDate.Name = "lblAssetDate";
            this.lblAssetDate.Size = new System.Drawing.Size(311, 27);
            this.lblAssetDate.TabIndex = 1;
            this.lblAssetDate.Text = "As of 01-04-2015";
            this.lblAssetDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblClosingStockMethod
            // 
            this.lblClosingStockMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClosingStockMethod.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblClosingStockMethod.Location = new System.Drawing.Point(127, 0);
            this.lblClosingStockMethod.Name = "lblClosingStockMethod";
            this.lblClosingStockMethod.Size = new System.Drawing.Size(214, 32);
            this.lblClosingStockMethod.TabIndex = 37;
            this.lblClosingStockMethod.Text = "Closing Stock Calculation Method";
            this.lblClosingStockMethod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClosingStockMethod.Click += new System.EventHandler(this.lblClosingStockMethod_Click);
            // 
            // menuClosingMethod
            // 
            this.menuClosingMethod.Name = "menuClosingMethod";
            this.menuClosingMethod.Size = new System.Drawing.Size(61, 4);
            // 
            // normalPanelAccountDetail
            // 
            this.normalPanelAccountDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanelAccountDetail.Controls.Add(this.gistTreeview1);
            this.normalPanelAccountDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanelAccountDetail.Location = new System.Drawing.Point(0, 304);
            this.normalPanelAccountDetail.Name = "normalPanelAccountDetail";
            this.normalPanelAccountDetail.Size = new System.Drawing.Size(1240, 154);
            this.normalPanelAccountDetail.TabIndex = 36;
            this.normalPanelAccountDetail.Visible = false;
            // 
            // gistTreeview1
            // 
            this.gistTreeview1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gistTreeview1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gistTreeview1.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gistTreeview1.FullRowSelect = true;
            this.gistTreeview1.HideSelection = false;
            this.gistTreeview1.Location = new System.Drawing.Point(0, 0);
            this.gistTreeview1.Name = "gistTreeview1";
            this.gistTreeview1.ShowLines = false;
            this.gistTreeview1.ShowNodeToolTips = true;
            this.gistTreeview1.Size = new System.Drawing.Size(1238, 152);
            this.gistTreeview1.TabIndex = 0;
            this.gistTreeview1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.gistTreeview1_AfterSelect);
            // 
            // lblClosingStockDetail
            // 
            this.lblClosingStockDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClosingStockDetail.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblClosingStockDetail.Location = new System.Drawing.Point(341, 0);
            this.lblClosingStockDetail.Name = "lblClosingStockDetail";
            this.lblClosingStockDetail.Size = new System.Drawing.Size(214, 32);
            this.lblClosingStockDetail.TabIndex = 38;
            this.lblClosingStockDetail.Text = "Closing Stock Detail";
            this.lblClosingStockDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClosingStockDetail.Click += new System.EventHandler(this.lblClosingStockDetail_Click);
            // 
            // lblMismatchEntries
            // 
            this.lblMismatchEntries.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMismatchEntries.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMismatchEntries.Location = new System.Drawing.Point(555, 0);
            this.lblMismatchEntries.Name = "lblMismatchEntries";
            this.lblMismatchEntries.Size = new System.Drawing.Size(214, 32);
            this.lblMismatchEntries.TabIndex = 39;
            this.lblMismatchEntries.Text = "Check Mismatch Entries";
            this.lblMismatchEntries.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMismatchEntries.Click += new System.EventHandler(this.lblMismatchEntries_Click);
            // 
            // frmBalanceSheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Honeydew;
            this.ClientSize = new System.Drawing.Size(1240, 492);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.normalPanelAccountDetail);
            this.Margin = new System.Windows.Forms.Padding(3, 9, 3, 9);
            this.Name = "frmBalanceSheet";
            this.Tag = "";
            this.Text = "Balance Sheet";
            this.Title = "Balance Sheet";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBalanceSheet_FormClosed);
            this.Controls.SetChildIndex(this.pnlHeaderTitle, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.normalPanelAccountDetail, 0);
            this.Controls.SetChildIndex(this.pnlBody, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.pnlBody.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.normalPanel4.ResumeLayout(false);
            this.normalPanel4.PerformLayout();
            this.normalPanel2.ResumeLayout(false);
            this.normalPanel2.PerformLayout();
            this.normalPanel5.ResumeLayout(false);
            this.normalPanel5.PerformLayout();
            this.normalPanel3.ResumeLayout(false);
            this.normalPanel3.PerformLayout();
            this.normalPanelAccountDetail.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlBody;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private RenneLia.CustomControls.NormalPanel normalPanel2;
        private RenneLia.CustomControls.NormalPanel normalPanel3;
        private RenneLia.CustomControls.NormalPanel normalPanel4;
        private RenneLia.CustomControls.NormalPanel normalPanel5;
        private RenneLia.CustomControls.BoldLabel lblLiabilityDate;
        private RenneLia.CustomControls.BoldLabel lblAssetDate;
        private RenneLia.CustomControls.BoldLabel boldLabel2;
        private RenneLia.CustomControls.BoldLabel boldLabel3;
        private RenneLia.CustomControls.BoldLabel lblLiabilityTotal;
        private RenneLia.CustomControls.BoldLabel lblAssetTotal;
        private RenneLia.CustomControls.BoldLabel boldLabel4;
        private RenneLia.CustomControls.BoldLabel boldLabel5;
        private RenneLia.CustomControls.BoldLabel lblClosingStockMethod;
        private System.Windows.Forms.ContextMenuStrip menuClosingMethod;
        private RenneLia.CustomControls.NormalPanel normalPanelAccountDetail;
        private RenneLia.CustomControls.GistTreeview gistTreeview1;
        private RenneLia.CustomControls.BoldLabel lblClosingStockDetail;
        private RenneLia.CustomControls.BoldLabel lblMismatchEntries;
    }
}
