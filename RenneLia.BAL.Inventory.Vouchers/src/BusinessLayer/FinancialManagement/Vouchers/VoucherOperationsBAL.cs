/*
 * Saves, renumbers, deletes and searches accounting vouchers for the business and year given to
 * the base class, opening a data context with InitDataEntity around most calls and committing with
 * SaveChanges. A save checks date permissions, then writes the voucher header. It reconciles each
 * line item's bill adjustments, tax advance adjustments, tax assessable value and cost-centre rows
 * against the stored ones. It then rebuilds the voucher's ledger rows, which must balance before
 * anything is committed. DeleteVoucher removes the same dependent rows in one commit, and the read
 * methods map rows through FastMapper's TypeAdapter using the configs MapEntities registers.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Globalization;
using System.Linq;
using System.Collections.ObjectModel;
using System.Text;
using System.Reflection;
using System.Linq.Expressions;
using System.Data.Entity;
using RenneLia.CommonEntities;
using RenneLia.Vouchers.AccountEntities;
using FastMapper;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.BAL.VouchersDataContract;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.DAL.VoucherData.VoucherEntities;
using RenneLia.Common.DeleteOperations;
using RenneLia.Common;
using RenneLia.Alerts.AlertBusinessLayer;
using RenneLia.Enums;

namespace RenneLia.BusinessLayer.FinancialManagement.Vouchers
{
    /// <summary>
    /// Class for VoucherOperationsBAL
    /// </summary>
    public class VoucherOperationsBAL : VoucherBaseClass
    {
        /// <summary>
        /// Set once by either constructor and read only in GetVouchers, where it picks between the
        /// two query branches.
        /// </summary>
        private EstimateTypeEnum estimateTypeEnum;

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="estimateType"></param>
        /// <param name="userId"></param>
        /// <param name="businessId"></param>
        /// <param name="yearId"></param>
        public VoucherOperationsBAL(EstimateTypeEnum estimateType, Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
            this.estimateTypeEnum = estimateType;
        }

        /// <summary>
        /// Constructor with data context as parameter.
        /// </summary>
        /// <param name="dataEntity"></param>
        /// <param name="estimateType"></param>
        /// <param name="userId"></param>
        /// <param name="businessId"></param>
        /// <param name="yearId"></param>
        public VoucherOperationsBAL(GistDBVoucherEntities dataEntity, EstimateTypeEnum estimateType, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {
            // Unlike the other constructor, this one hands an existing GistDBVoucherEntities
            // context to the base class.
            this.estimateTypeEnum = estimateType;
        }

        #endregion Constructor

        #region Map Entities

        /// <summary>
        /// Maping entities
        /// </summary>
        public static void MapEntities()
        {
            // Line items carry no date or manual number of their own in the mapped entity, so
            // these two fields are flattened from the parent Voucher; reads that adapt line items
            // get them only after this config is registered.
            TypeAdapterConfig<VoucherLineItem, VoucherLineItemCustomEntity>.NewConfig()
           .MapFrom(dst => dst.Dated, src => src.Voucher.Dated)
           .MapFrom(dst => dst.ManualNumber, src => src.Voucher.ManualNumber);

            // A missing salesman or account maps to an empty string rather than null, so callers
            // showing these names need no null check.
            TypeAdapterConfig<Voucher, VoucherCustomEntity>.NewConfig()
            .MapFrom(dst => dst.SalesManName, src => src.SalesMan != null ? src.SalesMan.PersonName : "")
            .MapFrom(dst => dst.SupplierName, src => src.Account != null ? src.Account.AccountName : "");
        }

        #endregion Map Entities

        #region Public methods

        /// <summary>
        /// Method to add and update Voucher
        /// </summary>
        /// <param name="voucherEntity"></param>
        /// <param name="sendAlert">send voucher saved alert in mail or sms after save</param>
        /// <returns>Voucher Id</returns>
        public Guid AddUpdateVoucher(VoucherCustomEntity voucherEntity, bool sendAlert = false)
        {
            // Every permission check below throws a plain Exception before anything is added to
            // the context, so a refused voucher leaves the store unchanged. GetMaxVoucherDate and
            // AddUpdateVoucherToLedger open their own InitDataEntity scopes inside this one.
            using (InitDataEntity())
            {
                // if vocher type is payment or sales, then you have to check back date permission
                if (voucherEntity.ParentVchTypeId == 4 || voucherEntity.ParentVchTypeId == 16 || voucherEntity.ParentVchTypeId == 29)
                {
                    // if back date entry permission given
                    if (GlobalVariables.UserPermissions.ContainsKey((short)UserPermissionsEnum.BackDateSalesVoucherPayment) &&
                        GlobalVariables.UserPermissions[(short)UserPermissionsEnum.BackDateSalesVoucherPayment])
                    {
                        // get max date of current voucher type
                        var maxDate = GetMaxVoucherDate(voucherEntity.VoucherTypeId);

                        //if max date not epmty and back date entry
                        if (maxDate.HasValue &&
                            ValidateInput.IsBackDateEntry(maxDate, voucherEntity.Dated,
                            (VoucherTypeEnum)voucherEntity.ParentVchTypeId, (short)UserPermissionsEnum.BackDateSalesVoucherPayment))
                        {
                            // Reached only when the BackDateSalesVoucherPayment flag is present
                            // and true, the voucher type already has a voucher in this business
                            // and year, and IsBackDateEntry reports the new date as earlier than
                            // allowed against that latest date. A missing key or a false value
                            // skips the test, and when GetMaxVoucherDate returns null the first
                            // voucher of a type is never refused here.
                            throw new Exception("Permission denied. Back date entry now allowed for user.");
                        }
                    }
                }

                // if vocher type is receipt or purchase, then you have to check back date permission
                if (voucherEntity.ParentVchTypeId == 3 || voucherEntity.ParentVchTypeId == 15)
                {
                    // if back date entry permission given
                    if (GlobalVariables.UserPermissions.ContainsKey((short)UserPermissionsEnum.BackDatePaymentReceipt) &&
                        GlobalVariables.UserPermissions[(short)UserPermissionsEnum.BackDatePaymentReceipt])
                    {
                        // get max date of current voucher type
                        var maxDate = GetMaxVoucherDate(voucherEntity.VoucherTypeId);

                        //if max date not epmty and back date entry
                        if (maxDate.HasValue &&
                            ValidateInput.IsBackDateEntry(maxDate, voucherEntity.Dated,
                            (VoucherTypeEnum)voucherEntity.ParentVchTypeId, (short)UserPermissionsEnum.BackDatePaymentReceipt))
                        {
                            // Same test under the BackDatePaymentReceipt flag for parent types 3
                            // and 15. Both blocks compare against the latest date of the exact
                            // VoucherTypeId, not of every type sharing the parent.
                            throw new Exception("Permission denied. Back date entry now allowed for user.");
                        }
                    }
                }

                // if vocher type is receipt or purchase or payment or sales, then you have to check back date permission
                if (voucherEntity.ParentVchTypeId == 3 || voucherEntity.ParentVchTypeId == 15 ||
                    voucherEntity.ParentVchTypeId == 4 || voucherEntity.ParentVchTypeId == 16 || voucherEntity.ParentVchTypeId == 29)
                {
                    // update voucher
                    if (voucherEntity.VoucherId != Guid.Empty)
                    {
                        // if ledit date entry permission given
                        if (GlobalVariables.UserPermissions.ContainsKey((short)UserPermissionsEnum.UpdateBackDateEntry) &&
                            GlobalVariables.UserPermissions[(short)UserPermissionsEnum.UpdateBackDateEntry])
                        {
                            // get max date of current voucher type
                            var maxDate = GetMaxVoucherDate(voucherEntity.VoucherTypeId);

                            //if max date not epmty and back date entry
                            if (maxDate.HasValue &&
                                ValidateInput.IsBackDateEntry(maxDate, voucherEntity.Dated,
                                (VoucherTypeEnum)voucherEntity.ParentVchTypeId, (short)UserPermissionsEnum.UpdateBackDateEntry))
                            {
                                // Applies only to updates, since a new voucher arrives with an
                                // empty id. The latest date is read from the store before this
                                // save, so it can be the updated voucher's own stored date.
                                throw new Exception("Permission denied. Can't update back date entry.");
                            }
                        }
                    }
                }

                // if future date permission not given
                if (GlobalVariables.UserPermissions.ContainsKey((short)UserPermissionsEnum.FutureDateEntry) &&
                    GlobalVariables.UserPermissions[(short)UserPermissionsEnum.FutureDateEntry])
                {
                    // Compares calendar dates only, for every voucher type: a time later today
                    // passes, while anything dated on the next day or after throws.
                    if (voucherEntity.Dated.Date > DateTime.Now.Date)
                    {
                        throw new Exception("Permission denied. Future date entry now allowed for user.");
                    }
                }

                // if future date permission not given
                if (voucherEntity.ParentVchTypeId == 4 &&  // if sales voucher
                    GlobalVariables.UserPermissions.ContainsKey((short)UserPermissionsEnum.FutureDateSalesVoucher) &&
                    GlobalVariables.UserPermissions[(short)UserPermissionsEnum.FutureDateSalesVoucher])
                {
                    // The same calendar-date test, limited to parent type 4 under its own flag; it
                    // refuses nothing extra when the FutureDateEntry flag also holds.
                    if (voucherEntity.Dated.Date > DateTime.Now.Date)
                    {
                        throw new Exception("Permission denied. Future date entry now allowed for user.");
                    }
                }

                // if future date permission not given
                if (voucherEntity.ParentVchTypeId == 3 && // if purchase voucher
                    GlobalVariables.UserPermissions.ContainsKey((short)UserPermissionsEnum.FutureDatePurchaseVoucher) &&
                        GlobalVariables.UserPermissions[(short)UserPermissionsEnum.FutureDatePurchaseVoucher])
                {
                    // As above, for parent type 3 under the FutureDatePurchaseVoucher flag.
                    if (voucherEntity.Dated.Date > DateTime.Now.Date)
                    {
                        throw new Exception("Permission denied. Future date entry now allowed for user.");
                    }
                }

                // The lookup is limited to this business. A non-empty id that is not found here
                // drops into the insert branch, which keeps that same id for the new voucher.
                Voucher voucherData = DataEntity.Vouchers.SingleOrDefault(w => w.BusinessId == BusinessId && w.VoucherId == voucherEntity.VoucherId);
                if (voucherData != null && voucherEntity.VoucherId != Guid.Empty)
                {
                    // An update stamps only UpdatedOn and UpdatedBy here; CreatedOn, CreatedBy,
                    // BusinessId, YearId, SequenceNumber and VoucherNumber keep their stored
                    // values, so editing never renumbers a voucher or moves it to another year.
                    voucherData.UpdatedOn = DateTime.Now;
                    voucherData.UpdatedBy = this.UserId;
                }
                else
                {
                    voucherData = new Voucher();
                    voucherData.VoucherId = voucherEntity.VoucherId == Guid.Empty ? Guid.NewGuid() : voucherEntity.VoucherId;
                    long sequenceNumber;
                    string manualNumber;
                    // The caller's numbering is used only when both a non-zero sequence and a
                    // manual number arrive. For example, sequence 12 with an empty manual number,
                    // or sequence 0 with manual number "A-7", both take a fresh pair from
                    // GetMaxVoucherNumber, which returns the manual number and sets the sequence
                    // through its out parameter.
                    if (voucherEntity.SequenceNumber == 0 || string.IsNullOrEmpty(voucherEntity.ManualNumber))
                    {
                        manualNumber = GetMaxVoucherNumber(voucherEntity.VoucherTypeId, out sequenceNumber);
                        voucherData.SequenceNumber = sequenceNumber;
                        voucherData.ManualNumber = manualNumber;
                    }
                    else
                    {
                        manualNumber = voucherEntity.ManualNumber;
                        sequenceNumber = voucherEntity.SequenceNumber;
                        voucherData.SequenceNumber = sequenceNumber;
                        voucherData.ManualNumber = manualNumber;
                    }
                    // Business and year come from this instance, never from the incoming entity,
                    // so a voucher is always created in the context the BAL was built for.
                    voucherData.BusinessId = this.BusinessId;
                    voucherData.YearId = this.YearId;
                    voucherData.CreatedOn = DateTime.Now;
                    voucherData.CreatedBy = this.UserId;

                    // With no VoucherNumber supplied, the voucher number copies the manual number
                    // chosen above; for example, a generated manual number "A-7" also becomes the
                    // voucher number.
                    voucherData.VoucherNumber = string.IsNullOrEmpty(voucherEntity.VoucherNumber) ? manualNumber : voucherEntity.VoucherNumber;
                    DataEntity.Vouchers.Add(voucherData);
                }

                // These header fields are copied on both insert and update, so on an update the
                // incoming values replace the stored ones. An empty manual number keeps the current one.
                voucherData.VoucherTypeId = voucherEntity.VoucherTypeId;
                voucherData.Dated = voucherEntity.Dated;
                voucherData.ManualNumber = string.IsNullOrEmpty(voucherEntity.ManualNumber) ? voucherData.ManualNumber : voucherEntity.ManualNumber;
                voucherData.IsStatutoryEntry = voucherEntity.IsStatutoryEntry;
                voucherData.StatutoryEntryType = voucherEntity.StatutoryEntryType;
                voucherData.Narration = voucherEntity.Narration;
                voucherData.TotalAmount = voucherEntity.TotalAmount;
                voucherData.SalesManId = voucherEntity.SalesManId;
                voucherData.SupplierId = voucherEntity.SupplierId;
                voucherData.InvoiceDate = voucherEntity.InvoiceDate;
                voucherData.InvoiceNumber = voucherEntity.InvoiceNumber;
                voucherData.IsInterstate = voucherEntity.IsInterstate;

                // Reset in both branches for each line, so it always describes the current line;
                // AddUpdateTaxAssessValue uses it to skip looking for an existing tax row on a new
                // line.
                bool isAddLineItem = false;
                foreach (VoucherLineItemCustomEntity lineItem in voucherEntity.VoucherLineItems)
                {
                    // Incoming lines match stored lines of this voucher by Id; an empty Id never
                    // matches, so such a line is always treated as new.
                    VoucherLineItem voucherLineItem = voucherData.VoucherLineItems.Where(w => w.Id == lineItem.Id &&
                        lineItem.Id != Guid.Empty).FirstOrDefault();

                    if (voucherLineItem == null)
                    {
                        isAddLineItem = true;
                        voucherLineItem = new VoucherLineItem
                        {
                            Id = lineItem.Id == Guid.Empty ? Guid.NewGuid() : lineItem.Id
                        };

                        voucherLineItem.VoucherId = voucherData.VoucherId;
                        // The new Id is written back into the caller's line because later steps
                        // read lineItem.Id: bill and tax advance adjustments point at it, the
                        // stale-line filter keeps it, and the ledger row stores it as
                        // TransactionId. Callers also see the generated Ids after the save
                        // returns.
                        lineItem.Id = voucherLineItem.Id;
                        DataEntity.VoucherLineItems.Add(voucherLineItem);
                    }
                    else
                    {
                        // Reloads the matched line through the VoucherLineItems set by Id, and
                        // marks it as existing so its tax assessable row is looked up rather than
                        // duplicated.
                        voucherLineItem = DataEntity.VoucherLineItems.SingleOrDefault(w => w.Id == lineItem.Id);
                        isAddLineItem = false;
                    }

                    // These fields are overwritten on every save, so values left out of the
                    // incoming line are cleared or zeroed on the stored one.
                    voucherLineItem.AccountId = lineItem.AccountId;
                    voucherLineItem.BankName = lineItem.BankName;
                    voucherLineItem.ChequeDate = lineItem.ChequeDate;
                    voucherLineItem.ChequeNo = lineItem.ChequeNo;
                    voucherLineItem.DrCr = lineItem.DrCr;
                    voucherLineItem.Amount = lineItem.Amount;
                    voucherLineItem.Narration = lineItem.Narration;
                    voucherLineItem.SerialNumber = lineItem.SerialNumber;
                    voucherLineItem.AssessValue = lineItem.AssessValue;
                    voucherLineItem.AmountInWords = lineItem.AmountInWords;

                    // if no record in sent collection then remove from database.
                    var deletedTaxAdvAdj = voucherLineItem.TaxAdvanceAdjustments1.Where(w => !w.AdjustedSalesId.HasValue &&
                        !lineItem.TaxAdvanceAdjustments.Select(s => s.AdvanceId).Contains(w.AdvanceId)).ToList();

                    // Holds stored TaxAdvanceAdjustments1 rows whose AdvanceId no longer appears
                    // among the incoming adjustments. Rows that already carry an AdjustedSalesId
                    // are kept even when the caller omits them.
                    if (deletedTaxAdvAdj != null)
                    {
                        foreach (var deletedEntity in deletedTaxAdvAdj)
                        {
                            DataEntity.TaxAdvanceAdjustments.Remove(deletedEntity);
                        }
                    }

                    // Stored bill adjustments of this line whose Id is absent from the incoming
                    // list are removed; an empty incoming list removes all of them.
                    var deletedEntityList = voucherLineItem.VoucherBillAdjustments.Where(w =>
                        !lineItem.VoucherBillAdjustments.Select(s => s.Id).Contains(w.Id)).ToList();

                    if (deletedEntityList != null)
                    {
                        foreach (var deletedEntity in deletedEntityList)
                        {
                            DataEntity.VoucherBillAdjustments.Remove(deletedEntity);
                        }
                    }

                    // add line item tax assessable value in bill or advance table
                    if (voucherEntity.VoucherTaxAssessableValues != null)
                    {
                        // The tax assessable entry is matched to the line by RowIndex equal to the
                        // line's SerialNumber, first match only; a line with no matching entry
                        // keeps its stored tax row untouched.
                        VoucherTaxAssessableValueEntity taxAssessableValue = voucherEntity.VoucherTaxAssessableValues.Where(
                            w => w.RowIndex == lineItem.SerialNumber).FirstOrDefault();

                        if (taxAssessableValue != null)
                        {
                            AddUpdateTaxAssessValue(isAddLineItem, voucherData.VoucherId, voucherLineItem.Id,
                                taxAssessableValue.AssessableValue, taxAssessableValue.TaxValue,
                                taxAssessableValue.TaxPercentage, taxAssessableValue.TaxAccountId);
                        }
                    }

                    // Cost centres are reconciled only when the line brings at least one; a null
                    // or empty list leaves the line's stored cost-centre rows as they are, since
                    // the removal step runs inside AddUpdateCostCenterTransaction.
                    if (lineItem.CostCenterTransaction != null && lineItem.CostCenterTransaction.Count > 0)
                    {
                        AddUpdateCostCenterTransaction(lineItem.CostCenterTransaction, voucherData.VoucherTypeId,
                            voucherData.VoucherId, voucherLineItem.Id, voucherData.Dated, voucherData.VoucherNumber);
                    }

                    if (lineItem.VoucherBillAdjustments != null)
                    {
                        foreach (VoucherBillAdjustmentCustomEntity voucherBillAdjustmentCustomEntity in lineItem.VoucherBillAdjustments)
                        {
                            // Unlike line items, an adjustment not found in this business gets a
                            // new Guid rather than the caller's Id, and the new Id is not written
                            // back to the incoming entity.
                            VoucherBillAdjustment voucherBillAdjustment = DataEntity.VoucherBillAdjustments.SingleOrDefault(w => w.Id == voucherBillAdjustmentCustomEntity.Id && w.BusinessId == this.BusinessId);
                            if (voucherBillAdjustment == null)
                            {
                                voucherBillAdjustment = new VoucherBillAdjustment();
                                voucherBillAdjustment.Id = Guid.NewGuid();
                                DataEntity.VoucherBillAdjustments.Add(voucherBillAdjustment);
                            }

                            // Account and line link come from the enclosing line item, not the
                            // adjustment, so all of a line's adjustments share its account.
                            voucherBillAdjustment.PendingBillId = voucherBillAdjustmentCustomEntity.PendingBillId;
                            voucherBillAdjustment.AccountId = lineItem.AccountId;
                            voucherBillAdjustment.AdjustedAmount = voucherBillAdjustmentCustomEntity.AdjustedAmount;
                            voucherBillAdjustment.AdjustTypeId = voucherBillAdjustmentCustomEntity.AdjustTypeId;
                            voucherBillAdjustment.BusinessId = this.BusinessId;
                            voucherBillAdjustment.VoucherId = voucherData.VoucherId;
                            voucherBillAdjustment.VoucherLineItemId = lineItem.Id;
                            voucherBillAdjustment.VoucherTypeId = voucherData.VoucherTypeId;
                            voucherBillAdjustment.IsDebit = voucherBillAdjustmentCustomEntity.IsDebit;
                        }
                    }

                    // save tax advance adjustments of line item
                    if (lineItem.TaxAdvanceAdjustments != null)
                    {
                        // Serial numbers are renumbered from 1 in incoming order on every save;
                        // for example, three adjustments become 1, 2 and 3 whatever they held
                        // before.
                        short serialNumber = 0;
                        foreach (var item in lineItem.TaxAdvanceAdjustments)
                        {
                            serialNumber++;
                            // Matched by AdvanceId alone across the whole set; an unknown or empty
                            // AdvanceId creates a row with a fresh AdvanceId, and the caller's id
                            // is not kept.
                            TaxAdvanceAdjustment taxAdvanceAdjustment = DataEntity.TaxAdvanceAdjustments.Where(w =>
                                    w.AdvanceId == item.AdvanceId).FirstOrDefault();

                            if (taxAdvanceAdjustment == null)
                            {
                                taxAdvanceAdjustment = new TaxAdvanceAdjustment { AdvanceId = Guid.NewGuid() };
                                DataEntity.TaxAdvanceAdjustments.Add(taxAdvanceAdjustment);
                            }

                            // Every field is reassigned, including VoucherLineItemId, so a matched
                            // adjustment is attached to this line even if it was stored under
                            // another.
                            taxAdvanceAdjustment.AccountId = lineItem.AccountId;
                            taxAdvanceAdjustment.Amount = item.Amount;
                            taxAdvanceAdjustment.IsDebit = item.IsDebit;
                            taxAdvanceAdjustment.RefDate = item.RefDate;
                            taxAdvanceAdjustment.RefNumber = item.RefNumber;
                            taxAdvanceAdjustment.TaxPercentage = item.TaxPercentage;
                            taxAdvanceAdjustment.VoucherLineItemId = lineItem.Id;
                            taxAdvanceAdjustment.SerialNumber = serialNumber;
                            taxAdvanceAdjustment.AdjustedSalesId = item.AdjustedSalesId;
                            taxAdvanceAdjustment.RefundVoucherLineItemId = item.RefundVoucherLineItemId;
                        }
                    }
                }

                // delete item not in list of line items
                List<VoucherLineItem> deletedVoucherLineItems = DataEntity.VoucherLineItems.Where(w => w.VoucherId == voucherData.VoucherId).ToList();
                // The query reads stored rows only, so lines added to the context during this call
                // are not among the candidates for removal.
                if (deletedVoucherLineItems != null)
                {
                    // Keeps only stored lines whose Id the caller no longer sends; ids written
                    // back at the new-line step keep new and matched lines out of this list.
                    deletedVoucherLineItems = deletedVoucherLineItems.Where(w => !voucherEntity.VoucherLineItems.Select(s => s.Id).Contains(w.Id)).ToList();
                }

                if (deletedVoucherLineItems != null)
                {
                    foreach (VoucherLineItem item in deletedVoucherLineItems)
                    {
                        // Dependent rows go before the line itself. ToList takes a copy so
                        // removing rows does not alter the collection being looped over.
                        if (item.TaxAdvanceAdjustments != null)
                        {
                            foreach (TaxAdvanceAdjustment deletedTaxAdvAdj in item.TaxAdvanceAdjustments.ToList())
                            {
                                DataEntity.TaxAdvanceAdjustments.Remove(deletedTaxAdvAdj);
                            }
                        }

                        if (item.VoucherBillAdjustments != null)
                        {
                            foreach (var billAdj in item.VoucherBillAdjustments.ToList())
                            {
                                DataEntity.VoucherBillAdjustments.Remove(billAdj);
                            }
                        }

                        DataEntity.VoucherLineItems.Remove(item);
                    }
                }

                // Runs after all line Ids are settled, since ledger rows are keyed by line Id. Its
                // debit and credit check throws before either SaveChanges call, so an unbalanced
                // voucher is not written.
                AddUpdateVoucherToLedger(voucherData, voucherEntity.VoucherLineItems);

                // Passes this method's reflection info to the base class's SaveChanges.
                SaveChanges(MethodInfo.GetCurrentMethod());

                // The alert is built after the commit, and AddVoucherAlertMessage catches its own
                // exceptions, so an alert failure still returns the saved id.
                if (sendAlert)
                {
                    this.AddVoucherAlertMessage(voucherData, voucherEntity.DateFormat, voucherEntity.AmountFormat, voucherEntity.BusinessName);
                }

                // Either the caller's non-empty id or the Guid created on insert.
                return voucherData.VoucherId;
            }
        }

        #region Private methods

        /// <summary>
        /// Method to Add/Update tax calculation
        /// </summary>
        /// <param name="addNewRecord">Add new record to database</param>
        /// <param name="voucherId">Voucher Id</param>
        /// <param name="transactionId">Voucher line item Id</param>
        /// <param name="assessableValue">Assessable value</param>
        /// <param name="taxValue">Tax Value</param>
        /// <param name="taxPercentage">Tax percentage</param>
        /// <param name="taxAccountId">Tax account id</param>
        private void AddUpdateTaxAssessValue(bool addNewRecord, Guid voucherId,
            Guid transactionId, decimal assessableValue, decimal taxValue, decimal taxPercentage, Guid taxAccountId)
        {
            // With addNewRecord true the short-circuit skips the query and a new row is added;
            // otherwise the existing row for this voucher and line is loaded through the
            // assignment inside the condition, and a new row is created only when none exists.
            VoucherTaxAssessableValue taxEntity;
            if (addNewRecord ||
                (taxEntity = DataEntity.VoucherTaxAssessableValues.Where(w => w.VoucherId == voucherId && w.TransactionId == transactionId).FirstOrDefault()) == null)
            {
                taxEntity = new VoucherTaxAssessableValue();
                taxEntity.VoucherId = voucherId;
                taxEntity.Id = Guid.NewGuid();
                DataEntity.VoucherTaxAssessableValues.Add(taxEntity);
            }

            // Values are overwritten on each call; TransactionId is set here too, so a newly
            // created row gets it as well.
            taxEntity.AssessableValue = assessableValue;
            taxEntity.TaxAccountId = taxAccountId;
            taxEntity.TaxValue = taxValue;
            taxEntity.TaxPercentage = taxPercentage;
            taxEntity.TransactionId = transactionId;
        }

        /// <summary>
        /// Method to Add/Update cost centers in line item
        /// </summary>
        /// <param name="costCenterTransactionList">Cost center transaction list</param>
        private void AddUpdateCostCenterTransaction(ICollection<CostCenterTransactionEntity> costCenterTransactionList,
            short voucherTypeId, Guid voucherId, Guid lineItemId, DateTime referenceDated, string referenceNumber)
        {
            // Stored rows are loaded for this business, year, voucher and line together, so rows
            // of other lines are never touched.
            if (costCenterTransactionList != null)
            {
                // remove cost center transaction that is removed from line item cost center transaction entity
                List<CostCenterTransaction> dataCostCenterTransactions = DataEntity.CostCenterTransactions.Where(
                    w => w.BusinessId == BusinessId && w.YearId == YearId && w.VoucherId == voucherId &&
                        w.LineItemId == lineItemId).ToList();

                if (dataCostCenterTransactions != null && dataCostCenterTransactions.Count > 0)
                {
                    // Removes stored rows whose Id the caller no longer sends; each one is fetched
                    // again from the set by Id before removal.
                    foreach (var item in dataCostCenterTransactions.Where(w => !costCenterTransactionList.Select(s => s.Id).Contains(w.Id)).ToList())
                    {
                        var removeCostCenterTransaction = DataEntity.CostCenterTransactions.Where(w => w.Id == item.Id).SingleOrDefault();
                        DataEntity.CostCenterTransactions.Remove(removeCostCenterTransaction);
                    }
                }

                // Matches against the rows loaded above; an incoming item with an empty or unknown
                // Id becomes a new row with a fresh Guid.
                foreach (var item in costCenterTransactionList)
                {
                    CostCenterTransaction costCenterTransaction = dataCostCenterTransactions.Where(w => w.Id == item.Id).SingleOrDefault();
                    if (costCenterTransaction == null)
                    {
                        // Business, year, voucher type, voucher and line are set only when a row
                        // is created; on later saves only the amounts, cost centre and reference
                        // date and number change.
                        costCenterTransaction = new CostCenterTransaction
                        {
                            BusinessId = this.BusinessId,
                            YearId = this.YearId,
                            VoucherTypeId = voucherTypeId,
                            VoucherId = voucherId,
                            LineItemId = lineItemId,
                            Id = Guid.NewGuid()
                        };

                        DataEntity.CostCenterTransactions.Add(costCenterTransaction);
                    }
                    costCenterTransaction.CostCenterId = item.CostCenterId;
                    costCenterTransaction.CreditAmount = item.CreditAmount;
                    costCenterTransaction.DebitAmount = item.DebitAmount;
                    costCenterTransaction.ReferenceDated = referenceDated;
                    costCenterTransaction.ReferenceNumber = referenceNumber;
                }
            }
        }

        /// <summary>
        /// Method to add/update entries to account ledger
        /// </summary>
        /// <param name="voucher">Voucher data entity</param>
        private void AddUpdateVoucherToLedger(Voucher voucher, List<VoucherLineItemCustomEntity> voucherLineItem)
        {
            // Builds one ledger header from the voucher and one amount entry per incoming line,
            // checks the balance, then hands the set to AddUpdateLedgerEntry and commits.
            using (InitDataEntity())
            {
                AccountLedgerCustomEntity ledgerEntity = new AccountLedgerCustomEntity();

                ledgerEntity.BusinessId = this.BusinessId;
                ledgerEntity.CreatedBy = this.UserId;
                ledgerEntity.CreatedOn = DateTime.Now;
                ledgerEntity.Narration = voucher.Narration;
                // The ledger reference number is the voucher's manual number, while the header
                // TransactionId is the voucher id and each amount's TransactionId is its line id.
                ledgerEntity.ReferenceNumber = voucher.ManualNumber;
                ledgerEntity.VoucherNumber = voucher.VoucherNumber;
                ledgerEntity.TransactionDate = voucher.Dated;
                ledgerEntity.TransactionId = voucher.VoucherId;
                ledgerEntity.VoucherTypeId = voucher.VoucherTypeId;
                ledgerEntity.YearId = this.YearId;
                ledgerEntity.VoucherId = voucher.VoucherId;

                ledgerEntity.LedgerAmount = new List<AccountLedgerAmountCustomEntity>();
                foreach (var lineItem in voucherLineItem)
                {
                    // Finds the ledger row stored for this line by TransactionId; carrying its
                    // LedgerId makes AddUpdateLedgerEntry update that row, and a line without one
                    // leaves LedgerId unset so a new row is created.
                    AccountLedger accountLedger = DataEntity.AccountLedgers.Where(w => w.TransactionId == lineItem.Id).FirstOrDefault();
                    AccountLedgerAmountCustomEntity amountEntity = new AccountLedgerAmountCustomEntity();
                    amountEntity.AccountId = lineItem.AccountId;
                    amountEntity.ParticularAccountId = lineItem.ParticularAccountId;
                    amountEntity.Amount = lineItem.Amount;
                    // DrCr is upper-cased and compared with the upper-cased enum name; for
                    // example, "debit" or "Debit" gives Debit, and any other text gives Credit.
                    amountEntity.AmountType = lineItem.DrCr.ToUpper(CultureInfo.InvariantCulture) ==
                        AmountTypeEnum.Debit.ToString().ToUpper() ? AmountTypeEnum.Debit : AmountTypeEnum.Credit;
                    amountEntity.Narration = lineItem.Narration;
                    amountEntity.SerialNumber = lineItem.SerialNumber;
                    amountEntity.BankName = lineItem.BankName;
                    amountEntity.ChequeNumber = lineItem.ChequeNo;
                    amountEntity.ChequeDate = lineItem.ChequeDate;
                    amountEntity.TransactionId = lineItem.Id;
                    if (accountLedger != null)
                    {
                        amountEntity.LedgerId = accountLedger.LedgerId;
                    }

                    ledgerEntity.LedgerAmount.Add(amountEntity);
                }

                // Decimal totals must be exactly equal; for example, a 1000 debit against credits
                // of 900 and 100 passes, while credits of 900 and 50 throw.
                decimal debitTotalAmount = ledgerEntity.LedgerAmount.Where(w => w.AmountType == AmountTypeEnum.Debit).Sum(m => m.Amount);
                decimal creditTotalAmount = ledgerEntity.LedgerAmount.Where(w => w.AmountType == AmountTypeEnum.Credit).Sum(m => m.Amount);

                if (debitTotalAmount != creditTotalAmount)
                {
                    throw new Exception("Debit and credit amounts are not matching");
                }

                this.AddUpdateLedgerEntry(ledgerEntity);

                SaveChanges(MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Method to Add/Update voucher to account ledger
        /// </summary>
        /// <param name="ledgerEntity">Ledger entity</param>
        private void AddUpdateLedgerEntry(AccountLedgerCustomEntity ledgerEntity)
        {
            // The catch only rethrows, so exceptions reach the caller unchanged.
            try
            {
                if (ledgerEntity != null)
                {
                    // remove ledger entries that is removed from ledger account line items
                    var accountLedger = DataEntity.AccountLedgers.Where(w => w.YearId == this.YearId && w.VoucherId == ledgerEntity.VoucherId);
                    // Stored rows for this voucher and year whose LedgerId no line carries are
                    // removed, which drops the ledger rows of deleted lines. The rows are listed
                    // before filtering, so the Contains test runs in memory.
                    foreach (AccountLedger len in accountLedger.ToList().Where(w =>
                        !ledgerEntity.LedgerAmount.Select(s => s.LedgerId).Contains(w.LedgerId)).ToList())
                    {
                        DataEntity.AccountLedgers.Remove(len);
                    }

                    foreach (var amountLineItem in ledgerEntity.LedgerAmount)
                    {
                        // An unset or unknown LedgerId finds nothing, so a new row with a fresh
                        // LedgerId is added.
                        AccountLedger ledger = DataEntity.AccountLedgers.Where(w => w.LedgerId == amountLineItem.LedgerId && w.YearId == YearId).SingleOrDefault();
                        if (ledger == null)
                        {
                            ledger = new AccountLedger();
                            ledger.BusinessId = this.BusinessId;
                            ledger.CreatedOn = DateTime.Now;
                            ledger.CreatedBy = this.UserId;
                            ledger.YearId = this.YearId;
                            ledger.LedgerId = Guid.NewGuid();
                            DataEntity.AccountLedgers.Add(ledger);
                        }

                        // Every descriptive field is refreshed on each save, and UpdatedOn and
                        // UpdatedBy are stamped on new rows too.
                        ledger.Narration = amountLineItem.Narration;
                        ledger.ReferenceNumber = ledgerEntity.ReferenceNumber;
                        ledger.VoucherNumber = ledgerEntity.VoucherNumber;
                        ledger.TransactionDate = ledgerEntity.TransactionDate;
                        ledger.VoucherTypeId = ledgerEntity.VoucherTypeId;
                        ledger.VoucherId = ledgerEntity.VoucherId;
                        ledger.TransactionId = amountLineItem.TransactionId;
                        ledger.AccountId = amountLineItem.AccountId;
                        ledger.ParticularAccountId = amountLineItem.ParticularAccountId;
                        ledger.SerialNumber = amountLineItem.SerialNumber;
                        ledger.BankName = amountLineItem.BankName;
                        ledger.ChequeDate = amountLineItem.ChequeDate;
                        ledger.ChequeNumber = amountLineItem.ChequeNumber;
                        ledger.UpdatedOn = DateTime.Now;
                        ledger.UpdatedBy = this.UserId;

                        // Exactly one side carries the amount; for example, a 500 debit stores
                        // DebitAmount 500 and CreditAmount 0.
                        if (amountLineItem.AmountType == AmountTypeEnum.Debit)
                        {
                            ledger.DebitAmount = amountLineItem.Amount;
                            ledger.CreditAmount = 0;
                        }
                        else
                        {
                            ledger.DebitAmount = 0;
                            ledger.CreditAmount = amountLineItem.Amount;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Queues a message per qualifying line and alert config through MessageOperations, reading
        /// line items from the voucher's own navigation collection. The catch below swallows any
        /// failure, so messages already queued stay and the caller is not told.
        /// </summary>
        public void AddVoucherAlertMessage(Voucher voucher, string dateFormat, string amountFromat, string businessName)
        {
            try
            {
                using (InitDataEntity())
                {
                    var voucherLineItem = voucher.VoucherLineItems;
                    if (voucherLineItem != null)
                    {
                        foreach (var vchItem in voucherLineItem)
                        {
                            // A line is skipped unless its account has a mailing address with at
                            // least an email or a first phone number.
                            var account = DataEntity.Accounts.Where(w => w.AccountId == vchItem.AccountId).FirstOrDefault();
                            if (account != null && account.AccountMailingAddress != null)
                            {
                                if (!string.IsNullOrEmpty(account.AccountMailingAddress.Email) ||
                                    !string.IsNullOrEmpty(account.AccountMailingAddress.Phone1))
                                {
                                    var balance = string.Empty;
                                    StringBuilder balanceText = new StringBuilder();
                                    // Alert configs and the cash voucher template are read again
                                    // for each qualifying line; every config in the table is
                                    // considered.
                                    List<AlertConfig> alertEntities = DataEntity.AlertConfigs.ToList();
                                    if (alertEntities != null)
                                    {
                                        var message = DataEntity.Templates.Where(w => w.TemplateId == (short)MessageTemplateEnum.CashVoucherEmail).FirstOrDefault();
                                        if (message != null)
                                        {
                                            // get the balance of account
                                            if (vchItem.SerialNumber <= 0)
                                            {
                                                // The balance is computed only for lines with
                                                // SerialNumber zero or below; other lines send an
                                                // empty balance. It sums all this year's ledger rows
                                                // for the account, which already include the voucher
                                                // just saved.
                                                decimal accountBalance = (from m in DataEntity.AccountLedgers
                                                                          where (m.AccountId == account.AccountId) &&
                                                                          (m.YearId == this.YearId)
                                                                          select m.DebitAmount - m.CreditAmount).Sum();
                                                // The sign becomes a suffix: debits 1500 and credits
                                                // 2000.456 give -500.456, shown as 500.46 Cr. The
                                                // number uses the current culture.
                                                balance = Math.Round(Math.Abs(accountBalance), 2).ToString() + ((accountBalance < 0) ? " Cr" : " Dr");
                                            }

                                            // Cheque text is added only for a real cheque date; a
                                            // null or DateTime.MinValue date leaves it empty, and
                                            // the bank name is followed by a line break.
                                            if (vchItem.ChequeDate.HasValue)
                                            {
                                                if (vchItem.ChequeDate.Value != DateTime.MinValue)
                                                {
                                                    balanceText.AppendLine(string.Format("Bnk: {0}", vchItem.BankName));
                                                    balanceText.Append(string.Format(" Chq: {0}", vchItem.ChequeNo));
                                                    balanceText.Append(string.Format(" Chq Dt: {0}", vchItem.ChequeDate.Value.ToString(dateFormat)));
                                                }
                                            }

                                            // The template body must use placeholders 0 to 5 in
                                            // this order: voucher number, voucher date, line
                                            // amount, cheque text, balance and business name.
                                            string messageText = string.Format(message.TemplateBody, voucher.VoucherNumber, voucher.Dated.ToString(dateFormat),
                                               vchItem.Amount.ToString(amountFromat), balanceText.ToString(), balance, businessName);

                                            MessageOperations messageBll = new MessageOperations();

                                            foreach (var item in alertEntities)
                                            {
                                                // Config type 1 sends to the email address and type
                                                // 3 to Phone1; each is used only when that contact
                                                // is present, and other types send nothing.
                                                if ((1 == item.AlertTypeId && !string.IsNullOrEmpty(account.AccountMailingAddress.Email))
                                                    || (3 == item.AlertTypeId && !string.IsNullOrEmpty(account.AccountMailingAddress.Phone1)))
                                                {
                                                    MessageEntity messageEntity = new MessageEntity();
                                                    messageEntity.AlertDate = DateTime.Now;
                                                    messageEntity.AlertTypeId = item.AlertTypeId;
                                                    messageEntity.ErrorMessage = string.Empty;
                                                    messageEntity.IsDelivered = false;
                                                    messageEntity.MessageBody = messageText;
                                                    // Messages are queued undelivered with an empty
                                                    // error, and the subject joins the business name and
                                                    // voucher number.
                                                    messageEntity.SendTo = 1 == item.AlertTypeId ? account.AccountMailingAddress.Email : account.AccountMailingAddress.Phone1;
                                                    messageEntity.Subject = string.Format("{0} - {1}", businessName, voucher.VoucherNumber);
                                                    messageBll.AddMessage(messageEntity);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Removes the voucher with its ledger rows, cost-centre rows, line items with their
        /// adjustments, and tax assessable values in one commit. Every failure, including a missing
        /// voucher, is returned as a DeleteFail result rather than thrown.
        /// </summary>
        public DeleteResult DeleteVoucher(Guid voucherId)
        {
            using (InitDataEntity())
            {
                DeleteResult deleteResult;
                var errors = new List<string>();

                try
                {
                    // The voucher is found by id alone, without a business or year filter.
                    var entity = DataEntity.Vouchers.SingleOrDefault(w => w.VoucherId == voucherId);
                    if (entity != null)
                    {
                        // Ledger and cost-centre rows are removed by voucher id, covering every
                        // line at once.
                        var ledger = DataEntity.AccountLedgers.Where(w => w.VoucherId == voucherId).ToList();
                        if (ledger != null)
                        {
                            foreach (AccountLedger len in ledger)
                            {
                                DataEntity.AccountLedgers.Remove(len);
                            }
                        }

                        var costCenter = DataEntity.CostCenterTransactions.Where(w => w.VoucherId == voucherId).ToList();
                        if (costCenter != null)
                        {
                            foreach (var item in costCenter)
                            {
                                DataEntity.CostCenterTransactions.Remove(item);
                            }
                        }

                        var lineItem = DataEntity.VoucherLineItems.Where(w => w.VoucherId == voucherId).ToList();
                        if (lineItem != null)
                        {
                            foreach (VoucherLineItem item in lineItem)
                            {
                                // Each line's bill adjustments and TaxAdvanceAdjustments1 rows go
                                // before the line, using ToList copies so removal does not change
                                // the loop's collection.
                                if (item.VoucherBillAdjustments != null)
                                {
                                    foreach (var billAdj in item.VoucherBillAdjustments.ToList())
                                    {
                                        DataEntity.VoucherBillAdjustments.Remove(billAdj);
                                    }
                                }

                                if (item.TaxAdvanceAdjustments1 != null)
                                {
                                    foreach (var taxAdvAdj in item.TaxAdvanceAdjustments1.ToList())
                                    {
                                        DataEntity.TaxAdvanceAdjustments.Remove(taxAdvAdj);
                                    }
                                }

                                DataEntity.VoucherLineItems.Remove(item);
                            }
                        }

                        // Tax assessable values hang off the voucher, not the lines, so they are
                        // cleared here after the lines.
                        if (entity.VoucherTaxAssessableValues != null && entity.VoucherTaxAssessableValues.Count > 0)
                        {
                            foreach (var voucherTaxAssessableValue in entity.VoucherTaxAssessableValues.ToList())
                            {
                                DataEntity.VoucherTaxAssessableValues.Remove(voucherTaxAssessableValue);
                            }
                        }

                        DataEntity.Vouchers.Remove(entity);

                        // One SaveChanges commits every removal together.
                        this.SaveChanges(MethodInfo.GetCurrentMethod());

                        // The removed entity is still in memory, so its number can be reported in
                        // the result.
                        deleteResult = new DeleteResult(voucherId, DeleteResult.DeleteState.DeleteSuccess, entity.VoucherNumber);
                    }
                    else
                    {
                        errors.Add("Voucher does not exist");
                        deleteResult = new DeleteResult(voucherId, DeleteResult.DeleteState.DeleteFail, errors);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including one from SaveChanges, is turned into a failed
                    // result carrying only its message.
                    deleteResult = new DeleteResult(voucherId, DeleteResult.DeleteState.DeleteFail, ex.Message);
                }

                return deleteResult;
            }
        }

        /// <summary>
        /// Method to get Voucher entity
        /// </summary>
        /// <param name="voucherId">Voucher Id</param>
        /// <returns>Voucher entity based on voucher id</returns>
        public VoucherCustomEntity GetVoucher(Guid voucherId)
        {

            // Loads a voucher of this business and year with each line's cost-centre rows
            // attached. An id that does not match gives null.
            CostCenterTransactionOperationsBAL bal = new CostCenterTransactionOperationsBAL(this.UserId, this.BusinessId, YearId);
            using (InitDataEntity())
            {
                // get voucher entity
                VoucherCustomEntity Entity = TypeAdapter.Adapt<Voucher, VoucherCustomEntity>(DataEntity.Vouchers.Where(w =>
                            w.VoucherId == voucherId && w.BusinessId == this.BusinessId && w.YearId == this.YearId).ToList().FirstOrDefault());
                if (Entity == null)
                {
                    return null;
                }

                // get cost center transactions
                var costCenterTransactions = bal.GetCostCenterTransactions(Entity.VoucherId, Entity.VoucherTypeId);
                if (costCenterTransactions != null && costCenterTransactions.Count > 0)
                {
                    foreach (var item in Entity.VoucherLineItems.ToList())
                    {
                        // Each line gets exactly the rows whose LineItemId equals its Id, an empty
                        // list when none match.
                        Entity.VoucherLineItems.Where(w => w.Id == item.Id).FirstOrDefault().CostCenterTransaction =
                                   costCenterTransactions.Where(w => w.LineItemId == item.Id).ToList();
                    }
                }

                return Entity;
            }
        }

        /// <summary>
        /// Filtered and ordered by date in the database, for this business and year only.
        /// </summary>
        public ReadOnlyCollection<VoucherCustomEntity> GetVoucherBySalesMan(Guid salesManId)
        {
            using (InitDataEntity())
            {
                return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>(DataEntity.Vouchers.Where(w => w.SalesManId == salesManId &&
                    w.BusinessId == this.BusinessId && w.YearId == this.YearId).OrderBy(o => o.Dated).ToList()));
            }
        }

        /// <summary>
        /// Method to get all vouchers
        /// </summary>
        /// <returns>Return ReadOnlyCollection<VoucherEntity></returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetAllVouchers()
        {
            using (InitDataEntity())
            {
                // Rows are loaded first and then ordered by date in memory.
                return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>(DataEntity.Vouchers.Where(w =>
                    w.BusinessId == this.BusinessId && w.YearId == this.YearId).ToList().OrderBy(o => o.Dated).ToList()));
            }
        }

        /// <summary>
        /// Method to get all vouchers
        /// </summary>
        /// <returns>Return ReadOnlyCollection<VoucherEntity></returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVouchersForExportByDateRange(DateTime startDate, DateTime endDate)
        {
            using (InitDataEntity())
            {
                // Both ends are inclusive and compared with time of day; if Dated carries a time,
                // an endDate at midnight leaves out later vouchers of that day.
                return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>(DataEntity.Vouchers.Where(w =>
                    w.BusinessId == this.BusinessId && w.YearId == this.YearId && w.Dated >= startDate && w.Dated <= endDate).ToList().OrderBy(o => o.Dated).ToList()));
            }
        }

        /// <summary>
        /// Method to get all vouchers based on voucher type
        /// </summary>
        /// <returns>Return ReadOnlyCollection<VoucherEntity></returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVouchers(VoucherTypeEnum voucherType)
        {
            using (InitDataEntity())
            {
                // The voucher type ids to include come from SystemOperationsBAL for the given
                // type, and Contains turns the list into an IN filter in the query.
                var vchBAL = new SystemOperationsBAL(this.UserId, this.BusinessId, this.YearId);
                List<short> lstVoucherType = vchBAL.GetVoucherTypes(voucherType).Select(s => s.VoucherTypeId).ToList();

                var entity = new List<Voucher>();
                if (estimateTypeEnum == EstimateTypeEnum.Estimate)
                {
                    entity = DataEntity.Vouchers.Where(w => lstVoucherType.Contains(w.VoucherTypeId) &&
                        w.BusinessId == this.BusinessId && w.YearId == this.YearId).ToList();
                }
                else
                {
                    entity = DataEntity.Vouchers.Where(w => lstVoucherType.Contains(w.VoucherTypeId) &&
                        w.BusinessId == this.BusinessId && w.YearId == this.YearId).ToList();
                }

                // Ordering by date happens in memory on the loaded list before mapping.
                return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>
                    (entity.OrderBy(o => o.Dated).ToList()));
            }
        }

        /// <summary>
        /// Method to get vouchers list starts with reference number
        /// </summary>
        /// <param name="voucherTypeId">Voucher Type Id</param>
        /// <param name="refNumberStart">Refernece number pattern</param>
        /// <returns>Return Read only collection of vouchers</returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVoucherStartWithRefNumber(short voucherTypeId, string refNumberStart)
        {
            using (InitDataEntity())
            {
                // The prefix match runs inside the database query on ManualNumber, so case
                // handling follows the database, and results are ordered by date.
                return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>
                    (DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.ManualNumber.StartsWith(refNumberStart) &&
                        w.BusinessId == this.BusinessId && w.YearId == this.YearId).OrderBy(o => o.Dated).ToList()));
            }
        }

        /// <summary>
        /// Method to get vouchers list ends with reference number
        /// </summary>
        /// <param name="voucherTypeId">Voucher Type Id</param>
        /// <param name="refNumberStart">Refernece number pattern</param>
        /// <returns>Return Read only collection of vouchers</returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVoucherEndWithRefNumber(short voucherTypeId, string refNumberStart)
        {
            using (InitDataEntity())
            {
                // Same as the prefix search, but the manual number must end with the given text.
                return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>
                    (DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.ManualNumber.EndsWith(refNumberStart) &&
                        w.BusinessId == this.BusinessId && w.YearId == this.YearId).OrderBy(o => o.Dated).ToList()));
            }
        }

        /// <summary>
        /// Method to get vouchers list contains with reference number
        /// </summary>
        /// <param name="voucherTypeId">Voucher Type Id</param>
        /// <param name="refNumberStart">Refernece number pattern</param>
        /// <returns>Return Read only collection of vouchers</returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVoucherContainRefNumber(short voucherTypeId, string refNumberStart)
        {
            using (InitDataEntity())
            {
                // Matches the text anywhere in the manual number.
                return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>
                    (DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.ManualNumber.Contains(refNumberStart) &&
                        w.BusinessId == this.BusinessId && w.YearId == this.YearId).OrderBy(o => o.Dated).ToList()));
            }
        }

        /// <summary>
        /// Method to get voucher list equal to reference
        /// </summary>
        /// <param name="voucherTypeId">Voucher Type Id</param>
        /// <param name="refNumberStart">Refernece number pattern</param>
        /// <returns>Return Read only collection of vouchers</returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVoucherEqualRefNumber(short voucherTypeId, string refNumberStart)
        {
            using (InitDataEntity())
            {
                // Needs the whole manual number to equal the text.
                return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>
                    (DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.ManualNumber.Equals(refNumberStart) &&
                        w.BusinessId == this.BusinessId && w.YearId == this.YearId).OrderBy(o => o.Dated).ToList()));
            }
        }

        /// <summary>
        /// Method to get vouchers list starts with narration
        /// </summary>
        /// <param name="voucherTypeId">Voucher Type Id</param>
        /// <param name="narration">Narration pattern</param>
        /// <returns>Return Read only collection of vouchers</returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVoucherStartWithNarration(short voucherTypeId, string narration)
        {
            using (InitDataEntity())
            {
                // The narration searches mirror the manual number searches; this one matches a
                // narration prefix.
                return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>
                    (DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.Narration.StartsWith(narration) &&
                        w.BusinessId == this.BusinessId && w.YearId == this.YearId).OrderBy(o => o.Dated).ToList()));
            }
        }

        /// <summary>
        /// Method to get vouchers list ends with narration
        /// </summary>
        /// <param name="voucherTypeId">Voucher Type Id</param>
        /// <param name="narration">Narration pattern</param>
        /// <returns>Return Read only collection of vouchers</returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVoucherEndWithNarration(short voucherTypeId, string narration)
        {
            using (InitDataEntity())
            {
                // Matches narrations ending with the given text.
                return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>
                    (DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.Narration.EndsWith(narration) &&
                        w.BusinessId == this.BusinessId && w.YearId == this.YearId).OrderBy(o => o.Dated).ToList()));
            }
        }

        /// <summary>
        /// Method to get vouchers list contains with narration
        /// </summary>
        /// <param name="voucherTypeId">Voucher Type Id</param>
        /// <param name="narration">Narration pattern</param>
        /// <returns>Return Read only collection of vouchers</returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVoucherContainNarration(short voucherTypeId, string narration)
        {
            using (InitDataEntity())
            {
                // Matches the text anywhere in the narration.
                return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>
                    (DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.Narration.Contains(narration) &&
                        w.BusinessId == this.BusinessId && w.YearId == this.YearId).OrderBy(o => o.Dated).ToList()));
            }
        }

        /// <summary>
        /// Method to get voucher list equal to narration
        /// </summary>
        /// <param name="voucherTypeId">Voucher Type Id</param>
        /// <param name="narration">Narration pattern</param>
        /// <returns>Return Read only collection of vouchers</returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVoucherEqualNarration(short voucherTypeId, string narration)
        {
            using (InitDataEntity())
            {
                // Needs the whole narration to equal the text.
                return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>
                    (DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.Narration.Equals(narration) &&
                        w.BusinessId == this.BusinessId && w.YearId == this.YearId).OrderBy(o => o.Dated).ToList()));
            }
        }

        /// <summary>
        /// Method to get voucher list equal to voucher date
        /// </summary>
        /// <param name="voucherTypeId">Voucher Type Id</param>
        /// <param name="voucherDate">Voucher date</param>
        /// <returns>Return Read only collection of vouchers</returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVoucherEqualVoucherDate(short voucherTypeId, DateTime voucherDate)
        {
            using (InitDataEntity())
            {
                // Equality includes time of day, so a date at midnight matches only vouchers
                // stored at exactly midnight.
                return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>
                    (DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.Dated == voucherDate &&
                        w.BusinessId == this.BusinessId && w.YearId == this.YearId).OrderBy(o => o.Dated).ToList()));
            }
        }

        /// <summary>
        /// Method to get max voucher number for particular voucher type
        /// </summary>
        /// <param name="voucherTypeId">Voucher type id</param>
        /// <returns>Return voucher number for voucher type </returns>
        public long GetVoucherNumberTillDate(short voucherTypeId, DateTime startDate)
        {
            // Returns the highest sequence number of this type and year strictly before startDate,
            // filtering on year and type only. For example, sequences 1, 2 and 3 before the date
            // and 4 after give 3; none before gives 0.
            using (InitDataEntity())
            {
                var result = DataEntity.Vouchers.Where(w => w.YearId == this.YearId && w.VoucherTypeId == voucherTypeId
                    && w.Dated < startDate);
                // The count query guards Max, which would fail on an empty set of non-nullable
                // values, at the cost of a second round trip.
                if (result != null && result.Count() > 0)
                {
                    return DataEntity.Vouchers.Where(w => w.YearId == this.YearId && w.VoucherTypeId == voucherTypeId
                    && w.Dated < startDate).Max(m => m.SequenceNumber);
                }

                return 0;
            }
        }

        /// <summary>
        /// Method to get vouchers of particular voucher type within a date range
        /// </summary>
        /// <param name="voucherTypeId">Voucher type id</param>
        /// <returns>Return list of vouchers ordered by date and sequence number</returns>
        public List<VoucherCustomEntity> GetVoucherListByDateRange(short voucherTypeId, DateTime startDate, DateTime tillDate)
        {
            using (InitDataEntity())
            {
                // Selects only the listed columns in the query, with both dates inclusive,
                // filtering on year and type.
                var result = from m in DataEntity.Vouchers.Where(w => w.YearId == this.YearId && w.VoucherTypeId == voucherTypeId
                    && (w.Dated >= startDate && w.Dated <= tillDate))
                             select new VoucherCustomEntity
                             {
                                 Dated = m.Dated,
                                 VoucherId = m.VoucherId,
                                 VoucherTypeId = m.VoucherTypeId,
                                 VoucherNumber = m.VoucherNumber,
                                 ManualNumber = m.ManualNumber,
                                 TotalAmount = m.TotalAmount,
                                 SequenceNumber = m.SequenceNumber,
                                 Narration = m.Narration,
                                 YearId = m.YearId,
                                 BusinessId = m.BusinessId
                             };
                // Ties on date are broken by sequence; for example, two vouchers on one day with
                // sequences 5 and 3 come back 3 then 5.
                return result.OrderBy(o => o.Dated).ThenBy(t => t.SequenceNumber).ToList();
            }
        }

        /// <summary>
        /// Method to set the number of a voucher (its manual number too where that was the same)
        /// </summary>
        /// <param name="voucherId">Voucher id</param>
        /// <param name="voucherNumber">Voucher number</param>
        /// <returns>Return the new number of the voucher</returns>
        public string SetVoucherNumber(Guid voucherId, long voucherNumber)
        {
            using (InitDataEntity())
            {
                // Found by year and id only.
                var voucherEntity = DataEntity.Vouchers.Where(w => w.YearId == this.YearId && w.VoucherId == voucherId).FirstOrDefault();
                if (voucherEntity != null)
                {
                    // The number is the type's prefix, the number, then the suffix. For example,
                    // prefix "INV/" with number 42 and an empty suffix gives "INV/42". The manual
                    // number takes it only where it was the voucher's own number: a purchase keeps
                    // the supplier's bill number there.
                    string number = string.Format("{0}{1}{2}",
                        voucherEntity.VoucherType.Prefix, voucherNumber, voucherEntity.VoucherType.Sufix);
                    if (voucherEntity.ManualNumber == voucherEntity.VoucherNumber)
                    {
                        voucherEntity.ManualNumber = number;
                    }
                    // Only the display strings change; SequenceNumber keeps its stored value.
                    voucherEntity.VoucherNumber = number;
                    SaveChanges(MethodInfo.GetCurrentMethod());

                    return number;
                }
            }

            // Returned when no voucher of this year has the id, with nothing saved.
            return string.Empty;
        }

        /// <summary>
        /// Method to get list of pending tax advances for selected account
        /// </summary>
        /// <param name="accountId">Account id</param>
        /// <returns>Return list of advance adjustment selection entity</returns>
        public List<AdvanceAdjustmentSelectEntity> GetAdvanceAdjustmentSelectList(Guid accountId)
        {
            using (InitDataEntity())
            {
                // Lists an account's open tax advances. Each adjustment counts toward its
                // RefundVoucherLineItemId when set, else its own line, and groups also need equal
                // date, number and percentage. A group's debits minus credits must stay above
                // zero: a 1000 advance with a 400 refund against it lists 600, and a full 1000
                // refund drops it. Grouping runs in memory after the join.
                return DataEntity.TaxAdvanceAdjustments.Where(w => w.AccountId == accountId).
                   Join(DataEntity.VoucherLineItems, adv => adv.VoucherLineItemId, vl => vl.Id, ((adv, vl) => new { adv, vl })).
                   Join(DataEntity.Vouchers, v => v.vl.VoucherId, v => v.VoucherId, ((h, v) => new
                   {
                       ReferenceLineitemId = (h.adv.RefundVoucherLineItemId == null || !h.adv.RefundVoucherLineItemId.HasValue) ?
                           h.adv.VoucherLineItemId : h.adv.RefundVoucherLineItemId,
                       ReceiptDate = h.adv.RefDate,
                       ReferenceNumber = h.adv.RefNumber,
                       AdvanceTaxPercentage = h.adv.TaxPercentage,
                       DebitAmount = h.adv.IsDebit ? h.adv.Amount : 0,
                       CreditAmount = !h.adv.IsDebit ? h.adv.Amount : 0
                   })).ToList().GroupBy(g => new { g.ReferenceLineitemId, g.ReceiptDate, g.ReferenceNumber, g.AdvanceTaxPercentage }).Select(s => new AdvanceAdjustmentSelectEntity
                   {
                       ReferenceLineitemId = s.Key.ReferenceLineitemId,
                       ReceiptDate = s.Key.ReceiptDate,
                       AdvanceReferenceNumber = s.Key.ReferenceNumber,
                       AdvanceAmount = s.Sum(m => (m.DebitAmount) - (m.CreditAmount)),
                       AdvanceTaxPercentage = s.Key.AdvanceTaxPercentage
                   }).Where(w => w.AdvanceAmount > 0).OrderBy(o => o.ReceiptDate).ToList();
            }
        }

        /// <summary>
        /// Method to check for duplicate reference number
        /// </summary>
        /// <param name="voucherId">Voucher Id</param>
        /// <param name="parentVoucherType">Parent Voucher Type</param>
        /// <param name="number">Number</param>
        /// <returns>Return bool</returns>
        public bool IsDuplicate(Guid voucherId, VoucherTypeEnum parentVoucherType, string number)
        {
            // Another voucher of this year whose type has the same parent type and whose manual
            // number equals the given one counts as a duplicate. Passing Guid.Empty for a new
            // voucher compares against all of them.
            bool duplicate = false;
            // An empty or null number is never a duplicate and runs no query.
            if (!string.IsNullOrEmpty(number))
            {
                using (InitDataEntity())
                {
                    duplicate =
                        DataEntity.Vouchers.Where(w => w.YearId == this.YearId && w.VoucherId != voucherId &&
                                w.VoucherType.ParentVoucherTypeId == (short)parentVoucherType && w.ManualNumber == number).Any();
                }
            }

            return duplicate;
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Method to get max voucher date of particular voucher type.
        /// </summary>
        /// <param name="voucherTypeId">Voucher type id</param>
        /// <returns>Return max date for particular voucher type</returns>
        private DateTime? GetMaxVoucherDate(short voucherTypeId)
        {
            using (InitDataEntity())
            {
                DateTime? maxDate = null;
                // Any guards Max against an empty set; with no vouchers of this type in this
                // business and year the result stays null, which makes every back-date check above
                // pass.
                if (DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.YearId == YearId && w.BusinessId == this.BusinessId).Any())
                {
                    // The latest Dated includes time of day, and it is the value IsBackDateEntry
                    // compares against.
                    maxDate = DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.YearId == YearId && w.BusinessId == this.BusinessId).Max(m => m.Dated);
                }

                return maxDate;
            }
        }

        #endregion Private methods
        #endregion Private methods
    }
}
