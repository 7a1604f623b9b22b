namespace InventoryControls.TaxControls
{
    partial class ctlTaxCreatePopupControl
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
            this.lblAccountName = new RenneLia.CustomControls.NormalLabel();
            this.txtAccountName = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblTaxClass = new RenneLia.CustomControls.NormalLabel();
            this.txtTaxClass = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblTaxPercentage = new RenneLia.CustomControls.NormalLabel();
            this.txtTaxPercentage = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnCreate = new RenneLia.CustomControls.SaveButton();
            this.btnCancel = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(400, 24);
            this.lblTitle.Text = "Create Tax Account";
            // 
            // lblAccountName
            // 
            this.lblAccountName.Location = new System.Drawing.Point(8, 35);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(110, 20);
            this.lblAccountName.Text = "Account Name";
            // 
            // txtAccountName
            // 
            this.txtAccountName.Location = new System.Drawing.Point(120, 32);
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.RequiredField = true;
            this.txtAccountName.Size = new System.Drawing.Size(270, 24);
            this.txtAccountName.TabIndex = 0;
            // 
            // lblTaxClass
            // 
            this.lblTaxClass.Location = new System.Drawing.Point(8, 65);
            this.lblTaxClass.Name = "lblTaxClass";
            this.lblTaxClass.Size = new System.Drawing.Size(110, 20);
            this.lblTaxClass.Text = "Tax Class";
            // 
            // txtTaxClass
            // 
            this.txtTaxClass.Location = new System.Drawing.Point(120, 62);
            this.txtTaxClass.Name = "txtTaxClass";
            this.txtTaxClass.ReadOnly = true;
            this.txtTaxClass.Size = new System.Drawing.Size(270, 24);
            this.txtTaxClass.TabStop = false;
            // 
            // lblTaxPercentage
            // 
            this.lblTaxPercentage.Location = new System.Drawing.Point(8, 95);
            this.lblTaxPercentage.Name = "lblTaxPercentage";
            this.lblTaxPercentage.Size = new System.Drawing.Size(110, 20);
            this.lblTaxPercentage.Text = "Tax %";
            // 
            // txtTaxPercentage
            // 
            this.txtTaxPercentage.IsNumericOnlyField = true;
            this.txtTaxPercentage.Location = new System.Drawing.Point(120, 92);
            this.txtTaxPercentage.Name = "txtTaxPercentage";
            this.txtTaxPercentage.ReadOnly = true;
            this.txtTaxPercentage.Size = new System.Drawing.Size(100, 24);
            this.txtTaxPercentage.TabStop = false;
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(200, 125);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(90, 28);
            this.btnCreate.TabIndex = 1;
            this.btnCreate.Text = "Create";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(300, 125);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ctlTaxCreatePopupControl
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblAccountName);
            this.Controls.Add(this.txtAccountName);
            this.Controls.Add(this.lblTaxClass);
            this.Controls.Add(this.txtTaxClass);
            this.Controls.Add(this.lblTaxPercentage);
            this.Controls.Add(this.txtTaxPercentage);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnCancel);
            this.Name = "ctlTaxCreatePopupControl";
            this.Size = new System.Drawing.Size(400, 162);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.NormalLabel lblAccountName;
        private RenneLia.CustomControls.ctlGistTextBox txtAccountName;
        private RenneLia.CustomControls.NormalLabel lblTaxClass;
        private RenneLia.CustomControls.ctlGistTextBox txtTaxClass;
        private RenneLia.CustomControls.NormalLabel lblTaxPercentage;
        private RenneLia.CustomControls.ctlGistTextBox txtTaxPercentage;
        private RenneLia.CustomControls.SaveButton btnCreate;
        private RenneLia.CustomControls.CloseButton btnCancel;
    }
}
