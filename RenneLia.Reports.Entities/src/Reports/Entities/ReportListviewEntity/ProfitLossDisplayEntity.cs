/*
 * Holds one profit and loss group row for an ObjectListView grid. Group name and balance show;
 * GroupId, debit and credit are hidden; and the parent group name is visible but zero wide.
 */
namespace RenneLia.Reports.Entities.ReportListviewEntity
{
    using System;
    using System.Windows.Forms;
    using BrightIdeasSoftware;

    public class ProfitLossDisplayEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "GroupName", Title = "Group Name", Width = 200, TextAlign = HorizontalAlignment.Left)]
        public string GroupName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "Balance", Title = "Balance", TextAlign = HorizontalAlignment.Right)]
        public decimal Balance { get; set; }

        /// <summary>
        /// Unlike in BalanceSheetDisplayEntity, GroupId here is a declared hidden column at
        /// DisplayIndex 4, so it has a column object even though the user does not see it.
        /// </summary>
        [OLVColumn(DisplayIndex = 4, Name = "GroupId", Title = "Group Id", Width = 0, IsVisible = false, TextAlign = HorizontalAlignment.Left)]
        public Guid GroupId { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "ParentGroupName", Title = "Parent Group Name", Width = 0, IsVisible = true, TextAlign = HorizontalAlignment.Left)]
        public string ParentGroupName { get; set; }

        [OLVColumn(DisplayIndex = 6, Name = "Debit", Title = "Debit", IsVisible = false, Width = 0, TextAlign = HorizontalAlignment.Right)]
        public decimal Debit { get; set; }

        [OLVColumn(DisplayIndex = 7, Name = "Credit", Title = "Credit", IsVisible = false, Width = 0, TextAlign = HorizontalAlignment.Right)]
        public decimal Credit { get; set; }

    }
}
