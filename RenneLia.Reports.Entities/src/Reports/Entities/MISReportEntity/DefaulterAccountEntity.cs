/*
 * Holds one row of a defaulter account report for an ObjectListView: state, account, last
 * transaction date, balance with its Dr/Cr side, absent days, dealer type and group as columns.
 */
using System;
using BrightIdeasSoftware;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.MISReportEntity
{
    public class DefaulterAccountEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "StateName", Title = "State Name", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string StateName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "AccountName", Title = "Account Name", Width = 250, TextAlign = HorizontalAlignment.Left)]
        public string AccountName { get; set; }
        /// <summary>
        /// Carries the account's Guid without a grid column; it is Guid.Empty unless set.
        /// </summary>
        public Guid AccountId { get; set; }
        /// <summary>
        /// DateTime is not nullable, so a row left unset shows DateTime.MinValue rather than a
        /// blank.
        /// </summary>
        [OLVColumn(DisplayIndex = 3, Name = "LastTransactionDate", Title = "Last Transaction Date", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public DateTime LastTransactionDate { get; set; }
        /// <summary>
        /// BalanceAmount holds the amount and DrCr is a separate string giving its side; nothing
        /// here ties the sign of the amount to that string.
        /// </summary>
        [OLVColumn(DisplayIndex = 4, Name = "BalanceAmount", Title = "Balance Amount", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal BalanceAmount { get; set; }
        [OLVColumn(DisplayIndex = 5, Name = "DrCr", Title = "Dr/Cr", Width = 70, TextAlign = HorizontalAlignment.Left)]
        public string DrCr { get; set; }
        [OLVColumn(DisplayIndex = 6, Name = "AbsentDays", Title = "Absent Days", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public int AbsentDays { get; set; }
        [OLVColumn(DisplayIndex = 7, Name = "DealerType", Title = "Dealer Type", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string DealerType { get; set; }
        /// <summary>
        /// IsVisible = false makes this column start hidden, but it is still part of the list's
        /// columns, so it can be shown later without changing this class.
        /// </summary>
        [OLVColumn(DisplayIndex = 8, Name = "GroupName", Title = "Group Name", IsVisible = false, Width = 200, TextAlign = HorizontalAlignment.Left)]
        public string GroupName { get; set; }
    }
}
