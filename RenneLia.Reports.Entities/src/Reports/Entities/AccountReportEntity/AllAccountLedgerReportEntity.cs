/*
 * Holds one ledger line across all accounts for an ObjectListView grid. Nine columns show by
 * default. Six more (cheque number, bank, cheque date, state, dealer type and group) are declared
 * with IsVisible = false, so they start hidden. The last six properties have no attribute and get
 * no column. Debit and credit are numbers, while the balance is text.
 */
namespace RenneLia.Reports.Entities.AccountReportEntity
{
    using System;
    using System.Windows.Forms;
    using BrightIdeasSoftware;

    public class AllAccountLedgerReportEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "AccountName", Title = "Name", TextAlign = HorizontalAlignment.Left, Width = 250)]
        public string AccountName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "VoucherTypeName", Title = "Voucher Type", TextAlign = HorizontalAlignment.Left, Width = 110)]
        public string VoucherTypeName { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so an unset value is DateTime.MinValue rather than empty.
        /// </summary>
        [OLVColumn(DisplayIndex = 3, Name = "Dated", Title = "Dated", TextAlign = HorizontalAlignment.Left, Width = 110)]
        public DateTime Dated { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "ManualNumber", Title = "Ref. Number", TextAlign = HorizontalAlignment.Left, Width = 100)]
        public string ManualNumber { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "Particulars", Title = "Particulars", TextAlign = HorizontalAlignment.Left, Width = 200)]
        public string Particulars { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "Narration", Title = "Narration", TextAlign = HorizontalAlignment.Left, Width = 200)]
        public string Narration { get; set; }

        [OLVColumn(DisplayIndex = 7, Name = "DebitAmount", Title = "Debit", TextAlign = HorizontalAlignment.Right, Width = 110)]
        public decimal DebitAmount { get; set; }

        [OLVColumn(DisplayIndex = 8, Name = "CreditAmount", Title = "Credit", TextAlign = HorizontalAlignment.Right, Width = 110)]
        public decimal CreditAmount { get; set; }

        /// <summary>
        /// A string, unlike DebitAmount and CreditAmount, so a sort on this column compares text
        /// rather than amounts. Its format is whatever the filler writes.
        /// </summary>
        [OLVColumn(DisplayIndex = 9, Name = "Balance", Title = "Balance", TextAlign = HorizontalAlignment.Right, Width = 130)]
        public string Balance { get; set; }

        [OLVColumn(DisplayIndex = 10, Name = "BankChequeNumber", Title = "Cheque Number", TextAlign = HorizontalAlignment.Left, Width = 100, IsVisible = false)]
        public string BankChequeNumber { get; set; }

        [OLVColumn(DisplayIndex = 11, Name = "BankName", Title = "Bank Name", TextAlign = HorizontalAlignment.Left, Width = 100, IsVisible = false)]
        public string BankName { get; set; }

        /// <summary>
        /// Nullable, so a line with no cheque can leave the date empty instead of holding a default
        /// date.
        /// </summary>
        [OLVColumn(DisplayIndex = 12, Name = "BankChequeDate", Title = "Cheque Date", TextAlign = HorizontalAlignment.Left, Width = 100, IsVisible = false)]
        public DateTime? BankChequeDate { get; set; }

        [OLVColumn(DisplayIndex = 13, Name = "StateName", Title = "State Name", TextAlign = HorizontalAlignment.Left, Width = 100, IsVisible = false)]
        public string StateName { get; set; }

        [OLVColumn(DisplayIndex = 14, Name = "DealerType", Title = "Dealer Type", TextAlign = HorizontalAlignment.Left, Width = 100, IsVisible = false)]
        public string DealerType { get; set; }

        [OLVColumn(DisplayIndex = 15, Name = "GroupName", Title = "Group Name", TextAlign = HorizontalAlignment.Left, Width = 100, IsVisible = false)]
        public string GroupName { get; set; }

        /// <summary>
        /// This property, the three after it and the two below carry no OLVColumn attribute, so the
        /// attributes give them no column and they only travel with the row.
        /// </summary>
        public long SerialNumber { get; set; }
        public int ParentInventoryRowIndex { get; set; }
        public Guid TransactionId { get; set; }
        public Guid LedgerId { get; set; }

       
        public Guid AccountId { get; set; }
        /// <summary>
        /// Int16, so the value must fit in -32768 to 32767.
        /// </summary>
        public Int16 VoucherTypeId { get; set; }
    }
}
