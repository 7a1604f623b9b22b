namespace RenneLia.SalesUserControls {
    partial class ctlSalesProductHistory {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
            {
                this.backgroundWorker.DoWork -= new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
                this.backgroundWorker.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            lblTitle = new RenneLia.CustomControls.BigBoldLabel();
            lblProductname = new RenneLia.CustomControls.BoldLabel();
            normalPanel1 = new RenneLia.CustomControls.NormalPanel();
            pbLoadProductHistory = new RenneLia.CustomControls.NormalProgressBar();
            lblSize = new RenneLia.CustomControls.NormalLabel();
            lblColor = new RenneLia.CustomControls.NormalLabel();
            lblTax = new RenneLia.CustomControls.NormalLabel();
            lblDiscount = new RenneLia.CustomControls.NormalLabel();
            lblDeal = new RenneLia.CustomControls.NormalLabel();
            lblExpDate = new RenneLia.CustomControls.NormalLabel();
            lblBatchNumber = new RenneLia.CustomControls.NormalLabel();
            lblQuantity = new RenneLia.CustomControls.NormalLabel();
            lblMRP = new RenneLia.CustomControls.NormalLabel();
            lblSalesRate = new RenneLia.CustomControls.BoldLabel();
            lblInvoiceDate = new RenneLia.CustomControls.NormalLabel();
            lblInvoiceNumber = new RenneLia.CustomControls.NormalLabel();
            lblClose = new RenneLia.CustomControls.NormalLabel();
            lblAllHistory = new RenneLia.CustomControls.NormalLabel();
            this.normalPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(241, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Product Last Sales Details (For Party)";
            // 
            // lblProductname
            // 
            this.lblProductname.Location = new System.Drawing.Point(254, 2);
            this.lblProductname.Name = "lblProductname";
            this.lblProductname.Size = new System.Drawing.Size(336, 19);
            this.lblProductname.TabIndex = 1;
            this.lblProductname.Text = "Product Name ..............";
            // 
            // normalPanel1
            // 
            this.normalPanel1.Controls.Add(this.pbLoadProductHistory);
            this.normalPanel1.Controls.Add(this.lblSize);
            this.normalPanel1.Controls.Add(this.lblColor);
            this.normalPanel1.Controls.Add(this.lblTax);
            this.normalPanel1.Controls.Add(this.lblDiscount);
            this.normalPanel1.Controls.Add(this.lblDeal);
            this.normalPanel1.Controls.Add(this.lblExpDate);
            this.normalPanel1.Controls.Add(this.lblBatchNumber);
            this.normalPanel1.Controls.Add(this.lblQuantity);
            this.normalPanel1.Controls.Add(this.lblMRP);
            this.normalPanel1.Controls.Add(this.lblSalesRate);
            this.normalPanel1.Controls.Add(this.lblInvoiceDate);
            this.normalPanel1.Controls.Add(this.lblInvoiceNumber);
            this.normalPanel1.Location = new System.Drawing.Point(4, 23);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new System.Drawing.Size(705, 85);
            this.normalPanel1.TabIndex = 2;
            // 
            // pbLoadProductHistory
            // 
            this.pbLoadProductHistory.Location = new System.Drawing.Point(581, 68);
            this.pbLoadProductHistory.Name = "pbLoadProductHistory";
            this.pbLoadProductHistory.Size = new System.Drawing.Size(120, 14);
            this.pbLoadProductHistory.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbLoadProductHistory.TabIndex = 12;
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(543, 62);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(39, 13);
            this.lblSize.TabIndex = 11;
            this.lblSize.Text = "Size ...";
            this.lblSize.Visible = false;
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(403, 62);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(43, 13);
            this.lblColor.TabIndex = 10;
            this.lblColor.Text = "Color ...";
            this.lblColor.Visible = false;
            // 
            // lblTax
            // 
            this.lblTax.AutoSize = true;
            this.lblTax.Location = new System.Drawing.Point(194, 32);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(63, 13);
            this.lblTax.TabIndex = 9;
            this.lblTax.Text = "Tax(%) 0.00";
            // 
            // lblDiscount
            // 
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Location = new System.Drawing.Point(3, 32);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(73, 13);
            this.lblDiscount.TabIndex = 8;
            this.lblDiscount.Text = "Discount 0.00";
            // 
            // lblDeal
            // 
            this.lblDeal.AutoSize = true;
            this.lblDeal.Location = new System.Drawing.Point(403, 32);
            this.lblDeal.Name = "lblDeal";
            this.lblDeal.Size = new System.Drawing.Size(41, 13);
            this.lblDeal.TabIndex = 7;
            this.lblDeal.Text = "Deal ...";
            this.lblDeal.Visible = false;
            // 
            // lblExpDate
            // 
            this.lblExpDate.AutoSize = true;
            this.lblExpDate.Location = new System.Drawing.Point(194, 62);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(63, 13);
            this.lblExpDate.TabIndex = 6;
            this.lblExpDate.Text = "Exp. Date ..";
            this.lblExpDate.Visible = false;
            // 
            // lblBatchNumber
            // 
            this.lblBatchNumber.AutoSize = true;
            this.lblBatchNumber.Location = new System.Drawing.Point(3, 62);
            this.lblBatchNumber.Name = "lblBatchNumber";
            this.lblBatchNumber.Size = new System.Drawing.Size(60, 13);
            this.lblBatchNumber.TabIndex = 5;
            this.lblBatchNumber.Text = "Batch # ....";
            this.lblBatchNumber.Visible = false;
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Location = new System.Drawing.Point(403, 5);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(55, 13);
            this.lblQuantity.TabIndex = 4;
            this.lblQuantity.Text = "Quantity 0";
            // 
            // lblMRP
            // 
            this.lblMRP.AutoSize = true;
            this.lblMRP.Location = new System.Drawing.Point(543, 32);
            this.lblMRP.Name = "lblMRP";
            this.lblMRP.Size = new System.Drawing.Size(55, 13);
            this.lblMRP.TabIndex = 3;
            this.lblMRP.Text = "MRP 0.00";
            this.lblMRP.Visible = false;
            // 
            // lblSalesRate
            // 
            this.lblSalesRate.AutoSize = true;
            this.lblSalesRate.ForeColor = System.Drawing.Color.Red;
            this.lblSalesRate.Location = new System.Drawing.Point(543, 5);
            this.lblSalesRate.Name = "lblSalesRate";
            this.lblSalesRate.Size = new System.Drawing.Size(83, 13);
            this.lblSalesRate.TabIndex = 2;
            this.lblSalesRate.Text = "Sales Rate 0.00";
            // 
            // lblInvoiceDate
            // 
            this.lblInvoiceDate.AutoSize = true;
            this.lblInvoiceDate.Location = new System.Drawing.Point(194, 5);
            this.lblInvoiceDate.Name = "lblInvoiceDate";
            this.lblInvoiceDate.Size = new System.Drawing.Size(89, 13);
            this.lblInvoiceDate.TabIndex = 1;
            this.lblInvoiceDate.Text = "Invoice Date  .....";
            // 
            // lblInvoiceNumber
            // 
            this.lblInvoiceNumber.AutoSize = true;
            this.lblInvoiceNumber.Location = new System.Drawing.Point(3, 5);
            this.lblInvoiceNumber.Name = "lblInvoiceNumber";
            this.lblInvoiceNumber.Size = new System.Drawing.Size(73, 13);
            this.lblInvoiceNumber.TabIndex = 0;
            this.lblInvoiceNumber.Text = "Invoice #  .....";
            // 
            // lblClose
            // 
            this.lblClose.AutoSize = true;
            this.lblClose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClose.ForeColor = System.Drawing.Color.Red;
            this.lblClose.Location = new System.Drawing.Point(672, 2);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(35, 15);
            this.lblClose.TabIndex = 5;
            this.lblClose.Text = "Close";
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // lblAllHistory
            // 
            this.lblAllHistory.AutoSize = true;
            this.lblAllHistory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAllHistory.ForeColor = System.Drawing.Color.Green;
            this.lblAllHistory.Location = new System.Drawing.Point(604, 2);
            this.lblAllHistory.Name = "lblAllHistory";
            this.lblAllHistory.Size = new System.Drawing.Size(55, 15);
            this.lblAllHistory.TabIndex = 6;
            this.lblAllHistory.Text = "All History";
            this.lblAllHistory.Click += new System.EventHandler(this.lblAllHistory_Click);
            // 
            // ctlSalesProductHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblAllHistory);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.normalPanel1);
            this.Controls.Add(this.lblProductname);
            this.Controls.Add(this.lblTitle);
            this.Name = "ctlSalesProductHistory";
            this.Size = new System.Drawing.Size(710, 109);
            this.normalPanel1.ResumeLayout(false);
            this.normalPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RenneLia.CustomControls.BigBoldLabel lblTitle;
        private RenneLia.CustomControls.BoldLabel lblProductname;
        private RenneLia.CustomControls.NormalPanel normalPanel1;
        private RenneLia.CustomControls.NormalLabel lblInvoiceNumber;
        private RenneLia.CustomControls.NormalLabel lblInvoiceDate;
        private RenneLia.CustomControls.BoldLabel lblSalesRate;
        private RenneLia.CustomControls.NormalLabel lblMRP;
        private RenneLia.CustomControls.NormalLabel lblQuantity;
        private RenneLia.CustomControls.NormalLabel lblBatchNumber;
        private RenneLia.CustomControls.NormalLabel lblExpDate;
        private RenneLia.CustomControls.NormalLabel lblDeal;
        private RenneLia.CustomControls.NormalLabel lblDiscount;
        private RenneLia.CustomControls.NormalLabel lblTax;
        private RenneLia.CustomControls.NormalLabel lblSize;
        private RenneLia.CustomControls.NormalLabel lblColor;
        private RenneLia.CustomControls.NormalLabel lblClose;
        private RenneLia.CustomControls.NormalProgressBar pbLoadProductHistory;
        private RenneLia.CustomControls.NormalLabel lblAllHistory;

    }
}
