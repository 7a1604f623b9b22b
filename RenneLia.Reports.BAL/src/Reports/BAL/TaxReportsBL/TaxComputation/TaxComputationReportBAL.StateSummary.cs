/*
 * Builds a per-state summary of taxable value, tax and gross amount on the sales side and on the
 * purchase side for one financial year, and the tax payable for each state. Six grouped queries
 * run one after another: sales lines, sales expenses, sales returns, purchase lines, purchase
 * expenses and purchase returns. Each query is materialised into a list of per-state totals, and
 * returns are negated. The three sales lists are merged and regrouped by state, and the three
 * purchase lists are merged the same way. Both results are then left-joined onto the states of the
 * business's country.
 */
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Reports.Entities.TaxEntity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RenneLia.Reports.BAL.TaxReportsBL.TaxComputation
{
    /// <summary>
    /// class to define the bal to get the tax computation report state wise summary.
    /// </summary>
    public partial class TaxComputationReportBAL : RenneLia.BusinessLayer.ReportBaseClass
    {
        /// <summary>
        /// method to get the tax computation state wise summary - single cte
        /// </summary>
        /// <param name="startDate">specifies the start of the financial year</param>
        /// <param name="endDate">specifies the end of the financial year</param>
        public List<TaxComputationStateEntity> GetTaxComputationStateSummary(DateTime startDate, DateTime endDate)
        {
            // All six queries and the final join are materialised with ToList inside this block.
            // This means each of them runs before the data entity created here is disposed.
            using (InitDataEntity())
            {
                // CTE for sales
                var sales = (from sl in this.DataEntity.SalesLineItems.Where(w => w.Sale.YearId == this.YearId && w.Sale.InvoiceDate >= startDate && w.Sale.InvoiceDate <= endDate)
                             join m in this.DataEntity.States
                                 on sl.Sale.SalesAccountAddress.StateId equals m.StateId
                             select new
                             {
                                 // The state comes from the sale's sales account address. Lines
                                 // with a null tax amount count as zero, so a missing tax amount
                                 // does not turn the whole group sum into null. Both date bounds
                                 // are inclusive.
                                 StateId = m.StateId,
                                 AssessValue = sl.TaxableValue,
                                 TaxAmount = sl.TaxAmount == null ? 0 : sl.TaxAmount.Value,
                                 LineItemAmount = sl.LineItemAmount
                             } into g
                             group g by new { g.StateId } into s
                             select new
                             {
                                 // One row per state. For example, two lines in state 5 with
                                 // taxable values 600 and 400 give AssessValue 1000.
                                 StateId = s.Key.StateId,
                                 AssessValue = s.Sum(m => m.AssessValue),
                                 TaxAmount = s.Sum(m => m.TaxAmount),
                                 LineItemAmount = s.Sum(m => m.LineItemAmount)
                             }).ToList();
                // CTE for sales expenses
                var sales1 = (from sl in DataEntity.PurchaseSalesExpences.Where(w => w.BusinessId == BusinessId)
                              join exp in DataEntity.Sales.Where(w => w.YearId == YearId && w.InvoiceDate >= startDate && w.InvoiceDate <= endDate)
                                  on sl.TransactionId equals exp.SalesId
                              join m in DataEntity.States on
                              exp.SalesAccountAddress.StateId equals m.StateId
                              select new
                              {
                                  // Expenses are filtered only by business here. They are tied to
                                  // the year and date range through the join on TransactionId to a
                                  // sale, and the state is taken from that sale. The gross amount
                                  // is derived as amount plus tax, so an expense of 50 with tax 9
                                  // gives 59.
                                  StateId = m.StateId,
                                  AssessValue = sl.Amount,
                                  TaxAmount = sl.TaxAmount,
                                  LineItemAmount = sl.Amount + sl.TaxAmount
                              } into g
                              group g by new { g.StateId } into s
                              select new
                              {
                                  // The property names, types and order match the sales projection
                                  // exactly. Because of this, the C# compiler treats both as the
                                  // same anonymous type, and the lists can later be combined with
                                  // AddRange.
                                  StateId = s.Key.StateId,
                                  AssessValue = s.Sum(m => m.AssessValue),
                                  TaxAmount = s.Sum(m => m.TaxAmount),
                                  LineItemAmount = s.Sum(m => m.LineItemAmount)
                              }).ToList();
                // CTE for sales return
                var salesReturn = (from sl in DataEntity.SalesReturnLineItems.Where(w => w.SalesReturn.YearId == YearId && w.SalesReturn.InvoiceDate >= startDate && w.SalesReturn.InvoiceDate <= endDate)
                                   join m in this.DataEntity.States
                                       on sl.SalesReturn.Account.AccountMailingAddress.StateId equals m.StateId
                                   select new
                                   {
                                       // Unlike sales, the state for a return comes from the
                                       // account's mailing address, not from a sales address. A
                                       // return can therefore be credited to a different state
                                       // than the original sale.
                                       StateId = m.StateId,
                                       AssessValue = sl.TaxableValue,
                                       TaxAmount = sl.TaxAmount == null ? 0 : sl.TaxAmount.Value,
                                       LineItemAmount = sl.LineItemAmount
                                   } into g
                                   group g by new { g.StateId } into s
                                   select new
                                   {
                                       // Sums are negated so that returns reduce the sales totals
                                       // when the lists are merged. For example, returns of 200
                                       // become -200.
                                       StateId = s.Key.StateId,
                                       AssessValue = -1 * s.Sum(m => m.AssessValue),
                                       TaxAmount = -1 * s.Sum(m => m.TaxAmount),
                                       LineItemAmount = -1 * s.Sum(m => m.LineItemAmount)
                                   }).ToList();
                // The return rows and expense rows are appended to the sales list. At this point a
                // state can appear up to three times.
                if (sales != null)
                {
                    // The list can only take these rows because all three projections share one
                    // anonymous type.
                    sales.AddRange(salesReturn);
                    // Expense rows are appended after return rows. Order does not matter, because
                    // the next step regroups by state.
                    sales.AddRange(sales1);
                }
                else
                {
                    // In this branch only the return totals are kept as the sales side.
                    sales = salesReturn;
                }
                // combine the cte
                sales = sales.GroupBy(g => new { g.StateId }).Select(s => new { StateId = s.Key.StateId, AssessValue = s.Sum(m => m.AssessValue), TaxAmount = s.Sum(m => m.TaxAmount), LineItemAmount = s.Sum(m => m.LineItemAmount) }).ToList();
                // CTE for purchase
                var purchases = (from pr in this.DataEntity.PurchaseLineItems.Where(w => w.Purchase.YearId == this.YearId && w.Purchase.InvoiceDate >= startDate && w.Purchase.InvoiceDate <= endDate)
                                 join m in DataEntity.States on pr.Purchase.PurchaseAccountAddress.StateId equals m.StateId
                                 select new
                                 {
                                     // Purchases use the purchase account address for the state.
                                     // The gross figure here comes from TotalAmount, not from a
                                     // line item amount. Null tax counts as zero.
                                     StateId = m.StateId,
                                     AssessValue = pr.TaxableValue,
                                     TaxAmount = pr.TaxAmount == null ? 0 : pr.TaxAmount.Value,
                                     LineItemAmount = pr.TotalAmount
                                 } into g
                                 group g by new { g.StateId } into s
                                 select new
                                 {
                                     // One row per state, with the same shape as the sales
                                     // projection, so the purchase lists can be combined with
                                     // AddRange in the same way.
                                     StateId = s.Key.StateId,
                                     AssessValue = s.Sum(m => m.AssessValue),
                                     TaxAmount = s.Sum(m => m.TaxAmount),
                                     LineItemAmount = s.Sum(m => m.LineItemAmount)
                                 }).ToList();
                // CTE for purchase expenses
                var purchases1 = (from sl in DataEntity.PurchaseSalesExpences.Where(w => w.BusinessId == BusinessId)
                                  join exp in DataEntity.Purchases.Where(w => w.YearId == YearId && w.InvoiceDate >= startDate && w.InvoiceDate <= endDate)
                                      on sl.TransactionId equals exp.PurchaseId
                                  join m in DataEntity.States on
                                  exp.PurchaseAccountAddress.StateId equals m.StateId
                                  select new
                                  {
                                      // This mirrors the sales expense query. The same expense
                                      // table is matched on TransactionId, this time against
                                      // purchase ids, and the state comes from the purchase's
                                      // account address.
                                      StateId = m.StateId,
                                      AssessValue = sl.Amount,
                                      TaxAmount = sl.TaxAmount,
                                      LineItemAmount = sl.Amount + sl.TaxAmount
                                  } into g
                                  group g by new { g.StateId } into s
                                  select new
                                  {
                                      // Per-state expense totals. The gross amount is again amount
                                      // plus tax for each expense row.
                                      StateId = s.Key.StateId,
                                      AssessValue = s.Sum(m => m.AssessValue),
                                      TaxAmount = s.Sum(m => m.TaxAmount),
                                      LineItemAmount = s.Sum(m => m.LineItemAmount)
                                  }).ToList();
                // CTE for purchase return
                var purchaseReturn = (from pr in this.DataEntity.PurchaseReturnLineItems.Where(w => w.PurchaseReturn.YearId == this.YearId && w.PurchaseReturn.ReturnDate >= startDate && w.PurchaseReturn.ReturnDate <= endDate)
                                      join m in DataEntity.States on pr.Account.AccountMailingAddress.StateId equals m.StateId
                                      select new
                                      {
                                          // Purchase returns are filtered by ReturnDate rather
                                          // than InvoiceDate. The state comes from the account on
                                          // the return line item itself, using its mailing
                                          // address. The gross figure is taken from Amount.
                                          StateId = m.StateId,
                                          AssessValue = pr.TaxableValue,
                                          TaxAmount = pr.TaxAmount == null ? 0 : pr.TaxAmount.Value,
                                          LineItemAmount = pr.Amount
                                      } into g
                                      group g by new { g.StateId } into s
                                      select new
                                      {
                                          // Negated so that returns reduce the purchase totals.
                                          // For example, a return with tax 18 becomes -18.
                                          StateId = s.Key.StateId,
                                          AssessValue = -1 * s.Sum(m => m.AssessValue),
                                          TaxAmount = -1 * s.Sum(m => m.TaxAmount),
                                          LineItemAmount = -1 * s.Sum(m => m.LineItemAmount)
                                      }).ToList();
                // Return rows and expense rows are added to the purchase list before regrouping,
                // the same way as on the sales side.
                if (purchases != null)
                {
                    purchases.AddRange(purchaseReturn);
                    purchases.AddRange(purchases1);
                }
                else
                {
                    // In this branch only the return totals are kept as the purchase side.
                    purchases = purchaseReturn;
                }
                // combine cte
                purchases = purchases.GroupBy(g => new { g.StateId }).Select(s => new { StateId = s.Key.StateId, AssessValue = s.Sum(m => m.AssessValue), TaxAmount = s.Sum(m => m.TaxAmount), LineItemAmount = s.Sum(m => m.LineItemAmount) }).ToList();
                // combined CTE
                List<TaxComputationStateEntity> cte = (from s in this.DataEntity.States.ToList()
                                                       join c in this.DataEntity.BusinessConfigurations.Where(w => w.BusinessId == this.BusinessId) on s.CountryId equals c.CountryId
                                                       join s1 in sales
                                                       on s.StateId equals s1.StateId into otherGrp
                                                       from fl in otherGrp.DefaultIfEmpty()
                                                       join p1 in purchases
                                                       on s.StateId equals p1.StateId into otherPurch
                                                       from pl in otherPurch.DefaultIfEmpty()
                                                       select new TaxComputationStateEntity
                                                       {
                                                           // States are loaded into memory and inner-joined to
                                                           // the business's configuration on CountryId. This
                                                           // limits the rows to states of that country. Sales
                                                           // and purchase totals are left-joined, so a state
                                                           // with no activity on one side gets null there, and
                                                           // the checks below turn that null into zero.
                                                           StateId = s.StateId,
                                                           StateName = s.StateName,
                                                           SalesAssessValue = fl == null ? Decimal.Zero : fl.AssessValue,
                                                           PurchaseAssessValue = pl == null ? Decimal.Zero : pl.AssessValue,
                                                           SalesTaxAmount = fl == null ? Decimal.Zero : fl.TaxAmount,
                                                           PurchaseTaxAmount = pl == null ? Decimal.Zero : pl.TaxAmount,
                                                           PurchaseLineItemAmount = pl == null ? Decimal.Zero : pl.LineItemAmount,
                                                           SalesLineItemAmount = fl == null ? Decimal.Zero : fl.LineItemAmount,
                                                           TaxPayable = (fl == null ? Decimal.Zero : fl.TaxAmount) - (pl == null ? Decimal.Zero : pl.TaxAmount)
                                                       }).Where(w => w.SalesAssessValue != Decimal.Zero || w.PurchaseAssessValue != Decimal.Zero).OrderBy(o => o.StateName).ToList();
                // The list is fully materialised here, so it stays usable after the data entity is
                // disposed.
                return cte;
            }
        }
    }
}
