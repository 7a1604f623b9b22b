namespace InventoryControls.PurchaseControls
{
    partial class ctlPurchaseSupplierExciseDetail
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
            this.propertyGridExcise = new System.Windows.Forms.PropertyGrid();
            this.pnlFooter = new RenneLia.CustomControls.NormalPanel();
            this.btnDone = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(500, 24);
            this.lblTitle.Text = "Supplier Excise Details";
            // 
            // propertyGridExcise
            // 
            this.propertyGridExcise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridExcise.HelpVisible = false;
            this.propertyGridExcise.Name = "propertyGridExcise";
            this.propertyGridExcise.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.propertyGridExcise.TabIndex = 0;
            this.propertyGridExcise.ToolbarVisible = false;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnDone);
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(500, 36);
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(300, 4);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(90, 28);
            this.btnDone.TabIndex = 1;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(400, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlPurchaseSupplierExciseDetail
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.propertyGridExcise);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.lblTitle);
            this.Name = "ctlPurchaseSupplierExciseDetail";
            this.Size = new System.Drawing.Size(500, 420);
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private System.Windows.Forms.PropertyGrid propertyGridExcise;
        private RenneLia.CustomControls.NormalPanel pnlFooter;
        private RenneLia.CustomControls.SaveButton btnDone;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
