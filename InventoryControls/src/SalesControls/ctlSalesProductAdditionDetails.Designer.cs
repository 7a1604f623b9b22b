namespace InventoryControls.SalesControls
{
    partial class ctlSalesProductAdditionDetails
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSalesProductAdditionDetails));
            this.normalPanelMain = new RenneLia.CustomControls.NormalPanel();
            this.pnlSalesMan = new RenneLia.CustomControls.NormalPanel();
            this.txtSalesMan = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlExcise = new RenneLia.CustomControls.NormalPanel();
            this.txtPurLineItemId = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtCess2 = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtCess1 = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtExcise = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlDiscount = new RenneLia.CustomControls.NormalPanel();
            this.txtDiscount3 = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDiscount2 = new RenneLia.CustomControls.ctlGistTextBox();
            this.ctlBulkEntry1 = new InventoryControls.BatchControls.ctlSubBatchEntry();
            this.normalPanelBottom = new RenneLia.CustomControls.NormalPanel();
            this.hintLabel2 = new RenneLia.CustomControls.HintLabel();
            this.btnDone = new RenneLia.CustomControls.SaveButton();
            this.normalPanelMain.SuspendLayout();
            this.pnlSalesMan.SuspendLayout();
            this.pnlExcise.SuspendLayout();
            this.pnlDiscount.SuspendLayout();
            this.normalPanelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Dock = System.Windows.Forms.DockStyle.None;
            this.ListViewCtl.Location = new System.Drawing.Point(633, 139);
            this.ListViewCtl.Size = new System.Drawing.Size(70, 167);
            this.ListViewCtl.TabIndex = 2;
            // 
            // normalPanelMain
            // 
            this.normalPanelMain.Controls.Add(this.pnlSalesMan);
            this.normalPanelMain.Controls.Add(this.pnlExcise);
            this.normalPanelMain.Controls.Add(this.pnlDiscount);
            this.normalPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanelMain.Location = new System.Drawing.Point(0, 0);
            this.normalPanelMain.Name = "normalPanelMain";
            this.normalPanelMain.Size = new System.Drawing.Size(679, 307);
            this.normalPanelMain.TabIndex = 0;
            // 
            // pnlSalesMan
            // 
            this.pnlSalesMan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSalesMan.Controls.Add(this.txtSalesMan);
            this.pnlSalesMan.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSalesMan.Location = new System.Drawing.Point(0, 142);
            this.pnlSalesMan.Name = "pnlSalesMan";
            this.pnlSalesMan.Size = new System.Drawing.Size(679, 27);
            this.pnlSalesMan.TabIndex = 3;
            // 
            // txtSalesMan
            // 
            this.txtSalesMan.AddEndOfList = false;
            this.txtSalesMan.ColumnIndex = 0;
            this.txtSalesMan.ColumnName = null;
            this.txtSalesMan.ControlInGrid = false;
            this.txtSalesMan.DoNotClearListViewItems = false;
            this.txtSalesMan.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.SalesMan;
            this.txtSalesMan.HideSelection = true;
            this.txtSalesMan.IsAllowNegativeValue = false;
            this.txtSalesMan.IsBooleanValue = false;
            this.txtSalesMan.IsDate = false;
            this.txtSalesMan.IsDeal = false;
            this.txtSalesMan.IsDrCr = false;
            this.txtSalesMan.IsEmailField = false;
            this.txtSalesMan.IsExpDate = false;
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
            this.txtSalesMan.Location = new System.Drawing.Point(3, 3);
            this.txtSalesMan.MaxLength = 32767;
            this.txtSalesMan.Name = "txtSalesMan";
            this.txtSalesMan.NextFocusControl = null;
            this.txtSalesMan.NoProperCasing = false;
            this.txtSalesMan.ParentGrid = null;
            this.txtSalesMan.PasswordChar = '\0';
            this.txtSalesMan.RequiredField = true;
            this.txtSalesMan.SearchByCode = false;
            this.txtSalesMan.SearchCode = null;
            this.txtSalesMan.SelectedId = null;
            this.txtSalesMan.SelectionLength = 0;
            this.txtSalesMan.SelectionStart = 0;
            this.txtSalesMan.ShowLabel = true;
            this.txtSalesMan.ShowListviewActualSize = false;
            this.txtSalesMan.Size = new System.Drawing.Size(340, 18);
            this.txtSalesMan.StopEnterKey = false;
            this.txtSalesMan.SupressValidation = false;
            this.txtSalesMan.TabIndex = 7;
            this.txtSalesMan.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSalesMan.TextBoxBoolean = false;
            this.txtSalesMan.TextBoxDate = null;
            this.txtSalesMan.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSalesMan.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtSalesMan.TextBoxExpDateFormat = null;
            this.txtSalesMan.ToolTipOnFocus = null;
            this.txtSalesMan.ValidValue = null;
            this.txtSalesMan.WordWrap = true;
            // 
            // pnlExcise
            // 
            this.pnlExcise.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlExcise.Controls.Add(this.txtPurLineItemId);
            this.pnlExcise.Controls.Add(this.txtCess2);
            this.pnlExcise.Controls.Add(this.txtCess1);
            this.pnlExcise.Controls.Add(this.txtExcise);
            this.pnlExcise.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExcise.Location = new System.Drawing.Point(0, 49);
            this.pnlExcise.Name = "pnlExcise";
            this.pnlExcise.Size = new System.Drawing.Size(679, 93);
            this.pnlExcise.TabIndex = 2;
            // 
            // txtPurLineItemId
            // 
            this.txtPurLineItemId.AddEndOfList = false;
            this.txtPurLineItemId.ColumnIndex = 0;
            this.txtPurLineItemId.ColumnName = null;
            this.txtPurLineItemId.ControlInGrid = false;
            this.txtPurLineItemId.DoNotClearListViewItems = false;
            this.txtPurLineItemId.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Inventory;
            this.txtPurLineItemId.HideSelection = true;
            this.txtPurLineItemId.IsAllowNegativeValue = false;
            this.txtPurLineItemId.IsBooleanValue = false;
            this.txtPurLineItemId.IsDate = false;
            this.txtPurLineItemId.IsDeal = false;
            this.txtPurLineItemId.IsDrCr = false;
            this.txtPurLineItemId.IsEmailField = false;
            this.txtPurLineItemId.IsExpDate = false;
            this.txtPurLineItemId.IsNotValidateFinancialYear = false;
            this.txtPurLineItemId.IsNumericOnlyField = false;
            this.txtPurLineItemId.IsSpecialCharsNotAllowed = false;
            this.txtPurLineItemId.IsURLField = false;
            this.txtPurLineItemId.IsValidControl = false;
            this.txtPurLineItemId.KeepListVisible = false;
            this.txtPurLineItemId.Label = "Select Purchase Invoice";
            this.txtPurLineItemId.ListDataHeaders = null;
            this.txtPurLineItemId.ListDataIdField = null;
            this.txtPurLineItemId.ListDataRows = null;
            this.txtPurLineItemId.ListviewControl = null;
            this.txtPurLineItemId.ListviewControlHeight = 0;
            this.txtPurLineItemId.ListviewControlWidth = 0;
            this.txtPurLineItemId.ListviewOnFocus = false;
            this.txtPurLineItemId.Location = new System.Drawing.Point(2, 68);
            this.txtPurLineItemId.MaxLength = 32767;
            this.txtPurLineItemId.Name = "txtPurLineItemId";
            this.txtPurLineItemId.NextFocusControl = null;
            this.txtPurLineItemId.NoProperCasing = false;
            this.txtPurLineItemId.ParentGrid = null;
            this.txtPurLineItemId.PasswordChar = '\0';
            this.txtPurLineItemId.RequiredField = false;
            this.txtPurLineItemId.SearchByCode = false;
            this.txtPurLineItemId.SearchCode = null;
            this.txtPurLineItemId.SelectedId = null;
            this.txtPurLineItemId.SelectionLength = 0;
            this.txtPurLineItemId.SelectionStart = 0;
            this.txtPurLineItemId.ShowLabel = true;
            this.txtPurLineItemId.ShowListviewActualSize = false;
            this.txtPurLineItemId.Size = new System.Drawing.Size(340, 18);
            this.txtPurLineItemId.StopEnterKey = false;
            this.txtPurLineItemId.SupressValidation = false;
            this.txtPurLineItemId.TabIndex = 7;
            this.txtPurLineItemId.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPurLineItemId.TextBoxBoolean = false;
            this.txtPurLineItemId.TextBoxDate = null;
            this.txtPurLineItemId.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPurLineItemId.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtPurLineItemId.TextBoxExpDateFormat = null;
            this.txtPurLineItemId.ToolTipOnFocus = null;
            this.txtPurLineItemId.ValidValue = null;
            this.txtPurLineItemId.WordWrap = true;
            // 
            // txtCess2
            // 
            this.txtCess2.AddEndOfList = false;
            this.txtCess2.ColumnIndex = 0;
            this.txtCess2.ColumnName = null;
            this.txtCess2.ControlInGrid = false;
            this.txtCess2.DoNotClearListViewItems = false;
            this.txtCess2.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Inventory;
            this.txtCess2.HideSelection = true;
            this.txtCess2.IsAllowNegativeValue = false;
            this.txtCess2.IsBooleanValue = false;
            this.txtCess2.IsDate = false;
            this.txtCess2.IsDeal = false;
            this.txtCess2.IsDrCr = false;
            this.txtCess2.IsEmailField = false;
            this.txtCess2.IsExpDate = false;
            this.txtCess2.IsNotValidateFinancialYear = false;
            this.txtCess2.IsNumericOnlyField = true;
            this.txtCess2.IsSpecialCharsNotAllowed = false;
            this.txtCess2.IsURLField = false;
            this.txtCess2.IsValidControl = false;
            this.txtCess2.KeepListVisible = false;
            this.txtCess2.Label = "Cess % (2)";
            this.txtCess2.ListDataHeaders = null;
            this.txtCess2.ListDataIdField = null;
            this.txtCess2.ListDataRows = null;
            this.txtCess2.ListviewControl = null;
            this.txtCess2.ListviewControlHeight = 0;
            this.txtCess2.ListviewControlWidth = 0;
            this.txtCess2.ListviewOnFocus = false;
            this.txtCess2.Location = new System.Drawing.Point(3, 47);
            this.txtCess2.MaxLength = 14;
            this.txtCess2.Name = "txtCess2";
            this.txtCess2.NextFocusControl = null;
            this.txtCess2.NoProperCasing = false;
            this.txtCess2.ParentGrid = null;
            this.txtCess2.PasswordChar = '\0';
            this.txtCess2.RequiredField = false;
            this.txtCess2.SearchByCode = false;
            this.txtCess2.SearchCode = null;
            this.txtCess2.SelectedId = null;
            this.txtCess2.SelectionLength = 0;
            this.txtCess2.SelectionStart = 0;
            this.txtCess2.ShowLabel = true;
            this.txtCess2.ShowListviewActualSize = false;
            this.txtCess2.Size = new System.Drawing.Size(252, 19);
            this.txtCess2.StopEnterKey = false;
            this.txtCess2.SupressValidation = false;
            this.txtCess2.TabIndex = 6;
            this.txtCess2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCess2.TextBoxBoolean = false;
            this.txtCess2.TextBoxDate = null;
            this.txtCess2.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCess2.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtCess2.TextBoxExpDateFormat = null;
            this.txtCess2.ToolTipOnFocus = null;
            this.txtCess2.ValidValue = null;
            this.txtCess2.WordWrap = true;
            // 
            // txtCess1
            // 
            this.txtCess1.AddEndOfList = false;
            this.txtCess1.ColumnIndex = 0;
            this.txtCess1.ColumnName = null;
            this.txtCess1.ControlInGrid = false;
            this.txtCess1.DoNotClearListViewItems = false;
            this.txtCess1.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Inventory;
            this.txtCess1.HideSelection = true;
            this.txtCess1.IsAllowNegativeValue = false;
            this.txtCess1.IsBooleanValue = false;
            this.txtCess1.IsDate = false;
            this.txtCess1.IsDeal = false;
            this.txtCess1.IsDrCr = false;
            this.txtCess1.IsEmailField = false;
            this.txtCess1.IsExpDate = false;
            this.txtCess1.IsNotValidateFinancialYear = false;
            this.txtCess1.IsNumericOnlyField = true;
            this.txtCess1.IsSpecialCharsNotAllowed = false;
            this.txtCess1.IsURLField = false;
            this.txtCess1.IsValidControl = false;
            this.txtCess1.KeepListVisible = false;
            this.txtCess1.Label = "Cess % (1)";
            this.txtCess1.ListDataHeaders = null;
            this.txtCess1.ListDataIdField = null;
            this.txtCess1.ListDataRows = null;
            this.txtCess1.ListviewControl = null;
            this.txtCess1.ListviewControlHeight = 0;
            this.txtCess1.ListviewControlWidth = 0;
            this.txtCess1.ListviewOnFocus = false;
            this.txtCess1.Location = new System.Drawing.Point(3, 26);
            this.txtCess1.MaxLength = 14;
            this.txtCess1.Name = "txtCess1";
            this.txtCess1.NextFocusControl = null;
            this.txtCess1.NoProperCasing = false;
            this.txtCess1.ParentGrid = null;
            this.txtCess1.PasswordChar = '\0';
            this.txtCess1.RequiredField = false;
            this.txtCess1.SearchByCode = false;
            this.txtCess1.SearchCode = null;
            this.txtCess1.SelectedId = null;
            this.txtCess1.SelectionLength = 0;
            this.txtCess1.SelectionStart = 0;
            this.txtCess1.ShowLabel = true;
            this.txtCess1.ShowListviewActualSize = false;
            this.txtCess1.Size = new System.Drawing.Size(252, 19);
            this.txtCess1.StopEnterKey = false;
            this.txtCess1.SupressValidation = false;
            this.txtCess1.TabIndex = 5;
            this.txtCess1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCess1.TextBoxBoolean = false;
            this.txtCess1.TextBoxDate = null;
            this.txtCess1.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCess1.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtCess1.TextBoxExpDateFormat = null;
            this.txtCess1.ToolTipOnFocus = null;
            this.txtCess1.ValidValue = null;
            this.txtCess1.WordWrap = true;
            // 
            // txtExcise
            // 
            this.txtExcise.AddEndOfList = false;
            this.txtExcise.ColumnIndex = 0;
            this.txtExcise.ColumnName = null;
            this.txtExcise.ControlInGrid = false;
            this.txtExcise.DoNotClearListViewItems = false;
            this.txtExcise.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Inventory;
            this.txtExcise.HideSelection = true;
            this.txtExcise.IsAllowNegativeValue = false;
            this.txtExcise.IsBooleanValue = false;
            this.txtExcise.IsDate = false;
            this.txtExcise.IsDeal = false;
            this.txtExcise.IsDrCr = false;
            this.txtExcise.IsEmailField = false;
            this.txtExcise.IsExpDate = false;
            this.txtExcise.IsNotValidateFinancialYear = false;
            this.txtExcise.IsNumericOnlyField = true;
            this.txtExcise.IsSpecialCharsNotAllowed = false;
            this.txtExcise.IsURLField = false;
            this.txtExcise.IsValidControl = false;
            this.txtExcise.KeepListVisible = false;
            this.txtExcise.Label = "Excise (%)";
            this.txtExcise.ListDataHeaders = null;
            this.txtExcise.ListDataIdField = null;
            this.txtExcise.ListDataRows = null;
            this.txtExcise.ListviewControl = null;
            this.txtExcise.ListviewControlHeight = 0;
            this.txtExcise.ListviewControlWidth = 0;
            this.txtExcise.ListviewOnFocus = false;
            this.txtExcise.Location = new System.Drawing.Point(3, 6);
            this.txtExcise.MaxLength = 14;
            this.txtExcise.Name = "txtExcise";
            this.txtExcise.NextFocusControl = null;
            this.txtExcise.NoProperCasing = false;
            this.txtExcise.ParentGrid = null;
            this.txtExcise.PasswordChar = '\0';
            this.txtExcise.RequiredField = false;
            this.txtExcise.SearchByCode = false;
            this.txtExcise.SearchCode = null;
            this.txtExcise.SelectedId = null;
            this.txtExcise.SelectionLength = 0;
            this.txtExcise.SelectionStart = 0;
            this.txtExcise.ShowLabel = true;
            this.txtExcise.ShowListviewActualSize = false;
            this.txtExcise.Size = new System.Drawing.Size(252, 19);
            this.txtExcise.StopEnterKey = false;
            this.txtExcise.SupressValidation = false;
            this.txtExcise.TabIndex = 4;
            this.txtExcise.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExcise.TextBoxBoolean = false;
            this.txtExcise.TextBoxDate = null;
            this.txtExcise.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtExcise.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtExcise.TextBoxExpDateFormat = null;
            this.txtExcise.ToolTipOnFocus = null;
            this.txtExcise.ValidValue = null;
            this.txtExcise.WordWrap = true;
            // 
            // pnlDiscount
            // 
            this.pnlDiscount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDiscount.Controls.Add(this.txtDiscount3);
            this.pnlDiscount.Controls.Add(this.txtDiscount2);
            this.pnlDiscount.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDiscount.Location = new System.Drawing.Point(0, 0);
            this.pnlDiscount.Name = "pnlDiscount";
            this.pnlDiscount.Size = new System.Drawing.Size(679, 49);
            this.pnlDiscount.TabIndex = 1;
            // 
            // txtDiscount3
            // 
            this.txtDiscount3.AddEndOfList = false;
            this.txtDiscount3.ColumnIndex = 0;
            this.txtDiscount3.ColumnName = null;
            this.txtDiscount3.ControlInGrid = false;
            this.txtDiscount3.DoNotClearListViewItems = false;
            this.txtDiscount3.Enabled = false;
            this.txtDiscount3.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Inventory;
            this.txtDiscount3.HideSelection = true;
            this.txtDiscount3.IsAllowNegativeValue = false;
            this.txtDiscount3.IsBooleanValue = false;
            this.txtDiscount3.IsDate = false;
            this.txtDiscount3.IsDeal = false;
            this.txtDiscount3.IsDrCr = false;
            this.txtDiscount3.IsEmailField = false;
            this.txtDiscount3.IsExpDate = false;
            this.txtDiscount3.IsNotValidateFinancialYear = false;
            this.txtDiscount3.IsNumericOnlyField = true;
            this.txtDiscount3.IsSpecialCharsNotAllowed = false;
            this.txtDiscount3.IsURLField = false;
            this.txtDiscount3.IsValidControl = false;
            this.txtDiscount3.KeepListVisible = false;
            this.txtDiscount3.Label = "Discount % (3)";
            this.txtDiscount3.ListDataHeaders = null;
            this.txtDiscount3.ListDataIdField = null;
            this.txtDiscount3.ListDataRows = null;
            this.txtDiscount3.ListviewControl = null;
            this.txtDiscount3.ListviewControlHeight = 0;
            this.txtDiscount3.ListviewControlWidth = 0;
            this.txtDiscount3.ListviewOnFocus = false;
            this.txtDiscount3.Location = new System.Drawing.Point(3, 27);
            this.txtDiscount3.MaxLength = 14;
            this.txtDiscount3.Name = "txtDiscount3";
            this.txtDiscount3.NextFocusControl = null;
            this.txtDiscount3.NoProperCasing = false;
            this.txtDiscount3.ParentGrid = null;
            this.txtDiscount3.PasswordChar = '\0';
            this.txtDiscount3.RequiredField = false;
            this.txtDiscount3.SearchByCode = false;
            this.txtDiscount3.SearchCode = null;
            this.txtDiscount3.SelectedId = null;
            this.txtDiscount3.SelectionLength = 0;
            this.txtDiscount3.SelectionStart = 0;
            this.txtDiscount3.ShowLabel = true;
            this.txtDiscount3.ShowListviewActualSize = false;
            this.txtDiscount3.Size = new System.Drawing.Size(252, 18);
            this.txtDiscount3.StopEnterKey = false;
            this.txtDiscount3.SupressValidation = false;
            this.txtDiscount3.TabIndex = 3;
            this.txtDiscount3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscount3.TextBoxBoolean = false;
            this.txtDiscount3.TextBoxDate = null;
            this.txtDiscount3.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDiscount3.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtDiscount3.TextBoxExpDateFormat = null;
            this.txtDiscount3.ToolTipOnFocus = null;
            this.txtDiscount3.ValidValue = null;
            this.txtDiscount3.WordWrap = true;
            // 
            // txtDiscount2
            // 
            this.txtDiscount2.AddEndOfList = false;
            this.txtDiscount2.ColumnIndex = 0;
            this.txtDiscount2.ColumnName = null;
            this.txtDiscount2.ControlInGrid = false;
            this.txtDiscount2.DoNotClearListViewItems = false;
            this.txtDiscount2.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Inventory;
            this.txtDiscount2.HideSelection = true;
            this.txtDiscount2.IsAllowNegativeValue = false;
            this.txtDiscount2.IsBooleanValue = false;
            this.txtDiscount2.IsDate = false;
            this.txtDiscount2.IsDeal = false;
            this.txtDiscount2.IsDrCr = false;
            this.txtDiscount2.IsEmailField = false;
            this.txtDiscount2.IsExpDate = false;
            this.txtDiscount2.IsNotValidateFinancialYear = false;
            this.txtDiscount2.IsNumericOnlyField = true;
            this.txtDiscount2.IsSpecialCharsNotAllowed = false;
            this.txtDiscount2.IsURLField = false;
            this.txtDiscount2.IsValidControl = false;
            this.txtDiscount2.KeepListVisible = false;
            this.txtDiscount2.Label = "Discount % (2)";
            this.txtDiscount2.ListDataHeaders = null;
            this.txtDiscount2.ListDataIdField = null;
            this.txtDiscount2.ListDataRows = null;
            this.txtDiscount2.ListviewControl = null;
            this.txtDiscount2.ListviewControlHeight = 0;
            this.txtDiscount2.ListviewControlWidth = 0;
            this.txtDiscount2.ListviewOnFocus = false;
            this.txtDiscount2.Location = new System.Drawing.Point(3, 6);
            this.txtDiscount2.MaxLength = 14;
            this.txtDiscount2.Name = "txtDiscount2";
            this.txtDiscount2.NextFocusControl = null;
            this.txtDiscount2.NoProperCasing = false;
            this.txtDiscount2.ParentGrid = null;
            this.txtDiscount2.PasswordChar = '\0';
            this.txtDiscount2.RequiredField = false;
            this.txtDiscount2.SearchByCode = false;
            this.txtDiscount2.SearchCode = null;
            this.txtDiscount2.SelectedId = null;
            this.txtDiscount2.SelectionLength = 0;
            this.txtDiscount2.SelectionStart = 0;
            this.txtDiscount2.ShowLabel = true;
            this.txtDiscount2.ShowListviewActualSize = false;
            this.txtDiscount2.Size = new System.Drawing.Size(252, 18);
            this.txtDiscount2.StopEnterKey = false;
            this.txtDiscount2.SupressValidation = false;
            this.txtDiscount2.TabIndex = 2;
            this.txtDiscount2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscount2.TextBoxBoolean = false;
            this.txtDiscount2.TextBoxDate = null;
            this.txtDiscount2.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDiscount2.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtDiscount2.TextBoxExpDateFormat = null;
            this.txtDiscount2.ToolTipOnFocus = null;
            this.txtDiscount2.ValidValue = null;
            this.txtDiscount2.WordWrap = true;
            // 
            // ctlBulkEntry1
            // 
            this.ctlBulkEntry1.BackColor = System.Drawing.SystemColors.Window;
            this.ctlBulkEntry1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlBulkEntry1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctlBulkEntry1.Id = null;
            this.ctlBulkEntry1.Location = new System.Drawing.Point(347, 0);
            this.ctlBulkEntry1.MessageBox = null;
            this.ctlBulkEntry1.Name = "ctlBulkEntry1";
            this.ctlBulkEntry1.Size = new System.Drawing.Size(332, 265);
            this.ctlBulkEntry1.TabIndex = 4;
            // 
            // normalPanelBottom
            // 
            this.normalPanelBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanelBottom.Controls.Add(this.hintLabel2);
            this.normalPanelBottom.Controls.Add(this.btnDone);
            this.normalPanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanelBottom.Location = new System.Drawing.Point(0, 265);
            this.normalPanelBottom.Name = "normalPanelBottom";
            this.normalPanelBottom.Size = new System.Drawing.Size(679, 42);
            this.normalPanelBottom.TabIndex = 5;
            // 
            // hintLabel2
            // 
            this.hintLabel2.AutoSize = true;
            this.hintLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hintLabel2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel2.Location = new System.Drawing.Point(3, 12);
            this.hintLabel2.Name = "hintLabel2";
            this.hintLabel2.Size = new System.Drawing.Size(108, 13);
            this.hintLabel2.TabIndex = 45;
            this.hintLabel2.Text = "press ALT+D to done";
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDone.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDone.Image = ((System.Drawing.Image)(resources.GetObject("btnDone.Image")));
            this.btnDone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDone.Location = new System.Drawing.Point(255, 2);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(88, 35);
            this.btnDone.TabIndex = 5;
            this.btnDone.Text = "&Done";
            this.btnDone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // ctlSalesProductAdditionDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.ctlBulkEntry1);
            this.Controls.Add(this.normalPanelBottom);
            this.Controls.Add(this.normalPanelMain);
            this.Name = "ctlSalesProductAdditionDetails";
            this.Size = new System.Drawing.Size(679, 307);
            this.Enter += new System.EventHandler(this.ctlSalesProductAdditionDetails_Enter);
            this.Controls.SetChildIndex(this.normalPanelMain, 0);
            this.Controls.SetChildIndex(this.normalPanelBottom, 0);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.ctlBulkEntry1, 0);
            this.normalPanelMain.ResumeLayout(false);
            this.pnlSalesMan.ResumeLayout(false);
            this.pnlExcise.ResumeLayout(false);
            this.pnlDiscount.ResumeLayout(false);
            this.normalPanelBottom.ResumeLayout(false);
            this.normalPanelBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel normalPanelMain;
        private RenneLia.CustomControls.NormalPanel pnlSalesMan;
        private RenneLia.CustomControls.ctlGistTextBox txtSalesMan;
        private RenneLia.CustomControls.NormalPanel pnlDiscount;
        private RenneLia.CustomControls.ctlGistTextBox txtDiscount3;
        private RenneLia.CustomControls.ctlGistTextBox txtDiscount2;
        private RenneLia.CustomControls.NormalPanel pnlExcise;
        private RenneLia.CustomControls.ctlGistTextBox txtCess2;
        private RenneLia.CustomControls.ctlGistTextBox txtCess1;
        private RenneLia.CustomControls.ctlGistTextBox txtExcise;
        private InventoryControls.BatchControls.ctlSubBatchEntry ctlBulkEntry1;
        private RenneLia.CustomControls.SaveButton btnDone;
        private RenneLia.CustomControls.NormalPanel normalPanelBottom;
        private RenneLia.CustomControls.HintLabel hintLabel2;
        private RenneLia.CustomControls.ctlGistTextBox txtPurLineItemId;
    }
}
