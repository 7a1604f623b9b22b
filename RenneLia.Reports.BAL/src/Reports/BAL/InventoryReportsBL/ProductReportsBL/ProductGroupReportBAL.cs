using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BAL.Reports;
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
                Amount = s.Amount ?? 0
            }).ToList();
        }

        /// <summary>
        /// One row per product group with its inward and outward stock from the start to the end
        /// date and its closing stock on the end date (the stock before the start included), as the
        /// group's daily summary gives them for the same dates; the closing stock is valued as the
        /// stock summary values it, and the rates are that value per unit.
        /// </summary>
        public List<ProductGroupSummaryReportEntity> GetGroupStockSummary(DateTime startDate, DateTime endDate)
        {
            var stock = new ProductReportBAL(UserId, BusinessId, YearId).GetSummarisedProductStock(null, startDate, endDate).ToLookup(k => k.ProductGroupId);
            using (InitDataEntity())
            {
                return GetRows(null, endDate).GroupBy(g => new { g.GroupId, g.GroupName })
                    .Select(s =>
                    {
                        var closing = s.Sum(m => m.Inward - m.Outward);
                        var moved = s.Where(w => w.Dated >= startDate).ToList();
                        var purchaseValue = stock[s.Key.GroupId].Sum(m => m.StockPurchaseValue);
                        var salesValue = stock[s.Key.GroupId].Sum(m => m.StockSalesValue);
                        return new ProductGroupSummaryReportEntity
                        {
                            GroupId = s.Key.GroupId,
                            GroupName = s.Key.GroupName,
                            InwardStock = moved.Sum(m => m.Inward),
                            OutwardStock = moved.Sum(m => m.Outward),
                            ClosingStock = closing,
                            PurchaseRate = closing != 0 ? purchaseValue / closing : 0,
                            SalesRate = closing != 0 ? salesValue / closing : 0,
                            ClosingStockPurchaseValue = purchaseValue,
                            ClosingStockSalesValue = salesValue,
                            VoucherAmount = moved.Sum(m => m.Amount)
                        };
                    }).OrderBy(o => o.GroupName).ToList();
            }
        }

        /// <summary>
        /// One row per day of the range with stock movement in the group. The opening balance is
        /// the group's stock before the start date; the caller runs the closing balance and values
        /// it at the rates, which are the stock summary's value of the day's closing stock per unit.
        /// </summary>
        public List<ProductGroupDailySummaryReportEntity> GetGroupStockDailySummary(Guid groupId, DateTime startDate, DateTime endDate, out decimal openingBalance)
        {
            var products = new ProductReportBAL(UserId, BusinessId, YearId);
            using (InitDataEntity())
            {
                var rows = GetRows(groupId, endDate);
                var closing = openingBalance = rows.Where(w => w.Dated < startDate).Sum(m => m.Inward - m.Outward);
                return rows.Where(w => w.Dated >= startDate).GroupBy(g => g.Dated.Date).OrderBy(o => o.Key)
                    .Select(s =>
                    {
                        closing += s.Sum(m => m.Inward - m.Outward);
                        var stock = products.GetSummarisedProductStock(groupId, startDate, s.Max(m => m.Dated));
                        return new ProductGroupDailySummaryReportEntity
                        {
                            GroupId = groupId,
                            Dated = s.Key,
                            InwardStock = s.Sum(m => m.Inward),
                            OutwardStock = s.Sum(m => m.Outward),
                            PurchaseRate = closing != 0 ? stock.Sum(m => m.StockPurchaseValue) / closing : 0,
                            SalesRate = closing != 0 ? stock.Sum(m => m.StockSalesValue) / closing : 0,
                            VoucherAmount = s.Sum(m => m.Amount)
                        };
                    }).ToList();
            }
        }
    }
}
