/*
 * Builds a per-godown stock list for the current business and year from active products, their
 * batches and the ledger rows that carry a godown. Each ledger row's quantities and batch rates
 * are first normalised, then the rows are grouped by product and godown and summed into net stock
 * and stock values, sorted by godown name and then product name.
 */
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.DAL.ReportData.ReportEntities;
using System.Collections.ObjectModel;
using RenneLia.Enums;
using RenneLia.Reports.Entities;
using ListReportEntity = RenneLia.Reports.Entities.ListReportEntity;

namespace RenneLia.Reports.OnScreen.BAL.ProductReports
{
    public partial class ProductListReportBAL : ReportBaseClass
    {

        #region Product Stock
        public ReadOnlyCollection<ListReportEntity.GodownStockListEntity> GetGodownStockList()
        {
            ReadOnlyCollection<ListReportEntity.GodownStockListEntity> resultCollection = null;
            // ToList runs inside this block, so the query executes before the data entity is
            // disposed.
            using (InitDataEntity())
            {
                // Only active products of the current business count, and only ledger rows of the
                // current year that have a godown.
                resultCollection = (
                    from p in DataEntity.Products.Where(w => w.BusinessId == BusinessId && w.IsActive)
                    join bt in DataEntity.ProductBatches on p.ProductId equals bt.ProductId
                    join pl in DataEntity.ProductLedgers.Where(w => w.GodownId.HasValue && w.YearId == YearId) on bt.BatchId equals pl.BatchId
                    select new
                    {
                        // Quantities are converted to a single unit per product. With a conversion
                        // rate above 1, the loose quantity is divided into bulk units: rate 12,
                        // bulk 2 and loose 6 gives 2 + 6/12 = 2.5. Otherwise bulk is multiplied by
                        // the rate: rate 1, bulk 2 and loose 6 gives 8. Missing godown,
                        // manufacturer or category names become empty strings.
                        ProductName = p.ProductName,
                        ProductId = p.ProductId,
                        ProductCode = p.Alias,
                        QuantityFormat = p.ProductOption.QuantityFormat,
                        GodownId = pl.GodownId.Value,
                        GodownName = pl.Godown != null ? pl.Godown.GodownName : "",
                        GroupName = p.ProductGroup.GroupName,
                        MFDName = p.Manufacturer != null ? p.Manufacturer.MFDName : "",
                        CategoryName = p.ProductCategory != null ? p.ProductCategory.CategoryName : "",
                        InwardQty = p.UnitConversionRate > 1 ? pl.BulkInwardQuantity + ((pl.InwardQuantity / p.UnitConversionRate)) : (pl.BulkInwardQuantity * p.UnitConversionRate) + (pl.InwardQuantity),
                        OutwardQty = p.UnitConversionRate > 1 ? pl.BulkOutwardQuantity + ((pl.OutwardQuantity / p.UnitConversionRate)) : (pl.BulkOutwardQuantity * p.UnitConversionRate) + (pl.OutwardQuantity),
                        PurchaseRate = p.UnitConversionRate > 1 ? bt.BulkPurchaseRate : bt.PurchaseRate,
                        SalesRate = p.UnitConversionRate > 1 ? bt.BulkSalesRate : bt.SalesRate
                    } into g
                    group g by new { ProductName = g.ProductName, ProductCode = g.ProductCode, QuantityFormat = g.QuantityFormat, ProductId = g.ProductId, GodownId = g.GodownId, GodownName = g.GodownName, GroupName = g.GroupName, MFDName = g.MFDName, CategoryName = g.CategoryName } into s
                    select new ListReportEntity.GodownStockListEntity()
                    {
                        // The values use the plain average rate over the group's ledger rows, so a
                        // batch with more ledger rows weighs more in that average.
                        GodownName = s.Key.GodownName,
                        GroupName = s.Key.GroupName,
                        MfdName = s.Key.MFDName,
                        CategoryName = s.Key.CategoryName,
                        ProductId = s.Key.ProductId,
                        ProductCode = s.Key.ProductCode,
                        ProductName = s.Key.ProductName,
                        GodownId = s.Key.GodownId,
                        QuantityFormat = s.Key.QuantityFormat,
                        Stock = s.Sum(m => m.InwardQty - m.OutwardQty),
                        StockPurchaseValue = s.Sum(m => m.InwardQty - m.OutwardQty) * s.Average(a => a.PurchaseRate),
                        StockSalesValue = s.Sum(m => m.InwardQty - m.OutwardQty) * s.Average(a => a.SalesRate)
                    }).OrderBy(o => o.GodownName).ThenBy(t => t.ProductName).ToList().AsReadOnly();
            }
            return resultCollection;
        }
        #endregion
    }
}
