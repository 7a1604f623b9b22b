/*
 * Builds a stock report, either per product or per product and batch, from ledger entries of the
 * current year that fall in a date range and whose batch number matches a text pattern. Ledger
 * rows are joined to matching batches and to the business's products. They are projected into flat
 * rows that carry the net quantity and its value at the batch purchase rate, then loaded into
 * memory. Grouping and ordering run on that in-memory list, in one of two shapes chosen by a flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.Enums;
using RenneLia.BusinessLayer;
using System.Data;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Reports.Entities;
using BatchWiseProductStockReportEntity = RenneLia.Reports.Entities.InventoryReportEntity.BatchWiseProductStockReportEntity;

namespace RenneLia.BAL.Reports
{
    public partial class ProductReportBAL : ReportBaseClass
    {
        /// <summary>
        /// startsWith takes precedence over contains, and when both are false the batch number is
        /// matched as a suffix. includeBatchNumber switches the output from one row per product to
        /// one row per batch.
        /// </summary>
        public List<BatchWiseProductStockReportEntity> GetBatchWiseProductStock(DateTime startDate, DateTime endDate, string batchNumber, bool startsWith = false, bool contains = false, bool endsWith = true,bool includeBatchNumber = false)
        {
            var data = new List<BatchWiseProductStockReportEntity>();
            // DataEntity is usable only inside this block, so the query is materialized with
            // ToList before the block ends.
            using (InitDataEntity())
            {
                // Both date bounds are inclusive.
                var ledger = DataEntity.ProductLedgers.Where(w => w.YearId == YearId && (w.ReferenceDated >= startDate && w.ReferenceDated <= endDate));
                // With startsWith and contains both false and batchNumber "12", a batch numbered
                // "A12" matches but "12A" does not.
                var batch = DataEntity.ProductBatches.Where(w => w.Product.BusinessId == BusinessId && (startsWith ? w.BatchNumber.StartsWith(batchNumber) : contains ? w.BatchNumber.Contains(batchNumber) : w.BatchNumber.EndsWith(batchNumber)));
                // Each ledger row contributes inward minus outward quantity; 10 in and 4 out gives
                // a stock of 6, and at a purchase rate of 5 a value of 30. A product without a
                // manufacturer gets an empty name.
                var query = (
                    from l in ledger
                    join bt in batch on l.BatchId equals bt.BatchId
                    join p in DataEntity.Products.Where(w => w.BusinessId == BusinessId) on bt.ProductId equals p.ProductId
                    select new { l, bt, p }).
                    Select(s => new
                    {
                        s.p.ProductId,
                        s.bt.BatchId,
                        s.p.ProductOption.QuantityFormat,
                        s.p.ProductName,
                        s.bt.BatchNumber,
                        s.p.ProductGroup.GroupName,
                        MfdName = s.p.Manufacturer != null ? s.p.Manufacturer.MFDName : "",
                        s.bt.ExpDate,
                        s.bt.PurchaseRate,
                        s.bt.SalesRate,
                        Stock = s.l.InwardQuantity - s.l.OutwardQuantity,
                        StockValue = (s.l.InwardQuantity - s.l.OutwardQuantity) * s.bt.PurchaseRate
                    }).ToList();

                // Rates are averaged over ledger rows, not over batches, so a batch with more
                // entries weighs more: two rows at rate 10 and one at 16 average to 12.
                if (includeBatchNumber == false)
                {
                    data = (from s in query
                            group s by new { s.ProductId, s.QuantityFormat, s.ProductName, s.GroupName, s.MfdName }
                                into g
                                select new BatchWiseProductStockReportEntity()
                                {
                                    SalesRate = g.Average(a => a.SalesRate),
                                    PurchaseRate = g.Average(a => a.PurchaseRate),
                                    GroupName = g.Key.GroupName,
                                    MfdName = g.Key.MfdName,
                                    Name = g.Key.ProductName,
                                    ProductName = g.Key.ProductName,
                                    ProductId = g.Key.ProductId,
                                    QuantityFormat = g.Key.QuantityFormat,
                                    Stock = g.Sum(m => m.Stock),
                                    StockValue = g.Sum(m => m.StockValue)                                     
                                }).OrderBy(o => o.ProductName).ToList();
                }
                else
                {
                    // The key includes the batch id and its rates, so each batch yields one row,
                    // ordered by product name and then batch number.
                    data = (from s in query
                            group s by new { s.ProductId, s.BatchId, s.QuantityFormat, s.ProductName, s.BatchNumber, s.GroupName, s.MfdName, s.ExpDate, s.PurchaseRate, s.SalesRate }
                                into g
                                select new BatchWiseProductStockReportEntity()
                                {
                                    BatchId = g.Key.BatchId,
                                    SalesRate = g.Key.SalesRate,
                                    PurchaseRate = g.Key.PurchaseRate,
                                    BatchNumber = g.Key.BatchNumber,
                                    ExpDate = g.Key.ExpDate,
                                    GroupName = g.Key.GroupName,
                                    MfdName = g.Key.MfdName,
                                    Name = g.Key.ProductName,
                                    ProductName = g.Key.ProductName,
                                    ProductId = g.Key.ProductId,
                                    QuantityFormat = g.Key.QuantityFormat,
                                    Stock = g.Sum(m => m.Stock),
                                    StockValue = g.Sum(m => m.StockValue)
                                }).OrderBy(o => o.ProductName).ThenBy(t => t.BatchNumber).ToList();
                }
            }
            // If no ledger row matches, an empty list is returned.
            return data;
        }
    }
}
