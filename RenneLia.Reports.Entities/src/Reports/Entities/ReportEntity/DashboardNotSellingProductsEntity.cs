/*
 * A product for a not-selling list. Its quantity and its last purchase and sale dates are
 * nullable, so any of them may be absent.
 */
using System;

namespace RenneLia.Reports.Entities.ReportEntity
{
    public class DashboardNotSellingProductsEntity
    {
        public string ProductName { get; set; }
        public Guid ProductId { get; set; }
        public decimal? Quantity { get; set; }
        public DateTime? LastPurchaseDate { get; set; }
        public DateTime? LastSalesDate { get; set; }
    }
}
