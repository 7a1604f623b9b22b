/*
 * Holds one account row for an account list grid. Each attributed property becomes an
 * ObjectListView column with its own header, display order, width and alignment. The opening
 * balance is spread over two properties: a decimal amount and a separate Dr/Cr string. Both must
 * be set for that balance to read as intended.
 */
using System;

namespace RenneLia.Reports.Entities.ListReportEntity
{
    public class AccountListEntity
    {
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 1, Name = "AccountName", Title = "Account Name", Width = 300, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string AccountName { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 2, Name = "Address", Title = "Address", Width = 300, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string Address { set; get; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 3, Name = "City", Title = "City", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string City { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 4, Name = "State", Title = "State", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string State { get; set; }
        /// <summary>
        /// OpeningAmount is right-aligned as the only numeric column. Its Dr/Cr side comes from
        /// OpeningType in the next column.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 5, Name = "OpeningAmount", Title = "Opening", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Right)]
        public decimal OpeningAmount { get; set; }
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 6, Name = "OpeningType", Title = "Dr/Cr", Width = 50, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public string OpeningType { get; set; }
        /// <summary>
        /// OpeningDate is non-nullable, so an account whose date is never assigned shows
        /// DateTime.MinValue.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 7, Name = "OpeningDate", Title = "Opening Dt", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left)]
        public DateTime OpeningDate { get; set; }
        /// <summary>
        /// The group column starts hidden but stays available for the user to show.
        /// </summary>
        [BrightIdeasSoftware.OLVColumnAttribute(DisplayIndex = 8, Name = "AccountGroup", Title = "Group Name", Width = 100, TextAlign = System.Windows.Forms.HorizontalAlignment.Left, IsVisible = false)]
        public string AccountGroup { get; set; }

        /// <summary>
        /// AccountId has no column attribute. It keeps the account key on the row object without
        /// showing it.
        /// </summary>
        public Guid AccountId { get; set; }
    }
}
