/*
 * Builds a per-product sales tax summary for the current business and year over an inclusive date
 * range. Sales line items and sales return line items are each grouped per bill in the database,
 * and the return figures are negated. Both lists are merged and regrouped by HSN code, product,
 * tax type, rate and interstate flag, so returns net against sales. The result is sorted by HSN
 * code. The data context comes from InitDataEntity, and the filters use the YearId and BusinessId
 * of the base class.
 */
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities.TaxEntity;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace RenneLia.Reports.BAL.TaxReportsBL.TaxComputation
{
    public partial class TaxComputationReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Gives an empty list when no sale or return line falls in the range. A null tax amount or
        /// rate on a line counts as 0, so such lines join the 0 rate group.
        /// </summary>
        public List<TaxComputationHSNEntity> GetTaxComputationSalesHSNSummary(DateTime startDate, DateTime endDate)
        {
            // The data context lives only for this call, so every query must finish before the
            // using block ends.
            using (InitDataEntity())
            {
                // Collects the per-bill sales rows and then the return rows. It is later replaced
                // by the regrouped, sorted list.
                var taxList = new List<TaxComputationHSNEntity>();

                // The filter keeps only the current business and year, and both date bounds are
                // inclusive. The grouping and sums run in the database before ToList.
                var sales = DataEntity.SalesLineItems.Where(w => w.Sale.YearId == YearId && w.Sale.BusinessId == BusinessId && w.Sale.InvoiceDate >= startDate && w.Sale.InvoiceDate <= endDate).Select(sl =>
                    new
                    {
                        HSNCode = sl.ProductBatch.Product.HSNCode,
                        ProductName = sl.ProductBatch.Product.ProductName,
                        ProductId = sl.ProductBatch.ProductId,
                        TaxType = sl.ProductBatch.Product.ProductTaxType1 != null ? sl.ProductBatch.Product.ProductTaxType1.TaxType : "",
                        AssessValue = sl.TaxableValue,
                        TaxAmount = sl.TaxAmount.HasValue ? sl.TaxAmount.Value : 0,
                        TaxPercentage = sl.Tax.HasValue ? sl.Tax.Value : 0,
                        NetAmount = sl.Sale.GrandTotal,
                        sl.SalesId,
                        IsInterstate = (sl.Sale.IsIntrastateSales.HasValue ? sl.Sale.IsIntrastateSales.Value : false),

                    }).GroupBy(g => new { g.HSNCode, g.ProductName, g.ProductId, g.TaxType, g.TaxPercentage, g.IsInterstate, g.SalesId, g.NetAmount }).
                    Select(s => new TaxComputationHSNEntity
                    {
                        HSNCode = s.Key.HSNCode,
                        ProductName = s.Key.ProductName,
                        ProductId = s.Key.ProductId,
                        IsInterstate = s.Key.IsInterstate,
                        TaxType = s.Key.TaxType,
                        TaxPercentage = s.Key.TaxPercentage,
                        AssessValue = s.Sum(m => m.AssessValue),
                        TaxAmount = s.Sum(m => m.TaxAmount),
                        BillNetAmount = s.Key.NetAmount,
                    }).ToList();

                // Returns are grouped per return bill in the same way as sales, then all three
                // sums are negated so the later regroup subtracts them. A return with assess value
                // 500 adds -500. Because each bill's grand total is part of the key, one bill's
                // total is repeated for every product and rate group in it. A bill of 1000 holding
                // two products gives each of them 1000.
                var salesReturns = DataEntity.SalesReturnLineItems.Where(w => w.SalesReturn.YearId == YearId && w.SalesReturn.BusinessId == BusinessId && w.SalesReturn.InvoiceDate >= startDate && w.SalesReturn.InvoiceDate <= endDate).Select(sl =>
                    new
                    {
                        HSNCode = sl.ProductBatch.Product.HSNCode,
                        ProductName = sl.ProductBatch.Product.ProductName,
                        ProductId = sl.ProductBatch.ProductId,
                        TaxType = sl.ProductBatch.Product.ProductTaxType1 != null ? sl.ProductBatch.Product.ProductTaxType1.TaxType : "",
                        AssessValue = sl.TaxableValue,
                        TaxAmount = sl.TaxAmount.HasValue ? sl.TaxAmount.Value : 0,
                        TaxPercentage = sl.Tax.HasValue ? sl.Tax.Value : 0,
                        NetAmount = sl.SalesReturn.GrandTotal,
                        sl.SalesReturnId,
                        IsInterstate = (sl.SalesReturn.IsInterstate.HasValue ? sl.SalesReturn.IsInterstate.Value : false),
                    }).GroupBy(g => new { g.HSNCode, g.ProductName, g.ProductId, g.TaxType, g.TaxPercentage, g.IsInterstate, g.SalesReturnId, g.NetAmount }).
                    Select(s => new TaxComputationHSNEntity
                    {
                        HSNCode = s.Key.HSNCode,
                        ProductName = s.Key.ProductName,
                        ProductId = s.Key.ProductId,
                        IsInterstate = s.Key.IsInterstate,
                        TaxType = s.Key.TaxType,
                        TaxPercentage = s.Key.TaxPercentage,
                        AssessValue = s.Sum(m => m.AssessValue) * -1,
                        TaxAmount = s.Sum(m => m.TaxAmount) * -1,
                        BillNetAmount = s.Key.NetAmount * -1,
                    }).ToList();

                // ToList never returns null, so this check and the next one always pass. Sales
                // rows go in first.
                if(sales !=null)
                {
                    // The sales rows already carry their bill totals and sums, but CGST, SGST and
                    // IGST are not set yet. Those are filled only by the regroup.
                    taxList.AddRange(sales);
                }

                // Return rows are appended after the sales rows, so a product with both gets two
                // or more rows with the same key until the regroup.
                if(salesReturns !=null)
                {
                    // Return rows already carry negative signs, so adding them here needs no other
                    // sign change.
                    taxList.AddRange(salesReturns);
                }

                // The per-bill rows of sales and returns, each bill's grand total taken once, are
                // regrouped on the same six-part key so that a return offsets the sale of the same
                // product, tax code, rate and interstate flag. For example, sale tax 100 and return
                // tax 40 give one row with tax 60.
                taxList = taxList.GroupBy(g => new { g.HSNCode, g.ProductName, g.ProductId, g.TaxType, g.TaxPercentage, g.IsInterstate }).
                    Select(s => new TaxComputationHSNEntity
                    {
                        HSNCode = s.Key.HSNCode,
                        ProductName = s.Key.ProductName,
                        ProductId = s.Key.ProductId,
                        IsInterstate = s.Key.IsInterstate,
                        TaxType = s.Key.TaxType,
                        TaxPercentage = s.Key.TaxPercentage,
                        AssessValue = s.Sum(m => m.AssessValue),
                        TaxAmount = s.Sum(m => m.TaxAmount),
                        BillNetAmount = s.Sum(m => m.BillNetAmount),
                        CGST = s.Key.IsInterstate ? 0 : (s.Sum(m => m.TaxAmount) / 2),
                        SGST = s.Key.IsInterstate ? 0 : (s.Sum(m => m.TaxAmount) / 2),
                        IGST = s.Key.IsInterstate ? s.Sum(m => m.TaxAmount) : 0,
                    }).OrderBy(o => o.HSNCode).ToList<TaxComputationHSNEntity>();


                // Tax is split by the interstate flag. An intrastate row with tax 100 gets CGST 50
                // and SGST 50, while an interstate row gets IGST 100. Rows that share an HSN code
                // keep their group order.
                return taxList;
            }
        }

    }
}
