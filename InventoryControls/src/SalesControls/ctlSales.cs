/*
 * Builds a sales invoice entry control. Outside design mode, the constructor creates helper lists,
 * hidden popup list views, a batch picker, an expenses editor and two background workers, wires
 * the header text boxes and the product grid to their handlers, and starts loading data. BindGrid
 * picks the product grid's columns from business, product and sales settings, and AddGridEmptyRow
 * builds a blank row keyed by those column headers, so columns must be set before rows are added.
 * The buyer discount loads off the UI thread: requestedBuyerId and runningBuyerId are shared by
 * the buyer box's leave handler, the worker and its completion handler, so a result for a buyer
 * who is no longer selected is dropped and the load restarts for the current one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.CommonUserControls;
using RenneLia.CommonUserControls.Classes;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Master.Account.Entities;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;
using InventoryControls.BatchInfo;
using InventoryControls.MasterControls;
using InventoryControls.OtherControls;
using InventoryControls.SchemeControls;
using InventoryControls.TaxControls;

namespace InventoryControls.SalesControls
{
    public partial class ctlSales : InventoryControlBase
    {
        #region Grid Column Names
        private ProductOperationsBAL productOperations;
        private AccountOperationsBAL accountOperationsBAL;

        /// <summary>
        /// These header texts are used both as each column's HeaderName and as the keys of every
        /// row's Cells dictionary, so a cell is looked up by the exact header text. BindGrid uses
        /// Product, Description, Quantity, Deal, Sales Rate, Discount%, Tax%, Tax(2)%, Amount and
        /// Bar Code, while the batch column's header comes from
        /// SettingVariables.Product.BatchCaption.
        /// </summary>
        private const string ProductNameGridColumn = "Product";
        private const string AdditionalDescGridColumn = "Description";
        private const string ExpDateGridColumn = "Exp Date";
        private const string ColorGridColumn = "Color";
        private const string SizeGridColumn = "Size";
        private const string QuantityGridColumn = "Quantity";
        private const string DealGridColumn = "Deal";
        private const string UnitGridColumn = "Unit";
        private const string SalesRateGridColumn = "Sales Rate";
        private const string MRPGridColumn = "MRP";
        private const string DiscountGridColumn = "Discount%";
        private const string TaxGridColumn = "Tax%";
        private const string Tax2GridColumn = "Tax(2)%";
        private const string AmountGridColumn = "Amount";
        private const string BarCodeColumn = "Bar Code";
        private const string SchemeLabelName = "lblSelectedScheme";
        #endregion
        
        /// <summary>
        /// All setup runs only when DesignMode is false, so the designer shows just the layout from
        /// InitializeComponent.
        /// </summary>
        public ctlSales()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                CreateBALObjectInstances();
                lstExpences = new List<PurchaseSalesExpenceEntity>();
                taxBreakup = new Dictionary<Guid, decimal>();
                tax2Breakup = new Dictionary<Guid, decimal>();

                batchSelectControl = new BatchInfo.ctlBatchSelect();
                lstOldBatchId = new List<Guid>();
                // Both voucher type properties start as Sales, and SelectedVoucherTypeEnum can
                // later be set apart from the parent through its public setter.
                ParentVoucherTypeEnum = Enums.VoucherTypeEnum.Sales;
                SelectedVoucherTypeEnum = ParentVoucherTypeEnum;
                expencesEntryControl = new ctlExpencesEntry();

                // Every popup list view starts hidden, and the buyer, sales account and voucher
                // type lists are added to this control's Controls just below.
                listViewProductSelect = new GistListViewWithActionBar() { Visible = false };
                listViewBuyer = new GistListViewWithActionBar() { Visible = false };
                listViewSalesAccount = new GistListViewWithActionBar() { Visible = false };
                listviewVoucherType = new GistListViewWithActionBar() { Visible = false };
                backgroundWorkerBuyerDiscount = new BackgroundWorker();
                backgroundWorkerProductStock = new BackgroundWorker();
                // Handlers are attached before any RunWorkerAsync call, so the first run already
                // has its handlers. The buyer discount worker's completion handler starts a new
                // load when the buyer changed during a run.
                backgroundWorkerProductStock.DoWork += new DoWorkEventHandler(backgroundWorkerProductStock_DoWork);
                backgroundWorkerProductStock.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerProductStock_RunWorkerCompleted);
                backgroundWorkerBuyerDiscount.DoWork += new DoWorkEventHandler(backgroundWorkerBuyerDiscount_DoWork);
                backgroundWorkerBuyerDiscount.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerBuyerDiscount_RunWorkerCompleted);
                this.Controls.Add(listViewBuyer);
                this.Controls.Add(listViewSalesAccount);
                this.Controls.Add(listviewVoucherType);
                this.Controls.Add(batchSelectControl);
                // The expenses editor fills pnlExpences, and its AfterUpdateClick event is handled
                // by expencesEntryControl_AfterUpdateClick.
                pnlExpences.Controls.Add(expencesEntryControl);
                expencesEntryControl.Dock = DockStyle.Fill;
                expencesEntryControl.AfterUpdateClick += new EventHandler<ExpencesAfterUpdateEventArgs>(expencesEntryControl_AfterUpdateClick);
                batchSelectControl.Visible = false;
                // The buyer box shows listViewBuyer as its popup list. The list keeps its items
                // between searches, is shown at full size, and opens on focus.
                txtBuyer.ListviewControl = listViewBuyer;
                txtBuyer.DoNotClearListViewItems = true;
                txtBuyer.ShowListviewActualSize = true;
                txtBuyer.ListviewOnFocus = true;

                // Leaving the buyer box starts the discount load, and leaving the voucher type box
                // resolves the voucher type entity.
                txtBuyer.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(txtBuyer_AfterSelect);
                txtBuyer.OnLeave += new EventHandler<TextBoxOnLeaveEventArgs>(txtBuyer_OnLeave);
                txtVoucherType.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(txtVoucherType_AfterSelect);
                txtVoucherType.OnLeave += new EventHandler<TextBoxOnLeaveEventArgs>(txtVoucherType_OnLeave);
                // CreateGridObject only creates, docks and wires the grid; its columns come from
                // BindGrid.
                CreateGridObject();
                batchSelectControl.SelectBatchEvent += new EventHandler<SaveEventArgs>(salesLineItemControl_SelectBatchEvent);
                txtInvoiceNumber.OnKeyPreview += new EventHandler<PreviewKeyDownEventArgs>(txtInvoiceNumber_OnKeyPreview);
                txtInvoiceNumber.OnLeave += new EventHandler<TextBoxOnLeaveEventArgs>(txtInvoiceNumber_OnLeave);
                txtSalesDiscount.AfterValueChanged += new EventHandler<TextValueAfterValidateEventArgs>(txtSalesDiscount_AfterValueChanged);
                txtSalesRoundOff.AfterValueChanged += new EventHandler<TextValueAfterValidateEventArgs>(txtSalesRoundOff_AfterValueChanged);
                txtDoctorName.OnKeyPreview += new EventHandler<PreviewKeyDownEventArgs>(txtDoctorName_OnKeyPreview);
                BindVoucherType();
                // The invoice date defaults to the local current date in the business date format.
                txtInvoiceDate.Text = DateTime.Now.ToString(SettingVariables.Business.DateFormat);
                // A loading item is shown in the buyer list and brought to the front before
                // LoadAsync begins.
                listViewBuyer.AddLoadingItem();
                listViewBuyer.BringToFront();
                LoadAsync(null);
                // The balance and overdue labels start hidden.
                this.txtBuyer.F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.Buyer;
                this.listViewProductSelect.Visible = false;
                this.lblBalance.Visible = false;
                this.lblOverDueAmount.Visible = false;
            }
        }
        
        /// <summary>
        /// Runs on every leave, whether or not the text changed.
        /// </summary>
        void txtVoucherType_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            SetVoucherTypeEntity();
        }
        /// <summary>
        /// Every leave restarts the discount process, even for an unchanged buyer.
        /// RunBuyerDiscountBackGroundWorker first clears buyerDiscountEntity, so the discount is
        /// always reloaded.
        /// </summary>
        void txtBuyer_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            RunBuyerDiscountBackGroundWorker();
        }
        /// <summary>
        /// Example: buyer A is chosen and a run for A starts. The user switches to B while it runs,
        /// so requestedBuyerId becomes B, the entity is cleared and no second run starts because
        /// the worker is busy. When A's run completes, runningBuyerId A differs from
        /// requestedBuyerId B, so this method is called again and starts a run for B.
        /// </summary>
        private void RunBuyerDiscountBackGroundWorker()
        {
            // Clearing first means no discount from an earlier buyer survives while the new one
            // loads. An empty or null selection leaves it null.
            buyerDiscountEntity = null;
            // Records the latest selection even when it is null or empty, so the completion
            // handler always compares against the current choice.
            requestedBuyerId = txtBuyer.SelectedId;
            // Only a non-empty selected id starts a run. If the worker is still busy with an
            // earlier buyer, the run for this one is started when the earlier run completes.
            if (txtBuyer.SelectedId != null && !string.IsNullOrEmpty(txtBuyer.SelectedId.ToString()) && !backgroundWorkerBuyerDiscount.IsBusy)
            {
                // Marks which buyer this run serves; the completion handler compares it with
                // requestedBuyerId.
                runningBuyerId = txtBuyer.SelectedId;
                backgroundWorkerBuyerDiscount.RunWorkerAsync(txtBuyer.SelectedId);
            }
        }

        /// <summary>
        /// Marked volatile because it is written on the UI thread and read in DoWork on a worker
        /// thread.
        /// </summary>
        private volatile object requestedBuyerId;
        /// <summary>
        /// Only set before RunWorkerAsync and read in the completion handler.
        /// </summary>
        private object runningBuyerId;

        /// <summary>
        /// BackgroundWorker has cleared IsBusy by the time this handler is raised, so the call here
        /// can start a new run at once. The comparison runs whether or not DoWork threw. If the
        /// selection has since become empty, the call only clears the entity and starts nothing.
        /// </summary>
        private void backgroundWorkerBuyerDiscount_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // object.Equals compares by the values' own Equals rather than by reference, so the
            // same id selected again counts as equal.
            if (!object.Equals(runningBuyerId, requestedBuyerId))
            {
                RunBuyerDiscountBackGroundWorker();
            }
        }

        private void backgroundWorkerBuyerDiscount_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument != null && !string.IsNullOrEmpty(e.Argument.ToString()))
            {
                // This runs on a worker thread, so
                // LoadBuyerDiscount must not touch controls. The argument is the buyer's
                // SelectedId turned into a string. A value that is not a Guid makes Guid.Parse
                // throw FormatException.
                LoadBuyerDiscount(Guid.Parse(e.Argument.ToString()));
                // If another buyer was chosen while the load ran, the entity is cleared so a
                // discount for the old buyer is not kept. The completion handler then starts the
                // run for the new buyer.
                if (!object.Equals(e.Argument, requestedBuyerId))
                {
                    buyerDiscountEntity = null;
                }
            }
        }

        /// <summary>
        /// Creates the product grid inside pnlProducts at tab index 12. The key preview handler is
        /// always attached, while the selection, value change, row delete, list show and text
        /// change handlers are attached only when barcodes are not allowed.
        /// </summary>
        private void CreateGridObject()
        {
            grid = new GistGrid();
            grid.NextControl = txtSalesDiscount;
            pnlProducts.Controls.Add(grid);
            grid.Dock = DockStyle.Fill;
            grid.TabIndex = 12;
            grid.GridOnKeyPreview += new EventHandler<GridOnKeyPreviewEventArgs>(grid_GridOnKeyPreview);
            if (!SettingVariables.Business.BarcodeAllowed)
            {
                grid.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(grid_AfterSelect);
                grid.AfterValueChanged += new EventHandler<TextValueAfterValidateEventArgs>(grid_AfterValueChanged);
                grid.AfterRowDelete += new EventHandler<GridAfterDeleteRowEventArgs>(grid_AfterRowDelete);
                grid.ListAfterShow += new EventHandler<ListAfterShowEventArgs>(grid_ListAfterShow);
                grid.TextBoxValueChanged += new EventHandler<TextValueChangedEventArgs>(grid_TextBoxValueChanged);
            }
        }

        /// <summary>
        /// Both tax maps start empty in the constructor and are keyed by Guid with decimal amounts.
        /// </summary>
        private Dictionary<Guid, decimal> taxBreakup;
        
        private Dictionary<Guid, decimal> tax2Breakup;

        /// <summary>
        /// Builds one cell per current column, keyed by header, with empty text and value and no
        /// cell object, then appends the row to the grid. If no columns are set yet, the row has no
        /// cells.
        /// </summary>
        private GridRow AddGridEmptyRow()
        {
            GridRow gridRow = new GridRow();
            gridRow.Cells = new Dictionary<string, GridCellValue>();
            foreach (GridColumn column in grid.Columns)
            {
                // Dictionary.Add throws ArgumentException on a repeated key. For example, a
                // BatchCaption setting of "Quantity" would make two columns share a header and
                // fail here.
                gridRow.Cells.Add(column.HeaderName, new GridCellValue() { Text = string.Empty, Value = string.Empty, CellObject = null });
            }
            grid.AddRow(gridRow);
            return gridRow;
        }

        /// <summary>
        /// Rebuilds the grid from scratch in a fixed column order: Product, optional Description,
        /// Quantity, optional Deal, Sales Rate, optional Discount, Tax and Tax(2), Amount, and then
        /// either the batch column or the Bar Code column.
        /// </summary>
        private void BindGrid(bool addEmptyRow)
        {
            // Rows are cleared together with columns, so any entered lines are lost on every
            // rebind.
            grid.ClearRows();
            grid.ClearColumns();
            List<GridColumn> lstgridColumns = new List<GridColumn>();
            GridColumn displayNameColumn = null;
            GridColumn colQuantity = null;
            GridColumn colIsDeal = null;
            GridColumn colSalesRate = null;
            GridColumn colDiscount = null;
            GridColumn colTax = null;
            GridColumn colTax2 = null;
            GridColumn colAmount = null;
            GridColumn colBatch = null;
            GridColumn colAdditionalDesc = null;
            GridColumn colBarCode = null;
            displayNameColumn = new GridColumn();
            displayNameColumn.HeaderName = ProductNameGridColumn;
            displayNameColumn.ValueType = GridColumn.DataType.String;
            displayNameColumn.RequiredField = true;
            // In barcode mode the product column stops the Enter key and gets none of the list
            // settings below.
            displayNameColumn.StopEnterKey = SettingVariables.Business.BarcodeAllowed;

            if (!SettingVariables.Business.BarcodeAllowed)
            {
                displayNameColumn.DoNotClearListItem = true;
                displayNameColumn.F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.SalesLineDescription;
                displayNameColumn.ListDataHeaders = new List<ListDataSourceHeader>();
            }
            lstgridColumns.Add(displayNameColumn);
            
            if (SettingVariables.Sales.ShowAdditionalProductDescription)
            {
                // Widths are integer percentages of the grid width, truncated. For example, a
                // width of 1005 gives 1005 * 12 / 100 = 12060 / 100 = 120.
                colAdditionalDesc = new GridColumn() { RequiredField = false, HeaderName = AdditionalDescGridColumn, ValueType = GridColumn.DataType.String, TextAlignment = GridColumn.TextAlign.Left, ColumnWidth = grid.Width * 12 / 100 };
                lstgridColumns.Add(colAdditionalDesc);
            }

            colQuantity = new GridColumn();
            colQuantity.HeaderName = QuantityGridColumn;
            colQuantity.ValueType = GridColumn.DataType.Double;
            colQuantity.RequiredField = true;
            colQuantity.ColumnWidth = grid.Width * 10 / 100;
            lstgridColumns.Add(colQuantity);

            if (SettingVariables.Product.IsDealAllowed)
            {
                colIsDeal = new GridColumn();
                colIsDeal.HeaderName = DealGridColumn;
                colIsDeal.ValueType = GridColumn.DataType.Boolean;
                colIsDeal.RequiredField = false;
                colIsDeal.ColumnWidth = grid.Width * 10 / 100;
                colIsDeal.TextAlignment = GridColumn.TextAlign.Left;
                lstgridColumns.Add(colIsDeal);
            }

            colSalesRate = new GridColumn();
            colSalesRate.HeaderName = SalesRateGridColumn;
            colSalesRate.ValueType = GridColumn.DataType.Double;
            colSalesRate.RequiredField = true;
            colSalesRate.ColumnWidth = grid.Width * 10 / 100;
            lstgridColumns.Add(colSalesRate);

            if (SettingVariables.Sales.ShowDiscountColumn)
            {
                colDiscount = new GridColumn();
                colDiscount.HeaderName = DiscountGridColumn;
                colDiscount.ValueType = GridColumn.DataType.Double;
                colDiscount.RequiredField = false;
                colDiscount.ColumnWidth = grid.Width * 10 / 100;
                lstgridColumns.Add(colDiscount);
            }

            if (SettingVariables.Sales.ShowTaxColumn)
            {
                colTax = new GridColumn();
                colTax.HeaderName = TaxGridColumn;
                colTax.ValueType = GridColumn.DataType.Double;
                colTax.RequiredField = false;
                colTax.ColumnWidth = grid.Width * 10 / 100;
                colTax.IsLastColumn = true;
                lstgridColumns.Add(colTax);
            }
            if (SettingVariables.Sales.ShowTax2Column)
            {
                colTax2 = new GridColumn();
                colTax2.HeaderName = Tax2GridColumn;
                colTax2.ValueType = GridColumn.DataType.Double;
                colTax2.RequiredField = false;
                colTax2.ColumnWidth = grid.Width * 10 / 100;
                colTax2.IsLastColumn = true;
                lstgridColumns.Add(colTax2);
            }

            colAmount = new GridColumn();
            colAmount.HeaderName = AmountGridColumn;
            colAmount.ValueType = GridColumn.DataType.Double;
            colAmount.RequiredField = true;
            colAmount.ColumnWidth = grid.Width * 10 / 100;
            colAmount.IsLastColumn = true;
            // Amount can be edited only when BackCalculation is on; otherwise it is disabled.
            colAmount.IsDisabled = !SettingVariables.Sales.BackCalculation;
            lstgridColumns.Add(colAmount);

            // The batch and bar code columns exclude each other. Batch needs batches allowed and
            // barcodes off, Bar Code needs barcodes on, and both are disabled for typing.
            if (SettingVariables.Product.IsBatchAllowed && !SettingVariables.Business.BarcodeAllowed)
            {
                colBatch = new GridColumn();
                colBatch.HeaderName = SettingVariables.Product.BatchCaption;
                colBatch.ValueType = GridColumn.DataType.String;
                colBatch.RequiredField = false;
                colBatch.IsDisabled = true;
                colBatch.IsLastColumn = true;
                colBatch.ColumnWidth = grid.Width * 10 / 100;
                colBatch.TextAlignment = GridColumn.TextAlign.Left;
                lstgridColumns.Add(colBatch);
            }
            else if (SettingVariables.Business.BarcodeAllowed)
            {
                colBarCode = new GridColumn();
                colBarCode.HeaderName = BarCodeColumn;
                colBarCode.ValueType = GridColumn.DataType.String;
                colBarCode.RequiredField = false;
                colBarCode.IsDisabled = true;
                colBarCode.IsLastColumn = true;
                colBarCode.ColumnWidth = grid.Width * 10 / 100;
                colBarCode.TextAlignment = GridColumn.TextAlign.Left;
                lstgridColumns.Add(colBarCode);
            }
            // The sum includes the product column before its width is assigned. Example: with a
            // grid 1000 wide, Quantity, Sales Rate and Amount at 100 each, and a product width
            // starting at 0, the remaining width is 700 and Product gets 700 - 70 = 630, leaving
            // 70 unassigned.
            int totalGridWidth = grid.Width - lstgridColumns.Sum(s => s.ColumnWidth);
            displayNameColumn.ColumnWidth = totalGridWidth - ((totalGridWidth * 10) / 100);
            // Columns must be assigned before the blank row is added, because AddGridEmptyRow
            // builds its cells from grid.Columns.
            grid.Columns = lstgridColumns;
            if (addEmptyRow)
            {
                AddGridEmptyRow();
            }
        }
        #region Private variables

        private bool addExpences = false;
        private ReadOnlyCollection<AccountSelectEntity> lstBuyer;
        private ReadOnlyCollection<AccountEntity> lstSalesAccount;

        private GistGrid grid;
        private BuyerDiscountEntity buyerDiscountEntity;
        private List<PurchaseSalesExpenceEntity> lstExpences;
        private GistListViewWithActionBar listViewProductSelect;
        private GistListViewWithActionBar listViewBuyer;
        private GistListViewWithActionBar listViewSalesAccount;
        private GistListViewWithActionBar listviewVoucherType;
        private GistListView listviewDoctorName;
        /// <summary>
        /// The buyer balance starts at 0 and the previous account id at Guid.Empty.
        /// </summary>
        private decimal buyerBalance = 0;
        private Guid oldAccountId = Guid.Empty;

        ReadOnlyCollection<ProductEntity> lstProduct;

        BatchInfo.ctlBatchSelect batchSelectControl;
        /// <summary>
        /// Created empty in the constructor.
        /// </summary>
        List<Guid> lstOldBatchId;

        private BackgroundWorker backgroundWorkerProductStock;
        private BackgroundWorker backgroundWorkerOverDue;
        private BackgroundWorker backgroundWorkerBuyerDiscount;

        private ctlSchemeSelection schemeSelectionControl;
        private ReadOnlyCollection<SchemeMasterEntity> lstSchemes;
        /// <summary>
        /// Starts at the first row index, 0.
        /// </summary>
        int schemeRowIndex = 0;
        ctlTaxCreatePopupControl taxCreatePopupControl;
        private ctlProductSelectSearch productSearchControl;
        VoucherTypeEntity selectedVoucherTypeEntity;
        ctlSalesProductAdditionDetails salesProductAdditionDetailsControl;
        ctlExpencesEntry expencesEntryControl;
        #endregion

        private NormalPanel pnlHeader;
        private HintLabel lblBalance;
        private ctlGistTextBox txtBuyer;
        private ctlGistTextBox txtInvoiceDate;
        private ctlGistTextBox txtInvoiceNumber;
        private NormalPanel pnlFooter;
        private NormalPanel normalPanel2;
        private ctlGistTextBox txtNarration;
        private SaveButton btnSave;
        private CloseButton btnClose;
        private BoldLabel lblSalesNetAmount;
        private NormalPanel normalPanel1;
        private HintLabel lblItemCount;
        private BoldLabel lblItemTotal;
        private ctlGistTextBox txtSalesRoundOff;
        private ctlGistTextBox txtSalesDiscount;
        private NormalPanel pnlProducts;
        private HintLabel lblItemTotalTax;
        private HintLabel lblItemTotalDiscount;
        private BoldLabel lblScheme;
        private GroupBox groupBox1;
        private ctlGistTextBox txtSalesAccount;
        private ctlGistTextBox txtVoucherType;
        private ctlGistTextBox txtDoctorName;
        private BoldLabel lblOverDueAmount;
        private HintLabel lblTotalQty;
        private NormalPanel pnlExpences;
        private BoldLabel lblOtherDetails;
        private HintLabel lblItemTotalExcise;
        private HintLabel lblItemCessTotal;

        /// <summary>
        /// Both are set to Sales by the constructor outside design mode.
        /// </summary>
        public Enums.VoucherTypeEnum SelectedVoucherTypeEnum { get; set; }
        public Enums.VoucherTypeEnum ParentVoucherTypeEnum { get; set; }

        /// <summary>
        /// These events stay null until a handler subscribes, so a raise needs a null check.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;
        public event EventHandler<SaveEventArgs> SaveAccountEvent;

        PurSalesAccountAddressEntity salesAccountAddressEntity = null;

        InvoiceOtherDetailEntity salesOtherDetailEntity = null;

        /// <summary>
        /// The invoice totals and line item totals all start at zero.
        /// </summary>
        decimal lineItemTotal = 0;
        decimal salesNetTotal = 0;

        /// <summary>
        /// Starts true, and oldProductName starts as an empty string.
        /// </summary>
        bool firstTimeLoaded = true;
        string oldProductName = string.Empty;
        decimal overdueAmount = 0;


        decimal totalLineItemAmount = 0;
        decimal lineItemDiscountTotal = 0;
        decimal lineItemTaxTotal = 0;
        decimal lineItemTax2Total = 0;
        decimal basicTotal = 0;
        decimal exciseTotal = 0;
        decimal exciseCess1Total = 0;
        decimal exciseCess2Total = 0;

        /// <summary>
        /// The history, buyer details and other details controls start as null.
        /// </summary>
        ctlProductPurchaseSalesHistory salesProductHistoryControl = null;

        ctlAccountAddressDetails salesBuyerDetailsControl = null;

        ctlInvoiceOtherDetails salesOtherDetailsControl = null;

        private System.ComponentModel.IContainer components = null;
    }
}
