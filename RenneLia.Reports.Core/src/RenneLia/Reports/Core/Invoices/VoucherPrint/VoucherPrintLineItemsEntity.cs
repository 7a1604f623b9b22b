/*
 * Holds one voucher line: the account, its debit and credit amounts, the cheque's bank, number and
 * date, a narration, and address text for the account.
 */
using System;

namespace RenneLia.Reports.Core.Invoices.VoucherPrint
{
    public class VoucherPrintLineItemsEntity
    {
        public int SrNo { get; set; }
        public string AccountName { get; set; }
        public decimal DebitAmount { get; set; }
        public decimal CreditAmount { get; set; }
        /// <summary>
        /// ChequeDate may be null, and strChequeDate is a separate text form of it.
        /// </summary>
        public Nullable<DateTime> ChequeDate { get; set; }
        public string  strChequeDate { get; set; }
        public string BankName { get; set; }
        public string ChequeNumber { get; set; }
        public string Narration { get; set; }
        public string AccountAddressDetail { get; set; }
    }    
}
