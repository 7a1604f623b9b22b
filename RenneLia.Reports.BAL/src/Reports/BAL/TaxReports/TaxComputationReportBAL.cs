/*
 * Builds tax computation report data from voucher tax rows: a per-voucher detail list for one tax
 * account, and a per-account summary split into input and output tax. Both methods read through
 * DataEntity and keep only vouchers of the base class's BusinessId and YearId whose date falls
 * from startDate to tillDate, both ends included. Each returns a read-only collection and needs no
 * prior call.
 */
using RenneLia.BusinessLayer;
using RenneLia.DAL.GistData;
using RenneLia.Reports.Entities.TaxEntity;
using System;
using System.Linq;
using System.Collections.ObjectModel;


namespace RenneLia.Reports.BAL.TaxReports
{
    public class TaxComputationReportBAL : BaseClass
    {
        /// <summary>
        /// The ids go to the base class, where both queries read BusinessId and YearId for
        /// filtering.
        /// </summary>
        public TaxComputationReportBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {

        }

        public ReadOnlyCollection<TaxComputationDetailEntity> GetTaxComputationDetails(DateTime startDate, DateTime tillDate, Guid taxAccountId)
        {
            // Tax rows for the given account are inner-joined to the filtered vouchers, so rows
            // without a matching voucher drop out. Grouping by voucher merges several tax rows of
            // one voucher: 100/18 and 50/9 give one row of 150/27. Returns keep their stored sign
            // here.
            var result = DataEntity.VoucherTaxAssessableValues.Where(w => w.TaxAccountId == taxAccountId).Join(DataEntity.Vouchers.Where(w => w.BusinessId == this.BusinessId && w.YearId == this.YearId && w.Dated >= startDate && w.Dated <= tillDate), t => t.VoucherId, v => v.VoucherId, (t, v) => new {
                AssessValue = t.AssessableValue, v.Dated, v.VoucherTypeId, t.VoucherId, t.TaxValue, v.VoucherNumber
            }).GroupBy(g => new
            {
                g.Dated,
                g.VoucherTypeId,
                g.VoucherId,
                g.VoucherNumber
            }).Select(s => new TaxComputationDetailEntity()
            {
                VoucherId = s.Key.VoucherId,
                VoucherTypeId = s.Key.VoucherTypeId,
                VoucherNumber = s.Key.VoucherNumber,
                Dated = s.Key.Dated,
                TaxValue = s.Sum(m => m.TaxValue),
                AssessValue = s.Sum(m => m.AssessValue)
            }).ToList();

            // Callers cannot change the list; it is empty when nothing matches.
            return new ReadOnlyCollection<TaxComputationDetailEntity>(result);
        }

        /// <summary>
        /// One row per tax account and side: purchases and purchase returns are input tax, every
        /// other voucher output tax; returns are negated so they net against their side. Only
        /// vouchers of this business and year dated from startDate to tillDate count.
        /// </summary>
        public ReadOnlyCollection<TaxComputationSummaryEntity> GetTaxComputationSummary(DateTime startDate, DateTime tillDate)
        {
            // The kind is tested on the voucher type's parent, so types whose parent is a purchase
            // also count as purchases.
            short purchase = (short)RenneLia.Enums.VoucherTypeEnum.Purchase, purchaseReturn = (short)RenneLia.Enums.VoucherTypeEnum.PurchaseReturn, salesReturn = (short)RenneLia.Enums.VoucherTypeEnum.SalesReturn;
            // The voucher type join also matches on business, so same-id types of other businesses
            // don't join in. ToList runs the query before the grouping and signing below, which
            // then run in memory.
            var rows = (from t in DataEntity.VoucherTaxAssessableValues
                        join v in DataEntity.Vouchers on t.VoucherId equals v.VoucherId
                        join vt in DataEntity.VoucherTypes on new { v.VoucherTypeId, v.BusinessId } equals new { vt.VoucherTypeId, vt.BusinessId }
                        join a in DataEntity.Accounts on t.TaxAccountId equals a.AccountId
                        where v.BusinessId == this.BusinessId && v.YearId == this.YearId && v.Dated >= startDate && v.Dated <= tillDate
                        select new
                        {
                            t.TaxAccountId,
                            a.AccountName,
                            TaxTypeName = a.AccountTax != null && a.AccountTax.DutyTaxClass != null ? a.AccountTax.DutyTaxClass.TaxClassName : null,
                            vt.ParentVoucherTypeId,
                            t.AssessableValue,
                            t.TaxValue
                        }).ToList();
            // IsInput in the key splits an account used on both sides. Sales 1000/180 and a sales
            // return 200/36 give output 800/144, while a purchase 500/90 forms a separate input
            // row.
            var result = rows.GroupBy(g => new { g.TaxAccountId, g.AccountName, g.TaxTypeName, IsInput = g.ParentVoucherTypeId == purchase || g.ParentVoucherTypeId == purchaseReturn })
                .Select(s => new TaxComputationSummaryEntity()
                {
                    TaxAccountId = s.Key.TaxAccountId,
                    TaxAccountName = s.Key.AccountName,
                    TaxTypeName = s.Key.TaxTypeName,
                    IsInput = s.Key.IsInput,
                    AssessValue = s.Sum(m => (m.ParentVoucherTypeId == purchaseReturn || m.ParentVoucherTypeId == salesReturn ? -1 : 1) * m.AssessableValue),
                    TaxValue = s.Sum(m => (m.ParentVoucherTypeId == purchaseReturn || m.ParentVoucherTypeId == salesReturn ? -1 : 1) * m.TaxValue)
                }).OrderBy(o => o.TaxAccountName).ToList();
            // Rows are sorted by account name only, so the two rows of one account have no set
            // order.
            return new ReadOnlyCollection<TaxComputationSummaryEntity>(result);
        }
    }
}
