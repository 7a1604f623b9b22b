using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.Vouchers.InventoryEntities;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace InventoryControls.Purchase
{
public partial class ctlPurchase : InventoryControlBase
{
// UI Fields

private NormalPanel pnlHeader;
/// <summary>
/// This label and lblStateAndTaxNumber start hidden and show placeholder dots until code elsewhere
/// sets and shows them.
/// </summary>
private BoldLabel lblLocalOrInterstatePurchase;
/// <summary>
/// Hidden by default yet marked RequiredField, so any validation that checks required fields should
/// account for it being invisible.
/// </summary>
private ctlGistTextBox txtVoucherType;
/// <summary>
/// Starts disabled. Supplier hands focus to it through NextFocusControl.
/// </summary>
private ctlGistTextBox txtPurchaseAccount;
private HintLabel lblBalance;
private ctlGistTextBox txtSupplier;
private ctlGistTextBox txtFormula;
private ctlGistTextBox txtInvoiceDate;
private ctlGistTextBox txtInvoiceNumber;
/// <summary>
/// Although declared with the header fields, this label is placed in the footer button panel,
/// normalPanel2.
/// </summary>
private BoldLabel lblPurchaseOrder;
private NormalPanel pnlItems;
private NormalPanel pnlFooter;
/// <summary>
/// A Y/N boolean input, hidden until enabled elsewhere.
/// </summary>
private ctlGistTextBox txtRCM;
private BoldLabel lblTaxTotal;
private ctlGistTextBox txtTaxRoundOff;
/// <summary>
/// The whole last and best purchase panel starts hidden. lblLastPurClose docks to its right edge.
/// </summary>
private NormalPanel pnltemPurchaseHistory;
private NormalLabel lblAllHistory;
private BoldLabel lblBestSupplierName;
private GroupBox groupBox1;
private BoldLabel lblLastPurClose;
private NormalLabel lblBestMRP;
private NormalLabel lblBestTax;
private NormalLabel lblBestDisc3;
private NormalLabel lblBestDisc2;
private NormalLabel lblBestDisc1;
private NormalLabel lblBestSize;
private NormalLabel lblBestColor;
private NormalLabel lblBestDeal;
private NormalLabel lblBestExpDate;
private NormalLabel lblBestBatch;
private NormalLabel lblBestQty;
private NormalLabel lblBestPurRate;
private BoldLabel lblBestSupplier;
private BoldLabel lblLastPurchase;
private NormalLabel lblLastMRP;
private NormalLabel lblLastTax;
private NormalLabel lblLastDisc3;
private NormalLabel lblLastDisc2;
private NormalLabel lblLastDisc1;
private NormalLabel lblLastSize;
private NormalLabel lblLastColor;
private NormalLabel lblLastDeal;
private NormalLabel lblLastExpDate;
private NormalLabel lblLastBatch;
private NormalLabel lblLastQty;
private NormalLabel lblLastPurRate;
private BoldLabel lblLastPurchaseProductName;
private NormalPanel normalPanel2;
private BoldLabel lblImportExcelData;
private SaveButton btnSave;
private BoldLabel lblOtherDetails;
private CloseButton btnClose;
private ctlGistTextBox txtNarration;
private BoldLabel lblPurchaseNetAmount;
private NormalPanel normalPanel1;
private HintLabel lblTotalCharges;
private BoldLabel lblBasicAmount;
private HintLabel lblItemCessTotal;
private HintLabel lblDiscountTotal;
private HintLabel lblItemCount;
private HintLabel lblItemTotalExcise;
private ctlGistTextBox txtPurchaseRoundOff;
private ctlGistTextBox txtPurchaseDiscount;
private BoldLabel lblItemTotal;
private NormalPanel pnlExpences;
private NormalPanel pnlExpensesBody;
private NormalPanel pnlExpensesHeader;
private HintLabel lblExpensesTax2Total;
private HintLabel lblExpensesTax1Total;
private HintLabel lblExpensesTotal;
private BoldLabel btnExpenses;

private BoldLabel lblStateAndTaxNumber;

/// <summary>
/// Builds the layout. Child indices are reset at the end so pnlItems sits at index 0 and docks
/// last: its Fill then takes only the space left between the Top header and the Bottom footer.
/// Adding or reordering docked panels changes that result.
/// </summary>
private void InitializeComponent()
{
System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ctlPurchase));
this.pnlHeader = new RenneLia.CustomControls.NormalPanel();
this.lblStateAndTaxNumber = new RenneLia.CustomControls.BoldLabel();
this.lblLocalOrInterstatePurchase = new RenneLia.CustomControls.BoldLabel();
this.txtVoucherType = new RenneLia.CustomControls.ctlGistTextBox();
this.txtPurchaseAccount = new RenneLia.CustomControls.ctlGistTextBox();
this.lblBalance = new RenneLia.CustomControls.HintLabel();
this.txtSupplier = new RenneLia.CustomControls.ctlGistTextBox();
this.txtFormula = new RenneLia.CustomControls.ctlGistTextBox();
this.txtInvoiceDate = new RenneLia.CustomControls.ctlGistTextBox();
this.txtInvoiceNumber = new RenneLia.CustomControls.ctlGistTextBox();
this.lblPurchaseOrder = new RenneLia.CustomControls.BoldLabel();
this.pnlItems = new RenneLia.CustomControls.NormalPanel();
this.pnlFooter = new RenneLia.CustomControls.NormalPanel();
this.txtRCM = new RenneLia.CustomControls.ctlGistTextBox();
this.lblTaxTotal = new RenneLia.CustomControls.BoldLabel();
this.txtTaxRoundOff = new RenneLia.CustomControls.ctlGistTextBox();
this.pnltemPurchaseHistory = new RenneLia.CustomControls.NormalPanel();
this.lblAllHistory = new RenneLia.CustomControls.NormalLabel();
this.lblBestSupplierName = new RenneLia.CustomControls.BoldLabel();
this.groupBox1 = new System.Windows.Forms.GroupBox();
this.lblLastPurClose = new RenneLia.CustomControls.BoldLabel();
this.lblBestMRP = new RenneLia.CustomControls.NormalLabel();
this.lblBestTax = new RenneLia.CustomControls.NormalLabel();
this.lblBestDisc3 = new RenneLia.CustomControls.NormalLabel();
this.lblBestDisc2 = new RenneLia.CustomControls.NormalLabel();
this.lblBestDisc1 = new RenneLia.CustomControls.NormalLabel();
this.lblBestSize = new RenneLia.CustomControls.NormalLabel();
this.lblBestColor = new RenneLia.CustomControls.NormalLabel();
this.lblBestDeal = new RenneLia.CustomControls.NormalLabel();
this.lblBestExpDate = new RenneLia.CustomControls.NormalLabel();
this.lblBestBatch = new RenneLia.CustomControls.NormalLabel();
this.lblBestQty = new RenneLia.CustomControls.NormalLabel();
this.lblBestPurRate = new RenneLia.CustomControls.NormalLabel();
this.lblBestSupplier = new RenneLia.CustomControls.BoldLabel();
this.lblLastPurchase = new RenneLia.CustomControls.BoldLabel();
this.lblLastMRP = new RenneLia.CustomControls.NormalLabel();
this.lblLastTax = new RenneLia.CustomControls.NormalLabel();
this.lblLastDisc3 = new RenneLia.CustomControls.NormalLabel();
this.lblLastDisc2 = new RenneLia.CustomControls.NormalLabel();
this.lblLastDisc1 = new RenneLia.CustomControls.NormalLabel();
this.lblLastSize = new RenneLia.CustomControls.NormalLabel();
this.lblLastColor = new RenneLia.CustomControls.NormalLabel();
this.lblLastDeal = new RenneLia.CustomControls.NormalLabel();
this.lblLastExpDate = new RenneLia.CustomControls.NormalLabel();
this.lblLastBatch = new RenneLia.CustomControls.NormalLabel();
this.lblLastQty = new RenneLia.CustomControls.NormalLabel();
this.lblLastPurRate = new RenneLia.CustomControls.NormalLabel();
this.lblLastPurchaseProductName = new RenneLia.CustomControls.BoldLabel();
this.normalPanel2 = new RenneLia.CustomControls.NormalPanel();
this.lblImportExcelData = new RenneLia.CustomControls.BoldLabel();
this.btnSave = new RenneLia.CustomControls.SaveButton();
this.lblOtherDetails = new RenneLia.CustomControls.BoldLabel();
this.btnClose = new RenneLia.CustomControls.CloseButton();
this.txtNarration = new RenneLia.CustomControls.ctlGistTextBox();
this.lblPurchaseNetAmount = new RenneLia.CustomControls.BoldLabel();
this.normalPanel1 = new RenneLia.CustomControls.NormalPanel();
this.lblTotalCharges = new RenneLia.CustomControls.HintLabel();
this.lblBasicAmount = new RenneLia.CustomControls.BoldLabel();
this.lblItemCessTotal = new RenneLia.CustomControls.HintLabel();
this.lblDiscountTotal = new RenneLia.CustomControls.HintLabel();
this.lblItemCount = new RenneLia.CustomControls.HintLabel();
this.lblItemTotalExcise = new RenneLia.CustomControls.HintLabel();
this.txtPurchaseRoundOff = new RenneLia.CustomControls.ctlGistTextBox();
this.txtPurchaseDiscount = new RenneLia.CustomControls.ctlGistTextBox();
this.lblItemTotal = new RenneLia.CustomControls.BoldLabel();
this.pnlExpences = new RenneLia.CustomControls.NormalPanel();
this.pnlExpensesBody = new RenneLia.CustomControls.NormalPanel();
this.pnlExpensesHeader = new RenneLia.CustomControls.NormalPanel();
this.lblExpensesTax2Total = new RenneLia.CustomControls.HintLabel();
this.lblExpensesTax1Total = new RenneLia.CustomControls.HintLabel();
this.lblExpensesTotal = new RenneLia.CustomControls.HintLabel();
this.btnExpenses = new RenneLia.CustomControls.BoldLabel();
this.pnlHeader.SuspendLayout();
this.pnlFooter.SuspendLayout();
this.pnltemPurchaseHistory.SuspendLayout();
this.normalPanel2.SuspendLayout();
this.normalPanel1.SuspendLayout();
this.pnlExpences.SuspendLayout();
this.pnlExpensesHeader.SuspendLayout();
this.SuspendLayout();
//
// ListViewCtl
//
this.ListViewCtl.Location = new System.Drawing.Point(1221, 0);
this.ListViewCtl.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
this.ListViewCtl.Size = new System.Drawing.Size(724, 465);
//
// pnlHeader
//
this.pnlHeader.Controls.Add(this.lblStateAndTaxNumber);
this.pnlHeader.Controls.Add(this.lblLocalOrInterstatePurchase);
this.pnlHeader.Controls.Add(this.txtVoucherType);
this.pnlHeader.Controls.Add(this.txtPurchaseAccount);
this.pnlHeader.Controls.Add(this.lblBalance);
this.pnlHeader.Controls.Add(this.txtSupplier);
this.pnlHeader.Controls.Add(this.txtFormula);
this.pnlHeader.Controls.Add(this.txtInvoiceDate);
this.pnlHeader.Controls.Add(this.txtInvoiceNumber);
this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
this.pnlHeader.Location = new System.Drawing.Point(0, 0);
this.pnlHeader.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
this.pnlHeader.Name = "pnlHeader";
this.pnlHeader.Size = new System.Drawing.Size(1950, 128);
this.pnlHeader.TabIndex = 1;
//
// lblStateAndTaxNumber
//
this.lblStateAndTaxNumber.AutoSize = true;
this.lblStateAndTaxNumber.Location = new System.Drawing.Point(1444, 60);
this.lblStateAndTaxNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblStateAndTaxNumber.Name = "lblStateAndTaxNumber";
this.lblStateAndTaxNumber.Size = new System.Drawing.Size(49, 20);
this.lblStateAndTaxNumber.TabIndex = 18;
this.lblStateAndTaxNumber.Text = "..........";
this.lblStateAndTaxNumber.Visible = false;
this.lblStateAndTaxNumber.Click += new System.EventHandler(this.lblStateAndTaxNumber_Click);
//
// lblLocalOrInterstatePurchase
//
this.lblLocalOrInterstatePurchase.AutoSize = true;
this.lblLocalOrInterstatePurchase.ForeColor = System.Drawing.Color.Maroon;
this.lblLocalOrInterstatePurchase.Location = new System.Drawing.Point(1444, 17);
this.lblLocalOrInterstatePurchase.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblLocalOrInterstatePurchase.Name = "lblLocalOrInterstatePurchase";
this.lblLocalOrInterstatePurchase.Size = new System.Drawing.Size(29, 20);
this.lblLocalOrInterstatePurchase.TabIndex = 17;
this.lblLocalOrInterstatePurchase.Text = ".....";
this.lblLocalOrInterstatePurchase.Visible = false;
this.lblLocalOrInterstatePurchase.Click += new System.EventHandler(this.lblLocalOrInterstatePurchase_Click);
//
// txtVoucherType
//
this.txtVoucherType.ActualValue = 0m;
this.txtVoucherType.AddEndOfList = false;
this.txtVoucherType.ColumnIndex = 0;
this.txtVoucherType.ColumnName = null;
this.txtVoucherType.ControlInGrid = false;
this.txtVoucherType.DoNotClearListViewItems = false;
this.txtVoucherType.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.ListView;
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
this.txtVoucherType.Location = new System.Drawing.Point(465, 14);
this.txtVoucherType.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
this.txtVoucherType.MaxLength = 20;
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
this.txtVoucherType.Size = new System.Drawing.Size(450, 31);
this.txtVoucherType.StopEnterKey = false;
this.txtVoucherType.SupressValidation = false;
this.txtVoucherType.TabIndex = 1;
this.txtVoucherType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
this.txtVoucherType.TextBoxBoolean = false;
this.txtVoucherType.TextBoxDate = null;
this.txtVoucherType.TextBoxDecimal = 0m;
this.txtVoucherType.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
this.txtVoucherType.TextBoxExpDateFormat = null;
this.txtVoucherType.ToolTipOnFocus = null;
this.txtVoucherType.ValidValue = null;
this.txtVoucherType.Visible = false;
this.txtVoucherType.WordWrap = false;
//
// txtPurchaseAccount
//
this.txtPurchaseAccount.ActualValue = 0m;
this.txtPurchaseAccount.AddEndOfList = false;
this.txtPurchaseAccount.ColumnIndex = 0;
this.txtPurchaseAccount.ColumnName = null;
this.txtPurchaseAccount.ControlInGrid = false;
this.txtPurchaseAccount.DoNotClearListViewItems = false;
this.txtPurchaseAccount.Enabled = false;
this.txtPurchaseAccount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.ListView;
this.txtPurchaseAccount.HideSelection = true;
this.txtPurchaseAccount.IsAllowNegativeValue = false;
this.txtPurchaseAccount.IsBooleanValue = false;
this.txtPurchaseAccount.IsDate = false;
this.txtPurchaseAccount.IsDeal = false;
this.txtPurchaseAccount.IsDrCr = false;
this.txtPurchaseAccount.IsEmailField = false;
this.txtPurchaseAccount.IsExpDate = false;
this.txtPurchaseAccount.IsFirstObject = false;
this.txtPurchaseAccount.IsNotValidateFinancialYear = false;
this.txtPurchaseAccount.IsNumericOnlyField = false;
this.txtPurchaseAccount.IsSpecialCharsNotAllowed = false;
this.txtPurchaseAccount.IsURLField = false;
this.txtPurchaseAccount.IsValidControl = false;
this.txtPurchaseAccount.KeepListVisible = false;
this.txtPurchaseAccount.Label = "Purchase Account";
this.txtPurchaseAccount.ListDataHeaders = null;
this.txtPurchaseAccount.ListDataIdField = null;
this.txtPurchaseAccount.ListDataRows = null;
this.txtPurchaseAccount.ListviewControl = null;
this.txtPurchaseAccount.ListviewControlHeight = 0;
this.txtPurchaseAccount.ListviewControlWidth = 0;
this.txtPurchaseAccount.ListviewOnFocus = false;
this.txtPurchaseAccount.Location = new System.Drawing.Point(4, 91);
this.txtPurchaseAccount.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
this.txtPurchaseAccount.MaxLength = 100;
this.txtPurchaseAccount.Name = "txtPurchaseAccount";
this.txtPurchaseAccount.NextFocusControl = null;
this.txtPurchaseAccount.NoProperCasing = false;
this.txtPurchaseAccount.ParentGrid = null;
this.txtPurchaseAccount.PasswordChar = '\0';
this.txtPurchaseAccount.PutCursorToEndOnfocus = false;
this.txtPurchaseAccount.ReadOnly = false;
this.txtPurchaseAccount.ReplacementValueOfSpaceKey = null;
this.txtPurchaseAccount.RequiredField = true;
this.txtPurchaseAccount.SearchByCode = false;
this.txtPurchaseAccount.SearchCode = null;
this.txtPurchaseAccount.SelectedId = null;
this.txtPurchaseAccount.SelectionLength = 0;
this.txtPurchaseAccount.SelectionStart = 0;
this.txtPurchaseAccount.ShowLabel = true;
this.txtPurchaseAccount.ShowListviewActualSize = false;
this.txtPurchaseAccount.Size = new System.Drawing.Size(912, 28);
this.txtPurchaseAccount.StopEnterKey = false;
this.txtPurchaseAccount.SupressValidation = false;
this.txtPurchaseAccount.TabIndex = 4;
this.txtPurchaseAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
this.txtPurchaseAccount.TextBoxBoolean = false;
this.txtPurchaseAccount.TextBoxDate = null;
this.txtPurchaseAccount.TextBoxDecimal = 0m;
this.txtPurchaseAccount.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
this.txtPurchaseAccount.TextBoxExpDateFormat = null;
this.txtPurchaseAccount.ToolTipOnFocus = null;
this.txtPurchaseAccount.ValidValue = null;
this.txtPurchaseAccount.WordWrap = true;
//
// lblBalance
//
this.lblBalance.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
this.lblBalance.Location = new System.Drawing.Point(948, 52);
this.lblBalance.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblBalance.Name = "lblBalance";
this.lblBalance.Size = new System.Drawing.Size(224, 23);
this.lblBalance.TabIndex = 5;
this.lblBalance.Text = "0.00";
//
// txtSupplier
//
this.txtSupplier.ActualValue = 0m;
this.txtSupplier.AddEndOfList = false;
this.txtSupplier.ColumnIndex = 0;
this.txtSupplier.ColumnName = null;
this.txtSupplier.ControlInGrid = false;
this.txtSupplier.DoNotClearListViewItems = false;
this.txtSupplier.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.ListView;
this.txtSupplier.HideSelection = true;
this.txtSupplier.IsAllowNegativeValue = false;
this.txtSupplier.IsBooleanValue = false;
this.txtSupplier.IsDate = false;
this.txtSupplier.IsDeal = false;
this.txtSupplier.IsDrCr = false;
this.txtSupplier.IsEmailField = false;
this.txtSupplier.IsExpDate = false;
this.txtSupplier.IsFirstObject = false;
this.txtSupplier.IsNotValidateFinancialYear = false;
this.txtSupplier.IsNumericOnlyField = false;
this.txtSupplier.IsSpecialCharsNotAllowed = false;
this.txtSupplier.IsURLField = false;
this.txtSupplier.IsValidControl = false;
this.txtSupplier.KeepListVisible = false;
this.txtSupplier.Label = "Supplier";
this.txtSupplier.ListDataHeaders = null;
this.txtSupplier.ListDataIdField = null;
this.txtSupplier.ListDataRows = null;
this.txtSupplier.ListviewControl = null;
this.txtSupplier.ListviewControlHeight = 0;
this.txtSupplier.ListviewControlWidth = 0;
this.txtSupplier.ListviewOnFocus = false;
this.txtSupplier.Location = new System.Drawing.Point(4, 54);
this.txtSupplier.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
this.txtSupplier.MaxLength = 100;
this.txtSupplier.Name = "txtSupplier";
this.txtSupplier.NextFocusControl = this.txtPurchaseAccount;
this.txtSupplier.NoProperCasing = false;
this.txtSupplier.ParentGrid = null;
this.txtSupplier.PasswordChar = '\0';
this.txtSupplier.PutCursorToEndOnfocus = false;
this.txtSupplier.ReadOnly = false;
this.txtSupplier.ReplacementValueOfSpaceKey = null;
this.txtSupplier.RequiredField = true;
this.txtSupplier.SearchByCode = false;
this.txtSupplier.SearchCode = null;
this.txtSupplier.SelectedId = null;
this.txtSupplier.SelectionLength = 0;
this.txtSupplier.SelectionStart = 0;
this.txtSupplier.ShowLabel = true;
this.txtSupplier.ShowListviewActualSize = false;
this.txtSupplier.Size = new System.Drawing.Size(912, 28);
this.txtSupplier.StopEnterKey = false;
this.txtSupplier.SupressValidation = false;
this.txtSupplier.TabIndex = 3;
this.txtSupplier.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
this.txtSupplier.TextBoxBoolean = false;
this.txtSupplier.TextBoxDate = null;
this.txtSupplier.TextBoxDecimal = 0m;
this.txtSupplier.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
this.txtSupplier.TextBoxExpDateFormat = null;
this.txtSupplier.ToolTipOnFocus = null;
this.txtSupplier.ValidValue = null;
this.txtSupplier.WordWrap = true;
//
// txtFormula
//
this.txtFormula.ActualValue = 0m;
this.txtFormula.AddEndOfList = false;
this.txtFormula.ColumnIndex = 0;
this.txtFormula.ColumnName = null;
this.txtFormula.ControlInGrid = false;
this.txtFormula.DoNotClearListViewItems = false;
this.txtFormula.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.ListView;
this.txtFormula.HideSelection = true;
this.txtFormula.IsAllowNegativeValue = false;
this.txtFormula.IsBooleanValue = false;
this.txtFormula.IsDate = false;
this.txtFormula.IsDeal = false;
this.txtFormula.IsDrCr = false;
this.txtFormula.IsEmailField = false;
this.txtFormula.IsExpDate = false;
this.txtFormula.IsFirstObject = false;
this.txtFormula.IsNotValidateFinancialYear = false;
this.txtFormula.IsNumericOnlyField = false;
this.txtFormula.IsSpecialCharsNotAllowed = false;
this.txtFormula.IsURLField = false;
this.txtFormula.IsValidControl = false;
this.txtFormula.KeepListVisible = false;
this.txtFormula.Label = "Formula";
this.txtFormula.ListDataHeaders = null;
this.txtFormula.ListDataIdField = null;
this.txtFormula.ListDataRows = null;
this.txtFormula.ListviewControl = null;
this.txtFormula.ListviewControlHeight = 0;
this.txtFormula.ListviewControlWidth = 0;
this.txtFormula.ListviewOnFocus = false;
this.txtFormula.Location = new System.Drawing.Point(936, 91);
this.txtFormula.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
this.txtFormula.MaxLength = 100;
this.txtFormula.Name = "txtFormula";
this.txtFormula.NextFocusControl = null;
this.txtFormula.NoProperCasing = false;
this.txtFormula.ParentGrid = null;
this.txtFormula.PasswordChar = '\0';
this.txtFormula.PutCursorToEndOnfocus = false;
this.txtFormula.ReadOnly = false;
this.txtFormula.ReplacementValueOfSpaceKey = null;
this.txtFormula.RequiredField = true;
this.txtFormula.SearchByCode = false;
this.txtFormula.SearchCode = null;
this.txtFormula.SelectedId = null;
this.txtFormula.SelectionLength = 0;
this.txtFormula.SelectionStart = 0;
this.txtFormula.ShowLabel = true;
this.txtFormula.ShowListviewActualSize = false;
this.txtFormula.Size = new System.Drawing.Size(750, 28);
this.txtFormula.StopEnterKey = false;
this.txtFormula.SupressValidation = false;
this.txtFormula.TabIndex = 6;
this.txtFormula.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
this.txtFormula.TextBoxBoolean = false;
this.txtFormula.TextBoxDate = null;
this.txtFormula.TextBoxDecimal = 0m;
this.txtFormula.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
this.txtFormula.TextBoxExpDateFormat = null;
this.txtFormula.ToolTipOnFocus = null;
this.txtFormula.ValidValue = null;
this.txtFormula.WordWrap = true;
//
// txtInvoiceDate
//
this.txtInvoiceDate.ActualValue = 0m;
this.txtInvoiceDate.AddEndOfList = false;
this.txtInvoiceDate.ColumnIndex = 0;
this.txtInvoiceDate.ColumnName = null;
this.txtInvoiceDate.ControlInGrid = false;
this.txtInvoiceDate.DoNotClearListViewItems = false;
this.txtInvoiceDate.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.ListView;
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
this.txtInvoiceDate.Location = new System.Drawing.Point(6, 14);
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
this.txtInvoiceDate.Size = new System.Drawing.Size(442, 28);
this.txtInvoiceDate.StopEnterKey = false;
this.txtInvoiceDate.SupressValidation = false;
this.txtInvoiceDate.TabIndex = 0;
this.txtInvoiceDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
this.txtInvoiceDate.TextBoxBoolean = false;
this.txtInvoiceDate.TextBoxDate = null;
this.txtInvoiceDate.TextBoxDecimal = 0m;
this.txtInvoiceDate.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
this.txtInvoiceDate.TextBoxExpDateFormat = null;
this.txtInvoiceDate.ToolTipOnFocus = null;
this.txtInvoiceDate.ValidValue = null;
this.txtInvoiceDate.WordWrap = true;
//
// txtInvoiceNumber
//
this.txtInvoiceNumber.ActualValue = 0m;
this.txtInvoiceNumber.AddEndOfList = false;
this.txtInvoiceNumber.ColumnIndex = 0;
this.txtInvoiceNumber.ColumnName = null;
this.txtInvoiceNumber.ControlInGrid = false;
this.txtInvoiceNumber.DoNotClearListViewItems = false;
this.txtInvoiceNumber.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.ListView;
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
this.txtInvoiceNumber.Label = "Invoice/Ref. Number";
this.txtInvoiceNumber.ListDataHeaders = null;
this.txtInvoiceNumber.ListDataIdField = null;
this.txtInvoiceNumber.ListDataRows = null;
this.txtInvoiceNumber.ListviewControl = null;
this.txtInvoiceNumber.ListviewControlHeight = 0;
this.txtInvoiceNumber.ListviewControlWidth = 0;
this.txtInvoiceNumber.ListviewOnFocus = false;
this.txtInvoiceNumber.Location = new System.Drawing.Point(936, 14);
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
this.txtInvoiceNumber.Size = new System.Drawing.Size(494, 28);
this.txtInvoiceNumber.StopEnterKey = false;
this.txtInvoiceNumber.SupressValidation = false;
this.txtInvoiceNumber.TabIndex = 2;
this.txtInvoiceNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
this.txtInvoiceNumber.TextBoxBoolean = false;
this.txtInvoiceNumber.TextBoxDate = null;
this.txtInvoiceNumber.TextBoxDecimal = 0m;
this.txtInvoiceNumber.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
this.txtInvoiceNumber.TextBoxExpDateFormat = null;
this.txtInvoiceNumber.ToolTipOnFocus = null;
this.txtInvoiceNumber.ValidValue = null;
this.txtInvoiceNumber.WordWrap = true;
this.txtInvoiceNumber.Load += new System.EventHandler(this.txtInvoiceNumber_Load);
//
// lblPurchaseOrder
//
this.lblPurchaseOrder.AutoSize = true;
this.lblPurchaseOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.lblPurchaseOrder.Location = new System.Drawing.Point(440, 17);
this.lblPurchaseOrder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblPurchaseOrder.Name = "lblPurchaseOrder";
this.lblPurchaseOrder.Size = new System.Drawing.Size(270, 22);
this.lblPurchaseOrder.TabIndex = 7;
this.lblPurchaseOrder.Text = "Load Products From Purchase Order";
this.lblPurchaseOrder.Visible = false;
this.lblPurchaseOrder.Click += new System.EventHandler(this.lblPurchaseOrder_Click);
//
// pnlItems
//
this.pnlItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.pnlItems.Dock = System.Windows.Forms.DockStyle.Fill;
this.pnlItems.Location = new System.Drawing.Point(0, 128);
this.pnlItems.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
this.pnlItems.Name = "pnlItems";
this.pnlItems.Size = new System.Drawing.Size(1950, 429);
this.pnlItems.TabIndex = 7;
//
// pnlFooter
//
this.pnlFooter.Controls.Add(this.txtRCM);
this.pnlFooter.Controls.Add(this.lblTaxTotal);
this.pnlFooter.Controls.Add(this.txtTaxRoundOff);
this.pnlFooter.Controls.Add(this.pnltemPurchaseHistory);
this.pnlFooter.Controls.Add(this.normalPanel2);
this.pnlFooter.Controls.Add(this.txtNarration);
this.pnlFooter.Controls.Add(this.lblPurchaseNetAmount);
this.pnlFooter.Controls.Add(this.normalPanel1);
this.pnlFooter.Controls.Add(this.txtPurchaseRoundOff);
this.pnlFooter.Controls.Add(this.txtPurchaseDiscount);
this.pnlFooter.Controls.Add(this.lblItemTotal);
this.pnlFooter.Controls.Add(this.pnlExpences);
this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
this.pnlFooter.Location = new System.Drawing.Point(0, 557);
this.pnlFooter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
this.pnlFooter.Name = "pnlFooter";
this.pnlFooter.Size = new System.Drawing.Size(1950, 278);
this.pnlFooter.TabIndex = 3;
//
// txtRCM
//
this.txtRCM.ActualValue = 0m;
this.txtRCM.AddEndOfList = false;
this.txtRCM.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
this.txtRCM.ColumnIndex = 0;
this.txtRCM.ColumnName = null;
this.txtRCM.ControlInGrid = false;
this.txtRCM.DoNotClearListViewItems = false;
this.txtRCM.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.ListView;
this.txtRCM.HideSelection = true;
this.txtRCM.IsAllowNegativeValue = true;
this.txtRCM.IsBooleanValue = true;
this.txtRCM.IsDate = false;
this.txtRCM.IsDeal = false;
this.txtRCM.IsDrCr = false;
this.txtRCM.IsEmailField = false;
this.txtRCM.IsExpDate = false;
this.txtRCM.IsFirstObject = false;
this.txtRCM.IsNotValidateFinancialYear = false;
this.txtRCM.IsNumericOnlyField = false;
this.txtRCM.IsSpecialCharsNotAllowed = false;
this.txtRCM.IsURLField = false;
this.txtRCM.IsValidControl = false;
this.txtRCM.KeepListVisible = false;
this.txtRCM.Label = "RCM (Y/N) ?";
this.txtRCM.ListDataHeaders = null;
this.txtRCM.ListDataIdField = null;
this.txtRCM.ListDataRows = null;
this.txtRCM.ListviewControl = null;
this.txtRCM.ListviewControlHeight = 0;
this.txtRCM.ListviewControlWidth = 0;
this.txtRCM.ListviewOnFocus = false;
this.txtRCM.Location = new System.Drawing.Point(1131, 137);
this.txtRCM.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
this.txtRCM.MaxLength = 5;
this.txtRCM.Name = "txtRCM";
this.txtRCM.NextFocusControl = null;
this.txtRCM.NoProperCasing = false;
this.txtRCM.ParentGrid = null;
this.txtRCM.PasswordChar = '\0';
this.txtRCM.PutCursorToEndOnfocus = false;
this.txtRCM.ReadOnly = false;
this.txtRCM.ReplacementValueOfSpaceKey = null;
this.txtRCM.RequiredField = false;
this.txtRCM.SearchByCode = false;
this.txtRCM.SearchCode = null;
this.txtRCM.SelectedId = null;
this.txtRCM.SelectionLength = 0;
this.txtRCM.SelectionStart = 0;
this.txtRCM.ShowLabel = true;
this.txtRCM.ShowListviewActualSize = false;
this.txtRCM.Size = new System.Drawing.Size(404, 28);
this.txtRCM.StopEnterKey = false;
this.txtRCM.SupressValidation = false;
this.txtRCM.TabIndex = 10;
this.txtRCM.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
this.txtRCM.TextBoxBoolean = false;
this.txtRCM.TextBoxDate = null;
this.txtRCM.TextBoxDecimal = 0m;
this.txtRCM.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
this.txtRCM.TextBoxExpDateFormat = null;
this.txtRCM.ToolTipOnFocus = null;
this.txtRCM.ValidValue = null;
this.txtRCM.Visible = false;
this.txtRCM.WordWrap = true;
//
// lblTaxTotal
//
this.lblTaxTotal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
this.lblTaxTotal.BackColor = System.Drawing.Color.White;
this.lblTaxTotal.ForeColor = System.Drawing.SystemColors.ControlText;
this.lblTaxTotal.Location = new System.Drawing.Point(1544, 88);
this.lblTaxTotal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblTaxTotal.Name = "lblTaxTotal";
this.lblTaxTotal.Size = new System.Drawing.Size(402, 35);
this.lblTaxTotal.TabIndex = 16;
this.lblTaxTotal.Text = "Tax Total: 0.00";
this.lblTaxTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
//
// txtTaxRoundOff
//
this.txtTaxRoundOff.ActualValue = 0m;
this.txtTaxRoundOff.AddEndOfList = false;
this.txtTaxRoundOff.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
this.txtTaxRoundOff.ColumnIndex = 0;
this.txtTaxRoundOff.ColumnName = null;
this.txtTaxRoundOff.ControlInGrid = false;
this.txtTaxRoundOff.DoNotClearListViewItems = false;
this.txtTaxRoundOff.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.ListView;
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
this.txtTaxRoundOff.Location = new System.Drawing.Point(1131, 95);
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
this.txtTaxRoundOff.Size = new System.Drawing.Size(404, 28);
this.txtTaxRoundOff.StopEnterKey = false;
this.txtTaxRoundOff.SupressValidation = false;
this.txtTaxRoundOff.TabIndex = 9;
this.txtTaxRoundOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
this.txtTaxRoundOff.TextBoxBoolean = false;
this.txtTaxRoundOff.TextBoxDate = null;
this.txtTaxRoundOff.TextBoxDecimal = 0m;
this.txtTaxRoundOff.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
this.txtTaxRoundOff.TextBoxExpDateFormat = null;
this.txtTaxRoundOff.ToolTipOnFocus = null;
this.txtTaxRoundOff.ValidValue = null;
this.txtTaxRoundOff.Visible = false;
this.txtTaxRoundOff.WordWrap = true;
//
// pnltemPurchaseHistory
//
this.pnltemPurchaseHistory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
this.pnltemPurchaseHistory.BackColor = System.Drawing.Color.Khaki;
this.pnltemPurchaseHistory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.pnltemPurchaseHistory.Controls.Add(this.lblAllHistory);
this.pnltemPurchaseHistory.Controls.Add(this.lblBestSupplierName);
this.pnltemPurchaseHistory.Controls.Add(this.groupBox1);
this.pnltemPurchaseHistory.Controls.Add(this.lblLastPurClose);
this.pnltemPurchaseHistory.Controls.Add(this.lblBestMRP);
this.pnltemPurchaseHistory.Controls.Add(this.lblBestTax);
this.pnltemPurchaseHistory.Controls.Add(this.lblBestDisc3);
this.pnltemPurchaseHistory.Controls.Add(this.lblBestDisc2);
this.pnltemPurchaseHistory.Controls.Add(this.lblBestDisc1);
this.pnltemPurchaseHistory.Controls.Add(this.lblBestSize);
this.pnltemPurchaseHistory.Controls.Add(this.lblBestColor);
this.pnltemPurchaseHistory.Controls.Add(this.lblBestDeal);
this.pnltemPurchaseHistory.Controls.Add(this.lblBestExpDate);
this.pnltemPurchaseHistory.Controls.Add(this.lblBestBatch);
this.pnltemPurchaseHistory.Controls.Add(this.lblBestQty);
this.pnltemPurchaseHistory.Controls.Add(this.lblBestPurRate);
this.pnltemPurchaseHistory.Controls.Add(this.lblBestSupplier);
this.pnltemPurchaseHistory.Controls.Add(this.lblLastPurchase);
this.pnltemPurchaseHistory.Controls.Add(this.lblLastMRP);
this.pnltemPurchaseHistory.Controls.Add(this.lblLastTax);
this.pnltemPurchaseHistory.Controls.Add(this.lblLastDisc3);
this.pnltemPurchaseHistory.Controls.Add(this.lblLastDisc2);
this.pnltemPurchaseHistory.Controls.Add(this.lblLastDisc1);
this.pnltemPurchaseHistory.Controls.Add(this.lblLastSize);
this.pnltemPurchaseHistory.Controls.Add(this.lblLastColor);
this.pnltemPurchaseHistory.Controls.Add(this.lblLastDeal);
this.pnltemPurchaseHistory.Controls.Add(this.lblLastExpDate);
this.pnltemPurchaseHistory.Controls.Add(this.lblLastBatch);
this.pnltemPurchaseHistory.Controls.Add(this.lblLastQty);
this.pnltemPurchaseHistory.Controls.Add(this.lblLastPurRate);
this.pnltemPurchaseHistory.Controls.Add(this.lblLastPurchaseProductName);
this.pnltemPurchaseHistory.Location = new System.Drawing.Point(3, 266);
this.pnltemPurchaseHistory.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
this.pnltemPurchaseHistory.Name = "pnltemPurchaseHistory";
this.pnltemPurchaseHistory.Size = new System.Drawing.Size(1366, 200);
this.pnltemPurchaseHistory.TabIndex = 7;
this.pnltemPurchaseHistory.Visible = false;
//
// lblAllHistory
//
this.lblAllHistory.AutoSize = true;
this.lblAllHistory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.lblAllHistory.ForeColor = System.Drawing.Color.Green;
this.lblAllHistory.Location = new System.Drawing.Point(1215, 2);
this.lblAllHistory.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblAllHistory.Name = "lblAllHistory";
this.lblAllHistory.Size = new System.Drawing.Size(81, 22);
this.lblAllHistory.TabIndex = 32;
this.lblAllHistory.Text = "All History";
this.lblAllHistory.Click += new System.EventHandler(this.lblAllHistory_Click);
//
// lblBestSupplierName
//
this.lblBestSupplierName.Location = new System.Drawing.Point(672, 52);
this.lblBestSupplierName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblBestSupplierName.Name = "lblBestSupplierName";
this.lblBestSupplierName.Size = new System.Drawing.Size(495, 26);
this.lblBestSupplierName.TabIndex = 31;
this.lblBestSupplierName.Text = "Supplier: xxxxxx";
//
// groupBox1
//
this.groupBox1.Location = new System.Drawing.Point(657, 12);
this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
this.groupBox1.Name = "groupBox1";
this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
this.groupBox1.Size = new System.Drawing.Size(4, 185);
this.groupBox1.TabIndex = 30;
this.groupBox1.TabStop = false;
//
// lblLastPurClose
//
this.lblLastPurClose.AutoSize = true;
this.lblLastPurClose.BackColor = System.Drawing.Color.SeaShell;
this.lblLastPurClose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.lblLastPurClose.Dock = System.Windows.Forms.DockStyle.Right;
this.lblLastPurClose.Location = new System.Drawing.Point(1313, 0);
this.lblLastPurClose.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblLastPurClose.Name = "lblLastPurClose";
this.lblLastPurClose.Size = new System.Drawing.Size(51, 22);
this.lblLastPurClose.TabIndex = 29;
this.lblLastPurClose.Text = "Close";
this.lblLastPurClose.Click += new System.EventHandler(this.lblLastPurClose_Click);
//
// lblBestMRP
//
this.lblBestMRP.AutoSize = true;
this.lblBestMRP.Location = new System.Drawing.Point(874, 89);
this.lblBestMRP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblBestMRP.Name = "lblBestMRP";
this.lblBestMRP.Size = new System.Drawing.Size(83, 20);
this.lblBestMRP.TabIndex = 28;
this.lblBestMRP.Text = "MRP: 0.00";
//
// lblBestTax
//
this.lblBestTax.AutoSize = true;
this.lblBestTax.Location = new System.Drawing.Point(1222, 168);
this.lblBestTax.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblBestTax.Name = "lblBestTax";
this.lblBestTax.Size = new System.Drawing.Size(73, 20);
this.lblBestTax.TabIndex = 27;
this.lblBestTax.Text = "Tax: 0.00";
//
// lblBestDisc3
//
this.lblBestDisc3.AutoSize = true;
this.lblBestDisc3.Location = new System.Drawing.Point(1054, 168);
this.lblBestDisc3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblBestDisc3.Name = "lblBestDisc3";
this.lblBestDisc3.Size = new System.Drawing.Size(79, 20);
this.lblBestDisc3.TabIndex = 26;
this.lblBestDisc3.Text = "Disc.:0.00";
//
// lblBestDisc2
//
this.lblBestDisc2.AutoSize = true;
this.lblBestDisc2.Location = new System.Drawing.Point(874, 165);
this.lblBestDisc2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblBestDisc2.Name = "lblBestDisc2";
this.lblBestDisc2.Size = new System.Drawing.Size(79, 20);
this.lblBestDisc2.TabIndex = 25;
this.lblBestDisc2.Text = "Disc.:0.00";
//
// lblBestDisc1
//
this.lblBestDisc1.AutoSize = true;
this.lblBestDisc1.Location = new System.Drawing.Point(670, 165);
this.lblBestDisc1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblBestDisc1.Name = "lblBestDisc1";
this.lblBestDisc1.Size = new System.Drawing.Size(83, 20);
this.lblBestDisc1.TabIndex = 24;
this.lblBestDisc1.Text = "Disc.: 0.00";
//
// lblBestSize
//
this.lblBestSize.AutoSize = true;
this.lblBestSize.Location = new System.Drawing.Point(1222, 131);
this.lblBestSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblBestSize.Name = "lblBestSize";
this.lblBestSize.Size = new System.Drawing.Size(44, 20);
this.lblBestSize.TabIndex = 23;
this.lblBestSize.Text = "Size:";
//
// lblBestColor
//
this.lblBestColor.AutoSize = true;
this.lblBestColor.Location = new System.Drawing.Point(1054, 131);
this.lblBestColor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblBestColor.Name = "lblBestColor";
this.lblBestColor.Size = new System.Drawing.Size(50, 20);
this.lblBestColor.TabIndex = 22;
this.lblBestColor.Text = "Color:";
//
// lblBestDeal
//
this.lblBestDeal.AutoSize = true;
this.lblBestDeal.Location = new System.Drawing.Point(1222, 89);
this.lblBestDeal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblBestDeal.Name = "lblBestDeal";
this.lblBestDeal.Size = new System.Drawing.Size(50, 20);
this.lblBestDeal.TabIndex = 21;
this.lblBestDeal.Text = "Deal: ";
//
// lblBestExpDate
//
this.lblBestExpDate.AutoSize = true;
this.lblBestExpDate.Location = new System.Drawing.Point(874, 128);
this.lblBestExpDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblBestExpDate.Name = "lblBestExpDate";
this.lblBestExpDate.Size = new System.Drawing.Size(93, 20);
this.lblBestExpDate.TabIndex = 20;
this.lblBestExpDate.Text = "Exp.Dt:xx/xx";
//
// lblBestBatch
//
this.lblBestBatch.AutoSize = true;
this.lblBestBatch.Location = new System.Drawing.Point(670, 128);
this.lblBestBatch.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblBestBatch.Name = "lblBestBatch";
this.lblBestBatch.Size = new System.Drawing.Size(59, 20);
this.lblBestBatch.TabIndex = 19;
this.lblBestBatch.Text = "Batch: ";
//
// lblBestQty
//
this.lblBestQty.AutoSize = true;
this.lblBestQty.Location = new System.Drawing.Point(1054, 89);
this.lblBestQty.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblBestQty.Name = "lblBestQty";
this.lblBestQty.Size = new System.Drawing.Size(72, 20);
this.lblBestQty.TabIndex = 18;
this.lblBestQty.Text = "Qty: 0.00";
//
// lblBestPurRate
//
this.lblBestPurRate.AutoSize = true;
this.lblBestPurRate.ForeColor = System.Drawing.Color.Red;
this.lblBestPurRate.Location = new System.Drawing.Point(670, 89);
this.lblBestPurRate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblBestPurRate.Name = "lblBestPurRate";
this.lblBestPurRate.Size = new System.Drawing.Size(115, 20);
this.lblBestPurRate.TabIndex = 17;
this.lblBestPurRate.Text = "Pur. Rate: 0.00";
//
// lblBestSupplier
//
this.lblBestSupplier.AutoSize = true;
this.lblBestSupplier.BackColor = System.Drawing.Color.Goldenrod;
this.lblBestSupplier.Location = new System.Drawing.Point(670, 11);
this.lblBestSupplier.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblBestSupplier.Name = "lblBestSupplier";
this.lblBestSupplier.Size = new System.Drawing.Size(113, 20);
this.lblBestSupplier.TabIndex = 16;
this.lblBestSupplier.Text = "Best Purchase";
//
// lblLastPurchase
//
this.lblLastPurchase.AutoSize = true;
this.lblLastPurchase.BackColor = System.Drawing.Color.Goldenrod;
this.lblLastPurchase.ForeColor = System.Drawing.Color.Black;
this.lblLastPurchase.Location = new System.Drawing.Point(3, 5);
this.lblLastPurchase.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblLastPurchase.Name = "lblLastPurchase";
this.lblLastPurchase.Size = new System.Drawing.Size(156, 20);
this.lblLastPurchase.TabIndex = 15;
this.lblLastPurchase.Text = "Last Purchase Detail";
//
// lblLastMRP
//
this.lblLastMRP.AutoSize = true;
this.lblLastMRP.Location = new System.Drawing.Point(210, 89);
this.lblLastMRP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblLastMRP.Name = "lblLastMRP";
this.lblLastMRP.Size = new System.Drawing.Size(83, 20);
this.lblLastMRP.TabIndex = 14;
this.lblLastMRP.Text = "MRP: 0.00";
//
// lblLastTax
//
this.lblLastTax.AutoSize = true;
this.lblLastTax.Location = new System.Drawing.Point(558, 168);
this.lblLastTax.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblLastTax.Name = "lblLastTax";
this.lblLastTax.Size = new System.Drawing.Size(73, 20);
this.lblLastTax.TabIndex = 13;
this.lblLastTax.Text = "Tax: 0.00";
//
// lblLastDisc3
//
this.lblLastDisc3.AutoSize = true;
this.lblLastDisc3.Location = new System.Drawing.Point(390, 168);
this.lblLastDisc3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblLastDisc3.Name = "lblLastDisc3";
this.lblLastDisc3.Size = new System.Drawing.Size(79, 20);
this.lblLastDisc3.TabIndex = 12;
this.lblLastDisc3.Text = "Disc.:0.00";
//
// lblLastDisc2
//
this.lblLastDisc2.AutoSize = true;
this.lblLastDisc2.Location = new System.Drawing.Point(210, 165);
this.lblLastDisc2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblLastDisc2.Name = "lblLastDisc2";
this.lblLastDisc2.Size = new System.Drawing.Size(79, 20);
this.lblLastDisc2.TabIndex = 11;
this.lblLastDisc2.Text = "Disc.:0.00";
//
// lblLastDisc1
//
this.lblLastDisc1.AutoSize = true;
this.lblLastDisc1.Location = new System.Drawing.Point(6, 165);
this.lblLastDisc1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblLastDisc1.Name = "lblLastDisc1";
this.lblLastDisc1.Size = new System.Drawing.Size(83, 20);
this.lblLastDisc1.TabIndex = 10;
this.lblLastDisc1.Text = "Disc.: 0.00";
//
// lblLastSize
//
this.lblLastSize.AutoSize = true;
this.lblLastSize.Location = new System.Drawing.Point(558, 131);
this.lblLastSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblLastSize.Name = "lblLastSize";
this.lblLastSize.Size = new System.Drawing.Size(44, 20);
this.lblLastSize.TabIndex = 9;
this.lblLastSize.Text = "Size:";
//
// lblLastColor
//
this.lblLastColor.AutoSize = true;
this.lblLastColor.Location = new System.Drawing.Point(390, 131);
this.lblLastColor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblLastColor.Name = "lblLastColor";
this.lblLastColor.Size = new System.Drawing.Size(50, 20);
this.lblLastColor.TabIndex = 8;
this.lblLastColor.Text = "Color:";
//
// lblLastDeal
//
this.lblLastDeal.AutoSize = true;
this.lblLastDeal.Location = new System.Drawing.Point(558, 89);
this.lblLastDeal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblLastDeal.Name = "lblLastDeal";
this.lblLastDeal.Size = new System.Drawing.Size(46, 20);
this.lblLastDeal.TabIndex = 7;
this.lblLastDeal.Text = "Deal:";
//
// lblLastExpDate
//
this.lblLastExpDate.AutoSize = true;
this.lblLastExpDate.Location = new System.Drawing.Point(210, 128);
this.lblLastExpDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblLastExpDate.Name = "lblLastExpDate";
this.lblLastExpDate.Size = new System.Drawing.Size(93, 20);
this.lblLastExpDate.TabIndex = 5;
this.lblLastExpDate.Text = "Exp.Dt:xx/xx";
//
// lblLastBatch
//
this.lblLastBatch.AutoSize = true;
this.lblLastBatch.Location = new System.Drawing.Point(6, 128);
this.lblLastBatch.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblLastBatch.Name = "lblLastBatch";
this.lblLastBatch.Size = new System.Drawing.Size(59, 20);
this.lblLastBatch.TabIndex = 4;
this.lblLastBatch.Text = "Batch: ";
//
// lblLastQty
//
this.lblLastQty.AutoSize = true;
this.lblLastQty.Location = new System.Drawing.Point(390, 89);
this.lblLastQty.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblLastQty.Name = "lblLastQty";
this.lblLastQty.Size = new System.Drawing.Size(72, 20);
this.lblLastQty.TabIndex = 3;
this.lblLastQty.Text = "Qty: 0.00";
//
// lblLastPurRate
//
this.lblLastPurRate.AutoSize = true;
this.lblLastPurRate.Location = new System.Drawing.Point(6, 89);
this.lblLastPurRate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblLastPurRate.Name = "lblLastPurRate";
this.lblLastPurRate.Size = new System.Drawing.Size(115, 20);
this.lblLastPurRate.TabIndex = 2;
this.lblLastPurRate.Text = "Pur. Rate: 0.00";
//
// lblLastPurchaseProductName
//
this.lblLastPurchaseProductName.Location = new System.Drawing.Point(4, 48);
this.lblLastPurchaseProductName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblLastPurchaseProductName.Name = "lblLastPurchaseProductName";
this.lblLastPurchaseProductName.Size = new System.Drawing.Size(642, 26);
this.lblLastPurchaseProductName.TabIndex = 1;
this.lblLastPurchaseProductName.Text = "Product: xxxxxx";
//
// normalPanel2
//
this.normalPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.normalPanel2.Controls.Add(this.lblPurchaseOrder);
this.normalPanel2.Controls.Add(this.lblImportExcelData);
this.normalPanel2.Controls.Add(this.btnSave);
this.normalPanel2.Controls.Add(this.lblOtherDetails);
this.normalPanel2.Controls.Add(this.btnClose);
this.normalPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
this.normalPanel2.Location = new System.Drawing.Point(660, 216);
this.normalPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
this.normalPanel2.Name = "normalPanel2";
this.normalPanel2.Size = new System.Drawing.Size(1290, 62);
this.normalPanel2.TabIndex = 13;
this.normalPanel2.Paint += new System.Windows.Forms.PaintEventHandler(this.normalPanel2_Paint);
//
// lblImportExcelData
//
this.lblImportExcelData.AutoSize = true;
this.lblImportExcelData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.lblImportExcelData.Location = new System.Drawing.Point(228, 17);
this.lblImportExcelData.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblImportExcelData.Name = "lblImportExcelData";
this.lblImportExcelData.Size = new System.Drawing.Size(138, 22);
this.lblImportExcelData.TabIndex = 24;
this.lblImportExcelData.Text = "Import Excel Data";
this.lblImportExcelData.Visible = false;
this.lblImportExcelData.Click += new System.EventHandler(this.lblImportExcelData_Click);
//
// btnSave
//
this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.btnSave.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("btnSave.Image")));
this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.btnSave.Location = new System.Drawing.Point(965, 3);
this.btnSave.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
this.btnSave.Name = "btnSave";
this.btnSave.Size = new System.Drawing.Size(146, 54);
this.btnSave.TabIndex = 13;
this.btnSave.Text = "&Save";
this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.btnSave.UseVisualStyleBackColor = true;
this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
//
// lblOtherDetails
//
this.lblOtherDetails.AutoSize = true;
this.lblOtherDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.lblOtherDetails.Location = new System.Drawing.Point(12, 17);
this.lblOtherDetails.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblOtherDetails.Name = "lblOtherDetails";
this.lblOtherDetails.Size = new System.Drawing.Size(139, 22);
this.lblOtherDetails.TabIndex = 23;
this.lblOtherDetails.Text = "Bill\'s Other Details";
this.lblOtherDetails.Click += new System.EventHandler(this.lblOtherDetails_Click);
//
// btnClose
//
this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
this.btnClose.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("btnClose.Image")));
this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.btnClose.Location = new System.Drawing.Point(1132, 3);
this.btnClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
this.btnClose.Name = "btnClose";
this.btnClose.Size = new System.Drawing.Size(146, 54);
this.btnClose.TabIndex = 14;
this.btnClose.Text = "&Close";
this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
this.btnClose.UseVisualStyleBackColor = true;
this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
//
// txtNarration
//
this.txtNarration.ActualValue = 0m;
this.txtNarration.AddEndOfList = false;
this.txtNarration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
| System.Windows.Forms.AnchorStyles.Right)));
this.txtNarration.ColumnIndex = 0;
this.txtNarration.ColumnName = null;
this.txtNarration.ControlInGrid = false;
this.txtNarration.DoNotClearListViewItems = false;
this.txtNarration.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.ListView;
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
this.txtNarration.Location = new System.Drawing.Point(668, 183);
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
this.txtNarration.Size = new System.Drawing.Size(954, 28);
this.txtNarration.StopEnterKey = false;
this.txtNarration.SupressValidation = false;
this.txtNarration.TabIndex = 12;
this.txtNarration.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
this.txtNarration.TextBoxBoolean = false;
this.txtNarration.TextBoxDate = null;
this.txtNarration.TextBoxDecimal = 0m;
this.txtNarration.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
this.txtNarration.TextBoxExpDateFormat = null;
this.txtNarration.ToolTipOnFocus = null;
this.txtNarration.ValidValue = null;
this.txtNarration.WordWrap = true;
//
// lblPurchaseNetAmount
//
this.lblPurchaseNetAmount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
this.lblPurchaseNetAmount.BackColor = System.Drawing.Color.Maroon;
this.lblPurchaseNetAmount.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
this.lblPurchaseNetAmount.Location = new System.Drawing.Point(1658, 177);
this.lblPurchaseNetAmount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblPurchaseNetAmount.Name = "lblPurchaseNetAmount";
this.lblPurchaseNetAmount.Size = new System.Drawing.Size(282, 35);
this.lblPurchaseNetAmount.TabIndex = 8;
this.lblPurchaseNetAmount.Text = "Net Total: 0.00";
this.lblPurchaseNetAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
//
// normalPanel1
//
this.normalPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.normalPanel1.Controls.Add(this.lblTotalCharges);
this.normalPanel1.Controls.Add(this.lblBasicAmount);
this.normalPanel1.Controls.Add(this.lblItemCessTotal);
this.normalPanel1.Controls.Add(this.lblDiscountTotal);
this.normalPanel1.Controls.Add(this.lblItemCount);
this.normalPanel1.Controls.Add(this.lblItemTotalExcise);
this.normalPanel1.Dock = System.Windows.Forms.DockStyle.Top;
this.normalPanel1.Location = new System.Drawing.Point(660, 0);
this.normalPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
this.normalPanel1.Name = "normalPanel1";
this.normalPanel1.Size = new System.Drawing.Size(1290, 40);
this.normalPanel1.TabIndex = 7;
//
// lblTotalCharges
//
this.lblTotalCharges.AutoSize = true;
this.lblTotalCharges.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
this.lblTotalCharges.Location = new System.Drawing.Point(420, 6);
this.lblTotalCharges.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblTotalCharges.Name = "lblTotalCharges";
this.lblTotalCharges.Size = new System.Drawing.Size(108, 20);
this.lblTotalCharges.TabIndex = 16;
this.lblTotalCharges.Text = "Charges: 0.00";
this.lblTotalCharges.Visible = false;
//
// lblBasicAmount
//
this.lblBasicAmount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
this.lblBasicAmount.BackColor = System.Drawing.Color.Linen;
this.lblBasicAmount.ForeColor = System.Drawing.SystemColors.ControlText;
this.lblBasicAmount.Location = new System.Drawing.Point(997, 2);
this.lblBasicAmount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblBasicAmount.Name = "lblBasicAmount";
this.lblBasicAmount.Size = new System.Drawing.Size(282, 35);
this.lblBasicAmount.TabIndex = 15;
this.lblBasicAmount.Text = "Assess Value: 0.00";
this.lblBasicAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
//
// lblItemCessTotal
//
this.lblItemCessTotal.AutoSize = true;
this.lblItemCessTotal.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
this.lblItemCessTotal.Location = new System.Drawing.Point(891, 6);
this.lblItemCessTotal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblItemCessTotal.Name = "lblItemCessTotal";
this.lblItemCessTotal.Size = new System.Drawing.Size(80, 20);
this.lblItemCessTotal.TabIndex = 14;
this.lblItemCessTotal.Text = "Cess:0.00";
this.lblItemCessTotal.Visible = false;
//
// lblDiscountTotal
//
this.lblDiscountTotal.AutoSize = true;
this.lblDiscountTotal.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
this.lblDiscountTotal.Location = new System.Drawing.Point(178, 6);
this.lblDiscountTotal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblDiscountTotal.Name = "lblDiscountTotal";
this.lblDiscountTotal.Size = new System.Drawing.Size(111, 20);
this.lblDiscountTotal.TabIndex = 10;
this.lblDiscountTotal.Text = "Discount: 0.00";
//
// lblItemCount
//
this.lblItemCount.AutoSize = true;
this.lblItemCount.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
this.lblItemCount.Location = new System.Drawing.Point(8, 6);
this.lblItemCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblItemCount.Name = "lblItemCount";
this.lblItemCount.Size = new System.Drawing.Size(105, 20);
this.lblItemCount.TabIndex = 7;
this.lblItemCount.Text = "Item Count: 0";
//
// lblItemTotalExcise
//
this.lblItemTotalExcise.AutoSize = true;
this.lblItemTotalExcise.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
this.lblItemTotalExcise.Location = new System.Drawing.Point(728, 6);
this.lblItemTotalExcise.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblItemTotalExcise.Name = "lblItemTotalExcise";
this.lblItemTotalExcise.Size = new System.Drawing.Size(90, 20);
this.lblItemTotalExcise.TabIndex = 13;
this.lblItemTotalExcise.Text = "Excise:0.00";
this.lblItemTotalExcise.Visible = false;
//
// txtPurchaseRoundOff
//
this.txtPurchaseRoundOff.ActualValue = 0m;
this.txtPurchaseRoundOff.AddEndOfList = false;
this.txtPurchaseRoundOff.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
this.txtPurchaseRoundOff.ColumnIndex = 0;
this.txtPurchaseRoundOff.ColumnName = null;
this.txtPurchaseRoundOff.ControlInGrid = false;
this.txtPurchaseRoundOff.DoNotClearListViewItems = false;
this.txtPurchaseRoundOff.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.ListView;
this.txtPurchaseRoundOff.HideSelection = true;
this.txtPurchaseRoundOff.IsAllowNegativeValue = true;
this.txtPurchaseRoundOff.IsBooleanValue = false;
this.txtPurchaseRoundOff.IsDate = false;
this.txtPurchaseRoundOff.IsDeal = false;
this.txtPurchaseRoundOff.IsDrCr = false;
this.txtPurchaseRoundOff.IsEmailField = false;
this.txtPurchaseRoundOff.IsExpDate = false;
this.txtPurchaseRoundOff.IsFirstObject = false;
this.txtPurchaseRoundOff.IsNotValidateFinancialYear = false;
this.txtPurchaseRoundOff.IsNumericOnlyField = true;
this.txtPurchaseRoundOff.IsSpecialCharsNotAllowed = false;
this.txtPurchaseRoundOff.IsURLField = false;
this.txtPurchaseRoundOff.IsValidControl = false;
this.txtPurchaseRoundOff.KeepListVisible = false;
this.txtPurchaseRoundOff.Label = "Bill Round Off (+/-)";
this.txtPurchaseRoundOff.ListDataHeaders = null;
this.txtPurchaseRoundOff.ListDataIdField = null;
this.txtPurchaseRoundOff.ListDataRows = null;
this.txtPurchaseRoundOff.ListviewControl = null;
this.txtPurchaseRoundOff.ListviewControlHeight = 0;
this.txtPurchaseRoundOff.ListviewControlWidth = 0;
this.txtPurchaseRoundOff.ListviewOnFocus = false;
this.txtPurchaseRoundOff.Location = new System.Drawing.Point(1544, 137);
this.txtPurchaseRoundOff.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
this.txtPurchaseRoundOff.MaxLength = 8;
this.txtPurchaseRoundOff.Name = "txtPurchaseRoundOff";
this.txtPurchaseRoundOff.NextFocusControl = null;
this.txtPurchaseRoundOff.NoProperCasing = false;
this.txtPurchaseRoundOff.ParentGrid = null;
this.txtPurchaseRoundOff.PasswordChar = '\0';
this.txtPurchaseRoundOff.PutCursorToEndOnfocus = false;
this.txtPurchaseRoundOff.ReadOnly = false;
this.txtPurchaseRoundOff.ReplacementValueOfSpaceKey = null;
this.txtPurchaseRoundOff.RequiredField = false;
this.txtPurchaseRoundOff.SearchByCode = false;
this.txtPurchaseRoundOff.SearchCode = null;
this.txtPurchaseRoundOff.SelectedId = null;
this.txtPurchaseRoundOff.SelectionLength = 0;
this.txtPurchaseRoundOff.SelectionStart = 0;
this.txtPurchaseRoundOff.ShowLabel = true;
this.txtPurchaseRoundOff.ShowListviewActualSize = false;
this.txtPurchaseRoundOff.Size = new System.Drawing.Size(396, 28);
this.txtPurchaseRoundOff.StopEnterKey = false;
this.txtPurchaseRoundOff.SupressValidation = false;
this.txtPurchaseRoundOff.TabIndex = 11;
this.txtPurchaseRoundOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
this.txtPurchaseRoundOff.TextBoxBoolean = false;
this.txtPurchaseRoundOff.TextBoxDate = null;
this.txtPurchaseRoundOff.TextBoxDecimal = 0m;
this.txtPurchaseRoundOff.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
this.txtPurchaseRoundOff.TextBoxExpDateFormat = null;
this.txtPurchaseRoundOff.ToolTipOnFocus = null;
this.txtPurchaseRoundOff.ValidValue = null;
this.txtPurchaseRoundOff.WordWrap = true;
//
// txtPurchaseDiscount
//
this.txtPurchaseDiscount.ActualValue = 0m;
this.txtPurchaseDiscount.AddEndOfList = false;
this.txtPurchaseDiscount.ColumnIndex = 0;
this.txtPurchaseDiscount.ColumnName = null;
this.txtPurchaseDiscount.ControlInGrid = false;
this.txtPurchaseDiscount.DoNotClearListViewItems = false;
this.txtPurchaseDiscount.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.ListView;
this.txtPurchaseDiscount.HideSelection = true;
this.txtPurchaseDiscount.IsAllowNegativeValue = false;
this.txtPurchaseDiscount.IsBooleanValue = false;
this.txtPurchaseDiscount.IsDate = false;
this.txtPurchaseDiscount.IsDeal = false;
this.txtPurchaseDiscount.IsDrCr = false;
this.txtPurchaseDiscount.IsEmailField = false;
this.txtPurchaseDiscount.IsExpDate = false;
this.txtPurchaseDiscount.IsFirstObject = false;
this.txtPurchaseDiscount.IsNotValidateFinancialYear = false;
this.txtPurchaseDiscount.IsNumericOnlyField = true;
this.txtPurchaseDiscount.IsSpecialCharsNotAllowed = false;
this.txtPurchaseDiscount.IsURLField = false;
this.txtPurchaseDiscount.IsValidControl = false;
this.txtPurchaseDiscount.KeepListVisible = false;
this.txtPurchaseDiscount.Label = "Discount (in Amount)";
this.txtPurchaseDiscount.ListDataHeaders = null;
this.txtPurchaseDiscount.ListDataIdField = null;
this.txtPurchaseDiscount.ListDataRows = null;
this.txtPurchaseDiscount.ListviewControl = null;
this.txtPurchaseDiscount.ListviewControlHeight = 0;
this.txtPurchaseDiscount.ListviewControlWidth = 0;
this.txtPurchaseDiscount.ListviewOnFocus = false;
this.txtPurchaseDiscount.Location = new System.Drawing.Point(668, 48);
this.txtPurchaseDiscount.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
this.txtPurchaseDiscount.MaxLength = 14;
this.txtPurchaseDiscount.Name = "txtPurchaseDiscount";
this.txtPurchaseDiscount.NextFocusControl = null;
this.txtPurchaseDiscount.NoProperCasing = false;
this.txtPurchaseDiscount.ParentGrid = null;
this.txtPurchaseDiscount.PasswordChar = '\0';
this.txtPurchaseDiscount.PutCursorToEndOnfocus = false;
this.txtPurchaseDiscount.ReadOnly = false;
this.txtPurchaseDiscount.ReplacementValueOfSpaceKey = null;
this.txtPurchaseDiscount.RequiredField = false;
this.txtPurchaseDiscount.SearchByCode = false;
this.txtPurchaseDiscount.SearchCode = null;
this.txtPurchaseDiscount.SelectedId = null;
this.txtPurchaseDiscount.SelectionLength = 0;
this.txtPurchaseDiscount.SelectionStart = 0;
this.txtPurchaseDiscount.ShowLabel = true;
this.txtPurchaseDiscount.ShowListviewActualSize = false;
this.txtPurchaseDiscount.Size = new System.Drawing.Size(380, 28);
this.txtPurchaseDiscount.StopEnterKey = false;
this.txtPurchaseDiscount.SupressValidation = false;
this.txtPurchaseDiscount.TabIndex = 8;
this.txtPurchaseDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
this.txtPurchaseDiscount.TextBoxBoolean = false;
this.txtPurchaseDiscount.TextBoxDate = null;
this.txtPurchaseDiscount.TextBoxDecimal = 0m;
this.txtPurchaseDiscount.TextBoxDrCr = RenneLia.Enums.AmountTypeEnum.Dr;
this.txtPurchaseDiscount.TextBoxExpDateFormat = null;
this.txtPurchaseDiscount.ToolTipOnFocus = null;
this.txtPurchaseDiscount.ValidValue = null;
this.txtPurchaseDiscount.WordWrap = true;
//
// lblItemTotal
//
this.lblItemTotal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
this.lblItemTotal.BackColor = System.Drawing.Color.Tan;
this.lblItemTotal.ForeColor = System.Drawing.SystemColors.ControlText;
this.lblItemTotal.Location = new System.Drawing.Point(1668, 48);
this.lblItemTotal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.lblItemTotal.Name = "lblItemTotal";
this.lblItemTotal.Size = new System.Drawing.Size(278, 35);
this.lblItemTotal.TabIndex = 6;
this.lblItemTotal.Text = "Total: 0.00";
this.lblItemTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
//
// pnlExpences
//
this.pnlExpences.Controls.Add(this.pnlExpensesBody);
this.pnlExpences.Controls.Add(this.pnlExpensesHeader);
this.pnlExpences.Dock = System.Windows.Forms.DockStyle.Left;
this.pnlExpences.Location = new System.Drawing.Point(0, 0);
this.pnlExpences.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
this.pnlExpences.Name = "pnlExpences";
this.pnlExpences.Size = new System.Drawing.Size(660, 278);
this.pnlExpences.TabIndex = 15;
//
// pnlExpensesBody
//
this.pnlExpensesBody.Dock = System.Windows.Forms.DockStyle.Fill;
this.pnlExpensesBody.Location = new System.Drawing.Point(0, 0);
this.pnlExpensesBody.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
this.pnlExpensesBody.Name = "pnlExpensesBody";
this.pnlExpensesBody.Size = new System.Drawing.Size(660, 210);
this.pnlExpensesBody.TabIndex = 15;
//
// pnlExpensesHeader
//
this.pnlExpensesHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.pnlExpensesHeader.Controls.Add(this.lblExpensesTax2Total);
this.pnlExpensesHeader.Controls.Add(this.lblExpensesTax1Total);
this.pnlExpensesHeader.Controls.Add(this.lblExpensesTotal);
this.pnlExpensesHeader.Controls.Add(this.btnExpenses);
this.pnlExpensesHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
this.pnlExpensesHeader.Location = new System.Drawing.Point(0, 210);
this.pnlExpensesHeader.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
this.pnlExpensesHeader.Name = "pnlExpensesHeader";
this.pnlExpensesHeader.Size = new System.Drawing.Size(660, 68);
this.pnlExpensesHeader.TabIndex = 0;
//
// lblExpensesTax2Total
//
this.lblExpensesTax2Total.AutoSize = true;
this.lblExpensesTax2Total.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
this.lblExpensesTax2Total.Location = new System.Drawing.Point(530, 18);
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
this.lblExpensesTax1Total.Location = new System.Drawing.Point(387, 18);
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
this.lblExpensesTotal.Location = new System.Drawing.Point(214, 18);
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
this.btnExpenses.Location = new System.Drawing.Point(2, 15);
this.btnExpenses.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
this.btnExpenses.Name = "btnExpenses";
this.btnExpenses.Size = new System.Drawing.Size(177, 22);
this.btnExpenses.TabIndex = 24;
this.btnExpenses.Text = "Expenses/Tax/Discount";
this.btnExpenses.Click += new System.EventHandler(this.btnExpenses_Click);
//
// ctlPurchase
//
this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.Controls.Add(this.pnlItems);
this.Controls.Add(this.pnlFooter);
this.Controls.Add(this.pnlHeader);
this.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
this.Name = "ctlPurchase";
this.Size = new System.Drawing.Size(1950, 835);
this.Load += new System.EventHandler(this.ctlPurchase_Load);
this.Enter += new System.EventHandler(this.ctlPurchase_Enter);
this.Controls.SetChildIndex(this.ListViewCtl, 0);
this.Controls.SetChildIndex(this.pnlHeader, 0);
this.Controls.SetChildIndex(this.pnlFooter, 0);
this.Controls.SetChildIndex(this.pnlItems, 0);
this.pnlHeader.ResumeLayout(false);
this.pnlHeader.PerformLayout();
this.pnlFooter.ResumeLayout(false);
this.pnltemPurchaseHistory.ResumeLayout(false);
this.pnltemPurchaseHistory.PerformLayout();
this.normalPanel2.ResumeLayout(false);
this.normalPanel2.PerformLayout();
this.normalPanel1.ResumeLayout(false);
this.normalPanel1.PerformLayout();
this.pnlExpences.ResumeLayout(false);
this.pnlExpensesHeader.ResumeLayout(false);
this.pnlExpensesHeader.PerformLayout();
this.ResumeLayout(false);
}
}
}
