/*
 * Reads accounts for the current business and financial year and returns them as read-only
 * AccountEntity lists. Both lookups run inside a data scope opened by InitDataEntity and filter on
 * the inherited BusinessId and YearId, so results depend on those values at call time. One lookup
 * finds accounts of a given type whose name equals a given string. The other lists active
 * accounts, optionally skipping given IDs, and appends an extra entry for each account that has an
 * alias.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.BusinessLayer;
using RenneLia.DAL.AccMasterData.AccMasterEntities;
using FastMapper;
using RenneLia.Enums;
namespace RenneLia.BAL.Masters.AccountMastersBAL
{
    public partial class AccountOperationsBAL : AccMasterBaseClass
    {
        /// <summary>
        /// This method is used to get the account entities for the given name
        /// </summary>
        /// <param name="accountType">Type of the account</param>
        /// <param name="accountName">Name of the account</param>
        /// <returns>Read only account collection</returns>
        public ReadOnlyCollection<AccountEntity> GetAccountsEqual(AccountTypeEnum accountType, string accountName)
        {
            using (InitDataEntity())
            {
                // Business, account type and exact name are filtered in the query, then the rows
                // are materialised so the year check below runs in memory on them.
                var checkingAlias = (from w in DataEntity.Accounts
                                     where w.BusinessId == BusinessId &&
                                     w.AccountTypeId==(short)accountType &&
                                     w.AccountName.Equals(accountName)
                                     select w).ToList();

                // Each matched account is replaced by one copy per mapping for the current YearId.
                // An account with no mapping for that year drops out, and one with two mappings
                // appears twice.
                var query = from o in checkingAlias.ToList().SelectMany(s => s.AccountFinancialYearMappings.Where(ww => ww.YearId == YearId)).Select(s => s.Account)
                            orderby o.AccountName
                            select o;


                // TypeAdapter converts the data rows to AccountEntity objects before they are
                // wrapped as read-only.
                List<AccountEntity> join = TypeAdapter.Adapt<List<Account>, List<AccountEntity>>(query.ToList());

                return new ReadOnlyCollection<AccountEntity>(join);
            }
        }

        /// <summary>
        /// This method is used to get all accounts
        /// </summary>
        /// <param name="excludeAccountids">Account IDs to be excluded</param>
        /// <returns>Readonly collection of account entities</returns>
        public ReadOnlyCollection<AccountEntity> GetAllActiveAccounts(ReadOnlyCollection<Guid> excludeAccountids = null)
        {
            using (InitDataEntity())
            {
                List<AccountEntity> objAccountEntityList = new List<AccountEntity>();
                // A null list means no exclusion. An empty list gives the same rows, because
                // Contains then never matches.
                if (excludeAccountids == null)
                {
                    // The inner join keeps only accounts mapped to the current YearId, and repeats
                    // an account once per such mapping.
                    var join = (from a in DataEntity.Accounts
                                where a.BusinessId == BusinessId && a.IsActive
                                join y in DataEntity.AccountFinancialYearMappings.Where(w => w.YearId == YearId) on a.AccountId equals y.AccountId
                                select new AccountEntity
                                {
                                    AccountId = a.AccountId,
                                    AccountName = a.AccountName,
                                    Alias = a.Alias,
                                    GroupId = a.GroupId,
                                    AccountTypeId = a.AccountTypeId,
                                    BusinessId = a.BusinessId,
                                    IsActive = a.IsActive,
                                    EnableCostCenter = a.EnableCostCenter
                                }).OrderBy(o => o.AccountName).ToList();
                    objAccountEntityList.AddRange(join);
                }
                else
                {
                    // This is the same query as the branch above, with the given AccountIds also
                    // left out.
                    var join = (from a in DataEntity.Accounts
                                where (a.BusinessId == BusinessId && a.IsActive && !excludeAccountids.Contains(a.AccountId))
                                join y in DataEntity.AccountFinancialYearMappings.Where(w => w.YearId == YearId) on a.AccountId equals y.AccountId
                                select new AccountEntity
                                {
                                    AccountId = a.AccountId,
                                    AccountName = a.AccountName,
                                    Alias = a.Alias,
                                    GroupId = a.GroupId,
                                    AccountTypeId = a.AccountTypeId,
                                    BusinessId = a.BusinessId,
                                    IsActive = a.IsActive,
                                    EnableCostCenter = a.EnableCostCenter
                                }).OrderBy(o => o.AccountName).ToList();
                    objAccountEntityList.AddRange(join);
                }
                if (objAccountEntityList != null)
                {
                    // Each account with a non-empty Alias gets a second entry with the same
                    // AccountId, whose AccountName is the alias. For example, an account named
                    // Cash with alias CSH yields Cash in the sorted part and CSH in this added
                    // part.
                    var objAliasAccountList = objAccountEntityList.Where(w => !string.IsNullOrEmpty(w.Alias)).Select(a => new AccountEntity
                    {
                        AccountId = a.AccountId,
                        AccountName = a.Alias,
                        Alias = a.Alias,
                        GroupId = a.GroupId,
                        AccountTypeId = a.AccountTypeId,
                        BusinessId = a.BusinessId,
                        IsActive = a.IsActive,
                        EnableCostCenter = a.EnableCostCenter
                    }).ToList();
                    if (objAliasAccountList != null)
                    {
                        // Alias entries go after the sorted list, in the name order of their
                        // source accounts rather than in alias order. The combined list is
                        // therefore not sorted as a whole.
                        objAccountEntityList.AddRange(objAliasAccountList);
                    }
                }
                return new ReadOnlyCollection<AccountEntity>(objAccountEntityList);
            }
        }
    }
}
