namespace InventoryControls
{
    partial class ctlGodown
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
            this.txtGodownName = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblGodownName = new RenneLia.CustomControls.NormalLabel();
            this.txtAddress1 = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblAddress1 = new RenneLia.CustomControls.NormalLabel();
            this.txtAddress2 = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblAddress2 = new RenneLia.CustomControls.NormalLabel();
            this.txtAddress3 = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblAddress3 = new RenneLia.CustomControls.NormalLabel();
            this.txtCity = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblCity = new RenneLia.CustomControls.NormalLabel();
            this.txtState = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblState = new RenneLia.CustomControls.NormalLabel();
            this.txtPinCode = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblPinCode = new RenneLia.CustomControls.NormalLabel();
            this.txtAllowPurchase = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblAllowPurchase = new RenneLia.CustomControls.NormalLabel();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(500, 24);
            this.lblTitle.Text = "Godown";
            // 
            // txtGodownName
            // 
            this.lblGodownName.Location = new System.Drawing.Point(8, 35);
            this.lblGodownName.Name = "lblGodownName";
            this.lblGodownName.Size = new System.Drawing.Size(120, 20);
            this.lblGodownName.Text = "Godown Name";
            this.txtGodownName.RequiredField = true;
            this.txtGodownName.Location = new System.Drawing.Point(130, 32);
            this.txtGodownName.Name = "txtGodownName";
            this.txtGodownName.Size = new System.Drawing.Size(360, 24);
            this.txtGodownName.TabIndex = 0;
            // 
            // txtAddress1
            // 
            this.lblAddress1.Location = new System.Drawing.Point(8, 65);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(120, 20);
            this.lblAddress1.Text = "Address";
            this.txtAddress1.Location = new System.Drawing.Point(130, 62);
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(360, 24);
            this.txtAddress1.TabIndex = 1;
            // 
            // txtAddress2
            // 
            this.lblAddress2.Location = new System.Drawing.Point(8, 95);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(120, 20);
            this.lblAddress2.Text = "";
            this.txtAddress2.Location = new System.Drawing.Point(130, 92);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(360, 24);
            this.txtAddress2.TabIndex = 2;
            // 
            // txtAddress3
            // 
            this.lblAddress3.Location = new System.Drawing.Point(8, 125);
            this.lblAddress3.Name = "lblAddress3";
            this.lblAddress3.Size = new System.Drawing.Size(120, 20);
            this.lblAddress3.Text = "";
            this.txtAddress3.Location = new System.Drawing.Point(130, 122);
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new System.Drawing.Size(360, 24);
            this.txtAddress3.TabIndex = 3;
            // 
            // txtCity
            // 
            this.lblCity.Location = new System.Drawing.Point(8, 155);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(120, 20);
            this.lblCity.Text = "City";
            this.txtCity.Location = new System.Drawing.Point(130, 152);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(360, 24);
            this.txtCity.TabIndex = 4;
            // 
            // txtState
            // 
            this.lblState.Location = new System.Drawing.Point(8, 185);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(120, 20);
            this.lblState.Text = "State";
            this.txtState.Location = new System.Drawing.Point(130, 182);
            this.txtState.Name = "txtState";
            this.txtState.Size = new System.Drawing.Size(360, 24);
            this.txtState.TabIndex = 5;
            // 
            // txtPinCode
            // 
            this.lblPinCode.Location = new System.Drawing.Point(8, 215);
            this.lblPinCode.Name = "lblPinCode";
            this.lblPinCode.Size = new System.Drawing.Size(120, 20);
            this.lblPinCode.Text = "Pin Code";
            this.txtPinCode.Location = new System.Drawing.Point(130, 212);
            this.txtPinCode.Name = "txtPinCode";
            this.txtPinCode.Size = new System.Drawing.Size(360, 24);
            this.txtPinCode.TabIndex = 6;
            // 
            // txtAllowPurchase
            // 
            this.lblAllowPurchase.Location = new System.Drawing.Point(8, 245);
            this.lblAllowPurchase.Name = "lblAllowPurchase";
            this.lblAllowPurchase.Size = new System.Drawing.Size(120, 20);
            this.lblAllowPurchase.Text = "Allow Purchase (Y/N)";
            this.txtAllowPurchase.Location = new System.Drawing.Point(130, 242);
            this.txtAllowPurchase.Name = "txtAllowPurchase";
            this.txtAllowPurchase.Size = new System.Drawing.Size(360, 24);
            this.txtAllowPurchase.TabIndex = 7;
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
            // ctlGodown
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblGodownName);
            this.Controls.Add(this.txtGodownName);
            this.Controls.Add(this.lblAddress1);
            this.Controls.Add(this.txtAddress1);
            this.Controls.Add(this.lblAddress2);
            this.Controls.Add(this.txtAddress2);
            this.Controls.Add(this.lblAddress3);
            this.Controls.Add(this.txtAddress3);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.txtCity);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.txtState);
            this.Controls.Add(this.lblPinCode);
            this.Controls.Add(this.txtPinCode);
            this.Controls.Add(this.lblAllowPurchase);
            this.Controls.Add(this.txtAllowPurchase);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Name = "ctlGodown";
            this.Size = new System.Drawing.Size(500, 312);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.ctlGistTextBox txtGodownName;
        private RenneLia.CustomControls.NormalLabel lblGodownName;
        private RenneLia.CustomControls.ctlGistTextBox txtAddress1;
        private RenneLia.CustomControls.NormalLabel lblAddress1;
        private RenneLia.CustomControls.ctlGistTextBox txtAddress2;
        private RenneLia.CustomControls.NormalLabel lblAddress2;
        private RenneLia.CustomControls.ctlGistTextBox txtAddress3;
        private RenneLia.CustomControls.NormalLabel lblAddress3;
        private RenneLia.CustomControls.ctlGistTextBox txtCity;
        private RenneLia.CustomControls.NormalLabel lblCity;
        private RenneLia.CustomControls.ctlGistTextBox txtState;
        private RenneLia.CustomControls.NormalLabel lblState;
        private RenneLia.CustomControls.ctlGistTextBox txtPinCode;
        private RenneLia.CustomControls.NormalLabel lblPinCode;
        private RenneLia.CustomControls.ctlGistTextBox txtAllowPurchase;
        private RenneLia.CustomControls.NormalLabel lblAllowPurchase;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
