/*
 * Builds day-book report data: income and expense account group id lists, a per-product stock
 * position for a date range, and a sundry creditors summary with opening balances. The group lists
 * come from two AccountGroupBAL queries each. The stock report runs a stored procedure and totals
 * its rows in memory. The creditors report reads the db context's AccountLedger set in three
 * passes and merges in-range movements with balances from before the range. The methods do not
 * call each other and share only the db context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities.AccountReportEntity;
using RenneLia.DAL.ReportData;
using RenneLia.DAL.ReportData.ReportEntities;
using RenneLia.Enums;
using RenneLia.Master.AccountMasterEntities;

namespace RenneLia.BAL.Reports
{
    public partial class DayBookReportBAL:ReportBaseClass
    { 
        /// <summary>
        /// Both queries exclude fund-balance groups. The first takes indirect-income groups not
        /// flagged direct, the second every direct-income group, so a group flagged both way
        /// appears only once, through the second query.
        /// </summary>
        public List<Guid> GetIncomeAccountGroups()
        {
            var entities = AccountGroupBAL.GetInstance().GetEntities(s => s.AccountGrpFundBalance==false && s.AccountGrpIndirectIncome == true 
                && s.AccountGrpDirectIncome==false).Select(s => s.GroupId).ToList();
            var entities1 = AccountGroupBAL.GetInstance().GetEntities(s => s.AccountGrpFundBalance == false && s.AccountGrpDirectIncome == true).Select(s => s.GroupId).ToList();
            // Indirect-only ids come first in the result, followed by direct ones.
            entities.AddRange(entities1);
            return entities;
        }
        /// <summary>
        /// Uses the same two-query split as the income method, on the expense flags; the first
        /// query drops direct-expense groups so the two lists never overlap.
        /// </summary>
        public List<Guid> GetExpenseAccountGroups()
        {
            var entities = AccountGroupBAL.GetInstance().GetEntities(s => s.AccountGrpFundBalance == false && s.AccountGrpIndirectExpense == true
                && s.AccountGrpDirectExpense == false).Select(s => s.GroupId).ToList();
            var entities1 = AccountGroupBAL.GetInstance().GetEntities(s => s.AccountGrpFundBalance == false && s.AccountGrpDirectExpense == true).Select(s => s.GroupId).ToList();
            entities.AddRange(entities1);
            return entities;
        }
        public List<DayBookProductReportEntity> GetStockPositionReport(DateTime startDate, DateTime endDate)
        {
            // Enum values are cast to short before becoming SQL parameters; sales return is passed
            // as DebitNote and purchase return as CreditNote.
            var voucherTypeSales =(short)BaseEnum.VoucherType.Sales;
            var voucherTypeSalesReturn =(short)BaseEnum.VoucherType.DebitNote;
            var voucherTypePurchase =(short)BaseEnum.VoucherType.Purchase;
            var voucherTypePurchaseReturn =(short)BaseEnum.VoucherType.CreditNote;
            
            // The procedure can return several rows for one product; they are totalled below.
            var data = db.Database.SqlQuery<DayBookProductReportEntity>("SP_ProductStockPositionReport @StartDate, @EndDate, @VoucherTypeSales, @VoucherTypeSalesReturn, @VoucherTypePurchase, @VoucherTypePurchaseReturn",
                new System.Data.SqlClient.SqlParameter("@StartDate", startDate),
                new System.Data.SqlClient.SqlParameter("@EndDate", endDate),
                new System.Data.SqlClient.SqlParameter("@VoucherTypeSales", voucherTypeSales),
                new System.Data.SqlClient.SqlParameter("@VoucherTypeSalesReturn", voucherTypeSalesReturn),
                new System.Data.SqlClient.SqlParameter("@VoucherTypePurchase", voucherTypePurchase),
                new System.Data.SqlClient.SqlParameter("@VoucherTypePurchaseReturn", voucherTypePurchaseReturn)
                ).ToList();

            // Grouping is by group name, manufacturer name, product id and name. Balance is
            // opening plus inward minus outward, e.g. 10 + 5 - 3 = 12. Products with no inward or
            // outward quantity in the range are dropped even when they hold opening stock.
            var stockReport = data.GroupBy(g => new { g.GroupName, g.MFGName, g.ProductId, g.ProductName }).Select(s => new DayBookProductReportEntity
            {
                ProductName = s.Key.ProductName,
                ProductId = s.Key.ProductId,
                MFGName = s.Key.MFGName,
                GroupName = s.Key.GroupName,
                InwardQuantity = s.Sum(m => m.InwardQuantity),
                OpeningQuantity = s.Sum(m => m.OpeningQuantity),
                OutwardQuantity = s.Sum(m => m.OutwardQuantity),
                BalanceQuantity = s.Sum(m => m.OpeningQuantity) + s.Sum(m => m.InwardQuantity) - s.Sum(m => m.OutwardQuantity)
            }).Where(w => w.InwardQuantity > decimal.Zero || w.OutwardQuantity > decimal.Zero).OrderBy(o => o.ProductName).ToList();

            return stockReport;
        }

        public List<DayBookDebtorsCreditorsReportEntity> GetSundryCredtorsReport(DateTime startDate, DateTime endDate)
        {
            // Finds accounts posted under the sundry creditors system group within the range and
            // linked to a voucher or transaction; null account ids are left out.
            var accountIds = db.AccountLedger.Where(l => l.AccountGroupId == (short)BaseEnum.SystemAccountGroup.SundryCreditors && l.TransactionDate >= startDate && l.TransactionDate <= endDate
                    && (l.VoucherId > 0 || l.TransactionId > 0) && l.AccountId != null).Select(l => l.AccountId)
                    .Distinct().ToList();
            // Loads every in-range voucher or transaction ledger row into memory, whatever its
            // group. The join below keeps all rows of the creditor accounts found above, including
            // rows posted under other groups.
            var ledgers = db.AccountLedger.Where(l => l.TransactionDate >= startDate && l.TransactionDate <= endDate
                    && (l.VoucherId > 0 || l.TransactionId > 0)).ToList();
            // A missing address, state, option or dealer type becomes an empty string, so the
            // grouping key still matches the opening-balance rows built below.
            var data = ledgers.Join(accountIds, l => l.AccountId, p => p, (l, p) => new
            {
                l.AccountId,
                l.DebitAmount,
                l.CreditAmount,
                l.Account.AccountName,
                State = l.Account.AccountMailingAddress!=null && l.Account.AccountMailingAddress.State!=null ? l.Account.AccountMailingAddress.State.StateName : "",
                DealerType = l.Account.AccountOption!=null && l.Account.AccountOption.TaxDealerType!=null ?  l.Account.AccountOption.TaxDealerType.TypeName : ""
            }).GroupBy(g => new { g.AccountId, g.AccountName, g.State, g.DealerType }).Select(s => new DayBookDebtorsCreditorsReportEntity
            {
                AccountId = s.Key.AccountId,
                DebitAmount = s.Sum(m => m.DebitAmount),
                CreditAmount = s.Sum(m => m.CreditAmount),
                DealerType = s.Key.DealerType,
                AccountName = s.Key.AccountName,
                StateName = s.Key.State
            }).OrderBy(o => o.AccountName).ToList();

            // Opening balance is all debits minus credits before startDate for the same accounts,
            // with no voucher or transaction filter; debits of 500 and credits of 200 give 300.
            var balanceData = db.AccountLedger.Where(l => accountIds.Contains(l.AccountId) && l.TransactionDate < startDate).Select(l => new
                    {
                        l.AccountId,
                        l.DebitAmount,
                        l.CreditAmount,
                        l.Account.AccountName,
                        State =  l.Account.AccountMailingAddress!=null && l.Account.AccountMailingAddress.State!=null ? l.Account.AccountMailingAddress.State.StateName : "",
                        DealerType = l.Account.AccountOption!=null && l.Account.AccountOption.TaxDealerType!=null ?  l.Account.AccountOption.TaxDealerType.TypeName : ""
                    }).GroupBy(g => new { g.AccountId, g.AccountName, g.State, g.DealerType }).Select(s => new DayBookDebtorsCreditorsReportEntity
                    {
                        AccountId = s.Key.AccountId,
                        OpeningBalance = s.Sum(m => m.DebitAmount) - s.Sum(m => m.CreditAmount),
                        DealerType = s.Key.DealerType,
                        AccountName = s.Key.AccountName,
                        StateName = s.Key.State
                    }).ToList();

            // Movement rows and opening rows each leave the other's amount fields unset, and
            // summing on the shared key joins them into one row. Balance is opening plus debit
            // minus credit, e.g. 300 + 100 - 250 = 150. Rows with no positive debit or credit are
            // dropped.
            var debtorsReport = data.Concat(balanceData).GroupBy(g => new { g.AccountId, g.AccountName, g.StateName, g.DealerType }).Select(s => new DayBookDebtorsCreditorsReportEntity
            {
                AccountId = s.Key.AccountId,
                OpeningBalance = s.Sum(m => m.OpeningBalance),
                DebitAmount = s.Sum(m => m.DebitAmount),
                CreditAmount = s.Sum(m => m.CreditAmount),
                BalanceAmount = s.Sum(m => m.OpeningBalance) + s.Sum(m => m.DebitAmount) - s.Sum(m => m.CreditAmount),
                DealerType = s.Key.DealerType,
                AccountName = s.Key.AccountName,
                StateName = s.Key.StateName
            }).Where(w => w.DebitAmount > decimal.Zero || w.CreditAmount > decimal.Zero).OrderBy(o => o.AccountName).ToList();

            return debtorsReport;
        }

    }
}
