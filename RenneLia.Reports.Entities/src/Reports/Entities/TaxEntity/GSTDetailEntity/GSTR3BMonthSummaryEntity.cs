/*
 * A GSTR-3B summary row per month, dealer type and state. It holds the invoice amount, the
 * assessable value and a single tax amount rather than a split by tax.
 */
using BrightIdeasSoftware;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.TaxEntity.GSTDetailEntity
{
    public class GSTR3BMonthSummaryEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "MonthName", Title = "Month", TextAlign = HorizontalAlignment.Left, Width = 120)]
        public string MonthName { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "DealerTypeName", Title = "Dealer Type", TextAlign = HorizontalAlignment.Left, Width = 120)]
        public string DealerTypeName { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "StateName", Title = "State", TextAlign = HorizontalAlignment.Left, Width = 150)]
        public string State { get; set; }

        /// <summary>
        /// DisplayIndex jumps from 3 to 6, so the indices order the columns without being
        /// contiguous.
        /// </summary>
        [OLVColumn(DisplayIndex = 6, Name = "InvoiceAmount", Title = "Invoice Amount", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal InvoiceAmount { get; set; }

        [OLVColumn(DisplayIndex = 7, Name = "AssessValue", Title = "Assess Value", TextAlign = HorizontalAlignment.Right, Width = 120)]
        public decimal AssessValue { get; set; }

        [OLVColumn(DisplayIndex = 8, Name = "TaxAmount", Title = "Tax Amount", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal TaxAmount { get; set; }

        /// <summary>
        /// This value has no column; it carries the month as a number beside the displayed
        /// MonthName text.
        /// </summary>
        public int MonthId { get; set; }
    }
}
