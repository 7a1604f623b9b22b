/*
 * Row type for a per-product stock ledger summary grid in ObjectListView, holding opening, inward,
 * outward and closing quantities with their rates and values, followed by classification columns
 * that start hidden. OLVColumn attributes fix each column's header, its order from 1 to 14, its
 * alignment, its width and whether it starts visible. The untagged properties stay on the row
 * object for code that needs keys or format data, but they get no column.
 */
using System;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace RenneLia.Reports.ListView.Entities
{
    public class ProductLedgerSummaryReportEntity
    {

        [OLVColumn(DisplayIndex = 1, Name = "ProductName", Title = "Product Name", TextAlign = HorizontalAlignment.Left, Width = 250)]
        public string ProductName { get; set; }

        /// <summary>
        /// Columns 2 to 11 run from opening through inward and outward to closing. Inward, outward
        /// and closing quantities are each followed by a rate column and a value column, while
        /// opening stock has neither.
        /// </summary>
        [OLVColumn(DisplayIndex = 2, Name = "OpeningStock", Title = "Opening Stock", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal OpeningStock { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "InwardStock", Title = "Inward Stock", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal InwardStock { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "PurchaseRate", Title = "Pur. Rate", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal PurchaseRate { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "InwardValue", Title = "Inward Value", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal InwardValue { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "OutwardStock", Title = "Outward Stock", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal OutwardStock { get; set; }

        [OLVColumn(DisplayIndex = 7, Name = "SalesRate", Title = "Sales Rate", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal SalesRate { get; set; }

        [OLVColumn(DisplayIndex = 8, Name = "OutwardValue", Title = "Outward Value", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal OutwardValue { get; set; }

        [OLVColumn(DisplayIndex = 9, Name = "ClosingStock", Title = "Closing Stock", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal ClosingStock { get; set; }

        /// <summary>
        /// Starts hidden and shares the "Pur. Rate" title with PurchaseRate, so the two are told
        /// apart only by Name; if it is shown, two headers read alike.
        /// </summary>
        [OLVColumn(DisplayIndex = 10, Name = "ClosingPurchaseRate", Title = "Pur. Rate", IsVisible = false, TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal ClosingPurchaseRate { get; set; }

        [OLVColumn(DisplayIndex = 11, Name = "ClosingStockValue", Title = "Closing Value", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal ClosingStockValue { get; set; }


        /// <summary>
        /// Category, manufacturer and group names are built as columns but all three start hidden,
        /// which keeps the default view to the stock figures.
        /// </summary>
        [OLVColumn(DisplayIndex = 12, Name = "CategoryName", Title = "Category Name", TextAlign = HorizontalAlignment.Left, Width = 150, IsVisible = false)]
        public string CategoryName { get; set; }

        [OLVColumn(DisplayIndex = 13, Name = "ManufacturerName", Title = "MFD Name", TextAlign = HorizontalAlignment.Left, Width = 150, IsVisible = false)]
        public string ManufacturerName { get; set; }

        [OLVColumn(DisplayIndex = 14, Name = "GroupName", Title = "Group Name", TextAlign = HorizontalAlignment.Left, Width = 150, IsVisible = false)]
        public string GroupName { get; set; }

        /// <summary>
        /// QuantityFormat, ProductId and GroupId carry no column. The string is null and the two
        /// Guids are Guid.Empty when left unset.
        /// </summary>
        public string QuantityFormat { get; set; }

        public Guid ProductId { get; set; }

        public Guid GroupId { get; set; }
    }
}
