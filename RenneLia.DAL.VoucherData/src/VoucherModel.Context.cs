/*
 * Gives Entity Framework 6 access to the voucher database. It is a DbContext whose DbSet
 * properties expose each table, from accounts and products through purchases, sales, returns and
 * vouchers to lookup tables. Code First conventions never build the model: OnModelCreating throws,
 * so the context works only when its connection string carries designer-model metadata. Queries
 * and saves go through the DbSet properties and the SaveChanges method inherited from DbContext.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace RenneLia.DAL.VoucherData.VoucherEntities
{
    /// <summary>
    /// Each instance tracks the entities it loads until it is disposed. DbContext is not
    /// thread-safe, so use one instance per unit of work and dispose it afterwards.
    /// </summary>
    public class GistDBVoucherEntities : DbContext
    {
        /// <summary>
        /// Passes con straight to DbContext, which accepts either a full connection string or
        /// name=Key. For this context it must resolve to an Entity Framework connection string with
        /// model metadata.
        /// </summary>
        public GistDBVoucherEntities(string con)
            : base(con)
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // EF calls OnModelCreating only when it must build the model from code. Throwing here
            // makes a plain connection string fail at once, instead of producing a model inferred
            // from these classes.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// There is one DbSet per entity type. A type without a DbSet here can still be reached
        /// through navigation properties if the model maps it.
        /// </summary>
        public DbSet<AccountGroup> AccountGroups { get; set; }
        public DbSet<Account> Accounts { get; set; }
        public DbSet<AlertConfig> AlertConfigs { get; set; }
        public DbSet<CostCenterTransaction> CostCenterTransactions { get; set; }
        public DbSet<DeliveryChallan> DeliveryChallans { get; set; }
        public DbSet<DeliveryChallanLineItem> DeliveryChallanLineItems { get; set; }
        public DbSet<EWayBillDetail> EWayBillDetails { get; set; }
        public DbSet<Godown> Godowns { get; set; }
        public DbSet<PendingBill> PendingBills { get; set; }
        public DbSet<ProductBatch> ProductBatches { get; set; }
        public DbSet<ProductLedger> ProductLedgers { get; set; }
        public DbSet<ProductOption> ProductOptions { get; set; }
        public DbSet<Product> Products { get; set; }
        public DbSet<Purchase> Purchases { get; set; }
        public DbSet<PurchaseAccountAddress> PurchaseAccountAddresses { get; set; }
        public DbSet<PurchaseDetail> PurchaseDetails { get; set; }
        public DbSet<PurchaseExcise> PurchaseExcises { get; set; }
        public DbSet<PurchaseFormula> PurchaseFormulas { get; set; }
        public DbSet<PurchaseImporterMFD> PurchaseImporterMFDs { get; set; }
        public DbSet<PurchaseItemExciseDetail> PurchaseItemExciseDetails { get; set; }
        public DbSet<PurchaseLineItem> PurchaseLineItems { get; set; }
        public DbSet<PurchaseReturn> PurchaseReturns { get; set; }
        public DbSet<PurchaseReturnAccountAddress> PurchaseReturnAccountAddresses { get; set; }
        public DbSet<PurchaseReturnLineItem> PurchaseReturnLineItems { get; set; }
        public DbSet<PurchaseSalesExpence> PurchaseSalesExpences { get; set; }
        public DbSet<Sale> Sales { get; set; }
        public DbSet<SalesReturn> SalesReturns { get; set; }
        public DbSet<State> States { get; set; }
        public DbSet<TaxAdvanceAdjustment> TaxAdvanceAdjustments { get; set; }
        public DbSet<TaxDealerType> TaxDealerTypes { get; set; }
        public DbSet<Template> Templates { get; set; }
        public DbSet<Unit> Units { get; set; }
        public DbSet<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public DbSet<VoucherLineItem> VoucherLineItems { get; set; }
        public DbSet<Voucher> Vouchers { get; set; }
        public DbSet<VoucherTaxAssessableValue> VoucherTaxAssessableValues { get; set; }
        public DbSet<WarrantyType> WarrantyTypes { get; set; }
        public DbSet<InvoiceOtherDetail> InvoiceOtherDetails { get; set; }
        public DbSet<VoucherType> VoucherTypes { get; set; }
        public DbSet<AccountLedger> AccountLedgers { get; set; }
        public DbSet<ProductBatchOpening> ProductBatchOpenings { get; set; }
        public DbSet<ProductBatchSerial> ProductBatchSerials { get; set; }
        public DbSet<AccountMailingAddress> AccountMailingAddresses { get; set; }
        public DbSet<SalesReturnAccountAddress> SalesReturnAccountAddresses { get; set; }
        public DbSet<SalesReturnLineItem> SalesReturnLineItems { get; set; }
        public DbSet<SalesLineItem> SalesLineItems { get; set; }
        public DbSet<Country> Countries { get; set; }
        public DbSet<ColorMaster> ColorMasters { get; set; }
        public DbSet<SizeMaster> SizeMasters { get; set; }
        public DbSet<AccountOption> AccountOptions { get; set; }
        public DbSet<AccountType> AccountTypes { get; set; }
        public DbSet<SalesMan> SalesMen { get; set; }
    }
}
