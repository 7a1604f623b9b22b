/*
 * Carries one account's debit and credit totals for a single month, identified by the year Guid,
 * an integer year, a month number and a month name.
 */
using System;

namespace RenneLia.Web.ServiceBusinessLayer.Entities
{
    public  class AccountLedgerMonthlySummaryEntity
    {
        public Guid YearId { get; set; }

        public int YearIntId { get; set; }

        public int MonthId { get; set; }

        public Guid AccountId { get; set; }

        public string MonthName { get; set; }

        public decimal DebitTotal { get; set; }

        public decimal CreditTotal { get; set; }
    }
}
