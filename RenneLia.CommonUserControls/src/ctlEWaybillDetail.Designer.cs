namespace RenneLia.CommonUserControls
{
    partial class ctlEWaybillDetail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlEWaybillDetail));
            this.normalPanel1 = new RenneLia.CustomControls.NormalPanel();
            this.hintLabel2 = new RenneLia.CustomControls.HintLabel();
            this.txtTransporterId = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.txtDated = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDocumentRRNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtVehicleNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtTransporter = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDistance = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtMode = new RenneLia.CustomControls.ctlGistTextBox();
            this.boldLabel2 = new RenneLia.CustomControls.BoldLabel();
            this.txtSubType = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtEWaybillDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtEWaybillNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlHeader = new RenneLia.CustomControls.NormalPanel();
            this.lblVoucherValue = new RenneLia.CustomControls.BoldLabel();
            this.lblDefinedLimit = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel1 = new RenneLia.CustomControls.BoldLabel();
            this.pnlBotton = new RenneLia.CustomControls.NormalPanel();
            this.lblNewTransport = new RenneLia.CustomControls.BoldLabel();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.btnDone = new RenneLia.CustomControls.SaveButton();
            this.lblReloadTransportList = new RenneLia.CustomControls.HintLabel();
            this.normalPanel1.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlBotton.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(548, 50);
            // 
            // normalPanel1
            // 
            this.normalPanel1.Controls.Add(this.lblReloadTransportList);
            this.normalPanel1.Controls.Add(this.hintLabel2);
            this.normalPanel1.Controls.Add(this.txtTransporterId);
            this.normalPanel1.Controls.Add(this.hintLabel1);
            this.normalPanel1.Controls.Add(this.txtDated);
            this.normalPanel1.Controls.Add(this.txtDocumentRRNumber);
            this.normalPanel1.Controls.Add(this.txtVehicleNumber);
            this.normalPanel1.Controls.Add(this.txtTransporter);
            this.normalPanel1.Controls.Add(this.txtDistance);
            this.normalPanel1.Controls.Add(this.txtMode);
            this.normalPanel1.Controls.Add(this.boldLabel2);
            this.normalPanel1.Controls.Add(this.txtSubType);
            this.normalPanel1.Controls.Add(this.txtEWaybillDate);
            this.normalPanel1.Controls.Add(this.txtEWaybillNumber);
            this.normalPanel1.Controls.Add(this.pnlHeader);
            this.normalPanel1.Controls.Add(this.pnlBotton);
            this.normalPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanel1.Location = new System.Drawing.Point(0, 0);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new System.Drawing.Size(657, 309);
            this.normalPanel1.TabIndex = 1;
            // 
            // hintLabel2
            // 
            this.hintLabel2.AutoSize = true;
            this.hintLabel2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel2.Location = new System.Drawing.Point(378, 246);
            this.hintLabel2.Name = "hintLabel2";
            this.hintLabel2.Size = new System.Drawing.Size(278, 13);
            this.hintLabel2.TabIndex = 12;
            this.hintLabel2.Text = "date should be equal or greater than invoice/challan date";
            // 
            // txtTransporterId
            // 
            this.txtTransporterId.ActualValue = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtTransporterId.AddEndOfList = false;
            this.txtTransporterId.ColumnIndex = 0;
            this.txtTransporterId.ColumnName = null;
            this.txtTransporterId.ControlInGrid = false;
            this.txtTransporterId.DoNotClearListViewItems = false;
            this.txtTransporterId.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtTransporterId.HideSelection = true;
            this.txtTransporterId.IsAllowNegativeValue = false;
            this.txtTransporterId.IsBooleanValue = false;
            this.txtTransporterId.IsDate = false;
            this.txtTransporterId.IsDeal = false;
            this.txtTransporterId.IsDrCr = false;
            this.txtTransporterId.IsEmailField = false;
            this.txtTransporterId.IsExpDate = false;
            this.txtTransporterId.IsFirstObject = false;
            this.txtTransporterId.IsNotValidateFinancialYear = false;
            this.txtTransporterId.IsNumericOnlyField = false;
            this.txtTransporterId.IsSpecialCharsNotAllowed = false;
            this.txtTransporterId.IsURLField = false;
            this.txtTransporterId.IsValidControl = false;
            this.txtTransporterId.KeepListVisible = false;
            this.txtTransporterId.Label = "Transport GSTIN **";
            this.txtTransporterId.ListDataHeaders = null;
            this.txtTransporterId.ListDataIdField = null;
            this.txtTransporterId.ListDataRows = null;
            this.txtTransporterId.ListviewControl = null;
            this.txtTransporterId.ListviewControlHeight = 0;
            this.txtTransporterId.ListviewControlWidth = 0;
            this.txtTransporterId.ListviewOnFocus = false;
            this.txtTransporterId.Location = new System.Drawing.Point(6, 213);
            this.txtTransporterId.MaxLength = 32767;
            this.txtTransporterId.Name = "txtTransporterId";
            this.txtTransporterId.NextFocusControl = null;
            this.txtTransporterId.NoProperCasing = false;
            this.txtTransporterId.ParentGrid = null;
            this.txtTransporterId.PasswordChar = '\0';
            this.txtTransporterId.PutCursorToEndOnfocus = false;
            this.txtTransporterId.ReadOnly = false;
            this.txtTransporterId.ReplacementValueOfSpaceKey = null;
            this.txtTransporterId.RequiredField = false;
            this.txtTransporterId.SearchByCode = false;
            this.txtTransporterId.SearchCode = null;
            this.txtTransporterId.SelectedId = null;
            this.txtTransporterId.SelectionLength = 0;
            this.txtTransporterId.SelectionStart = 0;
            this.txtTransporterId.ShowLabel = true;
            this.txtTransporterId.ShowListviewActualSize = false;
            this.txtTransporterId.Size = new System.Drawing.Size(289, 18);
            this.txtTransporterId.StopEnterKey = false;
            this.txtTransporterId.SupressValidation = false;
            this.txtTransporterId.TabIndex = 9;
            this.txtTransporterId.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTransporterId.TextBoxBoolean = false;
            this.txtTransporterId.TextBoxDate = null;
            this.txtTransporterId.TextBoxDecimal = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtTransporterId.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtTransporterId.TextBoxExpDateFormat = null;
            this.txtTransporterId.ToolTipOnFocus = null;
            this.txtTransporterId.ValidValue = null;
            this.txtTransporterId.WordWrap = true;
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new System.Drawing.Point(5, 246);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(360, 13);
            this.hintLabel1.TabIndex = 2;
            this.hintLabel1.Text = "** if mode= Road then transport id and date or vehicle number is mandatory";
            // 
            // txtDated
            // 
            this.txtDated.ActualValue = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtDated.AddEndOfList = false;
            this.txtDated.ColumnIndex = 0;
            this.txtDated.ColumnName = null;
            this.txtDated.ControlInGrid = false;
            this.txtDated.DoNotClearListViewItems = false;
            this.txtDated.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtDated.HideSelection = true;
            this.txtDated.IsAllowNegativeValue = false;
            this.txtDated.IsBooleanValue = false;
            this.txtDated.IsDate = true;
            this.txtDated.IsDeal = false;
            this.txtDated.IsDrCr = false;
            this.txtDated.IsEmailField = false;
            this.txtDated.IsExpDate = false;
            this.txtDated.IsFirstObject = false;
            this.txtDated.IsNotValidateFinancialYear = false;
            this.txtDated.IsNumericOnlyField = false;
            this.txtDated.IsSpecialCharsNotAllowed = false;
            this.txtDated.IsURLField = false;
            this.txtDated.IsValidControl = false;
            this.txtDated.KeepListVisible = false;
            this.txtDated.Label = "Date **";
            this.txtDated.ListDataHeaders = null;
            this.txtDated.ListDataIdField = null;
            this.txtDated.ListDataRows = null;
            this.txtDated.ListviewControl = null;
            this.txtDated.ListviewControlHeight = 0;
            this.txtDated.ListviewControlWidth = 0;
            this.txtDated.ListviewOnFocus = false;
            this.txtDated.Location = new System.Drawing.Point(359, 213);
            this.txtDated.MaxLength = 32767;
            this.txtDated.Name = "txtDated";
            this.txtDated.NextFocusControl = null;
            this.txtDated.NoProperCasing = false;
            this.txtDated.ParentGrid = null;
            this.txtDated.PasswordChar = '\0';
            this.txtDated.PutCursorToEndOnfocus = false;
            this.txtDated.ReadOnly = false;
            this.txtDated.ReplacementValueOfSpaceKey = null;
            this.txtDated.RequiredField = true;
            this.txtDated.SearchByCode = false;
            this.txtDated.SearchCode = null;
            this.txtDated.SelectedId = null;
            this.txtDated.SelectionLength = 0;
            this.txtDated.SelectionStart = 0;
            this.txtDated.ShowLabel = true;
            this.txtDated.ShowListviewActualSize = false;
            this.txtDated.Size = new System.Drawing.Size(289, 18);
            this.txtDated.StopEnterKey = false;
            this.txtDated.SupressValidation = false;
            this.txtDated.TabIndex = 10;
            this.txtDated.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDated.TextBoxBoolean = false;
            this.txtDated.TextBoxDate = null;
            this.txtDated.TextBoxDecimal = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtDated.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtDated.TextBoxExpDateFormat = null;
            this.txtDated.ToolTipOnFocus = null;
            this.txtDated.ValidValue = null;
            this.txtDated.WordWrap = true;
            // 
            // txtDocumentRRNumber
            // 
            this.txtDocumentRRNumber.ActualValue = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtDocumentRRNumber.AddEndOfList = false;
            this.txtDocumentRRNumber.ColumnIndex = 0;
            this.txtDocumentRRNumber.ColumnName = null;
            this.txtDocumentRRNumber.ControlInGrid = false;
            this.txtDocumentRRNumber.DoNotClearListViewItems = false;
            this.txtDocumentRRNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtDocumentRRNumber.HideSelection = true;
            this.txtDocumentRRNumber.IsAllowNegativeValue = false;
            this.txtDocumentRRNumber.IsBooleanValue = false;
            this.txtDocumentRRNumber.IsDate = false;
            this.txtDocumentRRNumber.IsDeal = false;
            this.txtDocumentRRNumber.IsDrCr = false;
            this.txtDocumentRRNumber.IsEmailField = false;
            this.txtDocumentRRNumber.IsExpDate = false;
            this.txtDocumentRRNumber.IsFirstObject = false;
            this.txtDocumentRRNumber.IsNotValidateFinancialYear = false;
            this.txtDocumentRRNumber.IsNumericOnlyField = false;
            this.txtDocumentRRNumber.IsSpecialCharsNotAllowed = false;
            this.txtDocumentRRNumber.IsURLField = false;
            this.txtDocumentRRNumber.IsValidControl = false;
            this.txtDocumentRRNumber.KeepListVisible = false;
            this.txtDocumentRRNumber.Label = "Doc/RR/AirWay #";
            this.txtDocumentRRNumber.ListDataHeaders = null;
            this.txtDocumentRRNumber.ListDataIdField = null;
            this.txtDocumentRRNumber.ListDataRows = null;
            this.txtDocumentRRNumber.ListviewControl = null;
            this.txtDocumentRRNumber.ListviewControlHeight = 0;
            this.txtDocumentRRNumber.ListviewControlWidth = 0;
            this.txtDocumentRRNumber.ListviewOnFocus = false;
            this.txtDocumentRRNumber.Location = new System.Drawing.Point(6, 189);
            this.txtDocumentRRNumber.MaxLength = 32767;
            this.txtDocumentRRNumber.Name = "txtDocumentRRNumber";
            this.txtDocumentRRNumber.NextFocusControl = null;
            this.txtDocumentRRNumber.NoProperCasing = false;
            this.txtDocumentRRNumber.ParentGrid = null;
            this.txtDocumentRRNumber.PasswordChar = '\0';
            this.txtDocumentRRNumber.PutCursorToEndOnfocus = false;
            this.txtDocumentRRNumber.ReadOnly = false;
            this.txtDocumentRRNumber.ReplacementValueOfSpaceKey = null;
            this.txtDocumentRRNumber.RequiredField = false;
            this.txtDocumentRRNumber.SearchByCode = false;
            this.txtDocumentRRNumber.SearchCode = null;
            this.txtDocumentRRNumber.SelectedId = null;
            this.txtDocumentRRNumber.SelectionLength = 0;
            this.txtDocumentRRNumber.SelectionStart = 0;
            this.txtDocumentRRNumber.ShowLabel = true;
            this.txtDocumentRRNumber.ShowListviewActualSize = false;
            this.txtDocumentRRNumber.Size = new System.Drawing.Size(289, 18);
            this.txtDocumentRRNumber.StopEnterKey = false;
            this.txtDocumentRRNumber.SupressValidation = false;
            this.txtDocumentRRNumber.TabIndex = 7;
            this.txtDocumentRRNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDocumentRRNumber.TextBoxBoolean = false;
            this.txtDocumentRRNumber.TextBoxDate = null;
            this.txtDocumentRRNumber.TextBoxDecimal = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtDocumentRRNumber.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtDocumentRRNumber.TextBoxExpDateFormat = null;
            this.txtDocumentRRNumber.ToolTipOnFocus = null;
            this.txtDocumentRRNumber.ValidValue = null;
            this.txtDocumentRRNumber.WordWrap = true;
            // 
            // txtVehicleNumber
            // 
            this.txtVehicleNumber.ActualValue = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtVehicleNumber.AddEndOfList = false;
            this.txtVehicleNumber.ColumnIndex = 0;
            this.txtVehicleNumber.ColumnName = null;
            this.txtVehicleNumber.ControlInGrid = false;
            this.txtVehicleNumber.DoNotClearListViewItems = false;
            this.txtVehicleNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtVehicleNumber.HideSelection = true;
            this.txtVehicleNumber.IsAllowNegativeValue = false;
            this.txtVehicleNumber.IsBooleanValue = false;
            this.txtVehicleNumber.IsDate = false;
            this.txtVehicleNumber.IsDeal = false;
            this.txtVehicleNumber.IsDrCr = false;
            this.txtVehicleNumber.IsEmailField = false;
            this.txtVehicleNumber.IsExpDate = false;
            this.txtVehicleNumber.IsFirstObject = false;
            this.txtVehicleNumber.IsNotValidateFinancialYear = false;
            this.txtVehicleNumber.IsNumericOnlyField = false;
            this.txtVehicleNumber.IsSpecialCharsNotAllowed = false;
            this.txtVehicleNumber.IsURLField = false;
            this.txtVehicleNumber.IsValidControl = false;
            this.txtVehicleNumber.KeepListVisible = false;
            this.txtVehicleNumber.Label = "Vehicle Number **";
            this.txtVehicleNumber.ListDataHeaders = null;
            this.txtVehicleNumber.ListDataIdField = null;
            this.txtVehicleNumber.ListDataRows = null;
            this.txtVehicleNumber.ListviewControl = null;
            this.txtVehicleNumber.ListviewControlHeight = 0;
            this.txtVehicleNumber.ListviewControlWidth = 0;
            this.txtVehicleNumber.ListviewOnFocus = false;
            this.txtVehicleNumber.Location = new System.Drawing.Point(359, 189);
            this.txtVehicleNumber.MaxLength = 32767;
            this.txtVehicleNumber.Name = "txtVehicleNumber";
            this.txtVehicleNumber.NextFocusControl = null;
            this.txtVehicleNumber.NoProperCasing = false;
            this.txtVehicleNumber.ParentGrid = null;
            this.txtVehicleNumber.PasswordChar = '\0';
            this.txtVehicleNumber.PutCursorToEndOnfocus = false;
            this.txtVehicleNumber.ReadOnly = false;
            this.txtVehicleNumber.ReplacementValueOfSpaceKey = null;
            this.txtVehicleNumber.RequiredField = false;
            this.txtVehicleNumber.SearchByCode = false;
            this.txtVehicleNumber.SearchCode = null;
            this.txtVehicleNumber.SelectedId = null;
            this.txtVehicleNumber.SelectionLength = 0;
            this.txtVehicleNumber.SelectionStart = 0;
            this.txtVehicleNumber.ShowLabel = true;
            this.txtVehicleNumber.ShowListviewActualSize = false;
            this.txtVehicleNumber.Size = new System.Drawing.Size(289, 18);
            this.txtVehicleNumber.StopEnterKey = false;
            this.txtVehicleNumber.SupressValidation = false;
            this.txtVehicleNumber.TabIndex = 8;
            this.txtVehicleNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtVehicleNumber.TextBoxBoolean = false;
            this.txtVehicleNumber.TextBoxDate = null;
            this.txtVehicleNumber.TextBoxDecimal = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtVehicleNumber.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtVehicleNumber.TextBoxExpDateFormat = null;
            this.txtVehicleNumber.ToolTipOnFocus = null;
            this.txtVehicleNumber.ValidValue = null;
            this.txtVehicleNumber.WordWrap = true;
            // 
            // txtTransporter
            // 
            this.txtTransporter.ActualValue = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtTransporter.AddEndOfList = false;
            this.txtTransporter.ColumnIndex = 0;
            this.txtTransporter.ColumnName = null;
            this.txtTransporter.ControlInGrid = false;
            this.txtTransporter.DoNotClearListViewItems = false;
            this.txtTransporter.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtTransporter.HideSelection = true;
            this.txtTransporter.IsAllowNegativeValue = false;
            this.txtTransporter.IsBooleanValue = false;
            this.txtTransporter.IsDate = false;
            this.txtTransporter.IsDeal = false;
            this.txtTransporter.IsDrCr = false;
            this.txtTransporter.IsEmailField = false;
            this.txtTransporter.IsExpDate = false;
            this.txtTransporter.IsFirstObject = false;
            this.txtTransporter.IsNotValidateFinancialYear = false;
            this.txtTransporter.IsNumericOnlyField = false;
            this.txtTransporter.IsSpecialCharsNotAllowed = false;
            this.txtTransporter.IsURLField = false;
            this.txtTransporter.IsValidControl = false;
            this.txtTransporter.KeepListVisible = false;
            this.txtTransporter.Label = "Transporter A/c";
            this.txtTransporter.ListDataHeaders = null;
            this.txtTransporter.ListDataIdField = null;
            this.txtTransporter.ListDataRows = null;
            this.txtTransporter.ListviewControl = null;
            this.txtTransporter.ListviewControlHeight = 0;
            this.txtTransporter.ListviewControlWidth = 0;
            this.txtTransporter.ListviewOnFocus = false;
            this.txtTransporter.Location = new System.Drawing.Point(6, 165);
            this.txtTransporter.MaxLength = 32767;
            this.txtTransporter.Name = "txtTransporter";
            this.txtTransporter.NextFocusControl = null;
            this.txtTransporter.NoProperCasing = false;
            this.txtTransporter.ParentGrid = null;
            this.txtTransporter.PasswordChar = '\0';
            this.txtTransporter.PutCursorToEndOnfocus = false;
            this.txtTransporter.ReadOnly = false;
            this.txtTransporter.ReplacementValueOfSpaceKey = null;
            this.txtTransporter.RequiredField = true;
            this.txtTransporter.SearchByCode = false;
            this.txtTransporter.SearchCode = null;
            this.txtTransporter.SelectedId = null;
            this.txtTransporter.SelectionLength = 0;
            this.txtTransporter.SelectionStart = 0;
            this.txtTransporter.ShowLabel = true;
            this.txtTransporter.ShowListviewActualSize = false;
            this.txtTransporter.Size = new System.Drawing.Size(354, 18);
            this.txtTransporter.StopEnterKey = false;
            this.txtTransporter.SupressValidation = false;
            this.txtTransporter.TabIndex = 6;
            this.txtTransporter.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTransporter.TextBoxBoolean = false;
            this.txtTransporter.TextBoxDate = null;
            this.txtTransporter.TextBoxDecimal = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtTransporter.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtTransporter.TextBoxExpDateFormat = null;
            this.txtTransporter.ToolTipOnFocus = null;
            this.txtTransporter.ValidValue = null;
            this.txtTransporter.WordWrap = true;
            // 
            // txtDistance
            // 
            this.txtDistance.ActualValue = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtDistance.AddEndOfList = false;
            this.txtDistance.ColumnIndex = 0;
            this.txtDistance.ColumnName = null;
            this.txtDistance.ControlInGrid = false;
            this.txtDistance.DoNotClearListViewItems = false;
            this.txtDistance.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtDistance.HideSelection = true;
            this.txtDistance.IsAllowNegativeValue = false;
            this.txtDistance.IsBooleanValue = false;
            this.txtDistance.IsDate = false;
            this.txtDistance.IsDeal = false;
            this.txtDistance.IsDrCr = false;
            this.txtDistance.IsEmailField = false;
            this.txtDistance.IsExpDate = false;
            this.txtDistance.IsFirstObject = false;
            this.txtDistance.IsNotValidateFinancialYear = false;
            this.txtDistance.IsNumericOnlyField = true;
            this.txtDistance.IsSpecialCharsNotAllowed = false;
            this.txtDistance.IsURLField = false;
            this.txtDistance.IsValidControl = false;
            this.txtDistance.KeepListVisible = false;
            this.txtDistance.Label = "Distance (in KM)";
            this.txtDistance.ListDataHeaders = null;
            this.txtDistance.ListDataIdField = null;
            this.txtDistance.ListDataRows = null;
            this.txtDistance.ListviewControl = null;
            this.txtDistance.ListviewControlHeight = 0;
            this.txtDistance.ListviewControlWidth = 0;
            this.txtDistance.ListviewOnFocus = false;
            this.txtDistance.Location = new System.Drawing.Point(359, 141);
            this.txtDistance.MaxLength = 14;
            this.txtDistance.Name = "txtDistance";
            this.txtDistance.NextFocusControl = null;
            this.txtDistance.NoProperCasing = false;
            this.txtDistance.ParentGrid = null;
            this.txtDistance.PasswordChar = '\0';
            this.txtDistance.PutCursorToEndOnfocus = false;
            this.txtDistance.ReadOnly = false;
            this.txtDistance.ReplacementValueOfSpaceKey = null;
            this.txtDistance.RequiredField = false;
            this.txtDistance.SearchByCode = false;
            this.txtDistance.SearchCode = null;
            this.txtDistance.SelectedId = null;
            this.txtDistance.SelectionLength = 0;
            this.txtDistance.SelectionStart = 0;
            this.txtDistance.ShowLabel = true;
            this.txtDistance.ShowListviewActualSize = false;
            this.txtDistance.Size = new System.Drawing.Size(247, 18);
            this.txtDistance.StopEnterKey = false;
            this.txtDistance.SupressValidation = false;
            this.txtDistance.TabIndex = 5;
            this.txtDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDistance.TextBoxBoolean = false;
            this.txtDistance.TextBoxDate = null;
            this.txtDistance.TextBoxDecimal = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtDistance.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtDistance.TextBoxExpDateFormat = null;
            this.txtDistance.ToolTipOnFocus = null;
            this.txtDistance.ValidValue = null;
            this.txtDistance.WordWrap = true;
            // 
            // txtMode
            // 
            this.txtMode.ActualValue = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtMode.AddEndOfList = false;
            this.txtMode.ColumnIndex = 0;
            this.txtMode.ColumnName = null;
            this.txtMode.ControlInGrid = false;
            this.txtMode.DoNotClearListViewItems = false;
            this.txtMode.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtMode.HideSelection = true;
            this.txtMode.IsAllowNegativeValue = false;
            this.txtMode.IsBooleanValue = false;
            this.txtMode.IsDate = false;
            this.txtMode.IsDeal = false;
            this.txtMode.IsDrCr = false;
            this.txtMode.IsEmailField = false;
            this.txtMode.IsExpDate = false;
            this.txtMode.IsFirstObject = false;
            this.txtMode.IsNotValidateFinancialYear = false;
            this.txtMode.IsNumericOnlyField = false;
            this.txtMode.IsSpecialCharsNotAllowed = false;
            this.txtMode.IsURLField = false;
            this.txtMode.IsValidControl = false;
            this.txtMode.KeepListVisible = false;
            this.txtMode.Label = "Mode";
            this.txtMode.ListDataHeaders = null;
            this.txtMode.ListDataIdField = null;
            this.txtMode.ListDataRows = null;
            this.txtMode.ListviewControl = null;
            this.txtMode.ListviewControlHeight = 0;
            this.txtMode.ListviewControlWidth = 0;
            this.txtMode.ListviewOnFocus = false;
            this.txtMode.Location = new System.Drawing.Point(6, 141);
            this.txtMode.MaxLength = 32767;
            this.txtMode.Name = "txtMode";
            this.txtMode.NextFocusControl = null;
            this.txtMode.NoProperCasing = false;
            this.txtMode.ParentGrid = null;
            this.txtMode.PasswordChar = '\0';
            this.txtMode.PutCursorToEndOnfocus = false;
            this.txtMode.ReadOnly = false;
            this.txtMode.ReplacementValueOfSpaceKey = null;
            this.txtMode.RequiredField = true;
            this.txtMode.SearchByCode = false;
            this.txtMode.SearchCode = null;
            this.txtMode.SelectedId = null;
            this.txtMode.SelectionLength = 0;
            this.txtMode.SelectionStart = 0;
            this.txtMode.ShowLabel = true;
            this.txtMode.ShowListviewActualSize = false;
            this.txtMode.Size = new System.Drawing.Size(354, 18);
            this.txtMode.StopEnterKey = false;
            this.txtMode.SupressValidation = false;
            this.txtMode.TabIndex = 4;
            this.txtMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMode.TextBoxBoolean = false;
            this.txtMode.TextBoxDate = null;
            this.txtMode.TextBoxDecimal = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtMode.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtMode.TextBoxExpDateFormat = null;
            this.txtMode.ToolTipOnFocus = null;
            this.txtMode.ValidValue = null;
            this.txtMode.WordWrap = true;
            // 
            // boldLabel2
            // 
            this.boldLabel2.AutoSize = true;
            this.boldLabel2.Location = new System.Drawing.Point(3, 112);
            this.boldLabel2.Name = "boldLabel2";
            this.boldLabel2.Size = new System.Drawing.Size(96, 13);
            this.boldLabel2.TabIndex = 6;
            this.boldLabel2.Text = "Transporter Details";
            // 
            // txtSubType
            // 
            this.txtSubType.ActualValue = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtSubType.AddEndOfList = false;
            this.txtSubType.ColumnIndex = 0;
            this.txtSubType.ColumnName = null;
            this.txtSubType.ControlInGrid = false;
            this.txtSubType.DoNotClearListViewItems = false;
            this.txtSubType.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtSubType.HideSelection = true;
            this.txtSubType.IsAllowNegativeValue = false;
            this.txtSubType.IsBooleanValue = false;
            this.txtSubType.IsDate = false;
            this.txtSubType.IsDeal = false;
            this.txtSubType.IsDrCr = false;
            this.txtSubType.IsEmailField = false;
            this.txtSubType.IsExpDate = false;
            this.txtSubType.IsFirstObject = false;
            this.txtSubType.IsNotValidateFinancialYear = false;
            this.txtSubType.IsNumericOnlyField = false;
            this.txtSubType.IsSpecialCharsNotAllowed = false;
            this.txtSubType.IsURLField = false;
            this.txtSubType.IsValidControl = false;
            this.txtSubType.KeepListVisible = false;
            this.txtSubType.Label = "Sub Type";
            this.txtSubType.ListDataHeaders = null;
            this.txtSubType.ListDataIdField = null;
            this.txtSubType.ListDataRows = null;
            this.txtSubType.ListviewControl = null;
            this.txtSubType.ListviewControlHeight = 0;
            this.txtSubType.ListviewControlWidth = 0;
            this.txtSubType.ListviewOnFocus = false;
            this.txtSubType.Location = new System.Drawing.Point(6, 74);
            this.txtSubType.MaxLength = 32767;
            this.txtSubType.Name = "txtSubType";
            this.txtSubType.NextFocusControl = null;
            this.txtSubType.NoProperCasing = false;
            this.txtSubType.ParentGrid = null;
            this.txtSubType.PasswordChar = '\0';
            this.txtSubType.PutCursorToEndOnfocus = false;
            this.txtSubType.ReadOnly = false;
            this.txtSubType.ReplacementValueOfSpaceKey = null;
            this.txtSubType.RequiredField = true;
            this.txtSubType.SearchByCode = false;
            this.txtSubType.SearchCode = null;
            this.txtSubType.SelectedId = null;
            this.txtSubType.SelectionLength = 0;
            this.txtSubType.SelectionStart = 0;
            this.txtSubType.ShowLabel = true;
            this.txtSubType.ShowListviewActualSize = false;
            this.txtSubType.Size = new System.Drawing.Size(354, 18);
            this.txtSubType.StopEnterKey = false;
            this.txtSubType.SupressValidation = false;
            this.txtSubType.TabIndex = 2;
            this.txtSubType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSubType.TextBoxBoolean = false;
            this.txtSubType.TextBoxDate = null;
            this.txtSubType.TextBoxDecimal = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtSubType.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtSubType.TextBoxExpDateFormat = null;
            this.txtSubType.ToolTipOnFocus = null;
            this.txtSubType.ValidValue = null;
            this.txtSubType.WordWrap = true;
            // 
            // txtEWaybillDate
            // 
            this.txtEWaybillDate.ActualValue = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtEWaybillDate.AddEndOfList = false;
            this.txtEWaybillDate.ColumnIndex = 0;
            this.txtEWaybillDate.ColumnName = null;
            this.txtEWaybillDate.ControlInGrid = false;
            this.txtEWaybillDate.DoNotClearListViewItems = false;
            this.txtEWaybillDate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtEWaybillDate.HideSelection = true;
            this.txtEWaybillDate.IsAllowNegativeValue = false;
            this.txtEWaybillDate.IsBooleanValue = false;
            this.txtEWaybillDate.IsDate = true;
            this.txtEWaybillDate.IsDeal = false;
            this.txtEWaybillDate.IsDrCr = false;
            this.txtEWaybillDate.IsEmailField = false;
            this.txtEWaybillDate.IsExpDate = false;
            this.txtEWaybillDate.IsFirstObject = false;
            this.txtEWaybillDate.IsNotValidateFinancialYear = false;
            this.txtEWaybillDate.IsNumericOnlyField = false;
            this.txtEWaybillDate.IsSpecialCharsNotAllowed = false;
            this.txtEWaybillDate.IsURLField = false;
            this.txtEWaybillDate.IsValidControl = false;
            this.txtEWaybillDate.KeepListVisible = false;
            this.txtEWaybillDate.Label = "E-Waybill Date";
            this.txtEWaybillDate.ListDataHeaders = null;
            this.txtEWaybillDate.ListDataIdField = null;
            this.txtEWaybillDate.ListDataRows = null;
            this.txtEWaybillDate.ListviewControl = null;
            this.txtEWaybillDate.ListviewControlHeight = 0;
            this.txtEWaybillDate.ListviewControlWidth = 0;
            this.txtEWaybillDate.ListviewOnFocus = false;
            this.txtEWaybillDate.Location = new System.Drawing.Point(359, 49);
            this.txtEWaybillDate.MaxLength = 32767;
            this.txtEWaybillDate.Name = "txtEWaybillDate";
            this.txtEWaybillDate.NextFocusControl = null;
            this.txtEWaybillDate.NoProperCasing = false;
            this.txtEWaybillDate.ParentGrid = null;
            this.txtEWaybillDate.PasswordChar = '\0';
            this.txtEWaybillDate.PutCursorToEndOnfocus = false;
            this.txtEWaybillDate.ReadOnly = false;
            this.txtEWaybillDate.ReplacementValueOfSpaceKey = null;
            this.txtEWaybillDate.RequiredField = false;
            this.txtEWaybillDate.SearchByCode = false;
            this.txtEWaybillDate.SearchCode = null;
            this.txtEWaybillDate.SelectedId = null;
            this.txtEWaybillDate.SelectionLength = 0;
            this.txtEWaybillDate.SelectionStart = 0;
            this.txtEWaybillDate.ShowLabel = true;
            this.txtEWaybillDate.ShowListviewActualSize = false;
            this.txtEWaybillDate.Size = new System.Drawing.Size(289, 18);
            this.txtEWaybillDate.StopEnterKey = false;
            this.txtEWaybillDate.SupressValidation = false;
            this.txtEWaybillDate.TabIndex = 1;
            this.txtEWaybillDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtEWaybillDate.TextBoxBoolean = false;
            this.txtEWaybillDate.TextBoxDate = null;
            this.txtEWaybillDate.TextBoxDecimal = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtEWaybillDate.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtEWaybillDate.TextBoxExpDateFormat = null;
            this.txtEWaybillDate.ToolTipOnFocus = null;
            this.txtEWaybillDate.ValidValue = null;
            this.txtEWaybillDate.WordWrap = true;
            // 
            // txtEWaybillNumber
            // 
            this.txtEWaybillNumber.ActualValue = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtEWaybillNumber.AddEndOfList = false;
            this.txtEWaybillNumber.ColumnIndex = 0;
            this.txtEWaybillNumber.ColumnName = null;
            this.txtEWaybillNumber.ControlInGrid = false;
            this.txtEWaybillNumber.DoNotClearListViewItems = false;
            this.txtEWaybillNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtEWaybillNumber.HideSelection = true;
            this.txtEWaybillNumber.IsAllowNegativeValue = false;
            this.txtEWaybillNumber.IsBooleanValue = false;
            this.txtEWaybillNumber.IsDate = false;
            this.txtEWaybillNumber.IsDeal = false;
            this.txtEWaybillNumber.IsDrCr = false;
            this.txtEWaybillNumber.IsEmailField = false;
            this.txtEWaybillNumber.IsExpDate = false;
            this.txtEWaybillNumber.IsFirstObject = false;
            this.txtEWaybillNumber.IsNotValidateFinancialYear = false;
            this.txtEWaybillNumber.IsNumericOnlyField = false;
            this.txtEWaybillNumber.IsSpecialCharsNotAllowed = false;
            this.txtEWaybillNumber.IsURLField = false;
            this.txtEWaybillNumber.IsValidControl = false;
            this.txtEWaybillNumber.KeepListVisible = false;
            this.txtEWaybillNumber.Label = "E-Waybill Number";
            this.txtEWaybillNumber.ListDataHeaders = null;
            this.txtEWaybillNumber.ListDataIdField = null;
            this.txtEWaybillNumber.ListDataRows = null;
            this.txtEWaybillNumber.ListviewControl = null;
            this.txtEWaybillNumber.ListviewControlHeight = 0;
            this.txtEWaybillNumber.ListviewControlWidth = 0;
            this.txtEWaybillNumber.ListviewOnFocus = false;
            this.txtEWaybillNumber.Location = new System.Drawing.Point(6, 50);
            this.txtEWaybillNumber.MaxLength = 32767;
            this.txtEWaybillNumber.Name = "txtEWaybillNumber";
            this.txtEWaybillNumber.NextFocusControl = null;
            this.txtEWaybillNumber.NoProperCasing = false;
            this.txtEWaybillNumber.ParentGrid = null;
            this.txtEWaybillNumber.PasswordChar = '\0';
            this.txtEWaybillNumber.PutCursorToEndOnfocus = false;
            this.txtEWaybillNumber.ReadOnly = false;
            this.txtEWaybillNumber.ReplacementValueOfSpaceKey = null;
            this.txtEWaybillNumber.RequiredField = false;
            this.txtEWaybillNumber.SearchByCode = false;
            this.txtEWaybillNumber.SearchCode = null;
            this.txtEWaybillNumber.SelectedId = null;
            this.txtEWaybillNumber.SelectionLength = 0;
            this.txtEWaybillNumber.SelectionStart = 0;
            this.txtEWaybillNumber.ShowLabel = true;
            this.txtEWaybillNumber.ShowListviewActualSize = false;
            this.txtEWaybillNumber.Size = new System.Drawing.Size(289, 18);
            this.txtEWaybillNumber.StopEnterKey = false;
            this.txtEWaybillNumber.SupressValidation = false;
            this.txtEWaybillNumber.TabIndex = 0;
            this.txtEWaybillNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtEWaybillNumber.TextBoxBoolean = false;
            this.txtEWaybillNumber.TextBoxDate = null;
            this.txtEWaybillNumber.TextBoxDecimal = ((decimal)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.txtEWaybillNumber.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtEWaybillNumber.TextBoxExpDateFormat = null;
            this.txtEWaybillNumber.ToolTipOnFocus = null;
            this.txtEWaybillNumber.ValidValue = null;
            this.txtEWaybillNumber.WordWrap = true;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblVoucherValue);
            this.pnlHeader.Controls.Add(this.lblDefinedLimit);
            this.pnlHeader.Controls.Add(this.boldLabel1);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(657, 43);
            this.pnlHeader.TabIndex = 1;
            // 
            // lblVoucherValue
            // 
            this.lblVoucherValue.AutoSize = true;
            this.lblVoucherValue.Location = new System.Drawing.Point(448, 13);
            this.lblVoucherValue.Name = "lblVoucherValue";
            this.lblVoucherValue.Size = new System.Drawing.Size(107, 13);
            this.lblVoucherValue.TabIndex = 2;
            this.lblVoucherValue.Text = "Voucher Value : 0.00";
            // 
            // lblDefinedLimit
            // 
            this.lblDefinedLimit.AutoSize = true;
            this.lblDefinedLimit.Location = new System.Drawing.Point(225, 13);
            this.lblDefinedLimit.Name = "lblDefinedLimit";
            this.lblDefinedLimit.Size = new System.Drawing.Size(83, 13);
            this.lblDefinedLimit.TabIndex = 1;
            this.lblDefinedLimit.Text = "Start Limit : 0.00";
            // 
            // boldLabel1
            // 
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Location = new System.Drawing.Point(3, 13);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Size = new System.Drawing.Size(81, 13);
            this.boldLabel1.TabIndex = 0;
            this.boldLabel1.Text = "E-Waybill Detail";
            // 
            // pnlBotton
            // 
            this.pnlBotton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBotton.Controls.Add(this.lblNewTransport);
            this.pnlBotton.Controls.Add(this.btnClose);
            this.pnlBotton.Controls.Add(this.btnDone);
            this.pnlBotton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBotton.Location = new System.Drawing.Point(0, 266);
            this.pnlBotton.Name = "pnlBotton";
            this.pnlBotton.Size = new System.Drawing.Size(657, 43);
            this.pnlBotton.TabIndex = 11;
            // 
            // lblNewTransport
            // 
            this.lblNewTransport.AutoSize = true;
            this.lblNewTransport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNewTransport.Location = new System.Drawing.Point(5, 10);
            this.lblNewTransport.Name = "lblNewTransport";
            this.lblNewTransport.Size = new System.Drawing.Size(88, 15);
            this.lblNewTransport.TabIndex = 14;
            this.lblNewTransport.Text = "New Transporter";
            this.lblNewTransport.Click += new System.EventHandler(this.lblNewTransport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(542, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDone.Image = ((System.Drawing.Image)(resources.GetObject("btnDone.Image")));
            this.btnDone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDone.Location = new System.Drawing.Point(425, 1);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(97, 35);
            this.btnDone.TabIndex = 12;
            this.btnDone.Text = "&Done";
            this.btnDone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // lblReloadTransportList
            // 
            this.lblReloadTransportList.AutoSize = true;
            this.lblReloadTransportList.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblReloadTransportList.Location = new System.Drawing.Point(360, 168);
            this.lblReloadTransportList.Name = "lblReloadTransportList";
            this.lblReloadTransportList.Size = new System.Drawing.Size(64, 13);
            this.lblReloadTransportList.TabIndex = 13;
            this.lblReloadTransportList.Text = "[REFRESH]";
            this.lblReloadTransportList.Click += new System.EventHandler(this.lblReloadTransportList_Click);
            // 
            // ctlEWaybillDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.normalPanel1);
            this.Name = "ctlEWaybillDetail";
            this.Size = new System.Drawing.Size(657, 309);
            this.Load += new System.EventHandler(this.ctlEWaybillDetail_Load);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.normalPanel1, 0);
            this.normalPanel1.ResumeLayout(false);
            this.normalPanel1.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlBotton.ResumeLayout(false);
            this.pnlBotton.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel normalPanel1;
        private RenneLia.CustomControls.NormalPanel pnlBotton;
        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private RenneLia.CustomControls.BoldLabel boldLabel1;
        private RenneLia.CustomControls.SaveButton btnDone;
        private RenneLia.CustomControls.CloseButton btnClose;
        private RenneLia.CustomControls.ctlGistTextBox txtEWaybillNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtEWaybillDate;
        private RenneLia.CustomControls.ctlGistTextBox txtSubType;
        private RenneLia.CustomControls.BoldLabel boldLabel2;
        private RenneLia.CustomControls.ctlGistTextBox txtMode;
        private RenneLia.CustomControls.ctlGistTextBox txtDistance;
        private RenneLia.CustomControls.ctlGistTextBox txtTransporter;
        private RenneLia.CustomControls.ctlGistTextBox txtVehicleNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtDocumentRRNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtDated;
        private RenneLia.CustomControls.ctlGistTextBox txtTransporterId;
        private RenneLia.CustomControls.HintLabel hintLabel1;
        private RenneLia.CustomControls.BoldLabel lblVoucherValue;
        private RenneLia.CustomControls.BoldLabel lblDefinedLimit;
        private RenneLia.CustomControls.BoldLabel lblNewTransport;
        private RenneLia.CustomControls.HintLabel hintLabel2;
        private RenneLia.CustomControls.HintLabel lblReloadTransportList;
    }
}
