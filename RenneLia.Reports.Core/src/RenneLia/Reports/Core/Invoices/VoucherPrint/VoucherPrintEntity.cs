/*
 * Holds the header data for printing one voucher: business details, voucher type, date and
 * reference, debit and credit totals, narration, and header and footer text.
 */
using System;

namespace RenneLia.Reports.Core.Invoices.VoucherPrint
{
    public class VoucherPrintEntity
    {
        #region Business Details
        public string BusinessName { get; set; }
        public string BusinessAddress1 { get; set; }
        public string BusinessAddress2 { get; set; }
        public string BusinessPhone { get; set; }
        public string BusinessEmail { get; set; }
        public string BusinessLSTVATGSTNumber { get; set; }
        public string BusinessCity { get; set; }
        public string BusinessState { get; set; }
        public string BusinessPin { get; set; }
        #endregion
       
        public string VoucherTypeName { get; set; }
        /// <summary>
        /// VoucherDate is non-nullable, so an unset value stays DateTime.MinValue.
        /// </summary>
        public DateTime VoucherDate { get; set; }
        public string VoucherRefrenceNumber { get; set; }
        /// <summary>
        /// TotalDebit and TotalCredit are plain stored values. Nothing here sums the line items or
        /// checks that the two totals match.
        /// </summary>
        public decimal TotalDebit { get; set; }
        public decimal TotalCredit { get; set; }
        public string Narration { get; set; }
        
        #region PlainText
        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        #endregion

    }
}
