/*
 * Carries one amount line of an account ledger entry: the ledger and account it belongs to, an
 * amount whose side is given by AmountType, and optional cheque and bank details, plus business,
 * year and user keys inherited from CommonEntityBase.
 */
using RenneLia.CommonEntities;
using RenneLia.Enums;
using System;

namespace RenneLia.CommonEntities
{
    public class AccountLedgerAmountCustomEntity : CommonEntityBase
    {
        public Guid LedgerId { get; set; }

        public Guid ParticularAccountId { get; set; }

        public long SerialNumber { get; set; }

        public Guid AccountId { get; set; }

        public decimal Amount { get; set; }

        public AmountTypeEnum AmountType { get; set; }

        public string Narration { get; set; }

        public string BankName { get; set; }

        public DateTime? ChequeDate { get; set; }
        public string ChequeNumber { get; set; }
        public Guid TransactionId { get; set; }
    }
}
