namespace RenneLia.Configurations
{
    partial class frmVoucherType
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVoucherType));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.pnlBody = new RenneLia.CustomControls.NormalPanel();
            this.voucherTypeListView = new RenneLia.CustomControls.GistListView();
            this.pnlAction = new RenneLia.CustomControls.NormalPanel();
            this.btnDelete = new RenneLia.CustomControls.DeleteButton();
            this.btnEdit = new RenneLia.CustomControls.DeleteButton();
            this.btnNew = new RenneLia.CustomControls.NormalButton();
            this.pnlAddNew = new RenneLia.CustomControls.NormalPanel();
            this.txtIsPOS = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtExciseCess2Account = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtExciseCess1Account = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtExciseAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtIsExciseInvoice = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDutyTaxType = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.txtIsTaxInvoice = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtVoucherTypeName = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtStartNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtPrefix = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtSuffix = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlTop = new RenneLia.CustomControls.NormalPanel();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.btnShow = new RenneLia.CustomControls.NormalButton();
            this.txtMainVoucherType = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.normalPanelFooter.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.pnlAddNew.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.hintLabel1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 622);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.hintLabel1, 0);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(827, 0);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlBody);
            this.pnlMain.Controls.Add(this.pnlTop);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 55);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 567);
            this.pnlMain.TabIndex = 34;
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.voucherTypeListView);
            this.pnlBody.Controls.Add(this.pnlAction);
            this.pnlBody.Controls.Add(this.pnlAddNew);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Enabled = false;
            this.pnlBody.Location = new System.Drawing.Point(0, 60);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1255, 507);
            this.pnlBody.TabIndex = 3;
            // 
            // voucherTypeListView
            // 
            this.voucherTypeListView.BackColor = System.Drawing.Color.White;
            this.voucherTypeListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.voucherTypeListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.voucherTypeListView.DontHighlightList = false;
            this.voucherTypeListView.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.voucherTypeListView.ForeColor = System.Drawing.Color.Black;
            this.voucherTypeListView.FullRowSelect = true;
            this.voucherTypeListView.HideSelection = false;
            this.voucherTypeListView.LabelWrap = false;
            this.voucherTypeListView.Location = new System.Drawing.Point(0, 155);
            this.voucherTypeListView.MultiSelect = false;
            this.voucherTypeListView.Name = "voucherTypeListView";
            this.voucherTypeListView.Size = new System.Drawing.Size(1255, 352);
            this.voucherTypeListView.TabIndex = 12;
            this.voucherTypeListView.UseCompatibleStateImageBehavior = false;
            this.voucherTypeListView.View = System.Windows.Forms.View.Details;
            this.voucherTypeListView.DoubleClick += new System.EventHandler(this.voucherTypeListView_DoubleClick);
            this.voucherTypeListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.voucherTypeListView_KeyDown);
            // 
            // pnlAction
            // 
            this.pnlAction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAction.Controls.Add(this.btnDelete);
            this.pnlAction.Controls.Add(this.btnEdit);
            this.pnlAction.Controls.Add(this.btnNew);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAction.Location = new System.Drawing.Point(0, 110);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(1255, 45);
            this.pnlAction.TabIndex = 17;
            this.pnlAction.Visible = false;
            // 
            // btnDelete
            // 
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Location = new System.Drawing.Point(1106, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(97, 35);
            this.btnDelete.TabIndex = 15;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Location = new System.Drawing.Point(994, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(97, 35);
            this.btnEdit.TabIndex = 16;
            this.btnEdit.Text = "&Edit";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Location = new System.Drawing.Point(0, 5);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(150, 35);
            this.btnNew.TabIndex = 14;
            this.btnNew.Text = "Add &New Voucher Type";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // pnlAddNew
            // 
            this.pnlAddNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAddNew.Controls.Add(this.txtIsPOS);
            this.pnlAddNew.Controls.Add(this.txtExciseCess2Account);
            this.pnlAddNew.Controls.Add(this.txtExciseCess1Account);
            this.pnlAddNew.Controls.Add(this.txtExciseAccount);
            this.pnlAddNew.Controls.Add(this.txtIsExciseInvoice);
            this.pnlAddNew.Controls.Add(this.txtDutyTaxType);
            this.pnlAddNew.Controls.Add(this.btnSave);
            this.pnlAddNew.Controls.Add(this.txtIsTaxInvoice);
            this.pnlAddNew.Controls.Add(this.txtVoucherTypeName);
            this.pnlAddNew.Controls.Add(this.txtStartNumber);
            this.pnlAddNew.Controls.Add(this.txtPrefix);
            this.pnlAddNew.Controls.Add(this.txtSuffix);
            this.pnlAddNew.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAddNew.Location = new System.Drawing.Point(0, 0);
            this.pnlAddNew.Name = "pnlAddNew";
            this.pnlAddNew.Size = new System.Drawing.Size(1255, 110);
            this.pnlAddNew.TabIndex = 13;
            this.pnlAddNew.Visible = false;
            // 
            // txtIsPOS
            // 
            this.txtIsPOS.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtIsPOS.AddEndOfList = false;
            this.txtIsPOS.ColumnIndex = 0;
            this.txtIsPOS.ColumnName = null;
            this.txtIsPOS.ControlInGrid = false;
            this.txtIsPOS.DoNotClearListViewItems = false;
            this.txtIsPOS.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtIsPOS.HideSelection = true;
            this.txtIsPOS.IsAllowNegativeValue = false;
            this.txtIsPOS.IsBooleanValue = true;
            this.txtIsPOS.IsDate = false;
            this.txtIsPOS.IsDeal = false;
            this.txtIsPOS.IsDrCr = false;
            this.txtIsPOS.IsEmailField = false;
            this.txtIsPOS.IsExpDate = false;
            this.txtIsPOS.IsFirstObject = false;
            this.txtIsPOS.IsNotValidateFinancialYear = false;
            this.txtIsPOS.IsNumericOnlyField = false;
            this.txtIsPOS.IsSpecialCharsNotAllowed = false;
            this.txtIsPOS.IsURLField = false;
            this.txtIsPOS.IsValidControl = false;
            this.txtIsPOS.KeepListVisible = false;
            this.txtIsPOS.Label = "Enable POS Entry (Y/N)";
            this.txtIsPOS.ListDataHeaders = null;
            this.txtIsPOS.ListDataIdField = null;
            this.txtIsPOS.ListDataRows = null;
            this.txtIsPOS.ListviewControl = null;
            this.txtIsPOS.ListviewControlHeight = 0;
            this.txtIsPOS.ListviewControlWidth = 0;
            this.txtIsPOS.ListviewOnFocus = false;
            this.txtIsPOS.Location = new System.Drawing.Point(984, 39);
            this.txtIsPOS.MaxLength = 3;
            this.txtIsPOS.Name = "txtIsPOS";
            this.txtIsPOS.NextFocusControl = null;
            this.txtIsPOS.NoProperCasing = false;
            this.txtIsPOS.ParentGrid = null;
            this.txtIsPOS.PasswordChar = '\0';
            this.txtIsPOS.PutCursorToEndOnfocus = false;
            this.txtIsPOS.ReadOnly = false;
            this.txtIsPOS.ReplacementValueOfSpaceKey = null;
            this.txtIsPOS.RequiredField = true;
            this.txtIsPOS.SearchByCode = false;
            this.txtIsPOS.SearchCode = null;
            this.txtIsPOS.SelectedId = null;
            this.txtIsPOS.SelectionLength = 0;
            this.txtIsPOS.SelectionStart = 0;
            this.txtIsPOS.ShowLabel = true;
            this.txtIsPOS.ShowListviewActualSize = false;
            this.txtIsPOS.Size = new System.Drawing.Size(215, 18);
            this.txtIsPOS.StopEnterKey = false;
            this.txtIsPOS.SupressValidation = false;
            this.txtIsPOS.TabIndex = 11;
            this.txtIsPOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtIsPOS.TextBoxBoolean = false;
            this.txtIsPOS.TextBoxDate = null;
            this.txtIsPOS.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtIsPOS.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtIsPOS.TextBoxExpDateFormat = null;
            this.txtIsPOS.ToolTipOnFocus = null;
            this.txtIsPOS.ValidValue = null;
            this.txtIsPOS.Visible = false;
            this.txtIsPOS.WordWrap = true;
            // 
            // txtExciseCess2Account
            // 
            this.txtExciseCess2Account.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtExciseCess2Account.AddEndOfList = false;
            this.txtExciseCess2Account.ColumnIndex = 0;
            this.txtExciseCess2Account.ColumnName = null;
            this.txtExciseCess2Account.ControlInGrid = false;
            this.txtExciseCess2Account.DoNotClearListViewItems = false;
            this.txtExciseCess2Account.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtExciseCess2Account.HideSelection = true;
            this.txtExciseCess2Account.IsAllowNegativeValue = false;
            this.txtExciseCess2Account.IsBooleanValue = false;
            this.txtExciseCess2Account.IsDate = false;
            this.txtExciseCess2Account.IsDeal = false;
            this.txtExciseCess2Account.IsDrCr = false;
            this.txtExciseCess2Account.IsEmailField = false;
            this.txtExciseCess2Account.IsExpDate = false;
            this.txtExciseCess2Account.IsFirstObject = false;
            this.txtExciseCess2Account.IsNotValidateFinancialYear = false;
            this.txtExciseCess2Account.IsNumericOnlyField = false;
            this.txtExciseCess2Account.IsSpecialCharsNotAllowed = false;
            this.txtExciseCess2Account.IsURLField = false;
            this.txtExciseCess2Account.IsValidControl = false;
            this.txtExciseCess2Account.KeepListVisible = false;
            this.txtExciseCess2Account.Label = "Cess (2) Account";
            this.txtExciseCess2Account.ListDataHeaders = null;
            this.txtExciseCess2Account.ListDataIdField = null;
            this.txtExciseCess2Account.ListDataRows = null;
            this.txtExciseCess2Account.ListviewControl = null;
            this.txtExciseCess2Account.ListviewControlHeight = 0;
            this.txtExciseCess2Account.ListviewControlWidth = 0;
            this.txtExciseCess2Account.ListviewOnFocus = false;
            this.txtExciseCess2Account.Location = new System.Drawing.Point(740, 69);
            this.txtExciseCess2Account.MaxLength = 32767;
            this.txtExciseCess2Account.Name = "txtExciseCess2Account";
            this.txtExciseCess2Account.NextFocusControl = null;
            this.txtExciseCess2Account.NoProperCasing = false;
            this.txtExciseCess2Account.ParentGrid = null;
            this.txtExciseCess2Account.PasswordChar = '\0';
            this.txtExciseCess2Account.PutCursorToEndOnfocus = false;
            this.txtExciseCess2Account.ReadOnly = false;
            this.txtExciseCess2Account.ReplacementValueOfSpaceKey = null;
            this.txtExciseCess2Account.RequiredField = true;
            this.txtExciseCess2Account.SearchByCode = false;
            this.txtExciseCess2Account.SearchCode = null;
            this.txtExciseCess2Account.SelectedId = null;
            this.txtExciseCess2Account.SelectionLength = 0;
            this.txtExciseCess2Account.SelectionStart = 0;
            this.txtExciseCess2Account.ShowLabel = true;
            this.txtExciseCess2Account.ShowListviewActualSize = false;
            this.txtExciseCess2Account.Size = new System.Drawing.Size(360, 18);
            this.txtExciseCess2Account.StopEnterKey = false;
            this.txtExciseCess2Account.SupressValidation = false;
            this.txtExciseCess2Account.TabIndex = 13;
            this.txtExciseCess2Account.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtExciseCess2Account.TextBoxBoolean = false;
            this.txtExciseCess2Account.TextBoxDate = null;
            this.txtExciseCess2Account.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtExciseCess2Account.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtExciseCess2Account.TextBoxExpDateFormat = null;
            this.txtExciseCess2Account.ToolTipOnFocus = null;
            this.txtExciseCess2Account.ValidValue = null;
            this.txtExciseCess2Account.Visible = false;
            this.txtExciseCess2Account.WordWrap = true;
            // 
            // txtExciseCess1Account
            // 
            this.txtExciseCess1Account.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtExciseCess1Account.AddEndOfList = false;
            this.txtExciseCess1Account.ColumnIndex = 0;
            this.txtExciseCess1Account.ColumnName = null;
            this.txtExciseCess1Account.ControlInGrid = false;
            this.txtExciseCess1Account.DoNotClearListViewItems = false;
            this.txtExciseCess1Account.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtExciseCess1Account.HideSelection = true;
            this.txtExciseCess1Account.IsAllowNegativeValue = false;
            this.txtExciseCess1Account.IsBooleanValue = false;
            this.txtExciseCess1Account.IsDate = false;
            this.txtExciseCess1Account.IsDeal = false;
            this.txtExciseCess1Account.IsDrCr = false;
            this.txtExciseCess1Account.IsEmailField = false;
            this.txtExciseCess1Account.IsExpDate = false;
            this.txtExciseCess1Account.IsFirstObject = false;
            this.txtExciseCess1Account.IsNotValidateFinancialYear = false;
            this.txtExciseCess1Account.IsNumericOnlyField = false;
            this.txtExciseCess1Account.IsSpecialCharsNotAllowed = false;
            this.txtExciseCess1Account.IsURLField = false;
            this.txtExciseCess1Account.IsValidControl = false;
            this.txtExciseCess1Account.KeepListVisible = false;
            this.txtExciseCess1Account.Label = "Cess(1) Account";
            this.txtExciseCess1Account.ListDataHeaders = null;
            this.txtExciseCess1Account.ListDataIdField = null;
            this.txtExciseCess1Account.ListDataRows = null;
            this.txtExciseCess1Account.ListviewControl = null;
            this.txtExciseCess1Account.ListviewControlHeight = 0;
            this.txtExciseCess1Account.ListviewControlWidth = 0;
            this.txtExciseCess1Account.ListviewOnFocus = false;
            this.txtExciseCess1Account.Location = new System.Drawing.Point(374, 69);
            this.txtExciseCess1Account.MaxLength = 32767;
            this.txtExciseCess1Account.Name = "txtExciseCess1Account";
            this.txtExciseCess1Account.NextFocusControl = null;
            this.txtExciseCess1Account.NoProperCasing = false;
            this.txtExciseCess1Account.ParentGrid = null;
            this.txtExciseCess1Account.PasswordChar = '\0';
            this.txtExciseCess1Account.PutCursorToEndOnfocus = false;
            this.txtExciseCess1Account.ReadOnly = false;
            this.txtExciseCess1Account.ReplacementValueOfSpaceKey = null;
            this.txtExciseCess1Account.RequiredField = true;
            this.txtExciseCess1Account.SearchByCode = false;
            this.txtExciseCess1Account.SearchCode = null;
            this.txtExciseCess1Account.SelectedId = null;
            this.txtExciseCess1Account.SelectionLength = 0;
            this.txtExciseCess1Account.SelectionStart = 0;
            this.txtExciseCess1Account.ShowLabel = true;
            this.txtExciseCess1Account.ShowListviewActualSize = false;
            this.txtExciseCess1Account.Size = new System.Drawing.Size(360, 18);
            this.txtExciseCess1Account.StopEnterKey = false;
            this.txtExciseCess1Account.SupressValidation = false;
            this.txtExciseCess1Account.TabIndex = 12;
            this.txtExciseCess1Account.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtExciseCess1Account.TextBoxBoolean = false;
            this.txtExciseCess1Account.TextBoxDate = null;
            this.txtExciseCess1Account.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtExciseCess1Account.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtExciseCess1Account.TextBoxExpDateFormat = null;
            this.txtExciseCess1Account.ToolTipOnFocus = null;
            this.txtExciseCess1Account.ValidValue = null;
            this.txtExciseCess1Account.Visible = false;
            this.txtExciseCess1Account.WordWrap = true;
            // 
            // txtExciseAccount
            // 
            this.txtExciseAccount.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtExciseAccount.AddEndOfList = false;
            this.txtExciseAccount.ColumnIndex = 0;
            this.txtExciseAccount.ColumnName = null;
            this.txtExciseAccount.ControlInGrid = false;
            this.txtExciseAccount.DoNotClearListViewItems = false;
            this.txtExciseAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtExciseAccount.HideSelection = true;
            this.txtExciseAccount.IsAllowNegativeValue = false;
            this.txtExciseAccount.IsBooleanValue = false;
            this.txtExciseAccount.IsDate = false;
            this.txtExciseAccount.IsDeal = false;
            this.txtExciseAccount.IsDrCr = false;
            this.txtExciseAccount.IsEmailField = false;
            this.txtExciseAccount.IsExpDate = false;
            this.txtExciseAccount.IsFirstObject = false;
            this.txtExciseAccount.IsNotValidateFinancialYear = false;
            this.txtExciseAccount.IsNumericOnlyField = false;
            this.txtExciseAccount.IsSpecialCharsNotAllowed = false;
            this.txtExciseAccount.IsURLField = false;
            this.txtExciseAccount.IsValidControl = false;
            this.txtExciseAccount.KeepListVisible = false;
            this.txtExciseAccount.Label = "Excise Account";
            this.txtExciseAccount.ListDataHeaders = null;
            this.txtExciseAccount.ListDataIdField = null;
            this.txtExciseAccount.ListDataRows = null;
            this.txtExciseAccount.ListviewControl = null;
            this.txtExciseAccount.ListviewControlHeight = 0;
            this.txtExciseAccount.ListviewControlWidth = 0;
            this.txtExciseAccount.ListviewOnFocus = false;
            this.txtExciseAccount.Location = new System.Drawing.Point(6, 69);
            this.txtExciseAccount.MaxLength = 32767;
            this.txtExciseAccount.Name = "txtExciseAccount";
            this.txtExciseAccount.NextFocusControl = null;
            this.txtExciseAccount.NoProperCasing = false;
            this.txtExciseAccount.ParentGrid = null;
            this.txtExciseAccount.PasswordChar = '\0';
            this.txtExciseAccount.PutCursorToEndOnfocus = false;
            this.txtExciseAccount.ReadOnly = false;
            this.txtExciseAccount.ReplacementValueOfSpaceKey = null;
            this.txtExciseAccount.RequiredField = true;
            this.txtExciseAccount.SearchByCode = false;
            this.txtExciseAccount.SearchCode = null;
            this.txtExciseAccount.SelectedId = null;
            this.txtExciseAccount.SelectionLength = 0;
            this.txtExciseAccount.SelectionStart = 0;
            this.txtExciseAccount.ShowLabel = true;
            this.txtExciseAccount.ShowListviewActualSize = false;
            this.txtExciseAccount.Size = new System.Drawing.Size(360, 18);
            this.txtExciseAccount.StopEnterKey = false;
            this.txtExciseAccount.SupressValidation = false;
            this.txtExciseAccount.TabIndex = 11;
            this.txtExciseAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtExciseAccount.TextBoxBoolean = false;
            this.txtExciseAccount.TextBoxDate = null;
            this.txtExciseAccount.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtExciseAccount.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtExciseAccount.TextBoxExpDateFormat = null;
            this.txtExciseAccount.ToolTipOnFocus = null;
            this.txtExciseAccount.ValidValue = null;
            this.txtExciseAccount.Visible = false;
            this.txtExciseAccount.WordWrap = true;
            // 
            // txtIsExciseInvoice
            // 
            this.txtIsExciseInvoice.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtIsExciseInvoice.AddEndOfList = false;
            this.txtIsExciseInvoice.ColumnIndex = 0;
            this.txtIsExciseInvoice.ColumnName = null;
            this.txtIsExciseInvoice.ControlInGrid = false;
            this.txtIsExciseInvoice.DoNotClearListViewItems = false;
            this.txtIsExciseInvoice.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtIsExciseInvoice.HideSelection = true;
            this.txtIsExciseInvoice.IsAllowNegativeValue = false;
            this.txtIsExciseInvoice.IsBooleanValue = true;
            this.txtIsExciseInvoice.IsDate = false;
            this.txtIsExciseInvoice.IsDeal = false;
            this.txtIsExciseInvoice.IsDrCr = false;
            this.txtIsExciseInvoice.IsEmailField = false;
            this.txtIsExciseInvoice.IsExpDate = false;
            this.txtIsExciseInvoice.IsFirstObject = false;
            this.txtIsExciseInvoice.IsNotValidateFinancialYear = false;
            this.txtIsExciseInvoice.IsNumericOnlyField = false;
            this.txtIsExciseInvoice.IsSpecialCharsNotAllowed = false;
            this.txtIsExciseInvoice.IsURLField = false;
            this.txtIsExciseInvoice.IsValidControl = false;
            this.txtIsExciseInvoice.KeepListVisible = false;
            this.txtIsExciseInvoice.Label = "Is Excise Invoice";
            this.txtIsExciseInvoice.ListDataHeaders = null;
            this.txtIsExciseInvoice.ListDataIdField = null;
            this.txtIsExciseInvoice.ListDataRows = null;
            this.txtIsExciseInvoice.ListviewControl = null;
            this.txtIsExciseInvoice.ListviewControlHeight = 0;
            this.txtIsExciseInvoice.ListviewControlWidth = 0;
            this.txtIsExciseInvoice.ListviewOnFocus = false;
            this.txtIsExciseInvoice.Location = new System.Drawing.Point(677, 39);
            this.txtIsExciseInvoice.MaxLength = 3;
            this.txtIsExciseInvoice.Name = "txtIsExciseInvoice";
            this.txtIsExciseInvoice.NextFocusControl = null;
            this.txtIsExciseInvoice.NoProperCasing = false;
            this.txtIsExciseInvoice.ParentGrid = null;
            this.txtIsExciseInvoice.PasswordChar = '\0';
            this.txtIsExciseInvoice.PutCursorToEndOnfocus = false;
            this.txtIsExciseInvoice.ReadOnly = false;
            this.txtIsExciseInvoice.ReplacementValueOfSpaceKey = null;
            this.txtIsExciseInvoice.RequiredField = true;
            this.txtIsExciseInvoice.SearchByCode = false;
            this.txtIsExciseInvoice.SearchCode = null;
            this.txtIsExciseInvoice.SelectedId = null;
            this.txtIsExciseInvoice.SelectionLength = 0;
            this.txtIsExciseInvoice.SelectionStart = 0;
            this.txtIsExciseInvoice.ShowLabel = true;
            this.txtIsExciseInvoice.ShowListviewActualSize = false;
            this.txtIsExciseInvoice.Size = new System.Drawing.Size(215, 18);
            this.txtIsExciseInvoice.StopEnterKey = false;
            this.txtIsExciseInvoice.SupressValidation = false;
            this.txtIsExciseInvoice.TabIndex = 10;
            this.txtIsExciseInvoice.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtIsExciseInvoice.TextBoxBoolean = false;
            this.txtIsExciseInvoice.TextBoxDate = null;
            this.txtIsExciseInvoice.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtIsExciseInvoice.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtIsExciseInvoice.TextBoxExpDateFormat = null;
            this.txtIsExciseInvoice.ToolTipOnFocus = null;
            this.txtIsExciseInvoice.ValidValue = null;
            this.txtIsExciseInvoice.Visible = false;
            this.txtIsExciseInvoice.WordWrap = true;
            // 
            // txtDutyTaxType
            // 
            this.txtDutyTaxType.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtDutyTaxType.AddEndOfList = false;
            this.txtDutyTaxType.ColumnIndex = 0;
            this.txtDutyTaxType.ColumnName = null;
            this.txtDutyTaxType.ControlInGrid = false;
            this.txtDutyTaxType.DoNotClearListViewItems = false;
            this.txtDutyTaxType.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtDutyTaxType.HideSelection = true;
            this.txtDutyTaxType.IsAllowNegativeValue = false;
            this.txtDutyTaxType.IsBooleanValue = false;
            this.txtDutyTaxType.IsDate = false;
            this.txtDutyTaxType.IsDeal = false;
            this.txtDutyTaxType.IsDrCr = false;
            this.txtDutyTaxType.IsEmailField = false;
            this.txtDutyTaxType.IsExpDate = false;
            this.txtDutyTaxType.IsFirstObject = false;
            this.txtDutyTaxType.IsNotValidateFinancialYear = false;
            this.txtDutyTaxType.IsNumericOnlyField = false;
            this.txtDutyTaxType.IsSpecialCharsNotAllowed = false;
            this.txtDutyTaxType.IsURLField = false;
            this.txtDutyTaxType.IsValidControl = false;
            this.txtDutyTaxType.KeepListVisible = false;
            this.txtDutyTaxType.Label = "Tax Type";
            this.txtDutyTaxType.ListDataHeaders = null;
            this.txtDutyTaxType.ListDataIdField = null;
            this.txtDutyTaxType.ListDataRows = null;
            this.txtDutyTaxType.ListviewControl = null;
            this.txtDutyTaxType.ListviewControlHeight = 0;
            this.txtDutyTaxType.ListviewControlWidth = 0;
            this.txtDutyTaxType.ListviewOnFocus = false;
            this.txtDutyTaxType.Location = new System.Drawing.Point(7, 39);
            this.txtDutyTaxType.MaxLength = 50;
            this.txtDutyTaxType.Name = "txtDutyTaxType";
            this.txtDutyTaxType.NextFocusControl = null;
            this.txtDutyTaxType.NoProperCasing = false;
            this.txtDutyTaxType.ParentGrid = null;
            this.txtDutyTaxType.PasswordChar = '\0';
            this.txtDutyTaxType.PutCursorToEndOnfocus = false;
            this.txtDutyTaxType.ReadOnly = false;
            this.txtDutyTaxType.ReplacementValueOfSpaceKey = null;
            this.txtDutyTaxType.RequiredField = true;
            this.txtDutyTaxType.SearchByCode = false;
            this.txtDutyTaxType.SearchCode = null;
            this.txtDutyTaxType.SelectedId = null;
            this.txtDutyTaxType.SelectionLength = 0;
            this.txtDutyTaxType.SelectionStart = 0;
            this.txtDutyTaxType.ShowLabel = true;
            this.txtDutyTaxType.ShowListviewActualSize = false;
            this.txtDutyTaxType.Size = new System.Drawing.Size(324, 18);
            this.txtDutyTaxType.StopEnterKey = false;
            this.txtDutyTaxType.SupressValidation = false;
            this.txtDutyTaxType.TabIndex = 8;
            this.txtDutyTaxType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDutyTaxType.TextBoxBoolean = false;
            this.txtDutyTaxType.TextBoxDate = null;
            this.txtDutyTaxType.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtDutyTaxType.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtDutyTaxType.TextBoxExpDateFormat = null;
            this.txtDutyTaxType.ToolTipOnFocus = null;
            this.txtDutyTaxType.ValidValue = null;
            this.txtDutyTaxType.WordWrap = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(1107, 69);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "&Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtIsTaxInvoice
            // 
            this.txtIsTaxInvoice.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtIsTaxInvoice.AddEndOfList = false;
            this.txtIsTaxInvoice.ColumnIndex = 0;
            this.txtIsTaxInvoice.ColumnName = null;
            this.txtIsTaxInvoice.ControlInGrid = false;
            this.txtIsTaxInvoice.DoNotClearListViewItems = false;
            this.txtIsTaxInvoice.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtIsTaxInvoice.HideSelection = true;
            this.txtIsTaxInvoice.IsAllowNegativeValue = false;
            this.txtIsTaxInvoice.IsBooleanValue = true;
            this.txtIsTaxInvoice.IsDate = false;
            this.txtIsTaxInvoice.IsDeal = false;
            this.txtIsTaxInvoice.IsDrCr = false;
            this.txtIsTaxInvoice.IsEmailField = false;
            this.txtIsTaxInvoice.IsExpDate = false;
            this.txtIsTaxInvoice.IsFirstObject = false;
            this.txtIsTaxInvoice.IsNotValidateFinancialYear = false;
            this.txtIsTaxInvoice.IsNumericOnlyField = false;
            this.txtIsTaxInvoice.IsSpecialCharsNotAllowed = false;
            this.txtIsTaxInvoice.IsURLField = false;
            this.txtIsTaxInvoice.IsValidControl = false;
            this.txtIsTaxInvoice.KeepListVisible = false;
            this.txtIsTaxInvoice.Label = "Is Tax Invoice";
            this.txtIsTaxInvoice.ListDataHeaders = null;
            this.txtIsTaxInvoice.ListDataIdField = null;
            this.txtIsTaxInvoice.ListDataRows = null;
            this.txtIsTaxInvoice.ListviewControl = null;
            this.txtIsTaxInvoice.ListviewControlHeight = 0;
            this.txtIsTaxInvoice.ListviewControlWidth = 0;
            this.txtIsTaxInvoice.ListviewOnFocus = false;
            this.txtIsTaxInvoice.Location = new System.Drawing.Point(333, 39);
            this.txtIsTaxInvoice.MaxLength = 3;
            this.txtIsTaxInvoice.Name = "txtIsTaxInvoice";
            this.txtIsTaxInvoice.NextFocusControl = null;
            this.txtIsTaxInvoice.NoProperCasing = false;
            this.txtIsTaxInvoice.ParentGrid = null;
            this.txtIsTaxInvoice.PasswordChar = '\0';
            this.txtIsTaxInvoice.PutCursorToEndOnfocus = false;
            this.txtIsTaxInvoice.ReadOnly = false;
            this.txtIsTaxInvoice.ReplacementValueOfSpaceKey = null;
            this.txtIsTaxInvoice.RequiredField = true;
            this.txtIsTaxInvoice.SearchByCode = false;
            this.txtIsTaxInvoice.SearchCode = null;
            this.txtIsTaxInvoice.SelectedId = null;
            this.txtIsTaxInvoice.SelectionLength = 0;
            this.txtIsTaxInvoice.SelectionStart = 0;
            this.txtIsTaxInvoice.ShowLabel = true;
            this.txtIsTaxInvoice.ShowListviewActualSize = false;
            this.txtIsTaxInvoice.Size = new System.Drawing.Size(215, 18);
            this.txtIsTaxInvoice.StopEnterKey = false;
            this.txtIsTaxInvoice.SupressValidation = false;
            this.txtIsTaxInvoice.TabIndex = 9;
            this.txtIsTaxInvoice.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtIsTaxInvoice.TextBoxBoolean = false;
            this.txtIsTaxInvoice.TextBoxDate = null;
            this.txtIsTaxInvoice.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtIsTaxInvoice.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtIsTaxInvoice.TextBoxExpDateFormat = null;
            this.txtIsTaxInvoice.ToolTipOnFocus = null;
            this.txtIsTaxInvoice.ValidValue = null;
            this.txtIsTaxInvoice.Visible = false;
            this.txtIsTaxInvoice.WordWrap = true;
            // 
            // txtVoucherTypeName
            // 
            this.txtVoucherTypeName.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtVoucherTypeName.AddEndOfList = false;
            this.txtVoucherTypeName.ColumnIndex = 0;
            this.txtVoucherTypeName.ColumnName = null;
            this.txtVoucherTypeName.ControlInGrid = false;
            this.txtVoucherTypeName.DoNotClearListViewItems = false;
            this.txtVoucherTypeName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtVoucherTypeName.HideSelection = true;
            this.txtVoucherTypeName.IsAllowNegativeValue = false;
            this.txtVoucherTypeName.IsBooleanValue = false;
            this.txtVoucherTypeName.IsDate = false;
            this.txtVoucherTypeName.IsDeal = false;
            this.txtVoucherTypeName.IsDrCr = false;
            this.txtVoucherTypeName.IsEmailField = false;
            this.txtVoucherTypeName.IsExpDate = false;
            this.txtVoucherTypeName.IsFirstObject = false;
            this.txtVoucherTypeName.IsNotValidateFinancialYear = false;
            this.txtVoucherTypeName.IsNumericOnlyField = false;
            this.txtVoucherTypeName.IsSpecialCharsNotAllowed = false;
            this.txtVoucherTypeName.IsURLField = false;
            this.txtVoucherTypeName.IsValidControl = false;
            this.txtVoucherTypeName.KeepListVisible = false;
            this.txtVoucherTypeName.Label = "Voucher Name";
            this.txtVoucherTypeName.ListDataHeaders = null;
            this.txtVoucherTypeName.ListDataIdField = null;
            this.txtVoucherTypeName.ListDataRows = null;
            this.txtVoucherTypeName.ListviewControl = null;
            this.txtVoucherTypeName.ListviewControlHeight = 0;
            this.txtVoucherTypeName.ListviewControlWidth = 0;
            this.txtVoucherTypeName.ListviewOnFocus = false;
            this.txtVoucherTypeName.Location = new System.Drawing.Point(7, 8);
            this.txtVoucherTypeName.MaxLength = 50;
            this.txtVoucherTypeName.Name = "txtVoucherTypeName";
            this.txtVoucherTypeName.NextFocusControl = null;
            this.txtVoucherTypeName.NoProperCasing = true;
            this.txtVoucherTypeName.ParentGrid = null;
            this.txtVoucherTypeName.PasswordChar = '\0';
            this.txtVoucherTypeName.PutCursorToEndOnfocus = false;
            this.txtVoucherTypeName.ReadOnly = false;
            this.txtVoucherTypeName.ReplacementValueOfSpaceKey = null;
            this.txtVoucherTypeName.RequiredField = true;
            this.txtVoucherTypeName.SearchByCode = false;
            this.txtVoucherTypeName.SearchCode = null;
            this.txtVoucherTypeName.SelectedId = null;
            this.txtVoucherTypeName.SelectionLength = 0;
            this.txtVoucherTypeName.SelectionStart = 0;
            this.txtVoucherTypeName.ShowLabel = true;
            this.txtVoucherTypeName.ShowListviewActualSize = false;
            this.txtVoucherTypeName.Size = new System.Drawing.Size(324, 18);
            this.txtVoucherTypeName.StopEnterKey = false;
            this.txtVoucherTypeName.SupressValidation = false;
            this.txtVoucherTypeName.TabIndex = 4;
            this.txtVoucherTypeName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtVoucherTypeName.TextBoxBoolean = false;
            this.txtVoucherTypeName.TextBoxDate = null;
            this.txtVoucherTypeName.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtVoucherTypeName.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtVoucherTypeName.TextBoxExpDateFormat = null;
            this.txtVoucherTypeName.ToolTipOnFocus = null;
            this.txtVoucherTypeName.ValidValue = null;
            this.txtVoucherTypeName.WordWrap = true;
            // 
            // txtStartNumber
            // 
            this.txtStartNumber.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtStartNumber.AddEndOfList = false;
            this.txtStartNumber.ColumnIndex = 0;
            this.txtStartNumber.ColumnName = null;
            this.txtStartNumber.ControlInGrid = false;
            this.txtStartNumber.DoNotClearListViewItems = false;
            this.txtStartNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtStartNumber.HideSelection = true;
            this.txtStartNumber.IsAllowNegativeValue = false;
            this.txtStartNumber.IsBooleanValue = false;
            this.txtStartNumber.IsDate = false;
            this.txtStartNumber.IsDeal = false;
            this.txtStartNumber.IsDrCr = false;
            this.txtStartNumber.IsEmailField = false;
            this.txtStartNumber.IsExpDate = false;
            this.txtStartNumber.IsFirstObject = false;
            this.txtStartNumber.IsNotValidateFinancialYear = false;
            this.txtStartNumber.IsNumericOnlyField = true;
            this.txtStartNumber.IsSpecialCharsNotAllowed = false;
            this.txtStartNumber.IsURLField = false;
            this.txtStartNumber.IsValidControl = false;
            this.txtStartNumber.KeepListVisible = false;
            this.txtStartNumber.Label = "Start Number";
            this.txtStartNumber.ListDataHeaders = null;
            this.txtStartNumber.ListDataIdField = null;
            this.txtStartNumber.ListDataRows = null;
            this.txtStartNumber.ListviewControl = null;
            this.txtStartNumber.ListviewControlHeight = 0;
            this.txtStartNumber.ListviewControlWidth = 0;
            this.txtStartNumber.ListviewOnFocus = false;
            this.txtStartNumber.Location = new System.Drawing.Point(985, 8);
            this.txtStartNumber.MaxLength = 14;
            this.txtStartNumber.Name = "txtStartNumber";
            this.txtStartNumber.NextFocusControl = null;
            this.txtStartNumber.NoProperCasing = false;
            this.txtStartNumber.ParentGrid = null;
            this.txtStartNumber.PasswordChar = '\0';
            this.txtStartNumber.PutCursorToEndOnfocus = false;
            this.txtStartNumber.ReadOnly = false;
            this.txtStartNumber.ReplacementValueOfSpaceKey = null;
            this.txtStartNumber.RequiredField = true;
            this.txtStartNumber.SearchByCode = false;
            this.txtStartNumber.SearchCode = null;
            this.txtStartNumber.SelectedId = null;
            this.txtStartNumber.SelectionLength = 0;
            this.txtStartNumber.SelectionStart = 0;
            this.txtStartNumber.ShowLabel = true;
            this.txtStartNumber.ShowListviewActualSize = false;
            this.txtStartNumber.Size = new System.Drawing.Size(230, 18);
            this.txtStartNumber.StopEnterKey = false;
            this.txtStartNumber.SupressValidation = false;
            this.txtStartNumber.TabIndex = 7;
            this.txtStartNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStartNumber.TextBoxBoolean = false;
            this.txtStartNumber.TextBoxDate = null;
            this.txtStartNumber.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtStartNumber.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtStartNumber.TextBoxExpDateFormat = null;
            this.txtStartNumber.ToolTipOnFocus = null;
            this.txtStartNumber.ValidValue = null;
            this.txtStartNumber.WordWrap = true;
            // 
            // txtPrefix
            // 
            this.txtPrefix.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPrefix.AddEndOfList = false;
            this.txtPrefix.ColumnIndex = 0;
            this.txtPrefix.ColumnName = null;
            this.txtPrefix.ControlInGrid = false;
            this.txtPrefix.DoNotClearListViewItems = false;
            this.txtPrefix.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtPrefix.HideSelection = true;
            this.txtPrefix.IsAllowNegativeValue = false;
            this.txtPrefix.IsBooleanValue = false;
            this.txtPrefix.IsDate = false;
            this.txtPrefix.IsDeal = false;
            this.txtPrefix.IsDrCr = false;
            this.txtPrefix.IsEmailField = false;
            this.txtPrefix.IsExpDate = false;
            this.txtPrefix.IsFirstObject = false;
            this.txtPrefix.IsNotValidateFinancialYear = false;
            this.txtPrefix.IsNumericOnlyField = false;
            this.txtPrefix.IsSpecialCharsNotAllowed = false;
            this.txtPrefix.IsURLField = false;
            this.txtPrefix.IsValidControl = false;
            this.txtPrefix.KeepListVisible = false;
            this.txtPrefix.Label = "Prefix";
            this.txtPrefix.ListDataHeaders = null;
            this.txtPrefix.ListDataIdField = null;
            this.txtPrefix.ListDataRows = null;
            this.txtPrefix.ListviewControl = null;
            this.txtPrefix.ListviewControlHeight = 0;
            this.txtPrefix.ListviewControlWidth = 0;
            this.txtPrefix.ListviewOnFocus = false;
            this.txtPrefix.Location = new System.Drawing.Point(333, 8);
            this.txtPrefix.MaxLength = 15;
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.NextFocusControl = null;
            this.txtPrefix.NoProperCasing = true;
            this.txtPrefix.ParentGrid = null;
            this.txtPrefix.PasswordChar = '\0';
            this.txtPrefix.PutCursorToEndOnfocus = false;
            this.txtPrefix.ReadOnly = false;
            this.txtPrefix.ReplacementValueOfSpaceKey = null;
            this.txtPrefix.RequiredField = false;
            this.txtPrefix.SearchByCode = false;
            this.txtPrefix.SearchCode = null;
            this.txtPrefix.SelectedId = null;
            this.txtPrefix.SelectionLength = 0;
            this.txtPrefix.SelectionStart = 0;
            this.txtPrefix.ShowLabel = true;
            this.txtPrefix.ShowListviewActualSize = false;
            this.txtPrefix.Size = new System.Drawing.Size(302, 18);
            this.txtPrefix.StopEnterKey = false;
            this.txtPrefix.SupressValidation = false;
            this.txtPrefix.TabIndex = 5;
            this.txtPrefix.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPrefix.TextBoxBoolean = false;
            this.txtPrefix.TextBoxDate = null;
            this.txtPrefix.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPrefix.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtPrefix.TextBoxExpDateFormat = null;
            this.txtPrefix.ToolTipOnFocus = null;
            this.txtPrefix.ValidValue = null;
            this.txtPrefix.WordWrap = true;
            // 
            // txtSuffix
            // 
            this.txtSuffix.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtSuffix.AddEndOfList = false;
            this.txtSuffix.ColumnIndex = 0;
            this.txtSuffix.ColumnName = null;
            this.txtSuffix.ControlInGrid = false;
            this.txtSuffix.DoNotClearListViewItems = false;
            this.txtSuffix.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtSuffix.HideSelection = true;
            this.txtSuffix.IsAllowNegativeValue = false;
            this.txtSuffix.IsBooleanValue = false;
            this.txtSuffix.IsDate = false;
            this.txtSuffix.IsDeal = false;
            this.txtSuffix.IsDrCr = false;
            this.txtSuffix.IsEmailField = false;
            this.txtSuffix.IsExpDate = false;
            this.txtSuffix.IsFirstObject = false;
            this.txtSuffix.IsNotValidateFinancialYear = false;
            this.txtSuffix.IsNumericOnlyField = false;
            this.txtSuffix.IsSpecialCharsNotAllowed = false;
            this.txtSuffix.IsURLField = false;
            this.txtSuffix.IsValidControl = false;
            this.txtSuffix.KeepListVisible = false;
            this.txtSuffix.Label = "Suffix";
            this.txtSuffix.ListDataHeaders = null;
            this.txtSuffix.ListDataIdField = null;
            this.txtSuffix.ListDataRows = null;
            this.txtSuffix.ListviewControl = null;
            this.txtSuffix.ListviewControlHeight = 0;
            this.txtSuffix.ListviewControlWidth = 0;
            this.txtSuffix.ListviewOnFocus = false;
            this.txtSuffix.Location = new System.Drawing.Point(677, 8);
            this.txtSuffix.MaxLength = 10;
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.NextFocusControl = null;
            this.txtSuffix.NoProperCasing = true;
            this.txtSuffix.ParentGrid = null;
            this.txtSuffix.PasswordChar = '\0';
            this.txtSuffix.PutCursorToEndOnfocus = false;
            this.txtSuffix.ReadOnly = false;
            this.txtSuffix.ReplacementValueOfSpaceKey = null;
            this.txtSuffix.RequiredField = false;
            this.txtSuffix.SearchByCode = false;
            this.txtSuffix.SearchCode = null;
            this.txtSuffix.SelectedId = null;
            this.txtSuffix.SelectionLength = 0;
            this.txtSuffix.SelectionStart = 0;
            this.txtSuffix.ShowLabel = true;
            this.txtSuffix.ShowListviewActualSize = false;
            this.txtSuffix.Size = new System.Drawing.Size(302, 18);
            this.txtSuffix.StopEnterKey = false;
            this.txtSuffix.SupressValidation = false;
            this.txtSuffix.TabIndex = 6;
            this.txtSuffix.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSuffix.TextBoxBoolean = false;
            this.txtSuffix.TextBoxDate = null;
            this.txtSuffix.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtSuffix.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtSuffix.TextBoxExpDateFormat = null;
            this.txtSuffix.ToolTipOnFocus = null;
            this.txtSuffix.ValidValue = null;
            this.txtSuffix.WordWrap = true;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.SystemColors.Window;
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Controls.Add(this.btnShow);
            this.pnlTop.Controls.Add(this.txtMainVoucherType);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1255, 60);
            this.pnlTop.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(1108, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnShow
            // 
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.Location = new System.Drawing.Point(538, 9);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(56, 35);
            this.btnShow.TabIndex = 2;
            this.btnShow.Text = "Load";
            this.btnShow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // txtMainVoucherType
            // 
            this.txtMainVoucherType.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtMainVoucherType.AddEndOfList = false;
            this.txtMainVoucherType.ColumnIndex = 0;
            this.txtMainVoucherType.ColumnName = null;
            this.txtMainVoucherType.ControlInGrid = false;
            this.txtMainVoucherType.DoNotClearListViewItems = false;
            this.txtMainVoucherType.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtMainVoucherType.HideSelection = true;
            this.txtMainVoucherType.IsAllowNegativeValue = false;
            this.txtMainVoucherType.IsBooleanValue = false;
            this.txtMainVoucherType.IsDate = false;
            this.txtMainVoucherType.IsDeal = false;
            this.txtMainVoucherType.IsDrCr = false;
            this.txtMainVoucherType.IsEmailField = false;
            this.txtMainVoucherType.IsExpDate = false;
            this.txtMainVoucherType.IsFirstObject = false;
            this.txtMainVoucherType.IsNotValidateFinancialYear = false;
            this.txtMainVoucherType.IsNumericOnlyField = false;
            this.txtMainVoucherType.IsSpecialCharsNotAllowed = false;
            this.txtMainVoucherType.IsURLField = false;
            this.txtMainVoucherType.IsValidControl = false;
            this.txtMainVoucherType.KeepListVisible = false;
            this.txtMainVoucherType.Label = "Voucher Type";
            this.txtMainVoucherType.ListDataHeaders = null;
            this.txtMainVoucherType.ListDataIdField = null;
            this.txtMainVoucherType.ListDataRows = null;
            this.txtMainVoucherType.ListviewControl = null;
            this.txtMainVoucherType.ListviewControlHeight = 0;
            this.txtMainVoucherType.ListviewControlWidth = 0;
            this.txtMainVoucherType.ListviewOnFocus = false;
            this.txtMainVoucherType.Location = new System.Drawing.Point(2, 17);
            this.txtMainVoucherType.MaxLength = 50;
            this.txtMainVoucherType.Name = "txtMainVoucherType";
            this.txtMainVoucherType.NextFocusControl = null;
            this.txtMainVoucherType.NoProperCasing = false;
            this.txtMainVoucherType.ParentGrid = null;
            this.txtMainVoucherType.PasswordChar = '\0';
            this.txtMainVoucherType.PutCursorToEndOnfocus = false;
            this.txtMainVoucherType.ReadOnly = false;
            this.txtMainVoucherType.ReplacementValueOfSpaceKey = null;
            this.txtMainVoucherType.RequiredField = true;
            this.txtMainVoucherType.SearchByCode = false;
            this.txtMainVoucherType.SearchCode = null;
            this.txtMainVoucherType.SelectedId = null;
            this.txtMainVoucherType.SelectionLength = 0;
            this.txtMainVoucherType.SelectionStart = 0;
            this.txtMainVoucherType.ShowLabel = true;
            this.txtMainVoucherType.ShowListviewActualSize = false;
            this.txtMainVoucherType.Size = new System.Drawing.Size(521, 18);
            this.txtMainVoucherType.StopEnterKey = false;
            this.txtMainVoucherType.SupressValidation = false;
            this.txtMainVoucherType.TabIndex = 1;
            this.txtMainVoucherType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMainVoucherType.TextBoxBoolean = false;
            this.txtMainVoucherType.TextBoxDate = null;
            this.txtMainVoucherType.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtMainVoucherType.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtMainVoucherType.TextBoxExpDateFormat = null;
            this.txtMainVoucherType.ToolTipOnFocus = null;
            this.txtMainVoucherType.ValidValue = null;
            this.txtMainVoucherType.WordWrap = true;
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new System.Drawing.Point(28, 7);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(457, 13);
            this.hintLabel1.TabIndex = 33;
            this.hintLabel1.Text = "Double click to edit voucher type . Select voucher type and press delete to delete voucher type";
            // 
            // frmVoucherType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmVoucherType";
            this.Text = "Voucher Type";
            this.Title = "Voucher Type";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmVoucherType_FormClosed);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlAction.ResumeLayout(false);
            this.pnlAddNew.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.NormalPanel pnlTop;
        private RenneLia.CustomControls.NormalPanel pnlBody;
        private RenneLia.CustomControls.ctlGistTextBox txtMainVoucherType;
        private RenneLia.CustomControls.NormalButton btnShow;
        private RenneLia.CustomControls.GistListView voucherTypeListView;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.ctlGistTextBox txtVoucherTypeName;
        private RenneLia.CustomControls.ctlGistTextBox txtPrefix;
        private RenneLia.CustomControls.ctlGistTextBox txtSuffix;
        private RenneLia.CustomControls.ctlGistTextBox txtStartNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtIsTaxInvoice;
        private RenneLia.CustomControls.CloseButton btnClose;
        private RenneLia.CustomControls.HintLabel hintLabel1;
        private RenneLia.CustomControls.ctlGistTextBox txtDutyTaxType;
        private RenneLia.CustomControls.NormalPanel pnlAddNew;
        private RenneLia.CustomControls.NormalButton btnNew;
        private RenneLia.CustomControls.DeleteButton btnDelete;
        private RenneLia.CustomControls.DeleteButton btnEdit;
        private RenneLia.CustomControls.NormalPanel pnlAction;
        private RenneLia.CustomControls.ctlGistTextBox txtIsExciseInvoice;
        private RenneLia.CustomControls.ctlGistTextBox txtExciseCess2Account;
        private RenneLia.CustomControls.ctlGistTextBox txtExciseCess1Account;
        private RenneLia.CustomControls.ctlGistTextBox txtExciseAccount;
        private RenneLia.CustomControls.ctlGistTextBox txtIsPOS;
    }
}
