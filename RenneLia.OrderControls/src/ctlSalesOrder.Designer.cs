namespace RenneLia.OrderControls
{
    partial class ctlSalesOrder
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSalesOrder));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.pnlBody = new RenneLia.CustomControls.NormalPanel();
            this.pnlFooter = new RenneLia.CustomControls.NormalPanel();
            this.lblOrderNetAmount = new RenneLia.CustomControls.BoldLabel();
            this.txtStatus = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDueDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.normalPanel1 = new RenneLia.CustomControls.NormalPanel();
            this.lblTotalQty = new RenneLia.CustomControls.HintLabel();
            this.lblItemTotalTax = new RenneLia.CustomControls.HintLabel();
            this.lblItemCount = new RenneLia.CustomControls.HintLabel();
            this.lblItemTotal = new RenneLia.CustomControls.BoldLabel();
            this.lblTerms = new RenneLia.CustomControls.NormalLabel();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.txtTerms = new RenneLia.CustomControls.CustomTextBox();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.txtNarration = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlHeader = new RenneLia.CustomControls.NormalPanel();
            this.txtOrderType = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtCustomer = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtOrderNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtOrderDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlMain.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.normalPanel1.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(1099, 35);
            this.ListViewCtl.Size = new System.Drawing.Size(22, 211);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlBody);
            this.pnlMain.Controls.Add(this.pnlFooter);
            this.pnlMain.Controls.Add(this.pnlHeader);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1139, 542);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlBody
            // 
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 75);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(1139, 292);
            this.pnlBody.TabIndex = 1;
            this.pnlBody.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBody_Paint);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.lblOrderNetAmount);
            this.pnlFooter.Controls.Add(this.txtStatus);
            this.pnlFooter.Controls.Add(this.normalPanel1);
            this.pnlFooter.Controls.Add(this.lblTerms);
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Controls.Add(this.txtTerms);
            this.pnlFooter.Controls.Add(this.btnSave);
            this.pnlFooter.Controls.Add(this.txtNarration);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 367);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1139, 175);
            this.pnlFooter.TabIndex = 2;
            // 
            // lblOrderNetAmount
            // 
            this.lblOrderNetAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrderNetAmount.BackColor = System.Drawing.Color.DarkGreen;
            this.lblOrderNetAmount.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblOrderNetAmount.Location = new System.Drawing.Point(977, 32);
            this.lblOrderNetAmount.Name = "lblOrderNetAmount";
            this.lblOrderNetAmount.Size = new System.Drawing.Size(154, 23);
            this.lblOrderNetAmount.TabIndex = 10;
            this.lblOrderNetAmount.Text = "Order Total: 0.00";
            this.lblOrderNetAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStatus
            // 
            this.txtStatus.AddEndOfList = false;
            this.txtStatus.ColumnIndex = 0;
            this.txtStatus.ColumnName = null;
            this.txtStatus.ControlInGrid = false;
            this.txtStatus.DoNotClearListViewItems = false;
            this.txtStatus.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtStatus.HideSelection = true;
            this.txtStatus.IsAllowNegativeValue = false;
            this.txtStatus.IsBooleanValue = false;
            this.txtStatus.IsDate = false;
            this.txtStatus.IsDeal = false;
            this.txtStatus.IsDrCr = false;
            this.txtStatus.IsEmailField = false;
            this.txtStatus.IsExpDate = false;
            this.txtStatus.IsFirstObject = false;
            this.txtStatus.IsNotValidateFinancialYear = false;
            this.txtStatus.IsNumericOnlyField = false;
            this.txtStatus.IsSpecialCharsNotAllowed = false;
            this.txtStatus.IsURLField = false;
            this.txtStatus.IsValidControl = false;
            this.txtStatus.KeepListVisible = false;
            this.txtStatus.Label = "Status";
            this.txtStatus.ListDataHeaders = null;
            this.txtStatus.ListDataIdField = null;
            this.txtStatus.ListDataRows = null;
            this.txtStatus.ListviewControl = null;
            this.txtStatus.ListviewControlHeight = 0;
            this.txtStatus.ListviewControlWidth = 0;
            this.txtStatus.ListviewOnFocus = false;
            this.txtStatus.Location = new System.Drawing.Point(820, 70);
            this.txtStatus.MaxLength = 50;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.NextFocusControl = null;
            this.txtStatus.NoProperCasing = false;
            this.txtStatus.ParentGrid = null;
            this.txtStatus.PasswordChar = '\0';
            this.txtStatus.PutCursorToEndOnfocus = false;
            this.txtStatus.ReadOnly = false;
            this.txtStatus.ReplacementValueOfSpaceKey = null;
            this.txtStatus.RequiredField = true;
            this.txtStatus.SearchByCode = false;
            this.txtStatus.SearchCode = null;
            this.txtStatus.SelectedId = null;
            this.txtStatus.SelectionLength = 0;
            this.txtStatus.SelectionStart = 0;
            this.txtStatus.ShowLabel = true;
            this.txtStatus.ShowListviewActualSize = false;
            this.txtStatus.Size = new System.Drawing.Size(310, 18);
            this.txtStatus.StopEnterKey = false;
            this.txtStatus.SupressValidation = false;
            this.txtStatus.TabIndex = 6;
            this.txtStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtStatus.TextBoxBoolean = false;
            this.txtStatus.TextBoxDate = null;
            this.txtStatus.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtStatus.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtStatus.TextBoxExpDateFormat = null;
            this.txtStatus.ToolTipOnFocus = null;
            this.txtStatus.ValidValue = null;
            this.txtStatus.WordWrap = true;
            this.txtStatus.Load += new System.EventHandler(this.txtStatus_Load);
            // 
            // txtDueDate
            // 
            this.txtDueDate.AddEndOfList = false;
            this.txtDueDate.ColumnIndex = 0;
            this.txtDueDate.ColumnName = null;
            this.txtDueDate.ControlInGrid = false;
            this.txtDueDate.DoNotClearListViewItems = false;
            this.txtDueDate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtDueDate.HideSelection = true;
            this.txtDueDate.IsAllowNegativeValue = false;
            this.txtDueDate.IsBooleanValue = false;
            this.txtDueDate.IsDate = true;
            this.txtDueDate.IsDeal = false;
            this.txtDueDate.IsDrCr = false;
            this.txtDueDate.IsEmailField = false;
            this.txtDueDate.IsExpDate = false;
            this.txtDueDate.IsFirstObject = false;
            this.txtDueDate.IsNotValidateFinancialYear = false;
            this.txtDueDate.IsNumericOnlyField = false;
            this.txtDueDate.IsSpecialCharsNotAllowed = false;
            this.txtDueDate.IsURLField = false;
            this.txtDueDate.IsValidControl = false;
            this.txtDueDate.KeepListVisible = false;
            this.txtDueDate.Label = "Due Date";
            this.txtDueDate.ListDataHeaders = null;
            this.txtDueDate.ListDataIdField = null;
            this.txtDueDate.ListDataRows = null;
            this.txtDueDate.ListviewControl = null;
            this.txtDueDate.ListviewControlHeight = 0;
            this.txtDueDate.ListviewControlWidth = 0;
            this.txtDueDate.ListviewOnFocus = false;
            this.txtDueDate.Location = new System.Drawing.Point(820, 41);
            this.txtDueDate.MaxLength = 11;
            this.txtDueDate.Name = "txtDueDate";
            this.txtDueDate.NextFocusControl = null;
            this.txtDueDate.NoProperCasing = false;
            this.txtDueDate.ParentGrid = null;
            this.txtDueDate.PasswordChar = '\0';
            this.txtDueDate.PutCursorToEndOnfocus = false;
            this.txtDueDate.ReadOnly = false;
            this.txtDueDate.ReplacementValueOfSpaceKey = null;
            this.txtDueDate.RequiredField = false;
            this.txtDueDate.SearchByCode = false;
            this.txtDueDate.SearchCode = null;
            this.txtDueDate.SelectedId = null;
            this.txtDueDate.SelectionLength = 0;
            this.txtDueDate.SelectionStart = 0;
            this.txtDueDate.ShowLabel = true;
            this.txtDueDate.ShowListviewActualSize = false;
            this.txtDueDate.Size = new System.Drawing.Size(310, 18);
            this.txtDueDate.StopEnterKey = false;
            this.txtDueDate.SupressValidation = false;
            this.txtDueDate.TabIndex = 4;
            this.txtDueDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDueDate.TextBoxBoolean = false;
            this.txtDueDate.TextBoxDate = null;
            this.txtDueDate.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDueDate.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtDueDate.TextBoxExpDateFormat = null;
            this.txtDueDate.ToolTipOnFocus = null;
            this.txtDueDate.ValidValue = null;
            this.txtDueDate.WordWrap = true;
            // 
            // normalPanel1
            // 
            this.normalPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel1.Controls.Add(this.lblTotalQty);
            this.normalPanel1.Controls.Add(this.lblItemTotalTax);
            this.normalPanel1.Controls.Add(this.lblItemCount);
            this.normalPanel1.Controls.Add(this.lblItemTotal);
            this.normalPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanel1.Location = new System.Drawing.Point(0, 0);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new System.Drawing.Size(1139, 27);
            this.normalPanel1.TabIndex = 9;
            // 
            // lblTotalQty
            // 
            this.lblTotalQty.AutoSize = true;
            this.lblTotalQty.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblTotalQty.Location = new System.Drawing.Point(307, 5);
            this.lblTotalQty.Name = "lblTotalQty";
            this.lblTotalQty.Size = new System.Drawing.Size(58, 13);
            this.lblTotalQty.TabIndex = 10;
            this.lblTotalQty.Text = "Item Qty: 0";
            // 
            // lblItemTotalTax
            // 
            this.lblItemTotalTax.AutoSize = true;
            this.lblItemTotalTax.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblItemTotalTax.Location = new System.Drawing.Point(721, 5);
            this.lblItemTotalTax.Name = "lblItemTotalTax";
            this.lblItemTotalTax.Size = new System.Drawing.Size(49, 13);
            this.lblItemTotalTax.TabIndex = 9;
            this.lblItemTotalTax.Text = "Tax:0.00";
            // 
            // lblItemCount
            // 
            this.lblItemCount.AutoSize = true;
            this.lblItemCount.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblItemCount.Location = new System.Drawing.Point(7, 5);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(70, 13);
            this.lblItemCount.TabIndex = 7;
            this.lblItemCount.Text = "Item Count: 0";
            // 
            // lblItemTotal
            // 
            this.lblItemTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemTotal.BackColor = System.Drawing.Color.Lavender;
            this.lblItemTotal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemTotal.Location = new System.Drawing.Point(977, 1);
            this.lblItemTotal.Name = "lblItemTotal";
            this.lblItemTotal.Size = new System.Drawing.Size(153, 23);
            this.lblItemTotal.TabIndex = 6;
            this.lblItemTotal.Text = "Total: 0.00";
            this.lblItemTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTerms
            // 
            this.lblTerms.Location = new System.Drawing.Point(8, 30);
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.Size = new System.Drawing.Size(123, 25);
            this.lblTerms.TabIndex = 6;
            this.lblTerms.Text = "Terms && Conditions";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(1033, 131);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 35);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtTerms
            // 
            this.txtTerms.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTerms.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTerms.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTerms.Location = new System.Drawing.Point(139, 30);
            this.txtTerms.MaxLength = 500;
            this.txtTerms.Multiline = true;
            this.txtTerms.Name = "txtTerms";
            this.txtTerms.Size = new System.Drawing.Size(642, 93);
            this.txtTerms.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(919, 131);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(97, 35);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "&Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtNarration
            // 
            this.txtNarration.AddEndOfList = false;
            this.txtNarration.ColumnIndex = 0;
            this.txtNarration.ColumnName = null;
            this.txtNarration.ControlInGrid = false;
            this.txtNarration.DoNotClearListViewItems = false;
            this.txtNarration.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtNarration.HideSelection = true;
            this.txtNarration.IsAllowNegativeValue = false;
            this.txtNarration.IsBooleanValue = false;
            this.txtNarration.IsDate = false;
            this.txtNarration.IsDeal = false;
            this.txtNarration.IsDrCr = false;
            this.txtNarration.IsEmailField = false;
            this.txtNarration.IsExpDate = false;
            this.txtNarration.IsFirstObject = false;
            this.txtNarration.IsNotValidateFinancialYear = false;
            this.txtNarration.IsNumericOnlyField = false;
            this.txtNarration.IsSpecialCharsNotAllowed = false;
            this.txtNarration.IsURLField = false;
            this.txtNarration.IsValidControl = false;
            this.txtNarration.KeepListVisible = false;
            this.txtNarration.Label = "Narration";
            this.txtNarration.ListDataHeaders = null;
            this.txtNarration.ListDataIdField = null;
            this.txtNarration.ListDataRows = null;
            this.txtNarration.ListviewControl = null;
            this.txtNarration.ListviewControlHeight = 0;
            this.txtNarration.ListviewControlWidth = 0;
            this.txtNarration.ListviewOnFocus = false;
            this.txtNarration.Location = new System.Drawing.Point(7, 141);
            this.txtNarration.MaxLength = 100;
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.NextFocusControl = null;
            this.txtNarration.NoProperCasing = false;
            this.txtNarration.ParentGrid = null;
            this.txtNarration.PasswordChar = '\0';
            this.txtNarration.PutCursorToEndOnfocus = false;
            this.txtNarration.ReadOnly = false;
            this.txtNarration.ReplacementValueOfSpaceKey = null;
            this.txtNarration.RequiredField = false;
            this.txtNarration.SearchByCode = false;
            this.txtNarration.SearchCode = null;
            this.txtNarration.SelectedId = null;
            this.txtNarration.SelectionLength = 0;
            this.txtNarration.SelectionStart = 0;
            this.txtNarration.ShowLabel = true;
            this.txtNarration.ShowListviewActualSize = false;
            this.txtNarration.Size = new System.Drawing.Size(770, 18);
            this.txtNarration.StopEnterKey = false;
            this.txtNarration.SupressValidation = false;
            this.txtNarration.TabIndex = 8;
            this.txtNarration.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNarration.TextBoxBoolean = false;
            this.txtNarration.TextBoxDate = null;
            this.txtNarration.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNarration.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtNarration.TextBoxExpDateFormat = null;
            this.txtNarration.ToolTipOnFocus = null;
            this.txtNarration.ValidValue = null;
            this.txtNarration.WordWrap = true;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.txtOrderType);
            this.pnlHeader.Controls.Add(this.txtCustomer);
            this.pnlHeader.Controls.Add(this.txtDueDate);
            this.pnlHeader.Controls.Add(this.txtOrderNumber);
            this.pnlHeader.Controls.Add(this.txtOrderDate);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1139, 75);
            this.pnlHeader.TabIndex = 0;
            // 
            // txtOrderType
            // 
            this.txtOrderType.AddEndOfList = false;
            this.txtOrderType.ColumnIndex = 0;
            this.txtOrderType.ColumnName = null;
            this.txtOrderType.ControlInGrid = false;
            this.txtOrderType.DoNotClearListViewItems = false;
            this.txtOrderType.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtOrderType.HideSelection = true;
            this.txtOrderType.IsAllowNegativeValue = false;
            this.txtOrderType.IsBooleanValue = false;
            this.txtOrderType.IsDate = false;
            this.txtOrderType.IsDeal = false;
            this.txtOrderType.IsDrCr = false;
            this.txtOrderType.IsEmailField = false;
            this.txtOrderType.IsExpDate = false;
            this.txtOrderType.IsFirstObject = false;
            this.txtOrderType.IsNotValidateFinancialYear = false;
            this.txtOrderType.IsNumericOnlyField = false;
            this.txtOrderType.IsSpecialCharsNotAllowed = false;
            this.txtOrderType.IsURLField = false;
            this.txtOrderType.IsValidControl = false;
            this.txtOrderType.KeepListVisible = false;
            this.txtOrderType.Label = "Type";
            this.txtOrderType.ListDataHeaders = null;
            this.txtOrderType.ListDataIdField = null;
            this.txtOrderType.ListDataRows = null;
            this.txtOrderType.ListviewControl = null;
            this.txtOrderType.ListviewControlHeight = 0;
            this.txtOrderType.ListviewControlWidth = 0;
            this.txtOrderType.ListviewOnFocus = false;
            this.txtOrderType.Location = new System.Drawing.Point(348, 11);
            this.txtOrderType.MaxLength = 20;
            this.txtOrderType.Name = "txtOrderType";
            this.txtOrderType.NextFocusControl = null;
            this.txtOrderType.NoProperCasing = false;
            this.txtOrderType.ParentGrid = null;
            this.txtOrderType.PasswordChar = '\0';
            this.txtOrderType.PutCursorToEndOnfocus = false;
            this.txtOrderType.ReadOnly = false;
            this.txtOrderType.ReplacementValueOfSpaceKey = null;
            this.txtOrderType.RequiredField = false;
            this.txtOrderType.SearchByCode = false;
            this.txtOrderType.SearchCode = null;
            this.txtOrderType.SelectedId = null;
            this.txtOrderType.SelectionLength = 0;
            this.txtOrderType.SelectionStart = 0;
            this.txtOrderType.ShowLabel = true;
            this.txtOrderType.ShowListviewActualSize = false;
            this.txtOrderType.Size = new System.Drawing.Size(378, 18);
            this.txtOrderType.StopEnterKey = false;
            this.txtOrderType.SupressValidation = false;
            this.txtOrderType.TabIndex = 1;
            this.txtOrderType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtOrderType.TextBoxBoolean = false;
            this.txtOrderType.TextBoxDate = null;
            this.txtOrderType.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtOrderType.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtOrderType.TextBoxExpDateFormat = null;
            this.txtOrderType.ToolTipOnFocus = null;
            this.txtOrderType.ValidValue = null;
            this.txtOrderType.WordWrap = true;
            // 
            // txtCustomer
            // 
            this.txtCustomer.AddEndOfList = false;
            this.txtCustomer.ColumnIndex = 0;
            this.txtCustomer.ColumnName = null;
            this.txtCustomer.ControlInGrid = false;
            this.txtCustomer.DoNotClearListViewItems = false;
            this.txtCustomer.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Buyer;
            this.txtCustomer.HideSelection = true;
            this.txtCustomer.IsAllowNegativeValue = false;
            this.txtCustomer.IsBooleanValue = false;
            this.txtCustomer.IsDate = false;
            this.txtCustomer.IsDeal = false;
            this.txtCustomer.IsDrCr = false;
            this.txtCustomer.IsEmailField = false;
            this.txtCustomer.IsExpDate = false;
            this.txtCustomer.IsFirstObject = false;
            this.txtCustomer.IsNotValidateFinancialYear = false;
            this.txtCustomer.IsNumericOnlyField = false;
            this.txtCustomer.IsSpecialCharsNotAllowed = false;
            this.txtCustomer.IsURLField = false;
            this.txtCustomer.IsValidControl = false;
            this.txtCustomer.KeepListVisible = false;
            this.txtCustomer.Label = "Customer";
            this.txtCustomer.ListDataHeaders = null;
            this.txtCustomer.ListDataIdField = null;
            this.txtCustomer.ListDataRows = null;
            this.txtCustomer.ListviewControl = null;
            this.txtCustomer.ListviewControlHeight = 0;
            this.txtCustomer.ListviewControlWidth = 0;
            this.txtCustomer.ListviewOnFocus = false;
            this.txtCustomer.Location = new System.Drawing.Point(7, 41);
            this.txtCustomer.MaxLength = 100;
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.NextFocusControl = null;
            this.txtCustomer.NoProperCasing = false;
            this.txtCustomer.ParentGrid = null;
            this.txtCustomer.PasswordChar = '\0';
            this.txtCustomer.PutCursorToEndOnfocus = false;
            this.txtCustomer.ReadOnly = false;
            this.txtCustomer.ReplacementValueOfSpaceKey = null;
            this.txtCustomer.RequiredField = true;
            this.txtCustomer.SearchByCode = false;
            this.txtCustomer.SearchCode = null;
            this.txtCustomer.SelectedId = null;
            this.txtCustomer.SelectionLength = 0;
            this.txtCustomer.SelectionStart = 0;
            this.txtCustomer.ShowLabel = true;
            this.txtCustomer.ShowListviewActualSize = false;
            this.txtCustomer.Size = new System.Drawing.Size(651, 18);
            this.txtCustomer.StopEnterKey = false;
            this.txtCustomer.SupressValidation = false;
            this.txtCustomer.TabIndex = 3;
            this.txtCustomer.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCustomer.TextBoxBoolean = false;
            this.txtCustomer.TextBoxDate = null;
            this.txtCustomer.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCustomer.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtCustomer.TextBoxExpDateFormat = null;
            this.txtCustomer.ToolTipOnFocus = null;
            this.txtCustomer.ValidValue = null;
            this.txtCustomer.WordWrap = true;
            // 
            // txtOrderNumber
            // 
            this.txtOrderNumber.AddEndOfList = false;
            this.txtOrderNumber.ColumnIndex = 0;
            this.txtOrderNumber.ColumnName = null;
            this.txtOrderNumber.ControlInGrid = false;
            this.txtOrderNumber.DoNotClearListViewItems = false;
            this.txtOrderNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtOrderNumber.HideSelection = true;
            this.txtOrderNumber.IsAllowNegativeValue = false;
            this.txtOrderNumber.IsBooleanValue = false;
            this.txtOrderNumber.IsDate = false;
            this.txtOrderNumber.IsDeal = false;
            this.txtOrderNumber.IsDrCr = false;
            this.txtOrderNumber.IsEmailField = false;
            this.txtOrderNumber.IsExpDate = false;
            this.txtOrderNumber.IsFirstObject = false;
            this.txtOrderNumber.IsNotValidateFinancialYear = false;
            this.txtOrderNumber.IsNumericOnlyField = false;
            this.txtOrderNumber.IsSpecialCharsNotAllowed = false;
            this.txtOrderNumber.IsURLField = false;
            this.txtOrderNumber.IsValidControl = false;
            this.txtOrderNumber.KeepListVisible = false;
            this.txtOrderNumber.Label = "Ref. Number";
            this.txtOrderNumber.ListDataHeaders = null;
            this.txtOrderNumber.ListDataIdField = null;
            this.txtOrderNumber.ListDataRows = null;
            this.txtOrderNumber.ListviewControl = null;
            this.txtOrderNumber.ListviewControlHeight = 0;
            this.txtOrderNumber.ListviewControlWidth = 0;
            this.txtOrderNumber.ListviewOnFocus = false;
            this.txtOrderNumber.Location = new System.Drawing.Point(820, 11);
            this.txtOrderNumber.MaxLength = 20;
            this.txtOrderNumber.Name = "txtOrderNumber";
            this.txtOrderNumber.NextFocusControl = null;
            this.txtOrderNumber.NoProperCasing = false;
            this.txtOrderNumber.ParentGrid = null;
            this.txtOrderNumber.PasswordChar = '\0';
            this.txtOrderNumber.PutCursorToEndOnfocus = false;
            this.txtOrderNumber.ReadOnly = false;
            this.txtOrderNumber.ReplacementValueOfSpaceKey = null;
            this.txtOrderNumber.RequiredField = true;
            this.txtOrderNumber.SearchByCode = false;
            this.txtOrderNumber.SearchCode = null;
            this.txtOrderNumber.SelectedId = null;
            this.txtOrderNumber.SelectionLength = 0;
            this.txtOrderNumber.SelectionStart = 0;
            this.txtOrderNumber.ShowLabel = true;
            this.txtOrderNumber.ShowListviewActualSize = false;
            this.txtOrderNumber.Size = new System.Drawing.Size(310, 18);
            this.txtOrderNumber.StopEnterKey = false;
            this.txtOrderNumber.SupressValidation = false;
            this.txtOrderNumber.TabIndex = 2;
            this.txtOrderNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtOrderNumber.TextBoxBoolean = false;
            this.txtOrderNumber.TextBoxDate = null;
            this.txtOrderNumber.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtOrderNumber.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtOrderNumber.TextBoxExpDateFormat = null;
            this.txtOrderNumber.ToolTipOnFocus = null;
            this.txtOrderNumber.ValidValue = null;
            this.txtOrderNumber.WordWrap = true;
            // 
            // txtOrderDate
            // 
            this.txtOrderDate.AddEndOfList = false;
            this.txtOrderDate.ColumnIndex = 0;
            this.txtOrderDate.ColumnName = null;
            this.txtOrderDate.ControlInGrid = false;
            this.txtOrderDate.DoNotClearListViewItems = false;
            this.txtOrderDate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.None;
            this.txtOrderDate.HideSelection = true;
            this.txtOrderDate.IsAllowNegativeValue = false;
            this.txtOrderDate.IsBooleanValue = false;
            this.txtOrderDate.IsDate = true;
            this.txtOrderDate.IsDeal = false;
            this.txtOrderDate.IsDrCr = false;
            this.txtOrderDate.IsEmailField = false;
            this.txtOrderDate.IsExpDate = false;
            this.txtOrderDate.IsFirstObject = true;
            this.txtOrderDate.IsNotValidateFinancialYear = false;
            this.txtOrderDate.IsNumericOnlyField = false;
            this.txtOrderDate.IsSpecialCharsNotAllowed = false;
            this.txtOrderDate.IsURLField = false;
            this.txtOrderDate.IsValidControl = false;
            this.txtOrderDate.KeepListVisible = false;
            this.txtOrderDate.Label = "Date";
            this.txtOrderDate.ListDataHeaders = null;
            this.txtOrderDate.ListDataIdField = null;
            this.txtOrderDate.ListDataRows = null;
            this.txtOrderDate.ListviewControl = null;
            this.txtOrderDate.ListviewControlHeight = 0;
            this.txtOrderDate.ListviewControlWidth = 0;
            this.txtOrderDate.ListviewOnFocus = false;
            this.txtOrderDate.Location = new System.Drawing.Point(7, 11);
            this.txtOrderDate.MaxLength = 11;
            this.txtOrderDate.Name = "txtOrderDate";
            this.txtOrderDate.NextFocusControl = null;
            this.txtOrderDate.NoProperCasing = false;
            this.txtOrderDate.ParentGrid = null;
            this.txtOrderDate.PasswordChar = '\0';
            this.txtOrderDate.PutCursorToEndOnfocus = false;
            this.txtOrderDate.ReadOnly = false;
            this.txtOrderDate.ReplacementValueOfSpaceKey = null;
            this.txtOrderDate.RequiredField = true;
            this.txtOrderDate.SearchByCode = false;
            this.txtOrderDate.SearchCode = null;
            this.txtOrderDate.SelectedId = null;
            this.txtOrderDate.SelectionLength = 0;
            this.txtOrderDate.SelectionStart = 0;
            this.txtOrderDate.ShowLabel = true;
            this.txtOrderDate.ShowListviewActualSize = false;
            this.txtOrderDate.Size = new System.Drawing.Size(272, 18);
            this.txtOrderDate.StopEnterKey = false;
            this.txtOrderDate.SupressValidation = false;
            this.txtOrderDate.TabIndex = 0;
            this.txtOrderDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtOrderDate.TextBoxBoolean = false;
            this.txtOrderDate.TextBoxDate = null;
            this.txtOrderDate.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtOrderDate.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtOrderDate.TextBoxExpDateFormat = null;
            this.txtOrderDate.ToolTipOnFocus = null;
            this.txtOrderDate.ValidValue = null;
            this.txtOrderDate.WordWrap = true;
            // 
            // ctlSalesOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "ctlSalesOrder";
            this.Size = new System.Drawing.Size(1139, 542);
            this.Load += new System.EventHandler(this.ctlSalesOrder_Load);
            this.Enter += new System.EventHandler(this.ctlSalesOrder_Enter);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.normalPanel1.ResumeLayout(false);
            this.normalPanel1.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.NormalPanel pnlFooter;
        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private RenneLia.CustomControls.NormalPanel pnlBody;
        private RenneLia.CustomControls.ctlGistTextBox txtOrderDate;
        private RenneLia.CustomControls.ctlGistTextBox txtOrderNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtNarration;
        private RenneLia.CustomControls.SaveButton btnSave;
        private RenneLia.CustomControls.CloseButton btnClose;
        private RenneLia.CustomControls.ctlGistTextBox txtStatus;
        private RenneLia.CustomControls.ctlGistTextBox txtDueDate;
        private RenneLia.CustomControls.CustomTextBox txtTerms;
        private RenneLia.CustomControls.NormalLabel lblTerms;
        private RenneLia.CustomControls.ctlGistTextBox txtCustomer;
        private RenneLia.CustomControls.BoldLabel lblOrderNetAmount;
        private RenneLia.CustomControls.NormalPanel normalPanel1;
        private RenneLia.CustomControls.HintLabel lblTotalQty;
        private RenneLia.CustomControls.HintLabel lblItemTotalTax;
        private RenneLia.CustomControls.HintLabel lblItemCount;
        private RenneLia.CustomControls.BoldLabel lblItemTotal;
        private RenneLia.CustomControls.ctlGistTextBox txtOrderType;
    }
}
