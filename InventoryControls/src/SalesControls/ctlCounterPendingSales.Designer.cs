namespace InventoryControls.SalesControls
{
    partial class ctlCounterPendingSales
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
            this.lblInvoiceDate = new RenneLia.CustomControls.NormalLabel();
            this.dtpInvoiceDate = new System.Windows.Forms.DateTimePicker();
            this.chkShowPaid = new System.Windows.Forms.CheckBox();
            this.colInvoiceNumber = new System.Windows.Forms.ColumnHeader();
            this.colCustomer = new System.Windows.Forms.ColumnHeader();
            this.colCounter = new System.Windows.Forms.ColumnHeader();
            this.colAmount = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.lvBills = new System.Windows.Forms.ListView();
            this.lblTotal = new RenneLia.CustomControls.BoldLabel();
            this.btnRefresh = new RenneLia.CustomControls.NormalButton();
            this.btnMarkPaid = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(760, 24);
            this.lblTitle.Text = "Counter Pending Bills";
            // 
            // lblInvoiceDate
            // 
            this.lblInvoiceDate.Location = new System.Drawing.Point(8, 35);
            this.lblInvoiceDate.Name = "lblInvoiceDate";
            this.lblInvoiceDate.Size = new System.Drawing.Size(120, 20);
            this.lblInvoiceDate.Text = "Bill Date";
            // 
            // dtpInvoiceDate
            // 
            this.dtpInvoiceDate.Location = new System.Drawing.Point(130, 32);
            this.dtpInvoiceDate.Name = "dtpInvoiceDate";
            this.dtpInvoiceDate.Size = new System.Drawing.Size(140, 24);
            this.dtpInvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInvoiceDate.TabIndex = 0;
            this.dtpInvoiceDate.ValueChanged += new System.EventHandler(this.dtpInvoiceDate_ValueChanged);
            // 
            // chkShowPaid
            // 
            this.chkShowPaid.Location = new System.Drawing.Point(290, 32);
            this.chkShowPaid.Name = "chkShowPaid";
            this.chkShowPaid.Size = new System.Drawing.Size(200, 22);
            this.chkShowPaid.TabIndex = 1;
            this.chkShowPaid.Text = "Show paid bills too";
            this.chkShowPaid.CheckedChanged += new System.EventHandler(this.chkShowPaid_CheckedChanged);
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.Text = "Bill Number";
            this.colInvoiceNumber.Width = 140;
            // 
            // colCustomer
            // 
            this.colCustomer.Text = "Customer";
            this.colCustomer.Width = 260;
            // 
            // colCounter
            // 
            this.colCounter.Text = "Counter";
            this.colCounter.Width = 120;
            // 
            // colAmount
            // 
            this.colAmount.Text = "Amount";
            this.colAmount.Width = 100;
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            this.colStatus.Width = 90;
            // 
            // lvBills
            // 
            this.lvBills.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colInvoiceNumber, this.colCustomer, this.colCounter, this.colAmount, this.colStatus });
            this.lvBills.CheckBoxes = true;
            this.lvBills.FullRowSelect = true;
            this.lvBills.View = System.Windows.Forms.View.Details;
            this.lvBills.Location = new System.Drawing.Point(8, 62);
            this.lvBills.Name = "lvBills";
            this.lvBills.Size = new System.Drawing.Size(740, 340);
            this.lvBills.TabIndex = 2;
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(8, 418);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(300, 20);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(450, 414);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(90, 28);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnMarkPaid
            // 
            this.btnMarkPaid.Location = new System.Drawing.Point(550, 414);
            this.btnMarkPaid.Name = "btnMarkPaid";
            this.btnMarkPaid.Size = new System.Drawing.Size(90, 28);
            this.btnMarkPaid.Text = "Paid";
            this.btnMarkPaid.Click += new System.EventHandler(this.btnMarkPaid_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(650, 414);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlCounterPendingSales
            // 
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnMarkPaid);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lvBills);
            this.Controls.Add(this.chkShowPaid);
            this.Controls.Add(this.dtpInvoiceDate);
            this.Controls.Add(this.lblInvoiceDate);
            this.Controls.Add(this.lblTitle);
            this.Name = "ctlCounterPendingSales";
            this.Size = new System.Drawing.Size(760, 452);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.NormalLabel lblInvoiceDate;
        private System.Windows.Forms.DateTimePicker dtpInvoiceDate;
        private System.Windows.Forms.CheckBox chkShowPaid;
        private System.Windows.Forms.ColumnHeader colInvoiceNumber;
        private System.Windows.Forms.ColumnHeader colCustomer;
        private System.Windows.Forms.ColumnHeader colCounter;
        private System.Windows.Forms.ColumnHeader colAmount;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.ListView lvBills;
        private RenneLia.CustomControls.BoldLabel lblTotal;
        private RenneLia.CustomControls.NormalButton btnRefresh;
        private RenneLia.CustomControls.SaveButton btnMarkPaid;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
