namespace RenneLia.Forms.InventoryForms.OrderForms
{
    partial class frmPurchaseOrder
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private RenneLia.CustomControls.NormalLabel lblSupplier;
        private System.Windows.Forms.ComboBox cboSupplier;
        private RenneLia.CustomControls.NormalLabel lblOrderNumber;
        private System.Windows.Forms.TextBox txtOrderNumber;
        private RenneLia.CustomControls.NormalLabel lblOrderDate;
        private System.Windows.Forms.DateTimePicker dtpOrderDate;
        private RenneLia.CustomControls.NormalLabel lblDueDate;
        private System.Windows.Forms.DateTimePicker dtpDueDate;
        private RenneLia.CustomControls.NormalLabel lblTerms;
        private System.Windows.Forms.TextBox txtTerms;
        private System.Windows.Forms.DataGridView gridItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewComboBoxColumn colProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNarration;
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
            this.lblSupplier = new RenneLia.CustomControls.NormalLabel();
            this.cboSupplier = new System.Windows.Forms.ComboBox();
            this.lblOrderNumber = new RenneLia.CustomControls.NormalLabel();
            this.txtOrderNumber = new System.Windows.Forms.TextBox();
            this.lblOrderDate = new RenneLia.CustomControls.NormalLabel();
            this.dtpOrderDate = new System.Windows.Forms.DateTimePicker();
            this.lblDueDate = new RenneLia.CustomControls.NormalLabel();
            this.dtpDueDate = new System.Windows.Forms.DateTimePicker();
            this.lblTerms = new RenneLia.CustomControls.NormalLabel();
            this.txtTerms = new System.Windows.Forms.TextBox();
            this.gridItems = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProduct = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNarration = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.pnlHeader.Controls.Add(this.lblSupplier);
            this.pnlHeader.Controls.Add(this.cboSupplier);
            this.pnlHeader.Controls.Add(this.lblOrderNumber);
            this.pnlHeader.Controls.Add(this.txtOrderNumber);
            this.pnlHeader.Controls.Add(this.lblOrderDate);
            this.pnlHeader.Controls.Add(this.dtpOrderDate);
            this.pnlHeader.Controls.Add(this.lblDueDate);
            this.pnlHeader.Controls.Add(this.dtpDueDate);
            this.pnlHeader.Controls.Add(this.lblTerms);
            this.pnlHeader.Controls.Add(this.txtTerms);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(900, 64);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblSupplier
            // 
            this.lblSupplier.AutoSize = true;
            this.lblSupplier.Location = new System.Drawing.Point(8, 10);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Text = "Supplier";
            // 
            // cboSupplier
            // 
            this.cboSupplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSupplier.Location = new System.Drawing.Point(80, 6);
            this.cboSupplier.Name = "cboSupplier";
            this.cboSupplier.Size = new System.Drawing.Size(280, 20);
            this.cboSupplier.TabIndex = 1;
            // 
            // lblOrderNumber
            // 
            this.lblOrderNumber.AutoSize = true;
            this.lblOrderNumber.Location = new System.Drawing.Point(380, 10);
            this.lblOrderNumber.Name = "lblOrderNumber";
            this.lblOrderNumber.Text = "Order No.";
            // 
            // txtOrderNumber
            // 
            this.txtOrderNumber.Location = new System.Drawing.Point(450, 6);
            this.txtOrderNumber.Name = "txtOrderNumber";
            this.txtOrderNumber.Size = new System.Drawing.Size(120, 20);
            this.txtOrderNumber.TabIndex = 3;
            // 
            // lblOrderDate
            // 
            this.lblOrderDate.AutoSize = true;
            this.lblOrderDate.Location = new System.Drawing.Point(8, 38);
            this.lblOrderDate.Name = "lblOrderDate";
            this.lblOrderDate.Text = "Order Date";
            // 
            // dtpOrderDate
            // 
            this.dtpOrderDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOrderDate.Location = new System.Drawing.Point(80, 34);
            this.dtpOrderDate.Name = "dtpOrderDate";
            this.dtpOrderDate.Size = new System.Drawing.Size(110, 20);
            this.dtpOrderDate.TabIndex = 5;
            // 
            // lblDueDate
            // 
            this.lblDueDate.AutoSize = true;
            this.lblDueDate.Location = new System.Drawing.Point(210, 38);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Text = "Due Date";
            // 
            // dtpDueDate
            // 
            this.dtpDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDueDate.ShowCheckBox = true;
            this.dtpDueDate.Location = new System.Drawing.Point(270, 34);
            this.dtpDueDate.Name = "dtpDueDate";
            this.dtpDueDate.Size = new System.Drawing.Size(120, 20);
            this.dtpDueDate.TabIndex = 7;
            // 
            // lblTerms
            // 
            this.lblTerms.AutoSize = true;
            this.lblTerms.Location = new System.Drawing.Point(410, 38);
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.Text = "Terms";
            // 
            // txtTerms
            // 
            this.txtTerms.Location = new System.Drawing.Point(450, 34);
            this.txtTerms.Name = "txtTerms";
            this.txtTerms.Size = new System.Drawing.Size(250, 20);
            this.txtTerms.TabIndex = 9;
            // 
            // gridItems
            // 
            this.gridItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colProduct,
            this.colQuantity,
            this.colRate,
            this.colAmount,
            this.colNarration});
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
            // colNarration
            // 
            this.colNarration.HeaderText = "Narration";
            this.colNarration.Name = "colNarration";
            this.colNarration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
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
            // frmPurchaseOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 484);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmPurchaseOrder";
            this.Text = "Purchase Order";
            this.Title = "Purchase Order";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPurchaseOrder_FormClosed);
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
