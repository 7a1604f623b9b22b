/*
 * One month's amount within a year, identified by YearId, with the month held as an integer.
 */
using System;

namespace RenneLia.Reports.Entities.ReportEntity
{
    public class DashboardMonthAmountEntity
    {
        public Guid YearId { get; set; }

        public int Month { get; set; }

        public Decimal Amount { get; set; }
    }
}
