/*
 * Carries one account's debit and credit totals for a single date, together with the year
 * identifier.
 */
using System;

namespace RenneLia.Web.ServiceBusinessLayer.Entities
{
    public class AccountLedgerDailySummaryEntity
    {
        public Guid YearId { get; set; }

        public Guid AccountId { get; set; }

        public DateTime Dated { get; set; }

        public decimal DebitTotal { get; set; }

        public decimal CreditTotal { get; set; }
    }
}
