namespace RenneLia.RestaurantControls
{
    partial class ctlRestaurantOrders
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlRestaurantOrders));
            this.pnlMain = new RenneLia.CustomControls.NormalPanel();
            this.listViewProducts = new RenneLia.CustomControls.GistListView();
            this.pnlFooter = new RenneLia.CustomControls.NormalPanel();
            this.btnSaveDraft = new RenneLia.CustomControls.SaveButton();
            this.lblOrderTotal = new RenneLia.CustomControls.BoldLabel();
            this.lblTaxTotal = new RenneLia.CustomControls.BoldLabel();
            this.lblCancelOrder = new RenneLia.CustomControls.NormalLabel();
            this.lblOrderNumber = new RenneLia.CustomControls.BoldLabel();
            this.lblOrderValue = new RenneLia.CustomControls.BoldLabel();
            this.lblDelete = new RenneLia.CustomControls.NormalLabel();
            this.lblTableName = new RenneLia.CustomControls.BigBoldLabel();
            this.saveButton1 = new RenneLia.CustomControls.SaveButton();
            this.closeButton1 = new RenneLia.CustomControls.CloseButton();
            this.pnlHeader = new RenneLia.CustomControls.NormalPanel();
            this.lblListOrders = new RenneLia.CustomControls.BoldLabel();
            this.btnPrintKOT = new RenneLia.CustomControls.BoldLabel();
            this.txtTime = new System.Windows.Forms.DateTimePicker();
            this.boldLabel2 = new RenneLia.CustomControls.BoldLabel();
            this.lblAdvanceBooking = new RenneLia.CustomControls.BoldLabel();
            this.txtAddress1 = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtAddress2 = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtIsHomeDelivery = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtCustomerName = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtMobileNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlMain.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Location = new System.Drawing.Point(73, 485);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.listViewProducts);
            this.pnlMain.Controls.Add(this.pnlFooter);
            this.pnlMain.Controls.Add(this.pnlHeader);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(755, 496);
            this.pnlMain.TabIndex = 0;
            // 
            // listViewProducts
            // 
            this.listViewProducts.BackColor = System.Drawing.Color.White;
            this.listViewProducts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewProducts.DontHighlightList = false;
            this.listViewProducts.Font = new System.Drawing.Font("Arial Narrow", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewProducts.ForeColor = System.Drawing.Color.Black;
            this.listViewProducts.FullRowSelect = true;
            this.listViewProducts.GridLines = true;
            this.listViewProducts.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewProducts.HideSelection = false;
            this.listViewProducts.LabelWrap = false;
            this.listViewProducts.Location = new System.Drawing.Point(0, 101);
            this.listViewProducts.MultiSelect = false;
            this.listViewProducts.Name = "listViewProducts";
            this.listViewProducts.Size = new System.Drawing.Size(755, 264);
            this.listViewProducts.TabIndex = 2;
            this.listViewProducts.UseCompatibleStateImageBehavior = false;
            this.listViewProducts.View = System.Windows.Forms.View.Details;
            this.listViewProducts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewProducts_KeyDown);
            // 
            // pnlFooter
            // 
            this.pnlFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFooter.Controls.Add(this.btnSaveDraft);
            this.pnlFooter.Controls.Add(this.lblOrderTotal);
            this.pnlFooter.Controls.Add(this.lblTaxTotal);
            this.pnlFooter.Controls.Add(this.lblCancelOrder);
            this.pnlFooter.Controls.Add(this.lblOrderNumber);
            this.pnlFooter.Controls.Add(this.lblOrderValue);
            this.pnlFooter.Controls.Add(this.lblDelete);
            this.pnlFooter.Controls.Add(this.lblTableName);
            this.pnlFooter.Controls.Add(this.saveButton1);
            this.pnlFooter.Controls.Add(this.closeButton1);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 365);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(755, 131);
            this.pnlFooter.TabIndex = 1;
            // 
            // btnSaveDraft
            // 
            this.btnSaveDraft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveDraft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveDraft.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveDraft.Image")));
            this.btnSaveDraft.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveDraft.Location = new System.Drawing.Point(372, 83);
            this.btnSaveDraft.Name = "btnSaveDraft";
            this.btnSaveDraft.Size = new System.Drawing.Size(113, 35);
            this.btnSaveDraft.TabIndex = 14;
            this.btnSaveDraft.Text = "Draft &Save";
            this.btnSaveDraft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveDraft.UseVisualStyleBackColor = true;
            this.btnSaveDraft.Click += new System.EventHandler(this.btnSaveDraft_Click);
            // 
            // lblOrderTotal
            // 
            this.lblOrderTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrderTotal.Location = new System.Drawing.Point(393, 52);
            this.lblOrderTotal.Name = "lblOrderTotal";
            this.lblOrderTotal.Size = new System.Drawing.Size(265, 23);
            this.lblOrderTotal.TabIndex = 13;
            this.lblOrderTotal.Text = "Order Total: 0.00";
            this.lblOrderTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTaxTotal
            // 
            this.lblTaxTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTaxTotal.Location = new System.Drawing.Point(393, 29);
            this.lblTaxTotal.Name = "lblTaxTotal";
            this.lblTaxTotal.Size = new System.Drawing.Size(265, 23);
            this.lblTaxTotal.TabIndex = 12;
            this.lblTaxTotal.Text = "Tax Total: 0.00";
            this.lblTaxTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCancelOrder
            // 
            this.lblCancelOrder.AutoSize = true;
            this.lblCancelOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCancelOrder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblCancelOrder.Location = new System.Drawing.Point(0, 114);
            this.lblCancelOrder.Name = "lblCancelOrder";
            this.lblCancelOrder.Size = new System.Drawing.Size(168, 15);
            this.lblCancelOrder.TabIndex = 11;
            this.lblCancelOrder.Text = "To Cancel This Order (Click Here)";
            this.lblCancelOrder.Click += new System.EventHandler(this.lblCancelOrder_Click);
            // 
            // lblOrderNumber
            // 
            this.lblOrderNumber.Location = new System.Drawing.Point(4, 66);
            this.lblOrderNumber.Name = "lblOrderNumber";
            this.lblOrderNumber.Size = new System.Drawing.Size(265, 17);
            this.lblOrderNumber.TabIndex = 0;
            this.lblOrderNumber.Text = "Order Number: Table1/003";
            this.lblOrderNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOrderValue
            // 
            this.lblOrderValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrderValue.Location = new System.Drawing.Point(393, 3);
            this.lblOrderValue.Name = "lblOrderValue";
            this.lblOrderValue.Size = new System.Drawing.Size(265, 23);
            this.lblOrderValue.TabIndex = 6;
            this.lblOrderValue.Text = "Order Value: 0.00";
            this.lblOrderValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDelete
            // 
            this.lblDelete.AutoSize = true;
            this.lblDelete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDelete.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDelete.Location = new System.Drawing.Point(0, 0);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(182, 15);
            this.lblDelete.TabIndex = 0;
            this.lblDelete.Text = "To Delete Selected Item (Click Here)";
            this.lblDelete.Click += new System.EventHandler(this.lblDelete_Click);
            // 
            // lblTableName
            // 
            this.lblTableName.BackColor = System.Drawing.SystemColors.Window;
            this.lblTableName.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTableName.ForeColor = System.Drawing.Color.Sienna;
            this.lblTableName.Location = new System.Drawing.Point(3, 28);
            this.lblTableName.Name = "lblTableName";
            this.lblTableName.Size = new System.Drawing.Size(296, 23);
            this.lblTableName.TabIndex = 4;
            this.lblTableName.Text = "Table1";
            this.lblTableName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // saveButton1
            // 
            this.saveButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveButton1.Image = ((System.Drawing.Image)(resources.GetObject("saveButton1.Image")));
            this.saveButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveButton1.Location = new System.Drawing.Point(505, 83);
            this.saveButton1.Name = "saveButton1";
            this.saveButton1.Size = new System.Drawing.Size(113, 35);
            this.saveButton1.TabIndex = 9;
            this.saveButton1.Text = "Generate Bill";
            this.saveButton1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.saveButton1.UseVisualStyleBackColor = true;
            this.saveButton1.Click += new System.EventHandler(this.btnGenerateBill_Click);
            // 
            // closeButton1
            // 
            this.closeButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton1.Image = ((System.Drawing.Image)(resources.GetObject("closeButton1.Image")));
            this.closeButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.closeButton1.Location = new System.Drawing.Point(637, 83);
            this.closeButton1.Name = "closeButton1";
            this.closeButton1.Size = new System.Drawing.Size(94, 35);
            this.closeButton1.TabIndex = 10;
            this.closeButton1.Text = "Close";
            this.closeButton1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.closeButton1.UseVisualStyleBackColor = true;
            this.closeButton1.Click += new System.EventHandler(this.closeButton1_Click);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.lblListOrders);
            this.pnlHeader.Controls.Add(this.btnPrintKOT);
            this.pnlHeader.Controls.Add(this.txtTime);
            this.pnlHeader.Controls.Add(this.boldLabel2);
            this.pnlHeader.Controls.Add(this.lblAdvanceBooking);
            this.pnlHeader.Controls.Add(this.txtAddress1);
            this.pnlHeader.Controls.Add(this.txtAddress2);
            this.pnlHeader.Controls.Add(this.txtIsHomeDelivery);
            this.pnlHeader.Controls.Add(this.txtCustomerName);
            this.pnlHeader.Controls.Add(this.txtMobileNumber);
            this.pnlHeader.Controls.Add(this.txtDate);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(755, 101);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblListOrders
            // 
            this.lblListOrders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblListOrders.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblListOrders.Location = new System.Drawing.Point(555, 71);
            this.lblListOrders.Name = "lblListOrders";
            this.lblListOrders.Size = new System.Drawing.Size(77, 26);
            this.lblListOrders.TabIndex = 12;
            this.lblListOrders.Text = "List Orders";
            this.lblListOrders.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblListOrders.Click += new System.EventHandler(this.lblListOrders_Click);
            // 
            // btnPrintKOT
            // 
            this.btnPrintKOT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintKOT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnPrintKOT.Location = new System.Drawing.Point(646, 71);
            this.btnPrintKOT.Name = "btnPrintKOT";
            this.btnPrintKOT.Size = new System.Drawing.Size(77, 26);
            this.btnPrintKOT.TabIndex = 11;
            this.btnPrintKOT.Text = "Print KOT";
            this.btnPrintKOT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrintKOT.Click += new System.EventHandler(this.btnPrintKOT_Click);
            // 
            // txtTime
            // 
            this.txtTime.CustomFormat = "";
            this.txtTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.txtTime.Location = new System.Drawing.Point(268, 4);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(66, 20);
            this.txtTime.TabIndex = 1;
            this.txtTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTime_KeyDown);
            // 
            // boldLabel2
            // 
            this.boldLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.boldLabel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.boldLabel2.Location = new System.Drawing.Point(307, 71);
            this.boldLabel2.Name = "boldLabel2";
            this.boldLabel2.Size = new System.Drawing.Size(77, 26);
            this.boldLabel2.TabIndex = 10;
            this.boldLabel2.Text = "New Order";
            this.boldLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.boldLabel2.Click += new System.EventHandler(this.lblNewOrder_Click);
            // 
            // lblAdvanceBooking
            // 
            this.lblAdvanceBooking.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAdvanceBooking.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAdvanceBooking.Location = new System.Drawing.Point(395, 71);
            this.lblAdvanceBooking.Name = "lblAdvanceBooking";
            this.lblAdvanceBooking.Size = new System.Drawing.Size(149, 26);
            this.lblAdvanceBooking.TabIndex = 7;
            this.lblAdvanceBooking.Text = "Set As Advance Booking";
            this.lblAdvanceBooking.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAdvanceBooking.Click += new System.EventHandler(this.lblAdvanceBooking_Click);
            // 
            // txtAddress1
            // 
            this.txtAddress1.AddEndOfList = false;
            this.txtAddress1.ColumnIndex = 0;
            this.txtAddress1.ColumnName = null;
            this.txtAddress1.ControlInGrid = false;
            this.txtAddress1.DoNotClearListViewItems = false;
            this.txtAddress1.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Controls;
            this.txtAddress1.HideSelection = true;
            this.txtAddress1.IsAllowNegativeValue = false;
            this.txtAddress1.IsBooleanValue = false;
            this.txtAddress1.IsDate = false;
            this.txtAddress1.IsDeal = false;
            this.txtAddress1.IsDrCr = false;
            this.txtAddress1.IsEmailField = false;
            this.txtAddress1.IsExpDate = false;
            this.txtAddress1.IsFirstObject = false;
            this.txtAddress1.IsNotValidateFinancialYear = false;
            this.txtAddress1.IsNumericOnlyField = false;
            this.txtAddress1.IsSpecialCharsNotAllowed = false;
            this.txtAddress1.IsURLField = false;
            this.txtAddress1.IsValidControl = false;
            this.txtAddress1.KeepListVisible = false;
            this.txtAddress1.Label = "Address (1)";
            this.txtAddress1.ListDataHeaders = null;
            this.txtAddress1.ListDataIdField = null;
            this.txtAddress1.ListDataRows = null;
            this.txtAddress1.ListviewControl = null;
            this.txtAddress1.ListviewControlHeight = 0;
            this.txtAddress1.ListviewControlWidth = 0;
            this.txtAddress1.ListviewOnFocus = false;
            this.txtAddress1.Location = new System.Drawing.Point(3, 50);
            this.txtAddress1.MaxLength = 50;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.NextFocusControl = null;
            this.txtAddress1.NoProperCasing = false;
            this.txtAddress1.ParentGrid = null;
            this.txtAddress1.PasswordChar = '\0';
            this.txtAddress1.PutCursorToEndOnfocus = false;
            this.txtAddress1.ReadOnly = false;
            this.txtAddress1.ReplacementValueOfSpaceKey = null;
            this.txtAddress1.RequiredField = false;
            this.txtAddress1.SearchByCode = false;
            this.txtAddress1.SearchCode = null;
            this.txtAddress1.SelectedId = null;
            this.txtAddress1.SelectionLength = 0;
            this.txtAddress1.SelectionStart = 0;
            this.txtAddress1.ShowLabel = true;
            this.txtAddress1.ShowListviewActualSize = false;
            this.txtAddress1.Size = new System.Drawing.Size(386, 18);
            this.txtAddress1.StopEnterKey = false;
            this.txtAddress1.SupressValidation = false;
            this.txtAddress1.TabIndex = 5;
            this.txtAddress1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAddress1.TextBoxBoolean = false;
            this.txtAddress1.TextBoxDate = null;
            this.txtAddress1.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAddress1.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtAddress1.TextBoxExpDateFormat = null;
            this.txtAddress1.ToolTipOnFocus = null;
            this.txtAddress1.ValidValue = null;
            this.txtAddress1.WordWrap = true;
            // 
            // txtAddress2
            // 
            this.txtAddress2.AddEndOfList = false;
            this.txtAddress2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddress2.ColumnIndex = 0;
            this.txtAddress2.ColumnName = null;
            this.txtAddress2.ControlInGrid = false;
            this.txtAddress2.DoNotClearListViewItems = false;
            this.txtAddress2.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Controls;
            this.txtAddress2.HideSelection = true;
            this.txtAddress2.IsAllowNegativeValue = false;
            this.txtAddress2.IsBooleanValue = false;
            this.txtAddress2.IsDate = false;
            this.txtAddress2.IsDeal = false;
            this.txtAddress2.IsDrCr = false;
            this.txtAddress2.IsEmailField = false;
            this.txtAddress2.IsExpDate = false;
            this.txtAddress2.IsFirstObject = false;
            this.txtAddress2.IsNotValidateFinancialYear = false;
            this.txtAddress2.IsNumericOnlyField = false;
            this.txtAddress2.IsSpecialCharsNotAllowed = false;
            this.txtAddress2.IsURLField = false;
            this.txtAddress2.IsValidControl = false;
            this.txtAddress2.KeepListVisible = false;
            this.txtAddress2.Label = "Address (2)";
            this.txtAddress2.ListDataHeaders = null;
            this.txtAddress2.ListDataIdField = null;
            this.txtAddress2.ListDataRows = null;
            this.txtAddress2.ListviewControl = null;
            this.txtAddress2.ListviewControlHeight = 0;
            this.txtAddress2.ListviewControlWidth = 0;
            this.txtAddress2.ListviewOnFocus = false;
            this.txtAddress2.Location = new System.Drawing.Point(400, 50);
            this.txtAddress2.MaxLength = 50;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.NextFocusControl = null;
            this.txtAddress2.NoProperCasing = false;
            this.txtAddress2.ParentGrid = null;
            this.txtAddress2.PasswordChar = '\0';
            this.txtAddress2.PutCursorToEndOnfocus = false;
            this.txtAddress2.ReadOnly = false;
            this.txtAddress2.ReplacementValueOfSpaceKey = null;
            this.txtAddress2.RequiredField = false;
            this.txtAddress2.SearchByCode = false;
            this.txtAddress2.SearchCode = null;
            this.txtAddress2.SelectedId = null;
            this.txtAddress2.SelectionLength = 0;
            this.txtAddress2.SelectionStart = 0;
            this.txtAddress2.ShowLabel = true;
            this.txtAddress2.ShowListviewActualSize = false;
            this.txtAddress2.Size = new System.Drawing.Size(346, 18);
            this.txtAddress2.StopEnterKey = true;
            this.txtAddress2.SupressValidation = false;
            this.txtAddress2.TabIndex = 6;
            this.txtAddress2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAddress2.TextBoxBoolean = false;
            this.txtAddress2.TextBoxDate = null;
            this.txtAddress2.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAddress2.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtAddress2.TextBoxExpDateFormat = null;
            this.txtAddress2.ToolTipOnFocus = null;
            this.txtAddress2.ValidValue = null;
            this.txtAddress2.WordWrap = true;
            // 
            // txtIsHomeDelivery
            // 
            this.txtIsHomeDelivery.AddEndOfList = false;
            this.txtIsHomeDelivery.ColumnIndex = 0;
            this.txtIsHomeDelivery.ColumnName = null;
            this.txtIsHomeDelivery.ControlInGrid = false;
            this.txtIsHomeDelivery.DoNotClearListViewItems = false;
            this.txtIsHomeDelivery.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Controls;
            this.txtIsHomeDelivery.HideSelection = true;
            this.txtIsHomeDelivery.IsAllowNegativeValue = false;
            this.txtIsHomeDelivery.IsBooleanValue = true;
            this.txtIsHomeDelivery.IsDate = false;
            this.txtIsHomeDelivery.IsDeal = false;
            this.txtIsHomeDelivery.IsDrCr = false;
            this.txtIsHomeDelivery.IsEmailField = false;
            this.txtIsHomeDelivery.IsExpDate = false;
            this.txtIsHomeDelivery.IsFirstObject = false;
            this.txtIsHomeDelivery.IsNotValidateFinancialYear = false;
            this.txtIsHomeDelivery.IsNumericOnlyField = false;
            this.txtIsHomeDelivery.IsSpecialCharsNotAllowed = false;
            this.txtIsHomeDelivery.IsURLField = false;
            this.txtIsHomeDelivery.IsValidControl = false;
            this.txtIsHomeDelivery.KeepListVisible = false;
            this.txtIsHomeDelivery.Label = "Is Home Delivery?";
            this.txtIsHomeDelivery.ListDataHeaders = null;
            this.txtIsHomeDelivery.ListDataIdField = null;
            this.txtIsHomeDelivery.ListDataRows = null;
            this.txtIsHomeDelivery.ListviewControl = null;
            this.txtIsHomeDelivery.ListviewControlHeight = 0;
            this.txtIsHomeDelivery.ListviewControlWidth = 0;
            this.txtIsHomeDelivery.ListviewOnFocus = false;
            this.txtIsHomeDelivery.Location = new System.Drawing.Point(3, 26);
            this.txtIsHomeDelivery.MaxLength = 32767;
            this.txtIsHomeDelivery.Name = "txtIsHomeDelivery";
            this.txtIsHomeDelivery.NextFocusControl = null;
            this.txtIsHomeDelivery.NoProperCasing = false;
            this.txtIsHomeDelivery.ParentGrid = null;
            this.txtIsHomeDelivery.PasswordChar = '\0';
            this.txtIsHomeDelivery.PutCursorToEndOnfocus = false;
            this.txtIsHomeDelivery.ReadOnly = false;
            this.txtIsHomeDelivery.ReplacementValueOfSpaceKey = null;
            this.txtIsHomeDelivery.RequiredField = true;
            this.txtIsHomeDelivery.SearchByCode = false;
            this.txtIsHomeDelivery.SearchCode = null;
            this.txtIsHomeDelivery.SelectedId = null;
            this.txtIsHomeDelivery.SelectionLength = 0;
            this.txtIsHomeDelivery.SelectionStart = 0;
            this.txtIsHomeDelivery.ShowLabel = true;
            this.txtIsHomeDelivery.ShowListviewActualSize = false;
            this.txtIsHomeDelivery.Size = new System.Drawing.Size(253, 18);
            this.txtIsHomeDelivery.StopEnterKey = false;
            this.txtIsHomeDelivery.SupressValidation = false;
            this.txtIsHomeDelivery.TabIndex = 3;
            this.txtIsHomeDelivery.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtIsHomeDelivery.TextBoxBoolean = false;
            this.txtIsHomeDelivery.TextBoxDate = null;
            this.txtIsHomeDelivery.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtIsHomeDelivery.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtIsHomeDelivery.TextBoxExpDateFormat = null;
            this.txtIsHomeDelivery.ToolTipOnFocus = null;
            this.txtIsHomeDelivery.ValidValue = null;
            this.txtIsHomeDelivery.WordWrap = true;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.AddEndOfList = false;
            this.txtCustomerName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomerName.ColumnIndex = 0;
            this.txtCustomerName.ColumnName = null;
            this.txtCustomerName.ControlInGrid = false;
            this.txtCustomerName.DoNotClearListViewItems = false;
            this.txtCustomerName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Controls;
            this.txtCustomerName.HideSelection = true;
            this.txtCustomerName.IsAllowNegativeValue = false;
            this.txtCustomerName.IsBooleanValue = false;
            this.txtCustomerName.IsDate = false;
            this.txtCustomerName.IsDeal = false;
            this.txtCustomerName.IsDrCr = false;
            this.txtCustomerName.IsEmailField = false;
            this.txtCustomerName.IsExpDate = false;
            this.txtCustomerName.IsFirstObject = false;
            this.txtCustomerName.IsNotValidateFinancialYear = false;
            this.txtCustomerName.IsNumericOnlyField = false;
            this.txtCustomerName.IsSpecialCharsNotAllowed = false;
            this.txtCustomerName.IsURLField = false;
            this.txtCustomerName.IsValidControl = false;
            this.txtCustomerName.KeepListVisible = false;
            this.txtCustomerName.Label = "Customer Name";
            this.txtCustomerName.ListDataHeaders = null;
            this.txtCustomerName.ListDataIdField = null;
            this.txtCustomerName.ListDataRows = null;
            this.txtCustomerName.ListviewControl = null;
            this.txtCustomerName.ListviewControlHeight = 0;
            this.txtCustomerName.ListviewControlWidth = 0;
            this.txtCustomerName.ListviewOnFocus = false;
            this.txtCustomerName.Location = new System.Drawing.Point(400, 26);
            this.txtCustomerName.MaxLength = 50;
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.NextFocusControl = null;
            this.txtCustomerName.NoProperCasing = false;
            this.txtCustomerName.ParentGrid = null;
            this.txtCustomerName.PasswordChar = '\0';
            this.txtCustomerName.PutCursorToEndOnfocus = false;
            this.txtCustomerName.ReadOnly = false;
            this.txtCustomerName.ReplacementValueOfSpaceKey = null;
            this.txtCustomerName.RequiredField = false;
            this.txtCustomerName.SearchByCode = false;
            this.txtCustomerName.SearchCode = null;
            this.txtCustomerName.SelectedId = null;
            this.txtCustomerName.SelectionLength = 0;
            this.txtCustomerName.SelectionStart = 0;
            this.txtCustomerName.ShowLabel = true;
            this.txtCustomerName.ShowListviewActualSize = false;
            this.txtCustomerName.Size = new System.Drawing.Size(346, 18);
            this.txtCustomerName.StopEnterKey = false;
            this.txtCustomerName.SupressValidation = false;
            this.txtCustomerName.TabIndex = 4;
            this.txtCustomerName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCustomerName.TextBoxBoolean = false;
            this.txtCustomerName.TextBoxDate = null;
            this.txtCustomerName.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCustomerName.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtCustomerName.TextBoxExpDateFormat = null;
            this.txtCustomerName.ToolTipOnFocus = null;
            this.txtCustomerName.ValidValue = null;
            this.txtCustomerName.WordWrap = true;
            // 
            // txtMobileNumber
            // 
            this.txtMobileNumber.AddEndOfList = false;
            this.txtMobileNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMobileNumber.ColumnIndex = 0;
            this.txtMobileNumber.ColumnName = null;
            this.txtMobileNumber.ControlInGrid = false;
            this.txtMobileNumber.DoNotClearListViewItems = false;
            this.txtMobileNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Controls;
            this.txtMobileNumber.HideSelection = true;
            this.txtMobileNumber.IsAllowNegativeValue = false;
            this.txtMobileNumber.IsBooleanValue = false;
            this.txtMobileNumber.IsDate = false;
            this.txtMobileNumber.IsDeal = false;
            this.txtMobileNumber.IsDrCr = false;
            this.txtMobileNumber.IsEmailField = false;
            this.txtMobileNumber.IsExpDate = false;
            this.txtMobileNumber.IsFirstObject = false;
            this.txtMobileNumber.IsNotValidateFinancialYear = false;
            this.txtMobileNumber.IsNumericOnlyField = false;
            this.txtMobileNumber.IsSpecialCharsNotAllowed = false;
            this.txtMobileNumber.IsURLField = false;
            this.txtMobileNumber.IsValidControl = false;
            this.txtMobileNumber.KeepListVisible = false;
            this.txtMobileNumber.Label = "Mobile Number";
            this.txtMobileNumber.ListDataHeaders = null;
            this.txtMobileNumber.ListDataIdField = null;
            this.txtMobileNumber.ListDataRows = null;
            this.txtMobileNumber.ListviewControl = null;
            this.txtMobileNumber.ListviewControlHeight = 0;
            this.txtMobileNumber.ListviewControlWidth = 0;
            this.txtMobileNumber.ListviewOnFocus = false;
            this.txtMobileNumber.Location = new System.Drawing.Point(400, 4);
            this.txtMobileNumber.MaxLength = 23;
            this.txtMobileNumber.Name = "txtMobileNumber";
            this.txtMobileNumber.NextFocusControl = null;
            this.txtMobileNumber.NoProperCasing = false;
            this.txtMobileNumber.ParentGrid = null;
            this.txtMobileNumber.PasswordChar = '\0';
            this.txtMobileNumber.PutCursorToEndOnfocus = false;
            this.txtMobileNumber.ReadOnly = false;
            this.txtMobileNumber.ReplacementValueOfSpaceKey = null;
            this.txtMobileNumber.RequiredField = false;
            this.txtMobileNumber.SearchByCode = false;
            this.txtMobileNumber.SearchCode = null;
            this.txtMobileNumber.SelectedId = null;
            this.txtMobileNumber.SelectionLength = 0;
            this.txtMobileNumber.SelectionStart = 0;
            this.txtMobileNumber.ShowLabel = true;
            this.txtMobileNumber.ShowListviewActualSize = false;
            this.txtMobileNumber.Size = new System.Drawing.Size(346, 18);
            this.txtMobileNumber.StopEnterKey = false;
            this.txtMobileNumber.SupressValidation = false;
            this.txtMobileNumber.TabIndex = 2;
            this.txtMobileNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMobileNumber.TextBoxBoolean = false;
            this.txtMobileNumber.TextBoxDate = null;
            this.txtMobileNumber.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMobileNumber.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtMobileNumber.TextBoxExpDateFormat = null;
            this.txtMobileNumber.ToolTipOnFocus = null;
            this.txtMobileNumber.ValidValue = null;
            this.txtMobileNumber.WordWrap = true;
            // 
            // txtDate
            // 
            this.txtDate.AddEndOfList = false;
            this.txtDate.ColumnIndex = 0;
            this.txtDate.ColumnName = null;
            this.txtDate.ControlInGrid = false;
            this.txtDate.DoNotClearListViewItems = false;
            this.txtDate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.Controls;
            this.txtDate.HideSelection = true;
            this.txtDate.IsAllowNegativeValue = false;
            this.txtDate.IsBooleanValue = false;
            this.txtDate.IsDate = true;
            this.txtDate.IsDeal = false;
            this.txtDate.IsDrCr = false;
            this.txtDate.IsEmailField = false;
            this.txtDate.IsExpDate = false;
            this.txtDate.IsFirstObject = true;
            this.txtDate.IsNotValidateFinancialYear = false;
            this.txtDate.IsNumericOnlyField = false;
            this.txtDate.IsSpecialCharsNotAllowed = false;
            this.txtDate.IsURLField = false;
            this.txtDate.IsValidControl = false;
            this.txtDate.KeepListVisible = false;
            this.txtDate.Label = "Booking/Order Date";
            this.txtDate.ListDataHeaders = null;
            this.txtDate.ListDataIdField = null;
            this.txtDate.ListDataRows = null;
            this.txtDate.ListviewControl = null;
            this.txtDate.ListviewControlHeight = 0;
            this.txtDate.ListviewControlWidth = 0;
            this.txtDate.ListviewOnFocus = false;
            this.txtDate.Location = new System.Drawing.Point(3, 4);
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
            this.txtDate.Size = new System.Drawing.Size(253, 18);
            this.txtDate.StopEnterKey = false;
            this.txtDate.SupressValidation = false;
            this.txtDate.TabIndex = 0;
            this.txtDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDate.TextBoxBoolean = false;
            this.txtDate.TextBoxDate = null;
            this.txtDate.TextBoxDecimal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDate.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Debit;
            this.txtDate.TextBoxExpDateFormat = null;
            this.txtDate.ToolTipOnFocus = null;
            this.txtDate.ValidValue = null;
            this.txtDate.WordWrap = true;
            // 
            // ctlRestaurantOrders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "ctlRestaurantOrders";
            this.Size = new System.Drawing.Size(755, 496);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RenneLia.CustomControls.NormalPanel pnlMain;
        private RenneLia.CustomControls.NormalPanel pnlHeader;
        private RenneLia.CustomControls.NormalPanel pnlFooter;
        private RenneLia.CustomControls.CloseButton closeButton1;
        private RenneLia.CustomControls.SaveButton saveButton1;
        private RenneLia.CustomControls.ctlGistTextBox txtDate;
        private RenneLia.CustomControls.BigBoldLabel lblTableName;
        private RenneLia.CustomControls.NormalLabel lblDelete;
        private RenneLia.CustomControls.BoldLabel lblOrderNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtMobileNumber;
        private RenneLia.CustomControls.ctlGistTextBox txtCustomerName;
        private RenneLia.CustomControls.ctlGistTextBox txtAddress1;
        private RenneLia.CustomControls.ctlGistTextBox txtAddress2;
        private RenneLia.CustomControls.ctlGistTextBox txtIsHomeDelivery;
        private RenneLia.CustomControls.BoldLabel lblOrderValue;
        private RenneLia.CustomControls.NormalLabel lblCancelOrder;
        private RenneLia.CustomControls.GistListView listViewProducts;
        private RenneLia.CustomControls.BoldLabel lblAdvanceBooking;
        private RenneLia.CustomControls.BoldLabel boldLabel2;
        private RenneLia.CustomControls.BoldLabel lblTaxTotal;
        private RenneLia.CustomControls.BoldLabel lblOrderTotal;
        private System.Windows.Forms.DateTimePicker txtTime;
        private RenneLia.CustomControls.SaveButton btnSaveDraft;
        private RenneLia.CustomControls.BoldLabel btnPrintKOT;
        private RenneLia.CustomControls.BoldLabel lblListOrders;


    }
}
