/*
 * Describes one row of a minimum stock grid. A product's current Stock sits beside its MinStock so
 * the two can be compared on screen. Column headers, order, widths and alignment come from the
 * ObjectListView attributes. ProductId and QuantityFormat travel in zero-width hidden columns.
 */
using System;

namespace RenneLia.Reports.Entities.ListReportEntity
{
    public class MinimumStockListEntity
    {
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 1, Name = "ProductName", Title = "Product Name", Width = 250, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string ProductName { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 2, Name = "ProductCode", Title = "Product Code", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string ProductCode { set; get; }
        /// <summary>
        /// Stock and MinStock are both non-nullable decimals, so an unset value shows 0 rather than
        /// blank.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 3, Name = "Stock", Title = "Stock", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Right)]
        public decimal Stock { get; set; }
        /// <summary>
        /// Group Name starts hidden, while the maker and category columns start visible.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 4, Name = "GroupName", Title = "Group Name", Width = 150, IsVisible = false, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string GroupName { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 5, Name = "MfdName", Title = "MFD Name", Width = 150, IsVisible = true, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string MfdName { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 6, Name = "CategoryName", Title = "Category Name", Width = 150, IsVisible = true, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string CategoryName { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 7, Name = "MinStock", Title = "Min Stock", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Right)]
        public decimal MinStock { get; set; }

        /// <summary>
        /// With zero width and IsVisible false, these columns take no screen space. They are still
        /// declared as columns, unlike properties that have no attribute at all.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(Name = "ProductId", Width = 0, IsVisible = false)]
        public Guid ProductId { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(Name = "QuantityFormat", Width = 0, IsVisible = false)]
        public string QuantityFormat { get; set; }
    }
}
