namespace InventoryControls.BatchControls
{
    partial class ctlSubBatchEntry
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
            this.lblSubBatch = new RenneLia.CustomControls.NormalLabel();
            this.txtSubBatchNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.lstSubBatches = new RenneLia.CustomControls.GistListView();
            this.colSubBatchNumber = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lblSubBatch
            // 
            this.lblSubBatch.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSubBatch.Name = "lblSubBatch";
            this.lblSubBatch.Size = new System.Drawing.Size(250, 20);
            this.lblSubBatch.Text = "Bulk Entry (Enter adds, Del removes)";
            // 
            // txtSubBatchNumber
            // 
            this.txtSubBatchNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSubBatchNumber.Name = "txtSubBatchNumber";
            this.txtSubBatchNumber.Size = new System.Drawing.Size(250, 24);
            this.txtSubBatchNumber.TabIndex = 0;
            this.txtSubBatchNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSubBatchNumber_KeyDown);
            // 
            // lstSubBatches
            // 
            this.lstSubBatches.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSubBatchNumber});
            this.lstSubBatches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSubBatches.Name = "lstSubBatches";
            this.lstSubBatches.TabIndex = 1;
            this.lstSubBatches.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstSubBatches_KeyDown);
            this.colSubBatchNumber.Text = "Sub Batch #";
            this.colSubBatchNumber.Width = 220;
            // 
            // ctlSubBatchEntry
            // 
            this.Controls.Add(this.lstSubBatches);
            this.Controls.Add(this.txtSubBatchNumber);
            this.Controls.Add(this.lblSubBatch);
            this.Name = "ctlSubBatchEntry";
            this.Size = new System.Drawing.Size(250, 200);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.NormalLabel lblSubBatch;
        private RenneLia.CustomControls.ctlGistTextBox txtSubBatchNumber;
        private RenneLia.CustomControls.GistListView lstSubBatches;
        private System.Windows.Forms.ColumnHeader colSubBatchNumber;
    }
}
