/*
 * One row of a cost-category report: a category name with debit, credit and balance totals. The
 * OLVColumn attributes turn these into ObjectListView columns and set each column's header text,
 * pixel width, left-to-right position and alignment.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.OtherReportEntity
{
    public class CostCategoryReportEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "CategoryName", Title = "Category Name", Width = 300, TextAlign = HorizontalAlignment.Left)]
        public string CategoryName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "Debit", Title = "Debit", Width = 150, TextAlign = HorizontalAlignment.Right)]
        public decimal Debit { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "Credit", Title = "Credit", Width = 150, TextAlign = HorizontalAlignment.Right)]
        public decimal Credit { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "Balance", Title = "Balance", Width = 150, TextAlign = HorizontalAlignment.Right)]
        public decimal Balance { get; set; }

        /// <summary>
        /// This property has no OLVColumn attribute, so it gets no column. It carries the
        /// category's identity without displaying it.
        /// </summary>
        public Guid CategoryId { get; set; }
    }
}
