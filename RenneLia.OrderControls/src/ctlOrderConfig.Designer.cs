using RenneLia.CustomControls;

namespace RenneLia.OrderControls
{
    partial class ctlOrderConfig
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private NormalPanel pnlMain;
        private NormalPanel pnlHeader;
        private NormalPanel pnlBody;

        private NormalButton btnShow;
        private ctlGistTextBox txtTypeEdit;

        private ctlGistTextBox txtTypeName;
        private ctlGistTextBox txtPrintLayout;
        private HintLabel hintLabel1;
        private NormalLabel normalLabel3;
        private CustomTextBox txtHeaderNote;
        private NormalLabel normalLabel2;
        private CustomTextBox txtFooterText;
        private NormalLabel normalLabel1;
        private CustomTextBox txtTerms;
        private System.Windows.Forms.CheckBox chkPrintTax;
        private System.Windows.Forms.CheckBox chkShowTerms;
        private System.Windows.Forms.CheckBox chkShowBankDetails;
        private System.Windows.Forms.CheckBox chkShowDueDate;
        private NormalPanel normalPanel1;
        private CloseButton btnClose;
        private SaveButton btnSave;
        private NormalButton btnNew;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlOrderConfig));
            this.pnlMain = new NormalPanel();
            this.pnlHeader = new NormalPanel();
            this.pnlBody = new NormalPanel();
            this.btnShow = new NormalButton();
            this.txtTypeEdit = new ctlGistTextBox();
            this.txtTypeName = new ctlGistTextBox();
            this.txtPrintLayout = new ctlGistTextBox();
            this.hintLabel1 = new HintLabel();
            this.normalLabel3 = new NormalLabel();
            this.txtHeaderNote = new CustomTextBox();
            this.normalLabel2 = new NormalLabel();
            this.txtFooterText = new CustomTextBox();
            this.normalLabel1 = new NormalLabel();
            this.txtTerms = new CustomTextBox();
            this.chkPrintTax = new System.Windows.Forms.CheckBox();
            this.chkShowTerms = new System.Windows.Forms.CheckBox();
            this.chkShowBankDetails = new System.Windows.Forms.CheckBox();
            this.chkShowDueDate = new System.Windows.Forms.CheckBox();
            this.normalPanel1 = new NormalPanel();
            this.btnClose = new CloseButton();
            this.btnSave = new SaveButton();
            this.btnNew = new NormalButton();
            this.pnlMain.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.normalPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(962, 50);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlBody);
            this.pnlMain.Controls.Add(this.pnlHeader);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1052, 588);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.SystemColors.Control;
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.btnNew);
            this.pnlHeader.Controls.Add(this.btnShow);
            this.pnlHeader.Controls.Add(this.txtTypeEdit);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1052, 65);
            this.pnlHeader.TabIndex = 1;
            // 
            // pnlBody
            // 
            this.pnlBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBody.Controls.Add(this.normalPanel1);
            this.pnlBody.Controls.Add(this.chkShowDueDate);
            this.pnlBody.Controls.Add(this.chkShowBankDetails);
            this.pnlBody.Controls.Add(this.chkShowTerms);
            this.pnlBody.Controls.Add(this.chkPrintTax);
            this.pnlBody.Controls.Add(this.normalLabel1);
            this.pnlBody.Controls.Add(this.txtTerms);
            this.pnlBody.Controls.Add(this.normalLabel3);
            this.pnlBody.Controls.Add(this.txtHeaderNote);
            this.pnlBody.Controls.Add(this.normalLabel2);
            this.pnlBody.Controls.Add(this.txtFooterText);
            this.pnlBody.Controls.Add(this.hintLabel1);
            this.pnlBody.Controls.Add(this.txtPrintLayout);
            this.pnlBody.Controls.Add(this.txtTypeName);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 65);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1052, 523);
            this.pnlBody.TabIndex = 2;
            this.pnlBody.Visible = false;
            // 
            // btnShow
            // 
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.Location = new System.Drawing.Point(568, 14);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(105, 35);
            this.btnShow.TabIndex = 2;
            this.btnShow.Text = "Edit Config";
            this.btnShow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // txtTypeEdit
            // 
            this.txtTypeEdit.AddEndOfList = false;
            this.txtTypeEdit.ColumnIndex = 0;
            this.txtTypeEdit.ColumnName = null;
            this.txtTypeEdit.ControlInGrid = false;
            this.txtTypeEdit.DoNotClearListViewItems = false;
            this.txtTypeEdit.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.General;
            this.txtTypeEdit.HideSelection = true;
            this.txtTypeEdit.IsAllowNegativeValue = false;
            this.txtTypeEdit.IsBooleanValue = false;
            this.txtTypeEdit.IsDate = false;
            this.txtTypeEdit.IsDeal = false;
            this.txtTypeEdit.IsDrCr = false;
            this.txtTypeEdit.IsEmailField = false;
            this.txtTypeEdit.IsExpDate = false;
            this.txtTypeEdit.IsFirstObject = false;
            this.txtTypeEdit.IsNotValidateFinancialYear = false;
            this.txtTypeEdit.IsNumericOnlyField = false;
            this.txtTypeEdit.IsSpecialCharsNotAllowed = false;
            this.txtTypeEdit.IsURLField = false;
            this.txtTypeEdit.IsValidControl = false;
            this.txtTypeEdit.KeepListVisible = false;
            this.txtTypeEdit.Label = "Type";
            this.txtTypeEdit.ListDataHeaders = null;
            this.txtTypeEdit.ListDataIdField = null;
            this.txtTypeEdit.ListDataRows = null;
            this.txtTypeEdit.ListviewControl = null;
            this.txtTypeEdit.ListviewControlHeight = 0;
            this.txtTypeEdit.ListviewControlWidth = 0;
            this.txtTypeEdit.ListviewOnFocus = false;
            this.txtTypeEdit.Location = new System.Drawing.Point(3, 20);
            this.txtTypeEdit.MaxLength = 50;
            this.txtTypeEdit.Name = "txtTypeEdit";
            this.txtTypeEdit.NextFocusControl = null;
            this.txtTypeEdit.NoProperCasing = false;
            this.txtTypeEdit.ParentGrid = null;
            this.txtTypeEdit.PasswordChar = '\0';
            this.txtTypeEdit.PutCursorToEndOnfocus = false;
            this.txtTypeEdit.ReadOnly = false;
            this.txtTypeEdit.ReplacementValueOfSpaceKey = null;
            this.txtTypeEdit.RequiredField = true;
            this.txtTypeEdit.SearchByCode = false;
            this.txtTypeEdit.SearchCode = null;
            this.txtTypeEdit.SelectedId = null;
            this.txtTypeEdit.SelectionLength = 0;
            this.txtTypeEdit.SelectionStart = 0;
            this.txtTypeEdit.ShowLabel = true;
            this.txtTypeEdit.ShowListviewActualSize = false;
            this.txtTypeEdit.Size = new System.Drawing.Size(521, 18);
            this.txtTypeEdit.StopEnterKey = false;
            this.txtTypeEdit.SupressValidation = false;
            this.txtTypeEdit.TabIndex = 1;
            this.txtTypeEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTypeEdit.TextBoxBoolean = false;
            this.txtTypeEdit.TextBoxDate = null;
            this.txtTypeEdit.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTypeEdit.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtTypeEdit.TextBoxExpDateFormat = null;
            this.txtTypeEdit.ToolTipOnFocus = null;
            this.txtTypeEdit.ValidValue = null;
            this.txtTypeEdit.WordWrap = true;
            // 
            // txtTypeName
            // 
            this.txtTypeName.AddEndOfList = false;
            this.txtTypeName.ColumnIndex = 0;
            this.txtTypeName.ColumnName = null;
            this.txtTypeName.ControlInGrid = false;
            this.txtTypeName.DoNotClearListViewItems = false;
            this.txtTypeName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.General;
            this.txtTypeName.HideSelection = true;
            this.txtTypeName.IsAllowNegativeValue = false;
            this.txtTypeName.IsBooleanValue = false;
            this.txtTypeName.IsDate = false;
            this.txtTypeName.IsDeal = false;
            this.txtTypeName.IsDrCr = false;
            this.txtTypeName.IsEmailField = false;
            this.txtTypeName.IsExpDate = false;
            this.txtTypeName.IsFirstObject = false;
            this.txtTypeName.IsNotValidateFinancialYear = false;
            this.txtTypeName.IsNumericOnlyField = false;
            this.txtTypeName.IsSpecialCharsNotAllowed = false;
            this.txtTypeName.IsURLField = false;
            this.txtTypeName.IsValidControl = false;
            this.txtTypeName.KeepListVisible = false;
            this.txtTypeName.Label = "Name (Type)";
            this.txtTypeName.ListDataHeaders = null;
            this.txtTypeName.ListDataIdField = null;
            this.txtTypeName.ListDataRows = null;
            this.txtTypeName.ListviewControl = null;
            this.txtTypeName.ListviewControlHeight = 0;
            this.txtTypeName.ListviewControlWidth = 0;
            this.txtTypeName.ListviewOnFocus = false;
            this.txtTypeName.Location = new System.Drawing.Point(3, 50);
            this.txtTypeName.MaxLength = 50;
            this.txtTypeName.Name = "txtTypeName";
            this.txtTypeName.NextFocusControl = null;
            this.txtTypeName.NoProperCasing = false;
            this.txtTypeName.ParentGrid = null;
            this.txtTypeName.PasswordChar = '\0';
            this.txtTypeName.PutCursorToEndOnfocus = false;
            this.txtTypeName.ReadOnly = false;
            this.txtTypeName.ReplacementValueOfSpaceKey = null;
            this.txtTypeName.RequiredField = true;
            this.txtTypeName.SearchByCode = false;
            this.txtTypeName.SearchCode = null;
            this.txtTypeName.SelectedId = null;
            this.txtTypeName.SelectionLength = 0;
            this.txtTypeName.SelectionStart = 0;
            this.txtTypeName.ShowLabel = true;
            this.txtTypeName.ShowListviewActualSize = false;
            this.txtTypeName.Size = new System.Drawing.Size(521, 18);
            this.txtTypeName.StopEnterKey = false;
            this.txtTypeName.SupressValidation = false;
            this.txtTypeName.TabIndex = 3;
            this.txtTypeName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTypeName.TextBoxBoolean = false;
            this.txtTypeName.TextBoxDate = null;
            this.txtTypeName.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTypeName.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtTypeName.TextBoxExpDateFormat = null;
            this.txtTypeName.ToolTipOnFocus = null;
            this.txtTypeName.ValidValue = null;
            this.txtTypeName.WordWrap = true;
            // 
            // txtPrintLayout
            // 
            this.txtPrintLayout.AddEndOfList = false;
            this.txtPrintLayout.ColumnIndex = 0;
            this.txtPrintLayout.ColumnName = null;
            this.txtPrintLayout.ControlInGrid = false;
            this.txtPrintLayout.DoNotClearListViewItems = false;
            this.txtPrintLayout.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.General;
            this.txtPrintLayout.HideSelection = true;
            this.txtPrintLayout.IsAllowNegativeValue = false;
            this.txtPrintLayout.IsBooleanValue = false;
            this.txtPrintLayout.IsDate = false;
            this.txtPrintLayout.IsDeal = false;
            this.txtPrintLayout.IsDrCr = false;
            this.txtPrintLayout.IsEmailField = false;
            this.txtPrintLayout.IsExpDate = false;
            this.txtPrintLayout.IsFirstObject = false;
            this.txtPrintLayout.IsNotValidateFinancialYear = false;
            this.txtPrintLayout.IsNumericOnlyField = true;
            this.txtPrintLayout.IsSpecialCharsNotAllowed = false;
            this.txtPrintLayout.IsURLField = false;
            this.txtPrintLayout.IsValidControl = false;
            this.txtPrintLayout.KeepListVisible = false;
            this.txtPrintLayout.Label = "Print Layout";
            this.txtPrintLayout.ListDataHeaders = null;
            this.txtPrintLayout.ListDataIdField = null;
            this.txtPrintLayout.ListDataRows = null;
            this.txtPrintLayout.ListviewControl = null;
            this.txtPrintLayout.ListviewControlHeight = 0;
            this.txtPrintLayout.ListviewControlWidth = 0;
            this.txtPrintLayout.ListviewOnFocus = false;
            this.txtPrintLayout.Location = new System.Drawing.Point(3, 84);
            this.txtPrintLayout.MaxLength = 14;
            this.txtPrintLayout.Name = "txtPrintLayout";
            this.txtPrintLayout.NextFocusControl = null;
            this.txtPrintLayout.NoProperCasing = false;
            this.txtPrintLayout.ParentGrid = null;
            this.txtPrintLayout.PasswordChar = '\0';
            this.txtPrintLayout.PutCursorToEndOnfocus = false;
            this.txtPrintLayout.ReadOnly = false;
            this.txtPrintLayout.ReplacementValueOfSpaceKey = null;
            this.txtPrintLayout.RequiredField = true;
            this.txtPrintLayout.SearchByCode = false;
            this.txtPrintLayout.SearchCode = null;
            this.txtPrintLayout.SelectedId = null;
            this.txtPrintLayout.SelectionLength = 0;
            this.txtPrintLayout.SelectionStart = 0;
            this.txtPrintLayout.ShowLabel = true;
            this.txtPrintLayout.ShowListviewActualSize = false;
            this.txtPrintLayout.Size = new System.Drawing.Size(340, 18);
            this.txtPrintLayout.StopEnterKey = false;
            this.txtPrintLayout.SupressValidation = false;
            this.txtPrintLayout.TabIndex = 4;
            this.txtPrintLayout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrintLayout.TextBoxBoolean = false;
            this.txtPrintLayout.TextBoxDate = null;
            this.txtPrintLayout.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrintLayout.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtPrintLayout.TextBoxExpDateFormat = null;
            this.txtPrintLayout.ToolTipOnFocus = null;
            this.txtPrintLayout.ValidValue = null;
            this.txtPrintLayout.WordWrap = true;
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new System.Drawing.Point(565, 87);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(227, 13);
            this.hintLabel1.TabIndex = 34;
            this.hintLabel1.Text = "1 = Default A4, 2= Two in One, 3= Four in One";
            // 
            // normalLabel3
            // 
            this.normalLabel3.AutoSize = true;
            this.normalLabel3.Location = new System.Drawing.Point(2, 277);
            this.normalLabel3.Name = "normalLabel3";
            this.normalLabel3.Size = new System.Drawing.Size(130, 13);
            this.normalLabel3.TabIndex = 37;
            this.normalLabel3.Text = "Header Note (Max 2 lines)";
            // 
            // txtHeaderNote
            // 
            this.txtHeaderNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHeaderNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHeaderNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHeaderNote.Location = new System.Drawing.Point(181, 274);
            this.txtHeaderNote.MaxLength = 500;
            this.txtHeaderNote.Multiline = true;
            this.txtHeaderNote.Name = "txtHeaderNote";
            this.txtHeaderNote.Size = new System.Drawing.Size(611, 75);
            this.txtHeaderNote.TabIndex = 10;
            // 
            // normalLabel2
            // 
            this.normalLabel2.AutoSize = true;
            this.normalLabel2.Location = new System.Drawing.Point(2, 368);
            this.normalLabel2.Name = "normalLabel2";
            this.normalLabel2.Size = new System.Drawing.Size(125, 13);
            this.normalLabel2.TabIndex = 36;
            this.normalLabel2.Text = "Footer Note (Max 5 lines)";
            // 
            // txtFooterText
            // 
            this.txtFooterText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFooterText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFooterText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFooterText.Location = new System.Drawing.Point(181, 362);
            this.txtFooterText.MaxLength = 500;
            this.txtFooterText.Multiline = true;
            this.txtFooterText.Name = "txtFooterText";
            this.txtFooterText.Size = new System.Drawing.Size(611, 76);
            this.txtFooterText.TabIndex = 11;
            // 
            // normalLabel1
            // 
            this.normalLabel1.AutoSize = true;
            this.normalLabel1.Location = new System.Drawing.Point(2, 192);
            this.normalLabel1.Name = "normalLabel1";
            this.normalLabel1.Size = new System.Drawing.Size(135, 13);
            this.normalLabel1.TabIndex = 40;
            this.normalLabel1.Text = "Default Terms (Max 4 lines)";
            // 
            // txtTerms
            // 
            this.txtTerms.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTerms.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTerms.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTerms.Location = new System.Drawing.Point(181, 189);
            this.txtTerms.MaxLength = 500;
            this.txtTerms.Multiline = true;
            this.txtTerms.Name = "txtTerms";
            this.txtTerms.Size = new System.Drawing.Size(611, 75);
            this.txtTerms.TabIndex = 9;
            // 
            // chkPrintTax
            // 
            this.chkPrintTax.AutoSize = true;
            this.chkPrintTax.Location = new System.Drawing.Point(181, 145);
            this.chkPrintTax.Name = "chkPrintTax";
            this.chkPrintTax.Size = new System.Drawing.Size(74, 17);
            this.chkPrintTax.TabIndex = 5;
            this.chkPrintTax.Text = "Show Tax";
            this.chkPrintTax.UseVisualStyleBackColor = true;
            // 
            // chkShowTerms
            // 
            this.chkShowTerms.AutoSize = true;
            this.chkShowTerms.Location = new System.Drawing.Point(333, 145);
            this.chkShowTerms.Name = "chkShowTerms";
            this.chkShowTerms.Size = new System.Drawing.Size(85, 17);
            this.chkShowTerms.TabIndex = 6;
            this.chkShowTerms.Text = "Show Terms";
            this.chkShowTerms.UseVisualStyleBackColor = true;
            // 
            // chkShowBankDetails
            // 
            this.chkShowBankDetails.AutoSize = true;
            this.chkShowBankDetails.Location = new System.Drawing.Point(496, 145);
            this.chkShowBankDetails.Name = "chkShowBankDetails";
            this.chkShowBankDetails.Size = new System.Drawing.Size(116, 17);
            this.chkShowBankDetails.TabIndex = 7;
            this.chkShowBankDetails.Text = "Show Bank Details";
            this.chkShowBankDetails.UseVisualStyleBackColor = true;
            // 
            // chkShowDueDate
            // 
            this.chkShowDueDate.AutoSize = true;
            this.chkShowDueDate.Location = new System.Drawing.Point(688, 145);
            this.chkShowDueDate.Name = "chkShowDueDate";
            this.chkShowDueDate.Size = new System.Drawing.Size(102, 17);
            this.chkShowDueDate.TabIndex = 8;
            this.chkShowDueDate.Text = "Show Due Date";
            this.chkShowDueDate.UseVisualStyleBackColor = true;
            // 
            // normalPanel1
            // 
            this.normalPanel1.BackColor = System.Drawing.SystemColors.Window;
            this.normalPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel1.Controls.Add(this.btnClose);
            this.normalPanel1.Controls.Add(this.btnSave);
            this.normalPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel1.Location = new System.Drawing.Point(0, 471);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new System.Drawing.Size(1050, 50);
            this.normalPanel1.TabIndex = 41;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(539, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 25;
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
            this.btnSave.Location = new System.Drawing.Point(414, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 24;
            this.btnSave.Text = "&Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNew
            // 
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Location = new System.Drawing.Point(688, 14);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(105, 35);
            this.btnNew.TabIndex = 3;
            this.btnNew.Text = "New Config";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // ctlOrderConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "ctlOrderConfig";
            this.Size = new System.Drawing.Size(1052, 588);
            this.Load += new System.EventHandler(this.ctlOrderConfig_Load);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.normalPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
