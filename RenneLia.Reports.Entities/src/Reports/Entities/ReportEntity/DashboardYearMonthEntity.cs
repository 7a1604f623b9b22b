/*
 * A year-and-month entry holding the year as text, as a name and as an identifier, the month as a
 * number and a name, and a Sequence value for ordering.
 */
using System;

namespace RenneLia.Reports.Entities.ReportEntity
{
    public class DashboardYearMonthEntity
    {
        public string Year { get; set; }
        public string YearName { get; set; }
        public Guid YearId { get; set; }
        public int MonthId { get; set; }
        public string MonthName { get; set; }
        public short Sequence { get; set; }
    }
}
