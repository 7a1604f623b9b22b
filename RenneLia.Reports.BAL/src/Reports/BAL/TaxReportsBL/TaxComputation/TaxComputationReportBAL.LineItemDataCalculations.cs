/*
 * Totals purchase and sales line items for one data entry and lays the figures side by side for a
 * tax computation report. Each method reads its rows through a repository call, keeps only
 * Purchase and Sales lines, and sums assessable value, tax amount and line item amount per key.
 * The purchase and sales totals are then left-joined onto a key set. In the first method the key
 * is each tax rate; in the second it is the interstate flag, which also decides how tax is split
 * into IGST or CGST and SGST. The two static methods share no state and can be called in any
 * order.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using RenneLia.Enums;
using RenneLia.Reports.Entities;
using RenneLia.BusinessLayer;
using RenneLia.DAL.ReportData;
using RenneLia.Reports.Entities.TaxEntity;
using FastMapper;

#endregion Using Directives

namespace RenneLia.Reports.BAL.TaxReportsBL.TaxComputation
{
    public partial class TaxComputationReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Returns one row per distinct tax rate found on Purchase or Sales lines of the given data
        /// entry, with summed figures for each side. TaxPayable is sales tax minus purchase tax, so
        /// it goes negative when purchase tax is larger. Example: sales at 18 with tax 180 and
        /// purchases at 18 with tax 90 give a row with TaxPayable 90. A rate of 5 seen only on
        /// purchases, with tax 10, gives a row whose sales figures are zero and whose TaxPayable is
        /// -10.
        /// </summary>
        public static List<TaxComputationPercentageEntity> PerfromTaxComputationReportCalculation(int dataEntryId)
        {
            // The purchase and sales queries built from these rows are deferred. No grouping or
            // summing happens until the final ToList enumerates them through the union and the
            // joins.
            var lineItemDataForTax = GetLineItemDataForTaxRepo.GetLineItemDataForTax(dataEntryId);
            // Only Purchase and Sales lines are counted. Lines with any other transaction type are
            // left out of every total.
            var purchase = lineItemDataForTax.Where(
                                w => w.BusinessTransactionTypeId == (short)BusinessTransactionTypesEnum.Purchase)
                                .Select(m => new
                                {
                                    m.Tax,
                                    m.AssessValue,
                                    m.TaxAmount,
                                    m.LineItemAmount
                                })
                                .GroupBy(g => new
                                {
                                    g.Tax
                                })
                                .Select(s => new
                                {
                                    s.Key.Tax,
                                    AssessValue = s.Sum(m => m.AssessValue),
                                    TaxAmount = s.Sum(m => m.TaxAmount),
                                    LineItemAmount = s.Sum(m => m.LineItemAmount)
                                });
            // Each group key is already a distinct rate, so this yields the distinct purchase
            // rates used to build the rate list below.
            var purchaseTaxes = purchase.GroupBy(g => g.Tax).Select(s => s.Key);

            // Built the same way as the purchase totals, grouped on the exact rate value. The join
            // below needs each rate to appear at most once per side, and this grouping ensures
            // that.
            var sales = lineItemDataForTax.Where(
                                w => w.BusinessTransactionTypeId == (short)BusinessTransactionTypesEnum.Sales)
                                .Select(m => new
                                {
                                    m.Tax,
                                    m.AssessValue,
                                    m.TaxAmount,
                                    m.LineItemAmount
                                })
                                .GroupBy(g => new
                                {
                                    g.Tax
                                })
                                .Select(s => new
                                {
                                    s.Key.Tax,
                                    AssessValue = s.Sum(m => m.AssessValue),
                                    TaxAmount = s.Sum(m => m.TaxAmount),
                                    LineItemAmount = s.Sum(m => m.LineItemAmount)
                                });
            // Distinct sales rates, combined with the purchase rates below.
            var salesTaxes = sales.GroupBy(g => g.Tax).Select(s => s.Key);

            // Rates come from the union of purchase and sales rates, so each rate appears once. A
            // rate found on only one side still gets a row, with the other side's figures set to
            // zero by the left joins. Rows are ordered by ascending rate. If there are no purchase
            // or sales lines, the list is empty.
            var computeTaxPercentage = (from t in purchaseTaxes.Union(salesTaxes)
                                        join s in sales on t equals s.Tax into ss
                                        from s in ss.DefaultIfEmpty()
                                        join p in purchase on t equals p.Tax into pp
                                        from p in pp.DefaultIfEmpty()
                                        orderby t
                                        select new TaxComputationPercentageEntity
                                        {
                                            // The rate value is passed through exactly as the line
                                            // items hold it. Line items whose rate values differ
                                            // in any way land on separate rows.
                                            TaxPercentage = t,
                                            PurchaseAssessValue = p != null ? p.AssessValue : decimal.Zero,
                                            PurchaseLineItemAmount = p != null ? p.LineItemAmount : decimal.Zero,
                                            PurchaseTaxAmount = p != null ? p.TaxAmount : decimal.Zero,
                                            SalesAssessValue = s != null ? s.AssessValue : decimal.Zero,
                                            SalesLineItemAmount = s != null ? s.LineItemAmount : decimal.Zero,
                                            SalesTaxAmount = s != null ? s.TaxAmount : decimal.Zero,
                                            TaxPayable = (s != null ? s.TaxAmount : decimal.Zero) - (p != null ? p.TaxAmount : decimal.Zero)
                                        }).ToList();
            // Each row's sales and purchase figures come from at most one group per side, because
            // both sides are grouped by rate before the join.
            return computeTaxPercentage;
        }

        /// <summary>
        /// Returns intrastate and interstate totals for the given data entry, with tax split by the
        /// interstate flag. On interstate groups the whole tax amount goes to IGST and CGST and
        /// SGST stay zero. On intrastate groups the tax is halved into CGST and SGST and IGST stays
        /// zero. Example: intrastate sales with tax 18 give CGSTSales 9 and SGSTSales 9. Interstate
        /// sales with tax 18 give IGSTSales 18. Assessable values and line item amounts are not
        /// split.
        /// </summary>
        public static List<TaxComputationStatePercentageEntity> PerfromTaxComputationStatePercentageReportCalculation(int dataEntryId)
        {
            // Each row carries an IsInterstate flag, which replaces the tax rate as the grouping
            // key in this method.
            var companyStateLineItemDataForTax = GetCompanyStateLineItemDataForTaxRepo.GetCompanyStateLineItemDataForTax(dataEntryId);
            // Purchase lines are totalled separately for interstate and intrastate, giving at most
            // two groups.
            var purchase = companyStateLineItemDataForTax.Where(
                                w => w.BusinessTransactionTypeId == (short)BusinessTransactionTypesEnum.Purchase)
                                .Select(m => new
                                {
                                    m.IsInterstate,
                                    m.AssessValue,
                                    m.TaxAmount,
                                    m.LineItemAmount
                                })
                                .GroupBy(g => new
                                {
                                    g.IsInterstate
                                })
                                .Select(s => new
                                {
                                    s.Key.IsInterstate,
                                    AssessValue = s.Sum(m => m.AssessValue),
                                    TaxAmount = s.Sum(m => m.TaxAmount),
                                    LineItemAmount = s.Sum(m => m.LineItemAmount)
                                });

            // Sales lines are totalled the same way as purchases, one group per interstate flag.
            var sales = companyStateLineItemDataForTax.Where(
                                w => w.BusinessTransactionTypeId == (short)BusinessTransactionTypesEnum.Sales)
                                .Select(m => new
                                {
                                    m.IsInterstate,
                                    m.AssessValue,
                                    m.TaxAmount,
                                    m.LineItemAmount
                                })
                                .GroupBy(g => new
                                {
                                    g.IsInterstate
                                })
                                .Select(s => new
                                {
                                    s.Key.IsInterstate,
                                    AssessValue = s.Sum(m => m.AssessValue),
                                    TaxAmount = s.Sum(m => m.TaxAmount),
                                    LineItemAmount = s.Sum(m => m.LineItemAmount)
                                });

            // Both interstate (true) and intrastate (false) rows are always produced, even with no
            // data. A side with no matching group gets zeros. orderby puts the intrastate row
            // before the interstate one.
            var computeStateTaxPercentage = (from t in new[] { true, false }
                                             join s in sales on t equals s.IsInterstate into ss
                                             from s in ss.DefaultIfEmpty()
                                             join p in purchase on t equals p.IsInterstate into pp
                                             from p in pp.DefaultIfEmpty()
                                             orderby t
                                             select new
                                             {
                                                 // Assessable values and line item amounts are
                                                 // carried for both rows, whatever the interstate
                                                 // flag.
                                                 PurchaseAssessValue = p != null ? p.AssessValue : decimal.Zero,
                                                 PurchaseLineItemAmount = p != null ? p.LineItemAmount : decimal.Zero,
                                                 IGSTPurchase = p != null && p.IsInterstate ? p.TaxAmount : decimal.Zero,
                                                 CGSTPurchase = p != null && !p.IsInterstate ? p.TaxAmount / 2 : decimal.Zero,
                                                 SGSTPurchase = p != null && !p.IsInterstate ? p.TaxAmount / 2 : decimal.Zero,
                                                 SalesAssessValue = s != null ? s.AssessValue : decimal.Zero,
                                                 SalesLineItemAmount = s != null ? s.LineItemAmount : decimal.Zero,
                                                 IGSTSales = s != null && s.IsInterstate ? s.TaxAmount : decimal.Zero,
                                                 CGSTSales = s != null && !s.IsInterstate ? s.TaxAmount / 2 : decimal.Zero,
                                                 SGSTSales = s != null && !s.IsInterstate ? s.TaxAmount / 2 : decimal.Zero
                                             })
                                            .GroupBy(g => g)
                                            .Select(s => new TaxComputationStatePercentageEntity
                                            {
                                                IGSTSales = s.Sum(m => m.IGSTSales),
                                                IGSTPurchase = s.Sum(m => m.IGSTPurchase),
                                                CGSTSales = s.Sum(m => m.CGSTSales),
                                                CGSTPurchase = s.Sum(m => m.CGSTPurchase),
                                                SGSTSales = s.Sum(m => m.SGSTSales),
                                                SGSTPurchase = s.Sum(m => m.SGSTPurchase),
                                                PurchaseAssessValue = s.Sum(m => m.PurchaseAssessValue),
                                                PurchaseLineItemAmount = s.Sum(m => m.PurchaseLineItemAmount),
                                                SalesAssessValue = s.Sum(m => m.SalesAssessValue),
                                                SalesLineItemAmount = s.Sum(m => m.SalesLineItemAmount)
                                            }).ToList();
            // The returned entity holds no interstate flag, so rows are told apart only by
            // position and by which tax columns are non-zero. GroupBy keeps first-seen order, so
            // the intrastate row comes first. GroupBy(g => g) groups on value equality of the
            // anonymous rows, so two rows with identical figures become one summed row. With no
            // Purchase or Sales lines, both rows are all zeros and the list holds a single zero
            // row.
            return computeStateTaxPercentage;
        }
    }
}
