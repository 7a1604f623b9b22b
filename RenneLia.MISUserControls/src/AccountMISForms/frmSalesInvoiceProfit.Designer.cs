namespace RenneLia.MISUserControls.AccountMISForms
{
    partial class frmSalesInvoiceProfit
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
            this.btnOK = new RenneLia.CustomControls.NormalButton();
            this.txtTillDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtStartDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlLeft.SuspendLayout();
            this.pnlListMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Location = new System.Drawing.Point(0, 462);
            this.pnlFooter.Size = new System.Drawing.Size(1182, 30);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.txtStartDate);
            this.pnlLeft.Controls.Add(this.btnOK);
            this.pnlLeft.Controls.Add(this.txtTillDate);
            this.pnlLeft.Location = new System.Drawing.Point(888, 0);
            this.pnlLeft.Size = new System.Drawing.Size(294, 441);
            this.pnlLeft.TabIndex = 0;
            this.pnlLeft.Controls.SetChildIndex(this.boldLabel1, 0);
            this.pnlLeft.Controls.SetChildIndex(this.txtTillDate, 0);
            this.pnlLeft.Controls.SetChildIndex(this.btnOK, 0);
            this.pnlLeft.Controls.SetChildIndex(this.txtStartDate, 0);
            // 
            // pnlListMain
            // 
            this.pnlListMain.Size = new System.Drawing.Size(888, 441);
            // 
            // pnlChart
            // 
            this.pnlChart.Location = new System.Drawing.Point(0, 242);
            this.pnlChart.Size = new System.Drawing.Size(888, 199);
            // 
            // boldLabel1
            // 
            this.boldLabel1.Size = new System.Drawing.Size(292, 22);
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(184, 188);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 32);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtTillDate
            // 
            this.txtTillDate.AddEndOfList = false;
            this.txtTillDate.ColumnIndex = 0;
            this.txtTillDate.ColumnName = null;
            this.txtTillDate.ControlInGrid = false;
            this.txtTillDate.DoNotClearListViewItems = false;
            this.txtTillDate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtTillDate.HideSelection = true;
            this.txtTillDate.IsAllowNegativeValue = false;
            this.txtTillDate.IsBooleanValue = false;
            this.txtTillDate.IsDate = true;
            this.txtTillDate.IsDeal = false;
            this.txtTillDate.IsDrCr = false;
            this.txtTillDate.IsEmailField = false;
            this.txtTillDate.IsExpDate = false;
            this.txtTillDate.IsFirstObject = false;
            this.txtTillDate.IsNotValidateFinancialYear = false;
            this.txtTillDate.IsNumericOnlyField = false;
            this.txtTillDate.IsSpecialCharsNotAllowed = false;
            this.txtTillDate.IsURLField = false;
            this.txtTillDate.IsValidControl = false;
            this.txtTillDate.KeepListVisible = false;
            this.txtTillDate.Label = "Till Date";
            this.txtTillDate.ListDataHeaders = null;
            this.txtTillDate.ListDataIdField = null;
            this.txtTillDate.ListDataRows = null;
            this.txtTillDate.ListviewControl = null;
            this.txtTillDate.ListviewControlHeight = 0;
            this.txtTillDate.ListviewControlWidth = 0;
            this.txtTillDate.ListviewOnFocus = false;
            this.txtTillDate.Location = new System.Drawing.Point(-1, 124);
            this.txtTillDate.MaxLength = 32767;
            this.txtTillDate.Name = "txtTillDate";
            this.txtTillDate.NextFocusControl = null;
            this.txtTillDate.NoProperCasing = false;
            this.txtTillDate.ParentGrid = null;
            this.txtTillDate.PasswordChar = '\0';
            this.txtTillDate.PutCursorToEndOnfocus = false;
            this.txtTillDate.ReadOnly = false;
            this.txtTillDate.ReplacementValueOfSpaceKey = null;
            this.txtTillDate.RequiredField = true;
            this.txtTillDate.SearchByCode = false;
            this.txtTillDate.SearchCode = null;
            this.txtTillDate.SelectedId = null;
            this.txtTillDate.SelectionLength = 0;
            this.txtTillDate.SelectionStart = 0;
            this.txtTillDate.ShowLabel = true;
            this.txtTillDate.ShowListviewActualSize = false;
            this.txtTillDate.Size = new System.Drawing.Size(294, 18);
            this.txtTillDate.StopEnterKey = false;
            this.txtTillDate.SupressValidation = false;
            this.txtTillDate.TabIndex = 2;
            this.txtTillDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTillDate.TextBoxBoolean = false;
            this.txtTillDate.TextBoxDate = null;
            this.txtTillDate.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTillDate.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtTillDate.TextBoxExpDateFormat = null;
            this.txtTillDate.ToolTipOnFocus = null;
            this.txtTillDate.ValidValue = null;
            this.txtTillDate.WordWrap = true;
            // 
            // txtStartDate
            // 
            this.txtStartDate.AddEndOfList = false;
            this.txtStartDate.ColumnIndex = 0;
            this.txtStartDate.ColumnName = null;
            this.txtStartDate.ControlInGrid = false;
            this.txtStartDate.DoNotClearListViewItems = false;
            this.txtStartDate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtStartDate.HideSelection = true;
            this.txtStartDate.IsAllowNegativeValue = false;
            this.txtStartDate.IsBooleanValue = false;
            this.txtStartDate.IsDate = true;
            this.txtStartDate.IsDeal = false;
            this.txtStartDate.IsDrCr = false;
            this.txtStartDate.IsEmailField = false;
            this.txtStartDate.IsExpDate = false;
            this.txtStartDate.IsFirstObject = false;
            this.txtStartDate.IsNotValidateFinancialYear = false;
            this.txtStartDate.IsNumericOnlyField = false;
            this.txtStartDate.IsSpecialCharsNotAllowed = false;
            this.txtStartDate.IsURLField = false;
            this.txtStartDate.IsValidControl = false;
            this.txtStartDate.KeepListVisible = false;
            this.txtStartDate.Label = "From Date";
            this.txtStartDate.ListDataHeaders = null;
            this.txtStartDate.ListDataIdField = null;
            this.txtStartDate.ListDataRows = null;
            this.txtStartDate.ListviewControl = null;
            this.txtStartDate.ListviewControlHeight = 0;
            this.txtStartDate.ListviewControlWidth = 0;
            this.txtStartDate.ListviewOnFocus = false;
            this.txtStartDate.Location = new System.Drawing.Point(0, 90);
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
            this.txtStartDate.Size = new System.Drawing.Size(294, 18);
            this.txtStartDate.StopEnterKey = false;
            this.txtStartDate.SupressValidation = false;
            this.txtStartDate.TabIndex = 1;
            this.txtStartDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtStartDate.TextBoxBoolean = false;
            this.txtStartDate.TextBoxDate = null;
            this.txtStartDate.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtStartDate.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtStartDate.TextBoxExpDateFormat = null;
            this.txtStartDate.ToolTipOnFocus = null;
            this.txtStartDate.ValidValue = null;
            this.txtStartDate.WordWrap = true;
            // 
            // frmSalesInvoiceProfit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1182, 492);
            this.IsBusyToLoadCompany = false;
            this.Name = "frmSalesInvoiceProfit";
            this.Text = "Sales Invoice Profit Report";
            this.pnlLeft.ResumeLayout(false);
            this.pnlListMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.ctlGistTextBox txtStartDate;
        private RenneLia.CustomControls.NormalButton btnOK;
        private RenneLia.CustomControls.ctlGistTextBox txtTillDate;
    }
}
