/*
 * Prices one sales grid row at a time, then rolls all rows up into the bill totals shown on the
 * control. CalculateItemAmount reads the row's quantity, rate, discount, tax, excise and charge
 * cells together with the batch info attached to the row. It works out the line amount and leaves
 * the parts in the row's cell Tags and batch info. It ends by calling CalculateSalesNetAmount,
 * which walks the live rows, sums those Tags, cell values and batch fields into control-level
 * totals, and writes the summary labels, round-off and bill amount. The totals read what the line
 * pass stored, so a line must be recalculated before the totals reflect it.
 */
using RenneLia.Enums;
using RenneLia.CommonEntities;
using RenneLia.CustomControls;
using RenneLia.Master.InventoryMasterEntities;
using System;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.Common;
using RenneLia.Common.Settings;
using RenneLia.CommonUserControls;

namespace RenneLia.SalesUserControls
{
    /// <summary>
    /// Usercontrol ctlSales for Sales Functionality
    /// </summary>
    public partial class ctlSales : SalesBaseControl
    {
        #region Grid Events And Functions

        /// <summary>
        /// Method to calculate the item amount
        /// </summary>
        private void CalculateItemAmount(int rowId)
        {
            // Computes the amount for the row at rowId in a fixed order: quantity less scheme free
            // units, base amount, discounts, excise, item charges, taxes, then scheme discounts.
            // The order decides what base each percentage is applied to.
            var deal = SettingVariables.Product.IsDealAllowed ? ((ctlGistTextBox)grid.Rows[rowId].Cells[DealGridColumn].CellObject).Text : string.Empty;
            decimal quatity = ((ctlGistTextBox)grid.Rows[rowId].Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
            // Without unit conversion, the deal is taken out of the unit quantity here. With unit
            // conversion, the unit quantity is used as entered and the deal is taken out of the
            // bulk quantity below instead.
            quatity = !SettingVariables.Product.ShowUnitConversation ? DataTypeConversion.QuantityWithoutDeal(quatity, deal) : quatity;
            var scheme = GetSchemeAdditionalInfo(rowId);

            if (SettingVariables.Business.EnableScheme && scheme != null && scheme.BuyXXQuantity1 > 0 && scheme.GetXQuantity1 > 0)
            {
                // With a buy-X-get-Y scheme, the free share is taken out of the billed quantity.
                // For example, buy 10 get 2 on a quantity of 12 gives 12 / (10 + 2) * 2 = 2, so
                // 10 units are charged.
                decimal temp = quatity / (scheme.BuyXXQuantity1 + scheme.GetXQuantity1) * scheme.GetXQuantity1;
                quatity -= temp;
            }
            // Every component starts at zero, so a step that the settings or formula skip adds
            // nothing to the sums or to the values stored back on the row.
            decimal discount2 = 0;
            decimal discount3 = 0;
            decimal discount2Amount = 0;
            decimal discount3Amount = 0;
            decimal thirdDiscountAmount = 0;
            decimal amount = 0;
            decimal bulkQuatity = 0;
            decimal bulkAmount = 0;
            decimal itemAmount = 0;
            decimal tempAmount = 0;
            decimal discountPercent = 0;
            decimal excisePer = 0;
            decimal exciseCess1Per = 0;
            decimal exciseCess2Per = 0;
            decimal taxPercent = 0;
            decimal excise1Amount = 0;
            decimal excise2Amount = 0;
            decimal excise3Amount = 0;
            decimal tax1Amount = 0;
            decimal tax2Amount = 0;
            decimal tax3Amount = 0;
            decimal itemChargePerQty = 0;
            decimal itemChargeFixAmount = 0;

            SelectedBatchAddionalInfo additionalInfo = null;

            // A hidden discount column means no line discount percent, unless the total-bill
            // setting below replaces it.
            discountPercent = SettingVariables.Sales.ShowDiscountColumn ? ((ctlGistTextBox)grid.Rows[rowId].Cells[DiscountGridColumn].CellObject).TextBoxDecimal : 0;
            if (grid.Rows[rowId].AdditionalInfo != null)
            {
                additionalInfo = ((SelectedBatchAddionalInfo)grid.Rows[rowId].AdditionalInfo);
                if (additionalInfo != null)
                {
                    // The second discount comes from its column when the row has that cell, else
                    // from the batch percent. Depending on EnableDiscount2AsAmount, it is later
                    // used either as a fixed amount or as a percent.
                    discount2 = grid.Rows[rowId].Cells.ContainsKey(Discount2AmountGridColumn) ? ((ctlGistTextBox)grid.Rows[rowId].Cells[Discount2AmountGridColumn].CellObject).TextBoxDecimal : (additionalInfo.Discount2Percent.HasValue ? additionalInfo.Discount2Percent.Value : 0);
                    discount3 = additionalInfo.Discount3Percent.HasValue ? additionalInfo.Discount3Percent.Value : 0;

                    excisePer = additionalInfo.ExcisePer.HasValue ? additionalInfo.ExcisePer.Value : 0;
                    exciseCess1Per = additionalInfo.ExciseCess1Per.HasValue ? additionalInfo.ExciseCess1Per.Value : 0;
                    exciseCess2Per = additionalInfo.ExciseCess2Per.HasValue ? additionalInfo.ExciseCess2Per.Value : 0;
                }
            }
            else
                additionalInfo = new SelectedBatchAddionalInfo();

            itemChargePerQty = SettingVariables.Sales.EnableItemChargePerQty ? ((ctlGistTextBox)grid.Rows[rowId].Cells[ChargePerQtyGridColumn].CellObject).TextBoxDecimal : 0;
            itemChargeFixAmount = SettingVariables.Sales.EnableItemChargeFixAmount ? ((ctlGistTextBox)grid.Rows[rowId].Cells[FixChargeGridColumn].CellObject).TextBoxDecimal : 0;
            // The tax percent comes from the visible tax column, or else from the batch info. A
            // row with no batch info gets a fresh instance above, so this falls back to 0.
            taxPercent = SettingVariables.Sales.ShowTaxColumn ? ((ctlGistTextBox)grid.Rows[rowId].Cells[TaxGridColumn].CellObject).TextBoxDecimal : (additionalInfo.TaxPercent.HasValue ? additionalInfo.TaxPercent.Value : 0);
            var tax2 = SettingVariables.Sales.ShowTax2Column ? ((ctlGistTextBox)grid.Rows[rowId].Cells[Tax2GridColumn].CellObject).TextBoxDecimal : 0;
            var tax3 = SettingVariables.Sales.ShowTax3Column ? ((ctlGistTextBox)grid.Rows[rowId].Cells[Tax3GridColumn].CellObject).TextBoxDecimal : 0;

            if (SettingVariables.Product.ShowUnitConversation)
            {
                bulkQuatity = DataTypeConversion.QuantityWithoutDeal(((ctlGistTextBox)grid.Rows[rowId].Cells[BulkQuantityGridColumn].CellObject).TextBoxDecimal, deal);
                bulkAmount = (((ctlGistTextBox)grid.Rows[rowId].Cells[BulkSalesRateGridColumn].CellObject).TextBoxDecimal);
                // For tax-inclusive items, the tax is stripped by dividing by "1." followed by the
                // digits of taxPercent / 100. For example, 18 gives 0.18, then "18", then a
                // divisor of 1.18, so a bulk rate of 118 becomes 100.
                bulkAmount = additionalInfo.SelectedTaxTypeId != ProductTaxTypeEnum.Inclusive ? bulkAmount : taxPercent > 0 ? bulkAmount / decimal.Parse(string.Format("1.{0}", (taxPercent / 100).ToString().Replace("0.", string.Empty))) : bulkAmount;
                // The per-quantity charge is multiplied by the bulk quantity when unit conversion
                // is on, and by the unit quantity otherwise.
                itemAmount = bulkQuatity * itemChargePerQty;
            }
            else
            {
                itemAmount = quatity * itemChargePerQty;
            }

            ctlGistTextBox amountCell = (ctlGistTextBox)grid.Rows[rowId].Cells[SalesRateGridColumn].CellObject;
            // The rate is cached in ActualValue the first time it is zero. After that, the rate is
            // read from ActualValue rather than from the visible text.
            if (amountCell.ActualValue == 0)
            {
                amountCell.ActualValue = amountCell.TextBoxDecimal;
            }
            tempAmount = amountCell.ActualValue;
            // With tax and discount on the total bill, the bill-level percentages replace the
            // row's own. This happens after the bulk rate above was already stripped with the
            // row's tax percent.
            if (SettingVariables.Sales.TaxDiscOnTotalBill)
            {
                taxPercent = onTotalBillTaxPercentage;
                discountPercent = onTotalBillDiscPercentage;
            }
            tempAmount = additionalInfo.SelectedTaxTypeId != ProductTaxTypeEnum.Inclusive ? tempAmount : taxPercent > 0 ? tempAmount / decimal.Parse(string.Format("1.{0}", (taxPercent / 100).ToString().Replace("0.", string.Empty))) : tempAmount;
            // Without unit conversion, bulkQuatity stays 0, so only the unit part counts. For
            // example, a quantity of 10 at a rate of 50 gives 500.
            amount = bulkQuatity * bulkAmount + quatity * tempAmount;

            // Every formula except FormulaTax discounts before excise and tax, so tax falls on the
            // discounted amount. Each discount applies to what the previous one left. For example,
            // 1000 less 10% is 900, less 5% is 855, and less 2% is 837.90.
            if (salesFormulaEnum != SalesFormulaTypeEnum.FormulaTax)
            {
                discount2Amount = (amount * discountPercent) / 100;
                amount = amount - discount2Amount;
                // FormulaExciseAmountDiscount2 skips the second discount entirely.
                if (salesFormulaEnum != SalesFormulaTypeEnum.FormulaExciseAmountDiscount2)
                {
                    // As an amount, the second discount is subtracted as entered; for example, 20
                    // off 900 leaves 880.
                    discount3Amount = SettingVariables.Sales.EnableDiscount2AsAmount ? discount2 : (amount * discount2) / 100;
                  
                    amount = amount - discount3Amount;
                }
                thirdDiscountAmount = (amount * discount3) / 100;
                amount = amount - thirdDiscountAmount;
            }

            // Excise compounds in a chain. The first cess is a percent of the excise, and the
            // second cess is a percent of the first cess. For example, 1000 at 10%, 2% and 1%
            // gives 100, 2 and 0.02.
            excise1Amount = (amount * excisePer) / 100;
            excise2Amount = (excise1Amount * exciseCess1Per) / 100;
            excise3Amount = (excise2Amount * exciseCess2Per) / 100;
            amount = amount + excise1Amount + excise2Amount + excise3Amount;
            // Item charges are added after excise, so they carry no excise but are included in the
            // tax base below.
            amount = amount + itemAmount + itemChargeFixAmount;

            // Only FormulaNetNoCompound puts the third tax on amount plus the first tax. For
            // example, on 1000 at 18% and 1%, the third tax is 11.80 there and 10 in the other
            // cases.
            switch (salesFormulaEnum)
            {
                case SalesFormulaTypeEnum.FormulaNetCompound:
                    {
                        tax1Amount = (amount * taxPercent) / 100;
                        tax3Amount = (amount * tax3) / 100;
                    }
                    break;
                case SalesFormulaTypeEnum.FormulaNetNoCompound:
                    {
                        tax1Amount = (amount * taxPercent) / 100;
                        tax3Amount = ((amount + tax1Amount) * tax3) / 100;
                    }
                    break;
                default:
                    {
                        tax1Amount = (amount * taxPercent) / 100;
                        tax3Amount = (amount * tax3) / 100;
                    }
                    break;
            }

            // With cess in amount, the Tax2 column value is a fixed amount; otherwise it is a
            // percent of the taxed base.
            tax2Amount = (SettingVariables.Business.IsCessInAmount ? tax2 : (amount * tax2 / 100));

            // FormulaTax takes its discounts only now, after the taxes were computed on the
            // undiscounted amount. The taxes themselves are unchanged by these discounts.
            if (salesFormulaEnum == SalesFormulaTypeEnum.FormulaTax)
            {
                discount2Amount = (amount * discountPercent) / 100;
                amount = amount - discount2Amount;
                if (salesFormulaEnum != SalesFormulaTypeEnum.FormulaExciseAmountDiscount2)
                {
                    discount3Amount = SettingVariables.Sales.EnableDiscount2AsAmount ? discount2 : (amount * discount2) / 100;
                   
                    amount = amount - discount3Amount;
                }
                thirdDiscountAmount = (amount * discount3) / 100;
                amount = amount - thirdDiscountAmount;
            }
            // The taxes are added after the discounts under every formula.
            amount += tax1Amount;
            amount += tax2Amount;
            amount += tax3Amount;

            // This pre-tax base, the gross rate times quantity less the three discounts, is stored
            // in the Amount cell's Tag. It excludes excise, charges, taxes and the scheme
            // discounts below. CalculateSalesNetAmount sums it as the assessable value.
            tempAmount = (bulkQuatity * bulkAmount) + (quatity * tempAmount) - discount2Amount - discount3Amount - thirdDiscountAmount;
            // The flat scheme discounts apply once the taxed amount reaches OnAmount: the percent
            // comes off first, then the fixed amount.
            if (SettingVariables.Business.EnableScheme && scheme != null)
            {
                if (amount >= scheme.OnAmount)
                {
                    amount = amount - ((amount * scheme.FlatDiscountPercentage) / 100);
                    amount -= scheme.FlatDiscountAmount;
                }
                // This compares against the quantity after free units were removed. It needs
                // strictly more than BuyXXQuantity2 to apply.
                if (quatity > scheme.BuyXXQuantity2 && scheme.GetXDiscount > 0)
                    amount = amount - ((amount * scheme.GetXDiscount) / 100);
            }

            if (additionalInfo != null)
            {
                // The stored names run one step ahead of the locals. discount2Amount, from the
                // first percent, is saved as Discount1Amount, and discount3Amount as
                // Discount2Amount. Writing the instance back attaches the fresh batch info to rows
                // that had none.
                additionalInfo.Discount1Percent = discountPercent;
                additionalInfo.Discount1Amount = discount2Amount;
                additionalInfo.TaxPercent = taxPercent;
                additionalInfo.TaxAmount = tax1Amount;
                additionalInfo.Discount2Amount = discount3Amount;
                additionalInfo.Discount3Amount = thirdDiscountAmount;
                additionalInfo.ExciseAmount = excise1Amount;
                additionalInfo.ExciseCess1Amount = excise2Amount;
                additionalInfo.ExciseCess1Per = exciseCess1Per;
                additionalInfo.ExciseCess2Amount = excise3Amount;
                additionalInfo.ExciseCess2Per = exciseCess2Per;
                additionalInfo.ExcisePer = excisePer;
                grid.Rows[rowId].AdditionalInfo = additionalInfo;
            }

            ((ctlGistTextBox)grid.Rows[rowId].Cells[AmountGridColumn].CellObject).Text = amount.ToString(SettingVariables.Business.AmountFormat);
            ((ctlGistTextBox)grid.Rows[rowId].Cells[AmountGridColumn].CellObject).Tag = tempAmount;

            // These Tags carry each line's component amounts, as formatted strings, to
            // CalculateSalesNetAmount, which sums them. The Amount cell above holds the final
            // amount in Text and the pre-tax base in Tag.
            if (SettingVariables.Sales.ShowDiscountColumn)
                ((ctlGistTextBox)grid.Rows[rowId].Cells[DiscountGridColumn].CellObject).Tag = discount2Amount.ToString(SettingVariables.Business.AmountFormat);
            if (SettingVariables.Sales.EnableDiscount2AsAmount && grid.Rows[rowId].Cells.ContainsKey(Discount2AmountGridColumn))
                ((ctlGistTextBox)grid.Rows[rowId].Cells[Discount2AmountGridColumn].CellObject).Tag = discount3Amount.ToString(SettingVariables.Business.AmountFormat);
            // This Tag is stored as a decimal, not a string. The totals read it through
            // Convert.ToString, so either form parses.
            if (SettingVariables.Sales.EnableItemChargePerQty)
                ((ctlGistTextBox)grid.Rows[rowId].Cells[ChargePerQtyGridColumn].CellObject).Tag = (itemAmount);
            if (SettingVariables.Sales.ShowTaxColumn)
                ((ctlGistTextBox)grid.Rows[rowId].Cells[TaxGridColumn].CellObject).Tag = tax1Amount.ToString(SettingVariables.Business.AmountFormat);
            if (SettingVariables.Sales.ShowTax2Column)
                ((ctlGistTextBox)grid.Rows[rowId].Cells[Tax2GridColumn].CellObject).Tag = tax2Amount.ToString(SettingVariables.Business.AmountFormat);
            if (SettingVariables.Sales.ShowTax3Column)
                ((ctlGistTextBox)grid.Rows[rowId].Cells[Tax3GridColumn].CellObject).Tag = tax3Amount.ToString(SettingVariables.Business.AmountFormat);

            // The bill totals are recomputed after every line change, so the labels always follow
            // the latest row.
            CalculateSalesNetAmount();
        }

        #endregion

        #region Service Methods

        /// <summary>
        /// Method to calculate the sales net amount
        /// </summary>
        private void CalculateSalesNetAmount()
        {
            int itemCount = 0;
            // These fields are rebuilt from scratch on each call, so the totals reflect only the
            // rows present now.
            basicTotal = 0;
            decimal amount = 0;
            decimal totalRate = 0;
            decimal totalExcise = 0;
            decimal totalExciseCess1 = 0;
            decimal totalExciseCess2 = 0;
            decimal totalQty = 0;
            decimal totalTaxPercentage = 0;
            chargePerQtyTotal = 0;
            fixChargeTotal = 0;
            totalLineItemAmount = 0;
            lineItemDiscountTotal = 0;
            lineItemTaxTotal = 0;
            lineItemTax2Total = 0;
            lineItemTaxCessTotal = 0;

            SelectedBatchAddionalInfo batchAdditionalInfo = null;

            foreach (GridRow row in grid.Rows)
            {
                // Only rows that are not deleted and have both a selected product id and non-empty
                // product text are counted and summed.
                if (!row.IsDeleted && ((ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject).SelectedId != null && !string.IsNullOrEmpty(((ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject).Text))
                {
                    itemCount++;
                    // Rows without batch info get an empty instance, so the nullable reads below
                    // fall back to 0.
                    if (row.AdditionalInfo != null)
                        batchAdditionalInfo = row.AdditionalInfo as SelectedBatchAddionalInfo;
                    else
                    {
                        batchAdditionalInfo = new SelectedBatchAddionalInfo();
                        row.AdditionalInfo = batchAdditionalInfo;
                    }
                    totalTaxPercentage = 0;
                    decimal quantity = ((ctlGistTextBox)row.Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
                    totalRate = ((ctlGistTextBox)row.Cells[SalesRateGridColumn].CellObject).TextBoxDecimal;

                    // With tax and discount on the total bill, the line discount comes from the
                    // stored batch info, as its column is hidden. The line tax is added once below,
                    // from the tax column's Tag or else from the same stored batch info.
                    if (SettingVariables.Sales.TaxDiscOnTotalBill)
                    {
                        totalTaxPercentage = batchAdditionalInfo.TaxPercent.HasValue ? batchAdditionalInfo.TaxPercent.Value : 0;
                        lineItemDiscountTotal += batchAdditionalInfo.Discount1Amount.HasValue ? batchAdditionalInfo.Discount1Amount.Value : 0;
                    }

                    // Two sums are kept: the final line amounts from the Amount text, and the
                    // pre-tax bases from the Amount Tag set by CalculateItemAmount.
                    totalLineItemAmount += ((ctlGistTextBox)row.Cells[AmountGridColumn].CellObject).TextBoxDecimal;
                    if (((ctlGistTextBox)row.Cells[AmountGridColumn].CellObject).Tag != null && !string.IsNullOrEmpty(((ctlGistTextBox)row.Cells[AmountGridColumn].CellObject).Tag.ToString()))
                        amount += decimal.Parse(((ctlGistTextBox)row.Cells[AmountGridColumn].CellObject).Tag.ToString());

                    if (SettingVariables.Sales.ShowDiscountColumn && ((ctlGistTextBox)row.Cells[DiscountGridColumn].CellObject).Tag != null)
                        lineItemDiscountTotal += Convert.ToDecimal(Convert.ToString(((ctlGistTextBox)row.Cells[DiscountGridColumn].CellObject).Tag));
                    // For the second discount, the entered column value is added, not the Tag
                    // holding its computed amount.
                    if (SettingVariables.Sales.EnableDiscount2AsAmount && row.Cells.ContainsKey(Discount2AmountGridColumn))
                        lineItemDiscountTotal += Convert.ToDecimal(Convert.ToString(((ctlGistTextBox)row.Cells[Discount2AmountGridColumn].CellObject).TextBoxDecimal));
                    // The line tax and the percent used to strip inclusive rates come from the tax
                    // column when it is shown and tagged. Otherwise they come from the batch info
                    // stored by CalculateItemAmount.
                    if (SettingVariables.Sales.ShowTaxColumn && ((ctlGistTextBox)row.Cells[TaxGridColumn].CellObject).Tag != null)
                    {
                        lineItemTaxTotal += Convert.ToDecimal(Convert.ToString(((ctlGistTextBox)row.Cells[TaxGridColumn].CellObject).Tag));
                        totalTaxPercentage = ((ctlGistTextBox)row.Cells[TaxGridColumn].CellObject).TextBoxDecimal;
                    }
                    else
                    {
                        lineItemTaxTotal += batchAdditionalInfo.TaxAmount.HasValue ? batchAdditionalInfo.TaxAmount.Value : 0;
                        totalTaxPercentage = batchAdditionalInfo.TaxPercent.HasValue ? batchAdditionalInfo.TaxPercent.Value : 0;

                    }

                    if (SettingVariables.Sales.ShowTax2Column && ((ctlGistTextBox)row.Cells[Tax2GridColumn].CellObject).Tag != null)
                        lineItemTax2Total += Convert.ToDecimal(Convert.ToString(((ctlGistTextBox)row.Cells[Tax2GridColumn].CellObject).Tag));
                    if (SettingVariables.Sales.ShowTax3Column && ((ctlGistTextBox)row.Cells[Tax3GridColumn].CellObject).Tag != null)
                        lineItemTaxCessTotal += Convert.ToDecimal(Convert.ToString(((ctlGistTextBox)row.Cells[Tax3GridColumn].CellObject).Tag));
                    if (SettingVariables.Sales.EnableItemChargePerQty && ((ctlGistTextBox)row.Cells[ChargePerQtyGridColumn].CellObject).Tag != null)
                        chargePerQtyTotal += Convert.ToDecimal(Convert.ToString(((ctlGistTextBox)row.Cells[ChargePerQtyGridColumn].CellObject).Tag));
                    if (SettingVariables.Sales.EnableItemChargeFixAmount)
                        fixChargeTotal += Convert.ToDecimal(Convert.ToString(((ctlGistTextBox)row.Cells[FixChargeGridColumn].CellObject).TextBoxDecimal));
                    // This re-reads the same batch info object obtained or created above.
                    batchAdditionalInfo = row.AdditionalInfo as SelectedBatchAddionalInfo;

                    totalExcise += batchAdditionalInfo.ExciseAmount.HasValue ? batchAdditionalInfo.ExciseAmount.Value : 0;
                    totalExciseCess1 += batchAdditionalInfo.ExciseCess1Amount.HasValue ? batchAdditionalInfo.ExciseCess1Amount.Value : 0;
                    totalExciseCess2 += batchAdditionalInfo.ExciseCess2Amount.HasValue ? batchAdditionalInfo.ExciseCess2Amount.Value : 0;
                    // The total quantity counts unit quantities only; bulk quantities are not
                    // added.
                    totalQty += ((ctlGistTextBox)row.Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
                    // Tax-inclusive rates are stripped the same way as in CalculateItemAmount.
                    // basicTotal uses the quantity as entered, with no deal or scheme reduction
                    // and no discounts.
                    totalRate = batchAdditionalInfo.SelectedTaxTypeId != ProductTaxTypeEnum.Inclusive ? totalRate : totalTaxPercentage > 0 ? totalRate / decimal.Parse(string.Format("1.{0}", (totalTaxPercentage / 100).ToString().Replace("0.", string.Empty))) : totalRate;
                    basicTotal += quantity * totalRate;

                    if (SettingVariables.Product.ShowUnitConversation)
                    {
                        decimal bulkQuantity = ((ctlGistTextBox)row.Cells[BulkQuantityGridColumn].CellObject).TextBoxDecimal;
                        decimal bulkRate = ((ctlGistTextBox)row.Cells[BulkSalesRateGridColumn].CellObject).TextBoxDecimal;
                        bulkRate = batchAdditionalInfo.SelectedTaxTypeId != ProductTaxTypeEnum.Inclusive ? bulkRate : totalTaxPercentage > 0 ? bulkRate / decimal.Parse(string.Format("1.{0}", (totalTaxPercentage / 100).ToString().Replace("0.", string.Empty))) : bulkRate;
                        basicTotal += bulkQuantity * bulkRate;
                    }
                }
            }

            // The tax round-off entered on the control is added into the tax labels below.
            decimal taxRoudOff = txtTaxRoundOff.TextBoxDecimal;
            // The expense figures and their GST parts are fields kept on the control and are
            // included in the bill as they stand.
            decimal totalExpense = expensesTotal + expensesCGSTTotal + expensesSGSTTotal + expensesIGSTTotal;
            exciseTotal = totalExcise;
            exciseCess1Total = totalExciseCess1;
            exciseCess2Total = totalExciseCess2;

            // The Assess Value label shows the sum of the Amount Tags, not basicTotal.
            this.lblBasicTotal.Text = string.Format("Assess Value: {0}", amount.ToString(SettingVariables.Business.AmountFormat));
            this.lblItemTotal.Text = string.Format("Total: {0}", totalLineItemAmount.ToString(SettingVariables.Business.AmountFormat));
            this.lblTotalCharges.Text = string.Format("Chrg(1): {0}, Chrg(2): {1}", chargePerQtyTotal.ToString(SettingVariables.Business.AmountFormat), fixChargeTotal.ToString(SettingVariables.Business.AmountFormat));

            // For non-GST businesses or interstate sales, a single tax figure is shown, with IGST
            // on expenses. Otherwise the line tax plus round-off is split evenly. For example, 180
            // plus 0.20 gives CGST and SGST of 90.10 each, plus their expense taxes.
            this.lblTaxTotal.Text = SettingVariables.Business.BusinessTaxType != BusinessTaxTypeEnum.GSTTax || IsInterstateSales ? string.Format("Tax : {0}", (lineItemTaxTotal + expensesIGSTTotal + taxRoudOff).ToString(SettingVariables.Business.AmountFormat)) : string.Format("CGST: {0}  SGST: {1}", (((lineItemTaxTotal + taxRoudOff) / 2) + expensesCGSTTotal).ToString(SettingVariables.Business.AmountFormat), (((lineItemTaxTotal + taxRoudOff) / 2) + expensesSGSTTotal).ToString(SettingVariables.Business.AmountFormat));
            this.lblTax2AndCessTotal.Text = string.Format("Tax2: {0}, Cess: {1}", lineItemTax2Total.ToString(SettingVariables.Business.AmountFormat), lineItemTaxCessTotal.ToString(SettingVariables.Business.AmountFormat));
            this.lblItemTotalDiscount.Text = string.Format("Discount : {0}", lineItemDiscountTotal.ToString(SettingVariables.Business.AmountFormat));
            this.lblTotalQty.Text = string.Format("Total Qty: {0}", totalQty.ToString("0.00"));
            this.lblItemTotalExcise.Text = string.Format("Excise : {0}", exciseTotal.ToString(SettingVariables.Business.AmountFormat));
            this.lblItemCessTotal.Text = string.Format("Excise Cess : {0} , {1}", exciseCess1Total.ToString(SettingVariables.Business.AmountFormat), exciseCess2Total.ToString(SettingVariables.Business.AmountFormat));

            // Auto round-off sets the round-off to the gap to the nearest whole amount. For
            // example, a bill of 1234.56 gives 0.44, and 1234.40 gives -0.40. Math.Round on a
            // decimal rounds midpoints to even, so 1234.50 goes to 1234.
            if (SettingVariables.Sales.AutoRoundOff)
            {
                decimal billAmount = totalLineItemAmount + totalExpense - txtSalesDiscount.TextBoxDecimal;
                decimal rounOffBillAmount = Math.Round(billAmount, 0);

                txtSalesRoundOff.TextBoxDecimal = Math.Round((rounOffBillAmount - billAmount), 3);
            }

            // The round-off box is added whether it was filled automatically above or entered by
            // hand.
            salesNetTotal = totalLineItemAmount + totalExpense - txtSalesDiscount.TextBoxDecimal + txtSalesRoundOff.TextBoxDecimal;
            this.lblSalesNetAmount.Text = string.Format("Bill Amount : {0}", salesNetTotal.ToString(SettingVariables.Business.AmountFormat));

            this.lblItemCount.Text = string.Format("Count: {0}", itemCount);
            lineItemTotal = totalLineItemAmount;

            // The tender balance is refreshed only in POS mode with the POS panel visible, a
            // positive tender, and payments covering the bill. Otherwise the label keeps its
            // previous text.
            if (SettingVariables.Business.IsPOS && salesPOSControl != null && salesPOSControl.Visible && tenderAmount > 0 && salesPOSControl.POSTotalPaid() >= salesNetTotal)
            {
                this.lblBalanceOfTender.Text = "Balance: " + (tenderAmount - salesNetTotal).ToString(SettingVariables.Business.AmountFormat);
                this.lblBalanceOfTender.Visible = tenderAmount > 0;
            }

            // The e-way bill label turns dark red while the feature is on, the bill exceeds the
            // limit, and no e-way bill details are set.
            if (SettingVariables.Business.BusinessTax.EnableEWayBill && salesNetTotal > SettingVariables.Business.BusinessTax.EWayBillLimit && ewaybillDetailEntity == null)
                this.lblEWaybillDetail.ForeColor = Color.DarkRed;
            else
                this.lblEWaybillDetail.ForeColor = Color.Black;
        }
        #endregion
    }
}
