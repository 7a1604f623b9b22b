namespace RenneLia.AccountControls
{
    partial class ctlMergeAccount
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
            this.lblKeptAccount = new RenneLia.CustomControls.NormalLabel();
            this.cmbKeptAccount = new System.Windows.Forms.ComboBox();
            this.lblMerged = new RenneLia.CustomControls.NormalLabel();
            this.colAccountName = new System.Windows.Forms.ColumnHeader();
            this.colGroupName = new System.Windows.Forms.ColumnHeader();
            this.colCity = new System.Windows.Forms.ColumnHeader();
            this.lvAccounts = new System.Windows.Forms.ListView();
            this.btnMerge = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(640, 24);
            this.lblTitle.Text = "Merge Accounts";
            // 
            // lblKeptAccount
            // 
            this.lblKeptAccount.Location = new System.Drawing.Point(8, 35);
            this.lblKeptAccount.Name = "lblKeptAccount";
            this.lblKeptAccount.Size = new System.Drawing.Size(120, 20);
            this.lblKeptAccount.Text = "Keep Account";
            // 
            // cmbKeptAccount
            // 
            this.cmbKeptAccount.Location = new System.Drawing.Point(130, 32);
            this.cmbKeptAccount.Name = "cmbKeptAccount";
            this.cmbKeptAccount.Size = new System.Drawing.Size(490, 24);
            this.cmbKeptAccount.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbKeptAccount.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbKeptAccount.TabIndex = 0;
            // 
            // lblMerged
            // 
            this.lblMerged.Location = new System.Drawing.Point(8, 62);
            this.lblMerged.Name = "lblMerged";
            this.lblMerged.Size = new System.Drawing.Size(400, 20);
            this.lblMerged.Text = "Tick the accounts to merge into it:";
            // 
            // colAccountName
            // 
            this.colAccountName.Text = "Account";
            this.colAccountName.Width = 300;
            // 
            // colGroupName
            // 
            this.colGroupName.Text = "Group";
            this.colGroupName.Width = 170;
            // 
            // colCity
            // 
            this.colCity.Text = "City";
            this.colCity.Width = 120;
            // 
            // lvAccounts
            // 
            this.lvAccounts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colAccountName, this.colGroupName, this.colCity });
            this.lvAccounts.CheckBoxes = true;
            this.lvAccounts.FullRowSelect = true;
            this.lvAccounts.View = System.Windows.Forms.View.Details;
            this.lvAccounts.Location = new System.Drawing.Point(8, 86);
            this.lvAccounts.Name = "lvAccounts";
            this.lvAccounts.Size = new System.Drawing.Size(620, 320);
            this.lvAccounts.TabIndex = 1;
            // 
            // btnMerge
            // 
            this.btnMerge.Location = new System.Drawing.Point(430, 418);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(90, 28);
            this.btnMerge.Text = "Merge";
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(530, 418);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlMergeAccount
            // 
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnMerge);
            this.Controls.Add(this.lvAccounts);
            this.Controls.Add(this.lblMerged);
            this.Controls.Add(this.cmbKeptAccount);
            this.Controls.Add(this.lblKeptAccount);
            this.Controls.Add(this.lblTitle);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Name = "ctlMergeAccount";
            this.Size = new System.Drawing.Size(640, 456);
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.BoldLabel lblTitle;
        private RenneLia.CustomControls.NormalLabel lblKeptAccount;
        private System.Windows.Forms.ComboBox cmbKeptAccount;
        private RenneLia.CustomControls.NormalLabel lblMerged;
        private System.Windows.Forms.ColumnHeader colAccountName;
        private System.Windows.Forms.ColumnHeader colGroupName;
        private System.Windows.Forms.ColumnHeader colCity;
        private System.Windows.Forms.ListView lvAccounts;
        private RenneLia.CustomControls.SaveButton btnMerge;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
