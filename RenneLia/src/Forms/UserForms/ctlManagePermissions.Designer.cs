namespace RenneLia.UserManagementControls
{
    partial class ctlManagePermissions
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
            this.pnlTop = new RenneLia.CustomControls.NormalPanel();
            this.lblUser = new RenneLia.CustomControls.BoldLabel();
            this.txtMaxBackDays = new RenneLia.CustomControls.ctlGistTextBox();
            this.listViewPermissions = new System.Windows.Forms.ListView();
            this.pnlBottom = new RenneLia.CustomControls.NormalPanel();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblUser);
            this.pnlTop.Controls.Add(this.txtMaxBackDays);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(900, 90);
            this.pnlTop.TabIndex = 0;
            // 
            // lblUser
            // 
            this.lblUser.Location = new System.Drawing.Point(10, 8);
            this.lblUser.Name = "lblUser";
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "Permissions";
            this.lblUser.AutoSize = true;
            // 
            // txtMaxBackDays
            // 
            this.txtMaxBackDays.Location = new System.Drawing.Point(10, 35);
            this.txtMaxBackDays.Name = "txtMaxBackDays";
            this.txtMaxBackDays.Size = new System.Drawing.Size(460, 40);
            this.txtMaxBackDays.TabIndex = 1;
            this.txtMaxBackDays.Label = "Max Back Days For Reports (0 = no limit)";
            this.txtMaxBackDays.ShowLabel = true;
            this.txtMaxBackDays.RequiredField = true;
            this.txtMaxBackDays.IsNumericOnlyField = true;
            this.txtMaxBackDays.IsFirstObject = true;
            this.txtMaxBackDays.MaxLength = 5;
            // 
            // listViewPermissions
            // 
            this.listViewPermissions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewPermissions.Name = "listViewPermissions";
            this.listViewPermissions.TabIndex = 2;
            this.listViewPermissions.FullRowSelect = true;
            this.listViewPermissions.HideSelection = false;
            this.listViewPermissions.MultiSelect = false;
            this.listViewPermissions.UseCompatibleStateImageBehavior = false;
            this.listViewPermissions.View = System.Windows.Forms.View.Details;
            this.listViewPermissions.CheckBoxes = true;
            this.listViewPermissions.Columns.Add("Screen / right", 600);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(900, 50);
            this.pnlBottom.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(10, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(120, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlManagePermissions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewPermissions);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlBottom);
            this.Name = "ctlManagePermissions";
            this.Size = new System.Drawing.Size(900, 560);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlTop;
        private RenneLia.CustomControls.BoldLabel lblUser;
        private RenneLia.CustomControls.ctlGistTextBox txtMaxBackDays;
        private System.Windows.Forms.ListView listViewPermissions;
        private RenneLia.CustomControls.NormalPanel pnlBottom;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
