/*
 * Entity Framework 6 context that exposes a DbSet for each entity type it maps, so callers query
 * and save inventory master data through one object. The constructor hands its string to
 * DbContext. OnModelCreating throws UnintentionalCodeFirstException, the database-first guard: the
 * model must come from the mapping metadata named by the connection string, and a connection that
 * would make EF build a model by convention fails instead of producing a wrong model. Dispose the
 * context after use to release its connection.
 */
namespace RenneLia.DAL.GistInvMasterData.ProductEntities
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class GistDBInvmasterEntities : DbContext
    {
        /// <summary>
        /// con goes straight to DbContext(string), which takes either a full connection string or a
        /// name=... lookup in configuration; it must carry the model metadata, or the guard in
        /// OnModelCreating fires.
        /// </summary>
        public GistDBInvmasterEntities(string con)
            : base(con)
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // EF calls this only when it would infer a model by Code First conventions, so
            // reaching it means the connection lacked the mapping metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// DbContext assigns each DbSet property when the context is constructed, so callers never
        /// set these themselves.
        /// </summary>
        public DbSet<Counter> Counters { get; set; }
        public DbSet<Manufacturer> Manufacturers { get; set; }
        public DbSet<ProductAlia> ProductAlias { get; set; }
        public DbSet<ProductBatch> ProductBatches { get; set; }
        public DbSet<ProductBatchOpening> ProductBatchOpenings { get; set; }
        public DbSet<ProductBatchSerial> ProductBatchSerials { get; set; }
        public DbSet<ProductCategory> ProductCategories { get; set; }
        public DbSet<ProductGroup> ProductGroups { get; set; }
        public DbSet<ProductLedger> ProductLedgers { get; set; }
        public DbSet<ProductOption> ProductOptions { get; set; }
        public DbSet<Product> Products { get; set; }
        public DbSet<ProductTaxType> ProductTaxTypes { get; set; }
        public DbSet<SalesMan> SalesMen { get; set; }
        public DbSet<SalesManBuyerMapping> SalesManBuyerMappings { get; set; }
        public DbSet<UnitConversion> UnitConversions { get; set; }
        public DbSet<Unit> Units { get; set; }
        public DbSet<WarrantyType> WarrantyTypes { get; set; }
        public DbSet<BuyerDiscount> BuyerDiscounts { get; set; }
        public DbSet<BuyerProductDiscount> BuyerProductDiscounts { get; set; }
        public DbSet<ColorMaster> ColorMasters { get; set; }
        public DbSet<SizeMaster> SizeMasters { get; set; }
        public DbSet<SalesManProductCommission> SalesManProductCommissions { get; set; }
        public DbSet<AccountLedger> AccountLedgers { get; set; }
        public DbSet<Account> Accounts { get; set; }
        public DbSet<BuyerType> BuyerTypes { get; set; }
        public DbSet<Godown> Godowns { get; set; }
        public DbSet<BarcodeConfig> BarcodeConfigs { get; set; }
        public DbSet<SchemeLineItem> SchemeLineItems { get; set; }
        public DbSet<SchemeMaster> SchemeMasters { get; set; }
        public DbSet<SchemeType> SchemeTypes { get; set; }
        public DbSet<SchemeBillDiscount> SchemeBillDiscounts { get; set; }
        public DbSet<BOMMaster> BOMMasters { get; set; }
        public DbSet<BOMProduct> BOMProducts { get; set; }
    }
}
