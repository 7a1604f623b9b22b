namespace InventoryControls.StockVouchers
{
    partial class ctlPhysicalStock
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
            this.lblPhysicalDate = new RenneLia.CustomControls.NormalLabel();
            this.dtpPhysicalDate = new System.Windows.Forms.DateTimePicker();
            this.lblVoucherNumber = new RenneLia.CustomControls.NormalLabel();
            this.lblReferenceNumber = new RenneLia.CustomControls.NormalLabel();
            this.txtReferenceNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblNarration = new RenneLia.CustomControls.NormalLabel();
            this.txtNarration = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblBatch = new RenneLia.CustomControls.NormalLabel();
            this.cmbBatch = new System.Windows.Forms.ComboBox();
            this.lblGodown = new RenneLia.CustomControls.NormalLabel();
            this.cmbGodown = new System.Windows.Forms.ComboBox();
            this.lblBulkStock = new RenneLia.CustomControls.NormalLabel();
            this.nudBulkStock = new System.Windows.Forms.NumericUpDown();
            this.lblLooseStock = new RenneLia.CustomControls.NormalLabel();
            this.nudLooseStock = new System.Windows.Forms.NumericUpDown();
            this.lblRack = new RenneLia.CustomControls.NormalLabel();
            this.txtRack = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnAddLine = new RenneLia.CustomControls.NormalButton();
            this.btnRemoveLine = new RenneLia.CustomControls.NormalButton();
            this.colBatch = new System.Windows.Forms.ColumnHeader();
            this.colGodown = new System.Windows.Forms.ColumnHeader();
            this.colBulk = new System.Windows.Forms.ColumnHeader();
            this.colLoose = new System.Windows.Forms.ColumnHeader();
            this.colRack = new System.Windows.Forms.ColumnHeader();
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
            this.lblTitle.Text = "Physical Stock";
            // 
            // lblPhysicalDate
            // 
            this.lblPhysicalDate.Location = new System.Drawing.Point(8, 35);
            this.lblPhysicalDate.Name = "lblPhysicalDate";
            this.lblPhysicalDate.Size = new System.Drawing.Size(120, 20);
            this.lblPhysicalDate.Text = "Date";
            // 
            // dtpPhysicalDate
            // 
            this.dtpPhysicalDate.Location = new System.Drawing.Point(130, 32);
            this.dtpPhysicalDate.Name = "dtpPhysicalDate";
            this.dtpPhysicalDate.Size = new System.Drawing.Size(140, 24);
            this.dtpPhysicalDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPhysicalDate.TabIndex = 0;
            // 
            // lblVoucherNumber
            // 
            this.lblVoucherNumber.Location = new System.Drawing.Point(300, 35);
            this.lblVoucherNumber.Name = "lblVoucherNumber";
            this.lblVoucherNumber.Size = new System.Drawing.Size(200, 20);
            // 
            // lblReferenceNumber
            // 
            this.lblReferenceNumber.Location = new System.Drawing.Point(8, 65);
            this.lblReferenceNumber.Name = "lblReferenceNumber";
            this.lblReferenceNumber.Size = new System.Drawing.Size(120, 20);
            this.lblReferenceNumber.Text = "Reference";
            // 
            // txtReferenceNumber
            // 
            this.txtReferenceNumber.Location = new System.Drawing.Point(130, 62);
            this.txtReferenceNumber.Name = "txtReferenceNumber";
            this.txtReferenceNumber.Size = new System.Drawing.Size(360, 24);
            this.txtReferenceNumber.TabIndex = 1;
            // 
            // lblNarration
            // 
            this.lblNarration.Location = new System.Drawing.Point(8, 95);
            this.lblNarration.Name = "lblNarration";
            this.lblNarration.Size = new System.Drawing.Size(120, 20);
            this.lblNarration.Text = "Narration";
            // 
            // txtNarration
            // 
            this.txtNarration.Location = new System.Drawing.Point(130, 92);
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.Size = new System.Drawing.Size(600, 24);
            this.txtNarration.TabIndex = 2;
            // 
            // lblBatch
            // 
            this.lblBatch.Location = new System.Drawing.Point(8, 125);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Size = new System.Drawing.Size(120, 20);
            this.lblBatch.Text = "Product / Batch";
            // 
            // cmbBatch
            // 
            this.cmbBatch.Location = new System.Drawing.Point(130, 122);
            this.cmbBatch.Name = "cmbBatch";
            this.cmbBatch.Size = new System.Drawing.Size(600, 24);
            this.cmbBatch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBatch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBatch.TabIndex = 3;
            // 
            // lblGodown
            // 
            this.lblGodown.Location = new System.Drawing.Point(8, 155);
            this.lblGodown.Name = "lblGodown";
            this.lblGodown.Size = new System.Drawing.Size(120, 20);
            this.lblGodown.Text = "Godown";
            // 
            // cmbGodown
            // 
            this.cmbGodown.Location = new System.Drawing.Point(130, 152);
            this.cmbGodown.Name = "cmbGodown";
            this.cmbGodown.Size = new System.Drawing.Size(300, 24);
            this.cmbGodown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGodown.TabIndex = 4;
            // 
            // lblBulkStock
            // 
            this.lblBulkStock.Location = new System.Drawing.Point(8, 185);
            this.lblBulkStock.Name = "lblBulkStock";
            this.lblBulkStock.Size = new System.Drawing.Size(120, 20);
            this.lblBulkStock.Text = "Counted (Bulk)";
            // 
            // nudBulkStock
            // 
            this.nudBulkStock.Location = new System.Drawing.Point(130, 182);
            this.nudBulkStock.Name = "nudBulkStock";
            this.nudBulkStock.Size = new System.Drawing.Size(140, 24);
            this.nudBulkStock.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudBulkStock.DecimalPlaces = 3;
            this.nudBulkStock.TabIndex = 5;
            // 
            // lblLooseStock
            // 
            this.lblLooseStock.Location = new System.Drawing.Point(8, 215);
            this.lblLooseStock.Name = "lblLooseStock";
            this.lblLooseStock.Size = new System.Drawing.Size(120, 20);
            this.lblLooseStock.Text = "Counted (Loose)";
            // 
            // nudLooseStock
            // 
            this.nudLooseStock.Location = new System.Drawing.Point(130, 212);
            this.nudLooseStock.Name = "nudLooseStock";
            this.nudLooseStock.Size = new System.Drawing.Size(140, 24);
            this.nudLooseStock.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.nudLooseStock.DecimalPlaces = 3;
            this.nudLooseStock.TabIndex = 6;
            // 
            // lblRack
            // 
            this.lblRack.Location = new System.Drawing.Point(8, 245);
            this.lblRack.Name = "lblRack";
            this.lblRack.Size = new System.Drawing.Size(120, 20);
            this.lblRack.Text = "Rack";
            // 
            // txtRack
            // 
            this.txtRack.Location = new System.Drawing.Point(130, 242);
            this.txtRack.Name = "txtRack";
            this.txtRack.Size = new System.Drawing.Size(140, 24);
            this.txtRack.TabIndex = 7;
            // 
            // btnAddLine
            // 
            this.btnAddLine.Location = new System.Drawing.Point(290, 242);
            this.btnAddLine.Name = "btnAddLine";
            this.btnAddLine.Size = new System.Drawing.Size(90, 26);
            this.btnAddLine.TabIndex = 8;
            this.btnAddLine.Text = "Add";
            this.btnAddLine.Click += new System.EventHandler(this.btnAddLine_Click);
            // 
            // btnRemoveLine
            // 
            this.btnRemoveLine.Location = new System.Drawing.Point(390, 242);
            this.btnRemoveLine.Name = "btnRemoveLine";
            this.btnRemoveLine.Size = new System.Drawing.Size(90, 26);
            this.btnRemoveLine.TabIndex = 9;
            this.btnRemoveLine.Text = "Remove";
            this.btnRemoveLine.Click += new System.EventHandler(this.btnRemoveLine_Click);
            // 
            // colBatch
            // 
            this.colBatch.Text = "Product / Batch";
            this.colBatch.Width = 300;
            // 
            // colGodown
            // 
            this.colGodown.Text = "Godown";
            this.colGodown.Width = 140;
            // 
            // colBulk
            // 
            this.colBulk.Text = "Bulk";
            this.colBulk.Width = 80;
            // 
            // colLoose
            // 
            this.colLoose.Text = "Loose";
            this.colLoose.Width = 80;
            // 
            // colRack
            // 
            this.colRack.Text = "Rack";
            this.colRack.Width = 100;
            // 
            // lvLines
            // 
            this.lvLines.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colBatch, this.colGodown, this.colBulk, this.colLoose, this.colRack });
            this.lvLines.FullRowSelect = true;
            this.lvLines.View = System.Windows.Forms.View.Details;
            this.lvLines.Location = new System.Drawing.Point(8, 276);
            this.lvLines.Name = "lvLines";
            this.lvLines.Size = new System.Drawing.Size(740, 220);
            this.lvLines.TabIndex = 10;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(550, 508);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(650, 508);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlPhysicalStock
            // 
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lvLines);
            this.Controls.Add(this.btnRemoveLine);
            this.Controls.Add(this.btnAddLine);
            this.Controls.Add(this.txtRack);
            this.Controls.Add(this.lblRack);
            this.Controls.Add(this.nudLooseStock);
            this.Controls.Add(this.lblLooseStock);
            this.Controls.Add(this.nudBulkStock);
            this.Controls.Add(this.lblBulkStock);
            this.Controls.Add(this.cmbGodown);
            this.Controls.Add(this.lblGodown);
            this.Controls.Add(this.cmbBatch);
            this.Controls.Add(this.lblBatch);
            this.Controls.Add(this.txtNarration);
            this.Controls.Add(this.lblNarration);
            this.Controls.Add(this.txtReferenceNumber);
            this.Controls.Add(this.lblReferenceNumber);
            this.Controls.Add(this.lblVoucherNumber);
            this.Controls.Add(this.dtpPhysicalDate);
            this.Controls.Add(this.lblPhysicalDate);
            this.Controls.Add(this.lblTitle);
            this.Name = "ctlPhysicalStock";
            this.Size = new System.Drawing.Size(760, 546);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.NormalLabel lblPhysicalDate;
        private System.Windows.Forms.DateTimePicker dtpPhysicalDate;
        private RenneLia.CustomControls.NormalLabel lblVoucherNumber;
        private RenneLia.CustomControls.NormalLabel lblReferenceNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtReferenceNumber;
        private RenneLia.CustomControls.NormalLabel lblNarration;
        private RenneLia.CustomControls.ctlGistTextBox txtNarration;
        private RenneLia.CustomControls.NormalLabel lblBatch;
        private System.Windows.Forms.ComboBox cmbBatch;
        private RenneLia.CustomControls.NormalLabel lblGodown;
        private System.Windows.Forms.ComboBox cmbGodown;
        private RenneLia.CustomControls.NormalLabel lblBulkStock;
        private System.Windows.Forms.NumericUpDown nudBulkStock;
        private RenneLia.CustomControls.NormalLabel lblLooseStock;
        private System.Windows.Forms.NumericUpDown nudLooseStock;
        private RenneLia.CustomControls.NormalLabel lblRack;
        private RenneLia.CustomControls.ctlGistTextBox txtRack;
        private RenneLia.CustomControls.NormalButton btnAddLine;
        private RenneLia.CustomControls.NormalButton btnRemoveLine;
        private System.Windows.Forms.ColumnHeader colBatch;
        private System.Windows.Forms.ColumnHeader colGodown;
        private System.Windows.Forms.ColumnHeader colBulk;
        private System.Windows.Forms.ColumnHeader colLoose;
        private System.Windows.Forms.ColumnHeader colRack;
        private System.Windows.Forms.ListView lvLines;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
