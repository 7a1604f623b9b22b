/*
 * Builds a per-product summary of purchased and sold amounts and quantities for invoices dated
 * within a range in the current YearId. Two grouped queries, one over purchase line items and one
 * over sales line items, each yield report rows with only their own side filled. Those rows are
 * merged in memory and regrouped on the same key, so each product ends with one row holding both
 * sides, sorted by product name. Both queries read DataEntity inside the InitDataEntity scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Reports.ListView.Entities;

namespace RenneLia.BAL.Reports
{
    public partial class ProductReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Both bounds are inclusive through the &gt;= and &lt;= comparisons on InvoiceDate, so an
        /// endDate at midnight matches only that day's invoices stamped exactly at midnight.
        /// </summary>
        public List<ProductPurchaseSalesSummaryReportEntity> GetProductPurchaseSalesSummary(DateTime startDate, DateTime endDate)
        {
            using (InitDataEntity())
            {
                var resultList = new List<ProductPurchaseSalesSummaryReportEntity>();

                // A missing category, group or manufacturer becomes an empty string, keeping the
                // grouping key and the report names non-null. The key uses the batch's ProductId,
                // not the batch, so line items from different batches of one product are summed
                // together. Sales fields are left unset here and filled only by the merge below.
                var purchaseResult = DataEntity.PurchaseLineItems.Where(w => w.Purchase.YearId == YearId && w.Purchase.InvoiceDate >= startDate && w.Purchase.InvoiceDate <= endDate)
                    .Select(s => new
                    {
                        CategoryName = s.ProductBatch.Product.ProductCategory != null ? s.ProductBatch.Product.ProductCategory.CategoryName : "",
                        GroupName = s.ProductBatch.Product.ProductGroup != null ? s.ProductBatch.Product.ProductGroup.GroupName : "",
                        ManufacturerName = s.ProductBatch.Product.Manufacturer != null ? s.ProductBatch.Product.Manufacturer.MFDName : "",
                        ProductName = s.ProductBatch.Product.ProductName,
                        ProductId = s.ProductBatch.ProductId,
                        PurchaseAmount = s.Amount,
                        PurchaseQuantity = s.Quantity,
                        QuantityFormat = s.ProductBatch.Product.ProductOption.QuantityFormat
                    })
                    .GroupBy(g => new
                    {
                        g.CategoryName,
                        g.GroupName,
                        g.ManufacturerName,
                        g.ProductName,
                        g.ProductId,
                        g.QuantityFormat
                    })
                    .Select(s => new ProductPurchaseSalesSummaryReportEntity
                    {
                        CategoryName = s.Key.CategoryName,
                        ProductId = s.Key.ProductId,
                        ProductName = s.Key.ProductName,
                        GroupName = s.Key.GroupName,
                        ManufacturerName = s.Key.ManufacturerName,
                        PurchaseAmount = s.Sum(m => m.PurchaseAmount),
                        PurchaseQuantity = s.Sum(m => m.PurchaseQuantity),
                        QuantityFormat = s.Key.QuantityFormat
                    });

                // Mirrors the purchase query with the same projection and key, leaving the
                // purchase fields unset, so rows from both sides for one product carry identical
                // keys and merge later.
                var salesResult = DataEntity.SalesLineItems.Where(w => w.Sale.YearId == YearId && w.Sale.InvoiceDate >= startDate && w.Sale.InvoiceDate <= endDate)
                    .Select(s => new
                    {
                        CategoryName = s.ProductBatch.Product.ProductCategory != null ? s.ProductBatch.Product.ProductCategory.CategoryName : "",
                        GroupName = s.ProductBatch.Product.ProductGroup != null ? s.ProductBatch.Product.ProductGroup.GroupName : "",
                        ManufacturerName = s.ProductBatch.Product.Manufacturer != null ? s.ProductBatch.Product.Manufacturer.MFDName : "",
                        ProductName = s.ProductBatch.Product.ProductName,
                        ProductId = s.ProductBatch.ProductId,
                        SalesAmount = s.Amount,
                        SalesQuantity = s.Quantity,
                        QuantityFormat = s.ProductBatch.Product.ProductOption.QuantityFormat
                    })
                    .GroupBy(g => new
                    {
                        g.CategoryName,
                        g.GroupName,
                        g.ManufacturerName,
                        g.ProductName,
                        g.ProductId,
                        g.QuantityFormat
                    })
                    .Select(s => new ProductPurchaseSalesSummaryReportEntity
                    {
                        CategoryName = s.Key.CategoryName,
                        ProductId = s.Key.ProductId,
                        ProductName = s.Key.ProductName,
                        GroupName = s.Key.GroupName,
                        ManufacturerName = s.Key.ManufacturerName,
                        SalesAmount = s.Sum(m => m.SalesAmount),
                        SalesQuantity = s.Sum(m => m.SalesQuantity),
                        QuantityFormat = s.Key.QuantityFormat
                    });

                // Both queries are deferred IQueryable expressions, and AddRange is where they run
                // against the database. Consuming them outside the InitDataEntity using block
                // would no longer happen inside that scope.
                resultList.AddRange(purchaseResult);
                resultList.AddRange(salesResult);

                // Regrouping on the same key fields folds each product's purchase row and sales
                // row into one. For example, a product bought as 10 units for 100 and sold as 4
                // units for 60 arrives as two rows and leaves as one row with purchase 10/100 and
                // sales 4/60. A product with only purchases or only sales still gets a row, whose
                // other side is summed from unset values.
                resultList = resultList.GroupBy(g => new
                    {
                        g.CategoryName,
                        g.GroupName,
                        g.ManufacturerName,
                        g.ProductId,
                        g.ProductName,
                        g.QuantityFormat
                    }).Select(s => new ProductPurchaseSalesSummaryReportEntity
                    {
                        PurchaseAmount = s.Sum(m => m.PurchaseAmount),
                        PurchaseQuantity = s.Sum(m => m.PurchaseQuantity),
                        SalesAmount = s.Sum(m => m.SalesAmount),
                        SalesQuantity = s.Sum(m => m.SalesQuantity),
                        CategoryName = s.Key.CategoryName,
                        ProductId = s.Key.ProductId,
                        ProductName = s.Key.ProductName,
                        GroupName = s.Key.GroupName,
                        ManufacturerName = s.Key.ManufacturerName,
                        QuantityFormat = s.Key.QuantityFormat
                    })
                    .OrderBy(o => o.ProductName)
                    .ToList();

                // When neither side has line items in the range, this is an empty list.
                return resultList;
            }
        }
    }
}
