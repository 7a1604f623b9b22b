/*
 * Holds one row of an account search result for an ObjectListView grid, where OLVColumn attributes
 * set each column's title, order, width and alignment.
 */
namespace RenneLia.Reports.Entities.AccountReportEntity
{
    using System;
    using BrightIdeasSoftware;
    using System.Windows.Forms;

    public class AccountGlobalSearchEntity
    {
        /// <summary>
        /// Has no OLVColumn attribute, so the attributes give it no column; it only travels with
        /// the row.
        /// </summary>
        public Guid AccountId { get; set; }

        [OLVColumn(DisplayIndex = 1, Name = "GroupName", Title = "Group", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string GroupName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "AccountName", Title = "Name", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string AccountName { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "Address", Title = "Address", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string Address { get; set; }

        /// <summary>
        /// Nullable, so a row can carry no balance, which is distinct from a zero balance.
        /// </summary>
        [OLVColumn(DisplayIndex = 4, Name = "Balance", Title = "Balance", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal? Balance { get; set; }
    }
}
