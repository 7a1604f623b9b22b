/*
 * Lists the accounts of the current business for the account screens, and writes back edits to
 * debtor, creditor, bank and other accounts. A list method builds a filtered account query and
 * projects it in one database query. GetOpenings then fetches each account's opening for YearId in
 * a second query, and the two are joined by AccountId in memory. Each update opens one data
 * context and loads the account through GetAccountForUpdate, which throws on a duplicate name
 * before anything changes. It then fills or creates the side rows, runs the opening helpers and
 * ends with one SaveChanges, whose result it returns.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using RenneLia.BusinessLayer;
using RenneLia.DAL.AccMasterData.AccMasterEntities;
using RenneLia.Enums;
using RenneLia.Master.Account.Entities;
using RenneLia.Master.AccountMasterEntities;

namespace RenneLia.BAL.Masters.AccountMastersBAL
{
    public partial class AccountOperationsBAL : AccMasterBaseClass
    {
        #region Edit / lists

        /// <summary>
        /// The account with every detail the account screen edits (excise included).
        /// </summary>
        public AccountEntity GetAccountEdit(Guid accountId)
        {
            return GetAccount(accountId, true);
        }

        /// <summary>
        /// Every account (active or not) of one account type, by name, with its opening for the
        /// current year, group, city and tax number.
        /// </summary>
        public ReadOnlyCollection<AccountListReportEntity> GetAllAccountByAccountType(short accountTypeId)
        {
            using (InitDataEntity())
            {
                // GetAccountList materializes its rows inside the using block, so the returned
                // collection needs no open context.
                return new ReadOnlyCollection<AccountListReportEntity>(GetAccountList(DataEntity.Accounts.Where(w => w.BusinessId == BusinessId && w.AccountTypeId == accountTypeId)));
            }
        }

        /// <summary>
        /// Every account (active or not) except the excluded account types, as GetOtherActiveAccounts.
        /// </summary>
        public ReadOnlyCollection<AccountListReportEntity> GetAllOtherAccounts(bool excludeCash, bool excludeBank, bool excludeDebtors, bool excludeCreditors)
        {
            // Each true flag excludes one account type. With all flags false, the list stays
            // empty, nothing is excluded, and every account of the business is returned.
            List<short> accountTypeToExclude = new List<short>();
            if (excludeCash)
            {
                accountTypeToExclude.Add((short)AccountTypeEnum.Cash);
            }
            if (excludeBank)
            {
                accountTypeToExclude.Add((short)AccountTypeEnum.Banks);
            }
            if (excludeDebtors)
            {
                accountTypeToExclude.Add((short)AccountTypeEnum.Debtors);
            }
            if (excludeCreditors)
            {
                accountTypeToExclude.Add((short)AccountTypeEnum.Creditors);
            }
            using (InitDataEntity())
            {
                // The local list becomes an IN test in the database query.
                return new ReadOnlyCollection<AccountListReportEntity>(GetAccountList(DataEntity.Accounts.Where(w => w.BusinessId == BusinessId && !accountTypeToExclude.Contains(w.AccountTypeId))));
            }
        }

        /// <summary>
        /// Active debtors, creditors or other accounts (not debtor, creditor or bank) with their
        /// opening and credit terms, for the multiple account update grid.
        /// </summary>
        public List<MultipleAccountEntity> GetMultipleAccountList(bool debtors, bool creditors, bool others)
        {
            // The enum values are copied into plain short locals, which the query then compares as
            // parameters.
            short debtorType = (short)AccountTypeEnum.Debtors;
            short creditorType = (short)AccountTypeEnum.Creditors;
            short bankType = (short)AccountTypeEnum.Banks;
            using (InitDataEntity())
            {
                // Inactive accounts never appear in this grid.
                IQueryable<Account> accounts = DataEntity.Accounts.Where(w => w.BusinessId == BusinessId && w.IsActive);
                // The flags are tried in order and only the first true one applies. Passing both
                // debtors and creditors as true gives debtors only; all false leaves every active
                // account, banks included.
                if (debtors)
                {
                    accounts = accounts.Where(w => w.AccountTypeId == debtorType);
                }
                else if (creditors)
                {
                    accounts = accounts.Where(w => w.AccountTypeId == creditorType);
                }
                else if (others)
                {
                    accounts = accounts.Where(w => w.AccountTypeId != debtorType && w.AccountTypeId != creditorType && w.AccountTypeId != bankType);
                }

                // The nullable casts let accounts without an AccountOption row come through with
                // nulls instead of failing when the rows are materialized.
                var rows = accounts.OrderBy(o => o.AccountName).Select(s => new
                {
                    s.AccountId,
                    s.AccountName,
                    s.GroupId,
                    s.AccountGroup.GroupName,
                    s.SystemDefinedId,
                    BillAdjustment = (bool?)s.AccountOption.BillAdjustment,
                    CreditLimit = (decimal?)s.AccountOption.CreditLimit,
                    CreditDays = (short?)s.AccountOption.CreditDays,
                    ChargesAfterDue = (decimal?)s.AccountOption.ChargesAfterDue
                }).ToList();
                // This second query uses the same filtered accounts; rows and openings are joined
                // by AccountId below.
                Dictionary<Guid, AccountFinancialYearMapping> openings = GetOpenings(accounts);

                return rows.Select(s =>
                {
                    AccountFinancialYearMapping opening;
                    openings.TryGetValue(s.AccountId, out opening);
                    // A missing opening, or a null amount on it, counts as 0.
                    decimal debit = opening != null ? opening.OpeningBalanceDebit.GetValueOrDefault() : 0;
                    decimal credit = opening != null ? opening.OpeningBalanceCredit.GetValueOrDefault() : 0;
                    // Without an opening the date is today; StrOpeningDate is that date and time
                    // in the current culture's text form.
                    DateTime openingDate = opening != null ? opening.OpeningDate : DateTime.Today;
                    // The shown amount is the debit when it is positive, otherwise the credit.
                    // Debit 0 and credit 500 give 500 "CR", debit 200 gives 200 "DR", and both 0
                    // give 0 "CR". BillAdjustment reads "Yes" only for true, so an account without
                    // an option row shows "No".
                    return new MultipleAccountEntity
                    {
                        AccountId = s.AccountId,
                        AccountName = s.AccountName,
                        GroupId = s.GroupId,
                        GroupName = s.GroupName,
                        SystemDefinedId = s.SystemDefinedId,
                        OpeningAmount = debit > 0 ? debit : credit,
                        OpeningType = debit > 0 ? "DR" : "CR",
                        OpeningDate = openingDate,
                        StrOpeningDate = openingDate.ToString(CultureInfo.CurrentCulture),
                        BillAdjustment = s.BillAdjustment == true ? "Yes" : "No",
                        CreditLimit = s.CreditLimit,
                        CreditDays = s.CreditDays,
                        ChargesAfterDue = s.ChargesAfterDue
                    };
                }).ToList();
            }
        }

        #endregion

        #region Updates

        /// <summary>
        /// Writes the account, mailing address, options, excise detail and opening of a debtor or
        /// creditor in one context. Returns false without saving when the account is not in this
        /// business, and throws when GetAccountForUpdate finds the name or alias taken.
        /// </summary>
        public bool UpdateDebtorsCreditors(Guid accountId, Guid groupId, string accountName, string alias, short accountTypeId, short divisionid, short? currencyId,
            decimal openingAmount, DateTime openingDate, AmountTypeEnum openingAmountType, decimal estimateOpeningBalance, AmountTypeEnum estimateOpeningAmountType,
            string address1, string address2, string city, int? stateId, short? countryId, string phone1, string phone2, string emailid,
            string pinCode, string license1, string license2, bool billAdjustment, decimal creditLimit, short creditDays, decimal chargesAfterDue, bool isActive,
            string contactPerson, bool captureBankDetail, string bankName, string bankAccountNumber, string ifscCode, string cstNo, string salesTaxNo,
            bool exciseDetails, string exciseRegistrationNumber, DateTime? dateOfRegistration, string iecCode, string range, string division, string commisionrate,
            short? dealerTypeId, string panITNumber, string ecomGSTIN, bool advanceOption)
        {
            using (InitDataEntity())
            {
                // This call comes first because it throws on a duplicate before any row is
                // touched. It also returns the tracked account that the rest of the method edits.
                Account account = GetAccountForUpdate(accountId, groupId, accountName, alias, accountTypeId, divisionid, currencyId, isActive);
                if (account == null)
                {
                    return false;
                }
                account.ECommerceGSTIN = ecomGSTIN;
                // The license and PAN values are passed on here, so UpdateMailingAddress writes
                // all three when any one of them is non-null.
                UpdateMailingAddress(accountId, address1, address2, city, stateId, countryId, phone1, phone2, emailid, pinCode, contactPerson,
                                     captureBankDetail, bankName, bankAccountNumber, ifscCode, license1, license2, panITNumber);

                AccountOption option = DataEntity.AccountOptions.Where(w => w.AccountId == accountId).FirstOrDefault();
                // A missing option row is created, so every updated debtor or creditor ends up
                // with one. All its fields are then overwritten; none keep their old values.
                if (option == null)
                {
                    option = new AccountOption { AccountId = accountId };
                    DataEntity.AccountOptions.Add(option);
                }
                option.Advance = advanceOption;
                option.BillAdjustment = billAdjustment;
                option.CreditLimit = creditLimit;
                option.CreditDays = creditDays;
                option.ChargesAfterDue = chargesAfterDue;
                option.CSTNo = cstNo;
                option.LstVATNo = salesTaxNo;
                option.DealerTypeId = dealerTypeId;

                AccountsExciseDetail excise = DataEntity.AccountsExciseDetails.Where(w => w.AccountId == accountId).FirstOrDefault();
                // The excise row is handled the same way: created when missing, then every field
                // replaced with the passed values, nulls included.
                if (excise == null)
                {
                    excise = new AccountsExciseDetail { AccountId = accountId };
                    DataEntity.AccountsExciseDetails.Add(excise);
                }
                excise.ExciseDetails = exciseDetails;
                excise.ExciseRegistrationNumber = exciseRegistrationNumber;
                excise.DateOfRegistration = dateOfRegistration;
                excise.IECCode = iecCode;
                excise.Range = range;
                excise.Division = division;
                excise.Commisionrate = commisionrate;

                // Both opening helpers run inside the same using block, after the account and side
                // rows are set and before the final SaveChanges.
                AddUpdateAccountOpeningBalanceToLedger(accountId, openingAmount, openingDate, openingAmountType, false);
                AddUpdateOpening(accountId, openingAmountType, openingAmount, estimateOpeningAmountType, estimateOpeningBalance, openingDate);
                // The SaveChanges result is what the caller receives as success or failure.
                return SaveChanges(MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Follows the same path as UpdateDebtorsCreditors, but without options, excise detail or
        /// the e-commerce GSTIN.
        /// </summary>
        public bool UpdateBank(Guid accountId, Guid groupId, string accountName, string alias, short accountTypeId, short divisionid, short? currencyId,
            decimal openingAmount, DateTime openingDate, AmountTypeEnum openingAmountType, decimal estimateOpeningBalance, AmountTypeEnum estimateOpeningAmountType,
            string address1, string address2, string city, int? stateId, short? countryId, string phone1, string phone2, string emailid, string pinCode,
            bool captureBankDetail, string bankName, string bankAccountNumber, string ifscCode, string contactPerson, bool isActive)
        {
            using (InitDataEntity())
            {
                Account account = GetAccountForUpdate(accountId, groupId, accountName, alias, accountTypeId, divisionid, currencyId, isActive);
                if (account == null)
                {
                    return false;
                }
                // Passing null license and PAN values makes UpdateMailingAddress leave the stored
                // ones unchanged for banks.
                UpdateMailingAddress(accountId, address1, address2, city, stateId, countryId, phone1, phone2, emailid, pinCode, contactPerson,
                                     captureBankDetail, bankName, bankAccountNumber, ifscCode, null, null, null);
                AddUpdateAccountOpeningBalanceToLedger(accountId, openingAmount, openingDate, openingAmountType, false);
                AddUpdateOpening(accountId, openingAmountType, openingAmount, estimateOpeningAmountType, estimateOpeningBalance, openingDate);
                return SaveChanges(MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Follows the same update path for other accounts, and adds the tax row and the cost
        /// centre flag.
        /// </summary>
        public bool UpdateOtherAccount(Guid accountId, Guid groupId, string accountName, string alias, short accountTypeId, short divisionid,
            short? dutyTaxTypeId, int? dutyTaxClassId, decimal? tax, short? currencyId,
            decimal openingAmount, DateTime openingDate, AmountTypeEnum openingAmountType, decimal estimateOpeningBalance, AmountTypeEnum estimateOpeningAmountType,
            bool isActive, bool enableCostCenter, ReverseChargeTypeEnum reverseChargeType, ITCEligibilityEnum itcEligibility, string hsnCode, ProductTaxTypeEnum taxibilitType)
        {
            using (InitDataEntity())
            {
                Account account = GetAccountForUpdate(accountId, groupId, accountName, alias, accountTypeId, divisionid, currencyId, isActive);
                if (account == null)
                {
                    return false;
                }
                account.EnableCostCenter = enableCostCenter;
                // The tax row is created when missing, then every tax field is overwritten.
                AccountTax accountTax = DataEntity.AccountTaxes.Where(w => w.AccountId == accountId).FirstOrDefault();
                if (accountTax == null)
                {
                    accountTax = new AccountTax { AccountId = accountId };
                    DataEntity.AccountTaxes.Add(accountTax);
                }
                // A null tax rate is stored as 0. A null duty type or tax class falls back to the
                // fixed ids 5 and 7 below.
                accountTax.TaxPercentage = tax.HasValue ? tax.Value : (decimal)0;
                accountTax.GSTITCEligibility = (short)itcEligibility;
                accountTax.GSTReverseChargeType = (short)reverseChargeType;
                accountTax.HSNCode = hsnCode;
                accountTax.TaxabilityType = (short)taxibilitType;
                accountTax.TaxDutyTypeId = dutyTaxTypeId.HasValue ? dutyTaxTypeId.Value : (short)5;
                accountTax.TaxClassId = dutyTaxClassId.HasValue ? dutyTaxClassId.Value : 7;

                AddUpdateAccountOpeningBalanceToLedger(accountId, openingAmount, openingDate, openingAmountType, false);
                AddUpdateOpening(accountId, openingAmountType, openingAmount, estimateOpeningAmountType, estimateOpeningBalance, openingDate);
                return SaveChanges(MethodInfo.GetCurrentMethod());
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Loads the account of this business and copies the common fields; throws on a name or
        /// alias already used by another account, null when not found.
        /// </summary>
        private Account GetAccountForUpdate(Guid accountId, Guid groupId, string accountName, string alias, short accountTypeId, short divisionid, short? currencyId, bool isActive)
        {
            // The duplicate check runs before the account is loaded, so a clash throws with
            // nothing changed in the context.
            if (IsDuplicateAccountName(accountId, accountName, alias))
            {
                throw new Exception(string.Format(CultureInfo.CurrentCulture,
                    "Duplicate record", string.Format(CultureInfo.CurrentCulture, "{0}/{1}", accountName, alias)));
            }
            // Filtered by BusinessId, so an account id from another business gives null and the
            // callers return false.
            Account account = DataEntity.Accounts.Where(w => w.BusinessId == BusinessId && w.AccountId == accountId).FirstOrDefault();
            if (account != null)
            {
                // System accounts keep their group.
                if (account.SystemDefinedId == null)
                {
                    account.GroupId = groupId;
                }
                account.AccountName = accountName;
                account.Alias = alias;
                account.AccountTypeId = accountTypeId;
                account.DivisionId = divisionid;
                // A null currency keeps the current one. Every other field is overwritten as
                // passed, including a null alias.
                account.CurrencyId = currencyId.HasValue ? currencyId.Value : account.CurrencyId;
                account.IsActive = isActive;
                account.UpdatedOn = DateTime.Now;
                account.UpdatedBy = UserId;
            }
            return account;
        }

        private void UpdateMailingAddress(Guid accountId, string address1, string address2, string city, int? stateId, short? countryId, string phone1, string phone2,
            string emailid, string pinCode, string contactPerson, bool captureBankDetail, string bankName, string bankAccountNumber, string ifscCode,
            string license1, string license2, string panITNumber)
        {
            // A missing address row is created, so each update leaves the account with a mailing
            // address.
            AccountMailingAddress address = DataEntity.AccountMailingAddresses.Where(w => w.AccountId == accountId).FirstOrDefault();
            if (address == null)
            {
                address = new AccountMailingAddress { AccountId = accountId };
                DataEntity.AccountMailingAddresses.Add(address);
            }
            address.Address1 = address1;
            address.Address2 = address2;
            address.City = city;
            address.StateId = stateId;
            address.CountryId = countryId;
            address.Phone1 = phone1;
            address.Phone2 = phone2;
            address.Email = emailid;
            address.PinCode = pinCode;
            address.ContactPerson = contactPerson;
            address.CaptureBankDetail = captureBankDetail;
            address.BankName = bankName;
            address.BankAccountNumber = bankAccountNumber;
            address.IFSCCode = ifscCode;
            // The license and PAN fields change only when at least one of them is non-null. If any
            // one is set, all three are written: license1 "L1" with the others null stores "L1"
            // and clears License2 and PanITNumber.
            if (license1 != null || license2 != null || panITNumber != null)
            {
                address.License1 = license1;
                address.License2 = license2;
                address.PanITNumber = panITNumber;
            }
        }

        /// <summary>
        /// The accounts with group, city, state, country, tax number, dealer type and the opening
        /// of the current year, by name.
        /// </summary>
        private List<AccountListReportEntity> GetAccountList(IQueryable<Account> accounts)
        {
            // State, country and option columns come through navigation joins in this one query.
            // An account without a mailing address or option row gets nulls there, and the
            // DealerTypeId cast is what allows the null.
            var rows = accounts.OrderBy(o => o.AccountName).Select(s => new
            {
                s.AccountId,
                s.GroupId,
                s.SystemDefinedId,
                s.CurrencyId,
                s.AccountTypeId,
                s.Alias,
                s.AccountName,
                s.AccountGroup.GroupName,
                s.BusinessId,
                s.EnableCostCenter,
                s.AccountMailingAddress.Address1,
                s.AccountMailingAddress.Address2,
                s.AccountMailingAddress.City,
                State = s.AccountMailingAddress.State.StateName,
                s.AccountMailingAddress.Country.CountryName,
                PAN = s.AccountMailingAddress.PanITNumber,
                DealerTypeId = (short?)s.AccountOption.DealerTypeId,
                VATLSTGSTIN = s.AccountOption.LstVATNo
            }).ToList();
            // Openings come from a second query over the same account filter and are matched by
            // AccountId below.
            Dictionary<Guid, AccountFinancialYearMapping> openings = GetOpenings(accounts);

            return rows.Select(s =>
            {
                AccountFinancialYearMapping opening;
                openings.TryGetValue(s.AccountId, out opening);
                // The same rule as the grid applies, a positive debit winning over the credit, but
                // the type text here is "Dr" or "Cr". A credit of 250 with no debit gives 250
                // "Cr".
                decimal debit = opening != null ? opening.OpeningBalanceDebit.GetValueOrDefault() : 0;
                decimal credit = opening != null ? opening.OpeningBalanceCredit.GetValueOrDefault() : 0;
                return new AccountListReportEntity
                {
                    AccountId = s.AccountId,
                    GroupId = s.GroupId,
                    SystemDefinedId = s.SystemDefinedId,
                    CurrencyId = s.CurrencyId,
                    AccountTypeId = s.AccountTypeId,
                    Alias = s.Alias,
                    AccountName = s.AccountName,
                    GroupName = s.GroupName,
                    BusinessId = s.BusinessId,
                    EnableCostCenter = s.EnableCostCenter,
                    Address1 = s.Address1,
                    Address2 = s.Address2,
                    City = s.City,
                    State = s.State,
                    CountryName = s.CountryName,
                    PAN = s.PAN,
                    DealerTypeId = s.DealerTypeId,
                    VATLSTGSTIN = s.VATLSTGSTIN,
                    AccountOpeningAmount = debit > 0 ? debit : credit,
                    AccountOpeningType = debit > 0 ? "Dr" : "Cr",
                    AccountOpeningDate = opening != null ? opening.OpeningDate : DateTime.Today
                };
            }).ToList();
        }

        /// <summary>
        /// The current year's opening of each of the accounts, by account (a join SQL CE and its stand-in both run).
        /// </summary>
        private Dictionary<Guid, AccountFinancialYearMapping> GetOpenings(IQueryable<Account> accounts)
        {
            // Everything up to ToList runs in the database, flattening each account's year
            // mappings and keeping those of YearId. The grouping runs in memory. When an account
            // has several mappings for the year, the first returned is kept, with no order set.
            return accounts.SelectMany(s => s.AccountFinancialYearMappings).Where(w => w.YearId == YearId).ToList()
                .GroupBy(g => g.AccountId).ToDictionary(g => g.Key, g => g.First());
        }

        #endregion
    }
}
