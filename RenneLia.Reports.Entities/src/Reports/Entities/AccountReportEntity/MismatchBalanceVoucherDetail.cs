/*
 * Holds one voucher row for the detail view of a balance mismatch. Its seven columns match those
 * of MismatchBalanceEntity exactly, and it adds VoucherId beside VoucherTypeId as unattributed
 * data. A column change made to one type leaves the other grid unchanged.
 */
namespace RenneLia.Reports.Entities.AccountReportEntity
{
    using System;
    using System.Windows.Forms;
    using BrightIdeasSoftware;

    public class MismatchBalanceVoucherDetail
    {
        [OLVColumn(DisplayIndex = 1, Name = "VoucherTypeName", Title = "Voucher Type", Width = 120, TextAlign = HorizontalAlignment.Left)]
        public string VoucherTypeName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "VoucherDate", Title = "Voucher Date", Width = 120, TextAlign = HorizontalAlignment.Left)]
        public DateTime VoucherDate { get; set; }

        /// <summary>
        /// Repeats VoucherDate's DisplayIndex of 2, so the attribute values alone leave the order
        /// of these two open.
        /// </summary>
        [OLVColumn(DisplayIndex = 2, Name = "VoucherNumber", Title = "Voucher Number", Width = 120, TextAlign = HorizontalAlignment.Left)]
        public string VoucherNumber { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "VoucherRefNumber", Title = "Ref. Number", Width = 120, TextAlign = HorizontalAlignment.Left)]
        public string VoucherRefNumber { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "DebitAmount", Title = "Debit Amount", Width = 120, TextAlign = HorizontalAlignment.Right)]
        public decimal DebitAmount { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "CreditAmount", Title = "Credit Amount", Width = 120, TextAlign = HorizontalAlignment.Right)]
        public decimal CreditAmount { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "Balance", Title = "Balance", Width = 150, TextAlign = HorizontalAlignment.Right)]
        public decimal Balance { get; set; }

        /// <summary>
        /// No OLVColumn attribute, so the grid has no column for it; it stays with the row.
        /// </summary>
        public Guid VoucherId { get; set; }
        public Int16 VoucherTypeId { get; set; }
    }
}
