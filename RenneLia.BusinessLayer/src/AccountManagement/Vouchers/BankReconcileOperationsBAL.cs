/*
 * Lists cheque-dated voucher line items of the current business for bank reconciliation, split by
 * whether a reconcile date is set, and sets or clears that date on one line item. Both methods
 * query the shared DataEntity filtered on BusinessId, and the update is persisted through
 * SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FastMapper;
using RenneLia.BAL.FXMaster;
using RenneLia.BAL.GISTPooling;

using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BAL.SystemBAL;
using RenneLia.DAL.GistData;
using System.Data;
using RenneLia.BAL.CommonOperations;
using RenneLia.BAL.Master.Account;
using RenneLia.Vouchers.AccountEntities;


namespace RenneLia.BusinessLayer.AccountManagement.Vouchers
{
    public class BankReconcileOperationsBAL : BaseClass
    {
        public BankReconcileOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }
        public BankReconcileOperationsBAL(GistEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {
        }

        /// <summary>
        /// Lines without a cheque date are excluded in both modes; the flag only picks reconciled
        /// lines (date set) or pending ones (date null), and the mapped list is wrapped read-only.
        /// </summary>
        public ReadOnlyCollection<VoucherLineItemCustomEntity> GetBankReconcilationEntries(bool showReconciled)
        {
            if (showReconciled)
            {
                return new ReadOnlyCollection<VoucherLineItemCustomEntity>(TypeAdapter.Adapt<List<VoucherLineItem>, List<VoucherLineItemCustomEntity>>(DataEntity.VoucherLineItems.Where(w => w.ReconcileDate != null && w.ChequeDate != null && w.Voucher.BusinessId == BusinessId).ToList()));
            }
            else
            {
                return new ReadOnlyCollection<VoucherLineItemCustomEntity>(TypeAdapter.Adapt<List<VoucherLineItem>, List<VoucherLineItemCustomEntity>>(DataEntity.VoucherLineItems.Where(w => w.ReconcileDate == null && w.ChequeDate != null && w.Voucher.BusinessId == BusinessId).ToList()));
            }
        }


        public void UpdateReconcileDate(Guid voucherLineItemId, DateTime? reconcileDate)
        {
            // SingleOrDefault yields null for an unknown id or one owned by another business,
            // leaving nothing to update.
            VoucherLineItem VoucherLineItem = DataEntity.VoucherLineItems.Where(w => w.Id == voucherLineItemId && w.Voucher.BusinessId == BusinessId).SingleOrDefault();
            if (VoucherLineItem != null)
            {
                VoucherLineItem.ReconcileDate = reconcileDate;
            }

            // Runs even when no line matched; a null reconcileDate unreconciles the line.
            SaveChanges(System.Reflection.MethodBase.GetCurrentMethod());
        }
    }
}
