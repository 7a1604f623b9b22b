/*
 * Computes the totals of a purchase voucher from its item grid, and loads a saved purchase back
 * into the control. CalculatePurchaseNetAmount walks the grid rows and stores its sums in class
 * fields such as purchaseLineItemTotal and the tax, discount and charge totals. It adds the
 * expense totals and bill-level amounts, then writes every summary label. LoadPurchase fills the
 * header controls and those same shared fields from the stored entity, then loads line items and
 * expenses, and only then calls CalculatePurchaseNetAmount, because the calculation reads the grid
 * and the expense fields. The close button only raises ControlCloseEvent with a Cancel result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RenneLia.BusinessEntities;
using RenneLia.Common.DeleteOperations;
using RenneLia.CommonEntities;
using RenneLia.CommonUserControls;
using RenneLia.Core.CustomControls;
using RenneLia.CustomControls;
using RenneLia.Enums;
using RenneLia.EventArguments;
using RenneLia.BAL.Master.InventoryMastersBAL;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Common.Settings;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.BusinessConfigBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Master.Account.Entities;
using RenneLia;

namespace InventoryControls.Purchase
{    
    public partial class ctlPurchase : InventoryControlBase
    {
        #region Event Methods

        /// <summary>
        /// Recomputes all purchase totals from scratch on each call and pushes them into the
        /// summary labels. Only live rows that have a chosen product count. The grid Amount cell
        /// feeds the item total and net amount, while a separately rebuilt line amount feeds
        /// basicTotal. When AutoRoundOff is on, it can also overwrite the round-off box.
        /// </summary>
        private void CalculatePurchaseNetAmount()
        {
            //Find the totals for all the fields in the grid
            int itemCount = 0;
            // These are class fields kept between calls, so they are zeroed here; without this
            // each recalculation would add onto the previous sums.
            purchaseLineItemTotal = 0;
            lineItemDiscountTotal = 0;
            lineItemTaxTotal = 0;
            lineItemTax2Total = 0;
            lineItemTax3Total = 0;
            chargePerQtyTotal = 0;
            fixChargeTotal=0;
            basicTotal=0;
            decimal basicAssessValueTotal = 0;
            decimal discount = 0;
            decimal quantity = 0;
            decimal rate = 0;
            decimal bulkRate = 0;
            decimal lineItemTotal = 0;
            decimal exciseAmount = 0;
            decimal exciseCess1Amount = 0;
            decimal exciseCess2Amount = 0;
            decimal taxPercent;
            decimal expensesGrandTotal ;
            decimal taxRoundOff;
            
            // Runs before the expense fields are read near the end of this method, so those fields
            // are current by the time they are added in.
            ReCalculateExpenses();

            foreach (GridRow row in this.grid.Rows)
            {
                // Rows marked deleted stay in the collection but are left out of every total.
                if (!row.IsDeleted)
                {

                    PurchaseGridAdditionalInfo additionalInfo = (PurchaseGridAdditionalInfo)row.AdditionalInfo;
                    ctlGistTextBox txtLineItemProduct = (ctlGistTextBox)row.Cells[ProductNameGridColumn].CellObject;

                    // A row counts only when its product cell has a non-empty SelectedId and
                    // non-empty text; blank or half-typed rows add nothing, not even to the item
                    // count.
                    if ((txtLineItemProduct.SelectedId != null) && (!string.IsNullOrEmpty(txtLineItemProduct.SelectedId.ToString())) && !string.IsNullOrEmpty(txtLineItemProduct.Text))
                    {
                        itemCount++;
                        ctlGistTextBox txtLineItemAmount = (ctlGistTextBox)row.Cells[AmountGridColumn].CellObject;

                        // The item total and net amount use the Amount cell as shown in the grid,
                        // not the quantity times rate figure rebuilt below.
                        purchaseLineItemTotal += txtLineItemAmount.TextBoxDecimal;

                        //Added for Assess Value
                        if (txtLineItemAmount.Tag != null && !string.IsNullOrEmpty(txtLineItemAmount.Tag.ToString()))
                            basicAssessValueTotal += decimal.Parse(txtLineItemAmount.Tag.ToString());


                        taxPercent = ((ctlGistTextBox)row.Cells[TaxGridColumn].CellObject).TextBoxDecimal;
                        discount = ((ctlGistTextBox)row.Cells[DiscountGridColumn].CellObject).TextBoxDecimal;
                        quantity = ((ctlGistTextBox)row.Cells[QuantityGridColumn].CellObject).TextBoxDecimal;
                        rate = ((ctlGistTextBox)row.Cells[PurRateGridColumn].CellObject).TextBoxDecimal;
                        // The rate stays as entered when the row has additional info and its tax
                        // type is not IncludeDisc. If the tax type is IncludeDisc, or the row has
                        // no additional info, and tax is above zero, the tax is taken out by
                        // dividing by a factor built as text. Example: tax 18 gives 0.18, "0." is
                        // stripped to "18", "1.18" is parsed, and a rate of 118 becomes 100.
                        rate = additionalInfo != null && additionalInfo.SelectedTaxTypeId != Enums.ProductTaxTypeEnum.IncludeDisc ? rate : taxPercent > 0 ? rate / decimal.Parse(string.Format("1.{0}", (taxPercent / 100).ToString().Replace("0.", string.Empty))) : rate;

                        // With additional info the tax, discount and excise amounts come
                        // precomputed from the row; without it only a percentage discount is
                        // applied below.
                        if (additionalInfo != null)
                        {
                            lineItemTaxTotal += additionalInfo.TaxAmount;
                            lineItemTax2Total += additionalInfo.Tax2Amount.HasValue ? additionalInfo.Tax2Amount.Value : 0;
                            lineItemTax3Total += additionalInfo.Tax3Amount.HasValue ? additionalInfo.Tax3Amount.Value : 0;
                            lineItemDiscountTotal += additionalInfo.Discount1Amount + additionalInfo.Discount2Amount + additionalInfo.Discount3Amount;

                            exciseCess1Amount += additionalInfo.ExciseCess1Amount;
                            exciseCess2Amount += additionalInfo.ExciseCess2Amount;
                            exciseAmount += additionalInfo.ExciseAmount;

                            // The three precomputed discount amounts are subtracted from quantity
                            // times the net rate.
                            lineItemTotal = quantity * rate - (additionalInfo.Discount1Amount + additionalInfo.Discount2Amount + additionalInfo.Discount3Amount);
                        }
                        else
                        {
                            // Percentage discount. Example: quantity 10, rate 50 and discount 10
                            // give 500 - 50 = 450.
                            lineItemTotal = quantity * rate - (((quantity * rate) * discount) / 100);
                        }

                        // With unit conversion on, the bulk quantity at its own rate is added to
                        // the same line amount, and the bulk rate has the same tax stripped off as
                        // the main rate.
                        if (SettingVariables.Product.ShowUnitConversation)
                        {

                            decimal bulkQty = ((ctlGistTextBox)row.Cells[BulkQuantityGridColumn].CellObject).TextBoxDecimal;
                            bulkRate = ((ctlGistTextBox)row.Cells[BulkPurRateGridColumn].CellObject).TextBoxDecimal;
                            bulkRate = additionalInfo != null && additionalInfo.SelectedTaxTypeId != Enums.ProductTaxTypeEnum.IncludeDisc ? bulkRate : taxPercent > 0 ? bulkRate / decimal.Parse(string.Format("1.{0}", (taxPercent / 100).ToString().Replace("0.", string.Empty))) : bulkRate;
                            lineItemTotal += bulkQty * bulkRate;
                        }
                        // The per-quantity charge is read from the cell's Tag, not its text, and
                        // only when the Tag is set.
                        if (SettingVariables.Purchase.EnableItemChargePerQty && ((ctlGistTextBox)row.Cells[ChargePerQtyGridColumn].CellObject).Tag != null)
                        {
                            chargePerQtyTotal += Convert.ToDecimal(Convert.ToString(((ctlGistTextBox)row.Cells[ChargePerQtyGridColumn].CellObject).Tag));
                        }
                        if (SettingVariables.Purchase.EnableItemChargeFixAmount)
                        {
                            fixChargeTotal += Convert.ToDecimal(Convert.ToString(((ctlGistTextBox)row.Cells[FixChargeGridColumn].CellObject).TextBoxDecimal));
                        }
                        // basicTotal collects the rebuilt line amounts, which exclude tax and
                        // excise. It is kept apart from purchaseLineItemTotal.
                        basicTotal += lineItemTotal;
                    }
                }
            }

            #region Expense

            taxRoundOff = txtTaxRoundOff.TextBoxDecimal;
            // The expense total combines the expense amount, its CGST, SGST and IGST, and the tax
            // round-off typed by the user.
            expensesGrandTotal = this.expensesTotal + this.expensesCGSTTotal + this.expensesSGSTTotal + this.expensesIGSTTotal + taxRoundOff;

            #endregion

            this.exciseTotal = exciseAmount;
            this.exciseCess1Total = exciseCess1Amount;
            this.exciseCess2Total = exciseCess2Amount;

            #region Auto RoundOFF

            if(SettingVariables.Purchase.AutoRoundOff)
            {
                // The bill total leaves out the current round-off, so repeated calls give the same
                // result rather than building on the old round-off.
                decimal billTotal=this.purchaseLineItemTotal + expensesGrandTotal - this.txtPurchaseDiscount.TextBoxDecimal;
                // Example: a bill total of 1234.56 rounds to 1235, so the round-off box gets 0.44.
                // Math.Round on a decimal sends exact halves to the even whole number, so 1234.50
                // gives -0.50.
                decimal roundOffLogic = Math.Round(billTotal, 0);
                this.txtPurchaseRoundOff.TextBoxDecimal=Math.Round(roundOffLogic - billTotal,3);
            }
            #endregion
            lblBasicAmount.Text = string.Format(" Assess Value: {0}", basicAssessValueTotal.ToString(SettingVariables.Business.AmountFormat));
            lblItemTotal.Text = string.Format(" Total: {0}", purchaseLineItemTotal.ToString(SettingVariables.Business.AmountFormat));
            
            // Net amount = item total - bill discount + round-off + expense total, which includes
            // the tax round-off.
            purchaseNetTotal = this.purchaseLineItemTotal - this.txtPurchaseDiscount.TextBoxDecimal + this.txtPurchaseRoundOff.TextBoxDecimal + expensesGrandTotal;
            lblPurchaseNetAmount.Text = string.Format("Net Amount: {0}", purchaseNetTotal.ToString(SettingVariables.Business.AmountFormat));
            lblItemTotalExcise.Text = string.Format("Excise : {0}", exciseTotal.ToString(SettingVariables.Business.AmountFormat));
            lblItemCessTotal.Text = string.Format("Cess : {0} , {1}", exciseCess1Total.ToString(SettingVariables.Business.AmountFormat), exciseCess2Total.ToString(SettingVariables.Business.AmountFormat));
            lblTotalCharges.Text = string.Format("Chrg(1): {0}, Chrg(2): {1}", chargePerQtyTotal.ToString(SettingVariables.Business.AmountFormat), fixChargeTotal.ToString(SettingVariables.Business.AmountFormat));
            lblItemCount.Text = string.Format("Item Count: {0}", itemCount);
			// Outside GST, or for an interstate purchase, a single tax total is shown with the
			// expense IGST added. Otherwise line tax plus tax round-off is split in half between
			// CGST and SGST, with the expense CGST and SGST added to each half. Example: line tax
			// 180 and no round-off show CGST 90 and SGST 90 plus the expense parts.
			lblTaxTotal.Text = SettingVariables.Business.BusinessTaxType != Enums.BusinessTaxTypeEnum.GST || this.isInterstatePurchase ? string.Format("Tax Total: {0}", (lineItemTaxTotal + expensesIGSTTotal + taxRoundOff).ToString(SettingVariables.Business.AmountFormat)) : string.Format("CGST: {0} SGST: {1}",((lineItemTaxTotal + taxRoundOff) / 2 + expensesCGSTTotal).ToString(SettingVariables.Business.AmountFormat),((lineItemTaxTotal + taxRoundOff) / 2 + expensesSGSTTotal).ToString(SettingVariables.Business.AmountFormat));            
            lblDiscountTotal.Text = string.Format("Discount: {0}", lineItemDiscountTotal.ToString(SettingVariables.Business.AmountFormat));
            // The condition reads as (ExciseAllowed and flag present) ? flag : false. The excise
            // and cess labels show only when excise is allowed and the voucher type is marked as
            // an excise invoice; a null flag hides them.
            lblItemTotalExcise.Visible = SettingVariables.Business.ExciseAllowed && this.selectedVoucherTypeEntity.IsExciseInvoice.HasValue ? this.selectedVoucherTypeEntity.IsExciseInvoice.Value : false;
            lblItemCessTotal.Visible = SettingVariables.Business.ExciseAllowed && this.selectedVoucherTypeEntity.IsExciseInvoice.HasValue ? this.selectedVoucherTypeEntity.IsExciseInvoice.Value : false;

        }

        /// <summary>
        /// Takes no other action itself; subscribers get the hosting window, this control's Id and
        /// a Cancel result.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            //Raise the close event
            if (ControlCloseEvent != null)
            {
                ControlCloseEvent(this, new WindowCloseEventArgs
                {                    
                    Error = null,
                    Form = (BaseWindow)ParentForm,
                    Id = new IdValue { Id = Id },
                    Result = DialogResult.Cancel
                });
            }
        }

        #endregion

        #region Data Access

        /// <summary>
        /// Fills the control from a stored purchase found by id. If no purchase is found, nothing
        /// changes apart from the wait indicator being shown and hidden.
        /// </summary>
        public void LoadPurchase(Guid purchaseId)
        {
            // The finally block hides the wait indicator whether loading succeeds or throws; the
            // catch only rethrows, so errors still reach the caller.
            try
            {
                ((BaseWindow)ParentForm).ShowWait();

                //Get the purchase entity
                purchaseOperations = new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                PurchaseEntity purchaseEntity = purchaseOperations.GetPurchase(purchaseId);
                
                if(purchaseEntity != null)
                {
                    // The previous input is cleared before any field is set, so leftovers from an
                    // earlier voucher do not mix with the loaded one.
                    ClearInput();

                    this.Id=purchaseId;

                    //Load and individual controls individually
                    this.txtInvoiceDate.TextBoxDate = purchaseEntity.InvoiceDate;
                    this.txtInvoiceNumber.Text = purchaseEntity.InvoiceNumber;
                    // These stored totals are overwritten when CalculatePurchaseNetAmount runs at
                    // the end of this method.
                    this.purchaseNetTotal = purchaseEntity.GrandTotal;
                    this.purchaseLineItemTotal = purchaseEntity.LineItemTotal;
                    this.txtSupplier.Text = purchaseEntity.Account.AccountName;
                    this.txtSupplier.SelectedId = purchaseEntity.SupplierId;
                    this.txtPurchaseAccount.SelectedId = purchaseEntity.PurchaseAccountId;
                    this.txtPurchaseAccount.Text = purchaseEntity.Account1 != null ? purchaseEntity.Account1.AccountName : string.Empty;
					this.lblImportExcelData.Visible = true;
                    this.txtPurchaseDiscount.Text = purchaseEntity.BillDiscount.HasValue ? purchaseEntity.BillDiscount.Value.ToString(SettingVariables.Business.AmountFormat) : string.Empty;
                    this.txtPurchaseRoundOff.Text = purchaseEntity.RoundOff.HasValue ? purchaseEntity.RoundOff.Value.ToString(SettingVariables.Business.AmountFormat) : string.Empty;
                    this.txtFormula.Text = purchaseEntity.PurchaseFormula.DiscountName;
                    this.txtFormula.SelectedId = purchaseEntity.FormulaId;
                    this.txtNarration.Text = purchaseEntity.Narration;
                    // The field takes the entity's IsIntrastatePurchase value, with null read as
                    // false. It picks the tax label layout in CalculatePurchaseNetAmount, and
                    // SetLocalIntrastatePurchase is called on it further down.
                    this.isInterstatePurchase =purchaseEntity.IsIntrastatePurchase.HasValue? purchaseEntity.IsIntrastatePurchase.Value:false;                    
                    this.txtRCM.TextBoxBoolean = purchaseEntity.IsReverseChargable.HasValue ? purchaseEntity.IsReverseChargable.Value : false;
                    this.txtTaxRoundOff.Text = purchaseEntity.TaxRoundOffValue.ToString(SettingVariables.Business.AmountFormat);
                    // Expense totals fall back to 0 when the stored values are null; the net
                    // amount calculation reads these fields directly.
                    this.expensesTotal = purchaseEntity.ExpensesTotal.HasValue ? purchaseEntity.ExpensesTotal.Value : 0;
                    this.expensesCGSTTotal = purchaseEntity.ExpensesCGSTTotal.HasValue ? purchaseEntity.ExpensesCGSTTotal.Value : 0;
                    this.expensesSGSTTotal = purchaseEntity.ExpensesSGSTTotal.HasValue ? purchaseEntity.ExpensesSGSTTotal.Value : 0;
                    this.expensesIGSTTotal = purchaseEntity.ExpensesIGSTTotal.HasValue ? purchaseEntity.ExpensesIGSTTotal.Value : 0;
                    // The salesman is loaded only when the salesman feature is on, enabled for
                    // purchases, and the selector control exists.
                    if (SettingVariables.Business.SalesMan && SettingVariables.SalesManConfig != null && SettingVariables.SalesManConfig.EnableForPurchase && selectSalesManControl!=null)
                    {
                        selectSalesManControl.SalesManId = purchaseEntity.SalesManId;
                        selectSalesManControl.SalesManName = purchaseEntity.SalesMan != null ? purchaseEntity.SalesMan.PersonName : string.Empty;
                    }

                    if (purchaseEntity.VoucherType != null)
                    {
                        // VoucherTypeId is cast straight to the enum, and
                        // selectedVoucherTypeEntity is kept because the excise label visibility
                        // reads it.
                        this.SelectedVoucherTypeEnum = (Enums.VoucherTypeEnum)purchaseEntity.VoucherTypeId;

                        this.txtVoucherType.Text = purchaseEntity.VoucherType.VoucherTypeName;
                        this.txtVoucherType.SelectedId = purchaseEntity.VoucherTypeId;
                        this.selectedVoucherTypeEntity = purchaseEntity.VoucherType;
                    }
                    // Keeps the supplier as it was loaded, so a later change of supplier can be
                    // compared with it.
                    oldSupplierId = purchaseEntity.SupplierId;
                    // A null formula id becomes 0; Convert.ToInt16 throws if the id is outside the
                    // range of a short.
                    this.formulaId = (purchaseEntity.FormulaId != null) ? Convert.ToInt16(purchaseEntity.FormulaId) : Convert.ToInt16(0);
                    supplierAddressEntity = purchaseEntity.PurchaseAccountAddress;
					
                    // The address saved with the purchase comes first. Otherwise the supplier
                    // account's mailing state and VAT number are used, with empty strings where
                    // the address, state or option is missing.
                    if (supplierAddressEntity != null)
                    {
                        SetLocalIntrastatePurchase(supplierAddressEntity.StateName, supplierAddressEntity.StateCode, supplierAddressEntity.LstVatNumber);
                    }
                    else{
						SetLocalIntrastatePurchase(purchaseEntity.Account.AccountMailingAddress != null && purchaseEntity.Account.AccountMailingAddress.State != null ? purchaseEntity.Account.AccountMailingAddress.State.StateName : string.Empty,
                        purchaseEntity.Account.AccountMailingAddress != null && purchaseEntity.Account.AccountMailingAddress.State != null ? purchaseEntity.Account.AccountMailingAddress.State.Code : string.Empty,
                        purchaseEntity.Account.AccountOption != null ? purchaseEntity.Account.AccountOption.LstVATNo : string.Empty);
                    }

                    // Only the first other-details record is kept; none, or an empty list, gives
                    // null.
                    this.purchaseOtherDetailEntity = purchaseEntity.InvoiceOtherDetails != null && purchaseEntity.InvoiceOtherDetails.Count > 0 ? purchaseEntity.InvoiceOtherDetails.FirstOrDefault() : null;


                    // The grid must be filled before the totals are calculated, since
                    // CalculatePurchaseNetAmount reads only grid rows.
                    LoadPurchaseItem(purchaseEntity.PurchaseLineItems);

                    #region Expense

                    lstExpences = purchaseOperations.GetPurchaseExpences(purchaseEntity.VoucherTypeId, purchaseEntity.PurchaseId);

                    // When no expense total was stored but expenses exist, their amounts are
                    // summed instead. Example: a stored 0 with expenses of 100 and 50 gives 150.
                    if (expensesTotal == 0 && lstExpences!=null && lstExpences.Count > 0)
                        expensesTotal = lstExpences.Sum(m => m.Amount);

                    expenseView.BindExpenses(lstExpences);
                    #endregion


                    // Runs only after the grid and expense fields are set, and replaces the net
                    // and item totals loaded from the entity with fresh values.
                    CalculatePurchaseNetAmount();

                    SetExpensesLabel();


                    // Focus goes to the invoice date once everything is loaded.
                    this.txtInvoiceDate.SetFocus();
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

		
		
    }
}
