namespace RenneLia.Login
{
    partial class frmLogin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.txtLoginName = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtPassword = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnLogin = new RenneLia.CustomControls.NormalButton();
            this.pnlLogin = new RenneLia.CustomControls.NormalPanel();
            this.lblFinancialYear = new RenneLia.CustomControls.HintLabel();
            this.hintLabelPassword = new RenneLia.CustomControls.BoldLabel();
            this.lblLoginTitle = new RenneLia.CustomControls.BoldLabel();
            this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.toolStrip2 = new RenneLia.CoreControls.UserControls.CustomToolStrip();
            this.btnRetrievePassword = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnChangePassword = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.groupBoxMidLine = new System.Windows.Forms.GroupBox();
            this.pnlCompanies = new RenneLia.CustomControls.NormalPanel();
            this.normalPanel3 = new RenneLia.CustomControls.NormalPanel();
            this.listViewCompany = new RenneLia.CustomControls.GistListView();
            this.normalPanel1 = new RenneLia.CustomControls.NormalPanel();
            this.normalLabel2 = new RenneLia.CustomControls.NormalLabel();
            this.lblSelectedFinancialYear = new RenneLia.CustomControls.CustomLinkLabel();
            this.lblCurrentDate = new RenneLia.CustomControls.CustomLinkLabel();
            this.normalLabel1 = new RenneLia.CustomControls.NormalLabel();
            this.pnlCompanyListHeader = new RenneLia.CustomControls.NormalPanel();
            this.pbLoadCompany = new System.Windows.Forms.PictureBox();
            this.lblEstimate = new RenneLia.CustomControls.BigBoldLabel();
            this.bigBoldLabel1 = new RenneLia.CustomControls.BigBoldLabel();
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.customToolStrip1 = new RenneLia.CoreControls.UserControls.CustomToolStrip();
            this.btnDeleteCompany = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.pictureUserLogin = new System.Windows.Forms.PictureBox();
            this.pnlLogin.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.pnlCompanies.SuspendLayout();
            this.normalPanel3.SuspendLayout();
            this.normalPanel1.SuspendLayout();
            this.pnlCompanyListHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadCompany)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.customToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureUserLogin)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(405, 234);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(146, 48);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtLoginName
            // 
            this.txtLoginName.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtLoginName.AddEndOfList = false;
            this.txtLoginName.ColumnIndex = 0;
            this.txtLoginName.ColumnName = null;
            this.txtLoginName.ControlInGrid = false;
            this.txtLoginName.DoNotClearListViewItems = false;
            this.txtLoginName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtLoginName.HideSelection = true;
            this.txtLoginName.IsAllowNegativeValue = false;
            this.txtLoginName.IsBooleanValue = false;
            this.txtLoginName.IsDate = false;
            this.txtLoginName.IsDeal = false;
            this.txtLoginName.IsDrCr = false;
            this.txtLoginName.IsEmailField = false;
            this.txtLoginName.IsExpDate = false;
            this.txtLoginName.IsFirstObject = true;
            this.txtLoginName.IsNotValidateFinancialYear = false;
            this.txtLoginName.IsNumericOnlyField = false;
            this.txtLoginName.IsSpecialCharsNotAllowed = false;
            this.txtLoginName.IsURLField = false;
            this.txtLoginName.IsValidControl = false;
            this.txtLoginName.KeepListVisible = false;
            this.txtLoginName.Label = "User Id";
            this.txtLoginName.ListDataHeaders = null;
            this.txtLoginName.ListDataIdField = null;
            this.txtLoginName.ListDataRows = null;
            this.txtLoginName.ListviewControl = null;
            this.txtLoginName.ListviewControlHeight = 0;
            this.txtLoginName.ListviewControlWidth = 0;
            this.txtLoginName.ListviewOnFocus = false;
            this.txtLoginName.Location = new System.Drawing.Point(21, 77);
            this.txtLoginName.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtLoginName.MaxLength = 32767;
            this.txtLoginName.Name = "txtLoginName";
            this.txtLoginName.NextFocusControl = this.txtPassword;
            this.txtLoginName.NoProperCasing = true;
            this.txtLoginName.ParentGrid = null;
            this.txtLoginName.PasswordChar = '\0';
            this.txtLoginName.PutCursorToEndOnfocus = false;
            this.txtLoginName.ReadOnly = false;
            this.txtLoginName.ReplacementValueOfSpaceKey = null;
            this.txtLoginName.RequiredField = true;
            this.txtLoginName.SearchByCode = false;
            this.txtLoginName.SearchCode = null;
            this.txtLoginName.SelectedId = null;
            this.txtLoginName.SelectionLength = 0;
            this.txtLoginName.SelectionStart = 0;
            this.txtLoginName.ShowLabel = true;
            this.txtLoginName.ShowListviewActualSize = false;
            this.txtLoginName.Size = new System.Drawing.Size(602, 46);
            this.txtLoginName.StopEnterKey = false;
            this.txtLoginName.SupressValidation = false;
            this.txtLoginName.TabIndex = 1;
            this.txtLoginName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtLoginName.TextBoxBoolean = false;
            this.txtLoginName.TextBoxDate = null;
            this.txtLoginName.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtLoginName.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtLoginName.TextBoxExpDateFormat = null;
            this.txtLoginName.ToolTipOnFocus = null;
            this.txtLoginName.ValidValue = null;
            this.txtLoginName.WordWrap = false;
            // 
            // txtPassword
            // 
            this.txtPassword.ActualValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPassword.AddEndOfList = false;
            this.txtPassword.ColumnIndex = 0;
            this.txtPassword.ColumnName = null;
            this.txtPassword.ControlInGrid = false;
            this.txtPassword.DoNotClearListViewItems = false;
            this.txtPassword.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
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
            this.txtPassword.Location = new System.Drawing.Point(21, 140);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtPassword.MaxLength = 32767;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.NextFocusControl = this.btnLogin;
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
            this.txtPassword.Size = new System.Drawing.Size(602, 46);
            this.txtPassword.StopEnterKey = false;
            this.txtPassword.SupressValidation = false;
            this.txtPassword.TabIndex = 2;
            this.txtPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPassword.TextBoxBoolean = false;
            this.txtPassword.TextBoxDate = null;
            this.txtPassword.TextBoxDecimal = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPassword.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtPassword.TextBoxExpDateFormat = null;
            this.txtPassword.ToolTipOnFocus = null;
            this.txtPassword.ValidValue = null;
            this.txtPassword.WordWrap = false;
            // 
            // btnLogin
            // 
            this.btnLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin.Image = RenneLia.Properties.Resources.Login;
            this.btnLogin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLogin.Location = new System.Drawing.Point(206, 235);
            this.btnLogin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(144, 45);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Text = "&Login";
            this.btnLogin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // pnlLogin
            // 
            this.pnlLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLogin.BackColor = System.Drawing.Color.Transparent;
            this.pnlLogin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLogin.Controls.Add(this.lblFinancialYear);
            this.pnlLogin.Controls.Add(this.hintLabelPassword);
            this.pnlLogin.Controls.Add(this.lblLoginTitle);
            this.pnlLogin.Controls.Add(this.txtLoginName);
            this.pnlLogin.Controls.Add(this.btnClose);
            this.pnlLogin.Controls.Add(this.txtPassword);
            this.pnlLogin.Controls.Add(this.btnLogin);
            this.pnlLogin.Location = new System.Drawing.Point(1126, 331);
            this.pnlLogin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlLogin.Name = "pnlLogin";
            this.pnlLogin.Size = new System.Drawing.Size(641, 307);
            this.pnlLogin.TabIndex = 0;
            // 
            // lblFinancialYear
            // 
            this.lblFinancialYear.AutoSize = true;
            this.lblFinancialYear.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblFinancialYear.Location = new System.Drawing.Point(278, 46);
            this.lblFinancialYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFinancialYear.Name = "lblFinancialYear";
            this.lblFinancialYear.Size = new System.Drawing.Size(110, 20);
            this.lblFinancialYear.TabIndex = 7;
            this.lblFinancialYear.Text = "Financial Year";
            // 
            // hintLabelPassword
            // 
            this.hintLabelPassword.AutoSize = true;
            this.hintLabelPassword.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabelPassword.Location = new System.Drawing.Point(122, 192);
            this.hintLabelPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.hintLabelPassword.Name = "hintLabelPassword";
            this.hintLabelPassword.Size = new System.Drawing.Size(415, 20);
            this.hintLabelPassword.TabIndex = 6;
            this.hintLabelPassword.Text = "   Enter your user name and password";
            // 
            // lblLoginTitle
            // 
            this.lblLoginTitle.AutoSize = true;
            this.lblLoginTitle.Location = new System.Drawing.Point(16, 8);
            this.lblLoginTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLoginTitle.Name = "lblLoginTitle";
            this.lblLoginTitle.Size = new System.Drawing.Size(48, 20);
            this.lblLoginTitle.TabIndex = 5;
            this.lblLoginTitle.Text = "Login";
            // 
            // normalPanel2
            // 
            this.normalPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(190)))), ((int)(((byte)(230)))));
            this.normalPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanel2.Location = new System.Drawing.Point(0, 0);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new System.Drawing.Size(664, 48);
            this.normalPanel2.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Location = new System.Drawing.Point(5, 53);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(660, 8);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip2.BackColor = System.Drawing.SystemColors.Window;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRetrievePassword,
            this.toolStripSeparator1,
            this.btnChangePassword});
            this.toolStrip2.Location = new System.Drawing.Point(1464, 826);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip2.Size = new System.Drawing.Size(339, 34);
            this.toolStrip2.TabIndex = 32;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnRetrievePassword
            // 
            this.btnRetrievePassword.AutoToolTip = false;
            this.btnRetrievePassword.BackColor = System.Drawing.SystemColors.Window;
            this.btnRetrievePassword.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnRetrievePassword.Image = ((System.Drawing.Image)(resources.GetObject("btnRetrievePassword.Image")));
            this.btnRetrievePassword.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRetrievePassword.Name = "btnRetrievePassword";
            this.btnRetrievePassword.Size = new System.Drawing.Size(158, 29);
            this.btnRetrievePassword.Text = "Retrieve Password";
            this.btnRetrievePassword.Click += new System.EventHandler(this.btnRetrievePassword_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 34);
            // 
            // btnChangePassword
            // 
            this.btnChangePassword.AutoToolTip = false;
            this.btnChangePassword.BackColor = System.Drawing.SystemColors.Window;
            this.btnChangePassword.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnChangePassword.Image = ((System.Drawing.Image)(resources.GetObject("btnChangePassword.Image")));
            this.btnChangePassword.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangePassword.Name = "btnChangePassword";
            this.btnChangePassword.Size = new System.Drawing.Size(156, 29);
            this.btnChangePassword.Text = "Change Password";
            this.btnChangePassword.Click += new System.EventHandler(this.btnChangePassword_Click);
            // 
            // groupBoxMidLine
            // 
            this.groupBoxMidLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.groupBoxMidLine.Location = new System.Drawing.Point(1036, 5);
            this.groupBoxMidLine.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxMidLine.Name = "groupBoxMidLine";
            this.groupBoxMidLine.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxMidLine.Size = new System.Drawing.Size(3, 1600);
            this.groupBoxMidLine.TabIndex = 34;
            this.groupBoxMidLine.TabStop = false;
            // 
            // pnlCompanies
            // 
            this.pnlCompanies.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCompanies.Controls.Add(this.normalPanel3);
            this.pnlCompanies.Controls.Add(this.normalPanel1);
            this.pnlCompanies.Controls.Add(this.pnlCompanyListHeader);
            this.pnlCompanies.Location = new System.Drawing.Point(9, 103);
            this.pnlCompanies.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlCompanies.Name = "pnlCompanies";
            this.pnlCompanies.Size = new System.Drawing.Size(748, 672);
            this.pnlCompanies.TabIndex = 35;
            // 
            // normalPanel3
            // 
            this.normalPanel3.Controls.Add(this.listViewCompany);
            this.normalPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanel3.Location = new System.Drawing.Point(0, 40);
            this.normalPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.normalPanel3.Name = "normalPanel3";
            this.normalPanel3.Size = new System.Drawing.Size(748, 538);
            this.normalPanel3.TabIndex = 42;
            // 
            // listViewCompany
            // 
            this.listViewCompany.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewCompany.BackColor = System.Drawing.SystemColors.Window;
            this.listViewCompany.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewCompany.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewCompany.DontHighlightList = false;
            this.listViewCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewCompany.ForeColor = System.Drawing.Color.Black;
            this.listViewCompany.FullRowSelect = true;
            this.listViewCompany.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewCompany.HideSelection = false;
            this.listViewCompany.LabelWrap = false;
            this.listViewCompany.Location = new System.Drawing.Point(0, 0);
            this.listViewCompany.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.listViewCompany.MultiSelect = false;
            this.listViewCompany.Name = "listViewCompany";
            this.listViewCompany.Size = new System.Drawing.Size(748, 538);
            this.listViewCompany.TabIndex = 0;
            this.listViewCompany.UseCompatibleStateImageBehavior = false;
            this.listViewCompany.View = System.Windows.Forms.View.Details;
            this.listViewCompany.Click += new System.EventHandler(this.listViewCompany_Click);
            this.listViewCompany.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewCompany_KeyDown);
            // 
            // normalPanel1
            // 
            this.normalPanel1.Controls.Add(this.normalLabel2);
            this.normalPanel1.Controls.Add(this.lblSelectedFinancialYear);
            this.normalPanel1.Controls.Add(this.lblCurrentDate);
            this.normalPanel1.Controls.Add(this.normalLabel1);
            this.normalPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel1.Location = new System.Drawing.Point(0, 578);
            this.normalPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new System.Drawing.Size(748, 94);
            this.normalPanel1.TabIndex = 46;
            // 
            // normalLabel2
            // 
            this.normalLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.normalLabel2.AutoSize = true;
            this.normalLabel2.BackColor = System.Drawing.Color.Transparent;
            this.normalLabel2.ForeColor = System.Drawing.Color.DarkGray;
            this.normalLabel2.Location = new System.Drawing.Point(8, 14);
            this.normalLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.normalLabel2.Name = "normalLabel2";
            this.normalLabel2.Size = new System.Drawing.Size(110, 20);
            this.normalLabel2.TabIndex = 40;
            this.normalLabel2.Text = "Financial Year";
            // 
            // lblSelectedFinancialYear
            // 
            this.lblSelectedFinancialYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectedFinancialYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedFinancialYear.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblSelectedFinancialYear.Location = new System.Drawing.Point(6, 49);
            this.lblSelectedFinancialYear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSelectedFinancialYear.Name = "lblSelectedFinancialYear";
            this.lblSelectedFinancialYear.Size = new System.Drawing.Size(477, 35);
            this.lblSelectedFinancialYear.TabIndex = 44;
            this.lblSelectedFinancialYear.TabStop = true;
            this.lblSelectedFinancialYear.Text = "................................................";
            this.lblSelectedFinancialYear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSelectedFinancialYear_LinkClicked);
            // 
            // lblCurrentDate
            // 
            this.lblCurrentDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrentDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentDate.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblCurrentDate.Location = new System.Drawing.Point(399, 49);
            this.lblCurrentDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCurrentDate.Name = "lblCurrentDate";
            this.lblCurrentDate.Size = new System.Drawing.Size(338, 35);
            this.lblCurrentDate.TabIndex = 43;
            this.lblCurrentDate.TabStop = true;
            this.lblCurrentDate.Text = "..........................";
            this.lblCurrentDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCurrentDate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCurrentDate_LinkClicked);
            // 
            // normalLabel1
            // 
            this.normalLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.normalLabel1.AutoSize = true;
            this.normalLabel1.BackColor = System.Drawing.Color.Transparent;
            this.normalLabel1.ForeColor = System.Drawing.Color.DarkGray;
            this.normalLabel1.Location = new System.Drawing.Point(576, 14);
            this.normalLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.normalLabel1.Name = "normalLabel1";
            this.normalLabel1.Size = new System.Drawing.Size(101, 20);
            this.normalLabel1.TabIndex = 39;
            this.normalLabel1.Text = "Current Date";
            // 
            // pnlCompanyListHeader
            // 
            this.pnlCompanyListHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCompanyListHeader.Controls.Add(this.pbLoadCompany);
            this.pnlCompanyListHeader.Controls.Add(this.lblEstimate);
            this.pnlCompanyListHeader.Controls.Add(this.bigBoldLabel1);
            this.pnlCompanyListHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCompanyListHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlCompanyListHeader.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlCompanyListHeader.Name = "pnlCompanyListHeader";
            this.pnlCompanyListHeader.Size = new System.Drawing.Size(748, 40);
            this.pnlCompanyListHeader.TabIndex = 45;
            // 
            // pbLoadCompany
            // 
            this.pbLoadCompany.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbLoadCompany.Image = RenneLia.Properties.Resources.Import_Company1;
            this.pbLoadCompany.Location = new System.Drawing.Point(667, 0);
            this.pbLoadCompany.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pbLoadCompany.Name = "pbLoadCompany";
            this.pbLoadCompany.Size = new System.Drawing.Size(38, 38);
            this.pbLoadCompany.TabIndex = 47;
            this.pbLoadCompany.TabStop = false;
            this.pbLoadCompany.Click += new System.EventHandler(this.pbImport_Click);
            // 
            // lblEstimate
            // 
            this.lblEstimate.AutoSize = true;
            this.lblEstimate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblEstimate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstimate.Location = new System.Drawing.Point(705, 0);
            this.lblEstimate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEstimate.Name = "lblEstimate";
            this.lblEstimate.Size = new System.Drawing.Size(41, 29);
            this.lblEstimate.TabIndex = 46;
            this.lblEstimate.Text = "E*";
            this.lblEstimate.Click += new System.EventHandler(this.lblEstimate_Click);
            // 
            // bigBoldLabel1
            // 
            this.bigBoldLabel1.AutoSize = true;
            this.bigBoldLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bigBoldLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bigBoldLabel1.Location = new System.Drawing.Point(0, 0);
            this.bigBoldLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.bigBoldLabel1.Name = "bigBoldLabel1";
            this.bigBoldLabel1.Size = new System.Drawing.Size(222, 29);
            this.bigBoldLabel1.TabIndex = 45;
            this.bigBoldLabel1.Text = "List of Companies";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pictureBoxLogo);
            this.pnlMain.Controls.Add(this.customToolStrip1);
            this.pnlMain.Controls.Add(this.pictureUserLogin);
            this.pnlMain.Controls.Add(this.toolStrip2);
            this.pnlMain.Controls.Add(this.pnlCompanies);
            this.pnlMain.Controls.Add(this.pnlLogin);
            this.pnlMain.Controls.Add(this.groupBoxMidLine);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 45);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1810, 865);
            this.pnlMain.TabIndex = 36;
            this.pnlMain.Enter += new System.EventHandler(this.pnlMain_Enter);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Image = RenneLia.Properties.Resources.Lorrador4;
            this.pictureBoxLogo.Location = new System.Drawing.Point(835, 6);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(180, 127);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLogo.TabIndex = 38;
            this.pictureBoxLogo.TabStop = false;
            // 
            // customToolStrip1
            // 
            this.customToolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.customToolStrip1.BackColor = System.Drawing.SystemColors.Window;
            this.customToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.customToolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.customToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDeleteCompany});
            this.customToolStrip1.Location = new System.Drawing.Point(8, 823);
            this.customToolStrip1.Name = "customToolStrip1";
            this.customToolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.customToolStrip1.Size = new System.Drawing.Size(238, 34);
            this.customToolStrip1.TabIndex = 37;
            this.customToolStrip1.Text = "customToolStrip1";
            // 
            // btnDeleteCompany
            // 
            this.btnDeleteCompany.AutoToolTip = false;
            this.btnDeleteCompany.BackColor = System.Drawing.SystemColors.Window;
            this.btnDeleteCompany.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDeleteCompany.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteCompany.Image")));
            this.btnDeleteCompany.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteCompany.Name = "btnDeleteCompany";
            this.btnDeleteCompany.Size = new System.Drawing.Size(219, 29);
            this.btnDeleteCompany.Text = "Delete Selected Company";
            this.btnDeleteCompany.Click += new System.EventHandler(this.btnDeleteCompany_Click);
            // 
            // pictureUserLogin
            // 
            this.pictureUserLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureUserLogin.Image = ((System.Drawing.Image)(resources.GetObject("pictureUserLogin.Image")));
            this.pictureUserLogin.Location = new System.Drawing.Point(1362, 103);
            this.pictureUserLogin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureUserLogin.Name = "pictureUserLogin";
            this.pictureUserLogin.Size = new System.Drawing.Size(206, 211);
            this.pictureUserLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureUserLogin.TabIndex = 36;
            this.pictureUserLogin.TabStop = false;
            this.pictureUserLogin.Click += new System.EventHandler(this.pictureUserLogin_Click);
            // 
            // frmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1810, 942);
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8);
            this.Name = "frmLogin";
            this.Opacity = 0.97D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLogin_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLogin_FormClosed);
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.Enter += new System.EventHandler(this.frmLogin_Enter);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlLogin.ResumeLayout(false);
            this.pnlLogin.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.pnlCompanies.ResumeLayout(false);
            this.normalPanel3.ResumeLayout(false);
            this.normalPanel1.ResumeLayout(false);
            this.normalPanel1.PerformLayout();
            this.pnlCompanyListHeader.ResumeLayout(false);
            this.pnlCompanyListHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadCompany)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.customToolStrip1.ResumeLayout(false);
            this.customToolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureUserLogin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RenneLia.CustomControls.CloseButton btnClose;
        private RenneLia.CustomControls.ctlGistTextBox txtLoginName;
        private RenneLia.CustomControls.ctlGistTextBox txtPassword;
        private RenneLia.CustomControls.NormalButton btnLogin;
        private RenneLia.CustomControls.NormalPanel pnlLogin;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.LinkLabel linkLabelChangePassword;
        private RenneLia.CustomControls.NormalPanel normalPanel2;
        private RenneLia.CoreControls.UserControls.CustomToolStrip toolStrip2;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton btnRetrievePassword;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton btnChangePassword;
        private RenneLia.CustomControls.BoldLabel lblLoginTitle;
        private System.Windows.Forms.GroupBox groupBoxMidLine;
        private RenneLia.CustomControls.NormalPanel pnlCompanies;
        private RenneLia.CustomControls.NormalLabel normalLabel1;
        private RenneLia.CustomControls.NormalLabel normalLabel2;
        private RenneLia.CustomControls.NormalPanel normalPanel3;
        private RenneLia.CustomControls.GistListView listViewCompany;
        private RenneLia.CustomControls.CustomLinkLabel lblCurrentDate;
        private RenneLia.CustomControls.CustomLinkLabel lblSelectedFinancialYear;
        private RenneLia.CustomControls.NormalPanel pnlMain;
        private System.Windows.Forms.PictureBox pictureUserLogin;
        private RenneLia.CustomControls.BoldLabel hintLabelPassword;
        private RenneLia.CustomControls.BigBoldLabel bigBoldLabel1;
        private RenneLia.CustomControls.HintLabel lblFinancialYear;
        private RenneLia.CustomControls.BigBoldLabel lblEstimate;
        private RenneLia.CoreControls.UserControls.CustomToolStrip customToolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton btnDeleteCompany;
        private RenneLia.CustomControls.NormalPanel pnlCompanyListHeader;
        private System.Windows.Forms.PictureBox pbLoadCompany;
        private RenneLia.CustomControls.NormalPanel normalPanel1;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
    }
}
