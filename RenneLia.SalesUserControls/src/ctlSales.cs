/*
 * Builds the sales invoice entry screen. The constructor creates the business-logic objects, the
 * popup lists, the product grid and the background workers, then wires the text boxes and the grid
 * to their handlers. Leaving the buyer box starts a background load of that buyer's discount; the
 * start step and the completion step share discountBuyerId, and the completion step reloads when
 * the buyer changed in the meantime. When counter-wise sales is on, another worker picks the
 * counter for this machine and its completion handler shows the counter's name. Leaving the
 * invoice date or buyer box runs the weekly-off and future-date checks.
 */
#region Using statements


using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.CommonUserControls;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using Settings = RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.CoreControls.Enums;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.Enums;
using RenneLia.EventArguments;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.BAL.SqlHelper;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.CommonUserControls.AIControls;
using RenneLia.CommonUserControls.Classes;
using RenneLia.Common.DeleteOperations;
using RenneLia.CoreControls.CoreControls.InputControls;
using ctlGistSearch = RenneLia.CoreControls.UserControls.ctlGistSearch;
using RenneLia.BusinessEntities;
using System.Net;
using InventoryControls.TaxControls;

#endregion

namespace RenneLia.SalesUserControls
{
    public partial class ctlSales : SalesBaseControl
    {
        #region Constants

        //row
        private const String ProductNameGridColumn = "Product";
        /// <summary>
        /// The text in these constants is compared with grid column names, as Grid_TextBoxOnFocus
        /// does with ProductNameGridColumn. Changing a string therefore changes which grid column a
        /// handler reacts to.
        /// </summary>
        private const String AdditionalDescGridColumn = "Description(F12)";

        //column
        private const String ExpDateGridColumn = "Exp Date";
        private const String ColorGridColumn = "Color";
        private const String SizeGridColumn = "Size";
        private const String BulkQuantityGridColumn = "Bulk Qty.";
        private const String QuantityGridColumn = "Quantity";
        private const String DealGridColumn = "+ Free";
        private const String UnitGridColumn = "Unit";
        private const String BulkSalesRateGridColumn = "Bulk Rate";
        private const String SalesRateGridColumn = "Sales Rate";
        private const String MRPGridColumn = "MRP";
        private const String DiscountGridColumn = "Discount%";
        private const String Discount2AmountGridColumn = "Disc.Amt.";
        private const String DiscOnMRPGridColumn = "DiscMRP%";
        private const String PTRGridColumn = "PTR";
        private const String ChargePerQtyGridColumn = "Chrg/Qty";
        private const String FixChargeGridColumn = "Fix Charge";
        private const String TaxGridColumn = "Tax%";
        private const String Tax2GridColumn = "Tax(2)%Cess";
        private const String Tax3GridColumn = "Cess%";
        private const String AmountGridColumn = "Amount";
        private const String BarCodeColumn = "Bar Code";
        private const String SchemeLabelName = "lblSelectedScheme";
        #endregion Constants
        
        #region Event

        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;
        public event EventHandler<WindowCloseEventArgs> NewTransporterEvent;
        public event EventHandler<SaveEventArgs> SaveSalesEvent;
        public event EventHandler<SaveEventArgs> OpenShipAddressForm;
        
        #endregion Event

        #region Data Members

        #region Enums

        /// <summary>
        /// The constructor sets both voucher type enums to Sales before any voucher type is chosen
        /// in txtVoucherType.
        /// </summary>
        public Enums.VoucherTypeEnum SelectedVoucherTypeEnum { get; set; }
        public Enums.VoucherTypeEnum ParentVoucherTypeEnum { get; set; }
        /// <summary>
        /// Set in the constructor by casting the Sales.FormulaType setting to the enum. An enum
        /// cast does no range check, so a setting value with no matching member is kept as it is.
        /// </summary>
        private Enums.SalesFormulaTypeEnum salesFormulaEnum { get; set; }
        public Boolean IsInterstateSales { get; set; }
       
        #endregion Enums
        private bool firstTimeLoaded = true;
        private ProductSqlHelperBAL productSqlHelperBAL = null;
        private AccountOperationsBAL accountOperationsBAL = null;
        private AccountOperationsSqlHelperBAL accountOperationsSqlHelperBAL = null;
        private CounterOperationsSqlHelperBAL counterOperationsBAL = null;
        private PurSalesAccountAddressEntity salesAccountAddressEntity = null;
        private InvoiceOtherDetailEntity salesOtherDetailEntity = null;
        private ctlItemRecommendationsLabel itemRecommendations = null;
        private List<AccountSqlHelperEntity> lstBuyer = null;
        private List<Guid> lstOldBatchId = null;
        private ReadOnlyCollection<AccountEntity> lstSalesAccount = null;
        private GistGrid grid = null;
        private string oldProductName = string.Empty;
        private BuyerDiscountEntity buyerDiscountEntity = null;
        private decimal buyerProductDiscount = 0;
        private List<PurchaseSalesExpenceEntity> lstExpences = null;
        private GistListViewWithActionBar listViewProductSelect = null;
        private GistListViewWithActionBar listViewBuyer = null;
        private GistListViewWithActionBar listViewSalesAccount = null;
        private GistListViewWithActionBar listviewVoucherType = null;
        //Counter
        private ctlSelectCounter selectCounterControl = null;
        private GistListView listviewDoctorName = null;
        private ctlBatchSelect batchSelectControl = null;
        private BackgroundWorker backgroundWorkerProductStock = null;
        private BackgroundWorker backgroundWorkerOverDue = null;
        private BackgroundWorker backgroundWorkerBuyerDiscount = null;
        /// <summary>
        /// Stays null unless the Sales.CounterWiseSalesAllowed setting is on when the control is
        /// constructed; in that case it is created and started at once.
        /// </summary>
        private BackgroundWorker backgroundWorkerCounter = null;
        private InventoryControls.SchemeControls.ctlSchemeSelection schemeSelectionControl = null;
        private ReadOnlyCollection<SchemeMasterEntity> lstSchemes = null;
        private ctlTaxCreatePopupControl taxCreatePopupControl = null;
        private VoucherTypeEntity selectedVoucherTypeEntity = null;
        private ctlProductSelectSearch productSearchControl = null;
        private ctlSalesProductAdditionDetails salesProductAdditionDetailsControl = null;
        private ctlExpencesEntry expencesEntryControl = null;
        private ctlSalesProductHistory salesProductHistoryControl = null;

        private ctlAccountAddressDetails salesBuyerDetailsControl = null;
        private ctlInvoiceOtherDetails salesOtherDetailsControl = null;
        private ctlDiscTaxOnBill discTaxOnBillControl = null;

        private ctlCustomerSalesOrderChallans customerSalesOrdersChallanControl = null;
        
        private ctlSalesPOSPayment salesPOSControl = null;
        private ctlTaxAdvanceAdjustment taxAdvanceAdjustmentControl = null;
        private ctlSearchWithMobileNumber searchWithMobileNumberControl = null;
        private SalesManEntity defaultSalesMan = null;
        private EWaybillDetailEntity ewaybillDetailEntity = null;
        private ctlEWaybillDetail ewaybillDetailControl = null;

        public List<AdvanceAdjustmentEntity> advanceAdjustmentListEntity = null;

        /// <summary>
        /// The constructor creates these three maps empty, each keyed by Guid with a Decimal value.
        /// </summary>
        private Dictionary<Guid, Decimal> taxBreakup = null;
        private Dictionary<Guid, Decimal> tax2Breakup = null;
        private Dictionary<Guid, Decimal> tax3Breakup = null;
        private Decimal buyerBalance = 0;

        #region Counter variables

        private Guid oldAccountId = new Guid();
        /// <summary>
        /// counterId and counterName are written by BackgroundWorkerCounter_DoWork on a pool thread
        /// and read in its completion handler. Both keep their initial values, Guid.Empty and an
        /// empty string, when counter-wise sales is off or no counter is found.
        /// </summary>
        private Guid counterId = new Guid();
        private string counterName = string.Empty;
        private decimal overdueAmount = 0;

        #endregion Counter variables
        
        #region Grid Summary variables
        private Decimal totalLineItemAmount = 0;

        private Int32 schemeRowIndex = 0;
        
        private Decimal lineItemDiscountTotal = 0;
        private Decimal lineItemTaxTotal = 0;
        private Decimal lineItemTax2Total = 0;
        private Decimal lineItemTaxCessTotal = 0;
        private Decimal basicTotal = 0;
        private Decimal exciseTotal = 0;
        private Decimal exciseCess1Total = 0;
        private Decimal exciseCess2Total = 0;
        private Decimal chargePerQtyTotal = 0;
        private Decimal fixChargeTotal = 0;
        private Decimal expensesTotal = 0;
        private Decimal expensesCGSTTotal = 0;
        private Decimal expensesSGSTTotal = 0;
        private Decimal expensesIGSTTotal = 0;
        private Decimal lineItemTotal = 0;
        private Decimal salesNetTotal = 0;
        private Decimal tenderAmount = 0;
        private Decimal onTotalBillTaxPercentage = 0;
        private Decimal onTotalBillDiscPercentage = 0;

        private ctlSelectSalesMan selectSalesManControl = null;
        private ctlExpenseView expenseView = null;
        private IContainer components;
        #endregion Grid Summary variables

        #region Controls
        private NormalPanel pnlHeader;
        private HintLabel lblBalance;
        private ctlGistTextBox txtCustomer;
        private ctlGistTextBox txtInvoiceDate;
        private ctlGistTextBox txtInvoiceNumber;
        private NormalPanel pnlFooter;
        private ctlGistTextBox txtNarration;
        private BoldLabel lblSalesNetAmount;
        private NormalPanel normalPanel1;
        private HintLabel lblItemCount;
        private BoldLabel lblItemTotal;
        private ctlGistTextBox txtSalesRoundOff;
        private ctlGistTextBox txtSalesDiscount;
        private NormalPanel pnlProducts;
        private BoldLabel lblTaxTotal;
        private HintLabel lblItemTotalDiscount;
        private GroupBox groupBox1;
        private ctlGistTextBox txtSalesAccount;
        private ctlGistTextBox txtVoucherType;
        private ctlGistTextBox txtDoctorName;
        private BoldLabel lblOverDueAmount;
        private HintLabel lblTotalQty;
        private NormalPanel pnlExpencesAndPOS;
        private HintLabel lblItemTotalExcise;
        private HintLabel lblItemCessTotal;
        private NormalLabel lblCounterLabel;
        private BoldLabel lblCounterName;
        private BoldLabel lblLocalOrInterstateSales;
        private BoldLabel lblBasicTotal;       
        private HintLabel lblTax2AndCessTotal;
        private BoldLabel lblStateAndTaxNumber;
        private NormalPanel normalPanel2;
        private BoldLabel lblOtherDetails;
        private SaveButton btnSave;
        private CloseButton btnClose;
        private BoldLabel lblSalesOrder;
        private BoldLabel lblScheme;
        private BoldLabel lblBalanceOfTender;
        private BoldLabel lblAdvanceAdjustment;
        private BoldLabel lblEWaybillDetail;
        private HintLabel lblTotalCharges;
        private BoldLabel lblLastSavedBill;
        private NormalPanel pnlExpensesHeader;
        private HintLabel lblExpensesTax2Total;
        private HintLabel lblExpensesTax1Total;
        private HintLabel lblExpensesTotal;
        private BoldLabel btnExpenses;
        private NormalPanel pnlBillAmount;
        private ctlGistTextBox txtTaxRoundOff;
        private BoldLabel lblSearchMobileNumber;
        private BoldLabel lblDiscountTaxOnTotalBill;
        private ctlGistTextBox txtRefNumber;
        private BackgroundWorker backgroundWorkerSave;
        private ctlGistTextBox txtDueDate;
        #endregion Controls
        #endregion

        #region Constructor

        /// <summary>
        /// All setup after InitializeComponent is skipped when DesignMode is true. In that case
        /// none of the data-access objects, list views, workers or the grid are created.
        /// </summary>
        public ctlSales()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                CreateBALObjectInstances();

                txtCustomer.F2TypeEnum = CoreControls.CoreControls.InputControls.ctlGistTextBoxEnums.F2TypeEnum.CustomerOnly;
                lstExpences = new List<PurchaseSalesExpenceEntity>();
                expenseView = new ctlExpenseView();
                expenseView.Visible = true;
                expenseView.Dock = DockStyle.Fill;
                taxBreakup = new Dictionary<Guid, Decimal>();
                tax2Breakup = new Dictionary<Guid, decimal>();
                tax3Breakup = new Dictionary<Guid, decimal>();

                //Batch controls
                batchSelectControl = new ctlBatchSelect();
                lstOldBatchId = new List<Guid>();

                ParentVoucherTypeEnum = Enums.VoucherTypeEnum.Sales;
                SelectedVoucherTypeEnum = Enums.VoucherTypeEnum.Sales;
                //Product select form creation
                listViewProductSelect = new GistListViewWithActionBar();
                // The product list is created hidden. Unlike the buyer, sales account and voucher
                // type lists, the constructor never adds it to this control's Controls.
                listViewProductSelect.Visible = false;

                //Buyer form creation
                listViewBuyer = new GistListViewWithActionBar();
                listViewBuyer.Visible = false;

                //Sales account form creation
                listViewSalesAccount = new GistListViewWithActionBar();
                listViewSalesAccount.Visible = false;

                listviewVoucherType = new GistListViewWithActionBar();
                listviewVoucherType.Visible = false;

                //Background worker for buyer discount calculation
                
                backgroundWorkerBuyerDiscount = new BackgroundWorker();

                //Background worker for product stock
                backgroundWorkerProductStock = new BackgroundWorker();                
                backgroundWorkerProductStock.DoWork += new DoWorkEventHandler(backgroundWorkerProductStock_DoWork);
                backgroundWorkerProductStock.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                    backgroundWorkerProductStock_RunWorkerCompleted);

                // When the buyer-discount worker finishes, a buyer chosen while it ran gets its
                // own load.
                backgroundWorkerBuyerDiscount.DoWork += new DoWorkEventHandler(backgroundWorkerBuyerDiscount_DoWork);
                backgroundWorkerBuyerDiscount.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerBuyerDiscount_RunWorkerCompleted);

                // The counter worker starts straight from the constructor, so the counter lookup
                // runs without holding up the UI thread and fills the label when it finishes.
                if (Settings.SettingVariables.Sales.CounterWiseSalesAllowed)
                {
                    backgroundWorkerCounter = new BackgroundWorker();
                    backgroundWorkerCounter.DoWork += new DoWorkEventHandler(BackgroundWorkerCounter_DoWork);
                    backgroundWorkerCounter.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorkerCounter_RunWorkerCompleted);
                    backgroundWorkerCounter.RunWorkerAsync();
                }

                expencesEntryControl = new ctlExpencesEntry();
                expencesEntryControl.Visible = false;
                // These popups are children of this control itself rather than of a panel. The
                // expenses entry and batch select controls are hidden once they are added.
                // listViewBuyer is brought to the front further down, which puts it above its
                // siblings in z-order.
                this.Controls.Add(expencesEntryControl);
                this.Controls.Add(listViewBuyer);
                this.Controls.Add(listViewSalesAccount);
                this.Controls.Add(listviewVoucherType);
                this.Controls.Add(batchSelectControl);
                batchSelectControl.Visible = false;

                // The due date box starts hidden, and nothing in this constructor shows it again.
                txtDueDate.Visible = false;

                // txtCustomer uses listViewBuyer as its list. Its OnLeave handler, wired below, is
                // what starts the buyer discount load.
                txtCustomer.ListviewControl = listViewBuyer;
                txtCustomer.DoNotClearListViewItems = true;
                txtCustomer.ShowListviewActualSize = true;
                txtCustomer.ListviewOnFocus = true;
                txtCustomer.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(txtBuyer_AfterSelect);
                txtCustomer.OnLeave += new EventHandler<TextBoxOnLeaveEventArgs>(txtBuyer_OnLeave);

                txtVoucherType.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(txtVoucherType_AfterSelect);
                txtVoucherType.OnLeave += new EventHandler<TextBoxOnLeaveEventArgs>(txtVoucherType_OnLeave);

                batchSelectControl.SelectBatchEvent += new EventHandler<SaveEventArgs>(salesLineItemControl_SelectBatchEvent);
                
                txtInvoiceNumber.OnKeyPreview += new EventHandler<PreviewKeyDownEventArgs>(txtInvoiceNumber_OnKeyPreview);
                txtInvoiceNumber.OnLeave += new EventHandler<TextBoxOnLeaveEventArgs>(txtInvoiceNumber_OnLeave);
                txtInvoiceDate.OnLeave += new EventHandler<TextBoxOnLeaveEventArgs>(txtInvoiceDate_OnLeave);

                // The three round-off and discount boxes report through AfterValueChanged. The tax
                // round-off handler recalculates the net amount only when the value really
                // changed.
                txtSalesDiscount.AfterValueChanged += new EventHandler<TextValueAfterValidateEventArgs>(txtSalesDiscount_AfterValueChanged);
                txtSalesRoundOff.AfterValueChanged += new EventHandler<TextValueAfterValidateEventArgs>(txtSalesRoundOff_AfterValueChanged);
                txtTaxRoundOff.AfterValueChanged += new EventHandler<TextValueAfterValidateEventArgs>(TxtTaxRoundOff_AfterValueChanged);
                txtDoctorName.OnKeyPreview += new EventHandler<PreviewKeyDownEventArgs>(txtDoctorName_OnKeyPreview);
                expencesEntryControl.AfterUpdateClick += new EventHandler<ExpencesAfterUpdateEventArgs>(expencesEntryControl_AfterUpdateClick);
                BindVoucherType();
                // The date is filled from GlobalVariables.CurrentDate in the business date format
                // setting, not from DateTime.Now. CheckWeeklyOff, by contrast, compares the chosen
                // date against DateTime.Now.
                txtInvoiceDate.Text = GlobalVariables.CurrentDate.ToString(SettingVariables.Business.DateFormat);
                // A loading placeholder goes into the buyer list before the base control's
                // asynchronous load is started.
                listViewBuyer.AddLoadingItem();
                listViewBuyer.BringToFront();
                base.LoadAsync(null);
                salesFormulaEnum = (Enums.SalesFormulaTypeEnum)Settings.SettingVariables.Sales.FormulaType;
                listViewProductSelect.Visible = false;
                lblBalance.Visible = false;
                lblOverDueAmount.Visible = false;

                pnlExpencesAndPOS.Controls.Add(expenseView);

                // The date box is disabled when SkipDateInput is set, which leaves the current
                // date filled in above. The invoice number box is disabled for users with the
                // CantChangeSalesInvoiceNumber permission.
                txtInvoiceDate.Enabled = !Settings.SettingVariables.Sales.SkipDateInput;

                txtInvoiceNumber.Enabled = !GlobalVariables.UserActionPermissions.CantChangeSalesInvoiceNumber;
                // The grid is created last, so the grid field is still null for every step above
                // this call.
                CreateGridObject();
            }
        }
        #endregion Constructor

        #region Methods

        /// <summary>
        /// Recalculates the net amount only when the validated value differs from the old one.
        /// Leaving the box unchanged does not trigger a recalculation.
        /// </summary>
        private void TxtTaxRoundOff_AfterValueChanged(object sender, TextValueAfterValidateEventArgs e)
        {
            if (e.IsValueChanged)
            {
                CalculateSalesNetAmount();
            }
        }

        /// <summary>
        /// Moves focus once a barcode search ends. Focus goes to the POS payment's cash account
        /// when that control exists and is visible, and to the sales round-off box otherwise. The
        /// constructor never creates salesPOSControl, so the null check covers screens where it was
        /// never set.
        /// </summary>
        public void BarcodeSeachEnd()
        {
            if (salesPOSControl != null && salesPOSControl.Visible)
            {
                salesPOSControl.txtCashAccount.SetFocus();
            }
            else
            {
                txtSalesRoundOff.SetFocus();
            }
        }

        /// <summary>
        /// Runs the weekly-off and future-date checks every time the date box loses focus.
        /// </summary>
        private void txtInvoiceDate_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            CheckWeeklyOff();
        }

        /// <summary>
        /// Does nothing when the date box holds no valid date. The two checks are independent, so a
        /// future date that also falls on an off day shows both messages.
        /// </summary>
        private void CheckWeeklyOff()
        {
            if (txtInvoiceDate.TextBoxDate.HasValue)
            {
                // DayOfWeek.ToString() gives the English day name, for example Sunday. Both
                // configured off days are compared with it, ignoring case, so a setting of
                // "sunday" matches an invoice dated on a Sunday.
                if (string.Compare(SettingVariables.Sales.WeeklyOffDay1,
                    txtInvoiceDate.TextBoxDate.Value.DayOfWeek.ToString(),
                    StringComparison.OrdinalIgnoreCase) == 0
                    || string.Compare(SettingVariables.Sales.WeeklyOffDay2,
                    txtInvoiceDate.TextBoxDate.Value.DayOfWeek.ToString(),
                    StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // The message names both configured off days joined by a space, for example
                    // "Sunday Saturday", whichever of the two matched.
                    ShowMessage(txtInvoiceDate, GistResource.WeeklyOffBillingTitle,
                        string.Format(GistResource.WeeklyOffBillingMessage,
                        SettingVariables.Sales.WeeklyOffDay1 + " " + SettingVariables.Sales.WeeklyOffDay2),
                        MessageBoxIcon.Information);
                }

                // The comparison with DateTime.Now includes the time of day. If the box yields a
                // midnight time, today's date does not count as future, but tomorrow's date does.
                if (txtInvoiceDate.TextBoxDate.Value > DateTime.Now)
                {
                    ShowMessage(GistResource.FutureDate);
                }
            }
        }

        /// <summary>
        /// Runs after DoWork has filled counterName. The label is set here rather than in DoWork
        /// because DoWork runs on a pool thread, while this handler runs on the UI thread that
        /// started the worker.
        /// </summary>
        private void BackgroundWorkerCounter_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetCounterName(counterName);
        }

        /// <summary>
        /// Looks up the counter registered under this machine's host name. When none matches, it
        /// falls back to the first counter in the list; when the list is null or empty, counterId
        /// and counterName stay unchanged. It also replaces counterOperationsBAL with a new
        /// instance built from the current user, business and year ids.
        /// </summary>
        private void BackgroundWorkerCounter_DoWork(object sender, DoWorkEventArgs e)
        {
            string machineName = System.Net.Dns.GetHostName();
            counterOperationsBAL = new CounterOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            RenneLia.Master.InventoryMasterEntities.CounterEntity counterEntity = counterOperationsBAL.GetByMachineName(machineName);
            if (counterEntity == null)
            {
                var  counterList = counterOperationsBAL.List();
                if (counterList != null && counterList.Count > 0)
                {
                    counterId = counterList[0].CounterId;
                    counterName = counterList[0].CounterName;
                }
            }
            else
            {
                counterId = counterEntity.CounterId;
                counterName = counterEntity.CounterName;
            }
        }

        /// <summary>
        /// Turns the loaded invoice into a starting point for a new one. It clears the Id and the
        /// invoice number and sets every grid row's RowId to Guid.Empty, leaving all other row
        /// values as they are. The grid must already exist, which the constructor ensures outside
        /// design mode.
        /// </summary>
        public void Cloning()
        {
            this.Id = null;
            txtInvoiceNumber.Text = string.Empty;
            foreach (GridRow gridRow in grid.Rows)
            {
                gridRow.RowId = Guid.Empty;
            }
        }

        private void SetCounterName(string counterName)
        {
            // For example, a counter named Front gives "Front [click to change]", and an empty
            // name gives " [click to change]" on its own.
            lblCounterName.Text = string.Format("{0} [click to change]", counterName);
        }

        /// <summary>
        /// On leaving the voucher type box, the selected voucher type entity is set first and the
        /// grid's next control is set after it.
        /// </summary>
        private void txtVoucherType_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            SetVoucherTypeEntity();
            SetGridNextControl();
        }

        /// <summary>
        /// SelectedId is turned into a Guid through ToString and Guid.Parse, so a non-empty value
        /// that is not a Guid string throws FormatException. Guid.Empty is passed as the product
        /// id. While the worker is busy no load starts here, and the completion handler picks up
        /// the change instead. The weekly-off check runs whether or not a buyer is selected.
        /// </summary>
        private void txtBuyer_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            if (txtCustomer.SelectedId != null && 
                !string.IsNullOrEmpty(txtCustomer.SelectedId.ToString()) && 
                !backgroundWorkerBuyerDiscount.IsBusy)
            {
                RunBuyerDiscountBackGroundWorker(Guid.Parse(txtCustomer.SelectedId.ToString()), Guid.Empty);
            }
            CheckWeeklyOff();
        }

        /// <summary>
        /// RunWorkerAsync accepts one argument, so both ids travel in a single string: the buyer
        /// id, then '$', then the product id. Guid strings contain no '$', so splitting the string
        /// gives exactly two parts.
        /// </summary>
        private void RunBuyerDiscountBackGroundWorker(Guid buyerId, Guid productId)
        {
            string buyerProductIds = buyerId.ToString() + "$" + productId.ToString();
            // If a discount load is already running, this request is dropped rather than queued;
            // the completion handler then loads the buyer selected by that time.
            if (!backgroundWorkerBuyerDiscount.IsBusy)
            {
                // Recorded only when a load actually starts. The completion handler compares the
                // current buyer with this id to find out whether the loaded discount is out of
                // date.
                discountBuyerId = buyerId;
                backgroundWorkerBuyerDiscount.RunWorkerAsync(buyerProductIds);
            }
        }

        /// <summary>
        /// Written on the UI thread just before the worker starts and read in RunWorkerCompleted;
        /// DoWork never touches it.
        /// </summary>
        private Guid discountBuyerId;

        private void backgroundWorkerBuyerDiscount_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The buyer was changed while the earlier buyer's discount was loading, so that
            // discount is dropped and the current buyer's is loaded.
            if (txtCustomer.SelectedId != null && !string.IsNullOrEmpty(txtCustomer.SelectedId.ToString()) &&
                Guid.Parse(txtCustomer.SelectedId.ToString()) != discountBuyerId)
            {
                // Clears the discount kept for the earlier buyer before the current buyer's load
                // starts, so it is not used for the new buyer while the reload runs.
                buyerDiscountEntity = null;
                RunBuyerDiscountBackGroundWorker(Guid.Parse(txtCustomer.SelectedId.ToString()), Guid.Empty);
            }
        }

        /// <summary>
        /// Unpacks the string built by RunBuyerDiscountBackGroundWorker. Index 0 holds the buyer id
        /// and index 1 the product id, and both are parsed back into Guids.
        /// </summary>
        private void backgroundWorkerBuyerDiscount_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument != null)
            {
                string[] buyerProductIdsList = e.Argument.ToString().Split('$');
                if (buyerProductIdsList.Length > 0)
                {
                    // This runs on the worker thread, so LoadBuyerDiscount must not touch controls
                    // directly.
                    LoadBuyerDiscount(Guid.Parse(buyerProductIdsList[0]), Guid.Parse(buyerProductIdsList[1]));
                }
            }            
        }

        /// <summary>
        /// Creates the product grid at run time and docks it to fill pnlProducts. It sends the
        /// grid's key preview, focus, select, value-change, row-delete, list-show and text-change
        /// events to this control's handlers, then sets the grid's next control.
        /// </summary>
        private void CreateGridObject()
        {
            grid = new GistGrid();
            pnlProducts.Controls.Add(grid);
            grid.Dock = DockStyle.Fill;
            // Gives the grid its place in the tab order alongside the controls built by the
            // designer.
            grid.TabIndex = 12;
            grid.GridOnKeyPreview += new EventHandler<GridOnKeyPreviewEventArgs>(grid_GridOnKeyPreview);
            grid.TextBoxOnFocus += new EventHandler<TextBoxOnFocusEventArgs>(Grid_TextBoxOnFocus);
            grid.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(grid_AfterSelect);
            grid.AfterValueChanged += new EventHandler<TextValueAfterValidateEventArgs>(grid_AfterValueChanged);
            grid.AfterRowDelete += new EventHandler<GridAfterDeleteRowEventArgs>(grid_AfterRowDelete);
            grid.ListAfterShow += new EventHandler<ListAfterShowEventArgs>(grid_ListAfterShow);
            grid.TextBoxValueChanged += new EventHandler<TextValueChangedEventArgs>(grid_TextBoxValueChanged);
            SetGridNextControl();
        }

        /// <summary>
        /// When the product cell gains focus, its current text is kept in oldProductName. Focus on
        /// any other column leaves the stored name untouched.
        /// </summary>
        private void Grid_TextBoxOnFocus(object sender, TextBoxOnFocusEventArgs e)
        {
            if (e.TextBox.ColumnName == ProductNameGridColumn)
            {
                oldProductName = e.TextBox.Text;
            }
        }
        #endregion Methods

    }
}
