/*
 * Holds one row of an account- and product-wise profit report for an ObjectListView. The OLVColumn
 * attributes give each shown property its header, width, alignment and order. The properties
 * without an attribute carry identifiers and extra values that get no column from those
 * attributes.
 */
using System;
using BrightIdeasSoftware;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.MISReportEntity
{
    public class AccountProductWiseProfitMISEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "AccountName", Title = "Account Name", Width = 200, TextAlign = HorizontalAlignment.Left)]
        public string AccountName { get; set; }
        /// <summary>
        /// The account's Guid has no OLVColumn attribute, so it travels with the row without a grid
        /// column; it stays Guid.Empty unless the code that fills the row sets it.
        /// </summary>
        public Guid AccountId { get; set; }
        [OLVColumn(DisplayIndex = 2, Name = "ProductName", Title = "Product Name", Width = 200, TextAlign = HorizontalAlignment.Left)]
        public string ProductName { get; set; }
        [OLVColumn(DisplayIndex = 2, Name = "PurBasic", Title = "Pur. Basic", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal PurBasic { get; set; }
        [OLVColumn(DisplayIndex = 2, Name = "SalesBasic", Title = "Sales Basic", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal SalesBasic { get; set; }
        [OLVColumn(DisplayIndex = 4, Name = "SalesQuantity", Title = "SalesQuantity", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal SalesQuantity { get; set; }
        /// <summary>
        /// Profit and Margin% are plain decimals set from outside; nothing here derives them from
        /// PurBasic, SalesBasic or SalesQuantity.
        /// </summary>
        [OLVColumn(DisplayIndex = 7, Name = "ProfitValue", Title = "Profit", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal ProfitValue { get; set; }
        [OLVColumn(DisplayIndex = 8, Name = "ProfitMargin", Title = "Margin%", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal ProfitMargin { get; set; }
        [OLVColumn(DisplayIndex = 10, Name = "GroupName", Title = "Group Name", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string GroupName { get; set; }
        [OLVColumn(DisplayIndex = 11, Name = "MFDName", Title = "MFD Name", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string MFDName { get; set; }
        /// <summary>
        /// Tax, QuantityFormat and ProductId have no column attribute, so they are kept on the row
        /// but get no grid column.
        /// </summary>
        public decimal Tax { get; set; }
        public string QuantityFormat { get; set; }
        public Guid ProductId { get; set; }
    }
}
