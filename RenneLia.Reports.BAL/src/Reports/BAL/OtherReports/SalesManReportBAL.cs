/*
 * Reports sales credited to salesmen for the report's business and year, with invoice dates in an
 * inclusive range. GetSalesManSummary totals line-item amounts for each salesman.
 * GetSalesBySalesManId lists one salesman's line items with their invoice, account and product
 * details. Both start from sales line items and reach the invoice through the Sale navigation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.Reports.Entities.InventoryReportEntity;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities.OtherReportEntity;

namespace RenneLia.Reports.BAL.OtherReports
{
    public class SalesManReportBAL : ReportBaseClass
    {

        public SalesManReportBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {

        }

        public List<SalesManSummaryReportEntity> GetSalesManSummary(DateTime startDate, DateTime endDate)
        {
            using (var Context = InitDataEntity())
            {
                // Line items with no salesman are dropped before grouping, so reading
                // SalesManId.Value from the group key never meets a null.
                var iqueryResult = DataEntity.SalesLineItems.Where(w => w.SalesManId.HasValue)
                    .Where(w => w.Sale.BusinessId == this.BusinessId && w.Sale.YearId == this.YearId && w.Sale.InvoiceDate >= startDate && w.SalesManId != null && w.SalesManId.HasValue && w.Sale.InvoiceDate <= endDate)
                    .GroupBy(g => new { g.SalesManId, SalesManName = g.SalesMan.PersonName }).Select(s => new SalesManSummaryReportEntity()
                    {
                        Amount = s.Sum(m => m.Amount),
                        SalesManId = s.Key.SalesManId.Value,
                        SalesManName = s.Key.SalesManName
                    });
                return iqueryResult.OrderBy(o => o.SalesManName).ToList();
            }
        }

        public List<SalesManReportEntity> GetSalesBySalesManId(Guid salesManId, DateTime startDate, DateTime endDate)
        {
            using (var Context = InitDataEntity())
            {
                var iqueryResult = DataEntity.SalesLineItems.Where(w => w.SalesManId == salesManId)
                    .Where(w => w.Sale.BusinessId == this.BusinessId && w.Sale.YearId == this.YearId && w.Sale.InvoiceDate >= startDate && w.SalesManId != null && w.SalesManId.HasValue && w.Sale.InvoiceDate <= endDate)
                    .Select(s => new SalesManReportEntity()
                    {
                        AccountName = s.Sale.Account.AccountName,
                        InvoiceDate = s.Sale.InvoiceDate,
                        InvoiceNumber = s.Sale.InvoiceNumber,
                        Amount = s.Amount,
                        SalesId = s.SalesId,
                        SalesLineItemId = s.Id,
                        ProductName = s.ProductBatch.Product.ProductName,
                        SalesManName =s.SalesMan.PersonName
                    });
                // Every row belongs to the requested salesman, so the name sort changes nothing
                // and the newest invoices come first.
                return iqueryResult.OrderBy(o => o.SalesManName).ThenByDescending(o => o.InvoiceDate).ToList();
            }
        }
    }
}
