/*
 * Fills a sales grid row once a product is picked and fills the voucher header once a buyer is
 * picked. For a product, the product record is loaded and its tax, unit and discount values are
 * written into the row's cells. The row also gets a SelectedBatchAddionalInfo object, which the
 * later handlers read and update. When the business or product tracks godown, rack, batch, colour
 * or size, a batch popup is shown; otherwise the default batch supplies the rates straight away.
 * The batch and line-detail handlers write their results back into that same row object, then
 * recalculate the line amount and move focus. Buyer selection loads the account, rebuilds the
 * billing address when the account changes, and refreshes the lists and recommendations tied to
 * that account.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RenneLia;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.Common.Resources;
using RenneLia.CommonEntities;
using RenneLia.CommonUserControls;
using RenneLia.EventArguments;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BusinessEntities;
using RenneLia.CustomControls;
using RenneLia.Enums;
using RenneLia.Master.Account.Entities;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BAL.SqlHelper;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.Vouchers.InventoryEntities;

namespace RenneLia.SalesUserControls
{
    /// <summary>
    /// Sales UserControl
    /// </summary>
    public partial class ctlSales : SalesBaseControl
    {
        #region SalesEntry  Native Event Methods

        /// <summary>
        /// Handles a product chosen in row rowId. The control argument is the cell that triggered
        /// the selection; it anchors the batch popup and the stock hint. With schemeItem true, the
        /// batch popup is never shown and the default batch is used instead. The method ends by
        /// recalculating the row amount, so every cell and row-info change made here is included in
        /// that total.
        /// </summary>
        private void AfterSelectProduct(int rowId, Control control, bool schemeItem)
        {
            GridRow row = grid.Rows[rowId];
            // Resets the stored product name, so the next comparison against it starts from an
            // empty value.
            oldProductName = string.Empty;
            Guid productId;
            
            ctlGistTextBox txtProduct = (ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject;

            // Without a selected product id there is nothing to load, so the row is left exactly
            // as it was.
            if (txtProduct.SelectedId == null || string.IsNullOrEmpty(txtProduct.SelectedId.ToString()))
                return;
            // The account id is optional here. When no customer is chosen, it falls back to
            // Guid.Empty in the default-batch lookup further down.
            Guid? accountId = null;
            if (txtCustomer.SelectedId != null && !string.IsNullOrEmpty(txtCustomer.SelectedId.ToString()))
                accountId = Guid.Parse(txtCustomer.SelectedId.ToString());
            productId = Guid.Parse(txtProduct.SelectedId.ToString());
            ProductEntity productEntity = productSqlHelperBAL.GetProduct(productId);
            // Replaces whatever the user typed with the product's stored name.
            txtProduct.Text = productEntity.ProductName;

            if (SettingVariables.Sales.ShowAdditionalProductDescription)
            {
                ((ctlGistTextBox)grid.Rows[rowId].Cells[AdditionalDescGridColumn].CellObject).Text = productEntity.Description;
            }
            // Buyer-specific work needs a customer, so it runs only after a buyer has been picked.
            if (txtCustomer.SelectedId != null && !string.IsNullOrEmpty(Convert.ToString(txtCustomer.SelectedId)))
            {
                // Loads the buyer-wise discount first, because the discount step near the end of
                // this method reads buyerProductDiscount.
                if (SettingVariables.Product.BuyerWiseProductDiscount)
                    LoadBuyerDiscount(Guid.Parse(Convert.ToString(txtCustomer.SelectedId)), productId);
                // The history panel is created once and hosted on the parent form. Later product
                // selections reuse the same instance and only refresh what it shows.
                if (salesProductHistoryControl == null)
                {
                    salesProductHistoryControl = new ctlSalesProductHistory
                    {
                        Top = Height - 40,
                        Left = 0,
                        Visible = true
                    };
                    ParentForm.Controls.Add(salesProductHistoryControl);
                    salesProductHistoryControl.BringToFront();
                }
                // Stores the control that had focus in the panel's Tag, so the panel has a
                // reference to it.
                if (ActiveControl != null)
                {
                    salesProductHistoryControl.Tag = ActiveControl;
                }
                salesProductHistoryControl.Visible = true;
                salesProductHistoryControl.Show(productId, Guid.Parse(txtCustomer.SelectedId.ToString()), productEntity.ProductName);
            }
            SelectedBatchAddionalInfo selectedBatchAddionalInfo;
            // A row selected for the first time gets a new info object seeded with the product's
            // excise percentages. A row that already has one keeps it, along with any batch,
            // discount and excise values entered earlier.
            if (grid.Rows[rowId].AdditionalInfo == null)
            {
                selectedBatchAddionalInfo = new SelectedBatchAddionalInfo
                {
                    ExcisePer = productEntity.ExciseTaxPercentage,
                    ExciseCess1Per = productEntity.EduCessPercentage,
                    ExciseCess2Per = productEntity.EduCess2Percentage
                };
            }
            else
                selectedBatchAddionalInfo = (SelectedBatchAddionalInfo)grid.Rows[rowId].AdditionalInfo;

            // The tax type is always refreshed from the product, even on a reused row object, so a
            // product change also updates the tax treatment.
            selectedBatchAddionalInfo.SelectedTaxTypeId = (ProductTaxTypeEnum)productEntity.SalesTaxTypeId;

            if (productEntity.SalesTaxPercentage.HasValue && SettingVariables.Sales.ShowTaxColumn)
            {
                ctlGistTextBox txtTax = (ctlGistTextBox)grid.Rows[rowId].Cells[TaxGridColumn].CellObject;
                // Only GST and NonGST products get a tax percentage in the visible tax cell. Any
                // other tax type clears the cell and makes it read-only.
                if (selectedBatchAddionalInfo.SelectedTaxTypeId == ProductTaxTypeEnum.GST || selectedBatchAddionalInfo.SelectedTaxTypeId == ProductTaxTypeEnum.NonGST)
                    txtTax.TextBoxDecimal = productEntity.SalesTaxPercentage.Value;
                else
                {
                    txtTax.Text = string.Empty;
                    txtTax.ReadOnly = (selectedBatchAddionalInfo.SelectedTaxTypeId != ProductTaxTypeEnum.GST && selectedBatchAddionalInfo.SelectedTaxTypeId != ProductTaxTypeEnum.NonGST);
                }
            }
            else if (productEntity.SalesTaxPercentage.HasValue && !SettingVariables.Sales.ShowTaxColumn)
            {
                selectedBatchAddionalInfo.TaxPercent = productEntity.SalesTaxPercentage;
            }

            ctlGistTextBox txtQuantity = (ctlGistTextBox)grid.Rows[rowId].Cells[QuantityGridColumn].CellObject;
            SetUnitName(rowId, productEntity.PurchaseUnitName, productEntity.SalesUnitName);
            // The info object is attached to the row before the branch below. selectedBatch refers
            // to the same object, so the popup and the default-batch path both update what the row
            // holds.
            grid.Rows[rowId].AdditionalInfo = selectedBatchAddionalInfo;
            var selectedBatch = selectedBatchAddionalInfo;
            // The batch popup is needed when any one of these holds: multiple godowns, rack
            // inventory, or batch, colour or size tracking enabled both globally and on this
            // product.
            if (!schemeItem && (SettingVariables.Business.MultipleGodownAllowed || SettingVariables.Business.RackInventoryAllowed || (SettingVariables.Product.IsBatchAllowed && productEntity.ProductOption.MaintainBatch) || (SettingVariables.Product.IsColorAllowed && productEntity.ProductOption.MaintainColor) || (SettingVariables.Product.IsSizeAllowed && productEntity.ProductOption.MaintainSize)))
            {
                // Places the popup at the bottom of this control before loading it. The popup is
                // then shown relative to the triggering cell and docked to fill.
                batchSelectControl.Top = Height - batchSelectControl.Height;

                batchSelectControl.LoadBatch(productEntity, rowId, selectedBatch,false);
                ((BaseWindow)ParentForm).ShowPopup(batchSelectControl, control);
                batchSelectControl.Enabled = true;
                batchSelectControl.Dock = DockStyle.Fill;
                batchSelectControl.Focus();
                
                
            }
            else
            {              
                // Picks the rate method for the default batch. A global setting of 1 means each
                // product's own rate method is used. Any other global value is cast to
                // ProductRateMethodEnum and used for all products.
                var batchDetail =
                    productSqlHelperBAL.GetProductDefaultBatch(productId, accountId ?? Guid.Empty, VoucherTypeEnum.Sales,
                        (ProductRateMethodEnum)(SettingVariables.Product.ProductRateSelectionMethod == 1
                            ? (int)productEntity.ProductOption.ProductRateSelectionMethod
                            : SettingVariables.Product.ProductRateSelectionMethod));
                // Rates are copied only when the default batch differs from the one already on the
                // row. Selecting the same product again over the same batch leaves the row's
                // current rates as they are.
                if (batchDetail != null && batchDetail.BatchId != selectedBatch.BatchId)
                {

                    ctlGistTextBox txtSalesRate = (ctlGistTextBox)grid.Rows[rowId].Cells[SalesRateGridColumn].CellObject;

                    selectedBatch.MRP = batchDetail.MRP;
                    selectedBatch.PurchaseRate = batchDetail.PurchaseRate;
                    selectedBatch.BulkPurchaseRate = batchDetail.BulkPurchaseRate;
                    selectedBatch.BatchId = batchDetail.BatchId;
                    // With unit conversion shown, the buyer-type tiers apply to the bulk rate, and
                    // the unit sales rate is copied from the batch without tiering. Without unit
                    // conversion, the tiers apply to the unit sales rate.
                    if (SettingVariables.Product.ShowUnitConversation)
                    {
                        // Example: a TypeB buyer, bulk rate 50 and a null SalesRateB gives a bulk
                        // rate of 50, because a missing tier falls back to rate A.
                        decimal bulkSalesRate = GetSalesRate(batchDetail.BulkSalesRate, batchDetail.SalesRateB, batchDetail.SalesRateC);
                        ((ctlGistTextBox)grid.Rows[rowId].Cells[BulkSalesRateGridColumn].CellObject).Text = bulkSalesRate.ToString(SettingVariables.Business.AmountFormat);
                        selectedBatch.BulkPurchaseRate = batchDetail.BulkPurchaseRate;
                        selectedBatch.BulkSalesRate = bulkSalesRate;

                        txtSalesRate.Text = batchDetail.SalesRate.ToString(SettingVariables.Business.AmountFormat);
                        txtSalesRate.ActualValue = batchDetail.SalesRate;
                        selectedBatch.SalesRate = batchDetail.SalesRate;
                        // Puts a zero into an empty quantity cell, so the quantity cell holds a
                        // number.
                        if (string.IsNullOrEmpty(txtQuantity.Text))
                            txtQuantity.Text = "0";
                    }
                    else
                    {
                        // Example: for a TypeB buyer with SalesRate 100 and SalesRateB 95, the
                        // cell shows 95 and ActualValue is also 95.
                        decimal salesRate = GetSalesRate(batchDetail.SalesRate, batchDetail.SalesRateB, batchDetail.SalesRateC);
                        txtSalesRate.Text = salesRate.ToString(SettingVariables.Business.AmountFormat);
                        txtSalesRate.ActualValue = salesRate;
                        selectedBatch.SalesRate = salesRate;
                    }
                    if (SettingVariables.Business.ShowMRP)
                        ((ctlGistTextBox)grid.Rows[rowId].Cells[MRPGridColumn].CellObject).Text = batchDetail.MRP.ToString(SettingVariables.Business.AmountFormat);
                    if (SettingVariables.Product.EnablePTR)
                        ((ctlGistTextBox)grid.Rows[rowId].Cells[PTRGridColumn].CellObject).Text = batchDetail.PTR.ToString(SettingVariables.Business.AmountFormat);
                }       
                // The stock hint is shown whenever a default batch exists, even when its rates
                // were not copied because the batch was unchanged.
                if (batchDetail != null)
                    ShowBatchStock(control, rowId, batchDetail.BatchId);
                // On this path the row always gets the default godown, looked up through a new
                // GodownOperationsSqlHelperBAL created for the current user, business and year.
                selectedBatch.GodownId = new GodownOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDefaultGodown().GodownId;
            }
            // The discount cell exists only when the discount column is shown. With the column
            // hidden, none of the discount sources below are applied.
            ctlGistTextBox txtDiscount = SettingVariables.Sales.ShowDiscountColumn ? (ctlGistTextBox)grid.Rows[rowId].Cells[DiscountGridColumn].CellObject : null;
            // Discount sources are tried in order, and the first match wins: a non-zero buyer-wise
            // product discount, then a positive buyer discount, then the product's own discount
            // percentage.
            if (txtDiscount != null && SettingVariables.Product.BuyerWiseProductDiscount && buyerProductDiscount != decimal.Zero)
            {
                txtDiscount.Text = buyerProductDiscount.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (txtDiscount != null && buyerDiscountEntity != null && (buyerDiscountEntity.Discount.HasValue && buyerDiscountEntity.Discount.Value > decimal.Zero))
            {
                txtDiscount.Text = buyerDiscountEntity.Discount.Value.ToString(SettingVariables.Business.AmountFormat);
            }
            else if (txtDiscount != null && productEntity.DiscountPercentage.HasValue)
            {
                txtDiscount.Text = productEntity.DiscountPercentage.Value.ToString(SettingVariables.Business.AmountFormat);
            }

            ctlGistTextBox txtInwardSalesRate = (ctlGistTextBox)grid.Rows[rowId].Cells[SalesRateGridColumn].CellObject;
            // Hooks the balance hint to the sales rate cell and passes the product's HSN code. The
            // row amount is recalculated after that.
            grid.InitBalanceHintControl(txtInwardSalesRate, rowId, productEntity.HSNCode);
            CalculateItemAmount(rowId);
        }

        /// <summary>
        /// Returns the rate for the current buyer type, which is read from buyerDiscountEntity.
        /// When no buyer discount entity is loaded, type value 1 is used. TypeA always gets rate A.
        /// TypeB gets rate B when it is set, otherwise A. Every other type gets rate C when it is
        /// set, otherwise A.
        /// </summary>
        private decimal GetSalesRate(decimal salesRateA, decimal? salesRateB, decimal? salesRateC)
        {
            switch ((BuyerTypeEnum) (buyerDiscountEntity == null ? 1 : buyerDiscountEntity.BuyerTypeId))
            {
                case BuyerTypeEnum.TypeB:
                    return salesRateB != null ? salesRateB.Value : salesRateA;
                case BuyerTypeEnum.TypeA:
                    return salesRateA;
                default:
                    return salesRateC != null ? salesRateC.Value : salesRateA;
            }
        }

        /// <summary>
        /// Display Stock of Selected Product
        /// </summary>
        /// <param name="control">Active Cell Object</param>
        /// <param name="rowId">Current Selected Row</param>
        /// <param name="batchId">Batch Id of the product</param>
        private void ShowBatchStock(Control control, int rowId, Guid batchId)
        {
            // The stock lookup starts only when a hint control could be attached to the row.
            Control attachedControl = grid.InitBalanceHintControl(control, rowId);
            if (attachedControl != null)
            {
                // A request made while the worker is still busy is dropped, not queued, so the
                // hint shows the earlier lookup's result.
                if (!backgroundWorkerProductStock.IsBusy)
                {
                    // The batch id is turned into a string with the invariant culture and parsed
                    // back, which gives the same Guid value.
                    var productBalanceParams = new InventoryControls.ProductBalanceParams
                    {
                        Control = attachedControl,
                        Id = Guid.Parse(Convert.ToString(batchId, System.Globalization.CultureInfo.InvariantCulture))
                    };
                    backgroundWorkerProductStock.RunWorkerAsync(productBalanceParams);
                }
            }
        }

        /// <summary>
        /// Handles a SaveEventArgs that carries a chosen batch as SelectedBatchAddionalInfo, and
        /// fills the row that the info's RowId names. Nothing happens unless the answer is OK or
        /// Yes and the payload has the expected type.
        /// </summary>
        private void salesLineItemControl_SelectBatchEvent(object sender, SaveEventArgs e)
        {
            if (e.DialogAnswer == DialogResult.OK || e.DialogAnswer == DialogResult.Yes)
            {
                SelectedBatchAddionalInfo selectedBatchAdditionalInfo = e.AdditionalInfo as SelectedBatchAddionalInfo;
                if (selectedBatchAdditionalInfo != null)
                {
                    ((BaseWindow)ParentForm).HidePopup();
                    ctlGistTextBox txtProduct = (ctlGistTextBox)grid.Rows[selectedBatchAdditionalInfo.RowId].Cells[ProductNameGridColumn].CellObject;
                    ctlGistTextBox txtQuantity = (ctlGistTextBox)grid.Rows[selectedBatchAdditionalInfo.RowId].Cells[QuantityGridColumn].CellObject;
                    ctlGistTextBox txtSalesRate = (ctlGistTextBox)grid.Rows[selectedBatchAdditionalInfo.RowId].Cells[SalesRateGridColumn].CellObject;
                    ctlGistTextBox txtBulkQuantity = null;

                    if (SettingVariables.Product.IsBatchAllowed)
                    {
                        // The batch number cell is found by a column named after the configured
                        // batch caption, not by a fixed column constant.
                        ctlGistTextBox txtBatchNumber = (ctlGistTextBox)grid.Rows[selectedBatchAdditionalInfo.RowId].Cells[SettingVariables.Product.BatchCaption].CellObject;
                        txtBatchNumber.Text = selectedBatchAdditionalInfo.BatchNumber;
                    }
                    
                    if (SettingVariables.Business.ShowMRP)
                    {
                        ((ctlGistTextBox)grid.Rows[selectedBatchAdditionalInfo.RowId].Cells[MRPGridColumn].CellObject).Text = selectedBatchAdditionalInfo.MRP.ToString(SettingVariables.Business.AmountFormat);
                    }
                    if (SettingVariables.Product.EnablePTR)
                    {
                        ((ctlGistTextBox)grid.Rows[selectedBatchAdditionalInfo.RowId].Cells[PTRGridColumn].CellObject).Text = selectedBatchAdditionalInfo.PTR.ToString(SettingVariables.Business.AmountFormat);
                    }
                
                    // Uses the same tiering rule as product selection. With unit conversion, only
                    // the bulk rate goes through GetSalesRate, and the unit rate is taken from the
                    // batch as is.
                    if (SettingVariables.Product.ShowUnitConversation)
                    {
                        txtBulkQuantity = ((ctlGistTextBox)grid.Rows[selectedBatchAdditionalInfo.RowId].Cells[BulkQuantityGridColumn].CellObject);
                        ((ctlGistTextBox)grid.Rows[selectedBatchAdditionalInfo.RowId].Cells[BulkSalesRateGridColumn].CellObject).TextBoxDecimal = GetSalesRate(selectedBatchAdditionalInfo.BulkSalesRate, selectedBatchAdditionalInfo.SalesRateB, selectedBatchAdditionalInfo.SalesRateC);
                        if (string.IsNullOrEmpty(txtQuantity.Text))
                            txtQuantity.Text = "0";
                        txtSalesRate.TextBoxDecimal = selectedBatchAdditionalInfo.SalesRate;
                        txtSalesRate.ActualValue = selectedBatchAdditionalInfo.SalesRate;
                    }
                    else
                    {
                        decimal salesRate = GetSalesRate(selectedBatchAdditionalInfo.SalesRate, selectedBatchAdditionalInfo.SalesRateB, selectedBatchAdditionalInfo.SalesRateC);
                        txtSalesRate.TextBoxDecimal = salesRate;
                        txtSalesRate.ActualValue = salesRate;
                    }

                    // Unlike product selection, this path applies only a positive buyer discount.
                    // The buyer-wise product discount and the product's own discount are not
                    // applied here.
                    ctlGistTextBox txtDiscount = SettingVariables.Sales.ShowDiscountColumn ? (ctlGistTextBox)grid.Rows[selectedBatchAdditionalInfo.RowId].Cells[DiscountGridColumn].CellObject : null;
                    if (txtDiscount != null && buyerDiscountEntity != null)
                    {
                        if (buyerDiscountEntity.Discount.HasValue && buyerDiscountEntity.Discount.Value > decimal.Zero)
                        {
                            txtDiscount.Text = buyerDiscountEntity.Discount.Value.ToString(SettingVariables.Business.AmountFormat);
                        }
                    }
                    // The stock hint is attached through the product cell, and the row amount is
                    // recalculated once the rates and discount are in place.
                    ShowBatchStock(txtProduct, selectedBatchAdditionalInfo.RowId, selectedBatchAdditionalInfo.BatchId);
                    CalculateItemAmount(selectedBatchAdditionalInfo.RowId);
                    // Focus moves to the additional description cell when that column is shown.
                    // Otherwise it goes to the bulk quantity cell when unit conversion is on, and
                    // to the quantity cell in all other cases.
                    if (!SettingVariables.Sales.ShowAdditionalProductDescription)
                    {
                        if (SettingVariables.Product.ShowUnitConversation && txtBulkQuantity != null)
                        {
                            txtBulkQuantity.SetFocus();
                        } else
                        {
                            txtQuantity.SetFocus();
                        }
                        
                    }
                    else
                    {
                        ((ctlGistTextBox)grid.Rows[selectedBatchAdditionalInfo.RowId].Cells[AdditionalDescGridColumn].CellObject).SetFocus();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the extra line-detail popup, but only when one of these holds: a salesman is
        /// required for sales and none is chosen in the header, multiple discounts are allowed, or
        /// the voucher is an excise invoice and excise is enabled. The row must already hold its
        /// info object and a selected product, because both are read here without null checks.
        /// </summary>
        private void ShowSalesItemAdditionalDetailWindow(int rowIndex, Control sourceControl)
        {
            if (((SettingVariables.Business.SalesMan && SettingVariables.SalesManConfig.EnableForSales) &&
                 (selectSalesManControl == null || selectSalesManControl.SalesManId == null))
                || (SettingVariables.Business.MultipleDiscountAllowed) ||
                (selectedVoucherTypeEntity.IsExciseInvoice != null && selectedVoucherTypeEntity.IsExciseInvoice.Value
                 && SettingVariables.Business.ExciseAllowed)
                )
            {
                SelectedBatchAddionalInfo selectedBatchAdditionalInfo =
                    grid.Rows[rowIndex].AdditionalInfo as
                        SelectedBatchAddionalInfo;
                // The details control is created once, and its save handler is subscribed only
                // then. Reuse therefore never subscribes the handler twice.
                if (salesProductAdditionDetailsControl == null)
                {
                    salesProductAdditionDetailsControl = new ctlSalesProductAdditionDetails();
                    salesProductAdditionDetailsControl.SaveEvent += salesProductAdditionDetailsControl_SaveEvent;
                }
                // Copies the row's values into the popup entity, with each missing discount or
                // excise value shown as 0. A salesman chosen in the header takes precedence over
                // one stored on the row.
                SalesLineItemAdditionalEntity salesLineItemAdditionalEntity = new SalesLineItemAdditionalEntity
                {
                    Discount2 = selectedBatchAdditionalInfo.Discount2Percent.HasValue ? selectedBatchAdditionalInfo.Discount2Percent.Value : 0,
                    Discount3 = selectedBatchAdditionalInfo.Discount3Percent.HasValue ? selectedBatchAdditionalInfo.Discount3Percent.Value : 0,
                    Discount2Amount =
                        selectedBatchAdditionalInfo.Discount2Amount.HasValue
                            ? selectedBatchAdditionalInfo.Discount2Amount.Value
                            : 0,
                    Discount3Amount =
                        selectedBatchAdditionalInfo.Discount3Amount.HasValue
                            ? selectedBatchAdditionalInfo.Discount3Amount.Value
                            : 0,
                    ExcisePer =
                        selectedBatchAdditionalInfo.ExcisePer.HasValue ? selectedBatchAdditionalInfo.ExcisePer.Value : 0,
                    ExciseCess1Per =
                        selectedBatchAdditionalInfo.ExciseCess1Per.HasValue
                            ? selectedBatchAdditionalInfo.ExciseCess1Per.Value
                            : 0,
                    ExciseCess2Per =
                        selectedBatchAdditionalInfo.ExciseCess2Per.HasValue
                            ? selectedBatchAdditionalInfo.ExciseCess2Per.Value
                            : 0,
                    ExciseAmount =
                        selectedBatchAdditionalInfo.ExciseAmount.HasValue ? selectedBatchAdditionalInfo.ExciseAmount.Value : 0,
                    ExciseCess1Amount =
                        selectedBatchAdditionalInfo.ExciseCess1Amount.HasValue
                            ? selectedBatchAdditionalInfo.ExciseCess1Amount.Value
                            : 0,
                    ExciseCess2Amount =
                        selectedBatchAdditionalInfo.ExciseCess2Amount.HasValue
                            ? selectedBatchAdditionalInfo.ExciseCess2Amount.Value
                            : 0,
                    PurLineItemId = selectedBatchAdditionalInfo.PurLineItemId,
                    ChallanItemId = selectedBatchAdditionalInfo.ChallanItemId,
                    PurchaseInvoiceNumber = selectedBatchAdditionalInfo.PurchaseInvoiceNumber,
                    ProductId = Guid.Parse(((ctlGistTextBox)grid.Rows[rowIndex].Cells[ProductNameGridColumn].CellObject).SelectedId.ToString()),
                    RowId = rowIndex,
                    SalesManId = (selectSalesManControl != null && selectSalesManControl.SalesManId != null) ? selectSalesManControl.SalesManId : selectedBatchAdditionalInfo.SalesManId
                    
                };
                // A null excise flag on the voucher type counts as not an excise invoice.
                salesProductAdditionDetailsControl.IsExciseInvoice = selectedVoucherTypeEntity.IsExciseInvoice ?? false;
                salesProductAdditionDetailsControl.Top = Height - salesProductAdditionDetailsControl.Height;
                salesProductAdditionDetailsControl.BringToFront();
                salesProductAdditionDetailsControl.SetDetail(salesLineItemAdditionalEntity);
                ((BaseWindow)ParentForm).ShowPopup(salesProductAdditionDetailsControl, sourceControl);
                salesProductAdditionDetailsControl.Dock = DockStyle.Fill;
                salesProductAdditionDetailsControl.Focus();
            }
        }


        /// <summary>
        /// Takes the values saved in the line-detail popup back into the row, using the entity's
        /// RowId. Values shown as 0 in the popup are stored back as 0 and do not stay null.
        /// </summary>
        private void salesProductAdditionDetailsControl_SaveEvent(object sender, SaveEventArgs e)
        {
            SalesLineItemAdditionalEntity salesLineItemAdditionalEntity = e.AdditionalInfo as SalesLineItemAdditionalEntity;
            if (salesLineItemAdditionalEntity != null)
            {
                // Picks the next focus target from the first visible column in this order:
                // discount, tax, tax 2, tax 3. When none of them is shown, the target stays null.
                ctlGistTextBox txtDiscount = SettingVariables.Sales.ShowDiscountColumn ? (ctlGistTextBox)grid.Rows[salesLineItemAdditionalEntity.RowId].Cells[DiscountGridColumn].CellObject :
                                             (SettingVariables.Sales.ShowTaxColumn ? (ctlGistTextBox)grid.Rows[salesLineItemAdditionalEntity.RowId].Cells[TaxGridColumn].CellObject :
                                             (SettingVariables.Sales.ShowTax2Column ? (ctlGistTextBox)grid.Rows[salesLineItemAdditionalEntity.RowId].Cells[Tax2GridColumn].CellObject :
                                             (SettingVariables.Sales.ShowTax3Column ? (ctlGistTextBox)grid.Rows[salesLineItemAdditionalEntity.RowId].Cells[Tax3GridColumn].CellObject : null)));
                // Reads the row's info object and updates the same instance, so the row keeps the
                // changes without being assigned again.
                SelectedBatchAddionalInfo selectedBatchAddionalInfo = grid.Rows[salesLineItemAdditionalEntity.RowId].AdditionalInfo as SelectedBatchAddionalInfo;
                selectedBatchAddionalInfo.SalesManId = salesLineItemAdditionalEntity.SalesManId;
                selectedBatchAddionalInfo.Discount2Percent = salesLineItemAdditionalEntity.Discount2;
                selectedBatchAddionalInfo.Discount3Percent = salesLineItemAdditionalEntity.Discount3;
                selectedBatchAddionalInfo.Discount2Amount = salesLineItemAdditionalEntity.Discount2Amount;
                selectedBatchAddionalInfo.Discount3Amount = salesLineItemAdditionalEntity.Discount3Amount;
                selectedBatchAddionalInfo.ExcisePer = salesLineItemAdditionalEntity.ExcisePer;
                selectedBatchAddionalInfo.ExciseCess1Per = salesLineItemAdditionalEntity.ExciseCess1Per;
                selectedBatchAddionalInfo.ExciseCess2Per = salesLineItemAdditionalEntity.ExciseCess2Per;
                selectedBatchAddionalInfo.ExciseAmount = salesLineItemAdditionalEntity.ExciseAmount;
                selectedBatchAddionalInfo.ExciseCess1Amount = salesLineItemAdditionalEntity.ExciseCess1Amount;
                selectedBatchAddionalInfo.ExciseCess2Amount = salesLineItemAdditionalEntity.ExciseCess2Amount;
                selectedBatchAddionalInfo.PurLineItemId = salesLineItemAdditionalEntity.PurLineItemId;
                selectedBatchAddionalInfo.ChallanItemId = salesLineItemAdditionalEntity.ChallanItemId;
                selectedBatchAddionalInfo.PurchaseInvoiceNumber = salesLineItemAdditionalEntity.PurchaseInvoiceNumber;
                selectedBatchAddionalInfo.ProductId = salesLineItemAdditionalEntity.ProductId;
                ((BaseWindow)ParentForm).HidePopup();
                // Recalculates after all values are copied, so the new discounts and excise
                // amounts are part of the line total.
                CalculateItemAmount(salesLineItemAdditionalEntity.RowId);
                // With no visible discount or tax column, focus moves to the next row's product
                // cell, but only when such a row exists. On the last row, focus is left where it
                // is.
                if (txtDiscount != null)
                {
                    txtDiscount.SetFocus();
                }
                else if (grid.Rows.Count > salesLineItemAdditionalEntity.RowId + 1)
                {
                    ((ctlGistTextBox)grid.Rows[salesLineItemAdditionalEntity.RowId + 1].Cells[ProductNameGridColumn].CellObject).SetFocus();
                }

            }

        }
        /// <summary>
        /// Loads the full account for the selected customer id and passes it to
        /// SelectCustomerAccount. An empty selection does nothing.
        /// </summary>
        private void txtBuyer_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            if (txtCustomer.SelectedId != null && !string.IsNullOrEmpty(Convert.ToString(txtCustomer.SelectedId)))
            {

                Guid accountId = Guid.Parse(Convert.ToString(txtCustomer.SelectedId));
                AccountEntity accountEntity = accountOperationsSqlHelperBAL.GetAccount(accountId, false, false);
                SelectCustomerAccount(accountEntity);
            }
        }

        /// <summary>
        /// Applies a chosen account to the voucher header. It works out the due date, rebuilds the
        /// billing address when the account changes, then refreshes the address popup, the
        /// account-based lists, the intrastate settings and the recommendations.
        /// </summary>
        private void SelectCustomerAccount(AccountEntity accountEntity)
        {
            if (txtCustomer.SelectedId != null)
            {
                string stateName = string.Empty;
                string stateId = string.Empty;
                string lstVatNo = string.Empty;
                if (accountEntity.AccountOption != null)
                {
                    // The due date is the invoice date plus the account's credit days, written in
                    // the business date format. Example: 30 credit days gives the date 30 days
                    // after the invoice date. When either value is missing, the field is cleared.
                    txtDueDate.Text = txtInvoiceDate.TextBoxDate != null && accountEntity.AccountOption.CreditDays != null ? txtInvoiceDate.TextBoxDate.Value.AddDays(accountEntity.AccountOption.CreditDays.Value).ToString(SettingVariables.Business.DateFormat) : string.Empty;
                    txtDueDate.Visible = true;
                    // The overdue worker is created and wired once, and only for an account with
                    // positive credit days. It is not started here.
                    if (backgroundWorkerOverDue == null && accountEntity.AccountOption.CreditDays != null && accountEntity.AccountOption.CreditDays.Value > 0)
                    {
                        backgroundWorkerOverDue = new BackgroundWorker();
                        backgroundWorkerOverDue.DoWork += backgroundWorkerOverDue_DoWork;
                        backgroundWorkerOverDue.RunWorkerCompleted += backgroundWorkerOverDue_RunWorkerCompleted;
                    }
                }
                // The address is rebuilt only for a different account or when none exists yet.
                // Picking the same account again keeps the address entity and any edits made to
                // it.
                if (oldAccountId != accountEntity.AccountId || salesAccountAddressEntity == null)
                {
                    oldAccountId = accountEntity.AccountId;
                    salesAccountAddressEntity = new PurSalesAccountAddressEntity();
                    // CashName keeps the text typed into the customer box, which is read before
                    // that box is overwritten with the account name.
                    salesAccountAddressEntity.CashName = txtCustomer.Text;
                    txtCustomer.Text = accountEntity.AccountName;
                    if (accountEntity.AccountMailingAddress != null)
                    {
                        // Links the address to the voucher's Id, or to Guid.Empty when the voucher
                        // has no Id.
                        salesAccountAddressEntity.PurSalesId = Id != null ? Guid.Parse(Id.ToString()) : Guid.Empty;
                        salesAccountAddressEntity.Address1 = accountEntity.AccountMailingAddress.Address1;
                        salesAccountAddressEntity.Address2 = accountEntity.AccountMailingAddress.Address2;
                        salesAccountAddressEntity.City = accountEntity.AccountMailingAddress.City;
                        salesAccountAddressEntity.PanITNumber = accountEntity.AccountMailingAddress.PanITNumber;
                        salesAccountAddressEntity.Phone1 = accountEntity.AccountMailingAddress.Phone1;
                        salesAccountAddressEntity.Phone2 = accountEntity.AccountMailingAddress.Phone2;
                        salesAccountAddressEntity.PinCode = accountEntity.AccountMailingAddress.PinCode;
                        salesAccountAddressEntity.StateId = accountEntity.AccountMailingAddress.StateId;
                        salesAccountAddressEntity.License1 = accountEntity.AccountMailingAddress.License1;
                        salesAccountAddressEntity.License2 = accountEntity.AccountMailingAddress.License2;
                        if (accountEntity.AccountMailingAddress.State != null)
                        {
                            stateName = accountEntity.AccountMailingAddress.State.StateName;
                            // stateId holds the state's Code, not its StateId. That code is what
                            // SetLocalIntrastateSales receives.
                            stateId = accountEntity.AccountMailingAddress.State.Code;
                            salesAccountAddressEntity.StateName = accountEntity.AccountMailingAddress.State.StateName;
                            // A sale counts as interstate when the buyer's mailing state differs
                            // from the business's own state.
                            IsInterstateSales = accountEntity.AccountMailingAddress.State.StateId != SettingVariables.Business.StateId;
                        }

                    }
                    if (accountEntity.AccountOption != null)
                    {
                        salesAccountAddressEntity.DealerTypeId = accountEntity.AccountOption.DealerTypeId;

                        salesAccountAddressEntity.CSTNumber = accountEntity.AccountOption.CSTNo;
                        salesAccountAddressEntity.LstVatNumber = accountEntity.AccountOption.LstVATNo;
                        salesAccountAddressEntity.DealerTypeName = accountEntity.AccountOption.DealerTypeName;
                        lstVatNo = accountEntity.AccountOption.LstVATNo;
                    }
                }
                if (SettingVariables.Sales.ShowAddress)
                {
                    ShowAddressPopup(accountEntity);
                }

                // Starts the load of the account-dependent select lists for the chosen account.
                LoadSelectListAsync(accountEntity.AccountId);
              
                
                // The state name, state code and VAT number are filled only when the address was
                // rebuilt above. If the account was unchanged, or it has no state or account
                // options, these arguments stay empty strings.
                SetLocalIntrastateSales(stateName, stateId, lstVatNo);
                ShowAIRecommendations();

            }
        }

        #endregion




    }
}
