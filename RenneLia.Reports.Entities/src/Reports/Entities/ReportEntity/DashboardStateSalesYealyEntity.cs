/*
 * State-wise sales total for a whole year: the yearly counterpart of
 * DashboardStateSalesMonthlyEntity, without the month fields.
 */
using System;

namespace RenneLia.Reports.Entities.ReportEntity
{
    public class DashboardStateSalesYealyEntity
    {
        public string StateName { get; set; }
        public int StateId { get; set; }
        public Guid YearId { get; set; }
        public string Year { get; set; }
        public Decimal TotalAmount { get; set; }
    }
}
