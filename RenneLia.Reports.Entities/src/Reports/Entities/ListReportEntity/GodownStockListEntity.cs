/*
 * Describes one stock row per godown and product for an ObjectListView grid. Each attributed
 * property supplies one column's header, order, width and alignment. The stock quantity is shown
 * beside two value figures, one at purchase value and one at sales value, all as non-nullable
 * decimals, so an unset figure reads 0. The last three properties carry no column attribute and
 * hold the row's keys and a string kept beside the stock.
 */
using System;

namespace RenneLia.Reports.Entities.ListReportEntity
{
    public class GodownStockListEntity
    {
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 1, Name = "GodownName", Title = "Godown Name", Width = 250, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string GodownName { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 2, Name = "ProductName", Title = "Product Name", Width = 300, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string ProductName { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 2, Name = "ProductCode", Title = "Product Code", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string ProductCode { get; set; }
        /// <summary>
        /// Group Name starts hidden, while the maker and category columns are set visible.
        /// IsVisible only sets the starting state, which the user can change.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 4, Name = "GroupName", Title = "Group Name", Width = 150, IsVisible = false, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string GroupName { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 5, Name = "MfdName", Title = "MFD Name", Width = 150, IsVisible = true, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string MfdName { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 6, Name = "CategoryName", Title = "Category Name", Width = 150, IsVisible = true, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string CategoryName { get; set; }
        /// <summary>
        /// Stock and both value columns are right-aligned, which keeps the figures lined up by
        /// digit.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 7, Name = "Stock", Title = "Stock", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Right)]
        public decimal Stock { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 8, Name = "StockPurchaseValue", Title = "Purchase Value", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Right)]
        public decimal StockPurchaseValue { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 9, Name = "StockSalesValue", Title = "Sales Value", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Right)]
        public decimal StockSalesValue { get; set; }
        /// <summary>
        /// ProductId and GodownId keep both keys on the row object without a visible column. A
        /// product can appear once per godown.
        /// </summary>
        public Guid ProductId { get; set; }
        public Guid GodownId { get; set; }
        public string QuantityFormat { get; set; }
    }
}
