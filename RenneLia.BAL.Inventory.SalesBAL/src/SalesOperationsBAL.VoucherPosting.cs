/*
 * Saves a voucher with its line items and adjustments through the shared DataEntity context, then
 * posts the same lines to the account ledger. AddUpdateVoucher finds the voucher by business and
 * id or creates one with generated numbering, copies the header fields, and for each incoming line
 * item creates or updates the row, drops adjustments the input no longer lists, rewrites the
 * listed ones and records a tax assessable value. Stored line items missing from the input are
 * then deleted together with their adjustments. AddUpdateVoucherToLedger runs last and builds one
 * ledger entity with an amount per incoming line for AddUpdateLedgerEntry.
 */
using RenneLia.DAL.GistSalesData.SalesEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.CommonEntities;
using RenneLia.Vouchers.AccountEntities;
using RenneLia.Enums;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.Master.Account.Entities;

namespace RenneLia.BAL.Inventory.SalesBAL
{
    public partial class SalesOperationsBAL : BusinessLayer.SalesBaseClass
    {
        #region Add & Update Operations

        /// <summary>
        /// Adds or update voucher detail in the database.
        /// </summary>
        /// <param name="voucherEntity">Instance of <see cref="VoucherCustomEntity"/> class containing voucher data.</param>
        /// <returns>Returns the id of new inserted record.</returns>
        private Guid AddUpdateVoucher(VoucherCustomEntity voucherEntity, bool sendAlert = false)
        {
            //Get the voucher information.
            Voucher voucher = base.DataEntity.Vouchers.Where(w => w.BusinessId == this.BusinessId && w.VoucherId == voucherEntity.VoucherId).SingleOrDefault();
            // A match must have both the current BusinessId and the requested VoucherId, so the
            // same id under another business is treated as a new voucher.
            if (voucher != null)
            {
                // On update, only the audit fields change here; CreatedOn, CreatedBy,
                // SequenceNumber, VoucherNumber, BusinessId and YearId keep their stored values.
                voucher.UpdatedOn = DateTime.Now;
                voucher.UpdatedBy = base.UserId;
            }
            else
            {
                voucher = new Voucher();
                // An empty VoucherId from the caller gets a fresh Guid, which is returned at the
                // end so the caller learns the new id.
                voucher.VoucherId = voucherEntity.VoucherId == Guid.Empty ? Guid.NewGuid() : voucherEntity.VoucherId;
                long newSequenceNumber;
                string manualNumber;

                // Both numbers are generated together if either one is missing, so a caller
                // sending SequenceNumber 5 with an empty ManualNumber gets the generated pair and
                // the 5 is ignored.
                if ((voucherEntity.SequenceNumber == 0) || (string.IsNullOrEmpty(voucherEntity.ManualNumber)))
                {
                    manualNumber = GetMaxVoucherNumber(voucherEntity.VoucherTypeId, out newSequenceNumber);
                    voucher.SequenceNumber = newSequenceNumber;
                    voucher.ManualNumber = manualNumber;
                }
                else
                {
                    // On this path the caller's values are stored as they are.
                    manualNumber = voucherEntity.ManualNumber;
                    newSequenceNumber = voucherEntity.SequenceNumber;
                    voucher.SequenceNumber = newSequenceNumber;

                }
                voucher.BusinessId = this.BusinessId;
                voucher.YearId = this.YearId;
                voucher.CreatedOn = DateTime.Now;
                voucher.CreatedBy = this.UserId;
                // Only on creation does VoucherNumber fall back to the manual number when the
                // caller sends none.
                voucher.VoucherNumber = string.IsNullOrEmpty(voucherEntity.VoucherNumber) ? manualNumber : voucherEntity.VoucherNumber;
                base.DataEntity.Vouchers.Add(voucher);
            }
            // These header fields are copied on both the create and the update path.
            voucher.VoucherTypeId = voucherEntity.VoucherTypeId;
            voucher.Dated = voucherEntity.Dated;
            // The caller's ManualNumber is assigned here when supplied; an empty value keeps the
            // number already held by the voucher.
            voucher.ManualNumber = string.IsNullOrEmpty(voucherEntity.ManualNumber) ? voucher.ManualNumber : voucherEntity.ManualNumber;
            voucher.IsStatutoryEntry = voucherEntity.IsStatutoryEntry;
            voucher.StatutoryEntryType = voucherEntity.StatutoryEntryType;
            voucher.Narration = voucherEntity.Narration;
            voucher.TotalAmount = voucherEntity.TotalAmount;


            //New properties introduced.
            voucher.SalesManId = voucherEntity.SalesManId;
            voucher.SupplierId = voucherEntity.SupplierId;
            voucher.InvoiceDate = voucherEntity.InvoiceDate;
            voucher.InvoiceNumber = voucherEntity.InvoiceNumber;
            voucher.IsInterstate = voucherEntity.IsInterstate;

            bool isNewRow;
            foreach (VoucherLineItemCustomEntity lineItem in voucherEntity.VoucherLineItems)
            {
                VoucherLineItem objLineItem;
                // Existence is checked against the voucher's own line items, so an Id that belongs
                // to another voucher is still added as a new row here.
                if (voucher.VoucherLineItems.Where(w => w.Id == lineItem.Id).FirstOrDefault() == null)
                {
                    isNewRow = true;
                    objLineItem = new VoucherLineItem();
                    // The caller's Id is kept so that the ledger TransactionId, the bill
                    // adjustment VoucherLineItemId and the tax advance VoucherLineItemId all point
                    // to this row.
                    objLineItem.Id = lineItem.Id;
                    objLineItem.VoucherId = voucher.VoucherId;
                    base.DataEntity.VoucherLineItems.Add(objLineItem);
                }
                else
                {
                    isNewRow = false;
                    objLineItem = base.DataEntity.VoucherLineItems.Where(w => w.Id == lineItem.Id).SingleOrDefault();
                }
                objLineItem.AccountId = lineItem.AccountId;
                objLineItem.BankName = lineItem.BankName;
                objLineItem.ChequeDate = lineItem.ChequeDate;
                objLineItem.ChequeNo = lineItem.ChequeNo;
                objLineItem.DrCr = lineItem.DrCr;
                objLineItem.Amount = lineItem.Amount;
                objLineItem.Narration = lineItem.Narration;
                objLineItem.SerialNumber = lineItem.SerialNumber;
                objLineItem.AssessValue = lineItem.AssessValue;
                objLineItem.AmountInWords = lineItem.AmountInWords;

                // Stored tax advance adjustments are removed when they have no AdjustedSalesId and
                // their AdvanceId is absent from the incoming list; a null incoming list removes
                // every one without AdjustedSalesId, while entries with an AdjustedSalesId are
                // kept.
                List<TaxAdvanceAdjustment> taxAdvAdjusts = objLineItem.TaxAdvanceAdjustments1.Where(w => w.AdjustedSalesId == null && (lineItem.TaxAdvanceAdjustments == null || !lineItem.TaxAdvanceAdjustments.Select(s => s.AdvanceId).Contains(w.AdvanceId))).ToList();
                if (taxAdvAdjusts != null)
                {
                    foreach (TaxAdvanceAdjustment item in taxAdvAdjusts)
                    {
                        base.DataEntity.TaxAdvanceAdjustments.Remove(item);
                    }
                }

                // Bill adjustments are matched by Id; any stored one whose Id is not in the
                // incoming list is removed, and a null incoming list removes all of them.
                List<VoucherBillAdjustment> billAdjusts = objLineItem.VoucherBillAdjustments.Where(w => lineItem.VoucherBillAdjustments == null || !lineItem.VoucherBillAdjustments.Select(s => s.Id).Contains(w.Id)).ToList();
                if (billAdjusts != null)
                {
                    foreach (VoucherBillAdjustment item in billAdjusts)
                    {
                        base.DataEntity.VoucherBillAdjustments.Remove(item);
                    }
                }

                if (voucherEntity.VoucherTaxAssessableValues != null)
                {
                    // The tax assessable value for this line is the entry whose RowIndex equals
                    // the line's SerialNumber; isNewRow tells AddUpdateTaxAssessValue whether the
                    // line item was just created.
                    VoucherTaxAssessableValueEntity taxAssessValue = voucherEntity.VoucherTaxAssessableValues.Where(w => w.RowIndex == lineItem.SerialNumber).FirstOrDefault();
                    if (taxAssessValue != null)
                        this.AddUpdateTaxAssessValue(isNewRow, voucher.VoucherId, objLineItem.Id, taxAssessValue.AssessableValue, taxAssessValue.TaxValue, taxAssessValue.TaxPercentage
                            , taxAssessValue.TaxAccountId);
                }


                //Voucher bill adjustments.
                if (lineItem.VoucherBillAdjustments != null)
                {
                    foreach (VoucherBillAdjustmentCustomEntity voucherBillAdjustmentCustomEntity in lineItem.VoucherBillAdjustments)
                    {
                        // The lookup by the incoming Id covers the whole set, not just this line,
                        // and a row that is not found is created with a freshly generated Id
                        // rather than the incoming one.
                        VoucherBillAdjustment voucherBillAdjustment = base.DataEntity.VoucherBillAdjustments.Where(w => w.Id == voucherBillAdjustmentCustomEntity.Id).SingleOrDefault();
                        if (voucherBillAdjustment == null)
                        {
                            voucherBillAdjustment = new VoucherBillAdjustment();
                            voucherBillAdjustment.Id = Guid.NewGuid();
                            base.DataEntity.VoucherBillAdjustments.Add(voucherBillAdjustment);
                        }
                        voucherBillAdjustment.PendingBillId = voucherBillAdjustmentCustomEntity.PendingBillId;
                        // AccountId comes from the owning line item, not from the adjustment
                        // entity.
                        voucherBillAdjustment.AccountId = lineItem.AccountId;
                        voucherBillAdjustment.AdjustedAmount = voucherBillAdjustmentCustomEntity.AdjustedAmount;
                        voucherBillAdjustment.AdjustTypeId = voucherBillAdjustmentCustomEntity.AdjustTypeId;
                        voucherBillAdjustment.BusinessId = this.BusinessId;
                        voucherBillAdjustment.VoucherId = voucher.VoucherId;
                        voucherBillAdjustment.VoucherLineItemId = lineItem.Id;
                        voucherBillAdjustment.VoucherTypeId = voucher.VoucherTypeId;
                        voucherBillAdjustment.IsDebit = voucherBillAdjustmentCustomEntity.IsDebit;
                    }
                }

                //Tax advance adjustments.
                if (lineItem.TaxAdvanceAdjustments != null)
                {
                    // Serial numbers restart at 1 for each line item and follow list order, so
                    // three adjustments get 1, 2 and 3.
                    short serialnumber = 0;
                    foreach (AdvanceAdjustmentEntity item in lineItem.TaxAdvanceAdjustments)
                    {
                        serialnumber++;
                        // The match is by AdvanceId across the whole set; when none is found, a
                        // new row with a newly generated AdvanceId is added.
                        TaxAdvanceAdjustment taxAdvanceAdjustment = base.DataEntity.TaxAdvanceAdjustments.Where(w => w.AdvanceId == item.AdvanceId).FirstOrDefault();
                        if (taxAdvanceAdjustment == null)
                        {
                            taxAdvanceAdjustment = new TaxAdvanceAdjustment { AdvanceId = Guid.NewGuid() };
                            base.DataEntity.TaxAdvanceAdjustments.Add(taxAdvanceAdjustment);
                        }

                        taxAdvanceAdjustment.AccountId = lineItem.AccountId;
                        taxAdvanceAdjustment.Amount = item.Amount;
                        taxAdvanceAdjustment.IsDebit = item.IsDebit;
                        taxAdvanceAdjustment.RefDate = item.RefDate;
                        taxAdvanceAdjustment.RefNumber = item.RefNumber;
                        taxAdvanceAdjustment.TaxPercentage = item.TaxPercentage;
                        taxAdvanceAdjustment.VoucherLineItemId = lineItem.Id;
                        taxAdvanceAdjustment.SerialNumber = serialnumber;
                        taxAdvanceAdjustment.AdjustedSalesId = item.AdjustedSalesId;
                        taxAdvanceAdjustment.RefundVoucherLineItemId = item.RefundVoucherLineItemId;
                    }
                }
            }

            //List of items in voucher detail.
            List<VoucherLineItem> lineItems = base.DataEntity.VoucherLineItems.Where(w => w.VoucherId == voucher.VoucherId).ToList();

            //Delete the removed voucher detail.
            lineItems = lineItems.Where(w => !voucherEntity.VoucherLineItems.Select(s => s.Id).Contains(w.Id)).ToList();
            if (lineItems != null)
            {
                foreach (VoucherLineItem lineItem in lineItems)
                {
                    if (lineItem.TaxAdvanceAdjustments != null)
                    {
                        // ToList copies the collection first because removing entities from the
                        // context can change the navigation collection during the loop.
                        foreach (TaxAdvanceAdjustment item in lineItem.TaxAdvanceAdjustments.ToList())
                        {
                            base.DataEntity.TaxAdvanceAdjustments.Remove(item);
                        }
                    }
                    if (lineItem.VoucherBillAdjustments != null)
                    {
                        foreach (VoucherBillAdjustment item in lineItem.VoucherBillAdjustments.ToList())
                        {
                            base.DataEntity.VoucherBillAdjustments.Remove(item);
                        }
                    }
                    // The line item is removed after its tax advance and bill adjustments, so no
                    // adjustment row is left pointing at it.
                    base.DataEntity.VoucherLineItems.Remove(lineItem);
                }
            }

            // Ledger posting uses the incoming line items, and it runs after the header fields are
            // final so the ledger gets the final number, date and narration.
            this.AddUpdateVoucherToLedger(voucher, voucherEntity.VoucherLineItems);
            return voucher.VoucherId;
        }

        /// <summary>
        /// Add/ Update voucher entry to ledger.
        /// </summary>
        /// <param name="voucher">An instance of <see cref=" Voucher"/> that contains voucher data.</param>
        /// <param name="voucherLineItem">A list of instance of <see cref="List<VoucherLineItemCustomEntity>"/> that contains voucher detail.</param>
        private void AddUpdateVoucherToLedger(Voucher voucher, List<VoucherLineItemCustomEntity> voucherLineItem)
        {
            // Every lookup below uses the DataEntity inside the scope opened by InitDataEntity,
            // and that scope is disposed when the method ends.
            using (base.InitDataEntity())
            {
                //Ledger instance.
                AccountLedgerCustomEntity ledgerCustomEntity = new AccountLedgerCustomEntity();

                ledgerCustomEntity.BusinessId = base.BusinessId;
                ledgerCustomEntity.CreatedBy = base.UserId;
                ledgerCustomEntity.CreatedOn = DateTime.Now;
                ledgerCustomEntity.Narration = voucher.Narration;
                // The ledger keeps two numbers: ReferenceNumber takes the manual number and
                // VoucherNumber takes the voucher number; the voucher id fills both TransactionId
                // and VoucherId.
                ledgerCustomEntity.ReferenceNumber = voucher.ManualNumber;
                ledgerCustomEntity.VoucherNumber = voucher.VoucherNumber;
                ledgerCustomEntity.TransactionDate = voucher.Dated;
                ledgerCustomEntity.TransactionId = voucher.VoucherId;
                ledgerCustomEntity.VoucherTypeId = voucher.VoucherTypeId;
                ledgerCustomEntity.YearId = base.YearId;
                ledgerCustomEntity.VoucherId = voucher.VoucherId;
                ledgerCustomEntity.LedgerAmount = new List<AccountLedgerAmountCustomEntity>();
                AccountLedger accountLedger;

                foreach (VoucherLineItemCustomEntity lineItem in voucherLineItem)
                {
                    // An existing ledger row is found by its TransactionId being equal to the line
                    // item Id; if found, its LedgerId is passed on below, otherwise LedgerId stays
                    // unset.
                    accountLedger = base.DataEntity.AccountLedgers.Where(w => w.TransactionId == lineItem.Id).FirstOrDefault();

                    AccountLedgerAmountCustomEntity ledgerAmount = new AccountLedgerAmountCustomEntity();
                    ledgerAmount.AccountId = lineItem.AccountId;
                    ledgerAmount.ParticularAccountId = lineItem.ParticularAccountId;
                    ledgerAmount.Amount = lineItem.Amount;
                    // The comparison ignores case, so "dr" and "DR" become Dr, while "Cr" or any
                    // other text becomes Cr; a null DrCr throws at ToUpper.
                    ledgerAmount.AmountType = lineItem.DrCr.ToUpper() == AmountTypeEnum.Dr.ToString().ToUpper()
                        ? AmountTypeEnum.Dr : AmountTypeEnum.Cr;
                    ledgerAmount.Narration = lineItem.Narration;
                    ledgerAmount.SerialNumber = lineItem.SerialNumber;
                    ledgerAmount.BankName = lineItem.BankName;
                    ledgerAmount.ChequeNumber = lineItem.ChequeNo;
                    ledgerAmount.ChequeDate = lineItem.ChequeDate;
                    ledgerAmount.TransactionId = lineItem.Id;
                    if (accountLedger != null)
                        ledgerAmount.LedgerId = accountLedger.LedgerId;
                    ledgerCustomEntity.LedgerAmount.Add(ledgerAmount);
                }
                // One ledger entity carries every line's amount, so the whole voucher goes to
                // AddUpdateLedgerEntry in a single call.
                this.AddUpdateLedgerEntry(ledgerCustomEntity);

            }
        }
        #endregion
    }
}
