namespace InventoryControls.StockVoucherControls
{
    partial class ctlStockJournalBatch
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlStockJournalBatch));
            this.btnNewGodown = new RenneLia.CustomControls.NormalButton();
            this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
            this.pnlSelect = new RenneLia.CustomControls.NormalPanel();
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.txtBatchNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtRack = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtGodown = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblBatchStock = new RenneLia.CustomControls.HintLabel();
            this.btnNewBatch = new RenneLia.CustomControls.NormalButton();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.normalPanel2.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(872, 458);
            this.ListViewCtl.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.ListViewCtl.Size = new System.Drawing.Size(134, 62);
            // 
            // btnNewGodown
            // 
            this.btnNewGodown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNewGodown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewGodown.Location = new System.Drawing.Point(4, 466);
            this.btnNewGodown.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnNewGodown.Name = "btnNewGodown";
            this.btnNewGodown.Size = new System.Drawing.Size(147, 51);
            this.btnNewGodown.TabIndex = 5;
            this.btnNewGodown.Text = "New &Godown";
            this.btnNewGodown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNewGodown.UseVisualStyleBackColor = true;
            this.btnNewGodown.Click += new System.EventHandler(this.btnNewGodown_Click);
            // 
            // normalPanel2
            // 
            this.normalPanel2.Controls.Add(this.pnlSelect);
            this.normalPanel2.Controls.Add(this.pnlMain);
            this.normalPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanel2.Location = new System.Drawing.Point(0, 0);
            this.normalPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new System.Drawing.Size(1006, 458);
            this.normalPanel2.TabIndex = 0;
            // 
            // pnlSelect
            // 
            this.pnlSelect.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSelect.Location = new System.Drawing.Point(523, 0);
            this.pnlSelect.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(483, 458);
            this.pnlSelect.TabIndex = 11;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.txtBatchNumber);
            this.pnlMain.Controls.Add(this.txtRack);
            this.pnlMain.Controls.Add(this.txtGodown);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(514, 458);
            this.pnlMain.TabIndex = 0;
            // 
            // txtBatchNumber
            // 
            this.txtBatchNumber.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtBatchNumber.AddEndOfList = false;
            this.txtBatchNumber.ColumnIndex = 0;
            this.txtBatchNumber.ColumnName = null;
            this.txtBatchNumber.ControlInGrid = false;
            this.txtBatchNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtBatchNumber.DoNotClearListViewItems = false;
            this.txtBatchNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtBatchNumber.HideSelection = true;
            this.txtBatchNumber.IsAllowNegativeValue = false;
            this.txtBatchNumber.IsBooleanValue = false;
            this.txtBatchNumber.IsDate = false;
            this.txtBatchNumber.IsDeal = false;
            this.txtBatchNumber.IsDrCr = false;
            this.txtBatchNumber.IsEmailField = false;
            this.txtBatchNumber.IsExpDate = false;
            this.txtBatchNumber.IsFirstObject = false;
            this.txtBatchNumber.IsNotValidateFinancialYear = false;
            this.txtBatchNumber.IsNumericOnlyField = false;
            this.txtBatchNumber.IsSpecialCharsNotAllowed = false;
            this.txtBatchNumber.IsURLField = false;
            this.txtBatchNumber.IsValidControl = false;
            this.txtBatchNumber.KeepListVisible = false;
            this.txtBatchNumber.Label = "Batch/Color/Size";
            this.txtBatchNumber.ListDataHeaders = null;
            this.txtBatchNumber.ListDataIdField = null;
            this.txtBatchNumber.ListDataRows = null;
            this.txtBatchNumber.ListviewControl = null;
            this.txtBatchNumber.ListviewControlHeight = 0;
            this.txtBatchNumber.ListviewControlWidth = 0;
            this.txtBatchNumber.ListviewOnFocus = false;
            this.txtBatchNumber.Location = new System.Drawing.Point(0, 90);
            this.txtBatchNumber.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtBatchNumber.MaxLength = 32767;
            this.txtBatchNumber.Name = "txtBatchNumber";
            this.txtBatchNumber.NextFocusControl = null;
            this.txtBatchNumber.NoProperCasing = false;
            this.txtBatchNumber.ParentGrid = null;
            this.txtBatchNumber.PasswordChar = '\0';
            this.txtBatchNumber.PutCursorToEndOnfocus = false;
            this.txtBatchNumber.ReadOnly = false;
            this.txtBatchNumber.ReplacementValueOfSpaceKey = null;
            this.txtBatchNumber.RequiredField = true;
            this.txtBatchNumber.SearchByCode = false;
            this.txtBatchNumber.SearchCode = null;
            this.txtBatchNumber.SelectedId = null;
            this.txtBatchNumber.SelectionLength = 0;
            this.txtBatchNumber.SelectionStart = 0;
            this.txtBatchNumber.ShowLabel = true;
            this.txtBatchNumber.ShowListviewActualSize = false;
            this.txtBatchNumber.Size = new System.Drawing.Size(514, 45);
            this.txtBatchNumber.StopEnterKey = false;
            this.txtBatchNumber.SupressValidation = false;
            this.txtBatchNumber.TabIndex = 2;
            this.txtBatchNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtBatchNumber.TextBoxBoolean = false;
            this.txtBatchNumber.TextBoxDate = null;
            this.txtBatchNumber.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtBatchNumber.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtBatchNumber.TextBoxExpDateFormat = null;
            this.txtBatchNumber.ToolTipOnFocus = null;
            this.txtBatchNumber.ValidValue = null;
            this.txtBatchNumber.WordWrap = true;
            // 
            // txtRack
            // 
            this.txtRack.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRack.AddEndOfList = false;
            this.txtRack.ColumnIndex = 0;
            this.txtRack.ColumnName = null;
            this.txtRack.ControlInGrid = false;
            this.txtRack.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtRack.DoNotClearListViewItems = false;
            this.txtRack.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtRack.HideSelection = true;
            this.txtRack.IsAllowNegativeValue = false;
            this.txtRack.IsBooleanValue = false;
            this.txtRack.IsDate = false;
            this.txtRack.IsDeal = false;
            this.txtRack.IsDrCr = false;
            this.txtRack.IsEmailField = false;
            this.txtRack.IsExpDate = false;
            this.txtRack.IsFirstObject = false;
            this.txtRack.IsNotValidateFinancialYear = false;
            this.txtRack.IsNumericOnlyField = false;
            this.txtRack.IsSpecialCharsNotAllowed = false;
            this.txtRack.IsURLField = false;
            this.txtRack.IsValidControl = false;
            this.txtRack.KeepListVisible = false;
            this.txtRack.Label = "Rack";
            this.txtRack.ListDataHeaders = null;
            this.txtRack.ListDataIdField = null;
            this.txtRack.ListDataRows = null;
            this.txtRack.ListviewControl = null;
            this.txtRack.ListviewControlHeight = 0;
            this.txtRack.ListviewControlWidth = 0;
            this.txtRack.ListviewOnFocus = false;
            this.txtRack.Location = new System.Drawing.Point(0, 45);
            this.txtRack.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtRack.MaxLength = 32767;
            this.txtRack.Name = "txtRack";
            this.txtRack.NextFocusControl = null;
            this.txtRack.NoProperCasing = false;
            this.txtRack.ParentGrid = null;
            this.txtRack.PasswordChar = '\0';
            this.txtRack.PutCursorToEndOnfocus = false;
            this.txtRack.ReadOnly = false;
            this.txtRack.ReplacementValueOfSpaceKey = null;
            this.txtRack.RequiredField = false;
            this.txtRack.SearchByCode = false;
            this.txtRack.SearchCode = null;
            this.txtRack.SelectedId = null;
            this.txtRack.SelectionLength = 0;
            this.txtRack.SelectionStart = 0;
            this.txtRack.ShowLabel = true;
            this.txtRack.ShowListviewActualSize = false;
            this.txtRack.Size = new System.Drawing.Size(514, 45);
            this.txtRack.StopEnterKey = false;
            this.txtRack.SupressValidation = false;
            this.txtRack.TabIndex = 1;
            this.txtRack.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtRack.TextBoxBoolean = false;
            this.txtRack.TextBoxDate = null;
            this.txtRack.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRack.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtRack.TextBoxExpDateFormat = null;
            this.txtRack.ToolTipOnFocus = null;
            this.txtRack.ValidValue = null;
            this.txtRack.WordWrap = true;
            // 
            // txtGodown
            // 
            this.txtGodown.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtGodown.AddEndOfList = false;
            this.txtGodown.ColumnIndex = 0;
            this.txtGodown.ColumnName = null;
            this.txtGodown.ControlInGrid = false;
            this.txtGodown.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtGodown.DoNotClearListViewItems = false;
            this.txtGodown.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtGodown.HideSelection = true;
            this.txtGodown.IsAllowNegativeValue = false;
            this.txtGodown.IsBooleanValue = false;
            this.txtGodown.IsDate = false;
            this.txtGodown.IsDeal = false;
            this.txtGodown.IsDrCr = false;
            this.txtGodown.IsEmailField = false;
            this.txtGodown.IsExpDate = false;
            this.txtGodown.IsFirstObject = false;
            this.txtGodown.IsNotValidateFinancialYear = false;
            this.txtGodown.IsNumericOnlyField = false;
            this.txtGodown.IsSpecialCharsNotAllowed = false;
            this.txtGodown.IsURLField = false;
            this.txtGodown.IsValidControl = false;
            this.txtGodown.KeepListVisible = false;
            this.txtGodown.Label = "Godown";
            this.txtGodown.ListDataHeaders = null;
            this.txtGodown.ListDataIdField = null;
            this.txtGodown.ListDataRows = null;
            this.txtGodown.ListviewControl = null;
            this.txtGodown.ListviewControlHeight = 0;
            this.txtGodown.ListviewControlWidth = 0;
            this.txtGodown.ListviewOnFocus = false;
            this.txtGodown.Location = new System.Drawing.Point(0, 0);
            this.txtGodown.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtGodown.MaxLength = 32767;
            this.txtGodown.Name = "txtGodown";
            this.txtGodown.NextFocusControl = null;
            this.txtGodown.NoProperCasing = false;
            this.txtGodown.ParentGrid = null;
            this.txtGodown.PasswordChar = '\0';
            this.txtGodown.PutCursorToEndOnfocus = false;
            this.txtGodown.ReadOnly = false;
            this.txtGodown.ReplacementValueOfSpaceKey = null;
            this.txtGodown.RequiredField = true;
            this.txtGodown.SearchByCode = false;
            this.txtGodown.SearchCode = null;
            this.txtGodown.SelectedId = null;
            this.txtGodown.SelectionLength = 0;
            this.txtGodown.SelectionStart = 0;
            this.txtGodown.ShowLabel = true;
            this.txtGodown.ShowListviewActualSize = false;
            this.txtGodown.Size = new System.Drawing.Size(514, 45);
            this.txtGodown.StopEnterKey = false;
            this.txtGodown.SupressValidation = false;
            this.txtGodown.TabIndex = 0;
            this.txtGodown.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtGodown.TextBoxBoolean = false;
            this.txtGodown.TextBoxDate = null;
            this.txtGodown.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtGodown.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtGodown.TextBoxExpDateFormat = null;
            this.txtGodown.ToolTipOnFocus = null;
            this.txtGodown.ValidValue = null;
            this.txtGodown.WordWrap = true;
            // 
            // lblBatchStock
            // 
            this.lblBatchStock.AutoSize = true;
            this.lblBatchStock.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblBatchStock.Location = new System.Drawing.Point(559, 481);
            this.lblBatchStock.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBatchStock.Name = "lblBatchStock";
            this.lblBatchStock.Size = new System.Drawing.Size(135, 20);
            this.lblBatchStock.TabIndex = 8;
            this.lblBatchStock.Text = "Batch Stock: 0.00";
            this.lblBatchStock.Visible = false;
            // 
            // btnNewBatch
            // 
            this.btnNewBatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNewBatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewBatch.Location = new System.Drawing.Point(163, 466);
            this.btnNewBatch.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnNewBatch.Name = "btnNewBatch";
            this.btnNewBatch.Size = new System.Drawing.Size(147, 51);
            this.btnNewBatch.TabIndex = 6;
            this.btnNewBatch.Text = "New &Batch";
            this.btnNewBatch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNewBatch.UseVisualStyleBackColor = true;
            this.btnNewBatch.Click += new System.EventHandler(this.btnNewBatch_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(374, 466);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(147, 51);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "&Done";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ctlStockJournalBatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblBatchStock);
            this.Controls.Add(this.btnNewGodown);
            this.Controls.Add(this.normalPanel2);
            this.Controls.Add(this.btnNewBatch);
            this.Controls.Add(this.btnSave);
            this.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.Name = "ctlStockJournalBatch";
            this.Size = new System.Drawing.Size(1006, 522);
            this.Load += new System.EventHandler(this.ctlPurchaseLineItem_Load);
            this.Enter += new System.EventHandler(this.ctlPurchaseLineItem_Enter);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnNewBatch, 0);
            this.Controls.SetChildIndex(this.normalPanel2, 0);
            this.Controls.SetChildIndex(this.btnNewGodown, 0);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.lblBatchStock, 0);
            this.normalPanel2.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.NormalButton btnNewBatch;
        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.ctlGistTextBox txtBatchNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtRack;
        private RenneLia.CustomControls.ctlGistTextBox txtGodown;
        private RenneLia.CustomControls.NormalPanel normalPanel2;
        private RenneLia.CustomControls.NormalPanel pnlSelect;
        private RenneLia.CustomControls.NormalButton btnNewGodown;
        private RenneLia.CustomControls.HintLabel lblBatchStock;
    }
}
