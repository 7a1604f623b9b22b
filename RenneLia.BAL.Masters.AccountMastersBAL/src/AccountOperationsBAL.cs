/*
 * Creates, deletes and sets opening balances for account master records through the Entity
 * Framework context from the base class, using its BusinessId, YearId and UserId. Each Add method
 * generates the new account id, rejects a duplicate name or alias, and adds the Account row and
 * its child rows. It then calls the opening-balance helpers and issues one SaveChanges.
 * AddUpdateOpening and AddUpdateFinancialYearClosing write the opening balance for the current
 * business and year, and AddUpdateFinancialYearClosing also writes an Opening ledger row; neither
 * method saves. DeleteAccount refuses system-defined accounts and accounts with non-opening ledger
 * rows. Otherwise it removes the account's opening ledger rows and the account in one save.
 */
using System.Linq;
using System.Collections.Generic;
using RenneLia.DAL.AccMasterData;
using RenneLia.BusinessLayer;
using RenneLia.Enums;
using RenneLia.DAL.AccMasterData.AccMasterEntities;
using RenneLia.Common.DeleteOperations;
using System;
using System.Globalization;
using System.Reflection;
using RenneLia.Common;
using RenneLia.CommonEntities;

namespace RenneLia.BAL.Masters.AccountMastersBAL
{
    public partial class AccountOperationsBAL : AccMasterBaseClass
    {

        /// <summary>
        /// Narration written on the opening ledger row that AddUpdateFinancialYearClosing creates
        /// or updates.
        /// </summary>
        private const string OpeningBalanceNarration = "Account Opening";

        /// <summary>
        /// Initialize BAL
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="businessId"></param>
        /// <param name="yearId"></param>
        public AccountOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {

        }

        /// <summary>
        /// Passes a caller-supplied GistDBAccMasterEntities context to the base together with the
        /// user, business and year ids, where the overload above passes only the ids.
        /// </summary>
        public AccountOperationsBAL(GistDBAccMasterEntities dataEntity, Guid userId, Guid businessId, Guid yearId)
            : base(dataEntity, userId, businessId, yearId)
        {

        }

        #region Methods & Operations

        /// <summary>
        /// Delete Account
        /// </summary>
        /// <param name="accountId">Account Id</param>
        /// <returns>Returns the delete result.</returns>
        public DeleteResult DeleteAccount(Guid accountId)
        {
            // Every branch below, the catch included, assigns this, so the method reports problems
            // through the result and does not throw.
            DeleteResult deleteResult;

            // Holds the reason a deletion was refused; each refusing branch adds exactly one entry
            // and passes the list to DeleteResult.
            var associateQueries = new List<string>();

            try
            {
                // Whatever InitDataEntity returns is disposed when this block ends, on every
                // branch.
                using (InitDataEntity())
                {
                    // SingleOrDefault yields null when no account has this id, which leads to the
                    // "Account does not exist" branch; more than one match would throw and be
                    // caught below.
                    var account =
                        DataEntity.Accounts.Where(w => w.AccountId == accountId).SingleOrDefault();

                    // Only accounts whose SystemDefinedId is null or 0 can be deleted; an account
                    // with SystemDefinedId 3, for example, goes to the else branch.
                    if (account != null && (account.SystemDefinedId == null || account.SystemDefinedId == 0))
                    {
                        //Query List Of Ledger Transactions. Check is there any record. If yes, show to user.
                        var deleteQueriesAccount =
                                DataEntity.AccountLedgers.Where(w => w.AccountId == accountId && w.VoucherTypeId != (short)VoucherTypeEnum.Opening).ToList();

                        //If deleteQueriesAccount is not null && count > 0
                        if (deleteQueriesAccount.Any())
                        {
                            //This Account has following records. Therefore, we can't delete this account.
                            associateQueries.Add("Account Ledger/Transactions");

                            // A DeleteFail, not an error: the account exists, but non-opening
                            // ledger rows reference it, so nothing is removed and nothing is
                            // saved.
                            deleteResult = new DeleteResult(accountId, DeleteResult.DeleteState.DeleteFail, associateQueries);
                        }
                        else
                        {
                            // Reached only when the account has no ledger rows, or only Opening
                            // ones. Those rows are removed before the account so they do not still
                            // reference it when it goes.
                            foreach (var accountledger in DataEntity.AccountLedgers.Where(w => w.AccountId == accountId).ToList())
                            {
                                // ToList above loads the rows first, so Remove does not change the
                                // set while it is being enumerated.
                                DataEntity.AccountLedgers.Remove(accountledger);
                            }

                            DataEntity.Accounts.Remove(account);
                            // One SaveChanges writes both the ledger removals and the account
                            // removal; the current method's info is passed to the base helper.
                            SaveChanges(MethodInfo.GetCurrentMethod());

                            // On success the result carries the deleted account's name instead of
                            // a list of reasons.
                            deleteResult = new DeleteResult(accountId, DeleteResult.DeleteState.DeleteSuccess, account.AccountName);
                        }
                    }
                    else
                    {
                        // Here the account is either null or has a non-null, non-zero
                        // SystemDefinedId. For any non-null account this condition therefore
                        // holds, and the deletion is refused as system defined.
                        if (account != null && (account.SystemDefinedId != null || account.SystemDefinedId != 0))
                        {
                            associateQueries.Add("System defined account");

                            deleteResult = new DeleteResult(accountId, DeleteResult.DeleteState.DeleteFail, associateQueries);
                        }
                        else
                        {
                            // Only a missing account reaches here. It is reported as DeleteError,
                            // unlike the DeleteFail used for refusals.
                            associateQueries.Add("Account does not exist");

                            deleteResult = new DeleteResult(accountId, DeleteResult.DeleteState.DeleteError, associateQueries);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception inside the try, a failed query or SaveChanges included, is
                // returned as a DeleteError with its message and is not rethrown.
                deleteResult = new DeleteResult(accountId, DeleteResult.DeleteState.DeleteError, ex.Message);
            }

            return deleteResult;
        }

        /// <summary>
        /// Adds the debtors/creditors.
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="accountName">Name of the account.</param>
        /// <param name="alias">The alias.</param>
        /// <param name="accountTypeId">Type of the account.</param>
        /// <param name="divisionid">The divisionid.</param>
        /// <param name="currencyId">The currency id.</param>
        /// <param name="openingAmount">The opening amount.</param>
        /// <param name="openingDate">The opening date.</param>
        /// <param name="openingAmountType">Type of the opening amount.</param>
        /// <param name="estimateOpeningBalance">The estimate opening balance.</param>
        /// <param name="estimateOpeningAmountType">Type of the estimate opening amount.</param>
        /// <param name="address1">The address1.</param>
        /// <param name="address2">The address2.</param>
        /// <param name="city">The city.</param>
        /// <param name="stateId">Available states</param>
        /// <param name="countryId">The country.</param>
        /// <param name="phone1">The phone1.</param>
        /// <param name="phone2">The phone2.</param>
        /// <param name="pinCode">The pin code.</param>
        /// <param name="emailid">The emailid.</param>
        /// <param name="license1">The license1.</param>
        /// <param name="license2">The license2.</param>
        /// <param name="billAdjustment">if set to <c>true</c> [bill adjustment].</param>
        /// <param name="creditLimit">The credit limit.</param>
        /// <param name="creditDays">The credit days.</param>
        /// <param name="chargesAfterDue">The charges after due.</param>
        /// <param name="isActive">The isactive.</param>
        /// <param name="contactPerson">The contact person.</param>
        /// <param name="captureBankDetail">The capture bank detail.</param>
        /// <param name="bankName">Name of the bank.</param>
        /// <param name="bankAccountNumber">The bank account number.</param>
        /// <param name="ifscCode">The IFSC code.</param>
        /// <param name="exciseDetails">The excise details.</param>
        /// <param name="exciseRegistrationNumber">The excise registration number.</param>
        /// <param name="dateOfRegistration">The date of registration.</param>
        /// <param name="iecCode">The IEC code.</param>
        /// <param name="range">The range.</param>
        /// <param name="division">The division.</param>
        /// <param name="commisionrate">The commisionrate.</param>
        /// <param name="cstNo">The CST no.</param>
        /// <param name="salesTaxNo">The sales tax no.</param>
        /// <param name="dealerTypeId">The dealer type id.</param>
        /// <param name="advanceOption">if set to <c>true</c> [advance option].</param>
        /// <param name="panITNumber">The pan IT number.</param>
        /// <param name="ecomGSTIN">The Ecom GSTIN.</param>
        /// <param name="createdFromExternalModule">The created From External Module.</param>
        /// <returns>
        /// AccountID
        /// </returns>
        public Guid AddDebtorsCreditors(Guid groupId, string accountName, string alias, short accountTypeId, short divisionid, short? currencyId, decimal openingAmount, DateTime openingDate,
            AmountTypeEnum openingAmountType, decimal estimateOpeningBalance, AmountTypeEnum estimateOpeningAmountType,
            string address1, string address2, string city, int? stateId, short? countryId, string phone1, string phone2, string emailid,
            string pinCode, string license1, string license2, bool billAdjustment, decimal creditLimit, short creditDays, decimal chargesAfterDue, bool isActive,
            string contactPerson, bool captureBankDetail, string bankName, string bankAccountNumber, string ifscCode,
            bool exciseDetails, string exciseRegistrationNumber, DateTime? dateOfRegistration, string iecCode, string range, string division, string commisionrate,
            string cstNo, string salesTaxNo, short? dealerTypeId, bool advanceOption, string panITNumber, string ecomGSTIN, bool createdFromExternalModule = false)
        {
            // The id is generated first so the duplicate check and every row added below (account,
            // address, option, excise, financial-year mapping) use the same key.
            var newAccountId = Guid.NewGuid();

            // The check runs before anything is added to the context, so a duplicate name or alias
            // writes nothing.
            if (IsDuplicateAccountName(newAccountId, accountName, alias))
            {
                // The name/alias string is passed as a format argument, but "Duplicate record" has
                // no placeholder, so the message is that literal text alone.
                throw new Exception(string.Format(CultureInfo.CurrentCulture,
                    "Duplicate record", string.Format(CultureInfo.CurrentCulture, "{0}/{1}", accountName, alias)));
            }
            using (InitDataEntity())
            {
                #region Account

                // A null currencyId falls back to 1. Created and updated fields are both stamped
                // with the current user and time.
                var objAccount = new Account
                {
                    BusinessId = BusinessId,
                    GroupId = groupId,
                    AccountId = newAccountId,
                    AccountName = accountName,
                    Alias = alias,
                    CurrencyId = currencyId.HasValue ? currencyId.Value : (short)1,
                    AccountTypeId = accountTypeId,
                    DivisionId = divisionid,
                    CreatedFromExternalModule = createdFromExternalModule,
                    CreatedOn = DateTime.Now,
                    CreatedBy = UserId,
                    // As the account screen's save stamps an account, so the web sync sends it.
                    UpdatedOn = DateTime.Now,
                    UpdatedBy = UserId,
                    ECommerceGSTIN = ecomGSTIN,
                    IsActive = isActive
                };

                // The account must be in the context before AddUpdateOpening runs, because that
                // method finds an unsaved account through Accounts.Local when the database query
                // returns nothing.
                DataEntity.Accounts.Add(objAccount);

                // The same opening amount, date and type go to this helper and to AddUpdateOpening
                // on the next line. AddUpdateOpening does not save, so its mapping row is written
                // only by the SaveChanges at the end.
                AddUpdateAccountOpeningBalanceToLedger(newAccountId, openingAmount, openingDate, openingAmountType, false);
                AddUpdateOpening(newAccountId, openingAmountType, openingAmount, estimateOpeningAmountType, estimateOpeningBalance, openingDate);
                #endregion

                #region Account Mailing Address
                // The address row also holds the contact, licence, bank and PAN fields, and is
                // linked to the account only by AccountId.
                var objMailingAddress = new AccountMailingAddress
                {
                    AccountId = newAccountId,
                    Address1 = address1,
                    Address2 = address2,
                    City = city,
                    StateId = stateId,
                    PinCode = pinCode,
                    CountryId = countryId,
                    Email = emailid,
                    ContactPerson = contactPerson,
                    Phone1 = phone1,
                    Phone2 = phone2,
                    License1 = license1,
                    License2 = license2,
                    CaptureBankDetail = captureBankDetail,
                    BankName = bankName,
                    BankAccountNumber = bankAccountNumber,
                    IFSCCode = ifscCode,
                    PanITNumber = panITNumber
                };

                DataEntity.AccountMailingAddresses.Add(objMailingAddress);
                #endregion

                #region Account Option
                // Holds credit terms and tax registration numbers; salesTaxNo is stored in
                // LstVATNo.
                var objOption = new AccountOption
                {
                    Advance = advanceOption,
                    AccountId = newAccountId,
                    BillAdjustment = billAdjustment,
                    CreditLimit = creditLimit,
                    CreditDays = creditDays,
                    ChargesAfterDue = chargesAfterDue,
                    CSTNo = cstNo,
                    LstVATNo = salesTaxNo,
                    DealerTypeId = dealerTypeId
                };

                DataEntity.AccountOptions.Add(objOption);
                #endregion

                #region Account Excise
                // The excise row is added even when exciseDetails is false, with whatever values
                // were passed.
                var objExciseDetail = new AccountsExciseDetail
                {
                    AccountId = newAccountId,
                    ExciseDetails = exciseDetails,
                    ExciseRegistrationNumber = exciseRegistrationNumber,
                    DateOfRegistration = dateOfRegistration,
                    IECCode = iecCode,
                    Range = range,
                    Division = division,
                    Commisionrate = commisionrate
                };

                DataEntity.AccountsExciseDetails.Add(objExciseDetail);
                #endregion

                // A single save for the account, its child rows and the opening mapping. This
                // method has no catch, so a failure here propagates to the caller.
                SaveChanges(MethodInfo.GetCurrentMethod());
            }

            return newAccountId;
        }

        /// <summary>
        /// Sets the opening balance of the current business and year on the account's
        /// financial-year mapping, creating the mapping if none exists.
        /// </summary>
        public void AddUpdateOpening(Guid accountId, AmountTypeEnum openingAmountType, decimal openingAmount, AmountTypeEnum estimateOpeningAmountType, decimal estimateOpeningAmount, DateTime openingDate)
        {
            // No SaveChanges is called here; the changes reach the database only when a later
            // SaveChanges runs on the same context, as in the Add methods.
            using (InitDataEntity())
            {
                // The database query does not return an account that was added but not yet saved,
                // as happens when an Add method calls this.
                var account =
                     DataEntity.Accounts.Where(w => w.AccountId == accountId).SingleOrDefault();

                if (account == null)
                {
                    // Local holds the entities the context tracks, added ones included, so an
                    // account from an earlier DataEntity.Accounts.Add in the same context is found
                    // here.
                    account = DataEntity.Accounts.Local.Where(w => w.AccountId == accountId).SingleOrDefault();
                }

                // If neither lookup finds the account, the method returns without changing
                // anything and without reporting it.
                if (account != null)
                {
                    //UpdatesOfFinancialYear:
                    var accountFinancialYear = account.AccountFinancialYearMappings.Where(w => w.YearId == YearId && w.BusinessId == BusinessId).FirstOrDefault();

                    // There is no mapping yet for this business and year, so one is created with a
                    // fresh Id and added to the mapping set.
                    if (accountFinancialYear == null)
                    {
                        accountFinancialYear = new AccountFinancialYearMapping();
                        accountFinancialYear.BusinessId = BusinessId;
                        accountFinancialYear.YearId = YearId;
                        accountFinancialYear.AccountId = account.AccountId;
                        accountFinancialYear.Id = Guid.NewGuid();
                        DataEntity.AccountFinancialYearMappings.Add(accountFinancialYear);
                    }

                    // Only one side holds the amount. For example, Debit with 500 gives debit 500
                    // and credit 0, while any other type gives debit 0 and credit 500; the amount
                    // is stored as given, with no sign check.
                    if (openingAmountType == AmountTypeEnum.Debit)
                    {
                        accountFinancialYear.OpeningBalanceDebit = openingAmount;
                        accountFinancialYear.OpeningBalanceCredit = 0;
                    }
                    else
                    {
                        accountFinancialYear.OpeningBalanceDebit = 0;
                        accountFinancialYear.OpeningBalanceCredit = openingAmount;
                    }

                    // The date is overwritten on every call, including when an existing mapping is
                    // updated.
                    accountFinancialYear.OpeningDate = openingDate;
                }
            }
        }

        /// <summary>
        /// With addNew true, adds a new mapping and a new Opening ledger row for the current
        /// business and year; with false, updates the existing ones. Like AddUpdateOpening, it does
        /// not save.
        /// </summary>
        public void AddUpdateFinancialYearClosing(Guid accountId, AmountTypeEnum openingAmountType, decimal openingAmount, DateTime openingDate, bool addNew)
        {
            using (InitDataEntity())
            {
                AccountFinancialYearMapping accountFinancialYear;

                // addNew true does not look for an existing mapping, so calling it twice for the
                // same account and year adds a second mapping and a second ledger row.
                if (addNew)
                {
                    accountFinancialYear = new AccountFinancialYearMapping();
                    accountFinancialYear.BusinessId = BusinessId;
                    accountFinancialYear.YearId = YearId;
                    accountFinancialYear.AccountId = accountId;
                    accountFinancialYear.Id = Guid.NewGuid();
                    DataEntity.AccountFinancialYearMappings.Add(accountFinancialYear);
                }
                else
                {
                    // With addNew false and no matching mapping, FirstOrDefault returns null and
                    // the assignment below throws NullReferenceException.
                    accountFinancialYear = DataEntity.AccountFinancialYearMappings.Where(w => w.YearId == YearId && w.BusinessId == BusinessId && w.AccountId == accountId).FirstOrDefault();
                }
                //FOR CLOSING OPENING WILL ALWAYS GOES TO OPENING BALANCE
                accountFinancialYear.OpeningDate = openingDate;
                // The same one-sided debit/credit split as in AddUpdateOpening.
                if (openingAmountType == AmountTypeEnum.Debit)
                {
                    accountFinancialYear.OpeningBalanceDebit = openingAmount;
                    accountFinancialYear.OpeningBalanceCredit = 0;
                }
                else
                {
                    accountFinancialYear.OpeningBalanceDebit = 0;
                    accountFinancialYear.OpeningBalanceCredit = openingAmount;
                }

                //AccountLedger
                var refNumber = Convert.ToString(accountId, CultureInfo.CurrentCulture);

                // The account id in string form serves as both reference and voucher number. It is
                // also the key that finds this row again when addNew is false, together with the
                // year and the Opening voucher type.
                AccountLedger ledger;
                if (addNew)
                {
                    // Only a new row gets BusinessId, year, creator and a fresh LedgerId; an
                    // updated row keeps its own values for these.
                    ledger = new AccountLedger();
                    ledger.BusinessId = BusinessId;
                    ledger.CreatedOn = DateTime.Now;
                    ledger.CreatedBy = UserId;
                    ledger.YearId = YearId;
                    ledger.LedgerId = Guid.NewGuid();
                    DataEntity.AccountLedgers.Add(ledger);
                }
                else
                {
                    // This lookup does not filter on BusinessId. A missing row leaves ledger null,
                    // and the next assignment throws.
                    ledger = DataEntity.AccountLedgers.Where(w => w.AccountId == accountId && w.YearId == YearId && w.ReferenceNumber == refNumber && w.VoucherTypeId == (short)VoucherTypeEnum.Opening).FirstOrDefault();
                }

                // These fields are rewritten on both paths, so an update resets narration,
                // numbers, date and voucher type to the opening values.
                ledger.Narration = OpeningBalanceNarration;
                ledger.ReferenceNumber = refNumber;
                ledger.VoucherNumber = refNumber;
                ledger.TransactionDate = openingDate;
                ledger.VoucherTypeId = (short)VoucherTypeEnum.Opening;
                // TransactionId, AccountId and ParticularAccountId all take the account id, and
                // SerialNumber is fixed at 0.
                ledger.TransactionId = accountId;
                ledger.AccountId = accountId;
                ledger.ParticularAccountId = accountId;
                ledger.SerialNumber = 0;
                ledger.UpdatedOn = DateTime.Now;
                ledger.UpdatedBy = UserId;
                
                // Mirrors the mapping split above, so the ledger row and the mapping hold the same
                // pair; for example, Credit 1200 gives debit 0 and credit 1200 on both.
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
        /// Adds the banks.
        /// </summary>
        /// <param name="groupId">The group id.</param>
        /// <param name="accountName">Name of the account.</param>
        /// <param name="alias">The alias.</param>
        /// <param name="accountTypeId">Type of the account.</param>
        /// <param name="divisionid">The divisionid.</param>
        /// <param name="currencyId">The currency id.</param>
        /// <param name="openingAmount">The opening amount.</param>
        /// <param name="openingDate">The opening date.</param>
        /// <param name="openingAmountType">Type of the opening amount.</param>
        /// <param name="estimateOpeningBalance">The estimate opening balance.</param>
        /// <param name="estimateOpeningAmountType">Type of the estimate opening amount.</param>
        /// <param name="address1">The address1.</param>
        /// <param name="address2">The address2.</param>
        /// <param name="city">The city.</param>
        /// <param name="stateId">Available states.</param>
        /// <param name="countryId">The country id.</param>
        /// <param name="phone1">The phone1.</param>
        /// <param name="phone2">The phone2.</param>
        /// <param name="pinCode">The pin code.</param>
        /// <param name="emailid">The emailid.</param>
        /// <param name="captureBankDetail">The capture bankDetail.</param>
        /// <param name="bankName">Name of the bank.</param>
        /// <param name="bankAccountNumber">The bank account number.</param>
        /// <param name="ifscCode">The IFSC code.</param>
        /// <param name="contactPerson">The contact person.</param>
        /// <param name="isActive">The isactive.</param>
        /// <returns>
        /// AccountID
        /// </returns>
        public Guid AddBanks(Guid groupId, string accountName, string alias, short accountTypeId, short divisionid, short? currencyId,
            decimal openingAmount, DateTime openingDate, AmountTypeEnum openingAmountType, decimal estimateOpeningBalance, AmountTypeEnum estimateOpeningAmountType,
            string address1, string address2, string city, int? stateId, short? countryId, string phone1, string phone2, string emailid, string pinCode,
            bool captureBankDetail, string bankName, string bankAccountNumber, string ifscCode, string contactPerson, bool isActive)
        {
            // As in AddDebtorsCreditors, the id is generated first and the duplicate check runs
            // before anything is added.
            var newAccountId = Guid.NewGuid();

            if (IsDuplicateAccountName(newAccountId, accountName, alias))
            {
                // The format string has no placeholder, so the message is the literal text without
                // the name and alias.
                throw new Exception(string.Format(CultureInfo.CurrentCulture,
                    "Duplicate record", string.Format(CultureInfo.CurrentCulture, "{0}/{1}", accountName, alias)));
            }
            using (InitDataEntity())
            {
                #region Account
                // Unlike AddDebtorsCreditors, only CreatedOn is set here; CreatedBy, UpdatedOn,
                // UpdatedBy and CreatedFromExternalModule keep the entity's defaults. A null
                // currencyId again becomes 1.
                var objAccount = new Account
                {
                    GroupId = groupId,
                    BusinessId = BusinessId,
                    AccountId = newAccountId,
                    AccountName = accountName,
                    Alias = alias,
                    CurrencyId = currencyId.HasValue ? currencyId.Value : (short)1,
                    AccountTypeId = accountTypeId,
                    DivisionId = divisionid,
                    CreatedOn = DateTime.Now,
                    IsActive = isActive
                };

                // Added before the opening helpers so AddUpdateOpening can find the unsaved
                // account through Accounts.Local.
                DataEntity.Accounts.Add(objAccount);

                AddUpdateAccountOpeningBalanceToLedger(newAccountId, openingAmount, openingDate, openingAmountType, false);
                AddUpdateOpening(newAccountId, openingAmountType, openingAmount, estimateOpeningAmountType, estimateOpeningBalance, openingDate);
                #endregion

                #region Account Mailing Address
                // Only address, contact and bank fields are set. This method creates no option,
                // excise or tax rows.
                var objMailingAddress = new AccountMailingAddress
                {
                    AccountId = newAccountId,
                    Address1 = address1,
                    Address2 = address2,
                    City = city,
                    StateId = stateId,
                    PinCode = pinCode,
                    CountryId = countryId,
                    Email = emailid,
                    Phone1 = phone1,
                    Phone2 = phone2,
                    ContactPerson = contactPerson,
                    CaptureBankDetail = captureBankDetail,
                    BankAccountNumber = bankAccountNumber,
                    BankName = bankName,
                    IFSCCode = ifscCode
                };

                DataEntity.AccountMailingAddresses.Add(objMailingAddress);
                #endregion

                // One save for the account, its address and the opening mapping.
                SaveChanges(MethodInfo.GetCurrentMethod());
            }

            return newAccountId;
        }

        /// <summary>
        /// Adds the other accounts.
        /// </summary>
        /// <param name="groupId">The group id.</param>
        /// <param name="accountName">Name of the account.</param>
        /// <param name="alias">The alias.</param>
        /// <param name="accountTypeId">Type of the account.</param>
        /// <param name="divisionid">The divisionid.</param>
        /// <param name="currencyId">The currency id.</param>
        /// <param name="dutyTaxTypeId">The duty tax type id.</param>
        /// <param name="dutyTaxClassId">The duty tax class id.</param>
        /// <param name="tax">The tax.</param>
        /// <param name="openingAmount">The opening amount.</param>
        /// <param name="openingDate">The opening date.</param>
        /// <param name="openingAmountType">Type of the opening amount.</param>
        /// <param name="estimateOpeningBalance">The estimate opening balance.</param>
        /// <param name="estimateOpeningAmountType">Type of the estimate opening amount.</param>
        /// <param name="isActive">The isactive.</param>
        /// <param name="enableCostCenter">The enable cost center.</param>
        /// <returns>
        /// AccountID
        /// </returns>
        public Guid AddOtherAccounts(Guid groupId, string accountName, string alias, short accountTypeId, short divisionid, short? currencyId, short? dutyTaxTypeId, int? dutyTaxClassId, decimal? tax,
            decimal openingAmount, DateTime openingDate, AmountTypeEnum openingAmountType, decimal estimateOpeningBalance, AmountTypeEnum estimateOpeningAmountType, bool isActive, bool enableCostCenter,
            ReverseChargeTypeEnum reverseChargeType, ITCEligibilityEnum itcEligibility, string hsnCode, ProductTaxTypeEnum taxibilitType)
        {
            // The id is generated before the duplicate check, and the same id becomes the key of
            // the account and its AccountTax row.
            var newAccountId = Guid.NewGuid();

            if (IsDuplicateAccountName(newAccountId, accountName, alias))
            {
                // The format string has no placeholder, so the message is the literal "Duplicate
                // record. Try again " text alone.
                throw new Exception(string.Format(CultureInfo.CurrentCulture,
                    "Duplicate record. Try again ", string.Format(CultureInfo.CurrentCulture, "{0}/{1}", accountName, alias)));
            }
            using (InitDataEntity())
            {
                #region Account
                // AccountTax is created through the navigation property, so adding the account
                // also adds its tax row. A null tax becomes 0 percent, and the enum arguments are
                // stored as their short values.
                var objAccount = new Account
                {
                    BusinessId = BusinessId,
                    GroupId = groupId,
                    AccountId = newAccountId,
                    AccountName = accountName,
                    Alias = alias,
                    CurrencyId = currencyId.HasValue ? currencyId.Value : (short)1,
                    AccountTypeId = accountTypeId,
                    DivisionId = divisionid,
                    IsActive = isActive,
                    CreatedOn = DateTime.Now,
                    EnableCostCenter = enableCostCenter,               
                    AccountTax = new AccountTax
                    {
                        AccountId = newAccountId,
                        TaxPercentage = tax.HasValue ? tax.Value : (decimal)0,
                        GSTITCEligibility = (short)itcEligibility,
                        GSTReverseChargeType= (short)reverseChargeType,
                        HSNCode= hsnCode,
                        TaxabilityType=(short)taxibilitType
                    }
                };

                // A null duty tax type falls back to 5 and a null tax class to 7; both are set on
                // the AccountTax object created in the initializer above.
                objAccount.AccountTax.TaxDutyTypeId = dutyTaxTypeId.HasValue ? dutyTaxTypeId.Value : (short)5;
                objAccount.AccountTax.TaxClassId = dutyTaxClassId.HasValue ? dutyTaxClassId.Value : 7;

                // Added before the opening helpers so AddUpdateOpening finds the unsaved account
                // through Accounts.Local.
                DataEntity.Accounts.Add(objAccount);

                AddUpdateAccountOpeningBalanceToLedger(newAccountId, openingAmount, openingDate, openingAmountType, false);
                AddUpdateOpening(newAccountId, openingAmountType, openingAmount, estimateOpeningAmountType, estimateOpeningBalance, openingDate);
                #endregion

                // A single save for the account, its tax row and the opening mapping. No address,
                // option or excise rows are created here.
                SaveChanges(MethodInfo.GetCurrentMethod());
            }

            return newAccountId;
        }
        #endregion

    
    }
}
