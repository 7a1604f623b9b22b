/*
 * Holds one day book row as plain settable properties with no logic of its own: date, voucher,
 * account and amount fields, product line values, account and product Guids, and a validity flag
 * with its remark and row index.
 */
using System;

namespace RenneLia.Utility.ImportExportData.Classes.Entities
{
    public class BusyDayBookEntity
    {
        public bool IsValid { get; set; }
        public string ValidationRemark { get; set; }
        public DateTime? Dated { get; set; }
        public string VoucherType { get; set; }
        public string VoucherNumber { get; set; }
        public string AccountName { get; set; }
        public decimal DebitAmount { get; set; }
        public decimal CreditAmount { get; set; }
        public string Narration { get; set; }
        public string ProductName { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// Quantity, Price and Amount are strings, unlike the decimal debit and credit amounts, so
        /// any number conversion happens outside this class.
        /// </summary>
        public string Quantity { get; set; }
        public string Price { get; set; }
        public string Amount { get; set; }
        public int RowIndex { get; set; }
        public Guid AccountId { get; set; }
        public Guid ProductId { get; set; }
    }
}
