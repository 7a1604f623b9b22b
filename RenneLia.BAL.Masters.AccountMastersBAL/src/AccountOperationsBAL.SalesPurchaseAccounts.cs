/*
 * Lists the current business's active accounts for the current year that fall under one system
 * account group: sales, direct income (for sales returns) or purchases. Each method opens the data
 * context, asks AccountGroupOperationsBAL for the group ids tied to its system group, and filters
 * Accounts by business, active flag and those ids. Each then keeps only accounts with a mapping
 * for YearId, sorts them by name and maps them to AccountEntity in a read-only list.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using FastMapper;
using RenneLia.CommonEntities;
using RenneLia.Enums;
using RenneLia.Master.AccountMasterEntities;
using System.Collections.ObjectModel;
using RenneLia.Common.DeleteOperations;
using RenneLia.BusinessLayer;

#endregion

namespace RenneLia.BAL.Masters.AccountMastersBAL
{
    public partial class AccountOperationsBAL : AccMasterBaseClass
    {
        // Get sales accounts
        public ReadOnlyCollection<AccountEntity> GetSalesAccounts()
        {
            // Every query runs and is copied to lists inside this block, so the returned
            // collection does not depend on the context after disposal.
            using (base.InitDataEntity())
            {
                var accountGroupIdCollection = new List<AccountGroupSystemIdEnum>();
                accountGroupIdCollection.Add(AccountGroupSystemIdEnum.Sales);
                // The groups come from GetRecursiveAccountGroups for the Sales system group; only
                // their GroupId values are used to filter.
                var accountGroups = new AccountGroupOperationsBAL(UserId, BusinessId, YearId).GetRecursiveAccountGroups(accountGroupIdCollection);
                var groupIds = accountGroups.Select(s => s.GroupId).ToList();

                // Each account yields one entry per mapping for YearId: an account with no such
                // mapping is dropped, and one with two mappings for the year appears twice.
                // Sorting happens in memory after materialization.
                return new ReadOnlyCollection<AccountEntity>(TypeAdapter.Adapt<List<DAL.AccMasterData.AccMasterEntities.Account>,
                    List<AccountEntity>>(
                        DataEntity.Accounts.Where(w => w.BusinessId == BusinessId &&
                        w.IsActive && groupIds.Contains(w.GroupId)).ToList()
                        .SelectMany(s => s.AccountFinancialYearMappings.Where(ww => ww.YearId == YearId)).Select(s => s.Account).ToList()
                        .OrderBy(o=>o.AccountName).ToList()));
            }
        }

        // Get sales return accounts
        public ReadOnlyCollection<AccountEntity> GetSalesReturnAccounts()
        {
            using (base.InitDataEntity())
            {
                var accountGroupIdCollection = new List<AccountGroupSystemIdEnum>();
                // Sales return accounts are taken from the DirectIncome system group rather than
                // Sales.
                accountGroupIdCollection.Add(AccountGroupSystemIdEnum.DirectIncome);
                var accountGroups = new AccountGroupOperationsBAL(UserId, BusinessId, YearId).GetRecursiveAccountGroups(accountGroupIdCollection);
                var groupIds = accountGroups.Select(s => s.GroupId).ToList();

                // The same filter, year-mapping and name-sort steps as the sales list apply here.
                return new ReadOnlyCollection<AccountEntity>(TypeAdapter.Adapt<List<DAL.AccMasterData.AccMasterEntities.Account>,
                List<AccountEntity>>(
                    DataEntity.Accounts.Where(w => w.BusinessId == BusinessId &&
                    w.IsActive && groupIds.Contains(w.GroupId)).ToList()
                    .SelectMany(s => s.AccountFinancialYearMappings.Where(ww => ww.YearId == YearId)).Select(s => s.Account).ToList()
                    .OrderBy(o=>o.AccountName).ToList()));
            }
        }

        // Get purchase accounts
        public ReadOnlyCollection<AccountEntity> GetPurchaseAccounts()
        {
            using (base.InitDataEntity())
            {
                var accountGroupIdCollection = new List<AccountGroupSystemIdEnum>();
                accountGroupIdCollection.Add(AccountGroupSystemIdEnum.Purchases);
                // Purchase accounts come from the Purchases system group.
                var accountGroups = new AccountGroupOperationsBAL(UserId, BusinessId, YearId).GetRecursiveAccountGroups(accountGroupIdCollection);
                var groupIds = accountGroups.Select(s => s.GroupId).ToList();

                // An empty group-id list yields an empty read-only collection.
                return new ReadOnlyCollection<AccountEntity>(TypeAdapter.Adapt<List<DAL.AccMasterData.AccMasterEntities.Account>,
                List<AccountEntity>>(
                    DataEntity.Accounts.Where(w => w.BusinessId == BusinessId &&
                    w.IsActive && groupIds.Contains(w.GroupId)).ToList()
                    .SelectMany(s => s.AccountFinancialYearMappings.Where(ww => ww.YearId == YearId)).Select(s => s.Account).ToList()
                    .OrderBy(o=>o.AccountName).ToList()));
            }
        }

    }
}
