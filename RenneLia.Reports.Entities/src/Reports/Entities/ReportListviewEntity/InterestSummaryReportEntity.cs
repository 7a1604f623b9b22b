/*
 * Describes one account row of an interest summary grid: account name, total invoice amount,
 * balance, charge percentage and interest amount. Each value is shown through an ObjectListView
 * column built from its OLVColumn attribute, in DisplayIndex order 1 to 5.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.ReportListviewEntity
{
    public class InterestSummaryReportEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "AccountName", Title = "Account Name", TextAlign = HorizontalAlignment.Left, Width = 350)]
        public string AccountName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "InvoiceAmount", Title = "Total Amount", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal InvoiceAmount { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "InvoiceBalance", Title = "Balance", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal InvoiceBalance { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "InterestPercentage", Title = "Charge %", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal InterestPercentage { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "InterestAmount", Title = "Interest Amount", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal InterestAmount { get; set; }

        /// <summary>
        /// AccountId has no attribute, so it gets no column but keeps the row tied to its account.
        /// </summary>
        public Guid AccountId { get; set; }
    }
}
