namespace RenneLia.ReportForms.ProductReports
{
    partial class frmBatchProductsStock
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
            this.normalProgressBar1 = new RenneLia.CustomControls.NormalProgressBar();
            this.pnlBatchSelection = new RenneLia.CustomControls.NormalPanel();
            this.txtIncludeBatch = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnShow = new RenneLia.CustomControls.NormalButton();
            this.txtBatchNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.rbEndsWith = new System.Windows.Forms.RadioButton();
            this.rbContains = new System.Windows.Forms.RadioButton();
            this.rbBatchStartWith = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelOpeningBalance.SuspendLayout();
            this.pnlHeaderTitle.SuspendLayout();
            this.pnlBatchSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 44);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer1.Panel1MinSize = 100;
            this.splitContainer1.Panel2MinSize = 200;
            this.splitContainer1.Size = new System.Drawing.Size(1255, 569);
            this.splitContainer1.SplitterDistance = 280;
            this.splitContainer1.SplitterWidth = 5;
            // 
            // panelOpeningBalance
            // 
            this.panelOpeningBalance.Controls.Add(this.pnlBatchSelection);
            this.panelOpeningBalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelOpeningBalance.Size = new System.Drawing.Size(1253, 43);
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 613);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 41);
            // 
            // pnlHeaderTitle
            // 
            this.pnlHeaderTitle.Location = new System.Drawing.Point(0, 21);
            this.pnlHeaderTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHeaderTitle.Size = new System.Drawing.Size(1255, 23);
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(1000, 0);
            // 
            // normalProgressBar1
            // 
            this.normalProgressBar1.Location = new System.Drawing.Point(1076, 3);
            this.normalProgressBar1.Name = "normalProgressBar1";
            this.normalProgressBar1.Size = new System.Drawing.Size(172, 20);
            this.normalProgressBar1.TabIndex = 37;
            // 
            // pnlBatchSelection
            // 
            this.pnlBatchSelection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBatchSelection.Controls.Add(this.txtIncludeBatch);
            this.pnlBatchSelection.Controls.Add(this.btnShow);
            this.pnlBatchSelection.Controls.Add(this.txtBatchNumber);
            this.pnlBatchSelection.Controls.Add(this.rbEndsWith);
            this.pnlBatchSelection.Controls.Add(this.rbContains);
            this.pnlBatchSelection.Controls.Add(this.rbBatchStartWith);
            this.pnlBatchSelection.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBatchSelection.Location = new System.Drawing.Point(0, 0);
            this.pnlBatchSelection.Name = "pnlBatchSelection";
            this.pnlBatchSelection.Size = new System.Drawing.Size(1251, 40);
            this.pnlBatchSelection.TabIndex = 2;
            // 
            // txtIncludeBatch
            // 
            this.txtIncludeBatch.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtIncludeBatch.AddEndOfList = false;
            this.txtIncludeBatch.ColumnIndex = 0;
            this.txtIncludeBatch.ColumnName = null;
            this.txtIncludeBatch.ControlInGrid = false;
            this.txtIncludeBatch.DoNotClearListViewItems = false;
            this.txtIncludeBatch.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtIncludeBatch.HideSelection = true;
            this.txtIncludeBatch.IsAllowNegativeValue = false;
            this.txtIncludeBatch.IsBooleanValue = true;
            this.txtIncludeBatch.IsDate = false;
            this.txtIncludeBatch.IsDeal = false;
            this.txtIncludeBatch.IsDrCr = false;
            this.txtIncludeBatch.IsEmailField = false;
            this.txtIncludeBatch.IsExpDate = false;
            this.txtIncludeBatch.IsFirstObject = true;
            this.txtIncludeBatch.IsNotValidateFinancialYear = false;
            this.txtIncludeBatch.IsNumericOnlyField = false;
            this.txtIncludeBatch.IsSpecialCharsNotAllowed = false;
            this.txtIncludeBatch.IsURLField = false;
            this.txtIncludeBatch.IsValidControl = false;
            this.txtIncludeBatch.KeepListVisible = false;
            this.txtIncludeBatch.Label = "Include Batch (Y/N)";
            this.txtIncludeBatch.ListDataHeaders = null;
            this.txtIncludeBatch.ListDataIdField = null;
            this.txtIncludeBatch.ListDataRows = null;
            this.txtIncludeBatch.ListviewControl = null;
            this.txtIncludeBatch.ListviewControlHeight = 0;
            this.txtIncludeBatch.ListviewControlWidth = 0;
            this.txtIncludeBatch.ListviewOnFocus = false;
            this.txtIncludeBatch.Location = new System.Drawing.Point(352, 10);
            this.txtIncludeBatch.MaxLength = 50;
            this.txtIncludeBatch.Name = "txtIncludeBatch";
            this.txtIncludeBatch.NextFocusControl = null;
            this.txtIncludeBatch.NoProperCasing = false;
            this.txtIncludeBatch.ParentGrid = null;
            this.txtIncludeBatch.PasswordChar = '\0';
            this.txtIncludeBatch.PutCursorToEndOnfocus = false;
            this.txtIncludeBatch.ReadOnly = false;
            this.txtIncludeBatch.ReplacementValueOfSpaceKey = null;
            this.txtIncludeBatch.RequiredField = true;
            this.txtIncludeBatch.SearchByCode = false;
            this.txtIncludeBatch.SearchCode = null;
            this.txtIncludeBatch.SelectedId = null;
            this.txtIncludeBatch.SelectionLength = 0;
            this.txtIncludeBatch.SelectionStart = 0;
            this.txtIncludeBatch.ShowLabel = true;
            this.txtIncludeBatch.ShowListviewActualSize = false;
            this.txtIncludeBatch.Size = new System.Drawing.Size(251, 18);
            this.txtIncludeBatch.StopEnterKey = false;
            this.txtIncludeBatch.SupressValidation = false;
            this.txtIncludeBatch.TabIndex = 4;
            this.txtIncludeBatch.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtIncludeBatch.TextBoxBoolean = false;
            this.txtIncludeBatch.TextBoxDate = null;
            this.txtIncludeBatch.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtIncludeBatch.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtIncludeBatch.TextBoxExpDateFormat = null;
            this.txtIncludeBatch.ToolTipOnFocus = null;
            this.txtIncludeBatch.ValidValue = null;
            this.txtIncludeBatch.WordWrap = true;
            // 
            // btnShow
            // 
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.Location = new System.Drawing.Point(1141, 1);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(88, 35);
            this.btnShow.TabIndex = 6;
            this.btnShow.Text = "Show Stock";
            this.btnShow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // txtBatchNumber
            // 
            this.txtBatchNumber.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBatchNumber.AddEndOfList = false;
            this.txtBatchNumber.ColumnIndex = 0;
            this.txtBatchNumber.ColumnName = null;
            this.txtBatchNumber.ControlInGrid = false;
            this.txtBatchNumber.DoNotClearListViewItems = false;
            this.txtBatchNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtBatchNumber.HideSelection = true;
            this.txtBatchNumber.IsAllowNegativeValue = false;
            this.txtBatchNumber.IsBooleanValue = false;
            this.txtBatchNumber.IsDate = false;
            this.txtBatchNumber.IsDeal = false;
            this.txtBatchNumber.IsDrCr = false;
            this.txtBatchNumber.IsEmailField = false;
            this.txtBatchNumber.IsExpDate = false;
            this.txtBatchNumber.IsFirstObject = true;
            this.txtBatchNumber.IsNotValidateFinancialYear = false;
            this.txtBatchNumber.IsNumericOnlyField = false;
            this.txtBatchNumber.IsSpecialCharsNotAllowed = false;
            this.txtBatchNumber.IsURLField = false;
            this.txtBatchNumber.IsValidControl = false;
            this.txtBatchNumber.KeepListVisible = false;
            this.txtBatchNumber.Label = "Batch Number";
            this.txtBatchNumber.ListDataHeaders = null;
            this.txtBatchNumber.ListDataIdField = null;
            this.txtBatchNumber.ListDataRows = null;
            this.txtBatchNumber.ListviewControl = null;
            this.txtBatchNumber.ListviewControlHeight = 0;
            this.txtBatchNumber.ListviewControlWidth = 0;
            this.txtBatchNumber.ListviewOnFocus = false;
            this.txtBatchNumber.Location = new System.Drawing.Point(620, 10);
            this.txtBatchNumber.MaxLength = 50;
            this.txtBatchNumber.Name = "txtBatchNumber";
            this.txtBatchNumber.NextFocusControl = null;
            this.txtBatchNumber.NoProperCasing = false;
            this.txtBatchNumber.ParentGrid = null;
            this.txtBatchNumber.PasswordChar = '\0';
            this.txtBatchNumber.PutCursorToEndOnfocus = false;
            this.txtBatchNumber.ReadOnly = false;
            this.txtBatchNumber.ReplacementValueOfSpaceKey = null;
            this.txtBatchNumber.RequiredField = true;
            this.txtBatchNumber.SearchByCode = false;
            this.txtBatchNumber.SearchCode = null;
            this.txtBatchNumber.SelectedId = null;
            this.txtBatchNumber.SelectionLength = 0;
            this.txtBatchNumber.SelectionStart = 0;
            this.txtBatchNumber.ShowLabel = true;
            this.txtBatchNumber.ShowListviewActualSize = false;
            this.txtBatchNumber.Size = new System.Drawing.Size(474, 18);
            this.txtBatchNumber.StopEnterKey = false;
            this.txtBatchNumber.SupressValidation = false;
            this.txtBatchNumber.TabIndex = 5;
            this.txtBatchNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtBatchNumber.TextBoxBoolean = false;
            this.txtBatchNumber.TextBoxDate = null;
            this.txtBatchNumber.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBatchNumber.TextBoxDrCr = global::RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtBatchNumber.TextBoxExpDateFormat = null;
            this.txtBatchNumber.ToolTipOnFocus = null;
            this.txtBatchNumber.ValidValue = null;
            this.txtBatchNumber.WordWrap = true;
            // 
            // rbEndsWith
            // 
            this.rbEndsWith.AutoSize = true;
            this.rbEndsWith.Checked = true;
            this.rbEndsWith.Location = new System.Drawing.Point(234, 10);
            this.rbEndsWith.Name = "rbEndsWith";
            this.rbEndsWith.Size = new System.Drawing.Size(74, 17);
            this.rbEndsWith.TabIndex = 3;
            this.rbEndsWith.TabStop = true;
            this.rbEndsWith.Text = "Ends With";
            this.rbEndsWith.UseVisualStyleBackColor = true;
            // 
            // rbContains
            // 
            this.rbContains.AutoSize = true;
            this.rbContains.Location = new System.Drawing.Point(138, 10);
            this.rbContains.Name = "rbContains";
            this.rbContains.Size = new System.Drawing.Size(66, 17);
            this.rbContains.TabIndex = 2;
            this.rbContains.Text = "Contains";
            this.rbContains.UseVisualStyleBackColor = true;
            // 
            // rbBatchStartWith
            // 
            this.rbBatchStartWith.AutoSize = true;
            this.rbBatchStartWith.Location = new System.Drawing.Point(16, 10);
            this.rbBatchStartWith.Name = "rbBatchStartWith";
            this.rbBatchStartWith.Size = new System.Drawing.Size(77, 17);
            this.rbBatchStartWith.TabIndex = 1;
            this.rbBatchStartWith.Text = "Starts With";
            this.rbBatchStartWith.UseVisualStyleBackColor = true;
            // 
            // frmBatchProductsStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 654);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmBatchProductsStock";
            this.Text = "Batch Wise Product Total Stock";
            this.Title = "Batch Wise Product Total Stock";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProductStockSummary_FormClosed);
            this.Enter += new System.EventHandler(this.frmBatchProductsStock_Enter);
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelOpeningBalance.ResumeLayout(false);
            this.pnlHeaderTitle.ResumeLayout(false);
            this.pnlHeaderTitle.PerformLayout();
            this.pnlBatchSelection.ResumeLayout(false);
            this.pnlBatchSelection.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalProgressBar normalProgressBar1;
        private RenneLia.CustomControls.NormalPanel pnlBatchSelection;
        private RenneLia.CustomControls.ctlGistTextBox txtIncludeBatch;
        private RenneLia.CustomControls.NormalButton btnShow;
        private RenneLia.CustomControls.ctlGistTextBox txtBatchNumber;
        private System.Windows.Forms.RadioButton rbEndsWith;
        private System.Windows.Forms.RadioButton rbContains;
        private System.Windows.Forms.RadioButton rbBatchStartWith;
    }
}
