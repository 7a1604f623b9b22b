namespace RenneLia.CommonUserControls
{
    partial class ctlStateMaster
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlStateMaster));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.txtStateName = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtCountryName = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtStateCode = new RenneLia.CustomControls.ctlGistTextBox();
            this.normalPanel1 = new RenneLia.CustomControls.NormalPanel();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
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
            this.pnlMain.Controls.Add(this.txtStateCode);
            this.pnlMain.Controls.Add(this.txtCountryName);
            this.pnlMain.Controls.Add(this.txtStateName);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(928, 392);
            this.pnlMain.TabIndex = 0;
            // 
            // txtStateName
            // 
            this.txtStateName.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtStateName.AddEndOfList = false;
            this.txtStateName.ColumnIndex = 0;
            this.txtStateName.ColumnName = null;
            this.txtStateName.ControlInGrid = false;
            this.txtStateName.DoNotClearListViewItems = false;
            this.txtStateName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtStateName.HideSelection = true;
            this.txtStateName.IsAllowNegativeValue = false;
            this.txtStateName.IsBooleanValue = false;
            this.txtStateName.IsDate = false;
            this.txtStateName.IsDeal = false;
            this.txtStateName.IsDrCr = false;
            this.txtStateName.IsEmailField = false;
            this.txtStateName.IsExpDate = false;
            this.txtStateName.IsFirstObject = false;
            this.txtStateName.IsNotValidateFinancialYear = false;
            this.txtStateName.IsNumericOnlyField = false;
            this.txtStateName.IsSpecialCharsNotAllowed = false;
            this.txtStateName.IsURLField = false;
            this.txtStateName.IsValidControl = false;
            this.txtStateName.KeepListVisible = false;
            this.txtStateName.Label = "State Name";
            this.txtStateName.ListDataHeaders = null;
            this.txtStateName.ListDataIdField = null;
            this.txtStateName.ListDataRows = null;
            this.txtStateName.ListviewControl = null;
            this.txtStateName.ListviewControlHeight = 0;
            this.txtStateName.ListviewControlWidth = 0;
            this.txtStateName.ListviewOnFocus = false;
            this.txtStateName.Location = new System.Drawing.Point(19, 42);
            this.txtStateName.MaxLength = 50;
            this.txtStateName.Name = "txtStateName";
            this.txtStateName.NextFocusControl = null;
            this.txtStateName.NoProperCasing = false;
            this.txtStateName.ParentGrid = null;
            this.txtStateName.PasswordChar = '\0';
            this.txtStateName.PutCursorToEndOnfocus = false;
            this.txtStateName.ReadOnly = false;
            this.txtStateName.ReplacementValueOfSpaceKey = null;
            this.txtStateName.RequiredField = true;
            this.txtStateName.SearchByCode = false;
            this.txtStateName.SearchCode = null;
            this.txtStateName.SelectedId = null;
            this.txtStateName.SelectionLength = 0;
            this.txtStateName.SelectionStart = 0;
            this.txtStateName.ShowLabel = true;
            this.txtStateName.ShowListviewActualSize = false;
            this.txtStateName.Size = new System.Drawing.Size(449, 18);
            this.txtStateName.StopEnterKey = false;
            this.txtStateName.SupressValidation = false;
            this.txtStateName.TabIndex = 0;
            this.txtStateName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtStateName.TextBoxBoolean = false;
            this.txtStateName.TextBoxDate = null;
            this.txtStateName.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtStateName.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.DR;
            this.txtStateName.TextBoxExpDateFormat = null;
            this.txtStateName.ToolTipOnFocus = null;
            this.txtStateName.ValidValue = null;
            this.txtStateName.WordWrap = true;
            // 
            // txtCountryName
            // 
            this.txtCountryName.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCountryName.AddEndOfList = false;
            this.txtCountryName.ColumnIndex = 0;
            this.txtCountryName.ColumnName = null;
            this.txtCountryName.ControlInGrid = false;
            this.txtCountryName.DoNotClearListViewItems = false;
            this.txtCountryName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtCountryName.HideSelection = true;
            this.txtCountryName.IsAllowNegativeValue = false;
            this.txtCountryName.IsBooleanValue = false;
            this.txtCountryName.IsDate = false;
            this.txtCountryName.IsDeal = false;
            this.txtCountryName.IsDrCr = false;
            this.txtCountryName.IsEmailField = false;
            this.txtCountryName.IsExpDate = false;
            this.txtCountryName.IsFirstObject = false;
            this.txtCountryName.IsNotValidateFinancialYear = false;
            this.txtCountryName.IsNumericOnlyField = false;
            this.txtCountryName.IsSpecialCharsNotAllowed = false;
            this.txtCountryName.IsURLField = false;
            this.txtCountryName.IsValidControl = false;
            this.txtCountryName.KeepListVisible = false;
            this.txtCountryName.Label = "Country Name";
            this.txtCountryName.ListDataHeaders = null;
            this.txtCountryName.ListDataIdField = null;
            this.txtCountryName.ListDataRows = null;
            this.txtCountryName.ListviewControl = null;
            this.txtCountryName.ListviewControlHeight = 0;
            this.txtCountryName.ListviewControlWidth = 0;
            this.txtCountryName.ListviewOnFocus = false;
            this.txtCountryName.Location = new System.Drawing.Point(19, 116);
            this.txtCountryName.MaxLength = 50;
            this.txtCountryName.Name = "txtCountryName";
            this.txtCountryName.NextFocusControl = null;
            this.txtCountryName.NoProperCasing = false;
            this.txtCountryName.ParentGrid = null;
            this.txtCountryName.PasswordChar = '\0';
            this.txtCountryName.PutCursorToEndOnfocus = false;
            this.txtCountryName.ReadOnly = false;
            this.txtCountryName.ReplacementValueOfSpaceKey = null;
            this.txtCountryName.RequiredField = true;
            this.txtCountryName.SearchByCode = false;
            this.txtCountryName.SearchCode = null;
            this.txtCountryName.SelectedId = null;
            this.txtCountryName.SelectionLength = 0;
            this.txtCountryName.SelectionStart = 0;
            this.txtCountryName.ShowLabel = true;
            this.txtCountryName.ShowListviewActualSize = false;
            this.txtCountryName.Size = new System.Drawing.Size(449, 18);
            this.txtCountryName.StopEnterKey = false;
            this.txtCountryName.SupressValidation = false;
            this.txtCountryName.TabIndex = 2;
            this.txtCountryName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCountryName.TextBoxBoolean = false;
            this.txtCountryName.TextBoxDate = null;
            this.txtCountryName.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCountryName.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.DR;
            this.txtCountryName.TextBoxExpDateFormat = null;
            this.txtCountryName.ToolTipOnFocus = null;
            this.txtCountryName.ValidValue = null;
            this.txtCountryName.WordWrap = true;
            // 
            // txtStateCode
            // 
            this.txtStateCode.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtStateCode.AddEndOfList = false;
            this.txtStateCode.ColumnIndex = 0;
            this.txtStateCode.ColumnName = null;
            this.txtStateCode.ControlInGrid = false;
            this.txtStateCode.DoNotClearListViewItems = false;
            this.txtStateCode.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.NONE;
            this.txtStateCode.HideSelection = true;
            this.txtStateCode.IsAllowNegativeValue = false;
            this.txtStateCode.IsBooleanValue = false;
            this.txtStateCode.IsDate = false;
            this.txtStateCode.IsDeal = false;
            this.txtStateCode.IsDrCr = false;
            this.txtStateCode.IsEmailField = false;
            this.txtStateCode.IsExpDate = false;
            this.txtStateCode.IsFirstObject = false;
            this.txtStateCode.IsNotValidateFinancialYear = false;
            this.txtStateCode.IsNumericOnlyField = false;
            this.txtStateCode.IsSpecialCharsNotAllowed = false;
            this.txtStateCode.IsURLField = false;
            this.txtStateCode.IsValidControl = false;
            this.txtStateCode.KeepListVisible = false;
            this.txtStateCode.Label = "State Code";
            this.txtStateCode.ListDataHeaders = null;
            this.txtStateCode.ListDataIdField = null;
            this.txtStateCode.ListDataRows = null;
            this.txtStateCode.ListviewControl = null;
            this.txtStateCode.ListviewControlHeight = 0;
            this.txtStateCode.ListviewControlWidth = 0;
            this.txtStateCode.ListviewOnFocus = false;
            this.txtStateCode.Location = new System.Drawing.Point(19, 74);
            this.txtStateCode.MaxLength = 10;
            this.txtStateCode.Name = "txtStateCode";
            this.txtStateCode.NextFocusControl = null;
            this.txtStateCode.NoProperCasing = false;
            this.txtStateCode.ParentGrid = null;
            this.txtStateCode.PasswordChar = '\0';
            this.txtStateCode.PutCursorToEndOnfocus = false;
            this.txtStateCode.ReadOnly = false;
            this.txtStateCode.ReplacementValueOfSpaceKey = null;
            this.txtStateCode.RequiredField = true;
            this.txtStateCode.SearchByCode = false;
            this.txtStateCode.SearchCode = null;
            this.txtStateCode.SelectedId = null;
            this.txtStateCode.SelectionLength = 0;
            this.txtStateCode.SelectionStart = 0;
            this.txtStateCode.ShowLabel = true;
            this.txtStateCode.ShowListviewActualSize = false;
            this.txtStateCode.Size = new System.Drawing.Size(449, 18);
            this.txtStateCode.StopEnterKey = false;
            this.txtStateCode.SupressValidation = false;
            this.txtStateCode.TabIndex = 1;
            this.txtStateCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtStateCode.TextBoxBoolean = false;
            this.txtStateCode.TextBoxDate = null;
            this.txtStateCode.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtStateCode.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.DR;
            this.txtStateCode.TextBoxExpDateFormat = null;
            this.txtStateCode.ToolTipOnFocus = null;
            this.txtStateCode.ValidValue = null;
            this.txtStateCode.WordWrap = true;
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
            // ctlStateMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "ctlStateMaster";
            this.Size = new System.Drawing.Size(928, 392);
            this.Load += new System.EventHandler(this.ctlStateMaster_Load);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.normalPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.ctlGistTextBox txtStateName;
        private RenneLia.CustomControls.ctlGistTextBox txtCountryName;
        private RenneLia.CustomControls.ctlGistTextBox txtStateCode;
        private RenneLia.CustomControls.NormalPanel normalPanel1;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
