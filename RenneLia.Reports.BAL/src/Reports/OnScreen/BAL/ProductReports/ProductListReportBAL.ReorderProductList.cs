/*
 * Lists the current business's active products that have a reorder level and whose stock for the
 * current year has fallen to or below that level, ordered by group and then by product name. The
 * product and ledger queries are composed and executed once, inside the data-context scope opened
 * by InitDataEntity, where the ledger movements are summed per product into a stock figure.
 */
using System.Linq;
using System.Collections.ObjectModel;
using RenneLia.Reports.Entities.ListReportEntity;
using RenneLia.BusinessLayer;
using RenneLia.DAL.ReportData.ReportEntities;

namespace RenneLia.Reports.OnScreen.BAL.ProductReports
{
    public partial class ProductListReportBAL : ReportBaseClass
    {
        public ReadOnlyCollection<ReorderLevelListEntity> GetReorderProductList()
        {
            // The queries are deferred, so they must be materialised by ToList before this block
            // ends and disposes the scope.
            using (InitDataEntity())
            {
                var productsQuery = DataEntity.Products
                    .Where(w => w.BusinessId == BusinessId && w.ReOrderLevel.HasValue && w.IsActive);

                var ledgerQuery = DataEntity.ProductLedgers
                    .Where(w => w.YearId == YearId);

                // This is an inner join, so a product with no ledger rows in the year is dropped
                // entirely rather than shown with zero stock.
                var rows = productsQuery
                    .Join(ledgerQuery,
                        p => p.ProductId,
                        pl => pl.ProductBatch.ProductId,
                        (p, pl) => new
                        {
                            ProductName            = p.ProductName,
                            ProductId              = p.ProductId,
                            GroupName              = p.ProductGroup.GroupName,
                            MFDName                = p.Manufacturer != null ? p.Manufacturer.MFDName : string.Empty,
                            CategoryName           = p.ProductCategory != null ? p.ProductCategory.CategoryName : string.Empty,
                            QuantityFormat         = p.ProductOption.QuantityFormat,
                            InwardQty              = p.UnitConversionRate > 1
                                ? (pl.BulkInwardQuantity + (pl.InwardQuantity / p.UnitConversionRate))
                                : ((pl.BulkInwardQuantity * p.UnitConversionRate) + pl.InwardQuantity),
                            OutwardQty             = p.UnitConversionRate > 1
                                ? (pl.BulkOutwardQuantity + (pl.OutwardQuantity / p.UnitConversionRate))
                                : ((pl.BulkOutwardQuantity * p.UnitConversionRate) + pl.OutwardQuantity),
                            ReorderLevel           = p.ReOrderLevel.Value
                        });

                // Stock is the sum over all of a product's joined ledger rows of inward minus
                // outward, and the filter keeps equality, so level 10 with stock 10 is listed.
                var grouped = rows
                    .GroupBy(g => new { g.ProductName, g.QuantityFormat, g.ProductId, g.GroupName, g.MFDName, g.CategoryName, g.ReorderLevel })
                    .Select(s => new ReorderLevelListEntity
                    {
                        GroupName      = s.Key.GroupName,
                        MfdName        = s.Key.MFDName,
                        CategoryName   = s.Key.CategoryName,
                        ProductId      = s.Key.ProductId,
                        ProductName    = s.Key.ProductName,
                        QuantityFormat = s.Key.QuantityFormat,
                        ReorderLevel   = s.Key.ReorderLevel,
                        Stock          = s.Sum(m => m.InwardQty - m.OutwardQty)
                    })
                    .Where(w => w.ReorderLevel >= w.Stock)
                    .OrderBy(o => o.GroupName)
                    .ThenBy(t => t.ProductName);

                return new ReadOnlyCollection<ReorderLevelListEntity>(grouped.ToList());
            }
        }
    }
}
