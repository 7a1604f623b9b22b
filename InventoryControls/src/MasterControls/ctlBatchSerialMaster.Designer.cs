namespace InventoryControls.MasterControls
{
    partial class ctlBatchSerialMaster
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
            this.lblBatch = new RenneLia.CustomControls.NormalLabel();
            this.cmbBatch = new System.Windows.Forms.ComboBox();
            this.chkIncludeOut = new System.Windows.Forms.CheckBox();
            this.lblSerialNumber = new RenneLia.CustomControls.NormalLabel();
            this.txtSerialNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnAdd = new RenneLia.CustomControls.NormalButton();
            this.colSerialNumber = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.lvSerials = new System.Windows.Forms.ListView();
            this.btnDelete = new RenneLia.CustomControls.DeleteButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(640, 24);
            this.lblTitle.Text = "Batch Serial Numbers";
            // 
            // lblBatch
            // 
            this.lblBatch.Location = new System.Drawing.Point(8, 35);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Size = new System.Drawing.Size(120, 20);
            this.lblBatch.Text = "Product / Batch";
            // 
            // cmbBatch
            // 
            this.cmbBatch.Location = new System.Drawing.Point(130, 32);
            this.cmbBatch.Name = "cmbBatch";
            this.cmbBatch.Size = new System.Drawing.Size(490, 24);
            this.cmbBatch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBatch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBatch.TabIndex = 0;
            this.cmbBatch.SelectedIndexChanged += new System.EventHandler(this.cmbBatch_SelectedIndexChanged);
            // 
            // chkIncludeOut
            // 
            this.chkIncludeOut.Location = new System.Drawing.Point(130, 62);
            this.chkIncludeOut.Name = "chkIncludeOut";
            this.chkIncludeOut.Size = new System.Drawing.Size(250, 22);
            this.chkIncludeOut.TabIndex = 1;
            this.chkIncludeOut.Text = "Show sold serials too";
            this.chkIncludeOut.CheckedChanged += new System.EventHandler(this.chkIncludeOut_CheckedChanged);
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.Location = new System.Drawing.Point(8, 93);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(120, 20);
            this.lblSerialNumber.Text = "Serial Number";
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Location = new System.Drawing.Point(130, 90);
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Size = new System.Drawing.Size(260, 24);
            this.txtSerialNumber.TabIndex = 2;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(400, 88);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 26);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // colSerialNumber
            // 
            this.colSerialNumber.Text = "Serial Number";
            this.colSerialNumber.Width = 380;
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            this.colStatus.Width = 150;
            // 
            // lvSerials
            // 
            this.lvSerials.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colSerialNumber, this.colStatus });
            this.lvSerials.FullRowSelect = true;
            this.lvSerials.View = System.Windows.Forms.View.Details;
            this.lvSerials.Location = new System.Drawing.Point(8, 120);
            this.lvSerials.Name = "lvSerials";
            this.lvSerials.Size = new System.Drawing.Size(620, 300);
            this.lvSerials.TabIndex = 4;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(430, 432);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 28);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(530, 432);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlBatchSerialMaster
            // 
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lvSerials);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtSerialNumber);
            this.Controls.Add(this.lblSerialNumber);
            this.Controls.Add(this.chkIncludeOut);
            this.Controls.Add(this.cmbBatch);
            this.Controls.Add(this.lblBatch);
            this.Controls.Add(this.lblTitle);
            this.Name = "ctlBatchSerialMaster";
            this.Size = new System.Drawing.Size(640, 470);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.NormalLabel lblBatch;
        private System.Windows.Forms.ComboBox cmbBatch;
        private System.Windows.Forms.CheckBox chkIncludeOut;
        private RenneLia.CustomControls.NormalLabel lblSerialNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtSerialNumber;
        private RenneLia.CustomControls.NormalButton btnAdd;
        private System.Windows.Forms.ColumnHeader colSerialNumber;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.ListView lvSerials;
        private RenneLia.CustomControls.DeleteButton btnDelete;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
