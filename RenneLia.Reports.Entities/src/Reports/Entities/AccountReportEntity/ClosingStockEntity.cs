/*
 * Holds one product's closing stock row for an ObjectListView grid. It shows product and godown,
 * inward and outward quantities in bulk and plain units, two purchase rates and a stock value.
 * Three more properties carry no attribute and form no column.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.AccountReportEntity
{
    public class ClosingStockEntity
    {
        /// <summary>
        /// DisplayIndex here runs 1, then 4 to 10, then 13, so the numbers are not a contiguous
        /// sequence.
        /// </summary>
        [OLVColumn(DisplayIndex = 1, Name = "ProductName", Title = "Product Name", Width = 230, TextAlign = HorizontalAlignment.Left)]
        public string ProductName { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "GodownName", Title = "Godown Name", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string GodownName { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "InwardBulkQuantity", Title = "Inward Bulk Qty", Width = 120, TextAlign = HorizontalAlignment.Right)]
        public decimal InwardBulkQuantity { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "InwardQuantity", Title = "Inward Qty", Width = 120, TextAlign = HorizontalAlignment.Right)]
        public decimal InwardQuantity { get; set; }

        [OLVColumn(DisplayIndex = 7, Name = "OutwardBulkQuantity", Title = "Outward Bulk Qty", Width = 120, TextAlign = HorizontalAlignment.Right)]
        public decimal OutwardBulkQuantity { get; set; }

        [OLVColumn(DisplayIndex = 8, Name = "OutwardQuantity", Title = "Outward Qty", Width = 120, TextAlign = HorizontalAlignment.Right)]
        public decimal OutwardQuantity { get; set; }

        /// <summary>
        /// The column names BulkPurRate and PurRate differ from the property names, so lookups by
        /// column name must use the short forms.
        /// </summary>
        [OLVColumn(DisplayIndex = 9, Name = "BulkPurRate", Title = "Bulk Pur. Rate", Width = 120, TextAlign = HorizontalAlignment.Right)]
        public decimal BulkPurchaseRate { get; set; }

        [OLVColumn(DisplayIndex = 10, Name = "PurRate", Title = "Purchase Rate", Width = 120, TextAlign = HorizontalAlignment.Right)]
        public decimal PurchaseRate { get; set; }

        /// <summary>
        /// Nothing here computes StockValue from the quantities and rates; it holds whatever value
        /// the row was given.
        /// </summary>
        [OLVColumn(DisplayIndex = 13, Name = "StockValue", Title = "Stock Value", Width = 130, TextAlign = HorizontalAlignment.Right)]
        public decimal StockValue { get; set; }


        public decimal UnitConversionRate { get; set; }
        public Guid ProductId { get; set; }
        public string QuantityFormat { get; set; }
    }
}
