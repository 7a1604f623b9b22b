/*
 * Describes one transaction line in a product register grid. Each line holds account, date,
 * invoice and batch numbers, expiry date, bulk and plain quantity, deal, bulk and plain purchase
 * and sales rates, MRP, tax, amount, and colour and size names. Every property carries an
 * OLVColumn attribute, so ObjectListView generates a column for each one. The account, voucher and
 * voucher type ids and QuantityFormat get hidden zero-width columns. Unlike the day book row, the
 * rates here are not nullable.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.InventoryReportEntity
{
    public class ProductRegisterEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "AccountName", Title = "Account Name", Width = 200, TextAlign = HorizontalAlignment.Left)]
        public string AccountName { get; set; }

        /// <summary>
        /// The column Name is "Date" while the property is Dated; the attribute's Name only names
        /// the column, and the displayed value still comes from the property it decorates.
        /// </summary>
        [OLVColumn(DisplayIndex = 2, Name = "Date", Title = "Date", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public DateTime Dated { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "InvNumber", Title = "Inv. Number", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string InvoiceNumber { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "BatchNumber", Title = "Batch No.", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string BatchNumber { get; set; }

        /// <summary>
        /// ExpDate is nullable, so a line with no expiry date carries null rather than a default
        /// date.
        /// </summary>
        [OLVColumn(DisplayIndex = 5, Name = "ExpDate", Title = "Exp.Dt", Width = 80, TextAlign = HorizontalAlignment.Left)]
        public DateTime? ExpDate { get; set; }

        /// <summary>
        /// These columns have width 0 and IsVisible = false, which keeps the ids among the list's
        /// columns without showing them; the values stay reachable through the row object.
        /// </summary>
        [OLVColumn(DisplayIndex = 6, Name = "AccountId", Width = 0, IsVisible = false)]
        public Guid AccountId { get; set; }

        [OLVColumn(DisplayIndex = 7, Name = "VoucherId", Width = 0, IsVisible = false)]
        public Guid VoucherId { get; set; }

        [OLVColumn(DisplayIndex = 8, Name = "VoucheTypeId", Width = 0, IsVisible = false)]
        public Int16 VoucheTypeId { get; set; }

        [OLVColumn(DisplayIndex = 9, Name = "BulkQuantity", Title = "BulkQuantity", Width = 80, TextAlign = HorizontalAlignment.Right)]
        public decimal BulkQuantity { get; set; }

        [OLVColumn(DisplayIndex = 9, Name = "Quantity", Title = "Quantity", Width = 80, TextAlign = HorizontalAlignment.Right)]
        public decimal Quantity { get; set; }

        [OLVColumn(DisplayIndex = 10, Name = "Deal", Title = "Deal", Width = 70, TextAlign = HorizontalAlignment.Left)]
        public string Deal { get; set; }

        [OLVColumn(DisplayIndex = 11, Name = "BulkPurchaseRate", Title = "Bulk Pur. Rate", Width = 80, TextAlign = HorizontalAlignment.Right)]
        public decimal BulkPurchaseRate { get; set; }

        [OLVColumn(DisplayIndex = 11, Name = "PurchaseRate", Title = "Pur. Rate", Width = 80, TextAlign = HorizontalAlignment.Right)]
        public decimal PurchaseRate { get; set; }

        [OLVColumn(DisplayIndex = 12, Name = "BulkSalesRate", Title = "Bulk Sales Rate", Width = 80, TextAlign = HorizontalAlignment.Right)]
        public decimal BulkSalesRate { get; set; }

        [OLVColumn(DisplayIndex = 12, Name = "SalesRate", Title = "Sales Rate", Width = 80, TextAlign = HorizontalAlignment.Right)]
        public decimal SalesRate { get; set; }

        [OLVColumn(DisplayIndex = 13, Name = "MRP", Title = "MRP", Width = 80, TextAlign = HorizontalAlignment.Right)]
        public decimal MRP { get; set; }

        /// <summary>
        /// Tax is the only nullable numeric here; MRP, the rates, the quantities and Amount read as
        /// zero when not set.
        /// </summary>
        [OLVColumn(DisplayIndex = 13, Name = "Tax", Title = "Tax", Width = 60, TextAlign = HorizontalAlignment.Right)]
        public decimal? Tax { get; set; }

        [OLVColumn(DisplayIndex = 13, Name = "Amount", Title = "Amount", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal Amount { get; set; }

        [OLVColumn(DisplayIndex = 14, Name = "QuantityFormat", Width = 0, IsVisible = false)]
        public string QuantityFormat { get; set; }

        [OLVColumn(DisplayIndex = 15, Name = "ColorName", Title = "Color Name", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string ColorName { get; set; }

        [OLVColumn(DisplayIndex = 16, Name = "SizeName", Title = "Size Name", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string SizeName { get; set; }

    }
}
