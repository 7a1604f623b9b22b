/*
 * Holds one product's monthly figures for an ObjectListView aging report. After the product name
 * come twelve right-aligned month columns ordered April to March, then group, category and MFD
 * name columns. Of those three, only the group column starts visible. The product key and
 * QuantityFormat are carried on the row without declared columns.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.MISReportEntity
{
    public class ProductAgingMISEntity
    {
        /// <summary>
        /// Product key. It has no OLVColumn attribute, so no column is declared for it.
        /// </summary>
        public Guid ProductId { get; set; }
        [OLVColumn(DisplayIndex = 1, Name = "ProductName", Title = "Product Name", Width = 200, TextAlign = HorizontalAlignment.Left)]
        public string ProductName { get; set; }
        /// <summary>
        /// The months take DisplayIndex 2 to 13, with April first and March last, so January to
        /// March come after December in the layout.
        /// </summary>
        [OLVColumn(DisplayIndex = 2, Name = "April", Title = "April", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal April { get; set; }
        [OLVColumn(DisplayIndex = 3, Name = "May", Title = "May", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal May { get; set; }
        [OLVColumn(DisplayIndex = 4, Name = "June", Title = "June", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal June { get; set; }
        [OLVColumn(DisplayIndex = 5, Name = "July", Title = "July", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal July { get; set; }
        [OLVColumn(DisplayIndex = 6, Name = "August", Title = "August", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal August { get; set; }
        [OLVColumn(DisplayIndex = 7, Name = "September", Title = "September", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal September { get; set; }
        [OLVColumn(DisplayIndex = 8, Name = "October", Title = "October", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal October { get; set; }
        [OLVColumn(DisplayIndex = 9, Name = "November", Title = "November", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal November { get; set; }
        [OLVColumn(DisplayIndex = 10, Name = "December", Title = "December", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal December { get; set; }
        /// <summary>
        /// January, February and March take indexes 11 to 13, closing the month block before the
        /// group column at 14.
        /// </summary>
        [OLVColumn(DisplayIndex = 11, Name = "January", Title = "January", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal January { get; set; }
        [OLVColumn(DisplayIndex = 12, Name = "February", Title = "February", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal February { get; set; }
        [OLVColumn(DisplayIndex = 13, Name = "March", Title = "March", Width = 100, TextAlign = HorizontalAlignment.Right)]
        public decimal March { get; set; }
        /// <summary>
        /// The group name is visible at DisplayIndex 14. The category and MFD name columns below it
        /// are declared with IsVisible false and start hidden.
        /// </summary>
        [OLVColumn(DisplayIndex = 14, Name = "GroupName", Title = "Group Name", Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string GroupName { get; set; }
        [OLVColumn(DisplayIndex = 15, Name = "CategoryName", Title = "Category Name", IsVisible = false, Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string CategoryName { get; set; }
        [OLVColumn(DisplayIndex = 16, Name = "MFDName", Title = "MFD Name", IsVisible = false, Width = 150, TextAlign = HorizontalAlignment.Left)]
        public string MFDName { get; set; }

        /// <summary>
        /// Text kept per row with no declared column. The decimal month values themselves carry no
        /// format here.
        /// </summary>
        public string QuantityFormat { get; set; }
    }
}
