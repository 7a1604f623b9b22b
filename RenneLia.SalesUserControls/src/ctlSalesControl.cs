/*
 * Lays out the sales voucher screen: a header docked at the top, a footer docked at the bottom,
 * and a products panel filling the space between. It also wires clicks, paint, load and
 * background-save events to ctlSales handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Enums;
using RenneLia.CommonUserControls;
using System.Data.Common;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BusinessEntities;
using RenneLia.CommonEntities;
using RenneLia.Master.Account.Entities;
using RenneLia.BAL.SystemBAL;
using RenneLia.BAL.Inventory.SalesBAL;
using static RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums;

namespace RenneLia.SalesUserControls
{
    public partial class ctlSales : SalesBaseControl
    {
        /// <summary>
        /// Each SetChildIndex call moves its control to the front, which leaves ListViewCtl on top
        /// of everything. The header and footer then claim their edges first, and pnlProducts fills
        /// whatever height remains.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSales));
            this.pnlHeader = new RenneLia.CustomControls.NormalPanel();
            this.txtDueDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblSearchMobileNumber = new RenneLia.CustomControls.BoldLabel();
            this.lblLastSavedBill = new RenneLia.CustomControls.BoldLabel();
            this.lblStateAndTaxNumber = new RenneLia.CustomControls.BoldLabel();
            this.lblLocalOrInterstateSales = new RenneLia.CustomControls.BoldLabel();
            this.lblCounterLabel = new RenneLia.CustomControls.NormalLabel();
            this.lblCounterName = new RenneLia.CustomControls.BoldLabel();
            this.lblOverDueAmount = new RenneLia.CustomControls.BoldLabel();
            this.txtSalesAccount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtVoucherType = new RenneLia.CustomControls.ctlGistTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblBalance = new RenneLia.CustomControls.HintLabel();
            this.txtCustomer = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtInvoiceDate = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtInvoiceNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtNarration = new RenneLia.CustomControls.ctlGistTextBox();
            this.pnlFooter = new RenneLia.CustomControls.NormalPanel();
            this.pnlBillAmount = new RenneLia.CustomControls.NormalPanel();
            this.txtRefNumber = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtTaxRoundOff = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblTaxTotal = new RenneLia.CustomControls.BoldLabel();
            this.lblBalanceOfTender = new RenneLia.CustomControls.BoldLabel();
            this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
            this.lblEWaybillDetail = new RenneLia.CustomControls.BoldLabel();
            this.lblDiscountTaxOnTotalBill = new RenneLia.CustomControls.BoldLabel();
            this.lblAdvanceAdjustment = new RenneLia.CustomControls.BoldLabel();
            this.lblOtherDetails = new RenneLia.CustomControls.BoldLabel();
            this.btnSave = new RenneLia.CustomControls.SaveButton();
            this.btnClose = new RenneLia.CustomControls.CloseButton();
            this.lblSalesOrder = new RenneLia.CustomControls.BoldLabel();
            this.lblScheme = new RenneLia.CustomControls.BoldLabel();
            this.normalPanel1 = new RenneLia.CustomControls.NormalPanel();
            this.lblTotalCharges = new RenneLia.CustomControls.HintLabel();
            this.lblTax2AndCessTotal = new RenneLia.CustomControls.HintLabel();
            this.lblBasicTotal = new RenneLia.CustomControls.BoldLabel();
            this.lblTotalQty = new RenneLia.CustomControls.HintLabel();
            this.lblItemTotalDiscount = new RenneLia.CustomControls.HintLabel();
            this.lblItemCount = new RenneLia.CustomControls.HintLabel();
            this.lblItemCessTotal = new RenneLia.CustomControls.HintLabel();
            this.txtSalesDiscount = new RenneLia.CustomControls.ctlGistTextBox();
            this.txtSalesRoundOff = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblItemTotalExcise = new RenneLia.CustomControls.HintLabel();
            this.lblSalesNetAmount = new RenneLia.CustomControls.BoldLabel();
            this.txtDoctorName = new RenneLia.CustomControls.ctlGistTextBox();
            this.lblItemTotal = new RenneLia.CustomControls.BoldLabel();
            this.pnlExpencesAndPOS = new RenneLia.CustomControls.NormalPanel();
            this.pnlExpensesHeader = new RenneLia.CustomControls.NormalPanel();
            this.lblExpensesTax2Total = new RenneLia.CustomControls.HintLabel();
            this.lblExpensesTax1Total = new RenneLia.CustomControls.HintLabel();
            this.lblExpensesTotal = new RenneLia.CustomControls.HintLabel();
            this.btnExpenses = new RenneLia.CustomControls.BoldLabel();
            this.pnlProducts = new RenneLia.CustomControls.NormalPanel();
            this.backgroundWorkerSave = new System.ComponentModel.BackgroundWorker();
            this.pnlHeader.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlBillAmount.SuspendLayout();
            this.normalPanel2.SuspendLayout();
            this.normalPanel1.SuspendLayout();
            this.pnlExpencesAndPOS.SuspendLayout();
            this.pnlExpensesHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewCtl
            // 
            this.ListViewCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListViewCtl.Location = new System.Drawing.Point(1866, 149);
            this.ListViewCtl.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.ListViewCtl.Size = new System.Drawing.Size(220, 230);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.txtDueDate);
            this.pnlHeader.Controls.Add(this.lblSearchMobileNumber);
            this.pnlHeader.Controls.Add(this.lblLastSavedBill);
            this.pnlHeader.Controls.Add(this.lblStateAndTaxNumber);
            this.pnlHeader.Controls.Add(this.lblLocalOrInterstateSales);
            this.pnlHeader.Controls.Add(this.lblCounterLabel);
            this.pnlHeader.Controls.Add(this.lblCounterName);
            this.pnlHeader.Controls.Add(this.lblOverDueAmount);
            this.pnlHeader.Controls.Add(this.txtSalesAccount);
            this.pnlHeader.Controls.Add(this.txtVoucherType);
            this.pnlHeader.Controls.Add(this.groupBox1);
            this.pnlHeader.Controls.Add(this.lblBalance);
            this.pnlHeader.Controls.Add(this.txtCustomer);
            this.pnlHeader.Controls.Add(this.txtInvoiceDate);
            this.pnlHeader.Controls.Add(this.txtInvoiceNumber);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1893, 145);
            this.pnlHeader.TabIndex = 2;
            // 
            // txtDueDate
            // 
            this.txtDueDate.ActualValue = 0;
            this.txtDueDate.AddEndOfList = false;
            this.txtDueDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDueDate.ColumnIndex = 0;
            this.txtDueDate.ColumnName = null;
            this.txtDueDate.ControlInGrid = false;
            this.txtDueDate.DoNotClearListViewItems = false;
            this.txtDueDate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.DisplayDate;
            this.txtDueDate.HideSelection = true;
            this.txtDueDate.IsAllowNegativeValue = false;
            this.txtDueDate.IsBooleanValue = false;
            this.txtDueDate.IsDate = true;
            this.txtDueDate.IsDeal = false;
            this.txtDueDate.IsDrCr = false;
            this.txtDueDate.IsEmailField = false;
            this.txtDueDate.IsExpDate = false;
            this.txtDueDate.IsFirstObject = true;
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
            this.txtDueDate.Location = new System.Drawing.Point(1485, 71);
            this.txtDueDate.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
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
            this.txtDueDate.Size = new System.Drawing.Size(386, 28);
            this.txtDueDate.StopEnterKey = false;
            this.txtDueDate.SupressValidation = false;
            this.txtDueDate.TabIndex = 4;
            this.txtDueDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDueDate.TextBoxBoolean = false;
            this.txtDueDate.TextBoxDate = null;
            this.txtDueDate.TextBoxDecimal = 0;
            this.txtDueDate.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtDueDate.TextBoxExpDateFormat = null;
            this.txtDueDate.ToolTipOnFocus = null;
            this.txtDueDate.ValidValue = null;
            this.txtDueDate.Visible = false;
            this.txtDueDate.WordWrap = true;
            // 
            // lblSearchMobileNumber
            // 
            this.lblSearchMobileNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSearchMobileNumber.AutoSize = true;
            this.lblSearchMobileNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSearchMobileNumber.ForeColor = System.Drawing.Color.Maroon;
            this.lblSearchMobileNumber.Location = new System.Drawing.Point(1685, 40);
            this.lblSearchMobileNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSearchMobileNumber.Name = "lblSearchMobileNumber";
            this.lblSearchMobileNumber.Size = new System.Drawing.Size(117, 22);
            this.lblSearchMobileNumber.TabIndex = 21;
            this.lblSearchMobileNumber.Text = "Mobile Number";
            this.lblSearchMobileNumber.Click += new System.EventHandler(this.lblSearchMobileNumber_Click);
            // 
            // lblLastSavedBill
            // 
            this.lblLastSavedBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastSavedBill.AutoSize = true;
            this.lblLastSavedBill.Location = new System.Drawing.Point(1642, 111);
            this.lblLastSavedBill.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLastSavedBill.Name = "lblLastSavedBill";
            this.lblLastSavedBill.Size = new System.Drawing.Size(131, 20);
            this.lblLastSavedBill.TabIndex = 20;
            this.lblLastSavedBill.Text = "Saved Bill: 00000";
            this.lblLastSavedBill.Visible = false;
            this.lblLastSavedBill.Click += new System.EventHandler(this.lblLastBill_Click);
            // 
            // lblStateAndTaxNumber
            // 
            this.lblStateAndTaxNumber.AutoSize = true;
            this.lblStateAndTaxNumber.Location = new System.Drawing.Point(1034, 57);
            this.lblStateAndTaxNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStateAndTaxNumber.Name = "lblStateAndTaxNumber";
            this.lblStateAndTaxNumber.Size = new System.Drawing.Size(49, 20);
            this.lblStateAndTaxNumber.TabIndex = 19;
            this.lblStateAndTaxNumber.Text = "..........";
            this.lblStateAndTaxNumber.Visible = false;
            this.lblStateAndTaxNumber.Click += new System.EventHandler(this.lblStateAndTaxNumber_Click);
            // 
            // lblLocalOrInterstateSales
            // 
            this.lblLocalOrInterstateSales.AutoSize = true;
            this.lblLocalOrInterstateSales.ForeColor = System.Drawing.Color.Maroon;
            this.lblLocalOrInterstateSales.Location = new System.Drawing.Point(1548, 15);
            this.lblLocalOrInterstateSales.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLocalOrInterstateSales.Name = "lblLocalOrInterstateSales";
            this.lblLocalOrInterstateSales.Size = new System.Drawing.Size(29, 20);
            this.lblLocalOrInterstateSales.TabIndex = 16;
            this.lblLocalOrInterstateSales.Text = ".....";
            this.lblLocalOrInterstateSales.Click += new System.EventHandler(this.lblLocalOrInterstateSales_Click);
            // 
            // lblCounterLabel
            // 
            this.lblCounterLabel.AutoSize = true;
            this.lblCounterLabel.Location = new System.Drawing.Point(1034, 111);
            this.lblCounterLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCounterLabel.Name = "lblCounterLabel";
            this.lblCounterLabel.Size = new System.Drawing.Size(112, 20);
            this.lblCounterLabel.TabIndex = 15;
            this.lblCounterLabel.Text = "Counter Name";
            this.lblCounterLabel.Visible = false;
            // 
            // lblCounterName
            // 
            this.lblCounterName.AutoSize = true;
            this.lblCounterName.Location = new System.Drawing.Point(1180, 109);
            this.lblCounterName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCounterName.Name = "lblCounterName";
            this.lblCounterName.Size = new System.Drawing.Size(224, 20);
            this.lblCounterName.TabIndex = 14;
            this.lblCounterName.Text = "counter name [click to change]";
            this.lblCounterName.Visible = false;
            this.lblCounterName.Click += new System.EventHandler(this.lblCounterName_Click);
            // 
            // lblOverDueAmount
            // 
            this.lblOverDueAmount.ForeColor = System.Drawing.Color.DarkRed;
            this.lblOverDueAmount.Location = new System.Drawing.Point(740, 109);
            this.lblOverDueAmount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOverDueAmount.Name = "lblOverDueAmount";
            this.lblOverDueAmount.Size = new System.Drawing.Size(284, 28);
            this.lblOverDueAmount.TabIndex = 12;
            this.lblOverDueAmount.Text = "Bill Overdue:0.00";
            // 
            // txtSalesAccount
            // 
            this.txtSalesAccount.ActualValue = 0;
            this.txtSalesAccount.AddEndOfList = false;
            this.txtSalesAccount.ColumnIndex = 0;
            this.txtSalesAccount.ColumnName = null;
            this.txtSalesAccount.ControlInGrid = false;
            this.txtSalesAccount.DoNotClearListViewItems = false;
            this.txtSalesAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.DisplayDate;
            this.txtSalesAccount.HideSelection = true;
            this.txtSalesAccount.IsAllowNegativeValue = false;
            this.txtSalesAccount.IsBooleanValue = false;
            this.txtSalesAccount.IsDate = false;
            this.txtSalesAccount.IsDeal = false;
            this.txtSalesAccount.IsDrCr = false;
            this.txtSalesAccount.IsEmailField = false;
            this.txtSalesAccount.IsExpDate = false;
            this.txtSalesAccount.IsFirstObject = false;
            this.txtSalesAccount.IsNotValidateFinancialYear = false;
            this.txtSalesAccount.IsNumericOnlyField = false;
            this.txtSalesAccount.IsSpecialCharsNotAllowed = false;
            this.txtSalesAccount.IsURLField = false;
            this.txtSalesAccount.IsValidControl = false;
            this.txtSalesAccount.KeepListVisible = false;
            this.txtSalesAccount.Label = "Sales Account";
            this.txtSalesAccount.ListDataHeaders = null;
            this.txtSalesAccount.ListDataIdField = null;
            this.txtSalesAccount.ListDataRows = null;
            this.txtSalesAccount.ListviewControl = null;
            this.txtSalesAccount.ListviewControlHeight = 0;
            this.txtSalesAccount.ListviewControlWidth = 0;
            this.txtSalesAccount.ListviewOnFocus = false;
            this.txtSalesAccount.Location = new System.Drawing.Point(6, 109);
            this.txtSalesAccount.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtSalesAccount.MaxLength = 100;
            this.txtSalesAccount.Name = "txtSalesAccount";
            this.txtSalesAccount.NextFocusControl = null;
            this.txtSalesAccount.NoProperCasing = false;
            this.txtSalesAccount.ParentGrid = null;
            this.txtSalesAccount.PasswordChar = '\0';
            this.txtSalesAccount.PutCursorToEndOnfocus = false;
            this.txtSalesAccount.ReadOnly = false;
            this.txtSalesAccount.ReplacementValueOfSpaceKey = null;
            this.txtSalesAccount.RequiredField = true;
            this.txtSalesAccount.SearchByCode = false;
            this.txtSalesAccount.SearchCode = null;
            this.txtSalesAccount.SelectedId = null;
            this.txtSalesAccount.SelectionLength = 0;
            this.txtSalesAccount.SelectionStart = 0;
            this.txtSalesAccount.ShowLabel = true;
            this.txtSalesAccount.ShowListviewActualSize = false;
            this.txtSalesAccount.Size = new System.Drawing.Size(724, 28);
            this.txtSalesAccount.StopEnterKey = false;
            this.txtSalesAccount.SupressValidation = false;
            this.txtSalesAccount.TabIndex = 8;
            this.txtSalesAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSalesAccount.TextBoxBoolean = false;
            this.txtSalesAccount.TextBoxDate = null;
            this.txtSalesAccount.TextBoxDecimal = 0;
            this.txtSalesAccount.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtSalesAccount.TextBoxExpDateFormat = null;
            this.txtSalesAccount.ToolTipOnFocus = null;
            this.txtSalesAccount.ValidValue = null;
            this.txtSalesAccount.WordWrap = true;
            // 
            // txtVoucherType
            // 
            this.txtVoucherType.ActualValue = 0;
            this.txtVoucherType.AddEndOfList = false;
            this.txtVoucherType.ColumnIndex = 0;
            this.txtVoucherType.ColumnName = null;
            this.txtVoucherType.ControlInGrid = false;
            this.txtVoucherType.DoNotClearListViewItems = false;
            this.txtVoucherType.Enabled = false;
            this.txtVoucherType.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.DisplayDate;
            this.txtVoucherType.HideSelection = true;
            this.txtVoucherType.IsAllowNegativeValue = false;
            this.txtVoucherType.IsBooleanValue = false;
            this.txtVoucherType.IsDate = false;
            this.txtVoucherType.IsDeal = false;
            this.txtVoucherType.IsDrCr = false;
            this.txtVoucherType.IsEmailField = false;
            this.txtVoucherType.IsExpDate = false;
            this.txtVoucherType.IsFirstObject = false;
            this.txtVoucherType.IsNotValidateFinancialYear = false;
            this.txtVoucherType.IsNumericOnlyField = false;
            this.txtVoucherType.IsSpecialCharsNotAllowed = false;
            this.txtVoucherType.IsURLField = false;
            this.txtVoucherType.IsValidControl = false;
            this.txtVoucherType.KeepListVisible = false;
            this.txtVoucherType.Label = "Vch. Type";
            this.txtVoucherType.ListDataHeaders = null;
            this.txtVoucherType.ListDataIdField = null;
            this.txtVoucherType.ListDataRows = null;
            this.txtVoucherType.ListviewControl = null;
            this.txtVoucherType.ListviewControlHeight = 0;
            this.txtVoucherType.ListviewControlWidth = 0;
            this.txtVoucherType.ListviewOnFocus = false;
            this.txtVoucherType.Location = new System.Drawing.Point(483, 15);
            this.txtVoucherType.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtVoucherType.MaxLength = 50;
            this.txtVoucherType.Name = "txtVoucherType";
            this.txtVoucherType.NextFocusControl = null;
            this.txtVoucherType.NoProperCasing = false;
            this.txtVoucherType.ParentGrid = null;
            this.txtVoucherType.PasswordChar = '\0';
            this.txtVoucherType.PutCursorToEndOnfocus = false;
            this.txtVoucherType.ReadOnly = false;
            this.txtVoucherType.ReplacementValueOfSpaceKey = null;
            this.txtVoucherType.RequiredField = true;
            this.txtVoucherType.SearchByCode = false;
            this.txtVoucherType.SearchCode = null;
            this.txtVoucherType.SelectedId = null;
            this.txtVoucherType.SelectionLength = 0;
            this.txtVoucherType.SelectionStart = 0;
            this.txtVoucherType.ShowLabel = true;
            this.txtVoucherType.ShowListviewActualSize = false;
            this.txtVoucherType.Size = new System.Drawing.Size(532, 31);
            this.txtVoucherType.StopEnterKey = false;
            this.txtVoucherType.SupressValidation = false;
            this.txtVoucherType.TabIndex = 1;
            this.txtVoucherType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtVoucherType.TextBoxBoolean = false;
            this.txtVoucherType.TextBoxDate = null;
            this.txtVoucherType.TextBoxDecimal = 0;
            this.txtVoucherType.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtVoucherType.TextBoxExpDateFormat = null;
            this.txtVoucherType.ToolTipOnFocus = null;
            this.txtVoucherType.ValidValue = null;
            this.txtVoucherType.WordWrap = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(3, 94);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Size = new System.Drawing.Size(1886, 12);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            // 
            // lblBalance
            // 
            this.lblBalance.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblBalance.Location = new System.Drawing.Point(858, 57);
            this.lblBalance.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(160, 23);
            this.lblBalance.TabIndex = 5;
            this.lblBalance.Text = "0.00";
            // 
            // txtCustomer
            // 
            this.txtCustomer.ActualValue = 0;
            this.txtCustomer.AddEndOfList = false;
            this.txtCustomer.ColumnIndex = 0;
            this.txtCustomer.ColumnName = null;
            this.txtCustomer.ControlInGrid = false;
            this.txtCustomer.DoNotClearListViewItems = false;
            this.txtCustomer.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.DisplayDate;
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
            this.txtCustomer.Label = "Buyer/Customer";
            this.txtCustomer.ListDataHeaders = null;
            this.txtCustomer.ListDataIdField = null;
            this.txtCustomer.ListDataRows = null;
            this.txtCustomer.ListviewControl = null;
            this.txtCustomer.ListviewControlHeight = 0;
            this.txtCustomer.ListviewControlWidth = 0;
            this.txtCustomer.ListviewOnFocus = false;
            this.txtCustomer.Location = new System.Drawing.Point(4, 54);
            this.txtCustomer.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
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
            this.txtCustomer.Size = new System.Drawing.Size(840, 28);
            this.txtCustomer.StopEnterKey = false;
            this.txtCustomer.SupressValidation = false;
            this.txtCustomer.TabIndex = 3;
            this.txtCustomer.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCustomer.TextBoxBoolean = false;
            this.txtCustomer.TextBoxDate = null;
            this.txtCustomer.TextBoxDecimal = 0;
            this.txtCustomer.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtCustomer.TextBoxExpDateFormat = null;
            this.txtCustomer.ToolTipOnFocus = null;
            this.txtCustomer.ValidValue = null;
            this.txtCustomer.WordWrap = true;
            // 
            // txtInvoiceDate
            // 
            this.txtInvoiceDate.ActualValue = 0;
            this.txtInvoiceDate.AddEndOfList = false;
            this.txtInvoiceDate.ColumnIndex = 0;
            this.txtInvoiceDate.ColumnName = null;
            this.txtInvoiceDate.ControlInGrid = false;
            this.txtInvoiceDate.DoNotClearListViewItems = false;
            this.txtInvoiceDate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.DisplayDate;
            this.txtInvoiceDate.HideSelection = true;
            this.txtInvoiceDate.IsAllowNegativeValue = false;
            this.txtInvoiceDate.IsBooleanValue = false;
            this.txtInvoiceDate.IsDate = true;
            this.txtInvoiceDate.IsDeal = false;
            this.txtInvoiceDate.IsDrCr = false;
            this.txtInvoiceDate.IsEmailField = false;
            this.txtInvoiceDate.IsExpDate = false;
            this.txtInvoiceDate.IsFirstObject = true;
            this.txtInvoiceDate.IsNotValidateFinancialYear = false;
            this.txtInvoiceDate.IsNumericOnlyField = false;
            this.txtInvoiceDate.IsSpecialCharsNotAllowed = false;
            this.txtInvoiceDate.IsURLField = false;
            this.txtInvoiceDate.IsValidControl = false;
            this.txtInvoiceDate.KeepListVisible = false;
            this.txtInvoiceDate.Label = "Invoice Date";
            this.txtInvoiceDate.ListDataHeaders = null;
            this.txtInvoiceDate.ListDataIdField = null;
            this.txtInvoiceDate.ListDataRows = null;
            this.txtInvoiceDate.ListviewControl = null;
            this.txtInvoiceDate.ListviewControlHeight = 0;
            this.txtInvoiceDate.ListviewControlWidth = 0;
            this.txtInvoiceDate.ListviewOnFocus = false;
            this.txtInvoiceDate.Location = new System.Drawing.Point(3, 15);
            this.txtInvoiceDate.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtInvoiceDate.MaxLength = 11;
            this.txtInvoiceDate.Name = "txtInvoiceDate";
            this.txtInvoiceDate.NextFocusControl = null;
            this.txtInvoiceDate.NoProperCasing = false;
            this.txtInvoiceDate.ParentGrid = null;
            this.txtInvoiceDate.PasswordChar = '\0';
            this.txtInvoiceDate.PutCursorToEndOnfocus = false;
            this.txtInvoiceDate.ReadOnly = false;
            this.txtInvoiceDate.ReplacementValueOfSpaceKey = null;
            this.txtInvoiceDate.RequiredField = true;
            this.txtInvoiceDate.SearchByCode = false;
            this.txtInvoiceDate.SearchCode = null;
            this.txtInvoiceDate.SelectedId = null;
            this.txtInvoiceDate.SelectionLength = 0;
            this.txtInvoiceDate.SelectionStart = 0;
            this.txtInvoiceDate.ShowLabel = true;
            this.txtInvoiceDate.ShowListviewActualSize = false;
            this.txtInvoiceDate.Size = new System.Drawing.Size(448, 28);
            this.txtInvoiceDate.StopEnterKey = false;
            this.txtInvoiceDate.SupressValidation = false;
            this.txtInvoiceDate.TabIndex = 0;
            this.txtInvoiceDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtInvoiceDate.TextBoxBoolean = false;
            this.txtInvoiceDate.TextBoxDate = null;
            this.txtInvoiceDate.TextBoxDecimal = 0;
            this.txtInvoiceDate.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtInvoiceDate.TextBoxExpDateFormat = null;
            this.txtInvoiceDate.ToolTipOnFocus = null;
            this.txtInvoiceDate.ValidValue = null;
            this.txtInvoiceDate.WordWrap = true;
            // 
            // txtInvoiceNumber
            // 
            this.txtInvoiceNumber.ActualValue = 0;
            this.txtInvoiceNumber.AddEndOfList = false;
            this.txtInvoiceNumber.ColumnIndex = 0;
            this.txtInvoiceNumber.ColumnName = null;
            this.txtInvoiceNumber.ControlInGrid = false;
            this.txtInvoiceNumber.DoNotClearListViewItems = false;
            this.txtInvoiceNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.DisplayDate;
            this.txtInvoiceNumber.HideSelection = true;
            this.txtInvoiceNumber.IsAllowNegativeValue = false;
            this.txtInvoiceNumber.IsBooleanValue = false;
            this.txtInvoiceNumber.IsDate = false;
            this.txtInvoiceNumber.IsDeal = false;
            this.txtInvoiceNumber.IsDrCr = false;
            this.txtInvoiceNumber.IsEmailField = false;
            this.txtInvoiceNumber.IsExpDate = false;
            this.txtInvoiceNumber.IsFirstObject = false;
            this.txtInvoiceNumber.IsNotValidateFinancialYear = false;
            this.txtInvoiceNumber.IsNumericOnlyField = false;
            this.txtInvoiceNumber.IsSpecialCharsNotAllowed = false;
            this.txtInvoiceNumber.IsURLField = false;
            this.txtInvoiceNumber.IsValidControl = false;
            this.txtInvoiceNumber.KeepListVisible = false;
            this.txtInvoiceNumber.Label = "Bill Number";
            this.txtInvoiceNumber.ListDataHeaders = null;
            this.txtInvoiceNumber.ListDataIdField = null;
            this.txtInvoiceNumber.ListDataRows = null;
            this.txtInvoiceNumber.ListviewControl = null;
            this.txtInvoiceNumber.ListviewControlHeight = 0;
            this.txtInvoiceNumber.ListviewControlWidth = 0;
            this.txtInvoiceNumber.ListviewOnFocus = false;
            this.txtInvoiceNumber.Location = new System.Drawing.Point(1030, 15);
            this.txtInvoiceNumber.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtInvoiceNumber.MaxLength = 50;
            this.txtInvoiceNumber.Name = "txtInvoiceNumber";
            this.txtInvoiceNumber.NextFocusControl = null;
            this.txtInvoiceNumber.NoProperCasing = false;
            this.txtInvoiceNumber.ParentGrid = null;
            this.txtInvoiceNumber.PasswordChar = '\0';
            this.txtInvoiceNumber.PutCursorToEndOnfocus = false;
            this.txtInvoiceNumber.ReadOnly = false;
            this.txtInvoiceNumber.ReplacementValueOfSpaceKey = null;
            this.txtInvoiceNumber.RequiredField = true;
            this.txtInvoiceNumber.SearchByCode = false;
            this.txtInvoiceNumber.SearchCode = null;
            this.txtInvoiceNumber.SelectedId = null;
            this.txtInvoiceNumber.SelectionLength = 0;
            this.txtInvoiceNumber.SelectionStart = 0;
            this.txtInvoiceNumber.ShowLabel = true;
            this.txtInvoiceNumber.ShowListviewActualSize = false;
            this.txtInvoiceNumber.Size = new System.Drawing.Size(498, 28);
            this.txtInvoiceNumber.StopEnterKey = false;
            this.txtInvoiceNumber.SupressValidation = false;
            this.txtInvoiceNumber.TabIndex = 2;
            this.txtInvoiceNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtInvoiceNumber.TextBoxBoolean = false;
            this.txtInvoiceNumber.TextBoxDate = null;
            this.txtInvoiceNumber.TextBoxDecimal = 0;
            this.txtInvoiceNumber.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtInvoiceNumber.TextBoxExpDateFormat = null;
            this.txtInvoiceNumber.ToolTipOnFocus = null;
            this.txtInvoiceNumber.ValidValue = null;
            this.txtInvoiceNumber.WordWrap = true;
            // 
            // txtNarration
            // 
            this.txtNarration.ActualValue = 0;
            this.txtNarration.AddEndOfList = false;
            this.txtNarration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNarration.ColumnIndex = 0;
            this.txtNarration.ColumnName = null;
            this.txtNarration.ControlInGrid = false;
            this.txtNarration.DoNotClearListViewItems = false;
            this.txtNarration.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.DisplayDate;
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
            this.txtNarration.Location = new System.Drawing.Point(8, 203);
            this.txtNarration.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtNarration.MaxLength = 200;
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
            this.txtNarration.Size = new System.Drawing.Size(872, 28);
            this.txtNarration.StopEnterKey = false;
            this.txtNarration.SupressValidation = false;
            this.txtNarration.TabIndex = 19;
            this.txtNarration.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNarration.TextBoxBoolean = false;
            this.txtNarration.TextBoxDate = null;
            this.txtNarration.TextBoxDecimal = 0;
            this.txtNarration.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtNarration.TextBoxExpDateFormat = null;
            this.txtNarration.ToolTipOnFocus = null;
            this.txtNarration.ValidValue = null;
            this.txtNarration.WordWrap = true;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.pnlBillAmount);
            this.pnlFooter.Controls.Add(this.pnlExpencesAndPOS);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 530);
            this.pnlFooter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1893, 295);
            this.pnlFooter.TabIndex = 13;
            this.pnlFooter.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlFooter_Paint);
            // 
            // pnlBillAmount
            // 
            this.pnlBillAmount.Controls.Add(this.txtRefNumber);
            this.pnlBillAmount.Controls.Add(this.txtTaxRoundOff);
            this.pnlBillAmount.Controls.Add(this.lblTaxTotal);
            this.pnlBillAmount.Controls.Add(this.lblBalanceOfTender);
            this.pnlBillAmount.Controls.Add(this.normalPanel2);
            this.pnlBillAmount.Controls.Add(this.normalPanel1);
            this.pnlBillAmount.Controls.Add(this.lblItemCessTotal);
            this.pnlBillAmount.Controls.Add(this.txtSalesDiscount);
            this.pnlBillAmount.Controls.Add(this.txtSalesRoundOff);
            this.pnlBillAmount.Controls.Add(this.lblItemTotalExcise);
            this.pnlBillAmount.Controls.Add(this.lblSalesNetAmount);
            this.pnlBillAmount.Controls.Add(this.txtDoctorName);
            this.pnlBillAmount.Controls.Add(this.lblItemTotal);
            this.pnlBillAmount.Controls.Add(this.txtNarration);
            this.pnlBillAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBillAmount.Location = new System.Drawing.Point(668, 0);
            this.pnlBillAmount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlBillAmount.Name = "pnlBillAmount";
            this.pnlBillAmount.Size = new System.Drawing.Size(1225, 295);
            this.pnlBillAmount.TabIndex = 13;
            // 
            // txtRefNumber
            // 
            this.txtRefNumber.ActualValue = 0;
            this.txtRefNumber.AddEndOfList = false;
            this.txtRefNumber.ColumnIndex = 0;
            this.txtRefNumber.ColumnName = null;
            this.txtRefNumber.ControlInGrid = false;
            this.txtRefNumber.DoNotClearListViewItems = false;
            this.txtRefNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.DisplayDate;
            this.txtRefNumber.HideSelection = true;
            this.txtRefNumber.IsAllowNegativeValue = false;
            this.txtRefNumber.IsBooleanValue = false;
            this.txtRefNumber.IsDate = false;
            this.txtRefNumber.IsDeal = false;
            this.txtRefNumber.IsDrCr = false;
            this.txtRefNumber.IsEmailField = false;
            this.txtRefNumber.IsExpDate = false;
            this.txtRefNumber.IsFirstObject = false;
            this.txtRefNumber.IsNotValidateFinancialYear = false;
            this.txtRefNumber.IsNumericOnlyField = false;
            this.txtRefNumber.IsSpecialCharsNotAllowed = false;
            this.txtRefNumber.IsURLField = false;
            this.txtRefNumber.IsValidControl = false;
            this.txtRefNumber.KeepListVisible = false;
            this.txtRefNumber.Label = "Ref. Number";
            this.txtRefNumber.ListDataHeaders = null;
            this.txtRefNumber.ListDataIdField = null;
            this.txtRefNumber.ListDataRows = null;
            this.txtRefNumber.ListviewControl = null;
            this.txtRefNumber.ListviewControlHeight = 0;
            this.txtRefNumber.ListviewControlWidth = 0;
            this.txtRefNumber.ListviewOnFocus = false;
            this.txtRefNumber.Location = new System.Drawing.Point(8, 128);
            this.txtRefNumber.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtRefNumber.MaxLength = 50;
            this.txtRefNumber.Name = "txtRefNumber";
            this.txtRefNumber.NextFocusControl = null;
            this.txtRefNumber.NoProperCasing = false;
            this.txtRefNumber.ParentGrid = null;
            this.txtRefNumber.PasswordChar = '\0';
            this.txtRefNumber.PutCursorToEndOnfocus = false;
            this.txtRefNumber.ReadOnly = false;
            this.txtRefNumber.ReplacementValueOfSpaceKey = null;
            this.txtRefNumber.RequiredField = false;
            this.txtRefNumber.SearchByCode = false;
            this.txtRefNumber.SearchCode = null;
            this.txtRefNumber.SelectedId = null;
            this.txtRefNumber.SelectionLength = 0;
            this.txtRefNumber.SelectionStart = 0;
            this.txtRefNumber.ShowLabel = true;
            this.txtRefNumber.ShowListviewActualSize = false;
            this.txtRefNumber.Size = new System.Drawing.Size(412, 28);
            this.txtRefNumber.StopEnterKey = false;
            this.txtRefNumber.SupressValidation = false;
            this.txtRefNumber.TabIndex = 15;
            this.txtRefNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtRefNumber.TextBoxBoolean = false;
            this.txtRefNumber.TextBoxDate = null;
            this.txtRefNumber.TextBoxDecimal = 0;
            this.txtRefNumber.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtRefNumber.TextBoxExpDateFormat = null;
            this.txtRefNumber.ToolTipOnFocus = null;
            this.txtRefNumber.ValidValue = null;
            this.txtRefNumber.Visible = false;
            this.txtRefNumber.WordWrap = true;
            // 
            // txtTaxRoundOff
            // 
            this.txtTaxRoundOff.ActualValue = 0;
            this.txtTaxRoundOff.AddEndOfList = false;
            this.txtTaxRoundOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTaxRoundOff.ColumnIndex = 0;
            this.txtTaxRoundOff.ColumnName = null;
            this.txtTaxRoundOff.ControlInGrid = false;
            this.txtTaxRoundOff.DoNotClearListViewItems = false;
            this.txtTaxRoundOff.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.DisplayDate;
            this.txtTaxRoundOff.HideSelection = true;
            this.txtTaxRoundOff.IsAllowNegativeValue = true;
            this.txtTaxRoundOff.IsBooleanValue = false;
            this.txtTaxRoundOff.IsDate = false;
            this.txtTaxRoundOff.IsDeal = false;
            this.txtTaxRoundOff.IsDrCr = false;
            this.txtTaxRoundOff.IsEmailField = false;
            this.txtTaxRoundOff.IsExpDate = false;
            this.txtTaxRoundOff.IsFirstObject = false;
            this.txtTaxRoundOff.IsNotValidateFinancialYear = false;
            this.txtTaxRoundOff.IsNumericOnlyField = true;
            this.txtTaxRoundOff.IsSpecialCharsNotAllowed = false;
            this.txtTaxRoundOff.IsURLField = false;
            this.txtTaxRoundOff.IsValidControl = false;
            this.txtTaxRoundOff.KeepListVisible = false;
            this.txtTaxRoundOff.Label = "Tax Round Off (+/-)";
            this.txtTaxRoundOff.ListDataHeaders = null;
            this.txtTaxRoundOff.ListDataIdField = null;
            this.txtTaxRoundOff.ListDataRows = null;
            this.txtTaxRoundOff.ListviewControl = null;
            this.txtTaxRoundOff.ListviewControlHeight = 0;
            this.txtTaxRoundOff.ListviewControlWidth = 0;
            this.txtTaxRoundOff.ListviewOnFocus = false;
            this.txtTaxRoundOff.Location = new System.Drawing.Point(434, 128);
            this.txtTaxRoundOff.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtTaxRoundOff.MaxLength = 5;
            this.txtTaxRoundOff.Name = "txtTaxRoundOff";
            this.txtTaxRoundOff.NextFocusControl = null;
            this.txtTaxRoundOff.NoProperCasing = false;
            this.txtTaxRoundOff.ParentGrid = null;
            this.txtTaxRoundOff.PasswordChar = '\0';
            this.txtTaxRoundOff.PutCursorToEndOnfocus = false;
            this.txtTaxRoundOff.ReadOnly = false;
            this.txtTaxRoundOff.ReplacementValueOfSpaceKey = null;
            this.txtTaxRoundOff.RequiredField = false;
            this.txtTaxRoundOff.SearchByCode = false;
            this.txtTaxRoundOff.SearchCode = null;
            this.txtTaxRoundOff.SelectedId = null;
            this.txtTaxRoundOff.SelectionLength = 0;
            this.txtTaxRoundOff.SelectionStart = 0;
            this.txtTaxRoundOff.ShowLabel = true;
            this.txtTaxRoundOff.ShowListviewActualSize = false;
            this.txtTaxRoundOff.Size = new System.Drawing.Size(376, 28);
            this.txtTaxRoundOff.StopEnterKey = false;
            this.txtTaxRoundOff.SupressValidation = false;
            this.txtTaxRoundOff.TabIndex = 16;
            this.txtTaxRoundOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTaxRoundOff.TextBoxBoolean = false;
            this.txtTaxRoundOff.TextBoxDate = null;
            this.txtTaxRoundOff.TextBoxDecimal = 0;
            this.txtTaxRoundOff.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtTaxRoundOff.TextBoxExpDateFormat = null;
            this.txtTaxRoundOff.ToolTipOnFocus = null;
            this.txtTaxRoundOff.ValidValue = null;
            this.txtTaxRoundOff.Visible = false;
            this.txtTaxRoundOff.WordWrap = true;
            // 
            // lblTaxTotal
            // 
            this.lblTaxTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTaxTotal.ForeColor = System.Drawing.Color.Black;
            this.lblTaxTotal.Location = new System.Drawing.Point(775, 83);
            this.lblTaxTotal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTaxTotal.Name = "lblTaxTotal";
            this.lblTaxTotal.Size = new System.Drawing.Size(438, 34);
            this.lblTaxTotal.TabIndex = 9;
            this.lblTaxTotal.Text = "Tax:0.00";
            this.lblTaxTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBalanceOfTender
            // 
            this.lblBalanceOfTender.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBalanceOfTender.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.lblBalanceOfTender.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblBalanceOfTender.Location = new System.Drawing.Point(931, 198);
            this.lblBalanceOfTender.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBalanceOfTender.Name = "lblBalanceOfTender";
            this.lblBalanceOfTender.Size = new System.Drawing.Size(288, 35);
            this.lblBalanceOfTender.TabIndex = 20;
            this.lblBalanceOfTender.Text = "Balance: 0.00";
            this.lblBalanceOfTender.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBalanceOfTender.Visible = false;
            this.lblBalanceOfTender.Click += new System.EventHandler(this.lblBalanceOfTender_Click);
            // 
            // normalPanel2
            // 
            this.normalPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel2.Controls.Add(this.lblEWaybillDetail);
            this.normalPanel2.Controls.Add(this.lblDiscountTaxOnTotalBill);
            this.normalPanel2.Controls.Add(this.lblAdvanceAdjustment);
            this.normalPanel2.Controls.Add(this.lblOtherDetails);
            this.normalPanel2.Controls.Add(this.btnSave);
            this.normalPanel2.Controls.Add(this.btnClose);
            this.normalPanel2.Controls.Add(this.lblSalesOrder);
            this.normalPanel2.Controls.Add(this.lblScheme);
            this.normalPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.normalPanel2.Location = new System.Drawing.Point(0, 236);
            this.normalPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.normalPanel2.Name = "normalPanel2";
            this.normalPanel2.Size = new System.Drawing.Size(1225, 59);
            this.normalPanel2.TabIndex = 20;
            // 
            // lblEWaybillDetail
            // 
            this.lblEWaybillDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEWaybillDetail.Location = new System.Drawing.Point(292, 0);
            this.lblEWaybillDetail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEWaybillDetail.Name = "lblEWaybillDetail";
            this.lblEWaybillDetail.Size = new System.Drawing.Size(274, 28);
            this.lblEWaybillDetail.TabIndex = 24;
            this.lblEWaybillDetail.Text = "E-Waybill Detail";
            this.lblEWaybillDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEWaybillDetail.Visible = false;
            this.lblEWaybillDetail.Click += new System.EventHandler(this.lblEWaybillDetail_Click);
            // 
            // lblDiscountTaxOnTotalBill
            // 
            this.lblDiscountTaxOnTotalBill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDiscountTaxOnTotalBill.Location = new System.Drawing.Point(574, 31);
            this.lblDiscountTaxOnTotalBill.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDiscountTaxOnTotalBill.Name = "lblDiscountTaxOnTotalBill";
            this.lblDiscountTaxOnTotalBill.Size = new System.Drawing.Size(272, 27);
            this.lblDiscountTaxOnTotalBill.TabIndex = 21;
            this.lblDiscountTaxOnTotalBill.Text = "Tax && Discount on Total Bill";
            this.lblDiscountTaxOnTotalBill.Visible = false;
            this.lblDiscountTaxOnTotalBill.Click += new System.EventHandler(this.lblDiscountTaxOnTotalBill_Click);
            // 
            // lblAdvanceAdjustment
            // 
            this.lblAdvanceAdjustment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAdvanceAdjustment.Location = new System.Drawing.Point(3, 31);
            this.lblAdvanceAdjustment.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAdvanceAdjustment.Name = "lblAdvanceAdjustment";
            this.lblAdvanceAdjustment.Size = new System.Drawing.Size(280, 27);
            this.lblAdvanceAdjustment.TabIndex = 23;
            this.lblAdvanceAdjustment.Text = "Advance Adjustment";
            this.lblAdvanceAdjustment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAdvanceAdjustment.Click += new System.EventHandler(this.lblAdvanceAdjustment_Click);
            // 
            // lblOtherDetails
            // 
            this.lblOtherDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOtherDetails.Location = new System.Drawing.Point(4, 0);
            this.lblOtherDetails.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOtherDetails.Name = "lblOtherDetails";
            this.lblOtherDetails.Size = new System.Drawing.Size(276, 28);
            this.lblOtherDetails.TabIndex = 22;
            this.lblOtherDetails.Text = "Bill\'s Other Details";
            this.lblOtherDetails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOtherDetails.Click += new System.EventHandler(this.lblOtherDetails_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(881, 2);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(146, 54);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "&Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(1048, 2);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(146, 54);
            this.btnClose.TabIndex = 21;
            this.btnClose.Text = "&Close";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblSalesOrder
            // 
            this.lblSalesOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSalesOrder.Location = new System.Drawing.Point(292, 31);
            this.lblSalesOrder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSalesOrder.Name = "lblSalesOrder";
            this.lblSalesOrder.Size = new System.Drawing.Size(274, 27);
            this.lblSalesOrder.TabIndex = 13;
            this.lblSalesOrder.Text = "Select Order/Challan";
            this.lblSalesOrder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSalesOrder.Visible = false;
            this.lblSalesOrder.Click += new System.EventHandler(this.lblSalesOrder_Click);
            // 
            // lblScheme
            // 
            this.lblScheme.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblScheme.Location = new System.Drawing.Point(574, 0);
            this.lblScheme.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblScheme.Name = "lblScheme";
            this.lblScheme.Size = new System.Drawing.Size(272, 28);
            this.lblScheme.TabIndex = 7;
            this.lblScheme.Text = "Apply Scheme";
            this.lblScheme.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblScheme.Click += new System.EventHandler(this.lblScheme_Click);
            // 
            // normalPanel1
            // 
            this.normalPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalPanel1.Controls.Add(this.lblTotalCharges);
            this.normalPanel1.Controls.Add(this.lblTax2AndCessTotal);
            this.normalPanel1.Controls.Add(this.lblBasicTotal);
            this.normalPanel1.Controls.Add(this.lblTotalQty);
            this.normalPanel1.Controls.Add(this.lblItemTotalDiscount);
            this.normalPanel1.Controls.Add(this.lblItemCount);
            this.normalPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.normalPanel1.Location = new System.Drawing.Point(0, 0);
            this.normalPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.normalPanel1.Name = "normalPanel1";
            this.normalPanel1.Size = new System.Drawing.Size(1225, 40);
            this.normalPanel1.TabIndex = 7;
            // 
            // lblTotalCharges
            // 
            this.lblTotalCharges.AutoSize = true;
            this.lblTotalCharges.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblTotalCharges.Location = new System.Drawing.Point(480, 8);
            this.lblTotalCharges.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTotalCharges.Name = "lblTotalCharges";
            this.lblTotalCharges.Size = new System.Drawing.Size(108, 20);
            this.lblTotalCharges.TabIndex = 13;
            this.lblTotalCharges.Text = "Charges: 0.00";
            this.lblTotalCharges.Visible = false;
            // 
            // lblTax2AndCessTotal
            // 
            this.lblTax2AndCessTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTax2AndCessTotal.AutoSize = true;
            this.lblTax2AndCessTotal.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblTax2AndCessTotal.Location = new System.Drawing.Point(747, 8);
            this.lblTax2AndCessTotal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTax2AndCessTotal.Name = "lblTax2AndCessTotal";
            this.lblTax2AndCessTotal.Size = new System.Drawing.Size(69, 20);
            this.lblTax2AndCessTotal.TabIndex = 12;
            this.lblTax2AndCessTotal.Text = "Tax:0.00";
            // 
            // lblBasicTotal
            // 
            this.lblBasicTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBasicTotal.BackColor = System.Drawing.Color.AliceBlue;
            this.lblBasicTotal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBasicTotal.Location = new System.Drawing.Point(927, -2);
            this.lblBasicTotal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBasicTotal.Name = "lblBasicTotal";
            this.lblBasicTotal.Size = new System.Drawing.Size(288, 35);
            this.lblBasicTotal.TabIndex = 11;
            this.lblBasicTotal.Text = "Assess Value: 0.00";
            this.lblBasicTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalQty
            // 
            this.lblTotalQty.AutoSize = true;
            this.lblTotalQty.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblTotalQty.Location = new System.Drawing.Point(128, 8);
            this.lblTotalQty.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTotalQty.Name = "lblTotalQty";
            this.lblTotalQty.Size = new System.Drawing.Size(89, 20);
            this.lblTotalQty.TabIndex = 10;
            this.lblTotalQty.Text = "Total Qty: 0";
            // 
            // lblItemTotalDiscount
            // 
            this.lblItemTotalDiscount.AutoSize = true;
            this.lblItemTotalDiscount.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblItemTotalDiscount.Location = new System.Drawing.Point(301, 8);
            this.lblItemTotalDiscount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblItemTotalDiscount.Name = "lblItemTotalDiscount";
            this.lblItemTotalDiscount.Size = new System.Drawing.Size(107, 20);
            this.lblItemTotalDiscount.TabIndex = 8;
            this.lblItemTotalDiscount.Text = "Discount:0.00";
            // 
            // lblItemCount
            // 
            this.lblItemCount.AutoSize = true;
            this.lblItemCount.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblItemCount.Location = new System.Drawing.Point(10, 8);
            this.lblItemCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblItemCount.Name = "lblItemCount";
            this.lblItemCount.Size = new System.Drawing.Size(69, 20);
            this.lblItemCount.TabIndex = 7;
            this.lblItemCount.Text = "Count: 0";
            // 
            // lblItemCessTotal
            // 
            this.lblItemCessTotal.AutoSize = true;
            this.lblItemCessTotal.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblItemCessTotal.Location = new System.Drawing.Point(669, 45);
            this.lblItemCessTotal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblItemCessTotal.Name = "lblItemCessTotal";
            this.lblItemCessTotal.Size = new System.Drawing.Size(80, 20);
            this.lblItemCessTotal.TabIndex = 12;
            this.lblItemCessTotal.Text = "Cess:0.00";
            this.lblItemCessTotal.Visible = false;
            this.lblItemCessTotal.Click += new System.EventHandler(this.lblItemCessTotal_Click);
            // 
            // txtSalesDiscount
            // 
            this.txtSalesDiscount.ActualValue = 0;
            this.txtSalesDiscount.AddEndOfList = false;
            this.txtSalesDiscount.ColumnIndex = 0;
            this.txtSalesDiscount.ColumnName = null;
            this.txtSalesDiscount.ControlInGrid = false;
            this.txtSalesDiscount.DoNotClearListViewItems = false;
            this.txtSalesDiscount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.DisplayDate;
            this.txtSalesDiscount.HideSelection = true;
            this.txtSalesDiscount.IsAllowNegativeValue = false;
            this.txtSalesDiscount.IsBooleanValue = false;
            this.txtSalesDiscount.IsDate = false;
            this.txtSalesDiscount.IsDeal = false;
            this.txtSalesDiscount.IsDrCr = false;
            this.txtSalesDiscount.IsEmailField = false;
            this.txtSalesDiscount.IsExpDate = false;
            this.txtSalesDiscount.IsFirstObject = false;
            this.txtSalesDiscount.IsNotValidateFinancialYear = false;
            this.txtSalesDiscount.IsNumericOnlyField = true;
            this.txtSalesDiscount.IsSpecialCharsNotAllowed = false;
            this.txtSalesDiscount.IsURLField = false;
            this.txtSalesDiscount.IsValidControl = false;
            this.txtSalesDiscount.KeepListVisible = false;
            this.txtSalesDiscount.Label = "Discount";
            this.txtSalesDiscount.ListDataHeaders = null;
            this.txtSalesDiscount.ListDataIdField = null;
            this.txtSalesDiscount.ListDataRows = null;
            this.txtSalesDiscount.ListviewControl = null;
            this.txtSalesDiscount.ListviewControlHeight = 0;
            this.txtSalesDiscount.ListviewControlWidth = 0;
            this.txtSalesDiscount.ListviewOnFocus = false;
            this.txtSalesDiscount.Location = new System.Drawing.Point(8, 45);
            this.txtSalesDiscount.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtSalesDiscount.MaxLength = 14;
            this.txtSalesDiscount.Name = "txtSalesDiscount";
            this.txtSalesDiscount.NextFocusControl = null;
            this.txtSalesDiscount.NoProperCasing = false;
            this.txtSalesDiscount.ParentGrid = null;
            this.txtSalesDiscount.PasswordChar = '\0';
            this.txtSalesDiscount.PutCursorToEndOnfocus = false;
            this.txtSalesDiscount.ReadOnly = false;
            this.txtSalesDiscount.ReplacementValueOfSpaceKey = null;
            this.txtSalesDiscount.RequiredField = false;
            this.txtSalesDiscount.SearchByCode = false;
            this.txtSalesDiscount.SearchCode = null;
            this.txtSalesDiscount.SelectedId = null;
            this.txtSalesDiscount.SelectionLength = 0;
            this.txtSalesDiscount.SelectionStart = 0;
            this.txtSalesDiscount.ShowLabel = true;
            this.txtSalesDiscount.ShowListviewActualSize = false;
            this.txtSalesDiscount.Size = new System.Drawing.Size(369, 28);
            this.txtSalesDiscount.StopEnterKey = false;
            this.txtSalesDiscount.SupressValidation = false;
            this.txtSalesDiscount.TabIndex = 14;
            this.txtSalesDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSalesDiscount.TextBoxBoolean = false;
            this.txtSalesDiscount.TextBoxDate = null;
            this.txtSalesDiscount.TextBoxDecimal = 0;
            this.txtSalesDiscount.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtSalesDiscount.TextBoxExpDateFormat = null;
            this.txtSalesDiscount.ToolTipOnFocus = null;
            this.txtSalesDiscount.ValidValue = null;
            this.txtSalesDiscount.WordWrap = true;
            // 
            // txtSalesRoundOff
            // 
            this.txtSalesRoundOff.ActualValue = 0;
            this.txtSalesRoundOff.AddEndOfList = false;
            this.txtSalesRoundOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSalesRoundOff.ColumnIndex = 0;
            this.txtSalesRoundOff.ColumnName = null;
            this.txtSalesRoundOff.ControlInGrid = false;
            this.txtSalesRoundOff.DoNotClearListViewItems = false;
            this.txtSalesRoundOff.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.DisplayDate;
            this.txtSalesRoundOff.HideSelection = true;
            this.txtSalesRoundOff.IsAllowNegativeValue = true;
            this.txtSalesRoundOff.IsBooleanValue = false;
            this.txtSalesRoundOff.IsDate = false;
            this.txtSalesRoundOff.IsDeal = false;
            this.txtSalesRoundOff.IsDrCr = false;
            this.txtSalesRoundOff.IsEmailField = false;
            this.txtSalesRoundOff.IsExpDate = false;
            this.txtSalesRoundOff.IsFirstObject = false;
            this.txtSalesRoundOff.IsNotValidateFinancialYear = false;
            this.txtSalesRoundOff.IsNumericOnlyField = true;
            this.txtSalesRoundOff.IsSpecialCharsNotAllowed = false;
            this.txtSalesRoundOff.IsURLField = false;
            this.txtSalesRoundOff.IsValidControl = false;
            this.txtSalesRoundOff.KeepListVisible = false;
            this.txtSalesRoundOff.Label = "Round Off (+/-)";
            this.txtSalesRoundOff.ListDataHeaders = null;
            this.txtSalesRoundOff.ListDataIdField = null;
            this.txtSalesRoundOff.ListDataRows = null;
            this.txtSalesRoundOff.ListviewControl = null;
            this.txtSalesRoundOff.ListviewControlHeight = 0;
            this.txtSalesRoundOff.ListviewControlWidth = 0;
            this.txtSalesRoundOff.ListviewOnFocus = false;
            this.txtSalesRoundOff.Location = new System.Drawing.Point(839, 128);
            this.txtSalesRoundOff.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtSalesRoundOff.MaxLength = 5;
            this.txtSalesRoundOff.Name = "txtSalesRoundOff";
            this.txtSalesRoundOff.NextFocusControl = null;
            this.txtSalesRoundOff.NoProperCasing = false;
            this.txtSalesRoundOff.ParentGrid = null;
            this.txtSalesRoundOff.PasswordChar = '\0';
            this.txtSalesRoundOff.PutCursorToEndOnfocus = false;
            this.txtSalesRoundOff.ReadOnly = false;
            this.txtSalesRoundOff.ReplacementValueOfSpaceKey = null;
            this.txtSalesRoundOff.RequiredField = false;
            this.txtSalesRoundOff.SearchByCode = false;
            this.txtSalesRoundOff.SearchCode = null;
            this.txtSalesRoundOff.SelectedId = null;
            this.txtSalesRoundOff.SelectionLength = 0;
            this.txtSalesRoundOff.SelectionStart = 0;
            this.txtSalesRoundOff.ShowLabel = true;
            this.txtSalesRoundOff.ShowListviewActualSize = false;
            this.txtSalesRoundOff.Size = new System.Drawing.Size(376, 28);
            this.txtSalesRoundOff.StopEnterKey = false;
            this.txtSalesRoundOff.SupressValidation = false;
            this.txtSalesRoundOff.TabIndex = 17;
            this.txtSalesRoundOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSalesRoundOff.TextBoxBoolean = false;
            this.txtSalesRoundOff.TextBoxDate = null;
            this.txtSalesRoundOff.TextBoxDecimal = 0;
            this.txtSalesRoundOff.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtSalesRoundOff.TextBoxExpDateFormat = null;
            this.txtSalesRoundOff.ToolTipOnFocus = null;
            this.txtSalesRoundOff.ValidValue = null;
            this.txtSalesRoundOff.WordWrap = true;
            // 
            // lblItemTotalExcise
            // 
            this.lblItemTotalExcise.AutoSize = true;
            this.lblItemTotalExcise.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblItemTotalExcise.Location = new System.Drawing.Point(482, 45);
            this.lblItemTotalExcise.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblItemTotalExcise.Name = "lblItemTotalExcise";
            this.lblItemTotalExcise.Size = new System.Drawing.Size(90, 20);
            this.lblItemTotalExcise.TabIndex = 11;
            this.lblItemTotalExcise.Text = "Excise:0.00";
            this.lblItemTotalExcise.Visible = false;
            // 
            // lblSalesNetAmount
            // 
            this.lblSalesNetAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSalesNetAmount.BackColor = System.Drawing.Color.DarkGreen;
            this.lblSalesNetAmount.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblSalesNetAmount.Location = new System.Drawing.Point(931, 163);
            this.lblSalesNetAmount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSalesNetAmount.Name = "lblSalesNetAmount";
            this.lblSalesNetAmount.Size = new System.Drawing.Size(288, 35);
            this.lblSalesNetAmount.TabIndex = 8;
            this.lblSalesNetAmount.Text = "Bill Total: 0.00";
            this.lblSalesNetAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDoctorName
            // 
            this.txtDoctorName.ActualValue = 0;
            this.txtDoctorName.AddEndOfList = false;
            this.txtDoctorName.ColumnIndex = 0;
            this.txtDoctorName.ColumnName = null;
            this.txtDoctorName.ControlInGrid = false;
            this.txtDoctorName.DoNotClearListViewItems = false;
            this.txtDoctorName.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.DisplayDate;
            this.txtDoctorName.HideSelection = true;
            this.txtDoctorName.IsAllowNegativeValue = false;
            this.txtDoctorName.IsBooleanValue = false;
            this.txtDoctorName.IsDate = false;
            this.txtDoctorName.IsDeal = false;
            this.txtDoctorName.IsDrCr = false;
            this.txtDoctorName.IsEmailField = false;
            this.txtDoctorName.IsExpDate = false;
            this.txtDoctorName.IsFirstObject = false;
            this.txtDoctorName.IsNotValidateFinancialYear = false;
            this.txtDoctorName.IsNumericOnlyField = false;
            this.txtDoctorName.IsSpecialCharsNotAllowed = false;
            this.txtDoctorName.IsURLField = false;
            this.txtDoctorName.IsValidControl = false;
            this.txtDoctorName.KeepListVisible = false;
            this.txtDoctorName.Label = "Doctor/Ref. By";
            this.txtDoctorName.ListDataHeaders = null;
            this.txtDoctorName.ListDataIdField = null;
            this.txtDoctorName.ListDataRows = null;
            this.txtDoctorName.ListviewControl = null;
            this.txtDoctorName.ListviewControlHeight = 0;
            this.txtDoctorName.ListviewControlWidth = 0;
            this.txtDoctorName.ListviewOnFocus = false;
            this.txtDoctorName.Location = new System.Drawing.Point(8, 169);
            this.txtDoctorName.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.txtDoctorName.MaxLength = 50;
            this.txtDoctorName.Name = "txtDoctorName";
            this.txtDoctorName.NextFocusControl = null;
            this.txtDoctorName.NoProperCasing = false;
            this.txtDoctorName.ParentGrid = null;
            this.txtDoctorName.PasswordChar = '\0';
            this.txtDoctorName.PutCursorToEndOnfocus = false;
            this.txtDoctorName.ReadOnly = false;
            this.txtDoctorName.ReplacementValueOfSpaceKey = null;
            this.txtDoctorName.RequiredField = false;
            this.txtDoctorName.SearchByCode = false;
            this.txtDoctorName.SearchCode = null;
            this.txtDoctorName.SelectedId = null;
            this.txtDoctorName.SelectionLength = 0;
            this.txtDoctorName.SelectionStart = 0;
            this.txtDoctorName.ShowLabel = true;
            this.txtDoctorName.ShowListviewActualSize = false;
            this.txtDoctorName.Size = new System.Drawing.Size(586, 28);
            this.txtDoctorName.StopEnterKey = false;
            this.txtDoctorName.SupressValidation = false;
            this.txtDoctorName.TabIndex = 18;
            this.txtDoctorName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDoctorName.TextBoxBoolean = false;
            this.txtDoctorName.TextBoxDate = null;
            this.txtDoctorName.TextBoxDecimal = 0;
            this.txtDoctorName.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
            this.txtDoctorName.TextBoxExpDateFormat = null;
            this.txtDoctorName.ToolTipOnFocus = null;
            this.txtDoctorName.ValidValue = null;
            this.txtDoctorName.Visible = false;
            this.txtDoctorName.WordWrap = true;
            // 
            // lblItemTotal
            // 
            this.lblItemTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemTotal.BackColor = System.Drawing.Color.Lavender;
            this.lblItemTotal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItemTotal.Location = new System.Drawing.Point(931, 45);
            this.lblItemTotal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblItemTotal.Name = "lblItemTotal";
            this.lblItemTotal.Size = new System.Drawing.Size(288, 32);
            this.lblItemTotal.TabIndex = 6;
            this.lblItemTotal.Text = "Total: 0.00";
            this.lblItemTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlExpencesAndPOS
            // 
            this.pnlExpencesAndPOS.Controls.Add(this.pnlExpensesHeader);
            this.pnlExpencesAndPOS.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExpencesAndPOS.Location = new System.Drawing.Point(0, 0);
            this.pnlExpencesAndPOS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlExpencesAndPOS.Name = "pnlExpencesAndPOS";
            this.pnlExpencesAndPOS.Size = new System.Drawing.Size(668, 295);
            this.pnlExpencesAndPOS.TabIndex = 13;
            // 
            // pnlExpensesHeader
            // 
            this.pnlExpensesHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlExpensesHeader.Controls.Add(this.lblExpensesTax2Total);
            this.pnlExpensesHeader.Controls.Add(this.lblExpensesTax1Total);
            this.pnlExpensesHeader.Controls.Add(this.lblExpensesTotal);
            this.pnlExpensesHeader.Controls.Add(this.btnExpenses);
            this.pnlExpensesHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExpensesHeader.Location = new System.Drawing.Point(0, 259);
            this.pnlExpensesHeader.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlExpensesHeader.Name = "pnlExpensesHeader";
            this.pnlExpensesHeader.Size = new System.Drawing.Size(668, 36);
            this.pnlExpensesHeader.TabIndex = 1;
            // 
            // lblExpensesTax2Total
            // 
            this.lblExpensesTax2Total.AutoSize = true;
            this.lblExpensesTax2Total.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblExpensesTax2Total.Location = new System.Drawing.Point(530, 6);
            this.lblExpensesTax2Total.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExpensesTax2Total.Name = "lblExpensesTax2Total";
            this.lblExpensesTax2Total.Size = new System.Drawing.Size(117, 20);
            this.lblExpensesTax2Total.TabIndex = 27;
            this.lblExpensesTax2Total.Text = "Exp. Tax2: 0.00";
            this.lblExpensesTax2Total.Visible = false;
            // 
            // lblExpensesTax1Total
            // 
            this.lblExpensesTax1Total.AutoSize = true;
            this.lblExpensesTax1Total.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblExpensesTax1Total.Location = new System.Drawing.Point(387, 6);
            this.lblExpensesTax1Total.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExpensesTax1Total.Name = "lblExpensesTax1Total";
            this.lblExpensesTax1Total.Size = new System.Drawing.Size(121, 20);
            this.lblExpensesTax1Total.TabIndex = 26;
            this.lblExpensesTax1Total.Text = "Exp. IGST: 0.00";
            // 
            // lblExpensesTotal
            // 
            this.lblExpensesTotal.AutoSize = true;
            this.lblExpensesTotal.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblExpensesTotal.Location = new System.Drawing.Point(212, 6);
            this.lblExpensesTotal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExpensesTotal.Name = "lblExpensesTotal";
            this.lblExpensesTotal.Size = new System.Drawing.Size(118, 20);
            this.lblExpensesTotal.TabIndex = 25;
            this.lblExpensesTotal.Text = "Exp. Total: 0.00";
            // 
            // btnExpenses
            // 
            this.btnExpenses.AutoSize = true;
            this.btnExpenses.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnExpenses.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnExpenses.Location = new System.Drawing.Point(0, 0);
            this.btnExpenses.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.btnExpenses.Name = "btnExpenses";
            this.btnExpenses.Size = new System.Drawing.Size(145, 22);
            this.btnExpenses.TabIndex = 24;
            this.btnExpenses.Text = "Expenses/Charges";
            this.btnExpenses.Click += new System.EventHandler(this.btnExpenses_Click);
            // 
            // pnlProducts
            // 
            this.pnlProducts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProducts.Location = new System.Drawing.Point(0, 145);
            this.pnlProducts.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlProducts.Name = "pnlProducts";
            this.pnlProducts.Size = new System.Drawing.Size(1893, 385);
            this.pnlProducts.TabIndex = 12;
            this.pnlProducts.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlProducts_Paint);
            // 
            // backgroundWorkerSave
            // 
            this.backgroundWorkerSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerSave_DoWork);
            this.backgroundWorkerSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerSave_RunWorkerCompleted);
            // 
            // ctlSales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlProducts);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.Name = "ctlSales";
            this.Size = new System.Drawing.Size(1893, 825);
            this.Load += new System.EventHandler(this.ctlSales_Load);
            this.Enter += new System.EventHandler(this.ctlSales_Enter);
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.pnlFooter, 0);
            this.Controls.SetChildIndex(this.pnlProducts, 0);
            this.Controls.SetChildIndex(this.ListViewCtl, 0);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlBillAmount.ResumeLayout(false);
            this.pnlBillAmount.PerformLayout();
            this.normalPanel2.ResumeLayout(false);
            this.normalPanel1.ResumeLayout(false);
            this.normalPanel1.PerformLayout();
            this.pnlExpencesAndPOS.ResumeLayout(false);
            this.pnlExpensesHeader.ResumeLayout(false);
            this.pnlExpensesHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
