/*
 * A dashboard row of monthly totals for sales, purchases, payments and receipts. Year and Month
 * are text, so MonthOrder gives the numeric order.
 */
using System;

namespace RenneLia.Reports.Entities.ReportEntity
{
    public class DashboardMonthlySummaryEntity
    {
        public string Year { get; set; }

        public string Month { get; set; }
        public int MonthOrder { get; set; }

        public Decimal TotalSalesAmount { get; set; }

        public Decimal TotalPurchaseAmount { get; set; }

        public Decimal TotalPayment { get; set; }

        public Decimal TotalReceipt { get; set; }
    }
}
