/*
 * Defines the Entity Framework 6 context that opens a database from a connection string given by
 * the caller. It exposes one queryable, change-tracked set per entity type, such as
 * FinancialYears, Godowns and PendingBills. Entities read, added or changed through any of these
 * sets are tracked by the same instance, and a single SaveChanges call writes them all. The model
 * is never built from these classes by convention, because the OnModelCreating override rejects
 * that path. The mapping therefore has to come from the model metadata named in the connection
 * string.
 */
namespace RenneLia.DAL.GistData
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class GistEntities : DbContext
    {
        /// <summary>
        /// Passes the string unchanged to DbContext, which accepts either a full connection string
        /// or a name to look up in the application's configuration. No default is supplied, so
        /// every caller must provide one. For this context the string has to point at model
        /// metadata, because the code-based model path throws. DbContext holds a connection and a
        /// change tracker, so an instance should be disposed after use and not shared between
        /// threads.
        /// </summary>
        public GistEntities(string con)
            : base(con)
        {
        }
    
        /// <summary>
        /// Entity Framework calls this only when it would build the model from the classes by
        /// convention. Throwing UnintentionalCodeFirstException turns that case into an immediate
        /// error at first use, instead of a model that silently differs from the database. It is
        /// not reached when the connection string supplies model metadata, which is the path this
        /// context depends on.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// DbContext assigns every DbSet property when the context is constructed, so none of them
        /// needs its own initialisation. Each set queries and tracks only the entity type it is
        /// declared for. Changes pending across any number of these sets are written together by
        /// one SaveChanges call, which Entity Framework 6 wraps in a single database transaction.
        /// If any statement fails, that transaction is rolled back.
        /// </summary>
        public DbSet<AccountFinancialYearMapping> AccountFinancialYearMappings { get; set; }
        public DbSet<AccountGroup> AccountGroups { get; set; }
        public DbSet<AccountLedger> AccountLedgers { get; set; }
        public DbSet<AccountMailingAddress> AccountMailingAddresses { get; set; }
        public DbSet<AccountOption> AccountOptions { get; set; }
        public DbSet<Account> Accounts { get; set; }
        public DbSet<AccountsExciseDetail> AccountsExciseDetails { get; set; }
        public DbSet<AccountTax> AccountTaxes { get; set; }
        public DbSet<AccountType> AccountTypes { get; set; }
        public DbSet<AlertConfig> AlertConfigs { get; set; }
        public DbSet<AlertConfigType> AlertConfigTypes { get; set; }
        public DbSet<BarcodeConfig> BarcodeConfigs { get; set; }
        public DbSet<BillAdjustType> BillAdjustTypes { get; set; }
        public DbSet<BudgetLineItem> BudgetLineItems { get; set; }
        public DbSet<BudgetMaster> BudgetMasters { get; set; }
        public DbSet<BusinessConfiguration> BusinessConfigurations { get; set; }
        public DbSet<BusinessDivision> BusinessDivisions { get; set; }
        public DbSet<BusinessEstimateConfiguration> BusinessEstimateConfigurations { get; set; }
        public DbSet<BusinessExcise> BusinessExcises { get; set; }
        public DbSet<BusinessTax> BusinessTaxes { get; set; }
        public DbSet<BusinessType> BusinessTypes { get; set; }
        public DbSet<BuyerDiscount> BuyerDiscounts { get; set; }
        public DbSet<BuyerType> BuyerTypes { get; set; }
        public DbSet<CategoryMaster> CategoryMasters { get; set; }
        public DbSet<ChatUser> ChatUsers { get; set; }
        public DbSet<City> Cities { get; set; }
        public DbSet<ColorMaster> ColorMasters { get; set; }
        public DbSet<Composition> Compositions { get; set; }
        public DbSet<Configuration> Configurations { get; set; }
        public DbSet<ContraVoucherConfiguration> ContraVoucherConfigurations { get; set; }
        public DbSet<CostCategory> CostCategories { get; set; }
        public DbSet<CostCenterMaster> CostCenterMasters { get; set; }
        public DbSet<CostCenterTransaction> CostCenterTransactions { get; set; }
        public DbSet<Counter> Counters { get; set; }
        public DbSet<CounterPendingBill> CounterPendingBills { get; set; }
        public DbSet<Country> Countries { get; set; }
        public DbSet<Currency> Currencies { get; set; }
        public DbSet<CustomInvoiceTemplate> CustomInvoiceTemplates { get; set; }
        public DbSet<DeliveryOption> DeliveryOptions { get; set; }
        public DbSet<DepartmentMaster> DepartmentMasters { get; set; }
        public DbSet<DesignationMaster> DesignationMasters { get; set; }
        public DbSet<Division> Divisions { get; set; }
        public DbSet<DutyTaxClass> DutyTaxClasses { get; set; }
        public DbSet<DutyTaxType> DutyTaxTypes { get; set; }
        public DbSet<EntryMenu> EntryMenus { get; set; }
        /// <summary>
        /// Within one context instance, Entity Framework returns a single object per key. A Voucher
        /// or Sale reached through a FinancialYear's collections is therefore the same tracked
        /// object returned by the Vouchers or Sales set, and an edit made through either route is
        /// saved once.
        /// </summary>
        public DbSet<FinancialYear> FinancialYears { get; set; }
        public DbSet<Godown> Godowns { get; set; }
        public DbSet<InvoiceOtherDetail> InvoiceOtherDetails { get; set; }
        public DbSet<JournalVoucherConfiguration> JournalVoucherConfigurations { get; set; }
        public DbSet<Manufacturer> Manufacturers { get; set; }
        public DbSet<Message> Messages { get; set; }
        public DbSet<Module> Modules { get; set; }
        /// <summary>
        /// The set name and the entity class name differ here. Queries and Set&lt;T&gt;() calls
        /// must use the OrderStatu type, while code that reads the property uses OrderStatus.
        /// </summary>
        public DbSet<OrderStatu> OrderStatus { get; set; }
        public DbSet<PaperSize> PaperSizes { get; set; }
        public DbSet<PaymentMode> PaymentModes { get; set; }
        public DbSet<PaymentVoucherConfiguration> PaymentVoucherConfigurations { get; set; }
        public DbSet<PayrollYear> PayrollYears { get; set; }
        public DbSet<PendingBill> PendingBills { get; set; }
        public DbSet<PhysicalLineItem> PhysicalLineItems { get; set; }
        public DbSet<PhysicalStock> PhysicalStocks { get; set; }
        public DbSet<PrintConfiguration> PrintConfigurations { get; set; }
        public DbSet<PrintVoucherConfiguration> PrintVoucherConfigurations { get; set; }
        /// <summary>
        /// As with OrderStatus, the property is ProductAlias but the entity type is ProductAlia, so
        /// generic calls and LINQ projections must name ProductAlia.
        /// </summary>
        public DbSet<ProductAlia> ProductAlias { get; set; }
        public DbSet<ProductBatch> ProductBatches { get; set; }
        public DbSet<ProductBatchOpening> ProductBatchOpenings { get; set; }
        public DbSet<ProductCategory> ProductCategories { get; set; }
        public DbSet<ProductConfiguration> ProductConfigurations { get; set; }
        public DbSet<ProductGroup> ProductGroups { get; set; }
        public DbSet<ProductLedger> ProductLedgers { get; set; }
        public DbSet<ProductOption> ProductOptions { get; set; }
        public DbSet<Product> Products { get; set; }
        public DbSet<ProductTaxType> ProductTaxTypes { get; set; }
        public DbSet<Purchase> Purchases { get; set; }
        public DbSet<PurchaseAccountAddress> PurchaseAccountAddresses { get; set; }
        public DbSet<PurchaseDetail> PurchaseDetails { get; set; }
        public DbSet<PurchaseExcise> PurchaseExcises { get; set; }
        public DbSet<PurchaseFormula> PurchaseFormulas { get; set; }
        public DbSet<PurchaseImporterMFD> PurchaseImporterMFDs { get; set; }
        public DbSet<PurchaseItemExciseDetail> PurchaseItemExciseDetails { get; set; }
        public DbSet<PurchaseLineItem> PurchaseLineItems { get; set; }
        public DbSet<PurchaseOrder> PurchaseOrders { get; set; }
        public DbSet<PurchaseOrderLineItem> PurchaseOrderLineItems { get; set; }
        public DbSet<PurchaseReturn> PurchaseReturns { get; set; }
        public DbSet<PurchaseReturnLineItem> PurchaseReturnLineItems { get; set; }
        public DbSet<PurchaseReturnVoucherConfiguration> PurchaseReturnVoucherConfigurations { get; set; }
        public DbSet<PurchaseSalesExpence> PurchaseSalesExpences { get; set; }
        public DbSet<PurchaseVoucherConfiguration> PurchaseVoucherConfigurations { get; set; }
        public DbSet<ReceiptVoucherConfiguration> ReceiptVoucherConfigurations { get; set; }
        /// <summary>
        /// Repaires holds Repaire entities; RepaireLineItems and RepaireTypes below use the same
        /// spelling, so searches for these names must match it exactly.
        /// </summary>
        public DbSet<Repaire> Repaires { get; set; }
        public DbSet<RepaireLineItem> RepaireLineItems { get; set; }
        public DbSet<RepaireType> RepaireTypes { get; set; }
        public DbSet<Role> Roles { get; set; }
        public DbSet<Sale> Sales { get; set; }
        public DbSet<SalesAccountAddress> SalesAccountAddresses { get; set; }
        public DbSet<SalesExcise> SalesExcises { get; set; }
        public DbSet<SalesLineItem> SalesLineItems { get; set; }
        public DbSet<SalesMan> SalesMen { get; set; }
        public DbSet<SalesManProductCommission> SalesManProductCommissions { get; set; }
        public DbSet<SalesMode> SalesModes { get; set; }
        public DbSet<SalesOrder> SalesOrders { get; set; }
        public DbSet<SalesOrderLineItem> SalesOrderLineItems { get; set; }
        public DbSet<SalesPurchaseType> SalesPurchaseTypes { get; set; }
        public DbSet<SalesReturn> SalesReturns { get; set; }
        public DbSet<SalesReturnLineItem> SalesReturnLineItems { get; set; }
        public DbSet<SalesReturnVoucherConfiguration> SalesReturnVoucherConfigurations { get; set; }
        public DbSet<SalesSchemeLineItem> SalesSchemeLineItems { get; set; }
        public DbSet<SalesVoucherConfiguration> SalesVoucherConfigurations { get; set; }
        public DbSet<SchemeBillDiscount> SchemeBillDiscounts { get; set; }
        public DbSet<SchemeLineItem> SchemeLineItems { get; set; }
        public DbSet<SchemeMaster> SchemeMasters { get; set; }
        public DbSet<SchemeType> SchemeTypes { get; set; }
        public DbSet<Shift> Shifts { get; set; }
        public DbSet<ShiftPattern> ShiftPatterns { get; set; }
        public DbSet<ShiftWeeklyOff> ShiftWeeklyOffs { get; set; }
        public DbSet<SizeMaster> SizeMasters { get; set; }
        public DbSet<State> States { get; set; }
        public DbSet<StateTaxClass> StateTaxClasses { get; set; }
        public DbSet<StkJournalConsumedGood> StkJournalConsumedGoods { get; set; }
        public DbSet<StkJournalFinishedGood> StkJournalFinishedGoods { get; set; }
        public DbSet<StockJournal> StockJournals { get; set; }
        public DbSet<StockTransferType> StockTransferTypes { get; set; }
        public DbSet<SubBatch> SubBatches { get; set; }
        public DbSet<SubBatchEntry> SubBatchEntries { get; set; }
        public DbSet<SubMenu> SubMenus { get; set; }
        public DbSet<SystemAccountGroup> SystemAccountGroups { get; set; }
        public DbSet<SystemMonth> SystemMonths { get; set; }
        public DbSet<SystemUnit> SystemUnits { get; set; }
        public DbSet<SystemVoucherType> SystemVoucherTypes { get; set; }
        public DbSet<TaxDealerType> TaxDealerTypes { get; set; }
        public DbSet<Template> Templates { get; set; }
        public DbSet<UnitConversion> UnitConversions { get; set; }
        public DbSet<Unit> Units { get; set; }
        public DbSet<UserActivityLog> UserActivityLogs { get; set; }
        public DbSet<UserDevision> UserDevisions { get; set; }
        public DbSet<UserRole> UserRoles { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public DbSet<VoucherLineItem> VoucherLineItems { get; set; }
        public DbSet<Voucher> Vouchers { get; set; }
        public DbSet<VoucherTaxAssessableValue> VoucherTaxAssessableValues { get; set; }
        public DbSet<VoucherType> VoucherTypes { get; set; }
        public DbSet<WarrantyType> WarrantyTypes { get; set; }
        /// <summary>
        /// The order of DbSet properties has no effect on mapping or on queries. SystemAccounts
        /// being declared last, rather than beside the other System sets, changes nothing about how
        /// it behaves.
        /// </summary>
        public DbSet<SystemAccount> SystemAccounts { get; set; }
    }
}
