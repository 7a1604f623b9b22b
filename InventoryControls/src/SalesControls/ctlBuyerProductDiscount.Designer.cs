namespace InventoryControls.SalesControls
{
    partial class ctlBuyerProductDiscount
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

        private void InitializeComponent()
        {
            this.lblTitle = new RenneLia.CustomControls.BoldLabel();
            this.lblBuyer = new RenneLia.CustomControls.NormalLabel();
            this.txtBuyer = new RenneLia.CustomControls.ctlGistTextBox();
            this.rbGroupLevel = new System.Windows.Forms.RadioButton();
            this.rbProductLevel = new System.Windows.Forms.RadioButton();
            this.btnShow = new RenneLia.CustomControls.NormalButton();
            this.colGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBatchNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDiscounts = new System.Windows.Forms.DataGridView();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(760, 24);
            this.lblTitle.Text = "Customer Discount On Groups / Products";
            // 
            // lblBuyer
            // 
            this.lblBuyer.Location = new System.Drawing.Point(8, 35);
            this.lblBuyer.Name = "lblBuyer";
            this.lblBuyer.Size = new System.Drawing.Size(120, 20);
            this.lblBuyer.Text = "Customer";
            // 
            // txtBuyer
            // 
            this.txtBuyer.Location = new System.Drawing.Point(130, 32);
            this.txtBuyer.Name = "txtBuyer";
            this.txtBuyer.Size = new System.Drawing.Size(360, 24);
            this.txtBuyer.RequiredField = true;
            this.txtBuyer.TabIndex = 0;
            // 
            // rbGroupLevel
            // 
            this.rbGroupLevel.Location = new System.Drawing.Point(130, 62);
            this.rbGroupLevel.Name = "rbGroupLevel";
            this.rbGroupLevel.Size = new System.Drawing.Size(140, 22);
            this.rbGroupLevel.TabIndex = 1;
            this.rbGroupLevel.Text = "On Groups";
            // 
            // rbProductLevel
            // 
            this.rbProductLevel.Location = new System.Drawing.Point(280, 62);
            this.rbProductLevel.Name = "rbProductLevel";
            this.rbProductLevel.Size = new System.Drawing.Size(140, 22);
            this.rbProductLevel.TabIndex = 2;
            this.rbProductLevel.Text = "On Products";
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(430, 60);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(90, 26);
            this.btnShow.TabIndex = 3;
            this.btnShow.Text = "Show";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // colGroupName
            // 
            this.colGroupName.DataPropertyName = "GroupName";
            this.colGroupName.HeaderText = "Group";
            this.colGroupName.Name = "colGroupName";
            this.colGroupName.Width = 180;
            this.colGroupName.ReadOnly = true;
            // 
            // colProductName
            // 
            this.colProductName.DataPropertyName = "ProductName";
            this.colProductName.HeaderText = "Product";
            this.colProductName.Name = "colProductName";
            this.colProductName.Width = 260;
            this.colProductName.ReadOnly = true;
            // 
            // colBatchNumber
            // 
            this.colBatchNumber.DataPropertyName = "BatchNumber";
            this.colBatchNumber.HeaderText = "Batch";
            this.colBatchNumber.Name = "colBatchNumber";
            this.colBatchNumber.Width = 100;
            this.colBatchNumber.ReadOnly = true;
            // 
            // colDiscount
            // 
            this.colDiscount.DataPropertyName = "DiscountPercentage";
            this.colDiscount.HeaderText = "Discount %";
            this.colDiscount.Name = "colDiscount";
            this.colDiscount.Width = 100;
            this.colDiscount.ReadOnly = false;
            // 
            // dgvDiscounts
            // 
            this.dgvDiscounts.AllowUserToAddRows = false;
            this.dgvDiscounts.AllowUserToDeleteRows = false;
            this.dgvDiscounts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colGroupName, this.colProductName, this.colBatchNumber, this.colDiscount });
            this.dgvDiscounts.Location = new System.Drawing.Point(8, 94);
            this.dgvDiscounts.Name = "dgvDiscounts";
            this.dgvDiscounts.RowHeadersVisible = false;
            this.dgvDiscounts.Size = new System.Drawing.Size(740, 360);
            this.dgvDiscounts.TabIndex = 4;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(550, 466);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(650, 466);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlBuyerProductDiscount
            // 
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvDiscounts);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.rbProductLevel);
            this.Controls.Add(this.rbGroupLevel);
            this.Controls.Add(this.txtBuyer);
            this.Controls.Add(this.lblBuyer);
            this.Controls.Add(this.lblTitle);
            this.Name = "ctlBuyerProductDiscount";
            this.Size = new System.Drawing.Size(760, 504);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.NormalLabel lblBuyer;
        private RenneLia.CustomControls.ctlGistTextBox txtBuyer;
        private System.Windows.Forms.RadioButton rbGroupLevel;
        private System.Windows.Forms.RadioButton rbProductLevel;
        private RenneLia.CustomControls.NormalButton btnShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBatchNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDiscount;
        private System.Windows.Forms.DataGridView dgvDiscounts;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
