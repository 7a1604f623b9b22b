/*
 * Describes one invoice in an interest detail grid: its date, number, amount and balance, credit
 * days, the from date for interest, the charge percentage and the interest amount. ObjectListView
 * generates columns from the OLVColumn attributes, with Title as header text. AccountId, VoucherId
 * and VoucherTypeId have no attribute and get no column.
 */
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace RenneLia.Reports.Entities.ReportListviewEntity
{
    public class InterestDetailReportEntity
    {
        [OLVColumn(DisplayIndex = 1, Name = "InvoiceDate", Title = "Invoice Date", TextAlign = HorizontalAlignment.Left, Width = 150)]
        public DateTime InvoiceDate { get; set; }

        [OLVColumn(DisplayIndex = 1, Name = "InvoiceNumber", Title = "Invoice Number", TextAlign = HorizontalAlignment.Left, Width = 150)]
        public string InvoiceNumber { get; set; }

        [OLVColumn(DisplayIndex = 2, Name = "InvoiceAmount", Title = "Amount", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal InvoiceAmount { get; set; }

        [OLVColumn(DisplayIndex = 3, Name = "Balance", Title = "Balance", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal Balance { get; set; }

        /// <summary>
        /// CreditDays is an Int32 and is right-aligned like the money columns. The class stores it
        /// and InterestFrom as given and derives neither one from the invoice date.
        /// </summary>
        [OLVColumn(DisplayIndex = 3, Name = "CreditDays", Title = "Credit Days", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public Int32 CreditDays { get; set; }

        [OLVColumn(DisplayIndex = 1, Name = "InterestFrom", Title = "From Date", TextAlign = HorizontalAlignment.Left, Width = 150)]
        public DateTime InterestFrom { get; set; }

        [OLVColumn(DisplayIndex = 4, Name = "InterestPercentage", Title = "Charge %", TextAlign = HorizontalAlignment.Right, Width = 100)]
        public decimal InterestPercentage { get; set; }

        [OLVColumn(DisplayIndex = 5, Name = "InterestAmount", Title = "Interest Amount", TextAlign = HorizontalAlignment.Right, Width = 150)]
        public decimal InterestAmount { get; set; }

        public Guid AccountId { get; set; }
        public Guid VoucherId { get; set; }
        public Int16 VoucherTypeId { get; set; }
    }
}
