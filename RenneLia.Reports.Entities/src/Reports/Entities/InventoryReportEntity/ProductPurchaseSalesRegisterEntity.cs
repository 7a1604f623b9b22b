/*
 * Describes one invoice line in a product purchase or sales register grid: account, invoice number
 * and date, product, bulk and plain quantity and rate, tax and discount percentages, and amount.
 * ObjectListView generates the columns from the OLVColumn attributes, using Title for headers and
 * right alignment for numbers. The account name is also marked as a tile view column, product
 * group and voucher type start hidden, and Id gets a hidden zero-width column.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.InventoryReportEntity
{
    public class ProductPurchaseSalesRegisterEntity
    {
        /// <summary>
        /// IsTileViewColumn = true makes the account name one of the values shown when the list is
        /// switched to tile view.
        /// </summary>
        [OLVColumn(DisplayIndex = 1, Name = "AccountName", Title = "Account Name", TextAlign = HorizontalAlignment.Left, Width = 250, IsTileViewColumn = true)]
        public string AccountName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "InvoiceNumber", Title = "Invoice Number", TextAlign = HorizontalAlignment.Left, Width = 100)]
        public string InvoiceNumber { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "InvoiceDate", Title = "Invoice Date", TextAlign = HorizontalAlignment.Left, Width = 100)]
        public DateTime InvoiceDate { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "ProductName", Title = "Product Name", TextAlign = HorizontalAlignment.Left, Width = 250)]
        public string ProductName { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "ProductGroupName", Title = "Product Group", TextAlign = HorizontalAlignment.Left, Width = 150, IsVisible = false)]
        public string ProductGroupName { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "BulkQuantity", Title = "Bulk Quantity", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal BulkQuantity { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "Quantity", Title = "Quantity", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal Quantity { get; set; }

        [OLVColumn(DisplayIndex = 7, Name = "BulkRate", Title = "Bulk Rate", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal BulkRate { get; set; }

        [OLVColumn(DisplayIndex = 7, Name = "Rate", Title = "Rate", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal Rate { get; set; }

        /// <summary>
        /// Tax and Discount are nullable, so a line can carry no percentage at all, which is
        /// distinct from a percentage of zero.
        /// </summary>
        [OLVColumn(DisplayIndex = 8, Name = "Tax", Title = "Tax%", TextAlign = HorizontalAlignment.Right, Width = 50)]
        public decimal? Tax { get; set; }

        [OLVColumn(DisplayIndex = 9, Name = "Disc", Title = "Disc%", TextAlign = HorizontalAlignment.Right, Width = 50)]
        public decimal? Discount { get; set; }

        [OLVColumn(DisplayIndex = 10, Name = "Amount", Title = "Amount", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal Amount { get; set; }

        [OLVColumn(DisplayIndex = 11, Name = "VoucherTypeName", Title = "Voucher Type", TextAlign = HorizontalAlignment.Left, IsVisible = false, Width = 120)]
        public string VoucherTypeName { get; set; }

        /// <summary>
        /// Id gets a generated column that is hidden and zero wide, so it is part of the list
        /// view's column set without taking space or showing its value.
        /// </summary>
        [OLVColumn(Name = "Id", Title = "Id", TextAlign = HorizontalAlignment.Left, IsVisible = false, Width = 0)]
        public Guid Id { get; set; }

        /// <summary>
        /// VoucherId, VoucherTypeId and QuantityFormat have no attribute and so get no generated
        /// column; they ride along with the row object.
        /// </summary>
        public Guid VoucherId { get; set; }
        public Int16 VoucherTypeId { get; set; }
        public string QuantityFormat { get; set; }
    }
}
