namespace RenneLia.Forms.ConfigurationForms
{
    partial class frmBusinessGSTAccounts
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBusinessGSTAccounts));
            this.panelMain = new RenneLia.CustomControls.NormalPanel();
            this.txtEWayBillLimit = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtEnableEwayBillIntraSTate = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtEnableEWayBill = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel3 = new RenneLia.CustomControls.HintLabel();
            this.pnlRCM = new RenneLia.CustomControls.NormalPanel();
            this.hintLabel5 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel4 = new RenneLia.CustomControls.HintLabel();
            this.boldLabel1 = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel2 = new RenneLia.CustomControls.BoldLabel();
            this.hintLabel2 = new RenneLia.CustomControls.HintLabel();
            this.txtRCMOutIGSTAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.txtRCMOutCGSTAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtRCMOutSGSTAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtRCMInputSGSTAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtRCMInputIGSTAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtRCMInputCGSTAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtAutomaticRCMJournalVoucherPosting = new RenneLia.CustomControls.ctlGistTextBox();
            this.boldLabel3 = new RenneLia.CustomControls.BoldLabel();
            this.txtSGSTAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtCGSTAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtIGSTAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.txtSeperageGSTAccounts = new RenneLia.CustomControls.ctlGistTextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbTaxAccount = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCreateOtherAccount = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbEInvoiceAPI = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanelFooter.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.pnlRCM.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Controls.Add(this.toolStrip1);
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 604);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            this.normalPanelFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(809, 0);
            this.lblHelp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.txtEWayBillLimit);
            this.panelMain.Controls.Add(this.txtEnableEwayBillIntraSTate);
            this.panelMain.Controls.Add(this.txtEnableEWayBill);
            this.panelMain.Controls.Add(this.hintLabel3);
            this.panelMain.Controls.Add(this.pnlRCM);
            this.panelMain.Controls.Add(this.txtAutomaticRCMJournalVoucherPosting);
            this.panelMain.Controls.Add(this.boldLabel3);
            this.panelMain.Controls.Add(this.txtSGSTAccount);
            this.panelMain.Controls.Add(this.txtCGSTAccount);
            this.panelMain.Controls.Add(this.txtIGSTAccount);
            this.panelMain.Controls.Add(this.btnClose);
            this.panelMain.Controls.Add(this.btnSave);
            this.panelMain.Controls.Add(this.txtSeperageGSTAccounts);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 70);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1255, 534);
            this.panelMain.TabIndex = 33;
            this.panelMain.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMain_Paint);
            // 
            // txtEWayBillLimit
            // 
            this.txtEWayBillLimit.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtEWayBillLimit.AddEndOfList = false;
            this.txtEWayBillLimit.ColumnIndex = 0;
            this.txtEWayBillLimit.ColumnName = null;
            this.txtEWayBillLimit.ControlInGrid = false;
            this.txtEWayBillLimit.DoNotClearListViewItems = false;
            this.txtEWayBillLimit.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtEWayBillLimit.HideSelection = true;
            this.txtEWayBillLimit.IsAllowNegativeValue = false;
            this.txtEWayBillLimit.IsBooleanValue = false;
            this.txtEWayBillLimit.IsDate = false;
            this.txtEWayBillLimit.IsDeal = false;
            this.txtEWayBillLimit.IsDrCr = false;
            this.txtEWayBillLimit.IsEmailField = false;
            this.txtEWayBillLimit.IsExpDate = false;
            this.txtEWayBillLimit.IsFirstObject = true;
            this.txtEWayBillLimit.IsNotValidateFinancialYear = false;
            this.txtEWayBillLimit.IsNumericOnlyField = true;
            this.txtEWayBillLimit.IsSpecialCharsNotAllowed = false;
            this.txtEWayBillLimit.IsURLField = false;
            this.txtEWayBillLimit.IsValidControl = false;
            this.txtEWayBillLimit.KeepListVisible = false;
            this.txtEWayBillLimit.Label = "E-Waybill Start Limit";
            this.txtEWayBillLimit.ListDataHeaders = null;
            this.txtEWayBillLimit.ListDataIdField = null;
            this.txtEWayBillLimit.ListDataRows = null;
            this.txtEWayBillLimit.ListviewControl = null;
            this.txtEWayBillLimit.ListviewControlHeight = 0;
            this.txtEWayBillLimit.ListviewControlWidth = 0;
            this.txtEWayBillLimit.ListviewOnFocus = false;
            this.txtEWayBillLimit.Location = new System.Drawing.Point(7, 413);
            this.txtEWayBillLimit.MaxLength = 14;
            this.txtEWayBillLimit.Name = "txtEWayBillLimit";
            this.txtEWayBillLimit.NextFocusControl = null;
            this.txtEWayBillLimit.NoProperCasing = false;
            this.txtEWayBillLimit.ParentGrid = null;
            this.txtEWayBillLimit.PasswordChar = '\0';
            this.txtEWayBillLimit.PutCursorToEndOnfocus = false;
            this.txtEWayBillLimit.ReadOnly = false;
            this.txtEWayBillLimit.ReplacementValueOfSpaceKey = null;
            this.txtEWayBillLimit.RequiredField = true;
            this.txtEWayBillLimit.SearchByCode = false;
            this.txtEWayBillLimit.SearchCode = null;
            this.txtEWayBillLimit.SelectedId = null;
            this.txtEWayBillLimit.SelectionLength = 0;
            this.txtEWayBillLimit.SelectionStart = 0;
            this.txtEWayBillLimit.ShowLabel = true;
            this.txtEWayBillLimit.ShowListviewActualSize = false;
            this.txtEWayBillLimit.Size = new System.Drawing.Size(253, 18);
            this.txtEWayBillLimit.StopEnterKey = false;
            this.txtEWayBillLimit.SupressValidation = false;
            this.txtEWayBillLimit.TabIndex = 12;
            this.txtEWayBillLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEWayBillLimit.TextBoxBoolean = false;
            this.txtEWayBillLimit.TextBoxDate = null;
            this.txtEWayBillLimit.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtEWayBillLimit.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtEWayBillLimit.TextBoxExpDateFormat = null;
            this.txtEWayBillLimit.ToolTipOnFocus = null;
            this.txtEWayBillLimit.ValidValue = null;
            this.txtEWayBillLimit.WordWrap = true;
            // 
            // txtEnableEwayBillIntraSTate
            // 
            this.txtEnableEwayBillIntraSTate.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtEnableEwayBillIntraSTate.AddEndOfList = false;
            this.txtEnableEwayBillIntraSTate.ColumnIndex = 0;
            this.txtEnableEwayBillIntraSTate.ColumnName = null;
            this.txtEnableEwayBillIntraSTate.ControlInGrid = false;
            this.txtEnableEwayBillIntraSTate.DoNotClearListViewItems = false;
            this.txtEnableEwayBillIntraSTate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtEnableEwayBillIntraSTate.HideSelection = true;
            this.txtEnableEwayBillIntraSTate.IsAllowNegativeValue = false;
            this.txtEnableEwayBillIntraSTate.IsBooleanValue = true;
            this.txtEnableEwayBillIntraSTate.IsDate = false;
            this.txtEnableEwayBillIntraSTate.IsDeal = false;
            this.txtEnableEwayBillIntraSTate.IsDrCr = false;
            this.txtEnableEwayBillIntraSTate.IsEmailField = false;
            this.txtEnableEwayBillIntraSTate.IsExpDate = false;
            this.txtEnableEwayBillIntraSTate.IsFirstObject = true;
            this.txtEnableEwayBillIntraSTate.IsNotValidateFinancialYear = false;
            this.txtEnableEwayBillIntraSTate.IsNumericOnlyField = false;
            this.txtEnableEwayBillIntraSTate.IsSpecialCharsNotAllowed = false;
            this.txtEnableEwayBillIntraSTate.IsURLField = false;
            this.txtEnableEwayBillIntraSTate.IsValidControl = false;
            this.txtEnableEwayBillIntraSTate.KeepListVisible = false;
            this.txtEnableEwayBillIntraSTate.Label = "Within State Eway Bill";
            this.txtEnableEwayBillIntraSTate.ListDataHeaders = null;
            this.txtEnableEwayBillIntraSTate.ListDataIdField = null;
            this.txtEnableEwayBillIntraSTate.ListDataRows = null;
            this.txtEnableEwayBillIntraSTate.ListviewControl = null;
            this.txtEnableEwayBillIntraSTate.ListviewControlHeight = 0;
            this.txtEnableEwayBillIntraSTate.ListviewControlWidth = 0;
            this.txtEnableEwayBillIntraSTate.ListviewOnFocus = false;
            this.txtEnableEwayBillIntraSTate.Location = new System.Drawing.Point(7, 433);
            this.txtEnableEwayBillIntraSTate.MaxLength = 32767;
            this.txtEnableEwayBillIntraSTate.Name = "txtEnableEwayBillIntraSTate";
            this.txtEnableEwayBillIntraSTate.NextFocusControl = null;
            this.txtEnableEwayBillIntraSTate.NoProperCasing = false;
            this.txtEnableEwayBillIntraSTate.ParentGrid = null;
            this.txtEnableEwayBillIntraSTate.PasswordChar = '\0';
            this.txtEnableEwayBillIntraSTate.PutCursorToEndOnfocus = false;
            this.txtEnableEwayBillIntraSTate.ReadOnly = false;
            this.txtEnableEwayBillIntraSTate.ReplacementValueOfSpaceKey = null;
            this.txtEnableEwayBillIntraSTate.RequiredField = true;
            this.txtEnableEwayBillIntraSTate.SearchByCode = false;
            this.txtEnableEwayBillIntraSTate.SearchCode = null;
            this.txtEnableEwayBillIntraSTate.SelectedId = null;
            this.txtEnableEwayBillIntraSTate.SelectionLength = 0;
            this.txtEnableEwayBillIntraSTate.SelectionStart = 0;
            this.txtEnableEwayBillIntraSTate.ShowLabel = true;
            this.txtEnableEwayBillIntraSTate.ShowListviewActualSize = false;
            this.txtEnableEwayBillIntraSTate.Size = new System.Drawing.Size(253, 18);
            this.txtEnableEwayBillIntraSTate.StopEnterKey = false;
            this.txtEnableEwayBillIntraSTate.SupressValidation = false;
            this.txtEnableEwayBillIntraSTate.TabIndex = 13;
            this.txtEnableEwayBillIntraSTate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtEnableEwayBillIntraSTate.TextBoxBoolean = false;
            this.txtEnableEwayBillIntraSTate.TextBoxDate = null;
            this.txtEnableEwayBillIntraSTate.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtEnableEwayBillIntraSTate.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtEnableEwayBillIntraSTate.TextBoxExpDateFormat = null;
            this.txtEnableEwayBillIntraSTate.ToolTipOnFocus = null;
            this.txtEnableEwayBillIntraSTate.ValidValue = null;
            this.txtEnableEwayBillIntraSTate.WordWrap = true;
            // 
            // txtEnableEWayBill
            // 
            this.txtEnableEWayBill.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtEnableEWayBill.AddEndOfList = false;
            this.txtEnableEWayBill.ColumnIndex = 0;
            this.txtEnableEWayBill.ColumnName = null;
            this.txtEnableEWayBill.ControlInGrid = false;
            this.txtEnableEWayBill.DoNotClearListViewItems = false;
            this.txtEnableEWayBill.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtEnableEWayBill.HideSelection = true;
            this.txtEnableEWayBill.IsAllowNegativeValue = false;
            this.txtEnableEWayBill.IsBooleanValue = true;
            this.txtEnableEWayBill.IsDate = false;
            this.txtEnableEWayBill.IsDeal = false;
            this.txtEnableEWayBill.IsDrCr = false;
            this.txtEnableEWayBill.IsEmailField = false;
            this.txtEnableEWayBill.IsExpDate = false;
            this.txtEnableEWayBill.IsFirstObject = true;
            this.txtEnableEWayBill.IsNotValidateFinancialYear = false;
            this.txtEnableEWayBill.IsNumericOnlyField = false;
            this.txtEnableEWayBill.IsSpecialCharsNotAllowed = false;
            this.txtEnableEWayBill.IsURLField = false;
            this.txtEnableEWayBill.IsValidControl = false;
            this.txtEnableEWayBill.KeepListVisible = false;
            this.txtEnableEWayBill.Label = "E-Way/E-Invoice";
            this.txtEnableEWayBill.ListDataHeaders = null;
            this.txtEnableEWayBill.ListDataIdField = null;
            this.txtEnableEWayBill.ListDataRows = null;
            this.txtEnableEWayBill.ListviewControl = null;
            this.txtEnableEWayBill.ListviewControlHeight = 0;
            this.txtEnableEWayBill.ListviewControlWidth = 0;
            this.txtEnableEWayBill.ListviewOnFocus = false;
            this.txtEnableEWayBill.Location = new System.Drawing.Point(7, 393);
            this.txtEnableEWayBill.MaxLength = 32767;
            this.txtEnableEWayBill.Name = "txtEnableEWayBill";
            this.txtEnableEWayBill.NextFocusControl = null;
            this.txtEnableEWayBill.NoProperCasing = false;
            this.txtEnableEWayBill.ParentGrid = null;
            this.txtEnableEWayBill.PasswordChar = '\0';
            this.txtEnableEWayBill.PutCursorToEndOnfocus = false;
            this.txtEnableEWayBill.ReadOnly = false;
            this.txtEnableEWayBill.ReplacementValueOfSpaceKey = null;
            this.txtEnableEWayBill.RequiredField = true;
            this.txtEnableEWayBill.SearchByCode = false;
            this.txtEnableEWayBill.SearchCode = null;
            this.txtEnableEWayBill.SelectedId = null;
            this.txtEnableEWayBill.SelectionLength = 0;
            this.txtEnableEWayBill.SelectionStart = 0;
            this.txtEnableEWayBill.ShowLabel = true;
            this.txtEnableEWayBill.ShowListviewActualSize = false;
            this.txtEnableEWayBill.Size = new System.Drawing.Size(253, 18);
            this.txtEnableEWayBill.StopEnterKey = false;
            this.txtEnableEWayBill.SupressValidation = false;
            this.txtEnableEWayBill.TabIndex = 11;
            this.txtEnableEWayBill.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtEnableEWayBill.TextBoxBoolean = false;
            this.txtEnableEWayBill.TextBoxDate = null;
            this.txtEnableEWayBill.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtEnableEWayBill.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtEnableEWayBill.TextBoxExpDateFormat = null;
            this.txtEnableEWayBill.ToolTipOnFocus = null;
            this.txtEnableEWayBill.ValidValue = null;
            this.txtEnableEWayBill.WordWrap = true;
            // 
            // hintLabel3
            // 
            this.hintLabel3.AutoSize = true;
            this.hintLabel3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel3.Location = new System.Drawing.Point(515, 28);
            this.hintLabel3.Name = "hintLabel3";
            this.hintLabel3.Size = new System.Drawing.Size(396, 13);
            this.hintLabel3.TabIndex = 16;
            this.hintLabel3.Text = "GST/Tax account ledgers (for Debit && Credit amount) from Sales/Purchase/Return";
            // 
            // pnlRCM
            // 
            this.pnlRCM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRCM.Controls.Add(this.hintLabel5);
            this.pnlRCM.Controls.Add(this.hintLabel4);
            this.pnlRCM.Controls.Add(this.boldLabel1);
            this.pnlRCM.Controls.Add(this.boldLabel2);
            this.pnlRCM.Controls.Add(this.hintLabel2);
            this.pnlRCM.Controls.Add(this.txtRCMOutIGSTAccount);
            this.pnlRCM.Controls.Add(this.hintLabel1);
            this.pnlRCM.Controls.Add(this.txtRCMOutCGSTAccount);
            this.pnlRCM.Controls.Add(this.txtRCMOutSGSTAccount);
            this.pnlRCM.Controls.Add(this.txtRCMInputSGSTAccount);
            this.pnlRCM.Controls.Add(this.txtRCMInputIGSTAccount);
            this.pnlRCM.Controls.Add(this.txtRCMInputCGSTAccount);
            this.pnlRCM.Location = new System.Drawing.Point(12, 130);
            this.pnlRCM.Name = "pnlRCM";
            this.pnlRCM.Size = new System.Drawing.Size(844, 257);
            this.pnlRCM.TabIndex = 5;
            // 
            // hintLabel5
            // 
            this.hintLabel5.AutoSize = true;
            this.hintLabel5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel5.Location = new System.Drawing.Point(502, 125);
            this.hintLabel5.Name = "hintLabel5";
            this.hintLabel5.Size = new System.Drawing.Size(105, 13);
            this.hintLabel5.TabIndex = 18;
            this.hintLabel5.Text = "Under current assets";
            // 
            // hintLabel4
            // 
            this.hintLabel4.AutoSize = true;
            this.hintLabel4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel4.Location = new System.Drawing.Point(502, 22);
            this.hintLabel4.Name = "hintLabel4";
            this.hintLabel4.Size = new System.Drawing.Size(146, 13);
            this.hintLabel4.TabIndex = 17;
            this.hintLabel4.Text = "Under group duties and taxes";
            // 
            // boldLabel1
            // 
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Location = new System.Drawing.Point(3, 5);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Size = new System.Drawing.Size(191, 13);
            this.boldLabel1.TabIndex = 6;
            this.boldLabel1.Text = "RCM Output Payable (Credit) Accounts";
            // 
            // boldLabel2
            // 
            this.boldLabel2.AutoSize = true;
            this.boldLabel2.Location = new System.Drawing.Point(3, 110);
            this.boldLabel2.Name = "boldLabel2";
            this.boldLabel2.Size = new System.Drawing.Size(186, 13);
            this.boldLabel2.TabIndex = 7;
            this.boldLabel2.Text = "RCM Input Available (Debit) Accounts";
            // 
            // hintLabel2
            // 
            this.hintLabel2.AutoSize = true;
            this.hintLabel2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel2.Location = new System.Drawing.Point(502, 110);
            this.hintLabel2.Name = "hintLabel2";
            this.hintLabel2.Size = new System.Drawing.Size(282, 13);
            this.hintLabel2.TabIndex = 16;
            this.hintLabel2.Text = "Used at time of automatic journal voucher posting for RCM";
            // 
            // txtRCMOutIGSTAccount
            // 
            this.txtRCMOutIGSTAccount.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRCMOutIGSTAccount.AddEndOfList = false;
            this.txtRCMOutIGSTAccount.ColumnIndex = 0;
            this.txtRCMOutIGSTAccount.ColumnName = null;
            this.txtRCMOutIGSTAccount.ControlInGrid = false;
            this.txtRCMOutIGSTAccount.DoNotClearListViewItems = false;
            this.txtRCMOutIGSTAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtRCMOutIGSTAccount.HideSelection = true;
            this.txtRCMOutIGSTAccount.IsAllowNegativeValue = false;
            this.txtRCMOutIGSTAccount.IsBooleanValue = false;
            this.txtRCMOutIGSTAccount.IsDate = false;
            this.txtRCMOutIGSTAccount.IsDeal = false;
            this.txtRCMOutIGSTAccount.IsDrCr = false;
            this.txtRCMOutIGSTAccount.IsEmailField = false;
            this.txtRCMOutIGSTAccount.IsExpDate = false;
            this.txtRCMOutIGSTAccount.IsFirstObject = false;
            this.txtRCMOutIGSTAccount.IsNotValidateFinancialYear = false;
            this.txtRCMOutIGSTAccount.IsNumericOnlyField = false;
            this.txtRCMOutIGSTAccount.IsSpecialCharsNotAllowed = false;
            this.txtRCMOutIGSTAccount.IsURLField = false;
            this.txtRCMOutIGSTAccount.IsValidControl = false;
            this.txtRCMOutIGSTAccount.KeepListVisible = false;
            this.txtRCMOutIGSTAccount.Label = "IGST Account";
            this.txtRCMOutIGSTAccount.ListDataHeaders = null;
            this.txtRCMOutIGSTAccount.ListDataIdField = null;
            this.txtRCMOutIGSTAccount.ListDataRows = null;
            this.txtRCMOutIGSTAccount.ListviewControl = null;
            this.txtRCMOutIGSTAccount.ListviewControlHeight = 0;
            this.txtRCMOutIGSTAccount.ListviewControlWidth = 0;
            this.txtRCMOutIGSTAccount.ListviewOnFocus = false;
            this.txtRCMOutIGSTAccount.Location = new System.Drawing.Point(11, 31);
            this.txtRCMOutIGSTAccount.MaxLength = 32767;
            this.txtRCMOutIGSTAccount.Name = "txtRCMOutIGSTAccount";
            this.txtRCMOutIGSTAccount.NextFocusControl = null;
            this.txtRCMOutIGSTAccount.NoProperCasing = false;
            this.txtRCMOutIGSTAccount.ParentGrid = null;
            this.txtRCMOutIGSTAccount.PasswordChar = '\0';
            this.txtRCMOutIGSTAccount.PutCursorToEndOnfocus = false;
            this.txtRCMOutIGSTAccount.ReadOnly = false;
            this.txtRCMOutIGSTAccount.ReplacementValueOfSpaceKey = null;
            this.txtRCMOutIGSTAccount.RequiredField = true;
            this.txtRCMOutIGSTAccount.SearchByCode = false;
            this.txtRCMOutIGSTAccount.SearchCode = null;
            this.txtRCMOutIGSTAccount.SelectedId = null;
            this.txtRCMOutIGSTAccount.SelectionLength = 0;
            this.txtRCMOutIGSTAccount.SelectionStart = 0;
            this.txtRCMOutIGSTAccount.ShowLabel = true;
            this.txtRCMOutIGSTAccount.ShowListviewActualSize = false;
            this.txtRCMOutIGSTAccount.Size = new System.Drawing.Size(457, 18);
            this.txtRCMOutIGSTAccount.StopEnterKey = false;
            this.txtRCMOutIGSTAccount.SupressValidation = false;
            this.txtRCMOutIGSTAccount.TabIndex = 5;
            this.txtRCMOutIGSTAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtRCMOutIGSTAccount.TextBoxBoolean = false;
            this.txtRCMOutIGSTAccount.TextBoxDate = null;
            this.txtRCMOutIGSTAccount.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRCMOutIGSTAccount.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtRCMOutIGSTAccount.TextBoxExpDateFormat = null;
            this.txtRCMOutIGSTAccount.ToolTipOnFocus = null;
            this.txtRCMOutIGSTAccount.ValidValue = null;
            this.txtRCMOutIGSTAccount.WordWrap = true;
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new System.Drawing.Point(502, 7);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(282, 13);
            this.hintLabel1.TabIndex = 15;
            this.hintLabel1.Text = "Used at time of automatic journal voucher posting for RCM";
            // 
            // txtRCMOutCGSTAccount
            // 
            this.txtRCMOutCGSTAccount.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRCMOutCGSTAccount.AddEndOfList = false;
            this.txtRCMOutCGSTAccount.ColumnIndex = 0;
            this.txtRCMOutCGSTAccount.ColumnName = null;
            this.txtRCMOutCGSTAccount.ControlInGrid = false;
            this.txtRCMOutCGSTAccount.DoNotClearListViewItems = false;
            this.txtRCMOutCGSTAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtRCMOutCGSTAccount.HideSelection = true;
            this.txtRCMOutCGSTAccount.IsAllowNegativeValue = false;
            this.txtRCMOutCGSTAccount.IsBooleanValue = false;
            this.txtRCMOutCGSTAccount.IsDate = false;
            this.txtRCMOutCGSTAccount.IsDeal = false;
            this.txtRCMOutCGSTAccount.IsDrCr = false;
            this.txtRCMOutCGSTAccount.IsEmailField = false;
            this.txtRCMOutCGSTAccount.IsExpDate = false;
            this.txtRCMOutCGSTAccount.IsFirstObject = false;
            this.txtRCMOutCGSTAccount.IsNotValidateFinancialYear = false;
            this.txtRCMOutCGSTAccount.IsNumericOnlyField = false;
            this.txtRCMOutCGSTAccount.IsSpecialCharsNotAllowed = false;
            this.txtRCMOutCGSTAccount.IsURLField = false;
            this.txtRCMOutCGSTAccount.IsValidControl = false;
            this.txtRCMOutCGSTAccount.KeepListVisible = false;
            this.txtRCMOutCGSTAccount.Label = "CGST Account";
            this.txtRCMOutCGSTAccount.ListDataHeaders = null;
            this.txtRCMOutCGSTAccount.ListDataIdField = null;
            this.txtRCMOutCGSTAccount.ListDataRows = null;
            this.txtRCMOutCGSTAccount.ListviewControl = null;
            this.txtRCMOutCGSTAccount.ListviewControlHeight = 0;
            this.txtRCMOutCGSTAccount.ListviewControlWidth = 0;
            this.txtRCMOutCGSTAccount.ListviewOnFocus = false;
            this.txtRCMOutCGSTAccount.Location = new System.Drawing.Point(11, 57);
            this.txtRCMOutCGSTAccount.MaxLength = 32767;
            this.txtRCMOutCGSTAccount.Name = "txtRCMOutCGSTAccount";
            this.txtRCMOutCGSTAccount.NextFocusControl = null;
            this.txtRCMOutCGSTAccount.NoProperCasing = false;
            this.txtRCMOutCGSTAccount.ParentGrid = null;
            this.txtRCMOutCGSTAccount.PasswordChar = '\0';
            this.txtRCMOutCGSTAccount.PutCursorToEndOnfocus = false;
            this.txtRCMOutCGSTAccount.ReadOnly = false;
            this.txtRCMOutCGSTAccount.ReplacementValueOfSpaceKey = null;
            this.txtRCMOutCGSTAccount.RequiredField = true;
            this.txtRCMOutCGSTAccount.SearchByCode = false;
            this.txtRCMOutCGSTAccount.SearchCode = null;
            this.txtRCMOutCGSTAccount.SelectedId = null;
            this.txtRCMOutCGSTAccount.SelectionLength = 0;
            this.txtRCMOutCGSTAccount.SelectionStart = 0;
            this.txtRCMOutCGSTAccount.ShowLabel = true;
            this.txtRCMOutCGSTAccount.ShowListviewActualSize = false;
            this.txtRCMOutCGSTAccount.Size = new System.Drawing.Size(457, 18);
            this.txtRCMOutCGSTAccount.StopEnterKey = false;
            this.txtRCMOutCGSTAccount.SupressValidation = false;
            this.txtRCMOutCGSTAccount.TabIndex = 6;
            this.txtRCMOutCGSTAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtRCMOutCGSTAccount.TextBoxBoolean = false;
            this.txtRCMOutCGSTAccount.TextBoxDate = null;
            this.txtRCMOutCGSTAccount.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRCMOutCGSTAccount.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtRCMOutCGSTAccount.TextBoxExpDateFormat = null;
            this.txtRCMOutCGSTAccount.ToolTipOnFocus = null;
            this.txtRCMOutCGSTAccount.ValidValue = null;
            this.txtRCMOutCGSTAccount.WordWrap = true;
            // 
            // txtRCMOutSGSTAccount
            // 
            this.txtRCMOutSGSTAccount.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRCMOutSGSTAccount.AddEndOfList = false;
            this.txtRCMOutSGSTAccount.ColumnIndex = 0;
            this.txtRCMOutSGSTAccount.ColumnName = null;
            this.txtRCMOutSGSTAccount.ControlInGrid = false;
            this.txtRCMOutSGSTAccount.DoNotClearListViewItems = false;
            this.txtRCMOutSGSTAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtRCMOutSGSTAccount.HideSelection = true;
            this.txtRCMOutSGSTAccount.IsAllowNegativeValue = false;
            this.txtRCMOutSGSTAccount.IsBooleanValue = false;
            this.txtRCMOutSGSTAccount.IsDate = false;
            this.txtRCMOutSGSTAccount.IsDeal = false;
            this.txtRCMOutSGSTAccount.IsDrCr = false;
            this.txtRCMOutSGSTAccount.IsEmailField = false;
            this.txtRCMOutSGSTAccount.IsExpDate = false;
            this.txtRCMOutSGSTAccount.IsFirstObject = false;
            this.txtRCMOutSGSTAccount.IsNotValidateFinancialYear = false;
            this.txtRCMOutSGSTAccount.IsNumericOnlyField = false;
            this.txtRCMOutSGSTAccount.IsSpecialCharsNotAllowed = false;
            this.txtRCMOutSGSTAccount.IsURLField = false;
            this.txtRCMOutSGSTAccount.IsValidControl = false;
            this.txtRCMOutSGSTAccount.KeepListVisible = false;
            this.txtRCMOutSGSTAccount.Label = "SGST Account";
            this.txtRCMOutSGSTAccount.ListDataHeaders = null;
            this.txtRCMOutSGSTAccount.ListDataIdField = null;
            this.txtRCMOutSGSTAccount.ListDataRows = null;
            this.txtRCMOutSGSTAccount.ListviewControl = null;
            this.txtRCMOutSGSTAccount.ListviewControlHeight = 0;
            this.txtRCMOutSGSTAccount.ListviewControlWidth = 0;
            this.txtRCMOutSGSTAccount.ListviewOnFocus = false;
            this.txtRCMOutSGSTAccount.Location = new System.Drawing.Point(11, 83);
            this.txtRCMOutSGSTAccount.MaxLength = 32767;
            this.txtRCMOutSGSTAccount.Name = "txtRCMOutSGSTAccount";
            this.txtRCMOutSGSTAccount.NextFocusControl = null;
            this.txtRCMOutSGSTAccount.NoProperCasing = false;
            this.txtRCMOutSGSTAccount.ParentGrid = null;
            this.txtRCMOutSGSTAccount.PasswordChar = '\0';
            this.txtRCMOutSGSTAccount.PutCursorToEndOnfocus = false;
            this.txtRCMOutSGSTAccount.ReadOnly = false;
            this.txtRCMOutSGSTAccount.ReplacementValueOfSpaceKey = null;
            this.txtRCMOutSGSTAccount.RequiredField = true;
            this.txtRCMOutSGSTAccount.SearchByCode = false;
            this.txtRCMOutSGSTAccount.SearchCode = null;
            this.txtRCMOutSGSTAccount.SelectedId = null;
            this.txtRCMOutSGSTAccount.SelectionLength = 0;
            this.txtRCMOutSGSTAccount.SelectionStart = 0;
            this.txtRCMOutSGSTAccount.ShowLabel = true;
            this.txtRCMOutSGSTAccount.ShowListviewActualSize = false;
            this.txtRCMOutSGSTAccount.Size = new System.Drawing.Size(457, 18);
            this.txtRCMOutSGSTAccount.StopEnterKey = false;
            this.txtRCMOutSGSTAccount.SupressValidation = false;
            this.txtRCMOutSGSTAccount.TabIndex = 7;
            this.txtRCMOutSGSTAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtRCMOutSGSTAccount.TextBoxBoolean = false;
            this.txtRCMOutSGSTAccount.TextBoxDate = null;
            this.txtRCMOutSGSTAccount.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRCMOutSGSTAccount.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtRCMOutSGSTAccount.TextBoxExpDateFormat = null;
            this.txtRCMOutSGSTAccount.ToolTipOnFocus = null;
            this.txtRCMOutSGSTAccount.ValidValue = null;
            this.txtRCMOutSGSTAccount.WordWrap = true;
            // 
            // txtRCMInputSGSTAccount
            // 
            this.txtRCMInputSGSTAccount.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRCMInputSGSTAccount.AddEndOfList = false;
            this.txtRCMInputSGSTAccount.ColumnIndex = 0;
            this.txtRCMInputSGSTAccount.ColumnName = null;
            this.txtRCMInputSGSTAccount.ControlInGrid = false;
            this.txtRCMInputSGSTAccount.DoNotClearListViewItems = false;
            this.txtRCMInputSGSTAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtRCMInputSGSTAccount.HideSelection = true;
            this.txtRCMInputSGSTAccount.IsAllowNegativeValue = false;
            this.txtRCMInputSGSTAccount.IsBooleanValue = false;
            this.txtRCMInputSGSTAccount.IsDate = false;
            this.txtRCMInputSGSTAccount.IsDeal = false;
            this.txtRCMInputSGSTAccount.IsDrCr = false;
            this.txtRCMInputSGSTAccount.IsEmailField = false;
            this.txtRCMInputSGSTAccount.IsExpDate = false;
            this.txtRCMInputSGSTAccount.IsFirstObject = false;
            this.txtRCMInputSGSTAccount.IsNotValidateFinancialYear = false;
            this.txtRCMInputSGSTAccount.IsNumericOnlyField = false;
            this.txtRCMInputSGSTAccount.IsSpecialCharsNotAllowed = false;
            this.txtRCMInputSGSTAccount.IsURLField = false;
            this.txtRCMInputSGSTAccount.IsValidControl = false;
            this.txtRCMInputSGSTAccount.KeepListVisible = false;
            this.txtRCMInputSGSTAccount.Label = "SGST Account";
            this.txtRCMInputSGSTAccount.ListDataHeaders = null;
            this.txtRCMInputSGSTAccount.ListDataIdField = null;
            this.txtRCMInputSGSTAccount.ListDataRows = null;
            this.txtRCMInputSGSTAccount.ListviewControl = null;
            this.txtRCMInputSGSTAccount.ListviewControlHeight = 0;
            this.txtRCMInputSGSTAccount.ListviewControlWidth = 0;
            this.txtRCMInputSGSTAccount.ListviewOnFocus = false;
            this.txtRCMInputSGSTAccount.Location = new System.Drawing.Point(11, 191);
            this.txtRCMInputSGSTAccount.MaxLength = 32767;
            this.txtRCMInputSGSTAccount.Name = "txtRCMInputSGSTAccount";
            this.txtRCMInputSGSTAccount.NextFocusControl = null;
            this.txtRCMInputSGSTAccount.NoProperCasing = false;
            this.txtRCMInputSGSTAccount.ParentGrid = null;
            this.txtRCMInputSGSTAccount.PasswordChar = '\0';
            this.txtRCMInputSGSTAccount.PutCursorToEndOnfocus = false;
            this.txtRCMInputSGSTAccount.ReadOnly = false;
            this.txtRCMInputSGSTAccount.ReplacementValueOfSpaceKey = null;
            this.txtRCMInputSGSTAccount.RequiredField = true;
            this.txtRCMInputSGSTAccount.SearchByCode = false;
            this.txtRCMInputSGSTAccount.SearchCode = null;
            this.txtRCMInputSGSTAccount.SelectedId = null;
            this.txtRCMInputSGSTAccount.SelectionLength = 0;
            this.txtRCMInputSGSTAccount.SelectionStart = 0;
            this.txtRCMInputSGSTAccount.ShowLabel = true;
            this.txtRCMInputSGSTAccount.ShowListviewActualSize = false;
            this.txtRCMInputSGSTAccount.Size = new System.Drawing.Size(457, 18);
            this.txtRCMInputSGSTAccount.StopEnterKey = false;
            this.txtRCMInputSGSTAccount.SupressValidation = false;
            this.txtRCMInputSGSTAccount.TabIndex = 10;
            this.txtRCMInputSGSTAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtRCMInputSGSTAccount.TextBoxBoolean = false;
            this.txtRCMInputSGSTAccount.TextBoxDate = null;
            this.txtRCMInputSGSTAccount.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRCMInputSGSTAccount.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtRCMInputSGSTAccount.TextBoxExpDateFormat = null;
            this.txtRCMInputSGSTAccount.ToolTipOnFocus = null;
            this.txtRCMInputSGSTAccount.ValidValue = null;
            this.txtRCMInputSGSTAccount.WordWrap = true;
            // 
            // txtRCMInputIGSTAccount
            // 
            this.txtRCMInputIGSTAccount.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRCMInputIGSTAccount.AddEndOfList = false;
            this.txtRCMInputIGSTAccount.ColumnIndex = 0;
            this.txtRCMInputIGSTAccount.ColumnName = null;
            this.txtRCMInputIGSTAccount.ControlInGrid = false;
            this.txtRCMInputIGSTAccount.DoNotClearListViewItems = false;
            this.txtRCMInputIGSTAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtRCMInputIGSTAccount.HideSelection = true;
            this.txtRCMInputIGSTAccount.IsAllowNegativeValue = false;
            this.txtRCMInputIGSTAccount.IsBooleanValue = false;
            this.txtRCMInputIGSTAccount.IsDate = false;
            this.txtRCMInputIGSTAccount.IsDeal = false;
            this.txtRCMInputIGSTAccount.IsDrCr = false;
            this.txtRCMInputIGSTAccount.IsEmailField = false;
            this.txtRCMInputIGSTAccount.IsExpDate = false;
            this.txtRCMInputIGSTAccount.IsFirstObject = false;
            this.txtRCMInputIGSTAccount.IsNotValidateFinancialYear = false;
            this.txtRCMInputIGSTAccount.IsNumericOnlyField = false;
            this.txtRCMInputIGSTAccount.IsSpecialCharsNotAllowed = false;
            this.txtRCMInputIGSTAccount.IsURLField = false;
            this.txtRCMInputIGSTAccount.IsValidControl = false;
            this.txtRCMInputIGSTAccount.KeepListVisible = false;
            this.txtRCMInputIGSTAccount.Label = "IGST Account";
            this.txtRCMInputIGSTAccount.ListDataHeaders = null;
            this.txtRCMInputIGSTAccount.ListDataIdField = null;
            this.txtRCMInputIGSTAccount.ListDataRows = null;
            this.txtRCMInputIGSTAccount.ListviewControl = null;
            this.txtRCMInputIGSTAccount.ListviewControlHeight = 0;
            this.txtRCMInputIGSTAccount.ListviewControlWidth = 0;
            this.txtRCMInputIGSTAccount.ListviewOnFocus = false;
            this.txtRCMInputIGSTAccount.Location = new System.Drawing.Point(11, 139);
            this.txtRCMInputIGSTAccount.MaxLength = 32767;
            this.txtRCMInputIGSTAccount.Name = "txtRCMInputIGSTAccount";
            this.txtRCMInputIGSTAccount.NextFocusControl = null;
            this.txtRCMInputIGSTAccount.NoProperCasing = false;
            this.txtRCMInputIGSTAccount.ParentGrid = null;
            this.txtRCMInputIGSTAccount.PasswordChar = '\0';
            this.txtRCMInputIGSTAccount.PutCursorToEndOnfocus = false;
            this.txtRCMInputIGSTAccount.ReadOnly = false;
            this.txtRCMInputIGSTAccount.ReplacementValueOfSpaceKey = null;
            this.txtRCMInputIGSTAccount.RequiredField = true;
            this.txtRCMInputIGSTAccount.SearchByCode = false;
            this.txtRCMInputIGSTAccount.SearchCode = null;
            this.txtRCMInputIGSTAccount.SelectedId = null;
            this.txtRCMInputIGSTAccount.SelectionLength = 0;
            this.txtRCMInputIGSTAccount.SelectionStart = 0;
            this.txtRCMInputIGSTAccount.ShowLabel = true;
            this.txtRCMInputIGSTAccount.ShowListviewActualSize = false;
            this.txtRCMInputIGSTAccount.Size = new System.Drawing.Size(457, 18);
            this.txtRCMInputIGSTAccount.StopEnterKey = false;
            this.txtRCMInputIGSTAccount.SupressValidation = false;
            this.txtRCMInputIGSTAccount.TabIndex = 8;
            this.txtRCMInputIGSTAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtRCMInputIGSTAccount.TextBoxBoolean = false;
            this.txtRCMInputIGSTAccount.TextBoxDate = null;
            this.txtRCMInputIGSTAccount.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRCMInputIGSTAccount.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtRCMInputIGSTAccount.TextBoxExpDateFormat = null;
            this.txtRCMInputIGSTAccount.ToolTipOnFocus = null;
            this.txtRCMInputIGSTAccount.ValidValue = null;
            this.txtRCMInputIGSTAccount.WordWrap = true;
            // 
            // txtRCMInputCGSTAccount
            // 
            this.txtRCMInputCGSTAccount.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRCMInputCGSTAccount.AddEndOfList = false;
            this.txtRCMInputCGSTAccount.ColumnIndex = 0;
            this.txtRCMInputCGSTAccount.ColumnName = null;
            this.txtRCMInputCGSTAccount.ControlInGrid = false;
            this.txtRCMInputCGSTAccount.DoNotClearListViewItems = false;
            this.txtRCMInputCGSTAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtRCMInputCGSTAccount.HideSelection = true;
            this.txtRCMInputCGSTAccount.IsAllowNegativeValue = false;
            this.txtRCMInputCGSTAccount.IsBooleanValue = false;
            this.txtRCMInputCGSTAccount.IsDate = false;
            this.txtRCMInputCGSTAccount.IsDeal = false;
            this.txtRCMInputCGSTAccount.IsDrCr = false;
            this.txtRCMInputCGSTAccount.IsEmailField = false;
            this.txtRCMInputCGSTAccount.IsExpDate = false;
            this.txtRCMInputCGSTAccount.IsFirstObject = false;
            this.txtRCMInputCGSTAccount.IsNotValidateFinancialYear = false;
            this.txtRCMInputCGSTAccount.IsNumericOnlyField = false;
            this.txtRCMInputCGSTAccount.IsSpecialCharsNotAllowed = false;
            this.txtRCMInputCGSTAccount.IsURLField = false;
            this.txtRCMInputCGSTAccount.IsValidControl = false;
            this.txtRCMInputCGSTAccount.KeepListVisible = false;
            this.txtRCMInputCGSTAccount.Label = "CGST Account";
            this.txtRCMInputCGSTAccount.ListDataHeaders = null;
            this.txtRCMInputCGSTAccount.ListDataIdField = null;
            this.txtRCMInputCGSTAccount.ListDataRows = null;
            this.txtRCMInputCGSTAccount.ListviewControl = null;
            this.txtRCMInputCGSTAccount.ListviewControlHeight = 0;
            this.txtRCMInputCGSTAccount.ListviewControlWidth = 0;
            this.txtRCMInputCGSTAccount.ListviewOnFocus = false;
            this.txtRCMInputCGSTAccount.Location = new System.Drawing.Point(11, 165);
            this.txtRCMInputCGSTAccount.MaxLength = 32767;
            this.txtRCMInputCGSTAccount.Name = "txtRCMInputCGSTAccount";
            this.txtRCMInputCGSTAccount.NextFocusControl = null;
            this.txtRCMInputCGSTAccount.NoProperCasing = false;
            this.txtRCMInputCGSTAccount.ParentGrid = null;
            this.txtRCMInputCGSTAccount.PasswordChar = '\0';
            this.txtRCMInputCGSTAccount.PutCursorToEndOnfocus = false;
            this.txtRCMInputCGSTAccount.ReadOnly = false;
            this.txtRCMInputCGSTAccount.ReplacementValueOfSpaceKey = null;
            this.txtRCMInputCGSTAccount.RequiredField = true;
            this.txtRCMInputCGSTAccount.SearchByCode = false;
            this.txtRCMInputCGSTAccount.SearchCode = null;
            this.txtRCMInputCGSTAccount.SelectedId = null;
            this.txtRCMInputCGSTAccount.SelectionLength = 0;
            this.txtRCMInputCGSTAccount.SelectionStart = 0;
            this.txtRCMInputCGSTAccount.ShowLabel = true;
            this.txtRCMInputCGSTAccount.ShowListviewActualSize = false;
            this.txtRCMInputCGSTAccount.Size = new System.Drawing.Size(457, 18);
            this.txtRCMInputCGSTAccount.StopEnterKey = false;
            this.txtRCMInputCGSTAccount.SupressValidation = false;
            this.txtRCMInputCGSTAccount.TabIndex = 9;
            this.txtRCMInputCGSTAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtRCMInputCGSTAccount.TextBoxBoolean = false;
            this.txtRCMInputCGSTAccount.TextBoxDate = null;
            this.txtRCMInputCGSTAccount.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRCMInputCGSTAccount.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtRCMInputCGSTAccount.TextBoxExpDateFormat = null;
            this.txtRCMInputCGSTAccount.ToolTipOnFocus = null;
            this.txtRCMInputCGSTAccount.ValidValue = null;
            this.txtRCMInputCGSTAccount.WordWrap = true;
            // 
            // txtAutomaticRCMJournalVoucherPosting
            // 
            this.txtAutomaticRCMJournalVoucherPosting.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAutomaticRCMJournalVoucherPosting.AddEndOfList = false;
            this.txtAutomaticRCMJournalVoucherPosting.ColumnIndex = 0;
            this.txtAutomaticRCMJournalVoucherPosting.ColumnName = null;
            this.txtAutomaticRCMJournalVoucherPosting.ControlInGrid = false;
            this.txtAutomaticRCMJournalVoucherPosting.DoNotClearListViewItems = false;
            this.txtAutomaticRCMJournalVoucherPosting.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtAutomaticRCMJournalVoucherPosting.HideSelection = true;
            this.txtAutomaticRCMJournalVoucherPosting.IsAllowNegativeValue = false;
            this.txtAutomaticRCMJournalVoucherPosting.IsBooleanValue = true;
            this.txtAutomaticRCMJournalVoucherPosting.IsDate = false;
            this.txtAutomaticRCMJournalVoucherPosting.IsDeal = false;
            this.txtAutomaticRCMJournalVoucherPosting.IsDrCr = false;
            this.txtAutomaticRCMJournalVoucherPosting.IsEmailField = false;
            this.txtAutomaticRCMJournalVoucherPosting.IsExpDate = false;
            this.txtAutomaticRCMJournalVoucherPosting.IsFirstObject = true;
            this.txtAutomaticRCMJournalVoucherPosting.IsNotValidateFinancialYear = false;
            this.txtAutomaticRCMJournalVoucherPosting.IsNumericOnlyField = false;
            this.txtAutomaticRCMJournalVoucherPosting.IsSpecialCharsNotAllowed = false;
            this.txtAutomaticRCMJournalVoucherPosting.IsURLField = false;
            this.txtAutomaticRCMJournalVoucherPosting.IsValidControl = false;
            this.txtAutomaticRCMJournalVoucherPosting.KeepListVisible = false;
            this.txtAutomaticRCMJournalVoucherPosting.Label = "Automatic RCM Journal Entry";
            this.txtAutomaticRCMJournalVoucherPosting.ListDataHeaders = null;
            this.txtAutomaticRCMJournalVoucherPosting.ListDataIdField = null;
            this.txtAutomaticRCMJournalVoucherPosting.ListDataRows = null;
            this.txtAutomaticRCMJournalVoucherPosting.ListviewControl = null;
            this.txtAutomaticRCMJournalVoucherPosting.ListviewControlHeight = 0;
            this.txtAutomaticRCMJournalVoucherPosting.ListviewControlWidth = 0;
            this.txtAutomaticRCMJournalVoucherPosting.ListviewOnFocus = false;
            this.txtAutomaticRCMJournalVoucherPosting.Location = new System.Drawing.Point(12, 110);
            this.txtAutomaticRCMJournalVoucherPosting.MaxLength = 32767;
            this.txtAutomaticRCMJournalVoucherPosting.Name = "txtAutomaticRCMJournalVoucherPosting";
            this.txtAutomaticRCMJournalVoucherPosting.NextFocusControl = null;
            this.txtAutomaticRCMJournalVoucherPosting.NoProperCasing = false;
            this.txtAutomaticRCMJournalVoucherPosting.ParentGrid = null;
            this.txtAutomaticRCMJournalVoucherPosting.PasswordChar = '\0';
            this.txtAutomaticRCMJournalVoucherPosting.PutCursorToEndOnfocus = false;
            this.txtAutomaticRCMJournalVoucherPosting.ReadOnly = false;
            this.txtAutomaticRCMJournalVoucherPosting.ReplacementValueOfSpaceKey = null;
            this.txtAutomaticRCMJournalVoucherPosting.RequiredField = true;
            this.txtAutomaticRCMJournalVoucherPosting.SearchByCode = false;
            this.txtAutomaticRCMJournalVoucherPosting.SearchCode = null;
            this.txtAutomaticRCMJournalVoucherPosting.SelectedId = null;
            this.txtAutomaticRCMJournalVoucherPosting.SelectionLength = 0;
            this.txtAutomaticRCMJournalVoucherPosting.SelectionStart = 0;
            this.txtAutomaticRCMJournalVoucherPosting.ShowLabel = true;
            this.txtAutomaticRCMJournalVoucherPosting.ShowListviewActualSize = false;
            this.txtAutomaticRCMJournalVoucherPosting.Size = new System.Drawing.Size(253, 18);
            this.txtAutomaticRCMJournalVoucherPosting.StopEnterKey = false;
            this.txtAutomaticRCMJournalVoucherPosting.SupressValidation = false;
            this.txtAutomaticRCMJournalVoucherPosting.TabIndex = 4;
            this.txtAutomaticRCMJournalVoucherPosting.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAutomaticRCMJournalVoucherPosting.TextBoxBoolean = false;
            this.txtAutomaticRCMJournalVoucherPosting.TextBoxDate = null;
            this.txtAutomaticRCMJournalVoucherPosting.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAutomaticRCMJournalVoucherPosting.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtAutomaticRCMJournalVoucherPosting.TextBoxExpDateFormat = null;
            this.txtAutomaticRCMJournalVoucherPosting.ToolTipOnFocus = null;
            this.txtAutomaticRCMJournalVoucherPosting.ValidValue = null;
            this.txtAutomaticRCMJournalVoucherPosting.WordWrap = true;
            // 
            // boldLabel3
            // 
            this.boldLabel3.AutoSize = true;
            this.boldLabel3.Location = new System.Drawing.Point(4, 3);
            this.boldLabel3.Name = "boldLabel3";
            this.boldLabel3.Size = new System.Drawing.Size(226, 13);
            this.boldLabel3.TabIndex = 14;
            this.boldLabel3.Text = "Purchase/Sales/Return Default Tax Accounts";
            // 
            // txtSGSTAccount
            // 
            this.txtSGSTAccount.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtSGSTAccount.AddEndOfList = false;
            this.txtSGSTAccount.ColumnIndex = 0;
            this.txtSGSTAccount.ColumnName = null;
            this.txtSGSTAccount.ControlInGrid = false;
            this.txtSGSTAccount.DoNotClearListViewItems = false;
            this.txtSGSTAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtSGSTAccount.HideSelection = true;
            this.txtSGSTAccount.IsAllowNegativeValue = false;
            this.txtSGSTAccount.IsBooleanValue = false;
            this.txtSGSTAccount.IsDate = false;
            this.txtSGSTAccount.IsDeal = false;
            this.txtSGSTAccount.IsDrCr = false;
            this.txtSGSTAccount.IsEmailField = false;
            this.txtSGSTAccount.IsExpDate = false;
            this.txtSGSTAccount.IsFirstObject = false;
            this.txtSGSTAccount.IsNotValidateFinancialYear = false;
            this.txtSGSTAccount.IsNumericOnlyField = false;
            this.txtSGSTAccount.IsSpecialCharsNotAllowed = false;
            this.txtSGSTAccount.IsURLField = false;
            this.txtSGSTAccount.IsValidControl = false;
            this.txtSGSTAccount.KeepListVisible = false;
            this.txtSGSTAccount.Label = "SGST Account";
            this.txtSGSTAccount.ListDataHeaders = null;
            this.txtSGSTAccount.ListDataIdField = null;
            this.txtSGSTAccount.ListDataRows = null;
            this.txtSGSTAccount.ListviewControl = null;
            this.txtSGSTAccount.ListviewControlHeight = 0;
            this.txtSGSTAccount.ListviewControlWidth = 0;
            this.txtSGSTAccount.ListviewOnFocus = false;
            this.txtSGSTAccount.Location = new System.Drawing.Point(12, 84);
            this.txtSGSTAccount.MaxLength = 32767;
            this.txtSGSTAccount.Name = "txtSGSTAccount";
            this.txtSGSTAccount.NextFocusControl = null;
            this.txtSGSTAccount.NoProperCasing = false;
            this.txtSGSTAccount.ParentGrid = null;
            this.txtSGSTAccount.PasswordChar = '\0';
            this.txtSGSTAccount.PutCursorToEndOnfocus = false;
            this.txtSGSTAccount.ReadOnly = false;
            this.txtSGSTAccount.ReplacementValueOfSpaceKey = null;
            this.txtSGSTAccount.RequiredField = true;
            this.txtSGSTAccount.SearchByCode = false;
            this.txtSGSTAccount.SearchCode = null;
            this.txtSGSTAccount.SelectedId = null;
            this.txtSGSTAccount.SelectionLength = 0;
            this.txtSGSTAccount.SelectionStart = 0;
            this.txtSGSTAccount.ShowLabel = true;
            this.txtSGSTAccount.ShowListviewActualSize = false;
            this.txtSGSTAccount.Size = new System.Drawing.Size(457, 18);
            this.txtSGSTAccount.StopEnterKey = false;
            this.txtSGSTAccount.SupressValidation = false;
            this.txtSGSTAccount.TabIndex = 3;
            this.txtSGSTAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSGSTAccount.TextBoxBoolean = false;
            this.txtSGSTAccount.TextBoxDate = null;
            this.txtSGSTAccount.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtSGSTAccount.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtSGSTAccount.TextBoxExpDateFormat = null;
            this.txtSGSTAccount.ToolTipOnFocus = null;
            this.txtSGSTAccount.ValidValue = null;
            this.txtSGSTAccount.WordWrap = true;
            // 
            // txtCGSTAccount
            // 
            this.txtCGSTAccount.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCGSTAccount.AddEndOfList = false;
            this.txtCGSTAccount.ColumnIndex = 0;
            this.txtCGSTAccount.ColumnName = null;
            this.txtCGSTAccount.ControlInGrid = false;
            this.txtCGSTAccount.DoNotClearListViewItems = false;
            this.txtCGSTAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtCGSTAccount.HideSelection = true;
            this.txtCGSTAccount.IsAllowNegativeValue = false;
            this.txtCGSTAccount.IsBooleanValue = false;
            this.txtCGSTAccount.IsDate = false;
            this.txtCGSTAccount.IsDeal = false;
            this.txtCGSTAccount.IsDrCr = false;
            this.txtCGSTAccount.IsEmailField = false;
            this.txtCGSTAccount.IsExpDate = false;
            this.txtCGSTAccount.IsFirstObject = false;
            this.txtCGSTAccount.IsNotValidateFinancialYear = false;
            this.txtCGSTAccount.IsNumericOnlyField = false;
            this.txtCGSTAccount.IsSpecialCharsNotAllowed = false;
            this.txtCGSTAccount.IsURLField = false;
            this.txtCGSTAccount.IsValidControl = false;
            this.txtCGSTAccount.KeepListVisible = false;
            this.txtCGSTAccount.Label = "CGST Account";
            this.txtCGSTAccount.ListDataHeaders = null;
            this.txtCGSTAccount.ListDataIdField = null;
            this.txtCGSTAccount.ListDataRows = null;
            this.txtCGSTAccount.ListviewControl = null;
            this.txtCGSTAccount.ListviewControlHeight = 0;
            this.txtCGSTAccount.ListviewControlWidth = 0;
            this.txtCGSTAccount.ListviewOnFocus = false;
            this.txtCGSTAccount.Location = new System.Drawing.Point(12, 66);
            this.txtCGSTAccount.MaxLength = 32767;
            this.txtCGSTAccount.Name = "txtCGSTAccount";
            this.txtCGSTAccount.NextFocusControl = null;
            this.txtCGSTAccount.NoProperCasing = false;
            this.txtCGSTAccount.ParentGrid = null;
            this.txtCGSTAccount.PasswordChar = '\0';
            this.txtCGSTAccount.PutCursorToEndOnfocus = false;
            this.txtCGSTAccount.ReadOnly = false;
            this.txtCGSTAccount.ReplacementValueOfSpaceKey = null;
            this.txtCGSTAccount.RequiredField = true;
            this.txtCGSTAccount.SearchByCode = false;
            this.txtCGSTAccount.SearchCode = null;
            this.txtCGSTAccount.SelectedId = null;
            this.txtCGSTAccount.SelectionLength = 0;
            this.txtCGSTAccount.SelectionStart = 0;
            this.txtCGSTAccount.ShowLabel = true;
            this.txtCGSTAccount.ShowListviewActualSize = false;
            this.txtCGSTAccount.Size = new System.Drawing.Size(457, 18);
            this.txtCGSTAccount.StopEnterKey = false;
            this.txtCGSTAccount.SupressValidation = false;
            this.txtCGSTAccount.TabIndex = 2;
            this.txtCGSTAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCGSTAccount.TextBoxBoolean = false;
            this.txtCGSTAccount.TextBoxDate = null;
            this.txtCGSTAccount.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCGSTAccount.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtCGSTAccount.TextBoxExpDateFormat = null;
            this.txtCGSTAccount.ToolTipOnFocus = null;
            this.txtCGSTAccount.ValidValue = null;
            this.txtCGSTAccount.WordWrap = true;
            // 
            // txtIGSTAccount
            // 
            this.txtIGSTAccount.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtIGSTAccount.AddEndOfList = false;
            this.txtIGSTAccount.ColumnIndex = 0;
            this.txtIGSTAccount.ColumnName = null;
            this.txtIGSTAccount.ControlInGrid = false;
            this.txtIGSTAccount.DoNotClearListViewItems = false;
            this.txtIGSTAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtIGSTAccount.HideSelection = true;
            this.txtIGSTAccount.IsAllowNegativeValue = false;
            this.txtIGSTAccount.IsBooleanValue = false;
            this.txtIGSTAccount.IsDate = false;
            this.txtIGSTAccount.IsDeal = false;
            this.txtIGSTAccount.IsDrCr = false;
            this.txtIGSTAccount.IsEmailField = false;
            this.txtIGSTAccount.IsExpDate = false;
            this.txtIGSTAccount.IsFirstObject = false;
            this.txtIGSTAccount.IsNotValidateFinancialYear = false;
            this.txtIGSTAccount.IsNumericOnlyField = false;
            this.txtIGSTAccount.IsSpecialCharsNotAllowed = false;
            this.txtIGSTAccount.IsURLField = false;
            this.txtIGSTAccount.IsValidControl = false;
            this.txtIGSTAccount.KeepListVisible = false;
            this.txtIGSTAccount.Label = "IGST Account";
            this.txtIGSTAccount.ListDataHeaders = null;
            this.txtIGSTAccount.ListDataIdField = null;
            this.txtIGSTAccount.ListDataRows = null;
            this.txtIGSTAccount.ListviewControl = null;
            this.txtIGSTAccount.ListviewControlHeight = 0;
            this.txtIGSTAccount.ListviewControlWidth = 0;
            this.txtIGSTAccount.ListviewOnFocus = false;
            this.txtIGSTAccount.Location = new System.Drawing.Point(12, 48);
            this.txtIGSTAccount.MaxLength = 32767;
            this.txtIGSTAccount.Name = "txtIGSTAccount";
            this.txtIGSTAccount.NextFocusControl = null;
            this.txtIGSTAccount.NoProperCasing = false;
            this.txtIGSTAccount.ParentGrid = null;
            this.txtIGSTAccount.PasswordChar = '\0';
            this.txtIGSTAccount.PutCursorToEndOnfocus = false;
            this.txtIGSTAccount.ReadOnly = false;
            this.txtIGSTAccount.ReplacementValueOfSpaceKey = null;
            this.txtIGSTAccount.RequiredField = true;
            this.txtIGSTAccount.SearchByCode = false;
            this.txtIGSTAccount.SearchCode = null;
            this.txtIGSTAccount.SelectedId = null;
            this.txtIGSTAccount.SelectionLength = 0;
            this.txtIGSTAccount.SelectionStart = 0;
            this.txtIGSTAccount.ShowLabel = true;
            this.txtIGSTAccount.ShowListviewActualSize = false;
            this.txtIGSTAccount.Size = new System.Drawing.Size(457, 18);
            this.txtIGSTAccount.StopEnterKey = false;
            this.txtIGSTAccount.SupressValidation = false;
            this.txtIGSTAccount.TabIndex = 1;
            this.txtIGSTAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtIGSTAccount.TextBoxBoolean = false;
            this.txtIGSTAccount.TextBoxDate = null;
            this.txtIGSTAccount.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtIGSTAccount.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtIGSTAccount.TextBoxExpDateFormat = null;
            this.txtIGSTAccount.ToolTipOnFocus = null;
            this.txtIGSTAccount.ValidValue = null;
            this.txtIGSTAccount.WordWrap = true;
            this.txtIGSTAccount.Load += new System.EventHandler(this.txtIGSTAccount_Load);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(422, 493);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 15;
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
            this.btnSave.Location = new System.Drawing.Point(305, 493);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "&Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtSeperageGSTAccounts
            // 
            this.txtSeperageGSTAccounts.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtSeperageGSTAccounts.AddEndOfList = false;
            this.txtSeperageGSTAccounts.ColumnIndex = 0;
            this.txtSeperageGSTAccounts.ColumnName = null;
            this.txtSeperageGSTAccounts.ControlInGrid = false;
            this.txtSeperageGSTAccounts.DoNotClearListViewItems = false;
            this.txtSeperageGSTAccounts.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtSeperageGSTAccounts.HideSelection = true;
            this.txtSeperageGSTAccounts.IsAllowNegativeValue = false;
            this.txtSeperageGSTAccounts.IsBooleanValue = true;
            this.txtSeperageGSTAccounts.IsDate = false;
            this.txtSeperageGSTAccounts.IsDeal = false;
            this.txtSeperageGSTAccounts.IsDrCr = false;
            this.txtSeperageGSTAccounts.IsEmailField = false;
            this.txtSeperageGSTAccounts.IsExpDate = false;
            this.txtSeperageGSTAccounts.IsFirstObject = true;
            this.txtSeperageGSTAccounts.IsNotValidateFinancialYear = false;
            this.txtSeperageGSTAccounts.IsNumericOnlyField = false;
            this.txtSeperageGSTAccounts.IsSpecialCharsNotAllowed = false;
            this.txtSeperageGSTAccounts.IsURLField = false;
            this.txtSeperageGSTAccounts.IsValidControl = false;
            this.txtSeperageGSTAccounts.KeepListVisible = false;
            this.txtSeperageGSTAccounts.Label = "Seperate GST Accounts";
            this.txtSeperageGSTAccounts.ListDataHeaders = null;
            this.txtSeperageGSTAccounts.ListDataIdField = null;
            this.txtSeperageGSTAccounts.ListDataRows = null;
            this.txtSeperageGSTAccounts.ListviewControl = null;
            this.txtSeperageGSTAccounts.ListviewControlHeight = 0;
            this.txtSeperageGSTAccounts.ListviewControlWidth = 0;
            this.txtSeperageGSTAccounts.ListviewOnFocus = false;
            this.txtSeperageGSTAccounts.Location = new System.Drawing.Point(6, 25);
            this.txtSeperageGSTAccounts.MaxLength = 32767;
            this.txtSeperageGSTAccounts.Name = "txtSeperageGSTAccounts";
            this.txtSeperageGSTAccounts.NextFocusControl = null;
            this.txtSeperageGSTAccounts.NoProperCasing = false;
            this.txtSeperageGSTAccounts.ParentGrid = null;
            this.txtSeperageGSTAccounts.PasswordChar = '\0';
            this.txtSeperageGSTAccounts.PutCursorToEndOnfocus = false;
            this.txtSeperageGSTAccounts.ReadOnly = false;
            this.txtSeperageGSTAccounts.ReplacementValueOfSpaceKey = null;
            this.txtSeperageGSTAccounts.RequiredField = true;
            this.txtSeperageGSTAccounts.SearchByCode = false;
            this.txtSeperageGSTAccounts.SearchCode = null;
            this.txtSeperageGSTAccounts.SelectedId = null;
            this.txtSeperageGSTAccounts.SelectionLength = 0;
            this.txtSeperageGSTAccounts.SelectionStart = 0;
            this.txtSeperageGSTAccounts.ShowLabel = true;
            this.txtSeperageGSTAccounts.ShowListviewActualSize = false;
            this.txtSeperageGSTAccounts.Size = new System.Drawing.Size(253, 18);
            this.txtSeperageGSTAccounts.StopEnterKey = false;
            this.txtSeperageGSTAccounts.SupressValidation = false;
            this.txtSeperageGSTAccounts.TabIndex = 0;
            this.txtSeperageGSTAccounts.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSeperageGSTAccounts.TextBoxBoolean = false;
            this.txtSeperageGSTAccounts.TextBoxDate = null;
            this.txtSeperageGSTAccounts.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtSeperageGSTAccounts.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtSeperageGSTAccounts.TextBoxExpDateFormat = null;
            this.txtSeperageGSTAccounts.ToolTipOnFocus = null;
            this.txtSeperageGSTAccounts.ValidValue = null;
            this.txtSeperageGSTAccounts.WordWrap = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbTaxAccount,
            this.toolStripSeparator1,
            this.tsbCreateOtherAccount,
            this.toolStripSeparator2,
            this.tsbEInvoiceAPI});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1177, 34);
            this.toolStrip1.TabIndex = 34;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbTaxAccount
            // 
            this.tsbTaxAccount.AutoToolTip = false;
            this.tsbTaxAccount.BackColor = System.Drawing.SystemColors.Info;
            this.tsbTaxAccount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbTaxAccount.Image = ((System.Drawing.Image)(resources.GetObject("tsbTaxAccount.Image")));
            this.tsbTaxAccount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTaxAccount.Name = "tsbTaxAccount";
            this.tsbTaxAccount.Size = new System.Drawing.Size(173, 29);
            this.tsbTaxAccount.Text = "Create Tax Accounts";
            this.tsbTaxAccount.Click += new System.EventHandler(this.tsbTaxAccount_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 34);
            // 
            // tsbCreateOtherAccount
            // 
            this.tsbCreateOtherAccount.AutoToolTip = false;
            this.tsbCreateOtherAccount.BackColor = System.Drawing.SystemColors.Info;
            this.tsbCreateOtherAccount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCreateOtherAccount.Image = ((System.Drawing.Image)(resources.GetObject("tsbCreateOtherAccount.Image")));
            this.tsbCreateOtherAccount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCreateOtherAccount.Name = "tsbCreateOtherAccount";
            this.tsbCreateOtherAccount.Size = new System.Drawing.Size(194, 29);
            this.tsbCreateOtherAccount.Text = "Create Other Accounts";
            this.tsbCreateOtherAccount.Click += new System.EventHandler(this.tsbCreateOtherAccount_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 34);
            // 
            // tsbEInvoiceAPI
            // 
            this.tsbEInvoiceAPI.AutoToolTip = false;
            this.tsbEInvoiceAPI.BackColor = System.Drawing.SystemColors.Info;
            this.tsbEInvoiceAPI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbEInvoiceAPI.Image = ((System.Drawing.Image)(resources.GetObject("tsbEInvoiceAPI.Image")));
            this.tsbEInvoiceAPI.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEInvoiceAPI.Name = "tsbEInvoiceAPI";
            this.tsbEInvoiceAPI.Size = new System.Drawing.Size(191, 29);
            this.tsbEInvoiceAPI.Text = "E-Invoice && E-way API";
            this.tsbEInvoiceAPI.Click += new System.EventHandler(this.tsbEInvoiceAPI_Click);
            // 
            // frmBusinessGSTAccounts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 636);
            this.Controls.Add(this.panelMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmBusinessGSTAccounts";
            this.Text = "E-Invoice and E-Waybill Configuration";
            this.Title = "E-Invoice and E-Waybill Configuration";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBusinessGSTAccounts_FormClosed);
            this.Load += new System.EventHandler(this.frmBusinessGSTAccounts_Load);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.panelMain, 0);
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.pnlRCM.ResumeLayout(false);
            this.pnlRCM.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel panelMain;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbTaxAccount;
        private RenneLia.CustomControls.ctlGistTextBox txtSeperageGSTAccounts;
        private RenneLia.CustomControls.CloseButton btnClose;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.ctlGistTextBox txtIGSTAccount;
        private RenneLia.CustomControls.ctlGistTextBox txtSGSTAccount;
        private RenneLia.CustomControls.ctlGistTextBox txtCGSTAccount;
        private RenneLia.CustomControls.BoldLabel boldLabel1;
        private RenneLia.CustomControls.BoldLabel boldLabel2;
        private RenneLia.CustomControls.ctlGistTextBox txtRCMOutSGSTAccount;
        private RenneLia.CustomControls.ctlGistTextBox txtRCMOutCGSTAccount;
        private RenneLia.CustomControls.ctlGistTextBox txtRCMOutIGSTAccount;
        private RenneLia.CustomControls.ctlGistTextBox txtRCMInputSGSTAccount;
        private RenneLia.CustomControls.ctlGistTextBox txtRCMInputCGSTAccount;
        private RenneLia.CustomControls.ctlGistTextBox txtRCMInputIGSTAccount;
        private RenneLia.CustomControls.BoldLabel boldLabel3;
        private RenneLia.CustomControls.HintLabel hintLabel1;
        private RenneLia.CustomControls.HintLabel hintLabel2;
        private RenneLia.CustomControls.ctlGistTextBox txtAutomaticRCMJournalVoucherPosting;
        private RenneLia.CustomControls.NormalPanel pnlRCM;
        private RenneLia.CustomControls.HintLabel hintLabel3;
        private RenneLia.CustomControls.HintLabel hintLabel5;
        private RenneLia.CustomControls.HintLabel hintLabel4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbCreateOtherAccount;
        private RenneLia.CustomControls.ctlGistTextBox txtEnableEWayBill;
        private RenneLia.CustomControls.ctlGistTextBox txtEnableEwayBillIntraSTate;
        private RenneLia.CustomControls.ctlGistTextBox txtEWayBillLimit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbEInvoiceAPI;
    }
}
