/*
 * Holds one pending bill row for an ObjectListView grid. AccountId and ReferenceId are real
 * columns but hidden with Width 0, so they stay readable from the row while out of sight.
 * VoucherTypeId has no column at all.
 */
namespace RenneLia.Reports.Entities.ReportListviewEntity
{
    using System;
    using System.Windows.Forms;
    using BrightIdeasSoftware;

    public class PendingBillsReportEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "VoucherTypeName", Title = "Voucher Type", TextAlign = HorizontalAlignment.Left, Width = 150)]
        public string VoucherTypeName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "AccountId", Title = "AccountId", TextAlign = HorizontalAlignment.Left, Width = 0, IsVisible = false)]
        public Guid AccountId { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "AccountName", Title = "Account Name", TextAlign = HorizontalAlignment.Left, Width = 350)]
        public string AccountName { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "BillNumber", Title = "Bill Number", TextAlign = HorizontalAlignment.Left, Width = 150)]
        public string BillNumber { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "Dated", Title = "Dated", TextAlign = HorizontalAlignment.Left, Width = 150)]
        public DateTime Dated { get; set; }

        /// <summary>
        /// A right-aligned decimal, so the column sorts by amount.
        /// </summary>
        [OLVColumn(DisplayIndex = 6, Name = "Balance", Title = "Balance", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal Balance { get; set; }

        [OLVColumn(DisplayIndex = 7, Name = "ReferenceId", Title = "ReferenceId", TextAlign = HorizontalAlignment.Left, Width = 0, IsVisible = false)]
        public Guid ReferenceId { get; set; }

        /// <summary>
        /// Nullable, so a bill can leave the due date empty instead of holding a default date.
        /// </summary>
        [OLVColumn(DisplayIndex = 8, Name = "DueDate", Title = "Due Date", TextAlign = HorizontalAlignment.Left, Width = 150)]
        public DateTime? DueDate { get; set; }

        /// <summary>
        /// Int16, so type ids must fit in -32768 to 32767.
        /// </summary>
        public Int16 VoucherTypeId { get; set; }
    }
}
