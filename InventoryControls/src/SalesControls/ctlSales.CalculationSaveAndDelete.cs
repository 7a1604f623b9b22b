/*
 * Resets the sales entry form, works out each line's charged amount and the bill totals, and saves
 * or deletes the sales voucher through SalesOperationsBAL. Editing a row goes through
 * CalculateItemAmount. It writes the row's amount cell, keeps the discount and tax amounts as
 * strings in cell Tags and stores the excise figures in the row's AdditionalInfo, then calls
 * CalculateSalesNetAmount. That method re-sums every live row into shared fields such as
 * lineItemTotal, lineItemTaxTotal, exciseTotal and salesNetTotal. Save passes those fields on
 * without recomputing them, so they must be current when it runs, and Delete clears the form only
 * after a successful delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using InventoryControls.BatchInfo;
using RenneLia.Common;
using RenneLia.Common.DeleteOperations;
using RenneLia.Common.Settings;
using RenneLia.CustomControls;
using RenneLia.EventArguments;
using RenneLia.CommonUserControls;
using RenneLia.BusinessLayer;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.CommonEntities;
using RenneLia.Vouchers.InventoryEntities;

namespace InventoryControls.SalesControls
{

    public partial class ctlSales : InventoryControlBase
    {
        /// <summary>
        /// Puts the form back into new-voucher state: drops the loaded id, clears the per-voucher
        /// entities, inputs, labels and running totals, empties and rebinds the grid, and finally
        /// hands over to the base class.
        /// </summary>
        public override void ClearInput()
        {
            // With Id null, the next Save passes Guid.Empty as the voucher id and Delete does
            // nothing.
            Id = null;

            lblBalance.Visible = false;

            HideMessage();
            lstOldBatchId.Clear();

            if (listviewDoctorName != null)
            {
                listviewDoctorName.Visible = false;
            }

            CreateBALObjectInstances();

            if (salesProductHistoryControl != null)
            {
                salesProductHistoryControl.HideMe();
            }
            // Save reads ExciseAccountId and the two cess account ids from
            // selectedVoucherTypeEntity, so a voucher type has to be chosen again before the next
            // save.
            selectedVoucherTypeEntity = null;
            salesOtherDetailEntity = null;
            salesAccountAddressEntity = null;
            buyerDiscountEntity = null;
            txtVoucherType.Enabled = true;
            oldAccountId = Guid.Empty;
            oldProductName = string.Empty;

            txtDoctorName.Text = string.Empty;

            // The invoice date defaults to today, in the business date format so the date box can
            // read it back.
            txtInvoiceDate.Text = DateTime.Now.ToString(SettingVariables.Business.DateFormat);
            txtInvoiceNumber.Text = string.Empty;

            //Customer/Retailer/Agent
            txtBuyer.Text = string.Empty;
            txtBuyer.SelectedId = null;

            txtNarration.Text = string.Empty;
            txtSalesDiscount.Text = string.Empty;
            txtSalesRoundOff.Text = string.Empty;           

            // These are only the empty-state captions; CalculateSalesNetAmount replaces them with
            // its own formats once a row is calculated.
            lblItemTotal.Text = "Total: 0.00";
            lblSalesNetAmount.Text = "Bill Total: 0.00";
            lblItemCount.Text = "Item Count: 0";
            lblItemTotalTax.Text = "Tax Total : 0.00";
            lblItemTotalDiscount.Text = "Discount Total: 0.00";
            lblItemTotalExcise.Text = string.Empty;
            lblItemCessTotal.Text = string.Empty;
            lblTotalQty.Text = string.Empty;
            // Zeroed so a cleared form does not reuse the previous voucher's figures;
            // CalculateSalesNetAmount rebuilds them from the grid.
            lineItemDiscountTotal = 0;
            lineItemTaxTotal = 0;
            totalLineItemAmount = 0;
            basicTotal = 0;
            exciseTotal = 0;
            exciseCess1Total = 0;
            exciseCess2Total = 0;

            lblOverDueAmount.Visible = false;
            expencesEntryControl.ClearAll();
            // Rows are removed before the grid is rebound, so the new voucher starts from the
            // bound layout only.
            this.grid.ClearRows();
            this.BindGrid(true);
            txtInvoiceDate.SetFocus();
            // Runs after all local state is reset, so any base-class handling sees an empty form.
            base.ClearInput();
        }

        /// <summary>
        /// Fills the invoice number with the string GetMaxVoucherNumber returns for the current
        /// voucher type, using a BAL built from the global user, business and year ids.
        /// </summary>
        private void SetBillNumber()
        {
            long billNumber;
            string result = new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetMaxVoucherNumber((short)this.SelectedVoucherTypeEnum, out billNumber);
            txtInvoiceNumber.Text = result;
        }      

        /// <summary>
        /// Rebuilds the product pick-list columns from scratch; the ProductId column has width 0,
        /// so the id travels with each item as a sub-item without being shown.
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
        /// Works out one row's charged amount in a fixed order: net quantity after deal and scheme
        /// free goods, times rate, three compounding discounts, excise and cess, both taxes, then
        /// scheme money discounts. It writes the result to the amount cell and the parts to Tags
        /// and AdditionalInfo, then refreshes the bill totals.
        /// </summary>
        private void CalculateItemAmount(int rowId)
        {
            decimal quantity = ((ctlGistTextBox) this.grid.Rows[rowId].Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
            if (SettingVariables.Product.IsDealAllowed)
            {
                ctlGistTextBox dealObject = (ctlGistTextBox) this.grid.Rows[rowId].Cells[DealGridColumn].CellObject;

                if (!string.IsNullOrEmpty(dealObject.Text) && dealObject.DealPart1 != 0 && dealObject.DealPart2 != 0)
                {
                    // A deal of P1+P2 removes quantity*P2/(P1+P2) from the charged quantity.
                    // Example: quantity 12 with a 10+2 deal charges 12 - 12/12*2 = 10. Both parts
                    // must be non-zero, which also keeps the divisor away from zero.
                    decimal dealQuantity = quantity / (dealObject.DealPart1 + dealObject.DealPart2) * dealObject.DealPart2;
                    quantity = quantity - dealQuantity;
                }
            }
            // Fetched up front but used only when schemes are enabled in the business settings.
            var schemeAdditionalInfo = GetSchemeAdditionalInfo(rowId);
            if (SettingVariables.Business.EnableScheme)
            {
                if (schemeAdditionalInfo != null)
                {
                    // Same free-goods formula as the deal, applied after it. Buy 5 get 1 on
                    // quantity 6 gives 6/6*1 = 1 free, so 5 are charged. Both values must be
                    // positive, which also keeps the divisor from being zero.
                    if (schemeAdditionalInfo.BuyXXQuantity1 > 0 && schemeAdditionalInfo.GetXQuantity1 > 0)
                    {
                        decimal dealQuantity = quantity / (schemeAdditionalInfo.BuyXXQuantity1 + schemeAdditionalInfo.GetXQuantity1) * schemeAdditionalInfo.GetXQuantity1;
                        quantity = quantity - dealQuantity;
                    }
                }
            }

            decimal discount2Percentage = 0;
            decimal discount3Percentage = 0;
            decimal discountAmount = 0;
            decimal discount2Amount = 0;
            decimal discount3Amount = 0;
            decimal rate = 0;
            decimal amount = 0;
            decimal taxAmount = 0;
            decimal tax2Amount = 0;
            decimal excisePercentage = 0;
            decimal exciseCess1Percentage = 0;
            decimal exciseCess2Percentage = 0;
            decimal exciseAmount = 0;
            decimal exciseCessAmount1 = 0;
            decimal exciseCessAmount2 = 0;
            BatchInfo.SelectedBatchAddionalInfo rowAdditionalInfo = null;
            // The first discount comes from the grid column and counts only while that column is
            // shown; discounts 2 and 3 and the excise rates come from the row's AdditionalInfo.
            decimal discountPercentage = SettingVariables.Sales.ShowDiscountColumn ? ((ctlGistTextBox)this.grid.Rows[rowId].Cells[DiscountGridColumn].CellObject).TextBoxDecimal : 0;

            if (this.grid.Rows[rowId].AdditionalInfo != null)
            {
                rowAdditionalInfo = (BatchInfo.SelectedBatchAddionalInfo) this.grid.Rows[rowId].AdditionalInfo;

                if (rowAdditionalInfo != null)
                {
                    discount2Percentage = rowAdditionalInfo.Discount2 != null ? rowAdditionalInfo.Discount2.Value : 0;
                    discount3Percentage = rowAdditionalInfo.Discount3 != null ? rowAdditionalInfo.Discount3.Value : 0;
                    excisePercentage = rowAdditionalInfo.ExcisePer != null ? rowAdditionalInfo.ExcisePer.Value : 0;
                    exciseCess1Percentage = rowAdditionalInfo.ExciseCess1Per != null ? rowAdditionalInfo.ExciseCess1Per.Value : 0;
                    exciseCess2Percentage = rowAdditionalInfo.ExciseCess2Per != null ? rowAdditionalInfo.ExciseCess2Per.Value : 0;
                }
            }

            decimal taxPercentage = SettingVariables.Sales.ShowTaxColumn ? ((ctlGistTextBox)this.grid.Rows[rowId].Cells[TaxGridColumn].CellObject).TextBoxDecimal : 0;
            decimal tax2Percentage = SettingVariables.Sales.ShowTax2Column ? ((ctlGistTextBox)grid.Rows[rowId].Cells[Tax2GridColumn].CellObject).TextBoxDecimal : 0;
            rate = ((ctlGistTextBox) this.grid.Rows[rowId].Cells[SalesRateGridColumn].CellObject).TextBoxDecimal;
            amount = quantity * rate;

            // Discounts compound, so each percentage applies to what the previous one left.
            // Example: 10 × 100 = 1000, 10% leaves 900, and a 5% discount2 takes 45 to leave 855.
            discountAmount = (amount * discountPercentage) / 100;
            amount = amount - discountAmount;

            discount2Amount = (amount * discount2Percentage) / 100;
            amount = amount - discount2Amount;

            discount3Amount = (amount * discount3Percentage) / 100;
            amount = amount - discount3Amount;

            // Excise is charged on the discounted amount, cess1 on the excise and cess2 on cess1.
            // With 855, 10% excise, 2% cess1 and 1% cess2 that gives 85.5, 1.71 and 0.0171, for
            // 942.2271.
            exciseAmount = (amount * excisePercentage) / 100;
            exciseCessAmount1 = (exciseAmount * exciseCess1Percentage) / 100;
            exciseCessAmount2 = (exciseCessAmount1 * exciseCess2Percentage) / 100;

            amount += exciseAmount + exciseCessAmount1 + exciseCessAmount2;

            // Both tax rates use the same post-excise base and are then added, so tax2 is not
            // charged on tax. Example: 5% and 3% on 1000 give 50 and 30, for 1080.
            taxAmount = (amount * taxPercentage) / 100;
            tax2Amount = (amount * tax2Percentage) / 100;
            amount += taxAmount;
            amount += tax2Amount;

            //apply scheme
            if (SettingVariables.Business.EnableScheme)
            {
                if (schemeAdditionalInfo != null)
                {
                    // Once the amount reaches OnAmount, the percentage comes off first and then
                    // the flat amount: 1000 with 10% and 20 becomes 900 and then 880. These scheme
                    // cuts are not added to discountAmount, so the discount Tag leaves them out.
                    if (amount >= schemeAdditionalInfo.OnAmount)
                    {
                        amount = amount - ((amount * schemeAdditionalInfo.FlatDiscountPercentage) / 100);
                        amount = amount - schemeAdditionalInfo.FlatDiscountAmount;
                    }
                    // The check uses the quantity already reduced by deal and free goods, and it
                    // is strict, so a quantity equal to BuyXXQuantity2 gets no extra discount.
                    if (quantity > schemeAdditionalInfo.BuyXXQuantity2)
                    {
                        if (schemeAdditionalInfo.GetXDiscount > 0)
                        {
                            amount = amount - ((amount * schemeAdditionalInfo.GetXDiscount) / 100);
                        }
                    }
                }
            }
            //end apply scheme

            if (rowAdditionalInfo != null)
            {
                // Written back so CalculateSalesNetAmount can total excise and cess from
                // AdditionalInfo instead of recomputing them.
                rowAdditionalInfo.Discount2Amount = discount2Amount;
                rowAdditionalInfo.Discount3Amount = discount3Amount;
                rowAdditionalInfo.ExciseAmount = exciseAmount;
                rowAdditionalInfo.ExciseCess1Amount = exciseCessAmount1;
                rowAdditionalInfo.ExciseCess1Per = exciseCess1Percentage;

                rowAdditionalInfo.ExciseCess2Amount = exciseCessAmount2;

                rowAdditionalInfo.ExciseCess2Per = exciseCess2Percentage;
                rowAdditionalInfo.ExcisePer = excisePercentage;

                this.grid.Rows[rowId].AdditionalInfo = rowAdditionalInfo;
            }

            ((ctlGistTextBox) this.grid.Rows[rowId].Cells[AmountGridColumn].CellObject).Text = amount.ToString(SettingVariables.Business.AmountFormat);
            // Discount and tax amounts are kept in the cell Tags as formatted strings, and
            // CalculateSalesNetAmount parses them back. Only shown columns get a Tag, matching the
            // columns the totals read.
            if (SettingVariables.Sales.ShowDiscountColumn)
            {
                ((ctlGistTextBox) this.grid.Rows[rowId].Cells[DiscountGridColumn].CellObject).Tag = discountAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            if (SettingVariables.Sales.ShowTaxColumn)
            {
                ((ctlGistTextBox) this.grid.Rows[rowId].Cells[TaxGridColumn].CellObject).Tag = taxAmount.ToString(SettingVariables.Business.AmountFormat);
            }
            if (SettingVariables.Sales.ShowTax2Column)
            {
                ((ctlGistTextBox) this.grid.Rows[rowId].Cells[Tax2GridColumn].CellObject).Tag = tax2Amount.ToString(SettingVariables.Business.AmountFormat);
            }

            // Each row edit re-totals the whole bill, so the shared totals stay in step with the
            // grid.
            this.CalculateSalesNetAmount();
        }

        /// <summary>
        /// Re-sums every row that is not deleted and has a product selected into the shared totals
        /// and footer labels, adds expenses, and derives salesNetTotal, which Save sends on
        /// unchanged.
        /// </summary>
        private void CalculateSalesNetAmount()
        {
            int count = 0;

            basicTotal = 0;
            decimal sumAmount = 0;
            totalLineItemAmount = 0;
            lineItemDiscountTotal = 0;
            lineItemTaxTotal = 0;
            lineItemTax2Total = 0;
            decimal totalQuantity = 0;
            decimal taxTotal = 0;
            decimal cess1Total = 0;
            decimal cess2Total = 0;
            decimal quantity = 0;
            decimal rate = 0;
            decimal discount = 0;
            foreach (var row in this.grid.Rows)
            {
                // Deleted rows and blank rows without a product are left out of every total and of
                // the item count.
                if (!row.IsDeleted && ((ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject).SelectedId != null)
                {

                    count++;
                    // Sums the amount cell's text, so totals are built from values already rounded
                    // to AmountFormat.
                    totalLineItemAmount += ((ctlGistTextBox)row.Cells[AmountGridColumn].CellObject).TextBoxDecimal;
                    if (SettingVariables.Sales.ShowDiscountColumn && ((ctlGistTextBox)row.Cells[DiscountGridColumn].CellObject).Tag != null)
                    {
                        lineItemDiscountTotal += Convert.ToDecimal(Convert.ToString(((ctlGistTextBox)row.Cells[DiscountGridColumn].CellObject).Tag));
                    }
                    if (SettingVariables.Sales.ShowTaxColumn && ((ctlGistTextBox)row.Cells[TaxGridColumn].CellObject).Tag != null)
                    {
                        lineItemTaxTotal += Convert.ToDecimal(Convert.ToString(((ctlGistTextBox)row.Cells[TaxGridColumn].CellObject).Tag));
                    }

                    if (SettingVariables.Sales.ShowTax2Column && ((ctlGistTextBox)row.Cells[Tax2GridColumn].CellObject).Tag != null)
                    {
                        lineItemTax2Total += Convert.ToDecimal(Convert.ToString(((ctlGistTextBox)row.Cells[Tax2GridColumn].CellObject).Tag));
                    }

                    if (row.AdditionalInfo != null)
                    {
                        BatchInfo.SelectedBatchAddionalInfo rowAdditionalInfo = row.AdditionalInfo as BatchInfo.SelectedBatchAddionalInfo;
                        if (rowAdditionalInfo != null)
                        {
                            // Despite its name, taxTotal collects excise only; row taxes come from
                            // the Tags above.
                            taxTotal += rowAdditionalInfo.ExciseAmount != null ? rowAdditionalInfo.ExciseAmount.Value : 0;
                            cess1Total += rowAdditionalInfo.ExciseCess1Amount != null ? rowAdditionalInfo.ExciseCess1Amount.Value : 0;
                            cess2Total += rowAdditionalInfo.ExciseCess2Amount != null ? rowAdditionalInfo.ExciseCess2Amount.Value : 0;
                        }
                    }

                    // Total quantity is the entered quantity, before any deal or scheme free goods
                    // are taken off.
                    totalQuantity += ((ctlGistTextBox)row.Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
                    quantity = ((ctlGistTextBox)row.Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
                    rate = ((ctlGistTextBox)row.Cells[SalesRateGridColumn].CellObject).TextBoxDecimal;
                    discount = SettingVariables.Sales.ShowDiscountColumn ? ((ctlGistTextBox)row.Cells[DiscountGridColumn].CellObject).TextBoxDecimal : 0;
                    // basicTotal is the gross quantity × rate, ignoring discounts, deals and
                    // taxes.
                    sumAmount = quantity * rate;
                    basicTotal += sumAmount;
                }
            }
            decimal expenceTotal = 0;
            var expencesEntryControlEntityList = this.Expences;
            if (expencesEntryControlEntityList != null && expencesEntryControlEntityList.Count > 0)
            {
                expenceTotal = expencesEntryControlEntityList.Sum(s => s.Amount);
            }

            // Copied into fields because Save sends these excise and cess totals with the voucher.
            exciseTotal = taxTotal;
            exciseCess1Total = cess1Total;
            exciseCess2Total = cess2Total;

            lblItemTotal.Text = string.Format("Total: {0}", totalLineItemAmount.ToString(SettingVariables.Business.AmountFormat));
            lblItemTotalTax.Text = string.Format("Tax : {0}", (lineItemTaxTotal + lineItemTax2Total).ToString(SettingVariables.Business.AmountFormat));
            lblItemTotalDiscount.Text = string.Format("Discount : {0}", lineItemDiscountTotal.ToString(SettingVariables.Business.AmountFormat));
            lblTotalQty.Text = string.Format("Total Qty: {0}", totalQuantity.ToString("0.00"));

            lblItemTotalExcise.Text = string.Format("Excise : {0}", exciseTotal.ToString(SettingVariables.Business.AmountFormat));
            lblItemCessTotal.Text = string.Format("Cess : {0} , {1}", exciseCess1Total.ToString(SettingVariables.Business.AmountFormat), exciseCess2Total.ToString(SettingVariables.Business.AmountFormat));
            // Net = line amounts + expenses − bill discount + round-off. Example: 1080 + 50 − 30 +
            // 0.4 = 1100.4.
            salesNetTotal = totalLineItemAmount + expenceTotal - txtSalesDiscount.TextBoxDecimal + txtSalesRoundOff.TextBoxDecimal;
            lblSalesNetAmount.Text = salesNetTotal.ToString(SettingVariables.Business.AmountFormat);
            // Shows the counted rows.
            lblItemCount.Text = string.Format("Item Count: {0}", count);
            // Save derives upperDiscount from this copy.
            lineItemTotal = totalLineItemAmount;
        }

        /// <summary>
        /// Validates the control, then the header and footer panels, stopping at the first failure.
        /// It then sends the voucher, its line items and its totals to AddUpdateSales and keeps the
        /// returned id, so a later save of the same form updates that voucher.
        /// </summary>
        public override void Save()
        {
            RenneLia.BaseWindow parentWindow = (RenneLia.BaseWindow)ParentForm;
            if (!parentWindow.ValidateInput(this, false)) return;
            if (!parentWindow.ValidateInput(this.pnlHeader, false)) return;
            if (!parentWindow.ValidateInput(this.pnlFooter, false)) return;
            Guid voucherId = Guid.Empty;
            // A loaded voucher keeps its id; otherwise Guid.Empty goes to AddUpdateSales.
            if (this.Id != null)
            {
                voucherId = Guid.Parse(this.Id.ToString());
            }

            Guid buyerAccountId = Guid.Empty;
            // The sales account falls back to the configured default when none is picked; the
            // buyer stays Guid.Empty if none is picked.
            Guid salesAccountId = SettingVariables.Sales.DefaultSalesAccountId;
            short? estimateType = null;
            if (this.txtBuyer.SelectedId != null)
            {
                buyerAccountId = Guid.Parse(this.txtBuyer.SelectedId.ToString());
            }

            if (this.txtSalesAccount.SelectedId != null)
            {
                salesAccountId = Guid.Parse(this.txtSalesAccount.SelectedId.ToString());
            }

            // Takes the taxes, excise and cess back out of the line total and adds the line
            // discounts back. Example: gross 1000, 10% discount gives 900, 5% tax adds 45, so the
            // total is 945, and 945 − 45 + 100 = 1000.
            decimal upperDiscount = lineItemTotal - (lineItemTaxTotal + lineItemTax2Total) - exciseTotal - exciseCess1Total - exciseCess2Total + lineItemDiscountTotal;
            List<SalesLineItemEntity> salesLineItemEntityList = this.GetGridLineItems();
            SalesOperationsBAL salesOperationsBal = new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
            // The alert argument is true only when email or WhatsApp is configured and
            // sales-invoice delivery is switched on.
            this.Id = salesOperationsBal.AddUpdateSales(voucherId, (short)this.SelectedVoucherTypeEnum, estimateType, txtInvoiceDate.TextBoxDate.Value,
                 txtInvoiceNumber.Text, buyerAccountId, string.Empty, salesAccountId,
                 upperDiscount, txtSalesDiscount.TextBoxDecimal, txtSalesRoundOff.TextBoxDecimal, salesNetTotal, lineItemDiscountTotal, exciseTotal, exciseCess1Total, exciseCess2Total,
                 selectedVoucherTypeEntity.ExciseAccountId, selectedVoucherTypeEntity.ExciseCess1AccountId, selectedVoucherTypeEntity.ExciseCess2AccountId,
                 txtNarration.Text, string.Empty, 0, 0, Enums.EstimateTypeEnum.None, null,
                 SettingVariables.Sales.DefaultDiscountAccountId, SettingVariables.Sales.DefaultRoundOffAccountId, this.txtDoctorName.Text,
                 (SettingVariables.AlertSetting.EmailConfigured || SettingVariables.AlertSetting.WhatsAppConfigured) && (SettingVariables.AlertSetting.DeliveryOptions.SalesInvoice),this.Expences,
                 salesLineItemEntityList, taxBreakup, tax2Breakup, salesAccountAddressEntity,salesOtherDetailEntity);
            // Gives the hosting window the saved id and invoice number.
            parentWindow.Id = new RenneLia.IdValue() { Id = this.Id, Text = this.txtInvoiceNumber.Text };
            // Raised only when a handler is attached, with the new id and an OK answer.
            if (SaveAccountEvent != null)
            {
                this.SaveAccountEvent(this, new SaveEventArgs() { Id = Guid.Parse(this.Id.ToString()), Form = parentWindow, DialogAnswer = DialogResult.OK });
            }

            base.Save();
        }

        /// <summary>
        /// Does nothing unless a voucher is loaded. The form is cleared only on DeleteSuccess;
        /// otherwise the returned message is shown. The base class gets the result either way.
        /// </summary>
        public override void Delete()
        {
            if (this.Id != null)
            {
                Guid voucherId = Guid.Parse(Convert.ToString(this.Id));

                SalesOperationsBAL salesOperationsBal = new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                DeleteResult deleteResult = salesOperationsBal.DeleteSales(voucherId);
                if (deleteResult.Status == DeleteResult.DeleteState.DeleteSuccess)
                {
                    ClearInput();
                }
                else
                {
                    ShowMessage(deleteResult.Message);
                }

                base.Delete(deleteResult);
            }
        }

        /// <summary>
        /// The button runs the same Save path, validation included.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }
    }
}
