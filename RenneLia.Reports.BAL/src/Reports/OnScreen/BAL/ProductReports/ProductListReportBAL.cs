/*
 * Builds a price list for the current business by pairing every active product with each of its
 * batches, carrying the batch rates, MRP and expiry date, sorted by group and then by product
 * name, and returns it read-only.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using RenneLia.BusinessLayer;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Reports.Entities;
using ListReportEntity = RenneLia.Reports.Entities.ListReportEntity;

namespace RenneLia.Reports.OnScreen.BAL.ProductReports
{
    public partial class ProductListReportBAL : ReportBaseClass
    {
        public ProductListReportBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {

        }
        public ReadOnlyCollection<ListReportEntity.PriceListEntity> GetPriceList()
        {
            // The query is materialized by ToList inside this block, so it runs before gen is
            // disposed at the block's end.
            using (var gen = this.InitDataEntity())
            {
                // An inner join, so a product with no batches is left out and a product with three
                // batches gives three rows.
                return new ReadOnlyCollection<ListReportEntity.PriceListEntity>(this.DataEntity.Products.Where(w => w.BusinessId == this.BusinessId && w.IsActive)
                        .Join(this.DataEntity.ProductBatches, p => p.ProductId, b => b.ProductId,
                            (p, b) => new ListReportEntity.PriceListEntity() { BatchNumber = b.BatchNumber, ExpDate = b.ExpDate, GroupName = p.ProductGroup.GroupName, MRP = b.MRP, ProductCode = p.Alias, ProductId = p.ProductId, ProductName = p.ProductName, PurchaseRate = b.PurchaseRate, SalesRate = b.SalesRate, BulkPurchaseRate = b.BulkPurchaseRate, BulkSalesRate = b.BulkSalesRate })
                        .OrderBy(o => o.GroupName).ThenBy(t => t.ProductName)
                        .ToList());
            }
        }
    }
}
