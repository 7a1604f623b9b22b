/*
 * Defines one price list row for an ObjectListView grid: a product batch with its purchase, sales,
 * bulk and MRP prices. Each attributed property gives one column its header, display order, width
 * and alignment. The row carries no stock quantity, so there is no QuantityFormat property here.
 */
using System;

namespace RenneLia.Reports.Entities.ListReportEntity
{
    public class PriceListEntity
    {
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 1, Name = "ProductName", Title = "Product Name", Width = 250, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string ProductName { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 2, Name = "ProductCode", Title = "Product Code", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string ProductCode { set; get; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 3, Name = "BatchNumber", Title = "Batch Number", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string BatchNumber { get; set; }
        /// <summary>
        /// ExpDate is nullable, so a batch with no expiry date still gets a row.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 4, Name = "ExpDate", Title = "Exp. Date", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public DateTime? ExpDate { get; set; }
        /// <summary>
        /// The rates are non-nullable decimals, so a price that was never set shows 0 rather than
        /// blank.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 5, Name = "PurchaseRate", Title = "Purchase Rate", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Right)]
        public decimal PurchaseRate { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 6, Name = "SalesRate", Title = "Sales Rate", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Right)]
        public decimal SalesRate { get; set; }
        /// <summary>
        /// The bulk rates are separate properties beside the ordinary purchase and sales rates.
        /// Each must be filled on its own, and none falls back to another.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 5, Name = "BulkPurchaseRate", Title = "Bulk Purchase Rate", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Right)]
        public decimal BulkPurchaseRate { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 6, Name = "BulkSalesRate", Title = "Bulk Sales Rate", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Right)]
        public decimal BulkSalesRate { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 7, Name = "MRP", Title = "MRP", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Right)]
        public decimal MRP { get; set; }
        /// <summary>
        /// Group Name starts hidden and can be shown by the user.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 8, Name = "GroupName", Title = "Group Name", Width = 150, IsVisible = false, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string GroupName { get; set; }

        /// <summary>
        /// ProductId is a hidden zero-width column. It keeps the product key with the row without
        /// taking space.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(Name = "ProductId", Width = 0, IsVisible = false)]
        public Guid ProductId { get; set; }
    }
}
