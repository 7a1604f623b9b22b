/*
 * Holds one month's debit and credit for an account; every field except MonthId is nullable.
 */
using System;

namespace RenneLia.Reports.Entities
{
    public class MonthlyAccountLedgerEntity
    {
        public int MonthId { get; set; }

        public Guid? AccountId { get; set; }

        public decimal? Debit { get; set; }

        public decimal? Credit { get; set; }
    }
}
