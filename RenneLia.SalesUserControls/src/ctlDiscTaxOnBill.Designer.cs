namespace RenneLia.SalesUserControls
{
    partial class ctlDiscTaxOnBill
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

        private void InitializeComponent()
        {
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.lblBillAmount2 = new RenneLia.CustomControls.BoldLabel();
            this.lblBillAmount1 = new RenneLia.CustomControls.BoldLabel();
            this.txtOnAssess2 = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtOnAssess1 = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtValue2 = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtPercentage2 = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtTaxDiscName2 = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtValue1 = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtPercentage1 = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtTaxDiscName1 = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlTotal = new RenneLia.CustomControls.NormalPanel();
            this.lblBillAmount = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel5 = new RenneLia.CustomControls.BoldLabel();
            this.normalPanel1 = new RenneLia.CustomControls.NormalPanel();
            this.boldLabel6 = new RenneLia.CustomControls.BoldLabel();
            this.lblBillPrevAssessAmount = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel4 = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel3 = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel2 = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel1 = new RenneLia.CustomControls.BoldLabel();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.pnlMain.SuspendLayout();
            this.pnlTotal.SuspendLayout();
            this.normalPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(637, 116);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lblBillAmount2);
            this.pnlMain.Controls.Add(this.lblBillAmount1);
            this.pnlMain.Controls.Add(this.txtOnAssess2);
            this.pnlMain.Controls.Add(this.txtOnAssess1);
            this.pnlMain.Controls.Add(this.txtValue2);
            this.pnlMain.Controls.Add(this.txtPercentage2);
            this.pnlMain.Controls.Add(this.txtTaxDiscName2);
            this.pnlMain.Controls.Add(this.txtValue1);
            this.pnlMain.Controls.Add(this.txtPercentage1);
            this.pnlMain.Controls.Add(this.txtTaxDiscName1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 50);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(637, 77);
            this.pnlMain.TabIndex = 0;
            // 
            // lblBillAmount2
            // 
            this.lblBillAmount2.AutoSize = true;
            this.lblBillAmount2.Location = new System.Drawing.Point(541, 35);
            this.lblBillAmount2.Name = "lblBillAmount2";
            this.lblBillAmount2.Size = new System.Drawing.Size(28, 13);
            this.lblBillAmount2.TabIndex = 13;
            this.lblBillAmount2.Text = "0.00";
            // 
            // lblBillAmount1
            // 
            this.lblBillAmount1.AutoSize = true;
            this.lblBillAmount1.Location = new System.Drawing.Point(541, 11);
            this.lblBillAmount1.Name = "lblBillAmount1";
            this.lblBillAmount1.Size = new System.Drawing.Size(28, 13);
            this.lblBillAmount1.TabIndex = 12;
            this.lblBillAmount1.Text = "0.00";
            // 
            // txtOnAssess2
            // 
            this.txtOnAssess2.AddEndOfList = false;
            this.txtOnAssess2.ColumnIndex = 0;
            this.txtOnAssess2.ColumnName = null;
            this.txtOnAssess2.ControlInGrid = false;
            this.txtOnAssess2.DoNotClearListViewItems = false;
            this.txtOnAssess2.Enabled = false;
            this.txtOnAssess2.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtOnAssess2.HideSelection = true;
            this.txtOnAssess2.IsAllowNegativeValue = false;
            this.txtOnAssess2.IsBooleanValue = true;
            this.txtOnAssess2.IsDate = false;
            this.txtOnAssess2.IsDeal = false;
            this.txtOnAssess2.IsDrCr = false;
            this.txtOnAssess2.IsEmailField = false;
            this.txtOnAssess2.IsExpDate = false;
            this.txtOnAssess2.IsFirstObject = false;
            this.txtOnAssess2.IsNotValidateFinancialYear = false;
            this.txtOnAssess2.IsNumericOnlyField = false;
            this.txtOnAssess2.IsSpecialCharsNotAllowed = false;
            this.txtOnAssess2.IsURLField = false;
            this.txtOnAssess2.IsValidControl = false;
            this.txtOnAssess2.KeepListVisible = false;
            this.txtOnAssess2.Label = "A/c Name";
            this.txtOnAssess2.ListDataHeaders = null;
            this.txtOnAssess2.ListDataIdField = null;
            this.txtOnAssess2.ListDataRows = null;
            this.txtOnAssess2.ListviewControl = null;
            this.txtOnAssess2.ListviewControlHeight = 0;
            this.txtOnAssess2.ListviewControlWidth = 0;
            this.txtOnAssess2.ListviewOnFocus = false;
            this.txtOnAssess2.Location = new System.Drawing.Point(10, 35);
            this.txtOnAssess2.MaxLength = 32767;
            this.txtOnAssess2.Name = "txtOnAssess2";
            this.txtOnAssess2.NextFocusControl = null;
            this.txtOnAssess2.NoProperCasing = false;
            this.txtOnAssess2.ParentGrid = null;
            this.txtOnAssess2.PasswordChar = '\0';
            this.txtOnAssess2.PutCursorToEndOnfocus = false;
            this.txtOnAssess2.ReadOnly = false;
            this.txtOnAssess2.ReplacementValueOfSpaceKey = null;
            this.txtOnAssess2.RequiredField = false;
            this.txtOnAssess2.SearchByCode = false;
            this.txtOnAssess2.SearchCode = null;
            this.txtOnAssess2.SelectedId = null;
            this.txtOnAssess2.SelectionLength = 0;
            this.txtOnAssess2.SelectionStart = 0;
            this.txtOnAssess2.ShowLabel = false;
            this.txtOnAssess2.ShowListviewActualSize = false;
            this.txtOnAssess2.Size = new System.Drawing.Size(110, 18);
            this.txtOnAssess2.StopEnterKey = false;
            this.txtOnAssess2.SupressValidation = false;
            this.txtOnAssess2.TabIndex = 4;
            this.txtOnAssess2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtOnAssess2.TextBoxBoolean = false;
            this.txtOnAssess2.TextBoxDate = null;
            this.txtOnAssess2.TextBoxDecimal = 0M;
            this.txtOnAssess2.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtOnAssess2.TextBoxExpDateFormat = null;
            this.txtOnAssess2.ToolTipOnFocus = null;
            this.txtOnAssess2.ValidValue = null;
            this.txtOnAssess2.WordWrap = true;
            // 
            // txtOnAssess1
            // 
            this.txtOnAssess1.AddEndOfList = false;
            this.txtOnAssess1.ColumnIndex = 0;
            this.txtOnAssess1.ColumnName = null;
            this.txtOnAssess1.ControlInGrid = false;
            this.txtOnAssess1.DoNotClearListViewItems = false;
            this.txtOnAssess1.Enabled = false;
            this.txtOnAssess1.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtOnAssess1.HideSelection = true;
            this.txtOnAssess1.IsAllowNegativeValue = false;
            this.txtOnAssess1.IsBooleanValue = true;
            this.txtOnAssess1.IsDate = false;
            this.txtOnAssess1.IsDeal = false;
            this.txtOnAssess1.IsDrCr = false;
            this.txtOnAssess1.IsEmailField = false;
            this.txtOnAssess1.IsExpDate = false;
            this.txtOnAssess1.IsFirstObject = false;
            this.txtOnAssess1.IsNotValidateFinancialYear = false;
            this.txtOnAssess1.IsNumericOnlyField = false;
            this.txtOnAssess1.IsSpecialCharsNotAllowed = false;
            this.txtOnAssess1.IsURLField = false;
            this.txtOnAssess1.IsValidControl = false;
            this.txtOnAssess1.KeepListVisible = false;
            this.txtOnAssess1.Label = "A/c Name";
            this.txtOnAssess1.ListDataHeaders = null;
            this.txtOnAssess1.ListDataIdField = null;
            this.txtOnAssess1.ListDataRows = null;
            this.txtOnAssess1.ListviewControl = null;
            this.txtOnAssess1.ListviewControlHeight = 0;
            this.txtOnAssess1.ListviewControlWidth = 0;
            this.txtOnAssess1.ListviewOnFocus = false;
            this.txtOnAssess1.Location = new System.Drawing.Point(10, 11);
            this.txtOnAssess1.MaxLength = 32767;
            this.txtOnAssess1.Name = "txtOnAssess1";
            this.txtOnAssess1.NextFocusControl = null;
            this.txtOnAssess1.NoProperCasing = false;
            this.txtOnAssess1.ParentGrid = null;
            this.txtOnAssess1.PasswordChar = '\0';
            this.txtOnAssess1.PutCursorToEndOnfocus = false;
            this.txtOnAssess1.ReadOnly = false;
            this.txtOnAssess1.ReplacementValueOfSpaceKey = null;
            this.txtOnAssess1.RequiredField = false;
            this.txtOnAssess1.SearchByCode = false;
            this.txtOnAssess1.SearchCode = null;
            this.txtOnAssess1.SelectedId = null;
            this.txtOnAssess1.SelectionLength = 0;
            this.txtOnAssess1.SelectionStart = 0;
            this.txtOnAssess1.ShowLabel = false;
            this.txtOnAssess1.ShowListviewActualSize = false;
            this.txtOnAssess1.Size = new System.Drawing.Size(110, 18);
            this.txtOnAssess1.StopEnterKey = false;
            this.txtOnAssess1.SupressValidation = false;
            this.txtOnAssess1.TabIndex = 0;
            this.txtOnAssess1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtOnAssess1.TextBoxBoolean = false;
            this.txtOnAssess1.TextBoxDate = null;
            this.txtOnAssess1.TextBoxDecimal = 0M;
            this.txtOnAssess1.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtOnAssess1.TextBoxExpDateFormat = null;
            this.txtOnAssess1.ToolTipOnFocus = null;
            this.txtOnAssess1.ValidValue = null;
            this.txtOnAssess1.WordWrap = true;
            // 
            // txtValue2
            // 
            this.txtValue2.AddEndOfList = false;
            this.txtValue2.ColumnIndex = 0;
            this.txtValue2.ColumnName = null;
            this.txtValue2.ControlInGrid = false;
            this.txtValue2.DoNotClearListViewItems = false;
            this.txtValue2.Enabled = false;
            this.txtValue2.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtValue2.HideSelection = true;
            this.txtValue2.IsAllowNegativeValue = false;
            this.txtValue2.IsBooleanValue = false;
            this.txtValue2.IsDate = false;
            this.txtValue2.IsDeal = false;
            this.txtValue2.IsDrCr = false;
            this.txtValue2.IsEmailField = false;
            this.txtValue2.IsExpDate = false;
            this.txtValue2.IsFirstObject = false;
            this.txtValue2.IsNotValidateFinancialYear = false;
            this.txtValue2.IsNumericOnlyField = true;
            this.txtValue2.IsSpecialCharsNotAllowed = false;
            this.txtValue2.IsURLField = false;
            this.txtValue2.IsValidControl = false;
            this.txtValue2.KeepListVisible = false;
            this.txtValue2.Label = "Input";
            this.txtValue2.ListDataHeaders = null;
            this.txtValue2.ListDataIdField = null;
            this.txtValue2.ListDataRows = null;
            this.txtValue2.ListviewControl = null;
            this.txtValue2.ListviewControlHeight = 0;
            this.txtValue2.ListviewControlWidth = 0;
            this.txtValue2.ListviewOnFocus = false;
            this.txtValue2.Location = new System.Drawing.Point(428, 35);
            this.txtValue2.MaxLength = 14;
            this.txtValue2.Name = "txtValue2";
            this.txtValue2.NextFocusControl = null;
            this.txtValue2.NoProperCasing = false;
            this.txtValue2.ParentGrid = null;
            this.txtValue2.PasswordChar = '\0';
            this.txtValue2.PutCursorToEndOnfocus = false;
            this.txtValue2.ReadOnly = false;
            this.txtValue2.ReplacementValueOfSpaceKey = null;
            this.txtValue2.RequiredField = true;
            this.txtValue2.SearchByCode = false;
            this.txtValue2.SearchCode = null;
            this.txtValue2.SelectedId = null;
            this.txtValue2.SelectionLength = 0;
            this.txtValue2.SelectionStart = 0;
            this.txtValue2.ShowLabel = false;
            this.txtValue2.ShowListviewActualSize = false;
            this.txtValue2.Size = new System.Drawing.Size(93, 18);
            this.txtValue2.StopEnterKey = false;
            this.txtValue2.SupressValidation = false;
            this.txtValue2.TabIndex = 7;
            this.txtValue2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtValue2.TextBoxBoolean = false;
            this.txtValue2.TextBoxDate = null;
            this.txtValue2.TextBoxDecimal = 0M;
            this.txtValue2.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtValue2.TextBoxExpDateFormat = null;
            this.txtValue2.ToolTipOnFocus = null;
            this.txtValue2.ValidValue = null;
            this.txtValue2.WordWrap = true;
            // 
            // txtPercentage2
            // 
            this.txtPercentage2.AddEndOfList = false;
            this.txtPercentage2.ColumnIndex = 0;
            this.txtPercentage2.ColumnName = null;
            this.txtPercentage2.ControlInGrid = false;
            this.txtPercentage2.DoNotClearListViewItems = false;
            this.txtPercentage2.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtPercentage2.HideSelection = true;
            this.txtPercentage2.IsAllowNegativeValue = false;
            this.txtPercentage2.IsBooleanValue = false;
            this.txtPercentage2.IsDate = false;
            this.txtPercentage2.IsDeal = false;
            this.txtPercentage2.IsDrCr = false;
            this.txtPercentage2.IsEmailField = false;
            this.txtPercentage2.IsExpDate = false;
            this.txtPercentage2.IsFirstObject = false;
            this.txtPercentage2.IsNotValidateFinancialYear = false;
            this.txtPercentage2.IsNumericOnlyField = true;
            this.txtPercentage2.IsSpecialCharsNotAllowed = false;
            this.txtPercentage2.IsURLField = false;
            this.txtPercentage2.IsValidControl = false;
            this.txtPercentage2.KeepListVisible = false;
            this.txtPercentage2.Label = "Input";
            this.txtPercentage2.ListDataHeaders = null;
            this.txtPercentage2.ListDataIdField = null;
            this.txtPercentage2.ListDataRows = null;
            this.txtPercentage2.ListviewControl = null;
            this.txtPercentage2.ListviewControlHeight = 0;
            this.txtPercentage2.ListviewControlWidth = 0;
            this.txtPercentage2.ListviewOnFocus = false;
            this.txtPercentage2.Location = new System.Drawing.Point(358, 35);
            this.txtPercentage2.MaxLength = 14;
            this.txtPercentage2.Name = "txtPercentage2";
            this.txtPercentage2.NextFocusControl = null;
            this.txtPercentage2.NoProperCasing = false;
            this.txtPercentage2.ParentGrid = null;
            this.txtPercentage2.PasswordChar = '\0';
            this.txtPercentage2.PutCursorToEndOnfocus = false;
            this.txtPercentage2.ReadOnly = false;
            this.txtPercentage2.ReplacementValueOfSpaceKey = null;
            this.txtPercentage2.RequiredField = true;
            this.txtPercentage2.SearchByCode = false;
            this.txtPercentage2.SearchCode = null;
            this.txtPercentage2.SelectedId = null;
            this.txtPercentage2.SelectionLength = 0;
            this.txtPercentage2.SelectionStart = 0;
            this.txtPercentage2.ShowLabel = false;
            this.txtPercentage2.ShowListviewActualSize = false;
            this.txtPercentage2.Size = new System.Drawing.Size(62, 18);
            this.txtPercentage2.StopEnterKey = false;
            this.txtPercentage2.SupressValidation = false;
            this.txtPercentage2.TabIndex = 6;
            this.txtPercentage2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPercentage2.TextBoxBoolean = false;
            this.txtPercentage2.TextBoxDate = null;
            this.txtPercentage2.TextBoxDecimal = 0M;
            this.txtPercentage2.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtPercentage2.TextBoxExpDateFormat = null;
            this.txtPercentage2.ToolTipOnFocus = null;
            this.txtPercentage2.ValidValue = null;
            this.txtPercentage2.WordWrap = true;
            // 
            // txtTaxDiscName2
            // 
            this.txtTaxDiscName2.AddEndOfList = false;
            this.txtTaxDiscName2.ColumnIndex = 0;
            this.txtTaxDiscName2.ColumnName = null;
            this.txtTaxDiscName2.ControlInGrid = false;
            this.txtTaxDiscName2.DoNotClearListViewItems = false;
            this.txtTaxDiscName2.Enabled = false;
            this.txtTaxDiscName2.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtTaxDiscName2.HideSelection = true;
            this.txtTaxDiscName2.IsAllowNegativeValue = false;
            this.txtTaxDiscName2.IsBooleanValue = false;
            this.txtTaxDiscName2.IsDate = false;
            this.txtTaxDiscName2.IsDeal = false;
            this.txtTaxDiscName2.IsDrCr = false;
            this.txtTaxDiscName2.IsEmailField = false;
            this.txtTaxDiscName2.IsExpDate = false;
            this.txtTaxDiscName2.IsFirstObject = false;
            this.txtTaxDiscName2.IsNotValidateFinancialYear = false;
            this.txtTaxDiscName2.IsNumericOnlyField = false;
            this.txtTaxDiscName2.IsSpecialCharsNotAllowed = false;
            this.txtTaxDiscName2.IsURLField = false;
            this.txtTaxDiscName2.IsValidControl = false;
            this.txtTaxDiscName2.KeepListVisible = false;
            this.txtTaxDiscName2.Label = "A/c Name";
            this.txtTaxDiscName2.ListDataHeaders = null;
            this.txtTaxDiscName2.ListDataIdField = null;
            this.txtTaxDiscName2.ListDataRows = null;
            this.txtTaxDiscName2.ListviewControl = null;
            this.txtTaxDiscName2.ListviewControlHeight = 0;
            this.txtTaxDiscName2.ListviewControlWidth = 0;
            this.txtTaxDiscName2.ListviewOnFocus = false;
            this.txtTaxDiscName2.Location = new System.Drawing.Point(130, 35);
            this.txtTaxDiscName2.MaxLength = 32767;
            this.txtTaxDiscName2.Name = "txtTaxDiscName2";
            this.txtTaxDiscName2.NextFocusControl = null;
            this.txtTaxDiscName2.NoProperCasing = false;
            this.txtTaxDiscName2.ParentGrid = null;
            this.txtTaxDiscName2.PasswordChar = '\0';
            this.txtTaxDiscName2.PutCursorToEndOnfocus = false;
            this.txtTaxDiscName2.ReadOnly = false;
            this.txtTaxDiscName2.ReplacementValueOfSpaceKey = null;
            this.txtTaxDiscName2.RequiredField = false;
            this.txtTaxDiscName2.SearchByCode = false;
            this.txtTaxDiscName2.SearchCode = null;
            this.txtTaxDiscName2.SelectedId = null;
            this.txtTaxDiscName2.SelectionLength = 0;
            this.txtTaxDiscName2.SelectionStart = 0;
            this.txtTaxDiscName2.ShowLabel = false;
            this.txtTaxDiscName2.ShowListviewActualSize = false;
            this.txtTaxDiscName2.Size = new System.Drawing.Size(221, 18);
            this.txtTaxDiscName2.StopEnterKey = false;
            this.txtTaxDiscName2.SupressValidation = false;
            this.txtTaxDiscName2.TabIndex = 5;
            this.txtTaxDiscName2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTaxDiscName2.TextBoxBoolean = false;
            this.txtTaxDiscName2.TextBoxDate = null;
            this.txtTaxDiscName2.TextBoxDecimal = 0M;
            this.txtTaxDiscName2.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtTaxDiscName2.TextBoxExpDateFormat = null;
            this.txtTaxDiscName2.ToolTipOnFocus = null;
            this.txtTaxDiscName2.ValidValue = null;
            this.txtTaxDiscName2.WordWrap = true;
            // 
            // txtValue1
            // 
            this.txtValue1.AddEndOfList = false;
            this.txtValue1.ColumnIndex = 0;
            this.txtValue1.ColumnName = null;
            this.txtValue1.ControlInGrid = false;
            this.txtValue1.DoNotClearListViewItems = false;
            this.txtValue1.Enabled = false;
            this.txtValue1.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtValue1.HideSelection = true;
            this.txtValue1.IsAllowNegativeValue = false;
            this.txtValue1.IsBooleanValue = false;
            this.txtValue1.IsDate = false;
            this.txtValue1.IsDeal = false;
            this.txtValue1.IsDrCr = false;
            this.txtValue1.IsEmailField = false;
            this.txtValue1.IsExpDate = false;
            this.txtValue1.IsFirstObject = false;
            this.txtValue1.IsNotValidateFinancialYear = false;
            this.txtValue1.IsNumericOnlyField = true;
            this.txtValue1.IsSpecialCharsNotAllowed = false;
            this.txtValue1.IsURLField = false;
            this.txtValue1.IsValidControl = false;
            this.txtValue1.KeepListVisible = false;
            this.txtValue1.Label = "Input";
            this.txtValue1.ListDataHeaders = null;
            this.txtValue1.ListDataIdField = null;
            this.txtValue1.ListDataRows = null;
            this.txtValue1.ListviewControl = null;
            this.txtValue1.ListviewControlHeight = 0;
            this.txtValue1.ListviewControlWidth = 0;
            this.txtValue1.ListviewOnFocus = false;
            this.txtValue1.Location = new System.Drawing.Point(428, 11);
            this.txtValue1.MaxLength = 14;
            this.txtValue1.Name = "txtValue1";
            this.txtValue1.NextFocusControl = null;
            this.txtValue1.NoProperCasing = false;
            this.txtValue1.ParentGrid = null;
            this.txtValue1.PasswordChar = '\0';
            this.txtValue1.PutCursorToEndOnfocus = false;
            this.txtValue1.ReadOnly = false;
            this.txtValue1.ReplacementValueOfSpaceKey = null;
            this.txtValue1.RequiredField = true;
            this.txtValue1.SearchByCode = false;
            this.txtValue1.SearchCode = null;
            this.txtValue1.SelectedId = null;
            this.txtValue1.SelectionLength = 0;
            this.txtValue1.SelectionStart = 0;
            this.txtValue1.ShowLabel = false;
            this.txtValue1.ShowListviewActualSize = false;
            this.txtValue1.Size = new System.Drawing.Size(93, 18);
            this.txtValue1.StopEnterKey = false;
            this.txtValue1.SupressValidation = false;
            this.txtValue1.TabIndex = 3;
            this.txtValue1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtValue1.TextBoxBoolean = false;
            this.txtValue1.TextBoxDate = null;
            this.txtValue1.TextBoxDecimal = 0M;
            this.txtValue1.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtValue1.TextBoxExpDateFormat = null;
            this.txtValue1.ToolTipOnFocus = null;
            this.txtValue1.ValidValue = null;
            this.txtValue1.WordWrap = true;
            // 
            // txtPercentage1
            // 
            this.txtPercentage1.AddEndOfList = false;
            this.txtPercentage1.ColumnIndex = 0;
            this.txtPercentage1.ColumnName = null;
            this.txtPercentage1.ControlInGrid = false;
            this.txtPercentage1.DoNotClearListViewItems = false;
            this.txtPercentage1.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtPercentage1.HideSelection = true;
            this.txtPercentage1.IsAllowNegativeValue = false;
            this.txtPercentage1.IsBooleanValue = false;
            this.txtPercentage1.IsDate = false;
            this.txtPercentage1.IsDeal = false;
            this.txtPercentage1.IsDrCr = false;
            this.txtPercentage1.IsEmailField = false;
            this.txtPercentage1.IsExpDate = false;
            this.txtPercentage1.IsFirstObject = false;
            this.txtPercentage1.IsNotValidateFinancialYear = false;
            this.txtPercentage1.IsNumericOnlyField = true;
            this.txtPercentage1.IsSpecialCharsNotAllowed = false;
            this.txtPercentage1.IsURLField = false;
            this.txtPercentage1.IsValidControl = false;
            this.txtPercentage1.KeepListVisible = false;
            this.txtPercentage1.Label = "Input";
            this.txtPercentage1.ListDataHeaders = null;
            this.txtPercentage1.ListDataIdField = null;
            this.txtPercentage1.ListDataRows = null;
            this.txtPercentage1.ListviewControl = null;
            this.txtPercentage1.ListviewControlHeight = 0;
            this.txtPercentage1.ListviewControlWidth = 0;
            this.txtPercentage1.ListviewOnFocus = false;
            this.txtPercentage1.Location = new System.Drawing.Point(358, 11);
            this.txtPercentage1.MaxLength = 14;
            this.txtPercentage1.Name = "txtPercentage1";
            this.txtPercentage1.NextFocusControl = null;
            this.txtPercentage1.NoProperCasing = false;
            this.txtPercentage1.ParentGrid = null;
            this.txtPercentage1.PasswordChar = '\0';
            this.txtPercentage1.PutCursorToEndOnfocus = false;
            this.txtPercentage1.ReadOnly = false;
            this.txtPercentage1.ReplacementValueOfSpaceKey = null;
            this.txtPercentage1.RequiredField = true;
            this.txtPercentage1.SearchByCode = false;
            this.txtPercentage1.SearchCode = null;
            this.txtPercentage1.SelectedId = null;
            this.txtPercentage1.SelectionLength = 0;
            this.txtPercentage1.SelectionStart = 0;
            this.txtPercentage1.ShowLabel = false;
            this.txtPercentage1.ShowListviewActualSize = false;
            this.txtPercentage1.Size = new System.Drawing.Size(62, 18);
            this.txtPercentage1.StopEnterKey = false;
            this.txtPercentage1.SupressValidation = false;
            this.txtPercentage1.TabIndex = 2;
            this.txtPercentage1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPercentage1.TextBoxBoolean = false;
            this.txtPercentage1.TextBoxDate = null;
            this.txtPercentage1.TextBoxDecimal = 0M;
            this.txtPercentage1.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtPercentage1.TextBoxExpDateFormat = null;
            this.txtPercentage1.ToolTipOnFocus = null;
            this.txtPercentage1.ValidValue = null;
            this.txtPercentage1.WordWrap = true;
            // 
            // txtTaxDiscName1
            // 
            this.txtTaxDiscName1.AddEndOfList = false;
            this.txtTaxDiscName1.ColumnIndex = 0;
            this.txtTaxDiscName1.ColumnName = null;
            this.txtTaxDiscName1.ControlInGrid = false;
            this.txtTaxDiscName1.DoNotClearListViewItems = false;
            this.txtTaxDiscName1.Enabled = false;
            this.txtTaxDiscName1.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtTaxDiscName1.HideSelection = true;
            this.txtTaxDiscName1.IsAllowNegativeValue = false;
            this.txtTaxDiscName1.IsBooleanValue = false;
            this.txtTaxDiscName1.IsDate = false;
            this.txtTaxDiscName1.IsDeal = false;
            this.txtTaxDiscName1.IsDrCr = false;
            this.txtTaxDiscName1.IsEmailField = false;
            this.txtTaxDiscName1.IsExpDate = false;
            this.txtTaxDiscName1.IsFirstObject = false;
            this.txtTaxDiscName1.IsNotValidateFinancialYear = false;
            this.txtTaxDiscName1.IsNumericOnlyField = false;
            this.txtTaxDiscName1.IsSpecialCharsNotAllowed = false;
            this.txtTaxDiscName1.IsURLField = false;
            this.txtTaxDiscName1.IsValidControl = false;
            this.txtTaxDiscName1.KeepListVisible = false;
            this.txtTaxDiscName1.Label = "A/c Name";
            this.txtTaxDiscName1.ListDataHeaders = null;
            this.txtTaxDiscName1.ListDataIdField = null;
            this.txtTaxDiscName1.ListDataRows = null;
            this.txtTaxDiscName1.ListviewControl = null;
            this.txtTaxDiscName1.ListviewControlHeight = 0;
            this.txtTaxDiscName1.ListviewControlWidth = 0;
            this.txtTaxDiscName1.ListviewOnFocus = false;
            this.txtTaxDiscName1.Location = new System.Drawing.Point(130, 11);
            this.txtTaxDiscName1.MaxLength = 32767;
            this.txtTaxDiscName1.Name = "txtTaxDiscName1";
            this.txtTaxDiscName1.NextFocusControl = null;
            this.txtTaxDiscName1.NoProperCasing = false;
            this.txtTaxDiscName1.ParentGrid = null;
            this.txtTaxDiscName1.PasswordChar = '\0';
            this.txtTaxDiscName1.PutCursorToEndOnfocus = false;
            this.txtTaxDiscName1.ReadOnly = false;
            this.txtTaxDiscName1.ReplacementValueOfSpaceKey = null;
            this.txtTaxDiscName1.RequiredField = false;
            this.txtTaxDiscName1.SearchByCode = false;
            this.txtTaxDiscName1.SearchCode = null;
            this.txtTaxDiscName1.SelectedId = null;
            this.txtTaxDiscName1.SelectionLength = 0;
            this.txtTaxDiscName1.SelectionStart = 0;
            this.txtTaxDiscName1.ShowLabel = false;
            this.txtTaxDiscName1.ShowListviewActualSize = false;
            this.txtTaxDiscName1.Size = new System.Drawing.Size(221, 18);
            this.txtTaxDiscName1.StopEnterKey = false;
            this.txtTaxDiscName1.SupressValidation = false;
            this.txtTaxDiscName1.TabIndex = 1;
            this.txtTaxDiscName1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTaxDiscName1.TextBoxBoolean = false;
            this.txtTaxDiscName1.TextBoxDate = null;
            this.txtTaxDiscName1.TextBoxDecimal = 0M;
            this.txtTaxDiscName1.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtTaxDiscName1.TextBoxExpDateFormat = null;
            this.txtTaxDiscName1.ToolTipOnFocus = null;
            this.txtTaxDiscName1.ValidValue = null;
            this.txtTaxDiscName1.WordWrap = true;
            // 
            // pnlTotal
            // 
            this.pnlTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTotal.Controls.Add(this.hintLabel1);
            this.pnlTotal.Controls.Add(this.lblBillAmount);
            this.pnlTotal.Controls.Add(this.boldLabel5);
            this.pnlTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTotal.Location = new System.Drawing.Point(0, 127);
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(637, 33);
            this.pnlTotal.TabIndex = 2;
            // 
            // lblBillAmount
            // 
            this.lblBillAmount.AutoSize = true;
            this.lblBillAmount.Location = new System.Drawing.Point(541, 10);
            this.lblBillAmount.Name = "lblBillAmount";
            this.lblBillAmount.Size = new System.Drawing.Size(28, 13);
            this.lblBillAmount.TabIndex = 14;
            this.lblBillAmount.Text = "0.00";
            // 
            // boldLabel5
            // 
            this.boldLabel5.AutoSize = true;
            this.boldLabel5.Location = new System.Drawing.Point(388, 10);
            this.boldLabel5.Name = "boldLabel5";
            this.boldLabel5.Size = new System.Drawing.Size(31, 13);
            this.boldLabel5.TabIndex = 12;
            this.boldLabel5.Text = "Total";
            this.boldLabel5.Click += new System.EventHandler(this.boldLabel5_Click);
            // 
            // normalPanel1
            // 
            this.normalPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel1.Controls.Add(this.boldLabel6);
            this.normalPanel1.Controls.Add(this.lblBillPrevAssessAmount);
            this.normalPanel1.Controls.Add(this.boldLabel4);
            this.normalPanel1.Controls.Add(this.boldLabel3);
            this.normalPanel1.Controls.Add(this.boldLabel2);
            this.normalPanel1.Controls.Add(this.boldLabel1);
            this.normalPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanel1.Location = new System.Drawing.Point(0, 0);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new System.Drawing.Size(637, 50);
            this.normalPanel1.TabIndex = 4;
            // 
            // boldLabel6
            // 
            this.boldLabel6.AutoSize = true;
            this.boldLabel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.boldLabel6.Location = new System.Drawing.Point(4, 3);
            this.boldLabel6.Name = "boldLabel6";
            this.boldLabel6.Size = new System.Drawing.Size(153, 15);
            this.boldLabel6.TabIndex = 14;
            this.boldLabel6.Text = "Discount and Tax On Bill Total";
            this.boldLabel6.Click += new System.EventHandler(this.boldLabel6_Click);
            // 
            // lblBillPrevAssessAmount
            // 
            this.lblBillPrevAssessAmount.AutoSize = true;
            this.lblBillPrevAssessAmount.Location = new System.Drawing.Point(541, 31);
            this.lblBillPrevAssessAmount.Name = "lblBillPrevAssessAmount";
            this.lblBillPrevAssessAmount.Size = new System.Drawing.Size(28, 13);
            this.lblBillPrevAssessAmount.TabIndex = 13;
            this.lblBillPrevAssessAmount.Text = "0.00";
            // 
            // boldLabel4
            // 
            this.boldLabel4.AutoSize = true;
            this.boldLabel4.Location = new System.Drawing.Point(443, 31);
            this.boldLabel4.Name = "boldLabel4";
            this.boldLabel4.Size = new System.Drawing.Size(34, 13);
            this.boldLabel4.TabIndex = 11;
            this.boldLabel4.Text = "Value";
            // 
            // boldLabel3
            // 
            this.boldLabel3.AutoSize = true;
            this.boldLabel3.Location = new System.Drawing.Point(374, 31);
            this.boldLabel3.Name = "boldLabel3";
            this.boldLabel3.Size = new System.Drawing.Size(15, 13);
            this.boldLabel3.TabIndex = 10;
            this.boldLabel3.Text = "%";
            // 
            // boldLabel2
            // 
            this.boldLabel2.AutoSize = true;
            this.boldLabel2.Location = new System.Drawing.Point(136, 31);
            this.boldLabel2.Name = "boldLabel2";
            this.boldLabel2.Size = new System.Drawing.Size(108, 13);
            this.boldLabel2.TabIndex = 9;
            this.boldLabel2.Text = "Discount (D) /Tax (T)";
            // 
            // boldLabel1
            // 
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Location = new System.Drawing.Point(3, 31);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Size = new System.Drawing.Size(113, 13);
            this.boldLabel1.TabIndex = 8;
            this.boldLabel1.Text = "On Assess Value(Y/N)";
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new System.Drawing.Point(3, 10);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(188, 13);
            this.hintLabel1.TabIndex = 15;
            this.hintLabel1.Text = "press:: escape to close || enter to save";
            // 
            // ctlDiscTaxOnBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.normalPanel1);
            this.Controls.Add(this.pnlTotal);
            this.Name = "ctlDiscTaxOnBill";
            this.Size = new System.Drawing.Size(637, 160);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.pnlTotal, 0);
            this.Controls.SetChildIndex(this.normalPanel1, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlTotal.ResumeLayout(false);
            this.pnlTotal.PerformLayout();
            this.normalPanel1.ResumeLayout(false);
            this.normalPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.ctlGistTextBox txtValue2;
        private RenneLia.CustomControls.ctlGistTextBox txtPercentage2;
        private RenneLia.CustomControls.ctlGistTextBox txtTaxDiscName2;
        private RenneLia.CustomControls.ctlGistTextBox txtValue1;
        private RenneLia.CustomControls.ctlGistTextBox txtPercentage1;
        private RenneLia.CustomControls.ctlGistTextBox txtTaxDiscName1;
        private RenneLia.CustomControls.NormalPanel pnlTotal;
        private RenneLia.CustomControls.ctlGistTextBox txtOnAssess1;
        private RenneLia.CustomControls.ctlGistTextBox txtOnAssess2;
        private RenneLia.CustomControls.NormalPanel normalPanel1;
        private RenneLia.CustomControls.BoldLabel boldLabel2;
        private RenneLia.CustomControls.BoldLabel boldLabel1;
        private RenneLia.CustomControls.BoldLabel boldLabel4;
        private RenneLia.CustomControls.BoldLabel boldLabel3;
        private RenneLia.CustomControls.BoldLabel lblBillAmount2;
        private RenneLia.CustomControls.BoldLabel lblBillAmount1;
        private RenneLia.CustomControls.BoldLabel boldLabel5;
        private RenneLia.CustomControls.BoldLabel lblBillAmount;
        private RenneLia.CustomControls.BoldLabel lblBillPrevAssessAmount;
        private RenneLia.CustomControls.BoldLabel boldLabel6;
        private RenneLia.CustomControls.HintLabel hintLabel1;
    }
}
