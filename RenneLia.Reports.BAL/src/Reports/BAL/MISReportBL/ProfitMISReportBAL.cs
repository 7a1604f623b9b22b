/*
 * Builds three sales profit reports for the year in YearId by querying sales line items through
 * DataEntity, which each method prepares with InitDataEntity inside a using block. Each method
 * turns every line item into sales and purchase values, groups the rows, sums them into report
 * entities, and calls ToList before the using block ends. The product and account-product reports
 * subtract a tax share from the gross profit. The invoice report leaves tax out and also filters
 * by invoice date. Each margin divides by the summed sales basic, or by 1 when that sum is zero.
 */
using RenneLia.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using RenneLia.Reports.Entities;
using RenneLia.Reports.Entities.MISReportEntity;
namespace RenneLia.Reports.BAL.MISReportBL
{
    /// <summary>
    /// Profit reports scoped by the user, business and year ids passed to the base class.
    /// </summary>
    public class ProfitMISReportBAL:ReportBaseClass
    {
        /// <summary>
        /// Only YearId is read by the queries below, and it limits every report to one year.
        /// </summary>
        public ProfitMISReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }


       

        /// <summary>
        /// Returns one row per product for the year, sorted by product name.
        /// </summary>
        public List<ProductWiseProfitMISEntity> GetSalesProductProfit()
        {
            // ToList inside this block runs the query before the object from InitDataEntity is
            // disposed.
            using (InitDataEntity())
            {
                // Loose and bulk units are combined: Quantity 3 and BulkQuantity 2 with
                // UnitConversionRate 10 give SalesQuantity 23, and SalesBasic is 3 × SalesRate + 2
                // × BulkSalesRate. PurBasic prices the same units at the batch's purchase rates.
                // Missing category, manufacturer, group or option become empty strings, and a
                // missing tax percentage becomes 0. Tax comes from the product, so keying on it
                // with ProductId does not split a product's rows. Worked case: sales 1000,
                // purchase 800, tax 5 give ProfitValue 200 − 10 = 190 and ProfitMargin 190 / 1000
                // × 100 = 19. With sales 0, purchase 50 and tax 0, the divisor becomes 1, so the
                // margin is −50 × 100 = −5000.
                var productProfitMIS = DataEntity.SalesLineItems.Where(w => w.Sale.YearId == YearId)
                       .Select(s => new
                       {
                           GroupName = s.ProductBatch.Product.ProductCategory != null ? s.ProductBatch.Product.ProductCategory.CategoryName : "" ,
                           Manufacture = s.ProductBatch.Product.Manufacturer != null ? s.ProductBatch.Product.Manufacturer.MFDName : "",
                           ProductGroup = s.ProductBatch.Product.ProductGroup != null ? s.ProductBatch.Product.ProductGroup.GroupName : "",
                           ProductId = s.ProductBatch.ProductId,
                           ProductName = s.ProductBatch.Product.ProductName,
                           QuantityFormat = s.ProductBatch.Product.ProductOption != null ? s.ProductBatch.Product.ProductOption.QuantityFormat : "",
                           SalesQuantity = s.Quantity + (s.BulkQuantity * s.ProductBatch.Product.UnitConversionRate),
                           Tax = (s.ProductBatch.Product.SalesTaxPercentage.HasValue) ? s.ProductBatch.Product.SalesTaxPercentage.Value : 0,
                           SalesBasic = s.Quantity * s.SalesRate + s.BulkQuantity * s.BulkSalesRate,
                           PurBasic = s.Quantity * s.ProductBatch.PurchaseRate + s.BulkQuantity * s.ProductBatch.BulkPurchaseRate,


                       }).GroupBy(g => new { g.GroupName, g.ProductName, g.ProductGroup, g.Manufacture, g.ProductId, g.QuantityFormat, g.Tax })
                       .Select(s => new ProductWiseProfitMISEntity()
                       {
                           ProductId = s.Key.ProductId,
                           Tax = s.Key.Tax,
                           MFDName = s.Key.Manufacture,
                           GroupName = s.Key.ProductGroup,
                           CategoryName = s.Key.GroupName,
                           ProductName = s.Key.ProductName,
                           QuantityFormat = s.Key.QuantityFormat,
                           SalesQuantity = s.Sum(m => m.SalesQuantity),
                           PurBasic = s.Sum(m => m.PurBasic),
                           SalesBasic = s.Sum(m => m.SalesBasic),
                           ProfitValue = s.Sum(m => m.SalesBasic) - s.Sum(m => m.PurBasic) - ((s.Sum(m => m.SalesBasic) - s.Sum(m => m.PurBasic)) * s.Key.Tax / 100),
                         

                           ProfitMargin = ((s.Sum(m => m.SalesBasic) - s.Sum(m => m.PurBasic)) - ((s.Sum(m => m.SalesBasic) - s.Sum(m => m.PurBasic)) * s.Key.Tax / 100))
                               / (s.Sum(m => m.SalesBasic) == 0 ? 1 : s.Sum(m => m.SalesBasic)) * 100,

                       }).OrderBy(o=>o.ProductName).ToList();

                // Rows are already ordered by ProductName.
                return productProfitMIS;
            }



        }

        /// <summary>
        /// Same figures as GetSalesProductProfit, but split by customer and product and without the
        /// category name.
        /// </summary>
        public List<AccountProductWiseProfitMISEntity>  GetAccountAndProductProfit()
        {

            // The query is materialised before this block disposes the data entity.
            using (InitDataEntity())
            {
                // The group key adds the sale's account name and CustomerId. A product sold to two
                // customers therefore gives two rows, each with its own sums. The tax and margin
                // formulas, including the divisor of 1 for zero sales, match the product report.
                var productProfitMIS = DataEntity.SalesLineItems.Where(w => w.Sale.YearId == YearId)
                        .Select(s => new
                        {
                            AccountName=s.Sale.Account.AccountName,
                            AccountId=s.Sale.CustomerId,
                            Manufacture = s.ProductBatch.Product.Manufacturer != null ? s.ProductBatch.Product.Manufacturer.MFDName : "",
                            ProductGroup = s.ProductBatch.Product.ProductGroup != null ? s.ProductBatch.Product.ProductGroup.GroupName : "",
                            ProductId = s.ProductBatch.ProductId,
                            ProductName = s.ProductBatch.Product.ProductName,
                            QuantityFormat = s.ProductBatch.Product.ProductOption != null ? s.ProductBatch.Product.ProductOption.QuantityFormat : "",
                            SalesQuantity = s.Quantity + (s.BulkQuantity * s.ProductBatch.Product.UnitConversionRate),
                            Tax = (s.ProductBatch.Product.SalesTaxPercentage.HasValue) ? s.ProductBatch.Product.SalesTaxPercentage.Value:0,
                            SalesBasic = s.Quantity * s.SalesRate + s.BulkQuantity * s.BulkSalesRate,
                            PurBasic = s.Quantity * s.ProductBatch.PurchaseRate + s.BulkQuantity * s.ProductBatch.BulkPurchaseRate,


                        }).GroupBy(g => new { g.AccountName, g.ProductName, g.ProductGroup, g.Manufacture, g.ProductId, g.AccountId, g.QuantityFormat,g.Tax })
                        .Select(s => new AccountProductWiseProfitMISEntity()
                        {
                            AccountName = s.Key.AccountName,
                            ProductId = s.Key.ProductId,
                            AccountId = s.Key.AccountId,
                            Tax = s.Key.Tax,
                            MFDName = s.Key.Manufacture,
                            GroupName = s.Key.ProductGroup,
                            ProductName = s.Key.ProductName,
                            QuantityFormat = s.Key.QuantityFormat,
                            SalesQuantity = s.Sum(m => m.SalesQuantity),
                            PurBasic = s.Sum(m => m.PurBasic),
                            SalesBasic = s.Sum(m => m.SalesBasic),
                            ProfitValue = s.Sum(m => m.SalesBasic) - s.Sum(m => m.PurBasic) - ((s.Sum(m => m.SalesBasic) - s.Sum(m => m.PurBasic)) * s.Key.Tax / 100),
                          

                            
                            ProfitMargin = ((s.Sum(m => m.SalesBasic) - s.Sum(m => m.PurBasic))- ((s.Sum(m => m.SalesBasic) - s.Sum(m => m.PurBasic)) * s.Key.Tax / 100))
                             / (s.Sum(m => m.SalesBasic) == 0 ? 1 : s.Sum(m => m.SalesBasic)) * 100

                        }).OrderBy(o=>o.AccountName).ThenBy(o=>o.ProductName).ToList();

                // Sorted by AccountName, then by ProductName within each account.
                return productProfitMIS;
            }

        }

        /// <summary>
        /// Returns one row per sales invoice whose InvoiceDate lies within startDate and endDate,
        /// both ends included. A startDate later than endDate gives an empty list.
        /// </summary>
        public List<InvoiceProfitMISEntity> GetSalesInvoiceWiseProfit(DateTime startDate,DateTime endDate)
        {
            // ToList runs before the using block closes.
            using (InitDataEntity())
            {
                // Line items are grouped by SalesId together with that sale's number, date and
                // account. ProfitValue here is the plain difference, with no tax deduction. For
                // example, invoice basic 500 and purchase 400 give profit 100 and margin 100 / 500
                // × 100 = 20. An invoice whose sales basic is 0 uses 1 as the divisor.
                var invoiceProfitMIS = DataEntity.SalesLineItems.Where(w => w.Sale.YearId == YearId && w.Sale.InvoiceDate>=startDate && w.Sale.InvoiceDate<=endDate)
                        .Select(s => new
                        {
                            SalesId = s.SalesId,
                            AccountName = s.Sale.Account.AccountName,
                            InvoiceDate = s.Sale.InvoiceDate,
                            InvoiceNumber = s.Sale.InvoiceNumber,
                            SalesBasic = s.Quantity * s.SalesRate + s.BulkQuantity * s.BulkSalesRate,
                            PurBasic = s.Quantity * s.ProductBatch.PurchaseRate + s.BulkQuantity * s.ProductBatch.BulkPurchaseRate,


                        }).GroupBy(g => new { g.SalesId, g.InvoiceNumber, g.InvoiceDate,g.AccountName})
                        .Select(s => new InvoiceProfitMISEntity()
                        {
                            Id = s.Key.SalesId,
                            InvoiceNumber = s.Key.InvoiceNumber,
                            InvoiceDate = s.Key.InvoiceDate,
                            PartyName = s.Key.AccountName,
                            PurchaseBasic = s.Sum(m => m.PurBasic),
                            InvoiceBasic = s.Sum(m => m.SalesBasic),
                            ProfitValue = s.Sum(m => m.SalesBasic) - s.Sum(m => m.PurBasic),
                            ProfitMargin = (s.Sum(m => m.SalesBasic) - s.Sum(m => m.PurBasic)) / (s.Sum(m => m.SalesBasic) == 0 ? 1 : s.Sum(m => m.SalesBasic)) * 100
                        }).OrderBy(o => o.InvoiceDate).ToList();

                // Invoices come back in InvoiceDate order.
                return invoiceProfitMIS;
            }

        }



    }
}
