namespace RenneLia.Business
{
    partial class frmFinancialYear
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFinancialYear));
            this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.normalPanelFooter = new RenneLia.CustomControls.NormalPanel();
            this.customToolStrip1 = new RenneLia.CoreControls.UserControls.CustomToolStrip();
            this.tsbChangeYear = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClose = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.chkAgree = new System.Windows.Forms.CheckBox();
            this.pnlCreateMain = new RenneLia.CustomControls.NormalPanel();
            this.normalLabel2 = new RenneLia.CustomControls.NormalLabel();
            this.hintLabel4 = new RenneLia.CustomControls.HintLabel();
            this.txtTransferNegativeStock = new RenneLia.CustomControls.ctlGistTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.txtMarkCloseCurrentYear = new RenneLia.CustomControls.ctlGistTextBox();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.txtEndDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtStartDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.normalLabel1 = new RenneLia.CustomControls.NormalLabel();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.lblSelectedFinancialYear = new RenneLia.CustomControls.BoldLabel();
            this.lblCreateWarning = new RenneLia.CustomControls.NormalLabel();
            this.boldLabel1 = new RenneLia.CustomControls.BoldLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.normalPanel2.SuspendLayout();
            this.normalPanelFooter.SuspendLayout();
            this.customToolStrip1.SuspendLayout();
            this.pnlCreateMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanel2
            // 
            this.normalPanel2.BackColor = System.Drawing.SystemColors.Window;
            this.normalPanel2.Controls.Add(this.progressBar1);
            this.normalPanel2.Controls.Add(this.normalPanelFooter);
            this.normalPanel2.Controls.Add(this.chkAgree);
            this.normalPanel2.Controls.Add(this.pnlCreateMain);
            this.normalPanel2.Controls.Add(this.lblCreateWarning);
            this.normalPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalPanel2.Location = new System.Drawing.Point(0, 21);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new System.Drawing.Size(1255, 633);
            this.normalPanel2.TabIndex = 0;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(11, 460);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(608, 23);
            this.progressBar1.TabIndex = 33;
            this.progressBar1.Value = 2;
            this.progressBar1.Visible = false;
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.BackColor = System.Drawing.SystemColors.Window;
            this.normalPanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanelFooter.Controls.Add(this.customToolStrip1);
            this.normalPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 599);
            this.normalPanelFooter.Name = "normalPanelFooter";
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 34);
            this.normalPanelFooter.TabIndex = 32;
            // 
            // customToolStrip1
            // 
            this.customToolStrip1.BackColor = System.Drawing.SystemColors.Info;
            this.customToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.customToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbChangeYear,
            this.toolStripSeparator1,
            this.tsbClose});
            this.customToolStrip1.Location = new System.Drawing.Point(6, 3);
            this.customToolStrip1.Name = "customToolStrip1";
            this.customToolStrip1.Size = new System.Drawing.Size(227, 25);
            this.customToolStrip1.TabIndex = 41;
            this.customToolStrip1.Text = "customToolStrip1";
            // 
            // tsbChangeYear
            // 
            this.tsbChangeYear.AutoToolTip = false;
            this.tsbChangeYear.BackColor = System.Drawing.SystemColors.Info;
            this.tsbChangeYear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbChangeYear.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbChangeYear.Image = ((System.Drawing.Image)(resources.GetObject("tsbChangeYear.Image")));
            this.tsbChangeYear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChangeYear.Name = "tsbChangeYear";
            this.tsbChangeYear.Size = new System.Drawing.Size(169, 22);
            this.tsbChangeYear.Text = "Select Existing Financial Year";
            this.tsbChangeYear.Click += new System.EventHandler(this.tsbChangeYear_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbClose
            // 
            this.tsbClose.AutoToolTip = false;
            this.tsbClose.BackColor = System.Drawing.SystemColors.Info;
            this.tsbClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbClose.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbClose.Image = ((System.Drawing.Image)(resources.GetObject("tsbClose.Image")));
            this.tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new System.Drawing.Size(40, 22);
            this.tsbClose.Text = "Close";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // chkAgree
            // 
            this.chkAgree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAgree.ForeColor = System.Drawing.Color.DarkRed;
            this.chkAgree.Location = new System.Drawing.Point(25, 13);
            this.chkAgree.Name = "chkAgree";
            this.chkAgree.Size = new System.Drawing.Size(510, 44);
            this.chkAgree.TabIndex = 2;
            this.chkAgree.Text = "Book closing should be done in YEAR END only. Do you agree for book closing?  (this action can't be undone)";
            this.chkAgree.UseVisualStyleBackColor = true;
            this.chkAgree.CheckedChanged += new System.EventHandler(this.chkAgree_CheckedChanged);
            // 
            // pnlCreateMain
            // 
            this.pnlCreateMain.Controls.Add(this.normalLabel2);
            this.pnlCreateMain.Controls.Add(this.hintLabel4);
            this.pnlCreateMain.Controls.Add(this.txtTransferNegativeStock);
            this.pnlCreateMain.Controls.Add(this.groupBox2);
            this.pnlCreateMain.Controls.Add(this.groupBox1);
            this.pnlCreateMain.Controls.Add(this.btnClose);
            this.pnlCreateMain.Controls.Add(this.txtMarkCloseCurrentYear);
            this.pnlCreateMain.Controls.Add(this.hintLabel1);
            this.pnlCreateMain.Controls.Add(this.txtEndDate);
            this.pnlCreateMain.Controls.Add(this.txtStartDate);
            this.pnlCreateMain.Controls.Add(this.normalLabel1);
            this.pnlCreateMain.Controls.Add(this.btnSave);
            this.pnlCreateMain.Controls.Add(this.lblSelectedFinancialYear);
            this.pnlCreateMain.Enabled = false;
            this.pnlCreateMain.Location = new System.Drawing.Point(12, 70);
            this.pnlCreateMain.Name = "pnlCreateMain";
            this.pnlCreateMain.Size = new System.Drawing.Size(607, 348);
            this.pnlCreateMain.TabIndex = 1;
            // 
            // normalLabel2
            // 
            this.normalLabel2.AutoSize = true;
            this.normalLabel2.BackColor = System.Drawing.Color.Yellow;
            this.normalLabel2.ForeColor = System.Drawing.Color.Red;
            this.normalLabel2.Location = new System.Drawing.Point(32, 298);
            this.normalLabel2.Name = "normalLabel2";
            this.normalLabel2.Size = new System.Drawing.Size(173, 13);
            this.normalLabel2.TabIndex = 47;
            this.normalLabel2.Text = "(Take backup before book closing)";
            // 
            // hintLabel4
            // 
            this.hintLabel4.AutoSize = true;
            this.hintLabel4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel4.Location = new System.Drawing.Point(298, 260);
            this.hintLabel4.Name = "hintLabel4";
            this.hintLabel4.Size = new System.Drawing.Size(334, 13);
            this.hintLabel4.TabIndex = 46;
            this.hintLabel4.Text = "mark 'Yes' to transfer product of negative balance stocks and amount";
            // 
            // txtTransferNegativeStock
            // 
            this.txtTransferNegativeStock.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTransferNegativeStock.AddEndOfList = false;
            this.txtTransferNegativeStock.ColumnIndex = 0;
            this.txtTransferNegativeStock.ColumnName = null;
            this.txtTransferNegativeStock.ControlInGrid = false;
            this.txtTransferNegativeStock.DoNotClearListViewItems = false;
            this.txtTransferNegativeStock.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtTransferNegativeStock.HideSelection = true;
            this.txtTransferNegativeStock.IsAllowNegativeValue = false;
            this.txtTransferNegativeStock.IsBooleanValue = true;
            this.txtTransferNegativeStock.IsDate = false;
            this.txtTransferNegativeStock.IsDeal = false;
            this.txtTransferNegativeStock.IsDrCr = false;
            this.txtTransferNegativeStock.IsEmailField = false;
            this.txtTransferNegativeStock.IsExpDate = false;
            this.txtTransferNegativeStock.IsFirstObject = false;
            this.txtTransferNegativeStock.IsNotValidateFinancialYear = false;
            this.txtTransferNegativeStock.IsNumericOnlyField = false;
            this.txtTransferNegativeStock.IsSpecialCharsNotAllowed = false;
            this.txtTransferNegativeStock.IsURLField = false;
            this.txtTransferNegativeStock.IsValidControl = false;
            this.txtTransferNegativeStock.KeepListVisible = false;
            this.txtTransferNegativeStock.Label = "Transfer Negative Stk (Y/N)";
            this.txtTransferNegativeStock.ListDataHeaders = null;
            this.txtTransferNegativeStock.ListDataIdField = null;
            this.txtTransferNegativeStock.ListDataRows = null;
            this.txtTransferNegativeStock.ListviewControl = null;
            this.txtTransferNegativeStock.ListviewControlHeight = 0;
            this.txtTransferNegativeStock.ListviewControlWidth = 0;
            this.txtTransferNegativeStock.ListviewOnFocus = false;
            this.txtTransferNegativeStock.Location = new System.Drawing.Point(21, 260);
            this.txtTransferNegativeStock.MaxLength = 32767;
            this.txtTransferNegativeStock.Name = "txtTransferNegativeStock";
            this.txtTransferNegativeStock.NextFocusControl = null;
            this.txtTransferNegativeStock.NoProperCasing = false;
            this.txtTransferNegativeStock.ParentGrid = null;
            this.txtTransferNegativeStock.PasswordChar = '\0';
            this.txtTransferNegativeStock.PutCursorToEndOnfocus = false;
            this.txtTransferNegativeStock.ReadOnly = false;
            this.txtTransferNegativeStock.ReplacementValueOfSpaceKey = null;
            this.txtTransferNegativeStock.RequiredField = true;
            this.txtTransferNegativeStock.SearchByCode = false;
            this.txtTransferNegativeStock.SearchCode = null;
            this.txtTransferNegativeStock.SelectedId = null;
            this.txtTransferNegativeStock.SelectionLength = 0;
            this.txtTransferNegativeStock.SelectionStart = 0;
            this.txtTransferNegativeStock.ShowLabel = true;
            this.txtTransferNegativeStock.ShowListviewActualSize = false;
            this.txtTransferNegativeStock.Size = new System.Drawing.Size(238, 18);
            this.txtTransferNegativeStock.StopEnterKey = false;
            this.txtTransferNegativeStock.SupressValidation = false;
            this.txtTransferNegativeStock.TabIndex = 6;
            this.txtTransferNegativeStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTransferNegativeStock.TextBoxBoolean = false;
            this.txtTransferNegativeStock.TextBoxDate = null;
            this.txtTransferNegativeStock.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTransferNegativeStock.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtTransferNegativeStock.TextBoxExpDateFormat = null;
            this.txtTransferNegativeStock.ToolTipOnFocus = null;
            this.txtTransferNegativeStock.ValidValue = null;
            this.txtTransferNegativeStock.WordWrap = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(35, 241);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(558, 8);
            this.groupBox2.TabIndex = 41;
            this.groupBox2.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(39, 131);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(558, 8);
            this.groupBox1.TabIndex = 40;
            this.groupBox1.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(507, 298);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 31);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtMarkCloseCurrentYear
            // 
            this.txtMarkCloseCurrentYear.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMarkCloseCurrentYear.AddEndOfList = false;
            this.txtMarkCloseCurrentYear.ColumnIndex = 0;
            this.txtMarkCloseCurrentYear.ColumnName = null;
            this.txtMarkCloseCurrentYear.ControlInGrid = false;
            this.txtMarkCloseCurrentYear.DoNotClearListViewItems = false;
            this.txtMarkCloseCurrentYear.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtMarkCloseCurrentYear.HideSelection = true;
            this.txtMarkCloseCurrentYear.IsAllowNegativeValue = false;
            this.txtMarkCloseCurrentYear.IsBooleanValue = true;
            this.txtMarkCloseCurrentYear.IsDate = false;
            this.txtMarkCloseCurrentYear.IsDeal = false;
            this.txtMarkCloseCurrentYear.IsDrCr = false;
            this.txtMarkCloseCurrentYear.IsEmailField = false;
            this.txtMarkCloseCurrentYear.IsExpDate = false;
            this.txtMarkCloseCurrentYear.IsFirstObject = false;
            this.txtMarkCloseCurrentYear.IsNotValidateFinancialYear = false;
            this.txtMarkCloseCurrentYear.IsNumericOnlyField = false;
            this.txtMarkCloseCurrentYear.IsSpecialCharsNotAllowed = false;
            this.txtMarkCloseCurrentYear.IsURLField = false;
            this.txtMarkCloseCurrentYear.IsValidControl = false;
            this.txtMarkCloseCurrentYear.KeepListVisible = false;
            this.txtMarkCloseCurrentYear.Label = "Mark Closed (Y/N)";
            this.txtMarkCloseCurrentYear.ListDataHeaders = null;
            this.txtMarkCloseCurrentYear.ListDataIdField = null;
            this.txtMarkCloseCurrentYear.ListDataRows = null;
            this.txtMarkCloseCurrentYear.ListviewControl = null;
            this.txtMarkCloseCurrentYear.ListviewControlHeight = 0;
            this.txtMarkCloseCurrentYear.ListviewControlWidth = 0;
            this.txtMarkCloseCurrentYear.ListviewOnFocus = false;
            this.txtMarkCloseCurrentYear.Location = new System.Drawing.Point(21, 47);
            this.txtMarkCloseCurrentYear.MaxLength = 32767;
            this.txtMarkCloseCurrentYear.Name = "txtMarkCloseCurrentYear";
            this.txtMarkCloseCurrentYear.NextFocusControl = null;
            this.txtMarkCloseCurrentYear.NoProperCasing = false;
            this.txtMarkCloseCurrentYear.ParentGrid = null;
            this.txtMarkCloseCurrentYear.PasswordChar = '\0';
            this.txtMarkCloseCurrentYear.PutCursorToEndOnfocus = false;
            this.txtMarkCloseCurrentYear.ReadOnly = false;
            this.txtMarkCloseCurrentYear.ReplacementValueOfSpaceKey = null;
            this.txtMarkCloseCurrentYear.RequiredField = true;
            this.txtMarkCloseCurrentYear.SearchByCode = false;
            this.txtMarkCloseCurrentYear.SearchCode = null;
            this.txtMarkCloseCurrentYear.SelectedId = null;
            this.txtMarkCloseCurrentYear.SelectionLength = 0;
            this.txtMarkCloseCurrentYear.SelectionStart = 0;
            this.txtMarkCloseCurrentYear.ShowLabel = true;
            this.txtMarkCloseCurrentYear.ShowListviewActualSize = false;
            this.txtMarkCloseCurrentYear.Size = new System.Drawing.Size(238, 18);
            this.txtMarkCloseCurrentYear.StopEnterKey = false;
            this.txtMarkCloseCurrentYear.SupressValidation = false;
            this.txtMarkCloseCurrentYear.TabIndex = 1;
            this.txtMarkCloseCurrentYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMarkCloseCurrentYear.TextBoxBoolean = false;
            this.txtMarkCloseCurrentYear.TextBoxDate = null;
            this.txtMarkCloseCurrentYear.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMarkCloseCurrentYear.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtMarkCloseCurrentYear.TextBoxExpDateFormat = null;
            this.txtMarkCloseCurrentYear.ToolTipOnFocus = null;
            this.txtMarkCloseCurrentYear.ValidValue = null;
            this.txtMarkCloseCurrentYear.WordWrap = true;
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new System.Drawing.Point(173, 79);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(399, 13);
            this.hintLabel1.TabIndex = 38;
            this.hintLabel1.Text = "(If mark closed then EDIT or ADD operations will NOT be allowed for selected year)";
            // 
            // txtEndDate
            // 
            this.txtEndDate.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtEndDate.AddEndOfList = false;
            this.txtEndDate.ColumnIndex = 0;
            this.txtEndDate.ColumnName = null;
            this.txtEndDate.ControlInGrid = false;
            this.txtEndDate.DoNotClearListViewItems = false;
            this.txtEndDate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtEndDate.HideSelection = true;
            this.txtEndDate.IsAllowNegativeValue = false;
            this.txtEndDate.IsBooleanValue = false;
            this.txtEndDate.IsDate = true;
            this.txtEndDate.IsDeal = false;
            this.txtEndDate.IsDrCr = false;
            this.txtEndDate.IsEmailField = false;
            this.txtEndDate.IsExpDate = false;
            this.txtEndDate.IsFirstObject = false;
            this.txtEndDate.IsNotValidateFinancialYear = true;
            this.txtEndDate.IsNumericOnlyField = false;
            this.txtEndDate.IsSpecialCharsNotAllowed = false;
            this.txtEndDate.IsURLField = false;
            this.txtEndDate.IsValidControl = false;
            this.txtEndDate.KeepListVisible = false;
            this.txtEndDate.Label = "Year End Date";
            this.txtEndDate.ListDataHeaders = null;
            this.txtEndDate.ListDataIdField = null;
            this.txtEndDate.ListDataRows = null;
            this.txtEndDate.ListviewControl = null;
            this.txtEndDate.ListviewControlHeight = 0;
            this.txtEndDate.ListviewControlWidth = 0;
            this.txtEndDate.ListviewOnFocus = false;
            this.txtEndDate.Location = new System.Drawing.Point(21, 193);
            this.txtEndDate.MaxLength = 32767;
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.NextFocusControl = null;
            this.txtEndDate.NoProperCasing = false;
            this.txtEndDate.ParentGrid = null;
            this.txtEndDate.PasswordChar = '\0';
            this.txtEndDate.PutCursorToEndOnfocus = false;
            this.txtEndDate.ReadOnly = false;
            this.txtEndDate.ReplacementValueOfSpaceKey = null;
            this.txtEndDate.RequiredField = true;
            this.txtEndDate.SearchByCode = false;
            this.txtEndDate.SearchCode = null;
            this.txtEndDate.SelectedId = null;
            this.txtEndDate.SelectionLength = 0;
            this.txtEndDate.SelectionStart = 0;
            this.txtEndDate.ShowLabel = true;
            this.txtEndDate.ShowListviewActualSize = false;
            this.txtEndDate.Size = new System.Drawing.Size(333, 18);
            this.txtEndDate.StopEnterKey = false;
            this.txtEndDate.SupressValidation = false;
            this.txtEndDate.TabIndex = 3;
            this.txtEndDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtEndDate.TextBoxBoolean = false;
            this.txtEndDate.TextBoxDate = null;
            this.txtEndDate.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtEndDate.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtEndDate.TextBoxExpDateFormat = null;
            this.txtEndDate.ToolTipOnFocus = null;
            this.txtEndDate.ValidValue = null;
            this.txtEndDate.WordWrap = true;
            // 
            // txtStartDate
            // 
            this.txtStartDate.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtStartDate.AddEndOfList = false;
            this.txtStartDate.ColumnIndex = 0;
            this.txtStartDate.ColumnName = null;
            this.txtStartDate.ControlInGrid = false;
            this.txtStartDate.DoNotClearListViewItems = false;
            this.txtStartDate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Default;
            this.txtStartDate.HideSelection = true;
            this.txtStartDate.IsAllowNegativeValue = false;
            this.txtStartDate.IsBooleanValue = false;
            this.txtStartDate.IsDate = true;
            this.txtStartDate.IsDeal = false;
            this.txtStartDate.IsDrCr = false;
            this.txtStartDate.IsEmailField = false;
            this.txtStartDate.IsExpDate = false;
            this.txtStartDate.IsFirstObject = false;
            this.txtStartDate.IsNotValidateFinancialYear = true;
            this.txtStartDate.IsNumericOnlyField = false;
            this.txtStartDate.IsSpecialCharsNotAllowed = false;
            this.txtStartDate.IsURLField = false;
            this.txtStartDate.IsValidControl = false;
            this.txtStartDate.KeepListVisible = false;
            this.txtStartDate.Label = "Year Start Date";
            this.txtStartDate.ListDataHeaders = null;
            this.txtStartDate.ListDataIdField = null;
            this.txtStartDate.ListDataRows = null;
            this.txtStartDate.ListviewControl = null;
            this.txtStartDate.ListviewControlHeight = 0;
            this.txtStartDate.ListviewControlWidth = 0;
            this.txtStartDate.ListviewOnFocus = false;
            this.txtStartDate.Location = new System.Drawing.Point(21, 158);
            this.txtStartDate.MaxLength = 32767;
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.NextFocusControl = null;
            this.txtStartDate.NoProperCasing = false;
            this.txtStartDate.ParentGrid = null;
            this.txtStartDate.PasswordChar = '\0';
            this.txtStartDate.PutCursorToEndOnfocus = false;
            this.txtStartDate.ReadOnly = false;
            this.txtStartDate.ReplacementValueOfSpaceKey = null;
            this.txtStartDate.RequiredField = true;
            this.txtStartDate.SearchByCode = false;
            this.txtStartDate.SearchCode = null;
            this.txtStartDate.SelectedId = null;
            this.txtStartDate.SelectionLength = 0;
            this.txtStartDate.SelectionStart = 0;
            this.txtStartDate.ShowLabel = true;
            this.txtStartDate.ShowListviewActualSize = false;
            this.txtStartDate.Size = new System.Drawing.Size(333, 18);
            this.txtStartDate.StopEnterKey = false;
            this.txtStartDate.SupressValidation = false;
            this.txtStartDate.TabIndex = 2;
            this.txtStartDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtStartDate.TextBoxBoolean = false;
            this.txtStartDate.TextBoxDate = null;
            this.txtStartDate.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtStartDate.TextBoxDrCr = Enums.AmountTypeEnum.Dr;
            this.txtStartDate.TextBoxExpDateFormat = null;
            this.txtStartDate.ToolTipOnFocus = null;
            this.txtStartDate.ValidValue = null;
            this.txtStartDate.WordWrap = true;
            // 
            // normalLabel1
            // 
            this.normalLabel1.AutoSize = true;
            this.normalLabel1.ForeColor = System.Drawing.Color.Red;
            this.normalLabel1.Location = new System.Drawing.Point(18, 11);
            this.normalLabel1.Name = "normalLabel1";
            this.normalLabel1.Size = new System.Drawing.Size(74, 13);
            this.normalLabel1.TabIndex = 35;
            this.normalLabel1.Text = "Selected Year";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(372, 298);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 31);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Create";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblSelectedFinancialYear
            // 
            this.lblSelectedFinancialYear.AutoSize = true;
            this.lblSelectedFinancialYear.ForeColor = System.Drawing.Color.Red;
            this.lblSelectedFinancialYear.Location = new System.Drawing.Point(173, 11);
            this.lblSelectedFinancialYear.Name = "lblSelectedFinancialYear";
            this.lblSelectedFinancialYear.Size = new System.Drawing.Size(16, 13);
            this.lblSelectedFinancialYear.TabIndex = 31;
            this.lblSelectedFinancialYear.Text = "...";
            // 
            // lblCreateWarning
            // 
            this.lblCreateWarning.AutoSize = true;
            this.lblCreateWarning.ForeColor = System.Drawing.Color.Green;
            this.lblCreateWarning.Location = new System.Drawing.Point(10, 424);
            this.lblCreateWarning.Name = "lblCreateWarning";
            this.lblCreateWarning.Size = new System.Drawing.Size(277, 13);
            this.lblCreateWarning.TabIndex = 36;
            this.lblCreateWarning.Text = "(Creation of new financial year will take time...please wait)";
            this.lblCreateWarning.Visible = false;
            // 
            // boldLabel1
            // 
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Location = new System.Drawing.Point(25, 13);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Size = new System.Drawing.Size(87, 17);
            this.boldLabel1.TabIndex = 30;
            this.boldLabel1.Text = "Financial Year:";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Location = new System.Drawing.Point(24, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(155, 25);
            this.toolStrip1.TabIndex = 33;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // frmFinancialYear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Controls.Add(this.normalPanel2);
            this.IsBusyToLoadCompany = false;
            this.Name = "frmFinancialYear";
            this.Text = "Create Financial Year";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFinancialYear_FormClosed);
            this.Enter += new System.EventHandler(this.frmFinancialYear_Enter);
            this.Controls.SetChildIndex(this.normalPanel2, 0);
            this.normalPanel2.ResumeLayout(false);
            this.normalPanel2.PerformLayout();
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.customToolStrip1.ResumeLayout(false);
            this.customToolStrip1.PerformLayout();
            this.pnlCreateMain.ResumeLayout(false);
            this.pnlCreateMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel normalPanel2;
        private RenneLia.CustomControls.CloseButton btnClose;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.BoldLabel boldLabel1;
        private RenneLia.CustomControls.BoldLabel lblSelectedFinancialYear;
        private RenneLia.CustomControls.NormalLabel normalLabel1;
        private RenneLia.CustomControls.NormalPanel pnlCreateMain;
        private RenneLia.CustomControls.ctlGistTextBox txtStartDate;
        private RenneLia.CustomControls.ctlGistTextBox txtEndDate;
        private RenneLia.CustomControls.HintLabel hintLabel1;
        private RenneLia.CustomControls.ctlGistTextBox txtMarkCloseCurrentYear;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private RenneLia.CustomControls.NormalLabel lblCreateWarning;
        private RenneLia.CustomControls.HintLabel hintLabel4;
        private RenneLia.CustomControls.ctlGistTextBox txtTransferNegativeStock;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkAgree;
        private RenneLia.CustomControls.NormalLabel normalLabel2;
        public RenneLia.CustomControls.NormalPanel normalPanelFooter;
        private RenneLia.CoreControls.UserControls.CustomToolStrip customToolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbChangeYear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbClose;
    }
}
