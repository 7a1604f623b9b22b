/*
 * Describes one row of a batch-wise stock grid. The OLVColumn attributes from the ObjectListView
 * library give each public property its column header, display order, width, alignment and
 * starting visibility. The class has no logic of its own: whatever fills the list sets the values,
 * and the grid reads them back by property. The last three properties carry no column attribute
 * and only travel with each row.
 */
using System;

namespace RenneLia.Reports.Entities.InventoryReportEntity
{
    public class BatchWiseProductStockReportEntity
    {
        /// <summary>
        /// The column's Name is ProductBatch, but its values come from the Name property, so code
        /// that looks this column up by name must use ProductBatch.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 1, Name = "ProductBatch", Title = "Name", TextAlign = System.Windows.Forms.HorizontalAlignment.Left, Width = 300)]
        public string Name { set; get; }
        /// <summary>
        /// The group, product and maker columns start hidden. IsVisible false only sets the
        /// starting state, so the columns stay available for the user to switch on.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 2, Name = "GroupName", Title = "Group Name", TextAlign = System.Windows.Forms.HorizontalAlignment.Left, Width = 200, IsVisible = false)]
        public string GroupName { set; get; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 3, Name = "ProductName", Title = "Product Name", TextAlign = System.Windows.Forms.HorizontalAlignment.Left, Width = 250, IsVisible = false)]
        public string ProductName { set; get; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 4, Name = "MfdName", Title = "Mfd Name", TextAlign = System.Windows.Forms.HorizontalAlignment.Left, Width = 250, IsVisible = false)]
        public string MfdName { set; get; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 5, Name = "BatchNumber", Title = "Batch Number", TextAlign = System.Windows.Forms.HorizontalAlignment.Left, Width = 200)]
        public string BatchNumber { set; get; }
        /// <summary>
        /// ExpDate is nullable, so a batch can have no expiry date and still appear. This column
        /// also starts hidden.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 6, Name = "ExpDate", Title = "Exp Date", IsVisible = false, TextAlign = System.Windows.Forms.HorizontalAlignment.Left, Width = 100)]
        public DateTime? ExpDate { set; get; }
        /// <summary>
        /// From here on, every numeric column is right-aligned so that digits line up. Stock, rates
        /// and StockValue are non-nullable decimals, so an unset value reads 0.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 7, Name = "Stock", Title = "Stock", TextAlign = System.Windows.Forms.HorizontalAlignment.Right, Width = 100)]
        public decimal Stock { set; get; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 8, Name = "PurchaseRate", Title = "Purchase Rate", TextAlign = System.Windows.Forms.HorizontalAlignment.Right, Width = 100)]
        public decimal PurchaseRate { set; get; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 9, Name = "SalesRate", Title = "Sales Rate", TextAlign = System.Windows.Forms.HorizontalAlignment.Right, Width = 100)]
        public decimal SalesRate { set; get; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 10, Name = "StockValue", Title = "Stock Value", TextAlign = System.Windows.Forms.HorizontalAlignment.Right, Width = 100)]
        public decimal StockValue { set; get; }
        /// <summary>
        /// ProductId, BatchId and QuantityFormat have no column settings here. They keep the
        /// product and batch keys and a string beside each row.
        /// </summary>
        public Guid ProductId { set; get; }
        public Guid BatchId { set; get; }
        public string QuantityFormat { set; get; }
    }
}
