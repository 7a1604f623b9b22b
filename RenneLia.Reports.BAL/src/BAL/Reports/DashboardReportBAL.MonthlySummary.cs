/*
 * Builds a month-by-month dashboard summary of sales, purchases, payments and receipts for the
 * current BusinessId. Four database queries each total amounts per (YearId, calendar month) and
 * are loaded into memory. Every financial year of the business is crossed with every system month
 * to make a row for each year and month, so months with no activity still appear with zeros. The
 * four totals are then left-joined onto those rows in memory, and the result is returned as a
 * list. All of this runs inside one InitDataEntity scope, so each query is materialized before
 * that scope is disposed.
 */
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Enums;
using RenneLia.Reports.Entities.ReportEntity;

namespace RenneLia.BAL.Reports
{
    public partial class DashboardReportBAL : ReportBaseClass
    {
        public List<DashboardMonthlySummaryEntity> GetMonthlySummary()
        {
            // DataEntity is only usable inside this block, so every query must be run with ToList
            // before the block ends, including the final join at the return.
            using (InitDataEntity())
            {
                #region sales calculation

                // Sales are filtered to the current business and reduced to year, calendar month
                // (1–12 from InvoiceDate) and GrandTotal; nothing runs until the grouping below is
                // materialized.
                var query4 = DataEntity.Sales
                    .Where(w => w.BusinessId == BusinessId)
                    .Select(s => new DashboardMonthAmountEntity
                    {
                        YearId = s.YearId,
                        Month = s.InvoiceDate.Month,
                        Amount = s.GrandTotal
                    });

                // Grouping by YearId and Month gives at most one total per key, which keeps the
                // later left join from duplicating month rows.
                var orderSummary = query4.GroupBy(g => new { g.YearId, g.Month })
                    .Select(ss => new { ss.Key.YearId, ss.Key.Month, SalesAmount = ss.Sum(m => m.Amount) })
                    .ToList();

                #endregion sales calculation

                #region purchase cost

                // Purchases use the same shape as sales, so the purchase totals can be joined on
                // the same key.
                var query5 = DataEntity.Purchases
                    .Where(w => w.BusinessId == BusinessId)
                    .Select(s => new DashboardMonthAmountEntity
                    {
                        YearId = s.YearId,
                        Month = s.InvoiceDate.Month,
                        Amount = s.GrandTotal
                    });

                var purchaseSummary = query5.GroupBy(g => new { g.YearId, g.Month })
                    .Select(ss => new { ss.Key.YearId, ss.Key.Month, PurchaseAmount = ss.Sum(m => m.Amount) })
                    .ToList();

                #endregion purchase cost

                #region till payment (voucher based)

                var paymentVoucherTypeId = (short)ParentVoucherType.Payment;
                var bankWithdrawalVoucherTypeId = (short)ParentVoucherType.BankWithdrawal;

                // Only line items with SerialNumber -1 are counted, on vouchers whose parent type
                // is Payment or BankWithdrawal; the month comes from the voucher's Dated field
                // rather than an invoice date.
                var query6 = DataEntity.VoucherLineItems
                    .Where(w => w.Voucher.BusinessId == BusinessId && w.SerialNumber == -1 &&
                         (w.Voucher.VoucherType.ParentVoucherTypeId == paymentVoucherTypeId || w.Voucher.VoucherType.ParentVoucherTypeId == bankWithdrawalVoucherTypeId))
                        .Select(s => new DashboardMonthAmountEntity
                        {
                            YearId = s.Voucher.YearId,
                            Month = s.Voucher.Dated.Month,
                            Amount = s.Amount
                        });

                var paymentSummary = query6.GroupBy(g => new { g.YearId, g.Month })
                    .Select(ss => new { ss.Key.YearId, ss.Key.Month, PaymentAmount = ss.Sum(m => m.Amount) })
                    .ToList();

                #endregion till payment (voucher based)

                #region till receipt (voucher based)

                var receiptVoucherTypeId = (short)ParentVoucherType.Receipt;
                var bankDepositeVoucherTypeId = (short)ParentVoucherType.BankDeposit;

                // Receipts mirror the payment query but take vouchers whose parent type is Receipt
                // or BankDeposit.
                var query7 = DataEntity.VoucherLineItems
                    .Where(w => w.Voucher.BusinessId == BusinessId && w.SerialNumber == -1 &&
                        (w.Voucher.VoucherType.ParentVoucherTypeId == receiptVoucherTypeId
                        || w.Voucher.VoucherType.ParentVoucherTypeId == bankDepositeVoucherTypeId))
                    .Select(s => new DashboardMonthAmountEntity
                    {
                        YearId = s.Voucher.YearId,
                        Month = s.Voucher.Dated.Month,
                        Amount = s.Amount
                    });

                var receiptSummary = query7.GroupBy(g => new { g.YearId, g.Month })
                    .Select(ss => new { ss.Key.YearId, ss.Key.Month, ReceiptAmount = ss.Sum(m => m.Amount) })
                    .ToList();

                #endregion till receipt (voucher based)

                // first get the financial years, to support the zero valued reports
                // and then get the month range from the system month list
                var full = new List<DashboardYearMonthEntity>();
                var yearList = DataEntity.FinancialYears.Where(w => w.BusinessId == BusinessId)
                    .Select(s => new
                    {
                        s.YearId,
                        s.YearStart,
                        s.YearEnd
                    }).ToList();

                // Months are ordered by OrderSequence, so each year's rows follow that sequence
                // rather than calendar order.
                var sysMonths = DataEntity.SystemMonths.OrderBy(o => o.OrderSequence).ToList();

                foreach (var year in yearList)
                {
                    // Each year gets one row per system month; with 12 system months and 3
                    // financial years, full ends up with 36 rows.
                    var months = sysMonths
                        .Select(m => new DashboardYearMonthEntity
                        {
                            YearId = year.YearId,
                            MonthId = m.MonthId,
                            YearName = year.YearStart.Year == year.YearEnd.Year ? year.YearStart.Year.ToString() : year.YearStart.Year + "-" + year.YearEnd.Year,
                            MonthName = m.MonthName,
                            Sequence = m.OrderSequence,
                            Year = year.YearEnd.Year.ToString()
                        });

                    // If the business has no financial years, full stays empty and the report is
                    // empty even when sales or vouchers exist.
                    full.AddRange(months);
                }

                // All sources are in-memory lists here, so these joins run in LINQ to Objects.
                // MonthId is matched against the calendar month number, so a sale dated in March
                // joins the row whose MonthId is 3. Totals whose year and month have no row in
                // full are dropped.
                var finalReport = from m in full.ToList()
                                  // sales
                                  join saleSummary1 in orderSummary on new { YearId = m.YearId, m.MonthId } equals new { saleSummary1.YearId, MonthId = saleSummary1.Month } into js
                                  from saleFinal in js.DefaultIfEmpty()
                                  // purchase
                                  join purchaseSummary1 in purchaseSummary on new { YearId = m.YearId, m.MonthId } equals new { purchaseSummary1.YearId, MonthId = purchaseSummary1.Month } into p
                                  from purFinal in p.DefaultIfEmpty()
                                      // payment
                                  join paymentSummary1 in paymentSummary on new { YearId = m.YearId, m.MonthId } equals new { paymentSummary1.YearId, MonthId = paymentSummary1.Month } into pay
                                  from payFinal in pay.DefaultIfEmpty()
                                      // receipt
                                  join receiptSummary1 in receiptSummary on new { YearId = m.YearId, m.MonthId } equals new { receiptSummary1.YearId, MonthId = receiptSummary1.Month } into pr
                                  from recFinal in pr.DefaultIfEmpty()
                                  select new DashboardMonthlySummaryEntity
                                  {
                                      // A month with no group on a side gets a null from
                                      // DefaultIfEmpty, which is turned into 0 below. Year is the
                                      // end year of the financial year, so every month of an April
                                      // 2023 to March 2024 year reports "2024".
                                      Month = m.MonthName,
                                      Year = m.Year,
                                      TotalSalesAmount = saleFinal != null ? saleFinal.SalesAmount : 0,
                                      TotalPayment = payFinal != null ? payFinal.PaymentAmount : 0,
                                      TotalPurchaseAmount = purFinal != null ? purFinal.PurchaseAmount : 0,
                                      TotalReceipt = recFinal != null ? recFinal.ReceiptAmount : 0,
                                      MonthOrder = m.Sequence
                                  };
                // Rows keep the order of yearList and then OrderSequence; MonthOrder carries that
                // sequence so callers can sort again.
                return finalReport.ToList();
            }
        }
    }
}
