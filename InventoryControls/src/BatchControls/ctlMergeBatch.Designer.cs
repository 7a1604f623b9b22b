namespace InventoryControls.BatchControls
{
    partial class ctlMergeBatch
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
            this.lblProductName = new RenneLia.CustomControls.BoldLabel();
            this.lblKeptBatch = new RenneLia.CustomControls.NormalLabel();
            this.cmbKeptBatch = new System.Windows.Forms.ComboBox();
            this.lblMerged = new RenneLia.CustomControls.NormalLabel();
            this.colBatchNumber = new System.Windows.Forms.ColumnHeader();
            this.colExpDate = new System.Windows.Forms.ColumnHeader();
            this.colMRP = new System.Windows.Forms.ColumnHeader();
            this.colSalesRate = new System.Windows.Forms.ColumnHeader();
            this.lvBatches = new System.Windows.Forms.ListView();
            this.btnMerge = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(640, 24);
            this.lblTitle.Text = "Merge Batches";
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(8, 32);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(620, 22);
            // 
            // lblKeptBatch
            // 
            this.lblKeptBatch.Location = new System.Drawing.Point(8, 65);
            this.lblKeptBatch.Name = "lblKeptBatch";
            this.lblKeptBatch.Size = new System.Drawing.Size(120, 20);
            this.lblKeptBatch.Text = "Keep Batch";
            // 
            // cmbKeptBatch
            // 
            this.cmbKeptBatch.Location = new System.Drawing.Point(130, 62);
            this.cmbKeptBatch.Name = "cmbKeptBatch";
            this.cmbKeptBatch.Size = new System.Drawing.Size(490, 24);
            this.cmbKeptBatch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbKeptBatch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbKeptBatch.TabIndex = 0;
            // 
            // lblMerged
            // 
            this.lblMerged.Location = new System.Drawing.Point(8, 92);
            this.lblMerged.Name = "lblMerged";
            this.lblMerged.Size = new System.Drawing.Size(400, 20);
            this.lblMerged.Text = "Tick the batches to merge into it:";
            // 
            // colBatchNumber
            // 
            this.colBatchNumber.Text = "Batch";
            this.colBatchNumber.Width = 240;
            // 
            // colExpDate
            // 
            this.colExpDate.Text = "Expiry";
            this.colExpDate.Width = 110;
            // 
            // colMRP
            // 
            this.colMRP.Text = "MRP";
            this.colMRP.Width = 110;
            // 
            // colSalesRate
            // 
            this.colSalesRate.Text = "Sales Rate";
            this.colSalesRate.Width = 110;
            // 
            // lvBatches
            // 
            this.lvBatches.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colBatchNumber, this.colExpDate, this.colMRP, this.colSalesRate });
            this.lvBatches.CheckBoxes = true;
            this.lvBatches.FullRowSelect = true;
            this.lvBatches.View = System.Windows.Forms.View.Details;
            this.lvBatches.Location = new System.Drawing.Point(8, 116);
            this.lvBatches.Name = "lvBatches";
            this.lvBatches.Size = new System.Drawing.Size(620, 320);
            this.lvBatches.TabIndex = 1;
            // 
            // btnMerge
            // 
            this.btnMerge.Location = new System.Drawing.Point(430, 448);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(90, 28);
            this.btnMerge.Text = "Merge";
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(530, 448);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlMergeBatch
            // 
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnMerge);
            this.Controls.Add(this.lvBatches);
            this.Controls.Add(this.lblMerged);
            this.Controls.Add(this.cmbKeptBatch);
            this.Controls.Add(this.lblKeptBatch);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblTitle);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Name = "ctlMergeBatch";
            this.Size = new System.Drawing.Size(640, 486);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.BoldLabel lblProductName;
        private RenneLia.CustomControls.NormalLabel lblKeptBatch;
        private System.Windows.Forms.ComboBox cmbKeptBatch;
        private RenneLia.CustomControls.NormalLabel lblMerged;
        private System.Windows.Forms.ColumnHeader colBatchNumber;
        private System.Windows.Forms.ColumnHeader colExpDate;
        private System.Windows.Forms.ColumnHeader colMRP;
        private System.Windows.Forms.ColumnHeader colSalesRate;
        private System.Windows.Forms.ListView lvBatches;
        private RenneLia.CustomControls.SaveButton btnMerge;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
