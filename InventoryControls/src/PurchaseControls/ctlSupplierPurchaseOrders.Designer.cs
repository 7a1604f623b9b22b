namespace InventoryControls.PurchaseControls
{
    partial class ctlSupplierPurchaseOrders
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
            this.lvOrders = new RenneLia.CustomControls.GistListView();
            this.colOrderNumber = new System.Windows.Forms.ColumnHeader();
            this.colOrderDate = new System.Windows.Forms.ColumnHeader();
            this.colDueDate = new System.Windows.Forms.ColumnHeader();
            this.colOrderValue = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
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
            this.lblTitle.Size = new System.Drawing.Size(600, 24);
            // 
            // lvOrders
            // 
            this.lvOrders.CheckBoxes = true;
            this.lvOrders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colOrderNumber,
            this.colOrderDate,
            this.colDueDate,
            this.colOrderValue,
            this.colStatus});
            this.lvOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvOrders.Name = "lvOrders";
            this.lvOrders.TabIndex = 0;
            this.lvOrders.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvOrders_KeyDown);
            this.colOrderNumber.Text = "Order #";
            this.colOrderNumber.Width = 140;
            this.colOrderDate.Text = "Date";
            this.colOrderDate.Width = 100;
            this.colDueDate.Text = "Due Date";
            this.colDueDate.Width = 100;
            this.colOrderValue.Text = "Value";
            this.colOrderValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colOrderValue.Width = 120;
            this.colStatus.Text = "Status";
            this.colStatus.Width = 110;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnDone);
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(600, 36);
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(400, 4);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(90, 28);
            this.btnDone.TabIndex = 1;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(500, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlSupplierPurchaseOrders
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lvOrders);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.lblTitle);
            this.Name = "ctlSupplierPurchaseOrders";
            this.Size = new System.Drawing.Size(600, 300);
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.GistListView lvOrders;
        private System.Windows.Forms.ColumnHeader colOrderNumber;
        private System.Windows.Forms.ColumnHeader colOrderDate;
        private System.Windows.Forms.ColumnHeader colDueDate;
        private System.Windows.Forms.ColumnHeader colOrderValue;
        private System.Windows.Forms.ColumnHeader colStatus;
        private RenneLia.CustomControls.NormalPanel pnlFooter;
        private RenneLia.CustomControls.SaveButton btnDone;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
