/*
 * Lists and checks accounts of the current business and financial year, both read from the shared
 * BusinessId and YearId. Each method opens a data context with InitDataEntity, builds a query on
 * DataEntity.Accounts and inner-joins it to that year's AccountFinancialYearMappings. Only
 * accounts with a mapping for YearId are ever returned or counted. Each query runs inside the
 * using block, by ToList or Any, so it completes before the context is disposed.
 */
using System;

namespace RenneLia.BAL.Masters.AccountMastersBAL
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using BusinessLayer;
    using DAL.AccMasterData.AccMasterEntities;
    using FastMapper;
    using RenneLia.Master.AccountMasterEntities;

    public partial class AccountOperationsBAL : AccMasterBaseClass
    {
        /// <summary>
        /// By default only bank, debtor and creditor accounts are left out; cash stays in unless
        /// excludeCash is true.
        /// </summary>
        public ReadOnlyCollection<AccountListReportEntity> GetActiveOtherAccounts(bool excludeCash = false,
             bool excludeBank = true, bool excludeDebtors = true, bool excludeCreditors = true)
        {
            using (InitDataEntity())
            {
                // An empty list excludes nothing, so the Contains test below passes for every
                // active account.
                var accountTypeToExclude = new List<short>();
                if (excludeBank)
                {
                    accountTypeToExclude.Add((short)Enums.Accounting.AccountType.Bank);
                }
                if (excludeDebtors)
                {
                    accountTypeToExclude.Add((short)Enums.Accounting.AccountType.Debtor);
                }
                if (excludeCreditors)
                {
                    accountTypeToExclude.Add((short)Enums.Accounting.AccountType.Creditor);
                }
                if (excludeCash)
                {
                    accountTypeToExclude.Add((short)Enums.Accounting.AccountType.Cash);
                }

                // Inactive accounts and other businesses are always filtered out, whatever the
                // flags say.
                var query = DataEntity.Accounts.Where(w => w.BusinessId == BusinessId && w.IsActive && !accountTypeToExclude.Contains(w.AccountTypeId));
                var accountMapping = DataEntity.AccountFinancialYearMappings.Where(ww => ww.YearId == YearId);

                // Opening amount takes credit if positive, else debit if positive, else 0; credit
                // null and debit 500 gives 500 "Dr", and both zero gives 0 "Dr". An account with
                // two mappings for the year would appear twice.
                var data = (query.Join(accountMapping, a => a.AccountId, f => f.AccountId,
                     (a, f) => new AccountListReportEntity
                     {
                         AccountId = a.AccountId,
                         AccountName = a.AccountName,
                         AccountTypeId = a.AccountTypeId,
                         Alias = a.Alias,
                         BusinessId =a.BusinessId,
                         YearId = f.YearId,
                         CurrencyId = a.CurrencyId,
                         EnableCostCenter = a.EnableCostCenter,
                         GroupName = (a.AccountGroup != null) ? a.AccountGroup.GroupName : "",
                         GroupId = a.GroupId,
                         SystemDefinedId = a.SystemDefinedId,

                         AccountOpeningAmount =
                         (f.OpeningBalanceCredit.HasValue && f.OpeningBalanceCredit > 0) ? f.OpeningBalanceCredit.Value
                         : ((f.OpeningBalanceDebit.HasValue && f.OpeningBalanceDebit > 0) ? f.OpeningBalanceDebit.Value : 0),

                         AccountOpeningDate = f.OpeningDate,
                         AccountOpeningType = (f.OpeningBalanceCredit.HasValue && f.OpeningBalanceCredit > 0) ? "Cr" : "Dr",
                     }).OrderBy(o => o.AccountName)).ToList();
                // Sorted by name and wrapped read-only so callers cannot change the list.
                return new ReadOnlyCollection<AccountListReportEntity>(data);
            }
        }

        /// <summary>
        /// True when another account, matched by a different accountId, in this business and year
        /// already uses the name or, if given, the alias.
        /// </summary>
        public bool IsDuplicateAccountName(Guid accountId, string accountName, string alias)
        {
            using (InitDataEntity())
            {
                // With no alias only the name is compared, so other accounts' blank aliases never
                // count as a clash.
                if (string.IsNullOrEmpty(alias))
                {
                    var data = DataEntity.Accounts.Where(w => w.AccountName == accountName && w.AccountId != accountId && w.BusinessId == BusinessId)
                        .Join(DataEntity.AccountFinancialYearMappings.Where(w => w.YearId == YearId),
                        acc => acc.AccountId, y => y.AccountId, (acc, y) => acc).Any();
                    return data;
                }
                else
                {
                    // A clash on either name or alias is enough to return true.
                    var data = DataEntity.Accounts.Where(w => (w.AccountName == accountName || w.Alias == alias) && w.AccountId != accountId && w.BusinessId == BusinessId)
                        .Join(DataEntity.AccountFinancialYearMappings.Where(w => w.YearId == YearId),
                        acc => acc.AccountId, y => y.AccountId, (acc, y) => acc).Any();
                    return data;
                }
            }
        }
    }
}
