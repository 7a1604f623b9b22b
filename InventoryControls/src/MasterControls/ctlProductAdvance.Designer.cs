namespace InventoryControls.MasterControls
{
    partial class ctlProductAdvance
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
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlProductAdvance));
            this.pnlHeader = new RenneLia.CustomControls.NormalPanel();
            this.lblProductName = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel1 = new RenneLia.CustomControls.BoldLabel();
            this.pnlFooter = new RenneLia.CustomControls.NormalPanel();
            this.closeButton1 = new RenneLia.CustomControls.CloseButton();
            this.saveButton2 = new RenneLia.CustomControls.SaveButton();
            this.pnlBody = new RenneLia.CustomControls.NormalPanel();
            this.pnlLeft = new RenneLia.CustomControls.NormalPanel();
            this.txtRateMethod = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtEnableSerialNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtWarrantyType = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtCategory = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtMinimumStock = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtReorderLevel = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtAllowSales = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtAllowPurchase = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlHeader.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(642, -1);
            this.ListViewCtl.Size = new System.Drawing.Size(10, 294);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblProductName);
            this.pnlHeader.Controls.Add(this.boldLabel1);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(798, 35);
            this.pnlHeader.TabIndex = 1;
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Location = new System.Drawing.Point(185, 7);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(16, 13);
            this.lblProductName.TabIndex = 1;
            this.lblProductName.Text = "...";
            // 
            // boldLabel1
            // 
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Location = new System.Drawing.Point(5, 7);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Size = new System.Drawing.Size(129, 13);
            this.boldLabel1.TabIndex = 0;
            this.boldLabel1.Text = "Product Advance Options";
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.closeButton1);
            this.pnlFooter.Controls.Add(this.saveButton2);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 321);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(798, 46);
            this.pnlFooter.TabIndex = 17;
            // 
            // closeButton1
            // 
            this.closeButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.closeButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton1.Image = ((System.Drawing.Image)(resources.GetObject("closeButton1.Image")));
            this.closeButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.closeButton1.Location = new System.Drawing.Point(488, 3);
            this.closeButton1.Name = "closeButton1";
            this.closeButton1.Size = new System.Drawing.Size(97, 35);
            this.closeButton1.TabIndex = 20;
            this.closeButton1.Text = "&Close";
            this.closeButton1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.closeButton1.UseVisualStyleBackColor = true;
            this.closeButton1.Click += new System.EventHandler(this.closeButton1_Click);
            // 
            // saveButton2
            // 
            this.saveButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.saveButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveButton2.Image = ((System.Drawing.Image)(resources.GetObject("saveButton2.Image")));
            this.saveButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveButton2.Location = new System.Drawing.Point(360, 3);
            this.saveButton2.Name = "saveButton2";
            this.saveButton2.Size = new System.Drawing.Size(97, 35);
            this.saveButton2.TabIndex = 19;
            this.saveButton2.Text = "&Done";
            this.saveButton2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.saveButton2.UseVisualStyleBackColor = true;
            this.saveButton2.Click += new System.EventHandler(this.saveButton2_Click);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.pnlLeft);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 35);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(798, 286);
            this.pnlBody.TabIndex = 3;
            // 
            // pnlLeft
            // 
            this.pnlLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLeft.Controls.Add(this.txtRateMethod);
            this.pnlLeft.Controls.Add(this.txtEnableSerialNumber);
            this.pnlLeft.Controls.Add(this.txtWarrantyType);
            this.pnlLeft.Controls.Add(this.txtCategory);
            this.pnlLeft.Controls.Add(this.txtMinimumStock);
            this.pnlLeft.Controls.Add(this.txtReorderLevel);
            this.pnlLeft.Controls.Add(this.txtAllowSales);
            this.pnlLeft.Controls.Add(this.txtAllowPurchase);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(374, 286);
            this.pnlLeft.TabIndex = 0;
            // 
            // txtRateMethod
            // 
            this.txtRateMethod.AddEndOfList = false;
            this.txtRateMethod.ColumnIndex = 0;
            this.txtRateMethod.ColumnName = null;
            this.txtRateMethod.ControlInGrid = false;
            this.txtRateMethod.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtRateMethod.DoNotClearListViewItems = false;
            this.txtRateMethod.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Normal;
            this.txtRateMethod.HideSelection = true;
            this.txtRateMethod.IsAllowNegativeValue = false;
            this.txtRateMethod.IsBooleanValue = false;
            this.txtRateMethod.IsDate = false;
            this.txtRateMethod.IsDeal = false;
            this.txtRateMethod.IsDrCr = false;
            this.txtRateMethod.IsEmailField = false;
            this.txtRateMethod.IsExpDate = false;
            this.txtRateMethod.IsFirstObject = false;
            this.txtRateMethod.IsNotValidateFinancialYear = false;
            this.txtRateMethod.IsNumericOnlyField = false;
            this.txtRateMethod.IsSpecialCharsNotAllowed = false;
            this.txtRateMethod.IsURLField = false;
            this.txtRateMethod.IsValidControl = false;
            this.txtRateMethod.KeepListVisible = false;
            this.txtRateMethod.Label = "Rate Selection Method";
            this.txtRateMethod.ListDataHeaders = null;
            this.txtRateMethod.ListDataIdField = null;
            this.txtRateMethod.ListDataRows = null;
            this.txtRateMethod.ListviewControl = null;
            this.txtRateMethod.ListviewControlHeight = 0;
            this.txtRateMethod.ListviewControlWidth = 0;
            this.txtRateMethod.ListviewOnFocus = false;
            this.txtRateMethod.Location = new System.Drawing.Point(0, 175);
            this.txtRateMethod.MaxLength = 32767;
            this.txtRateMethod.Name = "txtRateMethod";
            this.txtRateMethod.NextFocusControl = null;
            this.txtRateMethod.NoProperCasing = false;
            this.txtRateMethod.ParentGrid = null;
            this.txtRateMethod.PasswordChar = '\0';
            this.txtRateMethod.PutCursorToEndOnfocus = false;
            this.txtRateMethod.ReadOnly = false;
            this.txtRateMethod.ReplacementValueOfSpaceKey = null;
            this.txtRateMethod.RequiredField = true;
            this.txtRateMethod.SearchByCode = false;
            this.txtRateMethod.SearchCode = null;
            this.txtRateMethod.SelectedId = null;
            this.txtRateMethod.SelectionLength = 0;
            this.txtRateMethod.SelectionStart = 0;
            this.txtRateMethod.ShowLabel = true;
            this.txtRateMethod.ShowListviewActualSize = false;
            this.txtRateMethod.Size = new System.Drawing.Size(372, 18);
            this.txtRateMethod.StopEnterKey = false;
            this.txtRateMethod.SupressValidation = false;
            this.txtRateMethod.TabIndex = 8;
            this.txtRateMethod.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtRateMethod.TextBoxBoolean = false;
            this.txtRateMethod.TextBoxDate = null;
            this.txtRateMethod.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtRateMethod.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtRateMethod.TextBoxExpDateFormat = null;
            this.txtRateMethod.ToolTipOnFocus = null;
            this.txtRateMethod.ValidValue = null;
            this.txtRateMethod.WordWrap = true;
            // 
            // txtEnableSerialNumber
            // 
            this.txtEnableSerialNumber.AddEndOfList = false;
            this.txtEnableSerialNumber.ColumnIndex = 0;
            this.txtEnableSerialNumber.ColumnName = null;
            this.txtEnableSerialNumber.ControlInGrid = false;
            this.txtEnableSerialNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtEnableSerialNumber.DoNotClearListViewItems = false;
            this.txtEnableSerialNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Normal;
            this.txtEnableSerialNumber.HideSelection = true;
            this.txtEnableSerialNumber.IsAllowNegativeValue = false;
            this.txtEnableSerialNumber.IsBooleanValue = true;
            this.txtEnableSerialNumber.IsDate = false;
            this.txtEnableSerialNumber.IsDeal = false;
            this.txtEnableSerialNumber.IsDrCr = false;
            this.txtEnableSerialNumber.IsEmailField = false;
            this.txtEnableSerialNumber.IsExpDate = false;
            this.txtEnableSerialNumber.IsFirstObject = false;
            this.txtEnableSerialNumber.IsNotValidateFinancialYear = false;
            this.txtEnableSerialNumber.IsNumericOnlyField = false;
            this.txtEnableSerialNumber.IsSpecialCharsNotAllowed = false;
            this.txtEnableSerialNumber.IsURLField = false;
            this.txtEnableSerialNumber.IsValidControl = false;
            this.txtEnableSerialNumber.KeepListVisible = false;
            this.txtEnableSerialNumber.Label = "Enable Serial Number (Y/N)";
            this.txtEnableSerialNumber.ListDataHeaders = null;
            this.txtEnableSerialNumber.ListDataIdField = null;
            this.txtEnableSerialNumber.ListDataRows = null;
            this.txtEnableSerialNumber.ListviewControl = null;
            this.txtEnableSerialNumber.ListviewControlHeight = 0;
            this.txtEnableSerialNumber.ListviewControlWidth = 0;
            this.txtEnableSerialNumber.ListviewOnFocus = false;
            this.txtEnableSerialNumber.Location = new System.Drawing.Point(0, 150);
            this.txtEnableSerialNumber.MaxLength = 32767;
            this.txtEnableSerialNumber.Name = "txtEnableSerialNumber";
            this.txtEnableSerialNumber.NextFocusControl = null;
            this.txtEnableSerialNumber.NoProperCasing = false;
            this.txtEnableSerialNumber.ParentGrid = null;
            this.txtEnableSerialNumber.PasswordChar = '\0';
            this.txtEnableSerialNumber.PutCursorToEndOnfocus = false;
            this.txtEnableSerialNumber.ReadOnly = false;
            this.txtEnableSerialNumber.ReplacementValueOfSpaceKey = null;
            this.txtEnableSerialNumber.RequiredField = true;
            this.txtEnableSerialNumber.SearchByCode = false;
            this.txtEnableSerialNumber.SearchCode = null;
            this.txtEnableSerialNumber.SelectedId = null;
            this.txtEnableSerialNumber.SelectionLength = 0;
            this.txtEnableSerialNumber.SelectionStart = 0;
            this.txtEnableSerialNumber.ShowLabel = true;
            this.txtEnableSerialNumber.ShowListviewActualSize = false;
            this.txtEnableSerialNumber.Size = new System.Drawing.Size(372, 25);
            this.txtEnableSerialNumber.StopEnterKey = false;
            this.txtEnableSerialNumber.SupressValidation = false;
            this.txtEnableSerialNumber.TabIndex = 7;
            this.txtEnableSerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtEnableSerialNumber.TextBoxBoolean = false;
            this.txtEnableSerialNumber.TextBoxDate = null;
            this.txtEnableSerialNumber.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtEnableSerialNumber.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtEnableSerialNumber.TextBoxExpDateFormat = null;
            this.txtEnableSerialNumber.ToolTipOnFocus = null;
            this.txtEnableSerialNumber.ValidValue = null;
            this.txtEnableSerialNumber.WordWrap = true;
            // 
            // txtWarrantyType
            // 
            this.txtWarrantyType.AddEndOfList = false;
            this.txtWarrantyType.ColumnIndex = 0;
            this.txtWarrantyType.ColumnName = null;
            this.txtWarrantyType.ControlInGrid = false;
            this.txtWarrantyType.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWarrantyType.DoNotClearListViewItems = false;
            this.txtWarrantyType.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Normal;
            this.txtWarrantyType.HideSelection = true;
            this.txtWarrantyType.IsAllowNegativeValue = false;
            this.txtWarrantyType.IsBooleanValue = false;
            this.txtWarrantyType.IsDate = false;
            this.txtWarrantyType.IsDeal = false;
            this.txtWarrantyType.IsDrCr = false;
            this.txtWarrantyType.IsEmailField = false;
            this.txtWarrantyType.IsExpDate = false;
            this.txtWarrantyType.IsFirstObject = false;
            this.txtWarrantyType.IsNotValidateFinancialYear = false;
            this.txtWarrantyType.IsNumericOnlyField = false;
            this.txtWarrantyType.IsSpecialCharsNotAllowed = false;
            this.txtWarrantyType.IsURLField = false;
            this.txtWarrantyType.IsValidControl = false;
            this.txtWarrantyType.KeepListVisible = false;
            this.txtWarrantyType.Label = "Warranty Type";
            this.txtWarrantyType.ListDataHeaders = null;
            this.txtWarrantyType.ListDataIdField = null;
            this.txtWarrantyType.ListDataRows = null;
            this.txtWarrantyType.ListviewControl = null;
            this.txtWarrantyType.ListviewControlHeight = 0;
            this.txtWarrantyType.ListviewControlWidth = 0;
            this.txtWarrantyType.ListviewOnFocus = false;
            this.txtWarrantyType.Location = new System.Drawing.Point(0, 125);
            this.txtWarrantyType.MaxLength = 50;
            this.txtWarrantyType.Name = "txtWarrantyType";
            this.txtWarrantyType.NextFocusControl = null;
            this.txtWarrantyType.NoProperCasing = false;
            this.txtWarrantyType.ParentGrid = null;
            this.txtWarrantyType.PasswordChar = '\0';
            this.txtWarrantyType.PutCursorToEndOnfocus = false;
            this.txtWarrantyType.ReadOnly = false;
            this.txtWarrantyType.ReplacementValueOfSpaceKey = null;
            this.txtWarrantyType.RequiredField = true;
            this.txtWarrantyType.SearchByCode = false;
            this.txtWarrantyType.SearchCode = null;
            this.txtWarrantyType.SelectedId = null;
            this.txtWarrantyType.SelectionLength = 0;
            this.txtWarrantyType.SelectionStart = 0;
            this.txtWarrantyType.ShowLabel = true;
            this.txtWarrantyType.ShowListviewActualSize = false;
            this.txtWarrantyType.Size = new System.Drawing.Size(372, 25);
            this.txtWarrantyType.StopEnterKey = false;
            this.txtWarrantyType.SupressValidation = false;
            this.txtWarrantyType.TabIndex = 6;
            this.txtWarrantyType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtWarrantyType.TextBoxBoolean = false;
            this.txtWarrantyType.TextBoxDate = null;
            this.txtWarrantyType.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtWarrantyType.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtWarrantyType.TextBoxExpDateFormat = null;
            this.txtWarrantyType.ToolTipOnFocus = null;
            this.txtWarrantyType.ValidValue = null;
            this.txtWarrantyType.WordWrap = true;
            // 
            // txtCategory
            // 
            this.txtCategory.AddEndOfList = false;
            this.txtCategory.ColumnIndex = 0;
            this.txtCategory.ColumnName = null;
            this.txtCategory.ControlInGrid = false;
            this.txtCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtCategory.DoNotClearListViewItems = false;
            this.txtCategory.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Normal;
            this.txtCategory.HideSelection = true;
            this.txtCategory.IsAllowNegativeValue = false;
            this.txtCategory.IsBooleanValue = false;
            this.txtCategory.IsDate = false;
            this.txtCategory.IsDeal = false;
            this.txtCategory.IsDrCr = false;
            this.txtCategory.IsEmailField = false;
            this.txtCategory.IsExpDate = false;
            this.txtCategory.IsFirstObject = false;
            this.txtCategory.IsNotValidateFinancialYear = false;
            this.txtCategory.IsNumericOnlyField = false;
            this.txtCategory.IsSpecialCharsNotAllowed = false;
            this.txtCategory.IsURLField = false;
            this.txtCategory.IsValidControl = false;
            this.txtCategory.KeepListVisible = false;
            this.txtCategory.Label = "Category";
            this.txtCategory.ListDataHeaders = null;
            this.txtCategory.ListDataIdField = null;
            this.txtCategory.ListDataRows = null;
            this.txtCategory.ListviewControl = null;
            this.txtCategory.ListviewControlHeight = 0;
            this.txtCategory.ListviewControlWidth = 0;
            this.txtCategory.ListviewOnFocus = false;
            this.txtCategory.Location = new System.Drawing.Point(0, 100);
            this.txtCategory.MaxLength = 32767;
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.NextFocusControl = null;
            this.txtCategory.NoProperCasing = false;
            this.txtCategory.ParentGrid = null;
            this.txtCategory.PasswordChar = '\0';
            this.txtCategory.PutCursorToEndOnfocus = false;
            this.txtCategory.ReadOnly = false;
            this.txtCategory.ReplacementValueOfSpaceKey = null;
            this.txtCategory.RequiredField = false;
            this.txtCategory.SearchByCode = false;
            this.txtCategory.SearchCode = null;
            this.txtCategory.SelectedId = null;
            this.txtCategory.SelectionLength = 0;
            this.txtCategory.SelectionStart = 0;
            this.txtCategory.ShowLabel = true;
            this.txtCategory.ShowListviewActualSize = false;
            this.txtCategory.Size = new System.Drawing.Size(372, 25);
            this.txtCategory.StopEnterKey = false;
            this.txtCategory.SupressValidation = false;
            this.txtCategory.TabIndex = 5;
            this.txtCategory.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCategory.TextBoxBoolean = false;
            this.txtCategory.TextBoxDate = null;
            this.txtCategory.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCategory.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtCategory.TextBoxExpDateFormat = null;
            this.txtCategory.ToolTipOnFocus = null;
            this.txtCategory.ValidValue = null;
            this.txtCategory.WordWrap = true;
            // 
            // txtMinimumStock
            // 
            this.txtMinimumStock.AddEndOfList = false;
            this.txtMinimumStock.ColumnIndex = 0;
            this.txtMinimumStock.ColumnName = null;
            this.txtMinimumStock.ControlInGrid = false;
            this.txtMinimumStock.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtMinimumStock.DoNotClearListViewItems = false;
            this.txtMinimumStock.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Normal;
            this.txtMinimumStock.HideSelection = true;
            this.txtMinimumStock.IsAllowNegativeValue = false;
            this.txtMinimumStock.IsBooleanValue = false;
            this.txtMinimumStock.IsDate = false;
            this.txtMinimumStock.IsDeal = false;
            this.txtMinimumStock.IsDrCr = false;
            this.txtMinimumStock.IsEmailField = false;
            this.txtMinimumStock.IsExpDate = false;
            this.txtMinimumStock.IsFirstObject = false;
            this.txtMinimumStock.IsNotValidateFinancialYear = false;
            this.txtMinimumStock.IsNumericOnlyField = true;
            this.txtMinimumStock.IsSpecialCharsNotAllowed = false;
            this.txtMinimumStock.IsURLField = false;
            this.txtMinimumStock.IsValidControl = false;
            this.txtMinimumStock.KeepListVisible = false;
            this.txtMinimumStock.Label = "Minimum Stock";
            this.txtMinimumStock.ListDataHeaders = null;
            this.txtMinimumStock.ListDataIdField = null;
            this.txtMinimumStock.ListDataRows = null;
            this.txtMinimumStock.ListviewControl = null;
            this.txtMinimumStock.ListviewControlHeight = 0;
            this.txtMinimumStock.ListviewControlWidth = 0;
            this.txtMinimumStock.ListviewOnFocus = false;
            this.txtMinimumStock.Location = new System.Drawing.Point(0, 75);
            this.txtMinimumStock.MaxLength = 14;
            this.txtMinimumStock.Name = "txtMinimumStock";
            this.txtMinimumStock.NextFocusControl = null;
            this.txtMinimumStock.NoProperCasing = false;
            this.txtMinimumStock.ParentGrid = null;
            this.txtMinimumStock.PasswordChar = '\0';
            this.txtMinimumStock.PutCursorToEndOnfocus = false;
            this.txtMinimumStock.ReadOnly = false;
            this.txtMinimumStock.ReplacementValueOfSpaceKey = null;
            this.txtMinimumStock.RequiredField = false;
            this.txtMinimumStock.SearchByCode = false;
            this.txtMinimumStock.SearchCode = null;
            this.txtMinimumStock.SelectedId = null;
            this.txtMinimumStock.SelectionLength = 0;
            this.txtMinimumStock.SelectionStart = 0;
            this.txtMinimumStock.ShowLabel = true;
            this.txtMinimumStock.ShowListviewActualSize = false;
            this.txtMinimumStock.Size = new System.Drawing.Size(372, 25);
            this.txtMinimumStock.StopEnterKey = false;
            this.txtMinimumStock.SupressValidation = false;
            this.txtMinimumStock.TabIndex = 4;
            this.txtMinimumStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMinimumStock.TextBoxBoolean = false;
            this.txtMinimumStock.TextBoxDate = null;
            this.txtMinimumStock.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMinimumStock.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtMinimumStock.TextBoxExpDateFormat = null;
            this.txtMinimumStock.ToolTipOnFocus = null;
            this.txtMinimumStock.ValidValue = null;
            this.txtMinimumStock.WordWrap = true;
            // 
            // txtReorderLevel
            // 
            this.txtReorderLevel.AddEndOfList = false;
            this.txtReorderLevel.ColumnIndex = 0;
            this.txtReorderLevel.ColumnName = null;
            this.txtReorderLevel.ControlInGrid = false;
            this.txtReorderLevel.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtReorderLevel.DoNotClearListViewItems = false;
            this.txtReorderLevel.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Normal;
            this.txtReorderLevel.HideSelection = true;
            this.txtReorderLevel.IsAllowNegativeValue = false;
            this.txtReorderLevel.IsBooleanValue = false;
            this.txtReorderLevel.IsDate = false;
            this.txtReorderLevel.IsDeal = false;
            this.txtReorderLevel.IsDrCr = false;
            this.txtReorderLevel.IsEmailField = false;
            this.txtReorderLevel.IsExpDate = false;
            this.txtReorderLevel.IsFirstObject = false;
            this.txtReorderLevel.IsNotValidateFinancialYear = false;
            this.txtReorderLevel.IsNumericOnlyField = true;
            this.txtReorderLevel.IsSpecialCharsNotAllowed = false;
            this.txtReorderLevel.IsURLField = false;
            this.txtReorderLevel.IsValidControl = false;
            this.txtReorderLevel.KeepListVisible = false;
            this.txtReorderLevel.Label = "Re-Order Level";
            this.txtReorderLevel.ListDataHeaders = null;
            this.txtReorderLevel.ListDataIdField = null;
            this.txtReorderLevel.ListDataRows = null;
            this.txtReorderLevel.ListviewControl = null;
            this.txtReorderLevel.ListviewControlHeight = 0;
            this.txtReorderLevel.ListviewControlWidth = 0;
            this.txtReorderLevel.ListviewOnFocus = false;
            this.txtReorderLevel.Location = new System.Drawing.Point(0, 50);
            this.txtReorderLevel.MaxLength = 14;
            this.txtReorderLevel.Name = "txtReorderLevel";
            this.txtReorderLevel.NextFocusControl = null;
            this.txtReorderLevel.NoProperCasing = false;
            this.txtReorderLevel.ParentGrid = null;
            this.txtReorderLevel.PasswordChar = '\0';
            this.txtReorderLevel.PutCursorToEndOnfocus = false;
            this.txtReorderLevel.ReadOnly = false;
            this.txtReorderLevel.ReplacementValueOfSpaceKey = null;
            this.txtReorderLevel.RequiredField = false;
            this.txtReorderLevel.SearchByCode = false;
            this.txtReorderLevel.SearchCode = null;
            this.txtReorderLevel.SelectedId = null;
            this.txtReorderLevel.SelectionLength = 0;
            this.txtReorderLevel.SelectionStart = 0;
            this.txtReorderLevel.ShowLabel = true;
            this.txtReorderLevel.ShowListviewActualSize = false;
            this.txtReorderLevel.Size = new System.Drawing.Size(372, 25);
            this.txtReorderLevel.StopEnterKey = false;
            this.txtReorderLevel.SupressValidation = false;
            this.txtReorderLevel.TabIndex = 3;
            this.txtReorderLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtReorderLevel.TextBoxBoolean = false;
            this.txtReorderLevel.TextBoxDate = null;
            this.txtReorderLevel.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtReorderLevel.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtReorderLevel.TextBoxExpDateFormat = null;
            this.txtReorderLevel.ToolTipOnFocus = null;
            this.txtReorderLevel.ValidValue = null;
            this.txtReorderLevel.WordWrap = true;
            // 
            // txtAllowSales
            // 
            this.txtAllowSales.AddEndOfList = false;
            this.txtAllowSales.ColumnIndex = 0;
            this.txtAllowSales.ColumnName = null;
            this.txtAllowSales.ControlInGrid = false;
            this.txtAllowSales.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtAllowSales.DoNotClearListViewItems = false;
            this.txtAllowSales.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Normal;
            this.txtAllowSales.HideSelection = true;
            this.txtAllowSales.IsAllowNegativeValue = false;
            this.txtAllowSales.IsBooleanValue = true;
            this.txtAllowSales.IsDate = false;
            this.txtAllowSales.IsDeal = false;
            this.txtAllowSales.IsDrCr = false;
            this.txtAllowSales.IsEmailField = false;
            this.txtAllowSales.IsExpDate = false;
            this.txtAllowSales.IsFirstObject = false;
            this.txtAllowSales.IsNotValidateFinancialYear = false;
            this.txtAllowSales.IsNumericOnlyField = false;
            this.txtAllowSales.IsSpecialCharsNotAllowed = false;
            this.txtAllowSales.IsURLField = false;
            this.txtAllowSales.IsValidControl = false;
            this.txtAllowSales.KeepListVisible = false;
            this.txtAllowSales.Label = "Allow Sales";
            this.txtAllowSales.ListDataHeaders = null;
            this.txtAllowSales.ListDataIdField = null;
            this.txtAllowSales.ListDataRows = null;
            this.txtAllowSales.ListviewControl = null;
            this.txtAllowSales.ListviewControlHeight = 0;
            this.txtAllowSales.ListviewControlWidth = 0;
            this.txtAllowSales.ListviewOnFocus = false;
            this.txtAllowSales.Location = new System.Drawing.Point(0, 25);
            this.txtAllowSales.MaxLength = 32767;
            this.txtAllowSales.Name = "txtAllowSales";
            this.txtAllowSales.NextFocusControl = null;
            this.txtAllowSales.NoProperCasing = false;
            this.txtAllowSales.ParentGrid = null;
            this.txtAllowSales.PasswordChar = '\0';
            this.txtAllowSales.PutCursorToEndOnfocus = false;
            this.txtAllowSales.ReadOnly = false;
            this.txtAllowSales.ReplacementValueOfSpaceKey = null;
            this.txtAllowSales.RequiredField = true;
            this.txtAllowSales.SearchByCode = false;
            this.txtAllowSales.SearchCode = null;
            this.txtAllowSales.SelectedId = null;
            this.txtAllowSales.SelectionLength = 0;
            this.txtAllowSales.SelectionStart = 0;
            this.txtAllowSales.ShowLabel = true;
            this.txtAllowSales.ShowListviewActualSize = false;
            this.txtAllowSales.Size = new System.Drawing.Size(372, 25);
            this.txtAllowSales.StopEnterKey = false;
            this.txtAllowSales.SupressValidation = false;
            this.txtAllowSales.TabIndex = 2;
            this.txtAllowSales.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAllowSales.TextBoxBoolean = false;
            this.txtAllowSales.TextBoxDate = null;
            this.txtAllowSales.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAllowSales.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtAllowSales.TextBoxExpDateFormat = null;
            this.txtAllowSales.ToolTipOnFocus = null;
            this.txtAllowSales.ValidValue = null;
            this.txtAllowSales.WordWrap = true;
            // 
            // txtAllowPurchase
            // 
            this.txtAllowPurchase.AddEndOfList = false;
            this.txtAllowPurchase.ColumnIndex = 0;
            this.txtAllowPurchase.ColumnName = null;
            this.txtAllowPurchase.ControlInGrid = false;
            this.txtAllowPurchase.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtAllowPurchase.DoNotClearListViewItems = false;
            this.txtAllowPurchase.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Normal;
            this.txtAllowPurchase.HideSelection = true;
            this.txtAllowPurchase.IsAllowNegativeValue = false;
            this.txtAllowPurchase.IsBooleanValue = true;
            this.txtAllowPurchase.IsDate = false;
            this.txtAllowPurchase.IsDeal = false;
            this.txtAllowPurchase.IsDrCr = false;
            this.txtAllowPurchase.IsEmailField = false;
            this.txtAllowPurchase.IsExpDate = false;
            this.txtAllowPurchase.IsFirstObject = true;
            this.txtAllowPurchase.IsNotValidateFinancialYear = false;
            this.txtAllowPurchase.IsNumericOnlyField = false;
            this.txtAllowPurchase.IsSpecialCharsNotAllowed = false;
            this.txtAllowPurchase.IsURLField = false;
            this.txtAllowPurchase.IsValidControl = false;
            this.txtAllowPurchase.KeepListVisible = false;
            this.txtAllowPurchase.Label = "Allow Purchase";
            this.txtAllowPurchase.ListDataHeaders = null;
            this.txtAllowPurchase.ListDataIdField = null;
            this.txtAllowPurchase.ListDataRows = null;
            this.txtAllowPurchase.ListviewControl = null;
            this.txtAllowPurchase.ListviewControlHeight = 0;
            this.txtAllowPurchase.ListviewControlWidth = 0;
            this.txtAllowPurchase.ListviewOnFocus = false;
            this.txtAllowPurchase.Location = new System.Drawing.Point(0, 0);
            this.txtAllowPurchase.MaxLength = 32767;
            this.txtAllowPurchase.Name = "txtAllowPurchase";
            this.txtAllowPurchase.NextFocusControl = null;
            this.txtAllowPurchase.NoProperCasing = false;
            this.txtAllowPurchase.ParentGrid = null;
            this.txtAllowPurchase.PasswordChar = '\0';
            this.txtAllowPurchase.PutCursorToEndOnfocus = false;
            this.txtAllowPurchase.ReadOnly = false;
            this.txtAllowPurchase.ReplacementValueOfSpaceKey = null;
            this.txtAllowPurchase.RequiredField = true;
            this.txtAllowPurchase.SearchByCode = false;
            this.txtAllowPurchase.SearchCode = null;
            this.txtAllowPurchase.SelectedId = null;
            this.txtAllowPurchase.SelectionLength = 0;
            this.txtAllowPurchase.SelectionStart = 0;
            this.txtAllowPurchase.ShowLabel = true;
            this.txtAllowPurchase.ShowListviewActualSize = false;
            this.txtAllowPurchase.Size = new System.Drawing.Size(372, 25);
            this.txtAllowPurchase.StopEnterKey = false;
            this.txtAllowPurchase.SupressValidation = false;
            this.txtAllowPurchase.TabIndex = 1;
            this.txtAllowPurchase.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAllowPurchase.TextBoxBoolean = false;
            this.txtAllowPurchase.TextBoxDate = null;
            this.txtAllowPurchase.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAllowPurchase.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtAllowPurchase.TextBoxExpDateFormat = null;
            this.txtAllowPurchase.ToolTipOnFocus = null;
            this.txtAllowPurchase.ValidValue = null;
            this.txtAllowPurchase.WordWrap = true;
            // 
            // ctlProductAdvance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.Name = "ctlProductAdvance";
            this.Size = new System.Drawing.Size(798, 367);
            this.Enter += new System.EventHandler(this.ctlProductAdvance_Enter);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.pnlFooter, 0);
            this.Controls.SetChildIndex(this.pnlBody, 0);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private RenneLia.CustomControls.NormalPanel pnlFooter;
        private RenneLia.CustomControls.NormalPanel pnlBody;
        private RenneLia.CustomControls.BoldLabel lblProductName;
        private RenneLia.CustomControls.BoldLabel boldLabel1;
        private RenneLia.CustomControls.SaveButton saveButton2;
        private RenneLia.CustomControls.CloseButton closeButton1;
        private RenneLia.CustomControls.ctlGistTextBox txtAllowPurchase;
        private RenneLia.CustomControls.ctlGistTextBox txtAllowSales;
        private RenneLia.CustomControls.ctlGistTextBox txtReorderLevel;
        private RenneLia.CustomControls.ctlGistTextBox txtMinimumStock;
        private RenneLia.CustomControls.ctlGistTextBox txtWarrantyType;
        private RenneLia.CustomControls.ctlGistTextBox txtCategory;
        private RenneLia.CustomControls.NormalPanel pnlLeft;
        private RenneLia.CustomControls.ctlGistTextBox txtEnableSerialNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtRateMethod;
    }
}
