/*
 * Keeps each account's opening balance as a ledger row and reads account pick lists, both on the
 * data context the calling code already has open. The opening writer finds or creates the Opening
 * row for an account, year and estimate flag, which is the row the merge later nets or re-points.
 * Nothing is saved here, so the caller's own save commits the row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RenneLia.BusinessLayer;
using RenneLia.DAL.AccMasterData.AccMasterEntities;
using RenneLia.Enums;
using RenneLia.Master.Account.Entities;

namespace RenneLia.BAL.Masters.AccountMastersBAL
{
    public partial class AccountOperationsBAL : AccMasterBaseClass
    {
        /// <summary>
        /// Writes the account's opening row in AccountLedger for the current year (Opening voucher
        /// type, reference number = account id, serial 0), on the same context as the caller so
        /// it is saved with it. An existing row (also one added but not yet saved) is updated;
        /// isEstimateEntry keeps the estimate opening apart from the normal one.
        /// </summary>
        public void AddUpdateAccountOpeningBalanceToLedger(Guid accountId, decimal openingAmount, DateTime openingDate, AmountTypeEnum openingAmountType, bool isEstimateEntry)
        {
            using (InitDataEntity())
            {
                var refNumber = Convert.ToString(accountId, CultureInfo.CurrentCulture);
                // The tracked rows are searched first because a row added earlier on this context
                // is not in the database until it is saved; without that step, a second call
                // before the save would add a second opening row. The database query additionally
                // requires the reference number to equal the account id.
                AccountLedger ledger = DataEntity.AccountLedgers.Local.Where(w => w.AccountId == accountId && w.YearId == YearId && w.VoucherTypeId == (short)VoucherTypeEnum.Opening && w.IsEstimateEntry == isEstimateEntry).FirstOrDefault()
                    ?? DataEntity.AccountLedgers.Where(w => w.AccountId == accountId && w.YearId == YearId && w.ReferenceNumber == refNumber && w.VoucherTypeId == (short)VoucherTypeEnum.Opening && w.IsEstimateEntry == isEstimateEntry).FirstOrDefault();

                // A new row gets its key, business, year, estimate flag and creation stamp once.
                // The fields set below are rewritten on every call.
                if (ledger == null)
                {
                    ledger = new AccountLedger();
                    ledger.LedgerId = Guid.NewGuid();
                    ledger.BusinessId = BusinessId;
                    ledger.YearId = YearId;
                    ledger.CreatedOn = DateTime.Now;
                    ledger.CreatedBy = UserId;
                    ledger.IsEstimateEntry = isEstimateEntry;
                    DataEntity.AccountLedgers.Add(ledger);
                }

                ledger.Narration = OpeningBalanceNarration;
                ledger.ReferenceNumber = refNumber;
                ledger.VoucherNumber = refNumber;
                ledger.TransactionDate = openingDate;
                ledger.VoucherTypeId = (short)VoucherTypeEnum.Opening;
                // Transaction, account and particular account all carry the account id, so the row
                // refers only to the account itself.
                ledger.TransactionId = accountId;
                ledger.AccountId = accountId;
                ledger.ParticularAccountId = accountId;
                ledger.SerialNumber = 0;
                ledger.UpdatedOn = DateTime.Now;
                ledger.UpdatedBy = UserId;
                // Any type other than Debit puts the amount on the credit side, and the other side
                // is zeroed so that switching sides leaves no old amount behind. Example: Debit
                // 250 gives Dr 250, Cr 0; calling again with Credit 250 gives Dr 0, Cr 250.
                if (openingAmountType == AmountTypeEnum.Debit)
                {
                    ledger.DebitAmount = openingAmount;
                    ledger.CreditAmount = decimal.Zero;
                }
                else
                {
                    ledger.DebitAmount = decimal.Zero;
                    ledger.CreditAmount = openingAmount;
                }
            }
        }

        /// <summary>
        /// Active accounts of the business in the given groups, by name, with group and mailing
        /// address details. Runs on the caller's open context.
        /// </summary>
        private List<AccountSelectEntity> GetAccounts(List<Guid> groupIds)
        {
            // groupIds.Contains becomes an IN test, so an empty list returns no accounts. Group,
            // address, state, country, currency and option names are read through navigation
            // properties in the same query.
            return DataEntity.Accounts.Where(w => w.BusinessId == BusinessId && w.IsActive && groupIds.Contains(w.GroupId))
                .OrderBy(o => o.AccountName)
                .Select(s => new AccountSelectEntity
                {
                    AccountId = s.AccountId,
                    GroupId = s.GroupId,
                    SystemDefinedId = s.SystemDefinedId,
                    CurrencyId = s.CurrencyId,
                    AccountTypeId = s.AccountTypeId,
                    Alias = s.Alias,
                    AccountName = s.AccountName,
                    GroupName = s.AccountGroup.GroupName,
                    Address1 = s.AccountMailingAddress.Address1,
                    Address2 = s.AccountMailingAddress.Address2,
                    City = s.AccountMailingAddress.City,
                    StateId = s.AccountMailingAddress.StateId,
                    StateName = s.AccountMailingAddress.State.StateName,
                    CountryName = s.AccountMailingAddress.Country.CountryName,
                    CurrencyName = s.Currency.CurrencyName,
                    Phone1 = s.AccountMailingAddress.Phone1,
                    Phone2 = s.AccountMailingAddress.Phone2,
                    TaxGSTNumber = s.AccountOption.LstVATNo,
                    DealerTypeName = s.AccountOption.TaxDealerType.TypeName
                }).ToList();
        }
    }
}
