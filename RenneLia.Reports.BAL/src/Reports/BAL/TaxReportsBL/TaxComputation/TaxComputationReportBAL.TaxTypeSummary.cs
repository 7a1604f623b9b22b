/*
 * Builds a two-sided tax summary for one tax rate and date range by querying sales and purchase
 * data and totalling it per value of a true/false flag on each invoice. Sales line items, sales
 * expenses and sales returns are each summed per flag, concatenated and summed again; purchases go
 * through the same three steps. The two per-flag sets are left-joined onto a fixed list of both
 * flag values, so each flag always yields a row. Each row is then turned into a
 * TaxComputationStatePercentageEntity that places the tax either whole in an IGST column or split
 * in halves into CGST and SGST columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities.TaxEntity;
using RenneLia.DAL.ReportData.ReportEntities;

namespace RenneLia.Reports.BAL.TaxReportsBL.TaxComputation
{
    public partial class TaxComputationReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Returns one entity per distinct combined row, usually two: the false flag first, then
        /// the true flag. The YearId and BusinessId members scope the rows, and both date bounds
        /// are inclusive.
        /// </summary>
        public List<TaxComputationStatePercentageEntity> GetTaxComputationTaxTypeSummary(DateTime startDate, DateTime endDate, decimal taxPercentage)
        {
            // Every query against DataEntity is materialized with ToList, and the final query is
            // enumerated at the return, all before this block ends.
            using (InitDataEntity())
            {
                // Both flag values drive the outer joins below, so a flag with no sales and no
                // purchases still produces a row of zeros.
                var isIntrastate = new List<bool>();

                isIntrastate.Add(true);
                isIntrastate.Add(false);

                // Only line items whose rate equals taxPercentage are kept, and a missing rate
                // counts as 0. Missing tax amounts count as 0 and a missing flag counts as false,
                // so nulls never reach the sums.
                var salesTaxComputation = DataEntity.SalesLineItems.Where(w => w.Sale.YearId == YearId
                    && w.Sale.InvoiceDate >= startDate
                    && w.Sale.InvoiceDate <= endDate
                    && (w.Tax.HasValue ? w.Tax.Value : 0) == taxPercentage)
                    .Select(sl => new
                    {
                        TaxableValue = sl.TaxableValue,
                        Tax = sl.TaxAmount.HasValue ? sl.TaxAmount.Value : 0,
                        Amount = sl.LineItemAmount,
                        IsIntrastate = sl.Sale.IsIntrastateSales.HasValue ? sl.Sale.IsIntrastateSales.Value : false
                    }).GroupBy(g => new { IsInterstate = g.IsIntrastate }).Select(s => new
                    {
                        IsInterstate = s.Key.IsInterstate,
                        AssessValue = s.Sum(m => m.TaxableValue),
                        TaxAmount = s.Sum(m => m.Tax),
                        LineItemAmount = s.Sum(m => m.Amount)
                    }).ToList();

                // Expenses are linked to sales through SalesId equal to TransactionId and
                // restricted to the current BusinessId. They carry no rate, so taxPercentage does
                // not filter them. The line amount is the expense amount plus its tax, for example
                // 500 + 90 = 590.
                var salesExpenceTaxComputation = DataEntity.Sales.Where(w => w.YearId == YearId
                    && w.InvoiceDate >= startDate
                    && w.InvoiceDate <= endDate).Join(DataEntity.PurchaseSalesExpences.Where(w => w.BusinessId == BusinessId), sl => sl.SalesId, exp => exp.TransactionId, (sl, exp) => new
                        {
                            TaxableValue = exp.Amount,
                            Tax = exp.TaxAmount,
                            Amount = exp.Amount + exp.TaxAmount,
                            IsIntrastate = sl.IsIntrastateSales.HasValue ? sl.IsIntrastateSales.Value : false
                        }).GroupBy(g => new { IsInterstate = g.IsIntrastate }).Select(s => new
                        {
                            IsInterstate = s.Key.IsInterstate,
                            AssessValue = s.Sum(m => m.TaxableValue),
                            TaxAmount = s.Sum(m => m.Tax),
                            LineItemAmount = s.Sum(m => m.Amount)
                        }).ToList();

                // Return sums are negated so that adding them to sales nets them off. A return
                // with a taxable value of 1000 contributes -1000.
                var salesReturnTaxComputation = DataEntity.SalesReturnLineItems.Where(w => w.SalesReturn.YearId == YearId
                    && w.SalesReturn.InvoiceDate >= startDate
                    && w.SalesReturn.InvoiceDate <= endDate
                    && (w.Tax.HasValue ? w.Tax.Value : 0) == taxPercentage)
                 .Select(sl => new
                 {
                     TaxableValue = sl.TaxableValue,
                     Tax = sl.TaxAmount.HasValue ? sl.TaxAmount.Value : 0,
                     Amount = sl.LineItemAmount,
                     IsIntrastate = sl.SalesReturn.IsInterstate.HasValue ? sl.SalesReturn.IsInterstate.Value : false
                 }).GroupBy(g => new { IsInterstate = g.IsIntrastate }).Select(s => new
                 {
                     IsInterstate = s.Key.IsInterstate,
                     AssessValue = s.Sum(m => m.TaxableValue * -1),
                     TaxAmount = s.Sum(m => m.Tax * -1),
                     LineItemAmount = s.Sum(m => m.Amount * -1)
                 }).ToList();

                // The three lists can be concatenated because their anonymous projections have the
                // same property names, types and order.
                if (salesTaxComputation != null)
                {
                    salesTaxComputation.AddRange(salesReturnTaxComputation);
                    salesTaxComputation.AddRange(salesExpenceTaxComputation);
                }
                else
                {
                    salesTaxComputation = salesReturnTaxComputation;
                }
                // Regrouping merges the sales, return and expense rows for the same flag into a
                // single net row. For example, sales of 5000 plus a return of -1000 under the same
                // flag become 4000. Each flag therefore appears at most once in the joins below.
                salesTaxComputation = salesTaxComputation.GroupBy(g => new { IsInterstate = g.IsInterstate })
                    .Select(s => new
                    {
                        IsInterstate = s.Key.IsInterstate,
                        AssessValue = s.Sum(m => m.AssessValue),
                        TaxAmount = s.Sum(m => m.TaxAmount),
                        LineItemAmount = s.Sum(m => m.LineItemAmount)
                    }).ToList();

                // The purchase line amount comes from TotalAmount, while sales use LineItemAmount.
                // The rate, null and flag rules match the sales query.
                var purchaseTaxComputation = DataEntity.PurchaseLineItems.Where(w => w.Purchase.YearId == YearId && w.Purchase.InvoiceDate >= startDate
                    && w.Purchase.InvoiceDate <= endDate
                    && (w.Tax.HasValue ? w.Tax.Value : 0) == taxPercentage)
                    .Select(pr => new
                    {
                        TaxableValue = pr.TaxableValue,
                        Tax = pr.TaxAmount.HasValue ? pr.TaxAmount.Value : 0,
                        Amount = pr.TotalAmount,
                        IsIntrastate = pr.Purchase.IsIntrastatePurchase.HasValue ? pr.Purchase.IsIntrastatePurchase.Value : false
                    }).GroupBy(g => new { IsInterstate = g.IsIntrastate }).Select(s => new
                    {
                        IsInterstate = s.Key.IsInterstate,
                        AssessValue = s.Sum(m => m.TaxableValue),
                        TaxAmount = s.Sum(m => m.Tax),
                        LineItemAmount = s.Sum(m => m.Amount)
                    }).ToList();

                // Expenses are matched to purchases through PurchaseId equal to TransactionId,
                // with the same BusinessId restriction and no rate filter.
                var purchaseExpenceTaxComputation = DataEntity.Purchases.Where(w => w.YearId == YearId
                    && w.InvoiceDate >= startDate
                    && w.InvoiceDate <= endDate).Join(DataEntity.PurchaseSalesExpences.Where(w => w.BusinessId == BusinessId), pr => pr.PurchaseId, exp => exp.TransactionId, (pr, exp) => new
                    {
                        TaxableValue = exp.Amount,
                        Tax = exp.TaxAmount,
                        Amount = exp.Amount + exp.TaxAmount,
                        IsIntrastate = pr.IsIntrastatePurchase.HasValue ? pr.IsIntrastatePurchase.Value : false
                    }).GroupBy(g => new { IsInterstate = g.IsIntrastate }).Select(s => new
                    {
                        IsInterstate = s.Key.IsInterstate,
                        AssessValue = s.Sum(m => m.TaxableValue),
                        TaxAmount = s.Sum(m => m.Tax),
                        LineItemAmount = s.Sum(m => m.Amount),
                    }).ToList();

                // Purchase returns are dated by ReturnDate rather than InvoiceDate, and their sums
                // are negated like the sales returns.
                var purchaseReturnTaxComputation = DataEntity.PurchaseReturnLineItems.Where(w => w.PurchaseReturn.YearId == YearId
                    && w.PurchaseReturn.ReturnDate >= startDate
                    && w.PurchaseReturn.ReturnDate <= endDate
                    && (w.Tax.HasValue ? w.Tax.Value : 0) == taxPercentage).Select(pr => new
                    {
                        TaxableValue = pr.TaxableValue,
                        Tax = pr.TaxAmount.HasValue ? pr.TaxAmount.Value : 0,
                        Amount = pr.Amount,
                        IsIntrastate = pr.PurchaseReturn.IsInterstate.HasValue ? pr.PurchaseReturn.IsInterstate.Value : false
                    }).GroupBy(g => new { IsInterstate = g.IsIntrastate }).Select(s => new
                    {
                        IsInterstate = s.Key.IsInterstate,
                        AssessValue = s.Sum(m => m.TaxableValue * -1),
                        TaxAmount = s.Sum(m => m.Tax * -1),
                        LineItemAmount = s.Sum(m => m.Amount * -1)
                    }).ToList();

                // Returns and expenses are appended to the purchase totals for the same flag-wise
                // netting that the sales side receives.
                if (purchaseTaxComputation != null)
                {
                    purchaseTaxComputation.AddRange(purchaseReturnTaxComputation);
                    purchaseTaxComputation.AddRange(purchaseExpenceTaxComputation);
                }
                else
                {
                    purchaseTaxComputation = purchaseReturnTaxComputation;
                }
                // After this step each flag value has at most one purchase row, carrying the net
                // purchase, return and expense totals.
                purchaseTaxComputation = purchaseTaxComputation.GroupBy(g => new { IsInterstate = g.IsInterstate })
                    .Select(s => new
                    {
                        IsInterstate = s.Key.IsInterstate,
                        AssessValue = s.Sum(m => m.AssessValue),
                        TaxAmount = s.Sum(m => m.TaxAmount),
                        LineItemAmount = s.Sum(m => m.LineItemAmount)
                    }).ToList().Select(s => new
                    {
                        IsInterstate = s.IsInterstate,
                        AssessValue = s.AssessValue,
                        TaxAmount = s.TaxAmount,
                        LineItemAmount = s.LineItemAmount
                    }).ToList();

                // This is a left outer join of the fixed flag list with the sales totals.
                // DefaultIfEmpty gives s a null value when a flag has no sales row.
                var map = isIntrastate.GroupJoin(salesTaxComputation, t => t, s => s.IsInterstate, (t, ss) =>
                    new
                    {
                        t,
                        ss
                    }).SelectMany(a => a.ss.DefaultIfEmpty(), (a, s) => new { taxType = a, s });

                // This second left outer join attaches the purchase row for the same flag, or null
                // if there is none. Ordering by the flag puts false before true.
                var fff = map.GroupJoin(purchaseTaxComputation, t => t.taxType.t, p => p.IsInterstate, (a, pp) => new { a, pp })
                    .SelectMany(a => a.pp.DefaultIfEmpty(), (a, p) => new { sales = a, p })
                    .OrderBy(g => g.sales.a.taxType.t);

                // A null side yields zeros. When a row's flag is true, its whole tax goes to the
                // IGST column. When the flag is false, the tax is halved into CGST and SGST, so
                // 180 becomes 90 and 90. The grouping is by the whole anonymous value, so it only
                // merges rows whose fields are all equal. For example, if neither flag has any
                // data, both all-zero rows collapse into a single row.
                var ff = fff.Select(g => new
                {
                    PurchaseAssessValue = g.p != null ? g.p.AssessValue : 0,
                    PurchaseLineItemAmount = g.p != null ? g.p.LineItemAmount : 0,
                    InterStatePurchase = g.p != null && g.p.IsInterstate ? g.p.TaxAmount : 0,
                    CGSTPurchase = g.p != null && !g.p.IsInterstate ? g.p.TaxAmount / 2 : 0,
                    SGSTPurchase = g.p != null && !g.p.IsInterstate ? g.p.TaxAmount / 2 : 0,
                    SalesAssessValue = g.sales.a.s != null ? g.sales.a.s.AssessValue : 0,
                    SalesLineItemAmount = g.sales.a.s != null ? g.sales.a.s.LineItemAmount : 0,
                    IGSTSales = g.sales.a.s != null && g.sales.a.s.IsInterstate ? g.sales.a.s.TaxAmount : 0,
                    CGSTSales = g.sales.a.s != null && !g.sales.a.s.IsInterstate ? g.sales.a.s.TaxAmount / 2 : 0,
                    SGSTSales = g.sales.a.s != null && !g.sales.a.s.IsInterstate ? g.sales.a.s.TaxAmount / 2 : 0,
                }).GroupBy(g => g).Select(s => new TaxComputationStatePercentageEntity
                    {
                        PurchaseAssessValue = s.Sum(m => m.PurchaseAssessValue),
                        PurchaseLineItemAmount = s.Sum(m => m.PurchaseLineItemAmount),
                        IGSTPurchase = s.Sum(m => m.InterStatePurchase),
                        CGSTPurchase = s.Sum(m => m.CGSTPurchase),
                        SGSTPurchase = s.Sum(m => m.SGSTPurchase),
                        SalesAssessValue = s.Sum(m => m.SalesAssessValue),
                        SalesLineItemAmount = s.Sum(m => m.SalesLineItemAmount),
                        IGSTSales = s.Sum(m => m.IGSTSales),
                        CGSTSales = s.Sum(m => m.CGSTSales),
                        SGSTSales = s.Sum(m => m.SGSTSales)
                    });

                // The in-memory join and grouping run here, so the result is a materialized list.
                return ff.ToList();
            }
        }
    }
}
