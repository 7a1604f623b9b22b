/*
 * Defines the data for a buyer categorization report. It has per-product sales rows for a buyer,
 * and a summary that puts such rows under one buyer category with counts and totals. It also has a
 * serializable setting that gives From and Till bounds for each measure used to place a buyer in a
 * category. The summary's totals are plain properties, and nothing here computes them from its
 * detail list.
 */
using System;
using System.Collections.Generic;
using BrightIdeasSoftware;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.MISReportEntity
{
    public class BuyerCategorizationMISEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "BuyerName", Title = "Buyer/Customer Name", Width = 200, TextAlign = HorizontalAlignment.Left)]
        public string BuyerName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "SalesAmount", Title = "Sales Amount", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal SalesAmount { get; set; }
        [OLVColumn(DisplayIndex = 3, Name = "ProductName", Title = "Product Name", Width = 200, TextAlign = HorizontalAlignment.Right)]
        public string ProductName { get; set; }
        [OLVColumn(DisplayIndex = 4, Name = "SoldQuantity", Title = "Sold Quantity", Width = 200, TextAlign = HorizontalAlignment.Right)]
        public decimal SoldQuantity { get; set; }
        [OLVColumn(DisplayIndex = 5, Name = "ProductSalesValue", Title = "Product Value", Width = 200, TextAlign = HorizontalAlignment.Right)]
        public decimal ProductSalesValue { get; set; }
        /// <summary>
        /// Month, ProductId and BuyerId have no column attribute, so they stay on the row without a
        /// grid column; Month is an int, not a date.
        /// </summary>
        public int Month { get; set; }
        public Guid ProductId { get; set; }
        public Guid BuyerId { get; set; }
    }

    public class BuyerCategorizationSummaryMISEntity
    {
        /// <summary>
        /// This is null until assigned, so code reading a summary's details has to allow for that.
        /// </summary>
        public List<BuyerCategorizationMISEntity> BuyerCategorizationDetail { get; set; }
        public short BuyerCategoryType { get; set; }
        public int TransactionCount { get; set; }
        public int SoldProductCount { get; set; }
        public decimal SoldAmountTotal { get; set; }
        public decimal SoldQuantityTotal { get; set; }
        public int BuyerCount { get; set; }
    }

    /// <summary>
    /// Serializable lets .NET serializers that honour this attribute write the settings out and
    /// read them back whole. Each measure has a From and a Till bound. BuyerCategory uses the same
    /// short type as BuyerCategoryType in the summary.
    /// </summary>
    [Serializable]
    public class BuyerCategorizationSettingEntity
    {
        public int MonthCountFrom { get; set; }
        public int MonthCountTill { get; set; }
        public short BuyerCategory { get; set; }
        public int TransactionCountFrom { get; set; }
        public int TransactionCountTill { get; set; }
        public int SoldProductCountFrom { get; set; }
        public int SoldProductCountTill { get; set; }
        public decimal SoldAmountTotalFrom { get; set; }
        public decimal SoldAmountTotalTill { get; set; }
        public decimal SoldQuantityTotalFrom { get; set; }
        public decimal SoldQuantityTotalTill { get; set; }
    }
}
