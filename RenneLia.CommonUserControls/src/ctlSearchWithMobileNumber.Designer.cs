// Designer part of ctlSearchWithMobileNumber (customer search by mobile number).
namespace RenneLia.CommonUserControls
{
    partial class ctlSearchWithMobileNumber
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.pnlHeader = new RenneLia.CustomControls.NormalPanel();
            this.txtMobileNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtName = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnSearch = new RenneLia.CustomControls.NormalButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.listViewAccounts = new RenneLia.CustomControls.GistListView();
            this.columnAccount = new System.Windows.Forms.ColumnHeader();
            this.columnCity = new System.Windows.Forms.ColumnHeader();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.txtMobileNumber);
            this.pnlHeader.Controls.Add(this.txtName);
            this.pnlHeader.Controls.Add(this.btnSearch);
            this.pnlHeader.Controls.Add(this.btnClose);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(420, 64);
            this.pnlHeader.TabIndex = 0;
            // 
            // txtMobileNumber
            // 
            this.txtMobileNumber.Label = "Mobile Number";
            this.txtMobileNumber.ShowLabel = true;
            this.txtMobileNumber.Location = new System.Drawing.Point(4, 6);
            this.txtMobileNumber.MaxLength = 20;
            this.txtMobileNumber.Name = "txtMobileNumber";
            this.txtMobileNumber.Size = new System.Drawing.Size(200, 22);
            this.txtMobileNumber.TabIndex = 0;
            // 
            // txtName
            // 
            this.txtName.Label = "Name (new customer)";
            this.txtName.ShowLabel = true;
            this.txtName.Location = new System.Drawing.Point(4, 34);
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 22);
            this.txtName.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Location = new System.Drawing.Point(214, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(97, 26);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "&Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(317, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // listViewAccounts
            // 
            this.listViewAccounts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewAccounts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnAccount,
            this.columnCity});
            this.listViewAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewAccounts.Location = new System.Drawing.Point(0, 64);
            this.listViewAccounts.Name = "listViewAccounts";
            this.listViewAccounts.Size = new System.Drawing.Size(420, 176);
            this.listViewAccounts.TabIndex = 4;
            this.listViewAccounts.UseCompatibleStateImageBehavior = false;
            this.listViewAccounts.View = System.Windows.Forms.View.Details;
            this.listViewAccounts.DoubleClick += new System.EventHandler(this.listViewAccounts_DoubleClick);
            this.listViewAccounts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewAccounts_KeyDown);
            // 
            // columnAccount
            // 
            this.columnAccount.Text = "Account";
            this.columnAccount.Width = 260;
            // 
            // columnCity
            // 
            this.columnCity.Text = "City";
            this.columnCity.Width = 140;
            // 
            // ctlSearchWithMobileNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.listViewAccounts);
            this.Controls.Add(this.pnlHeader);
            this.Name = "ctlSearchWithMobileNumber";
            this.Size = new System.Drawing.Size(420, 240);
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private RenneLia.CustomControls.ctlGistTextBox txtMobileNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtName;
        private RenneLia.CustomControls.NormalButton btnSearch;
        private RenneLia.CustomControls.CloseButton btnClose;
        private RenneLia.CustomControls.GistListView listViewAccounts;
        private System.Windows.Forms.ColumnHeader columnAccount;
        private System.Windows.Forms.ColumnHeader columnCity;
    }
}
