/*
 * Builds the dashboard's report lists from the shared dataAccess source: the months of the
 * financial year that contains today, a monthly total of sales, purchases, payments and receipts,
 * a yearly and a monthly breakdown of state sales amounts, the ten products with the highest net
 * quantity, and a list of not-selling products. GetMonthAndFinancialYearReport supplies the year
 * and month grid that the monthly summary joins every total onto, so months with no activity still
 * appear with zero amounts. GetFinancialYearsFromFilter and GetMonthFromFilter drive the state
 * sales monthly report. GetLastDateByTransactionType gives the fallback date for the not-selling
 * list.
 */
using RenneLia.BusinessLayer;
using RenneLia.Enums;
using RenneLia.Reports.Entities;
using RenneLia.Reports.Entities.ReportEntity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using RenneLia.Common;
using RenneLia.Master.Account.Entities;
using RenneLia.DAL.ReportData;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.BAL.Masters.AccountMastersBAL;

namespace RenneLia.BAL.Reports
{
    public partial class DashboardReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Get Year and Month Details
        /// </summary>
        /// <returns>List of Years with its Months</returns>
        public List<DashboardYearMonthEntity> GetMonthAndFinancialYearReport()
        {
            List<DashboardYearMonthEntity> monthsPerFinancialYear = new List<DashboardYearMonthEntity>();

            // The "on 1 equals 1" join has a constant key on both sides, so it pairs every month
            // with every financial year that contains today. The where clause then keeps only
            // months lying wholly inside that year. If no financial year contains today, the
            // result is empty, and so is every report built on it.
            monthsPerFinancialYear = (from FinYear in dataAccess.FinancialYears.Where(fy => fy.FromDate <= DateTime.Today &&
                                                            fy.ToDate >= DateTime.Today)
                                      join month in dataAccess.Months
                                on 1 equals 1
                                      where month.FromDate >= FinYear.FromDate
                                      && month.ToDate <= FinYear.ToDate
                                      select new DashboardYearMonthEntity()
                                      {
                                          // YearId and MonthId form the composite key that
                                          // GetSalesSummaryReport uses to attach each total to its
                                          // slot.
                                          YearId = FinYear.Id,
                                          MonthId = month.Id,
                                          YearFromDate = FinYear.FromDate,
                                          MonthFromDate = month.FromDate,
                                          YearToDate = FinYear.ToDate,
                                          MonthToDate = month.ToDate
                                      }).ToList();

            return monthsPerFinancialYear;
        }

        /// <summary>
        /// Get Sales Summary Report
        /// </summary>
        /// <returns>List of Sales Summary</returns>
        public List<DashboardMonthlySummaryEntity> GetSalesSummaryReport()
        {
            // Each summary below is computed in memory against this list, and the final join emits
            // exactly one output row per entry in it.
            var monthAndFinYearList = GetMonthAndFinancialYearReport();

            #region Sales

            // The group join with DefaultIfEmpty is followed by a "not null" test, so months
            // without sales lines drop out here and are zero-filled later. Each line's
            // BilledDateAD is also mapped back to the first financial year containing it. Lines
            // that share a month id but were billed in a different financial year are therefore
            // excluded.
            var saleSummary = (from m in monthAndFinYearList
                                join s in dataAccess.SalesLineItems
                                on m.MonthId equals s.Month into saleMonths
                                select new { m, saleSummary1 = saleMonths.DefaultIfEmpty() } into sale
                                from saleSummary1 in sale.saleSummary1
                                where saleSummary1 != null && sale.m.YearId == dataAccess.FinancialYears.Where(y => (y.FromDate <= saleSummary1.BilledDateAD) && (y.ToDate >= saleSummary1.BilledDateAD)).Select(y => y.Id).FirstOrDefault()
                                group saleSummary1 by new { sale.m.YearId, sale.m.MonthId } into saleFinal
                                select new
                                {
                                    // The null-coalescing operator binds more loosely than + and
                                    // -, so "?? 0m" applies to the whole expression. Only
                                    // SalesAmount skips PR and AD rows; discounts and VAT are
                                    // summed over every row. Example: an S row of 100 and a PR row
                                    // of 50, with total discount 10 and total VAT 13, give 100 -
                                    // 10 + 13 = 103.
                                    saleFinal.Key.YearId,
                                    Month = saleFinal.Key.MonthId,
                                    Sales = (decimal?)saleFinal.Where(s => s.TransactionType != TransactionType.PR && s.TransactionType != TransactionType.AD).Sum(s => s.SalesAmount) - (decimal?)saleFinal.Sum(s => s.DiscountAmount) + (decimal?)saleFinal.Sum(s => s.VatAmount) ?? 0m
                                }).ToList();

            #endregion

            #region Purchase

            // Mirrors the sales query for purchase lines. Rows whose billing date falls in another
            // financial year are dropped the same way, and months without purchases are left for
            // the final join to zero-fill.
            var purchaseSummary = (from m in monthAndFinYearList
                                    join p in dataAccess.PurchaseLineItems
                                    on m.MonthId equals p.Month into purchaseMonths
                                    select new { m, purchaseSummary1 = purchaseMonths.DefaultIfEmpty() } into purchase
                                    from purchaseSummary1 in purchase.purchaseSummary1
                                    where purchaseSummary1 != null && purchase.m.YearId == dataAccess.FinancialYears.Where(y => (y.FromDate <= purchaseSummary1.BilledDateAD) && (y.ToDate >= purchaseSummary1.BilledDateAD)).Select(y => y.Id).FirstOrDefault()
                                    group purchaseSummary1 by new { purchase.m.YearId, purchase.m.MonthId } into purFinal
                                    select new
                                    {
                                        // PBR and SAD rows are left out of the amount sum only;
                                        // discount and VAT still cover every row in the group, and
                                        // the amount field read is SalesAmount.
                                        purFinal.Key.YearId,
                                        Month = purFinal.Key.MonthId,
                                        Purchases = (decimal?)purFinal.Where(p => p.TransactionType != TransactionType.PBR && p.TransactionType != TransactionType.SAD).Sum(p => p.SalesAmount) - (decimal?)purFinal.Sum(p => p.DiscountAmount) + (decimal?)purFinal.Sum(p => p.VatAmount) ?? 0m
                                    }).ToList();


            #endregion

            #region Payment

            // Payments are summed on Amount without any transaction-type filter. Month and year
            // matching works as in the sales query.
            var paymentSummary = (from m in monthAndFinYearList
                                   join pay in dataAccess.PaymentLineItems
                                   on m.MonthId equals pay.Month into paymentMonths
                                   select new { m, paymentSummary1 = paymentMonths.DefaultIfEmpty() } into pay
                                   from paymentSummary1 in pay.paymentSummary1
                                   where paymentSummary1 != null && pay.m.YearId == dataAccess.FinancialYears.Where(y => (y.FromDate <= paymentSummary1.BilledDateAD) && (y.ToDate >= paymentSummary1.BilledDateAD)).Select(y => y.Id).FirstOrDefault()
                                   group paymentSummary1 by new { pay.m.YearId, pay.m.MonthId } into payFinal
                                   select new
                                   {
                                       payFinal.Key.YearId,
                                       Month = payFinal.Key.MonthId,
                                       Payment = (decimal?)payFinal.Sum(p => p.Amount) ?? 0m
                                   }).ToList();

            #endregion

            #region Receipt

            // Receipts follow the same pattern as payments: a plain sum of Amount per financial
            // year and month.
            var receiptSummary = (from m in monthAndFinYearList
                                   join rec in dataAccess.ReceiptLineItems
                                   on m.MonthId equals rec.Month into receiptMonths
                                   select new { m, receiptSummary1 = receiptMonths.DefaultIfEmpty() } into rec
                                   from receiptSummary1 in rec.receiptSummary1
                                   where receiptSummary1 != null && rec.m.YearId == dataAccess.FinancialYears.Where(y => (y.FromDate <= receiptSummary1.BilledDateAD) && (y.ToDate >= receiptSummary1.BilledDateAD)).Select(y => y.Id).FirstOrDefault()
                                   group receiptSummary1 by new { rec.m.YearId, rec.m.MonthId } into recFinal
                                   select new
                                   {
                                       recFinal.Key.YearId,
                                       Month = recFinal.Key.MonthId,
                                       Receipt = (decimal?)recFinal.Sum(r => r.Amount) ?? 0m
                                   }).ToList();

            #endregion

            // Four left joins on an anonymous {Year, Month} key attach each total to its grid
            // slot. Anonymous types compare by value only when property names and types match,
            // which is why both sides are projected to Year and Month. Each summary holds at most
            // one row per key, so every grid entry yields exactly one output row.
            var summaryReport = from m in monthAndFinYearList
                                join s in saleSummary
                                on new { Year = m.YearId, Month = m.MonthId } equals new { Year = s.YearId, Month = s.Month } into saleSummary1
                                from saleFinal in saleSummary1.DefaultIfEmpty()
                                join p in purchaseSummary
                                on new { Year = m.YearId, Month = m.MonthId } equals new { Year = p.YearId, Month = p.Month } into purchaseSummary1
                                from purFinal in purchaseSummary1.DefaultIfEmpty()
                                join py in paymentSummary
                                on new { Year = m.YearId, Month = m.MonthId } equals new { Year = py.YearId, Month = py.Month } into paymentSummary1
                                from payFinal in paymentSummary1.DefaultIfEmpty()
                                join r in receiptSummary
                                on new { Year = m.YearId, Month = m.MonthId } equals new { Year = r.YearId, Month = r.Month } into receiptSummary1
                                from recFinal in receiptSummary1.DefaultIfEmpty()
                                select new DashboardMonthlySummaryEntity
                                {
                                    // A fresh Guid is made each time the query is enumerated. It
                                    // is materialised once below, so the ids in a returned list
                                    // are stable, but they differ between calls.
                                    Id = Guid.NewGuid(),
                                    YearId = m.YearId,
                                    MonthId = m.MonthId,
                                    SalesAmount = saleFinal != null ? saleFinal.Sales : 0,
                                    PurchaseAmount = purFinal != null ? purFinal.Purchases : 0,
                                    PaymentAmount = payFinal != null ? payFinal.Payment : 0,
                                    ReceiptAmount = recFinal != null ? recFinal.Receipt : 0
                                };

            return summaryReport.ToList();
        }

        /// <summary>
        /// Get State Sales Yealy Report
        /// </summary>
        /// <returns>List of Sales Yearly Report</returns>
        public List<DashboardStateSalesYealyEntity> GetStateSalesYealyReport()
        {
            // Builds one "Any" row per current financial year, then adds a row for every
            // combination of TransactionStateCfg value and TransactionStateAmount value. Union
            // discards identical rows. Joining on StateId against VoucherTypes.UniqueIdentifier
            // drops any combination with no matching voucher type. The cash or bank update flag of
            // that voucher type then decides whether the year's SalesAmountTE or SalesAmountIE is
            // used.
            var report = dataAccess.FinancialYears
                .Where(x => x.FromDate <= DateTime.Today &&
                            x.ToDate >= DateTime.Today)
                .Select(x => new
                {
                    x.Id, TransactionType = TransactionMasterCfg.Any.ToString(), StateConfig = TransactionStateAmount.Any, StateId = TransactionStateAmount.Any.AutoNumberStartWith
                })
                .Union(from t in dataAccess.FinancialYears
                       where t.FromDate <= DateTime.Today &&
                             t.ToDate >= DateTime.Today
                       from s in TransactionStateCfg.AsEnumerable()
                       from c in TransactionStateAmount.AsEnumerable()
                       select new
                       {
                           // StateId comes from the amount configuration's AutoNumberStartWith, so
                           // the transaction-type value has no effect on which voucher type is
                           // matched.
                           t.Id, TransactionType = s.ToString(), StateConfig = c, StateId = c.AutoNumberStartWith
                       })
                .Join(dataAccess.VoucherTypes
                    , t => t.StateId
                    , std => std.UniqueIdentifier
                    , (t, std) => new
                    {
                        t.Id,
                        t.TransactionType,
                        StateConfig = t.StateConfig.AmtField,
                        AmountToConsider = t.StateConfig == TransactionStateAmount.CashAmount ? std.UpdateCashAmount : std.UpdateBankAmount
                    })
                .Join(dataAccess.FinancialYears
                    , t => t.Id
                    , s => s.Id
                    , (t, s) => new
                    {
                        t.Id,
                        t.TransactionType,
                        t.StateConfig,
                        Amount = t.AmountToConsider ? s.SalesAmountTE : s.SalesAmountIE
                    })
                .OrderBy(x => x.TransactionType);

            // The rows are handed over as dynamic objects. BuildDynamicEntity receives the list by
            // reference with "Id" and "TransactionType" as arguments, so it can replace the list.
            var reportList = report.ToList<dynamic>();
            BuildDynamicEntity(ref reportList, null, "Id", "TransactionType", true);

            // Every member read below, such as R_A or Advance_Settlement_Debit_Column, must exist
            // on each item left by BuildDynamicEntity. Each must also hold a value castable to
            // decimal, or the dynamic binder throws at run time. Id must likewise be a Guid.
            return reportList.Cast<object>().ToList().LINQCastedSelect<RenneLia.Reports.Entities.ReportEntity.DashboardStateSalesYealyEntity>(lastReport => new RenneLia.Reports.Entities.ReportEntity.DashboardStateSalesYealyEntity
            {
                Id = (Guid)lastReport.Id,
                RECEIPTSAMOUNT = (decimal)lastReport.R_A,
                RECEIPTSAMOUNTADVANCE = (decimal)lastReport.RAD_A,
                RECEIPTSAMOUNTNRT = (decimal)lastReport.RNRT_A,
                SALESAMOUNT = (decimal)lastReport.S_A,
                PAYMENTSAMOUNT = (decimal)lastReport.P_A,
                PAYMENTSAMOUNTADVANCE = (decimal)lastReport.PAD_A,
                PAYMENTSAMOUNTNRT = (decimal)lastReport.PNRT_A,
                SALESRETURNAMOUNT = (decimal)lastReport.PBR_A,
                PURCHASERETURNAMOUNT = (decimal)lastReport.SR_A,
                ADVANCERECEIPTAMOUNT = (decimal)lastReport.SAR_A,
                ADVANCEPAYMENTAMOUNT = (decimal)lastReport.PAD_A,
                ADVANCEREFUNDAMOUNT = (decimal)lastReport.PAR_A,
                PURCHASEAMOUNT = (decimal)lastReport.P_A,
                ADVANCESETTLEMENTDEBIT = (decimal)lastReport.Advance_Settlement_Debit_Column,
                ADVANCESETTLEMENTCREDIT = (decimal)lastReport.Advance_Settlement_Credit_Column
            }).ToList();
        }

        /// <summary>
        /// Get State Sales Monthly Report
        /// </summary>
        /// <returns>List of Sales Monthly Report</returns>
        public List<DashboardStateSalesMonthlyEntity> GetStateSalesMonthlyReport(bool isCurrentFinancialYear)
        {
            #region Get State Sales Monthly Report

            // AsEnumerable forces the join to run in memory. A sales item matches a year only when
            // its BilledDateAD equals the year's FromDateAD exactly. A year with no matching item
            // still yields one row with empty type and state, Guid.Empty and today's date. Rows
            // are then grouped per year, transaction type and state, and AmountAD is summed into
            // AmountADGet.
            var stateSalesMonthlyReportList = (from fy in GetFinancialYearsFromFilter().AsEnumerable()
                                               join si in dataAccess.SalesItems.AsEnumerable()
                                               on fy.FromDateAD equals si.BilledDateAD into g
                                               from suby in g.DefaultIfEmpty()
                                               select new DashboardStateSalesMonthlyEntity()
                                               {
                                                   YearFromDate = fy.FromDateAD,
                                                   YearToDate = fy.ToDateAD,
                                                   YearUniqueIdentifier = fy.UniqueIdentifier,
                                                   TransactionType = suby != null ? suby.TransactionType : "",
                                                   StateNameConfig = suby != null ? suby.StateName : "",
                                                   StateUniqueIdentifier = suby != null ? suby.StateUniqueIdentifier : Guid.Empty,
                                                   BilledDateAD = suby != null ? suby.BilledDateAD : DateTime.Today,
                                               })
                                              .GroupBy(x => new { x.YearFromDate, x.YearToDate, x.YearUniqueIdentifier, x.TransactionType, x.StateNameConfig, x.StateUniqueIdentifier },
                                                        (key, val) => new DashboardStateSalesMonthlyEntity()
                                                        {
                                                            YearFromDate = key.YearFromDate,
                                                            YearToDate = key.YearToDate,
                                                            YearUniqueIdentifier = key.YearUniqueIdentifier,
                                                            TransactionType = key.TransactionType,
                                                            StateNameConfig = key.StateNameConfig,
                                                            StateUniqueIdentifier = key.StateUniqueIdentifier,
                                                            AmountADGet = val.Sum(x => x.AmountAD)
                                                        }).ToList();

            #endregion

            #region Get Month data and SystemMonth Data 

            // Maps each filtered month to every system month whose range contains its start date.
            // When isCurrentFinancialYear is false, the system month must also overlap the
            // filtered month's range; when it is true, that extra test is skipped. The query is
            // deferred, so it runs again for each state sales row in the cross join below.
            var months = (from m in GetMonthFromFilter()
                          from s in dataAccess.Months.AsEnumerable()
                          where m.FromDateAD >= s.FromDate && m.FromDateAD <= s.ToDate
                          &&
                          ((!isCurrentFinancialYear && (s.FromDate <= m.ToDateAD && s.ToDate >= m.FromDateAD))
                            || isCurrentFinancialYear == true)    //Extra filter to achieve the data if current financial year as there is no date interval
                                                                //Month selected overlapped with Current Financial Year date interval - Monthly Report Breakage Scenario
                          select new { s.FromDate, s.ToDate, s.Id });




            #endregion

            #region Jointing

            // The cross join copies each state sales total onto every matched month, so all months
            // carry the same figure. Grouping then sums rows that share a month id. Example: a
            // total of 500 with month id 3 matched twice gives 1000 for month 3.
            var reportList = (from s in stateSalesMonthlyReportList
                              from m in months
                              select new DashboardStateSalesMonthlyTempEntity()
                              {
                                  // Every row gets Guid.Empty as its Id, so Id cannot tell rows
                                  // apart in the returned list.
                                  Id = Guid.Empty,
                                  YearId = s.YearUniqueIdentifier,
                                  TransactionType = s.TransactionType,
                                  StateName = s.StateNameConfig,
                                  StateId = s.StateUniqueIdentifier,
                                  MonthId = m.Id,
                                  Amount = s.AmountADGet
                              })
                              .GroupBy(x => new { x.YearId, x.TransactionType, x.StateName, x.StateId, x.MonthId })
                              .Select(x => new DashboardStateSalesReportDataTempEntity
                              {
                                  YearId = x.Key.YearId,
                                  MonthId = x.Key.MonthId,
                                  TransactionType = x.Key.TransactionType,
                                  StateName = x.Key.StateName,
                                  StateId = x.Key.StateId,
                                  Amount = x.Sum(xa => xa.Amount)
                              })
                              .OrderBy(x => x.MonthId);

            #endregion

            // Sorting on "Id != 12" puts false first, so month 12 comes before 1 to 11, giving the
            // order 12, 1, 2, …, 11.
            var systemMonths = dataAccess.SystemMonths.OrderBy(x => x.Id != 12)
                            .ThenBy(x => x.Id);
            // Each report row is paired with every filtered financial year and then joined to its
            // system month. Rows whose MonthId has no system month are dropped. Month 12 takes the
            // calendar year of the financial year's end date, and every other month takes the year
            // of its start date. Example: for a year running from July of Y to July of Y+1, month
            // 12 dates to Y+1 and month 3 to Y.
            var reportData = (from x in reportList.AsEnumerable()
                              from fy in GetFinancialYearsFromFilter().AsEnumerable()
                              join sm in systemMonths.AsEnumerable()
                              on x.MonthId equals sm.Id
                              select new
                              {
                                  // new DateTime(year, MonthId, 1) throws
                                  // ArgumentOutOfRangeException unless MonthId is between 1 and
                                  // 12. Both state name fields are set to the all-states constant,
                                  // whatever state the row came from.
                                  Id = x.Id,
                                  YearId = x.YearId,
                                  MonthId = sm.Id,
                                  YearNeeded = sm.Id == 12 ? fy.ToDateAD.Year : fy.FromDateAD.Year,
                                  x.TransactionType,
                                  x.StateName,
                                  x.StateId,
                                  x.Amount
                              })
                              .Select(x => new RenneLia.Reports.Entities.ReportEntity.DashboardStateSalesMonthlyEntity
                              {
                                  Id = x.Id,
                                  YearId = x.YearId,
                                  MonthId = x.MonthId,
                                  YearUniqueIdentifier = x.YearId,
                                  TransactionType = x.TransactionType,
                                  StateNameConfig = TransactionStateAmount.AmtField_AllStates,
                                  StateNameCurrent = TransactionStateAmount.AmtField_AllStates,
                                  BilledDateAD = new DateTime(x.YearNeeded, x.MonthId, 1).Date,
                                  Amount = x.Amount
                              });

            return reportData.ToList();
        }

        /// <summary>
        /// Get Top ten sold products Report
        /// </summary>
        /// <returns>List of Top Products</returns>
        public List<DashboardTopProductSaleEntity> GetTopProductsSaleReport()
        {
            // All sales items are loaded into memory once, and both quantity queries below run
            // over that copy. The product code and unit lookups inside them still query dataAccess
            // once per product group.
            var saleSummary1 = (from si in dataAccess.SalesItems
                                select new { si }).ToList();

            // Transaction types are compared as strings against the enum names. Rows of these six
            // types add to quantity. Each group is keyed on both ProductUID and ProductName;
            // product code and unit come from the first matching product, or null if none. The
            // batch number is taken from the group's first row.
            var qtyPlus = (from t in saleSummary1

                           where t.si.TransactionType == TransactionType.CR.ToString() ||
                                t.si.TransactionType == TransactionType.CRR.ToString() ||
                                t.si.TransactionType == TransactionType.RNRT.ToString() ||
                                t.si.TransactionType == TransactionType.S.ToString() ||
                                t.si.TransactionType == TransactionType.SBR.ToString() ||
                                t.si.TransactionType == TransactionType.SPV.ToString()

                           group t.si by new { t.si.ProductUID, t.si.ProductName } into saleFinal
                           select new DashboardTopProductSaleEntity
                           {
                               ProductName = saleFinal.Key.ProductName,
                               ProductCode = (from p in dataAccess.Products where p.UniqueIdentifier == saleFinal.Key.ProductUID select p.ProductCode).FirstOrDefault(),
                               ProductUnits = (from p in dataAccess.Products where p.UniqueIdentifier == saleFinal.Key.ProductUID select p.UnitName).FirstOrDefault(),
                               ProductBatchNo = saleFinal.FirstOrDefault().BatchNumber,
                               ProductBillingPrice = saleFinal.Where(s => s.TransactionType != TransactionType.PR.ToString() && s.TransactionType != TransactionType.AD.ToString()).Sum(s => s.Price) - saleFinal.Sum(s => s.Discount) + saleFinal.Sum(s => s.TaxAmount),
                               Quantity = saleFinal.Sum(s => s.Quantity),
                           }).ToList();

            // Rows of these types subtract from quantity through the negated sum. PBR is one of
            // the included types, yet PBR rows are left out of the price sum while their discount
            // and tax still count.
            var qtyMinus = (from t in saleSummary1
                            where t.si.TransactionType == TransactionType.CN.ToString() ||
                                    t.si.TransactionType == TransactionType.CNA.ToString() ||
                                    t.si.TransactionType == TransactionType.PVB.ToString() ||
                                    t.si.TransactionType == TransactionType.PVS.ToString() ||
                                    t.si.TransactionType == TransactionType.PVSC.ToString() ||
                                    t.si.TransactionType == TransactionType.PBR.ToString() ||
                                    t.si.TransactionType == TransactionType.DNA.ToString() ||
                                    t.si.TransactionType == TransactionType.RR.ToString() ||
                                    t.si.TransactionType == TransactionType.RRC.ToString() ||
                                    t.si.TransactionType == TransactionType.SR.ToString()

                            group t.si by new { t.si.ProductUID, t.si.ProductName } into purchaseFinal
                            select new DashboardTopProductSaleEntity
                            {
                                ProductName = purchaseFinal.Key.ProductName,
                                ProductCode = (from p in dataAccess.Products where p.UniqueIdentifier == purchaseFinal.Key.ProductUID select p.ProductCode).FirstOrDefault(),
                                ProductUnits = (from p in dataAccess.Products where p.UniqueIdentifier == purchaseFinal.Key.ProductUID select p.UnitName).FirstOrDefault(),
                                ProductBatchNo = purchaseFinal.FirstOrDefault().BatchNumber,
                                ProductBillingPrice = purchaseFinal.Where(p => p.TransactionType != TransactionType.PBR.ToString() && p.TransactionType != TransactionType.SAD.ToString()).Sum(p => p.Price) - purchaseFinal.Sum(p => p.Discount) + purchaseFinal.Sum(p => p.TaxAmount),
                                Quantity = -purchaseFinal.Sum(p => p.Quantity),
                            }).ToList();

            // The merge keys on ProductName alone, so different product ids sharing a name are
            // combined. Code, unit, batch and price come from the first entry, which is the
            // positive-quantity one when both exist, because Concat keeps qtyPlus first. Only
            // quantity is netted. Example: 30 sold and 5 returned gives 25. Ties keep their input
            // order, and fewer than ten products returns them all.
            List<DashboardTopProductSaleEntity> topProducts = qtyPlus.Concat(qtyMinus).GroupBy(
                        d => d.ProductName,
                        (key, g) => new DashboardTopProductSaleEntity
                        {
                            ProductName = key,
                            ProductCode = (from d in g select d.ProductCode).FirstOrDefault(),
                            ProductUnits = (from d in g select d.ProductUnits).FirstOrDefault(),
                            ProductBatchNo = (from d in g select d.ProductBatchNo).FirstOrDefault(),
                            ProductBillingPrice = (from d in g select d.ProductBillingPrice).FirstOrDefault(),
                            Quantity = g.Sum(s => s.Quantity),
                        }).OrderByDescending(d => d.Quantity).Take(10).ToList();

            return topProducts;
        }

        /// <summary>
        /// Get Not Selling Products Report
        /// </summary>
        /// <returns>List of Not Selling Products in last 3 months and last 6 months</returns>
        public List<DashboardNotSellingProductsEntity> GetPositiveProductLastTransactionReport()
        {
            // GetNotSellingProductsEntity supplies the product rows. GetLastDateByTransactionType
            // supplies the fallback date, used when the list is empty and as a lower bound
            // otherwise.
            List<DashboardNotSellingProductsEntity> notSellingProducts = GetNotSellingProductsEntity(dataAccess);

            DateTime LastMonthOfLastFinancialDate = GetLastDateByTransactionType();
            // Min would throw on an empty list, so the count check falls back to the computed date
            // in that case.
            DateTime minimumDate = notSellingProducts.Count > 0
                                    ? notSellingProducts.Min(p => p.TransactionDate)
                                    : LastMonthOfLastFinancialDate;

            // A "Product Not Available" row is always appended, so the returned list holds at
            // least one entry. Its date is the earlier of the oldest transaction date and the
            // fallback date. On an empty input this is the fallback date itself.
            notSellingProducts.Add(new DashboardNotSellingProductsEntity
            {
                ProductName = "Product Not Available",
                TransactionStatus = false,
                TransactionDate = minimumDate < LastMonthOfLastFinancialDate ? minimumDate : LastMonthOfLastFinancialDate,
            });

            return notSellingProducts;
        }

        private DateTime GetLastDateByTransactionType()
        {
            // A value of DateTime.MinValue from the shared helper is treated as "no date
            // available" by the test below.
            DateTime fromDateFinYear = ReportSharedBAL.GetFromDateMinByTransactionType();

            // Count() runs the financial year query. With no years, or with no usable start date,
            // the method falls back to today.
            if (dataAccess.FinancialYears.Count() != 0 && fromDateFinYear != DateTime.MinValue)
            {
                // The month comes from DateHelper.CurrentDate, while the quarter test on the next
                // line uses DateTime.Today. Both are taken to refer to the current month.
                int lastMonth = DateHelper.CurrentDate().Month;
                // In January to March, the year is taken from LastDayOfCurrFinYear applied to the
                // start date; otherwise the start date's own year is used. The month is then set
                // to the current month.
                DateTime date = (DateTime.Today.Month < 4) ? fromDateFinYear.LastDayOfCurrFinYear() : fromDateFinYear;
                // DaysInMonth gives the last day of the chosen month in that year, so February is
                // 29 in a leap year and 28 otherwise. Example: current month 2 and year Y give the
                // last day of February in Y.
                int lastDay = DateHelper.NewDate(date.Year, lastMonth, (DateTime.DaysInMonth(date.Year, lastMonth))).Day;
                return DateHelper.NewDate(
                        date.Year,
                        lastMonth,
                        lastDay);
            }
            return DateTime.Today;
        }
    }
}
