/*
 * Builds product purchase, sales and stock reports: each method fetches a disposable table from
 * ProductReportDAL, turns its rows into entities with ReportFunctionHelper.ListOf, then groups
 * them with LINQ, sums the numeric columns per group and sorts the result. Every public method
 * first assigns a fresh ProductReportDAL to the shared _db field, so no call depends on an earlier
 * one having run. The summary, daily and party-daily reports differ only in how fine the grouping
 * key is: product, then product plus date, then product plus date plus party. The consolidated
 * sales report instead lays out a full account-by-product grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities;
using RenneLia.Reports.ListView.Entities;
namespace RenneLia.BAL.Reports
{
    public partial class ProductReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Shared by every method in this file; each call overwrites it, so it only holds the DAL
        /// created by the most recent call.
        /// </summary>
        ProductReportDAL _db;
        /// <summary>
        /// Returns one row per product for the period, with purchase and sales amounts and
        /// quantities summed; for example, two rows for one product with PurchaseQuantity 5 and 3
        /// become a single row with 8.
        /// </summary>
        public List<ProductPurchaseSalesSummaryReportEntity> ProductPurchaseSalesSummaryReport(DateTime startDate, DateTime endDate, string searchString)
        {
            _db = new ProductReportDAL();
            List<ProductPurchaseSalesSummaryReportEntity> report = null;
            using (var dt = _db.GetPurchaseSalesReport(startDate, endDate))
            {
                report = ReportFunctionHelper.ListOf<ProductPurchaseSalesSummaryReportEntity>(dt);
            }
            // The grouping runs after the using block, on the list ListOf returned. Because names
            // and QuantityFormat are part of the key, rows for one ProductId with differing names
            // or formats stay as separate output rows.
            report = (from r in report
                      group r by new { r.ProductId, r.ProductName, r.ManufacturerName, r.GroupName, r.CategoryName, r.QuantityFormat } into g
                      select new ProductPurchaseSalesSummaryReportEntity
                      {
                          QuantityFormat = g.Key.QuantityFormat,
                          ProductName = g.Key.ProductName,
                          ProductId = g.Key.ProductId,
                          ManufacturerName = g.Key.ManufacturerName,
                          GroupName = g.Key.GroupName,
                          CategoryName = g.Key.CategoryName,
                          PurchaseAmount = g.Sum(m => m.PurchaseAmount),
                          PurchaseQuantity = g.Sum(m => m.PurchaseQuantity),
                          SalesAmount = g.Sum(m => m.SalesAmount),
                          SalesQuantity = g.Sum(m => m.SalesQuantity)
                      }).OrderBy(o => o.ProductName).ToList();
            return report;
        }
        /// <summary>
        /// Like the summary report, but the DAL query is narrowed by the product id argument and
        /// Dated joins the key, so the result has one row per product per date, ordered by date and
        /// then by product name.
        /// </summary>
        public List<ProductPurchaseSalesDailyReportEntity> ProductPurchaseSalesDailyReport(DateTime startDate, DateTime endDate, string prouductId, string searchString)
        {
            _db = new ProductReportDAL();
            List<ProductPurchaseSalesDailyReportEntity> report = null;
            using (var dt = _db.GetProductDateWisePurchaseSalesReport(startDate, endDate, prouductId))
            {
                report = ReportFunctionHelper.ListOf<ProductPurchaseSalesDailyReportEntity>(dt);
                // Grouping happens inside the using block here, before the table is disposed.
                report = (from r in report
                          group r by new { r.ProductId, r.ProductName, r.ManufacturerName, r.GroupName, r.CategoryName, r.QuantityFormat, r.Dated } into g
                          select new ProductPurchaseSalesDailyReportEntity
                          {
                              QuantityFormat = g.Key.QuantityFormat,
                              ProductName = g.Key.ProductName,
                              ProductId = g.Key.ProductId,
                              Dated = g.Key.Dated,
                              ManufacturerName = g.Key.ManufacturerName,
                              GroupName = g.Key.GroupName,
                              CategoryName = g.Key.CategoryName,
                              PurchaseAmount = g.Sum(m => m.PurchaseAmount),
                              PurchaseQuantity = g.Sum(m => m.PurchaseQuantity),
                              SalesAmount = g.Sum(m => m.SalesAmount),
                              SalesQuantity = g.Sum(m => m.SalesQuantity),
                          }).OrderBy(o => o.Dated).ThenBy(o => o.ProductName).ToList();
            }
            return report;
        }
        /// <summary>
        /// Reads the same DAL query as the daily report, but also keys on party and AccountId, so
        /// sales to different parties on one day stay apart; output is ordered by party, then date,
        /// then product name.
        /// </summary>
        public List<ProductPartyPurchaseSalesDailyReportEntity> ProductPartyPurchaseSalesDailyReport(DateTime startDate, DateTime endDate, string productId, string searchString)
        {
            _db = new ProductReportDAL();
            List<ProductPartyPurchaseSalesDailyReportEntity> report = null;
            using (var dt = _db.GetProductDateWisePurchaseSalesReport(startDate, endDate, productId))
            {
                report = ReportFunctionHelper.ListOf<ProductPartyPurchaseSalesDailyReportEntity>(dt);
                // The party name is held as Party in the anonymous key and copied back to
                // PartyName below; AccountId keeps two parties with the same name apart.
                report = (from r in report
                          group r by new { r.ProductId, r.ProductName, r.ManufacturerName, r.GroupName, r.CategoryName, r.QuantityFormat, r.Dated, Party = r.PartyName, r.AccountId } into g
                          select new ProductPartyPurchaseSalesDailyReportEntity
                          {
                              QuantityFormat = g.Key.QuantityFormat,
                              ProductName = g.Key.ProductName,
                              AccountId = g.Key.AccountId,
                              PartyName = g.Key.Party,
                              ProductId = g.Key.ProductId,
                              Dated = g.Key.Dated,
                              ManufacturerName = g.Key.ManufacturerName,
                              GroupName = g.Key.GroupName,
                              CategoryName = g.Key.CategoryName,
                              PurchaseAmount = g.Sum(m => m.PurchaseAmount),
                              PurchaseQuantity = g.Sum(m => m.PurchaseQuantity),
                              SalesAmount = g.Sum(m => m.SalesAmount),
                              SalesQuantity = g.Sum(m => m.SalesQuantity),
                          }).OrderBy(o => o.PartyName).ThenBy(o => o.Dated).ThenBy(o => o.ProductName).ToList();
            }

            return report;
        }
        /// <summary>
        /// Produces a grid with one row for every pairing of an account and a product found
        /// anywhere in the result, and a quantity of zero where that account has no rows for that
        /// product. For example, with accounts A and B, products X and Y, and only A having X rows
        /// of 2 and 4, the rows are A-X 6, A-Y 0, B-X 0, B-Y 0.
        /// </summary>
        public List<ProductConsolidatedSalesQuantityEntity> GetProductConsolidatedSalesQuantityReport(DateTime startDate, DateTime endDate, List<Guid> productId, List<Guid> accountIds, string searchString)
        {
            _db = new ProductReportDAL();
            using (var dt = _db.GetProductConsolidatedSalesQuantityReport(startDate, endDate, productId, accountIds))
            {
                var report = ReportFunctionHelper.ListOf<ProductConsolidatedSalesQuantityEntity>(dt);
                // When ListOf yields null, that null is returned unchanged instead of an empty
                // grid.
                if (report != null)
                {
                    // Distinct products ordered by name; this fixes the product order repeated
                    // inside every account block.
                    var temp = (from r in report
                                group r by new { r.ProductId, r.ProductName, r.QuantityFormat } into g
                                select g).OrderBy(o => o.Key.ProductName).ToList();

                    List<ProductConsolidatedSalesQuantityEntity> consolidatedReport = new List<ProductConsolidatedSalesQuantityEntity>();
                    // Deferred query, enumerated only by the outer loop below; accounts come out
                    // in the order they first appear in the rows, so the output is grouped by
                    // account in that order, then by product name.
                    var accounts = from p in report
                                   group p by new { p.AccountName, p.AccountId } into a
                                   select a;

                    foreach (var item in accounts)
                    {
                        foreach (var prd in temp)
                        {
                            // Quantity sums only this account's rows for the current product; an
                            // empty match sums to zero, which fills the missing cells of the grid.
                            consolidatedReport.Add(new ProductConsolidatedSalesQuantityEntity
                            {
                                QuantityFormat = prd.Key.QuantityFormat,
                                ProductName = prd.Key.ProductName,
                                AccountName = item.Key.AccountName,
                                ProductId = prd.Key.ProductId,
                                Quantity = item.Where(w => w.ProductId == prd.Key.ProductId).Sum(m => m.Quantity)
                            });
                        }
                    }

                    return consolidatedReport;
                }
                else
                {
                    return report;
                }
            }
        }
        /// <summary>
        /// Returns one row per batch with its rates, expiry and manufacturer, summing Stock and
        /// StockValue over the rows of that batch; Name and ProductName both receive the product
        /// name. Rows are ordered by product name, then batch number.
        /// </summary>
        public List<InventoryReportEntity.BatchWiseProductStockReportEntity> GetBatchWiseProductsStockStatement(DateTime startDate, DateTime endDate, string searchString)
        {
            _db = new ProductReportDAL();
            using (var dt = _db.GetBatchWiseProductsStockStatement(startDate, endDate))
            {
                var report = ReportFunctionHelper.ListOf<InventoryReportEntity.BatchWiseProductStockReportEntity>(dt);
                // Rates and expiry are part of the key, so rows of one batch that differ in any of
                // them produce separate output rows.
                return (from r in report
                        group r by new { r.ProductId, r.BatchId, r.QuantityFormat, r.ProductName, r.BatchNumber, r.GroupName, r.MfdName, r.ExpDate, r.PurchaseRate, r.SalesRate } into g
                        select new InventoryReportEntity.BatchWiseProductStockReportEntity
                        {
                            BatchId = g.Key.BatchId,
                            SalesRate = g.Key.SalesRate,
                            PurchaseRate = g.Key.PurchaseRate,
                            BatchNumber = g.Key.BatchNumber,
                            ExpDate = g.Key.ExpDate,
                            GroupName = g.Key.GroupName,
                            MfdName = g.Key.MfdName,
                            Name = g.Key.ProductName,
                            ProductName = g.Key.ProductName,
                            ProductId = g.Key.ProductId,
                            QuantityFormat = g.Key.QuantityFormat,
                            Stock = g.Sum(m => m.Stock),
                            StockValue = g.Sum(m => m.StockValue),
                        }).OrderBy(o => o.ProductName).ThenBy(t => t.BatchNumber).ToList();
            }
        }
    }
}
