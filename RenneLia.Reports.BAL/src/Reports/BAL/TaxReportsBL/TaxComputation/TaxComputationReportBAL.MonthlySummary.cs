/*
 * Builds a per-month tax computation for the current YearId, with net sales figures and net
 * purchase figures set side by side for each system month. Each side is assembled from line items,
 * header-level expenses and negated returns. Each source is read into memory, matched to a
 * SystemMonth by the calendar month of its date, and summed per month; each side is then regrouped
 * so a month has one net row. A left join from the month list gives zeros to months without
 * activity and computes TaxPayable as sales tax minus purchase tax.
 */
using FastMapper;
using RenneLia.BusinessLayer;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Reports.Entities.TaxEntity;
using System.Collections.Generic;
using System.Linq;
namespace RenneLia.Reports.BAL.TaxReportsBL.TaxComputation
{
    public partial class TaxComputationReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Relies on the inherited YearId, BusinessId and DataEntity; every query ends in ToList
        /// before the using block ends, so the returned list is fully built before the data context
        /// is disposed.
        /// </summary>
        public List<TaxComputationMonthEntity> GetTaxComputationMonthlySummary()
        {

            using (InitDataEntity())
            {
                // Loaded once and reused as the join target for all six sources and as the row
                // source of the result; a source row whose month number equals no MonthId is
                // dropped by the inner Join.
                List<SystemMonth> months = DataEntity.SystemMonths.ToList();
              
             

                // Materialized first so the Join with the in-memory months runs in LINQ to
                // Objects. A null TaxAmount counts as 0, and grouping leaves at most one row per
                // month.
                var salesEntities = DataEntity.SalesLineItems.Where(w => w.Sale.YearId == YearId && w.Sale.BusinessId == BusinessId).ToList().Join(months, sl => sl.Sale.InvoiceDate.Month, m => m.MonthId, (sl, m) => new { Month = m.MonthId, AssessValue = sl.TaxableValue, TaxAmount = (sl.TaxAmount == null ? 0 : sl.TaxAmount.Value), LineItemAmount = sl.LineItemAmount })
                .GroupBy(g => new { Month = g.Month }).Select(s => new { Month = s.Key.Month, AssessValue = s.Sum(m => m.AssessValue), TaxAmount = s.Sum(m => m.TaxAmount), LineItemAmount = s.Sum(m => m.LineItemAmount) }).ToList();


                // Header-level expenses per sale: when IsIntrastateSales is true and an IGST total
                // exists, that IGST total is the tax, otherwise CGST plus SGST with nulls as 0.
                // LineItemAmount adds that tax to ExpensesTotal, e.g. expenses 1000 with CGST 90
                // and SGST 90 give 1180.
                var salesExpensesEntities = DataEntity.Sales.Where(w => w.YearId == YearId && w.BusinessId == BusinessId).ToList().Join(months, sl => sl.InvoiceDate.Month, m => m.MonthId, (sl, m) => new { Month = m.MonthId, AssessValue = sl.ExpensesTotal != null ? sl.ExpensesTotal.Value : 0, TaxAmount = sl.IsIntrastateSales != null && sl.IsIntrastateSales.Value && sl.ExpensesIGSTTotal != null ? sl.ExpensesIGSTTotal.Value : (sl.ExpensesCGSTTotal == null ? 0 : sl.ExpensesCGSTTotal.Value) + (sl.ExpensesSGSTTotal == null ? 0 : sl.ExpensesSGSTTotal.Value), LineItemAmount = (sl.ExpensesTotal == null ? 0 : sl.ExpensesTotal.Value) + (sl.IsIntrastateSales != null && sl.IsIntrastateSales.Value && sl.ExpensesIGSTTotal != null ? sl.ExpensesIGSTTotal.Value : (sl.ExpensesCGSTTotal == null ? 0 : sl.ExpensesCGSTTotal.Value) + (sl.ExpensesSGSTTotal == null ? 0 : sl.ExpensesSGSTTotal.Value)) })
                   .GroupBy(g => new { Month = g.Month })
                   .Select(s => new { Month = s.Key.Month, AssessValue = s.Sum(m => m.AssessValue), TaxAmount = s.Sum(m => m.TaxAmount), LineItemAmount = s.Sum(m => m.LineItemAmount) }).ToList();


                // Returns are summed per month and then negated, so adding them to the sales rows
                // subtracts them.
                var salesReturnEntities = DataEntity.SalesReturnLineItems.Where(w => w.SalesReturn.YearId == YearId).ToList().Join(months, sl => sl.SalesReturn.InvoiceDate.Month, m => m.MonthId, (sl, m) => new { Month = m.MonthId, AssessValue = sl.TaxableValue, TaxAmount = (sl.TaxAmount == null ? 0 : sl.TaxAmount.Value), LineItemAmount = sl.LineItemAmount })
                .GroupBy(g => new { Month = g.Month }).Select(s => new { Month = s.Key.Month, AssessValue = (-1) * s.Sum(m => m.AssessValue), TaxAmount = (-1) * s.Sum(m => m.TaxAmount), LineItemAmount = (-1) * s.Sum(m => m.LineItemAmount) }).ToList();

                if (salesEntities != null)
                {
                    // AddRange works because all three lists share one anonymous type, since their
                    // property names, types and order match.
                    salesEntities.AddRange(salesReturnEntities);
                    salesEntities.AddRange(salesExpensesEntities);
                }
                else
                {
                    salesEntities = salesReturnEntities;
                }

                // Collapses up to three rows per month into one net row, e.g. sales tax 1000,
                // expense tax 50 and return tax -200 give 850 for that month. The final GroupJoin
                // needs this single row per month, or that month would appear more than once in
                // the result.
                salesEntities = salesEntities.GroupBy(g => new { Month = g.Month })
               .Select(s => new { Month = s.Key.Month, AssessValue = s.Sum(m => m.AssessValue), TaxAmount = s.Sum(m => m.TaxAmount), LineItemAmount = s.Sum(m => m.LineItemAmount) }).ToList();



                // Purchase line items take TotalAmount as the line amount and the purchase's
                // InvoiceDate for the month.
                var purchaseEntities = DataEntity.PurchaseLineItems.Where(w => w.Purchase.YearId == YearId).ToList().Join(months, pr => pr.Purchase.InvoiceDate.Month, m => m.MonthId, (pr, m) => new { Month = m.MonthId, AssessValue = pr.TaxableValue, TaxAmount = (pr.TaxAmount == null ? 0 : pr.TaxAmount.Value), LineItemAmount = pr.TotalAmount })
               .GroupBy(g => new { Month = g.Month })
               .Select(s => new { Month = s.Key.Month, AssessValue = s.Sum(m => m.AssessValue), TaxAmount = s.Sum(m => m.TaxAmount), LineItemAmount = s.Sum(m => m.LineItemAmount) }).ToList();

                // Same choice between the IGST total and CGST plus SGST as for sales expenses,
                // keyed on IsIntrastatePurchase.
                var purchaseExpensesEntities = DataEntity.Purchases.Where(w => w.YearId == YearId && w.BusinessId == BusinessId).ToList().Join(months, sl => sl.InvoiceDate.Month, m => m.MonthId, (sl, m) => new { Month = m.MonthId, AssessValue = sl.ExpensesTotal != null ? sl.ExpensesTotal.Value : 0, TaxAmount = sl.IsIntrastatePurchase != null && sl.IsIntrastatePurchase.Value && sl.ExpensesIGSTTotal != null ? sl.ExpensesIGSTTotal.Value : (sl.ExpensesCGSTTotal == null ? 0 : sl.ExpensesCGSTTotal.Value) + (sl.ExpensesSGSTTotal == null ? 0 : sl.ExpensesSGSTTotal.Value), LineItemAmount = (sl.ExpensesTotal == null ? 0 : sl.ExpensesTotal.Value) + (sl.IsIntrastatePurchase != null && sl.IsIntrastatePurchase.Value && sl.ExpensesIGSTTotal != null ? sl.ExpensesIGSTTotal.Value : (sl.ExpensesCGSTTotal == null ? 0 : sl.ExpensesCGSTTotal.Value) + (sl.ExpensesSGSTTotal == null ? 0 : sl.ExpensesSGSTTotal.Value)) })
                  .GroupBy(g => new { Month = g.Month })
                  .Select(s => new { Month = s.Key.Month, AssessValue = s.Sum(m => m.AssessValue), TaxAmount = s.Sum(m => m.TaxAmount), LineItemAmount = s.Sum(m => m.LineItemAmount) }).ToList();

                // Unlike the other sources, the month comes from ReturnDate and the line amount
                // from Amount; totals are negated as with sales returns.
                var purchaseReturnEntities = DataEntity.PurchaseReturnLineItems.Where(w => w.PurchaseReturn.YearId == YearId).ToList().Join(months, pr => pr.PurchaseReturn.ReturnDate.Month, m => m.MonthId, (pr, m) => new { Month = m.MonthId, AssessValue = pr.TaxableValue, TaxAmount = (pr.TaxAmount == null ? 0 : pr.TaxAmount.Value), LineItemAmount = pr.Amount })
               .GroupBy(g => new { Month = g.Month })
               .Select(s => new { Month = s.Key.Month, AssessValue = (-1) * s.Sum(m => m.AssessValue), TaxAmount = (-1) * s.Sum(m => m.TaxAmount), LineItemAmount = (-1) * s.Sum(m => m.LineItemAmount) }).ToList();
                if (purchaseEntities != null)
                {
                    purchaseEntities.AddRange(purchaseReturnEntities);
                    purchaseEntities.AddRange(purchaseExpensesEntities);
                }
                else
                {
                    purchaseEntities = purchaseReturnEntities;
                }

                // Same netting as on the sales side, leaving one purchase row per month.
                purchaseEntities = purchaseEntities.GroupBy(g => new { Month = g.Month })
               .Select(s => new { Month = s.Key.Month, AssessValue = s.Sum(m => m.AssessValue), TaxAmount = s.Sum(m => m.TaxAmount), LineItemAmount = s.Sum(m => m.LineItemAmount) }).ToList();


                // Two left outer joins (GroupJoin with DefaultIfEmpty) keep every SystemMonth, and
                // a missing side is null and reads as 0. Rows are ordered by OrderSequence, not
                // MonthId. TaxPayable is sales tax minus purchase tax, e.g. 850 - 300 = 550, and
                // it is negative when purchase tax is larger.
                return months.GroupJoin(salesEntities, m => m.MonthId, s => s.Month, (m, ss) => new { m, ss })
                 .SelectMany(a => a.ss.DefaultIfEmpty(), (a, s) => new { a, s }).GroupJoin(purchaseEntities, a => a.a.m.MonthId, p => p.Month, (a, pp) => new { a.a, a.s, pp })
                 .SelectMany(a => a.pp.DefaultIfEmpty(), (a, p) => new { a, p }).OrderBy(a => a.a.a.m.OrderSequence).Select(a => new TaxComputationMonthEntity
                 {
                     MonthId = a.a.a.m.MonthId,
                     Month = a.a.a.m.MonthName,
                     PurchaseAssessValue = a.p!=null?a.p.AssessValue:0,
                     PurchaseTaxAmount = a.p != null ? a.p.TaxAmount : 0,
                     PurchaseLineItemAmount = a.p != null ? a.p.LineItemAmount : 0,
                      SalesAssessValue = a.a.s != null ? a.a.s.AssessValue : 0,
                          SalesTaxAmount = a.a.s != null ? a.a.s.TaxAmount : 0,
                          SalesLineItemAmount = a.a.s != null ? a.a.s.LineItemAmount : 0,

                           TaxPayable= (a.a.s != null ? a.a.s.TaxAmount : 0)- (a.p != null ? a.p.TaxAmount : 0),

                 }).ToList();
            }
        }

    }
}
