/*
 * Holds one bill-of-materials row for an ObjectListView list. Its OLVColumn attributes set each
 * shown column's order, header text, width and alignment, and the quantity column is
 * right-aligned.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.ListReportEntity
{
    public class BOMListEntity
    {
        /// <summary>
        /// Row key. It has no OLVColumn attribute, so no column is declared for it; it stays on the
        /// object only.
        /// </summary>
        public Guid BOMId { get; set; }

        [OLVColumn(DisplayIndex = 1, Name = "BOMName", Title = "BOM Name", Width = 250, TextAlign = HorizontalAlignment.Left)]
        public string BOMName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "FinishProductName", Title = "Finished Product", Width = 250, TextAlign = HorizontalAlignment.Left)]
        public string FinishProductName { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "Quantity", Title = "Quantity", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal Quantity { get; set; }
    }
}
