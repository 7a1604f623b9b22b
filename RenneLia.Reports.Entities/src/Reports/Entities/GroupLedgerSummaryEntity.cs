/*
 * Plain data holder pairing a ledger group's identity and name with its debit and credit totals.
 */
using System;

namespace RenneLia.Reports.Entities
{
    public class GroupLedgerSummaryEntity
    {
        public Guid GroupId { get; set; }

        public string GroupName { get; set; }

        public decimal TotalDebit { get; set; }

        public decimal TotalCredit { get; set; }
    }
}
