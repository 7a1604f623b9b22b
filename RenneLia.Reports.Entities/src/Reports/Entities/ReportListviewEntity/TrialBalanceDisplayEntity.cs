/*
 * Holds one trial balance group row for an ObjectListView grid, with debit and credit as visible
 * right-aligned columns and no balance column.
 */
namespace RenneLia.Reports.Entities.ReportListviewEntity
{
    using System;
    using System.Windows.Forms;
    using BrightIdeasSoftware;

    public class TrialBalanceDisplayEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "GroupName", Title = "Group Name", Width = 200, TextAlign = HorizontalAlignment.Left)]
        public string GroupName { get; set; }

        /// <summary>
        /// Debit and Credit set no Width, so they use the attribute's default.
        /// </summary>
        [OLVColumn(DisplayIndex = 2, Name = "Debit", Title = "Debit", TextAlign = HorizontalAlignment.Right)]
        public decimal Debit { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "Credit", Title = "Credit", TextAlign = HorizontalAlignment.Right)]
        public decimal Credit { get; set; }

        /// <summary>
        /// GroupId is hidden and ParentGroupName is visible at Width 0, so neither takes space on
        /// screen.
        /// </summary>
        [OLVColumn(DisplayIndex = 4, Name = "GroupId", Title = "Group Id", Width = 0, IsVisible = false, TextAlign = HorizontalAlignment.Left)]
        public Guid GroupId { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "ParentGroupName", Title = "Parent Group Name", Width = 0, IsVisible = true, TextAlign = HorizontalAlignment.Left)]
        public string ParentGroupName { get; set; }
    }
}
