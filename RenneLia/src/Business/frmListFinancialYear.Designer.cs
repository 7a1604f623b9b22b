namespace RenneLia.Business
{
    partial class frmListFinancialYear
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListFinancialYear));
            this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
            this.lblUnlockBookClosing = new RenneLia.CustomControls.BoldLabel();
            this.lblBusinessName = new RenneLia.CustomControls.BoldLabel();
            this.txtFinancialYear = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnSelect = new RenneLia.CustomControls.NormalButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.normalPanelFooter = new RenneLia.CustomControls.NormalPanel();
            this.customToolStrip1 = new RenneLia.CoreControls.UserControls.CustomToolStrip();
            this.tsbDeleteYear = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.normalPanel2.SuspendLayout();
            this.normalPanelFooter.SuspendLayout();
            this.customToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanel2
            // 
            this.normalPanel2.BackColor = System.Drawing.SystemColors.Control;
            this.normalPanel2.Controls.Add(this.lblUnlockBookClosing);
            this.normalPanel2.Controls.Add(this.lblBusinessName);
            this.normalPanel2.Controls.Add(this.txtFinancialYear);
            this.normalPanel2.Controls.Add(this.btnClose);
            this.normalPanel2.Controls.Add(this.btnSelect);
            this.normalPanel2.Location = new System.Drawing.Point(4, 198);
            this.normalPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new System.Drawing.Size(957, 403);
            this.normalPanel2.TabIndex = 0;
            // 
            // lblUnlockBookClosing
            // 
            this.lblUnlockBookClosing.AutoSize = true;
            this.lblUnlockBookClosing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblUnlockBookClosing.Location = new System.Drawing.Point(87, 283);
            this.lblUnlockBookClosing.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUnlockBookClosing.Name = "lblUnlockBookClosing";
            this.lblUnlockBookClosing.Size = new System.Drawing.Size(98, 22);
            this.lblUnlockBookClosing.TabIndex = 4;
            this.lblUnlockBookClosing.Text = "Unlock Year";
            this.lblUnlockBookClosing.Click += new System.EventHandler(this.lblUnlockBookClosing_Click);
            // 
            // lblBusinessName
            // 
            this.lblBusinessName.AutoSize = true;
            this.lblBusinessName.Location = new System.Drawing.Point(268, 26);
            this.lblBusinessName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBusinessName.Name = "lblBusinessName";
            this.lblBusinessName.Size = new System.Drawing.Size(81, 20);
            this.lblBusinessName.TabIndex = 3;
            this.lblBusinessName.Text = "..................";
            // 
            // txtFinancialYear
            // 
            this.txtFinancialYear.ActualValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtFinancialYear.AddEndOfList = false;
            this.txtFinancialYear.ColumnIndex = 0;
            this.txtFinancialYear.ColumnName = null;
            this.txtFinancialYear.ControlInGrid = false;
            this.txtFinancialYear.DoNotClearListViewItems = false;
            this.txtFinancialYear.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.LIST_SEARCH;
            this.txtFinancialYear.HideSelection = true;
            this.txtFinancialYear.IsAllowNegativeValue = false;
            this.txtFinancialYear.IsBooleanValue = false;
            this.txtFinancialYear.IsDate = false;
            this.txtFinancialYear.IsDeal = false;
            this.txtFinancialYear.IsDrCr = false;
            this.txtFinancialYear.IsEmailField = false;
            this.txtFinancialYear.IsExpDate = false;
            this.txtFinancialYear.IsFirstObject = false;
            this.txtFinancialYear.IsNotValidateFinancialYear = false;
            this.txtFinancialYear.IsNumericOnlyField = false;
            this.txtFinancialYear.IsSpecialCharsNotAllowed = false;
            this.txtFinancialYear.IsURLField = false;
            this.txtFinancialYear.IsValidControl = false;
            this.txtFinancialYear.KeepListVisible = false;
            this.txtFinancialYear.Label = "Select Year";
            this.txtFinancialYear.ListDataHeaders = null;
            this.txtFinancialYear.ListDataIdField = "YearId";
            this.txtFinancialYear.ListDataRows = null;
            this.txtFinancialYear.ListviewControl = null;
            this.txtFinancialYear.ListviewControlHeight = 0;
            this.txtFinancialYear.ListviewControlWidth = 0;
            this.txtFinancialYear.ListviewOnFocus = true;
            this.txtFinancialYear.Location = new System.Drawing.Point(14, 100);
            this.txtFinancialYear.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtFinancialYear.MaxLength = 32767;
            this.txtFinancialYear.Name = "txtFinancialYear";
            this.txtFinancialYear.NextFocusControl = this.btnSelect;
            this.txtFinancialYear.NoProperCasing = false;
            this.txtFinancialYear.ParentGrid = null;
            this.txtFinancialYear.PasswordChar = '\0';
            this.txtFinancialYear.PutCursorToEndOnfocus = false;
            this.txtFinancialYear.ReadOnly = false;
            this.txtFinancialYear.ReplacementValueOfSpaceKey = null;
            this.txtFinancialYear.RequiredField = true;
            this.txtFinancialYear.SearchByCode = false;
            this.txtFinancialYear.SearchCode = null;
            this.txtFinancialYear.SelectedId = null;
            this.txtFinancialYear.SelectionLength = 0;
            this.txtFinancialYear.SelectionStart = 0;
            this.txtFinancialYear.ShowLabel = true;
            this.txtFinancialYear.ShowListviewActualSize = false;
            this.txtFinancialYear.Size = new System.Drawing.Size(674, 46);
            this.txtFinancialYear.StopEnterKey = false;
            this.txtFinancialYear.SupressValidation = false;
            this.txtFinancialYear.TabIndex = 0;
            this.txtFinancialYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtFinancialYear.TextBoxBoolean = false;
            this.txtFinancialYear.TextBoxDate = null;
            this.txtFinancialYear.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtFinancialYear.TextBoxDrCr = Enums.AmountTypeEnum.None;
            this.txtFinancialYear.TextBoxExpDateFormat = null;
            this.txtFinancialYear.ToolTipOnFocus = null;
            this.txtFinancialYear.ValidValue = null;
            this.txtFinancialYear.WordWrap = false;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Location = new System.Drawing.Point(354, 269);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(146, 48);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "&Select";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(542, 269);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(146, 48);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.BackColor = System.Drawing.SystemColors.Window;
            this.normalPanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanelFooter.Controls.Add(this.customToolStrip1);
            this.normalPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 955);
            this.normalPanelFooter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.normalPanelFooter.Name = "normalPanelFooter";
            this.normalPanelFooter.Size = new System.Drawing.Size(1882, 51);
            this.normalPanelFooter.TabIndex = 33;
            // 
            // customToolStrip1
            // 
            this.customToolStrip1.BackColor = System.Drawing.SystemColors.Info;
            this.customToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.customToolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.customToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbDeleteYear});
            this.customToolStrip1.Location = new System.Drawing.Point(9, 5);
            this.customToolStrip1.Name = "customToolStrip1";
            this.customToolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.customToolStrip1.Size = new System.Drawing.Size(211, 34);
            this.customToolStrip1.TabIndex = 41;
            this.customToolStrip1.Text = "customToolStrip1";
            // 
            // tsbDeleteYear
            // 
            this.tsbDeleteYear.AutoToolTip = false;
            this.tsbDeleteYear.BackColor = System.Drawing.SystemColors.Info;
            this.tsbDeleteYear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDeleteYear.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsbDeleteYear.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteYear.Image")));
            this.tsbDeleteYear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteYear.Name = "tsbDeleteYear";
            this.tsbDeleteYear.Size = new System.Drawing.Size(192, 29);
            this.tsbDeleteYear.Text = "Delete Financial Year";
            this.tsbDeleteYear.Click += new System.EventHandler(this.tsbDeleteYear_Click);
            // 
            // frmListFinancialYear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1882, 1006);
            this.Controls.Add(this.normalPanelFooter);
            this.Controls.Add(this.normalPanel2);
            this.IsBusyToLoadCompany = false;
            this.Margin = new System.Windows.Forms.Padding(12, 14, 12, 14);
            this.Name = "frmListFinancialYear";
            this.Text = "Select Financial Year";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmListFinancialYear_FormClosed);
            this.Load += new System.EventHandler(this.frmListFinancialYear_Load);
            this.Enter += new System.EventHandler(this.frmListFinancialYear_Enter);
            this.Controls.SetChildIndex(this.normalPanel2, 0);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.normalPanel2.ResumeLayout(false);
            this.normalPanel2.PerformLayout();
            this.normalPanelFooter.ResumeLayout(false);
            this.normalPanelFooter.PerformLayout();
            this.customToolStrip1.ResumeLayout(false);
            this.customToolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomControls.NormalPanel normalPanel2;
        private CustomControls.CloseButton btnClose;
        private CustomControls.NormalButton btnSelect;
        private CustomControls.ctlGistTextBox txtFinancialYear;
        private CustomControls.BoldLabel lblBusinessName;
        private CustomControls.BoldLabel lblUnlockBookClosing;
        public CustomControls.NormalPanel normalPanelFooter;
        private CoreControls.UserControls.CustomToolStrip customToolStrip1;
        private CoreControls.UserControls.CustomToolStripButton tsbDeleteYear;

    }
}
