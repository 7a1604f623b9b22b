namespace InventoryControls.StockVouchers
{
    partial class ctlRepairePending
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
            this.colReference = new System.Windows.Forms.ColumnHeader();
            this.colReceiveDate = new System.Windows.Forms.ColumnHeader();
            this.colBuyer = new System.Windows.Forms.ColumnHeader();
            this.colProduct = new System.Windows.Forms.ColumnHeader();
            this.colQuantity = new System.Windows.Forms.ColumnHeader();
            this.colDueDate = new System.Windows.Forms.ColumnHeader();
            this.colRemark = new System.Windows.Forms.ColumnHeader();
            this.lvPending = new System.Windows.Forms.ListView();
            this.lblRepaireDate = new RenneLia.CustomControls.NormalLabel();
            this.dtpRepaireDate = new System.Windows.Forms.DateTimePicker();
            this.lblRepaireQuantity = new RenneLia.CustomControls.NormalLabel();
            this.nudRepaireQuantity = new System.Windows.Forms.NumericUpDown();
            this.lblRepaireCharges = new RenneLia.CustomControls.NormalLabel();
            this.nudRepaireCharges = new System.Windows.Forms.NumericUpDown();
            this.lblFinalRemark = new RenneLia.CustomControls.NormalLabel();
            this.txtFinalRemark = new RenneLia.CustomControls.ctlGistTextBox();
            this.chkSendAlert = new System.Windows.Forms.CheckBox();
            this.btnRefresh = new RenneLia.CustomControls.NormalButton();
            this.btnMarkRepaired = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(860, 24);
            this.lblTitle.Text = "Pending Repairs";
            // 
            // colReference
            // 
            this.colReference.Text = "Reference";
            this.colReference.Width = 100;
            // 
            // colReceiveDate
            // 
            this.colReceiveDate.Text = "Received";
            this.colReceiveDate.Width = 90;
            // 
            // colBuyer
            // 
            this.colBuyer.Text = "Customer";
            this.colBuyer.Width = 180;
            // 
            // colProduct
            // 
            this.colProduct.Text = "Product";
            this.colProduct.Width = 200;
            // 
            // colQuantity
            // 
            this.colQuantity.Text = "Quantity";
            this.colQuantity.Width = 70;
            // 
            // colDueDate
            // 
            this.colDueDate.Text = "Due";
            this.colDueDate.Width = 90;
            // 
            // colRemark
            // 
            this.colRemark.Text = "Remark";
            this.colRemark.Width = 110;
            // 
            // lvPending
            // 
            this.lvPending.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colReference, this.colReceiveDate, this.colBuyer, this.colProduct, this.colQuantity, this.colDueDate, this.colRemark });
            this.lvPending.CheckBoxes = true;
            this.lvPending.FullRowSelect = true;
            this.lvPending.MultiSelect = false;
            this.lvPending.View = System.Windows.Forms.View.Details;
            this.lvPending.Location = new System.Drawing.Point(8, 32);
            this.lvPending.Name = "lvPending";
            this.lvPending.Size = new System.Drawing.Size(840, 300);
            this.lvPending.TabIndex = 0;
            this.lvPending.SelectedIndexChanged += new System.EventHandler(this.lvPending_SelectedIndexChanged);
            // 
            // lblRepaireDate
            // 
            this.lblRepaireDate.Location = new System.Drawing.Point(8, 345);
            this.lblRepaireDate.Name = "lblRepaireDate";
            this.lblRepaireDate.Size = new System.Drawing.Size(120, 20);
            this.lblRepaireDate.Text = "Repaired On";
            // 
            // dtpRepaireDate
            // 
            this.dtpRepaireDate.Location = new System.Drawing.Point(130, 342);
            this.dtpRepaireDate.Name = "dtpRepaireDate";
            this.dtpRepaireDate.Size = new System.Drawing.Size(140, 24);
            this.dtpRepaireDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpRepaireDate.TabIndex = 1;
            // 
            // lblRepaireQuantity
            // 
            this.lblRepaireQuantity.Location = new System.Drawing.Point(8, 375);
            this.lblRepaireQuantity.Name = "lblRepaireQuantity";
            this.lblRepaireQuantity.Size = new System.Drawing.Size(120, 20);
            this.lblRepaireQuantity.Text = "Quantity";
            // 
            // nudRepaireQuantity
            // 
            this.nudRepaireQuantity.Location = new System.Drawing.Point(130, 372);
            this.nudRepaireQuantity.Name = "nudRepaireQuantity";
            this.nudRepaireQuantity.Size = new System.Drawing.Size(140, 24);
            this.nudRepaireQuantity.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudRepaireQuantity.DecimalPlaces = 3;
            this.nudRepaireQuantity.TabIndex = 2;
            // 
            // lblRepaireCharges
            // 
            this.lblRepaireCharges.Location = new System.Drawing.Point(8, 405);
            this.lblRepaireCharges.Name = "lblRepaireCharges";
            this.lblRepaireCharges.Size = new System.Drawing.Size(120, 20);
            this.lblRepaireCharges.Text = "Charges";
            // 
            // nudRepaireCharges
            // 
            this.nudRepaireCharges.Location = new System.Drawing.Point(130, 402);
            this.nudRepaireCharges.Name = "nudRepaireCharges";
            this.nudRepaireCharges.Size = new System.Drawing.Size(140, 24);
            this.nudRepaireCharges.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudRepaireCharges.DecimalPlaces = 2;
            this.nudRepaireCharges.TabIndex = 3;
            // 
            // lblFinalRemark
            // 
            this.lblFinalRemark.Location = new System.Drawing.Point(8, 435);
            this.lblFinalRemark.Name = "lblFinalRemark";
            this.lblFinalRemark.Size = new System.Drawing.Size(120, 20);
            this.lblFinalRemark.Text = "Remark";
            // 
            // txtFinalRemark
            // 
            this.txtFinalRemark.Location = new System.Drawing.Point(130, 432);
            this.txtFinalRemark.Name = "txtFinalRemark";
            this.txtFinalRemark.Size = new System.Drawing.Size(600, 24);
            this.txtFinalRemark.TabIndex = 4;
            // 
            // chkSendAlert
            // 
            this.chkSendAlert.Location = new System.Drawing.Point(130, 462);
            this.chkSendAlert.Name = "chkSendAlert";
            this.chkSendAlert.Size = new System.Drawing.Size(250, 22);
            this.chkSendAlert.TabIndex = 5;
            this.chkSendAlert.Text = "Send alert to the customer";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(550, 496);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(90, 28);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnMarkRepaired
            // 
            this.btnMarkRepaired.Location = new System.Drawing.Point(650, 496);
            this.btnMarkRepaired.Name = "btnMarkRepaired";
            this.btnMarkRepaired.Size = new System.Drawing.Size(90, 28);
            this.btnMarkRepaired.Text = "Repaired";
            this.btnMarkRepaired.Click += new System.EventHandler(this.btnMarkRepaired_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(750, 496);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlRepairePending
            // 
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnMarkRepaired);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.chkSendAlert);
            this.Controls.Add(this.txtFinalRemark);
            this.Controls.Add(this.lblFinalRemark);
            this.Controls.Add(this.nudRepaireCharges);
            this.Controls.Add(this.lblRepaireCharges);
            this.Controls.Add(this.nudRepaireQuantity);
            this.Controls.Add(this.lblRepaireQuantity);
            this.Controls.Add(this.dtpRepaireDate);
            this.Controls.Add(this.lblRepaireDate);
            this.Controls.Add(this.lvPending);
            this.Controls.Add(this.lblTitle);
            this.Name = "ctlRepairePending";
            this.Size = new System.Drawing.Size(860, 534);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private System.Windows.Forms.ColumnHeader colReference;
        private System.Windows.Forms.ColumnHeader colReceiveDate;
        private System.Windows.Forms.ColumnHeader colBuyer;
        private System.Windows.Forms.ColumnHeader colProduct;
        private System.Windows.Forms.ColumnHeader colQuantity;
        private System.Windows.Forms.ColumnHeader colDueDate;
        private System.Windows.Forms.ColumnHeader colRemark;
        private System.Windows.Forms.ListView lvPending;
        private RenneLia.CustomControls.NormalLabel lblRepaireDate;
        private System.Windows.Forms.DateTimePicker dtpRepaireDate;
        private RenneLia.CustomControls.NormalLabel lblRepaireQuantity;
        private System.Windows.Forms.NumericUpDown nudRepaireQuantity;
        private RenneLia.CustomControls.NormalLabel lblRepaireCharges;
        private System.Windows.Forms.NumericUpDown nudRepaireCharges;
        private RenneLia.CustomControls.NormalLabel lblFinalRemark;
        private RenneLia.CustomControls.ctlGistTextBox txtFinalRemark;
        private System.Windows.Forms.CheckBox chkSendAlert;
        private RenneLia.CustomControls.NormalButton btnRefresh;
        private RenneLia.CustomControls.SaveButton btnMarkRepaired;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
