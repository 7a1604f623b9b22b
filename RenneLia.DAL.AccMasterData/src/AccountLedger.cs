/*
 * Records one ledger posting against an account, identified by its voucher type, voucher number,
 * serial number and transaction, and dated within a business and year. Each row carries a debit
 * amount and a credit amount, optional cheque and bank details, a narration, and a flag for
 * estimate entries.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
{
    using System;
    
    public class AccountLedger
    {
        public System.Guid LedgerId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public short VoucherTypeId { get; set; }
        public string VoucherNumber { get; set; }
        public long SerialNumber { get; set; }
        public System.Guid TransactionId { get; set; }
        public Nullable<System.Guid> VoucherId { get; set; }
        public System.Guid AccountId { get; set; }
        public Nullable<System.Guid> ParticularAccountId { get; set; }
        public string ReferenceNumber { get; set; }
        public System.DateTime TransactionDate { get; set; }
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
        /// The two Account references match the row's two account keys: the required AccountId and
        /// the nullable ParticularAccountId. Account's AccountLedgers and AccountLedgers1
        /// collections point back through them.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual VoucherType VoucherType { get; set; }
    }
}
