/*
 * Holds one product barcode row for an ObjectListView list. The attributed properties become eight
 * columns, from product name to group name, and the group column starts hidden. The product key,
 * the row Id and QuantityFormat are kept on the object with no declared column.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.ListReportEntity
{
    public class ProductBarcodeListEntity
    {
        /// <summary>
        /// Two identifiers without OLVColumn attributes: the product's key and this row's own Id.
        /// Neither declares a column.
        /// </summary>
        public Guid ProductId { get; set; }
        public Guid Id { get; set; }

        [OLVColumn(DisplayIndex = 1, Name = "ProductName", Title = "Product Name", Width = 250, TextAlign = HorizontalAlignment.Left)]
        public string ProductName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "ProductCode", Title = "Product Code", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string ProductCode { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "BatchNumber", Title = "Batch Number", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string BatchNumber { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "Barcode", Title = "Barcode", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string Barcode { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "MRP", Title = "MRP", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal MRP { get; set; }

        /// <summary>
        /// This column's Name contains a space and differs from the property name, so a lookup of
        /// this column by name must use that exact string.
        /// </summary>
        [OLVColumn(DisplayIndex = 6, Name = "Sales Rate", Title = "Sales Rate", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal SalesRate { get; set; }

        [OLVColumn(DisplayIndex = 7, Name = "Stock", Title = "Stock", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal Stock { get; set; }

        /// <summary>
        /// Declared with IsVisible false, so the group column starts hidden. Its column Name is
        /// ProductGroup while the property is GroupName.
        /// </summary>
        [OLVColumn(DisplayIndex = 8, Name = "ProductGroup", Title = "Group Name", Width = 200, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
        public string GroupName { get; set; }

        /// <summary>
        /// Text kept with each row. It has no OLVColumn attribute, so no column is declared for it.
        /// </summary>
        public string QuantityFormat { get; set; }
    }
}
