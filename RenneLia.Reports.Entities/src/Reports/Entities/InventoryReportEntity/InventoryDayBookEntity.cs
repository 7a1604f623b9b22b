/*
 * Represents one row of an inventory day book grid, tied to a product and a voucher. Each row
 * holds a date, bulk and plain inward and outward quantities, four rates and an amount.
 * ObjectListView builds the grid's columns from the OLVColumn attributes: DisplayIndex sets column
 * order, Title sets header text, and numeric columns are right-aligned. The group, manufacturer,
 * category and product code columns start hidden, and the ids and format string get no column at
 * all.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.InventoryReportEntity
{
    public class InventoryDayBookEntity
    {
        /// <summary>
        /// DisplayIndex runs 1 to 18 in declaration order here, so changing one value reorders the
        /// generated columns. The attribute's Name becomes the generated column's Name, while the
        /// value shown comes from the decorated property.
        /// </summary>
        [OLVColumn(DisplayIndex = 1, Name = "Dated", Title = "Date", TextAlign = HorizontalAlignment.Left, Width = 110)]
        public DateTime Dated { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "ProductName", Title = "Product Name", TextAlign = HorizontalAlignment.Left, Width = 150)]
        public string ProductName { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "HSN", Title = "HSN/SAC", TextAlign = HorizontalAlignment.Left, Width = 100)]
        public string HSN { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "VoucherTypeName", Title = "Voucher Type", TextAlign = HorizontalAlignment.Left, Width = 120)]
        public string VoucherTypeName { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "VoucherNumber", Title = "Voucher Number", TextAlign = HorizontalAlignment.Left, Width = 100)]
        public string VoucherNumber { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "BulkInwardQuantity", Title = "Bulk In. Quantity", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal BulkInwardQuantity { get; set; }

        [OLVColumn(DisplayIndex = 7, Name = "InwardQuantity", Title = "Inward Quantity", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal InwardQuantity { get; set; }

        [OLVColumn(DisplayIndex = 8, Name = "BulkOutwardQuantity", Title = "Bulk Out Quantity", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal BulkOutwardQuantity { get; set; }

        [OLVColumn(DisplayIndex = 9, Name = "OutwardQuantity", Title = "Outward Quantity", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal OutwardQuantity { get; set; }

        /// <summary>
        /// The four rate properties are nullable decimals, so a row can carry no rate at all, which
        /// is distinct from a rate of zero; the quantities and Amount are not nullable and read as
        /// zero when unset.
        /// </summary>
        [OLVColumn(DisplayIndex = 10, Name = "BulkPurchaseRate", Title = "Bulk Purchase Rate", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal? BulkPurchaseRate { get; set; }

        [OLVColumn(DisplayIndex = 11, Name = "PurchaseRate", Title = "Purchase Rate", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal? PurchaseRate { get; set; }

        [OLVColumn(DisplayIndex = 12, Name = "BulkSalesRate", Title = "Bulk Sales Rate", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal? BulkSalesRate { get; set; }

        [OLVColumn(DisplayIndex = 13, Name = "SalesRate", Title = "Sales Rate", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal? SalesRate { get; set; }

        [OLVColumn(DisplayIndex = 14, Name = "Amount", Title = "Amount", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal Amount { get; set; }

        /// <summary>
        /// IsVisible = false still generates these four columns but leaves them hidden until they
        /// are shown.
        /// </summary>
        [OLVColumn(DisplayIndex = 15, Name = "GroupName", Title = "Group Name", IsVisible = false, TextAlign = HorizontalAlignment.Left, Width = 150)]
        public string GroupName { get; set; }

        [OLVColumn(DisplayIndex = 16, Name = "MFDName", Title = "MFD Name", IsVisible = false, TextAlign = HorizontalAlignment.Left, Width = 150)]
        public string MFDName { get; set; }

        [OLVColumn(DisplayIndex = 17, Name = "CategoryName", Title = "Category Name", IsVisible = false, TextAlign = HorizontalAlignment.Left, Width = 150)]
        public string CategoryName { get; set; }

        [OLVColumn(DisplayIndex = 18, Name = "ProductCode", Title = "Product Code", IsVisible = false, TextAlign = HorizontalAlignment.Left, Width = 100)]
        public string ProductCode { get; set; }

        /// <summary>
        /// QuantityFormat has no OLVColumn attribute, so attribute-driven column generation skips
        /// it; it travels with the row for other code to read.
        /// </summary>
        public string QuantityFormat { get; set; }

        /// <summary>
        /// ProductId, VoucherId and VoucherTypeId likewise get no column; they keep the row linked
        /// to its product and voucher without displaying them.
        /// </summary>
        public Guid ProductId { get; set; }
        public Guid VoucherId { get; set; }
        public short VoucherTypeId { get; set; }
    }
}
