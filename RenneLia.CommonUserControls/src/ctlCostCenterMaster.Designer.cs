namespace RenneLia.CommonUserControls
{
    partial class ctlCostCenterMaster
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
            this.txtCostCenterName = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblCostCenterName = new RenneLia.CustomControls.NormalLabel();
            this.txtIsActive = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblIsActive = new RenneLia.CustomControls.NormalLabel();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.lblCategory = new RenneLia.CustomControls.NormalLabel();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(500, 24);
            this.lblTitle.Text = "Cost Centre";
            // 
            // txtCostCenterName
            // 
            this.lblCostCenterName.Location = new System.Drawing.Point(8, 35);
            this.lblCostCenterName.Name = "lblCostCenterName";
            this.lblCostCenterName.Size = new System.Drawing.Size(120, 20);
            this.lblCostCenterName.Text = "Cost Centre Name";
            this.txtCostCenterName.RequiredField = true;
            this.txtCostCenterName.Location = new System.Drawing.Point(130, 32);
            this.txtCostCenterName.Name = "txtCostCenterName";
            this.txtCostCenterName.Size = new System.Drawing.Size(360, 24);
            this.txtCostCenterName.TabIndex = 0;
            // 
            // cmbCategory
            // 
            this.lblCategory.Location = new System.Drawing.Point(8, 65);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(120, 20);
            this.lblCategory.Text = "Cost Category";
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.Location = new System.Drawing.Point(130, 62);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(360, 24);
            this.cmbCategory.TabIndex = 1;
            // 
            // txtIsActive
            // 
            this.lblIsActive.Location = new System.Drawing.Point(8, 95);
            this.lblIsActive.Name = "lblIsActive";
            this.lblIsActive.Size = new System.Drawing.Size(120, 20);
            this.lblIsActive.Text = "Active (Y/N)";
            this.txtIsActive.Location = new System.Drawing.Point(130, 92);
            this.txtIsActive.Name = "txtIsActive";
            this.txtIsActive.Size = new System.Drawing.Size(360, 24);
            this.txtIsActive.TabIndex = 2;
            this.txtIsActive.Text = "Yes";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(290, 126);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(390, 126);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlCostCenterMaster
            // 
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtIsActive);
            this.Controls.Add(this.cmbCategory);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.lblIsActive);
            this.Controls.Add(this.txtCostCenterName);
            this.Controls.Add(this.lblCostCenterName);
            this.Controls.Add(this.lblTitle);
            this.Name = "ctlCostCenterMaster";
            this.Size = new System.Drawing.Size(500, 170);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.ctlGistTextBox txtCostCenterName;
        private RenneLia.CustomControls.NormalLabel lblCostCenterName;
        private System.Windows.Forms.ComboBox cmbCategory;
        private RenneLia.CustomControls.NormalLabel lblCategory;
        private RenneLia.CustomControls.ctlGistTextBox txtIsActive;
        private RenneLia.CustomControls.NormalLabel lblIsActive;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
