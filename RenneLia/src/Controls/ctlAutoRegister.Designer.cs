namespace RenneLia.Controls
{
    partial class ctlAutoRegister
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlLogin = new RenneLia.CustomControls.NormalPanel();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.btnLogin = new RenneLia.CustomControls.NormalButton();
            this.txtPassword = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtLoginId = new RenneLia.CustomControls.ctlGistTextBox();
            this.bigBoldLabel1 = new RenneLia.CustomControls.BigBoldLabel();
            this.pnlRegister = new RenneLia.CustomControls.NormalPanel();
            this.hintLabel2 = new RenneLia.CustomControls.HintLabel();
            this.txtEmailId = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtToken = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnRegister = new RenneLia.CustomControls.NormalButton();
            this.txtRelorraDorassword = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtMobileNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.bigBoldLabel2 = new RenneLia.CustomControls.BigBoldLabel();
            this.pnlLogin.SuspendLayout();
            this.pnlRegister.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLogin
            // 
            this.pnlLogin.Controls.Add(this.hintLabel1);
            this.pnlLogin.Controls.Add(this.btnLogin);
            this.pnlLogin.Controls.Add(this.txtPassword);
            this.pnlLogin.Controls.Add(this.txtLoginId);
            this.pnlLogin.Controls.Add(this.bigBoldLabel1);
            this.pnlLogin.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLogin.Location = new System.Drawing.Point(0, 0);
            this.pnlLogin.Name = "pnlLogin";
            this.pnlLogin.Size = new System.Drawing.Size(414, 216);
            this.pnlLogin.TabIndex = 0;
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new System.Drawing.Point(13, 177);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(140, 13);
            this.hintLabel1.TabIndex = 4;
            this.hintLabel1.Text = "internet connection needed.";
            // 
            // btnLogin
            // 
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin.Location = new System.Drawing.Point(301, 166);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(97, 35);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Text = "Login";
            this.btnLogin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPassword.AddEndOfList = false;
            this.txtPassword.ColumnIndex = 0;
            this.txtPassword.ColumnName = null;
            this.txtPassword.ControlInGrid = false;
            this.txtPassword.DoNotClearListViewItems = false;
            this.txtPassword.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtPassword.HideSelection = true;
            this.txtPassword.IsAllowNegativeValue = false;
            this.txtPassword.IsBooleanValue = false;
            this.txtPassword.IsDate = false;
            this.txtPassword.IsDeal = false;
            this.txtPassword.IsDrCr = false;
            this.txtPassword.IsEmailField = false;
            this.txtPassword.IsExpDate = false;
            this.txtPassword.IsFirstObject = false;
            this.txtPassword.IsNotValidateFinancialYear = false;
            this.txtPassword.IsNumericOnlyField = false;
            this.txtPassword.IsSpecialCharsNotAllowed = false;
            this.txtPassword.IsURLField = false;
            this.txtPassword.IsValidControl = false;
            this.txtPassword.KeepListVisible = false;
            this.txtPassword.Label = "Password";
            this.txtPassword.ListDataHeaders = null;
            this.txtPassword.ListDataIdField = null;
            this.txtPassword.ListDataRows = null;
            this.txtPassword.ListviewControl = null;
            this.txtPassword.ListviewControlHeight = 0;
            this.txtPassword.ListviewControlWidth = 0;
            this.txtPassword.ListviewOnFocus = false;
            this.txtPassword.Location = new System.Drawing.Point(4, 112);
            this.txtPassword.MaxLength = 32767;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.NextFocusControl = null;
            this.txtPassword.NoProperCasing = false;
            this.txtPassword.ParentGrid = null;
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.PutCursorToEndOnfocus = false;
            this.txtPassword.ReadOnly = false;
            this.txtPassword.ReplacementValueOfSpaceKey = null;
            this.txtPassword.RequiredField = true;
            this.txtPassword.SearchByCode = false;
            this.txtPassword.SearchCode = null;
            this.txtPassword.SelectedId = null;
            this.txtPassword.SelectionLength = 0;
            this.txtPassword.SelectionStart = 0;
            this.txtPassword.ShowLabel = true;
            this.txtPassword.ShowListviewActualSize = false;
            this.txtPassword.Size = new System.Drawing.Size(394, 18);
            this.txtPassword.StopEnterKey = false;
            this.txtPassword.SupressValidation = false;
            this.txtPassword.TabIndex = 2;
            this.txtPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPassword.TextBoxBoolean = false;
            this.txtPassword.TextBoxDate = null;
            this.txtPassword.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPassword.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtPassword.TextBoxExpDateFormat = null;
            this.txtPassword.ToolTipOnFocus = null;
            this.txtPassword.ValidValue = null;
            this.txtPassword.WordWrap = true;
            // 
            // txtLoginId
            // 
            this.txtLoginId.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtLoginId.AddEndOfList = false;
            this.txtLoginId.ColumnIndex = 0;
            this.txtLoginId.ColumnName = null;
            this.txtLoginId.ControlInGrid = false;
            this.txtLoginId.DoNotClearListViewItems = false;
            this.txtLoginId.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtLoginId.HideSelection = true;
            this.txtLoginId.IsAllowNegativeValue = false;
            this.txtLoginId.IsBooleanValue = false;
            this.txtLoginId.IsDate = false;
            this.txtLoginId.IsDeal = false;
            this.txtLoginId.IsDrCr = false;
            this.txtLoginId.IsEmailField = false;
            this.txtLoginId.IsExpDate = false;
            this.txtLoginId.IsFirstObject = false;
            this.txtLoginId.IsNotValidateFinancialYear = false;
            this.txtLoginId.IsNumericOnlyField = false;
            this.txtLoginId.IsSpecialCharsNotAllowed = false;
            this.txtLoginId.IsURLField = false;
            this.txtLoginId.IsValidControl = false;
            this.txtLoginId.KeepListVisible = false;
            this.txtLoginId.Label = "Login Id (Mobile Number)";
            this.txtLoginId.ListDataHeaders = null;
            this.txtLoginId.ListDataIdField = null;
            this.txtLoginId.ListDataRows = null;
            this.txtLoginId.ListviewControl = null;
            this.txtLoginId.ListviewControlHeight = 0;
            this.txtLoginId.ListviewControlWidth = 0;
            this.txtLoginId.ListviewOnFocus = false;
            this.txtLoginId.Location = new System.Drawing.Point(4, 70);
            this.txtLoginId.MaxLength = 255;
            this.txtLoginId.Name = "txtLoginId";
            this.txtLoginId.NextFocusControl = null;
            this.txtLoginId.NoProperCasing = false;
            this.txtLoginId.ParentGrid = null;
            this.txtLoginId.PasswordChar = '\0';
            this.txtLoginId.PutCursorToEndOnfocus = false;
            this.txtLoginId.ReadOnly = false;
            this.txtLoginId.ReplacementValueOfSpaceKey = null;
            this.txtLoginId.RequiredField = true;
            this.txtLoginId.SearchByCode = false;
            this.txtLoginId.SearchCode = null;
            this.txtLoginId.SelectedId = null;
            this.txtLoginId.SelectionLength = 0;
            this.txtLoginId.SelectionStart = 0;
            this.txtLoginId.ShowLabel = true;
            this.txtLoginId.ShowListviewActualSize = false;
            this.txtLoginId.Size = new System.Drawing.Size(394, 18);
            this.txtLoginId.StopEnterKey = false;
            this.txtLoginId.SupressValidation = false;
            this.txtLoginId.TabIndex = 1;
            this.txtLoginId.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtLoginId.TextBoxBoolean = false;
            this.txtLoginId.TextBoxDate = null;
            this.txtLoginId.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtLoginId.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtLoginId.TextBoxExpDateFormat = null;
            this.txtLoginId.ToolTipOnFocus = null;
            this.txtLoginId.ValidValue = null;
            this.txtLoginId.WordWrap = true;
            // 
            // bigBoldLabel1
            // 
            this.bigBoldLabel1.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.bigBoldLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bigBoldLabel1.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bigBoldLabel1.Location = new System.Drawing.Point(0, 0);
            this.bigBoldLabel1.Name = "bigBoldLabel1";
            this.bigBoldLabel1.Size = new System.Drawing.Size(414, 20);
            this.bigBoldLabel1.TabIndex = 3;
            this.bigBoldLabel1.Text = "Login and Renew";
            // 
            // pnlRegister
            // 
            this.pnlRegister.Controls.Add(this.hintLabel2);
            this.pnlRegister.Controls.Add(this.txtEmailId);
            this.pnlRegister.Controls.Add(this.txtToken);
            this.pnlRegister.Controls.Add(this.btnRegister);
            this.pnlRegister.Controls.Add(this.txtRelorraDorassword);
            this.pnlRegister.Controls.Add(this.txtMobileNumber);
            this.pnlRegister.Controls.Add(this.bigBoldLabel2);
            this.pnlRegister.Location = new System.Drawing.Point(436, 3);
            this.pnlRegister.Name = "pnlRegister";
            this.pnlRegister.Size = new System.Drawing.Size(454, 210);
            this.pnlRegister.TabIndex = 4;
            // 
            // hintLabel2
            // 
            this.hintLabel2.AutoSize = true;
            this.hintLabel2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel2.Location = new System.Drawing.Point(12, 174);
            this.hintLabel2.Name = "hintLabel2";
            this.hintLabel2.Size = new System.Drawing.Size(140, 13);
            this.hintLabel2.TabIndex = 10;
            this.hintLabel2.Text = "internet connection needed.";
            // 
            // txtEmailId
            // 
            this.txtEmailId.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtEmailId.AddEndOfList = false;
            this.txtEmailId.ColumnIndex = 0;
            this.txtEmailId.ColumnName = null;
            this.txtEmailId.ControlInGrid = false;
            this.txtEmailId.DoNotClearListViewItems = false;
            this.txtEmailId.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtEmailId.HideSelection = true;
            this.txtEmailId.IsAllowNegativeValue = false;
            this.txtEmailId.IsBooleanValue = false;
            this.txtEmailId.IsDate = false;
            this.txtEmailId.IsDeal = false;
            this.txtEmailId.IsDrCr = false;
            this.txtEmailId.IsEmailField = false;
            this.txtEmailId.IsExpDate = false;
            this.txtEmailId.IsFirstObject = false;
            this.txtEmailId.IsNotValidateFinancialYear = false;
            this.txtEmailId.IsNumericOnlyField = false;
            this.txtEmailId.IsSpecialCharsNotAllowed = false;
            this.txtEmailId.IsURLField = false;
            this.txtEmailId.IsValidControl = false;
            this.txtEmailId.KeepListVisible = false;
            this.txtEmailId.Label = "Email Id (Optional)";
            this.txtEmailId.ListDataHeaders = null;
            this.txtEmailId.ListDataIdField = null;
            this.txtEmailId.ListDataRows = null;
            this.txtEmailId.ListviewControl = null;
            this.txtEmailId.ListviewControlHeight = 0;
            this.txtEmailId.ListviewControlWidth = 0;
            this.txtEmailId.ListviewOnFocus = false;
            this.txtEmailId.Location = new System.Drawing.Point(4, 140);
            this.txtEmailId.MaxLength = 100;
            this.txtEmailId.Name = "txtEmailId";
            this.txtEmailId.NextFocusControl = null;
            this.txtEmailId.NoProperCasing = false;
            this.txtEmailId.ParentGrid = null;
            this.txtEmailId.PasswordChar = '\0';
            this.txtEmailId.PutCursorToEndOnfocus = false;
            this.txtEmailId.ReadOnly = false;
            this.txtEmailId.ReplacementValueOfSpaceKey = null;
            this.txtEmailId.RequiredField = false;
            this.txtEmailId.SearchByCode = false;
            this.txtEmailId.SearchCode = null;
            this.txtEmailId.SelectedId = null;
            this.txtEmailId.SelectionLength = 0;
            this.txtEmailId.SelectionStart = 0;
            this.txtEmailId.ShowLabel = true;
            this.txtEmailId.ShowListviewActualSize = false;
            this.txtEmailId.Size = new System.Drawing.Size(394, 18);
            this.txtEmailId.StopEnterKey = false;
            this.txtEmailId.SupressValidation = false;
            this.txtEmailId.TabIndex = 8;
            this.txtEmailId.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtEmailId.TextBoxBoolean = false;
            this.txtEmailId.TextBoxDate = null;
            this.txtEmailId.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtEmailId.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtEmailId.TextBoxExpDateFormat = null;
            this.txtEmailId.ToolTipOnFocus = null;
            this.txtEmailId.ValidValue = null;
            this.txtEmailId.WordWrap = true;
            // 
            // txtToken
            // 
            this.txtToken.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtToken.AddEndOfList = false;
            this.txtToken.ColumnIndex = 0;
            this.txtToken.ColumnName = null;
            this.txtToken.ControlInGrid = false;
            this.txtToken.DoNotClearListViewItems = false;
            this.txtToken.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtToken.HideSelection = true;
            this.txtToken.IsAllowNegativeValue = false;
            this.txtToken.IsBooleanValue = false;
            this.txtToken.IsDate = false;
            this.txtToken.IsDeal = false;
            this.txtToken.IsDrCr = false;
            this.txtToken.IsEmailField = false;
            this.txtToken.IsExpDate = false;
            this.txtToken.IsFirstObject = false;
            this.txtToken.IsNotValidateFinancialYear = false;
            this.txtToken.IsNumericOnlyField = false;
            this.txtToken.IsSpecialCharsNotAllowed = false;
            this.txtToken.IsURLField = false;
            this.txtToken.IsValidControl = false;
            this.txtToken.KeepListVisible = false;
            this.txtToken.Label = "Token";
            this.txtToken.ListDataHeaders = null;
            this.txtToken.ListDataIdField = null;
            this.txtToken.ListDataRows = null;
            this.txtToken.ListviewControl = null;
            this.txtToken.ListviewControlHeight = 0;
            this.txtToken.ListviewControlWidth = 0;
            this.txtToken.ListviewOnFocus = false;
            this.txtToken.Location = new System.Drawing.Point(4, 109);
            this.txtToken.MaxLength = 32767;
            this.txtToken.Name = "txtToken";
            this.txtToken.NextFocusControl = null;
            this.txtToken.NoProperCasing = false;
            this.txtToken.ParentGrid = null;
            this.txtToken.PasswordChar = '\0';
            this.txtToken.PutCursorToEndOnfocus = false;
            this.txtToken.ReadOnly = false;
            this.txtToken.ReplacementValueOfSpaceKey = null;
            this.txtToken.RequiredField = true;
            this.txtToken.SearchByCode = false;
            this.txtToken.SearchCode = null;
            this.txtToken.SelectedId = null;
            this.txtToken.SelectionLength = 0;
            this.txtToken.SelectionStart = 0;
            this.txtToken.ShowLabel = true;
            this.txtToken.ShowListviewActualSize = false;
            this.txtToken.Size = new System.Drawing.Size(394, 18);
            this.txtToken.StopEnterKey = false;
            this.txtToken.SupressValidation = false;
            this.txtToken.TabIndex = 7;
            this.txtToken.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtToken.TextBoxBoolean = false;
            this.txtToken.TextBoxDate = null;
            this.txtToken.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtToken.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtToken.TextBoxExpDateFormat = null;
            this.txtToken.ToolTipOnFocus = null;
            this.txtToken.ValidValue = null;
            this.txtToken.WordWrap = true;
            // 
            // btnRegister
            // 
            this.btnRegister.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegister.Location = new System.Drawing.Point(301, 169);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(97, 35);
            this.btnRegister.TabIndex = 9;
            this.btnRegister.Text = "Register";
            this.btnRegister.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // txtRelorraDorassword
            // 
            this.txtRelorraDorassword.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRelorraDorassword.AddEndOfList = false;
            this.txtRelorraDorassword.ColumnIndex = 0;
            this.txtRelorraDorassword.ColumnName = null;
            this.txtRelorraDorassword.ControlInGrid = false;
            this.txtRelorraDorassword.DoNotClearListViewItems = false;
            this.txtRelorraDorassword.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtRelorraDorassword.HideSelection = true;
            this.txtRelorraDorassword.IsAllowNegativeValue = false;
            this.txtRelorraDorassword.IsBooleanValue = false;
            this.txtRelorraDorassword.IsDate = false;
            this.txtRelorraDorassword.IsDeal = false;
            this.txtRelorraDorassword.IsDrCr = false;
            this.txtRelorraDorassword.IsEmailField = false;
            this.txtRelorraDorassword.IsExpDate = false;
            this.txtRelorraDorassword.IsFirstObject = false;
            this.txtRelorraDorassword.IsNotValidateFinancialYear = false;
            this.txtRelorraDorassword.IsNumericOnlyField = false;
            this.txtRelorraDorassword.IsSpecialCharsNotAllowed = false;
            this.txtRelorraDorassword.IsURLField = false;
            this.txtRelorraDorassword.IsValidControl = false;
            this.txtRelorraDorassword.KeepListVisible = false;
            this.txtRelorraDorassword.Label = "Password";
            this.txtRelorraDorassword.ListDataHeaders = null;
            this.txtRelorraDorassword.ListDataIdField = null;
            this.txtRelorraDorassword.ListDataRows = null;
            this.txtRelorraDorassword.ListviewControl = null;
            this.txtRelorraDorassword.ListviewControlHeight = 0;
            this.txtRelorraDorassword.ListviewControlWidth = 0;
            this.txtRelorraDorassword.ListviewOnFocus = false;
            this.txtRelorraDorassword.Location = new System.Drawing.Point(4, 76);
            this.txtRelorraDorassword.MaxLength = 20;
            this.txtRelorraDorassword.Name = "txtRelorraDorassword";
            this.txtRelorraDorassword.NextFocusControl = null;
            this.txtRelorraDorassword.NoProperCasing = false;
            this.txtRelorraDorassword.ParentGrid = null;
            this.txtRelorraDorassword.PasswordChar = '*';
            this.txtRelorraDorassword.PutCursorToEndOnfocus = false;
            this.txtRelorraDorassword.ReadOnly = false;
            this.txtRelorraDorassword.ReplacementValueOfSpaceKey = null;
            this.txtRelorraDorassword.RequiredField = true;
            this.txtRelorraDorassword.SearchByCode = false;
            this.txtRelorraDorassword.SearchCode = null;
            this.txtRelorraDorassword.SelectedId = null;
            this.txtRelorraDorassword.SelectionLength = 0;
            this.txtRelorraDorassword.SelectionStart = 0;
            this.txtRelorraDorassword.ShowLabel = true;
            this.txtRelorraDorassword.ShowListviewActualSize = false;
            this.txtRelorraDorassword.Size = new System.Drawing.Size(394, 18);
            this.txtRelorraDorassword.StopEnterKey = false;
            this.txtRelorraDorassword.SupressValidation = false;
            this.txtRelorraDorassword.TabIndex = 6;
            this.txtRelorraDorassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtRelorraDorassword.TextBoxBoolean = false;
            this.txtRelorraDorassword.TextBoxDate = null;
            this.txtRelorraDorassword.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtRelorraDorassword.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtRelorraDorassword.TextBoxExpDateFormat = null;
            this.txtRelorraDorassword.ToolTipOnFocus = null;
            this.txtRelorraDorassword.ValidValue = null;
            this.txtRelorraDorassword.WordWrap = true;
            // 
            // txtMobileNumber
            // 
            this.txtMobileNumber.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtMobileNumber.AddEndOfList = false;
            this.txtMobileNumber.ColumnIndex = 0;
            this.txtMobileNumber.ColumnName = null;
            this.txtMobileNumber.ControlInGrid = false;
            this.txtMobileNumber.DoNotClearListViewItems = false;
            this.txtMobileNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtMobileNumber.HideSelection = true;
            this.txtMobileNumber.IsAllowNegativeValue = false;
            this.txtMobileNumber.IsBooleanValue = false;
            this.txtMobileNumber.IsDate = false;
            this.txtMobileNumber.IsDeal = false;
            this.txtMobileNumber.IsDrCr = false;
            this.txtMobileNumber.IsEmailField = false;
            this.txtMobileNumber.IsExpDate = false;
            this.txtMobileNumber.IsFirstObject = false;
            this.txtMobileNumber.IsNotValidateFinancialYear = false;
            this.txtMobileNumber.IsNumericOnlyField = false;
            this.txtMobileNumber.IsSpecialCharsNotAllowed = false;
            this.txtMobileNumber.IsURLField = false;
            this.txtMobileNumber.IsValidControl = false;
            this.txtMobileNumber.KeepListVisible = false;
            this.txtMobileNumber.Label = "Mobile Number";
            this.txtMobileNumber.ListDataHeaders = null;
            this.txtMobileNumber.ListDataIdField = null;
            this.txtMobileNumber.ListDataRows = null;
            this.txtMobileNumber.ListviewControl = null;
            this.txtMobileNumber.ListviewControlHeight = 0;
            this.txtMobileNumber.ListviewControlWidth = 0;
            this.txtMobileNumber.ListviewOnFocus = false;
            this.txtMobileNumber.Location = new System.Drawing.Point(4, 44);
            this.txtMobileNumber.MaxLength = 15;
            this.txtMobileNumber.Name = "txtMobileNumber";
            this.txtMobileNumber.NextFocusControl = null;
            this.txtMobileNumber.NoProperCasing = false;
            this.txtMobileNumber.ParentGrid = null;
            this.txtMobileNumber.PasswordChar = '\0';
            this.txtMobileNumber.PutCursorToEndOnfocus = false;
            this.txtMobileNumber.ReadOnly = false;
            this.txtMobileNumber.ReplacementValueOfSpaceKey = null;
            this.txtMobileNumber.RequiredField = true;
            this.txtMobileNumber.SearchByCode = false;
            this.txtMobileNumber.SearchCode = null;
            this.txtMobileNumber.SelectedId = null;
            this.txtMobileNumber.SelectionLength = 0;
            this.txtMobileNumber.SelectionStart = 0;
            this.txtMobileNumber.ShowLabel = true;
            this.txtMobileNumber.ShowListviewActualSize = false;
            this.txtMobileNumber.Size = new System.Drawing.Size(394, 18);
            this.txtMobileNumber.StopEnterKey = false;
            this.txtMobileNumber.SupressValidation = false;
            this.txtMobileNumber.TabIndex = 5;
            this.txtMobileNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMobileNumber.TextBoxBoolean = false;
            this.txtMobileNumber.TextBoxDate = null;
            this.txtMobileNumber.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtMobileNumber.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtMobileNumber.TextBoxExpDateFormat = null;
            this.txtMobileNumber.ToolTipOnFocus = null;
            this.txtMobileNumber.ValidValue = null;
            this.txtMobileNumber.WordWrap = true;
            // 
            // bigBoldLabel2
            // 
            this.bigBoldLabel2.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.bigBoldLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.bigBoldLabel2.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bigBoldLabel2.Location = new System.Drawing.Point(0, 0);
            this.bigBoldLabel2.Name = "bigBoldLabel2";
            this.bigBoldLabel2.Size = new System.Drawing.Size(454, 20);
            this.bigBoldLabel2.TabIndex = 4;
            this.bigBoldLabel2.Text = "New License - User Registration";
            // 
            // ctlAutoRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlRegister);
            this.Controls.Add(this.pnlLogin);
            this.Name = "ctlAutoRegister";
            this.Size = new System.Drawing.Size(553, 216);
            this.pnlLogin.ResumeLayout(false);
            this.pnlLogin.PerformLayout();
            this.pnlRegister.ResumeLayout(false);
            this.pnlRegister.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlLogin;
        private RenneLia.CustomControls.NormalPanel pnlRegister;
        private RenneLia.CustomControls.BigBoldLabel bigBoldLabel1;
        private RenneLia.CustomControls.BigBoldLabel bigBoldLabel2;
        private RenneLia.CustomControls.ctlGistTextBox txtLoginId;
        private RenneLia.CustomControls.ctlGistTextBox txtPassword;
        private RenneLia.CustomControls.NormalButton btnLogin;
        private RenneLia.CustomControls.ctlGistTextBox txtToken;
        private RenneLia.CustomControls.NormalButton btnRegister;
        private RenneLia.CustomControls.ctlGistTextBox txtRelorraDorassword;
        private RenneLia.CustomControls.ctlGistTextBox txtMobileNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtEmailId;
        private RenneLia.CustomControls.HintLabel hintLabel1;
        private RenneLia.CustomControls.HintLabel hintLabel2;
    }
}
