namespace InventoryControls.PurchaseControls
{
    partial class frmImportCreateTax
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
            this.lvTaxAccounts = new RenneLia.CustomControls.GistListView();
            this.colTaxName = new System.Windows.Forms.ColumnHeader();
            this.colTaxPercentage = new System.Windows.Forms.ColumnHeader();
            this.pnlFooter = new RenneLia.CustomControls.NormalPanel();
            this.btnCreate = new RenneLia.CustomControls.SaveButton();
            this.btnCancel = new RenneLia.CustomControls.CloseButton();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(420, 24);
            this.lblTitle.Text = "These tax accounts will be created";
            // 
            // lvTaxAccounts
            // 
            this.lvTaxAccounts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTaxName,
            this.colTaxPercentage});
            this.lvTaxAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTaxAccounts.Name = "lvTaxAccounts";
            this.colTaxName.Text = "Tax Account";
            this.colTaxName.Width = 280;
            this.colTaxPercentage.Text = "Tax %";
            this.colTaxPercentage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colTaxPercentage.Width = 100;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnCreate);
            this.pnlFooter.Controls.Add(this.btnCancel);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(420, 36);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(220, 4);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(90, 28);
            this.btnCreate.TabIndex = 0;
            this.btnCreate.Text = "Create";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(320, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmImportCreateTax
            // 
            this.AcceptButton = this.btnCreate;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 260);
            this.Controls.Add(this.lvTaxAccounts);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportCreateTax";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Tax Accounts";
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.GistListView lvTaxAccounts;
        private System.Windows.Forms.ColumnHeader colTaxName;
        private System.Windows.Forms.ColumnHeader colTaxPercentage;
        private RenneLia.CustomControls.NormalPanel pnlFooter;
        private RenneLia.CustomControls.SaveButton btnCreate;
        private RenneLia.CustomControls.CloseButton btnCancel;
    }
}
