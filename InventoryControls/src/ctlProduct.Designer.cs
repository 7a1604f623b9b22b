using RenneLia.CustomControls;
namespace InventoryControls
{
    partial class ctlProduct
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlProduct));
            this.pnlBatch = new RenneLia.CustomControls.NormalPanel();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.txtGroupName = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtManufacturer = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtUnit = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtPurTax = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtSaleTax = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtMaintainBatch = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtExpiryDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtMaintainColor = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtMaintainSize = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDescription = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtIsActive = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtPurTaxType = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtAlias = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtProductName = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlDescription = new RenneLia.CustomControls.NormalPanel();
            this.boldLabel3 = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel1 = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel2 = new RenneLia.CustomControls.BoldLabel();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.pnlGroup = new RenneLia.CustomControls.NormalPanel();
            this.lblConversionHint = new RenneLia.CustomControls.HintLabel();
            this.txtUnitConversionRate = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtBulkUnit = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtHSNCode = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtSalesTaxType = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlOptions = new RenneLia.CustomControls.NormalPanel();
            this.txtComposition = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblShowAdvance = new RenneLia.CustomControls.BigBoldLabel();
            this.txtRackWiseStock = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDecimalPlaces = new RenneLia.CustomControls.ctlGistTextBox();
            this.normalPanel6 = new RenneLia.CustomControls.NormalPanel();
            this.lblTotalOpeningValue = new RenneLia.CustomControls.BoldLabel();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.txtCess = new RenneLia.CustomControls.ctlGistTextBox();
            this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
            this.pnlMiddle = new RenneLia.CustomControls.NormalPanel();
            this.pnlTax = new RenneLia.CustomControls.NormalPanel();
            this.txtDiscount = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlDescription.SuspendLayout();
            this.pnlGroup.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.normalPanel6.SuspendLayout();
            this.normalPanel2.SuspendLayout();
            this.pnlMiddle.SuspendLayout();
            this.pnlTax.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(1237, 0);
            this.ListViewCtl.Size = new System.Drawing.Size(13, 527);
            // 
            // pnlBatch
            // 
            this.pnlBatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBatch.Location = new System.Drawing.Point(0, 282);
            this.pnlBatch.Name = "pnlBatch";
            this.pnlBatch.Size = new System.Drawing.Size(1250, 206);
            this.pnlBatch.TabIndex = 24;
            this.pnlBatch.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBatch_Paint);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(787, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 25;
            this.btnSave.Text = "&Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtGroupName
            // 
            this.txtGroupName.AddEndOfList = false;
            this.txtGroupName.ColumnIndex = 0;
            this.txtGroupName.ColumnName = null;
            this.txtGroupName.ControlInGrid = false;
            this.txtGroupName.DoNotClearListViewItems = false;
            this.txtGroupName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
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
            this.txtGroupName.Label = "Group Name";
            this.txtGroupName.ListDataHeaders = null;
            this.txtGroupName.ListDataIdField = null;
            this.txtGroupName.ListDataRows = null;
            this.txtGroupName.ListviewControl = null;
            this.txtGroupName.ListviewControlHeight = 0;
            this.txtGroupName.ListviewControlWidth = 0;
            this.txtGroupName.ListviewOnFocus = false;
            this.txtGroupName.Location = new System.Drawing.Point(5, 5);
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
            this.txtGroupName.Size = new System.Drawing.Size(333, 18);
            this.txtGroupName.StopEnterKey = false;
            this.txtGroupName.SupressValidation = false;
            this.txtGroupName.TabIndex = 3;
            this.txtGroupName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtGroupName.TextBoxBoolean = false;
            this.txtGroupName.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtGroupName.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtGroupName.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtGroupName.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtGroupName.ToolTipOnFocus = null;
            this.txtGroupName.ValidValue = null;
            this.txtGroupName.WordWrap = true;
            // 
            // txtManufacturer
            // 
            this.txtManufacturer.AddEndOfList = false;
            this.txtManufacturer.ColumnIndex = 0;
            this.txtManufacturer.ColumnName = null;
            this.txtManufacturer.ControlInGrid = false;
            this.txtManufacturer.DoNotClearListViewItems = false;
            this.txtManufacturer.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtManufacturer.HideSelection = true;
            this.txtManufacturer.IsAllowNegativeValue = false;
            this.txtManufacturer.IsBooleanValue = false;
            this.txtManufacturer.IsDate = false;
            this.txtManufacturer.IsDeal = false;
            this.txtManufacturer.IsDrCr = false;
            this.txtManufacturer.IsEmailField = false;
            this.txtManufacturer.IsExpDate = false;
            this.txtManufacturer.IsFirstObject = false;
            this.txtManufacturer.IsNotValidateFinancialYear = false;
            this.txtManufacturer.IsNumericOnlyField = false;
            this.txtManufacturer.IsSpecialCharsNotAllowed = false;
            this.txtManufacturer.IsURLField = false;
            this.txtManufacturer.IsValidControl = false;
            this.txtManufacturer.KeepListVisible = false;
            this.txtManufacturer.Label = "Manufacturer";
            this.txtManufacturer.ListDataHeaders = null;
            this.txtManufacturer.ListDataIdField = null;
            this.txtManufacturer.ListDataRows = null;
            this.txtManufacturer.ListviewControl = null;
            this.txtManufacturer.ListviewControlHeight = 0;
            this.txtManufacturer.ListviewControlWidth = 0;
            this.txtManufacturer.ListviewOnFocus = false;
            this.txtManufacturer.Location = new System.Drawing.Point(5, 28);
            this.txtManufacturer.MaxLength = 32767;
            this.txtManufacturer.Name = "txtManufacturer";
            this.txtManufacturer.NextFocusControl = null;
            this.txtManufacturer.NoProperCasing = false;
            this.txtManufacturer.ParentGrid = null;
            this.txtManufacturer.PasswordChar = '\0';
            this.txtManufacturer.PutCursorToEndOnfocus = false;
            this.txtManufacturer.ReadOnly = false;
            this.txtManufacturer.ReplacementValueOfSpaceKey = null;
            this.txtManufacturer.RequiredField = false;
            this.txtManufacturer.SearchByCode = false;
            this.txtManufacturer.SearchCode = null;
            this.txtManufacturer.SelectedId = null;
            this.txtManufacturer.SelectionLength = 0;
            this.txtManufacturer.SelectionStart = 0;
            this.txtManufacturer.ShowLabel = true;
            this.txtManufacturer.ShowListviewActualSize = false;
            this.txtManufacturer.Size = new System.Drawing.Size(333, 18);
            this.txtManufacturer.StopEnterKey = false;
            this.txtManufacturer.SupressValidation = false;
            this.txtManufacturer.TabIndex = 4;
            this.txtManufacturer.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtManufacturer.TextBoxBoolean = false;
            this.txtManufacturer.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtManufacturer.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtManufacturer.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtManufacturer.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtManufacturer.ToolTipOnFocus = null;
            this.txtManufacturer.ValidValue = null;
            this.txtManufacturer.WordWrap = true;
            // 
            // txtUnit
            // 
            this.txtUnit.AddEndOfList = false;
            this.txtUnit.ColumnIndex = 0;
            this.txtUnit.ColumnName = null;
            this.txtUnit.ControlInGrid = false;
            this.txtUnit.DoNotClearListViewItems = false;
            this.txtUnit.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtUnit.HideSelection = true;
            this.txtUnit.IsAllowNegativeValue = false;
            this.txtUnit.IsBooleanValue = false;
            this.txtUnit.IsDate = false;
            this.txtUnit.IsDeal = false;
            this.txtUnit.IsDrCr = false;
            this.txtUnit.IsEmailField = false;
            this.txtUnit.IsExpDate = false;
            this.txtUnit.IsFirstObject = false;
            this.txtUnit.IsNotValidateFinancialYear = false;
            this.txtUnit.IsNumericOnlyField = false;
            this.txtUnit.IsSpecialCharsNotAllowed = false;
            this.txtUnit.IsURLField = false;
            this.txtUnit.IsValidControl = false;
            this.txtUnit.KeepListVisible = false;
            this.txtUnit.Label = "Unit (Primary e.g. pcs)";
            this.txtUnit.ListDataHeaders = null;
            this.txtUnit.ListDataIdField = null;
            this.txtUnit.ListDataRows = null;
            this.txtUnit.ListviewControl = null;
            this.txtUnit.ListviewControlHeight = 0;
            this.txtUnit.ListviewControlWidth = 0;
            this.txtUnit.ListviewOnFocus = false;
            this.txtUnit.Location = new System.Drawing.Point(5, 52);
            this.txtUnit.MaxLength = 32767;
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.NextFocusControl = null;
            this.txtUnit.NoProperCasing = false;
            this.txtUnit.ParentGrid = null;
            this.txtUnit.PasswordChar = '\0';
            this.txtUnit.PutCursorToEndOnfocus = false;
            this.txtUnit.ReadOnly = false;
            this.txtUnit.ReplacementValueOfSpaceKey = null;
            this.txtUnit.RequiredField = true;
            this.txtUnit.SearchByCode = false;
            this.txtUnit.SearchCode = null;
            this.txtUnit.SelectedId = null;
            this.txtUnit.SelectionLength = 0;
            this.txtUnit.SelectionStart = 0;
            this.txtUnit.ShowLabel = true;
            this.txtUnit.ShowListviewActualSize = false;
            this.txtUnit.Size = new System.Drawing.Size(333, 18);
            this.txtUnit.StopEnterKey = false;
            this.txtUnit.SupressValidation = false;
            this.txtUnit.TabIndex = 5;
            this.txtUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUnit.TextBoxBoolean = false;
            this.txtUnit.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtUnit.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtUnit.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtUnit.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtUnit.ToolTipOnFocus = null;
            this.txtUnit.ValidValue = null;
            this.txtUnit.WordWrap = true;
            // 
            // txtPurTax
            // 
            this.txtPurTax.AddEndOfList = false;
            this.txtPurTax.ColumnIndex = 0;
            this.txtPurTax.ColumnName = null;
            this.txtPurTax.ControlInGrid = false;
            this.txtPurTax.DoNotClearListViewItems = false;
            this.txtPurTax.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtPurTax.HideSelection = true;
            this.txtPurTax.IsAllowNegativeValue = false;
            this.txtPurTax.IsBooleanValue = false;
            this.txtPurTax.IsDate = false;
            this.txtPurTax.IsDeal = false;
            this.txtPurTax.IsDrCr = false;
            this.txtPurTax.IsEmailField = false;
            this.txtPurTax.IsExpDate = false;
            this.txtPurTax.IsFirstObject = false;
            this.txtPurTax.IsNotValidateFinancialYear = false;
            this.txtPurTax.IsNumericOnlyField = true;
            this.txtPurTax.IsSpecialCharsNotAllowed = false;
            this.txtPurTax.IsURLField = false;
            this.txtPurTax.IsValidControl = false;
            this.txtPurTax.KeepListVisible = false;
            this.txtPurTax.Label = "Purchase Tax (%)";
            this.txtPurTax.ListDataHeaders = null;
            this.txtPurTax.ListDataIdField = null;
            this.txtPurTax.ListDataRows = null;
            this.txtPurTax.ListviewControl = null;
            this.txtPurTax.ListviewControlHeight = 0;
            this.txtPurTax.ListviewControlWidth = 0;
            this.txtPurTax.ListviewOnFocus = false;
            this.txtPurTax.Location = new System.Drawing.Point(9, 29);
            this.txtPurTax.MaxLength = 14;
            this.txtPurTax.Name = "txtPurTax";
            this.txtPurTax.NextFocusControl = null;
            this.txtPurTax.NoProperCasing = false;
            this.txtPurTax.ParentGrid = null;
            this.txtPurTax.PasswordChar = '\0';
            this.txtPurTax.PutCursorToEndOnfocus = false;
            this.txtPurTax.ReadOnly = false;
            this.txtPurTax.ReplacementValueOfSpaceKey = null;
            this.txtPurTax.RequiredField = false;
            this.txtPurTax.SearchByCode = false;
            this.txtPurTax.SearchCode = null;
            this.txtPurTax.SelectedId = null;
            this.txtPurTax.SelectionLength = 0;
            this.txtPurTax.SelectionStart = 0;
            this.txtPurTax.ShowLabel = true;
            this.txtPurTax.ShowListviewActualSize = false;
            this.txtPurTax.Size = new System.Drawing.Size(245, 18);
            this.txtPurTax.StopEnterKey = false;
            this.txtPurTax.SupressValidation = false;
            this.txtPurTax.TabIndex = 10;
            this.txtPurTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPurTax.TextBoxBoolean = false;
            this.txtPurTax.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtPurTax.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPurTax.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtPurTax.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtPurTax.ToolTipOnFocus = null;
            this.txtPurTax.ValidValue = null;
            this.txtPurTax.WordWrap = true;
            // 
            // txtSaleTax
            // 
            this.txtSaleTax.AddEndOfList = false;
            this.txtSaleTax.ColumnIndex = 0;
            this.txtSaleTax.ColumnName = null;
            this.txtSaleTax.ControlInGrid = false;
            this.txtSaleTax.DoNotClearListViewItems = false;
            this.txtSaleTax.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtSaleTax.HideSelection = true;
            this.txtSaleTax.IsAllowNegativeValue = false;
            this.txtSaleTax.IsBooleanValue = false;
            this.txtSaleTax.IsDate = false;
            this.txtSaleTax.IsDeal = false;
            this.txtSaleTax.IsDrCr = false;
            this.txtSaleTax.IsEmailField = false;
            this.txtSaleTax.IsExpDate = false;
            this.txtSaleTax.IsFirstObject = false;
            this.txtSaleTax.IsNotValidateFinancialYear = false;
            this.txtSaleTax.IsNumericOnlyField = true;
            this.txtSaleTax.IsSpecialCharsNotAllowed = false;
            this.txtSaleTax.IsURLField = false;
            this.txtSaleTax.IsValidControl = false;
            this.txtSaleTax.KeepListVisible = false;
            this.txtSaleTax.Label = "Sales Tax (%)";
            this.txtSaleTax.ListDataHeaders = null;
            this.txtSaleTax.ListDataIdField = null;
            this.txtSaleTax.ListDataRows = null;
            this.txtSaleTax.ListviewControl = null;
            this.txtSaleTax.ListviewControlHeight = 0;
            this.txtSaleTax.ListviewControlWidth = 0;
            this.txtSaleTax.ListviewOnFocus = false;
            this.txtSaleTax.Location = new System.Drawing.Point(9, 79);
            this.txtSaleTax.MaxLength = 14;
            this.txtSaleTax.Name = "txtSaleTax";
            this.txtSaleTax.NextFocusControl = null;
            this.txtSaleTax.NoProperCasing = false;
            this.txtSaleTax.ParentGrid = null;
            this.txtSaleTax.PasswordChar = '\0';
            this.txtSaleTax.PutCursorToEndOnfocus = false;
            this.txtSaleTax.ReadOnly = false;
            this.txtSaleTax.ReplacementValueOfSpaceKey = null;
            this.txtSaleTax.RequiredField = false;
            this.txtSaleTax.SearchByCode = false;
            this.txtSaleTax.SearchCode = null;
            this.txtSaleTax.SelectedId = null;
            this.txtSaleTax.SelectionLength = 0;
            this.txtSaleTax.SelectionStart = 0;
            this.txtSaleTax.ShowLabel = true;
            this.txtSaleTax.ShowListviewActualSize = false;
            this.txtSaleTax.Size = new System.Drawing.Size(245, 18);
            this.txtSaleTax.StopEnterKey = false;
            this.txtSaleTax.SupressValidation = false;
            this.txtSaleTax.TabIndex = 12;
            this.txtSaleTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSaleTax.TextBoxBoolean = false;
            this.txtSaleTax.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtSaleTax.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSaleTax.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtSaleTax.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtSaleTax.ToolTipOnFocus = null;
            this.txtSaleTax.ValidValue = null;
            this.txtSaleTax.WordWrap = true;
            // 
            // txtMaintainBatch
            // 
            this.txtMaintainBatch.AddEndOfList = false;
            this.txtMaintainBatch.ColumnIndex = 0;
            this.txtMaintainBatch.ColumnName = null;
            this.txtMaintainBatch.ControlInGrid = false;
            this.txtMaintainBatch.DoNotClearListViewItems = false;
            this.txtMaintainBatch.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtMaintainBatch.HideSelection = true;
            this.txtMaintainBatch.IsAllowNegativeValue = false;
            this.txtMaintainBatch.IsBooleanValue = true;
            this.txtMaintainBatch.IsDate = false;
            this.txtMaintainBatch.IsDeal = false;
            this.txtMaintainBatch.IsDrCr = false;
            this.txtMaintainBatch.IsEmailField = false;
            this.txtMaintainBatch.IsExpDate = false;
            this.txtMaintainBatch.IsFirstObject = false;
            this.txtMaintainBatch.IsNotValidateFinancialYear = false;
            this.txtMaintainBatch.IsNumericOnlyField = false;
            this.txtMaintainBatch.IsSpecialCharsNotAllowed = false;
            this.txtMaintainBatch.IsURLField = false;
            this.txtMaintainBatch.IsValidControl = false;
            this.txtMaintainBatch.KeepListVisible = false;
            this.txtMaintainBatch.Label = "Maintain in Batch (Y/N)";
            this.txtMaintainBatch.ListDataHeaders = null;
            this.txtMaintainBatch.ListDataIdField = null;
            this.txtMaintainBatch.ListDataRows = null;
            this.txtMaintainBatch.ListviewControl = null;
            this.txtMaintainBatch.ListviewControlHeight = 0;
            this.txtMaintainBatch.ListviewControlWidth = 0;
            this.txtMaintainBatch.ListviewOnFocus = false;
            this.txtMaintainBatch.Location = new System.Drawing.Point(4, 29);
            this.txtMaintainBatch.MaxLength = 32767;
            this.txtMaintainBatch.Name = "txtMaintainBatch";
            this.txtMaintainBatch.NextFocusControl = null;
            this.txtMaintainBatch.NoProperCasing = false;
            this.txtMaintainBatch.ParentGrid = null;
            this.txtMaintainBatch.PasswordChar = '\0';
            this.txtMaintainBatch.PutCursorToEndOnfocus = false;
            this.txtMaintainBatch.ReadOnly = false;
            this.txtMaintainBatch.ReplacementValueOfSpaceKey = null;
            this.txtMaintainBatch.RequiredField = true;
            this.txtMaintainBatch.SearchByCode = false;
            this.txtMaintainBatch.SearchCode = null;
            this.txtMaintainBatch.SelectedId = null;
            this.txtMaintainBatch.SelectionLength = 0;
            this.txtMaintainBatch.SelectionStart = 0;
            this.txtMaintainBatch.ShowLabel = true;
            this.txtMaintainBatch.ShowListviewActualSize = false;
            this.txtMaintainBatch.Size = new System.Drawing.Size(226, 18);
            this.txtMaintainBatch.StopEnterKey = false;
            this.txtMaintainBatch.SupressValidation = false;
            this.txtMaintainBatch.TabIndex = 18;
            this.txtMaintainBatch.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMaintainBatch.TextBoxBoolean = false;
            this.txtMaintainBatch.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtMaintainBatch.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMaintainBatch.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtMaintainBatch.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtMaintainBatch.ToolTipOnFocus = null;
            this.txtMaintainBatch.ValidValue = null;
            this.txtMaintainBatch.WordWrap = true;
            // 
            // txtExpiryDate
            // 
            this.txtExpiryDate.AddEndOfList = false;
            this.txtExpiryDate.ColumnIndex = 0;
            this.txtExpiryDate.ColumnName = null;
            this.txtExpiryDate.ControlInGrid = false;
            this.txtExpiryDate.DoNotClearListViewItems = false;
            this.txtExpiryDate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtExpiryDate.HideSelection = true;
            this.txtExpiryDate.IsAllowNegativeValue = false;
            this.txtExpiryDate.IsBooleanValue = true;
            this.txtExpiryDate.IsDate = false;
            this.txtExpiryDate.IsDeal = false;
            this.txtExpiryDate.IsDrCr = false;
            this.txtExpiryDate.IsEmailField = false;
            this.txtExpiryDate.IsExpDate = false;
            this.txtExpiryDate.IsFirstObject = false;
            this.txtExpiryDate.IsNotValidateFinancialYear = false;
            this.txtExpiryDate.IsNumericOnlyField = false;
            this.txtExpiryDate.IsSpecialCharsNotAllowed = false;
            this.txtExpiryDate.IsURLField = false;
            this.txtExpiryDate.IsValidControl = false;
            this.txtExpiryDate.KeepListVisible = false;
            this.txtExpiryDate.Label = "Expiry Date (Y/N)";
            this.txtExpiryDate.ListDataHeaders = null;
            this.txtExpiryDate.ListDataIdField = null;
            this.txtExpiryDate.ListDataRows = null;
            this.txtExpiryDate.ListviewControl = null;
            this.txtExpiryDate.ListviewControlHeight = 0;
            this.txtExpiryDate.ListviewControlWidth = 0;
            this.txtExpiryDate.ListviewOnFocus = false;
            this.txtExpiryDate.Location = new System.Drawing.Point(245, 29);
            this.txtExpiryDate.MaxLength = 32767;
            this.txtExpiryDate.Name = "txtExpiryDate";
            this.txtExpiryDate.NextFocusControl = null;
            this.txtExpiryDate.NoProperCasing = false;
            this.txtExpiryDate.ParentGrid = null;
            this.txtExpiryDate.PasswordChar = '\0';
            this.txtExpiryDate.PutCursorToEndOnfocus = false;
            this.txtExpiryDate.ReadOnly = false;
            this.txtExpiryDate.ReplacementValueOfSpaceKey = null;
            this.txtExpiryDate.RequiredField = true;
            this.txtExpiryDate.SearchByCode = false;
            this.txtExpiryDate.SearchCode = null;
            this.txtExpiryDate.SelectedId = null;
            this.txtExpiryDate.SelectionLength = 0;
            this.txtExpiryDate.SelectionStart = 0;
            this.txtExpiryDate.ShowLabel = true;
            this.txtExpiryDate.ShowListviewActualSize = false;
            this.txtExpiryDate.Size = new System.Drawing.Size(236, 18);
            this.txtExpiryDate.StopEnterKey = false;
            this.txtExpiryDate.SupressValidation = false;
            this.txtExpiryDate.TabIndex = 19;
            this.txtExpiryDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtExpiryDate.TextBoxBoolean = false;
            this.txtExpiryDate.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtExpiryDate.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtExpiryDate.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtExpiryDate.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtExpiryDate.ToolTipOnFocus = null;
            this.txtExpiryDate.ValidValue = null;
            this.txtExpiryDate.Visible = false;
            this.txtExpiryDate.WordWrap = true;
            // 
            // txtMaintainColor
            // 
            this.txtMaintainColor.AddEndOfList = false;
            this.txtMaintainColor.ColumnIndex = 0;
            this.txtMaintainColor.ColumnName = null;
            this.txtMaintainColor.ControlInGrid = false;
            this.txtMaintainColor.DoNotClearListViewItems = false;
            this.txtMaintainColor.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtMaintainColor.HideSelection = true;
            this.txtMaintainColor.IsAllowNegativeValue = false;
            this.txtMaintainColor.IsBooleanValue = true;
            this.txtMaintainColor.IsDate = false;
            this.txtMaintainColor.IsDeal = false;
            this.txtMaintainColor.IsDrCr = false;
            this.txtMaintainColor.IsEmailField = false;
            this.txtMaintainColor.IsExpDate = false;
            this.txtMaintainColor.IsFirstObject = false;
            this.txtMaintainColor.IsNotValidateFinancialYear = false;
            this.txtMaintainColor.IsNumericOnlyField = false;
            this.txtMaintainColor.IsSpecialCharsNotAllowed = false;
            this.txtMaintainColor.IsURLField = false;
            this.txtMaintainColor.IsValidControl = false;
            this.txtMaintainColor.KeepListVisible = false;
            this.txtMaintainColor.Label = "Maintain in Color (Y/N)";
            this.txtMaintainColor.ListDataHeaders = null;
            this.txtMaintainColor.ListDataIdField = null;
            this.txtMaintainColor.ListDataRows = null;
            this.txtMaintainColor.ListviewControl = null;
            this.txtMaintainColor.ListviewControlHeight = 0;
            this.txtMaintainColor.ListviewControlWidth = 0;
            this.txtMaintainColor.ListviewOnFocus = false;
            this.txtMaintainColor.Location = new System.Drawing.Point(4, 53);
            this.txtMaintainColor.MaxLength = 32767;
            this.txtMaintainColor.Name = "txtMaintainColor";
            this.txtMaintainColor.NextFocusControl = null;
            this.txtMaintainColor.NoProperCasing = false;
            this.txtMaintainColor.ParentGrid = null;
            this.txtMaintainColor.PasswordChar = '\0';
            this.txtMaintainColor.PutCursorToEndOnfocus = false;
            this.txtMaintainColor.ReadOnly = false;
            this.txtMaintainColor.ReplacementValueOfSpaceKey = null;
            this.txtMaintainColor.RequiredField = true;
            this.txtMaintainColor.SearchByCode = false;
            this.txtMaintainColor.SearchCode = null;
            this.txtMaintainColor.SelectedId = null;
            this.txtMaintainColor.SelectionLength = 0;
            this.txtMaintainColor.SelectionStart = 0;
            this.txtMaintainColor.ShowLabel = true;
            this.txtMaintainColor.ShowListviewActualSize = false;
            this.txtMaintainColor.Size = new System.Drawing.Size(226, 18);
            this.txtMaintainColor.StopEnterKey = false;
            this.txtMaintainColor.SupressValidation = false;
            this.txtMaintainColor.TabIndex = 20;
            this.txtMaintainColor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMaintainColor.TextBoxBoolean = false;
            this.txtMaintainColor.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtMaintainColor.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMaintainColor.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtMaintainColor.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtMaintainColor.ToolTipOnFocus = null;
            this.txtMaintainColor.ValidValue = null;
            this.txtMaintainColor.WordWrap = true;
            // 
            // txtMaintainSize
            // 
            this.txtMaintainSize.AddEndOfList = false;
            this.txtMaintainSize.ColumnIndex = 0;
            this.txtMaintainSize.ColumnName = null;
            this.txtMaintainSize.ControlInGrid = false;
            this.txtMaintainSize.DoNotClearListViewItems = false;
            this.txtMaintainSize.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtMaintainSize.HideSelection = true;
            this.txtMaintainSize.IsAllowNegativeValue = false;
            this.txtMaintainSize.IsBooleanValue = true;
            this.txtMaintainSize.IsDate = false;
            this.txtMaintainSize.IsDeal = false;
            this.txtMaintainSize.IsDrCr = false;
            this.txtMaintainSize.IsEmailField = false;
            this.txtMaintainSize.IsExpDate = false;
            this.txtMaintainSize.IsFirstObject = false;
            this.txtMaintainSize.IsNotValidateFinancialYear = false;
            this.txtMaintainSize.IsNumericOnlyField = false;
            this.txtMaintainSize.IsSpecialCharsNotAllowed = false;
            this.txtMaintainSize.IsURLField = false;
            this.txtMaintainSize.IsValidControl = false;
            this.txtMaintainSize.KeepListVisible = false;
            this.txtMaintainSize.Label = "Maintain in Size (Y/N)";
            this.txtMaintainSize.ListDataHeaders = null;
            this.txtMaintainSize.ListDataIdField = null;
            this.txtMaintainSize.ListDataRows = null;
            this.txtMaintainSize.ListviewControl = null;
            this.txtMaintainSize.ListviewControlHeight = 0;
            this.txtMaintainSize.ListviewControlWidth = 0;
            this.txtMaintainSize.ListviewOnFocus = false;
            this.txtMaintainSize.Location = new System.Drawing.Point(245, 50);
            this.txtMaintainSize.MaxLength = 32767;
            this.txtMaintainSize.Name = "txtMaintainSize";
            this.txtMaintainSize.NextFocusControl = null;
            this.txtMaintainSize.NoProperCasing = false;
            this.txtMaintainSize.ParentGrid = null;
            this.txtMaintainSize.PasswordChar = '\0';
            this.txtMaintainSize.PutCursorToEndOnfocus = false;
            this.txtMaintainSize.ReadOnly = false;
            this.txtMaintainSize.ReplacementValueOfSpaceKey = null;
            this.txtMaintainSize.RequiredField = true;
            this.txtMaintainSize.SearchByCode = false;
            this.txtMaintainSize.SearchCode = null;
            this.txtMaintainSize.SelectedId = null;
            this.txtMaintainSize.SelectionLength = 0;
            this.txtMaintainSize.SelectionStart = 0;
            this.txtMaintainSize.ShowLabel = true;
            this.txtMaintainSize.ShowListviewActualSize = false;
            this.txtMaintainSize.Size = new System.Drawing.Size(226, 18);
            this.txtMaintainSize.StopEnterKey = false;
            this.txtMaintainSize.SupressValidation = false;
            this.txtMaintainSize.TabIndex = 21;
            this.txtMaintainSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMaintainSize.TextBoxBoolean = false;
            this.txtMaintainSize.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtMaintainSize.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMaintainSize.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtMaintainSize.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtMaintainSize.ToolTipOnFocus = null;
            this.txtMaintainSize.ValidValue = null;
            this.txtMaintainSize.WordWrap = true;
            // 
            // txtDescription
            // 
            this.txtDescription.AddEndOfList = false;
            this.txtDescription.ColumnIndex = 0;
            this.txtDescription.ColumnName = null;
            this.txtDescription.ControlInGrid = false;
            this.txtDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDescription.DoNotClearListViewItems = false;
            this.txtDescription.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtDescription.HideSelection = true;
            this.txtDescription.IsAllowNegativeValue = false;
            this.txtDescription.IsBooleanValue = false;
            this.txtDescription.IsDate = false;
            this.txtDescription.IsDeal = false;
            this.txtDescription.IsDrCr = false;
            this.txtDescription.IsEmailField = false;
            this.txtDescription.IsExpDate = false;
            this.txtDescription.IsFirstObject = false;
            this.txtDescription.IsNotValidateFinancialYear = false;
            this.txtDescription.IsNumericOnlyField = false;
            this.txtDescription.IsSpecialCharsNotAllowed = false;
            this.txtDescription.IsURLField = false;
            this.txtDescription.IsValidControl = false;
            this.txtDescription.KeepListVisible = false;
            this.txtDescription.Label = "Description";
            this.txtDescription.ListDataHeaders = null;
            this.txtDescription.ListDataIdField = null;
            this.txtDescription.ListDataRows = null;
            this.txtDescription.ListviewControl = null;
            this.txtDescription.ListviewControlHeight = 0;
            this.txtDescription.ListviewControlWidth = 0;
            this.txtDescription.ListviewOnFocus = false;
            this.txtDescription.Location = new System.Drawing.Point(0, 0);
            this.txtDescription.MaxLength = 100;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.NextFocusControl = null;
            this.txtDescription.NoProperCasing = false;
            this.txtDescription.ParentGrid = null;
            this.txtDescription.PasswordChar = '\0';
            this.txtDescription.PutCursorToEndOnfocus = false;
            this.txtDescription.ReadOnly = false;
            this.txtDescription.ReplacementValueOfSpaceKey = null;
            this.txtDescription.RequiredField = false;
            this.txtDescription.SearchByCode = false;
            this.txtDescription.SearchCode = null;
            this.txtDescription.SelectedId = null;
            this.txtDescription.SelectionLength = 0;
            this.txtDescription.SelectionStart = 0;
            this.txtDescription.ShowLabel = true;
            this.txtDescription.ShowListviewActualSize = false;
            this.txtDescription.Size = new System.Drawing.Size(1250, 18);
            this.txtDescription.StopEnterKey = false;
            this.txtDescription.SupressValidation = false;
            this.txtDescription.TabIndex = 2;
            this.txtDescription.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDescription.TextBoxBoolean = false;
            this.txtDescription.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtDescription.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDescription.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtDescription.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtDescription.ToolTipOnFocus = null;
            this.txtDescription.ValidValue = null;
            this.txtDescription.WordWrap = true;
            // 
            // txtIsActive
            // 
            this.txtIsActive.AddEndOfList = false;
            this.txtIsActive.ColumnIndex = 0;
            this.txtIsActive.ColumnName = null;
            this.txtIsActive.ControlInGrid = false;
            this.txtIsActive.DoNotClearListViewItems = false;
            this.txtIsActive.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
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
            this.txtIsActive.Location = new System.Drawing.Point(3, 10);
            this.txtIsActive.MaxLength = 3;
            this.txtIsActive.Name = "txtIsActive";
            this.txtIsActive.NextFocusControl = null;
            this.txtIsActive.NoProperCasing = false;
            this.txtIsActive.ParentGrid = null;
            this.txtIsActive.PasswordChar = '\0';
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
            this.txtIsActive.TabIndex = 27;
            this.txtIsActive.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtIsActive.TextBoxBoolean = false;
            this.txtIsActive.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtIsActive.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtIsActive.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtIsActive.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtIsActive.ToolTipOnFocus = null;
            this.txtIsActive.ValidValue = null;
            this.txtIsActive.WordWrap = true;
            // 
            // txtPurTaxType
            // 
            this.txtPurTaxType.AddEndOfList = false;
            this.txtPurTaxType.ColumnIndex = 0;
            this.txtPurTaxType.ColumnName = null;
            this.txtPurTaxType.ControlInGrid = false;
            this.txtPurTaxType.DoNotClearListViewItems = false;
            this.txtPurTaxType.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtPurTaxType.HideSelection = true;
            this.txtPurTaxType.IsAllowNegativeValue = false;
            this.txtPurTaxType.IsBooleanValue = false;
            this.txtPurTaxType.IsDate = false;
            this.txtPurTaxType.IsDeal = false;
            this.txtPurTaxType.IsDrCr = false;
            this.txtPurTaxType.IsEmailField = false;
            this.txtPurTaxType.IsExpDate = false;
            this.txtPurTaxType.IsFirstObject = false;
            this.txtPurTaxType.IsNotValidateFinancialYear = false;
            this.txtPurTaxType.IsNumericOnlyField = false;
            this.txtPurTaxType.IsSpecialCharsNotAllowed = false;
            this.txtPurTaxType.IsURLField = false;
            this.txtPurTaxType.IsValidControl = false;
            this.txtPurTaxType.KeepListVisible = false;
            this.txtPurTaxType.Label = "Pur. Tax Type";
            this.txtPurTaxType.ListDataHeaders = null;
            this.txtPurTaxType.ListDataIdField = null;
            this.txtPurTaxType.ListDataRows = null;
            this.txtPurTaxType.ListviewControl = null;
            this.txtPurTaxType.ListviewControlHeight = 0;
            this.txtPurTaxType.ListviewControlWidth = 0;
            this.txtPurTaxType.ListviewOnFocus = false;
            this.txtPurTaxType.Location = new System.Drawing.Point(9, 5);
            this.txtPurTaxType.MaxLength = 32767;
            this.txtPurTaxType.Name = "txtPurTaxType";
            this.txtPurTaxType.NextFocusControl = null;
            this.txtPurTaxType.NoProperCasing = false;
            this.txtPurTaxType.ParentGrid = null;
            this.txtPurTaxType.PasswordChar = '\0';
            this.txtPurTaxType.PutCursorToEndOnfocus = false;
            this.txtPurTaxType.ReadOnly = false;
            this.txtPurTaxType.ReplacementValueOfSpaceKey = null;
            this.txtPurTaxType.RequiredField = true;
            this.txtPurTaxType.SearchByCode = false;
            this.txtPurTaxType.SearchCode = null;
            this.txtPurTaxType.SelectedId = null;
            this.txtPurTaxType.SelectionLength = 0;
            this.txtPurTaxType.SelectionStart = 0;
            this.txtPurTaxType.ShowLabel = true;
            this.txtPurTaxType.ShowListviewActualSize = false;
            this.txtPurTaxType.Size = new System.Drawing.Size(305, 18);
            this.txtPurTaxType.StopEnterKey = false;
            this.txtPurTaxType.SupressValidation = false;
            this.txtPurTaxType.TabIndex = 9;
            this.txtPurTaxType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPurTaxType.TextBoxBoolean = false;
            this.txtPurTaxType.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtPurTaxType.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPurTaxType.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtPurTaxType.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtPurTaxType.ToolTipOnFocus = null;
            this.txtPurTaxType.ValidValue = null;
            this.txtPurTaxType.WordWrap = true;
            // 
            // txtAlias
            // 
            this.txtAlias.AddEndOfList = false;
            this.txtAlias.ColumnIndex = 0;
            this.txtAlias.ColumnName = null;
            this.txtAlias.ControlInGrid = false;
            this.txtAlias.DoNotClearListViewItems = false;
            this.txtAlias.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtAlias.HideSelection = true;
            this.txtAlias.IsAllowNegativeValue = false;
            this.txtAlias.IsBooleanValue = false;
            this.txtAlias.IsDate = false;
            this.txtAlias.IsDeal = false;
            this.txtAlias.IsDrCr = false;
            this.txtAlias.IsEmailField = false;
            this.txtAlias.IsExpDate = false;
            this.txtAlias.IsFirstObject = false;
            this.txtAlias.IsNotValidateFinancialYear = false;
            this.txtAlias.IsNumericOnlyField = false;
            this.txtAlias.IsSpecialCharsNotAllowed = false;
            this.txtAlias.IsURLField = false;
            this.txtAlias.IsValidControl = false;
            this.txtAlias.KeepListVisible = false;
            this.txtAlias.Label = "Item Code/PCode/Serial";
            this.txtAlias.ListDataHeaders = null;
            this.txtAlias.ListDataIdField = null;
            this.txtAlias.ListDataRows = null;
            this.txtAlias.ListviewControl = null;
            this.txtAlias.ListviewControlHeight = 0;
            this.txtAlias.ListviewControlWidth = 0;
            this.txtAlias.ListviewOnFocus = false;
            this.txtAlias.Location = new System.Drawing.Point(668, 3);
            this.txtAlias.MaxLength = 32767;
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.NextFocusControl = null;
            this.txtAlias.NoProperCasing = false;
            this.txtAlias.ParentGrid = null;
            this.txtAlias.PasswordChar = '\0';
            this.txtAlias.PutCursorToEndOnfocus = false;
            this.txtAlias.ReadOnly = false;
            this.txtAlias.ReplacementValueOfSpaceKey = null;
            this.txtAlias.RequiredField = false;
            this.txtAlias.SearchByCode = false;
            this.txtAlias.SearchCode = null;
            this.txtAlias.SelectedId = null;
            this.txtAlias.SelectionLength = 0;
            this.txtAlias.SelectionStart = 0;
            this.txtAlias.ShowLabel = true;
            this.txtAlias.ShowListviewActualSize = false;
            this.txtAlias.Size = new System.Drawing.Size(352, 18);
            this.txtAlias.StopEnterKey = false;
            this.txtAlias.SupressValidation = false;
            this.txtAlias.TabIndex = 1;
            this.txtAlias.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAlias.TextBoxBoolean = false;
            this.txtAlias.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtAlias.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAlias.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtAlias.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtAlias.ToolTipOnFocus = null;
            this.txtAlias.ValidValue = null;
            this.txtAlias.WordWrap = true;
            // 
            // txtProductName
            // 
            this.txtProductName.AddEndOfList = false;
            this.txtProductName.ColumnIndex = 0;
            this.txtProductName.ColumnName = null;
            this.txtProductName.ControlInGrid = false;
            this.txtProductName.DoNotClearListViewItems = false;
            this.txtProductName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtProductName.HideSelection = true;
            this.txtProductName.IsAllowNegativeValue = false;
            this.txtProductName.IsBooleanValue = false;
            this.txtProductName.IsDate = false;
            this.txtProductName.IsDeal = false;
            this.txtProductName.IsDrCr = false;
            this.txtProductName.IsEmailField = false;
            this.txtProductName.IsExpDate = false;
            this.txtProductName.IsFirstObject = true;
            this.txtProductName.IsNotValidateFinancialYear = false;
            this.txtProductName.IsNumericOnlyField = false;
            this.txtProductName.IsSpecialCharsNotAllowed = false;
            this.txtProductName.IsURLField = false;
            this.txtProductName.IsValidControl = false;
            this.txtProductName.KeepListVisible = false;
            this.txtProductName.Label = "Product Name";
            this.txtProductName.ListDataHeaders = null;
            this.txtProductName.ListDataIdField = null;
            this.txtProductName.ListDataRows = null;
            this.txtProductName.ListviewControl = null;
            this.txtProductName.ListviewControlHeight = 0;
            this.txtProductName.ListviewControlWidth = 0;
            this.txtProductName.ListviewOnFocus = false;
            this.txtProductName.Location = new System.Drawing.Point(3, 3);
            this.txtProductName.MaxLength = 60;
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.NextFocusControl = null;
            this.txtProductName.NoProperCasing = false;
            this.txtProductName.ParentGrid = null;
            this.txtProductName.PasswordChar = '\0';
            this.txtProductName.PutCursorToEndOnfocus = false;
            this.txtProductName.ReadOnly = false;
            this.txtProductName.ReplacementValueOfSpaceKey = null;
            this.txtProductName.RequiredField = true;
            this.txtProductName.SearchByCode = false;
            this.txtProductName.SearchCode = null;
            this.txtProductName.SelectedId = null;
            this.txtProductName.SelectionLength = 0;
            this.txtProductName.SelectionStart = 0;
            this.txtProductName.ShowLabel = true;
            this.txtProductName.ShowListviewActualSize = false;
            this.txtProductName.Size = new System.Drawing.Size(651, 18);
            this.txtProductName.StopEnterKey = false;
            this.txtProductName.SupressValidation = false;
            this.txtProductName.TabIndex = 0;
            this.txtProductName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtProductName.TextBoxBoolean = false;
            this.txtProductName.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtProductName.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtProductName.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtProductName.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtProductName.ToolTipOnFocus = null;
            this.txtProductName.ValidValue = null;
            this.txtProductName.WordWrap = true;
            // 
            // pnlDescription
            // 
            this.pnlDescription.Controls.Add(this.txtDescription);
            this.pnlDescription.Controls.Add(this.boldLabel3);
            this.pnlDescription.Controls.Add(this.boldLabel1);
            this.pnlDescription.Controls.Add(this.boldLabel2);
            this.pnlDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDescription.Location = new System.Drawing.Point(0, 31);
            this.pnlDescription.Name = "pnlDescription";
            this.pnlDescription.Size = new System.Drawing.Size(1250, 54);
            this.pnlDescription.TabIndex = 2;
            // 
            // boldLabel3
            // 
            this.boldLabel3.AutoSize = true;
            this.boldLabel3.Location = new System.Drawing.Point(6, 35);
            this.boldLabel3.Name = "boldLabel3";
            this.boldLabel3.Size = new System.Drawing.Size(123, 13);
            this.boldLabel3.TabIndex = 30;
            this.boldLabel3.Text = "Group/MFD/Unit Details";
            this.boldLabel3.Click += new System.EventHandler(this.boldLabel3_Click);
            // 
            // boldLabel1
            // 
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Location = new System.Drawing.Point(350, 36);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Size = new System.Drawing.Size(60, 13);
            this.boldLabel1.TabIndex = 29;
            this.boldLabel1.Text = "Tax Details";
            // 
            // boldLabel2
            // 
            this.boldLabel2.AutoSize = true;
            this.boldLabel2.Location = new System.Drawing.Point(671, 36);
            this.boldLabel2.Name = "boldLabel2";
            this.boldLabel2.Size = new System.Drawing.Size(43, 13);
            this.boldLabel2.TabIndex = 28;
            this.boldLabel2.Text = "Options";
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.BackColor = System.Drawing.Color.LemonChiffon;
            this.hintLabel1.ForeColor = System.Drawing.Color.Black;
            this.hintLabel1.Location = new System.Drawing.Point(23, 130);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(317, 13);
            this.hintLabel1.TabIndex = 31;
            this.hintLabel1.Text = "CAUTIONS: Select right tax type. It would impact your Tax Return";
            // 
            // pnlGroup
            // 
            this.pnlGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGroup.Controls.Add(this.lblConversionHint);
            this.pnlGroup.Controls.Add(this.txtUnitConversionRate);
            this.pnlGroup.Controls.Add(this.txtBulkUnit);
            this.pnlGroup.Controls.Add(this.txtGroupName);
            this.pnlGroup.Controls.Add(this.txtHSNCode);
            this.pnlGroup.Controls.Add(this.txtManufacturer);
            this.pnlGroup.Controls.Add(this.txtUnit);
            this.pnlGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlGroup.Location = new System.Drawing.Point(0, 0);
            this.pnlGroup.Name = "pnlGroup";
            this.pnlGroup.Size = new System.Drawing.Size(345, 195);
            this.pnlGroup.TabIndex = 3;
            // 
            // lblConversionHint
            // 
            this.lblConversionHint.AutoSize = true;
            this.lblConversionHint.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblConversionHint.Location = new System.Drawing.Point(38, 122);
            this.lblConversionHint.Name = "lblConversionHint";
            this.lblConversionHint.Size = new System.Drawing.Size(63, 13);
            this.lblConversionHint.TabIndex = 31;
            this.lblConversionHint.Text = "(e.g 12 pcs)";
            // 
            // txtUnitConversionRate
            // 
            this.txtUnitConversionRate.AddEndOfList = false;
            this.txtUnitConversionRate.ColumnIndex = 0;
            this.txtUnitConversionRate.ColumnName = null;
            this.txtUnitConversionRate.ControlInGrid = false;
            this.txtUnitConversionRate.DoNotClearListViewItems = false;
            this.txtUnitConversionRate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtUnitConversionRate.HideSelection = true;
            this.txtUnitConversionRate.IsAllowNegativeValue = false;
            this.txtUnitConversionRate.IsBooleanValue = false;
            this.txtUnitConversionRate.IsDate = false;
            this.txtUnitConversionRate.IsDeal = false;
            this.txtUnitConversionRate.IsDrCr = false;
            this.txtUnitConversionRate.IsEmailField = false;
            this.txtUnitConversionRate.IsExpDate = false;
            this.txtUnitConversionRate.IsFirstObject = false;
            this.txtUnitConversionRate.IsNotValidateFinancialYear = false;
            this.txtUnitConversionRate.IsNumericOnlyField = true;
            this.txtUnitConversionRate.IsSpecialCharsNotAllowed = false;
            this.txtUnitConversionRate.IsURLField = false;
            this.txtUnitConversionRate.IsValidControl = false;
            this.txtUnitConversionRate.KeepListVisible = false;
            this.txtUnitConversionRate.Label = "Conversion Rate";
            this.txtUnitConversionRate.ListDataHeaders = null;
            this.txtUnitConversionRate.ListDataIdField = null;
            this.txtUnitConversionRate.ListDataRows = null;
            this.txtUnitConversionRate.ListviewControl = null;
            this.txtUnitConversionRate.ListviewControlHeight = 0;
            this.txtUnitConversionRate.ListviewControlWidth = 0;
            this.txtUnitConversionRate.ListviewOnFocus = false;
            this.txtUnitConversionRate.Location = new System.Drawing.Point(5, 100);
            this.txtUnitConversionRate.MaxLength = 10;
            this.txtUnitConversionRate.Name = "txtUnitConversionRate";
            this.txtUnitConversionRate.NextFocusControl = null;
            this.txtUnitConversionRate.NoProperCasing = false;
            this.txtUnitConversionRate.ParentGrid = null;
            this.txtUnitConversionRate.PasswordChar = '\0';
            this.txtUnitConversionRate.PutCursorToEndOnfocus = false;
            this.txtUnitConversionRate.ReadOnly = false;
            this.txtUnitConversionRate.ReplacementValueOfSpaceKey = null;
            this.txtUnitConversionRate.RequiredField = true;
            this.txtUnitConversionRate.SearchByCode = false;
            this.txtUnitConversionRate.SearchCode = null;
            this.txtUnitConversionRate.SelectedId = null;
            this.txtUnitConversionRate.SelectionLength = 0;
            this.txtUnitConversionRate.SelectionStart = 0;
            this.txtUnitConversionRate.ShowLabel = true;
            this.txtUnitConversionRate.ShowListviewActualSize = false;
            this.txtUnitConversionRate.Size = new System.Drawing.Size(244, 18);
            this.txtUnitConversionRate.StopEnterKey = false;
            this.txtUnitConversionRate.SupressValidation = false;
            this.txtUnitConversionRate.TabIndex = 7;
            this.txtUnitConversionRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUnitConversionRate.TextBoxBoolean = false;
            this.txtUnitConversionRate.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtUnitConversionRate.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtUnitConversionRate.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtUnitConversionRate.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtUnitConversionRate.ToolTipOnFocus = null;
            this.txtUnitConversionRate.ValidValue = null;
            this.txtUnitConversionRate.WordWrap = true;
            // 
            // txtBulkUnit
            // 
            this.txtBulkUnit.AddEndOfList = false;
            this.txtBulkUnit.ColumnIndex = 0;
            this.txtBulkUnit.ColumnName = null;
            this.txtBulkUnit.ControlInGrid = false;
            this.txtBulkUnit.DoNotClearListViewItems = false;
            this.txtBulkUnit.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtBulkUnit.HideSelection = true;
            this.txtBulkUnit.IsAllowNegativeValue = false;
            this.txtBulkUnit.IsBooleanValue = false;
            this.txtBulkUnit.IsDate = false;
            this.txtBulkUnit.IsDeal = false;
            this.txtBulkUnit.IsDrCr = false;
            this.txtBulkUnit.IsEmailField = false;
            this.txtBulkUnit.IsExpDate = false;
            this.txtBulkUnit.IsFirstObject = false;
            this.txtBulkUnit.IsNotValidateFinancialYear = false;
            this.txtBulkUnit.IsNumericOnlyField = false;
            this.txtBulkUnit.IsSpecialCharsNotAllowed = false;
            this.txtBulkUnit.IsURLField = false;
            this.txtBulkUnit.IsValidControl = false;
            this.txtBulkUnit.KeepListVisible = false;
            this.txtBulkUnit.Label = "Unit (Bulk e.g. dozons)";
            this.txtBulkUnit.ListDataHeaders = null;
            this.txtBulkUnit.ListDataIdField = null;
            this.txtBulkUnit.ListDataRows = null;
            this.txtBulkUnit.ListviewControl = null;
            this.txtBulkUnit.ListviewControlHeight = 0;
            this.txtBulkUnit.ListviewControlWidth = 0;
            this.txtBulkUnit.ListviewOnFocus = false;
            this.txtBulkUnit.Location = new System.Drawing.Point(5, 76);
            this.txtBulkUnit.MaxLength = 32767;
            this.txtBulkUnit.Name = "txtBulkUnit";
            this.txtBulkUnit.NextFocusControl = null;
            this.txtBulkUnit.NoProperCasing = false;
            this.txtBulkUnit.ParentGrid = null;
            this.txtBulkUnit.PasswordChar = '\0';
            this.txtBulkUnit.PutCursorToEndOnfocus = false;
            this.txtBulkUnit.ReadOnly = false;
            this.txtBulkUnit.ReplacementValueOfSpaceKey = null;
            this.txtBulkUnit.RequiredField = true;
            this.txtBulkUnit.SearchByCode = false;
            this.txtBulkUnit.SearchCode = null;
            this.txtBulkUnit.SelectedId = null;
            this.txtBulkUnit.SelectionLength = 0;
            this.txtBulkUnit.SelectionStart = 0;
            this.txtBulkUnit.ShowLabel = true;
            this.txtBulkUnit.ShowListviewActualSize = false;
            this.txtBulkUnit.Size = new System.Drawing.Size(333, 18);
            this.txtBulkUnit.StopEnterKey = false;
            this.txtBulkUnit.SupressValidation = false;
            this.txtBulkUnit.TabIndex = 6;
            this.txtBulkUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtBulkUnit.TextBoxBoolean = false;
            this.txtBulkUnit.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtBulkUnit.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBulkUnit.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtBulkUnit.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtBulkUnit.ToolTipOnFocus = null;
            this.txtBulkUnit.ValidValue = null;
            this.txtBulkUnit.WordWrap = true;
            // 
            // txtHSNCode
            // 
            this.txtHSNCode.AddEndOfList = false;
            this.txtHSNCode.ColumnIndex = 0;
            this.txtHSNCode.ColumnName = null;
            this.txtHSNCode.ControlInGrid = false;
            this.txtHSNCode.DoNotClearListViewItems = false;
            this.txtHSNCode.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtHSNCode.HideSelection = true;
            this.txtHSNCode.IsAllowNegativeValue = false;
            this.txtHSNCode.IsBooleanValue = false;
            this.txtHSNCode.IsDate = false;
            this.txtHSNCode.IsDeal = false;
            this.txtHSNCode.IsDrCr = false;
            this.txtHSNCode.IsEmailField = false;
            this.txtHSNCode.IsExpDate = false;
            this.txtHSNCode.IsFirstObject = false;
            this.txtHSNCode.IsNotValidateFinancialYear = false;
            this.txtHSNCode.IsNumericOnlyField = false;
            this.txtHSNCode.IsSpecialCharsNotAllowed = false;
            this.txtHSNCode.IsURLField = false;
            this.txtHSNCode.IsValidControl = false;
            this.txtHSNCode.KeepListVisible = false;
            this.txtHSNCode.Label = "HSN/SAC Code";
            this.txtHSNCode.ListDataHeaders = null;
            this.txtHSNCode.ListDataIdField = null;
            this.txtHSNCode.ListDataRows = null;
            this.txtHSNCode.ListviewControl = null;
            this.txtHSNCode.ListviewControlHeight = 0;
            this.txtHSNCode.ListviewControlWidth = 0;
            this.txtHSNCode.ListviewOnFocus = false;
            this.txtHSNCode.Location = new System.Drawing.Point(9, 169);
            this.txtHSNCode.MaxLength = 20;
            this.txtHSNCode.Name = "txtHSNCode";
            this.txtHSNCode.NextFocusControl = null;
            this.txtHSNCode.NoProperCasing = false;
            this.txtHSNCode.ParentGrid = null;
            this.txtHSNCode.PasswordChar = '\0';
            this.txtHSNCode.PutCursorToEndOnfocus = false;
            this.txtHSNCode.ReadOnly = false;
            this.txtHSNCode.ReplacementValueOfSpaceKey = null;
            this.txtHSNCode.RequiredField = false;
            this.txtHSNCode.SearchByCode = false;
            this.txtHSNCode.SearchCode = null;
            this.txtHSNCode.SelectedId = null;
            this.txtHSNCode.SelectionLength = 0;
            this.txtHSNCode.SelectionStart = 0;
            this.txtHSNCode.ShowLabel = true;
            this.txtHSNCode.ShowListviewActualSize = false;
            this.txtHSNCode.Size = new System.Drawing.Size(333, 18);
            this.txtHSNCode.StopEnterKey = false;
            this.txtHSNCode.SupressValidation = false;
            this.txtHSNCode.TabIndex = 8;
            this.txtHSNCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtHSNCode.TextBoxBoolean = false;
            this.txtHSNCode.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtHSNCode.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtHSNCode.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtHSNCode.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtHSNCode.ToolTipOnFocus = null;
            this.txtHSNCode.ValidValue = null;
            this.txtHSNCode.WordWrap = true;
            // 
            // txtSalesTaxType
            // 
            this.txtSalesTaxType.AddEndOfList = false;
            this.txtSalesTaxType.ColumnIndex = 0;
            this.txtSalesTaxType.ColumnName = null;
            this.txtSalesTaxType.ControlInGrid = false;
            this.txtSalesTaxType.DoNotClearListViewItems = false;
            this.txtSalesTaxType.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtSalesTaxType.HideSelection = true;
            this.txtSalesTaxType.IsAllowNegativeValue = false;
            this.txtSalesTaxType.IsBooleanValue = false;
            this.txtSalesTaxType.IsDate = false;
            this.txtSalesTaxType.IsDeal = false;
            this.txtSalesTaxType.IsDrCr = false;
            this.txtSalesTaxType.IsEmailField = false;
            this.txtSalesTaxType.IsExpDate = false;
            this.txtSalesTaxType.IsFirstObject = false;
            this.txtSalesTaxType.IsNotValidateFinancialYear = false;
            this.txtSalesTaxType.IsNumericOnlyField = false;
            this.txtSalesTaxType.IsSpecialCharsNotAllowed = false;
            this.txtSalesTaxType.IsURLField = false;
            this.txtSalesTaxType.IsValidControl = false;
            this.txtSalesTaxType.KeepListVisible = false;
            this.txtSalesTaxType.Label = "Sales Tax Type";
            this.txtSalesTaxType.ListDataHeaders = null;
            this.txtSalesTaxType.ListDataIdField = null;
            this.txtSalesTaxType.ListDataRows = null;
            this.txtSalesTaxType.ListviewControl = null;
            this.txtSalesTaxType.ListviewControlHeight = 0;
            this.txtSalesTaxType.ListviewControlWidth = 0;
            this.txtSalesTaxType.ListviewOnFocus = false;
            this.txtSalesTaxType.Location = new System.Drawing.Point(9, 55);
            this.txtSalesTaxType.MaxLength = 32767;
            this.txtSalesTaxType.Name = "txtSalesTaxType";
            this.txtSalesTaxType.NextFocusControl = null;
            this.txtSalesTaxType.NoProperCasing = false;
            this.txtSalesTaxType.ParentGrid = null;
            this.txtSalesTaxType.PasswordChar = '\0';
            this.txtSalesTaxType.PutCursorToEndOnfocus = false;
            this.txtSalesTaxType.ReadOnly = false;
            this.txtSalesTaxType.ReplacementValueOfSpaceKey = null;
            this.txtSalesTaxType.RequiredField = true;
            this.txtSalesTaxType.SearchByCode = false;
            this.txtSalesTaxType.SearchCode = null;
            this.txtSalesTaxType.SelectedId = null;
            this.txtSalesTaxType.SelectionLength = 0;
            this.txtSalesTaxType.SelectionStart = 0;
            this.txtSalesTaxType.ShowLabel = true;
            this.txtSalesTaxType.ShowListviewActualSize = false;
            this.txtSalesTaxType.Size = new System.Drawing.Size(305, 18);
            this.txtSalesTaxType.StopEnterKey = false;
            this.txtSalesTaxType.SupressValidation = false;
            this.txtSalesTaxType.TabIndex = 11;
            this.txtSalesTaxType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSalesTaxType.TextBoxBoolean = false;
            this.txtSalesTaxType.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtSalesTaxType.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSalesTaxType.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtSalesTaxType.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtSalesTaxType.ToolTipOnFocus = null;
            this.txtSalesTaxType.ValidValue = null;
            this.txtSalesTaxType.WordWrap = true;
            // 
            // pnlOptions
            // 
            this.pnlOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlOptions.Controls.Add(this.txtComposition);
            this.pnlOptions.Controls.Add(this.lblShowAdvance);
            this.pnlOptions.Controls.Add(this.txtRackWiseStock);
            this.pnlOptions.Controls.Add(this.txtDecimalPlaces);
            this.pnlOptions.Controls.Add(this.txtMaintainSize);
            this.pnlOptions.Controls.Add(this.txtMaintainColor);
            this.pnlOptions.Controls.Add(this.txtExpiryDate);
            this.pnlOptions.Controls.Add(this.txtMaintainBatch);
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOptions.Location = new System.Drawing.Point(672, 0);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(576, 195);
            this.pnlOptions.TabIndex = 16;
            // 
            // txtComposition
            // 
            this.txtComposition.AddEndOfList = false;
            this.txtComposition.ColumnIndex = 0;
            this.txtComposition.ColumnName = null;
            this.txtComposition.ControlInGrid = false;
            this.txtComposition.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtComposition.DoNotClearListViewItems = false;
            this.txtComposition.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtComposition.HideSelection = true;
            this.txtComposition.IsAllowNegativeValue = false;
            this.txtComposition.IsBooleanValue = false;
            this.txtComposition.IsDate = false;
            this.txtComposition.IsDeal = false;
            this.txtComposition.IsDrCr = false;
            this.txtComposition.IsEmailField = false;
            this.txtComposition.IsExpDate = false;
            this.txtComposition.IsFirstObject = false;
            this.txtComposition.IsNotValidateFinancialYear = false;
            this.txtComposition.IsNumericOnlyField = false;
            this.txtComposition.IsSpecialCharsNotAllowed = false;
            this.txtComposition.IsURLField = false;
            this.txtComposition.IsValidControl = false;
            this.txtComposition.KeepListVisible = false;
            this.txtComposition.Label = "Composition";
            this.txtComposition.ListDataHeaders = null;
            this.txtComposition.ListDataIdField = null;
            this.txtComposition.ListDataRows = null;
            this.txtComposition.ListviewControl = null;
            this.txtComposition.ListviewControlHeight = 0;
            this.txtComposition.ListviewControlWidth = 0;
            this.txtComposition.ListviewOnFocus = false;
            this.txtComposition.Location = new System.Drawing.Point(0, 0);
            this.txtComposition.MaxLength = 100;
            this.txtComposition.Name = "txtComposition";
            this.txtComposition.NextFocusControl = null;
            this.txtComposition.NoProperCasing = false;
            this.txtComposition.ParentGrid = null;
            this.txtComposition.PasswordChar = '\0';
            this.txtComposition.PutCursorToEndOnfocus = false;
            this.txtComposition.ReadOnly = false;
            this.txtComposition.ReplacementValueOfSpaceKey = null;
            this.txtComposition.RequiredField = false;
            this.txtComposition.SearchByCode = false;
            this.txtComposition.SearchCode = null;
            this.txtComposition.SelectedId = null;
            this.txtComposition.SelectionLength = 0;
            this.txtComposition.SelectionStart = 0;
            this.txtComposition.ShowLabel = true;
            this.txtComposition.ShowListviewActualSize = false;
            this.txtComposition.Size = new System.Drawing.Size(574, 18);
            this.txtComposition.StopEnterKey = false;
            this.txtComposition.SupressValidation = false;
            this.txtComposition.TabIndex = 17;
            this.txtComposition.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtComposition.TextBoxBoolean = false;
            this.txtComposition.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtComposition.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtComposition.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtComposition.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtComposition.ToolTipOnFocus = null;
            this.txtComposition.ValidValue = null;
            this.txtComposition.Visible = false;
            this.txtComposition.WordWrap = true;
            // 
            // lblShowAdvance
            // 
            this.lblShowAdvance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblShowAdvance.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShowAdvance.ForeColor = System.Drawing.Color.Green;
            this.lblShowAdvance.Location = new System.Drawing.Point(6, 159);
            this.lblShowAdvance.Name = "lblShowAdvance";
            this.lblShowAdvance.Size = new System.Drawing.Size(149, 31);
            this.lblShowAdvance.TabIndex = 24;
            this.lblShowAdvance.Text = "Advance>>";
            this.lblShowAdvance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShowAdvance.Click += new System.EventHandler(this.lblShowAdvance_Click);
            // 
            // txtRackWiseStock
            // 
            this.txtRackWiseStock.AddEndOfList = false;
            this.txtRackWiseStock.ColumnIndex = 0;
            this.txtRackWiseStock.ColumnName = null;
            this.txtRackWiseStock.ControlInGrid = false;
            this.txtRackWiseStock.DoNotClearListViewItems = false;
            this.txtRackWiseStock.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtRackWiseStock.HideSelection = true;
            this.txtRackWiseStock.IsAllowNegativeValue = false;
            this.txtRackWiseStock.IsBooleanValue = true;
            this.txtRackWiseStock.IsDate = false;
            this.txtRackWiseStock.IsDeal = false;
            this.txtRackWiseStock.IsDrCr = false;
            this.txtRackWiseStock.IsEmailField = false;
            this.txtRackWiseStock.IsExpDate = false;
            this.txtRackWiseStock.IsFirstObject = false;
            this.txtRackWiseStock.IsNotValidateFinancialYear = false;
            this.txtRackWiseStock.IsNumericOnlyField = false;
            this.txtRackWiseStock.IsSpecialCharsNotAllowed = false;
            this.txtRackWiseStock.IsURLField = false;
            this.txtRackWiseStock.IsValidControl = false;
            this.txtRackWiseStock.KeepListVisible = false;
            this.txtRackWiseStock.Label = "Rack Wise Stock (Y/N)";
            this.txtRackWiseStock.ListDataHeaders = null;
            this.txtRackWiseStock.ListDataIdField = null;
            this.txtRackWiseStock.ListDataRows = null;
            this.txtRackWiseStock.ListviewControl = null;
            this.txtRackWiseStock.ListviewControlHeight = 0;
            this.txtRackWiseStock.ListviewControlWidth = 0;
            this.txtRackWiseStock.ListviewOnFocus = false;
            this.txtRackWiseStock.Location = new System.Drawing.Point(4, 77);
            this.txtRackWiseStock.MaxLength = 32767;
            this.txtRackWiseStock.Name = "txtRackWiseStock";
            this.txtRackWiseStock.NextFocusControl = null;
            this.txtRackWiseStock.NoProperCasing = false;
            this.txtRackWiseStock.ParentGrid = null;
            this.txtRackWiseStock.PasswordChar = '\0';
            this.txtRackWiseStock.PutCursorToEndOnfocus = false;
            this.txtRackWiseStock.ReadOnly = false;
            this.txtRackWiseStock.ReplacementValueOfSpaceKey = null;
            this.txtRackWiseStock.RequiredField = true;
            this.txtRackWiseStock.SearchByCode = false;
            this.txtRackWiseStock.SearchCode = null;
            this.txtRackWiseStock.SelectedId = null;
            this.txtRackWiseStock.SelectionLength = 0;
            this.txtRackWiseStock.SelectionStart = 0;
            this.txtRackWiseStock.ShowLabel = true;
            this.txtRackWiseStock.ShowListviewActualSize = false;
            this.txtRackWiseStock.Size = new System.Drawing.Size(226, 18);
            this.txtRackWiseStock.StopEnterKey = false;
            this.txtRackWiseStock.SupressValidation = false;
            this.txtRackWiseStock.TabIndex = 22;
            this.txtRackWiseStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtRackWiseStock.TextBoxBoolean = false;
            this.txtRackWiseStock.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtRackWiseStock.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtRackWiseStock.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtRackWiseStock.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtRackWiseStock.ToolTipOnFocus = null;
            this.txtRackWiseStock.ValidValue = null;
            this.txtRackWiseStock.WordWrap = true;
            // 
            // txtDecimalPlaces
            // 
            this.txtDecimalPlaces.AddEndOfList = false;
            this.txtDecimalPlaces.ColumnIndex = 0;
            this.txtDecimalPlaces.ColumnName = null;
            this.txtDecimalPlaces.ControlInGrid = false;
            this.txtDecimalPlaces.DoNotClearListViewItems = false;
            this.txtDecimalPlaces.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtDecimalPlaces.HideSelection = true;
            this.txtDecimalPlaces.IsAllowNegativeValue = false;
            this.txtDecimalPlaces.IsBooleanValue = false;
            this.txtDecimalPlaces.IsDate = false;
            this.txtDecimalPlaces.IsDeal = false;
            this.txtDecimalPlaces.IsDrCr = false;
            this.txtDecimalPlaces.IsEmailField = false;
            this.txtDecimalPlaces.IsExpDate = false;
            this.txtDecimalPlaces.IsFirstObject = false;
            this.txtDecimalPlaces.IsNotValidateFinancialYear = false;
            this.txtDecimalPlaces.IsNumericOnlyField = true;
            this.txtDecimalPlaces.IsSpecialCharsNotAllowed = false;
            this.txtDecimalPlaces.IsURLField = false;
            this.txtDecimalPlaces.IsValidControl = false;
            this.txtDecimalPlaces.KeepListVisible = false;
            this.txtDecimalPlaces.Label = "Decimal Places (for Qty)";
            this.txtDecimalPlaces.ListDataHeaders = null;
            this.txtDecimalPlaces.ListDataIdField = null;
            this.txtDecimalPlaces.ListDataRows = null;
            this.txtDecimalPlaces.ListviewControl = null;
            this.txtDecimalPlaces.ListviewControlHeight = 0;
            this.txtDecimalPlaces.ListviewControlWidth = 0;
            this.txtDecimalPlaces.ListviewOnFocus = false;
            this.txtDecimalPlaces.Location = new System.Drawing.Point(247, 169);
            this.txtDecimalPlaces.MaxLength = 14;
            this.txtDecimalPlaces.Name = "txtDecimalPlaces";
            this.txtDecimalPlaces.NextFocusControl = null;
            this.txtDecimalPlaces.NoProperCasing = false;
            this.txtDecimalPlaces.ParentGrid = null;
            this.txtDecimalPlaces.PasswordChar = '\0';
            this.txtDecimalPlaces.PutCursorToEndOnfocus = false;
            this.txtDecimalPlaces.ReadOnly = false;
            this.txtDecimalPlaces.ReplacementValueOfSpaceKey = null;
            this.txtDecimalPlaces.RequiredField = true;
            this.txtDecimalPlaces.SearchByCode = false;
            this.txtDecimalPlaces.SearchCode = null;
            this.txtDecimalPlaces.SelectedId = null;
            this.txtDecimalPlaces.SelectionLength = 0;
            this.txtDecimalPlaces.SelectionStart = 0;
            this.txtDecimalPlaces.ShowLabel = true;
            this.txtDecimalPlaces.ShowListviewActualSize = false;
            this.txtDecimalPlaces.Size = new System.Drawing.Size(237, 18);
            this.txtDecimalPlaces.StopEnterKey = false;
            this.txtDecimalPlaces.SupressValidation = false;
            this.txtDecimalPlaces.TabIndex = 23;
            this.txtDecimalPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDecimalPlaces.TextBoxBoolean = false;
            this.txtDecimalPlaces.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtDecimalPlaces.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDecimalPlaces.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtDecimalPlaces.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtDecimalPlaces.ToolTipOnFocus = null;
            this.txtDecimalPlaces.ValidValue = null;
            this.txtDecimalPlaces.WordWrap = true;
            // 
            // normalPanel6
            // 
            this.normalPanel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel6.Controls.Add(this.btnSave);
            this.normalPanel6.Controls.Add(this.lblTotalOpeningValue);
            this.normalPanel6.Controls.Add(this.btnClose);
            this.normalPanel6.Controls.Add(this.txtIsActive);
            this.normalPanel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel6.Location = new System.Drawing.Point(0, 488);
            this.normalPanel6.Name = "normalPanel6";
            this.normalPanel6.Size = new System.Drawing.Size(1250, 39);
            this.normalPanel6.TabIndex = 24;
            // 
            // lblTotalOpeningValue
            // 
            this.lblTotalOpeningValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotalOpeningValue.AutoSize = true;
            this.lblTotalOpeningValue.Location = new System.Drawing.Point(556, 10);
            this.lblTotalOpeningValue.Name = "lblTotalOpeningValue";
            this.lblTotalOpeningValue.Size = new System.Drawing.Size(104, 13);
            this.lblTotalOpeningValue.TabIndex = 29;
            this.lblTotalOpeningValue.Text = "Opening Value: 0.00";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(891, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 26;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtCess
            // 
            this.txtCess.AddEndOfList = false;
            this.txtCess.ColumnIndex = 0;
            this.txtCess.ColumnName = null;
            this.txtCess.ControlInGrid = false;
            this.txtCess.DoNotClearListViewItems = false;
            this.txtCess.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtCess.HideSelection = true;
            this.txtCess.IsAllowNegativeValue = false;
            this.txtCess.IsBooleanValue = false;
            this.txtCess.IsDate = false;
            this.txtCess.IsDeal = false;
            this.txtCess.IsDrCr = false;
            this.txtCess.IsEmailField = false;
            this.txtCess.IsExpDate = false;
            this.txtCess.IsFirstObject = false;
            this.txtCess.IsNotValidateFinancialYear = false;
            this.txtCess.IsNumericOnlyField = true;
            this.txtCess.IsSpecialCharsNotAllowed = false;
            this.txtCess.IsURLField = false;
            this.txtCess.IsValidControl = false;
            this.txtCess.KeepListVisible = false;
            this.txtCess.Label = "Cess %";
            this.txtCess.ListDataHeaders = null;
            this.txtCess.ListDataIdField = null;
            this.txtCess.ListDataRows = null;
            this.txtCess.ListviewControl = null;
            this.txtCess.ListviewControlHeight = 0;
            this.txtCess.ListviewControlWidth = 0;
            this.txtCess.ListviewOnFocus = false;
            this.txtCess.Location = new System.Drawing.Point(9, 103);
            this.txtCess.MaxLength = 14;
            this.txtCess.Name = "txtCess";
            this.txtCess.NextFocusControl = null;
            this.txtCess.NoProperCasing = false;
            this.txtCess.ParentGrid = null;
            this.txtCess.PasswordChar = '\0';
            this.txtCess.PutCursorToEndOnfocus = false;
            this.txtCess.ReadOnly = false;
            this.txtCess.ReplacementValueOfSpaceKey = null;
            this.txtCess.RequiredField = false;
            this.txtCess.SearchByCode = false;
            this.txtCess.SearchCode = null;
            this.txtCess.SelectedId = null;
            this.txtCess.SelectionLength = 0;
            this.txtCess.SelectionStart = 0;
            this.txtCess.ShowLabel = true;
            this.txtCess.ShowListviewActualSize = false;
            this.txtCess.Size = new System.Drawing.Size(245, 18);
            this.txtCess.StopEnterKey = false;
            this.txtCess.SupressValidation = false;
            this.txtCess.TabIndex = 16;
            this.txtCess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCess.TextBoxBoolean = false;
            this.txtCess.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtCess.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCess.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtCess.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtCess.ToolTipOnFocus = null;
            this.txtCess.ValidValue = null;
            this.txtCess.WordWrap = true;
            // 
            // normalPanel2
            // 
            this.normalPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel2.Controls.Add(this.txtProductName);
            this.normalPanel2.Controls.Add(this.txtAlias);
            this.normalPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanel2.Location = new System.Drawing.Point(0, 0);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new System.Drawing.Size(1250, 31);
            this.normalPanel2.TabIndex = 0;
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMiddle.Controls.Add(this.pnlOptions);
            this.pnlMiddle.Controls.Add(this.pnlTax);
            this.pnlMiddle.Controls.Add(this.pnlGroup);
            this.pnlMiddle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMiddle.Location = new System.Drawing.Point(0, 85);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(1250, 197);
            this.pnlMiddle.TabIndex = 3;
            // 
            // pnlTax
            // 
            this.pnlTax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTax.Controls.Add(this.txtDiscount);
            this.pnlTax.Controls.Add(this.hintLabel1);
            this.pnlTax.Controls.Add(this.txtPurTax);
            this.pnlTax.Controls.Add(this.txtSaleTax);
            this.pnlTax.Controls.Add(this.txtPurTaxType);
            this.pnlTax.Controls.Add(this.txtSalesTaxType);
            this.pnlTax.Controls.Add(this.txtCess);
            this.pnlTax.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTax.Location = new System.Drawing.Point(345, 0);
            this.pnlTax.Name = "pnlTax";
            this.pnlTax.Size = new System.Drawing.Size(327, 195);
            this.pnlTax.TabIndex = 9;
            // 
            // txtDiscount
            // 
            this.txtDiscount.AddEndOfList = false;
            this.txtDiscount.ColumnIndex = 0;
            this.txtDiscount.ColumnName = null;
            this.txtDiscount.ControlInGrid = false;
            this.txtDiscount.DoNotClearListViewItems = false;
            this.txtDiscount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtDiscount.HideSelection = true;
            this.txtDiscount.IsAllowNegativeValue = false;
            this.txtDiscount.IsBooleanValue = false;
            this.txtDiscount.IsDate = false;
            this.txtDiscount.IsDeal = false;
            this.txtDiscount.IsDrCr = false;
            this.txtDiscount.IsEmailField = false;
            this.txtDiscount.IsExpDate = false;
            this.txtDiscount.IsFirstObject = false;
            this.txtDiscount.IsNotValidateFinancialYear = false;
            this.txtDiscount.IsNumericOnlyField = true;
            this.txtDiscount.IsSpecialCharsNotAllowed = false;
            this.txtDiscount.IsURLField = false;
            this.txtDiscount.IsValidControl = false;
            this.txtDiscount.KeepListVisible = false;
            this.txtDiscount.Label = "Sales Discount (%)";
            this.txtDiscount.ListDataHeaders = null;
            this.txtDiscount.ListDataIdField = null;
            this.txtDiscount.ListDataRows = null;
            this.txtDiscount.ListviewControl = null;
            this.txtDiscount.ListviewControlHeight = 0;
            this.txtDiscount.ListviewControlWidth = 0;
            this.txtDiscount.ListviewOnFocus = false;
            this.txtDiscount.Location = new System.Drawing.Point(9, 159);
            this.txtDiscount.MaxLength = 14;
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.NextFocusControl = null;
            this.txtDiscount.NoProperCasing = false;
            this.txtDiscount.ParentGrid = null;
            this.txtDiscount.PasswordChar = '\0';
            this.txtDiscount.PutCursorToEndOnfocus = false;
            this.txtDiscount.ReadOnly = false;
            this.txtDiscount.ReplacementValueOfSpaceKey = null;
            this.txtDiscount.RequiredField = false;
            this.txtDiscount.SearchByCode = false;
            this.txtDiscount.SearchCode = null;
            this.txtDiscount.SelectedId = null;
            this.txtDiscount.SelectionLength = 0;
            this.txtDiscount.SelectionStart = 0;
            this.txtDiscount.ShowLabel = true;
            this.txtDiscount.ShowListviewActualSize = false;
            this.txtDiscount.Size = new System.Drawing.Size(245, 18);
            this.txtDiscount.StopEnterKey = false;
            this.txtDiscount.SupressValidation = false;
            this.txtDiscount.TabIndex = 17;
            this.txtDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscount.TextBoxBoolean = false;
            this.txtDiscount.TextBoxDate = new System.Nullable<System.DateTime>();
            this.txtDiscount.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDiscount.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtDiscount.TextBoxExpDateFormat = new System.Nullable<System.DateTime>();
            this.txtDiscount.ToolTipOnFocus = null;
            this.txtDiscount.ValidValue = null;
            this.txtDiscount.WordWrap = true;
            this.txtDiscount.Leave += new System.EventHandler(this.txtDiscount_Leave);
            // 
            // ctlProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.pnlBatch);
            this.Controls.Add(this.pnlMiddle);
            this.Controls.Add(this.pnlDescription);
            this.Controls.Add(this.normalPanel2);
            this.Controls.Add(this.normalPanel6);
            this.Name = "ctlProduct";
            this.Size = new System.Drawing.Size(1250, 527);
            this.Load += new System.EventHandler(this.ctlProduct_Load);
            this.Enter += new System.EventHandler(this.ctlProduct_Enter);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ctlProduct_PreviewKeyDown);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.normalPanel6, 0);
            this.Controls.SetChildIndex(this.normalPanel2, 0);
            this.Controls.SetChildIndex(this.pnlDescription, 0);
            this.Controls.SetChildIndex(this.pnlMiddle, 0);
            this.Controls.SetChildIndex(this.pnlBatch, 0);
            this.pnlDescription.ResumeLayout(false);
            this.pnlDescription.PerformLayout();
            this.pnlGroup.ResumeLayout(false);
            this.pnlGroup.PerformLayout();
            this.pnlOptions.ResumeLayout(false);
            this.normalPanel6.ResumeLayout(false);
            this.normalPanel6.PerformLayout();
            this.normalPanel2.ResumeLayout(false);
            this.pnlMiddle.ResumeLayout(false);
            this.pnlTax.ResumeLayout(false);
            this.pnlTax.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
