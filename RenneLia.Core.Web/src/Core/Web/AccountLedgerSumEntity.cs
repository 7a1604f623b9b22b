using System;

namespace RenneLia.Core.Web
{
    /// <summary>
    /// One ledger entry's amounts, stamped with the business and year it was queried under.
    /// </summary>
    public class AccountLedgerSumEntity
    {
        public DateTime Dated { get; set; }
        public Guid AccountId { get; set; }
        public Guid BusinessId { get; set; }
        public Guid YearId { get; set; }
        public decimal DebitAmount { get; set; }
        public decimal CreditAmount { get; set; }
    }
}
