namespace RenneLia.MISUserControls.AccountMIS
{
    partial class frmDefaulterBuyerAccount
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDefaulterBuyerAccount));
            this.txtDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnOK = new RenneLia.CustomControls.NormalButton();
            this.toolStrip1 = new RenneLia.CoreControls.UserControls.CustomToolStrip();
            this.tsbBuyerCategorizationMIS = new RenneLia.CoreControls.UserControls.CustomToolStripButton();
            this.pnlFooter.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlListMain.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.toolStrip1);
            this.pnlFooter.Location = new System.Drawing.Point(0, 460);
            this.pnlFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlFooter.Size = new System.Drawing.Size(1162, 30);
            this.pnlFooter.Controls.SetChildIndex(this.toolStrip1, 0);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.btnOK);
            this.pnlLeft.Controls.Add(this.txtDate);
            this.pnlLeft.Location = new System.Drawing.Point(846, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlLeft.Size = new System.Drawing.Size(316, 431);
            this.pnlLeft.Controls.SetChildIndex(this.boldLabel1, 0);
            this.pnlLeft.Controls.SetChildIndex(this.txtDate, 0);
            this.pnlLeft.Controls.SetChildIndex(this.btnOK, 0);
            // 
            // pnlListMain
            // 
            this.pnlListMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlListMain.Size = new System.Drawing.Size(846, 431);
            // 
            // pnlChart
            // 
            this.pnlChart.Location = new System.Drawing.Point(0, 220);
            this.pnlChart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlChart.Size = new System.Drawing.Size(846, 211);
            // 
            // boldLabel1
            // 
            this.boldLabel1.Size = new System.Drawing.Size(314, 22);
            this.boldLabel1.Text = "Defaulter Accounts";
            // 
            // txtDate
            // 
            this.txtDate.AddEndOfList = false;
            this.txtDate.ColumnIndex = 0;
            this.txtDate.ColumnName = null;
            this.txtDate.ControlInGrid = false;
            this.txtDate.DoNotClearListViewItems = false;
            this.txtDate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Date;
            this.txtDate.HideSelection = true;
            this.txtDate.IsAllowNegativeValue = false;
            this.txtDate.IsBooleanValue = false;
            this.txtDate.IsDate = true;
            this.txtDate.IsDeal = false;
            this.txtDate.IsDrCr = false;
            this.txtDate.IsEmailField = false;
            this.txtDate.IsExpDate = false;
            this.txtDate.IsFirstObject = false;
            this.txtDate.IsNotValidateFinancialYear = false;
            this.txtDate.IsNumericOnlyField = false;
            this.txtDate.IsSpecialCharsNotAllowed = false;
            this.txtDate.IsURLField = false;
            this.txtDate.IsValidControl = false;
            this.txtDate.KeepListVisible = false;
            this.txtDate.Label = "Till Date";
            this.txtDate.ListDataHeaders = null;
            this.txtDate.ListDataIdField = null;
            this.txtDate.ListDataRows = null;
            this.txtDate.ListviewControl = null;
            this.txtDate.ListviewControlHeight = 0;
            this.txtDate.ListviewControlWidth = 0;
            this.txtDate.ListviewOnFocus = false;
            this.txtDate.Location = new System.Drawing.Point(7, 87);
            this.txtDate.MaxLength = 32767;
            this.txtDate.Name = "txtDate";
            this.txtDate.NextFocusControl = null;
            this.txtDate.NoProperCasing = false;
            this.txtDate.ParentGrid = null;
            this.txtDate.PasswordChar = '\0';
            this.txtDate.PutCursorToEndOnfocus = false;
            this.txtDate.ReadOnly = false;
            this.txtDate.ReplacementValueOfSpaceKey = null;
            this.txtDate.RequiredField = true;
            this.txtDate.SearchByCode = false;
            this.txtDate.SearchCode = null;
            this.txtDate.SelectedId = null;
            this.txtDate.SelectionLength = 0;
            this.txtDate.SelectionStart = 0;
            this.txtDate.ShowLabel = true;
            this.txtDate.ShowListviewActualSize = false;
            this.txtDate.Size = new System.Drawing.Size(294, 18);
            this.txtDate.StopEnterKey = false;
            this.txtDate.SupressValidation = false;
            this.txtDate.TabIndex = 3;
            this.txtDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDate.TextBoxBoolean = false;
            this.txtDate.TextBoxDate = null;
            this.txtDate.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDate.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtDate.TextBoxExpDateFormat = null;
            this.txtDate.ToolTipOnFocus = null;
            this.txtDate.ValidValue = null;
            this.txtDate.WordWrap = true;
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(206, 135);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 32);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Info;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbBuyerCategorizationMIS});
            this.toolStrip1.Location = new System.Drawing.Point(21, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(195, 25);
            this.toolStrip1.TabIndex = 35;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbBuyerCategorizationMIS
            // 
            this.tsbBuyerCategorizationMIS.AutoToolTip = false;
            this.tsbBuyerCategorizationMIS.BackColor = System.Drawing.SystemColors.Info;
            this.tsbBuyerCategorizationMIS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBuyerCategorizationMIS.Image = ((System.Drawing.Image)(resources.GetObject("tsbBuyerCategorizationMIS.Image")));
            this.tsbBuyerCategorizationMIS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBuyerCategorizationMIS.Name = "tsbBuyerCategorizationMIS";
            this.tsbBuyerCategorizationMIS.Size = new System.Drawing.Size(152, 22);
            this.tsbBuyerCategorizationMIS.Text = "Buyer Categorization - MIS";
            this.tsbBuyerCategorizationMIS.Click += new System.EventHandler(this.tsbBuyerCategorizationMIS_Click);
            // 
            // frmDefaulterBuyerAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1162, 490);
            this.IsBusyToLoadCompany = false;
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmDefaulterBuyerAccount";
            this.Text = "Defaulter Accounts";
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.pnlListMain.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.ctlGistTextBox txtDate;
        private RenneLia.CustomControls.NormalButton btnOK;
        private RenneLia.CoreControls.UserControls.CustomToolStrip toolStrip1;
        private RenneLia.CoreControls.UserControls.CustomToolStripButton tsbBuyerCategorizationMIS;
    }
}
