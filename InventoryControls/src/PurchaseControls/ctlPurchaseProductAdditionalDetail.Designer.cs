namespace InventoryControls.PurchaseControls
{
    partial class ctlPurchaseProductAdditionalDetail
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
            this.pnlExcise = new RenneLia.CustomControls.NormalPanel();
            this.txtBatch = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblBatch = new RenneLia.CustomControls.NormalLabel();
            this.listviewBatch = new RenneLia.CoreControls.UserControls.GistListViewWithActionBar();
            this.txtGodown = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblGodown = new RenneLia.CustomControls.NormalLabel();
            this.listviewGodown = new RenneLia.CoreControls.UserControls.GistListViewWithActionBar();
            this.btnDone = new RenneLia.CustomControls.SaveButton();
            this.txtDiscount2 = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblDiscount2 = new RenneLia.CustomControls.NormalLabel();
            this.txtDiscount3 = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblDiscount3 = new RenneLia.CustomControls.NormalLabel();
            this.txtSalesRate = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblSalesRate = new RenneLia.CustomControls.NormalLabel();
            this.txtMRP = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblMRP = new RenneLia.CustomControls.NormalLabel();
            this.txtRack = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblRack = new RenneLia.CustomControls.NormalLabel();
            this.txtBags = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblBags = new RenneLia.CustomControls.NormalLabel();
            this.txtBardana = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblBardana = new RenneLia.CustomControls.NormalLabel();
            this.txtExcisePer = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblExcisePer = new RenneLia.CustomControls.NormalLabel();
            this.txtExciseCess1Per = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblExciseCess1Per = new RenneLia.CustomControls.NormalLabel();
            this.txtExciseCess2Per = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblExciseCess2Per = new RenneLia.CustomControls.NormalLabel();
            this.pnlExcise.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtBatch
            // 
            this.lblBatch.Location = new System.Drawing.Point(8, 11);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Size = new System.Drawing.Size(120, 20);
            this.lblBatch.Text = "Batch";
            this.txtBatch.ListviewControl = this.listviewBatch;
            this.txtBatch.ListviewOnFocus = true;
            this.txtBatch.Location = new System.Drawing.Point(130, 8);
            this.txtBatch.Name = "txtBatch";
            this.txtBatch.Size = new System.Drawing.Size(140, 24);
            this.listviewBatch.Location = new System.Drawing.Point(4, 64);
            this.listviewBatch.Name = "listviewBatch";
            this.listviewBatch.Size = new System.Drawing.Size(282, 150);
            this.listviewBatch.TabStop = false;
            this.listviewBatch.Visible = false;
            this.Controls.Add(this.lblBatch);
            this.Controls.Add(this.txtBatch);
            this.Controls.Add(this.listviewBatch);
            // 
            // txtGodown
            // 
            this.lblGodown.Location = new System.Drawing.Point(8, 41);
            this.lblGodown.Name = "lblGodown";
            this.lblGodown.Size = new System.Drawing.Size(120, 20);
            this.lblGodown.Text = "Godown";
            this.txtGodown.Label = "Godown";
            this.txtGodown.ListviewControl = this.listviewGodown;
            this.txtGodown.ListviewOnFocus = true;
            this.txtGodown.Location = new System.Drawing.Point(130, 38);
            this.txtGodown.Name = "txtGodown";
            this.txtGodown.Size = new System.Drawing.Size(140, 24);
            this.listviewGodown.Location = new System.Drawing.Point(4, 64);
            this.listviewGodown.Name = "listviewGodown";
            this.listviewGodown.Size = new System.Drawing.Size(282, 150);
            this.listviewGodown.TabStop = false;
            this.listviewGodown.Visible = false;
            this.Controls.Add(this.lblGodown);
            this.Controls.Add(this.txtGodown);
            this.Controls.Add(this.listviewGodown);
            // 
            // txtDiscount2
            // 
            this.lblDiscount2.Location = new System.Drawing.Point(8, 71);
            this.lblDiscount2.Name = "lblDiscount2";
            this.lblDiscount2.Size = new System.Drawing.Size(120, 20);
            this.lblDiscount2.Text = "Discount 2 %";
            this.txtDiscount2.IsNumericOnlyField = true;
            this.txtDiscount2.Location = new System.Drawing.Point(130, 68);
            this.txtDiscount2.Name = "txtDiscount2";
            this.txtDiscount2.Size = new System.Drawing.Size(140, 24);
            this.Controls.Add(this.lblDiscount2);
            this.Controls.Add(this.txtDiscount2);
            // 
            // txtDiscount3
            // 
            this.lblDiscount3.Location = new System.Drawing.Point(8, 101);
            this.lblDiscount3.Name = "lblDiscount3";
            this.lblDiscount3.Size = new System.Drawing.Size(120, 20);
            this.lblDiscount3.Text = "Discount 3 %";
            this.txtDiscount3.IsNumericOnlyField = true;
            this.txtDiscount3.Location = new System.Drawing.Point(130, 98);
            this.txtDiscount3.Name = "txtDiscount3";
            this.txtDiscount3.Size = new System.Drawing.Size(140, 24);
            this.Controls.Add(this.lblDiscount3);
            this.Controls.Add(this.txtDiscount3);
            // 
            // txtSalesRate
            // 
            this.lblSalesRate.Location = new System.Drawing.Point(8, 131);
            this.lblSalesRate.Name = "lblSalesRate";
            this.lblSalesRate.Size = new System.Drawing.Size(120, 20);
            this.lblSalesRate.Text = "Sales Rate";
            this.txtSalesRate.IsNumericOnlyField = true;
            this.txtSalesRate.Location = new System.Drawing.Point(130, 128);
            this.txtSalesRate.Name = "txtSalesRate";
            this.txtSalesRate.Size = new System.Drawing.Size(140, 24);
            this.Controls.Add(this.lblSalesRate);
            this.Controls.Add(this.txtSalesRate);
            // 
            // txtMRP
            // 
            this.lblMRP.Location = new System.Drawing.Point(8, 161);
            this.lblMRP.Name = "lblMRP";
            this.lblMRP.Size = new System.Drawing.Size(120, 20);
            this.lblMRP.Text = "MRP";
            this.txtMRP.IsNumericOnlyField = true;
            this.txtMRP.Location = new System.Drawing.Point(130, 158);
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Size = new System.Drawing.Size(140, 24);
            this.Controls.Add(this.lblMRP);
            this.Controls.Add(this.txtMRP);
            // 
            // txtRack
            // 
            this.lblRack.Location = new System.Drawing.Point(8, 191);
            this.lblRack.Name = "lblRack";
            this.lblRack.Size = new System.Drawing.Size(120, 20);
            this.lblRack.Text = "Rack";
            this.txtRack.IsNumericOnlyField = false;
            this.txtRack.Location = new System.Drawing.Point(130, 188);
            this.txtRack.Name = "txtRack";
            this.txtRack.Size = new System.Drawing.Size(140, 24);
            this.Controls.Add(this.lblRack);
            this.Controls.Add(this.txtRack);
            // 
            // txtBags
            // 
            this.lblBags.Location = new System.Drawing.Point(8, 221);
            this.lblBags.Name = "lblBags";
            this.lblBags.Size = new System.Drawing.Size(120, 20);
            this.lblBags.Text = "Bags";
            this.txtBags.IsNumericOnlyField = true;
            this.txtBags.Location = new System.Drawing.Point(130, 218);
            this.txtBags.Name = "txtBags";
            this.txtBags.Size = new System.Drawing.Size(140, 24);
            this.Controls.Add(this.lblBags);
            this.Controls.Add(this.txtBags);
            // 
            // txtBardana
            // 
            this.lblBardana.Location = new System.Drawing.Point(8, 251);
            this.lblBardana.Name = "lblBardana";
            this.lblBardana.Size = new System.Drawing.Size(120, 20);
            this.lblBardana.Text = "Bardana";
            this.txtBardana.IsNumericOnlyField = true;
            this.txtBardana.Location = new System.Drawing.Point(130, 248);
            this.txtBardana.Name = "txtBardana";
            this.txtBardana.Size = new System.Drawing.Size(140, 24);
            this.Controls.Add(this.lblBardana);
            this.Controls.Add(this.txtBardana);
            // 
            // txtExcisePer
            // 
            this.lblExcisePer.Location = new System.Drawing.Point(8, 7);
            this.lblExcisePer.Name = "lblExcisePer";
            this.lblExcisePer.Size = new System.Drawing.Size(120, 20);
            this.lblExcisePer.Text = "Excise %";
            this.txtExcisePer.IsNumericOnlyField = true;
            this.txtExcisePer.Location = new System.Drawing.Point(130, 4);
            this.txtExcisePer.Name = "txtExcisePer";
            this.txtExcisePer.Size = new System.Drawing.Size(140, 24);
            this.pnlExcise.Controls.Add(this.lblExcisePer);
            this.pnlExcise.Controls.Add(this.txtExcisePer);
            // 
            // txtExciseCess1Per
            // 
            this.lblExciseCess1Per.Location = new System.Drawing.Point(8, 37);
            this.lblExciseCess1Per.Name = "lblExciseCess1Per";
            this.lblExciseCess1Per.Size = new System.Drawing.Size(120, 20);
            this.lblExciseCess1Per.Text = "Excise Cess 1 %";
            this.txtExciseCess1Per.IsNumericOnlyField = true;
            this.txtExciseCess1Per.Location = new System.Drawing.Point(130, 34);
            this.txtExciseCess1Per.Name = "txtExciseCess1Per";
            this.txtExciseCess1Per.Size = new System.Drawing.Size(140, 24);
            this.pnlExcise.Controls.Add(this.lblExciseCess1Per);
            this.pnlExcise.Controls.Add(this.txtExciseCess1Per);
            // 
            // txtExciseCess2Per
            // 
            this.lblExciseCess2Per.Location = new System.Drawing.Point(8, 67);
            this.lblExciseCess2Per.Name = "lblExciseCess2Per";
            this.lblExciseCess2Per.Size = new System.Drawing.Size(120, 20);
            this.lblExciseCess2Per.Text = "Excise Cess 2 %";
            this.txtExciseCess2Per.IsNumericOnlyField = true;
            this.txtExciseCess2Per.Location = new System.Drawing.Point(130, 64);
            this.txtExciseCess2Per.Name = "txtExciseCess2Per";
            this.txtExciseCess2Per.Size = new System.Drawing.Size(140, 24);
            this.pnlExcise.Controls.Add(this.lblExciseCess2Per);
            this.pnlExcise.Controls.Add(this.txtExciseCess2Per);
            // 
            // pnlExcise
            // 
            this.pnlExcise.Location = new System.Drawing.Point(0, 278);
            this.pnlExcise.Name = "pnlExcise";
            this.pnlExcise.Size = new System.Drawing.Size(290, 94);
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(180, 376);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(90, 28);
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // ctlPurchaseProductAdditionalDetail
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlExcise);
            this.Controls.Add(this.btnDone);
            this.Name = "ctlPurchaseProductAdditionalDetail";
            this.Size = new System.Drawing.Size(290, 412);
            this.pnlExcise.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.ctlGistTextBox txtBatch;
        private RenneLia.CustomControls.NormalLabel lblBatch;
        private RenneLia.CoreControls.UserControls.GistListViewWithActionBar listviewBatch;
        private RenneLia.CustomControls.ctlGistTextBox txtGodown;
        private RenneLia.CustomControls.NormalLabel lblGodown;
        private RenneLia.CoreControls.UserControls.GistListViewWithActionBar listviewGodown;
        private RenneLia.CustomControls.ctlGistTextBox txtDiscount2;
        private RenneLia.CustomControls.NormalLabel lblDiscount2;
        private RenneLia.CustomControls.ctlGistTextBox txtDiscount3;
        private RenneLia.CustomControls.NormalLabel lblDiscount3;
        private RenneLia.CustomControls.ctlGistTextBox txtSalesRate;
        private RenneLia.CustomControls.NormalLabel lblSalesRate;
        private RenneLia.CustomControls.ctlGistTextBox txtMRP;
        private RenneLia.CustomControls.NormalLabel lblMRP;
        private RenneLia.CustomControls.ctlGistTextBox txtRack;
        private RenneLia.CustomControls.NormalLabel lblRack;
        private RenneLia.CustomControls.ctlGistTextBox txtBags;
        private RenneLia.CustomControls.NormalLabel lblBags;
        private RenneLia.CustomControls.ctlGistTextBox txtBardana;
        private RenneLia.CustomControls.NormalLabel lblBardana;
        private RenneLia.CustomControls.ctlGistTextBox txtExcisePer;
        private RenneLia.CustomControls.NormalLabel lblExcisePer;
        private RenneLia.CustomControls.ctlGistTextBox txtExciseCess1Per;
        private RenneLia.CustomControls.NormalLabel lblExciseCess1Per;
        private RenneLia.CustomControls.ctlGistTextBox txtExciseCess2Per;
        private RenneLia.CustomControls.NormalLabel lblExciseCess2Per;
        private RenneLia.CustomControls.NormalPanel pnlExcise;
        private RenneLia.CustomControls.SaveButton btnDone;
    }
}
