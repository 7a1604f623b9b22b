/*
 * Two top-product lists for the dashboard, one by quantity and one by amount. Each row carries
 * both figures, and both lists stay null until they are assigned.
 */
using System.Collections.Generic;

namespace RenneLia.Reports.Entities.ReportEntity
{
    public class DashboardTopProductSaleListEntity
    {
        public List<DashboardTopProductSaleEntity> TopQuantityProducts { get; set; }
        public List<DashboardTopProductSaleEntity> TopAmountProducts { get; set; }
    }

    public class DashboardTopProductSaleEntity
    {
        public string ProductName { get; set; }
        public System.Guid ProductId { get; set; }
        public decimal Quantity { get; set; }
        public decimal Amount { get; set; }
    }
}
