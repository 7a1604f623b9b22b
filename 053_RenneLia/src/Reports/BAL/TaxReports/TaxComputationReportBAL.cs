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
        public TaxComputationReportBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {

        }

        public ReadOnlyCollection<TaxComputationDetailEntity> GetTaxComputationDetails(DateTime startDate, DateTime tillDate, Guid taxAccountId)
        {
            // One row per voucher: the join keeps only vouchers of this business and year, and
            // grouping sums every tax line of that voucher for the account. Dated, type and number
            // sit in the key because they are fixed per voucher. No matching lines gives an empty
            // list.
            var result = DataEntity.VoucherTaxAssessableValues.Where(w => w.TaxAccountId == taxAccountId).Join(DataEntity.Vouchers.Where(w => w.BusinessId == this.BusinessId && w.YearId == this.YearId), t => t.VoucherId, v => v.VoucherId, (t, v) => new {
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

            // The list is materialised before wrapping, so callers get a fixed snapshot.
            return new ReadOnlyCollection<TaxComputationDetailEntity>(result);
        }
    }
}
