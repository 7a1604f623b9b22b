/*
 * Represents one ledger posting: debit and credit amounts against an account on a transaction
 * date. Each posting is tagged with its business, financial year, voucher type and number, and
 * optional cheque and bank details. Navigations reach two Account ends, the FinancialYear and two
 * User ends.
 */
namespace RenneLia.DAL.SyncPayData.QuickPayDBEntities
{
    using System;
    
    public class AccountLedger
    {
        public System.Guid LedgerId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public short VoucherTypeId { get; set; }
        public string VoucherNumber { get; set; }
        /// <summary>
        /// SerialNumber is a 64-bit value kept apart from the VoucherNumber string.
        /// </summary>
        public long SerialNumber { get; set; }
        public System.Guid TransactionId { get; set; }
        public Nullable<System.Guid> VoucherId { get; set; }
        public System.Guid AccountId { get; set; }
        public Nullable<System.Guid> ParticularAccountId { get; set; }
        public string ReferenceNumber { get; set; }
        public System.DateTime TransactionDate { get; set; }
        /// <summary>
        /// DebitAmount and CreditAmount are both non-nullable decimals, so every row carries a
        /// value in each, zero by default.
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
    
        /// <summary>
        /// Account and Account1 are separate relationships to Account, and User and User1 are
        /// separate relationships to User; this class names no foreign key for either pair.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual FinancialYear FinancialYear { get; set; }
        public virtual User User { get; set; }
        public virtual User User1 { get; set; }
    }
}
