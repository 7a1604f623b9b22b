using System;
using System.Collections.Generic;
using System.Linq;
using FastMapper;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.BusinessLayer;


namespace RenneLia.Core.Web
{
   public class AccountWebOperations : AccMasterBaseClass
    {
        public AccountWebOperations(Guid userId, Guid businessId, Guid yearId) : base(userId, businessId, yearId) { }

        #region "Public Methods"
        /// <summary>
        /// A null date returns every account of the business; otherwise only accounts created or updated
        /// strictly after the date are returned.
        /// </summary>
        public List<AccountEntity> GetUpdatedAccounts(DateTime? updateAfterDate)
        {
            using (InitDataEntity())
            {
                if (updateAfterDate != null)
                {
                    // Rows with a null UpdatedOn are matched on CreatedOn.
                    return DataEntity.Accounts.Where(w => w.BusinessId == BusinessId && (w.UpdatedOn > updateAfterDate || w.CreatedOn > updateAfterDate)).ToList().Adapt<List<DAL.AccMasterData.AccMasterEntities.Account>, List<AccountEntity>>();
                }
                else
                {
                    return DataEntity.Accounts.Where(w => w.BusinessId == BusinessId).ToList().Adapt<List<DAL.AccMasterData.AccMasterEntities.Account>, List<AccountEntity>>();
                }
            }
        }

        
      

        /// <summary>
        /// Get all account ledger entries of the year created or updated since one day before the specified date
        /// </summary>
        /// <param name="updateAfterDate">Updated after date</param>
        public List<AccountLedgerSyncEntity> GetUpdatedAccountLedgers(DateTime? updateAfterDate)
        {
            using (InitDataEntity())
            {
                if (updateAfterDate != null)
                {
                    // Steps back one day so entries near the cut-off are sent again. For example,
                    // a cut-off of 10 March 09:00 becomes 9 March 09:00, so some entries may be
                    // sent twice.
                    updateAfterDate = updateAfterDate.Value.AddDays(-1);
                    // Like the account query, this filter also matches on CreatedOn, and it is
                    // limited to the current year.
                    return DataEntity.AccountLedgers.Where(w => w.BusinessId == BusinessId && w.YearId==YearId && 
                        (w.UpdatedOn >= updateAfterDate || w.CreatedOn>=updateAfterDate)).Select(s => new AccountLedgerSyncEntity()
                    {
                        AccountId = s.AccountId,
                        BusinessId = BusinessId,
                        YearId = YearId,
                        CreditAmount = s.CreditAmount,
                        DebitAmount = s.DebitAmount,
                        TransactionDate = s.TransactionDate,
                        BankName = s.BankName,
                        ChequeDate = s.ChequeDate,
                        ChequeNumber = s.ChequeNumber,
                        LedgerId = s.LedgerId,
                        Narration = s.Narration,
                        ReferenceNumber = s.ReferenceNumber,
                        SerialNumber = s.SerialNumber,
                        TransactionId = s.TransactionId,
                        VoucherNumber = s.VoucherNumber,
                        ParentVoucherTypeId = s.VoucherType.ParentVoucherTypeId,
                        VoucherTypeId = s.VoucherTypeId,
                        VoucherName = s.VoucherType.VoucherTypeName,
                        UpdatedOn= (s.UpdatedOn!=null?s.UpdatedOn:s.CreatedOn)
                        }).ToList();
                }
                else
                {
                    // With no date, every ledger entry of the business for the current year is
                    // returned.
                    return DataEntity.AccountLedgers.Where(w => w.BusinessId == BusinessId && w.YearId == YearId).Select(s => new AccountLedgerSyncEntity()
                    {
                        AccountId = s.AccountId,
                        BusinessId = BusinessId,
                        YearId = YearId,
                        CreditAmount = s.CreditAmount,
                        DebitAmount = s.DebitAmount,
                        TransactionDate = s.TransactionDate,
                        BankName = s.BankName,
                        ChequeDate = s.ChequeDate,
                        ChequeNumber = s.ChequeNumber,
                        LedgerId = s.LedgerId,
                        Narration = s.Narration,
                        ReferenceNumber = s.ReferenceNumber,
                        SerialNumber = s.SerialNumber,
                        TransactionId = s.TransactionId,
                        VoucherNumber = s.VoucherNumber,
                        ParentVoucherTypeId = s.VoucherType.ParentVoucherTypeId,
                        VoucherTypeId = s.VoucherTypeId,
                        VoucherName = s.VoucherType.VoucherTypeName,
                        UpdatedOn = (s.UpdatedOn != null ? s.UpdatedOn : s.CreatedOn)
                    }).ToList();
                 }
            }
        }

        /// <summary>
        /// The year's ledger entries of the business dated on or after one day before the given
        /// date (all of them for no date), one row per entry; summing is left to the caller.
        /// </summary>
        public List<AccountLedgerSumEntity> GetUpdatedAccountLedgerSum(DateTime? updateAfterDate)
        {
            using (InitDataEntity())
            {
                DateTime? fromDate = updateAfterDate.HasValue ? updateAfterDate.Value.AddDays(-1) : (DateTime?)null;
                return DataEntity.AccountLedgers.Where(w => w.BusinessId == BusinessId && w.YearId == YearId && (fromDate == null || w.TransactionDate >= fromDate)).Select(s =>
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

        #endregion
    }

    
    
}
