/*
 * Builds lists of accounts for pickers and searches, scoped by the shared UserId, BusinessId and
 * YearId. The group-based methods name one or more system-defined account groups, expand them
 * through AccountGroupOperationsBAL.GetRecursiveAccountGroups into group ids, and hand those ids
 * to GetAccounts. The other methods query DataEntity.Accounts directly, load the matches, keep
 * only accounts mapped to YearId, sort by name and map them to AccountEntity with TypeAdapter.
 * Every public method opens its own data context with InitDataEntity in a using block, so
 * DataEntity and every query result is used only inside that scope.
 */
using FastMapper;
using RenneLia.BusinessLayer;
using RenneLia.Common;
using RenneLia.DAL.AccMasterData;
using RenneLia.Master.Account.Entities;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Enums;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace RenneLia.BAL.Masters.AccountMastersBAL
{
    public partial class AccountOperationsBAL : AccMasterBaseClass
    {
   

        /// <summary>
        /// Gets Account of SystemGroups for select list
        /// </summary>
        public ReadOnlyCollection<AccountSelectEntity> GetSundryDebtorsAccounts()
        {
            // GetAccounts is called inside this block, so the context is still open while it reads
            // the accounts.
            using (this.InitDataEntity())
            {
                // Only the SundryDebtors root is named here; the recursive lookup adds its
                // sub-groups.
                var _systemGroups = new List<AccountGroupSystemIdEnum>
                {
                    AccountGroupSystemIdEnum.SundryDebtors
                };
                // The group helper gets the same user, business and year, so groups resolve in the
                // same scope as the accounts. If SundryDebtors has a child group, both ids end up
                // in the list.
                var _groupIds = new AccountGroupOperationsBAL(this.UserId, this.BusinessId, this.YearId)
                 .GetRecursiveAccountGroups(_systemGroups).Select(s => s.GroupId).ToList();

                return new ReadOnlyCollection<AccountSelectEntity>(GetAccounts(_groupIds));
            }
        }

        /// <summary>
        /// Debtors Creditors Cash Accounts
        /// </summary>
        public ReadOnlyCollection<AccountSelectEntity> GetDebtorsCreditorsCashAccounts()
        {
            using (this.InitDataEntity())
            {
                // Cash is added to creditors and debtors, so cash accounts appear in the same list
                // as party accounts.
                var _systemGroups = new List<AccountGroupSystemIdEnum>
                {
                    AccountGroupSystemIdEnum.Cash,
                    AccountGroupSystemIdEnum.SundryCreditors,
                    AccountGroupSystemIdEnum.SundryDebtors,
                };
                var _groupIds = new AccountGroupOperationsBAL(this.UserId, this.BusinessId, this.YearId)
                .GetRecursiveAccountGroups(_systemGroups).Select(s => s.GroupId).ToList();

                return new ReadOnlyCollection<AccountSelectEntity>(GetAccounts(_groupIds));
            }
        }

        /// <summary>
        /// Returns the expanded group ids themselves rather than accounts; the group set matches
        /// GetDebtorsCreditorsCashAccounts, so a change to one set should be made to both.
        /// </summary>
        public List<Guid> GetDebtorsCreditorsCashAccountsGroupId()
        {
            using (this.InitDataEntity())
            {
                var systemGroups = new List<AccountGroupSystemIdEnum>
                {
                    AccountGroupSystemIdEnum.Cash,
                    AccountGroupSystemIdEnum.SundryCreditors,
                    AccountGroupSystemIdEnum.SundryDebtors,
                };
                var groupIds = new AccountGroupOperationsBAL(this.UserId, this.BusinessId, this.YearId).GetRecursiveAccountGroups(systemGroups)
                    .Select(s => s.GroupId).ToList();

                // ToList has already materialized the ids, so returning them after the context is
                // disposed needs nothing more from it.
                return groupIds;
            }
        }

        /// <summary>
        /// Debtors Creditors Accounts
        /// </summary>
        public ReadOnlyCollection<AccountSelectEntity> GetDebtorsCreditorsAccounts()
        {
            using (this.InitDataEntity())
            {
                // Same as the cash variant but without Cash.
                var _systemGroups = new List<AccountGroupSystemIdEnum>
                {
                    AccountGroupSystemIdEnum.SundryCreditors,
                    AccountGroupSystemIdEnum.SundryDebtors,
                };
                var _groupIds = new AccountGroupOperationsBAL(this.UserId, this.BusinessId, this.YearId)
                .GetRecursiveAccountGroups(_systemGroups).Select(s => s.GroupId).ToList();

                return new ReadOnlyCollection<AccountSelectEntity>(GetAccounts(_groupIds));
            }
        }

        /// <summary>
        /// Gets Account of SystemGroups for select list
        /// </summary>
        public ReadOnlyCollection<AccountSelectEntity> GetSundryCreditorsAccounts()
        {
            using (this.InitDataEntity())
            {
                // Creditors-only counterpart of GetSundryDebtorsAccounts.
                var _systemGroups = new List<AccountGroupSystemIdEnum>
                {
                    AccountGroupSystemIdEnum.SundryCreditors
                };
                var _groupIds = new AccountGroupOperationsBAL(this.UserId, this.BusinessId, this.YearId)
               .GetRecursiveAccountGroups(_systemGroups).Select(s => s.GroupId).ToList();

                return new ReadOnlyCollection<AccountSelectEntity>(GetAccounts(_groupIds));
            }
        }

        #region PurchaseReturnAccounts

        /// <summary>
        /// Gets the purchase return accounts.
        /// </summary>
        public ReadOnlyCollection<AccountEntity> GetPurchaseReturnAccounts()
        {
            using (this.InitDataEntity())
            {
                // Purchase return accounts are taken from the PurchaseAccounts group tree; no
                // separate return group is used.
                var systemGroups = new List<AccountGroupSystemIdEnum>
                    {
                        AccountGroupSystemIdEnum.PurchaseAccounts
                    };
                var operations = new AccountGroupOperationsBAL(this.UserId, this.BusinessId, this.YearId);
                ReadOnlyCollection<AccountGroupEntity> accountGroups = operations.GetRecursiveAccountGroups(systemGroups);
                // The ids are copied into a list so the query below can test each account's
                // GroupId against them.
                var groupIds = accountGroups.Select(s => s.GroupId).ToList();

                // The Where filter (business, active, group) runs before the first ToList; the
                // year filter then runs in memory through each account's year mappings. An account
                // with no mapping for YearId is dropped, and an account with two mappings for that
                // year would appear twice.
                var listAccount = this.DataEntity.Accounts.Where(w => w.BusinessId == this.BusinessId
                                                                      && w.IsActive
                                                                      && groupIds.Contains(w.GroupId))
                    .ToList()
                    // ReSharper disable once ImplicitlyCapturedClosure
                    .SelectMany(s => s.AccountFinancialYearMappings.Where(ww => ww.YearId == this.YearId))
                    .Select(s => s.Account)
                    .OrderBy(o => o.AccountName)
                    .ToList()
                    .ToList();

                // TypeAdapter copies the data-layer Account list into a list of AccountEntity
                // objects.
                var listAccountEntity = TypeAdapter
                    .Adapt<List<DAL.AccMasterData.AccMasterEntities.Account>, List<AccountEntity>>(listAccount);
                return new ReadOnlyCollection<AccountEntity>(listAccountEntity);
            }
        }

        #endregion PurchaseReturnAccounts

        #region RootAccounts

        /// <summary>
        /// Gets the current assets root accounts.
        /// </summary>
        public ReadOnlyCollection<AccountEntity> GetCurrentAssetsRootAccounts()
        {
            using (this.InitDataEntity())
            {
                // The null check keeps user-defined groups out before SystemDefinedId.Value is
                // read. Only accounts whose own group is CurrentAssets match; accounts in its
                // sub-groups are not included, unlike the recursive lookups above.
                var listAccount = this.DataEntity.Accounts.Where(w => w.BusinessId == this.BusinessId
                                                                   && w.IsActive
                                                                   && w.AccountGroup.SystemDefinedId != null
                                                                   && w.AccountGroup.SystemDefinedId.Value == (int)AccountGroupSystemIdEnum.CurrentAssets)
                    .ToList()
                    // ReSharper disable once ImplicitlyCapturedClosure
                    .SelectMany(s => s.AccountFinancialYearMappings.Where(ww => ww.YearId == this.YearId))
                    .Select(s => s.Account)
                    .OrderBy(o => o.AccountName)
                    .ToList()
                    .ToList();

                // Same mapping step as the other account queries.
                var listAccountEntity = TypeAdapter
                    .Adapt<List<DAL.AccMasterData.AccMasterEntities.Account>, List<AccountEntity>>(listAccount);
                return new ReadOnlyCollection<AccountEntity>(listAccountEntity);
            }
        }

        #endregion RootAccounts

        /// <summary>
        /// Prefix search on the account name within one account type, cast to short to match
        /// AccountTypeId. There is no IsActive filter here, so inactive accounts are returned too.
        /// For example "Ca" matches "Cash" but not "Petty Cash".
        /// </summary>
        public ReadOnlyCollection<AccountEntity> GetAccountsStartWith(AccountTypeEnum accountType, string accountName)
        {
            using (this.InitDataEntity())
            {
                // The business, type and name filters run before the first ToList; the year
                // mappings are then read in memory, as in the other queries.
                var listAccount = this.DataEntity.Accounts.Where(w => w.BusinessId == this.BusinessId
                    && w.AccountTypeId == (short)accountType
                    && w.AccountName.StartsWith(accountName))
                                                            .ToList()
                    // ReSharper disable once ImplicitlyCapturedClosure
                                                            .SelectMany(s => s.AccountFinancialYearMappings.Where(ww => ww.YearId == this.YearId))
                                                            .Select(s => s.Account)
                    .OrderBy(o => o.AccountName).ToList();

                var listAccountEntity = TypeAdapter
                    .Adapt<List<DAL.AccMasterData.AccMasterEntities.Account>, List<AccountEntity>>(listAccount);
                return new ReadOnlyCollection<AccountEntity>(listAccountEntity);
            }

        }

        /// <summary>
        /// Suffix counterpart of GetAccountsStartWith: "Cash" matches "Petty Cash" but not "Cash
        /// Box".
        /// </summary>
        public ReadOnlyCollection<AccountEntity> GetAccountsEndWith(AccountTypeEnum accountType, string accountName)
        {
            using (this.InitDataEntity())
            {
                var listAccount = this.DataEntity.Accounts.Where(w => w.BusinessId == this.BusinessId
                    && w.AccountTypeId == (short)accountType
                    && w.AccountName.EndsWith(accountName))
                                                            .ToList()
                    // ReSharper disable once ImplicitlyCapturedClosure
                                                            .SelectMany(s => s.AccountFinancialYearMappings.Where(ww => ww.YearId == this.YearId))
                                                            .Select(s => s.Account)
                    .OrderBy(o => o.AccountName).ToList();
                // Results are mapped to AccountEntity and wrapped read-only, the same as the
                // prefix search.
                var listAccountEntity = TypeAdapter
                    .Adapt<List<DAL.AccMasterData.AccMasterEntities.Account>, List<AccountEntity>>(listAccount);
                return new ReadOnlyCollection<AccountEntity>(listAccountEntity);
            }

        }
        /// <summary>
        /// Substring counterpart: "ash" matches both "Cash" and "Petty Cash". Like the prefix and
        /// suffix searches, it does not filter on IsActive.
        /// </summary>
        public ReadOnlyCollection<AccountEntity> GetAccountsContains(AccountTypeEnum accountType, string accountName)
        {
            using (this.InitDataEntity())
            {
                var listAccount = this.DataEntity.Accounts.Where(w => w.BusinessId == this.BusinessId
                    && w.AccountTypeId == (short)accountType
                    && w.AccountName.Contains(accountName))
                                                            .ToList()
                    // ReSharper disable once ImplicitlyCapturedClosure
                                                            .SelectMany(s => s.AccountFinancialYearMappings.Where(ww => ww.YearId == this.YearId))
                                                            .Select(s => s.Account)
                    .OrderBy(o => o.AccountName).ToList();
                // The year-filtered, name-sorted list is mapped and returned in the same way as in
                // the other two searches.
                var listAccountEntity = TypeAdapter
                    .Adapt<List<DAL.AccMasterData.AccMasterEntities.Account>, List<AccountEntity>>(listAccount);
                return new ReadOnlyCollection<AccountEntity>(listAccountEntity);
            }

        }

    }
}
