/*
 * Builds stock movement reports from product ledger rows for the current business and year: one
 * summarised per manufacturer, and one per product of a chosen manufacturer. Both methods select
 * ledger rows up to the end date for batches that moved within the date range. Each row is split
 * into an opening amount (before the start date) or in-range inward and outward amounts, and these
 * are summed per group. Balances are opening plus inward minus outward, for plain and bulk
 * quantities alike.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities.InventoryReportEntity;
using System.Data.SqlClient;
using System.Data;

namespace RenneLia.Reports.BAL.InventoryReportsBL.ProductReportsBL
{
    /// <summary>
    /// BusinessId, YearId, DataEntity and InitDataEntity come from ReportBaseClass, and each report
    /// method opens its own context through InitDataEntity.
    /// </summary>
    public class ManufacturerReportBAL : ReportBaseClass
    {
        /// <summary>
        /// constructor contructs parent class by passing user id and business id
        /// </summary>
        public ManufacturerReportBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// Returns one row per manufacturer, ordered by name, and leaves out a manufacturer with no
        /// ledger row in the range even if it holds stock. Example: a batch with an earlier row of
        /// inward 10, outward 3 and an in-range row of inward 5, outward 2 gives opening 7, inward
        /// 5, outward 2 and balance 10.
        /// </summary>
        public List<ManufacturerStockSummaryEntity> GetManufacturerStockSummary(DateTime startDate, DateTime endDate)
        {
            // ToList runs the query inside this block, so the query must be materialised before
            // the context is disposed.
            using (InitDataEntity())
            {
                // Every later filter builds on this business and year restriction, so rows of
                // other years never count toward the opening.
                var ledgers = DataEntity.ProductLedgers.Where(w => w.BusinessId == BusinessId && w.YearId == YearId);
                var outLedgers = ledgers.Where(w => w.ReferenceDated < startDate);
                // Both bounds are inclusive, and the DateTime comparison includes the time part,
                // so if ReferenceDated carries times, an endDate at midnight excludes later rows
                // on that day.
                var inLedgers = ledgers.Where(w => w.ReferenceDated >= startDate && w.ReferenceDated <= endDate);
                // The batches with an in-range row, with every row up to endDate: the earlier rows
                // feed the opening once each, so a batch without earlier rows opens at zero.
                return (from l in ledgers.Where(w => w.ReferenceDated <= endDate && inLedgers.Any(i => i.BatchId == w.BatchId))
                        let opn = l.ReferenceDated < startDate
                        select new
                        {
                            // Products without a manufacturer are grouped under Guid.Empty with
                            // the name "Undefined" rather than dropped.
                            MfgId = l.ProductBatch.Product.Manufacturer != null ? l.ProductBatch.Product.Manufacturer.MFDId : Guid.Empty,
                            MfgName = l.ProductBatch.Product.Manufacturer != null ? l.ProductBatch.Product.Manufacturer.MFDName : "Undefined",
                            OpenQuantity = opn ? l.InwardQuantity - l.OutwardQuantity : 0,
                            OpenBulkQuantity = opn ? l.BulkInwardQuantity - l.BulkOutwardQuantity : 0,
                            InwardQuantity = opn ? 0 : l.InwardQuantity,
                            OutwardQuantity = opn ? 0 : l.OutwardQuantity,
                            BulkInwardQuantity = opn ? 0 : l.BulkInwardQuantity,
                            BulkOutwardQuantity = opn ? 0 : l.BulkOutwardQuantity
                        } into g
                        group g by new { g.MfgId, g.MfgName }
                            into s
                            select new ManufacturerStockSummaryEntity
                            {
                                MfgId = s.Key.MfgId,
                                MfgName = s.Key.MfgName,
                                OpeningQuantity = s.Sum(m => m.OpenQuantity),
                                BulkOpeningQuantity = s.Sum(m => m.OpenBulkQuantity),
                                BulkInwardQuantity = s.Sum(m => m.BulkInwardQuantity),
                                BulkOutwardQuantity = s.Sum(m => m.BulkOutwardQuantity),
                                InwardQuantity = s.Sum(m => m.InwardQuantity),
                                OutwardQuantity = s.Sum(m => m.OutwardQuantity),
                                BalanceQuantity = s.Sum(m => m.OpenQuantity) + s.Sum(m => m.InwardQuantity) - s.Sum(m => m.OutwardQuantity),
                                BulkBalanceQuantity = s.Sum(m => m.OpenBulkQuantity) + s.Sum(m => m.BulkInwardQuantity) - s.Sum(m => m.BulkOutwardQuantity)
                            }).OrderBy(o => o.MfgName).ToList();
            }
        }

        /// <summary>
        /// Uses the same opening and movement split as the summary, restricted to products whose
        /// ManufacturerId equals mfgId, with one row per product ordered by product name.
        /// </summary>
        public List<ManufacturerStockEntity> GetManufacturerProductStocks(Guid mfgId, DateTime startDate, DateTime endDate)
        {
            using (InitDataEntity())
            {
                using (InitDataEntity())
                {
                    var ledgers = DataEntity.ProductLedgers.Where(w => w.BusinessId == BusinessId
                        && w.YearId == YearId && w.ProductBatch.Product.ManufacturerId == mfgId);

                    var outLedgers = ledgers.Where(w => w.ReferenceDated < startDate);
                    var inLedgers = ledgers.Where(w => w.ReferenceDated >= startDate && w.ReferenceDated <= endDate);
                    return (from l in ledgers.Where(w => w.ReferenceDated <= endDate && inLedgers.Any(i => i.BatchId == w.BatchId))
                            let opn = l.ReferenceDated < startDate
                            select new
                            {
                                // The group key also holds GroupName and QuantityFormat, which
                                // come from the product itself, so each product still yields a
                                // single row. QuantityFormat falls back to "0" when the product
                                // has no ProductOption.
                                l.ProductBatch.Product.ProductName,
                                ProductId = l.ProductBatch.Product.ProductId,
                                l.ProductBatch.Product.ProductGroup.GroupName,
                                OpenQuantity = opn ? l.InwardQuantity - l.OutwardQuantity : 0,
                                OpenBulkQuantity = opn ? l.BulkInwardQuantity - l.BulkOutwardQuantity : 0,
                                InwardQuantity = opn ? 0 : l.InwardQuantity,
                                OutwardQuantity = opn ? 0 : l.OutwardQuantity,
                                BulkInwardQuantity = opn ? 0 : l.BulkInwardQuantity,
                                BulkOutwardQuantity = opn ? 0 : l.BulkOutwardQuantity,
                                QuantityFormat = l.ProductBatch.Product.ProductOption != null ? l.ProductBatch.Product.ProductOption.QuantityFormat : "0"
                            } into g
                            group g by new { g.ProductId, g.ProductName, g.GroupName, g.QuantityFormat }
                                into s
                                select new ManufacturerStockEntity
                                {
                                    // BalanceQuantity recomputes the opening, inward and outward
                                    // sums rather than reading the fields above, and the bulk
                                    // balance follows the same formula.
                                    ProductId = s.Key.ProductId,
                                    ProductName = s.Key.ProductName,
                                    GroupName = s.Key.GroupName,
                                    QuantityFormat = s.Key.QuantityFormat,
                                    OpeningQuantity = s.Sum(m => m.OpenQuantity),
                                    BulkOpeningQuantity = s.Sum(m => m.OpenBulkQuantity),
                                    BulkInwardQuantity = s.Sum(m => m.BulkInwardQuantity),
                                    BulkOutwardQuantity = s.Sum(m => m.BulkOutwardQuantity),
                                    InwardQuantity = s.Sum(m => m.InwardQuantity),
                                    OutwardQuantity = s.Sum(m => m.OutwardQuantity),
                                    BalanceQuantity = s.Sum(m => m.OpenQuantity) + s.Sum(m => m.InwardQuantity) - s.Sum(m => m.OutwardQuantity),
                                    BulkBalanceQuantity = s.Sum(m => m.OpenBulkQuantity) + s.Sum(m => m.BulkInwardQuantity) - s.Sum(m => m.BulkOutwardQuantity)
                                }).OrderBy(o => o.ProductName).ToList();
                }
            }
        }
    }
}
