namespace InventoryControls.StockVouchers
{
    partial class ctlRepaire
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
            this.lblReceiveDate = new RenneLia.CustomControls.NormalLabel();
            this.dtpReceiveDate = new System.Windows.Forms.DateTimePicker();
            this.lblReferenceNumber = new RenneLia.CustomControls.NormalLabel();
            this.txtReferenceNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblNarration = new RenneLia.CustomControls.NormalLabel();
            this.txtNarration = new RenneLia.CustomControls.ctlGistTextBox();
            this.chkSendAlert = new System.Windows.Forms.CheckBox();
            this.lblBatch = new RenneLia.CustomControls.NormalLabel();
            this.cmbBatch = new System.Windows.Forms.ComboBox();
            this.lblQuantity = new RenneLia.CustomControls.NormalLabel();
            this.nudQuantity = new System.Windows.Forms.NumericUpDown();
            this.lblDueDate = new RenneLia.CustomControls.NormalLabel();
            this.dtpDueDate = new System.Windows.Forms.DateTimePicker();
            this.lblRemark = new RenneLia.CustomControls.NormalLabel();
            this.txtRemark = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnAddLine = new RenneLia.CustomControls.NormalButton();
            this.btnRemoveLine = new RenneLia.CustomControls.NormalButton();
            this.colBatch = new System.Windows.Forms.ColumnHeader();
            this.colQuantity = new System.Windows.Forms.ColumnHeader();
            this.colDueDate = new System.Windows.Forms.ColumnHeader();
            this.colRemark = new System.Windows.Forms.ColumnHeader();
            this.lvLines = new System.Windows.Forms.ListView();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(760, 24);
            this.lblTitle.Text = "Repair Receipt";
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
            // lblReceiveDate
            // 
            this.lblReceiveDate.Location = new System.Drawing.Point(8, 65);
            this.lblReceiveDate.Name = "lblReceiveDate";
            this.lblReceiveDate.Size = new System.Drawing.Size(120, 20);
            this.lblReceiveDate.Text = "Date";
            // 
            // dtpReceiveDate
            // 
            this.dtpReceiveDate.Location = new System.Drawing.Point(130, 62);
            this.dtpReceiveDate.Name = "dtpReceiveDate";
            this.dtpReceiveDate.Size = new System.Drawing.Size(140, 24);
            this.dtpReceiveDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpReceiveDate.TabIndex = 1;
            // 
            // lblReferenceNumber
            // 
            this.lblReferenceNumber.Location = new System.Drawing.Point(8, 95);
            this.lblReferenceNumber.Name = "lblReferenceNumber";
            this.lblReferenceNumber.Size = new System.Drawing.Size(120, 20);
            this.lblReferenceNumber.Text = "Reference";
            // 
            // txtReferenceNumber
            // 
            this.txtReferenceNumber.Location = new System.Drawing.Point(130, 92);
            this.txtReferenceNumber.Name = "txtReferenceNumber";
            this.txtReferenceNumber.Size = new System.Drawing.Size(360, 24);
            this.txtReferenceNumber.RequiredField = true;
            this.txtReferenceNumber.TabIndex = 2;
            // 
            // lblNarration
            // 
            this.lblNarration.Location = new System.Drawing.Point(8, 125);
            this.lblNarration.Name = "lblNarration";
            this.lblNarration.Size = new System.Drawing.Size(120, 20);
            this.lblNarration.Text = "Narration";
            // 
            // txtNarration
            // 
            this.txtNarration.Location = new System.Drawing.Point(130, 122);
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.Size = new System.Drawing.Size(600, 24);
            this.txtNarration.TabIndex = 3;
            // 
            // chkSendAlert
            // 
            this.chkSendAlert.Location = new System.Drawing.Point(130, 152);
            this.chkSendAlert.Name = "chkSendAlert";
            this.chkSendAlert.Size = new System.Drawing.Size(250, 22);
            this.chkSendAlert.TabIndex = 4;
            this.chkSendAlert.Text = "Send alert to the customer";
            // 
            // lblBatch
            // 
            this.lblBatch.Location = new System.Drawing.Point(8, 183);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Size = new System.Drawing.Size(120, 20);
            this.lblBatch.Text = "Product / Batch";
            // 
            // cmbBatch
            // 
            this.cmbBatch.Location = new System.Drawing.Point(130, 180);
            this.cmbBatch.Name = "cmbBatch";
            this.cmbBatch.Size = new System.Drawing.Size(600, 24);
            this.cmbBatch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBatch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBatch.TabIndex = 5;
            // 
            // lblQuantity
            // 
            this.lblQuantity.Location = new System.Drawing.Point(8, 213);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(120, 20);
            this.lblQuantity.Text = "Quantity";
            // 
            // nudQuantity
            // 
            this.nudQuantity.Location = new System.Drawing.Point(130, 210);
            this.nudQuantity.Name = "nudQuantity";
            this.nudQuantity.Size = new System.Drawing.Size(140, 24);
            this.nudQuantity.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudQuantity.DecimalPlaces = 3;
            this.nudQuantity.TabIndex = 6;
            // 
            // lblDueDate
            // 
            this.lblDueDate.Location = new System.Drawing.Point(8, 243);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Size = new System.Drawing.Size(120, 20);
            this.lblDueDate.Text = "Due Date";
            // 
            // dtpDueDate
            // 
            this.dtpDueDate.Location = new System.Drawing.Point(130, 240);
            this.dtpDueDate.Name = "dtpDueDate";
            this.dtpDueDate.Size = new System.Drawing.Size(140, 24);
            this.dtpDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDueDate.TabIndex = 7;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(8, 273);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(120, 20);
            this.lblRemark.Text = "Remark";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(130, 270);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(600, 24);
            this.txtRemark.TabIndex = 8;
            // 
            // btnAddLine
            // 
            this.btnAddLine.Location = new System.Drawing.Point(290, 302);
            this.btnAddLine.Name = "btnAddLine";
            this.btnAddLine.Size = new System.Drawing.Size(90, 26);
            this.btnAddLine.TabIndex = 9;
            this.btnAddLine.Text = "Add";
            this.btnAddLine.Click += new System.EventHandler(this.btnAddLine_Click);
            // 
            // btnRemoveLine
            // 
            this.btnRemoveLine.Location = new System.Drawing.Point(390, 302);
            this.btnRemoveLine.Name = "btnRemoveLine";
            this.btnRemoveLine.Size = new System.Drawing.Size(90, 26);
            this.btnRemoveLine.TabIndex = 10;
            this.btnRemoveLine.Text = "Remove";
            this.btnRemoveLine.Click += new System.EventHandler(this.btnRemoveLine_Click);
            // 
            // colBatch
            // 
            this.colBatch.Text = "Product / Batch";
            this.colBatch.Width = 320;
            // 
            // colQuantity
            // 
            this.colQuantity.Text = "Quantity";
            this.colQuantity.Width = 90;
            // 
            // colDueDate
            // 
            this.colDueDate.Text = "Due Date";
            this.colDueDate.Width = 100;
            // 
            // colRemark
            // 
            this.colRemark.Text = "Remark";
            this.colRemark.Width = 220;
            // 
            // lvLines
            // 
            this.lvLines.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colBatch, this.colQuantity, this.colDueDate, this.colRemark });
            this.lvLines.FullRowSelect = true;
            this.lvLines.View = System.Windows.Forms.View.Details;
            this.lvLines.Location = new System.Drawing.Point(8, 332);
            this.lvLines.Name = "lvLines";
            this.lvLines.Size = new System.Drawing.Size(740, 200);
            this.lvLines.TabIndex = 11;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(550, 544);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(650, 544);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlRepaire
            // 
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lvLines);
            this.Controls.Add(this.btnRemoveLine);
            this.Controls.Add(this.btnAddLine);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.dtpDueDate);
            this.Controls.Add(this.lblDueDate);
            this.Controls.Add(this.nudQuantity);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.cmbBatch);
            this.Controls.Add(this.lblBatch);
            this.Controls.Add(this.chkSendAlert);
            this.Controls.Add(this.txtNarration);
            this.Controls.Add(this.lblNarration);
            this.Controls.Add(this.txtReferenceNumber);
            this.Controls.Add(this.lblReferenceNumber);
            this.Controls.Add(this.dtpReceiveDate);
            this.Controls.Add(this.lblReceiveDate);
            this.Controls.Add(this.txtBuyer);
            this.Controls.Add(this.lblBuyer);
            this.Controls.Add(this.lblTitle);
            this.Name = "ctlRepaire";
            this.Size = new System.Drawing.Size(760, 582);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.NormalLabel lblBuyer;
        private RenneLia.CustomControls.ctlGistTextBox txtBuyer;
        private RenneLia.CustomControls.NormalLabel lblReceiveDate;
        private System.Windows.Forms.DateTimePicker dtpReceiveDate;
        private RenneLia.CustomControls.NormalLabel lblReferenceNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtReferenceNumber;
        private RenneLia.CustomControls.NormalLabel lblNarration;
        private RenneLia.CustomControls.ctlGistTextBox txtNarration;
        private System.Windows.Forms.CheckBox chkSendAlert;
        private RenneLia.CustomControls.NormalLabel lblBatch;
        private System.Windows.Forms.ComboBox cmbBatch;
        private RenneLia.CustomControls.NormalLabel lblQuantity;
        private System.Windows.Forms.NumericUpDown nudQuantity;
        private RenneLia.CustomControls.NormalLabel lblDueDate;
        private System.Windows.Forms.DateTimePicker dtpDueDate;
        private RenneLia.CustomControls.NormalLabel lblRemark;
        private RenneLia.CustomControls.ctlGistTextBox txtRemark;
        private RenneLia.CustomControls.NormalButton btnAddLine;
        private RenneLia.CustomControls.NormalButton btnRemoveLine;
        private System.Windows.Forms.ColumnHeader colBatch;
        private System.Windows.Forms.ColumnHeader colQuantity;
        private System.Windows.Forms.ColumnHeader colDueDate;
        private System.Windows.Forms.ColumnHeader colRemark;
        private System.Windows.Forms.ListView lvLines;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
