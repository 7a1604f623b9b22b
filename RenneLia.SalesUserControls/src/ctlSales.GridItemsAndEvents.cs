/*
 * Turns the rows of the sales grid into sales line items, and handles the grid's editing events.
 * GetGridLineItems goes through every row. It skips deleted rows and rows with no chosen product,
 * and builds each item from the cell values, the row's batch info and the sales settings. As it
 * goes, it refills the shared taxBreakup, tax2Breakup and tax3Breakup maps, which hold tax totals
 * per account. The event handlers drive data entry: typing loads the product list, and Enter or
 * Tab in a cell moves focus, back-calculates a rate, applies a scheme or resolves a tax account.
 * Row deletion and list selection keep the grid and the totals consistent.
 */
using System;
using System.Collections.Generic;
using Enums = RenneLia.Enums;
using Master = RenneLia.Master;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.OrderVouchers;
using RenneLia.BAL.SystemBAL;
using BE = RenneLia.BusinessEntities;
using RenneLia.Common.Resources;
using RenneLia.Common.Settings;
using RenneLia.CommonEntities;
using collectionUC = RenneLia.CommonUserControls;
using RenneLia.CoreControls.UserControls;
using RenneLia.CustomControls;
using RenneLia.Enums;
using RenneLia.EventArguments;
using RenneLia.Master.Account.Entities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Vouchers.InventoryEntities;
using System.Windows.Forms;
using RenneLia.Common;

namespace RenneLia.SalesUserControls
{
    public partial class ctlSales : SalesBaseControl
    {
        #region "Public Methods"

        /// <summary>
        /// Builds one SalesLineItemEntity per live grid row that has a selected product. Later
        /// settings blocks overwrite fields set by earlier ones, so the order of the blocks decides
        /// which source wins for Tax, Discount1, Discount2 and MRP.
        /// </summary>
        public List<SalesLineItemEntity> GetGridLineItems()
        {
            // productCount is a 1-based serial and is counted before the inner empty-id check.
            // itemCount is the 0-based position in the returned list and is used to fetch scheme
            // info, so the two can differ.
            short productCount = 0;
            int itemCount = 0;
            // The breakup maps are rebuilt from scratch on each call, so calling this twice does
            // not double the per-account tax totals.
            taxBreakup.Clear();
            tax2Breakup.Clear();
            tax3Breakup.Clear();

            // The default godown is looked up once per call. It is only used as the fallback for
            // rows whose batch info carries no godown.
            var godown = new GodownOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetDefaultGodown();

            var items = new List<SalesLineItemEntity>();
            foreach (GridRow row in grid.Rows)
            {

                // Rows marked deleted stay in grid.Rows, so they must be filtered here. Rows whose
                // product cell has no SelectedId are blank entry rows.
                if (!row.IsDeleted && ((ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject).SelectedId != null)
                {
                    productCount++;
                    collectionUC.SelectedBatchAddionalInfo selectedBatchAdditionalInfo;
                    if (row.AdditionalInfo != null)
                    {
                        selectedBatchAdditionalInfo = row.AdditionalInfo as collectionUC.SelectedBatchAddionalInfo;
                    }
                    else
                    {
                        // Rows without batch info get an empty info object, so the field copies
                        // below read its default values instead of failing.
                        selectedBatchAdditionalInfo = new collectionUC.SelectedBatchAddionalInfo(); //avoiding recording failure.
                    }

                    var selectedId = ((ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject).SelectedId;
                    if (selectedId != null && !string.IsNullOrEmpty(selectedId.ToString()))
                    {
                        var lineItem = new SalesLineItemEntity();

                        lineItem.Id = row.RowId;
                        // The product cell stores the product key as an object whose string form
                        // is parsed as a Guid.
                        lineItem.ProductId = Guid.Parse(selectedId.ToString());
                        // The unit is taken from the product master's sales unit, which costs one
                        // product lookup per row.
                        lineItem.UnitId = productSqlHelperBAL.GetProduct(lineItem.ProductId).SalesUnitId;
                        lineItem.SerialNumber = productCount;
                        lineItem.Quantity = ((ctlGistTextBox)row.Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
                        // ActualValue is read rather than the displayed text, so an unrounded rate
                        // set by back calculation reaches the line item intact.
                        lineItem.SalesRate = ((ctlGistTextBox)row.Cells[SalesRateGridColumn].CellObject).ActualValue;
                        // The batch tax percent and amount are only defaults. When the tax column
                        // is shown, they are replaced from the grid cell further down.
                        lineItem.Tax = selectedBatchAdditionalInfo.TaxPercent; //keep this at top.
                        lineItem.TaxAmount = selectedBatchAdditionalInfo.TaxAmount;

                        // With tax and discount on the total bill, Discount1 comes from the batch
                        // info. If the discount column is also shown, the block further down
                        // overwrites it with the cell value.
                        if (SettingVariables.Sales.TaxDiscOnTotalBill && selectedBatchAdditionalInfo != null)
                        {
                            lineItem.Discount1 = selectedBatchAdditionalInfo.Discount1Percent;
                            lineItem.Discount1Amount = selectedBatchAdditionalInfo.Discount1Amount;
                        }
                        if (SettingVariables.Product.ShowUnitConversation)
                        {
                            lineItem.BulkQuantity = ((ctlGistTextBox)row.Cells[BulkQuantityGridColumn].CellObject).TextBoxDecimal;
                            lineItem.BulkSalesRate = ((ctlGistTextBox)row.Cells[BulkSalesRateGridColumn].CellObject).TextBoxDecimal;
                        }
                        if (SettingVariables.Sales.EnableItemChargePerQty)
                        {
                            var chargePerQtyControl = (ctlGistTextBox)row.Cells[ChargePerQtyGridColumn].CellObject;
                            lineItem.ChargePerQty = chargePerQtyControl.TextBoxDecimal;
                            // The charge-per-quantity cell keeps its computed charge amount in
                            // Tag. The amount is left unset when Tag is empty.
                            if (chargePerQtyControl.Tag != null)
                                lineItem.ChargePerQtyAmount = Convert.ToDecimal(chargePerQtyControl.Tag.ToString());
                        }
                        if (SettingVariables.Sales.EnableItemChargeFixAmount)
                        {
                            lineItem.FixChargeAmount = ((ctlGistTextBox)row.Cells[FixChargeGridColumn].CellObject).TextBoxDecimal;
                        }
                        if (SettingVariables.Sales.ShowTaxColumn)
                        {
                            var tax = (ctlGistTextBox)row.Cells[TaxGridColumn].CellObject;
                            lineItem.Tax = tax.TextBoxDecimal;
                            // The tax cell keeps its computed tax amount in Tag, and zero is used
                            // when Tag is empty. Its SelectedId holds the tax account chosen for
                            // that percent.
                            lineItem.TaxAmount = tax.Tag != null ? decimal.Parse(tax.Tag.ToString()) : decimal.Zero;
                            // Per-line tax accounts are only used when GST is not split into
                            // separate accounts. Each account's total in taxBreakup is the sum of
                            // its line tax amounts.
                            if (!SettingVariables.Business.BusinessTax.SeperateGSTAccounts && (tax.SelectedId != null && !string.IsNullOrEmpty(tax.SelectedId.ToString())))
                            {
                                lineItem.TaxAccountId = Guid.Parse(tax.SelectedId.ToString());
                                if (!taxBreakup.ContainsKey(lineItem.TaxAccountId.Value))
                                    taxBreakup.Add(lineItem.TaxAccountId.Value, lineItem.TaxAmount.Value);
                                else
                                    taxBreakup[lineItem.TaxAccountId.Value] += lineItem.TaxAmount.Value;
                            }
                        }
                        // With separate GST accounts, the line's tax amount is routed to the
                        // configured GST accounts. This runs whether or not the tax column is
                        // shown, so the amount may come from the batch info.
                        if (SettingVariables.Business.BusinessTaxType == BusinessTaxTypeEnum.GST && SettingVariables.Business.BusinessTax.SeperateGSTAccounts)
                        {
                            // Interstate sales post the whole tax amount to the IGST account. For
                            // example, two lines with 18 and 9 of tax give an IGST entry of 27.
                            if (IsInterstateSales && lineItem.TaxAmount.HasValue)
                            {
                                var IGSTAccountId = SettingVariables.Business.BusinessTax.IGSTAccountId;
                                if (!taxBreakup.ContainsKey(IGSTAccountId.Value))
                                    taxBreakup.Add(IGSTAccountId.Value, lineItem.TaxAmount.Value);
                                else
                                    taxBreakup[IGSTAccountId.Value] += lineItem.TaxAmount.Value;
                            }
                            // Intrastate sales split each line's tax evenly between CGST and SGST.
                            // For example, a tax amount of 18 adds 9 to each.
                            if (!IsInterstateSales && lineItem.TaxAmount.HasValue)
                            {
                                var CGSTAccountId = SettingVariables.Business.BusinessTax.CGSTAccountId;
                                var SGSTAccountId = SettingVariables.Business.BusinessTax.SGSTAccountId;
                                if (!taxBreakup.ContainsKey(CGSTAccountId.Value))
                                    taxBreakup.Add(CGSTAccountId.Value, lineItem.TaxAmount.Value / 2);
                                else
                                    taxBreakup[CGSTAccountId.Value] += lineItem.TaxAmount.Value / 2;

                                if (!taxBreakup.ContainsKey(SGSTAccountId.Value))
                                    taxBreakup.Add(SGSTAccountId.Value, lineItem.TaxAmount.Value / 2);
                                else
                                    taxBreakup[SGSTAccountId.Value] += lineItem.TaxAmount.Value / 2;
                            }
                        }
                        // Tax2 always posts to the default Tax2 account from sales settings, so
                        // tax2Breakup has at most that one key. The amount comes from the cell's
                        // Tag.
                        if (SettingVariables.Sales.ShowTax2Column)
                        {
                            var tax2 = (ctlGistTextBox)row.Cells[Tax2GridColumn].CellObject;
                            lineItem.Tax2 = tax2.TextBoxDecimal;
                            lineItem.Tax2Amount = tax2.Tag != null ? decimal.Parse(tax2.Tag.ToString()) : decimal.Zero;
                            lineItem.Tax2AccountId = SettingVariables.Sales.DefaultTax2AccountId;
                            if (!tax2Breakup.ContainsKey(SettingVariables.Sales.DefaultTax2AccountId))
                                tax2Breakup.Add(SettingVariables.Sales.DefaultTax2AccountId, lineItem.Tax2Amount.Value);
                            else
                                tax2Breakup[SettingVariables.Sales.DefaultTax2AccountId] += lineItem.Tax2Amount.Value;
                        }
                        // Tax3 works like Tax2, using the default Tax3 account and tax3Breakup.
                        if (SettingVariables.Sales.ShowTax3Column)
                        {
                            var tax3 = (ctlGistTextBox)row.Cells[Tax3GridColumn].CellObject;
                            lineItem.Tax3 = tax3.TextBoxDecimal;
                            lineItem.Tax3Amount = tax3.Tag != null ? decimal.Parse(tax3.Tag.ToString()) : decimal.Zero;
                            lineItem.Tax3AccountId = SettingVariables.Sales.DefaultTax3AccountId;
                            if (!tax3Breakup.ContainsKey(SettingVariables.Sales.DefaultTax3AccountId))
                                tax3Breakup.Add(SettingVariables.Sales.DefaultTax3AccountId, lineItem.Tax3Amount.Value);
                            else
                                tax3Breakup[SettingVariables.Sales.DefaultTax3AccountId] += lineItem.Tax3Amount.Value;
                        }
                        if (SettingVariables.Sales.ShowAdditionalProductDescription)
                        {
                            lineItem.AdditionalDescription = (((ctlGistTextBox)row.Cells[AdditionalDescGridColumn].CellObject)).Text;
                        }
                        if (SettingVariables.Product.IsDealAllowed)
                        {
                            lineItem.Deal = (((ctlGistTextBox)row.Cells[DealGridColumn].CellObject)).Text;
                        }
                        if (SettingVariables.Sales.ShowDiscountColumn)
                        {
                            lineItem.Discount1 = ((ctlGistTextBox)row.Cells[DiscountGridColumn].CellObject).TextBoxDecimal;
                            // The discount cell keeps its computed discount amount in Tag. This
                            // value overwrites any Discount1 taken from the batch info above.
                            lineItem.Discount1Amount = ((ctlGistTextBox)row.Cells[DiscountGridColumn].CellObject).Tag != null ? decimal.Parse(((ctlGistTextBox)row.Cells[DiscountGridColumn].CellObject).Tag.ToString()) : decimal.Zero;
                        }
                        // Discount2 comes from a grid cell in two cases: an MRP discount under the
                        // QRscDiv formula, or Discount2 entered as an amount. The formula decides
                        // which of the two columns is read.
                        if ((SettingVariables.Sales.ShowDiscountColumn && salesFormulaEnum == SalesFormulaTypeEnum.QRscDiv && SettingVariables.Business.ShowMRP) ||
                            SettingVariables.Sales.EnableDiscount2AsAmount)
                        {
                            if (salesFormulaEnum == SalesFormulaTypeEnum.QRscDiv)
                                lineItem.Discount2 = ((ctlGistTextBox)row.Cells[DiscOnMRPGridColumn].CellObject).TextBoxDecimal;
                            else
                                lineItem.Discount2 = ((ctlGistTextBox)row.Cells[Discount2AmountGridColumn].CellObject).TextBoxDecimal;
                            // The MRP column is not always present in the row, so its key is
                            // checked before the cell is read.
                            if (row.Cells.ContainsKey(MRPGridColumn))
                                lineItem.MRP = ((ctlGistTextBox)row.Cells[MRPGridColumn].CellObject).TextBoxDecimal;
                        }
                        if (SettingVariables.Product.EnablePTR)
                        {
                            lineItem.PTR = ((ctlGistTextBox)row.Cells[PTRGridColumn].CellObject).TextBoxDecimal;
                        }

                        var lineItemAmount = (ctlGistTextBox)row.Cells[AmountGridColumn].CellObject;
                        lineItem.LineItemAmount = lineItemAmount.TextBoxDecimal;
                        // The amount cell shows the line amount, and its Tag holds the taxable
                        // value. The taxable value is zero when Tag is empty.
                        lineItem.TaxableValue = lineItemAmount.Tag != null ? decimal.Parse(Convert.ToString(lineItemAmount.Tag)) : decimal.Zero;

                        if (selectedBatchAdditionalInfo != null)
                        {
                            // A batch godown of null or Guid.Empty falls back to the default
                            // godown fetched at the start.
                            lineItem.GodownId = (selectedBatchAdditionalInfo.GodownId != null && selectedBatchAdditionalInfo.GodownId != Guid.Empty) ? selectedBatchAdditionalInfo.GodownId : godown.GodownId;
                            lineItem.BatchId = selectedBatchAdditionalInfo.BatchId;
                            lineItem.Rack = selectedBatchAdditionalInfo.Rack;
                            lineItem.PurchaseRate = selectedBatchAdditionalInfo.PurchaseRate;
                            lineItem.SalesManId = selectedBatchAdditionalInfo.SalesManId;

                            // When Discount2 was not taken from a grid cell, because the formula
                            // is not QRscDiv and Discount2 is not an amount, the batch info
                            // supplies Discount2 and MRP instead.
                            if (salesFormulaEnum != SalesFormulaTypeEnum.QRscDiv && !SettingVariables.Sales.EnableDiscount2AsAmount)
                            {
                                lineItem.Discount2 = selectedBatchAdditionalInfo.Discount2Percent;
                                lineItem.MRP = selectedBatchAdditionalInfo.MRP;
                            }
                            // Discount2Amount always comes from the batch info, even when the
                            // Discount2 value came from a grid cell.
                            lineItem.Discount2Amount = selectedBatchAdditionalInfo.Discount2Amount;

                            lineItem.ExcisePer = selectedBatchAdditionalInfo.ExcisePer;
                            lineItem.ExciseAmount = selectedBatchAdditionalInfo.ExciseAmount;
                            lineItem.ExciseCess1Per = selectedBatchAdditionalInfo.ExciseCess1Per;
                            lineItem.ExciseCess1Amount = selectedBatchAdditionalInfo.ExciseCess1Amount;
                            lineItem.ExciseCess2Per = selectedBatchAdditionalInfo.ExciseCess2Per;
                            lineItem.ExciseCess2Amount = selectedBatchAdditionalInfo.ExciseCess2Amount;
                            lineItem.ChallanItemId = selectedBatchAdditionalInfo.ChallanItemId;
                            lineItem.ProductBatchSerials = selectedBatchAdditionalInfo.SerialNumbers;
                        }

                        var productControl = (ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject;
                        // The embedded batch entity repeats the batch, the product id and the
                        // displayed product name, so later steps have the product name without
                        // another lookup.
                        lineItem.ProductBatch = new ProductBatchEntity()
                        {
                            BatchId = lineItem.BatchId,
                            ProductName = productControl.Text,
                            ProductId = Guid.Parse(selectedId.ToString()),
                        };

                        // Scheme info is fetched by itemCount, the position among the items
                        // collected so far, not by the grid row index.
                        lineItem.SalesSchemeLineItem = GetSchemeAdditionalInfo(itemCount);
                        
                        items.Add(lineItem);
                        itemCount++;
                    }
                }
            }
            return items;
        }

        #endregion "Public Methods"

        #region "Control Events"

        /// <summary>
        /// Loads the product list while the product name is typed. oldProductName stops the same
        /// text from reloading the list twice in a row.
        /// </summary>
        private void grid_TextBoxValueChanged(object sender, TextValueChangedEventArgs e)
        {
            // Clearing the product cell resets oldProductName, so retyping the same prefix loads
            // the list again.
            if (e.ColumnName == ProductNameGridColumn && string.IsNullOrEmpty(e.TextBoxControl.Text))
            {
                oldProductName = string.Empty;
            }
            if (e.ColumnName == ProductNameGridColumn)
            {
                // The list loads when the text length equals the configured minimum, or when text
                // longer than one character ends with "%". For example, with a minimum of 3, "abc"
                // loads the list, "abcd" does not, and "ab%" does.
                if (e.TextBoxControl.Text.Length == GlobalVariables.OpenSearchListMinlength || (e.TextBoxControl.Text.Length > 1 && e.TextBoxControl.Text.EndsWith("%")))
                {
                    if (e.TextBoxControl.Text != oldProductName)
                    {
                        oldProductName = e.TextBoxControl.Text;
                        // The shared product list view is attached to the cell before it is
                        // filled, so the results appear under this cell.
                        e.TextBoxControl.ListviewControl = listViewProductSelect;
                        ProductList(e.TextBoxControl.Text);
                    }
                }
            }
        }

        /// <summary>
        /// When the product list is shown for a cell that already has text, the list is reloaded
        /// using only the first character, and then the item matching the full text is selected.
        /// </summary>
        private void grid_ListAfterShow(object sender, ListAfterShowEventArgs e)
        {
            if (e.TextBox.ColumnName == ProductNameGridColumn && e.TextBox != null && !string.IsNullOrEmpty(e.TextBox.Text))
            {
                this.ProductList(e.TextBox.Text.Substring(0, 1));
                e.TextBox.FindListItemByText();
            }
        }

        /// <summary>
        /// Handles keys pressed in grid cells. Enter or Tab applies the action for the column being
        /// left. F10 in the product column opens the product search window.
        /// </summary>
        private void grid_GridOnKeyPreview(object sender, GridOnKeyPreviewEventArgs e)
        {
            var ctl = e.Sender as ctlGistTextBox;
            if (ctl != null)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) 
                {
                    // Leaving the deal column jumps focus straight to the sales rate cell of the
                    // same row.
                    if (ctl.ColumnName == DealGridColumn)
                    {
                        var sr = (ctlGistTextBox)grid.Rows[ctl.RowIndex].Cells[SalesRateGridColumn].CellObject;
                        if (sr!=null)
                            sr.SetFocus();
                    }
                    else 
                    {
                        // Back calculation derives the sales rate from an amount typed into the
                        // amount cell. It only runs when the current rate is zero, so an existing
                        // rate is never overwritten.
                        if (ctl.ColumnName == AmountGridColumn && SettingVariables.Sales.BackCalculation)
                        {
                            // Batch info is created on demand, so the tax type check below always
                            // has an object to read.
                            if (grid.Rows[ctl.RowIndex].AdditionalInfo == null)
                                grid.Rows[ctl.RowIndex].AdditionalInfo = new collectionUC.SelectedBatchAddionalInfo();
                            var selectedBatchAdditionalInfo = grid.Rows[ctl.RowIndex].AdditionalInfo as collectionUC.SelectedBatchAddionalInfo;
                            // With unit conversion on, the bulk quantity and bulk rate columns are
                            // used instead of the normal quantity and rate.
                            var qty = SettingVariables.Product.ShowUnitConversation ? ((ctlGistTextBox)grid.Rows[ctl.RowIndex].Cells[BulkQuantityGridColumn].CellObject).TextBoxDecimal : ((ctlGistTextBox)grid.Rows[ctl.RowIndex].Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
                            var discount = SettingVariables.Sales.ShowDiscountColumn ? ((ctlGistTextBox)grid.Rows[ctl.RowIndex].Cells[DiscountGridColumn].CellObject).TextBoxDecimal : 0;
                            var tax = SettingVariables.Sales.ShowTaxColumn ? ((ctlGistTextBox)grid.Rows[ctl.RowIndex].Cells[TaxGridColumn].CellObject).TextBoxDecimal : 0;
                            var tax2 = SettingVariables.Sales.ShowTax2Column ? ((ctlGistTextBox)grid.Rows[ctl.RowIndex].Cells[Tax2GridColumn].CellObject).TextBoxDecimal : 0;
                            var tax3 = SettingVariables.Sales.ShowTax3Column ? ((ctlGistTextBox)grid.Rows[ctl.RowIndex].Cells[Tax3GridColumn].CellObject).TextBoxDecimal : 0;

                            var rate = SettingVariables.Product.ShowUnitConversation ? (ctlGistTextBox)grid.Rows[ctl.RowIndex].Cells[BulkSalesRateGridColumn].CellObject : (ctlGistTextBox)grid.Rows[ctl.RowIndex].Cells[SalesRateGridColumn].CellObject;
                            var salesRate = rate.TextBoxDecimal;
                            if (salesRate == 0)
                            {
                                decimal taxAmount = decimal.Zero;
                                decimal tax2Amount = decimal.Zero;
                                decimal tax3Amount = decimal.Zero;
                                decimal discountAmount = decimal.Zero;
                                decimal amount = ((ctlGistTextBox)grid.Rows[ctl.RowIndex].Cells[AmountGridColumn].CellObject).TextBoxDecimal;

                                if (tax > 0)
                                {
                                    // The tax share is removed from a tax-inclusive amount by
                                    // dividing by one plus the rate. For example, with tax 18 the
                                    // divisor is 1.18, so an amount of 118 gives a tax amount of
                                    // 18.
                                    taxAmount = amount - ((tax > 0) ? (amount / decimal.Parse("1." + ((tax / 100).ToString().Replace("0.", "")))) : 0);
                                }
                                if (tax2 > 0)
                                {
                                    tax2Amount = amount - ((tax2 > 0) ? (amount / decimal.Parse("1." + ((tax2 / 100).ToString().Replace("0.", "")))) : 0);
                                }
                                if (tax3 > 0)
                                {
                                    tax3Amount = amount - ((tax3 > 0) ? (amount / decimal.Parse("1." + ((tax3 / 100).ToString().Replace("0.", "")))) : 0);
                                }

                                // The first tax is only taken off when the product's tax type is
                                // not inclusive. Tax2 and Tax3 are always taken off.
                                amount = amount - (selectedBatchAdditionalInfo.SelectedTaxTypeId == ProductTaxTypeEnum.InclusiveTax ? 0 : (taxAmount));
                                amount = amount - (tax2Amount);
                                amount = amount - (tax3Amount);

                                if (discount > 0)
                                {
                                    // This reverses a percentage discount. For example, with an
                                    // amount of 90 and a discount of 10, the result is 90 - 90/0.9
                                    // = -10, and subtracting that gives a pre-discount amount of
                                    // 100.
                                    discountAmount = amount - (amount / (1 - (discount / 100)));
                                }

                                amount = amount - discountAmount;

                                // The rate is the remaining amount divided by quantity. A zero
                                // quantity gives a rate of zero, which avoids dividing by zero.
                                salesRate = (qty > 0) ? (amount / qty) : 0;

                                // The display text is formatted with the business amount format,
                                // while ActualValue keeps the unrounded rate. CalculateItemAmount
                                // then recomputes the row from the new rate.
                                rate.Text =  salesRate.ToString(SettingVariables.Business.AmountFormat);
                                rate.ActualValue = salesRate;

                                CalculateItemAmount(ctl.RowIndex);
                            }
                            
                        }
                        else if (ctl.ColumnName == SalesRateGridColumn)
                        {
                            // With schemes enabled, leaving the sales rate cell tries to apply a
                            // scheme. If ApplyScheme returns true, the additional detail window is
                            // skipped for that row.
                            bool allowSalesRateChange=true;
                            var selectedBatchAdditionalInfo = grid.Rows[ctl.RowIndex].AdditionalInfo;
                            if (SettingVariables.Business.EnableScheme)
                            {
                                var productName = (ctlGistTextBox)grid.Rows[ctl.RowIndex].Cells[ProductNameGridColumn].CellObject;
                                if (productName.SelectedId != null && !string.IsNullOrEmpty(productName.SelectedId.ToString()))
                                {
                                    decimal qty = decimal.Zero;
                                    decimal amount = ((ctlGistTextBox)grid.Rows[ctl.RowIndex].Cells[AmountGridColumn].CellObject).TextBoxDecimal;
                                    if (SettingVariables.Product.ShowUnitConversation)
                                    {
                                        qty = ((ctlGistTextBox)grid.Rows[ctl.RowIndex].Cells[BulkQuantityGridColumn].CellObject).TextBoxDecimal;
                                    }
                                    else
                                    {
                                        qty = ((ctlGistTextBox)grid.Rows[ctl.RowIndex].Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
                                    }
                                    allowSalesRateChange = !ApplyScheme((ctlGistTextBox)grid.Rows[ctl.RowIndex].Cells[SalesRateGridColumn].CellObject, Guid.Parse(productName.SelectedId.ToString()), amount, qty, ctl.RowIndex);
                                }
                            }
                            if (allowSalesRateChange)
                            {
                                ShowSalesItemAdditionalDetailWindow(ctl.RowIndex, (ctlGistTextBox)grid.Rows[ctl.RowIndex].Cells[SalesRateGridColumn].CellObject);
                            }
                            // Any open product history panel is hidden once the rate has been
                            // entered.
                            if (salesProductHistoryControl != null)
                                salesProductHistoryControl.HideMe();
                        }
                        else if (ctl.ColumnName == TaxGridColumn && !SettingVariables.Business.BusinessTax.SeperateGSTAccounts)
                        {
                            // When GST is not split into accounts, the typed tax percent must map
                            // to an existing sales tax account. Guid.Empty means none exists for
                            // this voucher type.
                            var taxPer = ctl.TextBoxDecimal;
                            var taxAccountId = accountOperationsBAL.IsSalesTaxAccountExist(taxPer, SelectedVoucherTypeEnum);
                            if (taxAccountId == Guid.Empty)
                            {
                                ((RenneLia.BaseWindow)base.ParentForm).MessageYesNoClosedCompleted += new EventHandler<WindowCloseEventArgs>(taxCreate_MessageYesNoClosedCompleted);
                                // The parent window's yes/no result is routed to
                                // taxCreate_MessageYesNoClosedCompleted, which decides what
                                // happens after the confirmation closes.
                                base.ShowConfirmationMessage(ctl, GistResource.TaxTypeUndefinedTitle, string.Format(GistResource.TaxNotCreatedMsg, taxPer));
                            }
                            else
                            {
                                // Storing the account id on the cell is what GetGridLineItems
                                // later reads as the line's tax account.
                                ctl.SelectedId = taxAccountId;
                            }
                        }
                    }
                }
            }

            // The dropdown list is hidden first so it does not stay open under the search window.
            if (ctl != null && e.KeyCode==Keys.F10 && ctl.ColumnName==ProductNameGridColumn)
            {
                ctl.HideListData();
                ShowSearchProductWindow(ctl);
            }

        }

        /// <summary>
        /// After a row is removed, an empty row is added if the grid is now empty, so entry can
        /// continue. Focus then moves to the sales discount box and the net amount is recalculated.
        /// </summary>
        private void grid_AfterRowDelete(object sender, GridAfterDeleteRowEventArgs e)
        {
            if (grid.Rows.Count == 0)
            {
                AddGridEmptyRow(false);
            }
            txtSalesDiscount.SetFocus();
            CalculateSalesNetAmount();
        }

        /// <summary>
        /// Handles a choice in a cell's dropdown list. The end-of-list entry ends item entry and
        /// moves focus to the sales discount box.
        /// </summary>
        private void grid_AfterSelect(object sender, ListAfterSelectEventArgs e)
        {
            var ctl = (ctlGistTextBox)e.Control;
            if (string.Compare(e.Text, GistListViewWithActionBar.EndOfListItem, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                ((ctlGistTextBox)sender).NextFocusControl = null;
                ((Control)this.txtSalesDiscount).Focus();
            }
            else
            {
                if (ctl.ColumnName == ProductNameGridColumn)
                {
                    if (!string.IsNullOrEmpty(ctl.Text))
                    {
                        // Text with no selected id means the user typed a name that matched no
                        // product.
                        if (ctl.SelectedId == null || string.IsNullOrEmpty(Convert.ToString(ctl.SelectedId)))
                        {
                            // Here the minimum length is read from the application config rather
                            // than from GlobalVariables. Typed text longer than that minimum,
                            // which is not one of the special list entries, is rejected: the cell
                            // is cleared and refocused, and the product is not accepted.
                            if (ctl.Text.Length > int.Parse(System.Configuration.ConfigurationManager.AppSettings["OpenSearchListMinlength"]) && ctl.Text != GistListViewWithActionBar.EndOfListItem && ctl.Text != GistListViewWithActionBar.NewRecordListItem)
                            {
                                ShowMessage(ctl, "Create Product Master (F2)", string.Format("Select product from list or use F2 key to create new.", ctl.Text), MessageBoxIcon.Hand);
                                ctl.Text = string.Empty;
                                ctl.SetFocus();
                                return;
                            }
                        }
                    }
                    // A product that passes the checks is handed to AfterSelectProduct with the
                    // row id and the product cell, which fills in the rest of the row.
                    AfterSelectProduct(e.RowId, e.Control, false);                    
                }
            }
        }
        #endregion
    }
}
