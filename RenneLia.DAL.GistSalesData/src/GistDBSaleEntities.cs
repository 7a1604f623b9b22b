/*
 * An Entity Framework 6 context that exposes each sales entity type as a DbSet for querying and
 * saving. The constructor passes its string straight to DbContext, which accepts a connection
 * string or a name=... reference. OnModelCreating throws, so the model has to come from mapping
 * metadata named in the connection string rather than from Code First conventions.
 * GistSalesDataExtension holds one instance and disposes it.
 */
namespace RenneLia.DAL.GistSalesData.SalesEntities
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class GistDBSaleEntities : DbContext
    {
        /// <summary>
        /// With a plain database connection string that carries no model metadata, EF builds the
        /// model by Code First, which reaches OnModelCreating and fails.
        /// </summary>
        public GistDBSaleEntities(string con)
            : base(con)
        {
        }
    
        /// <summary>
        /// EF calls this only when building the model from the classes themselves. Throwing
        /// UnintentionalCodeFirstException stops convention-based mapping from being used.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Each of the 43 sets maps one entity type. DbContext fills these properties when the
        /// context is constructed, so they are not null on a new instance.
        /// </summary>
        public DbSet<Account> Accounts { get; set; }
        public DbSet<ProductLedger> ProductLedgers { get; set; }
        public DbSet<Product> Products { get; set; }
        public DbSet<SalesAccountAddress> SalesAccountAddresses { get; set; }
        public DbSet<SalesExcise> SalesExcises { get; set; }
        public DbSet<SalesLineItem> SalesLineItems { get; set; }
        public DbSet<AccountLedger> AccountLedgers { get; set; }
        public DbSet<VoucherLineItem> VoucherLineItems { get; set; }
        public DbSet<Voucher> Vouchers { get; set; }
        public DbSet<VoucherType> VoucherTypes { get; set; }
        public DbSet<AccountMailingAddress> AccountMailingAddresses { get; set; }
        public DbSet<AccountOption> AccountOptions { get; set; }
        public DbSet<BusinessConfiguration> BusinessConfigurations { get; set; }
        public DbSet<Counter> Counters { get; set; }
        public DbSet<CounterPendingBill> CounterPendingBills { get; set; }
        public DbSet<EWayBillDetail> EWayBillDetails { get; set; }
        public DbSet<InvoiceOtherDetail> InvoiceOtherDetails { get; set; }
        public DbSet<PendingBill> PendingBills { get; set; }
        public DbSet<ProductBatch> ProductBatches { get; set; }
        public DbSet<ProductBatchSerial> ProductBatchSerials { get; set; }
        public DbSet<SalesMode> SalesModes { get; set; }
        public DbSet<SalesPOSPayment> SalesPOSPayments { get; set; }
        public DbSet<SalesSchemeLineItem> SalesSchemeLineItems { get; set; }
        public DbSet<TaxAdvanceAdjustment> TaxAdvanceAdjustments { get; set; }
        public DbSet<Unit> Units { get; set; }
        public DbSet<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public DbSet<ColorMaster> ColorMasters { get; set; }
        public DbSet<SizeMaster> SizeMasters { get; set; }
        public DbSet<DeliveryChallanLineItem> DeliveryChallanLineItems { get; set; }
        public DbSet<VoucherTaxAssessableValue> VoucherTaxAssessableValues { get; set; }
        public DbSet<SalesMan> SalesMen { get; set; }
        public DbSet<DeliveryChallan> DeliveryChallans { get; set; }
        public DbSet<PurchaseSalesExpence> PurchaseSalesExpences { get; set; }
        public DbSet<Godown> Godowns { get; set; }
        public DbSet<State> States { get; set; }
        public DbSet<ProductOption> ProductOptions { get; set; }
        public DbSet<WarrantyType> WarrantyTypes { get; set; }
        public DbSet<TaxDealerType> TaxDealerTypes { get; set; }
        public DbSet<SchemeBillDiscount> SchemeBillDiscounts { get; set; }
        public DbSet<SchemeLineItem> SchemeLineItems { get; set; }
        public DbSet<SchemeMaster> SchemeMasters { get; set; }
        public DbSet<SchemeType> SchemeTypes { get; set; }
        public DbSet<Sale> Sales { get; set; }
    }
}
