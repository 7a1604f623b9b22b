/*
 * Holds one stock journal row for an ObjectListView list. It declares four columns in order: date,
 * reference number, voucher number and narration.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.ListReportEntity
{
    public class StockJournalListEntity
    {
        /// <summary>
        /// Journal key. It has no OLVColumn attribute, so it stays with the row without a column.
        /// </summary>
        public Guid JournalId { get; set; }

        [OLVColumn(DisplayIndex = 1, Name = "Dated", Title = "Dated", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public DateTime Dated { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "RefNumber", Title = "Ref. Number", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string RefNumber { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "VoucherNumber", Title = "Voucher Number", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string VoucherNumber { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "Narration", Title = "Narration", Width = 250, TextAlign = HorizontalAlignment.Left)]
        public string Narration { get; set; }
    }
}
