/*
 * Lists the current business's active products that have a minimum stock set and whose net stock
 * for the current year is at or below that minimum. Product and ledger queries are composed into
 * one grouped query, filtered and sorted, then run once inside the data context's scope.
 */
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities;
using RenneLia.Reports.Entities.ListReportEntity;


namespace RenneLia.Reports.OnScreen.BAL.ProductReports
{
    public partial class ProductListReportBAL : ReportBaseClass
    {
        public ReadOnlyCollection<MinimumStockListEntity> GetMinimumStockList()
        {
            // The context opened here must stay alive until the query executes, which is why the
            // ToList call comes before the block ends.
            using (InitDataEntity())
            {
                
                var T1 = from p in DataEntity.Products
                         where p.BusinessId == BusinessId && p.MinStock != null && p.IsActive == true
                         select p;

                var T2 = from pl in DataEntity.ProductLedgers
                         where pl.YearId == YearId
                         select pl;

                // The inner join drops products that have no ledger rows for the year, so they
                // never appear even with zero stock.
                var T3 = (from p in T1
                         join pl in T2 on p.ProductId equals pl.ProductBatch.ProductId
                         select new
                                    {
                                        p.ProductName, p.ProductId, GroupName = p.ProductGroup.GroupName,
                                        MFDName = p.Manufacturer !=null ? p.Manufacturer.MFDName : "", 
                                        CategoryName = p.ProductCategory != null? p.ProductCategory.CategoryName : "", 
                                        p.ProductOption.QuantityFormat,
                                        InwardQty = p.UnitConversionRate > 1? pl.BulkInwardQuantity + (pl.InwardQuantity / p.UnitConversionRate):(pl.BulkInwardQuantity * p.UnitConversionRate + pl.InwardQuantity),
                                        OutwardQty = p.UnitConversionRate > 1? pl.BulkOutwardQuantity + (pl.OutwardQuantity / p.UnitConversionRate):(pl.BulkOutwardQuantity * p.UnitConversionRate + pl.OutwardQuantity),
                                        MinStock = p.MinStock.Value
                                    } into g
                         group g by new { g.ProductName, g.QuantityFormat, g.ProductId, g.GroupName, g.MFDName, g.CategoryName, g.MinStock } into s
                         select new MinimumStockListEntity
                                    {
                                        GroupName=s.Key.GroupName,
                                        MfdName = s.Key.MFDName,
                                        CategoryName = s.Key.CategoryName,
                                        ProductId =s.Key.ProductId,
                                        ProductName =s.Key.ProductName,
                                        QuantityFormat = s.Key.QuantityFormat,
                                        MinStock = s.Key.MinStock,
                                        Stock = s.Sum(m => m.InwardQty - m.OutwardQty)
                                    });
                // Using >= also reports products sitting exactly at their minimum.
                return new ReadOnlyCollection<MinimumStockListEntity>((from w in T3 where w.MinStock >= w.Stock orderby w.GroupName,w.ProductName select w).ToList());
            }
        }
    }
}
