namespace RenneLia.Business{
	partial class frmBusinessConfig{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing){
			if(disposing && (components != null)){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent(){
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBusinessConfig));
			this.txtBusinessName = new RenneLia.CustomControls.ctlGistTextBox();
			this.txtMultipleGodowns = new RenneLia.CustomControls.ctlGistTextBox();
			this.txtRacks = new RenneLia.CustomControls.ctlGistTextBox();
			this.txtMultipleDiscounts = new RenneLia.CustomControls.ctlGistTextBox();
			this.txtBarCode = new RenneLia.CustomControls.ctlGistTextBox();
			this.txtPOS = new RenneLia.CustomControls.ctlGistTextBox();
			this.txtDateFormat = new RenneLia.CustomControls.ctlGistTextBox();
			this.txtEnableExcise = new RenneLia.CustomControls.ctlGistTextBox();
			this.txtSalesMan = new RenneLia.CustomControls.ctlGistTextBox();
			this.btnSave = new RenneLia.CustomControls.SaveButton();
			this.txtMantainInventory = new RenneLia.CustomControls.ctlGistTextBox();
			this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
			this.hintLabel2 = new RenneLia.CustomControls.HintLabel();
			this.hintLabel3 = new RenneLia.CustomControls.HintLabel();
			this.hintLabel4 = new RenneLia.CustomControls.HintLabel();
			this.hintLabel5 = new RenneLia.CustomControls.HintLabel();
			this.hintLabel6 = new RenneLia.CustomControls.HintLabel();
			this.hintLabel7 = new RenneLia.CustomControls.HintLabel();
			this.pnlInventoryOptions = new RenneLia.CustomControls.NormalPanel();
			this.hintLabel18 = new RenneLia.CustomControls.HintLabel();
			this.hintLabel21 = new RenneLia.CustomControls.HintLabel();
			this.txtIsTax2InAmount = new RenneLia.CustomControls.ctlGistTextBox();
			this.hintLabel11 = new RenneLia.CustomControls.HintLabel();
			this.txtShowOrder = new RenneLia.CustomControls.ctlGistTextBox();
			this.hintLabel17 = new RenneLia.CustomControls.HintLabel();
			this.txtAutoSave = new RenneLia.CustomControls.ctlGistTextBox();
			this.hintLabel13 = new RenneLia.CustomControls.HintLabel();
			this.txtEnableScheme = new RenneLia.CustomControls.ctlGistTextBox();
			this.txtQuantityDecimalPlaces = new RenneLia.CustomControls.ctlGistTextBox();
			this.hintLabel16 = new RenneLia.CustomControls.HintLabel();
			this.hintLabel12 = new RenneLia.CustomControls.HintLabel();
			this.txtEnableServiceModule = new RenneLia.CustomControls.ctlGistTextBox();
			this.txtShowMRP = new RenneLia.CustomControls.ctlGistTextBox();
			this.btnClose = new RenneLia.CustomControls.CloseButton();
			this.hintLabel8 = new RenneLia.CustomControls.HintLabel();
			this.hintLabel9 = new RenneLia.CustomControls.HintLabel();
			this.hintLabel14 = new RenneLia.CustomControls.HintLabel();
			this.txtAmountDecimalPlaces = new RenneLia.CustomControls.ctlGistTextBox();
			this.hintLabel20 = new RenneLia.CustomControls.HintLabel();
			this.txtEnableCostCenter = new RenneLia.CustomControls.ctlGistTextBox();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btnExciseDetail = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbDisplayAndHardwareConfig = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbBusinessOption = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbBusinessGSTAccounts = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbSystemDataManager = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
			this.txtCompositionApplicable = new RenneLia.CustomControls.ctlGistTextBox();
			this.hintLabel15 = new RenneLia.CustomControls.HintLabel();
			this.pnlBottom = new RenneLia.CustomControls.NormalPanel();
			this.hintLabel10 = new RenneLia.CustomControls.HintLabel();
			this.txtCustomAmountFormat = new RenneLia.CustomControls.ctlGistTextBox();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.normalPanel1 = new RenneLia.CustomControls.NormalPanel();
			this.hintLabel19 = new RenneLia.CustomControls.HintLabel();
			this.txtStrictDupicateVchValidation = new RenneLia.CustomControls.ctlGistTextBox();
			this.normalPanelFooter.SuspendLayout();
			this.pnlInventoryOptions.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.pnlBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.normalPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// normalPanelFooter
			// 
			this.normalPanelFooter.Controls.Add(this.toolStrip1);
			this.normalPanelFooter.Location = new System.Drawing.Point(0, 630);
			this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.normalPanelFooter.Size = new System.Drawing.Size(1863, 32);
			this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
			// 
			// lblHelp
			// 
			this.lblHelp.Location = new System.Drawing.Point(1226, 0);
			this.lblHelp.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
			this.lblHelp.Size = new System.Drawing.Size(76, 24);
			// 
			// txtBusinessName
			// 
			this.txtBusinessName.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtBusinessName.AddEndOfList = false;
			this.txtBusinessName.ColumnIndex = 0;
			this.txtBusinessName.ColumnName = null;
			this.txtBusinessName.ControlInGrid = false;
			this.txtBusinessName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtBusinessName.DoNotClearListViewItems = false;
			this.txtBusinessName.Enabled = false;
			this.txtBusinessName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtBusinessName.HideSelection = true;
			this.txtBusinessName.IsAllowNegativeValue = false;
			this.txtBusinessName.IsBooleanValue = false;
			this.txtBusinessName.IsDate = false;
			this.txtBusinessName.IsDeal = false;
			this.txtBusinessName.IsDrCr = false;
			this.txtBusinessName.IsEmailField = false;
			this.txtBusinessName.IsExpDate = false;
			this.txtBusinessName.IsFirstObject = false;
			this.txtBusinessName.IsNotValidateFinancialYear = false;
			this.txtBusinessName.IsNumericOnlyField = false;
			this.txtBusinessName.IsSpecialCharsNotAllowed = false;
			this.txtBusinessName.IsURLField = false;
			this.txtBusinessName.IsValidControl = false;
			this.txtBusinessName.KeepListVisible = false;
			this.txtBusinessName.Label = "Business Name";
			this.txtBusinessName.ListDataHeaders = null;
			this.txtBusinessName.ListDataIdField = null;
			this.txtBusinessName.ListDataRows = null;
			this.txtBusinessName.ListviewControl = null;
			this.txtBusinessName.ListviewControlHeight = 0;
			this.txtBusinessName.ListviewControlWidth = 0;
			this.txtBusinessName.ListviewOnFocus = false;
			this.txtBusinessName.Location = new System.Drawing.Point(0, 70);
			this.txtBusinessName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtBusinessName.MaxLength = 32767;
			this.txtBusinessName.Name = "txtBusinessName";
			this.txtBusinessName.NextFocusControl = null;
			this.txtBusinessName.NoProperCasing = false;
			this.txtBusinessName.ParentGrid = null;
			this.txtBusinessName.PasswordChar = '\0';
			this.txtBusinessName.PutCursorToEndOnfocus = false;
			this.txtBusinessName.ReadOnly = false;
			this.txtBusinessName.ReplacementValueOfSpaceKey = null;
			this.txtBusinessName.RequiredField = false;
			this.txtBusinessName.SearchByCode = false;
			this.txtBusinessName.SearchCode = null;
			this.txtBusinessName.SelectedId = null;
			this.txtBusinessName.SelectionLength = 0;
			this.txtBusinessName.SelectionStart = 0;
			this.txtBusinessName.ShowLabel = true;
			this.txtBusinessName.ShowListviewActualSize = false;
			this.txtBusinessName.Size = new System.Drawing.Size(1863, 24);
			this.txtBusinessName.StopEnterKey = false;
			this.txtBusinessName.SupressValidation = false;
			this.txtBusinessName.TabIndex = 0;
			this.txtBusinessName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtBusinessName.TextBoxBoolean = false;
			this.txtBusinessName.TextBoxDate = null;
			this.txtBusinessName.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtBusinessName.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtBusinessName.TextBoxExpDateFormat = null;
			this.txtBusinessName.ToolTipOnFocus = null;
			this.txtBusinessName.ValidValue = null;
			this.txtBusinessName.WordWrap = false;
			// 
			// txtMultipleGodowns
			// 
			this.txtMultipleGodowns.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtMultipleGodowns.AddEndOfList = false;
			this.txtMultipleGodowns.ColumnIndex = 0;
			this.txtMultipleGodowns.ColumnName = null;
			this.txtMultipleGodowns.ControlInGrid = false;
			this.txtMultipleGodowns.DoNotClearListViewItems = false;
			this.txtMultipleGodowns.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtMultipleGodowns.HideSelection = true;
			this.txtMultipleGodowns.IsAllowNegativeValue = false;
			this.txtMultipleGodowns.IsBooleanValue = true;
			this.txtMultipleGodowns.IsDate = false;
			this.txtMultipleGodowns.IsDeal = false;
			this.txtMultipleGodowns.IsDrCr = false;
			this.txtMultipleGodowns.IsEmailField = false;
			this.txtMultipleGodowns.IsExpDate = false;
			this.txtMultipleGodowns.IsFirstObject = false;
			this.txtMultipleGodowns.IsNotValidateFinancialYear = false;
			this.txtMultipleGodowns.IsNumericOnlyField = false;
			this.txtMultipleGodowns.IsSpecialCharsNotAllowed = false;
			this.txtMultipleGodowns.IsURLField = false;
			this.txtMultipleGodowns.IsValidControl = false;
			this.txtMultipleGodowns.KeepListVisible = false;
			this.txtMultipleGodowns.Label = "Multiple Godowns";
			this.txtMultipleGodowns.ListDataHeaders = null;
			this.txtMultipleGodowns.ListDataIdField = null;
			this.txtMultipleGodowns.ListDataRows = null;
			this.txtMultipleGodowns.ListviewControl = null;
			this.txtMultipleGodowns.ListviewControlHeight = 0;
			this.txtMultipleGodowns.ListviewControlWidth = 0;
			this.txtMultipleGodowns.ListviewOnFocus = false;
			this.txtMultipleGodowns.Location = new System.Drawing.Point(8, 16);
			this.txtMultipleGodowns.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtMultipleGodowns.MaxLength = 32767;
			this.txtMultipleGodowns.Name = "txtMultipleGodowns";
			this.txtMultipleGodowns.NextFocusControl = null;
			this.txtMultipleGodowns.NoProperCasing = false;
			this.txtMultipleGodowns.ParentGrid = null;
			this.txtMultipleGodowns.PasswordChar = '\0';
			this.txtMultipleGodowns.PutCursorToEndOnfocus = false;
			this.txtMultipleGodowns.ReadOnly = false;
			this.txtMultipleGodowns.ReplacementValueOfSpaceKey = null;
			this.txtMultipleGodowns.RequiredField = true;
			this.txtMultipleGodowns.SearchByCode = false;
			this.txtMultipleGodowns.SearchCode = null;
			this.txtMultipleGodowns.SelectedId = null;
			this.txtMultipleGodowns.SelectionLength = 0;
			this.txtMultipleGodowns.SelectionStart = 0;
			this.txtMultipleGodowns.ShowLabel = true;
			this.txtMultipleGodowns.ShowListviewActualSize = false;
			this.txtMultipleGodowns.Size = new System.Drawing.Size(361, 27);
			this.txtMultipleGodowns.StopEnterKey = false;
			this.txtMultipleGodowns.SupressValidation = false;
			this.txtMultipleGodowns.TabIndex = 1;
			this.txtMultipleGodowns.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtMultipleGodowns.TextBoxBoolean = false;
			this.txtMultipleGodowns.TextBoxDate = null;
			this.txtMultipleGodowns.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtMultipleGodowns.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtMultipleGodowns.TextBoxExpDateFormat = null;
			this.txtMultipleGodowns.ToolTipOnFocus = null;
			this.txtMultipleGodowns.ValidValue = null;
			this.txtMultipleGodowns.WordWrap = false;
			// 
			// txtRacks
			// 
			this.txtRacks.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtRacks.AddEndOfList = false;
			this.txtRacks.ColumnIndex = 0;
			this.txtRacks.ColumnName = null;
			this.txtRacks.ControlInGrid = false;
			this.txtRacks.DoNotClearListViewItems = false;
			this.txtRacks.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtRacks.HideSelection = true;
			this.txtRacks.IsAllowNegativeValue = false;
			this.txtRacks.IsBooleanValue = true;
			this.txtRacks.IsDate = false;
			this.txtRacks.IsDeal = false;
			this.txtRacks.IsDrCr = false;
			this.txtRacks.IsEmailField = false;
			this.txtRacks.IsExpDate = false;
			this.txtRacks.IsFirstObject = false;
			this.txtRacks.IsNotValidateFinancialYear = false;
			this.txtRacks.IsNumericOnlyField = false;
			this.txtRacks.IsSpecialCharsNotAllowed = false;
			this.txtRacks.IsURLField = false;
			this.txtRacks.IsValidControl = false;
			this.txtRacks.KeepListVisible = false;
			this.txtRacks.Label = "Rack";
			this.txtRacks.ListDataHeaders = null;
			this.txtRacks.ListDataIdField = null;
			this.txtRacks.ListDataRows = null;
			this.txtRacks.ListviewControl = null;
			this.txtRacks.ListviewControlHeight = 0;
			this.txtRacks.ListviewControlWidth = 0;
			this.txtRacks.ListviewOnFocus = false;
			this.txtRacks.Location = new System.Drawing.Point(8, 49);
			this.txtRacks.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtRacks.MaxLength = 32767;
			this.txtRacks.Name = "txtRacks";
			this.txtRacks.NextFocusControl = null;
			this.txtRacks.NoProperCasing = false;
			this.txtRacks.ParentGrid = null;
			this.txtRacks.PasswordChar = '\0';
			this.txtRacks.PutCursorToEndOnfocus = false;
			this.txtRacks.ReadOnly = false;
			this.txtRacks.ReplacementValueOfSpaceKey = null;
			this.txtRacks.RequiredField = true;
			this.txtRacks.SearchByCode = false;
			this.txtRacks.SearchCode = null;
			this.txtRacks.SelectedId = null;
			this.txtRacks.SelectionLength = 0;
			this.txtRacks.SelectionStart = 0;
			this.txtRacks.ShowLabel = true;
			this.txtRacks.ShowListviewActualSize = false;
			this.txtRacks.Size = new System.Drawing.Size(361, 27);
			this.txtRacks.StopEnterKey = false;
			this.txtRacks.SupressValidation = false;
			this.txtRacks.TabIndex = 2;
			this.txtRacks.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtRacks.TextBoxBoolean = false;
			this.txtRacks.TextBoxDate = null;
			this.txtRacks.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtRacks.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtRacks.TextBoxExpDateFormat = null;
			this.txtRacks.ToolTipOnFocus = null;
			this.txtRacks.ValidValue = null;
			this.txtRacks.WordWrap = false;
			// 
			// txtMultipleDiscounts
			// 
			this.txtMultipleDiscounts.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtMultipleDiscounts.AddEndOfList = false;
			this.txtMultipleDiscounts.ColumnIndex = 0;
			this.txtMultipleDiscounts.ColumnName = null;
			this.txtMultipleDiscounts.ControlInGrid = false;
			this.txtMultipleDiscounts.DoNotClearListViewItems = false;
			this.txtMultipleDiscounts.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtMultipleDiscounts.HideSelection = true;
			this.txtMultipleDiscounts.IsAllowNegativeValue = false;
			this.txtMultipleDiscounts.IsBooleanValue = true;
			this.txtMultipleDiscounts.IsDate = false;
			this.txtMultipleDiscounts.IsDeal = false;
			this.txtMultipleDiscounts.IsDrCr = false;
			this.txtMultipleDiscounts.IsEmailField = false;
			this.txtMultipleDiscounts.IsExpDate = false;
			this.txtMultipleDiscounts.IsFirstObject = false;
			this.txtMultipleDiscounts.IsNotValidateFinancialYear = false;
			this.txtMultipleDiscounts.IsNumericOnlyField = false;
			this.txtMultipleDiscounts.IsSpecialCharsNotAllowed = false;
			this.txtMultipleDiscounts.IsURLField = false;
			this.txtMultipleDiscounts.IsValidControl = false;
			this.txtMultipleDiscounts.KeepListVisible = false;
			this.txtMultipleDiscounts.Label = "Multiple Discount";
			this.txtMultipleDiscounts.ListDataHeaders = null;
			this.txtMultipleDiscounts.ListDataIdField = null;
			this.txtMultipleDiscounts.ListDataRows = null;
			this.txtMultipleDiscounts.ListviewControl = null;
			this.txtMultipleDiscounts.ListviewControlHeight = 0;
			this.txtMultipleDiscounts.ListviewControlWidth = 0;
			this.txtMultipleDiscounts.ListviewOnFocus = false;
			this.txtMultipleDiscounts.Location = new System.Drawing.Point(8, 82);
			this.txtMultipleDiscounts.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtMultipleDiscounts.MaxLength = 32767;
			this.txtMultipleDiscounts.Name = "txtMultipleDiscounts";
			this.txtMultipleDiscounts.NextFocusControl = null;
			this.txtMultipleDiscounts.NoProperCasing = false;
			this.txtMultipleDiscounts.ParentGrid = null;
			this.txtMultipleDiscounts.PasswordChar = '\0';
			this.txtMultipleDiscounts.PutCursorToEndOnfocus = false;
			this.txtMultipleDiscounts.ReadOnly = false;
			this.txtMultipleDiscounts.ReplacementValueOfSpaceKey = null;
			this.txtMultipleDiscounts.RequiredField = true;
			this.txtMultipleDiscounts.SearchByCode = false;
			this.txtMultipleDiscounts.SearchCode = null;
			this.txtMultipleDiscounts.SelectedId = null;
			this.txtMultipleDiscounts.SelectionLength = 0;
			this.txtMultipleDiscounts.SelectionStart = 0;
			this.txtMultipleDiscounts.ShowLabel = true;
			this.txtMultipleDiscounts.ShowListviewActualSize = false;
			this.txtMultipleDiscounts.Size = new System.Drawing.Size(361, 27);
			this.txtMultipleDiscounts.StopEnterKey = false;
			this.txtMultipleDiscounts.SupressValidation = false;
			this.txtMultipleDiscounts.TabIndex = 3;
			this.txtMultipleDiscounts.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtMultipleDiscounts.TextBoxBoolean = false;
			this.txtMultipleDiscounts.TextBoxDate = null;
			this.txtMultipleDiscounts.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtMultipleDiscounts.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtMultipleDiscounts.TextBoxExpDateFormat = null;
			this.txtMultipleDiscounts.ToolTipOnFocus = null;
			this.txtMultipleDiscounts.ValidValue = null;
			this.txtMultipleDiscounts.WordWrap = false;
			// 
			// txtBarCode
			// 
			this.txtBarCode.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtBarCode.AddEndOfList = false;
			this.txtBarCode.ColumnIndex = 0;
			this.txtBarCode.ColumnName = null;
			this.txtBarCode.ControlInGrid = false;
			this.txtBarCode.DoNotClearListViewItems = false;
			this.txtBarCode.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtBarCode.HideSelection = true;
			this.txtBarCode.IsAllowNegativeValue = false;
			this.txtBarCode.IsBooleanValue = true;
			this.txtBarCode.IsDate = false;
			this.txtBarCode.IsDeal = false;
			this.txtBarCode.IsDrCr = false;
			this.txtBarCode.IsEmailField = false;
			this.txtBarCode.IsExpDate = false;
			this.txtBarCode.IsFirstObject = false;
			this.txtBarCode.IsNotValidateFinancialYear = false;
			this.txtBarCode.IsNumericOnlyField = false;
			this.txtBarCode.IsSpecialCharsNotAllowed = false;
			this.txtBarCode.IsURLField = false;
			this.txtBarCode.IsValidControl = false;
			this.txtBarCode.KeepListVisible = false;
			this.txtBarCode.Label = "Bar Code";
			this.txtBarCode.ListDataHeaders = null;
			this.txtBarCode.ListDataIdField = null;
			this.txtBarCode.ListDataRows = null;
			this.txtBarCode.ListviewControl = null;
			this.txtBarCode.ListviewControlHeight = 0;
			this.txtBarCode.ListviewControlWidth = 0;
			this.txtBarCode.ListviewOnFocus = false;
			this.txtBarCode.Location = new System.Drawing.Point(8, 115);
			this.txtBarCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtBarCode.MaxLength = 32767;
			this.txtBarCode.Name = "txtBarCode";
			this.txtBarCode.NextFocusControl = null;
			this.txtBarCode.NoProperCasing = false;
			this.txtBarCode.ParentGrid = null;
			this.txtBarCode.PasswordChar = '\0';
			this.txtBarCode.PutCursorToEndOnfocus = false;
			this.txtBarCode.ReadOnly = false;
			this.txtBarCode.ReplacementValueOfSpaceKey = null;
			this.txtBarCode.RequiredField = true;
			this.txtBarCode.SearchByCode = false;
			this.txtBarCode.SearchCode = null;
			this.txtBarCode.SelectedId = null;
			this.txtBarCode.SelectionLength = 0;
			this.txtBarCode.SelectionStart = 0;
			this.txtBarCode.ShowLabel = true;
			this.txtBarCode.ShowListviewActualSize = false;
			this.txtBarCode.Size = new System.Drawing.Size(361, 27);
			this.txtBarCode.StopEnterKey = false;
			this.txtBarCode.SupressValidation = false;
			this.txtBarCode.TabIndex = 4;
			this.txtBarCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtBarCode.TextBoxBoolean = false;
			this.txtBarCode.TextBoxDate = null;
			this.txtBarCode.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtBarCode.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtBarCode.TextBoxExpDateFormat = null;
			this.txtBarCode.ToolTipOnFocus = null;
			this.txtBarCode.ValidValue = null;
			this.txtBarCode.WordWrap = false;
			// 
			// txtPOS
			// 
			this.txtPOS.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtPOS.AddEndOfList = false;
			this.txtPOS.ColumnIndex = 0;
			this.txtPOS.ColumnName = null;
			this.txtPOS.ControlInGrid = false;
			this.txtPOS.DoNotClearListViewItems = false;
			this.txtPOS.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtPOS.HideSelection = true;
			this.txtPOS.IsAllowNegativeValue = false;
			this.txtPOS.IsBooleanValue = true;
			this.txtPOS.IsDate = false;
			this.txtPOS.IsDeal = false;
			this.txtPOS.IsDrCr = false;
			this.txtPOS.IsEmailField = false;
			this.txtPOS.IsExpDate = false;
			this.txtPOS.IsFirstObject = false;
			this.txtPOS.IsNotValidateFinancialYear = false;
			this.txtPOS.IsNumericOnlyField = false;
			this.txtPOS.IsSpecialCharsNotAllowed = false;
			this.txtPOS.IsURLField = false;
			this.txtPOS.IsValidControl = false;
			this.txtPOS.KeepListVisible = false;
			this.txtPOS.Label = "Enable POS";
			this.txtPOS.ListDataHeaders = null;
			this.txtPOS.ListDataIdField = null;
			this.txtPOS.ListDataRows = null;
			this.txtPOS.ListviewControl = null;
			this.txtPOS.ListviewControlHeight = 0;
			this.txtPOS.ListviewControlWidth = 0;
			this.txtPOS.ListviewOnFocus = false;
			this.txtPOS.Location = new System.Drawing.Point(8, 251);
			this.txtPOS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtPOS.MaxLength = 32767;
			this.txtPOS.Name = "txtPOS";
			this.txtPOS.NextFocusControl = null;
			this.txtPOS.NoProperCasing = false;
			this.txtPOS.ParentGrid = null;
			this.txtPOS.PasswordChar = '\0';
			this.txtPOS.PutCursorToEndOnfocus = false;
			this.txtPOS.ReadOnly = false;
			this.txtPOS.ReplacementValueOfSpaceKey = null;
			this.txtPOS.RequiredField = true;
			this.txtPOS.SearchByCode = false;
			this.txtPOS.SearchCode = null;
			this.txtPOS.SelectedId = null;
			this.txtPOS.SelectionLength = 0;
			this.txtPOS.SelectionStart = 0;
			this.txtPOS.ShowLabel = true;
			this.txtPOS.ShowListviewActualSize = false;
			this.txtPOS.Size = new System.Drawing.Size(361, 29);
			this.txtPOS.StopEnterKey = false;
			this.txtPOS.SupressValidation = false;
			this.txtPOS.TabIndex = 8;
			this.txtPOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtPOS.TextBoxBoolean = false;
			this.txtPOS.TextBoxDate = null;
			this.txtPOS.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtPOS.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtPOS.TextBoxExpDateFormat = null;
			this.txtPOS.ToolTipOnFocus = null;
			this.txtPOS.ValidValue = null;
			this.txtPOS.WordWrap = false;
			// 
			// txtDateFormat
			// 
			this.txtDateFormat.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtDateFormat.AddEndOfList = false;
			this.txtDateFormat.ColumnIndex = 0;
			this.txtDateFormat.ColumnName = null;
			this.txtDateFormat.ControlInGrid = false;
			this.txtDateFormat.DoNotClearListViewItems = false;
			this.txtDateFormat.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtDateFormat.HideSelection = true;
			this.txtDateFormat.IsAllowNegativeValue = false;
			this.txtDateFormat.IsBooleanValue = false;
			this.txtDateFormat.IsDate = false;
			this.txtDateFormat.IsDeal = false;
			this.txtDateFormat.IsDrCr = false;
			this.txtDateFormat.IsEmailField = false;
			this.txtDateFormat.IsExpDate = false;
			this.txtDateFormat.IsFirstObject = false;
			this.txtDateFormat.IsNotValidateFinancialYear = false;
			this.txtDateFormat.IsNumericOnlyField = false;
			this.txtDateFormat.IsSpecialCharsNotAllowed = false;
			this.txtDateFormat.IsURLField = false;
			this.txtDateFormat.IsValidControl = false;
			this.txtDateFormat.KeepListVisible = false;
			this.txtDateFormat.Label = "Date Format";
			this.txtDateFormat.ListDataHeaders = null;
			this.txtDateFormat.ListDataIdField = null;
			this.txtDateFormat.ListDataRows = null;
			this.txtDateFormat.ListviewControl = null;
			this.txtDateFormat.ListviewControlHeight = 0;
			this.txtDateFormat.ListviewControlWidth = 0;
			this.txtDateFormat.ListviewOnFocus = false;
			this.txtDateFormat.Location = new System.Drawing.Point(1, 179);
			this.txtDateFormat.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtDateFormat.MaxLength = 32767;
			this.txtDateFormat.Name = "txtDateFormat";
			this.txtDateFormat.NextFocusControl = null;
			this.txtDateFormat.NoProperCasing = true;
			this.txtDateFormat.ParentGrid = null;
			this.txtDateFormat.PasswordChar = '\0';
			this.txtDateFormat.PutCursorToEndOnfocus = false;
			this.txtDateFormat.ReadOnly = false;
			this.txtDateFormat.ReplacementValueOfSpaceKey = null;
			this.txtDateFormat.RequiredField = true;
			this.txtDateFormat.SearchByCode = false;
			this.txtDateFormat.SearchCode = null;
			this.txtDateFormat.SelectedId = null;
			this.txtDateFormat.SelectionLength = 0;
			this.txtDateFormat.SelectionStart = 0;
			this.txtDateFormat.ShowLabel = true;
			this.txtDateFormat.ShowListviewActualSize = false;
			this.txtDateFormat.Size = new System.Drawing.Size(362, 26);
			this.txtDateFormat.StopEnterKey = false;
			this.txtDateFormat.SupressValidation = false;
			this.txtDateFormat.TabIndex = 17;
			this.txtDateFormat.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtDateFormat.TextBoxBoolean = false;
			this.txtDateFormat.TextBoxDate = null;
			this.txtDateFormat.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtDateFormat.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtDateFormat.TextBoxExpDateFormat = null;
			this.txtDateFormat.ToolTipOnFocus = null;
			this.txtDateFormat.ValidValue = null;
			this.txtDateFormat.WordWrap = false;
			// 
			// txtEnableExcise
			// 
			this.txtEnableExcise.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtEnableExcise.AddEndOfList = false;
			this.txtEnableExcise.ColumnIndex = 0;
			this.txtEnableExcise.ColumnName = null;
			this.txtEnableExcise.ControlInGrid = false;
			this.txtEnableExcise.DoNotClearListViewItems = false;
			this.txtEnableExcise.Enabled = false;
			this.txtEnableExcise.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtEnableExcise.HideSelection = true;
			this.txtEnableExcise.IsAllowNegativeValue = false;
			this.txtEnableExcise.IsBooleanValue = true;
			this.txtEnableExcise.IsDate = false;
			this.txtEnableExcise.IsDeal = false;
			this.txtEnableExcise.IsDrCr = false;
			this.txtEnableExcise.IsEmailField = false;
			this.txtEnableExcise.IsExpDate = false;
			this.txtEnableExcise.IsFirstObject = false;
			this.txtEnableExcise.IsNotValidateFinancialYear = false;
			this.txtEnableExcise.IsNumericOnlyField = false;
			this.txtEnableExcise.IsSpecialCharsNotAllowed = false;
			this.txtEnableExcise.IsURLField = false;
			this.txtEnableExcise.IsValidControl = false;
			this.txtEnableExcise.KeepListVisible = false;
			this.txtEnableExcise.Label = "Enable Excise";
			this.txtEnableExcise.ListDataHeaders = null;
			this.txtEnableExcise.ListDataIdField = null;
			this.txtEnableExcise.ListDataRows = null;
			this.txtEnableExcise.ListviewControl = null;
			this.txtEnableExcise.ListviewControlHeight = 0;
			this.txtEnableExcise.ListviewControlWidth = 0;
			this.txtEnableExcise.ListviewOnFocus = false;
			this.txtEnableExcise.Location = new System.Drawing.Point(1, 49);
			this.txtEnableExcise.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtEnableExcise.MaxLength = 32767;
			this.txtEnableExcise.Name = "txtEnableExcise";
			this.txtEnableExcise.NextFocusControl = null;
			this.txtEnableExcise.NoProperCasing = false;
			this.txtEnableExcise.ParentGrid = null;
			this.txtEnableExcise.PasswordChar = '\0';
			this.txtEnableExcise.PutCursorToEndOnfocus = false;
			this.txtEnableExcise.ReadOnly = false;
			this.txtEnableExcise.ReplacementValueOfSpaceKey = null;
			this.txtEnableExcise.RequiredField = true;
			this.txtEnableExcise.SearchByCode = false;
			this.txtEnableExcise.SearchCode = null;
			this.txtEnableExcise.SelectedId = null;
			this.txtEnableExcise.SelectionLength = 0;
			this.txtEnableExcise.SelectionStart = 0;
			this.txtEnableExcise.ShowLabel = true;
			this.txtEnableExcise.ShowListviewActualSize = false;
			this.txtEnableExcise.Size = new System.Drawing.Size(362, 26);
			this.txtEnableExcise.StopEnterKey = false;
			this.txtEnableExcise.SupressValidation = false;
			this.txtEnableExcise.TabIndex = 13;
			this.txtEnableExcise.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtEnableExcise.TextBoxBoolean = false;
			this.txtEnableExcise.TextBoxDate = null;
			this.txtEnableExcise.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtEnableExcise.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtEnableExcise.TextBoxExpDateFormat = null;
			this.txtEnableExcise.ToolTipOnFocus = null;
			this.txtEnableExcise.ValidValue = null;
			this.txtEnableExcise.WordWrap = false;
			// 
			// txtSalesMan
			// 
			this.txtSalesMan.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtSalesMan.AddEndOfList = false;
			this.txtSalesMan.ColumnIndex = 0;
			this.txtSalesMan.ColumnName = null;
			this.txtSalesMan.ControlInGrid = false;
			this.txtSalesMan.DoNotClearListViewItems = false;
			this.txtSalesMan.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtSalesMan.HideSelection = true;
			this.txtSalesMan.IsAllowNegativeValue = false;
			this.txtSalesMan.IsBooleanValue = true;
			this.txtSalesMan.IsDate = false;
			this.txtSalesMan.IsDeal = false;
			this.txtSalesMan.IsDrCr = false;
			this.txtSalesMan.IsEmailField = false;
			this.txtSalesMan.IsExpDate = false;
			this.txtSalesMan.IsFirstObject = false;
			this.txtSalesMan.IsNotValidateFinancialYear = false;
			this.txtSalesMan.IsNumericOnlyField = false;
			this.txtSalesMan.IsSpecialCharsNotAllowed = false;
			this.txtSalesMan.IsURLField = false;
			this.txtSalesMan.IsValidControl = false;
			this.txtSalesMan.KeepListVisible = false;
			this.txtSalesMan.Label = "Sales Man";
			this.txtSalesMan.ListDataHeaders = null;
			this.txtSalesMan.ListDataIdField = null;
			this.txtSalesMan.ListDataRows = null;
			this.txtSalesMan.ListviewControl = null;
			this.txtSalesMan.ListviewControlHeight = 0;
			this.txtSalesMan.ListviewControlWidth = 0;
			this.txtSalesMan.ListviewOnFocus = false;
			this.txtSalesMan.Location = new System.Drawing.Point(1, 82);
			this.txtSalesMan.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtSalesMan.MaxLength = 32767;
			this.txtSalesMan.Name = "txtSalesMan";
			this.txtSalesMan.NextFocusControl = null;
			this.txtSalesMan.NoProperCasing = false;
			this.txtSalesMan.ParentGrid = null;
			this.txtSalesMan.PasswordChar = '\0';
			this.txtSalesMan.PutCursorToEndOnfocus = false;
			this.txtSalesMan.ReadOnly = false;
			this.txtSalesMan.ReplacementValueOfSpaceKey = null;
			this.txtSalesMan.RequiredField = true;
			this.txtSalesMan.SearchByCode = false;
			this.txtSalesMan.SearchCode = null;
			this.txtSalesMan.SelectedId = null;
			this.txtSalesMan.SelectionLength = 0;
			this.txtSalesMan.SelectionStart = 0;
			this.txtSalesMan.ShowLabel = true;
			this.txtSalesMan.ShowListviewActualSize = false;
			this.txtSalesMan.Size = new System.Drawing.Size(362, 26);
			this.txtSalesMan.StopEnterKey = false;
			this.txtSalesMan.SupressValidation = false;
			this.txtSalesMan.TabIndex = 14;
			this.txtSalesMan.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtSalesMan.TextBoxBoolean = false;
			this.txtSalesMan.TextBoxDate = null;
			this.txtSalesMan.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtSalesMan.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtSalesMan.TextBoxExpDateFormat = null;
			this.txtSalesMan.ToolTipOnFocus = null;
			this.txtSalesMan.ValidValue = null;
			this.txtSalesMan.WordWrap = false;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(749, 3);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(128, 41);
			this.btnSave.TabIndex = 21;
			this.btnSave.Text = "&Save";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// txtMantainInventory
			// 
			this.txtMantainInventory.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtMantainInventory.AddEndOfList = false;
			this.txtMantainInventory.ColumnIndex = 0;
			this.txtMantainInventory.ColumnName = null;
			this.txtMantainInventory.ControlInGrid = false;
			this.txtMantainInventory.DoNotClearListViewItems = false;
			this.txtMantainInventory.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtMantainInventory.HideSelection = true;
			this.txtMantainInventory.IsAllowNegativeValue = false;
			this.txtMantainInventory.IsBooleanValue = true;
			this.txtMantainInventory.IsDate = false;
			this.txtMantainInventory.IsDeal = false;
			this.txtMantainInventory.IsDrCr = false;
			this.txtMantainInventory.IsEmailField = false;
			this.txtMantainInventory.IsExpDate = false;
			this.txtMantainInventory.IsFirstObject = true;
			this.txtMantainInventory.IsNotValidateFinancialYear = false;
			this.txtMantainInventory.IsNumericOnlyField = false;
			this.txtMantainInventory.IsSpecialCharsNotAllowed = false;
			this.txtMantainInventory.IsURLField = false;
			this.txtMantainInventory.IsValidControl = false;
			this.txtMantainInventory.KeepListVisible = false;
			this.txtMantainInventory.Label = "Maintain Inventory";
			this.txtMantainInventory.ListDataHeaders = null;
			this.txtMantainInventory.ListDataIdField = null;
			this.txtMantainInventory.ListDataRows = null;
			this.txtMantainInventory.ListviewControl = null;
			this.txtMantainInventory.ListviewControlHeight = 0;
			this.txtMantainInventory.ListviewControlWidth = 0;
			this.txtMantainInventory.ListviewOnFocus = false;
			this.txtMantainInventory.Location = new System.Drawing.Point(8, 7);
			this.txtMantainInventory.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtMantainInventory.MaxLength = 32767;
			this.txtMantainInventory.Name = "txtMantainInventory";
			this.txtMantainInventory.NextFocusControl = null;
			this.txtMantainInventory.NoProperCasing = false;
			this.txtMantainInventory.ParentGrid = null;
			this.txtMantainInventory.PasswordChar = '\0';
			this.txtMantainInventory.PutCursorToEndOnfocus = false;
			this.txtMantainInventory.ReadOnly = false;
			this.txtMantainInventory.ReplacementValueOfSpaceKey = null;
			this.txtMantainInventory.RequiredField = true;
			this.txtMantainInventory.SearchByCode = false;
			this.txtMantainInventory.SearchCode = null;
			this.txtMantainInventory.SelectedId = null;
			this.txtMantainInventory.SelectionLength = 0;
			this.txtMantainInventory.SelectionStart = 0;
			this.txtMantainInventory.ShowLabel = true;
			this.txtMantainInventory.ShowListviewActualSize = false;
			this.txtMantainInventory.Size = new System.Drawing.Size(360, 28);
			this.txtMantainInventory.StopEnterKey = false;
			this.txtMantainInventory.SupressValidation = false;
			this.txtMantainInventory.TabIndex = 0;
			this.txtMantainInventory.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtMantainInventory.TextBoxBoolean = false;
			this.txtMantainInventory.TextBoxDate = null;
			this.txtMantainInventory.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtMantainInventory.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtMantainInventory.TextBoxExpDateFormat = null;
			this.txtMantainInventory.ToolTipOnFocus = null;
			this.txtMantainInventory.ValidValue = null;
			this.txtMantainInventory.WordWrap = false;
			// 
			// hintLabel1
			// 
			this.hintLabel1.AutoSize = true;
			this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel1.Location = new System.Drawing.Point(442, 18);
			this.hintLabel1.Name = "hintLabel1";
			this.hintLabel1.Size = new System.Drawing.Size(322, 22);
			this.hintLabel1.TabIndex = 35;
			this.hintLabel1.Text = "Multiple godown/store wise stock keeping.";
			// 
			// hintLabel2
			// 
			this.hintLabel2.AutoSize = true;
			this.hintLabel2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel2.Location = new System.Drawing.Point(442, 52);
			this.hintLabel2.Name = "hintLabel2";
			this.hintLabel2.Size = new System.Drawing.Size(198, 22);
			this.hintLabel2.TabIndex = 36;
			this.hintLabel2.Text = "Keep item stock rack wise";
			// 
			// hintLabel3
			// 
			this.hintLabel3.AutoSize = true;
			this.hintLabel3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel3.Location = new System.Drawing.Point(441, 15);
			this.hintLabel3.Name = "hintLabel3";
			this.hintLabel3.Size = new System.Drawing.Size(345, 22);
			this.hintLabel3.TabIndex = 37;
			this.hintLabel3.Text = "If 'No' then inventory features will be disabled";
			// 
			// hintLabel4
			// 
			this.hintLabel4.AutoSize = true;
			this.hintLabel4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel4.Location = new System.Drawing.Point(442, 256);
			this.hintLabel4.Name = "hintLabel4";
			this.hintLabel4.Size = new System.Drawing.Size(390, 22);
			this.hintLabel4.TabIndex = 38;
			this.hintLabel4.Text = "Choose 'Yes' to enable POS (Point-Of-Sales) features";
			// 
			// hintLabel5
			// 
			this.hintLabel5.AutoSize = true;
			this.hintLabel5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel5.Location = new System.Drawing.Point(471, 180);
			this.hintLabel5.Name = "hintLabel5";
			this.hintLabel5.Size = new System.Drawing.Size(175, 22);
			this.hintLabel5.TabIndex = 39;
			this.hintLabel5.Text = "Default is dd-MM-yyyy";
			// 
			// hintLabel6
			// 
			this.hintLabel6.AutoSize = true;
			this.hintLabel6.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel6.Location = new System.Drawing.Point(442, 86);
			this.hintLabel6.Name = "hintLabel6";
			this.hintLabel6.Size = new System.Drawing.Size(388, 22);
			this.hintLabel6.TabIndex = 40;
			this.hintLabel6.Text = "Multiple discount fields will be visible at time of sale";
			// 
			// hintLabel7
			// 
			this.hintLabel7.AutoSize = true;
			this.hintLabel7.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel7.Location = new System.Drawing.Point(442, 120);
			this.hintLabel7.Name = "hintLabel7";
			this.hintLabel7.Size = new System.Drawing.Size(586, 22);
			this.hintLabel7.TabIndex = 41;
			this.hintLabel7.Text = "Enable bar code scanning and generation (** ignore multiple godown selection)";
			// 
			// pnlInventoryOptions
			// 
			this.pnlInventoryOptions.Controls.Add(this.hintLabel18);
			this.pnlInventoryOptions.Controls.Add(this.hintLabel21);
			this.pnlInventoryOptions.Controls.Add(this.txtIsTax2InAmount);
			this.pnlInventoryOptions.Controls.Add(this.hintLabel11);
			this.pnlInventoryOptions.Controls.Add(this.txtShowOrder);
			this.pnlInventoryOptions.Controls.Add(this.hintLabel17);
			this.pnlInventoryOptions.Controls.Add(this.txtAutoSave);
			this.pnlInventoryOptions.Controls.Add(this.hintLabel13);
			this.pnlInventoryOptions.Controls.Add(this.txtEnableScheme);
			this.pnlInventoryOptions.Controls.Add(this.txtQuantityDecimalPlaces);
			this.pnlInventoryOptions.Controls.Add(this.hintLabel16);
			this.pnlInventoryOptions.Controls.Add(this.hintLabel12);
			this.pnlInventoryOptions.Controls.Add(this.txtEnableServiceModule);
			this.pnlInventoryOptions.Controls.Add(this.txtShowMRP);
			this.pnlInventoryOptions.Controls.Add(this.hintLabel7);
			this.pnlInventoryOptions.Controls.Add(this.hintLabel6);
			this.pnlInventoryOptions.Controls.Add(this.hintLabel2);
			this.pnlInventoryOptions.Controls.Add(this.hintLabel1);
			this.pnlInventoryOptions.Controls.Add(this.txtMultipleDiscounts);
			this.pnlInventoryOptions.Controls.Add(this.txtRacks);
			this.pnlInventoryOptions.Controls.Add(this.txtMultipleGodowns);
			this.pnlInventoryOptions.Controls.Add(this.txtBarCode);
			this.pnlInventoryOptions.Controls.Add(this.txtPOS);
			this.pnlInventoryOptions.Controls.Add(this.hintLabel4);
			this.pnlInventoryOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlInventoryOptions.Location = new System.Drawing.Point(0, 48);
			this.pnlInventoryOptions.Name = "pnlInventoryOptions";
			this.pnlInventoryOptions.Size = new System.Drawing.Size(950, 438);
			this.pnlInventoryOptions.TabIndex = 1;
			// 
			// hintLabel18
			// 
			this.hintLabel18.AutoSize = true;
			this.hintLabel18.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel18.Location = new System.Drawing.Point(442, 358);
			this.hintLabel18.Name = "hintLabel18";
			this.hintLabel18.Size = new System.Drawing.Size(610, 22);
			this.hintLabel18.TabIndex = 58;
			this.hintLabel18.Text = "Choose 'Yes' if tax(2) should be entered as amount rather than % in sales/purchase";
			// 
			// hintLabel21
			// 
			this.hintLabel21.AutoSize = true;
			this.hintLabel21.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel21.Location = new System.Drawing.Point(442, 324);
			this.hintLabel21.Name = "hintLabel21";
			this.hintLabel21.Size = new System.Drawing.Size(528, 22);
			this.hintLabel21.TabIndex = 61;
			this.hintLabel21.Text = "Choose 'Yes' to enable purchase/sales order, quotes and challan entries";
			// 
			// txtIsTax2InAmount
			// 
			this.txtIsTax2InAmount.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtIsTax2InAmount.AddEndOfList = false;
			this.txtIsTax2InAmount.ColumnIndex = 0;
			this.txtIsTax2InAmount.ColumnName = null;
			this.txtIsTax2InAmount.ControlInGrid = false;
			this.txtIsTax2InAmount.DoNotClearListViewItems = false;
			this.txtIsTax2InAmount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtIsTax2InAmount.HideSelection = true;
			this.txtIsTax2InAmount.IsAllowNegativeValue = false;
			this.txtIsTax2InAmount.IsBooleanValue = true;
			this.txtIsTax2InAmount.IsDate = false;
			this.txtIsTax2InAmount.IsDeal = false;
			this.txtIsTax2InAmount.IsDrCr = false;
			this.txtIsTax2InAmount.IsEmailField = false;
			this.txtIsTax2InAmount.IsExpDate = false;
			this.txtIsTax2InAmount.IsFirstObject = false;
			this.txtIsTax2InAmount.IsNotValidateFinancialYear = false;
			this.txtIsTax2InAmount.IsNumericOnlyField = false;
			this.txtIsTax2InAmount.IsSpecialCharsNotAllowed = false;
			this.txtIsTax2InAmount.IsURLField = false;
			this.txtIsTax2InAmount.IsValidControl = false;
			this.txtIsTax2InAmount.KeepListVisible = false;
			this.txtIsTax2InAmount.Label = "Tax2 as Amount";
			this.txtIsTax2InAmount.ListDataHeaders = null;
			this.txtIsTax2InAmount.ListDataIdField = null;
			this.txtIsTax2InAmount.ListDataRows = null;
			this.txtIsTax2InAmount.ListviewControl = null;
			this.txtIsTax2InAmount.ListviewControlHeight = 0;
			this.txtIsTax2InAmount.ListviewControlWidth = 0;
			this.txtIsTax2InAmount.ListviewOnFocus = false;
			this.txtIsTax2InAmount.Location = new System.Drawing.Point(8, 352);
			this.txtIsTax2InAmount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtIsTax2InAmount.MaxLength = 32767;
			this.txtIsTax2InAmount.Name = "txtIsTax2InAmount";
			this.txtIsTax2InAmount.NextFocusControl = null;
			this.txtIsTax2InAmount.NoProperCasing = false;
			this.txtIsTax2InAmount.ParentGrid = null;
			this.txtIsTax2InAmount.PasswordChar = '\0';
			this.txtIsTax2InAmount.PutCursorToEndOnfocus = false;
			this.txtIsTax2InAmount.ReadOnly = false;
			this.txtIsTax2InAmount.ReplacementValueOfSpaceKey = null;
			this.txtIsTax2InAmount.RequiredField = true;
			this.txtIsTax2InAmount.SearchByCode = false;
			this.txtIsTax2InAmount.SearchCode = null;
			this.txtIsTax2InAmount.SelectedId = null;
			this.txtIsTax2InAmount.SelectionLength = 0;
			this.txtIsTax2InAmount.SelectionStart = 0;
			this.txtIsTax2InAmount.ShowLabel = true;
			this.txtIsTax2InAmount.ShowListviewActualSize = false;
			this.txtIsTax2InAmount.Size = new System.Drawing.Size(361, 28);
			this.txtIsTax2InAmount.StopEnterKey = false;
			this.txtIsTax2InAmount.SupressValidation = false;
			this.txtIsTax2InAmount.TabIndex = 11;
			this.txtIsTax2InAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtIsTax2InAmount.TextBoxBoolean = false;
			this.txtIsTax2InAmount.TextBoxDate = null;
			this.txtIsTax2InAmount.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtIsTax2InAmount.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtIsTax2InAmount.TextBoxExpDateFormat = null;
			this.txtIsTax2InAmount.ToolTipOnFocus = null;
			this.txtIsTax2InAmount.ValidValue = null;
			this.txtIsTax2InAmount.WordWrap = false;
			// 
			// hintLabel11
			// 
			this.hintLabel11.AutoSize = true;
			this.hintLabel11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel11.Location = new System.Drawing.Point(440, 392);
			this.hintLabel11.Name = "hintLabel11";
			this.hintLabel11.Size = new System.Drawing.Size(453, 22);
			this.hintLabel11.TabIndex = 60;
			this.hintLabel11.Text = "Recover saved data of sales/purchase from direct shutdown.";
			// 
			// txtShowOrder
			// 
			this.txtShowOrder.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtShowOrder.AddEndOfList = false;
			this.txtShowOrder.ColumnIndex = 0;
			this.txtShowOrder.ColumnName = null;
			this.txtShowOrder.ControlInGrid = false;
			this.txtShowOrder.DoNotClearListViewItems = false;
			this.txtShowOrder.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtShowOrder.HideSelection = true;
			this.txtShowOrder.IsAllowNegativeValue = false;
			this.txtShowOrder.IsBooleanValue = true;
			this.txtShowOrder.IsDate = false;
			this.txtShowOrder.IsDeal = false;
			this.txtShowOrder.IsDrCr = false;
			this.txtShowOrder.IsEmailField = false;
			this.txtShowOrder.IsExpDate = false;
			this.txtShowOrder.IsFirstObject = false;
			this.txtShowOrder.IsNotValidateFinancialYear = false;
			this.txtShowOrder.IsNumericOnlyField = false;
			this.txtShowOrder.IsSpecialCharsNotAllowed = false;
			this.txtShowOrder.IsURLField = false;
			this.txtShowOrder.IsValidControl = false;
			this.txtShowOrder.KeepListVisible = false;
			this.txtShowOrder.Label = "Orders/Challans/Quotes";
			this.txtShowOrder.ListDataHeaders = null;
			this.txtShowOrder.ListDataIdField = null;
			this.txtShowOrder.ListDataRows = null;
			this.txtShowOrder.ListviewControl = null;
			this.txtShowOrder.ListviewControlHeight = 0;
			this.txtShowOrder.ListviewControlWidth = 0;
			this.txtShowOrder.ListviewOnFocus = false;
			this.txtShowOrder.Location = new System.Drawing.Point(8, 321);
			this.txtShowOrder.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtShowOrder.MaxLength = 32767;
			this.txtShowOrder.Name = "txtShowOrder";
			this.txtShowOrder.NextFocusControl = null;
			this.txtShowOrder.NoProperCasing = false;
			this.txtShowOrder.ParentGrid = null;
			this.txtShowOrder.PasswordChar = '\0';
			this.txtShowOrder.PutCursorToEndOnfocus = false;
			this.txtShowOrder.ReadOnly = false;
			this.txtShowOrder.ReplacementValueOfSpaceKey = null;
			this.txtShowOrder.RequiredField = true;
			this.txtShowOrder.SearchByCode = false;
			this.txtShowOrder.SearchCode = null;
			this.txtShowOrder.SelectedId = null;
			this.txtShowOrder.SelectionLength = 0;
			this.txtShowOrder.SelectionStart = 0;
			this.txtShowOrder.ShowLabel = true;
			this.txtShowOrder.ShowListviewActualSize = false;
			this.txtShowOrder.Size = new System.Drawing.Size(361, 25);
			this.txtShowOrder.StopEnterKey = false;
			this.txtShowOrder.SupressValidation = false;
			this.txtShowOrder.TabIndex = 10;
			this.txtShowOrder.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtShowOrder.TextBoxBoolean = false;
			this.txtShowOrder.TextBoxDate = null;
			this.txtShowOrder.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtShowOrder.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtShowOrder.TextBoxExpDateFormat = null;
			this.txtShowOrder.ToolTipOnFocus = null;
			this.txtShowOrder.ValidValue = null;
			this.txtShowOrder.WordWrap = false;
			// 
			// hintLabel17
			// 
			this.hintLabel17.AutoSize = true;
			this.hintLabel17.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel17.Location = new System.Drawing.Point(442, 290);
			this.hintLabel17.Name = "hintLabel17";
			this.hintLabel17.Size = new System.Drawing.Size(390, 22);
			this.hintLabel17.TabIndex = 55;
			this.hintLabel17.Text = "Choose 'Yes' to enable scheme and discount module";
			// 
			// txtAutoSave
			// 
			this.txtAutoSave.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtAutoSave.AddEndOfList = false;
			this.txtAutoSave.ColumnIndex = 0;
			this.txtAutoSave.ColumnName = null;
			this.txtAutoSave.ControlInGrid = false;
			this.txtAutoSave.DoNotClearListViewItems = false;
			this.txtAutoSave.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtAutoSave.HideSelection = true;
			this.txtAutoSave.IsAllowNegativeValue = false;
			this.txtAutoSave.IsBooleanValue = true;
			this.txtAutoSave.IsDate = false;
			this.txtAutoSave.IsDeal = false;
			this.txtAutoSave.IsDrCr = false;
			this.txtAutoSave.IsEmailField = false;
			this.txtAutoSave.IsExpDate = false;
			this.txtAutoSave.IsFirstObject = false;
			this.txtAutoSave.IsNotValidateFinancialYear = false;
			this.txtAutoSave.IsNumericOnlyField = false;
			this.txtAutoSave.IsSpecialCharsNotAllowed = false;
			this.txtAutoSave.IsURLField = false;
			this.txtAutoSave.IsValidControl = false;
			this.txtAutoSave.KeepListVisible = false;
			this.txtAutoSave.Label = "Voucher Recovery";
			this.txtAutoSave.ListDataHeaders = null;
			this.txtAutoSave.ListDataIdField = null;
			this.txtAutoSave.ListDataRows = null;
			this.txtAutoSave.ListviewControl = null;
			this.txtAutoSave.ListviewControlHeight = 0;
			this.txtAutoSave.ListviewControlWidth = 0;
			this.txtAutoSave.ListviewOnFocus = false;
			this.txtAutoSave.Location = new System.Drawing.Point(8, 386);
			this.txtAutoSave.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtAutoSave.MaxLength = 14;
			this.txtAutoSave.Name = "txtAutoSave";
			this.txtAutoSave.NextFocusControl = null;
			this.txtAutoSave.NoProperCasing = false;
			this.txtAutoSave.ParentGrid = null;
			this.txtAutoSave.PasswordChar = '\0';
			this.txtAutoSave.PutCursorToEndOnfocus = false;
			this.txtAutoSave.ReadOnly = false;
			this.txtAutoSave.ReplacementValueOfSpaceKey = null;
			this.txtAutoSave.RequiredField = true;
			this.txtAutoSave.SearchByCode = false;
			this.txtAutoSave.SearchCode = null;
			this.txtAutoSave.SelectedId = null;
			this.txtAutoSave.SelectionLength = 0;
			this.txtAutoSave.SelectionStart = 0;
			this.txtAutoSave.ShowLabel = true;
			this.txtAutoSave.ShowListviewActualSize = false;
			this.txtAutoSave.Size = new System.Drawing.Size(361, 26);
			this.txtAutoSave.StopEnterKey = false;
			this.txtAutoSave.SupressValidation = false;
			this.txtAutoSave.TabIndex = 12;
			this.txtAutoSave.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtAutoSave.TextBoxBoolean = false;
			this.txtAutoSave.TextBoxDate = null;
			this.txtAutoSave.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtAutoSave.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtAutoSave.TextBoxExpDateFormat = null;
			this.txtAutoSave.ToolTipOnFocus = null;
			this.txtAutoSave.ValidValue = null;
			this.txtAutoSave.WordWrap = false;
			// 
			// hintLabel13
			// 
			this.hintLabel13.AutoSize = true;
			this.hintLabel13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel13.Location = new System.Drawing.Point(442, 154);
			this.hintLabel13.Name = "hintLabel13";
			this.hintLabel13.Size = new System.Drawing.Size(445, 22);
			this.hintLabel13.TabIndex = 44;
			this.hintLabel13.Text = "Default is 0 and maximum is 5 for decimal places in quantity";
			// 
			// txtEnableScheme
			// 
			this.txtEnableScheme.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtEnableScheme.AddEndOfList = false;
			this.txtEnableScheme.ColumnIndex = 0;
			this.txtEnableScheme.ColumnName = null;
			this.txtEnableScheme.ControlInGrid = false;
			this.txtEnableScheme.DoNotClearListViewItems = false;
			this.txtEnableScheme.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtEnableScheme.HideSelection = true;
			this.txtEnableScheme.IsAllowNegativeValue = false;
			this.txtEnableScheme.IsBooleanValue = true;
			this.txtEnableScheme.IsDate = false;
			this.txtEnableScheme.IsDeal = false;
			this.txtEnableScheme.IsDrCr = false;
			this.txtEnableScheme.IsEmailField = false;
			this.txtEnableScheme.IsExpDate = false;
			this.txtEnableScheme.IsFirstObject = false;
			this.txtEnableScheme.IsNotValidateFinancialYear = false;
			this.txtEnableScheme.IsNumericOnlyField = false;
			this.txtEnableScheme.IsSpecialCharsNotAllowed = false;
			this.txtEnableScheme.IsURLField = false;
			this.txtEnableScheme.IsValidControl = false;
			this.txtEnableScheme.KeepListVisible = false;
			this.txtEnableScheme.Label = "Enable Scheme";
			this.txtEnableScheme.ListDataHeaders = null;
			this.txtEnableScheme.ListDataIdField = null;
			this.txtEnableScheme.ListDataRows = null;
			this.txtEnableScheme.ListviewControl = null;
			this.txtEnableScheme.ListviewControlHeight = 0;
			this.txtEnableScheme.ListviewControlWidth = 0;
			this.txtEnableScheme.ListviewOnFocus = false;
			this.txtEnableScheme.Location = new System.Drawing.Point(8, 286);
			this.txtEnableScheme.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtEnableScheme.MaxLength = 32767;
			this.txtEnableScheme.Name = "txtEnableScheme";
			this.txtEnableScheme.NextFocusControl = null;
			this.txtEnableScheme.NoProperCasing = false;
			this.txtEnableScheme.ParentGrid = null;
			this.txtEnableScheme.PasswordChar = '\0';
			this.txtEnableScheme.PutCursorToEndOnfocus = false;
			this.txtEnableScheme.ReadOnly = false;
			this.txtEnableScheme.ReplacementValueOfSpaceKey = null;
			this.txtEnableScheme.RequiredField = true;
			this.txtEnableScheme.SearchByCode = false;
			this.txtEnableScheme.SearchCode = null;
			this.txtEnableScheme.SelectedId = null;
			this.txtEnableScheme.SelectionLength = 0;
			this.txtEnableScheme.SelectionStart = 0;
			this.txtEnableScheme.ShowLabel = true;
			this.txtEnableScheme.ShowListviewActualSize = false;
			this.txtEnableScheme.Size = new System.Drawing.Size(361, 29);
			this.txtEnableScheme.StopEnterKey = false;
			this.txtEnableScheme.SupressValidation = false;
			this.txtEnableScheme.TabIndex = 9;
			this.txtEnableScheme.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtEnableScheme.TextBoxBoolean = false;
			this.txtEnableScheme.TextBoxDate = null;
			this.txtEnableScheme.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtEnableScheme.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtEnableScheme.TextBoxExpDateFormat = null;
			this.txtEnableScheme.ToolTipOnFocus = null;
			this.txtEnableScheme.ValidValue = null;
			this.txtEnableScheme.WordWrap = false;
			// 
			// txtQuantityDecimalPlaces
			// 
			this.txtQuantityDecimalPlaces.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtQuantityDecimalPlaces.AddEndOfList = false;
			this.txtQuantityDecimalPlaces.ColumnIndex = 0;
			this.txtQuantityDecimalPlaces.ColumnName = null;
			this.txtQuantityDecimalPlaces.ControlInGrid = false;
			this.txtQuantityDecimalPlaces.DoNotClearListViewItems = false;
			this.txtQuantityDecimalPlaces.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtQuantityDecimalPlaces.HideSelection = true;
			this.txtQuantityDecimalPlaces.IsAllowNegativeValue = false;
			this.txtQuantityDecimalPlaces.IsBooleanValue = false;
			this.txtQuantityDecimalPlaces.IsDate = false;
			this.txtQuantityDecimalPlaces.IsDeal = false;
			this.txtQuantityDecimalPlaces.IsDrCr = false;
			this.txtQuantityDecimalPlaces.IsEmailField = false;
			this.txtQuantityDecimalPlaces.IsExpDate = false;
			this.txtQuantityDecimalPlaces.IsFirstObject = false;
			this.txtQuantityDecimalPlaces.IsNotValidateFinancialYear = false;
			this.txtQuantityDecimalPlaces.IsNumericOnlyField = true;
			this.txtQuantityDecimalPlaces.IsSpecialCharsNotAllowed = false;
			this.txtQuantityDecimalPlaces.IsURLField = false;
			this.txtQuantityDecimalPlaces.IsValidControl = false;
			this.txtQuantityDecimalPlaces.KeepListVisible = false;
			this.txtQuantityDecimalPlaces.Label = "Qty Decimal Places";
			this.txtQuantityDecimalPlaces.ListDataHeaders = null;
			this.txtQuantityDecimalPlaces.ListDataIdField = null;
			this.txtQuantityDecimalPlaces.ListDataRows = null;
			this.txtQuantityDecimalPlaces.ListviewControl = null;
			this.txtQuantityDecimalPlaces.ListviewControlHeight = 0;
			this.txtQuantityDecimalPlaces.ListviewControlWidth = 0;
			this.txtQuantityDecimalPlaces.ListviewOnFocus = false;
			this.txtQuantityDecimalPlaces.Location = new System.Drawing.Point(8, 148);
			this.txtQuantityDecimalPlaces.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtQuantityDecimalPlaces.MaxLength = 14;
			this.txtQuantityDecimalPlaces.Name = "txtQuantityDecimalPlaces";
			this.txtQuantityDecimalPlaces.NextFocusControl = null;
			this.txtQuantityDecimalPlaces.NoProperCasing = false;
			this.txtQuantityDecimalPlaces.ParentGrid = null;
			this.txtQuantityDecimalPlaces.PasswordChar = '\0';
			this.txtQuantityDecimalPlaces.PutCursorToEndOnfocus = false;
			this.txtQuantityDecimalPlaces.ReadOnly = false;
			this.txtQuantityDecimalPlaces.ReplacementValueOfSpaceKey = null;
			this.txtQuantityDecimalPlaces.RequiredField = true;
			this.txtQuantityDecimalPlaces.SearchByCode = false;
			this.txtQuantityDecimalPlaces.SearchCode = null;
			this.txtQuantityDecimalPlaces.SelectedId = null;
			this.txtQuantityDecimalPlaces.SelectionLength = 0;
			this.txtQuantityDecimalPlaces.SelectionStart = 0;
			this.txtQuantityDecimalPlaces.ShowLabel = true;
			this.txtQuantityDecimalPlaces.ShowListviewActualSize = false;
			this.txtQuantityDecimalPlaces.Size = new System.Drawing.Size(361, 27);
			this.txtQuantityDecimalPlaces.StopEnterKey = false;
			this.txtQuantityDecimalPlaces.SupressValidation = false;
			this.txtQuantityDecimalPlaces.TabIndex = 5;
			this.txtQuantityDecimalPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtQuantityDecimalPlaces.TextBoxBoolean = false;
			this.txtQuantityDecimalPlaces.TextBoxDate = null;
			this.txtQuantityDecimalPlaces.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtQuantityDecimalPlaces.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtQuantityDecimalPlaces.TextBoxExpDateFormat = null;
			this.txtQuantityDecimalPlaces.ToolTipOnFocus = null;
			this.txtQuantityDecimalPlaces.ValidValue = null;
			this.txtQuantityDecimalPlaces.WordWrap = false;
			// 
			// hintLabel16
			// 
			this.hintLabel16.AutoSize = true;
			this.hintLabel16.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel16.Location = new System.Drawing.Point(442, 222);
			this.hintLabel16.Name = "hintLabel16";
			this.hintLabel16.Size = new System.Drawing.Size(461, 22);
			this.hintLabel16.TabIndex = 53;
			this.hintLabel16.Text = "Choose 'Yes' to enable service, warranty and repairing module";
			// 
			// hintLabel12
			// 
			this.hintLabel12.AutoSize = true;
			this.hintLabel12.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel12.Location = new System.Drawing.Point(442, 188);
			this.hintLabel12.Name = "hintLabel12";
			this.hintLabel12.Size = new System.Drawing.Size(293, 22);
			this.hintLabel12.TabIndex = 47;
			this.hintLabel12.Text = "Choose 'Yes' if want to show MRP field";
			// 
			// txtEnableServiceModule
			// 
			this.txtEnableServiceModule.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtEnableServiceModule.AddEndOfList = false;
			this.txtEnableServiceModule.ColumnIndex = 0;
			this.txtEnableServiceModule.ColumnName = null;
			this.txtEnableServiceModule.ControlInGrid = false;
			this.txtEnableServiceModule.DoNotClearListViewItems = false;
			this.txtEnableServiceModule.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtEnableServiceModule.HideSelection = true;
			this.txtEnableServiceModule.IsAllowNegativeValue = false;
			this.txtEnableServiceModule.IsBooleanValue = true;
			this.txtEnableServiceModule.IsDate = false;
			this.txtEnableServiceModule.IsDeal = false;
			this.txtEnableServiceModule.IsDrCr = false;
			this.txtEnableServiceModule.IsEmailField = false;
			this.txtEnableServiceModule.IsExpDate = false;
			this.txtEnableServiceModule.IsFirstObject = false;
			this.txtEnableServiceModule.IsNotValidateFinancialYear = false;
			this.txtEnableServiceModule.IsNumericOnlyField = false;
			this.txtEnableServiceModule.IsSpecialCharsNotAllowed = false;
			this.txtEnableServiceModule.IsURLField = false;
			this.txtEnableServiceModule.IsValidControl = false;
			this.txtEnableServiceModule.KeepListVisible = false;
			this.txtEnableServiceModule.Label = "Service Module";
			this.txtEnableServiceModule.ListDataHeaders = null;
			this.txtEnableServiceModule.ListDataIdField = null;
			this.txtEnableServiceModule.ListDataRows = null;
			this.txtEnableServiceModule.ListviewControl = null;
			this.txtEnableServiceModule.ListviewControlHeight = 0;
			this.txtEnableServiceModule.ListviewControlWidth = 0;
			this.txtEnableServiceModule.ListviewOnFocus = false;
			this.txtEnableServiceModule.Location = new System.Drawing.Point(8, 216);
			this.txtEnableServiceModule.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtEnableServiceModule.MaxLength = 32767;
			this.txtEnableServiceModule.Name = "txtEnableServiceModule";
			this.txtEnableServiceModule.NextFocusControl = null;
			this.txtEnableServiceModule.NoProperCasing = false;
			this.txtEnableServiceModule.ParentGrid = null;
			this.txtEnableServiceModule.PasswordChar = '\0';
			this.txtEnableServiceModule.PutCursorToEndOnfocus = false;
			this.txtEnableServiceModule.ReadOnly = false;
			this.txtEnableServiceModule.ReplacementValueOfSpaceKey = null;
			this.txtEnableServiceModule.RequiredField = true;
			this.txtEnableServiceModule.SearchByCode = false;
			this.txtEnableServiceModule.SearchCode = null;
			this.txtEnableServiceModule.SelectedId = null;
			this.txtEnableServiceModule.SelectionLength = 0;
			this.txtEnableServiceModule.SelectionStart = 0;
			this.txtEnableServiceModule.ShowLabel = true;
			this.txtEnableServiceModule.ShowListviewActualSize = false;
			this.txtEnableServiceModule.Size = new System.Drawing.Size(361, 29);
			this.txtEnableServiceModule.StopEnterKey = false;
			this.txtEnableServiceModule.SupressValidation = false;
			this.txtEnableServiceModule.TabIndex = 7;
			this.txtEnableServiceModule.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtEnableServiceModule.TextBoxBoolean = false;
			this.txtEnableServiceModule.TextBoxDate = null;
			this.txtEnableServiceModule.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtEnableServiceModule.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtEnableServiceModule.TextBoxExpDateFormat = null;
			this.txtEnableServiceModule.ToolTipOnFocus = null;
			this.txtEnableServiceModule.ValidValue = null;
			this.txtEnableServiceModule.WordWrap = false;
			// 
			// txtShowMRP
			// 
			this.txtShowMRP.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtShowMRP.AddEndOfList = false;
			this.txtShowMRP.ColumnIndex = 0;
			this.txtShowMRP.ColumnName = null;
			this.txtShowMRP.ControlInGrid = false;
			this.txtShowMRP.DoNotClearListViewItems = false;
			this.txtShowMRP.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtShowMRP.HideSelection = true;
			this.txtShowMRP.IsAllowNegativeValue = false;
			this.txtShowMRP.IsBooleanValue = true;
			this.txtShowMRP.IsDate = false;
			this.txtShowMRP.IsDeal = false;
			this.txtShowMRP.IsDrCr = false;
			this.txtShowMRP.IsEmailField = false;
			this.txtShowMRP.IsExpDate = false;
			this.txtShowMRP.IsFirstObject = false;
			this.txtShowMRP.IsNotValidateFinancialYear = false;
			this.txtShowMRP.IsNumericOnlyField = false;
			this.txtShowMRP.IsSpecialCharsNotAllowed = false;
			this.txtShowMRP.IsURLField = false;
			this.txtShowMRP.IsValidControl = false;
			this.txtShowMRP.KeepListVisible = false;
			this.txtShowMRP.Label = "Show MRP";
			this.txtShowMRP.ListDataHeaders = null;
			this.txtShowMRP.ListDataIdField = null;
			this.txtShowMRP.ListDataRows = null;
			this.txtShowMRP.ListviewControl = null;
			this.txtShowMRP.ListviewControlHeight = 0;
			this.txtShowMRP.ListviewControlWidth = 0;
			this.txtShowMRP.ListviewOnFocus = false;
			this.txtShowMRP.Location = new System.Drawing.Point(8, 181);
			this.txtShowMRP.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtShowMRP.MaxLength = 32767;
			this.txtShowMRP.Name = "txtShowMRP";
			this.txtShowMRP.NextFocusControl = null;
			this.txtShowMRP.NoProperCasing = false;
			this.txtShowMRP.ParentGrid = null;
			this.txtShowMRP.PasswordChar = '\0';
			this.txtShowMRP.PutCursorToEndOnfocus = false;
			this.txtShowMRP.ReadOnly = false;
			this.txtShowMRP.ReplacementValueOfSpaceKey = null;
			this.txtShowMRP.RequiredField = true;
			this.txtShowMRP.SearchByCode = false;
			this.txtShowMRP.SearchCode = null;
			this.txtShowMRP.SelectedId = null;
			this.txtShowMRP.SelectionLength = 0;
			this.txtShowMRP.SelectionStart = 0;
			this.txtShowMRP.ShowLabel = true;
			this.txtShowMRP.ShowListviewActualSize = false;
			this.txtShowMRP.Size = new System.Drawing.Size(361, 29);
			this.txtShowMRP.StopEnterKey = false;
			this.txtShowMRP.SupressValidation = false;
			this.txtShowMRP.TabIndex = 6;
			this.txtShowMRP.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtShowMRP.TextBoxBoolean = false;
			this.txtShowMRP.TextBoxDate = null;
			this.txtShowMRP.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtShowMRP.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtShowMRP.TextBoxExpDateFormat = null;
			this.txtShowMRP.ToolTipOnFocus = null;
			this.txtShowMRP.ValidValue = null;
			this.txtShowMRP.WordWrap = false;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(891, 3);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(128, 41);
			this.btnClose.TabIndex = 22;
			this.btnClose.Text = "&Close";
			this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// hintLabel8
			// 
			this.hintLabel8.AutoSize = true;
			this.hintLabel8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel8.Location = new System.Drawing.Point(471, 48);
			this.hintLabel8.Name = "hintLabel8";
			this.hintLabel8.Size = new System.Drawing.Size(473, 22);
			this.hintLabel8.TabIndex = 41;
			this.hintLabel8.Text = "Choose 'Yes' only if you want to enable excise and related entry";
			// 
			// hintLabel9
			// 
			this.hintLabel9.AutoSize = true;
			this.hintLabel9.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel9.Location = new System.Drawing.Point(471, 81);
			this.hintLabel9.Name = "hintLabel9";
			this.hintLabel9.Size = new System.Drawing.Size(349, 22);
			this.hintLabel9.TabIndex = 43;
			this.hintLabel9.Text = "For more setting open Salesman from F7 menu";
			// 
			// hintLabel14
			// 
			this.hintLabel14.AutoSize = true;
			this.hintLabel14.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel14.Location = new System.Drawing.Point(471, 213);
			this.hintLabel14.Name = "hintLabel14";
			this.hintLabel14.Size = new System.Drawing.Size(275, 22);
			this.hintLabel14.TabIndex = 49;
			this.hintLabel14.Text = "Amount decimal places. Default is 2.";
			// 
			// txtAmountDecimalPlaces
			// 
			this.txtAmountDecimalPlaces.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtAmountDecimalPlaces.AddEndOfList = false;
			this.txtAmountDecimalPlaces.ColumnIndex = 0;
			this.txtAmountDecimalPlaces.ColumnName = null;
			this.txtAmountDecimalPlaces.ControlInGrid = false;
			this.txtAmountDecimalPlaces.DoNotClearListViewItems = false;
			this.txtAmountDecimalPlaces.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtAmountDecimalPlaces.HideSelection = true;
			this.txtAmountDecimalPlaces.IsAllowNegativeValue = false;
			this.txtAmountDecimalPlaces.IsBooleanValue = false;
			this.txtAmountDecimalPlaces.IsDate = false;
			this.txtAmountDecimalPlaces.IsDeal = false;
			this.txtAmountDecimalPlaces.IsDrCr = false;
			this.txtAmountDecimalPlaces.IsEmailField = false;
			this.txtAmountDecimalPlaces.IsExpDate = false;
			this.txtAmountDecimalPlaces.IsFirstObject = false;
			this.txtAmountDecimalPlaces.IsNotValidateFinancialYear = false;
			this.txtAmountDecimalPlaces.IsNumericOnlyField = true;
			this.txtAmountDecimalPlaces.IsSpecialCharsNotAllowed = false;
			this.txtAmountDecimalPlaces.IsURLField = false;
			this.txtAmountDecimalPlaces.IsValidControl = false;
			this.txtAmountDecimalPlaces.KeepListVisible = false;
			this.txtAmountDecimalPlaces.Label = "Decimal Places";
			this.txtAmountDecimalPlaces.ListDataHeaders = null;
			this.txtAmountDecimalPlaces.ListDataIdField = null;
			this.txtAmountDecimalPlaces.ListDataRows = null;
			this.txtAmountDecimalPlaces.ListviewControl = null;
			this.txtAmountDecimalPlaces.ListviewControlHeight = 0;
			this.txtAmountDecimalPlaces.ListviewControlWidth = 0;
			this.txtAmountDecimalPlaces.ListviewOnFocus = false;
			this.txtAmountDecimalPlaces.Location = new System.Drawing.Point(1, 212);
			this.txtAmountDecimalPlaces.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtAmountDecimalPlaces.MaxLength = 14;
			this.txtAmountDecimalPlaces.Name = "txtAmountDecimalPlaces";
			this.txtAmountDecimalPlaces.NextFocusControl = null;
			this.txtAmountDecimalPlaces.NoProperCasing = false;
			this.txtAmountDecimalPlaces.ParentGrid = null;
			this.txtAmountDecimalPlaces.PasswordChar = '\0';
			this.txtAmountDecimalPlaces.PutCursorToEndOnfocus = false;
			this.txtAmountDecimalPlaces.ReadOnly = false;
			this.txtAmountDecimalPlaces.ReplacementValueOfSpaceKey = null;
			this.txtAmountDecimalPlaces.RequiredField = true;
			this.txtAmountDecimalPlaces.SearchByCode = false;
			this.txtAmountDecimalPlaces.SearchCode = null;
			this.txtAmountDecimalPlaces.SelectedId = null;
			this.txtAmountDecimalPlaces.SelectionLength = 0;
			this.txtAmountDecimalPlaces.SelectionStart = 0;
			this.txtAmountDecimalPlaces.ShowLabel = true;
			this.txtAmountDecimalPlaces.ShowListviewActualSize = false;
			this.txtAmountDecimalPlaces.Size = new System.Drawing.Size(362, 24);
			this.txtAmountDecimalPlaces.StopEnterKey = false;
			this.txtAmountDecimalPlaces.SupressValidation = false;
			this.txtAmountDecimalPlaces.TabIndex = 18;
			this.txtAmountDecimalPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtAmountDecimalPlaces.TextBoxBoolean = false;
			this.txtAmountDecimalPlaces.TextBoxDate = null;
			this.txtAmountDecimalPlaces.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtAmountDecimalPlaces.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtAmountDecimalPlaces.TextBoxExpDateFormat = null;
			this.txtAmountDecimalPlaces.ToolTipOnFocus = null;
			this.txtAmountDecimalPlaces.ValidValue = null;
			this.txtAmountDecimalPlaces.WordWrap = false;
			// 
			// hintLabel20
			// 
			this.hintLabel20.AutoSize = true;
			this.hintLabel20.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel20.Location = new System.Drawing.Point(471, 114);
			this.hintLabel20.Name = "hintLabel20";
			this.hintLabel20.Size = new System.Drawing.Size(285, 22);
			this.hintLabel20.TabIndex = 53;
			this.hintLabel20.Text = "Enable cost center for expences entry";
			// 
			// txtEnableCostCenter
			// 
			this.txtEnableCostCenter.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtEnableCostCenter.AddEndOfList = false;
			this.txtEnableCostCenter.ColumnIndex = 0;
			this.txtEnableCostCenter.ColumnName = null;
			this.txtEnableCostCenter.ControlInGrid = false;
			this.txtEnableCostCenter.DoNotClearListViewItems = false;
			this.txtEnableCostCenter.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtEnableCostCenter.HideSelection = true;
			this.txtEnableCostCenter.IsAllowNegativeValue = false;
			this.txtEnableCostCenter.IsBooleanValue = true;
			this.txtEnableCostCenter.IsDate = false;
			this.txtEnableCostCenter.IsDeal = false;
			this.txtEnableCostCenter.IsDrCr = false;
			this.txtEnableCostCenter.IsEmailField = false;
			this.txtEnableCostCenter.IsExpDate = false;
			this.txtEnableCostCenter.IsFirstObject = false;
			this.txtEnableCostCenter.IsNotValidateFinancialYear = false;
			this.txtEnableCostCenter.IsNumericOnlyField = false;
			this.txtEnableCostCenter.IsSpecialCharsNotAllowed = false;
			this.txtEnableCostCenter.IsURLField = false;
			this.txtEnableCostCenter.IsValidControl = false;
			this.txtEnableCostCenter.KeepListVisible = false;
			this.txtEnableCostCenter.Label = "Enable Cost Center";
			this.txtEnableCostCenter.ListDataHeaders = null;
			this.txtEnableCostCenter.ListDataIdField = null;
			this.txtEnableCostCenter.ListDataRows = null;
			this.txtEnableCostCenter.ListviewControl = null;
			this.txtEnableCostCenter.ListviewControlHeight = 0;
			this.txtEnableCostCenter.ListviewControlWidth = 0;
			this.txtEnableCostCenter.ListviewOnFocus = false;
			this.txtEnableCostCenter.Location = new System.Drawing.Point(1, 115);
			this.txtEnableCostCenter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtEnableCostCenter.MaxLength = 32767;
			this.txtEnableCostCenter.Name = "txtEnableCostCenter";
			this.txtEnableCostCenter.NextFocusControl = null;
			this.txtEnableCostCenter.NoProperCasing = false;
			this.txtEnableCostCenter.ParentGrid = null;
			this.txtEnableCostCenter.PasswordChar = '\0';
			this.txtEnableCostCenter.PutCursorToEndOnfocus = false;
			this.txtEnableCostCenter.ReadOnly = false;
			this.txtEnableCostCenter.ReplacementValueOfSpaceKey = null;
			this.txtEnableCostCenter.RequiredField = true;
			this.txtEnableCostCenter.SearchByCode = false;
			this.txtEnableCostCenter.SearchCode = null;
			this.txtEnableCostCenter.SelectedId = null;
			this.txtEnableCostCenter.SelectionLength = 0;
			this.txtEnableCostCenter.SelectionStart = 0;
			this.txtEnableCostCenter.ShowLabel = true;
			this.txtEnableCostCenter.ShowListviewActualSize = false;
			this.txtEnableCostCenter.Size = new System.Drawing.Size(362, 26);
			this.txtEnableCostCenter.StopEnterKey = false;
			this.txtEnableCostCenter.SupressValidation = false;
			this.txtEnableCostCenter.TabIndex = 15;
			this.txtEnableCostCenter.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtEnableCostCenter.TextBoxBoolean = false;
			this.txtEnableCostCenter.TextBoxDate = null;
			this.txtEnableCostCenter.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtEnableCostCenter.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtEnableCostCenter.TextBoxExpDateFormat = null;
			this.txtEnableCostCenter.ToolTipOnFocus = null;
			this.txtEnableCostCenter.ValidValue = null;
			this.txtEnableCostCenter.WordWrap = false;
			// 
			// toolStrip1
			// 
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnExciseDetail,
			this.toolStripSeparator1,
			this.tsbDisplayAndHardwareConfig,
			this.toolStripSeparator2,
			this.tsbBusinessOption,
			this.toolStripSeparator3,
			this.tsbBusinessGSTAccounts,
			this.toolStripSeparator4,
			this.tsbSystemDataManager});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(1785, 34);
			this.toolStrip1.TabIndex = 33;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// btnExciseDetail
			// 
			this.btnExciseDetail.AutoToolTip = false;
			this.btnExciseDetail.BackColor = System.Drawing.SystemColors.Info;
			this.btnExciseDetail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnExciseDetail.Image = ((System.Drawing.Image)(resources.GetObject("btnExciseDetail.Image")));
			this.btnExciseDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnExciseDetail.Name = "btnExciseDetail";
			this.btnExciseDetail.Size = new System.Drawing.Size(112, 29);
			this.btnExciseDetail.Text = "Excise Detail";
			this.btnExciseDetail.Click += new System.EventHandler(this.btnExciseDetail_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 34);
			// 
			// tsbDisplayAndHardwareConfig
			// 
			this.tsbDisplayAndHardwareConfig.AutoToolTip = false;
			this.tsbDisplayAndHardwareConfig.BackColor = System.Drawing.SystemColors.Info;
			this.tsbDisplayAndHardwareConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbDisplayAndHardwareConfig.Image = ((System.Drawing.Image)(resources.GetObject("tsbDisplayAndHardwareConfig.Image")));
			this.tsbDisplayAndHardwareConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDisplayAndHardwareConfig.Name = "tsbDisplayAndHardwareConfig";
			this.tsbDisplayAndHardwareConfig.Size = new System.Drawing.Size(188, 29);
			this.tsbDisplayAndHardwareConfig.Text = "Display Configuration";
			this.tsbDisplayAndHardwareConfig.Click += new System.EventHandler(this.tsbDisplayAndHardwareConfig_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 34);
			// 
			// tsbBusinessOption
			// 
			this.tsbBusinessOption.AutoToolTip = false;
			this.tsbBusinessOption.BackColor = System.Drawing.SystemColors.Info;
			this.tsbBusinessOption.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbBusinessOption.Image = ((System.Drawing.Image)(resources.GetObject("tsbBusinessOption.Image")));
			this.tsbBusinessOption.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbBusinessOption.Name = "tsbBusinessOption";
			this.tsbBusinessOption.Size = new System.Drawing.Size(153, 29);
			this.tsbBusinessOption.Text = "Bank && Signature";
			this.tsbBusinessOption.Click += new System.EventHandler(this.tsbBusinessOption_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 34);
			// 
			// tsbBusinessGSTAccounts
			// 
			this.tsbBusinessGSTAccounts.AutoToolTip = false;
			this.tsbBusinessGSTAccounts.BackColor = System.Drawing.SystemColors.Info;
			this.tsbBusinessGSTAccounts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbBusinessGSTAccounts.Image = ((System.Drawing.Image)(resources.GetObject("tsbBusinessGSTAccounts.Image")));
			this.tsbBusinessGSTAccounts.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbBusinessGSTAccounts.Name = "tsbBusinessGSTAccounts";
			this.tsbBusinessGSTAccounts.Size = new System.Drawing.Size(201, 29);
			this.tsbBusinessGSTAccounts.Text = "E-Invoice and E-Waybill";
			this.tsbBusinessGSTAccounts.Click += new System.EventHandler(this.tsbBusinessGSTAccounts_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 34);
			// 
			// tsbSystemDataManager
			// 
			this.tsbSystemDataManager.AutoToolTip = false;
			this.tsbSystemDataManager.BackColor = System.Drawing.SystemColors.Info;
			this.tsbSystemDataManager.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbSystemDataManager.Image = ((System.Drawing.Image)(resources.GetObject("tsbSystemDataManager.Image")));
			this.tsbSystemDataManager.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSystemDataManager.Name = "tsbSystemDataManager";
			this.tsbSystemDataManager.Size = new System.Drawing.Size(190, 29);
			this.tsbSystemDataManager.Text = "System Data Manager";
			this.tsbSystemDataManager.Click += new System.EventHandler(this.tsbSystemDataManager_Click);
			// 
			// txtCompositionApplicable
			// 
			this.txtCompositionApplicable.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtCompositionApplicable.AddEndOfList = false;
			this.txtCompositionApplicable.ColumnIndex = 0;
			this.txtCompositionApplicable.ColumnName = null;
			this.txtCompositionApplicable.ControlInGrid = false;
			this.txtCompositionApplicable.DoNotClearListViewItems = false;
			this.txtCompositionApplicable.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtCompositionApplicable.HideSelection = true;
			this.txtCompositionApplicable.IsAllowNegativeValue = false;
			this.txtCompositionApplicable.IsBooleanValue = true;
			this.txtCompositionApplicable.IsDate = false;
			this.txtCompositionApplicable.IsDeal = false;
			this.txtCompositionApplicable.IsDrCr = false;
			this.txtCompositionApplicable.IsEmailField = false;
			this.txtCompositionApplicable.IsExpDate = false;
			this.txtCompositionApplicable.IsFirstObject = false;
			this.txtCompositionApplicable.IsNotValidateFinancialYear = false;
			this.txtCompositionApplicable.IsNumericOnlyField = false;
			this.txtCompositionApplicable.IsSpecialCharsNotAllowed = false;
			this.txtCompositionApplicable.IsURLField = false;
			this.txtCompositionApplicable.IsValidControl = false;
			this.txtCompositionApplicable.KeepListVisible = false;
			this.txtCompositionApplicable.Label = "Enable Compostion";
			this.txtCompositionApplicable.ListDataHeaders = null;
			this.txtCompositionApplicable.ListDataIdField = null;
			this.txtCompositionApplicable.ListDataRows = null;
			this.txtCompositionApplicable.ListviewControl = null;
			this.txtCompositionApplicable.ListviewControlHeight = 0;
			this.txtCompositionApplicable.ListviewControlWidth = 0;
			this.txtCompositionApplicable.ListviewOnFocus = false;
			this.txtCompositionApplicable.Location = new System.Drawing.Point(1, 148);
			this.txtCompositionApplicable.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtCompositionApplicable.MaxLength = 20;
			this.txtCompositionApplicable.Name = "txtCompositionApplicable";
			this.txtCompositionApplicable.NextFocusControl = null;
			this.txtCompositionApplicable.NoProperCasing = true;
			this.txtCompositionApplicable.ParentGrid = null;
			this.txtCompositionApplicable.PasswordChar = '\0';
			this.txtCompositionApplicable.PutCursorToEndOnfocus = false;
			this.txtCompositionApplicable.ReadOnly = false;
			this.txtCompositionApplicable.ReplacementValueOfSpaceKey = null;
			this.txtCompositionApplicable.RequiredField = true;
			this.txtCompositionApplicable.SearchByCode = false;
			this.txtCompositionApplicable.SearchCode = null;
			this.txtCompositionApplicable.SelectedId = null;
			this.txtCompositionApplicable.SelectionLength = 0;
			this.txtCompositionApplicable.SelectionStart = 0;
			this.txtCompositionApplicable.ShowLabel = true;
			this.txtCompositionApplicable.ShowListviewActualSize = false;
			this.txtCompositionApplicable.Size = new System.Drawing.Size(362, 24);
			this.txtCompositionApplicable.StopEnterKey = false;
			this.txtCompositionApplicable.SupressValidation = false;
			this.txtCompositionApplicable.TabIndex = 16;
			this.txtCompositionApplicable.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.txtCompositionApplicable.TextBoxBoolean = false;
			this.txtCompositionApplicable.TextBoxDate = null;
			this.txtCompositionApplicable.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtCompositionApplicable.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtCompositionApplicable.TextBoxExpDateFormat = null;
			this.txtCompositionApplicable.ToolTipOnFocus = null;
			this.txtCompositionApplicable.ValidValue = null;
			this.txtCompositionApplicable.WordWrap = false;
			// 
			// hintLabel15
			// 
			this.hintLabel15.AutoSize = true;
			this.hintLabel15.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel15.Location = new System.Drawing.Point(471, 147);
			this.hintLabel15.Name = "hintLabel15";
			this.hintLabel15.Size = new System.Drawing.Size(573, 22);
			this.hintLabel15.TabIndex = 55;
			this.hintLabel15.Text = "Applicable with GST. Also you need to mark 'No' to tax column in sales config.";
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.Add(this.btnSave);
			this.pnlBottom.Controls.Add(this.btnClose);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(0, 582);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(1863, 48);
			this.pnlBottom.TabIndex = 21;
			// 
			// hintLabel10
			// 
			this.hintLabel10.AutoSize = true;
			this.hintLabel10.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel10.Location = new System.Drawing.Point(471, 246);
			this.hintLabel10.Name = "hintLabel10";
			this.hintLabel10.Size = new System.Drawing.Size(467, 22);
			this.hintLabel10.TabIndex = 58;
			this.hintLabel10.Text = "Default is blank. Set it N to make amount format like 10,000.00";
			// 
			// txtCustomAmountFormat
			// 
			this.txtCustomAmountFormat.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtCustomAmountFormat.AddEndOfList = false;
			this.txtCustomAmountFormat.ColumnIndex = 0;
			this.txtCustomAmountFormat.ColumnName = null;
			this.txtCustomAmountFormat.ControlInGrid = false;
			this.txtCustomAmountFormat.DoNotClearListViewItems = false;
			this.txtCustomAmountFormat.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtCustomAmountFormat.HideSelection = true;
			this.txtCustomAmountFormat.IsAllowNegativeValue = false;
			this.txtCustomAmountFormat.IsBooleanValue = false;
			this.txtCustomAmountFormat.IsDate = false;
			this.txtCustomAmountFormat.IsDeal = false;
			this.txtCustomAmountFormat.IsDrCr = false;
			this.txtCustomAmountFormat.IsEmailField = false;
			this.txtCustomAmountFormat.IsExpDate = false;
			this.txtCustomAmountFormat.IsFirstObject = false;
			this.txtCustomAmountFormat.IsNotValidateFinancialYear = false;
			this.txtCustomAmountFormat.IsNumericOnlyField = false;
			this.txtCustomAmountFormat.IsSpecialCharsNotAllowed = false;
			this.txtCustomAmountFormat.IsURLField = false;
			this.txtCustomAmountFormat.IsValidControl = false;
			this.txtCustomAmountFormat.KeepListVisible = false;
			this.txtCustomAmountFormat.Label = "Custom Amount's Format";
			this.txtCustomAmountFormat.ListDataHeaders = null;
			this.txtCustomAmountFormat.ListDataIdField = null;
			this.txtCustomAmountFormat.ListDataRows = null;
			this.txtCustomAmountFormat.ListviewControl = null;
			this.txtCustomAmountFormat.ListviewControlHeight = 0;
			this.txtCustomAmountFormat.ListviewControlWidth = 0;
			this.txtCustomAmountFormat.ListviewOnFocus = false;
			this.txtCustomAmountFormat.Location = new System.Drawing.Point(1, 243);
			this.txtCustomAmountFormat.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtCustomAmountFormat.MaxLength = 14;
			this.txtCustomAmountFormat.Name = "txtCustomAmountFormat";
			this.txtCustomAmountFormat.NextFocusControl = null;
			this.txtCustomAmountFormat.NoProperCasing = false;
			this.txtCustomAmountFormat.ParentGrid = null;
			this.txtCustomAmountFormat.PasswordChar = '\0';
			this.txtCustomAmountFormat.PutCursorToEndOnfocus = false;
			this.txtCustomAmountFormat.ReadOnly = false;
			this.txtCustomAmountFormat.ReplacementValueOfSpaceKey = null;
			this.txtCustomAmountFormat.RequiredField = false;
			this.txtCustomAmountFormat.SearchByCode = false;
			this.txtCustomAmountFormat.SearchCode = null;
			this.txtCustomAmountFormat.SelectedId = null;
			this.txtCustomAmountFormat.SelectionLength = 0;
			this.txtCustomAmountFormat.SelectionStart = 0;
			this.txtCustomAmountFormat.ShowLabel = true;
			this.txtCustomAmountFormat.ShowListviewActualSize = false;
			this.txtCustomAmountFormat.Size = new System.Drawing.Size(362, 24);
			this.txtCustomAmountFormat.StopEnterKey = false;
			this.txtCustomAmountFormat.SupressValidation = false;
			this.txtCustomAmountFormat.TabIndex = 19;
			this.txtCustomAmountFormat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtCustomAmountFormat.TextBoxBoolean = false;
			this.txtCustomAmountFormat.TextBoxDate = null;
			this.txtCustomAmountFormat.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtCustomAmountFormat.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtCustomAmountFormat.TextBoxExpDateFormat = null;
			this.txtCustomAmountFormat.ToolTipOnFocus = null;
			this.txtCustomAmountFormat.ValidValue = null;
			this.txtCustomAmountFormat.WordWrap = false;
			// 
			// splitContainer1
			// 
			this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 94);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.pnlInventoryOptions);
			this.splitContainer1.Panel1.Controls.Add(this.normalPanel1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.hintLabel19);
			this.splitContainer1.Panel2.Controls.Add(this.txtStrictDupicateVchValidation);
			this.splitContainer1.Panel2.Controls.Add(this.txtEnableExcise);
			this.splitContainer1.Panel2.Controls.Add(this.txtDateFormat);
			this.splitContainer1.Panel2.Controls.Add(this.hintLabel5);
			this.splitContainer1.Panel2.Controls.Add(this.hintLabel10);
			this.splitContainer1.Panel2.Controls.Add(this.hintLabel8);
			this.splitContainer1.Panel2.Controls.Add(this.txtCustomAmountFormat);
			this.splitContainer1.Panel2.Controls.Add(this.txtSalesMan);
			this.splitContainer1.Panel2.Controls.Add(this.hintLabel9);
			this.splitContainer1.Panel2.Controls.Add(this.hintLabel15);
			this.splitContainer1.Panel2.Controls.Add(this.txtAmountDecimalPlaces);
			this.splitContainer1.Panel2.Controls.Add(this.txtCompositionApplicable);
			this.splitContainer1.Panel2.Controls.Add(this.hintLabel14);
			this.splitContainer1.Panel2.Controls.Add(this.hintLabel20);
			this.splitContainer1.Panel2.Controls.Add(this.txtEnableCostCenter);
			this.splitContainer1.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
			this.splitContainer1.Size = new System.Drawing.Size(1863, 488);
			this.splitContainer1.SplitterDistance = 952;
			this.splitContainer1.TabIndex = 0;
			// 
			// normalPanel1
			// 
			this.normalPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.normalPanel1.Controls.Add(this.txtMantainInventory);
			this.normalPanel1.Controls.Add(this.hintLabel3);
			this.normalPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.normalPanel1.Location = new System.Drawing.Point(0, 0);
			this.normalPanel1.Name = "normalPanel1";
			this.normalPanel1.Size = new System.Drawing.Size(950, 48);
			this.normalPanel1.TabIndex = 0;
			// 
			// hintLabel19
			// 
			this.hintLabel19.AutoSize = true;
			this.hintLabel19.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.hintLabel19.Location = new System.Drawing.Point(471, 279);
			this.hintLabel19.Name = "hintLabel19";
			this.hintLabel19.Size = new System.Drawing.Size(353, 22);
			this.hintLabel19.TabIndex = 62;
			this.hintLabel19.Text = "Stop from entering duplicate voucher numbers.";
			// 
			// txtStrictDupicateVchValidation
			// 
			this.txtStrictDupicateVchValidation.ActualValue = new decimal(new int[] {0, 0, 0, 0});
			this.txtStrictDupicateVchValidation.AddEndOfList = false;
			this.txtStrictDupicateVchValidation.ColumnIndex = 0;
			this.txtStrictDupicateVchValidation.ColumnName = null;
			this.txtStrictDupicateVchValidation.ControlInGrid = false;
			this.txtStrictDupicateVchValidation.DoNotClearListViewItems = false;
			this.txtStrictDupicateVchValidation.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
			this.txtStrictDupicateVchValidation.HideSelection = true;
			this.txtStrictDupicateVchValidation.IsAllowNegativeValue = false;
			this.txtStrictDupicateVchValidation.IsBooleanValue = true;
			this.txtStrictDupicateVchValidation.IsDate = false;
			this.txtStrictDupicateVchValidation.IsDeal = false;
			this.txtStrictDupicateVchValidation.IsDrCr = false;
			this.txtStrictDupicateVchValidation.IsEmailField = false;
			this.txtStrictDupicateVchValidation.IsExpDate = false;
			this.txtStrictDupicateVchValidation.IsFirstObject = false;
			this.txtStrictDupicateVchValidation.IsNotValidateFinancialYear = false;
			this.txtStrictDupicateVchValidation.IsNumericOnlyField = false;
			this.txtStrictDupicateVchValidation.IsSpecialCharsNotAllowed = false;
			this.txtStrictDupicateVchValidation.IsURLField = false;
			this.txtStrictDupicateVchValidation.IsValidControl = false;
			this.txtStrictDupicateVchValidation.KeepListVisible = false;
			this.txtStrictDupicateVchValidation.Label = "Stop Duplicate Voucher#";
			this.txtStrictDupicateVchValidation.ListDataHeaders = null;
			this.txtStrictDupicateVchValidation.ListDataIdField = null;
			this.txtStrictDupicateVchValidation.ListDataRows = null;
			this.txtStrictDupicateVchValidation.ListviewControl = null;
			this.txtStrictDupicateVchValidation.ListviewControlHeight = 0;
			this.txtStrictDupicateVchValidation.ListviewControlWidth = 0;
			this.txtStrictDupicateVchValidation.ListviewOnFocus = false;
			this.txtStrictDupicateVchValidation.Location = new System.Drawing.Point(1, 274);
			this.txtStrictDupicateVchValidation.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtStrictDupicateVchValidation.MaxLength = 14;
			this.txtStrictDupicateVchValidation.Name = "txtStrictDupicateVchValidation";
			this.txtStrictDupicateVchValidation.NextFocusControl = null;
			this.txtStrictDupicateVchValidation.NoProperCasing = false;
			this.txtStrictDupicateVchValidation.ParentGrid = null;
			this.txtStrictDupicateVchValidation.PasswordChar = '\0';
			this.txtStrictDupicateVchValidation.PutCursorToEndOnfocus = false;
			this.txtStrictDupicateVchValidation.ReadOnly = false;
			this.txtStrictDupicateVchValidation.ReplacementValueOfSpaceKey = null;
			this.txtStrictDupicateVchValidation.RequiredField = true;
			this.txtStrictDupicateVchValidation.SearchByCode = false;
			this.txtStrictDupicateVchValidation.SearchCode = null;
			this.txtStrictDupicateVchValidation.SelectedId = null;
			this.txtStrictDupicateVchValidation.SelectionLength = 0;
			this.txtStrictDupicateVchValidation.SelectionStart = 0;
			this.txtStrictDupicateVchValidation.ShowLabel = true;
			this.txtStrictDupicateVchValidation.ShowListviewActualSize = false;
			this.txtStrictDupicateVchValidation.Size = new System.Drawing.Size(362, 25);
			this.txtStrictDupicateVchValidation.StopEnterKey = false;
			this.txtStrictDupicateVchValidation.SupressValidation = false;
			this.txtStrictDupicateVchValidation.TabIndex = 20;
			this.txtStrictDupicateVchValidation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtStrictDupicateVchValidation.TextBoxBoolean = false;
			this.txtStrictDupicateVchValidation.TextBoxDate = null;
			this.txtStrictDupicateVchValidation.TextBoxDecimal = new decimal(new int[] {0, 0, 0, 0});
			this.txtStrictDupicateVchValidation.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
			this.txtStrictDupicateVchValidation.TextBoxExpDateFormat = null;
			this.txtStrictDupicateVchValidation.ToolTipOnFocus = null;
			this.txtStrictDupicateVchValidation.ValidValue = null;
			this.txtStrictDupicateVchValidation.WordWrap = false;
			// 
			// frmBusinessConfig
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(1863, 662);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.pnlBottom);
			this.Controls.Add(this.txtBusinessName);
			this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.Name = "frmBusinessConfig";
			this.Text = "Features";
			this.Title = "Features Setting";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBusinessAdvance_FormClosed);
			this.Load += new System.EventHandler(this.frmBusinessAdvance_Load);
			this.Enter += new System.EventHandler(this.frmBusinessConfig_Enter);
			this.Controls.SetChildIndex(this.normalPanelFooter, 0);
			this.Controls.SetChildIndex(this.txtBusinessName, 0);
			this.Controls.SetChildIndex(this.pnlBottom, 0);
			this.Controls.SetChildIndex(this.splitContainer1, 0);
			this.normalPanelFooter.ResumeLayout(false);
			this.normalPanelFooter.PerformLayout();
			this.pnlInventoryOptions.ResumeLayout(false);
			this.pnlInventoryOptions.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.pnlBottom.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.normalPanel1.ResumeLayout(false);
			this.normalPanel1.PerformLayout();
			this.ResumeLayout(false);
		}

		private RenneLia.CustomControls.ctlGistTextBox txtBusinessName;
		private RenneLia.CustomControls.ctlGistTextBox txtMultipleGodowns;
		private RenneLia.CustomControls.ctlGistTextBox txtRacks;
		private RenneLia.CustomControls.ctlGistTextBox txtPOS;
		private RenneLia.CustomControls.ctlGistTextBox txtMultipleDiscounts;
		private RenneLia.CustomControls.ctlGistTextBox txtBarCode;
		private RenneLia.CustomControls.ctlGistTextBox txtDateFormat;
		private RenneLia.CustomControls.ctlGistTextBox txtMantainInventory;
		private RenneLia.CustomControls.HintLabel hintLabel1;
		private RenneLia.CustomControls.HintLabel hintLabel2;
		private RenneLia.CustomControls.HintLabel hintLabel3;
		private RenneLia.CustomControls.HintLabel hintLabel4;
		private RenneLia.CustomControls.HintLabel hintLabel5;
		private RenneLia.CustomControls.HintLabel hintLabel6;
		private RenneLia.CustomControls.HintLabel hintLabel7;
		private RenneLia.CustomControls.NormalPanel pnlInventoryOptions;
		private RenneLia.CustomControls.SaveButton btnSave;
		private RenneLia.CustomControls.CloseButton btnClose;
		private RenneLia.CustomControls.HintLabel hintLabel8;
		private RenneLia.CustomControls.ctlGistTextBox txtEnableExcise;
		private RenneLia.CustomControls.HintLabel hintLabel9;
		private RenneLia.CustomControls.ctlGistTextBox txtSalesMan;
		private RenneLia.CustomControls.HintLabel hintLabel12;
		private RenneLia.CustomControls.ctlGistTextBox txtShowMRP;
		private RenneLia.CustomControls.HintLabel hintLabel13;
		private RenneLia.CustomControls.ctlGistTextBox txtQuantityDecimalPlaces;
		private RenneLia.CustomControls.HintLabel hintLabel14;
		private RenneLia.CustomControls.ctlGistTextBox txtAmountDecimalPlaces;
		private RenneLia.CustomControls.HintLabel hintLabel16;
		private RenneLia.CustomControls.ctlGistTextBox txtEnableServiceModule;
		private RenneLia.CustomControls.HintLabel hintLabel17;
		private RenneLia.CustomControls.ctlGistTextBox txtEnableScheme;
		private RenneLia.CustomControls.HintLabel hintLabel20;
		private RenneLia.CustomControls.ctlGistTextBox txtEnableCostCenter;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private RenneLia.CoreControls.UserControls.CustomToolStripButton btnExciseDetail;
		private RenneLia.CustomControls.HintLabel hintLabel21;
		private RenneLia.CustomControls.ctlGistTextBox txtShowOrder;
		private RenneLia.CustomControls.ctlGistTextBox txtCompositionApplicable;
		private RenneLia.CustomControls.HintLabel hintLabel15;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbDisplayAndHardwareConfig;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbBusinessOption;
		private RenneLia.CustomControls.NormalPanel pnlBottom;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbBusinessGSTAccounts;
		private RenneLia.CustomControls.HintLabel hintLabel18;
		private RenneLia.CustomControls.ctlGistTextBox txtIsTax2InAmount;
		private RenneLia.CustomControls.HintLabel hintLabel10;
		private RenneLia.CustomControls.ctlGistTextBox txtCustomAmountFormat;
		private RenneLia.CustomControls.ctlGistTextBox txtAutoSave;
		private RenneLia.CustomControls.HintLabel hintLabel11;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private RenneLia.CustomControls.NormalPanel normalPanel1;
		private RenneLia.CustomControls.HintLabel hintLabel19;
		private RenneLia.CustomControls.ctlGistTextBox txtStrictDupicateVchValidation;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbSystemDataManager;
	}
}
