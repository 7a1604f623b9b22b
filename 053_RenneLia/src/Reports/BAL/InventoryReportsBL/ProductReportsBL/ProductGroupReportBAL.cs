using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Reports.ListView.Entities;

namespace RenneLia.Reports.BAL.InventoryReportsBL.ProductReportsBL
{
    /// <summary>
    /// Stock summaries per product group for the current business and year, read from the
    /// product ledger (opening stock is posted there too). Bulk quantities are converted to loose
    /// units by each product's conversion rate.
    /// </summary>
    public class ProductGroupReportBAL : ReportBaseClass
    {
        public ProductGroupReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }

        private class GroupLedgerRow
        {
            public Guid GroupId { get; set; }
            public string GroupName { get; set; }
            public DateTime Dated { get; set; }
            public decimal Inward { get; set; }
            public decimal Outward { get; set; }
            public decimal PurchaseRate { get; set; }
            public decimal SalesRate { get; set; }
            public decimal Amount { get; set; }
        }

        private List<GroupLedgerRow> GetRows(Guid? groupId, DateTime? endDate)
        {
            var query = DataEntity.ProductLedgers.Where(w => w.BusinessId == BusinessId && w.YearId == YearId);
            if (groupId.HasValue)
            {
                query = query.Where(w => w.Product.GroupId == groupId.Value);
            }
            if (endDate.HasValue)
            {
                var till = endDate.Value;
                query = query.Where(w => w.ReferenceDated <= till);
            }
            return query.Select(s => new GroupLedgerRow
            {
                GroupId = s.Product.GroupId,
                GroupName = s.Product.ProductGroup.GroupName,
                Dated = s.ReferenceDated,
                Inward = s.InwardQuantity + s.BulkInwardQuantity * s.Product.UnitConversionRate,
                Outward = s.OutwardQuantity + s.BulkOutwardQuantity * s.Product.UnitConversionRate,
                PurchaseRate = s.PurchaseRate ?? s.ProductBatch.PurchaseRate,
                SalesRate = s.SalesRate ?? s.ProductBatch.SalesRate,
                Amount = s.Amount ?? 0
            }).ToList();
        }

        /// <summary>
        /// One row per product group with its inward, outward and closing stock for the year, the
        /// closing stock valued at the group's average purchase and sales rates.
        /// </summary>
        public List<ProductGroupSummaryReportEntity> GetGroupStockSummary()
        {
            using (InitDataEntity())
            {
                return GetRows(null, null).GroupBy(g => new { g.GroupId, g.GroupName })
                    .Select(s =>
                    {
                        var closing = s.Sum(m => m.Inward - m.Outward);
                        var purchaseRate = s.Average(m => m.PurchaseRate);
                        var salesRate = s.Average(m => m.SalesRate);
                        return new ProductGroupSummaryReportEntity
                        {
                            GroupId = s.Key.GroupId,
                            GroupName = s.Key.GroupName,
                            InwardStock = s.Sum(m => m.Inward),
                            OutwardStock = s.Sum(m => m.Outward),
                            ClosingStock = closing,
                            PurchaseRate = purchaseRate,
                            SalesRate = salesRate,
                            ClosingStockPurchaseValue = closing * purchaseRate,
                            ClosingStockSalesValue = closing * salesRate,
                            VoucherAmount = s.Sum(m => m.Amount)
                        };
                    }).OrderBy(o => o.GroupName).ToList();
            }
        }

        /// <summary>
        /// One row per day of the range with stock movement in the group. The opening balance is
        /// the group's stock before the start date; the caller runs the closing balance.
        /// </summary>
        public List<ProductGroupDailySummaryReportEntity> GetGroupStockDailySummary(Guid groupId, DateTime startDate, DateTime endDate, out decimal openingBalance)
        {
            using (InitDataEntity())
            {
                var rows = GetRows(groupId, endDate);
                openingBalance = rows.Where(w => w.Dated < startDate).Sum(m => m.Inward - m.Outward);
                return rows.Where(w => w.Dated >= startDate).GroupBy(g => g.Dated.Date)
                    .Select(s => new ProductGroupDailySummaryReportEntity
                    {
                        Dated = s.Key,
                        InwardStock = s.Sum(m => m.Inward),
                        OutwardStock = s.Sum(m => m.Outward),
                        PurchaseRate = s.Average(m => m.PurchaseRate),
                        SalesRate = s.Average(m => m.SalesRate),
                        VoucherAmount = s.Sum(m => m.Amount)
                    }).OrderBy(o => o.Dated).ToList();
            }
        }
    }
}
