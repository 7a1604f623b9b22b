/*
 * Drives a purchase-return voucher screen with three parts: a header of date, number, voucher
 * type, supplier and return account; a grid of returned product lines; and a footer of bill
 * discount, round-off, reason and original invoice details. Supplier and account lists load in the
 * background at construction, the grid's columns are built on first entry, and picking a supplier
 * starts a second background load of that supplier's balance. Each edit to a grid cell
 * recalculates its row in CalculateItemAmount, which then totals all rows in CalculateNetAmount.
 * The totals stay in private fields until Save reads them. Save validates, gathers the rows with
 * GetGridLineItems (which also rebuilds the per-account tax breakup) and hands header and lines to
 * the purchase-return business layer, while LoadPurchaseReturn fills the same controls from a
 * stored return.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using RenneLia;
using RenneLia.CustomControls;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Common.Resources;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Common.DeleteOperations;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Master.ProductBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.SystemBAL;
using RenneLia.CommonEntities;
using RenneLia.CommonUserControls;
using RenneLia.CoreControls.BindItems;
using RenneLia.EventArguments;
using RenneLia.CoreControls.CoreControls.InputControls;
using RenneLia.CoreControls.UserControls;
using InventoryControls.TaxControls;


namespace InventoryControls.PurchaseReturnControls
{
    public partial class ctlPurchaseReturn : InventoryControlBase
    {
        #region Variable and Properties

        /// <summary>
        /// Batch ids of the lines of a loaded return, filled in LoadPurchaseReturn and emptied in
        /// ClearInput.
        /// </summary>
        List<Guid> lstOldBatchId;

        /// <summary>
        /// Sum of the Amount cells of counted rows, written only by CalculateNetAmount and sent by
        /// Save as LineItemTotal.
        /// </summary>
        private decimal lineItemTotal;
        /// <summary>
        /// Grand total after bill discount and round-off, written only by CalculateNetAmount. Save
        /// sends whatever the last recalculation left here, so any input that affects it must end
        /// in a CalculateNetAmount call.
        /// </summary>
        private decimal PurchaseReturnNetTotal;

        /// <summary>
        /// Column header names that are also the keys of each row's Cells dictionary, so every cell
        /// lookup in this class depends on these strings matching the columns BindGrid creates.
        /// </summary>
        const string ProductNameGridColumn = "Product";
        const string ExpDateGridColumn = "Exp Date";
        const string ColorGridColumn = "Color";
        const string SizeGridColumn = "Size";
        /// <summary>
        /// The bulk columns exist only when ShowUnitConversation is on, and the deal column only
        /// when IsDealAllowed is on; code that reads these cells checks the same setting first,
        /// because otherwise the key is absent.
        /// </summary>
        const string BulkQuantityGridColumn = "Bulk Quantity";
        const string QuantityGridColumn = "Quantity";
        const string DealGridColumn = "+ Free";
        const string UnitGridColumn = "Unit";
        const string BulkRateGridColumn = "Bulk Rate";
        const string RateGridColumn = "Rate";
        const string MRPGridColumn = "MRP";
        const string DiscountGridColumn = "Discount%";
        const string TaxGridColumn = "Tax%";
        const string AmountGridColumn = "Amount";


        /// <summary>
        /// Supplier list filled by DoLoadAsyncRecords and bound in LoadAsyncRecords_Completed.
        /// </summary>
        List<AccountSqlHelperEntity> lstSupplier;
        /// <summary>
        /// Filled only when return-account selection is enabled in settings; otherwise it stays
        /// null and BindPurchaseReturnAccount skips binding it.
        /// </summary>
        ReadOnlyCollection<AccountEntity> lstPurchaseReturnAccount;
        GistGrid grid;
        GistListViewWithActionBar listViewProductSelect;
        GistListViewWithActionBar listViewSupplier;
        GistListViewWithActionBar listViewPurchaseReturnAccount;
        GistListViewWithActionBar listviewVoucherType;
        GistListViewWithActionBar listviewReturnType;
        /// <summary>
        /// True when the supplier's state differs from the business state, or after the user
        /// toggles the label. It decides the CGST/SGST split on screen and which GST accounts
        /// receive tax in GetGridLineItems.
        /// </summary>
        bool isInterstate = false;
        /// <summary>
        /// Lets the Enter handler build the grid columns only on the first entry.
        /// </summary>
        bool firstTimeLoaded = true;
        /// <summary>
        /// Written by the background select-list work and read by its completion handler to show
        /// the balance.
        /// </summary>
        decimal buyerBalance = decimal.Zero;
        string buyerAddress1 = String.Empty;
        string buyerAddress2 = String.Empty;
        /// <summary>
        /// The voucher type in use; number generation, tax account lookup, the tax popup and Save
        /// all read it.
        /// </summary>
        public Enums.VoucherTypeEnum SelectedVoucherTypeEnum { get; set; }
        /// <summary>
        /// Must be set before BindVoucherType runs, since that method fetches the voucher types
        /// under this parent.
        /// </summary>
        public Enums.VoucherTypeEnum ParentVoucherTypeEnum { get; set; }
        ReadOnlyCollection<ProductEntity> lstProduct;
        ctlBatchSelect batchSelectControl;

        /// <summary>
        /// Fetches the stock of one batch away from the UI thread for the hint beside a grid cell;
        /// ShowBatchStock starts it only when it is idle, so one request runs at a time.
        /// </summary>
        BackgroundWorker backgroundWorkerProductStock;
        /// <summary>
        /// Created on first need and reused for every later tax-creation prompt.
        /// </summary>
        ctlTaxCreatePopupControl taxCreatePopupControl = null;
        AccountOperationsBAL accountOperationsBAL;
        ProductOperationsBAL productOperations;
        ProductSqlHelperBAL productSqlHelperBAL;

        /// <summary>
        /// Tax amount per tax account for the current lines. GetGridLineItems clears and refills
        /// it, and Save hands this dictionary to the entity.
        /// </summary>
        Dictionary<Guid, decimal> taxBreakup;

        /// <summary>
        /// Both are reset and re-summed on every CalculateNetAmount call, and Save sends them with
        /// the header.
        /// </summary>
        private decimal lineItemDiscountTotal;
        private decimal lineItemTaxTotal;

        public event EventHandler<WindowCloseEventArgs> ControlCloseEvent;
        public event EventHandler<SaveEventArgs> SaveAccountEvent;


        /// <summary>
        /// Last product text that started a search, so repeated change events with the same text do
        /// not query again.
        /// </summary>
        string oldProductName = string.Empty;
        #endregion

        #region Constructors

        /// <summary>
        /// Builds the grid and the pop-up lists, wires their events, binds voucher types and starts
        /// the background supplier load. The return date defaults to the current date and the
        /// return reason to INWARD_DEFECTIVE.
        /// </summary>
        public ctlPurchaseReturn()
        {
            InitializeComponent();

            // The setup runs only outside the designer, since it reads global settings and calls
            // the business layer.
            if (!DesignMode)
            {
                // The business-layer helpers must exist before any handler below can use them.
                ResetObjectInstances();
                taxBreakup=new Dictionary<Guid, decimal>();
                batchSelectControl=new ctlBatchSelect();
                lstOldBatchId= new List<Guid>();
                // ParentVoucherTypeEnum must be set before BindVoucherType is called below;
                // SelectedVoucherTypeEnum keeps this value if no voucher types come back.
                ParentVoucherTypeEnum = Enums.VoucherTypeEnum.PurchaseReturn;
                SelectedVoucherTypeEnum = Enums.VoucherTypeEnum.PurchaseReturn;
                grid = new GistGrid();
                // Leaving the grid's last column moves focus to the bill discount box.
                grid.NextControl = txtDiscount;
                pnlProducts.Controls.Add(grid);
                grid.Dock = DockStyle.Fill;
                grid.TabIndex = 12;
                listViewProductSelect = new GistListViewWithActionBar();
                listViewSupplier = new GistListViewWithActionBar();
                listViewPurchaseReturnAccount = new GistListViewWithActionBar() { Visible = false };
                listviewVoucherType = new GistListViewWithActionBar();
                // The reason list has no header, is 300 by 300 and starts hidden; the Load handler
                // sets its position.
                listviewReturnType = new GistListViewWithActionBar() { Visible = false, Height = 300, Width = 300,
                                                                                HeaderStyle = ColumnHeaderStyle.None};
                backgroundWorkerProductStock = new BackgroundWorker();
                backgroundWorkerProductStock.DoWork += backgroundWorkerProductStock_DoWork;
                backgroundWorkerProductStock.RunWorkerCompleted += backgroundWorkerProductStock_RunWorkerCompleted;

                // Added to this control's own Controls so the lists can overlay the panels; the
                // product list is added in the Load handler instead.
                Controls.Add(listViewSupplier);
                Controls.Add(listViewPurchaseReturnAccount);
                Controls.Add(listviewVoucherType);
                
                Controls.Add(batchSelectControl);
                Controls.Add(listviewReturnType);
                batchSelectControl.Visible = false;
                txtSupplier.AfterSelect += txtSupplier_AfterSelect;
                txtVoucherType.AfterSelect += txtVoucherType_AfterSelect;
                txtInvoiceNumber.OnLeave += txtInvoiceNumber_OnLeave;

                // Grid events carry all per-row work: selection fills products and batches, value
                // changes recalculate, and deletes keep an empty row.
                grid.AfterSelect += grid_AfterSelect;
                grid.AfterValueChanged += grid_AfterValueChanged;
                grid.AfterRowDelete += grid_AfterRowDelete;
                grid.GridOnKeyPreview += grid_GridOnKeyPreview;
                grid.ListAfterShow += grid_ListAfterShow;
                grid.TextBoxValueChanged += grid_TextBoxValueChanged;
                batchSelectControl.SelectBatchEvent += PurchaseReturnLineItemControl_SelectBatchEvent;
                txtDiscount.AfterValueChanged += txtDiscount_AfterValueChanged;
                txtRoundOff.AfterValueChanged += txtRoundOff_AfterValueChanged;
                txtOriginalInvoiceNo.OnLeave += TxtOriginalInvoiceNo_OnLeave;

                // Voucher types bind first so that SelectedVoucherTypeEnum is settled before any
                // voucher-number lookup.
                BindVoucherType();
                txtInvoiceDate.Text = GlobalVariables.CurrentDate.ToString(SettingVariables.Business.DateFormat);
                // Shows a placeholder item in the supplier list until the background load
                // completes and rebinds it.
                listViewSupplier.AddLoadingItem();
                // A null argument loads the whole supplier list; the work and completion overrides
                // below do the loading and binding.
                LoadAsync(null);

                txtSupplier.ListviewControl = listViewSupplier;
                txtSupplier.DoNotClearListViewItems = true;
                txtSupplier.ShowListviewActualSize = true;
                txtSupplier.ListviewOnFocus= true;
                txtSupplier.F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.UserF2Key08;

                txtReturnType.ListviewControl = listviewReturnType;
                txtReturnType.ListviewOnFocus = true;
                txtReturnType.DoNotClearListViewItems = true;
                txtReturnType.ShowListviewActualSize = true;
                // Every new return starts with INWARD_DEFECTIVE as its reason, and ClearInput
                // restores the same default. Save parses this SelectedId, so it must never be left
                // null.
                txtReturnType.SelectedId = (short)Enums.ReturnTypeEnum.INWARD_DEFECTIVE; 
                txtReturnType.Text = Enums.ReturnTypeEnum.INWARD_DEFECTIVE.ToString();

                listViewProductSelect.Visible = false;
                // The balance stays hidden until a supplier's balance has been loaded.
                lblBalance.Visible = false;
            }
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Once both a supplier and an original invoice number are present, looks up that
        /// supplier's purchase by the number. If found and the original date is still empty, the
        /// date is copied from the purchase and any message is cleared. If found while a date is
        /// already typed, nothing changes, so a user-entered date is never overwritten. If not
        /// found, a message names the number and the supplier.
        /// </summary>
        void TxtOriginalInvoiceNo_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            if (txtSupplier.SelectedId != null && !string.IsNullOrEmpty(txtSupplier.SelectedId.ToString())
                && !string.IsNullOrEmpty(txtOriginalInvoiceNo.Text))
            {
                var result = new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId)
                    .GetPurchaseByBuyerInvoiceNumber(Guid.Parse(txtSupplier.SelectedId.ToString()), txtOriginalInvoiceNo.Text);

                if (result != null && string.IsNullOrEmpty(txtOriginalInvoiceDate.Text))
                {
                    txtOriginalInvoiceDate.Text = result.InvoiceDate.ToString(SettingVariables.Business.DateFormat);
                    HideMessage();
                }
                else if (result == null)
                {
                    ShowMessage(string.Format("Not found invoice {0} for {1}", txtOriginalInvoiceNo.Text, txtSupplier.Text));
                }
            }
        }

        /// <summary>
        /// On leaving the return number box, an empty box is filled with the next number from
        /// GetMaxVoucherNumber for the selected voucher type. The suffix that call returns is not
        /// used here. The duplicate check then runs whether the number was typed or generated.
        /// </summary>
        void txtInvoiceNumber_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            if(string.IsNullOrEmpty(txtInvoiceNumber.Text))
            {
                var salesOperationsBAL = new PurchaseReturnOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                                                                  GlobalVariables.YearId);
                long voucherNumberSuffix;
                txtInvoiceNumber.Text = salesOperationsBAL.GetMaxVoucherNumber((short)SelectedVoucherTypeEnum,out voucherNumberSuffix);
            }
            IsDuplicateReturnNumber();
        }

        /// <summary>
        /// Rebuilds the business-layer helpers from the current user, business and year ids.
        /// ClearInput calls it again, so a cleared screen works with the ids in force at that time.
        /// </summary>
        void ResetObjectInstances()
        {
            accountOperationsBAL = new AccountOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            productOperations = new ProductOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            productSqlHelperBAL = new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);
        }
        /// <summary>
        /// Restarts the background load of suppliers and return accounts, as the constructor does.
        /// </summary>
        public
         void LoadSupplier()
        {
            LoadAsync(null);
        }

        /// <summary>
        /// Writes the label text from isInterstate; the text invites a click, which
        /// lblLocalOrInterstatePurchase_Click handles by toggling the flag.
        /// </summary>
        void SetLocalIntrastatePurchase()
        {
            if (isInterstate)
            {
                lblLocalOrInterstatePurchase.Text = "INTER STATE PURCHASE (Click to Change)";
            }
            else
            {
                lblLocalOrInterstatePurchase.Text = "WITHIN STATE PURCHASE (Click to Change)";
            }
        }

        /// <summary>
        /// Keeps every field and row but drops the record id and the return number, and sets each
        /// row's RowId to Guid.Empty. Neither the header nor any line then keeps the identity of
        /// the return it was copied from.
        /// </summary>
        public
         void Cloning()
        {
            Id = null;
            txtInvoiceNumber.Text = string.Empty;
            foreach (GridRow gridRow in grid.Rows)
            {
                gridRow.RowId = Guid.Empty; ;
            }
        }

        /// <summary>
        /// Runs after the stock lookup. A result of zero or more is written into the hint as "
        /// Stock: " with the amount format. A negative result leaves the hint text as it was, and
        /// the hint is shown in both cases.
        /// </summary>
        void backgroundWorkerProductStock_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var balanceParams = (ProductBalanceParams)e.Result;

            if (balanceParams.Result >= decimal.Zero)
            {
                balanceParams.Control.Text = string.Format(CultureInfo.InvariantCulture, "  Stock: {0}",
                                                           balanceParams.Result.ToString(SettingVariables.Business.AmountFormat));
            }
            balanceParams.Control.Visible = true;
        }

        /// <summary>
        /// Runs on the worker with the parameters built by ShowBatchStock. It returns the same
        /// parameter object with the stock filled in, so the completion handler knows which hint
        /// control to update.
        /// </summary>
        void backgroundWorkerProductStock_DoWork(object sender, DoWorkEventArgs e)
        {
            var balanceParams = (ProductBalanceParams)e.Argument;
            var id = balanceParams.Id;
            var result = productSqlHelperBAL.GetBatchCurrentStockInBulk(id);
            balanceParams.Result = result;
            e.Result = balanceParams;
        }

      
        /// <summary>
        /// Starts a product search from an edit in the product cell. Clearing the cell resets
        /// oldProductName so the next typed text searches again. A search runs when the text is
        /// exactly GlobalVariables.OpenSearchListMinlength characters long, or is longer than one
        /// character and ends in "%"; for example, typing "ab%" searches with "ab%". The text must
        /// also differ from oldProductName, so the same text never loads twice in a row.
        /// </summary>
        void grid_TextBoxValueChanged(object sender, TextValueChangedEventArgs e)
        {
            if (e.ColumnName == ProductNameGridColumn && string.IsNullOrEmpty(e.TextBoxControl.Text))
            {
                oldProductName = string.Empty;
            }
            if ((e.ColumnName == ProductNameGridColumn))
            {
                if ((e.TextBoxControl.Text.Length == GlobalVariables.OpenSearchListMinlength)
                    || (
                    (e.TextBoxControl.Text.Length > 1) && (e.TextBoxControl.Text.EndsWith("%"))
                    )
                    )
                {
                    if (e.TextBoxControl.Text != oldProductName)
                    {
                        oldProductName = e.TextBoxControl.Text;
                        // The shared product list is attached to this cell before it is filled, so
                        // the selection comes back through grid_AfterSelect.
                        e.TextBoxControl.ListviewControl = listViewProductSelect;
                        ProductList(e.TextBoxControl.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Queries products with stock whose name, or code when the product setting says so,
        /// matches the given start. The results are bound into the shared product list, which is
        /// brought to the front so it shows above the grid.
        /// </summary>
        void ProductList(string productNameStart)
        {
            var products = new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId).GetProductWithStockForPurchase(productNameStart, SettingVariables.Product.SearchByProductCode);
            BindListItems.BindProductForPurchaseList(listViewProductSelect, products, false, true,true);
            listViewProductSelect.BringToFront();
            listViewProductSelect.Visible = true;
            listViewProductSelect.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        }

        /// <summary>
        /// When a list opens on a non-empty product cell, the list is reloaded with only the first
        /// character of the text, and the cell then finds its current text in that list; for
        /// "Sugar" the query is "S".
        /// </summary>
        void grid_ListAfterShow(object sender, ListAfterShowEventArgs e)
        {
            if ((e.TextBox.ColumnName == ProductNameGridColumn)&& (e.TextBox != null && !string.IsNullOrEmpty(e.TextBox.Text)))
            {
                ProductList(e.TextBox.Text.Substring(0, 1));
                e.TextBox.FindListItemByText();
            }
        }

        /// <summary>
        /// Handles Enter and Tab inside the grid. From the deal cell, focus jumps straight to the
        /// rate cell of the same row. From the tax cell, when GST accounts are not kept separate,
        /// the typed percentage is matched to a purchase tax account for the voucher type. A match
        /// is stored in the cell's SelectedId, which GetGridLineItems later uses as the key in
        /// taxBreakup.
        /// </summary>
        void grid_GridOnKeyPreview(object sender, GridOnKeyPreviewEventArgs e)
        {
            var ctlGistTextBox = e.Sender as ctlGistTextBox;
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Tab))
            {
                if (ctlGistTextBox != null && ctlGistTextBox.ColumnName == DealGridColumn)
                {
                    var rateCell = (ctlGistTextBox)grid.Rows[ctlGistTextBox.RowIndex].Cells[RateGridColumn].CellObject;
                    if (rateCell != null)
                    {
                        rateCell.SetFocus();
                    }
                }
                else if (ctlGistTextBox.ColumnName == TaxGridColumn && !SettingVariables.Business.BusinessTax.SeperateGSTAccounts)
                {
                    var taxPercentage = ctlGistTextBox.TextBoxDecimal;
                    var taxAccountId = accountOperationsBAL.IsPurchaseTaxAccountExist(taxPercentage,SelectedVoucherTypeEnum);
                    // No account exists for this percentage. The parent window's yes/no result is
                    // routed to taxCreate_MessageYesNoClosedCompleted, which unsubscribes itself
                    // so it answers this prompt only.
                    if (taxAccountId == Guid.Empty)
                    {
                        ((BaseWindow)ParentForm).MessageYesNoClosedCompleted += taxCreate_MessageYesNoClosedCompleted;
                        ShowConfirmationMessage(ctlGistTextBox, GistResource.TaxTypeUndefinedTitle,
                                                string.Format(GistResource.TaxNotCreatedMsg, taxPercentage));
                    }
                    else
                    {
                        ctlGistTextBox.SelectedId = taxAccountId;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the answer to the missing-tax-account prompt. On yes, it finds the voucher
        /// type's tax type and its purchase duty tax classes, takes the one with the lowest ClassId
        /// and opens the tax creation popup for the cell's percentage. If the voucher type, its tax
        /// type or the classes are missing, it shows an error and keeps focus on the cell. On any
        /// other answer, the tax cell is emptied and the row recalculated, so the line carries no
        /// tax rather than an unmatched rate.
        /// </summary>
        void taxCreate_MessageYesNoClosedCompleted(object sender, WindowCloseEventArgs e)
        {
            ((BaseWindow)ParentForm).MessageYesNoClosedCompleted -= taxCreate_MessageYesNoClosedCompleted;
            var textTax = sender as ctlGistTextBox;
            // Every path inside this branch returns when the cell is known. The clearing below
            // therefore runs only on a negative answer or when sender is not a text box.
            if (e.Result == DialogResult.OK || e.Result == DialogResult.Yes)
            {
                if(textTax !=null)
                {
                    var systemOperationsBAL = new SystemOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                    var voucherType = systemOperationsBAL.GetVoucherType((short) SelectedVoucherTypeEnum);
                    if (voucherType != null)
                    {
                         if (voucherType.TaxTypeId.HasValue)
                        {
                            var DutyTaxClasses =  systemOperationsBAL.GetDutyTaxClassesForPurchase(voucherType.TaxTypeId.Value);
                               if (DutyTaxClasses != null && DutyTaxClasses.Count > 0)
                            {
                                // Classes with ids 3, 1 and 2 give class 1.
                                var dutyTaxCalss = DutyTaxClasses.OrderBy(o => o.ClassId).FirstOrDefault();
                                if (taxCreatePopupControl == null)
                                {
                                    taxCreatePopupControl = new ctlTaxCreatePopupControl();
                                    Controls.Add(taxCreatePopupControl);
                                }

                                // This subscription is removed again in
                                // taxCreatePopupControl_SaveAccountEvent once the popup saves.
                                taxCreatePopupControl.SaveAccountEvent += taxCreatePopupControl_SaveAccountEvent;
                                taxCreatePopupControl.BindTaxDetails(SelectedVoucherTypeEnum, dutyTaxCalss.ClassId,
                                                                     textTax.TextBoxDecimal, textTax);
                                ((BaseWindow)ParentForm).ShowPopup(taxCreatePopupControl, (Control)textTax);
                                taxCreatePopupControl.Focus();
                                return;
                            }
                        textTax.SetFocus();
                        ShowMessage(textTax, GistResource.TaxTypeUndefinedTitle, GistResource.TaxTypeUndefinedMsg,
                                    MessageBoxIcon.Error);

                            return;
                        }
                    }
                     textTax.SetFocus();
                        ShowMessage(textTax, GistResource.TaxTypeUndefinedTitle, GistResource.TaxTypeUndefinedMsg,
                                    MessageBoxIcon.Error);
                    return;
                }

            }
            // Reached on a negative answer. Clearing the rate and recalculating removes its tax
            // from the row and from the totals.
            if (textTax != null)
            {
                textTax.Text = string.Empty;
                textTax.SetFocus();
                CalculateItemAmount(textTax.RowIndex);
            }
        }

        /// <summary>
        /// After the popup saves a tax account, this handler unsubscribes, closes the popup and
        /// returns focus. The cast requires the event to be raised with the tax cell as sender.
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
        /// Round-off and bill discount act only on the net total, so a changed value needs
        /// CalculateNetAmount alone, not a per-row recalculation.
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
        /// Converts the chosen list id to the voucher type enum through a short; an id of "12"
        /// becomes voucher type 12. When return-account selection is disabled in settings, focus
        /// skips that field and goes to the product panel.
        /// </summary>
        void txtVoucherType_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            if (txtVoucherType.SelectedId != null)
            {
                SelectedVoucherTypeEnum = (Enums.VoucherTypeEnum)short.Parse(e.Id.ToString());
                if (!SettingVariables.PurchaseReturn.EnablePurReturnAccountSelection)
                {
                    pnlProducts.Focus();
                }
            }
        }

        /// <summary>
        /// Loads the voucher types under ParentVoucherTypeEnum. With more than one, the field
        /// becomes an enabled pick list placed to its right, and the first type is preselected.
        /// With exactly one, that type is fixed and the field disabled. With none or null, nothing
        /// changes and the constructor's PurchaseReturn default stays.
        /// </summary>
        void BindVoucherType()
        {
            ReadOnlyCollection<VoucherTypeEntity> lstVouchertype = new SystemOperationsBAL(GlobalVariables.UserId,
                                                                            GlobalVariables.BusinessId,
                                                                            GlobalVariables.YearId).
                GetVoucherTypes(ParentVoucherTypeEnum);
            if (lstVouchertype != null)
            {
                if (lstVouchertype.Count > 1)
                {
                    listviewVoucherType.Left = txtVoucherType.Left + txtVoucherType.Width;
                    txtVoucherType.ListviewControl = listviewVoucherType;
                    txtVoucherType.Enabled = true;
                    txtVoucherType.BindVoucherType(lstVouchertype);
                    SelectedVoucherTypeEnum = (Enums.VoucherTypeEnum)lstVouchertype[0].VoucherTypeId;
                    txtVoucherType.SelectedId = lstVouchertype[0].VoucherTypeId;
                }
                else if (lstVouchertype.Count == 1)
                {
                    SelectedVoucherTypeEnum = (Enums.VoucherTypeEnum)lstVouchertype[0].VoucherTypeId;
                    txtVoucherType.SelectedId = lstVouchertype[0].VoucherTypeId;
                    txtVoucherType.Text = lstVouchertype[0].VoucherTypeName;
                    txtVoucherType.Enabled = false;
                }
            }

        }

        /// <summary>
        /// The grid always keeps at least one row to type into. After a delete, focus moves to the
        /// bill discount and the totals are redone without the removed row.
        /// </summary>
        void grid_AfterRowDelete(object sender, GridAfterDeleteRowEventArgs e)
        {
            if (grid.Rows.Count == 0)
            {
                AddGridEmptyRow();
            }
            txtDiscount.SetFocus();
            CalculateNetAmount();
        }

        /// <summary>
        /// Runs after a grid cell passes validation. For a changed quantity on a row whose batch
        /// has a godown, the entered stock is checked against that batch's stock in the godown.
        /// Rows changed in any amount-related column are then recalculated, and an edit in the last
        /// row appends a fresh empty row.
        /// </summary>
        void grid_AfterValueChanged(object sender, TextValueAfterValidateEventArgs e)
        {
            // Clears any earlier red warning before the checks run again.
            e.TextBoxControl.textBoxInput.ForeColor = Color.Black;
            if (e.IsValueChanged)
            {
                if (e.ColumnName == QuantityGridColumn || e.ColumnName == BulkQuantityGridColumn)
                {
                    if (grid.Rows[e.RowIndex].AdditionalInfo != null)
                    {
                        var selectedBatch = (SelectedBatchAddionalInfo)grid.Rows[e.RowIndex].AdditionalInfo;
                        if (selectedBatch.GodownId.HasValue && selectedBatch.GodownId != null &&
                            selectedBatch.GodownId != Guid.Empty)
                        {
                            var godownId = selectedBatch.GodownId.Value;
                            var batchId = selectedBatch.BatchId;
                            decimal bulkQuantity = 0;
                            var quantity = ((ctlGistTextBox)grid.Rows[e.RowIndex].Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
                            if (SettingVariables.Product.ShowUnitConversation)
                                bulkQuantity = ((ctlGistTextBox)grid.Rows[e.RowIndex].Cells[BulkQuantityGridColumn].CellObject).TextBoxDecimal;

                            // GetBatchTotalStock also returns the conversion factor. The entered
                            // stock counts bulk units times that factor plus loose units, so bulk
                            // 2 at factor 12 plus 5 loose gives 29.
                            decimal cF = decimal.One;
                            var stock = productOperations.GetBatchTotalStock(batchId, godownId,
                                                                             GlobalVariables.BusinessGroupSharing.BusinessGroupProductYearIds,
                                                                             out cF);
                            var entryStock = (bulkQuantity * cF) + quantity;

                            // An over-stock entry counts only when the value is positive, so zero
                            // or a cleared value never warns. With 29 entered against a stock of
                            // 20, the cell turns red.
                            if (stock < entryStock && e.TextBoxControl.TextBoxDecimal > decimal.Zero)
                            {
                                e.TextBoxControl.textBoxInput.ForeColor = Color.Red;
                                // When negative stock is not allowed, the value is cleared and a
                                // warning shown. The method then returns before the recalculation
                                // and the new-row step below.
                                if (!SettingVariables.Product.AllowNegativeStock)
                                {
                                    e.TextBoxControl.SetFocus();
                                    e.TextBoxControl.Text = string.Empty;
                                    ShowMessage(e.TextBoxControl, GistResource.NegativeStockTitle,
                                                string.Format(GistResource.NegativeStockMsg,
                                                              stock.ToString(SettingVariables.Business.
                                                                                            AmountFormat)),
                                                MessageBoxIcon.Warning);
                                    return;
                                }
                                // Otherwise the entry stays, in red, with a validation message and
                                // a tooltip giving the available stock.
                                grid.CellValidationMessage(e.TextBoxControl,
                                                           string.Format(GistResource.NegativeStockMsg,
                                                                         stock.ToString(
                                                                             SettingVariables.Business.AmountFormat)));
                                e.TextBoxControl.ShowToolTip(string.Format(GistResource.NegativeStockMsg,
                                                                           stock.ToString(
                                                                               SettingVariables.Business.
                                                                                                AmountFormat)));
                            }
                        }
                    }
                }
            }
            if (e.IsValueChanged)
            {
                if (e.ColumnName == QuantityGridColumn || e.ColumnName == RateGridColumn || e.ColumnName == DealGridColumn
                    || e.ColumnName == DiscountGridColumn || e.ColumnName == TaxGridColumn ||
                    e.ColumnName == BulkRateGridColumn || e.ColumnName == BulkQuantityGridColumn)
                {
                    CalculateItemAmount(e.RowIndex);
                }
            }
            // Typing into the last row always leaves a blank row below it for the next product.
            if (grid.Rows.Count == e.RowIndex + 1)
            {
                AddGridEmptyRow();
            }
        }

        /// <summary>
        /// Puts unit-name hints beside the quantity cells. When unit conversion is on, the bulk
        /// quantity cell gets the sales unit name and the quantity cell the purchase unit name;
        /// otherwise only the quantity cell gets the purchase unit name.
        /// </summary>
        void SetUnitName(int rowId, string purchaseUnitName, string salesUnitName)
        {
            if (SettingVariables.Product.ShowUnitConversation)
            {
                var textBulkQuantity = (ctlGistTextBox)grid.Rows[rowId].Cells[BulkQuantityGridColumn].CellObject;
                grid.InitBalanceHintControl(textBulkQuantity, rowId, salesUnitName);
                var textQuantity = (ctlGistTextBox)grid.Rows[rowId].Cells[QuantityGridColumn].CellObject;
                grid.InitBalanceHintControl(textQuantity, rowId, purchaseUnitName);

            }
            else
            {
                var textQuantity = (ctlGistTextBox)grid.Rows[rowId].Cells[QuantityGridColumn].CellObject;
                grid.InitBalanceHintControl(textQuantity, rowId, purchaseUnitName);
            }

        }

        /// <summary>
        /// Handles a selection from a grid list. The end-of-list item moves focus out of the grid
        /// to the bill discount. Picking a product fills its name and tax settings and reuses or
        /// creates the row's batch info. It then either opens the batch popup when godowns,
        /// batches, colors or sizes apply, or takes the product's default batch and recalculates
        /// the row at once.
        /// </summary>
        void grid_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            var ctlGistTextBox = (ctlGistTextBox)e.Control;

            if (string.Compare(e.Text, GistListViewWithActionBar.EndOfListItem, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                ((ctlGistTextBox)sender).NextFocusControl = null;
                txtDiscount.Focus();
            }
            else
            {
                if (ctlGistTextBox.ColumnName == ProductNameGridColumn)
                {
                    var gridRow = grid.Rows[ctlGistTextBox.RowIndex];
                    oldProductName = string.Empty;
                    var eProductText = (ctlGistTextBox)gridRow.Cells[ProductNameGridColumn].CellObject;
                    //Check product name textbox selectedid first
                    if (eProductText.SelectedId == null || string.IsNullOrEmpty(eProductText.SelectedId.ToString()))
                    {
                        return;
                    }
                    // The supplier is optional; without one, the default batch lookup is given
                    // Guid.Empty.
                    Guid? supplierId = null;
                    if(txtSupplier.SelectedId !=null && !string.IsNullOrEmpty(txtSupplier.SelectedId.ToString()))
                    {
                        supplierId = Guid.Parse(txtSupplier.SelectedId.ToString());
                    }
                    var productId = Guid.Parse(eProductText.SelectedId.ToString());
                   
                    var product = productOperations.GetProduct(productId);
                    eProductText.Text = product.ProductName;
                    SelectedBatchAddionalInfo selecteBatchInfo;
                    // Existing batch info is reused, so changing the product on a filled row keeps
                    // its earlier godown and batch id.
                    if (gridRow.AdditionalInfo == null)
                    {
                        selecteBatchInfo = new SelectedBatchAddionalInfo();
                    }
                    else
                    {
                        selecteBatchInfo = (SelectedBatchAddionalInfo)gridRow.AdditionalInfo;
                    }


                    if (product.PurTaxPercentage != null)
                    {
                        var textTax = (ctlGistTextBox)grid.Rows[e.RowId].Cells[TaxGridColumn].CellObject;
                        var taxTypeId = (Enums.ProductTaxTypeEnum)product.PurTaxTypeId;
                        selecteBatchInfo.SelectedTaxTypeId = taxTypeId;
                        
                        // For inclusive or popup tax types, the product's purchase percentage is
                        // filled in. For any other type the cell is emptied and, since the
                        // expression below is then always true, made read-only.
                        if (taxTypeId == Enums.ProductTaxTypeEnum.INCLUSIVE_PURCHASE
                            || taxTypeId == Enums.ProductTaxTypeEnum.POPUP)
                        {
                            textTax.TextBoxDecimal = product.PurTaxPercentage.Value;
                        }
                        else
                        {
                            textTax.Text = string.Empty;
                            textTax.ReadOnly = (taxTypeId != Enums.ProductTaxTypeEnum.INCLUSIVE_PURCHASE)
                                               &&
                                               (taxTypeId != Enums.ProductTaxTypeEnum.POPUP);

                        }
                    }
                    var textQuantity = (ctlGistTextBox)grid.Rows[e.RowId].Cells[QuantityGridColumn].CellObject;

                    SetUnitName(e.RowId, product.PurchaseUnitName, product.SalesUnitName);

                    gridRow.AdditionalInfo = selecteBatchInfo;

                    // Any of these options means the user must pick a batch. The popup's
                    // SelectBatchEvent finishes the row in
                    // PurchaseReturnLineItemControl_SelectBatchEvent.
                    if (SettingVariables.Business.MultipleGodownAllowed || (SettingVariables.Product.IsBatchAllowed && product.ProductOption.MaintainBatch) || (SettingVariables.Product.IsColorAllowed && product.ProductOption.MaintainColor)
                        || (SettingVariables.Product.IsSizeAllowed && product.ProductOption.MaintainSize))
                    {
                        batchSelectControl.LoadBatch(product, e.RowId, selecteBatchInfo, false);
                        ((BaseWindow)ParentForm).ShowPopup(batchSelectControl, ctlGistTextBox);
                        batchSelectControl.Dock = DockStyle.Fill;
                        batchSelectControl.Focus();
                    }
                    else
                    {
                        // A global rate method equal to UseProductOptionsRateSelectionValue defers
                        // to the product's own method; any other value applies to every product.
                        var batchSelectionMethod = SettingVariables.Product.ProductRateSelectionMethod ==
                                                   (int) Enums.ProductRateMethodEnum.UseProductOptionsRateSelectionValue
                                                       ? product.ProductOption.ProductRateSelectionMethod
                                                       : SettingVariables.Product.ProductRateSelectionMethod;

                        var productBatch = productSqlHelperBAL.GetProductDefaultBatch(productId,supplierId ?? Guid.Empty,
                                                                                       Enums.VoucherTypeEnum.
                                                                                           PurchaseReturn,
                                                                                    (Enums.ProductRateMethodEnum)
                                                                                      batchSelectionMethod);

                        // Rates are copied only when the default batch differs from the row's
                        // current batch, so reselecting the same product keeps rates already typed
                        // in the row.
                        if (productBatch != null && productBatch.BatchId != selecteBatchInfo.BatchId)
                        {
                            ((ctlGistTextBox)grid.Rows[e.RowId].Cells[RateGridColumn].CellObject).Text =
                                productBatch.PurchaseRate.ToString(SettingVariables.Business.AmountFormat);

                            selecteBatchInfo.MRP = productBatch.MRP;
                            selecteBatchInfo.PurchaseRate = productBatch.PurchaseRate;
                            selecteBatchInfo.SalesRate = productBatch.SalesRate;
                            selecteBatchInfo.BatchId = productBatch.BatchId;

                            if (SettingVariables.Product.ShowUnitConversation)
                            {

                                ((ctlGistTextBox)grid.Rows[e.RowId].Cells[BulkRateGridColumn].CellObject).Text =
                                    productBatch.BulkPurchaseRate.ToString(SettingVariables.Business.AmountFormat);
                                selecteBatchInfo.BulkPurchaseRate = productBatch.BulkPurchaseRate;
                                selecteBatchInfo.BulkSalesRate = productBatch.BulkSalesRate;

                                // An empty quantity becomes "0" so that the bulk quantity can be
                                // entered first.
                                if (string.IsNullOrEmpty(textQuantity.Text))
                                {
                                    textQuantity.Text = "0";
                                }
                            }
                        }


                        if (productBatch != null)
                        {
                            ShowBatchStock(e.Control, e.RowId, productBatch.BatchId);
                        }
                        // Without the popup there is no godown choice, so the business default
                        // godown is used for the stock check and for the saved line.
                        var godownOperationsBAL = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                                                                          GlobalVariables.YearId);
                        var godown = godownOperationsBAL.GetDefaultGodown();
                        selecteBatchInfo.GodownId = godown.GodownId;
                        CalculateItemAmount(e.RowId);
                    }
                }
            }
        }

        /// <summary>
        /// Starts the background stock lookup for a batch and shows the result in the row's hint
        /// control. If the worker is already busy, the request is dropped, so a quick second
        /// selection can leave its hint without a stock figure.
        /// </summary>
        void ShowBatchStock(Control control, int rowId, Guid batchId)
        {
            var hintControl = grid.InitBalanceHintControl(control, rowId);
            if (hintControl != null)
            {
                if (!backgroundWorkerProductStock.IsBusy)
                {
                    var productBalanceParams = new ProductBalanceParams();
                    productBalanceParams.Control = hintControl;
                    // The batch id goes through a string and back into a Guid before being handed
                    // to the worker.
                    productBalanceParams.Id = Guid.Parse(Convert.ToString(batchId, CultureInfo.InvariantCulture));
                    backgroundWorkerProductStock.RunWorkerAsync(productBalanceParams);
                }
            }
        }

       

        /// <summary>
        /// Finishes a row after the batch popup closes with OK or Yes. The popup is hidden, the
        /// batch rates are written to the rate cells, focus goes to the first quantity cell, the
        /// stock hint starts and the row is recalculated. Any other answer leaves the row as it
        /// was.
        /// </summary>
        void PurchaseReturnLineItemControl_SelectBatchEvent(object sender, SaveEventArgs e)
        {
            if (e.DialogAnswer == DialogResult.OK || e.DialogAnswer == DialogResult.Yes)
            {
                var selectedBatchInfo = e.AdditionalInfo as SelectedBatchAddionalInfo;
                if (selectedBatchInfo != null)
                {
                    ((BaseWindow)ParentForm).HidePopup();
                    var textId = (ctlGistTextBox)grid.Rows[selectedBatchInfo.RowId].Cells[ProductNameGridColumn].CellObject;
                    var textQuantity = (ctlGistTextBox)grid.Rows[selectedBatchInfo.RowId].Cells[QuantityGridColumn].CellObject;

                    var textRate = (ctlGistTextBox)grid.Rows[selectedBatchInfo.RowId].Cells[RateGridColumn].CellObject;
                    textRate.TextBoxDecimal = selectedBatchInfo.PurchaseRate;

                    if (SettingVariables.Product.ShowUnitConversation)
                    {
                        var textBulkQuantity =
                            (ctlGistTextBox)grid.Rows[selectedBatchInfo.RowId].Cells[BulkQuantityGridColumn].CellObject;

                        var bulkTextRate = (ctlGistTextBox)grid.Rows[selectedBatchInfo.RowId].Cells[BulkRateGridColumn].CellObject;
                        bulkTextRate.TextBoxDecimal = selectedBatchInfo.BulkPurchaseRate;

                        // An empty quantity becomes "0" because focus starts at the bulk quantity
                        // cell.
                        if (string.IsNullOrEmpty(textQuantity.Text))
                        {
                            textQuantity.Text = "0";
                        }
                        textBulkQuantity.SetFocus();
                    }
                    else
                    {
                        textQuantity.SetFocus();
                    }
                    ShowBatchStock(textId, selectedBatchInfo.RowId, selectedBatchInfo.BatchId);
                    CalculateItemAmount(selectedBatchInfo.RowId);
                }
            }
        }

        /// <summary>
        /// On choosing a supplier, reads the mailing address and sets isInterstate by comparing its
        /// state with the business state. With no address, or an address without a state,
        /// isInterstate keeps its previous value. The label is then refreshed and the supplier's
        /// balance is loaded in the background.
        /// </summary>
        void txtSupplier_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            if (txtSupplier.SelectedId != null)
            {
                var supplierId = Guid.Parse(Convert.ToString(txtSupplier.SelectedId));
                var addressRecord = accountOperationsBAL.GetAccountMailingAddress(supplierId);

                if (addressRecord != null)
                {
                    buyerAddress1 = string.Format("{0}", addressRecord.Address1);
                    buyerAddress2 = string.Format("{0}", addressRecord.Address2);
                    if (addressRecord.State != null)
                    {
                        isInterstate = (addressRecord.State.StateId != SettingVariables.Business.StateId);
                    }
                }
                SetLocalIntrastatePurchase();

                // The supplier id becomes the argument that DoLoadSelectListAsyncRecords parses.
                LoadSelectListAsync(supplierId);
            }
        }

        /// <summary>
        /// Runs each time the control gains focus. The return account field follows the current
        /// setting and its list is rebound. The grid is built only on the first entry, with column
        /// widths taken from grid.Width at that moment.
        /// </summary>
        void ctlPurchaseReturn_Enter(object sender, EventArgs e)
        {
            txtPurReturnAccount.Enabled = SettingVariables.PurchaseReturn.EnablePurReturnAccountSelection;
            BindPurchaseReturnAccount();
            if (firstTimeLoaded)
            {
                firstTimeLoaded = false;
                BindGrid(true); 
            }
           
        }

        /// <summary>
        /// Sizes the batch popup and places the supplier, account and product lists against the
        /// control's right edge at full height.
        /// </summary>
        void ctlPurchaseReturn_Load(object sender, EventArgs e)
        {
            batchSelectControl.Width = 700;
            batchSelectControl.Height = 500;

            listViewSupplier.Width = 620;
            listViewSupplier.Top = 0;
            listViewSupplier.Left = Width - listViewSupplier.Width;
            listViewSupplier.Height = Height;
            listViewPurchaseReturnAccount.Width = 500;
            listViewPurchaseReturnAccount.Top = 0;
            listViewPurchaseReturnAccount.Left = Width - listViewPurchaseReturnAccount.Width;
            listViewPurchaseReturnAccount.Height = Height;

            
            // The product list is added here rather than in the constructor; its size and place
            // follow.
            Controls.Add(listViewProductSelect);
            listViewProductSelect.Width = 600;
            listViewProductSelect.Top = 0;
            listViewProductSelect.Height = Height - 10;
            listViewProductSelect.Left = Width - listViewProductSelect.Width;
            listviewReturnType.Left = txtReturnType.Left + txtReturnType.Width;
            // Aligns the bottom of the reason list with the bottom of the reason box, in this
            // control's coordinates. A footer top of 398, box top of 35 and box height of 18 give
            // 451; minus the list height of 300, that gives a top of 151.
            listviewReturnType.Top = pnlFooter.Top + txtReturnType.Top + txtReturnType.Height - listviewReturnType.Height;
            listviewReturnType.Columns.Add("Return Type",
                                      listviewReturnType.Width - 20);
            BindReturnReason();
            txtInvoiceDate.SetFocus();
        }

        /// <summary>
        /// Adds one list item per ReturnTypeEnum value, tagged with the value as a short and shown
        /// with underscores replaced by spaces.
        /// </summary>
        private void BindReturnReason()
        {
            foreach (var pM in Enum.GetValues(typeof(Enums.ReturnTypeEnum)).Cast<Enums.ReturnTypeEnum>().ToList())
            {
                var item = new ListViewItem()
                {
                    Tag = (short)pM,
                    Text = DataTypeConversion.ReplaceUnderScoreWithSpace(pM.ToString()),
                };
                listviewReturnType.Items.Add(item);
            }
        }

        /// <summary>
        /// Takes DoWorkEventArgs, so it only fills fields: suppliers from the debtor, creditor and
        /// cash groups, and return accounts when their selection is enabled. The completion
        /// override does the binding.
        /// </summary>
        protected override void DoLoadAsyncRecords(object sender, DoWorkEventArgs e)
        {
            var accountBAL = new AccountGroupOperationsBAL(GlobalVariables.UserId,GlobalVariables.BusinessId,GlobalVariables.YearId);
            var accountGroupIds = accountBAL.GetDebtorsCreditorsCashAccountGroupIds();
            var accountSqlHelperBAL = new AccountOperationsSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId);
            lstSupplier = accountSqlHelperBAL.GetDebtorsCreditorsList(accountGroupIds,"");
            if (SettingVariables.PurchaseReturn.EnablePurReturnAccountSelection)
            {
                lstPurchaseReturnAccount = accountOperationsBAL.GetPurchaseReturnAccounts();
            }
            base.DoLoadAsyncRecords(sender, e);
        }

        /// <summary>
        /// Binds the lists filled by the background work into the supplier list and the return
        /// account box.
        /// </summary>
        protected override void LoadAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            BindAccountListviewWithCity(listViewSupplier, lstSupplier);
            BindPurchaseReturnAccount();
            base.LoadAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// Binds only when return-account selection is enabled; the list is brought to the front so
        /// it overlays the panels.
        /// </summary>
        void BindPurchaseReturnAccount()
        {
            if (SettingVariables.PurchaseReturn.EnablePurReturnAccountSelection)
            {
                listViewPurchaseReturnAccount.BringToFront();
                txtPurReturnAccount.ListviewControl = listViewPurchaseReturnAccount;
                txtPurReturnAccount.BindAccount(lstPurchaseReturnAccount, false, false, false);
            }
        }

        /// <summary>
        /// Receives the supplier id passed by txtSupplier_AfterSelect and fetches that account's
        /// current balance. With no argument, the old balance stays.
        /// </summary>
        protected override void DoLoadSelectListAsyncRecords(object sender, DoWorkEventArgs e)
        {
            if (e.Argument != null)
            {
                var supplierId = Guid.Parse(Convert.ToString(e.Argument));
                

                buyerBalance = accountOperationsBAL.GetAccountCurrentBalance(Enums.EstimateTypeEnum.Cash, supplierId);
                
            }
            base.DoLoadSelectListAsyncRecords(sender, e);
        }

        /// <summary>
        /// On success, shows the balance as an absolute value, marked Cr when negative and Dr
        /// otherwise; -250 shows "Balance 250 Cr". If no return account is chosen yet and a default
        /// is configured, that default account is filled in.
        /// </summary>
        protected override void LoadSelectListAsyncRecords_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if(e.Error == null)
            {
                lblBalance.Visible = true;
                lblBalance.Text = string.Format("Balance {0} {1}", Math.Abs(buyerBalance), buyerBalance < decimal.Zero ? "Cr" : "Dr");

                if ((txtPurReturnAccount.SelectedId == null || string.IsNullOrEmpty(txtPurReturnAccount.Text)))
                    if (SettingVariables.PurchaseReturn.DefaultPurReturnAccountId != Guid.Empty)
                    {
                        var account = accountOperationsBAL.GetAccount(SettingVariables.PurchaseReturn.DefaultPurReturnAccountId, false, true, true, true, true);
                        if (account != null)
                        {
                            txtPurReturnAccount.SelectedId = account.AccountId;
                            txtPurReturnAccount.Text = account.AccountName;
                        }
                    }

            }
            
            base.LoadSelectListAsyncRecords_Completed(sender, e);
        }

        /// <summary>
        /// Returns the screen to a new blank return: the id is cleared, the helpers rebuilt, all
        /// inputs and totals reset, the reason set back to INWARD_DEFECTIVE, the grid rebuilt with
        /// one empty row and focus put on the date. LoadPurchaseReturn depends on this running
        /// before it sets the loaded id.
        /// </summary>
        public override void ClearInput()
        {
            base.Id = null;
            ResetObjectInstances();
            lblBalance.Visible = false;
            HideMessage();
            lstOldBatchId.Clear();
            oldProductName = string.Empty;
            txtInvoiceDate.Text = GlobalVariables.CurrentDate.ToString(SettingVariables.Business.DateFormat);
            txtInvoiceNumber.Text = string.Empty;
            txtSupplier.Text = string.Empty;
            txtSupplier.SelectedId = null;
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
            // Also resets the GST split; the label text stays empty until a supplier is picked or
            // a return is loaded.
            isInterstate = false;

            txtReturnType.SelectedId = (short)Enums.ReturnTypeEnum.INWARD_DEFECTIVE;
            txtReturnType.Text = Enums.ReturnTypeEnum.INWARD_DEFECTIVE.ToString();

            // BindGrid clears rows and columns again and rebuilds both, so the grid follows the
            // current product settings.
            grid.ClearRows();
            lblLocalOrInterstatePurchase.Text = string.Empty;
            BindGrid(true);
            txtInvoiceDate.SetFocus();
            base.ClearInput();
        }

        /// <summary>
        /// Recalculates one row, writes the results into its cells and then refreshes the totals.
        /// The amount is bulk quantity times bulk rate plus quantity times rate. The discount
        /// percent comes off that, and the tax percent is added on the discounted value. Quantity
        /// 10, rate 100, discount 5 and tax 18 give 1000, a discount of 50, a taxable 950, tax of
        /// 171 and an Amount of 1121.00. The Tags of the Amount, Discount and Tax cells hold the
        /// taxable value, discount amount and tax amount for CalculateNetAmount and
        /// GetGridLineItems.
        /// </summary>
        void CalculateItemAmount(int rowId)
        {
            var selectedBatchAddionalInfo = (SelectedBatchAddionalInfo)grid.Rows[rowId].AdditionalInfo;
            var deal = SettingVariables.Product.IsDealAllowed ? ((ctlGistTextBox)grid.Rows[rowId].Cells[DealGridColumn].CellObject).Text : string.Empty;
            var quantity = ((ctlGistTextBox)grid.Rows[rowId].Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
            // Without unit conversion, the deal text is taken out of the quantity by
            // QuantityWithoutDeal; with it, the deal is taken from the bulk quantity instead.
            quantity = SettingVariables.Product.ShowUnitConversation ? quantity : DataTypeConversion.QuantityWithoutDeal(quantity, deal);
            var discount = ((ctlGistTextBox)grid.Rows[rowId].Cells[DiscountGridColumn].CellObject).TextBoxDecimal;
            var taxPercentage = ((ctlGistTextBox)grid.Rows[rowId].Cells[TaxGridColumn].CellObject).TextBoxDecimal;
            decimal bulkQuantityWithoutDeal = 0;
            decimal bulkRate = 0;
            var rate = ((ctlGistTextBox)grid.Rows[rowId].Cells[RateGridColumn].CellObject).TextBoxDecimal;
            // The rate stays as typed when batch info exists and the tax type is not
            // INCLUSIVE_PURCHASE. Otherwise, when tax is above zero, the rate is divided by a
            // factor built as text: for 18 it is "1." plus "18" from 0.18, giving 1.18, so 118
            // becomes 100; for 5 the factor is 1.05.
            rate = selectedBatchAddionalInfo != null && selectedBatchAddionalInfo.SelectedTaxTypeId != Enums.ProductTaxTypeEnum.INCLUSIVE_PURCHASE ? rate :
                            (
                                (taxPercentage > decimal.Zero) ? rate / decimal.Parse(string.Format("1.{0}", (taxPercentage / 100).ToString().Replace("0.", string.Empty))) :
                                    rate
                            );

            if (SettingVariables.Product.ShowUnitConversation)
            {
                bulkQuantityWithoutDeal = DataTypeConversion.QuantityWithoutDeal(((ctlGistTextBox)grid.Rows[rowId].Cells[BulkQuantityGridColumn].CellObject).TextBoxDecimal, deal); 
                bulkRate = ((ctlGistTextBox)grid.Rows[rowId].Cells[BulkRateGridColumn].CellObject).TextBoxDecimal;
                bulkRate = selectedBatchAddionalInfo != null && selectedBatchAddionalInfo.SelectedTaxTypeId != Enums.ProductTaxTypeEnum.INCLUSIVE_PURCHASE ? bulkRate :
                            (
                                (taxPercentage > decimal.Zero) ? bulkRate / decimal.Parse(string.Format("1.{0}", (taxPercentage / 100).ToString().Replace("0.", string.Empty))) :
                                    bulkRate
                            );
            }
            var amount = ((bulkQuantityWithoutDeal * bulkRate) + (quantity * rate));
            var discountAmount = (amount * discount) / 100;
            amount = amount - discountAmount;
            // Equals the discounted amount before tax is added; it is kept as the row's taxable
            // value.
            var lineItemAmount = ((bulkQuantityWithoutDeal * bulkRate) + (quantity * rate)) - discountAmount;
            var taxAmount = (amount * taxPercentage) / 100;
            amount = amount + taxAmount;

            ((ctlGistTextBox)grid.Rows[rowId].Cells[AmountGridColumn].CellObject).Text = amount.ToString(SettingVariables.Business.AmountFormat);

            ((ctlGistTextBox)grid.Rows[rowId].Cells[AmountGridColumn].CellObject).Tag = lineItemAmount;
            ((ctlGistTextBox)grid.Rows[rowId].Cells[DiscountGridColumn].CellObject).Tag = discountAmount.ToString(SettingVariables.Business.AmountFormat);
            ((ctlGistTextBox)grid.Rows[rowId].Cells[TaxGridColumn].CellObject).Tag = taxAmount.ToString(SettingVariables.Business.AmountFormat);
            CalculateNetAmount();
        }

        /// <summary>
        /// Totals every row that is not deleted and has a product id, so empty and deleted rows
        /// count for nothing. The bill discount is subtracted from the sum of Amount cells and the
        /// round-off added: 1121.00 - 21.00 + 0.50 = 1100.50. Under GST within the state, the tax
        /// label shows half as CGST and half as SGST, so 171 gives 85.50 each; otherwise it shows a
        /// single tax total.
        /// </summary>
        void CalculateNetAmount()
        {
            var count = 0;
            decimal itemTotal = 0;
            lineItemDiscountTotal = 0;
            lineItemTaxTotal = 0;
            foreach (var gridRow in grid.Rows)
            {
                if (gridRow.IsDeleted == false && ((ctlGistTextBox)gridRow.Cells[ProductNameGridColumn].CellObject).SelectedId != null)
                {
                    count += 1;
                    itemTotal += ((ctlGistTextBox)gridRow.Cells[AmountGridColumn].CellObject).TextBoxDecimal;
                    if (((ctlGistTextBox)gridRow.Cells[DiscountGridColumn].CellObject).Tag != null)
                    {
                        // A Tag may hold a formatted string or a decimal; converting through a
                        // string reads both.
                        lineItemDiscountTotal += Convert.ToDecimal(Convert.ToString(((ctlGistTextBox)gridRow.Cells[DiscountGridColumn].CellObject).Tag));
                    }
                    if (((ctlGistTextBox)gridRow.Cells[TaxGridColumn].CellObject).Tag != null)
                    {
                        lineItemTaxTotal += Convert.ToDecimal(Convert.ToString(((ctlGistTextBox)gridRow.Cells[TaxGridColumn].CellObject).Tag));
                    }
                }
            }
            lblItemTotal.Text = string.Format("Total: {0}", itemTotal.ToString(SettingVariables.Business.AmountFormat));
            lblItemTotalTax.Text = (SettingVariables.Business.BusinessTaxType == Enums.BusinessTaxTypeEnum.GST) && !isInterstate
                                       ? string.Format("CGST: {0} SGST: {1}", (lineItemTaxTotal / 2).ToString(SettingVariables.Business.AmountFormat),(lineItemTaxTotal / 2).ToString(SettingVariables.Business.AmountFormat))
                                       : string.Format("Tax Total: {0}", lineItemTaxTotal.ToString(SettingVariables.Business.AmountFormat));
            lblItemTotalDiscount.Text = string.Format("Total Discount: {0}", lineItemDiscountTotal.ToString(SettingVariables.Business.AmountFormat));

            PurchaseReturnNetTotal = itemTotal - txtDiscount.TextBoxDecimal + txtRoundOff.TextBoxDecimal;


            lblPurReturnNetAmount.Text = "Net Total : " + PurchaseReturnNetTotal.ToString(SettingVariables.Business.AmountFormat);
            lblItemCount.Text = string.Format("Item Count: {0}", count);

            // Stored for Save, which sends it as the line-item total.
            lineItemTotal = itemTotal;
        }

        /// <summary>
        /// Rebuilds the grid's columns from the product settings and drops all rows. Every column
        /// but Product gets a tenth of grid.Width in whole pixels, and Product gets the remaining
        /// width less a tenth of it. With a width of 1000 and neither bulk nor deal columns, five
        /// columns take 500, leaving 500, so Product gets 450.
        /// </summary>
        void BindGrid(bool addEmptyRow)
        {
            grid.ClearRows();
            grid.ClearColumns();

            var gridColoumns = new List<GridColumn>();

            GridColumn columnProduct = null;
            GridColumn columnBulkQuantity = null;
            GridColumn columnQuantity = null;
            GridColumn columnDeal = null;
            GridColumn columnBulkRate = null;
            GridColumn columnRate = null;
            GridColumn columnDiscountPercentage = null;
            GridColumn columnTax = null;
            GridColumn columnAmount = null;


            columnProduct = new GridColumn()
            {
                ReplacementValueOfSpaceKey = "%%",
            };
            columnProduct.HeaderName = ProductNameGridColumn;
            columnProduct.ValueType = GridColumn.DataType.Text;
            columnProduct.RequiredField = true;
            columnProduct.DoNotClearListItem = true;
            // The product column is where entry starts in each row.
            columnProduct.IsFirstObject = true;
            columnProduct.F2TypeEnum = ctlGistTextBoxEnums.F2TypeEnum.ProductF2Key;
            columnProduct.ListDataHeaders = new List<ListDataSourceHeader>();
            gridColoumns.Add(columnProduct);


            if (SettingVariables.Product.ShowUnitConversation)
            {
                columnBulkQuantity = new GridColumn();
                columnBulkQuantity.HeaderName = BulkQuantityGridColumn;
                columnBulkQuantity.ValueType = GridColumn.DataType.Decimal;
                columnBulkQuantity.RequiredField = true;
                columnBulkQuantity.ColumnWidth =
                    grid.Width*10/100;
                gridColoumns.Add(columnBulkQuantity);
            }

            columnQuantity = new GridColumn();
            columnQuantity.HeaderName = QuantityGridColumn;
            columnQuantity.ValueType = GridColumn.DataType.Decimal;
            columnQuantity.RequiredField = true;
            columnQuantity.ColumnWidth =
                grid.Width*10/100;
            gridColoumns.Add(columnQuantity);

            if (SettingVariables.Product.IsDealAllowed)
            {
                columnDeal = new GridColumn();
                columnDeal.HeaderName = DealGridColumn;
                columnDeal.RequiredField = false;
                columnDeal.ColumnWidth =
                    grid.Width * 10 / 100;
                columnDeal.TextAlignment = GridColumn.TextAlign.Right;
                gridColoumns.Add(columnDeal);
            }

            if (SettingVariables.Product.ShowUnitConversation)
            {
                columnBulkRate = new GridColumn();
                columnBulkRate.HeaderName = BulkRateGridColumn;
                columnBulkRate.ValueType = GridColumn.DataType.Decimal;
                columnBulkRate.RequiredField = true;
                columnBulkRate.ColumnWidth =
                    grid.Width * 10 / 100;
                gridColoumns.Add(columnBulkRate);
            }

            columnRate = new GridColumn();
            columnRate.HeaderName = RateGridColumn;
            columnRate.ValueType = GridColumn.DataType.Decimal;
            columnRate.RequiredField = true;
            columnRate.ColumnWidth =
                grid.Width * 10 / 100;
            gridColoumns.Add(columnRate);

            columnDiscountPercentage = new GridColumn();
            columnDiscountPercentage.HeaderName = DiscountGridColumn;
            columnDiscountPercentage.ValueType = GridColumn.DataType.Decimal;
            columnDiscountPercentage.RequiredField = false;
            columnDiscountPercentage.ColumnWidth =
                grid.Width * 10/100;
            gridColoumns.Add(columnDiscountPercentage);

            columnTax = new GridColumn();
            columnTax.HeaderName = TaxGridColumn;
            columnTax.ValueType = GridColumn.DataType.Decimal;
            columnTax.RequiredField = false;
            columnTax.ColumnWidth =
                grid.Width * 10 / 100;
            // Amount is also flagged as a last column and is disabled, since CalculateItemAmount
            // fills it.
            columnTax.IsLastColumn = true;
            gridColoumns.Add(columnTax);

            columnAmount = new GridColumn();
            columnAmount.HeaderName = AmountGridColumn;
            columnAmount.ValueType = GridColumn.DataType.Decimal;
            columnAmount.RequiredField = true;
            columnAmount.ColumnWidth =
                grid.Width * 10 / 100;
            columnAmount.IsDisabled = true;
            columnAmount.IsLastColumn = true;
            gridColoumns.Add(columnAmount);

            // The sum covers the columns as they stand before Product is given its width here.
            var width = grid.Width - gridColoumns.Sum(s => s.ColumnWidth);
            columnProduct.ColumnWidth = width - (width*10/100);

            grid.Columns = gridColoumns;
            if (addEmptyRow)
            {
                AddGridEmptyRow();
            }
        }

        /// <summary>
        /// Adds a row with one empty cell per current column, keyed by header name. The cells' text
        /// boxes are not made here, yet callers read CellObject right after this call, so they rely
        /// on grid.AddRow supplying them.
        /// </summary>
        GridRow AddGridEmptyRow()
        {
            var gridRow = new GridRow();
            gridRow.Cells = new Dictionary<string, GridCellValue>();
            foreach (GridColumn gridCol in grid.Columns)
            {
                gridRow.Cells.Add(gridCol.HeaderName, new GridCellValue
                                                          {
                                                              Text = string.Empty,
                                                              Value = string.Empty,
                                                              CellObject = null
                                                          });
            }

            grid.AddRow(gridRow);

            return gridRow;
        }
       
        /// <summary>
        /// Asks the business layer whether the typed number is a duplicate, passing the current
        /// record id, or Guid.Empty for a new return. A duplicate gets a tooltip and a message, and
        /// the result goes back to the caller.
        /// </summary>
        bool IsDuplicateReturnNumber()
        {
            var salesOperationBAL = new PurchaseReturnOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                                                             GlobalVariables.YearId);

            var salesId = Id != null && !string.IsNullOrEmpty(Id.ToString())?Guid.Parse(Id.ToString()):Guid.Empty;

            var isDuplicate = salesOperationBAL.IsDuplicate(salesId, txtInvoiceNumber.Text);
            if (isDuplicate)
            {
                var msg = string.Format(GistResource.DuplicateRecordMessage, txtInvoiceNumber.Text);
                txtInvoiceNumber.ShowToolTip(msg);
                ShowMessage(msg);
            }

            return isDuplicate;
        }


        #endregion

        #region Save and Close

        /// <summary>
        /// Saves the return. Validation runs on the whole control, then on the header and the
        /// footer. The return number is checked for duplicates only when strict validation is on.
        /// The entity takes the totals left by the last CalculateNetAmount, so those totals must be
        /// current. After AddUpdate returns the saved id, the parent window and any
        /// SaveAccountEvent subscriber receive it.
        /// </summary>
        public override void Save()
        {
            BeforeTransactionSave();
            if (!((BaseWindow)ParentForm).ValidateInput(this, false))
            {
                return;
            }
            if (!((BaseWindow)ParentForm).ValidateInput(pnlHeader, false))
            {
                return;
            }

            if (!((BaseWindow)ParentForm).ValidateInput(pnlFooter, false))
            {
                return;
            }

            if (SettingVariables.Business.StrictDuplicateVoucherValidation && IsDuplicateReturnNumber())
            {
                ShowMessage(txtInvoiceNumber, GistResource.DuplicateRecordTitle,
                            string.Format(GistResource.DuplicateRecordMessage, txtInvoiceNumber.Text),
                            MessageBoxIcon.Error);
                return;
            }

            // Guid.Empty stands for a new return when no record is loaded.
            var purRetId = Guid.Empty;

            if (Id != null)
            {
                purRetId = Guid.Parse(Convert.ToString(Id));
            }

            Guid supplierId = Guid.Empty;
            // The configured default return account applies unless one has been picked.
            Guid purReturnAc = SettingVariables.PurchaseReturn.DefaultPurReturnAccountId;
            if (txtSupplier.SelectedId != null)
            {
                supplierId = Guid.Parse(Convert.ToString(txtSupplier.SelectedId));
            }
            if (txtPurReturnAccount.SelectedId != null)
            {
                purReturnAc = Guid.Parse(Convert.ToString(txtPurReturnAccount.SelectedId));
            }

            GetGridLineItems();

            var purchaseReturnOperationslBAL = new PurchaseReturnOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                                                                  GlobalVariables.YearId);

            // Line items are gathered before the entity is built, because this call refills
            // taxBreakup, which the entity carries.
            var lineItems = GetGridLineItems();
            
            
           

            var purchaseReturnEntity = new PurchaseReturnEntity
                                         {
                                             BillDiscount = txtDiscount.TextBoxDecimal,
                                             DiscountAccountId = SettingVariables.PurchaseReturn.DefaultDiscountAccountId,
                                             GrandTotal = PurchaseReturnNetTotal,
                                             LineItemTotal = lineItemTotal,
                                             Narration = txtNarration.Text,
                                             PurchaseRetAccountId = purReturnAc,
                                             PurchaseRetId = purRetId,
                                             ReturnDate = Convert.ToDateTime(txtInvoiceDate.TextBoxDate),
                                             ReturnNumber = Convert.ToString(txtInvoiceNumber.Text),
                                             RoundOffAccountId = SettingVariables.PurchaseReturn.DefaultRoundOffAccountId,
                                             RoundOffAmount = txtRoundOff.TextBoxDecimal,
                                             SupplierId = supplierId,
                                             LineItemTaxAmount = lineItemTaxTotal,
                                             LineItemDiscountAmount = lineItemDiscountTotal,
                                             TaxBreakup = taxBreakup,
                                             VoucherTypeId = (short)SelectedVoucherTypeEnum,
                                             IsInterstate = isInterstate,
                                             ReturnReasonId = short.Parse(txtReturnType.SelectedId.ToString()),
                                             OriginalInvoiceNo = txtOriginalInvoiceNo.Text,
                                             OriginalInvoiceDate = txtOriginalInvoiceDate.TextBoxDate
                                            };

            // The returned id becomes this control's Id, so a second save of the same screen works
            // on the saved record.
            Id = purchaseReturnOperationslBAL.AddUpdate(purchaseReturnEntity, lineItems);
            ((BaseWindow)ParentForm).Id = new IdValue { Id = Id, Text = txtInvoiceNumber.Text };
            if (SaveAccountEvent != null)
            {
                SaveAccountEvent(this, new SaveEventArgs()
                {
                    Id = Guid.Parse(Id.ToString()),
                    Form = ParentForm,
                    DialogAnswer = DialogResult.OK
                });
            }
            base.Save();
        }

        /// <summary>
        /// Builds one entity per row that is not deleted and has a product, numbering them 1, 2, 3
        /// in grid order so skipped rows leave no gaps. It also rebuilds taxBreakup from each
        /// line's tax amount. The amount goes to the tax cell's account when GST accounts are not
        /// separate, half to CGST and half to SGST within the state, and all to IGST between
        /// states. With separate accounts under a non-GST tax type, no breakup is made.
        /// </summary>
        List<PurchaseReturnLineItemEntity> GetGridLineItems()
        {
            short serialNumber = 0;
            // Clearing first means every call rebuilds the breakup from scratch rather than adding
            // to an earlier save.
            taxBreakup.Clear();
            var godownOperationsBAL = new GodownOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            var godown = godownOperationsBAL.GetDefaultGodown();

            var lineItems = new List<PurchaseReturnLineItemEntity>();

            foreach (GridRow gridRow in grid.Rows)
            {
                if (!gridRow.IsDeleted && ((ctlGistTextBox)gridRow.Cells[ProductNameGridColumn].CellObject).SelectedId !=null)
                {
                    serialNumber += 1;
                    var objStockItems = (ctlGistTextBox)gridRow.Cells[ProductNameGridColumn].CellObject;
                    if (objStockItems.SelectedId != null && !string.IsNullOrEmpty(objStockItems.SelectedId.ToString()))
                    {
                        var lineItem = new PurchaseReturnLineItemEntity
                                     {
                                         Id = gridRow.RowId,
                                         ProductId = Guid.Parse(objStockItems.SelectedId.ToString()),
                                         SerialNumber = serialNumber,
                                         Quantity = ((ctlGistTextBox)gridRow.Cells[QuantityGridColumn].CellObject).TextBoxDecimal,
                                         PurchaseRate = ((ctlGistTextBox)gridRow.Cells[RateGridColumn].CellObject).TextBoxDecimal,
                                     };
                        var objTaxPercent = (ctlGistTextBox)gridRow.Cells[TaxGridColumn].CellObject;

                        lineItem.Tax = objTaxPercent.TextBoxDecimal;
                        // The Tag holds a string after CalculateItemAmount or a decimal after
                        // LoadPurchaseReturn; ToString followed by Parse reads both.
                        lineItem.TaxAmount = objTaxPercent.Tag!=null? decimal.Parse(objTaxPercent.Tag.ToString()):decimal.Zero;
                        if (SettingVariables.Product.ShowUnitConversation)
                        {
                            lineItem.BulkQuantity = ((ctlGistTextBox)gridRow.Cells[BulkQuantityGridColumn].CellObject).TextBoxDecimal;
                            lineItem.BulkPurchaseRate = ((ctlGistTextBox)gridRow.Cells[BulkRateGridColumn].CellObject).TextBoxDecimal;
                           
                        }


                        if (!SettingVariables.Business.BusinessTax.SeperateGSTAccounts)
                        {
                            if (objTaxPercent.SelectedId != null && !string.IsNullOrEmpty(objTaxPercent.SelectedId.ToString()))
                            {
                                lineItem.TaxAccountId = Guid.Parse(objTaxPercent.SelectedId.ToString());
                                // Lines with the same tax account add up, so taxes of 171 and 9 on
                                // one account give 180.
                                if (!taxBreakup.ContainsKey(lineItem.TaxAccountId.Value))
                                {
                                    taxBreakup.Add(lineItem.TaxAccountId.Value, lineItem.TaxAmount.Value);
                                }
                                else
                                {
                                    taxBreakup[lineItem.TaxAccountId.Value] += lineItem.TaxAmount.Value;
                                }
                            }
                        }
                        else if (SettingVariables.Business.BusinessTaxType == Enums.BusinessTaxTypeEnum.GST && !isInterstate 
                                    && SettingVariables.Business.BusinessTax.SeperateGSTAccounts)
                        {
                                // Within the state, line taxes of 171 and 9 put 90 on CGST and 90
                                // on SGST.
                                if (lineItem.TaxAmount != null)
                                {
                                    var cgstAccountId = SettingVariables.Business.BusinessTax.CGSTAccountId;
                                    var sgstAccountId = SettingVariables.Business.BusinessTax.SGSTAccountId;
                                  

                                    if (!taxBreakup.ContainsKey(cgstAccountId.Value))
                                    {
                                        taxBreakup.Add(cgstAccountId.Value, lineItem.TaxAmount.Value / 2);
                                    }
                                    else
                                    {
                                        taxBreakup[cgstAccountId.Value] += lineItem.TaxAmount.Value / 2;
                                    }

                                    if (!taxBreakup.ContainsKey(sgstAccountId.Value))
                                    {
                                        taxBreakup.Add(sgstAccountId.Value, lineItem.TaxAmount.Value / 2);
                                    }
                                    else
                                    {
                                        taxBreakup[sgstAccountId.Value] += lineItem.TaxAmount.Value / 2;
                                    }
                                }
                        }
                        else if (SettingVariables.Business.BusinessTaxType == Enums.BusinessTaxTypeEnum.GST && isInterstate
                                    && SettingVariables.Business.BusinessTax.SeperateGSTAccounts)
                        {
                            var igstAccountId = SettingVariables.Business.BusinessTax.IGSTAccountId;
                            if (!taxBreakup.ContainsKey(igstAccountId.Value))
                            {
                                taxBreakup.Add(igstAccountId.Value, lineItem.TaxAmount.Value);
                            }
                            else
                            {
                                taxBreakup[igstAccountId.Value] += lineItem.TaxAmount.Value;
                            }
                        }

                        if (SettingVariables.Product.IsDealAllowed)
                        {
                            lineItem.Deal = ((ctlGistTextBox)gridRow.Cells[DealGridColumn].CellObject).Text;
                        }

                       

                        var textAmount = (ctlGistTextBox)gridRow.Cells[AmountGridColumn].CellObject;
                        var textDiscountPercentage = (ctlGistTextBox)gridRow.Cells[DiscountGridColumn].CellObject;
                        lineItem.Discount1 = textDiscountPercentage.TextBoxDecimal;
                        lineItem.Discount1Amount = textDiscountPercentage.Tag != null ? decimal.Parse(textDiscountPercentage.Tag.ToString()) : decimal.Zero;
                        lineItem.LineItemAmount = textAmount.TextBoxDecimal;
                        // TaxableValue is the pre-tax amount that CalculateItemAmount stored in
                        // the Amount cell's Tag.
                        lineItem.TaxableValue = textAmount.Tag != null ? decimal.Parse(Convert.ToString(textAmount.Tag)) : decimal.Zero;

                        if (gridRow.AdditionalInfo != null)
                        {
                            var batchInfo = gridRow.AdditionalInfo as SelectedBatchAddionalInfo;
                            if (batchInfo != null)
                            {
                                // A row without a godown falls back to the default godown read
                                // above.
                                lineItem.GodownId = (batchInfo.GodownId == null || batchInfo.GodownId == Guid.Empty)? godown.GodownId : batchInfo.GodownId;
                                lineItem.BatchId = batchInfo.BatchId;
                                lineItem.Rack = batchInfo.Rack;
                                lineItem.MRP = batchInfo.MRP;
                                lineItem.SalesRate = batchInfo.SalesRate;
                            }
                        }

                        lineItems.Add(lineItem);
                    }
                }
            }

            return lineItems;
        }


        /// <summary>
        /// Deletes the loaded return; with no record loaded (Id null) it does nothing. On success
        /// the screen is cleared, otherwise the returned message is shown, and the base class
        /// receives the result in both cases.
        /// </summary>
        public override void Delete()
        {
            BeforeTransactionDelete();
            if (Id != null)
            {
                var purRetID = Guid.Parse(Convert.ToString(Id));
                var purchaseReturnOperationslBAL = new PurchaseReturnOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                                                                      GlobalVariables.YearId);
                var result = purchaseReturnOperationslBAL.Delete(purRetID);

                if (result.Status == DeleteResult.DeleteState.DeleteSuccess)
                {
                    ClearInput();
                }
                else
                {
                    ShowMessage(result.Message);
                }

                base.Delete(result);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The Save button goes through Save with all its validation.
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Loads a stored return into the screen, with a wait indicator that the finally block
        /// always hides. If no return is found, nothing else changes. ClearInput runs first because
        /// it nulls Id; the id is set after it. The grid is rebuilt without a row, then one row is
        /// added per stored line in SerialNumber order, filled with the stored values rather than
        /// recalculated. One empty row is added at the end before the totals are recomputed.
        /// </summary>
        public void LoadPurchaseReturn(Guid purRetId)
        {
            try
            {
                ((BaseWindow)ParentForm).ShowWait();
                var purchaseReturnOperationslBAL = new PurchaseReturnOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                                                                 GlobalVariables.YearId);

                var purRetEntity = purchaseReturnOperationslBAL.Get(purRetId);
                if (purRetEntity != null)
                {
                    ClearInput();
                    Id = purRetId;
                    // A saved return keeps its voucher type.
                    txtVoucherType.Enabled = false;
                    isInterstate = purRetEntity.IsInterstate ?? false;

                    txtInvoiceNumber.Text = purRetEntity.ReturnNumber;
                    txtInvoiceDate.Text = purRetEntity.ReturnDate.ToString(SettingVariables.Business.DateFormat);
                    txtVoucherType.Text = purRetEntity.VoucherType.VoucherTypeName;
                    txtVoucherType.SelectedId = purRetEntity.VoucherTypeId;
                    SelectedVoucherTypeEnum = (Enums.VoucherTypeEnum)purRetEntity.VoucherTypeId;
                    txtSupplier.Text = purRetEntity.Account.AccountName;
                    txtSupplier.SelectedId = purRetEntity.SupplierId;
                    txtPurReturnAccount.Text = purRetEntity.Account1.AccountName;
                    txtPurReturnAccount.SelectedId = purRetEntity.PurchaseRetAccountId;
                    txtDiscount.Text = (purRetEntity.BillDiscount ?? decimal.Zero).ToString(SettingVariables.Business.AmountFormat);
                    txtRoundOff.Text = (purRetEntity.RoundOffAmount ?? decimal.Zero).ToString(SettingVariables.Business.AmountFormat);
                    // A stored reason id of 0 loads as INWARD_DEFECTIVE.
                    txtReturnType.Text = purRetEntity.ReturnReasonId != 0 ? ((Enums.ReturnTypeEnum)purRetEntity.ReturnReasonId).ToString()
                                                                            : Enums.ReturnTypeEnum.INWARD_DEFECTIVE.ToString();
                    txtReturnType.SelectedId = purRetEntity.ReturnReasonId != 0 ? (short)purRetEntity.ReturnReasonId
                                                                                : (short)Enums.ReturnTypeEnum.INWARD_DEFECTIVE;
                    txtNarration.Text = purRetEntity.Narration;
                    txtOriginalInvoiceNo.Text = purRetEntity.OriginalInvoiceNo;
                    if(purRetEntity.OriginalInvoiceDate.HasValue)
                    {
                        txtOriginalInvoiceDate.Text = purRetEntity.OriginalInvoiceDate.Value.ToString(SettingVariables.Business.DateFormat);
                    }
                    if (purRetEntity.PurchaseReturnLineItems != null)
                    {
                        lstOldBatchId = purRetEntity.PurchaseReturnLineItems.Select(w => w.ProductBatch.BatchId).ToList();
                    }
                        SetLocalIntrastatePurchase();
                        BindGrid(false);

                        if (purRetEntity.PurchaseReturnLineItems != null)
                        {
                            // rowIndex tracks each grid row's index for SetUnitName; the two match
                            // because BindGrid(false) left the grid empty.
                            var rowIndex = 0;
                            foreach (var item in
                                purRetEntity.PurchaseReturnLineItems.OrderBy(o => o.SerialNumber).ToList())
                            {
                                var gridRow = AddGridEmptyRow();

                                gridRow.RowId = item.Id;
                                ((ctlGistTextBox)gridRow.Cells[ProductNameGridColumn].CellObject).Text =
                                    item.ProductBatch.ProductName;
                                ((ctlGistTextBox)gridRow.Cells[ProductNameGridColumn].CellObject).SelectedId =
                                    item.ProductBatch.ProductId;
                                ((ctlGistTextBox)gridRow.Cells[ProductNameGridColumn].CellObject).Tag = item.BatchId;
                                ((ctlGistTextBox)gridRow.Cells[QuantityGridColumn].CellObject).Text =
                                    item.Quantity.ToString(item.ProductBatch.QuantityFormat);

                                if (SettingVariables.Product.ShowUnitConversation)
                                {
                                    ((ctlGistTextBox)gridRow.Cells[BulkQuantityGridColumn].CellObject).Text =
                                        item.BulkQuantity.ToString(item.ProductBatch.QuantityFormat);

                                    ((ctlGistTextBox)gridRow.Cells[BulkRateGridColumn].CellObject).Text =
                                        item.BulkPurchaseRate.ToString(
                                            SettingVariables.Business.AmountFormat);
                                }

                                if (SettingVariables.Product.IsDealAllowed)
                                {
                                    ((ctlGistTextBox)gridRow.Cells[DealGridColumn].CellObject).Text = item.Deal;
                                }

                                // The rebuilt batch info keeps the godown and batch, so stock
                                // checks and saving still work on edited rows.
                                gridRow.AdditionalInfo = new SelectedBatchAddionalInfo()
                                                             {
                                                                  GodownId=item.GodownId,
                                                                  BatchId = item.BatchId,
                                                                    PurchaseRate = item.ProductBatch.PurchaseRate,
                                                                    SalesRate= item.SalesRate,
                                                                    MRP= item.MRP
                                                             };

                                ((ctlGistTextBox)gridRow.Cells[RateGridColumn].CellObject).Text =
                                    item.PurchaseRate.ToString(SettingVariables.Business.AmountFormat);
                                ((ctlGistTextBox)gridRow.Cells[DiscountGridColumn].CellObject).Text =
                                    (item.Discount1 ?? decimal.Zero).ToString(SettingVariables.Business.AmountFormat);
                                ((ctlGistTextBox)gridRow.Cells[DiscountGridColumn].CellObject).Tag =
                                    (item.Discount1Amount ?? decimal.Zero).ToString(SettingVariables.Business.AmountFormat);
                                ((ctlGistTextBox)gridRow.Cells[TaxGridColumn].CellObject).Text =
                                    (item.Tax ?? decimal.Zero).ToString(SettingVariables.Business.AmountFormat);
                                ((ctlGistTextBox)gridRow.Cells[TaxGridColumn].CellObject).Tag =
                                    (item.TaxAmount ?? decimal.Zero);

                                // Restoring the tax account lets GetGridLineItems rebuild
                                // taxBreakup without the Enter-key lookup.
                                if(item.TaxAccountId.HasValue)
                                {
                                    ((ctlGistTextBox)gridRow.Cells[TaxGridColumn].CellObject).SelectedId =  item.TaxAccountId.Value;
                                }

                                // The tax cell is editable only for inclusive or popup tax types,
                                // matching grid_AfterSelect.
                                var taxTypeId = (Enums.ProductTaxTypeEnum)item.ProductBatch.PurchaseTaxTypeId;
                                ((ctlGistTextBox)gridRow.Cells[TaxGridColumn].CellObject).ReadOnly = (taxTypeId != Enums.ProductTaxTypeEnum.INCLUSIVE_PURCHASE)
                                                                                                     &&
                                                                                                     (taxTypeId != Enums.ProductTaxTypeEnum.POPUP);
                                ((SelectedBatchAddionalInfo) gridRow.AdditionalInfo).SelectedTaxTypeId = taxTypeId;
                                
                                
                                ((ctlGistTextBox)gridRow.Cells[AmountGridColumn].CellObject).Text =
                                    item.LineItemAmount.ToString(SettingVariables.Business.AmountFormat);
                                ((ctlGistTextBox)gridRow.Cells[AmountGridColumn].CellObject).Tag = item.TaxableValue;
                                SetUnitName(rowIndex, item.ProductBatch.PurchaseUnitName,item.ProductBatch.SalesUnitName);
                                rowIndex++;
                               
                            }
                        }
                        AddGridEmptyRow();
                        // Totals come from the loaded Amount cells and Tags, so the stored values
                        // show as saved.
                        CalculateNetAmount();
                        txtInvoiceDate.SetFocus();
                        
                }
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


        #endregion
        void lblCounterName_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Raises ControlCloseEvent with Cancel and the current id; with no subscribers it does
        /// nothing.
        /// </summary>
        void btnClose_Click(object sender, EventArgs e)
        {
            if (ControlCloseEvent != null)
            {
                ControlCloseEvent(this, new WindowCloseEventArgs
                {
                    Id = new IdValue { Id = Id },
                    Result = DialogResult.Cancel
                });
            }
        }

        /// <summary>
        /// Toggles between within-state and interstate, then refreshes the label and the totals,
        /// which changes the CGST/SGST split. Line taxes themselves are not recalculated.
        /// </summary>
        void lblLocalOrInterstatePurchase_Click(object sender, EventArgs e)
        {
            isInterstate = !isInterstate;
            SetLocalIntrastatePurchase();
            CalculateNetAmount();
        }

       
    }
}
