/*
 * Two row types for daily stock summary grids in an ObjectListView, one keyed by product and one
 * by product group. Each property tagged with OLVColumn becomes a grid column, and the attribute
 * sets its header, position, alignment and pixel width. The untagged Guid travels with each row as
 * its key but is not laid out as a column. Both classes carry the same nine columns under the same
 * Names and DisplayIndex order, so code that fills or reads one layout maps property for property
 * onto the other.
 */
using System;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace RenneLia.Reports.ListView.Entities
{
    /// <summary>
    /// Row object for one date in a single product's daily summary; the class only holds values and
    /// computes none of its figures from the others.
    /// </summary>
    public class ProductDailySummaryReportEntity
    {
        /// <summary>
        /// DisplayIndex 1 to 9 sets the left-to-right order. The date column is the widest and
        /// left-aligned, while every numeric column below is right-aligned so the figures line up.
        /// </summary>
        [OLVColumn(DisplayIndex = 1, Name = "Dated", Title = "Date", TextAlign = HorizontalAlignment.Left, Width = 250)]
        public DateTime Dated { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "InwardStock", Title = "Inward Stock", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal InwardStock { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "OutwardStock", Title = "Outward Stock", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal OutwardStock { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "ClosingStock", Title = "Closing Stock", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal ClosingStock { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "ClosingStockPurchaseValue", Title = "Closing Purchase Value", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal ClosingStockPurchaseValue { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "ClosingStockSalesValue", Title = "Closing Sales Value", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal ClosingStockSalesValue { get; set; }

        /// <summary>
        /// PurchaseRate and SalesRate are built as columns but start hidden through IsVisible =
        /// false; they still hold a value for each row and show only once turned on.
        /// </summary>
        [OLVColumn(DisplayIndex = 7, Name = "PurchaseRate", Title = "Avg. Purchase Rate", TextAlign = HorizontalAlignment.Right, Width = 100, IsVisible = false)]
        public decimal PurchaseRate { get; set; }

        [OLVColumn(DisplayIndex = 8, Name = "SalesRate", Title = "Avg. Sales Rate", TextAlign = HorizontalAlignment.Right, Width = 100, IsVisible = false)]
        public decimal SalesRate { get; set; }

        [OLVColumn(DisplayIndex = 9, Name = "VoucherAmount", Title = "Voucher Amount", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal VoucherAmount { get; set; }

        /// <summary>
        /// Has no OLVColumn attribute, so the attribute does not lay it out as a column; a row
        /// built without setting it holds Guid.Empty.
        /// </summary>
        public Guid ProductId { get; set; }
    }

    /// <summary>
    /// Group-level counterpart of the product daily row, with the same property names and
    /// DisplayIndex order and GroupId as its key.
    /// </summary>
    public class ProductGroupDailySummaryReportEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "Dated", Title = "Date", TextAlign = HorizontalAlignment.Left, Width = 250)]
        public DateTime Dated { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "InwardStock", Title = "Inward Stock", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal InwardStock { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "OutwardStock", Title = "Outward Stock", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal OutwardStock { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "ClosingStock", Title = "Closing Stock", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal ClosingStock { get; set; }

        /// <summary>
        /// Name matches the product class, but the header text here reads as an average value
        /// rather than a closing value. Code that looks columns up by Name works on both layouts,
        /// while the visible headers differ.
        /// </summary>
        [OLVColumn(DisplayIndex = 5, Name = "ClosingStockPurchaseValue", Title = "Avg. Purchase Value", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal ClosingStockPurchaseValue { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "ClosingStockSalesValue", Title = "Avg. Sales Value", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal ClosingStockSalesValue { get; set; }

        [OLVColumn(DisplayIndex = 7, Name = "PurchaseRate", Title = "Avg. Purchase Rate", TextAlign = HorizontalAlignment.Right, Width = 120, IsVisible = false)]
        public decimal PurchaseRate { get; set; }

        [OLVColumn(DisplayIndex = 8, Name = "SalesRate", Title = "Avg. Sales Rate", TextAlign = HorizontalAlignment.Right, Width = 120, IsVisible = false)]
        public decimal SalesRate { get; set; }

        [OLVColumn(DisplayIndex = 9, Name = "VoucherAmount", Title = "Voucher Amount", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal VoucherAmount { get; set; }

        /// <summary>
        /// Untagged key for the group; it defaults to Guid.Empty when a row is built without it.
        /// </summary>
        public Guid GroupId { get; set; }
    }

}
