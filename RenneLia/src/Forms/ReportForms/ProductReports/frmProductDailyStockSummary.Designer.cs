// ReSharper disable once CheckNamespace
namespace RenneLia.Forms.ReportForms.ProductReports
{
    partial class frmProductDailyStockSummary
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
            this.lblProductName = new RenneLia.CustomControls.BoldLabel();
            this.lblOpening = new RenneLia.CustomControls.BoldLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelOpeningBalance.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 39);
            this.splitContainer1.Size = new System.Drawing.Size(1255, 549);
            this.splitContainer1.SplitterDistance = 375;
            // 
            // panelOpeningBalance
            // 
            this.panelOpeningBalance.Controls.Add(this.lblOpening);
            this.panelOpeningBalance.Controls.Add(this.lblProductName);
            this.panelOpeningBalance.Size = new System.Drawing.Size(1253, 32);
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 588);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1255, 18);
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Location = new System.Drawing.Point(4, 5);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(34, 13);
            this.lblProductName.TabIndex = 1;
            this.lblProductName.Text = ".........";
            this.lblProductName.Click += new System.EventHandler(this.lblProductName_Click);
            // 
            // lblOpening
            // 
            this.lblOpening.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpening.AutoSize = true;
            this.lblOpening.Location = new System.Drawing.Point(514, 5);
            this.lblOpening.Name = "lblOpening";
            this.lblOpening.Size = new System.Drawing.Size(116, 13);
            this.lblOpening.TabIndex = 2;
            this.lblOpening.Text = "Opening Balance: 0.00";
            // 
            // frmProductDailyStockSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Name = "frmProductDailyStockSummary";
            this.Text = "Product Stock Daily Summary";
            this.Title = "Product Stock Daily Summary";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosedCompleted += new System.EventHandler<RenneLia.EventArguments.WindowCloseEventArgs>(this.frmProductGroupDailyStockSummary_FormClosedCompleted);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProductGroupDailyStockSummary_KeyDown);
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

        private RenneLia.CustomControls.BoldLabel lblProductName;
        private RenneLia.CustomControls.BoldLabel lblOpening;


    }
}
