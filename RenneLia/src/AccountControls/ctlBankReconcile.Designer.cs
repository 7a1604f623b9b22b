namespace RenneLia.AccountControls
{
    partial class ctlBankReconcile
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private System.Windows.Forms.CheckBox chkShowReconciled;
        private System.Windows.Forms.DataGridView gridEntries;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDated;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDrCr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChequeNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChequeDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBankName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNarration;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReconcileDate;
        private RenneLia.CustomControls.NormalPanel pnlFooter;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHeader = new RenneLia.CustomControls.NormalPanel();
            this.chkShowReconciled = new System.Windows.Forms.CheckBox();
            this.gridEntries = new System.Windows.Forms.DataGridView();
            this.colDated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDrCr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChequeNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChequeDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBankName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNarration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReconcileDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlFooter = new RenneLia.CustomControls.NormalPanel();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEntries)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.chkShowReconciled);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(900, 32);
            this.pnlHeader.TabIndex = 0;
            // 
            // chkShowReconciled
            // 
            this.chkShowReconciled.AutoSize = true;
            this.chkShowReconciled.Location = new System.Drawing.Point(8, 8);
            this.chkShowReconciled.Name = "chkShowReconciled";
            this.chkShowReconciled.TabIndex = 0;
            this.chkShowReconciled.Text = "Show reconciled entries";
            this.chkShowReconciled.CheckedChanged += new System.EventHandler(this.chkShowReconciled_CheckedChanged);
            // 
            // gridEntries
            // 
            this.gridEntries.AllowUserToAddRows = false;
            this.gridEntries.AllowUserToDeleteRows = false;
            this.gridEntries.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridEntries.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDated,
            this.colNumber,
            this.colAccount,
            this.colDrCr,
            this.colAmount,
            this.colChequeNo,
            this.colChequeDate,
            this.colBankName,
            this.colNarration,
            this.colReconcileDate});
            this.gridEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEntries.Name = "gridEntries";
            this.gridEntries.TabIndex = 1;
            this.gridEntries.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridEntries_CellDoubleClick);
            // 
            // colDated
            // 
            this.colDated.HeaderText = "Dated";
            this.colDated.Name = "colDated";
            this.colDated.ReadOnly = true;
            this.colDated.Width = 80;
            // 
            // colNumber
            // 
            this.colNumber.HeaderText = "Number";
            this.colNumber.Name = "colNumber";
            this.colNumber.ReadOnly = true;
            this.colNumber.Width = 80;
            // 
            // colAccount
            // 
            this.colAccount.HeaderText = "Account";
            this.colAccount.Name = "colAccount";
            this.colAccount.ReadOnly = true;
            this.colAccount.Width = 180;
            // 
            // colDrCr
            // 
            this.colDrCr.HeaderText = "Dr/Cr";
            this.colDrCr.Name = "colDrCr";
            this.colDrCr.ReadOnly = true;
            this.colDrCr.Width = 50;
            // 
            // colAmount
            // 
            this.colAmount.HeaderText = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.ReadOnly = true;
            this.colAmount.Width = 90;
            // 
            // colChequeNo
            // 
            this.colChequeNo.HeaderText = "Cheque No.";
            this.colChequeNo.Name = "colChequeNo";
            this.colChequeNo.ReadOnly = true;
            this.colChequeNo.Width = 90;
            // 
            // colChequeDate
            // 
            this.colChequeDate.HeaderText = "Cheque Date";
            this.colChequeDate.Name = "colChequeDate";
            this.colChequeDate.ReadOnly = true;
            this.colChequeDate.Width = 80;
            // 
            // colBankName
            // 
            this.colBankName.HeaderText = "Bank";
            this.colBankName.Name = "colBankName";
            this.colBankName.ReadOnly = true;
            this.colBankName.Width = 120;
            // 
            // colNarration
            // 
            this.colNarration.HeaderText = "Narration";
            this.colNarration.Name = "colNarration";
            this.colNarration.ReadOnly = true;
            this.colNarration.Width = 150;
            // 
            // colReconcileDate
            // 
            this.colReconcileDate.HeaderText = "Bank Date";
            this.colReconcileDate.Name = "colReconcileDate";
            this.colReconcileDate.ReadOnly = false;
            this.colReconcileDate.Width = 90;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnSave);
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(900, 40);
            this.pnlFooter.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(720, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 26);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(810, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlBankReconcile
            // 
            this.Controls.Add(this.gridEntries);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.Name = "ctlBankReconcile";
            this.Size = new System.Drawing.Size(900, 450);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEntries)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
