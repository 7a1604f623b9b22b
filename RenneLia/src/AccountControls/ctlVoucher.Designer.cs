namespace RenneLia.AccountControls
{
    partial class ctlVoucher
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private RenneLia.CustomControls.NormalLabel lblVoucherType;
        private RenneLia.CustomControls.NormalCombo cboVoucherType;
        private RenneLia.CustomControls.NormalLabel lblDated;
        private System.Windows.Forms.DateTimePicker dtpDated;
        private RenneLia.CustomControls.NormalLabel lblNumber;
        private System.Windows.Forms.TextBox txtNumber;
        private RenneLia.CustomControls.NormalLabel lblCashBank;
        private System.Windows.Forms.ComboBox cboCashBank;
        private System.Windows.Forms.DataGridView gridLines;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDrCr;
        private System.Windows.Forms.DataGridViewComboBoxColumn colAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChequeNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChequeDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBankName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLineNarration;
        private RenneLia.CustomControls.NormalPanel pnlFooter;
        private RenneLia.CustomControls.NormalLabel lblNarration;
        private System.Windows.Forms.TextBox txtNarration;
        private RenneLia.CustomControls.BoldLabel lblTotal;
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
            this.lblVoucherType = new RenneLia.CustomControls.NormalLabel();
            this.cboVoucherType = new RenneLia.CustomControls.NormalCombo();
            this.lblDated = new RenneLia.CustomControls.NormalLabel();
            this.dtpDated = new System.Windows.Forms.DateTimePicker();
            this.lblNumber = new RenneLia.CustomControls.NormalLabel();
            this.txtNumber = new System.Windows.Forms.TextBox();
            this.lblCashBank = new RenneLia.CustomControls.NormalLabel();
            this.cboCashBank = new System.Windows.Forms.ComboBox();
            this.gridLines = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDrCr = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colAccount = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChequeNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChequeDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBankName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLineNarration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlFooter = new RenneLia.CustomControls.NormalPanel();
            this.lblNarration = new RenneLia.CustomControls.NormalLabel();
            this.txtNarration = new System.Windows.Forms.TextBox();
            this.lblTotal = new RenneLia.CustomControls.BoldLabel();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLines)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblVoucherType);
            this.pnlHeader.Controls.Add(this.cboVoucherType);
            this.pnlHeader.Controls.Add(this.lblDated);
            this.pnlHeader.Controls.Add(this.dtpDated);
            this.pnlHeader.Controls.Add(this.lblNumber);
            this.pnlHeader.Controls.Add(this.txtNumber);
            this.pnlHeader.Controls.Add(this.lblCashBank);
            this.pnlHeader.Controls.Add(this.cboCashBank);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(900, 64);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblVoucherType
            // 
            this.lblVoucherType.AutoSize = true;
            this.lblVoucherType.Location = new System.Drawing.Point(8, 10);
            this.lblVoucherType.Name = "lblVoucherType";
            this.lblVoucherType.Text = "Voucher Type";
            // 
            // cboVoucherType
            // 
            this.cboVoucherType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVoucherType.Location = new System.Drawing.Point(100, 6);
            this.cboVoucherType.Name = "cboVoucherType";
            this.cboVoucherType.Size = new System.Drawing.Size(180, 21);
            this.cboVoucherType.TabIndex = 0;
            this.cboVoucherType.SelectedIndexChanged += new System.EventHandler(this.cboVoucherType_SelectedIndexChanged);
            // 
            // lblDated
            // 
            this.lblDated.AutoSize = true;
            this.lblDated.Location = new System.Drawing.Point(300, 10);
            this.lblDated.Name = "lblDated";
            this.lblDated.Text = "Dated";
            // 
            // dtpDated
            // 
            this.dtpDated.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDated.Location = new System.Drawing.Point(350, 6);
            this.dtpDated.Name = "dtpDated";
            this.dtpDated.Size = new System.Drawing.Size(110, 20);
            this.dtpDated.TabIndex = 1;
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new System.Drawing.Point(480, 10);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Text = "Number";
            // 
            // txtNumber
            // 
            this.txtNumber.Location = new System.Drawing.Point(540, 6);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(140, 20);
            this.txtNumber.TabIndex = 2;
            // 
            // lblCashBank
            // 
            this.lblCashBank.AutoSize = true;
            this.lblCashBank.Location = new System.Drawing.Point(8, 40);
            this.lblCashBank.Name = "lblCashBank";
            this.lblCashBank.Text = "Cash / Bank Account";
            // 
            // cboCashBank
            // 
            this.cboCashBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCashBank.Location = new System.Drawing.Point(130, 36);
            this.cboCashBank.Name = "cboCashBank";
            this.cboCashBank.Size = new System.Drawing.Size(300, 21);
            this.cboCashBank.TabIndex = 3;
            // 
            // gridLines
            // 
            this.gridLines.AllowUserToAddRows = true;
            this.gridLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colDrCr,
            this.colAccount,
            this.colAmount,
            this.colChequeNo,
            this.colChequeDate,
            this.colBankName,
            this.colLineNarration});
            this.gridLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLines.Name = "gridLines";
            this.gridLines.TabIndex = 4;
            this.gridLines.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridLines_CellEndEdit);
            this.gridLines.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.gridLines_RowsRemoved);
            this.gridLines.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.gridLines_DefaultValuesNeeded);
            this.gridLines.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridLines_DataError);
            // 
            // colId
            // 
            this.colId.HeaderText = "Id";
            this.colId.Name = "colId";
            this.colId.Visible = false;
            // 
            // colDrCr
            // 
            this.colDrCr.HeaderText = "Dr/Cr";
            this.colDrCr.Name = "colDrCr";
            this.colDrCr.Width = 70;
            // 
            // colAccount
            // 
            this.colAccount.CellTemplate = new RenneLia.CustomControls.GridComboBoxCell();
            this.colAccount.HeaderText = "Account";
            this.colAccount.Name = "colAccount";
            this.colAccount.Width = 250;
            // 
            // colAmount
            // 
            this.colAmount.HeaderText = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // colChequeNo
            // 
            this.colChequeNo.HeaderText = "Cheque No.";
            this.colChequeNo.Name = "colChequeNo";
            // 
            // colChequeDate
            // 
            this.colChequeDate.HeaderText = "Cheque Date";
            this.colChequeDate.Name = "colChequeDate";
            // 
            // colBankName
            // 
            this.colBankName.HeaderText = "Bank Name";
            this.colBankName.Name = "colBankName";
            // 
            // colLineNarration
            // 
            this.colLineNarration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLineNarration.HeaderText = "Narration";
            this.colLineNarration.Name = "colLineNarration";
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.lblNarration);
            this.pnlFooter.Controls.Add(this.txtNarration);
            this.pnlFooter.Controls.Add(this.lblTotal);
            this.pnlFooter.Controls.Add(this.btnSave);
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(900, 40);
            this.pnlFooter.TabIndex = 5;
            // 
            // lblNarration
            // 
            this.lblNarration.AutoSize = true;
            this.lblNarration.Location = new System.Drawing.Point(8, 12);
            this.lblNarration.Name = "lblNarration";
            this.lblNarration.Text = "Narration";
            // 
            // txtNarration
            // 
            this.txtNarration.Location = new System.Drawing.Point(70, 8);
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.Size = new System.Drawing.Size(360, 20);
            this.txtNarration.TabIndex = 5;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(450, 12);
            this.lblTotal.Name = "lblTotal";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(720, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 26);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(810, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlVoucher
            // 
            this.Controls.Add(this.gridLines);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.Name = "ctlVoucher";
            this.Size = new System.Drawing.Size(900, 450);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLines)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
