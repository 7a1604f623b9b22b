/*
 * Builds a daily report of how much of each product was bought from and sold to each party within
 * a date range of the current year. Purchase and sales line items are each grouped in the database
 * by product details, invoice date and party. The two lists are then joined and regrouped in
 * memory, so that one row holds a party's purchase and sales totals for one product on one date.
 * An optional product filter narrows both queries, and the purchase query can be skipped.
 */
using System;
using System.Collections.Generic; 
using RenneLia.Reports.ListView.Entities;
using RenneLia.DAL.ReportData.ReportEntities;
using System.Linq;
using System.Data.Entity;
using RenneLia.Reports.Entities;
using RenneLia.DAL.SqlHelperDAL;
using System.Data;
using RenneLia.Enums;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.Master.Account.Entities;

namespace RenneLia.BAL.Reports
{
    public partial class ProductReportBAL : RenneLia.BusinessLayer.ReportBaseClass
    {       
        #region Date, Party, Product and Quantity Wise Report 
        /// <summary>
        /// Passing null or Guid.Empty as productId covers every product. When includePurchase is
        /// false, the rows carry only sales totals and their purchase fields keep their defaults.
        /// The result is sorted by party name, then date, then product name.
        /// </summary>
        public List<ProductPartyPurchaseSalesDailyReportEntity> GetProductPartyPurchaseSalesDailySummary(DateTime startDate, DateTime endDate, Guid? productId, bool includePurchase = true)
        {
            // Every query runs with ToList inside this block, so all rows are loaded while the
            // DataEntity scope is still open.
            using (this.InitDataEntity())
            {
                // Starts as an empty list so the sales rows can still be appended when the
                // purchase query is skipped.
                var purchases = new List<ProductPartyPurchaseSalesDailyReportEntity>();
                List<ProductPartyPurchaseSalesDailyReportEntity> sales;
                // A Guid.Empty product id is treated like a null one and falls through to the
                // unfiltered queries in the else branch.
                if (productId != null && productId.Value != Guid.Empty)
                {
                    if (includePurchase)
                    {
                        // Missing category, group or manufacturer becomes an empty string, so such
                        // products still group together. Dated is the full InvoiceDate value, so
                        // rows split per distinct value. Only the purchase fields are filled here,
                        // with the party taken from the supplier account.
                        purchases = ((from s in DataEntity.PurchaseLineItems where s.Purchase.YearId == YearId && s.Purchase.InvoiceDate >= startDate && s.Purchase.InvoiceDate <= endDate && s.ProductBatch.ProductId == productId select new { CategoryName = s.ProductBatch.Product.ProductCategory != null ? s.ProductBatch.Product.ProductCategory.CategoryName : "", GroupName = s.ProductBatch.Product.ProductGroup != null ? s.ProductBatch.Product.ProductGroup.GroupName : "", ManufacturerName = s.ProductBatch.Product.Manufacturer != null ? s.ProductBatch.Product.Manufacturer.MFDName : "", ProductName = s.ProductBatch.Product.ProductName, ProductId = s.ProductBatch.ProductId, Amount = s.Amount, Quantity = s.Quantity, QuantityFormat = s.ProductBatch.Product.ProductOption.QuantityFormat, Dated = s.Purchase.InvoiceDate, Party = s.Purchase.Account.AccountName, AccountId = s.Purchase.SupplierId } into g group g by new { g.CategoryName, g.GroupName, g.ManufacturerName, g.ProductId, g.ProductName, g.QuantityFormat, g.Dated, g.Party, g.AccountId } into s select new ProductPartyPurchaseSalesDailyReportEntity { CategoryName = s.Key.CategoryName, ProductId = s.Key.ProductId, ProductName = s.Key.ProductName, GroupName = s.Key.GroupName, ManufacturerName = s.Key.ManufacturerName, PurchaseAmount = s.Sum(m => m.Amount), PurchaseQuantity = s.Sum(m => m.Quantity), QuantityFormat = s.Key.QuantityFormat, Dated = s.Key.Dated, PartyName = s.Key.Party, AccountId = s.Key.AccountId })).ToList();
                    }
                    // Mirrors the purchase query for sales line items, with the party taken from
                    // the customer account. Only the sales fields are filled, so purchase totals
                    // on these rows stay at their defaults.
                    sales = ((from s in DataEntity.SalesLineItems where s.Sale.YearId == YearId && s.Sale.InvoiceDate >= startDate && s.Sale.InvoiceDate <= endDate && s.ProductBatch.ProductId == productId select new { CategoryName = s.ProductBatch.Product.ProductCategory != null ? s.ProductBatch.Product.ProductCategory.CategoryName : "", GroupName = s.ProductBatch.Product.ProductGroup != null ? s.ProductBatch.Product.ProductGroup.GroupName : "", ManufacturerName = s.ProductBatch.Product.Manufacturer != null ? s.ProductBatch.Product.Manufacturer.MFDName : "", ProductName = s.ProductBatch.Product.ProductName, ProductId = s.ProductBatch.ProductId, SalesAmount = s.Amount, SalesQuantity = s.Quantity, QuantityFormat = s.ProductBatch.Product.ProductOption.QuantityFormat, Dated = s.Sale.InvoiceDate, Party = s.Sale.Account.AccountName, AccountId = s.Sale.CustomerId } into g group g by new { g.CategoryName, g.GroupName, g.ManufacturerName, g.ProductId, g.ProductName, g.QuantityFormat, g.Dated, g.Party, g.AccountId } into s select new ProductPartyPurchaseSalesDailyReportEntity { CategoryName = s.Key.CategoryName, ProductId = s.Key.ProductId, ProductName = s.Key.ProductName, GroupName = s.Key.GroupName, ManufacturerName = s.Key.ManufacturerName, SalesAmount = s.Sum(m => m.SalesAmount), SalesQuantity = s.Sum(m => m.SalesQuantity), QuantityFormat = s.Key.QuantityFormat, Dated = s.Key.Dated, PartyName = s.Key.Party, AccountId = s.Key.AccountId })).ToList();
                    // The combined list can now hold two rows for the same key, one from each
                    // query, which the regrouping below merges.
                    purchases.AddRange(sales);
                    
                }
                else
                {
                    // Same purchase and sales queries as above, but without the product condition,
                    // so every product in the year and date range is included.
                    if (includePurchase)
                    {
                        // The grouping and the empty-string handling for missing category, group
                        // or manufacturer match the filtered purchase query.
                        purchases = ((from s in DataEntity.PurchaseLineItems where s.Purchase.YearId == YearId && s.Purchase.InvoiceDate >= startDate && s.Purchase.InvoiceDate <= endDate select new { CategoryName = s.ProductBatch.Product.ProductCategory != null ? s.ProductBatch.Product.ProductCategory.CategoryName : "", GroupName = s.ProductBatch.Product.ProductGroup != null ? s.ProductBatch.Product.ProductGroup.GroupName : "", ManufacturerName = s.ProductBatch.Product.Manufacturer != null ? s.ProductBatch.Product.Manufacturer.MFDName : "", ProductName = s.ProductBatch.Product.ProductName, ProductId = s.ProductBatch.ProductId, Amount = s.Amount, Quantity = s.Quantity, QuantityFormat = s.ProductBatch.Product.ProductOption.QuantityFormat, Dated = s.Purchase.InvoiceDate, Party = s.Purchase.Account.AccountName, AccountId = s.Purchase.SupplierId } into g group g by new { g.CategoryName, g.GroupName, g.ManufacturerName, g.ProductId, g.ProductName, g.QuantityFormat, g.Dated, g.Party, g.AccountId } into s select new ProductPartyPurchaseSalesDailyReportEntity { CategoryName = s.Key.CategoryName, ProductId = s.Key.ProductId, ProductName = s.Key.ProductName, GroupName = s.Key.GroupName, ManufacturerName = s.Key.ManufacturerName, PurchaseAmount = s.Sum(m => m.Amount), PurchaseQuantity = s.Sum(m => m.Quantity), QuantityFormat = s.Key.QuantityFormat, Dated = s.Key.Dated, PartyName = s.Key.Party, AccountId = s.Key.AccountId })).ToList();
                    }
                    // Sales rows again fill only the sales fields and use the customer account as
                    // the party.
                    sales = ((from s in DataEntity.SalesLineItems where s.Sale.YearId == YearId && s.Sale.InvoiceDate >= startDate && s.Sale.InvoiceDate <= endDate select new { CategoryName = s.ProductBatch.Product.ProductCategory != null ? s.ProductBatch.Product.ProductCategory.CategoryName : "", GroupName = s.ProductBatch.Product.ProductGroup != null ? s.ProductBatch.Product.ProductGroup.GroupName : "", ManufacturerName = s.ProductBatch.Product.Manufacturer != null ? s.ProductBatch.Product.Manufacturer.MFDName : "", ProductName = s.ProductBatch.Product.ProductName, ProductId = s.ProductBatch.ProductId, SalesAmount = s.Amount, SalesQuantity = s.Quantity, QuantityFormat = s.ProductBatch.Product.ProductOption.QuantityFormat, Dated = s.Sale.InvoiceDate, Party = s.Sale.Account.AccountName, AccountId = s.Sale.CustomerId } into g group g by new { g.CategoryName, g.GroupName, g.ManufacturerName, g.ProductId, g.ProductName, g.QuantityFormat, g.Dated, g.Party, g.AccountId } into s select new ProductPartyPurchaseSalesDailyReportEntity { CategoryName = s.Key.CategoryName, ProductId = s.Key.ProductId, ProductName = s.Key.ProductName, GroupName = s.Key.GroupName, ManufacturerName = s.Key.ManufacturerName, SalesAmount = s.Sum(m => m.SalesAmount), SalesQuantity = s.Sum(m => m.SalesQuantity), QuantityFormat = s.Key.QuantityFormat, Dated = s.Key.Dated, PartyName = s.Key.Party, AccountId = s.Key.AccountId })).ToList();
                    purchases.AddRange(sales);

                }
                // Merges the purchase and sales rows that share a key by summing all four totals,
                // where a row's unset side adds its default. Example: a party sells 10 units for
                // 500 to us and buys 4 units for 240 of the same product on the same date. The
                // merged row then has a purchase quantity and amount of 10 and 500, and a sales
                // quantity and amount of 4 and 240.
                purchases = purchases.GroupBy(g => new { g.CategoryName, g.GroupName, g.ManufacturerName, g.ProductId, g.ProductName, g.QuantityFormat, g.Dated, Party = g.PartyName, g.AccountId })
                    .Select(s => new ProductPartyPurchaseSalesDailyReportEntity { QuantityFormat = s.Key.QuantityFormat, ProductName = s.Key.ProductName, AccountId = s.Key.AccountId, PartyName = s.Key.Party, ProductId = s.Key.ProductId, Dated = s.Key.Dated, ManufacturerName = s.Key.ManufacturerName, GroupName = s.Key.GroupName, CategoryName = s.Key.CategoryName, PurchaseAmount = s.Sum(m => m.PurchaseAmount), PurchaseQuantity = s.Sum(m => m.PurchaseQuantity), SalesAmount = s.Sum(m => m.SalesAmount), SalesQuantity = s.Sum(m => m.SalesQuantity) })
                    .OrderBy(o => o.PartyName).ThenBy(o => o.Dated).ThenBy(o => o.ProductName).ToList();
                // An empty list comes back when no line items match.
                return purchases;
                     
                
            }
        }        
        #endregion
    }
}
