/*
 * Lists cheque-bearing voucher line items of the current business, either the reconciled or the
 * unreconciled ones, and sets the reconcile date on one line item. Each method opens a data
 * context through InitDataEntity in a using block, reads DataEntity.VoucherLineItems, and the
 * update persists through SaveChanges with the calling method.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Collections.ObjectModel;
using RenneLia.DAL.VoucherData.VoucherEntities;
using RenneLia.Vouchers.AccountEntities;

namespace RenneLia.BusinessLayer.AccountManagement.Vouchers
{
    public class BankReconcileOperationsBAL : VoucherBaseClass
    {
        public BankReconcileOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// Takes an existing GistDBVoucherEntities instance and hands it to the base class together
        /// with the user, business and year ids.
        /// </summary>
        public BankReconcileOperationsBAL(GistDBVoucherEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {
        }

        /// <summary>
        /// A line item counts only when ChequeDate is set. True returns items with a ReconcileDate
        /// and false returns items without one. The filter uses BusinessId and not YearId, so items
        /// from every year of the business are included. Results are read into a list inside the
        /// using block and wrapped read-only.
        /// </summary>
        public ReadOnlyCollection<BankReconcileEntity> GetBankReconcilationEntries(bool showReconciled)
        {
            
                using (InitDataEntity())
                {
                    if (showReconciled)
                        return new ReadOnlyCollection<BankReconcileEntity>(
                            (from s in DataEntity.VoucherLineItems
                                where s.ReconcileDate != null && s.ChequeDate != null && s.Voucher.BusinessId == BusinessId
                                select new BankReconcileEntity
                                {
                                    Amount = s.Amount,
                                    AccountName = s.Account.AccountName,
                                    BankName = s.BankName,
                                    ChequeDate = s.ChequeDate,
                                    ChequeNo = s.ChequeNo,
                                    Dated = s.Voucher.Dated,
                                    DrCr = s.DrCr,
                                    Id = s.Id,
                                    ManualNumber = s.Voucher.ManualNumber,
                                    Narration = s.Narration,
                                    ReconcileDate = s.ReconcileDate,
                                    VoucherId = s.VoucherId
                                }).ToList());
                    // Reached only when showReconciled is false; same projection as above, with
                    // ReconcileDate always null.
                    return new ReadOnlyCollection<BankReconcileEntity>(
                        (from s in DataEntity.VoucherLineItems
                            where s.ReconcileDate == null && s.ChequeDate != null && s.Voucher.BusinessId == BusinessId
                            select new BankReconcileEntity
                            {
                                Amount = s.Amount,
                                AccountName = s.Account.AccountName,
                                BankName = s.BankName,
                                ChequeDate = s.ChequeDate,
                                ChequeNo = s.ChequeNo,
                                Dated = s.Voucher.Dated,
                                DrCr = s.DrCr,
                                Id = s.Id,
                                ManualNumber = s.Voucher.ManualNumber,
                                Narration = s.Narration,
                                ReconcileDate = s.ReconcileDate,
                                VoucherId = s.VoucherId
                            }).ToList());
                }
           
           
        }

        public void UpdateReconcileDate(Guid voucherLineItemId, DateTime? reconcileDate)
        {
            using (InitDataEntity())
            {
                // SingleOrDefault throws if more than one line item has this Id, and returns null
                // when none does.
                var voucherLineItem = DataEntity.VoucherLineItems.Where(w => w.Id == voucherLineItemId).SingleOrDefault();

                if (voucherLineItem != null)
                {
                    // Passing null clears the date, which moves the item from the reconciled list
                    // back to the unreconciled one.
                    voucherLineItem.ReconcileDate = reconcileDate;
                }

                SaveChanges(MethodBase.GetCurrentMethod());
            }
        }

    }
}
