/*
 * Describes one row of an account ledger summary shown in an ObjectListView. The OLVColumn
 * attributes set each column's order, header, width and alignment: name columns are left-aligned
 * and money columns right-aligned.
 */
using System;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace RenneLia.Reports.Entities
{
    public class AccountLedgerSummaryEntity
    {
		[OLVColumn(DisplayIndex = 1, Name = "AccountName", Title = "Account Name", Width = 400, TextAlign = HorizontalAlignment.Left)]
		public string AccountName { get; set; }

		[OLVColumn(DisplayIndex = 2, Name = "OpeningBalance", Title = "Opening Balance", Width = 150, TextAlign = HorizontalAlignment.Right)]
		public decimal OpeningBalance { get; set; }

		[OLVColumn(DisplayIndex = 3, Name = "TotalDebit", Title = "Total Debit", Width = 150, TextAlign = HorizontalAlignment.Right)]
		public decimal TotalDebit { get; set; }

		[OLVColumn(DisplayIndex = 4, Name = "TotalCredit", Title = "Total Credit", Width = 150, TextAlign = HorizontalAlignment.Right)]
		public decimal TotalCredit { get; set; }

		[OLVColumn(DisplayIndex = 5, Name = "Balance", Title = "Balance", Width = 150, TextAlign = HorizontalAlignment.Right)]
		public decimal Balance { get; set; }

		/// <summary>
		/// GroupName has a column declared with IsVisible = false, so that column starts hidden
		/// rather than being left out.
		/// </summary>
		[OLVColumn(DisplayIndex = 6, Name = "GroupName", Title = "Group Name", Width = 250, TextAlign = HorizontalAlignment.Left, IsVisible = false)]
		public string GroupName { get; set; }

		/// <summary>
		/// AccountId has no OLVColumn attribute, so it carries no column settings and keeps the
		/// account's identity with the row.
		/// </summary>
		public Guid AccountId { get; set; }
    }
}
