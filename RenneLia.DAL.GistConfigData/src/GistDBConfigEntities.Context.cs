/*
 * Entity Framework 6 context over the configuration database: it exposes one DbSet per entity
 * type, through which callers query, add and remove rows before calling the inherited SaveChanges.
 * The model is not built from these classes at runtime. It comes from mapping metadata named in
 * the connection string, so the classes must keep matching that mapping. Each instance has its own
 * change tracker, so rows loaded through one context are tracked only by that context, and virtual
 * navigations can be lazy-loaded only while it is not disposed.
 */
namespace RenneLia.DAL.GistConfigData.ConfigEntities
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class GistDBConfigEntities : DbContext
    {
        /// <summary>
        /// DbContext reads the string either as a connection string or as the name of one in the
        /// application's config file. Because Code First is refused below, the string must carry EF
        /// mapping metadata, or the first use of the context fails.
        /// </summary>
        public GistDBConfigEntities(string con)
            : base(con)
        {
        }
    
        /// <summary>
        /// EF calls this only when it is about to build the model by Code First convention.
        /// Throwing here turns a connection string without mapping metadata into an immediate
        /// error, instead of a model derived from the classes that may not match the database.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// DbContext finds and initialises these DbSet properties when it is constructed, so they
        /// can be used without being assigned. Each element type must be an entity type in the
        /// mapped model.
        /// </summary>
        public DbSet<ContraVoucherConfiguration> ContraVoucherConfigurations { get; set; }
        public DbSet<JournalVoucherConfiguration> JournalVoucherConfigurations { get; set; }
        public DbSet<PaymentVoucherConfiguration> PaymentVoucherConfigurations { get; set; }
        public DbSet<PrintConfiguration> PrintConfigurations { get; set; }
        public DbSet<PrintVoucherConfiguration> PrintVoucherConfigurations { get; set; }
        public DbSet<ProductConfiguration> ProductConfigurations { get; set; }
        public DbSet<PurchaseReturnVoucherConfiguration> PurchaseReturnVoucherConfigurations { get; set; }
        public DbSet<ReceiptVoucherConfiguration> ReceiptVoucherConfigurations { get; set; }
        public DbSet<SalesReturnVoucherConfiguration> SalesReturnVoucherConfigurations { get; set; }
        public DbSet<SyncConfiguration> SyncConfigurations { get; set; }
        public DbSet<BusinessConfiguration> BusinessConfigurations { get; set; }
        public DbSet<BusinessEstimateConfiguration> BusinessEstimateConfigurations { get; set; }
        public DbSet<Configuration> Configurations { get; set; }
        public DbSet<BusinessDivision> BusinessDivisions { get; set; }
        public DbSet<BusinessExcise> BusinessExcises { get; set; }
        public DbSet<BusinessGroupParent> BusinessGroupParents { get; set; }
        public DbSet<BusinessTax> BusinessTaxes { get; set; }
        public DbSet<AccountGroup> AccountGroups { get; set; }
        public DbSet<Account> Accounts { get; set; }
        public DbSet<Unit> Units { get; set; }
        public DbSet<VoucherType> VoucherTypes { get; set; }
        public DbSet<AccountTax> AccountTaxes { get; set; }
        public DbSet<ColorMaster> ColorMasters { get; set; }
        public DbSet<Country> Countries { get; set; }
        public DbSet<Manufacturer> Manufacturers { get; set; }
        public DbSet<ProductCategory> ProductCategories { get; set; }
        public DbSet<ProductGroup> ProductGroups { get; set; }
        public DbSet<State> States { get; set; }
        public DbSet<SystemAccountGroup> SystemAccountGroups { get; set; }
        public DbSet<SystemUnit> SystemUnits { get; set; }
        public DbSet<UserDevision> UserDevisions { get; set; }
        public DbSet<UserRole> UserRoles { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<Division> Divisions { get; set; }
        public DbSet<Godown> Godowns { get; set; }
        public DbSet<SizeMaster> SizeMasters { get; set; }
        public DbSet<StateTaxClass> StateTaxClasses { get; set; }
        public DbSet<FinancialYear> FinancialYears { get; set; }
        public DbSet<AccountFinancialYearMapping> AccountFinancialYearMappings { get; set; }
        public DbSet<BusinessGroupChild> BusinessGroupChilds { get; set; }
        public DbSet<BusinessType> BusinessTypes { get; set; }
        public DbSet<DutyTaxClass> DutyTaxClasses { get; set; }
        public DbSet<PurchaseVoucherConfiguration> PurchaseVoucherConfigurations { get; set; }
        public DbSet<SalesVoucherConfiguration> SalesVoucherConfigurations { get; set; }
        public DbSet<SalesManConfig> SalesManConfigs { get; set; }
        public DbSet<AlertConfig> AlertConfigs { get; set; }
        public DbSet<AlertConfigType> AlertConfigTypes { get; set; }
        public DbSet<DeliveryOption> DeliveryOptions { get; set; }
        public DbSet<Template> Templates { get; set; }
        public DbSet<SystemAccount> SystemAccounts { get; set; }
    }
}
