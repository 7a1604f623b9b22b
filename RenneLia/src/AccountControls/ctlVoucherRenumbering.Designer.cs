namespace RenneLia.AccountControls
{
    partial class ctlVoucherRenumbering
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private RenneLia.CustomControls.BoldLabel lblVoucherTypeName;
        private RenneLia.CustomControls.NormalLabel lblFrom;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private RenneLia.CustomControls.NormalLabel lblTo;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private RenneLia.CustomControls.NormalLabel lblStartNumber;
        private System.Windows.Forms.TextBox txtStartNumber;
        private System.Windows.Forms.DataGridView gridVouchers;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDated;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNarration;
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
            this.lblVoucherTypeName = new RenneLia.CustomControls.BoldLabel();
            this.lblFrom = new RenneLia.CustomControls.NormalLabel();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new RenneLia.CustomControls.NormalLabel();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.lblStartNumber = new RenneLia.CustomControls.NormalLabel();
            this.txtStartNumber = new System.Windows.Forms.TextBox();
            this.gridVouchers = new System.Windows.Forms.DataGridView();
            this.colDated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNarration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlFooter = new RenneLia.CustomControls.NormalPanel();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridVouchers)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblVoucherTypeName);
            this.pnlHeader.Controls.Add(this.lblFrom);
            this.pnlHeader.Controls.Add(this.dtpFrom);
            this.pnlHeader.Controls.Add(this.lblTo);
            this.pnlHeader.Controls.Add(this.dtpTo);
            this.pnlHeader.Controls.Add(this.lblStartNumber);
            this.pnlHeader.Controls.Add(this.txtStartNumber);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(700, 36);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblVoucherTypeName
            // 
            this.lblVoucherTypeName.AutoSize = true;
            this.lblVoucherTypeName.Location = new System.Drawing.Point(8, 10);
            this.lblVoucherTypeName.Name = "lblVoucherTypeName";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(160, 10);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "From";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(200, 6);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(100, 20);
            this.dtpFrom.TabIndex = 0;
            this.dtpFrom.ValueChanged += new System.EventHandler(this.dtpRange_ValueChanged);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(310, 10);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "To";
            // 
            // dtpTo
            // 
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(335, 6);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(100, 20);
            this.dtpTo.TabIndex = 1;
            this.dtpTo.ValueChanged += new System.EventHandler(this.dtpRange_ValueChanged);
            // 
            // lblStartNumber
            // 
            this.lblStartNumber.AutoSize = true;
            this.lblStartNumber.Location = new System.Drawing.Point(450, 10);
            this.lblStartNumber.Name = "lblStartNumber";
            this.lblStartNumber.Text = "Start Number";
            // 
            // txtStartNumber
            // 
            this.txtStartNumber.Location = new System.Drawing.Point(530, 6);
            this.txtStartNumber.Name = "txtStartNumber";
            this.txtStartNumber.Size = new System.Drawing.Size(80, 20);
            this.txtStartNumber.TabIndex = 2;
            // 
            // gridVouchers
            // 
            this.gridVouchers.AllowUserToAddRows = false;
            this.gridVouchers.AllowUserToDeleteRows = false;
            this.gridVouchers.ReadOnly = true;
            this.gridVouchers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridVouchers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDated,
            this.colNumber,
            this.colAmount,
            this.colNarration});
            this.gridVouchers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridVouchers.Name = "gridVouchers";
            this.gridVouchers.TabIndex = 3;
            // 
            // colDated
            // 
            this.colDated.HeaderText = "Dated";
            this.colDated.Name = "colDated";
            // 
            // colNumber
            // 
            this.colNumber.HeaderText = "Number";
            this.colNumber.Name = "colNumber";
            this.colNumber.Width = 120;
            // 
            // colAmount
            // 
            this.colAmount.HeaderText = "Amount";
            this.colAmount.Name = "colAmount";
            // 
            // colNarration
            // 
            this.colNarration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNarration.HeaderText = "Narration";
            this.colNarration.Name = "colNarration";
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnSave);
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(700, 40);
            this.pnlFooter.TabIndex = 4;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(520, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 26);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "&Renumber";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(610, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ctlVoucherRenumbering
            // 
            this.Controls.Add(this.gridVouchers);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.Name = "ctlVoucherRenumbering";
            this.Size = new System.Drawing.Size(700, 400);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridVouchers)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
