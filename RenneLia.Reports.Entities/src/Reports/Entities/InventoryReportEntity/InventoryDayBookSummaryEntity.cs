/*
 * Shapes one row of the inventory day book summary grid. Each attributed property becomes an
 * ObjectListView column, with its header, order, width and alignment taken from the attribute.
 * Quantities are split into bulk and ordinary figures for inward and outward movement, and each
 * has a matching bulk or ordinary purchase or sales rate. The rates and Amount are nullable, so a
 * row can carry quantities with no price at all. The last three properties hold no column
 * settings.
 */
using System;

namespace RenneLia.Reports.Entities.InventoryReportEntity
{
    public class InventoryDayBookSummaryEntity
    {
        /// <summary>
        /// Dated is a non-nullable DateTime, so every row has a date. A row whose date is never
        /// assigned shows DateTime.MinValue.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 1, Name = "Dated", Title = "Date", TextAlign = System.Windows.Forms.HorizontalAlignment.Left, Width = 110)]
        public DateTime Dated { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 2, Name = "GroupName", Title = "Group Name", Width = 150, IsVisible = true, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string GroupName { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 3, Name = "ProductName", Title = "Product Name", Width = 200, IsVisible = true, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string ProductName { get; set; }

        /// <summary>
        /// Every quantity is a non-nullable decimal, so a movement that never happened reads 0
        /// rather than blank. This differs from the nullable rates below.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 6, Name = "BulkInwardQuantity", Title = "Bulk In. Quantity", TextAlign = System.Windows.Forms.HorizontalAlignment.Right, Width = 120)]
        public decimal BulkInwardQuantity { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 7, Name = "InwardQuantity", Title = "Inward Quantity", TextAlign = System.Windows.Forms.HorizontalAlignment.Right, Width = 120)]
        public decimal InwardQuantity { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 8, Name = "BulkOutwardQuantity", Title = "Bulk Out Quantity", TextAlign = System.Windows.Forms.HorizontalAlignment.Right, Width = 120)]
        public decimal BulkOutwardQuantity { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 9, Name = "OutwardQuantity", Title = "Outward Quantity", TextAlign = System.Windows.Forms.HorizontalAlignment.Right, Width = 120)]
        public decimal OutwardQuantity { get; set; }

        //Rates
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 10, Name = "BulkPurchaseRate", Title = "Bulk Purchase Rate", TextAlign = System.Windows.Forms.HorizontalAlignment.Right, Width = 120)]
        public decimal? BulkPurchaseRate { get; set; }

        /// <summary>
        /// The ordinary and bulk rates are separate properties, so each must be filled on its own.
        /// One being set says nothing about the other.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 11, Name = "PurchaseRate", Title = "Purchase Rate", TextAlign = System.Windows.Forms.HorizontalAlignment.Right, Width = 120)]
        public decimal? PurchaseRate { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 12, Name = "BulkSalesRate", Title = "Bulk Sales Rate", TextAlign = System.Windows.Forms.HorizontalAlignment.Right, Width = 120)]
        public decimal? BulkSalesRate { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 13, Name = "SalesRate", Title = "Sales Rate", TextAlign = System.Windows.Forms.HorizontalAlignment.Right, Width = 120)]
        public decimal? SalesRate { get; set; }

        /// <summary>
        /// Amount is nullable like the rates, so an unset amount stays null instead of reading 0.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 14, Name = "Amount", Title = "Amount", TextAlign = System.Windows.Forms.HorizontalAlignment.Right, Width = 120)]
        public decimal? Amount { get; set; }

        //Quantity Field
        public string QuantityFormat { get; set; }

        //Hiddern
        public Guid GroupId { get; set; }
        /// <summary>
        /// GroupId and ProductId carry no column attribute. They keep the group and product keys on
        /// the row object without giving them a column.
        /// </summary>
        public Guid ProductId { get; set; }
    }
}
