/*
 * Describes one transaction line of an account ledger report for display in an ObjectListView.
 * Visible columns run from voucher type and date through particulars and narration to debit,
 * credit and balance. Bank cheque details, state and dealer type are declared with IsVisible =
 * false and start hidden. Properties without OLVColumn attributes, such as the identifiers and
 * account fields, carry no column settings and travel with each row as data.
 */
using System;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace RenneLia.Reports.Entities
{
    public class LedgerReportDetailEntity
    {
        public short VoucherTypeId { get; set; }

        /// <summary>
        /// DisplayIndex values 1 to 13 are each used once here, and they, not the source order, set
        /// the column sequence. For example, the bank columns at 6 to 8 fall between Narration and
        /// DebitAmount.
        /// </summary>
        [OLVColumn(DisplayIndex = 1, Name = "VoucherTypeName", Title = "Voucher Type", Width = 100, TextAlign = HorizontalAlignment.Left)]
		public string VoucherTypeName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "Dated", Title = "Dated", Width = 100, TextAlign = HorizontalAlignment.Left)]
		public DateTime Dated { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "ManualNumber", Title = "Ref. Number", Width = 100, TextAlign = HorizontalAlignment.Left)]
		public string ManualNumber { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "Particulars", Title = "Particulars", Width = 140, TextAlign = HorizontalAlignment.Left)]
		public string Particulars { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "Narration", Title = "Narration", Width = 180, TextAlign = HorizontalAlignment.Left)]
		public string Narration { get; set; }

        public Guid TransactionId { get; set; }

        public Guid LedgerId { get; set; }

        public Guid AccountId { get; set; }

        public string AccountName { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "BankChequeNumber", Title = "Cheque Number", Width = 100, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
        public string BankChequeNumber { get; set; }

        [OLVColumn(DisplayIndex = 7, Name = "BankName", Title = "Bank Name", Width = 100, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
        public string BankName { get; set; }

        /// <summary>
        /// Nullable, so a line without a cheque date can hold null.
        /// </summary>
        [OLVColumn(DisplayIndex = 8, Name = "BankChequeDate", Title = "Cheque Date", Width = 100, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
        public DateTime? BankChequeDate { get; set; }

        [OLVColumn(DisplayIndex = 9, Name = "DebitAmount", Title = "Debit", Width = 110, TextAlign = HorizontalAlignment.Right)]
		public decimal DebitAmount { get; set; }

        [OLVColumn(DisplayIndex = 10, Name = "CreditAmount", Title = "Credit", Width = 110, TextAlign = HorizontalAlignment.Right)]
		public decimal CreditAmount { get; set; }

        /// <summary>
        /// Balance is a string while the amount columns are decimal, so whatever fills the rows
        /// decides its text, and sorting this column compares text rather than numbers.
        /// </summary>
        [OLVColumn(DisplayIndex = 11, Name = "Balance", Title = "Balance", Width = 130, TextAlign = HorizontalAlignment.Right)]
		public string Balance { get; set; }

        [OLVColumn(DisplayIndex = 12, Name = "StateName", Title = "State Name", Width = 100, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
        public string StateName { get; set; }

        [OLVColumn(DisplayIndex = 13, Name = "DealerType", Title = "Dealer Type", Width = 100, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
		public string DealerType { get; set; }


        public short AccountType { get; set; }

        public long SerialNumber { get; set; }

        public int ParentInventoryRowIndex { get; set; }
    }
}
