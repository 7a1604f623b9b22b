/*
 * Runs a sales order entry screen: a header with date, order type, reference number, customer and
 * due date, a grid of order lines in the body, and a footer with status, terms, narration and
 * running totals. The constructor builds the popup list views and business-layer helpers, then
 * starts an asynchronous load of buyer accounts and order statuses, which
 * LoadAsyncRecords_Completed turns into list items. Picking an order type rebuilds the grid
 * columns and sets which of the terms, due date and tax label are visible. Editing a row
 * recomputes that row's amount and then every footer total. Save validates the panels, can reject
 * a duplicate reference number, and passes the order and its lines to the business layer, while
 * LoadOrder maps a stored order back onto the controls.
 */
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Order.OrderEntities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace RenneLia.OrderControls
{
    public partial class ctlSalesOrder : OrderControlBase
    {
        #region Variables

        /// <summary>
        /// Grid column headers. AddEmptyRow keys each row's cells by the HeaderName values that
        /// BindGrid takes from these constants, so every Cells[...] lookup in this class depends on
        /// the two matching exactly.
        /// </summary>
        private const string ProductNameGridColumn = "Product";
        private const string NarrationGridColumn = "Narration";
        private const string QuantityGridColumn = "Quantity";
        private const string PurRateGridColumn = "Rate";
        private const string TaxGridColumn = "Tax%";
        private const string AmountGridColumn = "Amount";

        /// <summary>
        /// Both are written only by CalculateNetAmount, and Save copies them into TaxTotal and
        /// OrderValue, so a save stores the totals from the last recalculation rather than summing
        /// the grid again.
        /// </summary>
        private decimal totalTaxAmount;
        private decimal netTotal;
        private GistGrid grid;
        private ProductSqlHelperBAL productSqlHelperBAL;
        private ProductOperationsBAL productOperationsBAL;

        private GistListViewWithActionBar listViewBuyer;
        private SalesOrderOperationsBAL salesOrderOperationsBAL;

        private GistListViewWithActionBar listViewProductSelect;
        private GistListViewWithActionBar listViewStatus;
        private GistListViewWithActionBar listViewOrderType;
        /// <summary>
        /// Filled by DoLoadAsyncRecords during the background load and read only by
        /// LoadAsyncRecords_Completed, which turns them into list view items.
        /// </summary>
        private List<AccountSqlHelperEntity> lstBuyers;
        private List<OrderStatusEntity> lstOrderStatus;
        /// <summary>
        /// Set when a type is picked or an order is loaded. BindGrid adds the Tax% column only when
        /// this is non-null with ShowTax set, and ShowHideObjects does nothing while it is null.
        /// </summary>
        private OrderTypeEntity selectedOrderType;
        private OrderConfigOperationsBAL orderConfigOperationsBAL;
        /// <summary>
        /// Last search text that triggered ProductList, so the same text never queries twice. It is
        /// cleared when the product cell is emptied, after a product is selected, and in
        /// ClearInput.
        /// </summary>
        private string oldProductName;
        /// <summary>
        /// Sum of quantity times rate before tax over the counted rows, rebuilt from zero on each
        /// CalculateNetAmount call.
        /// </summary>
        private decimal basicTotal;

        private decimal totalLineItemAmount;
        private int itemCount;

        private decimal totalQty;

        /// <summary>
        /// Makes the first Enter event build the grid columns and an empty row; later Enter events
        /// only move focus to the order date.
        /// </summary>
        private bool firstTimeLoaded = true;

        #endregion Variables

        #region Events

        /// <summary>
        /// Raised by the Close button with DialogResult.Cancel and the current Id.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;

        /// <summary>
        /// Raised after AddUpdate returns, carrying the saved Id and DialogResult.OK.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveOrderEvent;

        #endregion Events

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first because the rest of the constructor configures
        /// designer controls. LoadAccountsAndStatus comes last, so the buyer and status list views
        /// exist before the asynchronous completion handler fills them.
        /// </summary>
        public ctlSalesOrder()
        {
            InitializeComponent();

            listViewBuyer = new GistListViewWithActionBar { Visible = false };
            listViewProductSelect = new GistListViewWithActionBar { Visible = false };
            listViewStatus = new GistListViewWithActionBar { Visible = false, Width = 320, HeaderStyle = ColumnHeaderStyle.None };
            listViewOrderType = new GistListViewWithActionBar { Visible = false, HeaderStyle = ColumnHeaderStyle.None };

            Controls.Add(listViewProductSelect);
            Controls.Add(listViewStatus);
            Controls.Add(listViewOrderType);
            // A new order starts dated with the application's current date.
            txtOrderDate.TextBoxDate = GlobalVariables.CurrentDate;
            txtCustomer.F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.Buyer;

            // Each business helper is scoped to the user, business and year held in
            // GlobalVariables.
            salesOrderOperationsBAL = new SalesOrderOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                                                             GlobalVariables.YearId);

            productOperationsBAL = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            grid = new GistGrid();
            grid.NextControl = txtNarration;
            pnlBody.Controls.Add(grid);
            grid.Dock = DockStyle.Fill;

            // AfterSelect handles a product pick, ListAfterShow refreshes the product list,
            // TextBoxValueChanged starts product searches, and AfterValueChanged recomputes
            // amounts.
            grid.AfterSelect += Grid_AfterSelect;
            grid.ListAfterShow += Grid_ListAfterShow;
            grid.TextBoxValueChanged += Grid_TextBoxValueChanged;
            grid.AfterValueChanged += Grid_AfterValueChanged;

            txtOrderType.AfterSelect += TxtOrderType_AfterSelect;
            txtOrderNumber.OnLeave += TxtOrderNumber_OnLeave;

            // The customer box reuses the loaded buyer list, keeping its items instead of clearing
            // them, and opens the list when it gets focus.
            txtCustomer.ListviewControl = listViewBuyer;
            txtCustomer.DoNotClearListViewItems = true;
            txtCustomer.ShowListviewActualSize = true;
            txtCustomer.ListviewOnFocus = true;

            // Status defaults to Pending in both its text and its SelectedId. ClearInput sets the
            // same default again.
            txtStatus.Text = Enums.OrderStatusEnum.Pending.ToString();
            txtStatus.SelectedId = (short)Enums.OrderStatusEnum.Pending;
            productSqlHelperBAL = new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);
            orderConfigOperationsBAL = new OrderConfigOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                GlobalVariables.YearId);
            Controls.Add(listViewBuyer);
            // The loading item stays until LoadAsyncRecords_Completed clears the buyer list and
            // adds the accounts.
            listViewBuyer.AddLoadingItem();
            listViewBuyer.BringToFront();
            listViewStatus.BringToFront();
            listViewProductSelect.AddPressAKeyItem();
            LoadAccountsAndStatus();
        }

        /// <summary>
        /// Bind Order Type
        /// </summary>
        private void BindOrderType()
        {
            // Runs once from the Load handler. When the list comes back null, txtOrderType gets no
            // list view at all. The list is docked to the right edge: a 1139-wide control gives
            // Left = 1139 - 300 = 839, and the single column is 298 wide.
            var lstOrderType = orderConfigOperationsBAL.GetOrderTypeList();
            if (lstOrderType != null)
            {
                listViewOrderType.Columns.Clear();
                listViewOrderType.Items.Clear();
                listViewOrderType.BringToFront();
                listViewOrderType.Width = 300;
                listViewOrderType.Height = Height;
                listViewOrderType.Left = Width - listViewOrderType.Width;
                listViewOrderType.Columns.Add("Type", listViewOrderType.Width - 2);

                txtOrderType.ListviewControl = listViewOrderType;
                txtOrderType.DoNotClearListViewItems = true;
                txtOrderType.ShowListviewActualSize = true;
                txtOrderType.ListviewOnFocus = true;
                foreach (var o in lstOrderType)
                {
                    // Tag carries TypeId, which comes back as txtOrderType.SelectedId and is
                    // parsed as a short in TxtOrderType_AfterSelect.
                    var item = new ListViewItem { Text = o.TypeName, Tag = o.TypeId };
                    listViewOrderType.Items.Add(item);
                }
            }
        }

        private void TxtOrderType_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            // An empty selection is ignored. Otherwise BindGrid(true) clears every row, so
            // changing the type discards any lines already entered and leaves one empty row.
            if (txtOrderType.SelectedId != null &&
                !string.IsNullOrEmpty(Convert.ToString(txtOrderType.SelectedId)))
            {
                selectedOrderType = orderConfigOperationsBAL.GetOrderType(short.Parse(Convert.ToString(txtOrderType.SelectedId)));
                BindGrid(true);
                ShowHideObjects();
            }
        }

        /// <summary>
        /// Overwrites txtTerms with the type's default terms. For this reason LoadOrder sets the
        /// stored terms after calling this method.
        /// </summary>
        private void ShowHideObjects()
        {
            if (selectedOrderType != null)
            {
                lblTerms.Visible = selectedOrderType.ShowTerms;
                txtTerms.Text = selectedOrderType.Terms;
                txtTerms.Visible = selectedOrderType.ShowTerms;
                txtDueDate.Visible = selectedOrderType.ShowDueDate;
                lblItemTotalTax.Visible = selectedOrderType.ShowTax;
            }
        }

        /// <summary>
        /// An empty reference number is filled from the highest sequence, for example 42 gives "SO-
        /// 42". The duplicate check then runs on every leave; here it only shows a warning and does
        /// not block the user.
        /// </summary>
        private void TxtOrderNumber_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            if (string.IsNullOrEmpty(txtOrderNumber.Text))
            {
                long sequence = salesOrderOperationsBAL.GetMaxOrderSequence();
                txtOrderNumber.Text = string.Format("SO- {0}", sequence);
            }
            IsDuplicateInvoiceNumber();
        }

        public void LoadAccountsAndStatus()
        {
            // Starts the base class's background load. DoLoadAsyncRecords does the fetching into
            // fields, and LoadAsyncRecords_Completed then fills the list views.
            LoadAsync(null);
        }

        private void Grid_AfterValueChanged(object sender, TextValueAfterValidateEventArgs e)
        {
            CalculateItemAmount(e.RowIndex);
        }

        protected override void DoLoadAsyncRecords(object sender, DoWorkEventArgs e)
        {
            // Finds the debtor, creditor and cash account groups first, then fetches the accounts
            // in those groups with an empty filter string.
            var lstAccountGroups = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,

               GlobalVariables.YearId).GetDebtorsCreditorsCashAccountGroupIds();
            lstBuyers =
                new AccountOperationsSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId).GetDebtorsCreditorsList(
                    lstAccountGroups, "");

            lstOrderStatus = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetOrderStatus();
            base.DoLoadAsyncRecords(sender, e);
        }

        protected override void LoadAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Columns and items are rebuilt each time, which also removes the loading placeholder.
            // Each item shows the account name with the city as a subitem, and AccountId goes in
            // Tag.
            listViewBuyer.Columns.Clear();
            listViewBuyer.Columns.Add("Account Name", 400);
            listViewBuyer.Columns.Add("City", 200);
            listViewBuyer.Items.Clear();
            if (lstBuyers != null)
            {
                foreach (AccountSqlHelperEntity b in lstBuyers)
                {
                    var item = new ListViewItem();
                    item.Tag = b.AccountId;
                    item.Text = b.AccountName;
                    item.SubItems.Add(b.City);
                    listViewBuyer.Items.Add(item);
                }
            }
            if (lstOrderStatus != null)
            {
                // The status list is attached to txtStatus only when statuses were loaded. Without
                // them txtStatus keeps its Pending default and has no list.
                txtStatus.ListviewControl = listViewStatus;
                txtStatus.DoNotClearListViewItems = true;
                txtStatus.ShowListviewActualSize = true;
                txtStatus.ListviewOnFocus = true;
                listViewStatus.Columns.Clear();
                listViewStatus.Columns.Add("Status", 300);
                listViewStatus.Items.Clear();

                foreach (var ordStatus in lstOrderStatus)
                {
                    var item = new ListViewItem { Tag = ordStatus.StatusId };
                    item.Text = ordStatus.StatusName;
                    listViewStatus.Items.Add(item);
                }
            }
            base.LoadAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// When the product cell's list is shown with text already typed, the list is queried again
        /// by the first character only (for example "Sugar" queries "S") and the typed text is then
        /// matched in it.
        /// </summary>
        private void Grid_ListAfterShow(object sender, ListAfterShowEventArgs e)
        {
            if (e.TextBox.ColumnName == ProductNameGridColumn && e.TextBox != null && !string.IsNullOrEmpty(e.TextBox.Text))
            {
                ProductList(e.TextBox.Text.Substring(0, 1));
                e.TextBox.FindListItemByText();
            }
        }

        /// <summary>
        /// Emptying the product cell resets oldProductName, so typing the same text again will
        /// search again.
        /// </summary>
        private void Grid_TextBoxValueChanged(object sender, TextValueChangedEventArgs e)
        {
            if (e.ColumnName == ProductNameGridColumn && string.IsNullOrEmpty(e.TextBoxControl.Text))
            {
                oldProductName = string.Empty;
            }

            if (e.ColumnName == ProductNameGridColumn)
            {
                // Check for minimum length. Otherwise list will populate multiple times
                if (e.TextBoxControl.Text.Length == GlobalVariables.OpenSearchListMinlength || (e.TextBoxControl.Text.Length > 1 && e.TextBoxControl.Text.EndsWith("%")))
                {
                    // A query runs only when the text length equals OpenSearchListMinlength, or
                    // when text longer than one character ends in "%". With a minimum of 3, "sug"
                    // queries and "suga" does not, while "s%" queries. The inequality check stops
                    // the same text from triggering a second query.
                    if (e.TextBoxControl.Text != oldProductName)
                    {
                        oldProductName = e.TextBoxControl.Text;
                        e.TextBoxControl.ListviewControl = listViewProductSelect;
                        ProductList(e.TextBoxControl.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Fetches only active products that are for sale, searched by code when the product
        /// setting asks for it. Each one is mapped to a ProductEntity with name, id and unit names,
        /// sorted by name, bound to the shared product list view, and the list is shown on top.
        /// </summary>
        private void ProductList(string productNameStart)
        {
            var filteredProducts =
                productSqlHelperBAL.GetActiveProductList(productNameStart, SettingVariables.Product.SearchByProductCode,
                    Enums.IncludePurchaseSalesProductEnum.OnlyForSale).Select(s => new ProductEntity
                    {
                        ProductName = s.ProductName,
                        ProductId = s.ProductId,
                        PurchaseUnitName = s.PUnitName,
                        SalesUnitName = s.SUnitName
                    }).OrderBy(o => o.ProductName).ToList();

            RenneLia.CoreControls.BindItems.BindListItems.BindProduct(listViewProductSelect, new System.Collections.ObjectModel.ReadOnlyCollection<ProductEntity>(filteredProducts), false, false, true);
            listViewProductSelect.BringToFront();
            listViewProductSelect.Visible = true;
            listViewProductSelect.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        }

        private void Grid_GridOnKeyPreview(object sender, GridOnKeyPreviewEventArgs e)
        {
        }

        /// <summary>
        /// Picking the end-of-list entry clears the sender's NextFocusControl and sends focus to
        /// the narration box. A product pick fills the row, and picking on the last row appends an
        /// empty row: with 3 rows, a pick on row index 2 gives 3 - 1 &lt;= 2, so a fourth row is
        /// added.
        /// </summary>
        private void Grid_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            var txt = (ctlGistTextBox)e.Control;
            if (string.Compare(e.Text, GistListViewWithActionBar.EndOfListItem, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                ((ctlGistTextBox)sender).NextFocusControl = null;
                txtNarration.Focus();
                return;
            }

            if (txt.ColumnName == ProductNameGridColumn)
            {
                AfterSelectProduct(e.RowId, e.Control, false);
                if (grid.Rows.Count - 1 <= e.RowId)
                {
                    AddEmptyRow();
                }
            }
        }

        /// <summary>
        /// Looks the product up again by the Guid in the product cell's SelectedId. It then writes
        /// the product name, the sales tax % (only when the product has one and the grid has a Tax%
        /// column) and the SalesRate of the last active batch. With no batches, the rate cell keeps
        /// what it had.
        /// </summary>
        private void AfterSelectProduct(int RowId, Control control, bool schemeItem)
        {
            var dr = grid.Rows[RowId];
            oldProductName = string.Empty;

            var item = (ctlGistTextBox)dr.Cells[ProductNameGridColumn].CellObject;

            if (item.SelectedId == null || string.IsNullOrEmpty(item.SelectedId.ToString()))
                return;

            var prodId = Guid.Parse(item.SelectedId.ToString());

            var product = productOperationsBAL.GetProduct(prodId);
            item.Text = product.ProductName;
            if (product.SalesTaxPercentage.HasValue && grid.Rows[RowId].Cells.ContainsKey(TaxGridColumn))
            {
                ((ctlGistTextBox)grid.Rows[RowId].Cells[TaxGridColumn].CellObject).Text = product.SalesTaxPercentage.Value.ToString(SettingVariables.Business.AmountFormat);
            }

            var collBatches = productOperationsBAL.GetProductActiveBatches(prodId);
            var lastBatch = collBatches != null ? collBatches.LastOrDefault() : null;
            if (lastBatch != null)
                ((ctlGistTextBox)grid.Rows[RowId].Cells[PurRateGridColumn].CellObject).Text = lastBatch.SalesRate.
                        ToString(SettingVariables.Business.AmountFormat);
        }

        /// <summary>
        /// Row amount is quantity times rate plus tax at the row's Tax% (zero without that column).
        /// For example, qty 2, rate 50, tax 18 gives 100 + 100*18/100 = 118. The footer totals are
        /// then recomputed.
        /// </summary>
        private void CalculateItemAmount(int rowId)
        {
            var qty = ((ctlGistTextBox)grid.Rows[rowId].Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
            decimal total = 0;
            decimal tax = 0;
            decimal taxAmt = 0;
            decimal rate = 0;
            ctlGistTextBox txtTax = null;
            if (grid.Rows[rowId].Cells.ContainsKey(TaxGridColumn))
            {
                txtTax = (ctlGistTextBox)grid.Rows[rowId].Cells[TaxGridColumn].CellObject;
                tax = txtTax.TextBoxDecimal;
            }
            var txtRate = (ctlGistTextBox)grid.Rows[rowId].Cells[PurRateGridColumn].CellObject;
            rate = txtRate.TextBoxDecimal;
            total = qty * rate;
            taxAmt = (total * tax) / 100;
            total = total + taxAmt;
            ((ctlGistTextBox)grid.Rows[rowId].Cells[AmountGridColumn].CellObject).Text = total.ToString(SettingVariables.Business.AmountFormat);

            CalculateNetAmount();
        }

        /// <summary>
        /// Every accumulator is reset before the loop, so the totals always come from the current
        /// grid. Deleted rows and rows with no selected product are skipped, so the trailing empty
        /// row never counts.
        /// </summary>
        private void CalculateNetAmount()
        {
            decimal total = 0;
            decimal rate = 0;
            decimal qty = 0;
            decimal tax = 0;
            decimal taxAmt = 0;
            basicTotal = 0;
            totalTaxAmount = 0;
            totalLineItemAmount = 0;
            itemCount = 0;
            totalQty = 0;
            totalTaxAmount = 0;

            ctlGistTextBox txtQty;
            ctlGistTextBox txtRate;

            ctlGistTextBox txtTaxAmt;

            foreach (var row in grid.Rows)
            {
                if (row.IsDeleted)
                    continue;
                if (((ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject).SelectedId == null)
                {
                    continue;
                }
                itemCount++;
                txtQty = (ctlGistTextBox)row.Cells[QuantityGridColumn].CellObject;
                txtRate = (ctlGistTextBox)row.Cells[PurRateGridColumn].CellObject;

                qty = txtQty.TextBoxDecimal;
                rate = txtRate.TextBoxDecimal;

                total = qty * rate;

                basicTotal += total;
                if (row.Cells.ContainsKey(TaxGridColumn))
                {
                    txtTaxAmt = (ctlGistTextBox)row.Cells[TaxGridColumn].CellObject;
                    tax = txtTaxAmt.TextBoxDecimal;

                    taxAmt = (total * tax) / 100;
                }

                // taxAmt starts at 0, and without a Tax% column it stays at 0 for every row.
                totalTaxAmount = totalTaxAmount + taxAmt;

                totalQty += qty;
                totalLineItemAmount += total + taxAmt;
            }

            lblItemTotal.Text = string.Format("Total: {0}",
                                              totalLineItemAmount.ToString(SettingVariables.Business.AmountFormat));
            lblItemTotalTax.Text = string.Format("Tax : {0}",
                                                 totalTaxAmount.ToString(SettingVariables.Business.AmountFormat));
            // Quantity uses a fixed two-decimal format, while the money labels use the business
            // amount format.
            lblTotalQty.Text = string.Format("Total Qty: {0}", totalQty.ToString("0.00"));

            // The order total is simply the sum of the line amounts including tax.
            netTotal = totalLineItemAmount;
            lblOrderNetAmount.Text = string.Format("Order Total: {0}",
                                                   netTotal.ToString(SettingVariables.Business.AmountFormat));
            lblItemCount.Text = string.Format("Item Count: {0}", itemCount);
        }

        #endregion Events

        #region Methods

        /// <summary>
        /// Resets the control to a new Pending order with no Id, re-enables the type box, hides the
        /// popups and rebuilds the grid. selectedOrderType and the type text are left as they were,
        /// so the rebuilt grid keeps the previous type's columns.
        /// </summary>
        public override void ClearInput()
        {
            Id = null;
            HideMessage();
            oldProductName = string.Empty;
            txtCustomer.SelectedId = null;
            txtCustomer.Text = string.Empty;

            txtOrderNumber.Text = string.Empty;
            txtDueDate.Text = string.Empty;
            txtNarration.Text = string.Empty;
            txtStatus.Text = string.Empty;
            txtStatus.SelectedId = null;
            txtTerms.Text = string.Empty;

            txtStatus.Text = Enums.OrderStatusEnum.Pending.ToString();
            txtStatus.SelectedId = (short)Enums.OrderStatusEnum.Pending;
            txtOrderType.Enabled = true;
            listViewOrderType.Visible = false;
            listViewProductSelect.Visible = false;
            listViewBuyer.Visible = false;

            BindGrid(true);

            CalculateNetAmount();
            ShowHideObjects();
            txtOrderDate.SetFocus();
            base.ClearInput();
        }

        /// <summary>
        /// If the order is not found, nothing is cleared and only the totals are recalculated.
        /// Otherwise ClearInput runs, then grid.ClearRows drops the empty row that ClearInput's
        /// BindGrid added, and the type box is locked for an existing order.
        /// </summary>
        public void LoadOrder(Guid orderId)
        {
            SalesOrderEntity order = salesOrderOperationsBAL.Get(orderId);
            if (order != null)
            {
                ClearInput();
                grid.ClearRows();
                txtOrderType.Enabled = false;
                Id = order.OrderId;
                txtDueDate.TextBoxDate = order.DueDate;
                txtNarration.Text = order.Narration;
                txtOrderDate.TextBoxDate = order.OrderDate;
                txtOrderNumber.Text = order.OrderNumber;
                txtStatus.Text = order.StatusName;
                txtStatus.SelectedId = order.StatusId;
                txtCustomer.Text = order.CustomerName;
                txtCustomer.SelectedId = order.CustomerId;
                txtOrderType.Text = order.OrderTypeName;
                txtOrderType.SelectedId = order.OrderTypeId;
                if (order.OrderTypeId.HasValue)
                {
                    // As on picking the type: the grid gets the type's columns (Tax% only when it
                    // has ShowTax set) and the labels its visibility, before the lines are added.
                    selectedOrderType = orderConfigOperationsBAL.GetOrderType(short.Parse(Convert.ToString(txtOrderType.SelectedId)));
                    BindGrid(false);
                    ShowHideObjects();
                }
                // Set after ShowHideObjects, which fills in the type's default terms.
                txtTerms.Text = order.Terms;
                // Lines are added in SequenceNumber order, and the stored Amount is shown as saved
                // rather than recomputed. The footer totals are recomputed from quantity, rate and
                // tax at the end.
                foreach (SalesOrderLineItemEntity li in order.SalesOrderLineItems.OrderBy(o => o.SequenceNumber))
                {
                    var gridRow = AddEmptyRow();

                    ((ctlGistTextBox)gridRow.Cells[ProductNameGridColumn].CellObject).Text = li.ProductName;
                    ((ctlGistTextBox)gridRow.Cells[ProductNameGridColumn].CellObject).SelectedId = li.ProductId;
                    ((ctlGistTextBox)gridRow.Cells[QuantityGridColumn].CellObject).Text = li.Quantity.ToString("0.00");
                    ((ctlGistTextBox)gridRow.Cells[PurRateGridColumn].CellObject).Text = li.Rate.ToString(SettingVariables.Business.AmountFormat);
                    if (gridRow.Cells.ContainsKey(TaxGridColumn))
                    {
                        ((ctlGistTextBox)gridRow.Cells[TaxGridColumn].CellObject).Text = li.Tax.ToString(SettingVariables.Business.AmountFormat);
                    }
                    ((ctlGistTextBox)gridRow.Cells[AmountGridColumn].CellObject).Text = li.Amount.ToString(SettingVariables.Business.AmountFormat);
                    ((ctlGistTextBox)gridRow.Cells[NarrationGridColumn].CellObject).Text = li.Narration;
                    // Keeps the stored line id on the row, so GetOrderLineItems sends it back to
                    // AddUpdate with the line.
                    gridRow.RowId = li.Id;
                }
                //Add one empty row at the end
                AddEmptyRow();
                
            }
            CalculateNetAmount();
        }

        /// <summary>
        /// Creates one blank cell for each current column, keyed by HeaderName, so it must be
        /// called after the columns are set. The row is returned so LoadOrder can fill it in.
        /// </summary>
        private GridRow AddEmptyRow()
        {
            var row = new GridRow();
            row.Cells = new Dictionary<string, GridCellValue>();
            foreach (var m in grid.Columns)
            {
                row.Cells.Add(m.HeaderName, new GridCellValue { Text = string.Empty, Value = string.Empty, CellObject = null });
            }
            grid.AddRow(row);
            return row;
        }

        /// <summary>
        /// Column order is Product, Quantity, Rate, an optional Tax%, Narration, then a disabled
        /// Amount that only CalculateItemAmount writes. Widths are percentages of the grid's
        /// current width: a width of 1000 gives Product 250 and Quantity 100.
        /// </summary>
        private void BindGrid(bool addEmptyRow)
        {
            grid.ClearRows();
            grid.ClearColumns();
            var lstObjects = new List<GridColumn>();
            GridColumn clmQty = null;
            GridColumn clmRate = null;
            GridColumn clmTax = null;
            GridColumn clmAmount = null;
            GridColumn clmNarration = null;
            var clmProduct = new GridColumn { RequiredField = true, HeaderName = ProductNameGridColumn, DoNotClearListItem = true, F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.BothStockInAndStockOut, ListDataHeaders = new List<ListDataSourceHeader>() };
            clmProduct.ColumnWidth = (grid.Width * 25) / 100;
            clmProduct.ListViewObject = listViewProductSelect;
            lstObjects.Add(clmProduct);
            clmQty = new GridColumn { HeaderName = QuantityGridColumn, ValueType = GridColumn.DataType.NumericDecimal, RequiredField = true };
            clmQty.ColumnWidth = (grid.Width * 10) / 100;
            lstObjects.Add(clmQty);
            clmRate = new GridColumn { HeaderName = PurRateGridColumn, ValueType = GridColumn.DataType.NumericDecimal };
            clmRate.ColumnWidth = (grid.Width * 10) / 100;
            lstObjects.Add(clmRate);
            if (selectedOrderType != null && selectedOrderType.ShowTax)
            {
                clmTax = new GridColumn { HeaderName = TaxGridColumn, ValueType = GridColumn.DataType.NumericDecimal, RequiredField = false };
                clmTax.ColumnWidth = (grid.Width * 10) / 100;
                lstObjects.Add(clmTax);
            }

            clmNarration = new GridColumn { HeaderName = NarrationGridColumn, ValueType = GridColumn.DataType.String, RequiredField = false };
            clmNarration.ColumnWidth = (grid.Width * 25) / 100;
            clmNarration.IsLastColumn = true;
            lstObjects.Add(clmNarration);
            clmAmount = new GridColumn { HeaderName = AmountGridColumn, ValueType = GridColumn.DataType.NumericDecimal, RequiredField = true, IsDisabled = true };
            clmAmount.ColumnWidth = (grid.Width * 10) / 100;
            clmAmount.IsLastColumn = true;
            lstObjects.Add(clmAmount);

            grid.Columns = lstObjects;
            if (addEmptyRow)
                AddEmptyRow();
        }

        /// <summary>
        /// A new order is checked with Guid.Empty as its id, so any existing order with the same
        /// number counts as a duplicate. On a match the message appears both as a tooltip and in
        /// the message area.
        /// </summary>
        private bool IsDuplicateInvoiceNumber()
        {
            var ordGuid = Id != null && !string.IsNullOrEmpty(Id.ToString()) ? Guid.Parse(Id.ToString()) : Guid.Empty;
            bool duplicate = salesOrderOperationsBAL.IsDuplicate(ordGuid, txtOrderNumber.Text);
            if (duplicate)
            {
                var message = string.Format(GistResource.DuplicateRecordMessage, txtOrderNumber.Text);
                txtOrderNumber.ShowToolTip(message);
                this.ShowMessage(message);
            }
            return duplicate;
        }

        /// <summary>
        /// If any of the three validations (whole control, header, footer) fails, the method
        /// returns without saving. The duplicate check blocks the save only when
        /// StrictDuplicateVoucherValidation is on.
        /// </summary>
        public override void Save()
        {
            if (!((RenneLia.BaseWindow)ParentForm).ValidateInput(this, false))
                return;
            if (!((RenneLia.BaseWindow)ParentForm).ValidateInput(pnlHeader, false))
                return;
            if (!((RenneLia.BaseWindow)ParentForm).ValidateInput(pnlFooter, false))
                return;

            if (SettingVariables.Business.StrictDuplicateVoucherValidation)
            {
                if (IsDuplicateInvoiceNumber())
                {
                    ShowMessage(txtOrderNumber, GistResource.DuplicateRecordTitle, string.Format(GistResource.DuplicateRecordMessage, txtOrderNumber.Text), MessageBoxIcon.Error);
                    return;
                }
            }
            Guid guidId = Guid.Empty;
            if (Id != null)
            {
                guidId = Guid.Parse(Id.ToString());
            }
            // The order date must hold a value, and the status and customer ids must parse;
            // otherwise .Value, short.Parse or Guid.Parse throws.
            var order = new SalesOrderEntity
            {
                OrderId = guidId,
                DueDate = txtDueDate.TextBoxDate,
                Narration = txtNarration.Text,
                OrderDate = txtOrderDate.TextBoxDate.Value,
                OrderNumber = txtOrderNumber.Text,
                StatusId = short.Parse(txtStatus.SelectedId.ToString()),
                CustomerId = Guid.Parse(txtCustomer.SelectedId.ToString()),
                Terms = txtTerms.Text,
                OrderValue = netTotal,
                TaxTotal = totalTaxAmount
            };
            // The order type is recorded only when one was picked or loaded.
            if (selectedOrderType != null) order.OrderTypeId = selectedOrderType.TypeId;
            // The returned id becomes this control's Id, so a later save updates this order, and
            // it is also passed to the parent window with the reference number.
            Id = salesOrderOperationsBAL.AddUpdate(order, GetOrderLineItems());
            ((RenneLia.BaseWindow)ParentForm).Id = new RenneLia.IdValue { Id = Id,Text= txtOrderNumber.Text };

            if (SaveOrderEvent != null)
            {
                SaveOrderEvent(this, new SaveEventArgs { Id = Id, Form = (RenneLia.BaseWindow)ParentForm, DialogAnswer = DialogResult.OK });
            }
            base.Save();
        }

        /// <summary>
        /// Uses the same skip rules as CalculateNetAmount. Sequence numbers run from 1 over the
        /// rows that are kept: rows A, deleted B, empty, C give A = 1 and C = 2. Amount is read
        /// from the Amount cell rather than recomputed.
        /// </summary>
        private List<SalesOrderLineItemEntity> GetOrderLineItems()
        {
            var sno = 0;
            var lstLineItems = new List<SalesOrderLineItemEntity>();
            SalesOrderLineItemEntity lineItem;
            object productId;

            foreach (var r in grid.Rows)
            {
                if (r.IsDeleted
                    )
                    continue;
                if (((ctlGistTextBox)r.Cells[ProductNameGridColumn].CellObject).SelectedId == null)
                {
                    continue;
                }
                sno++;

                productId = ((ctlGistTextBox)r.Cells[ProductNameGridColumn].CellObject).SelectedId;
                if (productId != null && (!string.IsNullOrEmpty(productId.ToString())))
                {
                    lineItem = new SalesOrderLineItemEntity();

                    lineItem.Id = r.RowId;
                    lineItem.ProductId = Guid.Parse(productId.ToString());
                    lineItem.SequenceNumber = sno;
                    lineItem.Quantity = ((ctlGistTextBox)r.Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
                    lineItem.Rate = ((ctlGistTextBox)r.Cells[PurRateGridColumn].CellObject).TextBoxDecimal;
                    if (r.Cells.ContainsKey(TaxGridColumn))
                    {
                        lineItem.Tax = ((ctlGistTextBox)r.Cells[TaxGridColumn].CellObject).TextBoxDecimal;
                    }
                    lineItem.Narration = ((ctlGistTextBox)r.Cells[NarrationGridColumn].CellObject).Text;
                    lineItem.Amount = ((ctlGistTextBox)r.Cells[AmountGridColumn].CellObject).TextBoxDecimal;
                    lstLineItems.Add(lineItem);
                }
            }
            return lstLineItems;
        }

        /// <summary>
        /// Does nothing for an unsaved order. The form is cleared only on a successful delete,
        /// otherwise the message is shown, and base.Delete gets the result in both cases.
        /// </summary>
        public override void Delete()
        {
            if (Id != null)
            {
                var ordId = Guid.Parse(Convert.ToString(Id));
                DeleteResult res = salesOrderOperationsBAL.Delete(ordId);
                if (res.Status == DeleteResult.DeleteState.DeleteSuccess)
                {
                    ClearInput();
                }
                else
                {
                    ShowMessage(res.Message);
                }
                base.Delete(res);
            }
        }

        #endregion Methods

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Focus always goes to the order date. The grid is built on the first entry only.
        /// </summary>
        private void ctlSalesOrder_Enter(object sender, EventArgs e)
        {
            txtOrderDate.SetFocus();
            if (firstTimeLoaded)
            {
                firstTimeLoaded = false;
                BindGrid(true);
            }
        }

        /// <summary>
        /// Popups are positioned against this control's size and the parent form's height, so
        /// ParentForm must already be set when Load runs. The order types are bound here.
        /// </summary>
        private void ctlSalesOrder_Load(object sender, EventArgs e)
        {
            listViewProductSelect.Width = 620;
            listViewProductSelect.Top = 0;
            listViewProductSelect.Height = ParentForm.Height - 80;
            listViewProductSelect.Left = Width - listViewProductSelect.Width;

            listViewBuyer.Width = 620;
            listViewBuyer.Top = 0;
            listViewBuyer.Left = Width - listViewBuyer.Width;
            listViewBuyer.Height = Height;

            // txtStatus.Top is relative to the footer panel, so the footer's offset is added; with
            // the designer sizes this gives 70 + 367 = 437.
            listViewStatus.Top = txtStatus.Top + pnlFooter.Top;
            listViewStatus.Left = Width - listViewStatus.Width;
            BindOrderType();
        }

        private void txtStatus_Load(object sender, EventArgs e)
        {
        }

        private void rbProductMasterRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                grid.Focus();
        }

        private void pnlBody_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Only raises ControlCloseEvent with Cancel and the current Id; if nothing is subscribed,
        /// the button does nothing.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (ControlCloseEvent != null)
            {
                ControlCloseEvent(this, new WindowCloseEventArgs { Error = null, Form = (RenneLia.BaseWindow)ParentForm, Id = new RenneLia.IdValue { Id = Id }, Result = DialogResult.Cancel });
            }
        }
    }
}
