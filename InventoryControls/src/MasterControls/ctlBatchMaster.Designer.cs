namespace InventoryControls
{
    partial class ctlBatchMaster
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
            this.txtProductName = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblProductName = new RenneLia.CustomControls.NormalLabel();
            this.txtBatchNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblBatchNumber = new RenneLia.CustomControls.NormalLabel();
            this.txtMfgDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblMfgDate = new RenneLia.CustomControls.NormalLabel();
            this.txtExpDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblExpDate = new RenneLia.CustomControls.NormalLabel();
            this.txtPurchaseRate = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblPurchaseRate = new RenneLia.CustomControls.NormalLabel();
            this.txtSalesRate = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblSalesRate = new RenneLia.CustomControls.NormalLabel();
            this.txtMRP = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblMRP = new RenneLia.CustomControls.NormalLabel();
            this.txtPTR = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblPTR = new RenneLia.CustomControls.NormalLabel();
            this.txtBarCode = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblBarCode = new RenneLia.CustomControls.NormalLabel();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(500, 24);
            this.lblTitle.Text = "New Batch";
            // 
            // txtProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(500, 35);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(80, 20);
            this.lblProductName.Text = "Product";
            this.txtProductName.RequiredField = true;
            this.txtProductName.Location = new System.Drawing.Point(580, 32);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Size = new System.Drawing.Size(360, 24);
            this.txtProductName.TabIndex = 0;
            // 
            // txtBatchNumber
            // 
            this.lblBatchNumber.Location = new System.Drawing.Point(8, 35);
            this.lblBatchNumber.Name = "lblBatchNumber";
            this.lblBatchNumber.Size = new System.Drawing.Size(120, 20);
            this.lblBatchNumber.Text = "Batch #";
            this.txtBatchNumber.RequiredField = true;
            this.txtBatchNumber.Location = new System.Drawing.Point(130, 32);
            this.txtBatchNumber.Name = "txtBatchNumber";
            this.txtBatchNumber.Size = new System.Drawing.Size(360, 24);
            this.txtBatchNumber.TabIndex = 0;
            // 
            // txtMfgDate
            // 
            this.lblMfgDate.Location = new System.Drawing.Point(8, 65);
            this.lblMfgDate.Name = "lblMfgDate";
            this.lblMfgDate.Size = new System.Drawing.Size(120, 20);
            this.lblMfgDate.Text = "Mfg. Date";
            this.txtMfgDate.Location = new System.Drawing.Point(130, 62);
            this.txtMfgDate.Name = "txtMfgDate";
            this.txtMfgDate.Size = new System.Drawing.Size(360, 24);
            this.txtMfgDate.TabIndex = 1;
            // 
            // txtExpDate
            // 
            this.lblExpDate.Location = new System.Drawing.Point(8, 95);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(120, 20);
            this.lblExpDate.Text = "Exp. Date";
            this.txtExpDate.Location = new System.Drawing.Point(130, 92);
            this.txtExpDate.Name = "txtExpDate";
            this.txtExpDate.Size = new System.Drawing.Size(360, 24);
            this.txtExpDate.TabIndex = 2;
            // 
            // txtPurchaseRate
            // 
            this.lblPurchaseRate.Location = new System.Drawing.Point(8, 125);
            this.lblPurchaseRate.Name = "lblPurchaseRate";
            this.lblPurchaseRate.Size = new System.Drawing.Size(120, 20);
            this.lblPurchaseRate.Text = "Purchase Rate";
            this.txtPurchaseRate.IsNumericOnlyField = true;
            this.txtPurchaseRate.Location = new System.Drawing.Point(130, 122);
            this.txtPurchaseRate.Name = "txtPurchaseRate";
            this.txtPurchaseRate.Size = new System.Drawing.Size(360, 24);
            this.txtPurchaseRate.TabIndex = 3;
            // 
            // txtSalesRate
            // 
            this.lblSalesRate.Location = new System.Drawing.Point(8, 155);
            this.lblSalesRate.Name = "lblSalesRate";
            this.lblSalesRate.Size = new System.Drawing.Size(120, 20);
            this.lblSalesRate.Text = "Sales Rate";
            this.txtSalesRate.IsNumericOnlyField = true;
            this.txtSalesRate.Location = new System.Drawing.Point(130, 152);
            this.txtSalesRate.Name = "txtSalesRate";
            this.txtSalesRate.Size = new System.Drawing.Size(360, 24);
            this.txtSalesRate.TabIndex = 4;
            // 
            // txtMRP
            // 
            this.lblMRP.Location = new System.Drawing.Point(8, 185);
            this.lblMRP.Name = "lblMRP";
            this.lblMRP.Size = new System.Drawing.Size(120, 20);
            this.lblMRP.Text = "MRP";
            this.txtMRP.IsNumericOnlyField = true;
            this.txtMRP.Location = new System.Drawing.Point(130, 182);
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Size = new System.Drawing.Size(360, 24);
            this.txtMRP.TabIndex = 5;
            // 
            // txtPTR
            // 
            this.lblPTR.Location = new System.Drawing.Point(8, 215);
            this.lblPTR.Name = "lblPTR";
            this.lblPTR.Size = new System.Drawing.Size(120, 20);
            this.lblPTR.Text = "PTR";
            this.txtPTR.IsNumericOnlyField = true;
            this.txtPTR.Location = new System.Drawing.Point(130, 212);
            this.txtPTR.Name = "txtPTR";
            this.txtPTR.Size = new System.Drawing.Size(360, 24);
            this.txtPTR.TabIndex = 6;
            // 
            // txtBarCode
            // 
            this.lblBarCode.Location = new System.Drawing.Point(8, 245);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(120, 20);
            this.lblBarCode.Text = "Bar Code";
            this.txtBarCode.Location = new System.Drawing.Point(130, 242);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(360, 24);
            this.txtBarCode.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(290, 276);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(390, 276);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlBatchMaster
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.txtProductName);
            this.Controls.Add(this.lblBatchNumber);
            this.Controls.Add(this.txtBatchNumber);
            this.Controls.Add(this.lblMfgDate);
            this.Controls.Add(this.txtMfgDate);
            this.Controls.Add(this.lblExpDate);
            this.Controls.Add(this.txtExpDate);
            this.Controls.Add(this.lblPurchaseRate);
            this.Controls.Add(this.txtPurchaseRate);
            this.Controls.Add(this.lblSalesRate);
            this.Controls.Add(this.txtSalesRate);
            this.Controls.Add(this.lblMRP);
            this.Controls.Add(this.txtMRP);
            this.Controls.Add(this.lblPTR);
            this.Controls.Add(this.txtPTR);
            this.Controls.Add(this.lblBarCode);
            this.Controls.Add(this.txtBarCode);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Name = "ctlBatchMaster";
            this.Size = new System.Drawing.Size(500, 312);
            this.Load += new System.EventHandler(this.ctlBatchMaster_Load);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.ctlGistTextBox txtProductName;
        private RenneLia.CustomControls.NormalLabel lblProductName;
        private RenneLia.CustomControls.ctlGistTextBox txtBatchNumber;
        private RenneLia.CustomControls.NormalLabel lblBatchNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtMfgDate;
        private RenneLia.CustomControls.NormalLabel lblMfgDate;
        private RenneLia.CustomControls.ctlGistTextBox txtExpDate;
        private RenneLia.CustomControls.NormalLabel lblExpDate;
        private RenneLia.CustomControls.ctlGistTextBox txtPurchaseRate;
        private RenneLia.CustomControls.NormalLabel lblPurchaseRate;
        private RenneLia.CustomControls.ctlGistTextBox txtSalesRate;
        private RenneLia.CustomControls.NormalLabel lblSalesRate;
        private RenneLia.CustomControls.ctlGistTextBox txtMRP;
        private RenneLia.CustomControls.NormalLabel lblMRP;
        private RenneLia.CustomControls.ctlGistTextBox txtPTR;
        private RenneLia.CustomControls.NormalLabel lblPTR;
        private RenneLia.CustomControls.ctlGistTextBox txtBarCode;
        private RenneLia.CustomControls.NormalLabel lblBarCode;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
