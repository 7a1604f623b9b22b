/*
 * Ledger entry flattened for sync: AccountWebOperations.GetUpdatedAccountLedgers fills it from a
 * ledger row and that row's voucher type, while BusinessId and YearId come from the querying
 * instance rather than from the row.
 */
using System;

namespace RenneLia.Core.Web
{
    public class AccountLedgerSyncEntity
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
        public short VoucherTypeId { get; set; }
        public short ParentVoucherTypeId { get; set; }
        /// <summary>
        /// Holds the row's UpdatedOn, or its CreatedOn when UpdatedOn is null, so it has a value
        /// for entries that were never updated.
        /// </summary>
        public DateTime? UpdatedOn { get; set; }
    }
}
