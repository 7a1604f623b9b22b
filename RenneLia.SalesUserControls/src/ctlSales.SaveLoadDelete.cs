/*
 * Saves, deletes and loads one sales voucher in this control. Save checks the input in stages,
 * builds a SalesSaveEntity from the form fields and the running totals, and passes it to
 * backgroundWorkerSave. The worker's DoWork stores the sale and writes the returned key into Id.
 * Its completion handler then reads Id to update the screen, notify listeners and drop any
 * auto-saved draft. Delete and LoadSales call the sales BAL classes directly. LoadSales refills
 * the form fields, the grid, the expenses and the totals from a SaleEntity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneLia;
using RenneLia.Vouchers.InventoryEntities;
using RenneLia.Common;
using RenneLia.CommonEntities;
using RenneLia.Master.Account.Entities;
using RenneLia.Master.InventoryMasterEntities;
using RenneLia.Core.CustomControls;
using RenneLia.Common.Settings;
using RenneLia.BusinessEntities;
using RenneLia.Enums;
using RenneLia.EventArguments;
using RenneLia.BAL.Inventory.SalesBAL;
using RenneLia.CommonUserControls;
using RenneLia.BAL.Inventory.Vouchers;
using RenneLia.BAL.SystemBAL;
using RenneLia.Common.Resources;
using System.ComponentModel;
using RenneLia.Common.DeleteOperations;

namespace RenneLia.SalesUserControls
{
    public partial class ctlSales : SalesBaseControl
    {
        /// <summary>
        /// Each check below returns before anything is built, so a rejected save sends nothing to
        /// the worker. When every check passes, base.Save() runs right after the worker is started,
        /// so it runs before the background save has finished.
        /// </summary>
        public override void Save()
        {
            // BeforeTransactionSave runs ahead of every check, so it also runs when a later check
            // rejects the save.
            BeforeTransactionSave();
            // Input is validated three times: first the whole control, then the header panel, then
            // the footer panel. The first failure stops the save.
            if (!((BaseWindow) ParentForm).ValidateInput(this, false))
                return;


            if (!((BaseWindow) ParentForm).ValidateInput(pnlHeader, false))
                return;

            if (!((BaseWindow) ParentForm).ValidateInput(pnlFooter, false))
                return;

            // The duplicate invoice number check only applies when
            // StrictDuplicateVoucherValidation is on. The error message names the invoice number
            // typed in txtInvoiceNumber.
            if (SettingVariables.Business.StrictDuplicateVoucherValidation && IsDuplicateInvoiceNumber())
            {
                ShowMessage(txtInvoiceNumber, GistResource.DuplicateRecordTitle,
                            string.Format(GistResource.DuplicateRecordMessage,
                                          txtInvoiceNumber.Text), MessageBoxIcon.Error);
                return;
            }

            
            // salesId stays Guid.Empty for a new sale, and DoWork relies on that Empty value to
            // choose the add path over the update path.
            var salesId = Guid.Empty;
            if (Id != null)
            {
                // Only editing a sale that already has an Id needs CanEditSales; a new sale is not
                // checked here.
                if (!GlobalVariables.UserActionPermissions.CanEditSales)
                {
                    ShowMessage("Can't edit sales, permission denied");
                    return;
                }
                salesId = Guid.Parse(Id.ToString());
            }
                
            // possBalance is only set when POS mode is on and the POS control is visible. With a
            // net of 1000: paying 1200 is rejected, paying 700 shows a warning and saves 300 as
            // the balance, and paying 1000 saves 0 with no message.
            decimal possBalance = 0;
            if (SettingVariables.Business.IsPOS && salesPOSControl != null && salesPOSControl.Visible)
            {
                decimal amount = salesPOSControl.POSTotalPaid();
                if (amount > salesNetTotal)
                {
                    ShowMessage("Paid amount should not be more than bill amount.");
                    return;
                }
                if (amount != salesNetTotal)
                {
                    // A mismatch between paid amount and bill amount only warns and focuses the
                    // POS control; the save goes on.
                    salesPOSControl.Focus();
                    ShowMessage("Amount paid does not match with bill amount. Remaining will be debit against buyer.");
                }
                possBalance = salesNetTotal - amount;
            }

            // salesManId stays null unless the salesman setting, the salesman config and its
            // EnableForSales flag are all on and the selector control exists.
            Guid? salesManId = null;
            if (SettingVariables.Business.SalesMan && SettingVariables.SalesManConfig != null && SettingVariables.SalesManConfig.EnableForSales && selectSalesManControl != null)
            {
                salesManId = selectSalesManControl.SalesManId;
            }

            var salesAccountId = Guid.Empty;
            var customerId = Guid.Empty;
            // salesAccount starts as the default sales account and is replaced only when an
            // account is picked; customerId stays Guid.Empty when no customer is selected, and
            // salesMode is always sent as null.
            Guid salesAccount = SettingVariables.Sales.DefaultSalesAccountId;
            short? salesMode = null;

            if (txtCustomer.SelectedId != null)
                customerId = Guid.Parse(txtCustomer.SelectedId.ToString());

            if (txtSalesAccount.SelectedId != null)
                salesAccount = Guid.Parse(txtSalesAccount.SelectedId.ToString());
            // totalTax adds line tax 1 and 2 to the expense CGST, SGST and IGST totals; line cess
            // is not part of it. net strips taxes, cess, excise and item charges from
            // lineItemTotal and adds back the line discount. For example 1230 - 180 tax - 50 fixed
            // charge + 20 discount = 1020.
            decimal totalTax = lineItemTaxTotal + lineItemTax2Total + expensesCGSTTotal + expensesSGSTTotal + expensesIGSTTotal;
            decimal net = lineItemTotal - lineItemTaxTotal - lineItemTax2Total - lineItemTaxCessTotal - exciseTotal - exciseCess1Total - exciseCess2Total - chargePerQtyTotal - fixChargeTotal + lineItemDiscountTotal;

            // The discount, round-off and item-charge accounts come from settings, not from the
            // form. POS payment details are sent only while the POS control is visible, and
            // billEstimateType is always 0.
            var oSaveSales = new SalesSaveEntity()
                                 {
                                     salesId = salesId,
                                     voucherTypeId = (short)SelectedVoucherTypeEnum,
                                     salesModeId = salesMode,
                                     invoiceDate = txtInvoiceDate.TextBoxDate.Value,
                                     invoiceNumber = txtInvoiceNumber.Text,
                                     customerId = customerId,
                                     salesAccountId = salesAccount,
                                     discountPercent = onTotalBillDiscPercentage,
                                     taxPercent = onTotalBillTaxPercentage,
                                     lineItemTotal = net,
                                     totalTaxAmount = totalTax,
                                     billDiscountAmount = txtSalesDiscount.TextBoxDecimal,
                                     billRoundOffAmount = txtSalesRoundOff.TextBoxDecimal,
                                     taxRoundOffAmount = txtTaxRoundOff.TextBoxDecimal,
                                     grandTotal = salesNetTotal,
                                     lineItemTotalDiscount = lineItemDiscountTotal,
                                     exciseTotal = exciseTotal, 
                                     exciseCess1Total = exciseCess1Total , 
                                     exciseCess2Total = exciseCess2Total ,
                                     exciseAccountId = selectedVoucherTypeEntity.ExciseAccountId,
                                     exciseCess1AccountId = selectedVoucherTypeEntity.ExciseCess1AccountId,
                                     exciseCess2AccountId = selectedVoucherTypeEntity.ExciseCess2AccountId,
                                     narration = txtNarration.Text,
                                     billEstimateType = 0,
                                     counterId = counterId,
                                     discountAccountId = SettingVariables.Sales.DefaultDiscountAccountId,
                                     roundOffAccountId = SettingVariables.Sales.DefaultRoundOffAccountId,
                                     doctorName = txtDoctorName.Text,
                                     salesExpenceList = Expenses,
                                     expensesTotal = expensesTotal,
                                     expensesIGSTTotal = expensesIGSTTotal,
                                     expensesCGSTTotal = expensesCGSTTotal,
                                     expensesSGSTTotal = expensesSGSTTotal,
                                     lstSalesLineitem = GetGridLineItems(),
                                     taxBreakup = this.taxBreakup,
                                     tax2Breakup = this.tax2Breakup,
                                     tax3Breakup = this.tax3Breakup,
                                     salesAccountAddressEntity = this.salesAccountAddressEntity,
                                     salesOtherDetailEntity = salesOtherDetailEntity,
                                     salesFormula = (short)salesFormulaEnum,
                                     POSAccountDetails = (salesPOSControl != null && salesPOSControl.Visible) ? salesPOSControl.POSDetails : null,
                                     posBalance = possBalance,
                                     isIntrastateSales = IsInterstateSales,
                                     salesmanId = salesManId,
                                     chargePerQtyTotal = chargePerQtyTotal,
                                     fixChargeTotal = fixChargeTotal,
                                     chargePerQtyAccountId = SettingVariables.Sales.ItemChargePerQtyAccountId,
                                     fixChargeAccountId = SettingVariables.Sales.ItemChargeFixAmountAccountId,
                                     refNumber = txtRefNumber.Text,
                                     advanceAdjustmentListEntities = advanceAdjustmentListEntity,
                                     ewaybillDetailEntity = this.ewaybillDetailEntity,
                                     dueDate = txtDueDate.TextBoxDate
                                 };

            // The wait cursor is cleared in backgroundWorkerSave_RunWorkerCompleted. The entity is
            // only submitted when the worker is idle.
            UseWaitCursor = true;
            if (!backgroundWorkerSave.IsBusy)
            {
                backgroundWorkerSave.RunWorkerAsync(oSaveSales);
            }
            base.Save();
            
        }


        /// <summary>
        /// salesId chooses the path: a non-empty key goes to SalesOperationsBAL.AddUpdateSales, and
        /// Guid.Empty goes to SalesOperationsSqlHelperBAL.AddSales. Both return the key stored in
        /// Id, and the alert below and the completion handler use that key.
        /// </summary>
        private void backgroundWorkerSave_DoWork(object sender, DoWorkEventArgs e)
        {
            SalesSaveEntity salesEntity = (SalesSaveEntity)e.Argument;

            if (salesEntity.salesId != Guid.Empty)
            {
                SalesOperationsBAL _salesOperations = new SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                Id = _salesOperations.AddUpdateSales(salesEntity);
            }
            else
            {
                SalesOperationsSqlHelperBAL _salesOperationsSqlHelper = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                Id = _salesOperationsSqlHelper.AddSales(salesEntity);
            }
            // The sale's alert is queued when e-mail or WhatsApp is set up and sales alerts are on,
            // as the older sales screen asked of its BAL.
            if ((SettingVariables.AlertSetting.EmailConfigured || SettingVariables.AlertSetting.WhatsAppConfigured) && SettingVariables.AlertSetting.DeliveryOptions.SalesInvoice)
            {
                new RenneLia.Alerts.AlertBusinessLayer.MessageOperations().AddSalesAlertMessage(Id);
            }
        }

        /// <summary>
        /// This handler runs after DoWork. The evaluation count runs whether or not the save
        /// failed. On success it shows the saved-bill label, hands Id and the invoice number to the
        /// parent window, and raises SaveSalesEvent with DialogResult.OK. When AutoSave is on, it
        /// also deletes the intermediate draft for this voucher type. On failure it rethrows the
        /// worker's exception.
        /// </summary>
        private void backgroundWorkerSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            UseWaitCursor = false;

            DisableForEvaluationVersion();

            if (e.Error == null)
            {
                ShowLastSavedBill();


                ((BaseWindow)ParentForm).Id = new RenneLia.IdValue() { Id = Id, Text = txtInvoiceNumber.Text };

                if (SaveSalesEvent != null)
                {
                    // Id is parsed back to a Guid through its string form.
                    SaveSalesEvent(this, new SaveEventArgs() { Id = Guid.Parse(Id.ToString()), Form = ((BaseWindow)ParentForm), DialogAnswer = System.Windows.Forms.DialogResult.OK });
                }

                if (SettingVariables.Business.AutoSave)
                {
                    VoucherObjectSerializer voucherObjectSerializer = new VoucherObjectSerializer();
                    

                    voucherObjectSerializer.DeleteIntermediateSavedVoucher(GlobalVariables.YearId, ParentVoucherTypeEnum);
                }
            }
            else
                throw e.Error;
        }

        /// <summary>
        /// In an expired copy, every completed save raises the counter. Counts 1 and 2 leave Save
        /// visible, and the third hides btnSave.
        /// </summary>
        private void DisableForEvaluationVersion()
        {
            if (GlobalVariables.IsExpiredCopy)
            {
                GlobalVariables.CountEvaluationSalesEntry += 1;
                if (GlobalVariables.CountEvaluationSalesEntry > 2)
                    btnSave.Visible = false;
            }
        }

        /// <summary>
        /// The label shows the invoice number and keeps the saved Id in its Tag. Nothing changes
        /// when Id is null.
        /// </summary>
        private void ShowLastSavedBill()
        {
            if (Id != null)
            {
                lblLastSavedBill.Text = string.Format("Saved Bill: {0}", txtInvoiceNumber.Text);
                lblLastSavedBill.Tag = Id;
                lblLastSavedBill.Visible = true;
            }
        }

        /// <summary>
        /// BeforeTransactionDelete runs even when Id is null, but then nothing else happens.
        /// Otherwise the form is cleared only on DeleteSuccess, while base.Delete receives the
        /// result in both outcomes.
        /// </summary>
        public override void Delete()
        {
            BeforeTransactionDelete();
            if (Id != null)
            {
                Guid salesId = Guid.Parse(Convert.ToString(Id));

                DeleteResult deleteResult = new RenneLia.BAL.Inventory.SalesBAL.SalesOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).DeleteSales(salesId);
                if (deleteResult.Status != DeleteResult.DeleteState.DeleteSuccess)
                {
                    ShowMessage(deleteResult.Message);
                }
                else
                {
                    ClearInput();
                }
                base.Delete(deleteResult);
            }
        }

        #region Event Handlers

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }


        /// <summary>
        /// A preloaded paramSalesentity skips the database fetch, and saleId is then not used.
        /// HideWait sits in finally, so the wait indicator closes even when loading throws, and the
        /// catch rethrows. If no sale is found, the form is left unchanged.
        /// </summary>
        public void LoadSales(Guid saleId, SaleEntity paramSalesentity = null)
        {
            try
            {
                ((BaseWindow)ParentForm).ShowWait();

                SaleEntity saleEntity;
                {
                    SalesOperationsSqlHelperBAL _salesOperations = new SalesOperationsSqlHelperBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId);
                    saleEntity = paramSalesentity != null ? paramSalesentity : _salesOperations.GetSale(saleId);
                }

                if (saleEntity != null)
                {
                    // ClearInput runs before any field is set; Id and oldAccountId are assigned
                    // after it so they survive the clear.
                    ClearInput();
                    Id = saleEntity.SalesId;
                    oldAccountId = saleEntity.CustomerId;

                    txtInvoiceNumber.Text = saleEntity.InvoiceNumber;
                    txtInvoiceDate.Text = saleEntity.InvoiceDate.ToString(SettingVariables.Business.DateFormat);
                    // The voucher type fields, including SelectedVoucherTypeEnum and
                    // selectedVoucherTypeEntity, are only updated when the VoucherType navigation
                    // is present.
                    if (saleEntity.VoucherType != null)
                    {
                        txtVoucherType.Text = saleEntity.VoucherType.VoucherTypeName;
                        txtVoucherType.SelectedId = saleEntity.VoucherTypeId;
                        SelectedVoucherTypeEnum = (Enums.VoucherTypeEnum)saleEntity.VoucherTypeId;
                        selectedVoucherTypeEntity = saleEntity.VoucherType;
                    }

                    // When Account is null the name shows "Cash Account", while SelectedId still
                    // takes CustomerId.
                    txtCustomer.Text = (saleEntity.Account != null) ? saleEntity.Account.AccountName : "Cash Account";
                    txtCustomer.SelectedId = saleEntity.CustomerId;
                    txtDoctorName.Text = saleEntity.DoctorName;
                    txtRefNumber.Text = saleEntity.RefNumber;

                    txtSalesAccount.Text = (saleEntity.Account1 != null) ? saleEntity.Account1.AccountName : string.Empty;
                    txtSalesAccount.SelectedId = saleEntity.SalesAccountId;

                    // The due date box is hidden when the sale has no due date.
                    txtDueDate.Visible = saleEntity.DueDate.HasValue;
                    txtDueDate.Text = (saleEntity.DueDate.HasValue) ? saleEntity.DueDate.Value.ToString(SettingVariables.Business.DateFormat) : string.Empty;

                    // A missing bill discount or round-off is shown as 0 in the business amount
                    // format.
                    txtSalesDiscount.Text = (saleEntity.BillDiscount.HasValue ? saleEntity.BillDiscount.Value : 0).ToString(SettingVariables.Business.AmountFormat);
                    txtSalesRoundOff.Text = (saleEntity.RoundOffAmount.HasValue ? saleEntity.RoundOffAmount.Value : 0).ToString(SettingVariables.Business.AmountFormat);
                    txtTaxRoundOff.Text = (saleEntity.TaxRoundOffValue).ToString(SettingVariables.Business.AmountFormat);
                    txtNarration.Text = saleEntity.Narration;

                    onTotalBillDiscPercentage = saleEntity.DiscountPercent;
                    onTotalBillTaxPercentage = saleEntity.TaxPercentage.HasValue ? saleEntity.TaxPercentage.Value : 0;

                    this.salesAccountAddressEntity = saleEntity.SalesAccountAddress;
                    // Challan date and number are copied onto the other-details entity only when
                    // one was loaded; otherwise salesOtherDetailEntity is not assigned here.
                    if (saleEntity.InvoiceOtherDetails != null)
                    {
                        salesOtherDetailEntity = saleEntity.InvoiceOtherDetails;
                        salesOtherDetailEntity.ChallanDate = saleEntity.ChallanDate;
                        salesOtherDetailEntity.ChallanNumber = saleEntity.ChallanNumber;
                    }

                    // A missing adjustment collection becomes an empty list rather than null.
                    if (saleEntity.TaxAdvanceAdjustments != null)
                        advanceAdjustmentListEntity = saleEntity.TaxAdvanceAdjustments.ToList();
                    else
                        advanceAdjustmentListEntity = new List<AdvanceAdjustmentEntity>();

                    // A missing formula type loads as Regular.
                    salesFormulaEnum = (!saleEntity.FormulaType.HasValue)
                                         ? Enums.SalesFormulaTypeEnum.Regular
                                         : (Enums.SalesFormulaTypeEnum)saleEntity.FormulaType.Value;

                    IsInterstateSales = (saleEntity.IsIntrastateSales.HasValue) ?	saleEntity.IsIntrastateSales.Value : false;
                    expensesTotal = (saleEntity.ExpensesTotal.HasValue ? saleEntity.ExpensesTotal.Value : 0);
                    expensesCGSTTotal = (saleEntity.ExpensesCGSTTotal.HasValue ? saleEntity.ExpensesCGSTTotal.Value : 0);
                    expensesSGSTTotal = (saleEntity.ExpensesSGSTTotal.HasValue ? saleEntity.ExpensesSGSTTotal.Value : 0);
                    expensesIGSTTotal = (saleEntity.ExpensesIGSTTotal.HasValue ? saleEntity.ExpensesIGSTTotal.Value : 0);

                    // Only the first e-way bill record is kept.
                    if (saleEntity.EWayBillDetails != null && saleEntity.EWayBillDetails.Count>0)
                    {
                        this.ewaybillDetailEntity = saleEntity.EWayBillDetails.FirstOrDefault();
                    }

                    // The salesman is restored under the same four conditions Save uses to read
                    // it.
                    if (SettingVariables.Business.SalesMan && SettingVariables.SalesManConfig != null && SettingVariables.SalesManConfig.EnableForSales && selectSalesManControl != null)
                    {
                        selectSalesManControl.SalesManId = saleEntity.SalesManId;
                        selectSalesManControl.SalesManName = (saleEntity.SalesMan != null) ? saleEntity.SalesMan.PersonName : string.Empty;
                    }


                    SetPOSVisibility();

                    if (saleEntity.SalesLineItems != null)
                    {
                        // lstOldBatchId keeps the batch ids of loaded lines that had a batch;
                        // lines without one are skipped.
                        lstOldBatchId = (from w in saleEntity.SalesLineItems
                                         where w.ProductBatch != null
                                         select w.ProductBatch.BatchId).ToList();
                    }

                    // The buyer discount worker is started for the loaded customer with Guid.Empty
                    // as its second argument.
                    RunBuyerDiscountBackGroundWorker(saleEntity.CustomerId, Guid.Empty);                   

                    // The grid is bound and the POS payments restored before the line items are
                    // loaded.
                    BindGrid(false);

                    if (salesPOSControl != null)
                    {
                        salesPOSControl.POSDetails = saleEntity.SalesPOSPayments;
                    }

                    LoadSalesItems(saleEntity.SalesLineItems);
                    // Expenses are read through PurchaseOperationsBAL using this sale's voucher
                    // type and id.
                    lstExpences = new PurchaseOperationsBAL(GlobalVariables.UserId, GlobalVariables.BusinessId, GlobalVariables.YearId).GetPurchaseExpences(saleEntity.VoucherTypeId, saleEntity.SalesId);
                    
                    // The address's state name, state code and LST/VAT number set the
                    // local/intrastate mode; without an address, empty strings are passed.
                    if (saleEntity.SalesAccountAddress != null)
                        SetLocalIntrastateSales(saleEntity.SalesAccountAddress.StateName, saleEntity.SalesAccountAddress.StateCode, saleEntity.SalesAccountAddress.LstVatNumber);
                    else
                        SetLocalIntrastateSales(string.Empty, string.Empty, string.Empty);

                    // A stored expense total of 0, or a null one read as 0, is rebuilt from the
                    // expense rows. For example, rows of 100 and 50 give 150.
                    if (expensesTotal == 0 && lstExpences != null && lstExpences.Count > 0)
                    {
                        expensesTotal = lstExpences.Sum(m => m.Amount);
                    }
                    expenseView.BindExpenses(lstExpences);  

                    

                    // The net amount is recalculated only after items, expenses and totals are all
                    // in place; then the expense label and the default focus are set.
                    CalculateSalesNetAmount();

                    SetExpensesLabel();

                    SetDefaultFocus();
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
