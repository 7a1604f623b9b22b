/*
 * Represents one posting to an account: its amounts, the voucher type, number and serial it came
 * from, its date, optional cheque and bank details, narration, an estimate flag and audit stamps.
 * It also links to two accounts, the voucher and the voucher type.
 */
namespace RenneLia.DAL.GistSalesData.SalesEntities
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
        /// VoucherId is nullable while TransactionId is required, so a posting can exist without a
        /// voucher, and the Voucher reference is then null.
        /// </summary>
        public Nullable<System.Guid> VoucherId { get; set; }
        public System.Guid AccountId { get; set; }
        public Nullable<System.Guid> ParticularAccountId { get; set; }
        public string ReferenceNumber { get; set; }
        public System.DateTime TransactionDate { get; set; }
        /// <summary>
        /// Debit and credit are separate non-nullable decimals that default to zero, so any balance
        /// has to combine both columns.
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
        /// Account and Account1 are separate relationships to the same type, and the suffix does
        /// not tell which of the two account keys above each one follows.
        /// </summary>
        public virtual Account Account { get; set; }
        public virtual Account Account1 { get; set; }
        public virtual Voucher Voucher { get; set; }
        public virtual VoucherType VoucherType { get; set; }
    }
}
