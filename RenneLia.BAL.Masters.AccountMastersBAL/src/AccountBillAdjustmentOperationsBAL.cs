/*
 * Manages pending bills (amounts still open on an account) and the voucher adjustments made
 * against them, and reports the balances still open. Nearly every method opens a data context with
 * InitDataEntity in a using block, works through DataEntity and commits with SaveChanges, passing
 * its own method info. AddUpdatePendingBill creates the bills and AddUpdateVoucherBillAdjustment
 * records amounts set against them. GetPendingBills subtracts the summed adjustments from each
 * bill to give its balance. DeletePendingBillItem is the exception: it opens no context and relies
 * on DataEntity already being initialised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.DAL.AccMasterData.AccMasterEntities;
using RenneLia.CommonEntities;
using RenneLia.Master.AccountMasterEntities;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.ObjectModel;
using RenneLia.BusinessLayer;
using FastMapper;

namespace RenneLia.BAL.Masters.AccountMastersBAL
{
    public class AccountBillAdjustmentOperationsBAL : AccMasterBaseClass
    {
        public AccountBillAdjustmentOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            :base(userId, businessId, yearId) 
        {
        }

        public AccountBillAdjustmentOperationsBAL(GistDBAccMasterEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {
        }

        #region GetAdjustmentTypes
        /// <summary>
        /// Loads every BillAdjustType row and maps the list to entities with TypeAdapter before
        /// wrapping it read-only.
        /// </summary>
        public ReadOnlyCollection<BillAdjustTypeEntity> GetAdjustmentTypes()
        {
            using (InitDataEntity())
                return new ReadOnlyCollection<BillAdjustTypeEntity>(
                        TypeAdapter.Adapt<List<BillAdjustType>, List<BillAdjustTypeEntity>>(DataEntity.BillAdjustTypes.ToList()));
        }

        /// <summary>
        /// SingleOrDefault throws if more than one row shares the typeId.
        /// </summary>
        public BillAdjustTypeEntity GetAdjustmentType(short typeId)
        {
            using (InitDataEntity())
                return TypeAdapter.Adapt<BillAdjustType, BillAdjustTypeEntity>(DataEntity.BillAdjustTypes.Where(w => w.TypeId == typeId).SingleOrDefault());
        }
        #endregion


        #region AddUpdatePendingBill

        /// <summary>
        /// Upsert keyed on the caller's pendingBillId. With addNewRecord true a new row is always
        /// added. With false the row is looked up and added only if missing. The returned id is the
        /// one passed in, and IsPaid is never set here.
        /// </summary>
        public Guid AddUpdatePendingBill(bool addNewRecord, Guid pendingBillId, short voucherTypeId, Guid refUniqueId, Guid accountId, DateTime date, string billNumber, DateTime? dueDate, decimal amount, bool isdebit, bool isopening)
        {
            using (InitDataEntity())
            {
                PendingBill pb = null;
                if (addNewRecord)
                {
                    pb = new PendingBill();
                    pb.PendingBillId = pendingBillId;
                    DataEntity.PendingBills.Add(pb);
                }
                else
                {
                    pb = DataEntity.PendingBills.Where(w => w.PendingBillId == pendingBillId).FirstOrDefault();
                    if (pb == null)
                    {
                        pb = new PendingBill();
                        pb.PendingBillId = pendingBillId;
                        DataEntity.PendingBills.Add(pb);
                    }
                }
                // All other fields are overwritten on both paths, so an update must pass the full
                // set of values.
                pb.AccountId = accountId;
                pb.Amount = amount;
                pb.BillNumber = billNumber;
                pb.DueDate = dueDate;
                pb.Dated = date;
                pb.IsDebit = isdebit;
                pb.IsOpening = isopening;
                pb.RefUniqueId = refUniqueId;
                pb.VoucherTypeId = voucherTypeId;
                SaveChanges(System.Reflection.MethodBase.GetCurrentMethod());

                return pendingBillId;
            }
        }

        #endregion


        #region AddUpdateBillAdjustment

        /// <summary>
        /// Upsert keyed on billAdjustmentId. When no row matches, a new Guid is generated instead
        /// of the passed id, so callers must use the returned Id.
        /// </summary>
        public Guid AddUpdateVoucherBillAdjustment(Guid billAdjustmentId, short vouhcerTypeId, Guid vouhcerId, Guid voucherLineItemId, short adjustmentTypeId, Guid accountId,
            Guid pendingBillId, decimal adjustmentAmount, bool forceMarkPaid)
        {
            using (InitDataEntity())
            {
                var vba = DataEntity.VoucherBillAdjustments.Where(w => w.Id == billAdjustmentId).SingleOrDefault();
                if (vba == null)
                {
                    vba = new VoucherBillAdjustment();
                    vba.Id = Guid.NewGuid();
                    DataEntity.VoucherBillAdjustments.Add(vba);
                }
                vba.VoucherTypeId = vouhcerTypeId;
                vba.VoucherId = vouhcerId;
                vba.VoucherLineItemId = voucherLineItemId;
                vba.AdjustTypeId = adjustmentTypeId;
                vba.AccountId = accountId;
                vba.PendingBillId = pendingBillId;
                vba.AdjustedAmount = adjustmentAmount;
                vba.ForceMarkPaid = forceMarkPaid;

                // Only a true forceMarkPaid changes the bill: it sets IsPaid, which removes the
                // bill from GetPendingBills. A false value leaves an existing IsPaid untouched.
                if (forceMarkPaid)
                {
                    var pb = DataEntity.PendingBills.Where(w => w.PendingBillId == pendingBillId).SingleOrDefault();
                    if (pb != null)
                        pb.IsPaid = forceMarkPaid;
                }

                SaveChanges(System.Reflection.MethodBase.GetCurrentMethod());

                return vba.Id;
            }
        }
        #endregion


        #region DeletePendingBill
        public void DeletePendingBill( Guid accountId, short voucherTypeId, Guid refUniqueId)
        {
            using (InitDataEntity())
            {
                // Removes every pending bill that one voucher reference created for the account,
                // using the same filter as GetPendingBillAllLineItems.
                var pbList = DataEntity.PendingBills.Where(w => w.AccountId == accountId && w.VoucherTypeId == voucherTypeId && w.RefUniqueId == refUniqueId).ToList();
                // ToList never yields null, so SaveChanges runs even when nothing matched.
                if (pbList != null)
                {
                    foreach (var pb in pbList)
                        DataEntity.PendingBills.Remove(pb);

                    SaveChanges(System.Reflection.MethodBase.GetCurrentMethod());
                }
            }
        }

        /// <summary>
        /// Uses the current DataEntity without InitDataEntity, so a context must already be open
        /// when this is called.
        /// </summary>
        public void DeletePendingBillItem(Guid pendingBillId)
        {
            var pbList = DataEntity.PendingBills.Where(w => w.PendingBillId == pendingBillId).SingleOrDefault();
            if (pbList != null)
            {
                DataEntity.PendingBills.Remove(pbList);
                SaveChanges(System.Reflection.MethodBase.GetCurrentMethod());
            }
        }
        #endregion


        #region GetPendingBills
        public ReadOnlyCollection<vwPendingBillEntity> GetPendingBills(Guid accountId, bool onlyDebit)
        {
            using (InitDataEntity())
            {
                // Unpaid bills for the account on the requested debit or credit side are read into
                // memory by ToList, so the joins that follow run in memory. Inner joins drop bills
                // whose voucher type belongs to another business and bills on accounts whose
                // options do not have BillAdjustment set to true. The GroupJoin attaches this
                // business's adjustments, already summed per PendingBillId.
                var q = (
                        from pb in DataEntity.PendingBills.Where(w => w.IsPaid == false && w.AccountId == accountId && w.IsDebit == onlyDebit).ToList()
                        join vt in DataEntity.VoucherTypes.Where(w => w.BusinessId == BusinessId) on pb.VoucherTypeId equals vt.VoucherTypeId
                        join a in DataEntity.Accounts on pb.AccountId equals a.AccountId
                        join o in DataEntity.AccountOptions.Where(w => w.BillAdjustment != null && w.BillAdjustment.Value) on a.AccountId equals o.AccountId
                        select new { pb, a, o, vt }).GroupJoin(
                            (
                                from vb in DataEntity.VoucherBillAdjustments.Where(w => w.BusinessId == BusinessId)
                                group vb by new { vb.PendingBillId } into s
                                select new { s.Key.PendingBillId, AdjustedAmount = s.Sum(sa => sa.AdjustedAmount) }
                            ), pt => (Guid?)pt.pb.PendingBillId, vb => vb.PendingBillId,
                            (f, x) => new { f.a, f.o, f.pb, f.vt, x });

                // DefaultIfEmpty keeps bills that have no adjustments. Because adjustments are
                // grouped per bill, x holds at most one total. For example, a bill of 1000 with
                // adjustments of 300 and 200 gets a BalanceAmount of 500, and an unadjusted bill
                // keeps its full Amount.
                var q2 = from vb in q
                         from bl in vb.x.DefaultIfEmpty()
                         select new vwPendingBillEntity()
                         {
                             // When DueDate is null it is derived as Dated plus the account's
                             // CreditDays, or zero days if CreditDays is null. A bill with no due
                             // date and CreditDays 30 therefore falls due 30 days after Dated.
                             AccountId = vb.a.AccountId,
                             AccountName = vb.a.AccountName,
                             BalanceAmount = vb.pb.Amount - (vb.x.Count() > 0 ? bl.AdjustedAmount : 0),
                             BillNumber = vb.pb.BillNumber,
                             Dated = vb.pb.Dated,
                             BusinessId = this.BusinessId,
                             YearId = this.YearId,
                             IsOpening = vb.pb.IsOpening,
                             IsDebit = vb.pb.IsDebit,
                             PendingBillId = vb.pb.PendingBillId,
                             RefUniqueId = vb.pb.RefUniqueId,
                             VoucherTypeId = vb.vt.VoucherTypeId,
                             DueDate = vb.pb.DueDate == null ? vb.pb.Dated.AddDays(vb.o.CreditDays == null ? 0 : vb.o.CreditDays.Value) : vb.pb.DueDate
                         };

                // Bills with a balance of exactly zero are dropped, and the rest are ordered
                // oldest first by Dated.
                return new ReadOnlyCollection<vwPendingBillEntity>(q2.Where(w => w.BalanceAmount != 0).OrderBy(t => t.Dated).ToList());
            }
        }

        /// <summary>
        /// Returns every pending bill row for one voucher reference whether or not it is paid, with
        /// no balance calculation.
        /// </summary>
        public ReadOnlyCollection<PendingBillEntity> GetPendingBillAllLineItems(Guid accountId, short voucherTypeId, Guid refUniqueId )
        {
            using (InitDataEntity())
                return new ReadOnlyCollection<PendingBillEntity>(
                    TypeAdapter.Adapt<List<PendingBill>, List<PendingBillEntity>>(
                        DataEntity.PendingBills.Where(w => w.AccountId == accountId && w.VoucherTypeId == voucherTypeId && w.RefUniqueId == refUniqueId).ToList()));
        }
        #endregion



    }
}
