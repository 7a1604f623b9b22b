/*
 * Defines one row of an expired product grid, with each batch's expiry date and remaining stock.
 * Column settings come from the ObjectListView attributes. Unlike the other batch rows, ExpDate
 * here is non-nullable, so every listed row carries a real date.
 */
using System;

namespace RenneLia.Reports.Entities.ListReportEntity
{
    public class ExpiredProductListEntity
    {
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 1, Name = "ProductName", Title = "Product Name", Width = 300, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string ProductName { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 2, Name = "BatchNumber", Title = "Batch Number", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string BatchNumber { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 3, Name = "ExpDate", Title = "Exp. Date", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public DateTime ExpDate { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 4, Name = "Stock", Title = "Stock", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Right)]
        public decimal Stock { get; set; }

        /// <summary>
        /// ProductId and QuantityFormat are declared as hidden columns with width 0 and no display
        /// index. They stay with each row without taking screen space.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(Name = "ProductId", Width = 0, IsVisible = false)]
        public Guid ProductId { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(Name = "QuantityFormat", Width = 0, IsVisible = false)]
        public string QuantityFormat { get; set; }
    }
}
