namespace RenneLia.MISUserControls.AccountMIS
{
    partial class ctlBuyerCategorization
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.normalProgressBar1 = new RenneLia.CustomControls.NormalProgressBar();
            this.lblView = new RenneLia.CustomControls.CustomLinkLabel();
            this.lblSoldQuantity = new RenneLia.CustomControls.CustomLinkLabel();
            this.lblSoldProductCount = new RenneLia.CustomControls.CustomLinkLabel();
            this.lblSoldAmount = new RenneLia.CustomControls.CustomLinkLabel();
            this.lblTransactionCount = new RenneLia.CustomControls.CustomLinkLabel();
            this.lblBuyerCount = new RenneLia.CustomControls.CustomLinkLabel();
            this.boldLabel5 = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel4 = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel3 = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel2 = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel1 = new RenneLia.CustomControls.BoldLabel();
            this.lblLabel = new RenneLia.CustomControls.BoldLabel();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(265, 160);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.normalProgressBar1);
            this.pnlMain.Controls.Add(this.lblView);
            this.pnlMain.Controls.Add(this.lblSoldQuantity);
            this.pnlMain.Controls.Add(this.lblSoldProductCount);
            this.pnlMain.Controls.Add(this.lblSoldAmount);
            this.pnlMain.Controls.Add(this.lblTransactionCount);
            this.pnlMain.Controls.Add(this.lblBuyerCount);
            this.pnlMain.Controls.Add(this.boldLabel5);
            this.pnlMain.Controls.Add(this.boldLabel4);
            this.pnlMain.Controls.Add(this.boldLabel3);
            this.pnlMain.Controls.Add(this.boldLabel2);
            this.pnlMain.Controls.Add(this.boldLabel1);
            this.pnlMain.Controls.Add(this.lblLabel);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(275, 255);
            this.pnlMain.TabIndex = 1;
            // 
            // normalProgressBar1
            // 
            this.normalProgressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalProgressBar1.Location = new System.Drawing.Point(0, 240);
            this.normalProgressBar1.Name = "normalProgressBar1";
            this.normalProgressBar1.Size = new System.Drawing.Size(275, 15);
            this.normalProgressBar1.TabIndex = 12;
            this.normalProgressBar1.Visible = false;
            // 
            // lblView
            // 
            this.lblView.AutoSize = true;
            this.lblView.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblView.LinkColor = System.Drawing.Color.FromArgb(128, 64, 64);
            this.lblView.Location = new System.Drawing.Point(97, 211);
            this.lblView.Name = "lblView";
            this.lblView.Size = new System.Drawing.Size(53, 20);
            this.lblView.TabIndex = 11;
            this.lblView.TabStop = true;
            this.lblView.Text = "Settings";
            this.lblView.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblView_LinkClicked);
            // 
            // lblSoldQuantity
            // 
            this.lblSoldQuantity.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoldQuantity.LinkColor = System.Drawing.Color.FromArgb(128, 64, 64);
            this.lblSoldQuantity.Location = new System.Drawing.Point(159, 166);
            this.lblSoldQuantity.Name = "lblSoldQuantity";
            this.lblSoldQuantity.Size = new System.Drawing.Size(105, 23);
            this.lblSoldQuantity.TabIndex = 10;
            this.lblSoldQuantity.TabStop = true;
            this.lblSoldQuantity.Text = "0";
            this.lblSoldQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSoldQuantity.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSoldQuantity_LinkClicked);
            // 
            // lblSoldProductCount
            // 
            this.lblSoldProductCount.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoldProductCount.LinkColor = System.Drawing.Color.FromArgb(128, 64, 64);
            this.lblSoldProductCount.Location = new System.Drawing.Point(159, 134);
            this.lblSoldProductCount.Name = "lblSoldProductCount";
            this.lblSoldProductCount.Size = new System.Drawing.Size(105, 23);
            this.lblSoldProductCount.TabIndex = 9;
            this.lblSoldProductCount.TabStop = true;
            this.lblSoldProductCount.Text = "0";
            this.lblSoldProductCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSoldProductCount.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSoldProductCount_LinkClicked);
            // 
            // lblSoldAmount
            // 
            this.lblSoldAmount.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoldAmount.LinkColor = System.Drawing.Color.FromArgb(128, 64, 64);
            this.lblSoldAmount.Location = new System.Drawing.Point(159, 102);
            this.lblSoldAmount.Name = "lblSoldAmount";
            this.lblSoldAmount.Size = new System.Drawing.Size(105, 23);
            this.lblSoldAmount.TabIndex = 8;
            this.lblSoldAmount.TabStop = true;
            this.lblSoldAmount.Text = "0";
            this.lblSoldAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSoldAmount.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSoldAmount_LinkClicked);
            // 
            // lblTransactionCount
            // 
            this.lblTransactionCount.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransactionCount.LinkColor = System.Drawing.Color.FromArgb(128, 64, 64);
            this.lblTransactionCount.Location = new System.Drawing.Point(159, 70);
            this.lblTransactionCount.Name = "lblTransactionCount";
            this.lblTransactionCount.Size = new System.Drawing.Size(105, 23);
            this.lblTransactionCount.TabIndex = 7;
            this.lblTransactionCount.TabStop = true;
            this.lblTransactionCount.Text = "0";
            this.lblTransactionCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTransactionCount.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblTransactionCount_LinkClicked);
            // 
            // lblBuyerCount
            // 
            this.lblBuyerCount.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuyerCount.LinkColor = System.Drawing.Color.FromArgb(128, 64, 64);
            this.lblBuyerCount.Location = new System.Drawing.Point(159, 38);
            this.lblBuyerCount.Name = "lblBuyerCount";
            this.lblBuyerCount.Size = new System.Drawing.Size(105, 23);
            this.lblBuyerCount.TabIndex = 6;
            this.lblBuyerCount.TabStop = true;
            this.lblBuyerCount.Text = "0";
            this.lblBuyerCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBuyerCount.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblBuyerCount_LinkClicked);
            // 
            // boldLabel5
            // 
            this.boldLabel5.AutoSize = true;
            this.boldLabel5.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boldLabel5.Location = new System.Drawing.Point(5, 166);
            this.boldLabel5.Name = "boldLabel5";
            this.boldLabel5.Size = new System.Drawing.Size(82, 17);
            this.boldLabel5.TabIndex = 5;
            this.boldLabel5.Text = "Sold Quantity";
            // 
            // boldLabel4
            // 
            this.boldLabel4.AutoSize = true;
            this.boldLabel4.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boldLabel4.Location = new System.Drawing.Point(5, 134);
            this.boldLabel4.Name = "boldLabel4";
            this.boldLabel4.Size = new System.Drawing.Size(129, 17);
            this.boldLabel4.TabIndex = 4;
            this.boldLabel4.Text = "Sold Products (Count)";
            // 
            // boldLabel3
            // 
            this.boldLabel3.AutoSize = true;
            this.boldLabel3.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boldLabel3.Location = new System.Drawing.Point(5, 102);
            this.boldLabel3.Name = "boldLabel3";
            this.boldLabel3.Size = new System.Drawing.Size(79, 17);
            this.boldLabel3.TabIndex = 3;
            this.boldLabel3.Text = "Sold Amount";
            // 
            // boldLabel2
            // 
            this.boldLabel2.AutoSize = true;
            this.boldLabel2.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boldLabel2.Location = new System.Drawing.Point(5, 70);
            this.boldLabel2.Name = "boldLabel2";
            this.boldLabel2.Size = new System.Drawing.Size(122, 17);
            this.boldLabel2.TabIndex = 2;
            this.boldLabel2.Text = "Transactions (Count)";
            // 
            // boldLabel1
            // 
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boldLabel1.Location = new System.Drawing.Point(5, 38);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Size = new System.Drawing.Size(90, 17);
            this.boldLabel1.TabIndex = 1;
            this.boldLabel1.Text = "Buyers (Count)";
            // 
            // lblLabel
            // 
            this.lblLabel.BackColor = System.Drawing.SystemColors.MenuBar;
            this.lblLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLabel.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLabel.Location = new System.Drawing.Point(0, 0);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(275, 23);
            this.lblLabel.TabIndex = 0;
            this.lblLabel.Text = "............................";
            this.lblLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlBuyerCategorization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlMain);
            this.Name = "ctlBuyerCategorization";
            this.Size = new System.Drawing.Size(275, 255);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.BoldLabel boldLabel2;
        private RenneLia.CustomControls.BoldLabel boldLabel1;
        private RenneLia.CustomControls.BoldLabel boldLabel3;
        private RenneLia.CustomControls.BoldLabel boldLabel4;
        private RenneLia.CustomControls.BoldLabel boldLabel5;
        private RenneLia.CustomControls.CustomLinkLabel lblBuyerCount;
        private RenneLia.CustomControls.CustomLinkLabel lblTransactionCount;
        private RenneLia.CustomControls.CustomLinkLabel lblSoldQuantity;
        private RenneLia.CustomControls.CustomLinkLabel lblSoldProductCount;
        private RenneLia.CustomControls.CustomLinkLabel lblSoldAmount;
        private RenneLia.CustomControls.CustomLinkLabel lblView;
        private RenneLia.CustomControls.NormalProgressBar normalProgressBar1;
        public RenneLia.CustomControls.BoldLabel lblLabel;
    }
}
