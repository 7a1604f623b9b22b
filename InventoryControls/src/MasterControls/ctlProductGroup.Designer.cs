namespace InventoryControls
{
    partial class ctlProductGroup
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
            this.txtGroupName = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblGroupName = new RenneLia.CustomControls.NormalLabel();
            this.txtParentGroup = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblParentGroup = new RenneLia.CustomControls.NormalLabel();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(500, 24);
            this.lblTitle.Text = "Product Group";
            // 
            // txtGroupName
            // 
            this.lblGroupName.Location = new System.Drawing.Point(8, 35);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(120, 20);
            this.lblGroupName.Text = "Product Group Name";
            this.txtGroupName.RequiredField = true;
            this.txtGroupName.Location = new System.Drawing.Point(130, 32);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(360, 24);
            this.txtGroupName.TabIndex = 0;
            // 
            // txtParentGroup
            // 
            this.lblParentGroup.Location = new System.Drawing.Point(8, 65);
            this.lblParentGroup.Name = "lblParentGroup";
            this.lblParentGroup.Size = new System.Drawing.Size(120, 20);
            this.lblParentGroup.Text = "Under Group";
            this.txtParentGroup.Location = new System.Drawing.Point(130, 62);
            this.txtParentGroup.Name = "txtParentGroup";
            this.txtParentGroup.Size = new System.Drawing.Size(360, 24);
            this.txtParentGroup.TabIndex = 1;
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
            // ctlProductGroup
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtParentGroup);
            this.Controls.Add(this.lblParentGroup);
            this.Controls.Add(this.txtGroupName);
            this.Controls.Add(this.lblGroupName);
            this.Controls.Add(this.lblTitle);
            this.Name = "ctlProductGroup";
            this.Size = new System.Drawing.Size(500, 140);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.ctlGistTextBox txtGroupName;
        private RenneLia.CustomControls.NormalLabel lblGroupName;
        private RenneLia.CustomControls.ctlGistTextBox txtParentGroup;
        private RenneLia.CustomControls.NormalLabel lblParentGroup;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
