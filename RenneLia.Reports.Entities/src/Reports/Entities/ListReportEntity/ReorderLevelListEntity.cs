/*
 * Describes one row of a reorder level grid, placing a product's current Stock beside its
 * ReorderLevel. Column settings are taken from the ObjectListView attributes. The layout matches
 * the minimum stock row, except that Group Name starts visible here.
 */
using System;

namespace RenneLia.Reports.Entities.ListReportEntity
{
    public class ReorderLevelListEntity
    {
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 1, Name = "ProductName", Title = "Product Name", Width = 250, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string ProductName { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 2, Name = "ProductCode", Title = "Product Code", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string ProductCode { set; get; }
        /// <summary>
        /// Stock and ReorderLevel are non-nullable decimals, so an unset value reads 0. Both are
        /// right-aligned.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 3, Name = "Stock", Title = "Stock", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Right)]
        public decimal Stock { get; set; }
        /// <summary>
        /// Unlike in the minimum stock and price lists, Group Name starts visible here.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 4, Name = "GroupName", Title = "Group Name", Width = 150, IsVisible = true, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string GroupName { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 5, Name = "MfdName", Title = "MFD Name", Width = 150, IsVisible = true, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string MfdName { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 6, Name = "CategoryName", Title = "Category Name", Width = 150, IsVisible = true, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string CategoryName { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 7, Name = "ReorderLevel", Title = "Reorder Level", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Right)]
        public decimal ReorderLevel { get; set; }

        /// <summary>
        /// Zero-width hidden columns carry ProductId and QuantityFormat with each row.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(Name = "ProductId", Width = 0, IsVisible = false)]
        public Guid ProductId { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(Name = "QuantityFormat", Width = 0, IsVisible = false)]
        public string QuantityFormat { get; set; }
    }
}
