/*
 * State-wise sales total for one month of a year. Month is text, while MonthId is an int and
 * MonthOrder is a decimal, so the two numeric month fields differ in type.
 */
using System;

namespace RenneLia.Reports.Entities.ReportEntity
{
    public class DashboardStateSalesMonthlyEntity
    {
        public string StateName { get; set; }
        public int StateId { get; set; }
        public Guid YearId { get; set; }
        public string Year { get; set; }
        public string Month { get; set; }
        public int MonthId { get; set; }
        public Decimal TotalAmount { get; set; }
        public decimal MonthOrder { get; set; }
    }
}
