/*
 * Holds one voucher row for an ObjectListView grid that lists balance mismatches. Debit, credit
 * and balance are right-aligned decimals, and the voucher type id is kept off the grid.
 */
namespace RenneLia.Reports.Entities.AccountReportEntity
{
    using System;
    using System.Windows.Forms;
    using BrightIdeasSoftware;

    public class MismatchBalanceEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "VoucherTypeName", Title = "Voucher Type", Width = 120, TextAlign = HorizontalAlignment.Left)]
        public string VoucherTypeName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "VoucherDate", Title = "Voucher Date", Width = 120, TextAlign = HorizontalAlignment.Left)]
        public DateTime VoucherDate { get; set; }

        /// <summary>
        /// Shares DisplayIndex 2 with VoucherDate, so this value alone does not set which of the
        /// two comes first.
        /// </summary>
        [OLVColumn(DisplayIndex = 2, Name = "VoucherNumber", Title = "Voucher Number", Width = 120, TextAlign = HorizontalAlignment.Left)]
        public string VoucherNumber { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "VoucherRefNumber", Title = "Ref. Number", Width = 120, TextAlign = HorizontalAlignment.Left)]
        public string VoucherRefNumber { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "DebitAmount", Title = "Debit Amount", Width = 120, TextAlign = HorizontalAlignment.Right)]
        public decimal DebitAmount { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "CreditAmount", Title = "Credit Amount", Width = 120, TextAlign = HorizontalAlignment.Right)]
        public decimal CreditAmount { get; set; }

        /// <summary>
        /// A decimal, unlike the string balance of the ledger row, so it sorts as a number.
        /// </summary>
        [OLVColumn(DisplayIndex = 6, Name = "Balance", Title = "Balance", Width = 150, TextAlign = HorizontalAlignment.Right)]
        public decimal Balance { get; set; }

        /// <summary>
        /// Int16, so type ids must fit in -32768 to 32767.
        /// </summary>
        public Int16 VoucherTypeId { get; set; }
    }
}
