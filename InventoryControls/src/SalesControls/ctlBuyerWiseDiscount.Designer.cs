namespace InventoryControls.SalesControls
{
    partial class ctlBuyerWiseDiscount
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
            this.lblBuyerType = new RenneLia.CustomControls.NormalLabel();
            this.cmbBuyerType = new System.Windows.Forms.ComboBox();
            this.lblDiscount = new RenneLia.CustomControls.NormalLabel();
            this.nudDiscount = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.colBuyer = new System.Windows.Forms.ColumnHeader();
            this.colBuyerType = new System.Windows.Forms.ColumnHeader();
            this.colDiscount = new System.Windows.Forms.ColumnHeader();
            this.lvDiscounts = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(640, 24);
            this.lblTitle.Text = "Customer Discount";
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
            // lblBuyerType
            // 
            this.lblBuyerType.Location = new System.Drawing.Point(8, 65);
            this.lblBuyerType.Name = "lblBuyerType";
            this.lblBuyerType.Size = new System.Drawing.Size(120, 20);
            this.lblBuyerType.Text = "Buyer Type";
            // 
            // cmbBuyerType
            // 
            this.cmbBuyerType.Location = new System.Drawing.Point(130, 62);
            this.cmbBuyerType.Name = "cmbBuyerType";
            this.cmbBuyerType.Size = new System.Drawing.Size(200, 24);
            this.cmbBuyerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBuyerType.TabIndex = 1;
            // 
            // lblDiscount
            // 
            this.lblDiscount.Location = new System.Drawing.Point(8, 95);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(120, 20);
            this.lblDiscount.Text = "Discount %";
            // 
            // nudDiscount
            // 
            this.nudDiscount.Location = new System.Drawing.Point(130, 92);
            this.nudDiscount.Name = "nudDiscount";
            this.nudDiscount.Size = new System.Drawing.Size(120, 24);
            this.nudDiscount.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudDiscount.DecimalPlaces = 2;
            this.nudDiscount.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(430, 128);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(530, 128);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // colBuyer
            // 
            this.colBuyer.Text = "Customer";
            this.colBuyer.Width = 340;
            // 
            // colBuyerType
            // 
            this.colBuyerType.Text = "Buyer Type";
            this.colBuyerType.Width = 150;
            // 
            // colDiscount
            // 
            this.colDiscount.Text = "Discount %";
            this.colDiscount.Width = 100;
            // 
            // lvDiscounts
            // 
            this.lvDiscounts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colBuyer, this.colBuyerType, this.colDiscount });
            this.lvDiscounts.FullRowSelect = true;
            this.lvDiscounts.MultiSelect = false;
            this.lvDiscounts.View = System.Windows.Forms.View.Details;
            this.lvDiscounts.Location = new System.Drawing.Point(8, 166);
            this.lvDiscounts.Name = "lvDiscounts";
            this.lvDiscounts.Size = new System.Drawing.Size(620, 300);
            this.lvDiscounts.TabIndex = 5;
            this.lvDiscounts.SelectedIndexChanged += new System.EventHandler(this.lvDiscounts_SelectedIndexChanged);
            // 
            // ctlBuyerWiseDiscount
            // 
            this.Controls.Add(this.lvDiscounts);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.nudDiscount);
            this.Controls.Add(this.lblDiscount);
            this.Controls.Add(this.cmbBuyerType);
            this.Controls.Add(this.lblBuyerType);
            this.Controls.Add(this.txtBuyer);
            this.Controls.Add(this.lblBuyer);
            this.Controls.Add(this.lblTitle);
            this.Name = "ctlBuyerWiseDiscount";
            this.Size = new System.Drawing.Size(640, 476);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.NormalLabel lblBuyer;
        private RenneLia.CustomControls.ctlGistTextBox txtBuyer;
        private RenneLia.CustomControls.NormalLabel lblBuyerType;
        private System.Windows.Forms.ComboBox cmbBuyerType;
        private RenneLia.CustomControls.NormalLabel lblDiscount;
        private System.Windows.Forms.NumericUpDown nudDiscount;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
        private System.Windows.Forms.ColumnHeader colBuyer;
        private System.Windows.Forms.ColumnHeader colBuyerType;
        private System.Windows.Forms.ColumnHeader colDiscount;
        private System.Windows.Forms.ListView lvDiscounts;
    }
}
