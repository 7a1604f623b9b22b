/*
 * Ledger entry with the same fields as AccountLedgerSyncEntity, in the same order, plus an
 * IsEstimateEntry flag, so copying from one to the other leaves only that flag to set.
 */
using System;

namespace RenneLia.Web.ServiceBusinessLayer.Entities
{
    public class AccountLedgerWebEntity
    {
        public Guid LedgerId { get; set; }
        public Guid BusinessId { get; set; }
        public Guid YearId { get; set; }
        public string VoucherName { get; set; }
        public string VoucherNumber { get; set; }
        public long SerialNumber { get; set; }
        public Guid TransactionId { get; set; }
        public Guid AccountId { get; set; }
        public string ReferenceNumber { get; set; }
        public DateTime TransactionDate { get; set; }
        public decimal DebitAmount { get; set; }
        public decimal CreditAmount { get; set; }
        public string ChequeNumber { get; set; }
        public DateTime? ChequeDate { get; set; }
        public string BankName { get; set; }
        public string Narration { get; set; }
        /// <summary>
        /// This is the one field AccountLedgerSyncEntity lacks, and it stays false unless a caller
        /// sets it.
        /// </summary>
        public bool IsEstimateEntry { get; set; }
        public short VoucherTypeId { get; set; }
        public short ParentVoucherTypeId { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
