/*
 * Exposes the reporting database to Entity Framework 6 as one DbContext, with a DbSet for each
 * mapped table covering accounts, products, purchases, sales, returns, vouchers, taxes, cost
 * centres and report templates. The context takes its model from the connection it is given rather
 * than from the classes, so callers build it with a connection that carries the entity model
 * metadata. They then query the sets with LINQ and dispose the context when done. Entities read
 * through the sets reach each other through their virtual navigation properties, so one query root
 * can lead to related rows.
 */
namespace RenneLia.DAL.ReportData.ReportEntities
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class GistDBReportEntities : DbContext
    {
        /// <summary>
        /// Passes con straight to DbContext, which accepts either a full connection string or a
        /// "name=" reference to a configured one. For this model it has to name the entity data
        /// model metadata as well as the database; otherwise model building falls through to
        /// OnModelCreating below.
        /// </summary>
        public GistDBReportEntities(string con)
            : base(con)
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Entity Framework from inferring a Code First model from these
            // classes. The mapping must come from the metadata named in the connection, and a
            // plain database connection string fails on first use with this exception.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// The DbContext base assigns every public DbSet property when the context is constructed,
        /// so the sets are never null on a new context. A query on a set reaches the database only
        /// when it is enumerated or materialised.
        /// </summary>
        public DbSet<AccountFinancialYearMapping> AccountFinancialYearMappings { get; set; }
        public DbSet<AccountGroup> AccountGroups { get; set; }
        public DbSet<AccountLedger> AccountLedgers { get; set; }
        public DbSet<AccountOption> AccountOptions { get; set; }
        public DbSet<Account> Accounts { get; set; }
        public DbSet<ProductBatch> ProductBatches { get; set; }
        public DbSet<ProductBatchOpening> ProductBatchOpenings { get; set; }
        public DbSet<ProductGroup> ProductGroups { get; set; }
        public DbSet<ProductLedger> ProductLedgers { get; set; }
        public DbSet<ProductOption> ProductOptions { get; set; }
        public DbSet<Product> Products { get; set; }
        public DbSet<ProductTaxType> ProductTaxTypes { get; set; }
        public DbSet<Purchase> Purchases { get; set; }
        public DbSet<PurchaseLineItem> PurchaseLineItems { get; set; }
        public DbSet<Sale> Sales { get; set; }
        public DbSet<SalesLineItem> SalesLineItems { get; set; }
        public DbSet<Unit> Units { get; set; }
        public DbSet<VoucherLineItem> VoucherLineItems { get; set; }
        public DbSet<Voucher> Vouchers { get; set; }
        public DbSet<VoucherType> VoucherTypes { get; set; }
        public DbSet<PendingBill> PendingBills { get; set; }
        public DbSet<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public DbSet<SystemMonth> SystemMonths { get; set; }
        public DbSet<CustomReportTemplate> CustomReportTemplates { get; set; }
        public DbSet<Godown> Godowns { get; set; }
        public DbSet<PurchaseReturn> PurchaseReturns { get; set; }
        public DbSet<SalesReturn> SalesReturns { get; set; }
        public DbSet<StockJournal> StockJournals { get; set; }
        public DbSet<BusinessConfiguration> BusinessConfigurations { get; set; }
        public DbSet<CostCenterTransaction> CostCenterTransactions { get; set; }
        public DbSet<SystemVoucherType> SystemVoucherTypes { get; set; }
        public DbSet<TaxDealerType> TaxDealerTypes { get; set; }
        public DbSet<ColorMaster> ColorMasters { get; set; }
        public DbSet<DeliveryChallan> DeliveryChallans { get; set; }
        public DbSet<Manufacturer> Manufacturers { get; set; }
        public DbSet<ProductCategory> ProductCategories { get; set; }
        public DbSet<PurchaseOrder> PurchaseOrders { get; set; }
        public DbSet<PurchaseReturnLineItem> PurchaseReturnLineItems { get; set; }
        public DbSet<PurchaseSalesExpence> PurchaseSalesExpences { get; set; }
        public DbSet<SalesMan> SalesMen { get; set; }
        public DbSet<SalesReturnLineItem> SalesReturnLineItems { get; set; }
        public DbSet<SizeMaster> SizeMasters { get; set; }
        public DbSet<State> States { get; set; }
        public DbSet<AccountTax> AccountTaxes { get; set; }
        public DbSet<FinancialYear> FinancialYears { get; set; }
        public DbSet<ReportDataType> ReportDataTypes { get; set; }
        public DbSet<ReportField> ReportFields { get; set; }
        public DbSet<ReportParameter> ReportParameters { get; set; }
        public DbSet<ReportTemplate> ReportTemplates { get; set; }
        public DbSet<BusinessTax> BusinessTaxes { get; set; }
        public DbSet<CostCenterMaster> CostCenterMasters { get; set; }
        public DbSet<DeliveryChallanLineItem> DeliveryChallanLineItems { get; set; }
        public DbSet<EWayBillDetail> EWayBillDetails { get; set; }
        /// <summary>
        /// LINQ queries use the property name OrderStatus, while the element type keeps the name
        /// OrderStatu.
        /// </summary>
        public DbSet<OrderStatu> OrderStatus { get; set; }
        public DbSet<TaxAdvanceAdjustment> TaxAdvanceAdjustments { get; set; }
        public DbSet<CostCategory> CostCategories { get; set; }
        public DbSet<SalesOrder> SalesOrders { get; set; }
        public DbSet<AccountMailingAddress> AccountMailingAddresses { get; set; }
        public DbSet<PurchaseAccountAddress> PurchaseAccountAddresses { get; set; }
        public DbSet<PurchaseReturnAccountAddress> PurchaseReturnAccountAddresses { get; set; }
        public DbSet<SalesAccountAddress> SalesAccountAddresses { get; set; }
        public DbSet<SalesReturnAccountAddress> SalesReturnAccountAddresses { get; set; }
        public DbSet<VoucherTaxAssessableValue> VoucherTaxAssessableValues { get; set; }
    }
}
