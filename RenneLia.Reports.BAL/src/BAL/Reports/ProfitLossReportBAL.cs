/*
 * Builds profit and loss figures for the business and year held by the base class, as one row per
 * account group or one row per account. Each report method opens the data context and totals
 * ledger entries dated within the inclusive range for groups under heads 3 and 4. It adds opening
 * stock rows from accounts with system-defined id 7 and one closing stock row whose amount comes
 * from GetClosingStockList, not from ledgers. It sums the balances into the out parameter and
 * appends a Profit or Loss row. The group report uses debit minus credit and the detail report
 * uses credit minus debit.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RenneLia.BusinessLayer;

using RenneLia.Reports.Entities.ReportListviewEntity;

using System.Collections.ObjectModel;
using System.Data.Entity;
using RenneLia.BAL.Masters.AccountMastersBAL;

using Enums = RenneLia.Enums;

using Masters = RenneLia.Master.AccountMasterEntities;
using RenneLia.Reports.Entities.AccountReportEntity;
using RenneLia.Reports.BAL.AccountReportsBL;

namespace RenneLia.BAL.Reports
{
    /// <summary>
    /// Report logic that reads through the data context managed by ReportBaseClass, scoped by the
    /// user, business and year ids given at construction.
    /// </summary>
    public class ProfitLossReportBAL : ReportBaseClass
    {
		/// <summary>
		/// Passes the three ids to the base class, which every query here uses for filtering by
		/// business and year.
		/// </summary>
		public ProfitLossReportBAL(Guid userId, Guid businessId, Guid yearId)
			: base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// Returns one row per account group plus stock rows and a final Profit or Loss row;
        /// profitLoss is in debit-minus-credit sign, so a negative value means profit.
        /// </summary>
        public ReadOnlyCollection<ProfitLossDisplayEntity> GetProfitLoss(DateTime startDate, DateTime tillDate,
            Enums.ProfitLossCalculationMethodEnum profitLossCalculationMethodEnum, 
            out decimal profitLoss)
        {

            // The context is disposed when this block ends, so every query below must be run
            // inside it, as the ToList and FirstOrDefault calls are.
            using (this.InitDataEntity())
            {
                AccountGroupOperationsBAL accountGroupOperationsBAL = new AccountGroupOperationsBAL(this.UserId, this.BusinessId, this.YearId);
                List<Int16> lstHead = new List<Int16>() { 3, 4 };

                // Materialized as a local list so Entity Framework can turn the later Contains
                // into an IN filter.
                List<Guid> incomeGroup = accountGroupOperationsBAL.GetAccountGroupsForHeads(lstHead).Select(s => s.GroupId).ToList();


                // Deferred query that runs at the ToList call further down. Main-head groups are
                // excluded, so only sub-groups appear, each labelled with its parent group's name.
                // Both date bounds are inclusive.
                var query = this.DataEntity.AccountLedgers.Where(w=>w.BusinessId == this.BusinessId
					&& w.YearId == this.YearId 
					&& w.TransactionDate >= startDate
					&& w.TransactionDate <= tillDate
					).Join(this.DataEntity.Accounts, t => t.AccountId, a => a.AccountId,
					(t, a) => new
					{
						t,
						a
					}).Join(this.DataEntity.AccountGroups.Where(w => !w.IsMainHead && incomeGroup.Contains(w.GroupId) && w.BusinessId == this.BusinessId),
					h => h.a.GroupId, g2 => g2.GroupId,
					(d, g2) => new
					{
						GroupName = g2.GroupName,
						ParentGroupName = g2.AccountGroup1.GroupName,
						GroupId = g2.GroupId,
						Debit = d.t.DebitAmount,
						Credit = d.t.CreditAmount,
					}).
					GroupBy(x => new { x.GroupName, x.GroupId, x.ParentGroupName}).
                    Select(group => new ProfitLossDisplayEntity
					{
						GroupName = group.Key.GroupName,
						GroupId = group.Key.GroupId,
						ParentGroupName = group.Key.ParentGroupName,
						Balance = group.Sum(m => m.Debit - m.Credit),
						Debit = group.Sum(m => m.Debit),
						Credit = group.Sum(m => m.Credit),
					});

                // Ledger entries of accounts with this system-defined id become rows named
                // "Opening Stock", one per account group holding such accounts, regardless of
                // head.
                short openingAccountSystemDefinedId = 7;
                var queryOpeningApi = this.DataEntity.AccountLedgers.Where(w=>w.BusinessId == this.BusinessId
					&& w.YearId == this.YearId
					&& w.TransactionDate >= startDate
					&& w.TransactionDate <= tillDate
					).Join(this.DataEntity.Accounts.Where(w=>w.SystemDefinedId == openingAccountSystemDefinedId),
					t => t.AccountId, a => a.AccountId,
					(t, a) => new
					{
						t,
						a
					}).Join(this.DataEntity.AccountGroups.Where(w => !w.IsMainHead && w.BusinessId == this.BusinessId),
					h => h.a.GroupId, g2 => g2.GroupId,
					(d, g2) => new
					{
						GroupName = "Opening Stock",
						ParentGroupName = g2.AccountGroup1.GroupName,
						GroupId = g2.GroupId,
						Debit = d.t.DebitAmount,
						Credit = d.t.CreditAmount,
					}).
					GroupBy(x => new { x.GroupName, x.GroupId, x.ParentGroupName }).
					Select(group => new ProfitLossDisplayEntity
					{
						GroupName = group.Key.GroupName,
						GroupId = group.Key.GroupId,
						ParentGroupName = group.Key.ParentGroupName,
						Balance = group.Sum(m => m.Debit - m.Credit),
						Debit = group.Sum(m => m.Debit),
						Credit = group.Sum(m => m.Credit),
					});

                short closingAccountSystemDefinedId = 8;

                // Filtered only by business, not by year or date, and Debit and Credit are fixed
                // at zero because the amount is set afterwards from the stock calculation.
                // FirstOrDefault keeps a single row, and at least one such account in a
                // non-main-head group must exist, since the result is used at once.
                var queryClosingApi = this.DataEntity.Accounts.Where(w => w.BusinessId == this.BusinessId
					&& w.SystemDefinedId == closingAccountSystemDefinedId
					).Join(this.DataEntity.AccountGroups.Where(w => !w.IsMainHead && w.BusinessId == this.BusinessId),
					a => a.GroupId, g2 => g2.GroupId,
					(d, g2) => new
					{
						GroupName = "Closing Stock",
						ParentGroupName = g2.AccountGroup1.GroupName,
						GroupId = g2.GroupId,
						Debit = 0,
						Credit = 0
					}).
					GroupBy(x => new { x.GroupName, x.GroupId, x.ParentGroupName }).
					Select(group => new ProfitLossDisplayEntity
					{
						GroupName = group.Key.GroupName,
						GroupId = group.Key.GroupId,
						ParentGroupName = group.Key.ParentGroupName,
						Balance = group.Sum(m => (m.Debit - m.Credit)),
						Debit = group.Sum(m => m.Debit),
						Credit = group.Sum(m => m.Credit)
					}).FirstOrDefault();

                string closingGroupName = "Closing Stock";
                // The closing stock value comes from the SQL helper for the chosen calculation
                // method and the same dates, summed over all returned items.
                decimal stockValue = GetClosingStockList(profitLossCalculationMethodEnum, startDate, tillDate).Sum(s => s.StockValue);
                
                if (stockValue < 0)
                {
                    closingGroupName = "Closing Stock (Negative)";
                }

                // Negated so that stock on hand reduces the debit-minus-credit total like a
                // credit. A stock value of 200 gives a balance of -200.
                queryClosingApi.Balance = stockValue * -1;
                queryClosingApi.GroupName = closingGroupName;

                // Runs the grouped ledger query. The closing row then goes after the group rows
                // and before the opening rows.
                var list = query.ToList();// for debit and credits
                              
                list.Add(queryClosingApi);
                list.AddRange(queryOpeningApi.ToList());

                // Example: income credits of 1000 give -1000, expense debits of 600 give 600,
                // closing stock gives -200 and opening stock debits of 100 give 100, so profitLoss
                // is -500.
                profitLoss = list.Sum(s => s.Balance);

                ProfitLossDisplayEntity cProfitLossEntity = new ProfitLossDisplayEntity();
                // Flipped to credit-minus-debit sign, so the example's -500 becomes 500 and the
                // row is labelled Profit. A zero result is also labelled Profit.
                cProfitLossEntity.Balance = profitLoss * -1;

                cProfitLossEntity.GroupName = cProfitLossEntity.Balance >= 0 ? "    Profit" : "    Loss";
                // The summary row gets its label, prefixed, as the parent group name. No group id
                // or debit and credit totals are set for it.
                cProfitLossEntity.ParentGroupName = "xx-----" + cProfitLossEntity.GroupName;
                list.Add(cProfitLossEntity);

                return new ReadOnlyCollection<ProfitLossDisplayEntity>(list);
            }
        }

        /// <summary>
        /// Same report broken down per account, with balances as credit minus debit, so a positive
        /// profitLoss means profit.
        /// </summary>
        public ReadOnlyCollection<ProfitLossDetailEntity> GetProfitLossDetail(DateTime startDate, DateTime tillDate,
            Enums.ProfitLossCalculationMethodEnum profitLossCalculationMethodEnum,out decimal profitLoss)
        {
            using (this.InitDataEntity())
            {
                AccountGroupOperationsBAL accountGroupOperationsBAL = new AccountGroupOperationsBAL(this.UserId, this.BusinessId, this.YearId);
                List<Int16> lstHead = new List<Int16>() { 3, 4 };

                List<Guid> incomeGroup = accountGroupOperationsBAL.GetAccountGroupsForHeads(lstHead).Select(s => s.GroupId).ToList();
                // Grouped by account as well as group, and ended with ToList, so query becomes an
                // in-memory list instead of a deferred query.
                var query = this.DataEntity.AccountLedgers.Where(w=>w.BusinessId == this.BusinessId 
					&& w.YearId == this.YearId
					&& w.TransactionDate >= startDate
					&& w.TransactionDate <= tillDate)
					.Join(this.DataEntity.Accounts,
					t => t.AccountId, a => a.AccountId,
					(t, a) => new
					{
						t,
						a
					}).Join(this.DataEntity.AccountGroups.Where(w => !w.IsMainHead && incomeGroup.Contains(w.GroupId) && w.BusinessId == this.BusinessId),
					h => h.a.GroupId, g2 => g2.GroupId,
					(d, g2) => new
					{
						GroupName = g2.GroupName,
						ParentGroupName = g2.AccountGroup1.GroupName,
						GroupId = g2.GroupId,
						AccountName = d.a.AccountName,
						AccountId= d.a.AccountId,
						Debit = d.t.DebitAmount,
						Credit = d.t.CreditAmount,
					}).
					GroupBy(x => new { x.GroupName,x.GroupId,x.ParentGroupName, x.AccountName, x.AccountId }).
                    Select(group => new ProfitLossDetailEntity
					{
						GroupName = group.Key.GroupName,
						GroupId = group.Key.GroupId,
						

						ParentGroupName = group.Key.ParentGroupName,
						AccountId = group.Key.AccountId,
						AccountName = group.Key.AccountName,
						Balance = group.Sum(m => m.Credit - m.Debit),
						Debit = group.Sum(m => m.Debit),
						Credit = group.Sum(m => m.Credit),
					}).ToList();

                // Accounts whose credits and debits cancel out are dropped here, in memory.
                // Opening and closing stock rows are not filtered this way.
                query = query.Where(w => w.Balance != 0).ToList();
                short openingAccountSystemDefinedId = 7;

                // Same opening stock source as the group report, split per account, with
                // credit-minus-debit balances.
                var queryOpeningApi = this.DataEntity.AccountLedgers.Where(w=>w.BusinessId == this.BusinessId
					&& w.YearId == this.YearId
					&& w.TransactionDate >= startDate
					&& w.TransactionDate <= tillDate
					).Join(this.DataEntity.Accounts.Where(w=>w.SystemDefinedId == openingAccountSystemDefinedId),
					t => t.AccountId, a => a.AccountId,
					(t, a) => new
					{
						t,
						a
					}).Join(this.DataEntity.AccountGroups.Where(w => !w.IsMainHead && w.BusinessId == this.BusinessId),
					h => h.a.GroupId, g2 => g2.GroupId,
					(d, g2) => new
					{
						GroupName = "Opening Stock",
						ParentGroupName = g2.AccountGroup1.GroupName,
						GroupId = g2.GroupId,
						AccountName = d.a.AccountName,
						AccountId= d.a.AccountId,
						Debit = d.t.DebitAmount,
						Credit = d.t.CreditAmount,
					}).
					GroupBy(x => new { x.GroupName, x.GroupId, x.ParentGroupName, x.AccountName, x.AccountId }).
					Select(group => new ProfitLossDetailEntity
					{
						GroupName = group.Key.GroupName,
						GroupId = group.Key.GroupId,
						ParentGroupName = group.Key.ParentGroupName,
						AccountId = group.Key.AccountId,
						AccountName = group.Key.AccountName,
						Balance = group.Sum(m => m.Credit - m.Debit),
						Debit = group.Sum(m => m.Debit),
						Credit = group.Sum(m => m.Credit),
					});

                short closingAccountSystemDefinedId = 8;

                // Yields one row per closing-stock account, but FirstOrDefault keeps only the
                // first, and a matching account must exist because the result is written to right
                // away.
                var queryClosingApi = this.DataEntity.Accounts.Where(w => w.BusinessId == this.BusinessId
					&& w.SystemDefinedId == closingAccountSystemDefinedId
					).Join(this.DataEntity.AccountGroups.Where(w => !w.IsMainHead && w.BusinessId == this.BusinessId),
					a => a.GroupId, g2 => g2.GroupId,
					(d, g2) => new
					{
						GroupName = "Closing Stock",
						ParentGroupName = g2.AccountGroup1.GroupName,

						AccountName = d.AccountName,
						AccountId = d.AccountId,

						GroupId = g2.GroupId,

						Debit = 0,
						Credit = 0
					}).
					GroupBy(x => new { x.GroupName, x.GroupId, x.ParentGroupName ,x.AccountName,x.AccountId}).
					Select(group => new ProfitLossDetailEntity
					{
						GroupName = group.Key.GroupName,
						GroupId = group.Key.GroupId,
						ParentGroupName = group.Key.ParentGroupName,

						AccountName = group.Key.AccountName,
						AccountId = group.Key.AccountId,

						Balance = group.Sum(m => (m.Credit - m.Debit)),
						Debit = group.Sum(m => m.Debit),
						Credit = group.Sum(m => m.Credit)
					}).FirstOrDefault();

                string closingGroupName = "Closing Stock";
                decimal stockValue = this.GetClosingStockList(profitLossCalculationMethodEnum, startDate, tillDate)
                    .Sum(s => s.StockValue);

                if (stockValue < 0)
                {
                    closingGroupName = "Closing Stock (Negative)";
                }

                // Not negated here, because in credit-minus-debit sign closing stock already adds
                // to profit. A value of 200 stays 200.
                queryClosingApi.Balance = stockValue;
                // The label goes into AccountName, not GroupName, so a negative stock shows on the
                // account line while the group stays "Closing Stock".
                queryClosingApi.AccountName = closingGroupName;

                var list = query.ToList();
                              
                list.Add(queryClosingApi);
                list.AddRange(queryOpeningApi.ToList());

                // Example: income credits of 1000 give 1000, expenses of 600 give -600, closing
                // stock gives 200 and opening stock debits of 100 give -100, so profitLoss is 500.
                profitLoss = list.Sum(s => s.Balance);

                ProfitLossDetailEntity cProfitLossEntity = new ProfitLossDetailEntity();
                // Already in profit-positive sign, so no flip is needed. Zero counts as Profit.
                cProfitLossEntity.Balance = profitLoss;
                cProfitLossEntity.GroupName = cProfitLossEntity.Balance >= 0 ? "    Profit" : "    Loss";
                cProfitLossEntity.ParentGroupName = "xx-----" + cProfitLossEntity.GroupName;
                list.Add(cProfitLossEntity);

                return new ReadOnlyCollection<ProfitLossDetailEntity>(list);
            }
        }

        /// <summary>
        /// Delegates to ProfitLossSqlHelperBAL, built with this instance's ids, and returns its
        /// list directly. Both report methods sum StockValue over the result.
        /// </summary>
        public List<ClosingStockEntity> GetClosingStockList(Enums.ProfitLossCalculationMethodEnum profitLossCalculationMethodEnum
            ,DateTime startDate, DateTime endDate)
        {
            List<ClosingStockEntity> lstClosingStockEntity = new List<ClosingStockEntity>();


            ProfitLossSqlHelperBAL profitLossSqlHelperBAL = new ProfitLossSqlHelperBAL(this.UserId,this.BusinessId,this.YearId);
            return profitLossSqlHelperBAL.GetClosingStockList(profitLossCalculationMethodEnum, startDate, endDate);
        }
    }
}
