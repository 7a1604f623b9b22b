/*
 * Builds a per-tax-rate summary for the current YearId over an inclusive date range, setting the
 * tax charged on sales against the tax paid on purchases at each rate. On each side, line items,
 * expenses and returns are grouped by rate, with returns negated, and then merged and regrouped
 * into one row per rate. The rates found on either side form a single list. That list is
 * left-joined to both sides, so a rate seen on only one side still gets a row, with zeros for the
 * other side. All database reads happen inside the InitDataEntity scope, and the merging and
 * joining then run in memory.
 */
using System;
using System.Linq;
using RenneLia.Reports.Entities.TaxEntity;
using System.Collections.Generic;
using System.Linq.Expressions;
using RenneLia.BusinessLayer;


namespace RenneLia.Reports.BAL.TaxReportsBL.TaxComputation
{
    /// <summary>
    /// Business Logic Layer for Tax Computation Report
    /// </summary>
    public partial class TaxComputationReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Method to get the tax computation summary grouped by tax percentage
        /// </summary>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <returns></returns>
        public List<TaxComputationPercentageEntity> GetTaxComputationPercentageSummary(DateTime startDate, DateTime endDate)
        {
            // Declared outside the using block so the finished list can still be returned after
            // the data entity scope is disposed.
            List<TaxComputationPercentageEntity> computationResult;
            // Every query below ends in ToList inside this block, so the grouping, merging and
            // joining that follow work on in-memory lists.
            using (InitDataEntity())
            {
                // Collects each distinct tax rate from both sides once; it drives the final join
                // and decides which rows the report has.
                List<decimal> taxList = new List<decimal>();

                // Both date bounds are inclusive and are compared against the full DateTime value
                // of the invoice date.
                var lineItemSale = (from sl in DataEntity.SalesLineItems
                                    where sl.Sale.YearId == YearId &&
                                    sl.Sale.InvoiceDate >= startDate && sl.Sale.InvoiceDate <= endDate
                                    select new
                                    {
                                        // A null Tax becomes 0, so untaxed items group under a 0%
                                        // key rather than a null key, and a null TaxAmount sums as
                                        // zero.
                                        Tax = (sl.Tax.HasValue ? sl.Tax.Value : 0.00m),
                                        AssessValue = sl.TaxableValue,
                                        TaxAmount = (sl.TaxAmount.HasValue ? sl.TaxAmount.Value : 0.00m),
                                        LineItemAmount = sl.LineItemAmount,
                                    }).ToList();

                // Collapses the items to one row per rate; for example, two 5% items with taxable
                // values 100 and 200 and tax 5 and 10 become one row: 5, 300, 15.
                var lineItemSaleResult = lineItemSale.GroupBy(g => new
                        {
                            g.Tax
                        }).Select(s => new
                        {
                            s.Key.Tax,
                            AssessValue = s.Sum(m => m.AssessValue),
                            TaxAmount = s.Sum(m => m.TaxAmount),
                            LineItemAmount = s.Sum(m => m.LineItemAmount)
                        }).ToList();

                // This is an inner join, so a sale with no expense rows adds nothing here; only
                // expense rows for the current BusinessId are matched, on SalesId equal to
                // TransactionId.
                var salesExpenceResult = (from sl in DataEntity.Sales
                                          join exp in DataEntity.PurchaseSalesExpences.Where(w => w.BusinessId == BusinessId) on sl.SalesId equals exp.TransactionId
                                          where sl.YearId == YearId &&
                                          sl.InvoiceDate >= startDate && sl.InvoiceDate <= endDate
                                          select new
                                          {
                                              // The gross amount is built as Amount plus
                                              // TaxAmount; for example, 1000 plus 180 gives 1180.
                                              // The property names, order and types must match the
                                              // line item projection, because the AddRange merge
                                              // below needs both to be one anonymous type.
                                              Tax = exp.TaxPercentage,
                                              AssessValue = exp.Amount,
                                              TaxAmount = exp.TaxAmount,
                                              LineItemAmount = exp.Amount + exp.TaxAmount,
                                          }).ToList();

                // Expenses are grouped by rate in the same shape as the line item groups, so they
                // can share one list.
                var salesExpenceEntity = salesExpenceResult.GroupBy(g => new
                                        {
                                            g.Tax
                                        }).Select(s => new
                                        {
                                            s.Key.Tax,
                                            AssessValue = s.Sum(m => m.AssessValue),
                                            TaxAmount = s.Sum(m => m.TaxAmount),
                                            LineItemAmount = s.Sum(m => m.LineItemAmount)
                                        }).ToList();

                // Sales returns are filtered by their own YearId and InvoiceDate, just like the
                // sales.
                var salesReturnLineItem = (from sl in DataEntity.SalesReturnLineItems
                                           where sl.SalesReturn.YearId == YearId &&
                                           sl.SalesReturn.InvoiceDate >= startDate && sl.SalesReturn.InvoiceDate <= endDate
                                           select new
                                           {
                                               Tax = (sl.Tax.HasValue ? sl.Tax.Value : 0.00m),
                                               AssessValue = sl.TaxableValue,
                                               TaxAmount = (sl.TaxAmount.HasValue ? sl.TaxAmount.Value : 0.00m),
                                               LineItemAmount = sl.LineItemAmount,
                                           }).ToList();

                // Returns are negated so that they lower the sales totals when merged; for
                // example, 300 of 5% sales and a 50 return at 5% regroup to 250.
                var lineItemSaleReturnResult = salesReturnLineItem.GroupBy(g => new
                                            {
                                                g.Tax
                                            }).Select(s => new
                                            {
                                                s.Key.Tax,
                                                AssessValue = (-1) * s.Sum(m => m.AssessValue),
                                                TaxAmount = (-1) * s.Sum(m => m.TaxAmount),
                                                LineItemAmount = (-1) * s.Sum(m => m.LineItemAmount)
                                            }).ToList();


                if (salesExpenceEntity != null)
                {
                    // The expense list becomes the accumulator for the sales side; after these
                    // appends, one rate can appear up to three times, once from each source.
                    salesExpenceEntity.AddRange(lineItemSaleResult);
                    salesExpenceEntity.AddRange(lineItemSaleReturnResult);
                }
                else
                    salesExpenceEntity = lineItemSaleResult;
                // Regrouping merges those duplicates into one row per rate; for example, 5% tax of
                // 9 from expenses, 15 from items and −2.5 from returns gives 21.5.
                salesExpenceEntity = salesExpenceEntity.GroupBy(g => new
                                    {
                                        g.Tax
                                    }).Select(s => new
                                    {
                                        s.Key.Tax,
                                        AssessValue = s.Sum(m => m.AssessValue),
                                        TaxAmount = s.Sum(m => m.TaxAmount),
                                        LineItemAmount = s.Sum(m => m.LineItemAmount)
                                    }).ToList();

                if (salesExpenceEntity != null)
                    taxList.AddRange(salesExpenceEntity.Where(w => !taxList.Contains(w.Tax)).GroupBy(g => g.Tax).Select(s => s.Key).ToList());




                // Purchase line items are filtered by the purchase's YearId and InvoiceDate; their
                // gross amount comes from TotalAmount.
                var purchaseLineItem = (from pr in DataEntity.PurchaseLineItems
                                        where pr.Purchase.YearId == YearId &&
                                        pr.Purchase.InvoiceDate >= startDate && pr.Purchase.InvoiceDate <= endDate
                                        select new
                                        {
                                            // As on the sales side, null rates and tax amounts
                                            // count as zero, so those items fall under the 0% row.
                                            Tax = (pr.Tax.HasValue ? pr.Tax.Value : 0.00m),
                                            AssessValue = pr.TaxableValue,
                                            TaxAmount = (pr.TaxAmount.HasValue ? pr.TaxAmount.Value : 0.00m),
                                            LineItemAmount = pr.TotalAmount,
                                        }).ToList();

                // Purchase items are grouped by rate in the same anonymous shape, so the purchase
                // lists can be merged.
                var lineItemPurchaseResult = purchaseLineItem.GroupBy(g => new
                                            {
                                                g.Tax
                                            }).Select(s => new
                                            {
                                                s.Key.Tax,
                                                AssessValue = s.Sum(m => m.AssessValue),
                                                TaxAmount = s.Sum(m => m.TaxAmount),
                                                LineItemAmount = s.Sum(m => m.LineItemAmount)
                                            }).ToList();

                // This is an inner join of purchases to their expense rows for the current
                // BusinessId, on PurchaseId equal to TransactionId.
                var purchaseExpenceResult = (from sl in DataEntity.Purchases
                                             join exp in DataEntity.PurchaseSalesExpences.Where(w => w.BusinessId == BusinessId) on sl.PurchaseId equals exp.TransactionId
                                             where sl.YearId == YearId &&
                                             sl.InvoiceDate >= startDate && sl.InvoiceDate <= endDate
                                             select new
                                             {
                                                 // Tax is taken from TaxPercentage and the gross
                                                 // amount is Amount plus TaxAmount, which matches the
                                                 // sales expense projection.
                                                 Tax = exp.TaxPercentage,
                                                 AssessValue = exp.Amount,
                                                 TaxAmount = exp.TaxAmount,
                                                 LineItemAmount = exp.Amount + exp.TaxAmount,
                                             }).ToList();

                var purchaseExpenceEntity = purchaseExpenceResult.GroupBy(g => new
                                            {
                                                g.Tax
                                            }).Select(s => new
                                            {
                                                s.Key.Tax,
                                                AssessValue = s.Sum(m => m.AssessValue),
                                                TaxAmount = s.Sum(m => m.TaxAmount),
                                                LineItemAmount = s.Sum(m => m.LineItemAmount)
                                            }).ToList();

                // Purchase returns are filtered by ReturnDate rather than InvoiceDate, and their
                // gross amount comes from Amount.
                var purchaseReturnLineItem = (from pr in DataEntity.PurchaseReturnLineItems
                                              where pr.PurchaseReturn.YearId == YearId &&
                                              pr.PurchaseReturn.ReturnDate >= startDate && pr.PurchaseReturn.ReturnDate <= endDate
                                              select new
                                              {
                                                  Tax = (pr.Tax.HasValue ? pr.Tax.Value : 0.00m),
                                                  AssessValue = pr.TaxableValue,
                                                  TaxAmount = (pr.TaxAmount.HasValue ? pr.TaxAmount.Value : 0.00m),
                                                  LineItemAmount = pr.Amount,
                                              }).ToList();

                // The sums are negated so that returns reduce the purchase totals at the same rate
                // once merged.
                var lineItemPurchaseReturnResult = purchaseReturnLineItem.GroupBy(g => new
                                                    {
                                                        g.Tax
                                                    }).Select(s => new
                                                    {
                                                        s.Key.Tax,
                                                        AssessValue = (-1) * s.Sum(m => m.AssessValue),
                                                        TaxAmount = (-1) * s.Sum(m => m.TaxAmount),
                                                        LineItemAmount = (-1) * s.Sum(m => m.LineItemAmount)
                                                    }).ToList();

                if (purchaseExpenceEntity != null)
                {
                    // The purchase expense list becomes the accumulator, mirroring the sales side;
                    // a rate may appear up to three times until the regroup below.
                    purchaseExpenceEntity.AddRange(lineItemPurchaseResult);
                    purchaseExpenceEntity.AddRange(lineItemPurchaseReturnResult);
                }
                else
                    purchaseExpenceEntity = lineItemPurchaseResult;

                // This collapses the purchase side to one row per rate; the final join relies on
                // that, so each rate matches at most one purchase row.
                purchaseExpenceEntity = purchaseExpenceEntity.GroupBy(g => new
                                        {
                                            g.Tax
                                        }).Select(s => new
                                        {
                                            s.Key.Tax,
                                            AssessValue = s.Sum(m => m.AssessValue),
                                            TaxAmount = s.Sum(m => m.TaxAmount),
                                            LineItemAmount = s.Sum(m => m.LineItemAmount)
                                        }).ToList();
                if (purchaseExpenceEntity != null)
                {
                    // Because of the Contains filter, a rate already added from sales is skipped,
                    // so a rate used on both sides is listed only once; ToList finishes reading
                    // taxList before AddRange changes it.
                    taxList.AddRange(purchaseExpenceEntity.Where(w => !taxList.Contains(w.Tax)).GroupBy(g => g.Tax).Select(s => s.Key).ToList());
                }

                // Each rate in taxList is left-joined to both sides; with one row per rate on each
                // side, every rate gives exactly one result row, sorted by ascending rate.
                computationResult = (from t in taxList
                                     join s in salesExpenceEntity on t equals s.Tax into ss
                                     from s in ss.DefaultIfEmpty()
                                     join p in purchaseExpenceEntity on t equals p.Tax into pp
                                     from p in pp.DefaultIfEmpty()
                                     orderby t
                                     select new TaxComputationPercentageEntity
                                     {
                                         // A side with no row for this rate counts as zero.
                                         // TaxPayable is sales tax minus purchase tax; for
                                         // example, 21.5 minus 12 is 9.5, and the result is
                                         // negative when purchase tax is larger.
                                         TaxPercentage = t,
                                         PurchaseAssessValue = (p == null ? 0.00m : p.AssessValue),
                                         PurchaseLineItemAmount = (p == null ? 0.00m : p.LineItemAmount),
                                         PurchaseTaxAmount = (p == null ? 0.00m : p.TaxAmount),
                                         SalesAssessValue = (s == null ? 0.00m : s.AssessValue),
                                         SalesLineItemAmount = (s == null ? 0.00m : s.LineItemAmount),
                                         SalesTaxAmount = (s == null ? 0.00m : s.TaxAmount),
                                         TaxPayable = (s == null ? 0.00m : s.TaxAmount) - (p == null ? 0.00m : p.TaxAmount)
                                     }).ToList();
            }
            // If nothing falls in the range, taxList is empty and this returns an empty list.
            return computationResult;
        }


    }
}
