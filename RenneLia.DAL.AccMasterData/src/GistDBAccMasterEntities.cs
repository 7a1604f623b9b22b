/*
 * An Entity Framework DbContext over the account master tables. It offers one DbSet per entity for
 * querying and change tracking. Callers construct it with a connection string, work through the
 * sets, and dispose it when done; GistAccountMasterDataExtension holds one and releases it on
 * Dispose.
 */
namespace RenneLia.DAL.AccMasterData.AccMasterEntities
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class GistDBAccMasterEntities : DbContext
    {
        /// <summary>
        /// Passes the string straight to DbContext, which accepts either a connection string or a
        /// name=... entry from the config file. The model must come from EF metadata, because
        /// building it Code First fails below.
        /// </summary>
        public GistDBAccMasterEntities(string con)
            : base(con)
        {
        }
    
        /// <summary>
        /// EF6 calls this only when it builds the model Code First. Throwing
        /// UnintentionalCodeFirstException makes a connection string without model metadata fail at
        /// once, instead of producing a model inferred from the classes.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<AccountFinancialYearMapping> AccountFinancialYearMappings { get; set; }
        public DbSet<AccountGroup> AccountGroups { get; set; }
        public DbSet<AccountLedger> AccountLedgers { get; set; }
        public DbSet<AccountMailingAddress> AccountMailingAddresses { get; set; }
        public DbSet<AccountOption> AccountOptions { get; set; }
        public DbSet<Account> Accounts { get; set; }
        public DbSet<AccountsExciseDetail> AccountsExciseDetails { get; set; }
        public DbSet<AccountTax> AccountTaxes { get; set; }
        public DbSet<AccountType> AccountTypes { get; set; }
        public DbSet<CostCategory> CostCategories { get; set; }
        public DbSet<CostCenterMaster> CostCenterMasters { get; set; }
        public DbSet<CostCenterTransaction> CostCenterTransactions { get; set; }
        public DbSet<PendingBill> PendingBills { get; set; }
        public DbSet<DutyTaxClass> DutyTaxClasses { get; set; }
        public DbSet<DutyTaxType> DutyTaxTypes { get; set; }
        public DbSet<VoucherBillAdjustment> VoucherBillAdjustments { get; set; }
        public DbSet<Country> Countries { get; set; }
        public DbSet<State> States { get; set; }
        public DbSet<TaxDealerType> TaxDealerTypes { get; set; }
        public DbSet<BillAdjustType> BillAdjustTypes { get; set; }
        public DbSet<Currency> Currencies { get; set; }
        public DbSet<VoucherType> VoucherTypes { get; set; }
        public DbSet<AccountShipAddress> AccountShipAddresses { get; set; }
    }
}
