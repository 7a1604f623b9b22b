/*
 * Reads and updates account data for the current business and financial year. Each method opens
 * its own data context with InitDataEntity inside a using block and queries DataEntity through it.
 * Most queries are filtered by the inherited BusinessId, and balance or opening queries also by
 * YearId. Reads either map Account rows to AccountEntity with Adapt or project straight into a
 * result type. Writes change tracked entities and then call SaveChanges once, passing the current
 * method's info.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using FastMapper;
using RenneLia.BusinessLayer;
using RenneLia.DAL.AccMasterData.AccMasterEntities;
using RenneLia.Master.Account.Entities;
using RenneLia.Master.AccountMasterEntities;
using RenneLia.Enums;

#endregion

namespace RenneLia.BAL.Masters.AccountMastersBAL
    {
	    /// <summary>
		/// Business Logic to process Accounts.
	    /// </summary>
	    public partial class AccountOperationsBAL : AccMasterBaseClass
        {
            /// <summary>
            /// Returns the active accounts of the current business whose tax record has the given
            /// duty type and whose duty tax class is flagged for sales, sorted by name. ToList runs
            /// the query while the context is still open, and Adapt then maps each Account to
            /// AccountEntity. When nothing matches, the result is an empty read-only collection.
            /// </summary>
            public ReadOnlyCollection<AccountEntity> GetTaxAccountsForSales(short taxTypeId)
            {
                // The context is disposed when the block ends, so the result must be fully
                // materialized before it is returned.
                using (InitDataEntity())
                {
                    return new ReadOnlyCollection<AccountEntity>(DataEntity.Accounts.Where(w => w.BusinessId == BusinessId &&
                        w.IsActive && w.AccountTax.TaxDutyTypeId == taxTypeId
                        && w.AccountTax.DutyTaxClass.ShowInSales).OrderBy(o => o.AccountName).ToList().Adapt<List<Account>, List<AccountEntity>>());
                }
            }

	        /// <summary>
	        /// Works the same way as GetTaxAccountsForSales, but keeps only tax classes flagged
	        /// ShowInPurchase.
	        /// </summary>
	        public ReadOnlyCollection<AccountEntity> GetTaxAccountsForPurchase(short taxTypeId)
            {
                using (InitDataEntity())
                {
                    return new ReadOnlyCollection<AccountEntity>(DataEntity.Accounts.Where(w => w.BusinessId == BusinessId &&
                        w.IsActive && w.AccountTax.TaxDutyTypeId == taxTypeId
                        && w.AccountTax.DutyTaxClass.ShowInPurchase).OrderBy(o => o.AccountName).ToList().Adapt<List<Account>, List<AccountEntity>>());
                }
            }

            /// <summary>
            /// Returns debit minus credit summed over the account's ledger rows for the current
            /// business and year, so a positive value is a debit balance. For example, rows of 500
            /// debit and 200 credit give 300. An unknown account id gives 0.
            /// </summary>
            public decimal GetAccountCurrentBalance(EstimateTypeEnum type, Guid accountId)
            {
                using (InitDataEntity())
                {
                    decimal balance = 0;
                    // SingleOrDefault throws if more than one account row has this id.
                    var account =
                        DataEntity.Accounts.Where(w => w.AccountId == accountId).SingleOrDefault();
                    if (account != null)
                    {
                        balance = account.AccountLedgers.
                            Where(w => w.BusinessId == BusinessId && w.AccountId == accountId &&
                                       w.YearId == YearId).Sum(s => (s.DebitAmount - s.CreditAmount));
                    }
	                return balance;
                }
            }

            /// <summary>
            /// Totals the opening debit of every account mapped to the current business and year.
            /// </summary>
            public decimal? GetOpeningTotalDebit(bool isEstimate)
            {
                using (InitDataEntity())
                {
	                return DataEntity.AccountFinancialYearMappings.Where(w => w.BusinessId == BusinessId
                        && w.YearId == YearId).Sum(s=>s.OpeningBalanceDebit);
                }
            }

            /// <summary>
            /// Totals the opening credit of every account mapped to the current business and year,
            /// mirroring GetOpeningTotalDebit.
            /// </summary>
            public decimal? GetOpeningTotalCredit(bool isEstimate)
            {
                using (InitDataEntity())
                {
	                return DataEntity.AccountFinancialYearMappings.Where(w => w.BusinessId == BusinessId
                        && w.YearId == YearId).Sum(s => s.OpeningBalanceCredit);
                }
            }



            /// <summary>
            /// Sets the state on the account's mailing address. If the account has no mailing
            /// address, nothing is saved. The lookup is not filtered by business, and
            /// SingleOrDefault throws if the account has more than one address row.
            /// </summary>
            public void UpdateStateId(Guid accountId, int? stateId)
            {
                using (InitDataEntity())
                {
	                var info = DataEntity.AccountMailingAddresses.Where(w => w.AccountId == accountId).SingleOrDefault();
                    if (info != null)
                    {
                        info.StateId = stateId;
                        SaveChanges(MethodInfo.GetCurrentMethod());
                    }
                }
            }

            /// <summary>
            /// Expects the current business to have the system-defined stock opening account. If it
            /// has none, info is null and reading AccountId throws.
            /// </summary>
            public Guid GetStockOpeningAccountId()
            {
                using (InitDataEntity())
                {
	                var info = DataEntity.Accounts.Where(w => w.SystemDefinedId == (int) SystemDefinedAccounts.StockOpening && w.BusinessId==BusinessId).FirstOrDefault();
                    return info.AccountId;
                }
            }

            /// <summary>
            /// Sets the dealer type on the account's option row. If the account has no option row,
            /// nothing is saved.
            /// </summary>
            public void UpdateDealerTypeId(Guid accountId, short? dealerType)
            {
                using (InitDataEntity())
                {
	                var info = DataEntity.AccountOptions.Where(w => w.AccountId == accountId).SingleOrDefault();
                    if (info != null)
                    {
                        info.DealerTypeId = dealerType;
                        SaveChanges(MethodInfo.GetCurrentMethod());
                    }
                }
            }

            /// <summary>
            /// Stores the given number in the option row's LstVATNo column. If the account has no
            /// option row, nothing is saved.
            /// </summary>
            public void UpdateTaxGSTNumber(Guid accountId, string taxGSTNumber)
            {
                using (InitDataEntity())
                {
                    var info = DataEntity.AccountOptions.Where(w => w.AccountId == accountId).SingleOrDefault();
                    if (info != null)
                    {
                        info.LstVATNo = taxGSTNumber;
                        SaveChanges(MethodInfo.GetCurrentMethod());
                    }
                }
            }

            /// <summary>
            /// Creates the mailing address row and the option row if either is missing, then writes
            /// both. One SaveChanges commits the new rows and the field values together.
            /// FirstOrDefault means that only the first row is updated when duplicates exist.
            /// </summary>
            public void UpdateBuyerDetails(Guid accountId,string address1,string address2,string city,
                string phone1,string phone2,string panITNumber,string lstVatNumber,string cstNumber,
                string pinCode,int? stateId,short? dealerTypeId,string license1,string license2)
            {
                using (InitDataEntity())
                {
                    var accountMailEntity = DataEntity.AccountMailingAddresses.Where(w => w.AccountId == accountId).FirstOrDefault();
                    if (accountMailEntity==null)
                    {
                        accountMailEntity=new AccountMailingAddress {AccountId = accountId};
                        DataEntity.AccountMailingAddresses.Add(accountMailEntity);
                    }

                    var accountOptionEntity = DataEntity.AccountOptions.Where(w => w.AccountId == accountId).FirstOrDefault();
                    if (accountOptionEntity == null)
                    {
                        accountOptionEntity = new AccountOption { AccountId = accountId };
                        DataEntity.AccountOptions.Add(accountOptionEntity);
                    }


                    // Every field is overwritten unconditionally, so a null argument clears the
                    // stored value instead of keeping it.
                    accountMailEntity.Address1 = address1;
                    accountMailEntity.Address2 = address2;
                    accountMailEntity.City = city;
                    accountMailEntity.PanITNumber = panITNumber;
                    accountMailEntity.Phone1 = phone1;
                    accountMailEntity.Phone2 = phone2;
                    accountMailEntity.PinCode = pinCode;
                    accountMailEntity.StateId = stateId;
                    accountMailEntity.License1 = license1;
                    accountMailEntity.License2 = license2;

                    accountOptionEntity.CSTNo = cstNumber;
                    accountOptionEntity.DealerTypeId = dealerTypeId;
                    accountOptionEntity.LstVATNo = lstVatNumber;

                    SaveChanges(MethodInfo.GetCurrentMethod());
                }
            }


            /// <summary>
            /// Updates the name, option settings, opening balance and group of an account in the
            /// current business. Returns false, without saving anything, when no account with that
            /// id exists in this business.
            /// </summary>
            public bool UpdateMultiAccount(MultipleAccountEntity multipleAccountEntity)
            {
                using (InitDataEntity())
                {
                    var entity =
                        DataEntity.Accounts.Where(w => w.BusinessId == BusinessId && w.AccountId == multipleAccountEntity.AccountId)
                            .FirstOrDefault();
                    if (entity != null)
                    {
                        entity.AccountName = multipleAccountEntity.AccountName;

                        // The option settings are skipped for accounts that have no option row; no
                        // row is created here.
                        if (entity.AccountOption!=null)
                        {
							
						    // The comparison is exact and case-sensitive: only "Yes" gives true,
						    // while "yes", null or anything else gives false.
						    entity.AccountOption.BillAdjustment = multipleAccountEntity.BillAdjustment == "Yes" ? true : false;
                            entity.AccountOption.ChargesAfterDue = multipleAccountEntity.ChargesAfterDue;
							entity.AccountOption.CreditDays = multipleAccountEntity.CreditDays;
							entity.AccountOption.CreditLimit = multipleAccountEntity.CreditLimit;
                        }

                        // The opening balance is rewritten only if the account already has a
                        // mapping for the current year; this method never creates one.
                        if (entity.AccountFinancialYearMappings != null &&
                            entity.AccountFinancialYearMappings.Any(
                                w => w.YearId == YearId))
                        {

                            // The opening type is trimmed and upper-cased first, so " dr" becomes
                            // Debit and any other text becomes Credit. A null OpeningType throws
                            // here.
                            var amtType = multipleAccountEntity.OpeningType.Trim().ToUpper() == "DR" ? AmountTypeEnum.Debit : AmountTypeEnum.Credit;
                            // A missing opening amount is passed as 0 to both the opening record
                            // and the ledger entry, so the two stay consistent.
                            AddUpdateOpening(multipleAccountEntity.AccountId, amtType ,
                                multipleAccountEntity.OpeningAmount.HasValue ? multipleAccountEntity.OpeningAmount.Value : 0, AmountTypeEnum.Credit, 0, multipleAccountEntity.OpeningDate);
                            AddUpdateAccountOpeningBalanceToLedger(multipleAccountEntity.AccountId,
                                multipleAccountEntity.OpeningAmount.HasValue ? multipleAccountEntity.OpeningAmount.Value : 0,
                                multipleAccountEntity.OpeningDate, amtType, false);
                        }
                       
                        // System-defined accounts keep their group; only user-created accounts can
                        // be moved to another group.
                        if (!entity.SystemDefinedId.HasValue)
                        {
                            entity.GroupId = multipleAccountEntity.GroupId;
                        }
                        SaveChanges(MethodInfo.GetCurrentMethod());
	                    return true;
                    }
                }
	            return false;
            }

            /// <summary>
            /// Projects the account's first shipping address inside the query. A missing country or
            /// state gives an empty name instead of null. Returns null when the account has no
            /// shipping address.
            /// </summary>
            public RenneLia.Master.Account.Entities.ShipAddressEntity GetShipAddress(Guid accountId)
            {
                using (InitDataEntity())
                {
                    return DataEntity.AccountShipAddresses.Where(w => w.AccountId == accountId).Select(
                        s => new RenneLia.Master.Account.Entities.ShipAddressEntity
                        {
                            AccountId = s.AccountId,
                            Address1 = s.Address1,
                            Address2 = s.Address2,
                            City = s.City,
                            ContactPerson = s.ContactPerson,
                            CountryId = s.CountryId,
                            Distance = s.Distance,
                            Email = s.Email,
                            GSTVatNumber = s.GSTVatNumber,
                            IsDefault = s.IsDefault,
                            PanITNumber = s.PanITNumber,
                            Phone1 = s.Phone1,
                            Phone2 = s.Phone2,
                            PinCode = s.PinCode,
                            StateId = s.StateId,
                            CountryName = s.Country != null ? s.Country.CountryName : ""
                            ,
                            StateName = s.State != null ? s.State.StateName : ""
                        }).FirstOrDefault();
                }
	              
            }

			/// <summary>
			/// Creates the shipping address row if it is missing, then overwrites every field,
			/// including with nulls. Returns true whenever SaveChanges completes, for both inserts
			/// and updates.
			/// </summary>
			public bool AddUpdateShippingAddress(RenneLia.Master.Account.Entities.ShipAddressEntity shipAddressEntity)
            {
                using (InitDataEntity())
                {
                    var accountShip =
                        DataEntity.AccountShipAddresses.Where(w => w.AccountId == shipAddressEntity.AccountId)
                            .FirstOrDefault();
                    if (accountShip==null)
                    {
                        accountShip = new AccountShipAddress() {AccountId = shipAddressEntity.AccountId};
                        DataEntity.AccountShipAddresses.Add(accountShip);
                    }
                    accountShip.Address1 = shipAddressEntity.Address1;
                    accountShip.Address2 = shipAddressEntity.Address2;
                    accountShip.StateId = shipAddressEntity.StateId;
                    accountShip.City = shipAddressEntity.City;
                    accountShip.ContactPerson = shipAddressEntity.ContactPerson;
                    accountShip.Distance = shipAddressEntity.Distance;
                    accountShip.CountryId = shipAddressEntity.CountryId;
                    accountShip.Email = shipAddressEntity.Email;
                    accountShip.GSTVatNumber = shipAddressEntity.GSTVatNumber;
                    accountShip.IsDefault = shipAddressEntity.IsDefault;
                    accountShip.PanITNumber = shipAddressEntity.PanITNumber;
                    accountShip.Phone1 = shipAddressEntity.Phone1;
                    accountShip.Phone2 = shipAddressEntity.Phone2;
                    accountShip.PinCode = shipAddressEntity.PinCode;

                    SaveChanges(MethodInfo.GetCurrentMethod());
                    return true;
                }
            }

            /// <summary>
            /// Filters an already-loaded account's year mappings to the current YearId. The result
            /// is deferred, so it is evaluated against YearId only when it is enumerated.
            /// </summary>
            private IEnumerable<AccountFinancialYearMapping> GetCurrentYearMappings(Account s)
            {
                return s.AccountFinancialYearMappings.Where(ww => ww.YearId == YearId);
            }
        }
    }
