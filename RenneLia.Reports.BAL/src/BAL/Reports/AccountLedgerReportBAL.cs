using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.Enums;
using RenneLia.Reports.Entities;
using RenneLia.Reports.Entities.AccountReportEntity;

namespace RenneLia.BAL.Reports
{
    /// <summary>
    /// Account ledger summaries for the balance sheet, profit and loss, account balance list,
    /// monthly ledger, all-account ledger and global search screens. Every query is limited to
    /// the business and financial year given at construction.
    /// </summary>
    public class AccountLedgerReportBAL : ReportBaseClass
    {
        public AccountLedgerReportBAL(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// Gives the group itself and each of its direct subgroups, each with the debit and credit
        /// totals of all accounts in that group and every group below it, for the date range.
        /// </summary>
        public List<GroupLedgerSummaryEntity> GetGroupLedgerSummary(Guid groupId, DateTime startDate, DateTime endDate)
        {
            using (InitDataEntity())
            {
                var groups = DataEntity.AccountGroups.Where(w => w.BusinessId == BusinessId)
                    .Select(s => new { s.GroupId, s.GroupName, s.ParentGroupid }).ToList();
                var totals = DataEntity.AccountLedgers
                    .Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.TransactionDate <= endDate)
                    .GroupBy(g => g.Account.GroupId)
                    .Select(s => new { GroupId = s.Key, Debit = s.Sum(m => m.DebitAmount), Credit = s.Sum(m => m.CreditAmount) })
                    .ToList();

                var result = new List<GroupLedgerSummaryEntity>();
                foreach (var group in groups.Where(w => w.GroupId == groupId || w.ParentGroupid == groupId).OrderBy(o => o.GroupName))
                {
                    // The group's own total covers its whole subtree, so the child groups are
                    // walked breadth first and their ledger totals added.
                    var subtree = new HashSet<Guid> { group.GroupId };
                    var pending = new Queue<Guid>();
                    pending.Enqueue(group.GroupId);
                    while (pending.Count > 0)
                    {
                        var parent = pending.Dequeue();
                        foreach (var child in groups.Where(w => w.ParentGroupid == parent && !subtree.Contains(w.GroupId)))
                        {
                            subtree.Add(child.GroupId);
                            pending.Enqueue(child.GroupId);
                        }
                    }
                    if (group.GroupId == groupId)
                    {
                        // The selected group itself only counts its own accounts, so its row does
                        // not repeat the totals of the subgroup rows.
                        subtree = new HashSet<Guid> { groupId };
                    }

                    var groupTotals = totals.Where(w => subtree.Contains(w.GroupId)).ToList();
                    result.Add(new GroupLedgerSummaryEntity
                    {
                        GroupId = group.GroupId,
                        GroupName = group.GroupName,
                        TotalDebit = groupTotals.Sum(m => m.Debit),
                        TotalCredit = groupTotals.Sum(m => m.Credit)
                    });
                }
                return result;
            }
        }

        /// <summary>
        /// Gives one row per account directly under the group that has a posting in the date
        /// range.
        /// </summary>
        public List<AccountLedgerSummaryEntity> GetLedgerSummaryUnderGroup(Guid groupId, DateTime startDate, DateTime endDate)
        {
            return GetLedgerSummary(new List<Guid> { groupId }, startDate, endDate, false);
        }

        /// <summary>
        /// Gives one row per account of the group and all its subgroups; a null group gives every
        /// account of the business. Accounts with no posting in the year are left out.
        /// </summary>
        public List<AccountLedgerSummaryEntity> GetLedgerSummary(Guid? groupId, DateTime startDate, DateTime endDate)
        {
            List<Guid> groupIds = null;
            if (groupId.HasValue && groupId.Value != Guid.Empty)
            {
                using (InitDataEntity())
                {
                    var groups = DataEntity.AccountGroups.Where(w => w.BusinessId == BusinessId)
                        .Select(s => new { s.GroupId, s.ParentGroupid }).ToList();
                    groupIds = new List<Guid> { groupId.Value };
                    for (int index = 0; index < groupIds.Count; index++)
                    {
                        var parent = groupIds[index];
                        groupIds.AddRange(groups.Where(w => w.ParentGroupid == parent && !groupIds.Contains(w.GroupId)).Select(s => s.GroupId));
                    }
                }
            }
            return GetLedgerSummary(groupIds, startDate, endDate, true);
        }

        private List<AccountLedgerSummaryEntity> GetLedgerSummary(List<Guid> groupIds, DateTime startDate, DateTime endDate, bool includeOpening)
        {
            using (InitDataEntity())
            {
                var query = DataEntity.AccountLedgers.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.TransactionDate <= endDate);
                if (groupIds != null)
                {
                    query = query.Where(w => groupIds.Contains(w.Account.GroupId));
                }
                var rows = query.Select(s => new
                {
                    s.AccountId,
                    s.Account.AccountName,
                    s.Account.AccountGroup.GroupName,
                    s.TransactionDate,
                    s.DebitAmount,
                    s.CreditAmount
                }).ToList();

                // Postings before the start date make up the opening balance; the range totals
                // hold only postings from the start date on.
                return rows.GroupBy(g => new { g.AccountId, g.AccountName, g.GroupName })
                    .Select(s =>
                    {
                        var opening = s.Where(w => w.TransactionDate < startDate).Sum(m => m.DebitAmount - m.CreditAmount);
                        var debit = s.Where(w => w.TransactionDate >= startDate).Sum(m => m.DebitAmount);
                        var credit = s.Where(w => w.TransactionDate >= startDate).Sum(m => m.CreditAmount);
                        return new AccountLedgerSummaryEntity
                        {
                            AccountId = s.Key.AccountId,
                            AccountName = s.Key.AccountName,
                            GroupName = s.Key.GroupName,
                            OpeningBalance = includeOpening ? opening : 0,
                            TotalDebit = includeOpening ? debit : debit + (opening > 0 ? opening : 0),
                            TotalCredit = includeOpening ? credit : credit + (opening < 0 ? -opening : 0),
                            Balance = opening + debit - credit
                        };
                    })
                    .OrderBy(o => o.GroupName).ThenBy(o => o.AccountName).ToList();
            }
        }

        /// <summary>
        /// Gives every ledger posting in the date range of the accounts of one account type,
        /// ordered by account and then by date, so the caller can run a balance per account.
        /// </summary>
        public List<AllAccountLedgerReportEntity> GetAllAccountLedgerByAccountType(AccountTypeEnum accountType, DateTime startDate, DateTime endDate)
        {
            using (InitDataEntity())
            {
                short accountTypeId = (short)accountType;
                var rows = DataEntity.AccountLedgers
                    .Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.Account.AccountTypeId == accountTypeId
                        && w.TransactionDate >= startDate && w.TransactionDate <= endDate)
                    .Select(s => new
                    {
                        s.LedgerId,
                        s.TransactionId,
                        s.AccountId,
                        s.Account.AccountName,
                        s.Account.AccountGroup.GroupName,
                        s.VoucherTypeId,
                        s.VoucherType.VoucherTypeName,
                        s.TransactionDate,
                        s.VoucherNumber,
                        s.ReferenceNumber,
                        Particulars = s.Account1 != null ? s.Account1.AccountName : "",
                        s.Narration,
                        s.DebitAmount,
                        s.CreditAmount,
                        s.ChequeNumber,
                        s.ChequeDate,
                        s.BankName,
                        s.SerialNumber,
                        StateName = s.Account.AccountMailingAddress != null && s.Account.AccountMailingAddress.State != null ? s.Account.AccountMailingAddress.State.StateName : "",
                        DealerType = s.Account.AccountOption != null && s.Account.AccountOption.TaxDealerType != null ? s.Account.AccountOption.TaxDealerType.TypeName : ""
                    }).ToList();

                return rows.OrderBy(o => o.AccountName).ThenBy(o => o.AccountId).ThenBy(o => o.TransactionDate).ThenBy(o => o.SerialNumber)
                    .Select(s => new AllAccountLedgerReportEntity
                    {
                        LedgerId = s.LedgerId,
                        TransactionId = s.TransactionId,
                        AccountId = s.AccountId,
                        AccountName = s.AccountName,
                        GroupName = s.GroupName,
                        VoucherTypeId = s.VoucherTypeId,
                        VoucherTypeName = s.VoucherTypeName,
                        Dated = s.TransactionDate,
                        ManualNumber = string.IsNullOrEmpty(s.ReferenceNumber) ? s.VoucherNumber : s.ReferenceNumber,
                        Particulars = s.Particulars,
                        Narration = s.Narration,
                        DebitAmount = s.DebitAmount,
                        CreditAmount = s.CreditAmount,
                        BankChequeNumber = s.ChequeNumber,
                        BankChequeDate = s.ChequeDate,
                        BankName = s.BankName,
                        StateName = s.StateName,
                        DealerType = s.DealerType,
                        SerialNumber = s.SerialNumber
                    }).ToList();
            }
        }

        /// <summary>
        /// Finds the accounts whose name contains the text, with their address and the balance of
        /// the current year.
        /// </summary>
        public List<AccountGlobalSearchEntity> GetAccountForGlobalSearch(string accountName)
        {
            using (InitDataEntity())
            {
                var text = accountName ?? string.Empty;
                var accounts = DataEntity.Accounts.Where(w => w.BusinessId == BusinessId && w.AccountName.Contains(text))
                    .Select(s => new
                    {
                        s.AccountId,
                        s.AccountName,
                        s.AccountGroup.GroupName,
                        Address1 = s.AccountMailingAddress != null ? s.AccountMailingAddress.Address1 : "",
                        Address2 = s.AccountMailingAddress != null ? s.AccountMailingAddress.Address2 : "",
                        City = s.AccountMailingAddress != null ? s.AccountMailingAddress.City : ""
                    }).ToList();
                var accountIds = accounts.Select(s => s.AccountId).ToList();
                var balances = DataEntity.AccountLedgers.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && accountIds.Contains(w.AccountId))
                    .GroupBy(g => g.AccountId)
                    .Select(s => new { AccountId = s.Key, Balance = s.Sum(m => m.DebitAmount - m.CreditAmount) }).ToList();

                return accounts.OrderBy(o => o.AccountName).Select(s => new AccountGlobalSearchEntity
                {
                    AccountId = s.AccountId,
                    AccountName = s.AccountName,
                    GroupName = s.GroupName,
                    Address = string.Join(", ", new[] { s.Address1, s.Address2, s.City }.Where(w => !string.IsNullOrWhiteSpace(w))),
                    Balance = balances.Where(w => w.AccountId == s.AccountId).Select(b => (decimal?)b.Balance).FirstOrDefault()
                }).ToList();
            }
        }

        /// <summary>
        /// Gives one row per calendar month (MonthId 1-12) that has a posting on the account in the
        /// current year, with the month's debit and credit totals.
        /// </summary>
        public ReadOnlyCollection<MonthlyAccountLedgerEntity> GetMonthlyAccountLedgerSummary(Guid accountId)
        {
            using (InitDataEntity())
            {
                var rows = DataEntity.AccountLedgers.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.AccountId == accountId)
                    .Select(s => new { s.TransactionDate, s.DebitAmount, s.CreditAmount }).ToList();
                var months = rows.GroupBy(g => g.TransactionDate.Month)
                    .Select(s => new MonthlyAccountLedgerEntity
                    {
                        MonthId = s.Key,
                        AccountId = accountId,
                        Debit = s.Sum(m => m.DebitAmount),
                        Credit = s.Sum(m => m.CreditAmount)
                    }).OrderBy(o => o.MonthId).ToList();
                return new ReadOnlyCollection<MonthlyAccountLedgerEntity>(months);
            }
        }
    }
}
