/*
 * Hosts the purchase voucher entry screen: a line-item grid, popup lists for product, formula,
 * godown, purchase account and voucher type, an expense entry popup and view, and supplier and tax
 * labels. The constructor builds these child controls, creates the data-access objects and wires
 * every handler. Grid edits, row deletes, expense updates and round-off changes all end in
 * CalculatePurchaseNetAmount, which reads the totals held in the fields of this class. Current
 * stock for a batch is fetched on a BackgroundWorker and written to a hint control on the grid row
 * once the work completes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Configuration;
using RenneLia.CoreControls.CoreControls;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.EventArguments;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using CustomControls = RenneLia.CustomControls;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.BAL.SqlHelper;
using RenneLia.Common.Resources;
using RenneLia.CommonEntities;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BusinessLayer;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.Enums;
using System.Collections.ObjectModel;
using RenneLia.Utility.ImportExportData.Forms;
using RenneLia.CommonUserControls;
using RenneLia.CommonUserControls.Classes;
using System.ComponentModel;
using InventoryControls.PurchaseControls;
using InventoryControls.ExciseControls;
using RenneLia.Common.DeleteOperations;
using InventoryControls.SalesControls;
using RenneLia.BusinessEntities;
using RenneLia.Master.Account.Entities;
using RenneLia.BAL.Master;
using InventoryControls.TaxControls;

namespace InventoryControls.Purchase
{
    public partial class ctlPurchase : InventoryControlBase
    {
        #region Grid Columns

        /// <summary>
        /// Column names serve as keys into each row's Cells collection and are matched against a
        /// cell's ColumnName in the grid handlers. DisplayCurrentStock uses the literal "Product",
        /// so it must change together with ProductNameGridColumn.
        /// </summary>
        private const string ProductNameGridColumn = "Product";
        private const string AdditionalDescGridColumn = "Description(F12)";
        private const string BulkQuantityGridColumn = "Bulk Qty";
        private const string QuantityGridColumn = "Quantity";
        private const string DealGridColumn = "+ Free";
        private const string BulkPurRateGridColumn = "Bulk Pur. Rate";
        private const string PurRateGridColumn = "Pur. Rate";
        private const string BulkSalesRateGridColumn = "Bulk Sale Rate";
        private const string SalesRateGridColumn = "Sales Rate";
        private const string MRPGridColumn = "MRP";
        private const string DiscountGridColumn = "Discount%";
        private const string ChargePerQtyGridColumn = "Chrg/Qty";
        private const string FixChargeGridColumn = "Fix Charge";
        private const string TaxGridColumn = "Tax%";
        private const string Tax2GridColumn = "Tax(2)%Cess";
        private const string Tax3GridColumn = "Cess%";
        private const string AssessValueGridColumn = "AssessVlu.";
        private const string AmountGridColumn = "Amount";

        #endregion

        #region GST

        /// <summary>
        /// isInterstatePurchase picks between the inter-state and within-state text that
        /// SetLocalIntrastatePurchase writes to its label.
        /// </summary>
        short formulaId = 0;
        bool isInterstatePurchase = false;

        /// <summary>
        /// Running totals for the line items and excise. Nothing in this part assigns them; they
        /// are shared state for the net amount calculation.
        /// </summary>
        Decimal lineItemDiscountTotal;
        Decimal lineItemTaxTotal;
        Decimal lineItemTax2Total;
        Decimal lineItemTax3Total;
        Decimal chargePerQtyTotal;
        Decimal fixChargeTotal;
        Decimal basicTotal;
        Decimal exciseTotal;
        Decimal exciseCess1Total;
        Decimal exciseCess2Total;

        /// <summary>
        /// Expense totals, split into CGST, SGST and IGST. In this part they are set only by
        /// expencesEntryControl_AfterUpdateClick, which takes them from the expense popup's event
        /// arguments.
        /// </summary>
        Decimal expensesTotal;
        Decimal expensesCGSTTotal;
        Decimal expensesSGSTTotal;
        Decimal expensesIGSTTotal;

        private frmImportPurchaseInvoiceData importInvoiceData;

        #endregion

        #region Fields

        private Guid productHistorySupplierId;
        private PurchaseHistoryLineItemEntity productHistoryPurchaseLineItem;
        private BestPurchaseLineItem productBestPurchaseLineItem;
        private decimal supplierBalance;
        private decimal purchaseLineItemTotal;
        private decimal purchaseNetTotal;
        private List<AccountSqlHelperEntity> lstSupplier;
        private ReadOnlyCollection<PurchaseFormulaEntity> purchaseFormulaList;
        private ReadOnlyCollection<RenneLia.Master.AccountMasterEntities.AccountEntity> lstPurchaseAccount;
        private List<PurchaseSalesExpenceEntity> lstExpences;
        private GistListViewWithActionBar listViewFormula;
        private GistListViewWithActionBar listViewProductSelect;
        private GistListViewWithActionBar listViewGodown;
        private GistListViewWithActionBar listViewPurchaseAccount;
        private GistListViewWithActionBar listviewVoucherType;
        private System.ComponentModel.BackgroundWorker backgroundWorkerProductHistory;
        private System.ComponentModel.BackgroundWorker backgroundWorkerProductStock;
        private ctlPurchaseProductAdditionalDetail purchaseLineItemControl;
        private ctlExpencesEntry expencesEntryControl;
        private GistGrid grid;
        public Guid oldSupplierId;
        private ctlTaxCreatePopupControl taxCreatePopupControl;
        private AccountOperationsBAL accountOperationsBAL;
        private RenneLia.BAL.Master.ProductBAL.ProductOperationsBAL productOperationsBAL;
        private ProductSqlHelperBAL productSqlHelperBAL;
        /// <summary>
        /// Tax breakups keyed by Guid, one dictionary for each of the three tax columns. The
        /// constructor creates them empty.
        /// </summary>
        private Dictionary<System.Guid, decimal> taxBreakup;
        private Dictionary<System.Guid, decimal> tax2Breakup;
        private Dictionary<System.Guid, decimal> tax3Breakup;
        private SalesManEntity defaultSalesMan;
        private PurchaseOperationsBAL purchaseOperations;
        private PurchaseExciseEntity purchaseExciseEntity;
        private ctlPurchaseSupplierExciseDetail purchaseSupplierExciseDetailControl;
        private VoucherTypeEntity selectedVoucherTypeEntity;
        private ctlAccountAddressDetails supplierDetailsControl;
        private PurSalesAccountAddressEntity supplierAddressEntity;
        private ctlInvoiceOtherDetails purchaseOtherDetailsControl;
        private InvoiceOtherDetailEntity purchaseOtherDetailEntity;
        private ctlPurchaseProductExciseDetail purchaseProductExciseDetailControl;
        private ctlSupplierPurchaseOrders supplierPurchaseOrdersControl;
        private ctlProductPurchaseSalesHistory productPurchaseSalesHistoryControl;
        private ctlSelectSalesMan selectSalesManControl;
        private ctlExpenseView expenseView;

        /// <summary>
        /// Starts as an empty string rather than null, so comparisons against it need no null
        /// check.
        /// </summary>
        private string oldProductName = string.Empty;

        #endregion


        #region Events

        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;
        public event EventHandler<SaveEventArgs> SavePurchaseEvent;
        public event EventHandler<SaveEventArgs> OpenShipAddressForm;

        #endregion

        #region Properties

        /// <summary>
        /// The constructor sets this to Purchase. txtInvoiceNumber_OnLeave casts it to short and
        /// passes it when it asks for the next voucher number.
        /// </summary>
        public VoucherTypeEnum SelectedVoucherTypeEnum { get; set; }

        /// <summary>
        /// The constructor also sets this to Purchase, the same value as SelectedVoucherTypeEnum.
        /// </summary>
        public VoucherTypeEnum ParentVoucherTypeEnum { get; set; }

        /// <summary>
        /// The order here matters. ResetObjectInstances must run before any handler that uses
        /// purchaseOperations can fire. expencesEntryControl must exist before its AfterUpdateClick
        /// is subscribed. BindVoucherType runs last, after listviewVoucherType has been created and
        /// added to the control.
        /// </summary>
        public ctlPurchase()
        {
            InitializeComponent();
            this.txtSupplier.F2TypeEnum = RenneLia.CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.SUPPLIER_MASTER;
            this.lstExpences = new List<PurchaseSalesExpenceEntity>();
            // The entry popup is added to this control, hidden. The expense view is docked to fill
            // the expenses panel and stays visible, so it shows what was entered.
            this.expencesEntryControl = new ctlExpencesEntry();
            this.expencesEntryControl.Visible = false;



            this.expenseView = new ctlExpenseView() { Visible = true, Dock = DockStyle.Fill };
            this.pnlExpensesBody.Controls.Add(this.expenseView);

            this.Controls.Add(this.expencesEntryControl);

            // Builds the purchase, product and account data-access objects from the global user,
            // business and year ids.
            ResetObjectInstances();

            taxBreakup = new Dictionary<System.Guid, decimal>();
            tax2Breakup = new Dictionary<System.Guid, decimal>();
            tax3Breakup = new Dictionary<System.Guid, decimal>();

            this.purchaseLineItemControl = new ctlPurchaseProductAdditionalDetail();

            this.ParentVoucherTypeEnum = VoucherTypeEnum.Purchase;

            this.SelectedVoucherTypeEnum = RenneLia.Enums.VoucherTypeEnum.Purchase;


            this.listViewProductSelect = new GistListViewWithActionBar();
            this.listViewFormula = new GistListViewWithActionBar();
            this.listViewGodown = new GistListViewWithActionBar();
            this.listViewPurchaseAccount = new GistListViewWithActionBar();
            this.listviewVoucherType = new GistListViewWithActionBar();


            this.expencesEntryControl.AfterUpdateClick += new EventHandler<RenneLia.CommonUserControls.Classes.ExpencesAfterUpdateEventArgs>(this.expencesEntryControl_AfterUpdateClick);

            this.grid = new GistGrid();
            // When focus leaves the grid it moves on to the purchase discount box.
            this.grid.NextControl = this.txtPurchaseDiscount;
            this.pnlItems.Controls.Add(this.grid);
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;


            // The popup lists are children of this control rather than of any panel, so they can
            // be positioned over the whole screen. Only the formula, product and voucher type
            // lists are hidden here.
            this.Controls.Add(this.listViewFormula);
            this.Controls.Add(this.listViewProductSelect);
            this.Controls.Add(this.listViewGodown);
            this.Controls.Add(this.listViewPurchaseAccount);
            this.Controls.Add(this.listviewVoucherType);
            this.Controls.Add(this.purchaseLineItemControl);

            this.listViewFormula.Visible = false;
            this.listViewProductSelect.Visible = false;


            this.txtSupplier.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(this.txtSupplier_AfterSelect);

            this.txtFormula.OnFocus += new EventHandler<TextBoxOnFocusEventArgs>(this.txtFormula_OnFocus);
            this.txtFormula.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(this.txtFormula_AfterSelect);
            this.txtFormula.OnKeyPreview += new EventHandler<PreviewKeyDownEventArgs>(this.txtFormula_OnKeyPreview);

            this.txtVoucherType.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(this.txtVoucherType_AfterSelect);
            this.txtVoucherType.OnLeave += new EventHandler<TextBoxOnLeaveEventArgs>(this.txtVoucherType_OnLeave);

            this.listviewVoucherType.Visible = false;

            #region Events

            this.txtPurchaseDiscount.OnLeave += new EventHandler<TextBoxOnLeaveEventArgs>(this.txtPurchaseDiscount_OnLeave);
            this.txtPurchaseRoundOff.OnLeave += new EventHandler<TextBoxOnLeaveEventArgs>(this.txtPurchaseRoundOff_OnLeave);
            this.txtInvoiceNumber.OnLeave += new EventHandler<TextBoxOnLeaveEventArgs>(this.txtInvoiceNumber_OnLeave);
            this.txtTaxRoundOff.OnLeave += TxtTaxRoundOff_OnLeave;
            #endregion


            // Two workers, one for product history and one for batch stock. Each pairs DoWork with
            // a RunWorkerCompleted handler, and only the completed handler runs on the UI thread.
            this.backgroundWorkerProductHistory = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerProductHistory.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerProductHistory_DoWork);
            this.backgroundWorkerProductHistory.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerProductHistory_RunWorkerCompleted);


            this.backgroundWorkerProductStock = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerProductStock.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerProductStock_DoWork);
            this.backgroundWorkerProductStock.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerProductStock_RunWorkerCompleted);

            // Grid events route key handling, value changes, list selection, row deletion and list
            // display into the handlers in this class.
            this.grid.GridOnKeyPreview += new EventHandler<GridOnKeyPreviewEventArgs>(this.gridItem_GridOnKeyPreview);
            this.grid.TextBoxValueChanged += new EventHandler<TextValueChangedEventArgs>(this.gridItem_TextBoxValueChanged);
            this.grid.AfterValueChanged += new EventHandler<TextValueAfterValidateEventArgs>(this.gridItem_AfterValueChanged);
            this.grid.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(this.gridItem_AfterSelect);
            this.grid.AfterRowDelete += new EventHandler<GridAfterDeleteRowEventArgs>(this.gridItem_AfterRowDelete);
            this.grid.ListAfterShow += new EventHandler<ListAfterShowEventArgs>(this.gridItem_ListAfterShow);

            this.purchaseLineItemControl.SaveAccountEvent += new EventHandler<SaveEventArgs>(this.PurchaseLineItemControl_SaveAccountEvent);

            // RCM is checked on leave, against the supplier's dealer type.
            this.txtRCM.OnLeave += new EventHandler<TextBoxOnLeaveEventArgs>(TxtRCM_OnLeave);
            BindVoucherType();

        }

        /// <summary>
        /// Only warns. The message appears when the RCM box is checked and the supplier's
        /// DealerTypeId has the value 1. The box stays checked, and nothing happens when there is
        /// no supplier address entity or no dealer type.
        /// </summary>
        private void TxtRCM_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            if (this.txtRCM.TextBoxBoolean)
            {
                if (this.supplierAddressEntity != null)
                {
                    if (this.supplierAddressEntity.DealerTypeId.HasValue)
                    {
                        // 1 is registered dealer
                        if (this.supplierAddressEntity.DealerTypeId.Value == 1)
                        {
                            this.ShowMessage("RCM for registered dealer is not allowed.");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A change to the tax round-off changes the net, so the total is recalculated on leave.
        /// </summary>
        void TxtTaxRoundOff_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            CalculatePurchaseNetAmount();
        }

        /// <summary>
        /// Sets both supplier labels from the isInterstatePurchase flag and the state details, then
        /// refreshes the expenses label.
        /// </summary>
        private void SetLocalIntrastatePurchase(string stateName, string stateCode, string taxNumber)
        {
            if (this.isInterstatePurchase)
            {
                this.lblLocalOrInterstatePurchase.Text = "INTER STATE PURCHASE (Click to Change)";
            }
            else
            {
                this.lblLocalOrInterstatePurchase.Text = "WITHIN STATE PURCHASE (Click to Change)";
            }

            this.lblLocalOrInterstatePurchase.Visible = true;

            // If the state name is the list's not-applicable item, it is left blank. For example,
            // code "27" with that item and tax number "ABC" gives "State: 27-      GSTIN/Tax#:
            // ABC".
            this.lblStateAndTaxNumber.Text = string.Format("State: {0}-{1}      GSTIN/Tax#: {2}", stateCode, (stateName != GistListViewWithActionBar.NotApplicableListItem ? stateName : string.Empty), taxNumber);
            this.lblStateAndTaxNumber.Visible = true;

            this.SetExpensesLabel();

        }

        /// <summary>
        /// The voucher type entity is refreshed whenever the voucher type box is left, not only
        /// after a list selection.
        /// </summary>
        private void txtVoucherType_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            this.SetVoucherTypeEntity();
        }

        /// <summary>
        /// Replaces the whole expense list and all four totals with the popup's values, then
        /// refreshes the label and the view. After that it closes the popup, recalculates the net,
        /// and moves focus to the narration. The recalculation runs only after the expense fields
        /// have been replaced.
        /// </summary>
        void expencesEntryControl_AfterUpdateClick(object sender, RenneLia.CommonUserControls.Classes.ExpencesAfterUpdateEventArgs e)
        {
            this.lstExpences = e.Expences;
            this.expensesTotal = e.ExpensesTotal;
            this.expensesIGSTTotal = e.IGSTTotal;
            this.expensesCGSTTotal = e.CGSTTotal;
            this.expensesSGSTTotal = e.SGSTTotal;


            this.SetExpensesLabel();
            this.expenseView.BindExpenses(this.lstExpences);

            ((RenneLia.BaseWindow)this.ParentForm).HidePopup();


            CalculatePurchaseNetAmount();

            this.txtNarration.SetFocus();

        }

        /// <summary>
        /// Builds new data-access objects each time it is called, so any state held by the earlier
        /// instances is dropped.
        /// </summary>
        private void ResetObjectInstances()
        {

            this.purchaseOperations = new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            this.productOperationsBAL = new RenneLia.BAL.Master.ProductBAL.ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            this.productSqlHelperBAL = new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);

            this.accountOperationsBAL = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        #endregion

        #region Document Load

        /// <summary>
        /// Set to true when the control is created.
        /// </summary>
        Boolean firstTimeLoaded = true;

        #endregion

        #region Event Occours

        /// <summary>
        /// Only an empty invoice number is filled in, with the next number for the selected voucher
        /// type. Anything the user typed is kept. The numeric out value is not used.
        /// </summary>
        private void txtInvoiceNumber_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            this.HideMessage();
            if (String.IsNullOrEmpty(this.txtInvoiceNumber.Text))
            {
                Int64 b;
                this.txtInvoiceNumber.Text = this.purchaseOperations.GetMaxVoucherNumber((short)this.SelectedVoucherTypeEnum, out b);
            }
        }

        /// <summary>
        /// Enter moves focus to the items panel only when a formula id is selected, that id is a
        /// non-empty string, and the formula list is not open. In any other case Enter is left to
        /// the text box.
        /// </summary>
        private void txtFormula_OnKeyPreview(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.txtFormula.SelectedId != null)
                    if (!String.IsNullOrEmpty(this.txtFormula.SelectedId.ToString()))
                        if (!this.txtFormula.ListviewControl.Visible)
                        {
                            this.pnlItems.Focus();
                        }
            }

        }

        /// <summary>
        /// Prepares a loaded voucher to be saved as a copy. It clears the voucher Id and invoice
        /// number and sets every row's RowId to Guid.Empty. The line values stay, but no record ids
        /// from the source voucher remain.
        /// </summary>
        public void Cloning()
        {
            this.Id = null;
            this.txtInvoiceNumber.Text = String.Empty;

            foreach (GridRow row in this.grid.Rows)
            {
                row.RowId = Guid.Empty;
            }
        }

        /// <summary>
        /// Runs on the UI thread, so it is where the hint control is touched. A negative result,
        /// for example -1, leaves the control's earlier text unchanged, but the control is still
        /// made visible.
        /// </summary>
        private void backgroundWorkerProductStock_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            ProductBalanceParams param = (ProductBalanceParams)e.Result;
            if (param.Result >= Decimal.Zero)
            {
                param.Control.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "  Stock: {0}", param.Result.ToString(SettingVariables.Business.AmountFormat));
            }
            param.Control.Visible = true;
        }

        /// <summary>
        /// Runs on a worker thread. It only reads the batch id and stores the stock in the same
        /// parameter object, which it passes back as the result. It must not touch any control.
        /// </summary>
        private void backgroundWorkerProductStock_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            ProductBalanceParams param = (ProductBalanceParams)e.Argument;
            Guid batchId = param.Id;
            Decimal stock = this.productSqlHelperBAL.GetBatchCurrentStockInBulk(batchId);
            param.Result = stock;
            e.Result = param;
        }

        /// <summary>
        /// When the product list opens on a cell that has text, the list is loaded using only the
        /// text's first character. For "Sa" that is "S". The item matching the full text is then
        /// selected.
        /// </summary>
        private void gridItem_ListAfterShow(object sender, ListAfterShowEventArgs e)
        {

            if (e.TextBox.ColumnName == ProductNameGridColumn)
            {
                if (e.TextBox != null)
                {
                    if (!String.IsNullOrEmpty(e.TextBox.Text))
                    {
                        this.ProductList(e.TextBox.Text.Substring(0, 1));

                        e.TextBox.FindListItemByText();
                    }
                }
            }
        }

        /// <summary>
        /// When the last row is deleted, an empty row is added so the grid always has a row to type
        /// into. The totals are then recalculated.
        /// </summary>
        void gridItem_AfterRowDelete(object sender, GridAfterDeleteRowEventArgs e)
        {
            if (this.grid.Rows.Count == 0)
            {
                this.AddGridEmptyRow(false);
            }

            CalculatePurchaseNetAmount();

            this.txtPurchaseDiscount.SetFocus();

        }

        /// <summary>
        /// With unit conversion on, the bulk quantity cell gets the sales unit name as its hint and
        /// the quantity cell gets the purchase unit name. With it off, only the quantity cell gets
        /// a hint.
        /// </summary>
        private void SetUnitName(int rowId, string purchaseUnitName, string salesUnitName)
        {
            if (SettingVariables.Product.ShowUnitConversation)
            {
                CustomControls.ctlGistTextBox forbulkQuantity = (CustomControls.ctlGistTextBox)this.grid.Rows[rowId].Cells[BulkQuantityGridColumn].CellObject;
                this.grid.InitBalanceHintControl(forbulkQuantity, rowId, salesUnitName);

                CustomControls.ctlGistTextBox forQuantity = (CustomControls.ctlGistTextBox)this.grid.Rows[rowId].Cells[QuantityGridColumn].CellObject;
                this.grid.InitBalanceHintControl(forQuantity, rowId, purchaseUnitName);
            }
            else
            {
                CustomControls.ctlGistTextBox forQuantity = (CustomControls.ctlGistTextBox)this.grid.Rows[rowId].Cells[QuantityGridColumn].CellObject;
                this.grid.InitBalanceHintControl(forQuantity, rowId, purchaseUnitName);
            }


        }

        /// <summary>
        /// Only one stock lookup runs at a time. If the worker is busy, the request is dropped and
        /// this row's hint stays unfilled. Nothing happens if no hint control is returned.
        /// </summary>
        private void DisplayCurrentStock(int rowIndex, Guid batchId)
        {
            CustomControls.ctlGistTextBox productCell = (CustomControls.ctlGistTextBox)this.grid.Rows[rowIndex].Cells["Product"].CellObject;
            System.Windows.Forms.Control newControl1 = this.grid.InitBalanceHintControl(productCell, rowIndex);
            if (newControl1 != null)
            {
                if (!this.backgroundWorkerProductStock.IsBusy)
                {
                    ProductBalanceParams param = new ProductBalanceParams();
                    param.Control = newControl1;
                    param.Id = batchId;

                    this.backgroundWorkerProductStock.RunWorkerAsync(param);
                }
            }
        }

        /// <summary>
        /// Ignores the end-of-list item. A product cell with text but no selected id is rejected
        /// when its text is longer than the OpenSearchListMinlength app setting and is neither the
        /// end-of-list nor the new-record item. For example, with a setting of 2, "abc" is rejected
        /// while "ab" goes on to AfterSelectProduct.
        /// </summary>
        private void gridItem_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            CustomControls.ctlGistTextBox cell = (CustomControls.ctlGistTextBox)e.Control;

            if (String.Compare(e.Text, GistListViewWithActionBar.EndOfListItem, StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                if (cell.ColumnName == ProductNameGridColumn)
                {
                    if (!String.IsNullOrEmpty(cell.Text))
                    {
                        if (cell.SelectedId == null || String.IsNullOrEmpty(Convert.ToString(cell.SelectedId)))
                        {
                            // Int32.Parse throws if the app setting is missing or is not an
                            // integer.
                            if (cell.Text.Length > Int32.Parse(ConfigurationManager.AppSettings["OpenSearchListMinlength"]) && cell.Text != GistListViewWithActionBar.EndOfListItem && cell.Text != GistListViewWithActionBar.NewRecordListItem)
                            {
                                this.ShowMessage(cell, "Create Product Master (F2)", String.Format("Select product from list or use F2 key to create new.", cell.Text), System.Windows.Forms.MessageBoxIcon.Error);
                                // Clears the rejected text and keeps focus in the cell, so the
                                // user must pick a listed product or create one with F2.
                                cell.Text = String.Empty;
                                cell.SetFocus();

                                return;
                            }
                        }
                    }

                    // Also reached when the cell is empty or already has a selected id.
                    this.AfterSelectProduct(cell, e.RowId);
                }

            }
        }



        #endregion

    }
}
