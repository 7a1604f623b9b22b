/*
 * Holds one delivery challan row for an ObjectListView list. The OLVColumn attributes lay out
 * seven columns in DisplayIndex order, from voucher type to the interstate flag. The challan key
 * is kept on the object without a column.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.ListReportEntity
{
    public class DeliveryChallanListEntity
    {
        /// <summary>
        /// Identifies the challan behind a row. It has no OLVColumn attribute, so it declares no
        /// column.
        /// </summary>
        public Guid ChallanId { get; set; }

        [OLVColumn(DisplayIndex = 1, Name = "VoucherType", Title = "Voucher Type", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string VoucherType { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "ChallanDate", Title = "Challan Date", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public DateTime ChallanDate { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "ChallanNumber", Title = "Challan Number", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string ChallanNumber { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "AccountName", Title = "Account Name", Width = 200, TextAlign = HorizontalAlignment.Left)]
        public string AccountName { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "Narration", Title = "Narration", Width = 200, TextAlign = HorizontalAlignment.Left)]
        public string Narration { get; set; }

        /// <summary>
        /// Right-aligned so that amounts in successive rows line up under one another.
        /// </summary>
        [OLVColumn(DisplayIndex = 6, Name = "NetAmount", Title = "Amount", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal NetAmount { get; set; }

        /// <summary>
        /// The interstate flag is a string, not a bool, so the cell shows the text exactly as the
        /// data supplies it.
        /// </summary>
        [OLVColumn(DisplayIndex = 7, Name = "IsInterState", Title = "Is Interstate", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string IsInterState { get; set; }
    }
}
