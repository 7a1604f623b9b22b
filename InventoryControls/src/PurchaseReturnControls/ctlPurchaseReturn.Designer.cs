namespace InventoryControls.PurchaseReturnControls
{
    partial class ctlPurchaseReturn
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlPurchaseReturn));
            this.pnlHeader = new RenneLia.CustomControls.NormalPanel();
            this.lblLocalOrInterstatePurchase = new RenneLia.CustomControls.BoldLabel();
            this.txtPurReturnAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtVoucherType = new RenneLia.CustomControls.ctlGistTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblBalance = new RenneLia.CustomControls.HintLabel();
            this.txtSupplier = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtInvoiceDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtInvoiceNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtNarration = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlFooter = new RenneLia.CustomControls.NormalPanel();
            this.txtReturnType = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.lblPurReturnNetAmount = new RenneLia.CustomControls.BoldLabel();
            this.normalPanel1 = new RenneLia.CustomControls.NormalPanel();
            this.lblItemTotalTax = new RenneLia.CustomControls.HintLabel();
            this.lblItemTotalDiscount = new RenneLia.CustomControls.HintLabel();
            this.lblItemCount = new RenneLia.CustomControls.HintLabel();
            this.lblItemTotal = new RenneLia.CustomControls.BoldLabel();
            this.txtRoundOff = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDiscount = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlProducts = new RenneLia.CustomControls.NormalPanel();
            this.txtOriginalInvoiceNo = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtOriginalInvoiceDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlHeader.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.normalPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListViewCtl.Location = new System.Drawing.Point(1236, 0);
            this.ListViewCtl.Size = new System.Drawing.Size(147, 150);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblLocalOrInterstatePurchase);
            this.pnlHeader.Controls.Add(this.txtPurReturnAccount);
            this.pnlHeader.Controls.Add(this.txtVoucherType);
            this.pnlHeader.Controls.Add(this.groupBox1);
            this.pnlHeader.Controls.Add(this.lblBalance);
            this.pnlHeader.Controls.Add(this.txtSupplier);
            this.pnlHeader.Controls.Add(this.txtInvoiceDate);
            this.pnlHeader.Controls.Add(this.txtInvoiceNumber);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1262, 112);
            this.pnlHeader.TabIndex = 2;
            // 
            // lblLocalOrInterstatePurchase
            // 
            this.lblLocalOrInterstatePurchase.AutoSize = true;
            this.lblLocalOrInterstatePurchase.ForeColor = System.Drawing.Color.Maroon;
            this.lblLocalOrInterstatePurchase.Location = new System.Drawing.Point(862, 44);
            this.lblLocalOrInterstatePurchase.Name = "lblLocalOrInterstatePurchase";
            this.lblLocalOrInterstatePurchase.Size = new System.Drawing.Size(22, 13);
            this.lblLocalOrInterstatePurchase.TabIndex = 18;
            this.lblLocalOrInterstatePurchase.Text = ".....";
            this.lblLocalOrInterstatePurchase.Click += new System.EventHandler(this.lblLocalOrInterstatePurchase_Click);
            // 
            // txtPurReturnAccount
            // 
            this.txtPurReturnAccount.AddEndOfList = false;
            this.txtPurReturnAccount.ColumnIndex = 0;
            this.txtPurReturnAccount.ColumnName = null;
            this.txtPurReturnAccount.ControlInGrid = false;
            this.txtPurReturnAccount.DoNotClearListViewItems = false;
            this.txtPurReturnAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.F2KEY;
            this.txtPurReturnAccount.HideSelection = true;
            this.txtPurReturnAccount.IsAllowNegativeValue = false;
            this.txtPurReturnAccount.IsBooleanValue = false;
            this.txtPurReturnAccount.IsDate = false;
            this.txtPurReturnAccount.IsDeal = false;
            this.txtPurReturnAccount.IsDrCr = false;
            this.txtPurReturnAccount.IsEmailField = false;
            this.txtPurReturnAccount.IsExpDate = false;
            this.txtPurReturnAccount.IsFirstObject = false;
            this.txtPurReturnAccount.IsNotValidateFinancialYear = false;
            this.txtPurReturnAccount.IsNumericOnlyField = false;
            this.txtPurReturnAccount.IsSpecialCharsNotAllowed = false;
            this.txtPurReturnAccount.IsURLField = false;
            this.txtPurReturnAccount.IsValidControl = false;
            this.txtPurReturnAccount.KeepListVisible = false;
            this.txtPurReturnAccount.Label = "Pur. Ret. Account";
            this.txtPurReturnAccount.ListDataHeaders = null;
            this.txtPurReturnAccount.ListDataIdField = null;
            this.txtPurReturnAccount.ListDataRows = null;
            this.txtPurReturnAccount.ListviewControl = null;
            this.txtPurReturnAccount.ListviewControlHeight = 0;
            this.txtPurReturnAccount.ListviewControlWidth = 0;
            this.txtPurReturnAccount.ListviewOnFocus = false;
            this.txtPurReturnAccount.Location = new System.Drawing.Point(4, 82);
            this.txtPurReturnAccount.MaxLength = 100;
            this.txtPurReturnAccount.Name = "txtPurReturnAccount";
            this.txtPurReturnAccount.NextFocusControl = null;
            this.txtPurReturnAccount.NoProperCasing = false;
            this.txtPurReturnAccount.ParentGrid = null;
            this.txtPurReturnAccount.PasswordChar = '\0';
            this.txtPurReturnAccount.PutCursorToEndOnfocus = false;
            this.txtPurReturnAccount.ReadOnly = false;
            this.txtPurReturnAccount.ReplacementValueOfSpaceKey = null;
            this.txtPurReturnAccount.RequiredField = true;
            this.txtPurReturnAccount.SearchByCode = false;
            this.txtPurReturnAccount.SearchCode = null;
            this.txtPurReturnAccount.SelectedId = null;
            this.txtPurReturnAccount.SelectionLength = 0;
            this.txtPurReturnAccount.SelectionStart = 0;
            this.txtPurReturnAccount.ShowLabel = true;
            this.txtPurReturnAccount.ShowListviewActualSize = false;
            this.txtPurReturnAccount.Size = new System.Drawing.Size(392, 18);
            this.txtPurReturnAccount.StopEnterKey = false;
            this.txtPurReturnAccount.SupressValidation = false;
            this.txtPurReturnAccount.TabIndex = 4;
            this.txtPurReturnAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPurReturnAccount.TextBoxBoolean = false;
            this.txtPurReturnAccount.TextBoxDate = null;
            this.txtPurReturnAccount.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPurReturnAccount.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtPurReturnAccount.TextBoxExpDateFormat = null;
            this.txtPurReturnAccount.ToolTipOnFocus = null;
            this.txtPurReturnAccount.ValidValue = null;
            this.txtPurReturnAccount.WordWrap = true;
            // 
            // txtVoucherType
            // 
            this.txtVoucherType.AddEndOfList = false;
            this.txtVoucherType.ColumnIndex = 0;
            this.txtVoucherType.ColumnName = null;
            this.txtVoucherType.ControlInGrid = false;
            this.txtVoucherType.DoNotClearListViewItems = false;
            this.txtVoucherType.Enabled = false;
            this.txtVoucherType.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.F2KEY;
            this.txtVoucherType.HideSelection = true;
            this.txtVoucherType.IsAllowNegativeValue = false;
            this.txtVoucherType.IsBooleanValue = false;
            this.txtVoucherType.IsDate = false;
            this.txtVoucherType.IsDeal = false;
            this.txtVoucherType.IsDrCr = false;
            this.txtVoucherType.IsEmailField = false;
            this.txtVoucherType.IsExpDate = false;
            this.txtVoucherType.IsFirstObject = false;
            this.txtVoucherType.IsNotValidateFinancialYear = false;
            this.txtVoucherType.IsNumericOnlyField = false;
            this.txtVoucherType.IsSpecialCharsNotAllowed = false;
            this.txtVoucherType.IsURLField = false;
            this.txtVoucherType.IsValidControl = false;
            this.txtVoucherType.KeepListVisible = false;
            this.txtVoucherType.Label = "Vch. Type";
            this.txtVoucherType.ListDataHeaders = null;
            this.txtVoucherType.ListDataIdField = null;
            this.txtVoucherType.ListDataRows = null;
            this.txtVoucherType.ListviewControl = null;
            this.txtVoucherType.ListviewControlHeight = 0;
            this.txtVoucherType.ListviewControlWidth = 0;
            this.txtVoucherType.ListviewOnFocus = false;
            this.txtVoucherType.Location = new System.Drawing.Point(352, 6);
            this.txtVoucherType.MaxLength = 50;
            this.txtVoucherType.Name = "txtVoucherType";
            this.txtVoucherType.NextFocusControl = null;
            this.txtVoucherType.NoProperCasing = false;
            this.txtVoucherType.ParentGrid = null;
            this.txtVoucherType.PasswordChar = '\0';
            this.txtVoucherType.PutCursorToEndOnfocus = false;
            this.txtVoucherType.ReadOnly = false;
            this.txtVoucherType.ReplacementValueOfSpaceKey = null;
            this.txtVoucherType.RequiredField = true;
            this.txtVoucherType.SearchByCode = false;
            this.txtVoucherType.SearchCode = null;
            this.txtVoucherType.SelectedId = null;
            this.txtVoucherType.SelectionLength = 0;
            this.txtVoucherType.SelectionStart = 0;
            this.txtVoucherType.ShowLabel = true;
            this.txtVoucherType.ShowListviewActualSize = false;
            this.txtVoucherType.Size = new System.Drawing.Size(327, 20);
            this.txtVoucherType.StopEnterKey = false;
            this.txtVoucherType.SupressValidation = false;
            this.txtVoucherType.TabIndex = 1;
            this.txtVoucherType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtVoucherType.TextBoxBoolean = false;
            this.txtVoucherType.TextBoxDate = null;
            this.txtVoucherType.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtVoucherType.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtVoucherType.TextBoxExpDateFormat = null;
            this.txtVoucherType.ToolTipOnFocus = null;
            this.txtVoucherType.ValidValue = null;
            this.txtVoucherType.WordWrap = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(2, 68);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1257, 8);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            // 
            // lblBalance
            // 
            this.lblBalance.AutoSize = true;
            this.lblBalance.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblBalance.Location = new System.Drawing.Point(637, 44);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(28, 13);
            this.lblBalance.TabIndex = 5;
            this.lblBalance.Text = "0.00";
            // 
            // txtSupplier
            // 
            this.txtSupplier.AddEndOfList = false;
            this.txtSupplier.ColumnIndex = 0;
            this.txtSupplier.ColumnName = null;
            this.txtSupplier.ControlInGrid = false;
            this.txtSupplier.DoNotClearListViewItems = false;
            this.txtSupplier.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.F2KEY;
            this.txtSupplier.HideSelection = true;
            this.txtSupplier.IsAllowNegativeValue = false;
            this.txtSupplier.IsBooleanValue = false;
            this.txtSupplier.IsDate = false;
            this.txtSupplier.IsDeal = false;
            this.txtSupplier.IsDrCr = false;
            this.txtSupplier.IsEmailField = false;
            this.txtSupplier.IsExpDate = false;
            this.txtSupplier.IsFirstObject = false;
            this.txtSupplier.IsNotValidateFinancialYear = false;
            this.txtSupplier.IsNumericOnlyField = false;
            this.txtSupplier.IsSpecialCharsNotAllowed = false;
            this.txtSupplier.IsURLField = false;
            this.txtSupplier.IsValidControl = false;
            this.txtSupplier.KeepListVisible = false;
            this.txtSupplier.Label = "Supplier";
            this.txtSupplier.ListDataHeaders = null;
            this.txtSupplier.ListDataIdField = null;
            this.txtSupplier.ListDataRows = null;
            this.txtSupplier.ListviewControl = null;
            this.txtSupplier.ListviewControlHeight = 0;
            this.txtSupplier.ListviewControlWidth = 0;
            this.txtSupplier.ListviewOnFocus = false;
            this.txtSupplier.Location = new System.Drawing.Point(3, 40);
            this.txtSupplier.MaxLength = 100;
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.NextFocusControl = null;
            this.txtSupplier.NoProperCasing = false;
            this.txtSupplier.ParentGrid = null;
            this.txtSupplier.PasswordChar = '\0';
            this.txtSupplier.PutCursorToEndOnfocus = false;
            this.txtSupplier.ReadOnly = false;
            this.txtSupplier.ReplacementValueOfSpaceKey = null;
            this.txtSupplier.RequiredField = true;
            this.txtSupplier.SearchByCode = false;
            this.txtSupplier.SearchCode = null;
            this.txtSupplier.SelectedId = null;
            this.txtSupplier.SelectionLength = 0;
            this.txtSupplier.SelectionStart = 0;
            this.txtSupplier.ShowLabel = true;
            this.txtSupplier.ShowListviewActualSize = false;
            this.txtSupplier.Size = new System.Drawing.Size(605, 18);
            this.txtSupplier.StopEnterKey = false;
            this.txtSupplier.SupressValidation = false;
            this.txtSupplier.TabIndex = 3;
            this.txtSupplier.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSupplier.TextBoxBoolean = false;
            this.txtSupplier.TextBoxDate = null;
            this.txtSupplier.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSupplier.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtSupplier.TextBoxExpDateFormat = null;
            this.txtSupplier.ToolTipOnFocus = null;
            this.txtSupplier.ValidValue = null;
            this.txtSupplier.WordWrap = true;
            // 
            // txtInvoiceDate
            // 
            this.txtInvoiceDate.AddEndOfList = false;
            this.txtInvoiceDate.ColumnIndex = 0;
            this.txtInvoiceDate.ColumnName = null;
            this.txtInvoiceDate.ControlInGrid = false;
            this.txtInvoiceDate.DoNotClearListViewItems = false;
            this.txtInvoiceDate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.F2KEY;
            this.txtInvoiceDate.HideSelection = true;
            this.txtInvoiceDate.IsAllowNegativeValue = false;
            this.txtInvoiceDate.IsBooleanValue = false;
            this.txtInvoiceDate.IsDate = true;
            this.txtInvoiceDate.IsDeal = false;
            this.txtInvoiceDate.IsDrCr = false;
            this.txtInvoiceDate.IsEmailField = false;
            this.txtInvoiceDate.IsExpDate = false;
            this.txtInvoiceDate.IsFirstObject = true;
            this.txtInvoiceDate.IsNotValidateFinancialYear = false;
            this.txtInvoiceDate.IsNumericOnlyField = false;
            this.txtInvoiceDate.IsSpecialCharsNotAllowed = false;
            this.txtInvoiceDate.IsURLField = false;
            this.txtInvoiceDate.IsValidControl = false;
            this.txtInvoiceDate.KeepListVisible = false;
            this.txtInvoiceDate.Label = "Return Date";
            this.txtInvoiceDate.ListDataHeaders = null;
            this.txtInvoiceDate.ListDataIdField = null;
            this.txtInvoiceDate.ListDataRows = null;
            this.txtInvoiceDate.ListviewControl = null;
            this.txtInvoiceDate.ListviewControlHeight = 0;
            this.txtInvoiceDate.ListviewControlWidth = 0;
            this.txtInvoiceDate.ListviewOnFocus = false;
            this.txtInvoiceDate.Location = new System.Drawing.Point(4, 6);
            this.txtInvoiceDate.MaxLength = 11;
            this.txtInvoiceDate.Name = "txtInvoiceDate";
            this.txtInvoiceDate.NextFocusControl = null;
            this.txtInvoiceDate.NoProperCasing = false;
            this.txtInvoiceDate.ParentGrid = null;
            this.txtInvoiceDate.PasswordChar = '\0';
            this.txtInvoiceDate.PutCursorToEndOnfocus = false;
            this.txtInvoiceDate.ReadOnly = false;
            this.txtInvoiceDate.ReplacementValueOfSpaceKey = null;
            this.txtInvoiceDate.RequiredField = true;
            this.txtInvoiceDate.SearchByCode = false;
            this.txtInvoiceDate.SearchCode = null;
            this.txtInvoiceDate.SelectedId = null;
            this.txtInvoiceDate.SelectionLength = 0;
            this.txtInvoiceDate.SelectionStart = 0;
            this.txtInvoiceDate.ShowLabel = true;
            this.txtInvoiceDate.ShowListviewActualSize = false;
            this.txtInvoiceDate.Size = new System.Drawing.Size(314, 18);
            this.txtInvoiceDate.StopEnterKey = false;
            this.txtInvoiceDate.SupressValidation = false;
            this.txtInvoiceDate.TabIndex = 0;
            this.txtInvoiceDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtInvoiceDate.TextBoxBoolean = false;
            this.txtInvoiceDate.TextBoxDate = null;
            this.txtInvoiceDate.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtInvoiceDate.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtInvoiceDate.TextBoxExpDateFormat = null;
            this.txtInvoiceDate.ToolTipOnFocus = null;
            this.txtInvoiceDate.ValidValue = null;
            this.txtInvoiceDate.WordWrap = true;
            // 
            // txtInvoiceNumber
            // 
            this.txtInvoiceNumber.AddEndOfList = false;
            this.txtInvoiceNumber.ColumnIndex = 0;
            this.txtInvoiceNumber.ColumnName = null;
            this.txtInvoiceNumber.ControlInGrid = false;
            this.txtInvoiceNumber.DoNotClearListViewItems = false;
            this.txtInvoiceNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.F2KEY;
            this.txtInvoiceNumber.HideSelection = true;
            this.txtInvoiceNumber.IsAllowNegativeValue = false;
            this.txtInvoiceNumber.IsBooleanValue = false;
            this.txtInvoiceNumber.IsDate = false;
            this.txtInvoiceNumber.IsDeal = false;
            this.txtInvoiceNumber.IsDrCr = false;
            this.txtInvoiceNumber.IsEmailField = false;
            this.txtInvoiceNumber.IsExpDate = false;
            this.txtInvoiceNumber.IsFirstObject = false;
            this.txtInvoiceNumber.IsNotValidateFinancialYear = false;
            this.txtInvoiceNumber.IsNumericOnlyField = false;
            this.txtInvoiceNumber.IsSpecialCharsNotAllowed = false;
            this.txtInvoiceNumber.IsURLField = false;
            this.txtInvoiceNumber.IsValidControl = false;
            this.txtInvoiceNumber.KeepListVisible = false;
            this.txtInvoiceNumber.Label = "Pur. Ret.  Number";
            this.txtInvoiceNumber.ListDataHeaders = null;
            this.txtInvoiceNumber.ListDataIdField = null;
            this.txtInvoiceNumber.ListDataRows = null;
            this.txtInvoiceNumber.ListviewControl = null;
            this.txtInvoiceNumber.ListviewControlHeight = 0;
            this.txtInvoiceNumber.ListviewControlWidth = 0;
            this.txtInvoiceNumber.ListviewOnFocus = false;
            this.txtInvoiceNumber.Location = new System.Drawing.Point(711, 6);
            this.txtInvoiceNumber.MaxLength = 50;
            this.txtInvoiceNumber.Name = "txtInvoiceNumber";
            this.txtInvoiceNumber.NextFocusControl = null;
            this.txtInvoiceNumber.NoProperCasing = false;
            this.txtInvoiceNumber.ParentGrid = null;
            this.txtInvoiceNumber.PasswordChar = '\0';
            this.txtInvoiceNumber.PutCursorToEndOnfocus = false;
            this.txtInvoiceNumber.ReadOnly = false;
            this.txtInvoiceNumber.ReplacementValueOfSpaceKey = null;
            this.txtInvoiceNumber.RequiredField = true;
            this.txtInvoiceNumber.SearchByCode = false;
            this.txtInvoiceNumber.SearchCode = null;
            this.txtInvoiceNumber.SelectedId = null;
            this.txtInvoiceNumber.SelectionLength = 0;
            this.txtInvoiceNumber.SelectionStart = 0;
            this.txtInvoiceNumber.ShowLabel = true;
            this.txtInvoiceNumber.ShowListviewActualSize = false;
            this.txtInvoiceNumber.Size = new System.Drawing.Size(327, 18);
            this.txtInvoiceNumber.StopEnterKey = false;
            this.txtInvoiceNumber.SupressValidation = false;
            this.txtInvoiceNumber.TabIndex = 2;
            this.txtInvoiceNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtInvoiceNumber.TextBoxBoolean = false;
            this.txtInvoiceNumber.TextBoxDate = null;
            this.txtInvoiceNumber.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtInvoiceNumber.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtInvoiceNumber.TextBoxExpDateFormat = null;
            this.txtInvoiceNumber.ToolTipOnFocus = null;
            this.txtInvoiceNumber.ValidValue = null;
            this.txtInvoiceNumber.WordWrap = true;
            // 
            // txtNarration
            // 
            this.txtNarration.AddEndOfList = false;
            this.txtNarration.ColumnIndex = 0;
            this.txtNarration.ColumnName = null;
            this.txtNarration.ControlInGrid = false;
            this.txtNarration.DoNotClearListViewItems = false;
            this.txtNarration.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.F2KEY;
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
            this.txtNarration.Location = new System.Drawing.Point(3, 110);
            this.txtNarration.MaxLength = 200;
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.NextFocusControl = null;
            this.txtNarration.NoProperCasing = false;
            this.txtNarration.ParentGrid = null;
            this.txtNarration.PasswordChar = '\0';
            this.txtNarration.PutCursorToEndOnfocus = false;
            this.txtNarration.ReadOnly = false;
            this.txtNarration.ReplacementValueOfSpaceKey = null;
            this.txtNarration.RequiredField = false;
            this.txtNarration.SearchByCode = false;
            this.txtNarration.SearchCode = null;
            this.txtNarration.SelectedId = null;
            this.txtNarration.SelectionLength = 0;
            this.txtNarration.SelectionStart = 0;
            this.txtNarration.ShowLabel = true;
            this.txtNarration.ShowListviewActualSize = false;
            this.txtNarration.Size = new System.Drawing.Size(1003, 18);
            this.txtNarration.StopEnterKey = false;
            this.txtNarration.SupressValidation = false;
            this.txtNarration.TabIndex = 18;
            this.txtNarration.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNarration.TextBoxBoolean = false;
            this.txtNarration.TextBoxDate = null;
            this.txtNarration.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNarration.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtNarration.TextBoxExpDateFormat = null;
            this.txtNarration.ToolTipOnFocus = null;
            this.txtNarration.ValidValue = null;
            this.txtNarration.WordWrap = true;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.txtOriginalInvoiceNo);
            this.pnlFooter.Controls.Add(this.txtOriginalInvoiceDate);
            this.pnlFooter.Controls.Add(this.txtReturnType);
            this.pnlFooter.Controls.Add(this.btnSave);
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Controls.Add(this.lblPurReturnNetAmount);
            this.pnlFooter.Controls.Add(this.txtNarration);
            this.pnlFooter.Controls.Add(this.normalPanel1);
            this.pnlFooter.Controls.Add(this.txtRoundOff);
            this.pnlFooter.Controls.Add(this.txtDiscount);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 398);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1262, 138);
            this.pnlFooter.TabIndex = 13;
            // 
            // txtReturnType
            // 
            this.txtReturnType.AddEndOfList = false;
            this.txtReturnType.ColumnIndex = 0;
            this.txtReturnType.ColumnName = null;
            this.txtReturnType.ControlInGrid = false;
            this.txtReturnType.DoNotClearListViewItems = false;
            this.txtReturnType.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.F2KEY;
            this.txtReturnType.HideSelection = true;
            this.txtReturnType.IsAllowNegativeValue = false;
            this.txtReturnType.IsBooleanValue = false;
            this.txtReturnType.IsDate = false;
            this.txtReturnType.IsDeal = false;
            this.txtReturnType.IsDrCr = false;
            this.txtReturnType.IsEmailField = false;
            this.txtReturnType.IsExpDate = false;
            this.txtReturnType.IsFirstObject = false;
            this.txtReturnType.IsNotValidateFinancialYear = false;
            this.txtReturnType.IsNumericOnlyField = false;
            this.txtReturnType.IsSpecialCharsNotAllowed = false;
            this.txtReturnType.IsURLField = false;
            this.txtReturnType.IsValidControl = false;
            this.txtReturnType.KeepListVisible = false;
            this.txtReturnType.Label = "Return Reason";
            this.txtReturnType.ListDataHeaders = null;
            this.txtReturnType.ListDataIdField = null;
            this.txtReturnType.ListDataRows = null;
            this.txtReturnType.ListviewControl = null;
            this.txtReturnType.ListviewControlHeight = 0;
            this.txtReturnType.ListviewControlWidth = 0;
            this.txtReturnType.ListviewOnFocus = false;
            this.txtReturnType.Location = new System.Drawing.Point(4, 35);
            this.txtReturnType.MaxLength = 32767;
            this.txtReturnType.Name = "txtReturnType";
            this.txtReturnType.NextFocusControl = null;
            this.txtReturnType.NoProperCasing = false;
            this.txtReturnType.ParentGrid = null;
            this.txtReturnType.PasswordChar = '\0';
            this.txtReturnType.PutCursorToEndOnfocus = false;
            this.txtReturnType.ReadOnly = false;
            this.txtReturnType.ReplacementValueOfSpaceKey = null;
            this.txtReturnType.RequiredField = true;
            this.txtReturnType.SearchByCode = false;
            this.txtReturnType.SearchCode = null;
            this.txtReturnType.SelectedId = null;
            this.txtReturnType.SelectionLength = 0;
            this.txtReturnType.SelectionStart = 0;
            this.txtReturnType.ShowLabel = true;
            this.txtReturnType.ShowListviewActualSize = false;
            this.txtReturnType.Size = new System.Drawing.Size(392, 18);
            this.txtReturnType.StopEnterKey = false;
            this.txtReturnType.SupressValidation = false;
            this.txtReturnType.TabIndex = 13;
            this.txtReturnType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtReturnType.TextBoxBoolean = false;
            this.txtReturnType.TextBoxDate = null;
            this.txtReturnType.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtReturnType.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtReturnType.TextBoxExpDateFormat = null;
            this.txtReturnType.ToolTipOnFocus = null;
            this.txtReturnType.ValidValue = null;
            this.txtReturnType.WordWrap = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(1050, 94);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 19;
            this.btnSave.Text = "&Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(1161, 94);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblPurReturnNetAmount
            // 
            this.lblPurReturnNetAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPurReturnNetAmount.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.lblPurReturnNetAmount.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblPurReturnNetAmount.Location = new System.Drawing.Point(1100, 33);
            this.lblPurReturnNetAmount.Name = "lblPurReturnNetAmount";
            this.lblPurReturnNetAmount.Size = new System.Drawing.Size(158, 23);
            this.lblPurReturnNetAmount.TabIndex = 8;
            this.lblPurReturnNetAmount.Text = "Net Total: 0.00";
            this.lblPurReturnNetAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // normalPanel1
            // 
            this.normalPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.normalPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel1.Controls.Add(this.lblItemTotalTax);
            this.normalPanel1.Controls.Add(this.lblItemTotalDiscount);
            this.normalPanel1.Controls.Add(this.lblItemCount);
            this.normalPanel1.Controls.Add(this.lblItemTotal);
            this.normalPanel1.Location = new System.Drawing.Point(3, 2);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new System.Drawing.Size(1256, 27);
            this.normalPanel1.TabIndex = 7;
            // 
            // lblItemTotalTax
            // 
            this.lblItemTotalTax.AutoSize = true;
            this.lblItemTotalTax.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblItemTotalTax.Location = new System.Drawing.Point(847, 5);
            this.lblItemTotalTax.Name = "lblItemTotalTax";
            this.lblItemTotalTax.Size = new System.Drawing.Size(76, 13);
            this.lblItemTotalTax.TabIndex = 9;
            this.lblItemTotalTax.Text = "Total Tax:0.00";
            // 
            // lblItemTotalDiscount
            // 
            this.lblItemTotalDiscount.AutoSize = true;
            this.lblItemTotalDiscount.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblItemTotalDiscount.Location = new System.Drawing.Point(637, 4);
            this.lblItemTotalDiscount.Name = "lblItemTotalDiscount";
            this.lblItemTotalDiscount.Size = new System.Drawing.Size(100, 13);
            this.lblItemTotalDiscount.TabIndex = 8;
            this.lblItemTotalDiscount.Text = "Total Discount:0.00";
            // 
            // lblItemCount
            // 
            this.lblItemCount.AutoSize = true;
            this.lblItemCount.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblItemCount.Location = new System.Drawing.Point(3, 5);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(70, 13);
            this.lblItemCount.TabIndex = 7;
            this.lblItemCount.Text = "Item Count: 0";
            // 
            // lblItemTotal
            // 
            this.lblItemTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemTotal.BackColor = System.Drawing.Color.Beige;
            this.lblItemTotal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemTotal.Location = new System.Drawing.Point(1096, 1);
            this.lblItemTotal.Name = "lblItemTotal";
            this.lblItemTotal.Size = new System.Drawing.Size(153, 23);
            this.lblItemTotal.TabIndex = 6;
            this.lblItemTotal.Text = "Total: 0.00";
            this.lblItemTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRoundOff
            // 
            this.txtRoundOff.AddEndOfList = false;
            this.txtRoundOff.ColumnIndex = 0;
            this.txtRoundOff.ColumnName = null;
            this.txtRoundOff.ControlInGrid = false;
            this.txtRoundOff.DoNotClearListViewItems = false;
            this.txtRoundOff.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.F2KEY;
            this.txtRoundOff.HideSelection = true;
            this.txtRoundOff.IsAllowNegativeValue = true;
            this.txtRoundOff.IsBooleanValue = false;
            this.txtRoundOff.IsDate = false;
            this.txtRoundOff.IsDeal = false;
            this.txtRoundOff.IsDrCr = false;
            this.txtRoundOff.IsEmailField = false;
            this.txtRoundOff.IsExpDate = false;
            this.txtRoundOff.IsFirstObject = false;
            this.txtRoundOff.IsNotValidateFinancialYear = false;
            this.txtRoundOff.IsNumericOnlyField = true;
            this.txtRoundOff.IsSpecialCharsNotAllowed = false;
            this.txtRoundOff.IsURLField = false;
            this.txtRoundOff.IsValidControl = false;
            this.txtRoundOff.KeepListVisible = false;
            this.txtRoundOff.Label = "Round Off (+/-)";
            this.txtRoundOff.ListDataHeaders = null;
            this.txtRoundOff.ListDataIdField = null;
            this.txtRoundOff.ListDataRows = null;
            this.txtRoundOff.ListviewControl = null;
            this.txtRoundOff.ListviewControlHeight = 0;
            this.txtRoundOff.ListviewControlWidth = 0;
            this.txtRoundOff.ListviewOnFocus = false;
            this.txtRoundOff.Location = new System.Drawing.Point(723, 35);
            this.txtRoundOff.MaxLength = 8;
            this.txtRoundOff.Name = "txtRoundOff";
            this.txtRoundOff.NextFocusControl = null;
            this.txtRoundOff.NoProperCasing = false;
            this.txtRoundOff.ParentGrid = null;
            this.txtRoundOff.PasswordChar = '\0';
            this.txtRoundOff.PutCursorToEndOnfocus = false;
            this.txtRoundOff.ReadOnly = false;
            this.txtRoundOff.ReplacementValueOfSpaceKey = null;
            this.txtRoundOff.RequiredField = false;
            this.txtRoundOff.SearchByCode = false;
            this.txtRoundOff.SearchCode = null;
            this.txtRoundOff.SelectedId = null;
            this.txtRoundOff.SelectionLength = 0;
            this.txtRoundOff.SelectionStart = 0;
            this.txtRoundOff.ShowLabel = true;
            this.txtRoundOff.ShowListviewActualSize = false;
            this.txtRoundOff.Size = new System.Drawing.Size(246, 18);
            this.txtRoundOff.StopEnterKey = false;
            this.txtRoundOff.SupressValidation = false;
            this.txtRoundOff.TabIndex = 15;
            this.txtRoundOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRoundOff.TextBoxBoolean = false;
            this.txtRoundOff.TextBoxDate = null;
            this.txtRoundOff.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtRoundOff.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtRoundOff.TextBoxExpDateFormat = null;
            this.txtRoundOff.ToolTipOnFocus = null;
            this.txtRoundOff.ValidValue = null;
            this.txtRoundOff.WordWrap = true;
            // 
            // txtDiscount
            // 
            this.txtDiscount.AddEndOfList = false;
            this.txtDiscount.ColumnIndex = 0;
            this.txtDiscount.ColumnName = null;
            this.txtDiscount.ControlInGrid = false;
            this.txtDiscount.DoNotClearListViewItems = false;
            this.txtDiscount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.F2KEY;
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
            this.txtDiscount.Label = "Discount";
            this.txtDiscount.ListDataHeaders = null;
            this.txtDiscount.ListDataIdField = null;
            this.txtDiscount.ListDataRows = null;
            this.txtDiscount.ListviewControl = null;
            this.txtDiscount.ListviewControlHeight = 0;
            this.txtDiscount.ListviewControlWidth = 0;
            this.txtDiscount.ListviewOnFocus = false;
            this.txtDiscount.Location = new System.Drawing.Point(455, 35);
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
            this.txtDiscount.Size = new System.Drawing.Size(246, 18);
            this.txtDiscount.StopEnterKey = false;
            this.txtDiscount.SupressValidation = false;
            this.txtDiscount.TabIndex = 14;
            this.txtDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscount.TextBoxBoolean = false;
            this.txtDiscount.TextBoxDate = null;
            this.txtDiscount.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDiscount.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtDiscount.TextBoxExpDateFormat = null;
            this.txtDiscount.ToolTipOnFocus = null;
            this.txtDiscount.ValidValue = null;
            this.txtDiscount.WordWrap = true;
            // 
            // pnlProducts
            // 
            this.pnlProducts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProducts.Location = new System.Drawing.Point(0, 112);
            this.pnlProducts.Name = "pnlProducts";
            this.pnlProducts.Size = new System.Drawing.Size(1262, 286);
            this.pnlProducts.TabIndex = 12;
            // 
            // txtOriginalInvoiceNo
            // 
            this.txtOriginalInvoiceNo.AddEndOfList = false;
            this.txtOriginalInvoiceNo.ColumnIndex = 0;
            this.txtOriginalInvoiceNo.ColumnName = null;
            this.txtOriginalInvoiceNo.ControlInGrid = false;
            this.txtOriginalInvoiceNo.DoNotClearListViewItems = false;
            this.txtOriginalInvoiceNo.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.F2KEY;
            this.txtOriginalInvoiceNo.HideSelection = true;
            this.txtOriginalInvoiceNo.IsAllowNegativeValue = false;
            this.txtOriginalInvoiceNo.IsBooleanValue = false;
            this.txtOriginalInvoiceNo.IsDate = false;
            this.txtOriginalInvoiceNo.IsDeal = false;
            this.txtOriginalInvoiceNo.IsDrCr = false;
            this.txtOriginalInvoiceNo.IsEmailField = false;
            this.txtOriginalInvoiceNo.IsExpDate = false;
            this.txtOriginalInvoiceNo.IsFirstObject = false;
            this.txtOriginalInvoiceNo.IsNotValidateFinancialYear = false;
            this.txtOriginalInvoiceNo.IsNumericOnlyField = false;
            this.txtOriginalInvoiceNo.IsSpecialCharsNotAllowed = false;
            this.txtOriginalInvoiceNo.IsURLField = false;
            this.txtOriginalInvoiceNo.IsValidControl = false;
            this.txtOriginalInvoiceNo.KeepListVisible = false;
            this.txtOriginalInvoiceNo.Label = "Original Inv. No.";
            this.txtOriginalInvoiceNo.ListDataHeaders = null;
            this.txtOriginalInvoiceNo.ListDataIdField = null;
            this.txtOriginalInvoiceNo.ListDataRows = null;
            this.txtOriginalInvoiceNo.ListviewControl = null;
            this.txtOriginalInvoiceNo.ListviewControlHeight = 0;
            this.txtOriginalInvoiceNo.ListviewControlWidth = 0;
            this.txtOriginalInvoiceNo.ListviewOnFocus = false;
            this.txtOriginalInvoiceNo.Location = new System.Drawing.Point(3, 86);
            this.txtOriginalInvoiceNo.MaxLength = 50;
            this.txtOriginalInvoiceNo.Name = "txtOriginalInvoiceNo";
            this.txtOriginalInvoiceNo.NextFocusControl = null;
            this.txtOriginalInvoiceNo.NoProperCasing = false;
            this.txtOriginalInvoiceNo.ParentGrid = null;
            this.txtOriginalInvoiceNo.PasswordChar = '\0';
            this.txtOriginalInvoiceNo.PutCursorToEndOnfocus = false;
            this.txtOriginalInvoiceNo.ReadOnly = false;
            this.txtOriginalInvoiceNo.ReplacementValueOfSpaceKey = null;
            this.txtOriginalInvoiceNo.RequiredField = false;
            this.txtOriginalInvoiceNo.SearchByCode = false;
            this.txtOriginalInvoiceNo.SearchCode = null;
            this.txtOriginalInvoiceNo.SelectedId = null;
            this.txtOriginalInvoiceNo.SelectionLength = 0;
            this.txtOriginalInvoiceNo.SelectionStart = 0;
            this.txtOriginalInvoiceNo.ShowLabel = true;
            this.txtOriginalInvoiceNo.ShowListviewActualSize = false;
            this.txtOriginalInvoiceNo.Size = new System.Drawing.Size(327, 18);
            this.txtOriginalInvoiceNo.StopEnterKey = false;
            this.txtOriginalInvoiceNo.SupressValidation = false;
            this.txtOriginalInvoiceNo.TabIndex = 16;
            this.txtOriginalInvoiceNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtOriginalInvoiceNo.TextBoxBoolean = false;
            this.txtOriginalInvoiceNo.TextBoxDate = null;
            this.txtOriginalInvoiceNo.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtOriginalInvoiceNo.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtOriginalInvoiceNo.TextBoxExpDateFormat = null;
            this.txtOriginalInvoiceNo.ToolTipOnFocus = null;
            this.txtOriginalInvoiceNo.ValidValue = null;
            this.txtOriginalInvoiceNo.WordWrap = true;
            // 
            // txtOriginalInvoiceDate
            // 
            this.txtOriginalInvoiceDate.AddEndOfList = false;
            this.txtOriginalInvoiceDate.ColumnIndex = 0;
            this.txtOriginalInvoiceDate.ColumnName = null;
            this.txtOriginalInvoiceDate.ControlInGrid = false;
            this.txtOriginalInvoiceDate.DoNotClearListViewItems = false;
            this.txtOriginalInvoiceDate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.F2KEY;
            this.txtOriginalInvoiceDate.HideSelection = true;
            this.txtOriginalInvoiceDate.IsAllowNegativeValue = false;
            this.txtOriginalInvoiceDate.IsBooleanValue = false;
            this.txtOriginalInvoiceDate.IsDate = true;
            this.txtOriginalInvoiceDate.IsDeal = false;
            this.txtOriginalInvoiceDate.IsDrCr = false;
            this.txtOriginalInvoiceDate.IsEmailField = false;
            this.txtOriginalInvoiceDate.IsExpDate = false;
            this.txtOriginalInvoiceDate.IsFirstObject = true;
            this.txtOriginalInvoiceDate.IsNotValidateFinancialYear = false;
            this.txtOriginalInvoiceDate.IsNumericOnlyField = false;
            this.txtOriginalInvoiceDate.IsSpecialCharsNotAllowed = false;
            this.txtOriginalInvoiceDate.IsURLField = false;
            this.txtOriginalInvoiceDate.IsValidControl = false;
            this.txtOriginalInvoiceDate.KeepListVisible = false;
            this.txtOriginalInvoiceDate.Label = "Original Inv. Date";
            this.txtOriginalInvoiceDate.ListDataHeaders = null;
            this.txtOriginalInvoiceDate.ListDataIdField = null;
            this.txtOriginalInvoiceDate.ListDataRows = null;
            this.txtOriginalInvoiceDate.ListviewControl = null;
            this.txtOriginalInvoiceDate.ListviewControlHeight = 0;
            this.txtOriginalInvoiceDate.ListviewControlWidth = 0;
            this.txtOriginalInvoiceDate.ListviewOnFocus = false;
            this.txtOriginalInvoiceDate.Location = new System.Drawing.Point(455, 86);
            this.txtOriginalInvoiceDate.MaxLength = 11;
            this.txtOriginalInvoiceDate.Name = "txtOriginalInvoiceDate";
            this.txtOriginalInvoiceDate.NextFocusControl = null;
            this.txtOriginalInvoiceDate.NoProperCasing = false;
            this.txtOriginalInvoiceDate.ParentGrid = null;
            this.txtOriginalInvoiceDate.PasswordChar = '\0';
            this.txtOriginalInvoiceDate.PutCursorToEndOnfocus = false;
            this.txtOriginalInvoiceDate.ReadOnly = false;
            this.txtOriginalInvoiceDate.ReplacementValueOfSpaceKey = null;
            this.txtOriginalInvoiceDate.RequiredField = false;
            this.txtOriginalInvoiceDate.SearchByCode = false;
            this.txtOriginalInvoiceDate.SearchCode = null;
            this.txtOriginalInvoiceDate.SelectedId = null;
            this.txtOriginalInvoiceDate.SelectionLength = 0;
            this.txtOriginalInvoiceDate.SelectionStart = 0;
            this.txtOriginalInvoiceDate.ShowLabel = true;
            this.txtOriginalInvoiceDate.ShowListviewActualSize = false;
            this.txtOriginalInvoiceDate.Size = new System.Drawing.Size(314, 18);
            this.txtOriginalInvoiceDate.StopEnterKey = false;
            this.txtOriginalInvoiceDate.SupressValidation = false;
            this.txtOriginalInvoiceDate.TabIndex = 17;
            this.txtOriginalInvoiceDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtOriginalInvoiceDate.TextBoxBoolean = false;
            this.txtOriginalInvoiceDate.TextBoxDate = null;
            this.txtOriginalInvoiceDate.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtOriginalInvoiceDate.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtOriginalInvoiceDate.TextBoxExpDateFormat = null;
            this.txtOriginalInvoiceDate.ToolTipOnFocus = null;
            this.txtOriginalInvoiceDate.ValidValue = null;
            this.txtOriginalInvoiceDate.WordWrap = true;
            // 
            // ctlPurchaseReturn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlProducts);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.Name = "ctlPurchaseReturn";
            this.Size = new System.Drawing.Size(1262, 536);
            this.Load += new System.EventHandler(this.ctlPurchaseReturn_Load);
            this.Enter += new System.EventHandler(this.ctlPurchaseReturn_Enter);
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.pnlFooter, 0);
            this.Controls.SetChildIndex(this.pnlProducts, 0);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.normalPanel1.ResumeLayout(false);
            this.normalPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private RenneLia.CustomControls.ctlGistTextBox txtSupplier;
        private RenneLia.CustomControls.ctlGistTextBox txtInvoiceDate;
        private RenneLia.CustomControls.ctlGistTextBox txtInvoiceNumber;
        private RenneLia.CustomControls.NormalPanel pnlFooter;
        private RenneLia.CustomControls.BoldLabel lblPurReturnNetAmount;
        private RenneLia.CustomControls.NormalPanel normalPanel1;
        private RenneLia.CustomControls.HintLabel lblItemCount;
        private RenneLia.CustomControls.BoldLabel lblItemTotal;
        private RenneLia.CustomControls.ctlGistTextBox txtRoundOff;
        private RenneLia.CustomControls.ctlGistTextBox txtDiscount;
        private RenneLia.CustomControls.NormalPanel pnlProducts;
        
        private RenneLia.CustomControls.HintLabel lblItemTotalTax;
        private RenneLia.CustomControls.HintLabel lblItemTotalDiscount;
        private RenneLia.CustomControls.ctlGistTextBox txtNarration;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
        private System.Windows.Forms.GroupBox groupBox1;
        private RenneLia.CustomControls.HintLabel lblBalance;
        private RenneLia.CustomControls.ctlGistTextBox txtPurReturnAccount;
        private RenneLia.CustomControls.ctlGistTextBox txtVoucherType;
        private RenneLia.CustomControls.BoldLabel lblLocalOrInterstatePurchase;
        private RenneLia.CustomControls.ctlGistTextBox txtReturnType;
        private RenneLia.CustomControls.ctlGistTextBox txtOriginalInvoiceNo;
        private RenneLia.CustomControls.ctlGistTextBox txtOriginalInvoiceDate;
    }
}
