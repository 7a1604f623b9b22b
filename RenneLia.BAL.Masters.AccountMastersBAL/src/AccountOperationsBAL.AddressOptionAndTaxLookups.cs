/*
 * Read-only lookups for accounts, their mailing addresses, options and tax accounts, mostly scoped
 * to the BusinessId held by the base class. Each method opens a data context with InitDataEntity
 * in a using block and reads DataEntity. It finishes its query or copy inside that block, before
 * the context is disposed. List results are adapted to entity types and wrapped in
 * ReadOnlyCollection. Single-record lookups return null when nothing matches, and the purchase and
 * sales tax searches return Guid.Empty.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using RenneLia.BusinessLayer;
using RenneLia.CommonEntities;
using RenneLia.DAL.SqlHelperDAL;
using RenneLia.DAL.AccMasterData;
using RenneLia.DAL.AccMasterData.AccMasterEntities;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Enums;
using FastMapper;

namespace RenneLia.BAL.Masters.AccountMastersBAL
{
    public partial class AccountOperationsBAL : AccMasterBaseClass
    {        
        

        /// <summary>
        /// Returns active accounts of the given type for the current business, keeping only those
        /// mapped to the base YearId, sorted by AccountName.
        /// </summary>
        public ReadOnlyCollection<AccountListReportEntity> GetActiveAccountByAccountType(short accountType)
        {
            using (InitDataEntity())
            {
                var accounts = (from account in DataEntity.Accounts
                                where account.BusinessId == BusinessId && account.IsActive && account.AccountTypeId == accountType
                                select account).ToList();

               // SelectMany yields one row per mapping whose YearId matches, so an account with no
               // mapping for the year is dropped, and one with two such mappings would be listed
               // twice. The year filter and the sort run in memory on the list already loaded by
               // ToList, and both must stay inside the using block.
               return new ReadOnlyCollection<AccountListReportEntity>(TypeAdapter.Adapt<List<Account>, List<AccountListReportEntity>>
                   (accounts.SelectMany
                        (s=>s.AccountFinancialYearMappings.Where(w=>w.YearId==base.YearId)).Select(s=>s.Account).OrderBy
                   (o
                   => o.AccountName).ToList()));
            }
        }

        public AccountMailingAddressEntity GetAccountMailingAddress(Guid accountId)
        {
            using (InitDataEntity())
            {
                // SingleOrDefault gives null when the account has no address, and throws if more
                // than one row shares the AccountId.
                var address = DataEntity.AccountMailingAddresses.SingleOrDefault(w => w.AccountId == accountId);
                if (address != null)
                {
                    // Builds a detached entity field by field while the context is still open.
                    // BusinessId and YearId come from the base class, not from the stored row.
                    // Country and State are only filled in when the row has them, otherwise they
                    // stay null.
                    AccountMailingAddressEntity newAddress = new AccountMailingAddressEntity
                    {
                        AccountId = address.AccountId,
                        BusinessId = base.BusinessId,
                        Address1 = address.Address1,
                        Address2 = address.Address2,
                        BankAccountNumber = address.BankAccountNumber,
                        BankName = address.BankName,
                        CaptureBankDetail = address.CaptureBankDetail,
                        City = address.City,
                        ContactPerson = address.ContactPerson,
                        CountryId = address.CountryId,
                        Email = address.Email,
                        
                        IFSCCode = address.IFSCCode,
                        License1 = address.License1,
                        License2 = address.License2,
                        PanITNumber = address.PanITNumber,
                        Phone1 = address.Phone1,
                        Phone2 = address.Phone2,
                        PinCode = address.PinCode,
                        StateId = address.StateId,
                        YearId = base.YearId,
                        Country =  address.Country== null ? null : new CountryEntity
                        {
                            CountryId = address.Country.CountryId,
                            CountryName = address.Country.CountryName,
                            DefaultCurrencyId = address.Country.DefaultCurrencyId
                        },
                        State = address.State == null ? null : new StateEntity
                        {
                            Code = address.State.Code,
                            StateCountryName = address.State.Country.CountryName,
                            CountryId = address.State.CountryId,
                            StateId = address.State.StateId,
                            StateName = address.State.StateName
                        }
                    };

                    return newAddress;
                }
                // No stored address means null, so callers must check before use.
                return null;
            }
        }

        public AccountOption GetAccountOption(Guid accountId)
        {
            using (InitDataEntity())
            {
                // Unlike the other lookups, this returns the data-layer AccountOption row as it is
                // rather than an adapted entity; it is null when the account has none.
                var objAccountOption = DataEntity.AccountOptions.SingleOrDefault(w => w.AccountId == accountId);
                return objAccountOption;
            }
        }

        /// <summary>
        /// Unlike the other queries here, this one has no BusinessId filter, so it checks tax rows
        /// of every business. The percentage match is decimal equality, so 12.5 and 12.50 count as
        /// the same value.
        /// </summary>
        public bool IsTaxAccountExist(int classId, int classTypeId,decimal taxPercentage)
        {
            using (InitDataEntity())
            {
                return DataEntity.AccountTaxes.Any(w => w.TaxClassId == classId && w.TaxDutyTypeId == classTypeId && w.TaxPercentage==taxPercentage);
            }
        }

        /// <summary>
        /// Returns the matching account's id, or Guid.Empty when there is none, rather than a bool.
        /// </summary>
        public Guid IsPurchaseTaxAccountExist(decimal taxPercentage, VoucherTypeEnum voucherType)
        {
            using (InitDataEntity())
            {
                // Keeps active tax accounts of this business that are flagged ShowInPurchase and
                // have exactly this percentage. It then inner-joins them to tax types linked to
                // the voucher type, compared as a short, and keeps the account side. With no
                // ordering, the database decides which account FirstOrDefault takes when several
                // match.
                var account = DataEntity.Accounts.Where(w => w.BusinessId == BusinessId && 
                                                            w.IsActive && 
                                                            w.AccountTax != null && 
                                                            w.AccountTax.DutyTaxClass.ShowInPurchase==true &&
                                                            w.AccountTax.TaxPercentage == taxPercentage).Join(DataEntity.DutyTaxTypes.Where(v => v.VoucherTypes.Any(a => a.VoucherTypeId == (short)voucherType)), a => a.AccountTax.DutyTaxType.TaxTypeId, d => d.TaxTypeId, (a, d) => a).FirstOrDefault();
                if (account != null)
                    return account.AccountId;
                return Guid.Empty;
            }
        }


        /// <summary>
        /// Same search as the purchase lookup, but filtered on ShowInSales instead of
        /// ShowInPurchase; it also returns Guid.Empty when nothing matches.
        /// </summary>
        public Guid IsSalesTaxAccountExist(decimal taxPercentage, VoucherTypeEnum voucherType)
        {
            using (InitDataEntity())
            {
                var account = DataEntity.Accounts.Where(w => w.BusinessId == BusinessId &&
                                                            w.IsActive &&
                                                            w.AccountTax != null &&
                                                            w.AccountTax.DutyTaxClass.ShowInSales == true &&
                                                            w.AccountTax.TaxPercentage == taxPercentage).Join(DataEntity.DutyTaxTypes.Where(v => v.VoucherTypes.Any(a => a.VoucherTypeId == (short)voucherType)), a => a.AccountTax.DutyTaxType.TaxTypeId, d => d.TaxTypeId, (a, d) => a).FirstOrDefault();
                if (account != null)
                    return account.AccountId;
                return Guid.Empty;
            }
        }

        public ReadOnlyCollection<AccountEntity> GetAccountsByTaxClassId(short taxClassId)
        {
            using (InitDataEntity())
            {
                // Returns active accounts of this business whose tax record has the given class,
                // sorted by name in the query and adapted to AccountEntity. The collection is
                // empty when none match.
                return
                    new ReadOnlyCollection<AccountEntity>(
                        TypeAdapter.Adapt
                            <List<Account>, List<AccountEntity>>(
                            DataEntity.Accounts.Where(
                                w => w.BusinessId == BusinessId && w.IsActive && w.AccountTax.TaxClassId == taxClassId)
                                      .OrderBy(o => o.AccountName).ToList()));
            }
        }
        
    }
}
