/*
 * Builds a per-product stock and value summary for one product group over a date range, using
 * product ledger rows. Ledger rows inside the range are left-joined by batch to earlier ledger
 * rows, which supply opening quantities and rates. The joined rows are grouped by product and
 * opening-rate key. Each group is summed into opening, inward, outward and closing stock, then
 * priced, and the result is sorted by product name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.Reports.ListView.Entities;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.BusinessLayer;

namespace RenneLia.BAL.Reports
{
    public partial class ProductReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Rows dated before startDate feed only the opening figures. The result is empty when no
        /// ledger row falls inside the period, even if earlier rows exist, because the period query
        /// drives the join.
        /// </summary>
        public List<ProductLedgerSummaryReportEntity> GetProductLedgerSummaryByGroupId(Guid groupId, DateTime startDate, DateTime endDate)
        {
            // DataEntity is used only inside this block, so the query has to be materialised (see
            // the return) before the block ends.
            using (InitDataEntity())
            {
                // Period rows are limited to the current BusinessId and YearId and to products in
                // the given group, with both dates inclusive. An endDate with a midnight time
                // leaves out later entries on that day.
                IQueryable<ProductLedger> prequery = from l in DataEntity.ProductLedgers
                                                     where l.BusinessId == BusinessId
                                                     && l.YearId == YearId
                                                     && l.ProductBatch.Product.GroupId == groupId
                                                     && l.ReferenceDated >= startDate
                                                     && l.ReferenceDated <= endDate
                                                     select l;
                // Opening rows use the same business, year and group filters but are strictly
                // before startDate, so no row is counted both as opening and as period.
                IQueryable<ProductLedger> opquery = from l in DataEntity.ProductLedgers
                                                    where l.BusinessId == BusinessId
                                                    && l.YearId == YearId
                                                    && l.ReferenceDated < startDate
                                                    && l.ProductBatch.Product.GroupId == groupId
                                                     select l;
                // The left join on BatchId pairs each period row with every earlier row of the
                // same batch. A period row with no earlier row gets a single null partner (opn),
                // which the projection turns into zero opening quantities and the batch's own
                // rates.
                var query = from l in prequery
                            join op in opquery on l.BatchId equals op.BatchId into j
                            from opn in j.DefaultIfEmpty()
                            select new
                            {
                                // A missing manufacturer or category becomes an empty string.
                                // Missing period purchase or sales rates become 0, so they pull
                                // down the averages used later. Opening rates are cast to decimal?
                                // so both branches share the nullable type of the ledger columns.
                                ProductId = l.ProductId,
                                ProductName = l.ProductBatch.Product.ProductName,
                                UnitConversionRate = l.ProductBatch.Product.UnitConversionRate,
                                GroupId = l.ProductBatch.Product.GroupId,
                                GroupName = l.ProductBatch.Product.ProductGroup.GroupName,
                                MfdName = l.ProductBatch.Product.Manufacturer != null ? l.ProductBatch.Product.Manufacturer.MFDName : "",
                                CategoryName = l.ProductBatch.Product.ProductCategory != null ? l.ProductBatch.Product.ProductCategory.CategoryName : "",
                                PurchaseRate = l.PurchaseRate.HasValue ? l.PurchaseRate.Value : 0,
                                SalesRate = l.SalesRate.HasValue ? l.SalesRate.Value : 0,
                                OpenPurchaseRate = opn != null ? opn.PurchaseRate : (decimal?)l.ProductBatch.PurchaseRate,
                                OpenSalesRate = opn != null ? opn.SalesRate : (decimal?)l.ProductBatch.SalesRate,
                                OpenBulkPurchaseRate = opn != null ? opn.BulkPurchaseRate : l.ProductBatch.BulkPurchaseRate,
                                OpenBulkSalesRate = opn != null ? opn.BulkSalesRate : l.ProductBatch.BulkSalesRate,
                                BulkPurchaseRate = l.BulkPurchaseRate,
                                BulkSalesRate = l.BulkSalesRate,
                                OpenInwardQuantity = opn != null ? opn.InwardQuantity : 0,
                                OpenBulkInwardQuantity = opn != null ? opn.BulkInwardQuantity : 0,
                                OpenOutwardQuantity = opn != null ? opn.OutwardQuantity : 0,
                                InwardQuantity = l.InwardQuantity,
                                BulkInwardQuantity = l.BulkInwardQuantity,
                                OutwardQuantity = l.OutwardQuantity,
                                BulkOutwardQuantity = l.BulkOutwardQuantity,
                                QuantityFormat = l.ProductBatch.Product.ProductOption.QuantityFormat,
                            };
                // The grouping key includes the opening rates, so a product whose joined rows
                // carry different opening rates produces more than one summary row.
                var summary = from s in query
                              group s by new
                              {
                                  s.ProductId,
                                  s.ProductName,
                                  s.GroupId,
                                  s.GroupName,
                                  s.MfdName,
                                  s.CategoryName,
                                  s.OpenPurchaseRate,
                                  s.OpenSalesRate,
                                  s.OpenBulkPurchaseRate,
                                  s.OpenBulkSalesRate,
                                  s.UnitConversionRate,
                                  s.QuantityFormat,
                              } into g
                              select new ProductLedgerSummaryReportEntity
                              {
                                  // Each rate prefers the opening rate when it is present and
                                  // above zero, and otherwise falls back to the period average. An
                                  // opening purchase rate of 12 gives 12, while null or 0 with
                                  // period rates 10 and missing gives (10+0)/2 = 5. Bulk
                                  // quantities convert to base units by UnitConversionRate, so 5
                                  // loose plus 2 bulk at 12 per bulk gives InwardStock 29. Closing
                                  // stock is opening plus inward minus outward. Inward and closing
                                  // values use the purchase rate, and outward value uses the sales
                                  // rate.
                                  ProductId = g.Key.ProductId,
                                  CategoryName = g.Key.CategoryName,
                                  GroupName = g.Key.GroupName,
                                  GroupId = g.Key.GroupId,
                                  ManufacturerName = g.Key.MfdName,
                                  ProductName = g.Key.ProductName,
                                  QuantityFormat = g.Key.QuantityFormat,
                                  ClosingPurchaseRate = g.Key.OpenPurchaseRate.HasValue && g.Key.OpenPurchaseRate > 0 ? g.Key.OpenPurchaseRate.Value : g.Average(a => a.PurchaseRate),
                                  PurchaseRate = g.Key.OpenPurchaseRate.HasValue && g.Key.OpenPurchaseRate > 0 ? g.Key.OpenPurchaseRate.Value : g.Average(a => a.PurchaseRate),
                                  SalesRate = g.Key.OpenSalesRate.HasValue && g.Key.OpenSalesRate > 0 ? g.Key.OpenSalesRate.Value : g.Average(a => a.SalesRate),
                                  OpeningStock = g.Sum(m => m.OpenInwardQuantity - m.OpenOutwardQuantity) + (g.Sum(m => m.OpenBulkInwardQuantity - m.OpenBulkInwardQuantity) * g.Key.UnitConversionRate),
                                  InwardStock = g.Sum(m => m.InwardQuantity) + (g.Sum(m => m.BulkInwardQuantity) * g.Key.UnitConversionRate),
                                  OutwardStock = g.Sum(m => m.OutwardQuantity) + (g.Sum(m => m.BulkOutwardQuantity) * g.Key.UnitConversionRate),
                                  ClosingStock = (g.Sum(m => m.OpenInwardQuantity - m.OpenOutwardQuantity) + (g.Sum(m => m.OpenBulkInwardQuantity - m.OpenBulkInwardQuantity) * g.Key.UnitConversionRate)) + (g.Sum(m => m.InwardQuantity) + (g.Sum(m => m.BulkInwardQuantity) * g.Key.UnitConversionRate)) - (g.Sum(m => m.OutwardQuantity) + (g.Sum(m => m.BulkOutwardQuantity) * g.Key.UnitConversionRate)),
                                  InwardValue = (g.Sum(m => m.InwardQuantity) + (g.Sum(m => m.BulkInwardQuantity) * g.Key.UnitConversionRate)) * (g.Key.OpenPurchaseRate.HasValue && g.Key.OpenPurchaseRate > 0 ? g.Key.OpenPurchaseRate.Value : g.Average(a => a.PurchaseRate)),
                                  OutwardValue = (g.Sum(m => m.OutwardQuantity) + (g.Sum(m => m.BulkOutwardQuantity) * g.Key.UnitConversionRate)) * (g.Key.OpenSalesRate.HasValue && g.Key.OpenSalesRate > 0 ? g.Key.OpenSalesRate.Value : g.Average(a => a.SalesRate)),
                                  ClosingStockValue = ((g.Sum(m => m.OpenInwardQuantity - m.OpenOutwardQuantity) + (g.Sum(m => m.OpenBulkInwardQuantity - m.OpenBulkInwardQuantity) * g.Key.UnitConversionRate)) + (g.Sum(m => m.InwardQuantity) + (g.Sum(m => m.BulkInwardQuantity) * g.Key.UnitConversionRate)) - (g.Sum(m => m.OutwardQuantity) + (g.Sum(m => m.BulkOutwardQuantity) * g.Key.UnitConversionRate))) * (g.Key.OpenPurchaseRate.HasValue && g.Key.OpenPurchaseRate > 0 ? g.Key.OpenPurchaseRate.Value : g.Average(a => a.PurchaseRate)),
                              };
                // ToList runs the deferred query, ordering included, while the data context from
                // InitDataEntity is still open.
                return summary.OrderBy(o => o.ProductName).ToList<ProductLedgerSummaryReportEntity>();
            }
        }
    }
}
