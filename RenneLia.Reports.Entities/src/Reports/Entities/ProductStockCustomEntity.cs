/*
 * Describes one row of a product stock report shown in an ObjectListView grid. Each OLVColumn
 * attribute sets a column's order through DisplayIndex, its header text, its alignment and its
 * width in pixels, and columns with IsVisible = false start hidden. The Guid, tax-percentage and
 * QuantityFormat properties carry no attribute, so this class gives them no column settings and
 * they travel with each row as keys and extra data.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities
{
    public class ProductStockCustomEntity
    {
        public Guid ProductId { get; set; }

        [OLVColumn(DisplayIndex = 1, Name = "ProductName", Title = "Product Name", TextAlign = HorizontalAlignment.Left, Width = 250)]
        public string ProductName { get; set; }

        /// <summary>
        /// A column is still built for this property but starts hidden, so a user or code can show
        /// it later.
        /// </summary>
        [OLVColumn(DisplayIndex = 2, Name = "ProductCode", Title = "P. Code", TextAlign = HorizontalAlignment.Left, Width = 90, IsVisible = false)]
        public string ProductCode { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "ProductGroupName", Title = "Group Name", TextAlign = HorizontalAlignment.Left, Width = 150)]
        public string ProductGroupName { get; set; }
        /// <summary>
        /// Non-nullable, so a row without a group holds Guid.Empty rather than null, unlike the
        /// nullable category and manufacturer ids below.
        /// </summary>
        public Guid ProductGroupId { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "ProductCategoryName", Title = "Category Name", TextAlign = HorizontalAlignment.Left, Width = 100, IsVisible = false)]
        public string ProductCategoryName { get; set; }
        public Guid? ProductCategoryId { get; set; }


        [OLVColumn(DisplayIndex = 5, Name = "ProductManufacturerName", Title = "MFG Name", TextAlign = HorizontalAlignment.Left, Width = 100)]
        public string ProductManufacturerName { get; set; }
        public Guid? ProductManufacturerId { get; set; }


        /// <summary>
        /// The decimal columns from here through DisplayIndex 8 are right-aligned so their digits
        /// line up.
        /// </summary>
        [OLVColumn(DisplayIndex = 6, Name = "BalanceQuantity", Title = "Balance Stock", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal BalanceQuantity { get; set; }


        [OLVColumn(DisplayIndex = 7, Name = "StockPurchaseValue", Title = "Pur. Stock Value", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal StockPurchaseValue { get; set; }


        [OLVColumn(DisplayIndex = 8, Name = "StockSalesValue", Title = "Sales. Stock Value", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal StockSalesValue { get; set; }


        public Guid? SalesUnitId { get; set; }

        /// <summary>
        /// Right-aligned although it holds text, which matches the numeric columns beside it.
        /// </summary>
        [OLVColumn(DisplayIndex = 9, Name = "SalesUnitName", Title = "Sales Unit", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public string SalesUnitName { get; set; }

        public Guid? PurUnitId { get; set; }

        [OLVColumn(DisplayIndex = 10, Name = "PurUnitName", Title = "Pur. Unit", TextAlign = HorizontalAlignment.Right, Width = 80, IsVisible = false)]
        public string PurUnitName { get; set; }
        /// <summary>
        /// Both tax percentages are nullable, so a missing rate stays distinct from a rate of zero.
        /// </summary>
        public decimal? SalesTaxPercentage { get; set; }
        public decimal? PurchaseTaxPercentage { get; set; }

        /// <summary>
        /// Has no column attribute, and nothing in this class applies it to BalanceQuantity.
        /// </summary>
        public string QuantityFormat { get; set; }
    }

}
