/*
 * Holds one product's profit summary for an ObjectListView report. Each row shows purchase and
 * sales basic values, sold quantity, profit and margin, then category, group and MFD name columns.
 * Tax and QuantityFormat are held on the row with no declared column, and the product key likewise
 * stays on the object only.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.MISReportEntity
{
    public class ProductWiseProfitMISEntity
    {
        /// <summary>
        /// Product key. It has no OLVColumn attribute, so no column is declared for it.
        /// </summary>
        public Guid ProductId { get; set; }
        [OLVColumn(DisplayIndex = 1, Name = "ProductName", Title = "Product Name", Width = 200, TextAlign = HorizontalAlignment.Left)]
        public string ProductName { get; set; }
        [OLVColumn(DisplayIndex = 2, Name = "PurBasic", Title = "Pur. Basic", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal PurBasic { get; set; }
        [OLVColumn(DisplayIndex = 2, Name = "SalesBasic", Title = "Sales Basic", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal SalesBasic { get; set; }
        /// <summary>
        /// DisplayIndex gives only the relative order here; the values jump from 4 to 7 between
        /// sold quantity and profit.
        /// </summary>
        [OLVColumn(DisplayIndex = 4, Name = "SalesQuantity", Title = "Sold Quantity", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal SalesQuantity { get; set; }
        /// <summary>
        /// The header marks profit as excluding tax. The separate Tax property holds a tax figure
        /// with no column, and nothing here computes one value from the other.
        /// </summary>
        [OLVColumn(DisplayIndex = 7, Name = "ProfitValue", Title = "Profit(-Tax)", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal ProfitValue { get; set; }
        /// <summary>
        /// The margin is stored as given under a percent header; nothing in the class calculates
        /// it.
        /// </summary>
        [OLVColumn(DisplayIndex = 8, Name = "ProfitMargin", Title = "Margin%", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal ProfitMargin { get; set; }
        [OLVColumn(DisplayIndex = 9, Name = "CategoryName", Title = "Category Name", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string CategoryName { get; set; }
        [OLVColumn(DisplayIndex = 10, Name = "GroupName", Title = "Group Name", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string GroupName { get; set; }
        [OLVColumn(DisplayIndex = 11, Name = "MFDName", Title = "MFD Name", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string MFDName { get; set; }
        /// <summary>
        /// Tax and QuantityFormat carry no OLVColumn attribute, so no columns are declared for
        /// them.
        /// </summary>
        public decimal Tax { get; set; }
        public string QuantityFormat { get; set; }
    }
}
