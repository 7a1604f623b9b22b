/*
 * Lists single cost-center transactions for the report's business and year, within an inclusive
 * date range. One method returns every cost center in a category, the other a single cost center.
 * Both build the same CostCenterReportEntity from the transaction and its cost center master. Both
 * run the query with ToList inside the using block, so the rows are fetched before it ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities.OtherReportEntity;

namespace RenneLia.Reports.BAL.OtherReports.CostCenterReports
{
    public class CostCenterReportBAL : ReportBaseClass
    {
        public CostCenterReportBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {

        }

        public List<CostCenterReportEntity> GetCostCenterTransactionByCategory(DateTime startDate, DateTime endDate, Guid costCategoryId)
        {
            using (var Context = InitDataEntity())
            {
                // Filtering on the cost center's CostCategoryId lets one call cover every center
                // in that category. The mapping copies Id into TransactionId and ReferenceDated
                // into ReferenceDate.
                var iqueryResult = DataEntity.CostCenterTransactions
                    .Where(w => w.BusinessId == this.BusinessId && w.YearId == this.YearId  && w.CostCenterMaster.CostCategoryId == costCategoryId && w.ReferenceDated >= startDate && w.ReferenceDated <= endDate)
                    .Select(s => new CostCenterReportEntity()
                    {
                        CostCenterId = s.CostCenterId,
                        CostCenterName = s.CostCenterMaster.CostCenterName,
                        Credit = s.CreditAmount,
                        Debit = s.DebitAmount,
                        ReferenceDate = s.ReferenceDated,
                        ReferenceNumber = s.ReferenceNumber,
                        TransactionId = s.Id,
                        VoucherId = s.VoucherId,
                        VoucherTypeId = s.VoucherTypeId
                    });
                // Sorting by name keeps each center's rows together, then orders them by date and,
                // within a day, by voucher type.
                return iqueryResult.OrderBy(o => o.CostCenterName).ThenBy(t => t.ReferenceDate).ThenBy(t => t.VoucherTypeId).ToList();
            }
        }

        public List<CostCenterReportEntity> GetCostCenterTransaction(DateTime startDate, DateTime endDate, Guid costCenterId)
        {
            using (var Context = InitDataEntity())
            {
                var iqueryResult = DataEntity.CostCenterTransactions.Where(w => w.BusinessId == this.BusinessId && w.YearId == this.YearId && w.ReferenceDated >= startDate && w.ReferenceDated <= endDate && w.CostCenterId == costCenterId)
                    .Select(s => new CostCenterReportEntity()
                    {
                        CostCenterId = s.CostCenterId,
                        CostCenterName = s.CostCenterMaster.CostCenterName,
                        Credit = s.CreditAmount,
                        Debit = s.DebitAmount,
                        ReferenceDate = s.ReferenceDated,
                        ReferenceNumber = s.ReferenceNumber,
                        TransactionId = s.Id,
                        VoucherId = s.VoucherId,
                        VoucherTypeId = s.VoucherTypeId
                    });
                // Only one cost center can match here, so ordering starts at the date instead of
                // the name; an id with no transactions gives an empty list.
                return iqueryResult.OrderBy(o => o.ReferenceDate).ThenBy(t => t.VoucherTypeId).ToList();
            }
        }      
    }
}
