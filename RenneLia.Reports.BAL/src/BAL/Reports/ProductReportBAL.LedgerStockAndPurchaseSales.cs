/*
 * Builds stock ledger, stock value and purchase-sales reports of products for the current business
 * and year. Each method opens its own data context with InitDataEntity and reads all its rows
 * before that context closes. The ledger listings read ProductLedgers rows and pass them to
 * ToLedgerEntities. That method reads each row's related batch, product, godown and voucher type,
 * so it is called while the context is open. GetProductStockDailySummary runs through the ledger
 * day by day for quantities and calls GetSummarisedProductStock once for each day to value the
 * stock. GetProductPurchaseSalesReport reads purchase lines and sales lines in two queries and
 * merges them in date order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RenneLia.Reports.Entities;
using RenneLia.Reports.ListView.Entities;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.BusinessLayer;

namespace RenneLia.BAL.Reports
{
    public partial class ProductReportBAL : ReportBaseClass
    {
        /// <summary>
        /// The stock ledger rows of one product in the current business and year, from startDate
        /// to endDate inclusive, in date and entry order. BalanceQuantity is left for the caller.
        /// </summary>
        public ReadOnlyCollection<ProductLedgerReportEntity> GetProductLedgerByDate(Guid productId, DateTime startDate, DateTime endDate)
        {
            // Both bounds are inclusive and compared with ReferenceDated's time of day, so rows on
            // endDate's day count only up to endDate's time.
            using (InitDataEntity())
            {
                var rows = DataEntity.ProductLedgers.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.ProductId == productId
                    && w.ReferenceDated >= startDate && w.ReferenceDated <= endDate).ToList();
                // The mapping runs inside the using block because it reads related rows of each
                // ledger row.
                return new ReadOnlyCollection<ProductLedgerReportEntity>(ToLedgerEntities(rows));
            }
        }

        /// <summary>
        /// The stock ledger rows of every product posted by the vouchers whose date and reference
        /// number the account ledger shows, so stock lines can be printed under those vouchers.
        /// </summary>
        public ReadOnlyCollection<ProductLedgerReportEntity> GetLedgerInventoryByDate(DateTime startDate, DateTime endDate, List<DateTime> dates, List<string> refNumbers)
        {
            using (InitDataEntity())
            {
                // A null list counts as empty, and then no row can match. The sets give quick
                // lookups for the in-memory filter below.
                var dateSet = new HashSet<DateTime>(dates ?? new List<DateTime>());
                // Null reference numbers are dropped from the set, and ledger rows with no number
                // are rejected by the filter below.
                var refSet = new HashSet<string>((refNumbers ?? new List<string>()).Where(w => w != null));
                // The date range is applied in the database; the set tests run in memory after
                // ToList. Dates must match exactly, time of day included. The date and number are
                // tested on their own, so a row passes when its date is in one listed entry and
                // its number in another.
                var rows = DataEntity.ProductLedgers.Where(w => w.BusinessId == BusinessId && w.YearId == YearId
                    && w.ReferenceDated >= startDate && w.ReferenceDated <= endDate).ToList()
                    .Where(w => dateSet.Contains(w.ReferenceDated) && w.ReferenceNumber != null && refSet.Contains(w.ReferenceNumber)).ToList();
                return new ReadOnlyCollection<ProductLedgerReportEntity>(ToLedgerEntities(rows));
            }
        }

        /// <summary>
        /// Day-wise inward, outward and closing stock of one product from startDate to endDate;
        /// openingBalance is the stock before startDate in the year. Closing values are the stock
        /// summary's of that day, and the rates those values per unit of closing stock.
        /// </summary>
        public List<ProductDailySummaryReportEntity> GetProductStockDailySummary(Guid productId, DateTime startDate, DateTime endDate, out decimal openingBalance)
        {
            using (InitDataEntity())
            {
                // Every row of the year up to endDate is read in one query. Rows before startDate
                // make the opening stock, and the rest are grouped by day.
                var rows = DataEntity.ProductLedgers.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.ProductId == productId
                    && w.ReferenceDated <= endDate).ToList();
                var opening = rows.Where(w => w.ReferenceDated < startDate).ToList();
                // For example, 100 in and 40 out before startDate gives an opening balance of 60.
                openingBalance = opening.Sum(s => s.InwardQuantity - s.OutwardQuantity);
                // closing carries the running stock from one day to the next.
                decimal closing = openingBalance;
                // The stock summary of the product's group, which holds the product's value.
                Guid groupId = DataEntity.Products.Where(w => w.ProductId == productId).Select(s => s.GroupId).FirstOrDefault();
                var result = new List<ProductDailySummaryReportEntity>();
                // Days with no ledger rows produce no entry. Grouping on the calendar date puts
                // rows of one day together even when their times differ.
                foreach (var day in rows.Where(w => w.ReferenceDated >= startDate).OrderBy(o => o.ReferenceDated).ThenBy(t => t.SerialNumber).GroupBy(g => g.ReferenceDated.Date))
                {
                    decimal inward = day.Sum(s => s.InwardQuantity);
                    decimal outward = day.Sum(s => s.OutwardQuantity);
                    // For example, an opening of 60 followed by a day with 20 in and 50 out gives
                    // a closing of 30.
                    closing += inward - outward;
                    // The product's group is valued up to the latest row time of the day, so all
                    // of that day's rows are counted, and then only this product is kept.
                    // startDate bounds nothing in that call.
                    var stock = GetSummarisedProductStock(groupId, startDate, day.Max(m => m.ReferenceDated)).Where(w => w.ProductId == productId).ToList();
                    // Both values are sums of quantity times batch rate, taken from the summarised
                    // stock.
                    decimal purchaseValue = stock.Sum(s => s.StockPurchaseValue), salesValue = stock.Sum(s => s.StockSalesValue);
                    // A rate is value per unit of closing stock. For example, a purchase value of
                    // 3000 on a closing of 30 gives 100. A closing of zero gives a rate of 0 and
                    // no division.
                    result.Add(new ProductDailySummaryReportEntity
                    {
                        ProductId = productId,
                        Dated = day.Key,
                        InwardStock = inward,
                        OutwardStock = outward,
                        ClosingStock = closing,
                        PurchaseRate = closing != 0 ? purchaseValue / closing : 0,
                        SalesRate = closing != 0 ? salesValue / closing : 0,
                        ClosingStockPurchaseValue = purchaseValue,
                        ClosingStockSalesValue = salesValue,
                        VoucherAmount = day.Sum(s => s.Amount ?? 0)
                    });
                }
                // There is one entry per day that has rows, in date order.
                return result;
            }
        }

        /// <summary>
        /// Balance stock and its purchase and sales value per product, over the whole year.
        /// </summary>
        public ReadOnlyCollection<ProductStockCustomEntity> GetSummarisedProductStock()
        {
            // A null group with the widest dates takes every ledger row of the year for every
            // group.
            return GetSummarisedProductStock(null, DateTime.MinValue, DateTime.MaxValue);
        }

        /// <summary>
        /// Balance stock and its purchase and sales value per product of the group (all groups when
        /// groupId is null) from the ledger rows dated up to endDate; startDate only bounds nothing
        /// below, as a balance counts every earlier row of the year. Values use each batch's rates.
        /// </summary>
        public ReadOnlyCollection<ProductStockCustomEntity> GetSummarisedProductStock(Guid? groupId, DateTime startDate, DateTime endDate)
        {
            using (InitDataEntity())
            {
                // endDate is inclusive. Every earlier row of the year counts towards the balance.
                var query = DataEntity.ProductLedgers.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.ReferenceDated <= endDate);
                if (groupId.HasValue)
                {
                    // The group is found through the ledger row's batch and its product.
                    query = query.Where(w => w.ProductBatch.Product.GroupId == groupId.Value);
                }
                // There is one projected row per ledger entry, with a signed quantity (in less
                // out). The product's details repeat on every row and are read from the first row
                // of each group below.
                var rows = query.Select(s => new
                {
                    s.ProductId,
                    s.ProductBatch.Product.ProductName,
                    s.ProductBatch.Product.PCodeSerial,
                    s.ProductBatch.Product.GroupId,
                    GroupName = s.ProductBatch.Product.ProductGroup.GroupName,
                    s.ProductBatch.Product.CategoryId,
                    CategoryName = s.ProductBatch.Product.ProductCategory != null ? s.ProductBatch.Product.ProductCategory.CategoryName : "",
                    s.ProductBatch.Product.ManufacturerId,
                    MfdName = s.ProductBatch.Product.Manufacturer != null ? s.ProductBatch.Product.Manufacturer.MFDName : "",
                    s.ProductBatch.Product.SalesUnitId,
                    s.ProductBatch.Product.PurchaseUnitId,
                    s.ProductBatch.Product.SalesTaxPercentage,
                    s.ProductBatch.Product.PurTaxPercentage,
                    QuantityFormat = s.ProductBatch.Product.ProductOption.QuantityFormat,
                    Quantity = s.InwardQuantity - s.OutwardQuantity,
                    BatchPurchaseRate = s.ProductBatch.PurchaseRate,
                    BatchSalesRate = s.ProductBatch.SalesRate
                }).ToList();
                // Sales and purchase unit ids are merged, nulls dropped and duplicates removed, so
                // all unit names are read in one query.
                var unitIds = rows.Select(s => s.SalesUnitId).Concat(rows.Select(s => s.PurchaseUnitId)).Where(w => w.HasValue).Select(s => s.Value).Distinct().ToList();
                // The units are read with ToList and then keyed by UnitId for lookups in memory.
                var units = DataEntity.Units.Where(w => unitIds.Contains(w.UnitId)).ToList().ToDictionary(k => k.UnitId, v => v.UnitName);
                // Each product's rows are totalled, and each row is valued at its own batch's
                // rates. For example, batch A +10 at 5 and batch B +4 and -2 at 6 give a balance
                // of 12 and a purchase value of 50 + 24 - 12 = 62.
                var result = rows.GroupBy(g => g.ProductId).Select(s =>
                {
                    // Names, units and tax rates are taken from the first row of the group. A unit
                    // id with no matching unit gives a null name.
                    var first = s.First();
                    return new ProductStockCustomEntity
                    {
                        ProductId = s.Key,
                        ProductName = first.ProductName,
                        ProductCode = first.PCodeSerial.ToString(),
                        ProductGroupId = first.GroupId,
                        ProductGroupName = first.GroupName,
                        ProductCategoryId = first.CategoryId,
                        ProductCategoryName = first.CategoryName,
                        ProductManufacturerId = first.ManufacturerId,
                        ProductManufacturerName = first.MfdName,
                        BalanceQuantity = s.Sum(m => m.Quantity),
                        StockPurchaseValue = s.Sum(m => m.Quantity * m.BatchPurchaseRate),
                        StockSalesValue = s.Sum(m => m.Quantity * m.BatchSalesRate),
                        SalesUnitId = first.SalesUnitId,
                        SalesUnitName = first.SalesUnitId.HasValue && units.ContainsKey(first.SalesUnitId.Value) ? units[first.SalesUnitId.Value] : null,
                        PurUnitId = first.PurchaseUnitId,
                        PurUnitName = first.PurchaseUnitId.HasValue && units.ContainsKey(first.PurchaseUnitId.Value) ? units[first.PurchaseUnitId.Value] : null,
                        SalesTaxPercentage = first.SalesTaxPercentage,
                        PurchaseTaxPercentage = first.PurTaxPercentage,
                        QuantityFormat = first.QuantityFormat
                    };
                }).OrderBy(o => o.ProductName).ToList();
                // The products are sorted by name.
                return new ReadOnlyCollection<ProductStockCustomEntity>(result);
            }
        }

        /// <summary>
        /// Every purchase and sales line of the product (all products when productId is null)
        /// from startDate to endDate inclusive, purchases first within a date.
        /// </summary>
        public List<ProductPurchaseSalesReportEntity> GetProductPurchaseSalesReport(DateTime startDate, DateTime endDate, Guid? productId)
        {
            using (InitDataEntity())
            {
                // Each purchase line is joined to its supplier account for the name. InvoiceDate
                // bounds are inclusive. A null productId keeps every product.
                var purchases = (from l in DataEntity.PurchaseLineItems
                                 join a in DataEntity.Accounts on l.Purchase.SupplierId equals a.AccountId
                                 where l.Purchase.BusinessId == BusinessId && l.Purchase.YearId == YearId
                                 && l.Purchase.InvoiceDate >= startDate && l.Purchase.InvoiceDate <= endDate
                                 && (productId == null || l.ProductBatch.ProductId == productId)
                                 select new
                                 {
                                     // A missing godown, category or manufacturer becomes an empty
                                     // string. Amount here is the line's TotalAmount.
                                     VoucherType = l.Purchase.VoucherType.VoucherTypeName,
                                     l.Purchase.VoucherTypeId,
                                     l.Purchase.VoucherId,
                                     l.Purchase.InvoiceDate,
                                     l.Purchase.InvoiceNumber,
                                     a.AccountName,
                                     l.ProductBatch.ProductId,
                                     l.ProductBatch.Product.ProductName,
                                     l.ProductBatch.BatchNumber,
                                     GroupName = l.ProductBatch.Product.ProductGroup.GroupName,
                                     CategoryName = l.ProductBatch.Product.ProductCategory != null ? l.ProductBatch.Product.ProductCategory.CategoryName : "",
                                     MfdName = l.ProductBatch.Product.Manufacturer != null ? l.ProductBatch.Product.Manufacturer.MFDName : "",
                                     QuantityFormat = l.ProductBatch.Product.ProductOption.QuantityFormat,
                                     GodownName = l.Godown != null ? l.Godown.GodownName : "",
                                     l.Deal,
                                     l.Quantity,
                                     Rate = l.PurchaseRate,
                                     Tax = l.Tax,
                                     TaxAmount = l.TaxAmount,
                                     Disc = l.Discount1,
                                     DiscAmount = l.Discount1Amount,
                                     Amount = l.TotalAmount
                                 }).ToList();
                // Each sales line is joined to its customer account for the name, with the same
                // date and product filters as the purchases.
                var sales = (from l in DataEntity.SalesLineItems
                             join a in DataEntity.Accounts on l.Sale.CustomerId equals a.AccountId
                             where l.Sale.BusinessId == BusinessId && l.Sale.YearId == YearId
                             && l.Sale.InvoiceDate >= startDate && l.Sale.InvoiceDate <= endDate
                             && (productId == null || l.ProductBatch.ProductId == productId)
                             select new
                             {
                                 // This projection has the same member names, types and order as
                                 // the purchase one, which makes both the same anonymous type so
                                 // that Concat can merge them. Amount here is LineItemAmount.
                                 VoucherType = l.Sale.VoucherType.VoucherTypeName,
                                 l.Sale.VoucherTypeId,
                                 l.Sale.VoucherId,
                                 l.Sale.InvoiceDate,
                                 l.Sale.InvoiceNumber,
                                 a.AccountName,
                                 l.ProductBatch.ProductId,
                                 l.ProductBatch.Product.ProductName,
                                 l.ProductBatch.BatchNumber,
                                 GroupName = l.ProductBatch.Product.ProductGroup.GroupName,
                                 CategoryName = l.ProductBatch.Product.ProductCategory != null ? l.ProductBatch.Product.ProductCategory.CategoryName : "",
                                 MfdName = l.ProductBatch.Product.Manufacturer != null ? l.ProductBatch.Product.Manufacturer.MFDName : "",
                                 QuantityFormat = l.ProductBatch.Product.ProductOption.QuantityFormat,
                                 GodownName = l.Godown != null ? l.Godown.GodownName : "",
                                 l.Deal,
                                 l.Quantity,
                                 Rate = l.SalesRate,
                                 Tax = l.Tax,
                                 TaxAmount = l.TaxAmount,
                                 Disc = l.Discount1,
                                 DiscAmount = l.Discount1Amount,
                                 Amount = l.LineItemAmount
                             }).ToList();
                // OrderBy in memory is stable, so within a date the purchases stay ahead of the
                // sales in read order. Null tax and discount values become 0.
                return purchases.Concat(sales).OrderBy(o => o.InvoiceDate).Select(s => new ProductPurchaseSalesReportEntity
                {
                    VoucherType = s.VoucherType,
                    VoucherTypeId = s.VoucherTypeId,
                    VoucherId = s.VoucherId,
                    InvoiceDate = s.InvoiceDate,
                    InvoiceNumber = s.InvoiceNumber,
                    AccountName = s.AccountName,
                    ProductId = s.ProductId,
                    ProductName = s.ProductName,
                    BatchNumber = s.BatchNumber,
                    GroupName = s.GroupName,
                    CategoryName = s.CategoryName,
                    ManufacturerName = s.MfdName,
                    QuantityFormat = s.QuantityFormat,
                    GodownName = s.GodownName,
                    Deal = s.Deal,
                    Quantity = s.Quantity,
                    Rate = s.Rate,
                    TaxPercentage = s.Tax ?? 0,
                    TaxAmount = s.TaxAmount ?? 0,
                    DiscPercentage = s.Disc ?? 0,
                    DiscAmount = s.DiscAmount ?? 0,
                    Amount = s.Amount
                }).ToList();
            }
        }

        /// <summary>
        /// Maps stock ledger rows, read while the context is open, to report rows in date and entry order.
        /// </summary>
        private List<ProductLedgerReportEntity> ToLedgerEntities(List<ProductLedger> rows)
        {
            // Rows are sorted by date, then SerialNumber. VoucherId falls back to TransactionId
            // when it is null. Missing related names become empty strings, and null rates, MRP and
            // amount become 0.
            return rows.OrderBy(o => o.ReferenceDated).ThenBy(t => t.SerialNumber).Select(s => new ProductLedgerReportEntity
            {
                VoucherTypeId = s.VoucherTypeId,
                VoucherTypeName = s.VoucherType != null ? s.VoucherType.VoucherTypeName : string.Empty,
                VoucherId = s.VoucherId ?? s.TransactionId,
                BatchLineItemId = s.Id,
                RefDate = s.ReferenceDated,
                RefNumber = s.ReferenceNumber,
                ProductId = s.ProductId,
                ProductCode = s.ProductBatch.Product.PCodeSerial.ToString(),
                ProductName = s.ProductBatch.Product.ProductName,
                ProductGroupName = s.ProductBatch.Product.ProductGroup != null ? s.ProductBatch.Product.ProductGroup.GroupName : string.Empty,
                BatchNumber = s.ProductBatch.BatchNumber,
                ExpDate = s.ProductBatch.ExpDate,
                ColorName = s.ProductBatch.ColorMaster != null ? s.ProductBatch.ColorMaster.ColorName : string.Empty,
                SizeName = s.ProductBatch.SizeMaster != null ? s.ProductBatch.SizeMaster.SizeName : string.Empty,
                InwardQuantity = s.InwardQuantity,
                OutwardQuantity = s.OutwardQuantity,
                Deal = s.Deal,
                GodownId = s.GodownId,
                GodownName = s.Godown != null ? s.Godown.GodownName : string.Empty,
                PurchaseUnitId = s.ProductBatch.Product.PurchaseUnitId,
                SalesUnitId = s.ProductBatch.Product.SalesUnitId,
                PurRate = s.PurchaseRate ?? 0,
                SalesRate = s.SalesRate ?? 0,
                MRP = s.MRP ?? 0,
                ActualCostPerQty = s.ActualCostPerQty,
                Amount = s.Amount ?? 0,
                Narration = s.Narration,
                QuantityFormat = s.ProductBatch.Product.ProductOption != null ? s.ProductBatch.Product.ProductOption.QuantityFormat : null
            }).ToList();
        }
    }
}
