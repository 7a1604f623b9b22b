/*
 * Reads and writes one business's configuration rows for purchase, purchase return, sales, sales
 * return, product and salesman options, plus the global configuration row and the list of business
 * types. Each query or save method wraps its work in a using block around InitDataEntity, reads
 * through DataEntity inside it, and disposes at the block's end, so no tracked row or open query
 * outlives a call. The save methods share one pattern: look up the row by the instance's
 * BusinessId, create and add it if absent, overwrite the option columns from the arguments, then
 * call SaveChanges once. The per-business read methods project the row into a common entity inside
 * the query and return null when no row exists, except the salesman read, which returns a default
 * object instead.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FastMapper;
using RenneLia.BusinessLayer;
using ConfigEntity = RenneLia.DAL.GistConfigData.ConfigEntities;
using RenneLia.CommonEntities;
using RenneLia.ConfigEntities;
using RenneLia.Master.InventoryMasterEntities;

namespace RenneLia.BAL.BusinessBAL
{
    /// <summary>
    /// The queries and saves below filter on the BusinessId property and stamp created and updated
    /// rows with the UserId property, both inherited from ConfigBaseClass, as are DataEntity,
    /// InitDataEntity and SaveChanges.
    /// </summary>
    public class ConfigManagerOperationsBAL : ConfigBaseClass
    {
        /// <summary>
        /// Hands an existing GistDBConfigEntities instance to the base together with the three ids;
        /// the body adds nothing of its own.
        /// </summary>
        public ConfigManagerOperationsBAL(ConfigEntity.GistDBConfigEntities entity, Guid userId, Guid businessId, Guid yearId) : base(entity, userId, businessId, yearId)
        {
        }

        /// <summary>
        /// Passes only the three ids, with no GistDBConfigEntities argument; how the base obtains
        /// its data access in this case is decided there.
        /// </summary>
        public ConfigManagerOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {
        }


        /// <summary>
        /// Reads the single, business-independent configuration row. SingleOrDefault returns null
        /// when the table is empty and throws if it holds more than one row.
        /// </summary>
        public ConfigurationEntity GetConfigurations()
        {
            // TypeAdapter.Adapt copies the data-layer row into a ConfigurationEntity by the
            // mapper's rules; with an empty table it is handed null.
            using (InitDataEntity())
            {
                // The query has to run inside the using block, because the data context is
                // disposed when the block ends.
                return TypeAdapter.Adapt<ConfigEntity.Configuration, ConfigurationEntity>(DataEntity.Configurations.SingleOrDefault());
            }
        }

        /// <summary>
        /// Returns only active business types, sorted by id. If includeInActiveType is given, that
        /// one type is also kept even when it is inactive, so a value already assigned can still
        /// appear in the list.
        /// </summary>
        public ReadOnlyCollection<BusinessTypeEntity> GetBusinessTypes(short? includeInActiveType = null)
        {
            // The filter, projection and sort run as one database query, and ToList loads the rows
            // before the using block ends.
            using (InitDataEntity())
            {
                // Assigned by exactly one of the two branches below, so it always holds a list by
                // the time it is wrapped and returned.
                List<BusinessTypeEntity> businessTypeModel;

                // Both branches must project the same four fields; only the filter differs between
                // them.
                if (includeInActiveType != null)
                {
                    // Example: types 1 (active), 2 (inactive) and 3 (active), called with 2,
                    // return 1, 2 and 3. Called with null, they return 1 and 3.
                    businessTypeModel = DataEntity.BusinessTypes.Where
                        (w =>
                            w.IsActive || w.BusinessTypeId == includeInActiveType.Value
                        ).Select(s => new BusinessTypeEntity
                        {
                            BusinessTypeId = s.BusinessTypeId,
                            BusinessTypeName = s.BusinessTypeName,
                            IsActive = s.IsActive,
                            Description = s.Description
                        }).OrderBy(w => w.BusinessTypeId).ToList();
                }
                else
                {
                    // Used when no extra type is requested: only rows with IsActive true are
                    // projected, then sorted ascending by BusinessTypeId.
                    businessTypeModel = DataEntity.BusinessTypes
                           .Where(w => w.IsActive)
                           .Select(s => new BusinessTypeEntity()
                           {
                               BusinessTypeId = s.BusinessTypeId,
                               BusinessTypeName = s.BusinessTypeName,
                               IsActive = s.IsActive,
                               Description = s.Description
                           }).OrderBy(w => w.BusinessTypeId).ToList();
                }

                // Wrapped read-only so callers cannot change the returned list.
                return new ReadOnlyCollection<BusinessTypeEntity>(businessTypeModel);
            }
        }

        /// <summary>
        /// Returns the data-layer entity itself, not a mapped copy. The result is null when the id
        /// does not exist, and the call throws if two rows share the id.
        /// </summary>
        public ConfigEntity.BusinessType GetBusinessType(short businessTypeId)
        {
            // Unlike GetBusinessTypes, this lookup ignores IsActive, so an inactive type is found
            // by its id as well.
            using (InitDataEntity())
            {
                // Changes a caller makes to the returned row are not saved by any method in this
                // class, because each save opens its own block and queries its own row.
                return DataEntity.BusinessTypes.Where(w => w.BusinessTypeId == businessTypeId).SingleOrDefault();
            }
        }

        /// <summary>
        /// Insert-or-update of the purchase voucher options. The row is looked up and created by
        /// the BusinessId this instance was built with.
        /// </summary>
        public void AddUpdatePurchaseConfiguration
            (Guid businessId, bool seperateBuyerConsignee, bool additionalDescriptionForProduct, bool additionalDescriptionForAccount,
            bool showImportDetails, bool marksContainerNumber, bool kindOfPackages,
            bool warnOnNegativeStock, bool useCRDR, bool enablePurchaseAccountSelection, Guid defaultPurchaseAccountId,
             Guid defaultDiscountAccountId, Guid defaultRoundOffAccountId, bool enableBackCalculation, bool showTax2Column, Guid? tax2AccountId,
            bool showTax3Column, Guid? tax3AccountId, bool fastProductSelection, bool enableChargePerQty, Guid? chargePerQtyAccountId,
            bool enableFixCharge, Guid? fixChargeAccountId, bool autoRoundOff, bool allowTaxRoundOff, bool allowSalesRateEntry, bool showAssessValue)
        {
            // One using block covers the lookup, the optional Add and SaveChanges, so the tracking
            // that links them stays alive until the write.
            using (InitDataEntity())
            {
                // FirstOrDefault tolerates duplicate rows for a business and updates only the
                // first one. The Get methods use SingleOrDefault and would throw on such
                // duplicates.
                var entity = DataEntity.PurchaseVoucherConfigurations.Where(w => w.BusinessId == BusinessId).FirstOrDefault();

                // CreatedBy and CreatedOn are set only on insert, so an update keeps the original
                // creator. UpdatedBy and UpdatedOn are set on every call.
                if (entity == null)
                {
                    // A business with no purchase row gets one here; its option columns are filled
                    // by the assignments further down, which run for new and existing rows alike.
                    entity = new ConfigEntity.PurchaseVoucherConfiguration();
                    entity.BusinessId = BusinessId;
                    // UserId comes from the instance, so the creator recorded is the user this
                    // object was built for, not a value passed to the method.
                    entity.CreatedBy = UserId;
                    // DateTime.Now stores local server time, not UTC.
                    entity.CreatedOn = DateTime.Now;
                    // Adding before the columns are set still works: the context tracks the new
                    // object, so the later assignments end up in the same insert.
                    DataEntity.PurchaseVoucherConfigurations.Add(entity);
                }

                // Every option argument overwrites its column on every save; there is no partial
                // update, so a caller changing one option must pass the current values of all the
                // others.
                entity.SeperateBuyerConsignee = seperateBuyerConsignee;
                entity.AdditionalDescriptionForProduct = additionalDescriptionForProduct;
                entity.AdditionalDescriptionForAccount = additionalDescriptionForAccount;
                entity.ShowImportDetails = showImportDetails;
                entity.MarksContainerNumber = marksContainerNumber;
                entity.KindOfPackages = kindOfPackages;

                // WarnOnNegativeStock and UseCRDR also exist on the purchase return and sales
                // return rows, and each voucher type saves its own copy.
                entity.WarnOnNegativeStock = warnOnNegativeStock;
                entity.UseCRDR = useCRDR;
                // These three account ids are non-nullable Guid parameters, so when no account is
                // chosen the caller's Guid value, such as Guid.Empty, is written as is.
                entity.DefaultPurchaseAccountId = defaultPurchaseAccountId;
                entity.DefaultDiscountAccountId = defaultDiscountAccountId;
                entity.DefaultRoundOffAccountId = defaultRoundOffAccountId;
                entity.EnablePurchaseAccountSelection = enablePurchaseAccountSelection;
                entity.EnableBackCalculation = enableBackCalculation;
                // Written as a plain bool; the read turns a stored null into false, so a row whose
                // column is still null reads back as off.
                entity.ShowAssessValue = showAssessValue;
                // The tax column switches are stored apart from the tax account ids; turning a
                // column on does not require an account id here.
                entity.ShowTax2Column = showTax2Column;
                entity.ShowTax3Column = showTax3Column;
                // Tax account ids are stored exactly as passed. Unlike the sales save, Guid.Empty
                // is not turned into null here.
                entity.Tax2AccountId = tax2AccountId;
                entity.Tax3AccountId = tax3AccountId;
                entity.FastProductSelection = fastProductSelection;
                // Argument order differs from the columns: enableFixCharge and fixChargeAccountId
                // fill the ItemChargeFixAmount columns, enableChargePerQty and
                // chargePerQtyAccountId the ItemChargePerQty columns.
                entity.EnableItemChargeFixAmount = enableFixCharge;
                // The item charge account ids, like the tax ids above, get no Guid.Empty check
                // before being stored.
                entity.ItemChargeFixAmountAccountId = fixChargeAccountId;
                entity.EnableItemChargePerQty = enableChargePerQty;
                entity.ItemChargePerQtyAccountId = chargePerQtyAccountId;
                // autoRoundOff and allowTaxRoundOff are stored independently; nothing here ties
                // one to the other.
                entity.AutoRoundOff = autoRoundOff;
                entity.AllowTaxRoundOff = allowTaxRoundOff;
                entity.AllowSalesRateEntry = allowSalesRateEntry;

                // UpdatedBy and UpdatedOn are also set on a new row, so a freshly inserted row
                // carries both created and updated stamps, differing only by the time between the
                // two DateTime.Now calls.
                entity.UpdatedBy = UserId;
                entity.UpdatedOn = DateTime.Now;
                // Nothing is written until this call. Every assignment above only changes the
                // tracked entity.
                SaveChanges(System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Returns null when the business has no purchase row yet, so callers must supply defaults.
        /// Throws if more than one row exists for the business.
        /// </summary>
        public PurchaseVoucherConfigurationEntity GetPurchaseConfiguration()
        {
            // Only the columns named in the projection are fetched, because the Select runs inside
            // the query rather than on a loaded entity.
            using (InitDataEntity())
            {
                // Account names come from numbered navigation properties: here Account1 gives the
                // purchase account name, Account the discount, Account2 the round-off, Account4
                // and Account5 tax 2 and tax 3, Account6 the fixed-amount charge and Account7 the
                // per-quantity charge. A missing account yields an empty string, not null.
                // EnableBrokerSelection and TaxAccountId are read here but not set by the purchase
                // save.
                return DataEntity.PurchaseVoucherConfigurations.Where(w => w.BusinessId == BusinessId).
                    Select(s => new PurchaseVoucherConfigurationEntity()
                    {
                        AdditionalDescriptionForAccount = s.AdditionalDescriptionForAccount,
                        AdditionalDescriptionForProduct = s.AdditionalDescriptionForProduct,
                        BusinessId = s.BusinessId,
                        DefaultDiscountAccountId = s.DefaultDiscountAccountId,
                        DefaultPurchaseAccountId = s.DefaultPurchaseAccountId,
                        DefaultRoundOffAccountId = s.DefaultRoundOffAccountId,
                        EnableBrokerSelection = s.EnableBrokerSelection,
                        EnablePurchaseAccountSelection = s.EnablePurchaseAccountSelection,
                        KindOfPackages = s.KindOfPackages,
                        MarksContainerNumber = s.MarksContainerNumber,
                        SeperateBuyerConsignee = s.SeperateBuyerConsignee,
                        ShowImportDetails = s.ShowImportDetails,
                        TaxAccountId = s.TaxAccountId,
                        UseCRDR = s.UseCRDR,
                        WarnOnNegativeStock = s.WarnOnNegativeStock,
                        EnableBackCalculation = s.EnableBackCalculation,
                        Tax2AccountId = s.Tax2AccountId,
                        Tax3AccountId = s.Tax3AccountId,
                        ShowTax2Column = s.ShowTax2Column,
                        ShowTax3Column = s.ShowTax3Column,
                        EnableItemChargePerQty = s.EnableItemChargePerQty,
                        EnableItemChargeFixAmount = s.EnableItemChargeFixAmount,
                        ItemChargePerQtyAccountId = s.ItemChargePerQtyAccountId,
                        ItemChargeFixAmountAccountId = s.ItemChargeFixAmountAccountId,
                        DefaultPurchaseAccountName = s.Account1 != null ? s.Account1.AccountName : "",
                        DefaultDiscountAccountName = s.Account != null ? s.Account.AccountName : "",
                        DefaultRoundOffAccountName = s.Account2 != null ? s.Account2.AccountName : "",
                        Tax2AccountName = s.Account4 != null ? s.Account4.AccountName : "",
                        Tax3AccountName = s.Account5 != null ? s.Account5.AccountName : "",
                        ItemChargeFixAmountAccountName = s.Account6 != null ? s.Account6.AccountName : "",
                        ItemChargePerQtyAccountName = s.Account7 != null ? s.Account7.AccountName : "",
                        AutoRoundOff = s.AutoRoundOff,
                        AllowTaxRoundOff = s.AllowTaxRoundOff,
                        FastProductSelection = s.FastProductSelection,
                        AllowSalesRateEntry = s.AllowSalesRateEntry,
                        ShowAssessValue = s.ShowAssessValue.HasValue ? s.ShowAssessValue.Value : false
                    }).SingleOrDefault();
            }
        }

        /// <summary>
        /// Same insert-or-update pattern as the purchase save, applied to the purchase return row
        /// of the current BusinessId.
        /// </summary>
        public void AddUpdatePurchaseReturnConfiguration
           (Guid businessId, bool warnOnNegativeStock, bool useCRDR,
            bool enablePurchaseAccountSelection, Guid defaultPurchaseAccountId,
             Guid defaultDiscountAccountId, Guid defaultRoundOffAccountId)
        {
            // Same lifecycle as the purchase save: one block for the lookup, the optional insert
            // and the write.
            using (InitDataEntity())
            {
                // FirstOrDefault picks one row if the business has several, while
                // GetPurchaseReturnConfiguration uses SingleOrDefault and throws in that case.
                var entity = DataEntity.PurchaseReturnVoucherConfigurations.
                    Where(w => w.BusinessId == BusinessId).FirstOrDefault();

                if (entity == null)
                {
                    // A new row gets BusinessId and the Created stamps here; the option columns
                    // are set below for new and existing rows alike.
                    entity = new ConfigEntity.PurchaseReturnVoucherConfiguration();
                    entity.BusinessId = BusinessId;
                    entity.CreatedBy = UserId;
                    entity.CreatedOn = DateTime.Now;
                    DataEntity.PurchaseReturnVoucherConfigurations.Add(entity);
                }

                // Only these six option columns and the Updated stamps are written; any other
                // column of an existing row keeps its stored value.
                entity.WarnOnNegativeStock = warnOnNegativeStock;
                entity.UseCRDR = useCRDR;
                // The purchase account argument fills the purchase-return account column.
                entity.DefaultPurchaseRetAccountId = defaultPurchaseAccountId;
                entity.DefaultDiscountAccountId = defaultDiscountAccountId;
                entity.DefaultRoundOffAccountId = defaultRoundOffAccountId;
                // The enablePurchaseAccountSelection argument fills
                // EnablePurchaseRetAccountSelection, matching the account column mapped just
                // above.
                entity.EnablePurchaseRetAccountSelection = enablePurchaseAccountSelection;

                entity.UpdatedBy = UserId;
                entity.UpdatedOn = DateTime.Now;
                // The current method's MethodInfo is handed to the base SaveChanges with the
                // write; every save in this class passes it the same way.
                SaveChanges(System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Null when no row exists. Throws on duplicate rows for the business.
        /// </summary>
        public PurchaseReturnVoucherConfigurationEntity GetPurchaseReturnConfiguration()
        {
            // Returns the purchase return options without audit fields or account names; unlike
            // the purchase read, no navigation properties are used.
            using (InitDataEntity())
            {
                // TaxAccountId is projected here but not written by
                // AddUpdatePurchaseReturnConfiguration.
                return DataEntity.PurchaseReturnVoucherConfigurations.Where(w => w.BusinessId == BusinessId)
                    .Select(s => new PurchaseReturnVoucherConfigurationEntity()
                    {
                        BusinessId = s.BusinessId,
                        DefaultDiscountAccountId = s.DefaultDiscountAccountId,
                        DefaultPurchaseRetAccountId = s.DefaultPurchaseRetAccountId,
                        DefaultRoundOffAccountId = s.DefaultRoundOffAccountId,
                        EnablePurchaseRetAccountSelection = s.EnablePurchaseRetAccountSelection,
                        TaxAccountId = s.TaxAccountId,
                        UseCRDR = s.UseCRDR,
                        WarnOnNegativeStock = s.WarnOnNegativeStock
                    }).SingleOrDefault();
            }
        }

        /// <summary>
        /// Insert-or-update of the sales voucher options for the current BusinessId. Audit fields
        /// follow the same rule as the purchase save.
        /// </summary>
        public void AddUpdateSalesConfiguration
            (Guid businessId, Guid defaultSalesAccountId, Guid defaultDiscountAccountId, Guid defaultRoundOffAccountId, bool enableSalesAccountSelection,
            bool enableBrokerSelection, bool showTaxColumn, bool showDiscountColumn, bool showDoctor, string invoiceRdlcName, bool additionalProductDescription,
            bool showTax2Column, Guid? tax2AccountId, bool showTax3Column, Guid? tax3AccountId, bool backCalculation, bool showAddress,
            bool enableCounter, bool skipInvoiceDate, bool cantChangePrice, short formulaType, string weeklyOff1, string weeklyOff2, bool automaticRoundOff, bool fastProductSelection,
            bool printBalanceOnInvoice, bool enableChargePerQty, Guid? chargePerQtyAccountId, bool enableFixCharge, Guid? fixChargeAccountId, bool discount2AsAmount,
            bool enableTaxRoundOff, bool taxDiscOnTotalBill, string refNumberCaption, bool enableRefNumber, bool printRefNumber)
        {
            // The widest save: every option column listed below is overwritten on each call, with
            // only the tax 2 and tax 3 account ids normalised and everything else stored as
            // passed.
            using (InitDataEntity())
            {
                // FirstOrDefault tolerates duplicate sales rows and updates only one, while
                // GetSalesConfiguration uses SingleOrDefault and throws on them.
                var entity = DataEntity.SalesVoucherConfigurations.Where(w => w.BusinessId == BusinessId).FirstOrDefault();

                if (entity == null)
                {
                    // A new row gets only BusinessId and the Created stamps here; every option
                    // column is set below on both paths.
                    entity = new ConfigEntity.SalesVoucherConfiguration();
                    entity.BusinessId = BusinessId;
                    entity.CreatedBy = UserId;
                    entity.CreatedOn = DateTime.Now;
                    DataEntity.SalesVoucherConfigurations.Add(entity);
                }
                // These account ids are plain Guid parameters and get none of the
                // Guid.Empty-to-null handling applied to the tax accounts below.
                entity.DefaultSalesAccountId = defaultSalesAccountId;
                entity.DefaultDiscountAccountId = defaultDiscountAccountId;
                entity.DefaultRoundOffAccountId = defaultRoundOffAccountId;
                entity.EnableSalesAccountSelection = enableSalesAccountSelection;
                entity.EnableBrokerSelection = enableBrokerSelection;
                entity.ShowTaxColumn = showTaxColumn;
                entity.ShowDiscountColumn = showDiscountColumn;
                // The report name string is stored verbatim; neither null nor empty is replaced
                // here.
                entity.InvoiceRdlcName = invoiceRdlcName;
                // The Updated stamps sit among the option assignments; their position does not
                // matter, since nothing is written before SaveChanges.
                entity.UpdatedBy = UserId;
                entity.UpdatedOn = DateTime.Now;
                entity.ShowDoctor = showDoctor;
                entity.AdditionalDescriptionForProduct = additionalProductDescription;
                entity.ShowTax2Column = showTax2Column;
                // An empty Guid is stored as null, so "no tax account" is always saved as null
                // rather than Guid.Empty. The null and HasValue checks are equivalent, so either
                // one alone would do.
                entity.DefaultTax2AccountId = (tax2AccountId != null && tax2AccountId.HasValue && tax2AccountId.Value != Guid.Empty) ? tax2AccountId : null;
                entity.ShowTax3Column = showTax3Column;
                // Same rule as tax 2. Example: Guid.Empty becomes null, a real account id is kept,
                // and null stays null.
                entity.DefaultTax3AccountId = (tax3AccountId != null && tax3AccountId.HasValue && tax3AccountId.Value != Guid.Empty) ? tax3AccountId : null;
                entity.BackCalculation = backCalculation;
                entity.ShowAddress = showAddress;
                // enableCounter fills CounterWiseSales, skipInvoiceDate fills SkipDateInput and
                // cantChangePrice fills CantChangeSalePrice; parameter and column names differ.
                entity.CounterWiseSales = enableCounter;
                entity.SkipDateInput = skipInvoiceDate;
                entity.CantChangeSalePrice = cantChangePrice;
                // Stored as given. On read, a null FormulaType becomes 1.
                entity.FormulaType = formulaType;
                // Weekly off days are free strings, stored without validation or trimming.
                entity.WeeklyOffDay1 = weeklyOff1;
                entity.WeeklyOffDay2 = weeklyOff2;
                entity.AutoRoundOff = automaticRoundOff;
                entity.FastProductSelection = fastProductSelection;
                entity.PrintBalanceOnInvoice = printBalanceOnInvoice;

                // These item charge account ids are stored as passed, so unlike tax 2 and tax 3 a
                // Guid.Empty value is kept rather than turned into null.
                entity.EnableItemChargeFixAmount = enableFixCharge;
                entity.ItemChargeFixAmountAccountId = fixChargeAccountId;
                entity.EnableItemChargePerQty = enableChargePerQty;
                entity.ItemChargePerQtyAccountId = chargePerQtyAccountId;

                // discount2AsAmount fills EnableDiscount2AsAmount and enableTaxRoundOff fills
                // AllowTaxRoundOff.
                entity.EnableDiscount2AsAmount = discount2AsAmount;
                entity.AllowTaxRoundOff = enableTaxRoundOff;
                entity.TaxDiscOnTotalBill = taxDiscOnTotalBill;

                // Written as plain bools; the read treats a stored null in either column as false.
                entity.EnableRefNumber = enableRefNumber;
                entity.PrintRefNumber = printRefNumber;
                // An empty caption is saved as is. On read it is replaced by the default caption,
                // but a null caption is passed through unchanged.
                entity.RefNumberCaption = refNumberCaption;

                // All assignments above reach the database together in this one call.
                SaveChanges(System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Null when no sales row exists. Several fields returned here are never written by the
        /// sales save above.
        /// </summary>
        public SalesVoucherConfigurationEntity GetSalesConfiguration()
        {
            // Defaults for nullable columns are applied inside the projection: a null FormulaType
            // gives 1, and a null EnableRefNumber or PrintRefNumber gives false.
            using (InitDataEntity())
            {
                // Account name pairing differs from the purchase read: here Account2 gives the
                // sales account name, Account the discount, Account1 the round-off, Account6 and
                // Account7 tax 2 and tax 3, Account8 the fixed-amount charge and Account9 the
                // per-quantity charge, each empty when missing. WarnOnLossSale,
                // MaxDiscountPercentage, MaxTaxPercentage, ShowExportDetails and
                // DefaultTaxAccountId are among the fields read here that the sales save does not
                // set.
                return DataEntity.SalesVoucherConfigurations.Where(w => w.BusinessId == BusinessId).
                    Select(s => new SalesVoucherConfigurationEntity()
                    {
                        AdditionalDescriptionForAccount = s.AdditionalDescriptionForAccount,
                        WarnOnNegativeStock = s.WarnOnNegativeStock,
                        WarnOnLossSale = s.WarnOnLossSale,
                        UseCRDR = s.UseCRDR,
                        AdditionalDescriptionForProduct = s.AdditionalDescriptionForProduct,
                        BackCalculation = s.BackCalculation,
                        BusinessId = s.BusinessId,
                        CantChangeSalePrice = s.CantChangeSalePrice,
                        CounterWiseSales = s.CounterWiseSales,
                        DefaultDiscountAccountId = s.DefaultDiscountAccountId,
                        DefaultRoundOffAccountId = s.DefaultRoundOffAccountId,
                        DefaultSalesAccountId = s.DefaultSalesAccountId,
                        DefaultTax2AccountId = s.DefaultTax2AccountId,
                        DefaultTax3AccountId = s.DefaultTax3AccountId,
                        DefaultTaxAccountId = s.DefaultTaxAccountId,
                        EnableBrokerSelection = s.EnableBrokerSelection,
                        EnableSalesAccountSelection = s.EnableSalesAccountSelection,
                        InvoiceRdlcName = s.InvoiceRdlcName,
                        KindOfPackages = s.KindOfPackages,
                        MarksContainerNumber = s.MarksContainerNumber,
                        MaxDiscountPercentage = s.MaxDiscountPercentage,
                        MaxTaxPercentage = s.MaxTaxPercentage,
                        SeperateBuyerConsignee = s.SeperateBuyerConsignee,
                        ShowAddress = s.ShowAddress,
                        ShowDiscountColumn = s.ShowDiscountColumn,
                        ShowDoctor = s.ShowDoctor,
                        ShowExportDetails = s.ShowExportDetails,
                        ShowTax2Column = s.ShowTax2Column,
                        ShowTax3Column = s.ShowTax3Column,
                        ShowTaxColumn = s.ShowTaxColumn,

                        EnableItemChargePerQty = s.EnableItemChargePerQty,
                        EnableItemChargeFixAmount = s.EnableItemChargeFixAmount,
                        ItemChargePerQtyAccountId = s.ItemChargePerQtyAccountId,
                        ItemChargeFixAmountAccountId = s.ItemChargeFixAmountAccountId,

                        DefaultSalesAccountName = s.Account2 != null ? s.Account2.AccountName : "",
                        DefaultDiscountAccountName = s.Account != null ? s.Account.AccountName : "",
                        DefaultRoundOffAccountName = s.Account1 != null ? s.Account1.AccountName : "",
                        Tax2AccountName = s.Account6 != null ? s.Account6.AccountName : "",
                        Tax3AccountName = s.Account7 != null ? s.Account7.AccountName : "",
                        ItemChargeFixAmountAccountName = s.Account8 != null ? s.Account8.AccountName : "",
                        ItemChargePerQtyAccountName = s.Account9 != null ? s.Account9.AccountName : "",
                        SkipDateInput = s.SkipDateInput,
                        WeeklyOffDay1 = s.WeeklyOffDay1,
                        WeeklyOffDay2 = s.WeeklyOffDay2,
                        FormulaType = s.FormulaType.HasValue ? s.FormulaType.Value : (short)1,
                        AutoRoundOff = s.AutoRoundOff,
                        AllowTaxRoundOff = s.AllowTaxRoundOff,
                        FastProductSelection = s.FastProductSelection,
                        PrintBalanceOnInvoice = s.PrintBalanceOnInvoice,
                        EnableDiscount2AsAmount = s.EnableDiscount2AsAmount,
                        TaxDiscOnTotalBill = s.TaxDiscOnTotalBill,
                        RefNumberCaption = s.RefNumberCaption == "" ? "Ref. Number" : s.RefNumberCaption,
                        EnableRefNumber = s.EnableRefNumber.HasValue ? s.EnableRefNumber.Value : false,
                        PrintRefNumber = s.PrintRefNumber.HasValue ? s.PrintRefNumber.Value : false
                    }).SingleOrDefault();
            }
        }

        /// <summary>
        /// The parameters named for purchase fill the sales-return columns:
        /// defaultPurchaseAccountId goes to DefaultSalesReturnAccountId, and
        /// enablePurchaseAccountSelection goes to EnableSalesReturnAccountSelection.
        /// </summary>
        public void AddUpdateSalesReturnConfiguration
            (Guid businessId, bool warnOnNegativeStock, bool useCRDR, bool enablePurchaseAccountSelection, Guid defaultPurchaseAccountId,
             Guid defaultDiscountAccountId, Guid defaultRoundOffAccountId, bool skipDateInput)
        {
            // Same insert-or-update lifecycle as the other voucher saves, applied to the sales
            // return table.
            using (InitDataEntity())
            {
                // Like GetSalesReturnConfiguration, this lookup uses FirstOrDefault, so duplicate
                // rows for a business break neither the save nor the read.
                var entity = DataEntity.SalesReturnVoucherConfigurations.Where(w => w.BusinessId == BusinessId).FirstOrDefault();

                if (entity == null)
                {
                    entity = new ConfigEntity.SalesReturnVoucherConfiguration();
                    entity.BusinessId = BusinessId;
                    entity.CreatedBy = UserId;
                    entity.CreatedOn = DateTime.Now;
                    DataEntity.SalesReturnVoucherConfigurations.Add(entity);
                }

                // Seven option columns plus the Updated stamps are written;
                // AllowNegativeSaleStock, CantChangeSalePrice and DefaultTaxAccountId, which the
                // read returns, are not set here.
                entity.WarnOnNegativeStock = warnOnNegativeStock;
                entity.UseCRDR = useCRDR;
                entity.DefaultSalesReturnAccountId = defaultPurchaseAccountId;
                entity.DefaultDiscountAccountId = defaultDiscountAccountId;
                entity.DefaultRoundOffAccountId = defaultRoundOffAccountId;
                entity.EnableSalesReturnAccountSelection = enablePurchaseAccountSelection;
                // skipDateInput maps to the column of the same name, whereas the sales save fills
                // SkipDateInput from skipInvoiceDate.
                entity.SkipDateInput = skipDateInput;
                entity.UpdatedBy = UserId;
                entity.UpdatedOn = DateTime.Now;
                SaveChanges(System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// FirstOrDefault here returns the first of any duplicate rows instead of throwing, unlike
        /// the other Get methods.
        /// </summary>
        public SalesReturnVoucherConfigurationEntity GetSalesReturnConfiguration()
        {
            // Returns stored ids and flags only, with no audit stamps or account names.
            using (InitDataEntity())
            {
                // There is no OrderBy, so with duplicate rows the database decides which one
                // FirstOrDefault returns.
                return DataEntity.SalesReturnVoucherConfigurations.Where(w => w.BusinessId == BusinessId)
                    .Select(s => new SalesReturnVoucherConfigurationEntity
                    {
                        AllowNegativeSaleStock = s.AllowNegativeSaleStock,
                        WarnOnNegativeStock = s.WarnOnNegativeStock,
                        UseCRDR = s.UseCRDR,
                        CantChangeSalePrice = s.CantChangeSalePrice,
                        DefaultDiscountAccountId = s.DefaultDiscountAccountId,
                        DefaultRoundOffAccountId = s.DefaultRoundOffAccountId,
                        DefaultSalesReturnAccountId = s.DefaultSalesReturnAccountId,
                        DefaultTaxAccountId = s.DefaultTaxAccountId,
                        EnableSalesReturnAccountSelection = s.EnableSalesReturnAccountSelection,
                        SkipDateInput = s.SkipDateInput,
                        BusinessId = s.BusinessId
                    })
                    .FirstOrDefault();
            }
        }

        /**********************PRODUCT CONFIGURATION   ****************************************/

        public void SaveProductConfigurations(bool batchAllowed, bool expiryDateAllowed, bool colorAllowed,
            bool sizeAllowed, string batchCaption, bool warnOnExpireProductPurSales, bool searchByProductCode, bool allowDeal,
            bool showMfd, bool showWarrantyDate, bool allowNegativeStock, bool multipleSalesRate, bool allowMultipleAlias,
            bool showMinimumQuantity, bool showReOrderLevel, bool showAllowPurSales,
            bool showUnitConversation, bool buyerWiseProductDiscount, short productRateSelectionMethod,
            bool enablePTR, bool enableSerialNumber)
        {
            // Insert-or-update of product options. Unlike the voucher saves, this one sets no
            // Created or Updated audit fields.
            using (InitDataEntity())
            {
                /* ProductConfiguration */
                var ProductConfiguration = DataEntity.ProductConfigurations.Where(w => w.BusinessId == BusinessId).SingleOrDefault();

                // SingleOrDefault throws if the business already has two product rows, so the save
                // fails instead of picking one.
                if (ProductConfiguration == null)
                {
                    // The row is created only when SingleOrDefault found none; the option columns
                    // below are then filled on both paths.
                    ProductConfiguration = new ConfigEntity.ProductConfiguration();
                    ProductConfiguration.BusinessId = BusinessId;

                    // The object is tracked from here, so the assignments below go into the same
                    // insert.
                    DataEntity.ProductConfigurations.Add(ProductConfiguration);
                }

                // All twenty-one option arguments are copied on every save, so a caller changing
                // one option must pass the stored values for the rest.
                ProductConfiguration.BatchAllowed = batchAllowed;
                ProductConfiguration.ExpiryDateAllowed = expiryDateAllowed;
                ProductConfiguration.ColorAllowed = colorAllowed;
                ProductConfiguration.SizeAllowed = sizeAllowed;
                ProductConfiguration.BatchCaption = batchCaption;
                // warnOnExpireProductPurSales fills WarnOnExpireSalesPurchase, and
                // showWarrantyDate on the next lines fills ShowWarranty.
                ProductConfiguration.WarnOnExpireSalesPurchase = warnOnExpireProductPurSales;
                ProductConfiguration.SearchByProductCode = searchByProductCode;
                ProductConfiguration.AllowDeal = allowDeal;
                ProductConfiguration.ShowMfd = showMfd;
                ProductConfiguration.ShowWarranty = showWarrantyDate;
                ProductConfiguration.AllowNegativeStock = allowNegativeStock;
                ProductConfiguration.MultipleSalesRate = multipleSalesRate;
                ProductConfiguration.AllowMultipleAlias = allowMultipleAlias;
                ProductConfiguration.ShowMinimumQuantity = showMinimumQuantity;
                ProductConfiguration.ShowReOrderLevel = showReOrderLevel;
                ProductConfiguration.ShowAllowPurSales = showAllowPurSales;
                ProductConfiguration.ShowUnitConversation = showUnitConversation;
                // The rate selection method is stored as the raw short; no range check is made
                // here.
                ProductConfiguration.ProductRateSelectionMethod = productRateSelectionMethod;
                ProductConfiguration.EnablePTR = enablePTR;
                ProductConfiguration.BuyerWiseProductDiscount = buyerWiseProductDiscount;
                ProductConfiguration.EnableSerialNumber = enableSerialNumber;

                SaveChanges(System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Null when no product row exists. Throws on duplicate rows.
        /// </summary>
        public ProductConfigurationEntity GetProductConfigurations()
        {
            // ShowBag and ShowBardana are returned here but not written by
            // SaveProductConfigurations.
            using (InitDataEntity())
            {
                // SingleOrDefault matches the save's lookup, so a business with duplicate product
                // rows makes both the save and this read throw.
                return DataEntity.ProductConfigurations.Where(w => w.BusinessId == BusinessId).Select(s =>
                    new ProductConfigurationEntity
                    {
                        AllowDeal = s.AllowDeal,
                        BusinessId = s.BusinessId,
                        AllowMultipleAlias = s.AllowMultipleAlias,
                        AllowNegativeStock = s.AllowNegativeStock,
                        BatchAllowed = s.BatchAllowed,
                        BatchCaption = s.BatchCaption,
                        ColorAllowed = s.ColorAllowed,
                        ExpiryDateAllowed = s.ExpiryDateAllowed,
                        MultipleSalesRate = s.MultipleSalesRate,
                        SearchByProductCode = s.SearchByProductCode,
                        ShowAllowPurSales = s.ShowAllowPurSales,
                        ShowBag = s.ShowBag,
                        ShowBardana = s.ShowBardana,
                        ShowMfd = s.ShowMfd,
                        ShowMinimumQuantity = s.ShowMinimumQuantity,
                        ShowReOrderLevel = s.ShowReOrderLevel,
                        ShowUnitConversation = s.ShowUnitConversation,
                        ShowWarranty = s.ShowWarranty,
                        SizeAllowed = s.SizeAllowed,
                        WarnOnExpireSalesPurchase = s.WarnOnExpireSalesPurchase,
                        BuyerWiseProductDiscount = s.BuyerWiseProductDiscount,
                        ProductRateSelectionMethod = s.ProductRateSelectionMethod,
                        EnablePTR = s.EnablePTR,
                        EnableSerialNumber = s.EnableSerialNumber
                    }).SingleOrDefault();
            }
        }

        /********************** Sales Man - Configuration ****************************************/

        /// <summary>
        /// Save SalesMan Config
        /// </summary>
        public void AddUpdateSalesManConfig(SalesManConfigEntity salesManConfigEntity)
        {
            // A null argument does nothing: no row is created and nothing is saved.
            using (InitDataEntity())
            {
                // The block is still entered for a null argument; only the work inside this check
                // is skipped.
                if (salesManConfigEntity != null)
                {
                    // Only the three enable flags are copied from the argument. Its BusinessId is
                    // ignored in favour of the instance's BusinessId.
                    var entity = DataEntity.SalesManConfigs.Where(w => w.BusinessId == BusinessId).FirstOrDefault();
                    if (entity == null)
                    {
                        // A new row starts with BusinessId set through the initializer and, unlike
                        // the voucher rows, receives no Created or Updated stamps.
                        entity = new ConfigEntity.SalesManConfig() { BusinessId = BusinessId };
                        DataEntity.SalesManConfigs.Add(entity);
                    }

                    // Each of the three flags overwrites its column on every save, whether the row
                    // is new or existing.
                    entity.EnableForPaymentReceipt = salesManConfigEntity.EnableForPaymentReceipt;
                    entity.EnableForPurchase = salesManConfigEntity.EnableForPurchase;
                    entity.EnableForSales = salesManConfigEntity.EnableForSales;
                    SaveChanges(System.Reflection.MethodInfo.GetCurrentMethod());
                }
            }
        }
        /// <summary>
        /// Get SalesMan Config
        /// </summary>
        public SalesManConfigEntity GetSalesManConfig()
        {
            using (InitDataEntity())
            {
                // Runs two queries: an existence check, then the read.
                if (DataEntity.SalesManConfigs.Where(w => w.BusinessId == BusinessId).Any())
                {
                    // The projection copies BusinessId and the three flags; FirstOrDefault means
                    // duplicate salesman rows do not make this read throw.
                    return DataEntity.SalesManConfigs.Where(w => w.BusinessId == BusinessId).Select(s =>
                    new SalesManConfigEntity
                    {
                        BusinessId = s.BusinessId,
                        EnableForSales = s.EnableForSales,
                        EnableForPaymentReceipt = s.EnableForPaymentReceipt,
                        EnableForPurchase = s.EnableForPurchase
                    }).FirstOrDefault();
                }
                else
                {
                    // Default used when nothing is stored: sales enabled, purchase and payment
                    // receipt off, and BusinessId left as Guid.Empty. The method therefore never
                    // returns null, unlike the other Get methods.
                    return new SalesManConfigEntity()
                    {
                        EnableForSales = true
                    };
                }
            }
        }

    }
}
