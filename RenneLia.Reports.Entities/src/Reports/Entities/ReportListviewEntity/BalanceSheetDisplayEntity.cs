/*
 * Holds one balance sheet group row for an ObjectListView grid. Group name and balance are shown,
 * while parent group, debit and credit are declared but collapsed.
 */
namespace RenneLia.Reports.Entities.ReportListviewEntity
{
    using System;
    using BrightIdeasSoftware;
    using System.Windows.Forms;

    public class BalanceSheetDisplayEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "GroupName", Title = "Group Name", Width = 200, TextAlign = HorizontalAlignment.Left)]
        public string GroupName { get; set; }

        /// <summary>
        /// No Width is given, so the attribute's default width applies.
        /// </summary>
        [OLVColumn(DisplayIndex = 2, Name = "Balance", Title = "Balance", TextAlign = HorizontalAlignment.Right)]
        public decimal Balance { get; set; }

        /// <summary>
        /// Has no attribute, so it forms no column.
        /// </summary>
        public Guid GroupId { get; set; }

        /// <summary>
        /// Marked visible but with Width 0, so the column exists in the view yet takes no space.
        /// </summary>
        [OLVColumn(DisplayIndex = 5, Name = "ParentGroupName", Title = "Parent Group Name", Width = 0, IsVisible = true, TextAlign = HorizontalAlignment.Left)]
        public string ParentGroupName { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "Debit", Title = "Debit", IsVisible = false, Width = 0, TextAlign = HorizontalAlignment.Right)]
        public decimal Debit { get; set; }

        [OLVColumn(DisplayIndex = 7, Name = "Credit", Title = "Credit", IsVisible = false, Width = 0, TextAlign = HorizontalAlignment.Right)]
        public decimal Credit { get; set; }
    }
}
