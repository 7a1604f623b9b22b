/*
 * Holds one purchase order row for an ObjectListView list. The attributed properties give the
 * status, number, date, due date, supplier, value and narration columns. The order, business, year
 * and supplier keys, the tax total and the numeric status are kept on the object without declared
 * columns.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.ListReportEntity
{
    public class PurchaseOrderListEntity
    {
        public Guid OrderId { get; set; }
        public Guid BusinessId { get; set; }
        public Guid YearId { get; set; }
        [OLVColumn(DisplayIndex = 1, Name = "StatusName", Title = "Status", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string StatusName { get; set; }
        [OLVColumn(DisplayIndex = 2, Name = "OrderNumber", Title = "Order Number", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string OrderNumber { get; set; }
        [OLVColumn(DisplayIndex = 2, Name = "OrderDate", Title = "Order Date", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public DateTime OrderDate { get; set; }
        /// <summary>
        /// DueDate is nullable, so an order may have no due date, and its cell then holds no date
        /// value.
        /// </summary>
        [OLVColumn(DisplayIndex = 3, Name = "DueDate", Title = "Due Date", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public DateTime? DueDate { get; set; }
        public Guid SupplierId { get; set; }
        [OLVColumn(DisplayIndex = 4, Name = "SupplierName", Title = "Supplier Name", Width = 250, TextAlign = HorizontalAlignment.Left)]
        public string SupplierName { get; set; }
        [OLVColumn(DisplayIndex = 5, Name = "OrderValue", Title = "Order Value", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal OrderValue { get; set; }
        /// <summary>
        /// TaxTotal has no OLVColumn attribute and so is not declared as a column, unlike
        /// OrderValue above it.
        /// </summary>
        public decimal TaxTotal { get; set; }
        [OLVColumn(DisplayIndex = 6, Name = "Narration", Title = "Narration", Width = 250, TextAlign = HorizontalAlignment.Left)]
        public string Narration { get; set; }
        /// <summary>
        /// Numeric status held beside StatusName. StatusName is the text shown in the Status
        /// column.
        /// </summary>
        public short StatusId { get; set; }
    }
}
