namespace RenneLia.AccountControls
{
    partial class ctlAccountGroup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.txtGroupName = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtUnderGroup = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new System.Drawing.Point(3, 14);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(449, 40);
            this.txtGroupName.TabIndex = 0;
            this.txtGroupName.Label = "Group Name";
            this.txtGroupName.ShowLabel = true;
            this.txtGroupName.RequiredField = true;
            this.txtGroupName.IsFirstObject = true;
            this.txtGroupName.MaxLength = 100;
            // 
            // txtUnderGroup
            // 
            this.txtUnderGroup.Location = new System.Drawing.Point(3, 64);
            this.txtUnderGroup.Name = "txtUnderGroup";
            this.txtUnderGroup.Size = new System.Drawing.Size(449, 40);
            this.txtUnderGroup.TabIndex = 1;
            this.txtUnderGroup.Label = "Under Group";
            this.txtUnderGroup.ShowLabel = true;
            this.txtUnderGroup.RequiredField = true;
            this.txtUnderGroup.ListviewOnFocus = true;
            this.txtUnderGroup.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.LIST_SEARCH;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(201, 130);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(329, 130);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(468, 64);
            this.ListViewCtl.Size = new System.Drawing.Size(400, 300);
            // 
            // ctlAccountGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtGroupName);
            this.Controls.Add(this.txtUnderGroup);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Name = "ctlAccountGroup";
            this.Size = new System.Drawing.Size(1058, 530);
            this.Load += new System.EventHandler(this.ctlAccountGroup_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.ctlGistTextBox txtGroupName;
        private RenneLia.CustomControls.ctlGistTextBox txtUnderGroup;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
