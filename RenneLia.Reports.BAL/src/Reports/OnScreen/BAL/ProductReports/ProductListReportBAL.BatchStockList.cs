/*
 * Lists current stock per batch for the business's active products. Products are joined to their
 * batches and then to the current year's ledger rows. Ledger quantities are converted to one unit,
 * netted, and summed per batch, then ordered by group and then by product name. Because the joins
 * are inner joins, a batch with no ledger row in the year does not appear.
 */
using RenneLia.BusinessLayer;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Reports.Entities.ListReportEntity;
using System.Collections.ObjectModel;
using System.Data.Entity.Migrations;
using System.Linq;

namespace RenneLia.Reports.OnScreen.BAL.ProductReports
{
    public partial class ProductListReportBAL : ReportBaseClass
    {
        public ReadOnlyCollection<ProductBatchStockList> GetProductBatchStockList()
        {
            // DataEntity is used only inside this scope, so the deferred query must be run before
            // the using block ends.
            using (InitDataEntity())
            {

                var Product_Query = DataEntity.Products.Where(w => w.BusinessId == BusinessId && w.IsActive);
                var Batch_Query = DataEntity.ProductBatches;
                var Join_Result = Product_Query.Join(Batch_Query, p => p.ProductId, b => b.ProductId, (p, b) => new { p, b });
                var ledger_Ledger = DataEntity.ProductLedgers.Where(w => w.YearId == YearId);
                // When the conversion rate is above 1, loose quantity is divided into bulk units:
                // rate 10, bulk 2, loose 20 gives 2 + 20/10 = 4. Otherwise bulk is scaled into
                // loose units: rate 1, bulk 3, loose 4 gives 7.
                var ledger_Join_Result = Join_Result.Join(ledger_Ledger, h => h.b.BatchId, pl => pl.BatchId, (h, pl) => new
                {
                    ProductName = h.p.ProductName,
                    ProductId = h.p.ProductId,
                    ProductCode = h.p.Alias,
                    QuantityFormat = h.p.ProductOption.QuantityFormat,
                    BatchNumber = h.b.BatchNumber,
                    GroupName = h.p.ProductGroup.GroupName,
                    ExpDate = h.b.ExpDate,
                    InwardQty = (h.p.UnitConversionRate > 1) ? (pl.BulkInwardQuantity + pl.InwardQuantity / h.p.UnitConversionRate) : ((pl.BulkInwardQuantity * h.p.UnitConversionRate) + pl.InwardQuantity),
                    OutwardQty = (h.p.UnitConversionRate > 1) ? (pl.BulkOutwardQuantity + pl.OutwardQuantity / h.p.UnitConversionRate) : ((pl.BulkOutwardQuantity * h.p.UnitConversionRate) + pl.OutwardQuantity)
                });
                // Stock nets inward against outward across every ledger row of a batch.
                // A batch with no expiry date recorded is listed with a blank expiry date.
                var result = ledger_Join_Result.GroupBy(g => new { g.ProductName, g.QuantityFormat, g.ProductCode, g.GroupName, g.ProductId, g.BatchNumber, g.ExpDate }).Select(s => new ProductBatchStockList { BatchNumber = s.Key.BatchNumber, ExpDate = s.Key.ExpDate, ProductId = s.Key.ProductId, ProductName = s.Key.ProductName, ProductCode = s.Key.ProductCode, QuantityFormat = s.Key.QuantityFormat, GroupName = s.Key.GroupName, Stock = s.Sum(m => m.InwardQty - m.OutwardQty), }).OrderBy(o => o.GroupName).ThenBy(t => t.ProductName);
                // ToList runs the whole query against the database here, while the data context is
                // still open.
                return new ReadOnlyCollection<ProductBatchStockList>(result.ToList());
            }
        }
    }
}
