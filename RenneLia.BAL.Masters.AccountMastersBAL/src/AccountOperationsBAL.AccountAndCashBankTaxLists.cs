/*
 * Loads account records from the data context and turns them into entity objects, either as one
 * account with optional related detail or as filtered lists. Each method opens its own data
 * context scope with InitDataEntity and reads DataEntity inside it, using the UserId, BusinessId
 * and YearId the base class holds. All list methods keep only active accounts of the current
 * business. The cash and bank lists get their group ids from
 * AccountGroupOperationsBAL.GetRecursiveAccountGroups and then keep only accounts mapped to the
 * current year, while the tax and sales/purchase lists match system-defined ids directly. Lists
 * are ordered by account name, mapped with TypeAdapter and returned read-only.
 */
using FastMapper;
using RenneLia.BusinessLayer;
using RenneLia.CommonEntities;
using RenneLia.DAL.AccMasterData.AccMasterEntities;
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
        #region Properties

        #endregion

        #region "Methods"

        /// <summary>
        ///  Get Account Entity along with various combinations
        /// </summary>
        public AccountEntity GetAccount(Guid accountId, bool includeExciseDetail = false, bool includeGroupDetail = true, bool includeAddress = true, bool includeOptions = true, bool includeFinYear = true)
        {
            // Every projection below, including reads of the row's related data, is built inside
            // this block, before the context scope ends.
            using (InitDataEntity())
            {
                AccountEntity account = null;
                // SingleOrDefault gives null when no row has this id and throws if more than one
                // row does. The null case skips all mapping and makes the method return null.
                Account data = DataEntity.Accounts.Where((w) => w.AccountId == accountId).SingleOrDefault();
                if (data != null)
                {
                    // YearId is taken from the instance, not from the row, so the returned entity
                    // carries the caller's current year. The address, option and excise entities
                    // below do the same.
                    account = new AccountEntity() { AccountId = data.AccountId, AccountName = data.AccountName, AccountTypeId = data.AccountTypeId, Alias = data.Alias, BusinessId = data.BusinessId, CreatedFromExternalModule = data.CreatedFromExternalModule, CurrencyId = data.CurrencyId, DivisionId = data.DivisionId, GroupId = data.GroupId, EnableCostCenter = data.EnableCostCenter, IsActive = data.IsActive, SystemDefinedId = data.SystemDefinedId, YearId = YearId, ECommerceGSTIN = data.ECommerceGSTIN };
                    if (includeGroupDetail)
                    {
                        // Group name and flags come from the AccountGroup navigation, while
                        // GroupId and BusinessId are copied from the account row itself.
                        account.AccountGroup = new AccountGroupEntity() { GroupName = data.AccountGroup.GroupName, GroupId = data.GroupId, BusinessId = data.BusinessId, ParentGroupid = data.AccountGroup.ParentGroupid, SystemDefinedId = data.AccountGroup.SystemDefinedId, IsMainHead = data.AccountGroup.IsMainHead, AllowSubGroup = data.AccountGroup.AllowSubGroup };
                    }
                    if (includeAddress)
                    {
                        // Address detail is copied only when a mailing-address row exists;
                        // otherwise AccountMailingAddress stays unset. A nested StateEntity is
                        // built only when the address links a state.
                        var address = data.AccountMailingAddress;
                        if (address != null)
                        {
                            account.AccountMailingAddress = new AccountMailingAddressEntity() { AccountId = data.AccountId, Address1 = address.Address1, Address2 = address.Address2, BankAccountNumber = address.BankAccountNumber, BankName = address.BankName, BusinessId = data.BusinessId, CaptureBankDetail = address.CaptureBankDetail, City = address.City, ContactPerson = address.ContactPerson, CountryId = address.CountryId, Email = address.Email, IFSCCode = address.IFSCCode, License1 = address.License1, License2 = address.License2, PanITNumber = address.PanITNumber, Phone1 = address.Phone1, Phone2 = address.Phone2, PinCode = address.PinCode, StateId = address.StateId, YearId = YearId, State = (address.State == null ? null : new StateEntity() { StateId = address.State.StateId, Code = address.State.Code, StateName = address.State.StateName, CountryId = address.State.CountryId }) };
                        }
                    }
                    if (includeOptions)
                    {
                        // DealerTypeName falls back to an empty string when the option row has no
                        // TaxDealerType linked.
                        var options = data.AccountOption;
                        if (options != null)
                        {
                            account.AccountOption = new AccountOptionEntity() { AccountId = data.AccountId, YearId = YearId, Advance = options.Advance, BillAdjustment = options.BillAdjustment, ChargesAfterDue = options.ChargesAfterDue, CreditDays = options.CreditDays, CreditLimit = options.CreditLimit, CSTNo = options.CSTNo, DealerTypeId = options.DealerTypeId, DealerTypeName = options.TaxDealerType != null ? options.TaxDealerType.TypeName : string.Empty, BusinessId = data.BusinessId, LstVATNo = options.LstVATNo };
                        }
                    }
                    // Unlike the other sections, tax detail has no include flag and is copied
                    // whenever the row exists.
                    if (data.AccountTax != null)
                    {
                        account.AccountTax = new AccountTaxEntity() { AccountId = data.AccountTax.AccountId, GSTITCEligibility = data.AccountTax.GSTITCEligibility, GSTReverseChargeType = data.AccountTax.GSTReverseChargeType, HSNCode = data.AccountTax.HSNCode, TaxClassId = data.AccountTax.TaxClassId, TaxDutyTypeId = data.AccountTax.TaxDutyTypeId, TaxPercentage = data.AccountTax.TaxPercentage };
                    }

                    if (includeFinYear)
                    {
                        // Copies every financial-year mapping of the account, not only the one for
                        // the current YearId, with opening and closing balances on both sides.
                        account.AccountFinancialYearMappings = data.AccountFinancialYearMappings.Select(s => new AccountFinancialYearMappingEntity() { AccountId = s.AccountId, YearId = s.YearId, BusinessId = s.BusinessId, ClosingBalanceCredit = s.ClosingBalanceCredit, ClosingBalanceDebit = s.ClosingBalanceDebit, Id = s.Id, OpeningBalanceCredit = s.OpeningBalanceCredit, OpeningBalanceDebit = s.OpeningBalanceDebit, OpeningDate = s.OpeningDate }).ToList();
                    }
                    // Excise detail defaults to off, so a caller must pass includeExciseDetail as
                    // true to get it.
                    if (includeExciseDetail)
                    {
                        AccountsExciseDetail AEDDetail = data.AccountsExciseDetail;
                        if (AEDDetail != null)
                        {
                            account.AccountsExciseDetail = new AccountsExciseDetailEntity()
                            {
                                AccountId = AEDDetail.AccountId,
                                BusinessId = data.BusinessId,
                                Commisionrate = AEDDetail.Commisionrate,
                                DateOfRegistration = AEDDetail.DateOfRegistration,
                                Division = AEDDetail.Division,
                                ExciseDetails = AEDDetail.ExciseDetails,
                                ExciseRegistrationNumber = AEDDetail.ExciseRegistrationNumber,
                                IECCode = AEDDetail.IECCode,
                                Range = AEDDetail.Range,
                                YearId = YearId
                            };
                        }
                    }
                }
                // Null when no account matched accountId; otherwise the entity with only the
                // requested sections filled.
                return account;
            }
        }



        /// <summary>
        /// Returns active accounts of the current business whose group is among those
        /// GetRecursiveAccountGroups returns for the Cash and BankAccounts system ids, and that
        /// have a mapping for the current year.
        /// </summary>
        public ReadOnlyCollection<AccountEntity> GetCashBankAccounts()
        {
            using (InitDataEntity())
            {
                var systemIdsToBeIncluded = new List<AccountGroupSystemIdEnum>();
                systemIdsToBeIncluded.Add(AccountGroupSystemIdEnum.Cash);
                systemIdsToBeIncluded.Add(AccountGroupSystemIdEnum.BankAccounts);
                // The group helper is built with the same user, business and year, so the group
                // lookup uses the same scope as this query.
                var lstGroup = new AccountGroupOperationsBAL(UserId, BusinessId, YearId).GetRecursiveAccountGroups(systemIdsToBeIncluded);
                var groupIds = lstGroup.Select(s => s.GroupId).ToList();
                // Matching accounts are loaded into memory first, then each account's year
                // mappings are filtered to YearId. An account with no mapping for that year drops
                // out, and each matching mapping yields its Account once, so the list follows the
                // mapping rows. The result is ordered by AccountName.
                var accounts = ((from c in DataEntity.Accounts.Where(w => w.BusinessId == BusinessId && w.IsActive && groupIds.Contains(w.GroupId)).ToList()
                                 from s in c.AccountFinancialYearMappings.Where(ww => ww.YearId == YearId)
                                 select s).ToList()
                               ).Select(s => s.Account).ToList().OrderBy(o => o.AccountName);
                // TypeAdapter maps the Account list to AccountEntity objects; wrapping it in
                // ReadOnlyCollection keeps callers from adding or removing items.
                return new ReadOnlyCollection<AccountEntity>(TypeAdapter.Adapt<List<Account>, List<AccountEntity>>(accounts.ToList()));
            }
        }

        /// <summary>
        /// Same steps as GetCashBankAccounts, but the group lookup starts from the Cash system id
        /// only.
        /// </summary>
        public ReadOnlyCollection<AccountEntity> GetCashAccounts()
        {
            using (InitDataEntity())
            {
                var systemIdsToBeIncluded = new List<AccountGroupSystemIdEnum>();
                systemIdsToBeIncluded.Add(AccountGroupSystemIdEnum.Cash);
                // Group ids come from the recursive group lookup, so the account filter below
                // matches on GroupId rather than on a system id.
                var lstGroup = new AccountGroupOperationsBAL(UserId, BusinessId, YearId).GetRecursiveAccountGroups(systemIdsToBeIncluded);
                var groupIds = lstGroup.Select(s => s.GroupId).ToList();
                var accounts = ((from c in DataEntity.Accounts.Where(w => w.BusinessId == BusinessId && w.IsActive && groupIds.Contains(w.GroupId)).ToList()
                                 from s in c.AccountFinancialYearMappings.Where(ww => ww.YearId == YearId)
                                 select s).ToList()
                               ).Select(s => s.Account).ToList().OrderBy(o => o.AccountName);
                return new ReadOnlyCollection<AccountEntity>(TypeAdapter.Adapt<List<Account>, List<AccountEntity>>(accounts.ToList()));
            }
        }

        /// <summary>
        /// Returns active accounts of the current business whose group's SystemDefinedId is
        /// DutiesAndTaxes or DutiesAndTaxesLiability. There is no recursive group lookup and no
        /// year-mapping filter here.
        /// </summary>
        public ReadOnlyCollection<AccountEntity> GetTaxAccounts()
        {
            using (InitDataEntity())
            {
                short[] lstSystemDefinedGroupId = new short[] {
                   (short) AccountGroupSystemIdEnum.DutiesAndTaxes ,
                   (short) AccountGroupSystemIdEnum.DutiesAndTaxesLiability
                };
                // Filtering and ordering by name are part of the query, before ToList loads the
                // rows.
                var lstItems = DataEntity.Accounts.Where(w => w.BusinessId == BusinessId && w.IsActive && lstSystemDefinedGroupId.Contains(w.AccountGroup.SystemDefinedId.Value)).OrderBy(o => o.AccountName).ToList();
                return new ReadOnlyCollection<AccountEntity>(TypeAdapter.Adapt<List<Account>, List<AccountEntity>>(lstItems.ToList()));
            }
        }

        /// <summary>
        /// Returns active accounts of the current business that either carry one of the listed
        /// account system codes or sit in a group with one of the listed group system ids.
        /// </summary>
        public ReadOnlyCollection<AccountEntity> GetSalesPurchaseExpencesAccounts()
        {
            using (InitDataEntity())
            {
                // Account-level system codes, compared with the account's own SystemDefinedId.
                short[] lstSystemDefinedAccountId = new short[] {
                (short)AccountSystemCodeConstants.SALES_ACCOUNT,
                (short)AccountSystemCodeConstants.PURCHASE_ACCOUNT,
                (short)AccountSystemCodeConstants.FREIGHT_RECEIVED_ACCOUNT,
                (short)AccountSystemCodeConstants.FREIGHT_INWARD_ACCOUNT,
                (short)AccountSystemCodeConstants.FREIGHT_OUTWARDS_ACCOUNT,
                (short)AccountSystemCodeConstants.SERVICE_DUTY_RECEIVED_ACCOUNT,
                (short)AccountSystemCodeConstants.SERVICE_DUTY_PAYABLE_ACCOUNT,
                (short)AccountSystemCodeConstants.OTHER_CHARGES_RECEIVED_ACCOUNT,
                (short)AccountSystemCodeConstants.OTHER_CHARGES_PAYABLE_ACCOUNT,
                (short)AccountSystemCodeConstants.THC_CHARGES_RECEIVED_ACCOUNT,
                (short)AccountSystemCodeConstants.DEMURRAGE_CHARGES_RECEIVED_ACCOUNT,
                (short)AccountSystemCodeConstants.SELL_BACK_PAYABLE_ACCOUNT,
                (short)AccountSystemCodeConstants.SALES_VAT_ACCOUNT  ,
                (short)AccountSystemCodeConstants.PURCHASE_VAT_ACCOUNT,
                (short)AccountSystemCodeConstants.SHIP_MAINTAINENCE_ACCOUNT
                 };

                // Group-level system ids, compared with the SystemDefinedId of the account's
                // group.
                short[] lstSystemDefinedGroupId = new short[] {
                   (short) AccountGroupSystemIdEnum.DutiesAndTaxes ,
                   (short) AccountGroupSystemIdEnum.DutiesAndTaxesLiability,
                   (short) AccountGroupSystemIdEnum.SalesAccounts ,
                   (short) AccountGroupSystemIdEnum.PurchaseAccounts
                };

                // Either test is enough: an account in a SalesAccounts group is included even if
                // its own system id is not in the first array, and a freight account is included
                // whatever its group is.
                var lstItems = DataEntity.Accounts.Where(w => w.BusinessId == BusinessId && w.IsActive && (lstSystemDefinedAccountId.Contains(w.SystemDefinedId.Value) || lstSystemDefinedGroupId.Contains(w.AccountGroup.SystemDefinedId.Value))).OrderBy(o => o.AccountName).ToList();
                return new ReadOnlyCollection<AccountEntity>(TypeAdapter.Adapt<List<Account>, List<AccountEntity>>(lstItems.ToList()));
            }
        }

        /// <summary>
        /// Same steps as GetCashBankAccounts, but the group lookup starts from the BankAccounts
        /// system id only.
        /// </summary>
        public ReadOnlyCollection<AccountEntity> GetBankAccounts()
        {
            using (InitDataEntity())
            {
                var systemIdsToBeIncluded = new List<AccountGroupSystemIdEnum>();
                systemIdsToBeIncluded.Add(AccountGroupSystemIdEnum.BankAccounts);
                var lstGroup = new AccountGroupOperationsBAL(UserId, BusinessId, YearId).GetRecursiveAccountGroups(systemIdsToBeIncluded);
                var groupIds = lstGroup.Select(s => s.GroupId).ToList();
                var accounts = ((from c in DataEntity.Accounts.Where(w => w.BusinessId == BusinessId && w.IsActive && groupIds.Contains(w.GroupId)).ToList()
                                 from s in c.AccountFinancialYearMappings.Where(ww => ww.YearId == YearId)
                                 select s).ToList()
                               ).Select(s => s.Account).ToList().OrderBy(o => o.AccountName);
                // ToList materialises the name-ordered sequence so TypeAdapter receives a concrete
                // List before wrapping.
                return new ReadOnlyCollection<AccountEntity>(TypeAdapter.Adapt<List<Account>, List<AccountEntity>>(accounts.ToList()));
            }
        }
        #endregion
    }
}
