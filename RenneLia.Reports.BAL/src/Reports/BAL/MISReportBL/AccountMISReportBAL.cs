/*
 * Builds account-level MIS figures for the current business and year from sales, purchases and the
 * account ledger. The three monthly methods project their rows into the private AccountMonthAmount
 * shape, with state and dealer-type names that fall back to empty strings, and materialise them.
 * They then pass the rows to ToMonthly, which groups them per account and spreads the amounts over
 * twelve month columns through AddToMonth. GetDefaulterList and GetBuyerCategorization read ledger
 * postings and sales line items directly and aggregate them in memory after ToList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Enums;
using RenneLia.Reports.Entities.MISReportEntity;

namespace RenneLia.Reports.BAL.MISReportBL
{
    /// <summary>
    /// Account MIS figures for the business and year given to the base class: monthly sales,
    /// purchase and closing movement per account, defaulting buyers and buyer categories.
    /// </summary>
    public class AccountMISReportBAL : ReportBaseClass
    {
        public AccountMISReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// Adds an amount to the month column (April to March) of the calendar month given.
        /// </summary>
        private static void AddToMonth(AccountMonthlyClosingMISEntity entity, int month, decimal amount)
        {
            // The key is the calendar month from DateTime.Month, which is always 1 to 12, so every
            // call lands in one column. The amount is added rather than assigned, so rows of one
            // month accumulate: 500 and 300 in May leave May at 800.
            switch (month)
            {
                case 1: entity.January += amount; break;
                case 2: entity.February += amount; break;
                case 3: entity.March += amount; break;
                case 4: entity.April += amount; break;
                case 5: entity.May += amount; break;
                case 6: entity.June += amount; break;
                case 7: entity.July += amount; break;
                case 8: entity.August += amount; break;
                case 9: entity.September += amount; break;
                case 10: entity.October += amount; break;
                case 11: entity.November += amount; break;
                case 12: entity.December += amount; break;
            }
        }

        /// <summary>
        /// One row shape for all three monthly queries, so ToMonthly serves sales, purchases and
        /// ledger movement alike; for ledger rows Amount is already signed.
        /// </summary>
        private class AccountMonthAmount
        {
            public Guid AccountId { get; set; }
            public string AccountName { get; set; }
            public string GroupName { get; set; }
            public string StateName { get; set; }
            public string DealerType { get; set; }
            public DateTime Dated { get; set; }
            public decimal Amount { get; set; }
        }

        /// <summary>
        /// Groups by account id together with its display fields, so each account yields one
        /// entity. Each of its rows is added into its month through AddToMonth, and months with no
        /// rows are not touched. The result is sorted by account name.
        /// </summary>
        private static List<AccountMonthlyClosingMISEntity> ToMonthly(IEnumerable<AccountMonthAmount> rows)
        {
            return rows.GroupBy(g => new { g.AccountId, g.AccountName, g.GroupName, g.StateName, g.DealerType })
                .Select(s =>
                {
                    var entity = new AccountMonthlyClosingMISEntity
                    {
                        AccountId = s.Key.AccountId,
                        AccountName = s.Key.AccountName,
                        GroupName = s.Key.GroupName,
                        StateName = s.Key.StateName,
                        DealerType = s.Key.DealerType
                    };
                    foreach (var row in s)
                    {
                        AddToMonth(entity, row.Dated.Month, row.Amount);
                    }
                    return entity;
                }).OrderBy(o => o.AccountName).ToList();
        }

        /// <summary>
        /// Sales invoice totals per customer and month of the year.
        /// </summary>
        public List<AccountMonthlyClosingMISEntity> GetAccountsMonthlySales()
        {
            using (InitDataEntity())
            {
                // Every sale of the year counts, keyed by CustomerId, dated by InvoiceDate and
                // valued at the whole invoice's GrandTotal; a missing state or dealer type becomes
                // an empty string, so accounts without them still group together.
                var rows = DataEntity.Sales.Where(w => w.BusinessId == BusinessId && w.YearId == YearId)
                    .Select(s => new AccountMonthAmount
                    {
                        AccountId = s.CustomerId,
                        AccountName = s.Account.AccountName,
                        GroupName = s.Account.AccountGroup.GroupName,
                        StateName = s.Account.AccountMailingAddress != null && s.Account.AccountMailingAddress.State != null ? s.Account.AccountMailingAddress.State.StateName : "",
                        DealerType = s.Account.AccountOption != null && s.Account.AccountOption.TaxDealerType != null ? s.Account.AccountOption.TaxDealerType.TypeName : "",
                        Dated = s.InvoiceDate,
                        Amount = s.GrandTotal
                    }).ToList();
                return ToMonthly(rows);
            }
        }

        /// <summary>
        /// Purchase invoice totals per supplier and month of the year.
        /// </summary>
        public List<AccountMonthlyClosingMISEntity> GetAccountsMonthlyPurchase()
        {
            using (InitDataEntity())
            {
                // Mirrors the sales query for purchases, keyed by SupplierId.
                var rows = DataEntity.Purchases.Where(w => w.BusinessId == BusinessId && w.YearId == YearId)
                    .Select(s => new AccountMonthAmount
                    {
                        AccountId = s.SupplierId,
                        AccountName = s.Account.AccountName,
                        GroupName = s.Account.AccountGroup.GroupName,
                        StateName = s.Account.AccountMailingAddress != null && s.Account.AccountMailingAddress.State != null ? s.Account.AccountMailingAddress.State.StateName : "",
                        DealerType = s.Account.AccountOption != null && s.Account.AccountOption.TaxDealerType != null ? s.Account.AccountOption.TaxDealerType.TypeName : "",
                        Dated = s.InvoiceDate,
                        Amount = s.GrandTotal
                    }).ToList();
                return ToMonthly(rows);
            }
        }

        /// <summary>
        /// Net ledger movement (debit less credit) per customer or supplier account and month;
        /// the caller carries the running balance from month to month.
        /// </summary>
        public List<AccountMonthlyClosingMISEntity> GetAccountsMonthlyClosing()
        {
            using (InitDataEntity())
            {
                // The enum values are cast to short in locals before the query, so the query
                // compares AccountTypeId with plain short values.
                short customer = (short)AccountTypeEnum.Customer;
                short supplier = (short)AccountTypeEnum.Supplier;
                // Only customer and supplier accounts are read. Each posting adds debit minus
                // credit to its month: a debit of 1000 and a credit of 400 in June add 600 to
                // June, and a lone credit of 250 takes 250 off.
                var rows = DataEntity.AccountLedgers.Where(w => w.BusinessId == BusinessId && w.YearId == YearId
                        && (w.Account.AccountTypeId == customer || w.Account.AccountTypeId == supplier))
                    .Select(s => new AccountMonthAmount
                    {
                        AccountId = s.AccountId,
                        AccountName = s.Account.AccountName,
                        GroupName = s.Account.AccountGroup.GroupName,
                        StateName = s.Account.AccountMailingAddress != null && s.Account.AccountMailingAddress.State != null ? s.Account.AccountMailingAddress.State.StateName : "",
                        DealerType = s.Account.AccountOption != null && s.Account.AccountOption.TaxDealerType != null ? s.Account.AccountOption.TaxDealerType.TypeName : "",
                        Dated = s.TransactionDate,
                        Amount = s.DebitAmount - s.CreditAmount
                    }).ToList();
                return ToMonthly(rows);
            }
        }

        /// <summary>
        /// Accounts of the type that owe money (debit balance) and have paid nothing since the
        /// date: their last credit posting is before it, or there is none.
        /// </summary>
        public List<DefaulterAccountEntity> GetDefaulterList(DateTime date, AccountTypeEnum accountType)
        {
            using (InitDataEntity())
            {
                // Cast outside the query for the same reason as in the monthly closing method.
                short accountTypeId = (short)accountType;
                // All postings of the year for this account type are loaded; balances and payment
                // dates are worked out in memory below.
                var rows = DataEntity.AccountLedgers.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.Account.AccountTypeId == accountTypeId)
                    .Select(s => new
                    {
                        s.AccountId,
                        s.Account.AccountName,
                        s.Account.AccountGroup.GroupName,
                        StateName = s.Account.AccountMailingAddress != null && s.Account.AccountMailingAddress.State != null ? s.Account.AccountMailingAddress.State.StateName : "",
                        DealerType = s.Account.AccountOption != null && s.Account.AccountOption.TaxDealerType != null ? s.Account.AccountOption.TaxDealerType.TypeName : "",
                        s.TransactionDate,
                        s.DebitAmount,
                        s.CreditAmount
                    }).ToList();

                // Read once, so every row's AbsentDays counts from the same day.
                var today = DateTime.Today;
                // Per account, Balance is total debit less total credit. LastPayment is the latest
                // date of a posting with a credit above zero, or null when there is none, because
                // Max over nullable dates gives null for an empty set. LastTransaction is the
                // latest posting date. Only accounts with a positive balance and no payment on or
                // after date are kept. AbsentDays counts whole days from the last payment, or else
                // the last posting, up to today: a last payment on the 1st read on the 31st gives
                // 30. Because only positive balances pass, DrCr is always Dr.
                return rows.GroupBy(g => new { g.AccountId, g.AccountName, g.GroupName, g.StateName, g.DealerType })
                    .Select(s => new
                    {
                        s.Key,
                        Balance = s.Sum(m => m.DebitAmount - m.CreditAmount),
                        LastPayment = s.Where(w => w.CreditAmount > 0).Select(p => (DateTime?)p.TransactionDate).Max(),
                        LastTransaction = s.Max(m => m.TransactionDate)
                    })
                    .Where(w => w.Balance > 0 && (!w.LastPayment.HasValue || w.LastPayment.Value < date))
                    .Select(s => new DefaulterAccountEntity
                    {
                        AccountId = s.Key.AccountId,
                        AccountName = s.Key.AccountName,
                        GroupName = s.Key.GroupName,
                        StateName = s.Key.StateName,
                        DealerType = s.Key.DealerType,
                        LastTransactionDate = s.LastPayment ?? s.LastTransaction,
                        BalanceAmount = s.Balance,
                        DrCr = "Dr",
                        AbsentDays = (today - (s.LastPayment ?? s.LastTransaction).Date).Days
                    }).OrderByDescending(o => o.AbsentDays).ThenBy(o => o.AccountName).ToList();
            }
        }

        /// <summary>
        /// Puts the buyers of the period into the category whose ranges they fall in: months with a
        /// purchase, invoices, distinct products, amount and quantity. A range whose upper bound
        /// is zero has no upper bound. Never holds the buyers (customers) with no sale in the period.
        /// </summary>
        public BuyerCategorizationSummaryMISEntity GetBuyerCategorization(DateTime startDate, DateTime endDate, BuyerCategorizationSettingEntity setting)
        {
            // Without a setting there is no category to test, so null is returned before any query
            // runs.
            if (setting == null)
            {
                return null;
            }
            using (InitDataEntity())
            {
                // One row per sales line in the inclusive invoice-date range. Every row repeats
                // its invoice's GrandTotal as SalesAmount, which is why the totals below take it
                // only once per SalesId.
                var lines = DataEntity.SalesLineItems.Where(w => w.Sale.BusinessId == BusinessId && w.Sale.YearId == YearId
                        && w.Sale.InvoiceDate >= startDate && w.Sale.InvoiceDate <= endDate)
                    .Select(s => new
                    {
                        s.SalesId,
                        BuyerId = s.Sale.CustomerId,
                        BuyerName = s.Sale.Account.AccountName,
                        SalesAmount = s.Sale.GrandTotal,
                        s.Sale.InvoiceDate,
                        s.ProductBatch.ProductId,
                        s.ProductBatch.Product.ProductName,
                        s.Quantity,
                        s.LineItemAmount
                    }).ToList();

                // The Never category works the other way round: it returns the customer accounts
                // of the business with no line in the period, matched by id through the HashSet.
                // These accounts are read without a year filter and compared in memory. Only the
                // count and the buyer id and name are filled; the other totals are left unset.
                if (setting.BuyerCategory == (short)BuyerCategoryEnum.Never)
                {
                    short customer = (short)AccountTypeEnum.Customer;
                    var buyerIds = new HashSet<Guid>(lines.Select(s => s.BuyerId));
                    var never = DataEntity.Accounts.Where(w => w.BusinessId == BusinessId && w.AccountTypeId == customer).ToList().Where(w => !buyerIds.Contains(w.AccountId)).ToList();
                    return new BuyerCategorizationSummaryMISEntity
                    {
                        BuyerCategoryType = setting.BuyerCategory,
                        BuyerCount = never.Count,
                        BuyerCategorizationDetail = never.Select(s => new BuyerCategorizationMISEntity { BuyerId = s.AccountId, BuyerName = s.AccountName }).OrderBy(o => o.BuyerName).ToList()
                    };
                }

                // A till of zero or less means no upper bound, and both bounds are inclusive. With
                // from 3 and till 0, a buyer with 7 months passes; with from 3 and till 5, the
                // same buyer fails. Integer counts widen to decimal for the test.
                Func<decimal, decimal, decimal, bool> inRange = (value, from, till) => value >= from && (till <= 0 || value <= till);
                // A buyer must fall within all five ranges. Months are distinct calendar months,
                // so March of two calendar years counts once. Invoices are distinct SalesId
                // values. The amount takes each invoice's total once, so an invoice of 1000 with
                // three lines counts as 1000, not 3000. The quantity sums every line. SelectMany
                // then flattens the passing buyers back into their lines.
                var buyers = lines.GroupBy(g => g.BuyerId).Where(b =>
                        inRange(b.Select(s => s.InvoiceDate.Month).Distinct().Count(), setting.MonthCountFrom, setting.MonthCountTill)
                        && inRange(b.Select(s => s.SalesId).Distinct().Count(), setting.TransactionCountFrom, setting.TransactionCountTill)
                        && inRange(b.Select(s => s.ProductId).Distinct().Count(), setting.SoldProductCountFrom, setting.SoldProductCountTill)
                        && inRange(b.GroupBy(s => s.SalesId).Sum(s => s.First().SalesAmount), setting.SoldAmountTotalFrom, setting.SoldAmountTotalTill)
                        && inRange(b.Sum(s => s.Quantity), setting.SoldQuantityTotalFrom, setting.SoldQuantityTotalTill))
                    .SelectMany(s => s).ToList();

                // Totals cover the lines of the passing buyers, with the same once-per-invoice
                // rule for the amount. Each detail row covers one buyer, product and calendar
                // month. SoldQuantity and ProductSalesValue sum that product's lines, while
                // SalesAmount is the full total of each invoice holding that product in that
                // month, so two products on one invoice both show the whole invoice.
                return new BuyerCategorizationSummaryMISEntity
                {
                    BuyerCategoryType = setting.BuyerCategory,
                    BuyerCount = buyers.Select(s => s.BuyerId).Distinct().Count(),
                    TransactionCount = buyers.Select(s => s.SalesId).Distinct().Count(),
                    SoldProductCount = buyers.Select(s => s.ProductId).Distinct().Count(),
                    SoldAmountTotal = buyers.GroupBy(g => g.SalesId).Sum(s => s.First().SalesAmount),
                    SoldQuantityTotal = buyers.Sum(s => s.Quantity),
                    BuyerCategorizationDetail = buyers.GroupBy(g => new { g.BuyerId, g.BuyerName, g.ProductId, g.ProductName, g.InvoiceDate.Month })
                        .Select(s => new BuyerCategorizationMISEntity
                        {
                            BuyerId = s.Key.BuyerId,
                            BuyerName = s.Key.BuyerName,
                            ProductId = s.Key.ProductId,
                            ProductName = s.Key.ProductName,
                            Month = s.Key.Month,
                            SoldQuantity = s.Sum(m => m.Quantity),
                            ProductSalesValue = s.Sum(m => m.LineItemAmount),
                            SalesAmount = s.GroupBy(g => g.SalesId).Sum(i => i.First().SalesAmount)
                        }).OrderBy(o => o.BuyerName).ThenBy(o => o.ProductName).ToList()
                };
            }
        }
    }
}
