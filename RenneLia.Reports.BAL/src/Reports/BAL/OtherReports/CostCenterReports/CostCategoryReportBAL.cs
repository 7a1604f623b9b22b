/*
 * Summarizes cost-center transactions by cost category for the report's business and year, within
 * an inclusive date range. For each category it totals debits and credits and works out a balance.
 * The constructor passes the user, business and year ids to ReportBaseClass, and its BusinessId
 * and YearId scope the query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities.OtherReportEntity;

namespace RenneLia.Reports.BAL.OtherReports.CostCenterReports
{
    public class CostCategoryReportBAL : ReportBaseClass
    {
        public CostCategoryReportBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {

        }
        public List<CostCategoryReportEntity> GetCostCategoryTransactionSummary(DateTime startDate, DateTime endDate)
        {
            using (var Context = InitDataEntity())
            {
                // Transactions are grouped by their cost center's category. Balance is debit minus
                // credit, so 500 debit and 200 credit give 300, and a negative value means credits
                // exceed debits.
                var iqueryResult = DataEntity.CostCenterTransactions
                    .Where(w => w.BusinessId == this.BusinessId && w.YearId == this.YearId  && w.ReferenceDated >= startDate && w.ReferenceDated <= endDate)
                    .GroupBy(s => new {  CategoryId = s.CostCenterMaster.CostCategoryId, s.CostCenterMaster.CostCategory.CategoryName }).Select(s => new CostCategoryReportEntity()
                    {
                        CategoryId = s.Key.CategoryId, 
                        CategoryName = s.Key.CategoryName,
                        Debit = s.Sum(m => m.DebitAmount),
                        Credit = s.Sum(m => m.CreditAmount),
                        Balance = s.Sum(m => m.DebitAmount) - s.Sum(m => m.CreditAmount)
                    });
                // ToList runs the query before the using block ends; if no rows match, the result
                // is an empty list.
                return iqueryResult.OrderBy(o => o.CategoryName).ToList();
            }
        }
    }
}
