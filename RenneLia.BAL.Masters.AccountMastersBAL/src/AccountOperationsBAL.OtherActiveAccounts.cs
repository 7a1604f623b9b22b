/*
 * Lists the current business's active accounts that have a mapping row for the current year,
 * sorted by account name and minus any account types the caller excludes. Type ids to drop are
 * gathered from the flags first. Then one of two query paths runs, chosen by
 * includeOpeningBalance, using DataEntity, BusinessId and YearId from the base class.
 */
using FastMapper;
using RenneLia.BusinessLayer;
using RenneLia.DAL.AccMasterData.AccMasterEntities;
using RenneLia.Master.AccountMasterEntities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
namespace RenneLia.BAL.Masters.AccountMastersBAL
{
    public partial class AccountOperationsBAL : AccMasterBaseClass
    {
        /// <summary>
        /// Cash is kept by default, while banks, debtors and creditors are dropped. With every flag
        /// false, no type is excluded.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<AccountListReportEntity> GetOtherActiveAccounts(bool excludeCash = false,
            bool excludeBank = true, bool excludeDebtors = true, bool excludeCreditors = true, bool includeOpeningBalance = false)
        {
            // DataEntity is only valid inside this block, so each query is run with ToList before
            // the block ends.
            using (InitDataEntity())
            {
                // An empty list makes the Contains test below false for every account, so no type
                // is filtered out.
                List<short> accountTypeToExclude = new List<short>();
                if (excludeBank == true)
                {
                    accountTypeToExclude.Add((short)(RenneLia.Enums.AccountTypeEnum.Banks));
                }
                if (excludeDebtors == true)
                {
                    accountTypeToExclude.Add((short)(RenneLia.Enums.AccountTypeEnum.Debtors));
                }
                if (excludeCreditors == true)
                {
                    accountTypeToExclude.Add((short)(RenneLia.Enums.AccountTypeEnum.Creditors));
                }
                if (excludeCash == true)
                {
                    accountTypeToExclude.Add((short)(RenneLia.Enums.AccountTypeEnum.Cash));
                }

                // The default path builds the result rows inside the query and keeps only the
                // listed fields.
                if (!includeOpeningBalance)
                {
                    // The inner join on AccountId keeps only accounts that have a mapping for
                    // YearId.
                    var otherAccounts = DataEntity.Accounts.Where(w => w.BusinessId == this.BusinessId &&
                          w.IsActive == true && !accountTypeToExclude.Contains(w.AccountTypeId))
                        .Join(DataEntity.AccountFinancialYearMappings.Where(w => w.YearId == this.YearId),
                        a => a.AccountId,
                        y => y.AccountId, (a, y) =>
                            new AccountListReportEntity
                            {
                                AccountId = a.AccountId,
                                AccountName = a.AccountName,
                                Alias = a.Alias,
                                GroupId = a.GroupId,
                                
                                AccountTypeId = a.AccountTypeId,

                                BusinessId = a.BusinessId,
                                EnableCostCenter = a.EnableCostCenter

                            }).OrderBy(o=>o.AccountName).ToList();

                    return new ReadOnlyCollection<AccountListReportEntity>(otherAccounts);
                }
                else
                {
                    // This path loads the matching accounts first, then walks each account's year
                    // mappings back to the account. The list of Account objects is then mapped to
                    // the report type by TypeAdapter.
                    var otherAccounts = TypeAdapter.Adapt<List<Account>, List<AccountListReportEntity>>(this.DataEntity.Accounts.Where(w => w.BusinessId == this.BusinessId && !accountTypeToExclude.Contains(w.AccountTypeId) && w.IsActive).ToList()
                        .SelectMany(s => s.AccountFinancialYearMappings.Where(ww => ww.YearId == YearId))
                        .Select(s => s.Account)
                        .OrderBy(o => o.AccountName).ToList());
                    return new ReadOnlyCollection<AccountListReportEntity>(otherAccounts);
                }
            }
        }
    }
}
