/*
 * Runs a point-of-sale billing screen. Products are looked up from the code box into a pick list,
 * and each picked row is priced and added to a cart list whose row tags hold the priced product
 * objects. CalculateBillAmount sums those tags into the bill labels and into the private total
 * fields. SaveSales turns the cart rows into line items through GetLineItems, attaches customer
 * and payment details and hands one entity to the sales layer; Save & Print then also raises
 * SaveSalesEvent with the new id. A background worker started in the constructor fills the godown,
 * account, voucher type and counter values that saving reads, so a save relies on it having
 * finished.
 */
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.SystemBAL;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BusinessEntities;
using RenneLia.CommonEntities;
using RenneLia.CommonUserControls;
using RenneLia.Common;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.DAL.SqlHelperDAL.Entities;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.Master.Account.Entities;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace RenneLia.SalesUserControls
{
    public partial class ctlPOSSales : SalesBaseControl
    {
        /// <summary>
        /// Voucher type family passed to GetVoucherTypes when the worker picks a voucher type; the
        /// constructor sets it to Sales.
        /// </summary>
        public Enums.VoucherTypeEnum ParentVoucherTypeEnum { get; set; }
        /// <summary>
        /// Overwritten by the worker with the cast of the voucher type id it picked.
        /// </summary>
        public Enums.VoucherTypeEnum SelectedVoucherTypeEnum { get; set; }
        /// <summary>
        /// Raised by PrintSales after Save &amp; Print, carrying the new sale id; the subscriber
        /// does the printing.
        /// </summary>
        public event EventHandler<SaveEventArgs> SaveSalesEvent;

        /// <summary>
        /// Product chosen from the pick list or loaded for editing. AddUpdateProductInList writes
        /// the priced figures into it, stores it as the cart row's Tag and then sets this back to
        /// null.
        /// </summary>
        private POSProductSqlHelperEntity selectedProduct;
        /// <summary>
        /// Cart row being edited. It is read only while isEditingProduct is true, so that
        /// AddUpdateProductInList rewrites this row instead of appending one.
        /// </summary>
        private ListViewItem selectedListViewItem;
        /// <summary>
        /// Default godown, sales account, cash account and voucher type ids. The background worker
        /// fills them, and GetLineItems and SaveSales read them.
        /// </summary>
        private POSConfigSqlHelperEntiry configSqlHelperEntiry;
        POSSqlHelperBAL posSqlHelperBAL;
        /// <summary>
        /// True from EditSelectedProduct until the next add, delete or close of the product
        /// selection. It also stops SearchShowProductList from clearing the entry boxes when a
        /// search finds nothing.
        /// </summary>
        private bool isEditingProduct = false;
        /// <summary>
        /// Last search result. SearchShowProductList replaces it and AddUpdateProductInList clears
        /// it.
        /// </summary>
        List<POSProductSqlHelperEntity> lstProducts;
        /// <summary>
        /// Maps a tax ledger account id to the tax posted to it. GetLineItems rebuilds it on each
        /// save, and SaveSales passes it with the sale.
        /// </summary>
        Dictionary<Guid, decimal> taxBreakup;
        /// <summary>
        /// Created on the first click of the counter label and kept for reuse.
        /// </summary>
        ctlSelectCounter selectCounterControl;
        /// <summary>
        /// Counter chosen by the worker (by machine name, else the first listed counter) or by the
        /// counter popup. counterId stays null when no counter exists and is sent as is.
        /// </summary>
        string counterName;
        Guid? counterId;
        /// <summary>
        /// Bill totals as last computed by CalculateBillAmount. SaveSales sends these without
        /// recomputing, so any change to the cart must be followed by CalculateBillAmount.
        /// </summary>
        decimal basicTotal;
        decimal taxTotal;
        decimal billDiscountTotal;
        decimal itemDiscountTotal;
        decimal netTotal;
        /// <summary>
        /// Neither percentage is assigned anywhere in this class, so every sale carries zero bill
        /// discount and tax percentages.
        /// </summary>
        decimal billDiscountPercent = 0;
        decimal billTaxPercent = 0;
        /// <summary>
        /// Machine name, used to look up this machine's counter and recorded when the counter is
        /// changed.
        /// </summary>
        string hostname = Dns.GetHostName();

        public ctlPOSSales()
        {
            InitializeComponent();

            ParentVoucherTypeEnum = Enums.VoucherTypeEnum.Sales;
            SelectedVoucherTypeEnum = Enums.VoucherTypeEnum.Sales;
            taxBreakup = new Dictionary<Guid, decimal>();
            configSqlHelperEntiry = new POSConfigSqlHelperEntiry();
            // Product lookups for the search box are bound to the business and year current at
            // construction.
            posSqlHelperBAL = new POSSqlHelperBAL(Common.GlobalVariables.BusinessId, Common.GlobalVariables.YearId);
            rbCash.Checked = true;
            // Each payment radio button carries its pay mode id in Tag; SaveSales parses the Tag
            // of the checked one.
            rbCash.Tag = Convert.ToInt16(1);
            rbCard.Tag = Convert.ToInt16(5);
            rbWallet.Tag = Convert.ToInt16(6);

            // Loads the defaults off the UI thread. The constructor does not wait for it, and the
            // handlers below are hooked after it starts.
            backgroundWorkerDefaultValues.RunWorkerAsync();
            // Leaving either amount box recalculates the totals, which also rewrites both boxes as
            // formatted numbers.
            txtBillDiscount.OnLeave += TxtBillDiscount_OnLeave;
            txtTenderAmount.OnLeave += TxtTenderAmount_OnLeave;
            // Leaving the mobile box fills the customer name and address from an existing account.
            txtMobileNumber.OnLeave += TxtMobileNumber_OnLeave;
            txtRefNumber.Visible = false;
        }

        /// <summary>
        /// Numbers of five characters or fewer are skipped. When several sales accounts share the
        /// number, the last one in the returned list supplies the name and address. When none
        /// match, the boxes keep what the user typed.
        /// </summary>
        private void TxtMobileNumber_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            if ((string.IsNullOrEmpty(txtMobileNumber.Text) == false) && (txtMobileNumber.Text.Length > 5))
            {
                AccountOperationsSqlHelperBAL balAccountMasters = new AccountOperationsSqlHelperBAL(Common.GlobalVariables.UserId,
                    Common.GlobalVariables.BusinessId, Common.GlobalVariables.YearId);
                List<AccountSqlHelperEntity> existingAccounts = 
                    balAccountMasters.GetSalesAccountListByMobile(txtMobileNumber.Text);

                if ((existingAccounts != null) && (existingAccounts.Count > 0))
                {
                    txtCustomerName.Text = existingAccounts.LastOrDefault().AccountName;
                    txtAddress.Text = existingAccounts.LastOrDefault().Address1;
                }
            }            
        }

        private void TxtTenderAmount_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            CalculateBillAmount();
        }

        private void TxtBillDiscount_OnLeave(object sender, TextBoxOnLeaveEventArgs e)
        {
            CalculateBillAmount();
        }

        /// <summary>
        /// Runs each time the control gets focus, so permission and setting values are reapplied on
        /// every entry. The rate box is disabled for users who can't change rates, and the discount
        /// and reference fields show or hide with the sales settings.
        /// </summary>
        private void CtlPOSSales_Enter(object sender, EventArgs e)
        {
            txtRate.Enabled = !GlobalVariables.UserActionPermissions.CantChangeSalesRate;
            lblDate.Text = GlobalVariables.CurrentDate.ToString(Common.Settings.SettingVariables.Business.DateFormat);

            lblCounterName.Visible = SettingVariables.Sales.CounterWiseSalesAllowed;

            lblDiscount.Visible = SettingVariables.Sales.ShowDiscountColumn;
            lblDiscSign.Visible = SettingVariables.Sales.ShowDiscountColumn;
            txtItemDiscount.Visible = SettingVariables.Sales.ShowDiscountColumn;

            lblItemTotalDiscountLabel.Visible = SettingVariables.Sales.ShowDiscountColumn;
            lblItemTotalDiscount.Visible = SettingVariables.Sales.ShowDiscountColumn;

            txtRefNumber.Label = SettingVariables.Sales.RefNumberCaption;
            txtRefNumber.Visible = SettingVariables.Sales.EnableRefNumber;
        }

        private void TxtQuantity_Leave(object sender, EventArgs e)
        {
            ValidateQuantity();
        }

        private void TxtRate_Leave(object sender, EventArgs e)
        {
            ValidateRate();
        }

        /// <summary>
        /// Normalises the quantity box and reports whether it holds a non-negative number.
        /// decimal.TryParse writes 0 to its out value on failure, so the -1 start never survives.
        /// For example, "abc" or an empty box becomes "0.00" and returns true, while "-2" parses to
        /// -2, empties the box and returns false. The value is always shown with two decimals, not
        /// in the product's quantity format.
        /// </summary>
        private bool ValidateQuantity()
        {
            decimal quantity = -1;
            decimal.TryParse(txtQuantity.Text, out quantity);
            if(quantity >= 0)
            {
                txtQuantity.Text = quantity.ToString("0.00");
                return true;
            }
            else
            {
                txtQuantity.Text = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// Same rule as ValidateQuantity, but formatted with the business amount format. An
        /// unparseable rate becomes zero and passes here; AddUpdateProductInList then shows its
        /// invalid-price message for it.
        /// </summary>
        private bool ValidateRate()
        {
            decimal rate = -1;
            decimal.TryParse(txtRate.Text, out rate);
            if (rate >= 0)
            {
                txtRate.Text = rate.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
                return true;
            }
            else
            {
                txtRate.Text = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// Same rule, applied to the item discount percentage; AddUpdateProductInList calls it only
        /// when the discount column is shown.
        /// </summary>
        private bool ValidateItemDiscount()
        {
            decimal itemDiscount = 0;
            decimal.TryParse(txtItemDiscount.Text, out itemDiscount);
            if (itemDiscount >= 0)
            {
                txtItemDiscount.Text = itemDiscount.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
                return true;
            }
            else
            {
                txtItemDiscount.Text = string.Empty;
                return false;
            }
        }


        /// <summary>
        /// Returns false for a negative value, but writes zero into the box instead of emptying it
        /// as the item validators do.
        /// </summary>
        private bool ValidateBillDiscount()
        {
            decimal billDiscount = 0;
            decimal.TryParse(txtBillDiscount.Text, out billDiscount);
            if (billDiscount >= 0)
            {
                txtBillDiscount.Text = billDiscount.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
                return true;
            }
            else
            {
                txtBillDiscount.Text = decimal.Zero.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
                return false;
            }
        }

        /// <summary>
        /// Same zero-on-negative rule as ValidateBillDiscount, applied to the tender amount.
        /// </summary>
        private bool ValidateTenderAmount()
        {
            decimal tenderAmount = 0;
            decimal.TryParse(txtTenderAmount.Text, out tenderAmount);
            if (tenderAmount >= 0)
            {
                txtTenderAmount.Text = tenderAmount.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
                return true;
            }
            else
            {
                txtTenderAmount.Text = decimal.Zero.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
                return false;
            }
        }

        /// <summary>
        /// Enter with text runs a search. When the search yields exactly one product and one pick
        /// row, that row is taken at once as if double-clicked, so a unique code adds the item in
        /// one keystroke with quantity 1. Escape abandons the selection, and Ctrl+End jumps to the
        /// tender amount.
        /// </summary>
        private void TxtProductCode_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) && (string.IsNullOrEmpty(txtProductCode.Text) == false))
            {
                var lstproducts = SearchShowProductList();
                if((lstproducts != null) && (lstproducts.Count == 1) 
                    && (gistListViewBatch.Items != null) && (gistListViewBatch.Items.Count == 1))
                {
                    gistListViewBatch.Items[0].Selected = true;
                    gistListViewBatch.Items[0].EnsureVisible();
                    GistListViewBatch_DoubleClick(sender, e);
                    gistListViewBatch.Visible = false;
                }
                e.Handled = true;
            }
            else if(e.KeyCode == Keys.Escape)
            {
                lblCloseProductSelection_Click(sender, e);
            }
            else if((e.KeyCode == Keys.End) && (e.Control))
            {                
                txtTenderAmount.SetFocus();
            }
        }

        /// <summary>
        /// Queries products matching the box text, stores them in lstProducts and rebuilds the pick
        /// list from scratch. The designer's two columns are replaced by name or batch, Rate and
        /// MRP. Each row's Tag is the product entity that a pick hands to AddUpdateProductInList.
        /// Quantity resets to 1 on every hit, and that is the quantity a direct pick adds. On no
        /// hit outside edit mode the entry boxes are cleared and a not-found message is shown; in
        /// edit mode they are left alone. The list is returned as is, null included.
        /// </summary>
        private List<POSProductSqlHelperEntity> SearchShowProductList()
        {
            lstProducts = posSqlHelperBAL.GetProductList(txtProductCode.Text);

            if ((lstProducts != null) && (lstProducts.Count > 0))
            {
                txtQuantity.Text = "1";
                base.HideMessage();

                gistListViewBatch.BringToFront();
                gistListViewBatch.Items.Clear();
                gistListViewBatch.Columns.Clear();

                string batchCaption = "Product";
                if (Common.Settings.SettingVariables.Product.IsBatchAllowed)
                {
                    batchCaption = Common.Settings.SettingVariables.Product.BatchCaption;
                }
                // The first column takes all but 300 pixels of the list width. On a 952-pixel list
                // that is 652, leaving room for the two 140-pixel price columns.
                gistListViewBatch.Columns.Add(batchCaption, gistListViewBatch.Width - 300);
                gistListViewBatch.Columns.Add("Rate", 140, HorizontalAlignment.Right);
                gistListViewBatch.Columns.Add("MRP", 140, HorizontalAlignment.Right);

                foreach (POSProductSqlHelperEntity product in lstProducts)
                {
                    ListViewItem lstViewItem = new ListViewItem();
                    lstViewItem.Tag = product;
                    // Batch detail is shown only when batches are enabled and the trimmed batch
                    // number is not exactly one character long. The result reads "name:batch
                    // month/year"; the expiry part is left blank unless expiry dates are enabled
                    // and the product has one.
                    lstViewItem.Text = ((Common.Settings.SettingVariables.Product.IsBatchAllowed) && (product.BatchNumber.Trim().Length != 1))
                        ? string.Format("{0}:{1} {2}", product.ProductName, product.BatchNumber, 
                            ((Common.Settings.SettingVariables.Product.IsExpiryDateAllowed) && (product.ExpDate.HasValue)) ? product.ExpDate.Value.ToString("MM/yyyy") : string.Empty)
                        : product.ProductName;

                    lstViewItem.SubItems.Add(product.SalesRate.ToString(Common.Settings.SettingVariables.Business.AmountFormat));
                    lstViewItem.SubItems.Add(product.MRP.ToString(Common.Settings.SettingVariables.Business.AmountFormat));
                    gistListViewBatch.Items.Add(lstViewItem);
                }

                // With several hits the first row is preselected so that Enter picks it. A single
                // hit is left unselected, and the double-click handler then selects row 0 itself.
                if (lstProducts.Count > 1)
                {
                    gistListViewBatch.Items[0].Selected = true;
                }

                gistListViewBatch.Visible = true;
                gistListViewBatch.BringToFront();
                gistListViewBatch.Focus();

            }
            else if (lstProducts == null || lstProducts.Count == 0)
            {
                if (!isEditingProduct)
                {
                    txtQuantity.Text = string.Empty;
                    txtRate.Text = string.Empty;
                    txtItemDiscount.Text = string.Empty;
                    base.ShowMessage("Not found " + txtProductCode.Text);
                    txtProductCode.Focus();
                }
            }
            return lstProducts;
        }

        /// <summary>
        /// Enter picks the highlighted row. Escape returns focus to the product box but leaves the
        /// list visible.
        /// </summary>
        private void GistListViewBatch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                GistListViewBatch_DoubleClick(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                txtProductCode.Focus();
            }
        }

        /// <summary>
        /// Falls back to the first row when nothing is selected. It copies the product's sales rate
        /// and stored discount percentage into the boxes, then adds the item at once through
        /// AddUpdateProductInList using the quantity already in the box. If that method stops at a
        /// failed check, selectedProduct stays set, so a later Enter in the rate or discount box
        /// can finish the add.
        /// </summary>
        private void GistListViewBatch_DoubleClick(object sender, EventArgs e)
        {
            if ((gistListViewBatch.Items != null) && (gistListViewBatch.Items.Count > 0))
            {
                if ((gistListViewBatch.SelectedItems == null) || (gistListViewBatch.SelectedItems.Count == 0))
                {
                    gistListViewBatch.Items[0].Selected = true;
                }
                selectedProduct = gistListViewBatch.SelectedItems[0].Tag as POSProductSqlHelperEntity;
                txtRate.Text = (gistListViewBatch.SelectedItems[0].Tag as POSProductSqlHelperEntity).SalesRate.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
                txtItemDiscount.Text = (gistListViewBatch.SelectedItems[0].Tag as POSProductSqlHelperEntity).DiscountPercentage.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
                AddUpdateProductInList();
            }
            gistListViewBatch.Visible = false;

        }

        /// <summary>
        /// Enter edits the highlighted row, Delete removes it, and Escape goes back to the product
        /// box.
        /// </summary>
        private void GistListViewSelectedProducts_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                EditSelectedProduct();
            }
            else if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedProduct();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                txtProductCode.Focus();
            }
        }

        private void GistListViewSelectedProducts_DoubleClick(object sender, EventArgs e)
        {
            EditSelectedProduct();
        }

        private void LblEditItem_Click(object sender, EventArgs e)
        {
            EditSelectedProduct();
        }

        private void LblDeleteItem_Click(object sender, EventArgs e)
        {
            DeleteSelectedProduct();
        }

        /// <summary>
        /// Prices the product held in selectedProduct from the quantity, rate and discount boxes.
        /// It then either appends a new cart row or, in edit mode, rewrites selectedListViewItem.
        /// Checks run in the order quantity, rate, discount, product. The first failure focuses
        /// that box and returns with all state kept.
        /// </summary>
        private void AddUpdateProductInList()
        {
            base.HideMessage();

            if (ValidateQuantity() == false)
            {
                txtQuantity.Focus();
                return;
            }

            if (ValidateRate() == false)
            {
                txtRate.Focus();
                return;
            }

            if ((Common.Settings.SettingVariables.Sales.ShowDiscountColumn) && (ValidateItemDiscount() == false))
            {
                txtItemDiscount.Focus();
                return;
            }

            if (selectedProduct == null)
            {
                txtProductCode.Focus();
                return;
            }

            ListViewItem lstViewItem;

            lstViewItem = isEditingProduct ? selectedListViewItem : new ListViewItem();

            decimal basicAmount = 0;
            decimal itemDiscountAmount = 0;
            decimal taxAmount = 0;

            // These decimal.Parse calls succeed because the checks above have just rewritten each
            // box as a formatted number. The discount box is parsed only when it was validated.
            decimal discountPercentage = (Common.Settings.SettingVariables.Sales.ShowDiscountColumn) ?
                decimal.Parse(txtItemDiscount.Text) : decimal.Zero;
            decimal quantity = decimal.Parse(txtQuantity.Text);
            decimal salesRate = decimal.Parse(txtRate.Text);
            // For a with-tax product the entered rate includes tax, so it is divided by one plus
            // the tax fraction, which is built as text. TaxPercentage 18 gives 0.18; "0." is
            // stripped to "18", and "1.18" is parsed. A rate of 118 therefore becomes 100, and 5%
            // gives "1.05". Other tax types, and a zero tax rate, use the entered rate unchanged.
            decimal rateWithoutTax = (selectedProduct.TaxTypeId == (short)Enums.TaxTypeEnum.WithTax) ?
                ((selectedProduct.TaxPercentage > 0) ? salesRate / decimal.Parse("1." + (selectedProduct.TaxPercentage / 100).ToString().Replace("0.", string.Empty)) : salesRate)
                : salesRate;
            decimal totalAmount = quantity * rateWithoutTax;
            basicAmount = totalAmount;

            // Discount is taken on the pre-tax amount, and tax on what is left. Worked example:
            // quantity 2 at rate 118 with 18% tax and 10% discount gives basic 200, discount 20,
            // subtotal 180, tax 32.4 and total 212.4. A non-with-tax product at rate 100 with no
            // discount gives basic 200, tax 36 and total 236.
            itemDiscountAmount = (basicAmount * discountPercentage / 100);
            totalAmount -= itemDiscountAmount;

            taxAmount = totalAmount * selectedProduct.TaxPercentage / 100;
            totalAmount += taxAmount;

            // The figures go back into the product object that becomes the row's Tag.
            // CalculateBillAmount and GetLineItems read them from there, so the shown text and
            // these fields must stay in step.
            selectedProduct.Quantity = quantity;
            selectedProduct.SalesRate = salesRate;
            selectedProduct.DiscountPercentage = discountPercentage;
            selectedProduct.DiscountAmount = itemDiscountAmount;
            selectedProduct.TaxAmount = taxAmount;
            selectedProduct.TotalAmount = totalAmount;
            selectedProduct.BasicAmount = basicAmount;

            // The row caption follows the pick list's "name:batch month/year" form, but here the
            // batch is shown when its untrimmed length exceeds one.
            lstViewItem.Text = (selectedProduct.BatchNumber.Length > 1) && (Common.Settings.SettingVariables.Product.IsBatchAllowed) ? string.Format("{0}:{1} {2}", selectedProduct.ProductName,
                selectedProduct.BatchNumber,
                ((Common.Settings.SettingVariables.Product.IsExpiryDateAllowed == false) || (selectedProduct.ExpDate.HasValue == false)) ? string.Empty : selectedProduct.ExpDate.Value.ToString("MM/yyyy")) : selectedProduct.ProductName;
            lstViewItem.Tag = selectedProduct;

            // New rows get sub-items in column order Qty, Price, Disc, Amount. The Disc column
            // holds the discount amount, not the percentage. Edit mode overwrites sub-items 1 to 4
            // of the existing row.
            if (isEditingProduct == false)
            {
                lstViewItem.SubItems.Add(quantity.ToString(selectedProduct.QuantityFormat));
                lstViewItem.SubItems.Add(salesRate.ToString(Common.Settings.SettingVariables.Business.AmountFormat));
                lstViewItem.SubItems.Add(itemDiscountAmount.ToString(Common.Settings.SettingVariables.Business.AmountFormat));
                lstViewItem.SubItems.Add(totalAmount.ToString(Common.Settings.SettingVariables.Business.AmountFormat));
                gistListViewSelectedProducts.Items.Add(lstViewItem);
                base.ShowMessage("Added In List " + selectedProduct.ProductName);
            }
            else
            {
                lstViewItem.SubItems[1].Text = quantity.ToString(selectedProduct.QuantityFormat);
                lstViewItem.SubItems[2].Text = salesRate.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
                lstViewItem.SubItems[3].Text = itemDiscountAmount.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
                lstViewItem.SubItems[4].Text = totalAmount.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
                base.ShowMessage("Updated " + selectedProduct.ProductName);
            }
            lstViewItem.Selected = true;
            lstViewItem.EnsureVisible();

            CalculateBillAmount();

            // A zero rate is still added to the cart. The warning moves focus to the cart so that
            // the row can be edited.
            if (salesRate <= 0)
            {
                base.ShowMessage(txtRate, "Invalid Price", string.Format("Check product {0} price ", selectedProduct.ProductName), MessageBoxIcon.Error);
                gistListViewSelectedProducts.Focus();
            }
            else
            {
                txtProductCode.Focus();
            }

            // The reset runs on both paths; it ends edit mode and clears the entry boxes for the
            // next product.
            isEditingProduct = false;
            selectedProduct = null;
            lstProducts = null;
            txtProductCode.Text = string.Empty;
            txtQuantity.Text = string.Empty;
            txtRate.Text = string.Empty;
            txtItemDiscount.Text = string.Empty;
            lblItemAmount.Text = string.Empty;
            gistListViewBatch.Visible = false;

        }

        /// <summary>
        /// Loads the selected row's product back into the entry boxes and enters edit mode. The
        /// next add, through the rate or discount box, rewrites this row. A product picked from a
        /// new search while in edit mode also replaces this row's product. The product box shows
        /// the name only as a caption; pressing Enter in it searches again.
        /// </summary>
        private void EditSelectedProduct()
        {
            if ((gistListViewSelectedProducts.SelectedItems != null) && (gistListViewSelectedProducts.SelectedItems.Count > 0))
            {
                selectedProduct = gistListViewSelectedProducts.SelectedItems[0].Tag as POSProductSqlHelperEntity;
                selectedListViewItem = gistListViewSelectedProducts.SelectedItems[0];
                txtProductCode.Text = selectedProduct.ProductName;
                txtQuantity.Text = selectedProduct.Quantity.ToString(selectedProduct.QuantityFormat);
                txtRate.Text = selectedProduct.SalesRate.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
                txtItemDiscount.Text = selectedProduct.DiscountPercentage.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
                lblItemAmount.Text = selectedProduct.TotalAmount.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
                isEditingProduct = true;
                txtQuantity.Focus();
            }
        }

        /// <summary>
        /// Edit mode is dropped first so that a pending edit cannot target the removed row. Only
        /// the first selected row is removed, since the list is single-select. Totals are
        /// recomputed only when a row was actually removed.
        /// </summary>
        private void DeleteSelectedProduct()
        {
            isEditingProduct = false;
            if ((gistListViewSelectedProducts.SelectedItems != null) && (gistListViewSelectedProducts.SelectedItems.Count > 0))
            {
                gistListViewSelectedProducts.Items.Remove(gistListViewSelectedProducts.SelectedItems[0]);
                CalculateBillAmount();
            }

        }

        /// <summary>
        /// Recomputes every total from the Tag figures of all cart rows, updates the labels and
        /// stores the totals that SaveSales sends. With an empty cart every sum is zero, and the
        /// net amount is minus the bill discount.
        /// </summary>
        private void CalculateBillAmount()
        {
            decimal itemQuantity = 0;
            decimal amountBeforeTax = 0;
            decimal amountAfterTax = 0;
            decimal totalTaxAmount = 0;
            itemDiscountTotal = 0;

            // These calls run first because decimal.Parse is used on both boxes further down. Each
            // validator rewrites an empty, unparseable or negative box to a formatted zero.
            ValidateBillDiscount();
            ValidateTenderAmount();

            // Each row's Tag is taken to be a priced product; cart rows are added only by
            // AddUpdateProductInList.
            foreach (var listViewItem in gistListViewSelectedProducts.Items)
            {
                POSProductSqlHelperEntity product = (listViewItem as System.Windows.Forms.ListViewItem).Tag as POSProductSqlHelperEntity;
                itemQuantity += product.Quantity;
                amountBeforeTax += product.BasicAmount;
                itemDiscountTotal += product.DiscountAmount;
                totalTaxAmount += product.TaxAmount;
                amountAfterTax += product.TotalAmount;
            }

            lblItemCount.Text = gistListViewSelectedProducts.Items.Count.ToString();
            lblBasicAmount.Text = amountBeforeTax.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
            lblTaxAmount.Text = totalTaxAmount.ToString(Common.Settings.SettingVariables.Business.AmountFormat);

            // The bill discount is an amount, not a percentage, and is taken off the tax-inclusive
            // total.
            decimal netAmount = amountAfterTax - decimal.Parse(txtBillDiscount.Text);

            decimal netAmountAfterRounding = amountAfterTax - decimal.Parse(txtBillDiscount.Text);
            // AutoRoundOff uses Math.Round with its default round-half-to-even rule, so 212.5
            // shows as 212 and 213.5 as 214.
            netAmountAfterRounding = Common.Settings.SettingVariables.Sales.AutoRoundOff ? Math.Round(netAmount, 0) : netAmount;
            lblNetAmount.Text = netAmountAfterRounding.ToString(Common.Settings.SettingVariables.Business.AmountFormat);
            // Balance is net minus tender. A net of 236 with 300 tendered shows -64.
            lblBalance.Text = (netAmountAfterRounding - decimal.Parse(txtTenderAmount.Text)).ToString(Common.Settings.SettingVariables.Business.AmountFormat);
            lblTotalQuantity.Text = itemQuantity.ToString("0.00");
            lblItemTotalDiscount.Text = itemDiscountTotal.ToString(Common.Settings.SettingVariables.Business.AmountFormat);

            basicTotal = amountBeforeTax;
            taxTotal = totalTaxAmount;
            // netTotal keeps the unrounded net. With AutoRoundOff on, the saved grand total and
            // amount paid can therefore differ from the shown net by up to half a unit.
            netTotal = netAmount;
            billDiscountTotal = decimal.Parse(txtBillDiscount.Text);
        }

        private void TxtQuantity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtRate.Focus();
            }
        }

        /// <summary>
        /// When the discount column is hidden, Enter on the rate adds the item. Otherwise it moves
        /// to the discount box, whose Enter adds it.
        /// </summary>
        private void TxtRate_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) && (Common.Settings.SettingVariables.Sales.ShowDiscountColumn == false))
            {
                AddUpdateProductInList();
            }
            else if ((e.KeyCode == Keys.Enter) && (Common.Settings.SettingVariables.Sales.ShowDiscountColumn))
            {
                txtItemDiscount.Focus();
            }
        }

        /// <summary>
        /// With nothing selected, the first row is selected and the step back then does nothing, so
        /// the first click lands on the first row. Selecting another row deselects the current one
        /// because MultiSelect is off.
        /// </summary>
        private void BtnPreviousItem_Click(object sender, EventArgs e)
        {
            if (gistListViewSelectedProducts.Items.Count > 0)
            {
                if ((gistListViewSelectedProducts.SelectedItems == null) || (gistListViewSelectedProducts.SelectedItems.Count == 0))
                {
                    gistListViewSelectedProducts.Items[0].Selected = true;
                }

                if (gistListViewSelectedProducts.SelectedItems[0].Index > 0)
                {
                    gistListViewSelectedProducts.Items[gistListViewSelectedProducts.SelectedItems[0].Index - 1].Selected = true;
                }
            }
        }

        /// <summary>
        /// Mirrors the previous button: with nothing selected, the first click lands on the last
        /// row.
        /// </summary>
        private void BtnNextItem_Click(object sender, EventArgs e)
        {
            if (gistListViewSelectedProducts.Items.Count > 0)
            {
                if ((gistListViewSelectedProducts.SelectedItems == null) || (gistListViewSelectedProducts.SelectedItems.Count == 0))
                {
                    gistListViewSelectedProducts.Items[gistListViewSelectedProducts.Items.Count - 1].Selected = true;
                }

                if (gistListViewSelectedProducts.SelectedItems[0].Index < (gistListViewSelectedProducts.Items.Count - 1))
                {
                    gistListViewSelectedProducts.Items[gistListViewSelectedProducts.SelectedItems[0].Index + 1].Selected = true;
                }
            }
        }

        /// <summary>
        /// CalculateBillAmount repeats the bill discount validation itself.
        /// </summary>
        private void TxtDiscount_Leave(object sender, EventArgs e)
        {
            ValidateBillDiscount();
            CalculateBillAmount();
        }

        private void TxtTenderAmount_Leave(object sender, EventArgs e)
        {
            ValidateTenderAmount();
            CalculateBillAmount();
        }

        private void TxtTenderAmount_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// SaveSales returns Guid.Empty for an empty cart, and then nothing is cleared. An
        /// exception from saving propagates out of this handler and leaves the cart intact.
        /// </summary>
        private void lblSaveOnly_Click(object sender, EventArgs e)
        {
            if (SaveSales() != Guid.Empty)
            {
                ClearInput();
            }
        }

        /// <summary>
        /// Printing is requested only for a non-empty id. ClearInput runs after the event's
        /// handlers return, so the subscriber receives the sale id before the screen is reset.
        /// </summary>
        private void lblSavePrint_Click(object sender, EventArgs e)
        {
            Guid salesId = SaveSales();
            if (salesId != Guid.Empty)
            {
                PrintSales(salesId);
                ClearInput();
            }
        }

        private void LblDate_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resets the screen for the next bill, then lets the base control run its own reset last.
        /// </summary>
        public override void ClearInput()
        {
            base.HideMessage();
            lblDate.Text = GlobalVariables.CurrentDate.ToString(Common.Settings.SettingVariables.Business.DateFormat);
            txtProductCode.Text = string.Empty;
            txtQuantity.Text = string.Empty;
            txtRate.Text = string.Empty;
            lblBasicAmount.Text = string.Empty;
            lblBalance.Text = string.Empty;
            lblItemCount.Text = string.Empty;
            lblTotalQuantity.Text = string.Empty;
            lblNetAmount.Text = string.Empty;
            txtBillDiscount.Text = string.Empty;
            lblItemTotalDiscount.Text = string.Empty;
            txtTenderAmount.Text = string.Empty;
            lblTaxAmount.Text = string.Empty;
            itemDiscountTotal = 0;
            lblItemAmount.Text = string.Empty;
            base.Id = null;
            gistListViewSelectedProducts.Items.Clear();
            gistListViewBatch.Items.Clear();
            gistListViewBatch.Visible = false;
            pnlSelectedProductDetail.Visible = false;
            txtMobileNumber.Text = string.Empty;
            txtPayRefNumber.Text = string.Empty;
            this.txtCustomerName.Text = string.Empty;
            this.txtAddress.Text = string.Empty;
            // Switching back to cash can fire rbCash_CheckedChanged, which focuses the payment
            // reference box, so the product box is focused after this line.
            rbCash.Checked = true;
            this.txtRefNumber.Text = string.Empty;
            taxBreakup.Clear();
            txtProductCode.Focus();

            // Each reset counts as one evaluation entry.
            DisableForEvaluationVersion();

            base.ClearInput();
        }

        /// <summary>
        /// Builds one line item per cart row in list order, numbering them from 1, and rebuilds
        /// taxBreakup from scratch. Each line's unit comes from a fresh product lookup, so a cart
        /// of n rows makes n lookups. Taxable value is basic minus item discount; basic 200 with a
        /// discount of 20 gives 180.
        /// </summary>
        private List<SalesLineItemEntity> GetLineItems()
        {
            taxBreakup.Clear();
            List<SalesLineItemEntity> lstEntities = new List<SalesLineItemEntity>();
            POSProductSqlHelperEntity product;
            SalesLineItemEntity lineItem;
            int lineCount = 0;
            foreach (var lstViewItem in gistListViewSelectedProducts.Items)
            {
                lineCount += 1;
                product = (lstViewItem as System.Windows.Forms.ListViewItem).Tag as POSProductSqlHelperEntity;
                List<ProductBatchSerialEntity> productSerials = null;
                // A non-empty serial id produces one outgoing serial record for that batch. A null
                // or empty id sends no serial list.
                if (product.SerialId.HasValue)
                {
                    if (product.SerialId.Value != Guid.Empty)
                    {
                        productSerials = new List<ProductBatchSerialEntity>();
                        productSerials.Add(new ProductBatchSerialEntity()
                        {
                            IsOut = true,
                            BatchId = product.BatchId,
                            SerialId = product.SerialId.Value
                        });
                    }
                }
                lineItem = new SalesLineItemEntity()
                {
                    BatchId = product.BatchId,
                    ProductId = product.ProductId,
                    UnitId = new ProductSqlHelperBAL(GlobalVariables.BusinessId, GlobalVariables.YearId).GetProduct(product.ProductId).SalesUnitId,
                    Quantity = product.Quantity,
                    PurchaseRate = product.PurchaseRate,
                    SalesRate = product.SalesRate,
                    Discount1 = product.DiscountPercentage,
                    Discount1Amount = product.DiscountAmount,
                    LineItemAmount = product.TotalAmount,
                    TaxAmount = product.TaxAmount,
                    Tax = product.TaxPercentage,
                    TaxableValue = product.BasicAmount - product.DiscountAmount,
                    ProductBatchSerials = productSerials,
                    GodownId = configSqlHelperEntiry.GodownId,
                    SerialNumber = lineCount
                };

                // With the tax column setting on, only an IGST business with separate GST accounts
                // is accepted. Each line's tax is split in halves between the CGST and SGST
                // accounts; lines taxed 36 and 10 leave 23 in each. Any other combination throws,
                // which aborts the save before anything reaches the sales layer.
                if (SettingVariables.Sales.ShowTaxColumn)  //calculate tax sepearatly
                {
                    if ((SettingVariables.Business.BusinessTaxType == Enums.BusinessTaxTypeEnum.IGST) && (SettingVariables.Business.BusinessTax.SeperateGSTAccounts))
                    {
                        var cgstAccountId = SettingVariables.Business.BusinessTax.CGSTAccountId;
                        var sgstAccountId = SettingVariables.Business.BusinessTax.SGSTAccountId;

                        if (taxBreakup.ContainsKey(cgstAccountId.Value) == false)
                        {
                            taxBreakup.Add(cgstAccountId.Value, product.TaxAmount / 2);
                        }
                        else
                        {
                            taxBreakup[cgstAccountId.Value] += product.TaxAmount / 2;
                        }

                        if (taxBreakup.ContainsKey(sgstAccountId.Value) == false)
                        {
                            taxBreakup.Add(sgstAccountId.Value, product.TaxAmount / 2);
                        }
                        else
                        {
                            taxBreakup[sgstAccountId.Value] += product.TaxAmount / 2;
                        }
                    }
                    else
                    {
                        throw new Exception("Tax type not supported.");
                    }
                }

                lstEntities.Add(lineItem);
            }
            return lstEntities;
        }

        /// <summary>
        /// Overrides the base save: the id from SaveSales is discarded, and the screen is not
        /// cleared before base.Save runs.
        /// </summary>
        public override void Save()
        {
            SaveSales();
            base.Save();
        }

        /// <summary>
        /// Returns Guid.Empty without saving when the cart is empty; otherwise it returns what
        /// AddSales returns. Totals come from the fields last set by CalculateBillAmount. Account,
        /// voucher type and godown ids come from the worker's config. The walk-in customer details
        /// are sent as a B2C address in the business's own state.
        /// </summary>
        private Guid SaveSales()
        {
            if (gistListViewSelectedProducts.Items.Count <= 0)
            {
                return Guid.Empty;
            }

            pnlSelectedProductDetail.Visible = false;
            PurSalesAccountAddressEntity customer = new PurSalesAccountAddressEntity()
            {
                Address1 = txtAddress.Text,
                CashName = txtCustomerName.Text,
                Phone1 = txtMobileNumber.Text
            };

            customer.StateId = SettingVariables.Business.StateId;
            customer.DealerTypeId = (short)Enums.DealerTypeEnum.B2C;
                        
            // Line items are built before the sale entity so that taxBreakup is already filled
            // when it is attached below.
            var lstSalesLineEntity = GetLineItems();
            SalesSaveEntity salesSaveEntity = new SalesSaveEntity()
            {
                salesId = Guid.Empty,
                voucherTypeId = configSqlHelperEntiry.VoucherTypeId,
                invoiceDate = GlobalVariables.CurrentDate.Date,
                customerId = configSqlHelperEntiry.CashAccountId,
                salesAccountId = configSqlHelperEntiry.SalesAccountId,
                discountPercent = billDiscountPercent,
                taxPercent = billTaxPercent,
                lineItemTotal = basicTotal,
                totalTaxAmount = taxTotal,
                billDiscountAmount = billDiscountTotal,
                grandTotal = netTotal,
                lineItemTotalDiscount = itemDiscountTotal,
                counterId = counterId,
                lstSalesLineitem = lstSalesLineEntity,
                taxBreakup = taxBreakup,
                salesAccountAddressEntity = customer,
                salesFormula = 1,
                billEstimateType = 0,
                narration = "POS Sales",
                refNumber = txtRefNumber.Text
            };

            // One payment line covers the whole net total in the chosen mode. The Tag is checked
            // in the order card, cash, wallet, so the wallet's Tag is used whenever neither card
            // nor cash is checked.
            salesSaveEntity.POSAccountDetails = new List<SalesPOSPaymentEntity>();
            salesSaveEntity.POSAccountDetails.Add(new SalesPOSPaymentEntity()
            {
                AccountId = configSqlHelperEntiry.CashAccountId,
                ReferenceDate = GlobalVariables.CurrentDate.Date,
                PayModeId = short.Parse((rbCard.Checked ? rbCard.Tag : (rbCash.Checked ? rbCash.Tag : rbWallet.Tag)).ToString()),
                AmountPaid = netTotal,
                ReferenceNumber = txtPayRefNumber.Text,
                AccountName = txtCustomerName.Text
            });

            return new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId,
                             GlobalVariables.YearId).AddSales(salesSaveEntity);            
            
        }

        /// <summary>
        /// Acts only for an expired copy. The global counter goes up on every call, and once it
        /// passes 2 both save buttons are hidden and a message is shown. Starting from 0, the first
        /// two calls leave saving available and the third hides it.
        /// </summary>
        private void DisableForEvaluationVersion()
        {
            if (Common.GlobalVariables.IsExpiredCopy)
            {
                GlobalVariables.CountEvaluationSalesEntry++;
                if (Common.GlobalVariables.CountEvaluationSalesEntry > 2)
                {
                    lblSavePrint.Visible = false;
                    btnSaveOnly.Visible = false;
                    base.ShowMessage(GistResource.ExpiredSoftwareCopy);
                }
            }
        }

        /// <summary>
        /// Raises SaveSalesEvent with the sale id, the parent form cast to BaseWindow and an OK
        /// answer. With no subscriber nothing happens. The method always returns true.
        /// </summary>
        private bool PrintSales(Guid salesId)
        {
            if (SaveSalesEvent != null)
            {
                SaveSalesEvent(this, new SaveEventArgs() { Id = salesId, Form = (RenneLia.BaseWindow)base.ParentForm, DialogAnswer = DialogResult.OK });
            }
            return true;
        }

        /// <summary>
        /// Runs on the worker thread and only writes fields, leaving the label update to the
        /// completed handler. A missing default godown leaves GodownId unchanged. The voucher type
        /// is the first POS-flagged sales type, or else the first sales type.
        /// </summary>
        private void BackgroundWorkerDefaultValues_DoWork(object sender, DoWorkEventArgs e)
        {
            AccountOperationsBAL balAccountMasters = new AccountOperationsBAL(Common.GlobalVariables.UserId, Common.GlobalVariables.BusinessId, Common.GlobalVariables.YearId);
            SystemOperationsBAL balSystem = new SystemOperationsBAL(Common.GlobalVariables.UserId, Common.GlobalVariables.BusinessId, Common.GlobalVariables.YearId);

            GodownEntity godown = new GodownOperationsBAL(Common.GlobalVariables.UserId, Common.GlobalVariables.BusinessId,
                                    Common.GlobalVariables.YearId).GetDefaultGodown();

            if (godown != null)
            {
                configSqlHelperEntiry.GodownId = godown.GodownId;
            }

            configSqlHelperEntiry.SalesAccountId = Common.Settings.SettingVariables.Sales.DefaultSalesAccountId;
            configSqlHelperEntiry.CashAccountId = balAccountMasters.GetCashAccounts().FirstOrDefault().AccountId;

            ReadOnlyCollection<VoucherTypeEntity> lstvoucherType = balSystem.GetVoucherTypes(ParentVoucherTypeEnum);
            if (lstvoucherType != null)
            {
                var posVoucherType = lstvoucherType.Where(w => w.IsPOS == true).FirstOrDefault();
                if (posVoucherType != null)
                {
                    configSqlHelperEntiry.VoucherTypeId = posVoucherType.VoucherTypeId;
                }
                else
                {
                    configSqlHelperEntiry.VoucherTypeId = lstvoucherType.FirstOrDefault().VoucherTypeId;
                }
                SelectedVoucherTypeEnum = (Enums.VoucherTypeEnum)configSqlHelperEntiry.VoucherTypeId;
            }

            CounterOperationsSqlHelperBAL balCounter = new CounterOperationsSqlHelperBAL(Common.GlobalVariables.UserId, Common.GlobalVariables.BusinessId, Common.GlobalVariables.YearId);
            // A counter registered for this machine name wins. Otherwise the first listed counter
            // is used, and with no counters at all counterId stays null.
            RenneLia.Master.InventoryMasterEntities.CounterEntity counterEntity = balCounter.GetByMachineName(hostname);
            if(counterEntity == null)
            {
                ReadOnlyCollection<RenneLia.Master.InventoryMasterEntities.CounterEntity> lstCounters = balCounter.List();
                if ((lstCounters != null) && (lstCounters.Count > 0))
                {
                    counterId = lstCounters[0].CounterId;
                    counterName = lstCounters[0].CounterName;
                }
            }
            else
            {
                counterId = counterEntity.CounterId;
                counterName = counterEntity.CounterName;
            }
        }

        /// <summary>
        /// When no counter was found, counterName is null and the label reads just " [click to
        /// change]".
        /// </summary>
        private void SetCounterName()
        {
            lblCounterName.Text = string.Format("{0} [click to change]", counterName);
        }

        /// <summary>
        /// Only an OK answer is acted on; any other answer leaves the popup and the counter
        /// unchanged. The id arrives as an object and is parsed from its text. The counter record
        /// is then stamped with the current time, the user and this machine's name.
        /// </summary>
        private void SelectCounterControl_SelectCounterEvent(object sender, SaveEventArgs e)
        {
            if (e.DialogAnswer == DialogResult.OK)
            {
                counterId = Guid.Parse(e.Id.ToString());
                counterName = e.Text;
                SetCounterName();
                ((RenneLia.BaseWindow)ParentForm).HidePopup();
                new CounterOperationsSqlHelperBAL(Common.GlobalVariables.UserId, Common.GlobalVariables.BusinessId, Common.GlobalVariables.YearId).
                    UpdateCounterOtherDetails(counterId.Value, DateTime.Now, Common.GlobalVariables.UserId, string.Empty, hostname);
                txtProductCode.Focus();
            }
        }

        /// <summary>
        /// The selector is created, subscribed and added to Controls once, then reused. Each click
        /// preselects the current counter before showing the selector as a popup of the parent
        /// window.
        /// </summary>
        private void LblCounterName_Click(object sender, EventArgs e)
        {
            if (selectCounterControl == null)
            {
                selectCounterControl = new ctlSelectCounter();
                selectCounterControl.SelectCounterEvent += SelectCounterControl_SelectCounterEvent;
                this.Controls.Add(selectCounterControl);
            }
            if (counterId.HasValue)
            {
                selectCounterControl.SetSelected(counterId.Value, false);
            }

            ((RenneLia.BaseWindow)ParentForm).ShowPopup(selectCounterControl, null);
            selectCounterControl.Focus();
        }

        /// <summary>
        /// Runs after DoWork finishes, back on the thread that started the worker, so the label is
        /// set here rather than inside DoWork.
        /// </summary>
        private void BackgroundWorkerDefaultValues_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetCounterName();
        }

        /// <summary>
        /// Stretches the search panel and pick list to the bill panel's width, which
        /// SearchShowProductList then uses to size its columns. Outside the financial year both
        /// save buttons are disabled and the initial focus is skipped.
        /// </summary>
        private void ctlPOSSales_Load(object sender, EventArgs e)
        {
            pnlProductSearch.Width = pnlBillDetails.Width;
            gistListViewBatch.Width = pnlBillDetails.Width;
            if ((Common.GlobalVariables.CurrentDate < Common.GlobalVariables.YearStartDate) || (Common.GlobalVariables.CurrentDate > Common.GlobalVariables.YearEndDate))
            {
                MessageBox.Show("Current date is not in range of financial year");
                btnSaveOnly.Enabled = false;
                lblSavePrint.Enabled = false;
                return;
            }

            txtProductCode.Focus();
        }

        /// <summary>
        /// When the discount column is shown, Enter in the discount box is the add step.
        /// </summary>
        private void txtItemDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter)
            {
                AddUpdateProductInList();
            }
        }

        /// <summary>
        /// Abandons the current pick or edit: hides the pick list, leaves edit mode and clears the
        /// product and quantity boxes. The rate and discount boxes keep their text.
        /// </summary>
        private void lblCloseProductSelection_Click(object sender, EventArgs e)
        {
            gistListViewBatch.Visible = false;
            isEditingProduct = false;
            selectedProduct = null;
            txtProductCode.Text = string.Empty;
            txtQuantity.Text = string.Empty;
        }

        /// <summary>
        /// Shows the detail strip for the selected row. The local selectedProduct hides the field
        /// of the same name, so changing the selection does not alter the product pending in the
        /// entry boxes. With no selection, as during the deselect step of a selection change, the
        /// strip stays hidden.
        /// </summary>
        private void gistListViewSelectedProducts_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblBatchNumber.Visible = false;
            lblExpDate.Visible = false;
            pnlSelectedProductDetail.Visible = false;

            if ((this.gistListViewSelectedProducts.SelectedItems != null) && (this.gistListViewSelectedProducts.SelectedItems.Count > 0))
            {
                POSProductSqlHelperEntity selectedProduct = this.gistListViewSelectedProducts.SelectedItems[0].Tag as POSProductSqlHelperEntity;
                if (selectedProduct != null)
                {
                    lblBatchNumber.Visible = false;
                    lblExpDate.Visible = false;
                    pnlSelectedProductDetail.Visible = true;

                    if (Common.Settings.SettingVariables.Product.IsBatchAllowed)
                    {
                        lblBatchNumber.Visible = true;
                        lblBatchNumber.Text = string.Format("{0}: {1}", Common.Settings.SettingVariables.Product.BatchCaption,
                            selectedProduct.BatchNumber);
                        if (Common.Settings.SettingVariables.Product.IsExpiryDateAllowed)
                        {
                            if (selectedProduct.ExpDate.HasValue)
                            {
                                lblExpDate.Visible = true;
                                lblExpDate.Text = string.Format("Exp.Dt.: {0}", selectedProduct.ExpDate.Value.ToString("MM/yyyy"));
                            }
                        }
                    }

                    lblDiscPercentage.Text = string.Format("Disc %: {0}",
                        selectedProduct.DiscountPercentage.ToString(Common.Settings.SettingVariables.Business.AmountFormat));
                    lblTaxPercentage.Text = string.Format("Tax %: {0}",
                        selectedProduct.TaxPercentage.ToString(Common.Settings.SettingVariables.Business.AmountFormat));
                }
            }
        }

        /// <summary>
        /// Closes the whole parent form, not just this control.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            ParentForm.Close();
        }

        /// <summary>
        /// CheckedChanged fires for the button losing its check as well as for the one gaining it;
        /// each handler moves focus to the reference box.
        /// </summary>
        private void rbCash_CheckedChanged(object sender, EventArgs e)
        {
            txtPayRefNumber.SetFocus();
        }

        private void rbCard_CheckedChanged(object sender, EventArgs e)
        {
            txtPayRefNumber.SetFocus();
        }

        private void rbWallet_CheckedChanged(object sender, EventArgs e)
        {
            txtPayRefNumber.SetFocus();
        }

        /// <summary>
        /// Enter on an already checked cash button raises no CheckedChanged, so focus is moved here
        /// directly.
        /// </summary>
        private void rbCash_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter)
            {
                rbCash.Checked = true;
                txtPayRefNumber.SetFocus();
            }
        }
    }
}
