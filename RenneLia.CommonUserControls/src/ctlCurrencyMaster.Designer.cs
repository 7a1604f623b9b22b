namespace RenneLia.CommonUserControls
{
    partial class ctlCurrencyMaster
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlCurrencyMaster));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.normalPanel1 = new RenneLia.CustomControls.NormalPanel();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.txtCurrencyCode = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtSubCurrencyName = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtCurrencyName = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlMain.SuspendLayout();
            this.normalPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(738, 14);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.normalPanel1);
            this.pnlMain.Controls.Add(this.txtCurrencyCode);
            this.pnlMain.Controls.Add(this.txtSubCurrencyName);
            this.pnlMain.Controls.Add(this.txtCurrencyName);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(928, 392);
            this.pnlMain.TabIndex = 0;
            // 
            // normalPanel1
            // 
            this.normalPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel1.Controls.Add(this.btnClose);
            this.normalPanel1.Controls.Add(this.btnSave);
            this.normalPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel1.Location = new System.Drawing.Point(0, 343);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new System.Drawing.Size(928, 49);
            this.normalPanel1.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(455, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 5;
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
            this.btnSave.Location = new System.Drawing.Point(328, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "&Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtCurrencyCode
            // 
            this.txtCurrencyCode.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCurrencyCode.AddEndOfList = false;
            this.txtCurrencyCode.ColumnIndex = 0;
            this.txtCurrencyCode.ColumnName = null;
            this.txtCurrencyCode.ControlInGrid = false;
            this.txtCurrencyCode.DoNotClearListViewItems = false;
            this.txtCurrencyCode.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtCurrencyCode.HideSelection = true;
            this.txtCurrencyCode.IsAllowNegativeValue = false;
            this.txtCurrencyCode.IsBooleanValue = false;
            this.txtCurrencyCode.IsDate = false;
            this.txtCurrencyCode.IsDeal = false;
            this.txtCurrencyCode.IsDrCr = false;
            this.txtCurrencyCode.IsEmailField = false;
            this.txtCurrencyCode.IsExpDate = false;
            this.txtCurrencyCode.IsFirstObject = false;
            this.txtCurrencyCode.IsNotValidateFinancialYear = false;
            this.txtCurrencyCode.IsNumericOnlyField = false;
            this.txtCurrencyCode.IsSpecialCharsNotAllowed = false;
            this.txtCurrencyCode.IsURLField = false;
            this.txtCurrencyCode.IsValidControl = false;
            this.txtCurrencyCode.KeepListVisible = false;
            this.txtCurrencyCode.Label = "Short Code";
            this.txtCurrencyCode.ListDataHeaders = null;
            this.txtCurrencyCode.ListDataIdField = null;
            this.txtCurrencyCode.ListDataRows = null;
            this.txtCurrencyCode.ListviewControl = null;
            this.txtCurrencyCode.ListviewControlHeight = 0;
            this.txtCurrencyCode.ListviewControlWidth = 0;
            this.txtCurrencyCode.ListviewOnFocus = false;
            this.txtCurrencyCode.Location = new System.Drawing.Point(19, 74);
            this.txtCurrencyCode.MaxLength = 10;
            this.txtCurrencyCode.Name = "txtCurrencyCode";
            this.txtCurrencyCode.NextFocusControl = null;
            this.txtCurrencyCode.NoProperCasing = false;
            this.txtCurrencyCode.ParentGrid = null;
            this.txtCurrencyCode.PasswordChar = '\0';
            this.txtCurrencyCode.PutCursorToEndOnfocus = false;
            this.txtCurrencyCode.ReadOnly = false;
            this.txtCurrencyCode.ReplacementValueOfSpaceKey = null;
            this.txtCurrencyCode.RequiredField = true;
            this.txtCurrencyCode.SearchByCode = false;
            this.txtCurrencyCode.SearchCode = null;
            this.txtCurrencyCode.SelectedId = null;
            this.txtCurrencyCode.SelectionLength = 0;
            this.txtCurrencyCode.SelectionStart = 0;
            this.txtCurrencyCode.ShowLabel = true;
            this.txtCurrencyCode.ShowListviewActualSize = false;
            this.txtCurrencyCode.Size = new System.Drawing.Size(449, 18);
            this.txtCurrencyCode.StopEnterKey = false;
            this.txtCurrencyCode.SupressValidation = false;
            this.txtCurrencyCode.TabIndex = 1;
            this.txtCurrencyCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCurrencyCode.TextBoxBoolean = false;
            this.txtCurrencyCode.TextBoxDate = null;
            this.txtCurrencyCode.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCurrencyCode.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtCurrencyCode.TextBoxExpDateFormat = null;
            this.txtCurrencyCode.ToolTipOnFocus = null;
            this.txtCurrencyCode.ValidValue = null;
            this.txtCurrencyCode.WordWrap = true;
            // 
            // txtSubCurrencyName
            // 
            this.txtSubCurrencyName.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSubCurrencyName.AddEndOfList = false;
            this.txtSubCurrencyName.ColumnIndex = 0;
            this.txtSubCurrencyName.ColumnName = null;
            this.txtSubCurrencyName.ControlInGrid = false;
            this.txtSubCurrencyName.DoNotClearListViewItems = false;
            this.txtSubCurrencyName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtSubCurrencyName.HideSelection = true;
            this.txtSubCurrencyName.IsAllowNegativeValue = false;
            this.txtSubCurrencyName.IsBooleanValue = false;
            this.txtSubCurrencyName.IsDate = false;
            this.txtSubCurrencyName.IsDeal = false;
            this.txtSubCurrencyName.IsDrCr = false;
            this.txtSubCurrencyName.IsEmailField = false;
            this.txtSubCurrencyName.IsExpDate = false;
            this.txtSubCurrencyName.IsFirstObject = false;
            this.txtSubCurrencyName.IsNotValidateFinancialYear = false;
            this.txtSubCurrencyName.IsNumericOnlyField = false;
            this.txtSubCurrencyName.IsSpecialCharsNotAllowed = false;
            this.txtSubCurrencyName.IsURLField = false;
            this.txtSubCurrencyName.IsValidControl = false;
            this.txtSubCurrencyName.KeepListVisible = false;
            this.txtSubCurrencyName.Label = "Sub Currency";
            this.txtSubCurrencyName.ListDataHeaders = null;
            this.txtSubCurrencyName.ListDataIdField = null;
            this.txtSubCurrencyName.ListDataRows = null;
            this.txtSubCurrencyName.ListviewControl = null;
            this.txtSubCurrencyName.ListviewControlHeight = 0;
            this.txtSubCurrencyName.ListviewControlWidth = 0;
            this.txtSubCurrencyName.ListviewOnFocus = false;
            this.txtSubCurrencyName.Location = new System.Drawing.Point(19, 116);
            this.txtSubCurrencyName.MaxLength = 50;
            this.txtSubCurrencyName.Name = "txtSubCurrencyName";
            this.txtSubCurrencyName.NextFocusControl = null;
            this.txtSubCurrencyName.NoProperCasing = false;
            this.txtSubCurrencyName.ParentGrid = null;
            this.txtSubCurrencyName.PasswordChar = '\0';
            this.txtSubCurrencyName.PutCursorToEndOnfocus = false;
            this.txtSubCurrencyName.ReadOnly = false;
            this.txtSubCurrencyName.ReplacementValueOfSpaceKey = null;
            this.txtSubCurrencyName.RequiredField = true;
            this.txtSubCurrencyName.SearchByCode = false;
            this.txtSubCurrencyName.SearchCode = null;
            this.txtSubCurrencyName.SelectedId = null;
            this.txtSubCurrencyName.SelectionLength = 0;
            this.txtSubCurrencyName.SelectionStart = 0;
            this.txtSubCurrencyName.ShowLabel = true;
            this.txtSubCurrencyName.ShowListviewActualSize = false;
            this.txtSubCurrencyName.Size = new System.Drawing.Size(449, 18);
            this.txtSubCurrencyName.StopEnterKey = false;
            this.txtSubCurrencyName.SupressValidation = false;
            this.txtSubCurrencyName.TabIndex = 2;
            this.txtSubCurrencyName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSubCurrencyName.TextBoxBoolean = false;
            this.txtSubCurrencyName.TextBoxDate = null;
            this.txtSubCurrencyName.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSubCurrencyName.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtSubCurrencyName.TextBoxExpDateFormat = null;
            this.txtSubCurrencyName.ToolTipOnFocus = null;
            this.txtSubCurrencyName.ValidValue = null;
            this.txtSubCurrencyName.WordWrap = true;
            // 
            // txtCurrencyName
            // 
            this.txtCurrencyName.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCurrencyName.AddEndOfList = false;
            this.txtCurrencyName.ColumnIndex = 0;
            this.txtCurrencyName.ColumnName = null;
            this.txtCurrencyName.ControlInGrid = false;
            this.txtCurrencyName.DoNotClearListViewItems = false;
            this.txtCurrencyName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtCurrencyName.HideSelection = true;
            this.txtCurrencyName.IsAllowNegativeValue = false;
            this.txtCurrencyName.IsBooleanValue = false;
            this.txtCurrencyName.IsDate = false;
            this.txtCurrencyName.IsDeal = false;
            this.txtCurrencyName.IsDrCr = false;
            this.txtCurrencyName.IsEmailField = false;
            this.txtCurrencyName.IsExpDate = false;
            this.txtCurrencyName.IsFirstObject = false;
            this.txtCurrencyName.IsNotValidateFinancialYear = false;
            this.txtCurrencyName.IsNumericOnlyField = false;
            this.txtCurrencyName.IsSpecialCharsNotAllowed = false;
            this.txtCurrencyName.IsURLField = false;
            this.txtCurrencyName.IsValidControl = false;
            this.txtCurrencyName.KeepListVisible = false;
            this.txtCurrencyName.Label = "Currency Name";
            this.txtCurrencyName.ListDataHeaders = null;
            this.txtCurrencyName.ListDataIdField = null;
            this.txtCurrencyName.ListDataRows = null;
            this.txtCurrencyName.ListviewControl = null;
            this.txtCurrencyName.ListviewControlHeight = 0;
            this.txtCurrencyName.ListviewControlWidth = 0;
            this.txtCurrencyName.ListviewOnFocus = false;
            this.txtCurrencyName.Location = new System.Drawing.Point(19, 42);
            this.txtCurrencyName.MaxLength = 50;
            this.txtCurrencyName.Name = "txtCurrencyName";
            this.txtCurrencyName.NextFocusControl = null;
            this.txtCurrencyName.NoProperCasing = false;
            this.txtCurrencyName.ParentGrid = null;
            this.txtCurrencyName.PasswordChar = '\0';
            this.txtCurrencyName.PutCursorToEndOnfocus = false;
            this.txtCurrencyName.ReadOnly = false;
            this.txtCurrencyName.ReplacementValueOfSpaceKey = null;
            this.txtCurrencyName.RequiredField = true;
            this.txtCurrencyName.SearchByCode = false;
            this.txtCurrencyName.SearchCode = null;
            this.txtCurrencyName.SelectedId = null;
            this.txtCurrencyName.SelectionLength = 0;
            this.txtCurrencyName.SelectionStart = 0;
            this.txtCurrencyName.ShowLabel = true;
            this.txtCurrencyName.ShowListviewActualSize = false;
            this.txtCurrencyName.Size = new System.Drawing.Size(449, 18);
            this.txtCurrencyName.StopEnterKey = false;
            this.txtCurrencyName.SupressValidation = false;
            this.txtCurrencyName.TabIndex = 0;
            this.txtCurrencyName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCurrencyName.TextBoxBoolean = false;
            this.txtCurrencyName.TextBoxDate = null;
            this.txtCurrencyName.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCurrencyName.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtCurrencyName.TextBoxExpDateFormat = null;
            this.txtCurrencyName.ToolTipOnFocus = null;
            this.txtCurrencyName.ValidValue = null;
            this.txtCurrencyName.WordWrap = true;
            // 
            // ctlCurrencyMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "ctlCurrencyMaster";
            this.Size = new System.Drawing.Size(928, 392);
            this.Load += new System.EventHandler(this.ctlCurrencyMaster_Load);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.normalPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.ctlGistTextBox txtCurrencyName;
        private RenneLia.CustomControls.ctlGistTextBox txtSubCurrencyName;
        private RenneLia.CustomControls.ctlGistTextBox txtCurrencyCode;
        private RenneLia.CustomControls.NormalPanel normalPanel1;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
