/*
 * Shapes one row of a product batch stock grid: one line per batch, with its product code, batch
 * number, expiry and stock. ObjectListView reads the column settings from each property's
 * attribute.
 */
using System;

namespace RenneLia.Reports.Entities.ListReportEntity
{
    public class ProductBatchStockList
    {
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 1, Name = "ProductName", Title = "Product Name", Width = 250, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string ProductName { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 2, Name = "ProductCode", Title = "Product Code", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string ProductCode { set; get; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 3, Name = "BatchNumber", Title = "Batch Number", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string BatchNumber { get; set; }
        /// <summary>
        /// ExpDate is nullable, so a batch without an expiry date still gets a row.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 4, Name = "ExpDate", Title = "Exp. Date", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public DateTime? ExpDate { get; set; }
        /// <summary>
        /// Stock is a non-nullable decimal, so an unset quantity reads 0. It is right-aligned so
        /// figures line up.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 5, Name = "Stock", Title = "Stock", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Right)]
        public decimal Stock { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 6, Name = "GroupName", Title = "Group Name", Width = 150, IsVisible = false, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string GroupName { get; set; }

        /// <summary>
        /// Hidden zero-width columns keep ProductId and QuantityFormat with each row without
        /// showing them.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(Name = "ProductId", Width = 0, IsVisible = false)]
        public Guid ProductId { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(Name = "QuantityFormat", Width = 0, IsVisible = false)]
        public string QuantityFormat { get; set; }
    }
}
