#region Using Directives 

using System.Windows.Forms;

#endregion Using Directives 

namespace InventoryControls.MasterControls
{
    partial class ctlBOM
    {
        /// <summary>
        /// Designer
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlBOM));
            this.pnlHeader = new RenneLia.CustomControls.NormalPanel();
            this.txtGodownName = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblUnitName = new RenneLia.CustomControls.HintLabel();
            this.lblBalanceStock = new RenneLia.CustomControls.HintLabel();
            this.txtQuantity = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtFinishedProduct = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtBOMName = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlFooter = new RenneLia.CustomControls.NormalPanel();
            this.lblTotalAmount = new RenneLia.CustomControls.BoldLabel();
            this.txtIsActive = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.pnlBody = new RenneLia.CustomControls.NormalPanel();
            this.pnlByProduct = new RenneLia.CustomControls.NormalPanel();
            this.pnlRawMaterial = new RenneLia.CustomControls.NormalPanel();
            this.pnlHeader.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(823, 19);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.txtGodownName);
            this.pnlHeader.Controls.Add(this.lblUnitName);
            this.pnlHeader.Controls.Add(this.lblBalanceStock);
            this.pnlHeader.Controls.Add(this.txtQuantity);
            this.pnlHeader.Controls.Add(this.txtFinishedProduct);
            this.pnlHeader.Controls.Add(this.txtBOMName);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1146, 94);
            this.pnlHeader.TabIndex = 0;
            // 
            // txtGodownName
            // 
            this.txtGodownName.ActualValue = ((decimal)(0));
            this.txtGodownName.AddEndOfList = false;
            this.txtGodownName.ColumnIndex = 0;
            this.txtGodownName.ColumnName = null;
            this.txtGodownName.ControlInGrid = false;
            this.txtGodownName.DoNotClearListViewItems = false;
            this.txtGodownName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtGodownName.HideSelection = true;
            this.txtGodownName.IsAllowNegativeValue = false;
            this.txtGodownName.IsBooleanValue = false;
            this.txtGodownName.IsDate = false;
            this.txtGodownName.IsDeal = false;
            this.txtGodownName.IsDrCr = false;
            this.txtGodownName.IsEmailField = false;
            this.txtGodownName.IsExpDate = false;
            this.txtGodownName.IsFirstObject = true;
            this.txtGodownName.IsNotValidateFinancialYear = false;
            this.txtGodownName.IsNumericOnlyField = false;
            this.txtGodownName.IsSpecialCharsNotAllowed = false;
            this.txtGodownName.IsURLField = false;
            this.txtGodownName.IsValidControl = false;
            this.txtGodownName.KeepListVisible = false;
            this.txtGodownName.Label = "Godown (Finished)";
            this.txtGodownName.ListDataHeaders = null;
            this.txtGodownName.ListDataIdField = null;
            this.txtGodownName.ListDataRows = null;
            this.txtGodownName.ListviewControl = null;
            this.txtGodownName.ListviewControlHeight = 0;
            this.txtGodownName.ListviewControlWidth = 0;
            this.txtGodownName.ListviewOnFocus = false;
            this.txtGodownName.Location = new System.Drawing.Point(522, 69);
            this.txtGodownName.MaxLength = 60;
            this.txtGodownName.Name = "txtGodownName";
            this.txtGodownName.NextFocusControl = null;
            this.txtGodownName.NoProperCasing = false;
            this.txtGodownName.ParentGrid = null;
            this.txtGodownName.PasswordChar = new char();
            this.txtGodownName.PutCursorToEndOnfocus = false;
            this.txtGodownName.ReadOnly = false;
            this.txtGodownName.ReplacementValueOfSpaceKey = null;
            this.txtGodownName.RequiredField = true;
            this.txtGodownName.SearchByCode = false;
            this.txtGodownName.SearchCode = null;
            this.txtGodownName.SelectedId = null;
            this.txtGodownName.SelectionLength = 0;
            this.txtGodownName.SelectionStart = 0;
            this.txtGodownName.ShowLabel = true;
            this.txtGodownName.ShowListviewActualSize = false;
            this.txtGodownName.Size = new System.Drawing.Size(515, 18);
            this.txtGodownName.StopEnterKey = false;
            this.txtGodownName.SupressValidation = false;
            this.txtGodownName.TabIndex = 5;
            this.txtGodownName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtGodownName.TextBoxBoolean = false;
            this.txtGodownName.TextBoxDate = null;
            this.txtGodownName.TextBoxDecimal = ((decimal)(0));
            this.txtGodownName.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtGodownName.TextBoxExpDateFormat = null;
            this.txtGodownName.ToolTipOnFocus = null;
            this.txtGodownName.ValidValue = null;
            this.txtGodownName.WordWrap = true;
            // 
            // lblUnitName
            // 
            this.lblUnitName.AutoSize = true;
            this.lblUnitName.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblUnitName.Location = new System.Drawing.Point(663, 42);
            this.lblUnitName.Name = "lblUnitName";
            this.lblUnitName.Size = new System.Drawing.Size(16, 13);
            this.lblUnitName.TabIndex = 4;
            this.lblUnitName.Text = "...";
            // 
            // lblBalanceStock
            // 
            this.lblBalanceStock.AutoSize = true;
            this.lblBalanceStock.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblBalanceStock.Location = new System.Drawing.Point(547, 42);
            this.lblBalanceStock.Name = "lblBalanceStock";
            this.lblBalanceStock.Size = new System.Drawing.Size(16, 13);
            this.lblBalanceStock.TabIndex = 3;
            this.lblBalanceStock.Text = "...";
            // 
            // txtQuantity
            // 
            this.txtQuantity.ActualValue = ((decimal)(0));
            this.txtQuantity.AddEndOfList = false;
            this.txtQuantity.ColumnIndex = 0;
            this.txtQuantity.ColumnName = null;
            this.txtQuantity.ControlInGrid = false;
            this.txtQuantity.DoNotClearListViewItems = false;
            this.txtQuantity.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtQuantity.HideSelection = true;
            this.txtQuantity.IsAllowNegativeValue = false;
            this.txtQuantity.IsBooleanValue = false;
            this.txtQuantity.IsDate = false;
            this.txtQuantity.IsDeal = false;
            this.txtQuantity.IsDrCr = false;
            this.txtQuantity.IsEmailField = false;
            this.txtQuantity.IsExpDate = false;
            this.txtQuantity.IsFirstObject = true;
            this.txtQuantity.IsNotValidateFinancialYear = false;
            this.txtQuantity.IsNumericOnlyField = true;
            this.txtQuantity.IsSpecialCharsNotAllowed = false;
            this.txtQuantity.IsURLField = false;
            this.txtQuantity.IsValidControl = false;
            this.txtQuantity.KeepListVisible = false;
            this.txtQuantity.Label = "Production Quantity";
            this.txtQuantity.ListDataHeaders = null;
            this.txtQuantity.ListDataIdField = null;
            this.txtQuantity.ListDataRows = null;
            this.txtQuantity.ListviewControl = null;
            this.txtQuantity.ListviewControlHeight = 0;
            this.txtQuantity.ListviewControlWidth = 0;
            this.txtQuantity.ListviewOnFocus = false;
            this.txtQuantity.Location = new System.Drawing.Point(3, 69);
            this.txtQuantity.MaxLength = 14;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.NextFocusControl = null;
            this.txtQuantity.NoProperCasing = false;
            this.txtQuantity.ParentGrid = null;
            this.txtQuantity.PasswordChar = new char();
            this.txtQuantity.PutCursorToEndOnfocus = false;
            this.txtQuantity.ReadOnly = false;
            this.txtQuantity.ReplacementValueOfSpaceKey = null;
            this.txtQuantity.RequiredField = true;
            this.txtQuantity.SearchByCode = false;
            this.txtQuantity.SearchCode = null;
            this.txtQuantity.SelectedId = null;
            this.txtQuantity.SelectionLength = 0;
            this.txtQuantity.SelectionStart = 0;
            this.txtQuantity.ShowLabel = true;
            this.txtQuantity.ShowListviewActualSize = false;
            this.txtQuantity.Size = new System.Drawing.Size(254, 18);
            this.txtQuantity.StopEnterKey = false;
            this.txtQuantity.SupressValidation = false;
            this.txtQuantity.TabIndex = 2;
            this.txtQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtQuantity.TextBoxBoolean = false;
            this.txtQuantity.TextBoxDate = null;
            this.txtQuantity.TextBoxDecimal = ((decimal)(0));
            this.txtQuantity.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtQuantity.TextBoxExpDateFormat = null;
            this.txtQuantity.ToolTipOnFocus = null;
            this.txtQuantity.ValidValue = null;
            this.txtQuantity.WordWrap = true;
            // 
            // txtFinishedProduct
            // 
            this.txtFinishedProduct.ActualValue = ((decimal)(0));
            this.txtFinishedProduct.AddEndOfList = false;
            this.txtFinishedProduct.ColumnIndex = 0;
            this.txtFinishedProduct.ColumnName = null;
            this.txtFinishedProduct.ControlInGrid = false;
            this.txtFinishedProduct.DoNotClearListViewItems = false;
            this.txtFinishedProduct.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtFinishedProduct.HideSelection = true;
            this.txtFinishedProduct.IsAllowNegativeValue = false;
            this.txtFinishedProduct.IsBooleanValue = false;
            this.txtFinishedProduct.IsDate = false;
            this.txtFinishedProduct.IsDeal = false;
            this.txtFinishedProduct.IsDrCr = false;
            this.txtFinishedProduct.IsEmailField = false;
            this.txtFinishedProduct.IsExpDate = false;
            this.txtFinishedProduct.IsFirstObject = true;
            this.txtFinishedProduct.IsNotValidateFinancialYear = false;
            this.txtFinishedProduct.IsNumericOnlyField = false;
            this.txtFinishedProduct.IsSpecialCharsNotAllowed = false;
            this.txtFinishedProduct.IsURLField = false;
            this.txtFinishedProduct.IsValidControl = false;
            this.txtFinishedProduct.KeepListVisible = false;
            this.txtFinishedProduct.Label = "Finished Product";
            this.txtFinishedProduct.ListDataHeaders = null;
            this.txtFinishedProduct.ListDataIdField = null;
            this.txtFinishedProduct.ListDataRows = null;
            this.txtFinishedProduct.ListviewControl = null;
            this.txtFinishedProduct.ListviewControlHeight = 0;
            this.txtFinishedProduct.ListviewControlWidth = 0;
            this.txtFinishedProduct.ListviewOnFocus = false;
            this.txtFinishedProduct.Location = new System.Drawing.Point(3, 40);
            this.txtFinishedProduct.MaxLength = 60;
            this.txtFinishedProduct.Name = "txtFinishedProduct";
            this.txtFinishedProduct.NextFocusControl = null;
            this.txtFinishedProduct.NoProperCasing = false;
            this.txtFinishedProduct.ParentGrid = null;
            this.txtFinishedProduct.PasswordChar = new char();
            this.txtFinishedProduct.PutCursorToEndOnfocus = false;
            this.txtFinishedProduct.ReadOnly = false;
            this.txtFinishedProduct.ReplacementValueOfSpaceKey = null;
            this.txtFinishedProduct.RequiredField = true;
            this.txtFinishedProduct.SearchByCode = false;
            this.txtFinishedProduct.SearchCode = null;
            this.txtFinishedProduct.SelectedId = null;
            this.txtFinishedProduct.SelectionLength = 0;
            this.txtFinishedProduct.SelectionStart = 0;
            this.txtFinishedProduct.ShowLabel = true;
            this.txtFinishedProduct.ShowListviewActualSize = false;
            this.txtFinishedProduct.Size = new System.Drawing.Size(515, 18);
            this.txtFinishedProduct.StopEnterKey = false;
            this.txtFinishedProduct.SupressValidation = false;
            this.txtFinishedProduct.TabIndex = 1;
            this.txtFinishedProduct.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtFinishedProduct.TextBoxBoolean = false;
            this.txtFinishedProduct.TextBoxDate = null;
            this.txtFinishedProduct.TextBoxDecimal = ((decimal)(0));
            this.txtFinishedProduct.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtFinishedProduct.TextBoxExpDateFormat = null;
            this.txtFinishedProduct.ToolTipOnFocus = null;
            this.txtFinishedProduct.ValidValue = null;
            this.txtFinishedProduct.WordWrap = true;
            // 
            // txtBOMName
            // 
            this.txtBOMName.ActualValue = ((decimal)(0));
            this.txtBOMName.AddEndOfList = false;
            this.txtBOMName.ColumnIndex = 0;
            this.txtBOMName.ColumnName = null;
            this.txtBOMName.ControlInGrid = false;
            this.txtBOMName.DoNotClearListViewItems = false;
            this.txtBOMName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtBOMName.HideSelection = true;
            this.txtBOMName.IsAllowNegativeValue = false;
            this.txtBOMName.IsBooleanValue = false;
            this.txtBOMName.IsDate = false;
            this.txtBOMName.IsDeal = false;
            this.txtBOMName.IsDrCr = false;
            this.txtBOMName.IsEmailField = false;
            this.txtBOMName.IsExpDate = false;
            this.txtBOMName.IsFirstObject = true;
            this.txtBOMName.IsNotValidateFinancialYear = false;
            this.txtBOMName.IsNumericOnlyField = false;
            this.txtBOMName.IsSpecialCharsNotAllowed = false;
            this.txtBOMName.IsURLField = false;
            this.txtBOMName.IsValidControl = false;
            this.txtBOMName.KeepListVisible = false;
            this.txtBOMName.Label = "BOM Name";
            this.txtBOMName.ListDataHeaders = null;
            this.txtBOMName.ListDataIdField = null;
            this.txtBOMName.ListDataRows = null;
            this.txtBOMName.ListviewControl = null;
            this.txtBOMName.ListviewControlHeight = 0;
            this.txtBOMName.ListviewControlWidth = 0;
            this.txtBOMName.ListviewOnFocus = false;
            this.txtBOMName.Location = new System.Drawing.Point(3, 13);
            this.txtBOMName.MaxLength = 50;
            this.txtBOMName.Name = "txtBOMName";
            this.txtBOMName.NextFocusControl = null;
            this.txtBOMName.NoProperCasing = false;
            this.txtBOMName.ParentGrid = null;
            this.txtBOMName.PasswordChar = new char();
            this.txtBOMName.PutCursorToEndOnfocus = false;
            this.txtBOMName.ReadOnly = false;
            this.txtBOMName.ReplacementValueOfSpaceKey = null;
            this.txtBOMName.RequiredField = true;
            this.txtBOMName.SearchByCode = false;
            this.txtBOMName.SearchCode = null;
            this.txtBOMName.SelectedId = null;
            this.txtBOMName.SelectionLength = 0;
            this.txtBOMName.SelectionStart = 0;
            this.txtBOMName.ShowLabel = true;
            this.txtBOMName.ShowListviewActualSize = false;
            this.txtBOMName.Size = new System.Drawing.Size(515, 18);
            this.txtBOMName.StopEnterKey = false;
            this.txtBOMName.SupressValidation = false;
            this.txtBOMName.TabIndex = 0;
            this.txtBOMName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtBOMName.TextBoxBoolean = false;
            this.txtBOMName.TextBoxDate = null;
            this.txtBOMName.TextBoxDecimal = ((decimal)(0));
            this.txtBOMName.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtBOMName.TextBoxExpDateFormat = null;
            this.txtBOMName.ToolTipOnFocus = null;
            this.txtBOMName.ValidValue = null;
            this.txtBOMName.WordWrap = true;
            // 
            // pnlFooter
            // 
            this.pnlFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFooter.Controls.Add(this.lblTotalAmount);
            this.pnlFooter.Controls.Add(this.txtIsActive);
            this.pnlFooter.Controls.Add(this.btnSave);
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 486);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1146, 44);
            this.pnlFooter.TabIndex = 2;
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.AutoSize = true;
            this.lblTotalAmount.Location = new System.Drawing.Point(425, 7);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Size = new System.Drawing.Size(58, 13);
            this.lblTotalAmount.TabIndex = 6;
            this.lblTotalAmount.Text = "Total: 0.00";
            // 
            // txtIsActive
            // 
            this.txtIsActive.ActualValue = ((decimal)(0));
            this.txtIsActive.AddEndOfList = false;
            this.txtIsActive.ColumnIndex = 0;
            this.txtIsActive.ColumnName = null;
            this.txtIsActive.ControlInGrid = false;
            this.txtIsActive.DoNotClearListViewItems = false;
            this.txtIsActive.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtIsActive.HideSelection = true;
            this.txtIsActive.IsAllowNegativeValue = false;
            this.txtIsActive.IsBooleanValue = true;
            this.txtIsActive.IsDate = false;
            this.txtIsActive.IsDeal = false;
            this.txtIsActive.IsDrCr = false;
            this.txtIsActive.IsEmailField = false;
            this.txtIsActive.IsExpDate = false;
            this.txtIsActive.IsFirstObject = false;
            this.txtIsActive.IsNotValidateFinancialYear = false;
            this.txtIsActive.IsNumericOnlyField = false;
            this.txtIsActive.IsSpecialCharsNotAllowed = false;
            this.txtIsActive.IsURLField = false;
            this.txtIsActive.IsValidControl = false;
            this.txtIsActive.KeepListVisible = false;
            this.txtIsActive.Label = "Status: Is Active (Y/N)";
            this.txtIsActive.ListDataHeaders = null;
            this.txtIsActive.ListDataIdField = null;
            this.txtIsActive.ListDataRows = null;
            this.txtIsActive.ListviewControl = null;
            this.txtIsActive.ListviewControlHeight = 0;
            this.txtIsActive.ListviewControlWidth = 0;
            this.txtIsActive.ListviewOnFocus = false;
            this.txtIsActive.Location = new System.Drawing.Point(4, 7);
            this.txtIsActive.MaxLength = 3;
            this.txtIsActive.Name = "txtIsActive";
            this.txtIsActive.NextFocusControl = null;
            this.txtIsActive.NoProperCasing = false;
            this.txtIsActive.ParentGrid = null;
            this.txtIsActive.PasswordChar = new char();
            this.txtIsActive.PutCursorToEndOnfocus = false;
            this.txtIsActive.ReadOnly = false;
            this.txtIsActive.ReplacementValueOfSpaceKey = null;
            this.txtIsActive.RequiredField = true;
            this.txtIsActive.SearchByCode = false;
            this.txtIsActive.SearchCode = null;
            this.txtIsActive.SelectedId = null;
            this.txtIsActive.SelectionLength = 0;
            this.txtIsActive.SelectionStart = 0;
            this.txtIsActive.ShowLabel = true;
            this.txtIsActive.ShowListviewActualSize = false;
            this.txtIsActive.Size = new System.Drawing.Size(224, 18);
            this.txtIsActive.StopEnterKey = false;
            this.txtIsActive.SupressValidation = false;
            this.txtIsActive.TabIndex = 3;
            this.txtIsActive.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtIsActive.TextBoxBoolean = false;
            this.txtIsActive.TextBoxDate = null;
            this.txtIsActive.TextBoxDecimal = ((decimal)(0));
            this.txtIsActive.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtIsActive.TextBoxExpDateFormat = null;
            this.txtIsActive.ToolTipOnFocus = null;
            this.txtIsActive.ValidValue = null;
            this.txtIsActive.WordWrap = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(653, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "&Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(774, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlBody
            // 
            this.pnlBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBody.Controls.Add(this.pnlByProduct);
            this.pnlBody.Controls.Add(this.pnlRawMaterial);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 94);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1146, 392);
            this.pnlBody.TabIndex = 1;
            // 
            // pnlByProduct
            // 
            this.pnlByProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlByProduct.Location = new System.Drawing.Point(561, 0);
            this.pnlByProduct.Name = "pnlByProduct";
            this.pnlByProduct.Size = new System.Drawing.Size(583, 390);
            this.pnlByProduct.TabIndex = 1;
            // 
            // pnlRawMaterial
            // 
            this.pnlRawMaterial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRawMaterial.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlRawMaterial.Location = new System.Drawing.Point(0, 0);
            this.pnlRawMaterial.Name = "pnlRawMaterial";
            this.pnlRawMaterial.Size = new System.Drawing.Size(561, 390);
            this.pnlRawMaterial.TabIndex = 0;
            // 
            // ctlBOM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.Name = "ctlBOM";
            this.Load += new System.EventHandler(this.ctlBOM_Load);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.pnlFooter, 0);
            this.Controls.SetChildIndex(this.pnlBody, 0);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private RenneLia.CustomControls.NormalPanel pnlFooter;
        private RenneLia.CustomControls.NormalPanel pnlBody;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
        private RenneLia.CustomControls.ctlGistTextBox txtBOMName;
        private RenneLia.CustomControls.ctlGistTextBox txtFinishedProduct;
        private RenneLia.CustomControls.ctlGistTextBox txtQuantity;
        private RenneLia.CustomControls.ctlGistTextBox txtIsActive;
        private RenneLia.CustomControls.HintLabel lblUnitName;
        private RenneLia.CustomControls.HintLabel lblBalanceStock;
        private RenneLia.CustomControls.NormalPanel pnlByProduct;
        private RenneLia.CustomControls.NormalPanel pnlRawMaterial;
        private RenneLia.CustomControls.BoldLabel lblTotalAmount;
        private RenneLia.CustomControls.ctlGistTextBox txtGodownName;
        
    }
}
