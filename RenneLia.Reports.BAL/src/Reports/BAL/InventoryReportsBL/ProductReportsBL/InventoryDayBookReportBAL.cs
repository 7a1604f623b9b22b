/*
 * Reads the product ledger postings of the current business and year within an inclusive date
 * range and turns them into day book rows. Both methods build the same base query and narrow it by
 * an optional product or product group. They project the needed columns and materialise them with
 * ToList inside the InitDataEntity scope. Ordering, defaults and aggregation then run in memory.
 * The detail method keeps one row per posting, while the summary method merges the postings of one
 * product on one calendar day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities.InventoryReportEntity;

namespace RenneLia.Reports.BAL.InventoryReportsBL.ProductReportsBL
{
    /// <summary>
    /// Inventory day book of the current business and year: every stock movement in an
    /// inclusive date range, line by line or summed per day and product.
    /// </summary>
    public class InventoryDayBookReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Hands the user, business and year to the base class; the BusinessId and YearId it
        /// exposes filter every query below.
        /// </summary>
        public InventoryDayBookReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// One row per product ledger posting, optionally of one product, in date order.
        /// </summary>
        public List<InventoryDayBookEntity> GetInventoryDayBook(DateTime startDate, DateTime endDate, Guid? productId)
        {
            // All database reads, including the ToList calls, happen inside this scope, so no
            // deferred query is enumerated after the object from InitDataEntity is disposed.
            using (InitDataEntity())
            {
                // Both bounds are inclusive and compare the full DateTime, so an endDate with no
                // time part leaves out postings later on that day.
                var query = DataEntity.ProductLedgers.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.ReferenceDated >= startDate && w.ReferenceDated <= endDate);
                // A null or empty productId means all products; only a real id adds the filter.
                if (productId.HasValue && productId.Value != Guid.Empty)
                {
                    query = query.Where(w => w.ProductId == productId.Value);
                }
                // The projection holds plain columns and null-guarded names, so it can run as one
                // query; ordering, the product code's ToString and the ?? defaults run in memory
                // after ToList. Postings with no VoucherId report their TransactionId, and a null
                // Amount becomes 0. Rows sort by date, then voucher type, then serial number, so
                // postings of one voucher type on one date stay together in serial order.
                return query.Select(s => new
                {
                    s.ReferenceDated,
                    s.SerialNumber,
                    s.ProductId,
                    s.Product.ProductName,
                    s.Product.HSNCode,
                    s.Product.PCodeSerial,
                    s.VoucherTypeId,
                    s.VoucherType.VoucherTypeName,
                    s.ReferenceNumber,
                    s.VoucherId,
                    s.TransactionId,
                    s.BulkInwardQuantity,
                    s.InwardQuantity,
                    s.BulkOutwardQuantity,
                    s.OutwardQuantity,
                    s.BulkPurchaseRate,
                    s.PurchaseRate,
                    s.BulkSalesRate,
                    s.SalesRate,
                    s.Amount,
                    s.Product.ProductGroup.GroupName,
                    MFDName = s.Product.Manufacturer != null ? s.Product.Manufacturer.MFDName : "",
                    CategoryName = s.Product.ProductCategory != null ? s.Product.ProductCategory.CategoryName : "",
                    QuantityFormat = s.Product.ProductOption != null ? s.Product.ProductOption.QuantityFormat : ""
                }).ToList()
                .OrderBy(o => o.ReferenceDated).ThenBy(o => o.VoucherTypeId).ThenBy(o => o.SerialNumber)
                .Select(s => new InventoryDayBookEntity
                {
                    Dated = s.ReferenceDated,
                    ProductId = s.ProductId,
                    ProductName = s.ProductName,
                    HSN = s.HSNCode,
                    ProductCode = s.PCodeSerial.ToString(),
                    VoucherTypeId = s.VoucherTypeId,
                    VoucherTypeName = s.VoucherTypeName,
                    VoucherNumber = s.ReferenceNumber,
                    VoucherId = s.VoucherId ?? s.TransactionId,
                    BulkInwardQuantity = s.BulkInwardQuantity,
                    InwardQuantity = s.InwardQuantity,
                    BulkOutwardQuantity = s.BulkOutwardQuantity,
                    OutwardQuantity = s.OutwardQuantity,
                    BulkPurchaseRate = s.BulkPurchaseRate,
                    PurchaseRate = s.PurchaseRate,
                    BulkSalesRate = s.BulkSalesRate,
                    SalesRate = s.SalesRate,
                    Amount = s.Amount ?? 0,
                    GroupName = s.GroupName,
                    MFDName = s.MFDName,
                    CategoryName = s.CategoryName,
                    QuantityFormat = s.QuantityFormat
                }).ToList();
            }
        }

        /// <summary>
        /// One row per day and product, optionally of one product group, with the day's
        /// quantities and amount summed and the rates averaged.
        /// </summary>
        public List<InventoryDayBookSummaryEntity> GetInventoryDayBookSummary(DateTime startDate, DateTime endDate, Guid? groupId)
        {
            using (InitDataEntity())
            {
                // Same inclusive date range as the detail method; the optional filter follows the
                // product's GroupId instead of a product id.
                var query = DataEntity.ProductLedgers.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.ReferenceDated >= startDate && w.ReferenceDated <= endDate);
                // A null or empty groupId keeps every group.
                if (groupId.HasValue && groupId.Value != Guid.Empty)
                {
                    query = query.Where(w => w.Product.GroupId == groupId.Value);
                }
                // Grouping runs after ToList on ReferenceDated.Date, which drops the time, so
                // postings of one product at 09:00 and 17:00 fall into one row. Quantities and
                // amount are summed, but rates are plain means over the postings and are not
                // weighted by quantity: rates 10 and 20 give 15 whether 1 or 100 units moved at
                // each. The output is ordered by day, then group name, then product name.
                return query.Select(s => new
                {
                    s.ReferenceDated,
                    s.ProductId,
                    s.Product.ProductName,
                    s.Product.GroupId,
                    s.Product.ProductGroup.GroupName,
                    QuantityFormat = s.Product.ProductOption != null ? s.Product.ProductOption.QuantityFormat : "",
                    s.BulkInwardQuantity,
                    s.InwardQuantity,
                    s.BulkOutwardQuantity,
                    s.OutwardQuantity,
                    s.BulkPurchaseRate,
                    s.PurchaseRate,
                    s.BulkSalesRate,
                    s.SalesRate,
                    s.Amount
                }).ToList()
                .GroupBy(g => new { Dated = g.ReferenceDated.Date, g.ProductId, g.ProductName, g.GroupId, g.GroupName, g.QuantityFormat })
                .Select(s => new InventoryDayBookSummaryEntity
                {
                    Dated = s.Key.Dated,
                    ProductId = s.Key.ProductId,
                    ProductName = s.Key.ProductName,
                    GroupId = s.Key.GroupId,
                    GroupName = s.Key.GroupName,
                    QuantityFormat = s.Key.QuantityFormat,
                    BulkInwardQuantity = s.Sum(m => m.BulkInwardQuantity),
                    InwardQuantity = s.Sum(m => m.InwardQuantity),
                    BulkOutwardQuantity = s.Sum(m => m.BulkOutwardQuantity),
                    OutwardQuantity = s.Sum(m => m.OutwardQuantity),
                    BulkPurchaseRate = s.Average(m => m.BulkPurchaseRate),
                    PurchaseRate = s.Average(m => m.PurchaseRate),
                    BulkSalesRate = s.Average(m => m.BulkSalesRate),
                    SalesRate = s.Average(m => m.SalesRate),
                    Amount = s.Sum(m => m.Amount)
                }).OrderBy(o => o.Dated).ThenBy(o => o.GroupName).ThenBy(o => o.ProductName).ToList();
            }
        }
    }
}
