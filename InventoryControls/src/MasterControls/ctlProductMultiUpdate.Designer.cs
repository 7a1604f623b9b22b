namespace InventoryControls.MasterControls
{
    partial class ctlProductMultiUpdate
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlProductMultiUpdate));
            this.normalPanelBody = new RenneLia.CustomControls.NormalPanel();
            this.pnlBody = new RenneLia.CustomControls.NormalPanel();
            this.normalPanelFooter = new RenneLia.CustomControls.NormalPanel();
            this.hintLabel2 = new RenneLia.CustomControls.HintLabel();
            this.btnUpdatePurchaseTax = new RenneLia.CustomControls.NormalButton();
            this.btnUpdateSalesTax = new RenneLia.CustomControls.NormalButton();
            this.txtTaxPercentage = new RenneLia.CustomControls.ctlGistTextBox();
            this.normalButtonGenerateBarcode = new RenneLia.CustomControls.NormalButton();
            this.btnApplyIncreaseDecreasePrice = new RenneLia.CustomControls.NormalButton();
            this.txtDecreaseIncreasePrice = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.normalPanelHeader = new RenneLia.CustomControls.NormalPanel();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.btnLoad = new RenneLia.CustomControls.NormalButton();
            this.txtGroupName = new RenneLia.CustomControls.ctlGistTextBox();
            this.normalPanelBody.SuspendLayout();
            this.normalPanelFooter.SuspendLayout();
            this.normalPanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(730, 56);
            // 
            // normalPanelBody
            // 
            this.normalPanelBody.Controls.Add(this.pnlBody);
            this.normalPanelBody.Controls.Add(this.normalPanelFooter);
            this.normalPanelBody.Controls.Add(this.normalPanelHeader);
            this.normalPanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanelBody.Location = new System.Drawing.Point(0, 0);
            this.normalPanelBody.Name = "normalPanelBody";
            this.normalPanelBody.Size = new System.Drawing.Size(1146, 630);
            this.normalPanelBody.TabIndex = 1;
            // 
            // pnlBody
            // 
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 42);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1146, 495);
            this.pnlBody.TabIndex = 2;
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.BackColor = System.Drawing.Color.LightYellow;
            this.normalPanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanelFooter.Controls.Add(this.hintLabel2);
            this.normalPanelFooter.Controls.Add(this.btnUpdatePurchaseTax);
            this.normalPanelFooter.Controls.Add(this.btnUpdateSalesTax);
            this.normalPanelFooter.Controls.Add(this.txtTaxPercentage);
            this.normalPanelFooter.Controls.Add(this.normalButtonGenerateBarcode);
            this.normalPanelFooter.Controls.Add(this.btnApplyIncreaseDecreasePrice);
            this.normalPanelFooter.Controls.Add(this.txtDecreaseIncreasePrice);
            this.normalPanelFooter.Controls.Add(this.hintLabel1);
            this.normalPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 537);
            this.normalPanelFooter.Name = "normalPanelFooter";
            this.normalPanelFooter.Size = new System.Drawing.Size(1146, 93);
            this.normalPanelFooter.TabIndex = 1;
            this.normalPanelFooter.Visible = false;
            // 
            // hintLabel2
            // 
            this.hintLabel2.AutoSize = true;
            this.hintLabel2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel2.Location = new System.Drawing.Point(255, 60);
            this.hintLabel2.Name = "hintLabel2";
            this.hintLabel2.Size = new System.Drawing.Size(154, 13);
            this.hintLabel2.TabIndex = 9;
            this.hintLabel2.Text = "product master will get updated";
            // 
            // btnUpdatePurchaseTax
            // 
            this.btnUpdatePurchaseTax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdatePurchaseTax.Location = new System.Drawing.Point(752, 49);
            this.btnUpdatePurchaseTax.Name = "btnUpdatePurchaseTax";
            this.btnUpdatePurchaseTax.Size = new System.Drawing.Size(169, 35);
            this.btnUpdatePurchaseTax.TabIndex = 8;
            this.btnUpdatePurchaseTax.Text = "Update Pur. Tax% Master";
            this.btnUpdatePurchaseTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpdatePurchaseTax.UseVisualStyleBackColor = true;
            this.btnUpdatePurchaseTax.Click += new System.EventHandler(this.btnUpdatePurchaseTax_Click);
            // 
            // btnUpdateSalesTax
            // 
            this.btnUpdateSalesTax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateSalesTax.Location = new System.Drawing.Point(577, 49);
            this.btnUpdateSalesTax.Name = "btnUpdateSalesTax";
            this.btnUpdateSalesTax.Size = new System.Drawing.Size(169, 35);
            this.btnUpdateSalesTax.TabIndex = 7;
            this.btnUpdateSalesTax.Text = "Update Sales Tax% Master";
            this.btnUpdateSalesTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpdateSalesTax.UseVisualStyleBackColor = true;
            this.btnUpdateSalesTax.Click += new System.EventHandler(this.btnUpdateSalesTax_Click);
            // 
            // txtTaxPercentage
            // 
            this.txtTaxPercentage.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtTaxPercentage.AddEndOfList = false;
            this.txtTaxPercentage.ColumnIndex = 0;
            this.txtTaxPercentage.ColumnName = null;
            this.txtTaxPercentage.ControlInGrid = false;
            this.txtTaxPercentage.DoNotClearListViewItems = false;
            this.txtTaxPercentage.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtTaxPercentage.HideSelection = true;
            this.txtTaxPercentage.IsAllowNegativeValue = false;
            this.txtTaxPercentage.IsBooleanValue = false;
            this.txtTaxPercentage.IsDate = false;
            this.txtTaxPercentage.IsDeal = false;
            this.txtTaxPercentage.IsDrCr = false;
            this.txtTaxPercentage.IsEmailField = false;
            this.txtTaxPercentage.IsExpDate = false;
            this.txtTaxPercentage.IsFirstObject = false;
            this.txtTaxPercentage.IsNotValidateFinancialYear = false;
            this.txtTaxPercentage.IsNumericOnlyField = true;
            this.txtTaxPercentage.IsSpecialCharsNotAllowed = false;
            this.txtTaxPercentage.IsURLField = false;
            this.txtTaxPercentage.IsValidControl = false;
            this.txtTaxPercentage.KeepListVisible = false;
            this.txtTaxPercentage.Label = "Tax % ";
            this.txtTaxPercentage.ListDataHeaders = null;
            this.txtTaxPercentage.ListDataIdField = null;
            this.txtTaxPercentage.ListDataRows = null;
            this.txtTaxPercentage.ListviewControl = null;
            this.txtTaxPercentage.ListviewControlHeight = 0;
            this.txtTaxPercentage.ListviewControlWidth = 0;
            this.txtTaxPercentage.ListviewOnFocus = false;
            this.txtTaxPercentage.Location = new System.Drawing.Point(4, 55);
            this.txtTaxPercentage.MaxLength = 5;
            this.txtTaxPercentage.Name = "txtTaxPercentage";
            this.txtTaxPercentage.NextFocusControl = null;
            this.txtTaxPercentage.NoProperCasing = false;
            this.txtTaxPercentage.ParentGrid = null;
            this.txtTaxPercentage.PasswordChar = '\0';
            this.txtTaxPercentage.PutCursorToEndOnfocus = false;
            this.txtTaxPercentage.ReadOnly = false;
            this.txtTaxPercentage.ReplacementValueOfSpaceKey = null;
            this.txtTaxPercentage.RequiredField = true;
            this.txtTaxPercentage.SearchByCode = false;
            this.txtTaxPercentage.SearchCode = null;
            this.txtTaxPercentage.SelectedId = null;
            this.txtTaxPercentage.SelectionLength = 0;
            this.txtTaxPercentage.SelectionStart = 0;
            this.txtTaxPercentage.ShowLabel = true;
            this.txtTaxPercentage.ShowListviewActualSize = false;
            this.txtTaxPercentage.Size = new System.Drawing.Size(239, 18);
            this.txtTaxPercentage.StopEnterKey = false;
            this.txtTaxPercentage.SupressValidation = false;
            this.txtTaxPercentage.TabIndex = 6;
            this.txtTaxPercentage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTaxPercentage.TextBoxBoolean = false;
            this.txtTaxPercentage.TextBoxDate = null;
            this.txtTaxPercentage.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtTaxPercentage.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtTaxPercentage.TextBoxExpDateFormat = null;
            this.txtTaxPercentage.ToolTipOnFocus = null;
            this.txtTaxPercentage.ValidValue = null;
            this.txtTaxPercentage.WordWrap = true;
            // 
            // normalButtonGenerateBarcode
            // 
            this.normalButtonGenerateBarcode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.normalButtonGenerateBarcode.Location = new System.Drawing.Point(752, 6);
            this.normalButtonGenerateBarcode.Name = "normalButtonGenerateBarcode";
            this.normalButtonGenerateBarcode.Size = new System.Drawing.Size(169, 35);
            this.normalButtonGenerateBarcode.TabIndex = 5;
            this.normalButtonGenerateBarcode.Text = "Auto Generate Barcode";
            this.normalButtonGenerateBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.normalButtonGenerateBarcode.UseVisualStyleBackColor = true;
            this.normalButtonGenerateBarcode.Click += new System.EventHandler(this.normalButtonGenerateBarcode_Click);
            // 
            // btnApplyIncreaseDecreasePrice
            // 
            this.btnApplyIncreaseDecreasePrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApplyIncreaseDecreasePrice.Location = new System.Drawing.Point(577, 6);
            this.btnApplyIncreaseDecreasePrice.Name = "btnApplyIncreaseDecreasePrice";
            this.btnApplyIncreaseDecreasePrice.Size = new System.Drawing.Size(169, 35);
            this.btnApplyIncreaseDecreasePrice.TabIndex = 4;
            this.btnApplyIncreaseDecreasePrice.Text = "Apply Price Change";
            this.btnApplyIncreaseDecreasePrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApplyIncreaseDecreasePrice.UseVisualStyleBackColor = true;
            this.btnApplyIncreaseDecreasePrice.Click += new System.EventHandler(this.btnApplyIncreaseDecreasePrice_Click);
            // 
            // txtDecreaseIncreasePrice
            // 
            this.txtDecreaseIncreasePrice.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtDecreaseIncreasePrice.AddEndOfList = false;
            this.txtDecreaseIncreasePrice.ColumnIndex = 0;
            this.txtDecreaseIncreasePrice.ColumnName = null;
            this.txtDecreaseIncreasePrice.ControlInGrid = false;
            this.txtDecreaseIncreasePrice.DoNotClearListViewItems = false;
            this.txtDecreaseIncreasePrice.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtDecreaseIncreasePrice.HideSelection = true;
            this.txtDecreaseIncreasePrice.IsAllowNegativeValue = true;
            this.txtDecreaseIncreasePrice.IsBooleanValue = false;
            this.txtDecreaseIncreasePrice.IsDate = false;
            this.txtDecreaseIncreasePrice.IsDeal = false;
            this.txtDecreaseIncreasePrice.IsDrCr = false;
            this.txtDecreaseIncreasePrice.IsEmailField = false;
            this.txtDecreaseIncreasePrice.IsExpDate = false;
            this.txtDecreaseIncreasePrice.IsFirstObject = false;
            this.txtDecreaseIncreasePrice.IsNotValidateFinancialYear = false;
            this.txtDecreaseIncreasePrice.IsNumericOnlyField = true;
            this.txtDecreaseIncreasePrice.IsSpecialCharsNotAllowed = false;
            this.txtDecreaseIncreasePrice.IsURLField = false;
            this.txtDecreaseIncreasePrice.IsValidControl = false;
            this.txtDecreaseIncreasePrice.KeepListVisible = false;
            this.txtDecreaseIncreasePrice.Label = "Price Increase/Decrease";
            this.txtDecreaseIncreasePrice.ListDataHeaders = null;
            this.txtDecreaseIncreasePrice.ListDataIdField = null;
            this.txtDecreaseIncreasePrice.ListDataRows = null;
            this.txtDecreaseIncreasePrice.ListviewControl = null;
            this.txtDecreaseIncreasePrice.ListviewControlHeight = 0;
            this.txtDecreaseIncreasePrice.ListviewControlWidth = 0;
            this.txtDecreaseIncreasePrice.ListviewOnFocus = false;
            this.txtDecreaseIncreasePrice.Location = new System.Drawing.Point(4, 12);
            this.txtDecreaseIncreasePrice.MaxLength = 5;
            this.txtDecreaseIncreasePrice.Name = "txtDecreaseIncreasePrice";
            this.txtDecreaseIncreasePrice.NextFocusControl = null;
            this.txtDecreaseIncreasePrice.NoProperCasing = false;
            this.txtDecreaseIncreasePrice.ParentGrid = null;
            this.txtDecreaseIncreasePrice.PasswordChar = '\0';
            this.txtDecreaseIncreasePrice.PutCursorToEndOnfocus = false;
            this.txtDecreaseIncreasePrice.ReadOnly = false;
            this.txtDecreaseIncreasePrice.ReplacementValueOfSpaceKey = null;
            this.txtDecreaseIncreasePrice.RequiredField = true;
            this.txtDecreaseIncreasePrice.SearchByCode = false;
            this.txtDecreaseIncreasePrice.SearchCode = null;
            this.txtDecreaseIncreasePrice.SelectedId = null;
            this.txtDecreaseIncreasePrice.SelectionLength = 0;
            this.txtDecreaseIncreasePrice.SelectionStart = 0;
            this.txtDecreaseIncreasePrice.ShowLabel = true;
            this.txtDecreaseIncreasePrice.ShowListviewActualSize = false;
            this.txtDecreaseIncreasePrice.Size = new System.Drawing.Size(239, 18);
            this.txtDecreaseIncreasePrice.StopEnterKey = false;
            this.txtDecreaseIncreasePrice.SupressValidation = false;
            this.txtDecreaseIncreasePrice.TabIndex = 3;
            this.txtDecreaseIncreasePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDecreaseIncreasePrice.TextBoxBoolean = false;
            this.txtDecreaseIncreasePrice.TextBoxDate = null;
            this.txtDecreaseIncreasePrice.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtDecreaseIncreasePrice.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtDecreaseIncreasePrice.TextBoxExpDateFormat = null;
            this.txtDecreaseIncreasePrice.ToolTipOnFocus = null;
            this.txtDecreaseIncreasePrice.ValidValue = null;
            this.txtDecreaseIncreasePrice.WordWrap = true;
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new System.Drawing.Point(255, 17);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(219, 13);
            this.hintLabel1.TabIndex = 2;
            this.hintLabel1.Text = "%. to decrease enter value with minus (-) sign";
            // 
            // normalPanelHeader
            // 
            this.normalPanelHeader.BackColor = System.Drawing.Color.LightYellow;
            this.normalPanelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanelHeader.Controls.Add(this.btnClose);
            this.normalPanelHeader.Controls.Add(this.btnLoad);
            this.normalPanelHeader.Controls.Add(this.txtGroupName);
            this.normalPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanelHeader.Location = new System.Drawing.Point(0, 0);
            this.normalPanelHeader.Name = "normalPanelHeader";
            this.normalPanelHeader.Size = new System.Drawing.Size(1146, 42);
            this.normalPanelHeader.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(1047, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 40);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoad.Location = new System.Drawing.Point(577, 3);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(135, 35);
            this.btnLoad.TabIndex = 5;
            this.btnLoad.Text = "Load Products";
            this.btnLoad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // txtGroupName
            // 
            this.txtGroupName.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtGroupName.AddEndOfList = false;
            this.txtGroupName.ColumnIndex = 0;
            this.txtGroupName.ColumnName = null;
            this.txtGroupName.ControlInGrid = false;
            this.txtGroupName.DoNotClearListViewItems = false;
            this.txtGroupName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtGroupName.HideSelection = true;
            this.txtGroupName.IsAllowNegativeValue = false;
            this.txtGroupName.IsBooleanValue = false;
            this.txtGroupName.IsDate = false;
            this.txtGroupName.IsDeal = false;
            this.txtGroupName.IsDrCr = false;
            this.txtGroupName.IsEmailField = false;
            this.txtGroupName.IsExpDate = false;
            this.txtGroupName.IsFirstObject = false;
            this.txtGroupName.IsNotValidateFinancialYear = false;
            this.txtGroupName.IsNumericOnlyField = false;
            this.txtGroupName.IsSpecialCharsNotAllowed = false;
            this.txtGroupName.IsURLField = false;
            this.txtGroupName.IsValidControl = false;
            this.txtGroupName.KeepListVisible = false;
            this.txtGroupName.Label = "Product Group";
            this.txtGroupName.ListDataHeaders = null;
            this.txtGroupName.ListDataIdField = null;
            this.txtGroupName.ListDataRows = null;
            this.txtGroupName.ListviewControl = null;
            this.txtGroupName.ListviewControlHeight = 0;
            this.txtGroupName.ListviewControlWidth = 0;
            this.txtGroupName.ListviewOnFocus = false;
            this.txtGroupName.Location = new System.Drawing.Point(4, 8);
            this.txtGroupName.MaxLength = 32767;
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.NextFocusControl = null;
            this.txtGroupName.NoProperCasing = false;
            this.txtGroupName.ParentGrid = null;
            this.txtGroupName.PasswordChar = '\0';
            this.txtGroupName.PutCursorToEndOnfocus = false;
            this.txtGroupName.ReadOnly = false;
            this.txtGroupName.ReplacementValueOfSpaceKey = null;
            this.txtGroupName.RequiredField = true;
            this.txtGroupName.SearchByCode = false;
            this.txtGroupName.SearchCode = null;
            this.txtGroupName.SelectedId = null;
            this.txtGroupName.SelectionLength = 0;
            this.txtGroupName.SelectionStart = 0;
            this.txtGroupName.ShowLabel = true;
            this.txtGroupName.ShowListviewActualSize = false;
            this.txtGroupName.Size = new System.Drawing.Size(449, 18);
            this.txtGroupName.StopEnterKey = false;
            this.txtGroupName.SupressValidation = false;
            this.txtGroupName.TabIndex = 1;
            this.txtGroupName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtGroupName.TextBoxBoolean = false;
            this.txtGroupName.TextBoxDate = null;
            this.txtGroupName.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtGroupName.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtGroupName.TextBoxExpDateFormat = null;
            this.txtGroupName.ToolTipOnFocus = null;
            this.txtGroupName.ValidValue = null;
            this.txtGroupName.WordWrap = true;
            // 
            // ctlProductMultiUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.normalPanelBody);
            this.Name = "ctlProductMultiUpdate";
            this.Size = new System.Drawing.Size(1146, 630);
            this.Load += new System.EventHandler(this.ctlProductMultiUpdate_Load);
            this.Enter += new System.EventHandler(this.ctlProductMultiUpdate_Enter);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.normalPanelBody, 0);
            this.normalPanelBody.ResumeLayout(false);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.normalPanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel normalPanelBody;
        private RenneLia.CustomControls.NormalPanel normalPanelHeader;
        private RenneLia.CustomControls.NormalPanel normalPanelFooter;
        private RenneLia.CustomControls.ctlGistTextBox txtDecreaseIncreasePrice;
        private RenneLia.CustomControls.HintLabel hintLabel1;
        private RenneLia.CustomControls.NormalButton btnApplyIncreaseDecreasePrice;
        private RenneLia.CustomControls.ctlGistTextBox txtGroupName;
        private RenneLia.CustomControls.NormalButton btnLoad;
        private RenneLia.CustomControls.NormalButton normalButtonGenerateBarcode;
        private RenneLia.CustomControls.NormalPanel pnlBody;
        private RenneLia.CustomControls.CloseButton btnClose;
        private RenneLia.CustomControls.NormalButton btnUpdateSalesTax;
        private RenneLia.CustomControls.ctlGistTextBox txtTaxPercentage;
        private RenneLia.CustomControls.NormalButton btnUpdatePurchaseTax;
        private RenneLia.CustomControls.HintLabel hintLabel2;
    }
}
