/*
 * Row types for product purchase and sales grids at four levels of detail: totals per product, per
 * product per date, per party per product per date, and one row per voucher line. A final plain
 * record holds a quantity per account and product with no column layout. The grid types end with
 * the same category, manufacturer and group columns, and each carries untagged Guid keys for the
 * product, account or voucher behind the row. OLVColumn attributes alone decide which properties
 * become columns and in what order, and no class here computes one figure from another.
 */
using System;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace RenneLia.Reports.ListView.Entities
{
    /// <summary>
    /// Per-product totals holding one purchase quantity and amount pair and one sales pair. Product
    /// name, the four figures and group name show by default.
    /// </summary>
    public class ProductPurchaseSalesSummaryReportEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "ProductName", Title = "Product Name", TextAlign = HorizontalAlignment.Left, Width = 350)]
        public string ProductName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "PurchaseQuantity", Title = "Purchase Quantity", TextAlign = HorizontalAlignment.Right, Width = 130)]
        public decimal PurchaseQuantity { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "PurchaseAmount", Title = "Purchase Amount", TextAlign = HorizontalAlignment.Right, Width = 130)]
        public decimal PurchaseAmount { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "SalesQuantity", Title = "Sales Quantity", TextAlign = HorizontalAlignment.Right, Width = 130)]
        public decimal SalesQuantity { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "SalesAmount", Title = "Sales Amount", TextAlign = HorizontalAlignment.Right, Width = 130)]
        public decimal SalesAmount { get; set; }

        /// <summary>
        /// Category and manufacturer start hidden while the group column at index 8 is shown by
        /// default, unlike the ledger grid, where all three start hidden.
        /// </summary>
        [OLVColumn(DisplayIndex = 6, Name = "CategoryName", Title = "Category Name", TextAlign = HorizontalAlignment.Left, Width = 150, IsVisible = false)]
        public string CategoryName { get; set; }

        [OLVColumn(DisplayIndex = 7, Name = "ManufacturerName", Title = "MFD Name", TextAlign = HorizontalAlignment.Left, Width = 150, IsVisible = false)]
        public string ManufacturerName { get; set; }

        [OLVColumn(DisplayIndex = 8, Name = "GroupName", Title = "Group Name", TextAlign = HorizontalAlignment.Left, Width = 150)]
        public string GroupName { get; set; }

        /// <summary>
        /// Untagged: QuantityFormat and ProductId travel with the row but are not laid out as
        /// columns by the attribute.
        /// </summary>
        public string QuantityFormat { get; set; }

        public Guid ProductId { get; set; }
    }

    /// <summary>
    /// Same figures as the per-product summary split by date, with Dated placed first and
    /// right-aligned.
    /// </summary>
    public class ProductPurchaseSalesDailyReportEntity
    {
        /// <summary>
        /// Defaults to DateTime.MinValue if a row is built without setting it.
        /// </summary>
        [OLVColumn(DisplayIndex = 1, Name = "Dated", Title = "Dated", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public DateTime Dated { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "ProductName", Title = "Product Name", TextAlign = HorizontalAlignment.Left, Width = 350)]
        public string ProductName { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "PurchaseQuantity", Title = "Purchase Quantity", TextAlign = HorizontalAlignment.Right, Width = 130)]
        public decimal PurchaseQuantity { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "PurchaseAmount", Title = "Purchase Amount", TextAlign = HorizontalAlignment.Right, Width = 130)]
        public decimal PurchaseAmount { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "SalesQuantity", Title = "Sales Quantity", TextAlign = HorizontalAlignment.Right, Width = 130)]
        public decimal SalesQuantity { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "SalesAmount", Title = "Sales Amount", TextAlign = HorizontalAlignment.Right, Width = 130)]
        public decimal SalesAmount { get; set; }

        [OLVColumn(DisplayIndex = 7, Name = "CategoryName", Title = "Category Name", TextAlign = HorizontalAlignment.Left, Width = 150, IsVisible = false)]
        public string CategoryName { get; set; }

        [OLVColumn(DisplayIndex = 8, Name = "ManufacturerName", Title = "MFD Name", TextAlign = HorizontalAlignment.Left, Width = 150, IsVisible = false)]
        public string ManufacturerName { get; set; }

        /// <summary>
        /// Shown by default here, like the summary class, while the party-level class below hides
        /// it.
        /// </summary>
        [OLVColumn(DisplayIndex = 9, Name = "GroupName", Title = "Group Name", TextAlign = HorizontalAlignment.Left, Width = 150)]
        public string GroupName { get; set; }

        public string QuantityFormat { get; set; }

        public Guid ProductId { get; set; }
    }


    /// <summary>
    /// Adds the party as the leading column. Its category, manufacturer and group columns all start
    /// hidden, so the default view shows only party, date, product and the four figures.
    /// </summary>
    public class ProductPartyPurchaseSalesDailyReportEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "PartyName", Title = "Party", TextAlign = HorizontalAlignment.Left, Width = 200)]
        public string PartyName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "Dated", Title = "Dated", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public DateTime Dated { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "ProductName", Title = "Product Name", TextAlign = HorizontalAlignment.Left, Width = 200)]
        public string ProductName { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "PurchaseQuantity", Title = "Purchase Quantity", TextAlign = HorizontalAlignment.Right, Width = 130)]
        public decimal PurchaseQuantity { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "PurchaseAmount", Title = "Purchase Amount", TextAlign = HorizontalAlignment.Right, Width = 130)]
        public decimal PurchaseAmount { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "SalesQuantity", Title = "Sales Quantity", TextAlign = HorizontalAlignment.Right, Width = 130)]
        public decimal SalesQuantity { get; set; }

        [OLVColumn(DisplayIndex = 7, Name = "SalesAmount", Title = "Sales Amount", TextAlign = HorizontalAlignment.Right, Width = 130)]
        public decimal SalesAmount { get; set; }

        [OLVColumn(DisplayIndex = 8, Name = "CategoryName", Title = "Category Name", TextAlign = HorizontalAlignment.Left, Width = 150, IsVisible = false)]
        public string CategoryName { get; set; }

        [OLVColumn(DisplayIndex = 9, Name = "ManufacturerName", Title = "MFD Name", TextAlign = HorizontalAlignment.Left, Width = 150, IsVisible = false)]
        public string ManufacturerName { get; set; }

        [OLVColumn(DisplayIndex = 10, Name = "GroupName", Title = "Group Name", TextAlign = HorizontalAlignment.Left, IsVisible = false, Width = 150)]
        public string GroupName { get; set; }

        public string QuantityFormat { get; set; }

        /// <summary>
        /// ProductId and AccountId are this row's untagged keys; neither has a column, and both are
        /// Guid.Empty when unset.
        /// </summary>
        public Guid ProductId { get; set; }

        public Guid AccountId { get; set; }
    }


    /// <summary>
    /// One row per voucher line, showing voucher type, invoice date and number, account and
    /// product, then quantity, rate, tax and discount pairs and the line amount. The six
    /// descriptive columns after it, 13 to 18, all start hidden.
    /// </summary>
    public class ProductPurchaseSalesReportEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "VoucherType", Title = "Voucher Type", TextAlign = HorizontalAlignment.Left, Width = 120)]
        public string VoucherType { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "InvoiceDate", Title = "Invoice Date", TextAlign = HorizontalAlignment.Right, Width = 110)]
        public DateTime InvoiceDate { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "InvoiceNumber", Title = "Invoice Number", TextAlign = HorizontalAlignment.Left, Width = 110)]
        public string InvoiceNumber { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "AccountName", Title = "Account Name", TextAlign = HorizontalAlignment.Left, Width = 150)]
        public string AccountName { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "ProductName", Title = "Product Name", TextAlign = HorizontalAlignment.Left, Width = 200)]
        public string ProductName { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "Quantity", Title = "Quantity", TextAlign = HorizontalAlignment.Right, Width = 80)]
        public decimal Quantity { get; set; }

        [OLVColumn(DisplayIndex = 7, Name = "Rate", Title = "Rate", TextAlign = HorizontalAlignment.Right, Width = 80)]
        public decimal Rate { get; set; }

        /// <summary>
        /// Tax and discount each come as a percentage column and an amount column. The class stores
        /// both as given and derives neither from the other, so whoever fills the row must keep
        /// them consistent.
        /// </summary>
        [OLVColumn(DisplayIndex = 8, Name = "TaxPercentage", Title = "Tax%", TextAlign = HorizontalAlignment.Right, Width = 75)]
        public decimal TaxPercentage { get; set; }

        [OLVColumn(DisplayIndex = 9, Name = "TaxAmount", Title = "Tax Amount", TextAlign = HorizontalAlignment.Right, Width = 110)]
        public decimal TaxAmount { get; set; }

        [OLVColumn(DisplayIndex = 10, Name = "DiscPercentage", Title = "Disc%", TextAlign = HorizontalAlignment.Right, Width = 75)]
        public decimal DiscPercentage { get; set; }

        [OLVColumn(DisplayIndex = 11, Name = "DiscAmount", Title = "Disc. Amount", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal DiscAmount { get; set; }

        [OLVColumn(DisplayIndex = 12, Name = "Amount", Title = "Amount", TextAlign = HorizontalAlignment.Right, Width = 110)]
        public decimal Amount { get; set; }

        [OLVColumn(DisplayIndex = 13, Name = "CategoryName", Title = "Category Name", TextAlign = HorizontalAlignment.Left, Width = 150, IsVisible = false)]
        public string CategoryName { get; set; }

        [OLVColumn(DisplayIndex = 14, Name = "ManufacturerName", Title = "MFD Name", TextAlign = HorizontalAlignment.Left, Width = 150, IsVisible = false)]
        public string ManufacturerName { get; set; }

        [OLVColumn(DisplayIndex = 15, Name = "GroupName", Title = "Group Name", TextAlign = HorizontalAlignment.Left, Width = 150, IsVisible = false)]
        public string GroupName { get; set; }

        /// <summary>
        /// BatchNumber, GodownName and Deal are hidden text columns; Deal is a string rather than a
        /// number, so the grid shows it as text.
        /// </summary>
        [OLVColumn(DisplayIndex = 16, Name = "BatchNumber", Title = "Batch#", TextAlign = HorizontalAlignment.Left, Width = 120, IsVisible = false)]
        public string BatchNumber { get; set; }

        [OLVColumn(DisplayIndex = 17, Name = "GodownName", Title = "Godown", TextAlign = HorizontalAlignment.Left, Width = 150, IsVisible = false)]
        public string GodownName { get; set; }

        [OLVColumn(DisplayIndex = 18, Name = "Deal", Title = "Deal", TextAlign = HorizontalAlignment.Left, IsVisible = false, Width = 80)]
        public string Deal { get; set; }


        public string QuantityFormat { get; set; }

        public Guid ProductId { get; set; }

        /// <summary>
        /// VoucherId and ProductId identify the line's voucher and product without being shown.
        /// </summary>
        public Guid VoucherId { get; set; }

        /// <summary>
        /// A numeric voucher type kept alongside the VoucherType text shown in column 1; neither is
        /// set from the other here.
        /// </summary>
        public short VoucherTypeId { get; set; }
    }

    /// <summary>
    /// Plain record pairing account and product names with their Guid keys and a quantity. It has
    /// no OLVColumn attributes, so it is not shaped for attribute-built columns.
    /// </summary>
    public class ProductConsolidatedSalesQuantityEntity
    {
        public string AccountName { get; set; }
        public Guid AccountId { get; set; }
        public Guid ProductId { get; set; }
        public string ProductName { get; set; }
        public string QuantityFormat { get; set; }
        /// <summary>
        /// A decimal that starts at 0 when not set.
        /// </summary>
        public decimal Quantity { get; set; }
    }
}
