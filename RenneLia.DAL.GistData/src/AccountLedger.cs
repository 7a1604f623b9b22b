/*
 * Records one posting line against an account within a business and financial year. It holds the
 * voucher type, number and serial, transaction id, date, and debit and credit amounts. It also
 * carries cheque and bank details, narration and an estimate flag. It has two account ids,
 * AccountId (required) and ParticularAccountId (nullable), and matching Account and Account1
 * references. It also has two User references beside the CreatedBy and UpdatedBy ids.
 */
using System;

namespace RenneLia.DAL.GistData
{
    public class AccountLedger
    {
        public System.Guid LedgerId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public short VoucherTypeId { get; set; }
        public string VoucherNumber { get; set; }
        /// <summary>
        /// SerialNumber is a long, so serials past the int range still fit.
        /// </summary>
        public long SerialNumber { get; set; }
        public System.Guid TransactionId { get; set; }
        public Nullable<System.Guid> VoucherId { get; set; }
        public System.Guid AccountId { get; set; }
        public Nullable<System.Guid> ParticularAccountId { get; set; }
        public string ReferenceNumber { get; set; }
        public System.DateTime TransactionDate { get; set; }
        /// <summary>
        /// DebitAmount and CreditAmount are separate, non-nullable decimals, both 0 on a new
        /// object. A credit-only row carries 0 debit rather than null.
        /// </summary>
        public decimal DebitAmount { get; set; }
        public decimal CreditAmount { get; set; }
        public string ChequeNumber { get; set; }
        public Nullable<System.DateTime> ChequeDate { get; set; }
        public string BankName { get; set; }
        public string Narration { get; set; }
        /// <summary>
        /// Defaults to false, so a row counts as a regular entry unless flagged.
        /// </summary>
        public bool IsEstimateEntry { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual BusinessConfiguration BusinessConfiguration { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual User User { get; set; }
        public virtual User User1 { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual Voucher Voucher { get; set; }
    }
}
