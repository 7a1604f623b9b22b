/*
 * Represents one ledger posting: the business, year, voucher type and numbers it belongs to, its
 * transaction date, an account, a debit and a credit amount, and optional cheque, bank and
 * narration details. There is no constructor, so Account, Account1, VoucherType and Voucher are
 * all null until assigned.
 */
using System;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    public  class AccountLedger
    {
        public System.Guid LedgerId { get; set; }
        public System.Guid BusinessId { get; set; }
        public System.Guid YearId { get; set; }
        public short VoucherTypeId { get; set; }
        public string VoucherNumber { get; set; }
        public long SerialNumber { get; set; }
        public System.Guid TransactionId { get; set; }
        /// <summary>
        /// VoucherId may be null while TransactionId is a non-nullable Guid, which reads as
        /// Guid.Empty if never assigned.
        /// </summary>
        public Nullable<System.Guid> VoucherId { get; set; }
        public System.Guid AccountId { get; set; }
        public Nullable<System.Guid> ParticularAccountId { get; set; }
        public string ReferenceNumber { get; set; }
        public System.DateTime TransactionDate { get; set; }
        /// <summary>
        /// Both amounts are plain decimals defaulting to 0. Nothing here requires that only one is
        /// non-zero or that either is non-negative.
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
        /// Account and Account1 are two separate references of the same type. Neither is tied here
        /// to AccountId or ParticularAccountId, so each is set on its own.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual VoucherType VoucherType { get; set; }
        public virtual Voucher Voucher { get; set; }
    }
}
