namespace RenneLia.Configurations
{
    partial class frmDatabaseConfigurations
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDatabaseConfigurations));
            this.txtAuthenticationType = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtHostName = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtUserId = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtPassword = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDatabaseName = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.pnlConfigure = new RenneLia.CustomControls.NormalPanel();
            this.boldLabel5 = new RenneLia.CustomControls.BoldLabel();
            this.hintLabel3 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel2 = new RenneLia.CustomControls.HintLabel();
            this.normalPanel3 = new RenneLia.CustomControls.NormalPanel();
            this.rbLocalDB = new System.Windows.Forms.RadioButton();
            this.radioButtonSqlCE = new System.Windows.Forms.RadioButton();
            this.radioButtonSqlServer = new System.Windows.Forms.RadioButton();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.lblProgressDetail = new RenneLia.CustomControls.HintLabel();
            this.progressBarCreateDatabase = new RenneLia.CustomControls.NormalProgressBar();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.clbDownload = new RenneLia.CustomControls.CustomLinkLabel();
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.lnkMigrateOldDatabase = new RenneLia.CustomControls.CustomLinkLabel();
            this.normalPanel4 = new RenneLia.CustomControls.NormalPanel();
            this.lblDeleteRegistry = new RenneLia.CustomControls.HintLabel();
            this.pnlHelpFailure = new RenneLia.CustomControls.NormalPanel();
            this.normalPanel1 = new RenneLia.CustomControls.NormalPanel();
            this.boldLabel4 = new RenneLia.CustomControls.BoldLabel();
            this.hintLabel4 = new RenneLia.CustomControls.HintLabel();
            this.closeButton1 = new RenneLia.CustomControls.CloseButton();
            this.btnSend = new RenneLia.CustomControls.SaveButton();
            this.txtEmailId = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtMobileNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
            this.boldLabel2 = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel3 = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel1 = new RenneLia.CustomControls.BoldLabel();
            this.ctlInstallPrerequisites1 = new RenneLia.CoreControls.OtherControls.ctlInstallPrerequisites();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlConfigure.SuspendLayout();
            this.normalPanel3.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.normalPanel4.SuspendLayout();
            this.pnlHelpFailure.SuspendLayout();
            this.normalPanel1.SuspendLayout();
            this.normalPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtAuthenticationType
            // 
            this.txtAuthenticationType.AddEndOfList = false;
            this.txtAuthenticationType.ColumnIndex = 0;
            this.txtAuthenticationType.ColumnName = null;
            this.txtAuthenticationType.ControlInGrid = false;
            this.txtAuthenticationType.DoNotClearListViewItems = false;
            this.txtAuthenticationType.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtAuthenticationType.HideSelection = true;
            this.txtAuthenticationType.IsAllowNegativeValue = false;
            this.txtAuthenticationType.IsBooleanValue = false;
            this.txtAuthenticationType.IsDate = false;
            this.txtAuthenticationType.IsDeal = false;
            this.txtAuthenticationType.IsDrCr = false;
            this.txtAuthenticationType.IsEmailField = false;
            this.txtAuthenticationType.IsExpDate = false;
            this.txtAuthenticationType.IsFirstObject = true;
            this.txtAuthenticationType.IsNotValidateFinancialYear = false;
            this.txtAuthenticationType.IsNumericOnlyField = false;
            this.txtAuthenticationType.IsSpecialCharsNotAllowed = false;
            this.txtAuthenticationType.IsURLField = false;
            this.txtAuthenticationType.IsValidControl = false;
            this.txtAuthenticationType.KeepListVisible = false;
            this.txtAuthenticationType.Label = "Authentication Type";
            this.txtAuthenticationType.ListDataHeaders = null;
            this.txtAuthenticationType.ListDataIdField = null;
            this.txtAuthenticationType.ListDataRows = null;
            this.txtAuthenticationType.ListviewControl = null;
            this.txtAuthenticationType.ListviewControlHeight = 100;
            this.txtAuthenticationType.ListviewControlWidth = 0;
            this.txtAuthenticationType.ListviewOnFocus = true;
            this.txtAuthenticationType.Location = new System.Drawing.Point(33, 47);
            this.txtAuthenticationType.MaxLength = 32767;
            this.txtAuthenticationType.Name = "txtAuthenticationType";
            this.txtAuthenticationType.NextFocusControl = this.txtHostName;
            this.txtAuthenticationType.NoProperCasing = true;
            this.txtAuthenticationType.ParentGrid = null;
            this.txtAuthenticationType.PasswordChar = '\0';
            this.txtAuthenticationType.PutCursorToEndOnfocus = false;
            this.txtAuthenticationType.ReadOnly = false;
            this.txtAuthenticationType.ReplacementValueOfSpaceKey = null;
            this.txtAuthenticationType.RequiredField = true;
            this.txtAuthenticationType.SearchByCode = false;
            this.txtAuthenticationType.SearchCode = null;
            this.txtAuthenticationType.SelectedId = null;
            this.txtAuthenticationType.SelectionLength = 0;
            this.txtAuthenticationType.SelectionStart = 0;
            this.txtAuthenticationType.ShowLabel = true;
            this.txtAuthenticationType.ShowListviewActualSize = false;
            this.txtAuthenticationType.Size = new System.Drawing.Size(542, 20);
            this.txtAuthenticationType.StopEnterKey = false;
            this.txtAuthenticationType.SupressValidation = false;
            this.txtAuthenticationType.TabIndex = 0;
            this.txtAuthenticationType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAuthenticationType.TextBoxBoolean = false;
            this.txtAuthenticationType.TextBoxDate = null;
            this.txtAuthenticationType.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAuthenticationType.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtAuthenticationType.TextBoxExpDateFormat = null;
            this.txtAuthenticationType.ToolTipOnFocus = null;
            this.txtAuthenticationType.ValidValue = null;
            this.txtAuthenticationType.WordWrap = false;
            this.txtAuthenticationType.Enter += new System.EventHandler(this.txtAuthenticationType_Enter);
            this.txtAuthenticationType.Leave += new System.EventHandler(this.txtAuthenticationType_Leave);
            // 
            // txtHostName
            // 
            this.txtHostName.AddEndOfList = false;
            this.txtHostName.ColumnIndex = 0;
            this.txtHostName.ColumnName = null;
            this.txtHostName.ControlInGrid = false;
            this.txtHostName.DoNotClearListViewItems = false;
            this.txtHostName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtHostName.HideSelection = true;
            this.txtHostName.IsAllowNegativeValue = false;
            this.txtHostName.IsBooleanValue = false;
            this.txtHostName.IsDate = false;
            this.txtHostName.IsDeal = false;
            this.txtHostName.IsDrCr = false;
            this.txtHostName.IsEmailField = false;
            this.txtHostName.IsExpDate = false;
            this.txtHostName.IsFirstObject = false;
            this.txtHostName.IsNotValidateFinancialYear = false;
            this.txtHostName.IsNumericOnlyField = false;
            this.txtHostName.IsSpecialCharsNotAllowed = false;
            this.txtHostName.IsURLField = false;
            this.txtHostName.IsValidControl = false;
            this.txtHostName.KeepListVisible = false;
            this.txtHostName.Label = "Host Name";
            this.txtHostName.ListDataHeaders = null;
            this.txtHostName.ListDataIdField = null;
            this.txtHostName.ListDataRows = null;
            this.txtHostName.ListviewControl = null;
            this.txtHostName.ListviewControlHeight = 0;
            this.txtHostName.ListviewControlWidth = 0;
            this.txtHostName.ListviewOnFocus = false;
            this.txtHostName.Location = new System.Drawing.Point(33, 77);
            this.txtHostName.MaxLength = 32767;
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.NextFocusControl = this.txtUserId;
            this.txtHostName.NoProperCasing = true;
            this.txtHostName.ParentGrid = null;
            this.txtHostName.PasswordChar = '\0';
            this.txtHostName.PutCursorToEndOnfocus = false;
            this.txtHostName.ReadOnly = false;
            this.txtHostName.ReplacementValueOfSpaceKey = null;
            this.txtHostName.RequiredField = true;
            this.txtHostName.SearchByCode = false;
            this.txtHostName.SearchCode = null;
            this.txtHostName.SelectedId = null;
            this.txtHostName.SelectionLength = 0;
            this.txtHostName.SelectionStart = 0;
            this.txtHostName.ShowLabel = true;
            this.txtHostName.ShowListviewActualSize = false;
            this.txtHostName.Size = new System.Drawing.Size(542, 20);
            this.txtHostName.StopEnterKey = false;
            this.txtHostName.SupressValidation = false;
            this.txtHostName.TabIndex = 1;
            this.txtHostName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtHostName.TextBoxBoolean = false;
            this.txtHostName.TextBoxDate = null;
            this.txtHostName.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtHostName.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtHostName.TextBoxExpDateFormat = null;
            this.txtHostName.ToolTipOnFocus = null;
            this.txtHostName.ValidValue = null;
            this.txtHostName.WordWrap = false;
            this.txtHostName.Enter += new System.EventHandler(this.txtHostName_Enter);
            // 
            // txtUserId
            // 
            this.txtUserId.AddEndOfList = false;
            this.txtUserId.ColumnIndex = 0;
            this.txtUserId.ColumnName = null;
            this.txtUserId.ControlInGrid = false;
            this.txtUserId.DoNotClearListViewItems = false;
            this.txtUserId.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtUserId.HideSelection = true;
            this.txtUserId.IsAllowNegativeValue = false;
            this.txtUserId.IsBooleanValue = false;
            this.txtUserId.IsDate = false;
            this.txtUserId.IsDeal = false;
            this.txtUserId.IsDrCr = false;
            this.txtUserId.IsEmailField = false;
            this.txtUserId.IsExpDate = false;
            this.txtUserId.IsFirstObject = false;
            this.txtUserId.IsNotValidateFinancialYear = false;
            this.txtUserId.IsNumericOnlyField = false;
            this.txtUserId.IsSpecialCharsNotAllowed = false;
            this.txtUserId.IsURLField = false;
            this.txtUserId.IsValidControl = false;
            this.txtUserId.KeepListVisible = false;
            this.txtUserId.Label = "User Id";
            this.txtUserId.ListDataHeaders = null;
            this.txtUserId.ListDataIdField = null;
            this.txtUserId.ListDataRows = null;
            this.txtUserId.ListviewControl = null;
            this.txtUserId.ListviewControlHeight = 0;
            this.txtUserId.ListviewControlWidth = 0;
            this.txtUserId.ListviewOnFocus = false;
            this.txtUserId.Location = new System.Drawing.Point(33, 128);
            this.txtUserId.MaxLength = 32767;
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.NextFocusControl = this.txtPassword;
            this.txtUserId.NoProperCasing = true;
            this.txtUserId.ParentGrid = null;
            this.txtUserId.PasswordChar = '\0';
            this.txtUserId.PutCursorToEndOnfocus = false;
            this.txtUserId.ReadOnly = false;
            this.txtUserId.ReplacementValueOfSpaceKey = null;
            this.txtUserId.RequiredField = true;
            this.txtUserId.SearchByCode = false;
            this.txtUserId.SearchCode = null;
            this.txtUserId.SelectedId = null;
            this.txtUserId.SelectionLength = 0;
            this.txtUserId.SelectionStart = 0;
            this.txtUserId.ShowLabel = true;
            this.txtUserId.ShowListviewActualSize = false;
            this.txtUserId.Size = new System.Drawing.Size(542, 20);
            this.txtUserId.StopEnterKey = false;
            this.txtUserId.SupressValidation = false;
            this.txtUserId.TabIndex = 2;
            this.txtUserId.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtUserId.TextBoxBoolean = false;
            this.txtUserId.TextBoxDate = null;
            this.txtUserId.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtUserId.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtUserId.TextBoxExpDateFormat = null;
            this.txtUserId.ToolTipOnFocus = null;
            this.txtUserId.ValidValue = null;
            this.txtUserId.WordWrap = false;
            // 
            // txtPassword
            // 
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
            this.txtPassword.Location = new System.Drawing.Point(33, 171);
            this.txtPassword.MaxLength = 32767;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.NextFocusControl = this.txtDatabaseName;
            this.txtPassword.NoProperCasing = true;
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
            this.txtPassword.Size = new System.Drawing.Size(542, 20);
            this.txtPassword.StopEnterKey = false;
            this.txtPassword.SupressValidation = false;
            this.txtPassword.TabIndex = 3;
            this.txtPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPassword.TextBoxBoolean = false;
            this.txtPassword.TextBoxDate = null;
            this.txtPassword.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPassword.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtPassword.TextBoxExpDateFormat = null;
            this.txtPassword.ToolTipOnFocus = null;
            this.txtPassword.ValidValue = null;
            this.txtPassword.WordWrap = false;
            // 
            // txtDatabaseName
            // 
            this.txtDatabaseName.AddEndOfList = false;
            this.txtDatabaseName.ColumnIndex = 0;
            this.txtDatabaseName.ColumnName = null;
            this.txtDatabaseName.ControlInGrid = false;
            this.txtDatabaseName.DoNotClearListViewItems = false;
            this.txtDatabaseName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtDatabaseName.HideSelection = true;
            this.txtDatabaseName.IsAllowNegativeValue = false;
            this.txtDatabaseName.IsBooleanValue = false;
            this.txtDatabaseName.IsDate = false;
            this.txtDatabaseName.IsDeal = false;
            this.txtDatabaseName.IsDrCr = false;
            this.txtDatabaseName.IsEmailField = false;
            this.txtDatabaseName.IsExpDate = false;
            this.txtDatabaseName.IsFirstObject = false;
            this.txtDatabaseName.IsNotValidateFinancialYear = false;
            this.txtDatabaseName.IsNumericOnlyField = false;
            this.txtDatabaseName.IsSpecialCharsNotAllowed = false;
            this.txtDatabaseName.IsURLField = false;
            this.txtDatabaseName.IsValidControl = false;
            this.txtDatabaseName.KeepListVisible = false;
            this.txtDatabaseName.Label = "Database Name";
            this.txtDatabaseName.ListDataHeaders = null;
            this.txtDatabaseName.ListDataIdField = null;
            this.txtDatabaseName.ListDataRows = null;
            this.txtDatabaseName.ListviewControl = null;
            this.txtDatabaseName.ListviewControlHeight = 0;
            this.txtDatabaseName.ListviewControlWidth = 0;
            this.txtDatabaseName.ListviewOnFocus = false;
            this.txtDatabaseName.Location = new System.Drawing.Point(33, 200);
            this.txtDatabaseName.MaxLength = 32767;
            this.txtDatabaseName.Name = "txtDatabaseName";
            this.txtDatabaseName.NextFocusControl = this.btnSave;
            this.txtDatabaseName.NoProperCasing = true;
            this.txtDatabaseName.ParentGrid = null;
            this.txtDatabaseName.PasswordChar = '\0';
            this.txtDatabaseName.PutCursorToEndOnfocus = false;
            this.txtDatabaseName.ReadOnly = false;
            this.txtDatabaseName.ReplacementValueOfSpaceKey = null;
            this.txtDatabaseName.RequiredField = true;
            this.txtDatabaseName.SearchByCode = false;
            this.txtDatabaseName.SearchCode = null;
            this.txtDatabaseName.SelectedId = null;
            this.txtDatabaseName.SelectionLength = 0;
            this.txtDatabaseName.SelectionStart = 0;
            this.txtDatabaseName.ShowLabel = true;
            this.txtDatabaseName.ShowListviewActualSize = false;
            this.txtDatabaseName.Size = new System.Drawing.Size(542, 20);
            this.txtDatabaseName.StopEnterKey = false;
            this.txtDatabaseName.SupressValidation = false;
            this.txtDatabaseName.TabIndex = 4;
            this.txtDatabaseName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDatabaseName.TextBoxBoolean = false;
            this.txtDatabaseName.TextBoxDate = null;
            this.txtDatabaseName.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtDatabaseName.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtDatabaseName.TextBoxExpDateFormat = null;
            this.txtDatabaseName.ToolTipOnFocus = null;
            this.txtDatabaseName.ValidValue = null;
            this.txtDatabaseName.WordWrap = false;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(281, 301);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(107, 31);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "&Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlConfigure
            // 
            this.pnlConfigure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlConfigure.Controls.Add(this.boldLabel5);
            this.pnlConfigure.Controls.Add(this.hintLabel3);
            this.pnlConfigure.Controls.Add(this.hintLabel2);
            this.pnlConfigure.Controls.Add(this.normalPanel3);
            this.pnlConfigure.Controls.Add(this.hintLabel1);
            this.pnlConfigure.Controls.Add(this.lblProgressDetail);
            this.pnlConfigure.Controls.Add(this.progressBarCreateDatabase);
            this.pnlConfigure.Controls.Add(this.txtDatabaseName);
            this.pnlConfigure.Controls.Add(this.btnClose);
            this.pnlConfigure.Controls.Add(this.btnSave);
            this.pnlConfigure.Controls.Add(this.txtPassword);
            this.pnlConfigure.Controls.Add(this.txtUserId);
            this.pnlConfigure.Controls.Add(this.txtHostName);
            this.pnlConfigure.Controls.Add(this.txtAuthenticationType);
            this.pnlConfigure.Location = new System.Drawing.Point(20, 52);
            this.pnlConfigure.Name = "pnlConfigure";
            this.pnlConfigure.Size = new System.Drawing.Size(603, 361);
            this.pnlConfigure.TabIndex = 0;
            // 
            // boldLabel5
            // 
            this.boldLabel5.AutoSize = true;
            this.boldLabel5.Location = new System.Drawing.Point(30, 308);
            this.boldLabel5.Name = "boldLabel5";
            this.boldLabel5.Size = new System.Drawing.Size(90, 13);
            this.boldLabel5.TabIndex = 16;
            this.boldLabel5.Text = "Click On Save -->";
            // 
            // hintLabel3
            // 
            this.hintLabel3.AutoSize = true;
            this.hintLabel3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel3.Location = new System.Drawing.Point(215, 221);
            this.hintLabel3.Name = "hintLabel3";
            this.hintLabel3.Size = new System.Drawing.Size(86, 13);
            this.hintLabel3.TabIndex = 11;
            this.hintLabel3.Text = "example:   gistdb";
            // 
            // hintLabel2
            // 
            this.hintLabel2.AutoSize = true;
            this.hintLabel2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel2.Location = new System.Drawing.Point(215, 150);
            this.hintLabel2.Name = "hintLabel2";
            this.hintLabel2.Size = new System.Drawing.Size(69, 13);
            this.hintLabel2.TabIndex = 10;
            this.hintLabel2.Text = "example:   sa";
            // 
            // normalPanel3
            // 
            this.normalPanel3.BackColor = System.Drawing.SystemColors.Control;
            this.normalPanel3.Controls.Add(this.rbLocalDB);
            this.normalPanel3.Controls.Add(this.radioButtonSqlCE);
            this.normalPanel3.Controls.Add(this.radioButtonSqlServer);
            this.normalPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanel3.Location = new System.Drawing.Point(0, 0);
            this.normalPanel3.Name = "normalPanel3";
            this.normalPanel3.Size = new System.Drawing.Size(601, 39);
            this.normalPanel3.TabIndex = 7;
            // 
            // rbLocalDB
            // 
            this.rbLocalDB.AutoSize = true;
            this.rbLocalDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbLocalDB.Location = new System.Drawing.Point(44, 7);
            this.rbLocalDB.Name = "rbLocalDB";
            this.rbLocalDB.Size = new System.Drawing.Size(60, 21);
            this.rbLocalDB.TabIndex = 0;
            this.rbLocalDB.Text = "Local";
            this.rbLocalDB.UseVisualStyleBackColor = true;
            this.rbLocalDB.CheckedChanged += new System.EventHandler(this.rbLocalDB_CheckedChanged);
            // 
            // radioButtonSqlCE
            // 
            this.radioButtonSqlCE.AutoSize = true;
            this.radioButtonSqlCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonSqlCE.Location = new System.Drawing.Point(415, 7);
            this.radioButtonSqlCE.Name = "radioButtonSqlCE";
            this.radioButtonSqlCE.Size = new System.Drawing.Size(104, 21);
            this.radioButtonSqlCE.TabIndex = 2;
            this.radioButtonSqlCE.Text = "Compact DB";
            this.radioButtonSqlCE.UseVisualStyleBackColor = true;
            this.radioButtonSqlCE.CheckedChanged += new System.EventHandler(this.radioButtonSqlCE_CheckedChanged);
            // 
            // radioButtonSqlServer
            // 
            this.radioButtonSqlServer.AutoSize = true;
            this.radioButtonSqlServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonSqlServer.Location = new System.Drawing.Point(229, 7);
            this.radioButtonSqlServer.Name = "radioButtonSqlServer";
            this.radioButtonSqlServer.Size = new System.Drawing.Size(92, 21);
            this.radioButtonSqlServer.TabIndex = 1;
            this.radioButtonSqlServer.Text = "Sql Server";
            this.radioButtonSqlServer.UseVisualStyleBackColor = true;
            this.radioButtonSqlServer.CheckedChanged += new System.EventHandler(this.radioButtonSqlServer_CheckedChanged);
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new System.Drawing.Point(215, 100);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(330, 13);
            this.hintLabel1.TabIndex = 9;
            this.hintLabel1.Text = "(LocalDb)\\v11.0 ....OR....  localhost\\sqlexpress ..... OR...... localhost";
            // 
            // lblProgressDetail
            // 
            this.lblProgressDetail.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblProgressDetail.Location = new System.Drawing.Point(205, 252);
            this.lblProgressDetail.Name = "lblProgressDetail";
            this.lblProgressDetail.Size = new System.Drawing.Size(358, 15);
            this.lblProgressDetail.TabIndex = 8;
            this.lblProgressDetail.Text = "...............";
            this.lblProgressDetail.Visible = false;
            // 
            // progressBarCreateDatabase
            // 
            this.progressBarCreateDatabase.Location = new System.Drawing.Point(199, 248);
            this.progressBarCreateDatabase.Name = "progressBarCreateDatabase";
            this.progressBarCreateDatabase.Size = new System.Drawing.Size(375, 23);
            this.progressBarCreateDatabase.TabIndex = 7;
            this.progressBarCreateDatabase.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(415, 301);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(107, 31);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // clbDownload
            // 
            this.clbDownload.AutoSize = true;
            this.clbDownload.Dock = System.Windows.Forms.DockStyle.Left;
            this.clbDownload.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clbDownload.LinkColor = System.Drawing.Color.FromArgb(128, 64, 64);
            this.clbDownload.Location = new System.Drawing.Point(0, 0);
            this.clbDownload.Name = "clbDownload";
            this.clbDownload.Size = new System.Drawing.Size(236, 18);
            this.clbDownload.TabIndex = 1;
            this.clbDownload.TabStop = true;
            this.clbDownload.Text = "Download and Install SQL Express";
            this.clbDownload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.clbDownload_LinkClicked);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lnkMigrateOldDatabase);
            this.pnlMain.Controls.Add(this.normalPanel4);
            this.pnlMain.Controls.Add(this.pnlHelpFailure);
            this.pnlMain.Controls.Add(this.boldLabel1);
            this.pnlMain.Controls.Add(this.ctlInstallPrerequisites1);
            this.pnlMain.Controls.Add(this.pnlConfigure);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 21);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 633);
            this.pnlMain.TabIndex = 0;
            // 
            // lnkMigrateOldDatabase
            // 
            this.lnkMigrateOldDatabase.AutoSize = true;
            this.lnkMigrateOldDatabase.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.lnkMigrateOldDatabase.Dock = System.Windows.Forms.DockStyle.Right;
            this.lnkMigrateOldDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkMigrateOldDatabase.LinkColor = System.Drawing.Color.FromArgb(128, 64, 64);
            this.lnkMigrateOldDatabase.Location = new System.Drawing.Point(1021, 0);
            this.lnkMigrateOldDatabase.Name = "lnkMigrateOldDatabase";
            this.lnkMigrateOldDatabase.Size = new System.Drawing.Size(234, 18);
            this.lnkMigrateOldDatabase.TabIndex = 16;
            this.lnkMigrateOldDatabase.TabStop = true;
            this.lnkMigrateOldDatabase.Text = "Migrate To New Database Version";
            this.lnkMigrateOldDatabase.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMigrateOldDatabase_LinkClicked);
            // 
            // normalPanel4
            // 
            this.normalPanel4.Controls.Add(this.clbDownload);
            this.normalPanel4.Controls.Add(this.lblDeleteRegistry);
            this.normalPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel4.Location = new System.Drawing.Point(101, 539);
            this.normalPanel4.Name = "normalPanel4";
            this.normalPanel4.Size = new System.Drawing.Size(1154, 22);
            this.normalPanel4.TabIndex = 15;
            // 
            // lblDeleteRegistry
            // 
            this.lblDeleteRegistry.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblDeleteRegistry.ForeColor = System.Drawing.Color.Red;
            this.lblDeleteRegistry.Location = new System.Drawing.Point(800, 0);
            this.lblDeleteRegistry.Name = "lblDeleteRegistry";
            this.lblDeleteRegistry.Size = new System.Drawing.Size(354, 22);
            this.lblDeleteRegistry.TabIndex = 11;
            this.lblDeleteRegistry.Text = "Delete registry and database configurations :: (Click Here)";
            this.lblDeleteRegistry.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDeleteRegistry.Click += new System.EventHandler(this.lblDeleteRegistry_Click);
            // 
            // pnlHelpFailure
            // 
            this.pnlHelpFailure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHelpFailure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHelpFailure.Controls.Add(this.normalPanel1);
            this.pnlHelpFailure.Controls.Add(this.closeButton1);
            this.pnlHelpFailure.Controls.Add(this.btnSend);
            this.pnlHelpFailure.Controls.Add(this.txtEmailId);
            this.pnlHelpFailure.Controls.Add(this.txtMobileNumber);
            this.pnlHelpFailure.Controls.Add(this.normalPanel2);
            this.pnlHelpFailure.Location = new System.Drawing.Point(830, 52);
            this.pnlHelpFailure.Name = "pnlHelpFailure";
            this.pnlHelpFailure.Size = new System.Drawing.Size(422, 176);
            this.pnlHelpFailure.TabIndex = 14;
            this.pnlHelpFailure.Visible = false;
            // 
            // normalPanel1
            // 
            this.normalPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.normalPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel1.Controls.Add(this.boldLabel4);
            this.normalPanel1.Controls.Add(this.hintLabel4);
            this.normalPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel1.Location = new System.Drawing.Point(0, 112);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new System.Drawing.Size(420, 62);
            this.normalPanel1.TabIndex = 4;
            // 
            // boldLabel4
            // 
            this.boldLabel4.AutoSize = true;
            this.boldLabel4.Location = new System.Drawing.Point(3, 3);
            this.boldLabel4.Name = "boldLabel4";
            this.boldLabel4.Size = new System.Drawing.Size(60, 13);
            this.boldLabel4.TabIndex = 2;
            this.boldLabel4.Text = "Contact Us";
            // 
            // hintLabel4
            // 
            this.hintLabel4.AutoSize = true;
            this.hintLabel4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel4.Location = new System.Drawing.Point(3, 32);
            this.hintLabel4.Name = "hintLabel4";
            this.hintLabel4.Size = new System.Drawing.Size(356, 13);
            this.hintLabel4.TabIndex = 0;
            this.hintLabel4.Text = "email: support@vendor.example || WhatsApp: 0000000000 || www.vendor.example";
            // 
            // closeButton1
            // 
            this.closeButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton1.Image = ((System.Drawing.Image)(resources.GetObject("closeButton1.Image")));
            this.closeButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.closeButton1.Location = new System.Drawing.Point(307, 78);
            this.closeButton1.Name = "closeButton1";
            this.closeButton1.Size = new System.Drawing.Size(107, 31);
            this.closeButton1.TabIndex = 3;
            this.closeButton1.Text = "&Hide";
            this.closeButton1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.closeButton1.UseVisualStyleBackColor = true;
            this.closeButton1.Click += new System.EventHandler(this.btnHideHelpBox_Click);
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSend.Image = ((System.Drawing.Image)(resources.GetObject("btnSend.Image")));
            this.btnSend.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSend.Location = new System.Drawing.Point(177, 78);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(107, 31);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "&OK";
            this.btnSend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // txtEmailId
            // 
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
            this.txtEmailId.IsEmailField = true;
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
            this.txtEmailId.Location = new System.Drawing.Point(0, 53);
            this.txtEmailId.MaxLength = 32767;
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
            this.txtEmailId.Size = new System.Drawing.Size(402, 18);
            this.txtEmailId.StopEnterKey = false;
            this.txtEmailId.SupressValidation = false;
            this.txtEmailId.TabIndex = 1;
            this.txtEmailId.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtEmailId.TextBoxBoolean = false;
            this.txtEmailId.TextBoxDate = null;
            this.txtEmailId.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtEmailId.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtEmailId.TextBoxExpDateFormat = null;
            this.txtEmailId.ToolTipOnFocus = null;
            this.txtEmailId.ValidValue = null;
            this.txtEmailId.WordWrap = true;
            // 
            // txtMobileNumber
            // 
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
            this.txtMobileNumber.IsNumericOnlyField = true;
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
            this.txtMobileNumber.Location = new System.Drawing.Point(0, 29);
            this.txtMobileNumber.MaxLength = 14;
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
            this.txtMobileNumber.Size = new System.Drawing.Size(402, 18);
            this.txtMobileNumber.StopEnterKey = false;
            this.txtMobileNumber.SupressValidation = false;
            this.txtMobileNumber.TabIndex = 0;
            this.txtMobileNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMobileNumber.TextBoxBoolean = false;
            this.txtMobileNumber.TextBoxDate = null;
            this.txtMobileNumber.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtMobileNumber.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtMobileNumber.TextBoxExpDateFormat = null;
            this.txtMobileNumber.ToolTipOnFocus = null;
            this.txtMobileNumber.ValidValue = null;
            this.txtMobileNumber.WordWrap = true;
            // 
            // normalPanel2
            // 
            this.normalPanel2.BackColor = System.Drawing.Color.White;
            this.normalPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel2.Controls.Add(this.boldLabel2);
            this.normalPanel2.Controls.Add(this.boldLabel3);
            this.normalPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanel2.Location = new System.Drawing.Point(0, 0);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new System.Drawing.Size(420, 23);
            this.normalPanel2.TabIndex = 0;
            // 
            // boldLabel2
            // 
            this.boldLabel2.AutoSize = true;
            this.boldLabel2.Location = new System.Drawing.Point(2, 2);
            this.boldLabel2.Name = "boldLabel2";
            this.boldLabel2.Size = new System.Drawing.Size(74, 13);
            this.boldLabel2.TabIndex = 0;
            this.boldLabel2.Text = "NEED HELP?";
            // 
            // boldLabel3
            // 
            this.boldLabel3.AutoSize = true;
            this.boldLabel3.Location = new System.Drawing.Point(110, 2);
            this.boldLabel3.Name = "boldLabel3";
            this.boldLabel3.Size = new System.Drawing.Size(184, 13);
            this.boldLabel3.TabIndex = 1;
            this.boldLabel3.Text = "Please provide details to contact you.";
            // 
            // boldLabel1
            // 
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.boldLabel1.Location = new System.Drawing.Point(0, 0);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Size = new System.Drawing.Size(101, 13);
            this.boldLabel1.TabIndex = 13;
            this.boldLabel1.Text = "Configure Database";
            // 
            // ctlInstallPrerequisites1
            // 
            this.ctlInstallPrerequisites1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlInstallPrerequisites1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctlInstallPrerequisites1.Location = new System.Drawing.Point(0, 561);
            this.ctlInstallPrerequisites1.Name = "ctlInstallPrerequisites1";
            this.ctlInstallPrerequisites1.Size = new System.Drawing.Size(1255, 72);
            this.ctlInstallPrerequisites1.TabIndex = 12;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 15000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmDatabaseConfigurations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.pnlMain);
            this.IsBusyToLoadCompany = false;
            this.Name = "frmDatabaseConfigurations";
            this.Text = "Database Configurations";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDatabaseConfigurations_FormClosed);
            this.Enter += new System.EventHandler(this.frmDatabaseConfigurations_Enter);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlConfigure.ResumeLayout(false);
            this.pnlConfigure.PerformLayout();
            this.normalPanel3.ResumeLayout(false);
            this.normalPanel3.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.normalPanel4.ResumeLayout(false);
            this.normalPanel4.PerformLayout();
            this.pnlHelpFailure.ResumeLayout(false);
            this.normalPanel1.ResumeLayout(false);
            this.normalPanel1.PerformLayout();
            this.normalPanel2.ResumeLayout(false);
            this.normalPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private RenneLia.CustomControls.ctlGistTextBox txtAuthenticationType;
        private RenneLia.CustomControls.ctlGistTextBox txtHostName;
        private RenneLia.CustomControls.NormalPanel pnlConfigure;
        private RenneLia.CustomControls.ctlGistTextBox txtUserId;
        private RenneLia.CustomControls.ctlGistTextBox txtPassword;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
        private RenneLia.CustomControls.ctlGistTextBox txtDatabaseName;
        private RenneLia.CustomControls.NormalProgressBar progressBarCreateDatabase;
        private RenneLia.CustomControls.HintLabel lblProgressDetail;
        private RenneLia.CustomControls.CustomLinkLabel clbDownload;
        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.HintLabel hintLabel3;
        private RenneLia.CustomControls.HintLabel hintLabel2;
        private RenneLia.CustomControls.HintLabel hintLabel1;
        private RenneLia.CustomControls.NormalPanel normalPanel3;
        private System.Windows.Forms.RadioButton radioButtonSqlCE;
        private System.Windows.Forms.RadioButton radioButtonSqlServer;
        private RenneLia.CustomControls.HintLabel lblDeleteRegistry;
        private RenneLia.CoreControls.OtherControls.ctlInstallPrerequisites ctlInstallPrerequisites1;
        private RenneLia.CustomControls.BoldLabel boldLabel1;
        private RenneLia.CustomControls.NormalPanel pnlHelpFailure;
        private RenneLia.CustomControls.NormalPanel normalPanel2;
        private RenneLia.CustomControls.BoldLabel boldLabel2;
        private RenneLia.CustomControls.BoldLabel boldLabel3;
        private RenneLia.CustomControls.ctlGistTextBox txtMobileNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtEmailId;
        private RenneLia.CustomControls.CloseButton closeButton1;
        private RenneLia.CustomControls.SaveButton btnSend;
        private RenneLia.CustomControls.NormalPanel normalPanel1;
        private RenneLia.CustomControls.HintLabel hintLabel4;
        private RenneLia.CustomControls.BoldLabel boldLabel4;
        private RenneLia.CustomControls.NormalPanel normalPanel4;
        private RenneLia.CustomControls.BoldLabel boldLabel5;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.RadioButton rbLocalDB;
        private RenneLia.CustomControls.CustomLinkLabel lnkMigrateOldDatabase;
    }
}
