/*
 * Holds one account's month-by-month closing figures for an ObjectListView report. Each row shows
 * a state name and an account name, then twelve right-aligned month columns, then two hidden
 * columns for grouping. The month columns run from April through March, so the layout follows a
 * year that starts in April rather than in January. The account key stays on the object without a
 * column.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.MISReportEntity
{
    public class AccountMonthlyClosingMISEntity
    {
        /// <summary>
        /// Account key. It has no OLVColumn attribute, so no column is declared for it.
        /// </summary>
        public Guid AccountId { get; set; }
        [OLVColumn(DisplayIndex = 1, Name = "StateName", Title = "State Name", Width = 100, TextAlign = HorizontalAlignment.Left)]
        public string StateName { get; set; }
        [OLVColumn(DisplayIndex = 2, Name = "AccountName", Title = "Account Name", Width = 200, TextAlign = HorizontalAlignment.Left)]
        public string AccountName { get; set; }
        /// <summary>
        /// April is DisplayIndex 3 and March is 14, so the twelve months fill indexes 3 to 14.
        /// January to March therefore appear after December.
        /// </summary>
        [OLVColumn(DisplayIndex = 3, Name = "April", Title = "April", Width = 90, TextAlign = HorizontalAlignment.Right)]
        public decimal April { get; set; }
        [OLVColumn(DisplayIndex = 4, Name = "May", Title = "May", Width = 90, TextAlign = HorizontalAlignment.Right)]
        public decimal May { get; set; }
        [OLVColumn(DisplayIndex = 5, Name = "June", Title = "June", Width = 90, TextAlign = HorizontalAlignment.Right)]
        public decimal June { get; set; }
        [OLVColumn(DisplayIndex = 6, Name = "July", Title = "July", Width = 90, TextAlign = HorizontalAlignment.Right)]
        public decimal July { get; set; }
        [OLVColumn(DisplayIndex = 7, Name = "August", Title = "August", Width = 90, TextAlign = HorizontalAlignment.Right)]
        public decimal August { get; set; }
        [OLVColumn(DisplayIndex = 8, Name = "September", Title = "September", Width = 90, TextAlign = HorizontalAlignment.Right)]
        public decimal September { get; set; }
        [OLVColumn(DisplayIndex = 9, Name = "October", Title = "October", Width = 90, TextAlign = HorizontalAlignment.Right)]
        public decimal October { get; set; }
        [OLVColumn(DisplayIndex = 10, Name = "November", Title = "November", Width = 90, TextAlign = HorizontalAlignment.Right)]
        public decimal November { get; set; }
        [OLVColumn(DisplayIndex = 11, Name = "December", Title = "December", Width = 90, TextAlign = HorizontalAlignment.Right)]
        public decimal December { get; set; }
        /// <summary>
        /// January, February and March take indexes 12 to 14, the last of the month columns.
        /// </summary>
        [OLVColumn(DisplayIndex = 12, Name = "January", Title = "January", Width = 90, TextAlign = HorizontalAlignment.Right)]
        public decimal January { get; set; }
        [OLVColumn(DisplayIndex = 13, Name = "February", Title = "February", Width = 90, TextAlign = HorizontalAlignment.Right)]
        public decimal February { get; set; }
        [OLVColumn(DisplayIndex = 14, Name = "March", Title = "March", Width = 90, TextAlign = HorizontalAlignment.Right)]
        public decimal March { get; set; }

        /// <summary>
        /// Group Name and Dealer Type are declared with IsVisible false, so they are columns that
        /// start hidden. Indexes 15 and 16 place them after March.
        /// </summary>
        [OLVColumn(DisplayIndex = 15, Name = "GroupName", Title = "Group Name", IsVisible = false, Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string GroupName { get; set; }

        [OLVColumn(DisplayIndex = 16, Name = "DealerType", IsVisible = false, Title = "Dealer Type", Width = 200, TextAlign = HorizontalAlignment.Left)]
        public string DealerType { get; set; }
    }
}
