#region NameSpaces

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Reflection;
using FastMapper;
using RenneLia.BAL.CommonOperations;
using RenneLia.BAL.BaseClasses;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.CommonEntities;
using RenneLia.Common.DeleteOperations;
using RenneLia.DAL.GistData;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Vouchers.AccountEntities;

#endregion

#region Header

//--------------------------------------------------------------------
// PROJECT      :   GIST 
// MODULE       :   ACCOUNTS
// SUB-MODULE   :   VOUCHERS
// CLASS        :   VOUCHER
// FUNCTION     :   Voucher Operations
// DESCRIPTION  :   This class will deal with the Voucher and used as the operative class for operation over the data store.
//--------------------------------------------------------------------

#endregion Header

namespace RenneLia.BusinessLayer.FinancialManagement.Vouchers
{
    /// <summary>
    ///   This class will deal with the Voucher and used as the operative class for operation over the data store.
    /// </summary>
    public class VoucherOperationsBAL : BaseClass
    {
        private EstimateTypeEnum estimateTypeEnum;

        #region Constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref = "VoucherOperationsBAL" /> class.
        /// </summary>
        /// <param name = "userId">The user id.</param>
        /// <param name = "businessId">The business id.</param>
        /// <param name = "yearId">The year id.</param>
        public VoucherOperationsBAL(EstimateTypeEnum estimateType, Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
            estimateTypeEnum = estimateType;
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref = "VoucherOperationsBAL" /> class.
        /// </summary>
        /// <param name = "dataEntity">The data Entity</param>
        /// <param name = "userId">The user id.</param>
        /// <param name = "businessId">The business id.</param>
        /// <param name = "yearId">The year id.</param>
        public VoucherOperationsBAL(GistEntities dataEntity, EstimateTypeEnum estimateType, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {
            estimateTypeEnum = estimateType;
        }

        #endregion Constructors

        #region Methods

        #region Voucher

        /// <summary>
        ///   Adds or updates a Voucher.
        /// </summary>
        /// <param name = "voucherEntity">The voucher entity.</param>
        /// <returns>
        ///   Voucher Id if added/updated successfully else Guid.Empty
        /// </returns>
        public Guid AddUpdateVoucher(VoucherCustomEntity voucherEntity)
        {
            //check for existing Voucher
            Voucher voucher = DataEntity.Vouchers.Where(w => w.BusinessId.Equals(BusinessId) && w.VoucherId == voucherEntity.VoucherId).SingleOrDefault();
            //set update entities
            if (voucher != null)
            {
                voucher.UpdatedOn = DateTime.Now;
                voucher.UpdatedBy = UserId;
            }
            else //set new entities
            {
                voucher = new Voucher();
                // An empty incoming VoucherId means a new key is generated; a non-empty one is
                // kept so the caller can refer to the voucher and its lines before saving.
                voucher.VoucherId = voucherEntity.VoucherId == Guid.Empty ? Guid.NewGuid() : voucherEntity.VoucherId;
                
                long sequenceNumber;
                //get the new voucher number
                string voucherNumber = GetMaxVoucherNumber(voucherEntity.VoucherTypeId, out sequenceNumber);

                voucher.BusinessId = this.BusinessId;
                voucher.YearId = this.YearId;
                voucher.CreatedOn = DateTime.Now;
                voucher.CreatedBy = UserId;
                voucher.SequenceNumber = sequenceNumber;
                
                //if VoucherNumber to be auto genearated set voucherNumber else set the given VoucherNumber
                voucher.VoucherNumber = string.IsNullOrEmpty(voucherEntity.VoucherNumber) ? voucherNumber : voucherEntity.VoucherNumber;

                // Only EstimateTypeEnum.Vouchers gives a non-estimate; Estimates and All both mark
                // the new voucher as an estimate.
                voucher.IsEstimate = estimateTypeEnum == EstimateTypeEnum.Vouchers ? false : true;

                voucher.VoucherTypeId = voucherEntity.VoucherTypeId;
                DataEntity.Vouchers.Add(voucher);
            }

            #region Update details

            // These fields are overwritten on both add and update, so an update with a null
            // Narration or ManualNumber clears the stored value.
            voucher.Dated = voucherEntity.Dated;
            voucher.ManualNumber = voucherEntity.ManualNumber;
            voucher.Narration = voucherEntity.Narration;
            voucher.TotalAmount = voucherEntity.TotalAmount;
            CostCenterTransactionOperationsBAL costCenterTransactionOperationsBAL = new CostCenterTransactionOperationsBAL(DataEntity, UserId, BusinessId, YearId);
            TaxAssessOperationsBAL taxAssessOperationsBAL = new TaxAssessOperationsBAL(DataEntity, UserId, BusinessId, YearId);

            #region UpdateLineItems

            bool isNewLineItem = false;
            VoucherLineItem voucherLineItem;
            foreach (VoucherLineItemCustomEntity lineItem in voucherEntity.VoucherLineItems)
            {
                // A line item counts as new when its Id is not yet on this voucher; the flag is
                // passed to the tax assessment so it can insert rather than update. The client
                // supplies the Id, so a new line keeps the Id it was sent with.
                if (voucher.VoucherLineItems.Where(w => w.Id.Equals(lineItem.Id)).FirstOrDefault() == null)
                {
                    isNewLineItem = true;
                    voucherLineItem = new VoucherLineItem();
                    voucherLineItem.Id = lineItem.Id;
                    voucherLineItem.VoucherId = voucher.VoucherId;
                    DataEntity.VoucherLineItems.Add(voucherLineItem);
                }
                else
                {
                    // Re-read from the context rather than from voucher.VoucherLineItems so the
                    // tracked entity is the one edited; SingleOrDefault throws if two rows share
                    // this Id.
                    voucherLineItem = DataEntity.VoucherLineItems.Where(w => w.Id.Equals(lineItem.Id)).SingleOrDefault();
                    isNewLineItem = false;
                }

                voucherLineItem.AccountId = lineItem.AccountId;
                voucherLineItem.BankName = lineItem.BankName;
                voucherLineItem.ChequeDate = lineItem.ChequeDate;
                voucherLineItem.ChequeNo = lineItem.ChequeNo;
                voucherLineItem.DrCr = lineItem.DrCr;
                voucherLineItem.Amount = lineItem.Amount;
                voucherLineItem.Narration = lineItem.Narration;
                voucherLineItem.SerialNumber = lineItem.SerialNumber;

                //Add/Update TaxAssessOperationsBAL
                voucherLineItem.AssessValue = lineItem.AssessValue;
                // Tax assessment is written only when a value is given; a line whose value becomes
                // null keeps any earlier assessment row.
                if (lineItem.AssessValue != null)
                {
                    taxAssessOperationsBAL.AddUpdateTaxAssessValue(isNewLineItem, voucher.VoucherId, voucherLineItem.Id, voucherLineItem.Amount, voucherLineItem.AccountId, lineItem.AssessValue.Value);
                }

                //Add/Update CostCenterTransaction
                if (lineItem.CostCenterTransaction != null && lineItem.CostCenterTransaction.Count > 0)
                {
                    // Cost-centre rows take the voucher date and number, so they carry the values
                    // set above on this same save.
                    costCenterTransactionOperationsBAL.AddUpdateCostCenterTransaction(lineItem.CostCenterTransaction, voucher.VoucherTypeId, voucher.VoucherId, voucherLineItem.Id, voucher.Dated, voucher.VoucherNumber);
                }

                if (lineItem.VoucherBillAdjustments != null)
                {
                    //Add/Update VoucherBillAdjustments
                    foreach (VoucherBillAdjustmentCustomEntity voucherBillAdjustmentCustomEntity in lineItem.VoucherBillAdjustments)
                    {
                        // An adjustment not found by its Id gets a fresh Guid, so the incoming Id
                        // is dropped for new adjustments and a resend creates another row.
                        VoucherBillAdjustment voucherBillAdjustment = DataEntity.VoucherBillAdjustments.Where(w => w.Id == voucherBillAdjustmentCustomEntity.Id && w.BusinessId == BusinessId).SingleOrDefault();
                        if (voucherBillAdjustment == null)
                        {
                            voucherBillAdjustment = new VoucherBillAdjustment();
                            voucherBillAdjustment.Id = Guid.NewGuid();
                            DataEntity.VoucherBillAdjustments.Add(voucherBillAdjustment);
                        }

                        voucherBillAdjustment.PendingBillId = voucherBillAdjustmentCustomEntity.PendingBillId;
                        // The adjustment takes its account from the line item rather than from the
                        // adjustment entity.
                        voucherBillAdjustment.AccountId = lineItem.AccountId;
                        voucherBillAdjustment.AdjustedAmount = voucherBillAdjustmentCustomEntity.AdjustedAmount;
                        voucherBillAdjustment.AdjustTypeId = voucherBillAdjustmentCustomEntity.AdjustTypeId;
                        voucherBillAdjustment.BusinessId = BusinessId;
                        voucherBillAdjustment.VoucherId = voucher.VoucherId;
                        voucherBillAdjustment.VoucherLineItemId = lineItem.Id;
                        voucherBillAdjustment.VoucherTypeId = voucher.VoucherTypeId;
                        voucherBillAdjustment.IsDebit = voucherBillAdjustmentCustomEntity.IsDebit;
                    }
                }
            }

            #endregion UpdateLineItems

            #region Delete Other LineItems

            // Lines are matched against the incoming list by Id after the update loop, so any
            // stored line whose Id was not sent is removed. An empty incoming list removes every
            // stored line of the voucher.
            List<VoucherLineItem> voucherLineItems = DataEntity.VoucherLineItems.Where(w => w.VoucherId.Equals(voucher.VoucherId)).ToList();
            // Filtering is done in memory after ToList, so the Contains check runs over the
            // incoming line list rather than in the database query.
            voucherLineItems = voucherLineItems.Where(w => !voucherEntity.VoucherLineItems.Select(s => s.Id)
                                                             .Contains(w.Id))
                                               .ToList();
           
            foreach (VoucherLineItem item in voucherLineItems)
            {
                DataEntity.VoucherLineItems.Remove(item);
            }

            #endregion Delete Other LineItems

            #endregion Update Details

            #region Add Voucher To Ledger

            // Ledger posting runs after the line items are staged, and it saves the context
            // itself, so the voucher and its lines are written by that call before the SaveChanges
            // below.
            AddUpdateVoucherToLedger(voucher, voucherEntity.VoucherLineItems);

            #endregion Add Voucher To Ledger

            //save changes
            SaveChanges(MethodBase.GetCurrentMethod());
            return voucher.VoucherId;
        }

        /// <summary>
        ///   Adds or updates a ledger entry for the given voucher.
        /// </summary>
        /// <param name = "voucher">The voucher.</param>
        /// <param name = "voucherLineItem">The voucher line items.</param>
        private void AddUpdateVoucherToLedger(Voucher voucher, List<VoucherLineItemCustomEntity> voucherLineItem)
        {
            AccountLedgerOperationsBAL ledgerOperationsBAL = new AccountLedgerOperationsBAL(DataEntity, UserId, BusinessId, YearId);
            AccountLedgerCustomEntity accountLedger = new AccountLedgerCustomEntity(); 
            
            accountLedger.BusinessId = BusinessId;
            accountLedger.CreatedBy = UserId;
            accountLedger.CreatedOn = DateTime.Now;
            accountLedger.IsEstimateEntry = voucher.IsEstimate;
            accountLedger.Narration = voucher.Narration;
            accountLedger.ReferenceNumber = voucher.ManualNumber;
            accountLedger.VoucherNumber = voucher.VoucherNumber;
            accountLedger.TransactionDate = voucher.Dated;
            accountLedger.TransactionId = voucher.VoucherId;
            accountLedger.VoucherTypeId = voucher.VoucherTypeId;
            accountLedger.YearId = YearId;
            accountLedger.VoucherId = voucher.VoucherId;
            accountLedger.LedgerAmount = new List<AccountLedgerAmountCustomEntity>();

            foreach (VoucherLineItemCustomEntity lineItem in voucherLineItem)
            {
                // An existing ledger row is found by the line item Id used as TransactionId; when
                // one is found its LedgerId is carried over so that line is updated rather than
                // posted again.
                var ledger = DataEntity.AccountLedgers.Where(w => w.TransactionId == lineItem.Id).FirstOrDefault();

                AccountLedgerAmountCustomEntity accountLedgerAmount = new AccountLedgerAmountCustomEntity();
                accountLedgerAmount.AccountId = lineItem.AccountId;
                accountLedgerAmount.ParticularAccountId = lineItem.ParticularAccountId;
                accountLedgerAmount.Amount = lineItem.Amount;
                // DrCr is compared without regard to case against the DebitAmount enum name; any
                // other value, including a different spelling, is posted as a credit. A null DrCr
                // throws here.
                accountLedgerAmount.AmountType = lineItem.DrCr.ToUpper(CultureInfo.InvariantCulture) == AmountTypeEnum.DebitAmount.ToString().ToUpper() ? AmountTypeEnum.DebitAmount : AmountTypeEnum.CreditAmount;
                accountLedgerAmount.Narration = lineItem.Narration;
                accountLedgerAmount.SerialNumber = lineItem.SerialNumber;
                accountLedgerAmount.BankName = lineItem.BankName;
                accountLedgerAmount.ChequeNumber = lineItem.ChequeNo;
                accountLedgerAmount.ChequeDate = lineItem.ChequeDate;
                accountLedgerAmount.TransactionId = lineItem.Id;
                
                if (ledger != null)
                {
                    accountLedgerAmount.LedgerId = ledger.LedgerId;
                }

                accountLedger.LedgerAmount.Add(accountLedgerAmount);
            }
            ledgerOperationsBAL.AddUpdateLedgerEntry(accountLedger);
            // Saves inside the ledger step, so a failure here leaves the voucher changes unsaved
            // while ledger changes may already be staged in the shared context.
            SaveChanges(MethodBase.GetCurrentMethod());
        }

        /// <summary>
        ///   Deletes a Voucher.
        /// </summary>
        /// <param name = "voucherId">The voucher id.</param>
        /// <returns>
        ///   <see cref = "DeleteResult" /> of the Voucher deleted
        /// </returns>
        public DeleteResult DeleteVoucher(Guid voucherId)
        {
            DeleteResult deleteResult;
            List<string> validationResults = new List<string>();
            try
            {
                // Only vouchers of the current business are deleted; the year is not checked, so a
                // voucher from another year of the same business is also removed.
                var voucher = DataEntity.Vouchers.Where(w => w.VoucherId == voucherId && w.BusinessId.Equals(BusinessId)).SingleOrDefault();
                if (voucher != null)
                {
                    #region Delete AccountLedger

                    // Ledger rows, bill adjustments and line items are removed before the voucher
                    // itself so no child row refers to a removed voucher when the changes are
                    // saved.
                    List<AccountLedger> accountLedgers = DataEntity.AccountLedgers.Where(w => w.VoucherId == voucherId).ToList();
                    if (accountLedgers != null)
                    {
                        foreach (AccountLedger accountLedger in accountLedgers)
                        {
                            DataEntity.AccountLedgers.Remove(accountLedger);
                        }
                    }

                    #endregion Delete AccountLedger

                    #region Delete VoucherBillAdjustments

                    List<VoucherBillAdjustment> voucherBillAdjustments = DataEntity.VoucherBillAdjustments.Where(w => w.VoucherId == voucherId).ToList();
                    if (voucherBillAdjustments != null)
                    {
                        foreach (VoucherBillAdjustment voucherBillAdjustment in voucherBillAdjustments)
                        {
                            DataEntity.VoucherBillAdjustments.Remove(voucherBillAdjustment);
                        }
                    }

                    #endregion Delete VoucherBillAdjustments

                    #region Delete VoucherLineItems

                    List<VoucherLineItem> voucherLineItems = DataEntity.VoucherLineItems.Where(w => w.VoucherId == voucherId).ToList();
                    if (voucherLineItems != null)
                    {
                        foreach (VoucherLineItem voucherLineItem in voucherLineItems)
                        {
                            DataEntity.VoucherLineItems.Remove(voucherLineItem);
                        }
                    }

                    #endregion Delete VoucherLineItems

                    DataEntity.Vouchers.Remove(voucher);
                    SaveChanges(MethodBase.GetCurrentMethod());
                    // The voucher number is read after the save; the entity object still holds it
                    // after removal.
                    deleteResult = new DeleteResult(voucherId, DeleteResult.DeleteState.Success, voucher.VoucherNumber);
                }
                else
                {
                    validationResults.Add("Voucher does not exist");
                    deleteResult = new DeleteResult(voucherId, DeleteResult.DeleteState.Failure, validationResults);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from SaveChanges, is returned as a Failure with its
                // message instead of being thrown to the caller.
                deleteResult = new DeleteResult(voucherId, DeleteResult.DeleteState.Failure, ex.Message);
            }

            return deleteResult;
        }

        /// <summary>
        ///   Gets the Voucher.
        /// </summary>
        /// <param name = "voucherId">The voucher id.</param>
        /// <returns>
        ///   <see cref = "VoucherCustomEntity" /> for the given identifier.
        /// </returns>
        public VoucherCustomEntity GetVoucher(Guid voucherId)
        {
            // Filters by business and year; when no voucher matches, the adapted entity is null
            // and null is returned.
            VoucherCustomEntity voucherEntity = TypeAdapter.Adapt<Voucher, VoucherCustomEntity>(DataEntity.Vouchers.Where(w => w.VoucherId == voucherId && w.BusinessId.Equals(BusinessId) && w.YearId == YearId).ToList().FirstOrDefault());
            if (voucherEntity == null)
            {
                return null;
            }

            //get cost center transaction for voucher based on voucher and line items
            //mapping created in VoucherMapping, & CostCenterTransactionMapping
            CostCenterTransactionOperationsBAL costCenterTransactionOperationsBAL = new CostCenterTransactionOperationsBAL(DataEntity, UserId, BusinessId, YearId);
            List<CostCenterTransactionEntity> costCentertransaction = costCenterTransactionOperationsBAL.GetCostCenterTransactions(voucherEntity.VoucherId, voucherEntity.VoucherTypeId);

            // Each line receives only the cost-centre rows whose LineItemId matches its Id; lines
            // keep what the mapper gave them when no rows exist for the voucher.
            foreach (VoucherLineItemCustomEntity item in voucherEntity.VoucherLineItems.ToList())
            {
                if (costCentertransaction != null && costCentertransaction.Count > 0)
                {
                    var costCenter = voucherEntity.VoucherLineItems.Where(w => w.Id.Equals(item.Id)).FirstOrDefault();
                    costCenter.CostCenterTransaction = costCentertransaction.Where(w => w.LineItemId .Equals(item.Id)).ToList();
                }
            }

            return voucherEntity;
        }

        /// <summary>
        ///   Gets all Vouchers.
        /// </summary>
        /// <returns>
        ///   <see cref = "VoucherCustomEntity" /> Collection of all the Voucher.
        /// </returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetAllVouchers()
        {
            // Sorting by Dated is done in memory after loading, and vouchers of every estimate
            // state are returned here.
            List<Voucher> vouchers = DataEntity.Vouchers.Where(w => w.BusinessId.Equals(BusinessId) && w.YearId == YearId).ToList();
            return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>(vouchers.OrderBy(o => o.Dated).ToList()));
        }

        /// <summary>
        ///   Gets vouchers by voucherType.
        /// </summary>
        /// <param name = "voucherType">Type of the voucher.</param>
        /// <returns>
        ///   Collection of Vouchers by voucherType.
        /// </returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVouchers(VoucherTypeEnum voucherType)
        {
            // The voucher type enum is expanded to all matching VoucherTypeId values, so one call
            // can return several voucher types.
            List<short> lstVoucherType = (from s in new SystemOperationsBAL(UserId, BusinessId, YearId).GetVoucherTypes(voucherType)
                                          select s.VoucherTypeId).ToList();

            List<Voucher> vouchers;
            // All returns vouchers and estimates together; Estimates returns only estimates; every
            // other value returns only non-estimates.
            if (estimateTypeEnum == EstimateTypeEnum.All)
                vouchers = DataEntity.Vouchers.Where(w => lstVoucherType.Contains(w.VoucherTypeId) && w.BusinessId.Equals(BusinessId) && w.YearId == YearId).ToList();
            else if (estimateTypeEnum == EstimateTypeEnum.Estimates)
                vouchers = DataEntity.Vouchers.Where(w => lstVoucherType.Contains(w.VoucherTypeId) && w.BusinessId.Equals(BusinessId) && w.YearId == YearId && w.IsEstimate == true).ToList();
            else
                vouchers = DataEntity.Vouchers.Where(w => lstVoucherType.Contains(w.VoucherTypeId) && w.BusinessId.Equals(BusinessId) && w.YearId == YearId && w.IsEstimate == false).ToList();

            return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>(vouchers.OrderBy(o => o.Dated).ToList()));
        }

        /// <summary>
        ///   Gets the Vouchers by Voucher Number start with search condition.
        /// </summary>
        /// <param name="voucherTypeId">The VoucherTypeId.</param>
        /// <param name="refNumberStart">The refNumberStart.</param>
        /// <returns>
        ///   <see cref="VoucherCustomEntity"/>  for the given filter.
        /// </returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVoucherStartWithRefNumber(short voucherTypeId, string refNumberStart)
        {
            // The search text is passed into the database query as is; a null value for
            // refNumberStart gives a query whose result depends on how the provider translates it.
            List<Voucher> vouchers = DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.VoucherNumber.StartsWith(refNumberStart) && w.BusinessId.Equals(BusinessId) && w.YearId == YearId).ToList();
            return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>(vouchers.OrderBy(o => o.Dated).ToList()));
        }

        /// <summary>
        ///   Gets the Vouchers by Voucher Number end with search condition.
        /// </summary>
        /// <param name="voucherTypeId">The VoucherTypeId.</param>
        /// <param name="refNumberStart">The refNumberStart.</param>
        /// <returns>
        ///   <see cref="VoucherCustomEntity"/>  for the given filter.
        /// </returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVoucherEndWithRefNumber(short voucherTypeId, string refNumberStart)
        {
            List<Voucher> vouchers = DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.VoucherNumber.EndsWith(refNumberStart) && w.BusinessId.Equals(BusinessId) && w.YearId == YearId).ToList();
            return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>(vouchers.OrderBy(o => o.Dated).ToList()));
        }

        /// <summary>
        ///   Gets the Vouchers by Voucher Number contain search condition.
        /// </summary>
        /// <param name="voucherTypeId">The VoucherTypeId.</param>
        /// <param name="refNumberStart">The refNumberStart.</param>
        /// <returns>
        ///   <see cref="VoucherCustomEntity"/>  for the given filter.
        /// </returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVoucherContainRefNumber(short voucherTypeId, string refNumberStart)
        {
            List<Voucher> vouchers = DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.VoucherNumber.Contains(refNumberStart) && w.BusinessId.Equals(BusinessId) && w.YearId == YearId).ToList();
            return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>(vouchers.OrderBy(o => o.Dated).ToList()));
        }

        /// <summary>
        ///   Gets the Vouchers by Voucher Ref number equal search condition.
        /// </summary>
        /// <param name="voucherTypeId">The VoucherTypeId.</param>
        /// <param name="refNumberStart">The refNumberStart.</param>
        /// <returns>
        ///   <see cref="VoucherCustomEntity"/>  for the given filter.
        /// </returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVoucherEqualRefNumber(short voucherTypeId, string refNumberStart)
        {
            List<Voucher> vouchers = DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.VoucherNumber.Equals(refNumberStart) && w.BusinessId.Equals(BusinessId) && w.YearId == YearId).ToList();
            return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>(vouchers.OrderBy(o => o.Dated).ToList()));
        }

        /// <summary>
        ///   Gets the Vouchers by Narration start with search condition.
        /// </summary>
        /// <param name="voucherTypeId">The VoucherTypeId.</param>
        /// <param name="narration">The narration.</param>
        /// <returns>
        ///   <see cref="VoucherCustomEntity"/>  for the given filter.
        /// </returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVoucherStartWithNarration(short voucherTypeId, string narration)
        {
            // Narration searches skip vouchers with a null Narration because the comparison is
            // evaluated in the database.
            List<Voucher> vouchers = DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.Narration.StartsWith(narration) && w.BusinessId.Equals(BusinessId) && w.YearId == YearId).ToList();
            return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>(vouchers.OrderBy(o => o.Dated).ToList()));
        }

        /// <summary>
        ///   Gets the Vouchers by Narration end with search condition.
        /// </summary>
        /// <param name="voucherTypeId">The VoucherTypeId.</param>
        /// <param name="narration">The narration.</param>
        /// <returns>
        ///   <see cref="VoucherCustomEntity"/>  for the given filter.
        /// </returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVoucherEndWithNarration(short voucherTypeId, string narration)
        {
            List<Voucher> vouchers = DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.Narration.EndsWith(narration) && w.BusinessId.Equals(BusinessId) && w.YearId == YearId).ToList();
            return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>(vouchers.OrderBy(o => o.Dated).ToList()));
        }

        /// <summary>
        ///   Gets the Vouchers by Narration contain search condition.
        /// </summary>
        /// <param name="voucherTypeId">The VoucherTypeId.</param>
        /// <param name="narration">The narration.</param>
        /// <returns>
        ///   <see cref="VoucherCustomEntity"/>  for the given filter.
        /// </returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVoucherContainNarration(short voucherTypeId, string narration)
        {
            List<Voucher> vouchers = DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.Narration.Contains(narration) && w.BusinessId.Equals(BusinessId) && w.YearId == YearId).ToList();
            return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>(vouchers.OrderBy(o => o.Dated).ToList()));
        }

        /// <summary>
        ///   Gets the Vouchers by Narration equal search condition.
        /// </summary>
        /// <param name="voucherTypeId">The VoucherTypeId.</param>
        /// <param name="narration">The narration.</param>
        /// <returns>
        ///   <see cref="VoucherCustomEntity"/>  for the given filter.
        /// </returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVoucherEqualNarration(short voucherTypeId, string narration)
        {
            List<Voucher> vouchers = DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.Narration.Equals(narration) && w.BusinessId.Equals(BusinessId) && w.YearId == YearId).ToList();
            return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>(vouchers.OrderBy(o => o.Dated).ToList()));
        }

        /// <summary>
        ///   Gets the Vouchers by Voucher Date  search condition.
        /// </summary>
        /// <param name="voucherTypeId">The VoucherTypeId.</param>
        /// <param name="voucherDate">The voucherDate.</param>
        /// <returns>
        ///   <see cref="VoucherCustomEntity"/>  for the given filter.
        /// </returns>
        public ReadOnlyCollection<VoucherCustomEntity> GetVoucherEqualVoucherDate(short voucherTypeId, DateTime voucherDate)
        {
            // Matching is on the exact Dated value, so a stored time of day other than that of
            // voucherDate does not match.
            List<Voucher> vouchers = DataEntity.Vouchers.Where(w => w.VoucherTypeId == voucherTypeId && w.Dated == voucherDate && w.BusinessId.Equals(BusinessId) && w.YearId == YearId).ToList();
            return new ReadOnlyCollection<VoucherCustomEntity>(TypeAdapter.Adapt<List<Voucher>, List<VoucherCustomEntity>>(vouchers.OrderBy(o => o.Dated).ToList()));
        }
        #endregion Voucher

        #endregion Methods
    }
}
