namespace InventoryControls.SalesControls
{
    partial class ctlSalesMan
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSalesMan));
            this.txtPersonName = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtAddress1 = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtAddress2 = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtCity = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtState = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtContactNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtEmail = new RenneLia.CustomControls.ctlGistTextBox();
            this.saveButton1 = new RenneLia.CustomControls.SaveButton();
            this.txtNarration = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtIsActive = new RenneLia.CustomControls.ctlGistTextBox();
            this.closeButton1 = new RenneLia.CustomControls.CloseButton();
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.gistListViewDebtorsCreditors = new RenneLia.CustomControls.GistListView();
            this.pnlBottom = new RenneLia.CustomControls.NormalPanel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.pnlMain.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(1076, 14);
            this.ListViewCtl.Size = new System.Drawing.Size(36, 352);
            // 
            // txtPersonName
            // 
            this.txtPersonName.AddEndOfList = false;
            this.txtPersonName.ColumnIndex = 0;
            this.txtPersonName.ColumnName = null;
            this.txtPersonName.ControlInGrid = false;
            this.txtPersonName.DoNotClearListViewItems = false;
            this.txtPersonName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtPersonName.HideSelection = true;
            this.txtPersonName.IsAllowNegativeValue = false;
            this.txtPersonName.IsBooleanValue = false;
            this.txtPersonName.IsDate = false;
            this.txtPersonName.IsDeal = false;
            this.txtPersonName.IsDrCr = false;
            this.txtPersonName.IsEmailField = false;
            this.txtPersonName.IsExpDate = false;
            this.txtPersonName.IsFirstObject = true;
            this.txtPersonName.IsNotValidateFinancialYear = false;
            this.txtPersonName.IsNumericOnlyField = false;
            this.txtPersonName.IsSpecialCharsNotAllowed = false;
            this.txtPersonName.IsURLField = false;
            this.txtPersonName.IsValidControl = false;
            this.txtPersonName.KeepListVisible = false;
            this.txtPersonName.Label = "Sales Man Name";
            this.txtPersonName.ListDataHeaders = null;
            this.txtPersonName.ListDataIdField = null;
            this.txtPersonName.ListDataRows = null;
            this.txtPersonName.ListviewControl = null;
            this.txtPersonName.ListviewControlHeight = 0;
            this.txtPersonName.ListviewControlWidth = 0;
            this.txtPersonName.ListviewOnFocus = false;
            this.txtPersonName.Location = new System.Drawing.Point(13, 13);
            this.txtPersonName.MaxLength = 32767;
            this.txtPersonName.Name = "txtPersonName";
            this.txtPersonName.NextFocusControl = null;
            this.txtPersonName.NoProperCasing = false;
            this.txtPersonName.ParentGrid = null;
            this.txtPersonName.PasswordChar = '\0';
            this.txtPersonName.PutCursorToEndOnfocus = false;
            this.txtPersonName.ReadOnly = false;
            this.txtPersonName.RequiredField = true;
            this.txtPersonName.SearchByCode = false;
            this.txtPersonName.SearchCode = null;
            this.txtPersonName.SelectedId = null;
            this.txtPersonName.SelectionLength = 0;
            this.txtPersonName.SelectionStart = 0;
            this.txtPersonName.ShowLabel = true;
            this.txtPersonName.ShowListviewActualSize = false;
            this.txtPersonName.Size = new System.Drawing.Size(449, 18);
            this.txtPersonName.StopEnterKey = false;
            this.txtPersonName.SupressValidation = false;
            this.txtPersonName.TabIndex = 1;
            this.txtPersonName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPersonName.TextBoxBoolean = false;
            this.txtPersonName.TextBoxDate = null;
            this.txtPersonName.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPersonName.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtPersonName.TextBoxExpDateFormat = null;
            this.txtPersonName.ToolTipOnFocus = null;
            this.txtPersonName.ValidValue = null;
            this.txtPersonName.WordWrap = true;
            // 
            // txtAddress1
            // 
            this.txtAddress1.AddEndOfList = false;
            this.txtAddress1.ColumnIndex = 0;
            this.txtAddress1.ColumnName = null;
            this.txtAddress1.ControlInGrid = false;
            this.txtAddress1.DoNotClearListViewItems = false;
            this.txtAddress1.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtAddress1.HideSelection = true;
            this.txtAddress1.IsAllowNegativeValue = false;
            this.txtAddress1.IsBooleanValue = false;
            this.txtAddress1.IsDate = false;
            this.txtAddress1.IsDeal = false;
            this.txtAddress1.IsDrCr = false;
            this.txtAddress1.IsEmailField = false;
            this.txtAddress1.IsExpDate = false;
            this.txtAddress1.IsFirstObject = false;
            this.txtAddress1.IsNotValidateFinancialYear = false;
            this.txtAddress1.IsNumericOnlyField = false;
            this.txtAddress1.IsSpecialCharsNotAllowed = false;
            this.txtAddress1.IsURLField = false;
            this.txtAddress1.IsValidControl = false;
            this.txtAddress1.KeepListVisible = false;
            this.txtAddress1.Label = "Address 1";
            this.txtAddress1.ListDataHeaders = null;
            this.txtAddress1.ListDataIdField = null;
            this.txtAddress1.ListDataRows = null;
            this.txtAddress1.ListviewControl = null;
            this.txtAddress1.ListviewControlHeight = 0;
            this.txtAddress1.ListviewControlWidth = 0;
            this.txtAddress1.ListviewOnFocus = false;
            this.txtAddress1.Location = new System.Drawing.Point(13, 37);
            this.txtAddress1.MaxLength = 32767;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.NextFocusControl = null;
            this.txtAddress1.NoProperCasing = false;
            this.txtAddress1.ParentGrid = null;
            this.txtAddress1.PasswordChar = '\0';
            this.txtAddress1.PutCursorToEndOnfocus = false;
            this.txtAddress1.ReadOnly = false;
            this.txtAddress1.RequiredField = true;
            this.txtAddress1.SearchByCode = false;
            this.txtAddress1.SearchCode = null;
            this.txtAddress1.SelectedId = null;
            this.txtAddress1.SelectionLength = 0;
            this.txtAddress1.SelectionStart = 0;
            this.txtAddress1.ShowLabel = true;
            this.txtAddress1.ShowListviewActualSize = false;
            this.txtAddress1.Size = new System.Drawing.Size(449, 18);
            this.txtAddress1.StopEnterKey = false;
            this.txtAddress1.SupressValidation = false;
            this.txtAddress1.TabIndex = 2;
            this.txtAddress1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAddress1.TextBoxBoolean = false;
            this.txtAddress1.TextBoxDate = null;
            this.txtAddress1.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAddress1.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtAddress1.TextBoxExpDateFormat = null;
            this.txtAddress1.ToolTipOnFocus = null;
            this.txtAddress1.ValidValue = null;
            this.txtAddress1.WordWrap = true;
            // 
            // txtAddress2
            // 
            this.txtAddress2.AddEndOfList = false;
            this.txtAddress2.ColumnIndex = 0;
            this.txtAddress2.ColumnName = null;
            this.txtAddress2.ControlInGrid = false;
            this.txtAddress2.DoNotClearListViewItems = false;
            this.txtAddress2.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtAddress2.HideSelection = true;
            this.txtAddress2.IsAllowNegativeValue = false;
            this.txtAddress2.IsBooleanValue = false;
            this.txtAddress2.IsDate = false;
            this.txtAddress2.IsDeal = false;
            this.txtAddress2.IsDrCr = false;
            this.txtAddress2.IsEmailField = false;
            this.txtAddress2.IsExpDate = false;
            this.txtAddress2.IsFirstObject = false;
            this.txtAddress2.IsNotValidateFinancialYear = false;
            this.txtAddress2.IsNumericOnlyField = false;
            this.txtAddress2.IsSpecialCharsNotAllowed = false;
            this.txtAddress2.IsURLField = false;
            this.txtAddress2.IsValidControl = false;
            this.txtAddress2.KeepListVisible = false;
            this.txtAddress2.Label = "Address 2";
            this.txtAddress2.ListDataHeaders = null;
            this.txtAddress2.ListDataIdField = null;
            this.txtAddress2.ListDataRows = null;
            this.txtAddress2.ListviewControl = null;
            this.txtAddress2.ListviewControlHeight = 0;
            this.txtAddress2.ListviewControlWidth = 0;
            this.txtAddress2.ListviewOnFocus = false;
            this.txtAddress2.Location = new System.Drawing.Point(13, 61);
            this.txtAddress2.MaxLength = 32767;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.NextFocusControl = null;
            this.txtAddress2.NoProperCasing = false;
            this.txtAddress2.ParentGrid = null;
            this.txtAddress2.PasswordChar = '\0';
            this.txtAddress2.PutCursorToEndOnfocus = false;
            this.txtAddress2.ReadOnly = false;
            this.txtAddress2.RequiredField = false;
            this.txtAddress2.SearchByCode = false;
            this.txtAddress2.SearchCode = null;
            this.txtAddress2.SelectedId = null;
            this.txtAddress2.SelectionLength = 0;
            this.txtAddress2.SelectionStart = 0;
            this.txtAddress2.ShowLabel = true;
            this.txtAddress2.ShowListviewActualSize = false;
            this.txtAddress2.Size = new System.Drawing.Size(449, 18);
            this.txtAddress2.StopEnterKey = false;
            this.txtAddress2.SupressValidation = false;
            this.txtAddress2.TabIndex = 3;
            this.txtAddress2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAddress2.TextBoxBoolean = false;
            this.txtAddress2.TextBoxDate = null;
            this.txtAddress2.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAddress2.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtAddress2.TextBoxExpDateFormat = null;
            this.txtAddress2.ToolTipOnFocus = null;
            this.txtAddress2.ValidValue = null;
            this.txtAddress2.WordWrap = true;
            // 
            // txtCity
            // 
            this.txtCity.AddEndOfList = false;
            this.txtCity.ColumnIndex = 0;
            this.txtCity.ColumnName = null;
            this.txtCity.ControlInGrid = false;
            this.txtCity.DoNotClearListViewItems = false;
            this.txtCity.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtCity.HideSelection = true;
            this.txtCity.IsAllowNegativeValue = false;
            this.txtCity.IsBooleanValue = false;
            this.txtCity.IsDate = false;
            this.txtCity.IsDeal = false;
            this.txtCity.IsDrCr = false;
            this.txtCity.IsEmailField = false;
            this.txtCity.IsExpDate = false;
            this.txtCity.IsFirstObject = false;
            this.txtCity.IsNotValidateFinancialYear = false;
            this.txtCity.IsNumericOnlyField = false;
            this.txtCity.IsSpecialCharsNotAllowed = false;
            this.txtCity.IsURLField = false;
            this.txtCity.IsValidControl = false;
            this.txtCity.KeepListVisible = false;
            this.txtCity.Label = "City";
            this.txtCity.ListDataHeaders = null;
            this.txtCity.ListDataIdField = null;
            this.txtCity.ListDataRows = null;
            this.txtCity.ListviewControl = null;
            this.txtCity.ListviewControlHeight = 0;
            this.txtCity.ListviewControlWidth = 0;
            this.txtCity.ListviewOnFocus = false;
            this.txtCity.Location = new System.Drawing.Point(13, 85);
            this.txtCity.MaxLength = 32767;
            this.txtCity.Name = "txtCity";
            this.txtCity.NextFocusControl = null;
            this.txtCity.NoProperCasing = false;
            this.txtCity.ParentGrid = null;
            this.txtCity.PasswordChar = '\0';
            this.txtCity.PutCursorToEndOnfocus = false;
            this.txtCity.ReadOnly = false;
            this.txtCity.RequiredField = false;
            this.txtCity.SearchByCode = false;
            this.txtCity.SearchCode = null;
            this.txtCity.SelectedId = null;
            this.txtCity.SelectionLength = 0;
            this.txtCity.SelectionStart = 0;
            this.txtCity.ShowLabel = true;
            this.txtCity.ShowListviewActualSize = false;
            this.txtCity.Size = new System.Drawing.Size(449, 18);
            this.txtCity.StopEnterKey = false;
            this.txtCity.SupressValidation = false;
            this.txtCity.TabIndex = 4;
            this.txtCity.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCity.TextBoxBoolean = false;
            this.txtCity.TextBoxDate = null;
            this.txtCity.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCity.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtCity.TextBoxExpDateFormat = null;
            this.txtCity.ToolTipOnFocus = null;
            this.txtCity.ValidValue = null;
            this.txtCity.WordWrap = true;
            // 
            // txtState
            // 
            this.txtState.AddEndOfList = false;
            this.txtState.ColumnIndex = 0;
            this.txtState.ColumnName = null;
            this.txtState.ControlInGrid = false;
            this.txtState.DoNotClearListViewItems = false;
            this.txtState.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtState.HideSelection = true;
            this.txtState.IsAllowNegativeValue = false;
            this.txtState.IsBooleanValue = false;
            this.txtState.IsDate = false;
            this.txtState.IsDeal = false;
            this.txtState.IsDrCr = false;
            this.txtState.IsEmailField = false;
            this.txtState.IsExpDate = false;
            this.txtState.IsFirstObject = false;
            this.txtState.IsNotValidateFinancialYear = false;
            this.txtState.IsNumericOnlyField = false;
            this.txtState.IsSpecialCharsNotAllowed = false;
            this.txtState.IsURLField = false;
            this.txtState.IsValidControl = false;
            this.txtState.KeepListVisible = false;
            this.txtState.Label = "State";
            this.txtState.ListDataHeaders = null;
            this.txtState.ListDataIdField = null;
            this.txtState.ListDataRows = null;
            this.txtState.ListviewControl = null;
            this.txtState.ListviewControlHeight = 0;
            this.txtState.ListviewControlWidth = 0;
            this.txtState.ListviewOnFocus = false;
            this.txtState.Location = new System.Drawing.Point(13, 109);
            this.txtState.MaxLength = 32767;
            this.txtState.Name = "txtState";
            this.txtState.NextFocusControl = null;
            this.txtState.NoProperCasing = false;
            this.txtState.ParentGrid = null;
            this.txtState.PasswordChar = '\0';
            this.txtState.PutCursorToEndOnfocus = false;
            this.txtState.ReadOnly = false;
            this.txtState.RequiredField = false;
            this.txtState.SearchByCode = false;
            this.txtState.SearchCode = null;
            this.txtState.SelectedId = null;
            this.txtState.SelectionLength = 0;
            this.txtState.SelectionStart = 0;
            this.txtState.ShowLabel = true;
            this.txtState.ShowListviewActualSize = false;
            this.txtState.Size = new System.Drawing.Size(449, 18);
            this.txtState.StopEnterKey = false;
            this.txtState.SupressValidation = false;
            this.txtState.TabIndex = 5;
            this.txtState.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtState.TextBoxBoolean = false;
            this.txtState.TextBoxDate = null;
            this.txtState.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtState.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtState.TextBoxExpDateFormat = null;
            this.txtState.ToolTipOnFocus = null;
            this.txtState.ValidValue = null;
            this.txtState.WordWrap = true;
            // 
            // txtContactNumber
            // 
            this.txtContactNumber.AddEndOfList = false;
            this.txtContactNumber.ColumnIndex = 0;
            this.txtContactNumber.ColumnName = null;
            this.txtContactNumber.ControlInGrid = false;
            this.txtContactNumber.DoNotClearListViewItems = false;
            this.txtContactNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtContactNumber.HideSelection = true;
            this.txtContactNumber.IsAllowNegativeValue = false;
            this.txtContactNumber.IsBooleanValue = false;
            this.txtContactNumber.IsDate = false;
            this.txtContactNumber.IsDeal = false;
            this.txtContactNumber.IsDrCr = false;
            this.txtContactNumber.IsEmailField = false;
            this.txtContactNumber.IsExpDate = false;
            this.txtContactNumber.IsFirstObject = false;
            this.txtContactNumber.IsNotValidateFinancialYear = false;
            this.txtContactNumber.IsNumericOnlyField = false;
            this.txtContactNumber.IsSpecialCharsNotAllowed = false;
            this.txtContactNumber.IsURLField = false;
            this.txtContactNumber.IsValidControl = false;
            this.txtContactNumber.KeepListVisible = false;
            this.txtContactNumber.Label = "Contact#";
            this.txtContactNumber.ListDataHeaders = null;
            this.txtContactNumber.ListDataIdField = null;
            this.txtContactNumber.ListDataRows = null;
            this.txtContactNumber.ListviewControl = null;
            this.txtContactNumber.ListviewControlHeight = 0;
            this.txtContactNumber.ListviewControlWidth = 0;
            this.txtContactNumber.ListviewOnFocus = false;
            this.txtContactNumber.Location = new System.Drawing.Point(13, 133);
            this.txtContactNumber.MaxLength = 32767;
            this.txtContactNumber.Name = "txtContactNumber";
            this.txtContactNumber.NextFocusControl = null;
            this.txtContactNumber.NoProperCasing = false;
            this.txtContactNumber.ParentGrid = null;
            this.txtContactNumber.PasswordChar = '\0';
            this.txtContactNumber.PutCursorToEndOnfocus = false;
            this.txtContactNumber.ReadOnly = false;
            this.txtContactNumber.RequiredField = false;
            this.txtContactNumber.SearchByCode = false;
            this.txtContactNumber.SearchCode = null;
            this.txtContactNumber.SelectedId = null;
            this.txtContactNumber.SelectionLength = 0;
            this.txtContactNumber.SelectionStart = 0;
            this.txtContactNumber.ShowLabel = true;
            this.txtContactNumber.ShowListviewActualSize = false;
            this.txtContactNumber.Size = new System.Drawing.Size(449, 18);
            this.txtContactNumber.StopEnterKey = false;
            this.txtContactNumber.SupressValidation = false;
            this.txtContactNumber.TabIndex = 6;
            this.txtContactNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtContactNumber.TextBoxBoolean = false;
            this.txtContactNumber.TextBoxDate = null;
            this.txtContactNumber.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtContactNumber.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtContactNumber.TextBoxExpDateFormat = null;
            this.txtContactNumber.ToolTipOnFocus = null;
            this.txtContactNumber.ValidValue = null;
            this.txtContactNumber.WordWrap = true;
            // 
            // txtEmail
            // 
            this.txtEmail.AddEndOfList = false;
            this.txtEmail.ColumnIndex = 0;
            this.txtEmail.ColumnName = null;
            this.txtEmail.ControlInGrid = false;
            this.txtEmail.DoNotClearListViewItems = false;
            this.txtEmail.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtEmail.HideSelection = true;
            this.txtEmail.IsAllowNegativeValue = false;
            this.txtEmail.IsBooleanValue = false;
            this.txtEmail.IsDate = false;
            this.txtEmail.IsDeal = false;
            this.txtEmail.IsDrCr = false;
            this.txtEmail.IsEmailField = true;
            this.txtEmail.IsExpDate = false;
            this.txtEmail.IsFirstObject = false;
            this.txtEmail.IsNotValidateFinancialYear = false;
            this.txtEmail.IsNumericOnlyField = false;
            this.txtEmail.IsSpecialCharsNotAllowed = false;
            this.txtEmail.IsURLField = false;
            this.txtEmail.IsValidControl = false;
            this.txtEmail.KeepListVisible = false;
            this.txtEmail.Label = "Email Id";
            this.txtEmail.ListDataHeaders = null;
            this.txtEmail.ListDataIdField = null;
            this.txtEmail.ListDataRows = null;
            this.txtEmail.ListviewControl = null;
            this.txtEmail.ListviewControlHeight = 0;
            this.txtEmail.ListviewControlWidth = 0;
            this.txtEmail.ListviewOnFocus = false;
            this.txtEmail.Location = new System.Drawing.Point(13, 157);
            this.txtEmail.MaxLength = 32767;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.NextFocusControl = null;
            this.txtEmail.NoProperCasing = false;
            this.txtEmail.ParentGrid = null;
            this.txtEmail.PasswordChar = '\0';
            this.txtEmail.PutCursorToEndOnfocus = false;
            this.txtEmail.ReadOnly = false;
            this.txtEmail.RequiredField = false;
            this.txtEmail.SearchByCode = false;
            this.txtEmail.SearchCode = null;
            this.txtEmail.SelectedId = null;
            this.txtEmail.SelectionLength = 0;
            this.txtEmail.SelectionStart = 0;
            this.txtEmail.ShowLabel = true;
            this.txtEmail.ShowListviewActualSize = false;
            this.txtEmail.Size = new System.Drawing.Size(449, 18);
            this.txtEmail.StopEnterKey = false;
            this.txtEmail.SupressValidation = false;
            this.txtEmail.TabIndex = 7;
            this.txtEmail.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtEmail.TextBoxBoolean = false;
            this.txtEmail.TextBoxDate = null;
            this.txtEmail.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtEmail.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtEmail.TextBoxExpDateFormat = null;
            this.txtEmail.ToolTipOnFocus = null;
            this.txtEmail.ValidValue = null;
            this.txtEmail.WordWrap = true;
            // 
            // saveButton1
            // 
            this.saveButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.saveButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveButton1.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.saveButton1.Image = ((System.Drawing.Image)(resources.GetObject("saveButton1.Image")));
            this.saveButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveButton1.Location = new System.Drawing.Point(419, 15);
            this.saveButton1.Name = "saveButton1";
            this.saveButton1.Size = new System.Drawing.Size(97, 35);
            this.saveButton1.TabIndex = 10;
            this.saveButton1.Text = "&Save";
            this.saveButton1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.saveButton1.UseVisualStyleBackColor = true;
            this.saveButton1.Click += new System.EventHandler(this.saveButton1_Click);
            // 
            // txtNarration
            // 
            this.txtNarration.AddEndOfList = false;
            this.txtNarration.ColumnIndex = 0;
            this.txtNarration.ColumnName = null;
            this.txtNarration.ControlInGrid = false;
            this.txtNarration.DoNotClearListViewItems = false;
            this.txtNarration.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtNarration.HideSelection = true;
            this.txtNarration.IsAllowNegativeValue = false;
            this.txtNarration.IsBooleanValue = false;
            this.txtNarration.IsDate = false;
            this.txtNarration.IsDeal = false;
            this.txtNarration.IsDrCr = false;
            this.txtNarration.IsEmailField = false;
            this.txtNarration.IsExpDate = false;
            this.txtNarration.IsFirstObject = false;
            this.txtNarration.IsNotValidateFinancialYear = false;
            this.txtNarration.IsNumericOnlyField = false;
            this.txtNarration.IsSpecialCharsNotAllowed = false;
            this.txtNarration.IsURLField = false;
            this.txtNarration.IsValidControl = false;
            this.txtNarration.KeepListVisible = false;
            this.txtNarration.Label = "Remark";
            this.txtNarration.ListDataHeaders = null;
            this.txtNarration.ListDataIdField = null;
            this.txtNarration.ListDataRows = null;
            this.txtNarration.ListviewControl = null;
            this.txtNarration.ListviewControlHeight = 0;
            this.txtNarration.ListviewControlWidth = 0;
            this.txtNarration.ListviewOnFocus = false;
            this.txtNarration.Location = new System.Drawing.Point(13, 181);
            this.txtNarration.MaxLength = 32767;
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.NextFocusControl = null;
            this.txtNarration.NoProperCasing = false;
            this.txtNarration.ParentGrid = null;
            this.txtNarration.PasswordChar = '\0';
            this.txtNarration.PutCursorToEndOnfocus = false;
            this.txtNarration.ReadOnly = false;
            this.txtNarration.RequiredField = false;
            this.txtNarration.SearchByCode = false;
            this.txtNarration.SearchCode = null;
            this.txtNarration.SelectedId = null;
            this.txtNarration.SelectionLength = 0;
            this.txtNarration.SelectionStart = 0;
            this.txtNarration.ShowLabel = true;
            this.txtNarration.ShowListviewActualSize = false;
            this.txtNarration.Size = new System.Drawing.Size(449, 18);
            this.txtNarration.StopEnterKey = false;
            this.txtNarration.SupressValidation = false;
            this.txtNarration.TabIndex = 8;
            this.txtNarration.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNarration.TextBoxBoolean = false;
            this.txtNarration.TextBoxDate = null;
            this.txtNarration.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNarration.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtNarration.TextBoxExpDateFormat = null;
            this.txtNarration.ToolTipOnFocus = null;
            this.txtNarration.ValidValue = null;
            this.txtNarration.WordWrap = true;
            // 
            // txtIsActive
            // 
            this.txtIsActive.AddEndOfList = false;
            this.txtIsActive.ColumnIndex = 0;
            this.txtIsActive.ColumnName = null;
            this.txtIsActive.ControlInGrid = false;
            this.txtIsActive.DoNotClearListViewItems = false;
            this.txtIsActive.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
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
            this.txtIsActive.Label = "Is Active (Y/N)";
            this.txtIsActive.ListDataHeaders = null;
            this.txtIsActive.ListDataIdField = null;
            this.txtIsActive.ListDataRows = null;
            this.txtIsActive.ListviewControl = null;
            this.txtIsActive.ListviewControlHeight = 0;
            this.txtIsActive.ListviewControlWidth = 0;
            this.txtIsActive.ListviewOnFocus = false;
            this.txtIsActive.Location = new System.Drawing.Point(13, 205);
            this.txtIsActive.MaxLength = 32767;
            this.txtIsActive.Name = "txtIsActive";
            this.txtIsActive.NextFocusControl = null;
            this.txtIsActive.NoProperCasing = false;
            this.txtIsActive.ParentGrid = null;
            this.txtIsActive.PasswordChar = '\0';
            this.txtIsActive.PutCursorToEndOnfocus = false;
            this.txtIsActive.ReadOnly = false;
            this.txtIsActive.RequiredField = true;
            this.txtIsActive.SearchByCode = false;
            this.txtIsActive.SearchCode = null;
            this.txtIsActive.SelectedId = null;
            this.txtIsActive.SelectionLength = 0;
            this.txtIsActive.SelectionStart = 0;
            this.txtIsActive.ShowLabel = true;
            this.txtIsActive.ShowListviewActualSize = false;
            this.txtIsActive.Size = new System.Drawing.Size(263, 18);
            this.txtIsActive.StopEnterKey = false;
            this.txtIsActive.SupressValidation = false;
            this.txtIsActive.TabIndex = 9;
            this.txtIsActive.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtIsActive.TextBoxBoolean = false;
            this.txtIsActive.TextBoxDate = null;
            this.txtIsActive.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtIsActive.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtIsActive.TextBoxExpDateFormat = null;
            this.txtIsActive.ToolTipOnFocus = null;
            this.txtIsActive.ValidValue = null;
            this.txtIsActive.WordWrap = true;
            // 
            // closeButton1
            // 
            this.closeButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.closeButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton1.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.closeButton1.Image = ((System.Drawing.Image)(resources.GetObject("closeButton1.Image")));
            this.closeButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.closeButton1.Location = new System.Drawing.Point(540, 15);
            this.closeButton1.Name = "closeButton1";
            this.closeButton1.Size = new System.Drawing.Size(97, 35);
            this.closeButton1.TabIndex = 11;
            this.closeButton1.Text = "&Close";
            this.closeButton1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.closeButton1.UseVisualStyleBackColor = true;
            this.closeButton1.Click += new System.EventHandler(this.closeButton1_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.gistListViewDebtorsCreditors);
            this.pnlMain.Controls.Add(this.txtPersonName);
            this.pnlMain.Controls.Add(this.txtAddress1);
            this.pnlMain.Controls.Add(this.txtIsActive);
            this.pnlMain.Controls.Add(this.txtAddress2);
            this.pnlMain.Controls.Add(this.txtNarration);
            this.pnlMain.Controls.Add(this.txtCity);
            this.pnlMain.Controls.Add(this.txtState);
            this.pnlMain.Controls.Add(this.txtEmail);
            this.pnlMain.Controls.Add(this.txtContactNumber);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1115, 416);
            this.pnlMain.TabIndex = 0;
            // 
            // gistListViewDebtorsCreditors
            // 
            this.gistListViewDebtorsCreditors.BackColor = System.Drawing.SystemColors.Window;
            this.gistListViewDebtorsCreditors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gistListViewDebtorsCreditors.CheckBoxes = true;
            this.gistListViewDebtorsCreditors.Dock = System.Windows.Forms.DockStyle.Right;
            this.gistListViewDebtorsCreditors.DontHighlightList = false;
            this.gistListViewDebtorsCreditors.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.gistListViewDebtorsCreditors.ForeColor = System.Drawing.Color.Black;
            this.gistListViewDebtorsCreditors.FullRowSelect = true;
            this.gistListViewDebtorsCreditors.HideSelection = false;
            this.gistListViewDebtorsCreditors.LabelWrap = false;
            this.gistListViewDebtorsCreditors.Location = new System.Drawing.Point(593, 0);
            this.gistListViewDebtorsCreditors.MultiSelect = false;
            this.gistListViewDebtorsCreditors.Name = "gistListViewDebtorsCreditors";
            this.gistListViewDebtorsCreditors.Size = new System.Drawing.Size(522, 416);
            this.gistListViewDebtorsCreditors.TabIndex = 10;
            this.gistListViewDebtorsCreditors.UseCompatibleStateImageBehavior = false;
            this.gistListViewDebtorsCreditors.View = System.Windows.Forms.View.Details;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.saveButton1);
            this.pnlBottom.Controls.Add(this.closeButton1);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 416);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1115, 59);
            this.pnlBottom.TabIndex = 1;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // ctlSalesMan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlBottom);
            this.Name = "ctlSalesMan";
            this.Size = new System.Drawing.Size(1115, 475);
            this.Enter += new System.EventHandler(this.ctlSalesMan_Enter);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion // --------------------------------------------------------------- Component Designer generated code

        private RenneLia.CustomControls.ctlGistTextBox txtPersonName;
        private RenneLia.CustomControls.ctlGistTextBox txtAddress1;
        private RenneLia.CustomControls.ctlGistTextBox txtAddress2;
        private RenneLia.CustomControls.ctlGistTextBox txtCity;
        private RenneLia.CustomControls.ctlGistTextBox txtState;
        private RenneLia.CustomControls.ctlGistTextBox txtContactNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtEmail;
        private RenneLia.CustomControls.SaveButton saveButton1;
        private RenneLia.CustomControls.ctlGistTextBox txtNarration;
        private RenneLia.CustomControls.ctlGistTextBox txtIsActive;
        private RenneLia.CustomControls.CloseButton closeButton1;
        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.NormalPanel pnlBottom;
        private RenneLia.CustomControls.GistListView gistListViewDebtorsCreditors;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;


    }
}
