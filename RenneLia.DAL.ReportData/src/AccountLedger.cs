/*
 * One ledger posting for reporting. It records the business, year, voucher type and voucher it
 * belongs to, the account and an optional particular account, the date, separate debit and credit
 * amounts, cheque details and narration. It also holds references to both accounts, the voucher,
 * the voucher type and the year.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System;
    
    public partial class AccountLedger
    {
        public System.Guid LedgerId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public short VoucherTypeId { get; set; }
        public string VoucherNumber { get; set; }
        public long SerialNumber { get; set; }
        public System.Guid TransactionId { get; set; }
        /// <summary>
        /// VoucherId is nullable while TransactionId is a value-type Guid, so a posting can lack a
        /// voucher id but always has a TransactionId, which is Guid.Empty if never set.
        /// </summary>
        public Nullable<System.Guid> VoucherId { get; set; }
        public System.Guid AccountId { get; set; }
        public Nullable<System.Guid> ParticularAccountId { get; set; }
        public string ReferenceNumber { get; set; }
        public System.DateTime TransactionDate { get; set; }
        /// <summary>
        /// Both amounts are non-nullable decimals that default to 0, so a posting with only a debit
        /// of 500 carries CreditAmount 0, and DebitAmount - CreditAmount gives 500.
        /// </summary>
        public decimal DebitAmount { get; set; }
        public decimal CreditAmount { get; set; }
        public string ChequeNumber { get; set; }
        public Nullable<System.DateTime> ChequeDate { get; set; }
        public string BankName { get; set; }
        public string Narration { get; set; }
        public bool IsEstimateEntry { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.Guid> CreatedBy { get; set; }
        public Nullable<System.Guid> UpdatedBy { get; set; }
    
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual Voucher Voucher { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
    }
}
