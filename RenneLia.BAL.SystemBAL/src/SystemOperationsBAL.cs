/*
 * Serves shared lookup tables (countries, cities, tax types, menus, paper sizes) and per-business
 * settings such as voucher types and cheque templates. Each public method opens its own data
 * context through InitDataEntity inside a using block and queries DataEntity. It then turns the
 * result into objects with ToList or a single-row call before that scope ends. Lookup lists are
 * mapped to entity classes with TypeAdapter and returned as ReadOnlyCollection or List, while some
 * single lookups return the data-layer row itself. Writers change tracked rows, then call
 * SaveChanges with the current method; new voucher type and submenu ids are the current maximum
 * plus one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Reflection;
using System.Linq.Expressions;
using System.Collections.ObjectModel;
using RenneLia.CommonEntities;
using RenneLia.BusinessLayer;
using RenneLia.DAL.SystemData;
using RenneLia.DAL.SystemData.SystemEntities;
using RenneLia.Enums;
using Module = RenneLia.DAL.SystemData.SystemEntities.Module;
using FastMapper;
using ReportBuilder.Entities;
namespace RenneLia.BAL.SystemBAL
{
    /// <summary>
    /// Business layer over system-wide lookup data and per-business settings. It declares no fields
    /// of its own and relies on SystemBaseClass for InitDataEntity, DataEntity, BusinessId and
    /// SaveChanges.
    /// </summary>
    public class SystemOperationsBAL : SystemBaseClass
    {
        #region Constructor
        /// <summary>
        /// Hands the user, business and year ids to SystemBaseClass. Nothing else is set here, so
        /// every call below depends on the base class state built from these ids.
        /// </summary>
        public SystemOperationsBAL(Guid userId, Guid businessId, Guid yearId)
            : base(userId, businessId, yearId)
        {

        }

        #endregion

        #region GEN - Get - Countries
        public ReadOnlyCollection<CountryEntity> GetCountries()
        {
            // Sorts by CountryName, maps each Country row to a CountryEntity, and wraps the list
            // so callers cannot add or remove items. ToList runs the query while the using scope
            // is still open.
            using (InitDataEntity())
                return
                    new ReadOnlyCollection<CountryEntity>(
                        TypeAdapter.Adapt<List<Country>, List<CountryEntity>>(
                            DataEntity.Countries.OrderBy(c => c.CountryName).OrderBy(o => o.CountryName).
                                ToList()));
        }

        public Country GetCountry(short countryId)
        {
            // Returns the data-layer Country row, not an entity. SingleOrDefault gives null when
            // no row matches and throws if more than one row has the id.
            using (InitDataEntity())
                return DataEntity.Countries.Where(c => c.CountryId == countryId).SingleOrDefault();
        }


        #endregion

        #region GEN - Get - AccountTypes
        public ReadOnlyCollection<AccountTypeEntity> GetAccountTypes()
        {
            // Same shape as GetCountries: ordered by AccountTypeName, mapped to entities, then
            // wrapped read-only.
            using (InitDataEntity())
                return new ReadOnlyCollection<AccountTypeEntity>(
                    TypeAdapter.Adapt<List<AccountType>, List<AccountTypeEntity>>(
                        DataEntity.AccountTypes.OrderBy(o => o.AccountTypeName)
                            .ToList()));
        }

        public AccountType GetAccountType(short typeId)
        {
            // Returns the raw AccountType row, or null when the id is unknown.
            using (InitDataEntity())
                return DataEntity.AccountTypes.Where(w => w.AccountTypeId == typeId).SingleOrDefault();
        }

        #endregion

        #region GEN - Get - Cities
        public ReadOnlyCollection<CityEntity> GetCities(Int32 stateId)
        {
            // Only cities of the given state are returned, sorted by name. An unknown state id
            // yields an empty collection rather than null.
            using (InitDataEntity())
                return
                    new ReadOnlyCollection<CityEntity>(
                        TypeAdapter.Adapt<List<City>, List<CityEntity>>(
                            DataEntity.Cities.OrderBy(o => o.CityName)
                                .Where(w => w.StateId == stateId)
                                .ToList()));
        }
        public City GetCity(int cityId)
        {
            // Returns the City row itself, or null when no city has this id.
            using (InitDataEntity())
                return DataEntity.Cities.Where(w => w.CityId == cityId).SingleOrDefault();

        }

        #endregion

        #region GEN - Get - Modules
        public ReadOnlyCollection<ModuleEntity> GetModules()
        {
            // Modules are not filtered by business and come back sorted by ModuleName.
            using (InitDataEntity())
                return new ReadOnlyCollection<ModuleEntity>(
                    TypeAdapter.Adapt<List<Module>, List<ModuleEntity>>(
                        DataEntity.Modules.OrderBy(o => o.ModuleName)
                            .ToList()));
        }
        public Module GetModule(short moduleId)
        {
            using (InitDataEntity())
                return DataEntity.Modules.Where(w => w.ModuleId == moduleId).SingleOrDefault();
        }

        #endregion

        #region GEN - Get - Purchase Formula
        public ReadOnlyCollection<PurchaseFormulaEntity> GetAllPurchaseFormula()
        {
            // No ordering is applied, so formulas come in whatever order the database returns
            // them.
            using (InitDataEntity())
                return
                    new ReadOnlyCollection<PurchaseFormulaEntity>(
                        TypeAdapter.Adapt<List<PurchaseFormula>, List<PurchaseFormulaEntity>>(
                            DataEntity.PurchaseFormulas.ToList()));
        }
        #endregion

        #region GEN - Tax Types
        public ReadOnlyCollection<ProductTaxTypeEntity> GetProductTaxTypeForSales()
        {
            // Keeps only tax types flagged ApplyOnSalesTax. The purchase variant uses
            // ApplyOnPurTax, and GetTaxTypeForAccount accepts either flag.
            using (InitDataEntity())
                return new ReadOnlyCollection<ProductTaxTypeEntity>(
                    TypeAdapter.Adapt<List<ProductTaxType>, List<ProductTaxTypeEntity>>(
                        DataEntity.ProductTaxTypes.Where(w => w.ApplyOnSalesTax).ToList()));
        }

        public ReadOnlyCollection<WarrantyTypeEntity> GetWarrantyTypes()
        {
            // Unordered, unfiltered list of warranty types.
            using (InitDataEntity())
                return
                    new ReadOnlyCollection<WarrantyTypeEntity>(
                        TypeAdapter.Adapt<List<WarrantyType>, List<WarrantyTypeEntity>>(
                            DataEntity.WarrantyTypes.ToList()));

        }
        public ReadOnlyCollection<ProductTaxTypeEntity> GetProductTaxTypeForPurchase()
        {
            using (InitDataEntity())
                return
                    new ReadOnlyCollection<ProductTaxTypeEntity>(
                        TypeAdapter.Adapt<List<ProductTaxType>, List<ProductTaxTypeEntity>>(
                            DataEntity.ProductTaxTypes.Where(w => w.ApplyOnPurTax).ToList()));

        }
        public ReadOnlyCollection<ProductTaxTypeEntity> GetTaxTypeForAccount()
        {
            // A tax type with both flags set appears once, since the filter is an OR over rows of
            // a single table.
            using (InitDataEntity())
                return
                    new ReadOnlyCollection<ProductTaxTypeEntity>(
                        TypeAdapter.Adapt<List<ProductTaxType>, List<ProductTaxTypeEntity>>(
                            DataEntity.ProductTaxTypes.Where(w => w.ApplyOnPurTax || w.ApplyOnSalesTax).ToList()));

        }
        #endregion

        #region --- DUTY & TAX CLASSES ---
        public ReadOnlyCollection<DutyTaxTypeEntity> GetDutyTaxTypes(List<DutyTaxTypeEnum> excluseIds = null)
        {
            using (InitDataEntity())
            {
                // Null returns every duty tax type. An empty list gives the same result, because
                // an empty exclusion list matches no TaxTypeId.
                if (excluseIds == null)
                    return
                        new ReadOnlyCollection<DutyTaxTypeEntity>(
                            TypeAdapter.Adapt<List<DutyTaxType>, List<DutyTaxTypeEntity>>(
                                DataEntity.DutyTaxTypes.OrderBy(o => o.TaxTypeName).ToList()));
                // Converts each enum value to short so Contains compares against the short
                // TaxTypeId inside the query. For example, excluding members whose values are 3
                // and 5 leaves every type whose TaxTypeId is neither 3 nor 5, still sorted by
                // TaxTypeName.
                var excludeShortId = excluseIds.Select(s => (short) s).ToList();
                return new ReadOnlyCollection<DutyTaxTypeEntity>(TypeAdapter.Adapt<List<DutyTaxType>,List<DutyTaxTypeEntity>>(
                                    DataEntity.DutyTaxTypes.Where(w => !excludeShortId.Contains(w.TaxTypeId)).OrderBy(o => o.TaxTypeName).ToList()));
            }
        }

        public ReadOnlyCollection<DutyTaxClassEntity> GetDutyTaxClasses(short taxTypeId)
        {
            // Returns all classes under one tax type, regardless of the ShowInPurchase and
            // ShowInSales flags used by the next two methods.
            using (InitDataEntity())
                return
                    new ReadOnlyCollection<DutyTaxClassEntity>(
                        TypeAdapter.Adapt<List<DutyTaxClass>, List<DutyTaxClassEntity>>(
                            DataEntity.DutyTaxClasses.Where(w => w.TaxTypeId == taxTypeId).OrderBy(o => o.TaxClassName).
                                ToList()));
        }

        public ReadOnlyCollection<DutyTaxClassEntity> GetDutyTaxClassesForPurchase(short taxTypeId)
        {
            // Same as GetDutyTaxClasses but keeps only classes flagged ShowInPurchase.
            using (InitDataEntity())
                return new ReadOnlyCollection<DutyTaxClassEntity>(
                    TypeAdapter.Adapt<List<DutyTaxClass>, List<DutyTaxClassEntity>>(DataEntity.DutyTaxClasses.Where(w => w.TaxTypeId == taxTypeId && w.ShowInPurchase).OrderBy(o => o.TaxClassName).
                        ToList()));
        }

        public ReadOnlyCollection<DutyTaxClassEntity> GetDutyTaxClassesForSales(short taxTypeId)
        {
            // Same as GetDutyTaxClasses but keeps only classes flagged ShowInSales.
            using (InitDataEntity())
                return
                    new ReadOnlyCollection<DutyTaxClassEntity>(
                        TypeAdapter.Adapt<List<DutyTaxClass>, List<DutyTaxClassEntity>>(
                            DataEntity.DutyTaxClasses.Where(w => w.TaxTypeId == taxTypeId && w.ShowInSales).OrderBy(
                                o => o.TaxClassName).
                                ToList()));
        }
        public DutyTaxClassEntity GetDutyTaxClass(int taxClassId)
        {
            // Looks up by ClassId, an int, and maps the single row to an entity.
            using (InitDataEntity())
                return TypeAdapter.Adapt<DutyTaxClass, DutyTaxClassEntity>(
                    DataEntity.DutyTaxClasses.Where(w => w.ClassId == taxClassId).SingleOrDefault());
        }
        #endregion

        #region GEN - Get - TaxDealerType
        public ReadOnlyCollection<TaxDealerTypeEntity> GetDealerType()
        {
            // Dealer types sorted by TypeName.
            using (InitDataEntity())
                return new ReadOnlyCollection<TaxDealerTypeEntity>(
                    TypeAdapter.Adapt<List<TaxDealerType>, List<TaxDealerTypeEntity>>(
                        DataEntity.TaxDealerTypes.OrderBy(o => o.TypeName)
                            .ToList()));
        }

        #endregion

        #region --- VOUCHERS/BILLS SECTION ---

        #region GEN - Get - Vouchers/Bills
        /// <summary>
        /// Get System Vocuher Types
        /// </summary>
        /// <returns>System Voucher Types</returns>
        public ReadOnlyCollection<SystemVoucherTypeEntity> GetSystemVoucherTypes()
        {
            // Not filtered by BusinessId, unlike the VoucherTypes queries below, and sorted by
            // name.
            using (InitDataEntity())
                return
                    new ReadOnlyCollection<SystemVoucherTypeEntity>(
                        TypeAdapter.Adapt<List<SystemVoucherType>, List<SystemVoucherTypeEntity>>(
                            DataEntity.SystemVoucherTypes.OrderBy(o => o.VoucherTypeName)
                                .ToList()));
        }

        /// <summary>
        /// Get Voucher Type
        /// </summary>
        /// <param name="voucherTypeId">VoucherType ID</param>
        /// <returns>Single Voucher Type</returns>
        public VoucherTypeEntity GetVoucherType(short voucherTypeId)
        {
            using (InitDataEntity())
            {
                // VoucherTypeId alone is not unique because ids are numbered per business, so the
                // lookup also matches the current BusinessId. FirstOrDefault takes the first match
                // if several exist.
                return TypeAdapter.Adapt<VoucherType, VoucherTypeEntity>(
                    DataEntity.VoucherTypes.Where(w => w.BusinessId == BusinessId && w.VoucherTypeId == voucherTypeId).FirstOrDefault());
            }
        }

        public bool DeleteVoucherType(short voucherTypeId)
        {
            using (InitDataEntity())
            {
                // Refuses to remove the last voucher type left for the current business, so at
                // least one remains. The count covers every voucher type of the business, not only
                // those under the same parent.
                if (DataEntity.VoucherTypes.Where(w => w.BusinessId == BusinessId).Count() == 1)
                {
                    throw new Exception("Unable to delete voucher type");
                }

                // Finds the row within the current business only, since another business may use
                // the same VoucherTypeId.
                var voucherType = DataEntity.VoucherTypes.Where(w => w.BusinessId == BusinessId && w.VoucherTypeId == voucherTypeId)
                    .FirstOrDefault();

                DataEntity.VoucherTypes.Remove(voucherType);

                // The removal reaches the database only through this call, and true is returned
                // once it has run.
                SaveChanges(MethodBase.GetCurrentMethod());
                return true;
            }
        }

        /// <summary>
        /// SQL Set to save Voucher Type. The design of Sql is so because of Entity2Sql bug.
        /// </summary>
        /// <param name="voucherTypeId">Voucher Type ID. Zero if inserting a new one</param>
        /// <param name="parentVoucherTypeId">Parent System Voucher Type Id</param>
        /// <param name="voucherName">Voucher Name</param>
        /// <param name="prefix">Prefix</param>
        /// <param name="suffix">Suffix</param>
        /// <param name="startNumber">Start Number</param>
        /// <param name="isTaxInvoice">Do we need to issue a tax invoice?</param>
        /// <param name="isExciseInvoice">Do we need to issue a Excise invoice?</param>
        public void SaveVoucherType(short voucherTypeId, short parentVoucherTypeId,
            string voucherName, string prefix, string suffix, Int32 startNumber, bool isTaxInvoice, short? dutyTaxTypeId, bool isExciseInvoice, Guid? exciseAccountId, Guid? exciseCess1AccountId, Guid? exciseCess2AccountId,
            bool isPOS)
        {
            using (InitDataEntity())
            {

                //Check to see if we are adding or updating
                VoucherType voucherType;

                // A non-zero id means update an existing row of this business; zero means insert.
                if (voucherTypeId != 0)
                {
                    voucherType = DataEntity.VoucherTypes.Where(w => w.BusinessId == BusinessId && w.VoucherTypeId == voucherTypeId).FirstOrDefault();
                }
                else
                {
                    //Get the Maximum VoucherTypeId
                    short newVoucherTypeId = DataEntity.VoucherTypes.Where(w => w.BusinessId == BusinessId).Max(m => m.VoucherTypeId);
                    // New ids are the highest VoucherTypeId already used by this business plus
                    // one, so numbering is per business. For example, if the business has ids 1, 2
                    // and 9, the new row gets 10.
                    newVoucherTypeId++;

                    // ParentVoucherTypeId is set only here, when inserting. On update the
                    // parentVoucherTypeId argument is not applied, so an existing voucher type
                    // keeps its parent.
                    voucherType = new VoucherType { ParentVoucherTypeId = parentVoucherTypeId, VoucherTypeId = newVoucherTypeId };
                    DataEntity.VoucherTypes.Add(voucherType);
                }

                //Write the updates
                voucherType.VoucherTypeName = voucherName;
                voucherType.Prefix = prefix;
                voucherType.Sufix = suffix;
                voucherType.StartNumber = startNumber;
                voucherType.IsTaxInvoice = isTaxInvoice;
                // Estimates always use the fixed mark "E" and start from the same startNumber as
                // regular vouchers. Callers cannot set these two separately.
                voucherType.EstimateMarkChar = "E";
                voucherType.StartEstimateNumber = startNumber;
                // BusinessId is written on both paths, which a new row needs because it was
                // created without one.
                voucherType.BusinessId = BusinessId;
                voucherType.TaxTypeId = dutyTaxTypeId;
                voucherType.IsExciseInvoice = isExciseInvoice;
                voucherType.ExciseAccountId = exciseAccountId;
                voucherType.ExciseCess1AccountId = exciseCess1AccountId;
                voucherType.ExciseCess2AccountId = exciseCess2AccountId;
                voucherType.IsPOS = isPOS;

                // Nothing reaches the database until this call, which saves the insert and the
                // field updates together.
                SaveChanges(MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Get All Voucher Types
        /// </summary>
        public ReadOnlyCollection<VoucherTypeEntity> GetAllVoucherTypes()
        {
            // Returns every voucher type of the current business, whatever its parent, sorted by
            // name.
            using (InitDataEntity())
                return
                    new ReadOnlyCollection<VoucherTypeEntity>(
                        TypeAdapter.Adapt<List<VoucherType>, List<VoucherTypeEntity>>(
                            DataEntity.VoucherTypes.Where(w => w.BusinessId == BusinessId).OrderBy(o => o.VoucherTypeName).
                                ToList()));
        }

        /// <summary>
        /// Get voucher types
        /// </summary>
        /// <param name="voucherType">Voucher Type</param>
        public ReadOnlyCollection<VoucherTypeEntity> GetVoucherTypes(VoucherTypeEnum voucherType)
        {
            // Compares ParentVoucherTypeId with the enum's short value, so this lists the
            // business's voucher types created under one parent type.
            using (InitDataEntity())
                return
                    new ReadOnlyCollection<VoucherTypeEntity>(
                        TypeAdapter.Adapt<List<VoucherType>, List<VoucherTypeEntity>>(
                            DataEntity.VoucherTypes.Where(
                                w => w.BusinessId == BusinessId && w.ParentVoucherTypeId == (short)voucherType).OrderBy(
                                    o => o.VoucherTypeName).
                                ToList()));
        }

        /// <summary>
        /// Get Parent Voucher Type
        /// </summary>
        /// <param name="voucherTypeId">Voucher ID</param>
        /// <returns>Voucher Type</returns>
        public VoucherTypeEnum GetVoucherParentType(short voucherTypeId)
        {
            using (InitDataEntity())
            {

                // Starts from the id itself cast to the enum, which is returned unchanged when
                // this business has no row with that id. For example, if id 15 has no row the
                // result is (VoucherTypeEnum)15; if it has a row whose ParentVoucherTypeId is 2,
                // the result is (VoucherTypeEnum)2.
                VoucherTypeEnum voucherType = (VoucherTypeEnum)voucherTypeId;
                // SingleOrDefault throws if the business holds two rows with the same id.
                var row = DataEntity.VoucherTypes.Where(w => w.BusinessId == BusinessId && w.VoucherTypeId == voucherTypeId).SingleOrDefault();
                if (row != null)
                    voucherType = (VoucherTypeEnum)row.ParentVoucherTypeId;

                return voucherType;
            }
        }


        #endregion

        #region GEN - Get - Bill Adjust Types
        /// <summary>
        /// Gets the bill adjustment types.
        /// </summary>
        /// <returns>Bill Adjust Type List</returns>
        public ReadOnlyCollection<BillAdjustTypeEntity> GetBillAdjustmentType()
        {
            // Unordered list of bill adjustment types.
            using (InitDataEntity())
                return
                    new ReadOnlyCollection<BillAdjustTypeEntity>(
                        TypeAdapter.Adapt<List<BillAdjustType>, List<BillAdjustTypeEntity>>(
                            DataEntity.BillAdjustTypes.ToList()));
        }

        #endregion
        #endregion

        #region GEN - Get - Month
        /// <summary>
        /// Get all Months
        /// </summary>
        /// <returns>Months</returns>
        public ReadOnlyCollection<SystemMonthEntity> GetMonths()
        {
            // Ordered by OrderSequence, not by month name.
            using (InitDataEntity())
                return new ReadOnlyCollection<SystemMonthEntity>(
                    TypeAdapter.Adapt<List<SystemMonth>, List<SystemMonthEntity>>(
                        DataEntity.SystemMonths.OrderBy(o => o.OrderSequence).ToList()));
        }


        #endregion


        #region GEN - Get - Scheme Types
        public ReadOnlyCollection<SchemeTypeEntity> GetSchemeTypes()
        {
            // Scheme types sorted by TypeName.
            using (InitDataEntity())
                return
                    new ReadOnlyCollection<SchemeTypeEntity>(
                        TypeAdapter.Adapt<List<SchemeType>, List<SchemeTypeEntity>>(DataEntity.SchemeTypes.OrderBy(o => o.TypeName).ToList()));
        }
        #endregion

        #region GEN - Get - Stock Types
        /// <summary>
        /// Gets the stock journal types.
        /// </summary>
        /// <returns>Stock Types</returns>
        public ReadOnlyCollection<StockTransferTypeEntity> GetStockJournalTypes()
        {
            // Maps StockTransferType rows to entities, sorted by TypeName.
            using (InitDataEntity())
                return
                    new ReadOnlyCollection<StockTransferTypeEntity>(
                        TypeAdapter.Adapt<List<StockTransferType>, List<StockTransferTypeEntity>>(
                            DataEntity.StockTransferTypes.OrderBy(o => o.TypeName).ToList()));
        }
        #endregion

        #region GEN - Get - Menu
        public List<EntryMenuEntity> GetEntryMenu()
        {
            // Returns a plain mutable List ordered by MenuId, unlike the read-only lookups above.
            using (InitDataEntity())
                return
                    TypeAdapter.Adapt<List<EntryMenu>, List<EntryMenuEntity>>
                                (DataEntity.EntryMenus.OrderBy(o => o.MenuId).ToList());
        }

        public List<SubMenuEntity> GetSubMenu(short businessTypeId)
        {
            // Rows with BusinessTypeId 1 are included for every business type, together with rows
            // for the requested one. Inactive rows are dropped and the rest sorted by Sequence.
            // For example, businessTypeId 3 returns active rows of types 1 and 3.
            using (InitDataEntity())
                return
                    TypeAdapter.Adapt<List<SubMenu>, List<SubMenuEntity>>
                        (DataEntity.SubMenus.Where(w => (w.BusinessTypeId == 1 || w.BusinessTypeId == businessTypeId) && w.IsActive).OrderBy(o => o.Sequence).
                                ToList());
        }

        public List<SubMenuEntity> GetSubMenuByParentId(int parentId)
        {
            // Returns active children of one parent menu, sorted by Sequence. No business type
            // filter is applied here.
            using (InitDataEntity())
                return
                    TypeAdapter.Adapt<List<SubMenu>, List<SubMenuEntity>>
                    (DataEntity.SubMenus.Where(w => w.ParentMenuId == parentId && w.IsActive).OrderBy(
                            o => o.Sequence).
                            ToList());
        }

        public int AddUpdateSubMenu(SubMenuEntity subMenuEntity)
        {
            using (InitDataEntity())
            {
                SubMenu subMenu = null;
                // SubMenuId zero means insert; any other value updates the row with that id.
                if (subMenuEntity.SubMenuId == 0)
                {
                    // The new id is the largest SubMenuId across all rows plus one, and Sequence
                    // starts at the same value. For example, with a maximum of 40 the new row gets
                    // SubMenuId 41 and Sequence 41. New rows are always active.
                    int maxSubMenuid = DataEntity.SubMenus.Max(m => m.SubMenuId) + 1;
                    subMenu = new SubMenu { SubMenuId = maxSubMenuid, IsActive = true, Sequence = maxSubMenuid };
                    DataEntity.SubMenus.Add(subMenu);
                }
                else
                {
                    subMenu = DataEntity.SubMenus.Where(w => w.SubMenuId == subMenuEntity.SubMenuId).FirstOrDefault();
                    // On update IsActive comes from the caller, so this is also how a submenu is
                    // switched off. Sequence is never changed on update.
                    subMenu.IsActive = subMenuEntity.IsActive;
                }

                // These fields are copied from the entity on both insert and update.
                subMenu.BusinessTypeId = subMenuEntity.BusinessTypeId;
                subMenu.ParentMenuId = subMenuEntity.ParentMenuId;
                subMenu.SubMenuName = subMenuEntity.SubMenuName;
                subMenu.DisplayInAccounts = subMenuEntity.DisplayInAccounts;
                subMenu.DisplayInInventory = subMenuEntity.DisplayInInventory;
                subMenu.EnableForFeature = subMenuEntity.EnableForFeature;
                subMenu.EntryMenuId = subMenuEntity.EntryMenuId;
                subMenu.EnumValue = subMenuEntity.EnumValue;

                SaveChanges(MethodBase.GetCurrentMethod());

                // For an insert this returns the id assigned above, so the caller learns the new
                // key.
                return subMenu.SubMenuId;
            }
        }
        #endregion

        #region GEN - Get - BuyerTypes

        public List<BuyerTypeEntity> GetBuyerTypes()
        {
            // Projects straight into BuyerTypeEntity inside the query, so TypeAdapter is not used.
            // BuyerType1 on the row feeds the BuyerType property, and the result is sorted by that
            // name.
            using (InitDataEntity())
                return DataEntity.BuyerTypes.Select(s => new BuyerTypeEntity
                {
                    BuyerType = s.BuyerType1,
                    TypeId = s.TypeId

                }).OrderBy(o => o.BuyerType).ToList();
        }
        #endregion

        #region GEN - Get - OrderStatus

        public List<OrderStatusEntity> GetOrderStatus()
        {
            // Projected inside the query and ordered by SequenceNumber.
            using (InitDataEntity())
                return DataEntity.OrderStatus.Select(s => new OrderStatusEntity
                {
                    StatusId = s.StatusId,
                    StatusName = s.StatusName,
                    SequenceNumber = s.SequenceNumber

                }).OrderBy(o => o.SequenceNumber).ToList();
        }
        #endregion


        #region GEN - Get - CustomSalesInvoiceContent
        public string GetCustomSalesInvoiceContent()
        {
            using (InitDataEntity())
            {
                // Takes the first template whose VoucherTypeId is 2, with no business filter, and
                // returns its RdlcXML. When none exists, control falls through to the empty string
                // below.
                var template = DataEntity.CustomInvoiceTemplates.Where(w => w.VoucherTypeId == 2).FirstOrDefault();
                if (template != null)
                    return template.RdlcXML;
            }
            return string.Empty;
        }
        #endregion

        #region ChequePrintingContent
        public bool HasChequePrintingContent()
        {
            // True when the current business has at least one cheque template.
            using (InitDataEntity())
                return DataEntity.ChequePrintTemplates.Where(w => w.BusinessId == BusinessId).Any();
        }

        public void AddChequePrintingContent(string content)
        {
            using (InitDataEntity())
            {
                // Each call adds a new active template named "Default" with a fresh Guid key.
                // Nothing here checks for an existing template, so repeated calls add more rows.
                var chequeTemplate = new ChequePrintTemplate { IsActive = true, BusinessId = BusinessId, FormatName = "Default" };
                chequeTemplate.Content = content;

                chequeTemplate.TemplateId = Guid.NewGuid();

                DataEntity.ChequePrintTemplates.Add(chequeTemplate);
                SaveChanges(MethodBase.GetCurrentMethod());
            }
        }

        public string GetChequePrintingContent()
        {
            // Expects at least one template for the current business, as HasChequePrintingContent
            // reports. With several, whichever FirstOrDefault yields is used, since no ordering is
            // applied.
            using (InitDataEntity())
                return DataEntity.ChequePrintTemplates.Where(w => w.BusinessId == BusinessId).FirstOrDefault().Content;
        }

        #endregion

        #region PaperSize
        /// <summary>
        /// Get Paper Size
        /// </summary>
        /// <param name="paperSize">Paper Size</param>
        /// <returns>PaperSize</returns>
        public PaperSizeEntity GetPaperSize(PaperSizeEnum paperSize)
        {
            // Matches the enum's short value against PaperId and projects the row inside the
            // query. Returns null when that paper size has not been stored yet.
            using (InitDataEntity())
                return DataEntity.PaperSizes.Where(w => w.PaperId == (short)paperSize).Select(s => new PaperSizeEntity()
                {
                    PaperId = s.PaperId,
                    PaperName = s.PaperName,
                    WinHeight = s.WinHeight,
                    WinWidth = s.WinWidth,
                    DOSLines = s.DOSLines,
                    LeftMargin = s.LeftMargin,
                    RightMargin = s.RightMargin,
                    TopMargin = s.TopMargin
                }).SingleOrDefault();

        }

        /// <summary>
        /// Updates the width and height of the paper.
        /// </summary>
        /// <param name="paperSizeEnum">The paper size enum.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        public bool UpdatePaperWidthHeightMargin(PaperSizeEnum paperSizeEnum, decimal width, decimal height
            , int leftMargin, int rightMargin, int topMargin
)
        {
            using (InitDataEntity())
            {
                // An existing row for this paper size is updated; otherwise one is created below.
                var paperSize = DataEntity.PaperSizes.Where(w => w.PaperId == (short)paperSizeEnum).SingleOrDefault();
                if (paperSize == null)
                {
                    short paperID = (short)paperSizeEnum;
                    // A new row takes its name from the enum member name and sets DOSLines to 0.
                    // Its PaperId is the enum's short value, so GetPaperSize later finds it with
                    // the same enum.
                    paperSize = new PaperSize { PaperName = paperSizeEnum.ToString(), DOSLines = 0, PaperId = paperID };
                    DataEntity.PaperSizes.Add(paperSize);
                }

                // Width, height and margins are written on both the insert and update paths.
                paperSize.WinWidth = width;
                paperSize.WinHeight = height;
                paperSize.LeftMargin = leftMargin;
                paperSize.RightMargin = rightMargin;
                paperSize.TopMargin = topMargin;

                SaveChanges(MethodBase.GetCurrentMethod());
                // Returns true once SaveChanges has returned.
                return true;
            }
        }
        #endregion

        #region Report Type
        /// <summary>
        /// Get the Data Type
        /// </summary>
        /// <returns>List of Data Types</returns>
        public List<ReportDataTypeEntity> GetDataTypes()
        {
            // Unordered list of report data types, projected to id and name only.
            using (InitDataEntity())
                return DataEntity.ReportDataTypes.Select(s => new ReportDataTypeEntity()
                {
                    DataTypeId = s.DataTypeId,
                    DataTypeName = s.DataTypeName
                }).ToList();
        }
        #endregion
    }
}
