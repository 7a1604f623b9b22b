/*
 * Lists the product batches that expire on or before a given date, with their remaining stock, for
 * the current business and year. Active products are joined to their dated batches and then to
 * that year's ledger rows. Each ledger row's quantities are converted to one unit, grouped per
 * product and batch, and summed into net stock. The rows are sorted by product name, then expiry,
 * and returned read-only.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities.ListReportEntity;

namespace RenneLia.Reports.OnScreen.BAL.ProductReports
{
    public partial class ProductListReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Gets the expired product list.
        /// </summary>
        /// <param name="tillDate">The till date.</param>
        /// <returns></returns>
        public ReadOnlyCollection<ExpiredProductListEntity> GetExpiredProductList(DateTime tillDate)
        {
            // The query is deferred and only runs at ToList, which sits inside this block while
            // the data context is still open.
            using (InitDataEntity())
            {
                // These are inner joins, so a batch with no ledger rows for YearId is left out
                // entirely.
                var result = (from p in DataEntity.Products.Where(w => w.BusinessId == BusinessId && w.IsActive)
                              join b in DataEntity.ProductBatches.Where(w => w.ExpDate.HasValue && w.ExpDate.Value <= tillDate) on p.ProductId equals b.ProductId
                              join pl in DataEntity.ProductLedgers.Where(w => w.YearId == YearId) on b.BatchId equals pl.BatchId
                              select new
                                         {
                                             // With a rate above 1 the quantities are in bulk
                                             // units (bulk 2, loose 6, rate 12 gives 2 + 6/12).
                                             // Otherwise they are in loose units (bulk 3, loose 4,
                                             // rate 1 gives 7).
                                             p.ProductName,
                                             p.ProductId,
                                             p.ProductOption.QuantityFormat,
                                             b.BatchNumber,
                                             b.ExpDate,
                                             InwardQty =
                                                  p.UnitConversionRate > 1
                                                      ? pl.BulkInwardQuantity + (pl.InwardQuantity/p.UnitConversionRate)
                                                      : (pl.BulkInwardQuantity*p.UnitConversionRate) + pl.InwardQuantity,
                                             OutwardQty =
                                                  p.UnitConversionRate > 1
                                                      ? pl.BulkOutwardQuantity + (pl.OutwardQuantity/p.UnitConversionRate)
                                                      : (pl.BulkOutwardQuantity*p.UnitConversionRate) + pl.OutwardQuantity
                                         } into m
                              group m by new { m.ProductName, m.QuantityFormat, m.ProductId, m.BatchNumber, m.ExpDate } into s
                                  select new ExpiredProductListEntity
                                  {
                                      // ExpDate.Value cannot be null here because the batch filter
                                      // requires HasValue. Stock is inward minus outward summed
                                      // over the group's ledger rows, and batches whose stock is
                                      // zero are still listed.
                                      BatchNumber = s.Key.BatchNumber,
                                      ExpDate = s.Key.ExpDate.Value,
                                      ProductId = s.Key.ProductId,
                                      ProductName = s.Key.ProductName,
                                      QuantityFormat = s.Key.QuantityFormat,
                                      Stock = s.Sum(m => m.InwardQty - m.OutwardQty)
                                  }).OrderBy(o => o.ProductName).ThenBy(t => t.ExpDate);

                return new ReadOnlyCollection<ExpiredProductListEntity>(result.ToList());
            }
        }
    }
}
