/*
 * Builds a per-product, per-invoice-date summary of purchase and sales totals for the class's
 * YearId, over an inclusive date range and optionally for one product. Purchase line items and
 * sales line items are each filtered, projected and grouped in separate queries, and the results
 * are appended to one list. A purchase row carries only purchase totals and a sales row only sales
 * totals. A final in-memory grouping on the same seven-field key therefore folds both sides into
 * one row per product and date. The list is then sorted by product name, with date order kept
 * within each name.
 */
using FastMapper;
using RenneLia.BusinessLayer;
using RenneLia.Reports.ListView.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using drde = RenneLia.DAL.ReportData.ReportEntities;
namespace RenneLia.BAL.Reports
{
    public partial class ProductReportBAL:ReportBaseClass
    {
        /// <summary>
        /// Returns one row per distinct combination of category, group, manufacturer, product id,
        /// product name, quantity format and invoice date that has any purchase or sales line in
        /// range. Both bounds are inclusive: a line is kept when startDate &lt;= InvoiceDate &lt;=
        /// endDate. If InvoiceDate holds a time of day, lines after endDate's exact time are left
        /// out. When startDate is after endDate no line matches and an empty list is returned. Only
        /// lines whose parent purchase or sale has YearId equal to the class's YearId value are
        /// counted.
        /// </summary>
        public List<ProductPurchaseSalesDailyReportEntity> GetProductPurchaseSalesDailySummary(DateTime startDate, DateTime endDate, Guid? productId)
        {
            // DataEntity is read inside this block, and every query below ends in ToList. Each
            // query is therefore run and materialised before the object returned by InitDataEntity
            // is disposed at the end of the block. The final grouping and sort then work only on
            // the in-memory list.
            using (InitDataEntity())
            {
                // Collects rows from both sources. A purchase row leaves the sales amount and
                // quantity at their default values, and a sales row does the reverse. A product
                // and date that was both bought and sold appears here twice until the final
                // grouping merges the two rows.
                List<ProductPurchaseSalesDailyReportEntity> ld = new List<ProductPurchaseSalesDailyReportEntity>();

                // A null productId and Guid.Empty both mean no product filter and take the else
                // branch, which covers every product. Otherwise the same two queries run with an
                // extra match on ProductBatch.ProductId. The two branches must be kept in step
                // whenever a projected field, key part or filter changes.
                if (productId != null && productId != Guid.Empty)
                {
                    // Purchase side, filtered by the parent Purchase's year and invoice date. A
                    // missing category, group or manufacturer becomes an empty string in the
                    // projection, so those key parts are never null and products lacking one share
                    // the same empty value when grouped. Amounts and quantities are summed per
                    // key. For example, two purchase lines of product A on the same invoice date,
                    // with quantity 10, amount 100 and quantity 5, amount 60, give one row with
                    // PurchaseQuantity 15 and PurchaseAmount 160.
                    ld.AddRange(DataEntity.PurchaseLineItems.Where(w => w.Purchase.YearId == YearId
                                                                                        && w.Purchase.InvoiceDate >= startDate
                                                                                        && w.Purchase.InvoiceDate <= endDate
                                                                                        && w.ProductBatch.ProductId == productId
                                                                       )
                                                            .Select(s => new
                                                            {
                                                                CategoryName = s.ProductBatch.Product.ProductCategory != null ? s.ProductBatch.Product.ProductCategory.CategoryName : "",
                                                                GroupName = s.ProductBatch.Product.ProductGroup != null ? s.ProductBatch.Product.ProductGroup.GroupName : "",
                                                                ManufacturerName = s.ProductBatch.Product.Manufacturer != null ? s.ProductBatch.Product.Manufacturer.MFDName : "",
                                                                ProductName = s.ProductBatch.Product.ProductName,
                                                                ProductId = s.ProductBatch.ProductId,
                                                                PurchaseAmount = s.Amount,
                                                                PurchaseQuantity = s.Quantity,
                                                                QuantityFormat = s.ProductBatch.Product.ProductOption.QuantityFormat,
                                                                Dated = s.Purchase.InvoiceDate 
                                                            })
                                                            .GroupBy(g => new { g.CategoryName, g.GroupName, g.ManufacturerName, g.ProductId, g.ProductName, g.QuantityFormat, g.Dated })
                                                            .Select(s => new ProductPurchaseSalesDailyReportEntity
                                                            {
                                                                CategoryName = s.Key.CategoryName,
                                                                ProductId = s.Key.ProductId,
                                                                ProductName = s.Key.ProductName,
                                                                GroupName = s.Key.GroupName,
                                                                ManufacturerName = s.Key.ManufacturerName,
                                                                PurchaseAmount = s.Sum(m => m.PurchaseAmount),
                                                                PurchaseQuantity = s.Sum(m => m.PurchaseQuantity),
                                                                QuantityFormat = s.Key.QuantityFormat,
                                                                Dated = s.Key.Dated
                                                            })
                                                            .ToList()
                                                           );
                    // Sales side, mirroring the purchase query above but reading the parent Sale
                    // for year and date and filling SalesAmount and SalesQuantity. Continuing the
                    // example, one sales line of product A on that date with quantity 3 and amount
                    // 45 gives a separate row with SalesQuantity 3 and SalesAmount 45. The
                    // purchase fields of that row stay at their defaults.
                    ld.AddRange(DataEntity.SalesLineItems.Where(w => w.Sale.YearId == YearId
                                                                                        && w.Sale.InvoiceDate >= startDate
                                                                                        && w.Sale.InvoiceDate <= endDate
                                                                                        && w.ProductBatch.ProductId == productId
                                                                       )
                                                            .Select(s => new
                                                            {
                                                                CategoryName = s.ProductBatch.Product.ProductCategory != null ? s.ProductBatch.Product.ProductCategory.CategoryName : "",
                                                                GroupName = s.ProductBatch.Product.ProductGroup != null ? s.ProductBatch.Product.ProductGroup.GroupName : "",
                                                                ManufacturerName = s.ProductBatch.Product.Manufacturer != null ? s.ProductBatch.Product.Manufacturer.MFDName : "",
                                                                ProductName = s.ProductBatch.Product.ProductName,
                                                                ProductId = s.ProductBatch.ProductId,
                                                                SalesAmount = s.Amount,
                                                                SalesQuantity = s.Quantity,
                                                                QuantityFormat = s.ProductBatch.Product.ProductOption.QuantityFormat,
                                                                Dated = s.Sale.InvoiceDate 
                                                            })
                                                            .GroupBy(g => new { g.CategoryName, g.GroupName, g.ManufacturerName, g.ProductId, g.ProductName, g.QuantityFormat, g.Dated })
                                                            .Select(s => new ProductPurchaseSalesDailyReportEntity
                                                            {
                                                                CategoryName = s.Key.CategoryName,
                                                                ProductId = s.Key.ProductId,
                                                                ProductName = s.Key.ProductName,
                                                                GroupName = s.Key.GroupName,
                                                                ManufacturerName = s.Key.ManufacturerName,
                                                                SalesAmount = s.Sum(m => m.SalesAmount),
                                                                SalesQuantity = s.Sum(m => m.SalesQuantity),
                                                                QuantityFormat = s.Key.QuantityFormat,
                                                                Dated = s.Key.Dated
                                                            })
                                                            .ToList()
                                                           );
                }
                else
                {
                    // All-products purchase query, identical to the filtered one except that no
                    // product condition is applied. Every purchase line of the year within the
                    // date range contributes to a row grouped per product and date.
                    ld.AddRange(DataEntity.PurchaseLineItems.Where(w => w.Purchase.YearId == YearId
                                                                                        && w.Purchase.InvoiceDate >= startDate
                                                                                        && w.Purchase.InvoiceDate <= endDate
                                                                       )
                                                            .Select(s => new
                                                            {
                                                                CategoryName = s.ProductBatch.Product.ProductCategory != null ? s.ProductBatch.Product.ProductCategory.CategoryName : "",
                                                                GroupName = s.ProductBatch.Product.ProductGroup != null ? s.ProductBatch.Product.ProductGroup.GroupName : "",
                                                                ManufacturerName = s.ProductBatch.Product.Manufacturer != null ? s.ProductBatch.Product.Manufacturer.MFDName : "",
                                                                ProductName = s.ProductBatch.Product.ProductName,
                                                                ProductId = s.ProductBatch.ProductId,
                                                                PurchaseAmount = s.Amount,
                                                                PurchaseQuantity = s.Quantity,
                                                                QuantityFormat = s.ProductBatch.Product.ProductOption.QuantityFormat,
                                                                Dated = s.Purchase.InvoiceDate 
                                                            })
                                                            .GroupBy(g => new { g.CategoryName, g.GroupName, g.ManufacturerName, g.ProductId, g.ProductName, g.QuantityFormat, g.Dated })
                                                            .Select(s => new ProductPurchaseSalesDailyReportEntity
                                                            {
                                                                CategoryName = s.Key.CategoryName,
                                                                ProductId = s.Key.ProductId,
                                                                ProductName = s.Key.ProductName,
                                                                GroupName = s.Key.GroupName,
                                                                ManufacturerName = s.Key.ManufacturerName,
                                                                PurchaseAmount = s.Sum(m => m.PurchaseAmount),
                                                                PurchaseQuantity = s.Sum(m => m.PurchaseQuantity),
                                                                QuantityFormat = s.Key.QuantityFormat,
                                                                Dated = s.Key.Dated
                                                            })
                                                            .ToList()
                                                           );
                    // All-products sales query, matching the filtered sales query without the
                    // product condition. After this, the in-memory grouping below uses the same
                    // seven-field key as the queries, so the purchase row and sales row for one
                    // product and date collapse into one. In the example above, the result is a
                    // single row with purchase quantity 15 and amount 160, and sales quantity 3
                    // and amount 45. The key includes the names and quantity format as well as
                    // ProductId, so rows for one product id merge only when those values also
                    // match.
                    ld.AddRange(DataEntity.SalesLineItems.Where(w => w.Sale.YearId == YearId
                                                                                        && w.Sale.InvoiceDate >= startDate
                                                                                        && w.Sale.InvoiceDate <= endDate
                                                                       )
                                                            .Select(s => new
                                                            {
                                                                CategoryName = s.ProductBatch.Product.ProductCategory != null ? s.ProductBatch.Product.ProductCategory.CategoryName : "",
                                                                GroupName = s.ProductBatch.Product.ProductGroup != null ? s.ProductBatch.Product.ProductGroup.GroupName : "",
                                                                ManufacturerName = s.ProductBatch.Product.Manufacturer != null ? s.ProductBatch.Product.Manufacturer.MFDName : "",
                                                                ProductName = s.ProductBatch.Product.ProductName,
                                                                ProductId = s.ProductBatch.ProductId,
                                                                SalesAmount = s.Amount,
                                                                SalesQuantity = s.Quantity,
                                                                QuantityFormat = s.ProductBatch.Product.ProductOption.QuantityFormat,
                                                                Dated = s.Sale.InvoiceDate 
                                                            })
                                                            .GroupBy(g => new { g.CategoryName, g.GroupName, g.ManufacturerName, g.ProductId, g.ProductName, g.QuantityFormat, g.Dated })
                                                            .Select(s => new ProductPurchaseSalesDailyReportEntity
                                                            {
                                                                CategoryName = s.Key.CategoryName,
                                                                ProductId = s.Key.ProductId,
                                                                ProductName = s.Key.ProductName,
                                                                GroupName = s.Key.GroupName,
                                                                ManufacturerName = s.Key.ManufacturerName,
                                                                SalesAmount = s.Sum(m => m.SalesAmount),
                                                                SalesQuantity = s.Sum(m => m.SalesQuantity),
                                                                QuantityFormat = s.Key.QuantityFormat,
                                                                Dated = s.Key.Dated
                                                            })
                                                            .ToList()
                                                           );
                }

                //summerize data: Resultant will not be ordered
                ld = ld.GroupBy(g => new { g.CategoryName, g.GroupName, g.ManufacturerName, g.ProductId, g.ProductName, g.QuantityFormat, g.Dated })
                        .Select(s => new ProductPurchaseSalesDailyReportEntity
                        {
                            QuantityFormat = s.Key.QuantityFormat,
                            ProductName = s.Key.ProductName,
                            ProductId = s.Key.ProductId,
                            Dated = s.Key.Dated,
                            ManufacturerName = s.Key.ManufacturerName,
                            GroupName = s.Key.GroupName,
                            CategoryName = s.Key.CategoryName,
                            PurchaseAmount = s.Sum(m => m.PurchaseAmount),
                            PurchaseQuantity = s.Sum(m => m.PurchaseQuantity),
                            SalesAmount = s.Sum(m => m.SalesAmount),
                            SalesQuantity = s.Sum(m => m.SalesQuantity)
                        })
                        .ToList();
                // The second OrderBy replaces the first as the primary sort, so rows come out
                // ordered by ProductName. LINQ to Objects OrderBy is stable, so rows with equal
                // names keep the date order set by the first sort, giving name then date. For
                // example, product B on the 2nd, product A on the 3rd and product A on the 1st are
                // returned as A on the 1st, A on the 3rd, then B on the 2nd.
                return ld.OrderBy(o=>o.Dated).OrderBy(o=>o.ProductName).ToList();
            }
        }
    }
}
