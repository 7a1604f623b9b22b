/*
 * Carries one account ledger entry as a plain data holder: voucher identity, transaction date,
 * debit and credit amounts, cheque details, flags for opening balance and estimate entries, and
 * audit stamps, with business, year and user keys inherited from CommonEntityBase. Its
 * LedgerAmount list holds the per-line amounts as AccountLedgerAmountCustomEntity objects.
 */
using RenneLia.CommonEntities;
using System;
using System.Collections.Generic;

namespace RenneLia.CommonEntities
{
    public class AccountLedgerCustomEntity : CommonEntityBase
    {
        public Guid LedgerId { get; set; }

        public short VoucherTypeId { get; set; }

        public string VoucherNumber { get; set; }

        public long SerialNumber { get; set; }

        public Guid TransactionId { get; set; }

        public Guid? VoucherId { get; set; }

        public Guid AccountId { get; set; }

        public Guid? ParticularAccountId { get; set; }

        public string ReferenceNumber { get; set; }

        public DateTime TransactionDate { get; set; }

        public decimal DebitAmount { get; set; }

        public decimal CreditAmount { get; set; }

        public string ChequeNumber { get; set; }

        public DateTime? ChequeDate { get; set; }

        public string BankName { get; set; }

        public string Narration { get; set; }

        public bool IsOpeningBalance { get; set; }

        public bool IsEstimateEntry { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public DateTime? CreatedOn { get; set; }

        public Guid? CreatedBy { get; set; }

        public Guid? UpdatedBy { get; set; }

        /// <summary>
        /// No constructor here creates this list, so it stays null until a caller assigns one.
        /// </summary>
        public List<AccountLedgerAmountCustomEntity> LedgerAmount { get; set; }
    }
}
