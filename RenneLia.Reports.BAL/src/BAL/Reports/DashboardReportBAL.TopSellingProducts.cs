/*
 * Totals sales per product for the current business and year, then returns two top-25 rankings,
 * one by quantity sold and one by amount.
 */
using System.Linq;
using RenneLia.Reports.Entities.ReportEntity;


namespace RenneLia.BAL.Reports
{
    public partial class DashboardReportBAL : RenneLia.BusinessLayer.ReportBaseClass
    {
        public DashboardTopProductSaleListEntity GetTopSellingProducts()
        {
            using (InitDataEntity())
            {
                DashboardTopProductSaleListEntity topProducts = new DashboardTopProductSaleListEntity();

                // Groups matching line items by product ID and name and sums their quantities and
                // amounts. ToList runs the query inside the using block, before the context is
                // disposed.
                var resultData = (from sl in DataEntity.SalesLineItems
                           where sl.Sale.BusinessId == this.BusinessId && sl.Sale.YearId == this.YearId
                           select new { ProductId = sl.ProductBatch.ProductId, ProductName = sl.ProductBatch.Product.ProductName, Quantity = sl.Quantity, Amount = sl.Amount })
                          .GroupBy(g => new { g.ProductId, g.ProductName })
                          .Select(s => new DashboardTopProductSaleEntity
                                {
                                    ProductId = s.Key.ProductId,
                                    ProductName = s.Key.ProductName,
                                    Amount = s.Sum(m => m.Amount),
                                    Quantity = s.Sum(m => m.Quantity)
                                }).ToList();

                if (resultData != null)
                {
                    // Only products with a positive net quantity are ranked. A product with lines
                    // of 3 and -3 totals 0 and is left out.
                    topProducts.TopQuantityProducts = resultData.Where(w => w.Quantity > 0).OrderByDescending(p => p.Quantity).Take(25).ToList();
                    // Uses the same quantity filter, so a product with a positive amount but zero
                    // net quantity is not ranked here either.
                    topProducts.TopAmountProducts = resultData.Where(w => w.Quantity > 0).OrderByDescending(p => p.Amount).Take(25).ToList();
                }
                // With no matching sales, both lists come back empty.
                return topProducts;
            }
        }
    }
}
