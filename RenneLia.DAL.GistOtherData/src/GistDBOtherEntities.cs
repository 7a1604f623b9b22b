/*
 * Entity Framework context that exposes the inventory, order, stock journal, voucher and ledger
 * tables as sets for querying and saving. Its model is not built from code, because
 * OnModelCreating throws. The connection it is given must therefore carry the mapping model before
 * any set can be used.
 */
namespace RenneLia.DAL.GistOtherData.OtherEntities
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class GistDBOtherEntities : DbContext
    {
        /// <summary>
        /// con goes to DbContext unchanged and is not checked here. It can be a full connection
        /// string or a named entry from configuration.
        /// </summary>
        public GistDBOtherEntities(string con)
            : base(con)
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Entity Framework calls this only when it would build the model by Code First.
            // Reaching it means the connection supplied no mapping model, so the context cannot be
            // used.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Account> Accounts { get; set; }
        public DbSet<AlertConfig> AlertConfigs { get; set; }
        public DbSet<Godown> Godowns { get; set; }
        public DbSet<OrderType> OrderTypes { get; set; }
        public DbSet<PhysicalLineItem> PhysicalLineItems { get; set; }
        public DbSet<PhysicalStock> PhysicalStocks { get; set; }
        public DbSet<ProductBatch> ProductBatches { get; set; }
        public DbSet<ProductLedger> ProductLedgers { get; set; }
        public DbSet<Product> Products { get; set; }
        public DbSet<PurchaseLineItem> PurchaseLineItems { get; set; }
        public DbSet<PurchaseOrderLineItem> PurchaseOrderLineItems { get; set; }
        public DbSet<PurchaseOrder> PurchaseOrders { get; set; }
        public DbSet<RepaireLineItem> RepaireLineItems { get; set; }
        public DbSet<Repaire> Repaires { get; set; }
        public DbSet<Sale> Sales { get; set; }
        public DbSet<SalesLineItem> SalesLineItems { get; set; }
        public DbSet<SalesOrderLineItem> SalesOrderLineItems { get; set; }
        public DbSet<SalesOrder> SalesOrders { get; set; }
        public DbSet<StkJournalConsumedGood> StkJournalConsumedGoods { get; set; }
        public DbSet<StkJournalFinishedGood> StkJournalFinishedGoods { get; set; }
        public DbSet<StockJournal> StockJournals { get; set; }
        public DbSet<Template> Templates { get; set; }
        public DbSet<VoucherType> VoucherTypes { get; set; }
        public DbSet<Voucher> Vouchers { get; set; }
    }
}
