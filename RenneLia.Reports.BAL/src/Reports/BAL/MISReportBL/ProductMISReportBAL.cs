/*
 * Reports purchased, sold and opening quantities per product for the current business and year in
 * twelve month columns. Each public method projects line items or opening batches into the private
 * ProductMonthQuantity shape, converting bulk quantities to loose units, and materialises the
 * rows. It then hands them to ToMonthly, which groups the rows per product and writes each month's
 * sum into its column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities.MISReportEntity;

namespace RenneLia.Reports.BAL.MISReportBL
{
    /// <summary>
    /// Product MIS figures for the business and year given to the base class: the quantity
    /// bought and sold of each product in each month.
    /// </summary>
    public class ProductMISReportBAL : ReportBaseClass
    {
        public ProductMISReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// Shared row shape, so purchases, sales and openings all go through one ToMonthly;
        /// Quantity is already in loose units.
        /// </summary>
        private class ProductMonthQuantity
        {
            public Guid ProductId { get; set; }
            public string ProductName { get; set; }
            public string GroupName { get; set; }
            public string CategoryName { get; set; }
            public string MFDName { get; set; }
            public string QuantityFormat { get; set; }
            public DateTime Dated { get; set; }
            public decimal Quantity { get; set; }
        }

        /// <summary>
        /// Groups by product id plus its display names, giving one entity per product. Within a
        /// product, rows are grouped again by calendar month and each month's sum is assigned to
        /// its column. Assigning is enough because each month key occurs only once per product.
        /// Products are ordered by name.
        /// </summary>
        private static List<ProductAgingMISEntity> ToMonthly(IEnumerable<ProductMonthQuantity> rows)
        {
            return rows.GroupBy(g => new { g.ProductId, g.ProductName, g.GroupName, g.CategoryName, g.MFDName, g.QuantityFormat })
                .Select(s =>
                {
                    var entity = new ProductAgingMISEntity
                    {
                        ProductId = s.Key.ProductId,
                        ProductName = s.Key.ProductName,
                        GroupName = s.Key.GroupName,
                        CategoryName = s.Key.CategoryName,
                        MFDName = s.Key.MFDName,
                        QuantityFormat = s.Key.QuantityFormat
                    };
                    // For example, lines of 10 and 15 units of one product in May form one May
                    // group whose sum, 25, is written to May; months with no rows are left as the
                    // entity starts.
                    foreach (var month in s.GroupBy(g => g.Dated.Month))
                    {
                        var quantity = month.Sum(m => m.Quantity);
                        // DateTime.Month is always 1 to 12, so every month group matches a case.
                        switch (month.Key)
                        {
                            case 1: entity.January = quantity; break;
                            case 2: entity.February = quantity; break;
                            case 3: entity.March = quantity; break;
                            case 4: entity.April = quantity; break;
                            case 5: entity.May = quantity; break;
                            case 6: entity.June = quantity; break;
                            case 7: entity.July = quantity; break;
                            case 8: entity.August = quantity; break;
                            case 9: entity.September = quantity; break;
                            case 10: entity.October = quantity; break;
                            case 11: entity.November = quantity; break;
                            case 12: entity.December = quantity; break;
                        }
                    }
                    return entity;
                }).OrderBy(o => o.ProductName).ToList();
        }

        /// <summary>
        /// Purchased quantity per product and month; bulk quantities are converted to loose
        /// units by the product's conversion rate.
        /// </summary>
        public List<ProductAgingMISEntity> GetProductMonthlyPurchaseStock()
        {
            using (InitDataEntity())
            {
                // A line's quantity is its loose Quantity plus BulkQuantity times the product's
                // UnitConversionRate: 2 bulk at a rate of 12 with 5 loose gives 29. Different
                // batches of one product merge under its ProductId.
                var rows = DataEntity.PurchaseLineItems.Where(w => w.Purchase.BusinessId == BusinessId && w.Purchase.YearId == YearId)
                    .Select(s => new ProductMonthQuantity
                    {
                        ProductId = s.ProductBatch.ProductId,
                        ProductName = s.ProductBatch.Product.ProductName,
                        GroupName = s.ProductBatch.Product.ProductGroup.GroupName,
                        CategoryName = s.ProductBatch.Product.ProductCategory != null ? s.ProductBatch.Product.ProductCategory.CategoryName : "",
                        MFDName = s.ProductBatch.Product.Manufacturer != null ? s.ProductBatch.Product.Manufacturer.MFDName : "",
                        QuantityFormat = s.ProductBatch.Product.ProductOption != null ? s.ProductBatch.Product.ProductOption.QuantityFormat : "",
                        Dated = s.Purchase.InvoiceDate,
                        Quantity = s.Quantity + s.BulkQuantity * s.ProductBatch.Product.UnitConversionRate
                    }).ToList();
                return ToMonthly(rows);
            }
        }

        /// <summary>
        /// Opening stock quantity per product for the year; bulk quantities are converted to
        /// loose units by the product's conversion rate.
        /// </summary>
        public List<ProductAgingMISEntity> GetProductOpeningStock()
        {
            using (InitDataEntity())
            {
                // Openings are filtered by the business of the batch's product and by the opening
                // row's own YearId; the same bulk conversion applies.
                var rows = DataEntity.ProductBatchOpenings.Where(w => w.ProductBatch.Product.BusinessId == BusinessId && w.YearId == YearId)
                    .Select(s => new ProductMonthQuantity
                    {
                        ProductId = s.ProductBatch.ProductId,
                        ProductName = s.ProductBatch.Product.ProductName,
                        GroupName = s.ProductBatch.Product.ProductGroup.GroupName,
                        CategoryName = s.ProductBatch.Product.ProductCategory != null ? s.ProductBatch.Product.ProductCategory.CategoryName : "",
                        MFDName = s.ProductBatch.Product.Manufacturer != null ? s.ProductBatch.Product.Manufacturer.MFDName : "",
                        QuantityFormat = s.ProductBatch.Product.ProductOption != null ? s.ProductBatch.Product.ProductOption.QuantityFormat : "",
                        Quantity = s.OpeningQuantity + s.BulkOpeningQuantity * s.ProductBatch.Product.UnitConversionRate
                    }).ToList();
                return ToMonthly(rows);
            }
        }

        /// <summary>
        /// Sold quantity per product and month; bulk quantities are converted to loose units by
        /// the product's conversion rate.
        /// </summary>
        public List<ProductAgingMISEntity> GetProductMonthlySalesStock()
        {
            using (InitDataEntity())
            {
                // Same as purchases, but read from sales lines and dated by the sale's invoice
                // date.
                var rows = DataEntity.SalesLineItems.Where(w => w.Sale.BusinessId == BusinessId && w.Sale.YearId == YearId)
                    .Select(s => new ProductMonthQuantity
                    {
                        ProductId = s.ProductBatch.ProductId,
                        ProductName = s.ProductBatch.Product.ProductName,
                        GroupName = s.ProductBatch.Product.ProductGroup.GroupName,
                        CategoryName = s.ProductBatch.Product.ProductCategory != null ? s.ProductBatch.Product.ProductCategory.CategoryName : "",
                        MFDName = s.ProductBatch.Product.Manufacturer != null ? s.ProductBatch.Product.Manufacturer.MFDName : "",
                        QuantityFormat = s.ProductBatch.Product.ProductOption != null ? s.ProductBatch.Product.ProductOption.QuantityFormat : "",
                        Dated = s.Sale.InvoiceDate,
                        Quantity = s.Quantity + s.BulkQuantity * s.ProductBatch.Product.UnitConversionRate
                    }).ToList();
                return ToMonthly(rows);
            }
        }
    }
}
