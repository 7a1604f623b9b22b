/*
 * One line of a salesman summary: a name and a right-aligned total amount as ObjectListView
 * columns. It also holds the salesman's identifier, which has no column.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.OtherReportEntity
{
    public class SalesManSummaryReportEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "SalesManName ", Title = "Sales Man Name", Width = 400, TextAlign = HorizontalAlignment.Left)]
        public string SalesManName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "Amount", Title = "Total Amount", Width = 250, TextAlign = HorizontalAlignment.Right)]
        public Decimal Amount { get; set; }

        public Guid SalesManId { get; set; }
    }
}
