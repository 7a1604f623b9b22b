namespace RenneLia.Configurations
{
    partial class frmProductConfig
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductConfig));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.txtEnableSerialNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel20 = new RenneLia.CustomControls.HintLabel();
            this.txtEnablePTR = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtRateMethod = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel19 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel18 = new RenneLia.CustomControls.HintLabel();
            this.txtBuyerWiseProductDiscount = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel17 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel16 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel15 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel14 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel13 = new RenneLia.CustomControls.HintLabel();
            this.txtUnitConversion = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtAllowMultipleAlias = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtShowMinStock = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtShowReOrderLevel = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtShowPurSales = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel12 = new RenneLia.CustomControls.HintLabel();
            this.txtMultipleSalesRate = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel11 = new RenneLia.CustomControls.HintLabel();
            this.txtAllowNegativeStock = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel10 = new RenneLia.CustomControls.HintLabel();
            this.txtWarrantyDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel9 = new RenneLia.CustomControls.HintLabel();
            this.txtShowMfd = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel8 = new RenneLia.CustomControls.HintLabel();
            this.txtAllowDeal = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel7 = new RenneLia.CustomControls.HintLabel();
            this.txtSearchByPcode = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel5 = new RenneLia.CustomControls.HintLabel();
            this.txtAllowSize = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel4 = new RenneLia.CustomControls.HintLabel();
            this.txtAllowColor = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlExpiry = new RenneLia.CustomControls.NormalPanel();
            this.hintLabel6 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel3 = new RenneLia.CustomControls.HintLabel();
            this.txtWarnOnExpiredProduct = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtBatchCaption = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel2 = new RenneLia.CustomControls.HintLabel();
            this.txtAllowExpiryDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.txtBatchAllowed = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.pnlMain.SuspendLayout();
            this.pnlExpiry.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 735);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1275, 32);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(573, 0);
            this.lblHelp.Margin = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.lblHelp.Size = new System.Drawing.Size(81, 22);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.txtEnableSerialNumber);
            this.pnlMain.Controls.Add(this.hintLabel20);
            this.pnlMain.Controls.Add(this.txtEnablePTR);
            this.pnlMain.Controls.Add(this.txtRateMethod);
            this.pnlMain.Controls.Add(this.hintLabel19);
            this.pnlMain.Controls.Add(this.hintLabel18);
            this.pnlMain.Controls.Add(this.txtBuyerWiseProductDiscount);
            this.pnlMain.Controls.Add(this.hintLabel17);
            this.pnlMain.Controls.Add(this.hintLabel16);
            this.pnlMain.Controls.Add(this.hintLabel15);
            this.pnlMain.Controls.Add(this.hintLabel14);
            this.pnlMain.Controls.Add(this.hintLabel13);
            this.pnlMain.Controls.Add(this.txtUnitConversion);
            this.pnlMain.Controls.Add(this.txtAllowMultipleAlias);
            this.pnlMain.Controls.Add(this.txtShowMinStock);
            this.pnlMain.Controls.Add(this.txtShowReOrderLevel);
            this.pnlMain.Controls.Add(this.txtShowPurSales);
            this.pnlMain.Controls.Add(this.hintLabel12);
            this.pnlMain.Controls.Add(this.txtMultipleSalesRate);
            this.pnlMain.Controls.Add(this.hintLabel11);
            this.pnlMain.Controls.Add(this.txtAllowNegativeStock);
            this.pnlMain.Controls.Add(this.hintLabel10);
            this.pnlMain.Controls.Add(this.txtWarrantyDate);
            this.pnlMain.Controls.Add(this.hintLabel9);
            this.pnlMain.Controls.Add(this.txtShowMfd);
            this.pnlMain.Controls.Add(this.hintLabel8);
            this.pnlMain.Controls.Add(this.txtAllowDeal);
            this.pnlMain.Controls.Add(this.hintLabel7);
            this.pnlMain.Controls.Add(this.txtSearchByPcode);
            this.pnlMain.Controls.Add(this.hintLabel5);
            this.pnlMain.Controls.Add(this.txtAllowSize);
            this.pnlMain.Controls.Add(this.hintLabel4);
            this.pnlMain.Controls.Add(this.txtAllowColor);
            this.pnlMain.Controls.Add(this.pnlExpiry);
            this.pnlMain.Controls.Add(this.hintLabel1);
            this.pnlMain.Controls.Add(this.txtBatchAllowed);
            this.pnlMain.Controls.Add(this.btnClose);
            this.pnlMain.Controls.Add(this.btnSave);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 119);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1275, 616);
            this.pnlMain.TabIndex = 0;
            // 
            // txtEnableSerialNumber
            // 
            this.txtEnableSerialNumber.ActualValue = ((decimal)(0));
            this.txtEnableSerialNumber.AddEndOfList = false;
            this.txtEnableSerialNumber.ColumnIndex = 0;
            this.txtEnableSerialNumber.ColumnName = null;
            this.txtEnableSerialNumber.ControlInGrid = false;
            this.txtEnableSerialNumber.DoNotClearListViewItems = false;
            this.txtEnableSerialNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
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
            this.txtEnableSerialNumber.Label = "Enable Serial Number";
            this.txtEnableSerialNumber.ListDataHeaders = null;
            this.txtEnableSerialNumber.ListDataIdField = null;
            this.txtEnableSerialNumber.ListDataRows = null;
            this.txtEnableSerialNumber.ListviewControl = null;
            this.txtEnableSerialNumber.ListviewControlHeight = 0;
            this.txtEnableSerialNumber.ListviewControlWidth = 0;
            this.txtEnableSerialNumber.ListviewOnFocus = false;
            this.txtEnableSerialNumber.Location = new System.Drawing.Point(13, 529);
            this.txtEnableSerialNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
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
            this.txtEnableSerialNumber.Size = new System.Drawing.Size(299, 18);
            this.txtEnableSerialNumber.StopEnterKey = false;
            this.txtEnableSerialNumber.SupressValidation = false;
            this.txtEnableSerialNumber.TabIndex = 21;
            this.txtEnableSerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtEnableSerialNumber.TextBoxBoolean = false;
            this.txtEnableSerialNumber.TextBoxDate = null;
            this.txtEnableSerialNumber.TextBoxDecimal = ((decimal)(0));
            this.txtEnableSerialNumber.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtEnableSerialNumber.TextBoxExpDateFormat = null;
            this.txtEnableSerialNumber.ToolTipOnFocus = null;
            this.txtEnableSerialNumber.ValidValue = null;
            this.txtEnableSerialNumber.WordWrap = true;
            // 
            // hintLabel20
            // 
            this.hintLabel20.AutoSize = true;
            this.hintLabel20.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel20.Location = new System.Drawing.Point(367, 505);
            this.hintLabel20.Name = "hintLabel20";
            this.hintLabel20.Size = new System.Drawing.Size(562, 20);
            this.hintLabel20.TabIndex = 31;
            this.hintLabel20.Text = "Price to retailer. Enable PTR column in sales voucher and product master.";
            // 
            // txtEnablePTR
            // 
            this.txtEnablePTR.ActualValue = ((decimal)(0));
            this.txtEnablePTR.AddEndOfList = false;
            this.txtEnablePTR.ColumnIndex = 0;
            this.txtEnablePTR.ColumnName = null;
            this.txtEnablePTR.ControlInGrid = false;
            this.txtEnablePTR.DoNotClearListViewItems = false;
            this.txtEnablePTR.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtEnablePTR.HideSelection = true;
            this.txtEnablePTR.IsAllowNegativeValue = false;
            this.txtEnablePTR.IsBooleanValue = true;
            this.txtEnablePTR.IsDate = false;
            this.txtEnablePTR.IsDeal = false;
            this.txtEnablePTR.IsDrCr = false;
            this.txtEnablePTR.IsEmailField = false;
            this.txtEnablePTR.IsExpDate = false;
            this.txtEnablePTR.IsFirstObject = false;
            this.txtEnablePTR.IsNotValidateFinancialYear = false;
            this.txtEnablePTR.IsNumericOnlyField = false;
            this.txtEnablePTR.IsSpecialCharsNotAllowed = false;
            this.txtEnablePTR.IsURLField = false;
            this.txtEnablePTR.IsValidControl = false;
            this.txtEnablePTR.KeepListVisible = false;
            this.txtEnablePTR.Label = "Enable PTR";
            this.txtEnablePTR.ListDataHeaders = null;
            this.txtEnablePTR.ListDataIdField = null;
            this.txtEnablePTR.ListDataRows = null;
            this.txtEnablePTR.ListviewControl = null;
            this.txtEnablePTR.ListviewControlHeight = 0;
            this.txtEnablePTR.ListviewControlWidth = 0;
            this.txtEnablePTR.ListviewOnFocus = false;
            this.txtEnablePTR.Location = new System.Drawing.Point(13, 505);
            this.txtEnablePTR.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtEnablePTR.MaxLength = 32767;
            this.txtEnablePTR.Name = "txtEnablePTR";
            this.txtEnablePTR.NextFocusControl = null;
            this.txtEnablePTR.NoProperCasing = false;
            this.txtEnablePTR.ParentGrid = null;
            this.txtEnablePTR.PasswordChar = '\0';
            this.txtEnablePTR.PutCursorToEndOnfocus = false;
            this.txtEnablePTR.ReadOnly = false;
            this.txtEnablePTR.ReplacementValueOfSpaceKey = null;
            this.txtEnablePTR.RequiredField = true;
            this.txtEnablePTR.SearchByCode = false;
            this.txtEnablePTR.SearchCode = null;
            this.txtEnablePTR.SelectedId = null;
            this.txtEnablePTR.SelectionLength = 0;
            this.txtEnablePTR.SelectionStart = 0;
            this.txtEnablePTR.ShowLabel = true;
            this.txtEnablePTR.ShowListviewActualSize = false;
            this.txtEnablePTR.Size = new System.Drawing.Size(299, 18);
            this.txtEnablePTR.StopEnterKey = false;
            this.txtEnablePTR.SupressValidation = false;
            this.txtEnablePTR.TabIndex = 20;
            this.txtEnablePTR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtEnablePTR.TextBoxBoolean = false;
            this.txtEnablePTR.TextBoxDate = null;
            this.txtEnablePTR.TextBoxDecimal = ((decimal)(0));
            this.txtEnablePTR.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtEnablePTR.TextBoxExpDateFormat = null;
            this.txtEnablePTR.ToolTipOnFocus = null;
            this.txtEnablePTR.ValidValue = null;
            this.txtEnablePTR.WordWrap = true;
            // 
            // txtRateMethod
            // 
            this.txtRateMethod.ActualValue = ((decimal)(0));
            this.txtRateMethod.AddEndOfList = false;
            this.txtRateMethod.ColumnIndex = 0;
            this.txtRateMethod.ColumnName = null;
            this.txtRateMethod.ControlInGrid = false;
            this.txtRateMethod.DoNotClearListViewItems = false;
            this.txtRateMethod.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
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
            this.txtRateMethod.Location = new System.Drawing.Point(13, 359);
            this.txtRateMethod.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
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
            this.txtRateMethod.Size = new System.Drawing.Size(355, 18);
            this.txtRateMethod.StopEnterKey = false;
            this.txtRateMethod.SupressValidation = false;
            this.txtRateMethod.TabIndex = 14;
            this.txtRateMethod.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtRateMethod.TextBoxBoolean = false;
            this.txtRateMethod.TextBoxDate = null;
            this.txtRateMethod.TextBoxDecimal = ((decimal)(0));
            this.txtRateMethod.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtRateMethod.TextBoxExpDateFormat = null;
            this.txtRateMethod.ToolTipOnFocus = null;
            this.txtRateMethod.ValidValue = null;
            this.txtRateMethod.WordWrap = true;
            // 
            // hintLabel19
            // 
            this.hintLabel19.AutoSize = true;
            this.hintLabel19.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel19.Location = new System.Drawing.Point(366, 357);
            this.hintLabel19.Name = "hintLabel19";
            this.hintLabel19.Size = new System.Drawing.Size(909, 20);
            this.hintLabel19.TabIndex = 29;
            this.hintLabel19.Text = "Define product rate selection method. Use product master to define on individual " +
    "product. (With batch option not allowed)";
            // 
            // hintLabel18
            // 
            this.hintLabel18.AutoSize = true;
            this.hintLabel18.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel18.Location = new System.Drawing.Point(368, 381);
            this.hintLabel18.Name = "hintLabel18";
            this.hintLabel18.Size = new System.Drawing.Size(415, 20);
            this.hintLabel18.TabIndex = 27;
            this.hintLabel18.Text = "Enable/Disable product and group discount for a buyer";
            // 
            // txtBuyerWiseProductDiscount
            // 
            this.txtBuyerWiseProductDiscount.ActualValue = ((decimal)(0));
            this.txtBuyerWiseProductDiscount.AddEndOfList = false;
            this.txtBuyerWiseProductDiscount.ColumnIndex = 0;
            this.txtBuyerWiseProductDiscount.ColumnName = null;
            this.txtBuyerWiseProductDiscount.ControlInGrid = false;
            this.txtBuyerWiseProductDiscount.DoNotClearListViewItems = false;
            this.txtBuyerWiseProductDiscount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtBuyerWiseProductDiscount.HideSelection = true;
            this.txtBuyerWiseProductDiscount.IsAllowNegativeValue = false;
            this.txtBuyerWiseProductDiscount.IsBooleanValue = true;
            this.txtBuyerWiseProductDiscount.IsDate = false;
            this.txtBuyerWiseProductDiscount.IsDeal = false;
            this.txtBuyerWiseProductDiscount.IsDrCr = false;
            this.txtBuyerWiseProductDiscount.IsEmailField = false;
            this.txtBuyerWiseProductDiscount.IsExpDate = false;
            this.txtBuyerWiseProductDiscount.IsFirstObject = false;
            this.txtBuyerWiseProductDiscount.IsNotValidateFinancialYear = false;
            this.txtBuyerWiseProductDiscount.IsNumericOnlyField = false;
            this.txtBuyerWiseProductDiscount.IsSpecialCharsNotAllowed = false;
            this.txtBuyerWiseProductDiscount.IsURLField = false;
            this.txtBuyerWiseProductDiscount.IsValidControl = false;
            this.txtBuyerWiseProductDiscount.KeepListVisible = false;
            this.txtBuyerWiseProductDiscount.Label = "Buyer Wise Discount";
            this.txtBuyerWiseProductDiscount.ListDataHeaders = null;
            this.txtBuyerWiseProductDiscount.ListDataIdField = null;
            this.txtBuyerWiseProductDiscount.ListDataRows = null;
            this.txtBuyerWiseProductDiscount.ListviewControl = null;
            this.txtBuyerWiseProductDiscount.ListviewControlHeight = 0;
            this.txtBuyerWiseProductDiscount.ListviewControlWidth = 0;
            this.txtBuyerWiseProductDiscount.ListviewOnFocus = false;
            this.txtBuyerWiseProductDiscount.Location = new System.Drawing.Point(13, 381);
            this.txtBuyerWiseProductDiscount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtBuyerWiseProductDiscount.MaxLength = 32767;
            this.txtBuyerWiseProductDiscount.Name = "txtBuyerWiseProductDiscount";
            this.txtBuyerWiseProductDiscount.NextFocusControl = null;
            this.txtBuyerWiseProductDiscount.NoProperCasing = false;
            this.txtBuyerWiseProductDiscount.ParentGrid = null;
            this.txtBuyerWiseProductDiscount.PasswordChar = '\0';
            this.txtBuyerWiseProductDiscount.PutCursorToEndOnfocus = false;
            this.txtBuyerWiseProductDiscount.ReadOnly = false;
            this.txtBuyerWiseProductDiscount.ReplacementValueOfSpaceKey = null;
            this.txtBuyerWiseProductDiscount.RequiredField = true;
            this.txtBuyerWiseProductDiscount.SearchByCode = false;
            this.txtBuyerWiseProductDiscount.SearchCode = null;
            this.txtBuyerWiseProductDiscount.SelectedId = null;
            this.txtBuyerWiseProductDiscount.SelectionLength = 0;
            this.txtBuyerWiseProductDiscount.SelectionStart = 0;
            this.txtBuyerWiseProductDiscount.ShowLabel = true;
            this.txtBuyerWiseProductDiscount.ShowListviewActualSize = false;
            this.txtBuyerWiseProductDiscount.Size = new System.Drawing.Size(299, 18);
            this.txtBuyerWiseProductDiscount.StopEnterKey = false;
            this.txtBuyerWiseProductDiscount.SupressValidation = false;
            this.txtBuyerWiseProductDiscount.TabIndex = 15;
            this.txtBuyerWiseProductDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtBuyerWiseProductDiscount.TextBoxBoolean = false;
            this.txtBuyerWiseProductDiscount.TextBoxDate = null;
            this.txtBuyerWiseProductDiscount.TextBoxDecimal = ((decimal)(0));
            this.txtBuyerWiseProductDiscount.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtBuyerWiseProductDiscount.TextBoxExpDateFormat = null;
            this.txtBuyerWiseProductDiscount.ToolTipOnFocus = null;
            this.txtBuyerWiseProductDiscount.ValidValue = null;
            this.txtBuyerWiseProductDiscount.WordWrap = true;
            // 
            // hintLabel17
            // 
            this.hintLabel17.AutoSize = true;
            this.hintLabel17.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel17.Location = new System.Drawing.Point(368, 481);
            this.hintLabel17.Name = "hintLabel17";
            this.hintLabel17.Size = new System.Drawing.Size(402, 20);
            this.hintLabel17.TabIndex = 25;
            this.hintLabel17.Text = "Enable/disable minimum stock options for product(s)";
            // 
            // hintLabel16
            // 
            this.hintLabel16.AutoSize = true;
            this.hintLabel16.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel16.Location = new System.Drawing.Point(368, 456);
            this.hintLabel16.Name = "hintLabel16";
            this.hintLabel16.Size = new System.Drawing.Size(349, 20);
            this.hintLabel16.TabIndex = 24;
            this.hintLabel16.Text = "Enable/disable re-order options for product(s)";
            // 
            // hintLabel15
            // 
            this.hintLabel15.AutoSize = true;
            this.hintLabel15.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel15.Location = new System.Drawing.Point(368, 406);
            this.hintLabel15.Name = "hintLabel15";
            this.hintLabel15.Size = new System.Drawing.Size(614, 20);
            this.hintLabel15.TabIndex = 23;
            this.hintLabel15.Text = "With this option you can define products visibility in sales and purchase vouche" +
    "rs";
            // 
            // hintLabel14
            // 
            this.hintLabel14.AutoSize = true;
            this.hintLabel14.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel14.Location = new System.Drawing.Point(368, 209);
            this.hintLabel14.Name = "hintLabel14";
            this.hintLabel14.Size = new System.Drawing.Size(463, 20);
            this.hintLabel14.TabIndex = 22;
            this.hintLabel14.Text = "Multiple aliasing can help product to search and select easily";
            // 
            // hintLabel13
            // 
            this.hintLabel13.AutoSize = true;
            this.hintLabel13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel13.Location = new System.Drawing.Point(368, 431);
            this.hintLabel13.Name = "hintLabel13";
            this.hintLabel13.Size = new System.Drawing.Size(396, 20);
            this.hintLabel13.TabIndex = 21;
            this.hintLabel13.Text = "Enable/Disable unit conversion and bulk unit feature";
            // 
            // txtUnitConversion
            // 
            this.txtUnitConversion.ActualValue = ((decimal)(0));
            this.txtUnitConversion.AddEndOfList = false;
            this.txtUnitConversion.ColumnIndex = 0;
            this.txtUnitConversion.ColumnName = null;
            this.txtUnitConversion.ControlInGrid = false;
            this.txtUnitConversion.DoNotClearListViewItems = false;
            this.txtUnitConversion.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtUnitConversion.HideSelection = true;
            this.txtUnitConversion.IsAllowNegativeValue = false;
            this.txtUnitConversion.IsBooleanValue = true;
            this.txtUnitConversion.IsDate = false;
            this.txtUnitConversion.IsDeal = false;
            this.txtUnitConversion.IsDrCr = false;
            this.txtUnitConversion.IsEmailField = false;
            this.txtUnitConversion.IsExpDate = false;
            this.txtUnitConversion.IsFirstObject = false;
            this.txtUnitConversion.IsNotValidateFinancialYear = false;
            this.txtUnitConversion.IsNumericOnlyField = false;
            this.txtUnitConversion.IsSpecialCharsNotAllowed = false;
            this.txtUnitConversion.IsURLField = false;
            this.txtUnitConversion.IsValidControl = false;
            this.txtUnitConversion.KeepListVisible = false;
            this.txtUnitConversion.Label = "Show Unit Conversion";
            this.txtUnitConversion.ListDataHeaders = null;
            this.txtUnitConversion.ListDataIdField = null;
            this.txtUnitConversion.ListDataRows = null;
            this.txtUnitConversion.ListviewControl = null;
            this.txtUnitConversion.ListviewControlHeight = 0;
            this.txtUnitConversion.ListviewControlWidth = 0;
            this.txtUnitConversion.ListviewOnFocus = false;
            this.txtUnitConversion.Location = new System.Drawing.Point(13, 431);
            this.txtUnitConversion.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtUnitConversion.MaxLength = 32767;
            this.txtUnitConversion.Name = "txtUnitConversion";
            this.txtUnitConversion.NextFocusControl = null;
            this.txtUnitConversion.NoProperCasing = false;
            this.txtUnitConversion.ParentGrid = null;
            this.txtUnitConversion.PasswordChar = '\0';
            this.txtUnitConversion.PutCursorToEndOnfocus = false;
            this.txtUnitConversion.ReadOnly = false;
            this.txtUnitConversion.ReplacementValueOfSpaceKey = null;
            this.txtUnitConversion.RequiredField = true;
            this.txtUnitConversion.SearchByCode = false;
            this.txtUnitConversion.SearchCode = null;
            this.txtUnitConversion.SelectedId = null;
            this.txtUnitConversion.SelectionLength = 0;
            this.txtUnitConversion.SelectionStart = 0;
            this.txtUnitConversion.ShowLabel = true;
            this.txtUnitConversion.ShowListviewActualSize = false;
            this.txtUnitConversion.Size = new System.Drawing.Size(299, 18);
            this.txtUnitConversion.StopEnterKey = false;
            this.txtUnitConversion.SupressValidation = false;
            this.txtUnitConversion.TabIndex = 17;
            this.txtUnitConversion.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUnitConversion.TextBoxBoolean = false;
            this.txtUnitConversion.TextBoxDate = null;
            this.txtUnitConversion.TextBoxDecimal = ((decimal)(0));
            this.txtUnitConversion.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtUnitConversion.TextBoxExpDateFormat = null;
            this.txtUnitConversion.ToolTipOnFocus = null;
            this.txtUnitConversion.ValidValue = null;
            this.txtUnitConversion.WordWrap = true;
            // 
            // txtAllowMultipleAlias
            // 
            this.txtAllowMultipleAlias.ActualValue = ((decimal)(0));
            this.txtAllowMultipleAlias.AddEndOfList = false;
            this.txtAllowMultipleAlias.ColumnIndex = 0;
            this.txtAllowMultipleAlias.ColumnName = null;
            this.txtAllowMultipleAlias.ControlInGrid = false;
            this.txtAllowMultipleAlias.DoNotClearListViewItems = false;
            this.txtAllowMultipleAlias.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtAllowMultipleAlias.HideSelection = true;
            this.txtAllowMultipleAlias.IsAllowNegativeValue = false;
            this.txtAllowMultipleAlias.IsBooleanValue = true;
            this.txtAllowMultipleAlias.IsDate = false;
            this.txtAllowMultipleAlias.IsDeal = false;
            this.txtAllowMultipleAlias.IsDrCr = false;
            this.txtAllowMultipleAlias.IsEmailField = false;
            this.txtAllowMultipleAlias.IsExpDate = false;
            this.txtAllowMultipleAlias.IsFirstObject = false;
            this.txtAllowMultipleAlias.IsNotValidateFinancialYear = false;
            this.txtAllowMultipleAlias.IsNumericOnlyField = false;
            this.txtAllowMultipleAlias.IsSpecialCharsNotAllowed = false;
            this.txtAllowMultipleAlias.IsURLField = false;
            this.txtAllowMultipleAlias.IsValidControl = false;
            this.txtAllowMultipleAlias.KeepListVisible = false;
            this.txtAllowMultipleAlias.Label = "Multiple Alias/P. Code";
            this.txtAllowMultipleAlias.ListDataHeaders = null;
            this.txtAllowMultipleAlias.ListDataIdField = null;
            this.txtAllowMultipleAlias.ListDataRows = null;
            this.txtAllowMultipleAlias.ListviewControl = null;
            this.txtAllowMultipleAlias.ListviewControlHeight = 0;
            this.txtAllowMultipleAlias.ListviewControlWidth = 0;
            this.txtAllowMultipleAlias.ListviewOnFocus = false;
            this.txtAllowMultipleAlias.Location = new System.Drawing.Point(13, 210);
            this.txtAllowMultipleAlias.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAllowMultipleAlias.MaxLength = 32767;
            this.txtAllowMultipleAlias.Name = "txtAllowMultipleAlias";
            this.txtAllowMultipleAlias.NextFocusControl = null;
            this.txtAllowMultipleAlias.NoProperCasing = false;
            this.txtAllowMultipleAlias.ParentGrid = null;
            this.txtAllowMultipleAlias.PasswordChar = '\0';
            this.txtAllowMultipleAlias.PutCursorToEndOnfocus = false;
            this.txtAllowMultipleAlias.ReadOnly = false;
            this.txtAllowMultipleAlias.ReplacementValueOfSpaceKey = null;
            this.txtAllowMultipleAlias.RequiredField = true;
            this.txtAllowMultipleAlias.SearchByCode = false;
            this.txtAllowMultipleAlias.SearchCode = null;
            this.txtAllowMultipleAlias.SelectedId = null;
            this.txtAllowMultipleAlias.SelectionLength = 0;
            this.txtAllowMultipleAlias.SelectionStart = 0;
            this.txtAllowMultipleAlias.ShowLabel = true;
            this.txtAllowMultipleAlias.ShowListviewActualSize = false;
            this.txtAllowMultipleAlias.Size = new System.Drawing.Size(299, 18);
            this.txtAllowMultipleAlias.StopEnterKey = false;
            this.txtAllowMultipleAlias.SupressValidation = false;
            this.txtAllowMultipleAlias.TabIndex = 8;
            this.txtAllowMultipleAlias.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAllowMultipleAlias.TextBoxBoolean = false;
            this.txtAllowMultipleAlias.TextBoxDate = null;
            this.txtAllowMultipleAlias.TextBoxDecimal = ((decimal)(0));
            this.txtAllowMultipleAlias.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtAllowMultipleAlias.TextBoxExpDateFormat = null;
            this.txtAllowMultipleAlias.ToolTipOnFocus = null;
            this.txtAllowMultipleAlias.ValidValue = null;
            this.txtAllowMultipleAlias.WordWrap = true;
            // 
            // txtShowMinStock
            // 
            this.txtShowMinStock.ActualValue = ((decimal)(0));
            this.txtShowMinStock.AddEndOfList = false;
            this.txtShowMinStock.ColumnIndex = 0;
            this.txtShowMinStock.ColumnName = null;
            this.txtShowMinStock.ControlInGrid = false;
            this.txtShowMinStock.DoNotClearListViewItems = false;
            this.txtShowMinStock.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtShowMinStock.HideSelection = true;
            this.txtShowMinStock.IsAllowNegativeValue = false;
            this.txtShowMinStock.IsBooleanValue = true;
            this.txtShowMinStock.IsDate = false;
            this.txtShowMinStock.IsDeal = false;
            this.txtShowMinStock.IsDrCr = false;
            this.txtShowMinStock.IsEmailField = false;
            this.txtShowMinStock.IsExpDate = false;
            this.txtShowMinStock.IsFirstObject = false;
            this.txtShowMinStock.IsNotValidateFinancialYear = false;
            this.txtShowMinStock.IsNumericOnlyField = false;
            this.txtShowMinStock.IsSpecialCharsNotAllowed = false;
            this.txtShowMinStock.IsURLField = false;
            this.txtShowMinStock.IsValidControl = false;
            this.txtShowMinStock.KeepListVisible = false;
            this.txtShowMinStock.Label = "Show Minimum Stock";
            this.txtShowMinStock.ListDataHeaders = null;
            this.txtShowMinStock.ListDataIdField = null;
            this.txtShowMinStock.ListDataRows = null;
            this.txtShowMinStock.ListviewControl = null;
            this.txtShowMinStock.ListviewControlHeight = 0;
            this.txtShowMinStock.ListviewControlWidth = 0;
            this.txtShowMinStock.ListviewOnFocus = false;
            this.txtShowMinStock.Location = new System.Drawing.Point(13, 481);
            this.txtShowMinStock.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtShowMinStock.MaxLength = 32767;
            this.txtShowMinStock.Name = "txtShowMinStock";
            this.txtShowMinStock.NextFocusControl = null;
            this.txtShowMinStock.NoProperCasing = false;
            this.txtShowMinStock.ParentGrid = null;
            this.txtShowMinStock.PasswordChar = '\0';
            this.txtShowMinStock.PutCursorToEndOnfocus = false;
            this.txtShowMinStock.ReadOnly = false;
            this.txtShowMinStock.ReplacementValueOfSpaceKey = null;
            this.txtShowMinStock.RequiredField = true;
            this.txtShowMinStock.SearchByCode = false;
            this.txtShowMinStock.SearchCode = null;
            this.txtShowMinStock.SelectedId = null;
            this.txtShowMinStock.SelectionLength = 0;
            this.txtShowMinStock.SelectionStart = 0;
            this.txtShowMinStock.ShowLabel = true;
            this.txtShowMinStock.ShowListviewActualSize = false;
            this.txtShowMinStock.Size = new System.Drawing.Size(299, 18);
            this.txtShowMinStock.StopEnterKey = false;
            this.txtShowMinStock.SupressValidation = false;
            this.txtShowMinStock.TabIndex = 19;
            this.txtShowMinStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtShowMinStock.TextBoxBoolean = false;
            this.txtShowMinStock.TextBoxDate = null;
            this.txtShowMinStock.TextBoxDecimal = ((decimal)(0));
            this.txtShowMinStock.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtShowMinStock.TextBoxExpDateFormat = null;
            this.txtShowMinStock.ToolTipOnFocus = null;
            this.txtShowMinStock.ValidValue = null;
            this.txtShowMinStock.WordWrap = true;
            // 
            // txtShowReOrderLevel
            // 
            this.txtShowReOrderLevel.ActualValue = ((decimal)(0));
            this.txtShowReOrderLevel.AddEndOfList = false;
            this.txtShowReOrderLevel.ColumnIndex = 0;
            this.txtShowReOrderLevel.ColumnName = null;
            this.txtShowReOrderLevel.ControlInGrid = false;
            this.txtShowReOrderLevel.DoNotClearListViewItems = false;
            this.txtShowReOrderLevel.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtShowReOrderLevel.HideSelection = true;
            this.txtShowReOrderLevel.IsAllowNegativeValue = false;
            this.txtShowReOrderLevel.IsBooleanValue = true;
            this.txtShowReOrderLevel.IsDate = false;
            this.txtShowReOrderLevel.IsDeal = false;
            this.txtShowReOrderLevel.IsDrCr = false;
            this.txtShowReOrderLevel.IsEmailField = false;
            this.txtShowReOrderLevel.IsExpDate = false;
            this.txtShowReOrderLevel.IsFirstObject = false;
            this.txtShowReOrderLevel.IsNotValidateFinancialYear = false;
            this.txtShowReOrderLevel.IsNumericOnlyField = false;
            this.txtShowReOrderLevel.IsSpecialCharsNotAllowed = false;
            this.txtShowReOrderLevel.IsURLField = false;
            this.txtShowReOrderLevel.IsValidControl = false;
            this.txtShowReOrderLevel.KeepListVisible = false;
            this.txtShowReOrderLevel.Label = "Show Re-Order Level";
            this.txtShowReOrderLevel.ListDataHeaders = null;
            this.txtShowReOrderLevel.ListDataIdField = null;
            this.txtShowReOrderLevel.ListDataRows = null;
            this.txtShowReOrderLevel.ListviewControl = null;
            this.txtShowReOrderLevel.ListviewControlHeight = 0;
            this.txtShowReOrderLevel.ListviewControlWidth = 0;
            this.txtShowReOrderLevel.ListviewOnFocus = false;
            this.txtShowReOrderLevel.Location = new System.Drawing.Point(13, 456);
            this.txtShowReOrderLevel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtShowReOrderLevel.MaxLength = 32767;
            this.txtShowReOrderLevel.Name = "txtShowReOrderLevel";
            this.txtShowReOrderLevel.NextFocusControl = null;
            this.txtShowReOrderLevel.NoProperCasing = false;
            this.txtShowReOrderLevel.ParentGrid = null;
            this.txtShowReOrderLevel.PasswordChar = '\0';
            this.txtShowReOrderLevel.PutCursorToEndOnfocus = false;
            this.txtShowReOrderLevel.ReadOnly = false;
            this.txtShowReOrderLevel.ReplacementValueOfSpaceKey = null;
            this.txtShowReOrderLevel.RequiredField = true;
            this.txtShowReOrderLevel.SearchByCode = false;
            this.txtShowReOrderLevel.SearchCode = null;
            this.txtShowReOrderLevel.SelectedId = null;
            this.txtShowReOrderLevel.SelectionLength = 0;
            this.txtShowReOrderLevel.SelectionStart = 0;
            this.txtShowReOrderLevel.ShowLabel = true;
            this.txtShowReOrderLevel.ShowListviewActualSize = false;
            this.txtShowReOrderLevel.Size = new System.Drawing.Size(299, 18);
            this.txtShowReOrderLevel.StopEnterKey = false;
            this.txtShowReOrderLevel.SupressValidation = false;
            this.txtShowReOrderLevel.TabIndex = 18;
            this.txtShowReOrderLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtShowReOrderLevel.TextBoxBoolean = false;
            this.txtShowReOrderLevel.TextBoxDate = null;
            this.txtShowReOrderLevel.TextBoxDecimal = ((decimal)(0));
            this.txtShowReOrderLevel.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtShowReOrderLevel.TextBoxExpDateFormat = null;
            this.txtShowReOrderLevel.ToolTipOnFocus = null;
            this.txtShowReOrderLevel.ValidValue = null;
            this.txtShowReOrderLevel.WordWrap = true;
            // 
            // txtShowPurSales
            // 
            this.txtShowPurSales.ActualValue = ((decimal)(0));
            this.txtShowPurSales.AddEndOfList = false;
            this.txtShowPurSales.ColumnIndex = 0;
            this.txtShowPurSales.ColumnName = null;
            this.txtShowPurSales.ControlInGrid = false;
            this.txtShowPurSales.DoNotClearListViewItems = false;
            this.txtShowPurSales.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtShowPurSales.HideSelection = true;
            this.txtShowPurSales.IsAllowNegativeValue = false;
            this.txtShowPurSales.IsBooleanValue = true;
            this.txtShowPurSales.IsDate = false;
            this.txtShowPurSales.IsDeal = false;
            this.txtShowPurSales.IsDrCr = false;
            this.txtShowPurSales.IsEmailField = false;
            this.txtShowPurSales.IsExpDate = false;
            this.txtShowPurSales.IsFirstObject = false;
            this.txtShowPurSales.IsNotValidateFinancialYear = false;
            this.txtShowPurSales.IsNumericOnlyField = false;
            this.txtShowPurSales.IsSpecialCharsNotAllowed = false;
            this.txtShowPurSales.IsURLField = false;
            this.txtShowPurSales.IsValidControl = false;
            this.txtShowPurSales.KeepListVisible = false;
            this.txtShowPurSales.Label = "Show Pur/Sales Options";
            this.txtShowPurSales.ListDataHeaders = null;
            this.txtShowPurSales.ListDataIdField = null;
            this.txtShowPurSales.ListDataRows = null;
            this.txtShowPurSales.ListviewControl = null;
            this.txtShowPurSales.ListviewControlHeight = 0;
            this.txtShowPurSales.ListviewControlWidth = 0;
            this.txtShowPurSales.ListviewOnFocus = false;
            this.txtShowPurSales.Location = new System.Drawing.Point(13, 406);
            this.txtShowPurSales.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtShowPurSales.MaxLength = 32767;
            this.txtShowPurSales.Name = "txtShowPurSales";
            this.txtShowPurSales.NextFocusControl = null;
            this.txtShowPurSales.NoProperCasing = false;
            this.txtShowPurSales.ParentGrid = null;
            this.txtShowPurSales.PasswordChar = '\0';
            this.txtShowPurSales.PutCursorToEndOnfocus = false;
            this.txtShowPurSales.ReadOnly = false;
            this.txtShowPurSales.ReplacementValueOfSpaceKey = null;
            this.txtShowPurSales.RequiredField = true;
            this.txtShowPurSales.SearchByCode = false;
            this.txtShowPurSales.SearchCode = null;
            this.txtShowPurSales.SelectedId = null;
            this.txtShowPurSales.SelectionLength = 0;
            this.txtShowPurSales.SelectionStart = 0;
            this.txtShowPurSales.ShowLabel = true;
            this.txtShowPurSales.ShowListviewActualSize = false;
            this.txtShowPurSales.Size = new System.Drawing.Size(299, 18);
            this.txtShowPurSales.StopEnterKey = false;
            this.txtShowPurSales.SupressValidation = false;
            this.txtShowPurSales.TabIndex = 16;
            this.txtShowPurSales.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtShowPurSales.TextBoxBoolean = false;
            this.txtShowPurSales.TextBoxDate = null;
            this.txtShowPurSales.TextBoxDecimal = ((decimal)(0));
            this.txtShowPurSales.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtShowPurSales.TextBoxExpDateFormat = null;
            this.txtShowPurSales.ToolTipOnFocus = null;
            this.txtShowPurSales.ValidValue = null;
            this.txtShowPurSales.WordWrap = true;
            // 
            // hintLabel12
            // 
            this.hintLabel12.AutoSize = true;
            this.hintLabel12.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel12.Location = new System.Drawing.Point(368, 335);
            this.hintLabel12.Name = "hintLabel12";
            this.hintLabel12.Size = new System.Drawing.Size(808, 20);
            this.hintLabel12.TabIndex = 20;
            this.hintLabel12.Text = "If \'Yes\' then in product master sales rate-A, rate-B and rate-C will be enabled f" +
    "or retailer/stockist/distributer";
            // 
            // txtMultipleSalesRate
            // 
            this.txtMultipleSalesRate.ActualValue = ((decimal)(0));
            this.txtMultipleSalesRate.AddEndOfList = false;
            this.txtMultipleSalesRate.ColumnIndex = 0;
            this.txtMultipleSalesRate.ColumnName = null;
            this.txtMultipleSalesRate.ControlInGrid = false;
            this.txtMultipleSalesRate.DoNotClearListViewItems = false;
            this.txtMultipleSalesRate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtMultipleSalesRate.HideSelection = true;
            this.txtMultipleSalesRate.IsAllowNegativeValue = false;
            this.txtMultipleSalesRate.IsBooleanValue = true;
            this.txtMultipleSalesRate.IsDate = false;
            this.txtMultipleSalesRate.IsDeal = false;
            this.txtMultipleSalesRate.IsDrCr = false;
            this.txtMultipleSalesRate.IsEmailField = false;
            this.txtMultipleSalesRate.IsExpDate = false;
            this.txtMultipleSalesRate.IsFirstObject = false;
            this.txtMultipleSalesRate.IsNotValidateFinancialYear = false;
            this.txtMultipleSalesRate.IsNumericOnlyField = false;
            this.txtMultipleSalesRate.IsSpecialCharsNotAllowed = false;
            this.txtMultipleSalesRate.IsURLField = false;
            this.txtMultipleSalesRate.IsValidControl = false;
            this.txtMultipleSalesRate.KeepListVisible = false;
            this.txtMultipleSalesRate.Label = "Multiple Sales Rate";
            this.txtMultipleSalesRate.ListDataHeaders = null;
            this.txtMultipleSalesRate.ListDataIdField = null;
            this.txtMultipleSalesRate.ListDataRows = null;
            this.txtMultipleSalesRate.ListviewControl = null;
            this.txtMultipleSalesRate.ListviewControlHeight = 0;
            this.txtMultipleSalesRate.ListviewControlWidth = 0;
            this.txtMultipleSalesRate.ListviewOnFocus = false;
            this.txtMultipleSalesRate.Location = new System.Drawing.Point(13, 335);
            this.txtMultipleSalesRate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtMultipleSalesRate.MaxLength = 32767;
            this.txtMultipleSalesRate.Name = "txtMultipleSalesRate";
            this.txtMultipleSalesRate.NextFocusControl = null;
            this.txtMultipleSalesRate.NoProperCasing = false;
            this.txtMultipleSalesRate.ParentGrid = null;
            this.txtMultipleSalesRate.PasswordChar = '\0';
            this.txtMultipleSalesRate.PutCursorToEndOnfocus = false;
            this.txtMultipleSalesRate.ReadOnly = false;
            this.txtMultipleSalesRate.ReplacementValueOfSpaceKey = null;
            this.txtMultipleSalesRate.RequiredField = true;
            this.txtMultipleSalesRate.SearchByCode = false;
            this.txtMultipleSalesRate.SearchCode = null;
            this.txtMultipleSalesRate.SelectedId = null;
            this.txtMultipleSalesRate.SelectionLength = 0;
            this.txtMultipleSalesRate.SelectionStart = 0;
            this.txtMultipleSalesRate.ShowLabel = true;
            this.txtMultipleSalesRate.ShowListviewActualSize = false;
            this.txtMultipleSalesRate.Size = new System.Drawing.Size(299, 18);
            this.txtMultipleSalesRate.StopEnterKey = false;
            this.txtMultipleSalesRate.SupressValidation = false;
            this.txtMultipleSalesRate.TabIndex = 13;
            this.txtMultipleSalesRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMultipleSalesRate.TextBoxBoolean = false;
            this.txtMultipleSalesRate.TextBoxDate = null;
            this.txtMultipleSalesRate.TextBoxDecimal = ((decimal)(0));
            this.txtMultipleSalesRate.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtMultipleSalesRate.TextBoxExpDateFormat = null;
            this.txtMultipleSalesRate.ToolTipOnFocus = null;
            this.txtMultipleSalesRate.ValidValue = null;
            this.txtMultipleSalesRate.WordWrap = true;
            // 
            // hintLabel11
            // 
            this.hintLabel11.AutoSize = true;
            this.hintLabel11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel11.Location = new System.Drawing.Point(368, 310);
            this.hintLabel11.Name = "hintLabel11";
            this.hintLabel11.Size = new System.Drawing.Size(449, 20);
            this.hintLabel11.TabIndex = 18;
            this.hintLabel11.Text = "If \'No\' then product/batch negative stock will not be allowed";
            // 
            // txtAllowNegativeStock
            // 
            this.txtAllowNegativeStock.ActualValue = ((decimal)(0));
            this.txtAllowNegativeStock.AddEndOfList = false;
            this.txtAllowNegativeStock.ColumnIndex = 0;
            this.txtAllowNegativeStock.ColumnName = null;
            this.txtAllowNegativeStock.ControlInGrid = false;
            this.txtAllowNegativeStock.DoNotClearListViewItems = false;
            this.txtAllowNegativeStock.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtAllowNegativeStock.HideSelection = true;
            this.txtAllowNegativeStock.IsAllowNegativeValue = false;
            this.txtAllowNegativeStock.IsBooleanValue = true;
            this.txtAllowNegativeStock.IsDate = false;
            this.txtAllowNegativeStock.IsDeal = false;
            this.txtAllowNegativeStock.IsDrCr = false;
            this.txtAllowNegativeStock.IsEmailField = false;
            this.txtAllowNegativeStock.IsExpDate = false;
            this.txtAllowNegativeStock.IsFirstObject = false;
            this.txtAllowNegativeStock.IsNotValidateFinancialYear = false;
            this.txtAllowNegativeStock.IsNumericOnlyField = false;
            this.txtAllowNegativeStock.IsSpecialCharsNotAllowed = false;
            this.txtAllowNegativeStock.IsURLField = false;
            this.txtAllowNegativeStock.IsValidControl = false;
            this.txtAllowNegativeStock.KeepListVisible = false;
            this.txtAllowNegativeStock.Label = "Allow Negative Stock";
            this.txtAllowNegativeStock.ListDataHeaders = null;
            this.txtAllowNegativeStock.ListDataIdField = null;
            this.txtAllowNegativeStock.ListDataRows = null;
            this.txtAllowNegativeStock.ListviewControl = null;
            this.txtAllowNegativeStock.ListviewControlHeight = 0;
            this.txtAllowNegativeStock.ListviewControlWidth = 0;
            this.txtAllowNegativeStock.ListviewOnFocus = false;
            this.txtAllowNegativeStock.Location = new System.Drawing.Point(13, 310);
            this.txtAllowNegativeStock.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAllowNegativeStock.MaxLength = 32767;
            this.txtAllowNegativeStock.Name = "txtAllowNegativeStock";
            this.txtAllowNegativeStock.NextFocusControl = null;
            this.txtAllowNegativeStock.NoProperCasing = false;
            this.txtAllowNegativeStock.ParentGrid = null;
            this.txtAllowNegativeStock.PasswordChar = '\0';
            this.txtAllowNegativeStock.PutCursorToEndOnfocus = false;
            this.txtAllowNegativeStock.ReadOnly = false;
            this.txtAllowNegativeStock.ReplacementValueOfSpaceKey = null;
            this.txtAllowNegativeStock.RequiredField = true;
            this.txtAllowNegativeStock.SearchByCode = false;
            this.txtAllowNegativeStock.SearchCode = null;
            this.txtAllowNegativeStock.SelectedId = null;
            this.txtAllowNegativeStock.SelectionLength = 0;
            this.txtAllowNegativeStock.SelectionStart = 0;
            this.txtAllowNegativeStock.ShowLabel = true;
            this.txtAllowNegativeStock.ShowListviewActualSize = false;
            this.txtAllowNegativeStock.Size = new System.Drawing.Size(299, 18);
            this.txtAllowNegativeStock.StopEnterKey = false;
            this.txtAllowNegativeStock.SupressValidation = false;
            this.txtAllowNegativeStock.TabIndex = 12;
            this.txtAllowNegativeStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAllowNegativeStock.TextBoxBoolean = false;
            this.txtAllowNegativeStock.TextBoxDate = null;
            this.txtAllowNegativeStock.TextBoxDecimal = ((decimal)(0));
            this.txtAllowNegativeStock.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtAllowNegativeStock.TextBoxExpDateFormat = null;
            this.txtAllowNegativeStock.ToolTipOnFocus = null;
            this.txtAllowNegativeStock.ValidValue = null;
            this.txtAllowNegativeStock.WordWrap = true;
            // 
            // hintLabel10
            // 
            this.hintLabel10.AutoSize = true;
            this.hintLabel10.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel10.Location = new System.Drawing.Point(368, 285);
            this.hintLabel10.Name = "hintLabel10";
            this.hintLabel10.Size = new System.Drawing.Size(310, 20);
            this.hintLabel10.TabIndex = 16;
            this.hintLabel10.Text = "Show warranty date and related features";
            // 
            // txtWarrantyDate
            // 
            this.txtWarrantyDate.ActualValue = ((decimal)(0));
            this.txtWarrantyDate.AddEndOfList = false;
            this.txtWarrantyDate.ColumnIndex = 0;
            this.txtWarrantyDate.ColumnName = null;
            this.txtWarrantyDate.ControlInGrid = false;
            this.txtWarrantyDate.DoNotClearListViewItems = false;
            this.txtWarrantyDate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtWarrantyDate.HideSelection = true;
            this.txtWarrantyDate.IsAllowNegativeValue = false;
            this.txtWarrantyDate.IsBooleanValue = true;
            this.txtWarrantyDate.IsDate = false;
            this.txtWarrantyDate.IsDeal = false;
            this.txtWarrantyDate.IsDrCr = false;
            this.txtWarrantyDate.IsEmailField = false;
            this.txtWarrantyDate.IsExpDate = false;
            this.txtWarrantyDate.IsFirstObject = false;
            this.txtWarrantyDate.IsNotValidateFinancialYear = false;
            this.txtWarrantyDate.IsNumericOnlyField = false;
            this.txtWarrantyDate.IsSpecialCharsNotAllowed = false;
            this.txtWarrantyDate.IsURLField = false;
            this.txtWarrantyDate.IsValidControl = false;
            this.txtWarrantyDate.KeepListVisible = false;
            this.txtWarrantyDate.Label = "Warranty Date";
            this.txtWarrantyDate.ListDataHeaders = null;
            this.txtWarrantyDate.ListDataIdField = null;
            this.txtWarrantyDate.ListDataRows = null;
            this.txtWarrantyDate.ListviewControl = null;
            this.txtWarrantyDate.ListviewControlHeight = 0;
            this.txtWarrantyDate.ListviewControlWidth = 0;
            this.txtWarrantyDate.ListviewOnFocus = false;
            this.txtWarrantyDate.Location = new System.Drawing.Point(13, 285);
            this.txtWarrantyDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtWarrantyDate.MaxLength = 32767;
            this.txtWarrantyDate.Name = "txtWarrantyDate";
            this.txtWarrantyDate.NextFocusControl = null;
            this.txtWarrantyDate.NoProperCasing = false;
            this.txtWarrantyDate.ParentGrid = null;
            this.txtWarrantyDate.PasswordChar = '\0';
            this.txtWarrantyDate.PutCursorToEndOnfocus = false;
            this.txtWarrantyDate.ReadOnly = false;
            this.txtWarrantyDate.ReplacementValueOfSpaceKey = null;
            this.txtWarrantyDate.RequiredField = true;
            this.txtWarrantyDate.SearchByCode = false;
            this.txtWarrantyDate.SearchCode = null;
            this.txtWarrantyDate.SelectedId = null;
            this.txtWarrantyDate.SelectionLength = 0;
            this.txtWarrantyDate.SelectionStart = 0;
            this.txtWarrantyDate.ShowLabel = true;
            this.txtWarrantyDate.ShowListviewActualSize = false;
            this.txtWarrantyDate.Size = new System.Drawing.Size(299, 18);
            this.txtWarrantyDate.StopEnterKey = false;
            this.txtWarrantyDate.SupressValidation = false;
            this.txtWarrantyDate.TabIndex = 11;
            this.txtWarrantyDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtWarrantyDate.TextBoxBoolean = false;
            this.txtWarrantyDate.TextBoxDate = null;
            this.txtWarrantyDate.TextBoxDecimal = ((decimal)(0));
            this.txtWarrantyDate.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtWarrantyDate.TextBoxExpDateFormat = null;
            this.txtWarrantyDate.ToolTipOnFocus = null;
            this.txtWarrantyDate.ValidValue = null;
            this.txtWarrantyDate.WordWrap = true;
            // 
            // hintLabel9
            // 
            this.hintLabel9.AutoSize = true;
            this.hintLabel9.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel9.Location = new System.Drawing.Point(368, 260);
            this.hintLabel9.Name = "hintLabel9";
            this.hintLabel9.Size = new System.Drawing.Size(198, 20);
            this.hintLabel9.TabIndex = 14;
            this.hintLabel9.Text = "Show manufacturing date";
            // 
            // txtShowMfd
            // 
            this.txtShowMfd.ActualValue = ((decimal)(0));
            this.txtShowMfd.AddEndOfList = false;
            this.txtShowMfd.ColumnIndex = 0;
            this.txtShowMfd.ColumnName = null;
            this.txtShowMfd.ControlInGrid = false;
            this.txtShowMfd.DoNotClearListViewItems = false;
            this.txtShowMfd.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtShowMfd.HideSelection = true;
            this.txtShowMfd.IsAllowNegativeValue = false;
            this.txtShowMfd.IsBooleanValue = true;
            this.txtShowMfd.IsDate = false;
            this.txtShowMfd.IsDeal = false;
            this.txtShowMfd.IsDrCr = false;
            this.txtShowMfd.IsEmailField = false;
            this.txtShowMfd.IsExpDate = false;
            this.txtShowMfd.IsFirstObject = false;
            this.txtShowMfd.IsNotValidateFinancialYear = false;
            this.txtShowMfd.IsNumericOnlyField = false;
            this.txtShowMfd.IsSpecialCharsNotAllowed = false;
            this.txtShowMfd.IsURLField = false;
            this.txtShowMfd.IsValidControl = false;
            this.txtShowMfd.KeepListVisible = false;
            this.txtShowMfd.Label = "Show Mfg Date";
            this.txtShowMfd.ListDataHeaders = null;
            this.txtShowMfd.ListDataIdField = null;
            this.txtShowMfd.ListDataRows = null;
            this.txtShowMfd.ListviewControl = null;
            this.txtShowMfd.ListviewControlHeight = 0;
            this.txtShowMfd.ListviewControlWidth = 0;
            this.txtShowMfd.ListviewOnFocus = false;
            this.txtShowMfd.Location = new System.Drawing.Point(13, 260);
            this.txtShowMfd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtShowMfd.MaxLength = 32767;
            this.txtShowMfd.Name = "txtShowMfd";
            this.txtShowMfd.NextFocusControl = null;
            this.txtShowMfd.NoProperCasing = false;
            this.txtShowMfd.ParentGrid = null;
            this.txtShowMfd.PasswordChar = '\0';
            this.txtShowMfd.PutCursorToEndOnfocus = false;
            this.txtShowMfd.ReadOnly = false;
            this.txtShowMfd.ReplacementValueOfSpaceKey = null;
            this.txtShowMfd.RequiredField = true;
            this.txtShowMfd.SearchByCode = false;
            this.txtShowMfd.SearchCode = null;
            this.txtShowMfd.SelectedId = null;
            this.txtShowMfd.SelectionLength = 0;
            this.txtShowMfd.SelectionStart = 0;
            this.txtShowMfd.ShowLabel = true;
            this.txtShowMfd.ShowListviewActualSize = false;
            this.txtShowMfd.Size = new System.Drawing.Size(299, 18);
            this.txtShowMfd.StopEnterKey = false;
            this.txtShowMfd.SupressValidation = false;
            this.txtShowMfd.TabIndex = 10;
            this.txtShowMfd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtShowMfd.TextBoxBoolean = false;
            this.txtShowMfd.TextBoxDate = null;
            this.txtShowMfd.TextBoxDecimal = ((decimal)(0));
            this.txtShowMfd.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtShowMfd.TextBoxExpDateFormat = null;
            this.txtShowMfd.ToolTipOnFocus = null;
            this.txtShowMfd.ValidValue = null;
            this.txtShowMfd.WordWrap = true;
            // 
            // hintLabel8
            // 
            this.hintLabel8.AutoSize = true;
            this.hintLabel8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel8.Location = new System.Drawing.Point(368, 238);
            this.hintLabel8.Name = "hintLabel8";
            this.hintLabel8.Size = new System.Drawing.Size(711, 20);
            this.hintLabel8.TabIndex = 12;
            this.hintLabel8.Text = "Show free or deal quantity coulmn in purchase && sales (mostly used for scheme an" +
    "d discount)";
            // 
            // txtAllowDeal
            // 
            this.txtAllowDeal.ActualValue = ((decimal)(0));
            this.txtAllowDeal.AddEndOfList = false;
            this.txtAllowDeal.ColumnIndex = 0;
            this.txtAllowDeal.ColumnName = null;
            this.txtAllowDeal.ControlInGrid = false;
            this.txtAllowDeal.DoNotClearListViewItems = false;
            this.txtAllowDeal.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtAllowDeal.HideSelection = true;
            this.txtAllowDeal.IsAllowNegativeValue = false;
            this.txtAllowDeal.IsBooleanValue = true;
            this.txtAllowDeal.IsDate = false;
            this.txtAllowDeal.IsDeal = false;
            this.txtAllowDeal.IsDrCr = false;
            this.txtAllowDeal.IsEmailField = false;
            this.txtAllowDeal.IsExpDate = false;
            this.txtAllowDeal.IsFirstObject = false;
            this.txtAllowDeal.IsNotValidateFinancialYear = false;
            this.txtAllowDeal.IsNumericOnlyField = false;
            this.txtAllowDeal.IsSpecialCharsNotAllowed = false;
            this.txtAllowDeal.IsURLField = false;
            this.txtAllowDeal.IsValidControl = false;
            this.txtAllowDeal.KeepListVisible = false;
            this.txtAllowDeal.Label = "Free/Deal Column";
            this.txtAllowDeal.ListDataHeaders = null;
            this.txtAllowDeal.ListDataIdField = null;
            this.txtAllowDeal.ListDataRows = null;
            this.txtAllowDeal.ListviewControl = null;
            this.txtAllowDeal.ListviewControlHeight = 0;
            this.txtAllowDeal.ListviewControlWidth = 0;
            this.txtAllowDeal.ListviewOnFocus = false;
            this.txtAllowDeal.Location = new System.Drawing.Point(13, 235);
            this.txtAllowDeal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAllowDeal.MaxLength = 32767;
            this.txtAllowDeal.Name = "txtAllowDeal";
            this.txtAllowDeal.NextFocusControl = null;
            this.txtAllowDeal.NoProperCasing = false;
            this.txtAllowDeal.ParentGrid = null;
            this.txtAllowDeal.PasswordChar = '\0';
            this.txtAllowDeal.PutCursorToEndOnfocus = false;
            this.txtAllowDeal.ReadOnly = false;
            this.txtAllowDeal.ReplacementValueOfSpaceKey = null;
            this.txtAllowDeal.RequiredField = true;
            this.txtAllowDeal.SearchByCode = false;
            this.txtAllowDeal.SearchCode = null;
            this.txtAllowDeal.SelectedId = null;
            this.txtAllowDeal.SelectionLength = 0;
            this.txtAllowDeal.SelectionStart = 0;
            this.txtAllowDeal.ShowLabel = true;
            this.txtAllowDeal.ShowListviewActualSize = false;
            this.txtAllowDeal.Size = new System.Drawing.Size(299, 18);
            this.txtAllowDeal.StopEnterKey = false;
            this.txtAllowDeal.SupressValidation = false;
            this.txtAllowDeal.TabIndex = 9;
            this.txtAllowDeal.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAllowDeal.TextBoxBoolean = false;
            this.txtAllowDeal.TextBoxDate = null;
            this.txtAllowDeal.TextBoxDecimal = ((decimal)(0));
            this.txtAllowDeal.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtAllowDeal.TextBoxExpDateFormat = null;
            this.txtAllowDeal.ToolTipOnFocus = null;
            this.txtAllowDeal.ValidValue = null;
            this.txtAllowDeal.WordWrap = true;
            // 
            // hintLabel7
            // 
            this.hintLabel7.AutoSize = true;
            this.hintLabel7.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel7.Location = new System.Drawing.Point(368, 185);
            this.hintLabel7.Name = "hintLabel7";
            this.hintLabel7.Size = new System.Drawing.Size(555, 20);
            this.hintLabel7.TabIndex = 10;
            this.hintLabel7.Text = "In purchase and sales product will be available to search by product code";
            // 
            // txtSearchByPcode
            // 
            this.txtSearchByPcode.ActualValue = ((decimal)(0));
            this.txtSearchByPcode.AddEndOfList = false;
            this.txtSearchByPcode.ColumnIndex = 0;
            this.txtSearchByPcode.ColumnName = null;
            this.txtSearchByPcode.ControlInGrid = false;
            this.txtSearchByPcode.DoNotClearListViewItems = false;
            this.txtSearchByPcode.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtSearchByPcode.HideSelection = true;
            this.txtSearchByPcode.IsAllowNegativeValue = false;
            this.txtSearchByPcode.IsBooleanValue = true;
            this.txtSearchByPcode.IsDate = false;
            this.txtSearchByPcode.IsDeal = false;
            this.txtSearchByPcode.IsDrCr = false;
            this.txtSearchByPcode.IsEmailField = false;
            this.txtSearchByPcode.IsExpDate = false;
            this.txtSearchByPcode.IsFirstObject = false;
            this.txtSearchByPcode.IsNotValidateFinancialYear = false;
            this.txtSearchByPcode.IsNumericOnlyField = false;
            this.txtSearchByPcode.IsSpecialCharsNotAllowed = false;
            this.txtSearchByPcode.IsURLField = false;
            this.txtSearchByPcode.IsValidControl = false;
            this.txtSearchByPcode.KeepListVisible = false;
            this.txtSearchByPcode.Label = "Search By Product Code";
            this.txtSearchByPcode.ListDataHeaders = null;
            this.txtSearchByPcode.ListDataIdField = null;
            this.txtSearchByPcode.ListDataRows = null;
            this.txtSearchByPcode.ListviewControl = null;
            this.txtSearchByPcode.ListviewControlHeight = 0;
            this.txtSearchByPcode.ListviewControlWidth = 0;
            this.txtSearchByPcode.ListviewOnFocus = false;
            this.txtSearchByPcode.Location = new System.Drawing.Point(13, 185);
            this.txtSearchByPcode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSearchByPcode.MaxLength = 32767;
            this.txtSearchByPcode.Name = "txtSearchByPcode";
            this.txtSearchByPcode.NextFocusControl = null;
            this.txtSearchByPcode.NoProperCasing = false;
            this.txtSearchByPcode.ParentGrid = null;
            this.txtSearchByPcode.PasswordChar = '\0';
            this.txtSearchByPcode.PutCursorToEndOnfocus = false;
            this.txtSearchByPcode.ReadOnly = false;
            this.txtSearchByPcode.ReplacementValueOfSpaceKey = null;
            this.txtSearchByPcode.RequiredField = true;
            this.txtSearchByPcode.SearchByCode = false;
            this.txtSearchByPcode.SearchCode = null;
            this.txtSearchByPcode.SelectedId = null;
            this.txtSearchByPcode.SelectionLength = 0;
            this.txtSearchByPcode.SelectionStart = 0;
            this.txtSearchByPcode.ShowLabel = true;
            this.txtSearchByPcode.ShowListviewActualSize = false;
            this.txtSearchByPcode.Size = new System.Drawing.Size(299, 18);
            this.txtSearchByPcode.StopEnterKey = false;
            this.txtSearchByPcode.SupressValidation = false;
            this.txtSearchByPcode.TabIndex = 7;
            this.txtSearchByPcode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSearchByPcode.TextBoxBoolean = false;
            this.txtSearchByPcode.TextBoxDate = null;
            this.txtSearchByPcode.TextBoxDecimal = ((decimal)(0));
            this.txtSearchByPcode.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtSearchByPcode.TextBoxExpDateFormat = null;
            this.txtSearchByPcode.ToolTipOnFocus = null;
            this.txtSearchByPcode.ValidValue = null;
            this.txtSearchByPcode.WordWrap = true;
            // 
            // hintLabel5
            // 
            this.hintLabel5.AutoSize = true;
            this.hintLabel5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel5.Location = new System.Drawing.Point(368, 160);
            this.hintLabel5.Name = "hintLabel5";
            this.hintLabel5.Size = new System.Drawing.Size(547, 20);
            this.hintLabel5.TabIndex = 8;
            this.hintLabel5.Text = "(Not recommended) -- If \'Yes\' then size option will be enabled in product";
            // 
            // txtAllowSize
            // 
            this.txtAllowSize.ActualValue = ((decimal)(0));
            this.txtAllowSize.AddEndOfList = false;
            this.txtAllowSize.ColumnIndex = 0;
            this.txtAllowSize.ColumnName = null;
            this.txtAllowSize.ControlInGrid = false;
            this.txtAllowSize.DoNotClearListViewItems = false;
            this.txtAllowSize.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtAllowSize.HideSelection = true;
            this.txtAllowSize.IsAllowNegativeValue = false;
            this.txtAllowSize.IsBooleanValue = true;
            this.txtAllowSize.IsDate = false;
            this.txtAllowSize.IsDeal = false;
            this.txtAllowSize.IsDrCr = false;
            this.txtAllowSize.IsEmailField = false;
            this.txtAllowSize.IsExpDate = false;
            this.txtAllowSize.IsFirstObject = false;
            this.txtAllowSize.IsNotValidateFinancialYear = false;
            this.txtAllowSize.IsNumericOnlyField = false;
            this.txtAllowSize.IsSpecialCharsNotAllowed = false;
            this.txtAllowSize.IsURLField = false;
            this.txtAllowSize.IsValidControl = false;
            this.txtAllowSize.KeepListVisible = false;
            this.txtAllowSize.Label = "Enable Size Option";
            this.txtAllowSize.ListDataHeaders = null;
            this.txtAllowSize.ListDataIdField = null;
            this.txtAllowSize.ListDataRows = null;
            this.txtAllowSize.ListviewControl = null;
            this.txtAllowSize.ListviewControlHeight = 0;
            this.txtAllowSize.ListviewControlWidth = 0;
            this.txtAllowSize.ListviewOnFocus = false;
            this.txtAllowSize.Location = new System.Drawing.Point(13, 160);
            this.txtAllowSize.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAllowSize.MaxLength = 32767;
            this.txtAllowSize.Name = "txtAllowSize";
            this.txtAllowSize.NextFocusControl = null;
            this.txtAllowSize.NoProperCasing = false;
            this.txtAllowSize.ParentGrid = null;
            this.txtAllowSize.PasswordChar = '\0';
            this.txtAllowSize.PutCursorToEndOnfocus = false;
            this.txtAllowSize.ReadOnly = false;
            this.txtAllowSize.ReplacementValueOfSpaceKey = null;
            this.txtAllowSize.RequiredField = true;
            this.txtAllowSize.SearchByCode = false;
            this.txtAllowSize.SearchCode = null;
            this.txtAllowSize.SelectedId = null;
            this.txtAllowSize.SelectionLength = 0;
            this.txtAllowSize.SelectionStart = 0;
            this.txtAllowSize.ShowLabel = true;
            this.txtAllowSize.ShowListviewActualSize = false;
            this.txtAllowSize.Size = new System.Drawing.Size(299, 18);
            this.txtAllowSize.StopEnterKey = false;
            this.txtAllowSize.SupressValidation = false;
            this.txtAllowSize.TabIndex = 6;
            this.txtAllowSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAllowSize.TextBoxBoolean = false;
            this.txtAllowSize.TextBoxDate = null;
            this.txtAllowSize.TextBoxDecimal = ((decimal)(0));
            this.txtAllowSize.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtAllowSize.TextBoxExpDateFormat = null;
            this.txtAllowSize.ToolTipOnFocus = null;
            this.txtAllowSize.ValidValue = null;
            this.txtAllowSize.WordWrap = true;
            // 
            // hintLabel4
            // 
            this.hintLabel4.AutoSize = true;
            this.hintLabel4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel4.Location = new System.Drawing.Point(368, 135);
            this.hintLabel4.Name = "hintLabel4";
            this.hintLabel4.Size = new System.Drawing.Size(562, 20);
            this.hintLabel4.TabIndex = 6;
            this.hintLabel4.Text = "(Not recommended) -- If \'Yes\' then color option will be enabled in product. ";
            // 
            // txtAllowColor
            // 
            this.txtAllowColor.ActualValue = ((decimal)(0));
            this.txtAllowColor.AddEndOfList = false;
            this.txtAllowColor.ColumnIndex = 0;
            this.txtAllowColor.ColumnName = null;
            this.txtAllowColor.ControlInGrid = false;
            this.txtAllowColor.DoNotClearListViewItems = false;
            this.txtAllowColor.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtAllowColor.HideSelection = true;
            this.txtAllowColor.IsAllowNegativeValue = false;
            this.txtAllowColor.IsBooleanValue = true;
            this.txtAllowColor.IsDate = false;
            this.txtAllowColor.IsDeal = false;
            this.txtAllowColor.IsDrCr = false;
            this.txtAllowColor.IsEmailField = false;
            this.txtAllowColor.IsExpDate = false;
            this.txtAllowColor.IsFirstObject = false;
            this.txtAllowColor.IsNotValidateFinancialYear = false;
            this.txtAllowColor.IsNumericOnlyField = false;
            this.txtAllowColor.IsSpecialCharsNotAllowed = false;
            this.txtAllowColor.IsURLField = false;
            this.txtAllowColor.IsValidControl = false;
            this.txtAllowColor.KeepListVisible = false;
            this.txtAllowColor.Label = "Enable Color Option";
            this.txtAllowColor.ListDataHeaders = null;
            this.txtAllowColor.ListDataIdField = null;
            this.txtAllowColor.ListDataRows = null;
            this.txtAllowColor.ListviewControl = null;
            this.txtAllowColor.ListviewControlHeight = 0;
            this.txtAllowColor.ListviewControlWidth = 0;
            this.txtAllowColor.ListviewOnFocus = false;
            this.txtAllowColor.Location = new System.Drawing.Point(13, 135);
            this.txtAllowColor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAllowColor.MaxLength = 32767;
            this.txtAllowColor.Name = "txtAllowColor";
            this.txtAllowColor.NextFocusControl = null;
            this.txtAllowColor.NoProperCasing = false;
            this.txtAllowColor.ParentGrid = null;
            this.txtAllowColor.PasswordChar = '\0';
            this.txtAllowColor.PutCursorToEndOnfocus = false;
            this.txtAllowColor.ReadOnly = false;
            this.txtAllowColor.ReplacementValueOfSpaceKey = null;
            this.txtAllowColor.RequiredField = true;
            this.txtAllowColor.SearchByCode = false;
            this.txtAllowColor.SearchCode = null;
            this.txtAllowColor.SelectedId = null;
            this.txtAllowColor.SelectionLength = 0;
            this.txtAllowColor.SelectionStart = 0;
            this.txtAllowColor.ShowLabel = true;
            this.txtAllowColor.ShowListviewActualSize = false;
            this.txtAllowColor.Size = new System.Drawing.Size(299, 18);
            this.txtAllowColor.StopEnterKey = false;
            this.txtAllowColor.SupressValidation = false;
            this.txtAllowColor.TabIndex = 5;
            this.txtAllowColor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAllowColor.TextBoxBoolean = false;
            this.txtAllowColor.TextBoxDate = null;
            this.txtAllowColor.TextBoxDecimal = ((decimal)(0));
            this.txtAllowColor.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtAllowColor.TextBoxExpDateFormat = null;
            this.txtAllowColor.ToolTipOnFocus = null;
            this.txtAllowColor.ValidValue = null;
            this.txtAllowColor.WordWrap = true;
            // 
            // pnlExpiry
            // 
            this.pnlExpiry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlExpiry.Controls.Add(this.hintLabel6);
            this.pnlExpiry.Controls.Add(this.hintLabel3);
            this.pnlExpiry.Controls.Add(this.txtWarnOnExpiredProduct);
            this.pnlExpiry.Controls.Add(this.txtBatchCaption);
            this.pnlExpiry.Controls.Add(this.hintLabel2);
            this.pnlExpiry.Controls.Add(this.txtAllowExpiryDate);
            this.pnlExpiry.Location = new System.Drawing.Point(20, 34);
            this.pnlExpiry.Name = "pnlExpiry";
            this.pnlExpiry.Size = new System.Drawing.Size(840, 96);
            this.pnlExpiry.TabIndex = 1;
            // 
            // hintLabel6
            // 
            this.hintLabel6.AutoSize = true;
            this.hintLabel6.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel6.Location = new System.Drawing.Point(345, 65);
            this.hintLabel6.Name = "hintLabel6";
            this.hintLabel6.Size = new System.Drawing.Size(495, 20);
            this.hintLabel6.TabIndex = 10;
            this.hintLabel6.Text = "In purchase and sales display warning if expired product selected";
            // 
            // hintLabel3
            // 
            this.hintLabel3.AutoSize = true;
            this.hintLabel3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel3.Location = new System.Drawing.Point(346, 38);
            this.hintLabel3.Name = "hintLabel3";
            this.hintLabel3.Size = new System.Drawing.Size(388, 20);
            this.hintLabel3.TabIndex = 8;
            this.hintLabel3.Text = "Enter a value to display as caption in batch column";
            // 
            // txtWarnOnExpiredProduct
            // 
            this.txtWarnOnExpiredProduct.ActualValue = ((decimal)(0));
            this.txtWarnOnExpiredProduct.AddEndOfList = false;
            this.txtWarnOnExpiredProduct.ColumnIndex = 0;
            this.txtWarnOnExpiredProduct.ColumnName = null;
            this.txtWarnOnExpiredProduct.ControlInGrid = false;
            this.txtWarnOnExpiredProduct.DoNotClearListViewItems = false;
            this.txtWarnOnExpiredProduct.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtWarnOnExpiredProduct.HideSelection = true;
            this.txtWarnOnExpiredProduct.IsAllowNegativeValue = false;
            this.txtWarnOnExpiredProduct.IsBooleanValue = true;
            this.txtWarnOnExpiredProduct.IsDate = false;
            this.txtWarnOnExpiredProduct.IsDeal = false;
            this.txtWarnOnExpiredProduct.IsDrCr = false;
            this.txtWarnOnExpiredProduct.IsEmailField = false;
            this.txtWarnOnExpiredProduct.IsExpDate = false;
            this.txtWarnOnExpiredProduct.IsFirstObject = false;
            this.txtWarnOnExpiredProduct.IsNotValidateFinancialYear = false;
            this.txtWarnOnExpiredProduct.IsNumericOnlyField = false;
            this.txtWarnOnExpiredProduct.IsSpecialCharsNotAllowed = false;
            this.txtWarnOnExpiredProduct.IsURLField = false;
            this.txtWarnOnExpiredProduct.IsValidControl = false;
            this.txtWarnOnExpiredProduct.KeepListVisible = false;
            this.txtWarnOnExpiredProduct.Label = "Warn on Expired Product";
            this.txtWarnOnExpiredProduct.ListDataHeaders = null;
            this.txtWarnOnExpiredProduct.ListDataIdField = null;
            this.txtWarnOnExpiredProduct.ListDataRows = null;
            this.txtWarnOnExpiredProduct.ListviewControl = null;
            this.txtWarnOnExpiredProduct.ListviewControlHeight = 0;
            this.txtWarnOnExpiredProduct.ListviewControlWidth = 0;
            this.txtWarnOnExpiredProduct.ListviewOnFocus = false;
            this.txtWarnOnExpiredProduct.Location = new System.Drawing.Point(3, 64);
            this.txtWarnOnExpiredProduct.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtWarnOnExpiredProduct.MaxLength = 32767;
            this.txtWarnOnExpiredProduct.Name = "txtWarnOnExpiredProduct";
            this.txtWarnOnExpiredProduct.NextFocusControl = null;
            this.txtWarnOnExpiredProduct.NoProperCasing = false;
            this.txtWarnOnExpiredProduct.ParentGrid = null;
            this.txtWarnOnExpiredProduct.PasswordChar = '\0';
            this.txtWarnOnExpiredProduct.PutCursorToEndOnfocus = false;
            this.txtWarnOnExpiredProduct.ReadOnly = false;
            this.txtWarnOnExpiredProduct.ReplacementValueOfSpaceKey = null;
            this.txtWarnOnExpiredProduct.RequiredField = true;
            this.txtWarnOnExpiredProduct.SearchByCode = false;
            this.txtWarnOnExpiredProduct.SearchCode = null;
            this.txtWarnOnExpiredProduct.SelectedId = null;
            this.txtWarnOnExpiredProduct.SelectionLength = 0;
            this.txtWarnOnExpiredProduct.SelectionStart = 0;
            this.txtWarnOnExpiredProduct.ShowLabel = true;
            this.txtWarnOnExpiredProduct.ShowListviewActualSize = false;
            this.txtWarnOnExpiredProduct.Size = new System.Drawing.Size(299, 18);
            this.txtWarnOnExpiredProduct.StopEnterKey = false;
            this.txtWarnOnExpiredProduct.SupressValidation = false;
            this.txtWarnOnExpiredProduct.TabIndex = 4;
            this.txtWarnOnExpiredProduct.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtWarnOnExpiredProduct.TextBoxBoolean = false;
            this.txtWarnOnExpiredProduct.TextBoxDate = null;
            this.txtWarnOnExpiredProduct.TextBoxDecimal = ((decimal)(0));
            this.txtWarnOnExpiredProduct.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtWarnOnExpiredProduct.TextBoxExpDateFormat = null;
            this.txtWarnOnExpiredProduct.ToolTipOnFocus = null;
            this.txtWarnOnExpiredProduct.ValidValue = null;
            this.txtWarnOnExpiredProduct.WordWrap = true;
            // 
            // txtBatchCaption
            // 
            this.txtBatchCaption.ActualValue = ((decimal)(0));
            this.txtBatchCaption.AddEndOfList = false;
            this.txtBatchCaption.ColumnIndex = 0;
            this.txtBatchCaption.ColumnName = null;
            this.txtBatchCaption.ControlInGrid = false;
            this.txtBatchCaption.DoNotClearListViewItems = false;
            this.txtBatchCaption.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtBatchCaption.HideSelection = true;
            this.txtBatchCaption.IsAllowNegativeValue = false;
            this.txtBatchCaption.IsBooleanValue = false;
            this.txtBatchCaption.IsDate = false;
            this.txtBatchCaption.IsDeal = false;
            this.txtBatchCaption.IsDrCr = false;
            this.txtBatchCaption.IsEmailField = false;
            this.txtBatchCaption.IsExpDate = false;
            this.txtBatchCaption.IsFirstObject = false;
            this.txtBatchCaption.IsNotValidateFinancialYear = false;
            this.txtBatchCaption.IsNumericOnlyField = false;
            this.txtBatchCaption.IsSpecialCharsNotAllowed = false;
            this.txtBatchCaption.IsURLField = false;
            this.txtBatchCaption.IsValidControl = false;
            this.txtBatchCaption.KeepListVisible = false;
            this.txtBatchCaption.Label = "Batch Caption";
            this.txtBatchCaption.ListDataHeaders = null;
            this.txtBatchCaption.ListDataIdField = null;
            this.txtBatchCaption.ListDataRows = null;
            this.txtBatchCaption.ListviewControl = null;
            this.txtBatchCaption.ListviewControlHeight = 0;
            this.txtBatchCaption.ListviewControlWidth = 0;
            this.txtBatchCaption.ListviewOnFocus = false;
            this.txtBatchCaption.Location = new System.Drawing.Point(3, 35);
            this.txtBatchCaption.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtBatchCaption.MaxLength = 32767;
            this.txtBatchCaption.Name = "txtBatchCaption";
            this.txtBatchCaption.NextFocusControl = null;
            this.txtBatchCaption.NoProperCasing = true;
            this.txtBatchCaption.ParentGrid = null;
            this.txtBatchCaption.PasswordChar = '\0';
            this.txtBatchCaption.PutCursorToEndOnfocus = false;
            this.txtBatchCaption.ReadOnly = false;
            this.txtBatchCaption.ReplacementValueOfSpaceKey = null;
            this.txtBatchCaption.RequiredField = true;
            this.txtBatchCaption.SearchByCode = false;
            this.txtBatchCaption.SearchCode = null;
            this.txtBatchCaption.SelectedId = null;
            this.txtBatchCaption.SelectionLength = 0;
            this.txtBatchCaption.SelectionStart = 0;
            this.txtBatchCaption.ShowLabel = true;
            this.txtBatchCaption.ShowListviewActualSize = false;
            this.txtBatchCaption.Size = new System.Drawing.Size(328, 18);
            this.txtBatchCaption.StopEnterKey = false;
            this.txtBatchCaption.SupressValidation = false;
            this.txtBatchCaption.TabIndex = 3;
            this.txtBatchCaption.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtBatchCaption.TextBoxBoolean = false;
            this.txtBatchCaption.TextBoxDate = null;
            this.txtBatchCaption.TextBoxDecimal = ((decimal)(0));
            this.txtBatchCaption.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtBatchCaption.TextBoxExpDateFormat = null;
            this.txtBatchCaption.ToolTipOnFocus = null;
            this.txtBatchCaption.ValidValue = null;
            this.txtBatchCaption.WordWrap = true;
            // 
            // hintLabel2
            // 
            this.hintLabel2.AutoSize = true;
            this.hintLabel2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel2.Location = new System.Drawing.Point(346, 8);
            this.hintLabel2.Name = "hintLabel2";
            this.hintLabel2.Size = new System.Drawing.Size(386, 20);
            this.hintLabel2.TabIndex = 6;
            this.hintLabel2.Text = "If \'Yes\' then batch option will be enabled in product";
            // 
            // txtAllowExpiryDate
            // 
            this.txtAllowExpiryDate.ActualValue = ((decimal)(0));
            this.txtAllowExpiryDate.AddEndOfList = false;
            this.txtAllowExpiryDate.ColumnIndex = 0;
            this.txtAllowExpiryDate.ColumnName = null;
            this.txtAllowExpiryDate.ControlInGrid = false;
            this.txtAllowExpiryDate.DoNotClearListViewItems = false;
            this.txtAllowExpiryDate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtAllowExpiryDate.HideSelection = true;
            this.txtAllowExpiryDate.IsAllowNegativeValue = false;
            this.txtAllowExpiryDate.IsBooleanValue = true;
            this.txtAllowExpiryDate.IsDate = false;
            this.txtAllowExpiryDate.IsDeal = false;
            this.txtAllowExpiryDate.IsDrCr = false;
            this.txtAllowExpiryDate.IsEmailField = false;
            this.txtAllowExpiryDate.IsExpDate = false;
            this.txtAllowExpiryDate.IsFirstObject = false;
            this.txtAllowExpiryDate.IsNotValidateFinancialYear = false;
            this.txtAllowExpiryDate.IsNumericOnlyField = false;
            this.txtAllowExpiryDate.IsSpecialCharsNotAllowed = false;
            this.txtAllowExpiryDate.IsURLField = false;
            this.txtAllowExpiryDate.IsValidControl = false;
            this.txtAllowExpiryDate.KeepListVisible = false;
            this.txtAllowExpiryDate.Label = "Show Expiry Date";
            this.txtAllowExpiryDate.ListDataHeaders = null;
            this.txtAllowExpiryDate.ListDataIdField = null;
            this.txtAllowExpiryDate.ListDataRows = null;
            this.txtAllowExpiryDate.ListviewControl = null;
            this.txtAllowExpiryDate.ListviewControlHeight = 0;
            this.txtAllowExpiryDate.ListviewControlWidth = 0;
            this.txtAllowExpiryDate.ListviewOnFocus = false;
            this.txtAllowExpiryDate.Location = new System.Drawing.Point(3, 5);
            this.txtAllowExpiryDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAllowExpiryDate.MaxLength = 32767;
            this.txtAllowExpiryDate.Name = "txtAllowExpiryDate";
            this.txtAllowExpiryDate.NextFocusControl = null;
            this.txtAllowExpiryDate.NoProperCasing = false;
            this.txtAllowExpiryDate.ParentGrid = null;
            this.txtAllowExpiryDate.PasswordChar = '\0';
            this.txtAllowExpiryDate.PutCursorToEndOnfocus = false;
            this.txtAllowExpiryDate.ReadOnly = false;
            this.txtAllowExpiryDate.ReplacementValueOfSpaceKey = null;
            this.txtAllowExpiryDate.RequiredField = true;
            this.txtAllowExpiryDate.SearchByCode = false;
            this.txtAllowExpiryDate.SearchCode = null;
            this.txtAllowExpiryDate.SelectedId = null;
            this.txtAllowExpiryDate.SelectionLength = 0;
            this.txtAllowExpiryDate.SelectionStart = 0;
            this.txtAllowExpiryDate.ShowLabel = true;
            this.txtAllowExpiryDate.ShowListviewActualSize = false;
            this.txtAllowExpiryDate.Size = new System.Drawing.Size(299, 18);
            this.txtAllowExpiryDate.StopEnterKey = false;
            this.txtAllowExpiryDate.SupressValidation = false;
            this.txtAllowExpiryDate.TabIndex = 2;
            this.txtAllowExpiryDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAllowExpiryDate.TextBoxBoolean = false;
            this.txtAllowExpiryDate.TextBoxDate = null;
            this.txtAllowExpiryDate.TextBoxDecimal = ((decimal)(0));
            this.txtAllowExpiryDate.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtAllowExpiryDate.TextBoxExpDateFormat = null;
            this.txtAllowExpiryDate.ToolTipOnFocus = null;
            this.txtAllowExpiryDate.ValidValue = null;
            this.txtAllowExpiryDate.WordWrap = true;
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new System.Drawing.Point(366, 13);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(386, 20);
            this.hintLabel1.TabIndex = 3;
            this.hintLabel1.Text = "If \'Yes\' then batch option will be enabled in product";
            // 
            // txtBatchAllowed
            // 
            this.txtBatchAllowed.ActualValue = ((decimal)(0));
            this.txtBatchAllowed.AddEndOfList = false;
            this.txtBatchAllowed.ColumnIndex = 0;
            this.txtBatchAllowed.ColumnName = null;
            this.txtBatchAllowed.ControlInGrid = false;
            this.txtBatchAllowed.DoNotClearListViewItems = false;
            this.txtBatchAllowed.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtBatchAllowed.HideSelection = true;
            this.txtBatchAllowed.IsAllowNegativeValue = false;
            this.txtBatchAllowed.IsBooleanValue = true;
            this.txtBatchAllowed.IsDate = false;
            this.txtBatchAllowed.IsDeal = false;
            this.txtBatchAllowed.IsDrCr = false;
            this.txtBatchAllowed.IsEmailField = false;
            this.txtBatchAllowed.IsExpDate = false;
            this.txtBatchAllowed.IsFirstObject = true;
            this.txtBatchAllowed.IsNotValidateFinancialYear = false;
            this.txtBatchAllowed.IsNumericOnlyField = false;
            this.txtBatchAllowed.IsSpecialCharsNotAllowed = false;
            this.txtBatchAllowed.IsURLField = false;
            this.txtBatchAllowed.IsValidControl = false;
            this.txtBatchAllowed.KeepListVisible = false;
            this.txtBatchAllowed.Label = "Allow Batch Options";
            this.txtBatchAllowed.ListDataHeaders = null;
            this.txtBatchAllowed.ListDataIdField = null;
            this.txtBatchAllowed.ListDataRows = null;
            this.txtBatchAllowed.ListviewControl = null;
            this.txtBatchAllowed.ListviewControlHeight = 0;
            this.txtBatchAllowed.ListviewControlWidth = 0;
            this.txtBatchAllowed.ListviewOnFocus = false;
            this.txtBatchAllowed.Location = new System.Drawing.Point(12, 10);
            this.txtBatchAllowed.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtBatchAllowed.MaxLength = 32767;
            this.txtBatchAllowed.Name = "txtBatchAllowed";
            this.txtBatchAllowed.NextFocusControl = null;
            this.txtBatchAllowed.NoProperCasing = false;
            this.txtBatchAllowed.ParentGrid = null;
            this.txtBatchAllowed.PasswordChar = '\0';
            this.txtBatchAllowed.PutCursorToEndOnfocus = false;
            this.txtBatchAllowed.ReadOnly = false;
            this.txtBatchAllowed.ReplacementValueOfSpaceKey = null;
            this.txtBatchAllowed.RequiredField = true;
            this.txtBatchAllowed.SearchByCode = false;
            this.txtBatchAllowed.SearchCode = null;
            this.txtBatchAllowed.SelectedId = null;
            this.txtBatchAllowed.SelectionLength = 0;
            this.txtBatchAllowed.SelectionStart = 0;
            this.txtBatchAllowed.ShowLabel = true;
            this.txtBatchAllowed.ShowListviewActualSize = false;
            this.txtBatchAllowed.Size = new System.Drawing.Size(299, 18);
            this.txtBatchAllowed.StopEnterKey = false;
            this.txtBatchAllowed.SupressValidation = false;
            this.txtBatchAllowed.TabIndex = 0;
            this.txtBatchAllowed.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtBatchAllowed.TextBoxBoolean = false;
            this.txtBatchAllowed.TextBoxDate = null;
            this.txtBatchAllowed.TextBoxDecimal = ((decimal)(0));
            this.txtBatchAllowed.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtBatchAllowed.TextBoxExpDateFormat = null;
            this.txtBatchAllowed.ToolTipOnFocus = null;
            this.txtBatchAllowed.ValidValue = null;
            this.txtBatchAllowed.WordWrap = true;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(602, 575);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(478, 575);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 22;
            this.btnSave.Text = "&Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmProductConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1275, 767);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmProductConfig";
            this.Text = "Product Configurations";
            this.Title = "Product Configurations";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProductConfig_FormClosed);
            this.Load += new System.EventHandler(this.frmProductConfig_Load);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlExpiry.ResumeLayout(false);
            this.pnlExpiry.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.CloseButton btnClose;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.ctlGistTextBox txtBatchAllowed;
        private RenneLia.CustomControls.HintLabel hintLabel1;
        private RenneLia.CustomControls.NormalPanel pnlExpiry;
        private RenneLia.CustomControls.ctlGistTextBox txtBatchCaption;
        private RenneLia.CustomControls.HintLabel hintLabel2;
        private RenneLia.CustomControls.ctlGistTextBox txtAllowExpiryDate;
        private RenneLia.CustomControls.HintLabel hintLabel3;
        private RenneLia.CustomControls.HintLabel hintLabel4;
        private RenneLia.CustomControls.ctlGistTextBox txtAllowColor;
        private RenneLia.CustomControls.HintLabel hintLabel5;
        private RenneLia.CustomControls.ctlGistTextBox txtAllowSize;
        private RenneLia.CustomControls.HintLabel hintLabel6;
        private RenneLia.CustomControls.ctlGistTextBox txtWarnOnExpiredProduct;
        private RenneLia.CustomControls.HintLabel hintLabel7;
        private RenneLia.CustomControls.ctlGistTextBox txtSearchByPcode;
        private RenneLia.CustomControls.HintLabel hintLabel8;
        private RenneLia.CustomControls.ctlGistTextBox txtAllowDeal;
        private RenneLia.CustomControls.HintLabel hintLabel9;
        private RenneLia.CustomControls.ctlGistTextBox txtShowMfd;
        private RenneLia.CustomControls.HintLabel hintLabel10;
        private RenneLia.CustomControls.ctlGistTextBox txtWarrantyDate;
        private RenneLia.CustomControls.HintLabel hintLabel11;
        private RenneLia.CustomControls.ctlGistTextBox txtAllowNegativeStock;
        private RenneLia.CustomControls.HintLabel hintLabel12;
        private RenneLia.CustomControls.ctlGistTextBox txtMultipleSalesRate;
        private RenneLia.CustomControls.ctlGistTextBox txtShowMinStock;
        private RenneLia.CustomControls.ctlGistTextBox txtShowReOrderLevel;
        private RenneLia.CustomControls.ctlGistTextBox txtShowPurSales;
        private RenneLia.CustomControls.ctlGistTextBox txtAllowMultipleAlias;
        private RenneLia.CustomControls.ctlGistTextBox txtUnitConversion;
        private RenneLia.CustomControls.HintLabel hintLabel13;
        private RenneLia.CustomControls.HintLabel hintLabel17;
        private RenneLia.CustomControls.HintLabel hintLabel16;
        private RenneLia.CustomControls.HintLabel hintLabel15;
        private RenneLia.CustomControls.HintLabel hintLabel14;
        private RenneLia.CustomControls.HintLabel hintLabel18;
        private RenneLia.CustomControls.ctlGistTextBox txtBuyerWiseProductDiscount;
        private RenneLia.CustomControls.HintLabel hintLabel19;
        private RenneLia.CustomControls.ctlGistTextBox txtRateMethod;
        private RenneLia.CustomControls.HintLabel hintLabel20;
        private RenneLia.CustomControls.ctlGistTextBox txtEnablePTR;
        private RenneLia.CustomControls.ctlGistTextBox txtEnableSerialNumber;

    }
}
