namespace InventoryControls.SalesControls
{
    partial class ctlResetSalesBillNumber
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
            this.lblVoucherType = new RenneLia.CustomControls.NormalLabel();
            this.cmbVoucherType = new System.Windows.Forms.ComboBox();
            this.lblFrom = new RenneLia.CustomControls.NormalLabel();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblStartNumber = new RenneLia.CustomControls.NormalLabel();
            this.txtStartNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colInvoiceNumber = new System.Windows.Forms.ColumnHeader();
            this.colCustomer = new System.Windows.Forms.ColumnHeader();
            this.colAmount = new System.Windows.Forms.ColumnHeader();
            this.lvBills = new System.Windows.Forms.ListView();
            this.btnRenumber = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(700, 24);
            this.lblTitle.Text = "Renumber Sales Bills";
            // 
            // lblVoucherType
            // 
            this.lblVoucherType.Location = new System.Drawing.Point(8, 35);
            this.lblVoucherType.Name = "lblVoucherType";
            this.lblVoucherType.Size = new System.Drawing.Size(120, 20);
            this.lblVoucherType.Text = "Voucher Type";
            // 
            // cmbVoucherType
            // 
            this.cmbVoucherType.Location = new System.Drawing.Point(130, 32);
            this.cmbVoucherType.Name = "cmbVoucherType";
            this.cmbVoucherType.Size = new System.Drawing.Size(300, 24);
            this.cmbVoucherType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVoucherType.TabIndex = 0;
            this.cmbVoucherType.SelectedIndexChanged += new System.EventHandler(this.cmbVoucherType_SelectedIndexChanged);
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(8, 65);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(120, 20);
            this.lblFrom.Text = "Bills From";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(130, 62);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(140, 24);
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.TabIndex = 1;
            this.dtpFrom.ValueChanged += new System.EventHandler(this.dtpFrom_ValueChanged);
            // 
            // lblStartNumber
            // 
            this.lblStartNumber.Location = new System.Drawing.Point(8, 95);
            this.lblStartNumber.Name = "lblStartNumber";
            this.lblStartNumber.Size = new System.Drawing.Size(120, 20);
            this.lblStartNumber.Text = "Start Number";
            // 
            // txtStartNumber
            // 
            this.txtStartNumber.Location = new System.Drawing.Point(130, 92);
            this.txtStartNumber.Name = "txtStartNumber";
            this.txtStartNumber.Size = new System.Drawing.Size(140, 24);
            this.txtStartNumber.IsNumericOnlyField = true;
            this.txtStartNumber.TabIndex = 2;
            // 
            // colDate
            // 
            this.colDate.Text = "Date";
            this.colDate.Width = 100;
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.Text = "Bill Number";
            this.colInvoiceNumber.Width = 150;
            // 
            // colCustomer
            // 
            this.colCustomer.Text = "Customer";
            this.colCustomer.Width = 300;
            // 
            // colAmount
            // 
            this.colAmount.Text = "Amount";
            this.colAmount.Width = 110;
            // 
            // lvBills
            // 
            this.lvBills.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colDate, this.colInvoiceNumber, this.colCustomer, this.colAmount });
            this.lvBills.FullRowSelect = true;
            this.lvBills.View = System.Windows.Forms.View.Details;
            this.lvBills.Location = new System.Drawing.Point(8, 122);
            this.lvBills.Name = "lvBills";
            this.lvBills.Size = new System.Drawing.Size(680, 320);
            this.lvBills.TabIndex = 3;
            // 
            // btnRenumber
            // 
            this.btnRenumber.Location = new System.Drawing.Point(490, 454);
            this.btnRenumber.Name = "btnRenumber";
            this.btnRenumber.Size = new System.Drawing.Size(90, 28);
            this.btnRenumber.Text = "Renumber";
            this.btnRenumber.Click += new System.EventHandler(this.btnRenumber_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(590, 454);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlResetSalesBillNumber
            // 
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRenumber);
            this.Controls.Add(this.lvBills);
            this.Controls.Add(this.txtStartNumber);
            this.Controls.Add(this.lblStartNumber);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.cmbVoucherType);
            this.Controls.Add(this.lblVoucherType);
            this.Controls.Add(this.lblTitle);
            this.Name = "ctlResetSalesBillNumber";
            this.Size = new System.Drawing.Size(700, 492);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.NormalLabel lblVoucherType;
        private System.Windows.Forms.ComboBox cmbVoucherType;
        private RenneLia.CustomControls.NormalLabel lblFrom;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private RenneLia.CustomControls.NormalLabel lblStartNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtStartNumber;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.ColumnHeader colInvoiceNumber;
        private System.Windows.Forms.ColumnHeader colCustomer;
        private System.Windows.Forms.ColumnHeader colAmount;
        private System.Windows.Forms.ListView lvBills;
        private RenneLia.CustomControls.SaveButton btnRenumber;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
