/*
 * Carries a ledger report's criteria: business, year and account identifiers, a start and end
 * date, flags named for what the report shows, and a BreakUpMode value. Nothing here checks that
 * StartDate precedes EndDate.
 */
using System;

namespace RenneLia.Reports.Entities
{
    public class LedgerReportFilter
    {
        public Guid BusinessId { get; set; }

        public Guid YearId { get; set; }

        public Guid AccountId { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public bool ShowNarration { get; set; }

        public bool ShowDebit { get; set; }

        public bool ShowCredit { get; set; }

        public bool ShowBankDetail { get; set; }

        public bool ShowRunningBalance { get; set; }

        public bool ShowZeroValue { get; set; }

        public short BreakUpMode { get; set; }
    }
}
