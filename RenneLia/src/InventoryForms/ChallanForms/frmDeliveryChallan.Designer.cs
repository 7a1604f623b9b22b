namespace RenneLia.InventoryForms.ChallanForms
{
    partial class frmDeliveryChallan
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private RenneLia.CustomControls.NormalLabel lblCustomer;
        private System.Windows.Forms.ComboBox cboCustomer;
        private RenneLia.CustomControls.NormalLabel lblChallanNumber;
        private System.Windows.Forms.TextBox txtChallanNumber;
        private RenneLia.CustomControls.NormalLabel lblVoucherType;
        private System.Windows.Forms.ComboBox cboVoucherType;
        private RenneLia.CustomControls.NormalLabel lblChallanDate;
        private System.Windows.Forms.DateTimePicker dtpChallanDate;
        private RenneLia.CustomControls.NormalLabel lblGodown;
        private System.Windows.Forms.ComboBox cboGodown;
        private System.Windows.Forms.DataGridView gridItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewComboBoxColumn colProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.pnlHeader = new RenneLia.CustomControls.NormalPanel();
            this.lblCustomer = new RenneLia.CustomControls.NormalLabel();
            this.cboCustomer = new System.Windows.Forms.ComboBox();
            this.lblChallanNumber = new RenneLia.CustomControls.NormalLabel();
            this.txtChallanNumber = new System.Windows.Forms.TextBox();
            this.lblVoucherType = new RenneLia.CustomControls.NormalLabel();
            this.cboVoucherType = new System.Windows.Forms.ComboBox();
            this.lblChallanDate = new RenneLia.CustomControls.NormalLabel();
            this.dtpChallanDate = new System.Windows.Forms.DateTimePicker();
            this.lblGodown = new RenneLia.CustomControls.NormalLabel();
            this.cboGodown = new System.Windows.Forms.ComboBox();
            this.gridItems = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProduct = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlFooter = new RenneLia.CustomControls.NormalPanel();
            this.lblNarration = new RenneLia.CustomControls.NormalLabel();
            this.txtNarration = new System.Windows.Forms.TextBox();
            this.lblTotal = new RenneLia.CustomControls.BoldLabel();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.pnlMain.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.gridItems);
            this.pnlMain.Controls.Add(this.pnlFooter);
            this.pnlMain.Controls.Add(this.pnlHeader);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.TabIndex = 0;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblCustomer);
            this.pnlHeader.Controls.Add(this.cboCustomer);
            this.pnlHeader.Controls.Add(this.lblChallanNumber);
            this.pnlHeader.Controls.Add(this.txtChallanNumber);
            this.pnlHeader.Controls.Add(this.lblVoucherType);
            this.pnlHeader.Controls.Add(this.cboVoucherType);
            this.pnlHeader.Controls.Add(this.lblChallanDate);
            this.pnlHeader.Controls.Add(this.dtpChallanDate);
            this.pnlHeader.Controls.Add(this.lblGodown);
            this.pnlHeader.Controls.Add(this.cboGodown);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(900, 64);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Location = new System.Drawing.Point(8, 10);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Text = "Customer";
            // 
            // cboCustomer
            // 
            this.cboCustomer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCustomer.Location = new System.Drawing.Point(80, 6);
            this.cboCustomer.Name = "cboCustomer";
            this.cboCustomer.Size = new System.Drawing.Size(280, 20);
            this.cboCustomer.TabIndex = 1;
            // 
            // lblChallanNumber
            // 
            this.lblChallanNumber.AutoSize = true;
            this.lblChallanNumber.Location = new System.Drawing.Point(380, 10);
            this.lblChallanNumber.Name = "lblChallanNumber";
            this.lblChallanNumber.Text = "Challan No.";
            // 
            // txtChallanNumber
            // 
            this.txtChallanNumber.Location = new System.Drawing.Point(450, 6);
            this.txtChallanNumber.Name = "txtChallanNumber";
            this.txtChallanNumber.Size = new System.Drawing.Size(120, 20);
            this.txtChallanNumber.TabIndex = 3;
            // 
            // lblVoucherType
            // 
            this.lblVoucherType.AutoSize = true;
            this.lblVoucherType.Location = new System.Drawing.Point(590, 10);
            this.lblVoucherType.Name = "lblVoucherType";
            this.lblVoucherType.Text = "Type";
            // 
            // cboVoucherType
            // 
            this.cboVoucherType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVoucherType.Location = new System.Drawing.Point(630, 6);
            this.cboVoucherType.Name = "cboVoucherType";
            this.cboVoucherType.Size = new System.Drawing.Size(160, 20);
            this.cboVoucherType.TabIndex = 5;
            // 
            // lblChallanDate
            // 
            this.lblChallanDate.AutoSize = true;
            this.lblChallanDate.Location = new System.Drawing.Point(8, 38);
            this.lblChallanDate.Name = "lblChallanDate";
            this.lblChallanDate.Text = "Dated";
            // 
            // dtpChallanDate
            // 
            this.dtpChallanDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpChallanDate.Location = new System.Drawing.Point(80, 34);
            this.dtpChallanDate.Name = "dtpChallanDate";
            this.dtpChallanDate.Size = new System.Drawing.Size(110, 20);
            this.dtpChallanDate.TabIndex = 7;
            // 
            // lblGodown
            // 
            this.lblGodown.AutoSize = true;
            this.lblGodown.Location = new System.Drawing.Point(210, 38);
            this.lblGodown.Name = "lblGodown";
            this.lblGodown.Text = "Godown";
            // 
            // cboGodown
            // 
            this.cboGodown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGodown.Location = new System.Drawing.Point(260, 34);
            this.cboGodown.Name = "cboGodown";
            this.cboGodown.Size = new System.Drawing.Size(200, 20);
            this.cboGodown.TabIndex = 9;
            // 
            // gridItems
            // 
            this.gridItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colProduct,
            this.colQuantity,
            this.colRate,
            this.colAmount});
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.Name = "gridItems";
            this.gridItems.TabIndex = 1;
            this.gridItems.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridItems_CellEndEdit);
            this.gridItems.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridItems_DataError);
            // 
            // colId
            // 
            this.colId.HeaderText = "Id";
            this.colId.Name = "colId";
            this.colId.Width = 50;
            this.colId.Visible = false;
            // 
            // colProduct
            // 
            this.colProduct.CellTemplate = new RenneLia.CustomControls.GridComboBoxCell();
            this.colProduct.HeaderText = "Product";
            this.colProduct.Name = "colProduct";
            this.colProduct.Width = 280;
            // 
            // colQuantity
            // 
            this.colQuantity.HeaderText = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Width = 90;
            // 
            // colRate
            // 
            this.colRate.HeaderText = "Rate";
            this.colRate.Name = "colRate";
            this.colRate.Width = 90;
            // 
            // colAmount
            // 
            this.colAmount.HeaderText = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.Width = 100;
            this.colAmount.ReadOnly = true;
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
            this.pnlFooter.TabIndex = 2;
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
            this.txtNarration.TabIndex = 0;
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
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(810, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmDeliveryChallan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 484);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmDeliveryChallan";
            this.Text = "Delivery Challan";
            this.Title = "Delivery Challan";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDeliveryChallan_FormClosed);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
