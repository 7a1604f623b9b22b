namespace InventoryControls
{
    partial class ctlCategory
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
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(500, 24);
            this.lblTitle.Text = "Category";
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
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(290, 66);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(390, 66);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlCategory
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtCategoryName);
            this.Controls.Add(this.lblCategoryName);
            this.Controls.Add(this.lblTitle);
            this.Name = "ctlCategory";
            this.Size = new System.Drawing.Size(500, 110);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.ctlGistTextBox txtCategoryName;
        private RenneLia.CustomControls.NormalLabel lblCategoryName;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
