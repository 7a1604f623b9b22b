/*
 * Builds a read-only list of barcoded batches for one product of the current business, with one
 * row per batch whose barcode is non-empty. When stock is requested, each batch is also joined to
 * its net ledger quantity for the current YearId. Otherwise the rows carry only product and batch
 * details.
 */
using System;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities.ListReportEntity;

using System.Collections.ObjectModel;
using RenneLia.DAL.ReportData.ReportEntities;
namespace RenneLia.Reports.OnScreen.BAL.ProductReports
{
    public partial class ProductListReportBAL : ReportBaseClass
    {
       public ReadOnlyCollection<ProductBarcodeListEntity> GetProductBarcodeList(Guid productId,bool includeStock)
        {
            // The lists are built with ToList inside this using block, so the queries run while
            // the scope set up here is still open.
            using (InitDataEntity())
           {
                if (includeStock)
                {
                    var Product = DataEntity.Products.Where(w => w.BusinessId == BusinessId && w.ProductId == productId);
                    var Batches = DataEntity.ProductBatches.Where(w => !string.IsNullOrEmpty(w.BarCode));
                    var Joined = Product.Join(Batches, p => p.ProductId, b => b.ProductId, (p, b) => new { p, b });
                    // Net stock per batch is the sum of inward minus outward over this year's
                    // ledger rows; for example, rows of 10 in and 3 out give 7.
                    var Ledger = DataEntity.ProductLedgers.Where(w => w.YearId == YearId).GroupBy(g => new { g.BatchId }).Select(s => new { BatchId = s.Key.BatchId, Stock = s.Sum(m => m.InwardQuantity - m.OutwardQuantity) });
                    // This is an inner join, so a batch with no ledger rows in this year is left
                    // out of the result.
                    var Entities = Joined.Join(Ledger, h => h.b.BatchId, l => l.BatchId, (h, l) => new ProductBarcodeListEntity()
                    {
                        ProductName = h.p.ProductName,
                        ProductId = h.p.ProductId, ProductCode = h.p.Alias,
                        BatchNumber = h.b.BatchNumber, GroupName = h.p.ProductGroup.GroupName,
                        Barcode = h.b.BarCode, Id = h.b.BatchId, MRP = h.b.MRP, SalesRate = h.b.SalesRate , 
                        Stock=l.Stock,QuantityFormat=h.p.ProductOption.QuantityFormat
                    });

                    return new ReadOnlyCollection<ProductBarcodeListEntity>(Entities.ToList());
                }
                else
                {
                    var Product = DataEntity.Products.Where(w => w.BusinessId == BusinessId && w.ProductId == productId);
                    var Batches = DataEntity.ProductBatches.Where(w => !string.IsNullOrEmpty(w.BarCode));                
                    var Joined = Product.Join(Batches, p => p.ProductId, b => b.ProductId, (p, b) => new { p, b });
                    // Stock and QuantityFormat are not set here and keep their defaults.
                    var Entities = Joined.Select(h => new ProductBarcodeListEntity() { ProductName = h.p.ProductName,
                        ProductId = h.p.ProductId, ProductCode = h.p.Alias,
                        BatchNumber = h.b.BatchNumber, GroupName = h.p.ProductGroup.GroupName,
                        Barcode = h.b.BarCode, Id = h.b.BatchId, MRP = h.b.MRP, SalesRate = h.b.SalesRate
                    });

                    return new ReadOnlyCollection<ProductBarcodeListEntity>(Entities.ToList()); 
                }                
           }
        }
    }
}
