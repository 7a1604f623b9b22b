namespace InventoryControls.SalesControls
{
    partial class ctlProductPurchaseSalesHistory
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
            this.pnlHeader = new RenneLia.CustomControls.NormalPanel();
            this.lblTitle = new RenneLia.CustomControls.BoldLabel();
            this.lblClose = new RenneLia.CustomControls.CustomLinkLabel();
            this.lblLastSale = new RenneLia.CustomControls.NormalLabel();
            this.lvPurchases = new RenneLia.CustomControls.GistListView();
            this.colInvoiceDate = new System.Windows.Forms.ColumnHeader();
            this.colInvoiceNumber = new System.Windows.Forms.ColumnHeader();
            this.colSupplier = new System.Windows.Forms.ColumnHeader();
            this.colQuantity = new System.Windows.Forms.ColumnHeader();
            this.colRate = new System.Windows.Forms.ColumnHeader();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Controls.Add(this.lblClose);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(800, 24);
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Name = "lblTitle";
            // 
            // lblClose
            // 
            this.lblClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(60, 24);
            this.lblClose.Text = "Close";
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // lblLastSale
            // 
            this.lblLastSale.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblLastSale.Name = "lblLastSale";
            this.lblLastSale.Size = new System.Drawing.Size(800, 22);
            // 
            // lvPurchases
            // 
            this.lvPurchases.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colInvoiceDate,
            this.colInvoiceNumber,
            this.colSupplier,
            this.colQuantity,
            this.colRate});
            this.lvPurchases.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPurchases.Name = "lvPurchases";
            this.lvPurchases.TabIndex = 0;
            this.lvPurchases.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvPurchases_KeyDown);
            this.colInvoiceDate.Text = "Date";
            this.colInvoiceDate.Width = 100;
            this.colInvoiceNumber.Text = "Invoice #";
            this.colInvoiceNumber.Width = 120;
            this.colSupplier.Text = "Supplier";
            this.colSupplier.Width = 300;
            this.colQuantity.Text = "Quantity";
            this.colQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colQuantity.Width = 110;
            this.colRate.Text = "Rate";
            this.colRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colRate.Width = 110;
            // 
            // ctlProductPurchaseSalesHistory
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lvPurchases);
            this.Controls.Add(this.lblLastSale);
            this.Controls.Add(this.pnlHeader);
            this.Name = "ctlProductPurchaseSalesHistory";
            this.Size = new System.Drawing.Size(800, 220);
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.CustomLinkLabel lblClose;
        private RenneLia.CustomControls.NormalLabel lblLastSale;
        private RenneLia.CustomControls.GistListView lvPurchases;
        private System.Windows.Forms.ColumnHeader colInvoiceDate;
        private System.Windows.Forms.ColumnHeader colInvoiceNumber;
        private System.Windows.Forms.ColumnHeader colSupplier;
        private System.Windows.Forms.ColumnHeader colQuantity;
        private System.Windows.Forms.ColumnHeader colRate;
    }
}
