/*
 * Drives a sales return voucher screen: a header with return date, voucher type, number, customer
 * and return account, a grid of returned product lines, and a footer with bill discount, round
 * off, return reason and original invoice details. The constructor builds the grid and pop-up
 * lists and wires their events, Load positions the lists, and the first Enter builds the grid
 * columns. Picking a product in the grid either opens the batch popup or applies a default batch.
 * Either way the row is priced by CalculateItemAmount, and CalculateNetAmount then refreshes the
 * labels and the total fields that Save reads. Save validates, gathers line items and the tax
 * breakup through GetGridLineItems and sends one entity to the business layer. LoadSalesReturn
 * fills the same controls back from a stored voucher.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.Common.Resources;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.CommonEntities;
using RenneLia.BAL.SystemBAL;
using RenneLia.BusinessEntities;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.CoreControls.UserControls;
using RenneLia.CommonUserControls;
using RenneLia.Common.DeleteOperations;
using System.Globalization;
using RenneLia.DAL.SqlHelperDAL.Entities;
using System.ComponentModel;
using RenneLia.BAL.SqlHelper;
using RenneLia;
using RenneLia.CoreControls.BindItems;
using RenneLia.Enums;
using InventoryControls.TaxControls;

namespace InventoryControls.SalesReturnControls
{
    public partial class ctlSalesReturn : InventoryControlBase
    {
        /// <summary>
        /// Batch ids of the lines of a voucher opened by LoadSalesReturn; ClearInput empties it
        /// again.
        /// </summary>
        List<Guid> lstOldBatchId;
        /// <summary>
        /// Sum of the Amount cells of the counted rows, after line discount and tax;
        /// CalculateNetAmount writes it and Save stores it as LineItemTotal.
        /// </summary>
        decimal lineItemTotal = 0;
        /// <summary>
        /// Line total minus bill discount plus round off, as last computed by CalculateNetAmount;
        /// Save does not recompute it, so it must be current before saving.
        /// </summary>
        decimal salesReturnNetTotal;
        /// <summary>
        /// Lets the Enter handler build the grid columns only on the first entry, so later entries
        /// do not wipe rows the user has typed.
        /// </summary>
        private bool firstTimeLoaded = true;

        /// <summary>
        /// These header names also key each row's Cells dictionary, so renaming one changes both
        /// the visible header and every lookup that uses it.
        /// </summary>
        private const string ProductNameGridColumn = "Product";
        private const string ExpDateGridColumn = "Exp Date";
        private const string ColorGridColumn = "Color";
        private const string SizeGridColumn = "Size";
        private const string BulkQuantityGridColumn = "Bulk Quantity";
        private const string QuantityGridColumn = "Quantity";
        private const string DealGridColumn = "+ Free";
        private const string UnitGridColumn = "Unit";
        private const string BulkRateGridColumn = "Bulk Rate";
        private const string RateGridColumn = "Rate";
        private const string MRPGridColumn = "MRP";
        private const string DiscountGridColumn = "Discount%";
        private const string TaxGridColumn = "Tax%";
        private const string AmountGridColumn = "Amount";

        /// <summary>
        /// Customer list filled on the background load and reused by the address popup; it is null
        /// until that load finishes.
        /// </summary>
        List<AccountSqlHelperEntity> lstBuyer;
        /// <summary>
        /// Loaded only when the setting that enables sales return account selection is on;
        /// otherwise it stays null.
        /// </summary>
        ReadOnlyCollection<AccountEntity> lstSalesReturnAccount;

        /// <summary>
        /// Entry grid created in code rather than by the designer and docked into pnlProducts by
        /// the constructor.
        /// </summary>
        GistGrid grid;

        /// <summary>
        /// Customer address lines copied from the mailing address when a customer is picked.
        /// </summary>
        string buyerAddress1 = string.Empty;
        string buyerAddress2 = string.Empty;

        /// <summary>
        /// Pop-up lists shared with the text boxes that show them; each is added to this control's
        /// Controls so it can float over the panels.
        /// </summary>
        GistListViewWithActionBar listViewProductSelect;
        GistListViewWithActionBar listViewBuyer;
        GistListViewWithActionBar listViewSalesReturnAccount;
        GistListViewWithActionBar listviewVoucherType;
        GistListViewWithActionBar listviewReturnType;
        /// <summary>
        /// Address popup created on first use by ShowAddressPopup and reused afterwards, so its
        /// save handler is attached only once.
        /// </summary>
        ctlAccountAddressDetails salesBuyerDetailsControl;
        /// <summary>
        /// Per-voucher copy of the customer's address that is saved with the return; it is rebuilt
        /// on a change of customer, replaced by the address popup, and loaded from the stored
        /// voucher.
        /// </summary>
        PurSalesAccountAddressEntity salesAccountAddressEntity;
        /// <summary>
        /// Customer whose address is held in salesAccountAddressEntity; compared on each customer
        /// pick to decide whether that address must be rebuilt.
        /// </summary>
        Guid oldBuyerId = Guid.Empty;
        /// <summary>
        /// Whether the customer's state differs from the business state; it chooses between the
        /// CGST/SGST split and a single tax total on screen, and between IGST and CGST/SGST
        /// accounts when saving.
        /// </summary>
        bool isInterstate = false;
        /// <summary>
        /// Written by the background balance lookup and read by its completion handler on the UI
        /// thread.
        /// </summary>
        decimal buyerBalance;
        ReadOnlyCollection<ProductEntity> lstProduct;
        /// <summary>
        /// Last product text that triggered a search, so typing that brings back the same text does
        /// not query the product list again.
        /// </summary>
        string oldProductName = string.Empty;
        /// <summary>
        /// Popup for choosing batch, godown, color or size; it reports back through
        /// SelectBatchEvent.
        /// </summary>
        ctlBatchSelect batchSelectControl;
        /// <summary>
        /// Reads a batch's stock off the UI thread; ShowBatchStock starts it and its completion
        /// handler writes the stock hint.
        /// </summary>
        BackgroundWorker backgroundWorkerProductStock;
        /// <summary>
        /// Created the first time the user agrees to create a missing tax account, then reused.
        /// </summary>
        ctlTaxCreatePopupControl taxCreatePopupControl;

        /// <summary>
        /// Business-layer helpers bound to the current user, business and year;
        /// ResetObjectInstances recreates them.
        /// </summary>
        AccountOperationsBAL accountOperationsBAL;
        ProductOperationsBAL productOperationsBAL;
        ProductSqlHelperBAL productSqlHelperBAL;
        /// <summary>
        /// Tax account id mapped to the total tax posted to it; GetGridLineItems rebuilds it on
        /// every save and the saved entity carries the same dictionary.
        /// </summary>
        Dictionary<Guid, decimal> taxBreakup;
        /// <summary>
        /// Line discount and line tax totals; CalculateNetAmount recomputes them from the row tags
        /// and Save stores them.
        /// </summary>
        decimal lineItemDiscountTotal = 0;
        decimal lineItemTaxTotal = 0;

        /// <summary>
        /// Raised by the Close button with DialogResult.Cancel and the current voucher id.
        /// </summary>
        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;
        /// <summary>
        /// Raised after a successful save with the new or updated voucher id.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveAccountEvent;
        /// <summary>
        /// Voucher type chosen for this voucher; it drives number generation, tax account lookups
        /// and the saved VoucherTypeId.
        /// </summary>
        public VoucherTypeEnum SelectedVoucherTypeEnum { get; set; }
        /// <summary>
        /// Parent type whose sub-types BindVoucherType lists; the constructor sets it before that
        /// call.
        /// </summary>
        public VoucherTypeEnum ParentVoucherTypeEnum { get; set; }

        /// <summary>
        /// Skips all runtime setup in design mode, because the setup calls business layers and
        /// reads global settings.
        /// </summary>
        public ctlSalesReturn()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                ResetObjectInstances();
                taxBreakup = new Dictionary<Guid, decimal>();
                batchSelectControl = new ctlBatchSelect();
                lstOldBatchId = new List<Guid>();
                // Both types must be set before BindVoucherType runs, since it filters on
                // ParentVoucherTypeEnum and may replace SelectedVoucherTypeEnum with the first
                // listed type.
                ParentVoucherTypeEnum = Enums.VoucherTypeEnum.SalesReturn;
                SelectedVoucherTypeEnum = Enums.VoucherTypeEnum.SalesReturn;
                grid = new GistGrid();
                // Tabbing past the grid's last cell lands on the bill discount box.
                grid.NextControl = txtDiscount;
                pnlProducts.Controls.Add(grid);
                grid.Dock = DockStyle.Fill;
                grid.TabIndex = 12;

                listViewProductSelect = new GistListViewWithActionBar();
                listViewBuyer = new GistListViewWithActionBar();
                // The account list starts hidden and is bound only when return account selection
                // is enabled.
                listViewSalesReturnAccount = new GistListViewWithActionBar { Visible = false };
                listviewVoucherType = new GistListViewWithActionBar();
                // Return reason list: a fixed 300 by 300 size with no header; Load positions it
                // and fills it from the enum.
                listviewReturnType = new GistListViewWithActionBar { Visible = false, Height = 300, Width = 300, HeaderStyle = ColumnHeaderStyle.None };

                //instance for async calls
                backgroundWorkerProductStock = new BackgroundWorker();
                // The stock lookup runs in DoWork, and its completed handler updates the grid hint
                // on the UI thread.
                backgroundWorkerProductStock.DoWork += backgroundWorkerProductStock_DoWork;
                backgroundWorkerProductStock.RunWorkerCompleted += backgroundWorkerProductStock_RunWorkerCompleted;

                // The product list is not added here; Load adds it when it sizes and positions it.
                Controls.Add(listViewBuyer);
                Controls.Add(listViewSalesReturnAccount);
                Controls.Add(listviewVoucherType);
                Controls.Add(batchSelectControl);
                Controls.Add(listviewReturnType);

                batchSelectControl.Visible = false;

                //Event assignments
                txtBuyer.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(txtBuyer_AfterSelect);
                txtVoucherType.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(txtVoucherType_AfterSelect);
                txtInvoiceNumber.OnLeave += txtInvoiceNumber_OnLeave;

                // Grid events drive the pricing flow: selecting a product applies a batch, and
                // editing a priced cell recalculates the row and the totals.
                grid.AfterSelect += new EventHandler<ListAfterSelectEventArgs>(grid_AfterSelect);
                grid.AfterValueChanged += new EventHandler<TextValueAfterValidateEventArgs>(grid_AfterValueChanged);
                grid.AfterRowDelete += grid_AfterRowDelete;
                grid.GridOnKeyPreview += grid_GridOnKeyPreview;
                grid.ListAfterShow += grid_ListAfterShow;
                grid.TextBoxValueChanged += new EventHandler<TextValueChangedEventArgs>(grid_TextBoxValueChanged);
                batchSelectControl.SelectBatchEvent += new EventHandler<SaveEventArgs>(SalesReturnLineItemControl_SelectBatchEvent);
                txtDiscount.AfterValueChanged += new EventHandler<TextValueAfterValidateEventArgs>(txtDiscount_AfterValueChanged);
                txtRoundOff.AfterValueChanged += new EventHandler<TextValueAfterValidateEventArgs>(txtRoundOff_AfterValueChanged);

                // Runs after the grid and lists exist, so a single voucher type can be shown fixed
                // and disabled at once.
                BindVoucherType();
                txtInvoiceDate.Text = GlobalVariables.CurrentDate.ToString(SettingVariables.Business.DateFormat);
                // Leaving the original invoice box looks up that sale to fill in its date.
                txtOriginalInvoiceNo.OnLeave += TxtOriginalInvoiceNo_OnLeave;
                //Thread Call to load debtors
                listViewBuyer.AddLoadingItem();
                // Shows a loading item in the customer list, then starts the background load; the
                // buyer list is fetched in DoLoadAsyncRecords and bound in
                // LoadAsyncRecords_Completed.
                LoadAsync(null);
                txtBuyer.ListviewControl = listViewBuyer;
                txtBuyer.DoNotClearListViewItems = true;
                txtBuyer.ShowListviewActualSize = true;
                txtBuyer.ListviewOnFocus = true;
                txtBuyer.F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.ObjLedger;
                listViewProductSelect.Visible = false;
                lblBalance.Visible = false;
                // Default reason id 1 goes with the LaterReturn text; ClearInput sets the same
                // pair, so the two places must stay in step.
                txtReturnType.SelectedId = 1;
                txtReturnType.ListviewControl = listviewReturnType;
                txtReturnType.ListviewOnFocus = true;
                txtReturnType.DoNotClearListViewItems = true;
                txtReturnType.ShowListviewActualSize = true;
                txtReturnType.Text = ReturnTypeEnum.LaterReturn.ToString();

                // When the date step is skipped, the date keeps today's value and SetDefaultFocus
                // starts further along.
                txtInvoiceDate.Enabled = !SettingVariables.SalesReturn.SkipDateInput;
            }
        }

        /// <summary>
        /// Fills the original invoice date from the customer's sale with the typed invoice number.
        /// It does so only when a customer and a number are both present and the date box is still
        /// empty. A date already typed is kept, and a missing sale shows a not-found message.
        /// </summary>
        private void TxtOriginalInvoiceNo_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            if (txtBuyer.SelectedId != null && !string.IsNullOrEmpty(txtBuyer.SelectedId.ToString())
                && !string.IsNullOrEmpty(txtOriginalInvoiceNo.Text))
            {
                SalesOperationsBAL salesBAL = new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                SaleEntity saleEntity = salesBAL.GetSaleByBuyerInvoiceNumber(Guid.Parse(txtBuyer.SelectedId.ToString()), txtOriginalInvoiceNo.Text);
                if (saleEntity != null && string.IsNullOrEmpty(txtOriginalInvoiceDate.Text))
                {
                    txtOriginalInvoiceDate.Text = saleEntity.InvoiceDate.ToString(SettingVariables.Business.DateFormat);
                    HideMessage();
                }
                else if (saleEntity == null)
                    ShowMessage(string.Format("Not found invoice {0} for {1}", txtOriginalInvoiceNo.Text, txtBuyer.Text));
            }
        }

        /// <summary>
        /// Puts the cursor on the first field the user must fill: the return date, or else the
        /// voucher type when it can be changed, or else the return number.
        /// </summary>
        private void SetDefaultFocus()
        {
            if (!SettingVariables.SalesReturn.SkipDateInput)
                txtInvoiceDate.SetFocus();
            else
            {
                if (txtVoucherType.Visible && txtVoucherType.Enabled)
                {
                    txtVoucherType.SetFocus();
                    listviewVoucherType.Visible = false;
                }
                else
                    txtInvoiceNumber.SetFocus();
            }
        }

        /// <summary>
        /// Turns the loaded voucher into a new one: the voucher id, the number and every row id are
        /// cleared. The next Save then sends Guid.Empty ids, and the same lines are stored as a new
        /// return.
        /// </summary>
        public void Cloning()
        {
            Id = null;
            txtInvoiceNumber.Text = string.Empty;
            foreach (GridRow gridRow in grid.Rows)
            {
                gridRow.RowId = Guid.Empty;
            }
        }

        /// <summary>
        /// The label also acts as the link that opens the address popup, hence the click hint in
        /// its text.
        /// </summary>
        private void SetLocalIntrastateSales()
        {
            if (isInterstate)
                lblLocalOrInterstateSales.Text = "INTER STATE SALES RETURN (Click to Change)";
            else
                lblLocalOrInterstateSales.Text = "WITHIN STATE SALES RETURN (Click to Change)";
        }

        /// <summary>
        /// A blank number is replaced by the next number for the selected voucher type; the
        /// returned suffix is not used here.
        /// </summary>
        private void txtInvoiceNumber_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            if (string.IsNullOrEmpty(txtInvoiceNumber.Text))
            {
                SalesReturnOperationsBAL saleReturnOperationsBAL = new SalesReturnOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                long suffix;
                txtInvoiceNumber.Text = saleReturnOperationsBAL.GetMaxVoucherNumber((short)SelectedVoucherTypeEnum, out suffix);
            }
            // Runs for typed and generated numbers alike, so a clash is shown as soon as the field
            // is left.
            IsDuplicateInvoiceNumber();
        }

        /// <summary>
        /// Rebuilds the business-layer helpers from the current GlobalVariables user, business and
        /// year ids; ClearInput calls it so each new voucher uses fresh instances.
        /// </summary>
        private void ResetObjectInstances()
        {
            accountOperationsBAL = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            productOperationsBAL = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            productSqlHelperBAL = new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);
        }

        /// <summary>
        /// Public way to reload the customer list, for example after accounts change elsewhere.
        /// </summary>
        public void LoadDebtors()
        {
            LoadAsync(null);
        }

        /// <summary>
        /// A negative result leaves the hint's existing text but still makes it visible; a result
        /// of zero or more is shown as "Stock:" in the business amount format.
        /// </summary>
        void backgroundWorkerProductStock_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ProductBalanceParams param = (ProductBalanceParams)e.Result;
            if (param.Result >= 0)
            {
                param.Control.Text = string.Format(CultureInfo.InvariantCulture, "  Stock: {0}",
                    param.Result.ToString(SettingVariables.Business.AmountFormat));
            }
            param.Control.Visible = true;
        }

        /// <summary>
        /// Runs on the worker thread, so it only queries and stores the result; all control changes
        /// wait for the completed handler.
        /// </summary>
        void backgroundWorkerProductStock_DoWork(object sender, DoWorkEventArgs e)
        {
            ProductBalanceParams param = (ProductBalanceParams)e.Argument;
            Guid productId = param.Id;
            // The stock comes from the id passed in, which ShowBatchStock fills with a batch id.
            decimal stockInBalance = productSqlHelperBAL.GetBatchCurrentStockInBulk(productId);
            param.Result = stockInBalance;
            e.Result = param;
        }

        /// <summary>
        /// Opens the product search from the product cell's text; any other column is ignored.
        /// </summary>
        void grid_TextBoxValueChanged(object sender, TextValueChangedEventArgs e)
        {
            if (e.ColumnName == ProductNameGridColumn && string.IsNullOrEmpty(e.TextBoxControl.Text) == true)
                oldProductName = string.Empty;

            if (e.ColumnName == ProductNameGridColumn)
            {
                // The search fires when the text length equals the configured minimum, or when
                // text of at least two characters ends in "%". With a minimum of 2, typing "ab"
                // searches and "abc" does not, while "abc%" does.
                if (e.TextBoxControl.Text.Length == GlobalVariables.OpenSearchListMinlength || (e.TextBoxControl.Text.Length > 1 && e.TextBoxControl.Text.EndsWith("%")))
                {
                    // Skips the query when the text equals the last searched text.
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
        /// Queries products with stock by their starting text, rebinds the shared product list and
        /// brings it to the front.
        /// </summary>
        private void ProductList(string productNameStart)
        {
            ProductSqlHelperBAL productSqlHelperBAL = new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);
            List<ProductSqlHelperEntity> lstProductList = productSqlHelperBAL.GetProductWithStockForSales(productNameStart, SettingVariables.Product.SearchByProductCode);
            BindListItems.BindProductForSalesList(listViewProductSelect, lstProductList, false, true, true);
            listViewProductSelect.BringToFront();
            listViewProductSelect.Visible = true;
            listViewProductSelect.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        }

        /// <summary>
        /// When the list reopens on a product cell that already has text, it is reloaded from that
        /// text's first character and the current item is then found by its text.
        /// </summary>
        void grid_ListAfterShow(object sender, ListAfterShowEventArgs e)
        {
            if (e.TextBox.ColumnName == ProductNameGridColumn && e.TextBox != null && string.IsNullOrEmpty(e.TextBox.Text) == false)
            {
                ProductList(e.TextBox.Text.Substring(0, 1));
                e.TextBox.FindListItemByText();
            }
        }

        /// <summary>
        /// On Enter or Tab, the free-quantity cell jumps straight to the rate cell of its row. The
        /// tax cell checks that a tax account exists for the typed rate when GST accounts are not
        /// kept separate.
        /// </summary>
        void grid_GridOnKeyPreview(object sender, GridOnKeyPreviewEventArgs e)
        {
            ctlGistTextBox grdTxtBoxCntl = e.Sender as ctlGistTextBox;
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                if (grdTxtBoxCntl != null &&  grdTxtBoxCntl.ColumnName == DealGridColumn)
                {
                    ctlGistTextBox rateCell = (ctlGistTextBox)grid.Rows[grdTxtBoxCntl.RowIndex].Cells[RateGridColumn].CellObject;
                    if (rateCell != null)
                    {
                        rateCell.SetFocus();
                    }
                }
                else
                    if (grdTxtBoxCntl.ColumnName == TaxGridColumn)
                    {
                        // With separate GST accounts, tax is posted to the configured CGST, SGST
                        // or IGST accounts at save time, so no per-rate account is needed.
                        if (!SettingVariables.Business.BusinessTax.SeperateGSTAccounts)
                        {
                            Decimal taxTxt = grdTxtBoxCntl.TextBoxDecimal;
                            Guid returnTax = accountOperationsBAL.IsSalesTaxAccountExist(taxTxt, SelectedVoucherTypeEnum);
                            // An empty id means no tax account exists for this rate. The parent
                            // window's Yes/No close event is hooked before the prompt so the
                            // answer reaches taxCreate_MessageYesNoClosedCompleted.
                            if (returnTax == Guid.Empty)
                            {
                                ((BaseWindow)ParentForm).MessageYesNoClosedCompleted += taxCreate_MessageYesNoClosedCompleted;
                                ShowConfirmationMessage(grdTxtBoxCntl, GistResource.TaxTypeUndefinedTitle,
                                    string.Format(GistResource.TaxNotCreatedMsg, taxTxt));
                                return;
                            }
                            else
                            {
                                // The account id kept on the tax cell is what GetGridLineItems
                                // later saves as TaxAccountId and adds into taxBreakup.
                                grdTxtBoxCntl.SelectedId = returnTax;
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// Handles the answer to the create-tax prompt and unhooks itself first, so each prompt is
        /// answered once. The sender is taken as the tax cell; if it is not a text box, nothing
        /// further happens.
        /// </summary>
        void taxCreate_MessageYesNoClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            ((BaseWindow)ParentForm).MessageYesNoClosedCompleted -= taxCreate_MessageYesNoClosedCompleted;
            // A Yes answer opens the tax creation popup for this rate when the voucher type has a
            // tax type with duty classes. Otherwise an undefined-tax error is shown on the cell.
            ctlGistTextBox txtTax = sender as ctlGistTextBox;
            if (e.Result == DialogResult.OK || e.Result == DialogResult.Yes)
            {
                if (txtTax != null)
                {
                    SystemOperationsBAL systemOperationsBAL = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                    VoucherTypeEntity voucherType = systemOperationsBAL.GetVoucherType((short)SelectedVoucherTypeEnum);
                    if (voucherType != null)
                    {
                        if (voucherType.TaxTypeId.HasValue)
                        {
                            ReadOnlyCollection<DutyTaxClassEntity> taxClass = systemOperationsBAL.GetDutyTaxClassesForSales(voucherType.TaxTypeId.Value);
                            if (taxClass != null && taxClass.Count > 0)
                            {
                                // The duty class with the lowest ClassId is used for the new tax
                                // account.
                                DutyTaxClassEntity dutyTaxClassEntity = taxClass.OrderBy(o => o.ClassId).FirstOrDefault();
                                //Tax Create
                                if (taxCreatePopupControl == null)
                                {
                                    // Created once and added to Controls; later prompts reuse it.
                                    taxCreatePopupControl = new ctlTaxCreatePopupControl();
                                    Controls.Add(taxCreatePopupControl);
                                }
                                // Subscribed on every opening and unsubscribed in the save
                                // handler, so at most one subscription is live at a time.
                                taxCreatePopupControl.SaveAccountEvent += taxCreatePopupControl_SaveAccountEvent;
                                taxCreatePopupControl.BindTaxDetails(SelectedVoucherTypeEnum, dutyTaxClassEntity.ClassId, txtTax.TextBoxDecimal, txtTax);
                                ((BaseWindow)ParentForm).ShowPopup(taxCreatePopupControl, txtTax);
                                taxCreatePopupControl.Focus();
                                return;
                            }
                            else
                            {
                                txtTax.SetFocus();
                                ShowMessage(txtTax, GistResource.TaxTypeUndefinedTitle,
                                                GistResource.TaxTypeUndefinedMsg, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                    txtTax.SetFocus();
                    ShowMessage(txtTax, GistResource.TaxTypeUndefinedTitle,
                                    GistResource.TaxTypeUndefinedMsg, MessageBoxIcon.Error);
                    return;
                }
            }
            //If no tax create then Set text empty
            if (txtTax != null)
            {
                // Declining, or any answer that reaches here, clears the tax rate and reprices the
                // row, so no untaxed amount keeps an old tax.
                txtTax.Text = string.Empty;
                txtTax.SetFocus();
                CalculateItemAmount(txtTax.RowIndex);
            }
        }

        /// <summary>
        /// Drops the subscription added when the popup opened, closes the popup and puts focus back
        /// on the sender.
        /// </summary>
        void taxCreatePopupControl_SaveAccountEvent(object sender, SaveEventArgs e)
        {
            if (taxCreatePopupControl != null)
            {
                taxCreatePopupControl.SaveAccountEvent -= taxCreatePopupControl_SaveAccountEvent;
            }
            ((BaseWindow)ParentForm).HidePopup();
            ((ctlGistTextBox)sender).SetFocus();
        }

        /// <summary>
        /// Round off and bill discount only change the net total, so no row is repriced.
        /// </summary>
        void txtRoundOff_AfterValueChanged(object sender, TextValueAfterValidateEventArgs e)
        {
            if (e.IsValueChanged)
            {
                CalculateNetAmount();
            }
        }

        void txtDiscount_AfterValueChanged(object sender, TextValueAfterValidateEventArgs e)
        {
            if (e.IsValueChanged)
            {
                CalculateNetAmount();
            }
        }

        /// <summary>
        /// Takes the voucher type id from the picked list item. When return account selection is
        /// off, focus moves on to the product panel.
        /// </summary>
        void txtVoucherType_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            if (txtVoucherType.SelectedId != null)
            {
                // The id is parsed as a short and cast to the voucher type enum.
                SelectedVoucherTypeEnum = (VoucherTypeEnum)short.Parse(e.Id.ToString());
                if (!SettingVariables.SalesReturn.EnableSalesReturnAccountSelection)
                    pnlProducts.Focus();
            }
        }

        /// <summary>
        /// Lists the sub-types of ParentVoucherTypeEnum. When there are several, the box is enabled
        /// with a list and the first is preselected. When there is exactly one, it is shown fixed
        /// and disabled. With none, or a null result, the defaults set earlier stay.
        /// </summary>
        private void BindVoucherType()
        {
            ReadOnlyCollection<VoucherTypeEntity> lstVoucherType = new SystemOperationsBAL(GlobalVariables.UserId,
                GlobalVariables.BusinessId, GlobalVariables.YearId).GetVoucherTypes(ParentVoucherTypeEnum);
            if (lstVoucherType != null)
            {
                // The list opens to the right of the box.
                if (lstVoucherType.Count > 1)
                {
                    listviewVoucherType.Left = txtVoucherType.Left + txtVoucherType.Width;
                    txtVoucherType.ListviewControl = listviewVoucherType;
                    txtVoucherType.Enabled = true;
                    txtVoucherType.BindVoucherType(lstVoucherType);
                    SelectedVoucherTypeEnum = (VoucherTypeEnum)lstVoucherType[0].VoucherTypeId;
                    txtVoucherType.SelectedId = lstVoucherType[0].VoucherTypeId;
                }
                else if (lstVoucherType.Count == 1)
                {
                    // A single type needs no list, so the text is filled and the box is locked.
                    SelectedVoucherTypeEnum = (VoucherTypeEnum)lstVoucherType[0].VoucherTypeId;
                    txtVoucherType.SelectedId = lstVoucherType[0].VoucherTypeId;
                    txtVoucherType.Text = lstVoucherType[0].VoucherTypeName;
                    txtVoucherType.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Keeps at least one row in the grid after a delete, then moves to the bill discount box
        /// and refreshes totals.
        /// </summary>
        void grid_AfterRowDelete(object sender, GridAfterDeleteRowEventArgs e)
        {
            if (grid.Rows.Count == 0)
                AddGridEmptyRow();
            txtDiscount.SetFocus();
            CalculateNetAmount();
        }

        /// <summary>
        /// Reprices the row only when a value really changed in a column that affects its amount.
        /// Product, unit, MRP and amount edits do not reprice.
        /// </summary>
        void grid_AfterValueChanged(object sender, TextValueAfterValidateEventArgs e)
        {
            if (e.IsValueChanged)
            {
                if (e.ColumnName == QuantityGridColumn ||
                    e.ColumnName == RateGridColumn ||
                    e.ColumnName == DealGridColumn ||
                    e.ColumnName == DiscountGridColumn ||
                    e.ColumnName == TaxGridColumn ||
                    e.ColumnName == BulkQuantityGridColumn ||
                    e.ColumnName == BulkRateGridColumn)
                {
                    CalculateItemAmount(e.RowIndex);
                }
            }
            // Runs whether or not the value changed: finishing a cell on the last row appends a
            // blank row, so the grid always ends with one free row.
            if (grid.Rows.Count == e.RowIndex + 1)
                AddGridEmptyRow();
        }

        /// <summary>
        /// Shows unit-name hints beside the quantity cells. With unit conversion, the bulk quantity
        /// cell shows the sales unit and the quantity cell the purchase unit. Without it, only the
        /// quantity cell gets the purchase unit.
        /// </summary>
        private void SetUnitName(int rowId, string purchaseUnitName, string salesUnitName)
        {
            if (SettingVariables.Product.ShowUnitConversation)
            {
                ctlGistTextBox bulkQtyCell = (ctlGistTextBox)grid.Rows[rowId].Cells[BulkQuantityGridColumn].CellObject;
                grid.InitBalanceHintControl(bulkQtyCell, rowId, salesUnitName);
                ctlGistTextBox qtyCell = (ctlGistTextBox)grid.Rows[rowId].Cells[QuantityGridColumn].CellObject;
                grid.InitBalanceHintControl(qtyCell, rowId, purchaseUnitName);
            }
            else
            {
                ctlGistTextBox qtyCell = (ctlGistTextBox)grid.Rows[rowId].Cells[QuantityGridColumn].CellObject;
                grid.InitBalanceHintControl(qtyCell, rowId, purchaseUnitName);
            }
        }

        /// <summary>
        /// Reacts to a pick from a grid list. The end-of-list item leaves the grid for the bill
        /// discount box. A product pick loads the product, sets the tax cell, and then either opens
        /// the batch popup or applies the default batch and prices the row.
        /// </summary>
        void grid_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            ctlGistTextBox txtBox = (ctlGistTextBox)e.Control;
            // The end-of-list item is matched by text, ignoring case.
            if (string.Compare(e.Text, GistListViewWithActionBar.EndOfListItem, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                ((ctlGistTextBox)sender).NextFocusControl = null;
                txtDiscount.Focus();
                return;
            }
            // Only picks in the product column are handled; other columns return without action.
            if (txtBox.ColumnName == ProductNameGridColumn)
            {
                GridRow activeRow = grid.Rows[txtBox.RowIndex];
                oldProductName = string.Empty;
                ctlGistTextBox txtProduct = (ctlGistTextBox)activeRow.Cells[ProductNameGridColumn].CellObject;
                if (txtProduct.SelectedId == null || string.IsNullOrEmpty(txtProduct.SelectedId.ToString()))
                    return;
                Guid? selectedBuyerId = null;
                if (txtBuyer.SelectedId != null && string.IsNullOrEmpty(txtBuyer.SelectedId.ToString()) == false)
                    selectedBuyerId = Guid.Parse(txtBuyer.SelectedId.ToString());
                Guid productId = Guid.Parse(txtProduct.SelectedId.ToString());
                SelectedBatchAddionalInfo activeRowAdditionalInfo;
                ProductEntity productEntity = productOperationsBAL.GetProduct(productId);
                txtProduct.Text = productEntity.ProductName;

                // Reuses the row's batch info when present, so a re-pick on a row keeps its
                // earlier batch, godown and rates.
                if (grid.Rows[e.RowId].AdditionalInfo == null)
                {
                    activeRowAdditionalInfo = new SelectedBatchAddionalInfo();
                }
                else
                {
                    activeRowAdditionalInfo = (SelectedBatchAddionalInfo)grid.Rows[e.RowId].AdditionalInfo;
                }

                // Fixed and fixed-inclusive tax types take the product's sales tax rate. Any other
                // type leaves the cell empty and read-only. Nothing in the tax cell changes when
                // the product has no sales tax rate.
                if (productEntity.SalesTaxPercentage != null)
                {
                    ctlGistTextBox txtTax = (ctlGistTextBox)grid.Rows[e.RowId].Cells[TaxGridColumn].CellObject;
                    ProductTaxTypeEnum taxType = (ProductTaxTypeEnum)productEntity.SalesTaxTypeId;
                    activeRowAdditionalInfo.SelectedTaxTypeId = taxType;
                    if (taxType == ProductTaxTypeEnum.Fixed || taxType == ProductTaxTypeEnum.FixedInclusive)
                    {
                        txtTax.TextBoxDecimal = productEntity.SalesTaxPercentage.Value;
                    }
                    else
                    {
                        txtTax.Text = string.Empty;
                        txtTax.ReadOnly =
                            !(taxType == ProductTaxTypeEnum.Fixed ||
                              taxType == ProductTaxTypeEnum.FixedInclusive);
                    }
                }

                ctlGistTextBox txtQuantity = (ctlGistTextBox)grid.Rows[e.RowId].Cells[QuantityGridColumn].CellObject;
                grid.InitBalanceHintControl(txtQuantity, e.RowId, productEntity.SalesUnitName);
                SetUnitName(e.RowId, productEntity.PurchaseUnitName, productEntity.SalesUnitName);

                grid.Rows[e.RowId].AdditionalInfo = activeRowAdditionalInfo;

                // Multiple godowns, or batch, color or size tracking on both the business and the
                // product, need the user to choose through the batch popup. Pricing then waits for
                // SelectBatchEvent.
                if (SettingVariables.Business.MultipleGodownAllowed ||
                    (SettingVariables.Product.IsBatchAllowed && productEntity.ProductOption.MaintainBatch) ||
                    (SettingVariables.Product.IsColorAllowed && productEntity.ProductOption.MaintainColor) ||
                    (SettingVariables.Product.IsSizeAllowed && productEntity.ProductOption.MaintainSize))
                {
                    batchSelectControl.LoadBatch(productEntity, e.RowId, activeRowAdditionalInfo, false);
                    ((BaseWindow)ParentForm).ShowPopup(batchSelectControl, txtBox);
                    batchSelectControl.Dock = DockStyle.Fill;
                    batchSelectControl.Focus();
                }
                else
                {
                    // The rate method is the product's own method when the business setting equals
                    // the Product method, and the business setting otherwise. The customer id is
                    // passed, or Guid.Empty when none is picked.
                    ProductBatchEntity defaultBatch = productSqlHelperBAL.GetProductDefaultBatch(productId,
                        selectedBuyerId ?? Guid.Empty, VoucherTypeEnum.SalesReturn,
                        (Enums.ProductRateMethodEnum)(SettingVariables.Product.ProductRateSelectionMethod == (int)Enums.ProductRateMethodEnum.Product ?
                        productEntity.ProductOption.ProductRateSelectionMethod : SettingVariables.Product.ProductRateSelectionMethod));
                    // Rates are copied only when the default batch differs from the row's current
                    // batch, so picking the same product again keeps a rate the user edited.
                    if (defaultBatch != null && defaultBatch.BatchId != activeRowAdditionalInfo.BatchId)
                    {
                        ((ctlGistTextBox)grid.Rows[e.RowId].Cells[RateGridColumn].CellObject).Text =
                            defaultBatch.SalesRate.ToString(SettingVariables.Business.AmountFormat);
                        activeRowAdditionalInfo.MRP = defaultBatch.MRP;
                        activeRowAdditionalInfo.PurchaseRate = defaultBatch.PurchaseRate;
                        activeRowAdditionalInfo.BulkPurchaseRate = defaultBatch.BulkPurchaseRate;
                        activeRowAdditionalInfo.SalesRate = defaultBatch.SalesRate;
                        activeRowAdditionalInfo.BulkSalesRate = defaultBatch.BulkSalesRate;
                        activeRowAdditionalInfo.BatchId = defaultBatch.BatchId;
                        if (SettingVariables.Product.ShowUnitConversation)
                        {
                            ((ctlGistTextBox)grid.Rows[e.RowId].Cells[BulkRateGridColumn].CellObject).Text =
                            defaultBatch.BulkSalesRate.ToString(SettingVariables.Business.AmountFormat);
                            if (string.IsNullOrEmpty(txtQuantity.Text))
                                txtQuantity.Text = "0";
                        }
                    }
                    // The stock hint is shown only when a default batch was found.
                    if (defaultBatch != null)
                        ShowBatchStock(e.Control, e.RowId, defaultBatch.BatchId);

                    // Without the batch popup there is no godown choice, so the row takes the
                    // default godown.
                    GodownOperationsBAL godownOperationsBAL = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                    GodownEntity godownEntity = godownOperationsBAL.GetDefaultGodown();
                    activeRowAdditionalInfo.GodownId = godownEntity.GodownId;

                    CalculateItemAmount(e.RowId);
                }
            }
        }

        /// <summary>
        /// Starts a background stock lookup for a batch and shows the result beside the given cell.
        /// </summary>
        void ShowBatchStock(Control control, int rowId, Guid batchId)
        {
            Control balanceControl = grid.InitBalanceHintControl(control, rowId);
            if (balanceControl != null)
            {
                // A request made while the worker is busy is dropped, so the hint can keep the
                // previous batch's stock when products are picked quickly.
                if (!backgroundWorkerProductStock.IsBusy)
                {
                    ProductBalanceParams param = new ProductBalanceParams();
                    param.Control = balanceControl;
                    param.Id = Guid.Parse(Convert.ToString(batchId, CultureInfo.InvariantCulture));
                    backgroundWorkerProductStock.RunWorkerAsync(param);
                }
            }
        }

        /// <summary>
        /// Applies the batch chosen in the popup to its row, on OK or Yes only. It sets the sales
        /// rate and, with unit conversion, the bulk rate. It focuses the first quantity cell, shows
        /// the batch stock and reprices the row.
        /// </summary>
        void SalesReturnLineItemControl_SelectBatchEvent(object sender, SaveEventArgs e)
        {
            if (e.DialogAnswer == DialogResult.OK || e.DialogAnswer == DialogResult.Yes)
            {
                SelectedBatchAddionalInfo selectedBatchAddionalInfo = e.AdditionalInfo as SelectedBatchAddionalInfo;
                if (selectedBatchAddionalInfo != null)
                {
                    ((BaseWindow)ParentForm).HidePopup();
                    ctlGistTextBox txtProduct = (ctlGistTextBox)grid.Rows[selectedBatchAddionalInfo.RowId].Cells[ProductNameGridColumn].CellObject;
                    ctlGistTextBox txtQuantity = (ctlGistTextBox)grid.Rows[selectedBatchAddionalInfo.RowId].Cells[QuantityGridColumn].CellObject;
                    ((ctlGistTextBox)grid.Rows[selectedBatchAddionalInfo.RowId].Cells[RateGridColumn].CellObject).TextBoxDecimal =
                        selectedBatchAddionalInfo.SalesRate;

                    // With unit conversion, a blank quantity becomes 0 so the row can be priced
                    // from the bulk quantity alone.
                    if (SettingVariables.Product.ShowUnitConversation)
                    {
                        ctlGistTextBox txtBulkQuantity = (ctlGistTextBox)grid.Rows[selectedBatchAddionalInfo.RowId].Cells[BulkQuantityGridColumn].CellObject;
                        ((ctlGistTextBox)grid.Rows[selectedBatchAddionalInfo.RowId].Cells[BulkRateGridColumn].CellObject).TextBoxDecimal =
                            selectedBatchAddionalInfo.BulkSalesRate;
                        if (string.IsNullOrEmpty(txtQuantity.Text))
                            txtQuantity.Text = "0";
                        txtBulkQuantity.SetFocus();
                    }
                    else
                        txtQuantity.SetFocus();

                    // The row index comes from the popup's info, not from the grid's current cell.
                    ShowBatchStock(txtProduct,
                        selectedBatchAddionalInfo.RowId, selectedBatchAddionalInfo.BatchId);
                    CalculateItemAmount(selectedBatchAddionalInfo.RowId);
                }
            }
        }

        /// <summary>
        /// Loads the picked customer's account and takes its name, address lines and state, which
        /// decide whether the return is interstate. isInterstate changes only when the account has
        /// a mailing address with a state; otherwise the previous value stays.
        /// </summary>
        private void txtBuyer_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            if (txtBuyer.SelectedId != null)
            {
                Guid selectedBuyerId = Guid.Parse(Convert.ToString(txtBuyer.SelectedId));
                AccountEntity accountBuyer = accountOperationsBAL.GetAccount(selectedBuyerId, false, true, true, true, true);
                AccountMailingAddressEntity accountMailingAddress = accountBuyer.AccountMailingAddress;

                txtBuyer.Text = accountBuyer.AccountName;
                // The address lines, the interstate check and the rebuilt address entity are all
                // set inside this check, so a customer without a mailing address leaves them as
                // they were.
                if (accountMailingAddress != null)
                {
                    buyerAddress1 = string.Format("{0}", accountMailingAddress.Address1);
                    buyerAddress2 = string.Format("{0}", accountMailingAddress.Address2);
                    if (accountMailingAddress.State != null)
                        isInterstate = accountMailingAddress.State.StateId != SettingVariables.Business.StateId;

                    // The address entity is rebuilt when the buyer changes or none exists yet, so it
                    // carries the selected buyer's details and edits from the address popup survive
                    // re-selecting the same buyer.
                    if (oldBuyerId != selectedBuyerId || salesAccountAddressEntity == null)
                    {
                        oldBuyerId = selectedBuyerId;
                        salesAccountAddressEntity = new PurSalesAccountAddressEntity();
                        salesAccountAddressEntity.CashName = txtBuyer.Text;
                        if (accountMailingAddress != null)
                        {
                            salesAccountAddressEntity.PurSalesId = Id != null ? Guid.Parse(Id.ToString()) : Guid.Empty;
                            salesAccountAddressEntity.Address1 = accountMailingAddress.Address1;
                            salesAccountAddressEntity.Address2 = accountMailingAddress.Address2;
                            salesAccountAddressEntity.City = accountMailingAddress.City;
                            salesAccountAddressEntity.PanITNumber = accountMailingAddress.PanITNumber;
                            salesAccountAddressEntity.Phone1 = accountMailingAddress.Phone1;
                            salesAccountAddressEntity.Phone2 = accountMailingAddress.Phone2;
                            salesAccountAddressEntity.PinCode = accountMailingAddress.PinCode;
                            salesAccountAddressEntity.StateId = accountMailingAddress.StateId;
                            if (accountMailingAddress.State != null)
                            {
                                salesAccountAddressEntity.StateName = accountMailingAddress.State.StateName;
                                isInterstate = accountMailingAddress.State.StateId != SettingVariables.Business.StateId;
                            }
                        }
                        if (accountBuyer.AccountOption != null)
                        {
                            salesAccountAddressEntity.DealerTypeId = accountBuyer.AccountOption.DealerTypeId;
                            salesAccountAddressEntity.CSTNumber = accountBuyer.AccountOption.CSTNo;
                            salesAccountAddressEntity.LstVatNumber = accountBuyer.AccountOption.LstVATNo;
                            salesAccountAddressEntity.DealerTypeName = accountBuyer.AccountOption.DealerTypeName;
                        }
                    }
                }
                // The label is refreshed even when isInterstate did not change.
                SetLocalIntrastateSales();
                // Fetches the customer's current balance in the background; the balance label and
                // default return account are set when it completes.
                LoadSelectListAsync(selectedBuyerId);
            }
        }

        /// <summary>
        /// Re-reads the account-selection and skip-date settings on every entry, so changes made
        /// elsewhere apply the next time the control gains focus.
        /// </summary>
        private void ctlSalesReturn_Enter(object sender, EventArgs e)
        {
            txtPurReturnAccount.Enabled = SettingVariables.SalesReturn.EnableSalesReturnAccountSelection;
            txtInvoiceDate.Enabled = !SettingVariables.SalesReturn.SkipDateInput;
            BindSalesReturnAccount();
            // The columns are built on the first entry, when the grid has its docked width,
            // because BindGrid sizes columns as percentages of that width.
            if (firstTimeLoaded)
            {
                firstTimeLoaded = false;
                BindGrid(true);
            }
        }

        /// <summary>
        /// Places the customer, account and product lists along the right edge at full control
        /// height, and the reason list beside its box.
        /// </summary>
        private void ctlSalesReturn_Load(object sender, EventArgs e)
        {
            listViewBuyer.Width = 620;
            listViewBuyer.Top = 0;
            listViewBuyer.Left = this.Width - listViewBuyer.Width;
            listViewBuyer.Height = this.Height;

            listViewSalesReturnAccount.Width = 500;
            listViewSalesReturnAccount.Top = 0;
            listViewSalesReturnAccount.Left = this.Width - listViewSalesReturnAccount.Width;
            listViewSalesReturnAccount.Height = this.Height;

            this.Controls.Add(listViewProductSelect);
            listViewProductSelect.Width = 600;
            listViewProductSelect.Top = 0;
            listViewProductSelect.Height = this.Height - 10;
            listViewProductSelect.Left = this.Width - listViewProductSelect.Width;

            listviewReturnType.Left = txtReturnType.Left + txtReturnType.Width;
            // Aligns the reason list's bottom with the bottom of the reason box. For a footer top
            // of 408, box top 35, box height 18 and list height 300, the list top is 408 + 35 + 18
            // - 300 = 161.
            listviewReturnType.Top = pnlFooter.Top + txtReturnType.Top + txtReturnType.Height - listviewReturnType.Height;
            listviewReturnType.Columns.Add("Return Type", listviewReturnType.Width - 20);
            BindReturnReason();

            SetDefaultFocus();
        }

        /// <summary>
        /// Adds one item per return reason, with underscores in the enum name shown as spaces and
        /// the enum value as a short in the Tag.
        /// </summary>
        private void BindReturnReason()
        {
            foreach (ReturnTypeEnum item in Enum.GetValues(typeof(ReturnTypeEnum)).Cast<ReturnTypeEnum>())
            {
                ListViewItem lstItem = new ListViewItem() { Tag = (short)item, Text = DataTypeConversion.ReplaceUnderScoreWithSpace(item.ToString()) };
                listviewReturnType.Items.Add(lstItem);
            }
        }

        /// <summary>
        /// Runs in the background load. It fetches the customers from the debtor, creditor and cash
        /// account groups, and fetches the sales return accounts when selecting them is enabled.
        /// </summary>
        protected override void DoLoadAsyncRecords(object sender, DoWorkEventArgs e)
        {
            AccountGroupOperationsBAL accountGroupOperationsBAL = new AccountGroupOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            List<Guid> lstAccountGroupId = accountGroupOperationsBAL.GetDebtorsCreditorsCashAccountGroupIds();
            lstBuyer = new AccountOperationsSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId).GetDebtorsCreditorsList(lstAccountGroupId, "");

            // When selection is disabled, lstSalesReturnAccount keeps whatever it held before.
            if (SettingVariables.SalesReturn.EnableSalesReturnAccountSelection)
                lstSalesReturnAccount = accountOperationsBAL.GetSalesReturnAccounts();
            base.DoLoadAsyncRecords(sender, e);
        }

        /// <summary>
        /// Back on the UI thread, binds the customers with their city and, if enabled, the return
        /// accounts.
        /// </summary>
        protected override void LoadAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            BindAccountListviewWithCity(listViewBuyer, lstBuyer);
            BindSalesReturnAccount();
            base.LoadAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// Binds the return account list only when selection is enabled; otherwise the box has no
        /// list.
        /// </summary>
        private void BindSalesReturnAccount()
        {
            if (SettingVariables.SalesReturn.EnableSalesReturnAccountSelection)
            {
                listViewSalesReturnAccount.BringToFront();
                txtPurReturnAccount.ListviewControl = listViewSalesReturnAccount;
                txtPurReturnAccount.BindAccount(lstSalesReturnAccount, false, false, false);
            }
        }

        /// <summary>
        /// Background step of the customer balance load; the argument is the customer id passed by
        /// txtBuyer_AfterSelect.
        /// </summary>
        protected override void DoLoadSelectListAsyncRecords(object sender, DoWorkEventArgs e)
        {
            if (e.Argument != null)
            {
                Guid buyerAccountId = Guid.Parse(Convert.ToString(e.Argument));
                buyerBalance = accountOperationsBAL.GetAccountCurrentBalance(EstimateTypeEnum.SalesInvoice, buyerAccountId);
            }
            base.DoLoadSelectListAsyncRecords(sender, e);
        }

        /// <summary>
        /// Shows the balance and, when no return account is chosen yet, fills in the configured
        /// default return account. A failed load changes neither.
        /// </summary>
        protected override void LoadSelectListAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                lblBalance.Visible = true;
                // A negative balance is shown as its absolute value with "Cr", and any other value
                // with "Dr". For example, -2500 shows "Balance 2500 Cr".
                lblBalance.Text = string.Format("Balance {0} {1}", Math.Abs(buyerBalance),
                    buyerBalance < 0 ? "Cr" : "Dr");

                // The default account is applied only when no return account is selected or its
                // text is empty, so a choice the user made is kept.
                if (txtPurReturnAccount.SelectedId == null
                    || string.IsNullOrEmpty(txtPurReturnAccount.Text))
                {
                    if (SettingVariables.SalesReturn.DefaultSalesReturnAccountId != Guid.Empty)
                    {
                        AccountEntity accountSaleReturn = accountOperationsBAL.GetAccount(SettingVariables.SalesReturn.DefaultSalesReturnAccountId, false, true, true, true, true);
                        if (accountSaleReturn != null)
                        {
                            txtPurReturnAccount.SelectedId = accountSaleReturn.AccountId;
                            txtPurReturnAccount.Text = accountSaleReturn.AccountName;
                        }
                    }
                }
            }
            base.LoadSelectListAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// Resets the screen to a blank new voucher: no id, today's date, the default reason,
        /// within-state, no address entity, and a fresh grid with one empty row. Focus goes back to
        /// the first field.
        /// </summary>
        public override void ClearInput()
        {
            Id = null;
            // New BAL instances pick up the current user, business and year before the next
            // voucher.
            ResetObjectInstances();
            lblBalance.Visible = false;
            HideMessage();
            lstOldBatchId.Clear();
            oldProductName = string.Empty;
            txtInvoiceDate.Text = GlobalVariables.CurrentDate.ToString(SettingVariables.Business.DateFormat);
            txtInvoiceNumber.Text = string.Empty;
            txtBuyer.Text = string.Empty;
            txtBuyer.SelectedId = null;
            txtNarration.Text = string.Empty;
            txtDiscount.Text = string.Empty;
            txtRoundOff.Text = string.Empty;
            txtOriginalInvoiceDate.Text = string.Empty;
            txtOriginalInvoiceNo.Text = string.Empty;
            lblItemTotal.Text = "Total: 0.00";
            lblPurReturnNetAmount.Text = "Net Total: 0.00";
            lblItemCount.Text = "Item Count: 0";
            lblItemTotalTax.Text = string.Empty;
            lineItemDiscountTotal = 0;
            lineItemTaxTotal = 0;
            txtReturnType.SelectedId = 1;
            txtReturnType.Text = ReturnTypeEnum.LaterReturn.ToString();
            isInterstate = false;
            lblLocalOrInterstateSales.Text = string.Empty;
            salesAccountAddressEntity = null;
            // Rows are cleared before BindGrid, which also clears rows and rebuilds the columns.
            grid.ClearRows();
            BindGrid(true);
            SetDefaultFocus();
            base.ClearInput();
        }

        /// <summary>
        /// The ProductId column has width 0, so the id travels in the list without being seen.
        /// </summary>
        private void ProductListColumns()
        {
            listViewProductSelect.Columns.Clear();
            listViewProductSelect.Columns.Add("Product Name", 350);
            listViewProductSelect.Columns.Add("ProductId", 0);
            listViewProductSelect.Columns.Add("P-Code", 75);
            listViewProductSelect.Columns.Add("Balance Stock", 100, HorizontalAlignment.Right);
            listViewProductSelect.Columns.Add(UnitGridColumn, 75);
        }
        /// <summary>
        /// Prices one row and then refreshes the totals. The amount is bulk quantity times bulk
        /// rate plus quantity times rate, less the percentage discount, plus tax on the discounted
        /// value. The discounted value is kept as the taxable value in the Amount cell's Tag. The
        /// discount and tax amounts go into their cells' Tags as formatted strings.
        /// </summary>
        private void CalculateItemAmount(int rowId)
        {
            string freeString = SettingVariables.Product.IsDealAllowed == true ? ((ctlGistTextBox)grid.Rows[rowId].Cells[DealGridColumn].CellObject).Text : string.Empty;
            SelectedBatchAddionalInfo selectedBatchAddionalInfo = (SelectedBatchAddionalInfo)grid.Rows[rowId].AdditionalInfo;
            decimal quantity = ((ctlGistTextBox)grid.Rows[rowId].Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
            // Without unit conversion, the quantity goes through QuantityWithoutDeal together with
            // the free-quantity text. With unit conversion, the bulk quantity goes through it
            // instead.
            quantity = SettingVariables.Product.ShowUnitConversation == false ? DataTypeConversion.QuantityWithoutDeal(quantity, freeString) : quantity;
            decimal bulkQuantity = 0, bulkRateAmount = 0;
            decimal discount = ((ctlGistTextBox)grid.Rows[rowId].Cells[DiscountGridColumn].CellObject).TextBoxDecimal;
            decimal taxPerc = ((ctlGistTextBox)grid.Rows[rowId].Cells[TaxGridColumn].CellObject).TextBoxDecimal;
            decimal rate = ((ctlGistTextBox)grid.Rows[rowId].Cells[RateGridColumn].CellObject).TextBoxDecimal;
            // The rate is divided back out of tax when the row has no batch info or its tax type
            // is fixed-inclusive. The divisor is "1." followed by the fraction digits of the rate
            // over 100. At 18% that is 0.18, giving "1.18", so a rate of 118 becomes 100. At 5%,
            // 0.05 gives "1.05".
            rate = selectedBatchAddionalInfo != null && selectedBatchAddionalInfo.SelectedTaxTypeId != Enums.ProductTaxTypeEnum.FixedInclusive ? rate :
                (taxPerc > 0 ? rate / decimal.Parse(string.Format("1.{0}", (taxPerc / 100).ToString().Replace("0.", string.Empty))) : rate);
            // The bulk rate gets the same tax-inclusive treatment as the unit rate.
            if (SettingVariables.Product.ShowUnitConversation)
            {
                bulkQuantity = DataTypeConversion.QuantityWithoutDeal(((ctlGistTextBox)grid.Rows[rowId].Cells[BulkQuantityGridColumn].CellObject).TextBoxDecimal, freeString); ;
                bulkRateAmount = ((ctlGistTextBox)grid.Rows[rowId].Cells[BulkRateGridColumn].CellObject).TextBoxDecimal;
                bulkRateAmount = selectedBatchAddionalInfo != null && selectedBatchAddionalInfo.SelectedTaxTypeId != Enums.ProductTaxTypeEnum.FixedInclusive ? bulkRateAmount :
                (taxPerc > 0 ? bulkRateAmount / decimal.Parse(string.Format("1.{0}", (taxPerc / 100).ToString().Replace("0.", string.Empty))) : bulkRateAmount);
            }
            // Example: quantity 10 at rate 100, 10% discount and 18% tax gives amount 1000,
            // discount 100, taxable value 900, tax 162 and a row amount of 1062.
            decimal amount = ((bulkQuantity * bulkRateAmount) + (quantity * rate));
            decimal discountAmount = ((amount * discount) / 100);
            amount = amount - discountAmount;
            // The taxable value equals the discounted amount before tax is added.
            decimal taxableValue = ((bulkQuantity * bulkRateAmount) + (quantity * rate)) - discountAmount;
            decimal taxAmount = (amount * taxPerc) / 100;
            amount = amount + taxAmount;
            ((ctlGistTextBox)grid.Rows[rowId].Cells[AmountGridColumn].CellObject).Text = amount.ToString(SettingVariables.Business.AmountFormat);
            ((ctlGistTextBox)grid.Rows[rowId].Cells[AmountGridColumn].CellObject).Tag = taxableValue;
            ((ctlGistTextBox)grid.Rows[rowId].Cells[DiscountGridColumn].CellObject).Tag = discountAmount.ToString(SettingVariables.Business.AmountFormat);
            ((ctlGistTextBox)grid.Rows[rowId].Cells[TaxGridColumn].CellObject).Tag = taxAmount.ToString(SettingVariables.Business.AmountFormat);
            CalculateNetAmount();
        }

        /// <summary>
        /// Totals every row that is not deleted and has a product id. It sums the Amount cells and
        /// the discount and tax Tags, updates the labels, and sets salesReturnNetTotal and
        /// lineItemTotal. Rows without a product add nothing.
        /// </summary>
        private void CalculateNetAmount()
        {
            int productCount = 0;
            lineItemDiscountTotal = 0;
            lineItemTaxTotal = 0;
            decimal lineItemTotalTemp = 0;
            foreach (GridRow row in grid.Rows)
            {
                if (!row.IsDeleted)
                {
                    // The count and totals skip rows whose product cell has no selected id, such
                    // as the trailing blank row.
                    if (((ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject).SelectedId != null)
                    {
                        productCount++;

                        lineItemTotalTemp = lineItemTotalTemp + ((ctlGistTextBox)row.Cells[AmountGridColumn].CellObject).TextBoxDecimal;
                        if (((ctlGistTextBox)row.Cells[DiscountGridColumn].CellObject).Tag != null)
                            lineItemDiscountTotal += Convert.ToDecimal(Convert.ToString(((ctlGistTextBox)row.Cells[DiscountGridColumn].CellObject).Tag));
                        if (((ctlGistTextBox)row.Cells[TaxGridColumn].CellObject).Tag != null)
                            lineItemTaxTotal += Convert.ToDecimal(Convert.ToString(((ctlGistTextBox)row.Cells[TaxGridColumn].CellObject).Tag));
                    }
                }
            }

            lblItemTotal.Text = string.Format("Total: {0}", lineItemTotalTemp.ToString(SettingVariables.Business.AmountFormat));
            // Under GST within the state, the tax is shown as equal CGST and SGST halves;
            // otherwise it is shown as one total. A tax total of 162 shows CGST 81 and SGST 81.
            lblItemTotalTax.Text = SettingVariables.Business.BusinessTaxType == Enums.BusinessTaxTypeEnum.GST && !isInterstate ?
                 string.Format("CGST: {0}  SGST: {1}", (lineItemTaxTotal / 2).ToString(SettingVariables.Business.AmountFormat),
                (lineItemTaxTotal / 2).ToString(SettingVariables.Business.AmountFormat)) :
                string.Format("Tax : {0}", lineItemTaxTotal.ToString(SettingVariables.Business.AmountFormat));
            lblItemTotalDiscount.Text = string.Format("Total Discount: {0}", lineItemDiscountTotal.ToString(SettingVariables.Business.AmountFormat));
            // Example: a line total of 1062 with bill discount 2 and round off -0.5 gives a net
            // total of 1059.5.
            salesReturnNetTotal = lineItemTotalTemp - txtDiscount.TextBoxDecimal + txtRoundOff.TextBoxDecimal;
            lblPurReturnNetAmount.Text = string.Format("Net Total: {0}", salesReturnNetTotal.ToString(SettingVariables.Business.AmountFormat));
            lblItemCount.Text = string.Format("Item Count: {0}", productCount);
            lineItemTotal = lineItemTotalTemp;

        }

        /// <summary>
        /// Rebuilds all columns from the current settings: bulk quantity and bulk rate only with
        /// unit conversion, and the free column only when deals are allowed. Column widths are set
        /// as percentages of the grid's width at call time.
        /// </summary>
        private void BindGrid(bool addEmptyRow)
        {
            grid.ClearRows();
            grid.ClearColumns();

            List<GridColumn> columns = new List<GridColumn>();

            GridColumn gclProductName = null, gclBulkQuantity = null, gclQuantity = null, gclFree = null, gclBulkRate = null, gclRate = null, gclDiscount = null, gclTax = null, gclAmount = null;

            // Sets ReplacementValueOfSpaceKey to "%%" on the product cell; a trailing "%" is one
            // of the triggers for the product search in grid_TextBoxValueChanged.
            gclProductName = new GridColumn { ReplacementValueOfSpaceKey = "%%" };
            gclProductName.HeaderName = ProductNameGridColumn;
            gclProductName.ValueType = GridColumn.DataType.Control;
            gclProductName.RequiredField = true;
            gclProductName.DoNotClearListItem = true;
            gclProductName.IsFirstObject = true;
            gclProductName.F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.ObjStockProduct;
            gclProductName.ListDataHeaders = new List<ListDataSourceHeader>();
            columns.Add(gclProductName);

            if (SettingVariables.Product.ShowUnitConversation)
            {
                gclBulkQuantity = new GridColumn();
                gclBulkQuantity.HeaderName = BulkQuantityGridColumn;
                gclBulkQuantity.ValueType = GridColumn.DataType.Number;
                gclBulkQuantity.RequiredField = true;
                // Integer percentages of the grid width: at a width of 1000, 9% gives 90.
                gclBulkQuantity.ColumnWidth = (grid.Width * 9) / 100;
                columns.Add(gclBulkQuantity);
            }

            gclQuantity = new GridColumn();
            gclQuantity.HeaderName = QuantityGridColumn;
            gclQuantity.ValueType = GridColumn.DataType.Number;
            gclQuantity.RequiredField = true;
            gclQuantity.ColumnWidth = (grid.Width * 9) / 100;
            columns.Add(gclQuantity);

            if (SettingVariables.Product.IsDealAllowed)
            {
                gclFree = new GridColumn();
                gclFree.HeaderName = DealGridColumn;
                gclFree.RequiredField = false;
                gclFree.ColumnWidth = (grid.Width * 10) / 100;
                gclFree.TextAlignment = GridColumn.TextAlign.Left;
                columns.Add(gclFree);
            }

            if (SettingVariables.Product.ShowUnitConversation)
            {
                gclBulkRate = new GridColumn();
                gclBulkRate.HeaderName = BulkRateGridColumn;
                gclBulkRate.ValueType = GridColumn.DataType.Number;
                gclBulkRate.RequiredField = true;
                gclBulkRate.ColumnWidth = (grid.Width * 10) / 100;
                columns.Add(gclBulkRate);
            }

            gclRate = new GridColumn();
            gclRate.HeaderName = RateGridColumn;
            gclRate.ValueType = GridColumn.DataType.Number;
            gclRate.RequiredField = true;
            gclRate.ColumnWidth = (grid.Width * 10) / 100;
            columns.Add(gclRate);

            gclDiscount = new GridColumn();
            gclDiscount.HeaderName = DiscountGridColumn;
            gclDiscount.ValueType = GridColumn.DataType.Number;
            gclDiscount.RequiredField = false;
            gclDiscount.ColumnWidth = (grid.Width * 10) / 100;
            columns.Add(gclDiscount);

             gclTax = new GridColumn();
             gclTax.HeaderName = TaxGridColumn;
             gclTax.ValueType = GridColumn.DataType.Number;
             gclTax.RequiredField = false;
             gclTax.ColumnWidth = (grid.Width * 10) / 100;
             gclTax.IsLastColumn = true;
             columns.Add(gclTax);

             gclAmount = new GridColumn();
             gclAmount.HeaderName = AmountGridColumn;
             gclAmount.ValueType = GridColumn.DataType.Number;
             gclAmount.RequiredField = true;
             gclAmount.ColumnWidth = (grid.Width * 10) / 100;
             gclAmount.IsDisabled = true;
             gclAmount.IsLastColumn = true;
             columns.Add(gclAmount);

             // The product column gets 90% of the width the other columns leave over. With a width
             // of 1000 and 590 taken by the others, 410 remains and the product column gets 410 -
             // 41 = 369.
             int colWidth = grid.Width - columns.Sum(s => s.ColumnWidth);
             gclProductName.ColumnWidth = colWidth - (colWidth * 10) / 100;


            grid.Columns = columns;
            if (addEmptyRow)
                AddGridEmptyRow();
        }

        /// <summary>
        /// Builds a row with one empty cell per current column, keyed by header name. Code after
        /// AddRow reads each CellObject as a text box, so it relies on grid.AddRow creating those
        /// controls.
        /// </summary>
        private GridRow AddGridEmptyRow()
        {
            GridRow emptyRow = new GridRow();
            emptyRow.Cells = new Dictionary<string, GridCellValue>();
            foreach (GridColumn column in grid.Columns)
            {
                emptyRow.Cells.Add(column.HeaderName, new GridCellValue { Text = string.Empty, Value = string.Empty, CellObject = null });
            }
            grid.AddRow(emptyRow);
            return emptyRow;
        }

        /// <summary>
        /// Checks the typed number against the stored returns, passing the current voucher id, or
        /// Guid.Empty for a new voucher, together with the number. On a clash it shows the message
        /// on the field and in the message area.
        /// </summary>
        private bool IsDuplicateInvoiceNumber()
        {
           SalesReturnOperationsBAL salesReturnOperationsBAL = new SalesReturnOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
           // An Id that is null or has empty text counts as a new voucher.
           Guid salesReturnId = (Id != null && !string.IsNullOrEmpty(Id.ToString())) ? Guid.Parse(Id.ToString()) : Guid.Empty;
           bool returnValue = salesReturnOperationsBAL.IsDuplicate(salesReturnId, txtInvoiceNumber.Text);
            if (returnValue)
            {
                string errMsg = string.Format(GistResource.DuplicateRecordMessage, txtInvoiceNumber.Text);
                txtInvoiceNumber.ShowToolTip(errMsg);
                ShowMessage(errMsg);
            }
            return returnValue;
        }

        /// <summary>
        /// Saves in this order: pre-save hook, validation of the whole control and then the header
        /// and footer, an optional duplicate-number check, gathering of line items and tax breakup,
        /// and the business-layer save. Any failed step returns before anything is stored.
        /// </summary>
        public override void Save()
        {
            // BeforeTransactionSave is the base hook that runs ahead of validation.
            BeforeTransactionSave();

            if (!((BaseWindow)ParentForm).ValidateInput(this, false))
                return;

            if (!((BaseWindow)ParentForm).ValidateInput(pnlHeader, false))
                return;

            if (!((BaseWindow)ParentForm).ValidateInput(pnlFooter, false))
                return;

            // The duplicate check here runs only when strict duplicate validation is on; leaving
            // the number field always runs it, but only as a warning.
            if (SettingVariables.Business.StrictDuplicateVoucherValidation && IsDuplicateInvoiceNumber())
            {
                ShowMessage(txtInvoiceNumber, GistResource.DuplicateRecordTitle,
                string.Format(GistResource.DuplicateRecordMessage, txtInvoiceNumber.Text), MessageBoxIcon.Error);
                return;
            }


            Guid purSaleRetId = Guid.Empty;
            if (Id != null)
                purSaleRetId = Guid.Parse(Id.ToString());

            Guid buyerId = Guid.Empty;
            // The configured default account is used unless an account is picked in the return
            // account box.
            Guid salesReturnAccountId = SettingVariables.SalesReturn.DefaultSalesReturnAccountId;

            if (txtBuyer.SelectedId != null)
                buyerId = Guid.Parse(txtBuyer.SelectedId.ToString());
            if (txtPurReturnAccount.SelectedId != null)
                salesReturnAccountId = Guid.Parse(txtPurReturnAccount.SelectedId.ToString());

            SalesReturnOperationsBAL salesReturnOperationsBAL = new SalesReturnOperationsBAL(
                GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);

            // Must run before the entity is built, since it clears and refills taxBreakup, which
            // the entity carries.
            List<SalesReturnLineItemEntity> salesReturnLineItems = GetGridLineItems();

            // The totals come from fields set by the last CalculateNetAmount, not from a fresh
            // calculation at save time.
            SalesReturnEntity salesReturnEntity = new SalesReturnEntity
            {
                BillDiscount = txtDiscount.TextBoxDecimal,
                DiscountAccountId = SettingVariables.SalesReturn.DefaultDiscountAccountId,
                GrandTotal = salesReturnNetTotal,
                LineItemTotal = lineItemTotal,
                Narration = txtNarration.Text,
                SalesReturnAccountId = salesReturnAccountId,
                SalesReturnId = purSaleRetId,
                InvoiceDate = (DateTime)txtInvoiceDate.TextBoxDate,
                InvoiceNumber = txtInvoiceNumber.Text,
                RoundOffAccountId = SettingVariables.SalesReturn.DefaultRoundOffAccountId,
                RoundOffAmount = txtRoundOff.TextBoxDecimal,
                CustomerId = buyerId,
                VoucherTypeId = (short)SelectedVoucherTypeEnum,
                LineItemTaxAmount = lineItemTaxTotal,
                LineItemDiscountAmount = lineItemDiscountTotal,
                TaxBreakup = taxBreakup,
                IsInterstate = isInterstate,

                OriginalInvoiceDate = txtOriginalInvoiceDate.TextBoxDate,
                OriginalInvoiceNo = txtOriginalInvoiceNo.Text,
                ReturnReasonId = short.Parse(txtReturnType.SelectedId.ToString()),
                SalesReturnAccountAddress = salesAccountAddressEntity
            };

            // The id returned by the save becomes this control's Id, so a later save updates the
            // same record; the parent window gets the id and number too.
            Id = salesReturnOperationsBAL.AddUpdate(salesReturnEntity, salesReturnLineItems);
            ((BaseWindow)ParentForm).Id = new IdValue { Id = Id, Text = txtInvoiceNumber.Text };
            if (SaveAccountEvent != null)
            {
                SaveAccountEvent(this, new SaveEventArgs() { Id = Guid.Parse(Id.ToString()), Form = (BaseWindow)ParentForm, DialogAnswer = DialogResult.OK });
            }
            base.Save();
        }


        /// <summary>
        /// Turns each row that is not deleted and has a product into a line entity, with serial
        /// number, quantities, rates, discount, tax, amount, taxable value, godown and batch. It
        /// also totals tax per posting account into taxBreakup.
        /// </summary>
        private List<SalesReturnLineItemEntity> GetGridLineItems()
        {
            short i = 0;
            // The breakup is rebuilt from scratch, so repeated saves do not add tax twice.
            taxBreakup.Clear();
            GodownOperationsBAL godownOperationsBAL = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            GodownEntity defaultGodownEntity = godownOperationsBAL.GetDefaultGodown();
            List<SalesReturnLineItemEntity> SalesReturnLineItemList = new List<SalesReturnLineItemEntity>();
            SalesReturnLineItemEntity salesReturnLineItemEntity;
            foreach (GridRow row in grid.Rows)
            {
                if (!row.IsDeleted)
                {
                    // The serial counter rises for every row with a non-null product id, even one
                    // whose id text is empty and is then skipped, so serial numbers can have gaps.
                    if (((ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject).SelectedId != null)
                    {
                        // The first counted row gets serial number 1.
                        i++;
                        object productIdObj = ((ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject).SelectedId;
                        if (productIdObj != null && !string.IsNullOrEmpty(productIdObj.ToString()))
                        {
                            salesReturnLineItemEntity = new SalesReturnLineItemEntity();
                            salesReturnLineItemEntity.Id = row.RowId;
                            salesReturnLineItemEntity.ProductId = Guid.Parse(productIdObj.ToString());
                            salesReturnLineItemEntity.SerialNumber = i;
                            salesReturnLineItemEntity.Quantity = ((ctlGistTextBox)row.Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
                            salesReturnLineItemEntity.SalesRate = ((ctlGistTextBox)row.Cells[RateGridColumn].CellObject).TextBoxDecimal;
                            ctlGistTextBox tax = (ctlGistTextBox)row.Cells[TaxGridColumn].CellObject;
                            salesReturnLineItemEntity.Tax = tax.TextBoxDecimal;
                            salesReturnLineItemEntity.TaxAmount = tax.Tag != null ? Decimal.Parse(tax.Tag.ToString()) : 0;

                            if (SettingVariables.Product.ShowUnitConversation)
                            {
                                salesReturnLineItemEntity.BulkQuantity = ((ctlGistTextBox)row.Cells[BulkQuantityGridColumn].CellObject).TextBoxDecimal;
                                salesReturnLineItemEntity.BulkSalesRate = ((ctlGistTextBox)row.Cells[BulkRateGridColumn].CellObject).TextBoxDecimal;
                            }

                            // Without separate GST accounts, each row's tax goes to the tax
                            // account chosen on its tax cell. With them, under GST, it goes to the
                            // configured IGST account or is split evenly between the CGST and SGST
                            // accounts. With separate accounts outside GST, nothing is added.
                            if (!SettingVariables.Business.BusinessTax.SeperateGSTAccounts)
                            {
                                if (tax.SelectedId != null && !string.IsNullOrEmpty(tax.SelectedId.ToString()))
                                {
                                    salesReturnLineItemEntity.TaxAccountId = Guid.Parse(tax.SelectedId.ToString());
                                    if (!taxBreakup.ContainsKey(salesReturnLineItemEntity.TaxAccountId.Value))
                                        taxBreakup.Add(salesReturnLineItemEntity.TaxAccountId.Value,
                                            salesReturnLineItemEntity.TaxAmount.Value);
                                    else
                                        taxBreakup[salesReturnLineItemEntity.TaxAccountId.Value] +=
                                            salesReturnLineItemEntity.TaxAmount.Value;
                                }
                            }
                            else if (SettingVariables.Business.BusinessTaxType == Enums.BusinessTaxTypeEnum.GST
                                && SettingVariables.Business.BusinessTax.SeperateGSTAccounts)
                            {
                                // Interstate returns post the whole tax of the row to the IGST
                                // account.
                                if (isInterstate)
                                {
                                    Guid? igstAccountId = SettingVariables.Business.BusinessTax.IGSTAccountId;
                                    if (!taxBreakup.ContainsKey(igstAccountId.Value))
                                        taxBreakup.Add(igstAccountId.Value,
                                            salesReturnLineItemEntity.TaxAmount.Value);
                                    else
                                        taxBreakup[igstAccountId.Value] +=
                                            salesReturnLineItemEntity.TaxAmount.Value;
                                }
                                else
                                {
                                    // Within the state, half of each row's tax goes to CGST and
                                    // half to SGST. Rows taxed 162 and 54 give CGST 108 and SGST
                                    // 108.
                                    if (salesReturnLineItemEntity.TaxAmount.HasValue)
                                    {
                                        Guid? cgstAccountId = SettingVariables.Business.BusinessTax.CGSTAccountId;
                                        Guid? sgstAccountId = SettingVariables.Business.BusinessTax.SGSTAccountId;
                                        //CGST
                                        if (!taxBreakup.ContainsKey(cgstAccountId.Value))
                                            taxBreakup.Add(cgstAccountId.Value,
                                                salesReturnLineItemEntity.TaxAmount.Value / 2);
                                        else
                                            taxBreakup[cgstAccountId.Value] +=
                                                salesReturnLineItemEntity.TaxAmount.Value / 2;
                                        //SGST
                                        if (!taxBreakup.ContainsKey(sgstAccountId.Value))
                                            taxBreakup.Add(sgstAccountId.Value,
                                                salesReturnLineItemEntity.TaxAmount.Value / 2);
                                        else
                                            taxBreakup[sgstAccountId.Value] +=
                                                salesReturnLineItemEntity.TaxAmount.Value / 2;
                                    }
                                }
                            }

                            // The free-quantity text is saved as typed.
                            if (SettingVariables.Product.IsDealAllowed)
                            {
                                salesReturnLineItemEntity.Deal = ((ctlGistTextBox)row.Cells[DealGridColumn].CellObject).Text;
                            }
                            ctlGistTextBox AmountComponent = (ctlGistTextBox)row.Cells[AmountGridColumn].CellObject;
                            ctlGistTextBox DiscountComponent = (ctlGistTextBox)row.Cells[DiscountGridColumn].CellObject;
                            salesReturnLineItemEntity.Discount1 = DiscountComponent.TextBoxDecimal;
                            salesReturnLineItemEntity.Discount1Amount = DiscountComponent.Tag != null ? Decimal.Parse(DiscountComponent.Tag.ToString()) : 0;
                            salesReturnLineItemEntity.LineItemAmount = AmountComponent.TextBoxDecimal;
                            salesReturnLineItemEntity.TaxableValue = AmountComponent.Tag != null ? decimal.Parse(Convert.ToString(AmountComponent.Tag)) : 0;
                            if (row.AdditionalInfo != null)
                            {
                                SelectedBatchAddionalInfo batchAddionalInfo = row.AdditionalInfo as SelectedBatchAddionalInfo;
                                if (batchAddionalInfo != null)
                                {
                                    // A row with no godown, or an empty one, falls back to the
                                    // default godown read at the start of this method.
                                    salesReturnLineItemEntity.GodownId = batchAddionalInfo.GodownId == null
                                        || batchAddionalInfo.GodownId == Guid.Empty ? defaultGodownEntity.GodownId : batchAddionalInfo.GodownId;
                                    salesReturnLineItemEntity.BatchId = batchAddionalInfo.BatchId;
                                    salesReturnLineItemEntity.Rack = batchAddionalInfo.Rack;
                                    salesReturnLineItemEntity.MRP = batchAddionalInfo.MRP;
                                    salesReturnLineItemEntity.PurchaseRate = batchAddionalInfo.PurchaseRate;
                                }
                            }
                            SalesReturnLineItemList.Add(salesReturnLineItemEntity);
                        }

                    }
                }
            }
            return SalesReturnLineItemList;
        }

        /// <summary>
        /// Deletes the loaded voucher; nothing happens when none is loaded. On success the screen
        /// is cleared, otherwise the business layer's message is shown.
        /// </summary>
        public override void Delete()
        {
            BeforeTransactionDelete();
            if (Id != null)
            {
                Guid salesReturnId = Guid.Parse(Convert.ToString(Id));

                SalesReturnOperationsBAL salesReturnOperationsBAL = new SalesReturnOperationsBAL(
                    GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                DeleteResult deleteResult = salesReturnOperationsBAL.Delete(salesReturnId);
                // Only DeleteSuccess clears the screen; any other state keeps the voucher on
                // screen.
                if (deleteResult.Status == DeleteResult.DeleteState.DeleteSuccess)
                {
                    ClearInput();
                }
                else
                {
                    ShowMessage(deleteResult.Message);
                }
                // The base class is told the result in both cases.
                base.Delete(deleteResult);

            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Loads a stored return into the screen with the wait indicator shown. It fills the header
        /// and footer, the address, each line in creation order with its stored amounts, tags and
        /// batch info, then a trailing blank row and fresh totals. Nothing changes when no voucher
        /// is found.
        /// </summary>
        public void LoadSalesReturn(Guid purRetId)
        {
            try
            {
                ((BaseWindow)ParentForm).ShowWait();

                SalesReturnOperationsBAL salesReturnBAL = new SalesReturnOperationsBAL(
                    GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                SalesReturnEntity salesReturnEntity = salesReturnBAL.Get(purRetId);
                if (salesReturnEntity != null)
                {
                    // ClearInput resets Id to null, so the loaded id is assigned after it.
                    ClearInput();
                    Id = purRetId;
                    isInterstate = salesReturnEntity.IsInterstate ?? false;
                    txtInvoiceNumber.Text = salesReturnEntity.InvoiceNumber;
                    txtInvoiceDate.Text = salesReturnEntity.InvoiceDate.ToString(SettingVariables.Business.DateFormat);
                    txtVoucherType.Text = salesReturnEntity.VoucherType.VoucherTypeName;
                    txtVoucherType.SelectedId = salesReturnEntity.VoucherTypeId;
                    SelectedVoucherTypeEnum = (Enums.VoucherTypeEnum)salesReturnEntity.VoucherTypeId;
                    txtBuyer.Text = salesReturnEntity.Account.AccountName;
                    txtBuyer.SelectedId = salesReturnEntity.CustomerId;
                    txtPurReturnAccount.Text = salesReturnEntity.Account1.AccountName;
                    txtPurReturnAccount.SelectedId = salesReturnEntity.SalesReturnAccountId;
                    txtDiscount.Text = (salesReturnEntity.BillDiscount.HasValue ? salesReturnEntity.BillDiscount.Value : 0).ToString(SettingVariables.Business.AmountFormat);
                    txtRoundOff.Text = (salesReturnEntity.RoundOffAmount.HasValue ? salesReturnEntity.RoundOffAmount.Value : 0).ToString(SettingVariables.Business.AmountFormat);
                    // A stored reason of 0 shows the LaterReturn text and keeps the SelectedId
                    // that ClearInput set.
                    txtReturnType.Text = (ReturnTypeEnum)salesReturnEntity.ReturnReasonId != 0 ? ((ReturnTypeEnum)salesReturnEntity.ReturnReasonId).ToString() : ReturnTypeEnum.LaterReturn.ToString();
                    if ((ReturnTypeEnum)salesReturnEntity.ReturnReasonId != 0)
                        txtReturnType.SelectedId = salesReturnEntity.ReturnReasonId;
                    txtNarration.Text = salesReturnEntity.Narration;
                    txtOriginalInvoiceNo.Text = salesReturnEntity.OriginalInvoiceNo;
                    if (salesReturnEntity.OriginalInvoiceDate.HasValue)
                        txtOriginalInvoiceDate.Text = salesReturnEntity.OriginalInvoiceDate.Value.ToString(SettingVariables.Business.DateFormat);

                    salesAccountAddressEntity = salesReturnEntity.SalesReturnAccountAddress;
                    oldBuyerId = salesReturnEntity.CustomerId;
                    SetLocalIntrastateSales();

                    // Keeps the batch ids of the loaded lines.
                    if (salesReturnEntity.SalesReturnLineItems != null)
                    {
                        lstOldBatchId = salesReturnEntity.SalesReturnLineItems.Select(w => w.ProductBatch.BatchId).ToList();
                    }
                    // Columns are rebuilt without a blank row, so the loaded lines start at row 0
                    // and the loop index i matches each row.
                    BindGrid(false);
                    int i = 0;
                    if (salesReturnEntity.SalesReturnLineItems != null)
                        foreach (SalesReturnLineItemEntity item in salesReturnEntity.SalesReturnLineItems.ToList().OrderBy(o => o.CreatedOn).ToList())
                        {
                            // Stored values are put into the cells directly, and rows are not
                            // repriced, so amounts appear as saved.
                            GridRow addRow = AddGridEmptyRow();
                            addRow.RowId = item.Id;
                            ((ctlGistTextBox)addRow.Cells[ProductNameGridColumn].CellObject).Text = item.ProductBatch.ProductName;
                            ((ctlGistTextBox)addRow.Cells[ProductNameGridColumn].CellObject).SelectedId = item.ProductBatch.ProductId;
                            ((ctlGistTextBox)addRow.Cells[ProductNameGridColumn].CellObject).Tag = item.BatchId;
                            ((ctlGistTextBox)addRow.Cells[QuantityGridColumn].CellObject).Text =
                                item.Quantity.ToString(item.ProductBatch.QuantityFormat);
                            if (SettingVariables.Product.ShowUnitConversation)
                            {
                                ((ctlGistTextBox)addRow.Cells[BulkQuantityGridColumn].CellObject).Text =
                                item.BulkQuantity.ToString(item.ProductBatch.QuantityFormat);
                                ((ctlGistTextBox)addRow.Cells[BulkRateGridColumn].CellObject).Text =
                                item.BulkSalesRate.ToString(SettingVariables.Business.AmountFormat);
                            }
                            if (SettingVariables.Product.IsDealAllowed)
                            {
                                ((ctlGistTextBox)addRow.Cells[DealGridColumn].CellObject).Text = item.Deal;
                            }
                            addRow.AdditionalInfo = new SelectedBatchAddionalInfo()
                            {
                                GodownId = item.GodownId,
                                BatchId = item.BatchId,
                                PurchaseRate = item.ProductBatch.PurchaseRate,
                                SalesRate = item.SalesRate,
                                MRP = item.MRP,
                                BulkPurchaseRate = item.BulkPurchaseRate,
                                BulkSalesRate = item.BulkSalesRate,

                            };
                            ((ctlGistTextBox)addRow.Cells[RateGridColumn].CellObject).Text =
                                item.SalesRate.ToString(SettingVariables.Business.AmountFormat);
                            ((ctlGistTextBox)addRow.Cells[DiscountGridColumn].CellObject).Text =
                               (item.Discount1.HasValue ? item.Discount1.Value : 0).ToString(SettingVariables.Business.AmountFormat);
                            ((ctlGistTextBox)addRow.Cells[DiscountGridColumn].CellObject).Tag =
                               (item.Discount1Amount.HasValue ? item.Discount1Amount.Value : 0).ToString(SettingVariables.Business.AmountFormat);
                            ((ctlGistTextBox)addRow.Cells[TaxGridColumn].CellObject).Text =
                              (item.Tax.HasValue ? item.Tax.Value : 0).ToString(SettingVariables.Business.AmountFormat);
                            ((ctlGistTextBox)addRow.Cells[TaxGridColumn].CellObject).Tag =
                              item.TaxAmount.HasValue ? item.TaxAmount.Value : 0;
                            // The stored tax account is put back on the tax cell, so a resave
                            // without retyping keeps the same account in taxBreakup.
                            if (item.TaxAccountId.HasValue)
                                ((ctlGistTextBox)addRow.Cells[TaxGridColumn].CellObject).SelectedId = item.TaxAccountId.Value;

                            // The tax cell is read-only unless the batch's tax type is fixed or
                            // fixed-inclusive, the same rule grid_AfterSelect applies, and that
                            // type is kept in the row info for later pricing.
                            ProductTaxTypeEnum taxType = (ProductTaxTypeEnum)item.ProductBatch.SalesTaxTypeId;
                            ((ctlGistTextBox)addRow.Cells[TaxGridColumn].CellObject).ReadOnly =
                                !(taxType == ProductTaxTypeEnum.Fixed || taxType == ProductTaxTypeEnum.FixedInclusive);
                            ((SelectedBatchAddionalInfo)addRow.AdditionalInfo).SelectedTaxTypeId = taxType;

                            ((ctlGistTextBox)addRow.Cells[AmountGridColumn].CellObject).Text =
                              item.LineItemAmount.ToString(SettingVariables.Business.AmountFormat);
                            ((ctlGistTextBox)addRow.Cells[AmountGridColumn].CellObject).Tag =
                             item.TaxableValue;

                            // Uses the loop index as the row index, which matches because each
                            // loaded line is appended in order after an empty grid.
                            SetUnitName(i, item.ProductBatch.PurchaseUnitName, item.ProductBatch.SalesUnitName);
                            i++;
                        }
                    // A trailing blank row for new entries, then totals rebuilt from the loaded
                    // amounts and tags.
                    AddGridEmptyRow();
                    CalculateNetAmount();
                    SetDefaultFocus();
                }
                return;
            }
            catch
            {
                throw;
            }
            finally
            {
                ((BaseWindow)ParentForm).HideWait();
            }
        }

        private void lblCounterName_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Tells the host to close with Cancel, passing the current voucher id.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (ControlCloseEvent != null)
            {
                ControlCloseEvent(this, new WindowCloseEventArgs() { Id = new IdValue { Id = Id }, Result = DialogResult.Cancel });
            }
        }

        /// <summary>
        /// Opens the address popup for the picked customer; without a customer the click does
        /// nothing.
        /// </summary>
        private void lblLocalOrInterstateSales_Click(object sender, EventArgs e)
        {
            if (txtBuyer.SelectedId != null && !string.IsNullOrEmpty(txtBuyer.SelectedId.ToString()))
            {
                Guid buyerId = Guid.Parse(Convert.ToString(txtBuyer.SelectedId));
                AccountEntity accountEntity = accountOperationsBAL.GetAccount(buyerId, false, true, true, true, true);
                if (accountEntity != null)
                {
                    ShowAddressPopup(accountEntity);
                }
            }
        }

        /// <summary>
        /// Applies the address saved in the popup, on Yes only, and recomputes interstate from it.
        /// The tax labels are refreshed afterwards, because the CGST/SGST split depends on
        /// isInterstate.
        /// </summary>
        private void salesBuyerDetailsControl_SaveEvent(object sender, SaveEventArgs e)
        {
            if (e.DialogAnswer == DialogResult.Yes)
            {
                ((BaseWindow)ParentForm).HidePopup();
                salesAccountAddressEntity = (PurSalesAccountAddressEntity)e.AdditionalInfo;
                if (salesAccountAddressEntity != null)
                {
                    // Interstate needs a state name and a state id that differs from the business
                    // state; an address with no state name counts as within the state.
                    this.isInterstate = !string.IsNullOrEmpty(salesAccountAddressEntity.StateName)
                        && salesAccountAddressEntity.StateId != SettingVariables.Business.StateId;
                    SetLocalIntrastateSales();
                }
                // Runs even when the popup returned no address, so the labels always match the
                // current isInterstate.
                CalculateNetAmount();
                txtBuyer.SetFocus();
            }
        }

        /// <summary>
        /// Shows the address popup for the account, prefilled with the voucher's current address
        /// entity and the customer list.
        /// </summary>
        private void ShowAddressPopup(AccountEntity accountEntity)
        {
            if (salesBuyerDetailsControl == null)
            {
                salesBuyerDetailsControl = new ctlAccountAddressDetails();
                salesBuyerDetailsControl.SaveEvent += new EventHandler<SaveEventArgs>(salesBuyerDetailsControl_SaveEvent);
            }
            salesBuyerDetailsControl.AccountId = accountEntity.AccountId;
            // IsCash is set from AccountTypeId being 1; IsNewVoucher is set when no voucher id is
            // held.
            salesBuyerDetailsControl.IsCash = accountEntity.AccountTypeId == 1;
            salesBuyerDetailsControl.IsNewVoucher = Id == null || string.IsNullOrEmpty(Convert.ToString(Id));
            salesBuyerDetailsControl.AccountAddressEntity = salesAccountAddressEntity;
            salesBuyerDetailsControl.SetAccounts(lstBuyer);
            ((BaseWindow)ParentForm).ShowPopup(salesBuyerDetailsControl, txtBuyer);
            salesBuyerDetailsControl.Focus();
        }
    }
}
