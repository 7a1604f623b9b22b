/*
 * Builds balance-sheet rows for one business and year over an inclusive date range.
 * GetBalanceSheet gives a net figure per account group, and GetBalanceSheetDetail gives one per
 * account. Both methods sum ledger lines for accounts in asset or liability groups, leaving out
 * the opening-stock system account. They then append a closing-stock row valued from the
 * profit-and-loss report, a profit-or-loss row from that report's gross figure, and an
 * opening-difference row from the trial-balance report. Every query and helper-report call runs
 * inside a single InitDataEntity scope, so DataEntity is used only while that scope is open.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using RenneLia.BAL.Masters.AccountMastersBAL;
using RenneLia.BusinessLayer;
using RenneLia.Reports.Entities.ReportListviewEntity;

namespace RenneLia.BAL.Reports
{
    public class BalanceSheetReportBAL : ReportBaseClass
    {
        /// <summary>
        /// Hands the user, business and year ids to the base class. The helper reports built below
        /// are given the same ids.
        /// </summary>
        public BalanceSheetReportBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// Rows come out in this order: group rows collected under each second-level group, then
        /// closing stock, then profit or loss, then the opening difference. startDate and tillDate
        /// are both inclusive in the ledger filter.
        /// </summary>
        public ReadOnlyCollection<BalanceSheetDisplayEntity> GetBalanceSheet(DateTime startDate, DateTime tillDate, Enums.ProfitLossCalculationMethodEnum profitLossCalculationMethodEnum)
        {
            using (InitDataEntity())
            {
                var resultList = new List<BalanceSheetDisplayEntity>();
                var plRep = new ProfitLossReportBAL(UserId, BusinessId, YearId);
                var b = new AccountGroupOperationsBAL(UserId, BusinessId, YearId);

                // Only groups under asset or liability heads are considered. Income and expense
                // groups are left out.
                var data = new List<short> { (short)Enums.AccountGroupNature.Asset, (short)Enums.AccountGroupNature.Liability };

                // These group ids go into the query below through Contains. LINQ to Entities turns
                // that into an IN list in the generated SQL.
                var balanceSheetGroup = b.GetAccountGroupsForHeads(data).Select(s => s.GroupId).ToList();

                // The inner joins keep only ledger lines whose account belongs to this business
                // and whose group is a non-main-head balance-sheet group. The null test keeps
                // accounts that have no system-defined id, while the opening-stock account is
                // dropped.
                var o = DataEntity.AccountLedgers//ledger
                    .Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.TransactionDate >= startDate && w.TransactionDate <= tillDate)
                    .Join(DataEntity.Accounts.Where(wa => wa.BusinessId == BusinessId && (wa.SystemDefinedId == null || wa.SystemDefinedId != (short)Enums.SystemDefaults.OpeningStock)), t => t.AccountId, a => a.AccountId, (t, a) => new { t, a })//account
                    .Join(
                        DataEntity.AccountGroups.Where(w => !w.IsMainHead && balanceSheetGroup.Contains(w.GroupId) && w.BusinessId == BusinessId),//group
                        h => h.a.GroupId, g2 => g2.GroupId,
                            (h, g2) =>
                                new
                                {
                                    g2.GroupName,
                                    g2.GroupId,
                                    Debit = h.t.DebitAmount,
                                    Credit = h.t.CreditAmount
                                });
                // Each group is reduced to its net Debit - Credit, which lands on one side only.
                // For example, debits of 500 and credits of 800 give a net of -300, so Debit is 0
                // and Credit is 300. Balance is not set here.
                var s = o.GroupBy(x => new { x.GroupName, x.GroupId }).Select(
                        group =>
                            new BalanceSheetDisplayEntity
                            {
                                GroupName = group.Key.GroupName,
                                GroupId = group.Key.GroupId,
                                Debit = Math.Abs(group.Sum(m => m.Debit - m.Credit) >= 0 ? group.Sum(m => m.Debit - m.Credit) : 0),
                                Credit = Math.Abs(group.Sum(m => m.Debit - m.Credit) < 0 ? group.Sum(m => m.Debit - m.Credit) : 0)
                            }
                        ).ToList();
                if (s != null)
                {
                    // Main heads are the top-level groups. The loop below walks their direct
                    // children.
                    var mainHeads = DataEntity.AccountGroups.Where(w => w.BusinessId == BusinessId && w.IsMainHead).Select(s1 => s1.GroupId).ToList();
                    // Each group whose parent is a main head acts as a second-level heading. Its
                    // net rows are gathered under its name.
                    foreach (var grp in DataEntity.AccountGroups.Where(w => w.BusinessId == BusinessId && w.ParentGroupid.HasValue && mainHeads.Contains((Guid)w.ParentGroupid)).ToList())
                    {
                        var subgroups = b.GetAccountGroupsIncludingParentGroupId(grp.GroupId);
                        // This in-memory join keeps only the net rows whose group is in the
                        // returned subgroup list. The name is indented by two spaces, and Balance
                        // is recomputed as Debit - Credit, so the example above gives -300.
                        var grps = s.Join(subgroups, l => l.GroupId, subG => subG.GroupId, (l, subG) => new BalanceSheetDisplayEntity
                        {
                            ParentGroupName = grp.GroupName,
                            GroupId = subG.GroupId,
                            GroupName = "  " + subG.GroupName,
                            Credit = l.Credit,
                            Debit = l.Debit,
                            Balance = l.Debit - l.Credit
                        }).ToList();
                        if (grps != null)
                            resultList.AddRange(grps);
                    }
                }

                // The closing-stock account is found by its system-defined id, not by its name.
                const short closingAccountSystemDefinedId = (short)Enums.SystemDefaults.ClosingStock;

                // This builds a single row for the closing-stock account's group, with the parent
                // name taken through the AccountGroup1 navigation. Debit and Credit are fixed at
                // zero, and GroupBy with FirstOrDefault collapses any matches into one row.
                var res = DataEntity.Accounts //acc and leg
                    .Where(w => w.BusinessId == BusinessId && w.SystemDefinedId == closingAccountSystemDefinedId)
                    .Join(
                            DataEntity.AccountGroups.Where(w => !w.IsMainHead && w.BusinessId == BusinessId),
                            a => a.GroupId,
                            g2 => g2.GroupId,
                            (a, g2) =>
                                new
                                {
                                    GroupName = "Closing Stock",
                                    ParentGroupName = g2.AccountGroup1.GroupName,
                                    g2.GroupId,
                                    Debit = 0,
                                    Credit = 0
                                }
                        )
                    .GroupBy(x => new { x.GroupName, x.GroupId, x.ParentGroupName }).Select(
                        group => new BalanceSheetDisplayEntity
                        {
                            GroupName = group.Key.GroupName,
                            GroupId = group.Key.GroupId,
                            ParentGroupName = group.Key.ParentGroupName,
                            Balance = group.Sum(m => m.Debit - m.Credit),
                            Debit = group.Sum(m => m.Debit),
                            Credit = group.Sum(m => m.Credit)
                        }
                    ).FirstOrDefault();

                // The label switches to the negative form when the computed stock total is below
                // zero.
                var name = "Closing Stock";

                // Stock value is not read from the ledger. It is the sum of StockValue over the
                // profit-and-loss report's closing-stock list, using the same method and range.
                var closingStock = plRep.GetClosingStockList(profitLossCalculationMethodEnum, startDate, tillDate).Sum(s1 => s1.StockValue);
                if (closingStock < 0)
                {
                    name = "Closing Stock (Negative)";
                }
                // Only Balance carries the stock value. Debit and Credit stay at the zero set in
                // the query.
                res.Balance = closingStock;
                res.GroupName = name;
                resultList.Add(res);

                decimal grossProfitLoss;

                // Only the gross figure returned through the out parameter is used. The method's
                // return value is ignored.
                plRep.GetProfitLoss(startDate, tillDate, profitLossCalculationMethodEnum, out grossProfitLoss);

                var row = new BalanceSheetDisplayEntity();
                row.Balance = grossProfitLoss;
                // A negative gross figure is labelled "Profit" and a non-negative one "Loss". For
                // example, -1200 gives "Profit" with Credit -1200, Debit 0 and Balance -1200,
                // while 800 gives "Loss" with Debit 800. Credit keeps its sign here, unlike the
                // group rows.
                row.GroupName = row.Balance < 0 ? "Profit" : "Loss";
                row.Credit = grossProfitLoss < 0 ? grossProfitLoss : 0;
                row.Debit = grossProfitLoss >= 0 ? grossProfitLoss : 0;
                // Setting the parent name to the label lets this row form its own heading.
                row.ParentGroupName = row.GroupName;
                resultList.Add(row);

                // The opening difference comes from the trial-balance report over the same range.
                // Its row has fixed labels.
                var diff = new TrialBalanceReportBAL(UserId, BusinessId, YearId).GetOpeningDifferance(startDate, tillDate);
                var diffRow = new BalanceSheetDisplayEntity();
                diffRow.GroupName = "     Opening Diff.";
                diffRow.ParentGroupName = "xx---------Opening Diff.";
                // Debit and Credit take the sign-split value, while Balance is the negated
                // difference. For example, a diff of 250 gives Debit 250, Credit 0 and Balance
                // -250.
                diffRow.Credit = diff < 0 ? diff : 0;
                diffRow.Debit = diff >= 0 ? diff : 0;
                diffRow.Balance = diff * -1;
                resultList.Add(diffRow);

                // The list is wrapped read-only, so callers cannot add or remove rows.
                return new ReadOnlyCollection<BalanceSheetDisplayEntity>(resultList);
            }
        }

        /// <summary>
        /// This follows the same steps as GetBalanceSheet, but ledger totals are kept per account.
        /// The parent name comes straight from each group's parent instead of from the second-level
        /// walk.
        /// </summary>
        public ReadOnlyCollection<BalanceSheetDetailEntity> GetBalanceSheetDetail(DateTime startDate, DateTime tillDate,
           Enums.ProfitLossCalculationMethodEnum profitLossCalculationMethodEnum)
        {
            using (InitDataEntity())
            {
                var resultList = new List<BalanceSheetDetailEntity>();
                var plRep = new ProfitLossReportBAL(UserId, BusinessId, YearId);
                var b = new AccountGroupOperationsBAL(UserId, BusinessId, YearId);

                var data = new List<short> { (short)Enums.AccountGroupNature.Asset, (short)Enums.AccountGroupNature.Liability };

                var balanceSheetGroup = b.GetAccountGroupsForHeads(data).Select(s => s.GroupId).ToList();

                //get ledger
                var o = DataEntity.AccountLedgers
                    .Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.TransactionDate >= startDate && w.TransactionDate <= tillDate)
                    .Join(DataEntity.Accounts.Where(wa => wa.BusinessId == BusinessId && (wa.SystemDefinedId == null || wa.SystemDefinedId != (short)Enums.SystemDefaults.OpeningStock)), t => t.AccountId, a => a.AccountId, (t, a) => new { t, a })
                    .Join(
                        DataEntity.AccountGroups.Where(
                            w => !w.IsMainHead && balanceSheetGroup.Contains(w.GroupId) && w.BusinessId == BusinessId),
                        h => h.a.GroupId, g2 => g2.GroupId,
                        (h, g2) =>
                            new
                            {
                                g2.GroupName,
                                g2.GroupId,
                                ParentGroupName = g2.AccountGroup1.GroupName,
                                h.a.AccountName,
                                h.a.AccountId,
                                Debit = h.t.DebitAmount,
                                Credit = h.t.CreditAmount
                            });

                // Debit and Credit are gross sums here, not netted. For example, debits of 500 and
                // credits of 800 give Debit 500, Credit 800 and Balance -300.
                var s = o.GroupBy(x => new { x.GroupName, x.GroupId, x.ParentGroupName, x.AccountName, x.AccountId }).Select(
                        group =>
                            new BalanceSheetDetailEntity
                            {
                                GroupName = group.Key.GroupName,
                                GroupId = group.Key.GroupId,
                                ParentGroupName = group.Key.ParentGroupName,
                                AccountName = group.Key.AccountName,
                                AccountId = group.Key.AccountId,
                                Debit = group.Sum(m => m.Debit),
                                Credit = group.Sum(m => m.Credit),
                                Balance = group.Sum(m => m.Debit - m.Credit)
                            }
                        ).ToList();

                if (s != null)
                {
                    // Accounts whose net is zero are dropped, even when they have movement on both
                    // sides.
                    resultList.AddRange(s.Where(w => w.Balance != 0).ToList());
                }

                const short closingAccountSystemDefinedId = (short)Enums.SystemDefaults.ClosingStock;

                // The closing-stock row also carries the account's name and id, and it starts with
                // zero amounts.
                var res = DataEntity.Accounts //acc
                    .Where(w => w.BusinessId == BusinessId && w.SystemDefinedId == closingAccountSystemDefinedId)
                    .Join(
                            DataEntity.AccountGroups.Where(w => !w.IsMainHead && w.BusinessId == BusinessId),
                            a => a.GroupId,
                            g2 => g2.GroupId,
                            (a, g2) =>
                                new
                                {
                                    GroupName = "Closing Stock",
                                    ParentGroupName = g2.AccountGroup1.GroupName,
                                    g2.GroupId,
                                    a.AccountName,
                                    a.AccountId,
                                    Debit = 0,
                                    Credit = 0
                                }
                        )
                    .GroupBy(x => new { x.GroupName, x.GroupId, x.ParentGroupName, x.AccountName, x.AccountId })
                    .Select(
                        group => new BalanceSheetDetailEntity
                        {
                            GroupName = group.Key.GroupName,
                            GroupId = group.Key.GroupId,
                            ParentGroupName = group.Key.ParentGroupName,
                            AccountName = group.Key.AccountName,
                            AccountId = group.Key.AccountId,
                            Balance = group.Sum(m => m.Debit - m.Credit),
                            Debit = group.Sum(m => m.Debit),
                            Credit = group.Sum(m => m.Credit)
                        }
                    ).FirstOrDefault();

                var name = "Closing Stock";

                // The stock value is found the same way as in the summary method. A negative total
                // switches to the negative label.
                var closingStock = plRep.GetClosingStockList(profitLossCalculationMethodEnum, startDate, tillDate).Sum(s1 => s1.StockValue);
                if (closingStock < 0)
                {
                    name = "Closing Stock (Negative)";
                }
                // Balance is replaced by the stock total, and GroupName by the chosen label.
                res.Balance = closingStock;
                res.GroupName = name;
                resultList.Add(res);

                decimal grossProfitLoss;

                // The profit-or-loss row follows the same sign rules as the summary method. A
                // negative gross figure is shown as "Profit" on the credit side.
                plRep.GetProfitLoss(startDate, tillDate, profitLossCalculationMethodEnum, out grossProfitLoss);

                var row = new BalanceSheetDetailEntity();
                row.Balance = grossProfitLoss;
                row.GroupName = row.Balance < 0 ? "Profit" : "Loss";
                row.Credit = grossProfitLoss < 0 ? grossProfitLoss : 0;
                row.Debit = grossProfitLoss >= 0 ? grossProfitLoss : 0;
                row.ParentGroupName = row.GroupName;
                resultList.Add(row);

                // The opening-difference row is built exactly as in the summary method, with
                // Balance holding the negated difference.
                var diff = new TrialBalanceReportBAL(UserId, BusinessId, YearId).GetOpeningDifferance(startDate, tillDate);
                var diffRow = new BalanceSheetDetailEntity();
                diffRow.GroupName = "     Opening Diff.";
                diffRow.ParentGroupName = "xx---------Opening Diff.";
                diffRow.Credit = diff < 0 ? diff : 0;
                diffRow.Debit = diff >= 0 ? diff : 0;
                diffRow.Balance = diff * -1;
                resultList.Add(diffRow);
                return new ReadOnlyCollection<BalanceSheetDetailEntity>(resultList);
            }
        }
    }
}
