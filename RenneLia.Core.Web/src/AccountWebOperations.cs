/*
 * Reads one business's account data from DataEntity for incremental sync, scoped by the BusinessId
 * and YearId that the constructor passes to the base class. Accounts are filtered by creation or
 * update time and mapped with TypeAdapter. Ledger rows are filtered by transaction date and the
 * current year, and each row becomes its own flat AccountLedgerSumEntity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FastMapper;
using RenneLia.BusinessLayer;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.DAL.GistData;

namespace RenneLia.Core.Web
{
    public class AccountWebOperations : BaseClass
    {
        public AccountWebOperations(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }

        /// <summary>
        /// A null date returns every account of the business; otherwise only those with UpdatedOn
        /// or CreatedOn strictly after it, so a row updated exactly at that instant is not returned.
        /// </summary>
        public List<AccountEntity> GetUpdatedAccounts(DateTime? updateAfterDate)
        {
            if (updateAfterDate.HasValue)
                return TypeAdapter.Adapt<List<Account>, List<AccountEntity>>(DataEntity.Accounts.Where(w => w.BusinessId == BusinessId && (w.UpdatedOn > updateAfterDate || w.CreatedOn > updateAfterDate)).ToList());
            else
                return TypeAdapter.Adapt<List<Account>, List<AccountEntity>>(DataEntity.Accounts.Where(w => w.BusinessId == BusinessId).ToList());
        }
        /// <summary>
        /// Despite the name, nothing is summed: the result has one entry per ledger row of the
        /// current business and year, filtered by TransactionDate rather than by update time.
        /// </summary>
        public List<AccountLedgerSumEntity> GetUpdatedAccountLedgerSum(DateTime? updateAfterDate)
        {
            if (updateAfterDate.HasValue)
            {
                // The cutoff is moved back one day and compared with >=. For example, 10 March
                // 12:00 returns rows dated from 9 March 12:00 on, including one at exactly that
                // instant.
                updateAfterDate = updateAfterDate.Value.AddDays(-1);
                // BusinessId and YearId are set from this instance, which match the filter values.
                return DataEntity.AccountLedgers.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && w.TransactionDate >= updateAfterDate).Select(s =>
                    new AccountLedgerSumEntity
                    {
                        AccountId = s.AccountId,
                        BusinessId = this.BusinessId,
                        YearId = this.YearId,
                        CreditAmount = s.CreditAmount,
                        DebitAmount = s.DebitAmount,
                        Dated = s.TransactionDate
                    }).ToList();
            }
            else
                return DataEntity.AccountLedgers.Where(w => w.BusinessId == BusinessId && w.YearId == YearId).Select(s =>
                    new AccountLedgerSumEntity
                    {
                        AccountId = s.AccountId,
                        BusinessId = this.BusinessId,
                        YearId = this.YearId,
                        CreditAmount = s.CreditAmount,
                        DebitAmount = s.DebitAmount,
                        Dated = s.TransactionDate
                    }).ToList();
        }
    }
    /// <summary>
    /// Dated holds the ledger row's TransactionDate.
    /// </summary>
    public class AccountLedgerSumEntity
    {
        public DateTime Dated { get; set; }
        public Guid AccountId { get; set; }
        public Guid BusinessId { get; set; }
        public Guid YearId { get; set; }
        public decimal DebitAmount { get; set; }
        public decimal CreditAmount { get; set; }
    }
}
