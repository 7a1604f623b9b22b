namespace RenneLia.Forms.BusinessForms
{
    partial class frmBusinessGroup : RenneLia.BaseDialogs.BaseEntryForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBusinessGroup));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.gistListViewBusinessGroup = new RenneLia.CustomControls.GistListView();
            this.BusinessGroupName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.boldLabel1 = new RenneLia.CustomControls.BoldLabel();
            this.boldLabel3 = new RenneLia.CustomControls.BoldLabel();
            this.lblBusinessName = new RenneLia.CustomControls.BoldLabel();
            this.txtShareDebtorCreditors = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtShareProduct = new RenneLia.CustomControls.ctlGistTextBox();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.hintLabel1 = new RenneLia.CustomControls.HintLabel();
            this.hintLabel2 = new RenneLia.CustomControls.HintLabel();
            this.boldLabel2 = new RenneLia.CustomControls.BoldLabel();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // normalPanelFooter
            // 
            this.normalPanelFooter.Location = new System.Drawing.Point(0, 588);
            this.normalPanelFooter.Size = new System.Drawing.Size(1255, 32);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.btnClose);
            this.pnlMain.Controls.Add(this.boldLabel2);
            this.pnlMain.Controls.Add(this.hintLabel2);
            this.pnlMain.Controls.Add(this.hintLabel1);
            this.pnlMain.Controls.Add(this.btnSave);
            this.pnlMain.Controls.Add(this.txtShareDebtorCreditors);
            this.pnlMain.Controls.Add(this.txtShareProduct);
            this.pnlMain.Controls.Add(this.boldLabel3);
            this.pnlMain.Controls.Add(this.lblBusinessName);
            this.pnlMain.Controls.Add(this.boldLabel1);
            this.pnlMain.Controls.Add(this.gistListViewBusinessGroup);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 40);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1255, 548);
            this.pnlMain.TabIndex = 33;
            // 
            // gistListViewBusinessGroup
            // 
            this.gistListViewBusinessGroup.BackColor = System.Drawing.Color.White;
            this.gistListViewBusinessGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gistListViewBusinessGroup.CheckBoxes = true;
            this.gistListViewBusinessGroup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.BusinessGroupName});
            this.gistListViewBusinessGroup.DontHighlightList = false;
            this.gistListViewBusinessGroup.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.gistListViewBusinessGroup.ForeColor = System.Drawing.Color.Black;
            this.gistListViewBusinessGroup.FullRowSelect = true;
            this.gistListViewBusinessGroup.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.gistListViewBusinessGroup.HideSelection = false;
            this.gistListViewBusinessGroup.LabelWrap = false;
            this.gistListViewBusinessGroup.Location = new System.Drawing.Point(517, 70);
            this.gistListViewBusinessGroup.MultiSelect = false;
            this.gistListViewBusinessGroup.Name = "gistListViewBusinessGroup";
            this.gistListViewBusinessGroup.Size = new System.Drawing.Size(425, 200);
            this.gistListViewBusinessGroup.TabIndex = 2;
            this.gistListViewBusinessGroup.UseCompatibleStateImageBehavior = false;
            this.gistListViewBusinessGroup.View = System.Windows.Forms.View.Details;
            // 
            // BusinessGroupName
            // 
            this.BusinessGroupName.Width = 360;
            // 
            // boldLabel1
            // 
            this.boldLabel1.AutoSize = true;
            this.boldLabel1.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold);
            this.boldLabel1.Location = new System.Drawing.Point(518, 50);
            this.boldLabel1.Name = "boldLabel1";
            this.boldLabel1.Size = new System.Drawing.Size(130, 17);
            this.boldLabel1.TabIndex = 1;
            this.boldLabel1.Text = "Select Business Group";
            // 
            // boldLabel3
            // 
            this.boldLabel3.AutoSize = true;
            this.boldLabel3.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold);
            this.boldLabel3.Location = new System.Drawing.Point(12, 50);
            this.boldLabel3.Name = "boldLabel3";
            this.boldLabel3.Size = new System.Drawing.Size(93, 17);
            this.boldLabel3.TabIndex = 3;
            this.boldLabel3.Text = "Business Name:";
            // 
            // lblBusinessName
            // 
            this.lblBusinessName.AutoSize = true;
            this.lblBusinessName.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold);
            this.lblBusinessName.Location = new System.Drawing.Point(111, 50);
            this.lblBusinessName.Name = "lblBusinessName";
            this.lblBusinessName.Size = new System.Drawing.Size(47, 17);
            this.lblBusinessName.TabIndex = 2;
            this.lblBusinessName.Text = ".............";
            // 
            // txtShareDebtorCreditors
            // 
            this.txtShareDebtorCreditors.AddEndOfList = false;
            this.txtShareDebtorCreditors.ColumnIndex = 0;
            this.txtShareDebtorCreditors.ColumnName = null;
            this.txtShareDebtorCreditors.ControlInGrid = false;
            this.txtShareDebtorCreditors.DoNotClearListViewItems = false;
            this.txtShareDebtorCreditors.Enabled = false;
            this.txtShareDebtorCreditors.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Boolean;
            this.txtShareDebtorCreditors.HideSelection = true;
            this.txtShareDebtorCreditors.IsAllowNegativeValue = false;
            this.txtShareDebtorCreditors.IsBooleanValue = true;
            this.txtShareDebtorCreditors.IsDate = false;
            this.txtShareDebtorCreditors.IsDeal = false;
            this.txtShareDebtorCreditors.IsDrCr = false;
            this.txtShareDebtorCreditors.IsEmailField = false;
            this.txtShareDebtorCreditors.IsExpDate = false;
            this.txtShareDebtorCreditors.IsNotValidateFinancialYear = false;
            this.txtShareDebtorCreditors.IsNumericOnlyField = false;
            this.txtShareDebtorCreditors.IsSpecialCharsNotAllowed = false;
            this.txtShareDebtorCreditors.IsURLField = false;
            this.txtShareDebtorCreditors.IsValidControl = false;
            this.txtShareDebtorCreditors.KeepListVisible = false;
            this.txtShareDebtorCreditors.Label = "Share Party/Supplier(s)";
            this.txtShareDebtorCreditors.ListDataHeaders = null;
            this.txtShareDebtorCreditors.ListDataIdField = null;
            this.txtShareDebtorCreditors.ListDataRows = null;
            this.txtShareDebtorCreditors.ListviewControl = null;
            this.txtShareDebtorCreditors.ListviewControlHeight = 0;
            this.txtShareDebtorCreditors.ListviewControlWidth = 0;
            this.txtShareDebtorCreditors.ListviewOnFocus = false;
            this.txtShareDebtorCreditors.Location = new System.Drawing.Point(15, 135);
            this.txtShareDebtorCreditors.MaxLength = 32767;
            this.txtShareDebtorCreditors.Name = "txtShareDebtorCreditors";
            this.txtShareDebtorCreditors.NextFocusControl = null;
            this.txtShareDebtorCreditors.NoProperCasing = false;
            this.txtShareDebtorCreditors.ParentGrid = null;
            this.txtShareDebtorCreditors.PasswordChar = '\0';
            this.txtShareDebtorCreditors.PutCursorToEndOnfocus = false;
            this.txtShareDebtorCreditors.RequiredField = true;
            this.txtShareDebtorCreditors.SearchByCode = false;
            this.txtShareDebtorCreditors.SearchCode = null;
            this.txtShareDebtorCreditors.SelectedId = null;
            this.txtShareDebtorCreditors.SelectionLength = 0;
            this.txtShareDebtorCreditors.SelectionStart = 0;
            this.txtShareDebtorCreditors.ShowLabel = true;
            this.txtShareDebtorCreditors.ShowListviewActualSize = false;
            this.txtShareDebtorCreditors.Size = new System.Drawing.Size(252, 18);
            this.txtShareDebtorCreditors.StopEnterKey = false;
            this.txtShareDebtorCreditors.SupressValidation = false;
            this.txtShareDebtorCreditors.TabIndex = 1;
            this.txtShareDebtorCreditors.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtShareDebtorCreditors.TextBoxBoolean = false;
            this.txtShareDebtorCreditors.TextBoxDate = null;
            this.txtShareDebtorCreditors.TextBoxDecimal = 0;
            this.txtShareDebtorCreditors.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtShareDebtorCreditors.TextBoxExpDateFormat = null;
            this.txtShareDebtorCreditors.ToolTipOnFocus = null;
            this.txtShareDebtorCreditors.ValidValue = null;
            this.txtShareDebtorCreditors.WordWrap = true;
            // 
            // txtShareProduct
            // 
            this.txtShareProduct.AddEndOfList = false;
            this.txtShareProduct.ColumnIndex = 0;
            this.txtShareProduct.ColumnName = null;
            this.txtShareProduct.ControlInGrid = false;
            this.txtShareProduct.DoNotClearListViewItems = false;
            this.txtShareProduct.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Boolean;
            this.txtShareProduct.HideSelection = true;
            this.txtShareProduct.IsAllowNegativeValue = false;
            this.txtShareProduct.IsBooleanValue = true;
            this.txtShareProduct.IsDate = false;
            this.txtShareProduct.IsDeal = false;
            this.txtShareProduct.IsDrCr = false;
            this.txtShareProduct.IsEmailField = false;
            this.txtShareProduct.IsExpDate = false;
            this.txtShareProduct.IsNotValidateFinancialYear = false;
            this.txtShareProduct.IsNumericOnlyField = false;
            this.txtShareProduct.IsSpecialCharsNotAllowed = false;
            this.txtShareProduct.IsURLField = false;
            this.txtShareProduct.IsValidControl = false;
            this.txtShareProduct.KeepListVisible = false;
            this.txtShareProduct.Label = "Share Product(s)";
            this.txtShareProduct.ListDataHeaders = null;
            this.txtShareProduct.ListDataIdField = null;
            this.txtShareProduct.ListDataRows = null;
            this.txtShareProduct.ListviewControl = null;
            this.txtShareProduct.ListviewControlHeight = 0;
            this.txtShareProduct.ListviewControlWidth = 0;
            this.txtShareProduct.ListviewOnFocus = false;
            this.txtShareProduct.Location = new System.Drawing.Point(15, 100);
            this.txtShareProduct.MaxLength = 32767;
            this.txtShareProduct.Name = "txtShareProduct";
            this.txtShareProduct.NextFocusControl = null;
            this.txtShareProduct.NoProperCasing = false;
            this.txtShareProduct.ParentGrid = null;
            this.txtShareProduct.PasswordChar = '\0';
            this.txtShareProduct.PutCursorToEndOnfocus = false;
            this.txtShareProduct.RequiredField = true;
            this.txtShareProduct.SearchByCode = false;
            this.txtShareProduct.SearchCode = null;
            this.txtShareProduct.SelectedId = null;
            this.txtShareProduct.SelectionLength = 0;
            this.txtShareProduct.SelectionStart = 0;
            this.txtShareProduct.ShowLabel = true;
            this.txtShareProduct.ShowListviewActualSize = false;
            this.txtShareProduct.Size = new System.Drawing.Size(252, 18);
            this.txtShareProduct.StopEnterKey = false;
            this.txtShareProduct.SupressValidation = false;
            this.txtShareProduct.TabIndex = 0;
            this.txtShareProduct.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtShareProduct.TextBoxBoolean = false;
            this.txtShareProduct.TextBoxDate = null;
            this.txtShareProduct.TextBoxDecimal = 0;
            this.txtShareProduct.TextBoxDrCr = Enums.AmountTypeEnum.Debit;
            this.txtShareProduct.TextBoxExpDateFormat = null;
            this.txtShareProduct.ToolTipOnFocus = null;
            this.txtShareProduct.ValidValue = null;
            this.txtShareProduct.WordWrap = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(517, 298);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(131, 35);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "&Save Mapping";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // hintLabel1
            // 
            this.hintLabel1.AutoSize = true;
            this.hintLabel1.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Italic);
            this.hintLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel1.Location = new System.Drawing.Point(71, 168);
            this.hintLabel1.Name = "hintLabel1";
            this.hintLabel1.Size = new System.Drawing.Size(395, 15);
            this.hintLabel1.TabIndex = 4;
            this.hintLabel1.Text = "if marked \'Yes\' then it will show cross company products/party/suppliers at time " +
                "of selection.";
            // 
            // hintLabel2
            // 
            this.hintLabel2.AutoSize = true;
            this.hintLabel2.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Italic);
            this.hintLabel2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.hintLabel2.Location = new System.Drawing.Point(71, 192);
            this.hintLabel2.Name = "hintLabel2";
            this.hintLabel2.Size = new System.Drawing.Size(331, 15);
            this.hintLabel2.TabIndex = 5;
            this.hintLabel2.Text = "cross company selection list is available for purchase, sales and returns only.";
            // 
            // boldLabel2
            // 
            this.boldLabel2.AutoSize = true;
            this.boldLabel2.BackColor = System.Drawing.Color.Yellow;
            this.boldLabel2.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold);
            this.boldLabel2.ForeColor = System.Drawing.Color.Red;
            this.boldLabel2.Location = new System.Drawing.Point(14, 230);
            this.boldLabel2.Name = "boldLabel2";
            this.boldLabel2.Size = new System.Drawing.Size(481, 17);
            this.boldLabel2.TabIndex = 6;
            this.boldLabel2.Text = "We don\'t recommend to enable sharing option, as complexity will involve in finan" +
                "cial data";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(677, 298);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmBusinessGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Controls.Add(this.pnlMain);
            this.Name = "frmBusinessGroup";
            this.Text = "Map Business Group";
            this.Title = "Map Business Group";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBusinessGroup_FormClosed);
            this.Enter += new System.EventHandler(this.frmBusinessGroup_Enter);
            this.Controls.SetChildIndex(this.normalPanelFooter, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.GistListView gistListViewBusinessGroup;
        private RenneLia.CustomControls.BoldLabel boldLabel1;
        private RenneLia.CustomControls.BoldLabel boldLabel3;
        private RenneLia.CustomControls.BoldLabel lblBusinessName;
        private RenneLia.CustomControls.ctlGistTextBox txtShareDebtorCreditors;
        private RenneLia.CustomControls.ctlGistTextBox txtShareProduct;
        private System.Windows.Forms.ColumnHeader BusinessGroupName;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.HintLabel hintLabel1;
        private RenneLia.CustomControls.HintLabel hintLabel2;
        private RenneLia.CustomControls.BoldLabel boldLabel2;
        private RenneLia.CustomControls.CloseButton btnClose;
    }
}
