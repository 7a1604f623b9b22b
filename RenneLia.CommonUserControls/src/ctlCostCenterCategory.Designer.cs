namespace RenneLia.CommonUserControls
{
    partial class ctlCostCenterCategory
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
            this.txtCategoryName = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblCategoryName = new RenneLia.CustomControls.NormalLabel();
            this.txtIsActive = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblIsActive = new RenneLia.CustomControls.NormalLabel();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(500, 24);
            this.lblTitle.Text = "Cost Category";
            // 
            // txtCategoryName
            // 
            this.lblCategoryName.Location = new System.Drawing.Point(8, 35);
            this.lblCategoryName.Name = "lblCategoryName";
            this.lblCategoryName.Size = new System.Drawing.Size(120, 20);
            this.lblCategoryName.Text = "Category Name";
            this.txtCategoryName.RequiredField = true;
            this.txtCategoryName.Location = new System.Drawing.Point(130, 32);
            this.txtCategoryName.Name = "txtCategoryName";
            this.txtCategoryName.Size = new System.Drawing.Size(360, 24);
            this.txtCategoryName.TabIndex = 0;
            // 
            // txtIsActive
            // 
            this.lblIsActive.Location = new System.Drawing.Point(8, 65);
            this.lblIsActive.Name = "lblIsActive";
            this.lblIsActive.Size = new System.Drawing.Size(120, 20);
            this.lblIsActive.Text = "Active (Y/N)";
            this.txtIsActive.Location = new System.Drawing.Point(130, 62);
            this.txtIsActive.Name = "txtIsActive";
            this.txtIsActive.Size = new System.Drawing.Size(360, 24);
            this.txtIsActive.TabIndex = 1;
            this.txtIsActive.Text = "Yes";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(290, 96);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(390, 96);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlCostCenterCategory
            // 
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtIsActive);
            this.Controls.Add(this.lblIsActive);
            this.Controls.Add(this.txtCategoryName);
            this.Controls.Add(this.lblCategoryName);
            this.Controls.Add(this.lblTitle);
            this.Name = "ctlCostCenterCategory";
            this.Size = new System.Drawing.Size(500, 140);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.ctlGistTextBox txtCategoryName;
        private RenneLia.CustomControls.NormalLabel lblCategoryName;
        private RenneLia.CustomControls.ctlGistTextBox txtIsActive;
        private RenneLia.CustomControls.NormalLabel lblIsActive;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
