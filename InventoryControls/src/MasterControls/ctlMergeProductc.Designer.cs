namespace InventoryControls.MasterControls
{
    partial class ctlMergeProductc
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
            this.lblKeptProduct = new RenneLia.CustomControls.NormalLabel();
            this.cmbKeptProduct = new System.Windows.Forms.ComboBox();
            this.lblMerged = new RenneLia.CustomControls.NormalLabel();
            this.colProductName = new System.Windows.Forms.ColumnHeader();
            this.colAlias = new System.Windows.Forms.ColumnHeader();
            this.lvProducts = new System.Windows.Forms.ListView();
            this.btnMerge = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(640, 24);
            this.lblTitle.Text = "Merge Products";
            // 
            // lblKeptProduct
            // 
            this.lblKeptProduct.Location = new System.Drawing.Point(8, 35);
            this.lblKeptProduct.Name = "lblKeptProduct";
            this.lblKeptProduct.Size = new System.Drawing.Size(120, 20);
            this.lblKeptProduct.Text = "Keep Product";
            // 
            // cmbKeptProduct
            // 
            this.cmbKeptProduct.Location = new System.Drawing.Point(130, 32);
            this.cmbKeptProduct.Name = "cmbKeptProduct";
            this.cmbKeptProduct.Size = new System.Drawing.Size(490, 24);
            this.cmbKeptProduct.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbKeptProduct.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbKeptProduct.TabIndex = 0;
            // 
            // lblMerged
            // 
            this.lblMerged.Location = new System.Drawing.Point(8, 62);
            this.lblMerged.Name = "lblMerged";
            this.lblMerged.Size = new System.Drawing.Size(400, 20);
            this.lblMerged.Text = "Tick the products to merge into it:";
            // 
            // colProductName
            // 
            this.colProductName.Text = "Product";
            this.colProductName.Width = 420;
            // 
            // colAlias
            // 
            this.colAlias.Text = "Code";
            this.colAlias.Width = 170;
            // 
            // lvProducts
            // 
            this.lvProducts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colProductName, this.colAlias });
            this.lvProducts.CheckBoxes = true;
            this.lvProducts.FullRowSelect = true;
            this.lvProducts.View = System.Windows.Forms.View.Details;
            this.lvProducts.Location = new System.Drawing.Point(8, 86);
            this.lvProducts.Name = "lvProducts";
            this.lvProducts.Size = new System.Drawing.Size(620, 320);
            this.lvProducts.TabIndex = 1;
            // 
            // btnMerge
            // 
            this.btnMerge.Location = new System.Drawing.Point(430, 418);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(90, 28);
            this.btnMerge.Text = "Merge";
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(530, 418);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlMergeProductc
            // 
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnMerge);
            this.Controls.Add(this.lvProducts);
            this.Controls.Add(this.lblMerged);
            this.Controls.Add(this.cmbKeptProduct);
            this.Controls.Add(this.lblKeptProduct);
            this.Controls.Add(this.lblTitle);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Name = "ctlMergeProductc";
            this.Size = new System.Drawing.Size(640, 456);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.NormalLabel lblKeptProduct;
        private System.Windows.Forms.ComboBox cmbKeptProduct;
        private RenneLia.CustomControls.NormalLabel lblMerged;
        private System.Windows.Forms.ColumnHeader colProductName;
        private System.Windows.Forms.ColumnHeader colAlias;
        private System.Windows.Forms.ListView lvProducts;
        private RenneLia.CustomControls.SaveButton btnMerge;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
