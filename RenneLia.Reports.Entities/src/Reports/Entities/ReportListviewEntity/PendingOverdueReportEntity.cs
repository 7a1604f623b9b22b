/*
 * Holds one overdue bill row for an ObjectListView grid, with the same first six columns as
 * PendingBillsReportEntity plus credit days and due date. Here ReferenceId, like VoucherTypeId,
 * has no attribute and so no column, while AccountId is a hidden zero-width column.
 */
namespace RenneLia.Reports.Entities.ReportListviewEntity
{
    using System;
    using System.Windows.Forms;
    using BrightIdeasSoftware;

    public class PendingOverdueReportEntity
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

        [OLVColumn(DisplayIndex = 6, Name = "Balance", Title = "Balance", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal Balance { get; set; }

        /// <summary>
        /// CreditDays and DueDate set no Width, so the attribute's default width applies to both.
        /// </summary>
        [OLVColumn(DisplayIndex = 7, Name = "CreditDays", Title = "Credit Days", TextAlign = HorizontalAlignment.Right)]
        public int CreditDays { get; set; }

        /// <summary>
        /// Nullable, so a row can have no due date; nothing here computes it from Dated and
        /// CreditDays.
        /// </summary>
        [OLVColumn(DisplayIndex = 8, Name = "DueDate", Title = "Due Date", TextAlign = HorizontalAlignment.Left)]
        public DateTime? DueDate { get; set; }

        public Guid ReferenceId { get; set; }
        public Int16 VoucherTypeId { get; set; }
    }
}
