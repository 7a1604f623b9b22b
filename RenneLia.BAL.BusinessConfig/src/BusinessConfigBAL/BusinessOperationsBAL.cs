/*
 * Creates and maintains a business's stored records. Each public method opens a data context with
 * InitDataEntity in a using block, reads or stages rows on DataEntity, and commits them with one
 * SaveChanges call. AddNewBusinessDetails stages every row of a new business in memory before
 * saving. It uses the sets' Local views to find rows it has added but not yet written. Its helpers
 * must run in the order it calls them: account groups feed accounts, and accounts feed the
 * configurations and the GST ledgers. DeleteBusiness removes those same kinds of rows, ending with
 * the business row. Progress is reported through SaveBusinessEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FastMapper;
using RenneLia.BAL.CommonOperations;
using RenneLia.BusinessEntities;
using RenneLia.BusinessLayer;
using RenneLia.CommonEntities;
using RenneLia.DAL.GistConfigData.ConfigEntities;
using RenneLia.Enums;

namespace RenneLia.BAL.BusinessConfigBAL
{
    /// <summary>
    /// Creates, reads, updates and deletes a business (company). A new business gets its
    /// financial year, its administrator login and the default masters the other screens read:
    /// account groups and accounts copied from SystemAccountGroup/SystemAccount, one voucher type
    /// per SystemVoucherType (same ids), units from SystemUnit, product categories, the default
    /// godown and product group, and the voucher/product configurations.
    /// </summary>
    public class BusinessOperationsBAL : ConfigBaseClass
    {
        /// <summary>
        /// Raised while a business is saved; the sender's ToString is "step text:percent".
        /// </summary>
        public event EventHandler<EventArgs> SaveBusinessEvent;

        /// <summary>
        /// Sets up nothing of its own; the data context comes from ConfigBaseClass through
        /// InitDataEntity in each method.
        /// </summary>
        public BusinessOperationsBAL()
            : base()
        {
        }

        #region Add / update / delete

        /// <summary>
        /// Saves a new business with everything it needs to be logged into and returns its id.
        /// </summary>
        public Guid AddNewBusinessDetails(BusinessConfigAddUpdateEntity entity)
        {
            // The three ids are made before any row is built, so the business, year and user rows
            // staged below can all point at each other before anything is saved.
            Guid businessId = Guid.NewGuid();
            Guid userId = Guid.NewGuid();
            Guid yearId = Guid.NewGuid();
            using (InitDataEntity())
            {
                // These base-class properties must be set before AddVoucherTypes runs, because it
                // passes UserId and YearId on to the SystemBaseClass it opens.
                BusinessId = businessId;
                UserId = userId;
                YearId = yearId;

                // Progress goes out as text plus percent. With no subscriber nothing happens, so
                // the save works the same with or without a progress screen.
                RaiseSaveBusinessEvent("Creating business", 10);
                // SystemConfigurationId takes the first Configurations id, or the type's default
                // when that table is empty. AmountFormat is the standard .NET numeric format built
                // from the decimal places: 2 places gives "N2", so 1234.5 shows as 1,234.50.
                // Quantity places start fixed at 2. EnableVAT is true only for the VAT tax type,
                // and MultipleGodown starts off.
                BusinessConfiguration business = new BusinessConfiguration
                {
                    BusinessId = businessId,
                    SystemConfigurationId = DataEntity.Configurations.Select(s => s.Id).FirstOrDefault(),
                    BusinessTypeId = entity.BusinessType,
                    ManageInventory = entity.MantainInventory,
                    AmountDecimalPlaces = entity.AmountDecimalPlaces,
                    QuantityDecimalPlaces = 2,
                    AmountFormat = "N" + entity.AmountDecimalPlaces,
                    DateFormat = entity.DateFormat,
                    BusinessTaxType = entity.BusinessTaxType,
                    EnableServiceModule = entity.EnableServiceModule,
                    ApplyCompositionGST = entity.ApplyCompositionGST,
                    EnableVAT = entity.BusinessTaxType == (short)BusinessTaxTypeEnum.VAT,
                    MultipleGodown = false,
                    IsSelected = false,
                    CreatedOn = DateTime.Now
                };
                // The name, address and contact fields are copied by the same helper
                // UpdateBusinessDetails uses, so create and update write the same set of fields.
                CopyBusinessDetails(entity, business);
                DataEntity.BusinessConfigurations.Add(business);
                DataEntity.BusinessTaxes.Add(new BusinessTax { BusinessId = businessId });
                // The tax row was only added to the context, so it is found through Local. A
                // normal query on BusinessTaxes would go to the database and not see it, and First
                // would throw.
                CopyBusinessTax(entity, DataEntity.BusinessTaxes.Local.First(w => w.BusinessId == businessId));
                // Every new business starts with the estimate option off and no password.
                DataEntity.BusinessEstimateConfigurations.Add(new BusinessEstimateConfiguration { BusinessId = businessId, EnableEstimateOption = false, IsBusinessDeleted = false });

                RaiseSaveBusinessEvent("Creating financial year", 20);
                // The first financial year is open and selected. Its YearStart is also the opening
                // date given to every account's zero balance in AddAccounts.
                DataEntity.FinancialYears.Add(new FinancialYear
                {
                    YearId = yearId,
                    BusinessId = businessId,
                    YearStart = entity.YearStart,
                    YearEnd = entity.YearEnd,
                    BookStart = entity.BookStart,
                    IsClosed = false,
                    IsSelected = true
                });

                RaiseSaveBusinessEvent("Creating user", 30);
                // LoginId and Password fall back to the constants when they are null or empty. The
                // user is system-defined and gets every add, update and delete right. No back-days
                // limit is set, and sales rate and invoice number stay editable.
                DataEntity.Users.Add(new User
                {
                    UId = userId,
                    BusinessId = businessId,
                    LoginId = string.IsNullOrEmpty(entity.LoginId) ? Constants.DefaultUserLoginId : entity.LoginId,
                    Password = string.IsNullOrEmpty(entity.Password) ? Constants.DefaultUserPassword : entity.Password,
                    FirstName = Constants.DefaultUserFirstName,
                    LastName = Constants.DefaultUserLastName,
                    CreatedDate = DateTime.Now,
                    CreatedOn = DateTime.Now,
                    IsActive = true,
                    IsSystemDefined = true,
                    AddUpdateMaster = true,
                    DeleteMaster = true,
                    AddUpdateInventory = true,
                    DeleteInventory = true,
                    AddUpdateAccount = true,
                    DeleteAccount = true,
                    CanEditSales = true,
                    CantChangeSalesRate = false,
                    CantChangeSalesInvoiceNumber = false,
                    MaxBackDaysFilter = null
                });
                // This mapping makes the new user an Administrator of this business only. The user
                // is recorded as its own creator, since no other user exists yet.
                DataEntity.UserRoles.Add(new UserRole
                {
                    MapId = Guid.NewGuid(),
                    UId = userId,
                    RoleId = (short)Role.Administrator,
                    BusinessId = businessId,
                    IsActive = true,
                    CreatedOn = DateTime.Now,
                    CreatedBy = userId
                });

                RaiseSaveBusinessEvent("Creating account groups", 40);
                // groupIds maps each system group id to the new group id. AddAccounts needs it to
                // place each account in the copied group, so the groups must be staged first.
                Dictionary<Guid, Guid> groupIds = AddAccountGroups(businessId, userId);

                RaiseSaveBusinessEvent("Creating accounts", 55);
                // The currency is the country's default currency. When no country matches,
                // FirstOrDefault gives 0 and the accounts get currency id 0.
                short currencyId = DataEntity.Countries.Where(w => w.CountryId == entity.CountryId).Select(s => s.DefaultCurrencyId).FirstOrDefault();
                // The returned list holds only the accounts staged here. AddConfigurations and
                // SetGSTAccounts search this list, not the database, which has none of them yet.
                List<Account> accounts = AddAccounts(businessId, userId, yearId, entity.BusinessType, currencyId, entity.YearStart, groupIds);

                RaiseSaveBusinessEvent("Creating voucher types", 70);
                // The business's tax type is passed on so that, in a GST business, tax-invoice
                // voucher types get the GST tax type.
                AddVoucherTypes(businessId, entity.BusinessTaxType);

                RaiseSaveBusinessEvent("Creating inventory masters", 80);
                AddInventoryMasters(businessId, userId);

                RaiseSaveBusinessEvent("Creating configurations", 90);
                // AddConfigurations must run before the GST block below. It adds the
                // SalesVoucherConfiguration that the block finds through Local, and without it
                // First would throw InvalidOperationException.
                AddConfigurations(businessId, userId, accounts);
                if (entity.BusinessTaxType == (short)BusinessTaxTypeEnum.GST)
                {
                    // Both lookups use Local because the tax row and the sales configuration exist
                    // only in the context until the save below.
                    SetGSTAccounts(DataEntity.BusinessTaxes.Local.First(w => w.BusinessId == businessId), accounts);
                    DataEntity.SalesVoucherConfigurations.Local.First(w => w.BusinessId == businessId).ShowTaxColumn = true;
                }

                // Nothing above has been written to the database until now; this one call commits
                // every staged row of the new business together.
                SaveChanges(MethodBase.GetCurrentMethod());
                // The 100 percent step is raised only after SaveChanges has returned.
                RaiseSaveBusinessEvent("Business created", 100);
            }
            return businessId;
        }

        /// <summary>
        /// Saves the address, contact and tax details of an existing business.
        /// </summary>
        public bool UpdateBusinessDetails(BusinessConfigAddUpdateEntity entity)
        {
            // Updates only an existing business; the staging pattern is the same as in creation
            // but touches far fewer rows.
            using (InitDataEntity())
            {
                RaiseSaveBusinessEvent("Updating business", 30);
                // Looked up by entity.BusinessId. When it is missing, false is returned before
                // anything is staged or saved.
                BusinessConfiguration business = DataEntity.BusinessConfigurations.Where(w => w.BusinessId == entity.BusinessId).FirstOrDefault();
                if (business == null)
                {
                    return false;
                }
                // Address and contact fields are copied, plus the four settings below. Business
                // type, tax type, financial years and users are never changed here.
                CopyBusinessDetails(entity, business);
                business.ManageInventory = entity.MantainInventory;
                business.DateFormat = entity.DateFormat;
                business.AmountDecimalPlaces = entity.AmountDecimalPlaces;
                business.ApplyCompositionGST = entity.ApplyCompositionGST;
                business.UpdatedOn = DateTime.Now;
                // When the business has no tax row, one is added. This way the LST, CST, PAN and
                // TIN numbers from the form are stored either way.
                BusinessTax businessTax = DataEntity.BusinessTaxes.Where(w => w.BusinessId == entity.BusinessId).FirstOrDefault();
                if (businessTax == null)
                {
                    businessTax = new BusinessTax { BusinessId = entity.BusinessId };
                    DataEntity.BusinessTaxes.Add(businessTax);
                }
                CopyBusinessTax(entity, businessTax);
                // The save result is returned to the caller. The progress event below is raised
                // whether it succeeded or not.
                bool result = SaveChanges(MethodBase.GetCurrentMethod());
                RaiseSaveBusinessEvent("Business updated", 100);
                return result;
            }
        }

        /// <summary>
        /// Removes the business and the per-business rows made when it was created. False when
        /// something else still refers to it (e.g. vouchers), in which case nothing is removed.
        /// </summary>
        public bool DeleteBusiness(Guid businessId)
        {
            // Any exception thrown while loading or saving is swallowed and turned into false. For
            // example, the save throws when rows the method does not remove still point at the
            // business.
            try
            {
                using (InitDataEntity())
                {
                    // Each RemoveAll loads the business's rows of one set and marks them removed.
                    // The configurations and masters go first, then mappings before accounts,
                    // accounts before groups, roles before users, and the business row last.
                    RemoveAll(DataEntity.PrintConfigurations, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.PrintVoucherConfigurations, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.SalesVoucherConfigurations, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.PurchaseVoucherConfigurations, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.SalesReturnVoucherConfigurations, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.PurchaseReturnVoucherConfigurations, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.ReceiptVoucherConfigurations, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.PaymentVoucherConfigurations, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.ContraVoucherConfigurations, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.JournalVoucherConfigurations, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.ProductConfigurations, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.SalesManConfigs, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.Godowns, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.ProductGroups, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.ProductCategories, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.Units, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.VoucherTypes, w => w.BusinessId == businessId);
                    // Opening-balance mappings refer to accounts, so they are removed ahead of the
                    // accounts, and the accounts ahead of the account groups.
                    RemoveAll(DataEntity.AccountFinancialYearMappings, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.Accounts, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.AccountGroups, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.UserRoles, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.Users, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.FinancialYears, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.BusinessGroupChilds, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.BusinessEstimateConfigurations, w => w.BusinessId == businessId);
                    RemoveAll(DataEntity.BusinessTaxes, w => w.BusinessId == businessId);
                    // The business row is removed last, after every per-business row that was
                    // staged for removal above.
                    RemoveAll(DataEntity.BusinessConfigurations, w => w.BusinessId == businessId);
                    // Every removal above is only staged; this call writes them together. When it
                    // throws, the catch returns false.
                    return SaveChanges(MethodBase.GetCurrentMethod());
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Overwrites every advanced option of the business from the arguments, and returns false
        /// when no business has the id. Each flag is written unconditionally, so a caller that
        /// changes one option must pass the current values of all the others, or they are reset.
        /// </summary>
        public bool UpdateBusinessAdvanceOption(Guid businessId, bool manageInventory, bool unitConversion, bool multipleDiscount, bool rack,
                                                bool multipleGodown, bool allowBarcode, bool isPOS, string dateFormat, bool allowExciseEntry,
                                                bool salesMan, bool productWiseAccount, bool showMRP, short quantityDecimalPlaces,
                                                short amountDecimalPlaces, bool enableServiceModule, bool enableScheme, bool enableCostCenter,
                                                bool showOrder, bool applyCompositionGST, bool isCessInAmount,
                                                bool strictDuplicateVoucherValidation, bool autoSave, string customAmountFormat)
        {
            using (InitDataEntity())
            {
                // Found by id; returns false with nothing saved when absent.
                BusinessConfiguration business = DataEntity.BusinessConfigurations.Where(w => w.BusinessId == businessId).FirstOrDefault();
                if (business == null)
                {
                    return false;
                }
                business.ManageInventory = manageInventory;
                business.UnitConversion = unitConversion;
                business.MultipleDiscount = multipleDiscount;
                business.Rack = rack;
                business.MultipleGodown = multipleGodown;
                business.AllowBarcode = allowBarcode;
                business.IsPOS = isPOS;
                business.DateFormat = dateFormat;
                business.AllowExciseEntry = allowExciseEntry;
                business.SalesMan = salesMan;
                business.ProductWiseAccount = productWiseAccount;
                business.ShowMRP = showMRP;
                // The decimal places are stored as given. The AmountFormat derived at creation is
                // left as it is, and CustomAmountFormat is stored separately as passed.
                business.QuantityDecimalPlaces = quantityDecimalPlaces;
                business.AmountDecimalPlaces = amountDecimalPlaces;
                business.EnableServiceModule = enableServiceModule;
                business.EnableScheme = enableScheme;
                business.EnableCostCenter = enableCostCenter;
                business.ShowOrder = showOrder;
                business.ApplyCompositionGST = applyCompositionGST;
                business.IsCessInAmount = isCessInAmount;
                business.StrictDuplicateVoucherValidation = strictDuplicateVoucherValidation;
                business.AutoSave = autoSave;
                business.CustomAmountFormat = customAmountFormat;
                // UpdatedOn is stamped with the local clock before the save.
                business.UpdatedOn = DateTime.Now;
                // The save result is what the caller sees as success.
                return SaveChanges(MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Saves the bank and signatory details of the business.
        /// </summary>
        public bool UpdateBusinessOptions(BusinessConfigurationEntity entity)
        {
            // Only the bank and signatory fields are written; every other column of the business
            // keeps its value.
            using (InitDataEntity())
            {
                // Looked up by entity.BusinessId. False when missing, with nothing saved.
                BusinessConfiguration business = DataEntity.BusinessConfigurations.Where(w => w.BusinessId == entity.BusinessId).FirstOrDefault();
                if (business == null)
                {
                    return false;
                }
                business.BankName = entity.BankName;
                business.BankAccountNumber = entity.BankAccountNumber;
                business.BankIFSCode = entity.BankIFSCode;
                business.BankBranchName = entity.BankBranchName;
                business.AuthorizedBy = entity.AuthorizedBy;
                business.PreAuthorizedBy = entity.PreAuthorizedBy;
                business.ApprovedBy = entity.ApprovedBy;
                business.AuthorizedByDesignation = entity.AuthorizedByDesignation;
                business.ApprovedByDesignation = entity.ApprovedByDesignation;
                // UpdatedOn records the local time of this change.
                business.UpdatedOn = DateTime.Now;
                return SaveChanges(MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Insert-or-update of the GST ledger choices, the RCM posting flag and the e-way bill
        /// settings in the business's tax row. Every ledger id is overwritten, so passing null
        /// clears that ledger. The tax numbers set by CopyBusinessTax are left untouched.
        /// </summary>
        public bool UpdateBusinessGSTTaxAccount(Guid businessId, bool seperateGSTAccounts, bool rcmAutoJournalPosting,
                                                Guid? igstAccountId, Guid? cgstAccountId, Guid? sgstAccountId,
                                                Guid? outIGSTAccountId, Guid? outCGSTAccountId, Guid? outSGSTAccountId,
                                                Guid? inputIGSTAccountId, Guid? inputCGSTAccountId, Guid? inputSGSTAccountId,
                                                bool enableEWayBill, bool enableEWayBillIntraState, decimal eWayBillLimit)
        {
            using (InitDataEntity())
            {
                // When no tax row exists, a new one is added for the business, so this method
                // never returns false for a missing row.
                BusinessTax businessTax = DataEntity.BusinessTaxes.Where(w => w.BusinessId == businessId).FirstOrDefault();
                if (businessTax == null)
                {
                    businessTax = new BusinessTax { BusinessId = businessId };
                    DataEntity.BusinessTaxes.Add(businessTax);
                }
                businessTax.SeperateGSTAccounts = seperateGSTAccounts;
                businessTax.RCMAutoJournalPosting = rcmAutoJournalPosting;
                businessTax.IGSTAccountId = igstAccountId;
                businessTax.CGSTAccountId = cgstAccountId;
                businessTax.SGSTAccountId = sgstAccountId;
                businessTax.OutIGSTAccountId = outIGSTAccountId;
                businessTax.OutCGSTAccountId = outCGSTAccountId;
                businessTax.OutSGSTAccountId = outSGSTAccountId;
                businessTax.InputIGSTAccountId = inputIGSTAccountId;
                businessTax.InputCGSTAccountId = inputCGSTAccountId;
                businessTax.InputSGSTAccountId = inputSGSTAccountId;
                businessTax.EnableEWayBill = enableEWayBill;
                businessTax.EnableEWayBillIntraState = enableEWayBillIntraState;
                // The limit is stored as passed, with no range check here.
                businessTax.EWayBillLimit = eWayBillLimit;
                // Returns whatever SaveChanges reports.
                return SaveChanges(MethodBase.GetCurrentMethod());
            }
        }

        #endregion

        #region Reads

        /// <summary>
        /// The business with its type, country, state name, tax details and financial years;
        /// null when not found.
        /// </summary>
        public BusinessConfigurationEntity GetBusiness(Guid businessId)
        {
            // Builds the read model from several tables in one context, using separate small
            // queries rather than navigation properties.
            using (InitDataEntity())
            {
                // Returns null when the id matches no business, before any mapping is done.
                BusinessConfiguration business = DataEntity.BusinessConfigurations.Where(w => w.BusinessId == businessId).FirstOrDefault();
                if (business == null)
                {
                    return null;
                }
                // The mapper fills the entity's fields from the row; the related names and lists
                // below are added by hand.
                BusinessConfigurationEntity entity = TypeAdapter.Adapt<BusinessConfiguration, BusinessConfigurationEntity>(business);
                // The type is projected into a new entity. When no type matches, both BusinessType
                // and SelectedBusinessTypeName stay null.
                entity.BusinessType = DataEntity.BusinessTypes.Where(w => w.BusinessTypeId == business.BusinessTypeId)
                    .Select(s => new BusinessTypeEntity { BusinessTypeId = s.BusinessTypeId, BusinessTypeName = s.BusinessTypeName, Description = s.Description, IsActive = s.IsActive })
                    .FirstOrDefault();
                entity.SelectedBusinessTypeName = entity.BusinessType != null ? entity.BusinessType.BusinessTypeName : null;
                // A country that is not found leaves Country and StrCountryName null.
                entity.Country = DataEntity.Countries.Where(w => w.CountryId == business.CountryId)
                    .Select(s => new CountryEntity { CountryId = s.CountryId, CountryName = s.CountryName, DefaultCurrencyId = s.DefaultCurrencyId })
                    .FirstOrDefault();
                entity.StrCountryName = entity.Country != null ? entity.Country.CountryName : null;
                // Only the state's name and code are fetched. A missing state leaves both strings
                // null.
                var state = DataEntity.States.Where(w => w.StateId == business.StateId).Select(s => new { s.StateName, s.Code }).FirstOrDefault();
                entity.StrStateName = state != null ? state.StateName : null;
                entity.StrStateCode = state != null ? state.Code : null;
                // Every financial year of the business is returned, oldest YearStart first, so the
                // first element is the earliest year.
                entity.FinancialYears = TypeAdapter.Adapt<List<FinancialYear>, List<FinancialYearEntity>>(DataEntity.FinancialYears.Where(w => w.BusinessId == businessId).OrderBy(o => o.YearStart).ToList());
                // GetBusinessTax also adds the ledger names. The lines below copy its ids onto the
                // entity's own properties under different names, RCMAutoJournalPosting becoming
                // AutoRCMJournalPosting and Out becoming Output. When the tax entity is null,
                // those properties keep their defaults.
                entity.BusinessTax = GetBusinessTax(businessId);
                if (entity.BusinessTax != null)
                {
                    entity.SeperateGSTAccounts = entity.BusinessTax.SeperateGSTAccounts;
                    entity.IGSTAccountId = entity.BusinessTax.IGSTAccountId;
                    entity.CGSTAccountId = entity.BusinessTax.CGSTAccountId;
                    entity.SGSTAccountId = entity.BusinessTax.SGSTAccountId;
                    entity.AutoRCMJournalPosting = entity.BusinessTax.RCMAutoJournalPosting;
                    entity.OutputIGSTAccountId = entity.BusinessTax.OutIGSTAccountId;
                    entity.OutputCGSTAccountId = entity.BusinessTax.OutCGSTAccountId;
                    entity.OutputSGSTAccountId = entity.BusinessTax.OutSGSTAccountId;
                    entity.InputIGSTAccountId = entity.BusinessTax.InputIGSTAccountId;
                    entity.InputCGSTAccountId = entity.BusinessTax.InputCGSTAccountId;
                    entity.InputSGSTAccountId = entity.BusinessTax.InputSGSTAccountId;
                    entity.EnableEWayBill = entity.BusinessTax.EnableEWayBill;
                    entity.EWayBillLimit = entity.BusinessTax.EWayBillLimit;
                    entity.EnableEWayBillIntraState = entity.BusinessTax.EnableEWayBillIntraState;
                }
                return entity;
            }
        }

        /// <summary>
        /// The tax numbers and GST accounts (with their names) of the business; null when none.
        /// </summary>
        public BusinessTaxEntity GetBusinessTax(Guid businessId)
        {
            using (InitDataEntity())
            {
                // The mapped row is checked for null below. Only when a tax row was mapped are the
                // nine ledger names filled in.
                BusinessTaxEntity entity = TypeAdapter.Adapt<BusinessTax, BusinessTaxEntity>(DataEntity.BusinessTaxes.Where(w => w.BusinessId == businessId).FirstOrDefault());
                if (entity != null)
                {
                    // All of the business's account ids and names are loaded once. ToList runs the
                    // query before ToDictionary builds the lookup in memory, so each ledger name
                    // below is a dictionary hit rather than a database query.
                    var accountNames = DataEntity.Accounts.Where(w => w.BusinessId == businessId).Select(s => new { s.AccountId, s.AccountName }).ToList()
                        .ToDictionary(k => k.AccountId, v => v.AccountName);
                    // A null id, or one with no matching account of this business, gives a null
                    // name. For example, an OutIGSTAccountId whose account no longer exists yields
                    // a null OutIGSTAccountName.
                    Func<Guid?, string> name = id => id.HasValue && accountNames.ContainsKey(id.Value) ? accountNames[id.Value] : null;
                    entity.IGSTAccountName = name(entity.IGSTAccountId);
                    entity.CGSTAccountName = name(entity.CGSTAccountId);
                    entity.SGSTAccountName = name(entity.SGSTAccountId);
                    entity.OutIGSTAccountName = name(entity.OutIGSTAccountId);
                    entity.OutCGSTAccountName = name(entity.OutCGSTAccountId);
                    entity.OutSGSTAccountName = name(entity.OutSGSTAccountId);
                    entity.InputIGSTAccountName = name(entity.InputIGSTAccountId);
                    entity.InputCGSTAccountName = name(entity.InputCGSTAccountId);
                    entity.InputSGSTAccountName = name(entity.InputSGSTAccountId);
                }
                return entity;
            }
        }

        /// <summary>
        /// The estimate password of the business; null when none is set.
        /// </summary>
        public string GetEstimatePassword(Guid businessId)
        {
            using (InitDataEntity())
            {
                // Null both when the business has no estimate row and when its password is null.
                return DataEntity.BusinessEstimateConfigurations.Where(w => w.BusinessId == businessId).Select(s => s.EstimatePassword).FirstOrDefault();
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The sender carries the progress as one string, e.g. step "Creating accounts" with 55
        /// becomes "Creating accounts:55". A subscriber splits it at the colon, which the step
        /// texts used here never contain.
        /// </summary>
        private void RaiseSaveBusinessEvent(string step, int percent)
        {
            // The null check skips raising when nobody has subscribed.
            if (SaveBusinessEvent != null)
            {
                SaveBusinessEvent(step + ":" + percent, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Shared by create and update. PinCode from the form is stored in PinZipCode; every other
        /// field keeps its name.
        /// </summary>
        private static void CopyBusinessDetails(BusinessConfigAddUpdateEntity entity, BusinessConfiguration business)
        {
            business.BusinessName = entity.BusinessName;
            business.Address1 = entity.Address1;
            business.Address2 = entity.Address2;
            business.City = entity.City;
            business.StateId = entity.StateId;
            business.PinZipCode = entity.PinCode;
            business.CountryId = entity.CountryId;
            business.Phone1 = entity.Phone1;
            business.Phone2 = entity.Phone2;
            business.License1 = entity.License1;
            business.License2 = entity.License2;
            business.EmailId = entity.EmailId;
            business.Website = entity.Website;
        }

        /// <summary>
        /// Writes only the four tax numbers. The GST ledgers and e-way bill settings in the same
        /// row are set elsewhere.
        /// </summary>
        private static void CopyBusinessTax(BusinessConfigAddUpdateEntity entity, BusinessTax businessTax)
        {
            businessTax.LSTNo = entity.LstVatNo;
            businessTax.CSTNo = entity.CstNo;
            businessTax.PANNo = entity.PanNo;
            businessTax.TINNo = entity.TinNo;
        }

        /// <summary>
        /// One account group per system group, keeping names, heads and system ids; returns the
        /// new group id of each system group id.
        /// </summary>
        private Dictionary<Guid, Guid> AddAccountGroups(Guid businessId, Guid userId)
        {
            // Every system group is copied, whatever the business type.
            List<SystemAccountGroup> systemGroups = DataEntity.SystemAccountGroups.ToList();
            // A new id is made for every system group before any row is built. That way a parent's
            // new id can be found even when the child comes first in the list.
            Dictionary<Guid, Guid> groupIds = systemGroups.ToDictionary(k => k.GroupId, v => Guid.NewGuid());
            foreach (SystemAccountGroup systemGroup in systemGroups)
            {
                // A group whose parent id is null, or points outside the system groups, becomes a
                // top-level group with neither parent id nor parent business.
                bool hasParent = systemGroup.ParentGroupId.HasValue && groupIds.ContainsKey(systemGroup.ParentGroupId.Value);
                DataEntity.AccountGroups.Add(new AccountGroup
                {
                    GroupId = groupIds[systemGroup.GroupId],
                    BusinessId = businessId,
                    GroupName = systemGroup.GroupName,
                    ParentGroupid = hasParent ? groupIds[systemGroup.ParentGroupId.Value] : (Guid?)null,
                    ParentBusinessId = hasParent ? businessId : (Guid?)null,
                    IsMainHead = systemGroup.IsMainHead,
                    SystemDefinedId = systemGroup.SystemDefinedId,
                    AllowSubGroup = true,
                    CreatedOn = DateTime.Now,
                    CreatedBy = userId
                });
            }
            return groupIds;
        }

        /// <summary>
        /// The system accounts of the general business type and of this business's type, each
        /// with a zero opening for the first year.
        /// </summary>
        private List<Account> AddAccounts(Guid businessId, Guid userId, Guid yearId, short businessTypeId, short currencyId, DateTime yearStart, Dictionary<Guid, Guid> groupIds)
        {
            // Accounts come from two business types, the general one and this business's own, read
            // in one query.
            short generalBusinessType = (short)BusinessTypeEnum.General;
            // Maps each system group id to its SystemDefinedId. The account type below is chosen
            // from it.
            var systemGroupIds = DataEntity.SystemAccountGroups.ToList().ToDictionary(k => k.GroupId, v => v.SystemDefinedId);
            var accounts = new List<Account>();
            // ToList loads the system accounts before any are added to the set.
            foreach (SystemAccount systemAccount in DataEntity.SystemAccounts.Where(w => w.BusinessTypeId == generalBusinessType || w.BusinessTypeId == businessTypeId).ToList())
            {
                // Skips accounts whose group was not copied. Also skips any whose SystemDefinedId
                // was already taken: when both business types define the same id, only the one the
                // query returns first is kept.
                if (!groupIds.ContainsKey(systemAccount.GroupId) || accounts.Any(a => a.SystemDefinedId == systemAccount.SystemDefinedId))
                {
                    continue;
                }
                // The indexer is safe here because groupIds and systemGroupIds share the same
                // keys, and the check above ensured this group id is one of them.
                short groupSystemId = systemGroupIds[systemAccount.GroupId];
                // The type follows the group: an account in the Cash group is a Cash account, one
                // in BankAccounts is a Bank account, and every other account is Other. Division is
                // fixed at 1.
                Account account = new Account
                {
                    AccountId = Guid.NewGuid(),
                    BusinessId = businessId,
                    GroupId = groupIds[systemAccount.GroupId],
                    SystemDefinedId = systemAccount.SystemDefinedId,
                    CurrencyId = currencyId,
                    AccountTypeId = (short)(groupSystemId == (short)AccountGroupSystemIdEnum.Cash ? AccountTypeEnum.Cash
                                            : groupSystemId == (short)AccountGroupSystemIdEnum.BankAccounts ? AccountTypeEnum.Bank
                                            : AccountTypeEnum.Other),
                    DivisionId = 1,
                    AccountName = systemAccount.AccountName,
                    IsActive = true,
                    CreatedOn = DateTime.Now,
                    CreatedBy = userId
                };
                // The account goes into both the returned list and the set. The list lets later
                // steps find it before it is saved.
                accounts.Add(account);
                DataEntity.Accounts.Add(account);
                // Each account gets a zero debit and zero credit opening in the first year, dated
                // at that year's start.
                DataEntity.AccountFinancialYearMappings.Add(new AccountFinancialYearMapping
                {
                    Id = Guid.NewGuid(),
                    BusinessId = businessId,
                    YearId = yearId,
                    AccountId = account.AccountId,
                    OpeningBalanceDebit = 0,
                    OpeningBalanceCredit = 0,
                    OpeningDate = yearStart
                });
            }
            return accounts;
        }

        /// <summary>
        /// A GST business keeps its tax on the GST ledgers made from the system accounts: IGST,
        /// CGST and SGST, with their output and input ledgers; its sales show the tax column, from
        /// which the sales and POS screens split the tax onto them.
        /// </summary>
        private static void SetGSTAccounts(BusinessTax businessTax, List<Account> accounts)
        {
            // Ledgers are found by exact, case-sensitive AccountName among the accounts just
            // copied. A name with no match leaves that ledger id null rather than failing.
            Func<string, Guid?> accountNamed = name => accounts.Where(w => w.AccountName == name).Select(s => (Guid?)s.AccountId).FirstOrDefault();
            // Separate GST accounts are switched on for every new GST business.
            businessTax.SeperateGSTAccounts = true;
            businessTax.IGSTAccountId = accountNamed("IGST");
            businessTax.CGSTAccountId = accountNamed("CGST");
            businessTax.SGSTAccountId = accountNamed("SGST");
            businessTax.OutIGSTAccountId = accountNamed("Output IGST");
            businessTax.OutCGSTAccountId = accountNamed("Output CGST");
            businessTax.OutSGSTAccountId = accountNamed("Output SGST");
            businessTax.InputIGSTAccountId = accountNamed("Input IGST");
            businessTax.InputCGSTAccountId = accountNamed("Input CGST");
            businessTax.InputSGSTAccountId = accountNamed("Input SGST");
        }

        /// <summary>
        /// One voucher type per system voucher type, with the same id, acting as its own parent;
        /// in a GST business the tax invoices carry the GST tax type, whose tax ledgers they post to.
        /// </summary>
        private void AddVoucherTypes(Guid businessId, short businessTaxType)
        {
            // Opens its own SystemBaseClass with the ids set at the start of AddNewBusinessDetails
            // to read SystemVoucherTypes. The new rows are added to this class's DataEntity, so
            // they are saved with the rest of the business.
            using (SystemBaseClass systemData = new SystemBaseClass(UserId, businessId, YearId))
            {
                using (systemData.InitDataEntity())
                {
                    // ToList loads the system voucher types while the inner context is open,
                    // before it is disposed at the end of the using blocks.
                    foreach (var systemVoucherType in systemData.DataEntity.SystemVoucherTypes.ToList())
                    {
                        // The new type keeps the system type's id and acts as its own parent.
                        // TaxTypeId is GST only when the system type is a tax invoice and the
                        // business tax type is GST; every other case gets null. POS stays off.
                        DataEntity.VoucherTypes.Add(new VoucherType
                        {
                            VoucherTypeId = systemVoucherType.VoucherTypeId,
                            BusinessId = businessId,
                            VoucherTypeName = systemVoucherType.VoucherTypeName,
                            Prefix = systemVoucherType.Prefix,
                            Sufix = systemVoucherType.Sufix,
                            StartNumber = systemVoucherType.StartNumber,
                            EstimateMarkChar = systemVoucherType.EstimateMarkChar,
                            StartEstimateNumber = systemVoucherType.StartEstimateNumber,
                            ParentVoucherTypeId = systemVoucherType.VoucherTypeId,
                            IsTaxInvoice = systemVoucherType.IsTaxInvoice,
                            TaxTypeId = systemVoucherType.IsTaxInvoice && businessTaxType == (short)BusinessTaxTypeEnum.GST ? (short)DutyTaxTypeEnum.GST : (short?)null,
                            IsPOS = false
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Units from SystemUnit, the product categories, the default godown and the system
        /// product group.
        /// </summary>
        private void AddInventoryMasters(Guid businessId, Guid userId)
        {
            // One unit per system unit, with a fresh id and the system unit's name only.
            foreach (SystemUnit systemUnit in DataEntity.SystemUnits.ToList())
            {
                DataEntity.Units.Add(new Unit { UnitId = Guid.NewGuid(), BusinessId = businessId, UnitName = systemUnit.UnitName, CreatedOn = DateTime.Now, CreatedBy = userId });
            }
            // One category per ProductCategoryType value. The member name becomes CategoryName,
            // and its numeric value becomes SystemDefinedId.
            foreach (ProductCategoryType categoryType in Enum.GetValues(typeof(ProductCategoryType)))
            {
                DataEntity.ProductCategories.Add(new ProductCategory { CategoryId = Guid.NewGuid(), BusinessId = businessId, CategoryName = categoryType.ToString(), SystemDefinedId = (short)categoryType });
            }
            // The one godown a new business starts with. It is system-defined, the default and
            // allows purchases, since MultipleGodown starts off.
            DataEntity.Godowns.Add(new Godown
            {
                GodownId = Guid.NewGuid(),
                BusinessId = businessId,
                GodownName = "Main Godown",
                IsSystemDefined = true,
                DefaultGodown = true,
                AllowPurchaseInGodown = true,
                CreatedOn = DateTime.Now,
                CreatedBy = userId
            });
            // A single system-defined product group named General for products with no other
            // group.
            DataEntity.ProductGroups.Add(new ProductGroup
            {
                GroupId = Guid.NewGuid(),
                BusinessId = businessId,
                GroupName = "General",
                IsSystemDefined = true,
                CreatedOn = DateTime.Now,
                CreatedBy = userId
            });
        }

        /// <summary>
        /// The voucher, product and sales man configurations, with the sales, purchase and return
        /// accounts taken from the copied system groups.
        /// </summary>
        private void AddConfigurations(Guid businessId, Guid userId, List<Account> accounts)
        {
            // The groups are read through Local because they are only staged. The dictionary maps
            // each new group id to its SystemDefinedId.
            var groupSystemIds = DataEntity.AccountGroups.Local.Where(w => w.BusinessId == businessId).ToDictionary(k => k.GroupId, v => v.SystemDefinedId);
            // Gives the first copied account in the group with the given system id, or Guid.Empty
            // when that group has no account.
            Func<AccountGroupSystemIdEnum, Guid> accountOfGroup = groupSystemId => accounts
                .Where(w => groupSystemIds.ContainsKey(w.GroupId) && groupSystemIds[w.GroupId] == (short)groupSystemId)
                .Select(s => s.AccountId).FirstOrDefault();
            Guid salesAccountId = accountOfGroup(AccountGroupSystemIdEnum.Sales);
            Guid purchaseAccountId = accountOfGroup(AccountGroupSystemIdEnum.Purchase);
            Guid salesReturnAccountId = accountOfGroup(AccountGroupSystemIdEnum.SalesReturn);
            Guid purchaseReturnAccountId = accountOfGroup(AccountGroupSystemIdEnum.PurchaseReturn);
            // Discount and round-off accounts are found by a case-insensitive name match on
            // "Discount" and "Round"; the first match wins.
            Guid discountAccountId = accounts.Where(w => w.AccountName != null && w.AccountName.IndexOf("Discount", StringComparison.OrdinalIgnoreCase) >= 0).Select(s => s.AccountId).FirstOrDefault();
            Guid roundOffAccountId = accounts.Where(w => w.AccountName != null && w.AccountName.IndexOf("Round", StringComparison.OrdinalIgnoreCase) >= 0).Select(s => s.AccountId).FirstOrDefault();
            // Fallback chain: with no discount account the sales account is used, and with no
            // round-off account the discount one is used. E.g. when no names match, both end up
            // equal to salesAccountId.
            discountAccountId = discountAccountId != Guid.Empty ? discountAccountId : salesAccountId;
            roundOffAccountId = roundOffAccountId != Guid.Empty ? roundOffAccountId : discountAccountId;

            DataEntity.SalesVoucherConfigurations.Add(new SalesVoucherConfiguration
            {
                BusinessId = businessId,
                DefaultSalesAccountId = salesAccountId,
                DefaultDiscountAccountId = discountAccountId,
                DefaultRoundOffAccountId = roundOffAccountId,
                CreatedBy = userId,
                CreatedOn = DateTime.Now
            });
            DataEntity.PurchaseVoucherConfigurations.Add(new PurchaseVoucherConfiguration
            {
                BusinessId = businessId,
                DefaultPurchaseAccountId = purchaseAccountId,
                DefaultDiscountAccountId = discountAccountId,
                DefaultRoundOffAccountId = roundOffAccountId
            });
            // A missing sales return account falls back to the sales account; likewise below,
            // purchase return falls back to purchase.
            DataEntity.SalesReturnVoucherConfigurations.Add(new SalesReturnVoucherConfiguration
            {
                BusinessId = businessId,
                DefaultSalesReturnAccountId = salesReturnAccountId != Guid.Empty ? salesReturnAccountId : salesAccountId,
                DefaultDiscountAccountId = discountAccountId,
                DefaultRoundOffAccountId = roundOffAccountId
            });
            DataEntity.PurchaseReturnVoucherConfigurations.Add(new PurchaseReturnVoucherConfiguration
            {
                BusinessId = businessId,
                DefaultPurchaseRetAccountId = purchaseReturnAccountId != Guid.Empty ? purchaseReturnAccountId : purchaseAccountId,
                DefaultDiscountAccountId = discountAccountId,
                DefaultRoundOffAccountId = roundOffAccountId
            });
            // The receipt, payment, contra, journal and sales man configurations start with only
            // the business id set.
            DataEntity.ReceiptVoucherConfigurations.Add(new ReceiptVoucherConfiguration { BusinessId = businessId });
            DataEntity.PaymentVoucherConfigurations.Add(new PaymentVoucherConfiguration { BusinessId = businessId });
            DataEntity.ContraVoucherConfigurations.Add(new ContraVoucherConfiguration { BusinessId = businessId });
            DataEntity.JournalVoucherConfigurations.Add(new JournalVoucherConfiguration { BusinessId = businessId });
            // The product configuration gets rate selection method 1 as its starting value.
            DataEntity.ProductConfigurations.Add(new ProductConfiguration { BusinessId = businessId, ProductRateSelectionMethod = 1 });
            DataEntity.SalesManConfigs.Add(new SalesManConfig { BusinessId = businessId });
        }

        /// <summary>
        /// ToList loads the matching rows first, and RemoveRange then marks them all removed.
        /// Nothing is deleted in the database until SaveChanges.
        /// </summary>
        private void RemoveAll<T>(System.Data.Entity.DbSet<T> set, System.Linq.Expressions.Expression<Func<T, bool>> filter) where T : class
        {
            set.RemoveRange(set.Where(filter).ToList());
        }

        #endregion
    

        /// <summary>
        /// The excise registration of the business; null when none is saved.
        /// </summary>
        public BusinessExciseEntity GetBusinessExcise(Guid businessId)
        {
            using (InitDataEntity())
            {
                // Null when the business has no excise row; otherwise the row is mapped to the
                // entity.
                BusinessExcise excise = DataEntity.BusinessExcises.Where(w => w.BusinessId == businessId).FirstOrDefault();
                return excise == null ? null : TypeAdapter.Adapt<BusinessExcise, BusinessExciseEntity>(excise);
            }
        }

        /// <summary>
        /// Insert-or-update of the one excise registration row of the business.
        /// </summary>
        public bool AddUpdateBusinessExcise(Guid businessId, BusinessExciseEntity entity)
        {
            using (InitDataEntity())
            {
                // Looks for the business's excise row. When none exists, a new one with a fresh id
                // is added, so the fields below are written either way.
                BusinessExcise excise = DataEntity.BusinessExcises.Where(w => w.BusinessId == businessId).FirstOrDefault();
                if (excise == null)
                {
                    excise = new BusinessExcise { Id = Guid.NewGuid(), BusinessId = businessId };
                    DataEntity.BusinessExcises.Add(excise);
                }
                // Every excise field is overwritten from the entity, including with nulls.
                excise.RegistrationType = entity.RegistrationType;
                excise.Address1 = entity.Address1;
                excise.Address2 = entity.Address2;
                excise.Address3 = entity.Address3;
                excise.Address4 = entity.Address4;
                excise.PinCode = entity.PinCode;
                excise.Phone = entity.Phone;
                excise.UnitMailingName = entity.UnitMailingName;
                excise.RegistrationNo = entity.RegistrationNo;
                excise.RegistrationDate = entity.RegistrationDate;
                excise.ManufacturerType = entity.ManufacturerType;
                excise.LTUCode = entity.LTUCode;
                excise.RangeCode = entity.RangeCode;
                excise.RangeName = entity.RangeName;
                excise.RangeAddress = entity.RangeAddress;
                excise.DivisionCode = entity.DivisionCode;
                excise.DivisionName = entity.DivisionName;
                excise.DivisionAddress = entity.DivisionAddress;
                excise.CommissionRateCode = entity.CommissionRateCode;
                excise.CommissionRateName = entity.CommissionRateName;
                excise.CommissionRateAddress = entity.CommissionRateAddress;
                // The save runs here, and the method then returns true.
                SaveChanges(MethodBase.GetCurrentMethod());
                return true;
            }
        }

        /// <summary>
        /// The estimate (second books) option of the business; disabled with no password when no
        /// row is saved.
        /// </summary>
        public BusinessEstimateConfigurationEntity GetBusinessEstimate(Guid businessId)
        {
            using (InitDataEntity())
            {
                // The query projects straight into the entity. When no row exists, the ?? gives an
                // entity with only BusinessId set, the option off and no password.
                return DataEntity.BusinessEstimateConfigurations.Where(w => w.BusinessId == businessId)
                    .Select(s => new BusinessEstimateConfigurationEntity { BusinessId = s.BusinessId, EnableEstimateOption = s.EnableEstimateOption, EstimatePassword = s.EstimatePassword })
                    .FirstOrDefault() ?? new BusinessEstimateConfigurationEntity { BusinessId = businessId };
            }
        }

        /// <summary>
        /// Turns the estimate option of the business on or off and stores its password.
        /// </summary>
        public bool UpdateBusinessEstimate(Guid businessId, bool enableEstimateOption, string estimatePassword)
        {
            using (InitDataEntity())
            {
                // A missing estimate row is added as part of this update, marked as not belonging
                // to a deleted business.
                BusinessEstimateConfiguration estimate = DataEntity.BusinessEstimateConfigurations.Where(w => w.BusinessId == businessId).FirstOrDefault();
                if (estimate == null)
                {
                    estimate = new BusinessEstimateConfiguration { BusinessId = businessId, IsBusinessDeleted = false };
                    DataEntity.BusinessEstimateConfigurations.Add(estimate);
                }
                estimate.EnableEstimateOption = enableEstimateOption;
                // The password is stored as given.
                estimate.EstimatePassword = estimatePassword;
                // The login window's estimate list (CompanySqlHelperBAL.GetAllBusiness) reads the business's own flag.
                DataEntity.BusinessConfigurations.Where(w => w.BusinessId == businessId).First().EnableEstimate = enableEstimateOption;
                // The estimate row and the business's EnableEstimate flag are written together in
                // this one save, and the method returns true.
                SaveChanges(MethodBase.GetCurrentMethod());
                return true;
            }
        }
}
}
