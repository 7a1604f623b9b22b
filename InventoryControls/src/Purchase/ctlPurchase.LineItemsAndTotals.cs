/*
 * Turns the rows of the purchase grid into priced line items and keeps per-row totals current.
 * CalculateLineItemTotal reads one row's quantity, rates, discounts, excise and tax cells. It
 * applies the pricing formula chosen by formulaId and writes the results back into the Amount cell
 * (text and Tag), the charge-per-quantity cell's Tag and the row's additional-info amounts.
 * GetPurchaseItems later reads those same cells and Tags to build PurchaseLineItemEntity objects
 * and to rebuild the taxBreakup, tax2Breakup and tax3Breakup totals per account, so rows should be
 * recalculated before items are collected. ReCalculateExpenses refreshes the expense totals from
 * the expenses entry control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using RenneLia.CommonUserControls;
using RenneLia.CustomControls;
using RenneLia.Common.DeleteOperations;
using RenneLia.BAL.Master;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Enums;
using RenneLia.BAL.SystemBAL;
using RenneLia.Master.Account.Entities;

namespace InventoryControls.Purchase
{
    using RenneLia.BusinessEntities;

    public partial class ctlPurchase : InventoryControlBase
    {
        /// <summary>
        /// Builds the list of line items to save from the grid and rebuilds the three tax breakup
        /// dictionaries as a side effect. Deleted rows and rows without a chosen product are
        /// skipped. Amounts come from values CalculateLineItemTotal left in the cells and the row's
        /// additional info, not from a fresh calculation.
        /// </summary>
        private List<PurchaseLineItemEntity> GetPurchaseItems()
        {
            // Counts only rows that become line items, so serial numbers have no gaps even when
            // rows are deleted or blank.
            int serialNumber = 0;
            // The breakup dictionaries are fields that are rebuilt from scratch on every call, so
            // repeated calls do not double-count tax.
            taxBreakup.Clear();
            tax2Breakup.Clear();
            tax3Breakup.Clear();
            List<PurchaseLineItemEntity> purchaseLineItems = new List<PurchaseLineItemEntity>();
            foreach (GridRow row in grid.Rows)
            {
                // Deleted rows stay in grid.Rows and are filtered out here instead of being
                // removed.
                if (!row.IsDeleted)
                {
                    ctlGistTextBox productNameCell = (ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject;
                    // A row is used only when the product cell has both a non-empty selected id
                    // and visible text. A row whose text was typed without picking a product is
                    // ignored.
                    if (productNameCell.SelectedId != null && (!string.IsNullOrEmpty(productNameCell.SelectedId.ToString()) && !string.IsNullOrEmpty(productNameCell.Text)))
                    {
                        // The additional info carries the discount, excise and tax amounts
                        // computed for this row. Its SerialNumbers are read straight away in the
                        // initializer below.
                        PurchaseGridAdditionalInfo gridRowAdditionalInfo = (PurchaseGridAdditionalInfo)row.AdditionalInfo;
                        PurchaseLineItemEntity lineItem = new PurchaseLineItemEntity
                        {
                            ProductBatchSerials = gridRowAdditionalInfo.SerialNumbers
                        };
                        // Example: if rows 1 and 3 are live and row 2 is deleted, they get serial
                        // numbers 1 and 2.
                        serialNumber++;
                        lineItem.SerialNumber = serialNumber;
                        lineItem.ProductId = Guid.Parse(productNameCell.SelectedId.ToString());
                        // The unit is not taken from the grid. It is looked up from the product
                        // record on each row, using its purchase unit.
                        lineItem.UnitId = productOperationsBAL.GetProduct(lineItem.ProductId).PurchaseUnitId;
                        if (SettingVariables.Purchase.ShowAdditionalProductDescription)
                        {
                            lineItem.AdditionalDescription = ((ctlGistTextBox)row.Cells[AdditionalDescGridColumn].CellObject).Text;
                        }

                        ctlGistTextBox txtAmount = (ctlGistTextBox)row.Cells[AmountGridColumn].CellObject;

                        lineItem.Amount = txtAmount.TextBoxDecimal;
                        // The Amount cell's Tag holds the taxable amount (the value before the tax
                        // columns are added) that CalculateLineItemTotal stored. It is parsed from
                        // its string form, and a missing Tag gives zero.
                        lineItem.TaxableValue = txtAmount.Tag != null ? decimal.Parse(Convert.ToString(txtAmount.Tag).Trim()) : decimal.Zero;

                        lineItem.Discount1 = ((ctlGistTextBox)row.Cells[DiscountGridColumn].CellObject).TextBoxDecimal;
                        ctlGistTextBox taxCell = (ctlGistTextBox)row.Cells[TaxGridColumn].CellObject;
                        lineItem.Tax = taxCell.TextBoxDecimal;
                        // The tax account is set only when a tax was picked in the cell. Otherwise
                        // TaxAccountId stays unset, and the tax breakup below skips this row in
                        // the non-separate-accounts mode.
                        if (taxCell.SelectedId != null && !string.IsNullOrEmpty(taxCell.SelectedId.ToString()))
                        {
                            lineItem.TaxAccountId = Guid.Parse(taxCell.SelectedId.ToString());
                        }
                        // Deal text is recorded only when deals are enabled in the product
                        // settings; otherwise it is an empty string.
                        lineItem.Deal = SettingVariables.Product.IsDealAllowed ? ((ctlGistTextBox)row.Cells[DealGridColumn].CellObject).Text : string.Empty;
                        // The purchase rate uses ActualValue rather than the displayed text.
                        // CalculateLineItemTotal seeds ActualValue from the displayed value
                        // whenever it is zero.
                        lineItem.PurchaseRate = ((ctlGistTextBox)row.Cells[PurRateGridColumn].CellObject).ActualValue;
                        lineItem.PurLineItemId = row.RowId;
                        lineItem.Quantity = ((ctlGistTextBox)row.Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
                        if (SettingVariables.Purchase.AllowSalesRateEntry)
                        {
                            lineItem.SalesRate = ((ctlGistTextBox)row.Cells[SalesRateGridColumn].CellObject).TextBoxDecimal;
                        }
                        // Bulk rate and quantity columns exist only with unit conversion on. The
                        // bulk sales rate additionally needs sales rate entry to be allowed.
                        if (SettingVariables.Product.ShowUnitConversation)
                        {
                            lineItem.BulkPurchaseRate = ((ctlGistTextBox)row.Cells[BulkPurRateGridColumn].CellObject).TextBoxDecimal;
                            lineItem.BulkQuantity = ((ctlGistTextBox)row.Cells[BulkQuantityGridColumn].CellObject).TextBoxDecimal;
                            if (SettingVariables.Purchase.AllowSalesRateEntry)
                            {
                                lineItem.BulkSalesRate = ((ctlGistTextBox)row.Cells[BulkSalesRateGridColumn].CellObject).TextBoxDecimal;
                            }
                        }
                        // ChargePerQty is the per-unit rate typed in the cell. ChargePerQtyAmount
                        // is the multiplied total that CalculateLineItemTotal stored in the cell's
                        // Tag, and it stays unset if the row was never recalculated.
                        if (SettingVariables.Purchase.EnableItemChargePerQty)
                        {
                            ctlGistTextBox txtChargerPerQty = (ctlGistTextBox)row.Cells[ChargePerQtyGridColumn].CellObject;
                            lineItem.ChargePerQty = txtChargerPerQty.TextBoxDecimal;
                            if (txtChargerPerQty.Tag != null)
                            {
                                lineItem.ChargePerQtyAmount = Convert.ToDecimal(txtChargerPerQty.Tag.ToString());
                            }
                        }

                        if (SettingVariables.Purchase.EnableItemChargeFixAmount)
                        {
                            lineItem.FixChargeAmount = ((ctlGistTextBox)row.Cells[FixChargeGridColumn].CellObject).TextBoxDecimal;
                        }

                        if (SettingVariables.Business.ShowMRP)
                        {
                            lineItem.MRP = ((ctlGistTextBox)row.Cells[MRPGridColumn].CellObject).TextBoxDecimal;
                        }

                        // Tax2 and Tax3 always post to the single account configured in purchase
                        // settings, not to a per-row account.
                        if (SettingVariables.Purchase.ShowTax2Column)
                        {
                            lineItem.Tax2 = ((ctlGistTextBox)row.Cells[Tax2GridColumn].CellObject).TextBoxDecimal;
                            lineItem.Tax2AccountId = SettingVariables.Purchase.Tax2AccountId;
                        }

                        if (SettingVariables.Purchase.ShowTax3Column)
                        {
                            lineItem.Tax3 = ((ctlGistTextBox)row.Cells[Tax3GridColumn].CellObject).TextBoxDecimal;
                            lineItem.Tax3AccountId = SettingVariables.Purchase.Tax3AccountId;
                        }

                        // TotalAmount is read from the same Amount cell as Amount, so both hold
                        // the same gross line value.
                        lineItem.TotalAmount = ((ctlGistTextBox)row.Cells[AmountGridColumn].CellObject).TextBoxDecimal;

                        // All computed amounts (discount, excise, tax values), batch, godown and
                        // rack come from the row's additional info, not from grid cells.
                        if (gridRowAdditionalInfo != null)
                        {
                            lineItem.PurchaseItemExciseDetail = gridRowAdditionalInfo.ExciseDetailEntity;

                            lineItem.BatchId = gridRowAdditionalInfo.BatchId;
                            lineItem.Discount2 = gridRowAdditionalInfo.Discount2;
                            lineItem.Discount3 = gridRowAdditionalInfo.Discount3;
                            lineItem.Discount1Amount = gridRowAdditionalInfo.Discount1Amount;
                            lineItem.Discount2Amount = gridRowAdditionalInfo.Discount2Amount;
                            lineItem.Discount3Amount = gridRowAdditionalInfo.Discount3Amount;
                            lineItem.ExcisePer = gridRowAdditionalInfo.ExcisePer;
                            lineItem.ExciseAmount = gridRowAdditionalInfo.ExciseAmount;
                            lineItem.ExciseCess1Per = gridRowAdditionalInfo.ExciseCess1Per;
                            lineItem.ExciseCess1Amount = gridRowAdditionalInfo.ExciseCess1Amount;
                            lineItem.ExciseCess2Per = gridRowAdditionalInfo.ExciseCess2Per;
                            lineItem.ExciseCess2Amount = gridRowAdditionalInfo.ExciseCess2Amount;
                            lineItem.TaxAmount = gridRowAdditionalInfo.TaxAmount;
                            lineItem.Tax2Amount = gridRowAdditionalInfo.Tax2Amount;
                            lineItem.Tax3Amount = gridRowAdditionalInfo.Tax3Amount;
                            lineItem.GodownId = gridRowAdditionalInfo.GodownId;
                            lineItem.Rack = gridRowAdditionalInfo.Rack;

                            // Without separate GST accounts, tax is grouped by the account chosen
                            // in each row's tax cell. Example: two rows on the same account with
                            // 90 and 45 give one entry of 135.
                            if (!SettingVariables.Business.BusinessTax.SeperateGSTAccounts)
                            {
                                if (lineItem.TaxAccountId != null)
                                {
                                    if (!taxBreakup.ContainsKey(lineItem.TaxAccountId.Value))
                                    {
                                        taxBreakup.Add(lineItem.TaxAccountId.Value, gridRowAdditionalInfo.TaxAmount);
                                    }
                                    else
                                    {
                                        taxBreakup[lineItem.TaxAccountId.Value] = taxBreakup[lineItem.TaxAccountId.Value] + gridRowAdditionalInfo.TaxAmount;
                                    }
                                }
                            }
                            else if (SettingVariables.Business.BusinessTaxType == BusinessTaxTypeEnum.GST && SettingVariables.Business.BusinessTax.SeperateGSTAccounts)
                            {
                                // An interstate purchase posts the whole row tax to the IGST
                                // account.
                                if (isInterstatePurchase)
                                {
                                    Guid taxAccountId = SettingVariables.Business.BusinessTax.IGSTAccountId.Value;
                                    if (!taxBreakup.ContainsKey(taxAccountId))
                                    {
                                        taxBreakup.Add(taxAccountId, lineItem.TaxAmount.Value);
                                    }
                                    else
                                    {
                                        taxBreakup[taxAccountId] = taxBreakup[taxAccountId] + lineItem.TaxAmount.Value;
                                    }
                                }
                                else
                                {
                                    // An intrastate purchase splits the row tax evenly between the
                                    // CGST and SGST accounts. Example: a tax amount of 165.6 adds
                                    // 82.8 to each.
                                    if (lineItem.TaxAmount != null)
                                    {
                                        Guid cgstAccountId = SettingVariables.Business.BusinessTax.CGSTAccountId.Value;
                                        Guid sgstAccountId = SettingVariables.Business.BusinessTax.SGSTAccountId.Value;
                                        if (!taxBreakup.ContainsKey(cgstAccountId))
                                        {
                                            taxBreakup.Add(cgstAccountId, lineItem.TaxAmount.Value / 2);
                                        }
                                        else
                                        {
                                            taxBreakup[cgstAccountId] = taxBreakup[cgstAccountId] + lineItem.TaxAmount.Value / 2;
                                        }
                                        if (!taxBreakup.ContainsKey(sgstAccountId))
                                        {
                                            taxBreakup.Add(sgstAccountId, lineItem.TaxAmount.Value / 2);
                                        }
                                        else
                                        {
                                            taxBreakup[sgstAccountId] = taxBreakup[sgstAccountId] + lineItem.TaxAmount.Value / 2;
                                        }
                                    }
                                }
                            }

                            // Tax2 is summed into one entry only when the column is shown, an
                            // account is configured and the row has a Tax2 amount. Otherwise
                            // tax2Breakup stays empty for this row.
                            if (SettingVariables.Purchase.ShowTax2Column)
                            {
                                if (SettingVariables.Purchase.Tax2AccountId != null)
                                {
                                    if (gridRowAdditionalInfo.Tax2Amount != null)
                                    {
                                        if (!tax2Breakup.ContainsKey(SettingVariables.Purchase.Tax2AccountId.Value))
                                        {
                                            tax2Breakup.Add(SettingVariables.Purchase.Tax2AccountId.Value, gridRowAdditionalInfo.Tax2Amount.Value);
                                        }
                                        else
                                        {
                                            tax2Breakup[SettingVariables.Purchase.Tax2AccountId.Value] = tax2Breakup[SettingVariables.Purchase.Tax2AccountId.Value] + gridRowAdditionalInfo.Tax2Amount.Value;
                                        }
                                    }
                                }
                            }
                            // Tax3 follows the same three conditions as Tax2, feeding tax3Breakup.
                            if (SettingVariables.Purchase.ShowTax3Column)
                            {
                                if (SettingVariables.Purchase.Tax3AccountId != null)
                                {
                                    if (gridRowAdditionalInfo.Tax3Amount != null)
                                    {
                                        if (!tax3Breakup.ContainsKey(SettingVariables.Purchase.Tax3AccountId.Value))
                                        {
                                            tax3Breakup.Add(SettingVariables.Purchase.Tax3AccountId.Value, gridRowAdditionalInfo.Tax3Amount.Value);
                                        }
                                        else
                                        {
                                            tax3Breakup[SettingVariables.Purchase.Tax3AccountId.Value] = tax3Breakup[SettingVariables.Purchase.Tax3AccountId.Value] + gridRowAdditionalInfo.Tax3Amount.Value;
                                        }
                                    }
                                }
                            }
                        }
                        // When no batch entity is attached, a minimal one is built from the
                        // product's name, id and the row's batch id.
                        if (lineItem.ProductBatch == null)
                        {
                            lineItem.ProductBatch = new ProductBatchEntity
                            {
                                ProductName = productNameCell.Text,
                                ProductId = lineItem.ProductId,
                                BatchId = lineItem.BatchId
                            };
                        }
                        purchaseLineItems.Add(lineItem);
                    }
                }
            }

            // Returns an empty list when no row has a selected product.
            return purchaseLineItems;
        }

        /// <summary>
        /// Saving is delegated entirely to Save.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        void ListViewCtl_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closing the last-purchase label only hides the history panel; its contents are left as
        /// they are.
        /// </summary>
        private void lblLastPurClose_Click(object sender, EventArgs e)
        {
            pnltemPurchaseHistory.Visible = false;
        }

        /// <summary>
        /// Recomputes one grid row's amount from its cells and returns the gross value. The row is
        /// found by its index in grid.Rows. Results are also written back into the Amount cell, the
        /// assess-value cell, the charge-per-quantity Tag and the additional info, which is where
        /// GetPurchaseItems later reads them. Rows without a selected product return zero and
        /// change nothing.
        /// </summary>
        private decimal CalculateLineItemTotal(int rowId)
        {
            decimal cgst = 0;
            decimal sgst = 0;
            decimal discount1 = 0;
            decimal discount2 = 0;
            decimal discount3 = 0;
            decimal excise = 0;
            decimal excise1 = 0;
            decimal excise2 = 0;
            decimal cess = 0;

            decimal actualProdAmount = 0;
            decimal discount1Amount = 0;
            decimal discount2Amount = 0;
            decimal discount3Amount = 0;
            decimal exciseAmount = 0;
            decimal exciseCess1Amount = 0;
            decimal exciseCess2Amount = 0;
            decimal taxAmount = 0;
            decimal tax2 = 0;
            decimal tax3 = 0;
            decimal fixChargeAmount = 0;
            decimal qtyWiseChargeAmount = 0;
            decimal quantity = 0;
            decimal bulkQuantity = 0;
            decimal purchaseRate = 0;
            decimal bulkPurchaseRate = 0;
            decimal tax = 0;

            ctlGistTextBox txtTax2 = null;
            ctlGistTextBox txtTax3 = null;

            GridRow row = grid.Rows[rowId];
            ctlGistTextBox productNameCell = (ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject;
            ctlGistTextBox quantityCell = (ctlGistTextBox)row.Cells[QuantityGridColumn].CellObject;

            PurchaseGridAdditionalInfo gridRowAdditionalInfo = (PurchaseGridAdditionalInfo)row.AdditionalInfo;
            // The deal text is passed to DataTypeConversion.QuantityWithoutDeal below, so it
            // affects the quantities used in pricing.
            string deal = SettingVariables.Product.IsDealAllowed ? ((ctlGistTextBox)row.Cells[DealGridColumn].CellObject).Text : string.Empty;
            tax = ((ctlGistTextBox)row.Cells[TaxGridColumn].CellObject).TextBoxDecimal;
            // When the row has no additional info yet, a local instance keyed by the row id and
            // product id is used. Its discount and excise rates start at their defaults for the
            // reads below.
            if (gridRowAdditionalInfo == null)
            {
                gridRowAdditionalInfo = new PurchaseGridAdditionalInfo
                {
                    RowId = row.RowId,
                    ProductId = productNameCell.SelectedId != null && !string.IsNullOrEmpty(Convert.ToString(productNameCell.SelectedId)) ? Guid.Parse(productNameCell.SelectedId.ToString()) : Guid.Empty
                };
            }



            if (productNameCell.SelectedId != null && !string.IsNullOrEmpty(productNameCell.SelectedId.ToString()))
            {
                {
                    // Without unit conversion, the quantity is run through QuantityWithoutDeal
                    // with the deal text. With unit conversion, the plain quantity is used here
                    // and the deal is applied to the bulk quantity instead.
                    quantity = !SettingVariables.Product.ShowUnitConversation ?
                                DataTypeConversion.QuantityWithoutDeal(quantityCell.TextBoxDecimal, deal) :
                                quantityCell.TextBoxDecimal;
                }
                // The charge cells are read only when their settings are on; otherwise they count
                // as zero. At this point qtyWiseChargeAmount is still a per-unit rate.
                qtyWiseChargeAmount = SettingVariables.Purchase.EnableItemChargePerQty ? ((ctlGistTextBox)grid.Rows[rowId].Cells[ChargePerQtyGridColumn].CellObject).TextBoxDecimal : decimal.Zero;
                fixChargeAmount = SettingVariables.Purchase.EnableItemChargeFixAmount ? ((ctlGistTextBox)grid.Rows[rowId].Cells[FixChargeGridColumn].CellObject).TextBoxDecimal : decimal.Zero;
                if (SettingVariables.Product.ShowUnitConversation)
                {
                    bulkQuantity = DataTypeConversion.QuantityWithoutDeal(((ctlGistTextBox)row.Cells[BulkQuantityGridColumn].CellObject).TextBoxDecimal, deal);
                    bulkPurchaseRate = ((ctlGistTextBox)row.Cells[BulkPurRateGridColumn].CellObject).TextBoxDecimal;
                    // For MRP-type tax, the bulk rate is divided by a factor built as "1."
                    // followed by the digits of tax/100 after "0.". Example: tax 18 gives 0.18,
                    // then "18", then a divisor of 1.18, so 118 becomes 100. The same is done to
                    // the normal purchase rate below.
                    bulkPurchaseRate = gridRowAdditionalInfo.SelectedTaxTypeId == ProductTaxTypeEnum.MRP && tax > 0
                                        ? bulkPurchaseRate / decimal.Parse(string.Format("1.{0}", (tax / 100).ToString().Replace("0.", string.Empty))) : bulkPurchaseRate;
                    // With unit conversion, the per-unit charge is multiplied by the bulk
                    // quantity. Example: a bulk quantity of 5 at a charge of 2 gives 10.
                    qtyWiseChargeAmount = bulkQuantity * qtyWiseChargeAmount;
                }
                else
                {
                    // Without unit conversion, the charge is multiplied by the plain quantity.
                    // Example: 10 units at 2 gives 20.
                    qtyWiseChargeAmount = quantity * qtyWiseChargeAmount;
                }

                ctlGistTextBox txtDiscount = (ctlGistTextBox)row.Cells[DiscountGridColumn].CellObject;

                if (SettingVariables.Purchase.ShowTax2Column)
                {
                    txtTax2 = (ctlGistTextBox)row.Cells[Tax2GridColumn].CellObject;
                }
                if (SettingVariables.Purchase.ShowTax3Column)
                {
                    txtTax3 = (ctlGistTextBox)row.Cells[Tax3GridColumn].CellObject;
                }

                discount1 = txtDiscount.TextBoxDecimal;
                ctlGistTextBox txtPurRate = (ctlGistTextBox)row.Cells[PurRateGridColumn].CellObject;
                ctlGistTextBox txtAmount = (ctlGistTextBox)row.Cells[AmountGridColumn].CellObject;
                // A zero ActualValue is treated as unset and seeded from the displayed rate. As a
                // result, a rate the user really means as zero is replaced by the text value each
                // time.
                if (txtPurRate.ActualValue == decimal.Zero)
                {
                    txtPurRate.ActualValue = txtPurRate.TextBoxDecimal;
                }
                purchaseRate = txtPurRate.ActualValue;
                purchaseRate = gridRowAdditionalInfo.SelectedTaxTypeId == ProductTaxTypeEnum.MRP && tax > 0
                                        ? purchaseRate / decimal.Parse(string.Format("1.{0}", (tax / 100).ToString().Replace("0.", string.Empty))) : purchaseRate;
                discount2 = gridRowAdditionalInfo.Discount2;
                discount3 = gridRowAdditionalInfo.Discount3;
                excise = gridRowAdditionalInfo.ExcisePer;
                excise1 = gridRowAdditionalInfo.ExciseCess1Per;
                excise2 = gridRowAdditionalInfo.ExciseCess2Per;
                // Tax2 and Tax3 count as zero when their columns are hidden, because their cells
                // were not fetched above.
                tax2 = txtTax2 != null ? txtTax2.TextBoxDecimal : decimal.Zero;
                tax3 = txtTax3 != null ? txtTax3.TextBoxDecimal : decimal.Zero;

                // This is the base amount before discounts, excise, charges and tax. Example: 10
                // units at 100 with no bulk part gives 1000.
                actualProdAmount = quantity * purchaseRate + bulkQuantity * bulkPurchaseRate;

                // Each formula differs mainly in when discounts are applied relative to excise and
                // tax. taxAmount always holds the amount the tax rates are applied to. Any unknown
                // formulaId falls through to formula 1.
                switch (formulaId)
                {
                    case 1:
                    default:
                        //WITHOUT_DISCOUNT
                        discount1Amount = actualProdAmount * discount1 / 100;
                        actualProdAmount -= discount1Amount;
                        exciseAmount = actualProdAmount * excise / 100;
                        // Cess 1 is a percentage of the excise amount and cess 2 a percentage of
                        // cess 1. Example: 10% excise on 900 is 90, 2% of that is 1.8, and 1% of
                        // 1.8 is 0.018.
                        exciseCess1Amount = exciseAmount * excise1 / 100;
                        exciseCess2Amount = exciseCess1Amount * excise2 / 100;
                        actualProdAmount += exciseAmount + exciseCess1Amount + exciseCess2Amount;
                        actualProdAmount += qtyWiseChargeAmount + fixChargeAmount;
                        taxAmount = actualProdAmount;
                        cgst = taxAmount * tax / 100;
                        // With cess in amount, the Tax2 cell value is taken as a flat amount;
                        // otherwise it is a percentage of the taxable amount.
                        cess = SettingVariables.Business.IsCessInAmount ? tax2 : taxAmount * tax2 / 100;
                        sgst = taxAmount * tax3 / 100;
                        actualProdAmount += cgst + cess + sgst;
                        break;
                    // Tax is worked out on the undiscounted amount, and discount 1 is then taken
                    // off the gross. Example: 1000 plus 20 charges is 1020, tax 18% adds 183.6 to
                    // give 1203.6, and 10% off leaves 1083.24.
                    case 2:
                        //AFTER_DISCOUNT
                        exciseAmount = actualProdAmount * excise / 100;
                        exciseCess1Amount = exciseAmount * excise1 / 100;
                        exciseCess2Amount = exciseCess1Amount * excise2 / 100;
                        actualProdAmount += exciseAmount + exciseCess1Amount + exciseCess2Amount;
                        actualProdAmount += qtyWiseChargeAmount + fixChargeAmount;
                        taxAmount = actualProdAmount;
                        cgst = taxAmount * tax / 100;
                        cess = SettingVariables.Business.IsCessInAmount ? tax2 : taxAmount * tax2 / 100;
                        sgst = taxAmount * tax3 / 100;
                        actualProdAmount += cgst + cess + sgst;
                        discount1Amount = actualProdAmount * discount1 / 100;
                        actualProdAmount -= discount1Amount;
                        break;
                    // Two percentage discounts compound before excise and tax. Example: 10% then
                    // 5% on 1000 gives 900, then 855.
                    case 3:
                        //AFTER_ADD_ONE_DISCOUNT
                        discount1Amount = actualProdAmount * discount1 / 100;
                        actualProdAmount -= discount1Amount;
                        discount2Amount = actualProdAmount * discount2 / 100;
                        actualProdAmount -= discount2Amount;
                        exciseAmount = actualProdAmount * excise / 100;
                        exciseCess1Amount = exciseAmount * excise1 / 100;
                        exciseCess2Amount = exciseCess1Amount * excise2 / 100;
                        actualProdAmount += exciseAmount + exciseCess1Amount + exciseCess2Amount;
                        actualProdAmount += qtyWiseChargeAmount + fixChargeAmount;
                        taxAmount = actualProdAmount;
                        cgst = taxAmount * tax / 100;
                        cess = SettingVariables.Business.IsCessInAmount ? tax2 : taxAmount * tax2 / 100;
                        sgst = taxAmount * tax3 / 100;
                        actualProdAmount += cgst + cess + sgst;
                        break;
                    // Three percentage discounts compound in order 1, 2, 3 before excise and tax.
                    case 4:
                        //AFTER_ADD_TWO_DISCOUNT
                        discount1Amount = actualProdAmount * discount1 / 100;
                        actualProdAmount -= discount1Amount;
                        discount2Amount = actualProdAmount * discount2 / 100;
                        actualProdAmount -= discount2Amount;
                        discount3Amount = actualProdAmount * discount3 / 100;
                        actualProdAmount -= discount3Amount;
                        exciseAmount = actualProdAmount * excise / 100;
                        exciseCess1Amount = exciseAmount * excise1 / 100;
                        exciseCess2Amount = exciseCess1Amount * excise2 / 100;
                        actualProdAmount += exciseAmount + exciseCess1Amount + exciseCess2Amount;
                        actualProdAmount += qtyWiseChargeAmount + fixChargeAmount;
                        taxAmount = actualProdAmount;
                        cgst = taxAmount * tax / 100;
                        cess = SettingVariables.Business.IsCessInAmount ? tax2 : taxAmount * tax2 / 100;
                        sgst = taxAmount * tax3 / 100;
                        actualProdAmount += cgst + cess + sgst;
                        break;
                    // Discount 1 is computed on the base amount but subtracted only at the end, so
                    // tax is charged on the undiscounted amount. Example: 1000 plus 20 is taxable
                    // at 1020, tax 183.6, final 1020 - 100 + 183.6 = 1103.6.
                    case 5:
                        discount1Amount = actualProdAmount * discount1 / 100;
                        exciseAmount = actualProdAmount * excise / 100;
                        exciseCess1Amount = exciseAmount * excise1 / 100;
                        exciseCess2Amount = exciseCess1Amount * excise2 / 100;
                        actualProdAmount += exciseAmount + exciseCess1Amount + exciseCess2Amount;
                        actualProdAmount += qtyWiseChargeAmount + fixChargeAmount;
                        taxAmount = actualProdAmount;
                        cgst = taxAmount * tax / 100;
                        cess = SettingVariables.Business.IsCessInAmount ? tax2 : taxAmount * tax2 / 100;
                        sgst = taxAmount * tax3 / 100;
                        actualProdAmount = actualProdAmount - discount1Amount + cgst + cess + sgst;
                        break;
                    // Discount 2 here is an amount per unit, multiplied by the bulk quantity with
                    // unit conversion or by the plain quantity otherwise. It is subtracted first,
                    // and then percentage discounts 1 and 3 compound.
                    case 6:
                        //2AFTER_ADD_ONE_DISCOUNT2
                        discount2Amount = SettingVariables.Product.ShowUnitConversation ? (bulkQuantity * discount2) : (quantity * discount2);
                        actualProdAmount -= discount2Amount;
                        discount1Amount = actualProdAmount * discount1 / 100;
                        actualProdAmount -= discount1Amount;
                        discount3Amount = actualProdAmount * discount3 / 100;
                        actualProdAmount -= discount3Amount;
                        exciseAmount = actualProdAmount * excise / 100;
                        exciseCess1Amount = exciseAmount * excise1 / 100;
                        exciseCess2Amount = exciseCess1Amount * excise2 / 100;
                        actualProdAmount += exciseAmount + exciseCess1Amount + exciseCess2Amount;
                        actualProdAmount += qtyWiseChargeAmount + fixChargeAmount;
                        taxAmount = actualProdAmount;
                        cgst = taxAmount * tax / 100;
                        cess = SettingVariables.Business.IsCessInAmount ? tax2 : taxAmount * tax2 / 100;
                        sgst = taxAmount * tax3 / 100;
                        actualProdAmount += cgst + cess + sgst;
                        break;
                    // Same as formula 6, except discount 2 is one flat amount for the whole row
                    // rather than per unit.
                    case 7:
                        discount2Amount = discount2;
                        actualProdAmount -= discount2Amount;
                        discount1Amount = actualProdAmount * discount1 / 100;
                        actualProdAmount -= discount1Amount;
                        discount3Amount = actualProdAmount * discount3 / 100;
                        actualProdAmount -= discount3Amount;
                        exciseAmount = actualProdAmount * excise / 100;
                        exciseCess1Amount = exciseAmount * excise1 / 100;
                        exciseCess2Amount = exciseCess1Amount * excise2 / 100;
                        actualProdAmount += exciseAmount + exciseCess1Amount + exciseCess2Amount;
                        actualProdAmount += qtyWiseChargeAmount + fixChargeAmount;
                        taxAmount = actualProdAmount;
                        cgst = taxAmount * tax / 100;
                        cess = SettingVariables.Business.IsCessInAmount ? tax2 : taxAmount * tax2 / 100;
                        sgst = taxAmount * tax3 / 100;
                        actualProdAmount += cgst + cess + sgst;
                        break;
                }
                // The assess value shown is the taxable amount, that is, the amount before the
                // three tax columns are added.
                if (SettingVariables.Purchase.ShowAssessValue)
                {
                    ctlGistTextBox ctlAssess = (ctlGistTextBox)row.Cells[AssessValueGridColumn].CellObject;
                    ctlAssess.ActualValue = taxAmount;
                    ctlAssess.Text = taxAmount.ToString(SettingVariables.Business.AmountFormat);
                }
                // The gross is shown as text while the taxable amount goes into the Tag.
                // GetPurchaseItems parses that Tag into TaxableValue.
                txtAmount.Text = actualProdAmount.ToString(SettingVariables.Business.AmountFormat);
                txtAmount.Tag = taxAmount;

                // The values named cgst, cess and sgst are stored as TaxAmount, Tax2Amount and
                // Tax3Amount. GetPurchaseItems reads them back for the line items and the tax
                // breakups.
                gridRowAdditionalInfo.Discount1Amount = discount1Amount;
                gridRowAdditionalInfo.Discount2Amount = discount2Amount;
                gridRowAdditionalInfo.Discount3Amount = discount3Amount;
                gridRowAdditionalInfo.TaxAmount = cgst;
                gridRowAdditionalInfo.Tax2Amount = cess;
                gridRowAdditionalInfo.Tax3Amount = sgst;

                // The multiplied charge total is kept in the cell's Tag while the cell text keeps
                // the per-unit rate. GetPurchaseItems reads this Tag into ChargePerQtyAmount.
                if (SettingVariables.Purchase.EnableItemChargePerQty)
                {
                    ((ctlGistTextBox)grid.Rows[rowId].Cells[ChargePerQtyGridColumn].CellObject).Tag = qtyWiseChargeAmount;
                }

                gridRowAdditionalInfo.ExciseAmount = exciseAmount;
                gridRowAdditionalInfo.ExciseCess1Amount = exciseCess1Amount;
                gridRowAdditionalInfo.ExciseCess2Amount = exciseCess2Amount;
            }
            // Zero when no product is selected; otherwise the gross after the chosen formula.
            return actualProdAmount;
        }

        /// <summary>
        /// Refreshes the expense totals only once the expenses control exists and its grid is
        /// bound, then updates the expenses label.
        /// </summary>
        private void ReCalculateExpenses()
        {
            if (expencesEntryControl != null && expencesEntryControl.IsGridBinded)
            {
                // The interstate flag is copied in before CalculateNetAmount runs, so the
                // recalculation uses the purchase's current interstate state.
                expencesEntryControl.IsInterstate = this.isInterstatePurchase;
                expencesEntryControl.CalculateNetAmount();
                // The charges total and the IGST, CGST and SGST totals are copied into fields of
                // this control after the recalculation, and only then is the label refreshed from
                // them.
                expensesTotal = expencesEntryControl.ChargesTotal;
                expensesIGSTTotal = expencesEntryControl.IGSTTotal;
                expensesCGSTTotal = expencesEntryControl.CGSTTotal;
                expensesSGSTTotal = expencesEntryControl.SGSTTotal;
                SetExpensesLabel();
            }
        }
    }
}
