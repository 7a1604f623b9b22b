/*
 * Describes one manufacturer row of a stock summary grid. It has the same opening, inward, outward
 * and balance quantity columns as the per-product stock row, but each row is keyed by manufacturer
 * instead of product. ObjectListView builds the columns from the OLVColumn attributes;
 * DisplayIndex is 1 for the name and continues from 3 for the quantities.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.InventoryReportEntity
{
    public class ManufacturerStockSummaryEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "MfgName", Title = "Manufacturer Name", TextAlign = HorizontalAlignment.Left, Width = 350)]
        public string MfgName { get; set; }
        /// <summary>
        /// Columns are placed by DisplayIndex, not by declaration order, so adding a column means
        /// choosing its index as well.
        /// </summary>
        [OLVColumn(DisplayIndex = 3, Name = "BulkOpeningQuantity", Title = "Bulk Openining", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal BulkOpeningQuantity { get; set; }
        [OLVColumn(DisplayIndex = 4, Name = "OpeningQuantity", Title = "Opening Quantity", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal OpeningQuantity { get; set; }
        [OLVColumn(DisplayIndex = 5, Name = "BulkInwardQuantity", Title = "Bulk In. Quantity", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal BulkInwardQuantity { get; set; }
        [OLVColumn(DisplayIndex = 6, Name = "InwardQuantity", Title = "Inward Quantity", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal InwardQuantity { get; set; }
        [OLVColumn(DisplayIndex = 7, Name = "BulkOutwardQuantity", Title = "Bulk Out Quantity", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal BulkOutwardQuantity { get; set; }
        [OLVColumn(DisplayIndex = 8, Name = "OutwardQuantity", Title = "Outward Quantity", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal OutwardQuantity { get; set; }
        [OLVColumn(DisplayIndex = 9, Name = "BalanceQuantity", Title = "Balance Quantity", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal BalanceQuantity { get; set; }
        [OLVColumn(DisplayIndex = 10, Name = "BulkBalanceQuantity", Title = "Balance Bulk Qty", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal BulkBalanceQuantity { get; set; }
        /// <summary>
        /// MfgId has no OLVColumn attribute, so it gets no generated column; it identifies the
        /// manufacturer behind the row without being displayed.
        /// </summary>
        public Guid MfgId { get; set; }
    }
}
