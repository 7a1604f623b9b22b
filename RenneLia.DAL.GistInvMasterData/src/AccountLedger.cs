/*
 * Records one ledger line for an account, with voucher and serial details, debit and credit
 * amounts, cheque data, a narration, audit fields and two references to Account.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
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
        /// <summary>
        /// TransactionId is required while VoucherId is nullable, so every line has a transaction
        /// key but may lack a voucher key.
        /// </summary>
        public Nullable<System.Guid> VoucherId { get; set; }
        public System.Guid AccountId { get; set; }
        public Nullable<System.Guid> ParticularAccountId { get; set; }
        public string ReferenceNumber { get; set; }
        public System.DateTime TransactionDate { get; set; }
        /// <summary>
        /// Both amounts are non-nullable decimals, so a line that uses only one side must still
        /// hold a value, such as 0, on the other.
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
        /// <summary>
        /// A second reference to Account, separate from Account, so the two may point to different
        /// rows.
        /// </summary>
        public virtual Account Account1 { get; set; }
    }
}
